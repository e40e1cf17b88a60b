/*
 * Decides whether an auction listing passes a set of title, bid-count, price, picture, new-listing
 * and end-time limits. Filters hang under owners, and a listing must pass every filter up the
 * owner chain. Setters store the raw input and rebuild derived state: case-insensitive title
 * regexes, and the hasConstraints flag that lets a filter with no limits accept everything at
 * once. MatchItem drives the two ProcessItem overloads, one for the program's own listing type and
 * one for the SOAP ItemType, while ApplySubtractFilter drops listings already held by enclosing
 * groups, pages or the global result store. Static fields set by Configure are shared by every
 * filter, and each instance has a mutex used through AcquireLock and ReleaseLock.
 */
using System;
using System.Text;

namespace ZalvoTra
{
	//===========================================================================
	public abstract class SearchFilter: ICloneable
	{
		/// <summary>
		/// Each subclass supplies its own copy; the copy constructor below copies the fields this
		/// base class holds.
		/// </summary>
		public abstract object Clone(); 

		//=======================================================================
		public enum EndingEnum { ShowAll, Within6Hours, Within12Hours, Within1Day, Within2Days, Within3Days, 
			/// <summary>
			/// StrEnding maps each value to a number of days, e.g. Within6Hours to 0.25 and
			/// Within12Hours to 0.5; ShowAll turns the end-time check off.
			/// </summary>
			Within4Days, Within5Days, Within6Days, Within7Days, Within8Days, Within9Days, Within10Days }

		//=======================================================================
		protected internal enum SubtractFilterLevel { None, Search, Group, Page, Global }

		//=======================================================================
		public enum ePictureRestr { None, WithPicsOnly, WithoutPicsOnly }

		//=======================================================================
		protected static ProspectorSettings prefs;
		protected static UInt16 nPort;
		protected static HideList hideList;
		protected static HighlightList highlightList;
		protected static ExcludedSellers excludedSellers;
		protected static String sUrlPage;

		//=======================================================================
		String			 name = "";
		String			 lowerName = "";
		bool				enabled;
		bool				subtractive;
		/// <summary>
		/// Empty means unassigned; the GUID getter replaces it with a new value on first read.
		/// </summary>
		System.Guid  guid = System.Guid.Empty;
		/// <summary>
		/// MatchItem, InSubtractiveChain, ApplySubtractFilter and the path builders walk these
		/// links upward until they reach a filter whose owner is null.
		/// </summary>
		SearchFilter		owner;
		Object			tag;
		/// <summary>
		/// Every instance creates its own mutex, copies included, so a filter and its clone never
		/// share a lock.
		/// </summary>
		System.Threading.Mutex lockMutex = new System.Threading.Mutex();
		//.............................................. Input params .
		double minPrice;
		double maxPrice;
		/// <summary>
		/// -1 means no bid limit; the MinBids and MaxBids setters turn 0 into -1.
		/// </summary>
		int					minBids = -1;
		int					maxBids = -1;
		ePictureRestr   pictureRestr;
		bool				newOnly;
		String			include = "";
		String			 exclude = "";
		String			 mustMatch = "";
		String			 mustNotMatch = "";
		EndingEnum			ending;
		String			 memo = "";
		//.............................................. Interim params .
		System.Text.RegularExpressions.Regex			includeRegex;
		System.Text.RegularExpressions.Regex			excludeRegex;
		System.Text.RegularExpressions.Regex			mustMatchRegex;
		System.Text.RegularExpressions.Regex			mustNotMatchRegex;
		/// <summary>
		/// Recomputed by CheckIfEmpty after each setter of a limiting value; name, memo, enabled
		/// and subtractive never count.
		/// </summary>
		bool														hasConstraints;	//true if there are any constraints set

		//............................................................................
		public SearchFilter() {
		}

		//............................................................................
		internal SearchFilter(String sName, bool bEnabled) {
			 name = sName;
			 lowerName = sName.ToLowerSafe();
			 enabled = bEnabled;
		}

		//............................................................................
		internal SearchFilter(String sName, bool bEnabled, bool bSubtractive,
			  double nMinPrice, double nMaxPrice, Int32 nMinBids, Int32 nMaxBids, 
            ePictureRestr picRestr, bool bNewOnly, String sInclude, String sExclude, 
            String sMustMatch, String sMustNotMatch, EndingEnum ending, string memo) {
			// Text fields go through their property setters so the title regexes get built, but
			// the other fields are assigned directly, so the final CheckIfEmpty is needed to set
			// hasConstraints from all of them together.
			name = sName;
			lowerName = sName.ToLowerSafe();
			enabled = bEnabled;
			subtractive = bSubtractive;
			minPrice = nMinPrice;
			maxPrice = nMaxPrice;
			minBids = nMinBids;
			maxBids = nMaxBids;
			pictureRestr = picRestr;
			newOnly = bNewOnly;
			Include = sInclude;
			Exclude = sExclude;
			MustMatch = sMustMatch;
			MustNotMatch = sMustNotMatch;
			this.ending = ending;
			this.memo = memo;
			CheckIfEmpty();
		 }

