/*
 * A notification setting, with the role it inherits from INotificationSetting, that switches
 * delivery on (Enable = 0) or off (Disable = 1).
 */
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
	[Guid("d88ab2ec-cb7b-4ed0-8796-7a89003f7881")]
	public interface INotificationDeliveryPreference : eBay.SDK.Model.INotificationSetting
	{
		NotificationDeliveryEnum NotificationDelivery{get;set;}
	}
}
