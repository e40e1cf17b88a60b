namespace eBay.SDK.API
{
	/// <summary>
	/// How GetSearchResults filters by country.
	/// </summary>
	public enum CountryFilterTypes
	{
		AvailableToCountry = 0,
		LocatedInCountry = 1
	}
}
