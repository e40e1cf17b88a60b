using eBay.Service.Core.Soap;

using SB = ZalvoTra.SearchFilter;

namespace ZalvoTra
{
	// The rest of Search: what the seller, bidder, captured and RSS searches share (as the other searches do it inline).
	public abstract partial class Search
	{
		// copies the fields of Search and its bases (the kinds' CopyFrom start with it)
		internal void CopySearchFields(Search other)
		{
			base.CopyFrom((ResultPage)other);
			sHighlight = other.sHighlight;
			bReplaceExistingHighlighting = other.bReplaceExistingHighlighting;
		}

		// a found listing that passes the filters joins the results (highlighted as set); false once MaxResults are in
		protected bool AddFoundItem(ItemType it, SB refContainer, SB.SubtractFilterLevel level, ref int nFound)
		{
			if (it == null || !MatchItem(it))
				return true;
			if (!ApplySubtractFilter(it, level))
			{
				nSubtracted++;
				return true;
			}
			if (nFound >= SB.prefs.MaxResults)
			{
				bItemsRemaining = true;
				return false;
			}
			nFound++;
			eBayItem bItem = ItemCache.FromItemWithOptions(it, false);
			if (!allItems.Contains(bItem))
				allItems.Add(bItem);
			bItem.AddSubscriber(refContainer);
			if (ReplaceExistingHighlighting)
			{
				if (HighlightIt)
					SB.highlightList.UpdateEntry(bItem.ItemID, Highlight, bItem.AmazonTag());
				else
					SB.highlightList.UpdateEntry(bItem.ItemID);
			}
			else if (!SB.highlightList.ContainsEntry(bItem.ItemID) && HighlightIt)
				SB.highlightList.UpdateEntry(bItem.ItemID, Highlight, bItem.AmazonTag());
			return true;
		}

		internal bool IsHighlightEnabled() { return HighlightIt; }

		protected void AddError(string errMsg)
		{
			lock (errors)
				errors.Add(errMsg);
			Logger.LogError(errMsg);
		}

		// the end of a run: new listings noted, state shown in the tree
		protected void EndQuery()
		{
			NewListingNotifier.FilterNewItems(allItems, true, ref dtMRListed, ref dtLastUpdate, ref newListings);
			EnableState = bItemsRemaining ? eEnableState.UpdatedWithOverflow : eEnableState.Updated;
			bUpdated = true;
			Prospector.SetStatusText("");
		}
	}
}
