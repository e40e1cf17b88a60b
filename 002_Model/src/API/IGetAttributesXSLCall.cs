using System;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetAttributesXSLCall.
	/// </summary>
    public interface IGetAttributesXSLCall: IAPICall
	{
		IAPICall ApiCall { get; }

		/// <summary>
		/// Gets or sets Filename.
		/// </summary>
		string FileName { get; set; }

		/// <summary>
		/// Gets or sets the Version.
		/// </summary>
		int Version { get; set; }

		/// <summary>
		/// Get the current version of the XSL Filter files collection.
		/// </summary>
		IXslFileInfoCollection GetAttributesXSL();

		/// <summary>
		/// Returns an int version on its own, apart from the file collection. Version on this
		/// interface is settable.
		/// </summary>
		int GetAttributesXSLVersion();
	}
}
