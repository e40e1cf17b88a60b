/*
 * Fetches seller events for a user, filtered by start, end and modification time windows, each
 * given as a From/To pair, plus a NewItemFilter flag.
 */
using System;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface GetSellerEvents.
	/// </summary>
	public interface IGetSellerEventsCall : IAPICall
	{
		IAPICall ApiCall { get; }
		DateTime EndTimeFrom { get; set; }
		DateTime EndTimeTo { get; set; }
		DateTime ModTimeFrom { get; set; }
		DateTime ModTimeTo { get; set; }
		DateTime StartTimeFrom { get; set; }
		DateTime StartTimeTo { get; set; }
		bool NewItemFilter { get; set; }
		string UserId { get; set; }
		/// <summary>
		/// Gets seller events.
		/// </summary>
		ISellerEventCollection GetSellerEvents();
	}
}
