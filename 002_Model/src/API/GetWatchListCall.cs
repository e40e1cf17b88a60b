using System;
using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Model;
using eBay.SDK.Model.Item;
using System.Runtime.InteropServices;

namespace eBay.SDK.API
{
    /// <summary>
    /// A class representing the eBay GetWatchList API.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class GetWatchListCall : eBay.SDK.API.APICall, IGetWatchListCall
    {
        /// <summary>
        /// Initializes a new instance of the GetWatchListCall class
        /// </summary>
        /// <param name="mgr">reference to an ApiSession object</param>
        public GetWatchListCall(eBay.SDK.API.IApiSession mgr) : base(mgr)
        {
        }

        /// <summary>
        /// Initializes a new instance of the GetWatchListCall class
        /// </summary>
        public GetWatchListCall()
            : base()
        {
        }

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

        #region Public Properties...

        /// <summary>
        /// The default is reported by the getter but never sent. Only an explicit assignment adds
        /// WatchSort, even when it assigns this same value.
        /// </summary>
        private WatchSortEnum mSortMode = WatchSortEnum.ByAuctionTimeLeft;
        /// <summary>
        /// Option to select sort type on the output summary.
        /// </summary>
        public WatchSortEnum SortMode
        {
            get { return mSortMode; }
            set 
            { 
                mSortMode = value;
                // AddUnique keeps repeated assignments from recording SortMode more than once.
                this.ModifiedProperties.AddUnique("SortMode");
            }
        }

        #endregion

        /// <summary>
        /// Parse eBay XML that represents an Item in a Watch List.
        /// </summary>
        /// <param name="nav">eBay XML pointing to the Item node to be parsed</param>
        /// <returns>IItem with specific http://developer.ebay.com/DevZone/XML/docs/Reference/eBay/GetWatchListCall.html populated</returns>
        internal static Item WatchItem_ParseXml(XPathNavigator nav)
        {
            // Fills only the fields present in a watch list entry; every other Item field keeps
            // its default. Numeric codes are cast straight to enums, so an unknown code becomes an
            // unnamed enum value rather than an error.
            Item item = new Item();
            item.ItemId = XmlUtil.GetString(nav, "Id");
            item.Title = XmlUtil.GetString(nav, "Title");
            item.Type = (ItemTypes)XmlUtil.GetInteger(nav, "Type");
            item.SiteId = (SiteIdEnum)XmlUtil.GetInteger(nav, "SiteId");
            item.BidCount = XmlUtil.GetInteger(nav, "BidCount");
            item.BuyItNowPrice = XmlUtil.GetDecimal(nav, "BuyItNowPrice");
            item.CurrentPrice = XmlUtil.GetDecimal(nav, "CurrentPrice");
            item.GalleryUrl = XmlUtil.GetString(nav, "GalleryURL");
            item.TimeLeft = TimeLeft.ParseXml(nav);
            item.SiteCurrency = (CurrencyEnum)XmlUtil.GetInteger(nav, "SiteCurrency");
            item.Zip = XmlUtil.GetString(nav, "Zip");

            return item;
        }

        /// <summary>
        /// Calls the GetWatchList API for eBay
        /// </summary>
        /// <returns>a collection of IItem objects representing all the items in the list plus their corresponding http://developer.ebay.com/DevZone/XML/docs/Reference/eBay/GetWatchListCall.html property values as populated by the WatchItem_ParseXml function</returns>
        public IItemCollection GetWatchList()
        {
            this.Verb = "GetWatchList";

            XmlNode nodeRequest;
            XmlDocument doc = CreateRequestXml(out nodeRequest);
            if (this.ModifiedProperties.Contains("SortMode"))
            {
                // WatchSort is sent as the enum's numeric value, not its name.
                XmlUtil.AddChild(doc, nodeRequest, "WatchSort", (long)this.SortMode);
            }
            XmlDocument docResp = Execute(doc);
            XPathNavigator nav = docResp.CreateNavigator();
            IItemCollection items = new ItemCollection();

            XPathNodeIterator it;
            it = nav.Select("/eBay/WatchList/Items/Item");
            // A response with no watch list items yields an empty collection, never null.
            while (it.MoveNext())
            {
                IItem item = GetWatchListCall.WatchItem_ParseXml(it.Current);
                items.Add(item);
            }

            return items;
        }
    }
}
