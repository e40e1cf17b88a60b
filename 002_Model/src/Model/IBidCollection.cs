/*
 * Defines a typed list of bids over the non-generic IList, with typed indexer, search, insert and
 * remove members.
 */
using System.Collections;

namespace eBay.SDK.Model
{
    public interface IBidCollection : IList, ICollection, IEnumerable
    {
        IBid this[int index] { get; set; }
        int Add(IBid value);
        void AddRange(IBid[] items);
        /// <summary>
        /// AddRange accepts either a plain array of bids or another bid collection.
        /// </summary>
        void AddRange(IBidCollection items);
        bool Contains(IBid value);
        void CopyTo(IBid[] array, int index);
        int IndexOf(IBid value);
        void Insert(int index, IBid value);
        int ItemCount();
        IBid ItemAt(int index);
        void Remove(IBid value);
    }
}
