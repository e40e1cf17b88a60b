using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// interface for GetProductFinderXSL
	/// </summary>
	public interface IGetProductFinderXSLCall: IAPICall
	{
		IAPICall ApiCall { get; }

		/// <summary>
		/// Get the current version of the XSL Filter files collection.
		/// </summary>
		IXslFileInfoCollection GetProductFinderXSL();

		/// <summary>
		/// Returns only the version, without the XSL file collection.
		/// </summary>
		int GetProductFinderXSLVersion();
	}
}
