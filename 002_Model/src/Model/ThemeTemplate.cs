using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Specialized;
using eBay.SDK.Model;

namespace eBay.SDK.Model
{
	/// <summary>
	/// ThemeTemplateType: holds data on a theme template.
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ThemeTemplate : IThemeTemplate 
	{
		/// <summary>
		/// Ints default to 0 and strings to null. Since 0 cannot be told apart from unset,
		/// ModifiedProperties records which fields were assigned.
		/// </summary>
		private int mGroupId;
		private int mId;
		private string mName;
		private string mImageUrl;
		private string mThemeHtmlTop;
		private string mThemeHtmlUserCellTop;
		private string mThemeHtmlUserContent;
		private string mThemeHtmlUserCellBottom;
		private string mThemeHtmlBottom;
		private IStringCollection mModifiedProperties = new StringCollection();

		public ThemeTemplate()
		{
		}

		public IThemeTemplate Clone()
		{
			// Shallow copy. The clone shares ModifiedProperties, so sets on either object are
			// recorded in the same list.
			return (IThemeTemplate) MemberwiseClone();
		}
		public IStringCollection ModifiedProperties
		{
			get { return mModifiedProperties; }
		}

		public int GroupId
		{
			get { return mGroupId; }
			set
			{
				mGroupId = value;
				mModifiedProperties.AddUnique("GroupId");
			}
		}

		public int Id
		{
			get { return mId; }
			set
			{
				mId = value;
				mModifiedProperties.AddUnique("Id");
			}
		}

		public string Name
		{
			get { return mName; }
			set
			{
				mName = value;
				mModifiedProperties.AddUnique("Name");
			}
		}

		public string ImageUrl
		{
			get { return mImageUrl; }
			set
			{
				mImageUrl = value;
				mModifiedProperties.AddUnique("ImageUrl");
			}
		}

		public string ThemeHtmlTop
		{
			get { return mThemeHtmlTop; }
			set
			{
				mThemeHtmlTop = value;
				mModifiedProperties.AddUnique("ThemeHtmlTop");
			}
		}

		public string ThemeHtmlUserCellTop
		{
			get { return mThemeHtmlUserCellTop; }
			set
			{
				mThemeHtmlUserCellTop = value;
				mModifiedProperties.AddUnique("ThemeHtmlUserCellTop");
			}
		}

		public string ThemeHtmlUserContent
		{
			get { return mThemeHtmlUserContent; }
			set
			{
				mThemeHtmlUserContent = value;
				mModifiedProperties.AddUnique("ThemeHtmlUserContent");
			}
		}

		public string ThemeHtmlUserCellBottom
		{
			get { return mThemeHtmlUserCellBottom; }
			set
			{
				mThemeHtmlUserCellBottom = value;
				mModifiedProperties.AddUnique("ThemeHtmlUserCellBottom");
			}
		}

		public string ThemeHtmlBottom
		{
			get { return mThemeHtmlBottom; }
			set
			{
				mThemeHtmlBottom = value;
				mModifiedProperties.AddUnique("ThemeHtmlBottom");
			}
		}

		/// <summary>
		/// Parses Xml containig template data to produce a ThemeTemplate object.
		/// </summary>
		/// <param name="nav"></param>
		/// <returns></returns>
		internal static IThemeTemplate ParseXml(XPathNavigator nav)
		{
			// Every field is assigned unconditionally. Unlike SMProDetails.ParseXml, all nine
			// names land in ModifiedProperties whether or not the elements exist.
			IThemeTemplate template = new ThemeTemplate();
			template.GroupId = XmlUtil.GetInteger(nav, "GroupId");
			template.Id = XmlUtil.GetInteger(nav, "Id");
			// The XML element is ImageURL while the property is ImageUrl. Renaming either side
			// breaks the mapping.
			template.ImageUrl = XmlUtil.GetStringTrim(nav, "ImageURL");
			template.Name = XmlUtil.GetStringTrim(nav, "Name");
			// The five HTML parts come from TemplateXML children whose names drop the "Html" of
			// the properties, e.g. ThemeTop feeds ThemeHtmlTop. Trimming removes surrounding
			// whitespace from each fragment. The assignments are independent, so their order does
			// not matter.
			template.ThemeHtmlBottom = XmlUtil.GetStringTrim(nav, "TemplateXML/ThemeBottom");
			template.ThemeHtmlUserCellBottom = XmlUtil.GetStringTrim(nav, "TemplateXML/ThemeUserCellBottom");
			template.ThemeHtmlUserCellTop = XmlUtil.GetStringTrim(nav, "TemplateXML/ThemeUserCellTop");
			template.ThemeHtmlUserContent = XmlUtil.GetStringTrim(nav, "TemplateXML/ThemeUserContent");
			template.ThemeHtmlTop = XmlUtil.GetStringTrim(nav, "TemplateXML/ThemeTop");
			return template;
		}
	}

