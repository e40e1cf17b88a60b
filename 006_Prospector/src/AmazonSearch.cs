/*
 * Watches a single product, identified by a code and its code type, on one regional site, and
 * feeds it into the shared search-filter machinery. Query asks AmazonSiteHelper for a search URL
 * and wraps it in an ItemRecord. It then either refreshes the matching watch-list entry or builds
 * a new item through ItemCache, and adds that item to allItems. After that it subscribes the
 * caller's container, applies highlighting, updates the stats and passes allItems to
 * NewListingNotifier. InitStatics must set the static watch list before any Query runs. The
 * highlight list is static on SearchFilter and is shared by every filter.
 */
namespace ZalvoTra
{
    using System;
    using System.Text;

    public class AmazonSearch : Search
    {
        public enum eAmazonSite
        {
            CA,
            FR,
            DE,
            JP,
            UK,
            US,
        }

        public enum eAmazonProductCodeType
        {
            ASIN,
            ISBN,
            EAN,
            UPC,
        }

        /// <summary>
        /// Builds a new four-element array on every read, so a caller that changes the array does
        /// not affect later reads; eAmazonProductCodeType also has four members.
        /// </summary>
        public static string[] AmazonProductCodeStrs
        {
            get
            {
                return new string[] 
                {
                    StringDecoder.Decode("ᒪᒼᒲᒷ"),
                    StringDecoder.Decode("ᒲᒼᒫᒷ"),
                    StringDecoder.Decode("ᒮᒪᒷ"),
                    StringDecoder.Decode("ᒾᒹᒬ")
                };
            }
        }

        /// <summary>
        /// Shared by all instances and null until InitStatics runs; if Query runs first, the
        /// ContainsItem call throws inside the inner try, so the search is logged and counted as
        /// removed.
        /// </summary>
        static ZalvoTra.WatchList watchList;

        public static void InitStatics(ZalvoTra.WatchList watchList)
        {
            AmazonSearch.watchList = watchList;
        }

        protected string prodCode = StringDecoder.Decode("");
        protected eAmazonSite site = eAmazonSite.US;
        /// <summary>
        /// Left uninitialised, so it defaults to ASIN, the first enum member.
        /// </summary>
        protected eAmazonProductCodeType prodCodeType;
        protected string searchIndex = StringDecoder.Decode("");
        protected bool monitorNew = true;
        protected bool monitorUsed = true;
        protected bool monitorCollectible = true;
        protected bool monitorRefurbished = true;

        /// <summary>
        /// Keeps the field defaults: site US, code type ASIN, and all four condition flags switched
        /// on.
        /// </summary>
        public AmazonSearch()
        {
        }

        /// <summary>
        /// Only the name, price bounds, highlight settings, memo and enabled flag come from the
        /// caller; the base receives -1 for both of the next two numeric slots, no picture
        /// restriction, thumbnails shown, price-ascending sort and the show-all ending mode.
        /// </summary>
        internal AmazonSearch(string sName, eAmazonProductCodeType prodCodeType, string prodCode, eAmazonSite site, string searchIndex, bool monitorNew, bool monitorUsed, bool monitorCollectible, bool monitorRefurbished, double nMinPrice, double nMaxPrice, string sHighlight, bool bReplaceExistingHighlighting, string sMemo, bool bEnabled)
            : base(sName, nMinPrice, nMaxPrice, -1, -1, SearchFilter.ePictureRestr.None, false, StringDecoder.Decode(""), StringDecoder.Decode(""), StringDecoder.Decode(""), StringDecoder.Decode(""), ResultPage.eThumbnails.Show, ResultPage.SortEnum.PriceAscending, sHighlight, bReplaceExistingHighlighting, ZalvoTra.SearchFilter.EndingEnum.ShowAll, sMemo, bEnabled, false)
        {
            this.prodCodeType = prodCodeType;
            this.prodCode = prodCode;
            this.site = site;
            this.searchIndex = searchIndex;
            this.monitorNew = monitorNew;
            this.monitorUsed = monitorUsed;
            this.monitorCollectible = monitorCollectible;
            this.monitorRefurbished = monitorRefurbished;
        }

