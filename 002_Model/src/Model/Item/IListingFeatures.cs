/*
 * Groups an item's listing upgrade flags as seven independent bools, plus Clone and a read-only
 * ModifiedProperties; IItem reaches it through its ListingFeatures property.
 */
namespace eBay.SDK.Model.Item
{
	public interface IListingFeatures
	{
        IListingFeatures Clone();

		// -------------------------------------------------------------------
		bool BoldTitle
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool Gallery
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool GalleryFeatured
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool Highlight
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool Featured
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool SuperFeatured
		{
			get;
			set;
		}

		// -------------------------------------------------------------------
		bool Border
		{
			get;
			set;
		}

		/// <summary>
		/// Getter only, so callers cannot swap the collection; this one belongs to the features
		/// object, not to the owning IItem.
		/// </summary>
		IStringCollection ModifiedProperties
		{
			get;
		}
	}
}
