/*
 * Role values for notification settings: Application is 0 and User is 1.
 */
namespace eBay.SDK.Model
{
	public enum NotificationRoleEnum
	{
		Application=0,
		User=1
	}
}
