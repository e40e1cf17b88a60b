/*
 * Builds and sends GetCategories requests and reads category data back from the response. Optional
 * filters live in properties that record their names in mModifiedProperties, and only recorded
 * ones are written into the request, so an unset filter is left out rather than sent as zero.
 * GetCategories asks for full detail and turns each returned category into a model object. The
 * version, minimum reserve price and reserve-allowed methods each send their own filter-free
 * request at detail level zero and read back a single value.
 */
namespace eBay.SDK.API
{
    /// <summary>
    /// Implementation of the eBay GetCategories API call.  Call ApiSession.CreateCall to create a GetCategories 
    /// and then call GetCategories to execute the API call.  Note that a ArgumentException will be thrown if the
    /// ApiSession passed to the contructor is null.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GetCategoriesCall : eBay.SDK.API.APICall, eBay.SDK.API.IGetCategoriesCall
    {
        /// <summary>
        /// Parent category filter. It is sent only once assigned, so an explicit assignment of 0 is
        /// still sent while the untouched default is not.
        /// </summary>
        private int mCategoryParent;
        /// <summary>
        /// Depth limit, sent to eBay only after its setter has run.
        /// </summary>
        private int mLevelLimit;
        private bool mViewAllNodes;

        public GetCategoriesCall()
            : base()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mgr">The ApiSession that is creating this API call.</param>
        public GetCategoriesCall(IApiSession mgr) : base(mgr)
        {

        }

        #region IGetCategoriesCall Members

        public eBay.SDK.API.IAPICall ApiCall
        {
            get { return this; }
        }

        public int CategoryParent
        {
            get
            {
                return mCategoryParent;
            }
            set
            {
                mCategoryParent = value;
                mModifiedProperties.AddUnique("CategoryParent");
            }
        }

        public int LevelLimit
        {
            get
            {
                return mLevelLimit;
            }
            set
            {
                mLevelLimit = value;
                mModifiedProperties.AddUnique("LevelLimit");
            }
        }

        public bool ViewAllNodes
        {
            get
            {
                return mViewAllNodes;
            }
            set
            {
                mViewAllNodes = value;
                mModifiedProperties.AddUnique("ViewAllNodes");
            }
        }

        /// <summary>
        /// Runs the same request as the overload below and drops the version number that comes back
        /// with it.
        /// </summary>
        public eBay.SDK.Model.ICategoryCollection GetCategories()
        {
            int ver;

            return GetCategories(out ver);
        }

        public eBay.SDK.Model.ICategoryCollection GetCategories(out int version)
        {
            // Detail level 1 asks for the category list itself; the single-value methods below use
            // 0.
            this.DetailLevel = 1;
            this.Verb = "GetCategories";

            System.Xml.XmlNode requestNode;
            System.Xml.XmlDocument request = CreateRequestXml(out requestNode);

            // Each filter is added only when its setter ran, so eBay's own defaults apply to the
            // rest.
            if (mModifiedProperties.Contains("CategoryParent"))
            {
                XmlUtil.AddChild(request, requestNode, "CategoryParent", CategoryParent);
            }
            if (mModifiedProperties.Contains("LevelLimit"))
            {
                XmlUtil.AddChild(request, requestNode, "LevelLimit", LevelLimit);
            }

            if (mModifiedProperties.Contains("ViewAllNodes"))
            {
                XmlUtil.AddChild(request, requestNode, "ViewAllNodes", ViewAllNodes);
            }

            System.Xml.XmlDocument response = this.Execute(request);
            System.Xml.XPath.XPathNavigator nav = response.CreateNavigator();
            System.Xml.XPath.XPathNodeIterator iter = nav.Select("/eBay/Categories/Category");

            eBay.SDK.Model.ICategoryCollection categories = new eBay.SDK.Model.CategoryCollection();
            while (iter.MoveNext())
            {
                eBay.SDK.Model.ICategory category = eBay.SDK.Model.Category.ParseXml(iter.Current);
                // The site comes from this call, not from the response, so every category in one
                // result carries the same SiteId.
                category.SiteId = this.SiteId;
                categories.Add(category);
            }

            // The version is read from the same response after the categories and handed back
            // through the out parameter.
            version = XmlUtil.GetInteger(nav, "/eBay/Categories/Version");

            return categories;
        }

        /// <summary>
        /// Sends a separate request at detail level 0 with none of the filters and reads only the
        /// version. Each of the three single-value methods costs one round trip, so calling all
        /// three makes three requests.
        /// </summary>
        public int GetCategoriesVersion()
        {
            this.DetailLevel = 0;
            this.Verb = "GetCategories";

            System.Xml.XmlNode requestNode;
            System.Xml.XmlDocument request = CreateRequestXml(out requestNode);

            System.Xml.XmlDocument response = this.Execute(request);
            System.Xml.XPath.XPathNavigator nav = response.CreateNavigator();
            return XmlUtil.GetInteger(nav, "/eBay/Categories/Version");
        }

        /// <summary>
        /// Same filter-free, detail-level-0 request, reading the minimum reserve price as a
        /// decimal.
        /// </summary>
        public decimal GetMinimumReservePrice()
        {
            this.DetailLevel = 0;
            this.Verb = "GetCategories";

            System.Xml.XmlNode requestNode;
            System.Xml.XmlDocument request = CreateRequestXml(out requestNode);

            System.Xml.XmlDocument response = this.Execute(request);
            System.Xml.XPath.XPathNavigator nav = response.CreateNavigator();
            return XmlUtil.GetDecimal(nav, "/eBay/Categories/MinimumReservePrice");

        }

        /// <summary>
        /// Same request again, this time reading whether reserve prices are allowed.
        /// </summary>
        public bool GetReservePriceAllowed()
        {
            this.DetailLevel = 0;
            this.Verb = "GetCategories";

            System.Xml.XmlNode requestNode;
            System.Xml.XmlDocument request = CreateRequestXml(out requestNode);

            System.Xml.XmlDocument response = this.Execute(request);
            System.Xml.XPath.XPathNavigator nav = response.CreateNavigator();
            return XmlUtil.GetBoolean(nav, "/eBay/Categories/ReservePriceAllowed");

        }
        #endregion
    }
}