		//............................................................................
		internal SearchFilter(SearchFilter other) {
			// Copies the inputs together with the derived regexes and flag, so no regex is
			// rebuilt. guid, owner and tag are not copied: the copy has no parent, and its empty
			// guid becomes a fresh one on first read of GUID.
			name = other.name;
			lowerName = other.lowerName;
			enabled = other.enabled;
			subtractive = other.subtractive;
			minPrice = other.minPrice;
			maxPrice = other.maxPrice;
			minBids = other.minBids;
			maxBids = other.maxBids;
			pictureRestr = other.pictureRestr;
			newOnly = other.newOnly;
			include = other.include;
			exclude = other.exclude;
			mustMatch = other.mustMatch;
			mustNotMatch = other.mustNotMatch;
			ending = other.ending;
			memo = other.memo;
			includeRegex = other.includeRegex;
			excludeRegex = other.excludeRegex;
			mustMatchRegex = other.mustMatchRegex;
			mustNotMatchRegex = other.mustNotMatchRegex;
			hasConstraints = other.hasConstraints;
		}

		//............................................................................
		internal void CopyFrom(SearchFilter other) {
			// Copies the same fields as the copy constructor into an existing instance; this
			// filter's guid, owner, tag and mutex stay as they were.
			name = other.name;
			lowerName = other.lowerName;
			enabled = other.enabled;
			subtractive = other.subtractive;
			minPrice = other.minPrice;
			maxPrice = other.maxPrice;
			minBids = other.minBids;
			maxBids = other.maxBids;
			pictureRestr = other.pictureRestr;
			newOnly = other.newOnly;
			include = other.include;
			exclude = other.exclude;
			mustMatch = other.mustMatch;
			mustNotMatch = other.mustNotMatch;
			ending = other.ending;
			memo = other.memo;
			includeRegex = other.includeRegex;
			excludeRegex = other.excludeRegex;
			mustMatchRegex = other.mustMatchRegex;
			mustNotMatchRegex = other.mustNotMatchRegex;
			hasConstraints = other.hasConstraints;
		}

		//............................................................................
		internal static void Configure(ProspectorSettings settings, 
			HideList hide, HighlightList highlight, ExcludedSellers xSellers, String urlPage) {
			// Only assigns the shared statics; the port is read from the settings now, so a later
			// change to settings.Port is not picked up until Configure runs again.
			prefs = settings;	
			nPort = settings.Port;
			hideList = hide;
			highlightList = highlight;
			excludedSellers = xSellers;
			sUrlPage = urlPage;
		}

		//............................................................................
		internal static bool ValidateName(String value, out String errorStr) {
			// Only the trimmed length is checked, so "  " fails and " a " passes; errorStr is
			// empty on success and set to a decoded message on failure.
			value = value.Trim();
			bool b = value.Length > 0;
			errorStr = b ? "" : StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓎᓗᓝᓎᓛᒉᓊᒉᓗᓊᓖᓎᒗ");
			return b; 
		} 

		//............................................................................
		internal String GetAncestorPath() {
			// Each ancestor's name plus a decoded separator is inserted at the front, so the root
			// comes first: for root A, child B and this filter C the result is A, separator, B,
			// separator, C.
			StringBuilder s = new StringBuilder();
			SearchFilter o = this;
			while ((o = o.Owner) != null) {
				s.Insert(0, o.Name + StringDecoder.Decode("ᒉᒘᒉ"));
			}
			s.Append(Name);
			return s.ToString();
		}

		//............................................................................
		internal String GetAncestorPathAlt() {
			// Same walk as GetAncestorPath, with a different decoded separator between names.
			StringBuilder s = new StringBuilder();
			SearchFilter o = this;
			while ((o = o.Owner) != null) {
				s.Insert(0, o.Name + StringDecoder.Decode("ᒣᓤᓜᓎᓙᓦᒣ"));
			}
			s.Append(Name);
			return s.ToString();
		}


		//............................................................................
		internal void AcquireLock() {
			// Waits up to AppPaths.LockTimeout. On timeout it logs the current thread's stack
			// trace and returns without holding the mutex, so the caller carries on either way. A
			// Mutex belongs to the thread that acquired it, so ReleaseLock has to run on that same
			// thread.
			if ( ! lockMutex.WaitOne( AppPaths.LockTimeout, false ) )  {
				System.Diagnostics.StackTrace t = 
					new System.Diagnostics.StackTrace(System.Threading.Thread.CurrentThread, true);
				Logger.LogError(String.Format(StringDecoder.Decode("ᒼᒫᒗᒪᓌᓚᓞᓒᓛᓎᒵᓘᓌᓔᒉᓝᓒᓖᓎᓘᓞᓝᒣᒉᓤᒙᓦ"), t.ToString()));
			}
		}


		//............................................................................
		internal void ReleaseLock() {
			try {
				// ReleaseMutex throws when the calling thread does not own the mutex, for example
				// after an AcquireLock that timed out; the exception is logged and not rethrown.
				lockMutex.ReleaseMutex();
			}
			catch (Exception ex) {
				Logger.LogError(StringDecoder.Decode("ᒼᒫᒗᒻᓎᓕᓎᓊᓜᓎᒵᓘᓌᓔᒣᒉ") + ex.Message);
			}
		}

