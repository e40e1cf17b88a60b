using System;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.XPath;
using System.Collections;

using eBay.SDK.Model;
using eBay.SDK.Model.User;
using eBay.SDK.Model.Sale;
using eBay.SDK.Model.Listing;

namespace eBay.SDK.API
{
    /// <summary>
    /// Retrieves all sales records (and listing IDs for the sold items) of a seller.
    /// </summary>
    /// <remarks>
    /// Returns all of the seller's sales records and Listing IDs (of the sold items) during a range provided by the From and To times.
    /// </remarks>
    [ClassInterface(ClassInterfaceType.None)]
    public class GetSellerTransactionsCall : APICall, IGetSellerTransactionsCall
    {
        #region Params Members

        /// <summary>
        /// Each field is sent only after its setter has marked it in props.
        /// </summary>
        DateTime lastModifiedFrom;
        DateTime lastModifiedTo;
        int transactionsPerPage;
        int pageNumber;

        #endregion
       
        #region Params Properties

        public IAPICall ApiCall {
            get { return this; }
        }

        /// <summary>
        /// Date and time after which seller sales records will be returned.
        /// </summary>
        public DateTime LastModifiedFrom {
            get { return lastModifiedFrom; }
            set { 
                lastModifiedFrom = value;
                props["lastModifiedFrom"] = true;
            }
        }

        /// <summary>
        /// Latest date and time after which sales records will be included in the results.
        /// </summary>
        public DateTime LastModifiedTo {
            get { return lastModifiedTo; }
            set { 
                lastModifiedTo = value;
                props["lastModifiedTo"] = true;
            }
        }

        /// <summary>
        /// Number of listings to return per page (maximum of 200)
        /// </summary>
        public int TransactionsPerPage {
            get { return transactionsPerPage; }
            set { 
                transactionsPerPage = value;
                props["transactionsPerPage"] = true;
            }
        }

        /// <summary>
        /// Page number to be displayed on the returned set. The total number of pages available is calculated and displayed in the TotalNumberOfPages output field.
        /// </summary>
        public int PageNumber {
            get { return pageNumber; }
            set { 
                pageNumber = value;
                props["pageNumber"] = true;
            }
        }

        #endregion

        #region Construction

        /// <summary>
        /// Constructor that takes an IApiSession.
        /// </summary>
        public GetSellerTransactionsCall(IApiSession mgr) : base(mgr)
        {
        }

        public GetSellerTransactionsCall()
        {
        }
        #endregion

        Hashtable props = new Hashtable();

        #region Execution

        /// <summary>
        /// Executes the API call and returns an ISaleCollection of seller transactions.
        /// </summary>
        public ISaleCollection GetSellerTransactions()
        {
            int pages;
            return this.GetSellerTransactions(out pages);
        }

        /// <summary>
        /// Executes the API call and returns an ISaleCollection of seller transactions.
        /// </summary>
        public ISaleCollection GetSellerTransactions(out int pages)
        {
            this.Verb = "GetSellerTransactions";

            XmlNode requestNode;
            XmlDocument request = CreateRequestXml(out requestNode);
            if (props.ContainsKey("lastModifiedFrom")) XmlUtil.AddChild(request, requestNode, "LastModifiedFrom", lastModifiedFrom);
            if (props.ContainsKey("lastModifiedTo")) XmlUtil.AddChild(request, requestNode, "LastModifiedTo", lastModifiedTo);
            // Integers are widened to long before being written.
            if (props.ContainsKey("transactionsPerPage")) XmlUtil.AddChild(request, requestNode, "TransactionsPerPage", (long)transactionsPerPage);
            if (props.ContainsKey("pageNumber")) XmlUtil.AddChild(request, requestNode, "PageNumber", (long)pageNumber);

            XmlDocument response = Execute(request);

            XPathNavigator nav = response.CreateNavigator();

            XPathNodeIterator iter = nav.Select("/eBay/GetSellerTransactionsResult/Transactions/Transaction");
            SaleCollection sales = new SaleCollection();
            while (iter.MoveNext())
            {
                // A failed transaction is logged, if the session has a log, and skipped rather
                // than failing the whole page.
                try
                {
                    ISale sale = Sale.ParseXml(iter.Current);
                    sales.Add(sale);
                }
                catch(Exception ex)
                {
                    if (this.mgr.Log != null)
                    {
                        this.mgr.Log.Write(ex.Message);
                    }
                }
            }

            // Page count from this response. GetAllSellerTransactions reads it only from the first
            // page.
            pages = XmlUtil.GetInteger(nav, "/eBay/GetSellerTransactionsResult/TotalNumberOfPages");

            return sales;

        }

        /// <summary>
        /// Gets a complete list of seller's transactions.
        /// </summary>
        public ISaleCollection GetAllSellerTransactions()
        {
            // Fetches every page at 200 per page. With 3 pages it runs for pages 1, 2 and 3 and
            // appends the results in that order. With 0 or 1 pages only the first request is made.
            this.TransactionsPerPage = 200;
            this.PageNumber = 1;

            int pages;
            ISaleCollection sales = this.GetSellerTransactions(out pages);
            for (int i = 2; i <= pages; i++)
            {
                // PageNumber is left at the last page, so a later GetSellerTransactions call
                // returns that page unless it is reset.
                this.PageNumber = i;
                ISaleCollection newList = this.GetSellerTransactions();
                foreach (ISale sale in newList)
                {
                    sales.Add(sale);
                }
            }

            return sales;
        }

        #endregion
    }
}
