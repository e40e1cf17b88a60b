using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.Xml.Serialization;

namespace ZalvoTra
{
	/// <summary>
    /// Class for the Search Page which Prospector downloads.
	/// </summary>
    [XmlInclude(typeof(BookmarkPage)), XmlInclude(typeof(ResultPage))]
    public class SearchPage : SearchFilter
	{
        /// <summary>
        /// Which icon do you want displayed?
        /// </summary>
        public enum eIconChoice
        {
            UseDef, UseCustom, None
        }

        /// <summary>
        /// The subtractive children gathered by the most recent update
        /// </summary>
        private ArrayList alSubtractiveRPs;

        /// <summary>
        /// The children of this Search Page
        /// </summary>
        protected ArrayList children = new ArrayList();

        /// <summary>
        /// Ids of the items matched by the subtractive children
        /// </summary>
        private ItemIdRegistry subtracts = new ItemIdRegistry();

        /// <summary>
        /// Which icon do you want displayed?
        /// </summary>
        private eIconChoice eIcon = eIconChoice.UseDef;
        /// <summary>
        /// Path to the custom icon
        /// </summary>
        private string sPathCustomIcon = StringDecoder.Decode("");
        /// <summary>
        /// Start page for the browser
        /// </summary>
        private string sStartPage = StringDecoder.Decode("");
        /// <summary>
        /// Most recent download time
        /// </summary>
        private DateTime t_LastUpdate = DateTime.MinValue;
        /// <summary>
        /// TRUE if this page counts as needing an update regardless of its children
        /// </summary>
        private bool bForceSubtractive;
        private bool bNeedsRefresh;
        private bool bIsUpdating;
        private bool bIsSelected;
        /// <summary>
        /// Page list filled in by the formatter
        /// </summary>
        private ArrayList listRespage = new ArrayList();

		public SearchPage()
		{			
		}

        internal SearchPage(string sName, SearchPage.eIconChoice iconChoice,
            string sPathCustomIcon, string sStartPage, bool bEnabled)
            : base(sName, bEnabled)
        {
            this.eIcon = iconChoice;
            this.sPathCustomIcon = sPathCustomIcon;
            this.sStartPage = sStartPage;
        }

