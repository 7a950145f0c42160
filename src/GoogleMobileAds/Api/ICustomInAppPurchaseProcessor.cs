namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Implemented by the app; called only for SKUs on the publisher's supported list.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the in app purchase. This method will be called for all purchases of the SKUs
        /// included in the supported SKU list as specified by the publisher though the AdMob web
        /// interface.
        /// </summary>
        /// <param name="purchase">The purchase.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
