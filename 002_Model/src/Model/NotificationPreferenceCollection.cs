namespace eBay.SDK.Model
{
	#region Using Directives

	using System;
	using System.Collections;
	using System.Runtime.InteropServices;

	#endregion

	/// <summary>
	/// strongly typed collection class for 'NotificationPreference' class.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class NotificationPreferenceCollection	: CollectionBase, INotificationPreferenceCollection
	{
		#region Constructors
		/// <summary>
		/// Default constructor. 
		/// </summary>
		public NotificationPreferenceCollection()
		{
		}

		/// <summary>
		/// Initialize collection by using an array of objects.
		/// </summary>
		public NotificationPreferenceCollection(INotificationPreference[] value) 
		{
			// A null array throws from ArrayList.AddRange.
			AddRange(value);
		}

		/// <summary>
		/// Initialize collection by using a NotificationPreferenceCollection.
		/// </summary>
		public NotificationPreferenceCollection(INotificationPreferenceCollection value) 
		{
			// Copies the source's entries in enumeration order. The preference objects themselves
			// are shared.
			AddRange(value);
		}
		#endregion Constructors

		/// <summary>
		/// Access members of the collection.
		/// </summary> 
		public INotificationPreference this[int index] 
		{
			get 
			{
				// The cast fails only if a foreign object was added through the untyped IList
				// members.
				return ((INotificationPreference)(this.InnerList[index]));
			}
			set 
			{
				this.InnerList[index] = value;
			}
		}

		#region Public Methods

		/// <summary>
		/// Add a NotificationPreference object to the collection.
		/// </summary> 
		/// <param name="value">Object to be added the collection.</param>
		/// <returns>Index of the added Object in the collection.</returns>
		public int Add(INotificationPreference value) 
		{
			// Goes straight to InnerList, so the CollectionBase hooks do not run and null is
			// accepted.
			return this.InnerList.Add(value);
		}

		/// <summary>
		/// Append an array of NotificationPreference objects to the collection.
		/// </summary> 
		/// <param name="items">The array of objects.</param>
		public void AddRange(INotificationPreference[] items) 
		{
			// The whole array is appended in order, including any null elements.
			this.InnerList.AddRange(items);
		}

		/// <summary>
		/// Add the NotificationPreference objects of a <see cref="NotificationPreferenceCollection" /> to the end of the collection.
		/// </summary> 
		/// <param name="items">A <see cref="NotificationPreferenceCollection" /> containing the objects to be added.</param>
		public void AddRange(INotificationPreferenceCollection items) 
		{
			this.InnerList.AddRange(items);
		}

		/// <summary>
		/// Does the collection contain a specific value.
		/// </summary>
		/// <param name="value">A NotificationPreference object to be searched.</param>
		/// <returns>true if the collection contains the value, or false the otherwise.</returns>
		public bool Contains(INotificationPreference value) 
		{
			// Compared with Equals. Two preferences with the same name and value match only if the
			// type overrides Equals.
			return this.InnerList.Contains(value);
		}

		/// <summary>
		/// Copy the collection to an array, starting at a particular index.
		/// </summary>
		/// <param name="array">The array to which the collection is to be copied.</param>
		/// <param name="index">The index of the array to start copying from.</param>
		public void CopyTo(INotificationPreference[] array, int index) 
		{
			// Throws if the target array lacks room for Count entries from index.
			this.InnerList.CopyTo(array, index);
		}

		/// <summary>
		/// Return the zero based index of the first occurence of a value in the collection.
		/// </summary>
		/// <remarks>
		/// This methods uses <see cref="Object.Equals(object)" /> to compare two objects.
		/// </remarks>
		/// <param name="value">An array of NotificationPreference objects to be searched.</param>
		/// <returns>
		/// The zero based index of the first occurence of the value in the collection.<br/>
		/// If not found, -1 is returned.
		/// </returns>
		public int IndexOf(INotificationPreference value) 
		{
			// Gives the position of the first match. A duplicate preference further on is not
			// reported.
			return this.InnerList.IndexOf(value);
		}

		/// <summary>
		/// Insert a NotificationPreference object to the collection at a particular index.
		/// </summary>
		/// <param name="index">The zero based index where the new object will be inserted.</param>
		/// <param name="value">The value to be inserted</param>
		public void Insert(int index, INotificationPreference value) 
		{
			// index may equal Count to append at the end. A larger index throws.
			this.InnerList.Insert(index, value);
		}

		/// <summary>
		/// Same value as Count.
		/// </summary>
		public int ItemCount()
		{
			return this.InnerList.Count;
		}
		
		public INotificationPreference ItemAt(int index)
		{
			// Same lookup as the indexer. An invalid index throws ArgumentOutOfRangeException.
			return (INotificationPreference) InnerList[index];
		}

		/// <summary>
		/// Remove a NotificationPreference object from the collection.
		/// </summary>
		/// <remarks>
		/// This methods uses <see cref="Object.Equals(object)" /> to compare two objects.
		/// </remarks>
		/// <param name="value">The value to be removed.</param>
		public void Remove(INotificationPreference value) 
		{
			// Only the first equal entry is removed. A missing value is silently ignored.
			this.InnerList.Remove(value);
		}

		#endregion Public Methods
	}
}
