/*
 * Order states; Saved, Pending and Deleted use negative values, the rest positive.
 */
namespace eBay.SDK.Model.Sale
{
    public enum OrderStatusEnum
    {
        Saved = -1,
        Pending = -2,
        Active = 1,
        Inactive,
        Completed,
        Cancelled,
        Deleted = -3
    }
}
