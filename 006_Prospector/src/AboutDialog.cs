/*
 * Runs a four-page wizard in which the user re-enters their stored user id and password, then
 * edits name, email, postal code, country and login details. The verification page's Next handler
 * checks the typed credentials against eBayUser and, only on a match, fills the info page from
 * LicenseManager and eBayUser. DetectChanges compares the edited fields with those stored values
 * and records four flags, which HasChanges combines. The country list is filled once in the
 * constructor, and the country getter and setter both depend on that list's indexing.
 */
using System;
using System.Windows.Forms;
using ActiproSoftware.Wizard;
using eBay.Service.Core.Soap;
using ZalvoTra;

internal partial class AboutDialog : Form {
    private Wizard wizard;
    private WizardWelcomePage welcomePage;
    private Label welcomeTitleLabel;
    private Label welcomeTextLabel;
    private Label welcomeFooterLabel;
    private WizardWelcomePage finishPage;
    private Label finishTextLabel;
    private Label finishFooterLabel;
    private WizardPage verificationPage;
    private WizardPage userInfoPage;
    private Label finishTitleLabel;
    private Label welcomeSubtitleLabel;
    private Label verifyUserIdLabel;
    private TextBox verifyUserIdTextBox;
    private TextBox verifyPasswordTextBox;
    private Label verifyPasswordLabel;
    private TextBox firstNameTextBox;
    private Label firstNameLabel;
    private Label userInfoIntroLabel;
    private TextBox lastNameTextBox;
    private Label lastNameLabel;
    private TextBox emailTextBox;
    private Label emailLabel;
    private Label userIdLabel;
    private TextBox userIdTextBox;
    private TextBox passwordTextBox;
    private Label passwordLabel;
    private Label confirmPasswordLabel;
    private TextBox confirmPasswordTextBox;
    private TextBox postalCodeTextBox;
    private Label postalCodeLabel;
    private Label verificationIntroLabel;
    private Label countryLabel;
    private ComboBox countryComboBox;
    private System.ComponentModel.Container components;
    private int counter;
    /// <summary>
    /// InitializeComponent must run first, because the combo box and pages it creates are null
    /// until then.
    /// </summary>
    public AboutDialog() {
        this.InitializeComponent();
        // The list is filled without a leading entry, so GetCountry adds one to SelectedIndex to
        // map back into CountryCodes.
        AppPaths.FillCountries(countryComboBox.Items, false);
        verificationPage.NextButtonClick += OnVerificationPageNext;
        userInfoPage.NextButtonClick += OnUserInfoPageNext;
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Pages are added in display order: welcome, verification, user info, finish. Layout is
    /// suspended while properties are set and resumed at the end.
    /// </summary>
    private void InitializeComponent() {
        System.Resources.ResourceManager a = new System.Resources.ResourceManager(typeof(AboutDialog));
        this.wizard = new ActiproSoftware.Wizard.Wizard();
        this.welcomePage = new ActiproSoftware.Wizard.WizardWelcomePage();
        this.welcomeFooterLabel = new System.Windows.Forms.Label();
        this.welcomeTextLabel = new System.Windows.Forms.Label();
        this.welcomeTitleLabel = new System.Windows.Forms.Label();
        this.welcomeSubtitleLabel = new System.Windows.Forms.Label();
        this.verificationPage = new ActiproSoftware.Wizard.WizardPage();
        this.verificationIntroLabel = new System.Windows.Forms.Label();
        this.verifyUserIdLabel = new System.Windows.Forms.Label();
        this.verifyUserIdTextBox = new System.Windows.Forms.TextBox();
        this.verifyPasswordTextBox = new System.Windows.Forms.TextBox();
        this.verifyPasswordLabel = new System.Windows.Forms.Label();
        this.userInfoPage = new ActiproSoftware.Wizard.WizardPage();
        this.countryComboBox = new System.Windows.Forms.ComboBox();
        this.firstNameTextBox = new System.Windows.Forms.TextBox();
        this.firstNameLabel = new System.Windows.Forms.Label();
        this.userInfoIntroLabel = new System.Windows.Forms.Label();
        this.lastNameTextBox = new System.Windows.Forms.TextBox();
        this.lastNameLabel = new System.Windows.Forms.Label();
        this.emailTextBox = new System.Windows.Forms.TextBox();
        this.emailLabel = new System.Windows.Forms.Label();
        this.userIdLabel = new System.Windows.Forms.Label();
        this.userIdTextBox = new System.Windows.Forms.TextBox();
        this.passwordTextBox = new System.Windows.Forms.TextBox();
        this.passwordLabel = new System.Windows.Forms.Label();
        this.confirmPasswordLabel = new System.Windows.Forms.Label();
        this.confirmPasswordTextBox = new System.Windows.Forms.TextBox();
        this.postalCodeTextBox = new System.Windows.Forms.TextBox();
        this.postalCodeLabel = new System.Windows.Forms.Label();
        this.countryLabel = new System.Windows.Forms.Label();
        this.finishPage = new ActiproSoftware.Wizard.WizardWelcomePage();
        this.finishFooterLabel = new System.Windows.Forms.Label();
        this.finishTextLabel = new System.Windows.Forms.Label();
        this.finishTitleLabel = new System.Windows.Forms.Label();
        this.wizard.SuspendLayout();
        this.welcomePage.SuspendLayout();
        this.verificationPage.SuspendLayout();
        this.userInfoPage.SuspendLayout();
        this.finishPage.SuspendLayout();
        this.SuspendLayout();
        this.wizard.BackButtonBackColor = System.Drawing.SystemColors.Control;
        this.wizard.ButtonFlatStyle = System.Windows.Forms.FlatStyle.System;
        this.wizard.CancelButtonBackColor = System.Drawing.SystemColors.Control;
        this.wizard.Controls.Add(this.welcomePage);
        this.wizard.Controls.Add(this.verificationPage);
        this.wizard.Controls.Add(this.userInfoPage);
        this.wizard.Controls.Add(this.finishPage);
        this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
        this.wizard.FinishButtonBackColor = System.Drawing.SystemColors.Control;
        this.wizard.HeaderImage = ((System.Drawing.Image)(a.GetObject(StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒚᒗᒱᓎᓊᓍᓎᓛᒲᓖᓊᓐᓎ"))));
        this.wizard.HelpButtonBackColor = System.Drawing.SystemColors.Control;
        this.wizard.Location = new System.Drawing.Point(0, 0);
        this.wizard.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒚ");
        this.wizard.NextButtonBackColor = System.Drawing.SystemColors.Control;
        this.wizard.PageCaptionFont = new System.Drawing.Font(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.wizard.Pages.AddRange(new ActiproSoftware.Wizard.WizardPage[] { this.welcomePage, this.verificationPage, this.userInfoPage, this.finishPage });
        this.wizard.Size = new System.Drawing.Size(514, 448);
        this.wizard.TabIndex = 0;
        this.welcomePage.BackColor = System.Drawing.SystemColors.Window;
        this.welcomePage.Controls.Add(this.welcomeFooterLabel);
        this.welcomePage.Controls.Add(this.welcomeTextLabel);
        this.welcomePage.Controls.Add(this.welcomeTitleLabel);
        this.welcomePage.Controls.Add(this.welcomeSubtitleLabel);
        this.welcomePage.HelpButtonEnabled = ActiproSoftware.Wizard.WizardButtonEnabledDefault.False;
        this.welcomePage.HelpButtonVisible = false;
        this.welcomePage.IsInteriorPage = false;
        this.welcomePage.Location = new System.Drawing.Point(0, 0);
        this.welcomePage.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᓀᓎᓕᓌᓘᓖᓎᒹᓊᓐᓎᒚ");
        this.welcomePage.PageCaption = "";
        this.welcomePage.PageDescription = "";
        this.welcomePage.PageTitleBarText = StringDecoder.Decode("ᒷᓎᓠᒉᓀᓒᓣᓊᓛᓍᒉᒹᓊᓐᓎ");
        this.welcomePage.Size = new System.Drawing.Size(514, 410);
        this.welcomePage.TabIndex = 13;
        this.welcomePage.WatermarkImage = ((System.Drawing.Image)(a.GetObject(StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᓀᓎᓕᓌᓘᓖᓎᒹᓊᓐᓎᒚᒗᓀᓊᓝᓎᓛᓖᓊᓛᓔᒲᓖᓊᓐᓎ"))));
        this.welcomePage.WatermarkImageLocation = new System.Drawing.Point(32, 16);
        this.welcomePage.WatermarkImageSize = new System.Drawing.Size(96, 96);
        this.welcomeFooterLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.welcomeFooterLabel.AutoSize = true;
        this.welcomeFooterLabel.Location = new System.Drawing.Point(178, 379);
        this.welcomeFooterLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒜ");
        this.welcomeFooterLabel.Size = new System.Drawing.Size(121, 16);
        this.welcomeFooterLabel.TabIndex = 0;
        this.welcomeFooterLabel.Text = StringDecoder.Decode("ᒽᓘᒉᓌᓘᓗᓝᓒᓗᓞᓎᒕᒉᓌᓕᓒᓌᓔᒉᒷᓎᓡᓝᒗ");
        this.welcomeTextLabel.Location = new System.Drawing.Point(178, 69);
        this.welcomeTextLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒛ");
        this.welcomeTextLabel.Size = new System.Drawing.Size(316, 244);
        this.welcomeTextLabel.TabIndex = 0;
        this.welcomeTextLabel.Text = StringDecoder.Decode("ᒾᓜᓎᒉᓝᓑᓒᓜᒉᓠᓒᓣᓊᓛᓍᒉᓝᓘᒉᓖᓊᓔᓎᒉᓌᓑᓊᓗᓐᓎᓜᒉᓝᓘᒉᓢᓘᓞᓛᒉᓗᓊᓖᓎᒕᒉᓎᓖᓊᓒᓕᒉᓊᓗᓍᒉᓎᒫᓊᓢᒉᓕᓘᓐᓒᓗᒗ");
        this.welcomeTitleLabel.Font = new System.Drawing.Font(StringDecoder.Decode("ᒿᓎᓛᓍᓊᓗᓊ"), 12F, System.Drawing.FontStyle.Bold);
        this.welcomeTitleLabel.Location = new System.Drawing.Point(176, 13);
        this.welcomeTitleLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚ");
        this.welcomeTitleLabel.Size = new System.Drawing.Size(296, 19);
        this.welcomeTitleLabel.TabIndex = 0;
        this.welcomeTitleLabel.Text = StringDecoder.Decode("ᓀᓎᓕᓌᓘᓖᓎᒉᓝᓘᒉᓝᓑᓎ");
        this.welcomeSubtitleLabel.Font = new System.Drawing.Font(StringDecoder.Decode("ᒿᓎᓛᓍᓊᓗᓊ"), 12F, System.Drawing.FontStyle.Bold);
        this.welcomeSubtitleLabel.Location = new System.Drawing.Point(176, 32);
        this.welcomeSubtitleLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒝ");
        this.welcomeSubtitleLabel.Size = new System.Drawing.Size(296, 19);
        this.welcomeSubtitleLabel.TabIndex = 0;
        this.welcomeSubtitleLabel.Text = StringDecoder.Decode("ᒾᓜᓎᓛᒉᒲᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒉᓀᓒᓣᓊᓛᓍ");
        this.verificationPage.Controls.Add(this.verificationIntroLabel);
        this.verificationPage.Controls.Add(this.verifyUserIdLabel);
        this.verificationPage.Controls.Add(this.verifyUserIdTextBox);
        this.verificationPage.Controls.Add(this.verifyPasswordTextBox);
        this.verificationPage.Controls.Add(this.verifyPasswordLabel);
        this.verificationPage.HelpButtonEnabled = ActiproSoftware.Wizard.WizardButtonEnabledDefault.False;
        this.verificationPage.HelpButtonVisible = false;
        this.verificationPage.Location = new System.Drawing.Point(17, 82);
        this.verificationPage.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒹᓊᓐᓎᒿᓎᓛᓒᓏᓒᓌᓊᓝᓒᓘᓗ");
        this.verificationPage.PageCaption = StringDecoder.Decode("ᒿᓎᓛᓒᓏᓒᓌᓊᓝᓒᓘᓗ");
        this.verificationPage.PageDescription = StringDecoder.Decode("ᒼᓝᓎᓙᒉᒚᒉᓘᓏᒉᒛ");
        this.verificationPage.Size = new System.Drawing.Size(480, 307);
        this.verificationPage.TabIndex = 14;
        this.verificationIntroLabel.Location = new System.Drawing.Point(8, 8);
        this.verificationIntroLabel.Name = StringDecoder.Decode("ᓕᓋᓕᒿᓎᓛᓒᓏᓒᓌᓊᓝᓒᓘᓗ");
        this.verificationIntroLabel.Size = new System.Drawing.Size(456, 32);
        this.verificationIntroLabel.TabIndex = 0;
        this.verificationIntroLabel.Text = StringDecoder.Decode("ᒯᓘᓛᒉᓟᓎᓛᓒᓏᓒᓌᓊᓝᓒᓘᓗᒕᒉᓙᓕᓎᓊᓜᓎᒉᓎᓗᓝᓎᓛᒉᓢᓘᓞᓛᒉᓘᓕᓍᒉᓎᒫᓊᓢᒉᓞᓜᓎᓛᒉᓒᓍᒉᓊᓗᓍᒉᓙᓊᓜᓜᓠᓘᓛᓍᒗᒉᒲᓏᒉᓢᓘᓞᒉᓑᓊᓟᓎᓗᒐᓝᒉᓌᓑᓊᓗᓐᓎᓍᒉᓢᓘᓞᓛᒉᓒᓍᒉᓘᓛᒉᓙᓊᓜᓜᓠᓘᓛᓍᒕᒉᓙᓕᓎᓊᓜᓎᒉᓎᓗᓝᓎᓛᒉᓝᓑᓎᒉᓌᓞᓛᓛᓎᓗᓝᒉᓜᓎᓝᓝᓒᓗᓐᓜᒗ");
        this.verifyUserIdLabel.Location = new System.Drawing.Point(40, 56);
        this.verifyUserIdLabel.Name = StringDecoder.Decode("ᓕᓋᓕᒸᓕᓍᒮᓒᓍ");
        this.verifyUserIdLabel.Size = new System.Drawing.Size(80, 23);
        this.verifyUserIdLabel.TabIndex = 0;
        this.verifyUserIdLabel.Text = StringDecoder.Decode("ᓎᒫᓊᓢᒉᓞᓜᓎᓛᒉᓒᓍᒣ");
        this.verifyUserIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.verifyUserIdTextBox.Location = new System.Drawing.Point(136, 56);
        this.verifyUserIdTextBox.Name = StringDecoder.Decode("ᓝᓋᒸᓕᓍᒮᓒᓍ");
        this.verifyUserIdTextBox.Size = new System.Drawing.Size(176, 20);
        this.verifyUserIdTextBox.TabIndex = 1;
        this.verifyUserIdTextBox.Text = "";
        this.verifyPasswordTextBox.Location = new System.Drawing.Point(136, 88);
        this.verifyPasswordTextBox.Name = StringDecoder.Decode("ᓝᓋᒸᓕᓍᒮᓙᓠ");
        this.verifyPasswordTextBox.PasswordChar = '*';
        this.verifyPasswordTextBox.Size = new System.Drawing.Size(176, 20);
        this.verifyPasswordTextBox.TabIndex = 2;
        this.verifyPasswordTextBox.Text = "";
        this.verifyPasswordLabel.Location = new System.Drawing.Point(40, 88);
        this.verifyPasswordLabel.Name = StringDecoder.Decode("ᓕᓋᓕᒸᓕᓍᒮᓙᓠ");
        this.verifyPasswordLabel.Size = new System.Drawing.Size(96, 23);
        this.verifyPasswordLabel.TabIndex = 0;
        this.verifyPasswordLabel.Text = StringDecoder.Decode("ᓎᒫᓊᓢᒉᓙᓊᓜᓜᓠᓘᓛᓍᒣ");
        this.verifyPasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.userInfoPage.Controls.Add(this.countryComboBox);
        this.userInfoPage.Controls.Add(this.firstNameTextBox);
        this.userInfoPage.Controls.Add(this.firstNameLabel);
        this.userInfoPage.Controls.Add(this.userInfoIntroLabel);
        this.userInfoPage.Controls.Add(this.lastNameTextBox);
        this.userInfoPage.Controls.Add(this.lastNameLabel);
        this.userInfoPage.Controls.Add(this.emailTextBox);
        this.userInfoPage.Controls.Add(this.emailLabel);
        this.userInfoPage.Controls.Add(this.userIdLabel);
        this.userInfoPage.Controls.Add(this.userIdTextBox);
        this.userInfoPage.Controls.Add(this.passwordTextBox);
        this.userInfoPage.Controls.Add(this.passwordLabel);
        this.userInfoPage.Controls.Add(this.confirmPasswordLabel);
        this.userInfoPage.Controls.Add(this.confirmPasswordTextBox);
        this.userInfoPage.Controls.Add(this.postalCodeTextBox);
        this.userInfoPage.Controls.Add(this.postalCodeLabel);
        this.userInfoPage.Controls.Add(this.countryLabel);
        this.userInfoPage.HelpButtonEnabled = ActiproSoftware.Wizard.WizardButtonEnabledDefault.False;
        this.userInfoPage.HelpButtonVisible = false;
        this.userInfoPage.Location = new System.Drawing.Point(17, 82);
        this.userInfoPage.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒹᓊᓐᓎᒷᓎᓠᒲᓗᓏᓘ");
        this.userInfoPage.PageCaption = StringDecoder.Decode("ᒷᓎᓠᒉᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗ");
        this.userInfoPage.PageDescription = StringDecoder.Decode("ᒼᓝᓎᓙᒉᒛᒉᓘᓏᒉᒛ");
        this.userInfoPage.Size = new System.Drawing.Size(480, 307);
        this.userInfoPage.TabIndex = 15;
        this.countryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.countryComboBox.Location = new System.Drawing.Point(136, 176);
        this.countryComboBox.MaxDropDownItems = 16;
        this.countryComboBox.Name = StringDecoder.Decode("ᓌᓋᓘᒬᓘᓞᓗᓝᓛᓢ");
        this.countryComboBox.Size = new System.Drawing.Size(216, 21);
        this.countryComboBox.TabIndex = 5;
        this.firstNameTextBox.Location = new System.Drawing.Point(136, 48);
        this.firstNameTextBox.Name = StringDecoder.Decode("ᓝᓋᒯᓗ");
        this.firstNameTextBox.Size = new System.Drawing.Size(176, 20);
        this.firstNameTextBox.TabIndex = 1;
        this.firstNameTextBox.Text = "";
        this.firstNameLabel.Location = new System.Drawing.Point(40, 48);
        this.firstNameLabel.Name = StringDecoder.Decode("ᓕᓋᓕᒯᓗ");
        this.firstNameLabel.Size = new System.Drawing.Size(80, 23);
        this.firstNameLabel.TabIndex = 0;
        this.firstNameLabel.Text = StringDecoder.Decode("ᒯᓒᓛᓜᓝᒉᓗᓊᓖᓎᒣ");
        this.firstNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.userInfoIntroLabel.Location = new System.Drawing.Point(8, 8);
        this.userInfoIntroLabel.Name = StringDecoder.Decode("ᓕᓋᓕᒷᓎᓠᒲᓗᓏᓘ");
        this.userInfoIntroLabel.Size = new System.Drawing.Size(464, 32);
        this.userInfoIntroLabel.TabIndex = 0;
        this.userInfoIntroLabel.Text = StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓞᓙᓍᓊᓝᓎᒉᓢᓘᓞᓛᒉᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒗᒉᒲᓏᒉᓢᓘᓞᒉᓌᓑᓊᓗᓐᓎᒉᓝᓑᓎᒉᓎᒫᓊᓢᒉᓞᓜᓎᓛᒉᓒᓍᒉᓘᓛᒉᓙᓊᓜᓜᓠᓘᓛᓍᒕᒉᓊᓗᓢᒉᓙᓎᓗᓍᓒᓗᓐᒉᓋᓒᓍᓜᒉᓠᓒᓕᓕᒉᓊᓕᓜᓘᒉᓋᓎᒉᓞᓙᓍᓊᓝᓎᓍᒉᓝᓘᒉᓞᓜᓎᒉᓝᓑᓎᒉᓗᓎᓠᒉᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒗ");
        this.lastNameTextBox.Location = new System.Drawing.Point(136, 80);
        this.lastNameTextBox.Name = StringDecoder.Decode("ᓝᓋᒵᓗ");
        this.lastNameTextBox.Size = new System.Drawing.Size(176, 20);
        this.lastNameTextBox.TabIndex = 2;
        this.lastNameTextBox.Text = "";
        this.lastNameLabel.Location = new System.Drawing.Point(40, 80);
        this.lastNameLabel.Name = StringDecoder.Decode("ᓕᓋᓕᒵᓗ");
        this.lastNameLabel.Size = new System.Drawing.Size(80, 23);
        this.lastNameLabel.TabIndex = 0;
        this.lastNameLabel.Text = StringDecoder.Decode("ᒵᓊᓜᓝᒉᓗᓊᓖᓎᒣ");
        this.lastNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.emailTextBox.Location = new System.Drawing.Point(136, 112);
        this.emailTextBox.Name = StringDecoder.Decode("ᓝᓋᒮᓖ");
        this.emailTextBox.Size = new System.Drawing.Size(176, 20);
        this.emailTextBox.TabIndex = 3;
        this.emailTextBox.Text = "";
        this.emailLabel.Location = new System.Drawing.Point(40, 112);
        this.emailLabel.Name = StringDecoder.Decode("ᓕᓋᓕᒮᓖ");
        this.emailLabel.Size = new System.Drawing.Size(80, 23);
        this.emailLabel.TabIndex = 0;
        this.emailLabel.Text = StringDecoder.Decode("ᒮᓖᓊᓒᓕᒣ");
        this.emailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.userIdLabel.Location = new System.Drawing.Point(40, 208);
        this.userIdLabel.Name = StringDecoder.Decode("ᓕᓋᓕᒮᓒᓍ");
        this.userIdLabel.Size = new System.Drawing.Size(80, 23);
        this.userIdLabel.TabIndex = 0;
        this.userIdLabel.Text = StringDecoder.Decode("ᓎᒫᓊᓢᒉᓞᓜᓎᓛᒉᓒᓍᒣ");
        this.userIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.userIdTextBox.Location = new System.Drawing.Point(136, 208);
        this.userIdTextBox.Name = StringDecoder.Decode("ᓝᓋᒮᓒᓍ");
        this.userIdTextBox.Size = new System.Drawing.Size(176, 20);
        this.userIdTextBox.TabIndex = 6;
        this.userIdTextBox.Text = "";
        this.passwordTextBox.Location = new System.Drawing.Point(136, 240);
        this.passwordTextBox.Name = StringDecoder.Decode("ᓝᓋᒮᓙᓠ");
        this.passwordTextBox.PasswordChar = '*';
        this.passwordTextBox.Size = new System.Drawing.Size(176, 20);
        this.passwordTextBox.TabIndex = 7;
        this.passwordTextBox.Text = "";
        this.passwordLabel.Location = new System.Drawing.Point(40, 240);
        this.passwordLabel.Name = StringDecoder.Decode("ᓕᓋᓕᒮᓙᓠ");
        this.passwordLabel.Size = new System.Drawing.Size(96, 23);
        this.passwordLabel.TabIndex = 0;
        this.passwordLabel.Text = StringDecoder.Decode("ᓎᒫᓊᓢᒉᓙᓊᓜᓜᓠᓘᓛᓍᒣ");
        this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.confirmPasswordLabel.Location = new System.Drawing.Point(40, 272);
        this.confirmPasswordLabel.Name = StringDecoder.Decode("ᓕᓋᓕᒮᓙᓠᒛ");
        this.confirmPasswordLabel.Size = new System.Drawing.Size(88, 32);
        this.confirmPasswordLabel.TabIndex = 0;
        this.confirmPasswordLabel.Text = StringDecoder.Decode("ᒿᓎᓛᓒᓏᓢᒉᓙᓊᓜᓜᓠᓘᓛᓍᒣᒉᒑᒹᓕᓎᓊᓜᓎᒉᓛᓎᓝᓢᓙᓎᒒ");
        this.confirmPasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.confirmPasswordTextBox.Location = new System.Drawing.Point(136, 272);
        this.confirmPasswordTextBox.Name = StringDecoder.Decode("ᓝᓋᒮᓙᓠᒛ");
        this.confirmPasswordTextBox.PasswordChar = '*';
        this.confirmPasswordTextBox.Size = new System.Drawing.Size(176, 20);
        this.confirmPasswordTextBox.TabIndex = 8;
        this.confirmPasswordTextBox.Text = "";
        this.postalCodeTextBox.Location = new System.Drawing.Point(136, 144);
        this.postalCodeTextBox.Name = StringDecoder.Decode("ᓝᓋᒹᓘᓜᓝᓊᓕᒬᓘᓍᓎ");
        this.postalCodeTextBox.Size = new System.Drawing.Size(176, 20);
        this.postalCodeTextBox.TabIndex = 4;
        this.postalCodeTextBox.Text = "";
        this.postalCodeLabel.Location = new System.Drawing.Point(40, 144);
        this.postalCodeLabel.Name = StringDecoder.Decode("ᓕᓋᓕᒹᓘᓜᓝᓊᓕᒬᓘᓍᓎ");
        this.postalCodeLabel.Size = new System.Drawing.Size(96, 23);
        this.postalCodeLabel.TabIndex = 0;
        this.postalCodeLabel.Text = StringDecoder.Decode("ᓃᒲᒹᒘᒹᓘᓜᓝᓊᓕᒉᒬᓘᓍᓎᒣ");
        this.postalCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.countryLabel.Location = new System.Drawing.Point(40, 176);
        this.countryLabel.Name = StringDecoder.Decode("ᓕᓋᓕᒬᓘᓞᓗᓝᓛᓢ");
        this.countryLabel.Size = new System.Drawing.Size(96, 23);
        this.countryLabel.TabIndex = 0;
        this.countryLabel.Text = StringDecoder.Decode("ᒬᓘᓞᓗᓝᓛᓢᒣ");
        this.countryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.finishPage.BackColor = System.Drawing.SystemColors.Window;
        this.finishPage.Controls.Add(this.finishFooterLabel);
        this.finishPage.Controls.Add(this.finishTextLabel);
        this.finishPage.Controls.Add(this.finishTitleLabel);
        this.finishPage.HelpButtonEnabled = ActiproSoftware.Wizard.WizardButtonEnabledDefault.False;
        this.finishPage.HelpButtonVisible = false;
        this.finishPage.IsInteriorPage = false;
        this.finishPage.Location = new System.Drawing.Point(0, 0);
        this.finishPage.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᓀᓎᓕᓌᓘᓖᓎᒹᓊᓐᓎᒛ");
        this.finishPage.PageCaption = "";
        this.finishPage.PageDescription = "";
        this.finishPage.PageTitleBarText = StringDecoder.Decode("ᒷᓎᓠᒉᓀᓒᓣᓊᓛᓍᒉᒹᓊᓐᓎ");
        this.finishPage.Size = new System.Drawing.Size(514, 410);
        this.finishPage.TabIndex = 16;
        this.finishPage.WatermarkImage = ((System.Drawing.Image)(a.GetObject(StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᓀᓎᓕᓌᓘᓖᓎᒹᓊᓐᓎᒛᒗᓀᓊᓝᓎᓛᓖᓊᓛᓔᒲᓖᓊᓐᓎ"))));
        this.finishPage.WatermarkImageLocation = new System.Drawing.Point(32, 16);
        this.finishPage.WatermarkImageSize = new System.Drawing.Size(96, 96);
        this.finishFooterLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.finishFooterLabel.AutoSize = true;
        this.finishFooterLabel.Location = new System.Drawing.Point(178, 379);
        this.finishFooterLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒟ");
        this.finishFooterLabel.Size = new System.Drawing.Size(128, 16);
        this.finishFooterLabel.TabIndex = 0;
        this.finishFooterLabel.Text = StringDecoder.Decode("ᒽᓘᒉᓌᓘᓗᓝᓒᓗᓞᓎᒕᒉᓌᓕᓒᓌᓔᒉᒯᓒᓗᓒᓜᓑᒗ");
        this.finishTextLabel.Location = new System.Drawing.Point(178, 69);
        this.finishTextLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒞ");
        this.finishTextLabel.Size = new System.Drawing.Size(316, 244);
        this.finishTextLabel.TabIndex = 0;
        this.finishTitleLabel.Font = new System.Drawing.Font(StringDecoder.Decode("ᒿᓎᓛᓍᓊᓗᓊ"), 12F, System.Drawing.FontStyle.Bold);
        this.finishTitleLabel.Location = new System.Drawing.Point(176, 13);
        this.finishTitleLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒬᓘᓖᓙᓕᓎᓝᓒᓘᓗ");
        this.finishTitleLabel.Size = new System.Drawing.Size(309, 55);
        this.finishTitleLabel.TabIndex = 0;
        this.finishTitleLabel.Text = StringDecoder.Decode("ᓂᓘᓞᓛᒉᓌᓑᓊᓗᓐᓎᓜᒉᓑᓊᓟᓎᒉᓋᓎᓎᓗᒉᓖᓊᓍᓎᒗ");
        base.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        base.ClientSize = new System.Drawing.Size(514, 448);
        base.ControlBox = false;
        base.Controls.Add(this.wizard);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringDecoder.Decode("ᒭᓕᓐᒬᓑᓊᓗᓐᓎᒾᓜᓎᓛᒲᓗᓏᓘ");
        base.ShowInTaskbar = false;
        base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringDecoder.Decode("ᒾᓜᓎᓛᒉᒲᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗ");
        this.wizard.ResumeLayout(false);
        this.welcomePage.ResumeLayout(false);
        this.verificationPage.ResumeLayout(false);
        this.userInfoPage.ResumeLayout(false);
        this.finishPage.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Text fields are trimmed, but the password getters return text exactly as typed, so spaces
    /// inside a password are kept.
    /// </summary>
    private string GetVerifyUserId() { return verifyUserIdTextBox.Text.Trim(); }
    private string GetVerifyPassword() { return verifyPasswordTextBox.Text; }
    private void SetVerifyPassword(string a) { verifyPasswordTextBox.Text = a; }
    private string GetFirstName() { return firstNameTextBox.Text.Trim(); }
    private void SetFirstName(string a) { firstNameTextBox.Text = a; }
    private string GetLastName() { return lastNameTextBox.Text.Trim(); }
    private void SetLastName(string a) { lastNameTextBox.Text = a; }
    private string GetEmail() { return emailTextBox.Text.Trim(); }
    private void SetEmail(string a) { emailTextBox.Text = a; }
    private string GetPostalCode() { return postalCodeTextBox.Text.Trim(); }
    private void SetPostalCode(string a) { postalCodeTextBox.Text = a; }
    /// <summary>
    /// SelectedIndex 0 reads CountryCodes[1]; with no selection (-1) it reads CountryCodes[0].
    /// </summary>
    private CountryCodeType GetCountry() { return AppPaths.CountryCodes[countryComboBox.SelectedIndex + 1]; }
    private void SetCountry(CountryCodeType a) { countryComboBox.SelectedIndex = AppPaths.GetCountryIndex(a, false); }
    private string GetUserId() { return userIdTextBox.Text.Trim(); }
    private void SetUserId(string a) { userIdTextBox.Text = a; }
    private string GetPassword() { return passwordTextBox.Text; }
    private void SetPassword(string a) { passwordTextBox.Text = a; }
    private string GetConfirmPassword() { return confirmPasswordTextBox.Text; }
    private void SetConfirmPassword(string a) { confirmPasswordTextBox.Text = a; }

    /// <summary>
    /// Both fields are compared with ordinal, case-sensitive matching here, whereas
    /// IsLoginInfoChanged compares user ids ignoring case.
    /// </summary>
    private void OnVerificationPageNext(object a, WizardPageCancelEventArgs b) {
        string message = StringDecoder.Decode("");
        if (!String.Equals(this.GetVerifyUserId(), eBayUser.GetUserId()) || !String.Equals(this.GetVerifyPassword(), eBayUser.GetPassword()))
            message = StringDecoder.Decode("ᒾᓜᓎᓛᒉᓒᓍᒉᓘᓛᒉᓙᓊᓜᓜᓠᓘᓛᓍᒉᓖᓒᓜᓖᓊᓝᓌᓑᒗ");

        // Any non-empty message means the check failed. The password box is cleared, and setting
        // Cancel keeps the wizard on this page.
        if (message.Length > 0) {
            MessageBox.Show(this, message, StringDecoder.Decode(""), MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.SetVerifyPassword(StringDecoder.Decode(""));
            b.Cancel = true;
            return;
        }
        this.LoadUserInfo();
    }
    /// <summary>
    /// The same stored password goes into both password boxes, so the confirmation matches until
    /// the user edits one of them.
    /// </summary>
    private void LoadUserInfo() {
        LicenseManager lm = LicenseManager.GetLM();
        this.SetFirstName(lm.GetFirstNameRaw());
        this.SetLastName(lm.GetLastNameRaw());
        this.SetEmail(lm.GetEmailRaw());
        this.SetPostalCode(eBayUser.GetPostalCode());
        this.SetCountry(eBayUser.GetCountry());
        this.SetUserId(eBayUser.GetUserId());
        string password = eBayUser.GetPassword();
        this.SetConfirmPassword(password);
        this.SetPassword(password);
    }
    /// <summary>
    /// These flags are a snapshot. HasChanges reports only what the last DetectChanges call saw.
    /// </summary>
    private bool personalInfoChanged, loginInfoChanged, postalCodeChanged, countryChanged;
    private void DetectChanges() {
        this.personalInfoChanged = this.IsPersonalInfoChanged();        //的基本信息是否发生变化。
        this.loginInfoChanged = this.IsLoginInfoChanged();        //的网站登录信息是否发生变化。
        // Postal codes are compared ignoring case, so "ab1" against stored "AB1" is not a change.
        this.postalCodeChanged = !String.Equals(this.GetPostalCode(), eBayUser.GetPostalCode(), StringComparison.InvariantCultureIgnoreCase);
        this.countryChanged = !(this.GetCountry() == eBayUser.GetCountry());
    }
    private bool HasChanges() {
        return this.personalInfoChanged || this.loginInfoChanged || this.postalCodeChanged || this.countryChanged;
    }
    /// <summary>
    /// A null stored value counts as empty, so a blank box is unchanged. The box is trimmed but the
    /// stored value is not, so a stored " Ann" against typed "Ann" counts as changed.
    /// </summary>
    private bool IsPersonalInfoChanged() {
        LicenseManager lm = LicenseManager.GetLM();
        if (!String.Equals(this.GetFirstName(), lm.GetFirstNameRaw() ?? "", StringComparison.InvariantCultureIgnoreCase))
            return true;
        if (!String.Equals(this.GetLastName(), lm.GetLastNameRaw() ?? "", StringComparison.InvariantCultureIgnoreCase))
            return true;
        if (!String.Equals(this.GetEmail(), lm.GetEmailRaw() ?? "", StringComparison.InvariantCultureIgnoreCase))
            return true;
        return false;
    }
    /// <summary>
    /// The user id ignores case, but the password must match exactly.
    /// </summary>
    private bool IsLoginInfoChanged() {
        if (!String.Equals(this.GetUserId(), eBayUser.GetUserId(), StringComparison.InvariantCultureIgnoreCase))
            return true;
        if (!String.Equals(this.GetPassword(), eBayUser.GetPassword()))
            return true;
        return false;
    }
}
