using System;
using System.IO;
using System.Windows.Forms;

namespace ZalvoTra
{
	/// <summary>
	/// Picks a saved listing (.mht) from the archive folder, or elsewhere with Browse, to open in the browser
	/// </summary>
	internal class DlgCaptureConfig : FieldDialog
	{
		private readonly ListBox files = new ListBox();
		private readonly string folder = ProspectorSettings.GetInstance().ArchivePath;
		private string selected = "";

		public DlgCaptureConfig() : base("Open Saved Listing")
		{
			files.Height = 200;
			if (Directory.Exists(folder))
			{
				foreach (string f in Directory.GetFiles(folder, "*.mht"))
					files.Items.Add(Path.GetFileName(f));
			}
			AddControl("Saved listings:", files);
			files.DoubleClick += new EventHandler(delegate { okButton.PerformClick(); });
			Button browse = AddControl("", new Button());
			browse.Text = "Browse...";
			browse.Click += new EventHandler(OnBrowse);
		}

		private void OnBrowse(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Archive Files (*.mht)|*.mht";
			dlg.InitialDirectory = folder;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				selected = dlg.FileName;
				DialogResult = DialogResult.OK;
			}
			dlg.Dispose();
		}

		protected override string AcceptFields()
		{
			if (files.SelectedIndex < 0)
				return "Please choose a saved listing.";
			selected = Path.Combine(folder, (string)files.SelectedItem);
			return null;
		}

		public string PathSelected()
		{
			return selected;
		}
	}
}
