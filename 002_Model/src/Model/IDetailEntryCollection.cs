/*
 * Defines a typed list of detail entries over the non-generic IList. An IDetail holds one of these
 * as its EntryList.
 */
using System.Collections;

namespace eBay.SDK.Model
{
    public interface IDetailEntryCollection : IList, ICollection, IEnumerable
    {
        IDetailEntry this[int index] { get; set; }
        /// <summary>
        /// Returns an int, as IList.Add does, giving the added entry's position.
        /// </summary>
        int Add(IDetailEntry value);
        void AddRange(IDetailEntry[] items);
        void AddRange(IDetailEntryCollection items);
        bool Contains(IDetailEntry value);
        void CopyTo(IDetailEntry[] array, int index);
        int IndexOf(IDetailEntry value);
        void Insert(int index, IDetailEntry value);
        int ItemCount();
        IDetailEntry ItemAt(int index);
        void Remove(IDetailEntry value);
    }
}