        internal SearchPage(string sName, SearchPage.eIconChoice iconChoice,
            string sPathCustomIcon, string sStartPage, bool bEnabled,
            bool bSubtractive, double nMinPrice, double nMaxPrice, int nMinBids, int nMaxBids,
            SearchFilter.ePictureRestr picRestr, bool bNewOnly,
            string sInclude, string sExclude, string sMustMatch, string sMustNotMatch,
            SearchFilter.EndingEnum ending, string memo)
            : base(sName, bEnabled, bSubtractive, nMinPrice, nMaxPrice, nMinBids, nMaxBids,
            picRestr, bNewOnly, sInclude, sExclude, sMustMatch, sMustNotMatch, ending, memo)
        {
            this.eIcon = iconChoice;
            this.sPathCustomIcon = sPathCustomIcon;
            this.sStartPage = sStartPage;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        internal SearchPage(SearchPage other) : base(other)
        {
            eIcon = other.eIcon;
            sPathCustomIcon = other.sPathCustomIcon;
            sStartPage = other.sStartPage;
        }

        /// <summary>
        /// This is the constructor used when loading a bookmark
        /// </summary>
        internal SearchPage(string sName, string sStartPage,
            bool bEnabled)
            : base(sName, bEnabled)
        {
            this.eIcon = eIconChoice.None;
            this.sPathCustomIcon = StringDecoder.Decode("");
            this.sStartPage = sStartPage;
        }

        /// <summary>
        /// Copy in from other
        /// </summary>
        internal void CopyFrom(SearchPage other)
        {
            base.CopyFrom(other);
            eIcon = other.eIcon;
            sPathCustomIcon = other.sPathCustomIcon;
            sStartPage = other.sStartPage;
        }

        /// <summary>
        /// Cloning
        /// </summary>
        public override Object Clone()
        {
            SearchPage spClone;
            try
            {
                AcquireLock();
                spClone = new SearchPage(this);
                foreach (ResultPage rp in children)
                {
                    spClone.AddChild((ResultPage)rp.Clone());
                }
                return spClone;
            }
            finally
            {
                ReleaseLock();
            }
        }

        /// <summary>
		/// Is this value equal to the value of another object?  That is, are all our
		/// persistent fields equal to theirs?
		/// </summary>
        protected internal override bool ValueEquals(SearchFilter other)
		{
            SearchPage o = other as SearchPage;
            if (o == null)
            {
                return false;
            }
            if (!base.ValueEquals(other))
                return false;
            return eIcon == o.eIcon
                && string.Compare(sPathCustomIcon, o.sPathCustomIcon, true) == 0
                && string.Compare(sStartPage, o.sStartPage, true) == 0;
        }

        /// <summary>
        /// A detailed String representation, with full=all and not full=all non-blank fields
        /// </summary>
        protected internal override string ToString(bool bFull)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(StringDecoder.Decode("ᒽᓊᓋᒉᓙᓊᓐᓎᒉᓤᒙᓦ"), base.ToString(bFull));
            if (bFull || eIcon != eIconChoice.UseDef)
            {
                sb.AppendFormat(StringDecoder.Decode("ᒲᓌᓘᓗᒉᓌᓑᓘᓒᓌᓎᒣᒉᓤᒙᓦᑳ"), StrIconChoice);
                if (eIcon == eIconChoice.UseCustom)
                {
                    sb.AppendFormat(StringDecoder.Decode("ᒬᓞᓜᓝᓘᓖᒉᓒᓌᓘᓗᒉᓙᓊᓝᓑᒣᒉᓤᒙᓦᑳ"), sPathCustomIcon);
                }
            }
            if (bFull || sStartPage.Length > 0)
            {
                sb.AppendFormat(StringDecoder.Decode("ᒼᓝᓊᓛᓝᒹᓊᓐᓎᒣᒉᓤᒙᓦᑳ"), sStartPage);
            }
            return sb.ToString();
        }

		/// <summary>
		/// Validates the name; a name that looks like an item number is refused
		/// </summary>
		new internal static bool ValidateName(string sName, out string ErrMsg)
		{
			if (! SearchFilter.ValidateName(sName, out ErrMsg))
				return false;
			if (AppPaths.PatternHolder.Match(sName).Success)
			{
                ErrMsg = StringDecoder.Decode("ᒋ") + sName
                    + StringDecoder.Decode("ᒋᒉᓒᓜᒉᓛᓎᓜᓎᓛᓟᓎᓍᒉᓊᓗᓍᒉᓌᓊᓗᓗᓘᓝᒉᓋᓎᒉᓞᓜᓎᓍᒗ");
				return false;
			}
			else
				return true;
		}

		/// <summary>
		/// How many children have searches?
		/// </summary>
		protected internal int CountSearches()
		{	
			int count = 0;
            try
            {
                AcquireLock();
                foreach (ResultPage rp in children)
                {
                    count += rp.CountSearches();
                }
                return count;
            }
            finally
            {
                ReleaseLock();
            }
		}

		/// <summary>
		/// Adds a child and makes this its parent
		/// </summary>
		internal void AddChild(ResultPage child)
		{
			child.SetParent(this);
            try
            {
                AcquireLock();
                children.Add(child);
            }
            finally
            {
                ReleaseLock();
            }
		}

        /// <summary>
        /// Enumerator over the children
        /// </summary>
        internal IEnumerator GetChildEnumerator()
        {
            return children.GetEnumerator();
        }

        /// <summary>
        /// Search for a child with the specified name, non-null if
        /// a match is found
        /// </summary>
        internal ResultPage FindChild(string Name)
        {
            ResultPage rpMatch = null;
            try
            {
                AcquireLock();
                foreach (ResultPage rp in children)
                {
                    if (String.Equals(rp.Name, Name))
                    {
                        rpMatch = rp;
                        break;
                    }
                }
                return rpMatch;
            }
            finally
            {
                ReleaseLock();
            }
        }

