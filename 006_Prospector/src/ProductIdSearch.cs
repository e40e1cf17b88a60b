/*
 * Defines a saved search that finds listings by an external product code, using the code type in
 * productIdType and the value in productId, and fits into the shared machinery of its Search base.
 * The properties hold the settings, and their Str* companions turn them into text that
 * ToString(bool) assembles. Query is the entry point: it calls DoQuery, which builds an
 * ItemSearchPages pager from the fields and walks its pages. Each item is filtered through
 * MatchItem and ApplySubtractFilter, then cached, collected in allItems and highlighted. Query
 * then hands allItems to NewListingNotifier and sets the enable state. Clone, the copy constructor
 * and CopyFrom duplicate every field, and ValueEquals compares them.
 */
using System;
using System.Collections;
using System.Text;
using eBay.Service.Core.Soap;

using SB = ZalvoTra.SearchFilter;
using RP = ZalvoTra.ResultPage;

namespace ZalvoTra
{
    /*---------------------------------------------------------------------------*/
    /// <summary>
    /// Product-Id based Search based on GetSearchResults API call 
    /// </summary>
    public class ProductIdSearch : Search
    {
        // Search-specific data members.
        //
        protected ExternalProductCodeType                          productIdType;
        /// <summary>
        /// Starts empty rather than null, so ToString(bool) and AddError print an empty value for a
        /// search whose product id was never set.
        /// </summary>
        protected string                                           productId          = "";
        /// <summary>
        /// Defaults to AllItemTypes. The constructor and CopyFrom store their argument here
        /// directly and bypass the normalizing ItemTypeFilter setter, so AllItems or
        /// FixedPricedItem can still end up in this field.
        /// </summary>
        protected ItemTypeFilterCodeType                           itemTypeFilter     = ItemTypeFilterCodeType.AllItemTypes;
        protected bool                                             bPayPalOnly;
        /// <summary>
        /// Defaults to 1; ToString(bool) lists the quantity in the short form only when it is above
        /// 1.
        /// </summary>
        protected int                                              qty                = 1;
        protected ItemSearch.eRegRestr                             regRestr;
        /// <summary>
        /// Defaults to US, which GetAncestorPath treats as index 0 without searching the table.
        /// </summary>
        protected CountryCodeType                                  countryCode        = CountryCodeType.US;
        /// <summary>
        /// Defaults to USD; ToString(bool) shows the currency in the short form only when this
        /// differs from USD.
        /// </summary>
        protected CurrencyCodeType                                 curCode            = CurrencyCodeType.USD;
        /// <summary>
        /// Used as an index into the AppPaths site tables, so its numeric value must stay within
        /// their length.
        /// </summary>
        protected ItemSearch.eSearchSite                           searchSite;
        protected ItemSearch.eSellerRestr                          sellerRestr;
        protected string                                           sSellers           = "";         // comma-sep list of sellers
        protected bool                                             bIncludeSellers;
        protected string                                           sStoreName         = "";
        protected StoreSearchCodeType                              storeRange;
        /// <summary>
        /// ToString(bool) prints the distance in the short form only when it is greater than zero.
        /// </summary>
        protected int                                              distance;
        /// <summary>
        /// The user's chosen order. DoQuery replaces it with SortByListingDate while subtractive
        /// searching is being optimized.
        /// </summary>
        protected SearchSortOrderCodeType                          order;
        
        /*------------------------------------ c'tors */
        public ProductIdSearch() {}

