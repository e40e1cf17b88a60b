using System;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetCategory2FinanceOfferCall.
	/// </summary>
	public interface IGetCategory2FinanceOfferCall : IAPICall
	{
		/// <summary>
		/// Base call object, typed as IAPICall, which this interface also extends.
		/// </summary>
		IAPICall ApiCall { get; }

		/// <summary>
		/// Gets or sets the CategoryId that will be used in this call.
		/// </summary>
		int CategoryId { get; set; }

        /// <summary>
        /// Gets or sets the last date that the category to finance offer mappings
        /// were modified. 
        /// 
        ///    200206201200 (2002-06-20 12:00 hrs) 
        ///    200206200630 (2002-06-20 06:30:00 am) 
        ///    20020620120101 (2002-06-20 12:01:01 pm).
        ///
        /// hh is not inclusive, ss is not inclusive.
        /// </summary>
        DateTime LastModifiedDate { get; set; }

        /// <summary>
        /// Gets a collection of finance offers associated with this category. Includes finance offers 
        /// defined for category inheritance. FinanceOffers represents the specified offers and 
        /// the category inherited offers. If none is defined for specific category, the return 
        /// value is FinanceOffers of none parent category.
        /// If the LastModifiedDate is older than all BM records, the FinanceOffers returned 
        /// contain all IDs and "categoryXXX" is not returned.
        /// If the LastModfiedDate is younger than all BM records, the FinanceOffers returned will be empty.
        /// </summary>
        CategoryCollection FinanceOffers { get; }

        /// <summary>
        /// Gets a list of finance offer IDs defined on this category.  
        /// Finance offer IDs represents all finance offer IDs existing in the system.
        /// If the LastModifiedDate is older than all BM records, the Global finance offer IDs returned 
        /// contain all IDs and "globalXXX" is not returned.
        /// If the LastModfiedDate is younger than all BM records, the Global finance offer IDs returned will be empty.
        /// </summary>
        IntCollection GlobalFinanceOfferIDs { get; }

		/// <summary>
		/// Returns nothing. Results are read afterwards from FinanceOffers and
		/// GlobalFinanceOfferIDs, which are both get-only, so read them only after this call.
		/// </summary>
		void GetCategory2FinanceOffer();
	}
}