        /// <summary>
        /// Position of the child, -1 if absent
        /// </summary>
        internal int IndexOfChild(ResultPage child)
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
        /// Inserts a child at the given position and makes this its parent
        /// </summary>
        internal void InsertChild(int index, ResultPage child)
		{
			child.SetParent(this);
            try
            {
                AcquireLock();
                children.Insert(index, child);
            }
            finally
            {
                ReleaseLock();
            }
		}

		/// <summary>
		/// Removes a child and clears its parent
		/// </summary>
		internal void RemoveChild(ResultPage child)
		{
            try
            {
                AcquireLock();
                children.Remove(child);
                child.SetParent(null);
            }
            finally
            {
                ReleaseLock();
            }
		}

        /// <summary>
        /// TRUE if any child is subtractive
        /// </summary>
        internal new bool GetAncestorPath()
        {
            bool bRet = false;
            try
            {
                AcquireLock();
                foreach (ResultPage rp in children)
                {
                    if (rp.Subtractive)
                    {
                        bRet = true;
                        break;
                    }
                }
            }
            finally
            {
                ReleaseLock();
            }
            return bRet;
        }

        /// <summary>
        /// Get all children which are subtractive
        /// </summary>
        internal ArrayList GetSubtractiveChildren()
		{
            ArrayList alRet = new ArrayList();
            try
            {
                AcquireLock();
                foreach (ResultPage rp in children)
                {
                    if (rp.Subtractive)
                        alRet.Add(rp);
                }
            }
            finally
            {
                ReleaseLock();
            }
            return alRet;
		}

        /// <summary>
        /// Appends the update of this page to the given job: the subtractive children
        /// are fetched first, their items registered, then the other children are fetched
        /// </summary>
        internal void QueueUpdate(Job job, ArrayList tasks, ArrayList args, UpdateStats stats,
            bool bForce, SearchFilter.SubtractFilterLevel level)
        {
            if (!bForce && !Enabled)
                return;
            try
            {
                AcquireLock();
                alSubtractiveRPs = new ArrayList();
                ArrayList alOtherRPs = new ArrayList();
                foreach (ResultPage rp in children)
                {
                    if (Subtractive || rp.Subtractive)
                        alSubtractiveRPs.Add(rp);
                    else
                        alOtherRPs.Add(rp);
                }

                Job jobSequence = new SequentialJob(true);
                tasks.Add(new JobRunnerTask(job, jobSequence));
                args.Add(null);

                Job jobSubtractive = new TaskRunner(true);
                jobSequence.Tasks.Add(new JobRunnerTask(jobSequence, jobSubtractive));
                jobSequence.Args.Add(null);
                foreach (ResultPage rp in alSubtractiveRPs)
                {
                    rp.AppendUpdateDelegates(jobSubtractive, jobSubtractive.Tasks, jobSubtractive.Args, stats, this, false, level);
                }
                jobSequence.Tasks.Add(new ArgumentActionTask(jobSequence, new ArgumentActionTask.ArgumentAction(RegisterSubtractedItems)));
                jobSequence.Args.Add(new object[] { alSubtractiveRPs, bForce });

                Job jobOthers = new TaskRunner(true);
                jobSequence.Tasks.Add(new JobRunnerTask(jobSequence, jobOthers));
                jobSequence.Args.Add(null);
                foreach (ResultPage rp in alOtherRPs)
                {
                    rp.AppendUpdateDelegates(jobOthers, jobOthers.Tasks, jobOthers.Args, stats, this, false, level);
                }
                jobSequence.Tasks.Add(new ActionTask(jobSequence, new ActionTask.VoidAction(SetLastUpdate)));
                jobSequence.Args.Add(null);

                subtracts.Clear();
            }
            finally
            {
                ReleaseLock();
            }
        }

        /// <summary>
        /// Called after the subtractive children are fetched, records their items
        /// </summary>
        private void RegisterSubtractedItems(object oargs)
        {
            object[] args = (object[])oargs;
            if (!Enabled && !(bool)args[1])
                return;
            ArrayList alRPs = (ArrayList)args[0];
            subtracts.AddItemsFromResultSets(alRPs);
        }

