using System.Linq;
using eBay.SDK.API;
using eBay.SDK.Model;
using eBay.SDK.Model.Feedback;
using eBay.SDK.Model.Item;
using Xunit;

namespace Model.Tests
{
	// 7. feedback, and 8. My eBay and messages.
	public class MembersTests
	{
		[Fact]
		public void FeedbackLeftIsThenListed()
		{
			Assert.Contains("Great camera, fast shipping. A+++", D.L<IFeedback>(new GetFeedbackCall(Stand.Session(D.Bidder)) { UserId = D.Seller }.GetFeedback()).Select(f => f.CommentText));
			var comment = new Feedback { ItemId = D.FeedbackItem, CommentType = CommentTypes.Positive, CommentText = "Smooth trade, thank you." };
			new LeaveFeedbackCall(Stand.Session(D.Buyer)) { Comment = comment, TargetUser = D.FeedbackSeller }.LeaveFeedback();
			var listed = D.L<IFeedback>(new GetFeedbackCall(Stand.Session(D.Buyer)) { UserId = D.FeedbackSeller }.GetFeedback());
			Assert.Contains(listed, f => f.CommentText == "Smooth trade, thank you." && f.CommentingUserId == D.Buyer);
		}

		[Fact]
		public void MyEbayWatchListAndMessagesOfAMember()
		{
			IApiSession s = Stand.Session(D.Bidder);
			var myEbay = new GetMyEBayCall(s);
			Assert.True(myEbay.GetMyEBay() > 0);
			Assert.Contains(D.Item, D.L<IMyEBayItem>(myEbay.ActiveItems).Select(i => i.Item.ItemId));
			Assert.Contains(D.WatchedItem, D.L<IItem>(new GetWatchListCall(s).GetWatchList()).Select(i => i.ItemId));
			var question = new MemberMessagePosted { Subject = "Lens", Text = "Does the lens have fungus?", RecipientUserId = D.Seller };
			Assert.True(new AddMemberMessageCall(s) { ItemId = D.Item, MemberMessage = question }.AddMemberMessage());
			var received = D.L<IMemberMessageReceived>(new GetMemberMessagesCall(Stand.Session(D.Seller)) { ItemId = D.Item }.GetMemberMessages());
			Assert.Contains(received, m => m.SenderUserId == D.Bidder && m.ItemId == D.Item);
		}
	}
}
