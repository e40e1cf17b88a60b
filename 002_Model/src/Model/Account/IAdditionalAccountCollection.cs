/*
 * A typed list of additional accounts on the non-generic IList. The new members hide the
 * object-typed IList ones, so callers get IAdditionalAccount values without casting.
 */
using System.Collections;

namespace eBay.SDK.Model.Account
{
    /// <summary>
    /// Summary description for IAdditionalAccountCollection.
    /// </summary>
    public interface IAdditionalAccountCollection : System.Collections.IList, System.Collections.ICollection
    {
        new IAdditionalAccount this[int index] { get; set; }
        int Add(IAdditionalAccount value);
        /// <summary>
        /// AddRange accepts either an array or another IAdditionalAccountCollection.
        /// </summary>
        void AddRange(IAdditionalAccount[] items);
        void AddRange(IAdditionalAccountCollection items);
        new bool Contains(IAdditionalAccount value);
        new void CopyTo(IAdditionalAccount[] array, int index);
        new int IndexOf(IAdditionalAccount value);
        new void Insert(int index, IAdditionalAccount value);
        int ItemCount();
        IAdditionalAccount ItemAt(int index);
        new void Remove(IAdditionalAccount value);
    }
}
