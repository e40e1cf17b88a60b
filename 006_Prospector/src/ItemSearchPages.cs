/*
 * Wraps three paged eBay Trading API queries as IEnumerable collections whose elements are whole
 * result pages: a filtered item search by external product ID, one seller's listings, and a store
 * search. Each collection only stores its constructor arguments, and GetEnumerator builds a fresh
 * enumerator that configures one API call object starting at page 1. Callers must alternate
 * MoveNext and Current, as foreach does. The first MoveNext only arms the enumerator, reading
 * Current sends the request and reports progress in the status bar, and each later MoveNext reads
 * the last response's HasMoreItems to decide whether to advance the page. A failed call makes
 * Current return null, and exceptions are logged and rethrown.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using eBay.Service.Call;
using eBay.Service.Core.Sdk;
using eBay.Service.Core.Soap;
using eBay.Service.Util;
using ZalvoTra;
using static ZalvoTra.ItemSearch;

//ItemSearch collection
internal class ItemSearchPages : IEnumerable
{
    /// <summary>
    /// Search settings kept read-only so that each enumerator created from this collection builds
    /// its request from the same values.
    /// </summary>
    private readonly string _sName;
    private readonly CountryCodeType _CountryCode;
    private readonly CurrencyCodeType _curCode;
    private readonly bool _overrideSearchSite;
    private readonly SiteCodeType _searchSite;
    private readonly SearchSortOrderCodeType _order;
    private readonly eSellerRestr _sellerRestr;
    private readonly string _sSellers;
    private readonly bool _bIncludeSellers;
    private readonly ExcludedSellers _excludedSellers;
    private readonly string _sStoreName;
    private readonly StoreSearchCodeType _storeRange;
    private readonly ExternalProductCodeType _prodIdType;
    private readonly string _prodId;
    private readonly ItemTypeFilterCodeType _listingType;
    private readonly int _qty;
    private readonly eRegRestr _regionRestriction;
    private readonly int _distance;

    public ItemSearchPages(string sName, ExternalProductCodeType prodIdType, string prodId, ItemTypeFilterCodeType itemType, int qty, eRegRestr regRestr, CountryCodeType countryCode, CurrencyCodeType curCode, bool overrideSearchSite, SiteCodeType searchSite, eSellerRestr sellerRestr, string sSellers, bool bIncludeSellers, ExcludedSellers excludedSellers, string sStoreName, StoreSearchCodeType storeRange, int distance, SearchSortOrderCodeType order)
    {
        _sName = sName;
        _prodIdType = prodIdType;
        _prodId = prodId;
        _listingType = itemType;
        _qty = qty;
        _regionRestriction = regRestr;
        _CountryCode = countryCode;
        _curCode = curCode;
        _overrideSearchSite = overrideSearchSite;
        _searchSite = searchSite;
        _sellerRestr = sellerRestr;
        _sSellers = sSellers;
        _bIncludeSellers = bIncludeSellers;
        _excludedSellers = excludedSellers;
        _sStoreName = sStoreName;
        _storeRange = storeRange;
        _distance = distance;
        _order = order;
    }

    /// <summary>
    /// Each call returns a new enumerator with its own API call object, so two loops over one
    /// collection page independently and both begin at page 1.
    /// </summary>
    public IEnumerator GetEnumerator()
    {
        AmountConverter.LogEntry();
        return new ItemSearchPageEnumerator(this);
    }

    #region nested type: ItemSearchPageEnumerator

    /// <summary>
    /// Yields one SearchResultItemTypeCollection per page, up to 400 items each, by reusing one
    /// configured GetSearchResultsCall and bumping its page number between requests.
    /// </summary>
    private class ItemSearchPageEnumerator : IEnumerator
    {
        private readonly ItemSearchPages _outer;
        private readonly GetSearchResultsCall _ApiCall;
        private readonly ExternalProductIDType _prodID;
        /// <summary>
        /// Stays false until the first MoveNext, which lets that call succeed without touching the
        /// page number because the request was already built for page 1.
        /// </summary>
        private bool _isFirstMoveNext;
        /// <summary>
        /// Running count of items fetched so far, used only to print the item range in the progress
        /// message.
        /// </summary>
        private int _totalCount;

        public ItemSearchPageEnumerator(ItemSearchPages outer)
        {
            _outer = outer;
            // Every filter except the product ID is applied here once; later pages differ only in
            // Pagination.PageNumber.
            _ApiCall = SetupSearchCall(outer._sName, outer._listingType, outer._qty, outer._regionRestriction, outer._CountryCode, outer._curCode, outer._overrideSearchSite, outer._searchSite, outer._sellerRestr, outer._sSellers, outer._bIncludeSellers, outer._excludedSellers, outer._sStoreName, outer._storeRange, outer._distance, outer._order);
            // The product ID object is kept in a field because Current passes it to
            // GetSearchResults on every page request, besides being set on the call.
            _prodID = new ExternalProductIDType();
            _prodID.Type = outer._prodIdType;
            _prodID.TypeSpecified = true;
            _prodID.Value = outer._prodId;
            _ApiCall.ExternalProductID = _prodID;
        }

        public object Current
        {
            get
            {
                try
                {
                    // Each read of Current sends a request for the page number currently set;
                    // reading it twice repeats the request and adds that page to _totalCount
                    // twice.
                    SearchResultItemTypeCollection items = _ApiCall.GetSearchResults(_prodID);
                    // When the call is not judged successful, null is returned in place of a page,
                    // so a foreach body must test for null.
                    if (!AmountConverter.CallSuccess("StartSearch", _ApiCall))
                        return null;
                    if (items.Count > 0)
                    {
                        // Example: a first page of 400 items shows "Fetched items 1 to 400", the
                        // total becomes 400, and a second page of 250 shows "401 to 650".
                        Prospector.SetStatusText(string.Format("Fetched items {0} to {1} for search \"{2}\"", _totalCount + 1, _totalCount + items.Count, _outer._sName));
                        _totalCount += items.Count;
                    }
                    return items;
                }
                catch (Exception e)
                {
                    // The error is logged under the same label as the success check and rethrown
                    // unchanged, so the caller's loop stops with the original exception.
                    AmountConverter.LogError("StartSearch", e);
                    throw;
                }
            }
        }

        public bool MoveNext()
        {
            if (_isFirstMoveNext)
            {
                // HasMoreItems comes from the response of the most recent Current read, so Current
                // must be read between MoveNext calls; a last page reporting no more items ends
                // the enumeration.
                if (!_ApiCall.ApiResponse.HasMoreItems) return false;
                _ApiCall.Pagination.PageNumber = _ApiCall.Pagination.PageNumber + 1;
            }
            else
                _isFirstMoveNext = true;
            return true;
        }

        public void Reset()
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        /// <summary>
        /// Builds the search request from the user's filter choices; only the filters whose inputs
        /// differ from their neutral values are attached, and any exception is logged and rethrown.
        /// </summary>
        private static GetSearchResultsCall SetupSearchCall(string searchName, ItemTypeFilterCodeType listingType,
                                                            int quantity, eRegRestr regionRestriction, CountryCodeType countryCode, CurrencyCodeType currencyCode, bool overrideSearchSite, SiteCodeType searchSite, eSellerRestr sellerRestriction, string sellers, bool bIncludeSellers, ExcludedSellers excludedSellers, string storeName, StoreSearchCodeType storeRange, int distance, SearchSortOrderCodeType order)
        {
            try
            {
                var ApiCall = new GetSearchResultsCall(AmountConverter.GetApiContext());
                // The per-search site overrides the site from the shared settings and is logged
                // together with the search name.
                if (overrideSearchSite)
                {
                    Logger.LogFatal(string.Format("Start search, name = '{0}', site = {1}", searchName, searchSite));
                    ApiCall.Site = searchSite;
                }
                else
                {
                    ApiCall.Site = ProspectorSettings.GetInstance().Site;
                }

                if (sellerRestriction != eSellerRestr.None)
                {
                    switch (sellerRestriction)
                    {
                        case eSellerRestr.Seller:
                            var userIdFilter = new UserIdFilterType();
                            // The delimited seller string is split and at most the first 100 names
                            // are kept; with 150 names, names 101 to 150 are dropped.
                            var sellerNames = XmlHelper.CollectionFromDelimitedString(sellers);
                            var IDs = new StringCollection();
                            foreach (string sSeller in sellerNames)
                            {
                                IDs.Add(sSeller);
                                if (IDs.Count >= 100)
                                    break;
                            }
                            if (bIncludeSellers)
                            {
                                userIdFilter.IncludeSellers = IDs;
                            }
                            else
                            {
                                // In exclude mode the globally excluded sellers are appended to
                                // the typed names, so both sets are filtered out in one
                                // ExcludeSellers list.
                                excludedSellers.CopyTo(IDs);
                                userIdFilter.ExcludeSellers = IDs;
                            }
                            ApiCall.UserIdFilter = userIdFilter;
                            break;
                        case eSellerRestr.Store:
                            var sTExFilter = new SearchStoreFilterType();
                            sTExFilter.StoreSearchSpecified = true;
                            // For the StoresFixedPrice range no store name is sent; every other
                            // range limits results to the named store.
                            if (storeRange != StoreSearchCodeType.StoresFixedPrice)
                                sTExFilter.StoreName = storeName;
                            sTExFilter.StoreSearch = storeRange;
                            ApiCall.StoreSearchFilter = sTExFilter;
                            break;
                    }
                }
                else if (excludedSellers.GetCount() > 0)
                {
                    // With no seller or store restriction chosen, a non-empty global exclusion
                    // list still becomes an ExcludeSellers filter on its own.
                    sellerRestriction = eSellerRestr.Seller;
                    var exclFilter = new UserIdFilterType();
                    var IDs = new StringCollection();
                    excludedSellers.CopyTo(IDs);
                    exclFilter.ExcludeSellers = IDs;
                    ApiCall.UserIdFilter = exclFilter;
                }
                //Filtering
                ApiCall.Order = order;
                ApiCall.ItemTypeFilter = listingType;
                // A quantity of 0 or 1 adds no filter; a quantity of 5 asks only for listings
                // offering 5 or more items.
                if (quantity > 1)
                {
                    ApiCall.Quantity = quantity;
                    ApiCall.QuantityOperator = QuantityOperatorCodeType.GreaterThanOrEqual;
                }
                // A location filter is created only when the country is not US or the currency is
                // not USD, so a US/USD search carries none.
                if (countryCode != CountryCodeType.US || currencyCode != CurrencyCodeType.USD)
                {
                    var locFilter = new SearchLocationFilterType();
                    if (countryCode != CountryCodeType.US)
                    {
                        // The region restriction applies only to a non-US country: AvailableTo
                        // matches items that ship to that country, LocatedIn matches items located
                        // there, and None adds no location rule.
                        switch (regionRestriction)
                        {
                            case eRegRestr.None:
                                break;
                            case eRegRestr.AvailableTo:
                                locFilter.ItemLocationSpecified = true;
                                locFilter.ItemLocation = ItemLocationCodeType.AvailableTo;
                                if (countryCode != CountryCodeType.US)
                                {
                                    locFilter.CountryCodeSpecified = true;
                                    locFilter.CountryCode = countryCode;
                                }
                                break;
                            case eRegRestr.LocatedIn:
                                locFilter.ItemLocationSpecified = true;
                                locFilter.ItemLocation = ItemLocationCodeType.Country;
                                if (countryCode != CountryCodeType.US)
                                {
                                    locFilter.CountryCodeSpecified = true;
                                    locFilter.CountryCode = countryCode;
                                }
                                break;
                        }
                    }
                    // The currency is set independently of the country, so a US search in another
                    // currency gets a filter holding only the currency.
                    if (currencyCode != CurrencyCodeType.USD)
                    {
                        locFilter.CurrencySpecified = true;
                        locFilter.Currency = currencyCode;
                    }
                    ApiCall.SearchLocationFilter = locFilter;
                }
                // A positive distance turns on proximity search centred on the signed-in user's
                // postal code, with distance as the maximum range.
                if (distance > 0)
                {
                    var prxSearch = new ProximitySearchType();
                    prxSearch.PostalCode = eBayUser.GetPostalCode();
                    prxSearch.MaxDistance = distance;
                    ApiCall.ProximitySearch = prxSearch;
                }
                var pageination = new PaginationType();
                // Results are requested 400 per page starting at page 1; MoveNext raises
                // PageNumber from here.
                pageination.EntriesPerPage = 400;
                pageination.PageNumber = 1;
                ApiCall.Pagination = pageination;
                return ApiCall;
            }
            catch (Exception e)
            {
                AmountConverter.LogError("SetupSearchCall", e);
                throw;
            }
        }

    }

    #endregion
}

//Sellers listings collection
internal class SellerListPages : IEnumerable
{
    private readonly string _sSeller;
    private readonly int _order;

    public SellerListPages(string sSeller, int order)
    {
        _sSeller = sSeller;
        _order = order;
    }

    public IEnumerator GetEnumerator()
    {
        AmountConverter.LogEntry();
        return new SellerListPageEnumerator(this);
    }

    #region nested type: SellerListPageEnumerator

    /// <summary>
    /// Pages through a single seller's listings, 200 per page, with GetSellerList; its MoveNext and
    /// Current follow the same call order as the item search enumerator.
    /// </summary>
    private class SellerListPageEnumerator : IEnumerator
    {
        private readonly SellerListPages _outer;
        private readonly GetSellerListCall _ApiCall;
        private bool _isFirstMoveNext;
        private int _totalCount;

        public SellerListPageEnumerator(SellerListPages outer)
        {
            _outer = outer;
            // The site always comes from the shared settings; this enumerator has no per-search
            // override.
            _ApiCall = new GetSellerListCall(AmountConverter.GetApiContext()) { Site = ProspectorSettings.GetInstance().Site };
            _ApiCall.UserID = outer._sSeller;
            // ReturnAll detail with Medium granularity asks for fuller item data than the
            // defaults.
            _ApiCall.DetailLevelList.Add(DetailLevelCodeType.ReturnAll);
            _ApiCall.ApiRequest.GranularityLevelSpecified = true;
            _ApiCall.ApiRequest.GranularityLevel = GranularityLevelCodeType.Medium;
            // Only listings ending between now and 90 days from now are returned, taking the time
            // at the moment the enumerator is created.
            _ApiCall.EndTimeFilter = new TimeFilter(DateTime.Now, DateTime.Now + TimeSpan.FromDays(90));
            // The integer sort code is passed straight to the API without checking.
            _ApiCall.Sort = outer._order;
            var pag = new PaginationType();
            pag.EntriesPerPage = 200;
            pag.PageNumber = 1;
            _ApiCall.Pagination = pag;
        }

        public object Current
        {
            get
            {
                try
                {
                    // Each read sends a request for the page currently set in Pagination and adds
                    // the returned count to the running total.
                    ItemTypeCollection items = _ApiCall.GetSellerList();
                    // A failed call gives null in place of a page, as in the item search
                    // enumerator.
                    if (!AmountConverter.CallSuccess("SellerList", _ApiCall))
                        return null;
                    if (items.Count > 0)
                    {
                        Prospector.SetStatusText(string.Format("Fetched items {0} to {1} for seller {2}", _totalCount + 1, _totalCount + items.Count, _outer._sSeller));
                        _totalCount += items.Count;
                    }
                    return items;
                }
                catch (Exception e)
                {
                    AmountConverter.LogError("SellerList", e);
                    throw;
                }
            }
        }

        public bool MoveNext()
        {
            if (_isFirstMoveNext)
            {
                if (!_ApiCall.ApiResponse.HasMoreItems) return false;
                _ApiCall.Pagination.PageNumber = _ApiCall.Pagination.PageNumber + 1;
            }
            else
                _isFirstMoveNext = true;
            return true;
        }

        public void Reset()
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }
    }

    #endregion
}

//Store items collection
internal class StoreSearchPages : IEnumerable
{
    private readonly string _sName;
    private readonly string _query;
    private readonly string _sStoreName;
    private readonly StoreSearchCodeType _storeRange;
    private readonly SearchSortOrderCodeType _order;

    public StoreSearchPages(string sName, string sQuery, string sStoreName, StoreSearchCodeType storeRange, SearchSortOrderCodeType order)
    {
        _sName = sName;
        _query = sQuery;
        _sStoreName = sStoreName;
        _storeRange = storeRange;
        _order = order;
    }

    public IEnumerator GetEnumerator()
    {
        AmountConverter.LogEntry();
        return new StoreSearchPageEnumerator(this);
    }

    #region nested type: StoreSearchPageEnumerator

    /// <summary>
    /// Pages through a free-text store search, 400 items per page, with the same MoveNext/Current
    /// order as the other enumerators.
    /// </summary>
    private class StoreSearchPageEnumerator : IEnumerator
    {
        private readonly StoreSearchPages _outer;
        private readonly GetSearchResultsCall _ApiCall;
        private bool _isFirstMoveNext;
        private int _totalCount;

        public StoreSearchPageEnumerator(StoreSearchPages outer)
        {
            _outer = outer;
            _ApiCall = new GetSearchResultsCall(AmountConverter.GetApiContext()) { Site = ProspectorSettings.GetInstance().Site };
            // The query text is set on the call here and passed again to GetSearchResults on each
            // page read.
            _ApiCall.Query = outer._query;
            var sTExFilter = new SearchStoreFilterType();
            sTExFilter.StoreSearchSpecified = true;
            // As in SetupSearchCall, the StoresFixedPrice range sends no store name, while other
            // ranges restrict results to the named store.
            if (outer._storeRange != StoreSearchCodeType.StoresFixedPrice)
                sTExFilter.StoreName = outer._sStoreName;
            sTExFilter.StoreSearch = outer._storeRange;
            _ApiCall.StoreSearchFilter = sTExFilter;
            _ApiCall.Order = outer._order;
            var pag = new PaginationType();
            pag.EntriesPerPage = 400;
            pag.PageNumber = 1;
            _ApiCall.Pagination = pag;
        }

        public object Current
        {
            get
            {
                try
                {
                    // Each read of Current sends a request for the current page number;
                    // consecutive MoveNext calls move the request forward one page at a time.
                    SearchResultItemTypeCollection items = _ApiCall.GetSearchResults(_outer._query);
                    if (!AmountConverter.CallSuccess("StoreSearch", _ApiCall))
                        return null;
                    if (items.Count > 0)
                    {
                        Prospector.SetStatusText(string.Format("Fetched items {0} to {1} for store search \"{2}\"", _totalCount + 1, _totalCount + items.Count, _outer._sName));
                        _totalCount += items.Count;
                    }
                    return items;
                }
                catch (Exception e)
                {
                    AmountConverter.LogError("StoreSearch", e);
                    throw;
                }
            }
        }

        public bool MoveNext()
        {
            if (_isFirstMoveNext)
            {
                // Ends the enumeration once the last response reports no further items; otherwise
                // the next Current read fetches the following page.
                if (!_ApiCall.ApiResponse.HasMoreItems) return false;
                _ApiCall.Pagination.PageNumber = _ApiCall.Pagination.PageNumber + 1;
            }
            else
                _isFirstMoveNext = true;
            return true;
        }

        public void Reset()
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }
    }

    #endregion
}
