using System;

using eBay.Service.Core.Soap;

using SB = ZalvoTra.SearchFilter;
using RP = ZalvoTra.ResultPage;

namespace ZalvoTra
{
	// The items one or more bidders (comma separated) bid on, read through GetBidderList; with completed ones when asked.
	public class BidderSearch: Search
	{
		protected string sBidders = "";
		protected bool bIncCompleted;

		public BidderSearch(): base()
		{
		}

		internal BidderSearch(string sName, string sBidders, bool bIncCompleted, double nMinPrice, double nMaxPrice, int nMinBids, int nMaxBids,
			SB.ePictureRestr picRestr, bool bNewOnly, string sInclude, string sExclude, string sMustMatch, string sMustNotMatch,
			RP.eThumbnails thumbnails, RP.SortEnum displayOrder, string sHighlight, bool bReplaceExistingHighlighting,
			SB.EndingEnum ending, string sMemo, bool bEnabled, bool bSubtractive)
			: base(sName, nMinPrice, nMaxPrice, nMinBids, nMaxBids, picRestr, bNewOnly, sInclude, sExclude, sMustMatch, sMustNotMatch,
				thumbnails, displayOrder, sHighlight, bReplaceExistingHighlighting, ending, sMemo, bEnabled, bSubtractive)
		{
			this.sBidders = sBidders ?? "";
			this.bIncCompleted = bIncCompleted;
		}

		internal BidderSearch(BidderSearch other): base(other)
		{
			sBidders = other.sBidders;
			bIncCompleted = other.bIncCompleted;
		}

		internal void CopyFrom(BidderSearch other)
		{
			CopySearchFields(other);
			sBidders = other.sBidders;
			bIncCompleted = other.bIncCompleted;
		}

		public override object Clone()
		{
			return new BidderSearch(this);
		}

		public override string ToString()
		{
			return "bidder search \"" + Name + "\"";
		}

		[FieldInfo("Bidders", typeof(string))]
		public string Bidders
		{
			get { return sBidders; }
			set { sBidders = value ?? ""; }
		}

		[FieldInfo("Include completed", typeof(bool))]
		public bool IncludeCompleted
		{
			get { return bIncCompleted; }
			set { bIncCompleted = value; }
		}

		protected internal override bool ShowCompleted { get { return bIncCompleted; } }

		protected internal override void Query(RP.eThumbnails thumbnails, SB refContainer, UpdateStats stats, Task task, SB.SubtractFilterLevel level)
		{
			bItemsRemaining = false;
			Prospector.SetStatusText("Making query for " + ToString() + "...");
			int nFound = 0;
			foreach (string bidder in SplitCSV(sBidders))
			{
				try
				{
					ItemTypeCollection items = EbayService.GetBidderItems(bidder, bIncCompleted);
					if (items == null)
						throw new Exception("no answer from GetBidderList");
					foreach (ItemType it in items)
						if (!AddFoundItem(it, refContainer, level, ref nFound) || (task != null && task.StopRequested()))
							break;
					stats.IncrementAdded(1);
				}
				catch (Exception e)
				{
					AddError("BidderSearch " + Name + " (" + bidder + "): " + e.Message);
					stats.IncrementRemoved(1);
				}
				if (bItemsRemaining || (task != null && task.StopRequested()))
					break;
			}
			stats.IncrementUpdated(nFound);
			EndQuery();
		}

		protected internal override bool ValueEquals(SB other)
		{
			BidderSearch s = other as BidderSearch;
			return s != null && base.ValueEquals(other) && string.Equals(sBidders, s.sBidders) && bIncCompleted == s.bIncCompleted;
		}

		protected internal override string ToString(bool bFull)
		{
			return "Bidder Search " + base.ToString(bFull) + "Bidders: " + sBidders + "\n";
		}
	}
}
