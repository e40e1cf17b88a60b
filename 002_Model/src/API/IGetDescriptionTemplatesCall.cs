using System;
using eBay.SDK.Model;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for GetDescriptionTemplates.
	/// </summary>
	public interface IGetDescriptionTemplatesCall : IAPICall
	{
		/// <summary>
		/// Base call object, typed as IAPICall, which this interface also extends.
		/// </summary>
		IAPICall ApiCall { get; }
		
		/// <summary>
		/// Gets or sets the DateModified.
		/// </summary>
		DateTime DateModified { get; set; }

		/// <summary>
		/// Gets the theme templates.
		/// </summary>
		IThemeTemplateCollection ThemeTemplates { get; }

		/// <summary>
		/// Gets the layout templates.
		/// </summary>
		ILayoutTemplateCollection LayoutTemplates { get; }

		/// <summary>
		/// Gets the obsolete theme IDs.
		/// </summary>
		IIntCollection ObsoleteThemeIds { get; }

		/// <summary>
		/// Gets the obsolete layout IDs.
		/// </summary>
		IIntCollection ObsoleteLayoutIds { get; }

		/// <summary>
		/// Returns an int. The templates and the obsolete id lists come back through the get-only
		/// properties above.
		/// </summary>
		int GetDescriptionTemplates();
	}
}
