/*
 * Account states for a user, each with an explicit value; Unknown is -1 and Suspended is 0, so
 * default(UserStatusEnum) is Suspended.
 */
namespace eBay.SDK.Model.User
{
    public enum UserStatusEnum
    {
        Unknown = -1,
        Suspended = 0,
        Confirmed = 1,
        Unconfirmed = 2,
        Ghost = 3,
        InMaintenance = 4,
        Deleted = 5,
        PendingCreditCardVerification = 6,
        AccountOnHold = 7,
        Merged = 8,
        RegistrationCodeSent = 9,
        PendingTermination = 10,
        FromHalfUnconfirmed = 11,
        FromHalfPendingCreditCardVerification = 12,
        UnconfirmedPassport = 13,
        CCVerifyPassport = 14,
        /// <summary>
        /// Highest value; the values run from -1 to 15 with no gaps.
        /// </summary>
        UnconfirmedExpress = 15
    }
}
