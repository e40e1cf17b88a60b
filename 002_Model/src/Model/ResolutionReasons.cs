/*
 * Reasons numbered 1 to 11, plus Invalid = -99, which lies outside that range and so never equals
 * a real reason.
 */
namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for ResolutionReasons.
	/// </summary>
	public enum ResolutionReasons
	{
		PaymentProofProvided=1,
        ComputerTechnicalProblem=2,
		NoContact=3,
		FamilyEmergency=4,
		ProofProvidedInFeedback=5,
		FirstInfraction=6,
		AgreementWithBuyer=7,
		ItemReturned=8,
		BuyerReimbursedAuctionFees=9,
		SellerReceivedPayment=10,
        Other=11,
        Invalid = -99,
	}
}
