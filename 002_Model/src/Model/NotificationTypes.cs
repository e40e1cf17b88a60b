/*
 * Numbers the kinds of notification event, from AuctionEndOfAuction = 0 to FeedbackForSeller = 5.
 */
using eBay.SDK.Model.Item;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.Model
{
    public enum NotificationTypes
    {
        AuctionEndOfAuction=0,
        AuctionCheckoutComplete=1,
        CheckoutBuyerRequestsTotal=2,
        FixedPriceTransaction =3,
        FixedPriceEndOfTransaction=4,
        FeedbackForSeller=5 
    }
}
