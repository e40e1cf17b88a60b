using System;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Returns the XSL file(s) that render item attributes.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class GetAttributesXSLCall : APICall, IGetAttributesXSLCall
	{
		private string mFileName;
		private int mVersion;

		public GetAttributesXSLCall() {}
		public GetAttributesXSLCall(IApiSession mgr) : base(mgr) {}

		public IAPICall ApiCall { get { return this; } }
		public string FileName { get { return mFileName; } set { mFileName = value; } }
		public int Version { get { return mVersion; } set { mVersion = value; } }

		public IXslFileInfoCollection GetAttributesXSL()
		{
			Verb = "GetAttributesXSL";
			XmlNode requestNode;
			XmlDocument doc = CreateRequestXml(out requestNode);
			if (mFileName != null && mFileName.Length > 0)
				XmlUtil.AddChild(doc, requestNode, "FileName", mFileName);
			if (mVersion != 0)
				XmlUtil.AddChild(doc, requestNode, "FileVersion", mVersion);

			IXslFileInfoCollection files = new XslFileInfoCollection();
			XPathNodeIterator it = Execute(doc).CreateNavigator().Select("/eBay/AttributesXsl/XslFile");
			while (it.MoveNext())
			{
				IXslFileInfo info = new XslFileInfo();
				info.Version = Int32.Parse(it.Current.GetAttribute("version", ""));
				info.FileName = it.Current.GetAttribute("name", "");
				if (it.Current.Value.Length != 0)
				{
					byte[] xslb = Convert.FromBase64String(it.Current.Value);
					info.XslText = Encoding.UTF8.GetString(xslb, 0, xslb.Length);
				}
				files.Add(info);
			}
			return files;
		}

		public int GetAttributesXSLVersion()
		{
			DetailLevel = 0;
			IXslFileInfoCollection xsls = GetAttributesXSL();
			return xsls[0].Version;
		}
	}
}
