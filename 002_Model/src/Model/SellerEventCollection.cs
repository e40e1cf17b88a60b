using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Represents a collection of seller events.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class SellerEventCollection : System.Collections.CollectionBase, ISellerEventCollection
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="SellerEventCollection"/> class.
		/// </summary>
		public SellerEventCollection()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SellerEventCollection"/> class.
		/// </summary>
		/// <param name="value">The value.</param>
		public SellerEventCollection(ISellerEvent[] value)
		{
			// Passing a null array throws ArgumentNullException. Null entries inside the array are
			// stored.
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SellerEventCollection"/> class.
		/// </summary>
		/// <param name="value">The value.</param>
		public SellerEventCollection(ISellerEventCollection value)
		{
			// The events are shared by reference with the source collection, not cloned.
			this.AddRange(value);
		}

		public ISellerEvent this[int index]
		{
			// InnerList bypasses the CollectionBase validation hooks. This cast throws if a
			// non-ISellerEvent was stored through the IList interface.
			get { return (ISellerEvent) this.InnerList[index]; }
			// Assigning null is allowed. The index must lie in 0..Count-1.
			set { this.InnerList[index] = value; }
		}

		/// <summary>
		/// Adds a new item to the items' collection.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Add(ISellerEvent value)
		{
			return this.InnerList.Add(value);
		}

		/// <summary>
		/// Adds the range.
		/// </summary>
		/// <param name="items">The items.</param>
		public void AddRange(ISellerEvent[] items)
		{
			this.InnerList.AddRange(items);
		}

		/// <summary>
		/// Adds the range.
		/// </summary>
		/// <param name="items">The items.</param>
		public void AddRange(ISellerEventCollection items)
		{
			this.InnerList.AddRange(items);
		}

		/// <summary>
		/// Checks if the specified value exists in the item collections.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool Contains(ISellerEvent value)
		{
			// SellerEvent does not override Equals, so lookups match the same instance only.
			return this.InnerList.Contains(value);
		}

		/// <summary>
		/// Copies to.
		/// </summary>
		/// <param name="array">The array.</param>
		/// <param name="index">The index.</param>
		public void CopyTo(ISellerEvent[] array, int index)
		{
			this.InnerList.CopyTo(array, index);
		}

		/// <summary>
		/// Indices the of.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		public int IndexOf(ISellerEvent value)
		{
			return this.InnerList.IndexOf(value);
		}

		/// <summary>
		/// An index equal to Count appends. A larger index throws ArgumentOutOfRangeException.
		/// </summary>
		public void Insert(int index, ISellerEvent value)
		{
			this.InnerList.Insert(index, value);
		}

		/// <summary>
		/// Items the count.
		/// </summary>
		/// <returns></returns>
		public int ItemCount()
		{
			// Equivalent to the inherited Count property.
			return this.InnerList.Count;
		}

		/// <summary>
		/// Items at.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns></returns>
		public ISellerEvent ItemAt(int index)
		{
			return (ISellerEvent)this.InnerList[index];
		}

		/// <summary>
		/// Remove the specified item from the collection.
		/// </summary>
		/// <param name="value"></param>
		public void Remove(ISellerEvent value)
		{
			// Removes the first instance found. Removing an absent event has no effect.
			this.InnerList.Remove(value);
		}
	}
}
