using System.Runtime.InteropServices;
using eBay.SDK.Model;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetShippingRates call.
	/// </summary>
	public interface IGetShippingRatesCall : IAPICall
	{
		IAPICall ApiCall { get; }
		/// <summary>
		/// Marshalled as a COM CURRENCY value in both directions.
		/// </summary>
		decimal PriceSold { [return:MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] get; [param:MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)] set; }
		/// <summary>
		/// Per the method doc, QuantitySold and ShipToZipcode are required even when an item id is
		/// given.
		/// </summary>
		int QuantitySold { get; set; }
		string ShipToZipcode { get; set; }
		IShippingDetails ShippingDetails { get; set; }

		/// <summary>
		/// Retrieves a set of shipping rates based on a hypothetical request.
		/// This call does not necessarily need an item ID, because both conditions
		/// (QuantitySold and ShipToZipcode) are required even when providing the ItemId.
		/// The call time is proportional to the number of distinct services offered when 
		/// this call is used with a listed item.
		/// </summary>
		IShippingRateCollection GetShippingRates();
	}
}
