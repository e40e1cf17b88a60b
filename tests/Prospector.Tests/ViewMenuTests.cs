using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Prospector.Tests
{
	// The View menu: List, Tiled and Report formats, thumbnail sizes, each toolbar and panel shown and hidden,
	// Lock the Toolbars; the choices are saved and come back on the next start.
	public class ViewMenuTests
	{
		const string AllShown = "bar03=True,bar04=True,bar05=True,bar06=True,bar07=True,statusBar=True,extraBar=True,bar08=True,bar09=True";

		[Fact]
		public void ViewChoicesChangeTheWindowAndComeBackOnTheNextStart()
		{
			using var session = new Session();
			string[] first = session.Run("ViewChoose");
			string[] views = first.Where(l => l.StartsWith("view: ")).ToArray(), bars = first.Where(l => l.StartsWith("bars: ")).ToArray();
			Assert.Equal("view: List Medium 040,093", views[0]);
			Assert.Equal("bars: " + AllShown, bars[0]);
			Assert.Equal("view: Tile Small 041,092", views[1]);
			Assert.Equal("bars: " + AllShown.Replace("True", "False"), bars[1]);
			Assert.Equal(new[] { "locked: False True", "locked: True False" }, first.Where(l => l.StartsWith("locked: ")));

			string[] second = session.Run("ViewRestore");
			Assert.Equal(new[] { "view: Tile Small 041,092", "view: Report Large 042,094" }, second.Where(l => l.StartsWith("view: ")));
			Assert.Equal(new[] { "bars: " + AllShown.Replace("True", "False"), "bars: " + AllShown }, second.Where(l => l.StartsWith("bars: ")));
			Assert.Equal(new[] { "locked: True False", "locked: False True" }, second.Where(l => l.StartsWith("locked: ")));
			// the result page shown is rendered again in each format chosen
			Assert.Equal(new[] { "page: Tile", "page: Report", "page: List" }, second.Where(l => l.StartsWith("page: ")));
		}
	}

	public static partial class User
	{
		// helpers of the View menu scenarios (a nested class: other scenario files have helpers of the same names)
		static class Vf
		{
			internal static object Call(object o, string name, params object[] args)
			{
				return o.GetType().GetMethod(name, Private | BindingFlags.Public).Invoke(o, args);
			}

			internal static void Click(ZalvoTra.Prospector main, string item) { Field<MenuItem>(main, item).PerformClick(); }
		}

		// the layout of the result page in the browser, once the page has been loaded again after the action
		static void PrintPage(ZalvoTra.Prospector main, Action action)
		{
			var browser = Controls(main).OfType<AxSHDocVw.AxWebBrowser>().First(b => b.Visible);
			object before = browser.Document;
			action();
			WaitFor(() => browser.Document != before && browser.ReadyState == SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE, 30);
			string html = ((mshtml.IHTMLDocument2)browser.Document).body.innerHTML;
			Console.WriteLine("page: " + (html.IndexOf("rowspan", StringComparison.OrdinalIgnoreCase) >= 0 ? "Report" : html.Contains("Sort order") ? "Tile" : html.Contains("tdHdr") ? "List" : "none"));
		}

		static readonly string[] ViewBars = { "bar03", "bar04", "bar05", "bar06", "bar07", "statusBar", "extraBar", "bar08", "bar09" };

		// what the View menu shows: "view: <format> <thumbnails> <ticked items>", "bars: <bar>=<visible>,...", "locked: <lock> <undockable>"
		static void PrintView(ZalvoTra.Prospector main)
		{
			Vf.Call(main, "onSetIDSelect", main, EventArgs.Empty);	// the View menu opens
			var settings = Field<object>(main, "settings");
			Console.WriteLine("view: " + typeof(ZalvoTra.Prospector).Assembly.GetType("Formatters").GetProperty("CurrentState", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)
				+ " " + settings.GetType().GetProperty("ThumbnailSize").GetValue(settings) + " "
				+ string.Join(",", new[] { "040", "041", "042", "092", "093", "094" }.Where(n => Field<MenuItem>(main, "menuItem" + n).Checked)));
			Console.WriteLine("bars: " + string.Join(",", ViewBars.Select(n => n + "=" + Field<Control>(main, n).Visible)));
			Console.WriteLine("locked: " + Field<MenuItem>(main, "menuItem053").Checked + " " + Field<DevComponents.DotNetBar.Bar>(main, "bar03").CanUndock);
		}

		// View > Tiled Format, Small Thumbnails, every toolbar and panel hidden, Lock the Toolbars
		static void ViewChoose(ZalvoTra.Prospector main)
		{
			// the next start's local web server on a port of its own (other Prospectors may be running on the default one)
			var settings = Field<ZalvoTra.ProspectorSettings>(main, "settings");
			settings.Port = (ushort)FreePort();
			PrintView(main);
			foreach (string n in new[] { "041", "092", "044", "045", "046", "047", "048", "049", "050", "051", "052", "053" })
				Vf.Click(main, "menuItem" + n);
			PrintView(main);
		}

		// the next start: the choices as they were left; then Large, every bar shown again, unlocked; a search's results
		// shown (Tiled), then Report, then List
		static void ViewRestore(ZalvoTra.Prospector main)
		{
			PrintView(main);
			foreach (string n in new[] { "094", "044", "045", "046", "047", "048", "049", "050", "051", "052", "053" })
				Vf.Click(main, "menuItem" + n);
			TreeDriver.NewPage(main, "Cameras");
			Srch.NewSearch(main, "menuItem014", new Dictionary<string, string> { { "name", "Canon" }, { "text", "canon" } });
			Srch.Update(main, "menuItem024");
			PrintPage(main, () => Vf.Click(main, "menuItem029"));
			PrintPage(main, () => Vf.Click(main, "menuItem042"));
			PrintView(main);
			PrintPage(main, () => Vf.Click(main, "menuItem040"));
		}
	}
}
