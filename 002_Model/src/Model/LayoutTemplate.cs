/*
 * Holds a layout template's id, name and image URL. Each setter records its property name in
 * ModifiedProperties, so callers can tell which fields were assigned. ParseXml fills all three
 * from child elements of one node.
 */
using System;
using System.Xml.XPath;
using System.Runtime.InteropServices;

using eBay.SDK.Util;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for LayoutTemplate.
	/// </summary>
	[ClassInterfaceAttribute(ClassInterfaceType.AutoDispatch)]
	[Serializable]
	public class LayoutTemplate : ILayoutTemplate
	{
		private int             mId               = 0;
		private string          mName             = null;
		private string          mImageUrl         = null;
		private IStringCollection mModifiedProperties = new StringCollection();
		public LayoutTemplate()
		{
		}

		/// <summary>
		/// MemberwiseClone is shallow, so the clone shares the same ModifiedProperties collection
		/// object with the original.
		/// </summary>
		public ILayoutTemplate Clone()
		{
			return (ILayoutTemplate)this.MemberwiseClone();
		}
		public IStringCollection ModifiedProperties
		{
			get{ return mModifiedProperties;}
		}

		public int Id
		{
			get{ return mId;}
			set{ 
				    mId = value;
					mModifiedProperties.AddUnique("Id");  
				}
		}

		public string Name
		{
			get{return mName;}
			set{
				mName = value;
				mModifiedProperties.AddUnique("Name");  
				}
		}

		public string ImageUrl
		{
			get{ return mImageUrl; }
			set{
				mImageUrl = value;
				mModifiedProperties.AddUnique("ImageUrl");  
				}
		}

		/// <summary>
		/// Values go through the setters, so every parsed template lists Id, ImageUrl and Name as
		/// modified.
		/// </summary>
		internal static ILayoutTemplate ParseXml(XPathNavigator nav)
		{
			ILayoutTemplate layoutTmpl = new LayoutTemplate();
			layoutTmpl.Id       = XmlUtil.GetInteger(nav, "Id");
			layoutTmpl.ImageUrl = XmlUtil.GetStringTrim(nav, "ImageURL");
			layoutTmpl.Name     = XmlUtil.GetStringTrim(nav, "Name");
			return layoutTmpl;
		}
	}
}
