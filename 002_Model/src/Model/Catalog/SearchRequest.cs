/*
 * Carries the parameters of one catalog search and records which of them a caller has assigned.
 * Each setter except the one for AppData stores its value and then passes the property's name to
 * AddUnique on ModifiedProperties. That collection therefore lists the properties that were
 * assigned, not the ones whose values differ from their defaults.
 */
using System;
using System.Runtime.InteropServices;
using eBay.SDK.Model.Attributes;

namespace eBay.SDK.Model.Catalog
{
	/// <summary>
	/// Defines the fields and behavior of the SearchRequest class.
	/// </summary>
	[Serializable()]
	[ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
	public class SearchRequest : ISearchRequest
	{

		#region Private Members

		private int mId = 0;
		private int mPageNumber = 0;
		private int mCSId = 0;
		private int mSortAttributeId = 0;
		private int mMaxLineCount = 0;
		private int mMaxChildrenPerFamily = 0;
		private eBay.SDK.Model.Attributes.IAttributeSet mQueryAttributes = null;
		/// <summary>
		/// Created once for each instance and exposed through a getter only, so callers get this
		/// same object every time and cannot replace it.
		/// </summary>
		private IStringCollection mModifiedProperties = 
			new eBay.SDK.Model.StringCollection();
		private string mProductId = null;
        private object mAppData = null;

		#endregion

		#region Interface Methods/Properties

		public IStringCollection ModifiedProperties
		{
			get
			{
				return mModifiedProperties;
			}
		}

		public int Id
		{
			get
			{
				return mId;
			}
			set
			{
				mId = value;
				ModifiedProperties.AddUnique("Id");
			}
		}

		public int CSId
		{
			get
			{
				return mCSId;
			}
			set
			{
				mCSId = value;
				ModifiedProperties.AddUnique("CSId");
			}
		}

		public int SortAttributeId
		{
			get
			{
				return mSortAttributeId;
			}
			set
			{
				mSortAttributeId = value;
				ModifiedProperties.AddUnique("SortAttributeId");
			}
		}

		public int PageNumber
		{
			get
			{
				return mPageNumber;
			}
			set
			{
				mPageNumber = value;
				// Assigning the default still records the name: setting PageNumber to 0 adds
				// "PageNumber" even though the stored value does not change.
				ModifiedProperties.AddUnique("PageNumber");
			}
		}

		public int MaxLineCount
		{
			get
			{
				return mMaxLineCount;
			}
			set
			{
				mMaxLineCount = value;
				ModifiedProperties.AddUnique("MaxLineCount");
			}
		}

		public int MaxChildrenPerFamily
		{
			get
			{
				return mMaxChildrenPerFamily;
			}
			set
			{
				mMaxChildrenPerFamily = value;
				ModifiedProperties.AddUnique("MaxChildrenPerFamily");
			}
		}

		public eBay.SDK.Model.Attributes.IAttributeSet QueryAttributes
		{
			get
			{
				return mQueryAttributes;
			}
			set
			{
				mQueryAttributes = value;
				// Only the reference is stored, so later changes made to the attribute set object
				// are not recorded in ModifiedProperties.
				ModifiedProperties.AddUnique("QueryAttributes");
			}
		}

		public string ProductId
		{
			get
			{
				return mProductId;
			}
			set
			{
				mProductId = value;
                ModifiedProperties.AddUnique("ProductId");
			}
		}

        public object AppData
        {
            get
            {
                return mAppData;
            }
            set
            {
                // Unlike the other settable properties, AppData is not recorded in
                // ModifiedProperties.
                mAppData = value;
            }
        }

		#endregion


		#region Constructors

		/// <summary>
		/// A new request has every number at 0, QueryAttributes and ProductId null, and nothing yet
		/// added to ModifiedProperties.
		/// </summary>
		public SearchRequest() 
		{
		}
		#endregion

	}
}
