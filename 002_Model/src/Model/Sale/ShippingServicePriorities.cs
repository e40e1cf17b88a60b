namespace eBay.SDK.Model.Sale
{
    /// <summary>
    /// The priority level that identifies the preferred order in which shipping services should be applied when an item has 
    /// multiple shipping services available.
    /// </summary>
    public enum ShippingServicePriorities
    {
        /// <summary>
        /// Preferred shipping service to fulfill an order.
        /// </summary>
        FirstChoice = 1,
        /// <summary>
        /// Second most preferred shipping service to fulfill an order.
        /// </summary>
        SecondChoice,
        /// <summary>
        /// Third most preferred shipping service to fulfill an order.
        /// </summary>
        ThirdChoice
    }
}
