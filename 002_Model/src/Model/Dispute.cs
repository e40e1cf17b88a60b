using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using eBay.SDK.Util;
using eBay.SDK.Model.Item;

namespace eBay.SDK.Model
{
	#region Dispute Class
	/// <summary>
	/// Represents a <b>Dispute</b> object.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public class Dispute:IDispute
	{
		/// <summary>
		/// Stays 0 when the dispute node has no id attribute.
		/// </summary>
		private int mId = 0;
		private DisputeTypes mType;
		private DisputeState mState;
		private DisputeStatus mStatus;
		private string mBuyerUserId;
		private string mSellerUserId;
		private IItem mItem;
		private int mTransactionId;
		private DisputeReasons mReason;
		private DisputeExplanations mExplanation;
		private DisputeCreditEligibilities mCreditEligibility;
		private DateTime mCreateTime;
		private DateTime mModifiedTime;
		private IDisputeResolutionCollection mResolutions;
		private IDisputeMessageCollection mMessages;
		/// <summary>
		/// Constructs a <b>Dispute</b> object.
		/// </summary>
		public Dispute()
		{}
		/// <summary>
		/// Shallow copy: the clone shares the same Item, Resolutions and Messages objects as the
		/// original.
		/// </summary>
		public IDispute Clone()
		{
			return (IDispute)this.MemberwiseClone();
		}
		/// <summary>
		/// Indicates the type of the eBay dispute.
		/// </summary>
		public DisputeTypes Type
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
		/// Indicates the unique identification number assigned by eBay to the dispute
		/// record.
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
		/// Indicates the current state of the eBay dispute. The current state of an eBay
		/// dispute depends on the users involved and the type of dispute
		/// </summary>
		public DisputeState State
		{
			get
			{
				return this.mState;
			}
			set
			{
				this.mState=value;
			}
		}
		/// <summary>
		/// Indicates the eBay processing status of a dispute.
		/// </summary>
		public DisputeStatus Status
		{
			get
			{
				return this.mStatus;
			}
			set
			{
				this.mStatus=value;
			}
		}
		/// <summary>
		/// Indicates the eBay user ID of the user opening the eBay dispute.
		/// </summary>
		public string BuyerUserId
		{
			get
			{
				return this.mBuyerUserId;
			}
			set
			{
				this.mBuyerUserId=value;
			}
		}
		/// <summary>
		/// Indicates the eBay user ID of the other user involved in the eBay dispute.
		/// </summary>
		public string SellerUserId
		{
			get
			{
				return this.mSellerUserId;
			}
			set
			{
				this.mSellerUserId=value;
			}
		}
		/// <summary>
		/// Indicates the eBay item against which the dispute is being filed.
		/// </summary>
		public IItem Item
		{
			get
			{
				return this.mItem;
			}
			set
			{
				this.mItem=value;
			}
		}
		/// <summary>
		/// Indicates the unique ID of the transaction against which the dispute is being filed.
		/// </summary>
		public int TransactionId
		{
			get
			{
				return this.mTransactionId;
			}
			set
			{
				this.mTransactionId=value;
			}
		}
		/// <summary>
		/// Indicates the eBay defined reason for opening the dispute.
		/// </summary>
		public DisputeReasons Reason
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
		/// Indicates the explanation given for filing a dispute.
		/// </summary>
		public DisputeExplanations Explanation
		{
			get
			{
				return this.mExplanation;
			}
			set
			{
				this.mExplanation=value;
			}
		}
		/// <summary>
		/// Indicates the elegibility of the seller to receive a tariff credit from eBay.
		/// </summary>
		public DisputeCreditEligibilities CreditEligibility
		{
			get
			{
				return this.mCreditEligibility;
			}
			set
			{
				this.mCreditEligibility=value;
			}
		}
		/// <summary>
		/// Indicates the date on which the dispute was opened.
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
		/// Indicates the last date on which any criteria of the eBay dispute was changed. Any changes to the eBay dispute processing status,
		/// the resolution taken by the user, and user messages in response to the dispute resolution offered by eBay is stored for
		/// processing of the dispute.
		/// </summary>
		public DateTime ModifiedTime
		{
			get
			{
				return this.mModifiedTime;
			}
			set
			{
				this.mModifiedTime=value;
			}
		}
		/// <summary>
		/// Indicates the action the eBay user has taken to close the eBay dispute.
		/// </summary>
		public IDisputeResolutionCollection Resolutions
		{
			get
			{
				return this.mResolutions;
			}
			set
			{
				this.mResolutions=value;
			}
		}
		/// <summary>
		/// Indicates a message in the Resolution Center communications between a buyer and a seller
		/// concerning the status or resolution of an eBay dispute. A buyer or seller may use this field to
		/// specify the dispute resolution he or she wants to take.
		/// </summary>
		public IDisputeMessageCollection Messages
		{
			get
			{
				return this.mMessages;
			}
			set
			{
				this.mMessages=value;
			}
		}
		/// <summary>
		/// Parses the node and create a Dispute object
		/// </summary>
		/// <param name="nav">The Dispute node</param>
		/// <returns>A new Dispute object</returns>
		public static IDispute FromXml(XPathNavigator nav)
		{
		    // Maps both ISO codes and symbol forms to CurrencyEnum. Dictionary keys compare
		    // ordinally, so "usd" does not match. An empty code maps to USDollar. The table is
		    // rebuilt on every call.
		    Dictionary<string, CurrencyEnum> currency_key_lookup = new Dictionary<string, CurrencyEnum>() {
				{"USD",CurrencyEnum.USDollar},
		        {"$",CurrencyEnum.USDollar},
		        {"",CurrencyEnum.USDollar},
		        {"C$",CurrencyEnum.CanadianDollar},
				{"CAD",CurrencyEnum.CanadianDollar},
				{"GBP",CurrencyEnum.UKPoundSterling},
		        {"AU$",CurrencyEnum.AustralianDollar},
		        {"AUD",CurrencyEnum.AustralianDollar},
		        {"EUR", CurrencyEnum.Euro},
		        {"CHF", CurrencyEnum.SwissFranc},
		        {"NT$", CurrencyEnum.TaiwaneseDollar},
		        {"TWD", CurrencyEnum.TaiwaneseDollar},
		    };


			IDispute dispute = new Dispute();
			// Integer-to-enum casts here and below are not validated, so unknown numbers pass
			// through as unnamed enum values.
			dispute.Type = (DisputeTypes)XmlUtil.GetInteger(nav, "DisputeType");
			// XPathNavigator.GetAttribute returns an empty string when the attribute is missing.
			// The length test then leaves Id at 0.
			string str=nav.GetAttribute("id","");
			if(str!=null && str.Length>0)
			{
				// int.Parse throws FormatException for non-numeric text and OverflowException
				// beyond Int32. Either aborts the whole parse.
				dispute.Id=int.Parse(str);
			}			
			dispute.State = (DisputeState)XmlUtil.GetInteger(nav, "DisputeState");    
			dispute.Status = (DisputeStatus)XmlUtil.GetInteger(nav, "DisputeStatus");    
			dispute.BuyerUserId = XmlUtil.GetStringTrim(nav, "BuyerUserId");                                      
			dispute.SellerUserId = XmlUtil.GetStringTrim(nav, "SellerUserId");   
			dispute.Reason = (DisputeReasons)XmlUtil.GetInteger(nav, "DisputeReason");
			dispute.Explanation = (DisputeExplanations)XmlUtil.GetInteger(nav, "DisputeExplanation");
			dispute.CreditEligibility = (DisputeCreditEligibilities)XmlUtil.GetInteger(nav, "DisputeCreditEligibility");
			dispute.CreateTime = XmlUtil.GetDateTime(nav, "DisputeCreatedTime");        
			dispute.ModifiedTime = XmlUtil.GetDateTime(nav, "DisputeModifiedTime");

			// Only the first Item child is read. Any further Item elements are ignored.
			XPathNodeIterator xnl = nav.Select ("Item");
			if(xnl.MoveNext())
			{				
				IItem item = new Item.Item();
				// The item is attached before its fields are filled. Later assignments still show
				// through the shared reference.
				dispute.Item = item;
				// TransactionId is read from inside the Item element but stored on the dispute.
				// Without an Item element it stays 0 and Item stays null.
				dispute.TransactionId = XmlUtil.GetInteger(xnl.Current, "TransactionId");
				item.ItemId = XmlUtil.GetStringTrim(xnl.Current, "ItemId");    
				item.SiteId = (SiteIdEnum)XmlUtil.GetInteger(xnl.Current, "SiteId");
				item.Title = XmlUtil.GetStringTrim(xnl.Current, "Title");
				item.Quantity = XmlUtil.GetInteger(xnl.Current, "Quantity"); 
				item.ConvertedPrice = XmlUtil.GetCurrencyAmount(xnl.Current, "ConvertedPrice");
				item.CurrentPrice = XmlUtil.GetDecimal(xnl.Current, "CurrentPrice");
				string currency = XmlUtil.GetStringTrim(xnl.Current, "CurrencyCode");            
				// remove empty space - to support Australia dispute.
				currency = currency.Replace(" ", "");
		        CurrencyEnum currencyLookupValue;

		        // Codes not in the table, such as "JPY", leave item.Currency at the new Item's
		        // default. No error is raised.
		        if (currency_key_lookup.TryGetValue(currency, out currencyLookupValue))
		        {
		            item.Currency = currencyLookupValue;
		        }

				// CurrencyId is stored as raw trimmed text, separately from the mapped Currency.
				item.CurrencyId = XmlUtil.GetStringTrim(xnl.Current, "CurrencyId");    
				item.EndTime = XmlUtil.GetDateTime(xnl.Current, "EndTime");   
				item.StartTime = XmlUtil.GetDateTime(xnl.Current, "StartTime");           
			}			
			
			// Resolutions and Messages are always non-null after FromXml. They are empty when no
			// matching elements exist.
			dispute.Resolutions = new DisputeResolutionCollection();
			xnl = nav.Select ("DisputeResolutions/DisputeResolution");
			while (xnl.MoveNext())
			{				
				// Entries are added in document order.
				dispute.Resolutions.Add(DisputeResolution.FromXml(xnl.Current));
			}		

			dispute.Messages = new DisputeMessageCollection();		
			xnl = nav.Select ("Messages/Message");
			while (xnl.MoveNext())
			{				
				dispute.Messages.Add(DisputeMessage.FromXml(xnl.Current));
			}	
			return dispute;
		}
	}
	#endregion

