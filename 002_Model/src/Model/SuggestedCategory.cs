using System;
using System.Xml.XPath;
using System.Collections;
using System.Collections.Specialized;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Holds information about a suggested category.
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class SuggestedCategory : ISuggestedCategory
	{
		private ICategory mCategory;
		private string mCategoryFullName;
		private int mPercentItemsFound;
		private IStringCollection mModifiedProperties = new StringCollection();
		/// <summary>
		/// Null until set. CategoryId guards against this.
		/// </summary>
		private IIntCollection mCategoryIds = null;

		public SuggestedCategory()
		{
		}

		public ISuggestedCategory Clone()
		{
			// Shallow copy. The clone shares Category, CategoryIds and ModifiedProperties with the
			// original.
			return (ISuggestedCategory) MemberwiseClone();
		}

		public IStringCollection ModifiedProperties 
		{
			get { return mModifiedProperties; }
		}

		public ICategory Category 
		{
			get 
			{ 
				return mCategory;
			}
			set
			{
				mCategory = value;
				mModifiedProperties.AddUnique("Category");
			}
		}

		public IIntCollection CategoryIds
		{
			get 
			{ 
				return mCategoryIds;
			}
			set
			{
				mCategoryIds = value;
				mModifiedProperties.AddUnique("CategoryIds");
			}
		}

		/// <summary>
		/// The last entry of the category path, taken as the leaf. For CategoryIds [20081, 37903,
		/// 104] this gives 104. It returns -1 when the list is null or empty. It is read-only and
		/// never recorded in ModifiedProperties.
		/// </summary>
		public int CategoryId
		{
			get
			{
				int ret;
				if (mCategoryIds != null && ((ICollection)mCategoryIds).Count > 0)
				{
					ret = mCategoryIds[((ICollection)mCategoryIds).Count-1];
				}
				else
				{
					ret = -1;
				}
				return ret;
			}
		}

		public string CategoryFullName
		{
			get 
			{ 
				return mCategoryFullName;
			}
			set
			{
				mCategoryFullName = value;
				mModifiedProperties.AddUnique("CategoryFullName");
			}
		}

		public int PercentItemsFound
		{
			get 
			{ 
				return mPercentItemsFound;
			}
			set
			{
				mPercentItemsFound = value;
				mModifiedProperties.AddUnique("PercentItemsFound");
			}
		}

		/// <summary>
		/// Parses XML to create a SuggestedCategoryClass
		/// </summary>
		/// <param name="nav"></param>
		/// <returns></returns>
		internal static ISuggestedCategory ParseXml(XPathNavigator nav)
		{
			ISuggestedCategory sc = new SuggestedCategory();

			// A fresh Category holds the id and name. The full path of ids goes separately into
			// CategoryIds.
			sc.Category = new Category();
			sc.Category.CategoryId = XmlUtil.GetInteger(nav, "CategoryId");
			sc.Category.CategoryName = XmlUtil.GetStringTrim(nav, "CategoryName");
			String sCategoryIdFull = XmlUtil.GetStringTrim(nav, "CategoryFullId");
			// "12:345:6789" splits into [12, 345, 6789] in path order. An empty segment, such as
			// from a trailing colon or an empty string, or a non-numeric or out-of-range part,
			// makes int.Parse throw, and the whole parse fails.
			string [] CategoryIdFullArray = sCategoryIdFull.Split(':');
			sc.CategoryIds = new IntCollection();
			for (int i = 0; i < CategoryIdFullArray.Length; i++)
			{
				int iCategoryId = int.Parse(CategoryIdFullArray[i]);
				sc.CategoryIds.Add(iCategoryId);
			}

			// Every property is set through its setter, so a parsed object always lists Category,
			// CategoryIds, CategoryFullName and PercentItemsFound as modified.
			sc.CategoryFullName = XmlUtil.GetStringTrim(nav, "CategoryFullName");
			sc.PercentItemsFound = XmlUtil.GetInteger(nav, "PercentItemsFound");

			return sc;
		}
	}

	/// <summary>
	/// Contains a collection of suggested catetories.
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public sealed class SuggestedCategoryCollection : CollectionBase, ISuggestedCategoryCollection
	{
		//
		// Constructor
		//
		/// <summary>
		/// Initializes a new instance of SuggestedCategoryCollection.
		/// </summary>
		public SuggestedCategoryCollection()
		{
		}

		/// <summary>
		/// Initializes a new instance of SuggestedCategoryCollection.
		/// </summary>
		/// <param name="value">The ISuggestedCategory array.</param>
		public SuggestedCategoryCollection(ISuggestedCategory[] value)
		{
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of SuggestedCategoryCollection.
		/// </summary>
		/// <param name="value">An ISuggestedCategoryCollection.</param>
		public SuggestedCategoryCollection(ISuggestedCategoryCollection value)
		{
			this.AddRange(value);
		}

		/// <summary>
		/// Indexer to SuggestedCategoryCollection object.
		/// </summary>
		public ISuggestedCategory this[int index]
		{
			get
			{
				return((ISuggestedCategory)InnerList[index]);
			}
			set
			{
				InnerList[index] = value;
			}
		}

		/// <summary>
		/// Add SuggestedCategory object to SuggestedCategoryCollection.
		/// </summary>
		/// <param name="value">SuggestedCategory object.</param>
		public int Add(ISuggestedCategory value)
		{
			return(InnerList.Add(value));
		}

		/// <summary>
		/// Add a range of ISuggestedCategory to the SuggestedCategoryCollection
		/// </summary>
		/// <param name="items"> an ISuggestedCategory array</param>
		public void AddRange(ISuggestedCategory[] items)
		{
			InnerList.AddRange(items);
		}

		/// <summary>
		/// Add a range of ISuggestedCategory to the SuggestedCategoryCollection
		/// </summary>
		/// <param name="items">An ISuggestedCategoryCollection.</param>
		public void AddRange(ISuggestedCategoryCollection items)
		{
			// Throws InvalidCastException if the argument is not also an ICollection.
			InnerList.AddRange((ICollection)items);
		}

		/// <summary>
		/// Verify SuggestedCategoryCollection contains a specific ISuggestedCategory object.
		/// </summary>
		/// <param name="value">ISuggestedCategory object.</param>
		/// <returns>ISuggestedCategory found in the collection.</returns>
		public bool Contains(ISuggestedCategory value)
		{
			// SuggestedCategory does not override Equals, so Contains, IndexOf and Remove match by
			// reference, not by field values.
			return(InnerList.Contains(value));
		}

		/// <summary>
		/// Copy the SuggestedCategoryCollection to an array.
		/// </summary>
		/// <param name="array">An ISuggestedCategory array.</param>
		/// <param name="index">Copy SuggestedCategoryCollection to the arry at this index.</param>
		public void CopyTo(ISuggestedCategory[] array, int index)
		{
			InnerList.CopyTo(array, index);
		}

		/// <summary>
		/// Return the index of a specific ISuggestedCategory in the SuggestedCategoryCollection.
		/// </summary>
		/// <param name="value">The ISuggestedCategory object to find.</param>
		/// <returns>Index of the Catgory object if found. -1 if not found.</returns>
		public int IndexOf(ISuggestedCategory value)
		{
			return(InnerList.IndexOf(value));
		}

		/// <summary>
		/// Insert a ISuggestedCategory at a specified position in the SuggestedCategoryCollection.
		/// </summary>
		/// <param name="index">The index to insert the ISuggestedCategory in the collection.</param>
		/// <param name="value">The ISuggestedCategory object to insert into the collection.</param>
		public void Insert(int index, ISuggestedCategory value)
		{
			InnerList.Insert(index, value);
		}

		public int ItemCount()
		{
			return InnerList.Count;
		}

		public ISuggestedCategory ItemAt(int index)
		{
			return (ISuggestedCategory) InnerList[index];
		}

		/// <summary>
		/// Remove a ISuggestedCategory object from the SuggestedCategoryCollection.
		/// </summary>
		/// <param name="value">The ISuggestedCategory to remove. If the ISuggestedCategory 
		/// object is not found then nothing is done.</param>
		public void Remove(ISuggestedCategory value)
		{
			InnerList.Remove(value);
		}
	}
}
