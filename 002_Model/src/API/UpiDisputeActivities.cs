namespace eBay.SDK.API
{
	/// <summary>
	/// Activities on an unpaid item dispute.
	/// </summary>
	public enum UpiDisputeActivities
	{
		RespondToDispute = 11,
		CompleteTheTransaction = 13,
		CloseDispute = 15,
		/// <summary>
		/// Declared last but valued 14, between 13 and 15, and 12 is unused. Values are not in
		/// declaration order.
		/// </summary>
		WithdrawUPI = 14
	}
}
