using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetDispute.
	/// </summary>
	public interface IGetDisputeCall : IAPICall
	{
		/// <summary>
		/// Base call object, typed as IAPICall, which this interface also extends.
		/// </summary>
		IAPICall ApiCall { get; }

		/// <summary>
		/// Gets or sets the DisputeId.
		/// Identifier of the dispute to return (required). Explicitly specify a value, even if it is 0.
		/// </summary>
		int DisputeId { get; set; }
		
		/// <summary>
		/// Returns details about a specified dispute filed against a buyer related to an item.
		/// </summary>
		IDispute GetDispute();
		
		/// <summary>
		/// Get-only IDispute, separate from the return value of GetDispute.
		/// </summary>
		IDispute ReturnedDispute { get; }
	}
}
