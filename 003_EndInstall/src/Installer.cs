using System;
using System.Configuration.Install;
using System.Linq;
using System.Windows.Forms;

namespace EndInstall
{
	public partial class Installer : System.Configuration.Install.Installer
	{
		/// <summary>
		/// This class deals with fallout from the installation of Prospector.
		/// </summary>
		public Installer()
		{
			components = null;
			InitializeComponent();

			//Determine the OS, if it's windows 98
			OperatingSystem os = System.Environment.OSVersion;
			// Win32Windows is the Windows 9x family, so NT-based systems never show the restart
			// notice.
			if (os.Platform == PlatformID.Win32Windows)
			{
				// Minor version 90 is skipped; every other 9x version gets the notice.
				if (os.Version.Minor != 90)
				{
					//This is Win98 and we'll need to reboot. Post a message
					NotifyReboot();
				}
			}
		}

		/// <summary>
		/// Alert the user to the need for rebooting
		/// </summary>
		private void NotifyReboot()
		{
			string mesg = "Windows 98 users: Please restart the  \nsystem before running Prospector.\n\n";
			// Modal, so construction waits until the user clicks OK.
			MessageBox.Show(mesg, "System restart required", MessageBoxButtons.OK, MessageBoxIcon.Information);

		}
	}
}
