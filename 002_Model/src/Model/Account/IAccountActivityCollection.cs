/*
 * A typed list of account activity entries built on the non-generic IList. The same list works
 * through the object-typed IList calls and through members that take and return IAccountActivity.
 * The GuidAttribute gives the interface a fixed identity for COM.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Account
{
    /// <summary>
    /// Interface of the AccountActivityCollection class.
    /// </summary>
    [GuidAttribute("ed0cfee2-05b6-4016-8ce9-c2ec795f86ba")]
    public interface IAccountActivityCollection : System.Collections.IList, System.Collections.ICollection
    {
        /// <summary>
        /// The new keyword hides the object-typed IList indexer; a caller holding the list as IList
        /// still reaches the object version.
        /// </summary>
        new IAccountActivity this[int index] { get; set; }
        int Add(IAccountActivity value);
        void AddRange(IAccountActivity[] items);
        void AddRange(IAccountActivityCollection items);
        new bool Contains(IAccountActivity value);
        new void CopyTo(IAccountActivity[] array, int index);
        new int IndexOf(IAccountActivity value);
        new void Insert(int index, IAccountActivity value);
        int ItemCount();
        IAccountActivity ItemAt(int index);
        new void Remove(IAccountActivity value);
    }
}
