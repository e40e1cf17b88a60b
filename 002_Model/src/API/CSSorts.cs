namespace eBay.SDK.API
{
	/// <summary>
	/// Sort order of the characteristics sets returned by GetCategory2CS.
	/// </summary>
	public enum CSSorts
	{
		Ascending = 0,
		Descending = 1
	}

	/// <summary>
	/// Key the characteristics sets returned by GetCategory2CS are sorted on.
	/// </summary>
	public enum CSSorters
	{
		CSId = 0,
		CategoryId = 1
	}
}
