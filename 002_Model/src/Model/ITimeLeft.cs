/*
 * A time span held as separate integer days, hours, minutes and seconds, each settable on its own.
 */
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
	[GuidAttribute("afe9ef1b-c610-4d2b-8ba3-9ad18ac6bfc6")]
	public interface ITimeLeft
	{
		int Days{get;set;}
		int Hours{get;set;}
		int Minutes{get;set;}
		int Seconds{get;set;}
	}
}
