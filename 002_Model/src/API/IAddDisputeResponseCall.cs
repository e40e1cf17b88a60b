using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for AddDisputeResponse call.
	/// </summary>
	public interface IAddDisputeResponseCall : IAPICall
	{
		IAPICall ApiCall { get; }
		int DisputeId { get; set; }
		UpiDisputeActivities DisputeActivity { get; set; }
		string MessageText { get; set; }
		void AddDisputeResponse();
	}
}
