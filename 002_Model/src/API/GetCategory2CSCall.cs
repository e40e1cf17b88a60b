/*
 * Fetches the mapping from categories to characteristic sets through the GetCategory2CS request
 * and turns it into model objects. GetCategory2CS sends the request through GetCategory2CSXml and
 * sorts the mapped categories on the client using Sorter and Sort. It then collects the site-wide
 * characteristic sets into SiteWideCSList and stores the response version. AddSiteWideCS reads
 * that list, so it has an effect only after GetCategory2CS has run on the same object.
 * GetGetCategory2CSVersion is a lighter request that reads just the version.
 */
namespace eBay.SDK.API
{
    /// <summary>
    /// Implementation of the eBay GetCategory2CS API call.  Call ApiSession.CreateCall to create a GetCategory2CS 
    /// and then call GetCategory2CS to execute the API call.  Note that a ArgumentException will be thrown if the
    /// ApiSession passed to the contructor is null.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GetCategory2CSCall : eBay.SDK.API.APICall, eBay.SDK.API.IGetCategory2CSCall
    {
        /// <summary>
        /// Element names shared by the request builder and the modified-property tracking.
        /// FROM_VERSION names the tracked property, while VERSION is the element name its value is
        /// sent under.
        /// </summary>
        const string VERSION = "Version";
        const string FROM_VERSION = "FromVersion";

        const string CATEGORY_ID = "CategoryId";

        const string SORTER = "Sorter";
        const string SORT = "Sort";

        /// <summary>
        /// Absolute path of the mapped categories in the response; GetCategory2CS compiles it and
        /// attaches a sort to it.
        /// </summary>
        const string CATEGORY_NODE = "/eBay/Category2CS/Mapped/Categories/Category";

        private int mFromVersion;
        private int mCategoryId;
        private int mVersion;
        /// <summary>
        /// Sorting defaults to ascending by characteristic set ID. These two fields shape only the
        /// client-side sort and are never written into the request.
        /// </summary>
        private CSSorters mSorter = CSSorters.CSId;
        private CSSorts mSort = CSSorts.Ascending;

        /// <summary>
        /// Stays null until a response contains at least one site-wide set.
        /// </summary>
        private eBay.SDK.Model.ICharacteristicSetCollection mSiteWideCSList = null;
        
        public GetCategory2CSCall()
            : base()
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mgr">The ApiSession that is creating this API call.</param>
        public GetCategory2CSCall(IApiSession mgr) : base(mgr)
        {

        }

        #region IGetCategory2CSCall Members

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
                mModifiedProperties.AddUnique(CATEGORY_ID);
            }
        }

        public int FromVersion
        {
            get
            {
                return mFromVersion;
            }
            set
            {
                mFromVersion = value;
                mModifiedProperties.AddUnique(FROM_VERSION);
            }
        }

        public eBay.SDK.API.CSSorters Sorter
        {
            get
            {
                return mSorter;
            }
            set
            {
                mSorter = value;
                mModifiedProperties.AddUnique(SORTER);
            }
        }
        public eBay.SDK.API.CSSorts Sort
        {
            get
            {
                return mSort;
            }
            set
            {
                mSort = value;
                mModifiedProperties.AddUnique(SORT);
            }
        }

        /// <summary>
        /// Read-only; it is filled by either GetCategory2CS or GetGetCategory2CSVersion, whichever
        /// ran last.
        /// </summary>
        public int Version
        {
            get
            {
                return mVersion;
            }
        }

        /// <summary>
        /// Adds a sort key to the compiled XPath expression: either the CSId inside each category's
        /// CharacteristicsSet or the category's own CategoryId child. Keys are compared as text, so
        /// IDs order by characters rather than by value. Ascending gives 10, 100, 9 rather than 9,
        /// 10, 100.
        /// </summary>
        private void AddSortToExpression(System.Xml.XPath.XPathExpression expr)
        {
            string xsorter = mSorter == CSSorters.CSId ? "CharacteristicsSet/CSId" : CATEGORY_ID;
            expr.AddSort(xsorter, mSort == CSSorts.Ascending ? System.Xml.XPath.XmlSortOrder.Ascending : System.Xml.XPath.XmlSortOrder.Descending,
                        System.Xml.XPath.XmlCaseOrder.None, "", System.Xml.XPath.XmlDataType.Text);
        }

        public eBay.SDK.Model.ICategoryCollection GetCategory2CS()
        {
            System.Xml.XmlDocument xmlresponse = GetCategory2CSXml();
            System.Xml.XPath.XPathNavigator nav = xmlresponse.CreateNavigator();

            System.Xml.XPath.XPathExpression expr = nav.Compile(CATEGORY_NODE);
            // The sort must be attached before Select, because the iterator is produced from the
            // expression as it stands at that moment.
            AddSortToExpression(expr);
            System.Xml.XPath.XPathNodeIterator iter = nav.Select(expr);

            eBay.SDK.Model.ICategoryCollection categories = new eBay.SDK.Model.CategoryCollection();
            while(iter.MoveNext())
            {
                eBay.SDK.Model.Category cat = eBay.SDK.Model.Category.ParseXml(iter.Current);
                // The call's SiteId is copied onto both the category and its characteristic set.
                cat.CS.SiteId = cat.SiteId = SiteId;

                categories.Add(cat);
            }

            // A fresh navigator is taken for the second query over the same response.
            nav = xmlresponse.CreateNavigator();
            System.Xml.XPath.XPathNodeIterator iiter = nav.Select("/eBay/Category2CS/SiteWideCSList/CharacteristicsSet");
            while (iiter.MoveNext())
            {
                eBay.SDK.Model.ICharacteristicSet cs = eBay.SDK.Model.Category.ExtractCS(iiter.Current);
                // Created when the first set is found, so SiteWideCSList stays null as long as no
                // response has contained site-wide sets.
                if (mSiteWideCSList == null)
                {
                    mSiteWideCSList = new eBay.SDK.Model.CharacteristicSetCollection();
                }
                mSiteWideCSList.Add(cs);
            }


            // The path is relative to the document and reaches the root eBay element. If the node
            // is missing, versionNode is null and reading InnerText throws; int.Parse also throws
            // on non-numeric text.
            System.Xml.XmlNode versionNode = xmlresponse.SelectSingleNode("eBay/Version");
            mVersion = int.Parse(versionNode.InnerText);

            return categories;
        }

        public eBay.SDK.Model.ICharacteristicSetCollection SiteWideCSList
        {
            get
            {
                return mSiteWideCSList;
            }
        }

        /// <summary>
        /// Builds and sends the request, adding only the filters that were assigned; the
        /// FromVersion value goes out under the element name Version. DetailLevel is not set here,
        /// so it keeps whatever value this object last had.
        /// </summary>
        private System.Xml.XmlDocument GetCategory2CSXml()
        {
            this.Verb = "GetCategory2CS";

            System.Xml.XmlNode requestNode;
            System.Xml.XmlDocument request = CreateRequestXml(out requestNode);

            if (mModifiedProperties.Contains(FROM_VERSION))
            {
                XmlUtil.AddChild(request, requestNode, VERSION, mFromVersion);
            }
            if (mModifiedProperties.Contains(CATEGORY_ID))
            {
                XmlUtil.AddChild(request, requestNode, CATEGORY_ID, mCategoryId);
            }

            System.Xml.XmlDocument response = this.Execute(request);
            return response;
        }

        /// <summary>
        /// Sends the request at detail level 0 with no filters, and stores the version in mVersion
        /// as well as returning it.
        /// </summary>
        public int GetGetCategory2CSVersion()
        {
            this.DetailLevel = 0;
            this.Verb = "GetCategory2CS";

            System.Xml.XmlNode requestNode;
            System.Xml.XmlDocument request = CreateRequestXml(out requestNode);

            System.Xml.XmlDocument response = this.Execute(request);
            System.Xml.XPath.XPathNavigator nav = response.CreateNavigator();
            mVersion = XmlUtil.GetInteger(nav, "/eBay/Version");
            return mVersion;
        }
        #endregion

        /// <summary>
        /// Adds to cat.MappedSiteWideCSIDs the ID of each site-wide set that does not exclude the
        /// category; nothing happens when SiteWideCSList is null. With sets 5 and 7, where 7
        /// excludes this category, only 5 is added.
        /// </summary>
        public void AddSiteWideCS(eBay.SDK.Model.ICategory cat)
        {
            if (SiteWideCSList != null)
            {
                foreach (eBay.SDK.Model.ICharacteristicSet cs in SiteWideCSList)
                {
                    // exclude the cat/cs mapping if the characteristic set excludes this category.
                    if (cs.ExcludedCatIDs.Contains(cat.CategoryId))
                    {
                        continue;
                    }

                    // The ID collection is created only when the first set applies, so a category
                    // excluded by every set is left as it was.
                    if (cat.MappedSiteWideCSIDs == null)
                    {
                        cat.MappedSiteWideCSIDs = new eBay.SDK.Model.IntCollection();
                    }
                    cat.MappedSiteWideCSIDs.Add(cs.CSId);
                }
            }
        }
    }
}