		//............................................................................
		protected internal virtual bool ValueEquals(SearchFilter other) {
			// Compares every user input, but not guid, owner, tag or the regexes derived from the
			// compared strings, so two copies with different GUIDs still compare equal.
			return
				String.Equals(name, other.name) &&
				(enabled == other.enabled) &&
				(subtractive == other.subtractive) &&
				(minPrice == other.minPrice) &&
				(maxPrice == other.maxPrice) &&
				(minBids == other.minBids) &&
				(maxBids == other.maxBids) &&
				(pictureRestr == other.pictureRestr) &&
				(newOnly == other.newOnly) &&
				String.Equals(include, other.include) &&
				String.Equals(exclude, other.exclude) &&
				String.Equals(mustMatch, other.mustMatch) &&
				String.Equals(mustNotMatch, other.mustNotMatch) &&
				(ending == other.ending) &&
				String.Equals(memo, other.memo);
		}

		//............................................................................
		protected internal virtual String ToString(bool bFull) {
			// With bFull false, a field is written only when it differs from its default (enabled
			// true, subtractive false, prices 0, bids -1, no picture limit, ShowAll, empty text);
			// name and guid are always written. The guid field is read directly, so a filter whose
			// GUID was never read shows Guid.Empty.
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(StringDecoder.Decode("ᒷᓊᓖᓎᒣᒉᓤᒙᓦᑳ"), name);
			sb.AppendFormat(StringDecoder.Decode("ᒲᓍᒣᒉᓤᒙᓦᑳ"), guid);
			if (bFull || enabled != true)
				sb.AppendFormat(StringDecoder.Decode("ᒮᓗᓊᓋᓕᓎᓍᒣᒉᓤᒙᓦᑳ"), enabled);
			if (bFull || subtractive != false)
				sb.AppendFormat(StringDecoder.Decode("ᒼᓞᓋᓝᓛᓊᓌᓝᓒᓟᓎᒣᒉᓤᒙᓦᑳ"), subtractive);
			if (bFull || minPrice > 0)
				sb.AppendFormat(StringDecoder.Decode("ᒶᓒᓗᒉᓙᓛᓒᓌᓎᒣᒉᓤᒙᓦᑳ"), minPrice);
			if (bFull || maxPrice > 0)
				sb.AppendFormat(StringDecoder.Decode("ᒶᓊᓡᒉᓙᓛᓒᓌᓎᒣᒉᓤᒙᓦᑳ"), maxPrice);
			if (bFull || minBids != -1)
				sb.AppendFormat(StringDecoder.Decode("ᒶᓒᓗᒉᓋᓒᓍᓜᒣᒉᓤᒙᓦᑳ"), minBids);
			if (bFull || maxBids != -1)
				sb.AppendFormat(StringDecoder.Decode("ᒶᓊᓡᒉᓋᓒᓍᓜᒣᒉᓤᒙᓦᑳ"), maxBids);
			if (bFull || pictureRestr != ePictureRestr.None)
				sb.AppendFormat(StringDecoder.Decode("ᒹᓒᓌᓝᓞᓛᓎᒉᓛᓎᓜᓝᓛᓒᓌᓝᓒᓘᓗᒣᒉᓤᒙᓦᑳ"), StrPictureRestr);
			if (bFull || newOnly != false)
				sb.AppendFormat(StringDecoder.Decode("ᒼᓑᓘᓠᒉᓗᓎᓠᒉᓒᓝᓎᓖᓜᒉᓘᓗᓕᓢᒣᒉᓤᒙᓦᑳ"), newOnly);
			if (bFull || include.Length > 0)
				sb.AppendFormat(StringDecoder.Decode("ᒶᓞᓜᓝᒉᓑᓊᓟᓎᒣᒉᓤᒙᓦᑳ"), include);
			if (bFull || exclude.Length > 0)
				sb.AppendFormat(StringDecoder.Decode("ᒶᓞᓜᓝᒉᓗᓘᓝᒉᓑᓊᓟᓎᒣᒉᓤᒙᓦᑳ"), exclude);
			if (bFull || mustMatch.Length > 0)
				sb.AppendFormat(StringDecoder.Decode("ᒶᓞᓜᓝᒉᓖᓊᓝᓌᓑᒣᒉᓤᒙᓦᑳ"), mustMatch);
			if (bFull || mustNotMatch.Length > 0)
				sb.AppendFormat(StringDecoder.Decode("ᒶᓞᓜᓝᒉᓗᓘᓝᒉᓖᓊᓝᓌᓑᒣᒉᓤᒙᓦᑳ"), mustNotMatch);
			if (bFull || ending != EndingEnum.ShowAll)
				sb.AppendFormat(StringDecoder.Decode("ᓤᒙᓦᑳ"), ending.ToString());
			if (bFull || memo.Length > 0)
				sb.AppendFormat(StringDecoder.Decode("ᒶᓎᓖᓘᒣᒉᓤᒙᓦᑳ"), memo);
			return sb.ToString();
		}

