using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace ZalvoTra
{
    // A keyed node of a cache.
    public class CacheNode
    {
        object key;
        internal CacheNode(object key) { this.key = key; }
        internal object GetKey() { return key; }
        internal void SetKey(object value) { key = value; }
    }

    // A cache node with its value.
    public class CacheEntry : CacheNode
    {
        object body;
        internal CacheEntry(object key, object body) : base(key) { this.body = body; }
        internal object GetBody() { return body; }
        internal void SetBody(object value) { body = value; }
    }

    // The entries of an AssociativeCache, most recently used first (Enqueue puts at the head, Dequeue takes the oldest).
    public class LinkedEntries : IEnumerable
    {
        readonly LinkedList<CacheNode> list = new LinkedList<CacheNode>();
        readonly Mutex mutex = new Mutex();

        internal void AcquireLock() { mutex.WaitOne(); }
        internal void ReleaseLock() { mutex.ReleaseMutex(); }
        internal int GetCount() { return list.Count; }
        internal CacheNode GetHead() { return list.First == null ? null : list.First.Value; }
        internal void Enqueue(CacheNode node) { list.AddFirst(node); }
        internal void Remove(CacheNode node) { list.Remove(node); }
        internal CacheNode Dequeue()
        {
            CacheNode last = list.Last.Value;
            list.RemoveLast();
            return last;
        }
        internal CacheNode Find(object key)
        {
            foreach (CacheNode node in list)
                if (key.Equals(node.GetKey())) return node;
            return null;
        }
        public IEnumerator GetEnumerator() { return new List<CacheNode>(list).GetEnumerator(); }
    }
}
