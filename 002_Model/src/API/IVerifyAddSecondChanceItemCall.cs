using eBay.SDK.Model;
using eBay.SDK.Model.Item;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for VerifyAddSecondChanceItem call.
	/// </summary>
	public interface IVerifyAddSecondChanceItemCall : IAddSecondChanceItemCall
	{
		/// <summary>
		/// Typed as IAddSecondChanceItemCall, which this interface extends.
		/// VerifyAddSecondChanceItem returns IFees, like VerifyAddItem.
		/// </summary>
		IAddSecondChanceItemCall AddSecondChanceItemCall { get; }

		/// <summary>
		/// Make a bidder a second chance offer to sell him or her the item 
		/// that he or she was bidding on or bid within a certain time period.
		/// 
		/// To make an item eligible for a second chance offer, the item 
		/// the item-bid-retraction cannot be true and the quantity - 
		/// quantity-fixed-price-sold cannot equal 0 for the item the buyer 
		/// was attempting to purchase. Constructs the request XML.
		/// </summary>
		IFees VerifyAddSecondChanceItem();
	}
}