        /// <summary>
        /// Used by Clone; base(other) copies the shared filter fields, and this body copies the
        /// eight fields specific to this class.
        /// </summary>
        internal AmazonSearch(AmazonSearch other)
            : base(other)
        {
            prodCode = other.prodCode;
            site = other.site;
            prodCodeType = other.prodCodeType;
            searchIndex = other.searchIndex;
            monitorNew = other.monitorNew;
            monitorUsed = other.monitorUsed;
            monitorCollectible = other.monitorCollectible;
            monitorRefurbished = other.monitorRefurbished;
        }

        /// <summary>
        /// Updates an existing instance in place instead of allocating a new one; the eight fields
        /// copied here must stay in step with the copy constructor and ValueEquals when a field is
        /// added.
        /// </summary>
        internal void CopyFrom(AmazonSearch other)
        {
            CopySearchFields(other);
            prodCode = other.prodCode;
            site = other.site;
            prodCodeType = other.prodCodeType;
            searchIndex = other.searchIndex;
            monitorNew = other.monitorNew;
            monitorUsed = other.monitorUsed;
            monitorCollectible = other.monitorCollectible;
            monitorRefurbished = other.monitorRefurbished;
        }

        public override object Clone()
        {
            return new AmazonSearch(this);
        }

        /// <summary>
        /// This short form appears in the status bar text and in the log messages written by Query.
        /// </summary>
        public override string ToString()
        {
            return StringDecoder.Decode("ᒪᓖᓊᓣᓘᓗᒗᓌᓘᓖᒉᓜᓎᓊᓛᓌᓑᒉᒋ") + Name + StringDecoder.Decode("ᒋ");
        }

