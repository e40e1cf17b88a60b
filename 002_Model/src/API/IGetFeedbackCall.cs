/*
 * Reads a user's feedback page by page; TotalFeedbacks is read-only beside the page-size and
 * starting-page inputs.
 */
using eBay.SDK.Model;
using eBay.SDK.Model.Feedback;

namespace eBay.SDK.API
{
    public interface IGetFeedbackCall : IAPICall
    {
		IAPICall ApiCall { get; }
		int ItemsPerPage { get; set; }
        int StartingPage { get; set; }
        string UserId { get; set; }
        int TotalFeedbacks { get; }
		IFeedbackCollection GetFeedback();
    }
}
