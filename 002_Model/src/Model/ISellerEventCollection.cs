/*
 * A typed list of listing snapshots on the non-generic IList. The new members hide the
 * object-typed IList ones, and the GuidAttribute fixes the COM identity.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
    /// <summary>
    /// Summary description for ISellerEventCollection.
    /// </summary>
    [GuidAttribute("62762ed7-5626-4574-8a5b-76cdb09bf4d0")]
    public interface ISellerEventCollection : System.Collections.IList, System.Collections.ICollection
    {
        new ISellerEvent this[int index] { get; set; }
        /// <summary>
        /// Add returns an int, as IList.Add does.
        /// </summary>
        int Add(ISellerEvent value);
        void AddRange(ISellerEvent[] items);
        void AddRange(ISellerEventCollection items);
        new bool Contains(ISellerEvent value);
        new void CopyTo(ISellerEvent[] array, int index);
        new int IndexOf(ISellerEvent value);
        new void Insert(int index, ISellerEvent value);
        int ItemCount();
        ISellerEvent ItemAt(int index);
        new void Remove(ISellerEvent value);
    }
}
