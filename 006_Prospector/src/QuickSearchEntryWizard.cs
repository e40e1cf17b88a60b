/*
 * Collects a new search entry through a four-page dialog: an intro page, a page that takes a
 * search term, a naming page and a finish page. Leaving the term page looks for the term in the
 * helper's post data, or else in the helper's URL after a separator, and builds a QSEntry from the
 * parsed key/value list. Leaving the name page checks the trimmed name against the shared entry
 * list under its lock and may ask to replace an entry. Finish stamps the escaped name on the entry
 * and sets the result to OK, and the caller reads Result, SelectedEntry and EntryName after the
 * dialog closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.Wizard;
using ZalvoTra;


class QuickSearchEntryWizard : Form {

    #region Designer code

    private ActiproSoftware.Wizard.WizardWelcomePage IntroPage;
    private ActiproSoftware.Wizard.WizardPage SearchUrlPage;
    private ActiproSoftware.Wizard.Wizard QSWizard;
    private System.Windows.Forms.Label WelcomeLabel1;
    private System.Windows.Forms.Label WelcomeLabel2;
    private System.Windows.Forms.Label WelcomeNote;
    private System.Windows.Forms.Label WelcomeTitle1;
    private System.Windows.Forms.Label WelcomeTitle2;
    private System.Windows.Forms.Label ContinueLabel;
    private ActiproSoftware.Wizard.WizardPage NamePage;
    private System.Windows.Forms.TextBox SearchUrlTextbox;
    private System.Windows.Forms.Label searchurlLabel;
    private System.Windows.Forms.Label SearchUrlNote;
    private System.Windows.Forms.Label NameNote;
    private System.Windows.Forms.TextBox NameTextbox;
    private System.Windows.Forms.Label nameLabel;
    private ActiproSoftware.Wizard.WizardWelcomePage FinishPage;
    private System.Windows.Forms.Label FinishLabel1;
    private System.Windows.Forms.Label FinishLabel2;
    private System.Windows.Forms.Label FinishLabel3;
    private System.ComponentModel.Container components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the wizard and its controls with layout suspended, then resumes it. Pages.AddRange
    /// registers the pages in the order intro, term, name, finish. Control names, captions and
    /// texts come from StringDecoder.Decode.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(QuickSearchEntryWizard));
        this.QSWizard = new ActiproSoftware.Wizard.Wizard();
        this.IntroPage = new ActiproSoftware.Wizard.WizardWelcomePage();
        this.WelcomeNote = new System.Windows.Forms.Label();
        this.WelcomeLabel2 = new System.Windows.Forms.Label();
        this.ContinueLabel = new System.Windows.Forms.Label();
        this.WelcomeLabel1 = new System.Windows.Forms.Label();
        this.WelcomeTitle1 = new System.Windows.Forms.Label();
        this.WelcomeTitle2 = new System.Windows.Forms.Label();
        this.SearchUrlPage = new ActiproSoftware.Wizard.WizardPage();
        this.SearchUrlTextbox = new System.Windows.Forms.TextBox();
        this.searchurlLabel = new System.Windows.Forms.Label();
        this.SearchUrlNote = new System.Windows.Forms.Label();
        this.NamePage = new ActiproSoftware.Wizard.WizardPage();
        this.NameNote = new System.Windows.Forms.Label();
        this.NameTextbox = new System.Windows.Forms.TextBox();
        this.nameLabel = new System.Windows.Forms.Label();
        this.FinishPage = new ActiproSoftware.Wizard.WizardWelcomePage();
        this.FinishLabel3 = new System.Windows.Forms.Label();
        this.FinishLabel1 = new System.Windows.Forms.Label();
        this.FinishLabel2 = new System.Windows.Forms.Label();
        this.QSWizard.SuspendLayout();
        this.IntroPage.SuspendLayout();
        this.SearchUrlPage.SuspendLayout();
        this.NamePage.SuspendLayout();
        this.FinishPage.SuspendLayout();
        this.SuspendLayout();
        // 
        // QSWizard
        // 
        this.QSWizard.BackButtonBackColor = System.Drawing.SystemColors.Control;
        this.QSWizard.ButtonFlatStyle = System.Windows.Forms.FlatStyle.System;
        this.QSWizard.CancelButtonBackColor = System.Drawing.SystemColors.Control;
        this.QSWizard.Controls.Add(this.IntroPage);
        this.QSWizard.Controls.Add(this.SearchUrlPage);
        this.QSWizard.Controls.Add(this.NamePage);
        this.QSWizard.Controls.Add(this.FinishPage);
        this.QSWizard.FinishButtonBackColor = System.Drawing.SystemColors.Control;
        this.QSWizard.HeaderImage = (System.Drawing.Image)(res.GetObject(StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒗᒱᓎᓊᓍᓎᓛᒲᓖᓊᓐᓎ")));
        this.QSWizard.HelpButtonBackColor = System.Drawing.SystemColors.Control;
        this.QSWizard.Location = new System.Drawing.Point(0, 0);
        this.QSWizard.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍ");
        this.QSWizard.NextButtonBackColor = System.Drawing.SystemColors.Control;
        this.QSWizard.PageCaptionFont = new Font(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.QSWizard.Pages.AddRange(new ActiproSoftware.Wizard.WizardPage[] {
            IntroPage,
            SearchUrlPage,
            NamePage,
            FinishPage});
        this.QSWizard.Size = new System.Drawing.Size(440, 288);
        this.QSWizard.TabIndex = 0;
        // 
        // IntroPage
        // 
        this.IntroPage.BackColor = System.Drawing.SystemColors.Window;
        this.IntroPage.Controls.Add(this.WelcomeNote);
        this.IntroPage.Controls.Add(this.WelcomeLabel2);
        this.IntroPage.Controls.Add(this.ContinueLabel);
        this.IntroPage.Controls.Add(this.WelcomeLabel1);
        this.IntroPage.Controls.Add(this.WelcomeTitle1);
        this.IntroPage.Controls.Add(this.WelcomeTitle2);
        this.IntroPage.IsInteriorPage = false;
        this.IntroPage.Location = new System.Drawing.Point(0, 0);
        this.IntroPage.Name = StringDecoder.Decode("ᓙᓐᓀᓎᓕᓌᓘᓖᓎ");
        this.IntroPage.PageCaption = "";
        this.IntroPage.PageDescription = "";
        this.IntroPage.PageTitleBarText = StringDecoder.Decode("ᒷᓎᓠᒉᓀᓒᓣᓊᓛᓍᒉᒹᓊᓐᓎ");
        this.IntroPage.Size = new System.Drawing.Size(440, 250);
        this.IntroPage.TabIndex = 19;
        this.IntroPage.WatermarkImage = ((System.Drawing.Image)(res.GetObject(StringDecoder.Decode("ᓙᓐᓀᓎᓕᓌᓘᓖᓎᒗᓀᓊᓝᓎᓛᓖᓊᓛᓔᒲᓖᓊᓐᓎ"))));
        this.IntroPage.WatermarkImageLocation = new System.Drawing.Point(32, 16);
        this.IntroPage.WatermarkImageSize = new System.Drawing.Size(96, 96);
        // 
        // WelcomeNote
        // 
        this.WelcomeNote.Font = new System.Drawing.Font(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.WelcomeNote.Location = new System.Drawing.Point(176, 136);
        this.WelcomeNote.Name = StringDecoder.Decode("ᓕᓋᓕᓀᓎᓕᓌᓘᓖᓎᒞ");
        this.WelcomeNote.Size = new System.Drawing.Size(246, 56);
        this.WelcomeNote.TabIndex = 0;
        this.WelcomeNote.Text = StringDecoder.Decode("ᒽᓑᓒᓜᒉᓠᓒᓣᓊᓛᓍᒉᓛᓎᓝᓛᓒᓎᓟᓎᓜᒉᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒉᓏᓛᓘᓖᒉᓜᓎᓊᓛᓌᓑᓎᓜᒉᓝᓑᓊᓝᒉᓑᓊᓟᓎᒉᓊᓕᓛᓎᓊᓍᓢᒉᓋᓎᓎᓗᒉᓖᓊᓍᓎᒗᒉᒉᒹᓕᓎᓊᓜᓎᒉᓖᓊᓔᓎᒉᓊᒉᓜᓎᓊᓛᓌᓑᒉᓘᓗᒉᓝᓑᓎᒉᓝᓊᓛᓐᓎᓝᒉᓜᓒᓝᓎᒉᓋᓎᓏᓘᓛᓎᒉᓛᓞᓗᓗᓒᓗᓐᒉᓝᓑᓒᓜᒉᓠᓒᓣᓊᓛᓍᒗ");
        // 
        // WelcomeLabel2
        // 
        this.WelcomeLabel2.Font = new System.Drawing.Font(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.WelcomeLabel2.Location = new System.Drawing.Point(176, 120);
        this.WelcomeLabel2.Name = StringDecoder.Decode("ᓕᓋᓕᓀᓎᓕᓌᓘᓖᓎᒝ");
        this.WelcomeLabel2.Size = new System.Drawing.Size(100, 23);
        this.WelcomeLabel2.TabIndex = 0;
        this.WelcomeLabel2.Text = StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᒷᓘᓝᓎᒣ");
        // 
        // ContinueLabel
        // 
        this.ContinueLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.ContinueLabel.AutoSize = true;
        this.ContinueLabel.Location = new System.Drawing.Point(178, 216);
        this.ContinueLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᓀᓎᓕᓌᓘᓖᓎᒷᓎᓡᓝ");
        this.ContinueLabel.Size = new System.Drawing.Size(120, 13);
        this.ContinueLabel.TabIndex = 0;
        this.ContinueLabel.Text = StringDecoder.Decode("ᒽᓘᒉᓌᓘᓗᓝᓒᓗᓞᓎᒕᒉᓌᓕᓒᓌᓔᒉᒷᓎᓡᓝᒗ");
        // 
        // WelcomeLabel1
        // 
        this.WelcomeLabel1.Location = new System.Drawing.Point(176, 69);
        this.WelcomeLabel1.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᓀᓎᓕᓌᓘᓖᓎᒜ");
        this.WelcomeLabel1.Size = new System.Drawing.Size(246, 43);
        this.WelcomeLabel1.TabIndex = 0;
        this.WelcomeLabel1.Text = StringDecoder.Decode("ᒽᓑᓎᒉᒺᓞᓒᓌᓔᒉᒼᓎᓊᓛᓌᓑᒉᒮᓗᓝᓛᓢᒉᓀᓒᓣᓊᓛᓍᒉᓊᓕᓕᓘᓠᓜᒉᓢᓘᓞᒉᓝᓘᒉᓎᓊᓜᓒᓕᓢᒉᓊᓍᓍᒉᓘᓛᒉᓛᓎᓙᓕᓊᓌᓎᒉᓊᒉᓜᓒᓝᓎᒉᓜᓎᓊᓛᓌᓑᒉᓘᓗᒉᓝᓑᓎᒉᒺᓞᓒᓌᓔᒉᒼᓎᓊᓛᓌᓑᒉᓝᓘᓘᓕᓋᓊᓛᒗ");
        // 
        // WelcomeTitle1
        // 
        this.WelcomeTitle1.Font = new System.Drawing.Font(StringDecoder.Decode("ᒿᓎᓛᓍᓊᓗᓊ"), 12F, FontStyle.Bold);
        this.WelcomeTitle1.Location = new System.Drawing.Point(176, 13);
        this.WelcomeTitle1.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᓀᓎᓕᓌᓘᓖᓎᒚ");
        this.WelcomeTitle1.Size = new System.Drawing.Size(256, 19);
        this.WelcomeTitle1.TabIndex = 0;
        this.WelcomeTitle1.Text = StringDecoder.Decode("ᓀᓎᓕᓌᓘᓖᓎᒉᓝᓘᒉᓝᓑᓎ");
        // 
        // WelcomeTitle2
        // 
        this.WelcomeTitle2.Font = new System.Drawing.Font(StringDecoder.Decode("ᒿᓎᓛᓍᓊᓗᓊ"), 12F, FontStyle.Bold);
        this.WelcomeTitle2.Location = new System.Drawing.Point(176, 32);
        this.WelcomeTitle2.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᓀᓎᓕᓌᓘᓖᓎᒛ");
        this.WelcomeTitle2.Size = new System.Drawing.Size(256, 19);
        this.WelcomeTitle2.TabIndex = 0;
        this.WelcomeTitle2.Text = StringDecoder.Decode("ᒺᓞᓒᓌᓔᒉᒼᓎᓊᓛᓌᓑᒉᒮᓗᓝᓛᓢᒉᓀᓒᓣᓊᓛᓍ");
        // 
        // SearchUrlPage
        // 
        this.SearchUrlPage.Controls.Add(this.SearchUrlTextbox);
        this.SearchUrlPage.Controls.Add(this.searchurlLabel);
        this.SearchUrlPage.Controls.Add(this.SearchUrlNote);
        this.SearchUrlPage.Location = new System.Drawing.Point(17, 82);
        this.SearchUrlPage.Name = StringDecoder.Decode("ᓙᓐᒼᓎᓝᓞᓙ");
        this.SearchUrlPage.PageCaption = StringDecoder.Decode("ᒼᓒᓝᓎᒉᒼᓎᓊᓛᓌᓑᒉᒼᓎᓝᓞᓙ");
        this.SearchUrlPage.PageDescription = StringDecoder.Decode("ᒽᓑᓎᒉᓜᓎᓊᓛᓌᓑᒉᓝᓎᓛᓖᒉᓒᓜᒉᓗᓎᓎᓍᓎᓍᒉᓏᓘᓛᒉᓌᓘᓗᓏᓒᓐᓞᓛᓊᓝᓒᓘᓗᒗ");
        this.SearchUrlPage.PageTitleBarText = "";
        this.SearchUrlPage.Size = new System.Drawing.Size(406, 147);
        this.SearchUrlPage.TabIndex = 14;
        // 
        // SearchUrlTextbox
        // 
        this.SearchUrlTextbox.Location = new System.Drawing.Point(80, 48);
        this.SearchUrlTextbox.Name = StringDecoder.Decode("ᓝᓋᒼᓎᓊᓛᓌᓑᒽᓎᓛᓖ");
        this.SearchUrlTextbox.Size = new System.Drawing.Size(240, 20);
        this.SearchUrlTextbox.TabIndex = 3;
        // 
        // searchurlLabel
        // 
        this.searchurlLabel.Location = new System.Drawing.Point(8, 48);
        this.searchurlLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒼᓎᓝᓞᓙᒼᓎᓊᓛᓌᓑᒽᓎᓛᓖ");
        this.searchurlLabel.Size = new System.Drawing.Size(72, 24);
        this.searchurlLabel.TabIndex = 0;
        this.searchurlLabel.Text = StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒉᓝᓎᓛᓖᒣ");
        this.searchurlLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // SearchUrlNote
        // 
        this.SearchUrlNote.Location = new System.Drawing.Point(8, 8);
        this.SearchUrlNote.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒼᓎᓝᓞᓙᒚ");
        this.SearchUrlNote.Size = new System.Drawing.Size(384, 32);
        this.SearchUrlNote.TabIndex = 0;
        this.SearchUrlNote.Text = StringDecoder.Decode("ᒽᓑᓎᒉᓜᓎᓊᓛᓌᓑᒉᓝᓑᓊᓝᒉᓙᓛᓘᓍᓞᓌᓎᓍᒉᓝᓑᓎᒉᓌᓞᓛᓛᓎᓗᓝᒉᓠᓎᓋᒉᓌᓘᓗᓝᓎᓗᓝᒉᓠᓒᓕᓕᒉᓋᓎᒉᓌᓘᓗᓏᓒᓐᓞᓛᓎᓍᒉᓏᓘᓛᒉᓛᓎᓞᓜᓎᒗᒉᒹᓕᓎᓊᓜᓎᒉᓎᓗᓝᓎᓛᒉᓝᓑᓎᒉᓜᓎᓊᓛᓌᓑᒉᓝᓎᓛᓖᒉᓝᓑᓊᓝᒉᓢᓘᓞᒉᓞᓜᓎᓍᒗ");
        // 
        // NamePage
        // 
        this.NamePage.Controls.Add(this.NameNote);
        this.NamePage.Controls.Add(this.NameTextbox);
        this.NamePage.Controls.Add(this.nameLabel);
        this.NamePage.Location = new System.Drawing.Point(17, 82);
        this.NamePage.Name = StringDecoder.Decode("ᓙᓐᒷᓊᓖᓎ");
        this.NamePage.PageCaption = StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒉᒷᓊᓖᓎ");
        this.NamePage.PageDescription = StringDecoder.Decode("ᒪᒉᓗᓊᓖᓎᒉᓒᓜᒉᓗᓎᓎᓍᓎᓍᒉᓝᓘᒉᓛᓎᓙᓛᓎᓜᓎᓗᓝᒉᓝᓑᓒᓜᒉᓜᓒᓝᓎᒉᓜᓎᓊᓛᓌᓑᒗ");
        this.NamePage.PageTitleBarText = "";
        this.NamePage.Size = new System.Drawing.Size(406, 147);
        this.NamePage.TabIndex = 20;
        // 
        // NameNote
        // 
        this.NameNote.Location = new System.Drawing.Point(8, 8);
        this.NameNote.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒷᓊᓖᓎᒚ");
        this.NameNote.Size = new System.Drawing.Size(384, 32);
        this.NameNote.TabIndex = 0;
        this.NameNote.Text = StringDecoder.Decode("ᒽᓑᓎᒉᓜᓎᓊᓛᓌᓑᒉᓑᓊᓜᒉᓋᓎᓎᓗᒉᓜᓞᓌᓌᓎᓜᓜᓏᓞᓕᓕᓢᒉᓌᓘᓗᓏᓒᓐᓞᓛᓎᓍᒗᒉᓀᓎᒉᓗᓘᓠᒉᓗᓎᓎᓍᒉᓊᒉᓗᓊᓖᓎᒉᓝᓘᒉᓛᓎᓙᓛᓎᓜᓎᓗᓝᒉᓝᓑᓒᓜᒉᓜᓎᓊᓛᓌᓑᒉᓒᓗᒉᓝᓑᓎᒉᒺᓞᓒᓌᓔᒉᒼᓎᓊᓛᓌᓑᒉᓍᓛᓘᓙᒖᓍᓘᓠᓗᒗ");
        // 
        // NameTextbox
        // 
        this.NameTextbox.Location = new System.Drawing.Point(56, 48);
        this.NameTextbox.Name = StringDecoder.Decode("ᓝᓋᒷᓊᓖᓎ");
        this.NameTextbox.Size = new System.Drawing.Size(136, 20);
        this.NameTextbox.TabIndex = 1;
        // 
        // nameLabel
        // 
        this.nameLabel.Location = new System.Drawing.Point(8, 48);
        this.nameLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒷᓊᓖᓎ");
        this.nameLabel.Size = new System.Drawing.Size(40, 23);
        this.nameLabel.TabIndex = 0;
        this.nameLabel.Text = StringDecoder.Decode("ᒷᓊᓖᓎᒣ");
        this.nameLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // FinishPage
        // 
        this.FinishPage.BackColor = System.Drawing.SystemColors.Window;
        this.FinishPage.CancelButtonEnabled = ActiproSoftware.Wizard.WizardButtonEnabledDefault.Default;
        this.FinishPage.Controls.Add(this.FinishLabel3);
        this.FinishPage.Controls.Add(this.FinishLabel1);
        this.FinishPage.Controls.Add(this.FinishLabel2);
        this.FinishPage.FinishButtonEnabled = ActiproSoftware.Wizard.WizardButtonEnabledDefault.Default;
        this.FinishPage.IsInteriorPage = false;
        this.FinishPage.Location = new System.Drawing.Point(0, 0);
        this.FinishPage.Name = StringDecoder.Decode("ᓙᓐᒬᓘᓖᓙᓕᓎᓝᓒᓘᓗ");
        this.FinishPage.NextButtonVisible = false;
        this.FinishPage.PageCaption = "";
        this.FinishPage.PageDescription = "";
        this.FinishPage.PageTitleBarText = StringDecoder.Decode("ᒷᓎᓠᒉᓀᓒᓣᓊᓛᓍᒉᒹᓊᓐᓎ");
        this.FinishPage.Size = new System.Drawing.Size(440, 250);
        this.FinishPage.TabIndex = 21;
        this.FinishPage.WatermarkImage = ((System.Drawing.Image)(res.GetObject(StringDecoder.Decode("ᓙᓐᒬᓘᓖᓙᓕᓎᓝᓒᓘᓗᒗᓀᓊᓝᓎᓛᓖᓊᓛᓔᒲᓖᓊᓐᓎ"))));
        this.FinishPage.WatermarkImageLocation = new System.Drawing.Point(32, 16);
        this.FinishPage.WatermarkImageSize = new System.Drawing.Size(96, 96);
        // 
        // FinishLabel3
        // 
        this.FinishLabel3.Location = new System.Drawing.Point(178, 69);
        this.FinishLabel3.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒬᓘᓖᓙᓕᓎᓝᓒᓘᓗᒜ");
        this.FinishLabel3.Size = new System.Drawing.Size(246, 139);
        this.FinishLabel3.TabIndex = 1;
        // 
        // FinishLabel1
        // 
        this.FinishLabel1.BackColor = System.Drawing.SystemColors.Window;
        this.FinishLabel1.Font = new System.Drawing.Font(StringDecoder.Decode("ᒿᓎᓛᓍᓊᓗᓊ"), 12F, FontStyle.Bold);
        this.FinishLabel1.Location = new System.Drawing.Point(176, 16);
        this.FinishLabel1.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒬᓘᓖᓙᓕᓎᓝᓒᓘᓗᒚ");
        this.FinishLabel1.Size = new System.Drawing.Size(264, 19);
        this.FinishLabel1.TabIndex = 0;
        this.FinishLabel1.Text = StringDecoder.Decode("ᒬᓘᓖᓙᓕᓎᓝᓒᓗᓐᒉᓝᓑᓎ");
        // 
        // FinishLabel2
        // 
        this.FinishLabel2.BackColor = System.Drawing.SystemColors.Window;
        this.FinishLabel2.Font = new System.Drawing.Font(StringDecoder.Decode("ᒿᓎᓛᓍᓊᓗᓊ"), 12F, FontStyle.Bold);
        this.FinishLabel2.Location = new System.Drawing.Point(176, 40);
        this.FinishLabel2.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒬᓘᓖᓙᓕᓎᓝᓒᓘᓗᒛ");
        this.FinishLabel2.Size = new System.Drawing.Size(256, 19);
        this.FinishLabel2.TabIndex = 0;
        this.FinishLabel2.Text = StringDecoder.Decode("ᒺᓞᓒᓌᓔᒉᒼᓎᓊᓛᓌᓑᒉᒮᓗᓝᓛᓢᒉᓀᓒᓣᓊᓛᓍ");
        // 
        // QuickSearchEntryWizard
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(442, 288);
        this.Controls.Add(this.QSWizard);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringDecoder.Decode("ᒭᓕᓐᒪᓍᓍᒺᒼᒮᓗᓝᓛᓢ");
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringDecoder.Decode("ᒺᓞᓒᓌᓔᒉᒼᓎᓊᓛᓌᓑᒉᒮᓗᓝᓛᓢᒉᓀᓒᓣᓊᓛᓍ");
        this.QSWizard.ResumeLayout(false);
        this.QSWizard.PerformLayout();
        this.IntroPage.ResumeLayout(false);
        this.IntroPage.PerformLayout();
        this.SearchUrlPage.ResumeLayout(false);
        this.SearchUrlPage.PerformLayout();
        this.NamePage.ResumeLayout(false);
        this.NamePage.PerformLayout();
        this.FinishPage.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion

    #region Constructor, member attributes

    /// <summary>
    /// Shared with the caller's entries; it is locked while the name page scans it for duplicates.
    /// </summary>
    private QSEntryList entryList;
    private BrowserTab helper;
    /// <summary>
    /// Stays null until the term page accepts a term, and OnFinishPageFinish relies on it being set
    /// by then.
    /// </summary>
    private QSEntry selectedEntry;
    /// <summary>
    /// Only ever set to true, when the user agrees to replace an entry with the same name.
    /// </summary>
    private bool replaceExisting;
    private string itemUrl = "";
    private string itemName = "";
    /// <summary>
    /// Starts as Cancel, so closing the dialog any way other than Finish reports Cancel.
    /// </summary>
    private DialogResult resultCode = DialogResult.Cancel;

    public QuickSearchEntryWizard(QSEntryList qsEntryList, BrowserTab helper)
    {
        this.entryList = qsEntryList;
        this.helper = helper;

        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();

        // One handler serves every page's help button and tells the pages apart by the sender.
        EventHandler HelpHandler = new EventHandler(this.OnHelp);
        
        this.IntroPage.HelpButtonClick += HelpHandler;
        this.SearchUrlPage.HelpButtonClick += HelpHandler;
        this.NamePage.HelpButtonClick += HelpHandler;
        this.FinishPage.HelpButtonClick += HelpHandler;

        // The Next handlers can set e.Cancel to keep the user on the current page.
        this.SearchUrlPage.NextButtonClick += new WizardPageCancelEventHandler(this.OnSearchTextPageNext);
        this.NamePage.NextButtonClick += new WizardPageCancelEventHandler(this.OnNamePageNext);
        this.FinishPage.FinishButtonClick += new EventHandler(this.OnFinishPageFinish);

        // Makes the wizard's Finish and Cancel buttons act as the form's accept and cancel
        // buttons.
        this.QSWizard.FormAcceptButton = WizardAcceptButtonDefault.FinishButton;
        this.QSWizard.FormCancelButton = WizardCancelButtonDefault.CancelButton;
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Validates the term page and chooses where to look for the term. Non-empty post data wins
    /// over the URL. A parse failure, or a parse with zero placeholders, gives an error message.
    /// More than one placeholder asks the user, and a No answer cancels without a further message
    /// box. For example, with CountPlaceholders = 2 and No, found becomes false, e.Cancel is set
    /// and errMsg stays empty.
    /// </summary>
    private void OnSearchTextPageNext(object sender, WizardPageCancelEventArgs e)
    {
        itemUrl = SearchUrlTextbox.Text;
        string errMsg = "";
        if (itemUrl.Length == 0) {
            errMsg = StringDecoder.Decode("ᒽᓑᓎᒉᓜᓎᓊᓛᓌᓑᒉᓝᓎᓛᓖᒉᓝᓑᓊᓝᒉᓠᓊᓜᒉᓞᓜᓎᓍᒉᓒᓜᒉᓗᓎᓎᓍᓎᓍᒗ");
        } else if (helper.PostData != null && helper.PostData.Length > 0) {
            KeyValList keyVals;
            bool found = TryParseKeyValues(helper.PostData, itemUrl, out keyVals);
            if (!found) {
                errMsg = BuildNotFoundMessage(false, itemUrl, helper.PostData);
            } else if (keyVals.CountPlaceholders == 0) {
                errMsg = BuildNotFoundMessage(false, itemUrl, keyVals);
            } else {
                if (keyVals.CountPlaceholders > 1) {
                    found = ConfirmMultipleMatches(keyVals.CountPlaceholders);
                }
                if (found) {
                    // The post entry keeps the helper's full URL together with its post flag,
                    // referrer and headers. The URL entry below keeps only the base URL and the
                    // parsed values.
                    selectedEntry = new QSEntry(helper.Url, keyVals, helper.IsPostData, helper.Referrer, helper.Headers);
                } else {
                    e.Cancel = true;
                }
            }
        } else {
            string baseUrl;
            KeyValList keyVals;
            bool found = TrySplitUrl(helper.Url, itemUrl, out baseUrl, out keyVals);
            if (!found) {
                errMsg = BuildNotFoundMessage(true, itemUrl, helper.Url);
            } else if (keyVals.CountPlaceholders == 0) {
                errMsg = BuildNotFoundMessage(true, itemUrl, keyVals);
            } else {
                if (keyVals.CountPlaceholders > 1) {
                    found = ConfirmMultipleMatches(keyVals.CountPlaceholders);
                }
                if (found) {
                    selectedEntry = new QSEntry(baseUrl, keyVals);
                } else {
                    e.Cancel = true;
                }
            }
        }

        // Single exit for every error branch: show the message and keep the user on the page.
        if (errMsg.Length != 0) {
            MessageBox.Show(this, errMsg, StringDecoder.Decode("ᒬᓘᓗᓏᓒᓐᓞᓛᓊᓝᓒᓘᓗᒉᒮᓛᓛᓘᓛ"), 
               MessageBoxButtons.OK, MessageBoxIcon.Hand);
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Splits at the first separator only. If it sits at index 10, baseUrl is the first 10
    /// characters and everything after index 10 is parsed. With no separator it returns false, with
    /// baseUrl empty and keyVals null.
    /// </summary>
    private bool TrySplitUrl(string url, string searchTerm, out string baseUrl, out KeyValList keyVals)
    {
        baseUrl = "";
        keyVals = null;
        int pos = url.IndexOf(StringDecoder.Decode("ᒨ"));
        if (pos == -1) {
            return false;
        }
        baseUrl = url.Substring(0, pos);
        url = url.Substring(pos + 1);
        return TryParseKeyValues(url, searchTerm, out keyVals);
    }

    /// <summary>
    /// Any exception from building or parsing the list is logged together with the input data and
    /// turned into false with keyVals null. Callers therefore test the result before touching
    /// keyVals.
    /// </summary>
    private bool TryParseKeyValues(string data, string searchTerm, out KeyValList keyVals)
    {
        keyVals = null;
        try {
            keyVals = new KeyValList();
            keyVals.Parse(data, searchTerm);
        } catch (Exception ex) {
            Logger.LogError(StringDecoder.Decode("ᒰᓎᓝᒴᓎᓢᒿᓊᓕᒵᓒᓜᓝᒣᒉ") + ex.Message + StringDecoder.Decode("ᒕᒉᓍᓊᓝᓊᒦ") + data);
            keyVals = null;
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns true only when the user answers Yes.
    /// </summary>
    private bool ConfirmMultipleMatches(int count)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append(count);
        sb.Append(StringDecoder.Decode("ᒉᓒᓗᓜᓝᓊᓗᓌᓎᓜᒉᓘᓏᒉᓝᓑᓎᒉᓜᓎᓊᓛᓌᓑᒉᓝᓎᓛᓖᒉᓠᓎᓛᓎᒉᓏᓘᓞᓗᓍᒗᒉᒽᓘᒉᓌᓑᓎᓌᓔᑳ"));
        sb.Append(StringDecoder.Decode("ᓝᓑᓊᓝᒉᓝᓑᓒᓜᒉᓒᓜᒉᓗᓘᓛᓖᓊᓕᒉᓏᓘᓛᒉᓝᓑᓒᓜᒉᓜᓒᓝᓎᒉᓜᓎᓊᓛᓌᓑᒕᒉᓙᓕᓎᓊᓜᓎᑳ"));
        sb.Append(StringDecoder.Decode("ᓌᓊᓗᓌᓎᓕᒉᓘᓞᓝᒉᓘᓏᒉᓝᓑᓒᓜᒉᓠᓒᓣᓊᓛᓍᒉᓊᓗᓍᒉᓝᓛᓢᒉᓊᒉᓍᓒᓏᓏᓎᓛᓎᓗᓝᒉᓜᓎᓊᓛᓌᓑᑳ"));
        sb.Append(StringDecoder.Decode("ᓝᓎᓛᓖᒗᒉᒲᓏᒉᓢᓘᓞᒉᓜᓎᓎᒉᓝᓑᓒᓜᒉᓖᓎᓜᓜᓊᓐᓎᒉᓊᓐᓊᓒᓗᒕᒉᓙᓕᓎᓊᓜᓎᒉᓙᓛᓘᓌᓎᓎᓍᑳ"));
        sb.Append(StringDecoder.Decode("ᓠᓒᓝᓑᒉᓝᓑᓎᒉᓌᓘᓗᓏᓒᓐᓞᓛᓊᓝᓒᓘᓗᒉᓊᓗᓍᒉᓟᓎᓛᓒᓏᓢᒉᓝᓑᓊᓝᒉᓝᓑᓎᒉᓜᓎᓊᓛᓌᓑᑳ"));
        sb.Append(StringDecoder.Decode("ᓠᓘᓛᓔᓜᒗᑳᑳ"));
        sb.Append(StringDecoder.Decode("ᒹᓛᓘᓌᓎᓎᓍᒉᓠᓒᓝᓑᒉᓌᓘᓗᓏᓒᓐᓞᓛᓊᓝᓒᓘᓗᒨᑳ"));
        DialogResult answer = MessageBox.Show(sb.ToString(), StringDecoder.Decode("ᒽᓑᓎᒉᓜᓎᓊᓛᓌᓑᒉᓝᓎᓛᓖᒉᓒᓜᒉᓗᓘᓝᒉᓞᓗᓒᓚᓞᓎ"), 
            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        return answer == DialogResult.Yes;
    }

    /// <summary>
    /// Used when parsing failed, so the raw post data or URL is shown as the search data.
    /// </summary>
    private string BuildNotFoundMessage(bool isGet, string searchTerm, string searchData)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append(StringDecoder.Decode("ᒽᓑᓎᒉᓍᓒᓌᓝᓒᓘᓗᓊᓛᓢᒉᓌᓘᓞᓕᓍᒉᓗᓘᓝᒉᓋᓎᒉᓋᓞᓒᓕᓝᒉᓝᓘᒉᓕᓘᓌᓊᓝᓎᒉᓝᓑᓎᒉᓜᓎᓊᓛᓌᓑᑳ"));
        sb.Append(StringDecoder.Decode("ᓝᓎᓛᓖᒗᒉᒹᓕᓎᓊᓜᓎᒉᓗᓘᓝᓎᒉᓝᓑᓊᓝᒉᓝᓑᓒᓜᒉᓠᓒᓣᓊᓛᓍᒉᓗᓎᓎᓍᓜᒉᓝᓘᒉᓋᓎᒉᓛᓞᓗᒉᓊᓏᓝᓎᓛᑳ"));
        sb.Append(StringDecoder.Decode("ᓢᓘᓞᒐᓟᓎᒉᓖᓊᓍᓎᒉᓊᒉᓜᓎᓊᓛᓌᓑᒉᓊᓝᒉᓝᓑᓎᒉᓜᓒᓝᓎᒉᓏᓘᓛᒉᓠᓑᓒᓌᓑᒉᓢᓘᓞᒉᓠᓊᓗᓝᒉᓝᓘᑳ"));
        sb.Append(StringDecoder.Decode("ᓊᓍᓍᒉᓊᒉᒺᓞᓒᓌᓔᒉᒼᓎᓊᓛᓌᓑᒉᓎᓗᓝᓛᓢᒗ"));
        AppendDetails(sb, isGet, searchTerm, searchData);
        AppendSupportNote(sb);
        return sb.ToString();
    }

    /// <summary>
    /// Used when parsing succeeded but found no placeholder. Each pair is flattened as a decoded
    /// prefix, the key, a decoded separator and the value, and the flattened pairs become the
    /// search data.
    /// </summary>
    private string BuildNotFoundMessage(bool isGet, string searchTerm, KeyValList keyVals)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append(StringDecoder.Decode("ᒽᓑᓎᒉᓜᓎᓊᓛᓌᓑᒉᓝᓎᓛᓖᒉᓠᓊᓜᒉᓗᓘᓝᒉᓏᓘᓞᓗᓍᒗᒉᒹᓕᓎᓊᓜᓎᒉᓗᓘᓝᓎᒉᓝᓑᓊᓝᒉᓝᓑᓒᓜᑳ"));
        sb.Append(StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒉᓗᓎᓎᓍᓜᒉᓝᓘᒉᓋᓎᒉᓛᓞᓗᒉᓊᓏᓝᓎᓛᒉᓢᓘᓞᒐᓟᓎᒉᓖᓊᓍᓎᒉᓊᒉᓜᓎᓊᓛᓌᓑᒉᓊᓝᑳ"));
        sb.Append(StringDecoder.Decode("ᓝᓑᓎᒉᓜᓒᓝᓎᒉᓏᓘᓛᒉᓠᓑᓒᓌᓑᒉᓢᓘᓞᒉᓠᓊᓗᓝᒉᓝᓘᒉᓊᓍᓍᒉᓊᒉᒺᓞᓒᓌᓔᒉᒼᓎᓊᓛᓌᓑᒉᓎᓗᓝᓛᓢᒗ"));
        System.Text.StringBuilder values = new System.Text.StringBuilder();
        string value;
        foreach (DictionaryEntry entry in keyVals) {
            value = (string)entry.Value;
            values.Append(StringDecoder.Decode("ᑳᒉᒉ"));
            values.Append(entry.Key);
            values.Append(StringDecoder.Decode("ᒦ"));
            values.Append(value);
        }
        AppendDetails(sb, isGet, searchTerm, values.ToString());
        AppendSupportNote(sb);
        return sb.ToString();
    }

    /// <summary>
    /// Appends a details block: a method label chosen by isGet, the term with its length, and the
    /// search data.
    /// </summary>
    private void AppendDetails(System.Text.StringBuilder sb, bool isGet, string searchTerm, string searchData)
    {
        sb.Append(StringDecoder.Decode("ᑳᑳᒭᓎᓝᓊᓒᓕᓜᒣᑳ"));
        sb.Append(StringDecoder.Decode("ᒶᓎᓝᓑᓘᓍᒣᒉ"));
        sb.Append(isGet ? StringDecoder.Decode("ᒰᒮᒽ") : StringDecoder.Decode("ᒹᒸᒼᒽ"));
        sb.Append(StringDecoder.Decode("ᑳ"));
        sb.Append(StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒉᓝᓎᓛᓖᒣᒉ"));
        sb.Append(searchTerm);
        sb.Append(StringDecoder.Decode("ᒕᒉᓕᓎᓗᓐᓝᓑᒦ"));
        sb.Append(searchTerm.Length);
        sb.Append(StringDecoder.Decode("ᑳ"));
        sb.Append(StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒉᓜᓝᓛᓒᓗᓐᒣᒉ"));
        sb.Append(searchData);
    }

    /// <summary>
    /// Appends a fixed closing paragraph to both not-found messages.
    /// </summary>
    private void AppendSupportNote(System.Text.StringBuilder sb)
    {
        sb.Append(StringDecoder.Decode("ᑳᑳᒲᓏᒉᓢᓘᓞᒉᓌᓘᓗᓝᓒᓗᓞᓎᒉᓝᓘᒉᓜᓎᓎᒉᓝᓑᓒᓜᒉᓎᓛᓛᓘᓛᒕᒉᓙᓕᓎᓊᓜᓎᒉᓎᓖᓊᓒᓕᑳ"));
        sb.Append(StringDecoder.Decode("ᓜᓞᓙᓙᓘᓛᓝᒩ"));
        sb.Append(StringDecoder.Decode("ᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖ"));
        sb.Append(StringDecoder.Decode("ᒉᓠᓒᓝᓑᒉᓝᓑᓎᒉᓜᓎᓊᓛᓌᓑᒉᓊᓍᓍᓛᓎᓜᓜᑳ"));
        sb.Append(StringDecoder.Decode("ᓊᓗᓍᒉᓠᓎᒉᓠᓒᓕᓕᒉᓑᓎᓕᓙᒗ"));
    }

    /// <summary>
    /// Validates the trimmed name. Each stored entry whose Name equals the escaped name triggers a
    /// Yes/No prompt: No cancels, and Yes marks the entry for replacement.
    /// </summary>
    private void OnNamePageNext(object sender, WizardPageCancelEventArgs e)
    {
        itemName = NameTextbox.Text.Trim();
        string errMsg = "";
        if (itemName.Length == 0) {
            errMsg = StringDecoder.Decode("ᒽᓑᓎᒉᓗᓊᓖᓎᒉᓖᓞᓜᓝᒉᓗᓘᓝᒉᓋᓎᒉᓋᓕᓊᓗᓔ");
        } else {
            try {
                // Lock and Unlock sit in try/finally, so the list is unlocked even if a prompt
                // throws.
                entryList.Lock();
                DialogResult answer;
                foreach (QSEntry entry in entryList.Entries)
                {
                    if (EscapedEntryName.Equals(entry.Name)) {
                        answer = MessageBox.Show(this, BuildDuplicateMessage(itemName), StringDecoder.Decode("ᒽᓑᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓗᓘᓝᒉᓞᓗᓒᓚᓞᓎ"), 
                            MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                        if (answer == DialogResult.No) {
                            e.Cancel = true;
                        } else {
                            replaceExisting = true;
                        }
                    }
                }
            } finally {
                entryList.Unlock();
            }
        }

        if (errMsg.Length > 0 ) {
            MessageBox.Show(this, errMsg, StringDecoder.Decode("ᒮᓗᓝᓛᓢᒉᒮᓛᓛᓘᓛ"), 
               MessageBoxButtons.OK, MessageBoxIcon.Hand);
            e.Cancel = true;
        }

        // Runs only when the page is accepted, and sets the finish page text. The middle phrase
        // depends on replaceExisting.
        if (!e.Cancel) {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(StringDecoder.Decode("ᓂᓘᓞᒉᓑᓊᓟᓎᒉᓜᓞᓌᓌᓎᓜᓜᓏᓞᓕᓕᓢᒉᓌᓘᓖᓙᓕᓎᓝᓎᓍᒉᓝᓑᓎᒉᒺᓞᓒᓌᓔᒉᒼᓎᓊᓛᓌᓑᒉ"));
            sb.Append(StringDecoder.Decode("ᒮᓗᓝᓛᓢᒉᓠᓒᓣᓊᓛᓍᒗᒉᓀᓑᓎᓗᒉᓢᓘᓞᒉᓌᓕᓒᓌᓔᒉᒯᓒᓗᓒᓜᓑᒕᒉᓠᓎᒉᓠᓒᓕᓕᒉ"));
            if (replaceExisting) {
                sb.Append(StringDecoder.Decode("ᓛᓎᓙᓕᓊᓌᓎᒉᓝᓑᓎᒉᓎᓗᓝᓛᓢᒉᓒᓗ"));
            } else {
                sb.Append(StringDecoder.Decode("ᓊᓍᓍᒉᓝᓑᓎᒉᓎᓗᓝᓛᓢᒉᓝᓘ"));
            }
            sb.Append(StringDecoder.Decode("ᒉᓝᓑᓎᒉᓝᓘᓘᓕᓋᓊᓛᒗᒉᒹᓕᓎᓊᓜᓎᒉᓌᓑᓎᓌᓔᒉᓝᓘᒉᓜᓎᓎᒉᓝᓑᓊᓝᒉᓜᓎᓊᓛᓌᓑᒉᓠᓘᓛᓔᓜᒗ"));
            this.FinishLabel3.Text = sb.ToString();
        }
    }

    /// <summary>
    /// Wraps the name in decoded delimiters ahead of the question text.
    /// </summary>
    private string BuildDuplicateMessage(string name)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append(StringDecoder.Decode("ᒋ"));
        sb.Append(name);
        sb.Append(StringDecoder.Decode("ᒋᒉᓊᓕᓛᓎᓊᓍᓢᒉᓎᓡᓒᓜᓝᓜᒉᓊᓜᒉᓊᒉᒺᓞᓒᓌᓔᒉᒼᓎᓊᓛᓌᓑᒉᓎᓗᓝᓛᓢᒗᑳ"));
        sb.Append(StringDecoder.Decode("ᒭᓘᒉᓢᓘᓞᒉᓠᓊᓗᓝᒉᓝᓑᓒᓜᒉᓗᓎᓠᒉᓎᓗᓝᓛᓢᒉᓝᓘᒉᓛᓎᓙᓕᓊᓌᓎᒉᓒᓝᒨ"));
        return sb.ToString();
    }

    /// <summary>
    /// Appends a suffix to the base topic based on which page raised the event. The intro and
    /// finish pages share the last suffix.
    /// </summary>
    private void OnHelp(object source, EventArgs e)
    {
        string topic = StringDecoder.Decode("ᓚᓞᓒᓌᓔᓜᓎᓊᓛᓌᓑᒗᓑᓝᓖ");
        if (source == this.SearchUrlPage) {
            topic = topic + StringDecoder.Decode("ᒌᓊᓍᓍ");
        } else if (source == this.NamePage) {
            topic = topic + StringDecoder.Decode("ᒌᓗᓊᓖᓎ");
        } else {
            topic = topic + StringDecoder.Decode("ᒌᓊᓍᓍᓠᓒᓣᓊᓛᓍ");
        }
        Help.ShowHelp(this, StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒗᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖᒘᓑᓎᓕᓙᒘ") + topic, HelpNavigator.Topic);
    }

    /// <summary>
    /// Stores the escaped form of the name on the entry and marks the dialog as accepted.
    /// </summary>
    private void OnFinishPageFinish(object sender, EventArgs e)
    {
        selectedEntry.Name = EscapedEntryName;
        resultCode = DialogResult.OK;
    }

    #endregion

    #region Public Methods

    // Ok for pressed, or Cancel ?
    public DialogResult Result
    {
        // Cancel unless the Finish handler ran.
        get 
        { 
            return resultCode; 
        } 
    }

    // Get the Friendly Name from page 2
    public string EntryName
    {
        // The trimmed, unescaped name, which stays empty until the name page is accepted.
        get 
        { 
            return itemName; 
        } 
    }

    /// <summary>
    /// Doubles every occurrence of one decoded character. For example, a 5-character name
    /// containing it once becomes 6 characters long. This escaped form is also what the duplicate
    /// check compares against.
    /// </summary>
    public string EscapedEntryName
    {
        get 
        { 
            return itemName.Replace(StringDecoder.Decode("ᒏ"), StringDecoder.Decode("ᒏᒏ")); 
        } 
    }

    public QSEntry SelectedEntry
    {
        // Null if the term page was never accepted.
        get 
        { 
            return selectedEntry; 
        } 
    }

    #endregion

}