        /*------------------------------------------------------------*/
        internal ProductIdSearch(string                               sName,
                                 ExternalProductCodeType              prodIdType,
                                 string                               productId,
                                 ItemTypeFilterCodeType               itemTypeFilter,
                                 bool                                 bPayPalOnly,
                                 ItemSearch.eRegRestr                 regRestr,
                                 CountryCodeType                      countryCode,
                                 CurrencyCodeType                     curCode,
                                 ItemSearch.eSearchSite               searchSite,
                                 ItemSearch.eSellerRestr              sellerRestr,
                                 string                               sSellers,
                                 bool                                 bIncludeSellers,
                                 string                               sStoreName,
                                 StoreSearchCodeType                  storeRange,
                                 int                                  distance,
                                 SearchSortOrderCodeType              order,
                                 double                               nMinPrice,
                                 double                               nMaxPrice,
                                 int                                  nMinBids,
                                 int                                  nMaxBids,
                                 int                                  qty,
                                 SB.ePictureRestr                     picRestr,
                                 bool                                 bNewOnly,
                                 string                               sInclude,
                                 string                               sExclude,
                                 string                               sMustMatch,
                                 string                               sMustNotMatch,
                                 RP.eThumbnails                       thumbnails,
                                 RP.SortEnum                          displayOrder,
                                 string                               sHighlight,
                                 bool                                 bReplaceExistingHighlighting,
                                 SB.EndingEnum                        ending,
                                 string                               sMemo,
                                 bool                                 bEnabled,
                                 bool                                 bSubtractive)
            : base(sName,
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
                   bSubtractive)
        {
            //  Set the data members specific to this search type
            //
            this.productIdType     = prodIdType;
            // The fields are assigned as passed, with no checks. itemTypeFilter is stored without
            // the mapping that the ItemTypeFilter setter applies.
            this.productId         = productId;
            this.itemTypeFilter    = itemTypeFilter;
            this.bPayPalOnly       = bPayPalOnly;
            this.qty               = qty;
            this.regRestr          = regRestr;
            this.countryCode       = countryCode;
            this.curCode           = curCode;
            this.searchSite        = searchSite;
            this.sellerRestr       = sellerRestr;
            this.sSellers          = sSellers;
            this.bIncludeSellers   = bIncludeSellers;
            this.sStoreName        = sStoreName;
            this.storeRange        = storeRange;
            this.distance          = distance;
            this.order             = order;
        }
        
        /*--------------------------------------------------*/
        /*    copy constructor 
         * 
         */
        internal ProductIdSearch(ProductIdSearch other)
            : base(other)
        {
            // Base state comes from base(other). The product-specific fields are copied one by
            // one, and strings are shared by reference, which is harmless because strings are
            // immutable.
            productIdType     = other.productIdType;
            productId         = other.productId;
            itemTypeFilter    = other.itemTypeFilter;
            bPayPalOnly       = other.bPayPalOnly;
            qty               = other.qty;
            regRestr          = other.regRestr;
            countryCode       = other.countryCode;
            curCode           = other.curCode;
            searchSite        = other.searchSite;
            sellerRestr       = other.sellerRestr;
            sSellers          = other.sSellers;
            bIncludeSellers   = other.bIncludeSellers;
            sStoreName        = other.sStoreName;
            storeRange        = other.storeRange;
            distance          = other.distance;
            order             = other.order;
        }
        
        /*---------------------------------------------------------------------------
        // copy the values of another Search obj into *this
        */
        internal void CopyFrom(ProductIdSearch other)
        {
            // CopySearchFields fills the base part of an existing object. It plays the role that
            // base(other) plays in the copy constructor, so CopyFrom and the copy constructor must
            // list the same fields.
            CopySearchFields(other);

            // This list must match the copy constructor and ValueEquals. A field added to the
            // class but left out here would silently keep its old value after CopyFrom.
            productIdType     = other.productIdType;
            productId         = other.productId;
            itemTypeFilter    = other.itemTypeFilter;
            bPayPalOnly       = other.bPayPalOnly;
            qty               = other.qty;
            regRestr          = other.regRestr;
            countryCode       = other.countryCode;
            curCode           = other.curCode;
            searchSite        = other.searchSite;
            sellerRestr       = other.sellerRestr;
            sSellers          = other.sSellers;
            bIncludeSellers   = other.bIncludeSellers;
            sStoreName        = other.sStoreName;
            storeRange        = other.storeRange;
            distance          = other.distance;
            order             = other.order;
        }
    
    
    /*---------------------------------------------------------------------------*/
    public override object Clone()
    {
      // Builds a full copy through the copy constructor, so Clone returns an independent
      // ProductIdSearch that carries the base fields too.
      return new ProductIdSearch(this);
    }

