using System.Collections.Generic;
using System.Net;
using eBay.SDK.API;
using eBay.SDK.Model;
using eBay.SDK.Model.Item;
using Xunit;

namespace Model.Tests
{
	// The paths the calls rest on: errors and warnings of a response, an unknown user refused, a refreshed token, an unreachable server, a missing property.
	public class PathTests
	{
		class ListLog : ILogFile
		{
			public readonly List<string> Lines = new List<string>();
			public void Write(string message) { Lines.Add(message); }
		}

		[Fact]
		public void ErrorIsThrownAndWarningIsKept()
		{
			var log = new ListLog();
			ApiSession s = Stand.Session(D.Bidder);
			s.Log = log;
			var e = Assert.Throws<APIException>(() => new GetItemCall(s) { ItemId = "1" }.GetItem());
			Assert.Equal(1, e.SeverityCode);
			Assert.Contains(log.Lines, l => l.StartsWith("Request to " + Stand.Url) && l.Contains("<Verb>GetItem</Verb>") && !l.Contains("secret"));
			Assert.Contains(log.Lines, l => l.StartsWith("Response: ") && l.Contains("<Errors>"));
			Assert.Contains(log.Lines, l => l.StartsWith("Exception: ") && l.Contains(e.Message));
			var ended = new GetItemCall(s) { ItemId = D.EndedItem };
			Assert.Equal(D.EndedItem, ended.GetItem().ItemId);
			Assert.Equal(2, ended.Errors.SeverityCode);
		}

		[Fact]
		public void UnknownUserIsRefused()
		{
			var e = Assert.Throws<APIException>(() => new GeteBayOfficialTimeCall(Stand.Session("no_such_user")).GeteBayOfficialTime());
			Assert.Equal((int)APIErrorCode.InvalidUserNameOrPassword, e.Code);
		}

		[Fact]
		public void RefreshedTokenReplacesTheSessions()
		{
			ApiSession s = Stand.Session(null, token: D.ExpiringToken);
			string renewed = null;
			s.OnRenewTokenEventHandler += (o, e) => renewed = e.NewToken.Token;
			new GetUserCall(s).GetUser();
			Assert.NotEqual(D.ExpiringToken, s.Token.Token);
			Assert.Equal(s.Token.Token, renewed);
			Assert.Equal(D.Bidder, new GetUserCall(s).GetUser().UserId);
		}

		[Fact]
		public void UnreachableServerIsLoggedAndThrown()
		{
			var log = new ListLog();
			ApiSession s = Stand.Session(D.Bidder);
			s.Url = "http://127.0.0.1:1/ws/api.dll";
			s.Log = log;
			Assert.Throws<WebException>(() => new GeteBayOfficialTimeCall(s).GeteBayOfficialTime());
			Assert.Contains(log.Lines, l => l.StartsWith("Exception: "));
		}

		[Fact]
		public void MissingRequiredPropertyIsNamed()
		{
			var e = Assert.Throws<MissingPropertyException>(() => new GetHighBiddersCall(Stand.Session(D.Bidder)).GetHighBidders());
			Assert.Equal("ItemId", e.PropertyName);
		}
	}
}
