using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Parameters common to the calls of a session; a call's own value, where set, wins.
	/// </summary>
	public class ApiCallCommon : IApiCallCommon
	{
		private ErrorLevelEnum mErrorLevel = ErrorLevelEnum.FullErrors;
		private SiteIdEnum mErrorLanguage = SiteIdEnum.US;
		private SiteIdEnum mSiteId = SiteIdEnum.US;
		private int mCompatibilityLevel = 405;
		private int mTimeout = 100000;

		public ErrorLevelEnum ErrorLevel { get { return mErrorLevel; } set { mErrorLevel = value; } }
		public SiteIdEnum ErrorLanguage { get { return mErrorLanguage; } set { mErrorLanguage = value; } }
		public SiteIdEnum SiteId { get { return mSiteId; } set { mSiteId = value; } }
		public int CompatibilityLevel { get { return mCompatibilityLevel; } set { mCompatibilityLevel = value; } }
		/// <summary>Milliseconds.</summary>
		public int Timeout { get { return mTimeout; } set { mTimeout = value; } }
	}
}
