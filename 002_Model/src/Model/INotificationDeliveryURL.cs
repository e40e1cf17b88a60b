/*
 * A notification setting that holds the URL that notifications are delivered to.
 */
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
	[Guid("18f118a0-667c-4b74-a5ef-e4ab5133a8aa")]
	public interface INotificationDeliveryURL : eBay.SDK.Model.INotificationSetting
	{
		string DeliveryURL{get;set;}
	}
}