        /// <summary>
        /// Registry of the items found by the subtractive children
        /// </summary>
        internal ItemIdRegistry GetSubtractList()
        {
            return subtracts;
        }

        /// <summary>
        /// Called at the end of an update
        /// </summary>
        private void SetLastUpdate()
        {
            t_LastUpdate = DateTime.Now;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒹᓊᓐᓎᒉᓤᒙᓦᒣᑳ"), Name);
            if (sStartPage.Length > 0)
            {
                sb.AppendFormat(StringDecoder.Decode("ᒼᓝᓊᓛᓝᒉᓙᓊᓐᓎᒣᒉᓤᒙᓦᑳ"), sStartPage);
            }
            try
            {
                AcquireLock();
                foreach (ResultPage rp in children)
                {
                    sb.Append(rp.ToString());
                }
            }
            finally
            {
                ReleaseLock();
            }
            return sb.ToString();
        }

		/// <summary>
		/// Url that opens this SearchPage, with an entry per child
		/// </summary>
		internal string BuildPageUrls(bool bDates)
		{	
            StringBuilder rpurl = new StringBuilder();
            rpurl.Append(SearchFilter.sUrlPage);
            rpurl.Append(base.GetNameKey());
            try
            {
                AcquireLock();
                foreach (ResultPage rp in children)
                {
                    rpurl.Append(StringDecoder.Decode("ᒏ"));
                    rpurl.Append(rp.rpid);
                    rpurl.Append(StringDecoder.Decode("ᒦ"));
                    int count = ResultPage.PackShortSettings(rp.ShowReducedImages, rp.PrimarySortOrder, rp.OptimizeSubtractiveSearching, rp.UseSubtractiveAsTarget) | (bDates ? 128 : 0);
                    rpurl.Append(count);
                }
                return rpurl.ToString();
            }
            finally
            {
                ReleaseLock();
            }
		}

        /// <summary>
        /// Url that opens this SearchPage, with an entry per child
        /// </summary>
        internal string BuildPageUrlsWithCounts(bool bDates)
        {
            StringBuilder rpurl = new StringBuilder();
            rpurl.Append(SearchFilter.sUrlPage);
            rpurl.Append(base.GetNameKey());
            try
            {
                AcquireLock();
                foreach (ResultPage rp in children)
                {
                    rpurl.Append(StringDecoder.Decode("ᒏ"));
                    rpurl.Append(rp.rpid);
                    rpurl.Append(StringDecoder.Decode("ᒦ"));
                    int count = ResultPage.PackShortSettings(rp.ShowReducedImages, rp.PrimarySortOrder, bDates, rp.UseSubtractiveAsTarget);
                    rpurl.Append(count);
                }
                return rpurl.ToString();
            }
            finally
            {
                ReleaseLock();
            }
        }

		/// <summary>
		/// Return HTML to format this search page
		/// </summary>
		internal string FormatPage(ListDictionary dictQueryString)
		{	
			StringBuilder sb = new StringBuilder(65536);

            try
            {
                AcquireLock();

                ResultPage rp;
                bool bFoundSelected = false;
                ResultPage rpSelectedTab = null;
                // This is a list of itemlists for each RP in the SearchPage.
                ArrayList itemlists = new ArrayList();
                int i;
                ArrayList itemList;
                bool bSelected;
                for (i = 0; i < children.Count; i++)
                {
                    rp = (ResultPage)children[i];
                    bSelected = rp.ApplyStoredSettings(dictQueryString, out itemList);
                    if (!bFoundSelected && bSelected)
                    {
                        rpSelectedTab = rp;
                        bFoundSelected = true;
                    }
                    itemlists.Add(itemList);
                }

                // list of pages, which outlines which items are on which page
                ArrayList alItemListsAfterSubtraction = SubtractFrom(itemlists, dictQueryString);

                // Set the default selected tab.
                int ixTab = 0;
                bool bContainsSelectedTab = false;

                if (bFoundSelected)
                {
                    ixTab = GetIndexOfTab(alItemListsAfterSubtraction, rpSelectedTab);
                }
                else
                {
                    // Take the tab from the query string, kept within the range of pages
                    string tabindex = (string)dictQueryString[StringDecoder.Decode("ᓙᓒ")];
                    if (tabindex != null)
                        ixTab = Convert.ToInt32(tabindex);
                    if (ixTab < 0)
                        ixTab = 0;
                    if (ixTab >= alItemListsAfterSubtraction.Count)
                    {
                        ixTab = alItemListsAfterSubtraction.Count - 1;
                        bContainsSelectedTab = (ixTab >= 0);
                    }
                }

                Logger.LogDebug(string.Format(StringDecoder.Decode("ᒼᒹᒗᒽᓘᒱᓝᓖᓕᒑᓤᒙᓦᒗᓤᒚᓦᒒᒉᓋᓎᓐᓒᓗ"), SearchFilter.sUrlPage, Name));
                ReportFormatter2.GetInstance().Format(sb, this, alItemListsAfterSubtraction, ixTab, bContainsSelectedTab, false, SearchFilter.sUrlPage, ref listRespage);
                Logger.LogDebug(string.Format(StringDecoder.Decode("ᒼᒹᒗᒽᓘᒱᓝᓖᓕᒑᓤᒙᓦᒗᓤᒚᓦᒒᒉᓎᓗᓍ"), SearchFilter.sUrlPage, Name));
            }
            finally
            {
                SetForceSubtractive(false);
                ReleaseLock();
            }

			return sb.ToString();
		}
        
