/*
 * Typed IList of ISale, used by IOrder.Sales; the object-typed IList members remain callable
 * through an IList reference.
 */
using System.Collections;

namespace eBay.SDK.Model.Sale
{
	public interface ISaleCollection : System.Collections.IList
	{
		new ISale this[int index]{ get; set; }
		int Add(ISale value);
		void AddRange(ISale[] items);
		void AddRange(ISaleCollection items);
		bool Contains(ISale value);
		void CopyTo(ISale[] array, int index);
		int IndexOf(ISale value);
		void Insert(int index, ISale value);
		int ItemCount();
		ISale ItemAt(int index);
		void Remove(ISale value);
	}
}
