namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Handed to ProcessCompletedInAppPurchase; call FinishPurchase only once the user holds the
    /// product.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        ///  Returns the product ID for the purchased product.
        /// </summary>
        string ProductId { get; }

		/// <summary>
		/// Finishes the purchase. This method MUST be called when the purchase is successfully
		/// processed and the user is entitled to the product.
		/// </summary>
		void FinishPurchase();
    }
}