        /*---------------------------------------------------------------------------*/
        public override string ToString()
        {
            // A short label used in status text and log lines. For a search named "Books" it gives
            // "ZalvoTra.ProductIdSearch [Books]".
            return "ZalvoTra.ProductIdSearch [" + Name + "]";
        }

        /*---------------------------------------------------------------------------*/
        /// <summary>
        /// Execute a search query via the web service
        /// </summary>
        /// 
        protected internal override void Query(RP.eThumbnails        thumbnails,
                                               SB                    refContainer,
                                               UpdateStats           stats,
                                               Task                  task,
                                               SB.SubtractFilterLevel level)
        {
            // Cleared before each run because DoQuery only ever sets it to true. A value left over
            // from an earlier run would wrongly mark the search as partially disabled.
            bItemsRemaining = false;
            Prospector.SetStatusText ("Request to Query " + ToString () + "...");
            // Fills allItems and bumps the stats. DoQuery catches its own exceptions, so the steps
            // below still run after a failed request.
            DoQuery(refContainer, stats, task, level);

            // Logs dtMRListed before and after FilterNewItems, so the two debug lines show how
            // that call moved the timestamp.
            global::Logger.LogDebug("Search.Query: verify query for Search [" + Name + "]\n" +
                                    "  queried at " + dtMRListed.ToShortDateString() +
                                    " " + dtMRListed.ToLongTimeString());

            // allItems now holds this run's accepted items. dtMRListed, dtLastUpdate and
            // newListings are passed by reference so the notifier can update them in place; the
            // next log line reads newListings.Count from the result.
            global::NewListingNotifier.FilterNewItems(allItems, true, ref dtMRListed, ref dtLastUpdate, ref newListings);

            global::Logger.LogDebug("Search.Query: Search [" + Name + "] found " + newListings.Count);

            global::Logger.LogDebug("Search.Query: after update of Search [" + Name + "]\n" +
                                    "  queried at " + dtMRListed.ToShortDateString() +
                                    " " + dtMRListed.ToLongTimeString());

            // If DoQuery stopped at the MaxResults limit, the search becomes PartiallyDisabled;
            // otherwise it becomes Disabled.
            this.EnableState = bItemsRemaining ? eEnableState.PartiallyDisabled : eEnableState.Disabled;

            // Marks the search as refreshed once all of the above has finished, whether the
            // request succeeded or not.
            bUpdated = true;

            // Clears the status text set at the start of Query.
            Prospector.SetStatusText ("");
        }

