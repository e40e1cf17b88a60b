/*
 * Star levels for a user; YellowStar is implicitly 1, and BlueStar is 10 even though it is
 * declared third.
 */
namespace eBay.SDK.Model.User
{
    public enum UserStarEnum
    {
        None,
        YellowStar,
        BlueStar = 10,
        TurquoiseStar = 2,
        PurpleStar = 3,
        RedStar = 4,
        GreenStar = 5,
        YellowShootingStar = 6,
        TurquoiseShootingStar = 7,
        PurpleShootingStar = 8,
        RedShootingStar = 9
    }
}
