// Stand-in for the AdMob adapter (AdMobBuddy): no ads are served here, an interstitial request
// is only reported.
using System;

namespace AdMobBuddy
{
    public interface IAdManager
    {
        void DisplayInterstitialAd();
    }
}

namespace AdMobBuddy.Android
{
    public class AdMobAdapter : IAdManager
    {
        public AdMobAdapter(global::Android.App.Activity activity, string appId, string bannerAdUnitId, string interstitialAdUnitId, string testDeviceId, bool showBanner) { }

        public void DisplayInterstitialAd() => Console.WriteLine("AdMob: interstitial ad requested.");
    }
}
