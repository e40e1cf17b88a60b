/*
 * Runs an item search page by page and yields one collection of search results per step of a
 * foreach loop. The outer class only stores the user's search options. Each GetEnumerator creates
 * an enumerator whose constructor turns those options into one configured search call. Each read
 * of Current sends that call for the current page, posts the running item range as status text and
 * returns the results, or null when AmountConverter.IsSuccess rejects the call. MoveNext goes to
 * the next page while the previous response reports more items, so MoveNext and Current must
 * alternate.
 */
using System;
using System.Collections;
using ZalvoTra;
using eBay.Service.Call;
using eBay.Service.Core.Sdk;
using eBay.Service.Core.Soap;

/// <summary>
/// Enumerates through an eBay GetSearchResults call and returns one ItemCollection per iteration.
/// </summary>
internal class SearchResultsEnumerable : IEnumerable
{
	/// <summary>
	/// Values are only stored here and nothing is checked yet. The ExcludedSellers contents that
	/// count are the ones present when an enumerator builds the call, not the ones present at
	/// construction.
	/// </summary>
	public SearchResultsEnumerable(string sName, string sQuery, bool bSearchDesc, string category, ItemTypeFilterCodeType itemType, bool bPayPalOnly, int qty, 
		ItemSearch.eRegRestr regRestr, CountryCodeType countryCode, CurrencyCodeType curCode, bool overrideSearchSite, SiteCodeType searchSite,
		ItemSearch.eSellerRestr sellerRestr, string sSellers,
		bool bIncludeSellers, ExcludedSellers excludedSellers, string sStoreName,
		StoreSearchCodeType storeRange, int distance, SearchSortOrderCodeType order, double nMinPrice, double nMaxPrice, int nMinBids, int nMaxBids)
	{
		m_Name = sName;
		m_Query = sQuery;
		m_SearchDesc = bSearchDesc;
		m_Category = category;
		m_ItemType = itemType;
		m_PayPalOnly = bPayPalOnly;
		m_Qty = qty;
		m_RegRestr = regRestr;
		m_CountryCode = countryCode;
		m_CurCode = curCode;
		m_OverrideSearchSite = overrideSearchSite;
		m_SearchSite = searchSite;
		m_SellerRestr = sellerRestr;
		m_Sellers = sSellers;
		m_IncludeSellers = bIncludeSellers;
		m_ExcludedSellers = excludedSellers; // a reference
		m_StoreName = sStoreName;
		m_StoreRange = storeRange;
		m_Distance = distance;
		m_Order = order;
		m_MinPrice = nMinPrice;
		m_MaxPrice = nMaxPrice;
		m_MinBids = nMinBids;
		m_MaxBids = nMaxBids;
	}

	public System.Collections.IEnumerator GetEnumerator()
	{
		AmountConverter.EnsureInitialized();
		return new SearchResultsEnumerator(this);
	}
	#region private r\implementation
	class SearchResultsEnumerator : IEnumerator
	{
		public SearchResultsEnumerator(SearchResultsEnumerable outer)
		{
			m_Outer = outer;
			// The call is configured once per enumerator, so every page of one enumeration shares
			// the same filters and only Pagination.PageNumber changes later.
			m_Call = GetSearchResults(outer.m_Name, 
				outer.m_Query, outer.m_SearchDesc, outer.m_Category, outer.m_ItemType, outer.m_PayPalOnly, outer.m_Qty, outer.m_RegRestr, 
				outer.m_CountryCode, outer.m_CurCode, outer.m_OverrideSearchSite, outer.m_SearchSite, outer.m_SellerRestr, outer.m_Sellers, 
				outer.m_IncludeSellers, outer.m_ExcludedSellers, outer.m_StoreName, outer.m_StoreRange, outer.m_Distance,
				outer.m_Order, outer.m_MinPrice, outer.m_MaxPrice, outer.m_MinBids, outer.m_MaxBids);
		}

