/*
 * One theme template: its group and own ids, name, image URL, and five HTML fragments named for
 * the top, user cell top, user content, user cell bottom and bottom. It also offers Clone and a
 * read-only ModifiedProperties list.
 */
using System.Runtime.InteropServices;

namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for IThemeTemplate.
	/// </summary>
    [GuidAttribute("baa9aede-e756-4199-9747-380d8c20b5e0")]
    public interface IThemeTemplate
	{
		#region properties of IThemeTemplate
		IThemeTemplate Clone();
		IStringCollection ModifiedProperties { get; }
		
		int GroupId { get; set; }
		int Id { get; set; }
		string Name {get; set; }
		string ImageUrl { get; set; }
		string ThemeHtmlTop { get; set; }
		string ThemeHtmlUserCellTop { get; set; }
		string ThemeHtmlUserContent { get; set; }
		string ThemeHtmlUserCellBottom { get; set; }
		string ThemeHtmlBottom { get; set; }
		#endregion
	}
}
