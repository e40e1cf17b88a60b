/*
 * Defines a typed list of characteristic sets over the non-generic IList. The indexer, Add,
 * Contains, IndexOf, Insert, Remove and CopyTo take or return ICharacteristicSet instead of
 * object.
 */
using System.Collections;

namespace eBay.SDK.Model
{
    public interface ICharacteristicSetCollection : IList, ICollection, IEnumerable
    {
        ICharacteristicSet this[int index] { get; set; }
        int Add(ICharacteristicSet value);
        void AddRange(ICharacteristicSet[] items);
        /// <summary>
        /// One AddRange overload takes an array, the other another collection of this type.
        /// </summary>
        void AddRange(ICharacteristicSetCollection items);
        bool Contains(ICharacteristicSet value);
        void CopyTo(ICharacteristicSet[] array, int index);
        int IndexOf(ICharacteristicSet value);
        void Insert(int index, ICharacteristicSet value);
        int ItemCount();
        ICharacteristicSet ItemAt(int index);
        void Remove(ICharacteristicSet value);
    }
}
