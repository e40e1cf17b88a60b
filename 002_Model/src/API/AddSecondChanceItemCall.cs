using System;
using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Model;
using eBay.SDK.Model.Item;

namespace eBay.SDK.API
{
    /// <summary>
    /// This call is used to add a listing resulting from second chance offer.
    /// </summary>
    /// <example>
    /// This code example demonstrates how to use AddSecondChanceItemCall:
    /// <code lang=VB>
    /// Function AddSecondChanceItem() As Long
    ///    
    ///    Dim id As Long
    ///    On Error GoTo ErrorHandler
    ///     
    ///    Dim session As New EbayApiSession
    ///    Dim apicall As New AddSecondChanceItemCall(session)
    ///    
    ///    apicall.OriginalItemId = ConstValues.ITEM_ID
    ///    apicall.RecipientBidderUserId = ConstValues.REPAIR_SECOND_CHANCE_BIDDER_4
    ///    apicall.CopyEmailToSeller = False
    ///    apicall.BuyItNowPrice = 5.0  ' optional
    ///    apicall.Duration = 5         ' optional
    ///    
    ///    apicall.AddSecondChanceItem
    ///    id = apicall.ItemId
    /// 
    ///    AddSecondChanceItem = id
    /// 
    /// ContinueLabel:
    ///    Exit Function
    /// 
    /// ErrorHandler:
    ///    print apicall.LastRequest
    ///    print apicall.LastResponse
    ///    print "Line Number: " & Erl()
    ///    MsgBox(Err.Description) 
    ///    id = TestMgr.ConstValues.RELIST_FIXED_PRICE_ITEM_ID
    ///    Resume ContinueLabel
    /// End Function
    /// </code>
    /// </example>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AddSecondChanceItemCall : APICall, IAddSecondChanceItemCall
    {
        #region private members
        /// <summary>
        /// Documented as required, but never checked. It is always sent, null or not.
        /// </summary>
        private String mOriginalItemId;
        private String mRecipientBidderUserId;

        /// <summary>
        /// Sent only once the setter has run, so an unset flag leaves the element out of the
        /// request.
        /// </summary>
        private bool mCopyEmailToSeller;

        #endregion

        #region Constructor
        /// <summary>Constructor. Should be used internally by the SDK.</summary>
        public AddSecondChanceItemCall() { }

        /// <summary>Constructor.</summary>
        /// <param name="mgr">Session state manager. May not be null.</param>
        public AddSecondChanceItemCall(IApiSession mgr) : base(mgr) { }

        #endregion

        #region properties

        /// <summary>
        /// Gets this call as its API call interface.
        /// </summary>
        public IAPICall ApiCall
        {
            get { return this; }
        }

        /// <summary>
        /// required
        /// Gets and sets the ID of the item coming out of second chance negotiation.
        /// </summary>
        public String OriginalItemId
        {
            get { return mOriginalItemId; }
            // ModifiedProperties records which setters ran. AddUnique keeps one entry per name,
            // however many times a property is set.
            set { mOriginalItemId = value; ModifiedProperties.AddUnique("OriginalItemId"); }
        }

        /// <summary>
        /// required
        /// Gets and sets the user ID to whom to send second chance offer.
        /// </summary>
        public String RecipientBidderUserId
        {
            get { return mRecipientBidderUserId; }
            set { mRecipientBidderUserId = value; ModifiedProperties.AddUnique("RecipientBidderUserId"); }
        }

        /// <summary>
        /// Gets and sets the buy it now price of item.
        /// </summary>
        public decimal BuyItNowPrice
        {
            get { return mBuyItNowPrice; }
            set { mBuyItNowPrice = value; ModifiedProperties.AddUnique("BuyItNowPrice"); }
        }

        /// <summary>
        /// Gets and sets a flag a iditing a copy of this message to be sent to eBay.
        /// </summary>
        public bool CopyEmailToSeller
        {
            get { return mCopyEmailToSeller; }
            set { mCopyEmailToSeller = value; ModifiedProperties.AddUnique("CopyEmailToSeller"); }
        }

        /// <summary>
        /// A price left at this default is never sent. Setting it explicitly, even to 0, adds it to
        /// the request.
        /// </summary>
        private decimal mBuyItNowPrice = 0;

        /// <summary>
        /// Always sent: 3 when the caller never sets Duration.
        /// </summary>
        private int mDuration = 3;

        /// <summary>
        /// Gets and sets the duration of the new item.
        /// </summary>
        public int Duration
        {
            get { return mDuration; }
            set { mDuration = value; ModifiedProperties.AddUnique("Duration"); }
        }

        /// <summary>
        /// ItemId, StartTime and EndTime are read-only and are filled only after Execute succeeds.
        /// </summary>
        private String mItemId;

        /// <summary>
        /// Gets the item identifier of item addeded as a result of this call.
        /// </summary>
        public String ItemId
        {
            get { return mItemId; }
        }

        private DateTime mStartTime;

        /// <summary>
        /// Gets the start time of the item.
        /// </summary>
        public DateTime StartTime
        {
            get { return mStartTime; }
        }

        private DateTime mEndTime;

        /// <summary>
        /// Gets the end time of the item.
        /// </summary>
        public DateTime EndTime
        {
            get { return mEndTime; }
        }

        /// <summary>
        /// Filled only when the call fails with error code 488, together with ListedByRequestAppId.
        /// </summary>
        private String mDuplicateItemId = null;

        /// <summary>
        /// Gets the duplicate item ID if the listing is a duplicate.
        /// </summary>
        public String DuplicateItemId
        {
            get { return mDuplicateItemId; }
        }

        private bool mListedByRequestAppId = false;

        /// <summary>
        /// Gets a flag indicating if the item was listed by the same application
        /// if this listing is a duplicate.
        /// </summary>
        public bool ListedByRequestAppId
        {
            get { return mListedByRequestAppId; }
        }
        #endregion

        #region eBaySDK methods
        /// <summary>
        /// Add request nodes.
        /// </summary>
        protected void AddRequestNodes(XmlNode reqNode)
        {
            XmlDocument xml = reqNode.OwnerDocument;

            // These three elements go out on every call, whatever ModifiedProperties holds.
            XmlUtil.AddChild(xml, reqNode, "Duration", mDuration);
            XmlUtil.AddChild(xml, reqNode, "OriginalItemId", mOriginalItemId);
            XmlUtil.AddChild(xml, reqNode, "RecipientBidderUserId", mRecipientBidderUserId);

            // Optional fields are added only when their setter has run, so their defaults never
            // reach the request.
            if (ModifiedProperties.Contains("BuyItNowPrice"))
            {
                XmlUtil.AddChild(xml, reqNode, "BuyItNowPrice", mBuyItNowPrice);
            }
            if (ModifiedProperties.Contains("CopyEmailToSeller"))
            {
                XmlUtil.AddChild(xml, reqNode, "CopyEmailToSeller", mCopyEmailToSeller);
            }
        }


        /// <summary>
        /// This call is used to add a listing resulting from second chance offer.
        /// <para>
        ///  When an auction listing has ended, the seller of that item can, in certain circumstances, make one more sales offer to eligible bidders who were unsuccessful (or "under bidders").
        ///  The underbidder must have expressed interest in the item by bidding on it while the item was still active.
        /// </para>
        /// </summary>
        /// <example>
        /// This code example demonstrates how to use AddSecondChanceItemCall:
        /// <code lang=VB>
        /// Function AddSecondChanceItem() As Long
        ///    
        ///    Dim id As Long
        ///    On Error GoTo ErrorHandler
        ///     
        ///    Dim session As New EbayApiSession
        ///    Dim apicall As New AddSecondChanceItemCall(session)
        ///    
        ///    apicall.OriginalItemId = ConstValues.ITEM_ID
        ///    apicall.RecipientBidderUserId = ConstValues.REPAIR_SECOND_CHANCE_BIDDER_4
        ///    apicall.CopyEmailToSeller = False
        ///    apicall.BuyItNowPrice = 5.0  ' optional
        ///    apicall.Duration = 5         ' optional
        ///    
        ///    apicall.AddSecondChanceItem
        ///    id = apicall.ItemId
        /// 
        ///    AddSecondChanceItem = id
        /// 
        /// ContinueLabel:
        ///    Exit Function
        /// 
        /// ErrorHandler:
        ///    print apicall.LastRequest
        ///    print apicall.LastResponse
        ///    print "Line Number: " & Erl()
        ///    MsgBox(Err.Description) 
        ///    id = TestMgr.ConstValues.RELIST_FIXED_PRICE_ITEM_ID
        ///    Resume ContinueLabel
        /// End Function
        /// </code>
        /// </example>
        /// 
        /// <exception cref="eBay.SDK.Model.APIException">
        /// Can throw this exception if fails.
        /// </exception>
        public IFees AddSecondChanceItem()
        {
            // remember verb
            Verb = "AddSecondChanceItem";

            // create request
            XmlNode root;
            XmlDocument xml = CreateRequestXml(out root);

            AddRequestNodes(root);

            IFees ret = null;

            XPathNavigator nav;

            try
            {
                // Execute runs inside the try so that a 488 failure can record the duplicate
                // details before the exception reaches the caller.
                XmlDocument outXml = Execute(xml);

                nav = outXml.CreateNavigator();
                XPathNodeIterator iterator = nav.Select("/eBay/Item/Fees");
                // Only the first Fees node is parsed. If the response has none, the method returns
                // null while the item fields below are still read.
                if (iterator.MoveNext())
                {
                    ret = Fees.ParseXml(iterator.Current);
                }

                mItemId = XmlUtil.GetString(nav, "/eBay/Item/Id");
                mStartTime = XmlUtil.GetDateTime(nav, "/eBay/Item/StartTime");
                mEndTime = XmlUtil.GetDateTime(nav, "/eBay/Item/EndTime");
            }
            catch (APIException e)
            {
                // 488	This item was already listed with a duplicate Application Code.
                if (e.Code == 488)
                {
                    // Reads the stored Response, because outXml never gets a value when Execute
                    // throws.
                    nav = Response.CreateNavigator();
                    mDuplicateItemId = XmlUtil.GetString(nav, "/eBay/Item/DuplicateItemId");
                    mListedByRequestAppId = XmlUtil.GetBoolean(nav, "/eBay/Item/ListedByRequestAppId");
                }
                // Rethrown in every case, so callers still see the failure and must read
                // DuplicateItemId from the catch side.
                throw e;
            }

            return ret;
        }
        #endregion
    }
}
