using System.Xml;
using eBay.SDK.Model;
using System.Runtime.InteropServices;

namespace eBay.SDK.API
{
    /// <summary>
    /// A class representing the SetSellerPaymentAddress API call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class SetSellerPaymentAddressCall : APICall, ISetSellerPaymentAddressCall
    {
        /// <summary>
        /// Initializes an instance of the SetSellerPaymentAddressCall class
        /// </summary>
        public SetSellerPaymentAddressCall()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SetSellerPaymentAddressCall class
        /// </summary>
        /// <param name="mgr">reference to an ApiSession object</param>
        public SetSellerPaymentAddressCall(IApiSession mgr)
            : base(mgr)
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


        /// <summary>
        /// Sends the address as the seller's payment address. addr must be non-null, and the
        /// response is not read.
        /// </summary>
        public void SetSellerPaymentAddress(IAddress addr)
        {
            this.Verb = "SetSellerPaymentAddress";

            XmlNode nodeRequest;
            XmlDocument doc = CreateRequestXml(out nodeRequest);

            // Every address field is handed to the helper in this fixed order. Whether empty
            // values are skipped is decided inside AddChildHelper.
            AddChildHelper helper = new AddChildHelper(doc, nodeRequest, "", null);
            helper.AddChild("Name", addr.Name);
            helper.AddChild("Street1", addr.Street1);
            helper.AddChild("Street2", addr.Street2);
            helper.AddChild("City", addr.City);
            helper.AddChild("StateOrProvince", addr.StateOrProvince);
            helper.AddChild("Country", addr.Country);
            helper.AddChild("Zip", addr.Zip);
            helper.AddChild("Phone", addr.Phone);

            Execute(doc);
        }
    }
}
