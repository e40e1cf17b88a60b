/*
 * Shows a fixed dialog that summarizes a search. The caller passes already formatted strings,
 * which are copied into the labels after InitializeComponent has created them.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ZalvoTra;

internal partial class SearchSummaryForm : Form
{
    private ProspectorSettings as_Prefs;

    public SearchSummaryForm(ProspectorSettings prefs, string sSearchesMade, string sItemsRetrieved, string sConnectionErrors,
        string sParallelizedTasks, string sTimeTaken, bool bIncrementalSearchesMade)
    {
        as_Prefs = prefs;

        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();

        as_SearchesMadeLabel.Text = sSearchesMade;
        // When incremental searches were made, the item count gets a trailing " *", and the
        // footnote label that explains the asterisk is shown.
        as_ItemsRetrievedLabel.Text = (bIncrementalSearchesMade) ? sItemsRetrieved + " *" : sItemsRetrieved;
        as_ConnectionErrorsLabel.Text = sConnectionErrors;
        as_ParallelizedTasksLabel.Text = sParallelizedTasks;
        as_TimeTakenLabel.Text = sTimeTaken;
        as_IncrementalWarningLabel.Visible = bIncrementalSearchesMade;
    }
}
