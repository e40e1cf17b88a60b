/*
 * Typed IList of IShippingRate. AddRange accepts either an array or another
 * IShippingRateCollection, and the object-typed IList members remain callable through an IList
 * reference.
 */
using System.Collections;

namespace eBay.SDK.Model.Sale
{
    public interface IShippingRateCollection : System.Collections.IList
    {
        new IShippingRate this[int index]{ get; set; }
        int Add(IShippingRate value);
        void AddRange(IShippingRate[] items);
        void AddRange(IShippingRateCollection items);
        bool Contains(IShippingRate value);
        void CopyTo(IShippingRate[] array, int index);
        int IndexOf(IShippingRate value);
        void Insert(int index, IShippingRate value);
        int ItemCount();
        IShippingRate ItemAt(int index);
        void Remove(IShippingRate value);
    }
}
