using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Prospector.Tests
{
	// Issue 16: Tools > Prospector Options, the quick-search entries it adds, the new-listing notification settings.
	public class SettingsTests
	{
		[Fact]
		public void OptionsAreSavedAndUsedOnTheNextStart()
		{
			using var session = new Session();
			int port = User.FreePort();
			Environment.SetEnvironmentVariable("PROSPECTOR_TEST_PORT", port.ToString());
			string[] first = session.Run("OptionsChange");
			Assert.Equal(port + " 600000 UK WithPopup", Session.Line(first, "options"));

			// the next start reads them from p.cfg: its local web server listens on the new port, the site is eBay UK
			string[] second = session.Run("OptionsShown");
			Assert.Equal(port + " 600000 UK WithPopup", Session.Line(second, "options"));
			Assert.StartsWith("http://localhost:" + port + "/?pg=Watch", Session.Line(second, "browser"));
			Assert.Contains(".co.uk", Session.Line(second, "site"));
		}

		[Fact]
		public void QuickSearchIsAddedFromOptionsAfterTheTemplateCheck()
		{
			using var session = new Session();
			string[] lines = session.Run("QuickSearchAdd");
			Assert.Contains("message: A search template is needed.", lines);
			Assert.Contains("message: The name must not be blank", lines);
			Assert.Contains("Camera Finder", Session.Line(lines, "quick searches").Split(','));
		}

		[Fact]
		public void NotificationSettingsAreCheckedSavedAndTheTestMailSent()
		{
			using var session = new Session();
			var mail = EbayServer.SmtpServer.Start(0, Path.Combine(session.Folder, "mail"));
			Environment.SetEnvironmentVariable("PROSPECTOR_TEST_SMTP", mail.Port.ToString());
			try
			{
				string[] lines = session.Run("NotificationSettings");
				Assert.Contains("message: Email address to send notifications from is not specified", lines);
				Assert.Contains("message: Message sent successfully", lines);
				Assert.Equal("127.0.0.1:" + mail.Port + " me@example.com -> alerts@example.com", Session.Line(lines, "notification"));
				string sent = File.ReadAllText(Directory.GetFiles(mail.Folder).Single());
				Assert.Contains("X-Rcpt-To: alerts@example.com", sent);
				Assert.Contains("new listing notification test email", sent);
			}
			finally { mail.Stop(); }
		}

		[Fact]
		public void InternetOptionsRunsTheHandlerItsWiringNames()
		{
			using var session = new Session();
			string[] lines = session.Run("InternetOptions");
			// the menu item is wired to OnRefreshClick: the page shown is loaded again
			Assert.Matches(@"^True http://localhost:\d+/\?pg=Watch$", Session.Line(lines, "reloaded"));
		}
	}

	public static partial class User
	{
		// Tools > Internet Options...
		static void InternetOptions(ZalvoTra.Prospector main)
		{
			AnswerDialogs();
			var browser = Controls(main).OfType<AxSHDocVw.AxWebBrowser>().First(b => b.Visible && b.LocationURL.Length > 0);
			int loads = 0;
			browser.DocumentComplete += (s, e) => loads++;
			MenuItem(main, "Internet O&ptions...").PerformClick();
			Console.WriteLine("reloaded: " + WaitFor(() => loads > 0, 30) + " " + browser.LocationURL);
		}

		// User's timer is busy while a scenario runs (Mono fires no busy timer): the dialogs a scenario opens, and a
		// message box over one of them, are answered by timers of their own
		static readonly List<Timer> answerers = new List<Timer>();
		static readonly HashSet<Form> answering = new HashSet<Form>();
		internal static void AnswerDialogs()
		{
			for (int i = 0; i < 3; i++)
			{
				var t = new Timer { Interval = 200 + 50 * i };
				t.Tick += (s, e) =>
				{
					Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
					if (top == null || !answering.Add(top)) return;	// one answer per dialog at a time (a message box over it comes next)
					try { Dialog(); } catch (Exception x) { Console.WriteLine("driver: " + x); }
					finally { answering.Remove(top); }
				};
				t.Start();
				answerers.Add(t);
			}
		}

		internal static int FreePort()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		/// <summary>The menu item with that text, anywhere in the main menu.</summary>
		internal static MenuItem MenuItem(Form main, string text)
		{
			var items = new Stack<MenuItem>(main.Menu.MenuItems.Cast<MenuItem>());
			while (items.Count > 0)
			{
				MenuItem m = items.Pop();
				if (m.Text == text) return m;
				foreach (MenuItem c in m.MenuItems) items.Push(c);
			}
			throw new InvalidOperationException("no menu item " + text);
		}

		/// <summary>A FieldDialog's fields by name (the getter each one answers).</summary>
		static Dictionary<string, Control> Fields(Form form)
		{
			return (Dictionary<string, Control>)form.GetType().BaseType.GetField("values", Private).GetValue(form);
		}

		static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, Private).GetValue(o);
		}

		static Button Button(Control form, string text)
		{
			return Buttons(form).First(b => b.Text == text && b.Visible);
		}

		internal static ZalvoTra.ProspectorSettings Settings(ZalvoTra.Prospector main)
		{
			return Field<ZalvoTra.ProspectorSettings>(main, "settings");
		}

		static void Choose(Control combo, string value)
		{
			var box = (ComboBox)combo;
			box.SelectedItem = box.Items.Cast<object>().First(o => o.ToString() == value);
		}

		static void PrintOptions(ZalvoTra.Prospector main)
		{
			var s = Settings(main);
			Console.WriteLine("options: " + s.Port + " " + s.AutoUpdateMsecs + " " + s.Site + " " + s.PostUpdateNotify);
		}

		// Tools > Prospector Options: the web server's port, the auto-update frequency, the site, the notice after an update
		static void OptionsChange(ZalvoTra.Prospector main)
		{
			AnswerDialogs();
			string port = Environment.GetEnvironmentVariable("PROSPECTOR_TEST_PORT");
			Answer = form =>
			{
				if (form.GetType().Name != "PreferencesForm") return false;
				var fields = Fields(form);
				((NumericUpDown)fields["Port"]).Value = decimal.Parse(port);
				((NumericUpDown)fields["AutoUpdateMsecs"]).Value = 600000;
				Choose(fields["SelectedSite"], "UK");
				Choose(fields["PostUpdateNotify"], "WithPopup");
				Button(form, "OK").PerformClick();
				return true;
			};
			MenuItem(main, "Prospector &Options...").PerformClick();
			Answer = null;
			PrintOptions(main);
		}

		static void OptionsShown(ZalvoTra.Prospector main)
		{
			AnswerDialogs();
			PrintOptions(main);
			var browser = Controls(main).OfType<AxSHDocVw.AxWebBrowser>().First(b => b.Visible && b.LocationURL.Length > 0);
			Console.WriteLine("browser: " + browser.LocationURL);
			Console.WriteLine("site: " + typeof(ZalvoTra.Prospector).Assembly.GetType("SiteContext").GetMethod("GetSiteName").Invoke(null, null));
		}

		// Options > Add Quick Search...: the wizard, first with no template, then with one and no name, then named
		static void QuickSearchAdd(ZalvoTra.Prospector main)
		{
			AnswerDialogs();
			int step = 0;
			Answer = form =>
			{
				Form top = Application.OpenForms.Cast<Form>().Last(f => f.Modal);
				if (top.GetType().Name == "PreferencesForm")
				{
					if (step++ == 0) Button(top, "Add Quick Search...").PerformClick();
					else Button(top, "OK").PerformClick();
					return true;
				}
				if (top.GetType().Name != "QuickSearchEntryDialog") return false;
				Button(top, "&Next >").PerformClick();			// welcome -> template page
				Button(top, "&Next >").PerformClick();			// the template check
				Field<TextBox>(top, "textboxPosExprHelpQSName").Text = "http://search.ebay.com/search/search.dll?satitle=%%%";
				Button(top, "&Next >").PerformClick();			// -> name page
				Button(top, "&Next >").PerformClick();			// the name check
				Field<TextBox>(top, "textboxValQSValue").Text = "Camera Finder";
				Button(top, "&Next >").PerformClick();
				Button(top, "&Finish").PerformClick();
				top.Close();
				return true;
			};
			MenuItem(main, "Prospector &Options...").PerformClick();
			Answer = null;
			var combo = (ComboBox)Field<object>(main, "bidCombo");
			Console.WriteLine("quick searches: " + string.Join(",", combo.Items.Cast<object>().Select(i => i.ToString())));
		}

		// The new-listing notification settings (NewListingNotifyForm; nothing in the code opens it, so it is shown here):
		// OK with an empty sender, then the SMTP stand-in's host and port, the test mail, OK.
		static void NotificationSettings(ZalvoTra.Prospector main)
		{
			AnswerDialogs();
			string port = Environment.GetEnvironmentVariable("PROSPECTOR_TEST_SMTP");
			Form dlg = (Form)Activator.CreateInstance(typeof(ZalvoTra.Prospector).Assembly.GetType("NewListingNotifyForm"), true);
			Answer = form =>
			{
				if (form != dlg) return false;
				Field<TextBox>(form, "tbFrom").Text = "";
				Field<TextBox>(form, "tbRecipient").Text = "alerts@example.com";
				Field<TextBox>(form, "tbSmtpHost").Text = "127.0.0.1";
				Field<TextBox>(form, "tbSmtpPort").Text = port;
				Field<CheckBox>(form, "chkHtmlFormat").Checked = false;
				Button(form, "OK").PerformClick();					// the check: no sender
				Field<TextBox>(form, "tbFrom").Text = "me@example.com";
				Button(form, "Send").PerformClick();
				Button(form, "OK").PerformClick();
				return true;
			};
			dlg.ShowDialog(main);
			dlg.Dispose();
			Answer = null;
			var s = Settings(main);
			Console.WriteLine("notification: " + s.NewListingNotifHost + ":" + s.NewListingNotifPort + " " + s.NewListingNotifFrom + " -> " + s.NewListingNotifTo);
		}
	}
}
