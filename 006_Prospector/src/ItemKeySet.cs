/*
 * Abstract holder of one integer (BPID) and four strings (LID, NID, EID, EPW), each exposed
 * through a read-write property over a protected field. Subclasses such as ItemKeyRecord pass all
 * five values through the five-argument constructor. The parameterless constructor leaves the
 * integer at 0 and the strings null.
 */
namespace ZalvoTra
{
    public abstract class ItemKeySet
    {
        #region Fields
        protected int         ai_ID;
        
        protected string      as_LastItemID;
        
        protected string      as_LastTransactionID;

        protected string      as_LastItemEndTime;

        protected string      as_LastWatchedPassword;
        
        #endregion Fields

        #region Constructors & Destructors
        /// <summary>
        /// Public constructor.
        /// </summary>
        public ItemKeySet()
        {
        }

        /// <summary>
        /// Initializes a new instance with the given values.
        /// </summary>
        public ItemKeySet(int bpid, string lid, string nid, string eid, string epw)
        {
            // Each argument is stored as given, with no checks, so null strings and any integer,
            // including zero or negative, are accepted.
            ai_ID = bpid;
            as_LastItemID = lid;
            as_LastTransactionID = nid;
            as_LastItemEndTime = eid;
            as_LastWatchedPassword = epw;
        }
        #endregion Constructors & Destructors

        #region Properties
        /// <summary>
        /// Setters overwrite without validation, like the constructor. Subclasses can also read and
        /// write the protected fields directly, bypassing these properties.
        /// </summary>
        public int BPID
        {
            get
            {
                return this.ai_ID;
            }
            set
            {
                this.ai_ID = value;
            }
        }

        public string LID
        {
            get
            {
                return this.as_LastItemID;
            }
            set
            {
                this.as_LastItemID = value;
            }
        }

        public string NID
        {
            get
            {
                return this.as_LastTransactionID;
            }
            set
            {
                this.as_LastTransactionID = value;
            }
        }
        
        public string EID
        {
            get
            {
                return this.as_LastItemEndTime;
            }
            set
            {
                this.as_LastItemEndTime = value;
            }
        }

        public string EPW
        {
            get
            {
                return this.as_LastWatchedPassword;
            }
            set
            {
                this.as_LastWatchedPassword = value;
            }
        }
        #endregion Properties
    }
}
