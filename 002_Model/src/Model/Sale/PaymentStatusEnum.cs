/*
 * Payment failure states with explicit values that skip 1, 2 and 6.
 */
namespace eBay.SDK.Model.Sale
{
    public enum PaymentStatusEnum
    {
        NoFailure = 0,
        BuyerECheckBounced = 3,
        BuyerCreditCardFailed = 4,
        BuyerFailedPaymentReportedBySeller = 5,
        InPayPalProcess = 7
    }
}
