/*
 * Sends a verify-only second-chance-item request. The inherited request nodes are built under the
 * verb "VerifyAddSecondChanceItem" and the request is executed. The first /eBay/Item/Fees node, if
 * any, is parsed into the returned fees. Unlike the add-item verify call, nothing from the
 * response is written back onto the call's inputs.
 */
using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Security;

namespace eBay.SDK.API
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class VerifyAddSecondChanceItemCall : eBay.SDK.API.AddSecondChanceItemCall, IVerifyAddSecondChanceItemCall
	{
		public VerifyAddSecondChanceItemCall() : base() { }

        public VerifyAddSecondChanceItemCall(IApiSession mgr) : base(mgr) { }

        public IAddSecondChanceItemCall AddSecondChanceItemCall
        {
            // Returns this object, so inherited members stay reachable through the interface type.
            get { return this; }
        }

        public eBay.SDK.Model.Item.IFees VerifyAddSecondChanceItem()
        {
            this.Verb = "VerifyAddSecondChanceItem";
            XmlNode requestNode;
            XmlDocument request = CreateRequestXml(out requestNode);
            this.AddRequestNodes(requestNode);
                        
            eBay.SDK.Model.Item.IFees retVal = null;
            XmlDocument response = this.Execute(request);

            // Extract any fees
            XPathNavigator nav = response.CreateNavigator();
            XPathNodeIterator iter = nav.Select("/eBay/Item/Fees");
            // Null is returned when the response has no Fees node.
            if (iter.MoveNext())
            {
                retVal = Model.Item.Fees.ParseXml(iter.Current);
            }

            return retVal;
        }
	}
}
