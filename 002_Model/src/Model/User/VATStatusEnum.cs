/*
 * VAT registration states valued 2 and 3; zero names neither.
 */
namespace eBay.SDK.Model.User
{
    public enum VATStatusEnum
    {
        Registered = 2,
        NotRegistered = 3,
    }
}
