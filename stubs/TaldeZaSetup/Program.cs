// Stands in for the ZalvoTra.NET installer that the update server offers: it registers the new version
// under its Uninstall key in the registry (Mono's registry on Linux), the key that the Update Assistant
// waits for.
using Microsoft.Win32;

namespace TaldeZaSetup
{
	static class Program
	{
		const string Key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{08219C28-A02D-4249-9653-C53D534407B8}";

		static void Main()
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Key))
			{
				key.SetValue("DisplayName", "ZalvoTra.NET");
			}
		}
	}
}