		//............................................................................
		[FieldInfo("Name", typeof(String))]
		public String Name { 
			// The setter updates lowerName too but does not call CheckIfEmpty, because the name
			// does not limit matches.
			get { return name; } 
			set { 
				name = value;
				lowerName = name.ToLowerSafe();
			}
		}
		//............................................................................
		internal String GetNameKey() { return lowerName; }

		//............................................................................
		[FieldInfo("Enabled", typeof(Boolean))] 
		public bool Enabled { get { return enabled; } set {enabled = value; } }

		//............................................................................
		[FieldInfo("Subtractive", typeof(Boolean))] 
		public bool Subtractive { get { return subtractive; } set {subtractive = value; } }

		//............................................................................
		[FieldInfo("Id", typeof(System.Guid))]
		public System.Guid GUID { 
			get {
				// Lazy assignment: the first read of an unassigned filter fixes its id, and every
				// later read returns that same value.
				if (guid == System.Guid.Empty) 
					guid = System.Guid.NewGuid();
				return guid;
			} 
			set { guid = value; }
		}

		//............................................................................
		public Boolean InSubtractiveChain {
			get {
				// True if this filter or any ancestor is subtractive; ApplySubtractFilter uses it
				// to leave such filters' items in place.
				if (subtractive) 
					return true;
				for (SearchFilter another = owner; another != null; another = another.owner) {
					if (another.Subtractive)
						return true;
				}
				return false;
			}
		}


		//............................................................................
		internal SearchFilter Owner { get { return owner; } }
		internal void SetParent(SearchFilter o) { owner = o; }
		internal Object Tag { get { return tag; } }
		internal void SetTag(Object o) { tag = o; }

		//............................................................................
		[FieldInfo("Min price", typeof(String))] 
		public String StrMinPrice {
			get {
				 // 0 is shown as an empty string; any other value goes through
				 // SiteContext.FormatNumber.
				 return (minPrice != 0) ? SiteContext.FormatNumber(minPrice) : "";
			}
		}


		//............................................................................
		[FieldInfo("Max price", typeof(String))] 
		public String StrMaxPrice {
			get {
				return (maxPrice != 0) ? SiteContext.FormatNumber(maxPrice) : "";
			}
		}

		//............................................................................
		public double MinPrice { 
			get { return minPrice; } 
			// Each price setter refreshes hasConstraints, so setting 0 back can return a filter to
			// the accept-all state.
			set {
				minPrice = value; 
				CheckIfEmpty();
			} 
		}

		//............................................................................
		public double MaxPrice { 
			get { return maxPrice; } 
			set {
				maxPrice = value; 
				CheckIfEmpty();
			} 
		}

		//............................................................................
		[FieldInfo("Min bids", typeof(String))] 
		public String StrMinBids { 
			get {
				// -1 is shown as an empty string, matching the no-limit meaning.
				return (minBids != -1) ? minBids.ToString() : "";
			} 
		}

		//............................................................................
		[FieldInfo("Max bids", typeof(String))] 
		public String StrMaxBids { 
			get {
				return (maxBids != -1) ? maxBids.ToString() : "";
			} 
		}

		//............................................................................
		public int MinBids { 
			// The getter always returns -2 and the setter ignores -2, so writing back a value read
			// here leaves minBids unchanged. Any other value is stored, with 0 turned into -1:
			// setting 5 stores 5, setting 0 stores -1. MinimumBids reads the real value.
			get { return -2; } 
			set { if ( value != -2 ) {
					minBids = (value == 0) ? -1 : value; 
					CheckIfEmpty();
				}
			}
		}

		//............................................................................
		public int MaxBids { 
			// Same -2 and 0 rules as MinBids, applied to maxBids.
			get { return -2; } 
			set {
				 if ( value != -2 ) {
					maxBids = (value == 0) ? -1 : value; 
					CheckIfEmpty();
				 }
			} 
		}

		//............................................................................
		public int MinimumBids { 
			get { return minBids; } 
			// Stores the value as given, without the 0-to--1 mapping, so 0 here is a real limit of
			// zero bids.
			set {
				minBids = value; 
				CheckIfEmpty();
			} 
		}

		//............................................................................
		public int MaximumBids { 
			// Stores the value as given, so 0 here rejects any item that has bids.
			get { return maxBids; } 
			set {
				maxBids = value; 
				CheckIfEmpty();
			} 
		}

		//............................................................................
		public ePictureRestr PictureRestr { 
			get { return pictureRestr; } 
			set { 
				// Refreshes hasConstraints, since None is the only unconstrained value.
				pictureRestr = value; 
				CheckIfEmpty();
			} 
		}

		//............................................................................
		[FieldInfo("Picture restriction", typeof(String))]
		public String StrPictureRestr {
			get {
				// A value outside the three listed cases gives an empty string.
				switch ( pictureRestr ) {
				case ePictureRestr.None: return StringDecoder.Decode("ᒷᓘᓗᓎ");
				case ePictureRestr.WithPicsOnly: return StringDecoder.Decode("ᓀᓒᓝᓑᒉᓙᓒᓌᓝᓞᓛᓎᓜᒉᓘᓗᓕᓢ"); 
				case ePictureRestr.WithoutPicsOnly: return StringDecoder.Decode("ᓀᓒᓝᓑᓘᓞᓝᒉᓙᓒᓌᓝᓞᓛᓎᓜᒉᓘᓗᓕᓢ"); 
				}
				return "";
			}
		}

