/*
 * Builds and sends a GetShippingRates request from the properties set on this call, then turns the
 * response into a collection of shipping rates. The setters store values and mark their names in
 * mSetParams. GetShippingRates reads those values to decide which request elements to write, then
 * calls Execute. It maps each returned ShippingRate element into a ShippingRate object.
 * ShippingDetails must be assigned before the call runs.
 */
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.XPath;

using eBay.SDK.Model;
using eBay.SDK.Model.Sale;
using eBay.SDK.Model.Item;

namespace eBay.SDK.API
{
    /// <summary>
    /// Calculate the shipping cost associated with shipping an item to a user.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class GetShippingRatesCall : APICall, IGetShippingRatesCall
    {
        #region Members

        decimal mPriceSold;
        string mShipToZipcode;
		int mQuantitySold = 0;

        /// <summary>
        /// Records which setters have run, so a PriceSold of zero that was explicitly assigned is
        /// still sent. Entries are only ever added here, so a value once set stays marked for every
        /// later call on this instance.
        /// </summary>
        Hashtable mSetParams = new Hashtable();

        IShippingDetails mShippingDetails = null;

        #endregion

        #region Construction

        /// <summary>
        /// Constructor that takes an IApiSession.
        /// </summary>
        /// <param name="mgr">
        /// An instance of <see cref="IApiSession"/>.
        /// </param>
        public GetShippingRatesCall(IApiSession mgr) : base(mgr)
        {
        }
        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        public GetShippingRatesCall()
        {
        }

        #endregion

        #region Public properties

        public IAPICall ApiCall
        {
            get { return this; }
        }

        /// <summary>
        /// Get or sets the price of the item sold.
        /// </summary>
        public decimal PriceSold
        {
            get { return mPriceSold; }
            set
            {
                mPriceSold = value;
                mSetParams["PriceSold"] = true;
            }
        }

        public int QuantitySold
        {
            get { return mQuantitySold; }
            set { mQuantitySold = value;
                mSetParams["QuantitySold"] = true;
            }
        }

        /// <summary>
        /// Gets or sets the Zip/Postal code of the user.
        /// </summary>
        public string ShipToZipcode
        {
            get { return mShipToZipcode; }
            set
            {
                mShipToZipcode = value;
                mSetParams["ShipToZipcode"] = true;
            }
        }

        public IShippingDetails ShippingDetails
        {
            get { return mShippingDetails; }
            set
            {
                mShippingDetails = value;
                mSetParams["ShippingDetails"] = true;
            }
        }

        #endregion

        #region Execution

        public IShippingRateCollection GetShippingRates()
        {
            // The check comes before any request is built, so a missing ShippingDetails fails fast
            // with nothing sent.
            if (ShippingDetails == null) throw new MissingPropertyException(this.ToString(), "ShippingDetails");
            this.Verb = "GetShippingRates";

            XmlNode requestNode;
            XmlDocument request = CreateRequestXml(out requestNode);

            XmlUtil.AddChild(request, requestNode, "ShipToZipCode", ShipToZipcode);
            if (mSetParams.ContainsKey("PriceSold"))
            {
               XmlUtil.AddChild(request, requestNode, "PriceSold", PriceSold);
            }
			// QuantitySold is chosen by its value rather than by mSetParams, so explicitly setting
			// it to 0 still leaves the element out.
			if(mQuantitySold != 0)
			{
				XmlUtil.AddChild(request, requestNode, "QuantitySold", (long)mQuantitySold);
			}

            eBay.SDK.Model.Sale.ShippingDetails.ToAddItemXml(request, requestNode, ShippingDetails, true, GetEffectiveCompabilityLevel());

            XmlDocument response = Execute(request);
            IShippingRateCollection shippingRateList = new ShippingRateCollection();
            XPathNavigator nav = response.CreateNavigator();
            XPathNodeIterator iter = nav.Select("/eBay/ShippingRates/ShippingRate");
            while (iter.MoveNext())
            {
                // Rebinds the navigator to the current ShippingRate element, so the relative paths
                // below resolve against this rate. The iterator already holds the selection, so
                // the outer navigator is no longer needed.
                nav = iter.Current;
                IShippingRate shippingRate = new ShippingRate();
                shippingRate.InsuranceFee = XmlUtil.GetDecimal(nav, "InsuranceFee");
                shippingRate.ShippingFee = XmlUtil.GetDecimal(nav, "ShippingFee");
                // Error is assigned only when the message element is present, otherwise it keeps
                // the ShippingRate default.
                if (XmlUtil.NodeExists(nav, "ShippingRateErrorMessage"))
                {
                    shippingRate.Error = XmlUtil.GetString(nav, "ShippingRateErrorMessage");
                }
                // Each rate gets a new ShippingDetails holding only the service code, cast from
                // the returned integer, rather than the details that were sent.
                shippingRate.ShippingDetails = new ShippingDetails();
                shippingRate.ShippingDetails.ShippingService =
                    (ShippingServices)XmlUtil.GetInteger(nav,"ShippingService");

                shippingRateList.Add(shippingRate);
            }
            return shippingRateList;
        }

        #endregion
    }
}
