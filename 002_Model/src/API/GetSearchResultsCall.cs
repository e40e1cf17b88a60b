using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Model;
using eBay.SDK.Model.Item;

namespace eBay.SDK.API
{
    /// <summary>
    /// Searches for items ity keywords or other criteria and returns SearchResults of items.
    /// </summary>
    /// <remarks>
    /// If the search returns more than one hundred thousand applicable items, the seller can modify the search parameters to reduce the size of the SearchResults to a more manageable size.
    /// </remarks>
    [ClassInterface(ClassInterfaceType.None)]
    public class GetSearchResultsCall : APICall, IGetSearchResultsCall
    {
        #region Members

        /// <summary>
        /// Category number on which to search.
        /// </summary>
        int mCategory;
        /// <summary>
        /// Currency of monetary values.
        /// </summary>
        CurrencyEnum mCurrency;
        /// <summary>
        /// Upper limit of the price range on which to search that's set for Price argument.
        /// </summary>
        decimal mHighestPrice;
        /// <summary>
        /// Lower limit of the price range on which to search that's set for Price argument.
        /// </summary>
        decimal mLowestPrice;
        /// <summary>
        /// Item types on which to filter the search.
        /// </summary>
        ItemTypeFilterEnum mItemTypeFilter;
        /// <summary>
        /// Pattern that sets the "keyword search" criteria for the search.
        /// </summary>
        string mQuery;
        /// <summary>
        /// Region number on which to search.
        /// </summary>
        int mRegion;
        /// <summary>
        /// Implements the logic of determining the type of search to perform.
        /// </summary>
        SearchRangeEnum mSearchType;
        /// <summary>
        /// eBay site on which to search.
        /// </summary>
        SiteIdFilterTypeEnum mSiteIdFilterType;
        /// <summary>
        /// StoreID number of store on which to search.
        /// </summary>
        int mStoreID;
        /// <summary>
        /// Identifies the scope of a store search by title.
        /// </summary>
        string mStoreName;
        /// <summary>
        /// Values for search in store.
        /// </summary>
        StoreSearchRangeEnum mStoreSearch;
        /// <summary>
        /// Zipcode from which to search
        /// </summary>
        string mPostalCode;
        /// <summary>
        /// Value for filter type by country
        /// </summary>
        CountryFilterTypes mCountryFilterType;
        /// <summary>
        /// Filter returns only charity program listings
        /// </summary>
        bool mCharityListing;

        
        /// <summary>
        /// Field initializers only set what the getters report. A value reaches the request only
        /// after its setter has stored it in mArgNodes.
        /// </summary>
        bool mActiveItemsOnly = false;
        bool mPayPalItemsOnly = false;
        int mCountryCode = 0;



        /// <summary>
        /// The seller lists are not copied into mArgNodes when set; they are read when
        /// GetSearchResults runs. Replacing either list with null makes GetSearchResults fail when
        /// it reads Count.
        /// </summary>
        IStringCollection mExcludeSellers = new StringCollection();
        IStringCollection mIncludeSellers = new StringCollection();

        /// <summary>
        /// The default of 100 is not sent. The request carries MaxResults only after the setter has
        /// run.
        /// </summary>
        int mMaxResults = 100;
        SortOrderEnum mSortOrder = SortOrderEnum.MetaEndSort;
        bool mSearchInDescription = false;
        bool mNowAndNew = false;
        int mSkip = 0;

        /// <summary>
        /// Names of request elements whose values are written as CDATA: the free-text query, the
        /// store name and the comma-joined seller lists.
        /// </summary>
        static readonly IStringCollection mCDataTags;

        /// <summary>
        /// Maps each request element name to its string value. Every entry becomes one child of the
        /// request node, so only arguments that were set are sent. A set argument stays until
        /// ResetArguments.
        /// </summary>
        Hashtable mArgNodes = new Hashtable();


        #endregion

        #region Response members

        /// <summary>
        /// Filled from the response by GetSearchResults. They hold the last call's values and are
        /// zero or false before the first call.
        /// </summary>
        int mCount;
        int mGrandTotal;
        bool mHasMoreItem;
        int mPageNumber;

        #endregion

        #region Public methods

        /// <summary>
        /// Clear all arguments. This way the instance can be reused.
        /// </summary>
        public void ResetArguments()
        {
            // Only the pending request is cleared. The backing fields keep their values, so
            // getters still report the previous settings although none of them will be sent.
            mArgNodes.Clear();
            mExcludeSellers.Clear();
            mIncludeSellers.Clear();
        }

