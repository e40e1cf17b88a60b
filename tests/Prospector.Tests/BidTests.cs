using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static Prospector.Tests.BidDriver;

namespace Prospector.Tests
{
	// Bidding — the bid dialog (Tools > Bid), the bid placed through eBay's bid form, the Bid Status panel and
	// the outcome at the auction's end, Bidders' Bids and the bidder look-ups, feedback, the seller blocker.
	public class BidTests
	{
		[Fact]
		public void BidIsPlacedAndShownInBidStatusAcrossStarts()
		{
			using var session = new Session();
			string[] lines = session.Run("BidPlace");

			// the dialog shows the item's price (proxy bidding: one increment over the second bid), minimum bid and time left
			Assert.Equal("$56.00", Session.Line(lines, "price"));
			Assert.Equal("57", Session.Line(lines, "minimum"));
			Assert.Matches(@"\(1h 5\dm\)$", Session.Line(lines, "ends"));
			// eBay's bid form took the bid: its answer shows, the Bid Status panel lists it with the new high bidder
			Assert.Contains("message: You are the current high bidder.", lines);
			string status = Session.Line(lines, "status");
			Assert.StartsWith("110000000001 | Canon AE-1 Program 35mm SLR Camera with 50mm Lens | camera_joe |", status);
			Assert.Contains("| $100.00 | High bidder |", status);
			Assert.EndsWith(": You are the current high bidder.", status);

			// the bid list is kept: the next start lists the bid again, with the price the bid raised
			lines = session.Run("BidCancel");
			string next = Session.Line(lines, "status");
			Assert.StartsWith("110000000001 | Canon AE-1 Program 35mm SLR Camera with 50mm Lens | camera_joe | $62.00 | $100.00 |", next);
			Assert.EndsWith(": You are the current high bidder.", next);
			// the panel's Stop asks first and drops the bid, also on the next start; Change is for server bids only
			Assert.Equal("False", Session.Line(lines, "change"));
			Assert.Contains(lines, l => l.StartsWith("message: Delete the selected entries?"));
			Assert.Equal("", Session.Line(lines, "after stop"));
			Assert.Equal("", Session.Line(session.Run("BidCancel"), "status"));
		}

		[Fact]
		public void WatcherShowsWonAndOutbidWhenTheAuctionsEnd()
		{
			using var session = new Session();
			foreach (string id in new[] { "110000000001", "110000000009" })
				session.Server.Store.Find("items", "id", id).SetAttributeValue("end", EbayServer.XmlApi.T(DateTime.UtcNow.AddSeconds(90)));
			string[] lines = session.Run("BidOutcome");

			// over bargainhunter's maximum: won, the High bidder column shows the winner; over it too, then techdeals bids
			// more on eBay before the end: not the high bidder at the end, with eBay's price and high bidder then
			string won = Session.Line(lines, "outcome 110000000001");
			Assert.Contains("| $100.00 | High bidder |", won);
			Assert.Contains("| collector99 |", won);
			string outbid = Session.Line(lines, "outcome 110000000009");
			Assert.Contains("| $51.00 | $50.00 | Not high bidder |", outbid);
			Assert.Contains("| techdeals |", outbid);
		}

