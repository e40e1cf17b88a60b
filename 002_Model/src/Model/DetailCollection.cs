/*
 * Typed list of IDetail stored in CollectionBase's InnerList. It adds ItemAt, which tolerates a
 * bad index, and FindByName, which looks items up by name without regard to case.
 */
using System;
namespace eBay.SDK.Model
{
	/// <summary>
	///  Represents a collection of Detail
	/// </summary>
	[Serializable]
	[System.Runtime.InteropServices.ClassInterfaceAttribute (
		System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class DetailCollection: System.Collections.CollectionBase, IDetailCollection
	{
		#region constructors
		public DetailCollection()
		{
		}

		public DetailCollection(IDetail[] value)
		{
			this.AddRange(value);
		}

		public DetailCollection(IDetailCollection value)
		{
			this.AddRange(value);
		}
		#endregion

		#region indexer
		public IDetail this[int index]
		{
			get
			{
				return((IDetail)(InnerList[index]));
			}
			set
			{
				InnerList[index] = value;
			}
		}
		#endregion

		#region methods to collention
		public int Add(IDetail value)
		{
			return InnerList.Add(value);
		}

		public void AddRange(IDetail[] items)
		{
			InnerList.AddRange (items);
		}	

		public void AddRange(IDetailCollection items)
		{
			InnerList.AddRange (items);
		}	

		public bool Contains(IDetail value)
		{
			return InnerList.Contains(value);
		}

		public void CopyTo(IDetail[] array, int index)
		{
			InnerList.CopyTo(array, index);
		}
		
		public int IndexOf(IDetail value)
		{
			return InnerList.IndexOf(value);
		}

		public void Insert(int index, IDetail value)
		{
			InnerList.Insert(index, value);
		}

		public int ItemCount()
		{
			return base.Count;
		}

		public IDetail ItemAt(int index)
		{
			// Unlike the indexer, which throws ArgumentOutOfRangeException, an index below 0 or at
			// or past Count yields null. For example, ItemAt(3) on a three-item list returns null.
			if(index>=base.Count || index<0)
			{
				return null;
			}
			return this[index];
		}

		public void Remove(IDetail value)
		{
			InnerList.Remove(value);
		}
		#endregion

		#region method
		/// <summary>
		/// Compares lowercase forms, so 'Color' finds 'color'. It returns the first match in list
		/// order, or null if none. A null value, or reaching a detail whose Name is null, throws
		/// NullReferenceException.
		/// </summary>
		public IDetail FindByName(string value)
		{
			foreach (IDetail dt in this)
			{
				if (dt.Name.ToLower() == value.ToLower())
				{
					return dt;
				}
			}
			return null;
		}
		#endregion
	}
}
