namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    // This is the interface through which UnityAdLoader communicates with the
    // Google Mobile Ads native SDKs.
    public interface IAdLoaderClient
    {
        /// <summary>
        /// LoadAd returns nothing, so its outcome reaches callers only through these events.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs>
               OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs>
            OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
