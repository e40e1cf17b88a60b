using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for IXslFileInfo.
	/// </summary>
	[GuidAttribute("98985e15-8f88-4c71-8f80-6ffecb3dc299")]
	public interface IXslFileInfo
	{
		int Version {get; set;} //Version of XslFileInfo object
		/// <summary>
		/// FileName and XslText are set separately, and nothing here loads one from the other.
		/// </summary>
		string FileName{get;set;}
		string XslText{get;set;}
	}
}
