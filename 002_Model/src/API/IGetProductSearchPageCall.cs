using eBay.SDK.Model;
using eBay.SDK.Model.Catalog;

namespace eBay.SDK.API
{
	/// <summary>
	/// Since attributes may be added and removed from a category at any time, 
	/// it is necessary to constantly query the server for category search attribute
	/// and search value information. 
	///
	/// The GetProductSearchPage call is used to obtain all category data from all 
	/// your selections.
	/// </summary>
	public interface IGetProductSearchPageCall : IAPICall
	{
		/// <summary>
		/// Base call object, typed as IAPICall. MinVersion is a string here, unlike the int
		/// versions on other calls in this namespace.
		/// </summary>
		IAPICall ApiCall { get; }

		/// <summary>
		/// Gets or sets CSList.
		/// </summary>
		ICharacteristicSetCollection CSList { get; set; }

		/// <summary>
		/// Gets or sets MinVersion
		/// </summary>
		string MinVersion { get; set; }		

		/// <summary>
		/// Retrieves dynamic category search attribute data from eBay's server.
		/// </summary>
		ICSSearchPageCollection GetProductSearchPage();
	}
}
