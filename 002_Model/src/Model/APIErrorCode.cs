/*
 * Maps numeric API error codes to readable names, so a received integer can be cast straight to a
 * member.
 */
namespace eBay.SDK.Model
{
    public enum APIErrorCode
    {
        UnsupportedVerb = 2,
        UnsupportedErrorLevel = 3,
        XmlParseError = 5,
        IntegerOutOfRange = 9,
        NoRequestEntity = 13,
        NoVerbEntity = 14,
        NoDetailLevelEntity = 15,
        NoErrorLevelEntity = 16,
        ItemNotFound = 17,
        NoRequestUserIdEntity = 19,
        NoRequestPasswordEntity = 20,
        UserNotFound = 21,
        InternalError = 24,
        LogoSizeInvalid = 25,
        InvalidSiteID = 26,
        AllowedRequestsForGetUserCallExceeded = 30,
        RequestUserAccountHasBeenClosed = 31,
        RequestedUserIsNotConfirmed = 32,
        UserNotFound2 = 33,
        YourApplicationEncounteredAnError = 34,
        InvalidUserNameOrPassword = 35,
        /// <summary>
        /// These two search-match codes sit far above the rest. Because every value is explicit,
        /// each name stays tied to its number whatever order the members are listed in.
        /// </summary>
        NoMatchFound = 12006,
        TooManyMatchesFound = 12007,
    }
}
