using System.Collections;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for ISortableCollection.
	/// </summary>
	public interface ISortableCollection
	{
		void Sort();
		/// <summary>
		/// The overload takes a non-generic IComparer, so the comparer works on object.
		/// </summary>
		void Sort(IComparer comparer);
	}
}
