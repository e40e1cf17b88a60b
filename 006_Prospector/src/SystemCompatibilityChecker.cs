/*
 * Runs startup checks on the host before the application proceeds. It reads the Common Control
 * version through DllGetVersion, compares screen size and physical memory against minimums, and
 * reports failures in message boxes. CheckRequirements stores the owner form used by later
 * dialogs, then runs the checks in order and stops at the first one that fails. A too-old Common
 * Control version is fatal, while low resolution or memory lets the user choose whether to
 * continue; either failure path can end the application through Application.Exit.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System;
using System.Drawing;

internal class SystemCompatibilityChecker
{
	/// <summary>
	/// Set only by CheckRequirements and used as the owner of every dialog DisplayWarning shows, so
	/// CheckRequirements must run before any check that can warn.
	/// </summary>
	private static Form frmOwner;

	[DllImport("kernel32.dll")]
	private static extern bool FreeLibrary(IntPtr hLibrary);
	[DllImport("kernel32.dll")]
	private static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);
	[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
	private static extern IntPtr LoadLibrary(string lpFileName);
	[DllImport("comctl32.dll")]
	private static extern int DllGetVersion(ref DllVersionInfo versionInfo);
	[DllImport("kernel32.dll", SetLastError = true)]
	private static extern void GlobalMemoryStatus(ref MemoryStatusInfo a);

	private struct DllVersionInfo
	{
		public uint Size;
		public uint MajorVersion;
		public uint MinorVersion;
		public uint BuildNumber;
		public uint PlatformId;
	}

	private struct MemoryStatusInfo
	{
		public uint Length;
		public uint MemoryLoad;
		public UIntPtr TotalPhysical;
		public UIntPtr AvailablePhysical;
		public UIntPtr TotalPageFile;
		public UIntPtr AvailablePageFile;
		public UIntPtr TotalVirtual;
		public UIntPtr AvailableVirtual;
	}

	// Validates the operating system and Common Control environment.  Returns true if user should be allowed
	// to run the application.
	internal static bool CheckRequirements(Form owner)
	{
		frmOwner = owner;

		bool ret = true;
		ret = SystemCompatibilityChecker.CheckWindowsVersion();
		// The && operator short-circuits, so once a check returns false the later checks, and
		// their dialogs, are skipped.
		ret = ret && SystemCompatibilityChecker.CheckCommonControlVersion();
		ret = ret && SystemCompatibilityChecker.CheckResolution();
		return ret;
	}

	/// <summary>
	/// Joins MajorVersion and MinorVersion around a decoded separator, using the same lookup as the
	/// version check; if the lookup fails it returns a decoded fallback instead.
	/// </summary>
	internal static string GetComctlVersionString()
	{
		DllVersionInfo versionInfo;
		if (!SystemCompatibilityChecker.GetCommonControlInfo(StringDecoder.Decode("ᓜᓑᓍᓘᓌᓟᓠᒗᓍᓕᓕ"), out versionInfo))
		{
			return StringDecoder.Decode("");
		}
		StringBuilder hsb = new StringBuilder();
		hsb.Append(versionInfo.MajorVersion);
		hsb.Append(StringDecoder.Decode("ᒗ"));
		hsb.Append(versionInfo.MinorVersion);

		return hsb.ToString();
	}

	private static bool CheckWindowsVersion()
	{
		// Always passes; no operating system test is made.
		return true;
	}

	private static bool CheckCommonControlVersion()
	{
		DllVersionInfo versionInfo;
		if (!SystemCompatibilityChecker.GetCommonControlInfo(StringDecoder.Decode("ᓜᓑᓍᓘᓌᓟᓠᒗᓍᓕᓕ"), out versionInfo))
		{
			// An unreadable version is treated as acceptable, so a failed lookup never blocks
			// startup.
			return true;
		}
		uint num = versionInfo.MajorVersion;
		uint num2 = versionInfo.MinorVersion;
		bool flag = false;
		// Major 6 or above passes, major 5 needs minor 5 or above, and anything lower fails: 5.82
		// passes, while 5.4 and 4.72 fail.
		if (num >= 6u)
		{
			flag = true;
		}
		else if (versionInfo.MajorVersion == 5u)
		{
			flag = (num2 >= 5u);
		}
		if (!flag)
		{
			StringBuilder hsb = new StringBuilder();
			hsb.Append(StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓛᓎᓚᓞᓒᓛᓎᓜᒉᒲᓗᓝᓎᓛᓗᓎᓝᒉᒮᓡᓙᓕᓘᓛᓎᓛᒉᓟᓎᓛᓜᓒᓘᓗᒉᒞᒗᒞᒉᓘᓛᒉᓕᓊᓝᓎᓛᒗᑳ"));
			hsb.Append(StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓞᓙᓐᓛᓊᓍᓎᒉᓊᓜᒉᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓒᓜᒉᓞᓗᓊᓋᓕᓎᒉᓝᓘᒉᓙᓛᓘᓌᓎᓎᓍᒗᒉᓂᓘᓞᒉᓌᓊᓗᑳ"));
			hsb.Append(StringDecoder.Decode("ᓏᓒᓗᓍᒉᓞᓙᓐᓛᓊᓍᓎᒉᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒉᓘᓗᒉᓠᓠᓠᒗ"));
			hsb.Append(StringDecoder.Decode("ᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖ"));
			hsb.Append(StringDecoder.Decode("ᒗᑳ"));

			// Passing true makes DisplayWarning show an OK-only error box and then exit the
			// application.
			DisplayWarning(hsb.ToString(), StringDecoder.Decode("ᓀᓛᓘᓗᓐᒉᒲᓗᓝᓎᓛᓗᓎᓝᒉᒮᓡᓙᓕᓘᓛᓎᓛᒉᒿᓎᓛᓜᓒᓘᓗ"), true);
		}
		return flag;
	}

	private static bool CheckResolution()
	{
		Size primaryMonitorSize = SystemInformation.PrimaryMonitorSize;
		// Both dimensions must meet the minimum: 1024x768 passes, 800x480 fails.
		bool flag = primaryMonitorSize.Width >= 800 && primaryMonitorSize.Height >= 600;
		uint num = GetTotalPhysicalMemory();
		bool flag2 = num >= 134217728u;
		if (flag && flag2)
		{
			return true;
		}
		// Resolution and memory problems share one message, and each line is added only for the
		// test that failed.
		StringBuilder hsb = new StringBuilder();
		if (!flag)
		{
			hsb.Append(StringDecoder.Decode("ᒽᓑᓎᒉᓜᓌᓛᓎᓎᓗᒉᓛᓎᓜᓘᓕᓞᓝᓒᓘᓗᒉᓒᓜᒉᓕᓎᓜᓜᒉᓝᓑᓊᓗᒉᓝᓑᓎᒉᓛᓎᓌᓘᓖᓖᓎᓗᓍᓎᓍᒉᓖᓒᓗᓒᓖᓞᓖᒉᓘᓏᒉᒡᒙᒙᓡᒟᒙᒙᒗᒉᒉᑳ"));
		}
		if (!flag2)
		{
			hsb.Append(StringDecoder.Decode("ᒽᓑᓎᒉᓜᓢᓜᓝᓎᓖᒐᓜᒉᒻᒪᒶᒉᓒᓜᒉᓕᓎᓜᓜᒉᓝᓑᓊᓗᒉᓝᓑᓎᒉᓛᓎᓌᓘᓖᓖᓎᓗᓍᓎᓍᒉᓖᓒᓗᓒᓖᓞᓖᒉᓘᓏᒉᒚᒛᒡᒉᒶᓋᒗᑳ"));
		}
		hsb.Append(StringDecoder.Decode("ᑳᒽᓑᓎᒉᓊᓙᓙᓕᓒᓌᓊᓝᓒᓘᓗᒐᓜᒉᓙᓎᓛᓏᓘᓛᓖᓊᓗᓌᓎᒉᓠᓒᓕᓕᒉᓋᓎᒉᓒᓖᓙᓊᓒᓛᓎᓍᒗᑳ"));
		
		// The user's Yes/No answer becomes this check's result.
		return DisplayWarning(hsb.ToString(), StringDecoder.Decode("ᓀᓊᓛᓗᓒᓗᓐ"), false);
	}

	internal static uint GetTotalPhysicalMemory()
	{
		MemoryStatusInfo a;
		a = default(MemoryStatusInfo);
		SystemCompatibilityChecker.GlobalMemoryStatus(ref a);
		ulong total = a.TotalPhysical.ToUInt64();
		// Sizes above uint.MaxValue are clamped, so an 8 GiB total reports 4294967295 instead of
		// wrapping to a small number.
		return total > uint.MaxValue ? uint.MaxValue : (uint)total;
	}

	private static bool DisplayWarning(string Message, string sCaption, bool bShowException)
	{
		MessageBoxButtons buttons;
		MessageBoxIcon icon;
		if (bShowException)
		{
			buttons = MessageBoxButtons.OK;
			icon = MessageBoxIcon.Hand;
		}
		else
		{
			buttons = MessageBoxButtons.YesNo;
			icon = MessageBoxIcon.Exclamation;
			Message = Message + StringDecoder.Decode("ᑳᒭᓘᒉᓢᓘᓞᒉᓠᓊᓗᓝᒉᓝᓘᒉᓙᓛᓘᓌᓎᓎᓍᒉᓊᓗᓢᓠᓊᓢᒨ");
		}
		DialogResult dialogResult = MessageBox.Show(frmOwner, Message, sCaption, buttons, icon);
		// With bShowException true this is always false; otherwise it is true unless the user
		// pressed No.
		bool result = !bShowException && (bShowException || dialogResult != DialogResult.No);
		if (!result)
		{
			// Exit is requested here, and false is still returned so the caller's && chain skips
			// the remaining checks.
			Application.Exit();
		}
		return result;
	}

	private static bool GetCommonControlInfo(string library, out DllVersionInfo info)
	{
		// Cleared first so the out parameter is defined on every failure path.
		info = default(DllVersionInfo);
		IntPtr intPtr = IntPtr.Zero;
		try
		{
			intPtr = SystemCompatibilityChecker.LoadLibrary(library);
			// This lookup only confirms the export exists in the loaded module; the call itself
			// goes through the DllGetVersion import bound to comctl32.dll.
			IntPtr procAddress = SystemCompatibilityChecker.GetProcAddress(intPtr, StringDecoder.Decode("ᒭᓕᓕᒰᓎᓝᒿᓎᓛᓜᓒᓘᓗ"));
			if (procAddress == IntPtr.Zero)
			{
				Logger.LogError(StringDecoder.Decode("ᒭᓕᓕᒰᓎᓝᒿᓎᓛᓜᓒᓘᓗᒉᓎᓗᓝᓛᓢᓙᓘᓒᓗᓝᒉᓗᓘᓝᒉᓏᓘᓞᓗᓍ"));
				bool result = false;
				return result;
			}
			// DllGetVersion reads Size to learn which structure layout the caller passed, so it
			// must be set before the call.
			info.Size = (uint)Marshal.SizeOf(typeof(DllVersionInfo));
			int num = SystemCompatibilityChecker.DllGetVersion(ref info);
			if (num != 0)
			{
				// A nonzero HRESULT becomes an exception, so the catch below logs it and returns
				// false.
				Marshal.ThrowExceptionForHR(num);
			}
		}
		catch (Exception Message)
		{
			Logger.LogError(StringDecoder.Decode("ᒭᓕᓕᒰᓎᓝᒿᓎᓛᓜᓒᓘᓗᒣᒉ") + Message.Message);
			bool result = false;
			return result;
		}
		finally
		{
			// Freed in finally so the module is released on success, on the early return and on
			// exceptions alike.
			if (intPtr != IntPtr.Zero)
			{
				SystemCompatibilityChecker.FreeLibrary(intPtr);
			}
		}
		return true;
	}
}
