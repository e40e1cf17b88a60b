using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using Steps = Prospector.Tests.User.UpdateSteps;

namespace Prospector.Tests
{
	// The maker's update (PromptForUpdate), the daily category check, the automatic update, the maintenance
	// tick and the power-mode events, from the program's start (OnFormShown, the Idle event).
	public class UpdateTests
	{
		[Fact]
		public void UpdatePromptStartsTheUpdateAssistantOnlyForANewerVersion()
		{
			using var session = new Session();
			// the data offers Prospector's own version (0.0.0): no question, nothing started
			string[] same = session.Run("UpdateStarted");
			Assert.DoesNotContain(same, l => l.StartsWith("message: An update"));
			Assert.Equal("none", Session.Line(same, "started"));

			XElement offer = session.Server.Store.Section("update").Element("description");
			offer.SetAttributeValue("major", 3);
			offer.SetAttributeValue("build", 120);
			// the Update Assistant started asks the stand-in for its own description, not the address in its code
			Environment.SetEnvironmentVariable("ZALVOTRA_UPDATE_URL", session.Server.ProxyUrl + "/utility/TaldeZa-Enterprise/TaldeZa-Enterprise.xml");
			string[] newer = session.Run("UpdateStarted");
			Environment.SetEnvironmentVariable("ZALVOTRA_UPDATE_URL", null);

			Assert.Contains("message: An update, v3.0.120, is available.", newer);	// answered Yes (its first button)
			Assert.Equal("UpdateAsst.exe -q", Session.Line(newer, "started"));
			Assert.Equal("2.1.2000.0", Session.Line(newer, "installed"));
		}

		[Fact]
		public void DailyCategoryCheckDownloadsANewCategoryVersionThatTheSearchEditorLists()
		{
			using var session = new Session();
			// the first start downloads the categories (version 112); a day later the version is the same: nothing asked
			string[] same = session.Run("CategoryCheck");
			Assert.Equal("112", Session.Line(same, "version"));
			Assert.DoesNotContain(same, l => l.StartsWith("message: eBay has updated the categories."));

			XElement categories = session.Server.Store.Section("categories");
			categories.SetAttributeValue("version", 113);
			categories.Add(new XElement("category", new XAttribute("id", "99001"), new XAttribute("name", "Instant Cameras"), new XAttribute("parent", "625")));
			string[] changed = session.Run("CategoryCheck");

			Assert.Contains("message: eBay has updated the categories.", changed);	// OK, then DlgUpdateCategories' OK
			Assert.Contains("dialog: DlgUpdateCategories", changed);
			Assert.Equal("113", Session.Line(changed, "version"));
			Assert.Contains("Instant Cameras", Session.Line(changed, "editor").Split('|'));
		}

		[Fact]
		public void AutoUpdateRunsTheEnabledSearchesOnItsTimerOnlyWhenOnAndWaitsAfterASuspend()
		{
			using var session = new Session();
			string[] lines = session.Run("AutoUpdate");
			Assert.Equal("True", Session.Line(lines, "timer"));
			Assert.Equal("False", Session.Line(lines, "off"));
			Assert.Equal("True", Session.Line(lines, "on"));
			Assert.Equal("Canon=3,Nikon=0", Session.Line(lines, "found"));	// the page "Off" is disabled
			Assert.Equal("True False", Session.Line(lines, "pending"));	// after Suspend, after Resume

			// Options' Startup Update All (set at the end of that run): the next start updates the watched item and the
			// enabled pages (a new Canon listing, a new price of the watched Nikon)
			SearchTests.AddNewCanonListing(session);
			session.Server.Store.Find("items", "id", "110000000002").SetAttributeValue("startPrice", "130.00");
			lines = session.Run("StartupUpdated");
			Assert.Equal("Canon=4,Nikon=0", Session.Line(lines, "found"));
			Assert.Contains("$130.00", Session.Line(lines, "watch page"));
		}

		[Fact]
		public void MaintenanceTickSavesTheChangedSearchTree()
		{
			using var session = new Session();
			string[] lines = session.Run("Maintenance");
			Assert.Equal("False", Session.Line(lines, "early"));	// within a minute of the last flush: not yet
			Assert.Equal("True", Session.Line(lines, "flushed"));
		}
	}

