using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetLogoUrl call.
	/// </summary>
	public interface IGetLogoUrlCall : IAPICall
	{
		/// <summary>
		/// Base call object, typed as IAPICall, which this interface also extends.
		/// </summary>
		IAPICall ApiCall { get; }

		/// <summary>
		/// Gets or sets the logo size.
		/// </summary>
		LogoSizeType LogoSize { get; set; }

		/// <summary>
		/// Retrieve the eBay logo URL and size information for the site.
		/// </summary>
		ILogoInfo  GetLogoURL();
	}
}
