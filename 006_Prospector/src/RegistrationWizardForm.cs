/*
 * A modal dialog that hosts a seven-page wizard for registering the application and activating its
 * license through the passed-in LicenseManager. The constructor builds the controls, fills the
 * text boxes from the license manager and eBayUser, wires the page handlers and creates an
 * authorization session whose URL is shown on the auth page. The auth page's Next stays disabled
 * until Authorize is clicked, and the license-key page's Next calls Activate and keeps the wizard
 * on that page if Activate returns false. The allowClose flag links the cancel prompt to the
 * Closing event so that one close is vetoed after the user answers No. The internal getters give
 * callers trimmed field values once the dialog has closed.
 */
using ActiproSoftware.Wizard;
using ZalvoTra;
using LicenseManager = ZalvoTra.LicenseManager;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
internal class RegistrationWizardForm : Form
{
    private Wizard wizard;
    private ComboBox cboSite;
    private Label lblUserId;
    private Label lblPassword;
    private TextBox tbUserId;
    private TextBox tbPassword;
    private WizardWelcomePage pageWelcome;
    private Label lblWelcomeNext;
    private Label lblWelcomeDescription;
    private Label lblWelcomeTitle;
    private WizardPage pageUserInfo;
    private WizardPage pageSite;
    private Label lblSite;
    private Label lblSiteIntro;
    private Label lblConfirmPassword;
    private TextBox tbConfirmPassword;
    private Label lblFinishTitle;
    private Label lblFinishDescription;
    private Label lblFinishNext;
    private WizardWelcomePage pageCompletion;
    private Label lblZip;
    private TextBox tbZip;
    private TextBox tbFirstName;
    private Label lblFirstName;
    private TextBox tbLastName;
    private Label lblLastName;
    private Label lblEmail;
    private TextBox tbEmail;
    private LinkLabel linkSignUp;
    private Label lblUserInfoSignUp;
    private Label lblUserInfoIntro;
    private TextBox tbLicenseKey;
    private Label lblLicenseKey;
    private Label lblLicenseKeyIntro;
    private Label lblLicenseKeyBlank;
    private WizardPage pageLicenseKey;
    private Label lblAgreementIntro;
    private RadioButton rbAgreeYes;
    private RadioButton rbAgreeNo;
    private RichTextBox rtbAgreement;
    private Label lblCountry;
    private ComboBox cboCountry;
    private Label lblPostalInfo;
    private WizardPage pageAgreement;
    private WizardPage pageAuth;
    private Label lblAuthIntro;
    private Label lblAuthInstructions;
    private Label lblAuthNext;
    private Button btnAuthorize;
    private Label lblAuthNote;
    private Label lblAuthBrowserHint;
    private TextBox tbAuthUrl;
    private IContainer components = null;
    private LicenseManager licenseManager;
    /// <summary>
    /// Starts true. OnWizardCancel sets it to false when the user declines to quit, and
    /// OnClosingCheck then cancels one close or user-info Next and sets it back to true.
    /// </summary>
    private bool allowClose;
    /// <summary>
    /// A new GUID string per form instance, created in InitAuthSession and embedded in authUrl.
    /// </summary>
    private string sessionId;
    private string authUrl;
    private string emptyText;
    private DateTime expiryTime;
    public RegistrationWizardForm(LicenseManager licMgr)
    {
        this.AutoScaleBaseSize = new Size(5, 13);
        this.allowClose = true;
        // Read back through GetEmptyText.
        this.emptyText = StringDecoder.Decode("");
        this.licenseManager = licMgr;
        // Must run before any field access below, because it creates every control the rest of the
        // constructor touches.
        this.InitializeComponent();
        AppPaths.FillCountryList(this.cboCountry.Items, false);
        // Index 0 is the first site entry, which GetSiteCode maps to US.
        this.cboSite.SelectedIndex = 0;
        // Any exception from the prefill calls is swallowed, so fields filled before the failure
        // keep their values and the rest stay as the designer left them.
        try
        {
            this.SetText(this.tbFirstName, licMgr.GetFirstNameRaw());
            this.SetText(this.tbLastName, licMgr.GetLastNameRaw());
            this.SetText(this.tbEmail, licMgr.GetEmailRaw());
            this.SetText(this.tbUserId, eBayUser.GetUserId());
            // The stored license id is only shown when the license is both unexpired and licensed;
            // otherwise the key box stays empty.
            if (!licMgr.IsExpired() && licMgr.IsLicensed())
            {
                this.tbLicenseKey.Text = licMgr.GetLicenseIdRaw();
            }
            this.SetText(this.tbZip, eBayUser.GetPostalCode());
            this.cboCountry.SelectedIndex = AppPaths.GetCountryIndex(eBayUser.GetCountry(), false);
        }
        catch
        {
        }
        this.wizard.CancelButtonClick += new EventHandler(this.OnWizardCancel);
        // OnClosingCheck also handles the user-info page's Next, so a pending veto from a declined
        // cancel can block that navigation once.
        this.pageUserInfo.NextButtonClick += new WizardPageCancelEventHandler(this.OnClosingCheck);
        this.pageAuth.NextButtonClick += new WizardPageCancelEventHandler(this.OnAuthPageNext);
        this.pageLicenseKey.NextButtonClick += new WizardPageCancelEventHandler(this.OnLicenseKeyNext);
        this.pageCompletion.FinishButtonClick += new EventHandler(this.OnWizardFinish);
        this.rbAgreeYes.Checked = false;
        this.rbAgreeNo.Checked = true;
        // This handler overrides the default Back step on the license-key page.
        this.pageLicenseKey.BackButtonClick += new WizardPageCancelEventHandler(this.OnLicenseKeyBack);
        this.linkSignUp.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnSignUpLinkClicked);
        this.btnAuthorize.Click += new EventHandler(this.OnAuthorizeClick);
        // Stays disabled until OnAuthorizeClick enables it.
        this.pageAuth.NextButtonEnabled = WizardButtonEnabledDefault.False;
        base.Closing += new CancelEventHandler(this.OnClosingCheck);
        // Runs last because it writes into tbAuthUrl, which only exists after InitializeComponent.
        this.InitAuthSession();
    }
    /// <summary>
    /// Leaves the box unchanged when the value is null or empty, so blank stored data never clears
    /// existing text.
    /// </summary>
    private void SetText(TextBox a, string b)
    {
        if ((b == null) || (b.Length == 0))
        {
            return;
        }
        a.Text = b;
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Designer-style setup between SuspendLayout and ResumeLayout. The Pages.AddRange order fixes
    /// the page indices (welcome 0, user info 1, auth 2, agreement 3, license key 4, site 5,
    /// completion 6), which OnLicenseKeyBack relies on. The cboSite item order must match the
    /// switch in GetSiteCode.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RegistrationWizardForm));
        this.wizard = new Wizard();
        this.pageWelcome = new WizardWelcomePage();
        this.lblWelcomeNext = new Label();
        this.lblWelcomeDescription = new Label();
        this.lblWelcomeTitle = new Label();
        this.pageUserInfo = new WizardPage();
        this.linkSignUp = new LinkLabel();
        this.lblUserInfoSignUp = new Label();
        this.tbUserId = new TextBox();
        this.lblPassword = new Label();
        this.lblUserId = new Label();
        this.lblUserInfoIntro = new Label();
        this.tbPassword = new TextBox();
        this.lblConfirmPassword = new Label();
        this.tbConfirmPassword = new TextBox();
        this.lblFirstName = new Label();
        this.tbFirstName = new TextBox();
        this.tbLastName = new TextBox();
        this.lblLastName = new Label();
        this.lblEmail = new Label();
        this.tbEmail = new TextBox();
        this.pageAuth = new WizardPage();
        this.lblAuthBrowserHint = new Label();
        this.tbAuthUrl = new TextBox();
        this.lblAuthNext = new Label();
        this.btnAuthorize = new Button();
        this.lblAuthNote = new Label();
        this.lblAuthIntro = new Label();
        this.lblAuthInstructions = new Label();
        this.pageAgreement = new WizardPage();
        this.rtbAgreement = new RichTextBox();
        this.rbAgreeNo = new RadioButton();
        this.rbAgreeYes = new RadioButton();
        this.lblAgreementIntro = new Label();
        this.pageLicenseKey = new WizardPage();
        this.tbLicenseKey = new TextBox();
        this.lblLicenseKey = new Label();
        this.lblLicenseKeyIntro = new Label();
        this.lblLicenseKeyBlank = new Label();
        this.pageSite = new WizardPage();
        this.tbZip = new TextBox();
        this.lblZip = new Label();
        this.lblSite = new Label();
        this.cboSite = new ComboBox();
        this.lblSiteIntro = new Label();
        this.lblCountry = new Label();
        this.cboCountry = new ComboBox();
        this.lblPostalInfo = new Label();
        this.pageCompletion = new WizardWelcomePage();
        this.lblFinishNext = new Label();
        this.lblFinishDescription = new Label();
        this.lblFinishTitle = new Label();
        this.wizard.SuspendLayout();
        this.pageWelcome.SuspendLayout();
        this.pageUserInfo.SuspendLayout();
        this.pageAuth.SuspendLayout();
        this.pageAgreement.SuspendLayout();
        this.pageLicenseKey.SuspendLayout();
        this.pageSite.SuspendLayout();
        this.pageCompletion.SuspendLayout();
        base.SuspendLayout();
        this.wizard.BackButtonBackColor = SystemColors.Control;
        this.wizard.ButtonFlatStyle = FlatStyle.System;
        this.wizard.CancelButtonBackColor = SystemColors.Control;
        this.wizard.Controls.Add(this.pageWelcome);
        this.wizard.Controls.Add(this.pageUserInfo);
        this.wizard.Controls.Add(this.pageAuth);
        this.wizard.Controls.Add(this.pageAgreement);
        this.wizard.Controls.Add(this.pageLicenseKey);
        this.wizard.Controls.Add(this.pageSite);
        this.wizard.Controls.Add(this.pageCompletion);
        this.wizard.FinishButtonBackColor = SystemColors.Control;
        this.wizard.FormAcceptButton = WizardAcceptButtonDefault.FormDefaultAcceptButton;
        this.wizard.FormCancelButton = WizardCancelButtonDefault.FormDefaultCancelButton;
        this.wizard.HeaderImage = (Image) resources.GetObject(StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒼᓝᓊᓛᓝᓞᓙᒗᒱᓎᓊᓍᓎᓛᒲᓖᓊᓐᓎ"));
        this.wizard.HelpButtonBackColor = SystemColors.Control;
        this.wizard.Location = new Point(0, 0);
        this.wizard.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒼᓝᓊᓛᓝᓞᓙ");
        this.wizard.NextButtonBackColor = SystemColors.Control;
        this.wizard.PageCaptionFont = new Font(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.wizard.Pages.AddRange(new WizardPage[] { this.pageWelcome, this.pageUserInfo, this.pageAuth, this.pageAgreement, this.pageLicenseKey, this.pageSite, this.pageCompletion });
        this.wizard.Size = new Size(0x200, 0x1a8);
        this.wizard.TabIndex = 0;
        this.pageWelcome.BackColor = SystemColors.Window;
        this.pageWelcome.CancelButtonEnabled = WizardButtonEnabledDefault.False;
        this.pageWelcome.Controls.Add(this.lblWelcomeNext);
        this.pageWelcome.Controls.Add(this.lblWelcomeDescription);
        this.pageWelcome.Controls.Add(this.lblWelcomeTitle);
        this.pageWelcome.HelpButtonEnabled = WizardButtonEnabledDefault.False;
        this.pageWelcome.HelpButtonVisible = false;
        this.pageWelcome.IsInteriorPage = false;
        this.pageWelcome.Location = new Point(0, 0);
        this.pageWelcome.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒹᓊᓐᓎᓀᓎᓕᓌᓘᓖᓎ");
        this.pageWelcome.PageCaption = StringDecoder.Decode("");
        this.pageWelcome.PageDescription = StringDecoder.Decode("");
        this.pageWelcome.PageTitleBarText = StringDecoder.Decode("ᒷᓎᓠᒉᓀᓒᓣᓊᓛᓍᒉᒹᓊᓐᓎ");
        this.pageWelcome.Size = new Size(0x200, 0x182);
        this.pageWelcome.TabIndex = 1;
        this.pageWelcome.WatermarkImage = (Image) resources.GetObject(StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒹᓊᓐᓎᓀᓎᓕᓌᓘᓖᓎᒗᓀᓊᓝᓎᓛᓖᓊᓛᓔᒲᓖᓊᓐᓎ"));
        this.pageWelcome.WatermarkImageLocation = new Point(0x20, 0x10);
        this.pageWelcome.WatermarkImageSize = new Size(0x60, 0x60);
        this.lblWelcomeNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.lblWelcomeNext.AutoSize = true;
        this.lblWelcomeNext.Location = new Point(0xb2, 0x163);
        this.lblWelcomeNext.Name = StringDecoder.Decode("ᓕᓋᓕᓀᓎᓕᓌᓘᓖᓎᒷᓎᓡᓝ");
        this.lblWelcomeNext.Size = new Size(120, 13);
        this.lblWelcomeNext.TabIndex = 0;
        this.lblWelcomeNext.Text = StringDecoder.Decode("ᒽᓘᒉᓌᓘᓗᓝᓒᓗᓞᓎᒕᒉᓌᓕᓒᓌᓔᒉᒷᓎᓡᓝᒗ");
        this.lblWelcomeDescription.Location = new Point(0xb2, 0x45);
        this.lblWelcomeDescription.Name = StringDecoder.Decode("ᓕᓋᓕᓀᓎᓕᓌᓘᓖᓎᒭᓎᓜᓌ");
        this.lblWelcomeDescription.Size = new Size(0x146, 0x93);
        this.lblWelcomeDescription.TabIndex = 0;
        this.lblWelcomeDescription.Text = StringDecoder.Decode("ᒽᓑᓒᓜᒉᓠᓒᓣᓊᓛᓍᒉᓑᓎᓕᓙᓜᒉᓢᓘᓞᒉᓝᓘᒉᓐᓎᓝᒉᓜᓝᓊᓛᓝᓎᓍᒉᓠᓒᓝᓑᒉᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒗ");
        this.lblWelcomeTitle.Font = new Font(StringDecoder.Decode("ᒿᓎᓛᓍᓊᓗᓊ"), 12f, FontStyle.Bold);
        this.lblWelcomeTitle.Location = new Point(0xb0, 13);
        this.lblWelcomeTitle.Name = StringDecoder.Decode("ᓕᓋᓕᓀᓎᓕᓌᓘᓖᓎᒽᓒᓝᓕᓎ");
        this.lblWelcomeTitle.Size = new Size(240, 0x37);
        this.lblWelcomeTitle.TabIndex = 0;
        this.lblWelcomeTitle.Text = StringDecoder.Decode("ᓀᓎᓕᓌᓘᓖᓎᒉᓝᓘᒉᓝᓑᓎᒉᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᒼᓎᓝᓞᓙᒉᓀᓒᓣᓊᓛᓍ");
        this.pageUserInfo.CancelButtonEnabled = WizardButtonEnabledDefault.True;
        this.pageUserInfo.Controls.Add(this.linkSignUp);
        this.pageUserInfo.Controls.Add(this.lblUserInfoSignUp);
        this.pageUserInfo.Controls.Add(this.tbUserId);
        this.pageUserInfo.Controls.Add(this.lblPassword);
        this.pageUserInfo.Controls.Add(this.lblUserId);
        this.pageUserInfo.Controls.Add(this.lblUserInfoIntro);
        this.pageUserInfo.Controls.Add(this.tbPassword);
        this.pageUserInfo.Controls.Add(this.lblConfirmPassword);
        this.pageUserInfo.Controls.Add(this.tbConfirmPassword);
        this.pageUserInfo.Controls.Add(this.lblFirstName);
        this.pageUserInfo.Controls.Add(this.tbFirstName);
        this.pageUserInfo.Controls.Add(this.tbLastName);
        this.pageUserInfo.Controls.Add(this.lblLastName);
        this.pageUserInfo.Controls.Add(this.lblEmail);
        this.pageUserInfo.Controls.Add(this.tbEmail);
        this.pageUserInfo.HelpButtonEnabled = WizardButtonEnabledDefault.False;
        this.pageUserInfo.HelpButtonVisible = false;
        this.pageUserInfo.Location = new Point(0x11, 0x52);
        this.pageUserInfo.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒹᓊᓐᓎᒾᓜᓎᓛᒲᓗᓏᓘ");
        this.pageUserInfo.PageCaption = StringDecoder.Decode("ᒾᓜᓎᓛᒉᒲᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗ");
        this.pageUserInfo.PageDescription = StringDecoder.Decode("ᒼᓝᓎᓙᒉᒚᒉᓘᓏᒉᒝ");
        this.pageUserInfo.PageTitleBarText = StringDecoder.Decode("");
        this.pageUserInfo.Size = new Size(0x1de, 0x11b);
        this.pageUserInfo.TabIndex = 0;
        this.linkSignUp.Location = new Point(0xe0, 0x30);
        this.linkSignUp.Name = StringDecoder.Decode("ᓕᓒᓗᓔᒵᓊᓋᓎᓕᒮᓋᓊᓢᒪᓌᓌᓝ");
        this.linkSignUp.Size = new Size(0x48, 0x17);
        this.linkSignUp.TabIndex = 1;
        this.linkSignUp.TabStop = true;
        this.linkSignUp.Text = StringDecoder.Decode("ᓜᓒᓐᓗᒖᓞᓙᒉᓑᓎᓛᓎ");
        this.lblUserInfoSignUp.Location = new Point(8, 0x30);
        this.lblUserInfoSignUp.Name = StringDecoder.Decode("ᓕᓋᓕᒾᓜᓎᓛᒲᓗᓏᓘᒜ");
        this.lblUserInfoSignUp.Size = new Size(0xe0, 0x18);
        this.lblUserInfoSignUp.TabIndex = 0;
        this.lblUserInfoSignUp.Text = StringDecoder.Decode("ᒲᓏᒉᓢᓘᓞᒉᓍᓘᒉᓗᓘᓝᒉᓑᓊᓟᓎᒉᓊᓗᒉᓎᒫᓊᓢᒉᓊᓌᓌᓘᓞᓗᓝᒕᒉᓙᓕᓎᓊᓜᓎ");
        this.tbUserId.Location = new Point(0x80, 0xb0);
        this.tbUserId.Name = StringDecoder.Decode("ᓝᓋᒾᓜᓎᓛᒲᓍ");
        this.tbUserId.Size = new Size(0xb8, 20);
        this.tbUserId.TabIndex = 5;
        this.lblPassword.Location = new Point(0x20, 0xd0);
        this.lblPassword.Name = StringDecoder.Decode("ᓕᓋᓕᒹᓊᓜᓜᓠᓘᓛᓍ");
        this.lblPassword.Size = new Size(0x58, 0x17);
        this.lblPassword.TabIndex = 0;
        this.lblPassword.Text = StringDecoder.Decode("ᓎᒫᓊᓢᒉᓙᓊᓜᓜᓠᓘᓛᓍᒣ");
        this.lblPassword.TextAlign = ContentAlignment.MiddleLeft;
        this.lblUserId.Location = new Point(0x20, 0xb0);
        this.lblUserId.Name = StringDecoder.Decode("ᓕᓋᓕᒾᓜᓎᓛᒲᓍ");
        this.lblUserId.Size = new Size(80, 0x17);
        this.lblUserId.TabIndex = 0;
        this.lblUserId.Text = StringDecoder.Decode("ᓎᒫᓊᓢᒉᓞᓜᓎᓛᒉᓒᓍᒣ");
        this.lblUserId.TextAlign = ContentAlignment.MiddleLeft;
        this.lblUserInfoIntro.Location = new Point(8, 8);
        this.lblUserInfoIntro.Name = StringDecoder.Decode("ᓕᓋᓕᒾᓜᓎᓛᒲᓗᓏᓘᒚ");
        this.lblUserInfoIntro.Size = new Size(0x1c8, 0x20);
        this.lblUserInfoIntro.TabIndex = 0;
        this.lblUserInfoIntro.Text = StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓙᓛᓘᓟᓒᓍᓎᒉᓝᓑᓎᒉᓏᓘᓕᓕᓘᓠᓒᓗᓐᒉᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒉᒖᒉᓒᓝᒉᓒᓜᒉᓗᓎᓎᓍᓎᓍᒉᓏᓘᓛᒉᓋᓒᓍᓍᓒᓗᓐᒕᒉᓊᓗᓍᒉᓋᓒᓍᒉᓗᓘᓝᓒᓏᓒᓌᓊᓝᓒᓘᓗᒉᓒᓗᒉᓌᓊᓜᓎᒉᓘᓏᒉᓎᓛᓛᓘᓛᓜᒗ");
        this.tbPassword.Location = new Point(0x80, 0xd0);
        this.tbPassword.Name = StringDecoder.Decode("ᓝᓋᒹᓊᓜᓜᓠᓘᓛᓍ");
        this.tbPassword.PasswordChar = '*';
        this.tbPassword.Size = new Size(0xb8, 20);
        this.tbPassword.TabIndex = 6;
        this.lblConfirmPassword.Location = new Point(0x20, 240);
        this.lblConfirmPassword.Name = StringDecoder.Decode("ᓕᓋᓕᒹᓊᓜᓜᓠᓘᓛᓍᒛ");
        this.lblConfirmPassword.Size = new Size(0x58, 0x18);
        this.lblConfirmPassword.TabIndex = 0;
        this.lblConfirmPassword.Text = StringDecoder.Decode("ᒿᓎᓛᓒᓏᓢᒉᓙᓊᓜᓜᓠᓘᓛᓍᒣᒉᒑᒹᓕᓎᓊᓜᓎᒉᓛᓎᓝᓢᓙᓎᒒ");
        this.lblConfirmPassword.TextAlign = ContentAlignment.MiddleLeft;
        this.tbConfirmPassword.Location = new Point(0x80, 240);
        this.tbConfirmPassword.Name = StringDecoder.Decode("ᓝᓋᒹᓊᓜᓜᓠᓘᓛᓍᒛ");
        this.tbConfirmPassword.PasswordChar = '*';
        this.tbConfirmPassword.Size = new Size(0xb8, 20);
        this.tbConfirmPassword.TabIndex = 7;
        this.lblFirstName.Location = new Point(0x20, 80);
        this.lblFirstName.Name = StringDecoder.Decode("ᓕᓋᓕᒯᓒᓛᓜᓝᒷᓊᓖᓎ");
        this.lblFirstName.Size = new Size(80, 0x17);
        this.lblFirstName.TabIndex = 0;
        this.lblFirstName.Text = StringDecoder.Decode("ᒯᓒᓛᓜᓝᒉᓗᓊᓖᓎᒣ");
        this.lblFirstName.TextAlign = ContentAlignment.MiddleLeft;
        this.tbFirstName.Location = new Point(0x80, 80);
        this.tbFirstName.Name = StringDecoder.Decode("ᓝᓋᒯᓒᓛᓜᓝᒷᓊᓖᓎ");
        this.tbFirstName.Size = new Size(0xb8, 20);
        this.tbFirstName.TabIndex = 2;
        this.tbLastName.Location = new Point(0x80, 0x70);
        this.tbLastName.Name = StringDecoder.Decode("ᓝᓋᒵᓊᓜᓝᒷᓊᓖᓎ");
        this.tbLastName.Size = new Size(0xb8, 20);
        this.tbLastName.TabIndex = 3;
        this.lblLastName.Location = new Point(0x20, 0x70);
        this.lblLastName.Name = StringDecoder.Decode("ᓕᓋᓕᒵᓊᓜᓝᒷᓊᓖᓎ");
        this.lblLastName.Size = new Size(80, 0x17);
        this.lblLastName.TabIndex = 0;
        this.lblLastName.Text = StringDecoder.Decode("ᒵᓊᓜᓝᒉᓗᓊᓖᓎᒣ");
        this.lblLastName.TextAlign = ContentAlignment.MiddleLeft;
        this.lblEmail.Location = new Point(0x20, 0x90);
        this.lblEmail.Name = StringDecoder.Decode("ᓕᓋᓕᒮᓖᓊᓒᓕ");
        this.lblEmail.Size = new Size(0x58, 0x17);
        this.lblEmail.TabIndex = 0;
        this.lblEmail.Text = StringDecoder.Decode("ᒮᒖᓖᓊᓒᓕᒉᓊᓍᓍᓛᓎᓜᓜᒣ");
        this.lblEmail.TextAlign = ContentAlignment.MiddleLeft;
        this.tbEmail.Location = new Point(0x80, 0x90);
        this.tbEmail.Name = StringDecoder.Decode("ᓝᓋᒮᓖᓊᓒᓕ");
        this.tbEmail.Size = new Size(0xb8, 20);
        this.tbEmail.TabIndex = 4;
        this.pageAuth.Controls.Add(this.lblAuthBrowserHint);
        this.pageAuth.Controls.Add(this.tbAuthUrl);
        this.pageAuth.Controls.Add(this.lblAuthNext);
        this.pageAuth.Controls.Add(this.btnAuthorize);
        this.pageAuth.Controls.Add(this.lblAuthNote);
        this.pageAuth.Controls.Add(this.lblAuthIntro);
        this.pageAuth.Controls.Add(this.lblAuthInstructions);
        this.pageAuth.HelpButtonVisible = false;
        this.pageAuth.Location = new Point(0x11, 0x52);
        this.pageAuth.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒹᓊᓐᓎᒮᓋᓊᓢᒪᓞᓝᓑ");
        this.pageAuth.PageCaption = StringDecoder.Decode("ᓎᒫᓊᓢᒉᒪᓞᓝᓑᓘᓛᓒᓣᓊᓝᓒᓘᓗ");
        this.pageAuth.PageDescription = StringDecoder.Decode("ᒼᓝᓎᓙᒉᒛᒉᓘᓏᒉᒝ");
        this.pageAuth.PageTitleBarText = StringDecoder.Decode("");
        this.pageAuth.Size = new Size(0x1de, 0x11b);
        this.pageAuth.TabIndex = 0x15;
        this.lblAuthBrowserHint.Location = new Point(8, 160);
        this.lblAuthBrowserHint.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒪᓞᓝᓑᒲᓗᓜᓝᓛᒝ");
        this.lblAuthBrowserHint.Size = new Size(0x1d0, 0x20);
        this.lblAuthBrowserHint.TabIndex = 0;
        this.lblAuthBrowserHint.Text = StringDecoder.Decode("ᒲᓏᒉᓊᒉᓋᓛᓘᓠᓜᓎᓛᒉᓍᓘᓎᓜᒉᓗᓘᓝᒉᓘᓙᓎᓗᒉᓠᓑᓎᓗᒉᓝᓑᓎᒉᒪᓞᓝᓑᓘᓛᓒᓣᓎᒉᓋᓞᓝᓝᓘᓗᒉᓒᓜᒉᓌᓕᓒᓌᓔᓎᓍᒕᒉᓙᓕᓎᓊᓜᓎᒉᓌᓘᓙᓢᒉᓝᓑᓎᒉᓊᓍᓍᓛᓎᓜᓜᒉᓋᓎᓕᓘᓠᒉᓊᓗᓍᒉᓗᓊᓟᓒᓐᓊᓝᓎᒉᓝᓘᒉᓒᓝᒉᓒᓗᒉᓊᒉᓋᓛᓘᓠᓜᓎᓛᒗ");
        this.tbAuthUrl.Location = new Point(8, 0xc0);
        this.tbAuthUrl.Multiline = true;
        this.tbAuthUrl.Name = StringDecoder.Decode("ᓝᓋᒪᓞᓝᓑᒾᓛᓕ");
        this.tbAuthUrl.ReadOnly = true;
        this.tbAuthUrl.ScrollBars = ScrollBars.Vertical;
        this.tbAuthUrl.Size = new Size(0x1c8, 40);
        this.tbAuthUrl.TabIndex = 2;
        this.lblAuthNext.Font = new Font(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblAuthNext.Location = new Point(8, 0x100);
        this.lblAuthNext.Name = StringDecoder.Decode("ᓕᓋᓕᒪᓞᓝᓑᒬᓕᓒᓌᓔᒷᓎᓡᓝ");
        this.lblAuthNext.Size = new Size(0x1d8, 0x18);
        this.lblAuthNext.TabIndex = 0;
        this.lblAuthNext.Text = StringDecoder.Decode("ᓀᓑᓎᓗᒉᓊᓞᓝᓑᓘᓛᓒᓣᓊᓝᓒᓘᓗᒉᓒᓜᒉᓌᓘᓖᓙᓕᓎᓝᓎᒕᒉᓙᓕᓎᓊᓜᓎᒉᓌᓕᓒᓌᓔᒉᒷᓎᓡᓝᒉᓝᓘᒉᓌᓘᓗᓝᓒᓗᓞᓎᒗ");
        this.btnAuthorize.Location = new Point(0xa8, 0x58);
        this.btnAuthorize.Name = StringDecoder.Decode("ᓋᓝᓗᒪᓞᓝᓑ");
        this.btnAuthorize.Size = new Size(0x70, 0x17);
        this.btnAuthorize.TabIndex = 1;
        this.btnAuthorize.Text = StringDecoder.Decode("ᒪᓞᓝᓑᓘᓛᓒᓣᓎᒉᓘᓗᒉᓎᒫᓊᓢ");
        this.btnAuthorize.UseVisualStyleBackColor = true;
        this.lblAuthNote.Font = new Font(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblAuthNote.Location = new Point(8, 120);
        this.lblAuthNote.Name = StringDecoder.Decode("ᓕᓋᓕᒪᓞᓝᓑᒲᓗᓜᓝᓛᒜ");
        this.lblAuthNote.Size = new Size(0x1c0, 0x18);
        this.lblAuthNote.TabIndex = 0;
        this.lblAuthNote.Text = StringDecoder.Decode("ᒪᓞᓝᓑᓘᓛᓒᓣᓊᓝᓒᓘᓗᒉᓖᓞᓜᓝᒉᓋᓎᒉᓐᓒᓟᓎᓗᒉᓞᓗᓍᓎᓛᒉᓎᒫᓊᓢᒉᒲᓍᒉᒋᒋᒗ");
        this.lblAuthNote.TextAlign = ContentAlignment.TopCenter;
        this.lblAuthIntro.Font = new Font(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblAuthIntro.Location = new Point(8, 8);
        this.lblAuthIntro.Name = StringDecoder.Decode("ᓕᓋᓕᒪᓞᓝᓑᒲᓗᓜᓝᓛ");
        this.lblAuthIntro.Size = new Size(0x1a8, 0x18);
        this.lblAuthIntro.TabIndex = 0;
        this.lblAuthIntro.Text = StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓛᓎᓚᓞᓒᓛᓎᓜᒉᓢᓘᓞᓛᒉᓊᓞᓝᓑᓘᓛᓒᓣᓊᓝᓒᓘᓗᒉᓘᓗᒉᓎᒫᓊᓢᒉᓝᓘᒉᓏᓞᓗᓌᓝᓒᓘᓗᒗ");
        this.lblAuthInstructions.Location = new Point(8, 0x20);
        this.lblAuthInstructions.Name = StringDecoder.Decode("ᓕᓋᓕᒪᓞᓝᓑᒲᓗᓜᓝᓛᒛ");
        this.lblAuthInstructions.Size = new Size(0x1c8, 0x30);
        this.lblAuthInstructions.TabIndex = 0;
        this.lblAuthInstructions.Text = StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓌᓕᓒᓌᓔᒉᒪᓞᓝᓑᓘᓛᓒᓣᓎᒗᒉᒽᓑᓒᓜᒉᓠᓒᓕᓕᒉᓘᓙᓎᓗᒉᓊᒉᓋᓛᓘᓠᓜᓎᓛᒉᓠᓒᓝᓑᒉᓊᒉᓙᓊᓐᓎᒉᓘᓗᒉᓎᒫᓊᓢᒉᓠᓑᓎᓛᓎᒉᓢᓘᓞᒉᓗᓎᓎᓍᒉᓝᓘᒉᓜᓒᓐᓗᒉᓒᓗᒉᓊᓗᓍᒉᓝᓎᓕᓕᒉᓎᒫᓊᓢᒉᓝᓑᓊᓝᒉᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓒᓜᒉᓊᓞᓝᓑᓘᓛᓒᓣᓎᓍᒉᓝᓘᒉᓜᓎᓊᓛᓌᓑᒉᓊᓗᓍᒉᓙᓕᓊᓌᓎᒉᓋᓒᓍᓜᒉᓞᓗᓍᓎᓛᒉᓢᓘᓞᓛᒉᓌᓘᓗᓝᓛᓘᓕᒗ");
        this.pageAgreement.Controls.Add(this.rtbAgreement);
        this.pageAgreement.Controls.Add(this.rbAgreeNo);
        this.pageAgreement.Controls.Add(this.rbAgreeYes);
        this.pageAgreement.Controls.Add(this.lblAgreementIntro);
        this.pageAgreement.HelpButtonVisible = false;
        this.pageAgreement.Location = new Point(0x11, 0x52);
        this.pageAgreement.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒹᓊᓐᓎᒪᓌᓎᒼᓗᓒᓙᓎᓛ");
        this.pageAgreement.PageCaption = StringDecoder.Decode("ᒪᓌᓎᒉᒼᓗᓒᓙᓎᓛᒉᒪᓌᓝᓒᓟᓊᓝᓒᓘᓗ");
        this.pageAgreement.PageDescription = StringDecoder.Decode("ᒼᓝᓎᓙᒉᒜᒉᓘᓏᒉᒞ");
        this.pageAgreement.PageTitleBarText = StringDecoder.Decode("ᒪᓌᓎᒉᒼᓗᓒᓙᓎᓛᒉᒪᓌᓝᓒᓟᓊᓝᓒᓘᓗ");
        this.pageAgreement.Size = new Size(0x1de, 0x11b);
        this.pageAgreement.TabIndex = 20;
        this.pageAgreement.Visible = false;
        this.rtbAgreement.Location = new Point(0, 0x18);
        this.rtbAgreement.Name = StringDecoder.Decode("ᓝᓋᒪᓌᓎᒼᓗᓒᓙᓎᓛᒽᒸᒼ");
        this.rtbAgreement.ReadOnly = true;
        this.rtbAgreement.ScrollBars = RichTextBoxScrollBars.Vertical;
        this.rtbAgreement.Size = new Size(0x1d8, 0xe0);
        this.rtbAgreement.TabIndex = 1;
        this.rtbAgreement.Text = StringDecoder.Decode("");
        this.rbAgreeNo.Location = new Point(0x107, 0xf8);
        this.rbAgreeNo.Name = StringDecoder.Decode("ᓛᓋᒪᓌᓎᒼᓗᓒᓙᓎᓛᒷᓘ");
        this.rbAgreeNo.Size = new Size(0xe0, 0x18);
        this.rbAgreeNo.TabIndex = 3;
        this.rbAgreeNo.Text = StringDecoder.Decode("ᒲᒉᓍᓘᓗᒐᓝᒉᓊᓐᓛᓎᓎᒉᒘᒉᓍᓘᓗᒐᓝᒉᓊᓌᓝᓒᓟᓊᓝᓎᒉᒪᓌᓎᒉᒼᓗᓒᓙᓎᓛ");
        this.rbAgreeYes.Location = new Point(0, 0xf8);
        this.rbAgreeYes.Name = StringDecoder.Decode("ᓛᓋᒪᓌᓎᒼᓗᓒᓙᓎᓛᓂᓎᓜ");
        this.rbAgreeYes.Size = new Size(240, 0x18);
        this.rbAgreeYes.TabIndex = 2;
        this.rbAgreeYes.Text = StringDecoder.Decode("ᒲᒉᓊᓐᓛᓎᓎᒉᓝᓘᒉᒪᓌᓎᒉᒼᓗᓒᓙᓎᓛᒐᓜᒉᒽᓎᓛᓖᓜᒉᓘᓏᒉᒼᓎᓛᓟᓒᓌᓎ");
        this.lblAgreementIntro.Location = new Point(0, 0);
        this.lblAgreementIntro.Name = StringDecoder.Decode("ᓕᓋᓕᒪᓌᓎᒼᓗᓒᓙᓎᓛ");
        this.lblAgreementIntro.Size = new Size(0x1d8, 0x17);
        this.lblAgreementIntro.TabIndex = 0;
        this.lblAgreementIntro.Text = StringDecoder.Decode("ᒲᓏᒉᓢᓘᓞᒉᓠᓊᓗᓝᒉᓝᓘᒉᓞᓜᓎᒉᒪᓌᓎᒉᒼᓗᓒᓙᓎᓛᒕᒉᓙᓕᓎᓊᓜᓎᒉᓛᓎᓟᓒᓎᓠᒉᓊᓗᓍᒉᓊᓐᓛᓎᓎᒉᓝᓘᒉᓝᓑᓎᓒᓛᒉᒽᓎᓛᓖᓜᒉᓘᓏᒉᒼᓎᓛᓟᓒᓌᓎᒣ");
        this.pageLicenseKey.CancelButtonEnabled = WizardButtonEnabledDefault.True;
        this.pageLicenseKey.Controls.Add(this.tbLicenseKey);
        this.pageLicenseKey.Controls.Add(this.lblLicenseKey);
        this.pageLicenseKey.Controls.Add(this.lblLicenseKeyIntro);
        this.pageLicenseKey.Controls.Add(this.lblLicenseKeyBlank);
        this.pageLicenseKey.HelpButtonEnabled = WizardButtonEnabledDefault.False;
        this.pageLicenseKey.HelpButtonVisible = false;
        this.pageLicenseKey.Location = new Point(0x11, 0x52);
        this.pageLicenseKey.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒹᓊᓐᓎᒵᓒᓌᓎᓗᓜᓎᒴᓎᓢ");
        this.pageLicenseKey.PageCaption = StringDecoder.Decode("ᒵᓒᓌᓎᓗᓜᓎᒉᒴᓎᓢ");
        this.pageLicenseKey.PageDescription = StringDecoder.Decode("ᒼᓝᓎᓙᒉᒜᒉᓘᓏᒉᒝ");
        this.pageLicenseKey.PageTitleBarText = StringDecoder.Decode("");
        this.pageLicenseKey.Size = new Size(0x1de, 0x11b);
        this.pageLicenseKey.TabIndex = 0x13;
        this.tbLicenseKey.Location = new Point(0x58, 80);
        this.tbLicenseKey.Name = StringDecoder.Decode("ᓝᓋᒵᓒᓌᓎᓗᓜᓎᒴᓎᓢ");
        this.tbLicenseKey.Size = new Size(0x100, 20);
        this.tbLicenseKey.TabIndex = 1;
        this.lblLicenseKey.Location = new Point(8, 80);
        this.lblLicenseKey.Name = StringDecoder.Decode("ᓕᓋᓕᒵᓒᓌᒴᓎᓢᒝ");
        this.lblLicenseKey.Size = new Size(80, 0x17);
        this.lblLicenseKey.TabIndex = 0;
        this.lblLicenseKey.Text = StringDecoder.Decode("ᒵᓒᓌᓎᓗᓜᓎᒉᓔᓎᓢᒣ");
        this.lblLicenseKey.TextAlign = ContentAlignment.MiddleLeft;
        this.lblLicenseKeyIntro.Location = new Point(8, 8);
        this.lblLicenseKeyIntro.Name = StringDecoder.Decode("ᓕᓋᓕᒵᓒᓌᒴᓎᓢᒚ");
        this.lblLicenseKeyIntro.Size = new Size(0x1a8, 0x10);
        this.lblLicenseKeyIntro.TabIndex = 0;
        this.lblLicenseKeyIntro.Text = StringDecoder.Decode("ᒲᓏᒉᓢᓘᓞᒉᓙᓞᓛᓌᓑᓊᓜᓎᓍᒉᓊᒉᓕᓒᓌᓎᓗᓜᓎᒕᒉᓊᒉᓕᓒᓌᓎᓗᓜᓎᒉᓔᓎᓢᒉᓠᓊᓜᒉᓎᒖᓖᓊᓒᓕᓎᓍᒉᓝᓘᒉᓢᓘᓞᒗᒉᒹᓕᓎᓊᓜᓎᒉᓎᓗᓝᓎᓛᒉᓒᓝᒉᓑᓎᓛᓎᒗ");
        this.lblLicenseKeyBlank.Location = new Point(8, 40);
        this.lblLicenseKeyBlank.Name = StringDecoder.Decode("ᓕᓋᓕᒵᓒᓌᒴᓎᓢᒜ");
        this.lblLicenseKeyBlank.Size = new Size(0x1a8, 0x20);
        this.lblLicenseKeyBlank.TabIndex = 0;
        this.lblLicenseKeyBlank.Text = StringDecoder.Decode("ᒲᓏᒉᓢᓘᓞᒉᓕᓎᓊᓟᓎᒉᓒᓝᒉᓋᓕᓊᓗᓔᒕᒉᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓠᓒᓕᓕᒉᓏᓞᓗᓌᓝᓒᓘᓗᒉᓒᓗᒉᓝᓑᓎᒉᓏᓛᓎᓎᒉᒵᓒᓝᓎᒉᓖᓘᓍᓎᒉᓠᓒᓝᓑᒉᓏᓞᓗᓌᓝᓒᓘᓗᓊᓕᒉᓛᓎᓜᓝᓛᓒᓌᓝᓒᓘᓗᓜᒗ");
        this.pageSite.CancelButtonEnabled = WizardButtonEnabledDefault.True;
        this.pageSite.Controls.Add(this.tbZip);
        this.pageSite.Controls.Add(this.lblZip);
        this.pageSite.Controls.Add(this.lblSite);
        this.pageSite.Controls.Add(this.cboSite);
        this.pageSite.Controls.Add(this.lblSiteIntro);
        this.pageSite.Controls.Add(this.lblCountry);
        this.pageSite.Controls.Add(this.cboCountry);
        this.pageSite.Controls.Add(this.lblPostalInfo);
        this.pageSite.HelpButtonEnabled = WizardButtonEnabledDefault.False;
        this.pageSite.HelpButtonVisible = false;
        this.pageSite.Location = new Point(0x11, 0x52);
        this.pageSite.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒹᓊᓐᓎᒼᓒᓝᓎ");
        this.pageSite.PageCaption = StringDecoder.Decode("ᓎᒫᓊᓢᒉᒼᓒᓝᓎ");
        this.pageSite.PageDescription = StringDecoder.Decode("ᒼᓝᓎᓙᒉᒝᒉᓘᓏᒉᒝ");
        this.pageSite.PageTitleBarText = StringDecoder.Decode("");
        this.pageSite.Size = new Size(0x1de, 0x11b);
        this.pageSite.TabIndex = 15;
        this.tbZip.Location = new Point(160, 160);
        this.tbZip.MaxLength = 10;
        this.tbZip.Name = StringDecoder.Decode("ᓝᓋᒹᓘᓜᓝᓊᓕᒬᓘᓍᓎ");
        this.tbZip.Size = new Size(0xa8, 20);
        this.tbZip.TabIndex = 2;
        this.lblZip.Location = new Point(0x20, 0x98);
        this.lblZip.Name = StringDecoder.Decode("ᓕᓋᓕᓃᒲᒹ");
        this.lblZip.Size = new Size(0x80, 0x30);
        this.lblZip.TabIndex = 0;
        this.lblZip.Text = StringDecoder.Decode("ᓃᒲᒹᒘᒹᓘᓜᓝᓊᓕᒉᓌᓘᓍᓎᒉᓏᓘᓛᒉᓜᓑᓒᓙᓙᓒᓗᓐᒉᓒᓗᓏᓘᒣᒉᒑᓘᓙᓝᓒᓘᓗᓊᓕᒒ");
        this.lblZip.TextAlign = ContentAlignment.MiddleLeft;
        this.lblSite.Location = new Point(0x20, 0x40);
        this.lblSite.Name = StringDecoder.Decode("ᓕᓋᓕᒼᓒᓝᓎ");
        this.lblSite.Size = new Size(0x68, 0x17);
        this.lblSite.TabIndex = 0;
        this.lblSite.Text = StringDecoder.Decode("ᒹᓛᓎᓏᓎᓛᓛᓎᓍᒉᓎᒫᓊᓢᒉᓜᓒᓝᓎᒣ");
        this.lblSite.TextAlign = ContentAlignment.MiddleLeft;
        this.cboSite.DropDownStyle = ComboBoxStyle.DropDownList;
        ComboBox.ObjectCollection items = this.cboSite.Items;
        object[] objArray1 = new object[0x13];
        objArray1[0] = StringDecoder.Decode("ᒾᓗᓒᓝᓎᓍᒉᒼᓝᓊᓝᓎᓜ");
        objArray1[1] = StringDecoder.Decode("ᒪᓞᓜᓝᓛᓊᓕᓒᓊ");
        objArray1[2] = StringDecoder.Decode("ᒪᓞᓜᓝᓛᓒᓊ");
        objArray1[3] = StringDecoder.Decode("ᒫᓎᓕᓐᓒᓞᓖᒉᒭᓞᓝᓌᓑ");
        objArray1[4] = StringDecoder.Decode("ᒫᓎᓕᓐᓒᓞᓖᒉᒯᓛᓎᓗᓌᓑ");
        objArray1[5] = StringDecoder.Decode("ᒬᓊᓗᓊᓍᓊ");
        objArray1[6] = StringDecoder.Decode("ᒯᓛᓊᓗᓌᓎ");
        objArray1[7] = StringDecoder.Decode("ᒰᓎᓛᓖᓊᓗᓢ");
        objArray1[8] = StringDecoder.Decode("ᒱᓘᓗᓐᒉᒴᓘᓗᓐ");
        objArray1[9] = StringDecoder.Decode("ᒲᓗᓍᓒᓊ");
        objArray1[10] = StringDecoder.Decode("ᒲᓛᓎᓕᓊᓗᓍ");
        objArray1[11] = StringDecoder.Decode("ᒲᓝᓊᓕᓢ");
        objArray1[12] = StringDecoder.Decode("ᒷᓎᓝᓑᓎᓛᓕᓊᓗᓍᓜ");
        objArray1[13] = StringDecoder.Decode("ᒹᓘᓕᓊᓗᓍ");
        objArray1[14] = StringDecoder.Decode("ᒼᓒᓗᓐᓊᓙᓘᓛᓎ");
        objArray1[15] = StringDecoder.Decode("ᒼᓙᓊᓒᓗ");
        objArray1[0x10] = StringDecoder.Decode("ᒼᓠᓒᓝᓣᓎᓛᓕᓊᓗᓍ");
        objArray1[0x11] = StringDecoder.Decode("ᒽᓊᓒᓠᓊᓗ");
        objArray1[0x12] = StringDecoder.Decode("ᒾᓗᓒᓝᓎᓍᒉᒴᓒᓗᓐᓍᓘᓖ");
        items.AddRange(objArray1);
        this.cboSite.Location = new Point(160, 0x40);
        this.cboSite.MaxDropDownItems = 20;
        this.cboSite.Name = StringDecoder.Decode("ᓌᓋᓘᒼᓒᓝᓎ");
        this.cboSite.Size = new Size(0xa8, 0x15);
        this.cboSite.TabIndex = 1;
        this.lblSiteIntro.Location = new Point(8, 0x10);
        this.lblSiteIntro.Name = StringDecoder.Decode("ᓕᓋᓕᒲᓗᓝᓛᓘᒼᓒᓝᓎ");
        this.lblSiteIntro.Size = new Size(0x1c8, 0x20);
        this.lblSiteIntro.TabIndex = 0;
        this.lblSiteIntro.Text = StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓜᓞᓙᓙᓘᓛᓝᓜᒉᓜᓎᓊᓛᓌᓑᓒᓗᓐᒉᓊᓗᓍᒉᓋᓒᓍᓍᓒᓗᓐᒉᓘᓗᒉᓜᓎᓟᓎᓛᓊᓕᒉᓎᒫᓊᓢᒉᓜᓒᓝᓎᓜᒗᒉᒹᓕᓎᓊᓜᓎᒉᓜᓎᓕᓎᓌᓝᒉᓝᓑᓎᒉᓙᓛᓎᓏᓎᓛᓛᓎᓍᒉᓎᒫᓊᓢᒉᓜᓒᓝᓎᒉᓏᓘᓛᒉᓢᓘᓞᓛᒉᓍᓎᓏᓊᓞᓕᓝᒗᒉᓂᓘᓞᒉᓠᓒᓕᓕᒉᓋᓎᒉᓊᓋᓕᓎᒉᓝᓘᒉᓌᓑᓊᓗᓐᓎᒉᓝᓑᓒᓜᒉᓕᓊᓝᓎᓛᒉᓒᓏᒉᓢᓘᓞᒉᓕᓒᓔᓎᒗ");
        this.lblCountry.Location = new Point(0x20, 200);
        this.lblCountry.Name = StringDecoder.Decode("ᓕᓋᓕᒬᓘᓞᓗᓝᓛᓢ");
        this.lblCountry.Size = new Size(0x68, 0x17);
        this.lblCountry.TabIndex = 0;
        this.lblCountry.Text = StringDecoder.Decode("ᒬᓘᓞᓗᓝᓛᓢᒣ");
        this.lblCountry.TextAlign = ContentAlignment.MiddleLeft;
        this.cboCountry.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboCountry.Location = new Point(160, 200);
        this.cboCountry.MaxDropDownItems = 0x10;
        this.cboCountry.Name = StringDecoder.Decode("ᓌᓋᓘᒬᓘᓞᓗᓝᓛᓢ");
        this.cboCountry.Size = new Size(0xd8, 0x15);
        this.cboCountry.TabIndex = 3;
        this.lblPostalInfo.Location = new Point(8, 0x70);
        this.lblPostalInfo.Name = StringDecoder.Decode("ᓕᓋᓕᒹᓘᓜᓝᓊᓕᒬᓘᓍᓎ");
        this.lblPostalInfo.Size = new Size(0x1b8, 0x20);
        this.lblPostalInfo.TabIndex = 0;
        this.lblPostalInfo.Text = StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓠᓒᓕᓕᒉᓋᓎᒉᓊᓋᓕᓎᒉᓝᓘᒉᓛᓎᓝᓛᓒᓎᓟᓎᒉᓖᓘᓛᓎᒉᓊᓌᓌᓞᓛᓊᓝᓎᒉᓜᓑᓒᓙᓙᓒᓗᓐᒉᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒉᓒᓏᒉᓢᓘᓞᒉᓙᓛᓘᓟᓒᓍᓎᒉᓢᓘᓞᓛᒉᒹᓘᓜᓝᓊᓕᒉᒘᒉᓃᒲᒹᒉᓌᓘᓍᓎᒉᓊᓗᓍᒉᓌᓘᓞᓗᓝᓛᓢᒗ");
        this.pageCompletion.BackColor = SystemColors.Window;
        this.pageCompletion.CancelButtonEnabled = WizardButtonEnabledDefault.False;
        this.pageCompletion.Controls.Add(this.lblFinishNext);
        this.pageCompletion.Controls.Add(this.lblFinishDescription);
        this.pageCompletion.Controls.Add(this.lblFinishTitle);
        this.pageCompletion.HelpButtonEnabled = WizardButtonEnabledDefault.False;
        this.pageCompletion.HelpButtonVisible = false;
        this.pageCompletion.IsInteriorPage = false;
        this.pageCompletion.Location = new Point(0, 0);
        this.pageCompletion.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒹᓊᓐᓎᒬᓘᓖᓙᓕᓎᓝᓒᓘᓗ");
        this.pageCompletion.PageCaption = StringDecoder.Decode("");
        this.pageCompletion.PageDescription = StringDecoder.Decode("");
        this.pageCompletion.PageTitleBarText = StringDecoder.Decode("ᒷᓎᓠᒉᓀᓒᓣᓊᓛᓍᒉᒹᓊᓐᓎ");
        this.pageCompletion.Size = new Size(0x200, 0x182);
        this.pageCompletion.TabIndex = 1;
        this.pageCompletion.WatermarkImage = (Image) resources.GetObject(StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒹᓊᓐᓎᒬᓘᓖᓙᓕᓎᓝᓒᓘᓗᒗᓀᓊᓝᓎᓛᓖᓊᓛᓔᒲᓖᓊᓐᓎ"));
        this.pageCompletion.WatermarkImageLocation = new Point(0x20, 0x10);
        this.pageCompletion.WatermarkImageSize = new Size(0x60, 0x60);
        this.lblFinishNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.lblFinishNext.AutoSize = true;
        this.lblFinishNext.Location = new Point(0xb2, 0x163);
        this.lblFinishNext.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒞ");
        this.lblFinishNext.Size = new Size(0x7d, 13);
        this.lblFinishNext.TabIndex = 0;
        this.lblFinishNext.Text = StringDecoder.Decode("ᒽᓘᒉᓌᓘᓗᓝᓒᓗᓞᓎᒕᒉᓌᓕᓒᓌᓔᒉᒯᓒᓗᓒᓜᓑᒗ");
        this.lblFinishDescription.Location = new Point(0xb0, 0x48);
        this.lblFinishDescription.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒝ");
        this.lblFinishDescription.Size = new Size(0x118, 0xa8);
        this.lblFinishDescription.TabIndex = 0;
        this.lblFinishDescription.Text = StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓒᓜᒉᓗᓘᓠᒉᓛᓎᓊᓍᓢᒗ");
        this.lblFinishTitle.Font = new Font(StringDecoder.Decode("ᒿᓎᓛᓍᓊᓗᓊ"), 12f, FontStyle.Bold);
        this.lblFinishTitle.Location = new Point(0xb0, 0x10);
        this.lblFinishTitle.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒜ");
        this.lblFinishTitle.Size = new Size(0xc8, 0x30);
        this.lblFinishTitle.TabIndex = 0;
        this.lblFinishTitle.Text = StringDecoder.Decode("ᒬᓘᓗᓐᓛᓊᓝᓞᓕᓊᓝᓒᓘᓗᓜᒊᒉᒼᓎᓝᓞᓙᒉᓒᓜᒉᓌᓘᓖᓙᓕᓎᓝᓎᒗ");
        base.AutoScaleBaseSize = new Size(5, 13);
        this.ClientSize = new Size(0x202, 0x1a8);
        this.ControlBox = false;
        base.Controls.Add(this.wizard);
        base.FormBorderStyle = FormBorderStyle.FixedDialog;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringDecoder.Decode("ᒭᓕᓐᒼᓝᓊᓛᓝᓞᓙ");
        base.ShowInTaskbar = false;
        base.SizeGripStyle = SizeGripStyle.Hide;
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᒼᓎᓝᓞᓙ");
        this.wizard.ResumeLayout(false);
        this.wizard.PerformLayout();
        this.pageWelcome.ResumeLayout(false);
        this.pageWelcome.PerformLayout();
        this.pageUserInfo.ResumeLayout(false);
        this.pageUserInfo.PerformLayout();
        this.pageAuth.ResumeLayout(false);
        this.pageAuth.PerformLayout();
        this.pageAgreement.ResumeLayout(false);
        this.pageLicenseKey.ResumeLayout(false);
        this.pageLicenseKey.PerformLayout();
        this.pageSite.ResumeLayout(false);
        this.pageSite.PerformLayout();
        this.pageCompletion.ResumeLayout(false);
        this.pageCompletion.PerformLayout();
        base.ResumeLayout(false);
    }
    /// <summary>
    /// Builds authUrl by passing a decoded template two arguments, a decoded string and the session
    /// id, then shows it in the read-only tbAuthUrl box so it can be copied.
    /// </summary>
    private void InitAuthSession()
    {
        this.sessionId = Guid.NewGuid().ToString();
        this.authUrl = string.Format(StringDecoder.Decode("ᓑᓝᓝᓙᓜᒣᒘᒘᓜᓒᓐᓗᓒᓗᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓠᓜᒘᓎᒫᓊᓢᒲᒼᒪᒹᒲᒗᓍᓕᓕᒨᒼᓒᓐᓗᒲᓗᒏᓛᓞᓗᓊᓖᓎᒦᓤᒙᓦᒏᓜᓒᓍᒦᓤᒚᓦ"), StringDecoder.Decode("ᒶᓘᓡᓒᓎᒹᓛᓘᓡᓢᒗᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛ"), this.sessionId);
        this.tbAuthUrl.Text = this.authUrl;
    }
    private void OnAuthorizeClick(object a, EventArgs b)
    {
        try
        {
            // Any failure to launch the URL is swallowed, and the Next button below is still
            // enabled.
            System.Diagnostics.Process.Start(this.authUrl);
        }
        catch
        {
        }
        this.pageAuth.NextButtonEnabled = WizardButtonEnabledDefault.True;
    }
    /// <summary>
    /// Runs on the auth page's Next and enables Next on the agreement page, the page that follows
    /// it.
    /// </summary>
    private void OnAuthPageNext(object a, EventArgs b)
    {
        this.pageAgreement.NextButtonEnabled = WizardButtonEnabledDefault.True;
    }
    private void OnLicenseKeyNext(object a, WizardPageCancelEventArgs b)
    {
        base.Cursor = Cursors.WaitCursor;
        // Passes the form as the owner for Activate and shows the wait cursor while it runs. A
        // false result sets Cancel, which keeps the wizard on the license-key page.
        bool flag = this.licenseManager.Activate(this, this.GetAccountName(), this.GetUserId(), this.GetPassword(), this.GetName(), this.GetEmail(), this.GetPhone());
        base.Cursor = Cursors.Default;
        if (!flag)
        {
            b.Cancel = true;
        }
    }
    private void OnLicenseKeyBack(object a, WizardPageCancelEventArgs b)
    {
        // Cancels the default Back and jumps to index 2, the auth page, so going back skips the
        // agreement page.
        b.Cancel = true;
        this.wizard.SelectedIndex = 2;
    }
    private void OnWizardCancel(object a, EventArgs b)
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓌᓊᓗᓗᓘᓝᒉᓛᓞᓗᒉᓠᓒᓝᓑᓘᓞᓝᒉᓌᓘᓖᓙᓕᓎᓝᓒᓗᓐᒉᓝᓑᓎᒉᑳ"));
        builder.Append(StringDecoder.Decode("ᓜᓎᓝᓞᓙᒉᓙᓛᓘᓌᓎᓜᓜᒉᓊᓗᓍᒉᓝᓑᓎᒉᓊᓙᓙᓕᓒᓌᓊᓝᓒᓘᓗᒉᓠᓒᓕᓕᒉᓌᓕᓘᓜᓎᒗᒉᑳᑳ"));
        builder.Append(StringDecoder.Decode("ᒪᓛᓎᒉᓢᓘᓞᒉᓜᓞᓛᓎᒉᓢᓘᓞᒉᓠᓊᓗᓝᒉᓝᓘᒉᓚᓞᓒᓝᒨ"));
        // Yes closes the form with DialogResult.Cancel. No sets allowClose to false, so
        // OnClosingCheck vetoes the next close or user-info Next.
        DialogResult result = MessageBox.Show(this, builder.ToString(), StringDecoder.Decode("ᒬᓘᓗᓏᓒᓛᓖᒉᓎᓡᓒᓝ"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
        if (result == DialogResult.Yes)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }
        else
        {
            this.allowClose = false;
        }
    }
    private void OnWizardFinish(object a, EventArgs b)
    {
        base.DialogResult = DialogResult.OK;
        base.Close();
    }
    /// <summary>
    /// Vetoes one event while allowClose is false and then sets it back to true, so only the first
    /// close or Next after a declined cancel is blocked.
    /// </summary>
    private void OnClosingCheck(object a, CancelEventArgs b)
    {
        if (!this.allowClose)
        {
            b.Cancel = true;
            this.allowClose = true;
        }
    }

    internal string GetName()
    {
        return this.GetTrimmedText(this.tbFirstName);
    }

    internal string GetEmail()
    {
        return this.GetTrimmedText(this.tbLastName);
    }

    internal string GetPhone()
    {
        return this.GetTrimmedText(this.tbEmail);
    }

    internal string GetUserId()
    {
        return this.GetTrimmedText(this.tbUserId);
    }

    internal string GetPassword()
    {
        return this.tbPassword.Text;
    }

    internal string GetConfirmPassword()
    {
        return this.tbConfirmPassword.Text;
    }

    internal string GetSessionId()
    {
        return this.sessionId;
    }

    internal string GetEmptyText()
    {
        return this.emptyText;
    }

    internal DateTime GetExpiryTime()
    {
        return this.expiryTime;
    }

    internal bool IsExistingAccountSelected()
    {
        return this.rbAgreeYes.Checked;
    }

    internal string GetAccountName()
    {
        return this.GetTrimmedText(this.tbLicenseKey);
    }

    /// <summary>
    /// Maps cboSite.SelectedIndex to a site code in item order. For example, index 7 gives Germany
    /// and 0x12 (18) gives UK. Any other index, including -1 when nothing is selected, falls back
    /// to US.
    /// </summary>
    internal eBay.Service.Core.Soap.SiteCodeType GetSiteCode()
    {
        switch (this.cboSite.SelectedIndex)
        {
            case 0:
                return eBay.Service.Core.Soap.SiteCodeType.US;

            case 1:
                return eBay.Service.Core.Soap.SiteCodeType.Australia;

            case 2:
                return eBay.Service.Core.Soap.SiteCodeType.Austria;

            case 3:
                return eBay.Service.Core.Soap.SiteCodeType.Belgium_Dutch;

            case 4:
                return eBay.Service.Core.Soap.SiteCodeType.Belgium_French;

            case 5:
                return eBay.Service.Core.Soap.SiteCodeType.Canada;

            case 6:
                return eBay.Service.Core.Soap.SiteCodeType.France;

            case 7:
                return eBay.Service.Core.Soap.SiteCodeType.Germany;

            case 8:
                return eBay.Service.Core.Soap.SiteCodeType.HongKong;

            case 9:
                return eBay.Service.Core.Soap.SiteCodeType.India;

            case 10:
                return eBay.Service.Core.Soap.SiteCodeType.Ireland;

            case 11:
                return eBay.Service.Core.Soap.SiteCodeType.Italy;

            case 12:
                return eBay.Service.Core.Soap.SiteCodeType.Netherlands;

            case 13:
                return eBay.Service.Core.Soap.SiteCodeType.Poland;

            case 14:
                return eBay.Service.Core.Soap.SiteCodeType.Singapore;

            case 15:
                return eBay.Service.Core.Soap.SiteCodeType.Spain;

            case 0x10:
                return eBay.Service.Core.Soap.SiteCodeType.Switzerland;

            case 0x11:
                return eBay.Service.Core.Soap.SiteCodeType.Taiwan;

            case 0x12:
                return eBay.Service.Core.Soap.SiteCodeType.UK;
        }
        return eBay.Service.Core.Soap.SiteCodeType.US;
    }

    internal string GetZipCode()
    {
        return this.GetTrimmedText(this.tbZip);
    }

    /// <summary>
    /// The selected index is shifted by one before the lookup, so country item 0 reads
    /// CountryCodes[1], and no selection (-1) reads CountryCodes[0].
    /// </summary>
    internal eBay.Service.Core.Soap.CountryCodeType GetCountryCode()
    {
        return AppPaths.CountryCodes[this.cboCountry.SelectedIndex + 1];
    }

    private void OnSignUpLinkClicked(object a, LinkLabelLinkClickedEventArgs b)
    {
        try
        {
            // Launch failures are swallowed, so clicking the link has no visible effect if the
            // browser cannot be started.
            System.Diagnostics.Process.Start(StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓛᓘᓟᓎᓛᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓛᓘᓟᓎᓛᒘᒚᒘᒠᒚᒚᒖᒞᒜᒛᒙᒙᒖᒚᒢᒛᒞᒞᒖᒙᒘᒚᒨᓝᓢᓙᓎᒦᒚᒏᓌᓊᓖᓙᓒᓍᒦᒞᒜᒜᒞᒡᒚᒞᒠᒞᒢᒏᓝᓘᓘᓕᓒᓍᒦᒚᒙᒙᒙᒚᒏᓌᓞᓜᓝᓘᓖᓒᓍᒦ"));
        }
        catch
        {
        }
    }

    /// <summary>
    /// Leading and trailing whitespace is removed, so a box holding only spaces returns an empty
    /// string. The password getters skip this call and return the raw text.
    /// </summary>
    private string GetTrimmedText(TextBox a)
    {
        return a.Text.Trim();
    }
}
