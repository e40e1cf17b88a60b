namespace eBay.SDK.Model.Sale
{
	#region Using Directives

	using System;
	using System.Collections;
	using System.Runtime.InteropServices;

	#endregion

	/// <summary>
	/// strongly typed collection class for 'Order' class.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class OrderCollection	: CollectionBase, IOrderCollection
	{
		#region Constructors
		/// <summary>
		/// Default constructor. 
		/// </summary>
		public OrderCollection()
		{
		}

		/// <summary>
		/// Initialize collection by using an array of objects.
		/// </summary>
		public OrderCollection(IOrder[] value) 
		{
			// Passing null throws from ArrayList.AddRange.
			AddRange(value);
		}

		/// <summary>
		/// Initialize collection by using an OrderCollection.
		/// </summary>
		public OrderCollection(IOrderCollection value) 
		{
			// Appends the source orders in enumeration order. The order objects are shared, not
			// copied.
			AddRange(value);
		}
		#endregion Constructors

		/// <summary>
		/// Access members of the collection.
		/// </summary> 
		public IOrder this[int index] 
		{
			// The cast fails only for an object added through the untyped IList interface of
			// CollectionBase.
			get {return (IOrder)(InnerList[index]);}
			set {InnerList[index] = value;}
		}

		#region Public Methods

		/// <summary>
		/// Add a Order object to the collection.
		/// </summary> 
		/// <param name="value">Object to be added the collection.</param>
		/// <returns>Index of the added Object in the collection.</returns>
		public int Add(IOrder value) 
		{
			// Uses InnerList directly, so no CollectionBase hooks run and null is accepted.
			return this.InnerList.Add(value);
		}

		/// <summary>
		/// Append an array of Order objects to the collection.
		/// </summary> 
		/// <param name="items">The array of objects.</param>
		public void AddRange(IOrder[] items) 
		{
			this.InnerList.AddRange(items);
		}

		/// <summary>
		/// Add the Order objects of a <see cref="OrderCollection" /> to the end of the collection.
		/// </summary> 
		/// <param name="items">A <see cref="IOrderCollection" /> containing the objects to be added.</param>
		public void AddRange(IOrderCollection items) 
		{
			this.InnerList.AddRange(items);
		}

		/// <summary>
		/// Does the collection contain a specific value.
		/// </summary>
		/// <param name="value">A Order object to be searched.</param>
		/// <returns>true if the collection contains the value, or false the otherwise.</returns>
		public bool Contains(IOrder value) 
		{
			// Matching uses Equals, which is reference identity unless Order overrides it.
			return this.InnerList.Contains(value);
		}

		/// <summary>
		/// Copy the collection to an array, starting at a particular index.
		/// </summary>
		/// <param name="array">The array to which the collection is to be copied.</param>
		/// <param name="index">The index of the array to start copying from.</param>
		public void CopyTo(IOrder[] array, int index) 
		{
			// Throws if the array cannot hold Count orders starting at index.
			this.InnerList.CopyTo(array, index);
		}

		/// <summary>
		/// Return the zero based index of the first occurence of a value in the collection.
		/// </summary>
		/// <remarks>
		/// This methods uses <see cref="Object.Equals(object)" /> to compare two objects.
		/// </remarks>
		/// <param name="value">An array of Order objects to be searched.</param>
		/// <returns>
		/// The zero based index of the first occurence of the value in the collection.<br/>
		/// If not found, -1 is returned.
		/// </returns>
		public int IndexOf(IOrder value) 
		{
			// Returns the first match or -1.
			return this.InnerList.IndexOf(value);
		}

		/// <summary>
		/// Insert a Order object to the collection at a particular index.
		/// </summary>
		/// <param name="index">The zero based index where the new object will be inserted.</param>
		/// <param name="value">The value to be inserted</param>
		public void Insert(int index, IOrder value) 
		{
			this.InnerList.Insert(index, value);
		}

		/// <summary>
		/// Same value as Count.
		/// </summary>
		public int ItemCount()
		{
			return this.InnerList.Count;
		}
		
		public IOrder ItemAt(int index)
		{
			// Same lookup as the indexer. An out-of-range index throws.
			return (IOrder) InnerList[index];
		}

		/// <summary>
		/// Remove a Order object from the collection.
		/// </summary>
		/// <remarks>
		/// This methods uses <see cref="Object.Equals(object)" /> to compare two objects.
		/// </remarks>
		/// <param name="value">The value to be removed.</param>
		public void Remove(IOrder value) 
		{
			// Removes only the first equal order. An absent order is ignored without error.
			this.InnerList.Remove(value);
		}

		#endregion Public Methods
	}
}
