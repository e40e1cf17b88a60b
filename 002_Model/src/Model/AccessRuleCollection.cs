/*
 * A typed list of IAccessRule objects built on CollectionBase. Every member forwards to InnerList,
 * so items keep their insertion order, and duplicates and null entries are accepted.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using eBay.SDK.Configuration;

namespace eBay.SDK.Model {
	/// <summary>
	/// Defines the fields and behavior of the AccessRuleCollection class.
	/// </summary>
	[Serializable()]
	[ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
	public sealed class AccessRuleCollection : 
		System.Collections.CollectionBase, IAccessRuleCollection {
		#region Constructors

		public AccessRuleCollection() {
		}

		public AccessRuleCollection(IAccessRule[] value) {
			AddRange(value);
		}

		public AccessRuleCollection(IAccessRuleCollection value) {
			AddRange(value);
		}

		#endregion

		#region IAccessRuleCollection Members

		/// <summary>
		/// For an index outside 0..Count-1 the indexer throws ArgumentOutOfRangeException, as
		/// ArrayList does, whereas ItemAt below returns null.
		/// </summary>
		public IAccessRule this[int index] {
			get { return (IAccessRule)InnerList[index]; }
			set { InnerList[index] = value; }
		}

		/// <summary>
		/// Returns the zero-based position of the new item, which equals the count before the call;
		/// for example, 2 when the list already held two rules.
		/// </summary>
		public int Add(IAccessRule value) {
			return InnerList.Add(value);
		}

		public void AddRange(IAccessRule[] items) {
			InnerList.AddRange(items);
		}

		public void AddRange(IAccessRuleCollection items) {
			InnerList.AddRange(items);
		}

		public bool Contains(IAccessRule value) {
			return InnerList.Contains(value);
		}

		public void CopyTo(IAccessRule[] array, int index) {
			InnerList.CopyTo(array, index);
		}

		public int IndexOf(IAccessRule value) {
			return InnerList.IndexOf(value);
		}

		public void Insert(int index, IAccessRule value) {
			InnerList.Insert(index, value);
		}

		/// <summary>
		/// Returns the how many items are in the array.
		/// </summary>
		/// <returns></returns>
		public int ItemCount() {
			return this.Count;
		}

		/// <summary>
		/// Returns specific item from the array.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public IAccessRule ItemAt(int index) {
			// An out-of-range index gives null instead of an exception. With three rules,
			// ItemAt(3) and ItemAt(-1) both return null, while ItemAt(2) returns the last rule.
			if ( index >= this.Count || index < 0 ) { 
				return null; 
			} else {
				return this[index];
			}
		}

		/// <summary>
		/// Removes only the first item equal to value, and does nothing when no item matches.
		/// </summary>
		public void Remove(IAccessRule value) {
			InnerList.Remove(value);
		}

		#endregion
	}
}
