using System;
using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Fetches the token of a user who signed in through the application's sign-in page (SecretId).
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
	public class FetchTokenCall : APICall, IFetchTokenCall
	{
		private string mSecretId;

		public FetchTokenCall() : base() {}
		public FetchTokenCall(IApiSession mgr) : base(mgr) {}

		public IAPICall ApiCall { get { return this; } }
		public string SecretId { get { return mSecretId; } set { mSecretId = value; } }

		public IApiToken FetchToken()
		{
			if (mSecretId == null || mSecretId.Length == 0)
				throw new MissingPropertyException(ToString(), "SecretId");
			Verb = "FetchToken";
			XmlNode requestNode;
			XmlDocument request = CreateRequestXml(out requestNode, true);
			XmlUtil.AddChild(request, requestNode, "SecretId", mSecretId);
			XPathNavigator nav = Execute(request).CreateNavigator();
			if (!XmlUtil.NodeExists(nav, "/eBay/eBayAuthToken"))
				throw new SdkException("Node /eBay/eBayAuthToken was not found in response Xml.");
			IApiToken token = new ApiToken();
			token.Token = XmlUtil.GetStringTrim(nav, "/eBay/eBayAuthToken");
			token.CreateTime = DateTime.UtcNow;
			token.ExpirationDate = XmlUtil.GetDateTime(nav, "/eBay/HardExpirationTime");
			return token;
		}
	}
}
