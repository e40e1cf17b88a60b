/*
 * Runs a saved search over one category's listings and merges the matches into the search's item
 * set. Query clears the truncation flag and runs FullCategoryQuery. It then hands allItems to
 * NewListingNotifier and sets EnableState to Updated or UpdatedButTruncated. FullCategoryQuery
 * pages through CategoryListingsEnumerable and keeps items that pass MatchItem and
 * ApplySubtractFilter, up to SearchFilter.prefs.MaxResults. It records success or failure in the
 * UpdateStats it is given. The copy constructor, CopyFrom and Clone copy the category and
 * listing-type filter on top of the base fields.
 */
using System;

using eBay.Service.Core.Soap;

using SB = ZalvoTra.SearchFilter;
using RP = ZalvoTra.ResultPage;

namespace ZalvoTra
{
	public class CategorySearch: Search
	{
		private string category;
		private CategoryListingsOrderCodeType order;
		private ItemTypeFilterCodeType itemTypeFilter = ItemTypeFilterCodeType.AllItemTypes;

		public CategorySearch(): base()
		{
		}

		internal CategorySearch(
            string sName, 
            string catId, 
            ItemTypeFilterCodeType itemTypeFilter, 
            double nMinPrice, 
            double nMaxPrice,
            int nMinBids,
            int nMaxBids,
            SB.ePictureRestr picRestr, 
            bool bNewOnly,
            string sInclude,
            string sExclude,
            string sMustMatch,
            string sMustNotMatch,
            RP.eThumbnails thumbnails, 
            RP.SortEnum displayOrder,
            string sHighlight,
			bool bReplaceExistingHighlighting,
            EndingEnum ending, 
			string sMemo,
            bool bEnabled,
            bool bSubtractive
            ): base(
            sName,
            nMinPrice,
            nMaxPrice,
            nMinBids,
            nMaxBids,
            picRestr,
            bNewOnly,
            sInclude,
            sExclude,
            sMustMatch,
            sMustNotMatch,
            thumbnails,
            displayOrder,
            sHighlight,
			bReplaceExistingHighlighting,
            ending,
			sMemo,
            bEnabled,
			bSubtractive
            )
		{
			category = catId;
			this.itemTypeFilter = itemTypeFilter;
		}
		
		internal CategorySearch(CategorySearch other): base(other)
		{
			category = other.category;
			itemTypeFilter = other.itemTypeFilter;
		}

		/// <summary>
		/// Unlike the copy constructor, this updates an existing instance in place through
		/// CopySearchFields.
		/// </summary>
		internal void CopyFrom(CategorySearch other)
		{
			CopySearchFields(other);
            category = other.category;
			itemTypeFilter = other.itemTypeFilter;
		}

		public override object Clone()
		{
			return new CategorySearch(this);
		}

		public override string ToString()
		{
			return StringDecoder.Decode("ᓌᓊᓝᓎᓐᓘᓛᓢᒉᓕᓒᓜᓝᓒᓗᓐᓜᒉᒋ") + Name + StringDecoder.Decode("ᒋ");
		}

		[FieldInfo("Category",typeof(string))]
		public string Category
		{
			get
			{
				return category;
			}
			set
			{
				category = value;
			}
		}

		public ItemTypeFilterCodeType ItemTypeFilter
		{
			get
			{
				return itemTypeFilter;
			}
			set
			{
				// AllItems is stored as AllItemTypes and FixedPricedItem as
				// AllFixedPriceItemTypes; other values are stored as given. The constructors
				// assign the field directly and skip this mapping.
				switch ( value )
				{
					case ItemTypeFilterCodeType.AllItems:
						itemTypeFilter = ItemTypeFilterCodeType.AllItemTypes;
						break;
					case ItemTypeFilterCodeType.FixedPricedItem:
						itemTypeFilter = ItemTypeFilterCodeType.AllFixedPriceItemTypes;
						break;
					default:
						itemTypeFilter = value;
						break;
				}
			}
		}

