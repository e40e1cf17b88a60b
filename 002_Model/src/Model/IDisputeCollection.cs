/*
 * Defines a typed list of disputes over the non-generic IList, with typed indexer, add, search,
 * insert and remove members.
 */
using System.Collections;

namespace eBay.SDK.Model
{
    public interface IDisputeCollection : IList, ICollection, IEnumerable
    {
        IDispute this[int index] { get; set; }
        int Add(IDispute value);
        /// <summary>
        /// AddRange accepts an array or another dispute collection.
        /// </summary>
        void AddRange(IDispute[] items);
        void AddRange(IDisputeCollection items);
        bool Contains(IDispute value);
        void CopyTo(IDispute[] array, int index);
        int IndexOf(IDispute value);
        void Insert(int index, IDispute value);
        int ItemCount();
        IDispute ItemAt(int index);
        void Remove(IDispute value);
    }
}
