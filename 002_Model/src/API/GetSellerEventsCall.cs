using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.XPath;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
    /// <summary>
    /// Gets information about item data changes.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class GetSellerEventsCall : APICall, IGetSellerEventsCall
    {
        #region Params Members

        /// <summary>
        /// Each field is sent only after its setter has run; props records which ones have.
        /// </summary>
        DateTime endTimeFrom;
        DateTime endTimeTo;
        DateTime modTimeFrom;
        DateTime modTimeTo;
        DateTime startTimeFrom;
        DateTime startTimeTo;
        bool newItemFilter;
        string userId;

        #endregion
       
        #region Params Properties

        public IAPICall ApiCall {
            get { return this; }
        }

        /// <summary>
        /// Earliest date at which an item can end in the listing.
        /// </summary>
        public DateTime EndTimeFrom {
            get { return endTimeFrom; }
            set { 
                endTimeFrom = value;
                // Once set, a value is sent even if it equals DateTime's default. The mark cannot
                // be removed and persists across executions.
                props["endTimeFrom"] = true;
            }
        }

        /// <summary>
        /// Latest date, after which items in the seller's list will be removed.
        /// </summary>
        public DateTime EndTimeTo {
            get { return endTimeTo; }
            set { 
                endTimeTo = value;
                props["endTimeTo"] = true;
            }
        }

        /// <summary>
        /// Earliest date at which an item can have been modified.
        /// </summary>
        public DateTime ModTimeFrom {
            get { return modTimeFrom; }
            set { 
                modTimeFrom = value;
                props["modTimeFrom"] = true;
            }
        }

        /// <summary>
        /// Latest date at which an item can have been modified.
        /// </summary>
        public DateTime ModTimeTo {
            get { return modTimeTo; }
            set { 
                modTimeTo = value;
                props["modTimeTo"] = true;
            }
        }

        /// <summary>
        /// Earliest date at which an item can start in the listing.
        /// </summary>
        public DateTime StartTimeFrom {
            get { return startTimeFrom; }
            set { 
                startTimeFrom = value;
                props["startTimeFrom"] = true;
            }
        }

        /// <summary>
        /// Latest date at which an item can start in the seller's list.
        /// </summary>
        public DateTime StartTimeTo {
            get { return startTimeTo; }
            set { 
                startTimeTo = value;
                props["startTimeTo"] = true;
            }
        }

        /// <summary>
        /// Setting to restrict results to seller's new item listings.
        /// </summary>
        public bool NewItemFilter {
            get { return newItemFilter; }
            set { 
                newItemFilter = value;
                props["newItemFilter"] = true;
            }
        }

        public string UserId {
            get { return userId; }
            set { 
                userId = value;
                props["userId"] = true;
            }
        }

        #endregion

        #region Construction

        /// <summary>
        /// Constructor that takes an IApiSession.
        /// </summary>
        public GetSellerEventsCall(IApiSession mgr) : base(mgr)
        {
            // With a session, the request defaults to the session's user, and the setter marks it
            // for sending. The parameterless constructor sends no UserId unless one is set.
            this.UserId = mgr.RequestUserId;
        }

        public GetSellerEventsCall()
        {
        }
        #endregion

        Hashtable props = new Hashtable();

        #region Execution

        /// <summary>
        /// Executes the API call and returns an ISellerEventCollection of seller events.
        /// </summary>
        public ISellerEventCollection GetSellerEvents()
        {
            this.Verb = "GetSellerEvents";

            XmlNode requestNode;
            XmlDocument request = CreateRequestXml(out requestNode);
            // Elements are written in this fixed order, and only for keys present in props.
            if (props.ContainsKey("endTimeFrom")) XmlUtil.AddChild(request, requestNode, "EndTimeFrom", endTimeFrom);
            if (props.ContainsKey("endTimeTo")) XmlUtil.AddChild(request, requestNode, "EndTimeTo", endTimeTo);
            if (props.ContainsKey("modTimeFrom")) XmlUtil.AddChild(request, requestNode, "ModTimeFrom", modTimeFrom);
            if (props.ContainsKey("modTimeTo")) XmlUtil.AddChild(request, requestNode, "ModTimeTo", modTimeTo);
            if (props.ContainsKey("startTimeFrom")) XmlUtil.AddChild(request, requestNode, "StartTimeFrom", startTimeFrom);
            if (props.ContainsKey("startTimeTo")) XmlUtil.AddChild(request, requestNode, "StartTimeTo", startTimeTo);
            if (props.ContainsKey("newItemFilter")) XmlUtil.AddChild(request, requestNode, "NewItemFilter", newItemFilter);
            if (props.ContainsKey("userId")) XmlUtil.AddChild(request, requestNode, "UserId", userId);

            XmlDocument response = Execute(request);

            XPathNavigator nav = response.CreateNavigator();
            XPathNodeIterator iter = nav.Select("/eBay/Events/I");
            SellerEventCollection list = new SellerEventCollection();
            while (iter.MoveNext())
            {
                // A bad event is logged, when the session has a log, and then skipped, so one
                // malformed entry does not fail the call. The result may hold fewer events than
                // the response.
                try
                {
                    ISellerEvent change = SellerEvent.ParseXml(iter.Current);
                    list.Add(change);
                }
                catch(Exception ex)
                {
                    if (this.mgr.Log != null)
                    {
                        this.mgr.Log.Write(ex.Message);
                    }
                }
            }
            return list;
        }
        #endregion
    }
}
