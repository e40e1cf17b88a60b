using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using eBay.SDK.Util;

namespace eBay.SDK.Model
{
	#region DisputeResolution Class
	/// <summary>
	/// Represents a <b>DisputeResolution</b> object.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public class DisputeResolution:IDisputeResolution
	{
		/// <summary>
		/// All fields are value types, so a clone is fully independent of its source.
		/// </summary>
		private ResolutionTypes mType;
		private DateTime mCreateTime;
		private ResolutionReasons mReason;
		/// <summary>
		/// Constructs a <b>DisputeResolution</b> object.
		/// </summary>
		public DisputeResolution()
		{}
		public IDisputeResolution Clone()
		{
			// MemberwiseClone suffices here because no field holds a shared reference.
			return (IDisputeResolution)this.MemberwiseClone();
		}
		/// <summary>
		/// Indicates the type of resolution offered by the user to close the dispute
		/// </summary>
		public ResolutionTypes Type
		{
			get
			{
				return this.mType;
			}
			set
			{
				this.mType=value;
			}
		}
		/// <summary>
		/// The Date the resolution was offered.
		/// </summary>
		public DateTime CreateTime
		{
			get
			{
				return this.mCreateTime;
			}
			set
			{
				this.mCreateTime=value;
			}
		}
		/// <summary>
		/// The eBay defined reason for the resolution offered.
		/// </summary>
		public ResolutionReasons Reason
		{
			get
			{
				return this.mReason;
			}
			set
			{
				this.mReason=value;
			}
		}

		/// <summary>
		/// Parse the DisputeResolution node and creates a DisputeResolution object.
		/// </summary>
		/// <param name="nav">XPathNavigator</param>
		/// <returns></returns>
		public static IDisputeResolution FromXml(XPathNavigator nav)
		{			
			// Unlike Dispute and DisputeMessage, no id attribute is read. A resolution carries
			// only type, time and reason.
			IDisputeResolution resolution = new DisputeResolution();
			// The integer is cast to ResolutionTypes without range checking. The same applies to
			// Reason below.
			resolution.Type = (ResolutionTypes)XmlUtil.GetInteger(nav, "ResolutionType");
			resolution.CreateTime = XmlUtil.GetDateTime(nav, "ResolutionCreatedTime");
			resolution.Reason = (ResolutionReasons)XmlUtil.GetInteger(nav, "ResolutionReason");
			return resolution;
		}
	}
	#endregion

