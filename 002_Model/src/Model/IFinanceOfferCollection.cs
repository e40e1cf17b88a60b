/*
 * Defines a typed list of finance offers over the non-generic IList. Its indexer and members take
 * IFinanceOffer, and ItemCount and ItemAt give count and position access as methods.
 */
using System.Collections;

namespace eBay.SDK.Model
{
    public interface IFinanceOfferCollection : IList, ICollection, IEnumerable
    {
        IFinanceOffer this[int index] { get; set; }
        int Add(IFinanceOffer value);
        /// <summary>
        /// AddRange accepts an array or another finance offer collection.
        /// </summary>
        void AddRange(IFinanceOffer[] items);
        void AddRange(IFinanceOfferCollection items);
        bool Contains(IFinanceOffer value);
        void CopyTo(IFinanceOffer[] array, int index);
        int IndexOf(IFinanceOffer value);
        void Insert(int index, IFinanceOffer value);
        int ItemCount();
        IFinanceOffer ItemAt(int index);
        void Remove(IFinanceOffer value);
    }
}
