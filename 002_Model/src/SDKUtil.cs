using System;
using eBay.SDK.Model.Item;

namespace eBay.SDK
{
	/// <summary>
	/// Small helpers shared by the SDK.
	/// </summary>
	public sealed class SDKUtil
	{
		private SDKUtil() {}

		/// <summary>The time that stands for "not set".</summary>
		public static readonly DateTime NULL_TIME = DateTime.MinValue;

		/// <summary>True when the item is listed with a catalog product.</summary>
		public static bool IsCatalogItem(IItem item)
		{
			return item.ProductInfo != null && item.ProductInfo.ProductId != null && item.ProductInfo.ProductId.Length > 0;
		}
	}
}
