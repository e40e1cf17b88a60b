using System;
using System.Collections;
using System.Runtime.InteropServices;

using eBay.SDK.Util;

namespace eBay.SDK.Model
{

	/// <summary>
	/// KeyValueCollection is a collection of IKeyValue.
	/// It is a subclass of System.Collections.CollectionBase.
	/// It supports Add(), AddRange(), Contains(), CopyTo,IndexOf, Insert, and Remove() just
	/// like an System.Collections.ArrayList.
	/// In addition, it also supports some convenient method such as
	/// 1. constructor with IKeyValue arrray
	/// 2. constructor with IKeyValueCollection
	/// 3. AddRange() with an IKeyValue array
	/// 4. AddRange() with an IKeyValueCollection
	/// </summary>
	[ClassInterfaceAttribute(ClassInterfaceType.AutoDispatch)]
	[Serializable]
	public sealed class KeyValueCollection : CollectionBase, IKeyValueCollection
	{

		/// <summary>
		/// Constructor
		/// </summary>
		public KeyValueCollection()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="value">An array of IKeyValue</param>
		public KeyValueCollection(IKeyValue[] value)
		{
			// Entries are appended in array order. A null array throws ArgumentNullException.
			this.AddRange(value);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="value">IKeyValueCollection instance</param>
		public KeyValueCollection(IKeyValueCollection value)
		{
			// The source's IKeyValue objects are shared, not duplicated.
			this.AddRange(value);
		}

		/// <summary>
		/// Indexer
		/// </summary>
		public IKeyValue this[int index]
		{
			// Uses InnerList and so bypasses the CollectionBase hooks. Indexes outside 0..Count-1
			// throw.
			get { return (IKeyValue) this.InnerList[index]; }
			set { this.InnerList[index] = value; }
		}

		/// <summary>
		/// Add
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Add(IKeyValue value)
		{
			// Nothing prevents two entries with the same key.
			return this.InnerList.Add(value);
		}

		/// <summary>
		/// AddRange
		/// </summary>
		/// <param name="items"></param>
		public void AddRange(IKeyValue[] items)
		{
			this.InnerList.AddRange(items);
		}

		/// <summary>
		/// AddRange
		/// </summary>
		/// <param name="items"></param>
		public void AddRange(IKeyValueCollection items)
		{
			this.InnerList.AddRange(items);
		}

		/// <summary>
		/// COntains
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool Contains(IKeyValue value)
		{
			return this.InnerList.Contains(value);
		}

		/// <summary>
		/// CopyTo
		/// </summary>
		/// <param name="array"></param>
		/// <param name="index"></param>
		public void CopyTo(IKeyValue[] array, int index)
		{
			this.InnerList.CopyTo(array, index);
		}

		/// <summary>
		/// IndexOf
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int IndexOf(IKeyValue value)
		{
			return this.InnerList.IndexOf(value);
		}

		/// <summary>
		/// Insert
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		public void Insert(int index, IKeyValue value)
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
		public IKeyValue ItemAt(int index)
		{
			return  (IKeyValue) this.InnerList[index];
		}

		/// <summary>
		/// Remove
		/// </summary>
		/// <param name="value"></param>
		public void Remove(IKeyValue value)
		{
			// Removes the first entry equal to value by Equals. No lookup by key is done.
			this.InnerList.Remove(value);
		}

		/// <summary>
		/// Find IKeyValue by its key
		/// </summary>
		public IKeyValue Find(string key)
		{
			// This is a linear scan in insertion order, so with duplicate keys the first entry
			// wins. Keys are compared with string ==, so case matters, and a null key matches an
			// entry whose Key is null. Returns null when nothing matches.
			IKeyValue retVal = null;
			foreach(IKeyValue item in this.InnerList)
			{
				if(item.Key == key)
				{
					retVal = item;
					break;
				}
			}
			return retVal;
		}
	}
}