        /// <summary>
        /// Splits the item lists into pages.
        /// </summary>
        /// <param name="alItemLists">an arraylist of arraylists of eBayItems</param>
        /// <param name="dictQueryString">the query string of the request</param>
        /// <returns>arraylist of result groups, one per page</returns>
        private ArrayList SubtractFrom(ArrayList alItemLists, ListDictionary dictQueryString)
        {
            ArrayList alResults = new ArrayList();
            if (children.Count > 0)
            {
                // Count the number of items per page we should show.
                uint uItemsRemaining = SearchFilter.prefs.ItemsPerPage;

                string sResumeName = (string)dictQueryString[StringDecoder.Decode("ᓛᓐ")];
                if (sResumeName == null || !PageFromResumePoint(alItemLists, dictQueryString, sResumeName, alResults))
                {
                    // index to the current page
                    int ixPageIndex = -1;
                    for (int i = 0; i < alItemLists.Count; i++)
                    {
                        ResultPage rp = (ResultPage)children[i];
                        ArrayList itemlist = (ArrayList)alItemLists[i];
                        AddEditedItems(alResults, rp, itemlist, 0, ref ixPageIndex, ref uItemsRemaining);
                    }
                }
            }
            return alResults;
        }

        /// <summary>
        /// Pages the item lists starting after the item given in the query string,
        /// false if the query string holds no usable position
        /// </summary>
        private bool PageFromResumePoint(ArrayList alItemLists, ListDictionary dictQueryString, string sName, ArrayList alResults)
        {
            string sPage = (string)dictQueryString[StringDecoder.Decode("ᓙᓒ")];
            if (sPage == null)
                return false;
            int nPage = Convert.ToInt32(sPage);
            if (nPage < 1)
                return false;
            string sIndex = (string)dictQueryString[StringDecoder.Decode("ᓛᓒ")];
            if (sIndex == null)
                return false;
            int ixItem = Convert.ToInt32(sIndex);

            ResultPage rpStart = null;
            ArrayList itemList = null;
            int ixRP = 0;
            for (; ixRP < children.Count; ixRP++)
            {
                ResultPage rp = (ResultPage)children[ixRP];
                if (string.Equals(rp.Name, sName))
                {
                    rpStart = rp;
                    itemList = (ArrayList)alItemLists[ixRP];
                    break;
                }
            }
            if (rpStart == null)
                return false;

            if (ixItem + 1 >= itemList.Count)
            {
                ixRP++;
                if (ixRP < children.Count)
                {
                    rpStart = (ResultPage)children[ixRP];
                    itemList = (ArrayList)alItemLists[ixRP];
                    ixItem = 0;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                ixItem++;
            }

            // the earlier pages are left empty
            for (int n = 0; n < nPage; n++)
            {
                alResults.Add(null);
            }
            nPage--;
            uint uItemsRemaining = SearchFilter.prefs.ItemsPerPage;
            AddEditedItems(alResults, rpStart, itemList, ixItem, ref nPage, ref uItemsRemaining);
            ixRP++;
            for (; ixRP < alItemLists.Count; ixRP++)
            {
                ResultPage rp = (ResultPage)children[ixRP];
                itemList = (ArrayList)alItemLists[ixRP];
                AddEditedItems(alResults, rp, itemList, 0, ref nPage, ref uItemsRemaining);
            }
            return true;
        }

        /// <summary>
        /// Adds to the given list of pages the items in itemList, from ixItem on
        /// </summary>
        private static void AddEditedItems(ArrayList alResults, ResultPage currRP, ArrayList itemList, int ixItem, ref int ixPages, ref uint remPageItems)
        {
            uint uItemsPerPage = SearchFilter.prefs.ItemsPerPage;
            // remaining items in the itemlist
            uint uItemsRemaining = (uint)(itemList.Count - ixItem);
            if (uItemsRemaining == 0)
            {
                ResultGroup ip = GetCurrentInternalPage(alResults, ref ixPages, ref remPageItems);
                ip.Add(new PageRange(currRP, itemList, 0, -1));
                return;
            }
            do
            {
                ResultGroup ip = GetCurrentInternalPage(alResults, ref ixPages, ref remPageItems);
                // number of visible items that still fit on the page
                uint ixNextItem = uItemsPerPage - remPageItems;
                int j = ixItem;
                while (true)
                {
                    eBayItem eBayItem = (eBayItem)itemList[j];
                    if (ListingFormatter.IsItemVisible(eBayItem, false))
                    {
                        remPageItems++; 
                        ixNextItem--;
                        if (ixNextItem == 0)
                            break;
                    }
                    // We'll break if we exceeded the number of items remaining.
                    if (j == itemList.Count - 1)
                        break;
                    j++;
                }
                ip.Add(new PageRange(currRP, itemList, ixItem, j));
                uItemsRemaining -= ((uint)(j - ixItem + 1)); // update indices
                ixItem = j+1;

            } while (uItemsRemaining > 0);
            return;
        }

        /// <summary>
        /// This method gets a reference to the current page that we're adding items to.
        /// If we need a new page, we'll instantiate one (and add it to alResults) and
        /// reset the item count.
        /// </summary>
        private static ResultGroup GetCurrentInternalPage(
            ArrayList alResults, ref int ixPageIndex, ref uint remItemsPerPage)
        {
            ResultGroup ip;
            uint uItemsPerPage = SearchFilter.prefs.ItemsPerPage;
            if (remItemsPerPage >= uItemsPerPage)
            {
                ip = new ResultGroup();
                alResults.Add(ip);
                ixPageIndex++;
                remItemsPerPage = 0;
            }
            else
            {
                ip = (ResultGroup)alResults[ixPageIndex];
            }
            return ip;
        }

        /// <summary>
        /// Index of the first page holding items of the given child, -1 if none
        /// </summary>
        private static int GetIndexOfTab(ArrayList alPages, ResultPage rp)
        {
            int count = alPages.Count;
            for (int i = 0; i < count; i++)
            {
                ResultGroup ip = (ResultGroup)alPages[i];
                if (ip.ContainsResultPage(rp))
                    return i;
            }
            return -1;
        }

        /// <summary>
		/// Updates the hide list with the listings of the children
		/// </summary>
		internal void AddToHideList(HideList hl)
		{
            try
            {
                AcquireLock();
                foreach (ResultPage rp in children)
                {
                    hl.HideItems(rp.ItemList);
                }
            }
            finally
            {
                ReleaseLock();
            }
		}

        #region Deserialized Properties
        /// <summary>
        /// The children of this page
        /// </summary>
        public ArrayList Children
        {
            get
            {
                return children;
            }
        }

        /// <summary>
        /// Choice of eIcon
        /// </summary>
        public eIconChoice IconChoice
        {
            get
            {
                return eIcon;
            }
            set
            {
                eIcon = value;
            }
        }
        /// <summary>
        /// Which icon do you want to display?
        /// </summary>
        [FieldInfoAttribute("Icon choice", typeof(string))]
        public String StrIconChoice
        {
            get
            {
                switch (eIcon)
                {
                    case eIconChoice.UseDef:
                        return StringDecoder.Decode("ᒾᓜᓎᒉᓍᓎᓏᓊᓞᓕᓝ");
                    case eIconChoice.UseCustom:
                        return StringDecoder.Decode("ᒾᓜᓎᒉᓌᓞᓜᓝᓘᓖᒉᓒᓌᓘᓗ");
                    case eIconChoice.None:
                        return StringDecoder.Decode("ᒷᓘᓗᓎ");
                    default:
                        return StringDecoder.Decode("");
                }
            }
        }
        /// <summary>
        /// Path on the local hard drive to the icon
        /// </summary>
        [FieldInfoAttribute("Custom icon path", typeof(string))]
        public string PathCustomIcon
        {
            get
            {
                return sPathCustomIcon;
            }
            set
            {
                sPathCustomIcon = value;
            }
        }
        /// <summary>
        /// Start page for the browser
        /// </summary>
        [FieldInfoAttribute("Start page", typeof(string))]
        public string StartPage
        {
            get
            {
                return sStartPage;
            }
            set
            {
                sStartPage = value;
            }
        }
        /// <summary>
        /// Most recent download time
        /// </summary>
        public DateTime LastUpdate
        {
            get
            {
                return t_LastUpdate;
            }
            set
            {
                t_LastUpdate = value;
            }
        }

        /// <summary>
        /// TRUE if this page was never updated
        /// </summary>
        internal new bool GetAncestorPathAlt()
        {
            return t_LastUpdate == DateTime.MinValue;
        }

        /// <summary>
        /// Taken from the first child, false if there is none
        /// </summary>
        internal new bool GetNameKey()
        {
            try
            {
                AcquireLock();
                return children.Count > 0 ? ((ResultPage)children[0]).ShowCompleted : false;
            }
            finally
            {
                ReleaseLock();
            }
        }

        /// <summary>
        /// Taken from the first child, false if there is none
        /// </summary>
        internal bool IsFirstChildSubtractive()
        {
            try
            {
                AcquireLock();
                return children.Count > 0 ? ((ResultPage)children[0]).OptimizeSubtractiveSearching : false;
            }
            finally
            {
                ReleaseLock();
            }
        }

        /// <summary>
        /// TRUE if this page is forced or any child is dirty
        /// </summary>
        internal bool AnyChildNeedsUpdate()
        {
            if (bForceSubtractive)
                return true;
            bool bRet = false;
            try
            {
                AcquireLock();
                foreach (ResultPage rp in children)
                {
                    if (rp.DirtyFlag)
                    {
                        bRet = true;
                        break;
                    }
                }
            }
            finally
            {
                ReleaseLock();
            }
            return bRet;
        }

        internal void SetForceSubtractive(bool value)
        {
            bForceSubtractive = value;
        }

        /// <summary>
        /// Page list filled in when the page was last formatted
        /// </summary>
        internal ArrayList GetPageList()
        {
            return listRespage;
        }

        internal bool GetNeedsRefresh()
        {
            return bNeedsRefresh;
        }

        internal void SetNeedsRefresh(bool value)
        {
            bNeedsRefresh = value;
        }

        internal bool GetIsUpdating()
        {
            return bIsUpdating;
        }

        internal void SetIsUpdating(bool value)
        {
            bIsUpdating = value;
        }

        internal bool GetIsSelected()
        {
            return bIsSelected;
        }

        internal void SetIsSelected(bool value)
        {
            bIsSelected = value;
        }

        #endregion // deserialized Properties

        #region XMLSerialized hidden properties

        /// <summary>
        /// Number of items found by the subtractive children
        /// </summary>
        [XmlIgnore]
        [FieldInfoAttribute("Subtractive items", typeof(int))]
        public int CountSubtracts
        {
            get
            {
                return subtracts.Count;
            }
        }
        #endregion // XML serialized hidden properties
    }
}
