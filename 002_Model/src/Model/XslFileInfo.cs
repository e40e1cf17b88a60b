/*
 * Holds an XSL stylesheet's version, file name and text as plain settable values with no change
 * tracking, plus a typed list of such entries. XslFileInfoCollection keeps IXslFileInfo references
 * in CollectionBase's inner list, and its add, lookup and remove members pass straight through to
 * that list.
 */
using System;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for XslFileInfo.
	/// </summary>
	[Serializable()]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class XslFileInfo : IXslFileInfo
	{
		private int mVersion;
		private string mFileName;
		private string mXslText;

		public XslFileInfo()
		{}
		public int Version
		{
			get { return mVersion; }
			set { mVersion = value; }
		}
		public string FileName
		{
			get { return mFileName; }
			set { mFileName = value; }
		}
		public string XslText
		{
			get { return mXslText; }
			set { mXslText = value; }
		}

	}

	[Serializable()]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class XslFileInfoCollection : System.Collections.CollectionBase, IXslFileInfoCollection
	{
		public XslFileInfoCollection()
		{}
		/// <summary>
		/// Both copying constructors go through AddRange, so a null argument throws; the collection
		/// overload also needs an argument that implements ICollection.
		/// </summary>
		public XslFileInfoCollection(IXslFileInfo[] value)
		{
			this.AddRange(value);
		}
		public XslFileInfoCollection(IXslFileInfoCollection value)
		{
			this.AddRange(value);
		}

		#region IXslFileInfoCollection Members
		public IXslFileInfo this[int index]
		{
			get { return (IXslFileInfo) InnerList[index]; }
			set { InnerList[index] = value; }
		}

		/// <summary>
		/// Returns the appended element's index; duplicates and null are accepted.
		/// </summary>
		public int Add(IXslFileInfo value)
		{
			return(InnerList.Add(value));
		}

		public void AddRange(IXslFileInfo[] items)
		{
			InnerList.AddRange(items);
		}

		public void AddRange(IXslFileInfoCollection items)
		{
			InnerList.AddRange((System.Collections.ICollection)items);
		}

		/// <summary>
		/// Lookups and Remove use Equals on the stored references; Remove ignores a value that is
		/// not present.
		/// </summary>
		public bool Contains(IXslFileInfo value)
		{
			return InnerList.Contains (value);
		}

		public void CopyTo(IXslFileInfo[] array, int index)
		{
			InnerList.CopyTo(array, index);
		}

		public int IndexOf(IXslFileInfo value)
		{
			return(InnerList.IndexOf(value));
		}

		public void Insert(int index, IXslFileInfo value)
		{
			InnerList.Insert(index, value);
		}

		public int ItemCount()
		{
			return InnerList.Count;
		}

		public IXslFileInfo ItemAt(int index)
		{
			return (IXslFileInfo) InnerList[index];
		}

		public void Remove(IXslFileInfo value)
		{
			InnerList.Remove (value);
		}
		#endregion
	}
}
