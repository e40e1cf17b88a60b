/*
 * Typed IList of IMyEBayItem with the same shape as the other collections here; ItemCount and
 * ItemAt sit alongside IList's Count and indexer.
 */
using System.Collections;

namespace eBay.SDK.Model.Item
{
	public interface IMyEBayItemCollection : System.Collections.IList
	{
		new IMyEBayItem this[int index]{ get; set; }
		int Add(IMyEBayItem value);
		void AddRange(IMyEBayItem[] items);
		void AddRange(IMyEBayItemCollection items);
		bool Contains(IMyEBayItem value);
		void CopyTo(IMyEBayItem[] array, int index);
		int IndexOf(IMyEBayItem value);
		void Insert(int index, IMyEBayItem value);
		int ItemCount();
		IMyEBayItem ItemAt(int index);
		void Remove(IMyEBayItem value);
	}
}
