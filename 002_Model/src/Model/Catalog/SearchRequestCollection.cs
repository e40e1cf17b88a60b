/*
 * A typed list of ISearchRequest objects built on CollectionBase. Each member forwards to
 * InnerList, so requests keep their insertion order and duplicates are kept.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

using eBay.SDK.Configuration;
using eBay.SDK.Model.Common;


namespace eBay.SDK.Model.Catalog
{
    /// <summary>
    /// Defines the fields and behavior of the SearchRequestCollection class.
    /// </summary>
    [Serializable()]
    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    public sealed class SearchRequestCollection: 
        System.Collections.CollectionBase, ISearchRequestCollection
    {
        #region Constructors

        public SearchRequestCollection()
        {
        }

		public SearchRequestCollection(ISearchRequest[] value) 
        {
			// ArrayList.AddRange throws ArgumentNullException for null, so both copying
			// constructors need a non-null source.
			AddRange(value);
		}

		public SearchRequestCollection(ISearchRequestCollection value) 
        {
			AddRange(value);
		}

        #endregion

        #region ISearchRequestCollection Members

        public ISearchRequest this[int index] 
        {
			get 
            { 
                return (ISearchRequest)InnerList[index]; 
            }
			set 
            { 
                InnerList[index] = value; 
            }
		}

		public int Add(ISearchRequest value) 
        {
			// Returns the zero-based index of the appended request, for example 0 for the first
			// request added.
			return InnerList.Add(value);
		}

		public void AddRange(ISearchRequest[] items) 
        {
			InnerList.AddRange(items);
		}

		public void AddRange(ISearchRequestCollection items) 
        {
			InnerList.AddRange(items);
		}

		public bool Contains(ISearchRequest value) 
        {
			// Equality is Equals, and SearchRequest does not override it. Two separate requests
			// with identical settings are therefore distinct here, and only the same instance
			// matches.
			return InnerList.Contains(value);
		}

		public void CopyTo(ISearchRequest[] array, int index) 
        {
			InnerList.CopyTo(array, index);
		}

		public int IndexOf(ISearchRequest value) 
        {
			return InnerList.IndexOf(value);
		}

		public void Insert(int index, ISearchRequest value) 
        {
			InnerList.Insert(index, value);
		}

        /// <summary>
        /// Returns the how many items are in the array.
        /// </summary>
        /// <returns></returns>
        public int ItemCount() 
        {
            return this.InnerList.Count;
        }

        /// <summary>
        /// Returns specific item from the array.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ISearchRequest ItemAt(int index) 
        {
            // There is no bounds check; an index outside 0..Count-1 throws
            // ArgumentOutOfRangeException from ArrayList.
            return (ISearchRequest)this.InnerList[index];
        }

		public void Remove(ISearchRequest value) 
        {
			// Only the first matching request is removed, and the call does nothing when there is
			// no match.
			InnerList.Remove(value);
		}

        #endregion
    }
}
