namespace eBay.SDK.Model.Item
{
	/// <summary>
	/// This both is an IItem and exposes one through Item. Item is read-only and cannot be
	/// reassigned through this interface.
	/// </summary>
	public interface IItemFound : IItem
	{
		IItem Item { get; }

		/// <summary>
		/// Supplies the eBay URL used to lead users to an item's information page, including the current bid.
		/// </summary>
		string ViewItemLink{ get; set; }

		/// <summary>
		/// Indicates item has been listed within the last 24 hours for Classic auctions. 
		/// </summary>
		bool IsNewListing { get; set; }

		/// <summary>
		/// Indicates if the item has a picture, true if it does.
		/// </summary>
		bool HasPhoto { get; set; }

		/// <summary>
		/// Indicates that there is a 'Buy It Now' option available, true if there is one.
		/// </summary>
		bool HasBuyItNow	{ get; set; }

		/// <summary>
		/// gift icon url
		/// </summary>
		string GiftIconUrl { get; set; }
	}
}
