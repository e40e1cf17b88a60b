using System.Windows.Forms;
using ZalvoTra;

// The rest of SearchTreeSynchronizer: a merged import asks before an existing entry takes the stored settings
// (Cancel stops the import).
internal partial class SearchTreeSynchronizer
{
    private bool ShouldApplyChanges(SearchFilter current, SearchFilter stored)
    {
        DialogResult answer = MessageBox.Show("The imported \"" + stored.Name + "\" differs from the one in the tree. Replace its settings?",
            "Import", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        if (answer == DialogResult.Cancel)
            cancelRequested = true;
        return answer == DialogResult.Yes;
    }
}
