using System.Windows.Forms;
using ZalvoTra;

// The rest of SearchTreeLoader: a merged import asks before an existing entry takes the imported settings
// (Cancel stops the merge).
partial class SearchTreeLoader
{
    private bool DispChanged(SearchFilter current, SearchFilter imported)
    {
        DialogResult answer = MessageBox.Show("The imported \"" + imported.Name + "\" differs from the one in the tree. Replace its settings?",
            "Import", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        if (answer == DialogResult.Cancel)
            cancel_merge = true;
        return answer == DialogResult.Yes;
    }
}