        #endregion

        #region Public properties

        public IAPICall ApiCall
        {
            get { return this; }
        }


        /// <summary>
        /// Get the number of items that were returned.
        /// </summary>
        public int Count {
            get { return mCount; }
        }

        /// <summary>
        /// Get the grand total number of all matching AllPartages.
        /// </summary>
        public int GrandTotal {
            get { return mGrandTotal; }
        }

        /// <summary>
        /// If there are more AllPartages that match the search criteria, this is true.
        /// </summary>
        public bool HasMoreItem {
            get { return mHasMoreItem; }
        }

        /// <summary>
        /// Get the page number of the current set of AllPartages.
        /// </summary>
        public int PageNumber {
            get { return mPageNumber; }
        }

        /// <summary>
        /// Category number on which to search.
        /// </summary>
        public int Category {
            get { return mCategory; }
            set
            {
                mCategory = value;
                // Each setter stores the element's text in mArgNodes. That text, not the field, is
                // what GetSearchResults sends.
                mArgNodes["Category"] = mCategory.ToString();
            }
        }

        /// <summary>
        /// Currency of monetary values.
        /// </summary>
        public CurrencyEnum Currency {
            get { return mCurrency; }
            set {
                mCurrency = value;
                // Enum arguments are sent as their integer value.
                mArgNodes["Currency"] = ((int)mCurrency).ToString();
            }
        }

        /// <summary>
        /// Exclude names of sellers whose listings are to be excluded from the results.
        /// </summary>
        public IStringCollection ExcludeSellers {
            get { return mExcludeSellers; }
            set { mExcludeSellers = value; }
        }

        /// <summary>
        /// Include names of sellers whose listings are to be included in the results.
        /// </summary>
        public IStringCollection IncludeSellers {
            get { return mIncludeSellers; }
            set { mIncludeSellers = value; }
        }

        /// <summary>
        /// Upper limit of the price range on which to search.
        /// </summary>
        public decimal HighestPrice {
            get { return mHighestPrice; }
            set {
                mHighestPrice = value;
                mArgNodes["HighestPrice"] = mHighestPrice.ToString();
            }
        }

        /// <summary>
        /// Lower limit of the price range on which to search.
        /// </summary>
        public decimal LowestPrice {
            get { return mLowestPrice; }
            set { 
                mLowestPrice = value;
                mArgNodes["LowestPrice"] = mLowestPrice.ToString();
                
            }
        }

        /// <summary>
        /// Item types on which to filter the search.
        /// </summary>
        public eBay.SDK.Model.Item.ItemTypeFilterEnum ItemTypeFilter {
            get { return mItemTypeFilter; }
            set { 
                mItemTypeFilter = value;
                mArgNodes["ItemTypeFilter"] = ((int)mItemTypeFilter).ToString();
            }
        }
      

        /// <summary>
        /// Maximum number of search results per page. Must be between 1 and 200, inclusively.
        /// </summary>
        public int MaxResults {
            get { return mMaxResults; }
            set { 
                mMaxResults = value;
                mArgNodes["MaxResults"] = mMaxResults.ToString();
            }
        }

        /// <summary>
        /// The order in which the AllPartages will be ordered.
        /// </summary>
        public SortOrderEnum Order {
            get { return mSortOrder; }
            set { 
                mSortOrder = value;
                // Unlike the other enum arguments, Order is sent as the member's name rather than
                // its number.
                mArgNodes["Order"] = mSortOrder.ToString();
            }
        }

        /// <summary>
        /// Pattern that sets the "keyword search" criteria for the search.
        /// </summary>
        public string Query {
            get { return mQuery; }
            set { 
                mQuery = value;
                mArgNodes["Query"] = mQuery;
            }
        }

        /// <summary>
        /// Region number on which to search.
        /// </summary>
        public int Region {
            get { return mRegion; }
            set { 
                mRegion = value;
                mArgNodes["Region"] = mRegion.ToString();
            }
        }

        /// <summary>
        /// Indicates if the search pattern should be searched in the description.
        /// </summary>
        public bool SearchInDescription {
            get { return mSearchInDescription; }
            set { 
                mSearchInDescription = value;
                // Booleans are converted with APICall.ToEBayBoolean rather than bool.ToString.
                mArgNodes["SearchInDescription"] = APICall.ToEBayBoolean(mSearchInDescription);
            }
        }

