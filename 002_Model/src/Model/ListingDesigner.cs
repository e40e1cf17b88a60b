/*
 * Holds a layout id and a theme id, each defaulting to zero, and records in ModifiedProperties
 * which of them has been assigned. ParseXml builds one from the LayoutId and ThemeId child
 * elements.
 */
using System;
using System.Xml.XPath;
using System.Runtime.InteropServices;

using eBay.SDK.Util;


namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for ListingDesigner.
	/// </summary>

	[ClassInterfaceAttribute(ClassInterfaceType.AutoDispatch)]
	[Serializable]
	public class ListingDesigner : IListingDesigner
	{
		private IStringCollection mModifiedProperties = new StringCollection();
		private int mLayoutId = 0;
		private int mThemeId  = 0;
		public ListingDesigner()
		{
		}
		public IStringCollection ModifiedProperties
		{
			get{ return mModifiedProperties; }
		}

		public int LayoutId
		{
			get{ return mLayoutId;}
			set{
				mLayoutId = value;
				// The name is recorded on every set, even when the value is unchanged or zero.
				ModifiedProperties.AddUnique("LayoutId");
				}
		}

		public int ThemeId
		{
			get{return mThemeId;}
			set{
				mThemeId = value;
				ModifiedProperties.AddUnique("ThemeId");
				}
		}

		/// <summary>
		/// Both setters run here, so a parsed designer always lists LayoutId and ThemeId as
		/// modified.
		/// </summary>
		internal static IListingDesigner ParseXml(XPathNavigator nav)
		{
			IListingDesigner listingDesigner = new ListingDesigner();
			listingDesigner.LayoutId = XmlUtil.GetInteger(nav, "LayoutId");
			listingDesigner.ThemeId  = XmlUtil.GetInteger(nav, "ThemeId");
			return listingDesigner;
		}
	}
}
