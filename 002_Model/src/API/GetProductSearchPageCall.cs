/*
 * Requests search page layouts for a set of characteristic sets. CSList must hold at least one
 * set, or MissingPropertyException is thrown. MinVersion is sent as a Version element only after
 * it has been assigned. Each set adds a CharacteristicSet element carrying only its id. In the
 * response, the single /eBay/Version integer is copied onto every parsed CSSearchPage, so all
 * pages from one call share that version.
 */
using System;
using System.Data;
using System.Xml;
using System.Xml.XPath;

using eBay.SDK.Model;
using eBay.SDK.Model.Catalog;

namespace eBay.SDK.API
{
	/// <summary>
	/// Summary description for GetProductSearchPage.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class GetProductSearchPageCall : APICall, IGetProductSearchPageCall
	{
		/// <summary>
		/// Has no default value and is written to the request only after assignment through
		/// MinVersion.
		/// </summary>
		string					mMinVersion;
		ICharacteristicSetCollection	mCSList = null;

		public GetProductSearchPageCall() {}

		public GetProductSearchPageCall(IApiSession mgr):base(mgr) {}

		public IAPICall ApiCall { get { return this; } }

		public ICharacteristicSetCollection CSList
		{
			get {return mCSList;}
			set
			{
				mCSList = value;
				ModifiedProperties.AddUnique("CSList");
			}
		}

		public string MinVersion
		{
			get {return mMinVersion;}
			set
			{
				mMinVersion = value;
				ModifiedProperties.AddUnique("MinVersion");
			}
		}

		public ICSSearchPageCollection GetProductSearchPage()
		{
			Verb = "GetProductSearchPage";

			XmlNode requestNode;
			XmlDocument doc = CreateRequestXml(out requestNode);

			// Null and empty are both rejected before anything is sent.
			if (mCSList == null || mCSList.Count == 0)
				throw new MissingPropertyException("GetProductSearchPageCall", "CSList");
			if (ModifiedProperties.Contains("MinVersion"))
				XmlUtil.AddChild(doc, requestNode, "Version", mMinVersion);

			XmlNode csNode = XmlUtil.AddChild(doc, requestNode, "CharacteristicSets");

			foreach (ICharacteristicSet cs in mCSList)
			{
				XmlNode cs2Node = XmlUtil.AddChild(doc, csNode, "CharacteristicSet");
				XmlUtil.AddAttributeNode(doc, cs2Node, "id", cs.CSId.ToString());
			}

			XmlDocument responseDoc = Execute(doc);
			XPathNavigator nav = responseDoc.CreateNavigator();

			ICSSearchPageCollection pages = new CSSearchPageCollection();

			// Read once from the document root. Each page then gets this value after parsing,
			// which replaces whatever CSSearchPage.ParseXml set.
			int version = XmlUtil.GetInteger(nav, "/eBay/Version");
			XPathNodeIterator nodeIterator = nav.Select("/eBay/ProductSearchPage/CharacteristicSets/CharacteristicSet");
			while(nodeIterator.MoveNext())
			{
				ICSSearchPage page = CSSearchPage.ParseXml(nodeIterator.Current);
				page.Version = version;
				pages.Add(page);
			}

			return pages;
		}
	}
}