	/// <summary>
	/// Contains a collection of Themes.
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class ThemeTemplateCollection : System.Collections.CollectionBase, IThemeTemplateCollection
	{
		//
		// Constructor
		//
		/// <summary>
		/// Initializes a new instance of ThemeTemplateCollection.
		/// </summary>
		public ThemeTemplateCollection()
		{
		}

		/// <summary>
		/// Initializes a new instance of ThemeTemplateCollection.
		/// </summary>
		/// <param name="value">The IThemeTemplate array.</param>
		public ThemeTemplateCollection(IThemeTemplate[] value)
		{
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of ThemeTemplateCollection.
		/// </summary>
		/// <param name="value">An IThemeTemplateCollection.</param>
		public ThemeTemplateCollection(IThemeTemplateCollection value)
		{
			this.AddRange(value);
		}

		/// <summary>
		/// Indexer to ThemeTemplateCollection object.
		/// </summary>
		public IThemeTemplate this[int index]
		{
			get
			{
				// The typed Add and Insert only accept IThemeTemplate. Anything stored through the
				// non-generic IList of CollectionBase makes this cast throw InvalidCastException.
				return((IThemeTemplate)InnerList[index]);
			}
			set
			{
				InnerList[index] = value;
			}
		}

		/// <summary>
		/// Add Theme object to ThemeTemplateCollection.
		/// </summary>
		/// <param name="value">Theme object.</param>
		public int Add(IThemeTemplate value)
		{
			return(InnerList.Add(value));
		}

		/// <summary>
		/// Add a range of Theme to the ThemeTemplateCollection
		/// </summary>
		/// <param name="items"> a Theme array</param>
		public void AddRange(IThemeTemplate[] items)
		{
			InnerList.AddRange(items);
		}

		/// <summary>
		/// Add a range of Theme to the ThemeTemplateCollection
		/// </summary>
		/// <param name="items">A ThemeTemplateCollection.</param>
		public void AddRange(IThemeTemplateCollection items)
		{
			// Throws InvalidCastException if the argument is not also an ICollection.
			InnerList.AddRange((System.Collections.ICollection)items);
		}

		/// <summary>
		/// Verify ThemeTemplateCollection contains a specific Theme object.
		/// </summary>
		/// <param name="value">Theme object.</param>
		/// <returns>Theme found in the collection.</returns>
		public bool Contains(IThemeTemplate value)
		{
			// ThemeTemplate does not override Equals, so Contains, IndexOf and Remove match by
			// reference.
			return(InnerList.Contains(value));
		}

		/// <summary>
		/// Copy the ThemeTemplateCollection to an array.
		/// </summary>
		/// <param name="array">A Theme array.</param>
		/// <param name="index">Copy ThemeTemplateCollection to the arry at this index.</param>
		public void CopyTo(IThemeTemplate[] array, int index)
		{
			InnerList.CopyTo(array, index);
		}

		/// <summary>
		/// Return the index of a specift Theme in the ThemeTemplateCollection.
		/// </summary>
		/// <param name="value">The Theme object to find.</param>
		/// <returns>Index of the Theme object if found. -1 if not found.</returns>
		public int IndexOf(IThemeTemplate value)
		{
			return(InnerList.IndexOf(value));
		}

		/// <summary>
		/// Insert a Theme at a specified position in the ThemeTemplateCollection.
		/// </summary>
		/// <param name="index">The index to insert the Theme in the collection.</param>
		/// <param name="value">The Theme object to insert into the collection.</param>
		public void Insert(int index, IThemeTemplate value)
		{
			InnerList.Insert(index, value);
		}

		/// <summary>
		/// Returns the same value as Count.
		/// </summary>
		public int ItemCount()
		{
			return InnerList.Count;
		}

		public IThemeTemplate ItemAt(int index)
		{
			return (IThemeTemplate) InnerList[index];
		}

		/// <summary>
		/// Remove a Theme object from the ThemeTemplateCollection.
		/// </summary>
		/// <param name="value">The Theme to remove. If the Theme object is not found nothing is done.</param>
		public void Remove(IThemeTemplate value)
		{
			InnerList.Remove(value);
		}
	}
}
