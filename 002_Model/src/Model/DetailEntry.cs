using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using eBay.SDK.Util;

namespace eBay.SDK.Model
{
	#region DetailEntry Class
	/// <summary>
	/// Enables a seller to designate the promotional features they wish to obtain for their listing. Applicable only to some
	/// multi-option promotional features.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public class DetailEntry : IDetailEntry
	{
		/// <summary>
		/// These names serve as the XML element names that ParseXml reads and as the keys that
		/// IsSet looks up in props. Renaming one changes both the parsed element and the IsSet key.
		/// </summary>
		public const string PERCENTAMOUNT = "PercentAmount";
		public const string RANGETO = "RangeTo";
		public const string AMOUNT = "Amount";
		public const string CURRENCY = "Currency";
		public const string CATEGORYID = "CategoryId";
		public const string VALUE = "Value";
		public const string RANGEFROM = "RangeFrom";
		public const string DESCRIPTION = "Description";
		/// <summary>
		/// Description starts as an empty string, but mvalue stays null until Value is set or
		/// parsed.
		/// </summary>
		private string description = "";
		private decimal percentAmount;
		private int rangeTo;
		private decimal amount;
		private CurrencyEnum currency;
		private int categoryid;
		private string mvalue;
		private int rangefrom;
		/// <summary>
		/// Each setter adds a key here. A key's presence is the only thing IsSet reports, and
		/// nothing removes keys, so a property stays "set" for the life of the object.
		/// </summary>
		private Hashtable props = new Hashtable();
		public DetailEntry()
		{}
		/// <summary>
		/// MemberwiseClone copies the props reference, so a clone and its source share one
		/// Hashtable. Setting a property on either marks it set on both.
		/// </summary>
		public IDetailEntry Clone()
		{
			return (IDetailEntry)MemberwiseClone();
		}
		/// <summary>
		/// Describes the detail entry.
		/// </summary>
		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
				// The key is recorded even when the new value equals the old one or the type
				// default.
				props[DESCRIPTION] = true;
			}
		}
		/// <summary>
		/// Indicates the value of the detail entry.
		/// </summary>
		public string Value
		{
			get
			{
				return mvalue;
			}
			set
			{
				mvalue = value;
				props[VALUE] = true;
			}
		}
		/// <summary>
		/// Indicates the amount of the detail entry.
		/// </summary>
		public decimal Amount
		{
			get
			{
				return amount;
			}
			set
			{
				amount = value;
				props[AMOUNT] = true;
			}
		}
		/// <summary>
		/// Indicates the category ID of the detail entry.
		/// </summary>
		public int CategoryId
		{
			get
			{
				return categoryid;
			}
			set
			{
				categoryid = value;
				props[CATEGORYID] = true;
			}
		}
		/// <summary>
		/// Indicates the currency of the detail entry if it is of a currency type.
		/// </summary>
		public CurrencyEnum Currency
		{
			get
			{
				return currency;
			}
			set
			{
				currency = value;
				props[CURRENCY] = true;
			}
		}
		/// <summary>
		/// Indicates the percentage amount of the detail entry.
		/// </summary>
		public decimal PercentAmount
		{
			get
			{
				return percentAmount;
			}
			set
			{
				percentAmount = value;
				props[PERCENTAMOUNT] = true;
			}
		}
		/// <summary>
		/// Indicates the start of the detail entry range, if it is of a range type.
		/// </summary>
		public int RangeFrom
		{
			get
			{
				return rangefrom;
			}
			set
			{
				rangefrom = value;
				props[RANGEFROM] = true;
			}
		}
		/// <summary>
		/// Indicates the end of the detail entry range, if it is of a range type.
		/// </summary>
		public int RangeTo
		{
			get
			{
				return rangeTo;
			}
			set
			{
				rangeTo = value;
				props[RANGETO] = true;
			}
		}
		/// <summary>
		/// Parse DetailEntry from the XPathNavigator.
		/// </summary>
		/// <param name="nav">XPathNavigator</param>
		/// <returns>new DetailEntry</returns>
		internal static DetailEntry ParseXml(XPathNavigator nav)
		{
			// Fields are written directly rather than through the setters, so props stays empty.
			// IsSet returns false for every name on a parsed entry, even when the element was
			// present.
			DetailEntry entry = new DetailEntry();
			entry.percentAmount = XmlUtil.GetDecimal(nav, PERCENTAMOUNT);
			entry.rangeTo = XmlUtil.GetInteger(nav, RANGETO);
			entry.amount = XmlUtil.GetDecimal(nav, AMOUNT);
			// The integer is cast without validation. Any integer becomes a CurrencyEnum, even one
			// no member carries.
			entry.currency = (CurrencyEnum)XmlUtil.GetInteger(nav, CURRENCY);
			entry.categoryid = XmlUtil.GetInteger(nav, CATEGORYID);
			entry.mvalue = XmlUtil.GetString(nav, VALUE);
			entry.rangefrom = XmlUtil.GetInteger(nav, RANGEFROM);
			entry.description = XmlUtil.GetString(nav, DESCRIPTION);
			return entry;
		}

		/// <summary>
		/// Indicates whether a property is set, i.e. has a meaningful value.
		/// </summary>
		/// <param name="name">Name of the property. Names are constants defined within the class.</param>
		/// <returns>True if the property is set.</returns>
		public bool IsSet(string name)
		{
			// Hashtable string keys compare case-sensitively, so only the exact spelling of the
			// constants matches. Any other name returns false.
			return props.ContainsKey(name);
		}
	}
	#endregion

	#region DetailEntryCollection Class
	/// <summary>
	/// A collection of DetailEntry objects.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public sealed class DetailEntryCollection:System.Collections.CollectionBase,IDetailEntryCollection
	{
		/// <summary>
		/// Initializes an empty <see cref="DetailEntryCollection"/>.
		/// </summary>
		public DetailEntryCollection() {}
		/// <summary>
		/// Initializes a new instance of the <see cref="DetailEntryCollection"/>,
		///  containing the given array of DetailEntry objects.
		/// </summary>
		/// <param name="value">An array of <see cref="DetailEntry">DetailEntries</see> with which to
		/// initialize the collection.</param>
		public DetailEntryCollection(IDetailEntry[] value) 
		{
			// ArrayList.AddRange throws ArgumentNullException for a null array. Null elements
			// inside the array are accepted.
			this.AddRange(value);
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="DetailEntryCollection"/>,
		///  containing the given <see cref="DetailEntryCollection"/> of <see cref="DetailEntry"/> objects.
		/// </summary>
		/// <param name="value">An <see cref="DetailEntryCollection"/> containing
		/// <see cref="DetailEntry">DetailEntries</see> with which to initialize the collection.</param>
		public DetailEntryCollection(IDetailEntryCollection value) 
		{
			// The entries are added by reference. Both collections then hold the same DetailEntry
			// objects.
			this.AddRange(value);
		}

		/// <summary>
		/// Represents the entry at the specified index of the <see cref="DetailEntry"/>.
		/// <para>
		/// <b>Index values are zero-based.</b>
		/// </para>
		/// </summary>
		public IDetailEntry this[int index] 
		{
			// An out-of-range index throws ArgumentOutOfRangeException here. ItemAt returns null
			// instead.
			get { return ((IDetailEntry)(base.InnerList[index])); }
			set { base.InnerList[index] = value; }
		}
		/// <summary>
		/// Adds a <see cref="DetailEntry"/> to the end of the <see cref="DetailEntryCollection"/>.
		/// </summary>
		/// <param name="value">The <see cref="DetailEntry"/> to be added to the end of the collection.</param>
		public int Add(IDetailEntry value)
		{
				// Returns the zero-based position of the new entry. Duplicates and null are
				// accepted.
				return base.InnerList.Add(value);
		}
		/// <summary>
		/// Adds the elements of an <see cref="DetailEntry"/> array to the end of the <see cref="DetailEntryCollection"/>.
		/// </summary>
		/// <param name="items">The array whose elements are to be added to the end of the <see cref="DetailEntryCollection"/>.</param>
		public void AddRange(IDetailEntry[] items) 
		{
			base.InnerList.AddRange(items);
		}
		/// <summary>
		/// Adds the contents of another <see cref="DetailEntryCollection"/> to the end of the collection.
		/// </summary>
		/// <param name="items">The <see cref="DetailEntryCollection"/> whose contents are to be added to the end of this collection.</param>
		public void AddRange(IDetailEntryCollection items) 
		{
			base.InnerList.AddRange(items);
		}
		/// <summary>
		/// Gets a value indicating whether the
		///  <see cref="DetailEntryCollection"/> contains the specified <see cref="DetailEntry"/>.
		/// </summary>
		/// <param name="value">The <see cref="DetailEntry"/> to locate.</param>
		/// <returns>
		/// <see langword="true"/> if the <see cref="DetailEntry"/> is contained in the collection;
		/// otherwise, <see langword="false"/>.
		/// </returns>
		/// <seealso cref="DetailEntryCollection.IndexOf"/>
		public bool Contains(IDetailEntry value) 
		{
			// DetailEntry does not override Equals, so this matches by reference. An equal-valued
			// copy is not found.
			return base.InnerList.Contains(value);
		}
		/// <summary>
		/// Copies the <see cref="DetailEntryCollection"/> values to a one-dimensional <see cref="Array"/> instance at the
		///  specified index.
		/// </summary>
		/// <param name="array">The one-dimensional <see cref="Array"/> that is the destination of the values copied from <see cref="DetailEntryCollection"/>.</param>
		/// <param name="index">The index in <paramref name="array"/> where copying begins.</param>
		/// <exception cref="ArgumentException">
		///		<para><paramref name="array"/> is multidimensional.</para>
		///		<para>-or-</para>
		///		<para>The number of elements in the <see cref="DetailEntryCollection"/> is greater than the available space between <paramref name="index"/> and the end of <paramref name="array"/>.</para>
		///	</exception>
		/// <exception cref="ArgumentNullException"><paramref name="array"/> is <see langword="null"/>. </exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="index"/> is less than <paramref name="array"/>'s lowbound. </exception>
		/// <seealso cref="Array"/>
		public void CopyTo(IDetailEntry[] array, int index) 
		{
			base.InnerList.CopyTo(array, index);
		}
		/// <summary>
		/// Returns the index of a <see cref="DetailEntry"/> in
		///  the <see cref="DetailEntryCollection"/>.
		/// </summary>
		/// <param name="value">The <see cref="DetailEntry"/> to locate.</param>
		/// <returns>The index of the <see cref="DetailEntry"/> of <paramref name="value"/> in the
		/// <see cref="DetailEntryCollection"/>, if found; otherwise, -1.</returns>
		/// <seealso cref="DetailEntryCollection.Contains"/>
		public int IndexOf(IDetailEntry value) 
		{
			return base.InnerList.IndexOf(value);
		}
		/// <summary>
		/// Inserts a <see cref="DetailEntry"/> into the <see cref="DetailEntryCollection"/> at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index where <paramref name="value"/> should be inserted.</param>
		/// <param name="value">The <see cref="DetailEntry"/> to insert.</param>
		/// <seealso cref="DetailEntryCollection.Add"/>
		public void Insert(int index, IDetailEntry value) 
		{
			base.InnerList.Insert(index, value);
		}
		/// <summary>
		/// The number of DetailEntry items in this collection.
		/// </summary>
		/// <returns></returns>
		public int ItemCount()
		{
			return this.InnerList.Count;
		}

		/// <summary>
		/// Item at the index position.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IDetailEntry ItemAt(int index)
		{
			// Out-of-range indexes, including negative ones, return null instead of throwing,
			// unlike the indexer.
			if(index >= this.InnerList.Count || index < 0)
				return null;
			return (IDetailEntry)this.InnerList[index];
		}
		/// <summary>
		/// Remove the DetailEntry from the collection.
		/// </summary>
		/// <param name="value"></param>
		public void Remove(IDetailEntry value)
		{
			// Removes only the first matching reference. Does nothing if the entry is absent.
			base.InnerList.Remove(value);
		}
	}
	#endregion
}
