/*
 * A typed list of theme templates on the non-generic IList. The new members hide the object-typed
 * IList ones, and the GuidAttribute fixes the COM identity.
 */
using System.Collections;
using System.Runtime.InteropServices;
namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for IThemeTemplateCollection.
	/// </summary>
	[GuidAttribute("9f1b4038-f5c3-488d-9818-2a21f820a595")]
	public interface IThemeTemplateCollection : System.Collections.IList, System.Collections.ICollection
	{
		new IThemeTemplate this[int index] { get; set; }
		int Add(IThemeTemplate value);
		void AddRange(IThemeTemplate[] items);
		void AddRange(IThemeTemplateCollection items);
		new bool Contains(IThemeTemplate value);
		new void CopyTo(IThemeTemplate[] array, int index);
		new int IndexOf(IThemeTemplate value);
		new void Insert(int index, IThemeTemplate value);
		int ItemCount();
		IThemeTemplate ItemAt(int index);
		new void Remove(IThemeTemplate value);
	}
}
