using System.Xml.Serialization;

namespace eBay.SDK.Model.Account
{
    /// <summary>
    /// PeriodViewRangeEnum - The period for which account activity is viewed.
    /// </summary>
    public enum PeriodViewRangeEnum
    {
        /// <summary>
        /// The first four members are implicitly 0 to 3; inserting one among them renumbers those
        /// after it.
        /// </summary>
        SinceLastInvoice,
        ForTheLastDay,
        ForActivityBetweenDates,
        EverSinceJoiningEBay,
        ForTheLastWeek = 7,
        ForTheLastTwoWeeks = 14,
        ForTheLastMonth = 30,
        ForTheLast2Months = 60
    }
}
