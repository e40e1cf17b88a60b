using System;
using System.Collections;
using System.Runtime.InteropServices;

using eBay.SDK.Util;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for MemberMessagePostedCollection.
	/// </summary>
	[ClassInterfaceAttribute(ClassInterfaceType.AutoDispatch)]
	[Serializable]
	public sealed class MemberMessagePostedCollection : CollectionBase, IMemberMessagePostedCollection
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public MemberMessagePostedCollection()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="value">An array of IMemberMessagePosted</param>
		public MemberMessagePostedCollection(IMemberMessagePosted[] value)
		{
			// Appends the array's elements in order. ArrayList.AddRange throws
			// ArgumentNullException on null.
			this.AddRange(value);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="value">MemberMessagePostedCollection instance</param>
		public MemberMessagePostedCollection(IMemberMessagePostedCollection value)
		{
			// The posted messages are shared with value, so later edits to one show through both
			// collections.
			this.AddRange(value);
		}

		/// <summary>
		/// Indexer
		/// </summary>
		public IMemberMessagePosted this[int index]
		{
			// Accesses InnerList directly, so the CollectionBase change hooks do not fire.
			get { return (IMemberMessagePosted) this.InnerList[index]; }
			set { this.InnerList[index] = value; }
		}

		/// <summary>
		/// Add
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Add(IMemberMessagePosted value)
		{
			// Returns the new entry's index. The same message can be added twice.
			return this.InnerList.Add(value);
		}

		/// <summary>
		/// AddRange
		/// </summary>
		/// <param name="items"></param>
		public void AddRange(IMemberMessagePosted[] items)
		{
			this.InnerList.AddRange(items);
		}

		/// <summary>
		/// AddRange
		/// </summary>
		/// <param name="items"></param>
		public void AddRange(IMemberMessagePostedCollection items)
		{
			this.InnerList.AddRange(items);
		}

		/// <summary>
		/// COntains
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool Contains(IMemberMessagePosted value)
		{
			// Matching uses Equals on the message objects.
			return this.InnerList.Contains(value);
		}

		/// <summary>
		/// CopyTo
		/// </summary>
		/// <param name="array"></param>
		/// <param name="index"></param>
		public void CopyTo(IMemberMessagePosted[] array, int index)
		{
			this.InnerList.CopyTo(array, index);
		}

		/// <summary>
		/// IndexOf
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int IndexOf(IMemberMessagePosted value)
		{
			return this.InnerList.IndexOf(value);
		}

		/// <summary>
		/// Insert
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		public void Insert(int index, IMemberMessagePosted value)
		{
			// index may equal Count to append. Larger or negative values throw.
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
		public IMemberMessagePosted ItemAt(int index)
		{
			return  (IMemberMessagePosted) this.InnerList[index];
		}

		/// <summary>
		/// Remove
		/// </summary>
		/// <param name="value"></param>
		public void Remove(IMemberMessagePosted value)
		{
			// Removes the first equal message only, with no error if it is absent.
			this.InnerList.Remove(value);
		}
	}
}
