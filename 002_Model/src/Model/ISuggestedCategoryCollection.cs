/*
 * A typed list of suggested categories on the non-generic IList. The new members hide the
 * object-typed IList ones, and the GuidAttribute fixes the COM identity.
 */
using System.Runtime.InteropServices;
namespace eBay.SDK.Model
{
	#region members of ISuggestedCategoryCollection
	[GuidAttribute("4cc4c8cf-e287-49df-8521-c653dad6b808")]
	public interface ISuggestedCategoryCollection : System.Collections.IList, System.Collections.ICollection
	{
		new ISuggestedCategory this[int index] { get; set; }
		int Add(ISuggestedCategory value);
		void AddRange(ISuggestedCategory[] items);
		void AddRange(ISuggestedCategoryCollection items);
		new bool Contains(ISuggestedCategory value);
		new void CopyTo(ISuggestedCategory[] array, int index);
		new int IndexOf(ISuggestedCategory value);
		new void Insert(int index, ISuggestedCategory value);
		int ItemCount();
		ISuggestedCategory ItemAt(int index);
		new void Remove(ISuggestedCategory value);
	}
	#endregion
}
