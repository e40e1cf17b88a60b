/*
 * Keeps the set of hidden item IDs in a SortedList keyed by ID, guarded by a ReaderWriterLock, and
 * saves or restores it through XML serialization of the Items list. Items is only a transfer
 * buffer. PurgeExpired fills it with entries still inside the 90-day retention window, then
 * serializes the whole object. Load deserializes into it, and IndexLoadedItems moves the entries
 * into the sorted list and clears it. Hide and Unhide mark the list dirty, and a successful
 * PurgeExpired clears the mark.
 */
using System;
using System.Collections;
using System.Threading;
using System.Xml.Serialization;

namespace ZalvoTra {
    [XmlType("h")]
    [XmlInclude(typeof(HideItem))]
    public class HideList {
        /// <summary>
        /// Every member that touches hiddenItems takes this lock, except SyncRoot and
        /// IndexLoadedItems.
        /// </summary>
        private readonly ReaderWriterLock rwLock = new ReaderWriterLock();
        private readonly SortedList hiddenItems = new SortedList();
        /// <summary>
        /// An entry is retained while its End is later than now minus this span.
        /// </summary>
        private readonly TimeSpan retention = TimeSpan.FromDays(90);

        private ArrayList items = new ArrayList();
        private bool dirty;

        public HideList() {
        }

        /// <summary>
        /// SortedList.Add throws on a duplicate key, so hiding an ID that is already hidden throws.
        /// The finally block still releases the lock.
        /// </summary>
        internal void Hide(string a, DateTime b) {
            try {
                rwLock.AcquireWriterLock(Timeout.Infinite);
                hiddenItems.Add(a, new HideItem(a, b));
                dirty = true;
            }
            finally {
                rwLock.ReleaseWriterLock();
            }

            // The cached item is notified only after the writer lock is released, so subscribers
            // see a committed state.
            var item = ItemCache.Find(a, 0);
            item?.NotifySubscribers();
        }

        /// <summary>
        /// IDs that are already present are skipped, so duplicates in the input are harmless.
        /// Unlike Hide, this neither sets dirty nor notifies subscribers. Every element must be an
        /// eBayItem, or the cast in the foreach throws.
        /// </summary>
        internal void HideItems(ArrayList a) {
            try {
                rwLock.AcquireWriterLock(Timeout.Infinite);
                foreach (eBayItem eBayItem in a) {
                    var itemId = eBayItem.ItemID;
                    if (hiddenItems.IndexOfKey(itemId) == -1) {
                        hiddenItems.Add(itemId, new HideItem(itemId, eBayItem.EndTime));
                    }
                }
            }
            finally {
                rwLock.ReleaseWriterLock();
            }
        }

        internal void Unhide(string a) {
            try {
                rwLock.AcquireWriterLock(Timeout.Infinite);
                // Removing a missing key leaves the list unchanged, but dirty is still set.
                hiddenItems.Remove(a);
                dirty = true;
            }
            finally {
                rwLock.ReleaseWriterLock();
            }
        }

        internal bool IsHidden(string a) {
            try {
                rwLock.AcquireReaderLock(Timeout.Infinite);
                return hiddenItems.IndexOfKey(a) != -1;
            }
            finally {
                rwLock.ReleaseReaderLock();
            }
        }

        internal int Count() {
            var num = 0;
            try {
                rwLock.AcquireReaderLock(Timeout.Infinite);
                num = hiddenItems.Count;
            }
            finally {
                rwLock.ReleaseReaderLock();
            }

            return num;
        }

