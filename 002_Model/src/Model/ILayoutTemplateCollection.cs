/*
 * Defines a typed list of layout templates over the non-generic IList. Its indexer and Add,
 * Contains, IndexOf, Insert and Remove take ILayoutTemplate, and ItemCount with ItemAt expose
 * count and position.
 */
using System.Collections;

namespace eBay.SDK.Model
{
    public interface ILayoutTemplateCollection : IList, ICollection, IEnumerable
    {
        ILayoutTemplate this[int index] { get; set; }
        int Add(ILayoutTemplate value);
        /// <summary>
        /// AddRange accepts an array or another template collection.
        /// </summary>
        void AddRange(ILayoutTemplate[] items);
        void AddRange(ILayoutTemplateCollection items);
        bool Contains(ILayoutTemplate value);
        void CopyTo(ILayoutTemplate[] array, int index);
        int IndexOf(ILayoutTemplate value);
        void Insert(int index, ILayoutTemplate value);
        int ItemCount();
        ILayoutTemplate ItemAt(int index);
        void Remove(ILayoutTemplate value);
    }
}