        /// <summary>
        /// Handles one product per run, so at most one item is ever added or updated. Any failure
        /// still ends with the notifier pass and the Updated state, so a failed search does not
        /// stay pending.
        /// </summary>
        protected internal override void Query(ResultPage.eThumbnails thumbnails, SearchFilter refContainer, UpdateStats stats, Task task, SubtractFilterLevel level)
        {
            // Set before any work begins and cleared with the empty decoded text at the end of the
            // method, on both the success and the failure path.
            ZalvoTra.Prospector.SetStatusText(StringDecoder.Decode("ᒶᓊᓔᓒᓗᓐᒉᓚᓞᓎᓛᓢᒉᓏᓘᓛᒉ") + ToString() + StringDecoder.Decode("ᒗᒗᒗ"));
            try
            {		
	    		// Runs before any item is built; if it throws, the outer catch logs through
	    		// LogQueryError and counts the search as removed.
	    		AmountConverter.EnsureLoaded();
				
				bool bProcess = true;
                int nItemsThisSearch = 0;
                string sURL;

                // Only page 1 is requested. A false result skips all item work and falls through
                // to the removed count.
                bool bURLOK = AmazonSiteHelper.TryDownloadSearch(prodCodeType, prodCode, site, searchIndex, 1, out sURL);
                if (!bURLOK)
                {
                    Logger.LogError(StringDecoder.Decode("ᒲᓝᓎᓖᒵᓘᓘᓔᓞᓙᒉᓏᓊᓒᓕᓎᓍᒉᓏᓘᓛᒉ") + ToString());
                    bProcess = false;
                }

				if(bProcess) 
				{
                    try
                    {
		                // ItemID from this record is the key used for both the watch list and the
		                // highlight list.
		                ItemRecord item = new ItemRecord(this.Name, this.prodCodeType, this.prodCode, this.site, this.searchIndex, sURL);
                        bool bExist = watchList.ContainsItem(item.ItemID);
                        // The || short-circuits, so an item already on the watch list is accepted
                        // without calling MatchItem again.
                        bool bMatch = bExist || MatchItem(item);
                        if (bMatch == true)
                        {
                            // Stays 0 when the item does not match, so stats then record one added
                            // search and zero updated items.
                            nItemsThisSearch = 1;

                            eBayItem ebayItem;
                            if (bExist) 
                            {
                                ebayItem = watchList.FindItem(item.ItemID);
                                // Reuses the watched entry and refreshes it from the new record
                                // with the current condition flags, instead of creating a second
                                // object.
                                ebayItem.ApplyDetailedItem(item, monitorNew, monitorUsed, monitorCollectible, monitorRefurbished);
                            } 
                            else 
                            {
                                ebayItem = ItemCache.FromItemRecord(item, monitorNew, monitorUsed, monitorCollectible, monitorRefurbished);
                            }
						    
                            // Repeated runs return the same watch-list object, so this check stops
                            // allItems from filling with duplicates.
                            if(allItems.Contains(ebayItem) == false) 
						    {
							    allItems.Add(ebayItem);
						    } 

                            ebayItem.AddSubscriber(refContainer);

                            // In replace mode the highlight is written or cleared to match this
                            // search's setting. Otherwise an existing highlight is never touched,
                            // and a new one is added only when none exists.
                            if (ReplaceExistingHighlighting)
                            {
                                if (HighlightIt)
                                {
                                    ZalvoTra.SearchFilter.highlightList.Add(ebayItem.ItemID, Highlight, ebayItem.AmazonTag());
                                }
                                else
                                {
                                    ZalvoTra.SearchFilter.highlightList.Remove(ebayItem.ItemID);
                                }
                            }
                            else
                            {
                                if ((ZalvoTra.SearchFilter.highlightList.Contains(ebayItem.ItemID) == false) && (HighlightIt))
                                {
                                    ZalvoTra.SearchFilter.highlightList.Add(ebayItem.ItemID, Highlight, ebayItem.AmazonTag());
                                }
                            }
                        }
					}
					catch(Exception e) 
					{		
						Logger.LogError(StringDecoder.Decode("ᒹᓛᓘᓌᓎᓜᓜᓒᓗᓐᒉᒪᓖᓊᓣᓘᓗᒲᓝᓎᓖᒉᓏᓊᓒᓕᓎᓍᒣᒉ") + e.ToString());
						bProcess = false;
					}
				}
				
				// Example: a matched item gives updated +1 and added +1, and a non-match gives
				// updated +0 and added +1. A URL or item failure gives removed +1.
				if(bProcess) 
				{
					stats.IncrementUpdated(nItemsThisSearch);
					stats.IncrementAdded(1);
				}
				else 
				{
					stats.IncrementRemoved(1);
				}
			}
			catch(Exception e)
			{
				// Reached for failures outside the item block, such as EnsureLoaded throwing; the
				// search is counted as removed, the same as an inner failure.
				LogQueryError(e);
				stats.IncrementRemoved(1);
			}

			Logger.LogDebug(StringDecoder.Decode("ᒹᓛᓎᒉᒰᓎᓝᒷᓎᓠᒲᓝᓎᓖᓜᒉᓏᓘᓛᒉᒪᓖᓊᓣᓘᓗᒼᓎᓊᓛᓌᓑᒉ") + Name);
            // Runs even after a failure, using whatever allItems already holds, and updates the
            // two timestamps and newListings through ref.
            NewListingNotifier.FilterNewItems(allItems, false, ref dtMRListed, ref dtLastUpdate, ref newListings);
            Logger.LogDebug(StringDecoder.Decode("ᒷᓎᓠᒉᓕᓒᓜᓝᓒᓗᓐᓜᒉᓏᓘᓛᒉᒪᓖᓊᓣᓘᓗᒼᓎᓊᓛᓌᓑᒉ") + Name + StringDecoder.Decode("ᒣᒉᓑᓊᓟᓎᒉ") + newListings.Count.ToString());
            Logger.LogDebug(StringDecoder.Decode("ᒹᓘᓜᓝᒉᒰᓎᓝᒷᓎᓠᒲᓝᓎᓖᓜᒉᓏᓘᓛᒉᒪᓖᓊᓣᓘᓗᒼᓎᓊᓛᓌᓑᒉ") + Name);

			EnableState = eEnableState.Updated;
            bUpdated = true;
			ZalvoTra.Prospector.SetStatusText(StringDecoder.Decode(""));
		}

        /// <summary>
        /// Formats the name, code type, code, search index and exception message into a single
        /// string. It appends that string to the shared errors list while holding a lock on the
        /// list, then writes it to the log.
        /// </summary>
        private void LogQueryError(Exception e)
        {
            string errorMessage = String.Format(StringDecoder.Decode("ᒪᓖᓊᓣᓘᓗᒼᓎᓊᓛᓌᓑᒑᓤᒙᓦᒕᒉᓤᒚᓦᒉᓤᒛᓦᒉᓒᓗᒉᓤᒜᓦᒒᒣᒉᓤᒝᓦ"), Name, prodCodeType, prodCode, searchIndex, e.Message);
            lock (errors)
            {
                errors.Add(errorMessage);
            }
            Logger.LogError(errorMessage);
        }

