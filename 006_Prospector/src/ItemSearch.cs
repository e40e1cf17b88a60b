/*
 * Defines a saved keyword search that runs once per category, filters each returned item and
 * collects the matches into the result state held by the Search base. Query gets the primary
 * category plus any parsed additional ones and runs UpdateIntlSearch for each. It then hands
 * allItems to NewListingNotifier, which works out which listings are new. Each per-category run
 * pulls pages from SearchResultsEnumerable, keeps items that pass MatchItem and the subtract
 * filter, records them in allItems, subscribes the container and updates the static highlight
 * list. The copy constructor, CopyFrom, ValueEquals and ToString(bool) each list every field, so a
 * new field must be added to all four.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.Text.RegularExpressions;

using SB = ZalvoTra.SearchFilter;
using RP = ZalvoTra.ResultPage;

namespace ZalvoTra
{
	/// <summary>
	/// Extends Search with listing-specific criteria; Clone goes through the copy constructor so
	/// the runtime type and every setting here carry over.
	/// </summary>
	public class ItemSearch : Search
	{
		/// <summary>
		/// Decides how BuildSearchStr shapes sSearchText: All passes it unchanged, Any turns it
		/// into an alternation through SearchTermOr, and Exact wraps it in one decoded delimiter on
		/// each side.
		/// </summary>
		public enum eSearchTextRestr
		{
			All,
			Any,
			Exact
		}

		/// <summary>
		/// Only LocatedIn changes the local check in IsMatch; the value is also passed to
		/// SearchResultsEnumerable as it is.
		/// </summary>
		public enum eRegRestr
		{
			None,
			AvailableTo,
			LocatedIn
		}

		/// <summary>
		/// The ordinal is used directly as an index into AppPaths.s_szEbayServers and
		/// AppPaths.s_szSiteShort, so member order must match those arrays, with UseDefault at 0;
		/// inserting or reordering members shifts every lookup.
		/// </summary>
		public enum eSearchSite
		{
			UseDefault,
			AU,
			AT,
			BENL,
			BEFR,
			CA,
			FR,
			DE,
			HK,
			IN,
			IE,
			IT,
			NL,
			PL,
			SG,
			ES,
			CH,
			TW,
			UK,
			US
		}

		/// <summary>
		/// Seller makes ToString(bool) show the seller list and include flag; any other value shown
		/// there falls through to the store name and range.
		/// </summary>
		public enum eSellerRestr
		{
			None,
			Seller,
			Store
		}

		/// <summary>
		/// Raw keyword text; BuildSearchStr reshapes it according to searchTextRestr before it is
		/// sent.
		/// </summary>
		protected string sSearchText = "";
		protected eSearchTextRestr searchTextRestr;
		protected bool bSearchTitleAndDesc;
		/// <summary>
		/// Turned into an alternation by SearchTermOr and appended after the keywords; empty means
		/// the query has no exclusion part.
		/// </summary>
		private string sWordsToExclude = "";
		protected bool bPayPalOnly;
		protected eRegRestr regRestr;
		protected eSearchSite searchSite;
		protected eSellerRestr sellerRestr;
		protected bool bIncludeSellers;
		/// <summary>
		/// Passed through to the search; ToString(bool) treats 0 or less as unset.
		/// </summary>
		protected int distance;
		/// <summary>
		/// Requested sort order, replaced by SortByStartDate while subtractive-search optimisation
		/// is on.
		/// </summary>
		protected eBay.Service.Core.Soap.SearchSortOrderCodeType order;
		/// <summary>
		/// Primary category, always searched first; ToString(bool) leaves it out when it still
		/// equals this initial value.
		/// </summary>
		protected string categoryId = StringDecoder.Decode("ᒙ");
		protected eBay.Service.Core.Soap.ItemTypeFilterCodeType itemTypeFilter = eBay.Service.Core.Soap.ItemTypeFilterCodeType.AllItemTypes;
		/// <summary>
		/// Defaults to 1, and ToString(bool) mentions it only above 1.
		/// </summary>
		protected int qty = 1;
		/// <summary>
		/// Extra categories in the form XmlHelper.ParseCategories reads; each one gets its own
		/// search run.
		/// </summary>
		protected string sAdditionalCats = "";
		/// <summary>
		/// US counts as "no country" both in IsMatch and in GetAncestorPath, which returns 0 for
		/// it.
		/// </summary>
		protected eBay.Service.Core.Soap.CountryCodeType countryCode = eBay.Service.Core.Soap.CountryCodeType.US;
		/// <summary>
		/// ALL turns off the currency check in IsMatch.
		/// </summary>
		protected eBay.Service.Core.Soap.CurrencyCodeType curCode = eBay.Service.Core.Soap.CurrencyCodeType.ALL;
		protected string sSellers = "";
		protected string sStoreName = "";
		/// <summary>
		/// Shown by ToString(bool) for store restrictions and passed on with each per-category run.
		/// </summary>
		protected eBay.Service.Core.Soap.StoreSearchCodeType storeRange = eBay.Service.Core.Soap.StoreSearchCodeType.BuyItNowItemsInAllStores;

		/// <summary>
		/// Leaves every field at its initialiser, which ToString(bool) treats as the defaults.
		/// </summary>
		public ItemSearch()
		{
		}

		/// <summary>
		/// Sets the base filters through the Search constructor and stores each item-search setting
		/// unchanged; nothing is checked or normalised, so an itemTypeFilter of AllItems stays as
		/// given instead of going through the property setter.
		/// </summary>
		internal ItemSearch(string sName, string sSearchText, eSearchTextRestr searchTextRestr, bool bSearchTitleAndDesc, string sWordsToExclude, string categoryId, string sAdditionalCats, eBay.Service.Core.Soap.ItemTypeFilterCodeType itemTypeFilter, bool bPayPalOnly, eRegRestr regRestr, eBay.Service.Core.Soap.CountryCodeType countryCode, eBay.Service.Core.Soap.CurrencyCodeType curCode, eSearchSite searchSite, eSellerRestr sellerRestr, string sSellers, bool bIncludeSellers, string sStoreName, eBay.Service.Core.Soap.StoreSearchCodeType storeRange, int distance, eBay.Service.Core.Soap.SearchSortOrderCodeType order, double nMinPrice, double nMaxPrice, int nMinBids, int nMaxBids, int qty, SB.ePictureRestr picRestr, bool bNewOnly, string sInclude, string sExclude, string sMustMatch, string sMustNotMatch, RP.eThumbnails thumbnails, RP.SortEnum displayOrder, string sHighlight, bool bReplaceExistingHighlighting, SB.EndingEnum ending, string sMemo, bool bEnabled, bool bSubtractive) : base(sName, nMinPrice, nMaxPrice, nMinBids, nMaxBids, picRestr, bNewOnly, sInclude, sExclude, sMustMatch, sMustNotMatch, thumbnails, displayOrder, sHighlight, bReplaceExistingHighlighting, ending, sMemo, bEnabled, bSubtractive)
		{
			this.sSearchText = sSearchText;
			this.searchTextRestr = searchTextRestr;
			this.bSearchTitleAndDesc = bSearchTitleAndDesc;
			this.sWordsToExclude = sWordsToExclude;
			this.categoryId = categoryId;
			this.itemTypeFilter = itemTypeFilter;
			this.bPayPalOnly = bPayPalOnly;
			this.qty = qty;
			this.sAdditionalCats = sAdditionalCats;
			this.regRestr = regRestr;
			this.countryCode = countryCode;
			this.curCode = curCode;
			this.searchSite = searchSite;
			this.sellerRestr = sellerRestr;
			this.sSellers = sSellers;
			this.bIncludeSellers = bIncludeSellers;
			this.sStoreName = sStoreName;
			this.storeRange = storeRange;
			this.distance = distance;
			this.order = order;
		}

		/// <summary>
		/// Used by Clone: base(other) copies the shared Search state, then each field here is
		/// copied from other.
		/// </summary>
		internal ItemSearch(ItemSearch other) : base(other)
		{
			this.sSearchText = other.sSearchText;
			this.searchTextRestr = other.searchTextRestr;
			this.bSearchTitleAndDesc = other.bSearchTitleAndDesc;
			this.sWordsToExclude = other.sWordsToExclude;
			this.categoryId = other.categoryId;
			this.itemTypeFilter = other.itemTypeFilter;
			this.bPayPalOnly = other.bPayPalOnly;
			this.qty = other.qty;
			this.sAdditionalCats = other.sAdditionalCats;
			this.regRestr = other.regRestr;
			this.countryCode = other.countryCode;
			this.curCode = other.curCode;
			this.searchSite = other.searchSite;
			this.sellerRestr = other.sellerRestr;
			this.sSellers = other.sSellers;
			this.bIncludeSellers = other.bIncludeSellers;
			this.sStoreName = other.sStoreName;
			this.storeRange = other.storeRange;
			this.distance = other.distance;
			this.order = other.order;
		}

		/// <summary>
		/// Overwrites this instance in place; CopySearchFields handles the base part first, and the
		/// field list below must stay in step with the copy constructor.
		/// </summary>
		internal void CopyFrom(ItemSearch other)
		{
			CopySearchFields(other);
			this.sSearchText = other.sSearchText;
			this.searchTextRestr = other.searchTextRestr;
			this.bSearchTitleAndDesc = other.bSearchTitleAndDesc;
			this.sWordsToExclude = other.sWordsToExclude;
			this.categoryId = other.categoryId;
			this.itemTypeFilter = other.itemTypeFilter;
			this.bPayPalOnly = other.bPayPalOnly;
			this.qty = other.qty;
			this.sAdditionalCats = other.sAdditionalCats;
			this.regRestr = other.regRestr;
			this.countryCode = other.countryCode;
			this.curCode = other.curCode;
			this.searchSite = other.searchSite;
			this.sellerRestr = other.sellerRestr;
			this.sSellers = other.sSellers;
			this.bIncludeSellers = other.bIncludeSellers;
			this.sStoreName = other.sStoreName;
			this.storeRange = other.storeRange;
			this.distance = other.distance;
			this.order = other.order;
		}

		/// <summary>
		/// Goes through the copy constructor so the clone keeps every item-search setting, not only
		/// the base ones.
		/// </summary>
		public override object Clone()
		{
			return new ItemSearch(this);
		}

		/// <summary>
		/// Wraps Name in decoded text; Query puts this into its status message.
		/// </summary>
		public override string ToString()
		{
			return StringDecoder.Decode("ᓜᓝᓊᓗᓍᓊᓛᓍᒉᓜᓎᓊᓛᓌᓑᒉᒋ") + this.Name + StringDecoder.Decode("ᒋ");
		}

		/// <summary>
		/// Clears bItemsRemaining first, so only a limit reached during this call leaves the search
		/// Checked at the end. Categories run one after another in GetAllCategories order, all
		/// feeding the same allItems.
		/// </summary>
		protected internal override void Query(RP.eThumbnails thumbnails, SB refContainer, UpdateStats stats, Task task, SB.SubtractFilterLevel level)
		{
			this.bItemsRemaining = false;
			Prospector.SetStatusText(StringDecoder.Decode("ᒶᓊᓔᓒᓗᓐᒉᓚᓞᓎᓛᓢᒉᓏᓘᓛᒉ") + this.ToString() + StringDecoder.Decode("ᒗᒗᒗ"));
			ArrayList allCategories = this.GetAllCategories();
			string message = StringDecoder.Decode("ᒲᓝᓎᓖᒼᓎᓊᓛᓌᓑᒑ") + this.Name + StringDecoder.Decode("ᒒᒗᒺᓞᓎᓛᓢᒣᒉ");
			foreach (string current in allCategories)
			{
				Logger.LogDebug(message + StringDecoder.Decode("ᓖᓊᓔᓒᓗᓐᒉᓏᓞᓕᓕᒉᓜᓎᓊᓛᓌᓑᒉᓠᓒᓝᓑᒉᓌᓊᓝᓎᓐᓘᓛᓢᒉ") + current);
				this.UpdateIntlSearch(current, refContainer, stats, task, level);
			}
			Logger.LogDebug(string.Concat(new object[]
			{
				StringDecoder.Decode("ᒹᓛᓎᒉᒰᓎᓝᒷᓎᓠᒲᓝᓎᓖᓜᒉᓏᓘᓛᒉᒲᓝᓎᓖᒼᓎᓊᓛᓌᓑᒉ"),
				this.Name,
				StringDecoder.Decode("ᒣᒉᓍᓝᒶᒻᒦ"),
				this.dtMRListed.ToShortDateString(),
				StringDecoder.Decode("ᒉ"),
				this.dtMRListed.ToLongTimeString()
			}));
			// FilterNewItems takes dtMRListed, dtLastUpdate and newListings by reference and may
			// replace them; the debug lines before and after log dtMRListed so its change can be
			// compared.
			NewListingNotifier.FilterNewItems(this.allItems, true, ref this.dtMRListed, ref this.dtLastUpdate, ref this.newListings);
			Logger.LogDebug(string.Concat(new object[]
			{
				StringDecoder.Decode("ᒷᓎᓠᒉᓕᓒᓜᓝᓒᓗᓐᓜᒉᓏᓘᓛᒉᒲᓝᓎᓖᒼᓎᓊᓛᓌᓑᒉ"),
				this.Name,
				StringDecoder.Decode("ᒣᒉᓑᓊᓟᓎᒉ"),
				this.newListings.Count
			}));
			Logger.LogDebug(string.Concat(new object[]
			{
				StringDecoder.Decode("ᒹᓘᓜᓝᒉᒰᓎᓝᒷᓎᓠᒲᓝᓎᓖᓜᒉᓏᓘᓛᒉᒲᓝᓎᓖᒼᓎᓊᓛᓌᓑᒉ"),
				this.Name,
				StringDecoder.Decode("ᒣᒉᓍᓝᒶᒻᒦ"),
				this.dtMRListed.ToShortDateString(),
				StringDecoder.Decode("ᒉ"),
				this.dtMRListed.ToLongTimeString()
			}));
			// Checked when some category stopped at MaxResults with matches left over, otherwise
			// Enabled.
			this.EnableState = ((!this.bItemsRemaining) ? Search.eEnableState.Enabled : Search.eEnableState.Checked);
			this.bUpdated = true;
			// Empty text clears the status line set at the start.
			Prospector.SetStatusText("");
		}

		/// <summary>
		/// Runs one category and tallies the outcome: a completed run adds its match count through
		/// IncrementUpdated and counts 1 through IncrementAdded, while a null page or an exception
		/// counts 1 through IncrementRemoved. found starts at 0 for each category, so
		/// SB.prefs.MaxResults caps each category separately; with a limit of 50 and two
		/// categories, up to 100 items can be added.
		/// </summary>
		private void UpdateIntlSearch(string childCat, SB refContainer, UpdateStats stats, Task task, SB.SubtractFilterLevel level)
		{
			try
			{
				// The early exit at an already-present item below runs under the same condition,
				// so whenever it applies the results arrive in one fixed start-date order rather
				// than the user's chosen order.
				eBay.Service.Core.Soap.SearchSortOrderCodeType order = (!this.OptimizingSubtractiveSearching) ? this.order : eBay.Service.Core.Soap.SearchSortOrderCodeType.SortByStartDate;
				// Any site other than UseDefault is flagged true, and its server is taken from
				// s_szEbayServers by the enum's ordinal; SB.excludedSellers is a shared list
				// passed alongside this search's own seller setting.
				SearchResultsEnumerable searchResults = new SearchResultsEnumerable(this.Name, this.BuildSearchStr(), this.bSearchTitleAndDesc, childCat, this.itemTypeFilter, this.bPayPalOnly, this.qty, this.regRestr, this.countryCode, this.curCode, this.searchSite != ItemSearch.eSearchSite.UseDefault, AppPaths.s_szEbayServers[(int)this.searchSite], this.sellerRestr, this.sSellers, this.bIncludeSellers, SB.excludedSellers, this.sStoreName, this.storeRange, this.distance, order, this.MinPrice, this.MaxPrice, this.MinimumBids, this.MaximumBids);
				IEnumerator enumerator = searchResults.GetEnumerator();
				bool succeeded = true;
				int found = 0;
				while (enumerator.MoveNext())
				{
					// A stop request ends the run between pages, not partway through a page, and
					// still counts as succeeded with whatever was found so far.
					if (task != null && task.StopRequested())
					{
						break;
					}
					eBay.Service.Core.Soap.SearchResultItemTypeCollection searchResultItemTypeCollection = (eBay.Service.Core.Soap.SearchResultItemTypeCollection)enumerator.Current;
					// A null page marks the run failed; items already added from earlier pages
					// stay in allItems.
					if (searchResultItemTypeCollection == null)
					{
						succeeded = false;
						break;
					}
					foreach (eBay.Service.Core.Soap.SearchResultItemType searchResultItemType in searchResultItemTypeCollection)
					{
						// The && short-circuits: ApplySubtractFilter runs only for items MatchItem
						// accepts, and both must pass before an item counts toward the limit.
						if (this.MatchItem(searchResultItemType.Item) && this.ApplySubtractFilter(searchResultItemType.Item, level))
						{
							// The limit is checked before incrementing, so found reaches exactly
							// MaxResults and the next matching item only sets bItemsRemaining; a
							// limit of 0 flags remaining items on the first match.
							if (found >= SB.prefs.MaxResults)
							{
								this.bItemsRemaining = true;
								break;
							}
							// This break leaves only the current page; the outer loop still
							// fetches the next page unless bItemsRemaining is set.
							if (this.OptimizingSubtractiveSearching && this.AlreadyPresent(searchResultItemType.Item.ItemID))
							{
								break;
							}
							found++;
							// Contains guards against adding an equal item twice, for example when
							// it appears in two categories, while AddSubscriber is called whether
							// or not it was already listed.
							eBayItem item = ItemCache.FromSearchResult(searchResultItemType);
							if (!this.allItems.Contains(item))
							{
								this.allItems.Add(item);
							}
							item.AddSubscriber(refContainer);
							// With ReplaceExistingHighlighting this search's entry is written
							// whatever is already there, using only the item ID when HighlightIt
							// is false; otherwise an ID already in the list is left alone and a
							// new one is added only when HighlightIt is true.
							if (this.ReplaceExistingHighlighting)
							{
								if (HighlightIt)
								{
									SB.highlightList.Add(item.ItemID, this.Highlight, item.AmazonTag());
								}
								else
								{
									SB.highlightList.Add(item.ItemID);
								}
							}
							else if (!SB.highlightList.Contains(item.ItemID) && HighlightIt)
							{
								SB.highlightList.Add(item.ItemID, this.Highlight, item.AmazonTag());
							}
						}
					}
					// The break above only leaves the inner foreach, so this check is what stops
					// page fetching once the limit is reached.
					if (this.bItemsRemaining)
					{
						break;
					}
				}
				if (succeeded)
				{
					stats.IncrementUpdated(found);
					stats.IncrementAdded(1);
				}
				else
				{
					stats.IncrementRemoved(1);
				}
			}
			catch (Exception ex)
			{
				// Any exception is logged with the category and counted like a failed page;
				// results added before it are kept.
				this.UpdateIntlSearch_Error(childCat, ex);
				stats.IncrementRemoved(1);
			}
		}

		/// <summary>
		/// Store-wide variant of the per-category run: it pages through StoreSearchPages with an
		/// empty store name, BuyItNowItemsInAllStores and the saved order, independent of
		/// sStoreName and storeRange. Items rejected by the subtract filter are counted in
		/// nSubtracted. The rest pass through IsMatch for the PayPal, location and currency checks
		/// before the same limit, cache, subscriber and highlight handling. It has no stop check,
		/// and errors are reported with an empty category.
		/// </summary>
		private void UpdateStoresSearch(SB refContainer, UpdateStats stats, SB.SubtractFilterLevel level)
		{
			try
			{
				StoreSearchPages storePages = new StoreSearchPages(this.Name, this.BuildSearchStr(), "", eBay.Service.Core.Soap.StoreSearchCodeType.BuyItNowItemsInAllStores, this.order);
				IEnumerator enumerator = storePages.GetEnumerator();
				bool succeeded = true;
				int found = 0;
				while (enumerator.MoveNext())
				{
					eBay.Service.Core.Soap.SearchResultItemTypeCollection searchResultItemTypeCollection = (eBay.Service.Core.Soap.SearchResultItemTypeCollection)enumerator.Current;
					if (searchResultItemTypeCollection == null)
					{
						succeeded = false;
						break;
					}
					foreach (eBay.Service.Core.Soap.SearchResultItemType searchResultItemType in searchResultItemTypeCollection)
					{
						if (this.MatchItem(searchResultItemType.Item))
						{
							if (!this.ApplySubtractFilter(searchResultItemType.Item, level))
							{
								this.nSubtracted++;
							}
							else
							{
								eBayItem item = ItemCache.FromSearchResult(searchResultItemType);
								if (this.IsMatch(item))
								{
									if (found >= SB.prefs.MaxResults)
									{
										this.bItemsRemaining = true;
										break;
									}
									found++;
									if (!this.allItems.Contains(item))
									{
										this.allItems.Add(item);
									}
									item.AddSubscriber(refContainer);
									if (this.ReplaceExistingHighlighting)
									{
										if (HighlightIt)
										{
											SB.highlightList.Add(item.ItemID, this.Highlight, item.AmazonTag());
										}
										else
										{
											SB.highlightList.Add(item.ItemID);
										}
									}
									else if (!SB.highlightList.Contains(item.ItemID) && HighlightIt)
									{
										SB.highlightList.Add(item.ItemID, this.Highlight, item.AmazonTag());
									}
								}
							}
						}
					}
					if (this.bItemsRemaining)
					{
						break;
					}
				}
				if (succeeded)
				{
					stats.IncrementUpdated(found);
					stats.IncrementAdded(1);
				}
				else
				{
					stats.IncrementRemoved(1);
				}
			}
			catch (Exception ex)
			{
				this.UpdateIntlSearch_Error("", ex);
				stats.IncrementRemoved(1);
			}
		}

		/// <summary>
		/// Applies the PayPal, location and currency settings locally to an item that has already
		/// been built. Example: with LocatedIn and countryCode DE, an item whose Country is FR is
		/// rejected and one with no country passes; with countryCode US, no item is rejected on
		/// country. Currency passes when curCode is ALL, when the item has none, or when the two
		/// codes match.
		/// </summary>
		private bool IsMatch(eBayItem item)
		{
			if (this.PayPalOnly && !item.AcceptsPayPal())
			{
				return false;
			}
			// AvailableTo and None add no local check here.
			switch (this.RegRestr)
			{
			case ItemSearch.eRegRestr.LocatedIn:
				if (item.CountrySpecified && this.countryCode != eBay.Service.Core.Soap.CountryCodeType.US && item.Country != this.countryCode)
				{
					return false;
				}
				break;
			}
			return this.curCode == eBay.Service.Core.Soap.CurrencyCodeType.ALL || !item.CurrencySpecified || item.GetCurrencyCode() == this.curCode;
		}

		/// <summary>
		/// Formats one error from the search name, the built search string, the category and the
		/// exception message, stores it in errors and logs it.
		/// </summary>
		private void UpdateIntlSearch_Error(string childCat, Exception ex)
		{
			string message = string.Format(StringDecoder.Decode("ᒲᓝᓎᓖᒼᓎᓊᓛᓌᓑᒑᓤᒙᓦᒕᒉᓚᓞᓎᓛᓢᒉᓤᒚᓦᒕᒉᓌᓊᓝᓎᓐᓘᓛᓢᒉᓤᒛᓦᒒᒣᒉᓤᒜᓦ"), new object[]
			{
				this.Name,
				this.BuildSearchStr(),
				childCat,
				ex.Message
			});
			// The lock serialises this add with any other code that locks the same list.
			lock (this.errors)
			{
				this.errors.Add(message);
			}
			Logger.LogError(message);
		}

		/// <summary>
		/// Equal only when other is an ItemSearch whose base values and every item-search field
		/// match; strings are compared ordinally, so a difference in case makes two searches
		/// unequal.
		/// </summary>
		protected internal override bool ValueEquals(SB other)
		{
			ItemSearch itemSearch = other as ItemSearch;
			return itemSearch != null && (base.ValueEquals(itemSearch) && string.Equals(this.sSearchText, itemSearch.sSearchText) && this.searchTextRestr == itemSearch.searchTextRestr && this.bSearchTitleAndDesc == itemSearch.bSearchTitleAndDesc && string.Equals(this.sWordsToExclude, itemSearch.sWordsToExclude) && this.categoryId == itemSearch.categoryId && this.itemTypeFilter == itemSearch.itemTypeFilter && this.bPayPalOnly == itemSearch.bPayPalOnly && this.qty == itemSearch.qty && string.Equals(this.sAdditionalCats, itemSearch.sAdditionalCats) && this.regRestr == itemSearch.regRestr && this.countryCode == itemSearch.countryCode && this.curCode == itemSearch.curCode && this.searchSite == itemSearch.searchSite && this.sellerRestr == itemSearch.sellerRestr && string.Equals(this.sSellers, itemSearch.sSellers) && this.bIncludeSellers == itemSearch.bIncludeSellers && string.Equals(this.sStoreName, itemSearch.sStoreName) && this.storeRange == itemSearch.storeRange && this.distance == itemSearch.distance && this.order == itemSearch.order);
		}

		/// <summary>
		/// Builds a textual summary, with the base part first and then each setting. With bFull
		/// every entry is written; otherwise a setting appears only when it differs from its
		/// default, such as qty above 1, a non-empty exclusion list or an order other than
		/// SortByEndDate. Each entry ends with the same decoded separator.
		/// </summary>
		protected internal override string ToString(bool bFull)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(StringDecoder.Decode("ᒼᓝᓊᓗᓍᓊᓛᓍᒉᓜᓎᓊᓛᓌᓑᒉ"));
			stringBuilder.Append(base.ToString(bFull));
			stringBuilder.Append(StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒣᒉ"));
			stringBuilder.Append(this.sSearchText);
			stringBuilder.Append(StringDecoder.Decode("ᑳ"));
			if (bFull || this.searchTextRestr != ItemSearch.eSearchTextRestr.All)
			{
				stringBuilder.AppendFormat(StringDecoder.Decode("ᒴᓎᓢᓠᓘᓛᓍᒉᓛᓎᓜᓝᓛᓒᓌᓝᓒᓘᓗᒣᒉᓤᒙᓦᑳ"), this.StrSearchTextRestr);
			}
			if (bFull || this.bSearchTitleAndDesc)
			{
				stringBuilder.AppendFormat(StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒉᓝᓒᓝᓕᓎᒉᓊᓗᓍᒉᓍᓎᓜᓌᓛᓒᓙᓝᓒᓘᓗᒣᒉᓤᒙᓦᑳ"), this.bSearchTitleAndDesc);
			}
			if (bFull || this.sWordsToExclude.Length > 0)
			{
				stringBuilder.AppendFormat(StringDecoder.Decode("ᓀᓘᓛᓍᓜᒉᓝᓘᒉᓎᓡᓌᓕᓞᓍᓎᒣᒉᓤᒙᓦᑳ"), this.sWordsToExclude);
			}
			if (bFull || !string.Equals(this.categoryId, StringDecoder.Decode("ᒙ")))
			{
				stringBuilder.AppendFormat(StringDecoder.Decode("ᒬᓊᓝᓎᓐᓘᓛᓢᒣᒉᓤᒙᓦᑳ"), this.categoryId);
			}
			// AllItems and AllItemTypes both count as the default, because the setter maps one
			// onto the other but the full constructor does not.
			if (bFull || this.itemTypeFilter != eBay.Service.Core.Soap.ItemTypeFilterCodeType.AllItems && this.itemTypeFilter != eBay.Service.Core.Soap.ItemTypeFilterCodeType.AllItemTypes)
			{
				stringBuilder.AppendFormat(StringDecoder.Decode("ᒲᓝᓎᓖᒉᓝᓢᓙᓎᒣᒉᓤᒙᓦᑳ"), this.StrItemTypeFilter);
			}
			if (bFull || this.bPayPalOnly)
			{
				stringBuilder.AppendFormat(StringDecoder.Decode("ᒹᓊᓢᒹᓊᓕᒉᓘᓗᓕᓢᒣᒉᓤᒙᓦᑳ"), this.bPayPalOnly ? StringDecoder.Decode("ᓝᓛᓞᓎ") : StringDecoder.Decode("ᓏᓊᓕᓜᓎ"));
			}
			if (bFull || this.qty > 1)
			{
				stringBuilder.AppendFormat(StringDecoder.Decode("ᒺᓝᓢᒣᒉᓤᒙᓦᑳ"), this.qty);
			}
			if (bFull || this.sAdditionalCats.Length > 0)
			{
				stringBuilder.AppendFormat(StringDecoder.Decode("ᒪᓍᓍᓒᓝᓒᓘᓗᓊᓕᒉᓌᓊᓝᓎᓐᓘᓛᓒᓎᓜᒣᒉᓤᒙᓦᑳ"), this.sAdditionalCats);
			}
			// Country is written only in full mode, and currency only inside this block, so the
			// short form does not mention a currency set while regRestr is None.
			if (bFull || this.regRestr != ItemSearch.eRegRestr.None)
			{
				stringBuilder.AppendFormat(StringDecoder.Decode("ᒻᓎᓐᓒᓘᓗᓊᓕᒉᓛᓎᓜᓝᓛᓒᓌᓝᓒᓘᓗᒣᒉᓤᒙᓦᑳ"), this.StrRegRestr);
				if (bFull)
				{
					stringBuilder.AppendFormat(StringDecoder.Decode("ᒬᓘᓞᓗᓝᓛᓢᒣᒉᓤᒙᓦᑳ"), this.StrCountryCode);
				}
				if (bFull || this.curCode != eBay.Service.Core.Soap.CurrencyCodeType.ALL)
				{
					stringBuilder.AppendFormat(StringDecoder.Decode("ᒬᓞᓛᓛᓎᓗᓌᓢᒣᒉᓤᒙᓦᑳ"), this.StrCurrencyCode);
				}
			}
			if (bFull || this.sellerRestr != ItemSearch.eSellerRestr.None)
			{
				stringBuilder.AppendFormat(StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛᒉᓛᓎᓜᓝᓛᓒᓌᓝᓒᓘᓗᒣᒉᓤᒙᓦᑳ"), this.StrSellerRestr);
				// Any restriction other than Seller, including None in full mode, prints the store
				// name and range.
				if (this.sellerRestr == ItemSearch.eSellerRestr.Seller)
				{
					stringBuilder.AppendFormat(StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛᓜᒣᒉᓤᒙᓦᑳ"), this.sSellers);
					stringBuilder.AppendFormat(StringDecoder.Decode("ᒲᓗᓌᓕᓞᓍᓎᒘᓎᓡᓌᓕᓞᓍᓎᒉᓜᓎᓕᓕᓎᓛᓜᒣᒉᓤᒙᓦᑳ"), this.StrIncludeSellers);
				}
				else
				{
					stringBuilder.AppendFormat(StringDecoder.Decode("ᒼᓝᓘᓛᓎᒉᓗᓊᓖᓎᒣᒉᓤᒙᓦᑳ"), this.sStoreName);
					stringBuilder.AppendFormat(StringDecoder.Decode("ᒼᓝᓘᓛᓎᒉᓛᓊᓗᓐᓎᒣᒉᓤᒙᓦᑳ"), this.StrStoreRange);
				}
			}
			if (bFull || this.distance > 0)
			{
				stringBuilder.AppendFormat(StringDecoder.Decode("ᒭᓒᓜᓝᓊᓗᓌᓎᒣᒉᓤᒙᓦᑳ"), this.distance);
			}
			if (bFull || this.order != eBay.Service.Core.Soap.SearchSortOrderCodeType.SortByEndDate)
			{
				stringBuilder.AppendFormat(StringDecoder.Decode("ᒸᓛᓍᓎᓛᒣᒉᓤᒙᓦᑳ"), this.StrOrder);
			}
			return stringBuilder.ToString();
		}

		[FieldInfo("Search keywords", typeof(string))]
		public string SearchText
		{
			get
			{
				return this.sSearchText;
			}
			set
			{
				this.sSearchText = value;
			}
		}

		public ItemSearch.eSearchTextRestr SearchTextRestr
		{
			get
			{
				return this.searchTextRestr;
			}
			set
			{
				this.searchTextRestr = value;
			}
		}

		/// <summary>
		/// One readable label per restriction; an undefined enum value gives an empty string.
		/// </summary>
		[FieldInfo("Keyword restriction", typeof(string))]
		public string StrSearchTextRestr
		{
			get
			{
				switch (this.searchTextRestr)
				{
				case ItemSearch.eSearchTextRestr.All:
					return StringDecoder.Decode("ᒪᓕᓕᒉᓘᓏᒉᓝᓑᓎᓜᓎᒉᓠᓘᓛᓍᓜ");
				case ItemSearch.eSearchTextRestr.Any:
					return StringDecoder.Decode("ᒪᓗᓢᒉᓘᓏᒉᓝᓑᓎᓜᓎᒉᓠᓘᓛᓍᓜ");
				case ItemSearch.eSearchTextRestr.Exact:
					return StringDecoder.Decode("ᒮᓡᓊᓌᓝᒉᓙᓑᓛᓊᓜᓎ");
				default:
					return "";
				}
			}
		}

		[FieldInfo("Search title and description", typeof(bool))]
		public bool SearchTitleAndDesc
		{
			get
			{
				return this.bSearchTitleAndDesc;
			}
			set
			{
				this.bSearchTitleAndDesc = value;
			}
		}

		[FieldInfo("Words to exclude", typeof(string))]
		public string WordsToExclude
		{
			get
			{
				return this.sWordsToExclude;
			}
			set
			{
				this.sWordsToExclude = value;
			}
		}

		[FieldInfo("Category", typeof(string))]
		public string Category
		{
			get
			{
				return this.categoryId;
			}
			set
			{
				this.categoryId = value;
			}
		}

		[FieldInfo("Additional categories", typeof(string))]
		public string AdditionalCats
		{
			get
			{
				return this.sAdditionalCats;
			}
			set
			{
				this.sAdditionalCats = value;
			}
		}

		/// <summary>
		/// The setter folds AllItems into AllItemTypes and FixedPricedItem into
		/// AllFixedPriceItemTypes, so the field holds only one value of each pair; every other
		/// value is stored as given.
		/// </summary>
		public eBay.Service.Core.Soap.ItemTypeFilterCodeType ItemTypeFilter
		{
			get
			{
				return this.itemTypeFilter;
			}
			set
			{
				switch (value)
				{
				case eBay.Service.Core.Soap.ItemTypeFilterCodeType.AllItems:
					this.itemTypeFilter = eBay.Service.Core.Soap.ItemTypeFilterCodeType.AllItemTypes;
					return;
				case eBay.Service.Core.Soap.ItemTypeFilterCodeType.FixedPricedItem:
					this.itemTypeFilter = eBay.Service.Core.Soap.ItemTypeFilterCodeType.AllFixedPriceItemTypes;
					return;
				}
				this.itemTypeFilter = value;
			}
		}

		[FieldInfo("PayPal only", typeof(bool))]
		public bool PayPalOnly
		{
			get
			{
				return this.bPayPalOnly;
			}
			set
			{
				this.bPayPalOnly = value;
			}
		}

		[FieldInfo("Quantity", typeof(int))]
		public int Qty
		{
			get
			{
				return this.qty;
			}
			set
			{
				this.qty = value;
			}
		}

		/// <summary>
		/// Each pair of equivalent filter values maps to one label, so values stored through the
		/// constructor without normalising still read correctly; unknown values give an empty
		/// string.
		/// </summary>
		[FieldInfo("Listing type", typeof(string))]
		public string StrItemTypeFilter
		{
			get
			{
				switch (this.itemTypeFilter)
				{
				case eBay.Service.Core.Soap.ItemTypeFilterCodeType.AllItems:
				case eBay.Service.Core.Soap.ItemTypeFilterCodeType.AllItemTypes:
					return StringDecoder.Decode("ᒪᓕᓕᒉᓕᓒᓜᓝᓒᓗᓐᒉᓝᓢᓙᓎᓜ");
				case eBay.Service.Core.Soap.ItemTypeFilterCodeType.AuctionItemsOnly:
					return StringDecoder.Decode("ᒪᓞᓌᓝᓒᓘᓗᒉᓕᓒᓜᓝᓒᓗᓐᓜᒉᓘᓗᓕᓢ");
				case eBay.Service.Core.Soap.ItemTypeFilterCodeType.FixedPricedItem:
				case eBay.Service.Core.Soap.ItemTypeFilterCodeType.AllFixedPriceItemTypes:
					return StringDecoder.Decode("ᒯᓒᓡᓎᓍᒉᒹᓛᓒᓌᓎᒉᓕᓒᓜᓝᓒᓗᓐᓜᒉᓘᓗᓕᓢ");
				case eBay.Service.Core.Soap.ItemTypeFilterCodeType.FixedPriceExcludeStoreInventory:
					return StringDecoder.Decode("ᒯᓒᓡᓎᓍᒉᒹᓛᓒᓌᓎᒉᓕᓒᓜᓝᓒᓗᓐᓜᒉᓎᓡᓌᓕᓞᓍᓒᓗᓐᒉᒼᓝᓘᓛᓎᓜ");
				case eBay.Service.Core.Soap.ItemTypeFilterCodeType.StoreInventoryOnly:
					return StringDecoder.Decode("ᒼᓝᓘᓛᓎᒉᓕᓒᓜᓝᓒᓗᓐᓜᒉᓘᓗᓕᓢ");
				case eBay.Service.Core.Soap.ItemTypeFilterCodeType.ExcludeStoreInventory:
					return StringDecoder.Decode("ᒮᓡᓌᓕᓞᓍᓎᒉᒼᓝᓘᓛᓎᒉᓕᓒᓜᓝᓒᓗᓐᓜ");
				default:
					return "";
				}
			}
		}

		public ItemSearch.eRegRestr RegRestr
		{
			get
			{
				return this.regRestr;
			}
			set
			{
				this.regRestr = value;
			}
		}

		[FieldInfo("Regional restriction", typeof(string))]
		public string StrRegRestr
		{
			get
			{
				switch (this.regRestr)
				{
				case ItemSearch.eRegRestr.None:
					return StringDecoder.Decode("ᒷᓘᓗᓎ");
				case ItemSearch.eRegRestr.AvailableTo:
					return StringDecoder.Decode("ᒪᓟᓊᓒᓕᓊᓋᓕᓎᒉᓝᓘ");
				case ItemSearch.eRegRestr.LocatedIn:
					return StringDecoder.Decode("ᒵᓘᓌᓊᓝᓎᓍᒉᓒᓗ");
				default:
					return "";
				}
			}
		}

		public eBay.Service.Core.Soap.CountryCodeType CountryCode
		{
			get
			{
				return this.countryCode;
			}
			set
			{
				this.countryCode = value;
			}
		}

		/// <summary>
		/// Uses the enum's own name rather than a table, so this lookup cannot fail.
		/// </summary>
		[FieldInfo("Country", typeof(string))]
		public string StrCountryCode
		{
			get
			{
				return this.countryCode.ToString();
			}
		}

		/// <summary>
		/// Returns the position of countryCode in AppPaths.s_CountryCodes; if the third entry
		/// matches, the result is 2. US short-circuits to 0, and a code missing from the table also
		/// gives 0, so 0 cannot tell US from an unknown country.
		/// </summary>
		internal int GetAncestorPath()
		{
			if (this.countryCode == eBay.Service.Core.Soap.CountryCodeType.US)
			{
				return 0;
			}
			for (int i = 0; i < AppPaths.s_CountryCodes.Length; i++)
			{
				if (AppPaths.s_CountryCodes[i] == this.countryCode)
				{
					return i;
				}
			}
			return 0;
		}

		public eBay.Service.Core.Soap.CurrencyCodeType CurrencyCode
		{
			get
			{
				return this.curCode;
			}
			set
			{
				this.curCode = value;
			}
		}

		/// <summary>
		/// Relies on s_szCurrencyCodes being parallel to s_CurrencyCodes; an unknown curCode falls
		/// back to the label at index 0.
		/// </summary>
		[FieldInfo("Currency", typeof(string))]
		public string StrCurrencyCode
		{
			get
			{
				int currencyIndex = this.GetAncestorPathAlt();
				return AppPaths.s_szCurrencyCodes[currencyIndex];
			}
		}

		/// <summary>
		/// Linear search for curCode in AppPaths.s_CurrencyCodes; the first match wins, and no
		/// match gives 0.
		/// </summary>
		internal int GetAncestorPathAlt()
		{
			for (int i = 0; i < AppPaths.s_CurrencyCodes.Length; i++)
			{
				if (AppPaths.s_CurrencyCodes[i] == this.curCode)
				{
					return i;
				}
			}
			return 0;
		}

		public ItemSearch.eSearchSite SearchSite
		{
			get
			{
				return this.searchSite;
			}
			set
			{
				this.searchSite = value;
			}
		}

		/// <summary>
		/// Indexes s_szSiteShort by the enum ordinal, so a value outside the array throws.
		/// </summary>
		[FieldInfo("Site", typeof(string))]
		public string StrSite
		{
			get
			{
				return AppPaths.s_szSiteShort[(int)this.searchSite];
			}
		}

		public ItemSearch.eSellerRestr SellerRestr
		{
			get
			{
				return this.sellerRestr;
			}
			set
			{
				this.sellerRestr = value;
			}
		}

		[FieldInfo("Seller restriction", typeof(string))]
		public string StrSellerRestr
		{
			get
			{
				switch (this.sellerRestr)
				{
				case ItemSearch.eSellerRestr.None:
					return StringDecoder.Decode("ᒷᓘᓗᓎ");
				case ItemSearch.eSellerRestr.Seller:
					return StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛ");
				case ItemSearch.eSellerRestr.Store:
					return StringDecoder.Decode("ᒼᓝᓘᓛᓎ");
				default:
					return "";
				}
			}
		}

		[FieldInfo("Sellers", typeof(string))]
		public string Sellers
		{
			get
			{
				return this.sSellers;
			}
			set
			{
				this.sSellers = value;
			}
		}

		public bool IncludeSellers
		{
			get
			{
				return this.bIncludeSellers;
			}
			set
			{
				this.bIncludeSellers = value;
			}
		}

		[FieldInfo("Include/exclude sellers", typeof(string))]
		public string StrIncludeSellers
		{
			get
			{
				if (!this.bIncludeSellers)
				{
					return StringDecoder.Decode("ᒮᓡᓌᓕᓞᓍᓎ");
				}
				return StringDecoder.Decode("ᒲᓗᓌᓕᓞᓍᓎ");
			}
		}

		[FieldInfo("Store name", typeof(string))]
		public string StoreName
		{
			get
			{
				return this.sStoreName;
			}
			set
			{
				this.sStoreName = value;
			}
		}

		public eBay.Service.Core.Soap.StoreSearchCodeType StoreRange
		{
			get
			{
				return this.storeRange;
			}
			set
			{
				this.storeRange = value;
			}
		}

		/// <summary>
		/// Only four store ranges have labels; any other value gives an empty string.
		/// </summary>
		[FieldInfo("Store range", typeof(string))]
		public string StrStoreRange
		{
			get
			{
				switch (this.storeRange)
				{
				case eBay.Service.Core.Soap.StoreSearchCodeType.AllItemsInTheStore:
					return StringDecoder.Decode("ᒪᓕᓕᒉᓒᓝᓎᓖᓜᒉᓒᓗᒉᓝᓑᓎᒉᓜᓝᓘᓛᓎ");
				case eBay.Service.Core.Soap.StoreSearchCodeType.AuctionItemsInTheStore:
					return StringDecoder.Decode("ᒪᓕᓕᒉᓊᓞᓌᓝᓒᓘᓗᒉᓒᓝᓎᓖᓜᒉᓒᓗᒉᓝᓑᓎᒉᓜᓝᓘᓛᓎ");
				case eBay.Service.Core.Soap.StoreSearchCodeType.BuyItNowItemsInTheStore:
					return StringDecoder.Decode("ᒪᓕᓕᒉᒫᓞᓢᒉᒲᓝᒉᒷᓘᓠᒉᓒᓝᓎᓖᓜᒉᓒᓗᒉᓝᓑᓎᒉᓜᓝᓘᓛᓎ");
				case eBay.Service.Core.Soap.StoreSearchCodeType.BuyItNowItemsInAllStores:
					return StringDecoder.Decode("ᒫᓞᓢᒉᒲᓝᒉᒷᓘᓠᒉᓒᓝᓎᓖᓜᒉᓊᓌᓛᓘᓜᓜᒉᓊᓕᓕᒉᓜᓝᓘᓛᓎᓜ");
				default:
					return "";
				}
			}
		}

		[FieldInfo("Distance", typeof(int))]
		public int Distance
		{
			get
			{
				return this.distance;
			}
			set
			{
				this.distance = value;
			}
		}

		public eBay.Service.Core.Soap.SearchSortOrderCodeType Order
		{
			get
			{
				return this.order;
			}
			set
			{
				this.order = value;
			}
		}

		/// <summary>
		/// Labels the six sort orders handled here; any other order gives an empty string, which
		/// ToString(bool) still prints as a non-default entry.
		/// </summary>
		[FieldInfo("Order", typeof(string))]
		public string StrOrder
		{
			get
			{
				switch (this.order)
				{
				case eBay.Service.Core.Soap.SearchSortOrderCodeType.SortByCurrentBid:
					return StringDecoder.Decode("ᒹᓛᓒᓌᓎᒣᒉᓌᓞᓛᓛᓎᓗᓝᒉᓋᓒᓍ");
				case eBay.Service.Core.Soap.SearchSortOrderCodeType.SortByEndDate:
					return StringDecoder.Decode("ᒽᓒᓖᓎᒣᒉᓎᓗᓍᒉᓍᓊᓝᓎ");
				case eBay.Service.Core.Soap.SearchSortOrderCodeType.SortByCurrentBidDesc:
					return StringDecoder.Decode("ᒹᓛᓒᓌᓎᒉᓍᓎᓜᓌᓎᓗᓍᓒᓗᓐ");
				case eBay.Service.Core.Soap.SearchSortOrderCodeType.SortByCurrentBidAsc:
					return StringDecoder.Decode("ᒹᓛᓒᓌᓎᒉᓊᓜᓌᓎᓗᓍᓒᓗᓐ");
				case eBay.Service.Core.Soap.SearchSortOrderCodeType.SortByListingDate:
					return StringDecoder.Decode("ᒽᓒᓖᓎᒣᒉᓕᓒᓜᓝᓒᓗᓐᒉᓍᓊᓝᓎᒕᒉᓍᓎᓜᓌᓎᓗᓍᓒᓗᓐ");
				case eBay.Service.Core.Soap.SearchSortOrderCodeType.SortByStartDate:
					return StringDecoder.Decode("ᒽᓒᓖᓎᒣᒉᓜᓝᓊᓛᓝᒉᓍᓊᓝᓎ");
				default:
					return "";
				}
			}
		}

		/// <summary>
		/// Produces the query text sent with each run and shown in error messages. It holds the
		/// keywords shaped by searchTextRestr, followed by a decoded prefix and the excluded-word
		/// group when SearchTermOr yields one. Empty keywords with exclusions set give a string
		/// made of the exclusion part alone.
		/// </summary>
		internal string BuildSearchStr()
		{
			StringBuilder stringBuilder = new StringBuilder();
			switch (this.searchTextRestr)
			{
			case ItemSearch.eSearchTextRestr.All:
				stringBuilder.Append(this.sSearchText);
				break;
			case ItemSearch.eSearchTextRestr.Any:
				stringBuilder.Append(this.SearchTermOr(this.sSearchText));
				break;
			case ItemSearch.eSearchTextRestr.Exact:
				stringBuilder.Append(StringDecoder.Decode("ᒋ"));
				stringBuilder.Append(this.sSearchText);
				stringBuilder.Append(StringDecoder.Decode("ᒋ"));
				break;
			}
			// The inner length check is still needed, because input made only of separator pieces
			// yields an empty group.
			if (this.sWordsToExclude.Length > 0)
			{
				string excluded = this.SearchTermOr(this.sWordsToExclude);
				if (excluded.Length > 0)
				{
					stringBuilder.Append(StringDecoder.Decode("ᒉᒖ"));
					stringBuilder.Append(excluded);
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Turns free text into one grouped alternation. Matches of the first decoded pattern are
		/// taken whole as terms and cut out of the text, so the split below cannot break them
		/// apart. The remainder is split on the second pattern, and empty pieces or pieces equal to
		/// either decoded single token are dropped. Empty input, or input that leaves no terms,
		/// gives an empty string.
		/// </summary>
		private string SearchTermOr(string szIn)
		{
			if (szIn.Length == 0)
			{
				return "";
			}
			StringCollection terms = new StringCollection();
			MatchCollection quoted = Regex.Matches(szIn, StringDecoder.Decode("ᒋᒗᒓᒨᒋ"), RegexOptions.None);
			if (quoted.Count > 0)
			{
				StringBuilder stringBuilder = new StringBuilder();
				// pos marks the end of the previous match. Example: for a 10-character input with
				// one match at index 3 of length 4, characters 0 to 2 are kept, pos becomes 7, and
				// characters 7 to 9 are kept as the rest.
				int pos = 0;
				foreach (Match match in quoted)
				{
					string quote = match.Groups[0].Value;
					terms.Add(quote);
					string before = szIn.Substring(pos, match.Index - pos);
					stringBuilder.Append(before);
					pos = match.Index + match.Length;
				}
				string rest = szIn.Substring(pos, szIn.Length - pos);
				stringBuilder.Append(rest);
				szIn = stringBuilder.ToString();
			}
			string[] words = Regex.Split(szIn, StringDecoder.Decode("ᒑᒕᓥᒉᒒ"));
			for (int i = 0; i < words.Length; i++)
			{
				string word = words[i];
				if (word.Length != 0 && !string.Equals(word, StringDecoder.Decode("ᒉ")) && !string.Equals(word, StringDecoder.Decode("ᒕ")))
				{
					terms.Add(word);
				}
			}
			// Matched phrases come before the split words in the output, so the order of terms can
			// differ from the input.
			StringBuilder result = new StringBuilder();
			foreach (string term in terms)
			{
				if (result.Length > 0)
				{
					result.Append(StringDecoder.Decode("ᒕ"));
				}
				result.Append(term);
			}
			// Markers are added only around a non-empty group, so callers can test the length to
			// see whether anything was produced.
			if (result.Length > 0)
			{
				result.Insert(0, StringDecoder.Decode("ᒑ"));
				result.Append(StringDecoder.Decode("ᒒ"));
			}
			return result.ToString();
		}

		/// <summary>
		/// The primary category always comes first and is not checked for emptiness; parsed
		/// additional categories follow in the order ParseCategories returns them. Duplicates are
		/// not removed, so a repeated category is searched twice, and Query reads each element as a
		/// string.
		/// </summary>
		private ArrayList GetAllCategories()
		{
			ArrayList arrayList = new ArrayList();
			arrayList.Add(this.categoryId);
			if (this.sAdditionalCats.Length > 0)
			{
				ICollection categories = XmlHelper.ParseCategories(this.sAdditionalCats);
				arrayList.AddRange(categories);
			}
			return arrayList;
		}
	}
}
