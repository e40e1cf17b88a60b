/*
 * Typed IList of IItem values. The new indexer and the IItem overloads sit over the object-typed
 * IList members, which remain callable through an IList reference.
 */
using System.Collections;

namespace eBay.SDK.Model.Item
{
	public interface IItemCollection : System.Collections.IList
	{
		new IItem this[int index]{ get; set; }
		int Add(IItem value);
		void AddRange(IItem[] items);
		void AddRange(IItemCollection items);
		bool Contains(IItem value);
		void CopyTo(IItem[] array, int index);
		int IndexOf(IItem value);
		void Insert(int index, IItem value);
		int ItemCount();
		IItem ItemAt(int index);
		void Remove(IItem value);
	}
}
