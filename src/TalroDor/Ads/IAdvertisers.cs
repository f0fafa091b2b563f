/*
 * Splits ad network support into per-format interfaces that all extend IIBase. Each network
 * implements Init and Name, plus the cache, readiness check and show calls for the formats it
 * offers.
 */
using System;

namespace TalroDor.Ads
{
    public interface IIBase
    {
        void Init();
        string Name();

    }

public interface IRewardedVideo : IIBase

{

    bool IsReadyRewardedVideo();

    void CacheRewardedVideo();

    void ShowRewardedVideo(Action<bool> success);

}

public interface IInterstitial : IIBase

{

    bool IsReadyInterstitial();

    /// <summary>
    /// Interstitials keep a second startup slot with its own ready, cache and show calls beside the
    /// regular ones.
    /// </summary>
    bool IsReadyInterstitialStartup();

    void CacheInterstitial();

    void CacheInterstitialStartup();

    void ShowInterstitial(Action<bool> succes);

    void ShowInterstitialStartup(Action<bool> succes);

}

    public interface IVideoAds : IIBase
    {
        bool IsReadyVideoAds();

        void CacheVideoAds();

        void ShowVideoAds();
    }

    public interface IBanner : IIBase
    {
        void ShowBanner();
        void HideBanner();
        void DestroyBanner();
    }

}
