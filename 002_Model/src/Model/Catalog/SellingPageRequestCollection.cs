/*
 * A typed list of ISellingPageRequest objects built on CollectionBase. Each member forwards to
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
    /// Defines the fields and behavior of the SellingPageRequestCollection class.
    /// </summary>
    [Serializable()]
    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    public sealed class SellingPageRequestCollection: 
        System.Collections.CollectionBase, ISellingPageRequestCollection
    {
        #region Constructors

        public SellingPageRequestCollection()
        {
        }

		public SellingPageRequestCollection(ISellingPageRequest[] value) 
        {
			// ArrayList.AddRange throws ArgumentNullException on null; an empty array simply
			// leaves the collection empty.
			AddRange(value);
		}

		public SellingPageRequestCollection(ISellingPageRequestCollection value) 
        {
			AddRange(value);
		}

        #endregion

        #region ISellingPageRequestCollection Members

        public ISellingPageRequest this[int index] 
        {
			get 
            { 
                return (ISellingPageRequest)InnerList[index]; 
            }
			set 
            { 
                InnerList[index] = value; 
            }
		}

		public int Add(ISellingPageRequest value) 
        {
			// Returns the index the request was stored at, which is the count before the call.
			return InnerList.Add(value);
		}

		public void AddRange(ISellingPageRequest[] items) 
        {
			InnerList.AddRange(items);
		}

		public void AddRange(ISellingPageRequestCollection items) 
        {
			InnerList.AddRange(items);
		}

		public bool Contains(ISellingPageRequest value) 
        {
			// Uses Equals, and SellingPageRequest does not override it, so two requests with the
			// same ProductId, CSId and CSVersion are still distinct items.
			return InnerList.Contains(value);
		}

		public void CopyTo(ISellingPageRequest[] array, int index) 
        {
			// The target array needs room for Count items from index onward; otherwise ArrayList
			// throws ArgumentException.
			InnerList.CopyTo(array, index);
		}

		public int IndexOf(ISellingPageRequest value) 
        {
			return InnerList.IndexOf(value);
		}

		public void Insert(int index, ISellingPageRequest value) 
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
        public ISellingPageRequest ItemAt(int index) 
        {
            // Not bounds-checked; an index outside 0..Count-1 throws ArgumentOutOfRangeException
            // from ArrayList.
            return (ISellingPageRequest)this.InnerList[index];
        }

		public void Remove(ISellingPageRequest value) 
        {
			// Removes the first matching request only, and leaves the list unchanged when nothing
			// matches.
			InnerList.Remove(value);
		}

        #endregion
    }
}
