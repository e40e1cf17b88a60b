namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for FetchToken call.
	/// </summary>
	public interface IFetchTokenCall : IAPICall
	{
		IAPICall ApiCall { get; }
		string SecretId { get; set; }
		/// <summary>
		/// Returns an IApiToken object rather than a raw token string.
		/// </summary>
		eBay.SDK.Model.IApiToken FetchToken();
	}
}
