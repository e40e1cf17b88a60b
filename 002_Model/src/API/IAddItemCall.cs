using eBay.SDK.Model;
using eBay.SDK.Model.Item;

namespace eBay.SDK.API
{
	/// <summary>
	/// Interface for AddItem call.
	/// </summary>
	public interface IAddItemCall : IAPICall
	{
		IAPICall ApiCall { get; }
		IItem ItemToAdd { get; set; }
		IPictureService PictureService { get; set; }
		IStringCollection PictureFiles { get; set; }
		string GalleryPictureFile { get; set; }
		bool CategoryMappingAllowed { get; set; }
		bool AttributesUpdated { get; }
		bool CategoryIdUpdated { get; }
		bool Category2IdUpdated { get; }
		System.Guid GenerateGUID();
		string DuplicateItemId { get; }
		bool ListedByRequestAppId { get; }
		StringCollection MatchingProducts { get; }
		IFees AddItem();
	}
}
