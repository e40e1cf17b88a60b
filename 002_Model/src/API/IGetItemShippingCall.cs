using eBay.SDK.Model;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetItemShipping call.
	/// </summary>
	public interface IGetItemShippingCall : IAPICall
	{
		IAPICall ApiCall { get; }
		string ItemId { get; set; }
		/// <summary>
		/// QuantitySold and ShipToZipcode are inputs here, as they are in IGetShippingRatesCall.
		/// </summary>
		int QuantitySold { get; set; }
		string ShipToZipcode { get; set; }
		/// <summary>
		/// Retrieves a set of shipping rates for a specified item.
		/// </summary>
		IShippingRate GetItemShipping();
	}
}
