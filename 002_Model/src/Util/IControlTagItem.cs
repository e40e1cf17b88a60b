namespace eBay.SDK.Util
{
    /// <summary>
    /// {@inheritdoc Util.IControlTagItem}
    /// </summary>
    public interface IControlTagItem
    {
        /// <summary>
        /// {@inheritdoc Util.IControlTagItem#Text}
        /// </summary>
        string Text { get; set; }
        /// <summary>
        /// {@inheritdoc Util.IControlTagItem#Tag}
        /// </summary>
        object Tag { get; set; }
    }
}
