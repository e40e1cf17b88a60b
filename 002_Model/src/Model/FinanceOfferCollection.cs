using System;
using System.Collections;
using eBay.SDK.Util;

namespace eBay.SDK.Model
{
	/// <summary>
	///  Represents a collection of finance offer items
	/// </summary>
	/// <summary xml:lang="cs">
	/// Kolekce finančních nabídek.
	/// </summary>
	[Serializable] [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class FinanceOfferCollection:CollectionBase,IFinanceOfferCollection
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="FinanceOfferCollection"/> class that is empty
		/// and has the default initial capacity.
		/// </summary>
		public FinanceOfferCollection():base()
		{

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FinanceOfferCollection"/>  class, containing
		/// elements copied from the specified <see cref="IFinanceOffer"/> array.
		/// </summary>
		/// <param name="value">An array of <see cref="IFinanceOffer"/> containing the item to be
		/// copied into the new <see cref="FinanceOfferCollection"/>.</param>
		public FinanceOfferCollection(IFinanceOffer[] value):base()
		{
			// A null array throws ArgumentNullException from ArrayList.AddRange. An empty array
			// gives an empty collection.
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FinanceOfferCollection"/>  class
		/// containing the elements of the specified source collection.
		/// </summary>
		/// <param name="value">A <see cref="IFinanceOfferCollection"/> containing the item to be copied.</param>
		public FinanceOfferCollection(IFinanceOfferCollection value):base()
		{
			// A null source collection also throws ArgumentNullException.
			this.AddRange(value);
		}

		/// <summary>
		/// Represents the item at the specified index.
		/// </summary>
		public IFinanceOffer this[int index]
		{
			get
			{
				// An index outside 0 to count minus 1 throws ArgumentOutOfRangeException.
				return (IFinanceOffer)(this.InnerList[index]);
			}
			set
			{
				// Because the write goes through InnerList, CollectionBase's OnSet and OnValidate
				// hooks are skipped, and a null value is stored as given.
				this.InnerList[index] = value;
			}
		}

		/// <summary>
		/// Adds a <see cref="IFinanceOffer"/> to the end of the collection
		/// </summary>
		/// <param name="value">The <see cref="IFinanceOffer"/> to be added to the end of the collection.</param>
		/// <returns>The index at which the value has been added.</returns>
		public int Add(IFinanceOffer value)
		{
			// Returns the count before the add, so the first offer added gets 0. The same offer
			// can be added more than once.
			return (this.InnerList.Add( value ));
		}

		/// <summary>
		/// Copies the elements of the specified <see cref="IFinanceOffer"/> array to the end of the collection.
		/// </summary>
		/// <param name="items">An array of type <see cref="IFinanceOffer"/> containing the item to be added to the end of the collection.</param>
		public void AddRange(IFinanceOffer[] items)
		{
			this.InnerList.AddRange( items );
		}

		/// <summary>
		/// Copies the elements of the specified <see cref="IFinanceOfferCollection"/> to the end of the collection.
		/// </summary>
		/// <param name="items">The <see cref="IFinanceOfferCollection"/> containing the items to be added to the end of the collection.</param>
		public void AddRange(IFinanceOfferCollection  items)
		{
			this.InnerList.AddRange( items );
		}



		/// <summary>
		/// Gets a value indicating whether the collection contains the specified <see cref="IFinanceOffer"/>.
		/// </summary>
		/// <param name="value">The <see cref="IFinanceOffer"/> to locate.</param>
		/// <returns><see langword="true"/> if the value is found in the collection; otherwise, <see langword="false"/>.</returns>
		public bool Contains(IFinanceOffer value)
		{
			// Elements are matched with Object.Equals, so the result follows the finance offer
			// type's own definition of equality.
			return (this.InnerList.Contains( value ));
		}

		/// <summary>
		/// Copies the entire collection to a compatible one-dimensional <see cref="IFinanceOffer"/> array,
		/// starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="IFinanceOffer"/> array that is the destination of the values copied from <see cref="FinanceOfferCollection"/>.</param>
		/// <param name="index">The zero-based index in <paramref name="array"/> at which copying begins.</param>
		public void CopyTo(IFinanceOffer[] array , int index )
		{
			// Throws ArgumentException if the array cannot hold every item from index onward.
			this.InnerList.CopyTo( array , index );
		}

		/// <summary>
		/// Searches for the specified <see cref="IFinanceOffer"/> and returns the zero-based index of the first occurrence within the entire collection.
		/// </summary>
		/// <param name="value">The <see cref="IFinanceOffer"/> to locate in the collection.</param>
		/// <returns>The zero-based index of the first occurrence of the value within the entire collection, if found; otherwise, -1.</returns>
		public int IndexOf(IFinanceOffer value)
		{
			return (this.InnerList.IndexOf( value ));
		}

		/// <summary>
		/// Inserts an element into the collection at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which the new element should be inserted.</param>
		/// <param name="value">The <see cref="IFinanceOffer"/> to insert.</param>
		public void Insert( int index , IFinanceOffer value)
		{
			// An index equal to the count appends the offer. A larger index throws
			// ArgumentOutOfRangeException.
			this.InnerList.Insert( index , value );
		}
	
		/// <summary>
		/// the count of the finance offers 
		/// </summary>
		/// <returns>the finance offers count</returns>
		public int ItemCount()
		{
			// Gives the same value as Count.
			return(this.InnerList.Count);
		}
		/// <summary>
		/// get the finance option details with the position.
		/// </summary>
		/// <param name="index">index of the finance offer</param>
		/// <returns>
		///  An object of finance option.
		/// </returns>
		public IFinanceOffer ItemAt( int index)
		{
			// Returns the same element as the indexer getter, with the same index range rule.
			return (IFinanceOffer)(this.InnerList[index]);
		}

		/// <summary>
		/// Removes the first occurrence of a specific <see cref="IFinanceOffer"/> from the collection.
		/// </summary>
		/// <param name="value">The <see cref="IFinanceOffer"/> value to remove from the collection.</param>
		public void Remove(IFinanceOffer value)
		{
			// Removes only the first matching offer. If no offer matches, nothing changes and no
			// exception is raised.
			this.InnerList.Remove( value );
		}
		
		
	}
}
