/*
 * Says whether a dispute qualifies for credit; zero means it does not.
 */
namespace eBay.SDK.Model
{
    public enum DisputeCreditEligibilities
    {
        NotEligibleForCredit = 0,
        EligibleForCredit = 1,
    }
}