	#region DisputeCollection Class
	/// <summary>
	/// Represents a collection of eBay dispute objects.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public sealed class DisputeCollection:System.Collections.CollectionBase,IDisputeCollection
	{
		/// <summary>
		/// Constructs an empty <see cref="DisputeCollection"/> object.
		/// </summary>
		public DisputeCollection() {}
		/// <summary>
		/// Constructs a new instance of the <see cref="DisputeCollection"/> object containing the given array of <see cref="IDispute"/> objects.
		/// </summary>
		/// <param name="value">An array of <see cref="IDispute"/> with which to initialize the collection.</param>
		public DisputeCollection(IDispute[] value) 
		{
			// A null array throws ArgumentNullException from ArrayList.AddRange.
			this.AddRange(value);
		}
		/// <summary>
		/// Constructs a new instance of the <see cref="DisputeCollection"/> object containing the given <see cref="DisputeCollection"/> of <see cref="IDispute"/> objects.
		/// </summary>
		/// <param name="value">An <see cref="DisputeCollection"/> containing <see cref="IDispute"/> objects with which to initialize the collection.</param>
		public DisputeCollection(IDisputeCollection value) 
		{
			this.AddRange(value);
		}

		/// <summary>
		/// Represents the entry at the specified index of the <see cref="IDispute"/>.
		/// </summary>
		/// <param name="index">The array index to access.</param>
		/// <value>
		/// The entry at the specified index of the collection.
		/// </value>
		public IDispute this[int index] 
		{
			get { return ((IDispute)(this.InnerList[index])); }
			set { this.InnerList[index] = value; }
		}

		/// <summary>
		/// Adds a <see cref="IDispute"/> to the end of the <see cref="DisputeCollection"/>.
		/// </summary>
		/// <param name="value">The <see cref="IDispute"/> to be added to the end of the collection.</param>
		/// <returns>The index where the item was inserted</returns>
		public int Add(IDispute value)
		{
			return this.InnerList.Add(value);
		}
		/// <summary>
		/// Adds the elements of an <see cref="IDispute"/> array to the end of the <see cref="DisputeCollection"/>.
		/// </summary>
		/// <param name="items">The array whose elements are to be added to the end of the <see cref="DisputeCollection"/>.</param>
		public void AddRange(IDispute[] items) 
		{
			this.InnerList.AddRange(items);
		}
		/// <summary>
		/// Adds the contents of another <see cref="DisputeCollection"/> to the end of the collection.
		/// </summary>
		/// <param name="items">The <see cref="DisputeCollection"/> whose contents are to be added to the end of this collection.</param>
		public void AddRange(IDisputeCollection items) 
		{
			this.InnerList.AddRange(items);
		}
		/// <summary>
		/// Checks whether the given <see cref="IDispute"/> is in the collection
		/// </summary>
		/// <param name="value">The <see cref="IDispute"/> to locate in the <see cref="DisputeCollection"/>.</param>
		/// <returns>
		/// <see langword="true"/> if the <see cref="IDispute"/> is contained in the collection;
		/// otherwise, <see langword="false"/>.
		/// </returns>
		/// <seealso cref="DisputeCollection.IndexOf"/>
		public bool Contains(IDispute value) 
		{
			return this.InnerList.Contains(value);
		}
		/// <summary>
		/// Copies the values in the <see cref="DisputeCollection"/> to the given array, starting at the
		/// given index.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="Array"/> that is the destination
		/// of the values copied from <see cref="DisputeCollection"/>.</param>
		/// <param name="index">The index in <paramref name="array"/> where copying begins.</param>
		/// <exception cref="ArgumentException">
		/// is multidimensional.
		/// <para>
		/// -or-
		/// </para>
		/// <para>
		/// The
		/// number of elements in the <see cref="DisputeCollection"/> is greater than the available space between
		/// <paramref name="index"/> and the end of <paramref name="array"/>.
		/// </para>
		/// </exception>
		/// <exception cref="ArgumentNullException"><paramref name="array"/> is <see langword="null"/>. </exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="index"/> is less than <paramref name="array"/>'s lower bound.
		/// </exception>
		/// <seealso cref="Array"/>
		public void CopyTo(IDispute[] array, int index) 
		{
			this.InnerList.CopyTo(array, index);
		}
		/// <summary>
		/// Returns the index of a <see cref="IDispute"/> in the <see cref="DisputeCollection"/>.
		/// </summary>
		/// <param name="value">The <see cref="IDispute"/> to locate.</param>
		/// <returns>
		/// The index of the <see cref="IDispute"/> of <paramref name="value"/> in the<see cref="DisputeCollection"/>, if found; otherwise, -1.
		/// </returns>
		/// <seealso cref="DisputeCollection.Contains"/>
		public int IndexOf(IDispute value) 
		{
			return this.InnerList.IndexOf(value);
		}

		/// <summary>
		/// Inserts a <see cref="IDispute"/> into the <see cref="DisputeCollection"/> at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index where <paramref name="value"/> should be inserted.</param>
		/// <param name="value">The <see cref="IDispute"/> to insert.</param>
		/// <seealso cref="DisputeCollection.Add"/>
		public void Insert(int index, IDispute value) 
		{
			this.InnerList.Insert(index, value);
		}

		/// <summary>
		/// The number of Disputes in the collection
		/// </summary>
		/// <returns>The number of disputes in this collection.</returns>
		public int ItemCount()
		{
			return this.InnerList.Count;
		}

		/// <summary>
		/// Accesses the item in the collection at the index position.
		/// </summary>
		/// <param name="index">The array index to access.</param>
		/// <returns>The item in the collection at the index position.</returns>
		public IDispute ItemAt(int index)
		{
			// Unlike DetailEntryCollection.ItemAt, an out-of-range index throws
			// ArgumentOutOfRangeException here rather than returning null.
			return (IDispute)this.InnerList[index];
		}

		/// <summary>
		/// Removes the <see cref="IDispute"/> from the collection
		/// </summary>
		/// <param name="value">The <see cref="IDispute"/> to remove.</param>
		public void Remove(IDispute value) 
		{
			// Removes the first matching reference only. An absent dispute is ignored.
			this.InnerList.Remove(value);
		}

	}
	#endregion
}