        public bool NowAndNew {
            get { return mNowAndNew; }
            set { 
                mNowAndNew = value;
                mArgNodes["NowAndNew"] = APICall.ToEBayBoolean(mNowAndNew);
            }
        }

        /// <summary>
        /// Implements the logic of determining the type of search to perform.
        /// </summary>
        public eBay.SDK.Model.SearchRangeEnum SearchType {
            get { return mSearchType; }
            set { 
                mSearchType = value;
                mArgNodes["SearchType"] = ((int)mSearchType).ToString();
            }
        }

        /// <summary>
        /// eBay site on which to search.
        /// </summary>
        public SiteIdFilterTypeEnum SiteIdFilterType {
            get { return mSiteIdFilterType; }
            set { 
                mSiteIdFilterType = value;
                mArgNodes["SiteIdFilterType"] = ((int)mSiteIdFilterType).ToString();
            }
        }

        /// <summary>
        /// Index number of the page of search results to return.
        /// </summary>
        public int Skip {
            get { return mSkip; }
            set { 
                mSkip = value;
                mArgNodes["Skip"] = mSkip.ToString();
            }
        }

        /// <summary>
        /// StoreID number of store on which to search.
        /// </summary>
        public int StoreID {
            get { return mStoreID; }
            set { 
                mStoreID = value;
                mArgNodes["StoreID"] = mStoreID.ToString();
            }
        }

        /// <summary>
        /// Identifies the scope of a store search by title.
        /// </summary>
        public string StoreName {
            get { return mStoreName; }
            set { 
                mStoreName = value;
                mArgNodes["StoreName"] = mStoreName;
            }
        }

        /// <summary>
        /// Values for search in store.
        /// </summary>
        public StoreSearchRangeEnum StoreSearch {
            get { return mStoreSearch; }
            set { 
                mStoreSearch = value;
                mArgNodes["StoreSearch"] = ((int)mStoreSearch).ToString();
            }
        }

        /// <summary>
        /// Filter returns only "active" items
        /// </summary>
        public bool ActiveItemsOnly
        {
            get { return mActiveItemsOnly; }
            set
            {
                mActiveItemsOnly = value;
                // The request element is named Active, not ActiveItemsOnly. PayPal, Modifier and
                // ModifierCode below also differ from their property names.
                mArgNodes["Active"] = APICall.ToEBayBoolean(value);
            }
        }

        /// <summary>
        /// Zipcode from which to search
        /// </summary>
        public string PostalCode
        {
            get { return mPostalCode; }
            set
            {
                mPostalCode = value;
                mArgNodes["PostalCode"] = mPostalCode;
            }
        }

        /// <summary>
        /// Filter returns only items that can be paid for using PayPal
        /// </summary>
        public bool PayPalItemsOnly
        {
            get { return mPayPalItemsOnly; }
            set
            {
                mPayPalItemsOnly = value;
                mArgNodes["PayPal"] = APICall.ToEBayBoolean(value);
            }
        }

        /// <summary>
        /// Filter returns only charity program listings
        /// </summary>
        public bool CharityListing
        {
            get { return mCharityListing; }
            set
            {
                mCharityListing = value;
                mArgNodes["CharityListing"] = APICall.ToEBayBoolean(value);
            }
        }

        /// <summary>
        /// this function is for internal use only.
        /// convert CountryFilterTypes enum to the string type format
        /// </summary>
        private string CountryFilterTypeToString(CountryFilterTypes type)
        {
            // Any other value yields an empty string, which is still stored under Modifier and
            // sent.
            string strType = "";
            switch (type)
            {
                case CountryFilterTypes.AvailableToCountry:
                    strType = "ebayavail";
                    break;
                case CountryFilterTypes.LocatedInCountry:
                    strType = "ebayctry";
                    break;
            }
            return strType;
        }

        /// <summary>
        /// Value for filter type by country
        /// </summary>
        public CountryFilterTypes CountryFilterType
        {
            get { return mCountryFilterType; }
            set
            {
                mCountryFilterType = value;
                mArgNodes["Modifier"] = CountryFilterTypeToString(value);
            }
        }

        /// <summary>
        /// Country code used by the country filter.
        /// </summary>
        public int CountryCode
        {
            get { return mCountryCode; }
            set
            {
                mCountryCode = value;
                mArgNodes["ModifierCode"] = mCountryCode.ToString();
            }
        }
        #endregion

