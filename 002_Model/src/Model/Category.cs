using System;
using System.Collections;
using System.Xml.XPath;
using System.Runtime.InteropServices;


namespace eBay.SDK.Model
{
    [Serializable]
    [ClassInterface( ClassInterfaceType.None )]
    public sealed class CategoryCollection : System.Collections.CollectionBase, ICategoryCollection
    {
        /// <summary>
        /// Wraps InnerList directly like the other model collections, with no type or null checks
        /// on added items.
        /// </summary>
        public CategoryCollection() { }


        public CategoryCollection(ICategory[] value)
        {
            AddRange(value);
        }
        public CategoryCollection(ICategoryCollection value)
        {
            AddRange(value);
        }

        public ICategory this[int index]
        {
            get { return (ICategory)InnerList[index]; }
            set { InnerList[index] = value; }
        }

        public int Add(ICategory value)
        {
            return InnerList.Add(value);
        }

        public void AddRange(ICategory[] items)
        {
            InnerList.AddRange(items);
        }

        public void AddRange(ICategoryCollection items)
        {
            InnerList.AddRange(items);
        }

        public bool Contains(ICategory value)
        {
            return InnerList.Contains(value);
        }

        public void CopyTo(ICategory[] array, int index)
        {
            InnerList.CopyTo(array, index);
        }

        public int IndexOf(ICategory value)
        {
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, ICategory value)
        {
            InnerList.Insert(index, value);
        }

        public int ItemCount()
        {
            return InnerList.Count;
        }

        public ICategory ItemAt(int index)
        {
            return (ICategory)InnerList[index];
        }

        public void Remove(ICategory value)
        {
            InnerList.Remove(value);
        }
    }

