// A plain stand-in of the Vungle ads SDK, not the SDK: it shows no ad. An ad is ready once init has
// run, and playAd at once raises onAdFinishedEvent as a finished view.
using System;

public class AdFinishedEventArgs : EventArgs
{
    public bool IsCompletedView;
}

public static class Vungle
{
    static bool Ready;
    public static event Action<AdFinishedEventArgs> onAdFinishedEvent;

    public static void init(string _AndroidAppId, string _IosAppId, string _WindowsAppId)
    {
        Ready = true;
    }

    public static bool isAdvertAvailable()
    {
        return Ready;
    }

    public static void playAd(bool _Incentivized, string _User, int _Orientation)
    {
        if (Ready)
        {
            onAdFinishedEvent?.Invoke(new AdFinishedEventArgs { IsCompletedView = true });
        }
    }
}
