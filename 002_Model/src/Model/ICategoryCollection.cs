/*
 * Defines a typed list of categories over IList. ItemCount and ItemAt give the count and
 * positional access as plain methods, beside the inherited Count and indexer.
 */
using System.Collections;

namespace eBay.SDK.Model
{
    public interface ICategoryCollection : IList, ICollection, IEnumerable
    {
        ICategory this[int index] { get; set; }
        int Add(ICategory value);
        void AddRange(ICategory[] items);
        void AddRange(ICategoryCollection items);
        bool Contains(ICategory value);
        void CopyTo(ICategory[] array, int index);
        int IndexOf(ICategory value);
        void Insert(int index, ICategory value);
        int ItemCount();
        ICategory ItemAt(int index);
        void Remove(ICategory value);
    }
}
