/*
 * Defines the contract an ad provider fulfils. It is set up once with a GDPR consent value, then
 * callers check availability before showing rewarded videos, interstitials or banners. A
 * serializable enum names the advertisers.
 */
using UnityEngine;
using UnityEngine.Events;

namespace MobileAds
{
    public interface ICustomAds
    {
        void InitializeAds(GDPRConsent consent);

        bool IsRewardVideoAvailable();
        void ShowRewardVideo(UnityAction<bool> CompleteMethod);
        bool IsInterstitialAvailable();
        void ShowInterstitial(UnityAction InterstitialClosed);
        bool IsBannerAvailable();
        void ShowBanner(BannerPosition position);
        void HideBanner();
    }

    [System.Serializable]
    public enum SuportedAdvertisers
    {
        Admob,
        Vungle,
        AdColony,
        Chartboost,
        UnityAds,
        Heyzap
    }
}
