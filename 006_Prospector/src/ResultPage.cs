/*
 * Holds the state of one page of results: the full item list, the newly listed items and the
 * display settings, and turns a stored per-page setting into a filtered, sorted list to show. Each
 * instance draws an rpid from IdGenerator2 when it is built, including when it is copied. That id
 * is the key ApplyStoredSettings looks up in its settings dictionary, and it is the id
 * BuildPageUrl writes for each sibling page. Display settings travel as one packed int. The field
 * p stays 0, so the pack accessors return defaults, until ApplyStoredSettings sets it. Subclasses
 * supply errors, subtraction counts, search counts and update tasks.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.Xml.Serialization;

namespace ZalvoTra
{
	[XmlInclude(typeof(Search))]
	[XmlInclude(typeof(SearchGroup))]
	public abstract class ResultPage : SearchFilter
	{
		/// <summary>
		/// XmlSerializer needs this public parameterless constructor; it still draws a fresh rpid.
		/// </summary>
		public ResultPage() { InitRpid(); }
		internal ResultPage(string sName, eThumbnails thumbnails, SortEnum initialPrimary, bool bEnabled) : base(sName, bEnabled)
		{
			this.thumbnails=thumbnails;
			this.initialPrimary=initialPrimary;
			InitRpid();
		}

		internal ResultPage(string sName, eThumbnails thumbnails, SortEnum initialPrimary, bool bEnabled, bool bSubtractive,
			double nMinPrice, double nMaxPrice, int nMinBids, int nMaxBids, ePictureRestr picRestr, bool bNewOnly, string sInclude,
			string sExclude, string sMustMatch, string sMustNotMatch, EndingEnum ending, string memo) : base(sName, bEnabled, bSubtractive,
				nMinPrice, nMaxPrice, nMinBids, nMaxBids, picRestr, bNewOnly, sInclude, sExclude, sMustMatch, sMustNotMatch, ending, memo)
		{
			this.thumbnails=thumbnails;
			this.initialPrimary=initialPrimary;
			InitRpid();
		}

		/// <summary>
		/// The copy keeps the thumbnails and sort order but gets a new rpid, so its stored settings
		/// and URL parameters are separate from those of the source.
		/// </summary>
		internal ResultPage(ResultPage other) :	base(other)
		{
			thumbnails=other.thumbnails;
			initialPrimary=other.initialPrimary;
			InitRpid();
		}

		/// <summary>
		/// Unlike the copy constructor, this keeps the page's own rpid.
		/// </summary>
		internal void CopyFrom(ResultPage other)
		{
			base.CopyFrom(other);
			thumbnails=other.thumbnails;
			initialPrimary=other.initialPrimary;
		}

		private void InitRpid() { rpid=IdGenerator2.Next(); }

		/// <summary>
		/// rpid, items and display state are not compared, so two pages with different ids are
		/// equal when their filter settings match.
		/// </summary>
		protected internal override bool ValueEquals(SearchFilter other)
		{
			ResultPage rp=other as ResultPage;
			return	(rp!=null) &&
				base.ValueEquals(rp) &&
				thumbnails==rp.thumbnails && initialPrimary==rp.initialPrimary;
		}

		internal protected long rpid;

		public enum SortEnum { None, BidsAscending, BidsDescending, PriceAscending, PriceDescending, StartAscending, StartDescending, EndAscending, EndDescending }
		protected SortEnum initialPrimary=SortEnum.EndAscending;
		private SortEnum primaryDisplayOrder=SortEnum.EndAscending;
		private SortEnum secondaryDisplayOrder;
		private ArrayList items=new ArrayList();
		/// <summary>
		/// The default 28 is EndAscending (7) shifted left by 2 with every flag clear. It is used
		/// when no stored setting exists for this rpid.
		/// </summary>
		private int nInitialPack=28;
		/// <summary>
		/// Short pack for the current display, in the PackShortSettings layout; it is set by
		/// ApplyStoredSettings.
		/// </summary>
		private int p;

		protected eThumbnails thumbnails;

		/// <summary>
		/// These are synchronized wrappers, so single Add, Clear and Count calls can run on
		/// different threads.
		/// </summary>
		protected ArrayList allItems=ArrayList.Synchronized(new ArrayList());
		protected ArrayList newListings=ArrayList.Synchronized(new ArrayList());

		/// <summary>
		/// Bit layout: 128 shows completed items, 64 reduces images, bits 2 to 5 hold the sort
		/// (mask 60, room for values up to 15, while SortEnum tops out at 8), 2 is optimize and 1
		/// is one-only. For example, (true, false, PriceDescending=4, true, false) gives 128|16|2 =
		/// 146.
		/// </summary>
		internal static int PackSettings(bool bShowCompleted, bool bShowReducedImages, SortEnum primBidOrder, bool bOptimize, bool bOneOnlySub)
		{
			return	(bShowCompleted?128:0) |
				(bShowReducedImages?64:0) |
				((int)primBidOrder)<<2 |
				(bOptimize?2:0) |
				(bOneOnlySub?1:0);
		}

		internal static void UnpackSettings(int nPacked, out bool bShowCompleted, out bool bShowReducedImages, out SortEnum primBidOrder, out bool bOptimize, out bool bOneOnlySub)
		{
			bShowCompleted=((nPacked&128)!=0);
			bShowReducedImages=((nPacked&64)!=0);
			primBidOrder=(SortEnum)((nPacked&60)>>2);
			bOptimize=((nPacked&2)!=0);
			bOneOnlySub=((nPacked&1)!=0);
		}

		/// <summary>
		/// Same layout without the 128 bit, so the result is at most 127.
		/// </summary>
		internal static int PackShortSettings(bool bShowReducedImages, SortEnum primBidOrder, bool bOptimize, bool bOneOnlySub)
		{
			return	(bShowReducedImages?64:0) |
				((int)primBidOrder)<<2 |
				(bOptimize?2:0) |
				(bOneOnlySub?1:0);
		}

		internal static void UnpackShortSettings(int nPacked, out bool bShowReducedImages, out SortEnum primBidOrder, out bool bOptimize, out bool bOneOnlySub)
		{
			bShowReducedImages=((nPacked&64)!=0);
			primBidOrder=(SortEnum)((nPacked&60)>>2);
			bOptimize=((nPacked&2)!=0);
			bOneOnlySub=((nPacked&1)!=0);
		}

		internal string BuildPageUrl()
		{
			if (Owner==null)
				Logger.LogError(Name+"is not a member of a container");

			StringBuilder sb=new StringBuilder();
			sb.Append(sUrlPage);
			sb.Append(Owner.GetNameKey());

			SearchPage tn=Owner as SearchPage;
			try
			{
				// The owner's lock is held while its children are walked, so the sibling list
				// stays fixed during the loop.
				tn.AcquireLock();
				{
					IEnumerator enumerator=tn.GetChildEnumerator();
					while (enumerator.MoveNext())
					{
						ResultPage rpOther=(ResultPage)enumerator.Current;
						// Each other enabled sibling adds "&oef<rpid>sk=<p>"; for example, rpid 5
						// with p 28 adds "&oef5sk=28". This page's own setting is left out.
						if (rpOther!=this && rpOther.Enabled)
						{
							sb.Append("&oef");
							sb.Append(rpOther.rpid);
							sb.Append("sk=");
							sb.Append(rpOther.p);
						}
					}
				}
			}
			finally
			{
				tn.ReleaseLock();
			}

			return sb.ToString();
		}

		internal bool ApplyStoredSettings(ListDictionary data, out ArrayList displayItems)
		{
			// If there is no entry for this rpid, nInitialPack is used.
			string sColumns=(string)data[rpid.ToString()];
			int nCols=sColumns==null?nInitialPack:Convert.ToInt32(sColumns);
			bool bShowCompleted;
			bool bReducedPictures;
			bool bAll;
			bool bOneOnlySub;
			UnpackSettings(nCols, out bShowCompleted, out bReducedPictures, out primaryDisplayOrder, out bAll, out bOneOnlySub);
			secondaryDisplayOrder=SecondarySort(primaryDisplayOrder);
			// p keeps everything except the show-completed bit, which is returned instead.
			p=PackShortSettings(bReducedPictures, primaryDisplayOrder, bAll, bOneOnlySub);
			// A disabled page or one with reduced pictures gets a fresh empty list, and items is
			// left untouched.
			if (!Enabled || bReducedPictures)
				displayItems=new ArrayList();
			else
			{
				items.Clear();
				// The optimize bit is passed as bAll and ShowCompleted is passed along as well,
				// when allItems is filtered into items.
				ItemFilter.PerformWithSettings(allItems, bAll, items, ShowCompleted);
				ArrayList aryItems=items;
				Sorter(aryItems, primaryDisplayOrder, secondaryDisplayOrder);
				// The caller receives the items field itself. The next call that reaches the
				// filter clears it, so callers must finish with the list or copy it first.
				displayItems=aryItems;
			}
			return bShowCompleted;
		}

		/// <summary>
		/// End orders get no real secondary, so their ties break by title. Every other order breaks
		/// ties by the soonest end.
		/// </summary>
		private static SortEnum SecondarySort(SortEnum primary)
		{
			SortEnum secondary=SortEnum.None;
			switch (primary)
			{
				case SortEnum.BidsAscending:
				case SortEnum.BidsDescending:
				case SortEnum.None:
				case SortEnum.PriceAscending:
				case SortEnum.PriceDescending:
				case SortEnum.StartAscending:
				case SortEnum.StartDescending:
					secondary=SortEnum.EndAscending;
					break;
				case SortEnum.EndAscending:
				case SortEnum.EndDescending:
					secondary=SortEnum.None;
					break;
			}
			return secondary;
		}

		internal class SortComparer : IComparer
		{
			public SortComparer(SortEnum primary, SortEnum secondary)
			{
				this.primary=primary;
				this.secondary=secondary;
			}

			#region IComparer Members

			/// <summary>
			/// The secondary key is checked only when the primary is equal. If both are equal, 0 is
			/// returned.
			/// </summary>
			public int Compare(object x, object y)
			{
				eBayItem i1=(eBayItem)x;
				eBayItem i2=(eBayItem)y;
				int nResult=CompareSingle(i1, i2, primary);
				if (nResult==0)
					nResult=CompareSingle(i1, i2, secondary);
				return nResult;
			}

			#endregion

			private static int CompareSingle(eBayItem i1, eBayItem i2, SortEnum type)
			{
				int nResult=0;
				switch (type)
				{
					// This case is only reached as a secondary key, because Sorter skips sorting
					// when the primary is None.
					case SortEnum.None:
						nResult=i1.Title.CompareTo(i2.Title);
						break;
					case SortEnum.PriceAscending:
						nResult=i1.CurrentPriceAmount().CompareTo(i2.CurrentPriceAmount());
						break;
					case SortEnum.PriceDescending:
						nResult=i2.CurrentPriceAmount().CompareTo(i1.CurrentPriceAmount());
						break;
					case SortEnum.BidsAscending:
						nResult=i1.Bids.CompareTo(i2.Bids);
						break;
					case SortEnum.BidsDescending:
						nResult=i2.Bids.CompareTo(i1.Bids);
						break;
					case SortEnum.StartAscending:
						nResult=i1.StartTime().CompareTo(i2.StartTime());
						break;
					case SortEnum.StartDescending:
						nResult=i2.StartTime().CompareTo(i1.StartTime());
						break;
					case SortEnum.EndAscending:
						nResult=i1.EndTime.CompareTo(i2.EndTime);
						break;
					case SortEnum.EndDescending:
						nResult=i2.EndTime.CompareTo(i1.EndTime);
						break;
				}
				return nResult;
			}

			private readonly SortEnum primary;
			private readonly SortEnum secondary;
		}

		private static void Sorter(ArrayList itemArray, SortEnum primBidOrder, SortEnum secondaryDisplayOrder)
		{
			// With no primary order, items stay in the order the filter produced.
			if (primBidOrder==SortEnum.None)
				return;

			SortComparer comparer=new SortComparer(primBidOrder, secondaryDisplayOrder);
			// ArrayList.Sort is not stable, so items equal on both keys may change places.
			itemArray.Sort(comparer);
		}

		protected internal abstract bool HaveErrors { get; }

		protected internal abstract string GetErrors(bool bHtml);

		protected internal abstract int Subtracted { get; }

		public ResultPage.eThumbnails Thumbnails
		{
			get { return thumbnails; }
			set { thumbnails=value; }
		}

		[FieldInfo("Show thumbnails", typeof(string))]
		public string StrThumbnails
		{
			get
			{
				switch (thumbnails)
				{
					case eThumbnails.Show:
						return "show";
					case eThumbnails.DontShow:
						return "do not show";
					case eThumbnails.ReduceToPicIcon:
						return "reduce to picture icon";
				}
				// Any value outside the three known ones shows as empty text.
				return "";
			}
		}

		[FieldInfo("Primary sort", typeof(SortEnum))]
		public ResultPage.SortEnum InitialPrimary
		{
			get
			{
				return initialPrimary;
			}
			set
			{
				try
				{
					AcquireLock();
					initialPrimary=value;
					// nInitialPack is rebuilt under the lock, so pages with no stored setting
					// start with this sort and every flag clear.
					nInitialPack=PackShortSettings(false, initialPrimary, false, false);
				}
				finally
				{
					ReleaseLock();
				}
			}
		}

		/// <summary>
		/// MinValue means nothing has been listed yet.
		/// </summary>
		protected DateTime dtMRListed=DateTime.MinValue;
		[FieldInfo("Most recently listed", typeof(DateTime))]
		public DateTime MRListed
		{
			get { return dtMRListed; }
			set { dtMRListed=value; }
		}

		/// <summary>
		/// The default is MaxValue, not MinValue.
		/// </summary>
		protected DateTime dtLastUpdate=DateTime.MaxValue;
		[FieldInfo("Last update", typeof(DateTime))]
		public DateTime LastUpdate
		{
			get { return dtLastUpdate; }
			set { dtLastUpdate=value; }
		}

		protected internal abstract int CountSearches();

		internal abstract void AppendUpdateDelegates(Job job, ArrayList tasks, ArrayList args, UpdateStats stats, SearchFilter refContainer, bool bIgnoreDisabled, SubtractFilterLevel level);

		internal ArrayList ItemArray { get { return items; }}
		internal int SortPack { get { return p; }}
		/// <summary>
		/// These decoders use the same masks as UnpackShortSettings on p, so they reflect the last
		/// ApplyStoredSettings call.
		/// </summary>
		internal bool ShowReducedImages { get { return (p&64)!=0; }}
		internal SortEnum PrimarySortOrder { get { return (SortEnum)((p&60)>>2); }}
		internal bool OptimizeSubtractiveSearching { get { return (p&2)!=0; }}
		internal bool UseSubtractiveAsTarget { get { return (p&1)!=0; }}
		internal int TotallAllCount { get { return allItems.Count; }}

		internal ArrayList ItemList { get { return allItems; } set { allItems=value; }}
		internal ArrayList NewListings { get { return newListings; } set { newListings=value; }}

		protected bool bUpdated;
		internal bool UpdatedFlag { get { return bUpdated; } set { bUpdated=value; }}

		protected bool bDirty;
		internal bool DirtyFlag { get { return bDirty; } set { bDirty=value; }}

		internal abstract void AddRPs(ArrayList aryRPs);

		public enum eThumbnails
		{
			Show=0,
			DontShow=1,
			ReduceToPicIcon=2
		}

		protected internal virtual bool ShowCompleted { get { return false; } }
	}
}
