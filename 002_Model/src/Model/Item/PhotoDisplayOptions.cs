namespace eBay.SDK.Model.Item
{
    // ========================================================================================
    // PhotoDisplayOptions
    // 
    // enum for type of photo options available for ebay presentation
    // ----------------------------------------------------------------------------------------
    public enum PhotoDisplayOptions
    {
        /// <summary>
        /// Implicit values run from 0 to 3. Inserting a member shifts every later number.
        /// </summary>
        None = 0,
        Slideshow,
        LargeFormatFicture,
        PicturePack
    }
}
