/*
 * Part of the Prospector form. It selects the search text on focus, reads and writes the search
 * box, logs when the browser holds more tabs than the watch list layout expects, and releases
 * owned resources on disposal before closing the logger.
 */
using Microsoft.Win32;
using System;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace ZalvoTra
{
	public partial class Prospector : Form
	{
		private void FocusSearchBox(object a, EventArgs b)
		{
			this.searchBox.SelectAll();
			// Makes Enter trigger the default button while the search box has focus.
			base.AcceptButton = this.defaultButton;
		}

		internal string GetSearchText()
		{
			return this.searchBox.Text;
		}

		internal void SetSearchText(string a)
		{
			this.searchBox.Text = a;
		}

		internal void CheckTabCount()
		{
			if (!this.InvokeRequired)
			{
				// Waits 1.5 seconds on the UI thread before counting tabs.
				Thread.Sleep(1500);
				// Expected tabs: 2 for a divided watch list, else 1; for example, 3 tabs when
				// divided gets logged.
				int num = settings.DividedWatchList ? 2 : 1;
				int count = browser.TabPages.Count;
				if (count > num)
				{
					global::Logger.LogDebug(global::StringDecoder.Decode("ᒽᓊᓋᓜᒦ") + count.ToString() + global::StringDecoder.Decode("ᒕᒉᓀᓊᓝᓌᓑᒉᓙᓊᓐᓎᓜᒦ") + num.ToString());
				}
			}
			else
			{
				// From another thread, this queues itself onto the UI thread and returns at once.
				BeginInvoke(new ScanCallback(CheckTabCount));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Each disposal has its own try so one failure doesn't skip the rest.
				try
				{
					pollTimer.Dispose();
				}
				catch
				{
				}
				try
				{
					searchBuilder.Dispose();
				}
				catch
				{
				}
				try
				{
					listManager.Dispose();
				}
				catch
				{
				}
				if (components != null)
				{
					try
					{
						components.Dispose();
					}
					catch
					{
					}
				}
			}
			base.Dispose(disposing);
			// Runs after base disposal, even when disposing is false.
			global::Logger.Close();
		}
	}
}
