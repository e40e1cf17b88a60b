/*
 * Degrees of merchandising participation, numbered 0 to 2 in declaration order.
 */
namespace eBay.SDK.Model.User
{
    public enum MerchandisingPrefEnum
    {
        NotParticipating,
        ParticipateWithoutViewItems,
        ParticipateWithViewItems
    }
}
