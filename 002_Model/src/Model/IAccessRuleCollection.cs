/*
 * Defines a typed list of access rules on top of the non-generic IList. Callers get IAccessRule
 * back from the indexer and pass it to Add, Insert and Remove. AddRange accepts an array or
 * another collection of the same kind.
 */
using System.Collections;

namespace eBay.SDK.Model
{
    public interface IAccessRuleCollection : IList, ICollection, IEnumerable
    {
        IAccessRule this[int index] { get; set; }
        /// <summary>
        /// Returns an int, like IList.Add, which gives the position of the added element.
        /// </summary>
        int Add(IAccessRule value);
        void AddRange(IAccessRule[] items);
        void AddRange(IAccessRuleCollection items);
        bool Contains(IAccessRule value);
        void CopyTo(IAccessRule[] array, int index);
        int IndexOf(IAccessRule value);
        void Insert(int index, IAccessRule value);
        int ItemCount();
        IAccessRule ItemAt(int index);
        void Remove(IAccessRule value);
    }
}
