// Stands in for the installed ZalvoTra.NET program, TaldeZa-Enterprise.exe: the Update Assistant
// loads it only to read its version (2.1.2000), which it compares with the version the server offers.
using System.Reflection;

[assembly: AssemblyVersion("2.1.2000.0")]

namespace TaldeZaEnterprise
{
	static class Program
	{
		static void Main() { }
	}
}
