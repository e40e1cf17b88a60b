/*
 * A typed list of posted member messages over the non-generic IList. The fixed COM GUID keeps the
 * interface's identity the same for COM clients.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for IMemberMessagePostedCollection.
	/// </summary>
	[GuidAttribute("0F17389A-5C0E-4bca-AB8C-38B1C3E68992")]
	public interface IMemberMessagePostedCollection : System.Collections.IList, System.Collections.ICollection
	{
		/// <summary>
		/// This indexer hides the object-typed IList indexer; assigning through it takes an
		/// IMemberMessagePosted.
		/// </summary>
		new IMemberMessagePosted this[int index] { get; set; }
		int Add(IMemberMessagePosted value);
		void AddRange(IMemberMessagePosted[] items);
		void AddRange(IMemberMessagePostedCollection items);
		new bool Contains(IMemberMessagePosted value);
		new void CopyTo(IMemberMessagePosted[] array, int index);
		new int IndexOf(IMemberMessagePosted value);
		new void Insert(int index, IMemberMessagePosted value);
		int ItemCount();
		IMemberMessagePosted ItemAt(int index);
		new void Remove(IMemberMessagePosted value);
	}
}
