using System;
using System.Collections;
using eBay.SDK.Util;

namespace eBay.SDK.Model.Feedback
{
	/// <summary>
	///  Represents a collection of feedback items.
	/// </summary>
	/// <summary xml:lang="cs">
	/// Kolekce zpětné vazby.
	/// </summary>
	[Serializable()] [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class FeedbackCollection:CollectionBase,IFeedbackCollection
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="FeedbackCollection"/> class that is empty
		/// and has the default initial capacity.
		/// </summary>
		public FeedbackCollection():base()
		{

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FeedbackCollection"/> class, containing
		/// elements copied from the specified <see cref="IFeedback"/> array.
		/// </summary> 
		/// <param name="value">An array of <see cref="IFeedback"/> containing the item to be
		/// copied into the new <see cref="FeedbackCollection"/>.</param>
		public FeedbackCollection(IFeedback[] value):base()
		{
			// AddRange hands the array straight to ArrayList.AddRange, so a null array throws
			// ArgumentNullException. An empty array leaves the collection empty.
			this.AddRange(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FeedbackCollection"/> class
		/// containing the elements of the specified source collection.
		/// </summary>
		/// <param name="value">A <see cref="IFeedbackCollection"/> containing the item to be copied.</param>
		public FeedbackCollection(IFeedbackCollection value):base()
		{
			// A null source collection throws ArgumentNullException in the same way.
			this.AddRange(value);
		}

		/// <summary>
		/// Represents the item at the specified index.
		/// </summary>
		public IFeedback this[int index]
		{
			get
			{
				// An index below zero or at or past the count throws ArgumentOutOfRangeException
				// from the underlying ArrayList.
				return (IFeedback)(this.InnerList[index]);
			}
			set
			{
				// Writing through InnerList skips CollectionBase's OnSet and OnValidate hooks, so
				// a null value is stored as given.
				this.InnerList[index] = value;
			}
		}

		/// <summary>
		/// Adds a <see cref="IFeedback"/> to the end of the collection
		/// </summary>
		/// <param name="value">The <see cref="IFeedback"/> to be added to the end of the collection.</param>
		/// <returns>The index at which the value has been added.</returns>
		public int Add(IFeedback value)
		{
			// Returns the count before the add. Adding to a collection of 3 items returns 3.
			// Duplicates and null are accepted.
			return (this.InnerList.Add( value ));
		}

		/// <summary>
		/// Copies the elements of the specified <see cref="IFeedback"/> array to the end of the collection.
		/// </summary>
		/// <param name="items">An array of type <see cref="IFeedback"/> containing the item to be added to the end of the collection.</param>
		public void AddRange(IFeedback[] items)
		{
			this.InnerList.AddRange( items );
		}

		/// <summary>
		/// Copies the elements of the specified <see cref="IFeedbackCollection"/> to the end of the collection.
		/// </summary>
		/// <param name="items">The <see cref="IFeedbackCollection"/> containing the items to be added to the end of the collection.</param>
		public void AddRange(IFeedbackCollection  items)
		{
			this.InnerList.AddRange( items );
		}



		/// <summary>
		/// Gets a value indicating whether the collection contains the specified <see cref="IFeedback"/>.
		/// </summary>
		/// <param name="value">The <see cref="IFeedback"/> to locate.</param>
		/// <returns><see langword="true"/> if the value is found in the collection; otherwise, <see langword="false"/>.</returns>
		public bool Contains(IFeedback value)
		{
			// Each element is compared with Object.Equals, so whether a match is found depends on
			// how the feedback type defines equality.
			return (this.InnerList.Contains( value ));
		}

		/// <summary>
		/// Copies the entire collection to a compatible one-dimensional <see cref="IFeedback"/> array,
		/// starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="IFeedback"/> array that is the destination of the values copied from <see cref="FeedbackCollection"/>.</param>
		/// <param name="index">The zero-based index in <paramref name="array"/> at which copying begins.</param>
		public void CopyTo(IFeedback[] array , int index )
		{
			// Throws ArgumentException if the array has fewer free slots from index onward than
			// the collection has items.
			this.InnerList.CopyTo( array , index );
		}

		/// <summary>
		/// Searches for the specified <see cref="IFeedback"/> and returns the zero-based index of the first occurrence within the entire collection.
		/// </summary>
		/// <param name="value">The <see cref="IFeedback"/> to locate in the collection.</param>
		/// <returns>The zero-based index of the first occurrence of the value within the entire collection, if found; otherwise, -1.</returns>
		public int IndexOf(IFeedback value)
		{
			return (this.InnerList.IndexOf( value ));
		}

		/// <summary>
		/// Inserts an element into the collection at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which the new element should be inserted.</param>
		/// <param name="value">The <see cref="IFeedback"/> to insert.</param>
		public void Insert( int index , IFeedback value)
		{
			// index may equal the count, which appends. A larger index throws
			// ArgumentOutOfRangeException.
			this.InnerList.Insert( index , value );
		}
		/// <summary>
		/// the count of the feedback 
		/// </summary>
		/// <returns>the feedback count</returns>
		public int ItemCount()
		{
			// Gives the same value as Count.
			return(this.InnerList.Count);
		}
		/// <summary>
		/// get the feedback from the position 
		/// </summary>
		/// <param name="index">feedback position</param>
		/// <returns>feedback</returns>
		public IFeedback ItemAt( int index)
		{
			// Returns the same element as the indexer getter and follows the same index range
			// rule.
			return (IFeedback)(this.InnerList[index]);
		}

		/// <summary>
		/// Removes the first occurrence of a specific <see cref="IFeedback"/> from the collection.
		/// </summary>
		/// <param name="value">The <see cref="IFeedback"/> value to remove from the collection.</param>
		public void Remove(IFeedback value)
		{
			// Only the first matching element is removed. If nothing matches, the collection is
			// unchanged and no exception is raised.
			this.InnerList.Remove( value );
		}
		
	}
}
