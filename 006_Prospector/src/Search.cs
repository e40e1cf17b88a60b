/*
 * Runs a single query and keeps its results on a ResultPage, adding highlight options and an error
 * list. AppendUpdateDelegates wraps each enabled search in a sequential job. That job first runs
 * Query(object), which unpacks its argument array, resets results, errors and the subtraction
 * count, and calls the subclass's Query. It then runs SetCleanFlags. A static listener list is
 * told whenever a search's EnableState actually changes value. Helpers split comma lists, compare
 * string collections and tidy query text.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Specialized;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;

namespace ZalvoTra
{
	[XmlInclude(typeof(HalfSearch))]
	[XmlInclude(typeof(BidderSearch))]
	[XmlInclude(typeof(ItemSearch))]
	[XmlInclude(typeof(AmazonSearch))]
	[XmlInclude(typeof(ProductIdSearch))]
	[XmlInclude(typeof(SellerSearch))]
	[XmlInclude(typeof(StoresSearch))]
	[XmlInclude(typeof(CategorySearch))]
	[XmlInclude(typeof(CapturedSearch))]
	[XmlInclude(typeof(RssSearch))]
	public abstract partial class Search : ResultPage
	{
		public Search() {}
		protected const int nDelay=1000;

		internal Search(string sName, double nMinPrice, double nMaxPrice, int nMinBids, int nMaxBids, ePictureRestr picRestr,
					bool bNewOnly, string sInclude, string sExclude, string sMustMatch, string sMustNotMatch,
					eThumbnails thumbnails, SortEnum displayOrder, string sHighlight, bool bReplaceExistingHighlighting,
					EndingEnum ending, string memo,
					bool bEnabled, bool bSubtractive) : base(sName, thumbnails, displayOrder, bEnabled, bSubtractive,
						nMinPrice, nMaxPrice, nMinBids, nMaxBids, picRestr, bNewOnly, sInclude, sExclude, sMustMatch, sMustNotMatch,
						ending, memo)
		{
			// A null highlight becomes "" so HighlightIt can read Length safely.
			this.sHighlight=sHighlight==null?"":sHighlight;
			this.bReplaceExistingHighlighting=bReplaceExistingHighlighting;
		}

		/// <summary>
		/// This goes through ResultPage's parameterless constructor, so the copy gets a new rpid
		/// before the fields are copied.
		/// </summary>
		internal Search(Search other)
		{
			base.CopyFrom((ResultPage) other);
			sHighlight=other.sHighlight;
			bReplaceExistingHighlighting=other.bReplaceExistingHighlighting;
		}

		internal void CopyFromSearch(Search other)
		{
			// The dispatch follows the runtime type of this, and other is cast to the same type,
			// so a mismatched pair throws InvalidCastException. Any type not listed is treated as
			// AmazonSearch.
			if (this is ItemSearch)
				((ItemSearch) this).CopyFrom((ItemSearch) other);
			else if (this is StoresSearch)
				((StoresSearch) this).CopyFrom((StoresSearch) other);
			else if (this is ProductIdSearch)
				((ProductIdSearch) this).CopyFrom((ProductIdSearch) other);
			else if (this is SellerSearch)
				((SellerSearch) this).CopyFrom((SellerSearch) other);
			else if (this is BidderSearch)
				((BidderSearch) this).CopyFrom((BidderSearch) other);
			else if (this is CategorySearch)
				((CategorySearch) this).CopyFrom((CategorySearch) other);
			else if (this is CapturedSearch)
				((CapturedSearch) this).CopyFrom((CapturedSearch) other);
			else if (this is HalfSearch)
				((HalfSearch) this).CopyFrom((HalfSearch) other);
			else if (this is RssSearch)
				((RssSearch) this).CopyFrom((RssSearch) other);
			else
				((AmazonSearch) this).CopyFrom((AmazonSearch) other);
		}

		protected internal override bool ValueEquals(SearchFilter other)
		{
			Search search=other as Search;
			return	(search!=null) &&
				base.ValueEquals(search) &&
				string.Equals(sHighlight, search.sHighlight) && bReplaceExistingHighlighting==search.bReplaceExistingHighlighting;
		}

		/// <summary>
		/// null equals only null. The comparison is ordinal and order-sensitive, so {"a","b"} and
		/// {"b","a"} differ.
		/// </summary>
		protected internal static bool ValueEquals(StringCollection coll1, StringCollection coll2)
		{
			if (coll1==null)
				return coll2==null;

			if (coll2==null)
				return false;

			if (coll1.Count!=coll2.Count)
				return false;

			for (int i=0; i<coll1.Count; i++)
				if (!string.Equals(coll1[i], coll2[i]))
					return false;

			return true;
		}

		protected internal static StringCollection SplitCSV(string sCSV)
		{
			StringCollection collection=new StringCollection();
			// For example, " a, b,,a " becomes ["a","b"]: entries are trimmed, and empty or
			// repeated ones are dropped (case-sensitive).
			string[] aryStrings=Regex.Split(sCSV, ",", RegexOptions.Singleline);
			string str;
			foreach (string s in aryStrings)
			{
				str=s.Trim();
				if (str.Length>0 && collection.IndexOf(str)==-1)
					collection.Add(str);
			}
			return collection;
		}

		protected internal override string ToString(bool bFull)
		{
			return base.ToString(bFull);
		}

		protected string sHighlight="";
		protected bool bReplaceExistingHighlighting;

		protected StringCollection errors=new StringCollection();

		internal delegate void StateChangedHandler(Search sender);
		private static StateChangedHandler onEnableStateChanged;
		/// <summary>
		/// A synchronized static method locks on the type, so concurrent adds and removes do not
		/// lose a handler.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)] internal static void AddStateListener(StateChangedHandler value) { onEnableStateChanged+=value; }
		[MethodImpl(MethodImplOptions.Synchronized)] internal static void RemoveStateListener(StateChangedHandler value) { onEnableStateChanged-=value; }

		protected internal abstract void Query(ResultPage.eThumbnails thumbnails, SearchFilter refContainer, UpdateStats stats, Task task, SubtractFilterLevel level);

		protected internal override int CountSearches() { return 1; }

		internal override void AppendUpdateDelegates(Job job, ArrayList tasks, ArrayList args, UpdateStats stats, SearchFilter refContainer, bool bIgnoreEnabled, SubtractFilterLevel level)
		{
			// bIgnoreEnabled lets a caller update a disabled search anyway.
			if (!bIgnoreEnabled && !Enabled)
				return;

			try
			{
				AcquireLock();
				SequentialJob wJob=new SequentialJob(true);
				ArrayList timerTasks=wJob.Tasks;
				ArrayList timerArgs=wJob.Args;
				Task wTask=new ArgumentActionTask(wJob, new ArgumentActionTask.ArgumentAction(Query));
				timerTasks.Add(wTask);
				// This argument order must match the unpacking in Query(object). tasks and args
				// are parallel lists, with one args entry per task.
				timerArgs.Add(new object[] { Thumbnails, refContainer, stats, wTask, level });
				// Clearing the flags is queued after the query in the same sequential job.
				timerTasks.Add(new ActionTask(wJob, new ActionTask.VoidAction(SetCleanFlags)));
				timerArgs.Add(null);
				// The outer job sees the whole sequence as one task with a null argument.
				tasks.Add(new JobRunnerTask(job, wJob));
				args.Add(null);
			}
			finally
			{
				ReleaseLock();
			}
		}

		protected internal virtual void Query(object obj)
		{
			object[] vals=obj as object[];
			ResultPage.eThumbnails thumbnails=(ResultPage.eThumbnails) vals[0];
			SearchFilter refContainer=(SearchFilter) vals[1];
			UpdateStats stats=(UpdateStats) vals[2];
			Task wTask=(Task) vals[3];
			// A four-element array leaves the level at Search.
			SubtractFilterLevel level=SubtractFilterLevel.Search;
			if (vals.Length==5)
				level=(SubtractFilterLevel) vals[4];
			// While optimizing subtractive searching, the previous items are kept instead of
			// cleared.
			if (!OptimizingSubtractiveSearching)
				allItems.Clear();
			errors.Clear();
			nSubtracted=0;
			Query(thumbnails, refContainer, stats, wTask, level);
		}

		/// <summary>
		/// True only when the search is not dirty, is subtractive and the preference is on.
		/// </summary>
		protected bool OptimizingSubtractiveSearching { get { return !DirtyFlag && Subtractive && prefs.OptimizeSubtractiveSearching; }}

		internal override void AddRPs(ArrayList aryRPs)
		{
			aryRPs.Add(this);
		}

		protected bool AlreadyPresent(string itemId)
		{
			// This is a linear scan with an ordinal ItemID match.
			foreach (eBayItem item in allItems)
				if (string.Equals(item.ItemID, itemId))
				{
					return true;
				}
			return false;
		}

		private void SetCleanFlags()
		{
			bDirty=false;
			bUpdated=true;
		}

		[FieldInfo("Highlight", typeof(string))]
		public string Highlight
		{
			get { return sHighlight; }
			set { sHighlight=value; }
		}

		internal bool HighlightIt { get { return sHighlight.Length>0; }}

		[FieldInfo("Replace existing highlighting", typeof(bool))]
		public bool ReplaceExistingHighlighting
		{
			get { return bReplaceExistingHighlighting; }
			set { bReplaceExistingHighlighting=value; }
		}

		protected internal bool HaveItemsRemaining
		{
			get { return bItemsRemaining; }
			set { bItemsRemaining=value; }
		}
		protected bool bItemsRemaining;
		protected int nSubtracted;

		protected internal override bool HaveErrors { get { return errors.Count>0; }}

		protected internal override string GetErrors(bool bHtml)
		{
			StringBuilder sb=new StringBuilder();
			foreach (string s in errors)
			{
				// A separator goes only between entries; with no errors the result is "".
				if (sb.Length>0)
					sb.Append(bHtml?"<br>":Environment.NewLine);
				sb.Append(bHtml?HtmlMinifier.EncodeText(s):s);
			}

			return sb.ToString();
		}

		protected internal override bool ShowCompleted { get { return false; } }

		protected internal static string SmashQuery(string str)
		{
			// For example, "“a”\r\nb" becomes "\"a\"  b": curly quotes turn straight and line
			// breaks turn into spaces.
			str=str.Replace('“', '\"');
			str=str.Replace('”', '\"');
			str=str.Replace('\r', ' ');
			str=str.Replace('\n', ' ');
			return str.Trim();
		}

		protected internal override int Subtracted { get { return nSubtracted; } }

		private eEnableState eEnabled;
		protected internal eEnableState EnableState
		{
			get { return eEnabled; }
			set
			{
				// Listeners fire only when the numeric value changes. Because aliases share
				// values, going from Enabled to Disabled (both 1) raises nothing.
				bool bChanged=eEnabled!=value;
				if (bChanged)
				{
					eEnabled=value;
					if (onEnableStateChanged!=null)
						onEnableStateChanged(this);
				}
			}
		}
		public enum eEnableState
		{
			NotUpdated,
			Updated,
			UpdatedWithOverflow,
			/// <summary>
			/// Each alias equals Updated (1) or UpdatedWithOverflow (2); only NotUpdated (0) has no
			/// alias.
			/// </summary>
			Enabled = Updated, Disabled = Updated, disabled = Updated, Checked = UpdatedWithOverflow, PartiallyDisabled = UpdatedWithOverflow, ok = UpdatedWithOverflow, UpdatedButTruncated = UpdatedWithOverflow
		}
	}
}
