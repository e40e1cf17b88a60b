using System;
using System.Collections;
using System.Text;
using System.Xml.Serialization;
using ZalvoTra;

namespace ZalvoTra
{
	/// <summary>
	/// A collection of related Searches
	/// </summary>
	[XmlInclude(typeof(Search))]
	public class SearchGroup : ResultPage
	{
		protected ArrayList children = new ArrayList();
		private ArrayList subtractiveSearches;
		private ItemIdRegistry virtualInventory = new ItemIdRegistry();
		private bool showingCompleted;
		private int subtracted;

		/// <summary>
		/// Base constructor for serialization; do not call
		/// </summary>
		public SearchGroup() : base()
		{
		}

		internal SearchGroup(String sName, ResultPage.eThumbnails thumbnails, ResultPage.SortEnum initialPrimary, bool bEnabled) : base(sName, thumbnails, initialPrimary, bEnabled)
		{
		}

		/// <summary>
		/// Full constructor; no children yet
		/// </summary>
		internal SearchGroup(String sName, ResultPage.eThumbnails thumbnails, ResultPage.SortEnum initialPrimary,
							bool bEnabled, bool bSubtractive, double nMinPrice, double nMaxPrice,
							int nMinBids, int nMaxBids, SearchFilter.ePictureRestr picRestr,
							bool bNewOnly, String sInclude, String sExclude, 
							String sMustMatch, String sMustNotMatch, SearchFilter.EndingEnum ending, String memo) : base(sName, 
							thumbnails, initialPrimary, bEnabled, bSubtractive, nMinPrice, nMaxPrice, nMinBids, 
							nMaxBids, picRestr, bNewOnly, sInclude, sExclude, sMustMatch, sMustNotMatch, ending, memo)
		{
		}


		/// <summary>
		/// Copy constructor; returns a "clone" of this (minus the children, see below)
		/// </summary>
		internal SearchGroup(SearchGroup other) : base(other)
		{
		}

		internal void CopyFrom(SearchGroup other)
		{
			base.CopyFrom(other);
		}

		/// <summary>
		/// Clone, including our children
		/// </summary>
		public override object Clone()
		{
			SearchGroup ret;
			try
			{
				AcquireLock();
				ret = new SearchGroup(this);
				foreach (Search cur in children)
				{
					ret.AddSearch((Search) cur.Clone());
				}
			}
			finally
			{
				ReleaseLock();
			}
			return ret;
		}

