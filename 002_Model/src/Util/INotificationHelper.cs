/*
 * Turns notification XML text into an INotification and holds an API credential.
 */
using eBay.SDK.Model;

namespace eBay.SDK.Util
{
    /// <summary>
    /// {@inheritdoc Util.INotificationHelper}
    /// </summary>
    public interface INotificationHelper
    {
        IApiCredential ApiCredential { get; set; }
        INotification ParseNotificationXml(string notificationXml);

    }
}
