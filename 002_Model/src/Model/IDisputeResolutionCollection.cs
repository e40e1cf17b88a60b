/*
 * Defines a typed list of dispute resolutions over the non-generic IList; IDispute.Resolutions
 * holds one. Typed members take IDisputeResolution, and ItemCount with ItemAt give count and
 * positional access.
 */
using System.Collections;

namespace eBay.SDK.Model
{
    public interface IDisputeResolutionCollection : IList, ICollection, IEnumerable
    {
        IDisputeResolution this[int index] { get; set; }
        int Add(IDisputeResolution value);
        /// <summary>
        /// AddRange accepts an array or another resolution collection.
        /// </summary>
        void AddRange(IDisputeResolution[] items);
        void AddRange(IDisputeResolutionCollection items);
        bool Contains(IDisputeResolution value);
        void CopyTo(IDisputeResolution[] array, int index);
        int IndexOf(IDisputeResolution value);
        void Insert(int index, IDisputeResolution value);
        int ItemCount();
        IDisputeResolution ItemAt(int index);
        void Remove(IDisputeResolution value);
    }
}
