/*
 * Defines a typed list of external transactions over the non-generic IList. The indexer, Add,
 * Contains, IndexOf, Insert, Remove and CopyTo take or return IExternalTransaction instead of
 * object.
 */
using System.Collections;

namespace eBay.SDK.Model
{
    public interface IExternalTransactionCollection : IList, ICollection, IEnumerable
    {
        IExternalTransaction this[int index] { get; set; }
        int Add(IExternalTransaction value);
        /// <summary>
        /// AddRange accepts either an array or another collection of this type.
        /// </summary>
        void AddRange(IExternalTransaction[] items);
        void AddRange(IExternalTransactionCollection items);
        bool Contains(IExternalTransaction value);
        void CopyTo(IExternalTransaction[] array, int index);
        int IndexOf(IExternalTransaction value);
        void Insert(int index, IExternalTransaction value);
        int ItemCount();
        IExternalTransaction ItemAt(int index);
        void Remove(IExternalTransaction value);
    }
}
