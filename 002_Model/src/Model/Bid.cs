/*
 * Holds one bid's prices, currencies, time, quantity, bidder and second-chance data, and records
 * in ModifiedProperties the name of every property whose setter has run. ParseXml fills a new Bid
 * from a navigator's child elements through those same setters. As a result, a parsed bid's
 * ModifiedProperties reflects which setters ParseXml called, not which values differ from their
 * defaults. BidCollection is a plain ordered list of IBid values.
 */
using System;
using System.Xml.XPath;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{

	/// <summary>
	/// This implements the eBay.SDK.Model.Bid type.
	/// </summary>
	[ClassInterface( ClassInterfaceType.None )]
	[Serializable]
	public class Bid : IBid
	{
		/// <summary>
		/// These fields keep their CLR defaults (0, false, DateTime.MinValue, the enums' zero
		/// value) until a setter runs; of them only mBidder is initialized, to null.
		/// </summary>
		private decimal		    mConvertedPrice;
		private CurrencyEnum	mCurrency;
		private string		    mCurrencyId;
		private decimal			mMaxBid;
        private CurrencyEnum    mSiteCurrency;
		private DateTime		mTimeBid;
		private int				mQuantity;
        private eBay.SDK.Model.User.IUser      mBidder = null;
        private bool            mSecondChanceEnabled;
        private int             mTransactionId;
		private BidCauses	    mCause;
		
		// track changes to the bid object
		IStringCollection mModifiedProperties = new StringCollection();

		/// <summary>
		/// constructor
		/// </summary>
		public Bid() {}

		/// <summary>
		/// names of the properties that have been set.
		/// </summary>
		public IStringCollection ModifiedProperties
		{
			// Returns the live collection, not a copy, so code that clears or edits it changes
			// what this bid reports as modified.
			get
			{
				return mModifiedProperties;
			}
		}

		/// <summary>
		/// converted price to user's currency.
		/// </summary>
		public decimal ConvertedPrice 
		{
			get 
			{
				return mConvertedPrice;
			}
			set 
			{
				mConvertedPrice = value;
                // AddUnique is called on every assignment, even when the new value equals the old
                // one, so a recorded name means "was set", not "has changed".
                ModifiedProperties.AddUnique("ConvertedPrice");
			}
		}

		/// <summary>
		/// enumeration currency
		/// </summary>
		public CurrencyEnum Currency 
		{
			get 
			{
				return mCurrency;
			}
			set 
			{
				mCurrency = value;
                ModifiedProperties.AddUnique("Currency");
			}
		}

		/// <summary>
		/// id of the currency
		/// </summary>
		public string CurrencyId 
		{
			get 
			{
				return mCurrencyId;
			}
			set 
			{
				mCurrencyId = value;
                ModifiedProperties.AddUnique("CurrencyId");
			}
		}

		/// <summary>
		/// bid cause
		/// </summary>
		public BidCauses Cause 
		{
			get 
			{
				return mCause;
			}
			set  
			{
				mCause = value;
                ModifiedProperties.AddUnique("Cause");
			}
		}

		/// <summary>
		/// max bid
		/// </summary>
		public decimal MaxBid
		{
			get 
			{
				return mMaxBid;
			}
			set  
			{
				mMaxBid = value;
                ModifiedProperties.AddUnique("MaxBid");
			}
		}

		/// <summary>
		/// site currency
		/// </summary>
		public CurrencyEnum SiteCurrency 
		{
			get 
			{
				return mSiteCurrency;
			}
			set  
			{
				mSiteCurrency = value;
                ModifiedProperties.AddUnique("SiteCurrency");
			}
		}

		/// <summary>
		/// time of bid received
		/// </summary>
		public DateTime TimeBid
		{
			get 
			{
				return mTimeBid;
			}
			set  
			{
				mTimeBid = value;
                ModifiedProperties.AddUnique("TimeBid");
			}
		}

		/// <summary>
		/// quanity of goods to be purchased
		/// </summary>
		public int Quantity
		{
			get 
			{
				return mQuantity;
			}
			set  
			{
				mQuantity = value;
                ModifiedProperties.AddUnique("Quantity");
			}
		}

        /// <summary>
        /// bidder
        /// </summary>
        public eBay.SDK.Model.User.IUser Bidder
        {
            get
            {
                return mBidder;
            }
            set
            {
                mBidder = value;
                // A null bidder is recorded as a modification just like any other value.
                ModifiedProperties.AddUnique("Bidder");

            }

        }

        /// <summary>
        /// The Boolean SecondChanceEnabled element is returned by GetBidderList if the listing is in an end time state and has ended with sold items.
        /// </summary>
        public bool SecondChanceEnabled
        {
            get
            {
                return mSecondChanceEnabled;
            }
            set
            {
                mSecondChanceEnabled = value;
                ModifiedProperties.AddUnique("SecondChanceEnabled");
            }
        }

        /// <summary>
        /// The Integer TransactionId element is returned by GetBidderList if the SecondChanceEnabled element is true for any user bid.
        /// </summary>
        public int TransactionId
        {
            get
            {
                return mTransactionId;
            }
            set
            {
                mTransactionId = value;
                ModifiedProperties.AddUnique("TransactionId");
            }
        }

        /// <summary>
        /// Cause, ConvertedPrice, Currency, CurrencyId, MaxBid, SiteCurrency, TimeBid, Quantity and
        /// TransactionId are assigned unconditionally. All nine names therefore appear in
        /// ModifiedProperties even when their elements are absent, and the values are then whatever
        /// XmlUtil returns for a missing node.
        /// </summary>
        internal static IBid ParseXml(XPathNavigator nav)
        {
            IBid bid = new Bid();

            // bid
            bid.Cause = (BidCauses)XmlUtil.GetInteger(nav, "Cause");
            bid.ConvertedPrice = XmlUtil.GetDecimal(nav, "ConvertedPrice");
            // The integer is cast straight to CurrencyEnum; C# enum casts do no range check, so an
            // unknown code becomes an unnamed enum value rather than an error.
            bid.Currency = (CurrencyEnum)XmlUtil.GetInteger(nav, "Currency");
            bid.CurrencyId = XmlUtil.GetString(nav, "CurrencyId");
            bid.MaxBid = XmlUtil.GetDecimal(nav, "MaxBid");
            bid.SiteCurrency = (CurrencyEnum)XmlUtil.GetInteger(nav, "SiteCurrency");
            bid.TimeBid = XmlUtil.GetDateTime(nav, "TimeBid");
            bid.Quantity = XmlUtil.GetInteger(nav, "Quantity");
            // Guarded by NodeExists, so a missing element leaves SecondChanceEnabled false and
            // keeps its name out of ModifiedProperties, unlike the unconditional fields.
            if (XmlUtil.NodeExists(nav, "SecondChanceEnabled"))
            {
                bid.SecondChanceEnabled = XmlUtil.GetBoolean(nav, "SecondChanceEnabled");
            }
            // Read whether or not SecondChanceEnabled was present.
            bid.TransactionId = XmlUtil.GetInteger(nav, "TransactionId");

            // Only the first User child is parsed; with none, Bidder stays null and is not marked
            // as modified.
            XPathNodeIterator itor = nav.Select("User");
            if (itor.MoveNext())
            {
                bid.Bidder = Model.User.User.ParseXml(itor.Current);
            }
 
            return bid;
        }
    }



	/// <summary>
	/// This implements the eBay.SDK.Model.BidCollection type.
	/// </summary>
	/// <seealso cref="eBay.SDK.Model.BidCollection"/>
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public sealed class BidCollection : System.Collections.CollectionBase, IBidCollection
    {
        public BidCollection()
        {
        }
        public BidCollection(IBid[] value)
        {
            AddRange(value);
        }
        public BidCollection(IBidCollection value)
        {
            AddRange(value);
        }

        public IBid this[int index]
        {
            get { return (IBid)InnerList[index]; }
            set { InnerList[index] = value; }
        }

        public int Add(IBid value)
        {
            // Returns the zero-based index of the new entry; null and duplicate bids are accepted.
            return InnerList.Add(value);
        }

        public void AddRange(IBid[] items)
        {
            InnerList.AddRange(items);
        }

        public void AddRange(IBidCollection items)
        {
            InnerList.AddRange(items);
        }

        public bool Contains(IBid value)
        {
            return InnerList.Contains(value);
        }

        public void CopyTo(IBid[] array, int index)
        {
            InnerList.CopyTo(array, index);
        }

        public int IndexOf(IBid value)
        {
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, IBid value)
        {
            InnerList.Insert(index, value);
        }

        public int ItemCount()
        {
            return InnerList.Count;
        }

        public IBid ItemAt(int index)
        {
            // Throws ArgumentOutOfRangeException for an index outside 0..ItemCount()-1.
            return (IBid)InnerList[index];
        }

        public void Remove(IBid value)
        {
            // Removes the first entry equal to value. Bid defines no Equals, so that means the
            // same reference, and an absent value is ignored.
            InnerList.Remove(value);
        }
    }

}
