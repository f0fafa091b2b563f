// Stand-in for the ad network behind MobileAds.ICustomAds: no ads are fetched or shown. It keeps
// the consent it was initialized with and counts the interstitials; last is the one made most recently.
using UnityEngine.Events;

namespace MobileAds
{
    public class AdNetwork : ICustomAds
    {
        public static AdNetwork last;

        public GDPRConsent consent;
        private bool initialized;
        public int interstitialsShown;

        public AdNetwork()
        {
            last = this;
        }

        public void InitializeAds(GDPRConsent consent)
        {
            this.consent = consent;
            initialized = true;
        }

        public bool IsRewardVideoAvailable()
        {
            return false;
        }

        public void ShowRewardVideo(UnityAction<bool> CompleteMethod)
        {
        }

        public bool IsInterstitialAvailable()
        {
            return initialized;
        }

        public void ShowInterstitial(UnityAction InterstitialClosed)
        {
            interstitialsShown++;
            if (InterstitialClosed != null)
            {
                InterstitialClosed();
            }
        }

        public bool IsBannerAvailable()
        {
            return false;
        }

        public void ShowBanner(BannerPosition position)
        {
        }

        public void HideBanner()
        {
        }
    }
}
