/*
 * Holds a listing's charity name and number, and a donation percent stored as an int, with Clone.
 */
using System;

namespace eBay.SDK.Model
{
    public interface ICharityListingInfo
    {
        ICharityListingInfo Clone();
        IStringCollection ModifiedProperties { get; }
        String CharityName { get; set; }
        int CharityNumber { get; set; }
        int DonationPercent { get; set; }
    }
}