        /// <summary>
        /// Partitions entries by End against now minus 90 days. For example, at day 100 an item
        /// that ended on day 5 (95 days ago) is expired, and one that ended on day 20 is kept. The
        /// object is serialized while items holds only the kept entries. Expired ones leave
        /// hiddenItems only after the save succeeds. If the save throws, the exception is logged,
        /// the expired entries stay, and dirty stays true.
        /// </summary>
        internal void PurgeExpired() {
            try {
                rwLock.AcquireWriterLock(Timeout.Infinite);
                var dateTime = DateTime.Now;
                // items is rebuilt from scratch on every call, so the saved snapshot holds only
                // this pass's survivors.
                items.Clear();
                var arrayList = new ArrayList();
                foreach (HideItem hideItem in hiddenItems.Values) {
                    if (hideItem.End > dateTime - retention) {
                        items.Add(hideItem);
                    }
                    else {
                        arrayList.Add(hideItem);
                    }
                }

                var fileName = StringDecoder.Decode("ᓑᒗᓌᓏᓐ");
                SerializationHelper.EncryptObject(this, typeof(HideList), StorageLocation.Local, ref fileName);
                foreach (HideItem hideItem in arrayList) {
                    hiddenItems.Remove(hideItem.ItemId);
                }

                dirty = false;
            }
            catch (Exception ex) {
                Logger.LogError(StringDecoder.Decode("ᒱᓒᓍᓎᒵᓒᓜᓝᒉᒼᓎᓛᓒᓊᓕᓒᓣᓎᒉᓏᓊᓒᓕᓎᓍᒣᒉ") + ex.Message);
            }
            finally {
                rwLock.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// Tries local storage first, and falls back to the managed folder only when that fails. A
        /// null result from DecryptObject fails at IndexLoadedItems and is caught like any other
        /// error. When both sources fail, a new empty list is returned, so the result is never
        /// null.
        /// </summary>
        internal static HideList Load() {
            HideList hideList = null;
            try {
                hideList = (HideList)SerializationHelper.DecryptObject(typeof(HideList), StorageLocation.Local,
                    StringDecoder.Decode("ᓑᒗᓌᓏᓐ"));
                hideList.IndexLoadedItems();
            }
            catch (Exception ex) {
                Logger.LogWarning(StringDecoder.Decode("ᒱᓒᓍᓎᒵᓒᓜᓝᒗᒭᓎᓜᓎᓛᒉᓏᓊᓒᓕᓎᓍᒣᒉ") + ex.Message);
            }

            if (hideList == null) {
                try {
                    hideList = (HideList)SerializationHelper.DecryptObject(typeof(HideList), StorageLocation.Managed,
                        AppPaths.ManagedFolder + StringDecoder.Decode("ᓑᒗᓌᓏᓐ"));
                    hideList.IndexLoadedItems();
                }
                catch (Exception ex) {
                    Logger.LogWarning(StringDecoder.Decode("ᒱᓒᓍᓎᒵᓒᓜᓝᒗᒭᓎᓜᓎᓛᒿᒜᒣᒉ") + ex.Message);
                }

                if (hideList == null) {
                    hideList = new HideList();
                }
            }

            return hideList;
        }

        /// <summary>
        /// The XML serializer reads and writes entries through this property, so it matters only
        /// around PurgeExpired and Load.
        /// </summary>
        [XmlElement(typeof(HideItem), ElementName = "HideItem")]
        public ArrayList Items {
            get => items;
            set => items = value;
        }

        /// <summary>
        /// Returns the sorted list's own sync object. This is a different object from rwLock, which
        /// the other members lock on.
        /// </summary>
        internal object SyncRoot() {
            return hiddenItems.SyncRoot;
        }

        /// <summary>
        /// Called only from Load, before the instance is shared, so it runs without rwLock. The
        /// index advances only when an entry is kept, because RemoveAt shifts later entries down.
        /// An End exactly at the cutoff is dropped, which matches the strict test in PurgeExpired.
        /// Duplicate IDs in the loaded data make Add throw, which sends Load to its next fallback.
        /// </summary>
        private void IndexLoadedItems() {
            var dateTime = DateTime.Now;
            var index = 0;
            while (index < items.Count) {
                var hideItem = (HideItem)items[index];
                if (hideItem.End <= dateTime - retention) {
                    items.RemoveAt(index);
                }
                else {
                    ++index;
                }
            }

            foreach (HideItem hideItem in items) {
                hiddenItems.Add(hideItem.ItemId, hideItem);
            }

            items.Clear();
        }

        internal bool IsDirty() {
            return dirty;
        }
    }
}
