/*
 * Holds a product ID and three boolean display flags, and each setter also records its property
 * name in ModifiedProperties through AddUnique. ParseXml builds an instance from an XPath
 * navigator by going through those same setters, so the set it leaves behind shows exactly which
 * values came from the XML.
 */
using System;
namespace eBay.SDK.Model.Item
{
	/// <summary>
	/// Represents the product detail
	/// </summary>
	[Serializable] [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class ProductInfo:IProductInfo
	{


		/// <summary>
		/// Starts empty and is filled only by the setters, so a newly constructed instance reports
		/// no modified properties.
		/// </summary>
		private IStringCollection mModifiedProperties = new StringCollection();


		/// <summary>
		/// Productのコンストラクタ。
		/// </summary>
		public ProductInfo()
		{
		}

		/// <summary>
		/// 属性値を取得します
		/// </summary>
		public IStringCollection ModifiedProperties
		{
			get
			{
				return mModifiedProperties;
			}
		}

		private string mProductId = "";
		/// <summary>
		/// 商品ID
		/// </summary>
		public string ProductId
		{
			get{ return mProductId;}
			set
			{
				mProductId = value;
				mModifiedProperties.AddUnique("ProductId");
			}
		}

	
		private bool mIncludeStockPhotoURL = false;
		/// <summary>
		/// カタログイメージのURLを表示するかどうか
		/// </summary>
		public bool IncludeStockPhotoURL
		{
			get{return this.mIncludeStockPhotoURL;}
			set
			{
				mIncludeStockPhotoURL = value;
				mModifiedProperties.AddUnique("IncludeStockPhotoURL");
			}
		}


		private bool mIncludePrefilledItemInformation = false;
		/// <summary>
		/// Gets or sets the flag which defines the added information of production.
		/// </summary>
		public bool IncludePrefilledItemInformation
		{
			get{return this.mIncludePrefilledItemInformation;}
			set
			{
				mIncludePrefilledItemInformation = value;
				mModifiedProperties.AddUnique("IncludePrefilledItemInformation");
			}
		}

		private bool mUseStockPhotoURLAsGallery = false;
		/// <summary>
		/// Gets or sets the flag which defines gallery displayed in the list
		/// </summary>
		public bool UseStockPhotoURLAsGallery
		{
			get{return this.mUseStockPhotoURLAsGallery;}
			set
			{
				mUseStockPhotoURLAsGallery = value;
				mModifiedProperties.AddUnique("UseStockPhotoURLAsGallery");
			}
		}

		internal static IProductInfo ParseXml(System.Xml.XPath.XPathNavigator nav)
		{
			IProductInfo prod = new ProductInfo();
			// GetAttribute returns an empty string when the attribute is missing, so ProductId is
			// assigned, and recorded as modified, on every parse.
			prod.ProductId = nav.GetAttribute("id","");
			// Each flag is set only when its element exists. Otherwise it keeps its false default
			// and stays out of ModifiedProperties, which lets a missing element be told apart from
			// an explicit false.
			if(XmlUtil.NodeExists( nav   , "IncludeStockPhotoURL" ))
			{
				prod.IncludeStockPhotoURL = XmlUtil.GetBoolean( nav   , "IncludeStockPhotoURL" ) ;
			}
			if(XmlUtil.NodeExists( nav   , "IncludePrefilledItemInformation" ))
			{
				prod.IncludePrefilledItemInformation = XmlUtil.GetBoolean( nav   , "IncludePrefilledItemInformation" ) ;
			}
			if(XmlUtil.NodeExists( nav   , "UseStockPhotoURLAsGallery" ))
			{
				prod.UseStockPhotoURLAsGallery = XmlUtil.GetBoolean( nav   , "UseStockPhotoURLAsGallery" ) ;
			}
			return prod;
		}
	}
}
