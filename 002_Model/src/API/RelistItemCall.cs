using eBay.SDK.Model;
using eBay.SDK.Model.Item;
using System.Runtime.InteropServices;
using System.Xml;

namespace eBay.SDK.API
{
    /// <summary>
    /// A class representing the RelistItem API call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class RelistItemCall : AddItemCall, IRelistItemCall
    {
        /// <summary>
        /// Initializes a new instance of the RelistItemCall call
        /// </summary>
        /// <param name="mgr">>reference to an ApiSession object</param>
        public RelistItemCall(IApiSession mgr) : base(mgr)
        {
        }

        /// <summary>
        /// Initializes a new instance of the RelistItemCall class
        /// </summary>
        public RelistItemCall()
            : base()
        {
        }

        /// <summary>
        /// Gets the IAddItemCall interface for this implementing class
        /// </summary>
        public IAddItemCall AddItemApiCall
        {
            get
            {
                return this;
            }
        }

        #region Public Declarations

        /// <summary>
        /// If set to true, previous seller's item is linked to the new
        /// relisted item.
        /// </summary>
        private bool relistLink;

        /// <summary>
        /// If set to true, previous seller's item is linked to the new
        /// relisted item.
        /// </summary>
        public bool RelistLink
        {
            get { return relistLink; }
            set
            {
                // mInitProps lets RelistItem tell an explicit false apart from the unset default.
                this.relistLink = value;
                // record which params the caller has set
                mInitProps["RelistLink"] = true;
            }
        }

        #endregion

        /// <summary>
        /// ItemId of the item to be relisted. This can be a different ItemId than
        /// ItemToAdd.ItemId. If the ItemId is not set, the call will fail.
        /// </summary>
        private string mRelistId = null;

        /// <summary>
        /// ItemId of the item to be relisted. This can be a different ItemId than
        /// ItemToAdd.ItemId. If the ItemId is not set, the call will fail.
        /// </summary>
        public string RelistId
        {
            get { return mRelistId; }
            set
            {
                mRelistId = value;
                // record which params the caller has set
                mInitProps["RelistId"] = true;
            }
        }

        /// <summary>
        /// Calls the OrbAPI method RelistItemCall and returns a Fees object associated with the relisted item
        /// </summary>
        /// <returns>Fees object</returns>
        public IFees RelistItem()
        {
            // Requires ItemToAdd to be set, since its SiteId is copied to the call before anything
            // else.
            this.SiteId = itemToAdd.SiteId;
            this.Verb = "RelistItem";

            XmlNode nodeRequest;
            XmlDocument doc = CreateRequestXml(out nodeRequest);

            if (this.ItemToAdd != null)
            {
                // The flags passed here are in the opposite order to ReviseItem's call of the same
                // method.
                this.InsertAddItemNodes(doc, nodeRequest, itemToAdd, false, true);
            }

            if (this.CategoryMappingAllowed)
            {
                XmlUtil.AddChild(doc, nodeRequest, "CategoryMappingAllowed", true);
            }

            string itemId;
            // A non-empty RelistId wins. Otherwise the item is validated and its own RelistId is
            // sent, so the two ids may differ.
            if (this.mRelistId != null && this.mRelistId != "")
            {
                itemId = this.mRelistId;
            }
            else
            {
                this.CheckItemToAdd();
                itemId = this.itemToAdd.RelistId;
            }
            XmlUtil.AddChild(doc, nodeRequest, "ItemId", itemId);


            // RelistLink is sent only when assigned, so an explicit false is sent while the
            // default leaves the element out.
            if (this.mInitProps.ContainsKey("RelistLink"))
            {
                XmlUtil.AddChild(doc, nodeRequest, "RelistLink", relistLink);
            }

            // Images are added after ItemId and RelistLink, so they follow them in the request.
            this.ProcessItemImages(doc, nodeRequest, itemToAdd.PhotoDisplayType);

            return this.ExecuteAddItem(doc);
        }
    }
}
