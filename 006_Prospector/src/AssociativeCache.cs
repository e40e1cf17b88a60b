/*
 * Keeps a bounded key-to-value cache on a LinkedEntries list. Writes take the list's lock, then
 * move or add the entry, then evict from the Dequeue end until the count is back within capacity.
 * Reads scan the list linearly and may reorder the entry they hit. Keys match by Equals, so a
 * missing key and a stored null value both read back as null.
 */
using System;
using System.Collections.Generic;

namespace ZalvoTra
{
    public class AssociativeCache
    {
        private int cacheCapacity;
        internal LinkedEntries entries = new LinkedEntries();
        /// <summary>
        /// When false, reads leave the entry order unchanged, so only writes decide which entry is
        /// evicted next.
        /// </summary>
        private bool bMruOnRead = true;

        public AssociativeCache()
        {
            // bMruOnRead keeps its initializer value of true here.
            cacheCapacity = 300;
        }

        public AssociativeCache(int nCapacity)
        {
            cacheCapacity = nCapacity;
            bMruOnRead = true;
        }

        public AssociativeCache(int nCapacity, bool bMruOnRead)
        {
            cacheCapacity = nCapacity;
            this.bMruOnRead = bMruOnRead;
        }

        public object this[object key]
        {
            get
            {
                System.Collections.IEnumerator ie = entries.GetEnumerator();
                CacheEntry cn = null;
                bool bFound = false;
                object ret = null;
                while ( ie.MoveNext() )
                {
                    cn = (CacheEntry)ie.Current;
                    // Linear scan, O(n) per read; the first entry whose key Equals the argument
                    // wins.
                    if ( cn.GetKey().Equals(key) )
                    {
                        bFound = true;
                        break;
                    }
                }
                if ( bFound )
                {
                    if ( cn != entries.GetHead() && bMruOnRead )
                    {
                        entries.Remove(cn);
                        entries.Enqueue(cn);
                    }
                    ret = cn.GetBody();
                }
                return ret;
            }
            set
            {
                try
                {
                    AcquireLock();
                    CacheEntry cn = (CacheEntry)entries.Find(key);
                    if ( cn != null )
                    {
                        if ( cn != entries.GetHead() )
                        {
                            entries.Remove(cn);
                            entries.Enqueue(cn);
                        }
                        cn.SetBody(value);
                    }
                    else
                    {
                        entries.Enqueue(new CacheEntry(key, value));
                    }
                    // Example: with capacity 2 holding A and B, setting a new key C enqueues it
                    // (count 3), so one Dequeue evicts an entry and the count returns to 2. With a
                    // capacity of 0, the list is empty after every write.
                    while ( entries.GetCount() > cacheCapacity )
                    {
                        // Each evicted entry has its key and body cleared, so it no longer holds
                        // the cached objects.
                        cn = (CacheEntry)entries.Dequeue();
                        ((CacheNode)cn).SetKey(null);
                        cn.SetBody(null);
                    }
                }
                finally
                {
                    ReleaseLock();
                }
            }
        }

        public void AcquireLock()
        {
            entries.AcquireLock();
        }

        public void ReleaseLock()
        {
            entries.ReleaseLock();
        }
    }

}
