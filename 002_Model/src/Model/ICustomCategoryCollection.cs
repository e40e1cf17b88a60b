/*
 * Defines a typed list of custom categories over the non-generic IList. Its typed indexer and
 * members take ICustomCategory, while ItemCount and ItemAt offer count and positional access as
 * methods.
 */
using System.Collections;

namespace eBay.SDK.Model
{
    public interface ICustomCategoryCollection : IList, ICollection, IEnumerable
    {
        ICustomCategory this[int index] { get; set; }
        int Add(ICustomCategory value);
        void AddRange(ICustomCategory[] items);
        /// <summary>
        /// AddRange accepts an array or another custom category collection.
        /// </summary>
        void AddRange(ICustomCategoryCollection items);
        bool Contains(ICustomCategory value);
        void CopyTo(ICustomCategory[] array, int index);
        int IndexOf(ICustomCategory value);
        void Insert(int index, ICustomCategory value);
        int ItemCount();
        ICustomCategory ItemAt(int index);
        void Remove(ICustomCategory value);
    }
}
