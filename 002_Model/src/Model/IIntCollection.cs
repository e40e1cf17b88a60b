/*
 * Defines a typed list of integers over the non-generic IList. The typed members take int
 * directly, while IList's object members work with boxed values.
 */
using System.Collections;

namespace eBay.SDK.Model
{
    public interface IIntCollection : IList, ICollection, IEnumerable
    {
        int this[int index] { get; set; }
        int Add(int value);
        void AddRange(int[] items);
        void AddRange(IIntCollection items);
        bool Contains(int value);
        void CopyTo(int[] array, int index);
        int IndexOf(int value);
        void Insert(int index, int value);
        int ItemCount();
        int ItemAt(int index);
        /// <summary>
        /// Remove finds and removes by value, unlike IList.RemoveAt, which takes a position; with
        /// int elements both take an int, so the two are easy to confuse.
        /// </summary>
        void Remove(int value);
    }
}
