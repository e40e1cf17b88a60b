/*
 * Typed IList of IShippingServiceOption, used by ICheckoutDetailsData and IShippingRate for two
 * separate lists each. The typed indexer hides IList's object indexer, which stays reachable
 * through an IList reference.
 */
using System.Collections;

namespace eBay.SDK.Model.Sale
{
    public interface IShippingServiceOptionCollection : System.Collections.IList
    {
        new IShippingServiceOption this[int index]{ get; set; }
        int Add(IShippingServiceOption value);
        void AddRange(IShippingServiceOption[] items);
        void AddRange(IShippingServiceOptionCollection items);
        bool Contains(IShippingServiceOption value);
        void CopyTo(IShippingServiceOption[] array, int index);
        int IndexOf(IShippingServiceOption value);
        void Insert(int index, IShippingServiceOption value);
        int ItemCount();
        IShippingServiceOption ItemAt(int index);
        void Remove(IShippingServiceOption value);
    }
}
