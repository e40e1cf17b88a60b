using System.Diagnostics;
using Xunit;

namespace EndInstall.Tests
{
	public class InstallerTests
	{
		static string RunInstallUtil(string options)
		{
			// Mono's InstallUtil reads any argument starting with '/' as an option: name the assembly relative to its folder.
			var dll = typeof(Installer).Assembly.Location;
			var info = new ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe " + options + " " + System.IO.Path.GetFileName(dll))
			{ UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = System.IO.Path.GetDirectoryName(dll) };
			using (var p = Process.Start(info))
			{
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				Assert.Equal(0, p.ExitCode);
				return output;
			}
		}

		// InstallUtil runs only installers marked for it; this one is reached, installed and uninstalled.
		[Fact]
		public void InstallUtilInstallsAndUninstalls()
		{
			Assert.Contains("OnCommitted", RunInstallUtil(""));
			Assert.Contains("OnAfterUninstall", RunInstallUtil("/u"));
		}
	}
}
