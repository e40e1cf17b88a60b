using System;
using System.Collections;									// for IComparer
using System.Text.RegularExpressions;						// for Regex
using System.Text;											// for StringBuilder

namespace ZalvoTra 							
{
	//=======================================================================================================
	/// <summary>
	/// <para>Summary description for Bid.</para> 
	/// <para>Class to store all relevant info about a single e-Bay bid.</para>
	/// </summary>
	/// <example><code>
	/// Bid myBid = new Bid();
	/// myBid.BidGroup = "GROUP-A";
	/// </code></example>
	//=======================================================================================================
	public partial class Bid : IComparable
	{
	//-------------------------------------------------------------------------------------------------------
	#region Public data types

		/// <summary>Bid status flags</summary>										
		[FlagsAttribute]
		public enum eStatus
		{	// Was the bid enabled for async bidding?
			Enabled		= 0x01,								 
			// high bidder when last checked
			HighBidder	= 0x04,		
			// Is the bidding over and this bid done?
			Complete	= 0x08			
		}

		/// <summary>Types supported by Prospector at this time</summary>										
		public enum eBidType
		{										
			Invalid = 0,
			Purchase,			// BIN purchase
			Bid,				// normal bid
			Snipe				// normal bid and snipe
		}

		/// <summary>Class for sorting by end time</summary>	
		internal class EndTimeComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				// Both arguments must be Bid instances. Anything else throws InvalidCastException.
				Bid bidX = (Bid) x;
				Bid bidY = (Bid) y;
				return DateTime.Compare(bidX.End, bidY.End);
			}
		}
		
		#endregion

	//-------------------------------------------------------------------------------------------------------
	#region Data members

		///<summary>Set of status bits</summary>										
		private eStatus _status = eStatus.Enabled;	
		/// <summary>Bid type</summary>
		private eBidType _bidType;
		///<summary>The item number for the bid item</summary>										
		private string _itemId = "";											
		///<summary>The eBay ID that placed the bid</summary>										
		private string _bidEbayId = "";												
		///<summary>The eBay password for the userid that placed the bid</summary>										
		private string _bidEbayPasswd = "";
		///<summary>The item title</summary>										
		private string _title = "";												
		///<summary>The item seller</summary>										
		private string _seller = "";												
		///<summary>The end date of the item being bid upon</summary>										
		private DateTime _dtEnd;													
		///<summary>The maximum bid</summary>										
		private double _nMaxBid = 0;												
		///<summary>The quantity wanted or number of items to bid on</summary>										
		private int _nQty = 0;														
		///<summary>Seconds before to snipe to try to get in just before the close</summary>										
		private int _nBuffer = 0;													
		///<summary>A name for a grouping of bids to allow coordinating multiple bids in a single shot group</summary>	
		private string _bidGroup = "";
		///<summary>The amount by which we think the bid will be the high bidder</summary>									
		private double _nAdaptiveIncr = 0;
		///<summary>Specifies whether or not it is ok to raise the Adpative Dutch bidding increment</summary>									
		private bool _bIncrOK = false;  
		///<summary>Indicates whether an outbid notice has been sent</summary>									
		private bool _outbidNoticeSent = false;  

		///<summary>Storage for item seller notes</summary>									
		private string _notes = "";  
		
		///<summary>Watcher performing the async bidding for this bid</summary>										
		private BidWatcher _pProspectorBid = null;

		/// <summary>Associated item in UI list</summary>
		private System.Windows.Forms.ListViewItem _listItem = null;

		#endregion

	//-------------------------------------------------------------------------------------------------------
	#region Construction

		// Constructors/destructors =============================================================

		/// <summary>Constructor</summary>	
		public Bid()
		{
			init();
		}

		/// <summary>Constructor</summary>	
		internal Bid(eBidType bidType, string itemId, string eBayId, string eBayPasswd, string title, string seller, 
						DateTime dtEnd, double maxBid, int qty, int buffer, string bidGroup, bool incrOK)
		{
		
			// Determine status
			eStatus status = 0;
			switch (bidType) 
			{
				case eBidType.Purchase:
					// A purchase starts with Enabled, HighBidder and Complete set (1 | 4 | 8 =
					// 13), which getBidStatus reports as WonItem.
					status |= (eStatus.Enabled | eStatus.HighBidder | eStatus.Complete);
					_nBuffer = 0;
					_bidGroup = "";
					break;

				case eBidType.Bid:
					status |= eStatus.Enabled;
					_nBuffer = 0;
					_bidGroup = "";
					break;

				case eBidType.Snipe:
					status |= eStatus.Enabled;
					_nBuffer = buffer;
					_bidGroup = bidGroup;
					break;
			}
			// An Invalid or unlisted type matches no case and leaves status 0, which getStatus and
			// getBidStatus both treat like an on-hold bid.
			_status = status;

			_bidType = bidType;
			_itemId = itemId;
			_bidEbayId = eBayId;
			_bidEbayPasswd = eBayPasswd;
			_title = title;
			_seller = seller;
			_dtEnd = dtEnd;
			_nMaxBid = maxBid;
			_nQty = qty;
			_nBuffer = buffer;
			_bidGroup = bidGroup;
			_bIncrOK = incrOK;

			// Runs after every field is assigned, so the watcher is created with a fully populated
			// bid.
			init();
		}

		private void init()
		{
			// Create the watcher that performs async bidding
			_pProspectorBid = new BidWatcher(this);
		}
	
		#endregion

	//-------------------------------------------------------------------------------------------------------
	#region Utility functions

		/// <summary>
		/// Equality means same item and eBay ID; quantity and price changes are not important.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || !(obj is Bid))
				return false;

			Bid cmp = (Bid) obj;
			if (!string.Equals(_itemId, cmp._itemId))
				return false;
			return string.Equals(_bidEbayId, cmp._bidEbayId);
		}

		public override int GetHashCode()
		{
			// Must use the same two fields as Equals so that equal bids hash alike. Other code can
			// call ComputeKeyHash to build the same key without a Bid instance.
			return ComputeKeyHash(_itemId, _bidEbayId);
		}

		internal static int ComputeKeyHash(string itemId, string eBayId)
		{
			return String.Format(
				StringDecoder.Decode("ᓤᒙᓦᒔᓤᒚᓦ"),
				itemId,
				eBayId
				).GetHashCode();
		}

		/// <summary>
		/// Copies the settings and state of another bid.
		/// </summary>
		/// <param name="b">Object to mirror.</param>
		internal void CopyFrom(Bid b)
		{
			// Type, seller, watcher and list row are not copied, so this bid keeps its own values
			// for them.
			_itemId = b._itemId;
			_bidEbayId = b._bidEbayId;
			_bidEbayPasswd = b._bidEbayPasswd;
			_title = b._title;
			_dtEnd = b._dtEnd;
			_nMaxBid = b._nMaxBid;
			_nQty = b._nQty;
			_nBuffer = b._nBuffer;
			_bidGroup = b._bidGroup;
			_nAdaptiveIncr = b._nAdaptiveIncr;
			_notes = b._notes;
			_status = b._status;
			_bIncrOK = b._bIncrOK;
			_outbidNoticeSent = b._outbidNoticeSent;
		}

		internal bool MatchesBid(Bid b)
		{
			if (!string.Equals(_itemId, b._itemId))
				return false;
			// Stricter than Equals: the max bid and quantity must also match, and the doubles are
			// compared exactly.
			if (_nMaxBid != b._nMaxBid)
				return false;
			if (_nQty != b._nQty)
				return false;
			return string.Equals(_bidEbayId, b._bidEbayId);
		}

		/// <summary>Convert this item into a name</summary>										
		public override string ToString()
		{
			// Always passes false for incrOK, so the increment text never appears in the instance
			// form.
			return ToString(_bidType, _itemId, _title, _nMaxBid, _nQty, _nBuffer, _bidGroup, false);
		}


		/// <summary>Convert this item into a name</summary>										
		public static string ToString(eBidType bidType, string itemId, string title, double nBidAmt, int qty, int buffer, string bidGroup, bool incrOK)
		{
			// May be null. The amount is then appended as a raw number without currency
			// formatting.
			eBayItem item = ItemCache.GetItemFromItemId(itemId, eBayItem.eGet.Cached);
			StringBuilder sBld = new StringBuilder();

			if (bidType == eBidType.Purchase) 
			{
				sBld.Append(StringDecoder.Decode("ᒹᓞᓛᓌᓑᓊᓜᓎᒉ"));
			} else {
				sBld.Append(StringDecoder.Decode("ᒫᓒᓍᒉ"));
				if (item != null) sBld.Append(Currency.FormatAmount(item.getCurrency(), nBidAmt, false));
				else sBld.Append(nBidAmt);
				sBld.Append(StringDecoder.Decode("ᒉᓏᓘᓛᒉ"));
			}
			sBld.Append(qty);
			sBld.Append(StringDecoder.Decode("ᒉᓘᓏᒉ"));
			// An empty title skips both the quoted title and its closing text, but a null title
			// throws here.
			if (title.Length > 0) 
			{
				sBld.Append(StringDecoder.Decode("ᒋ"));
				// The title passes through a Regex replacement before it is wrapped, so title text
				// cannot end the quoted part early.
				sBld.Append(Regex.Replace(title, StringDecoder.Decode("ᒏ"), StringDecoder.Decode("ᒏᒏ")));
				sBld.Append(StringDecoder.Decode("ᒋᒉᒑ"));
			}
			sBld.Append(StringDecoder.Decode("ᓒᓝᓎᓖᒉᒌ"));
			sBld.Append(itemId);
			if (title.Length > 0) sBld.Append(StringDecoder.Decode("ᒒ"));

			// A purchase shows its amount after the item ID. Other types show it before the
			// quantity.
			if (bidType == eBidType.Purchase) 
			{
				sBld.Append(StringDecoder.Decode("ᒉᓏᓘᓛᒉ"));
				if (item != null) sBld.Append(Currency.FormatAmount(item.getCurrency(),nBidAmt, false));
				else sBld.Append(nBidAmt);
			} else {
				// Only a positive buffer and a non-empty group are shown. A zero buffer, or a
				// group cleared by ResetBidGroup, adds nothing.
				if (buffer > 0) 
				{
					sBld.Append(StringDecoder.Decode("ᒉᓠᓒᓝᓑᒉᓊᒉᓋᓞᓏᓏᓎᓛᒉᓘᓏᒉ"));
					sBld.Append(buffer);
					sBld.Append(StringDecoder.Decode("ᒉᓜᓎᓌᓘᓗᓍᓜ"));
				}
				if (bidGroup.Length > 0)
				{
					sBld.Append(StringDecoder.Decode("ᒉᓞᓗᓍᓎᓛᒉᓋᓒᓍᒉᓐᓛᓘᓞᓙᒉᒋ"));
					sBld.Append(bidGroup);
					sBld.Append(StringDecoder.Decode("ᒋ"));
				}
			}

			if (incrOK) 
			{
				sBld.Append(StringDecoder.Decode("ᒕᒉᒲᓗᓌᓛᒸᒴ"));
			}

			return sBld.ToString();
		}


		#endregion
	//-------------------------------------------------------------------------------------------------------
	#region Property accessors

		// Property accessors ===================================================================
		/// <summary>Access to the watcher performing async bidding</summary>
		internal BidWatcher GetScheduler()
		{
			return _pProspectorBid;
		}

		internal void SetScheduler(BidWatcher scheduler)
		{
			// StartBidding and StopBidding use this watcher directly, so setting it to null makes
			// them throw.
			_pProspectorBid = scheduler;
		}

		/// <summary>Access to corresponding which item in listview is associated with this bid</summary>
		internal System.Windows.Forms.ListViewItem GetListRow()
		{
			return _listItem;
		}

		internal void SetListRow(System.Windows.Forms.ListViewItem listItem)
		{
			_listItem = listItem;
		}

		/// <summary>Access to bid status object</summary>
		public eStatus Status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>Flags this bid as enabled or not-enabled for async bidding</summary>	
		[System.Xml.Serialization.XmlIgnoreAttribute()]										
		public bool Enabled
		{
			get { return ((_status & eStatus.Enabled) != 0); }
			set 
			{ 
				if (value) _status |= eStatus.Enabled; 
				else _status &= ~eStatus.Enabled; 
			}
		} 
		/// <summary>returns true if this is actually a bid, not a placeholder</summary>										
		public bool BidPlaced
		{
			// For a snipe this becomes true once End minus Buffer has passed. For a bid with no
			// buffer it compares against the current time.
			get 
			{
				return BidTime < DateTime.Now;
			}
		} 
		/// <summary>Indicates this bid is the high bidder (default == false)</summary>										
		[System.Xml.Serialization.XmlIgnoreAttribute()]										
		public bool HighBidder
		{
			get { return ((_status & eStatus.HighBidder) != 0); }
			set 
			{ 
				if (value) _status |= eStatus.HighBidder; 
				else _status &= ~eStatus.HighBidder; 
			}
		} 
		/// <summary>Flags this bid as complete</summary>	
		[System.Xml.Serialization.XmlIgnoreAttribute()]										
		public bool Complete
		{
			get { return ((_status & eStatus.Complete) != 0); }
			set 
			{ 
				if (value) _status |= eStatus.Complete; 
				else _status &= ~eStatus.Complete; 
			}
		} 

		
		/// <summary>Return status as a string</summary>										
		internal string getStatus()
		{
			int status = (int)_status;
			// Switches on the raw flag value, so every combination of Enabled (1), HighBidder (4)
			// and Complete (8) needs a case. Bit 2 has no enum member but is still covered. Values
			// above 15 fall to default.
			switch (status)
			{
				case 0:	
					return StringDecoder.Decode("ᒭᓒᓜᓊᓋᓕᓎᓍ");
				case 1:
					return StringDecoder.Decode("ᒹᓎᓗᓍᓒᓗᓐ");
				case 2:
				case 3:
					return StringDecoder.Decode("ᒫᓒᓍᒉᓙᓕᓊᓌᓎᓍ");
				case 4:
				case 5:
				case 6:
				case 7:
					return StringDecoder.Decode("ᒱᓒᓐᓑᒉᓋᓒᓍᓍᓎᓛ");
				case 8:
					return StringDecoder.Decode("ᒭᓒᓜᓊᓋᓕᓎᓍ");
				case 9:
				case 10:
				case 11:
					return StringDecoder.Decode("ᒷᓘᓝᒉᓑᓒᓐᓑᒉᓋᓒᓍᓍᓎᓛ");
				case 12:
				case 13:
				case 14:
				case 15:
					return StringDecoder.Decode("ᒱᓒᓐᓑᒉᓋᓒᓍᓍᓎᓛ");
				default:
					Logger.LogError(StringDecoder.Decode("ᒫᓒᓍᒗᒼᓝᓊᓝᓞᓜᒼᓝᓛᓒᓗᓐᒣᒉᓞᓗᓎᓡᓙᓎᓌᓝᓎᓍᒉᓜᓝᓊᓝᓞᓜᒉ") + status.ToString());
					return "";
			}
		}

		/// <summary>Specifies the current Bid Status</summary>
		/// <remarks>Prospector item grid has a status column</remarks>
		internal BidAction getBidStatus()
		{
			int status = (int)_status;
			// For example, 9 (Complete and Enabled, not HighBidder) is LostItem, and 8 (Complete
			// alone) is OnHold. Cases 1 to 3 ask the item cache through IsWinningBid, so the
			// result can change without the status changing.
			switch (status)
			{
				case 0:	
					return BidAction.OnHold;

				case 1:
				case 2:
				case 3:
					if (IsWinningBid())
						return BidAction.HighBid;
					else
						return BidAction.UnderReserve;

				case 4:
				case 5:
				case 6:
				case 7:
					return BidAction.WonItem;
				case 8:
					return BidAction.OnHold;
				case 9:
				case 10:
				case 11:
					return BidAction.LostItem;
				case 12:
				case 13:
				case 14:
				case 15:
					return BidAction.WonItem;
				default:
					Logger.LogError(StringDecoder.Decode("ᒫᓒᓍᒗᒾᒲᒼᓝᓊᓝᓎᒣᒉᓞᓗᓎᓡᓙᓎᓌᓝᓎᓍᒉᓜᓝᓊᓝᓞᓜᒉ") + status.ToString());
					return BidAction.Unknown;
			}
		}

		/// <summary>Bid type</summary>										
		public eBidType BidType
		{
			get { return _bidType; }
			set { _bidType = value; }
		}
		/// <summary>Item number</summary>										
		public string ItemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}
		/// <summary>eBay ID</summary>										
		public string EbayId
		{
			get { return _bidEbayId; }
			set { _bidEbayId = value; }
		}
		/// <summary>eBay password</summary>										
		public string EbayPasswd
		{
			get { return _bidEbayPasswd; }
			set { _bidEbayPasswd = value; }
		}
		/// <summary>Item title</summary>										
		public string Title
		{
			get { return _title; }
			set { _title = value; }
		}
		/// <summary>Seller</summary>										
		public string Seller
		{
			get { return _seller; }
			set { _seller = value; }
		}
		/// <summary>End date</summary>										
		public DateTime End
		{
			get { return _dtEnd; }
			set { _dtEnd = value; }
		}
		/// <summary>Bid maximum</summary>										
		public double MaxBid
		{
			get { return _nMaxBid; }
			set { _nMaxBid = value; }
		}
		/// <summary>Bid quantity</summary>										
		public int Qty
		{
			get { return _nQty; }
			set { _nQty = value; }
		}
		/// <summary>Bid snipe buffer time</summary>										
		public int Buffer
		{
			get { return _nBuffer; }
			set { _nBuffer = value; }
		}
		/// <summary>Bid group</summary>										
		public string BidGroup
		{
			get { return _bidGroup; }
			set { _bidGroup = value; }
		}
		/// <summary>Adaptive Dutch increment</summary>										
		public double AdaptiveDutchIncrement
		{
			get { return _nAdaptiveIncr; }
			set { _nAdaptiveIncr = value; }
		}
		/// <summary>Notes associated with Bid</summary>										
		public string Notes
		{
			get { return _notes; }
			set { _notes = value; }
		}

		/// <summary>Add a note with timestamp to the existing notes</summary>										
		public void AppendToNotes(string str)
		{
			// Timestamp and append comment
			StringBuilder sbld = new StringBuilder(_notes);
			DateTime dt;
			dt = DateTime.Now;
			// Each call adds one timestamped entry after the existing notes and never replaces
			// them.
			sbld.Append(XmlHelper.FormatDateTime(dt));
			sbld.Append(StringDecoder.Decode("ᒣᒉ"));
			sbld.Append(str);
			sbld.Append(StringDecoder.Decode("ᑳ"));
			_notes = sbld.ToString();
		}
		/// <summary>Specifies whether or not it is ok to raise the Adpative Dutch bidding increment</summary>		
		public bool IncrOK
		{
			get { return _bIncrOK; }
			set { _bIncrOK = value; }
		}

		#endregion
	//-------------------------------------------------------------------------------------------------------
	#region Specialized API

		/// <summary>From eBay item info, attempt to complete bid info</summary>	
		internal bool InitializeFromItem()
		{
			// Determine if it is a _PURCHASE / _BID / _SNIPE bid
			eBayItem item = ItemCache.GetItemFromItemId(_itemId, eBayItem.eGet.Auth);
			if (item == null)
			{
				// Returns with no fields changed when the item cannot be fetched.
				return false;
			}
			// Type is deduced in order. All-select mode gives Purchase. A zero buffer gives
			// Purchase when the current price equals the effective price, otherwise Bid. A
			// positive buffer gives Snipe. A negative buffer leaves the type unchanged.
			if (item.InAllSelectMode()) _bidType = eBidType.Purchase;
			else if (_nBuffer == 0) 
			{
				_bidType = (item.CurrentPriceAmount() == item.EffectivePrice()) ? eBidType.Purchase : eBidType.Bid;
			}
			else if (_nBuffer > 0) _bidType = eBidType.Snipe;

			// If no eBay ID is specified, specify the current user.
			if (_bidEbayId.Length == 0)
			{
				// An empty ID takes both the user ID and the password of the current user, so the
				// two stay a matching pair.
				_bidEbayId = eBayUser.GetUserId();
				_bidEbayPasswd = eBayUser.GetPasswd();
			}

			return true;
		}

		internal void StartBidding()
		{
			// Start the async automation
			_pProspectorBid.Start();
		}

		internal void StopBidding()
		{
			// Stop the async automation
			_pProspectorBid.Stop();
		}

		internal void ResetBidGroup(bool stopBidding)
		{
			// Clears only the group and the Enabled flag. The watcher is not stopped here, so
			// callers that need it halted also call StopBidding.
			_bidGroup = "";
            if (stopBidding) 
				Enabled = false;
		}

		public bool OutbidNoticeSent
		{
			get { return _outbidNoticeSent; }
			set { _outbidNoticeSent = value; }
		}

		/// <summary>Used for sorting by time remaining</summary>
		//-------------------------------------------------------------------------------------------------------
		public int CompareTo(object obj) 
		{
			Bid to = (Bid) obj;
			// Orders by BidTime, the moment the bid is due. EndTimeComparer orders by End instead.
			// A null or non-Bid argument throws.
			return DateTime.Compare(BidTime, to.BidTime);
		} 
		
		/// <summary>Returns true if user will be the winning bidder, given the current info from eBay</summary>	
		//-------------------------------------------------------------------------------------------------------
		internal bool IsWinningBid()
		{
			// If bid isn't placed, bid isn't executed
			if (!BidPlaced)
			{
				return false;
			}
			
			// If no item is specified, then no execution
			eBayItem item = ItemCache.GetItemFromItemId(_itemId, eBayItem.eGet.Default);
			// With no item in the cache the bid is never reported as winning.
			if (item == null)
			{
				return false;
			}

			// If BIN or no snipe buffer, rely on whether the item lists the current user as bidder
			if (item.isFixedPriceTransaction() || HasNoBuffer())
			{
				// For fixed-price items or bids placed at once, only the item's own bidder flag
				// can tell. A snipe is judged by its max bid against the current bid.
				return item.IsCurrentUserBidder();
			}

			// Otherwise we lead if MaxBid >= current bid
			return (_nMaxBid >= item.getCurrentBid());
		}

		/// <summary>Indicates whether the item's end time has passed</summary>
		//-------------------------------------------------------------------------------------------------------
		internal bool HasEnded()
		{
			// Compared against local time, so End must be stored in local time too.
			return DateTime.Now > _dtEnd;
		}
		
		/// <summary>Indicates no snipe buffer is set</summary>
		//-------------------------------------------------------------------------------------------------------
		internal bool HasNoBuffer() 
		{
			return (_nBuffer == 0);
		} 
		
		/// <summary>Indicates a snipe buffer is set</summary>
		//-------------------------------------------------------------------------------------------------------
		internal bool HasBuffer()
		{
			return (_nBuffer > 0);
		} 

		/// <summary>
		/// Used to determine which bids are 'waiting': i.e. not due to execute
		///  within some specified horizon.
		/// </summary>
		internal DateTime BidTime
		{
			get
			{
				if (!HasNoBuffer())
				{
					// For example, End 12:00:00 with Buffer 5 gives 11:59:55. A negative buffer is
					// not "no buffer" here, so it moves BidTime after End.
					return _dtEnd.AddSeconds(-(double)_nBuffer);
				}

				//placing a bid immediately for this case
				return DateTime.Now;
			}
		}
		#endregion
    }

	//-------------------------------------------------------------------------------------------------------
}
