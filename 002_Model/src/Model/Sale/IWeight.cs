namespace eBay.SDK.Model.Sale
{
    /// <summary>
    /// {@inheritdoc Model.IWeight}
    /// </summary>
    public interface IWeight
    {
        /// <summary>
        /// Returns the interface type, so a weight can be copied without knowing which class
        /// implements IWeight.
        /// </summary>
        IWeight Clone();
        /// <summary>
        /// {@inheritdoc Model.IWeight#ModifiedProperties}
        /// </summary>
        IStringCollection ModifiedProperties { get; }
        /// <summary>
        /// {@inheritdoc Model.IWeight#Unit}
        /// </summary>
        WeightUnits Unit { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IWeight#Quantity}
        /// </summary>
        double Quantity { get; set; }
    }
}
