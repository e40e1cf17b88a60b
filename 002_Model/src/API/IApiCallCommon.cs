using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// common API call paramters.
	/// </summary>
	public interface IApiCallCommon
	{
		/// <summary>
		/// ErrorLevel
		/// </summary>
		ErrorLevelEnum ErrorLevel { get; set; }
		
		/// <summary>
		/// ErrorLanguage
		/// </summary>
		SiteIdEnum ErrorLanguage { get; set; }

		/// <summary>
		/// SiteId
		/// </summary>
		SiteIdEnum SiteId { get; set; }

		/// <summary>
		/// CompatibilityLevel
		/// </summary>
		int CompatibilityLevel { get; set; }
		
		/// <summary>
		/// Timeout
		/// </summary>
		int Timeout { get; set; }
	}
}
