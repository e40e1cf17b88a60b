using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Prospector.Tests.BidDriver;

namespace Prospector.Tests
{
	// Issue 13: bidding — the bid dialog (Tools > Bid), the bid placed through eBay's bid form, the Bid Status panel.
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
			string next = Session.Line(session.Run("BidStatus"), "status");
			Assert.StartsWith("110000000001 | Canon AE-1 Program 35mm SLR Camera with 50mm Lens | camera_joe | $62.00 | $100.00 |", next);
			Assert.EndsWith(": You are the current high bidder.", next);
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

		// User's timer is busy while a scenario runs (Mono fires no busy timer): a timer of the scenario answers the dialogs
		// it opens, and the answers act through BeginInvoke so that this timer stays free for the dialogs opened next
		static Timer bidAnswering;
		static readonly Action Wait = () => { };
		static readonly System.Collections.Generic.HashSet<Form> acted = new System.Collections.Generic.HashSet<Form>();
		static void AnswerBidDialogs(Func<Form, Action> act)
		{
			bidAnswering = new Timer { Interval = 200 };
			bidAnswering.Tick += (s, e) => { try { Dialog(); } catch (Exception x) { Console.WriteLine("driver: " + x); } };
			bidAnswering.Start();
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
			bidAnswering.Stop();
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

		static void BidStatus(ZalvoTra.Prospector main)
		{
			WaitFor(() => BidRows(main).Contains("$62.00"), 20);
			Console.WriteLine("status: " + BidRows(main));
		}
	}
}
