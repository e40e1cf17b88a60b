/*
 * Builds and sends a verify-only add-item request by reusing the inherited AddItemCall request
 * building under the verb "VerifyAddItem", then reads listing fees from the response. While images
 * are processed, the caller's picture service is replaced by a NullPictureService. A finally block
 * puts the original service back even when checking, building or executing throws. When the
 * response carries fees, the listing fee and its currency are also copied onto the item being
 * added, so the caller sees them on the item as well as in the return value.
 */
using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Security;

namespace eBay.SDK.API
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class VerifyAddItemCall : eBay.SDK.API.AddItemCall, IVerifyAddItemCall
	{
        public VerifyAddItemCall(IApiSession mgr) : base(mgr) { }
        public VerifyAddItemCall() : base() { }

        public IAddItemCall AddItemApiCall
        {
            // Returns this same object, so the inherited add-item members are reached on the very
            // instance being verified.
            get { return this; }
        }


        public eBay.SDK.Model.Item.IFees VerifyAddItem()
        {
            Model.Item.IFees retVal = null;

            // Replace the caller's implementation of IPictureService with 
            // a "null" implementation, to prevent "hosting" of pictures by eBay.
            Model.IPictureService realPictureService = this.PictureService;
            try
            {
                CheckItemToAdd();
                // Runs after CheckItemToAdd. If that check throws, neither the site nor the verb
                // of this call has been changed yet.
                this.SiteId = this.itemToAdd.SiteId;
                                
                this.Verb = "VerifyAddItem";
                XmlNode itemNode;
                XmlDocument request = CreateRequestXml(out itemNode);
                InsertAddItemNodes(request, itemNode, this.itemToAdd, false, false);

                // The replacement is made only after the item nodes are inserted and just before
                // image processing, the one step here that uses the picture service.
                this.PictureService = new NullPictureService();
                this.ProcessItemImages(request, itemNode, this.itemToAdd.PhotoDisplayType);

                XmlDocument response = this.Execute(request);

                // Extract any fees
                XPathNavigator nav = response.CreateNavigator();
                XPathNodeIterator iter = nav.Select("/eBay/Item/Fees");
                // Only the first /eBay/Item/Fees node is read. With no such node the method
                // returns null and leaves EstimatedFees on the item untouched.
                if (iter.MoveNext())
                {
                    retVal = Model.Item.Fees.ParseXml(iter.Current);
                    if (retVal != null)
                    {
                        // The item gets the listing fee and its currency id, not the whole fee
                        // set.
                        this.itemToAdd.EstimatedFees = retVal.ListingFee;
                        this.itemToAdd.EstimatedFeesCurrency = retVal.CurrencyId;
                    }
                }
            }
            finally
            {
                // Replace the original image service.
                this.PictureService = realPictureService;
            }

            return retVal;
        }
	}
}
