using System;
using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Ends an item listing before its end time.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
	public class EndItemCall : APICall, IEndItemCall
	{
		private string mItemId;
		private ItemEndCode mEndCode = ItemEndCode.NotAvailable;

		public EndItemCall() : base() {}
		public EndItemCall(IApiSession mgr) : base(mgr) {}

		public IAPICall ApiCall { get { return this; } }
		public ItemEndCode EndCode { get { return mEndCode; } set { mEndCode = value; } }
		public string ItemId { get { return mItemId; } set { mItemId = value; } }

		/// <summary>Ends the item; returns the time it ended.</summary>
		public DateTime EndItem()
		{
			if (mItemId == null || mItemId.Length == 0)
				throw new MissingPropertyException(ToString(), "ItemId");
			Verb = "EndItem";
			XmlNode requestNode;
			XmlDocument request = CreateRequestXml(out requestNode);
			XmlUtil.AddChild(request, requestNode, "ItemId", mItemId);
			XmlUtil.AddChild(request, requestNode, "EndCode", (int)mEndCode);
			XPathNavigator nav = Execute(request).CreateNavigator();
			return XmlUtil.GetDateTime(nav, "/eBay/EndTime");
		}
	}
}