		[Fact]
		public void BiddersBidsReportsAndLookUps()
		{
			using var session = new Session();
			// the Dutch lot has ended (collector99 bid for 2 of 5); collector99 left feedback for it on eBay meanwhile
			session.Server.Store.Find("items", "id", "110000000012").SetAttributeValue("end", EbayServer.XmlApi.T(DateTime.UtcNow.AddHours(-1)));
			session.Server.Store.Section("feedback").Add(new XElement("entry", new XAttribute("user", "vintage_vinyl"), new XAttribute("from", "collector99"),
				new XAttribute("type", "Positive"), new XAttribute("item", "110000000012"), new XAttribute("role", "S"),
				new XAttribute("time", EbayServer.XmlApi.T(DateTime.UtcNow.AddMinutes(-10))), new XAttribute("text", "Fine records.")));
			string[] lines = session.Run("BidLookups");

			// Bidders' Bids: the local server's page of the item's bidders (all bidders) and what else each bids on
			string bb = Session.Line(lines, "bidders' bids");
			Assert.Matches(@"^http://localhost:\d+/\?fn=bb&id=110000000009 \| .*Bidders' bids for item 110000000009", bb);
			Assert.Matches("<b>bargainhunter</b>.*Canon AE-1.*<b>collector99</b>.*Harry Potter", bb);
			// the bids-by-bidder report of the local web server
			string report = Session.Line(lines, "bids by bidder");
			Assert.Matches(@"^http://localhost:\d+/\?fn=b3&id=bargainhunter&ic=0 \| .*Bids made by bargainhunter", report);
			Assert.Contains("Apple MacBook", report);
			// the Dutch lot's high bidders include the user (a buyer), and eBay's feedback lists the feedback already left
			Assert.Equal("Left", Session.Line(lines, "feedback"));
			Assert.Contains("message: You have already left feedback", lines);
		}

		[Fact]
		public void BlockedSellersItemsAreLeftOutOfResults()
		{
			using var session = new Session();
			string[] lines = session.Run("BidSellerBlocker");

			Assert.Equal("camera_joe", Session.Line(lines, "blocked"));
			// "canon" finds 3 listings, two of them camera_joe's
			Assert.Equal("1", Session.Line(lines, "found"));
			string results = Session.Line(lines, "results");
			Assert.Contains("Canon PowerShot G9", results);
			Assert.DoesNotContain("Canon AE-1", results);
		}

		[Fact]
		public void BidChecksShowTheCodesMessages()
		{
			using var session = new Session();
			string[] lines = session.Run("BidChecks");

			// no listing selected; a listing that has ended (no bid dialog opens)
			Assert.Contains("message: To make a bid, you must bring up the", lines);
			Assert.Contains("message: This auction has already ended.", lines);
			Assert.DoesNotContain("dialog: BidDialog2", lines);
		}

		[Fact]
		public void FeedbackIsLeftForAWonItemOnce()
		{
			using var session = new Session();
			string[] lines = session.Run("BidFeedback");

			Assert.Equal("techdeals", Session.Line(lines, "feedback for"));
			Assert.Equal("Left", Session.Line(lines, "feedback"));
			// the second time: the code's own message
			Assert.Contains("message: You have already left feedback", lines);
		}
	}

	// helpers of the bid scenarios (named apart from other helpers' User members)
	static class BidDriver
	{
		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		static readonly Assembly Program = typeof(ZalvoTra.Prospector).Assembly;

		/// <summary>A member of the program's object (or, for a type name, static member): a field's value or a method's result.</summary>
		internal static object Get(object target, string name, params object[] args)
		{
			Type type = target as Type ?? (target is string s ? Program.GetTypes().First(t => t.Name == s) : target.GetType());
			object obj = target is Type || target is string ? null : target;
			for (Type t = type; t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, All);
				if (f != null) return f.GetValue(obj);
				MethodInfo m = t.GetMethods(All).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
				if (m != null) return m.Invoke(obj, args);
			}
			throw new MissingMemberException(type.Name, name);
		}

		/// <summary>The user's eBay account and token, as the User Information page and the sign-in save them (u.cfg).</summary>
		internal static void SignIn(string id)
		{
			var user = (ZalvoTra.eBayUser)Get("eBayUser", "GetActive");
			user._UserId = id;
			user._Password = "secret";
			user._Token = "AgAAAA**" + id;	// the token the sign-in (Authorize) got for the account
			Get(user, "Save");
		}

		/// <summary>Opens the item as a click on its link does (the item shows in Search Details and is the selected one).</summary>
		internal static void Select(ZalvoTra.Prospector main, string itemId)
		{
			Get(main, "UpdateSearchList", 0, 0, Get("ItemCache", "SelectItemId", itemId, 2));
		}

