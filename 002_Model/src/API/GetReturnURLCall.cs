/*
 * Retrieves return URL entries and the application display name. Each Entry node yields a trimmed
 * RuName, AcceptURL and RejectURL. TokenReturnMethod and PrivacyPolicyURL are read only when their
 * nodes exist. The display name is stored in a field behind a read-only property, so it is
 * available only after GetReturnURL has run.
 */
using System.Data;
using System.Xml;
using System.Xml.XPath;

using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Summary description for GetReturnURLCall.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class GetReturnURLCall : APICall, IGetReturnURLCall
	{
		string mApplicationDisplayName;

		#region constructors
		public GetReturnURLCall()
		{}

		public GetReturnURLCall(IApiSession mgr):base(mgr)
		{}
		#endregion

		public IAPICall ApiCall { get { return this; } }

		public string ApplicationDisplayName
		{
			get {return mApplicationDisplayName;}
		}

		public IReturnUrlEntryCollection GetReturnURL()
		{
			Verb = "GetReturnURL";

			XmlNode requestNode;
			XmlDocument doc = CreateRequestXml(out requestNode);

			XmlDocument responseDoc = Execute(doc);
			// Cleared once a response has arrived, so a failure while parsing leaves it null
			// rather than the previous name. If Execute itself throws, the old value remains.
			mApplicationDisplayName = null;

			IReturnUrlEntryCollection entries = new ReturnUrlEntryCollection();
			XPathNavigator nav = responseDoc.CreateNavigator();

			XPathNodeIterator nodeIterator = nav.Select("/eBay/Entries/Entry");
			while(nodeIterator.MoveNext())
			{
				IReturnUrlEntry entry = new ReturnUrlEntry();
				entry.RuName = XmlUtil.GetStringTrim(nodeIterator.Current, "RuName");
				entry.AcceptUrl = XmlUtil.GetStringTrim(nodeIterator.Current, "AcceptURL");
				entry.RejectUrl = XmlUtil.GetStringTrim(nodeIterator.Current, "RejectURL");
				// Optional nodes are tested first, so an absent node leaves the entry's default in
				// place.
				if (XmlUtil.NodeExists(nodeIterator.Current, "TokenReturnMethod"))
					entry.TokenReturnMethod = (TokenReturnMethods) XmlUtil.GetInteger(nodeIterator.Current, "TokenReturnMethod");
				if (XmlUtil.NodeExists(nodeIterator.Current, "PrivacyPolicyURL"))
					entry.PrivacyPolicyURL = XmlUtil.GetStringTrim(nodeIterator.Current, "PrivacyPolicyURL");
				entries.Add(entry);
			}

			// Set only after every entry has parsed.
			mApplicationDisplayName = XmlUtil.GetStringTrim(nav, "/eBay/ApplicationDisplayName");

			return entries;
		}
	}
}
