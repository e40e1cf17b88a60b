/*
 * Holds one dispute message: its id, creation time, text and the source that wrote it.
 */
using System;

namespace eBay.SDK.Model
{
    public interface IDisputeMessage
    {
        IDisputeMessage Clone();
        DateTime CreateTime { get; set; }
        int Id { get; set; }
        DisputeMessageSource Source { get; set; }
        String MessageText { get; set; }
    }
}
