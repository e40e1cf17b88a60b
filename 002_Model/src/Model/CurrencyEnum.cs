/*
 * Names the currencies the model can express, each with a fixed, non-contiguous numeric code.
 */
namespace eBay.SDK.Model
{
    public enum CurrencyEnum
    {
        USDollar = 1,
        CanadianDollar = 2,
        UKPoundSterling = 3,
        AustralianDollar = 5,
        Euro = 7,
        SwissFranc = 13,
        Renminbi = 14,
        TaiwaneseDollar = 41,
    }
}
