namespace eBay.SDK.API
{
    /// <summary>
    /// Implementation of the eBay GeteBayDetails API call.  Call ApiSession.CreateCall to create a GeteBayDetails 
    /// and then call GeteBayDetails to execute the API call.  Note that a ArgumentException will be thrown if the
    /// ApiSession passed to the contructor is null.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GeteBayDetailsCall : eBay.SDK.API.APICall, eBay.SDK.API.IGeteBayDetailsCall
    {
        /// <summary>
        /// Starts as an empty collection. GeteBayDetails reads its Count, so it must not be null
        /// when the call runs.
        /// </summary>
        private eBay.SDK.Model.IStringCollection detaillist = new eBay.SDK.Model.StringCollection();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mgr">The ApiSession that is creating this API call.</param>
        public GeteBayDetailsCall(IApiSession mgr) : base(mgr)
        {
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public GeteBayDetailsCall()
            : base()
        {
        }

        #region IGeteBayDetailsCall Members

        public eBay.SDK.API.IAPICall ApiCall
        {
            get { return this; }
        }

        public eBay.SDK.Model.IStringCollection DetailList
        {
            get { return detaillist; }
            // Replaces the whole list. The list is read only when GeteBayDetails runs, so later
            // changes to it affect the next call.
            set { detaillist = value; }
        }

        /// <summary>
        /// Makes the GeteBayDetails API call and returns the result.
        /// </summary>
        /// <returns>The result of the GeteBayDetails call as an IDetailCollection</returns>

        public eBay.SDK.Model.IDetailCollection GeteBayDetails()
        {
            this.Verb = "GeteBayDetails";

            // First create an XmlNode that represents the request portion of the XML that is sent to eBay.

            System.Xml.XmlNode requestNode;
            System.Xml.XmlDocument request = CreateRequestXml(out requestNode);

            // An empty list leaves the Details element out entirely, rather than sending an empty
            // one.
            if (detaillist.Count != 0)
            {
                System.Xml.XmlNode de = XmlUtil.AddChild(request, requestNode,"Details" );
                System.Xml.XmlNode detailName;
                foreach (string detailitem in this.detaillist)
                {
                    // One Detail/Name pair per entry, in list order. Duplicates are sent as they
                    // are.
                    detailName = XmlUtil.AddChild(request, de, "Detail");
                    XmlUtil.AddChild(request, detailName, "Name", detailitem);
                }
            }

            System.Xml.XmlDocument response = this.Execute(request);

            // create a navigator to easily parse through the XML.
            System.Xml.XPath.XPathNavigator nav = response.CreateNavigator();

            System.Xml.XPath.XPathNodeIterator nodeIter;
            
            // select the detail nodes
            nodeIter = nav.Select("/eBay/Details/Detail");

            // Create the resulting DetailCollection.
            eBay.SDK.Model.IDetailCollection details = new eBay.SDK.Model.DetailCollection();

            // loop, parse and add details into the DetailCollection.
            while (nodeIter.MoveNext())
            {
                // The result is an empty collection, never null, when the response has no Detail
                // nodes.
                eBay.SDK.Model.IDetail detail = eBay.SDK.Model.Detail.ParseXml(nodeIter.Current);
                details.Add(detail);
            }

            // return the result
            return details;
        }


        #endregion
    }
}
