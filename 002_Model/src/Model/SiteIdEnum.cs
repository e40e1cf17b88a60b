/*
 * Site ids with explicit, non-contiguous numbers, such as Canada = 2 and eBayMotors = 100, with
 * NONE = -1 for no site.
 */
namespace eBay.SDK.Model
{
    public enum SiteIdEnum
    {
		US=0,
		Canada = 2,
		UnitedKingdom= 3,
		Australia=15,
		Austria=16,
		BelgiumFrench=23,
		France=71,
		Germany=77,
		Italy=101,
		BelgiumDutch=123,
		Netherlands=146,
		Spain=186,
		Switzerland=193,
		Taiwan=196,
		China=223,
        eBayMotors=100,
        NONE=-1
    }
}
