using System.Collections;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
	/// <summary>
	/// LayoutTemplateCollection is a collection of ILayoutTemplate.
	/// It is a subclass of System.Collections.CollectionBase.
	/// It supports Add(), AddRange(), Contains(), CopyTo,IndexOf, Insert, and Remove() just
	/// like an System.Collections.ArrayList.
	/// In addition, it also supports some convenient method such as
	/// 1. constructor with ILayoutTemplate arrray
	/// 2. constructor with ILayoutTemplateCollection
	/// 3. AddRange() with an ILayoutTemplate array
	/// 4. AddRange() with an ILayoutTemplateCollection
	/// </summary>
	[ClassInterfaceAttribute(ClassInterfaceType.AutoDispatch)]
	[System.Serializable]
	public sealed class LayoutTemplateCollection : CollectionBase, ILayoutTemplateCollection
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public LayoutTemplateCollection()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="value">An array of ILayoutTemplate</param>
		public LayoutTemplateCollection(ILayoutTemplate[] value)
		{
			// ArrayList.AddRange throws ArgumentNullException on a null array. Array order is
			// kept.
			this.AddRange(value);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="value">ILayoutTemplateCollection instance</param>
		public LayoutTemplateCollection(ILayoutTemplateCollection value)
		{
			// The template objects are shared with value rather than cloned; ILayoutTemplate.Clone
			// is not called.
			this.AddRange(value);
		}

		/// <summary>
		/// Indexer
		/// </summary>
		public ILayoutTemplate this[int index]
		{
			// Uses InnerList, so the CollectionBase OnValidate and OnSet hooks are skipped.
			get { return (ILayoutTemplate) this.InnerList[index]; }
			set { this.InnerList[index] = value; }
		}

		/// <summary>
		/// Add
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Add(ILayoutTemplate value)
		{
			// Returns the new entry's index, which is Count - 1 after the call.
			return this.InnerList.Add(value);
		}

		/// <summary>
		/// AddRange
		/// </summary>
		/// <param name="items"></param>
		public void AddRange(ILayoutTemplate[] items)
		{
			this.InnerList.AddRange(items);
		}

		/// <summary>
		/// AddRange
		/// </summary>
		/// <param name="items"></param>
		public void AddRange(ILayoutTemplateCollection items)
		{
			this.InnerList.AddRange(items);
		}

		/// <summary>
		/// COntains
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool Contains(ILayoutTemplate value)
		{
			// Equality is Equals on the template object, not a comparison of Id.
			return this.InnerList.Contains(value);
		}

		/// <summary>
		/// CopyTo
		/// </summary>
		/// <param name="array"></param>
		/// <param name="index"></param>
		public void CopyTo(ILayoutTemplate[] array, int index)
		{
			// index is the start position in array, which must have room for Count entries from
			// there.
			this.InnerList.CopyTo(array, index);
		}

		/// <summary>
		/// IndexOf
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public int IndexOf(ILayoutTemplate value)
		{
			return this.InnerList.IndexOf(value);
		}

		/// <summary>
		/// Insert
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		public void Insert(int index, ILayoutTemplate value)
		{
			this.InnerList.Insert(index, value);
		}

		/// <summary>
		/// ItemCount
		/// </summary>
		/// <returns></returns>
		public int ItemCount()
		{
			// Gives the same value as CollectionBase.Count.
			return this.InnerList.Count;
		}

		/// <summary>
		/// ItemAt
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public ILayoutTemplate ItemAt(int index)
		{
			return  (ILayoutTemplate) this.InnerList[index];
		}

		/// <summary>
		/// Remove
		/// </summary>
		/// <param name="value"></param>
		public void Remove(ILayoutTemplate value)
		{
			// Only the first equal entry is removed. Absent values are ignored.
			this.InnerList.Remove(value);
		}
	}
}
