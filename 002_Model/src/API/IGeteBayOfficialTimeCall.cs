/*
 * Asks the server for its official time, returned as a DateTime.
 */
using System;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	public interface IGeteBayOfficialTimeCall : IAPICall
	{
		IAPICall ApiCall { get; }
		DateTime GeteBayOfficialTime();
	}
}