    /// <summary>
	/// lightweight version of your typical class.  Note that the Clone creates a shallow copy.
	/// </summary>
	/// <seealso cref="eBay.SDK.Model.Category"/>
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public class Category : ICategory
	{
		private const String CATEGORY = "Category";
        private const String CATEGORY2 = "Category2";

		int			categoryId = 0;
		int			categoryLevel = 0;
		/// <summary>
		/// Starts as an empty string rather than null; ParseXml replaces it with whatever
		/// XmlUtil.GetString returns.
		/// </summary>
		string		categoryName = "";
		int			categoryParentId = 0;
		bool		mLeafCategory;

		SiteIdEnum mSiteId;
			
		bool		mCatalogEnabled = false;
		bool		mLotSizeDisabled = false;
		bool		mORPA = false;
		bool		mSellerGuaranteeEligible = false;

		// for CS
		ICharacteristicSet mCS = null;
		IntCollection mMappedSiteWideCSIDs = null; // this is the list of mapped SiteWideCS ids that map to this category.
		object		mAppData = null; // application data - klugey!

		// autopay VAT properties
		bool		mAutoPayEnabled = false;
		bool		mB2BVATEnabled = false;
		bool		mIsExpired = false;
		bool		mIsVirtual = false;
		int			mNumberOfItems = 0;
        IntCollection mFinanceOfferIDs = null;
        
		/// <summary>
		/// constructor
		/// </summary>
		public Category()	{}

		/// <summary>
		/// clone instance
		/// </summary>
		/// <returns>IValue</returns>
		public ICategory Clone()
		{
			// Shallow copy: CS, MappedSiteWideCSIDs, FinanceOfferIDs and AppData are the same
			// objects in the clone.
			return (ICategory)MemberwiseClone();
		}

		/// <summary>
		/// category id
		/// </summary>
		public int CategoryId 
		{
			get { return categoryId; }
			set { categoryId = value; }
		}

		/// <summary>
		/// level of categroy
		/// </summary>
		public int CategoryLevel 
		{
			get { return categoryLevel; }
			set { categoryLevel = value; }
		}

		/// <summary>
		/// name of category
		/// </summary>
		public string CategoryName 
		{
			get { return categoryName; }
			set { categoryName = value; }
		}

		/// <summary>
		/// parent catetory
		/// </summary>
		public int CategoryParentId 
		{
			get { return categoryParentId; }
			set { categoryParentId = value; }
		}

		/// <summary>
		/// true if there is no child category
		/// </summary>
		public bool LeafCategory
		{
			get { return mLeafCategory; }
			set { mLeafCategory = value; }
		}

		/// <summary>
		/// Site Id
		/// </summary>
		public SiteIdEnum SiteId
		{
			get { return mSiteId; }
			set { mSiteId = value; }
		}

		/// <summary>
		/// the Characteristics Set (CS) for this category, only for CS sites
		/// </summary>
		public ICharacteristicSet CS
		{
			get { return mCS; }
			set { mCS = value; }
		}

		/// <summary>
		/// the set of site-wide CS ids that map to this category.
		/// This is not returned in output but allows the user to set the CS of an item
		/// through the mapping mechanism instead of the explictly declaring the CS id in the creation instance of an item
		/// The only use of his is to set the CS of a category ... not returned by GetCategory
		/// </summary>
		public IntCollection MappedSiteWideCSIDs
		{
			get { return mMappedSiteWideCSIDs; }
			set { mMappedSiteWideCSIDs = value; }
		}

		/// <summary>
		/// whether this category is CS enabled and products are in this category need to be cataloged and attribute sets
		/// </summary>
		public bool CatalogEnabled
		{
			get { return mCatalogEnabled; }
			set { mCatalogEnabled = value; }
		}

		/// <summary>
		/// lot size disabled
		/// </summary>
		public bool LotSizeDisabled
		{
			get { return mLotSizeDisabled; }
			set { mLotSizeDisabled = value; }
		}

		public bool ORPA
		{
			get { return mORPA; }
			set { mORPA = value; }
		}

		/// <summary>
		/// true or false is there "Seller Guarantee eligibitly"
		/// </summary>
		public bool SellerGuaranteeEligible
		{
			get { return mSellerGuaranteeEligible; }
			set { mSellerGuaranteeEligible = value; }
		}

		/// <summary>
		/// application data = klugey, just for apps to use
		/// </summary>
		public object AppData
		{
			get { return mAppData; }
			set { mAppData = value; }
		}

		public bool AutoPayEnabled {
			get{ return mAutoPayEnabled; } set{ mAutoPayEnabled = value; } 
			} // indicates whether Collect and Remit Tax is enabled

		public bool B2BVATEnabled {
			get{ return mB2BVATEnabled; } set{ mB2BVATEnabled = value; }
			} // Indicates whether this category is enabled for business-to-business (B2B) VAT information

		public bool IsExpired
		{
			get{ return mIsExpired; } set{ mIsExpired = value; }
			} // Returns true if the primary category is expired

		public bool IsVirtual
		{
			get{ return mIsVirtual; } set{ mIsVirtual = value; }
			} // Returns true if the primary category is virtual

		public int NumberOfItems
		{
			get { return mNumberOfItems; } set{ mNumberOfItems = value; }
			} // Returns the number of items present in the primary category

        public IntCollection FinanceOfferIDs
        {
            get { return mFinanceOfferIDs; }
            set { mFinanceOfferIDs = value; }
        }

		/// <summary>
		/// ExcludedCatIDs stays null unless at least one ExcludeList/CategoryList/ID element
		/// exists, so callers see null rather than an empty list.
		/// </summary>
		internal static ICharacteristicSet ExtractCS( XPathNavigator nav )
		{
			ICharacteristicSet cs = new CharacteristicSet();
			cs = new CharacteristicSet();
			cs.CSId = XmlUtil.GetInteger( nav, "CSId" );
			cs.CSName = XmlUtil.GetString( nav, "Name" );
			cs.CSVersion = XmlUtil.GetInteger( nav, "Version" );
			XPathNodeIterator itor2 = nav.Select( "ExcludeList/CategoryList/ID" );
			while ( itor2.MoveNext() )
			{
				if ( cs.ExcludedCatIDs == null )
					cs.ExcludedCatIDs = new IntCollection();
				// A bad ID is skipped and the loop continues. For IDs "12", "x", "34" the list
				// ends up holding 12 and 34.
				try
				{
					int id = Int32.Parse( itor2.Current.Value );
					cs.ExcludedCatIDs.Add( id );
				}
				catch ( Exception )
				{
				}
			}

			return cs;
		}
	
		/// <summary>
		/// SiteId, MappedSiteWideCSIDs, NumberOfItems, FinanceOfferIDs and AppData are not read
		/// here and keep their defaults.
		/// </summary>
		internal static Category ParseXml( XPathNavigator nav )
		{
			Category category = new Category();

			// Any attribute on the element switches to the id attribute. An element with
			// attributes but no id gets CategoryId 0, and a CategoryId child is then ignored.
			if ( nav.HasAttributes )
			{
				// attribute
                String id = nav.GetAttribute("id", "");
                // A non-numeric id throws FormatException instead of falling back to 0.
                category.categoryId = !String.IsNullOrEmpty(id) ? Int32.Parse(id) : 0;
			}
			else
			{
                category.categoryId = XmlUtil.GetInteger(nav, "CategoryId");
			}

            category.categoryLevel = XmlUtil.GetInteger(nav, "CategoryLevel");
			category.categoryName = XmlUtil.GetString( nav, "CategoryName" );
            category.categoryParentId = XmlUtil.GetInteger(nav, "CategoryParentId");
			category.mLeafCategory = XmlUtil.GetBoolean( nav, "LeafCategory" );

			category.mCatalogEnabled = XmlUtil.GetBoolean( nav, "CatalogEnabled" );
			// LotSizeDisabled comes from the element named LSD.
			category.mLotSizeDisabled = XmlUtil.GetBoolean( nav, "LSD" );
			// ORPA is true whenever the element exists, whatever its content, so an ORPA element
			// holding false still gives true.
			category.mORPA = XmlUtil.NodeExists( nav, "ORPA" );
			category.mSellerGuaranteeEligible = XmlUtil.GetBoolean( nav, "SellerGuaranteeEligible" );

			category.mAutoPayEnabled = XmlUtil.GetBoolean( nav, "AutoPayEnabled" );
			category.mB2BVATEnabled = XmlUtil.GetBoolean( nav, "B2BVATEnabled" );
			category.mIsExpired = XmlUtil.GetBoolean( nav, "IsExpired" );
			category.mIsVirtual = XmlUtil.GetBoolean( nav, "IsVirtual" );
			
			XPathNodeIterator itor = nav.Select( "CharacteristicsSet" );
			// Only the first CharacteristicsSet is used; without one, CS stays null.
			if ( itor.MoveNext() )
			{
				category.CS = ExtractCS( itor.Current );	
			}

			return category;
		}
	}
}
