using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Returns the attribute characteristic sets (all, or those in CSIds; only those changed since FromVersion when set).
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class GetAttributesCSCall : APICall, IGetAttributesCSCall
	{
		private int mFromVersion;
		private IIntCollection mCSIds;
		private string mStyleXsl;
		private int mVersion;

		public GetAttributesCSCall() {}
		public GetAttributesCSCall(IApiSession mgr) : base(mgr) {}

		public IAPICall ApiCall { get { return this; } }
		public int FromVersion { get { return mFromVersion; } set { mFromVersion = value; } }
		public IIntCollection CSIds { get { return mCSIds; } set { mCSIds = value; } }
		/// <summary>XSL text that GetAttributesCSXmlText applies to the answer, if set.</summary>
		public string StyleXsl { get { return mStyleXsl; } set { mStyleXsl = value; } }
		public int Version { get { return mVersion; } }

		public XmlDocument GetAttributesCSXml()
		{
			Verb = "GetAttributesCS";
			XmlNode requestNode;
			XmlDocument request = CreateRequestXml(out requestNode);
			if (mFromVersion != 0)
				XmlUtil.AddChild(request, requestNode, "Version", mFromVersion);
			if (mCSIds != null)
				foreach (int id in mCSIds)
					XmlUtil.AddChild(request, requestNode, "AttributeSetId", id);
			XmlDocument response = Execute(request);
			mVersion = XmlUtil.GetInteger(response.CreateNavigator(), "/eBay/Attributes/Version");
			return response;
		}

		public string GetAttributesCSXmlText()
		{
			XmlDocument response = GetAttributesCSXml();
			if (mStyleXsl == null || mStyleXsl.Length == 0)
				return response.OuterXml;
			XslCompiledTransform xsl = new XslCompiledTransform();
			xsl.Load(XmlReader.Create(new StringReader(mStyleXsl)));
			StringWriter result = new StringWriter();
			xsl.Transform(response, null, result);
			return result.ToString();
		}

		public int GetAttributesCSVersion()
		{
			DetailLevel = 0;
			GetAttributesCSXml();
			return mVersion;
		}
	}
}
