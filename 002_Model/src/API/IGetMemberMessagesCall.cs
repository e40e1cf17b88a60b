using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetMemberMessages call.
	/// </summary>
	public interface IGetMemberMessagesCall : IAPICall
	{
		/// <summary>
		/// Base call object, typed as IAPICall. EntriesPerPage and PageNumber page the results, but
		/// this interface exposes no total page count.
		/// </summary>
		IAPICall ApiCall { get; }

		/// <summary>
		/// Gets or sets DisplayToPublic flag.
		/// </summary>
		bool DisplayToPublic { get; set; }

		/// <summary>
		/// Gets or sets ItemId.
		/// </summary>
		string ItemId { get; set; }

		/// <summary>
		/// Gets or sets MessageStatus
		/// </summary>
		MemberMessageStatusEnum MessageStatus { get; set; }

		/// <summary>
		/// Gets or sets MessageType
		/// </summary>
		MemberMessageTypeEnum MessageType { get; set; }
		
		/// <summary>
		/// Gets or sets CreationDateRange
		/// </summary>
		IDateRange CreationDateRange { get; set; }
		
		/// <summary>
		/// Gets or sets EntriesPerPage
		/// </summary>
		int EntriesPerPage { get; set; }
		
		/// <summary>
		/// Gets or sets PageNumber
		/// </summary>
		int PageNumber { get; set; }

		/// <summary>
		/// Returns the messages that buyers have sent to you in ''Ask Seller a Question''.
		/// </summary>
		IMemberMessageReceivedCollection GetMemberMessages();

	}
}
