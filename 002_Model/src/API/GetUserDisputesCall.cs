using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using eBay.SDK.Model;
using eBay.SDK.Model.User;

namespace eBay.SDK.API
{
    /// <summary>
    /// A class representing the eBay GetUserDisputes API call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class GetUserDisputesCall : APICall, IGetUserDisputesCall
    {
        /// <summary>
        /// Initializes an instance of the GetUserDisputesCall class
        /// </summary>
        public GetUserDisputesCall()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GetUserDisputesCall class
        /// </summary>
        /// <param name="mgr">reference to an ApiSession object</param>
        public GetUserDisputesCall(IApiSession mgr)
            : base(mgr)
        {
        }

        #region Private Declarations

        private IDisputeCollection mDisputesFromBuyer;
        private IDisputeCollection mDisputesFromSeller;

        private DisputeFilters mFilter;
        private DisputeSortTypes mSortType;
        private int mPageNumber;
        private DisputeSortOrders mSortOrder;

        private DisputeSortTypes mSelectedSortType = DisputeSortTypes.DisputeDate;
        private DisputeSortOrders mSelectedSortOrder = DisputeSortOrders.Ascending;
        private int mStartingDisputeNumber;
        private int mEndingDisputeNumber;
        private int mTotalPages;

        #endregion

        #region Public Properties...

        /// <summary>
        /// Gets the IAPICall interface for this implementing class
        /// </summary>
        public IAPICall ApiCall
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Criteria to filter the output based on pending or resolved disputes.
        /// </summary>
        public DisputeFilters Filter
        {
            get { return mFilter; }
            set 
            {
                mFilter = value;
                this.ModifiedProperties.AddUnique("Filter");
            }
        }

        /// <summary>
        /// Option to select sort type on the output summary.
        /// </summary>
        public DisputeSortTypes SortType
        {
            get { return mSortType; }
            set 
            { 
                mSortType = value;
                this.ModifiedProperties.AddUnique("SortType");
            }
        }

        /// <summary>
        /// Option to go to next page of list.
        /// </summary>
        public int PageNumber
        {
            get { return mPageNumber; }
            set 
            {
                this.mPageNumber = value;
                this.ModifiedProperties.AddUnique("PageNumber");
            }
        }

        /// <summary>
        /// The sort order to be used on the output summary.
        /// </summary>
        public DisputeSortOrders SortOrder
        {
            get { return mSortOrder; }
            set 
            { 
                mSortOrder = value;
                this.ModifiedProperties.AddUnique("SortOrder");
            }
        }

        #endregion

        public int GetUserDisputes()
        {
            this.Verb = "GetUserDisputes";

            #region Set CallData...

            XmlNode nodeRequest;
            XmlDocument doc = CreateRequestXml(out nodeRequest);

            if (!this.ModifiedProperties.Contains("PageNumber"))
            {
                throw new SdkException("PageNumber is not set.");
            }

            XmlUtil.AddChild(doc, nodeRequest, "PageNumber", (long)this.mPageNumber);

            if (this.ModifiedProperties.Contains("Filter"))
            {
                XmlUtil.AddChild(doc, nodeRequest, "DisputeFilter", (long)this.mFilter);
            }
            if (this.ModifiedProperties.Contains("SortType"))
            {
                XmlUtil.AddChild(doc, nodeRequest, "DisputeSortType", (long)this.mSortType);
            }
            if (this.ModifiedProperties.Contains("SortOrder"))
            {
                XmlUtil.AddChild(doc, nodeRequest, "SortOrder", (long)this.mSortOrder);
            }

            #endregion
            XmlDocument docResp = Execute(doc);

            XPathNavigator nav = docResp.CreateNavigator();

            #region Results...

            this.mSelectedSortOrder = (DisputeSortOrders)XmlUtil.GetInteger(nav, "eBay/UserDisputes/SelectedSortOrder");
            this.mSelectedSortType = (DisputeSortTypes)XmlUtil.GetInteger(nav, "eBay/UserDisputes/SelectedSortType");
            this.mStartingDisputeNumber = XmlUtil.GetInteger(nav, "/eBay/UserDisputes/StartingDisputeNumber");
            this.mEndingDisputeNumber = XmlUtil.GetInteger(nav, "/eBay/UserDisputes/EndingDisputeNumber");
            this.mTotalPages = XmlUtil.GetInteger(nav, "/eBay/UserDisputes/Pagination/EndPage");

            this.mDisputesFromBuyer = new DisputeCollection();
            this.mDisputesFromSeller = new DisputeCollection();

            XPathNodeIterator it = nav.Select("/eBay/UserDisputes/Disputes/Dispute");

            while (it.MoveNext())
            {
                IDispute dispute = Dispute.FromXml(it.Current);
                int userType = XmlUtil.GetInteger(it.Current, "UserType");
                int disputeWith = XmlUtil.GetInteger(it.Current, "DisputeWith");

                String otherUser = XmlUtil.GetStringTrim(it.Current, "OtherPartyName");

                if (userType == (int)DisputeUserTypes.Buyer)
                {
                    dispute.SellerUserId = this.ApiCallSession.RequestUserId;

                    dispute.BuyerUserId = otherUser;
                    this.mDisputesFromBuyer.Add(dispute);
                }
                else
                {
                    dispute.BuyerUserId = this.ApiCallSession.RequestUserId;

                    dispute.SellerUserId = otherUser;
                    this.mDisputesFromSeller.Add(dispute);
                }
            }

            #endregion
            return this.mDisputesFromSeller.Count + this.mDisputesFromBuyer.Count;
        }

        #region Public Properties...

        /// <summary>
        /// A specific sort order has been determined (due to invalid input or omitted input). This value reflects the sort order in effect.
        /// </summary>
        public DisputeSortOrders SelectedSortOrder
        {
            get { return mSelectedSortOrder; } 
        }

        /// <summary>
        /// A specific sort type has been determined (due to invalid input or omitted input). This value reflects the sort order in effect.
        /// </summary>
        public DisputeSortTypes SelectedSortType
        {
            get { return mSelectedSortType; } 
        }

        /// <summary>
        /// A collection of disputes from buyers.  This is only set if the requesting user is a seller.
        /// </summary>
        public IDisputeCollection DisputesFromBuyer
        {
            get { return mDisputesFromBuyer; }
        }

        /// <summary>
        /// A collection if disputes from sellers.  This is only set if the requesting user is a buyer.
        /// </summary>
        public IDisputeCollection DisputesFromSeller
        {
            get { return mDisputesFromSeller; }
        }

        /// <summary>
        /// The index of the first dispute that is being displayed by the output (displays results starting at 1).
        /// </summary>
        public int StartingDisputeNumber
        {
            get { return mStartingDisputeNumber; }
        }

        /// <summary>
        /// The index of the last dispute that is being displayed by the output (displays results starting at 1).
        /// </summary>
        public int EndingDisputeNumber
        {
            get { return mEndingDisputeNumber; }
        }

        /// <summary>
        /// The index of the last page of results.
        /// </summary>
        public int TotalPages
        {
            get { return mTotalPages; }
        }

        #endregion
    }
}
