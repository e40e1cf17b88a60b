using System.Windows.Forms;

namespace ZalvoTra
{
	// The save dialog of a captured listing: fileName comes in as the suggested name and goes out as the chosen path.
	internal static class SaveFileHelper
	{
		internal static DialogResult CaptureFile(string title, string extension, string filter, string folder, ref string fileName)
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Title = title;
				dlg.DefaultExt = extension;
				dlg.Filter = filter;
				dlg.InitialDirectory = folder;
				dlg.FileName = fileName;
				DialogResult result = dlg.ShowDialog();
				if (result == DialogResult.OK)
					fileName = dlg.FileName;
				return result;
			}
		}
	}
}
