/*
 * Fetches product finder XSL files and decodes them into file info objects. Each XslFile node
 * gives an integer version and a file name from its attributes. Its text, when not empty, is
 * decoded from Base64 and then read as UTF-8 into XslText. GetProductFinderXSLVersion sets detail
 * level 0, reuses GetProductFinderXSL and returns only the first file's version.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using System.Xml.XPath;
using System.Text;

using eBay.SDK.Model;
using eBay.SDK.Model.Catalog;

namespace eBay.SDK.API
{
	/// <summary>
	/// Summary description for GetProductFinderXSL.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class GetProductFinderXSLCall : APICall, IGetProductFinderXSLCall
	{
		private Hashtable props = new System.Collections.Hashtable();

		public GetProductFinderXSLCall() {}

		public GetProductFinderXSLCall(IApiSession mgr):base(mgr) {}

		public IAPICall ApiCall { get { return this; } }

		public IXslFileInfoCollection GetProductFinderXSL()
		{
			Verb = "GetProductFinderXSL";

			XmlNode requestNode;
			XmlDocument doc = CreateRequestXml(out requestNode);

			XmlDocument responseDoc = Execute(doc);

			IXslFileInfoCollection files = new XslFileInfoCollection();
			XPathNavigator nav = responseDoc.CreateNavigator();

			XPathNodeIterator nodeIterator = nav.Select("/eBay/ProductFinderXsl/XslFile");
			while(nodeIterator.MoveNext())
			{
				IXslFileInfo fileInfo = new XslFileInfo();
				string versionStr = nodeIterator.Current.GetAttribute("version", "");
				// An absent version attribute comes back as an empty string, which Int32.Parse
				// rejects with FormatException.
				fileInfo.Version = Int32.Parse(versionStr);
				fileInfo.FileName = nodeIterator.Current.GetAttribute("name", "");
				// Empty text skips decoding and leaves XslText at whatever XslFileInfo starts
				// with.
				if (nodeIterator.Current.Value.Length != 0)
				{
					byte[] xslb = Convert.FromBase64String(nodeIterator.Current.Value);
					fileInfo.XslText = Encoding.UTF8.GetString(xslb, 0, xslb.Length);
				}
				files.Add(fileInfo);
			}

			return files;
		}

		public int GetProductFinderXSLVersion()
		{
			// GetProductFinderXSL never sets DetailLevel itself, so this 0 stays in effect for
			// later calls on the same instance.
			DetailLevel = 0;

			IXslFileInfoCollection xsls = GetProductFinderXSL();

			// Only the first file's version is read, and any further files are ignored.
			return xsls[0].Version;
		}
	}
}
