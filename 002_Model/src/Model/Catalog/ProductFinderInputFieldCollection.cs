/*
 * A typed list of IProductFinderInputField objects built on CollectionBase. Each member forwards
 * to InnerList, so items keep their insertion order and duplicates are kept.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

using eBay.SDK.Configuration;
using eBay.SDK.Model.Common;


namespace eBay.SDK.Model.Catalog
{
    /// <summary>
    /// Summary description for ProductFinderInputFieldCollection.
    /// </summary>
    [Serializable()]
    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    public sealed class ProductFinderInputFieldCollection: 
        System.Collections.CollectionBase, IProductFinderInputFieldCollection
    {
        #region Constructors

        public ProductFinderInputFieldCollection()
        {
        }

		/// <summary>
		/// ArrayList.AddRange throws ArgumentNullException for a null argument, so this constructor
		/// needs a non-null array; an empty array gives an empty collection.
		/// </summary>
		public ProductFinderInputFieldCollection(IProductFinderInputField[] value) 
        {
			AddRange(value);
		}

		public ProductFinderInputFieldCollection(IProductFinderInputFieldCollection value) 
        {
			AddRange(value);
		}

        #endregion

        #region IProductFinderInputFieldCollection Members

        public IProductFinderInputField this[int index] 
        {
			get 
            { 
                // The cast on read means that an object of another type, stored through
                // CollectionBase's untyped IList members, fails here with InvalidCastException.
                return (IProductFinderInputField)InnerList[index]; 
            }
			set 
            { 
                InnerList[index] = value; 
            }
		}

		public int Add(IProductFinderInputField value) 
        {
			return InnerList.Add(value);
		}

		public void AddRange(IProductFinderInputField[] items) 
        {
			InnerList.AddRange(items);
		}

		public void AddRange(IProductFinderInputFieldCollection items) 
        {
			InnerList.AddRange(items);
		}

		public bool Contains(IProductFinderInputField value) 
        {
			// Contains, IndexOf and Remove compare items with Equals. ProductFinderInputField does
			// not override Equals, so for that class only the same instance matches, even when
			// another field holds identical values.
			return InnerList.Contains(value);
		}

		public void CopyTo(IProductFinderInputField[] array, int index) 
        {
			InnerList.CopyTo(array, index);
		}

		public int IndexOf(IProductFinderInputField value) 
        {
			return InnerList.IndexOf(value);
		}

		public void Insert(int index, IProductFinderInputField value) 
        {
			InnerList.Insert(index, value);
		}

        /// <summary>
        /// Returns the how many items are in the array.
        /// </summary>
        /// <returns></returns>
        public int ItemCount() 
        {
            // Reads the count straight from InnerList, which gives the same number as Count.
            return this.InnerList.Count;
        }

        /// <summary>
        /// Returns specific item from the array.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public IProductFinderInputField ItemAt(int index) 
        {
            // There is no range check here. An index outside 0..Count-1 throws
            // ArgumentOutOfRangeException from ArrayList, just as the indexer does.
            return (IProductFinderInputField)this.InnerList[index];
        }

		public void Remove(IProductFinderInputField value) 
        {
			InnerList.Remove(value);
		}

        #endregion
    }
}