		[FieldInfo("Listing type", typeof(string))]
		public string StrItemTypeFilter
		{
			get
			{
				// Both members of each pair map to the same display text, and any unlisted value
				// yields an empty string.
				switch ( itemTypeFilter )
				{
					case ItemTypeFilterCodeType.AllItems:
					case ItemTypeFilterCodeType.AllItemTypes:
						return StringDecoder.Decode("ᒪᓕᓕᒉᓕᓒᓜᓝᓒᓗᓐᒉᓝᓢᓙᓎᓜ");
					case ItemTypeFilterCodeType.AuctionItemsOnly:
						return StringDecoder.Decode("ᒪᓞᓌᓝᓒᓘᓗᒉᓕᓒᓜᓝᓒᓗᓐᓜᒉᓘᓗᓕᓢ");
					case ItemTypeFilterCodeType.FixedPricedItem:
					case ItemTypeFilterCodeType.AllFixedPriceItemTypes:
						return StringDecoder.Decode("ᒯᓒᓡᓎᓍᒉᒹᓛᓒᓌᓎᒉᓕᓒᓜᓝᓒᓗᓐᓜᒉᓘᓗᓕᓢ");
					case ItemTypeFilterCodeType.FixedPriceExcludeStoreInventory:
						return StringDecoder.Decode("ᒯᓒᓡᓎᓍᒉᒹᓛᓒᓌᓎᒉᓕᓒᓜᓝᓒᓗᓐᓜᒉᓎᓡᓌᓕᓞᓍᓒᓗᓐᒉᒼᓝᓘᓛᓎᓜ");
					case ItemTypeFilterCodeType.StoreInventoryOnly:
						return StringDecoder.Decode("ᒼᓝᓘᓛᓎᒉᓕᓒᓜᓝᓒᓗᓐᓜᒉᓘᓗᓕᓢ");
					case ItemTypeFilterCodeType.ExcludeStoreInventory:
						return StringDecoder.Decode("ᒮᓡᓌᓕᓞᓍᓎᒉᒼᓝᓘᓛᓎᒉᓕᓒᓜᓝᓒᓗᓐᓜ");
					default:
						return "";
				}
			}
		}

		public CategoryListingsOrderCodeType Order
		{
			get
			{
				return order;
			}
			set
			{
				order = value;
			}
		}

		[FieldInfo("Order", typeof(string))]
		public string StrOrder
		{
			get
			{
				switch ( order )
				{
					case CategoryListingsOrderCodeType.NoFilter:
						return StringDecoder.Decode("ᒼᓘᓛᓝᓎᓍᒉᓋᓢᒉᓝᓒᓖᓎ");
					case CategoryListingsOrderCodeType.ItemsBy24Hr:
						return StringDecoder.Decode("ᒲᓝᓎᓖᓜᒉᓕᓒᓜᓝᓎᓍᒉᓒᓗᒉᓝᓑᓎᒉᓙᓊᓜᓝᒉᒛᒝᒉᓑᓘᓞᓛᓜ");
					default:
						return "";
				}
			}
		}

		protected internal override void Query(RP.eThumbnails thumbnails, SB refContainer, UpdateStats stats, Task task, SB.SubtractFilterLevel level)
		{
			// Cleared first so that a truncation from an earlier run does not carry into this
			// run's EnableState.
			bItemsRemaining = false;
			Prospector.SetStatusText(StringDecoder.Decode("ᒶᓊᓔᓒᓗᓐᒉᓚᓞᓎᓛᓢᒉᓏᓘᓛᒉ") + ToString() + StringDecoder.Decode("ᒗᒗᒗ"));
			
            // Errors are caught inside FullCategoryQuery, so the steps below still run and the
            // search is marked updated even after a failed fetch.
            FullCategoryQuery(category, refContainer, stats, task, level);

			NewListingNotifier.FilterNewItems(allItems, true, ref dtMRListed, ref dtLastUpdate, ref newListings);
	
			EnableState = (bItemsRemaining ? Search.eEnableState.UpdatedButTruncated : Search.eEnableState.Updated);
			bUpdated = true;

			Prospector.SetStatusText("");
		}

