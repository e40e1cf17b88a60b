using System;
using System.Globalization;
using System.Windows.Forms;

// The rest of BidDialog2: the checks made before a bid or purchase, and the end of the bid session.
partial class BidDialog2
{
	private bool ValidateBid()
	{
		return ValidateBidAmount(this, currentItem, bidAmountUpDown);
	}

	/// <summary>The checks of a bid dialog (also BidForm's): the listing is still open, the amount is a number above zero (not empty),
	/// a bid is at least the item's minimum bid. Shows the reason and returns false when one fails.</summary>
	internal static bool ValidateBidAmount(IWin32Window owner, ZalvoTra.eBayItem item, NumericUpDown amountBox)
	{
		string error = null;
		decimal amount;
		if (item.HasEnded())
			error = "This auction has already ended.";
		else if (!decimal.TryParse(amountBox.Text.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out amount) || amount <= 0)
			error = "Please enter your bid as a number greater than zero.";
		else if (item.CanBid() && (double)amount < item.MinimumBidAmount())
			error = "Your bid must be at least " + ZalvoTra.Currency.FormatAmount(item.GetCurrencyCode(), item.MinimumBidAmount(), false) + ".";
		if (error == null)
			return true;
		MessageBox.Show(owner, error, "Bid Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		return false;
	}

	/// <summary>After the bid session: eBay's answer is shown; a bid eBay took goes into the bid list and closes the dialog</summary>
	private void OnBidSessionComplete(object obj)
	{
		object[] args = (object[])obj;
		AuctionBidder bidder = (AuctionBidder)args[0];
		ZalvoTra.Bid bid = (ZalvoTra.Bid)args[1];
		bidCompleted = false;	// ready for another session
		if (bidder.Failed)
		{
			MessageBox.Show(this, bidder.Label, "Bid Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		bids.SetBid(bid.ItemId, bid);
		MessageBox.Show(this, bidder.Label, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
		DialogResult = DialogResult.OK;
		Close();
	}
}
