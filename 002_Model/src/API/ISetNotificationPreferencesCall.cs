/*
 * Sends notification preferences together with a delivery mode and URL; SetNotificationPreferences
 * returns a bool.
 */
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	public interface ISetNotificationPreferencesCall : IAPICall
	{
		IAPICall ApiCall { get; }
		INotificationPreferenceCollection Preferences { get; set; }
        NotificationDeliveryEnum NotificationDelivery { get; set; }
        string DeliveryURL { get; set; }
		bool SetNotificationPreferences();
	}
}
