namespace eBay.SDK.Model
{
	/// <summary>
	/// Summary description for MemberMessageStatus.
	/// </summary>
	public enum MemberMessageStatusEnum
	{
		/// <summary>
		/// None is -1, so default(MemberMessageStatusEnum) is Unanswered, not None.
		/// </summary>
		None=-1,
		Unanswered=0,
		Answered=1,
		Deleted=2,
	}
}
