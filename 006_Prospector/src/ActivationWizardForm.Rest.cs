using System.Windows.Forms;
using ActiproSoftware.Wizard;

// The rest of ActivationWizardForm: after the user signed in at eBay (the address of the first page, with this
// wizard's session id), Next fetches the authorization token for the session.
internal partial class ActivationWizardForm
{
    private void nextButton_Click(object sender, WizardPageCancelEventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        EbayService.TokenResult result = EbayService.FetchToken(id, fd, out checkcode, out Filedate);
        Cursor = Cursors.Default;
        if (result != EbayService.TokenResult.siteApi || string.IsNullOrEmpty(checkcode))
        {
            MessageBox.Show(this, "eBay did not give the authorization. Please sign in at the address shown and try again.",
                Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            e.Cancel = true;
        }
    }
}
