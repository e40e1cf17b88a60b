/*
 * Reads notification preferences for the chosen NotificationRole, with the delivery preference and
 * delivery URL exposed as read-only properties.
 */
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	public interface IGetNotificationPreferencesCall : IAPICall
	{
		IAPICall ApiCall { get; }
		NotificationRoleEnum NotificationRole { get; set; }
		INotificationPreferenceCollection GetNotificationPreferences();
		INotificationDeliveryPreference NotificationDeliveryPreference { get; }
		INotificationDeliveryURL NotificationDeliveryURL { get; }
	}
}
