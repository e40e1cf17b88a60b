/*
 * A typed list of received member messages on the non-generic IList. The GuidAttribute fixes its
 * COM identity.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for IMemberMessageReceivedCollection.
	/// </summary>
	[GuidAttribute("08d78ca8-9f48-4a3f-8e8b-9aea28e877cf")]
	public interface IMemberMessageReceivedCollection : System.Collections.IList, System.Collections.ICollection
	{
		new IMemberMessageReceived this[int index] { get; set; }
		/// <summary>
		/// Add, Contains, IndexOf, Insert and Remove take an IMemberMessageReceived. The hidden
		/// IList versions still take object.
		/// </summary>
		int Add(IMemberMessageReceived value);
		void AddRange(IMemberMessageReceived[] items);
		void AddRange(IMemberMessageReceivedCollection items);
		new bool Contains(IMemberMessageReceived value);
		new void CopyTo(IMemberMessageReceived[] array, int index);
		new int IndexOf(IMemberMessageReceived value);
		new void Insert(int index, IMemberMessageReceived value);
		int ItemCount();
		IMemberMessageReceived ItemAt(int index);
		new void Remove(IMemberMessageReceived value);
	}
}
