using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for AddDispute call.
	/// </summary>
	public interface IAddDisputeCall : IAPICall
	{
		IAPICall ApiCall { get; }
		string ItemId { get; set; }
		int TransactionId { get; set; }
		DisputeReasons Reason { get; set; }
		DisputeExplanations Explanation { get; set; }
		int DisputeId { get; }
		int AddDispute();
	}
}
