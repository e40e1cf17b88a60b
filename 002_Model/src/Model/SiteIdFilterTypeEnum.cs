namespace eBay.SDK.Model
{
	/// <summary>
	/// SiteIdFilterTypeEnum specifies values of a site id filter.
	/// </summary>
	public enum SiteIdFilterTypeEnum
	{
		
			/// <summary>
			/// No member is 0, so an unset filter type matches no name.
			/// </summary>
			ListedInCurrencyOfSiteID=1,
			LocatedInCountryOfSiteID=2,
            AvailableToCountryOfSiteID=3,
            ListedInSite = 4,
		Belgium=5
	}
}
