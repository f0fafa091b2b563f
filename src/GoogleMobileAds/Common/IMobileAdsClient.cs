namespace GoogleMobileAds.Common
{
    // This is the interface through which the Google Mobile Ads Unity plugin
    // communicates with the Google Mobile Ads iOS SDK.
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Takes only the app id; volume, mute and pause are set by separate calls.
        /// </summary>
        void Initialize(string appId);

        void SetApplicationVolume(float volume);

        void SetApplicationMuted(bool muted);

        void SetiOSAppPauseOnBackground(bool pause);
    }
}
