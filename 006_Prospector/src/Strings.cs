// Texts of the bid task (AuctionBidder): log lines, errors, and the names of eBay's bid form.
internal static class Strings
{
	internal const string FailedAuctionData = "Unable to read the auction's data.";
	internal const string FinishingBid = "Finishing bid";
	internal const string TXTBidActionWithTitle = "{0}: {1}";
	internal const string BidPhase = "Bid phase";
	internal const string BidDecimalFormat = "0.00";
	internal const string TagMakeBidForm = "MakeBidForm";
	internal const string TagConfirmBidForm = "ConfirmBidForm";
	internal const string WaitingForTime = "Waiting for the time to bid";
	internal const string TXTTime = "until {0}";
	internal const string TXTLogFormat = "Bid {0}: {1}{2}";
	internal const string TXTDescriptionText = " ({0})";
	internal const string TXTBlank = "";
	internal const string ErrorNotCurrentStateUnexpected = "The page is not in the expected state: {0}";
	internal const string ErrorNoSuchFormFound = "No form named {0} on the page";
	internal const string ErrorNoSuchFormFieldFound = "No field named {0} in the form";
}
