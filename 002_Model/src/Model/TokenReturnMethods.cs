namespace eBay.SDK.Model
{
	/// <summary>
	/// Enumeration for the TokenReturnMethod property of IReturnUrlEntry.
	/// </summary>
	public enum TokenReturnMethods
	{
		/// <summary>
		/// Redirect is 0, so an unset method reads as Redirect.
		/// </summary>
		Redirect,
		FetchToken
	}

}
