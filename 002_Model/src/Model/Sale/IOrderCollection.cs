/*
 * Typed IList of IOrder; the typed indexer and overloads sit over IList's object members, which
 * stay reachable through an IList reference.
 */
using System.Collections;

namespace eBay.SDK.Model.Sale
{
	public interface IOrderCollection : System.Collections.IList
	{
		new IOrder this[int index]{ get; set; }
		int Add(IOrder value);
		void AddRange(IOrder[] items);
		void AddRange(IOrderCollection items);
		bool Contains(IOrder value);
		void CopyTo(IOrder[] array, int index);
		int IndexOf(IOrder value);
		void Insert(int index, IOrder value);
		int ItemCount();
		IOrder ItemAt(int index);
		void Remove(IOrder value);
	}
}
