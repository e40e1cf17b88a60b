/*
 * Builds and parses a GetMyeBay request. MyEBayGroupOption carries the sort and item detail level
 * for one list. GetMyEBayCall puts the optional Days and MaxResults limits, plus any of four list
 * options, inside a BiddingWatching element. It sends the request, parses the active, won, lost
 * and watch lists into four properties, and returns their combined count. Each call replaces all
 * four result collections.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using eBay.SDK.Model;
using eBay.SDK.Model.Item;

namespace eBay.SDK.API
{
	#region MyEbayGroupOption (class)
	/// <summary>
	/// A plain holder whose two values are written to the request only when an instance is assigned
	/// to one of the call's list options.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class MyEBayGroupOption : IMyEBayGroupOption
	{
		#region Sort
		/// <summary>
		/// Defaults to ById and is written to the request as its integer value.
		/// </summary>
		private MyEBaySorts mSort = MyEBaySorts.ById;
		public MyEBaySorts Sort
		{
			get { return mSort; }
			set { mSort = value; }
		}
		#endregion

		#region ItemDetailLevel
		private int mItemDetailLevel = 0;
		public int ItemDetailLevel
		{
			get { return mItemDetailLevel; }
			set { mItemDetailLevel = value; }
		}
		#endregion
	}
	#endregion
	/// <summary>
	/// Summary description for GetMyEBayCall.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class GetMyEBayCall : APICall, IGetMyEBayCall
	{


		#region Days
		/// <summary>
		/// The default of 30 is not sent; Days reaches the request only after its setter runs, and
		/// the setter does not enforce the stated maximum.
		/// </summary>
		private int mDays = 30;
		/// <summary>
		/// Indicates the number of days to select items based on their endtimes. The maximum value for this field is 31.
		/// </summary>
		public int Days
		{
			get { return mDays; }
			set
			{ 
				mDays = value;
				ModifiedProperties.AddUnique("Days");
			}
		}
		#endregion

		#region MaxResults
		/// <summary>
		/// The default of 5 is likewise sent only after the setter has been used.
		/// </summary>
		int mMaxResults = 5;
		/// <summary>
		/// Indicates the maximum number of results to return per user list (BidList, WonList, etc.). 
		/// </summary>
		public int MaxResults
		{
			get { return mMaxResults; }
			set { mMaxResults = value; ModifiedProperties.AddUnique("MaxResults"); }
		}
		#endregion

		public GetMyEBayCall(IApiSession mgr):
			base(mgr)
		{
		}

		public GetMyEBayCall()
		{
		}

		/// <summary>
		/// Returns cast of this class to ApiCall.
		/// </summary>
		public IAPICall ApiCall
		{
			get { return this; }
		}

		#region ActiveListOption
		/// <summary>
		/// Left null, the ActiveList group is left out of the request entirely; the other three
		/// options behave the same way.
		/// </summary>
		private IMyEBayGroupOption mActiveListOption = null;
		public IMyEBayGroupOption ActiveListOption
		{
			get { return mActiveListOption; }
			set { mActiveListOption = value; ModifiedProperties.AddUnique("ActiveListOption"); }
		}
		#endregion

		#region WatchList
		private IMyEBayGroupOption mWatchListOption = null;
		public IMyEBayGroupOption WatchListOption
		{
			get { return mWatchListOption; }
			set { mWatchListOption = value; ModifiedProperties.AddUnique("WatchListOption"); }
		}
		#endregion

		#region WonList
		private IMyEBayGroupOption mWonListOption = null;
		public IMyEBayGroupOption WonListOption
		{
			get { return mWonListOption; }
			set { mWonListOption = value; ModifiedProperties.AddUnique("WonListOption"); }
		}
		#endregion

		#region LostList
		private IMyEBayGroupOption mLostListOption = null;
		public IMyEBayGroupOption LostListOption
		{
			get { return mLostListOption; }
			set { mLostListOption = value; ModifiedProperties.AddUnique("LostListOption"); }
		}
		#endregion

		#region ActiveItems
		IMyEBayItemCollection mActiveItems = null;
		public IMyEBayItemCollection ActiveItems
		{
			get { return mActiveItems; }
		}
		#endregion

		#region WonItems
		IMyEBayItemCollection mWonItems = null;
		public IMyEBayItemCollection WonItems
		{
			get { return mWonItems; }
		}
		#endregion

		#region LostItems
		IMyEBayItemCollection mLostItems = null;
		public IMyEBayItemCollection LostItems
		{
			get { return mLostItems; }
		}
		#endregion

		#region WatchItems
		IMyEBayItemCollection mWatchItems = null;
		public IMyEBayItemCollection WatchItems
		{
			get { return mWatchItems; }
		}
		#endregion

		/// <summary>
		/// Does nothing for a null option. Otherwise it appends an element named after the group,
		/// holding Sort as an integer and ItemDetailLevel; for example, a default option yields an
		/// element with Sort as the integer value of ById and ItemDetailLevel 0.
		/// </summary>
		private static void AddGroupOption(XmlDocument xml, XmlNode parent, IMyEBayGroupOption option, string groupNode)
		{
			if (option != null)
			{
				XmlNode node = xml.CreateElement(groupNode, "");
				parent.AppendChild(node);
				XmlUtil.AddChild(xml, node, "Sort", (int)option.Sort);
				XmlUtil.AddChild(xml, node, "ItemDetailLevel", option.ItemDetailLevel);
			}
		}

		/// <summary>
		/// Always returns a new collection, which is empty when the group is absent; for "WonList"
		/// the path becomes /eBay/BiddingWatching/WonList/Item.
		/// </summary>
		private static IMyEBayItemCollection ParseItemList(XPathNavigator nav, string groupName)
		{
			XPathNodeIterator iter;
			IMyEBayItemCollection itemList = new MyEBayItemCollection();
			string path = string.Format("/eBay/BiddingWatching/{0}/Item", groupName);
			iter = nav.Select(path);
			while (iter.MoveNext())
			{
				IMyEBayItem item = MyEBayItem.ParseXmlNode(iter.Current);
				itemList.Add(item);
			}
			return itemList;
		}

		/// <summary>
		/// Returns the total number of list items retrieved.
		/// </summary>
		/// <returns></returns>
		public int GetMyEBay()
		{
			Verb = "GetMyeBay";

			XmlNode parent;
			XmlDocument doc = CreateRequestXml(out parent);
			// The BiddingWatching container is always added, even when no limit or option has been
			// set; every other request field is nested inside it.
			XmlNode node = doc.CreateElement("BiddingWatching", "");
			parent.AppendChild(node);
			if (ModifiedProperties.Contains("MaxResults"))
			{
				XmlUtil.AddChild(doc, node, "MaxResults", mMaxResults);
			}
			if (ModifiedProperties.Contains("Days"))
			{
				XmlUtil.AddChild(doc, node, "Days", mDays);
			}
			// Group elements are appended in the order active, won, lost, watch.
			AddGroupOption(doc, node, mActiveListOption, "ActiveList");
			AddGroupOption(doc, node, mWonListOption, "WonList");
			AddGroupOption(doc, node, LostListOption, "LostList");
			AddGroupOption(doc, node, mWatchListOption, "WatchList");

			XmlDocument ackDoc = Execute(doc);
			XPathNavigator nav = ackDoc.CreateNavigator();

			// parse the results
			mActiveItems = ParseItemList(nav, "ActiveList");
			mWonItems = ParseItemList(nav, "WonList");
			mLostItems = ParseItemList(nav, "LostList");
			mWatchItems = ParseItemList(nav, "WatchList");

			// ParseItemList never returns null, so every count is included; for example, 3 active,
			// 1 won, 0 lost and 2 watched give 6.
			int total = 0;
			if (mActiveItems != null)
				total += mActiveItems.Count;
			if (mWonItems != null)
				total += mWonItems.Count;
			if (mLostItems != null)
				total += mLostItems.Count;
			if (mWatchItems != null)
				total += mWatchItems.Count;
			return total;
		}
	}
}