        protected internal override bool ValueEquals(SearchFilter other)
        {
            // Returns false for null or for any filter that is not an AmazonSearch; the static
            // string.Equals also treats two null strings as equal.
            AmazonSearch amazonSearch = other as AmazonSearch;
            return amazonSearch != null && base.ValueEquals(amazonSearch) && string.Equals(prodCode, amazonSearch.prodCode) && prodCodeType == amazonSearch.prodCodeType && string.Equals(searchIndex, amazonSearch.searchIndex) && site == amazonSearch.site && monitorNew == amazonSearch.monitorNew && monitorUsed == amazonSearch.monitorUsed && monitorCollectible == amazonSearch.monitorCollectible && monitorRefurbished == amazonSearch.monitorRefurbished;
        }

        /// <summary>
        /// The first three lines are always written. The other lines appear only when bFull is set
        /// or the value is not a default. For example, with bFull false, the filter enabled,
        /// MinPrice 0, MaxPrice 50 and an empty memo, only the max-price line is added.
        /// </summary>
        protected internal override string ToString(bool bFull)
        {
            StringBuilder output = new StringBuilder();
            output.AppendFormat(StringDecoder.Decode("ᒪᓖᓊᓣᓘᓗᒗᓌᓘᓖᒉᓜᓎᓊᓛᓌᓑᒉᓏᓘᓛᒉᓤᒙᓦᒉᓤᒚᓦᒉᓒᓗᒉᓤᒛᓦᑳ"), prodCodeType, prodCode, searchIndex);
            output.AppendFormat(StringDecoder.Decode("ᒷᓊᓖᓎᒣᒉᓤᒙᓦᑳ"), Name);
            output.AppendFormat(StringDecoder.Decode("ᒲᓍᒣᒉᓤᒙᓦᑳ"), GUID);
            if (bFull || Enabled == false)
            {
                output.AppendFormat(StringDecoder.Decode("ᒮᓗᓊᓋᓕᓎᓍᒣᒉᓤᒙᓦᑳ"), Enabled);
            }
            if (bFull || MinPrice > 0)
            {
                output.AppendFormat(StringDecoder.Decode("ᒶᓒᓗᒉᓙᓛᓒᓌᓎᒣᒉᓤᒙᓦᑳ"), MinPrice);
            }
            if (bFull || MaxPrice > 0)
            {
                output.AppendFormat(StringDecoder.Decode("ᒶᓊᓡᒉᓙᓛᓒᓌᓎᒣᒉᓤᒙᓦᑳ"), MaxPrice);
            }
            if (bFull || Memo.Length > 0)
            {
                output.AppendFormat(StringDecoder.Decode("ᒶᓎᓖᓘᒣᒉᓤᒙᓦᑳ"), Memo);
            }
            
            return output.ToString();
        }

        /// <summary>
        /// The accessors below store values without any validation; the FieldInfo attribute gives
        /// each one a label and a value type.
        /// </summary>
        [FieldInfo("Product code", typeof(string))]
        public string ProductCode
        {
            get
            {
                return prodCode;
            }
            set
            {
                prodCode = value;
            }
        }

        [FieldInfo("Product code type", typeof(eAmazonProductCodeType))]
        public eAmazonProductCodeType ProductCodeType
        {
            get
            {
                return prodCodeType;
            }
            set
            {
                prodCodeType = value;
            }
        }

        [FieldInfo("Site", typeof(eAmazonSite))]
        public eAmazonSite Site
        {
            get
            {
                return site;
            }
            set
            {
                site = value;
            }
        }

        [FieldInfo("Search index", typeof(string))]
        public string SearchIndex
        {
            get
            {
                return searchIndex;
            }
            set
            {
                searchIndex = value;
            }
        }

        [FieldInfo("Monitor New", typeof(bool))]
        public bool MonitorNew
        {
            get
            {
                return monitorNew;
            }
            set
            {
                monitorNew = value;
            }
        }

        [FieldInfo("Monitor Used", typeof(bool))]
        public bool MonitorUsed
        {
            get
            {
                return monitorUsed;
            }
            set
            {
                monitorUsed = value;
            }
        }

        [FieldInfo("Monitor Collectible", typeof(bool))]
        public bool MonitorCollectible
        {
            get
            {
                return monitorCollectible;
            }
            set
            {
                monitorCollectible = value;
            }
        }

        [FieldInfo("Monitor Refurbished", typeof(bool))]
        public bool MonitorRefurbished
        {
            get
            {
                return monitorRefurbished;
            }
            set
            {
                monitorRefurbished = value;
            }
        }
    }
}
