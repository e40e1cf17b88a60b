using System;
using System.Collections;
using System.Xml;
using System.Runtime.InteropServices;

using eBay.SDK.Util;

namespace eBay.SDK.Model.Item
{
	/// <summary>
	/// Summary description for ListingFeatures.
	/// </summary>
	[ClassInterfaceAttribute(ClassInterfaceType.AutoDispatch)]
	[Serializable]
	public class ListingFeatures : IListingFeatures
	{
		private bool mBoldTitle       = false;
		private bool mGallery         = false;
		private bool mGalleryFeatured = false;
		private bool mHighlight       = false;
		private bool mFeatured        = false;
		private bool mSuperFeatured   = false;
		private bool mBorder          = false;
		/// <summary>
		/// Holds the names of properties whose setter has been called. ModifiedOnly serialization
		/// reads this list, and a setter records its name even when the value is unchanged.
		/// </summary>
		private IStringCollection mModifiedProperties = new StringCollection();

		public IListingFeatures Clone()
		{
			// MemberwiseClone is shallow. The clone shares mModifiedProperties with the original,
			// so setting a flag on either records the name for both.
			return (IListingFeatures)this.MemberwiseClone();
		}

		/// <summary>
		/// We need to explain carefully how customer to use these properties of ListingFeatures
		/// This is the same concern as using AddItemFields, GetItemFields, GetMyeBayRequestFields.
		/// 
		///  mBoldTitle - Whether the listing contains Bolded Titled
		///               VerifyAddItem and AddItem use it as a flag to decide whether to charge the user
		/// </summary>
		public bool BoldTitle
		{
			get{return mBoldTitle; }
			set{
				mBoldTitle = value;
				mModifiedProperties.AddUnique("BoldTitle");
				}
		}
	
		public bool Gallery
		{
			get{return mGallery;}
			set{
				mGallery = value;
				mModifiedProperties.AddUnique("Gallery");
				}
				
		}
		public bool GalleryFeatured
		{
			get{return mGalleryFeatured;}
			set{
				mGalleryFeatured = value;
				mModifiedProperties.AddUnique("GalleryFeatured");
				}
				
		}
		public bool Highlight
		{
			get{return mHighlight;}
			set{
				mHighlight = value;
				mModifiedProperties.AddUnique("Highlight");
				}
				
		}
		public bool Featured
		{
			get{return mFeatured;}
			set{
				mFeatured = value;
				mModifiedProperties.AddUnique("Featured");
				}
				
		}
		public bool SuperFeatured
		{
			get{return mSuperFeatured;}
			set{
				mSuperFeatured = value;
				mModifiedProperties.AddUnique("SuperFeatured");
				}
				
		}
		public bool Border
		{
			get{return mBorder;}
			set{
				mBorder = value;
				mModifiedProperties.AddUnique("Border");
				}
		}

		public IStringCollection ModifiedProperties
		{
			get{ return mModifiedProperties; }
		}

	}

	/// <summary>
	/// Summary description for ListingFeaturesSerializer.
	/// </summary>
	[ClassInterfaceAttribute(ClassInterfaceType.AutoDispatch)]
	public class ListingFeaturesSerializer : ISdkSerializer
	{
		IListingFeatures mListingFeatures;

		/// <summary>
		/// ModifiedOnly
		/// True - Only the Modified properties of IListingFeatures are reflected in the XmlNode
		///        when ToXmlAddItem() is called, to generate XML request for eBay API.
		/// False- All the properties of IListingFeatures are reflected in the XmlNode
		/// 
		/// The general rule is as follows:
		/// For AddItem, VerifyAddItem, AddItems and VerifyAddItems,  ModifiedOnly should be set to false
		/// For CompleteSale and RelistItem,  ModifiedOnly should be set to false
		/// </summary>
		public bool ModifiedOnly
		{
			get{ return mModifiedOnly;}
			set{ mModifiedOnly = value; }
		}

		public IListingFeatures ListingFeatures
		{
			get{ return mListingFeatures;}
		}
		/// <summary>
		/// Defaults to false, so set flags are written unless a caller opts in to ModifiedOnly.
		/// </summary>
		private bool mModifiedOnly = false;
		/// <summary>
		/// ListingFeaturesSerializer Constructor
		/// </summary>
		/// <param name="features"></param>
		public ListingFeaturesSerializer(IListingFeatures features)
		{
			mListingFeatures = features;
		}

