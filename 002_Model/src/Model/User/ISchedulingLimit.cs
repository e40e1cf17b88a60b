/*
 * Scheduling limits for a user, held as three settable integer properties.
 */
namespace eBay.SDK.Model.User
{
    /// <summary>
    /// {@inheritdoc Model.ISchedulingLimit}
    /// </summary>
    public interface ISchedulingLimit
    {
        int MaxScheduleTime { get; set; }
        int MinScheduleTime { get; set; }
        int MaxScheduledItems { get; set; }       
    }
}
