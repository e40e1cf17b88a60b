using System.Linq;
using eBay.SDK.API;
using eBay.SDK.Model;
using Xunit;

namespace Model.Tests
{
	// 9. disputes, 10. account and tokens, 11. notification preferences.
	public class AccountTests
	{
		[Fact]
		public void UnpaidItemDisputeIsOpenedClosedAndReversed()
		{
			IApiSession s = Stand.Session(D.EndedSeller);
			int id = new AddDisputeCall(s) { ItemId = D.EndedItem, TransactionId = 0, Reason = DisputeReasons.BuyerNotPaid,
				Explanation = DisputeExplanations.BuyerNotResponded }.AddDispute();
			Assert.Equal(D.Bidder, new GetDisputeCall(s) { DisputeId = id }.GetDispute().BuyerUserId);
			new AddDisputeResponseCall(s) { DisputeId = id, DisputeActivity = UpiDisputeActivities.CloseDispute, MessageText = "No payment after 7 days." }.AddDisputeResponse();
			var mine = new GetUserDisputesCall(s) { PageNumber = 1, Filter = DisputeFilters.DisputeHistory };
			Assert.True(mine.GetUserDisputes() > 0);
			Assert.Contains(id, D.L<IDispute>(mine.DisputesFromBuyer).Concat(D.L<IDispute>(mine.DisputesFromSeller)).Select(d => d.Id));
			new SellerReverseDisputeCall(s) { DisputeId = id, ReversalReason = DisputeReversalReasons.BYOLD }.SellerReverseDispute();
			Assert.Equal(4, D.L<IDisputeResolution>(new GetDisputeCall(s) { DisputeId = id }.GetDispute().Resolutions).Count);
		}

		[Fact]
		public void AccountTokensAndApplicationSettings()
		{
			IApiSession s = Stand.Session(D.Seller);
			Assert.Equal(D.Seller, new GetUserCall(s) { UserId = D.Seller }.GetUser().UserId);
			IApiToken token = new GetTokenCall(s).GetToken();
			Assert.Equal(D.Seller, new GetUserCall(Stand.Session(null, token: token.Token)).GetUser().UserId);
			Assert.NotEmpty(new FetchTokenCall(s) { SecretId = D.SecretId }.FetchToken().Token);
			Assert.NotEmpty(new GetRuNameCall(s).GetRuName());
			Assert.NotEmpty(D.L<object>(new GetAccountCall(s).GetAccount().Activities));
			Assert.Contains("GetItem", D.L<IAccessRule>(new GetAPIAccessRulesCall(s).GetAPIAccessRules()).Select(r => r.CallName));
			new ValidateTestUserRegistrationCall(Stand.Session(D.Buyer)).ValidateTestUserRegistration();
			var entry = new ReturnUrlEntry { RuName = "Prospector-Test", AcceptUrl = "http://example.com/accept", RejectUrl = "http://example.com/reject" };
			new SetReturnURLCall(s) { ApplicationDisplayName = "Prospector" }.SetReturnURL(SetReturnUrlActions.Add, entry);
			var urls = new GetReturnURLCall(s);
			Assert.Contains(D.L<IReturnUrlEntry>(urls.GetReturnURL()), e => e.RuName == "Prospector-Test" && e.AcceptUrl == entry.AcceptUrl);
			Assert.Equal("Prospector", urls.ApplicationDisplayName);
		}

		[Fact]
		public void NotificationPreferencesSetAreThenGot()
		{
			IApiSession s = Stand.Session(D.Seller);
			var outbid = new NotificationPreference { NotificationPreferenceType = NotificationPreferenceTypeEnum.OUTBID, Enabled = true, Role = NotificationRoleEnum.User };
			Assert.True(new SetNotificationPreferencesCall(s) { Preferences = new NotificationPreferenceCollection(new INotificationPreference[] { outbid }) }.SetNotificationPreferences());
			var got = D.L<INotificationPreference>(new GetNotificationPreferencesCall(s) { NotificationRole = NotificationRoleEnum.User }.GetNotificationPreferences());
			Assert.Contains(got, p => p.NotificationPreferenceType == NotificationPreferenceTypeEnum.OUTBID && p.Enabled);
		}
	}
}
