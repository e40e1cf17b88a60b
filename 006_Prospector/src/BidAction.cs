namespace ZalvoTra
{
	// What the bid list shows for a bid (Bid.getBidStatus).
	internal enum BidAction { Unknown, OnHold, HighBid, UnderReserve, WonItem, LostItem }
}