		/// <summary>
		/// Return a string that describes us exhaustively
		/// </summary>
		public override string ToString()
		{
			StringBuilder sText;
			try
			{
				AcquireLock();
				sText = new StringBuilder();
				sText.AppendFormat(StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒰᓛᓘᓞᓙᒉᓤᒙᓦᒣᑳ"), Name);

				foreach (Search cur in children)
				{
					sText.Append(cur.ToString());
					sText.Append(StringDecoder.Decode("ᑳ"));
				}
			}
			finally
			{
				ReleaseLock();
			}
			return sText.ToString();
		}

		protected internal override String ToString(bool bFull)
		{
			StringBuilder sText = new StringBuilder();
			sText.AppendFormat(StringDecoder.Decode("ᒰᓛᓘᓞᓙᒉᓤᒙᓦ"), base.ToString(bFull));
			if (bFull || thumbnails != ResultPage.eThumbnails.Show)
			{
				sText.AppendFormat(StringDecoder.Decode("ᒼᓑᓘᓠᒉᓝᓑᓞᓖᓋᓗᓊᓒᓕᓜᒣᒉᓤᒙᓦᑳ"), StrThumbnails);
			}
			if (bFull || initialPrimary != ResultPage.SortEnum.EndAscending)
			{
				sText.Append(StringDecoder.Decode("ᒼᓘᓛᓝᒉᓘᓛᓍᓎᓛᒣᒉ"));
				switch (initialPrimary)
				{
					case ResultPage.SortEnum.BidsAscending:
						sText.Append(StringDecoder.Decode("ᒫᓢᒉᓊᓜᓌᓎᓗᓍᓒᓗᓐᒉᓗᓞᓖᓋᓎᓛᒉᓘᓏᒉᓋᓒᓍᓜ"));
						break;
					case ResultPage.SortEnum.BidsDescending:
						sText.Append(StringDecoder.Decode("ᒫᓢᒉᓍᓎᓜᓌᓎᓗᓍᓒᓗᓐᒉᓗᓞᓖᓋᓎᓛᒉᓘᓏᒉᓋᓒᓍᓜ"));
						break;
					case ResultPage.SortEnum.StartAscending:
						sText.Append(StringDecoder.Decode("ᒫᓢᒉᓊᓜᓌᓎᓗᓍᓒᓗᓐᒉᓜᓝᓊᓛᓝᒉᓝᓒᓖᓎ"));
						break;
					case ResultPage.SortEnum.StartDescending:
						sText.Append(StringDecoder.Decode("ᒫᓢᒉᓍᓎᓜᓌᓎᓗᓍᓒᓗᓐᒉᓜᓝᓊᓛᓝᒉᓝᓒᓖᓎ"));
						break;
					case ResultPage.SortEnum.EndAscending:
						sText.Append(StringDecoder.Decode("ᒫᓢᒉᓊᓜᓌᓎᓗᓍᓒᓗᓐᒉᓎᓗᓍᒉᓝᓒᓖᓎ"));
						break;
					case ResultPage.SortEnum.EndDescending:
						sText.Append(StringDecoder.Decode("ᒫᓢᒉᓍᓎᓜᓌᓎᓗᓍᓒᓗᓐᒉᓎᓗᓍᒉᓝᓒᓖᓎ"));
						break;
					case ResultPage.SortEnum.PriceAscending:
						sText.Append(StringDecoder.Decode("ᒫᓢᒉᓊᓜᓌᓎᓗᓍᓒᓗᓐᒉᓙᓛᓒᓌᓎ"));
						break;
					case ResultPage.SortEnum.PriceDescending:
						sText.Append(StringDecoder.Decode("ᒫᓢᒉᓍᓎᓜᓌᓎᓗᓍᓒᓗᓐᒉᓙᓛᓒᓌᓎ"));
						break;
				}
				sText.Append(StringDecoder.Decode("ᑳ"));
			}
			return sText.ToString();
		}

		/// <summary>
		/// A string listing all our SavedTexts and our children's
		/// </summary>
		protected internal override String DisplayMemo
		{
			get
			{
				int nLen;
				StringBuilder sMemo = new StringBuilder();

				String sText = base.DisplayMemo;
				if ((nLen = sText.Length) > 0)
				{
					sMemo.Append(sText);
				}
				foreach (Search cur in children)
				{
					sText = cur.DisplayMemo;
					if ((nLen = sText.Length) > 0)
					{
						if (sMemo.Length > 0)
						{
							sMemo.Append(StringDecoder.Decode("ᒥᓋᓛᒧ"));
						}
						sMemo.Append(sText);
					}
				}
				return sMemo.ToString();
			}
		}


		/// <summary>
		/// Adds a child search
		/// </summary>
		internal void AddSearch(Search child)
		{
			child.SetParent(this);
			try
			{
				AcquireLock();
				try
				{
					child.AcquireLock();
					children.Add(child);
					AddChild(child);
				}
				finally
				{
					child.ReleaseLock();
				}
			}
			finally
			{
				ReleaseLock();
			}
		}

		/// <summary>
		/// Enumerator over our child searches
		/// </summary>
		internal IEnumerator GetSearchEnumerator()
		{
			return children.GetEnumerator();
		}

		/// <summary>
		/// Our specified child search (null if not found)
		/// </summary>
		internal Search FindSearch(string sName)
		{
			Search ret = null;
			try
			{
				AcquireLock();
				foreach (Search cur in children)
				{
					if (string.Equals(cur.Name, sName))
					{
						ret = cur;
						break;
					}
				}
			}
			finally
			{
				ReleaseLock();
			}
			return ret;
		}

		/// <summary>
		/// Return the index of the specified search
		/// </summary>
		internal int IndexOfSearch(Search child)
		{
			try
			{
				AcquireLock();
				return children.IndexOf(child);
			}
			finally
			{
				ReleaseLock();
			}
		}

		/// <summary>
		/// Insert a child search at the specified index
		/// </summary>
		internal void InsertSearch(int index, Search child)
		{
			child.SetParent(this);
			try
			{
				AcquireLock();
				try
				{
					child.AcquireLock();
					children.Insert(index, child);
					AddChild(child);
				}
				finally
				{
					child.ReleaseLock();
				}
			}
			finally
			{
				ReleaseLock();
			}
		}

		/// <summary>
		/// Updates our booleans and counts with the specified child
		/// </summary>
		private void AddChild(Search child)
		{
			ArrayList allItems = child.ItemList;
			foreach (eBayItem cur in allItems)
			{
				if (!this.allItems.Contains(cur))
				{
					this.allItems.Add(cur);
				}
			}

			ArrayList newItems = child.NewListings;
			foreach (eBayItem cur in newItems)
			{
				if (!newListings.Contains(cur))
				{
					newListings.Add(cur);
				}
			}

			base.UpdatedFlag = base.UpdatedFlag | child.UpdatedFlag;
			DirtyFlag = true;
		}

		/// <summary>
		/// Remove the specified child search
		/// </summary>
		internal void RemoveSearch(Search child)
		{
			try
			{
				AcquireLock();

				children.Remove(child);
				child.SetParent(null);

				RecheckChildren();
			}
			finally
			{
				ReleaseLock();
			}
		}

		/// <summary>
		/// Child count
		/// </summary>
		protected internal override int CountSearches()
		{
			try
			{
				AcquireLock();
				return children.Count;
			}
			finally
			{
				ReleaseLock();
			}
		}

		/// <summary>
		/// Return whether we have any errors
		/// </summary>
		protected internal override bool HaveErrors
		{
			get
			{
				try
				{
					AcquireLock();
					foreach (Search cur in children)
					{
						if (cur.HaveErrors)
						{
							return true;
						}
					}
					return false;
				}
				finally
				{
					ReleaseLock();
				}
			}
		}

		/// <summary>
		/// Return any and all errors, in plain text or in HTML
		/// </summary>
		protected internal override String GetErrors(bool bHtml)
		{
			StringBuilder sErrors = new StringBuilder();
			try
			{
				AcquireLock();
				foreach (Search cur in children)
				{
					if (cur.HaveErrors)
					{
						if (sErrors.Length > 0)
						{
							sErrors.Append(bHtml ? StringDecoder.Decode("ᒥᓋᓛᒧ") : Environment.NewLine);
						}
						sErrors.Append(cur.GetErrors(bHtml));
					}
				}
			}
			finally
			{
				ReleaseLock();
			}
			return sErrors.ToString();
		}

		/// <summary>
		/// Our children
		/// </summary>
		public ArrayList Searches
		{
			get
			{
				return children;
			}
		}

		/// <summary>
		/// Return true if any of our children are subtractive
		/// </summary>
		internal bool HaveSubtractiveSearches
		{
			get
			{
				try
				{
					AcquireLock();
					foreach (Search cur in children)
					{
						if (cur.Subtractive)
						{
							return true;
						}
					}
					return false;
				}
				finally
				{
					ReleaseLock();
				}
			}
		}

		/// <summary>
		/// Return the subset of our children that are subtractive
		/// </summary>
		internal ArrayList GetSubtractiveSearches()
		{
			ArrayList ret = new ArrayList();
			try
			{
				AcquireLock();
				foreach (Search cur in children)
				{
					if (cur.Subtractive)
					{
						ret.Add(cur);
					}
				}
			}
			finally
			{
				ReleaseLock();
			}
			return ret;
		}

		/// <summary>
		/// Append delegates, and arguments, to the specified Job
		/// </summary>
		internal override void AppendUpdateDelegates(Job job, ArrayList tasks, ArrayList args, UpdateStats stats, SearchFilter refContainer, bool bIgnoreEnabled, SearchFilter.SubtractFilterLevel level)
		{
			if (!bIgnoreEnabled && !Enabled)
			{
				return;
			}
			try
			{
				AcquireLock();

				// First, make up our own "fake" sub-job from the children's update delegates; this
				// addresses the issue of all our children completing, but still needing to consolidate
				// between children
				subtractiveSearches = new ArrayList();
				ArrayList aryOthers = new ArrayList();
				foreach (Search search in children)
				{
					if (Subtractive || search.Subtractive)
					{
						subtractiveSearches.Add(search);
					}
					else
					{
						aryOthers.Add(search);
					}
				}


				// Create our own sequential job
				SequentialJob md = new SequentialJob(true);
				tasks.Add(new JobRunnerTask(job, md));
				args.Add(null);


				// Create the "fake" sub-job for the subtractive children
				Job subJob = new TaskRunner(true);
				md.Tasks.Add(new JobRunnerTask(md, subJob));
				md.Args.Add(null);


				// Add the children's delegates to the sub-job
				if (bIgnoreEnabled || Enabled)
				{
					foreach (Search child in subtractiveSearches)
					{
						if (child.Enabled)
						{
							Task t = new ArgumentActionTask(subJob, new ArgumentActionTask.ArgumentAction(child.Query));
							subJob.Tasks.Add(t);
							subJob.Args.Add(new object[] { thumbnails, this, stats, t });
						}
					}
				}


				// Add a task to do some cleanup in the subtractive lists
				md.Tasks.Add(new ArgumentActionTask(md, new ArgumentActionTask.ArgumentAction(PostFetchCleanup)));
				md.Args.Add(new object[] { subtractiveSearches, bIgnoreEnabled });


				// Add another sub-job for our other children
				Job subJob2 = new TaskRunner(true);
				md.Tasks.Add(new JobRunnerTask(md, subJob2));
				md.Args.Add(null);
				if (bIgnoreEnabled || Enabled)
				{
					foreach (Search child in aryOthers)
					{
						if (child.Enabled)
						{
							Task t = new ArgumentActionTask(subJob2, new ArgumentActionTask.ArgumentAction(child.Query));
							subJob2.Tasks.Add(t);
							subJob2.Args.Add(new object[] { thumbnails, this, stats, t, level });
						}
					}
				}


				// Add a task to update the totals
				md.Tasks.Add(new ActionTask(md, new ActionTask.VoidAction(OnSubtractItemsChanged)));
				md.Args.Add(null);

				virtualInventory.Clear();
			}
			finally
			{
				ReleaseLock();
			}
		}

		private void PostFetchCleanup(object arg)
		{
			object[] args = (object[]) arg;
			if (!Enabled && !(bool) args[1])
			{
				return;
			}
			ArrayList aryChildren = (ArrayList) args[0];
			virtualInventory.AddItemsFromResultSets(aryChildren);
		}

		/// <summary>
		/// Our subtractive search itemids
		/// </summary>
		internal ItemIdRegistry VirtualInventory
		{
			get
			{
				return virtualInventory;
			}
		}

		/// <summary>
		/// Throw all searches in our Children into the specified 
		/// ArrayList
		/// </summary>
		internal override void AddRPs(ArrayList aryRPs)
		{
			try
			{
				AcquireLock();
				foreach (Search child in children)
				{
					if (child.Enabled)
					{
						aryRPs.Add(child);
					}
				}
			}
			finally
			{
				ReleaseLock();
			}
		}



		/// <summary>
		/// Called when any of our children has been updated; recheck everything
		/// </summary>
		internal void OnSubtractItemsChanged()
		{
			RecheckChildren();
			bUpdated = true;
		}

		/// <summary>
		/// Recheck all our children
		/// </summary>
		private void RecheckChildren()
		{
			allItems.Clear();
			newListings.Clear();
			subtracted = 0;

			foreach (Search child in children)
			{
				if (child.Enabled)
				{
					base.UpdatedFlag = base.UpdatedFlag | child.UpdatedFlag;
					try
					{
						child.AcquireLock();

						ArrayList allItemIDs = child.ItemList;
						foreach (eBayItem cur in allItemIDs)
						{
							bool bAdd = Subtractive || !virtualInventory.Contains(cur.ItemID);
							if (bAdd && !this.allItems.Contains(cur))
							{
								this.allItems.Add(cur);
							}
						}

						ArrayList newItems = child.NewListings;
						foreach (eBayItem cur in newItems)
						{
							bool bAdd = !Subtractive && !virtualInventory.Contains(cur.ItemID);
							if (bAdd && !this.newListings.Contains(cur))
							{
								this.newListings.Add(cur);
							}
						}
						subtracted += child.Subtracted;
					}
					finally
					{
						child.ReleaseLock();
					}
				}
			}

			Logger.LogDebug(StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒰᓛᓘᓞᓙᒑ") + Name + StringDecoder.Decode("ᒒᒗᒻᓎᓋᓞᓒᓕᓍᒻᓎᓜᓞᓕᓝᓜᒣᒉᓊᓕᓕᒲᓝᓎᓖᓜᒦ") + allItems.Count);
			Logger.LogFatal(StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒰᓛᓘᓞᓙᒑ") + Name + StringDecoder.Decode("ᒒᒗᒻᓎᓋᓞᓒᓕᓍᒻᓎᓜᓞᓕᓝᓜᒣᒉᓗᓎᓠᒵᓒᓜᓝᓒᓗᓐᓜᒦ") + newListings.Count);
			DirtyFlag = true;
		}

		/// <summary>
		/// Return true if showing completed
		/// </summary>
		protected internal override bool ShowCompleted
		{
			get
			{
				if (showingCompleted)
				{
					return true;
				}
				foreach (Search child in children)
				{
					if (child.ShowCompleted)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Mark as showing completed
		/// </summary>
		internal new bool UpdatedFlag
		{
			set
			{
				showingCompleted = value;
			}
		}

		/// <summary>
		/// Count of subtractive item ids
		/// </summary>
		[XmlIgnore]
		[FieldInfo("Subtractive items", typeof(int))]
		public int CountSubtracts
		{
			get
			{
				return virtualInventory.Count;
			}
		}

		/// <summary>
		/// Return the total that our searches subtracted during the last update
		/// </summary>
		protected internal override int Subtracted
		{
			get
			{
				return subtracted;
			}
		}
	}
}
