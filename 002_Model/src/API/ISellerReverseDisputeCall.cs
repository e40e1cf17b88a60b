using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Reasons for reversing a dispute.
	/// </summary>
	public enum DisputeReversalReasons
	{
		/// <summary>
		/// Communicated but we could not agree.
		/// </summary>
		BYOLD = 2,
		/// <summary>
		/// Transaction is now complete.
		/// </summary>
		COMPL	= 3,
	    /// <summary>
		/// We communicated and resolved the issue.
		/// </summary>
		COMCL = 4
	}
	
	/// <summary>
	/// Interface for SellerReverseDispute.
	/// </summary>
	public interface ISellerReverseDisputeCall : IAPICall
	{
		IAPICall ApiCall { get; }
		int DisputeId { get; set; }
		/// <summary>
		/// DisputeReversalReasons starts at 2, so its default value 0 names no reason. Set this
		/// explicitly.
		/// </summary>
		DisputeReversalReasons ReversalReason { get; set; }
		void SellerReverseDispute();
	}
}
