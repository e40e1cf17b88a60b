using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Prospector.Tests
{
	// The saved-searches tree: tab pages, bookmarks, groups, the Edit menu, drag and drop, kept across starts.
	public class TreeTests
	{
		[Fact]
		public void NewTabPageBookmarkAndGroupLandInTheTreeWithTabsAndAreKept()
		{
			using var session = new Session();
			string[] first = session.Run("TreeNew");
			Assert.Equal("Cameras[Lenses],eBay home", Session.Line(first, "tree"));
			Assert.EndsWith(",Cameras,eBay home", Session.Line(first, "tabs"));
			Assert.Equal("False True", Session.Line(first, "tick"));

			string[] second = session.Run("TreeShow");
			Assert.Equal("Cameras[Lenses],eBay home", Session.Line(second, "tree"));
			Assert.Equal(Session.Line(first, "tabs"), Session.Line(second, "tabs"));
			Assert.Equal("http://www.ebay.com/", Session.Line(second, "bookmark"));
		}

		[Fact]
		public void ABookmarkPageIsNamedPastItsCheckThenEditedAndTheEditIsKept()
		{
			using var session = new Session();
			string[] first = session.Run("TreeBookmark");
			Assert.Contains("message: Please enter a name.", first);
			Assert.Equal("eBay Motors", Session.Line(first, "tree"));
			Assert.EndsWith(",eBay Motors", Session.Line(first, "tabs"));

			string[] second = session.Run("TreeShow");
			Assert.Equal("eBay Motors", Session.Line(second, "tree"));
			Assert.Equal("http://motors.ebay.com/", Session.Line(second, "bookmark"));
		}

		[Fact]
		public void EditMenuRenamesDisablesCopiesMovesAndDeletesAndTheTreeIsKept()
		{
			using var session = new Session();
			string[] first = session.Run("TreeEdit");
			Assert.Contains("message: Delete the page named \"Phones*\"?", first);
			Assert.Equal("Cameras[Cases,Lenses],Phones[Lenses]", Session.Line(first, "tree"));
			Assert.EndsWith(",Cameras,Phones", Session.Line(first, "tabs"));
			Assert.Equal("False True", Session.Line(first, "enabled"));
			Assert.Equal("True True", Session.Line(first, "expanded"));
			Assert.Equal("Cameras[Cases,Lenses],Phones*[Lenses],Phones[Lenses]", Session.Line(first, "pasted"));
			Assert.Contains("label: Cameras Disable Disable", first);
			Assert.Contains("label: Cameras\\Lenses Enable Enable", first);

			string[] second = session.Run("TreeShow");
			Assert.Equal("Cameras[Cases,Lenses],Phones[Lenses]", Session.Line(second, "tree"));
			Assert.Equal(Session.Line(first, "tabs"), Session.Line(second, "tabs"));
			Assert.Equal("Cameras\\Lenses,Phones\\Lenses", Session.Line(second, "disabled"));
			Assert.StartsWith("Group name=Lenses;Enabled=False;", Session.Line(second, "details"));
		}

		[Fact]
		public void DraggedNodesMoveBeforeOrAreCopiedAfterAnother()
		{
			using var session = new Session();
			string[] lines = session.Run("TreeDrag");
			Assert.Equal("Cameras[Bodies,Lenses],Phones", Session.Line(lines, "moved"));
			Assert.Equal("Cameras[Bodies,Lenses],Phones", Session.Line(lines, "refused"));
			Assert.Equal("Cameras[Lenses*,Bodies,Lenses],Cameras*[Bodies,Lenses],Phones", Session.Line(lines, "tree"));
			Assert.EndsWith(",Cameras,Phones,Cameras*", Session.Line(lines, "tabs"));
		}

		[Fact]
		public void ASearchIsUpdatedReplayedOnEbayAndEditedFromTheTreesMenus()
		{
			using var session = new Session();
			string[] lines = session.Run("TreeSearch");
			Assert.NotEqual("0", Session.Line(lines, "found"));
			Assert.Contains("query=nikon", Session.Line(lines, "replay"));
			Assert.Equal("http://search.ebay.com/search/search.dll?MfcISAPICommand=GetResult&query=canon | Search: canon", Session.Line(lines, "replay standard"));
			Assert.Equal("edited", Session.Line(lines, "memo"));
		}

		[Fact]
		public void TheTreeChecksAskBeforeDeletingRefuseMisplacedPastesAndBadNames()
		{
			using var session = new Session();
			string[] lines = session.Run("TreeChecks");
			Assert.Contains("message: Delete the group named \"Lenses\"?", lines);
			Assert.Contains("message: Please enter a name.", lines);
			Assert.Contains("message: Please give a unique name.", lines);
			Assert.Equal("Cameras[Lenses,Bodies]", Session.Line(lines, "tree"));
		}
	}

	public static partial class User
	{
		// the tree driver's helpers (kept apart from other files' helpers of User)
		internal static class TreeDriver
		{
			internal const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

			internal static object Get(object o, string name)
			{
				for (System.Type t = o.GetType(); t != null; t = t.BaseType)
				{
					FieldInfo f = t.GetField(name, Any | BindingFlags.DeclaredOnly);
					if (f != null) return f.GetValue(o);
				}
				return null;
			}

			internal static TreeView Tree(ZalvoTra.Prospector main) { return (TreeView)Get(main, "searchTree"); }

			internal static void Click(ZalvoTra.Prospector main, string menuItem) { ((MenuItem)Get(main, menuItem)).PerformClick(); }

			// a field of one of the code-built dialogs (FieldDialog), by its getter's name
			internal static Control Field(Form form, string getter) { return ((Dictionary<string, Control>)Get(form, "values"))[getter]; }

			// the tree as "Page[Group[Search],Search],Page"
			internal static string Nodes(TreeNodeCollection nodes)
			{
				return string.Join(",", nodes.Cast<TreeNode>().Select(n => n.Text + (n.Nodes.Count > 0 ? "[" + Nodes(n.Nodes) + "]" : "")));
			}

			// selects the node (the tree has the focus, as after a click on it)
			internal static TreeNode Select(ZalvoTra.Prospector main, string path)
			{
				TreeView tree = Tree(main);
				TreeNode node = tree.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).First(n => n.FullPath == path);
				tree.SelectedNode = node;
				tree.Focus();
				User.WaitFor(() => tree.ContainsFocus, 5);
				return node;
			}

			// a new tab page, or a new search group on the selected page
			internal static void NewPage(ZalvoTra.Prospector main, string name)
			{
				User.Answer = form => { if (form.GetType().Name != "NewSearchDialog") return false; Field(form, "GetSearchPageText").Text = name; ((Button)Get(form, "okButton")).PerformClick(); return true; };
				Click(main, "menuItem010");
				User.Answer = null;
			}

			internal static void NewGroup(ZalvoTra.Prospector main, string page, string name)
			{
				Select(main, page);
				User.Answer = form => { if (form.GetType().Name != "SearchGroupDialog") return false; Field(form, "GetSearchText").Text = name; ((Button)Get(form, "okButton")).PerformClick(); return true; };
				Click(main, "menuItem012");
				User.Answer = null;
			}

			// an item of the tree's context menu (ctxStv), clicked
			internal static void Context(ZalvoTra.Prospector main, string item)
			{
				object bi = ((DevComponents.DotNetBar.DotNetBarManager)Get(main, "barManager")).GetItem(item, true);
				bi.GetType().GetMethod("RaiseClick", Any).Invoke(bi, null);
			}

			internal static void PrintTree(ZalvoTra.Prospector main)
			{
				System.Console.WriteLine("tree: " + Nodes(Tree(main).Nodes));
				System.Console.WriteLine("tabs: " + string.Join(",", ((TabControl)Get(main, "browser")).TabPages.Cast<TabPage>().Select(t => t.Text)));
			}
		}

		// Search > New Tab Page, New Bookmark Page, then New Search Group on the new page
		static void TreeNew(ZalvoTra.Prospector main)
		{
			Answer = form => { if (form.GetType().Name != "NewSearchDialog") return false; TreeDriver.Field(form, "GetSearchPageText").Text = "Cameras"; ((Button)TreeDriver.Get(form, "okButton")).PerformClick(); return true; };
			TreeDriver.Click(main, "menuItem010");
			Answer = form => { if (form.GetType().Name != "BookmarkEditForm") return false; ((TextBox)TreeDriver.Get(form, "nameTextBox")).Text = "eBay home"; ((TextBox)TreeDriver.Get(form, "urlTextBox")).Text = "http://www.ebay.com/"; ((Button)TreeDriver.Get(form, "okButton")).PerformClick(); return true; };
			TreeDriver.Click(main, "menuItem011");
			TreeView tree = TreeDriver.Tree(main);
			tree.SelectedNode = tree.Nodes[0];
			tree.Focus();
			WaitFor(() => tree.ContainsFocus, 5);
			Answer = form => { if (form.GetType().Name != "SearchGroupDialog") return false; TreeDriver.Field(form, "GetSearchText").Text = "Lenses"; ((Button)TreeDriver.Get(form, "okButton")).PerformClick(); return true; };
			TreeDriver.Click(main, "menuItem012");
			Answer = null;
			TreeDriver.PrintTree(main);
			// the maintenance tick saves the changed tree (before any exit)
			string file = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Prospector", "st.cfg");
			bool before = System.IO.File.Exists(file) && System.IO.File.ReadAllText(file).Contains("Lenses");
			main.GetType().GetField("lastRefreshAt", TreeDriver.Any).SetValue(main, System.DateTime.MinValue);
			main.GetType().GetMethod("OnMaintenanceTick", TreeDriver.Any).Invoke(main, new object[] { null, System.EventArgs.Empty });
			System.Console.WriteLine("tick: " + before + " " + System.IO.File.ReadAllText(file).Contains("Lenses"));
		}

		// Search > New Bookmark Page: OK with no name (the check keeps the dialog open), then named; Edit on it: a new name and address
		static void TreeBookmark(ZalvoTra.Prospector main)
		{
			string[][] entries = { new[] { "", "http://www.ebay.com/" }, new[] { "eBay home", "http://www.ebay.com/" }, new[] { "eBay Motors", "http://motors.ebay.com/" } };
			int step = 0;
			Answer = form =>
			{
				if (form.GetType().Name != "BookmarkEditForm" || step == entries.Length) return false;
				((TextBox)TreeDriver.Get(form, "nameTextBox")).Text = entries[step][0];
				((TextBox)TreeDriver.Get(form, "urlTextBox")).Text = entries[step++][1];
				((Button)TreeDriver.Get(form, "okButton")).PerformClick();
				return true;
			};
			TreeDriver.Click(main, "menuItem011");
			TreeDriver.Select(main, "eBay home");
			TreeDriver.Click(main, "menuItem030");
			Answer = null;
			TreeDriver.PrintTree(main);
		}

		// the Edit menu and the tree's context menu on pages and groups
		static void TreeEdit(ZalvoTra.Prospector main)
		{
			TreeDriver.NewPage(main, "Cameras");
			TreeDriver.NewPage(main, "Phones");
			TreeDriver.NewGroup(main, "Cameras", "Lenses");
			TreeDriver.NewGroup(main, "Cameras", "Bodies");
			TreeView tree = TreeDriver.Tree(main);

			// Rename: the label edit, finished with the new name
			TreeNode bodies = TreeDriver.Select(main, "Cameras\\Bodies");
			TreeDriver.Click(main, "menuItem032");
			WaitFor(() => bodies.IsEditing, 5);
			tree.Controls.OfType<TextBox>().First().Text = "Cases";
			bodies.EndEdit(false);
			WaitFor(() => bodies.Text == "Cases", 5);

			// Disable, then Copy it and Paste In another page
			TreeNode lenses = TreeDriver.Select(main, "Cameras\\Lenses");
			TreeDriver.Click(main, "menuItem033");
			// the Enable item's label on the enabled page and the disabled group: the tree's context menu, the tree bar's Edit menu
			var ctx = (DevComponents.DotNetBar.ButtonItem)((DevComponents.DotNetBar.DotNetBarManager)TreeDriver.Get(main, "barManager")).GetItem("ctxStv", true);
			var edit = (DevComponents.DotNetBar.ButtonItem)TreeDriver.Get(tree.Parent.Parent, "editMenu");
			foreach (string path in new[] { "Cameras", "Cameras\\Lenses" })
			{
				TreeDriver.Select(main, path);
				ctx.Expanded = edit.Expanded = true;
				ctx.Expanded = edit.Expanded = false;
				System.Console.WriteLine("label: " + path + " " + ctx.SubItems.First(i => i.Name == "ctxStvEnable").Text + " " + ((DevComponents.DotNetBar.BaseItem)TreeDriver.Get(tree.Parent.Parent, "editItem4")).Text);
			}
			TreeDriver.Click(main, "menuItem035");
			TreeDriver.Select(main, "Phones");
			TreeDriver.Click(main, "menuItem037");

			// Cut a group and Paste Before another
			TreeDriver.Select(main, "Cameras\\Cases");
			TreeDriver.Click(main, "menuItem034");
			TreeDriver.Select(main, "Cameras\\Lenses");
			TreeDriver.Click(main, "menuItem038");

			// Copy a page, Paste After another (a new tab page, named apart), then Delete it (asked first)
			TreeDriver.Select(main, "Phones");
			TreeDriver.Click(main, "menuItem035");
			TreeDriver.Select(main, "Cameras");
			TreeDriver.Click(main, "menuItem039");
			System.Console.WriteLine("pasted: " + TreeDriver.Nodes(tree.Nodes));
			TreeDriver.Select(main, "Phones*");
			TreeDriver.Click(main, "menuItem031");

			// Expand All / Collapse All from the tree's context menu
			TreeDriver.Context(main, "ctxStvCollapseAll");
			bool collapsed = !tree.Nodes[0].IsExpanded;
			TreeDriver.Context(main, "ctxStvExpandAll");
			System.Console.WriteLine("expanded: " + collapsed + " " + tree.Nodes[0].IsExpanded);
			System.Console.WriteLine("enabled: " + ((ZalvoTra.SearchFilter)lenses.Tag).Enabled + " " + ((ZalvoTra.SearchFilter)TreeDriver.Select(main, "Cameras\\Cases").Tag).Enabled);
			TreeDriver.PrintTree(main);
		}

		// drags a node onto the upper (before) or lower (after) half of another, Ctrl held for a copy; dropped where the
		// drag-over allowed it (as WinForms raises DragDrop)
		static void TreeDrop(ZalvoTra.Prospector main, string from, string to, bool above, bool copy)
		{
			TreeView tree = TreeDriver.Tree(main);
			TreeNode node = TreeDriver.Select(main, from), target = TreeDriver.Select(main, to);
			main.GetType().GetField("rootNode", TreeDriver.Any).SetValue(main, node);	// as OnItemDrag does before DoDragDrop
			System.Drawing.Point pt = tree.PointToScreen(new System.Drawing.Point(target.Bounds.Left + 5, above ? target.Bounds.Top + 1 : target.Bounds.Bottom - 2));
			var args = new DragEventArgs(new DataObject(node), copy ? 8 : 0, pt.X, pt.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
			foreach (string handler in new[] { "OnDragOver", "OnTreeDragOver", "HandleDrop" })
				if (args.Effect != DragDropEffects.None || handler != "HandleDrop")
					main.GetType().GetMethod(handler, TreeDriver.Any, null, new[] { typeof(object), typeof(DragEventArgs) }, null).Invoke(main, new object[] { tree, args });
		}

		static void TreeDrag(ZalvoTra.Prospector main)
		{
			TreeDriver.NewPage(main, "Cameras");
			TreeDriver.NewPage(main, "Phones");
			TreeDriver.NewGroup(main, "Cameras", "Lenses");
			TreeDriver.NewGroup(main, "Cameras", "Bodies");
			TreeDrop(main, "Cameras\\Bodies", "Cameras\\Lenses", true, false);
			System.Console.WriteLine("moved: " + TreeDriver.Nodes(TreeDriver.Tree(main).Nodes));
			TreeDrop(main, "Cameras\\Lenses", "Phones", true, false);	// a group does not go before a page
			System.Console.WriteLine("refused: " + TreeDriver.Nodes(TreeDriver.Tree(main).Nodes));
			TreeDrop(main, "Cameras", "Cameras", false, true);
			TreeDrop(main, "Cameras\\Lenses", "Cameras\\Bodies", true, true);	// a copy before its original, in the same page
			TreeDriver.PrintTree(main);
		}

		// Update Search and Replay on eBay (the tree's context menu) on a captured search, Replay on eBay on a standard one
		static void TreeSearch(ZalvoTra.Prospector main)
		{
			TreeDriver.NewPage(main, "All");
			Srch.NewSearch(main, "menuItem020", new Dictionary<string, string> { { "name", "Captured" }, { "url", "http://search.ebay.com/search/search.dll?MfcISAPICommand=GetResult&query=nikon" } });
			TreeNode node = TreeDriver.Select(main, "All\\Captured");
			TreeDriver.Context(main, "ctxStvUpdateSearch");
			WaitFor(() => !Srch.Call<bool>(main, "IsUpdating") && !Field<System.Threading.Thread>(main, "monitorThread").IsAlive, 120);
			System.Console.WriteLine("found: " + Srch.Found(node));
			TreeDriver.Select(main, "All\\Captured");
			TreeDriver.Context(main, "ctxStvReplayOnEbay");
			var browser = Controls(main).OfType<AxSHDocVw.AxWebBrowser>().First(b => b.Visible);
			WaitFor(() => browser.LocationURL.Contains("nikon"), 30);
			System.Console.WriteLine("replay: " + browser.LocationURL);
			// a standard search is replayed as eBay's search page of its query
			Srch.NewSearch(main, "menuItem014", new Dictionary<string, string> { { "name", "Standard" }, { "text", "canon" } });
			TreeDriver.Select(main, "All\\Standard");
			TreeDriver.Context(main, "ctxStvReplayOnEbay");
			WaitFor(() => browser.LocationURL.Contains("canon") && browser.ReadyState == SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE, 30);
			System.Console.WriteLine("replay standard: " + browser.LocationURL + " | " + browser.LocationName);
			// Edit...: the search editor over the search, its memo changed
			TreeDriver.Select(main, "All\\Captured");
			Answer = form => { if (form.GetType().Name != "SearchCriteria") return false; Field<Dictionary<string, Control>>(form, "fields")["memo"].Text = "edited"; Buttons(form).First(b => b.Text == "OK").PerformClick(); return true; };
			TreeDriver.Click(main, "menuItem030");
			Answer = null;
			System.Console.WriteLine("memo: " + ((ListView)TreeDriver.Get(main, "detailPanel")).Items.Cast<ListViewItem>().Where(i => i.Text == "Memo").Select(i => i.SubItems[1].Text).FirstOrDefault());
		}

		// the code's own checks: Delete asks (Cancel keeps the node), Paste In where it does not fit, empty or taken names
		static void TreeChecks(ZalvoTra.Prospector main)
		{
			TreeDriver.NewPage(main, "Cameras");
			TreeDriver.NewGroup(main, "Cameras", "Lenses");
			TreeDriver.NewGroup(main, "Cameras", "Bodies");
			Answer = form => { Button cancel = Buttons(form).FirstOrDefault(b => b.Text == "Cancel"); if (cancel == null) return false; cancel.PerformClick(); return true; };
			TreeDriver.Select(main, "Cameras\\Lenses");
			TreeDriver.Click(main, "menuItem031");
			Answer = null;
			TreeDriver.Click(main, "menuItem035");
			TreeDriver.Select(main, "Cameras\\Bodies");
			TreeDriver.Click(main, "menuItem037");	// a group does not go into a group
			TreeView tree = TreeDriver.Tree(main);
			foreach (string name in new[] { " ", "Lenses" })
			{
				TreeNode bodies = TreeDriver.Select(main, "Cameras\\Bodies");
				TreeDriver.Click(main, "menuItem032");
				WaitFor(() => bodies.IsEditing, 5);
				tree.Controls.OfType<TextBox>().First().Text = name;
				bodies.EndEdit(false);
				WaitFor(() => !bodies.IsEditing, 5);
			}
			TreeDriver.PrintTree(main);
		}

		static void TreeShow(ZalvoTra.Prospector main)
		{
			TreeDriver.PrintTree(main);
			var bookmark = TreeDriver.Tree(main).Nodes.Cast<TreeNode>().Select(n => n.Tag).OfType<ZalvoTra.BookmarkPage>().FirstOrDefault();
			System.Console.WriteLine("bookmark: " + (bookmark == null ? "none" : bookmark.StartPage));
			var all = TreeDriver.Tree(main).Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).ToList();
			var disabled = all.Where(n => !((ZalvoTra.SearchFilter)n.Tag).Enabled).ToList();
			System.Console.WriteLine("disabled: " + string.Join(",", disabled.Select(n => n.FullPath)));
			if (disabled.Count > 0)
			{
				TreeDriver.Select(main, disabled[0].FullPath);
				System.Console.WriteLine("details: " + string.Join(";", ((ListView)TreeDriver.Get(main, "detailPanel")).Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text)));
			}
		}
	}
}