		//............................................................................
		[FieldInfo("New only", typeof(Boolean))] 
		public bool NewOnly { 
			get { return newOnly; } 
			// Refreshes hasConstraints, since true limits matches to new listings.
			set {newOnly = value; CheckIfEmpty(); } 
		}

		//............................................................................
		[FieldInfo("Title must have", typeof(String))] 
		public String Include  { 
			get { return include; } 
			set { 
				// null becomes "" so the Length checks in ToString and CheckIfEmpty never see
				// null; the regex is rebuilt from the whole text before hasConstraints is
				// refreshed.
				include = (value == null) ? "" : value;
				ValidateRegEx(include, ref includeRegex);
				CheckIfEmpty();
			} 
		}

		//............................................................................
		[FieldInfo("Title must not have", typeof(String))] 
		public String Exclude { 
			get { return exclude; }  
			set {
				// Same null handling as Include; a match of this regex rejects the item.
				exclude = (value == null) ? "" : value; 
				ValidateRegEx(exclude, ref excludeRegex);
				CheckIfEmpty();
			} 
		}

		//............................................................................
		[FieldInfo("Title must match", typeof(String))] 
		public String MustMatch { 
			get { return mustMatch; } 
			set {
				// Compiled as a pattern exactly as typed, after trimming. An invalid pattern
				// leaves the regex null, so ProcessItem skips this check while the text still
				// counts toward hasConstraints.
				mustMatch = (value == null) ? "" : value;
				ValidateRegEx_2(mustMatch, ref mustMatchRegex);
				CheckIfEmpty();
			} 
		}

		//............................................................................
		[FieldInfo("Title must not match", typeof(String))] 
		public String MustNotMatch { 
			get { return mustNotMatch; } 
			set { 
				// Same compile rule as MustMatch; a match of this regex rejects the item.
				mustNotMatch = (value == null) ? "" : value; 
				ValidateRegEx_2(mustNotMatch, ref mustNotMatchRegex);
				CheckIfEmpty();
			} 
		}

		//............................................................................
		[FieldInfo("Ending", typeof(EndingEnum))] 
		public EndingEnum Ending { 
			get { return ending; } 
			set { 
				// Refreshes hasConstraints, since ShowAll is the only unconstrained value.
				ending = value; 
				CheckIfEmpty();
			} 
		}

		//............................................................................
		private static double StrEnding(EndingEnum e) {
			// Returns days for DateTime.AddDays. ShowAll gives positive infinity, but both
			// ProcessItem overloads test for ShowAll before calling this; a value outside the
			// listed cases gives 0.
			switch ( e ) {
			case EndingEnum.ShowAll: return double.PositiveInfinity;
			case EndingEnum.Within6Hours: return 0.25;
			case EndingEnum.Within12Hours: return 0.5;
			case EndingEnum.Within1Day: return 1;
			case EndingEnum.Within2Days: return 2;
			case EndingEnum.Within3Days: return 3;
			case EndingEnum.Within4Days: return 4;
			case EndingEnum.Within5Days: return 5;
			case EndingEnum.Within6Days: return 6;
			case EndingEnum.Within7Days: return 7;
			case EndingEnum.Within8Days: return 8;
			case EndingEnum.Within9Days: return 9;
			case EndingEnum.Within10Days: 
				return 10;
			}
			return 0;
		}

		/// <summary>
		/// No CheckIfEmpty here, because the memo does not limit matches.
		/// </summary>
		[FieldInfo("Memo", typeof(String))] 
		public String Memo { get { return memo; }  set {memo = value; } }

		//............................................................................
		protected internal bool MatchItem(eBayItem item) {
			// The item must pass this filter and every ancestor, and the first failure ends the
			// walk. A null item fails at the first ProcessItem.
			for (SearchFilter s = this; s != null; s = s.owner) {
				if ( ! s.ProcessItem(item) ) {
					return false;
				}
			}
			return true;
		}

		//............................................................................
		protected internal bool MatchItem(eBay.Service.Core.Soap.ItemType item) {
			// Same chain walk for the SOAP ItemType, using its own ProcessItem overload.
			for (SearchFilter s = this; s != null; s = s.owner) {
				if ( ! s.ProcessItem(item) ) {
					return false;
				}
			}
			return true;
		}

