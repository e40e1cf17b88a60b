using System;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Summary description for GetFinanceOffersCall.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class GetFinanceOffersCall : APICall, eBay.SDK.API.IGetFinanceOffersCall
	{
		private int mFinanceOfferId;
		/// <summary>
		/// NULL_TIME is only the initial value; the date goes into the request just once its setter
		/// has run.
		/// </summary>
		private System.DateTime mLastModifiedDate = SDKUtil.NULL_TIME;

		public GetFinanceOffersCall() :
			base()
		{
		}

		public GetFinanceOffersCall(IApiSession mgr):
			base(mgr)
		{
		}
		/// <summary>
		/// Returns cast of this class to ApiCall.
		/// </summary>
		public IAPICall ApiCall
		{
			get { return this; }
		}

		/// <summary>
		/// Beginning date range for when the offers were made.
		/// </summary>
		public System.DateTime LastModifiedDate
		{
			get { return mLastModifiedDate; }
			// AddUnique records the name once however often the setter runs; GetFinanceOffers
			// sends only recorded properties.
			set { mLastModifiedDate = value; ModifiedProperties.AddUnique("LastModifiedDate"); }
		}

		/// <summary>
		/// Returns only the offer with the specified finance offer id.
		/// </summary>
		public int FinanceOfferId
		{
			get { return mFinanceOfferId; }
			set { mFinanceOfferId = value; ModifiedProperties.AddUnique("FinanceOfferId"); }
		}

		/// <summary>
		/// Executes the GetFinanceOffers call.
		/// </summary>
		/// <returns>Returns collection of FinanceOffers.</returns>
		public IFinanceOfferCollection GetFinanceOffers()
		{
			Verb = "GetFinanceOffers";

			XmlNode parentNode;
			XmlDocument doc = CreateRequestXml(out parentNode);
			// Both filters are optional; with neither set, the request carries no filter at all.
			if (ModifiedProperties.Contains("LastModifiedDate"))
			{
				XmlUtil.AddChild(doc, parentNode, "LastModifiedDate", this.LastModifiedDate);
			}
			if (ModifiedProperties.Contains("FinanceOfferId"))
			{
				XmlUtil.AddChild(doc, parentNode, "FinanceOfferId", this.FinanceOfferId);
			}

			XmlDocument ackDoc = Execute(doc);
			IFinanceOfferCollection collection = new FinanceOfferCollection();
			// With no FinanceOffer nodes the result is an empty collection, not null.
			XmlNodeList nodes = ackDoc.SelectNodes("/eBay/FinanceOffers/FinanceOffer");
			foreach (XmlNode child in nodes)
			{
				IFinanceOffer offer = FinanceOffer.FromXml(child);
				collection.Add(offer);
			}
			return collection;
		}
	}
}
