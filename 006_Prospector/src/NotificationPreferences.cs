/*
 * Carries two notification flags, one for being outbid and one for the outcome, along with the
 * inherited ItemKeySet fields; both flags start false, and the parameterless constructor leaves
 * them that way.
 */
namespace ZalvoTra
{
    public class NotificationPreferences : ItemKeySet
    {
        private bool sendOnOutbid = false;
        private bool sendOutcome = false;

        public NotificationPreferences()
        {

        }

        /// <summary>
        /// Passes zero and nulls for the inherited key fields and sets only the two flags.
        /// </summary>
        public NotificationPreferences(bool sendOnOutbid, bool sendOutcome)
            : base(0, null, null, null, null)
        {
            this.sendOnOutbid = sendOnOutbid;
            this.sendOutcome = sendOutcome;
        }

        /// <summary>
        /// Hands the first five arguments to the inherited key fields before setting the flags.
        /// </summary>
        public NotificationPreferences(int bpid, string lid, string nid, string eid, string epw, bool sendOnOutbid, bool sendOutcome)
            : base(bpid, lid, nid, eid, epw)
        {
            this.sendOnOutbid = sendOnOutbid;
            this.sendOutcome = sendOutcome;
        }

        public bool SendOnOutbid
        {
            get
            {
                return this.sendOnOutbid;
            }
            set
            {
                this.sendOnOutbid = value;
            }
        }

        public bool SendOutcome
        {
            get
            {
                return this.sendOutcome;
            }
            set
            {
                this.sendOutcome = value;
            }
        }
    }
}
