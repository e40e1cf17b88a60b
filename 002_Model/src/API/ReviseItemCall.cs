using eBay.SDK.Model;
using eBay.SDK.Model.Item;
using System.Runtime.InteropServices;
using System.Xml;

namespace eBay.SDK.API
{
    /// <summary>
    /// A class representing the ReviseItem API call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class ReviseItemCall : AddItemCall, IReviseItemCall
    {
        /// <summary>
        /// Initializes a new instance of the ReviseItemCall call
        /// </summary>
        /// <param name="mgr">reference to an ApiSession object</param>
        public ReviseItemCall(IApiSession mgr)
            : base(mgr)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ReviseItemCall class
        /// </summary>
        public ReviseItemCall()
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

        /// <summary>
        /// Calls the OrbAPI method ReviseItem and returns a Fees object associated with the revised item
        /// </summary>
        /// <returns>Fees object</returns>
        public IFees ReviseItem()
        {
            // CheckItemToAdd runs first because SiteId and ItemId are both read from itemToAdd.
            this.CheckItemToAdd();
            this.SiteId = itemToAdd.SiteId;

            this.Verb = "ReviseItem";

            XmlNode nodeRequest;
            XmlDocument doc = CreateRequestXml(out nodeRequest);
            // The flags are in the opposite order to RelistItem's call of the same method.
            this.InsertAddItemNodes(doc, nodeRequest, itemToAdd, true, false);

            // The ItemId always comes from the item itself. Unlike RelistItem, there is no
            // separate id to override it.
            XmlUtil.AddChild(doc, nodeRequest, "ItemId", this.itemToAdd.ItemId);

            this.ProcessItemImages(doc, nodeRequest, itemToAdd.PhotoDisplayType);

            return this.ExecuteAddItem(doc);
        }
    }
}