		//............................................................................
		protected internal bool ApplySubtractFilter(eBay.Service.Core.Soap.ItemType item, SubtractFilterLevel level) {
			// Returns false when the item should be removed because an enclosing scope already
			// holds its ID; None and Search never remove anything.
			if (level == SubtractFilterLevel.None || level == SubtractFilterLevel.Search) {
				return true;
			}
			// Items under a subtractive filter, its own or an ancestor's, are never subtracted.
			if (InSubtractiveChain) {
				return true;
			}
			String itemID = item.ItemID;
			// Walks upward from the parent. A group's VirtualInventory is checked at every level
			// except None and Search, and at Group level the first group decides. A page reached
			// at Group level returns true at once. At Page level, the groups below the page and
			// then the page's subtract list are checked; for example, filter, then group, then
			// page checks the group inventory, then the page list, then returns true.
			for (SearchFilter sbGroup = owner; sbGroup != null; sbGroup = sbGroup.Owner) {
				if (sbGroup is SearchGroup) {
					SearchGroup sg = sbGroup as SearchGroup;
					if (sg.VirtualInventory.Contains(itemID)) {
						return false;
					}
					if (level == SubtractFilterLevel.Group) {
						return true;
					}
				}
				else if (sbGroup is SearchPage) {
					if (level == SubtractFilterLevel.Group) {
						return true;
					}
					SearchPage sp = sbGroup as SearchPage;
					if (sp.GetSubtractList().Contains(itemID)) {
						return false;
					}
					if (level == SubtractFilterLevel.Page) {
						return true;
					}
				}
			}
			// Only Global level gets past this point to the result store check.
			if (level == SubtractFilterLevel.Group || level == SubtractFilterLevel.Page) {
				return true;
			}
			if (Prospector.ActiveInstance.GetResultStore().Contains(itemID)) {
				return false;
			}
			return true;
		}

		//............................................................................
		protected internal virtual String DisplayMemo {
			get {
				// An empty memo gives an empty string; otherwise name and memo both pass through
				// HtmlMinifier.NormalizeMarkers and fill the two placeholders of a decoded format.
				if (memo.Length == 0)
					return "";
				else {
					return 
						String.Format(StringDecoder.Decode("ᒥᓍᓒᓟᒉᓌᓕᓊᓜᓜᒦᒐᓖᓎᓖᓘᒐᒧᓤᒙᓦᒣᒉᓤᒚᓦᒥᒘᓍᓒᓟᒧ"), 
							HtmlMinifier.NormalizeMarkers(name),
							HtmlMinifier.NormalizeMarkers(memo));
				}
			}
		}

		//............................................................................
		internal static bool ValidatePriceRange(System.Windows.Forms.TextBox tbMin,  
			System.Windows.Forms.TextBox tbMax, ref String errorStr) 
		{
			// Both boxes empty is valid. Each filled box must pass SiteContext.IsNumber, and when
			// both are filled the minimum must not exceed the maximum, with equal values allowed:
			// "10" and "5" fail, "5" and "5" pass. errorStr is written only on failure.
			String str1 = tbMin.TextTrimmed();
			String str2 = tbMax.TextTrimmed();
			bool hasMin = !String.IsNullOrEmpty(str1);
			bool hasMax = !String.IsNullOrEmpty(str2);
			if ( ! hasMin && ! hasMax )
				return true;
			if ( hasMin && ! SiteContext.IsNumber(str1) ) {
				errorStr = StringDecoder.Decode("ᒽᓑᓎᒉᓖᓒᓗᓒᓖᓞᓖᒉᓙᓛᓒᓌᓎᒉᓒᓜᒉᓒᓗᓟᓊᓕᓒᓍᒗ");
				return false;
			}
			if ( hasMax && ! SiteContext.IsNumber(str2) ) {
				errorStr = StringDecoder.Decode("ᒽᓑᓎᒉᓖᓊᓡᓒᓖᓞᓖᒉᓙᓛᓒᓌᓎᒉᓒᓜᒉᓒᓗᓟᓊᓕᓒᓍᒗ");
				return false;
			}
			if ( hasMin ) {
				if ( hasMax ) {
					double n1 = SiteContext.ParseNumber(str1);
					double n2 = SiteContext.ParseNumber(str2);
					if ( n1 > n2 ) {
						errorStr = StringDecoder.Decode("ᒽᓑᓎᒉᓖᓒᓗᓒᓖᓞᓖᒉᓙᓛᓒᓌᓎᒉᓖᓞᓜᓝᒉᓗᓘᓝᒉᓋᓎᒉᓖᓘᓛᓎᒉᓝᓑᓊᓗᒉᓝᓑᓎᒉᓖᓊᓡᓒᓖᓞᓖᒗ");
						return false;
					}
				}
			}
			return true;
		}


		//............................................................................
		internal static bool ValidateBidRange(System.Windows.Forms.TextBox tbMin, System.Windows.Forms.TextBox tbMax, 
			 ref String errorStr) 
		{
			// Same rules as ValidatePriceRange, but each filled box must be an unsigned integer
			// string. The numbers are compared after GetUnsignedIntValue with -1 as fallback, so
			// "3" and "3" pass and "4" and "3" fail.
			String str1 = tbMin.TextTrimmed();
			String str2 = tbMax.TextTrimmed();
			bool hasMin = !String.IsNullOrEmpty(str1);
			bool hasMax = !String.IsNullOrEmpty(str2);
			if ( ! hasMin && ! hasMax )
				return true;
			if ( hasMin && ! str1.IsUnsignedIntStr() ) {
				errorStr = StringDecoder.Decode("ᒽᓑᓎᒉᓖᓒᓖᓒᓖᓞᓖᒉᓋᓒᓍᓜᒉᓒᓜᒉᓒᓗᓟᓊᓕᓒᓍᒗ");
				return false;
			}
			if ( hasMax && ! str2.IsUnsignedIntStr() ) {
				errorStr = StringDecoder.Decode("ᒽᓑᓎᒉᓖᓊᓡᓒᓖᓞᓖᒉᓋᓒᓍᓜᒉᓒᓜᒉᓒᓗᓟᓊᓕᓒᓍᒗ");
				return false;
			}
			if ( hasMin ) {
				if ( hasMax ) {
					int n1 = str1.GetUnsignedIntValue(-1);
					int n2 = str2.GetUnsignedIntValue(-1);
					if ( n1 > n2 ) {
						errorStr = StringDecoder.Decode("ᒽᓑᓎᒉᓖᓒᓗᓒᓖᓞᓖᒉᓋᓒᓍᓜᒉᓖᓞᓜᓝᒉᓗᓘᓝᒉᓋᓎᒉᓖᓘᓛᓎᒉᓝᓑᓊᓗᒉᓝᓑᓎᒉᓖᓊᓡᓒᓖᓞᓖᒗ");
						return false;
					}
				}
			}
			return true;
		}