		private void ParseNode(System.Xml.XPath.XPathNavigator nav)
		{
	
			// Assigning through the setters marks all seven flags as modified. A parsed object
			// serialized with ModifiedOnly therefore still offers every flag.
			mListingFeatures.BoldTitle       = XmlUtil.GetBoolean(nav, "BoldTitle");
			mListingFeatures.Gallery         = XmlUtil.GetBoolean(nav, "Gallery");
			mListingFeatures.GalleryFeatured = XmlUtil.GetBoolean(nav, "GalleryFeatured");
			mListingFeatures.Highlight       = XmlUtil.GetBoolean(nav, "Highlight");
			mListingFeatures.Featured        = XmlUtil.GetBoolean(nav, "Featured");
			mListingFeatures.SuperFeatured   = XmlUtil.GetBoolean(nav, "SuperFeatured");
			mListingFeatures.Border          = XmlUtil.GetBoolean(nav, "Border");
		}

		/// <summary>
		/// nav must be the parent of ItemProperties. When that child is missing nothing is changed
		/// and no error is raised.
		/// </summary>
		public void FromXmlGetItem(System.Xml.XPath.XPathNavigator nav)
		{
	
			System.Xml.XPath.XPathNodeIterator itemPropertiersIter = nav.Select("ItemProperties");
			if(itemPropertiersIter.MoveNext())
			{
				ParseNode(itemPropertiersIter.Current);
			}
		}

		/// <summary>
		/// Serialize the properties of IListingFeatures as xml node.
		/// 
		/// If ModifiedOnly is true, only the modified properties are serialized.
		/// If ModifiedOnly is false, all the properties are serialized.
		/// </summary>
		public void ToXmlAddItem(System.Xml.XmlDocument xml, System.Xml.XmlNode node)
		{
			// The helper gets the modified-name list only in ModifiedOnly mode; otherwise it gets
			// null.
			AddChildHelper addChild = new AddChildHelper(xml, node, "",  this.mModifiedOnly? mListingFeatures.ModifiedProperties : null );

			// With ModifiedOnly false, only flags that are true are written. Example: BoldTitle
			// true and Gallery false yields a single BoldTitle child. With ModifiedOnly true,
			// every flag is passed to the helper, false ones included.
			if(mModifiedOnly || mListingFeatures.BoldTitle)
			{
				addChild.AddChild("BoldTitle",  mListingFeatures.BoldTitle);
			}

			if(mModifiedOnly || mListingFeatures.Gallery)
			{
				addChild.AddChild("Gallery",  mListingFeatures.Gallery);
			}

			if(mModifiedOnly || mListingFeatures.GalleryFeatured)
			{
				addChild.AddChild("GalleryFeatured",  mListingFeatures.GalleryFeatured);
			}

			if(mModifiedOnly || mListingFeatures.Highlight)
			{
				addChild.AddChild("Highlight",  mListingFeatures.Highlight);
			}


			if(mModifiedOnly || mListingFeatures.Featured)
			{
				addChild.AddChild("Featured",  mListingFeatures.Featured);
			}

			if(mModifiedOnly || mListingFeatures.SuperFeatured)
			{
				addChild.AddChild("SuperFeatured",  mListingFeatures.SuperFeatured);
			}

			if(mModifiedOnly || mListingFeatures.Border)
			{
				addChild.AddChild("Border",  mListingFeatures.Border);
			}
		}

		public System.Collections.Hashtable ToHashtable()
		{
			XmlDocument doc   = new XmlDocument();
			// The element is named ItemProperties to match what FromXmlGetItem selects when the
			// table comes back through FromHashtable.
			XmlNode     nodeListingFeatures = doc.CreateElement("ItemProperties");
			doc.AppendChild(nodeListingFeatures);
			ToXmlAddItem(doc, nodeListingFeatures);
			Hashtable retVal  = XmlUtil.XmlNodeToHashTable(doc, nodeListingFeatures);
			return retVal;
		}

		/// <summary>
		/// Deserialize Hashtable as IListingFeatures
		/// </summary>      
		public void FromHashtable(Hashtable ht)
		{
			System.Xml.XmlNode nodeResult;
			System.Xml.XmlDocument responseDoc = XmlUtil.HashtableToXmlNode(ht, "ItemProperties", out nodeResult);
			// The navigator starts at the document node. FromXmlGetItem needs an ItemProperties
			// child there, so the name passed to HashtableToXmlNode must stay in step with it.
			FromXmlGetItem(responseDoc.CreateNavigator());
		}
	}
}
