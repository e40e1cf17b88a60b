using eBay.SDK.Model;
using eBay.SDK.Model.Catalog;

namespace eBay.SDK.API
{
	/// <summary>
	/// SellingPageUseCases.
	/// </summary>
	/// <remarks>
	/// The element specifies the use-case - 
	/// the type of listings for which the coupon details are retrieved:
	///  SYI - Sell Your Item
	///  RYI - List by Catalog
	///  RELIST - Relist
	/// </remarks>
	public enum SellingPageUseCases
	{
		/// <summary>
		/// Sell Your Item
		/// </summary>
		SYI = 0,
		/// <summary>
		/// List by Catalog
		/// </summary>
		RYI,
		/// <summary>
		/// Relist
		/// </summary>
		RELIST
	}

	/// <summary>
	/// A product family is an collection of Products that have the same attibutes. 
	/// Each Product in a Product Family will have the same qualities. For example, 
	/// Brands are product families. Sony has a series of DVD players, but because they 
	/// are all Sony, they have the same characteristics; they are all made by the same 
	/// company. As with Category-Based search, eBay allows the search to be refined with 
	/// a select set of attributes. With DVD players, Product Families are searchable by 
	/// attributes like brand, price, or storage. Once a Product Family is selected, 
	/// eBay builds the Product's final listing page and Item Specifics from the attributes 
	/// applied in the Product Finder.
	/// 
	/// A Product Selector helps sellers and Buyers refine searches for products. 
	/// It is a quick and easy way to refine big searches into much smaller ones.
	/// </summary>
	public interface IGetProductSellingPagesCall : IAPICall
	{
		/// <summary>
		/// Base call object, typed as IAPICall. Requests and use case are arguments, not
		/// properties, so each call carries its own. SellingPageUseCases starts at SYI = 0, so a
		/// default value means SYI.
		/// </summary>
		IAPICall ApiCall { get; }

		/// <summary>
		/// Gets Product selling pages. 
		/// </summary>
		/// <param name="requests">selling page requests.</param>
		/// <param name="useCase">current use case type.</param>
		IProductSellingPageCollection GetProductSellingPages(ISellingPageRequestCollection requests, SellingPageUseCases useCase);
	}
}
