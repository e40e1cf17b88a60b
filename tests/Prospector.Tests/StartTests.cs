using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Prospector.Tests
{
	// The start: Prospector made and loaded as Main does, shown, closed, its state saved and loaded again.
	public class StartTests
	{
		[Fact]
		public void MainWindowOpensClosesAndItsStateIsLoadedAgain()
		{
			using var session = new Session();
			string[] first = session.Run("first");

			// the first run: the licence server refuses (the program runs as Lite) and the registration wizard is offered
			Assert.Contains("message: The licence check was refused: this copy of Prospector has no valid licence.", first);
			Assert.Contains("dialog: RegistrationWizardForm", first);
			Assert.Equal("&File,&Search,&Edit,&View,Fa&vorites,&Tools,&Help", Session.Line(first, "menus"));
			string bars = Session.Line(first, "bars");
			foreach (string bar in new[] { "Navigation", "Address", "Quick Search", "My Saved Searches", "Search Details", "Bid Status", "Status" })
				Assert.Contains("=" + bar, bars);
			Assert.StartsWith("True", Session.Line(first, "tree"));
			Assert.Equal("True", Session.Line(first, "details"));
			Assert.Equal("True", Session.Line(first, "bidstatus"));
			Assert.Matches(@"^http://localhost:\d+/\?pg=Watch \| Watched items$", Session.Line(first, "browser"));
			string[] saved = Session.Line(first, "saved").Split(',');
			foreach (string file in new[] { "p.cfg", "st.cfg", "bars.cfg", "l.cfg" })	// settings, search tree, bars layout, licence
				Assert.Contains(file, saved);

			string[] second = session.Run("second");

			// the next start loads that state: no first-run wizard, the window as it was left (resized to 1000x700)
			Assert.DoesNotContain("dialog: RegistrationWizardForm", second);
			Assert.Equal("1000x700", Session.Line(second, "size"));
			Assert.Equal(Session.Line(first, "bars"), Session.Line(second, "bars"));
			Assert.Matches(@"^http://localhost:\d+/\?pg=Watch \| Watched items$", Session.Line(second, "browser"));
		}

		[Fact]
		public void CancelOfTheFirstRunWizardClosesTheProgramAndTheNextStartHasNoWizard()
		{
			using var session = new Session();
			string[] first = session.Run("CancelSetup");
			Assert.Contains(first, l => l.StartsWith("message: Prospector cannot run without completing the"));
			Assert.Equal("False", Session.Line(first, "went on"));	// closed at the wizard, its start not gone on
			Assert.Contains("p.cfg", Session.Line(first, "saved").Split(','));	// the normal exit: the settings saved

			string[] second = session.Run("second");
			Assert.DoesNotContain("dialog: RegistrationWizardForm", second);
			Assert.Equal("Watched items - Prospector", Session.Line(second, "title"));	// the window runs
		}
	}

	public static partial class User
	{
		// the first run's Setup wizard cancelled, its "Confirm exit" answered Yes (the first button); the window's closing
		// tells whether the start went on past the wizard (its last step, the poll timer)
		static void CancelSetup()
		{
			Answer = form =>
			{
				if (form.GetType().Name != "RegistrationWizardForm")
					return false;
				Answer = null;
				Application.OpenForms.OfType<ZalvoTra.Prospector>().First().Closed += (s, e) => Console.WriteLine("went on: " + (Field<object>(s, "pollTimer") != null));
				Buttons(form).First(b => b.Text == "&Next >").PerformClick();	// the welcome page has no Cancel
				Buttons(form).First(b => b.Text == "Cancel").PerformClick();
				return true;
			};
		}
	}
}
