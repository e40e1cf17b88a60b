using eBay.SDK.Model;

namespace eBay.SDK.API
{
	public enum SetReturnUrlActions
	{
		/// <summary>
		/// Add is 0, so a default action value appends rather than updates or deletes.
		/// </summary>
		Add = 0, //The SetReturnURL call appends a RUName and a URL as a new return URL pair value in the collection.
		Update,  //The SetReturnURL call updates a RUName and a URL return URL pair value in the collection.
		Delete   //The SetReturnURL call  removes a RUName and a URL return URL pair value from the collection.
	}

    /// <summary>
    /// Interface for SetReturnURL call.
    /// </summary>
	public interface ISetReturnURLCall : IAPICall
	{
		IAPICall ApiCall { get; }
		void SetReturnURL(SetReturnUrlActions action, IReturnUrlEntry entry);
		string ApplicationDisplayName { get; set; }
	}
}