	#region DisputeResolutionCollection Class
	/// <summary>
	/// Represents a collection of eBay dispute resolutions.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public sealed class DisputeResolutionCollection:System.Collections.CollectionBase,IDisputeResolutionCollection
	{
		/// <summary>
		/// Constructs an empty <see cref="DisputeResolutionCollection"/> object.
		/// </summary>
		public DisputeResolutionCollection() {}
		/// <summary>
		/// Constructs a new instance of the <see cref="DisputeResolutionCollection"/> object containing the given array of <see cref="IDisputeResolution"/> objects.
		/// </summary>
		/// <param name="value">An array of <see cref="IDisputeResolution"/> with which to initialize the collection.</param>
		public DisputeResolutionCollection(IDisputeResolution[] value) 
		{
			// A null array throws ArgumentNullException.
			this.AddRange(value);
		}
		/// <summary>
		/// Constructs a new instance of the <see cref="DisputeResolutionCollection"/> object containing the given <see cref="DisputeResolutionCollection"/> of <see cref="IDisputeResolution"/> objects.
		/// </summary>
		/// <param name="value">An <see cref="DisputeResolutionCollection"/> containing <see cref="IDisputeResolution"/> objects with which to initialize the collection.</param>
		public DisputeResolutionCollection(IDisputeResolutionCollection value) 
		{
			// Resolutions are shared by reference with the source collection, not cloned.
			this.AddRange(value);
		}

		/// <summary>
		/// Represents the entry at the specified index of the <see cref="IDisputeResolution"/>.
		/// </summary>
		/// <param name="index">The array index to access.</param>
		/// <value>
		/// The entry at the specified index of the collection.
		/// </value>
		public IDisputeResolution this[int index] 
		{
			get { return ((IDisputeResolution)(this.InnerList[index])); }
			// The setter replaces the slot in place. An out-of-range index throws rather than
			// growing the list.
			set { this.InnerList[index] = value; }
		}

		/// <summary>
		/// Adds a <see cref="IDisputeResolution"/> to the end of the <see cref="DisputeResolutionCollection"/>.
		/// </summary>
		/// <param name="value">The <see cref="IDisputeResolution"/> to be added to the end of the collection.</param>
		/// <returns></returns>
		public int Add(IDisputeResolution value)
		{
			return this.InnerList.Add(value);
		}
		/// <summary>
		/// Adds the elements of an <see cref="IDisputeResolution"/> array to the end of the <see cref="DisputeResolutionCollection"/>.
		/// </summary>
		/// <param name="items">The array whose elements are to be added to the end of the <see cref="DisputeResolutionCollection"/>.</param>
		public void AddRange(IDisputeResolution[] items) 
		{
			this.InnerList.AddRange(items);
		}
		/// <summary>
		/// Adds the contents of another <see cref="DisputeResolutionCollection"/> to the end of the collection.
		/// </summary>
		/// <param name="items">The <see cref="DisputeResolutionCollection"/> whose contents are to be added to the end of this collection.</param>
		public void AddRange(IDisputeResolutionCollection items) 
		{
			this.InnerList.AddRange(items);
		}
		/// <summary>
		/// Checks whether the given <see cref="IDisputeResolution"/> is in the collection
		/// </summary>
		/// <param name="value">The <see cref="IDisputeResolution"/> to locate in the <see cref="DisputeResolutionCollection"/>.</param>
		/// <returns>
		/// <see langword="true"/> if the <see cref="IDisputeResolution"/> is contained in the collection;
		/// otherwise, <see langword="false"/>.
		/// </returns>
		/// <seealso cref="DisputeResolutionCollection.IndexOf"/>
		public bool Contains(IDisputeResolution value) 
		{
			// DisputeResolution does not override Equals, so membership is by reference. A
			// resolution with equal fields but a different instance is not found.
			return this.InnerList.Contains(value);
		}
		/// <summary>
		/// Copies the values in the <see cref="DisputeResolutionCollection"/> to the given array, starting at the
		/// given index.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="Array"/> that is the destination
		/// of the values copied from <see cref="DisputeResolutionCollection"/>.</param>
		/// <param name="index">The index in <paramref name="array"/> where copying begins.</param>
		/// <exception cref="ArgumentException">
		/// is multidimensional.
		/// <para>
		/// -or-
		/// </para>
		/// <para>
		/// The
		/// number of elements in the <see cref="DisputeResolutionCollection"/> is greater than the available space between
		/// <paramref name="index"/> and the end of <paramref name="array"/>.
		/// </para>
		/// </exception>
		/// <exception cref="ArgumentNullException"><paramref name="array"/> is <see langword="null"/>. </exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="index"/> is less than <paramref name="array"/>'s lower bound.
		/// </exception>
		/// <seealso cref="Array"/>
		public void CopyTo(IDisputeResolution[] array, int index) 
		{
			this.InnerList.CopyTo(array, index);
		}
		/// <summary>
		/// Returns the index of a <see cref="IDisputeResolution"/> in the <see cref="DisputeResolutionCollection"/>.
		/// </summary>
		/// <param name="value">The <see cref="IDisputeResolution"/> to locate.</param>
		/// <returns>
		/// The index of the <see cref="IDisputeResolution"/> of <paramref name="value"/> in the<see cref="DisputeResolutionCollection"/>, if found; otherwise, -1.
		/// </returns>
		/// <seealso cref="DisputeResolutionCollection.Contains"/>
		public int IndexOf(IDisputeResolution value) 
		{
			return this.InnerList.IndexOf(value);
		}

		/// <summary>
		/// Inserts a <see cref="IDisputeResolution"/> into the <see cref="DisputeResolutionCollection"/> at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index where <paramref name="value"/> should be inserted.</param>
		/// <param name="value">The <see cref="IDisputeResolution"/> to insert.</param>
		/// <seealso cref="DisputeResolutionCollection.Add"/>
		public void Insert(int index, IDisputeResolution value) 
		{
			// Index may equal Count, which appends. Indexes past Count or below 0 throw
			// ArgumentOutOfRangeException.
			this.InnerList.Insert(index, value);
		}

		/// <summary>
		/// The number of Disputes resolutions in the collection
		/// </summary>
		/// <returns>The number of dispute resolutions in this collection.</returns>
		public int ItemCount()
		{
			return this.InnerList.Count;
		}

		/// <summary>
		/// Accesses the item in the collection at the index position.
		/// </summary>
		/// <param name="index">The array index to access.</param>
		/// <returns>The item in the collection at the index position.</returns>
		public IDisputeResolution ItemAt(int index)
		{
			// Throws for an index outside 0..Count-1. It does not return null.
			return (IDisputeResolution)this.InnerList[index];
		}

		/// <summary>
		/// Removes the <see cref="IDisputeResolution"/> from the collection
		/// </summary>
		/// <param name="value">The <see cref="IDisputeResolution"/> to remove.</param>
		public void Remove(IDisputeResolution value) 
		{
			// Removes the first occurrence by reference. Does nothing if the resolution is absent.
			this.InnerList.Remove(value);
		}

	}
	#endregion

}
