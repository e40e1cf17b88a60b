using ZalvoTra;

// The rest of BidWatcher (BidWatcher.cs): what it reports. code 0 = the item is known, 1 = time left (or "Ended"),
// 2 = current price, 4 = maximum bid; text is the value to show.
internal partial class BidWatcher
{
	public delegate void BidStatusHandler(BidWatcher watcher, Bid bid, int code, string text);
}
