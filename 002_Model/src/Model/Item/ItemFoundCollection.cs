using System;
using System.Collections;
using System.Runtime.InteropServices;

using eBay.SDK.Util;


namespace eBay.SDK.Model.Item
{
	/// <summary>
	/// ItemFoundCollection is a collection of IItemFound.
	/// It is a subclass of System.Collections.CollectionBase.
	/// It supports Add(), AddRange(), Contains(), CopyTo,IndexOf, Insert, and Remove() just
	/// like an System.Collections.ArrayList.
	/// In addition, it also supports some convenient method such as
	/// 1. constructor with IItemFound arrray
	/// 2. constructor with IItemFoundCollection
	/// 3. AddRange() with an IItemFound array
	/// 4. AddRange() with an IItemFoundCollection
	/// </summary>
	[ClassInterfaceAttribute(ClassInterfaceType.AutoDispatch)]
	[Serializable]
	public sealed class ItemFoundCollection : CollectionBase, IItemFoundCollection
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ItemFoundCollection()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="value">An array of IItemFound</param>
		public ItemFoundCollection(IItemFound[] value)
		{
			// A null array makes ArrayList.AddRange throw ArgumentNullException. An empty array
			// leaves the collection empty.
			this.AddRange(value);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="value">IItemFoundCollection instance</param>
		public ItemFoundCollection(IItemFoundCollection value)
		{
			// Only references are copied, so the IItemFound objects are shared with the source
			// collection.
			this.AddRange(value);
		}

		/// <summary>
		/// Indexer
		/// </summary>
		public IItemFound this[int index]
		{
			// Works on InnerList directly and skips the CollectionBase validation hooks. A stored
			// element that is not IItemFound would fail the cast.
			get { return (IItemFound) this.InnerList[index]; }
			set { this.InnerList[index] = value; }
		}

		/// <summary>
		/// Add
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Add(IItemFound value)
		{
			// Returns the index of the new entry. The same instance may be added more than once.
			return this.InnerList.Add(value);
		}

		/// <summary>
		/// AddRange
		/// </summary>
		/// <param name="items"></param>
		public void AddRange(IItemFound[] items)
		{
			this.InnerList.AddRange(items);
		}

		/// <summary>
		/// AddRange
		/// </summary>
		/// <param name="items"></param>
		public void AddRange(IItemFoundCollection items)
		{
			this.InnerList.AddRange(items);
		}

		/// <summary>
		/// COntains
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool Contains(IItemFound value)
		{
			// Contains, IndexOf and Remove match by Equals. IndexOf returns -1 when the value is
			// absent.
			return this.InnerList.Contains(value);
		}

		/// <summary>
		/// CopyTo
		/// </summary>
		/// <param name="array"></param>
		/// <param name="index"></param>
		public void CopyTo(IItemFound[] array, int index)
		{
			// Throws if array is null or has fewer than Count slots after index.
			this.InnerList.CopyTo(array, index);
		}

		/// <summary>
		/// IndexOf
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int IndexOf(IItemFound value)
		{
			return this.InnerList.IndexOf(value);
		}

		/// <summary>
		/// Insert
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		public void Insert(int index, IItemFound value)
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
		public IItemFound ItemAt(int index)
		{
			return  (IItemFound) this.InnerList[index];
		}

		/// <summary>
		/// Remove
		/// </summary>
		/// <param name="value"></param>
		public void Remove(IItemFound value)
		{
			// Only the first match is removed, and a missing item is ignored.
			this.InnerList.Remove(value);
		}
	}
}
