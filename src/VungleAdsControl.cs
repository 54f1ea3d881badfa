/*
 * Wraps the Vungle SDK. It initializes in Start. ShowRewardedAd with an action queues that action
 * to run when an ad finishes, or runs it at once if ads were removed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;


public class VungleAdsControl : MonoBehaviour
{
    UnityEvent Ads_Event = new UnityEvent();
    void Start()
    {
        Vungle.init("YOUR_VUNGLE_APP_ID", "vungleTest", "vungleTest");
        Vungle.onAdFinishedEvent += onAdFinishedEvent;
    }
    public bool GetRewardAds()
    {
        return Vungle.isAdvertAvailable();
    }

    public void ShowRewardedAd()
    {
        Vungle.playAd(false, string.Empty, 6);
    }


    public void ShowRewardedAd(UnityAction _Action)
    {
        Ads_Event.AddListener(_Action);
        // A Remove_Ads value of 1 or more skips the ad and runs the reward immediately.
        if (PlayerPrefs.GetInt("Remove_Ads") < 1)
        {
            
            Vungle.playAd(false, string.Empty, 6);
        }
        else
        {
            Ads_Event.Invoke();
            Ads_Event.RemoveAllListeners();
        }
    }

    private void onAdFinishedEvent(AdFinishedEventArgs arg)
    {
        // Listeners are cleared after each finish, so each queued action runs once. A finish
        // started by the overload without an action also runs and clears the queue.
        Ads_Event.Invoke();
        Ads_Event.RemoveAllListeners();
    }
}
