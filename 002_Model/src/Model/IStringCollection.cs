/*
 * A typed string list on IList. Besides the usual typed members, it declares AddUnique and two
 * ToString overloads, one of which takes a delimiter.
 */
using System.Collections;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for IStringCollection.
	/// </summary>
	public interface IStringCollection : System.Collections.IList, System.Collections.ICollection
	{
		new string this[int index] { get; set; }
		int Add(string value);
		int AddUnique(string value);
		void AddRange(string[] items);
		void AddRange(IStringCollection items);
		new bool Contains(string value);
		new void CopyTo(string[] array, int index);
		new int IndexOf(string value);
		new void Insert(int index, string value);
		int ItemCount();
		string ItemAt(int index);
		new void Remove(string value);
		string ToString();
		string ToString(string demiliter);
	}
}