		internal static MenuItem Menu(ZalvoTra.Prospector main, string menu, string item)
		{
			return main.Menu.MenuItems.Cast<MenuItem>().First(m => m.Text == menu).MenuItems.Cast<MenuItem>().First(m => m.Text == item);
		}

		/// <summary>The topmost modal dialog (a scenario's Answer is handed the first; dialogs open over one another).</summary>
		internal static Form Top()
		{
			return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
		}

		internal static string BidRows(ZalvoTra.Prospector main)
		{
			var list = (ListView)Get(Get(main, "bidListHost"), "BidList");
			return string.Join(" / ", list.Items.Cast<ListViewItem>().Select(i => string.Join(" | ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
		}
	}

	public static partial class User
	{

		// the answers act through BeginInvoke, so that the dialogs they open are answered meanwhile
		static readonly Action Wait = () => { };
		static readonly System.Collections.Generic.HashSet<Form> acted = new System.Collections.Generic.HashSet<Form>();
		static void AnswerBidDialogs(Func<Form, Action> act)
		{
			Answer = form =>
			{
				Form top = Top();
				Action a = act(top);
				if (a == null) return false;
				if (a != Wait) top.BeginInvoke(a);
				return true;
			};
		}

		/// <summary>The action the first time the dialog is seen, then waiting.</summary>
		static Action Once(Form form, Action a) { return acted.Add(form) ? a : Wait; }

		/// <summary>The bid dialog of Tools > Bid for the selected item: prints what it shows, enters the maximum bid and
		/// bids, confirms, lets the bid session run; once eBay's answer was shown (a message box) the dialog is closed.</summary>
		static void BidThroughDialog(ZalvoTra.Prospector main, decimal max)
		{
			bool answered = false, closed = false;
			AnswerBidDialogs(top =>
			{
				switch (top.GetType().Name)
				{
					case "BidDialog2":
						if (answered && !closed) { closed = true; return top.Close; }	// it cancels its own first close after a bid
						return Once(top, () =>
						{
							Console.WriteLine("price: " + ((Control)Get(top, "priceText")).Text);
							Console.WriteLine("minimum: " + ((NumericUpDown)Get(top, "bidAmountUpDown")).Minimum);
							Console.WriteLine("ends: " + ((Control)Get(top, "endTimeText")).Text);
							if (max > 0)	// else the minimum bid the dialog offers
								((NumericUpDown)Get(top, "bidAmountUpDown")).Value = max;
							((Button)Get(top, "bidButton")).PerformClick();
						});
					case "BidDetailsDialog":
						return Once(top, () => ((Button)top.AcceptButton).PerformClick());
					case "BidDialog":
						return Wait;
				}
				answered = true;
				return null;
			});
			Menu(main, "&Tools", "Bi&d...").PerformClick();
			Answer = null;
		}

		static void BidPlace(ZalvoTra.Prospector main)
		{
			SignIn("collector99");
			WaitFor(() => false, 3);	// the start page's loading, which clears the selection, is over
			Select(main, "110000000001");
			BidThroughDialog(main, 100);
			WaitFor(() => BidRows(main).Contains("High bidder"), 20);
			Console.WriteLine("status: " + BidRows(main));
		}

		static void BidChecks(ZalvoTra.Prospector main)
		{
			SignIn("collector99");
			WaitFor(() => false, 3);
			AnswerBidDialogs(top => null);
			Menu(main, "&Tools", "Bi&d...").PerformClick();
			Select(main, "110000000020");
			Menu(main, "&Tools", "Bi&d...").PerformClick();
		}

		static void BidFeedback(ZalvoTra.Prospector main)
		{
			SignIn("bargainhunter");
			WaitFor(() => false, 3);
			Select(main, "110000000020");
			AnswerBidDialogs(top => top.GetType().Name != "ItemDetailsDialog" ? null : Once(top, () =>
			{
				Console.WriteLine("feedback for: " + Get(top, "targetUser"));
				((TextBox)Get(top, "comment")).Text = "Smooth purchase, thanks.";
				((Button)top.AcceptButton).PerformClick();
			}));
			Menu(main, "&Tools", "&Leave Feedback...").PerformClick();
			Console.WriteLine("feedback: " + Get(Get("ItemCache", "SelectItemId", "110000000020", 2), "m_FeedbackStatus"));
			Menu(main, "&Tools", "&Leave Feedback...").PerformClick();
		}

		/// <summary>The Bid Status panel on a start: its rows; then the first row selected, Change's state, Stop (asks first).</summary>
		static void BidCancel(ZalvoTra.Prospector main)
		{
			object panel = Get(main, "bidListHost");
			var list = (ListView)Get(panel, "BidList");
			WaitFor(() => BidRows(main).Contains("$62.00"), list.Items.Count > 0 ? 20 : 3);
			Console.WriteLine("status: " + BidRows(main));
			if (list.Items.Count == 0)
				return;
			list.Items[0].Selected = true;
			Console.WriteLine("change: " + ((Button)Get(panel, "btnChangeBid")).Enabled);
			((Button)Get(panel, "btnRetractBid")).PerformClick();
			Console.WriteLine("after stop: " + BidRows(main));
		}

		/// <summary>Bids on two auctions that end soon, each over the other bidder's maximum; then techdeals outbids the
		/// second on eBay's bid form; the watcher (BidWatcher) reports each outcome in the panel once the auction has ended.</summary>
		static void BidOutcome(ZalvoTra.Prospector main)
		{
			SignIn("collector99");
			WaitFor(() => false, 3);
			Select(main, "110000000001");
			BidThroughDialog(main, 100);
			object held = Get("ItemCache", "SelectItemId", "110000000009", 2);	// in the program's memory, as while a page shows it
			Select(main, "110000000009");
			BidThroughDialog(main, 50);
			new System.Net.WebClient().UploadValues("http://offer.ebay.com/ws/eBayISAPI.dll?MfcISAPICommand=MakeBid", new System.Collections.Specialized.NameValueCollection
				{ { "item", "110000000009" }, { "maxbid", "60" }, { "mode", "confirm" }, { "userid", "techdeals" }, { "pass", "secret" } });
			Func<string[]> rows = () => BidRows(main).Split(new[] { " / " }, StringSplitOptions.None);
			WaitFor(() => ((System.Collections.ArrayList)Get(Get(main, "bidLedger"), "GetAllBids")).Cast<ZalvoTra.Bid>().All(b => b.Complete)
				&& rows().All(r => r.Contains("| High bidder |") || r.Contains("| Not high bidder |")), 150);
			GC.KeepAlive(held);
			foreach (string row in rows())
				Console.WriteLine("outcome " + row.Substring(0, 12) + ": " + row);
		}

		/// <summary>The bids-by-bidder report of the local server through the address box; then Bidders' Bids (toolbar) for the
		/// selected item; each: the page of the local server that the browser is sent to. Then Leave Feedback on the ended Dutch
		/// lot (its high bidders, then eBay's feedback looked up).</summary>
		static void BidLookups(ZalvoTra.Prospector main)
		{
			SignIn("collector99");
			WaitFor(() => false, 3);
			Console.WriteLine("bids by bidder: " + LocalPage(main, () =>
			{
				Field<ComboBox>(main, "searchBox").Text = Get("AppInfo", "GetBaseUrl") + "?fn=b3&id=bargainhunter&ic=0";
				Field<Button>(main, "defaultButton").PerformClick();
			}));
			WaitFor(() => false, 5);	// the pages loaded meanwhile have set the current item from their addresses
			object shown = Get("ItemCache", "SelectItemId", "110000000009", 2);	// held, as by the result page showing it
			Console.WriteLine("bidders' bids: " + LocalPage(main, () =>
			{
				Select(main, "110000000009");
				Get(main, "RunTreeCommand", "btnBiddersBids");
			}));
			GC.KeepAlive(shown);
			object lot = Get("ItemCache", "SelectItemId", "110000000012", 2);
			Select(main, "110000000012");
			Menu(main, "&Tools", "&Leave Feedback...").PerformClick();
			Console.WriteLine("feedback: " + Get(lot, "m_FeedbackStatus"));
		}

		/// <summary>Seller Blocker (toolbar): camera_joe added and OK'd; then a new search for "canon", updated and shown.</summary>
		static void BidSellerBlocker(ZalvoTra.Prospector main)
		{
			bool added = false;
			AnswerBidDialogs(top =>
			{
				switch (top.GetType().Name)
				{
					case "DlgExcludedSellers":
						var sellers = (ListBox)Get(top, "listBoxSellers");
						if (sellers.Items.Count == 0)
							return Once(top, () => ((Button)Get(top, "buttonAdd")).PerformClick());
						if (added)
							return Wait;
						added = true;
						return () =>
						{
							Console.WriteLine("blocked: " + string.Join(",", sellers.Items.Cast<string>()));
							((Button)Get(top, "buttonOK")).PerformClick();
						};
					case "TextValidationDialog":
						return Once(top, () =>
						{
							((TextBox)Get(top, "names")).Text = "camera_joe";
							((Button)Get(top, "okButton")).PerformClick();
						});
				}
				return null;
			});
			Get(main, "RunTreeCommand", "btnSellerBlocker");
			Answer = null;
			Srch.NewPage(main, "Cameras");
			Srch.NewSearch(main, "menuItem014", new System.Collections.Generic.Dictionary<string, string> { { "name", "Canon" }, { "text", "canon" } });
			Srch.Update(main, "menuItem024");
			Console.WriteLine("found: " + Srch.Found(Srch.Tree(main).Nodes[0].Nodes[0]));
			Console.WriteLine("results: " + Page(main, () => Field<MenuItem>(main, "menuItem029").PerformClick(), "pg=Cameras", "Canon"));
		}

		/// <summary>An action that sends the browser to a page of the local web server: "URL | the page's HTML" (fetched as the
		/// browser fetches it).</summary>
		static string LocalPage(ZalvoTra.Prospector main, Action action)
		{
			var sent = new System.Collections.Generic.List<string>();
			AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler record = (s, e) => sent.Add((string)e.uRL);
			var browsers = Controls(main).OfType<AxSHDocVw.AxWebBrowser>().ToList();
			browsers.ForEach(b => b.BeforeNavigate2 += record);
			action();
			WaitFor(() => sent.Count > 0, 10);
			browsers.ForEach(b => b.BeforeNavigate2 -= record);
			string url = sent.FirstOrDefault() ?? "";
			var fetch = System.Threading.Tasks.Task.Run(() => new System.Net.WebClient { Proxy = null }.DownloadString(url));
			WaitFor(() => fetch.IsCompleted, 60);
			return url + " | " + (fetch.IsCompleted && !fetch.IsFaulted ? fetch.Result.Replace("\n", " ") : "none");
		}

		/// <summary>An action that shows a page: "URL | title | text" of the browser once it shows the address with the text
		/// (or whatever it shows after 30 seconds).</summary>
		static string Page(ZalvoTra.Prospector main, Action action, string url, string text)
		{
			action();
			AxSHDocVw.AxWebBrowser browser = null;
			WaitFor(() => (browser = Controls(main).OfType<AxSHDocVw.AxWebBrowser>().FirstOrDefault(b => b.Visible && b.LocationURL.Contains(url)
				&& b.ReadyState == SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE && Srch.Text(b).Contains(text))) != null, 30);
			browser = browser ?? Controls(main).OfType<AxSHDocVw.AxWebBrowser>().First(b => b.Visible);
			return browser.LocationURL + " | " + browser.LocationName + " | " + Srch.Text(browser);
		}
	}
}
