using System;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Prospector.Tests
{
	// The watch list, hide list, notes, highlights and the import from My eBay.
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

		// a session whose Prospector serves its pages on a port of its own (8188, the default, may be another run's)
		static Session Start()
		{
			var session = new Session();
			Environment.SetEnvironmentVariable("WATCH_TEST_PORT", User.FreePort().ToString());
			session.Run("WatchPort");
			return session;
		}

		[Fact]
		public void WatchTabsListOpenAndEndedItemsAndTheDatabaseKeepsThem()
		{
			using var session = Start();
			string[] lines = session.Run("WatchTab");
			Assert.Equal("110000000002", Session.Line(lines, "open"));
			Assert.Equal("110000000005", Session.Line(lines, "closed"));
			Assert.Equal("110000000005,110000000002", Session.Line(lines, "watch"));	// ended first
			Assert.Equal("Nikon FM2 Film Camera Body Chrome", Session.Line(lines, "database"));
			Assert.Equal("19", Session.Line(lines, "insert again"));	// SQLITE_CONSTRAINT: SaveItem then updates the row
		}

		[Fact]
		public void HiddenItemsStayHiddenAcrossUpdates()
		{
			using var session = Start();
			string[] lines = session.Run("HideAll");
			Assert.Equal("110000000001,110000000008,110000000006", Session.Line(lines, "results"));
			Assert.Equal("110000000001,110000000008,110000000006 | back True", Session.Line(lines, "shown after update"));
			Assert.Equal("110000000001,110000000008,110000000006 | forward False", Session.Line(lines, "refreshed"));
			Assert.Equal("True other page: False", Session.Line(lines, "hidden on page"));
			Assert.Matches(@"^ \| http://localhost:\d+/\?pg=Cameras#top$", Session.Line(lines, "shown after hide on page"));	// the list, emptied (reloaded)
			Assert.Contains("message: Do you want to hide the search results on all tab pages?", lines);
			Assert.Matches(@"^True \| shown http://localhost:\d+/\?pg=Cameras#top forward False$", Session.Line(lines, "hidden all"));	// reloaded, not sent back
			Assert.Equal("found 3, listed ", Session.Line(lines, "after update"));
			// the Hidden box lists the page (its name has capitals) with its hidden items; a column's sort link sorts them
			Assert.Matches(@"^listed 110000000001,110000000008,110000000006 \| http://localhost:\d+/\?pg=cameras&1=\d+$", Session.Line(lines, "hidden box checked"));
			Assert.Equal("110000000001,110000000006,110000000008", Session.Line(lines, "sorted by price"));
		}

		// a new tab page's results fill it; a row's Watch link (answered 204) is not sent again by Refresh
		[Fact]
		public void NewTabResultsFillItAndARowLinkStaysDoneOnRefresh()
		{
			using var session = Start();
			string[] lines = session.Run("WatchByLink");
			Assert.Equal("True", Session.Line(lines, "text fills tab"));
			Assert.Equal("True", Session.Line(lines, "watched"));
			Assert.Equal("True | 110000000001,110000000008,110000000006", Session.Line(lines, "after refresh"));
			Assert.StartsWith("http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&category=0&item=110000000001&rd=1 | eBay: Canon AE-1", Session.Line(lines, "first listing"));
		}

		// the Back list's second row goes back two entries, and the Back list then holds the entries behind
		[Fact]
		public void BackListGoesBackTheEntriesChosen()
		{
			using var session = new Session();
			string[] lines = session.Run("BackTwo");
			Assert.Equal("http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=110000000003", Session.Line(lines, "back two"));
			Assert.Equal("/ws/eBayISAPI.dll?ViewItem&item=110000000002,/old,/?pg=Watch,blank", Session.Line(lines, "back list"));	// then the start page and the tab's first, blank page (Back goes there)
			// the page that has moved keeps its place, under its new address
			Assert.EndsWith("/new", Session.Line(lines, "moved"));
			Assert.Equal("/?pg=Watch,blank | " + string.Join(",", new[] { 2, 3, 4, 6 }.Select(i => "/ws/eBayISAPI.dll?ViewItem&item=11000000000" + i)), Session.Line(lines, "lists"));
		}

		[Fact]
		public void NotesAndHighlightsOfAnItem()
		{
			using var session = Start();
			string[] lines = session.Run("NoteAndHighlight");
			Assert.Equal(new[] { "note dialog: Notes for Pentax K1000 SLR Camera Student Classic | ", "note dialog: Notes for Pentax K1000 SLR Camera Student Classic | shutter sticks" },
				lines.Where(l => l.StartsWith("note dialog: ")));
			Assert.Equal("shutter sticks | watched True", Session.Line(lines, "note"));	// AutoWatchNotes
			Assert.Equal("shutter fixed", Session.Line(lines, "note by link"));
			Assert.Equal(new[] { "highlight: 00FF00 | watched True", "highlight: none | watched True" }, lines.Where(l => l.StartsWith("highlight: ")));
			Assert.Equal("shutter fixed", Session.Line(session.Run("NoteKept"), "note"));
		}

		[Fact]
		public void ImportFromMyEbayMakesSearchesOfTheFavourites()
		{
			using var session = new Session();
			string[] lines = session.Run("ImportMyEbay");
			Assert.Equal(new[] { "message: Items: 0", "Favorite searches: 0", "Favorite sellers: 0" }, lines.SkipWhile(l => !l.StartsWith("message: Items")).Take(3));
			Assert.Contains("message: Items: 4", lines);
			Assert.Contains("Favorite searches: 2", lines);
			Assert.Contains("Favorite sellers: 2", lines);
			Assert.Equal("Canon cameras BookmarkPage: ;Beatles vinyl BookmarkPage: ;My eBay SearchPage: camera_joe SellerSearch,vintage_vinyl SellerSearch", Session.Line(lines, "tree"));
			Assert.Equal("110000000001,110000000009,110000000016,110000000008", Session.Line(lines, "watched"));	// the items bid on
			// each running one with the user's highest bid (GetBidderList's BiddingDetails); the ended one is not imported
			Assert.Equal(new[] { "61 x 1", "45 x 1", "none" }, new[] { "110000000001", "110000000009", "110000000005" }.Select(id => Session.Line(lines, "bid " + id)));
			// each favourite search's page is the search's address, listing what it finds
			Assert.Equal("110000000001,110000000008,110000000006", Session.Line(lines, "page Canon cameras"));
			Assert.Equal("110000000009", Session.Line(lines, "page Beatles vinyl"));
			// imported again: each existing page and seller search is asked about (first button: Yes, replaced)
			Assert.Contains("message: A page named \"Canon cameras\"", lines);
			Assert.Contains("message: A search named \"camera_joe\"", lines);
			Assert.Equal("My eBay SearchPage: camera_joe SellerSearch,vintage_vinyl SellerSearch;Canon cameras BookmarkPage: ;Beatles vinyl BookmarkPage: ", Session.Line(lines, "tree again"));
		}
	}

	// helpers of the watch scenarios (named apart from other helpers' User members)
	static class WatchDriver
	{
		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		internal static readonly Assembly Program = typeof(ZalvoTra.Prospector).Assembly;

		internal static object W(object target, string name, params object[] args)
		{
			Type type = target as Type ?? (target is string s ? Program.GetTypes().First(t => t.Name == s) : target.GetType());
			object obj = target is Type || target is string ? null : target;
			for (Type t = type; t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, All);
				if (f != null) return f.GetValue(obj);
				PropertyInfo p = args.Length == 0 ? t.GetProperty(name, All | BindingFlags.DeclaredOnly) : null;
				if (p != null) return p.GetValue(obj);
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

		/// <summary>The item numbers that a page lists (in its action links), in order.</summary>
		internal static string Ids(string html)
		{
			return string.Join(",", System.Text.RegularExpressions.Regex.Matches(html, @"fn=w&(?:amp;)?id=(\d+)").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value).Distinct());
		}

		/// <summary>Does the action and waits for the page that the selected tab then shows.</summary>
		internal static void Show(ZalvoTra.Prospector main, Action action)
		{
			var doc = W(W(main, "browser"), "SelectedDocument");
			action();
			User.WaitFor(() => W(W(main, "browser"), "SelectedDocument") != doc && Page(main).Contains("</"), 20);
		}

		/// <summary>The item numbers that the search of the page's tree node found.</summary>
		internal static System.Collections.Generic.IEnumerable<string> Found(ZalvoTra.Prospector main, int page)
		{
			TreeNode node = ((TreeView)W(main, "searchTree")).Nodes[page].Nodes[0];
			return ((System.Collections.ArrayList)node.Tag.GetType().GetProperty("ItemList", All).GetValue(node.Tag)).Cast<object>().Select(i => (string)W(i, "ItemID")).ToList();
		}

		/// <summary>The page's node selected in the focused tree (the next action is on that page).</summary>
		internal static void SelectPage(ZalvoTra.Prospector main, int page)
		{
			var tree = (TreeView)W(main, "searchTree");
			tree.SelectedNode = tree.Nodes[page];
			tree.Focus();
		}

		internal static object Item(ZalvoTra.Prospector main, string name)
		{
			return ((DevComponents.DotNetBar.DotNetBarManager)W(main, "barManager")).GetItem(name, true);
		}

		/// <summary>A toolbar button, clicked.</summary>
		internal static void Toolbar(ZalvoTra.Prospector main, string name)
		{
			object item = Item(main, name);
			item.GetType().GetMethod("RaiseClick", All).Invoke(item, null);
		}

		/// <summary>The body of the page shown in a tab.</summary>
		internal static string Tab(TabPage tab)
		{
			var doc = W(tab.Tag, "GetDocument") as mshtml.HTMLDocument;
			return doc?.body?.innerHTML ?? "";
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

		static void WatchPort(ZalvoTra.Prospector main)
		{
			object settings = WatchDriver.W(main, "settings");
			settings.GetType().GetProperty("Port").SetValue(settings, ushort.Parse(Environment.GetEnvironmentVariable("WATCH_TEST_PORT")));
			WatchDriver.W(settings, "SaveSettings");
		}

		// an open and an ended item watched from their pages, then Show Watch: the Open and Closed tabs, then the one
		// Watch list (the list not divided); the item database keeps the watched item, a second insert breaks its key
		static void WatchTab(ZalvoTra.Prospector main)
		{
			var check = (CheckBox)WatchDriver.W(main, "includeEndedCheck");
			foreach (string id in new[] { "110000000002", "110000000005" })	// open, ended
			{
				WatchDriver.Go(main, "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=" + id);
				WaitFor(() => check.Enabled, 20);
				check.Checked = true;
			}
			var closed = (TabPage)WatchDriver.W(main, "GetSecondaryTabPage");
			WatchDriver.Show(main, () => WatchDriver.W(main, "ReloadWatchListPage", main, EventArgs.Empty));
			WaitFor(() => WatchDriver.Tab(closed).Contains("watched items"), 20);
			Console.WriteLine("open: " + WatchDriver.Ids(WatchDriver.Page(main)));
			Console.WriteLine("closed: " + WatchDriver.Ids(WatchDriver.Tab(closed)));
			object settings = WatchDriver.W(main, "settings");
			settings.GetType().GetProperty("DividedWatchList").SetValue(settings, false);
			WatchDriver.Show(main, () => WatchDriver.W(main, "ReloadWatchListPage", main, EventArgs.Empty));
			Console.WriteLine("watch: " + WatchDriver.Ids(WatchDriver.Page(main)));
			settings.GetType().GetProperty("DividedWatchList").SetValue(settings, true);

			object item = WatchDriver.W("ItemDatabase", "LoadItem", "110000000002");
			Console.WriteLine("database: " + WatchDriver.W(item, "Title"));
			try { WatchDriver.W("ItemDatabase", "InsertNewItem", item); Console.WriteLine("insert again: inserted"); }
			catch (TargetInvocationException x) { Console.WriteLine("insert again: " + ((System.Data.Common.DbException)x.InnerException).ErrorCode % 256); }
		}

		// two pages with a search each, updated; Hide all on Page on the first page's results, then Hide all; a new
		// update of the first page and its results; then the Hidden check box on that page
		static void HideAll(ZalvoTra.Prospector main)
		{
			Srch.NewPage(main, "Cameras");
			Srch.NewSearch(main, "menuItem014", new System.Collections.Generic.Dictionary<string, string> { { "name", "Canon" }, { "text", "canon" } });
			Srch.NewPage(main, "Records");
			Srch.NewSearch(main, "menuItem014", new System.Collections.Generic.Dictionary<string, string> { { "name", "LP" }, { "text", "lp" } }, 1);
			Srch.Update(main, "menuItem024", 0);
			Srch.Update(main, "menuItem024", 1);
			object hideList = WatchDriver.W(main, "hideList");
			Func<int, string> hidden = page => string.Join(",", WatchDriver.Found(main, page).Select(id => (bool)WatchDriver.W(hideList, "IsHidden", id)).Distinct());
			WatchDriver.SelectPage(main, 0);
			WatchDriver.Show(main, () => ((MenuItem)WatchDriver.W(main, "menuItem029")).PerformClick());
			Console.WriteLine("results: " + WatchDriver.Ids(WatchDriver.Page(main)));
			WatchDriver.Show(main, () => Srch.Update(main, "menuItem024", 0));	// the page shown updated: reloaded
			Console.WriteLine("shown after update: " + WatchDriver.Ids(WatchDriver.Page(main)) + " | back " + WatchDriver.W(WatchDriver.W(main, "browser"), "SelectedCanGoBack"));
			WatchDriver.Show(main, () => ((MenuItem)WatchDriver.W(main, "menuItem084")).PerformClick());	// the tab menu's Refresh
			Console.WriteLine("refreshed: " + WatchDriver.Ids(WatchDriver.Page(main)) + " | forward " + WatchDriver.W(WatchDriver.W(main, "browser"), "SelectedCanGoForward"));
			WatchDriver.Show(main, () => ((MenuItem)WatchDriver.W(main, "menuItem088")).PerformClick());
			Console.WriteLine("hidden on page: " + hidden(0) + " other page: " + hidden(1));
			Console.WriteLine("shown after hide on page: " + WatchDriver.Ids(WatchDriver.Page(main)) + " | " + WatchDriver.W(WatchDriver.W(main, "browser"), "SelectedUrl"));
			WatchDriver.Show(main, () => ((MenuItem)WatchDriver.W(main, "menuItem089")).PerformClick());
			Console.WriteLine("hidden all: " + hidden(1) + " | shown " + WatchDriver.W(WatchDriver.W(main, "browser"), "SelectedUrl") + " forward " + WatchDriver.W(WatchDriver.W(main, "browser"), "SelectedCanGoForward"));
			Srch.Update(main, "menuItem024", 0);
			WatchDriver.SelectPage(main, 0);
			WatchDriver.Show(main, () => ((MenuItem)WatchDriver.W(main, "menuItem029")).PerformClick());
			Console.WriteLine("after update: found " + WatchDriver.Found(main, 0).Count() + ", listed " + WatchDriver.Ids(WatchDriver.Page(main)));
			var hiddenCheck = (CheckBox)WatchDriver.W(main, "exactMatchCheck");
			hiddenCheck.Checked = true;
			WatchDriver.Show(main, () => WatchDriver.W(main, "OnSearchPageChanged", hiddenCheck, EventArgs.Empty));
			Console.WriteLine("hidden box checked: listed " + WatchDriver.Ids(WatchDriver.Page(main)) + " | " + WatchDriver.W(WatchDriver.W(main, "browser"), "SelectedUrl"));
			string sort = System.Text.RegularExpressions.Regex.Match(WatchDriver.Page(main), @"href=""([^""]*)"">Price<").Groups[1].Value.Replace("&amp;", "&");
			Console.WriteLine("sorted by price: " + WatchDriver.Ids(WatchDriver.Go(main, sort)));
		}

		// a new page with a search, updated, its results shown in its tab (made while hidden); its first item watched by
		// the row's Watch link, then the tab refreshed
		static void WatchByLink(ZalvoTra.Prospector main)
		{
			Srch.NewPage(main, "Cameras");
			Srch.NewSearch(main, "menuItem014", new System.Collections.Generic.Dictionary<string, string> { { "name", "Canon" }, { "text", "canon" } });
			Srch.Update(main, "menuItem024", 0);
			WatchDriver.SelectPage(main, 0);
			WatchDriver.Show(main, () => ((MenuItem)WatchDriver.W(main, "menuItem029")).PerformClick());
			var browser = (AxSHDocVw.AxWebBrowser)WatchDriver.W(WatchDriver.W(main, "browser"), "SelectedBrowser");
			Console.WriteLine("text fills tab: " + (browser.Controls[0].Height == browser.ClientSize.Height && browser.Height > 100));
			string link = System.Text.RegularExpressions.Regex.Match(WatchDriver.Page(main), @"href=""([^""]*fn=w&(?:amp;)?id=110000000001)""").Groups[1].Value.Replace("&amp;", "&");
			WatchDriver.Go(main, link);
			object list = WatchDriver.W(main, "watchList");
			Console.WriteLine("watched: " + WatchDriver.W(list, "ContainsItem", "110000000001"));
			WatchDriver.Toolbar(main, "btnRefresh");
			WaitFor(() => false, 3);
			Console.WriteLine("after refresh: " + WatchDriver.W(list, "ContainsItem", "110000000001") + " | " + WatchDriver.Ids(WatchDriver.Page(main)));
			// the first listing's link (?loc=, on through rover.ebay.com's affiliate link) shows the listing
			var first = ((mshtml.IHTMLDocument2)browser.Document).all.Cast<mshtml.IHTMLElement>().First(e => e.tagName == "A" && ((mshtml.IHTMLAnchorElement)e).href.Contains("?loc="));
			WatchDriver.Show(main, first.click);
			Console.WriteLine("first listing: " + WatchDriver.W(WatchDriver.W(main, "browser"), "SelectedUrl") + " | " + ((mshtml.IHTMLDocument2)browser.Document).title);
		}

		// a page, four item pages in the tab, then a click on the second row of the toolbar's Back list (two back); the
		// Back list then; its second row again: the first page, whose address now redirects; both lists then
		static void BackTwo(ZalvoTra.Prospector main)
		{
			string site = "http://127.0.0.1:" + FreePort() + "/";
			var server = new System.Net.HttpListener();
			server.Prefixes.Add(site);
			server.Start();
			int asked = 0;
			new System.Threading.Thread(() =>
			{
				for (;;)
				{
					var c = server.GetContext();
					if (c.Request.Url.AbsolutePath == "/old" && asked++ > 0)
						c.Response.Redirect(site + "new");
					else
					{
						byte[] page = System.Text.Encoding.ASCII.GetBytes("<html><body>" + c.Request.Url.AbsolutePath + "</body></html>");
						c.Response.OutputStream.Write(page, 0, page.Length);
					}
					c.Response.Close();
				}
			}) { IsBackground = true }.Start();
			WatchDriver.Go(main, site + "old");
			foreach (string id in new[] { "110000000002", "110000000003", "110000000004", "110000000006" })
				WatchDriver.Go(main, "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=" + id);
			object browser = WatchDriver.W(main, "browser");
			var back = (DevComponents.DotNetBar.ButtonItem)WatchDriver.Item(main, "btnBack");
			Func<string, string> list = name => string.Join(",", ((System.Collections.ArrayList)WatchDriver.W(browser, name)).Cast<object>().Select(l => new Uri((string)WatchDriver.W(l, "Url")).PathAndQuery));
			for (int i = 0; i < 2; i++)
			{
				back.Expanded = true;
				Control popup = back.PopupContainerControl.Controls[0], panel = popup.Controls[0];
				var click = new MouseEventArgs(MouseButtons.Left, 1, 10, (int)WatchDriver.W(popup, "m_itemHeight") * 3 / 2, 0);
				WatchDriver.Show(main, () => WatchDriver.W(panel, "OnMouseDown", click));
				Console.WriteLine((i == 0 ? "back two: " : "moved: ") + WatchDriver.W(browser, "SelectedUrl"));
				Console.WriteLine((i == 0 ? "back list: " : "lists: ") + list("SelectedBackHistory") + (i == 0 ? "" : " | " + list("SelectedForwardHistory")));
			}
		}

		// a note to an item from the toolbar's Notes, and again from the Notes link of the watch list page; a highlight
		// from the toolbar's Highlight colours, then cleared
		static void NoteAndHighlight(ZalvoTra.Prospector main)
		{
			object notes = WatchDriver.W(main, "notesList"), highlights = WatchDriver.W(main, "highlightList"), watch = WatchDriver.W(main, "watchList");
			string note = "shutter sticks";
			Answer = form =>
			{
				if (form.GetType().Name != "NoteDialog") return false;
				var box = (TextBox)WatchDriver.W(form, "notes");
				Console.WriteLine("note dialog: " + form.Text + " | " + box.Text);
				box.Text = note;
				((Button)WatchDriver.W(form, "okButton")).PerformClick();
				return true;
			};
			WatchDriver.Go(main, "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=110000000003");
			WatchDriver.Toolbar(main, "btnNotes");
			Console.WriteLine("note: " + WatchDriver.W(notes, "GetNote", "110000000003") + " | watched " + WatchDriver.W(watch, "ContainsItem", "110000000003"));
			WatchDriver.Show(main, () => WatchDriver.W(main, "ReloadWatchListPage", main, EventArgs.Empty));
			note = "shutter fixed";
			string link = System.Text.RegularExpressions.Regex.Match(WatchDriver.Page(main), @"href=""([^""]*fn=n&(?:amp;)?id=110000000003)""").Groups[1].Value.Replace("&amp;", "&");
			WatchDriver.Go(main, link);
			WaitFor(() => (string)WatchDriver.W(notes, "GetNote", "110000000003") == note, 10);
			Console.WriteLine("note by link: " + WatchDriver.W(notes, "GetNote", "110000000003"));
			Answer = null;

			WatchDriver.Go(main, "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=110000000009");
			foreach (Point cell in new[] { new Point(10, 2 * 48 + 10), new Point(3 * 48 + 10, 2 * 48 + 10) })	// lime (green), then the last cell: none
			{
				var button = (DevComponents.DotNetBar.ButtonItem)WatchDriver.Item(main, "btnHighlight");
				button.Expanded = true;
				WaitFor(() => button.PopupContainerControl != null && button.PopupContainerControl.Controls.Count > 0, 5);
				Control picker = button.PopupContainerControl.Controls[0];
				picker.GetType().GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(picker, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X, cell.Y, 0) });
				WaitFor(() => false, 1);
				Console.WriteLine("highlight: " + (WatchDriver.W(highlights, "Get", "110000000009") ?? "none") + " | watched " + WatchDriver.W(watch, "ContainsItem", "110000000009"));
			}
		}

		// File > Import Items from My eBay: not signed in (the Trading API refuses the call), then signed in as
		// bargainhunter, twice
		static void ImportMyEbay(ZalvoTra.Prospector main)
		{
			var tree = (TreeView)WatchDriver.W(main, "searchTree");
			Func<string> nodes = () => string.Join(";", tree.Nodes.Cast<TreeNode>().Select(n => n.Text + " " + n.Tag.GetType().Name + ": "
				+ string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Text + " " + c.Tag.GetType().Name))));
			((MenuItem)WatchDriver.W(main, "menuItem066")).PerformClick();
			var user = (ZalvoTra.eBayUser)WatchDriver.W("eBayUser", "GetActive");
			user._UserId = "bargainhunter";
			user._Password = "secret";
			user._Token = "AgAAAA**bargainhunter";	// the token the sign-in (Authorize) got for the account
			((MenuItem)WatchDriver.W(main, "menuItem066")).PerformClick();
			Console.WriteLine("tree: " + nodes());
			Console.WriteLine("watched: " + string.Join(",", (System.Collections.Generic.List<string>)WatchDriver.W(WatchDriver.W(main, "watchList"), "GetItemIds")));
			foreach (string id in new[] { "110000000001", "110000000009", "110000000005" })	// running, running, ended
				Console.WriteLine("bid " + id + ": " + (WatchDriver.W(WatchDriver.W(main, "bidLedger"), "GetBid", id) is ZalvoTra.Bid b ? b.MaxBid + " x " + b.Qty : "none"));
			foreach (TabPage tab in ((TabControl)WatchDriver.W(main, "browser")).TabPages.Cast<TabPage>().Where(t => t.Text == "Canon cameras" || t.Text == "Beatles vinyl"))
			{
				WaitFor(() => WatchDriver.Tab(tab).Contains("</"), 20);
				Console.WriteLine("page " + tab.Text + ": " + string.Join(",", System.Text.RegularExpressions.Regex.Matches(WatchDriver.Tab(tab), @"/(\d+)\?cmd=ViewItem")
					.Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value).Distinct()));
			}
			((MenuItem)WatchDriver.W(main, "menuItem066")).PerformClick();
			Console.WriteLine("tree again: " + nodes());
		}

		static void NoteKept(ZalvoTra.Prospector main)
		{
			Console.WriteLine("note: " + WatchDriver.W(WatchDriver.W(main, "notesList"), "GetNote", "110000000003"));
		}

		static void WatchKept(ZalvoTra.Prospector main)
		{
			Console.WriteLine("watched: " + WatchDriver.W(WatchDriver.W(main, "watchList"), "ContainsItem", "110000000002"));
			Console.WriteLine("hidden: " + WatchDriver.W(WatchDriver.W(main, "hideList"), "IsHidden", "110000000002"));
		}
	}
}
