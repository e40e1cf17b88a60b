using System.Windows.Forms;

namespace ZalvoTra
{
	/// <summary>
	/// Edits the note kept for an item
	/// </summary>
	internal class NoteDialog : FieldDialog
	{
		private readonly TextBox notes = new TextBox();

		public NoteDialog(string caption, string note) : base(caption)
		{
			notes.Multiline = true;
			notes.AcceptsReturn = true;
			notes.ScrollBars = ScrollBars.Vertical;
			notes.Height = 160;
			notes.Text = note;
			AddControl("Note:", notes);
			AcceptButton = null;	// Enter starts a new line
		}

		public string GetNotes()
		{
			return notes.Text;
		}
	}
}
