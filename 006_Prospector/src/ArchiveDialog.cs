using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ZalvoTra
{
	/// <summary>
	/// Saves the page at a URL as a web archive (.mht, MIME multipart/related) while showing a wait message;
	/// a file name without a folder goes to the archive folder of the settings.
	/// </summary>
	internal class ArchiveDialog : Form
	{
		private const string Boundary = "----=_NextPart_Prospector_Archive";
		private readonly string url;
		private readonly string file;

		public ArchiveDialog(string sUrl, string fileName)
		{
			url = sUrl;
			file = Path.IsPathRooted(fileName) ? fileName : Path.Combine(ProspectorSettings.GetInstance().ArchivePath, fileName);
			if (!file.EndsWith(".mht", StringComparison.OrdinalIgnoreCase))
				file += ".mht";
			Text = "Save Listing";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 60);
			Label label = new Label();
			label.Text = "Saving " + Path.GetFileName(file) + " ...";
			label.SetBounds(10, 20, 340, 20);
			Controls.Add(label);
			Shown += new EventHandler(OnShown);
		}

		private void OnShown(object sender, EventArgs e)
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(Save));
		}

		private void Save(object state)
		{
			string error = null;
			try
			{
				byte[] page = new WebClient().DownloadData(url);
				using (FileStream fs = File.Create(file))
				{
					byte[] head = Encoding.ASCII.GetBytes("MIME-Version: 1.0\r\nContent-Type: multipart/related; boundary=\"" + Boundary
						+ "\"; type=\"text/html\"\r\n\r\n--" + Boundary + "\r\nContent-Type: text/html\r\nContent-Transfer-Encoding: 8bit\r\nContent-Location: "
						+ url + "\r\n\r\n");
					byte[] tail = Encoding.ASCII.GetBytes("\r\n--" + Boundary + "--\r\n");
					fs.Write(head, 0, head.Length);
					fs.Write(page, 0, page.Length);
					fs.Write(tail, 0, tail.Length);
				}
			}
			catch (Exception ex)
			{
				Logger.LogError("SaveListing: " + ex.Message);
				error = ex.Message;
			}
			BeginInvoke(new MethodInvoker(delegate
			{
				if (error != null)
					MessageBox.Show(this, "The listing could not be saved:\n" + error, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Close();
			}));
		}
	}
}
