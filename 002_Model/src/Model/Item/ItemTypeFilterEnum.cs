/*
 * Numbering starts at 1, so the default value 0 has no name.
 */
namespace eBay.SDK.Model.Item
{
	public enum ItemTypeFilterEnum
	{
		AuctionItemsOnly = 1,
		FixedPriceItems,
		AllItems
	}
}
