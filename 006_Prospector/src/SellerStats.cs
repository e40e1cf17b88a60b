/*
 * Holds a seller's privacy flag and feedback rating as plain read-write values, with no range or
 * consistency checks on either.
 */
namespace ZalvoTra
{
    public class SellerStats
    {
        private bool     bIsPrivate;
        private int  nFdbkRating;
        /// <summary>
        /// Leaves the seller non-private with a rating of 0 until the properties are set.
        /// </summary>
        public SellerStats()
        {
        }

        public SellerStats(bool bIsPrivate, int nFdbkRating)
        {
            this.bIsPrivate = bIsPrivate;
            this.nFdbkRating = nFdbkRating;
        }

        public bool IsPrivate
        {
            get
            {
                return bIsPrivate;
            }
            set
            {
                bIsPrivate = value;
            }
        }
        public int FeedbackRating
        {
            get
            {
                return nFdbkRating;
            }
            set
            {
                nFdbkRating = value;
            }
        }
    }
}
