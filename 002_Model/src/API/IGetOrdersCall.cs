using eBay.SDK.Model;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetOrders call.
	/// </summary>
	public interface IGetOrdersCall : IAPICall
	{
		IAPICall ApiCall { get; }
		/// <summary>
		/// A string collection, so order ids are passed as text, not as numbers.
		/// </summary>
		IStringCollection OrderIdList { get; set; }
		OrderRoles OrderRole { get; set; }
		OrderStatusEnum OrderStatus { get; set; }
		IDateRange DateRange { get; set; }

		/// <summary>
		/// Retrieves orders the seller or buyer has participated in. An order 
		/// could be a simple single-item purchase or composed of multiple transactions. 
		/// </summary>
		IOrderCollection GetOrders();
	}
}
