/*
 * Runs a keyword search scoped to an eBay store and merges the qualifying results into this
 * search's item list. Query resets the remaining-items flag, then QueryPriv builds a query string
 * through QueryString and MatchAny, pages through StoreSearchPages, and filters each item with
 * MatchItem and ApplySubtractFilter before adding it to allItems and updating the shared highlight
 * list. Query then hands allItems to NewListingNotifier and sets EnableState from whether the
 * result cap was hit. The constructors, CopyFrom and ValueEquals each handle the same six store
 * fields, so a new field must be added to all four. ToString(bool) and the Str* properties render
 * the settings as text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using eBay.Service.Core.Soap;
using System.Xml.Serialization;

using SB = ZalvoTra.SearchFilter;
using RP = ZalvoTra.ResultPage;

namespace ZalvoTra
{
	public class StoresSearch : Search
	{
		protected string sSearchText = "";
		protected ItemSearch.eSearchTextRestr searchTextRestr;
		private string gt = "";
		protected string sStoreName = "";
		protected StoreSearchCodeType storeRange;
		protected SearchSortOrderCodeType order;

		#region Initialization
		public StoresSearch() { }

		/// <summary>
		/// Common filter settings go to the base constructor; only the six store-specific fields
		/// are stored here.
		/// </summary>
		internal StoresSearch(
			string sName, string sSearchText, ItemSearch.eSearchTextRestr searchTextRestr,
			string sWordsToExclude, string sStoreName, StoreSearchCodeType storeRange, SearchSortOrderCodeType order,
			double nMinPrice, double nMaxPrice, int nMinBids, int nMaxBids, SB.ePictureRestr picRestr, bool bNewOnly,
			string sInclude, string sExclude, string sMustMatch, string sMustNotMatch,
			RP.eThumbnails thumbnails, RP.SortEnum displayOrder, string sHighlight, bool bReplaceExistingHighlighting,
			SB.EndingEnum ending, string sMemo, bool bEnabled, bool bSubtractive)
			: base(sName, nMinPrice, nMaxPrice, nMinBids, nMaxBids, picRestr, bNewOnly, sInclude, sExclude, sMustMatch,
			sMustNotMatch, thumbnails, displayOrder, sHighlight, bReplaceExistingHighlighting, ending, sMemo, bEnabled, bSubtractive)
		{
			this.sSearchText = sSearchText;
			this.searchTextRestr = searchTextRestr;
			this.gt = sWordsToExclude;
			this.sStoreName = sStoreName;
			this.storeRange = storeRange;
			this.order = order;
		}

		/// <summary>
		/// Used by Clone to build an independent copy; it copies the same six fields that CopyFrom
		/// does.
		/// </summary>
		internal StoresSearch(StoresSearch other)
			: base(other)
		{
			this.sSearchText = other.sSearchText;
			this.searchTextRestr = other.searchTextRestr;
			this.gt = other.gt;
			this.sStoreName = other.sStoreName;
			this.storeRange = other.storeRange;
			this.order = other.order;
		}

		/// <summary>
		/// Overwrites this instance in place: CopySearchFields handles the base fields, then the
		/// store fields follow.
		/// </summary>
		internal void CopyFrom(StoresSearch other)
		{
			CopySearchFields(other);
			this.sSearchText = other.sSearchText;
			this.searchTextRestr = other.searchTextRestr;
			this.gt = other.gt;
			this.sStoreName = other.sStoreName;
			this.storeRange = other.storeRange;
			this.order = other.order;
		}
		#endregion

		#region Clone
		public override object Clone() { return new StoresSearch(this); }
		#endregion

		#region ToString
		public override string ToString()
		{
			return "[search:" + Name + "]";
		}
		#endregion

		#region Querying
		protected internal override void Query(RP.eThumbnails thumbnails, SB refContainer, UpdateStats stats,
			Task task, SB.SubtractFilterLevel level)
		{
			// Reset first because QueryPriv only ever sets this flag to true, when MaxResults is
			// reached, and EnableState below depends on it.
			bItemsRemaining = false;

			Prospector.SetStatusText("---start Query() in StoresSearch.cs for " + ToString() + "---");

			QueryPriv(refContainer, stats, task, level);

			Logger.LogDebug("**StoresSearch::Query()" + Name + "**more results?" + this.dtMRListed.ToShortDateString()
				+ " " + this.dtMRListed.ToLongTimeString());

			// dtMRListed and dtLastUpdate are passed by ref, so they come back updated for the
			// next run; newListings receives the items the notifier reports.
			NewListingNotifier.FilterNewItems(allItems, true, ref dtMRListed, ref dtLastUpdate, ref newListings);

			int count = newListings.Count;

			Logger.LogDebug("**StoresSearch::Query()" + Name + "#newitems=" + count);

			Logger.LogDebug("**StoresSearch::Query()" + Name + "**more results?" + this.dtMRListed.ToShortDateString()
				+ " " + this.dtMRListed.ToLongTimeString());

			// The search stays ok only when the result cap cut the run short; a run that consumed
			// every page disables it.
			EnableState = (bItemsRemaining) ? eEnableState.ok : eEnableState.disabled;
			bUpdated = true;

			Prospector.SetStatusText("");
		}

		private void QueryPriv(SB refContainer, UpdateStats stats, Task task, SB.SubtractFilterLevel level)
		{
			try
			{
				// With subtractive optimizing on, the user's order is overridden with listing-date
				// order, which the early break on an already-present item below relies on.
				SearchSortOrderCodeType localOrder = this.OptimizingSubtractiveSearching ? SearchSortOrderCodeType.SortByListingDate : order;
				StoreSearchPages queryResults = new StoreSearchPages(Name, this.QueryString(), this.sStoreName,
					storeRange, localOrder);
				IEnumerator enumerator = queryResults.GetEnumerator();
				bool bOk = true;
				int noItemsProcessed = 0;

				// A null task means no stop check; otherwise the loop ends on a stop request or
				// when the enumerator runs out of pages.
				while (!(task != null && task.StopRequested()) && enumerator.MoveNext())
				{
					SearchResultItemTypeCollection rtc = (SearchResultItemTypeCollection)enumerator.Current;
					// A null page is treated as a failure: paging stops and the stats below count
					// this search as removed instead of added.
					if (rtc == null)
					{
						bOk = false;
						break;
					}
					foreach (SearchResultItemType rit in rtc)
					{
						if (MatchItem(rit.Item))
						{
							// A false result means the subtract filter rejected the item; it is
							// only counted in nSubtracted and never added.
							if (!this.ApplySubtractFilter(rit.Item, level))
							{
								++nSubtracted;
							}
							else
							{
								// The cap is checked before counting, so with MaxResults of 100
								// the first 100 qualifying items are kept and the 101st sets
								// bItemsRemaining and breaks; the check after the inner loop then
								// ends paging too.
								if (noItemsProcessed >= SB.prefs.MaxResults)
								{
									bItemsRemaining = true;
									break;
								}
								// if OptimizingSubtractiveSearch is set and we already have this item in allItems, assume that all subsequent items
								// will be duplicates, and move on to the next search
								if (this.OptimizingSubtractiveSearching && this.AlreadyPresent(rit.Item.ItemID))
								{
									break;
								}
								++noItemsProcessed;
								// The Contains check keeps allItems free of duplicates, but the
								// subscriber is attached even when the item was already present.
								eBayItem itemProspector = ItemCache.FromSearchResult(rit);
								if (!allItems.Contains(itemProspector))
								{
									allItems.Add(itemProspector);
								}
								itemProspector.AddSubscriber(refContainer);
								// With ReplaceExistingHighlighting, this search's highlight
								// overwrites an existing entry, or removes it when highlighting is
								// off; otherwise an entry is only written when none exists yet.
								if (this.ReplaceExistingHighlighting)
								{
									if (this.IsHighlightEnabled())
									{
										SB.highlightList.Update(itemProspector.ItemID, this.Highlight, itemProspector.HighlightColor());
									}
									else
									{
										SB.highlightList.Remove(itemProspector.ItemID);
									}
								}
								else if (!SB.highlightList.HighlightAlreadySet(itemProspector.ItemID) && IsHighlightEnabled())
								{
									SB.highlightList.Update(itemProspector.ItemID, this.Highlight, itemProspector.HighlightColor());
								}
							}
						}
					}
					if (bItemsRemaining)
						break;
				} // while... more search results to be retrieved
				// On success, updated grows by the number of items processed and added by one; a
				// failed page or an exception counts one removed.
				if (bOk)
				{
					stats.IncrementUpdated(noItemsProcessed);
					stats.IncrementAdded(1);
				}
				else
				{
					stats.IncrementRemoved(1);
				}
			}
			catch (Exception e)
			{
				// Exceptions are not rethrown: the message is kept in errors and logged, and the
				// call returns normally.
				HandleException(e);
				stats.IncrementRemoved(1);
			}
		}

		private void HandleException(Exception e)
		{
			string msg = "**StoresSearch[" + Name + "] querystring[" + this.QueryString() + "] exception[" + e.Message + "]";
			// errors is locked on itself while appending, so concurrent additions to the shared
			// list do not interleave.
			lock (errors)
				errors.Add(msg);
			Logger.LogError(msg);
		}
		#endregion Querying

		#region Misc
		protected internal override bool ValueEquals(SB other)
		{
			// Any object that is not a StoresSearch compares unequal; the static String.Equals
			// also treats two null strings as equal.
			StoresSearch otherDerived = other as StoresSearch;
			if (otherDerived == null) return false;
			return base.ValueEquals(other)
				&& String.Equals(sSearchText, otherDerived.sSearchText)
				&& searchTextRestr == otherDerived.searchTextRestr
				&& String.Equals(gt, otherDerived.gt)
				&& String.Equals(sStoreName, otherDerived.sStoreName)
				&& storeRange == otherDerived.storeRange
				&& order == otherDerived.order
			;
		}

		protected internal override string ToString(bool bFull)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("[store ");
			sb.Append(base.ToString(bFull));
			sb.Append(" searchtext:");
			sb.Append(sSearchText);
			sb.Append(" ");
			// Apart from storerange, each field is printed only when bFull is set or it differs
			// from its default: restriction is skipped for Any, exclude for an empty gt, order for
			// SortByEndDate.
			if (bFull || searchTextRestr != ItemSearch.eSearchTextRestr.Any)
			{
				sb.AppendFormat(" restriction:{0}", this.StrSearchTextRestr);
			}
			if (bFull || gt.Length > 0)
			{
				sb.AppendFormat(" exclude:{0}", gt);
			}
			if (bFull || sStoreName.Length > 0)
			{
				sb.AppendFormat(" storename:{0}", this.sStoreName);
			}
			sb.AppendFormat(" storerange:{0}", this.StrStoreRange);
			if (bFull || order != SearchSortOrderCodeType.SortByEndDate)
			{
				sb.AppendFormat(" order:{0}", StrOrder);
			}
			return sb.ToString();
		}
		#endregion

		#region details
		[FieldInfoAttribute("Search keywords", typeof(String))]
		public string SearchText { get { return this.sSearchText; } set { this.sSearchText = value; } }
		public ItemSearch.eSearchTextRestr SearchTextRestr { get { return this.searchTextRestr; } set { this.searchTextRestr = value; } }
		[FieldInfoAttribute("Keyword restriction", typeof(String))]
		public string StrSearchTextRestr
		{
			get
			{
				// Any value outside the three handled cases yields an empty string, as in the
				// other Str* properties.
				switch (searchTextRestr)
				{
					case ItemSearch.eSearchTextRestr.All: return "all of";
					case ItemSearch.eSearchTextRestr.Any: return "some of";
					case ItemSearch.eSearchTextRestr.Exact: return "exact phrase";
					default: return "";
				}
			}
		}
		[FieldInfoAttribute("Words to exclude", typeof(String))]
		public string WordsToExclude { get { return this.gt; } set { this.gt = value; } }
		[FieldInfoAttribute("Store name", typeof(String))]
		public string StoreName { get { return this.sStoreName; } set { this.sStoreName = value; } }
		public StoreSearchCodeType StoreRange { get { return this.storeRange; } set { this.storeRange = value; } }
		[FieldInfoAttribute("Store range", typeof(String))]
		public string StrStoreRange
		{
			get
			{
				switch (storeRange)
				{
					case StoreSearchCodeType.AllItemsInTheStore: return "entire site (all of eBay)";
					case StoreSearchCodeType.AuctionItemsInTheStore: return "entire site (all of eBay) and Store descriptions";
					case StoreSearchCodeType.FixedPriceItemsInTheStore: return "this store and keywords in title and descriptions";
					case StoreSearchCodeType.AllFixedPriceItems: return "this store only";
					default: return "";
				}
			}
		}
		public SearchSortOrderCodeType Order { get { return this.order; } set { this.order = value; } }
		[FieldInfoAttribute("Order", typeof(String))]
		public string StrOrder
		{
			get
			{
				switch (order)
				{
					case SearchSortOrderCodeType.SortByCurrentBid: return "Best Match From First Page";
					case SearchSortOrderCodeType.SortByEndDate: return "Price + Shipping highest first";
					case SearchSortOrderCodeType.SortByCurrentBidDesc: return "Time ending";
					case SearchSortOrderCodeType.SortByCurrentBidAsc: return "Time ending soonest";
					case SearchSortOrderCodeType.SortByListingDate: return "Best Match From All Pages";
					case SearchSortOrderCodeType.SortByStartDate: return "Time newly listed";
					default: return "";
				}
			}
		}
		#endregion details

		#region Utility
		/// <summary>
		/// Example: All with "red shoe" gives red shoe, Any gives (red|shoe), Exact gives "red
		/// shoe" in quotes; a gt of "used broken" then appends -(used|broken). Any other
		/// restriction value contributes no search text.
		/// </summary>
		private string QueryString()
		{
			StringBuilder sb = new StringBuilder();
			switch (searchTextRestr)
			{
				case ItemSearch.eSearchTextRestr.All: sb.Append(sSearchText); break;
				case ItemSearch.eSearchTextRestr.Any: sb.Append(MatchAny(sSearchText)); break;
				case ItemSearch.eSearchTextRestr.Exact: sb.Append("\""); sb.Append(sSearchText); sb.Append("\""); break;
			}
			// The minus clause is appended only when MatchAny returns something, so
			// whitespace-only gt adds nothing.
			if (this.gt.Length > 0)
			{
				string sExcluded = MatchAny(this.gt);
				if (sExcluded.Length > 0)
				{
					sb.Append(" -");
					sb.Append(sExcluded);
				}
			}
			return sb.ToString();
		}

		// word-1 ("word-2"|"word-3") word-4 ("word-5"|"word-6"|"word-7")
		private string MatchAny(string sWords)
		{
			// An empty string returns at once, which is what lets QueryString skip the exclusion
			// clause.
			if (sWords.Length == 0)
				return "";
			System.Collections.Specialized.StringCollection parts = new System.Collections.Specialized.StringCollection();
			// first turn strings like w1 w2 "w3a w3b" w4 "w5a w5b" "w6" w7, into w1 w2 "w4 w5" w4 w7 and
			// save "w3a w3b" "w6" in a list
			MatchCollection mc = Regex.Matches(sWords, "\".+?\"", RegexOptions.None);
			// Each lazily matched quoted phrase is saved whole, quotes included, and the text
			// between matches is stitched back together. Example: a "b c" d saves "b c" and leaves
			// a, two spaces and d.
			if (mc.Count > 0)
			{
				StringBuilder sb = new StringBuilder();
				int start = 0;
				foreach (Match m in mc)
				{
					string quote = m.Groups[0].Value;
					parts.Add(quote);
					string surroundingWords = sWords.Substring(start, m.Index - start);
					sb.Append(surroundingWords);
					start = m.Index + m.Length;
				}
				string lastWords = sWords.Substring(start, sWords.Length - start);
				sb.Append(lastWords);
				sWords = sb.ToString();
			}

			// next, split the remaining words apart
			// eg. w1 w2 w4 w4 w7
			{
				// Splitting on runs of whitespace can produce empty strings at the ends; those and
				// a lone quote mark are skipped, so the example adds a and d after "b c".
				string[] a = Regex.Split(sWords, "\\s+");
				foreach (string s in a)
				{
					if (s.Length != 0 && !String.Equals(s, " ") && !String.Equals(s, "\""))
						parts.Add(s);
				}
				// finally for matching purposes rearrange the extracted strings
				// eg. // "w3a w3b" (w1 | w2 | "w4 w5" | w4 | w7 | "w6")
				StringBuilder sb = new StringBuilder();
				// Quoted phrases come first in the alternation, followed by the loose words in
				// their original order, giving ("b c"|a|d) for the example.
				foreach (String s in parts)
				{
					if (sb.Length > 0)
						sb.Append("|");
					sb.Append(s);
				}
				// Both wraps are guarded so input with no usable words returns "" rather than ().
				if (sb.Length > 0) sb.Insert(0, "(");
				if (sb.Length > 0) sb.Append(")");
				return sb.ToString();
			}
		}
		#endregion
	}
}