        /// <summary>
        /// Implementation of query process
        /// </summary>
        #region DoQuery
        private void DoQuery(SB                    a,
                             UpdateStats           b,
                             Task                  c,
                             SB.SubtractFilterLevel e)
        {
            // Any exception from building the pager or reading its pages is caught below. It is
            // turned into an error entry and a removed count, so Query never sees it.
            try
            {
                // The loop below stops an item run at the first item already present. For that
                // check, the listing-date order is forced while subtractive searching is being
                // optimized, whatever order the user chose.
                SearchSortOrderCodeType srtOrder = base.OptimizingSubtractiveSearching ? SearchSortOrderCodeType.SortByListingDate : order;

                // All request settings go into the pager. A site other than UseDefault sets the
                // override flag, and the site enum, cast to int, picks the server entry from
                // s_szEbayServers. bPayPalOnly is not among the arguments.
                global::ItemSearchPages psi = new global::ItemSearchPages(Name,
                                                ProductIdType,
                                                ProductId,
                                                itemTypeFilter,
                                                qty,
                                                regRestr,
                                                this.countryCode,
                                                curCode,
                                                searchSite != ItemSearch.eSearchSite.UseDefault,
                                                global::AppPaths.s_szEbayServers[(int)searchSite],
                                                sellerRestr,
                                                sSellers,
                                                bIncludeSellers,
                                                SB.excludedSellers,
                                                sStoreName,
                                                storeRange,
                                                distance,
                                                srtOrder);

                // Each step of this enumerator yields one page as a
                // SearchResultItemTypeCollection, or null when a request fails.
                IEnumerator eSearchItemIter = psi.GetEnumerator();
                // Stays true unless a null page arrives. A stop request or a normal end of pages
                // leaves it true, so those paths count as success below.
                bool bMoreData = true;
                // Counts only items that passed both filters and were added. Non-matching and
                // subtracted items don't count toward MaxResults.
                int nReadItems = 0;

                // Runs one page per pass until bItemsRemaining is set. The breaks inside the
                // foreach end only the current page, while the breaks here end the whole loop.
                do
                {
                    // A stop request is checked before each page is fetched, so a stop takes
                    // effect between pages and never in the middle of one.
                    if ((c != null && c.StopRequested()) || !eSearchItemIter.MoveNext())
                        break;

                    // Current is cast to the page type; an item of any other type would throw and
                    // be handled by the catch.
                    SearchResultItemTypeCollection srtc = (SearchResultItemTypeCollection)eSearchItemIter.Current;

                    // A null page marks a failed request and ends paging. The stats at the end
                    // then count it as removed instead of updated.
                    if (srtc == null)
                    {
                        bMoreData = false;
                        break;
                    }

                    foreach (SearchResultItemType sri in srtc)
                    {
                        // MatchItem applies the base price, bid and text filters. Items it rejects
                        // are skipped and not counted anywhere.
                        if (!this.MatchItem(sri.Item))
                            continue;

                        // Items removed by the subtractive filter at the given level are counted
                        // in nSubtracted and never reach allItems.
                        if (!ApplySubtractFilter(sri.Item, e))
                        {
                            nSubtracted++;
                            continue;
                        }

                        // Checked after the filters, so the limit applies to accepted items. With
                        // MaxResults at 100, the 101st accepted item sets bItemsRemaining, which
                        // ends this page and the do-while.
                        if (nReadItems >= SB.prefs.MaxResults)
                        {
                            bItemsRemaining = true;
                            break;
                        }

                        // Stops the current page at the first item already present. This break
                        // leaves only the foreach, and the do-while then goes on to the next page
                        // unless bItemsRemaining is set.
                        if (base.OptimizingSubtractiveSearching && AlreadyPresent(sri.Item.ItemID))
                            break;

                        nReadItems++;

                        // Turns the search result into an eBayItem through ItemCache. The Contains
                        // check on the next line keeps allItems free of duplicates.
                        eBayItem ebayItem = global::ItemCache.FromSearchResult(sri);

                        if (!allItems.Contains(ebayItem))
                            allItems.Add(ebayItem);

                        // Registers the reference container with the item even when the item was
                        // already in allItems.
                        ebayItem.AddSubscriber(a);

                        // With replace on, a highlighted search writes its own highlight and any
                        // other search removes the item's entry. With replace off, the else-if
                        // adds a highlight only when the item has none, so an existing entry is
                        // kept.
                        if (ReplaceExistingHighlighting)
                            // clear existing entry in highlight file if there
                            if (HighlightIt)
                                SB.highlightList.Add(ebayItem.ItemID, Highlight, ebayItem.AmazonTag());
                            else
                                SB.highlightList.Remove(ebayItem.ItemID);

                        else if (!SB.highlightList.HasHighlight(ebayItem.ItemID) && HighlightIt)
                            SB.highlightList.Add(ebayItem.ItemID, Highlight, ebayItem.AmazonTag());
                    }

                }
                while (!bItemsRemaining);

                // Failure is counted only when a null page arrived. A stopped run or a run cut
                // short at MaxResults still counts its read items as updated and the search as
                // added.
                if (bMoreData)
                {
                    b.IncrementUpdated(nReadItems);
                    b.IncrementAdded(1);
                }
                else
                    // got an error response to GetSearchResults
                    b.IncrementRemoved(1);
            }
            catch (Exception ex)
            {
                // Records the message in the shared error list and the log, then counts the search
                // as removed, the same as a failed page.
                AddError(ex);
                b.IncrementRemoved(1);
            }
        }
        #endregion

