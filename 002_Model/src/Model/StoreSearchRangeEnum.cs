namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for StoreSearchRangeEnum.
	/// </summary>
	public enum StoreSearchRangeEnum
	{
		SingleStoreAllItems = 0,
		/// <summary>
		/// Implicit after 0: SingleStoreAuctionItems=1, SingleStoreBINItems=2, AllStoresBINItems=3.
		/// </summary>
		SingleStoreAuctionItems,
		SingleStoreBINItems,
		AllStoresBINItems,
	}

}
