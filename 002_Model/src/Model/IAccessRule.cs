/*
 * Describes the access rule for one call. It holds the rule's status, hourly and daily soft and
 * hard limits, and the hourly and daily usage values. Clone returns an IAccessRule, and IsSet
 * answers a bool for a string key.
 */
using System;

namespace eBay.SDK.Model
{
    public interface IAccessRule
    {
        IAccessRule Clone();
        String CallName { get; set; }
        String Url { get; set; }
        int EnforceUrl { get; set; }
        DateTime UrlModTime { get; set; }
        DateTime ModTime { get; set; }
        AppAccessRuleStatusEnum RuleCurrentStatus { get; set; }
        AccessRuleStatusEnum RuleStatus { get; set; }
        /// <summary>
        /// Limits and usage share the double type, so each usage value can be compared directly
        /// with its hourly or daily limit.
        /// </summary>
        double HourlySoftLimit { get; set; }
        double HourlyHardLimit { get; set; }
        double DailySoftLimit { get; set; }
        double DailyHardLimit { get; set; }
        double HourlyUsage { get; set; }
        double DailyUsage { get; set; }
        bool CountMode { get; set; }
        bool IsSet(String key);
    }
}