		//............................................................................
		void CheckIfEmpty() {
			// Uses the same no-limit defaults as ToString; a price counts as a constraint whenever
			// it is not 0.
			hasConstraints = minPrice != 0 || maxPrice != 0 || minBids != -1 || maxBids != -1 || pictureRestr != ePictureRestr.None || newOnly != false 
				|| include.Length > 0 || exclude.Length > 0 || mustMatch.Length > 0 || mustNotMatch.Length > 0 || ending != EndingEnum.ShowAll;
		}


		//............................................................................
		static void ValidateRegEx( String value1, 
												 ref System.Text.RegularExpressions.Regex regexObj ) 
		{
			// Clearing first means null or blank input leaves no regex. Otherwise the text is
			// split on a decoded delimiter. In each trimmed non-empty piece, the characters
			// matched by a decoded pattern get a prefix from ReplaceSpecialChars. The pieces are
			// then joined with a decoded separator between a decoded opening and closing text, and
			// compiled case-insensitively.
			regexObj = null;
			if ( value1 == null )
				return;
			value1 = value1.Trim();
			if (value1.Length == 0)
				return;
			
			String[] splitArray = System.Text.RegularExpressions.Regex.Split(value1, StringDecoder.Decode("ᒕ"),
				System.Text.RegularExpressions.RegexOptions.Singleline);
			if (splitArray.Length == 0) {
				regexObj = null; 
				return;
			}
			

			System.Text.StringBuilder sb = new System.Text.StringBuilder(StringDecoder.Decode("ᒑ"));
			
			string sSplitted;
			foreach ( string s in splitArray ) {
				sSplitted = s.Trim();
				if (sSplitted.Length > 0) {
					// The Match test only spares a Replace call on pieces with nothing to prefix;
					// Replace alone would give the same text.
					if ( System.Text.RegularExpressions.Regex.Match(
						  sSplitted,
						  StringDecoder.Decode("ᓄᓅᒍᓅᓇᓅᒏᓅᒓᓅᒑᓅᒒᓅᒔᓅᓤᓅᓦᓅᓄᓅᓆᓅᓥᓅᓅᓅᒕᓅᒗᓅᒨᓅᒘᓆ"),
						  System.Text.RegularExpressions.RegexOptions.Singleline
						).Success ) {
						sSplitted = System.Text.RegularExpressions.Regex.Replace(
								sSplitted,
								StringDecoder.Decode("ᓄᓅᒍᓅᓇᓅᒏᓅᒓᓅᒑᓅᒒᓅᒔᓅᓤᓅᓦᓅᓄᓅᓆᓅᓥᓅᓅᓅᒕᓅᒗᓅᒨᓅᒘᓆ"),
								new System.Text.RegularExpressions.MatchEvaluator(ReplaceSpecialChars),
								System.Text.RegularExpressions.RegexOptions.Singleline);
					}
					// The separator goes before every piece after the first, judged by the builder
					// having grown past one character.
					if (sb.Length > 1)
						sb.Append(StringDecoder.Decode("ᓥ"));
					sb.Append(sSplitted);
				}
			}
			sb.Append(StringDecoder.Decode("ᒒ"));
			// If every piece trims to empty, the regex is built from the opening and closing text
			// alone.
			regexObj = new System.Text.RegularExpressions.Regex(
				sb.ToString(), 
				System.Text.RegularExpressions.RegexOptions.IgnoreCase | 
				System.Text.RegularExpressions.RegexOptions.Singleline);

		}

		//............................................................................
		// This determines the replacement text for the RegEx object itself.
		static string ReplaceSpecialChars(System.Text.RegularExpressions.Match m)
		{
			// Returns the whole match with a decoded prefix in front.
			return StringDecoder.Decode("ᓅ") + m.Groups[0].Value;
		}

