namespace eBay.SDK.API
{
	/// <summary>
	/// Role of the requesting user in a dispute returned by GetUserDisputes.
	/// </summary>
	public enum DisputeUserTypes
	{
		Buyer = 1,
		Seller = 2
	}
}
