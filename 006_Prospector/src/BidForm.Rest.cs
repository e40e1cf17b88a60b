// The rest of BidForm: its checks are those of the bid dialog.
internal partial class BidForm
{
	private bool ValidateBid()
	{
		return BidDialog2.ValidateBidAmount(this, bidItem, maxBidUpDown);
	}
}
