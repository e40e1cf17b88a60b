using eBay.SDK.Model;
namespace eBay.SDK.API
{
	/// <summary>
	/// interface for EndItem call
	/// </summary>
	public interface IEndItemCall : IAPICall
	{
		/// <summary>
		/// Base call object, typed as IAPICall, which this interface also extends.
		/// </summary>
		IAPICall ApiCall { get; }
		ItemEndCode EndCode { get; set; }
		string ItemId { get; set; }
		System.DateTime EndItem();
	}
}
