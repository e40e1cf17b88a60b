/*
 * Builds a GetHighBidders request for one item, sends it through the base call, and turns each Bid
 * element under the response's Bids node into a bid collection. ItemId has to be set first,
 * because the method checks it before the verb or any request XML exists.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Summary description for GetHighBiddersCall.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class GetHighBiddersCall : APICall, eBay.SDK.API.IGetHighBiddersCall
	{
		private string mItemId = null;

		public GetHighBiddersCall() :
			base()
		{
		}

		public GetHighBiddersCall(IApiSession mgr):
			base(mgr)
		{
		}
		/// <summary>
		/// Returns cast of this class to ApiCall.
		/// </summary>
		public IAPICall ApiCall
		{
			get { return this; }
		}

		/// <summary>
		/// The item id.
		/// </summary>
		public string ItemId
		{
			get { return mItemId; }
			set { mItemId = value; }
		}
		/// <summary>
		/// Executes the GetHighBidders call.
		/// </summary>
		/// <returns></returns>
		public IBidCollection GetHighBidders()
		{
			// A null or empty ItemId is rejected here, before the verb is set, the request is
			// built or anything is sent.
			if (ItemId == null || ItemId.Length == 0)
				throw new MissingPropertyException(ToString(), "ItemId");

			Verb = "GetHighBidders";
			XmlNode parent;
			XmlDocument request = CreateRequestXml(out parent);
			XmlUtil.AddChild(request, parent, "ItemId", ItemId);

			XmlDocument ackDoc = Execute(request);
			XPathNavigator nav = ackDoc.CreateNavigator();
			XPathNodeIterator iter = nav.Select("/eBay/Bids");
			// The Bids node is required; when the response lacks it, the error is handed to the
			// session's ThrowException.
			if (!iter.MoveNext())
			{
				mgr.ThrowException(new Exception("Invalid GetHighBidders response xml."));
			}
			nav = iter.Current;
			IBidCollection results = new BidCollection();
			// Bid is selected relative to the Bids node, so a response with no Bid children gives
			// an empty collection, not null.
			iter = nav.Select("Bid");
			while (iter.MoveNext())
			{
				IBid bid = Bid.ParseXml(iter.Current);
				results.Add(bid);
			}
			return results;
		}
	}
}
