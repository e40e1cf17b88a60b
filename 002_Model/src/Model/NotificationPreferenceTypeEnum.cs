/*
 * No values are given explicitly, so NONE is 0 and each later name counts up by one, making OUTBID
 * 8. Reordering the names changes their numbers.
 */
namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for NotificationPreferenceTypeEnum.
	/// </summary>
	public enum NotificationPreferenceTypeEnum
	{
		NONE,
		ASK_SELLER_QUESTION,
		AUCTION_CHECKOUT_COMPLETE,
		CHECKOUT_BUYER_REQUESTS_TOTAL,
		EOA,
		FEEDBACK_FOR_SELLER,
		FIXED_PRICE_END_OF_TRANSACTION,
		FIXED_PRICE_TRANSACTION,
		OUTBID,
		SECOND_CHANCE_OFFER,
	}
}
