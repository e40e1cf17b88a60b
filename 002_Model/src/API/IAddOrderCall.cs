using eBay.SDK.Model;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for AddOrder call.
	/// </summary>
	public interface IAddOrderCall : IAPICall
	{
		IAPICall ApiCall { get; }
		IOrder Order { get; set; }
		string AddOrder();
	}
}