		//............................................................................
		static void ValidateRegEx_2( String value1, 
			ref System.Text.RegularExpressions.Regex regexObj ) 
		{
			regexObj = null;
			if ( value1 == null )
				return;
			value1 = value1.Trim();
			if (value1.Length == 0)
				return;

			// The Regex constructor throws on an invalid pattern; the catch leaves the regex null.
			try {
				regexObj = new System.Text.RegularExpressions.Regex(
					value1,
				System.Text.RegularExpressions.RegexOptions.IgnoreCase | 
				System.Text.RegularExpressions.RegexOptions.Singleline);
			}
			catch {
				regexObj = null;
			}
		}

		//............................................................................
		bool ProcessItem( eBayItem item) {
			// A null item fails. A filter without constraints accepts everything and skips the
			// regex and date work. Otherwise the first failed check returns false at once.
			if (item == null)
				return false;
			if (! hasConstraints)
				return true;

			if ( includeRegex != null && ! includeRegex.Match(item.Title).Success ) 
				return false;
			if ( excludeRegex != null &&   excludeRegex.Match(item.Title).Success ) 
				return false;
			if ( mustMatchRegex != null && ! mustMatchRegex.Match(item.Title).Success ) 
				return false;
			if ( mustNotMatchRegex != null &&   mustNotMatchRegex.Match(item.Title).Success ) 
				return false;
			// Bid limits are inclusive: minBids 3 accepts an item with 3 bids, and maxBids 3
			// rejects one with 4.
			if ( minBids != -1 && item.GetBidsNumber() < minBids )
				return false;
			if ( maxBids != -1 && item.GetBidsNumber() > maxBids )
				return false;
			if (newOnly && ! item.IsNewListing() ) 
				return false;

			switch(pictureRestr) {
			case ePictureRestr.WithPicsOnly:
				if ( ! item.HasPictureUrl() )
					return false;
				break;

			case ePictureRestr.WithoutPicsOnly:
				if ( item.HasPictureUrl() )
					return false;
				break;

			case ePictureRestr.None: break;
			}
		  // Items ending after Now plus the limit are rejected: with Within12Hours, an item ending
		  // 13 hours from now fails and one ending in 11 hours passes. End times already past also
		  // pass.
		  if (ending != EndingEnum.ShowAll) {
				 System.DateTime d = System.DateTime.Now.AddDays( StrEnding(ending) );
				 if (item.GetEnding() > d )
					 return false;
			}

			// Uses the converted price when it is positive, otherwise the current price; both
			// price limits are inclusive.
			double price =  GetActualPrice(item.CurrentPriceAmount(), item.ConvertedPriceAmount() );
			if ( minPrice > 0 && price < minPrice )
				return false;
			if ( maxPrice > 0 && price > maxPrice )
				return false;
			return true;
		}



		//............................................................................
		bool ProcessItem(eBay.Service.Core.Soap.ItemType item) {
			if (item == null)
				return false;
			if (! hasConstraints)
				return true;

			if ( includeRegex != null && ! includeRegex.Match(item.Title).Success ) 
				return false;
			if ( excludeRegex != null &&   excludeRegex.Match(item.Title).Success ) 
				return false;
			if ( mustMatchRegex != null && ! mustMatchRegex.Match(item.Title).Success ) 
				return false;
			if ( mustNotMatchRegex != null &&   mustNotMatchRegex.Match(item.Title).Success ) 
				return false;
			// Unlike the other overload, an item with no SellingStatus, or with BidCountSpecified
			// false, fails any bid limit that is set.
			if ( minBids != -1 ) {
				if (item.SellingStatus != null && item.SellingStatus.BidCountSpecified) {
					if (item.SellingStatus.BidCount < minBids)
						return false;
				}
				else
					return false;
			}
			if ( maxBids != -1 ) {
				if (item.SellingStatus != null && item.SellingStatus.BidCountSpecified) {
					if (item.SellingStatus.BidCount > maxBids)
						return false;
				}
				else
					return false;
			}
			// New means started within the last day: with newOnly set, an item that started 25
			// hours ago is rejected.
			if (newOnly && ItemValues.GetStartTime(item) < System.DateTime.Now - System.TimeSpan.FromDays(1))
				return false;

			bool pic = ItemValues.HasPicture(item);
			switch(pictureRestr) {
			case ePictureRestr.WithPicsOnly:
				if ( ! pic )
					return false;
				break;

			case ePictureRestr.WithoutPicsOnly:
				if ( pic )
					return false;
				break;

			case ePictureRestr.None: break;
			}
			// Same end-time rule as the other overload, with the end time read through ItemValues.
			if (ending != EndingEnum.ShowAll) {
				if (ItemValues.GetEndTime(item) > System.DateTime.Now.AddDays( StrEnding(ending) ) )
					return false;
			 }

			// Same price choice and inclusive limits as the other overload, with the prices read
			// through ItemValues.
			double price = GetActualPrice(ItemValues.GetCurrentPrice(item), ItemValues.GetConvertedPrice(item) );
			if ( minPrice > 0 && price < minPrice )
				return false;
			if ( maxPrice > 0 && price > maxPrice )
				return false;

			return true;
		}

		//............................................................................
		static double GetActualPrice(double price, double convertedPrice) {
			// A converted price of 0 or less falls back to the original: (12.5, 0) gives 12.5, and
			// (12.5, 9.8) gives 9.8.
			return convertedPrice > 0 ? convertedPrice : price;
		}
	}
}
