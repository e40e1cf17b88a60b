using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Steps = Prospector.Tests.User.UpdateSteps;

namespace Prospector.Tests
{
	// The Help menu (the maker's pages, registration, About and diagnostics) and the user information.
	public class HelpTests
	{
		[Fact]
		public void HelpMenuOpensTheMakersPagesInTheBrowserTab()
		{
			using var session = new Session();
			// Help > Contents goes to Help.ShowHelp, which Mono hands to the help viewer that MONO_HELP_VIEWER names
			string root = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(root, "stubs")))
				root = Path.GetDirectoryName(root.TrimEnd('/'));
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", Path.Combine(root, "stubs", "WindowsHost", "helpviewer"));
			string[] lines = session.Run("HelpPages");
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
			Assert.Equal("Prospector - Help contents", Session.Line(lines, "help viewer"));
			Assert.Equal("http://www.moxieproxy.com/index.htm | Prospector - Home", Session.Line(lines, "&Home"));
			Assert.Equal("http://www.moxieproxy.com/download.htm | Prospector - Download", Session.Line(lines, "&Download"));
			Assert.Equal("http://www.moxieproxy.com/versions.htm | Prospector - Versions and upgrades", Session.Line(lines, "&Upgrade"));
			Assert.StartsWith("http://search.ebay.com/ws/search/AdvSearch | ", Session.Line(lines, "Prospector &start page"));
		}

		[Fact]
		public void RegistrationIsCheckedAndRefusedAndTheProgramStaysUnregistered()
		{
			using var session = new Session();
			string[] lines = session.Run("Register");
			Assert.Contains("message: The registration was refused: this copy of Prospector has no valid licence.", lines);
			Assert.Equal("wizardPageLicenseKey", Session.Line(lines, "page"));	// the refused key keeps the wizard on its page
			Assert.Equal("False", Session.Line(lines, "registered"));
		}

		[Fact]
		public void RenewedAuthorizationKeepsTheTokenAndItsExpiry()
		{
			using var session = new Session();
			string[] lines = session.Run("Authorize");
			Assert.StartsWith("AgAAAA**", Session.Line(lines, "token"));
			Assert.InRange(int.Parse(Session.Line(lines, "expires in")), 539, 540);	// the stand-in's tokens last 540 days
		}

		[Fact]
		public void UserInformationIsCheckedAndTheLicenceServerRefusesTheChange()
		{
			using var session = new Session();
			string[] lines = session.Run("UserInfo");	// never registered: only the eBay login is changed, which is kept
			Assert.Contains("message: User id or password mismatch.", lines);
			Assert.Contains("message: The passwords do not match.", lines);
			Assert.DoesNotContain("message: The change of your details was refused: this copy of Prospector has no valid licence.", lines);
			Assert.DoesNotContain("secret", File.ReadAllText(Path.Combine(session.DataFolder, "u.cfg")));	// the password is not kept readable
			lines = session.Run("UserInfo");	// after a restart: the login kept; a change of name is refused
			Assert.Contains("message: The change of your details was refused: this copy of Prospector has no valid licence.", lines);
			Assert.Equal("[bargainhunter|95125]", Session.Line(lines, "user"));	// refused: nothing of it is kept
		}

		[Fact]
		public void ASecondStartLeavesTheRunningWindowAlone()
		{
			using var session = new Session();
			string[] lines = session.Run("SecondStart");
			Assert.Equal("returned, 1 window", Session.Line(lines, "second"));
		}

		[Fact]
		public void AnErrorOnTheWindowsThreadIsShownAndTheProgramCloses()
		{
			using var session = new Session();
			string[] lines = session.Run("UiThreadError");
			Assert.Equal("System.InvalidOperationException: the status bar could not be drawn", Session.Line(lines, "error"));	// ErrorDialog's details
			Assert.Contains("message: Prospector is unable to proceed  ", lines);	// then ShowCrashPrompt, then Application.Exit
			Assert.Equal("True", Session.Line(lines, "closed"));
		}

		[Fact]
		public void AboutShowsTheDiagnosticsReport()
		{
			using var session = new Session();
			string[] lines = session.Run("About");
			Assert.Contains("dialog: AboutDialog2", lines);
			Assert.StartsWith("Prospector Lite ", Session.Line(lines, "report"));	// unregistered, and it says so
			Assert.Contains("eBay authorization expires:", Session.Line(lines, "report"));
		}
	}

	// The options that Main reads, given to Prospector.exe itself (the driver's runs pass none); its console log
	// (stderr) is read line by line.
	public class OptionTests
	{
		static Process Start(Session session, string options)
		{
			var info = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Prospector.exe") + " " + options)
				{ UseShellExecute = false, RedirectStandardError = true, WorkingDirectory = session.Folder };
			info.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(session.Folder, "config");
			info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(session.Folder, "registry");
			info.EnvironmentVariables["http_proxy"] = session.Server.ProxyUrl;
			info.EnvironmentVariables["no_proxy"] = "127.0.0.1,localhost";
			return Process.Start(info);
		}

		/// <summary>The console lines up to the first that holds the text (the process is killed after 120 s).</summary>
		static List<string> ReadUntil(Process p, string text)
		{
			var console = new List<string>();
			using (new System.Threading.Timer(_ => { try { p.Kill(); } catch (Exception) { } }, null, 120000, System.Threading.Timeout.Infinite))
			{
				string line;
				while ((line = p.StandardError.ReadLine()) != null && !line.Contains(text))
					console.Add(line);
				if (line != null) console.Add(line);
			}
			return console;
		}

		static void Stop(Process p)
		{
			p.Kill();
			p.WaitForExit();
			p.Dispose();
		}

		// -dd shows the console log from Debug up, -t writes events.log in the data folder, -fw from Warning up
		[Fact]
		public void LogOptionsSetTheConsoleAndEventLogLevels()
		{
			using var session = new Session();
			Process p = Start(session, "-dd -t -fw");
			List<string> console = ReadUntil(p, "WebServer ready");	// its local server is up: enough
			Stop(p);
			Assert.Contains(console, l => l.Contains(" OS version: "));	// an Info line
			string[] log = File.ReadAllLines(Path.Combine(session.DataFolder, "events.log"));
			Assert.Contains(log, l => l.Contains(" Error "));
			Assert.DoesNotContain(log, l => l.Contains(" OS version: ") || l.Contains(" Debug "));
		}

		// -lognav logs each page the browser tabs go to (at Debug: -dd), -noaffltags leaves the affiliate link off the
		// local web server's links to eBay, -update checks the licence at this start though it was checked today, and
		// -noupdate keeps that check from being sent
		[Fact]
		public void NavigationLogAffiliateTagAndLicenceCheckOptions()
		{
			using var session = new Session();
			Func<int> checks = () => { lock (session.Server.Store.Data) return session.Server.Store.Section("licenceRequests").Elements().Count(e => (string)e.Attribute("path") == "/av"); };
			// a start without options: the licence was never checked, so it is (refused), and the day is kept; Options
			// gives the local web server a port of its own
			Environment.SetEnvironmentVariable("PROSPECTOR_TEST_PORT", User.FreePort().ToString());
			session.Run("OptionsChange");
			Assert.Equal(1, checks());

			Process p = Start(session, "-dd -lognav -noaffltags -update");
			string recorded = ReadUntil(p, "Recorded GET to http://localhost:").Last();
			string item = "http://cgi.ebay.com/ws/eBayISAPI.dll?ViewItem&item=110000000001", location;
			var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(System.Text.RegularExpressions.Regex.Match(recorded, @"http://localhost:\d+/").Value
				+ "?loc=" + Uri.EscapeDataString(item));
			request.Proxy = null;
			request.AllowAutoRedirect = false;
			using (var response = request.GetResponse())
				location = response.Headers["Location"];
			for (int i = 0; i < 300 && checks() < 2; i++) System.Threading.Thread.Sleep(100);
			int checkedNow = checks();
			Stop(p);
			Assert.Equal(item, location);	// not wrapped in rover.ebay.com's affiliate link
			Assert.Equal(2, checkedNow);

			p = Start(session, "-dd -update -noupdate");
			ReadUntil(p, "WS GET Watch");	// the start page is served: the window is up (its Shown handler starts the licence manager)
			System.Threading.Thread.Sleep(10000);	// time enough for the check to be sent, were it sent
			Stop(p);
			Assert.Equal(2, checks());
		}
	}

	public static partial class User
	{
		// each page of Help and Help > Prospector on the web, by its menu item: the address and title the browser shows
		static void HelpPages(ZalvoTra.Prospector main)
		{
			((MenuItem)Field<object>(main, "menuItem068")).PerformClick();	// Contents
			var seen = new HashSet<string>();
			foreach (string name in new[] { "menuItem069", "menuItem073", "menuItem074", "menuItem075" })
			{
				var item = (MenuItem)Field<object>(main, name);
				item.PerformClick();
				AxSHDocVw.AxWebBrowser shown = null;
				WaitFor(() => (shown = Controls(main).OfType<AxSHDocVw.AxWebBrowser>().FirstOrDefault(b => b.Visible && !b.LocationURL.StartsWith("http://localhost") && !seen.Contains(b.LocationURL) && b.LocationName.Length > 0)) != null, 20);
				Console.WriteLine(item.Text + ": " + (shown == null ? "none" : shown.LocationURL + " | " + shown.LocationName));
				if (shown != null)
					seen.Add(shown.LocationURL);
			}
		}

		// Help > Register Application: the wizard's pages to the licence key, which the licence server refuses; then cancelled
		static void Register(ZalvoTra.Prospector main)
		{
			string page = "";
			Answer = form =>
			{
				if (form.GetType().Name != "RegistrationWizardForm" || page.Length > 0)
					return page.Length > 0 && form.GetType().Name == "RegistrationWizardForm";
				page = "?";
				var wizard = Controls(form).OfType<ActiproSoftware.Wizard.Wizard>().First();
				Controls(form).OfType<TextBox>().First(t => t.Name == "tbLicenseKey").Text = "BP-0000-0000";
				Button next = Buttons(form).First(b => b.Text == "&Next >");
				for (int i = 0; i < 10 && wizard.SelectedPage.Name != "wizardPageLicenseKey"; i++)
				{
					if (wizard.SelectedPage.Name == "wizardPageEbayAuth")
						Buttons(form).First(b => b.Name == "btnAuth").PerformClick();	// opens the sign-in address, enables Next
					next.PerformClick();
				}
				next.PerformClick();	// the key goes to the licence server
				page = wizard.SelectedPage.Name;
				Answer = null;	// Cancel, then "Confirm exit": its first button (Yes)
				Buttons(form).First(b => b.Text == "Cancel").PerformClick();
				return true;
			};
			((MenuItem)Field<object>(main, "menuItem076")).PerformClick();
			Answer = null;
			Console.WriteLine("page: " + page);
			Console.WriteLine("registered: " + Steps.Call(Field<object>(main, "listManager"), "IsRegistered"));
		}

		// Tools > Renew eBay Authorization: the user clicks Authorize on eBay, signs in at the address the wizard shows (in a
		// browser of its own: here posted as plain http through the proxy, which carries no https), Next fetches the token,
		// Finish keeps it
		static void Authorize(ZalvoTra.Prospector main)
		{
			var user = (ZalvoTra.eBayUser)typeof(ZalvoTra.eBayUser).GetMethod("GetCurrent", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
			user._UserId = "bargainhunter";
			bool answered = false;
			Answer = form =>
			{
				if (form.GetType().Name != "ActivationWizardForm" || answered)
					return answered && form.GetType().Name == "ActivationWizardForm";
				answered = true;
				Buttons(form).First(b => b.Text == "&Next >").PerformClick();
				Buttons(form).First(b => b.Name == "btnAuth").PerformClick();	// opens the sign-in address (its own browser)
				string address = Controls(form).OfType<TextBox>().First(t => t.Name == "tbAuthUrl").Text;
				using (var web = new System.Net.WebClient())
				{
					web.Headers[System.Net.HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
					web.UploadString("http" + address.Substring(5), "runame=MoxieProxy.Prospector&sid="
						+ System.Text.RegularExpressions.Regex.Match(address, "sid=([^&]+)").Groups[1].Value + "&userid=bargainhunter&pass=secret");
				}
				Buttons(form).First(b => b.Text == "&Next >").PerformClick();	// fetches the token
				Buttons(form).First(b => b.Text == "&Finish").PerformClick();
				return true;
			};
			((MenuItem)Field<object>(main, "menuItem065")).PerformClick();
			Answer = null;
			Console.WriteLine("token: " + user._Token);
			Console.WriteLine("expires in: " + (int)Math.Round((user._Expiry.ToUniversalTime() - DateTime.UtcNow).TotalDays));
		}

		// Tools > Change User Information (OnAboutClick): the wizard's checks, then the new details: with no login yet only
		// the eBay login (kept); else a new name, which goes to the licence server first: refused, nothing of it is kept
		static void UserInfo(ZalvoTra.Prospector main)
		{
			var user = (ZalvoTra.eBayUser)typeof(ZalvoTra.eBayUser).GetMethod("GetCurrent", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
			bool answered = false;
			Answer = form =>
			{
				if (form.GetType().Name != "AboutDialog" || answered)
					return answered && form.GetType().Name == "AboutDialog";
				answered = true;
				Func<string, TextBox> box = name => Controls(form).OfType<TextBox>().First(t => t.Name == name);
				Action next = () => Buttons(form).First(b => b.Text == "&Next >").PerformClick();
				next();
				box("tbOldEid").Text = "someone";	// not the user's id
				next();
				box("tbOldEid").Text = user._UserId;
				box("tbOldEpw").Text = user._Password;
				next();
				box("tbEpw").Text = "secret";
				box("tbEpw2").Text = "secrets";
				next();
				box("tbEpw2").Text = "secret";
				bool login = user._UserId == "";	// no login yet: only the eBay login, the name left empty
				box(login ? "tbEid" : "tbFn").Text = login ? "bargainhunter" : "Ann";	// a change of name goes to the licence server first
				box("tbPostalCode").Text = login ? "95125" : "10001";
				next();
				form.Close();
				return true;
			};
			((MenuItem)Field<object>(main, "menuItem064")).PerformClick();
			Answer = null;
			Console.WriteLine("user: [" + user._UserId + "|" + user._PostalCode + "]");
		}

		// Main once more while the program runs: its single-instance mutex is taken (under Mono a named mutex is seen only
		// within its process, so this is where a second start can meet it): it looks for the window (FindWindow) and returns
		static void SecondStart(ZalvoTra.Prospector main)
		{
			typeof(ZalvoTra.Prospector).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
			Console.WriteLine("second: returned, " + Application.OpenForms.Count + " window");
		}

		// an error in a handler of the window's messages (a paint): Application.ThreadException's handler (OnThreadException)
		static void UiThreadError(ZalvoTra.Prospector main)
		{
			Answer = form =>
			{
				if (form.GetType().Name != "ErrorDialog") return false;
				Console.WriteLine("error: " + Controls(form).OfType<TextBox>().First().Text.Split('\n')[0].TrimEnd('\r'));
				form.Close();
				return true;
			};
			var bar = (Control)Field<object>(main, "statusBar");
			bool thrown = false;
			bar.Paint += (s, e) => { if (!thrown) { thrown = true; throw new InvalidOperationException("the status bar could not be drawn"); } };
			bar.Invalidate();
			bar.Update();	// the paint now, through the window's message handler (a wait's DoEvents would take the exit's quit message)
			Answer = null;
			Console.WriteLine("closed: " + main.IsDisposed);
		}

		// Help > About Prospector: the diagnostics report
		static void About(ZalvoTra.Prospector main)
		{
			Answer = form =>
			{
				Console.WriteLine("report: " + string.Join(" / ", Controls(form).OfType<TextBoxBase>().Select(t => t.Text.Replace(Environment.NewLine, " / "))));
				form.Close();
				return true;
			};
			((MenuItem)Field<object>(main, "menuItem078")).PerformClick();
			Answer = null;
		}
	}
}
