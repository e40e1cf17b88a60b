/*
 * Orders DictionaryEntry items by their int Value, largest first, by comparing y's value against
 * x's.
 */
using System.Collections;

/// <summary>
/// 按值（整数）降序排列字典项。
/// </summary>
internal class DescendingValueComparer : IComparer
{
	public int Compare(object x, object y)
	{
		DictionaryEntry de1 = (DictionaryEntry)x;
		DictionaryEntry de2 = (DictionaryEntry)y;
		int first = (int)de1.Value;
		return ((int)de2.Value).CompareTo(first);
	}
}
