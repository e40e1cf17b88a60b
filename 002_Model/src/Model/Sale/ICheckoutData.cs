/*
 * Pairs checkout details with checkout status; IItem, IOrder and ISale each expose one.
 */
namespace eBay.SDK.Model.Sale
{
    public interface ICheckoutData
    {
        ICheckoutData Clone();

        ICheckoutDetailsData Details
        {
            get;
            set;
        }

        ICheckoutStatusData Status
        {
            get;
            set;
        }
    }
}
