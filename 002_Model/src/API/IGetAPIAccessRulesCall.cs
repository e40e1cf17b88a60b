using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetAPIAccessRules call.
	/// </summary>
	public interface IGetAPIAccessRulesCall : IAPICall
	{
		IAPICall ApiCall { get; }

		/// <summary>
		/// These are set on the call itself, apart from the same-named IApiSession properties.
		/// </summary>
		string Developer { get; set; }
		string Application { get; set; }
		string Certificate { get; set; }

		/// <summary>
		/// Retrieves the API access rules.
		/// </summary>
		IAccessRuleCollection GetAPIAccessRules();
	}
}
