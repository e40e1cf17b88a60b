/*
 * Splits API errors into two classes, system errors and request errors.
 */
namespace eBay.SDK.Model
{
    public enum ApiErrorClasses
    {
        SystemError = 1,
        RequestError = 2,
    }
}
