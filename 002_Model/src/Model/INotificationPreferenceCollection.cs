/*
 * A typed list of notification preferences on the non-generic IList. The GuidAttribute fixes its
 * COM identity.
 */
using System.Collections;
using System.Runtime.InteropServices;
namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for INotificationPreferenceCollection.
	/// </summary>
	[GuidAttribute("d6e86233-e445-4e8c-8e25-221c99121f8e")]
	public interface INotificationPreferenceCollection : System.Collections.IList, System.Collections.ICollection
	{
		/// <summary>
		/// Hides the object-typed IList indexer, so reading an element returns an
		/// INotificationPreference directly.
		/// </summary>
		new INotificationPreference this[int index] { get; set; }
		int Add(INotificationPreference value);
		void AddRange(INotificationPreference[] items);
		void AddRange(INotificationPreferenceCollection items);
		new bool Contains(INotificationPreference value);
		new void CopyTo(INotificationPreference[] array, int index);
		new int IndexOf(INotificationPreference value);
		new void Insert(int index, INotificationPreference value);
		int ItemCount();
		INotificationPreference ItemAt(int index);
		new void Remove(INotificationPreference value);
	}
}
