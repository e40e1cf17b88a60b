using System;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.XPath;
using System.Collections;

using eBay.SDK.Model;
using eBay.SDK.Model.Item;
using eBay.SDK.Model.User;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.API
{
    /// <summary>
    /// Gets all ended listings during the past 90, or 120 days, depending on the endDate.
    /// </summary>
    /// <remarks>
    /// When used with a seller's user ID and the end dates for the first day of each month, this call can retrieve a list of every item the seller has listed for the past 120 days: the specified amounts include listings for the next 30 days (active or scheduled).
    /// </remarks>
    [ClassInterface(ClassInterfaceType.None)]
    public class GetSellerListCall : APICall, IGetSellerListCall
    {
        #region Params Members

        int days;
        DateTime endDate;
        DateTime endTimeFrom;
        DateTime endTimeTo;
        int itemsPerPage;
        int pageNumber;
        /// <summary>
        /// None is only the getter's default. Sort is sent only after the setter runs, and then as
        /// its numeric value.
        /// </summary>
        SellerListSort sort = SellerListSort.None;
        DateTime startTimeFrom;
        DateTime startTimeTo;
        string userId;

        #endregion
       
        #region Params Properties

        public IAPICall ApiCall {
            get { return this; }
        }

        /// <summary>
        /// Number of days ended listings are searched for.
        /// </summary>
        public int Days {
            get { return days; }
            set { 
                days = value;
                props["days"] = true;
            }
        }

        /// <summary>
        /// Date that designates when the call will begin searching to build the requested list of items.
        /// </summary>
        public DateTime EndDate {
            get { return endDate; }
            set { 
                endDate = value;
                props["endDate"] = true;
            }
        }

        /// <summary>
        /// Earliest date at which an item can end in the listing.
        /// </summary>
        public DateTime EndTimeFrom {
            get { return endTimeFrom; }
            set { 
                endTimeFrom = value;
                props["endTimeFrom"] = true;
            }
        }

        /// <summary>
        /// Latest date, after which items in the seller's list will be removed.
        /// </summary>
        public DateTime EndTimeTo {
            get { return endTimeTo; }
            set { 
                endTimeTo = value;
                props["endTimeTo"] = true;
            }
        }

        /// <summary>
        /// Number of items to return per page (maximum of 200)
        /// </summary>
        public int ItemsPerPage {
            get { return itemsPerPage; }
            set { 
                itemsPerPage = value;
                props["itemsPerPage"] = true;
            }
        }

        /// <summary>
        /// Page number of return set.
        /// </summary>
        public int PageNumber {
            get { return pageNumber; }
            set { 
                pageNumber = value;
                props["pageNumber"] = true;
            }
        }

        /// <summary>
        /// Specifies an ordered listing.
        /// </summary>
        public SellerListSort Sort {
            get { return sort; }
            set { 
                sort = value;
                props["sort"] = true;
            }
        }

        /// <summary>
        /// Earliest date at which an item can start in the listing.
        /// </summary>
        public DateTime StartTimeFrom {
            get { return startTimeFrom; }
            set { 
                startTimeFrom = value;
                props["startTimeFrom"] = true;
            }
        }

        /// <summary>
        /// Latest date at which an item can start in the seller's list.
        /// </summary>
        public DateTime StartTimeTo {
            get { return startTimeTo; }
            set { 
                startTimeTo = value;
                props["startTimeTo"] = true;
            }
        }

        /// <summary>
        /// User ID of the seller for whom a list will be retrieved.
        /// </summary>
        public string UserId {
            get { return userId; }
            set { 
                userId = value;
                props["userId"] = true;
            }
        }

        #endregion

        #region Construction

        /// <summary>
        /// Constructor that takes an IApiSession.
        /// </summary>
        public GetSellerListCall(IApiSession mgr) : base(mgr)
        {
            // Seeds UserId from the session, which also marks it for sending. The parameterless
            // constructor leaves it unsent.
            this.UserId = mgr.RequestUserId;
        }

        public GetSellerListCall()
        {
        }

        #endregion

        Hashtable props = new Hashtable();

        #region Execution

        /// <summary>
        /// Executes the API call and returns an IItemCollection of seller items.
        /// </summary>
        public IItemCollection GetSellerList()
        {
            int pages;
            // Convenience overload that discards the total page count.
            return this.GetSellerList(out pages);
        }

        /// <summary>
        /// Executes the API call and returns an IItemCollection of seller items.
        /// </summary>
        public IItemCollection GetSellerList(out int pages)
        {
            this.Verb = "GetSellerList";

            XmlNode requestNode;
            XmlDocument request = CreateRequestXml(out requestNode);
            if (props.ContainsKey("endDate")) XmlUtil.AddChild(request, requestNode, "EndDate", endDate);
            if (props.ContainsKey("endTimeFrom")) XmlUtil.AddChild(request, requestNode, "EndTimeFrom", endTimeFrom);
            if (props.ContainsKey("endTimeTo")) XmlUtil.AddChild(request, requestNode, "EndTimeTo", endTimeTo);
            // Integer arguments are widened to long before being written.
            if (props.ContainsKey("itemsPerPage")) XmlUtil.AddChild(request, requestNode, "ItemsPerPage", (long)itemsPerPage);
            if (props.ContainsKey("pageNumber")) XmlUtil.AddChild(request, requestNode, "PageNumber", (long)pageNumber);
            if (props.ContainsKey("sort")) XmlUtil.AddChild(request, requestNode, "Sort", (long)sort);
            if (props.ContainsKey("startTimeFrom")) XmlUtil.AddChild(request, requestNode, "StartTimeFrom", startTimeFrom);
            if (props.ContainsKey("startTimeTo")) XmlUtil.AddChild(request, requestNode, "StartTimeTo", startTimeTo);
            if (props.ContainsKey("userId")) XmlUtil.AddChild(request, requestNode, "UserId", userId);
            if (props.ContainsKey("days")) XmlUtil.AddChild(request, requestNode, "Days", (long)days);

            XmlDocument response = Execute(request);

            XPathNavigator nav = response.CreateNavigator();
            XPathNodeIterator iter = nav.Select("/eBay/SellerList/Item");
            IItemCollection itemList = new ItemCollection();
            while (iter.MoveNext())
            {
                // A failed item is logged, if the session has a log, and skipped, so the
                // collection may be shorter than the response.
                try
                {
                    IItem item = Item.ParseXml(iter.Current);
                    itemList.Add(item);
                }
                catch(Exception ex)
                {
                    if (this.mgr.Log != null)
                    {
                        this.mgr.Log.Write(ex.Message);
                    }
                }
            }

            iter = nav.Select("/eBay/SellerList/Seller/User");
            // Only the first Seller/User node is used. If there is none, items keep whatever
            // Seller Item.ParseXml gave them.
            if (iter.MoveNext())
            {
                User seller = User.ParseXml(iter.Current);
                foreach (IItem item in itemList)
                {
                    // CLONE the user object for each item..
                    // our app writers might do something that may result in bad data to be written to our repository...
                    // so to prevent that, clone is the solution..
                    item.Seller = (User)seller.Clone();
                }
            }

            // Total pages reported by this response. GetEntireSellerList reads it only from the
            // first page.
            pages = XmlUtil.GetInteger(nav, "/eBay/SellerList/TotalNumberOfPages");

            return itemList;
        }

        /// <summary>
        /// Gets a complete list of seller's items.
        /// </summary>
        public IItemCollection GetEntireSellerList()
        {
            // Going through the setters marks itemsPerPage and pageNumber in props. The later
            // pages rely on that mark.
            this.ItemsPerPage = 200;
            this.PageNumber = 1;

            int pages;
            IItemCollection itemList = GetSellerList(out pages);
            // With pages at 0 or 1, only the first request is made. With 3 pages it requests pages
            // 1, 2 and 3, each with at most 200 items, and appends them in that order.
            for (int i = 2; i <= pages; i++)
            {
                // This assigns the field directly. It is sent only because the PageNumber setter
                // above already marked pageNumber. Afterwards the instance stays on the last page,
                // so a later GetSellerList fetches that page.
                this.pageNumber = i;
                IItemCollection newList = this.GetSellerList();
                foreach (IItem item in newList)
                {
                    itemList.Add(item);
                }
            }

            return itemList;
        }

        #endregion
    }
}
