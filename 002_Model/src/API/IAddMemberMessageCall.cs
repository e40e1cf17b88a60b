using eBay.SDK.Model;
using eBay.SDK.Model.Sale;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for AddMemberMessage call.
	/// </summary>
	public interface IAddMemberMessageCall : IAPICall
	{
		IAPICall ApiCall { get; }
		string ItemId { get; set; }
		IMemberMessagePosted MemberMessage { get; set; }
		bool AddMemberMessage();
	}
}
