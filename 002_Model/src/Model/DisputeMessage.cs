using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using eBay.SDK.Util;

namespace eBay.SDK.Model
{
	#region DisputeMessage Class
	/// <summary>
	/// Represents a <b>DisputeMessage</b> object.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public class DisputeMessage:IDisputeMessage
	{
		/// <summary>
		/// Stays 0 when the message node has no id attribute.
		/// </summary>
		private int mId = 0;
		private DateTime mCreateTime;
		private DisputeMessageSource mSource;
		private string mMessageText;
		/// <summary>
		/// Constructs a <b>DisputeMessage</b> object.
		/// </summary>
		public DisputeMessage()
		{}
		/// <summary>
		/// Every field is a value type or a string, so the shallow copy shares no mutable state
		/// with the original.
		/// </summary>
		public IDisputeMessage Clone()
		{
			return (IDisputeMessage)this.MemberwiseClone();
		}
		/// <summary>
		/// The identification number of the dispute message
		/// </summary>
		public int Id
		{
			get
			{ 
				return this.mId;
			}
			set
			{
				this.mId=value;
			}
		}
		/// <summary>
		/// Indicates the date when the message was sent.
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
		/// Indicates whlether it is a message sent from eBay Buyer, eBay Seller or from Dispute Resolution Center
		/// </summary>
		public DisputeMessageSource Source
		{
			get
			{ 
				return this.mSource;
			}
			set
			{
				this.mSource=value;
			}
		}
		/// <summary>
		/// Indicates the text of the message.
		/// </summary>
		public string MessageText
		{
			get
			{ 
				return this.mMessageText;
			}
			set
			{
				this.mMessageText=value;
			}
		}

		/// <summary>
		/// Parses the MesageNode and create a new DisputeMessage object
		/// </summary>
		/// <param name="nav">The Message node</param>
		/// <returns>A new DisputeMessage object</returns>
		public static IDisputeMessage FromXml(XPathNavigator nav)
		{
			IDisputeMessage message = new DisputeMessage();
			// GetAttribute yields an empty string for a missing attribute, which leaves Id at 0.
			string str=nav.GetAttribute("id","");
			if(str!=null && str.Length>0)
			{
				// Non-numeric or out-of-range ids throw here, and no message is returned.
				message.Id=int.Parse(str);
			}	
			message.CreateTime = XmlUtil.GetDateTime(nav, "MessageCreatedTime");

			// The text is kept as read, not trimmed, unlike the user IDs parsed in Dispute.
			message.MessageText = XmlUtil.GetString(nav, "MessageText");  
						
			// The match is exact and case-sensitive. Any other value, including a missing Source,
			// leaves Source at the enum's default value.
			switch(XmlUtil.GetString(nav, "Source"))
			{
				case "Buyer":
					message.Source=DisputeMessageSource.Buyer;
					break;
				case "Seller":
					message.Source=DisputeMessageSource.Seller;
					break;
				case "eBay":
					message.Source=DisputeMessageSource.eBay;
					break;
				// Only the uppercase spelling "INVALID" maps to DisputeMessageSource.Invalid.
				case "INVALID":
					message.Source=DisputeMessageSource.Invalid;
					break;
			}			

			return message;
		}
	}
	#endregion

