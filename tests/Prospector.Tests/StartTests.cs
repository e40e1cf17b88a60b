using Xunit;

namespace Prospector.Tests
{
	// The start (issue 9): Prospector made and loaded as Main does, shown, closed, its state saved and loaded again.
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
	}
}
