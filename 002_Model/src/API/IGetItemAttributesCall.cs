/*
 * Fetches an item's attribute sets by ItemId; ProductInfo is exposed read-only beside them.
 */
using eBay.SDK.Model; 
using eBay.SDK.Model.Item;
using eBay.SDK.Model.Attributes;

namespace eBay.SDK.API
{
	public interface IGetItemAttributesCall : IAPICall
	{
		IAPICall ApiCall { get; }
		string ItemId { get; set; }
		IProductInfo ProductInfo { get; }
		IAttributeSetCollection GetItemAttributes();
	}
}
