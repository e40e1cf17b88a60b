using System;
using System.IO;
using System.Windows.Forms;
using ActiproSoftware.Wizard;

// The actions of the Import/Export wizard, in the order of its list: import/export of the search tree,
// import/export of the simple XML searches, export of the watch list as CSV.
internal enum WizardChoice { FirstAction, SecondAction, ThirdAction, FourthAction, FifthAction }
// The file kinds: the search tree file, the simple XML, the CSV.
internal enum ChoiceGroupKind { FirstGroup, SecondGroup, ThirdGroup }
// The CSV export's items: all, open, won, closed.
internal enum DropDownChoice { FirstItem, SecondItem, ThirdItem, FourthItem }

// The rest of SetupWizardForm: the chosen action, the file and the import option.
partial class SetupWizardForm
{
    private WizardChoice selectedChoice;
    private ChoiceGroupKind selectedGroup;

    private bool IsImport { get { return selectedChoice == WizardChoice.FirstAction || selectedChoice == WizardChoice.ThirdAction; } }

    void browseButton_Click(object sender, EventArgs e)
    {
        string filter = selectedGroup == ChoiceGroupKind.ThirdGroup ? "Text files (*.csv)|*.csv" : "XML files (*.xml)|*.xml|All files (*.*)|*.*";
        FileDialog dlg = IsImport ? (FileDialog)new OpenFileDialog() : new SaveFileDialog();
        dlg.Filter = filter;
        dlg.FileName = fileTextBox.Text;
        if (dlg.ShowDialog(this) == DialogResult.OK)
            fileTextBox.Text = dlg.FileName;
        dlg.Dispose();
    }

    // the file must exist to be imported; the import merges unless "Replace" is chosen
    void filePage_NextButtonClick(object sender, WizardPageCancelEventArgs e)
    {
        enteredName = fileTextBox.Text.Trim();
        if (IsImport && !File.Exists(enteredName))
        {
            MessageBox.Show(this, "The file " + enteredName + " does not exist.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            e.Cancel = true;
            return;
        }
        confirmed = !(optionsGroupBox.Visible && secondOptionRadioButton.Checked);
        summaryLabel.Text = filePage.PageCaption + ": " + enteredName;
    }
}
