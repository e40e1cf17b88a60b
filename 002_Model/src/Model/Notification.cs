/*
 * Holds one notification event: its type, time and seller id, plus the item, sales and feedback it
 * refers to, all as plain read-write properties.
 */
namespace eBay.SDK.Model
{
	using System;
    using System.Xml.XPath;
    using System.Runtime.InteropServices;
    using eBay.SDK.Model.Item;
    using eBay.SDK.Model.Sale;
    using eBay.SDK.Model.Feedback;

    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    public class Notification : INotification
    {
        /// <summary>
        /// All reference fields start null until a caller sets them.
        /// </summary>
        private NotificationTypes mType;
        private DateTime mEventTime;
        private IItem mItem;
        private ISaleCollection mSales;
        private IFeedback mFeedback;
        private string mSellerUserId;

        /// <summary>
        /// The setters only store the value; unlike Order and MyEBayItem, nothing is recorded as
        /// modified.
        /// </summary>
        public NotificationTypes Type
        {
            get { return mType; }
            set { mType = value; }
        }

        public DateTime EventTime
        {
            get { return mEventTime; }
            set { mEventTime = value; }
        }

        public string SellerUserId
        {
            get { return mSellerUserId; }
            set { mSellerUserId = value; }
        }

        public IItem Item
        {
            get { return mItem; }
            set { mItem = value; }
        }

        public ISaleCollection Sales
        {
            get { return mSales; }
            set { mSales = value; }
        }

        public IFeedback Feedback
        {
            get { return mFeedback; }
            set { mFeedback = value; }
        }

        public Notification()
        {
        }
    }
}
