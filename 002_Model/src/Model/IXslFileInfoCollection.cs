/*
 * A typed list of XSL file infos on the non-generic IList. The new members hide the object-typed
 * IList ones, and the GuidAttribute fixes the COM identity.
 */
using System.Collections;
using System.Runtime.InteropServices;
namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for IXslFileInfoCollection.
	/// </summary>
	[GuidAttribute("adf2b1af-13e3-487b-80e8-c07ee92f8850")]
	public interface IXslFileInfoCollection : System.Collections.IList, System.Collections.ICollection
	{
		new IXslFileInfo this[int index] { get; set; }
		int Add(IXslFileInfo value);
		void AddRange(IXslFileInfo[] items);
		void AddRange(IXslFileInfoCollection items);
		new bool Contains(IXslFileInfo value);
		new void CopyTo(IXslFileInfo[] array, int index);
		new int IndexOf(IXslFileInfo value);
		new void Insert(int index, IXslFileInfo value);
		int ItemCount();
		IXslFileInfo ItemAt(int index);
		new void Remove(IXslFileInfo value);
	}
}
