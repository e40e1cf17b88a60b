/*
 * Shows a wait cursor on creation; finalization restores the arrow.
 */
using System.Windows.Forms;

internal class WaitCursorScope
{
	public WaitCursorScope()
	{
		Cursor.Current = Cursors.WaitCursor;
		Cursor.Show();
	}

	~WaitCursorScope()
	{
		Cursor.Hide();
		Cursor.Current = Cursors.Arrow;
	}
}
