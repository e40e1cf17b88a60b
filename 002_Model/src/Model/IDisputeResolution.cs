/*
 * Records one dispute resolution by its type, reason and creation time.
 */
using System;

namespace eBay.SDK.Model
{
    public interface IDisputeResolution
    {
        IDisputeResolution Clone();
        ResolutionTypes Type { get; set; }
        DateTime CreateTime { get; set; }
        ResolutionReasons Reason { get; set; }
    }
}
