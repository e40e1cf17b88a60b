// Stands in for the installed ZalvoTra.NET program's executable, SperroUI.exe, which the Update Assistant starts
// when its wizard finishes with "Start ZalvoTra.NET" ticked: it prints that it was started and ends.
using System;

namespace SperroUI
{
	static class Program
	{
		static void Main()
		{
			Console.WriteLine("ZalvoTra.NET started");
		}
	}
}
