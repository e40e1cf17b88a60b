using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Prospector.Tests
{
	// One run of Prospector as a user runs it: User.exe (a user of Prospector) in a child process, with its data folder
	// (ApplicationData under Mono: XDG_CONFIG_HOME) and Mono's registry in a folder of the test, plain http through the
	// stand-in server and the eBay API server setting (ApiServerUrl) pointed at it. Runs of one Session share the folder.
	public class Session : IDisposable
	{
		static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
		public readonly EbayServer.Server Server = EbayServer.Server.Start(0);
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "Prospector.Tests." + Guid.NewGuid().ToString("N"));

		public Session()
		{
			Directory.CreateDirectory(Folder);
		}

		public void Dispose()
		{
			Server.Stop();
			Directory.Delete(Folder, true);
		}

		/// <summary>Prospector's data folder of this session.</summary>
		public string DataFolder { get { return Path.Combine(Folder, "config", "Prospector"); } }

		/// <summary>Runs Prospector through User.exe in the mode (first, second, or a scenario of User); returns the lines it printed.</summary>
		/// <summary>Runs the mode; keyValues: more appSettings of the run's config, key then value.</summary>
		public string[] Run(string mode, params string[] keyValues)
		{
			string settings = "<add key=\"ApiServerUrl\" value=\"" + Server.ProxyUrl + "/ws/api.dll\"/>";
			for (int i = 0; i < keyValues.Length; i += 2)
				settings += "<add key=\"" + keyValues[i] + "\" value=\"" + keyValues[i + 1] + "\"/>";
			File.WriteAllText(Path.Combine(Bin, "Prospector.Tests.exe.config"), "<configuration><appSettings>" + settings + "</appSettings></configuration>");
			var info = new ProcessStartInfo("mono", Path.Combine(Bin, "Prospector.Tests.exe") + " " + mode) { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Folder };
			info.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(Folder, "config");
			info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(Folder, "registry");
			info.EnvironmentVariables["http_proxy"] = Server.ProxyUrl;
			info.EnvironmentVariables["no_proxy"] = "127.0.0.1,localhost";
			using (Process p = Process.Start(info))
			{
				var reading = p.StandardOutput.ReadToEndAsync();
				bool ended = p.WaitForExit(180000);
				if (!ended) p.Kill();
				string output = reading.Result;
				Assert.True(ended, "Prospector did not end:\n" + output);
				Assert.True(p.ExitCode == 0, "Prospector failed:\n" + output);
				return output.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0 && !l.StartsWith("driver:")).ToArray();
			}
		}

		/// <summary>The value a run printed under the key ("key: value").</summary>
		public static string Line(string[] lines, string key)
		{
			return lines.Single(l => l.StartsWith(key + ": ")).Substring(key.Length + 2);
		}
	}
}
