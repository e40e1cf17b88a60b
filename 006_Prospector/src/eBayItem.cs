/*
 * Wraps an SDK ItemType with the local state the application keeps for one listing. Fresh ItemType
 * records are merged in field by field under lock(this): values the incoming record leaves out are
 * kept, and the search pages and groups that refer to the item are then marked for refresh. The
 * Any XML elements are parsed lazily by SetupUntil into a string dictionary and a set of tag
 * flags, and those flags choose how links, thumbnails and text are built. Accessors return 0, ""
 * or DateTime.MinValue when data is missing, and setters create missing sub-objects and set the
 * matching Specified flags. Initialize must set the shared settings before any HTML builder runs,
 * because those builders read bp.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;

using eBay.Service.Core.Soap;

using StringCollection = System.Collections.Specialized.StringCollection;

namespace ZalvoTra {
	/// <summary>
	/// The basic encoding of an item in Prospector.
	/// </summary>
	public partial class eBayItem: ItemType {
		/// <summary>
		/// Backs HasPictureIcon and is recomputed from HasPictureUrl when product listing details
		/// are merged without keeping pictures; BuildImageHtml uses it as its last icon fallback.
		/// </summary>
		private bool m_pictureIconFlag;
		/// <summary>
		/// Backing field for HaveFinalDetails; nothing in this class sets it except the property.
		/// </summary>
		private bool m_bHaveFinalDetails;
        
        /// <summary>
        /// The possible styles of role with this listing
        /// </summary>
        public enum eRole {
            /// <summary>
            /// Unknown is the starting value and means not yet resolved; FindRole calls UpdateRole
            /// only in that state, and UpdateRole puts it back to Unknown for running listings the
            /// user does not sell, so those are resolved again on later calls.
            /// </summary>
            Unknown,
            None,
            Buyer,
            Seller
        };

        /// <summary>
        /// UpdateRole assigns these: NotYet while the listing runs, CannotLeave when the user is
        /// neither seller nor high bidder, and Left, NotLeft or DontKnowIfLeft from
        /// CheckFeedbackLeft. DontKnowIfLeft covers both a skipped check and a failed one.
        /// </summary>
        public enum eFeedbackStatus {
            Unknown,
            NotYet,
            DontKnowIfLeft,
            NotLeft,
            Left,
            CannotLeave
        };

        /// <summary>
        /// Both start as Unknown and are exposed through Role and FeedbackStatus; UpdateRole
        /// overwrites them together.
        /// </summary>
        private eRole m_Role = eRole.Unknown;
        private eFeedbackStatus m_FeedbackStatus = eFeedbackStatus.Unknown;

		/// <summary>
		/// Listing-kind flags filled by SetupUntil from the type element of Any. SetupUntil only
		/// ever sets one of them to true per run and never clears the others; a missing or
		/// unrecognised type sets m_bUnknownTag.
		/// </summary>
		private bool m_bUnknownTag;
		private bool m_bTagOne;
		private bool m_bTagTwo;
		private bool m_bAmazonItem;
		private bool m_bTagFour;

        /// <summary>
        /// Values taken from the Any elements
        /// </summary>
        private StringDictionary m_Until;

		/// <summary>
		/// Set once the Any elements have been read
		/// </summary>
		private bool m_bSpecificsLoaded;

		/// <summary>
		/// Parsed from a data element by SetupUntil when m_bAmazonItem is set; ApplyDetailedItem
		/// reads it as the previous tag before a merge replaces it.
		/// </summary>
		private AmazonDataTag m_Amazon;

		/// <summary>
		/// Shared by every instance and assigned only by Initialize; the HTML builders dereference
		/// bp, so Initialize has to run before them.
		/// </summary>
		private static ProspectorSettings bp;
		private static RefreshScheduler scheduler;
		/// <summary>
		/// Cache for ThumbnailPrefix: the built string and the size it was built for. An empty
		/// string means nothing is cached yet.
		/// </summary>
		private string m_strThumbnail = "";
		private ProspectorSettings.eThumbnailSize m_ts;
		/// <summary>
		/// Shipping text shown for the item; an empty string means none, which lets LoadShipping
		/// try to fill it.
		/// </summary>
		private string m_BuyerShipping = "";
		/// <summary>
		/// Cleared and refilled by LoadBidders; GetSellerIdAndBidders hands out a copy rather than
		/// this collection.
		/// </summary>
		private StringCollection m_Bidders = new StringCollection();
		private CachedItemData m_PageSource;
		/// <summary>
		/// Link cache; the Link getter rebuilds it when it is empty or ends with a decoded suffix.
		/// </summary>
		private string m_CachedDynamicLink = "";
		/// <summary>
		/// Current price recorded when the reserve was first seen met; 0 means nothing has been
		/// recorded, so a later met reading may still fill it.
		/// </summary>
		private double m_dblPressReserve;

		/// <summary>
		/// The last time this item was merged
		/// </summary>
        private DateTime m_dtFeedbackExpires;

		/// <summary>
		/// Search filters to notify after each merge; AddSubscriber keeps each filter in the list
		/// only once.
		/// </summary>
		private ArrayList m_Referers = new ArrayList(2);
		private bool m_bHighlighted;
		/// <summary>
		/// Stamped with the local time at the end of each LoadBidders run, even when no bidders
		/// were found.
		/// </summary>
		private DateTime m_TSResolvedBidders = DateTime.MinValue;
        
        /// <summary>
        /// Leaves every field at its default; Any is parsed only when a tag accessor or GetSpecific
        /// first needs it.
        /// </summary>
        public eBayItem() {
        }

        /// <summary>
        /// Create an eBayItem record from an ItemId only
        /// </summary>
        /// <param name="itemId">
        /// The eBay item number
        /// </param>
        internal eBayItem(string itemId) {
            // Only the item id is set, so the accessors return their empty defaults until a merge
            // fills in the rest.
            ItemID = itemId;
        }

        /// <summary>
        /// Use an API ItemType to populate this record
        /// </summary>
        /// <param name="item">
        /// The ItemType to populate from
        /// </param>
        public eBayItem(ItemType item) {
            // Same as ApplyItemDetails(item, false, true): pictures and shipping from item replace
            // the stored ones, and shipping text may be loaded.
            ApplyItemBasic(item);
        }
        
        /// <summary>
        /// bSearch is passed through as bKeepPictures, so a search record does not overwrite
        /// picture or shipping details that are already stored.
        /// </summary>
        public eBayItem(ItemType item, bool bSearch, bool bCalcShipping) {
            ApplyItemDetails(item, bSearch, bCalcShipping);
        }

        /// <summary>
        /// Initialize the eBayItem for all purposes
        /// </summary>
        internal static void Initialize(ProspectorSettings pBP, RefreshScheduler pScheduler) {
            // Sets the statics shared by all items; calling it again replaces them for every
            // instance.
            bp = pBP;
            scheduler = pScheduler;
        }

        /// <summary>
        /// Merge the details from a detailed item record, keeping the start time.
        /// </summary>
        internal void ApplyDetailedItem(ItemRecord a, bool bKeepPictures, bool bSearch, bool bAmazon, bool bFeedback) {
        	// Parses the current Any first, so m_Amazon holds the tag from before this merge and
        	// can be compared with the new one.
        	if (!m_bSpecificsLoaded)
        		SetupUntil();

			// The old tag is captured before ApplyItemBasic, which calls SetupUntil and may
			// replace m_Amazon when the new record carries a type element.
			AmazonDataTag oldTag = m_Amazon;
			AmazonDataTag t = a.GetAmazonTag();

			// Saved because the merge copies the incoming start time unconditionally; restoring it
			// keeps the first start time seen.
			DateTime dtStart = GetStartTime();
			
			ApplyItemBasic(a); // Re-initializes all

        	// GetStartTime returns local time, so the value is turned back to UTC before it is
        	// stored, the same form the API records use.
        	SetStartTime(dtStart.ToUniversalTime());

			// Compares the new tag with the old one; the result selects one of two decoded values
			// written under a decoded specifics key.
			bool bExtended = t.HasPriceDrop(oldTag, bKeepPictures, bSearch, bAmazon, bFeedback);

			// SetSpecific writes only to the parsed dictionary, not to Any, so a later SetupUntil
			// run drops this value.
			SetSpecific(StringDecoder.Decode("ᓗᓎᓠᒸᓛᒬᓑᓊᓗᓐᓎᓍ"), bExtended ? StringDecoder.Decode("ᒚ") : StringDecoder.Decode("ᒙ"));
        }

        /// <summary>
        /// Merge the details from a summary item record, keeping the start time.
        /// </summary>
        internal void ApplySummaryItem(ListingItemParser a) {
 		    // Same save and restore of the start time as ApplyDetailedItem, without the tag
 		    // comparison.
 		    DateTime dtStart = GetStartTime();
			
			ApplyItemBasic(a); // Re-initializes all

        	SetStartTime(dtStart.ToUniversalTime());  
        }
        
        /// <summary>
        /// Merge an ItemType record into an eBayItem record. Takes each field that makes
        /// sense to take, and ignores the rest.
        /// </summary>
        /// <param name="a">
        /// The ItemType to decode
        /// </param>
        internal void ApplyItemBasic(ItemType a) {
            // Passes bKeepPictures = false and bCalcShipping = true, so incoming picture and
            // shipping details always win.
            ApplyItemDetails(a, false, true);
        }
                
        /// <summary>
        /// Merge an ItemType record into an eBayItem record. Takes each field that makes
        /// sense to take, and ignores the rest.
        /// </summary>
        /// <param name="a">
        /// The ItemType to decode
        /// </param>
        /// <param name="bKeepPictures">
        /// If true, keep existing PictureDetails and ShippingDetails.
        /// </param>
        internal void ApplyItemDetails(ItemType a, bool bKeepPictures, bool bCalcShipping)
        {
            // b and d are the stored sub-objects and c and e the incoming ones; they are merged
            // field by field so values missing from the incoming record survive.
            ListingDetailsType b;
            ListingDetailsType c;
            SellingStatusType d;
            SellingStatusType e;

            // The whole merge runs under the object's monitor, the same one taken by the EnterLock
            // methods, AddSubscriber and UpdateTime, so code holding that lock never sees a
            // half-merged item.
            lock(this) {
                base.ItemID = a.ItemID;
                
                // Any is replaced only when the incoming record carries a type element; otherwise
                // the stored specifics and tag flags stay as they were.
                if (GetSpecificsTag(a).Length > 0) {
                    base.Any = a.Any;
                    SetupUntil();
                }
            
                // Copied without a Specified or null check, so the incoming value always replaces
                // the stored one.
                base.AutoPay = a.AutoPay;
                
                // A direct BestOfferEnabled flag wins; failing that the details object is taken
                // and its flag used when specified. With neither, the stored best-offer state is
                // kept.
                if (a.BestOfferEnabledSpecified) {
                    base.BestOfferEnabledSpecified = true;
                    base.BestOfferEnabled = a.BestOfferEnabled;
                } else if (a.BestOfferDetails != null) {
                    base.BestOfferDetails = a.BestOfferDetails;
                    if (base.BestOfferDetails.BestOfferEnabledSpecified) {
                        base.BestOfferEnabledSpecified = true;
                        base.BestOfferEnabled = base.BestOfferDetails.BestOfferEnabled;
                    }
                }
                // Price-like objects are taken only when present, so a record without them keeps
                // the old values.
                if (a.BuyItNowPrice  != null)
                    base.BuyItNowPrice   = a.BuyItNowPrice;
                
				if (a.CountrySpecified) {
                    base.Country = a.Country;
                    base.CountrySpecified = true;
				}

				if (a.CurrencySpecified) {
					base.Currency = a.Currency;
					base.CurrencySpecified = true;
				}

                // ListingDetails is created on demand so the field-by-field merge below always has
                // a target.
                if (a.ListingDetails != null) {
                	if (base.ListingDetails == null) {
                		base.ListingDetails = new ListingDetailsType();
					}

                    b = base.ListingDetails;
					c = a.ListingDetails;
                        
					if (c.AdultSpecified) {
						b.Adult = c.Adult;
						b.AdultSpecified = true;
					}

					if (c.BuyItNowAvailableSpecified) {
						b.BuyItNowAvailable = c.BuyItNowAvailable;
						b.BuyItNowAvailableSpecified = true;
					}

					if (c.ConvertedBuyItNowPrice != null) {
						b.ConvertedBuyItNowPrice = c.ConvertedBuyItNowPrice;
					}

					if (c.ConvertedReservePrice != null) {
						b.ConvertedReservePrice = c.ConvertedReservePrice;
					}

					// End and start times are copied and marked specified even when the incoming
					// record did not specify them, which is why the Apply*Item wrappers restore
					// the start time afterwards.
					b.EndTime = c.EndTime;
					b.EndTimeSpecified = true;

					if (c.HasReservePriceSpecified) {
						b.HasReservePrice = c.HasReservePrice;
						b.HasReservePriceSpecified = true;
					}

					b.StartTime = c.StartTime;
					b.StartTimeSpecified = true;
				}

				if (a.ListingTypeSpecified) {
					base.ListingType = a.ListingType;
					base.ListingTypeSpecified = true;
				}

				if (a.Location != null)
					base.Location = a.Location;

				if (a.PaymentDetails != null) {
					base.PaymentDetails = a.PaymentDetails;
				}

				if (a.PaymentMethods != null) {
					base.PaymentMethods = a.PaymentMethods;
                }

                // Keep old PictureDetails stuff
                if (a.PictureDetails != null && (base.PictureDetails == null || !bKeepPictures))
                    base.PictureDetails  = a.PictureDetails;

				if (a.PrivateListingSpecified) {
					base.PrivateListing  = a.PrivateListing;
					base.PrivateListingSpecified = true;
                }

				// The icon flag is recomputed from the merged picture data only when pictures are
				// not being kept.
				if (a.ProductListingDetails != null) {
					base.ProductListingDetails = a.ProductListingDetails;
					if (!bKeepPictures)
						m_pictureIconFlag = HasPictureUrl();
				}

				if (a.QuantitySpecified) {
					base.Quantity = a.Quantity;
					base.QuantitySpecified = true;
				}

				if (a.QuantityAvailableSpecified) {
					base.QuantityAvailable = a.QuantityAvailable;
					base.QuantityAvailableSpecified = true;
				}

				// A seller is taken only with a non-empty user id, and ItemPreparer.Prepare then
				// runs on this item while the lock is still held.
				if (a.Seller != null && !String.IsNullOrEmpty(a.Seller.UserID)) {
					base.Seller = a.Seller;

					ItemPreparer.Prepare(this);
				}

				// Like ListingDetails, SellingStatus is created if missing and then merged one
				// field at a time.
				if (a.SellingStatus != null) {
					if (base.SellingStatus == null)
						base.SellingStatus = new SellingStatusType();
                        
					d = base.SellingStatus;
					e = a.SellingStatus;

					if (e.BidCountSpecified) {
						d.BidCount = e.BidCount;
						d.BidCountSpecified = true;
					}

					if (e.BidIncrement != null) {
						d.BidIncrement = e.BidIncrement;
					}

					if (e.ConvertedCurrentPrice != null)
						d.ConvertedCurrentPrice = e.ConvertedCurrentPrice;

					if (e.CurrentPrice != null) {
						d.CurrentPrice = e.CurrentPrice;
					}

					if (e.HighBidder != null) {
						d.HighBidder = e.HighBidder;
					}

					if (e.ListingStatusSpecified) {
						d.ListingStatus = e.ListingStatus;
						d.ListingStatusSpecified = true;
					}

					if (e.MinimumToBid != null) {
						d.MinimumToBid = e.MinimumToBid;
                    }

					if (e.QuantitySoldSpecified) {
						d.QuantitySold = e.QuantitySold;
						d.QuantitySoldSpecified = true;
					}

					if (e.ReserveMetSpecified) {
						d.ReserveMet = e.ReserveMet;
						d.ReserveMetSpecified = true;
					}
				}
                
				// Keep old Shipping stuff
				if (a.ShippingDetails != null && (base.ShippingDetails == null || !bKeepPictures))
					base.ShippingDetails = a.ShippingDetails;

				if (a.ShipToLocations != null)
					base.ShipToLocations = a.ShipToLocations;

				if (a.SiteSpecified) {
					base.Site = a.Site;
					base.SiteSpecified = true;
				}

				if (a.SubTitle != null)
					base.SubTitle = a.SubTitle;

				// TimeLeft and Title are copied without checks, so a record with a null title
				// clears the stored title.
				base.TimeLeft = a.TimeLeft;
                
                base.Title  = a.Title;
                
                // Runs inside the lock after the tag flags are current, because LoadShipping
                // depends on HasUnknownTag.
                LoadShipping(bCalcShipping);
                
                // Records the local time of this merge; UpdateTime exposes it and
                // NeedsFeedbackAction compares it with the end time.
                m_dtFeedbackExpires = DateTime.Now;
            }
            
            // Runs after the lock is released; NotifySubscribers takes the same monitor again
            // itself.
            NotifySubscribers();
        }

        /// <summary>
        /// Create the link text for the item's details.
        /// </summary>
        internal string BuildDescription()
        {
            // Unknown-tag items get a URL assembled from decoded parts, with an extra segment when
            // IsOnSite holds and with the category and item id formatted in. Other items return
            // their stored link specific, or "" if none.
            if (HasUnknownTag())
            {
                StringBuilder sb = new StringBuilder(128);
                // The site suffix is applied to the base part of the URL before the path parts are
                // appended.
                sb.Append(SiteContext.ApplySiteSuffix(StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓌᓐᓒᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘ")));
                if (IsOnSite())
                    sb.Append(StringDecoder.Decode("ᓎᓋᓊᓢᓖᓘᓝᓘᓛᓜᒘ"));

                sb.Append(StringDecoder.Decode("ᓠᓜᒘᓎᒫᓊᓢᒲᒼᒪᒹᒲᒗᓍᓕᓕᒨᒿᓒᓎᓠᒲᓝᓎᓖ"));
                // CategoryId returns 0 without a primary category, so that value is formatted into
                // the URL then.
                sb.AppendFormat(StringDecoder.Decode("ᒏᓌᓊᓝᓎᓐᓘᓛᓢᒦᓤᒙᓦ"), CategoryId());
                sb.AppendFormat(StringDecoder.Decode("ᒏᓒᓝᓎᓖᒦᓤᒙᓦ"), base.ItemID);
                sb.Append(StringDecoder.Decode("ᒏᓛᓍᒦᒚ"));
                return sb.ToString();
            } else {
                return (GetSpecific(StringDecoder.Decode("ᓕᓒᓗᓔ")));
            }
        }
        
		/// <summary>
		/// Refetch the item to get the full details. If we hit any error doing this,
		/// we just return false.
		/// </summary>
		internal bool TryRefresh()
		{
		    // Shows a status message while the item is refetched and clears it afterwards, whether
		    // or not the refetch succeeded.
		    Prospector.SetStatusText(StringDecoder.Decode("ᒾᓙᓍᓊᓝᓒᓗᓐᒉ") + base.Title);

			bool result = true;

			try {                    
				ItemEnricher.Enrich(this);
			} catch (Exception e) {
				// Any exception from enrichment is logged with the item id and turned into a false
				// result rather than passed to the caller.
				Logger.LogError(String.Format(StringDecoder.Decode("ᓎᒫᓊᓢᒲᓝᓎᓖᒗᒾᓙᓍᓊᓝᓎᒑᓤᒙᓦᒒᒣᒉᓤᒚᓦ"), this.ItemID, e.ToString()));
				result = false;
			}

		    Prospector.SetStatusText("");
		    
			return result;
		}

		/// <summary>
		/// Wrapper around the core updater, provided for background threads
		/// </summary>
		/// <param name="sender"></param>
		internal void OnUpdated(object sender)
		{
		    // sender may be null or of another type; the counters change only when it is
		    // UpdateStats and the refresh succeeded, and then each goes up by one.
		    UpdateStats s = sender as UpdateStats;

		    if (TryRefresh() && s != null) {
                s.IncrementAdded(1);
                s.IncrementUpdated(1);
            }
		}
		
		internal void EnterLockShared(int timeoutMillis)
		{
			// The shared and exclusive variants both take the same monitor, so they exclude each
			// other; every Enter must be matched by an Exit on the same thread.
			Monitor.Enter(this);
		}

		internal void ExitLockShared()
		{
			Monitor.Exit(this);
		}

		internal void EnterLockExclusive(int timeoutMillis)
		{
			Monitor.Enter(this);
		}

		internal void ExitLockExclusive()
		{
			Monitor.Exit(this);
		}
		
		/// <summary>
		/// Record a search page as referring to this item
		/// </summary>
		/// <param name="page"></param>
		internal void AddSubscriber(SearchFilter page)
		{
			// A null page is ignored so that the notify loop never meets a null entry.
			if (page == null) {
				return;
			}
		    
			lock(this) {
				// if page already refers to this item, escape now
				if (m_Referers.IndexOf(page) == -1)
				{
					m_Referers.Add(page);
				}

			}
		}

		/// <summary>
		/// Whenever we update ourself, we update the pages referring to us.
		/// </summary>
		internal void NotifySubscribers() {
			// Pages are asked to recompute with SetForceSubtractive(true); any other referrer is
			// treated as a SearchGroup and marked dirty.
			lock(this) {
				foreach (SearchFilter sb in m_Referers) {
					if (sb is SearchPage) { 
						SearchPage p = sb as SearchPage;
						p.SetForceSubtractive(true);

					} else {
						SearchGroup g = sb as SearchGroup;
						g.DirtyFlag = true;
                    }
				}
			}
		}

		/// <summary>
		/// Get the seller id only
		/// </summary>
		/// <param name="sellerId"></param>
		internal void GetSellerId(out String sellerId) {
			// First, check that we have all data we need first
			if (base.Seller == null || base.Seller.UserID == null || base.Seller.UserID.Length == 0) {
				// Refetches only when the seller id is missing; if the refetch fails, SellerUserId
				// still returns "".
				TryRefresh();
			}
			sellerId = SellerUserId();
		}
		
		/// <summary>
		/// Obtain the seller id and the list of bidders.
		/// </summary>
		/// <param name="sellerId"></param>
		/// <param name="bidders"></param>
		internal void GetSellerIdAndBidders(out String sellerId, out StringCollection bidders) {
			// First, check that we have all data we need first
			if (base.Seller == null || base.Seller.UserID == null || base.Seller.UserID.Length == 0) {
				TryRefresh();
			}
			sellerId = SellerUserId();
			// Bidders are always fetched from the service here, and the copy keeps callers from
			// changing m_Bidders.
			LoadBidders(null);
		    bidders = XmlHelper.Copy(m_Bidders);
		}
		
		/// <summary>
		/// Clears the list first, so a null service result leaves it empty. Ids matching
		/// AppPaths.BidderIdPattern are skipped and duplicates are dropped, keeping the first
		/// occurrence.
		/// </summary>
		internal void LoadBidders(object state) {
			this.m_Bidders.Clear();
    		StringCollection q = EbayService.GetBidderIds(this.ItemID);

			if (q != null) {
				foreach (String buyer in q) {
					if (!AppPaths.BidderIdPattern.Match(buyer).Success)
						if (!this.m_Bidders.Contains(buyer))
							this.m_Bidders.Add(buyer);
				}
			}
			
			m_TSResolvedBidders = DateTime.Now;
		}

		/// <summary>
		/// Returns the bid increment, or 0 if not present
		/// </summary>
		internal double BidIncrementAmount()
		{
			// Like the other amount getters, this returns 0 when the data is absent, so 0 cannot
			// be told apart from a real zero.
			if (this.SellingStatus == null || this.SellingStatus.BidIncrement == null)
				return 0;

			return this.SellingStatus.BidIncrement.Value;
		}

		/// <summary>
		/// Return the number of bids seen so far. If we don't have bid counts at all
		/// we return zero.
		/// </summary>
		internal int GetBidCount()
		{
			if (this.SellingStatus == null || !this.SellingStatus.BidCountSpecified)
				return 0;

			return this.SellingStatus.BidCount;
		}

		/// <summary>
		/// The setters create any missing SellingStatus or ListingDetails and set the Specified
		/// flag, so the matching getter then reports the value.
		/// </summary>
		internal void SetBidCount(int value)
		{
			if (this.SellingStatus == null)
				this.SellingStatus = new SellingStatusType();
				
			this.SellingStatus.BidCount = value;
			this.SellingStatus.BidCountSpecified = true;
		}
		
		internal void SetBuyItNowAvailable(bool value)
		{
			if (this.ListingDetails == null)
				this.ListingDetails = new ListingDetailsType();
				
			this.ListingDetails.BuyItNowAvailable = value;
			this.ListingDetails.BuyItNowAvailableSpecified = true;
		}

		/// <summary>
		/// An ended listing never counts as an auction; otherwise only the Chinese and Dutch
		/// listing types do.
		/// </summary>
		internal bool IsAuction()
		{
			if (IsEnded())
				return false;

			return GetListingKind() == ListingTypeCodeType.Chinese || GetListingKind() == ListingTypeCodeType.Dutch;
		}

		/// <summary>
		/// Ended listings return false; otherwise the item is buyable when HasBuyItNow or
		/// IsFixedPrice holds.
		/// </summary>
		internal bool CanBuyNow()
		{
			if (IsEnded())
				return false;

			return HasBuyItNow() || IsFixedPrice();
		}

		internal int CategoryId()
		{
			if (this.PrimaryCategory == null)
				return 0;

			// Convert.ToInt32 returns 0 for a null string and throws FormatException for
			// non-numeric text.
			return Convert.ToInt32(this.PrimaryCategory.CategoryID);
		}

		internal CurrencyCodeType GetCurrencyCode()
		{
			// Falls back to USD whenever no currency was specified.
			if (!this.CurrencySpecified)
				return CurrencyCodeType.USD;

			return this.Currency;
		}

		internal void SetCurrencyCode(CurrencyCodeType value)
		{
			// Sets only Currency, not CurrencySpecified, so GetCurrencyCode keeps reporting USD
			// unless the flag was already set.
			this.Currency = value;
		}

		internal DateTime GetEndTime()
		{
			// Returns local time, or MinValue when no end time is known, and IsEnded treats
			// MinValue as already ended.
			if (this.ListingDetails == null || !this.ListingDetails.EndTimeSpecified)
				return DateTime.MinValue;

			DateTime dt = this.ListingDetails.EndTime;
			return dt.ToLocalTime();
		}

		internal void SetEndTime(DateTime value)
		{
			if (this.ListingDetails == null)
				this.ListingDetails = new ListingDetailsType();

			// Stored exactly as given; GetEndTime later calls ToLocalTime, so the Kind of value
			// decides how it is read back.
			this.ListingDetails.EndTime = value;
			this.ListingDetails.EndTimeSpecified = true;
		}

		/// <summary>
        /// Determine if this item's end time has passed.
        /// </summary>
        internal bool IsEnded()
        {
            // An item with no end time reads MinValue here and so counts as ended.
            return GetEndTime() <= DateTime.Now;
        }

		internal bool IsBestOfferEnabled()
		{
			return this.BestOfferEnabledSpecified && this.BestOfferEnabled;
		}

		internal bool HasBuyItNow()
		{
			// Example: a Buy It Now price of 50 with 2 bids and no availability flag still returns
			// true when a reserve exists and is not met. Note that IsReserveMet may record
			// ReserveMetAt as a side effect.
			if (this.BuyItNowPrice == null || this.BuyItNowPrice.Value == 0)
				return false;

			if (GetBidCount() == 0)
				return true;

			if (this.ListingDetails != null && this.ListingDetails.BuyItNowAvailableSpecified)
				return this.ListingDetails.BuyItNowAvailable;

			if (HasReservePrice() && !IsReserveMet())
				return true;

			return false;
		}

		internal bool HasReservePrice()
		{
			if (this.ListingDetails == null || !this.ListingDetails.HasReservePriceSpecified)
				return false;

			return this.ListingDetails.HasReservePrice;
		}

		internal void SetHasReservePrice(bool value)
		{
			if (this.ListingDetails == null)
				this.ListingDetails = new ListingDetailsType();

			this.ListingDetails.HasReservePrice = value;
			this.ListingDetails.HasReservePriceSpecified = true;
		}

		internal bool HasFeedbackScore()
		{
			return this.Seller != null && this.Seller.FeedbackScoreSpecified;
		}

		internal string GetHighBidderId()
		{
			if (this.SellingStatus == null || this.SellingStatus.HighBidder == null || this.SellingStatus.HighBidder.UserID == null)
				return "";

			string strBidder = this.SellingStatus.HighBidder.UserID;
			// For private listings a decoded placeholder bidder id is replaced by a decoded
			// display text; other ids are returned unchanged.
			if (IsPrivateListed() && String.Equals(strBidder, StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍᒉᒻᓎᓚᓞᓎᓜᓝ")))
				return StringDecoder.Decode("ᒹᓛᓒᓟᓊᓝᓎᒉᓊᓞᓌᓝᓒᓘᓗ");

			return strBidder;
		}

		internal void SetHighBidderId(string value)
		{
			if (this.SellingStatus == null)
				this.SellingStatus = new SellingStatusType();

			if (this.SellingStatus.HighBidder == null)
				this.SellingStatus.HighBidder = new UserType();

			this.SellingStatus.HighBidder.UserID = value;
		}

		internal bool IsAdult()
		{
			if (this.ListingDetails == null || !this.ListingDetails.AdultSpecified)
				return false;

			return this.ListingDetails.Adult;
		}

		internal bool IsDutchAuction()
		{
			return GetListingKind() == ListingTypeCodeType.Dutch;
		}

		internal bool IsFixedPrice()
		{
			// Besides the two fixed-price listing types, items with m_bTagOne or m_bAmazonItem set
			// count as fixed price.
			return GetListingKind() == ListingTypeCodeType.FixedPriceItem || GetListingKind() == ListingTypeCodeType.StoresFixedPrice || HasTagOne() || IsAmazonItem();
		}

		internal bool IsCurrentUserBidder()
		{
			string user = eBayUser.GetUserId();

			// Dutch auctions can have several high bidders, so their ids come from the service;
			// every comparison here ignores case.
			if (IsDutchAuction()) {
				StringCollection bidders = EbayService.GetHighBidderIds(this.ItemID);
				foreach (string bidder in bidders) {
					if (String.Compare(bidder, user, true) == 0)
						return true;
				}
			} else if (String.Compare(GetHighBidderId(), user, true) == 0) {
				return true;
			}

			return false;
		}

		internal bool IsPlaceholderTitle()
		{
			// True only when the title exactly matches a decoded placeholder text.
			return String.Equals(this.Title, StringDecoder.Decode("ᒲᓗᓟᓊᓕᓒᓍᒉᒲᓝᓎᓖ"));
		}

		internal bool IsClassified()
		{
			return GetListingKind() == ListingTypeCodeType.Live;
		}

		internal bool IsOnSite()
		{
			if (!this.SiteSpecified)
				return false;

			// Only the eBayMotors site counts; BuildDescription uses this to add its extra URL
			// segment.
			return this.Site == SiteCodeType.eBayMotors;
		}

		internal bool IsNewListing()
		{
			// Applies only to unknown-tag items with a start time. Example: a listing that started
			// 10 hours ago is new, one that started 30 hours ago is not.
			if (!HasUnknownTag() || this.ListingDetails == null || !this.ListingDetails.StartTimeSpecified)
				return false;

			DateTime dt = this.ListingDetails.StartTime;
			return dt.ToLocalTime() > DateTime.Now - TimeSpan.FromDays(1);
		}

		internal bool IsPrivateListed()
		{
			if (!this.PrivateListingSpecified)
				return false;

			return this.PrivateListing;
		}

		internal bool IsFeedbackPrivate()
		{
			if (this.Seller == null || !this.Seller.FeedbackPrivateSpecified)
				return false;

			return this.Seller.FeedbackPrivate;
		}

		internal void SetListingStatus(ListingStatusCodeType value)
		{
			if (this.SellingStatus == null)
				this.SellingStatus = new SellingStatusType();

			this.SellingStatus.ListingStatus = value;
			this.SellingStatus.ListingStatusSpecified = true;
		}

		internal ListingTypeCodeType GetListingKind()
		{
			if (!this.ListingTypeSpecified)
				return ListingTypeCodeType.Unknown;

			return this.ListingType;
		}

		internal void SetListingKind(ListingTypeCodeType value)
		{
			this.ListingType = value;
			this.ListingTypeSpecified = true;
		}

		internal double MinimumToBidAmount()
		{
			if (this.SellingStatus == null || this.SellingStatus.MinimumToBid == null)
				return 0;

			return this.SellingStatus.MinimumToBid.Value;
		}

		internal bool AcceptsPayPal()
		{
			if (this.PaymentMethods == null)
				return false;

			return this.PaymentMethods.Contains(BuyerPaymentMethodCodeType.PayPal);
		}

		internal double CurrentPriceAmount()
		{
			if (this.SellingStatus == null || this.SellingStatus.CurrentPrice == null)
				return 0;

			return this.SellingStatus.CurrentPrice.Value;
		}

		internal double ConvertedPriceAmount()
		{
			// The converted price is used only when it is above 0; otherwise the listing-currency
			// price is returned, which may itself be 0.
			double dbl = (this.SellingStatus != null && this.SellingStatus.ConvertedCurrentPrice != null) ? this.SellingStatus.ConvertedCurrentPrice.Value : 0;
			if (dbl > 0)
				return dbl;

			return CurrentPriceAmount();
		}

		internal double EffectivePrice()
		{
			// Fixed-price items use the current price; other items use the Buy It Now price, even
			// a 0 one, and 0 is returned when there is none.
			if (IsFixedPrice())
				return CurrentPriceAmount();

			if (this.BuyItNowPrice != null)
				return this.BuyItNowPrice.Value;

			return 0;
		}

		internal double ConvertedBuyItNowAmount()
		{
			if (this.ListingDetails == null || this.ListingDetails.ConvertedBuyItNowPrice == null)
				return 0;

			return this.ListingDetails.ConvertedBuyItNowPrice.Value;
		}

		internal int GetQuantity()
		{
			if (!this.QuantitySpecified)
				return 0;

			return this.Quantity;
		}

		internal void SetQuantity(int value)
		{
			this.Quantity = value;
			this.QuantitySpecified = true;
		}

		internal int QuantityRemaining()
		{
			// Example: quantity 5 with 2 sold gives 3. With no quantity specified it is 0 minus
			// the number sold, which can go below zero.
			return GetQuantity() - GetQuantitySold();
		}

		internal int GetQuantitySold()
		{
			if (this.SellingStatus == null || !this.SellingStatus.QuantitySoldSpecified)
				return 0;

			return this.SellingStatus.QuantitySold;
		}

		internal void SetQuantitySold(int value)
		{
			if (this.SellingStatus == null)
				this.SellingStatus = new SellingStatusType();

			this.SellingStatus.QuantitySold = value;
			this.SellingStatus.QuantitySoldSpecified = true;
		}

		/// <summary>
		/// Whether the reserve is met. Remembers the price at which it was first seen met.
		/// </summary>
		internal bool IsReserveMet()
		{
			// This getter has a side effect. Example: the reserve is first seen met at a current
			// price of 120, so ReserveMetAt becomes 120 and stays there after the price rises to
			// 150.
			bool bMet = (this.SellingStatus != null && this.SellingStatus.ReserveMetSpecified) ? this.SellingStatus.ReserveMet : false;
			if (bMet && m_dblPressReserve == 0)
				m_dblPressReserve = CurrentPriceAmount();

			return bMet;
		}

		internal void SetReserveMet(bool value)
		{
			if (this.SellingStatus == null)
				this.SellingStatus = new SellingStatusType();

			this.SellingStatus.ReserveMet = value;
			this.SellingStatus.ReserveMetSpecified = true;
			// Shares the first-seen rule with IsReserveMet; setting false never clears a recorded
			// price.
			if (value && m_dblPressReserve == 0)
				m_dblPressReserve = CurrentPriceAmount();
		}

		internal string SellerUserId()
		{
			if (this.Seller == null || this.Seller.UserID == null)
				return "";

			return this.Seller.UserID;
		}

		internal void SetSellerId(string value)
		{
			if (this.Seller == null)
				this.Seller = new UserType();

			this.Seller.UserID = value;
		}

		internal int GetFeedbackScore()
		{
			if (this.Seller == null || !this.Seller.FeedbackScoreSpecified)
				return 0;

			return this.Seller.FeedbackScore;
		}

		internal void SetFeedbackScore(int value)
		{
			if (this.Seller == null)
				this.Seller = new UserType();

			this.Seller.FeedbackScore = value;
			this.Seller.FeedbackScoreSpecified = true;
		}

		internal bool HasPositiveFeedbackPercent()
		{
			return this.Seller != null && this.Seller.PositiveFeedbackPercentSpecified;
		}

		internal string PositiveFeedbackText()
		{
			if (!HasPositiveFeedbackPercent())
				return "";

			float percent = this.Seller.PositiveFeedbackPercent;
			// Exactly 100 and 0 get fixed decoded texts; every other percentage is formatted with
			// a decoded format string.
			if (percent == 100)
				return StringDecoder.Decode("ᒚᒙᒙ");

			if (percent == 0)
				return StringDecoder.Decode("ᒙ");

			return percent.ToString(StringDecoder.Decode("ᒷᒚ"));
		}

		/// <summary>
		/// Whether the ended listing has sold, so that feedback can be due.
		/// </summary>
		internal bool NeedsFeedbackAction()
		{
			// A running listing never needs feedback.
			if (!IsEnded())
				return false;

			// When the last merge is older than the end time, the stored data may predate the
			// ending, so the item is refetched first.
			if (m_dtFeedbackExpires < GetEndTime())
				TryRefresh();

			// Anything sold counts. Otherwise Dutch needs bids, fixed price never qualifies, and
			// other kinds need bids plus either no reserve or a met one. Example: 3 bids with an
			// unmet reserve gives false.
			if (GetQuantitySold() > 0)
				return true;

			switch (GetListingKind()) {
				case ListingTypeCodeType.Dutch:
					return GetBidCount() > 0;
				case ListingTypeCodeType.StoresFixedPrice:
				case ListingTypeCodeType.FixedPriceItem:
					return false;
				default:
					if (GetBidCount() > 0) {
						if (!HasReservePrice())
							return true;
						return IsReserveMet();
					}
					return false;
			}
		}

		internal DateTime GetStartTime()
		{
			// Returns local time, or MinValue when no start time is stored; ApplyDetailedItem and
			// ApplySummaryItem save and restore this value around a merge.
			if (this.ListingDetails == null || !this.ListingDetails.StartTimeSpecified)
				return DateTime.MinValue;

			DateTime dt = this.ListingDetails.StartTime;
			return dt.ToLocalTime();
		}

		internal void SetStartTime(DateTime value)
		{
			if (this.ListingDetails == null)
				this.ListingDetails = new ListingDetailsType();

			this.ListingDetails.StartTime = value;
			this.ListingDetails.StartTimeSpecified = true;
		}

		internal string GetSubTitle()
		{
			if (this.SubTitle == null)
				return "";

			return this.SubTitle;
		}

		internal void SetSubTitle(string value)
		{
			this.SubTitle = value;
		}

        /// <summary>
        /// Reads and writes the flag that ApplyItemDetails derives from HasPictureUrl.
        /// </summary>
        public bool HasPictureIcon {
            get{ return m_pictureIconFlag; }
            set{ m_pictureIconFlag = value; }
        }

		internal bool HasPictureUrl() {
			return GetPictureUrl().Length > 0;
		}

        internal string GetPictureUrl()
        {
            // Sources are tried in order: gallery URL, stock photo when flagged for gallery use,
            // first picture URL, then the stock photo anyway. Each is trimmed by
            // SimplifyPictureUrl, and a source that trims to "" passes on to the next.
            string strHTML = "";
            if (HasGallery() && GetPictureFromUrl(PictureDetails.GalleryURL, ref strHTML))
                return strHTML;

			if (this.ProductListingDetails != null && this.ProductListingDetails.UseStockPhotoURLAsGallerySpecified &&
				this.ProductListingDetails.UseStockPhotoURLAsGallery && GetPictureFromUrl(this.ProductListingDetails.StockPhotoURL, ref strHTML))
				return strHTML;

			if (this.PictureDetails != null) {
				eBay.Service.Core.Soap.StringCollection urls = this.PictureDetails.PictureURL;
				if (urls != null && urls.Count > 0 && GetPictureFromUrl(urls[0], ref strHTML))
					return strHTML;
			}

			if (this.ProductListingDetails != null && GetPictureFromUrl(this.ProductListingDetails.StockPhotoURL, ref strHTML))
				return strHTML;
				
            return "";
        }
        
        /// <summary>
        /// Return the set of pictures
        /// </summary>
        /// <returns></returns>
        internal StringCollection GetPictureUrls()
        {
			// Uses the same order as GetPictureUrl but gathers every match from every source,
			// including all PictureURL entries. GetPicturesFromUrl keeps the collection free of
			// duplicates.
			StringCollection allPictures = new StringCollection();

            if (HasGallery())
                GetPicturesFromUrl(PictureDetails.GalleryURL, allPictures);

			if (this.ProductListingDetails != null && 
				this.ProductListingDetails.UseStockPhotoURLAsGallerySpecified &&
				this.ProductListingDetails.UseStockPhotoURLAsGallery)
				GetPicturesFromUrl(this.ProductListingDetails.StockPhotoURL, allPictures);

			if (this.PictureDetails != null) {
				eBay.Service.Core.Soap.StringCollection urls = this.PictureDetails.PictureURL;
				if (urls != null && urls.Count > 0) {
					foreach (string x in urls) {
						GetPicturesFromUrl(x, allPictures);
					}
				}
			}
				
			if (this.ProductListingDetails != null) {
				GetPicturesFromUrl(this.ProductListingDetails.StockPhotoURL, allPictures);
			}

			return allPictures;            
        }
        
        /// <summary>
        /// Is a non-empty gallery picture present
        /// </summary>
        /// <returns>
        /// True if a galleryPicture is present
        /// </returns>
        internal bool HasGallery() {
        	// A specified GalleryType decides on its own, with only Gallery, Featured and Plus
        	// counting; otherwise any non-empty GalleryURL counts.
        	if (PictureDetails == null)
        		return false;
        	
        	if (PictureDetails.GalleryTypeSpecified) {
				switch (PictureDetails.GalleryType) {
					case GalleryTypeCodeType.Gallery:
					case GalleryTypeCodeType.Featured:
					case GalleryTypeCodeType.Plus:
						return true;
					default:
						return false;
				}
			}
			
			if (PictureDetails.GalleryURL != null && PictureDetails.GalleryURL.Length > 0) {
				return true;
			}
			
			return false;
        }
        
        /// <summary>
        /// Returns false for a null or empty URL and leaves strPic untouched; otherwise strPic
        /// receives the trimmed URL.
        /// </summary>
        private bool GetPictureFromUrl(string strUrl, ref string strPic) {
        	if (strUrl == null || strUrl.Length == 0)
        		return false;
        	
        	strPic = SimplifyPictureUrl(strUrl);
        	return (strPic.Length > 0);
        }

		/// <summary>
		/// Cuts the picture URL at the first separator
		/// </summary>
		/// <param name="strUrl">
		/// The URL as an API string
		/// </param>
		/// <returns>
		/// The translated URL
		/// </returns>
		private string SimplifyPictureUrl(string strUrl) {
			// Cuts at the first decoded separator; a URL without one is returned unchanged.
			int pos = strUrl.IndexOf(StringDecoder.Decode("ᒤ"));
			if (pos >= 0)
				return strUrl.Substring(0, pos);

			return strUrl;
		}

        private void GetPicturesFromUrl(string strUrl, StringCollection b) {
        	if (strUrl == null || strUrl.Length == 0)
        		return;
        	
			// Group 1 of each regex match is cut at the first decoded character, and every
			// non-empty result not yet in b is added.
			MatchCollection matches = Regex.Matches(strUrl, StringDecoder.Decode("ᒑᓄᓇᒤᓆᒓᒨᒒᒑᒤᓥᒍᒒ"));
			
			foreach (Match m in matches) {
				string strPic = m.Groups[1].Value;
				int pos1 = strPic.IndexOf(StringDecoder.Decode("ᒨ"));
				if (pos1 != -1)
					strPic = strPic.Substring(0, pos1);
					
				if (strPic.Length > 0) {
					if (!b.Contains(strPic))
						b.Add(strPic);
				}
			}
        }

		/// <summary>
		/// Get a HTML-style snippet representing a thumbnail for this listing
		/// </summary>
		/// <returns></returns>
		internal string BuildImageHtml() {
			StringBuilder sb = new StringBuilder(256);
			// Unknown-tag items try in order a gallery thumbnail, a listing image or the camera
			// icon, then the camera icon alone, then a fixed decoded image. Items with
			// m_bAmazonItem or m_bTagOne set show their first PictureURL or nothing; all other
			// items get the fixed image.
			if (HasUnknownTag()) {
				if (HasGallery()) {
					AddHeadingAndLink(sb);
					sb.AppendFormat(StringDecoder.Decode("ᒥᓒᓖᓐᒉᓋᓘᓛᓍᓎᓛᒦᒙᒉᓜᓛᓌᒦᒋᓤᒙᓦᒋᒉᓊᓕᓝᒦᒋᓤᒚᓦᒋᒧ"), 
						HtmlMinifier.EncodeText(ThumbnailPrefix(bp.ThumbnailSize)),
						HtmlMinifier.EncodeText(Title));
					sb.Append(StringDecoder.Decode("ᒥᒘᓊᒧ"));
				}
				else if (HasPictureUrl()) {
					AddHeadingAndLink(sb);
					bool bUsed = false;
					// The listing image is used only when the setting allows it and a URL exists;
					// otherwise the camera icon stands in.
					if (bp.UseListingImage) {
						string strThumbUrl = GetPictureUrl();
						if (strThumbUrl.Length > 0) {
							sb.AppendFormat(StringDecoder.Decode("ᒥᓒᓖᓐᒉᓋᓘᓛᓍᓎᓛᒦᒙᒉᓠᓒᓍᓝᓑᒦᒋᓤᒙᓦᒋᒉᓜᓛᓌᒦᒋᓤᒚᓦᒋᒉᓊᓕᓝᒦᒋᓤᒛᓦᒋᒧ"), 
								bp.GetThumbnailPixelSize(),
								HtmlMinifier.EncodeText(strThumbUrl),
								HtmlMinifier.EncodeText(Title));
							bUsed = true;
						}
					}
					if (!bUsed) {
						AddPictureIcon(sb);
					}
					sb.Append(StringDecoder.Decode("ᒥᒘᓊᒧ"));
				}
				else if (HasPictureIcon) {
					AddHeadingAndLink(sb);
					AddPictureIcon(sb);
					sb.Append(StringDecoder.Decode("ᒥᒘᓊᒧ"));
				}
				else {
					sb.AppendFormat(StringDecoder.Decode("ᒥᓒᓖᓐᒉᓜᓛᓌᒦᒋᓤᒙᓦᒋᒧ"), 
						StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓙᓒᓌᓜᒗᓎᓋᓊᓢᓜᓝᓊᓝᓒᓌᒗᓌᓘᓖᒘᓊᓠᒘᓙᓒᓌᓜᒘᓜᒗᓐᓒᓏ"));
				}
			} else if (IsAmazonItem() || HasTagOne()) {
				if (this.PictureDetails != null && this.PictureDetails.PictureURL != null && this.PictureDetails.PictureURL.Count > 0) {
					AddHeadingAndLink(sb);
					sb.AppendFormat(StringDecoder.Decode("ᒥᓒᓖᓐᒉᓋᓘᓛᓍᓎᓛᒦᒙᒉᓜᓛᓌᒦᒋᓤᒙᓦᒋᒉᓊᓕᓝᒦᒋᓤᒚᓦᒋᒧ"), 
						HtmlMinifier.EncodeText(this.PictureDetails.PictureURL[0]),
						HtmlMinifier.EncodeText(Title));
					sb.Append(StringDecoder.Decode("ᒥᒘᓊᒧ"));
				}
			}
			else {
				sb.AppendFormat(StringDecoder.Decode("ᒥᓒᓖᓐᒉᓜᓛᓌᒦᒋᓤᒙᓦᒋᒧ"), 
					StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓙᓒᓌᓜᒗᓎᓋᓊᓢᓜᓝᓊᓝᓒᓌᒗᓌᓘᓖᒘᓊᓠᒘᓙᓒᓌᓜᒘᓜᒗᓐᓒᓏ"));
			}
			
			return sb.ToString();
		}

		/// <summary>
		/// Reading Link may build and cache the link. An extra attribute from decoded text is added
		/// only when the settings ask for a dedicated browser.
		/// </summary>
		private void AddHeadingAndLink(StringBuilder sb) {
			sb.AppendFormat(StringDecoder.Decode("ᒥᓊᒉᓑᓛᓎᓏᒦᒋᓤᒙᓦᒋᓤᒚᓦᒧ"),
				HtmlMinifier.EncodeText(Link), 
                (bp.DedicatedBrowserForListings ?
					String.Format(StringDecoder.Decode("ᒉᓝᓊᓛᓐᓎᓝᒦᒋᓤᒙᓦᒋ"), StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒻᓎᓜᓞᓕᓝ")) :
					""
				));
		}
		
		private void AddPictureIcon(StringBuilder sb) {
			// The icon path comes from AppPaths.CameraIcon and is formatted into a decoded image
			// template.
			sb.AppendFormat(StringDecoder.Decode("ᒥᓒᓖᓐᒉᓋᓘᓛᓍᓎᓛᒦᒙᒉᓜᓛᓌᒦᒋᓤᒙᓦᒋᒉᓊᓕᓝᒦᒋᒵᓒᓜᓝᓒᓗᓐᒉᓑᓊᓜᒉᓙᓒᓌᓝᓞᓛᓎᓜᒋᒧ"), AppPaths.CameraIcon);
		}

		/// <summary>
		/// Get the segment of HTML that shows the picture icon for the item.
		/// </summary>
		/// <returns>
		/// </returns>
		internal string BuildIconHtml() {
			StringBuilder sb = new StringBuilder(256);

			// Picks the linked camera icon or the fixed decoded image from HasPictureUrl alone,
			// whatever the tag type.
			if (HasPictureUrl()) {
				AddHeadingAndLink(sb);
				sb.AppendFormat(StringDecoder.Decode("ᒥᓒᓖᓐᒉᓋᓘᓛᓍᓎᓛᒦᒙᒉᓜᓛᓌᒦᒐᓤᒙᓦᒐᒉᓊᓕᓝᒦᒐᒵᓒᓜᓝᓒᓗᓐᒉᓑᓊᓜᒉᓙᓒᓌᓝᓞᓛᓎᓜᒐᒧ"), AppPaths.CameraIcon);
				sb.Append(StringDecoder.Decode("ᒥᒘᓊᒧ"));
			} else {
				sb.AppendFormat(StringDecoder.Decode("ᒥᓒᓖᓐᒉᓜᓛᓌᒦᒐᓤᒙᓦᒐᒧ"), 
					StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓙᓒᓌᓜᒗᓎᓋᓊᓢᓜᓝᓊᓝᓒᓌᒗᓌᓘᓖᒘᓊᓠᒘᓙᓒᓌᓜᒘᓜᒗᓐᓒᓏ"));
			}

			return sb.ToString();
		}
		
		private string ThumbnailPrefix(ProspectorSettings.eThumbnailSize size) {
			// The cache holds one size. Example: two Small calls build once, and a later Large
			// call rebuilds and replaces the cached string.
			if (m_strThumbnail.Length > 0 && m_ts == size)
				return m_strThumbnail;

			// Host, then item id, then a decoded size suffix, then a decoded extension; a size
			// outside the three cases gets no suffix.
			StringBuilder sb = new StringBuilder(SiteContext.ThumbnailImagesHost());
			sb.Append(base.ItemID);
			switch (size) {
				case ProspectorSettings.eThumbnailSize.Small:
					sb.Append(StringDecoder.Decode("ᒟᒝᒟᒝᓈᒙ"));
					break;
				case ProspectorSettings.eThumbnailSize.Medium:
					sb.Append(StringDecoder.Decode("ᒡᒙᒡᒙᓈᒙ"));
					break;
				case ProspectorSettings.eThumbnailSize.Large:
					sb.Append(StringDecoder.Decode("ᓈᒙ"));
					break;
			}

			sb.Append(StringDecoder.Decode("ᒗᓓᓙᓐ"));
			
			m_strThumbnail = sb.ToString();
			m_ts = size;
			
			return m_strThumbnail;
		}

		internal void LoadShipping(bool bCalcShipping) {

			// Only unknown-tag items without shipping text are loaded, so existing text is never
			// refetched here.
			if (!HasUnknownTag() || HasShippingText())
				return;

			if (bCalcShipping) {
				// The loader is built from the item id, and its ErrorMessage becomes the shipping
				// text.
				ItemDetailsLoader loader = new ItemDetailsLoader(base.ItemID);
				m_BuyerShipping = loader.ErrorMessage;
			}
		}

		internal CachedItemData GetPageSource() {
			// Stored and returned as the same reference; this class does not read the page source
			// itself.
			return m_PageSource;
		}

		internal void SetPageSource(CachedItemData value) {
			m_PageSource = value;
		}

		/// <summary>
		/// The visible link for this item
		/// </summary>
		public string Link
		{
			get
			{
				// Rebuilt when empty or ending with a decoded suffix. Unknown-tag items and
				// m_bTagOne items without a stored link go through MakeTheRightLink; m_bTagOne
				// items with a link get the prefix plus the encoded link; all others use the
				// stored link specific.
				if (m_CachedDynamicLink.Length == 0 || m_CachedDynamicLink.EndsWith(StringDecoder.Decode("ᓖᓙᓛᓎᒦ")))
				{
					if (HasUnknownTag()) {
						m_CachedDynamicLink = MakeTheRightLink(BuildDescription());
					}
					else if (HasTagTwo() || HasTagFour()) {
						m_CachedDynamicLink = GetSpecific(StringDecoder.Decode("ᓕᓒᓗᓔ"));
					}
					else if (HasTagOne()) {
						string strLink = GetSpecific(StringDecoder.Decode("ᓕᓒᓗᓔ"));
						if (!String.IsNullOrEmpty(strLink))
							m_CachedDynamicLink = String.Format(StringDecoder.Decode("ᓤᒙᓦᓤᒚᓦ"), AppInfo.LinkPrefix(), XmlHelper.Encode(strLink));
						else
							m_CachedDynamicLink = MakeTheRightLink(BuildDescription());
					}
					else {
						m_CachedDynamicLink = GetSpecific(StringDecoder.Decode("ᓕᓒᓗᓔ"));
					}
				}

				return m_CachedDynamicLink;
			}
			set
			{
				// A value that is empty or ends with the decoded suffix is rebuilt on the next
				// read.
				m_CachedDynamicLink = value;
			}
		}

		/// <summary>
		/// The price at which the reserve was first seen met
		/// </summary>
		public double ReserveMetAt
		{
			get
			{
				return m_dblPressReserve;
			}
			set
			{
				m_dblPressReserve = value;
			}
		}

		/// <summary>
		/// The last time this object was updated
		/// </summary>
		public DateTime UpdateTime {
        	get {
		    	DateTime result;
		    	// Reads and writes go through the same monitor as the merge, so they see either
		    	// the old timestamp or the new one.
		    	lock (this) {
			    	result = m_dtFeedbackExpires;
				}
				
				return result;
			}
			set {
		    	lock (this) {
					m_dtFeedbackExpires = value;
				}
		    }
		}
		
		public bool HaveFinalDetails 
		{
		    // Kept only in memory; no method in this class reads or writes it.
		    get{ return m_bHaveFinalDetails; }
		    set{ m_bHaveFinalDetails = value; }
		}

		/// <summary>
		/// Wrap the link through the site prefix for running listings on the listed sites.
		/// </summary>
		/// <param name="strPage">
		/// eBay URL
		/// </param>
		/// <returns>
		/// Adjusted eBay URL
		/// </returns>
		private string MakeTheRightLink(string strPage) {	
			LicenseManager lm = LicenseManager.GetLM();
	       // A redirect is used only when a license manager exists, the secondary flag is on, the
	       // listing has not ended and base.Site is one of the listed sites; otherwise the page is
	       // returned unchanged.
	       if (lm != null && Prospector.GetSecondaryFlag() && !IsEnded()) {
				bool bUseRedirect = false;
				switch (base.Site) {
					case SiteCodeType.US:
					case SiteCodeType.Canada:
					case SiteCodeType.UK:
					case SiteCodeType.Australia:
					case SiteCodeType.Belgium_French:
					case SiteCodeType.France:
					case SiteCodeType.Italy:
					case SiteCodeType.Belgium_Dutch:
					case SiteCodeType.Netherlands:
					case SiteCodeType.Spain:
					case SiteCodeType.HongKong:
					case SiteCodeType.Singapore:
					case SiteCodeType.India:
						bUseRedirect = true;
						break;
				}
                
				if (bUseRedirect)
					return String.Format(StringDecoder.Decode("ᓤᒙᓦᓤᒚᓦ"), AppInfo.LinkPrefix(), XmlHelper.Encode(strPage));
				else
					return strPage;
			} else {
				return strPage;
			}
		}
        
        /// <summary>
        /// Get a description of the payment methods, as a HTML
        /// snippet ready to output.
        /// </summary>
        /// <returns>
        /// </returns>
        internal string BuildPaymentText() {
            StringBuilder sb = new StringBuilder(64);

            // A null payment list gives "". Otherwise a decoded label comes first, a decoded
            // suffix follows when PayPal is absent, and then each non-PayPal method is appended
            // through a decoded format.
            if (PaymentMethods != null) {
                BuyerPaymentMethodCodeTypeCollection pm = PaymentMethods;
 
				sb.Append(StringDecoder.Decode("ᒹᓊᓢᒹᓊᓕ"));
                if (!pm.Contains(BuyerPaymentMethodCodeType.PayPal))
                    sb.Append(StringDecoder.Decode("ᒉᓗᓘᓝᒉᓊᓌᓌᓎᓙᓝᓎᓍ"));
                foreach (BuyerPaymentMethodCodeType c in pm) {
                    if (c != BuyerPaymentMethodCodeType.PayPal)
                        sb.AppendFormat(StringDecoder.Decode("ᒕᒉᓤᒙᓦ"), c);
                }
            }
            
            return sb.ToString();
        }
                
        /// <summary>
        /// Check to see if we have shipping text or not.
        /// </summary>
        /// <returns>
        /// True if we have shipping details already
        /// </returns>
        internal bool HasShippingText() {
			// Null and "" both count as having no shipping text.
			return !String.IsNullOrEmpty(m_BuyerShipping);				
        }
        
        /// <summary>
        /// Return the cached shipping summary, may be empty
        /// </summary>
        /// <param name="bEndedMode"></param>
        /// <returns></returns>
        internal string GetShippingText(bool bEndedMode)
        {
			// Returns the stored text or "", never null; bEndedMode does not change the result.
			if (HasShippingText())
				return m_BuyerShipping;
			else
				return "";
        }

        /// <summary>
        /// Return a description of ShipToLocations, as a HTML snippet
        /// ready to output.
        /// </summary>
        /// <returns>
        /// </returns>
        internal string JoinShipToLocations() {
            StringBuilder sb = new StringBuilder(64);
            
            if (ShipToLocations != null) {
				foreach (string c in ShipToLocations) {
					// The decoded separator goes only between entries, so a single location shows
					// with no separator.
					if (sb.Length > 0) {
						sb.Append(StringDecoder.Decode("ᒕᒉ"));
					}
					sb.Append(c);
				}
            }
            
            return sb.ToString();
        }

		/// <summary>
		/// Build the summary text shown for the item
		/// </summary>
		/// <returns></returns>
		internal string BuildTooltipText() {
            StringBuilder sb = new StringBuilder(256);
            
            // A new listing gets an icon from the images host ahead of the title.
            if (IsNewListing()) {
                sb.AppendFormat(StringDecoder.Decode("ᒥᓒᓖᓐᒉᓋᓘᓛᓍᓎᓛᒦᒙᒉᓊᓕᓝᒦᒐᒷᓎᓠᒊᒐᒉᓜᓛᓌᒦᒐᓤᒙᓦᓒᓌᓘᓗᒘᓒᓌᓘᓗᒷᓎᓠᓈᒚᒟᓡᒚᒟᒗᓐᓒᓏᒐᒧᒉ"), SiteContext.ImagesHost());
            }
            
			AddHeadingAndLink(sb);
			// The title is encoded and the anchor opened by AddHeadingAndLink is closed; a
			// non-empty subtitle follows after a decoded break element.
			sb.AppendFormat(StringDecoder.Decode("ᓤᒙᓦᒥᒘᓊᒧ"), HtmlMinifier.EncodeText(Title));
            
            if (GetSubTitle().Length > 0) {
                sb.Append(StringDecoder.Decode("ᒥᓋᓛᒧ"));
                sb.Append(HtmlMinifier.EncodeText(GetSubTitle()));
            }
            return sb.ToString();
        }

		public StringCollection Bidders
		{
			get
			{
				return m_Bidders;
			}
			set
			{
				// Replaces the collection reference itself; the next LoadBidders then clears and
				// refills whatever collection was assigned.
				m_Bidders = value;
			}
		}
		
		internal bool IsHighlighted()
		{
			return m_bHighlighted;
		}

		internal void SetHighlighted(bool value)
		{
			m_bHighlighted = value;
		}
		
		public string Shipping
		{
			get
			{
				return m_BuyerShipping;
			}
			set
			{
				m_BuyerShipping = value;
			}
		}

		/// <summary>
		/// The role we play in the item listing
		/// </summary>
		public eRole Role
		{
			get
			{
				return m_Role;
			}
			set
			{
				m_Role = value;
			}
		}

		/// <summary>
		/// The feedback status for this item.
		/// </summary>
		public eFeedbackStatus FeedbackStatus
		{
			get
			{
				return m_FeedbackStatus;
			}
			set
			{
				m_FeedbackStatus = value;
			}
		}

		/// <summary>
		/// Determine what our role is in this item. The role is cached.
		/// </summary>
		/// <returns></returns>
		internal eRole FindRole()
		{
			// Only an Unknown role triggers a direct resolution, which may call the service.
			if (this.Role == eRole.Unknown) {
				this.UpdateRole(true);
			}

			return this.Role;
		}

		internal bool TryLeaveFeedback(bool bCheckDirectly)
		{
			// Left and CannotLeave are final here, so no role update runs for them.
			if (m_FeedbackStatus == eFeedbackStatus.Left || m_FeedbackStatus == eFeedbackStatus.CannotLeave)
				return false;

			this.UpdateRole(bCheckDirectly);

			// True for the unknown and not-left states. Example: with bCheckDirectly false, an
			// ended item the user sold resolves to DontKnowIfLeft, so this returns true.
			return (m_FeedbackStatus == eFeedbackStatus.DontKnowIfLeft || m_FeedbackStatus == eFeedbackStatus.NotLeft);
		}

		/// <summary>
		/// Resolve the role and the feedback status
		/// </summary>
		internal void UpdateRole(bool bCheckDirect)
		{
			string user = eBayUser.GetUserId();

			// The seller test runs before the end-time test so sellers of running listings still
			// get their role. The seller match is case-sensitive, while bidder matching ignores
			// case.
			if (String.Equals(SellerUserId(), user)) {
				m_Role = eRole.Seller;
				if (GetEndTime() > DateTime.Now) {
					m_FeedbackStatus = eFeedbackStatus.NotYet;
					return;
				}
				m_FeedbackStatus = CheckFeedbackLeft(bCheckDirect);
				return;
			}

			// For running listings the buyer is not known yet, so Unknown lets FindRole resolve
			// the role again later.
			if (GetEndTime() > DateTime.Now) {
				m_Role = eRole.Unknown;
				m_FeedbackStatus = eFeedbackStatus.NotYet;
				return;
			}

			if (IsCurrentUserBidder()) {
				m_Role = eRole.Buyer;
				m_FeedbackStatus = CheckFeedbackLeft(bCheckDirect);
				return;
			}

			// Ended and neither seller nor high bidder, so no feedback is possible.
			m_Role = eRole.None;
			m_FeedbackStatus = eFeedbackStatus.CannotLeave;
		}

		private eFeedbackStatus CheckFeedbackLeft(bool bCheckDirect)
		{
			// Without a direct check the status stays unknown; an exception from the service check
			// also gives unknown instead of propagating.
			if (!bCheckDirect)
				return eFeedbackStatus.DontKnowIfLeft;

			try {
				return EbayService.HasRecentFeedback(SellerUserId(), this.ItemID, GetEndTime()) ? eFeedbackStatus.Left : eFeedbackStatus.NotLeft;
			} catch {
				return eFeedbackStatus.DontKnowIfLeft;
			}
		}

		/// <summary>
		/// Loads the relevant values from the Any field
		/// </summary>
		private void SetupUntil()
		{
			String b;

			lock(this) {
				// Each run starts from a fresh dictionary. StringDictionary keys ignore case, and
				// Add throws ArgumentException when two elements share a name.
				m_Until = new StringDictionary();
				if (this.Any != null) {
					foreach (XmlElement xe in this.Any) {
						m_Until.Add(xe.Name, xe.InnerText);
					}
				}

				// The type element picks the listing-kind flag: a missing or unrecognised value
				// sets m_bUnknownTag, and each recognised decoded value sets its own flag.
				b = m_Until[StringDecoder.Decode("ᓙᓛᓘᓜᓙᓎᓌᓝᓘᓛᒽᓢᓙᓎ")];
				if (b == null) {
					m_bUnknownTag = true;
				} else if (b == StringDecoder.Decode("ᒱᓊᓕᓏ")) {
					m_bTagOne = true;
				} else if (b == StringDecoder.Decode("ᒻᓜᓜ")) {
					m_bTagTwo = true;
				} else if (b == StringDecoder.Decode("ᒪᓖᓣᓗ")) {
					m_bAmazonItem = true;
					// Parsed from a decoded data element; when parsing yields null, a tag built
					// from a decoded message and ItemRecord's default tag data is used.
					m_Amazon = AmazonDataTag.FromXml(m_Until[StringDecoder.Decode("ᓍᓊᓝᓊ")]);
					if (m_Amazon == null)
						m_Amazon = new AmazonDataTag(StringDecoder.Decode("ᒲᓗᓝᓎᓛᓗᓊᓕᒉᓎᓛᓛᓘᓛᒣᒉᓍᓎᓜᓎᓛᓒᓊᓕᓒᓣᓊᓝᓒᓘᓗᒉᓏᓊᓒᓕᓎᓍ"), ItemRecord.GetDefaultTagData());
				} else if (b == StringDecoder.Decode("ᒵᓒᓗᓔ")) {
					m_bTagFour = true;
				} else {
					m_bUnknownTag = true;
				}

				// Set last so the tag accessors stop calling SetupUntil; ApplyItemDetails still
				// calls it directly to re-parse new Any data.
				m_bSpecificsLoaded = true;
			}
		}

		/// <summary>
		/// Convert a tag into a value
		/// </summary>
		/// <param name="key">
		/// The element to extract
		/// </param>
		/// <returns>
		/// Any data set
		/// </returns>
		internal string GetSpecific(string key) {
			if (!m_bSpecificsLoaded) {
				SetupUntil();
			}

			// A missing key gives "" here, whereas GetSpecificValue returns null so callers can
			// tell the two cases apart.
			string result = m_Until[key];
			if (result != null)
				return result;
			else
				return "";
		}

		internal bool HasUnknownTag() {
			if (!m_bSpecificsLoaded)
				SetupUntil();

			return m_bUnknownTag;
		}

		internal bool HasTagOne() {
			if (!m_bSpecificsLoaded)
				SetupUntil();

			return m_bTagOne;
		}

		internal bool HasTagTwo() {
			if (!m_bSpecificsLoaded)
				SetupUntil();

			return m_bTagTwo;
		}

		internal bool IsAmazonItem() {
			if (!m_bSpecificsLoaded)
				SetupUntil();

			return m_bAmazonItem;
		}

		internal bool HasTagFour() {
			if (!m_bSpecificsLoaded)
				SetupUntil();

			return m_bTagFour;
		}

		internal string GetSpecificValue(string key) {
			if (!m_bSpecificsLoaded)
				SetupUntil();

			string result = m_Until[key];
			return result;
		}

		/// <summary>
		/// No lazy load runs here: the value goes into the current dictionary and is lost the next
		/// time SetupUntil rebuilds it.
		/// </summary>
		internal void SetSpecific(string key, string value) {
			m_Until[key] = value;
		}
        
        internal static string GetSpecificsTag(ItemType a) {
        	// Looks up the decoded type element in a raw record without parsing it; "" means the
        	// record carries no type.
        	return FindAnyValue(a, StringDecoder.Decode("ᓙᓛᓘᓜᓙᓎᓌᓝᓘᓛᒽᓢᓙᓎ"));
        }
        
        internal static string FindAnyValue(ItemType a, string key) {
            if (a.Any == null)
                return "";

			// Returns the first element whose name matches exactly, case included, unlike lookups
			// in the parsed StringDictionary.
			foreach (XmlElement xe in a.Any) {
				if (string.Equals(xe.Name, key)) {
					return xe.InnerText;
				}
			}
            
            return "";
        }

		internal bool IsWithinSevenDays()
		{
			// True when the start time is earlier than seven days from now; with no start time,
			// MinValue makes the difference positive.
			return (DateTime.Now + TimeSpan.FromDays(7) - GetStartTime()).Ticks > 0;
		}

		internal AmazonDataTag AmazonTag()
		{
			// Returns the tag SetupUntil last parsed, which may be null for items without
			// m_bAmazonItem set.
			return m_Amazon;
		}
		
		internal string GetAmazonOrSpecificText(bool html) {
			// Reads the flags directly without a lazy load, so the result reflects only what the
			// last SetupUntil run set. Otherwise it returns m_Amazon's display text, or the
			// decoded specific, encoded when html is true.
			if (this.m_bUnknownTag)
				return "";

			if (this.m_bAmazonItem) {
				return this.m_Amazon.ToDisplayString(html);
			}

			string strTag = GetSpecific(StringDecoder.Decode("ᓍᓎᓜᓌ"));
			
			if (!html)
				return strTag;
			else
				return HtmlMinifier.EncodeText(strTag);
		}
	}
}
