/*
 * Holds a begin date and an end date, plus read-only modified property names.
 */
using System;

namespace eBay.SDK.Model
{
    public interface IDateRange
    {
        DateTime BeginDate { get; set; }
        DateTime EndDate { get; set; }
        IStringCollection ModifiedProperties { get; }
    }
}
