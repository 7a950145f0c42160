namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Passed to ICustomInAppPurchase.RecordResolution. Only Failure keeps the purchase for later
    /// redelivery; Cancelled and InvalidProduct refund it. Values are implicit, 0 to 3 by order, so
    /// don't reorder.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The purchase was not properly recorded or the item was not deliverd, the purchase will
        /// be kept alive and given to the application at a later time after being offline or
        /// after being killed.
        /// </summary>
        Failure,
        /// <summary>
        /// The purchse was recorded and the item was properly delivered. The purcahse will be
        /// completed at the next available point if the application was killed or is offline.
        /// </summary>
        Success,
        /// <summary>
        /// The purchase was recorded but the item or benefit was not given. The purchase will be
        /// refunded back to the user.
        /// </summary>
        Cancelled,
        /// <summary>
        /// This product is not valid. This can occur if the product has not yet propigated through
        /// Google Play or if the product is malformed. The purchase will be refunded 
        /// </summary>
        InvalidProduct
    }
}
