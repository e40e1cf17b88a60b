namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for AddToItemDescription call.
	/// </summary>
	public interface IAddToItemDescriptionCall : eBay.SDK.API.IAPICall
	{
		/// <summary>
		/// Base call object, typed as IAPICall, which this interface also extends.
		/// </summary>
		IAPICall ApiCall { get; }
		string ItemId { get; set; }
		string Description { get; set; }
		void AddToItemDescription();
	}
}
