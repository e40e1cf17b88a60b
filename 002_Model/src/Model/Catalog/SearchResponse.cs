/*
 * Holds the outcome of one catalog search request: status, attribute-set id, product count, page
 * information and product families. ParseXml reads it from a navigator on the response element and
 * takes the request id first. It then either sets a no-result status and returns early, or reads
 * the paging attributes from the first AttributeSet child and parses each ProductFamily beneath it
 * through ProductFamily.ParseXml. The parser never fills DataElements or AppData.
 */
using System;
using System.Data;
using System.Xml.XPath;
using System.Runtime.InteropServices;

using eBay.SDK.Configuration;
using eBay.SDK.Model.Common;

namespace eBay.SDK.Model.Catalog
{
    [Serializable()]
    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    public class SearchResponse: ISearchResponse
    {

        #region Private Members

        private int mRequestId = 0;
        /// <summary>
        /// Starts as Success; both paths through ParseXml overwrite it.
        /// </summary>
        private SearchResponseStatus mStatus = SearchResponseStatus.Success;
        private int mCSId = 0;
        private int mNumberOfProducts = 0;
        private int mApproximateNumberOfPages = 0;
        private bool mHasMorePages = false;
        /// <summary>
        /// Stays null on the no-result path of ParseXml. A successful parse with no ProductFamily
        /// elements gives an empty collection instead, so code that reads this property meets both
        /// cases.
        /// </summary>
        private IProductFamilyCollection mProductFamilies = null;
        private IKeyValueCollection mDataElements = null;
        private object mAppData = null;

        #endregion


        #region Interface Methods/Properties
        public int RequestId
        {
            get
            {
                return mRequestId;
            }
            set
            {
                mRequestId = value;
            }
        }

        public SearchResponseStatus Status
        {
            get
            {
                return mStatus;
            }
            set
            {
                mStatus = value;
            }
        }

        public int CSId
        {
            get
            {
                return mCSId;
            }
            set
            {
                mCSId = value;
            }
        }

        public int NumberOfProducts
        {
            get
            {
                return mNumberOfProducts;
            }
            set
            {
                mNumberOfProducts = value;
            }
        }

        public int ApproximateNumberOfPages
        {
            get
            {
                return mApproximateNumberOfPages;
            }
            set
            {
                mApproximateNumberOfPages = value;
            }
        }

        public bool HasMorePages
        {
            get
            {
                return mHasMorePages;
            }
            set
            {
                mHasMorePages = value;
            }
        }

        public IProductFamilyCollection ProductFamilies
        {
            get
            {
                return mProductFamilies;
            }
            set
            {
                mProductFamilies = value;
            }
        }

        public IKeyValueCollection DataElements
        {
            get
            {
                return mDataElements;
            }
            set
            {
                mDataElements = value;
            }
        }

        public object AppData
        {
            get
            {
                return mAppData;
            }
            set
            {
                mAppData = value;
            }
        }

        #endregion


        #region Constructors

        public SearchResponse()
        {
        }

        #endregion


        #region Internal Methods

        internal static ISearchResponse ParseXml(XPathNavigator nav)
        {
            ISearchResponse searchResponse = new SearchResponse();
            // A missing id attribute reads as an empty string, which Int32.Parse rejects with
            // FormatException before any status is decided.
            searchResponse.RequestId = Int32.Parse(nav.GetAttribute("id", ""));
            XPathNodeIterator attrSetIter = nav.Select("AttributeSet");

            // Only the first AttributeSet child is used, and any later ones are skipped.
            if (attrSetIter.MoveNext() == false)
            {
                // No product being returned, check if it is because too many products
                // or no products.
                if (XmlUtil.NodeExists(nav, "TooManyMatchesFound"))
                {
                    // Only the presence of a TooManyMatchesFound node decides between the two
                    // no-result statuses; its content is not read.
                    searchResponse.Status =
                        SearchResponseStatus.TooManyMatchesFound;
                }
                else
                {
                    searchResponse.Status =
                        SearchResponseStatus.NoMatchFound;
                }
                // The early return leaves CSId, NumberOfProducts and ApproximateNumberOfPages at
                // 0, HasMorePages false and ProductFamilies null.
                return searchResponse;
            }
            searchResponse.Status = SearchResponseStatus.Success;
            XPathNavigator attrSet = attrSetIter.Current;

            searchResponse.CSId = Int32.Parse(
                attrSet.GetAttribute("id", ""));
            // All three numeric attributes pass through Int32.Parse, so each must be present and
            // numeric; for example, numProducts="240" gives 240.
            searchResponse.NumberOfProducts = Int32.Parse(
                attrSet.GetAttribute("numProducts", ""));
            searchResponse.ApproximateNumberOfPages = Int32.Parse(
                attrSet.GetAttribute("approximateNumPages", ""));
            // Only the exact text "1" counts as true; "true", "yes" or a missing attribute all
            // give false.
            searchResponse.HasMorePages =
                (attrSet.GetAttribute("hasMore", "") == "1" ? true : false);

            searchResponse.ProductFamilies = new ProductFamilyCollection();
            XPathNodeIterator iter = attrSet.Select("ProductFamily");
            // Families are added in document order.
            while (iter.MoveNext())
            {
                IProductFamily productFamily =
                    ProductFamily.ParseXml(iter.Current);
                searchResponse.ProductFamilies.Add(productFamily);
            }
            return searchResponse;
        }

        #endregion
    }
}