	#region DisputeMessageCollection Class
	/// <summary>
	/// Represents a collection of eBay dispute messages.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public sealed class DisputeMessageCollection:System.Collections.CollectionBase,IDisputeMessageCollection
	{
		/// <summary>
		/// Constructs an empty <see cref="DisputeMessageCollection"/> object.
		/// </summary>
		public DisputeMessageCollection() {}
		/// <summary>
		/// Constructs a new instance of the <see cref="DisputeMessageCollection"/> object containing the given array of <see cref="IDisputeMessage"/> objects.
		/// </summary>
		/// <param name="value">An array of <see cref="IDisputeMessage"/> with which to initialize the collection.</param>
		public DisputeMessageCollection(IDisputeMessage[] value) 
		{
			this.AddRange(value);
		}
		/// <summary>
		/// Constructs a new instance of the <see cref="DisputeMessageCollection"/> object containing the given <see cref="DisputeMessageCollection"/> of <see cref="IDisputeMessage"/> objects.
		/// </summary>
		/// <param name="value">An <see cref="DisputeMessageCollection"/> containing <see cref="IDisputeMessage"/> objects with which to initialize the collection.</param>
		public DisputeMessageCollection(IDisputeMessageCollection value) 
		{
			this.AddRange(value);
		}

		/// <summary>
		/// Represents the entry at the specified index of the <see cref="IDisputeMessage"/>.
		/// </summary>
		/// <param name="index">The array index to access.</param>
		/// <value>
		/// The entry at the specified index of the collection.
		/// </value>
		public IDisputeMessage this[int index] 
		{
			get { return ((IDisputeMessage)(this.InnerList[index])); }
			set { this.InnerList[index] = value; }
		}

		/// <summary>
		/// Adds a <see cref="IDisputeMessage"/> to the end of the <see cref="DisputeMessageCollection"/>.
		/// </summary>
		/// <param name="value">The <see cref="IDisputeMessage"/> to be added to the end of the collection.</param>
		/// <returns>The index where the item was inserted</returns>
		public int Add(IDisputeMessage value)
		{
			// Returns the zero-based index of the added message.
			return this.InnerList.Add(value);
		}
		/// <summary>
		/// Adds the elements of an <see cref="IDisputeMessage"/> array to the end of the <see cref="DisputeMessageCollection"/>.
		/// </summary>
		/// <param name="items">The array whose elements are to be added to the end of the <see cref="DisputeMessageCollection"/>.</param>
		public void AddRange(IDisputeMessage[] items) 
		{
			this.InnerList.AddRange(items);
		}
		/// <summary>
		/// Adds the contents of another <see cref="DisputeMessageCollection"/> to the end of the collection.
		/// </summary>
		/// <param name="items">The <see cref="DisputeMessageCollection"/> whose contents are to be added to the end of this collection.</param>
		public void AddRange(IDisputeMessageCollection items) 
		{
			this.InnerList.AddRange(items);
		}
		/// <summary>
		/// Checks whether the given <see cref="IDisputeMessage"/> is in the collection
		/// </summary>
		/// <param name="value">The <see cref="IDisputeMessage"/> to locate in the <see cref="DisputeMessageCollection"/>.</param>
		/// <returns>
		/// <see langword="true"/> if the <see cref="IDisputeMessage"/> is contained in the collection;
		/// otherwise, <see langword="false"/>.
		/// </returns>
		/// <seealso cref="DisputeMessageCollection.IndexOf"/>
		public bool Contains(IDisputeMessage value) 
		{
			return this.InnerList.Contains(value);
		}
		/// <summary>
		/// Copies the values in the <see cref="DisputeMessageCollection"/> to the given array, starting at the
		/// given index.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="Array"/> that is the destination
		/// of the values copied from <see cref="DisputeMessageCollection"/>.</param>
		/// <param name="index">The index in <paramref name="array"/> where copying begins.</param>
		/// <exception cref="ArgumentException">
		/// is multidimensional.
		/// <para>
		/// -or-
		/// </para>
		/// <para>
		/// The
		/// number of elements in the <see cref="DisputeMessageCollection"/> is greater than the available space between
		/// <paramref name="index"/> and the end of <paramref name="array"/>.
		/// </para>
		/// </exception>
		/// <exception cref="ArgumentNullException"><paramref name="array"/> is <see langword="null"/>. </exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="index"/> is less than <paramref name="array"/>'s lower bound.
		/// </exception>
		/// <seealso cref="Array"/>
		public void CopyTo(IDisputeMessage[] array, int index) 
		{
			this.InnerList.CopyTo(array, index);
		}
		/// <summary>
		/// Returns the index of a <see cref="IDisputeMessage"/> in the <see cref="DisputeMessageCollection"/>.
		/// </summary>
		/// <param name="value">The <see cref="IDisputeMessage"/> to locate.</param>
		/// <returns>
		/// The index of the <see cref="IDisputeMessage"/> of <paramref name="value"/> in the<see cref="DisputeMessageCollection"/>, if found; otherwise, -1.
		/// </returns>
		/// <seealso cref="DisputeMessageCollection.Contains"/>
		public int IndexOf(IDisputeMessage value) 
		{
			return this.InnerList.IndexOf(value);
		}

		/// <summary>
		/// Inserts a <see cref="IDisputeMessage"/> into the <see cref="DisputeMessageCollection"/> at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index where <paramref name="value"/> should be inserted.</param>
		/// <param name="value">The <see cref="IDisputeMessage"/> to insert.</param>
		/// <seealso cref="DisputeMessageCollection.Add"/>
		public void Insert(int index, IDisputeMessage value) 
		{
			// Index may equal Count, which appends. Anything outside 0..Count throws
			// ArgumentOutOfRangeException.
			this.InnerList.Insert(index, value);
		}

		/// <summary>
		/// The number of Disputes messages in the collection
		/// </summary>
		/// <returns>The number of dispute messages in this collection.</returns>
		public int ItemCount()
		{
			return this.InnerList.Count;
		}

		/// <summary>
		/// Accesses the item in the collection at the index position.
		/// </summary>
		/// <param name="index">The array index to access.</param>
		/// <returns>The item in the collection at the index position.</returns>
		public IDisputeMessage ItemAt(int index)
		{
			// Throws ArgumentOutOfRangeException for an index outside 0..Count-1.
			return (IDisputeMessage)this.InnerList[index];
		}

		/// <summary>
		/// Removes the <see cref="IDisputeMessage"/> from the collection
		/// </summary>
		/// <param name="value">The <see cref="IDisputeMessage"/> to remove.</param>
		public void Remove(IDisputeMessage value) 
		{
			// Matches by reference and removes only the first occurrence.
			this.InnerList.Remove(value);
		}

	}
	#endregion
}
