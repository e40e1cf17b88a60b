using System;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetFinanceOffersCall.
	/// </summary>
	public interface IGetFinanceOffersCall : IAPICall
	{
		/// <summary>
		/// Base call object, typed as IAPICall, which this interface also extends.
		/// </summary>
		IAPICall ApiCall { get; }

		/// <summary>
		/// Gets or sets the last date that finance offers were modified. 
		///    200206201200 (2002-06-20 12:00 hrs) 
		///    200206200630 (2002-06-20 06:30:00 am) 
		///    20020620120101 (2002-06-20 12:01:01 pm).
		/// hh is not inclusive, ss is not inclusive.
		/// </summary>
        DateTime LastModifiedDate { get; set; }

		/// <summary>
		/// Gets or sets Finance Offer Id requested.
		/// </summary>
		int FinanceOfferId { get; set; }

		/// <summary>
		/// Gets a collection of finance offers for a site.
		/// </summary>
		IFinanceOfferCollection GetFinanceOffers();
	}
}
