/*
 * Defines a typed list of key-value pairs over the non-generic IList. Besides positional access
 * and the typed list members, it adds Find, which looks up an entry by its key string.
 */
using System;
using System.Collections;

namespace eBay.SDK.Model
{
    public interface IKeyValueCollection : IList, ICollection, IEnumerable
    {
        IKeyValue this[int index] { get; set; }
        int Add(IKeyValue value);
        /// <summary>
        /// AddRange accepts an array or another key-value collection.
        /// </summary>
        void AddRange(IKeyValue[] items);
        void AddRange(IKeyValueCollection items);
        bool Contains(IKeyValue value);
        void CopyTo(IKeyValue[] array, int index);
        int IndexOf(IKeyValue value);
        void Insert(int index, IKeyValue value);
        int ItemCount();
        IKeyValue ItemAt(int index);
        void Remove(IKeyValue value);
        IKeyValue Find(String key);
    }
}
