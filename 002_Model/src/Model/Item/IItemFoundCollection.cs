/*
 * Same typed-list shape as IItemCollection but for IItemFound. The second AddRange takes another
 * IItemFoundCollection, not an IItemCollection, even though IItemFound extends IItem.
 */
using System.Collections;

namespace eBay.SDK.Model.Item
{
	public interface IItemFoundCollection : System.Collections.IList
	{
		new IItemFound this[int index]{ get; set; }
		int Add(IItemFound value);
		void AddRange(IItemFound[] items);
		void AddRange(IItemFoundCollection items);
		bool Contains(IItemFound value);
		void CopyTo(IItemFound[] array, int index);
		int IndexOf(IItemFound value);
		void Insert(int index, IItemFound value);
		int ItemCount();
		IItemFound ItemAt(int index);
		void Remove(IItemFound value);
	}
}