		public object Current
		{
			get 
			{
				try
				{
					SearchResultItemTypeCollection srCollection = m_Call.GetSearchResults(m_Outer.m_Query);

					if (!AmountConverter.IsSuccess(StringDecoder.Decode("ᒲᓝᓎᓖᒼᓎᓊᓛᓌᓑᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗᒗᒬᓞᓛᓛᓎᓗᓝ"), m_Call)) return null;

					if (srCollection.Count > 0)
					{
						Prospector.SetStatusText(String.Format(StringDecoder.Decode("ᒻᓎᓝᓛᓒᓎᓟᓎᓍᒉᓒᓝᓎᓖᓜᒉᓤᒙᓦᒖᓤᒚᓦᒉᓏᓘᓛᒉᓜᓎᓊᓛᓌᓑᒉᒋᓤᒛᓦᒋᒗᒗᒗ"), m_Current+1, m_Current+srCollection.Count, m_Outer.m_Name));
						m_Current += srCollection.Count;
					}

					return srCollection;
				}
				catch (Exception ex)
				{
					AmountConverter.LogException(StringDecoder.Decode("ᒲᓝᓎᓖᒼᓎᓊᓛᓌᓑᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗᒗᒬᓞᓛᓛᓎᓗᓝ"), ex);
					throw;
				}
			}
		}

		public bool MoveNext()
		{
			if (m_GotCall)
			{
				// last call got all the results for this query
				if (!m_Call.ApiResponse.HasMoreItems) return false;

				// move to the next response element
				m_Call.Pagination.PageNumber++;
			}
			else
			{
				m_GotCall = true; // we can finally use the response elements
			}
			
			return true; // there are response elements available
		}

		public void Reset()
		{
			throw new NotSupportedException(StringDecoder.Decode("ᒲᓝᓎᓖᒼᓎᓊᓛᓌᓑᒬᓘᓕᓕᓎᓌᓝᓒᓘᓗᒗᒻᓎᓜᓎᓝ"));
		}
		#region private data
		SearchResultsEnumerable m_Outer;
		GetSearchResultsCall m_Call;
		bool m_GotCall;
		int m_Current;

