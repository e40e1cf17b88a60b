using System;

using eBay.Service.Core.Soap;

using SB = ZalvoTra.SearchFilter;
using RP = ZalvoTra.ResultPage;

namespace ZalvoTra
{
	// The listings of one or more sellers (comma separated), read through GetSellerList.
	public class SellerSearch: Search
	{
		protected string sSellers = "";
		protected int sellerOrder = 1;	// GetSellerList's Sort: 1 ending first, 2 newly listed first

		public SellerSearch(): base()
		{
		}

		// a favourite seller imported from My eBay
		internal SellerSearch(string sName, string sSellers): this(sName, sSellers, 1, 0, 0, -1, -1, SB.ePictureRestr.None, false,
			"", "", "", "", RP.eThumbnails.Show, RP.SortEnum.EndAscending, "", false, SB.EndingEnum.ShowAll, "", true, false)
		{
		}

		internal SellerSearch(string sName, string sSellers, int sellerOrder, double nMinPrice, double nMaxPrice, int nMinBids, int nMaxBids,
			SB.ePictureRestr picRestr, bool bNewOnly, string sInclude, string sExclude, string sMustMatch, string sMustNotMatch,
			RP.eThumbnails thumbnails, RP.SortEnum displayOrder, string sHighlight, bool bReplaceExistingHighlighting,
			SB.EndingEnum ending, string sMemo, bool bEnabled, bool bSubtractive)
			: base(sName, nMinPrice, nMaxPrice, nMinBids, nMaxBids, picRestr, bNewOnly, sInclude, sExclude, sMustMatch, sMustNotMatch,
				thumbnails, displayOrder, sHighlight, bReplaceExistingHighlighting, ending, sMemo, bEnabled, bSubtractive)
		{
			this.sSellers = sSellers ?? "";
			this.sellerOrder = sellerOrder;
		}

		internal SellerSearch(SellerSearch other): base(other)
		{
			sSellers = other.sSellers;
			sellerOrder = other.sellerOrder;
		}

		internal void CopyFrom(SellerSearch other)
		{
			CopySearchFields(other);
			sSellers = other.sSellers;
			sellerOrder = other.sellerOrder;
		}

		public override object Clone()
		{
			return new SellerSearch(this);
		}

		public override string ToString()
		{
			return "seller search \"" + Name + "\"";
		}

		[FieldInfo("Sellers", typeof(string))]
		public string Sellers
		{
			get { return sSellers; }
			set { sSellers = value ?? ""; }
		}

		public int SellerOrder
		{
			get { return sellerOrder; }
			set { sellerOrder = value; }
		}

		protected internal override void Query(RP.eThumbnails thumbnails, SB refContainer, UpdateStats stats, Task task, SB.SubtractFilterLevel level)
		{
			bItemsRemaining = false;
			Prospector.SetStatusText("Making query for " + ToString() + "...");
			int nFound = 0;
			foreach (string seller in SplitCSV(sSellers))
			{
				try
				{
					bool bValid = true, bMore = true;
					foreach (ItemTypeCollection page in new SellerListPages(seller, sellerOrder))
					{
						if (page == null)
						{
							bValid = false;
							break;
						}
						foreach (ItemType it in page)
							if (!(bMore = AddFoundItem(it, refContainer, level, ref nFound)))
								break;
						if (!bMore || (task != null && task.StopRequested()))
							break;
					}
					if (bValid)
						stats.IncrementAdded(1);
					else
						stats.IncrementRemoved(1);
				}
				catch (Exception e)
				{
					AddError("SellerSearch " + Name + " (" + seller + "): " + e.Message);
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
			SellerSearch s = other as SellerSearch;
			return s != null && base.ValueEquals(other) && string.Equals(sSellers, s.sSellers) && sellerOrder == s.sellerOrder;
		}

		protected internal override string ToString(bool bFull)
		{
			return "Seller Search " + base.ToString(bFull) + "Sellers: " + sSellers + "\n";
		}
	}
}
