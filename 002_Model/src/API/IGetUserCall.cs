/*
 * Fetches a user by UserId, with an ItemId also settable.
 */
using eBay.SDK.Model;
using eBay.SDK.Model.User;

namespace eBay.SDK.API
{
	public interface IGetUserCall : IAPICall
	{
		IAPICall ApiCall { get; }
		string UserId { get; set; }
		string ItemId { get; set; }
		IUser GetUser();
	}
}