    /*---------------------------------------------------------------------------*/
    private void AddError(Exception e) 
    {
      // The message names the search and its product id, so an error can be traced to its
      // settings.
      string err = string.Format ("Search [{0}].ProductId {1} encountered an exception:\n{2}",
                                  Name, productId, e.Message);
      // The errors list is locked while a message is added, so any code that locks it too sees
      // whole entries.
      lock (errors) { errors.Add(err); }
      global::Logger.LogError(err);
    }
    
        /*---------------------------------------------------------------------------*/
        // comparison with other
        protected internal override bool ValueEquals(SB other)
        {
            // The as-cast yields null for any other Search subtype, so a search of a different
            // kind is never equal to this one.
            ProductIdSearch pro = other as ProductIdSearch;

            // Checks the base fields first, then every field of this class. string.Equals, the
            // static form, treats two null strings as equal and doesn't throw on null.
            return
                (pro != null
                && base.ValueEquals(pro)
                && this.productIdType     == pro.productIdType
                && string.Equals (productId, pro.productId)
                && this.itemTypeFilter    == pro.itemTypeFilter
                && this.bPayPalOnly       == pro.bPayPalOnly
                && this.qty               == pro.qty
                && this.regRestr          == pro.regRestr
                && this.countryCode       == pro.countryCode
                && this.curCode           == pro.curCode
                && this.searchSite        == pro.searchSite
                && this.sellerRestr       == pro.sellerRestr
                && string.Equals (this.sSellers, pro.sSellers)
                && this.bIncludeSellers   == pro.bIncludeSellers
                && string.Equals (this.sStoreName, pro.sStoreName)
                && this.storeRange        == pro.storeRange
                && this.distance          == pro.distance
                && this.order             == pro.order
                );
        }

        //
        // Textual description of the search settings
        //
      /*---------------------------------------------------------------------------*/
        protected internal override string ToString(bool bFull)
        {
            // bFull false gives the short form, where most lines appear only when their setting
            // differs from its default; bFull true lists every setting.
            StringBuilder                   b = new StringBuilder();

            b.Append ("  ** Product Ids Search **\n");
            b.Append (base.ToString(bFull));

            b.AppendFormat("  Product id Type: {0}\n", StrIdType);
            b.AppendFormat("  Product id: {0}\n",      productId);
            // In the short form, both AllItems and AllItemTypes count as the default, since either
            // can be stored in the field.
            if (bFull || (itemTypeFilter != ItemTypeFilterCodeType.AllItems && itemTypeFilter != ItemTypeFilterCodeType.AllItemTypes))
                b.AppendFormat("  Listing Type: {0}\n", StrItemTypeFilter);
            if (bFull || bPayPalOnly)
                b.AppendFormat ("  PayPal only: {0}\n",   bPayPalOnly ? "true" : "false" );
            if (bFull || qty > 1)
                b.AppendFormat ("  Quantity: {0}\n",      qty);
            // The whole regional block depends on regRestr. In the short form, with regRestr at
            // None, neither country nor currency is shown, even for a non-USD currency. The
            // country line appears only in the full form.
            if (bFull || regRestr != ItemSearch.eRegRestr.None)
            {
                b.AppendFormat("  Regional Restriction: {0}\n",      StrRegRestr);
                if (bFull)
                    b.AppendFormat("  Country: {0}\n",                   StrCountryCode);
                if (bFull || curCode != CurrencyCodeType.USD)
                    b.AppendFormat("  Currency: {0}\n",      StrCurrencyCode);
            }

            // Seller gives the seller list and the include/exclude line. Any other value,
            // including None in the full form, gives the store name and store range instead.
            if (bFull || sellerRestr != ItemSearch.eSellerRestr.None)
            {
                b.AppendFormat("  Seller Restriction: {0}\n",      StrSellerRestr);
                if (sellerRestr == ItemSearch.eSellerRestr.Seller)
                {
                    b.AppendFormat("  Sellers: {0}\n", sSellers);
                    b.AppendFormat ("  Include/Exclude sellers: {0}\n", StrIncludeSellers);
                }
                else
                {
                    b.AppendFormat ("  Store name: {0}\n",          sStoreName);
                    b.AppendFormat ("  Store range: {0}\n",       StrStoreRange);
                }
            }
            if (bFull || distance > 0)
                b.AppendFormat ("  Distance: {0}\n",      distance);
            // SortByEndDate counts as the default order, so it is left out of the short form.
            if (bFull || order != SearchSortOrderCodeType.SortByEndDate)
                b.AppendFormat ("  Order: {0}\n",      StrOrder);

            return b.ToString();
        }