        #region Construction

        /// <summary>
        /// Constructor that takes an IApiSession.
        /// </summary>
        /// <param name="mgr">
        /// An instance of <see cref="IApiSession"/>
        /// </param>
        public GetSearchResultsCall(IApiSession mgr) : base(mgr)
        {
           
        }

        public GetSearchResultsCall()
        {
        }

        /// <summary>
        /// Built once for all instances. IsCDataTag checks every argument against it.
        /// </summary>
        static GetSearchResultsCall()
        {
            mCDataTags = new StringCollection();
            mCDataTags.Add("ExcludeSellers");
            mCDataTags.Add("IncludeSellers");
            mCDataTags.Add("Query");
            mCDataTags.Add("StoreName");
        }

        /// <summary>
        /// This is an exact, case-sensitive match on the element name. A new free-text argument
        /// must be added to mCDataTags before it is written as CDATA.
        /// </summary>
        private bool IsCDataTag(string nodeName)
        {
            bool ret = false;
            foreach (string tag in mCDataTags)
            {
                if (tag == nodeName)
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }
        #endregion

        #region Execution

        /// <summary>
        /// Executes the API call and returns an IItemFoundCollection of found items.
        /// </summary>
        public IItemFoundCollection GetSearchResults()
        {
            Verb = "GetSearchResults";

            XmlNode requestNode;
            XmlDocument request = CreateRequestXml(out requestNode);
            
            // The seller lists are folded in right before serialization, so edits made to the
            // collections after other arguments were set are still picked up.
            AddSellerListNode("ExcludeSellers", mExcludeSellers);
            AddSellerListNode("IncludeSellers", mIncludeSellers);

            // Hashtable enumeration order is not defined, so the order of the child elements is
            // not fixed.
            foreach (string nodeName in mArgNodes.Keys)
            {
                XmlUtil.AddChild(request, requestNode, nodeName, (string)mArgNodes[nodeName], this.IsCDataTag(nodeName));
            }

            XmlDocument response = Execute(request);

            XPathNavigator nav = response.CreateNavigator();
            // Overwritten on every execution from the paging summary that accompanies the items.
            mCount = XmlUtil.GetInteger(nav, "/eBay/Search/Count");
            mGrandTotal = XmlUtil.GetInteger(nav, "/eBay/Search/GrandTotal");
            mHasMoreItem = XmlUtil.GetBoolean(nav, "/eBay/Search/HasMoreItems");
            mPageNumber = XmlUtil.GetInteger(nav, "/eBay/Search/PageNumber");

            // Every item is parsed with this call's session. The collection holds one entry per
            // Item node, in response order.
            XPathNodeIterator iter = nav.Select("/eBay/Search/Items/Item");
            IItemFoundCollection items = new ItemFoundCollection();
            while (iter.MoveNext())
            {
                IItemFound item = ItemFound.ParseXmlNode(this.ApiCallSession, iter.Current);
                items.Add(item);
            }

            return items;

        }

        #endregion

        #region Private methods

        /// <summary>
        /// Creates and returns a comma-separated string of seller names.
        /// </summary>
        /// <param name="sellerIdList">
        /// A <see cref="StringCollection"/> of seller names.
        /// </param>
        private static string BuildSellerList(IStringCollection sellerIdList)
        {
            // Joins names with commas: a, b, c gives "a,b,c". The separator is added only once
            // result is non-empty, so empty names at the start disappear: "", b gives "b", while
            // a, "" gives "a,". An empty list gives an empty string.
            string result = "";

            foreach (string seller in sellerIdList)
            {
                if (result.Length != 0)
                {
                    result += ",";
                }
                result += seller;
            }

            return result;
        }

        /// <summary>
        /// Add node
        /// </summary>
        /// <param name="nodeName">
        /// A <see cref="System.String"/> that represents the XmlNode name.
        /// </param>
        /// <param name="sellerList">
        /// The list of sellers to create a comma-separated string from.
        /// </param>
        private void AddSellerListNode(string nodeName, IStringCollection sellerList)
        {
            // An empty list removes its entry. On a reused instance, names sent by a previous
            // execution are therefore not sent again.
            if (sellerList.Count != 0)
            {
                mArgNodes[nodeName] = BuildSellerList(sellerList);
            }
            else
            {
                mArgNodes.Remove(nodeName);
            }
        }

        #endregion
    }
}
