using System;
using System.Collections;
using eBay.SDK.Util;

namespace eBay.SDK.Model
{
	/// <summary>
	///  Represents a collection of int items.
	/// </summary>
	[Serializable] [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IntCollection:CollectionBase,IIntCollection
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="IntCollection"/> class that is empty
		/// and has the default initial capacity.
		/// </summary>
		public IntCollection():base()
		{

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IntCollection"/> class, containing
		/// elements copied from the specified <see cref="int"/> array.
		/// </summary>
		/// <param name="value">An array of <see cref="int"/> containing the item to be
		/// copied into the new <see cref="IntCollection"/>.</param>
		public IntCollection(int[] value):base()
		{
			// A null array throws ArgumentNullException from ArrayList.AddRange.
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IntCollection"/> class
		/// containing the elements of the specified source collection.
		/// </summary>
		/// <param name="value">A <see cref="IIntCollection"/> containing the item to be copied.</param>
		public IntCollection(IIntCollection value):base()
		{
			// A null source collection throws ArgumentNullException.
			this.AddRange(value);
		}

		/// <summary>
		/// Represents the item at the specified index.
		/// </summary>
		public int this[int index]
		{
			get
			{
				// Unboxes the stored object. An element added as a non-int through
				// CollectionBase's untyped IList interface would make this throw
				// InvalidCastException.
				return (int)(this.InnerList[index]);
			}
			set
			{
				this.InnerList[index] = value;
			}
		}

		/// <summary>
		/// Adds a <see cref="int"/> to the end of the collection
		/// </summary>
		/// <param name="value">The <see cref="int"/> to be added to the end of the collection.</param>
		/// <returns>The index at which the value has been added.</returns>
		public int Add(int value)
		{
			// The value is boxed into the ArrayList. The return value is the count before the add,
			// so the first value gets 0.
			return (this.InnerList.Add( value ));
		}

		/// <summary>
		/// Copies the elements of the specified <see cref="int"/> array to the end of the collection.
		/// </summary>
		/// <param name="items">An array of type <see cref="int"/> containing the item to be added to the end of the collection.</param>
		public void AddRange(int[] items)
		{
			this.InnerList.AddRange( items );
		}

		/// <summary>
		/// Copies the elements of the specified <see cref="IIntCollection"/> to the end of the collection.
		/// </summary>
		/// <param name="items">The <see cref="IIntCollection"/> containing the items to be added to the end of the collection.</param>
		public void AddRange(IIntCollection  items)
		{
			this.InnerList.AddRange( items );
		}

		/// <summary>
		/// Gets a value indicating whether the collection contains the specified <see cref="int"/>.
		/// </summary>
		/// <param name="value">The <see cref="int"/> to locate.</param>
		/// <returns><see langword="true"/> if the value is found in the collection; otherwise, <see langword="false"/>.</returns>
		public bool Contains(int value)
		{
			// Boxed ints compare by value, so Contains(5) finds any stored 5, not just one
			// particular boxed instance.
			return (this.InnerList.Contains( value ));
		}

		/// <summary>
		/// Copies the entire collection to a compatible one-dimensional <see cref="int"/> array,
		/// starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="int"/> array that is the destination of the values copied from <see cref="IntCollection"/>.</param>
		/// <param name="index">The zero-based index in <paramref name="array"/> at which copying begins.</param>
		public void CopyTo(int[] array , int index )
		{
			// Each element is unboxed into the int array. Throws ArgumentException if there is not
			// enough room from index onward.
			this.InnerList.CopyTo( array , index );
		}

		/// <summary>
		/// Searches for the specified <see cref="int"/> and returns the zero-based index of the first occurrence within the entire collection.
		/// </summary>
		/// <param name="value">The <see cref="int"/> to locate in the collection.</param>
		/// <returns>The zero-based index of the first occurrence of the value within the entire collection, if found; otherwise, -1.</returns>
		public int IndexOf(int value)
		{
			return (this.InnerList.IndexOf( value ));
		}

		/// <summary>
		/// Inserts an element into the collection at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which the new element should be inserted.</param>
		/// <param name="value">The <see cref="int"/> to insert.</param>
		public void Insert( int index , int value)
		{
			// An index equal to the count appends the value. A larger index throws
			// ArgumentOutOfRangeException.
			this.InnerList.Insert( index , value );
		}
		/// <summary>
		/// the count of the values 
		/// </summary>
		/// <returns>the values count</returns>
		public int ItemCount()
		{
			// Gives the same value as Count.
			return(this.InnerList.Count);
		}
		/// <summary>
		/// get the value from the position 
		/// </summary>
		/// <param name="index">value position</param>
		/// <returns>the value</returns>
		public int ItemAt( int index)
		{
			// Returns the same value as the indexer getter, with the same range and cast rules.
			return (int)(this.InnerList[index]);
		}
		/// <summary>
		/// Removes the first occurrence of a specific <see cref="int"/> from the collection.
		/// </summary>
		/// <param name="value">The <see cref="int"/> value to remove from the collection.</param>
		public void Remove(int value)
		{
			// Removes only the first equal value. Removing 5 from [5, 7, 5] leaves [7, 5]. A value
			// that is not present leaves the collection unchanged.
			this.InnerList.Remove( value );
		}
		
	}
}
