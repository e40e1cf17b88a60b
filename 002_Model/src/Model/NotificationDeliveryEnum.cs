namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for NotificationDeliveryEnum.
	/// </summary>
	public enum NotificationDeliveryEnum
	{
		/// <summary>
		/// Enable is 0, so an unset value reads as Enable.
		/// </summary>
		Enable=0,
		Disable=1
	}
}
