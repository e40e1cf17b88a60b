/*
 * A typed list of return-URL entries built on the non-generic IList. The new members hide the
 * object-typed IList ones, and the GuidAttribute fixes the COM identity.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
	/// <summary>
	/// IReturnUrlEntryCollection
	/// </summary>
	[GuidAttribute("C9EAB63B-1270-45f3-A85D-071A52294CB7")]
	public interface IReturnUrlEntryCollection : System.Collections.IList, System.Collections.ICollection
	{
		#region members of IReturnURLEntryCollection
		new IReturnUrlEntry this[int index] { get; set; }
		/// <summary>
		/// AddRange accepts an array or another IReturnUrlEntryCollection.
		/// </summary>
		int Add(IReturnUrlEntry value);
		void AddRange(IReturnUrlEntry[] items);
		void AddRange(IReturnUrlEntryCollection items);
		new bool Contains(IReturnUrlEntry value);
		new void CopyTo(IReturnUrlEntry[] array, int index);
		new int IndexOf(IReturnUrlEntry value);
		new void Insert(int index, IReturnUrlEntry value);
		int ItemCount();
		IReturnUrlEntry ItemAt(int index);
		new void Remove(IReturnUrlEntry value);
		#endregion


	}
}