        /*-------------------------------------------------------*/
        /// <summary>
        /// Get/Set the Product Id type.
        /// </summary>
        public ExternalProductCodeType ProductIdType
        {
            // Plain accessor; changing the type does not touch productId.
            get { return productIdType; }
            set { productIdType = value;}
        }
        [FieldInfo("Product Id type", typeof(string))]
        public string StrIdType
        {
            get
            {
                // Renders the code type as text; unknown types give an empty string.
                switch (productIdType)
                {
                    case ExternalProductCodeType.ISBN:            return "ISBN";
                    case ExternalProductCodeType.EAN:             return "eBay";
                    case ExternalProductCodeType.UPC:           return "UPC";
                    default:                            return "";
                }
            }
        }

        /*-------------------------------------------------------*/
        ///
        /// <summary>
        /// Get/Set the Product Id.
        /// </summary>
        [FieldInfo("Product Id", typeof(string))]
        public string ProductId
        {
            // No check is made, so null or an empty id reaches the pager unchanged when the search
            // is queried.
            get { return productId; }
            set { productId = value;}
        }

        
        /*-------------------------------------------------------*/
        /// <summary>
        /// Get/Set the listing type filter
        /// </summary>
        public ItemTypeFilterCodeType ItemTypeFilter 
        {
          get { return itemTypeFilter; }
          set 
          { 
            // Maps two values to broader ones before storing them: AllItems becomes AllItemTypes
            // and FixedPricedItem becomes AllFixedPriceItemTypes. Only writes through this
            // property go through this mapping.
            switch (value)
            {
                case ItemTypeFilterCodeType.AllItems:        itemTypeFilter = ItemTypeFilterCodeType.AllItemTypes;  break;
                case ItemTypeFilterCodeType.FixedPricedItem: itemTypeFilter = ItemTypeFilterCodeType.AllFixedPriceItemTypes; break;
                default:                   itemTypeFilter = value; break;
            }
          }
        }


        /*-------------------------------------------------------*/
        ///
        /// <summary>
        /// Get/Set the PayPal-only flag.
        /// </summary>
        [FieldInfo("PayPal only", typeof(bool))]
        public bool   PayPalOnly
        {
            get { return bPayPalOnly; }
            set { bPayPalOnly = value;}
        }
        
