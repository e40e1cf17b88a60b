/*
 * Extends a member message with sender email options, a parent message id and a recipient user id.
 */
using System;

namespace eBay.SDK.Model
{
    public interface IMemberMessagePosted : IMemberMessage
    {
        bool EmailCopyToSender { get; set; }
        bool HideSenderEmailAddress { get; set; }
        int ParentMessageId { get; set; }
        String RecipientUserId { get; set; }
    }
}
