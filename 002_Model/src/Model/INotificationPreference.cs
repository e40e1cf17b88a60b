/*
 * A notification setting that turns one NotificationPreferenceTypeEnum kind of notification on or
 * off through Enabled.
 */
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
	[Guid("7f9acec5-f61a-40af-9964-a2a9ca684266")]
	public interface INotificationPreference : eBay.SDK.Model.INotificationSetting
	{
		NotificationPreferenceTypeEnum NotificationPreferenceType{get;set;}
		bool Enabled{get;set;}
	}
}
