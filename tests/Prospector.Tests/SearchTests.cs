using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Prospector.Tests
{
	// Searching eBay: new searches of every kind through the search editor, Update / Stop, the result
	// pages of the local web server, the quick-search bar, the address box and the quick links.
	public class SearchTests
	{
		[Fact]
		public void StandardSearchIsAddedUpdatedAndItsResultsShown()
		{
			using var session = new Session();
			string[] lines = session.Run("StandardSearch");

			string editor = lines.First(l => l.StartsWith("editor: "));
			Assert.Equal("Cameras: Canon,Pentax", Session.Line(lines, "tree"));
			Assert.StartsWith("editor: New ItemSearch | name,text,", editor);
			Assert.Contains("Cameras & Photo", editor);
			// eBay Motors' own categories, not the site's a second time
			Assert.Contains("Motorcycles (eBay Motors)", editor);
			Assert.DoesNotContain("Digital Cameras (eBay Motors)", editor);
			// "canon" without the words to exclude "powershot"; the editor's currency: all, as the search's own
			Assert.Equal("Canon=2,Pentax=1", Session.Line(lines, "found"));
			Assert.Matches(@"^http://localhost:\d+/\?pg=Cameras \| Cameras \|", Session.Line(lines, "results"));
			Assert.Contains("Canon AE-1 Program", Session.Line(lines, "results"));
			Assert.DoesNotContain("PowerShot", Session.Line(lines, "results"));
			Assert.Contains("Pentax K1000", Session.Line(lines, "results"));
			Assert.Contains("st.cfg", Session.Line(lines, "saved"));
		}

		[Fact]
		public void SearchesOfEveryKindAreAddedAndUpdated()
		{
			using var session = new Session();
			string[] lines = session.Run("EveryKindOfSearch");

			Assert.Equal("All: Store,Hobbit,Seller,Bidder,Film,Captured,Half,Rss,Amazon", Session.Line(lines, "tree"));
			foreach (string kind in new[] { "Stores", "ProductId", "Seller", "Bidder", "Category", "Captured", "Half", "Rss", "Amazon" })
				Assert.Contains(lines, l => l.StartsWith("editor: New " + kind + "Search |"));
			Assert.Equal("Store=2,Hobbit=1,Seller=3,Bidder=7,Film=5,Captured=1,Half=2,Rss=1,Amazon=1", Session.Line(lines, "found"));
		}

		[Fact]
		public void BidderSearchShowsTheCompletedListingsItWasAskedFor()
		{
			using var session = new Session();
			string results = Session.Line(session.Run("BidderSearchCompleted"), "results");

			// bargainhunter bids on running listings and on ended ones (Samsung, Olympus): only "With ended" lists those
			int running = results.IndexOf("Running only");
			Assert.Contains("Samsung 22 inch Widescreen", results.Substring(0, running));
			Assert.Contains("Canon AE-1 Program", results.Substring(running));
			Assert.DoesNotContain("Samsung 22 inch Widescreen", results.Substring(running));
		}

		[Fact]
		public void QuickSearchAddressBoxAndQuickLinksShowTheirPages()
		{
			using var session = new Session();
			string[] lines = session.Run("QuickSearchBar");

			Assert.StartsWith("http://search.ebay.com/search/search.dll?MfcISAPICommand=GetResult&query=nikon | Search: nikon", Session.Line(lines, "eBay Search"));
			Assert.Contains("Canon AE-1 Program", Session.Line(lines, "Item Number"));
			Assert.Contains("Harry Potter", Session.Line(lines, "Seller"));
			Assert.StartsWith("http://search.ebay.com/search/search.dll?MfcISAPICommand=GetResult&query=stickers&srchdesc=y |", Session.Line(lines, "Include Description"));
			Assert.Contains("Pink Floyd", Session.Line(lines, "Include Description"));	// only its description says stickers
			Assert.StartsWith("http://cgi.ebay.co.uk/ws/eBayISAPI.dll?ViewItem&item=110000000001 |", Session.Line(lines, "UK item"));
			Assert.StartsWith("http://search.ebay.co.uk/search/search.dll?MfcISAPICommand=GetResult&query=nikon | Search: nikon", Session.Line(lines, "UK search"));
			Assert.Contains("Nikon FM2", Session.Line(lines, "address"));
			Assert.StartsWith("http://www.ebay.com/ |", Session.Line(lines, "quick link"));
			Assert.StartsWith("Camera Finder | http://search.ebay.com/search/search.dll?satitle=leica |", Session.Line(lines, "saved quick search"));
			Assert.Contains("Leica M3", Session.Line(lines, "saved quick search"));
			// a new search without a name: the editor's own message, and it stays open
			Assert.Contains("message: Please enter a name.", lines);
		}

		[Fact]
		public void UpdateAllStopLatestListingsAndResultPages()
		{
			using var session = new Session();
			string[] lines = session.Run("UpdateAllAndStop");
			Assert.Equal("Canon=3,Nikon=1", Session.Line(lines, "update all"));		// F7 with the page selected: every enabled page
			Assert.Equal("Canon=3,Nikon=1", Session.Line(lines, "update"));
			Assert.Equal("Update stopped. | updating False", Session.Line(lines, "stopped"));	// F9 during F8

			// a new Canon listing on the stand-in: the next update finds it new
			AddNewCanonListing(session);
			lines = session.Run("LatestListingsAndPaging");
			// Update Search on a group's search alone: the group's section lists what it found, marked new, and so does F2
			Assert.Matches(@" Optics .* New\W+Canon FD 50mm", Session.Line(lines, "group"));
			Assert.Contains("Canon FD 50mm", Session.Line(lines, "group latest"));
			Assert.Matches(@"^http://localhost:\d+/\?pg=Latest\+Listings&id=Cameras \| Cameras: Latest Listings \|", Session.Line(lines, "latest"));
			Assert.Contains("Canon FD 50mm", Session.Line(lines, "latest"));
			Assert.DoesNotContain("Canon AE-1", Session.Line(lines, "latest"));
			Assert.Contains("Canon FD 50mm", Session.Line(lines, "latest of all"));
			Assert.Contains("Page: 1 2 Next", Session.Line(lines, "page 1"));
			Assert.DoesNotContain("Kodak Portra", Session.Line(lines, "page 1"));
			Assert.Matches(@"^http://localhost:\d+/\?pg=Cameras&pi=1 \| Cameras \| Cameras    Page: 1 2 +Sellers ", Session.Line(lines, "page 2"));	// named, as on page 1
			Assert.Contains("Kodak Portra", Session.Line(lines, "page 2"));
		}

		// a new Canon listing on the stand-in, started now (the next update finds it new)
		internal static void AddNewCanonListing(Session session)
		{
			var item = XElement.Parse("<item id='110000000099' title='Canon FD 50mm f/1.4 Lens' category='15247' seller='camera_joe' type='Chinese' startPrice='30.00' currency='USD' end='+3d'/>");
			item.SetAttributeValue("start", EbayServer.XmlApi.T(DateTime.UtcNow));
			session.Server.Store.Section("items").Add(item);
		}
	}

	public static partial class User
	{
		// New > Tab Page "Cameras", New > Standard search "Canon" (text "canon", words to exclude "powershot") in it, and
		// "Pentax" (a listing in euros), Update Tab Page (F8), Show Results (F6)
		static void StandardSearch(ZalvoTra.Prospector main)
		{
			Srch.NewPage(main, "Cameras");
			Srch.NewSearch(main, "menuItem014", new Dictionary<string, string> { { "name", "Canon" }, { "text", "canon" }, { "wordsExcl", "powershot" } });
			Srch.NewSearch(main, "menuItem014", new Dictionary<string, string> { { "name", "Pentax" }, { "text", "pentax" } });
			Console.WriteLine("tree: " + string.Join(";", Srch.Tree(main).Nodes.Cast<TreeNode>().Select(n => n.Text + ": " + string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Text)))));
			Srch.Update(main, "menuItem024");
			Console.WriteLine("found: " + string.Join(",", Srch.Tree(main).Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text + "=" + Srch.Found(n))));
			Console.WriteLine("results: " + Srch.Show(main, "menuItem029"));
		}

		// one search of each other kind on the page "All" (Search > New > ...), then Update Tab Page (F8)
		static void EveryKindOfSearch(ZalvoTra.Prospector main)
		{
			Srch.NewPage(main, "All");
			Srch.NewSearch(main, "menuItem015", new Dictionary<string, string> { { "name", "Store" }, { "text", "film" }, { "store", "Joes Camera Shop" } });
			Srch.NewSearch(main, "menuItem016", new Dictionary<string, string> { { "name", "Hobbit" }, { "prodId", "0345339681" } });
			Srch.NewSearch(main, "menuItem017", new Dictionary<string, string> { { "name", "Seller" }, { "sellers", "bookworm_books" } });
			Srch.NewSearch(main, "menuItem018", new Dictionary<string, string> { { "name", "Bidder" }, { "bidders", "collector99" } });
			Srch.NewSearch(main, "menuItem019", new Dictionary<string, string> { { "name", "Film" }, { "category", "Film Cameras" } });
			Srch.NewSearch(main, "menuItem020", new Dictionary<string, string> { { "name", "Captured" }, { "url", "http://search.ebay.com/search/search.dll?MfcISAPICommand=GetResult&query=nikon" } });
			Srch.NewSearch(main, "menuItem022", new Dictionary<string, string> { { "name", "Half" }, { "prodCode", "0345339681" } });
			Srch.NewSearch(main, "menuItem023", new Dictionary<string, string> { { "name", "Rss" }, { "url", "http://rss.api.ebay.com/ws/rssapi?FeedName=SearchResults&satitle=pentax" } });
			Srch.NewSearch(main, "menuItem021", new Dictionary<string, string> { { "name", "Amazon" }, { "prodCode", "0747532699" } });
			Console.WriteLine("tree: " + string.Join(";", Srch.Tree(main).Nodes.Cast<TreeNode>().Select(n => n.Text + ": " + string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Text)))));
			Srch.Update(main, "menuItem024");
			Console.WriteLine("found: " + string.Join(",", Srch.Tree(main).Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text + "=" + Srch.Found(n))));
		}

		// page "Bidders" with two Bidder searches of bargainhunter, "With ended" with "Include completed listings" ticked and
		// "Running only" without; Update Tab Page (F8), Show Results (F6)
		static void BidderSearchCompleted(ZalvoTra.Prospector main)
		{
			Srch.NewPage(main, "Bidders");
			Srch.NewSearch(main, "menuItem018", new Dictionary<string, string> { { "name", "With ended" }, { "bidders", "bargainhunter" }, { "completed", "True" } });
			Srch.NewSearch(main, "menuItem018", new Dictionary<string, string> { { "name", "Running only" }, { "bidders", "bargainhunter" } });
			Srch.Update(main, "menuItem024");
			Console.WriteLine("results: " + Srch.Show(main, "menuItem029"));
		}

		// the quick-search bar (type, query, Search; with Include Description ticked), the address box with Go, the first
		// quick link, an unnamed search; then site UK in Options, and an Item Number and an eBay Search quick search
		static void QuickSearchBar(ZalvoTra.Prospector main)
		{
			var types = Field<ComboBox>(main, "bidCombo");
			var query = Field<ComboBox>(main, "autoCompleteCombo");
			foreach (var q in new[] { new[] { "0", "nikon" }, new[] { "1", "110000000001" }, new[] { "2", "bookworm_books" } })
			{
				types.SelectedIndex = int.Parse(q[0]);
				query.Text = q[1];
				Console.WriteLine(types.Text + ": " + Srch.Browse(main, () => Field<Button>(main, "browseButton").PerformClick()));
			}
			Field<CheckBox>(main, "autoLoadCheckBox").Checked = true;
			types.SelectedIndex = 0;
			query.Text = "stickers";
			Console.WriteLine("Include Description: " + Srch.Browse(main, () => Field<Button>(main, "browseButton").PerformClick()));
			Field<CheckBox>(main, "autoLoadCheckBox").Checked = false;
			Field<ComboBox>(main, "searchBox").Text = "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=110000000002";
			Console.WriteLine("address: " + Srch.Browse(main, () => Field<Button>(main, "defaultButton").PerformClick()));
			Console.WriteLine("quick link: " + Srch.Browse(main, () => Srch.Call<object>(main, "OnQuickFilter1Click", main, EventArgs.Empty)));
			QuickSearchAdd(main);	// Options > Add Quick Search...: "Camera Finder", after the combo's twelve kinds
			types.SelectedIndex = 12;
			query.Text = "leica";
			Console.WriteLine("saved quick search: " + types.Text + " | " + Srch.Browse(main, () => Field<Button>(main, "browseButton").PerformClick()));
			Srch.NewPage(main, "Cameras");
			Srch.NewSearch(main, "menuItem014", new Dictionary<string, string> { { "text", "canon" } });
			Answer = form =>
			{
				if (form.GetType().Name != "PreferencesForm") return false;
				Choose(Fields(form)["SelectedSite"], "UK");
				Button(form, "OK").PerformClick();
				return true;
			};
			MenuItem(main, "Prospector &Options...").PerformClick();
			Answer = null;
			types.SelectedIndex = 1;
			query.Text = "110000000001";
			Console.WriteLine("UK item: " + Srch.Browse(main, () => Field<Button>(main, "browseButton").PerformClick()));
			types.SelectedIndex = 0;
			query.Text = "nikon";
			Console.WriteLine("UK search: " + Srch.Browse(main, () => Field<Button>(main, "browseButton").PerformClick()));
		}

		// page "Cameras" with the searches Canon and Nikon; Update All (F7) with the page selected; Update Tab Page (F8);
		// F8 again, stopped by Stop Update (F9) as it runs
		static void UpdateAllAndStop(ZalvoTra.Prospector main)
		{
			Srch.NewPage(main, "Cameras");
			Srch.NewSearch(main, "menuItem014", new Dictionary<string, string> { { "name", "Canon" }, { "text", "canon" } });
			Srch.NewSearch(main, "menuItem014", new Dictionary<string, string> { { "name", "Nikon" }, { "text", "nikon" } });
			TreeNode[] searches = Srch.Tree(main).Nodes[0].Nodes.Cast<TreeNode>().ToArray();
			Srch.Update(main, "menuItem025");
			Console.WriteLine("update all: " + string.Join(",", searches.Select(n => n.Text + "=" + Srch.Found(n))));
			Srch.Update(main, "menuItem024");
			Console.WriteLine("update: " + string.Join(",", searches.Select(n => n.Text + "=" + Srch.Found(n))));
			Field<MenuItem>(main, "menuItem024").PerformClick();
			var worker = Field<System.Threading.Thread>(main, "monitorThread");
			while ((worker.ThreadState & (System.Threading.ThreadState.WaitSleepJoin | System.Threading.ThreadState.Stopped)) == 0)	// F9 once the update runs
				System.Threading.Thread.Sleep(1);
			Field<MenuItem>(main, "menuItem026").PerformClick();
			Console.WriteLine("stopped: " + Srch.StatusText(main) + " | updating " + Srch.Call<bool>(main, "IsUpdating"));
			// group Optics with the search Lens ("canon fd"), updated alone (the tree's Update Search)
			TreeDriver.NewGroup(main, "Cameras", "Optics");
			Srch.NewSearch(main, "menuItem014", new Dictionary<string, string> { { "name", "Lens" }, { "text", "canon fd" } }, 0, 2);
			UpdateLens(main);
			// Options: ten listings a page (its least); the local web server on a free port from the next start (other
			// Prospectors may hold the default)
			var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			free.Start();
			int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
			Answer = form =>
			{
				if (form.GetType().Name != "PreferencesForm") return false;
				((NumericUpDown)Field<Dictionary<string, Control>>(form, "values")["Port"]).Value = port;
				((NumericUpDown)Field<Dictionary<string, Control>>(form, "values")["ItemsPerPage"]).Value = 10;
				Buttons(form).First(b => b.Text == "OK").PerformClick();
				return true;
			};
			free.Stop();
			Field<MenuItem>(main, "menuItem062").PerformClick();
			Answer = null;
		}

		// the next start, after a new Canon listing: Update Search on Lens, Show Results (F6), F2; F8, Show Latest Listings
		// (F2) and from All Tab Pages (F3); then a search of three sellers' listings, F8, Show Results (F6): more than a page
		// of ten listings, and its page 2
		static void LatestListingsAndPaging(ZalvoTra.Prospector main)
		{
			UpdateLens(main);
			TreeDriver.Select(main, "Cameras");
			Console.WriteLine("group: " + Srch.Show(main, "menuItem029"));
			Console.WriteLine("group latest: " + Srch.Show(main, "menuItem027"));
			Srch.Update(main, "menuItem024");
			Console.WriteLine("latest: " + Srch.Show(main, "menuItem027"));
			Console.WriteLine("latest of all: " + Srch.Show(main, "menuItem028"));
			Srch.NewSearch(main, "menuItem017", new Dictionary<string, string> { { "name", "Sellers" }, { "sellers", "camera_joe,techdeals,vintage_vinyl" } });
			Srch.Update(main, "menuItem024");
			Console.WriteLine("page 1: " + Srch.Show(main, "menuItem029"));
			var browser = Controls(main).OfType<AxSHDocVw.AxWebBrowser>().First(b => b.Visible && b.Document != null);
			var link = ((mshtml.IHTMLDocument2)browser.Document).all.Cast<mshtml.IHTMLElement>().First(e => e.tagName == "A" && e.innerText == "2");
			Console.WriteLine("page 2: " + Srch.Browse(main, link.click));
		}

		// Update Search (the tree's context menu) on Cameras\Optics\Lens; waits until it ends
		static void UpdateLens(ZalvoTra.Prospector main)
		{
			Srch.Tree(main).SelectedNode = Srch.Tree(main).Nodes[0].Nodes[2].Nodes[0];
			TreeDriver.Context(main, "ctxStvUpdateSearch");
			WaitFor(() => !Srch.Call<bool>(main, "IsUpdating") && !Field<System.Threading.Thread>(main, "monitorThread").IsAlive, 120);
		}

		// the scenarios' steps, as a user takes them
		static class Srch
		{
			// the items a search's node holds
			internal static int Found(TreeNode node) { return ((System.Collections.ArrayList)node.Tag.GetType().GetProperty("ItemList", Private).GetValue(node.Tag)).Count; }

			internal static TreeView Tree(ZalvoTra.Prospector main) { return Field<TreeView>(main, "searchTree"); }

			internal static T Call<T>(object o, string method, params object[] args)
			{
				return (T)o.GetType().GetMethod(method, Private, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args);
			}

			// File > New > Tab Page: the new page dialog named
			internal static void NewPage(ZalvoTra.Prospector main, string name)
			{
				Answer = form =>
				{
					if (form.GetType().Name != "NewSearchDialog")
						return false;
					Field<Dictionary<string, Control>>(form, "values")["GetSearchPageText"].Text = name;
					Field<Button>(form, "okButton").PerformClick();
					return true;
				};
				Field<MenuItem>(main, "menuItem010").PerformClick();
				Answer = null;
			}

			// a Search > New item on the selected page (or its group): the search editor filled with the fields (by key) and OK'd;
			// prints "editor: <title> | <the fields' texts>"
			internal static void NewSearch(ZalvoTra.Prospector main, string menuItem, Dictionary<string, string> values, int page = 0, int group = -1)
			{
				TreeView tree = Tree(main);
				tree.SelectedNode = group < 0 ? tree.Nodes[page] : tree.Nodes[page].Nodes[group];
				tree.Focus();
				DateTime clicked = DateTime.MaxValue;
				Answer = form =>
				{
					if (form.GetType().Name != "SearchCriteria")
						return false;
					if (clicked == DateTime.MaxValue)
					{
						var fields = Field<Dictionary<string, Control>>(form, "fields");
						Console.WriteLine("editor: " + form.Text + " | " + string.Join(",", fields.Keys)
							+ (fields.ContainsKey("category") ? " | " + string.Join(",", ((ComboBox)fields["category"]).Items.Cast<object>().Select(i => i.ToString().Trim())) : ""));
						foreach (var v in values)
							if (fields[v.Key] is ComboBox combo)
								combo.SelectedItem = combo.Items.Cast<object>().First(i => i.ToString().Trim() == v.Value);
							else if (fields[v.Key] is CheckBox check)
								check.Checked = bool.Parse(v.Value);
							else
								fields[v.Key].Text = v.Value;
						clicked = DateTime.Now;
						// OK after this tick: a message it shows is answered by the next ones
						form.BeginInvoke(new Action(() => Buttons(form).First(b => b.Text == "OK").PerformClick()));
					}
					else if (DateTime.Now > clicked.AddSeconds(2))	// still open: its message was shown
						Buttons(form).First(b => b.Text == "Cancel").PerformClick();
					return true;
				};
				Field<MenuItem>(main, menuItem).PerformClick();
				Answer = null;
			}

			// an update menu item (F8, F7) with the page (or the node) selected in the tree; waits until it ends
			internal static void Update(ZalvoTra.Prospector main, string menuItem, int page = 0) { Update(main, menuItem, Tree(main).Nodes[page]); }

			internal static void Update(ZalvoTra.Prospector main, string menuItem, TreeNode node)
			{
				TreeView tree = Tree(main);
				tree.SelectedNode = node;
				tree.Focus();
				Field<MenuItem>(main, menuItem).PerformClick();
				WaitFor(() => !Call<bool>(main, "IsUpdating") && !Field<System.Threading.Thread>(main, "monitorThread").IsAlive, 120);
			}

			internal static string StatusText(ZalvoTra.Prospector main)
			{
				return ((DevComponents.DotNetBar.BaseItem)typeof(ZalvoTra.Prospector).GetField("activeItem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Text;
			}

			// a menu item that shows a page in the browser: "URL | title | text"
			internal static string Show(ZalvoTra.Prospector main, string menuItem) { return Browse(main, () => Field<MenuItem>(main, menuItem).PerformClick()); }

			// an action that shows a page in the browser (a new document in one): "URL | title | text"
			internal static string Browse(ZalvoTra.Prospector main, Action action)
			{
				var before = Controls(main).OfType<AxSHDocVw.AxWebBrowser>().ToDictionary(b => b, b => b.Document);
				action();
				AxSHDocVw.AxWebBrowser browser = null;
				WaitFor(() => (browser = Controls(main).OfType<AxSHDocVw.AxWebBrowser>().FirstOrDefault(b => b.Visible && b.Document != null
					&& (!before.ContainsKey(b) || before[b] != b.Document) && b.ReadyState == SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE)) != null, 30);
				return browser == null ? "none" : browser.LocationURL + " | " + browser.LocationName + " | " + Text(browser);
			}

			internal static string Text(AxSHDocVw.AxWebBrowser browser)
			{
				var doc = (mshtml.IHTMLDocument2)browser.Document;
				return doc == null || doc.body == null ? "" : (doc.body.innerText ?? "").Replace('\n', ' ').Replace('\r', ' ');
			}
		}
	}
}
