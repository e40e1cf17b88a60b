/*
 * One return-URL entry: a RuName, accept, reject and privacy-policy URLs, and a TokenReturnMethod
 * of either Redirect or FetchToken. It also offers Clone and a read-only ModifiedProperties list.
 */
namespace eBay.SDK.Model
{
	/// <summary>
	/// IReturnUrlEntry interface.
	/// </summary>
	public interface IReturnUrlEntry
	{
		#region members of IReturnURLEntry
		IReturnUrlEntry Clone();
		eBay.SDK.Model.IStringCollection ModifiedProperties	{get;}
		
		string RuName {get; set;}
		string AcceptUrl {get; set;}
		string RejectUrl {get; set;}
		string PrivacyPolicyURL {get; set;}
		TokenReturnMethods TokenReturnMethod {get; set;}
		#endregion
	}
}