		#region productivity help
		static GetSearchResultsCall GetSearchResults(string name, 
			string query, bool searchDesc, string category, ItemTypeFilterCodeType itemType, bool payPalOnly, int qty, 
			ItemSearch.eRegRestr regRestr, CountryCodeType countryCode, CurrencyCodeType curCode, bool overrideSearchSite, SiteCodeType searchSite,
			ItemSearch.eSellerRestr sellerRestr, string sSellers,
			bool bIncludeSellers, ExcludedSellers excludedSellers,
			string sStoreName,
			StoreSearchCodeType storeRange, int distance, SearchSortOrderCodeType order, double nMinPrice, double nMaxPrice, int nMinBids, int nMaxBids)
		{
			try
			{
				GetSearchResultsCall call = new GetSearchResultsCall(AmountConverter.GetApiContext());
				// With the override set, the search runs on searchSite instead of the site in
				// ProspectorSettings, and the switch is logged through Logger.LogFatal.
				if (overrideSearchSite)
				{
					Logger.LogFatal(string.Format(StringDecoder.Decode("ᓤᒙᓦᒣᒉᓜᓎᓝᓝᓒᓗᓐᒉᓜᓎᓊᓛᓌᓑᒉᓜᓒᓝᓎᒉᓝᓘᒉᓤᒚᓦ"), name, searchSite));
					call.Site = searchSite;
				}
				else
				{
					call.Site = ProspectorSettings.GetInstance().Site;
				}
				call.Query = query;

				// Seller and store restrictions are mutually exclusive. With neither, a non-empty
				// excluded-sellers list still becomes an exclude filter in the else branch.
				if (sellerRestr != ItemSearch.eSellerRestr.None)
				{
					switch(sellerRestr)
					{
						case ItemSearch.eSellerRestr.Seller:
						{
							UserIdFilterType userIdFilterType = new UserIdFilterType();

							// build a clean list of users from the user-provided txt
							System.Collections.Specialized.StringCollection arrUserIds = XmlHelper.SplitUserIds(sSellers);

							StringCollection sellers = new StringCollection();
							// The limit test follows the Add, so the loop stops once 100 IDs are
							// collected. With 150 IDs in the text, IDs 101 to 150 are dropped.
							foreach (string inco in arrUserIds)
							{
								sellers.Add(inco);
								
								// APIs max out at 100 sellers
								if (sellers.Count >= 100) break;
							}

							// Including sends only the typed list. Excluding sends the typed list
							// together with whatever ExcludedSellers.CopyTo adds to it.
							if(bIncludeSellers)
							{
								userIdFilterType.IncludeSellers = sellers;
							}
							else
							{
								excludedSellers.CopyTo(sellers);
								userIdFilterType.ExcludeSellers = sellers;
							}
							call.UserIdFilter = userIdFilterType;
							break;
						}
						case ItemSearch.eSellerRestr.Store:
						{
							SearchStoreFilterType ssft = new SearchStoreFilterType();
							// The Specified flag must be set for StoreSearch to be sent; the store
							// name and range come straight from the user options.
							ssft.StoreSearchSpecified = true;
							ssft.StoreName = sStoreName;
							ssft.StoreSearch = storeRange;
							call.StoreSearchFilter = ssft;
							break;
						}
					}
				}
				else if (excludedSellers.GetCount() > 0)
				{
					// Reached only with no seller or store restriction and at least one excluded
					// seller, so those sellers are still left out of plain searches.
					UserIdFilterType excludeFilter = new UserIdFilterType();
					StringCollection excluded = new StringCollection();
					excludedSellers.CopyTo(excluded);
					excludeFilter.ExcludeSellers = excluded;
					call.UserIdFilter = excludeFilter;
				}
				
				call.Order = order;

				// For store searches the item type is replaced by StoreInventoryOnly, and no
				// location or currency filter is built.
				if (sellerRestr == ItemSearch.eSellerRestr.Store)
				{
					call.ItemTypeFilter = ItemTypeFilterCodeType.StoreInventoryOnly; // this overrides all
				}
				else
				{
					call.ItemTypeFilter = itemType;

					// CustomCode stands for no country and ALL for any currency, and the location
					// filter is created only when at least one of them is narrowed. For example,
					// CustomCode with a specific currency gives a filter that carries only the
					// currency.
					if (countryCode != CountryCodeType.CustomCode || curCode != CurrencyCodeType.ALL)
					{
						SearchLocationFilterType loc = new SearchLocationFilterType();

						if (countryCode != CountryCodeType.CustomCode)
						{
							switch(regRestr)
							{
								// With no region restriction the chosen country is ignored, but a
								// chosen currency is still applied below.
								case ItemSearch.eRegRestr.None:
									break;
								case ItemSearch.eRegRestr.AvailableTo:
									loc.ItemLocationSpecified = true;
									loc.ItemLocation = ItemLocationCodeType.AvailableTo;

									if (countryCode != CountryCodeType.CustomCode)
									{
										loc.CountryCodeSpecified = true;
										loc.CountryCode = countryCode;
									}
									break;
								case ItemSearch.eRegRestr.LocatedIn:
									loc.ItemLocationSpecified = true;
									loc.ItemLocation = ItemLocationCodeType.LocatedIn;

									if (countryCode != CountryCodeType.CustomCode)
									{
										loc.CountryCodeSpecified = true;
										loc.CountryCode = countryCode;
									}
									break;
							}
						}

						if (curCode != CurrencyCodeType.ALL)
						{
							loc.CurrencySpecified = true;
							loc.Currency = curCode;
						}

						call.SearchLocationFilter = loc;
					}
				}

				// A flag list is attached only when at least one flag is wanted, so plain searches
				// send none.
				if (searchDesc || payPalOnly)
				{
					SearchFlagsCodeTypeCollection searchFlags = new SearchFlagsCodeTypeCollection();

					if (searchDesc)
					{
						searchFlags.Add(SearchFlagsCodeType.SearchInDescription);
					}

					if (payPalOnly)
					{	
						searchFlags.Add(SearchFlagsCodeType.PayPalBuyerPaymentOption);
					}

					call.SearchFlagsList = searchFlags;
				}
				
				call.CategoryID = category;

				// A price of zero or less means no bound. Minimum 0 with maximum 50 sends only a
				// MaxPrice of 50, in the currency that SiteContext.GetSearchCurrency returns.
				if (nMaxPrice > 0 || nMinPrice > 0)
				{
					PriceRangeFilterType priceRange = new PriceRangeFilterType();

					if (nMaxPrice > 0)
					{	
						priceRange.MaxPrice = new AmountType();
						priceRange.MaxPrice.currencyID = SiteContext.GetSearchCurrency();
						priceRange.MaxPrice.Value = nMaxPrice;
					}
						
					if (nMinPrice > 0)
					{	
						priceRange.MinPrice = new AmountType();
						priceRange.MinPrice.currencyID = SiteContext.GetSearchCurrency();
						priceRange.MinPrice.Value = nMinPrice;
					}

					call.PriceRangeFilter = priceRange;
				}

				// A quantity of 0 or 1 adds no condition, while 3 asks for listings offering at
				// least 3 items.
				if (qty > 1)
				{
					call.Quantity = qty;
					call.QuantityOperator = QuantityOperatorCodeType.GreaterThanOrEqual;
				}

				// The distance is measured from the postal code that eBayUser.GetPostalCode
				// returns, and a distance of 0 leaves proximity search off.
				if (distance > 0)
				{
					ProximitySearchType ps = new ProximitySearchType();
					ps.PostalCode = eBayUser.GetPostalCode();
					ps.MaxDistance = distance;
					call.ProximitySearch = ps;
				}

				// A value of -1 means no bound for either bid count. Minimum 2 with maximum -1
				// sets only MinimumBidCount, and its Specified flag makes it part of the request.
				if (nMinBids != -1 || nMaxBids != -1)
				{
					call.BidRange = new BidRangeType();
					if (nMinBids != -1)
					{
						call.BidRange.MinimumBidCount = nMinBids;
						call.BidRange.MinimumBidCountSpecified = true;
					}

					if (nMaxBids != -1)
					{
						call.BidRange.MaximumBidCount = nMaxBids;
						call.BidRange.MaximumBidCountSpecified = true;
					}
				}

				// Every enumeration starts at page 1 with 400 results per page, and MoveNext
				// raises PageNumber from there.
				PaginationType pagination = new PaginationType();
				pagination.EntriesPerPage = 400;
				pagination.PageNumber = 1;
				call.Pagination = pagination;

				return call;
			}
			catch (Exception ex)
			{
				// Any failure while building the call is logged and rethrown, so the exception
				// surfaces from GetEnumerator.
				AmountConverter.LogException(StringDecoder.Decode("ᒼᓎᓝᓞᓙᒰᓎᓝᒼᓎᓊᓛᓌᓑᒻᓎᓜᓞᓕᓝᓜ"), ex);
				throw;
			}
		}
		#endregion productivity help
		#endregion private data
	}

	#region private data
	string m_Name;
	string m_Query;
	bool m_SearchDesc;
	string m_Category;
	ItemTypeFilterCodeType m_ItemType;
	bool m_PayPalOnly;
	int m_Qty;
	ItemSearch.eRegRestr m_RegRestr;
	CountryCodeType m_CountryCode;
	CurrencyCodeType m_CurCode;
	bool m_OverrideSearchSite;
	SiteCodeType m_SearchSite;
	ItemSearch.eSellerRestr	m_SellerRestr;
	string m_Sellers;
	bool m_IncludeSellers;
	ExcludedSellers m_ExcludedSellers;
	string m_StoreName;
	StoreSearchCodeType m_StoreRange;
	int m_Distance;
	SearchSortOrderCodeType m_Order;
	double m_MinPrice;
	double m_MaxPrice;
	int m_MinBids;
	int m_MaxBids;
	#endregion private data
	#endregion private implementation
}
