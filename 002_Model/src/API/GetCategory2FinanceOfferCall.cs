namespace eBay.SDK.API
{
    /// <summary>
    /// Implementation of the eBay GetCategory2FinanceOffer API call.  Call ApiSession.CreateCall to create a GetCategory2FinanceOffer 
    /// and then call GetCategory2FinanceOffer to execute the API call.  Note that a ArgumentException will be thrown if the
    /// ApiSession passed to the contructor is null.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GetCategory2FinanceOfferCall : eBay.SDK.API.APICall, eBay.SDK.API.IGetCategory2FinanceOfferCall
    {
        /// <summary>
        /// Used both as the modified-property key and as the request element name, so the two must
        /// stay identical.
        /// </summary>
        const string CATEGORY_ID = "CategoryId";

        private int mCategoryId;

        private eBay.SDK.Model.CategoryCollection mFinanceOffers = null;
        private eBay.SDK.Model.IntCollection mGlobalFinanceOfferIDs = null;
        /// <summary>
        /// Starts at SDKUtil.NULL_TIME. It is only sent after the setter has run.
        /// </summary>
        private System.DateTime mLastModifiedDate = SDKUtil.NULL_TIME;
        
        public GetCategory2FinanceOfferCall()
            : base()
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mgr">The ApiSession that is creating this API call.</param>
        public GetCategory2FinanceOfferCall(IApiSession mgr) : base(mgr)
        {

        }

        #region IGetCategory2FinanceOffer Members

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

        public System.DateTime LastModifiedDate
        {
            get
            { return mLastModifiedDate; }
            set
            {
                mLastModifiedDate = value;
                mModifiedProperties.AddUnique("LastModifiedDate");
            }
        }

        /// <summary>
        /// Stays null until a call finds at least one category with an id of 0 or more.
        /// </summary>
        public eBay.SDK.Model.CategoryCollection FinanceOffers
        {
            get
            {
                return mFinanceOffers;
            }
        }

        public eBay.SDK.Model.IntCollection GlobalFinanceOfferIDs
        {
            get
            {
                return mGlobalFinanceOfferIDs;
            }
        }

        /// <summary>
        /// Results are exposed through FinanceOffers and GlobalFinanceOfferIDs, not returned.
        /// </summary>
        public void GetCategory2FinanceOffer()
        {
            this.Verb = "GetCategory2FinanceOffer";

            System.Xml.XmlNode requestNode;
            System.Xml.XmlDocument request = CreateRequestXml(out requestNode);

            if (mModifiedProperties.Contains(CATEGORY_ID))
            {
                XmlUtil.AddChild(request, requestNode, CATEGORY_ID, mCategoryId);
            }

            if (mModifiedProperties.Contains("LastModifiedDate"))
            {
                XmlUtil.AddChild(request, requestNode, "LastModifiedDate", LastModifiedDate);
            }

            // The parsed response is read back through this.Response, not from the value Execute
            // returns.
            this.Execute(request);

            System.Xml.XmlNodeList catNodeList = this.Response.SelectNodes("/eBay/Category2FinanceOffer/Categories/Category", null);
            // Both results are cleared first so a response without matching nodes leaves them null
            // rather than holding an earlier call's data.
            mFinanceOffers = null;
            mGlobalFinanceOfferIDs = null;

            // Loop to get the categories on the list
            foreach (System.Xml.XmlNode catNode in catNodeList)
            {
                // The try covers a whole category. A missing or non-integer id on the category, or
                // on any of its offers, drops that category with all its offers. The remaining
                // categories are still read.
                try
                {
                    // Get category ID
                    int aCategoryId;
                    aCategoryId = int.Parse(catNode.Attributes["id"].Value);

                    // Loop to get the IDs of the finance offers mapped to the category
                    eBay.SDK.Model.IntCollection aNewFinanceOfferIDs = new eBay.SDK.Model.IntCollection();
                    {
                        System.Xml.XmlNodeList FinanceOffersNodes = catNode.SelectNodes("FinanceOffers/FinanceOffer");
                        foreach (System.Xml.XmlNode aFinanceOfferNode in FinanceOffersNodes)
                        {
                            // Get the FinanceOffer ID
                            int aFinanceOfferId;
                            aFinanceOfferId = int.Parse(aFinanceOfferNode.Attributes["id"].Value);
                            // Add FinanceOffer ID to the category's collection
                            aNewFinanceOfferIDs.Add(aFinanceOfferId);
                        }
                    }
                    // Other node may be the Category for global FinanceOffers
                    // If the ID is "-1", then add to the list of Global FinanceOffers
                    // Otherwise, store the category and the FinanceOffers
                    if (aCategoryId >= 0)
                    {
                        // Create new cateogry object
                        eBay.SDK.Model.Category aNewCategory = new eBay.SDK.Model.Category();
                        aNewCategory.CategoryId = aCategoryId;
                        aNewCategory.FinanceOfferIDs = aNewFinanceOfferIDs;

                        // Add category to collections
                        if (mFinanceOffers == null)
                        {
                            // Created lazily, so it stays null when the response has only the
                            // global entry.
                            mFinanceOffers = new eBay.SDK.Model.CategoryCollection();
                        }
                        mFinanceOffers.Add(aNewCategory);
                    }
                    else if (aCategoryId == -1)
                    {
                        // Category -1 carries the global offers. A later -1 node replaces an
                        // earlier one. Ids below -1 match neither branch and are dropped.
                        mGlobalFinanceOfferIDs = aNewFinanceOfferIDs;
                    }
                }
                catch (System.Exception)
                {
                    // Skip categories that cannot be read
                }
            }
        }
        #endregion
    }
}
