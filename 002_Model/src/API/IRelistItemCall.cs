using eBay.SDK.Model;
using eBay.SDK.Model.Item;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for RelistItem call.
	/// </summary>
	public interface IRelistItemCall : IAddItemCall
	{
		/// <summary>
		/// Typed as IAddItemCall, which this interface extends, so every add-item member is
		/// available when relisting.
		/// </summary>
		IAddItemCall AddItemApiCall { get; }
		bool RelistLink { get; set; }
		string RelistId { get; set; }
		/// <summary>
        /// Enables sellers to use a listing as a template to list a new item.
        /// Sellers specify details about the item they want to relist ‑- item ID
        /// Or they can provide an entire next listing form with the exception of pictures.
		/// </summary>
		IFees RelistItem();
	}
}
