namespace ZalvoTra
{
	// The rest of BidList: the names its callers use for a lookup and a removal.
	public partial class BidList
	{
		internal object FindBid(string itemId) { return GetBid(itemId); }

		/// <summary>Drops the bid on the item (the bid was cancelled in the bid dialog)</summary>
		internal void RemoveFromImportedQueue(string itemId) { RemoveBid(itemId); }
	}
}
