namespace eBay.SDK.API
{
    /// <summary>
    /// Implementation of the eBay GetBidderList API call.  Call ApiSession.CreateCall to create a GetBidderList 
    /// and then call GetBidderList to execute the API call.  Note that a ArgumentException will be thrown if the
    /// ApiSession passed to the contructor is null.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GetBidderListCall : eBay.SDK.API.APICall, eBay.SDK.API.IGetBidderListCall
    {
        /// <summary>
        /// Each setter records its name in mModifiedProperties so GetBidderList can tell a value
        /// the caller set from a field's default. AddUnique keeps one entry per name however often
        /// it is set.
        /// </summary>
        private string mBidderId;
        private int mDays;
        private System.DateTime mEndTimeFrom;
        private System.DateTime mEndTimeTo;
        private bool mIncludeOnlyActiveItems = false;
        private eBay.SDK.Model.User.IUser mBidder = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mgr">The ApiSession used to create the call.</param>
        public GetBidderListCall(IApiSession mgr) : base(mgr)
        {
            // Defaults the bidder to the session's requesting user. Going through the property
            // also marks BidderId as modified. The parameterless constructor leaves it null.
            BidderId = mgr.RequestUserId;
        }

        public GetBidderListCall()
            : base()
        {
        }

        #region IGetBidderListCall Members

        /// <summary>
        /// Returns this instance so callers holding only the interface can reach the APICall
        /// members.
        /// </summary>
        public eBay.SDK.API.IAPICall ApiCall
        {
            get { return this; }
        }

        /// <summary>
        /// The ID of the eBay user to retrieve a list of items the user has bid on.
        /// </summary>
        public string BidderId
        {
            get
            {
                return mBidderId;
            }
            set
            {
                mBidderId = value;
                mModifiedProperties.AddUnique("BidderId");
            }
        }

        /// <summary>
        /// When used with IncludeOnlyActiveItems = false, this setting indicates how far back in time
        /// to retrieve the list of items on which this user has bid.  If not set, eBay defaults this to 30.
        /// </summary>
        public int Days
        {
            get
            {
                return mDays;
            }
            set
            {
                mDays = value;
                mModifiedProperties.AddUnique("Days");
            }
        }

        /// <summary>
        /// If True, the retrieved list will only include items on which the user is currently bidding.
        /// If False, it will include all items on which the user has ever bid.  Defaults to False.
        /// </summary>
        public bool IncludeOnlyActiveItems
        {
            get
            {
                return mIncludeOnlyActiveItems;
            }
            set
            {
                mIncludeOnlyActiveItems = value;
                mModifiedProperties.AddUnique("IncludeOnlyActiveItems");
            }
        }

        /// <summary>
        /// If the call is set to only include active items, this property also limits the list of items
        /// returned to just those whose listings will be ending during this period or later.
        /// If the call is set to include all items, this property limits the list to those whose listings are
        /// ending during this period.
        /// </summary>
        public System.DateTime EndTimeFrom
        {
            get
            {
                return mEndTimeFrom;
            }
            set
            {
                mEndTimeFrom = value;
                mModifiedProperties.AddUnique("EndTimeFrom");
            }
        }

        /// <summary>
        /// This setting is ignored if IncludeOnlyActiveItems is True, otherwise it limits the retrieved list of items
        /// to those with listings ending before this time.
        /// </summary>
        public System.DateTime EndTimeTo
        {
            get
            {
                return mEndTimeTo;
            }
            set
            {
                mEndTimeTo = value;
                mModifiedProperties.AddUnique("EndTimeTo");
            }
        }

        /// <summary>
        /// Read-only. GetBidderList fills it from the HighBidder/User node, so it is null before
        /// the first call and after any response without that node.
        /// </summary>
        public eBay.SDK.Model.User.IUser Bidder
        {
            get
            {
                return mBidder;
            }
        }

        /// <summary>
        /// Will make the GetBidderList API call and return the result.
        /// </summary>
        /// <returns>The result of the GetBidderList call as an IItemCollection</returns>
        public eBay.SDK.Model.Item.IItemCollection GetBidderList()
        {
            this.Verb = "GetBidderList";

            System.Xml.XPath.XPathNodeIterator nodeIter;

            System.Xml.XmlNode requestNode;
            System.Xml.XmlDocument request = CreateRequestXml(out requestNode);

            // UserId is always written, whether or not BidderId was set.
            XmlUtil.AddChild(request, requestNode, "UserId", mBidderId);

            // When only active items are requested, only Active is written. Days, EndTimeFrom and
            // EndTimeTo are left out of the request even if they were set.
            if (mIncludeOnlyActiveItems)
            {
                // Active only ever goes out as true. The false case is expressed by leaving the
                // element out.
                XmlUtil.AddChild(request, requestNode, "Active", mIncludeOnlyActiveItems);
            }
            else
            {
                // Only values set explicitly are sent. Unset ones fall back to the server's
                // defaults instead of going out as 0 or DateTime.MinValue.
                if (mModifiedProperties.Contains("Days"))
                {
                    XmlUtil.AddChild(request, requestNode, "Days", Days);
                }
                if (mModifiedProperties.Contains("EndTimeFrom"))
                {
                    XmlUtil.AddChild(request, requestNode, "EndTimeFrom", EndTimeFrom);
                }
                if (mModifiedProperties.Contains("EndTimeTo"))
                {
                    XmlUtil.AddChild(request, requestNode, "EndTimeTo", EndTimeTo);
                }
            }

            System.Xml.XmlDocument response = this.Execute(request);

            System.Xml.XPath.XPathNavigator nav = response.CreateNavigator();

            nodeIter = nav.Select("/eBay/BidderList/HighBidder/User");
            // Reset before parsing so a bidder from an earlier call on this instance does not
            // survive a response that lacks HighBidder/User.
            mBidder = null;
            // Only the first matching User node is parsed.
            if (nodeIter.MoveNext())
            {
                mBidder = eBay.SDK.Model.User.User.ParseXml(nodeIter.Current);
            }

            // The result is an empty collection, never null, when the response has no Item nodes.
            eBay.SDK.Model.Item.IItemCollection items = new eBay.SDK.Model.Item.ItemCollection();

            nodeIter = nav.Select("/eBay/BidderList/Item");
            while (nodeIter.MoveNext())
            {
                eBay.SDK.Model.Item.IItem item = eBay.SDK.Model.Item.Item.ParseXml(nodeIter.Current);
                items.Add(item);
            }

            return items;
        }

        #endregion
    }
}
