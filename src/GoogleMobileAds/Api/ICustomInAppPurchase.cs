namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Handed to ProcessInAppPurchase; refusals need RecordResolution too, for example with
    /// Cancelled or InvalidProduct.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the ID of the product being purchased.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the resoltuion of the processed purchase. This method MUST be called at some
        /// point during the processing or refusal of the purchase.
        /// </summary>
        /// <param name="resolution">Resoltuion.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
