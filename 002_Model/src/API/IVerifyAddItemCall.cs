/*
 * Extends IAddItemCall; VerifyAddItem returns an IFees, and AddItemApiCall exposes the base call.
 */
using eBay.SDK.Model;
using eBay.SDK.Model.Item;

namespace eBay.SDK.API
{
	public interface IVerifyAddItemCall : IAddItemCall
	{
		IAddItemCall AddItemApiCall { get; }
		IFees VerifyAddItem();
	}
}
