/*
 * A typed list of IProductSellingPage objects built on CollectionBase. Every member forwards to
 * InnerList, so items keep their insertion order and the same page may appear more than once.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

using eBay.SDK.Configuration;
using eBay.SDK.Model.Common;


namespace eBay.SDK.Model.Catalog
{
    /// <summary>
    /// Defines the fields and behavior of the ProductSellingPageCollection class.
    /// </summary>
    [Serializable()]
    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    public sealed class ProductSellingPageCollection: 
        System.Collections.CollectionBase, IProductSellingPageCollection
    {
        #region Constructors

        public ProductSellingPageCollection()
        {
        }

		public ProductSellingPageCollection(IProductSellingPage[] value) 
        {
			AddRange(value);
		}

		/// <summary>
		/// Copies the other collection's references, not the pages themselves, so afterwards both
		/// collections point at the same page objects.
		/// </summary>
		public ProductSellingPageCollection(IProductSellingPageCollection value) 
        {
			AddRange(value);
		}

        #endregion

        #region IProductSellingPageCollection Members

        public IProductSellingPage this[int index] 
        {
			get 
            { 
                return (IProductSellingPage)InnerList[index]; 
            }
			set 
            { 
                InnerList[index] = value; 
            }
		}

		public int Add(IProductSellingPage value) 
        {
			// Add appends at the end and returns the new item's zero-based index, which equals the
			// count before the call.
			return InnerList.Add(value);
		}

		public void AddRange(IProductSellingPage[] items) 
        {
			InnerList.AddRange(items);
		}

		public void AddRange(IProductSellingPageCollection items) 
        {
			InnerList.AddRange(items);
		}

		public bool Contains(IProductSellingPage value) 
        {
			return InnerList.Contains(value);
		}

		public void CopyTo(IProductSellingPage[] array, int index) 
        {
			// Copies all items into array, starting at index; the array needs Count free slots
			// from that point, or ArrayList throws ArgumentException.
			InnerList.CopyTo(array, index);
		}

		public int IndexOf(IProductSellingPage value) 
        {
			return InnerList.IndexOf(value);
		}

		public void Insert(int index, IProductSellingPage value) 
        {
			// Insert accepts an index from 0 to Count inclusive, and Insert(Count, page) behaves
			// like Add.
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
        public IProductSellingPage ItemAt(int index) 
        {
            // There is no range check here; an index outside 0..Count-1 throws from ArrayList.
            return (IProductSellingPage)this.InnerList[index];
        }

		public void Remove(IProductSellingPage value) 
        {
			InnerList.Remove(value);
		}

        #endregion
    }
}
