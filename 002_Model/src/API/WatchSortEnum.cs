/*
 * Names the sort orders for a watch list, each with its own fixed integer code.
 */
namespace eBay.SDK.API
{
    public enum WatchSortEnum
    {
        ByItemIdNumber = 1,
        ByAuctionTimeLeft = 3,
        ByCurrentPrice = 4,
        ByItemTitle = 5,
        ByBidCount = 15,
    }
}
