using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Returns the API access rules (call limits and usage) of an application.
	/// Developer, Application and Certificate, where set, name the application asked about.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
	public class GetAPIAccessRulesCall : APICall, IGetAPIAccessRulesCall
	{
		private string mDeveloper, mApplication, mCertificate;

		public GetAPIAccessRulesCall() : base() {}
		public GetAPIAccessRulesCall(IApiSession mgr) : base(mgr) {}

		public IAPICall ApiCall { get { return this; } }
		public string Developer { get { return mDeveloper; } set { mDeveloper = value; } }
		public string Application { get { return mApplication; } set { mApplication = value; } }
		public string Certificate { get { return mCertificate; } set { mCertificate = value; } }

		public IAccessRuleCollection GetAPIAccessRules()
		{
			Verb = "GetAPIAccessRules";
			XmlNode requestNode;
			XmlDocument request = CreateRequestXml(out requestNode);
			if (mDeveloper != null) XmlUtil.AddChild(request, requestNode, "DevId", mDeveloper);
			if (mApplication != null) XmlUtil.AddChild(request, requestNode, "AppId", mApplication);
			if (mCertificate != null) XmlUtil.AddChild(request, requestNode, "CertId", mCertificate);
			IAccessRuleCollection rules = new AccessRuleCollection();
			XPathNodeIterator it = Execute(request).CreateNavigator().Select("/eBay/APIAccessRules/APIAccessRule");
			while (it.MoveNext())
				rules.Add(AccessRule.ParseXml(it.Current));
			return rules;
		}
	}
}
