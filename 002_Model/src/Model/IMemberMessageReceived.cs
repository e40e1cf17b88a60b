/*
 * Extends IMemberMessage with what a received message carries: details of the item it concerns,
 * its own id, dates and status, the sender, and the list of responses.
 */
using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for IMemberMessageReceived.
	/// </summary>
    [GuidAttribute("7e087f3a-1c6e-418c-9bbb-65ce779b8541")]
	public interface IMemberMessageReceived : eBay.SDK.Model.IMemberMessage
	{
		/// <summary>
		/// Marshalled to COM as CURRENCY, like the other money amounts in this model.
		/// </summary>
		decimal ItemCurrentPrice
		{
			[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			get;
			[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Currency)]
			set;
		}
		DateTime ItemStartTime {get; set;}
		DateTime ItemEndTime {get; set;}
		string ItemId { get; set; }
		string ItemTitle {get; set; }
		DateTime CreationDate { get; set; }
		string MessageId { get; set; }
		/// <summary>
		/// MemberMessageStatusEnum uses None = -1 for no status, which keeps it apart from
		/// Unanswered = 0.
		/// </summary>
		MemberMessageStatusEnum MessageStatus {get; set; }
		DateTime ModificationDate { get; set; }
		IStringCollection Responses {get; set;}
		string SenderUserId {get;set;}
	}
}
