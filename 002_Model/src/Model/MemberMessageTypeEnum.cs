/*
 * Both enums have None = 0. MemberMessageTypeEnum jumps to ResponseToQuestion = 3, and
 * MemberQuestionTypeEnum runs from 1 to 4.
 */
namespace eBay.SDK.Model
{
	/// <summary>
	/// MemberMessageType.
	/// </summary>
    public enum MemberMessageTypeEnum
    {
        None = 0,
        ResponseToQuestion = 3
    }
    public enum MemberQuestionTypeEnum
    {
        None = 0,
        General=1,
        Shipping=2,
        Payment=3,
        MultipleItemShipping=4,
    }
}
