namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for SearchRangeEnum.
	/// </summary>
	public enum SearchRangeEnum
	{
		/// <summary>
		/// GalleryAndNoGallery is 0, so it is also the default.
		/// </summary>
		GalleryAndNoGallery=0,
		DisplayPreviewImage=1,
		GalleryOnly=2
	}
}
