/*
 * Asks eBay for the items listed in one category through GetCategoryListings and turns the answer
 * into model objects. Setting a property records its name in mModifiedProperties, and the request
 * carries only recorded values; CategoryId is required. After the response arrives, the method
 * overwrites the paging totals, the category and its subcategories on the object, then returns the
 * found items. These read-only properties therefore describe only the latest call.
 */
namespace eBay.SDK.API
{
    /// <summary>
    /// Implementation of the eBay GetCategoryListings API call.  Call ApiSession.CreateCall to create a GetCategoryListings 
    /// and then call GetCategoryListings to execute the API call.  Note that a ArgumentException will be thrown if the
    /// ApiSession passed to the contructor is null.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GetCategoryListingsCall : eBay.SDK.API.APICall, eBay.SDK.API.IGetCategoryListingsCall
    {
        /// <summary>
        /// Request settings. Each is sent only after its setter has run, so default field values
        /// never reach eBay.
        /// </summary>
        private int mCategoryId;
        private ReturnOrderBys mOrderBy;
        private eBay.SDK.Model.Item.ItemTypeFilterEnum mItemTypeFilter;
        private int mItemsPerPage;
        private int mPageNumber;
        private eBay.SDK.Model.SiteIdFilterTypeEnum mSiteIdFilterType;
        private int mRegionId;
        private string mZip;
        private int mMaxDistance;

        /// <summary>
        /// Results of the last GetCategoryListings call, replaced on each call. mCategory and
        /// mSubCategories are null when the response count is zero.
        /// </summary>
        private eBay.SDK.Model.ICategory mCategory;
        private int mGrandTotal;
        private int mItemsRetrievableCount;
        private bool mHasMoreItems;
        private int mTotalNumberOfPages;
        private eBay.SDK.Model.ICategoryCollection mSubCategories;

        public GetCategoryListingsCall()
            : base()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mgr">The ApiSession that is creating this API call.</param>
        public GetCategoryListingsCall(IApiSession mgr) : base(mgr)
        {
        }

        #region IGetCategoryListingsCall Members

        public eBay.SDK.API.IAPICall ApiCall
        {
            get { return this; }
        }
        public int CategoryId
        {
            get
            {
                return mCategoryId;
            }
            set
            {
                mCategoryId = value;
                mModifiedProperties.AddUnique("CategoryId");
            }
        }

        public int RegionId
        {
            get
            {
                return mRegionId;
            }
            set
            {
                mRegionId = value;
                mModifiedProperties.AddUnique("RegionId");
            }
        }

        public eBay.SDK.Model.SiteIdFilterTypeEnum SiteIdFilterType
        {
            get
            {
                return mSiteIdFilterType;
            }
            set
            {
                mSiteIdFilterType = value;
                mModifiedProperties.AddUnique("SiteIdFilterType");
            }
        }

        /// <summary>
        /// Sent only when set. Calling again with a new value replaces every result property on
        /// this object.
        /// </summary>
        public int PageNumber
        {
            get
            {
                return mPageNumber;
            }
            set
            {
                mPageNumber = value;
                mModifiedProperties.AddUnique("PageNumber");
            }
        }

        public int ItemsPerPage
        {
            get
            {
                return mItemsPerPage;
            }
            set
            {
                mItemsPerPage = value;
                mModifiedProperties.AddUnique("ItemsPerPage");
            }
        }

        /// <summary>
        /// Sent as the enum's integer value, as is OrderBy, so renumbering ItemTypeFilterEnum or
        /// ReturnOrderBys changes what eBay receives.
        /// </summary>
        public eBay.SDK.Model.Item.ItemTypeFilterEnum ItemTypeFilter
        {
            get
            {
                return mItemTypeFilter;
            }
            set
            {
                mItemTypeFilter = value;
                mModifiedProperties.AddUnique("ItemTypeFilter");
            }
        }

        public ReturnOrderBys OrderBy
        {
            get
            {
                return mOrderBy;
            }
            set
            {
                mOrderBy = value;
                mModifiedProperties.AddUnique("OrderBy");
            }
        }

        /// <summary>
        /// Zip and MaxDistance are sent independently; nothing here checks that both are given.
        /// </summary>
        public string Zip
        {
            get
            {
                return mZip;
            }
            set
            {
                mZip = value;
                mModifiedProperties.AddUnique("Zip");
            }
        }

        public int MaxDistance
        {
            get
            {
                return mMaxDistance;
            }
            set
            {
                mMaxDistance = value;
                mModifiedProperties.AddUnique("MaxDistance");
            }
        }

        public eBay.SDK.Model.ICategory Category
        {
            get
            {
                return mCategory;
            }
        }

        public int GrandTotal
        {
            get
            {
                return mGrandTotal;
            }
        }

        public int ItemsRetrievableCount
        {
            get
            {
                return mItemsRetrievableCount;
            }
        }

        public bool HasMoreItems
        {
            get
            {
                return mHasMoreItems;
            }
        }

        public int TotalNumberOfPages
        {
            get
            {
                return mTotalNumberOfPages;
            }
        }

        public eBay.SDK.Model.ICategoryCollection SubCategories
        {
            get
            {
                return mSubCategories;
            }
        }

        public eBay.SDK.Model.Item.IItemFoundCollection GetCategoryListings()
        {
            this.Verb = "GetCategoryListings";

            System.Xml.XmlNode requestNode;
            System.Xml.XmlDocument request = CreateRequestXml(out requestNode);

            // The check runs after the request document is created but before any child is added
            // or anything is sent, so a missing CategoryId fails locally with
            // MissingPropertyException.
            if (!mModifiedProperties.Contains("CategoryId"))
            {
                throw new eBay.SDK.Model.MissingPropertyException(this.ToString(), "CategoryId");
            }

            XmlUtil.AddChild(request, requestNode, "CategoryId", mCategoryId);

            if (mModifiedProperties.Contains("ItemsPerPage"))
            {
                XmlUtil.AddChild(request, requestNode, "ItemsPerPage", mItemsPerPage);
            }
            if (mModifiedProperties.Contains("PageNumber"))
            {
                XmlUtil.AddChild(request, requestNode, "PageNumber", mPageNumber);
            }
            if (mModifiedProperties.Contains("ItemTypeFilter"))
            {
                // The int cast sends the numeric enum value rather than its name.
                XmlUtil.AddChild(request, requestNode, "ItemTypeFilter", (int)mItemTypeFilter);
            }
            if (mModifiedProperties.Contains("OrderBy"))
            {
                XmlUtil.AddChild(request, requestNode, "OrderBy", (int)mOrderBy);
            }
            if (mModifiedProperties.Contains("RegionId"))
            {
                XmlUtil.AddChild(request, requestNode, "RegionId", mRegionId);
            }
            if (mModifiedProperties.Contains("Zip"))
            {
                XmlUtil.AddChild(request, requestNode, "Zip", mZip);
            }
            if (mModifiedProperties.Contains("MaxDistance"))
            {
                XmlUtil.AddChild(request, requestNode, "MaxDistance", mMaxDistance);
            }

            System.Xml.XmlDocument response = this.Execute(request);

            System.Xml.XPath.XPathNavigator nav = response.CreateNavigator();

            // The four paging values are read before the count check, so they are refreshed even
            // when no listings come back.
            mGrandTotal = XmlUtil.GetInteger(nav, "/eBay/Listings/GrandTotal");
            mHasMoreItems = XmlUtil.GetBoolean(nav, "/eBay/Listings/HasMoreItems");
            mItemsRetrievableCount = XmlUtil.GetInteger(nav, "/eBay/Listings/ItemsRetrievableCount");
            mTotalNumberOfPages = XmlUtil.GetInteger(nav, "/eBay/Listings/TotalNumberOfPages");

            // Cleared first, so a zero count leaves both null instead of holding the previous
            // call's results.
            mCategory = null;
            mSubCategories = null;

            System.Xml.XPath.XPathNodeIterator nodeIter;

            // A zero count skips building the category and its subcategories; the item loop below
            // runs either way.
            int count = XmlUtil.GetInteger(nav, "/eBay/Listings/Count");

            if (count != 0)
            {
                mCategory = new eBay.SDK.Model.Category();
                string cat = XmlUtil.GetStringTrim(nav, "/eBay/Listings/Category");

                // The category text is split on colons, and its last piece, trimmed, is parsed as
                // the ID. "Books : 267" gives 267, text with no colon is parsed whole, and
                // non-numeric text makes int.Parse throw.
                string[] split = cat.Split(':');
                mCategory.CategoryId = int.Parse(split[split.Length - 1].Trim());

                mCategory.CategoryName = XmlUtil.GetStringTrim(nav, "/eBay/Listings/CategoryTitle");

                mSubCategories = new eBay.SDK.Model.CategoryCollection();

                nodeIter = nav.Select("/eBay/Listings/Subcategories/Subcategory");
                while (nodeIter.MoveNext())
                {
                    // Subcategories are built from three child elements only; their other fields
                    // stay at their defaults.
                    eBay.SDK.Model.ICategory subCat = new eBay.SDK.Model.Category();

                    subCat.CategoryId = XmlUtil.GetInteger(nodeIter.Current, "CategoryId");
                    subCat.CategoryName = XmlUtil.GetStringTrim(nodeIter.Current, "CategoryName");
                    subCat.NumberOfItems = XmlUtil.GetInteger(nodeIter.Current, "NumberOfItems");

                    mSubCategories.Add(subCat);
                }
            }

            eBay.SDK.Model.Item.IItemFoundCollection items = new eBay.SDK.Model.Item.ItemFoundCollection();

            nodeIter = nav.Select("/eBay/Listings/Items/Item");
            while (nodeIter.MoveNext())
            {
                // Each item parser receives the call's session as well as the node.
                eBay.SDK.Model.Item.IItemFound item = eBay.SDK.Model.Item.ItemFound.ParseXmlNode(ApiCallSession, nodeIter.Current);
                items.Add(item);
            }

            // When there are no Item elements, an empty collection is returned, never null.
            return items;
        }

        #endregion
    }
}
