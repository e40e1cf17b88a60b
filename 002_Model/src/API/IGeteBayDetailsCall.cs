using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GeteBayDetails call.
	/// </summary>
	public interface IGeteBayDetailsCall : IAPICall
	{
		IAPICall ApiCall { get; }
		/// <summary>
		/// Detail names are passed as strings, not as an enum.
		/// </summary>
		IStringCollection DetailList { get; set; }
		IDetailCollection GeteBayDetails();
	}
}
