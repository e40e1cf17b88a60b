using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Prospector.Tests
{
	// New-listing alerts (e-mail, popup, sound), E-mail Moxie Proxy, a mail server that can't be reached.
	public class AlertTests
	{
		[Fact]
		public void NewListingIsAnnouncedByPopupAndItsMailRefusedUnregistered()
		{
			using var session = new Session();
			var mail = EbayServer.SmtpServer.Start(0, Path.Combine(session.Folder, "mail"));
			Environment.SetEnvironmentVariable("PROSPECTOR_TEST_SMTP", mail.Port.ToString());
			// a new Canon camera is listed on eBay once the first update has run (the user's marker file asks for it)
			var listing = Task.Run(() =>
			{
				string ask = Path.Combine(session.Folder, "list-new-item");
				for (int i = 0; i < 1800 && !File.Exists(ask); i++) Thread.Sleep(100);
				var items = session.Server.Store.Section("items");
				lock (session.Server.Store.Data)
					items.Add(new XElement("item", new XAttribute("id", "110000000099"), new XAttribute("title", "Canon EOS 300 Film Camera"),
						new XAttribute("category", "15247"), new XAttribute("seller", "camera_joe"), new XAttribute("type", "Chinese"),
						new XAttribute("startPrice", "60.00"), new XAttribute("currency", "USD"), new XAttribute("country", "US"),
						new XAttribute("location", "Boston, MA"), new XAttribute("start", EbayServer.XmlApi.T(DateTime.UtcNow.AddMinutes(-1))),
						new XAttribute("end", EbayServer.XmlApi.T(DateTime.UtcNow.AddDays(3))), new XAttribute("quantity", "1")));
				File.WriteAllText(Path.Combine(session.Folder, "listed"), "");
			});
			try
			{
				string[] lines = session.Run("NewListingAlert");
				Assert.Equal("1", Session.Line(lines, "new listings"));
				Assert.Equal("There are new listings. | Press F2 to view them.", Session.Line(lines, "popup"));
				Assert.Equal("True", Session.Line(lines, "popup closed"));
				Assert.Equal("True", Session.Line(lines, "sound loaded"));	// the new-listing sound's file, read by SoundPlayer
				// the e-mail is a feature of the registered program: unregistered, SendNotifications sends nothing
				Assert.Empty(Directory.GetFiles(mail.Folder));
			}
			finally { mail.Stop(); }
		}

		[Fact]
		public void UnreachableMailServerTakesTheSendersErrorPath()
		{
			using var session = new Session();
			Environment.SetEnvironmentVariable("PROSPECTOR_TEST_SMTP", User.FreePort().ToString());
			string[] lines = session.Run("NotificationTestMail");
			Assert.Contains("message: Message could not be sent.", lines);	// NotificationSender's message box: the SmtpException's text
			Assert.DoesNotContain("message: Message sent successfully", lines);
		}

		[Fact]
		public void EmailMoxieProxyChecksItsEntriesAndSendsToTheMakersMailServer()
		{
			using var session = new Session();
			var mail = EbayServer.SmtpServer.Start(0, Path.Combine(session.Folder, "mail"));
			Directory.CreateDirectory(session.DataFolder);
			File.WriteAllText(Path.Combine(session.DataFolder, "events.log"), "a log of an earlier run\n");
			try
			{
				string[] lines = session.Run("EmailMoxieProxy", "MakerMailServer", "127.0.0.1", "MakerMailPort", mail.Port.ToString());
				Assert.Contains("dialog: SubmitDialog", lines);
				Assert.Contains("message: Please enter an email address.", lines);
				Assert.Contains("message: Please enter a message.", lines);
				Assert.Contains("message: Message sent.  ", lines);
				string sent = File.ReadAllText(Directory.GetFiles(mail.Folder).Single());
				Assert.Contains("X-Rcpt-To: custsvc@moxieproxy.com", sent);	// the first topic, Customer Service
				Assert.Contains("Subject: CustSvc: Thank you", sent);
				Assert.Contains("Prospector found my camera.", sent);
				Assert.DoesNotContain("events.log", sent);	// the log goes along only when Attach log is ticked
			}
			finally { mail.Stop(); }
		}
	}

	public static partial class User
	{
		// The new-listing notification settings pointed at the SMTP stand-in (port from the test), through their dialog.
		static void PointNotificationsAtMailServer(ZalvoTra.Prospector main, bool sendTest)
		{
			Form dlg = (Form)Activator.CreateInstance(typeof(ZalvoTra.Prospector).Assembly.GetType("NewListingNotifyForm"), true);
			Answer = form =>
			{
				if (form != dlg) return false;
				Field<TextBox>(form, "tbFrom").Text = "me@example.com";
				Field<TextBox>(form, "tbRecipient").Text = "alerts@example.com";
				Field<TextBox>(form, "tbSmtpHost").Text = "127.0.0.1";
				Field<TextBox>(form, "tbSmtpPort").Text = Environment.GetEnvironmentVariable("PROSPECTOR_TEST_SMTP");
				if (sendTest) Button(form, "Send").PerformClick();
				Button(form, "OK").PerformClick();
				return true;
			};
			dlg.ShowDialog(main);
			dlg.Dispose();
			Answer = null;
		}

		// Options: new-listing sound and e-mail on, a popup after each update; a search, updated; a new listing; updated again
		static void NewListingAlert(ZalvoTra.Prospector main)
		{
			string wav = Path.GetFullPath("new.wav");
			File.WriteAllBytes(wav, Wav());
			Answer = form =>
			{
				if (form.GetType().Name != "PreferencesForm") return false;
				var fields = Fields(form);
				((CheckBox)fields["NewListingPlaySound"]).Checked = true;
				fields["NewListingWavFile"].Text = wav;
				((CheckBox)fields["NewListingNotif"]).Checked = true;
				Choose(fields["PostUpdateNotify"], "WithPopup");
				Button(form, "OK").PerformClick();
				return true;
			};
			MenuItem(main, "Prospector &Options...").PerformClick();
			PointNotificationsAtMailServer(main, false);
			Answer = form =>	// File > New > Tab Page "Cameras"
			{
				if (form.GetType().Name != "NewSearchDialog") return false;
				Fields(form)["GetSearchPageText"].Text = "Cameras";
				Button(form, "OK").PerformClick();
				return true;
			};
			Field<MenuItem>(main, "menuItem010").PerformClick();
			Answer = null;
			Srch.NewSearch(main, "menuItem014", new System.Collections.Generic.Dictionary<string, string> { { "name", "Canon" }, { "text", "canon" } });
			Srch.Update(main, "menuItem024");
			WaitFor(() => Application.OpenForms.OfType<Form>().Any(f => f.GetType().Name == "AlertForm"), 10);
			WaitFor(() => !Application.OpenForms.OfType<Form>().Any(f => f.GetType().Name == "AlertForm"), 30);
			File.WriteAllText("list-new-item", "");
			WaitFor(() => File.Exists("listed"), 30);
			File.SetLastAccessTimeUtc(wav, new DateTime(2001, 1, 1));	// read since: the sound was loaded to play
			Srch.Update(main, "menuItem024");
			var search = Srch.Tree(main).Nodes[0].Nodes[0].Tag;
			Console.WriteLine("new listings: " + ((System.Collections.ArrayList)search.GetType().GetProperty("NewListings", Private).GetValue(search)).Count);
			Form popup = null;
			WaitFor(() => (popup = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.GetType().Name == "AlertForm")) != null, 10);
			if (popup != null)
				Console.WriteLine("popup: " + string.Join(" | ", popup.Controls.OfType<Label>().Select(l => l.Text)));
			Console.WriteLine("popup closed: " + WaitFor(() => popup == null || popup.IsDisposed || !popup.Visible, 30));
			Console.WriteLine("sound loaded: " + (File.GetLastAccessTimeUtc(wav).Year > 2001));
		}

		// a short silent PCM wave file
		static byte[] Wav()
		{
			var data = new MemoryStream();
			var w = new BinaryWriter(data);
			w.Write("RIFF".ToCharArray()); w.Write(36 + 800); w.Write("WAVEfmt ".ToCharArray()); w.Write(16); w.Write((short)1); w.Write((short)1);
			w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8); w.Write("data".ToCharArray()); w.Write(800); w.Write(new byte[800]);
			return data.ToArray();
		}

		// the test mail of the notification settings, to a port where no mail server listens
		static void NotificationTestMail(ZalvoTra.Prospector main)
		{
			PointNotificationsAtMailServer(main, true);
		}

		// Help > E-mail Moxie Proxy: Send with no address, then with no message (each check keeps the dialog open); then
		// with both: sent (were it still open, Cancel)
		static void EmailMoxieProxy(ZalvoTra.Prospector main)
		{
			int step = 0;
			Answer = form =>
			{
				if (form.GetType().Name != "SubmitDialog") return false;
				if (++step == 2) Field<TextBox>(form, "addressTextBox").Text = "me@example.com";
				if (step == 3)
				{
					Field<TextBox>(form, "subjectTextBox").Text = "Thank you";
					Field<TextBox>(form, "messageTextBox").Text = "Prospector found my camera.";
				}
				Button(form, step > 3 ? "Cancel" : "Send").PerformClick();
				return true;
			};
			Field<MenuItem>(main, "menuItem077").PerformClick();
			Answer = null;
		}
	}
}
