using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.XPath;

using eBay.SDK.Model;

namespace eBay.SDK.API
{
    /// <summary>
    /// Get details of a store' custom caetgories.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class GetStoreDetailsCall : APICall, IGetStoreDetailsCall
    {
        #region Params Properties

        public IAPICall ApiCall {
            get { return this; }
        }
        #endregion

        #region Params Members

        /// <summary>
        /// eBay User ID of the person whose store you want to return the categories for.
        /// </summary>
        string mStorefrontOwner;

        #endregion

        #region Construction

        public GetStoreDetailsCall()
        {
        }

        /// <summary>
        /// Constructor that takes an IApiSession.
        /// </summary>
        public GetStoreDetailsCall(IApiSession mgr) : base(mgr)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// eBay User ID of the person whose store you want to return the categories for.
        /// </summary>
        public string StorefrontOwner {
            get { return mStorefrontOwner; }
            // Setting the value is not tracked, so it is sent on every call.
            set { mStorefrontOwner = value; }
        }

        #endregion

        #region Execution

        /// <summary>
        /// Executes the API call and returns an ICustomCategoryCollection of the store's custom categories.
        /// </summary>
        public ICustomCategoryCollection GetStoreDetails()
        {
            this.Verb = "GetStoreDetails";

            XmlNode requestNode;
            XmlDocument request = CreateRequestXml(out requestNode);
            // Always added, even when StorefrontOwner is null.
            XmlUtil.AddChild(request, requestNode, "StorefrontOwner", this.StorefrontOwner);

            XmlDocument response = Execute(request);
            XPathNavigator nav = response.CreateNavigator();
            // Parsing of the categories under this path is left to CustomCategoryCollection.
            ICustomCategoryCollection storeDetails = CustomCategoryCollection.ParseXml(nav, "/eBay/StoreDetails/CustomCategories");
            return storeDetails;
        }
        #endregion
    }
}
