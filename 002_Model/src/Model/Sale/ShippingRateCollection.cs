using System;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Sale
{
	/// <summary>
	/// Represents a collection of shipping rates.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class ShippingRateCollection : System.Collections.CollectionBase, IShippingRateCollection
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="ShippingRateCollection"/> class.
		/// </summary>
		public ShippingRateCollection()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ShippingRateCollection"/> class.
		/// </summary>
		/// <param name="value">The value.</param>
		public ShippingRateCollection(IShippingRate[] value)
		{
			// ArrayList.AddRange throws ArgumentNullException for a null array. Elements are
			// stored by reference, and null elements are kept.
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ShippingRateCollection"/> class.
		/// </summary>
		/// <param name="value">The value.</param>
		public ShippingRateCollection(IShippingRateCollection value)
		{
			// Items are copied by reference, so both collections share the same rate objects
			// afterwards.
			this.AddRange(value);
		}

		public IShippingRate this[int index]
		{
			// Going through InnerList skips the CollectionBase OnValidate and OnInsert hooks. Any
			// object added through the non-generic IList surface would fail this cast.
			get { return (IShippingRate) this.InnerList[index]; }
			// Null is accepted. An index outside 0..Count-1 throws ArgumentOutOfRangeException.
			set { this.InnerList[index] = value; }
		}

		/// <summary>
		/// Adds a new item to the items' collection.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Add(IShippingRate value)
		{
			return this.InnerList.Add(value);
		}

		/// <summary>
		/// Adds the range.
		/// </summary>
		/// <param name="items">The items.</param>
		public void AddRange(IShippingRate[] items)
		{
			this.InnerList.AddRange(items);
		}

		/// <summary>
		/// Adds the range.
		/// </summary>
		/// <param name="items">The items.</param>
		public void AddRange(IShippingRateCollection items)
		{
			this.InnerList.AddRange(items);
		}

		/// <summary>
		/// Checks if the specified value exists in the item collections.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool Contains(IShippingRate value)
		{
			// Contains, IndexOf and Remove compare with Equals. ShippingRate does not override
			// Equals, so this is reference identity.
			return this.InnerList.Contains(value);
		}

		/// <summary>
		/// Copies to.
		/// </summary>
		/// <param name="array">The array.</param>
		/// <param name="index">The index.</param>
		public void CopyTo(IShippingRate[] array, int index)
		{
			this.InnerList.CopyTo(array, index);
		}

		/// <summary>
		/// Indices the of.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns></returns>
		public int IndexOf(IShippingRate value)
		{
			return this.InnerList.IndexOf(value);
		}

		public void Insert(int index, IShippingRate value)
		{
			this.InnerList.Insert(index, value);
		}

		/// <summary>
		/// Items the count.
		/// </summary>
		/// <returns></returns>
		public int ItemCount()
		{
			// Gives the same result as the inherited Count.
			return this.InnerList.Count;
		}

		/// <summary>
		/// Items at.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns></returns>
		public IShippingRate ItemAt(int index)
		{
			return (IShippingRate)this.InnerList[index];
		}

		/// <summary>
		/// Remove the specified item from the collection.
		/// </summary>
		/// <param name="value"></param>
		public void Remove(IShippingRate value)
		{
			// Only the first matching item is removed. A value that is not present is ignored
			// without error.
			this.InnerList.Remove(value);
		}

	}
}
