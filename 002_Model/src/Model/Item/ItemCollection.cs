using System;
using System.Collections;
using System.Runtime.InteropServices;

using eBay.SDK.Util;

namespace eBay.SDK.Model.Item
{
	/// <summary>
	/// ItemCollection is a collection of IItem.
	/// It is a subclass of System.Collections.CollectionBase.
	/// It supports Add(), AddRange(), Contains(), CopyTo,IndexOf, Insert, and Remove() just
	/// like an System.Collections.ArrayList.
	/// In addition, it also supports some convenient method such as
	/// 1. constructor with IItem arrray
	/// 2. constructor with IItemCollection
	/// 3. AddRange() with an IItem array
	/// 4. AddRange() with an ItemCollection
	/// </summary>
	[ClassInterfaceAttribute(ClassInterfaceType.AutoDispatch)]
	[Serializable]
	public sealed class ItemCollection : CollectionBase, IItemCollection
	{

		/// <summary>
		/// Constructor
		/// </summary>
		public ItemCollection()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="value">An array of IItem</param>
		public ItemCollection(IItem[] value)
		{
			// Items are appended in array order. A null array makes ArrayList.AddRange throw
			// ArgumentNullException.
			this.AddRange(value);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="value">IItemCollection instance</param>
		public ItemCollection(IItemCollection value)
		{
			// The new collection holds the same item instances as the source, so a change to an
			// item shows in both.
			this.AddRange(value);
		}

		/// <summary>
		/// Indexer
		/// </summary>
		public IItem this[int index]
		{
			// Reads and writes go straight to InnerList, so the CollectionBase OnValidate, OnSet
			// and OnInsert hooks never run.
			get { return (IItem) this.InnerList[index]; }
			set { this.InnerList[index] = value; }
		}

		/// <summary>
		/// Add
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Add(IItem value)
		{
			// Returns the zero-based position of the new entry. Duplicates and null are accepted.
			return this.InnerList.Add(value);
		}

		/// <summary>
		/// AddRange
		/// </summary>
		/// <param name="items"></param>
		public void AddRange(IItem[] items)
		{
			this.InnerList.AddRange(items);
		}

		/// <summary>
		/// AddRange
		/// </summary>
		/// <param name="items"></param>
		public void AddRange(IItemCollection items)
		{
			this.InnerList.AddRange(items);
		}

		/// <summary>
		/// COntains
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool Contains(IItem value)
		{
			return this.InnerList.Contains(value);
		}

		/// <summary>
		/// CopyTo
		/// </summary>
		/// <param name="array"></param>
		/// <param name="index"></param>
		public void CopyTo(IItem[] array, int index)
		{
			this.InnerList.CopyTo(array, index);
		}

		/// <summary>
		/// IndexOf
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int IndexOf(IItem value)
		{
			return this.InnerList.IndexOf(value);
		}

		/// <summary>
		/// Insert
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		public void Insert(int index, IItem value)
		{
			this.InnerList.Insert(index, value);
		}

		/// <summary>
		/// ItemCount
		/// </summary>
		/// <returns></returns>
		public int ItemCount()
		{
			return this.InnerList.Count;
		}

		/// <summary>
		/// ItemAt
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IItem ItemAt(int index)
		{
			// Same as the indexer. An index outside 0..Count-1 throws ArgumentOutOfRangeException.
			return  (IItem) this.InnerList[index];
		}

		/// <summary>
		/// Remove
		/// </summary>
		/// <param name="value"></param>
		public void Remove(IItem value)
		{
			// Only the first item equal to value is removed. Nothing happens when none matches.
			this.InnerList.Remove(value);
		}
	}
}
