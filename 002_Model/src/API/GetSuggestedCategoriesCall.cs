using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.XPath;

using eBay.SDK.Model;

namespace eBay.SDK.API
{
    /// <summary>
    /// Gets suggested categories based on a keyword.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class GetSuggestedCategoriesCall : APICall, IGetSuggestedCategoriesCall
    {
        #region Constructor
        public GetSuggestedCategoriesCall()
        {
        }

        /// <summary>
        /// Constructor that takes an IApiSession.
        /// </summary>
        public GetSuggestedCategoriesCall(IApiSession mgr)
            : base(mgr)
        {
        }
        #endregion

        #region Public properties

        public IAPICall ApiCall
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Keyword in a query to Category Server.
        /// </summary>
        public string Query
        {
            get
            {
                return this.mQuery;
            }
            set
            {
                // Unlike most of the calls here, setting the value is not recorded anywhere.
                this.mQuery = value;
            }
        }

        #endregion

        #region Execution

        /// <summary>
        /// Executes the API call and returns an ISuggestedCategoryCollection of suggested category items.
        /// </summary>
        public ISuggestedCategoryCollection GetSuggestedCategories()
        {
            this.Verb = "GetSuggestedCategories";

            XmlNode requestNode;
            XmlDocument request = CreateRequestXml(out requestNode);
            // Sent on every call, even when Query was never set.
            XmlUtil.AddChild(request, requestNode, "Query", this.mQuery);

            XmlDocument response = Execute(request);
            XPathNavigator nav = response.CreateNavigator();
            ISuggestedCategoryCollection storeDetails = new SuggestedCategoryCollection();

            // There is no per-item catch here, so a node that fails to parse aborts the whole
            // call. The seller calls instead log and skip such nodes.
            XPathNodeIterator iter = nav.Select("/eBay/SuggestedCategories/SuggestedCategory");
            while (iter.MoveNext())
            {
                ISuggestedCategory item = eBay.SDK.Model.SuggestedCategory.ParseXml(iter.Current);
                storeDetails.Add(item);
            }
            return storeDetails;
        }
        #endregion


        #region Private Members

        /// <summary>
        /// Keyword in a query to Category Server.
        /// </summary>
        private string mQuery;

        #endregion
    }
}
