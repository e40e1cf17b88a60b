using System;

namespace eBay.SDK.Model
{

	/// <summary>
	/// Enumarated Type for control of the sort order in certain calls
	/// </summary>
	public enum SortOrderEnum
	{
		/// <summary>
		/// Implicit values 0 to 5 follow declaration order, so reordering changes them.
		/// </summary>
		MetaEndSort,
		MetaStartSort,
		MetaCurrentPriceSort,
		MetaNewSort,
		MetaLowestPriceSort,
		MetaHighestPriceSort,
	}
}
