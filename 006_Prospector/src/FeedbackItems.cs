using System;
using System.Collections.Generic;

namespace ZalvoTra
{
    // The feedback comments kept for the Leave Feedback dialog (fb.cfg in the data folder).
    public class FeedbackItems
    {
        public List<string> Comments = new List<string>();

        internal static FeedbackItems Load()
        {
            try { return (FeedbackItems)SerializationHelper.DecryptObject(typeof(FeedbackItems), EncryptionKind.None, "fb.cfg") ?? new FeedbackItems(); }
            catch (Exception e) { Logger.LogError("FeedbackItems: " + e.Message); return new FeedbackItems(); }
        }
    }
}
