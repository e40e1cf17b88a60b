using eBay.SDK.Model;
using eBay.SDK.Model.Item;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetWatchList call.
	/// </summary>
	public interface IGetWatchListCall : IAPICall
	{
		IAPICall ApiCall { get; }
		/// <summary>
		/// Sort mode for the IItemCollection that GetWatchList returns.
		/// </summary>
		WatchSortEnum SortMode { get; set; }
		IItemCollection GetWatchList();
	}
}
