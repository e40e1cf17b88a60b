/*
 * Holds a member message's text and subject, a question type as a plain int, an enum message type,
 * a public-display flag and modified property names.
 */
using System;

namespace eBay.SDK.Model
{
    public interface IMemberMessage
    {
        IStringCollection ModifiedProperties { get; }
        String Text { get; set; }
        String Subject { get; set; }
        int QuestionType { get; set; }
        MemberMessageTypeEnum MessageType { get; set; }
        bool DisplayToPublic { get; set; }
    }
}
