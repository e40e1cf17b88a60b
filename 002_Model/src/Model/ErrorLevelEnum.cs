namespace eBay.SDK.Model
{
	/// <summary>
	/// ErrorLevel sent with a request: how much error detail eBay returns.
	/// </summary>
	public enum ErrorLevelEnum
	{
		NONE = -1,
		LegacyErrors = 0,
		FullErrors = 1
	}
}
