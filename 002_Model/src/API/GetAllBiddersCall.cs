using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Returns the bidders (bids) of an item.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
	public class GetAllBiddersCall : APICall, IGetAllBiddersCall
	{
		private string mItemId;
		private bool mSecondChanceEnabledOnly;
		private bool mViewAllBidders;
		private int mBidderCount;

		public GetAllBiddersCall() : base() {}
		public GetAllBiddersCall(IApiSession mgr) : base(mgr) {}

		public IAPICall ApiCall { get { return this; } }
		public string ItemId { get { return mItemId; } set { mItemId = value; } }
		public bool SecondChanceEnabledOnly { get { return mSecondChanceEnabledOnly; } set { mSecondChanceEnabledOnly = value; } }
		public bool ViewAllBidders { get { return mViewAllBidders; } set { mViewAllBidders = value; } }
		/// <summary>Number of bidders the last call returned.</summary>
		public int BidderCount { get { return mBidderCount; } }

		public IBidCollection GetAllBidders()
		{
			if (mItemId == null || mItemId.Length == 0)
				throw new MissingPropertyException(ToString(), "ItemId");
			Verb = "GetAllBidders";
			XmlNode requestNode;
			XmlDocument request = CreateRequestXml(out requestNode);
			XmlUtil.AddChild(request, requestNode, "ItemId", mItemId);
			XmlUtil.AddChild(request, requestNode, "SecondChanceEnabledOnly", mSecondChanceEnabledOnly);
			XmlUtil.AddChild(request, requestNode, "ViewAllBidders", mViewAllBidders);
			XPathNavigator nav = Execute(request).CreateNavigator();
			IBidCollection bids = new BidCollection();
			XPathNodeIterator iter = nav.Select("/eBay/Bids/Bid");
			while (iter.MoveNext())
				bids.Add(Bid.ParseXml(iter.Current));
			mBidderCount = bids.Count;
			return bids;
		}
	}
}
