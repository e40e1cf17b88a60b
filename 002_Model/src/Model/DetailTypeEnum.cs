/*
 * Classifies a detail as unset, fee-free, fixed-fee or range-fee; IDetail.Type holds it.
 */
namespace eBay.SDK.Model
{
    public enum DetailTypeEnum
    {
        NonSet = 0,
        NonFee = 1,
        FixedFee = 2,
        RangeFee = 3,
    }
}