        /*-------------------------------------------------------*/
        ///
        /// <summary>
        /// returns the quantity
        /// </summary>
        [FieldInfo("Quantity", typeof(int))]
        public int Qty
        {
            // Any int is accepted. Only values above 1 are shown in the short settings text.
            get {return qty;}
            set {qty = value;}
        }
        [FieldInfo("Listing type", typeof(string))]
        public string StrItemTypeFilter
        {
            get
            {
                // Maps both forms of each mapped pair to one label, so a value set through the
                // constructor and the same value set through the property read the same.
                switch (itemTypeFilter)
                {
                    case ItemTypeFilterCodeType.AllItems:
                    case ItemTypeFilterCodeType.AllItemTypes:     return "Auction with Buy It Now" ;
                    case ItemTypeFilterCodeType.AuctionItemsOnly: return "Auction only" ;
                    case ItemTypeFilterCodeType.FixedPricedItem:
                    case ItemTypeFilterCodeType.AllFixedPriceItemTypes: return "All Fixed Price" ;
                    case ItemTypeFilterCodeType.FixedPriceExcludeStoreInventory: return "Fixed Price excluding Store inventory" ;
                    case ItemTypeFilterCodeType.StoreInventoryOnly: return "Store inventory" ;
                    case ItemTypeFilterCodeType.ExcludeStoreInventory: return "Excluding Store inventory" ;
                    default:                         return "";
                }
            }
        }
        /*-------------------------------------------------------*/
        ///
        /// <summary>
        /// Get/Set the regional restriction.
        /// </summary>
        public ItemSearch.eRegRestr RegRestr
        {
            get {return regRestr;}
            set {regRestr = value;}
        }
        [FieldInfo("Regional restriction", typeof(string))]
        public string StrRegRestr
        {
            get
            {
                // Values outside the three cases give an empty string.
                switch (regRestr)
                {
                    case ItemSearch.eRegRestr.None:           return "None";
                    case ItemSearch.eRegRestr.AvailableTo:    return "Available to";
                    case ItemSearch.eRegRestr.LocatedIn:      return "Located in";
                    default:                        return "";
                }
            }
        }
        
        /*-------------------------------------------------------*/
        ///
        /// <summary>
        /// returns the country
        /// </summary>
        public CountryCodeType CountryCode
        {
            get { return countryCode; }
            set { countryCode = value;}
        }
        [FieldInfo("Country", typeof(string))]
        public string StrCountryCode
        {
            get
            {
                // Uses the enum's own name; no lookup table is involved.
                return this.countryCode.ToString();
            }
        }

        /// <summary>
        /// The new modifier hides a base member of the same name. This returns the position of
        /// countryCode in s_CountryCodes, and US short-circuits to 0 without a scan.
        /// </summary>
        internal new int GetAncestorPath()
        {
            if (countryCode == CountryCodeType.US)
                return 0;

            // A linear scan that returns the first match. A country missing from the table falls
            // through to 0, the same index US gets.
            for (int ndx = 0; ndx < global::AppPaths.s_CountryCodes.Length; ndx++)
            {
                if (global::AppPaths.s_CountryCodes[ndx] == countryCode)
                    return ndx;
            }

            return 0;
        }

        /*-------------------------------------------------------*/
        ///
        /// <summary>
        /// returns the currency
        /// </summary>
        public CurrencyCodeType CurrencyCode
        {
            get { return curCode; }
            set { curCode = value;}
        }
        [FieldInfo("Currency", typeof(string))]
        public string StrCurrencyCode
        {
            get
            {
                // The index comes from s_CurrencyCodes and is then used in s_szCurrencyCodes, so
                // the two tables must be in the same order for the name to match the code.
                int id = this.GetAncestorPathAlt();
                return global::AppPaths.s_szCurrencyCodes[id];
            }
        }

        /// <summary>
        /// Hides a base member of the same name. It returns the first index in s_CurrencyCodes that
        /// holds curCode, or 0 when the currency is not in the table.
        /// </summary>
        internal new int GetAncestorPathAlt()
        {
            for (int ndx = 0; ndx < global::AppPaths.s_CurrencyCodes.Length; ndx++)
            {
                if (global::AppPaths.s_CurrencyCodes[ndx] == curCode)
                    return ndx;
            }
            return 0;
        }

    
        /*-------------------------------------------------------*/
        /// <summary>
        /// Gets the site to search (eBay, eBayUK, etc.)
        /// </summary>
        public ItemSearch.eSearchSite   SearchSite
        {
          get {return searchSite;}
          set {searchSite = value;}
        }
        [FieldInfo("Site", typeof(string))]
        public string StrSite
        {
            get 
            {
                // The enum cast to int picks the entry, so a value beyond the table's length would
                // throw IndexOutOfRangeException.
                return global::AppPaths.s_szSiteShort[(int) searchSite];
            }
        }

