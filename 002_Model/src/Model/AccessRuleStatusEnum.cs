/*
 * Gives an access rule three statuses, with the turned-off case at minus one.
 */
namespace eBay.SDK.Model
{
    public enum AccessRuleStatusEnum
    {
        RuleTurnedOff = -1,
        AppCannotRequest = 0,
        RuleEnabled = 1,
    }
}
