/*
 * A typed list of ISearchResponse objects built on CollectionBase. Every member forwards to
 * InnerList, so responses keep their insertion order and duplicates are allowed.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

using eBay.SDK.Configuration;
using eBay.SDK.Model.Common;


namespace eBay.SDK.Model.Catalog
{
    /// <summary>
    /// Defines the fields and behavior of the SearchResponseCollection class.
    /// </summary>
    [Serializable()]
    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    public sealed class SearchResponseCollection: 
        System.Collections.CollectionBase, ISearchResponseCollection
    {
        #region Constructors

        public SearchResponseCollection()
        {
        }

		public SearchResponseCollection(ISearchResponse[] value) 
        {
			AddRange(value);
		}

		/// <summary>
		/// Copies the references held by the source collection, so both collections then share the
		/// same response objects.
		/// </summary>
		public SearchResponseCollection(ISearchResponseCollection value) 
        {
			AddRange(value);
		}

        #endregion

        #region ISearchResponseCollection Members

        public ISearchResponse this[int index] 
        {
			get 
            { 
                return (ISearchResponse)InnerList[index]; 
            }
			set 
            { 
                InnerList[index] = value; 
            }
		}

		public int Add(ISearchResponse value) 
        {
			// Returns the zero-based position of the new response, which equals the count before
			// the call.
			return InnerList.Add(value);
		}

		public void AddRange(ISearchResponse[] items) 
        {
			InnerList.AddRange(items);
		}

		public void AddRange(ISearchResponseCollection items) 
        {
			InnerList.AddRange(items);
		}

		public bool Contains(ISearchResponse value) 
        {
			// Matching uses Equals, and SearchResponse does not override it, so only the identical
			// instance is found.
			return InnerList.Contains(value);
		}

		public void CopyTo(ISearchResponse[] array, int index) 
        {
			InnerList.CopyTo(array, index);
		}

		public int IndexOf(ISearchResponse value) 
        {
			return InnerList.IndexOf(value);
		}

		public void Insert(int index, ISearchResponse value) 
        {
			// Index may range from 0 to Count inclusive; inserting shifts the later items up by
			// one.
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
        public ISearchResponse ItemAt(int index) 
        {
            // There is no range check of its own; an index outside 0..Count-1 throws from
            // ArrayList.
            return (ISearchResponse)this.InnerList[index];
        }

		public void Remove(ISearchResponse value) 
        {
			InnerList.Remove(value);
		}

        #endregion
    }
}
