using System;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Internal, so only this assembly can implement or call it. LoadAd returns nothing; results
    /// arrive only through OnAdLoaded or OnAdFailedToLoad. HideBannerView only takes the view off
    /// screen, while DestroyBannerView ends the ad.
    /// </summary>
    internal interface IBannerClient
    {
        // Occurs when an ad is received from the server.
        event EventHandler<EventArgs> OnAdLoaded;
   
        // Occurs when an ad failed to download from the server.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Occurs when the ad is opening an overlay that
        // covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Occurs when an ad opened overlay closes. 
        event EventHandler<EventArgs> OnAdClosed;

        // Occurs when the ad is causing the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        ///  Creates a banner view with the specified ad size and position.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
 
        /// <summary>
        /// Loads a banner ad.
        /// </summary>
        /// <param name="request">
        ///  Request containing specific data for the ad to be loaded.
        /// </param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the ad.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the adView from the screen.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the ad.
        /// </summary>
        void DestroyBannerView();
    }
}
