using System.Windows.Forms;
using ActiproSoftware.Wizard;
using ZalvoTra;

// The rest of AboutDialog (the Change User Information wizard): the entered details are checked and kept. A change of
// name or e-mail goes to the licence server first (which may refuse it); the eBay login, postal code and country are
// the program's own.
internal partial class AboutDialog
{
    private void OnUserInfoPageNext(object a, WizardPageCancelEventArgs b)
    {
        if (GetPassword() != GetConfirmPassword())
        {
            MessageBox.Show(this, "The passwords do not match.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            b.Cancel = true;
            return;
        }
        DetectChanges();
        if (!HasChanges())
            return;
        LicenseManager lm = LicenseManager.GetLM();
        if (personalInfoChanged)
        {
            UpdateRequest request = new UpdateRequest { FN = GetFirstName(), LN = GetLastName(), EM = GetEmail() };
            request.BPID = 10;
            request.LID = lm.GetLicenseIdRaw();
            request.NID = IdGenerator.GetClientId();
            request.EID = GetUserId();
            request.EPW = GetPassword();
            ResponseRec response;
            if (!ResponseHandler.SubmitUpdateRequest(this, request, out response))
            {
                b.Cancel = true;
                return;
            }
            lm.SetFirstNameRaw(GetFirstName());
            lm.SetLastNameRaw(GetLastName());
            lm.SetEmailRaw(GetEmail());
            lm.SaveState();
        }
        eBayUser user = eBayUser.GetActive();
        user._UserId = GetUserId();
        user._Password = GetPassword();
        user._PostalCode = GetPostalCode();
        user._Country = GetCountry();
        user.Save();
    }
}
