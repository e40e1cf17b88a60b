namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetRuName call.
	/// </summary>
	public interface IGetRuNameCall : IAPICall
	{
		IAPICall ApiCall { get; }
		/// <summary>
		/// Input for GetRuName, which per its doc must run once for every authenticated user.
		/// </summary>
		string UseCaseId { get; set; }
		/// <summary>
		/// Retrieve a RuName and RuName expiry timestamp from the associated redirect URL on behalf of a user. 
		/// This call must be executed once for every authenticated user.
		/// </summary>
		/// <returns></returns>
		string GetRuName();
	}
}
