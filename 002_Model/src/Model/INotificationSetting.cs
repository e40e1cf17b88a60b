/*
 * Base for the notification settings. Role says whether a setting belongs to the Application (0)
 * or to a User (1).
 */
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
	[Guid("a533ac7b-c78c-4e89-b431-e84b60724124")]
	public interface INotificationSetting
	{
		NotificationRoleEnum Role{get;set;}
	}

}
