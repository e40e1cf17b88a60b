using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Prospector.Tests
{
	// Issue 12: the watch list, hide list, notes, highlights and the import from My eBay.
	public class WatchTests
	{
		[Fact]
		public void WatchedItemIsKeptAcrossStarts()
		{
			using var session = new Session();
			string[] first = session.Run("WatchItem");
			Assert.Equal("True", Session.Line(first, "watched"));
			Assert.Equal("False", Session.Line(first, "unwatched by Tools > Watch"));
			Assert.Equal("True", Session.Line(first, "watched again"));
			Assert.Equal("True", Session.Line(first, "hidden"));
			string[] second = session.Run("WatchKept");
			Assert.Equal("True", Session.Line(second, "watched"));
			Assert.Equal("True", Session.Line(second, "hidden"));
		}
	}

	// helpers of the watch scenarios (named apart from other helpers' User members)
	static class WatchDriver
	{
		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		static readonly Assembly Program = typeof(ZalvoTra.Prospector).Assembly;

		internal static object W(object target, string name, params object[] args)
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

		/// <summary>Goes to the address in the selected tab, as typed in the address bar, and waits for the page.</summary>
		internal static string Go(ZalvoTra.Prospector main, string url)
		{
			object browser = W(main, "browser");
			object[] args = { url };
			browser.GetType().GetMethod("NavigateCurrent", All).Invoke(browser, args);
			User.WaitFor(() => Page(main).Contains("</"), 20);
			User.WaitFor(() => false, 2);
			return Page(main);
		}

		/// <summary>The text of the page shown in the selected tab.</summary>
		internal static string Page(ZalvoTra.Prospector main)
		{
			var doc = W(W(main, "browser"), "SelectedDocument") as mshtml.HTMLDocument;
			return doc?.body?.innerHTML ?? "";
		}
	}

	public static partial class User
	{
		static void WatchItem(ZalvoTra.Prospector main)
		{
			WatchDriver.Go(main, "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=110000000002");
			var check = (CheckBox)WatchDriver.W(main, "includeEndedCheck");
			WaitFor(() => check.Enabled, 20);
			object list = WatchDriver.W(main, "watchList");
			check.Checked = true;
			Console.WriteLine("watched: " + WatchDriver.W(list, "ContainsItem", "110000000002"));
			((MenuItem)WatchDriver.W(main, "menuItem054")).PerformClick();
			Console.WriteLine("unwatched by Tools > Watch: " + WatchDriver.W(list, "ContainsItem", "110000000002"));
			check.Checked = true;
			Console.WriteLine("watched again: " + WatchDriver.W(list, "ContainsItem", "110000000002"));
			((CheckBox)WatchDriver.W(main, "hideCheck")).Checked = true;
			Console.WriteLine("hidden: " + WatchDriver.W(WatchDriver.W(main, "hideList"), "IsHidden", "110000000002"));
		}

		static void WatchKept(ZalvoTra.Prospector main)
		{
			Console.WriteLine("watched: " + WatchDriver.W(WatchDriver.W(main, "watchList"), "ContainsItem", "110000000002"));
			Console.WriteLine("hidden: " + WatchDriver.W(WatchDriver.W(main, "hideList"), "IsHidden", "110000000002"));
		}
	}
}
