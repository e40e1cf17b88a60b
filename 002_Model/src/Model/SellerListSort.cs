/*
 * A sort direction using default values: None is 0, Descending is 1 and Ascending is 2.
 */
namespace eBay.SDK.Model
{
    public enum SellerListSort
    {
        None,
        Descending,
        Ascending
    }
} 
