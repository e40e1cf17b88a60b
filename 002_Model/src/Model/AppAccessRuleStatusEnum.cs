/*
 * Says how an application's access rule stands; zero means no status has been set.
 */
namespace eBay.SDK.Model
{
    public enum AppAccessRuleStatusEnum
    {
        NotSet = 0,
        ExceededHourlyLimit = 1,
        ExceededDailyLimit = 2,
        Other = 3,
    }
}
