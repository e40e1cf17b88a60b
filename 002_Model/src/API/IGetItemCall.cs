using eBay.SDK.Model;
using eBay.SDK.Model.Item;

namespace eBay.SDK.API
{
	/// <summary>
	/// Single-item lookup by ItemId. DescFormat chooses between the multiple-SKU output and the
	/// older format.
	/// </summary>
	public interface IGetItemCall : IAPICall
	{
		IAPICall ApiCall { get; }

		/// <summary>
		/// Gets or sets the ItemId.
		/// </summary>
        string ItemId { get; set; }

		/// <summary>
		/// Gets or sets multiple SKU form.
		/// </summary>
		/// <value></value>
		/// <remarks>
		/// If true, the format of the output is the new multipleSKUs flavor of the XML. If false,
		/// it comes back as the old way.
		/// </remarks>
		bool DescFormat { get; set; }

		/// <summary>
		/// Get listing details about a specified item.
		/// </summary>
		IItem GetItem();
	}
}