	public static partial class User
	{
		// helpers of the update and Help menu scenarios (a class of their own: other files of User have helpers too)
		internal static class UpdateSteps
		{
			internal static void SetField(object o, string name, object value) { o.GetType().GetField(name, Private).SetValue(o, value); }
			internal static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, Private).Invoke(o, args); }

			internal static bool Click(Button button)
			{
				button.PerformClick();
				return true;
			}
		}

		// the Update Assistant started by the start's PromptForUpdate (a child of this process): its arguments; then it ends
		static void UpdateStarted(ZalvoTra.Prospector main)
		{
			string path = Path.Combine(Application.StartupPath, "UpdateAsst.exe");
			int me = System.Diagnostics.Process.GetCurrentProcess().Id;
			foreach (string dir in Directory.GetDirectories("/proc").Where(d => Path.GetFileName(d).All(char.IsDigit)))
			{
				string[] cmd, stat;
				try { cmd = File.ReadAllText(dir + "/cmdline").Split('\0'); stat = File.ReadAllText(dir + "/stat").Split(')')[1].Split(' '); }
				catch (IOException) { continue; }
				int at = Array.IndexOf(cmd, path);
				if (at < 0 || stat[2] != me.ToString())
					continue;
				Console.WriteLine("started: UpdateAsst.exe " + string.Join(" ", cmd.Skip(at + 1).Where(a => a.Length > 0)));
				// the installed program beside it, whose version it compares with the one on offer
				Console.WriteLine("installed: " + AssemblyName.GetAssemblyName(Path.Combine(Application.StartupPath, "TaldeZa-Enterprise.exe")).Version);
				System.Diagnostics.Process.GetProcessById(int.Parse(Path.GetFileName(dir))).Kill();
				return;
			}
			Console.WriteLine("started: none");
		}

		// a day after the last check: the daily check; then the categories that the search editor lists
		static void CategoryCheck(ZalvoTra.Prospector main)
		{
			object settings = Field<object>(main, "settings");
			settings.GetType().GetProperty("CatCheck").SetValue(settings, DateTime.Now.AddDays(-1));
			int step = 0;	// OK with no category checked (the check keeps the dialog open), then with the main categories
			Answer = form =>
			{
				if (!(form is ZalvoTra.DlgUpdateCategories)) return false;
				if (++step == 1) Field<CheckBox>(form, "chkPartsAccessories").Checked = Field<CheckBox>(form, "chkCrta").Checked = false;
				if (step == 2) Field<CheckBox>(form, "chkPartsAccessories").Checked = true;
				return step > 2 || Steps.Click((Button)form.AcceptButton);
			};
			Steps.Call(main, "RunDailyCatalogCheck");
			Answer = null;
			var catalog = (ZalvoTra.CategoryCatalog)typeof(ZalvoTra.CategoryCatalog).GetMethod("GetInstance", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
			Console.WriteLine("version: " + catalog.MainVersion);
			// a new item search's editor, as ShowSearchEditor makes it with the catalog: its category list
			Type editor = typeof(ZalvoTra.Prospector).Assembly.GetType("ZalvoTra.SearchCriteria");
			Type kind = editor.GetConstructors(Private).First(c => c.GetParameters().Length == 5).GetParameters()[0].ParameterType;
			var form = (Form)Activator.CreateInstance(editor, Private, null, new object[] { Enum.Parse(kind, "ItemSearch"), catalog, "", Field<object>(main, "searchTree"), null }, null);
			ComboBox list = Controls(form).OfType<ComboBox>().First(c => c.Items.Count > 0 && c.Items[0].ToString() == "All categories");
			Console.WriteLine("editor: " + string.Join("|", list.Items.Cast<object>().Select(i => i.ToString().Trim())));
			form.Dispose();
		}


		// pages "Cameras" (search Canon) and "Off" (Nikon, the page disabled); the poll timer made at the start; its tick
		// with the automatic update off, then on: what the searches found; a suspend and a resume
		static void AutoUpdate(ZalvoTra.Prospector main)
		{
			Srch.NewPage(main, "Cameras");
			Srch.NewSearch(main, "menuItem014", new Dictionary<string, string> { { "name", "Canon" }, { "text", "canon" } });
			Srch.NewPage(main, "Off");
			Srch.NewSearch(main, "menuItem014", new Dictionary<string, string> { { "name", "Nikon" }, { "text", "nikon" } }, 1);
			TreeNode[] pages = Srch.Tree(main).Nodes.Cast<TreeNode>().ToArray();
			((ZalvoTra.SearchFilter)pages[1].Tag).Enabled = false;
			var timer = (System.Threading.Timer)Field<object>(main, "pollTimer");
			Console.WriteLine("timer: " + (timer != null));
			object settings = Field<object>(main, "settings");
			PropertyInfo auto = settings.GetType().GetProperty("AutoUpdate");
			foreach (bool on in new[] { false, true })	// the update's end may be told in a dialog
			{
				auto.SetValue(settings, on);
				timer.Change(0, Timeout.Infinite);
				Console.WriteLine((on ? "on: " : "off: ") + WaitFor(() => (DateTime)Field<object>(main, "lastUpdateCheck") != DateTime.MinValue, on ? 30 : 3));
			}
			WaitFor(() => Srch.Found(pages[0].Nodes[0]) > 0 && !Srch.Call<bool>(main, "IsUpdating") && !Field<Thread>(main, "monitorThread").IsAlive, 120);
			Console.WriteLine("found: " + string.Join(",", pages.Select(p => p.Nodes[0].Text + "=" + Srch.Found(p.Nodes[0]))));
			string pending = "";
			foreach (var mode in new[] { Microsoft.Win32.PowerModes.Suspend, Microsoft.Win32.PowerModes.Resume })
			{
				Steps.Call(main, "OnPowerModeChanged", null, new Microsoft.Win32.PowerModeChangedEventArgs(mode));
				pending += Field<object>(main, "isRefreshPending") + " ";
			}
			Console.WriteLine("pending: " + pending.Trim());
			WatchDriver.Go(main, "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=110000000002");
			((CheckBox)WatchDriver.W(main, "includeEndedCheck")).Checked = true;	// watched
			settings.GetType().GetProperty("StartupUpdate").SetValue(settings, ZalvoTra.ProspectorSettings.eStartupUpdate.All);
		}

		// the next start: what its update found, and the watch list page it shows
		static void StartupUpdated(ZalvoTra.Prospector main)
		{
			TreeNode[] pages = Srch.Tree(main).Nodes.Cast<TreeNode>().ToArray();
			WaitFor(() => Srch.Found(pages[0].Nodes[0]) == 4 && !Srch.Call<bool>(main, "IsUpdating") && !Field<Thread>(main, "monitorThread").IsAlive, 120);
			Console.WriteLine("found: " + string.Join(",", pages.Select(p => p.Nodes[0].Text + "=" + Srch.Found(p.Nodes[0]))));
			Console.WriteLine("watch page: " + WatchDriver.Page(main).Replace('\n', ' '));
		}

		// a changed search tree: kept until a minute has passed since the last flush, then saved on an idle tick
		static void Maintenance(ZalvoTra.Prospector main)
		{
			string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Prospector", "st.cfg");
			WaitFor(() => File.Exists(file), 10);
			File.Delete(file);
			object tree = Field<object>(main, "searchTree");
			tree.GetType().GetMethod("IsDirty", new[] { typeof(bool) }).Invoke(tree, new object[] { true });
			// the Idle event's handler (the driver's waits do not raise Idle), within a minute of the last flush, then after
			Steps.SetField(main, "lastRefreshAt", DateTime.Now);
			Steps.Call(main, "OnMaintenanceTick", main, EventArgs.Empty);
			Console.WriteLine("early: " + File.Exists(file));
			Steps.SetField(main, "lastRefreshAt", DateTime.Now.AddMinutes(-2));
			Steps.Call(main, "OnMaintenanceTick", main, EventArgs.Empty);
			Console.WriteLine("flushed: " + File.Exists(file));
		}
	}
}
