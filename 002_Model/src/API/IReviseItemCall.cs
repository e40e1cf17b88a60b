using eBay.SDK.Model;
using eBay.SDK.Model.Item;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for ReviseItem call.
	/// </summary>
	public interface IReviseItemCall : IAddItemCall
	{
		/// <summary>
		/// Typed as IAddItemCall, which this interface extends, so every add-item member is
		/// available here.
		/// </summary>
		IAddItemCall AddItemApiCall { get; }

		/// <summary>
        /// Enables sellers to Revise any current item listing through the API. 
        /// Sellers can specify to change the price, the category and nearly any 
        /// listing property of any active item that has one or more bids.
		/// </summary>
		IFees ReviseItem();
	}
}
