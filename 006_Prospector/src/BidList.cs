/*
 * Holds a set of bids keyed by item id in a SortedList, guarded by that list's SyncRoot monitor,
 * plus an ArrayList mirror used for serialization. LoadBids reads the persisted object, drops
 * expired or unrecoverable entries and builds the keyed index from the mirror, while SaveBids
 * copies the index back into the mirror before writing it. Calls that change bids set the dirty
 * flag and raise BidChangedHandler with a code: 0 for a new key, 1 for an overwrite, 2 for a
 * removal or clear and 3 from NotifyBidUpdated. A bid's BidWatcher is interrupted when the bid is
 * overwritten and aborted when it is removed.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using eBay.Service;

namespace ZalvoTra
{
  [System.Xml.Serialization.XmlInclude(typeof(Bid))]
  public partial class BidList
  {
    #region class members
    /// <summary>
    /// Serialized mirror of the bids; it matches m_hash only after BuildIndex or inside SaveBids,
    /// and other calls do not touch it.
    /// </summary>
    private ArrayList m_list = new ArrayList();
    /// <summary>
    /// Keyed by ItemId string; its SyncRoot is the lock for every bid access here, including
    /// LockBids and UnlockBids.
    /// </summary>
    private SortedList m_hash = new SortedList();
    /// <summary>
    /// Set by SetBid, ClearBids and RemoveBid; cleared only after a save completes without
    /// throwing.
    /// </summary>
    private bool m_bDirty;
    /// <summary>
    /// Starts one year before construction, so GetList initially reports bids that ended up to a
    /// year ago.
    /// </summary>
    private DateTime m_lastCleanup = DateTime.Now - TimeSpan.FromDays(365);
    private BidChangedHandler m_bidChanged;
    #endregion

    #region constructors and destructors
    public BidList()
    {
    }
    #endregion

    #region class properties
    /// <summary>
    /// Read and written through XmlSerializer; the setter replaces the mirror without rebuilding
    /// the index.
    /// </summary>
    public ArrayList Items
    {
      get
      {
        return m_list;
      }

      set
      {
        m_list = value;
      }
    }

    internal ArrayList GetItemList()
    {
      return m_list;
    }

    internal void SetItemList(ArrayList list)
    {
      m_list = list;
    }

    public DateTime EarliestDate
    {
      get
      {
        return m_lastCleanup;
      }

      set
      {
        m_lastCleanup = value;
      }
    }

    internal DateTime GetEarliestDate()
    {
      return m_lastCleanup;
    }

    internal void SetEarliestDate(DateTime date)
    {
      m_lastCleanup = date;
    }
    #endregion

    #region class events and delegates
    /// <summary>
    /// change is the numeric code described above, and bid is the affected Bid.
    /// </summary>
    internal delegate void BidChangedHandler(object sender, UInt32 change, object bid);

    /// <summary>
    /// Synchronized locks on this instance, not on SyncRoot, so adding and removing handlers is
    /// serialized only against each other.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    internal void AddBidChangedHandler(BidChangedHandler handler)
    {
      m_bidChanged += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    internal void RemoveBidChangedHandler(BidChangedHandler handler)
    {
      m_bidChanged -= handler;
    }
    #endregion

    #region public interfaces
    /// <summary>
    /// A key is present only if its value is non-null, because the SortedList indexer returns null
    /// for a missing key.
    /// </summary>
    internal bool ContainsBid(string key)
    {
      bool result = false;
      Monitor.Enter(m_hash.SyncRoot);
      try
      {
        result = !(m_hash[key] == null);
      }
      finally
      {
        Monitor.Exit(m_hash.SyncRoot);
      }

      return result;
    }

    internal object GetBid(object key)
    {
      object result = null;
      Monitor.Enter(m_hash.SyncRoot);
      try
      {
        result = m_hash[(string)key];
      }
      finally
      {
        Monitor.Exit(m_hash.SyncRoot);
      }

      return result;
    }

    /// <summary>
    /// Inserts a new bid, or merges into the existing Bid object so that references held elsewhere
    /// stay valid.
    /// </summary>
    internal void SetBid(object key, object value)
    {
      string itemId = (string)key;
      Bid bid = (Bid)value;
      if (bid == null)
      {
        throw new ArgumentNullException(StringDecoder.Decode("ᒷᓞᓕᓕᒉᓋᓒᓍᒉᓊᓜᓜᓒᓐᓗᓎᓍ"));
      }

      Bid currentBid = null;
      Monitor.Enter(m_hash.SyncRoot);
      try
      {
        currentBid = (Bid)m_hash[itemId];
        if (currentBid == null)
        {
          m_hash[itemId] = bid;
          if (m_bidChanged != null) m_bidChanged(this, 0, bid);
        }
        else
        {
          // After copying, the merged bid is re-enabled and its notes and outbid-notice flag are
          // reset before its watcher is interrupted.
          currentBid.CopyFrom(bid);
          currentBid.Enabled = true;
          currentBid.Notes = "";
          currentBid.OutbidNoticeSent = false;
          BidWatcher watcher = currentBid.GetScheduler();
          if (watcher != null)
          {
            watcher.Interrupt();
          }
          // Handlers run while the hash lock is still held.
          if (m_bidChanged != null) m_bidChanged(this, 1, currentBid);
        }

        m_bDirty = true;
      }
      finally
      {
        Monitor.Exit(m_hash.SyncRoot);
      }
    }

    /// <summary>
    /// Iterates a snapshot taken by GetBids, aborting each watcher and raising code 2 before the
    /// index is emptied.
    /// </summary>
    internal void ClearBids()
    {
      ArrayList list = GetBids(false);
      BidWatcher watcher;
      Monitor.Enter(m_hash.SyncRoot);
      try
      {
        foreach (Bid bid in list)
        {
          watcher = bid.GetScheduler();
          if (watcher != null)
          {
            watcher.Abort();
          }
          if (m_bidChanged != null) m_bidChanged(this, 2, bid);
        }
        m_hash.Clear();
        m_bDirty = true;
      }
      finally
      {
        Monitor.Exit(m_hash.SyncRoot);
      }
    }

    internal void RemoveBid(string itemID)
    {
      Bid bid = null;
      BidWatcher watcher;
      Monitor.Enter(m_hash.SyncRoot);
      try
      {
        bid = (Bid)m_hash[itemID];
        if (null != bid)
        {
          m_hash.Remove(itemID);
          m_bDirty = true;
        }
      }
      finally
      {
        Monitor.Exit(m_hash.SyncRoot);
      }

      // Unlike ClearBids, the watcher abort and the event happen after the lock is released.
      if (null != bid)
      {
        watcher = bid.GetScheduler();
        if (watcher != null)
        {
          watcher.Abort();
        }
        if (m_bidChanged != null) m_bidChanged(this, 2, bid);
      }
    }

    internal int BidCount()
      {
        int result;

        Monitor.Enter(m_hash.SyncRoot);
        try
        {
          result = m_hash.Count;
        }
        finally
        {
          Monitor.Exit(m_hash.SyncRoot);
        }

        return result;
      }

    /// <summary>
    /// Runs only when bRunning is true, and bRunning is only read. It aborts each bid's watcher but
    /// keeps the bids and raises no event.
    /// </summary>
    internal void ReleaseTimers(object obj, ProspectorSettings p, ref bool bRunning)
    {
      if (!bRunning)
      {
        return;
      }

      ArrayList list = GetBids(false);
      if (null != list)
      {
        BidWatcher watcher;
        foreach (Bid bid in list)
        {
          watcher = bid.GetScheduler();
          if (watcher != null)
          {
            watcher.Abort();
          }
        }
      }
    }

    /// <summary>
    /// Returns the item ids of bids ending no earlier than 30 s before m_lastCleanup; with
    /// m_lastCleanup at 12:00:00, a bid ending at 11:59:45 is included and one ending at 11:59:29
    /// is not.
    /// </summary>
    internal ArrayList GetList()
    {
      ArrayList list = new ArrayList();
      DateTime start = m_lastCleanup - TimeSpan.FromSeconds(30);

      Monitor.Enter(m_hash.SyncRoot);
      try
      {
        foreach (Bid bid in m_hash.Values)
        {
          if (bid.End >= start)
            list.Add(bid.ItemId);
        }
      }
      finally
      {
        Monitor.Exit(m_hash.SyncRoot);
      }

      Logger.LogDebug(string.Format(StringDecoder.Decode("ᒲᓝᓎᓖᒲᓍᓜᓈᒲᓝᓎᓖᓜᒮᓗᓍᓒᓗᓐᒪᓏᓝᓎᓛᒵᓊᓜᓝᒼᓑᓞᓝᓍᓘᓠᓗᒣᒉᓞᓙᓍᓊᓝᓒᓗᓐᒉᓤᒙᓦᒉᓒᓝᓎᓖᓜᒉᓏᓛᓘᓖᒉᓤᒚᓦᒉᓤᒛᓦ"), list.Count, start.ToLongDateString(), start.ToLongTimeString()));

      return list;
    }

    internal ArrayList GetAllBids()
    {
      return GetBids(true);
    }

    /// <summary>
    /// Copies the values under the lock and sorts outside it; unsorted results follow the
    /// SortedList key order.
    /// </summary>
    internal ArrayList GetBids(bool bSort)
    {
      ArrayList list = new ArrayList();

      Monitor.Enter(m_hash.SyncRoot);
      try
      {
        foreach (Bid bid in m_hash.Values)
        {
          list.Add(bid);
        }
      }
      finally
      {
        Monitor.Exit(m_hash.SyncRoot);
      }

      if (bSort == true)
      {
        Bid.EndTimeComparer compare = new Bid.EndTimeComparer();
        list.Sort(compare);
      }

      return list;
    }

    /// <summary>
    /// Returns a live enumerator without locking; changing the hash during enumeration throws
    /// InvalidOperationException, which holding LockBids around its use prevents.
    /// </summary>
    internal IDictionaryEnumerator GetBidEnumerator()
    {
      return m_hash.GetEnumerator();
    }

    /// <summary>
    /// Among bids in the group, the one matching winningBid has the winner's group reset with
    /// false, and bids ending later than the winner get a note and a reset with true. Bids ending
    /// at or before the winner are skipped without notification.
    /// </summary>
    internal void ResolveGroupConflict(string strBidGroup, Bid winningBid)
    {
      Monitor.Enter(m_hash.SyncRoot);
      try
      {
        foreach (Bid bid in m_hash.Values)
        {
          if (string.Equals(bid.BidGroup, strBidGroup))
          {
            if (bid.MatchesBid(winningBid))
            {
              winningBid.AppendToNotes(StringDecoder.Decode("ᓀᓒᓗᓗᓒᓗᓐᒉᓋᓒᓍᒉᓏᓘᓛᒉᓋᓒᓍᒉᓐᓛᓘᓞᓙᒉᒋ") + Regex.Replace(strBidGroup, StringDecoder.Decode("ᒏ"), StringDecoder.Decode("ᒏᒏ")) + StringDecoder.Decode("ᒋ"));
              winningBid.ResetBidGroup(false);
            }
            else if (bid.End > winningBid.End)
            {
              bid.AppendToNotes(StringDecoder.Decode("ᒭᓒᓜᓊᓋᓕᓎᓍᒉᓋᓢᒉᓠᓒᓗᒉᓒᓗᒉᓋᓒᓍᒉᓐᓛᓘᓞᓙᒉᒋ") + Regex.Replace(strBidGroup, StringDecoder.Decode("ᒏ"), StringDecoder.Decode("ᒏᒏ")) + StringDecoder.Decode("ᒋ"));
              bid.ResetBidGroup(true);
            }
            else
              continue;

            NotifyBidUpdated(bid);
          }
        }
      }
      finally
      {
        Monitor.Exit(m_hash.SyncRoot);
      }

      // The message is shown after the lock is released.
      ShowBidGroupMessage(strBidGroup, winningBid);
    }

    internal void NotifyBidUpdated(Bid bid)
    {
      if (m_bidChanged != null) m_bidChanged(this, 3, bid);
    }

    private delegate void BidGroupHandler(string bidGroup, Bid winningBid);
    /// <summary>
    /// When called off the UI thread, it re-posts itself through BeginInvoke, so the message box is
    /// always shown on the UI thread and the caller does not wait for it.
    /// </summary>
    private void ShowBidGroupMessage(string strBidGroup, Bid winningBid)
    {
      Prospector prospector = Prospector.ActiveInstance;

      if (!prospector.InvokeRequired)
      {
        StringBuilder sb = new StringBuilder();
        sb.Append(StringDecoder.Decode("ᒫᓒᓍᒉᓐᓛᓘᓞᓙᒉᒋ"));
        sb.Append(Regex.Replace(strBidGroup, StringDecoder.Decode("ᒏ"), StringDecoder.Decode("ᒏᒏ")));
        sb.Append(StringDecoder.Decode("ᒋᒉᓑᓊᓜᒉᓋᓎᓎᓗᒉᓌᓘᓖᓙᓕᓎᓝᓎᓍᒉᓠᓒᓝᓑᒉᒉᑳ"));
        sb.Append(StringDecoder.Decode("ᓝᓑᓎᒉᓠᓒᓗᓗᓒᓗᓐᒉᓘᓏᒉᓒᓝᓎᓖᒉᒌ"));
        sb.Append(winningBid.ItemId);
        sb.Append(StringDecoder.Decode("ᒗᑳᑳ"));
        sb.Append(StringDecoder.Decode("ᒸᓝᓑᓎᓛᒉᓋᓒᓍᓜᒉᓋᓎᓕᓘᓗᓐᓒᓗᓐᒉᓝᓘᒉᓝᓑᓎᒉᓜᓊᓖᓎᒉᓐᓛᓘᓞᓙᒉᓠᓒᓕᓕᒉᓋᓎᒉᒉᑳ"));
        sb.Append(StringDecoder.Decode("ᓍᓒᓜᓊᓋᓕᓎᓍᒕᒉᓊᓗᓍᒉᓢᓘᓞᒉᓌᓊᓗᒉᓛᓎᓞᓜᓎᒉᓝᓑᓎᒉᓜᓊᓖᓎᒉᓋᓒᓍᒉᓐᓛᓘᓞᓙᑳ"));
        sb.Append(StringDecoder.Decode("ᓒᓖᓖᓎᓍᓒᓊᓝᓎᓕᓢᒗᑳ"));

        MessageBox.Show(prospector, sb.ToString(), StringDecoder.Decode("ᒫᓒᓍᒉᒰᓛᓘᓞᓙᒉᒬᓘᓖᓙᓕᓎᓝᓎ"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      else
      {
        prospector.BeginInvoke(new BidGroupHandler(ShowBidGroupMessage), new object[] { strBidGroup, winningBid });
      }
    }

    /// <summary>
    /// Must be paired with UnlockBids on the same thread, or Monitor.Exit throws
    /// SynchronizationLockException. Because the monitor is reentrant, the holding thread may still
    /// call the other methods.
    /// </summary>
    internal void LockBids()
    {
      Monitor.Enter(m_hash.SyncRoot);
    }

    internal void UnlockBids()
    {
      Monitor.Exit(m_hash.SyncRoot);
    }

    /// <summary>
    /// Distinct non-empty group names, in the order each first appears in key order.
    /// </summary>
    internal ArrayList GetBidGroups()
    {
      ArrayList groupList = new ArrayList();

      ArrayList list = GetBids(false);
      string group;
      foreach (Bid bid in list)
      {
        group = bid.BidGroup;
        if (0 < group.Length && !groupList.Contains(group))
        {
          groupList.Add(group);
        }
      }
      return groupList;
    }

    /// <summary>
    /// Matches with string.Equals, so an empty strBidGroup selects enabled bids whose group is
    /// empty; results are sorted by end time.
    /// </summary>
    internal ArrayList GetEnabledBidsInGroup(string strBidGroup)
    {
      ArrayList groupList = new ArrayList();

      ArrayList itemIds = GetAllBids();
      string bidGroup;
      foreach (Bid item in itemIds)
      {
        bidGroup = item.BidGroup;
        if (string.Equals(strBidGroup, bidGroup) && item.Enabled)
        {
          groupList.Add(item);
        }
      }

      return groupList;
    }

    /// <summary>
    /// Returns false with item set when an enabled group bid ends within 15.5 s of endTime
    /// (10:00:15 against 10:00:00 matches, 10:00:16 does not), and true with a null item otherwise.
    /// </summary>
    internal bool TryFindEndingBid(string strBidGroup, DateTime endTime, out Bid item)
    {
      item = null;

      ArrayList list = GetEnabledBidsInGroup(strBidGroup);
      TimeSpan ts;
      foreach (Bid bid in list)
      {
        ts = bid.End - endTime;
        if (Math.Abs(ts.TotalSeconds) < 15.5)
        {
          item = bid;
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Exceptions are logged and swallowed, leaving m_bDirty true so the bids still count as
    /// unsaved.
    /// </summary>
    internal void SaveBids()
    {
      try
      {
        Monitor.Enter(m_hash.SyncRoot);
        try
        {
          m_list.Clear();
          foreach (Bid bid in m_hash.Values)
          {
            m_list.Add(bid);
          }

          PersistenceHelper.SaveWithBackup(this, typeof(BidList), StringDecoder.Decode("ᓋᓕᒗᓌᓏᓐ"), SerializationHelper.EncryptByDefault(), false);

          m_bDirty = false;
        }
        finally
        {
          Monitor.Exit(m_hash.SyncRoot);
        }
      }
      catch (Exception e)
      {
        Logger.LogError(StringDecoder.Decode("ᒫᒵᒗᒼᓎᓛᒉᓏᓊᓒᓕᓎᓍᒣᒉ") + e.Message);
      }
    }

    /// <summary>
    /// A null or non-BidList load result yields a new empty list; p supplies the expiration window.
    /// </summary>
    internal static BidList LoadBids(ProspectorSettings p)
    {
      BidList items = PersistenceHelper.LoadObject(typeof(BidList), StringDecoder.Decode("ᓋᓕᒗᓌᓏᓐ")) as BidList;
      if (null != items)
      {
        items.RemoveExpiredBids(p);
        items.BuildIndex();
      }
      else
      {
        items = new BidList();
      }

      return items;
    }
    #endregion

    #region implementation details
    /// <summary>
    /// Cutoff is now minus WatchedItemExpiration days, so with 30 any bid that ended over 30 days
    /// ago is dropped. Bids of Invalid type are re-initialized from their item and dropped if that
    /// fails.
    /// </summary>
    private void RemoveExpiredBids(ProspectorSettings p)
    {
      DateTime dtMin = DateTime.Now;
      int iDays = (int)p.WatchedItemExpiration;
      dtMin = dtMin.AddDays(0 - iDays);

      // i advances only in the keep branch, so after a removal the next bid slides into slot i,
      // and a re-initialized bid is examined again.
      for (int i = 0; i < m_list.Count; )
      {
        bool bRun;
        Bid bid = (Bid)m_list[i];
        if (bid.End < dtMin)
        {
          m_list.RemoveAt(i);
        }
        else if (Bid.eBidType.Invalid == bid.BidType)
        {
          bRun = bid.InitializeFromItem();
          if (!bRun)
          {
            m_list.RemoveAt(i);
          }
        }
        else
        {
          i++;
        }
      }
    }

    /// <summary>
    /// With duplicate ItemIds, the later list entry replaces the earlier one in the index.
    /// </summary>
    private void BuildIndex()
    {
      foreach (Bid item in m_list)
      {
        m_hash[item.ItemId] = item;
      }
    }

    internal bool IsDirty
    {
      get { return m_bDirty; }
    }
    #endregion
  }
}
