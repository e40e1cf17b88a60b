/*
 * Defines a typed list of details over the non-generic IList. It adds FindByName, which looks up a
 * detail by its name string.
 */
using System;
using System.Collections;

namespace eBay.SDK.Model
{
    public interface IDetailCollection : IList, ICollection, IEnumerable
    {
        IDetail this[int index] { get; set; }
        int Add(IDetail value);
        /// <summary>
        /// AddRange accepts an array or another detail collection.
        /// </summary>
        void AddRange(IDetail[] items);
        void AddRange(IDetailCollection items);
        bool Contains(IDetail value);
        void CopyTo(IDetail[] array, int index);
        int IndexOf(IDetail value);
        void Insert(int index, IDetail value);
        int ItemCount();
        IDetail ItemAt(int index);
        void Remove(IDetail value);
        IDetail FindByName(String value);
    }
}
