/*
 * Lists return URL entries; ApplicationDisplayName is read-only here.
 */
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	public interface IGetReturnURLCall : IAPICall
	{
		IAPICall ApiCall { get; }
		string ApplicationDisplayName { get; }
		IReturnUrlEntryCollection GetReturnURL();
	}
}
