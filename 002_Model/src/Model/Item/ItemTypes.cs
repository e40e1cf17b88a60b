/*
 * ItemTypes numbers run 0, 1, 2, then 5 to 9, so 3 and 4 have no name; a default value reads as
 * Unknown.
 */
namespace eBay.SDK.Model.Item
{
	// ========================================================================================
	// ItemTypes
	// 
	// 
	// ----------------------------------------------------------------------------------------
	public enum ItemTypes
	{
		Unknown = 0,

		Auction,

		DutchAuction,

		LiveAuction = 5,

		Ad = 6,

		StoresFixedPrice = 7,

		PersonalOffer,

		BinOnly
	}
}
