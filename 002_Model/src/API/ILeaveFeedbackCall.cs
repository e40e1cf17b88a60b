/*
 * Leaves the IFeedback set in Comment for TargetUser; the call returns no value.
 */
using eBay.SDK.Model;
using eBay.SDK.Model.Feedback;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface LeaveFeedback call.
	/// </summary>
	public interface ILeaveFeedbackCall : IAPICall
	{
		IAPICall ApiCall { get; }
		IFeedback Comment { get; set; }
		string TargetUser { get; set; }
		void LeaveFeedback();
	}
}
