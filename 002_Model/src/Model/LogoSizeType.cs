/*
 * ItemEndCode numbers its codes from 1, so 0 is not a named value; LogoSizeType takes the default
 * values 0 to 2.
 */
namespace eBay.SDK.Model
{
    public enum ItemEndCode
    {
        NotAvailable = 1,
        IncorrectPrice = 2,
        ErrorListing = 3,
        LostOrBroken = 4
    }

    public enum LogoSizeType
    {
		Small,
		Medium,
		Large
    }
}