        /*-------------------------------------------------------*/
        /// <summary>
        /// Get/Set the seller restriction.
        /// </summary>
        public ItemSearch.eSellerRestr  SellerRestr
        {
          get {return sellerRestr;}
          set {sellerRestr = value;}
        }
        [FieldInfo("Seller restriction", typeof(string))]
        public string           StrSellerRestr
        {
            get 
            {
                  // Values outside the three cases give an empty string.
                  switch (sellerRestr)
                  {
                      case ItemSearch.eSellerRestr.None:     return "None";
                      case ItemSearch.eSellerRestr.Seller:   return "Seller";
                      case ItemSearch.eSellerRestr.Store:    return "Store";
                      default:                     return "";
                  }
            }
        }
        [FieldInfo("Sellers", typeof(string))]
        public string           Sellers
        {
            // A comma-separated list, stored and passed to the pager as typed, with no splitting
            // or trimming here.
            get {return sSellers;}
            set {sSellers = value;}
        }
        public bool                  IncludeSellers
        {
            get {return bIncludeSellers;}
            set {bIncludeSellers = value;}
        }
        [FieldInfo("Include/exclude sellers", typeof(string))]
        public string          StrIncludeSellers
        {
            get
            {
                // Any value other than true is shown as "Exclude".
                return bIncludeSellers ? "Include" : "Exclude";
            }
        }
        /*-------------------------------------------------------*/
        /// <summary>
        /// Get/Set the store name for the seller search.
        /// </summary>
        [FieldInfo("Store name", typeof(string))]
        public string StoreName
        {
            get { return sStoreName; }
            set { sStoreName = value;}
        }

        /*-------------------------------------------------------*/
        /// <summary>
        /// Get/Set the store search type (what part of the store to search through).
        /// </summary>
        public StoreSearchCodeType StoreRange
        {
            get { return storeRange; }
            set { storeRange = value;}
        }
        [FieldInfo("Store range", typeof(string))]
        public string StrStoreRange
        {
            get
            {
                // Renders the store range as text; codes not listed give an empty string.
                switch (storeRange)
                {
                    case StoreSearchCodeType.AllItemsInTheStore:       return "Entire store";
                    case StoreSearchCodeType.AuctionItemsInTheStore:   return "Selected store category";
                    case StoreSearchCodeType.BuyItNowItemsInTheStore:  return "Store category with subcats";
                    case StoreSearchCodeType.BuyItNowItemsInAllStores: return "Selected ebay store";
                    default:                               return "";
                }
            }
        }

        /*-------------------------------------------------------*/
        /// <summary>
        /// Get/Set the search distance
        /// </summary>
        [FieldInfo("Distance", typeof(int))]
        public int          Distance
        {
            // Any int is accepted. Zero or less is left out of the short settings text.
            get { return distance; }
            set { distance = value;}
        }

        /*-------------------------------------------------------*/
        /// <summary>
        /// Gets the search sort order
        /// </summary>
        public SearchSortOrderCodeType Order
        {
            get { return order; }
            set { order = value;}
        }
        [FieldInfo("Order", typeof(string))]
        public string StrOrder
        {
            get
            {
                // Renders the sort order as text; orders not listed give an empty string.
                switch (order)
                {
                    case SearchSortOrderCodeType.SortByCurrentBid:     return "Lowest number of current bids";
                    case SearchSortOrderCodeType.SortByEndDate:        return "Ending soonest";
                    case SearchSortOrderCodeType.SortByCurrentBidDesc: return "Price, highest first";
                    case SearchSortOrderCodeType.SortByCurrentBidAsc:  return "Price, lowest first";
                    case SearchSortOrderCodeType.SortByListingDate:    return "Domestic (resulting) item countries first";
                    case SearchSortOrderCodeType.SortByStartDate:      return "Resulting item country";
                    default:                          return "";
                }
            }
        }
  }
}
