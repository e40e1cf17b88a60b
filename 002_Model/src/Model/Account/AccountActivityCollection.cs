using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace eBay.SDK.Model.Account
{
	/// <summary>
	/// Collection of account activities (entries).
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public sealed class AccountActivityCollection : CollectionBase, IAccountActivityCollection
	{
		public IAccountActivity this[int index] { get { return (IAccountActivity)InnerList[index]; } set { InnerList[index] = value; } }
		public int Add(IAccountActivity value) { return InnerList.Add(value); }
		public void AddRange(IAccountActivity[] items) { InnerList.AddRange(items); }
		public void AddRange(IAccountActivityCollection items) { InnerList.AddRange(items); }
		public bool Contains(IAccountActivity value) { return InnerList.Contains(value); }
		public void CopyTo(IAccountActivity[] array, int index) { InnerList.CopyTo(array, index); }
		public int IndexOf(IAccountActivity value) { return InnerList.IndexOf(value); }
		public void Insert(int index, IAccountActivity value) { InnerList.Insert(index, value); }
		public int ItemCount() { return InnerList.Count; }
		public IAccountActivity ItemAt(int index) { return (IAccountActivity)InnerList[index]; }
		public void Remove(IAccountActivity value) { InnerList.Remove(value); }
	}

	/// <summary>
	/// Collection of additional accounts.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	public sealed class AdditionalAccountCollection : CollectionBase, IAdditionalAccountCollection
	{
		public IAdditionalAccount this[int index] { get { return (IAdditionalAccount)InnerList[index]; } set { InnerList[index] = value; } }
		public int Add(IAdditionalAccount value) { return InnerList.Add(value); }
		public void AddRange(IAdditionalAccount[] items) { InnerList.AddRange(items); }
		public void AddRange(IAdditionalAccountCollection items) { InnerList.AddRange(items); }
		public bool Contains(IAdditionalAccount value) { return InnerList.Contains(value); }
		public void CopyTo(IAdditionalAccount[] array, int index) { InnerList.CopyTo(array, index); }
		public int IndexOf(IAdditionalAccount value) { return InnerList.IndexOf(value); }
		public void Insert(int index, IAdditionalAccount value) { InnerList.Insert(index, value); }
		public int ItemCount() { return InnerList.Count; }
		public IAdditionalAccount ItemAt(int index) { return (IAdditionalAccount)InnerList[index]; }
		public void Remove(IAdditionalAccount value) { InnerList.Remove(value); }
	}
}
