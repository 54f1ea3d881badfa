/*
 * Checks that a ready rewarded ad runs the given reward once per finished view, and that a call
 * without a reward adds nothing.
 */
using Xunit;

public class AdsTests
{
    [Fact]
    public void A_Ready_Ad_Plays_And_Its_Reward_Runs_Once_When_It_Finishes()
    {
        World.Boot();
        VungleAdsControl Ads = World.Find<VungleAdsControl>();
        Assert.True(Ads.GetRewardAds());
        int Rewards = 0;
        Ads.ShowRewardedAd(() => Rewards++);
        Assert.Equal(1, Rewards);
        Ads.ShowRewardedAd();
        Ads.ShowRewardedAd(() => Rewards += 10);
        Assert.Equal(11, Rewards);
    }
}
