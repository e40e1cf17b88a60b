using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for SetSellerPaymentAddress call.
	/// </summary>
	public interface ISetSellerPaymentAddressCall : IAPICall
	{
		IAPICall ApiCall { get; }
		/// <summary>
		/// Takes the address as an argument; no property holds it.
		/// </summary>
		void SetSellerPaymentAddress(IAddress addr);
	}
}
