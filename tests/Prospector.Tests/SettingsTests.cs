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
	// Tools > Prospector Options, the quick-search entries it adds, the new-listing notification settings.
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
		public void QuickSearchNotificationAndAddressDialogsCheckTheirFields()
		{
			using var session = new Session();
			string[] lines = session.Run("DialogChecks");
			// the quick-search template: no query, no placeholder, two placeholders (asked, Yes)
			Assert.Contains("message: Please verify that the templatized URL is correct.", lines);
			Assert.Contains("message: The placeholder was not found.", lines);
			Assert.Contains("message: 2 instances of the placeholder were found.", lines);
			Assert.Contains("Two Fields", Session.Line(lines, "quick searches").Split(','));
			// the new-listing notification settings: no recipient, no server, a recipient that is no address, a port that is no number (OK, Send)
			Assert.Contains("message: Email address to send notifications to is not specified", lines);
			Assert.Contains("message: SMTP mail server to use for sending notifications is not specified", lines);
			Assert.Contains("message: Email address to send notifications to is not valid", lines);
			Assert.Contains("message: Port number of the SMTP mail server is not valid", lines);
			Assert.Contains("message: Error: Input string was not in a correct format.", lines);
			// the address dialog: no address, then eBay's
			Assert.Contains("message: The address is invalid.", lines);
			Assert.Equal("OK http://www.ebay.com/", Session.Line(lines, "address"));
			// the quick-search entry wizard: no search term, a term not in the page's address, no name
			Assert.Contains("message: The search term that was used is needed.", lines);
			Assert.Contains("message: The search term was not found. Please note that this", lines);
			Assert.Contains("message: The name must not be blank", lines);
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
			var browser = Controls(main).OfType<AxSHDocVw.AxWebBrowser>().First(b => b.Visible && b.LocationURL.Length > 0);
			int loads = 0;
			browser.DocumentComplete += (s, e) => loads++;
			MenuItem(main, "Internet O&ptions...").PerformClick();
			Console.WriteLine("reloaded: " + WaitFor(() => loads > 0, 30) + " " + browser.LocationURL);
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
			PrintOptions(main);
			var browser = Controls(main).OfType<AxSHDocVw.AxWebBrowser>().First(b => b.Visible && b.LocationURL.Length > 0);
			Console.WriteLine("browser: " + browser.LocationURL);
			Console.WriteLine("site: " + typeof(ZalvoTra.Prospector).Assembly.GetType("SiteContext").GetMethod("GetSiteName").Invoke(null, null));
		}

		// Options > Add Quick Search...: the wizard, first with no template, then with one and no name, then named
		static void QuickSearchAdd(ZalvoTra.Prospector main)
		{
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

		// Options > Add Quick Search... with templates the wizard refuses or asks about, then the notification settings'
		// checks (NewListingNotifyForm, shown here as nothing in the code opens it)
		static void DialogChecks(ZalvoTra.Prospector main)
		{
			bool added = false;
			Answer = form =>
			{
				Form top = Application.OpenForms.Cast<Form>().Last(f => f.Modal);
				if (top.GetType().Name == "PreferencesForm")
				{
					Button(top, added ? "OK" : "Add Quick Search...").PerformClick();
					return true;
				}
				if (top.GetType().Name != "QuickSearchEntryDialog") return false;
				added = true;
				Button(top, "&Next >").PerformClick();			// welcome -> template page
				foreach (string template in new[] { "http://search.ebay.com/search/search.dll", "http://search.ebay.com/search/search.dll?satitle=camera",
					"http://search.ebay.com/search/search.dll?satitle=%%%&sofindtype=%%%" })
				{
					Field<TextBox>(top, "textboxPosExprHelpQSName").Text = template;
					Button(top, "&Next >").PerformClick();
				}
				Field<TextBox>(top, "textboxValQSValue").Text = "Two Fields";
				Button(top, "&Next >").PerformClick();
				Button(top, "&Finish").PerformClick();
				top.Close();
				return true;
			};
			MenuItem(main, "Prospector &Options...").PerformClick();
			var combo = (ComboBox)Field<object>(main, "bidCombo");
			Console.WriteLine("quick searches: " + string.Join(",", combo.Items.Cast<object>().Select(i => i.ToString())));

			Form dlg = (Form)Activator.CreateInstance(typeof(ZalvoTra.Prospector).Assembly.GetType("NewListingNotifyForm"), true);
			Answer = form =>
			{
				if (form != dlg) return false;
				Action<string, string> set = (box, text) => Field<TextBox>(form, box).Text = text;
				set("tbFrom", "me@example.com");
				set("tbRecipient", "");
				Button(form, "OK").PerformClick();
				set("tbRecipient", "alerts@example.com");
				set("tbSmtpHost", "");
				Button(form, "OK").PerformClick();
				set("tbSmtpHost", "127.0.0.1");
				set("tbRecipient", "alerts");
				Button(form, "OK").PerformClick();
				set("tbRecipient", "alerts@example.com");
				set("tbSmtpPort", "twenty-five");
				Button(form, "OK").PerformClick();
				Button(form, "Send").PerformClick();
				form.Close();
				return true;
			};
			dlg.ShowDialog(main);
			dlg.Dispose();

			// the address dialog (AddressDialog; opened from nowhere too): OK on no address, then (the check keeps it open)
			// on eBay's; were it still open, Cancel
			dlg = (Form)Activator.CreateInstance(typeof(ZalvoTra.Prospector).Assembly.GetType("AddressDialog"), "");
			int step = 0;
			Answer = form =>
			{
				if (form != dlg) return false;
				if (++step == 2) Field<TextBox>(form, "myBox").Text = "http://www.ebay.com/";
				Button(form, step > 2 ? "Cancel" : "OK").PerformClick();
				return true;
			};
			Console.WriteLine("address: " + dlg.ShowDialog(main) + " " + dlg.GetType().GetMethod("GetUrl").Invoke(dlg, null));
			dlg.Dispose();

			// the quick-search entry wizard, QuickSearchEntryWizard (nothing in the code opens it either), over the
			// browser tab's page: no search term, a term the page's address lacks, one it has; then no name
			object browser = Field<object>(main, "browser");
			dlg = (Form)Activator.CreateInstance(typeof(ZalvoTra.Prospector).Assembly.GetType("QuickSearchEntryWizard"), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
				new[] { Field<object>(main, "quickSearchEntries"), browser.GetType().GetMethod("ActiveTab", Private).Invoke(browser, null) }, null);
			Answer = form =>
			{
				if (form != dlg) return false;
				Button(form, "&Next >").PerformClick();	// welcome -> search term
				foreach (string term in new[] { "", "camera", "Watch" })
				{
					Field<TextBox>(form, "SearchUrlTextbox").Text = term;
					Button(form, "&Next >").PerformClick();
				}
				Button(form, "&Next >").PerformClick();	// no name
				form.Close();
				return true;
			};
			dlg.ShowDialog(main);
			dlg.Dispose();
			Answer = null;
		}

		// The new-listing notification settings (NewListingNotifyForm; nothing in the code opens it, so it is shown here):
		// OK with an empty sender and the SMTP stand-in's host and port; then (the check keeps the dialog open) a sender,
		// the test mail, OK.
		static void NotificationSettings(ZalvoTra.Prospector main)
		{
			string port = Environment.GetEnvironmentVariable("PROSPECTOR_TEST_SMTP");
			Form dlg = (Form)Activator.CreateInstance(typeof(ZalvoTra.Prospector).Assembly.GetType("NewListingNotifyForm"), true);
			int step = 0;
			Answer = form =>
			{
				if (form != dlg) return false;
				if (++step == 1)
				{
					Field<TextBox>(form, "tbFrom").Text = "";
					Field<TextBox>(form, "tbRecipient").Text = "alerts@example.com";
					Field<TextBox>(form, "tbSmtpHost").Text = "127.0.0.1";
					Field<TextBox>(form, "tbSmtpPort").Text = port;
					Field<CheckBox>(form, "chkHtmlFormat").Checked = false;
					Button(form, "OK").PerformClick();				// the check: no sender
					return true;
				}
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
