/*
 * Names the explanations a dispute can carry. Members are not declared in numeric order, so code
 * should go by their explicit values rather than by declaration position.
 */
namespace eBay.SDK.Model
{
    public enum DisputeExplanations
    {
        BuyerNotResponded = 1,
        BuyerRefusedToPay = 2,
        UnsupportedShippingCountry = 20,
        UnconfirmedAddress = 21,
        UnsupportedPaymentMethod = 22,
        BuyerIsNolongerRegisteredUser = 23,
        OtherReason = 13,
        BuyerReturnedItemForRefund = 5,
        UnresolvableDisagreementOverTerms = 12,
        BuyerNolongerWantsTheItem = 14,
    }
}
