using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetToken call.
	/// </summary>
	public interface IGetTokenCall : IAPICall
	{
		IAPICall ApiCall { get; }

		/// <summary>
		/// Unlike FetchToken, this call has no secret id property.
		/// </summary>
		IApiToken GetToken();
	}
}
