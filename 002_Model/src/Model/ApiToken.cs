using System;
using System.Xml.XPath;
using eBay.SDK;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Holds Api token information.
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ApiToken : IApiToken
	{
		private string mToken = "";
		private string mRuname = "";
		/// <summary>
		/// Defaults to the local clock at construction, so a token built with the parameterless
		/// constructor carries the time the object was made. ExpirationDate starts as
		/// SDKUtil.NULL_TIME until set.
		/// </summary>
		private DateTime mCreateTime = DateTime.Now;
		private DateTime mExpirationDate = SDKUtil.NULL_TIME;

		public ApiToken(){}

		/// <summary>
		/// Constructs Api Token.
		/// </summary>
		/// <param name="runame">Runame the token was created on behalf of.</param>
		/// <param name="token">Token returned by the Token service.</param>
		/// <param name="createTime">Creation time of the token.</param>
		/// <param name="expirationDate">Expiration date of the token.</param>
		public ApiToken(string runame, string token, DateTime createTime, 
			DateTime expirationDate)
		{
			// Values are stored as given with no checks; a null runame or token replaces the
			// empty-string defaults.
			mRuname = runame;
			mToken = token;
			mCreateTime = createTime;
			mExpirationDate = expirationDate;
		}

		/// <summary>
		/// Runame the token was created on behalf of.
		/// </summary>
		public string Runame
		{
			get
			{
				return mRuname;
			}
			set
			{
				mRuname = value;
			}
		}

		/// <summary>
		/// The authorization token used to make calls to eBay for webservice calls.
		/// </summary>
		public string Token
		{
			get
			{
				return mToken;
			}
			set
			{
				mToken = value;
			}
		}

		/// <summary>
		/// The date the token was created.
		/// </summary>
		public DateTime CreateTime
		{
			get
			{
				return mCreateTime;
			}
			set
			{
				mCreateTime = value;
			}
		}

		/// <summary>
		/// The expiration date of the token.
		/// </summary>
		public DateTime ExpirationDate
		{
			get
			{
				return mExpirationDate;
			}
			set
			{
				mExpirationDate = value;
			}
		}
	}
}
