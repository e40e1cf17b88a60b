using System.Runtime.InteropServices;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetCategories call.
	/// </summary>
	public interface IGetCategoriesCall : IAPICall
	{
		/// <summary>
		/// Base call object, typed as IAPICall, which this interface also extends.
		/// </summary>
		IAPICall ApiCall { get; }

		/// <summary>
		/// Gets or sets the Category Parent.
		/// </summary>
		int CategoryParent { get; set; }

		/// <summary>
		/// Gets or sets the Level Limit
		/// </summary>
		int LevelLimit { get; set; }

		/// <summary>
		/// Gets or sets ViewAllNodes flag.
		/// </summary>
		bool ViewAllNodes { get; set; }

		/// <summary>
		/// Retrieve category and category feature information from eBay's category schema.
		/// </summary>
		ICategoryCollection GetCategories();

		/// <summary>
		/// Retrieve category and category feature information from eBay's category schema.
		/// </summary>
		ICategoryCollection GetCategories(out int version);

		/// <summary>
		/// Returns only the version. GetCategories(out int version) returns it together with the
		/// categories.
		/// </summary>
		int GetCategoriesVersion();

		/// <summary>
		/// Marshals the decimal to COM callers as a CURRENCY value.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Currency)]
		decimal GetMinimumReservePrice();

		bool GetReservePriceAllowed();
	}
}
