using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace UpdateAsst.Tests
{
	// Each test runs the Update Assistant (through User.exe, a user answering it) against the stand-in server,
	// in a folder of its own, with the Windows stand-ins (stubs/WindowsHost) on PATH and Mono's registry there.
	public class UpdateAssistantTests : IDisposable
	{
		// In Mono's registry: the installed version's Uninstall key, which msiexec removes, the installer writes and the
		// Update Assistant waits on.
		const string InstalledKey = "registry/LocalMachine/software/microsoft/windows/currentversion/uninstall/{08219c28-a02d-4249-9653-c53d534407b8}";
		static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
		readonly EbayServer.Server server = EbayServer.Server.Start(0);
		readonly string folder = Path.Combine(Path.GetTempPath(), "UpdateAsst.Tests." + Guid.NewGuid().ToString("N"));

		public UpdateAssistantTests()
		{
			Directory.CreateDirectory(folder);
		}

		public void Dispose()
		{
			server.Stop();
			Directory.Delete(folder, true);
		}

		/// <summary>Runs the Update Assistant with the arguments, each message box answered; returns the messages shown.</summary>
		string[] Run(string answer, params string[] args)
		{
			var info = new ProcessStartInfo("mono", Path.Combine(Bin, "UpdateAsst.Tests.exe") + " " + answer + " " + string.Join(" ", args)) { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = folder };
			info.EnvironmentVariables["ZALVOTRA_UPDATE_URL"] = server.ProxyUrl + "/utility/TaldeZa-Enterprise/TaldeZa-Enterprise.xml";
			info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(folder, "registry");
			info.EnvironmentVariables["PATH"] = Path.GetFullPath(Path.Combine(Bin, "../../../../../stubs/WindowsHost")) + ":" + Environment.GetEnvironmentVariable("PATH");
			using (Process p = Process.Start(info))
			{
				bool ended = p.WaitForExit(60000);
				if (!ended) p.Kill();
				Assert.True(ended, "the Update Assistant did not end");
				Assert.Equal(0, p.ExitCode);
				string output = p.StandardOutput.ReadToEnd();
				started = output.Contains(Started);
				return output.Replace(Started, "").Split(new[] { "\n--\n" }, StringSplitOptions.None).Where(m => m.Length > 0).ToArray();
			}
		}

		/// <summary>The installed program's registration, as the installer writes it in Mono's registry (null when none).</summary>
		string Installed()
		{
			string values = Path.Combine(folder, InstalledKey, "values.xml");
			return File.Exists(values) ? File.ReadAllText(values) : null;
		}

		const string Notes = "ZalvoTra.NET 2.1.2080: release notes."; // printed by explorer.exe when the wizard finishes
		const string Started = "ZalvoTra.NET started\n"; // printed by SperroUI.exe, the installed program, which Finish starts
		bool started;

		// An update newer than the installed program (2.1.2080 > 2.1.2000): asked, the user says yes; the wizard
		// downloads the installer and the release notes, uninstalls the installed program (its key, with no values
		// here, goes), runs the installer and waits for the key it writes;
		// Finish starts the installed program beside it.
		[Fact]
		public void NewerVersionIsDownloadedAndInstalled()
		{
			Directory.CreateDirectory(Path.Combine(folder, InstalledKey));

			Assert.Equal(new[] { "An update for Version 2.1.2080 is available.\n\nWould you like to update now, so you get the latest version?", Notes }, Run("Yes"));
			Assert.True(File.Exists(Path.Combine(folder, "TaldeZa-Enterprise-Setup.exe")));
			Assert.Contains("ZalvoTra.NET", Installed());
			Assert.True(started);
		}

		// Mono's registry creates again, empty, the folder of a key that disappears while it is opened (as the assistant
		// polls it): msiexec's removal holds, and the update ends with the installer's key.
		[Fact]
		public void UpdateEndsWhenTheRemovedKeyComesBackEmpty()
		{
			string key = Path.Combine(folder, InstalledKey);
			Directory.CreateDirectory(key);
			new Thread(() => { if (SpinWait.SpinUntil(() => !Directory.Exists(key), 30000)) Directory.CreateDirectory(key); }) { IsBackground = true }.Start();

			Assert.Equal(new[] { Notes }, Run("No", "/console"));
			Assert.Contains("ZalvoTra.NET", Installed());
		}

		[Fact]
		public void NoNewerVersionSaysSo()
		{
			server.Store.Section("update").SetAttributeValue("build", 2000);

			Assert.Equal(new[] { "You have the most current version of ZalvoTra.NET." }, Run("OK"));
			Assert.False(File.Exists(Path.Combine(folder, "TaldeZa-Enterprise-Setup.exe")));
		}

		[Fact]
		public void ConsoleUpdatesWithoutQuestions()
		{
			Assert.Equal(new[] { Notes }, Run("No", "/console"));
			Assert.NotNull(Installed());
		}

		[Fact]
		public void ForceWritesTheFixedDescription()
		{
			Assert.Empty(Run("OK", "/force"));
			string saved = File.ReadAllText(Path.Combine(folder, "Version {0}"));
			Assert.Contains("<Build>2080</Build>", saved);
			Assert.Contains("<Url>ZalvoTra.NET</Url>", saved);
		}

		// Started again while the wizard shows, it finds the first one's window (User32's stand-in) and brings it to the front.
		[Fact]
		public void SecondInstanceBringsTheFirstToTheFront()
		{
			Assert.Contains("activated", Run("Yes", "again"));
		}

		// The server can't be reached: FetchLatest logs the error and finds no description.
		[Fact]
		public void UnreachableServerShowsTheMessage()
		{
			server.Stop();

			Assert.Equal(new[] { "You have not installed ZalvoTra.NET yet.\nPlease run Setup.exe to install the program first." }, Run("OK"));
		}
	}
}