		private void FullCategoryQuery(string catId, SB refContainer, UpdateStats stats, Task task, SB.SubtractFilterLevel level)
		{
			try
			{
				// With subtractive optimisation on, the requested order is replaced by NoFilter,
				// and the AlreadyPresent check below becomes active.
				CategoryListingsOrderCodeType defOrder = (OptimizingSubtractiveSearching) ? CategoryListingsOrderCodeType.NoFilter : order;
				CategoryListingsEnumerable cqh = new CategoryListingsEnumerable(Name, catId, itemTypeFilter, defOrder);
				System.Collections.IEnumerator ie = cqh.GetEnumerator();
				bool bPageValid;
				bPageValid = true;
				// Counts kept items across all pages, not per page, so the MaxResults cap applies
				// to the whole query.
				int nPageItems = 0;
				while ( true )
				{
					if ( task != null && task.StopRequested() )
						break;
					if ( !ie.MoveNext() )
						break;
					ItemTypeCollection page = (ItemTypeCollection)ie.Current;
					// A null page marks the run invalid, so the kept-item count is not added and
					// one removal is recorded instead.
					if ( page == null )
					{
						bPageValid = false;
						break;
					}
					foreach ( ItemType it in page )
					{
						if ( MatchItem(it) )
						{
							// Items rejected by the subtract filter only increase nSubtracted and
							// do not count toward the cap.
							if ( !ApplySubtractFilter(it, level) )
							{
								nSubtracted++;
							}
							else
							{
								// Example: with MaxResults 100, the 101st kept item sets
								// bItemsRemaining and leaves this page. The check after the page
								// then ends the loop, so EnableState becomes UpdatedButTruncated.
								if ( nPageItems >= SB.prefs.MaxResults )
								{
									bItemsRemaining = true;
									break;
								}
								// Meeting an item that is already present ends only the current
								// page; the outer loop moves on to the next page.
								if ( OptimizingSubtractiveSearching && AlreadyPresent(it.ItemID) )
								{
									break;
								}
								nPageItems++;
								eBayItem bItem = ItemCache.FromItemWithOptions(it, false);
								// Contains keeps duplicates out of allItems, but the subscriber is
								// added whether or not the item was new.
								if ( !allItems.Contains(bItem) )
								{
									allItems.Add(bItem);
								}
								bItem.AddSubscriber(refContainer);
								// In replace mode the entry is overwritten with this search's
								// highlight, or the id-only UpdateEntry is called when
								// highlighting is off. Otherwise an existing entry is left alone
								// and only a missing one is added.
								if ( ReplaceExistingHighlighting )
								{
									if ( HighlightIt )
										SB.highlightList.UpdateEntry(bItem.ItemID, Highlight, bItem.AmazonTag());
									else
										SB.highlightList.UpdateEntry(bItem.ItemID);
								}
								else
								{
									if ( !SB.highlightList.ContainsEntry(bItem.ItemID) && HighlightIt )
										SB.highlightList.UpdateEntry(bItem.ItemID, Highlight, bItem.AmazonTag());
								}				
							}
						}
					}
					if ( bItemsRemaining )
					{
						break;
					}
				}
				if ( bPageValid )
				{
					// A valid run adds the kept-item count to updated and counts this search once
					// as added.
					stats.IncrementUpdated(nPageItems);
					stats.IncrementAdded(1);
				}
				else
				{
					stats.IncrementRemoved(1);
				}
			}
			catch ( Exception e )
			{
				HandleIndivSubError(e);
                stats.IncrementRemoved(1);
			}
		}

		private void HandleIndivSubError(Exception e)
		{
			string errMsg = StringDecoder.Decode("ᒬᓊᓝᓎᓐᓘᓛᓢᒼᓎᓊᓛᓌᓑᒉ") + Name + StringDecoder.Decode("ᒣᒉ") + e.Message;
			// The lock on errors serialises this Add with other code that locks the same list.
			lock ( errors )
			{
				errors.Add(errMsg);
			}
			Logger.LogError(errMsg);
		}

		protected internal override bool ValueEquals(SB other)
		{
			// The type test runs first, so the cast below cannot fail. Beyond the base fields,
			// only category is compared.
			return
				(other is CategorySearch) &&
				base.ValueEquals(other) &&
				category == (((CategorySearch)other).category);
		}
		protected internal override string ToString(bool bFull)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append(StringDecoder.Decode("ᒬᓊᓝᓎᓐᓘᓛᓢᒉᒵᓒᓜᓝᓒᓗᓐᓜᒉ"));
			sb.Append(base.ToString(bFull));
			sb.Append(StringDecoder.Decode("ᒬᓊᓝᓎᓐᓘᓛᓢᒣᒉ"));
			sb.Append(category);
			sb.Append(StringDecoder.Decode("ᑳ"));
			sb.Append(StringDecoder.Decode("ᒲᓝᓎᓖᒉᓝᓢᓙᓎᒣᒉ"));
			sb.Append(StrItemTypeFilter);
			sb.Append(StringDecoder.Decode("ᑳ"));
			return sb.ToString();
		}
	}
}
