/*
 * Defines a typed list of dispute messages over the non-generic IList; IDispute.Messages is one of
 * these. Its indexer, Add, Insert and Remove take IDisputeMessage.
 */
using System.Collections;

namespace eBay.SDK.Model
{
    public interface IDisputeMessageCollection : IList, ICollection, IEnumerable
    {
        IDisputeMessage this[int index] { get; set; }
        int Add(IDisputeMessage value);
        /// <summary>
        /// AddRange accepts an array or another message collection.
        /// </summary>
        void AddRange(IDisputeMessage[] items);
        void AddRange(IDisputeMessageCollection items);
        bool Contains(IDisputeMessage value);
        void CopyTo(IDisputeMessage[] array, int index);
        int IndexOf(IDisputeMessage value);
        void Insert(int index, IDisputeMessage value);
        int ItemCount();
        IDisputeMessage ItemAt(int index);
        void Remove(IDisputeMessage value);
    }
}
