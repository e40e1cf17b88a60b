using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Prospector.Tests
{
	// The File menu and reports: the Import and Export wizard, Save Listing and the saved listings, Open,
	// Save As, Page Setup, Print, Print Preview, Properties and Exit through the browser's commands, the statistics
	// after an update, the time measurements and the browser history.
	public class FileMenuTests
	{
		[Fact]
		public void ExportedSearchTreeIsImportedBack()
		{
			using var session = new Session();
			string[] lines = session.Run("FileImportExport");

			Assert.Equal("Cameras: Canon;Links: ;Other: ", Session.Line(lines, "before"));
			Assert.Equal("Cameras: Canon;Links: ", Session.Line(lines, "imported"));
			Assert.Equal("SearchPage,BookmarkPage", Session.Line(lines, "imported kinds"));	// the bookmark page comes back as one
			Assert.Equal("Searches Canon", Session.Line(lines, "simple xml"));
			Assert.Equal("http://www.ebay.com/?q=caf%C3%A9", Session.Line(lines, "simple xml bookmark"));	// café as typed, not as ASCII
			// Import Searches from XML of that file, not of the importer's format: its error is shown; Merge keeps the tree,
			// Replace has cleared it first
			string[] shown = { "message: The searches could not be imported:", "Unknown element Searches" };
			Assert.Equal(shown, lines.Skip(Array.IndexOf(lines, "xml merge: Cameras: Canon;Links: ") - 2).Take(2));
			Assert.Equal(shown, lines.Skip(Array.IndexOf(lines, "xml replace: ") - 2).Take(2));
			// a search of the importer's own format without a category finds its listings in all categories
			Assert.Equal("Loaded: Canon found 110000000001,110000000008,110000000006", Session.Line(lines, "loader format"));
		}

		[Fact]
		public void SavedListingIsOpenedAgain()
		{
			using var session = new Session();
			string[] lines = session.Run("FileSaveListing");

			// named by the item's title, or by the page's title while the item is not yet in the item cache
			string name = "Nikon FM2 Film Camera Body Chrome";
			Assert.Matches("^(eBay )?" + name + @".*\.mht=True$", Session.Line(lines, "archive"));
			Assert.Matches(@"^file:///.*/Listings/? \| Listings \| (eBay )?" + name, Session.Line(lines, "saved listings"));
			Assert.Matches(@"^file:///.*\.mht \| eBay: Nikon FM2 Film Camera Body Chrome .*Nikon FM2 chrome body, shutter accurate", Session.Line(lines, "open"));
		}

		[Fact]
		public void FileMenuCommandsGoThroughTheBrowser()
		{
			using var session = new Session();
			string[] lines = session.Run("FileCommands");

			Assert.Equal("True,True,True,True,True", Session.Line(lines, "enabled"));
			Assert.Equal("True", Session.Line(lines, "save as"));
			// Mono has no printer here: Page Setup says so (Print Preview too, at times), Print shows its dialog, the preview opens
			Assert.Equal("message: No printers are installed.", lines[Array.IndexOf(lines, "cmd: 001") + 1]);
			var shown = lines.SkipWhile(l => l != "cmd: 002").Where(l => l.StartsWith("cmd: ") || l.StartsWith("dialog: ") || l.StartsWith("message: ")).Where(l => !l.Contains("No printers")).ToArray();
			Assert.Equal(new[] { "cmd: 002", "dialog: DialogForm", "cmd: 003", "dialog: PrintPreviewDialog", "cmd: 004",
				"message: Address: http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=110000000002" }, shown);
			Assert.Equal("True", Session.Line(lines, "exit"));
			Assert.Contains("st.cfg", Session.Line(lines, "saved"));
		}

		[Fact]
		public void UpdateStatisticsTimeMeasurementsAndHistoryAreShown()
		{
			using var session = new Session();
			string[] lines = session.Run("FileReports");

			string[] statistics = lines.Where(l => l.StartsWith("statistics: ")).ToArray();
			Assert.Matches(@"^statistics: 1, [\d.]+/sec average \| 3, [\d.]+/sec average \| 0 \| 1 \| \d\d:\d\d:\d\d", statistics[0]);
			// Update All (F7) of two pages: the figures of both
			Assert.Matches(@"^statistics: 2, [\d.]+/sec average \| 4, [\d.]+/sec average \| 0 \| 2 \| ", statistics[1]);
			Assert.Contains("message: The difference between eBay time and machine time is:  ", lines);
			Assert.Contains("The communication latency with eBay is:", lines);
			int history = Array.FindIndex(lines, l => l.StartsWith("message: Current page eBay: Nikon FM2 Film Camera Body Chrome"));
			Assert.Equal(new[] { "Forward entries:", "Back entries:", "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=110000000001" }, lines.Skip(history + 1).Take(3));
		}

		[Fact]
		public void ImportChecksTheFile()
		{
			using var session = new Session();
			string[] lines = session.Run("FileImportChecks");

			// an empty name leaves Next off, a missing file gets the wizard's message: both stay on the file page
			Assert.Equal(new[] { "2", "2", "3" }, lines.Where(l => l.StartsWith("wizard page: ")).Select(l => l.Substring(13)));
			// Export Watch List to CSV chosen, then Back to Import Search Tree: its Merge/Replace choice shows, the CSV options not
			Assert.Equal("True,False", Session.Line(lines, "file page options"));
			Assert.Matches(@"^message: The file /.*/missing\.cfg does not exist\.$", lines[Array.IndexOf(lines, "wizard page: 2") + 2]);
			// a file that is no search tree: the import throws, the program's error dialog and its closing message
			Assert.Equal(new[] { "dialog: ErrorDialog", "message: Prospector is unable to proceed  ", "and must close the application.", "closed: True" },
				lines.SkipWhile(l => l != "wizard page: 3").Skip(1).Take(4));
		}
	}

	public static partial class User
	{
		// helpers of the File menu scenarios
		static class Fm
		{
			internal static string Tree(ZalvoTra.Prospector main)
			{
				return string.Join(";", Srch.Tree(main).Nodes.Cast<TreeNode>().Select(n => n.Text + ": " + string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Text))));
			}

			internal static void Toolbar(ZalvoTra.Prospector main, string name)
			{
				object bi = Field<DevComponents.DotNetBar.DotNetBarManager>(main, "barManager").GetItem(name, true);
				bi.GetType().GetMethod("RaiseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bi, null);
			}

			// File > Import and Export: the wizard's action (its list's index) on the file, Finish; Cancel when it stays on the file page
			internal static void Wizard(ZalvoTra.Prospector main, int action, string file, bool replace = false)
			{
				Answer = form =>
				{
					if (form.GetType().Name != "SetupWizardForm") return false;
					var wizard = Field<ActiproSoftware.Wizard.Wizard>(form, "wizard");
					Button next = Buttons(form).First(b => b.Text == "&Next >");
					next.PerformClick();
					Field<ListBox>(form, "actionListBox").SelectedIndex = action;
					next.PerformClick();
					Field<TextBox>(form, "fileTextBox").Text = file;
					Field<RadioButton>(form, "secondOptionRadioButton").Checked = replace;
					next.PerformClick();
					Console.WriteLine("wizard page: " + wizard.SelectedIndex);
					Buttons(form).First(b => b.Text == (wizard.SelectedIndex == 3 ? "&Finish" : "Cancel")).PerformClick();
					return true;
				};
				Field<MenuItem>(main, "menuItem008").PerformClick();
				Answer = null;
			}
		}

		// a page with a search and a bookmark page, Export Search Tree and Export Simple XML, a new page, then Import Search Tree replacing the tree;
		// Import Searches from XML of the simple XML, merged, then replacing the tree; then of its own format
		static void FileImportExport(ZalvoTra.Prospector main)
		{
			Srch.NewPage(main, "Cameras");
			Srch.NewSearch(main, "menuItem014", new System.Collections.Generic.Dictionary<string, string> { { "name", "Canon" }, { "text", "canon" } });
			Answer = form => { if (form.GetType().Name != "BookmarkEditForm") return false; Field<TextBox>(form, "nameTextBox").Text = "Links"; Field<TextBox>(form, "urlTextBox").Text = "http://www.ebay.com/?q=caf\u00e9"; Field<Button>(form, "okButton").PerformClick(); return true; };
			Field<MenuItem>(main, "menuItem011").PerformClick();
			string tree = Path.GetFullPath("searches.cfg"), xml = Path.GetFullPath("searches.xml");
			Fm.Wizard(main, 1, tree);
			Fm.Wizard(main, 3, xml);
			var doc = System.Xml.Linq.XDocument.Load(xml);
			Console.WriteLine("simple xml: " + doc.Root.Name + " " + string.Join(",", doc.Descendants("ItemSearch").Select(s => s.Element("Name").Value)));
			Console.WriteLine("simple xml bookmark: " + Uri.EscapeUriString(doc.Descendants("Bookmark").Single().Element("Url").Value));
			Srch.NewPage(main, "Other");
			Console.WriteLine("before: " + Fm.Tree(main));
			Fm.Wizard(main, 0, tree, true);
			Console.WriteLine("imported: " + Fm.Tree(main));
			Console.WriteLine("imported kinds: " + string.Join(",", Srch.Tree(main).Nodes.Cast<TreeNode>().Select(n => n.Tag.GetType().Name)));
			Fm.Wizard(main, 2, xml);
			Console.WriteLine("xml merge: " + Fm.Tree(main));
			Fm.Wizard(main, 2, xml, true);
			Console.WriteLine("xml replace: " + Fm.Tree(main));
			// Import Searches of the importer's own format: a search without <category> (ItemSearch's category 0), updated
			File.WriteAllText("loader.xml", "<SearchTree><SearchPage><name>Loaded</name><ItemSearch><name>Canon</name><query>canon</query></ItemSearch></SearchPage></SearchTree>");
			Fm.Wizard(main, 2, Path.GetFullPath("loader.xml"));
			Srch.Update(main, "menuItem024");
			Console.WriteLine("loader format: " + Fm.Tree(main) + " found " + string.Join(",", WatchDriver.Found(main, 0)));
		}

		static bool Once(Action action) { action(); return true; }

		// Options: statistics after an update; an update; a second page, Update All; Time Measurements; two pages browsed, then the browser history
		static void FileReports(ZalvoTra.Prospector main)
		{
			Answer = form =>
			{
				if (form.GetType().Name != "PreferencesForm") return false;
				Choose(Fields(form)["PostUpdateNotify"], "WithStats");
				Button(form, "OK").PerformClick();
				return true;
			};
			MenuItem(main, "Prospector &Options...").PerformClick();
			Srch.NewPage(main, "Cameras");
			Srch.NewSearch(main, "menuItem014", new System.Collections.Generic.Dictionary<string, string> { { "name", "Canon" }, { "text", "canon" } });
			Answer = form =>
			{
				if (form.GetType().Name != "SearchSummaryForm") return false;
				Console.WriteLine("statistics: " + string.Join(" | ", new[] { "as_SearchesMadeLabel", "as_ItemsRetrievedLabel", "as_ConnectionErrorsLabel", "as_ParallelizedTasksLabel", "as_TimeTakenLabel" }
					.Select(n => Field<Label>(form, n).Text)));
				Button(form, "Close").PerformClick();
				return true;
			};
			Srch.Update(main, "menuItem024");
			var statistics = Answer;
			Srch.NewPage(main, "Film");
			Srch.NewSearch(main, "menuItem014", new System.Collections.Generic.Dictionary<string, string> { { "name", "Nikon" }, { "text", "nikon" } }, 1);
			Answer = statistics;
			Srch.Update(main, "menuItem025");
			Answer = null;
			Field<MenuItem>(main, "menuItem067").PerformClick();
			foreach (string item in new[] { "110000000001", "110000000002" })
			{
				Field<ComboBox>(main, "searchBox").Text = "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=" + item;
				Srch.Browse(main, () => Field<Button>(main, "defaultButton").PerformClick());
			}
			Field<MenuItem>(main, "menuItem090").PerformClick();
		}

		// Import Search Tree: an empty file name, a file that is not there, a file that is not a search tree
		static void FileImportChecks(ZalvoTra.Prospector main)
		{
			Answer = form =>
			{
				if (form.GetType().Name != "SetupWizardForm") return false;
				Func<string, Button> button = text => Buttons(form).First(b => b.Text == text);
				button("&Next >").PerformClick();
				foreach (int action in new[] { 4, 0 })
				{
					Field<ListBox>(form, "actionListBox").SelectedIndex = action;
					button("&Next >").PerformClick();
					if (action == 4) button("< &Back").PerformClick();
				}
				Console.WriteLine("file page options: " + Field<GroupBox>(form, "optionsGroupBox").Visible + "," + Field<GroupBox>(form, "dropDownGroupBox").Visible);
				button("Cancel").PerformClick();
				return true;
			};
			Field<MenuItem>(main, "menuItem008").PerformClick();
			Fm.Wizard(main, 0, " ");
			Fm.Wizard(main, 0, Path.GetFullPath("missing.cfg"));
			File.WriteAllText("bad.cfg", "not a search tree");
			// clicked from a window message (here a paint), as a user's click comes: an exception goes to the program's handler
			var panel = new Panel { Dock = DockStyle.Fill };
			bool clicked = false;
			panel.Paint += (s, e) => { if (!clicked && (clicked = true)) Fm.Wizard(main, 0, Path.GetFullPath("bad.cfg")); };
			main.Controls.Add(panel);
			panel.BringToFront();
			panel.Refresh();
			Console.WriteLine("closed: " + main.IsDisposed);
		}

		// an item's page in the browser; the File menu opened; Save As, Page Setup, Print, Print Preview, Properties, Exit
		static void FileCommands(ZalvoTra.Prospector main)
		{
			Field<ComboBox>(main, "searchBox").Text = "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=110000000002";
			Srch.Browse(main, () => Field<Button>(main, "defaultButton").PerformClick());
			main.GetType().GetMethod("onQuickSearchSelect", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { main, EventArgs.Empty });
			Console.WriteLine("enabled: " + string.Join(",", new[] { "007", "001", "002", "003", "004" }.Select(n => Field<MenuItem>(main, "menuItem" + n).Enabled)));
			string page = Path.GetFullPath("page.htm");
			Answer = form =>
			{
				if (form.GetType().Name != "DialogForm") return false;
				Controls(form).OfType<ComboBox>().First(c => c.Text.StartsWith("eBay")).Text = page;
				Buttons(form).First(b => b.Text == "Save").PerformClick();
				return true;
			};
			Field<MenuItem>(main, "menuItem007").PerformClick();
			Console.WriteLine("save as: " + (File.Exists(page) && File.ReadAllText(page).Contains("Nikon FM2 chrome body")));
			// the print dialog: OK
			Answer = form => form.GetType().Name == "DialogForm" && Buttons(form).Any(b => b.Text == "OK") && Once(() => Buttons(form).First(b => b.Text == "OK").PerformClick());
			foreach (string n in new[] { "001", "002", "003", "004" })
			{
				Console.WriteLine("cmd: " + n);
				Field<MenuItem>(main, "menuItem" + n).PerformClick();
			}
			Answer = null;
			Field<MenuItem>(main, "menuItem005").PerformClick();
			Console.WriteLine("exit: " + main.IsDisposed);
		}

		// an item's page in the browser, Save Listing, View saved listings, File > Open of the saved listing
		static void FileSaveListing(ZalvoTra.Prospector main)
		{
			Field<ComboBox>(main, "searchBox").Text = "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=110000000002";
			Srch.Browse(main, () => Field<Button>(main, "defaultButton").PerformClick());
			Answer = form =>
			{
				if (form.GetType().Name != "DialogForm") return false;
				Buttons(form).First(b => b.Text == "Save").PerformClick();	// the name it suggests, in the archive folder
				return true;
			};
			Fm.Toolbar(main, "btnSaveListing");
			Answer = null;
			WaitFor(() => !Application.OpenForms.Cast<Form>().Any(f => f.Modal), 20);
			string folder = Field<ZalvoTra.ProspectorSettings>(main, "settings").ArchivePath;
			Console.WriteLine("archive: " + string.Join(",", Directory.GetFiles(folder).Select(f => Path.GetFileName(f) + "=" + File.ReadAllText(f).Contains("Nikon FM2 chrome body"))));
			Console.WriteLine("saved listings: " + Srch.Browse(main, () => Fm.Toolbar(main, "btnViewSavedListings")));
			Answer = form =>
			{
				if (form.GetType().Name != "DlgCaptureConfig") return false;
				Controls(form).OfType<ListBox>().First().SelectedIndex = 0;
				Buttons(form).First(b => b.Text == "OK").PerformClick();
				return true;
			};
			Console.WriteLine("open: " + Srch.Browse(main, () => Field<MenuItem>(main, "menuItem006").PerformClick()));
			Answer = null;
		}
	}
}
