/*
 * Runs a four-page wizard that collects a search expression and a name, checking each one when the
 * user clicks Next on its page, and builds a QSEntry from them. The expression page trims the text
 * and splits it at the first marker character. It parses the rest into a KeyValList and refuses
 * the text if parsing fails or finds no placeholder; more than one placeholder needs the user's
 * confirmation. The name page rejects a blank name and looks for an equal escaped name in the
 * shared QSEntryList while it holds its lock. Finish names the entry created earlier and sets the
 * result to OK, which callers read through GetResult and GetEntry.
 */
using System;
using System.Windows.Forms;
using System.Text;
using ActiproSoftware.Wizard;
using ZalvoTra;

/// <summary>
/// Sequence of page forms that prompt user to fill in fields that constitute Query String Entry.
/// </summary>
class QuickSearchEntryDialog : Form
{
	/// <summary>
	/// Keeps the shared entry list, which the name page checks for duplicates, and the browser tab,
	/// which supplies the current URL when an expression fails to parse.
	/// </summary>
	public QuickSearchEntryDialog(QSEntryList qsEntryList, BrowserTab helper)
	{
		_qsEntryList = qsEntryList;
		_helper = helper;

		// The page fields are null until this call creates them, so the handler wiring below must
		// come after it.
		InitializeComponent();

		// For all pages, register an event handler for "Help" button clicks
		wizardQSEntryNameIntro.HelpButtonClick += new EventHandler(wizardPage_HelpButtonClick);
		wizardQSEntryNameHelp.HelpButtonClick += new EventHandler(wizardPage_HelpButtonClick);
		wizardQSValue.HelpButtonClick += new EventHandler(wizardPage_HelpButtonClick);
		wizardQSEnd.HelpButtonClick += new EventHandler(wizardPage_HelpButtonClick);

		// For both data-collection pages, register an event handler for "Next" button clicks
		wizardQSEntryNameHelp.NextButtonClick += new WizardPageCancelEventHandler(wizardPageExpr_NextButtonClick);
		wizardQSValue.NextButtonClick += new WizardPageCancelEventHandler(wizardPageValue_NextButtonClick);
		this.wizardQSEnd.FinishButtonClick += new System.EventHandler(this.buttonWiz_FinishButtonClick);

		// Default button actions
		wizard1.FormAcceptButton = WizardAcceptButtonDefault.Show;
		wizard1.FormCancelButton = WizardCancelButtonDefault.Show;
	}

	/// <summary>
	/// Releases the designer component container only when disposing is true, then defers to the
	/// base form.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickSearchEntryDialog));
        this.wizard1 = new ActiproSoftware.Wizard.Wizard();
        this.wizardQSEntryNameIntro = new ActiproSoftware.Wizard.WizardWelcomePage();
        this.labelWelcome2 = new System.Windows.Forms.Label();
        this.labelWelcome1 = new System.Windows.Forms.Label();
        this.label379 = new System.Windows.Forms.Label();
        this.labelIntroGoal_Body = new System.Windows.Forms.Label();
        this.labelIntroGoal_Heading = new System.Windows.Forms.Label();
        this.labelIntroTitle = new System.Windows.Forms.Label();
        this.wizardQSEntryNameHelp = new ActiproSoftware.Wizard.WizardPage();
        this.textboxPosExprHelpQSName = new System.Windows.Forms.TextBox();
        this.label379a = new System.Windows.Forms.Label();
        this.labelHelp = new System.Windows.Forms.Label();
        this.wizardQSValue = new ActiproSoftware.Wizard.WizardPage();
        this.labelTestTitle = new System.Windows.Forms.Label();
        this.textboxValQSValue = new System.Windows.Forms.TextBox();
        this.labelTextReplacement = new System.Windows.Forms.Label();
        this.wizardQSEnd = new ActiproSoftware.Wizard.WizardWelcomePage();
        this.labelPageTypeValues = new System.Windows.Forms.Label();
        this.labelWelcomeTitle = new System.Windows.Forms.Label();
        this.labelWelcomeLine = new System.Windows.Forms.Label();
        this.wizard1.SuspendLayout();
        this.wizardQSEntryNameIntro.SuspendLayout();
        this.wizardQSEntryNameHelp.SuspendLayout();
        this.wizardQSValue.SuspendLayout();
        this.wizardQSEnd.SuspendLayout();
        this.SuspendLayout();
        // 
        // wizard1
        // 
        this.wizard1.BackButtonBackColor = System.Drawing.SystemColors.Control;
        this.wizard1.ButtonFlatStyle = System.Windows.Forms.FlatStyle.System;
        this.wizard1.CancelButtonBackColor = System.Drawing.SystemColors.Control;
        this.wizard1.Controls.Add(this.wizardQSEntryNameIntro);
        this.wizard1.Controls.Add(this.wizardQSEntryNameHelp);
        this.wizard1.Controls.Add(this.wizardQSValue);
        this.wizard1.Controls.Add(this.wizardQSEnd);
        this.wizard1.FinishButtonBackColor = System.Drawing.SystemColors.Control;
        this.wizard1.HeaderImage = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒗᒱᓎᓊᓍᓎᓛᒲᓖᓊᓐᓎ"))));
        this.wizard1.HelpButtonBackColor = System.Drawing.SystemColors.Control;
        this.wizard1.Location = new System.Drawing.Point(0, 0);
        this.wizard1.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍ");
        this.wizard1.NextButtonBackColor = System.Drawing.SystemColors.Control;
        this.wizard1.PageCaptionFont = new System.Drawing.Font(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.wizard1.Pages.AddRange(new ActiproSoftware.Wizard.WizardPage[] {
            this.wizardQSEntryNameIntro,
            this.wizardQSEntryNameHelp,
            this.wizardQSValue,
            this.wizardQSEnd});
        this.wizard1.Size = new System.Drawing.Size(472, 288);
        this.wizard1.TabIndex = 0;
        // 
        // wizardQSEntryNameIntro
        // 
        this.wizardQSEntryNameIntro.BackColor = System.Drawing.SystemColors.Window;
        this.wizardQSEntryNameIntro.CancelButtonEnabled = ActiproSoftware.Wizard.WizardButtonEnabledDefault.False;
        this.wizardQSEntryNameIntro.Controls.Add(this.labelWelcome2);
        this.wizardQSEntryNameIntro.Controls.Add(this.labelWelcome1);
        this.wizardQSEntryNameIntro.Controls.Add(this.label379);
        this.wizardQSEntryNameIntro.Controls.Add(this.labelIntroGoal_Body);
        this.wizardQSEntryNameIntro.Controls.Add(this.labelIntroGoal_Heading);
        this.wizardQSEntryNameIntro.Controls.Add(this.labelIntroTitle);
        this.wizardQSEntryNameIntro.IsInteriorPage = false;
        this.wizardQSEntryNameIntro.Location = new System.Drawing.Point(0, 0);
        this.wizardQSEntryNameIntro.Name = StringDecoder.Decode("ᓙᓐᓀᓎᓕᓌᓘᓖᓎ");
        this.wizardQSEntryNameIntro.PageCaption = "";
        this.wizardQSEntryNameIntro.PageDescription = "";
        this.wizardQSEntryNameIntro.PageTitleBarText = StringDecoder.Decode("ᒷᓎᓠᒉᓀᓒᓣᓊᓛᓍᒉᒹᓊᓐᓎ");
        this.wizardQSEntryNameIntro.Size = new System.Drawing.Size(472, 250);
        this.wizardQSEntryNameIntro.TabIndex = 19;
        this.wizardQSEntryNameIntro.WatermarkImage = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Decode("ᓙᓐᓀᓎᓕᓌᓘᓖᓎᒗᓀᓊᓝᓎᓛᓖᓊᓛᓔᒲᓖᓊᓐᓎ"))));
        this.wizardQSEntryNameIntro.WatermarkImageLocation = new System.Drawing.Point(30, 16);
        this.wizardQSEntryNameIntro.WatermarkImageSize = new System.Drawing.Size(96, 96);
        this.wizardQSEntryNameIntro.WatermarkWidth = 156;
        // 
        // labelWelcome2
        // 
        this.labelWelcome2.Font = new System.Drawing.Font(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelWelcome2.Location = new System.Drawing.Point(176, 136);
        this.labelWelcome2.Name = StringDecoder.Decode("ᓕᓋᓕᓀᓎᓕᓌᓘᓖᓎᒞ");
        this.labelWelcome2.Size = new System.Drawing.Size(280, 72);
        this.labelWelcome2.TabIndex = 0;
        this.labelWelcome2.Text = StringDecoder.Decode("ᒽᓑᓒᓜᒉᓠᓒᓣᓊᓛᓍᒉᓛᓎᓚᓞᓒᓛᓎᓜᒉᓢᓘᓞᒉᓝᓘᒉᓖᓘᓍᓒᓏᓢᒉᓊᓗᒉᓒᓗᓝᓎᓛᓗᓎᓝᒉᒾᒻᒵᒗᒉᒲᓏᒉᓢᓘᓞᒉᓠᓘᓞᓕᓍᒉᓕᓒᓔᓎᒉᓝᓑᓒᓜᒉᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒉᓝᓘᒉᓋᓎᒉᓎᓡᓝᓛᓊᓌᓝᓎᓍᒉᓊᓞᓝᓘᓖᓊᓝᓒᓌᓊᓕᓕᓢᒕᒉᓙᓕᓎᓊᓜᓎᒉᓌᓕᓒᓌᓔᒉᒬᓊᓗᓌᓎᓕᒉᓊᓗᓍᒉᓞᓜᓎᒉᓝᓑᓎᒉᓊᓕᓝᓎᓛᓗᓊᓝᓎᒉᓗᓘᓗᒖᓝᓎᓖᓙᓕᓊᓝᓎᒉᒪᓍᓍᒘᒮᓍᓒᓝᒉᓘᓙᓝᓒᓘᓗᒉᓒᓗᓜᓝᓎᓊᓍᒗ");
        // 
        // labelWelcome1
        // 
        this.labelWelcome1.Font = new System.Drawing.Font(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelWelcome1.Location = new System.Drawing.Point(176, 120);
        this.labelWelcome1.Name = StringDecoder.Decode("ᓕᓋᓕᓀᓎᓕᓌᓘᓖᓎᒝ");
        this.labelWelcome1.Size = new System.Drawing.Size(100, 23);
        this.labelWelcome1.TabIndex = 0;
        this.labelWelcome1.Text = StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᒷᓘᓝᓎᒣ");
        // 
        // label379
        // 
        this.label379.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label379.AutoSize = true;
        this.label379.Location = new System.Drawing.Point(178, 216);
        this.label379.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᓀᓎᓕᓌᓘᓖᓎᒷᓎᓡᓝ");
        this.label379.Size = new System.Drawing.Size(120, 13);
        this.label379.TabIndex = 0;
        this.label379.Text = StringDecoder.Decode("ᒽᓘᒉᓌᓘᓗᓝᓒᓗᓞᓎᒕᒉᓌᓕᓒᓌᓔᒉᒷᓎᓡᓝᒗ");
        // 
        // labelIntroGoal_Body
        // 
        this.labelIntroGoal_Body.Location = new System.Drawing.Point(176, 69);
        this.labelIntroGoal_Body.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᓀᓎᓕᓌᓘᓖᓎᒜ");
        this.labelIntroGoal_Body.Size = new System.Drawing.Size(280, 43);
        this.labelIntroGoal_Body.TabIndex = 0;
        this.labelIntroGoal_Body.Text = StringDecoder.Decode("ᒽᓑᓎᒉᒺᓞᓒᓌᓔᒉᒼᓎᓊᓛᓌᓑᒉᒽᓎᓖᓙᓕᓊᓝᓎᒉᓀᓒᓣᓊᓛᓍᒉᓕᓎᓝᓜᒉᓢᓘᓞᒉᓊᓍᓍᒉᓘᓛᒉᓛᓎᓙᓕᓊᓌᓎᒉᓊᒉᒺᓞᓒᓌᓔᒉᒼᓎᓊᓛᓌᓑᒉᓝᓘᓘᓕᓋᓊᓛᒉᓎᓗᓝᓛᓢᒗ");
        // 
        // labelIntroGoal_Heading
        // 
        this.labelIntroGoal_Heading.Font = new System.Drawing.Font(StringDecoder.Decode("ᒿᓎᓛᓍᓊᓗᓊ"), 12F, System.Drawing.FontStyle.Bold);
        this.labelIntroGoal_Heading.Location = new System.Drawing.Point(160, 13);
        this.labelIntroGoal_Heading.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᓀᓎᓕᓌᓘᓖᓎᒚ");
        this.labelIntroGoal_Heading.Size = new System.Drawing.Size(304, 19);
        this.labelIntroGoal_Heading.TabIndex = 0;
        this.labelIntroGoal_Heading.Text = StringDecoder.Decode("ᓀᓎᓕᓌᓘᓖᓎᒉᓝᓘᒉᓝᓑᓎ");
        this.labelIntroGoal_Heading.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // labelIntroTitle
        // 
        this.labelIntroTitle.Font = new System.Drawing.Font(StringDecoder.Decode("ᒿᓎᓛᓍᓊᓗᓊ"), 12F, System.Drawing.FontStyle.Bold);
        this.labelIntroTitle.Location = new System.Drawing.Point(160, 32);
        this.labelIntroTitle.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᓀᓎᓕᓌᓘᓖᓎᒛ");
        this.labelIntroTitle.Size = new System.Drawing.Size(304, 24);
        this.labelIntroTitle.TabIndex = 0;
        this.labelIntroTitle.Text = StringDecoder.Decode("ᒺᓞᓒᓌᓔᒉᒼᓎᓊᓛᓌᓑᒉᒽᓎᓖᓙᓕᓊᓝᓎᒉᓀᓒᓣᓊᓛᓍ");
        this.labelIntroTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // wizardQSEntryNameHelp
        // 
        this.wizardQSEntryNameHelp.Controls.Add(this.textboxPosExprHelpQSName);
        this.wizardQSEntryNameHelp.Controls.Add(this.label379a);
        this.wizardQSEntryNameHelp.Controls.Add(this.labelHelp);
        this.wizardQSEntryNameHelp.Location = new System.Drawing.Point(17, 82);
        this.wizardQSEntryNameHelp.Name = StringDecoder.Decode("ᓙᓐᒼᓎᓝᓞᓙ");
        this.wizardQSEntryNameHelp.PageCaption = StringDecoder.Decode("ᒼᓒᓝᓎᒉᒼᓎᓊᓛᓌᓑᒉᒽᓎᓖᓙᓕᓊᓝᓎᒉᒼᓎᓝᓞᓙ");
        this.wizardQSEntryNameHelp.PageDescription = StringDecoder.Decode("ᒪᒉᓝᓎᓖᓙᓕᓊᓝᓒᓣᓎᓍᒉᓜᓎᓊᓛᓌᓑᒉᒾᒻᒵᒉᓒᓜᒉᓗᓎᓎᓍᓎᓍᒗ");
        this.wizardQSEntryNameHelp.PageTitleBarText = "Query String Parameter Wizard";
        this.wizardQSEntryNameHelp.Size = new System.Drawing.Size(438, 147);
        this.wizardQSEntryNameHelp.TabIndex = 14;
        // 
        // textboxPosExprHelpQSName
        // 
        this.textboxPosExprHelpQSName.Location = new System.Drawing.Point(104, 60);
        this.textboxPosExprHelpQSName.Name = StringDecoder.Decode("ᓝᓋᒼᓎᓊᓛᓌᓑᒽᓎᓖᓙᓕᓊᓝᓎ");
        this.textboxPosExprHelpQSName.Size = new System.Drawing.Size(324, 20);
        this.textboxPosExprHelpQSName.TabIndex = 3;
        // 
        // label379a
        // 
        this.label379a.Location = new System.Drawing.Point(8, 48);
        this.label379a.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒼᓎᓝᓞᓙᒼᓎᓊᓛᓌᓑᒽᓎᓛᓖ");
        this.label379a.Size = new System.Drawing.Size(96, 48);
        this.label379a.TabIndex = 0;
        this.label379a.Text = StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒉᒾᒻᒵᒉᓠᓒᓝᓑᒉᓙᓕᓊᓌᓎᓑᓘᓕᓍᓎᓛᒣ");
        this.label379a.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // labelHelp
        // 
        this.labelHelp.Location = new System.Drawing.Point(8, 8);
        this.labelHelp.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒼᓎᓝᓞᓙᒚ");
        this.labelHelp.Size = new System.Drawing.Size(416, 32);
        this.labelHelp.TabIndex = 0;
        this.labelHelp.Text = StringDecoder.Decode("ᒪᒉᓝᓎᓖᓙᓕᓊᓝᓒᓣᓎᓍᒉᓜᓎᓊᓛᓌᓑᒉᒾᒻᒵᒉᓒᓜᒉᓗᓎᓎᓍᓎᓍᒗᒉᒹᓕᓎᓊᓜᓎᒉᓞᓜᓎᒉᒎᒎᒎᒉᓊᓜᒉᓝᓑᓎᒉᓙᓕᓊᓌᓎᓑᓘᓕᓍᓎᓛᒉᓏᓘᓛᒉᓝᓑᓎᒉᓜᓎᓊᓛᓌᓑᒉᓚᓞᓎᓛᓢᒗ");
        // 
        // wizardQSValue
        // 
        this.wizardQSValue.Controls.Add(this.labelTestTitle);
        this.wizardQSValue.Controls.Add(this.textboxValQSValue);
        this.wizardQSValue.Controls.Add(this.labelTextReplacement);
        this.wizardQSValue.Location = new System.Drawing.Point(17, 82);
        this.wizardQSValue.Name = StringDecoder.Decode("ᓙᓐᒷᓊᓖᓎ");
        this.wizardQSValue.PageCaption = StringDecoder.Decode("ᒼᓎᓊᓛᓌᓑᒉᒷᓊᓖᓎ");
        this.wizardQSValue.PageDescription = StringDecoder.Decode("ᒪᒉᓗᓊᓖᓎᒉᓒᓜᒉᓗᓎᓎᓍᓎᓍᒉᓝᓘᒉᓛᓎᓙᓛᓎᓜᓎᓗᓝᒉᓝᓑᓒᓜᒉᓜᓒᓝᓎᒉᓜᓎᓊᓛᓌᓑᒗ");
        this.wizardQSValue.PageTitleBarText = "Query String Parameter Wizard";
        this.wizardQSValue.Size = new System.Drawing.Size(438, 147);
        this.wizardQSValue.TabIndex = 20;
        // 
        // labelTestTitle
        // 
        this.labelTestTitle.Location = new System.Drawing.Point(8, 8);
        this.labelTestTitle.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒷᓊᓖᓎᒚ");
        this.labelTestTitle.Size = new System.Drawing.Size(384, 32);
        this.labelTestTitle.TabIndex = 0;
        this.labelTestTitle.Text = StringDecoder.Decode("ᒽᓑᓎᒉᓜᓎᓊᓛᓌᓑᒉᓑᓊᓜᒉᓋᓎᓎᓗᒉᓜᓞᓌᓌᓎᓜᓜᓏᓞᓕᓕᓢᒉᓌᓘᓗᓏᓒᓐᓞᓛᓎᓍᒗᒉᓀᓎᒉᓗᓘᓠᒉᓗᓎᓎᓍᒉᓊᒉᓗᓊᓖᓎᒉᓝᓘᒉᓛᓎᓙᓛᓎᓜᓎᓗᓝᒉᓝᓑᓒᓜᒉᓜᓎᓊᓛᓌᓑᒉᓒᓗᒉᓝᓑᓎᒉᒺᓞᓒᓌᓔᒉᒼᓎᓊᓛᓌᓑᒉᓍᓛᓘᓙᒖᓍᓘᓠᓗᒗ");
        // 
        // textboxValQSValue
        // 
        this.textboxValQSValue.Location = new System.Drawing.Point(56, 48);
        this.textboxValQSValue.Name = StringDecoder.Decode("ᓝᓋᒷᓊᓖᓎ");
        this.textboxValQSValue.Size = new System.Drawing.Size(136, 20);
        this.textboxValQSValue.TabIndex = 1;
        // 
        // labelTextReplacement
        // 
        this.labelTextReplacement.Location = new System.Drawing.Point(8, 48);
        this.labelTextReplacement.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒷᓊᓖᓎ");
        this.labelTextReplacement.Size = new System.Drawing.Size(40, 23);
        this.labelTextReplacement.TabIndex = 0;
        this.labelTextReplacement.Text = StringDecoder.Decode("ᒷᓊᓖᓎᒣ");
        this.labelTextReplacement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // wizardQSEnd
        // 
        this.wizardQSEnd.BackColor = System.Drawing.SystemColors.Window;
        this.wizardQSEnd.CancelButtonEnabled = ActiproSoftware.Wizard.WizardButtonEnabledDefault.False;
        this.wizardQSEnd.Controls.Add(this.labelPageTypeValues);
        this.wizardQSEnd.Controls.Add(this.labelWelcomeTitle);
        this.wizardQSEnd.Controls.Add(this.labelWelcomeLine);
        this.wizardQSEnd.FinishButtonEnabled = ActiproSoftware.Wizard.WizardButtonEnabledDefault.Default;
        this.wizardQSEnd.IsInteriorPage = false;
        this.wizardQSEnd.Location = new System.Drawing.Point(0, 0);
        this.wizardQSEnd.Name = StringDecoder.Decode("ᓙᓐᒬᓘᓖᓙᓕᓎᓝᓒᓘᓗ");
        this.wizardQSEnd.NextButtonVisible = false;
        this.wizardQSEnd.PageCaption = "";
        this.wizardQSEnd.PageDescription = "";
        this.wizardQSEnd.PageTitleBarText = StringDecoder.Decode("ᒷᓎᓠᒉᓀᓒᓣᓊᓛᓍᒉᒹᓊᓐᓎ");
        this.wizardQSEnd.Size = new System.Drawing.Size(472, 250);
        this.wizardQSEnd.TabIndex = 21;
        this.wizardQSEnd.WatermarkImage = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Decode("ᓙᓐᒬᓘᓖᓙᓕᓎᓝᓒᓘᓗᒗᓀᓊᓝᓎᓛᓖᓊᓛᓔᒲᓖᓊᓐᓎ"))));
        this.wizardQSEnd.WatermarkImageLocation = new System.Drawing.Point(30, 16);
        this.wizardQSEnd.WatermarkImageSize = new System.Drawing.Size(96, 96);
        this.wizardQSEnd.WatermarkWidth = 156;
        // 
        // labelPageTypeValues
        // 
        this.labelPageTypeValues.Location = new System.Drawing.Point(178, 69);
        this.labelPageTypeValues.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒬᓘᓖᓙᓕᓎᓝᓒᓘᓗᒜ");
        this.labelPageTypeValues.Size = new System.Drawing.Size(270, 139);
        this.labelPageTypeValues.TabIndex = 1;
        // 
        // labelWelcomeTitle
        // 
        this.labelWelcomeTitle.BackColor = System.Drawing.SystemColors.Window;
        this.labelWelcomeTitle.Font = new System.Drawing.Font(StringDecoder.Decode("ᒿᓎᓛᓍᓊᓗᓊ"), 12F, System.Drawing.FontStyle.Bold);
        this.labelWelcomeTitle.Location = new System.Drawing.Point(160, 16);
        this.labelWelcomeTitle.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒬᓘᓖᓙᓕᓎᓝᓒᓘᓗᒚ");
        this.labelWelcomeTitle.Size = new System.Drawing.Size(304, 19);
        this.labelWelcomeTitle.TabIndex = 0;
        this.labelWelcomeTitle.Text = StringDecoder.Decode("ᒬᓘᓖᓙᓕᓎᓝᓒᓗᓐᒉᓝᓑᓎ");
        this.labelWelcomeTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // labelWelcomeLine
        // 
        this.labelWelcomeLine.BackColor = System.Drawing.SystemColors.Window;
        this.labelWelcomeLine.Font = new System.Drawing.Font(StringDecoder.Decode("ᒿᓎᓛᓍᓊᓗᓊ"), 12F, System.Drawing.FontStyle.Bold);
        this.labelWelcomeLine.Location = new System.Drawing.Point(160, 40);
        this.labelWelcomeLine.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒬᓘᓖᓙᓕᓎᓝᓒᓘᓗᒛ");
        this.labelWelcomeLine.Size = new System.Drawing.Size(304, 19);
        this.labelWelcomeLine.TabIndex = 0;
        this.labelWelcomeLine.Text = StringDecoder.Decode("ᒺᓞᓒᓌᓔᒉᒼᓎᓊᓛᓌᓑᒉᒽᓎᓖᓙᓕᓊᓝᓎᒉᓀᓒᓣᓊᓛᓍ");
        this.labelWelcomeLine.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // QuickSearchEntryDialog
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(470, 288);
        this.Controls.Add(this.wizard1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringDecoder.Decode("ᒭᓕᓐᒪᓍᓍᒺᒼᒽᓎᓖᓙᓕᓊᓝᓎ");
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringDecoder.Decode("ᒺᓞᓒᓌᓔᒉᒼᓎᓊᓛᓌᓑᒉᒽᓎᓖᓙᓕᓊᓝᓎᒉᓀᓒᓣᓊᓛᓍ");
        this.wizard1.ResumeLayout(false);
        this.wizard1.PerformLayout();
        this.wizardQSEntryNameIntro.ResumeLayout(false);
        this.wizardQSEntryNameIntro.PerformLayout();
        this.wizardQSEntryNameHelp.ResumeLayout(false);
        this.wizardQSEntryNameHelp.PerformLayout();
        this.wizardQSValue.ResumeLayout(false);
        this.wizardQSValue.PerformLayout();
        this.wizardQSEnd.ResumeLayout(false);
        this.ResumeLayout(false);

	}
	#endregion

	/// <summary>
	/// User clicked "Next" button on the expression "wizard page"
	/// </summary>
	private void wizardPageExpr_NextButtonClick(object sender, WizardPageCancelEventArgs e)
	{
		// Check user-supplied entry and assure it's a well formed expression
		_strQSExpr = textboxPosExprHelpQSName.Text.Trim();
		// An empty message means no error; any text left here at the end shows an error box and
		// cancels the move to the next page.
		string messageBoxText = "";
		if (_strQSExpr.Length == 0)
			messageBoxText = StringDecoder.Decode("ᒪᒉᓜᓎᓊᓛᓌᓑᒉᓝᓎᓖᓙᓕᓊᓝᓎᒉᓒᓜᒉᓗᓎᓎᓍᓎᓍᒗ");
		else
		{
			// Do a preliminary parse of this expression

			string textBeforeParam;
			KeyValList keyValList;
			// Returns false when the marker character is missing or when KeyValList.fill throws.
			bool bRes = preliminaryParse(_strQSExpr, StringDecoder.Decode("ᒎᒎᒎ"), out textBeforeParam, out keyValList);
			if (!bRes)
			{	
				// The tab's current URL is handed to the message builder as a possible expression.
				string potentialQSExpr = _helper.GetLocationUrl();

				messageBoxText = getBadExprMessage(true, _strQSExpr, potentialQSExpr);
			}
			else 
			{
				// A parse can succeed and still find no placeholder, which is refused with its own
				// message.
				if (keyValList.CountPlaceholders == 0)
				{
					// No placeholder was found, so the entry is refused
					messageBoxText = getBadExprMessage(true, _strQSExpr, keyValList);
				}
				else 
				{
					// Several placeholders must be confirmed by the user
					if (keyValList.CountPlaceholders > 1)
						bRes = promptPlaceholder(keyValList.CountPlaceholders);

					// bRes stays true for a single placeholder, or is the user's answer when there
					// are several. For example, with 2 placeholders and a No answer, navigation is
					// cancelled and _qsEntry keeps whatever value it had before.
					if (bRes)
						_qsEntry = new QSEntry(textBeforeParam, keyValList);
					else
						e.Cancel = true;	// cancel event on user Cancel button click

				}
			}
		}

		// Is there anything to display to the user as an error message?
		if (messageBoxText.Length != 0)
		{
			string caption = StringDecoder.Decode("ᒬᓘᓗᓏᓒᓐᓞᓛᓊᓝᓒᓘᓗᒉᒮᓛᓛᓘᓛ");
			MessageBox.Show(this, messageBoxText, caption,	MessageBoxButtons.OK, MessageBoxIcon.Error);
			// Setting Cancel keeps the wizard on the expression page so the user can edit the
			// text.
			e.Cancel = true;	// cancel event on user Cancel button click
		}
	}


	/// <summary>
	/// Preliminary parse of a value string looking for the parameter marker
	/// </summary>
	/// 
	/// <param name="strValue">String to be examined</param>	
	/// <param name="textBeforeParam">On successful return: The portion of strValue preceeding the first marker</param>	
	/// <param name="keyValList">On successful return: List of key/val pairs</param>	
	private bool preliminaryParse(string strValue, string valueDelim, out string textBeforeParam, out KeyValList keyValList)
	{
		// Both out parameters must be assigned before the early return below.
		textBeforeParam = "";
		keyValList = null;

		// Ensure that it contains the marker.

		int qQuotePos = strValue.IndexOf(StringDecoder.Decode("ᒨ"));
		if (qQuotePos == -1)
		{
			// Let the higher functions recognize this condition and adapt to it.
			return false;
		}

		// The marker itself is dropped. For example, with the marker at index 5 of a 12-character
		// string, textBeforeParam is characters 0–4 and the parsed remainder is the 6 characters
		// from index 6 on.
		textBeforeParam = strValue.Substring(0, qQuotePos);
		strValue = strValue.Substring(qQuotePos + 1);

		// Parses only the text after the marker into the key/value list.
		return preliminaryParse(strValue, valueDelim, out keyValList);
	}

	/// <summary>
	/// Preliminary parse - create a a KeyValList that we can then see how many params have been entered
	/// </summary>
	/// 
	/// <param name="strValue">String to be examined</param>	
	/// <param name="keyValList">On successful return: List of key/val pairs</param>	
	private bool preliminaryParse(string strValue, string valueDelim, out KeyValList keyValList)
	{
		keyValList = null;
		try 
		{
			// Any exception from fill is logged with its message and the input text, and is turned
			// into a false return with a null list.
			keyValList = new KeyValList();
			keyValList.fill(strValue, valueDelim);
		}
		catch (Exception ex)
		{
			Logger.LogError(StringDecoder.Decode("ᒰᓎᓝᒴᓎᓢᒿᓊᓕᒵᓒᓜᓝᒣᒉ") + ex.Message + StringDecoder.Decode("ᒕᒉᓍᓊᓝᓊᒦ") + strValue);
			keyValList = null;
			return false;
		}

		return true;
	}

	/// <summary>
	/// Ask the user whether he is sure he wants multiple placeholders
	/// </summary>
	private bool promptPlaceholder(int count)
	{
		// The message starts with the placeholder count and continues with two fixed lines of
		// text.
		StringBuilder sb = new StringBuilder();
		sb.Append(count);
		sb.Append(StringDecoder.Decode("ᒉᓒᓗᓜᓝᓊᓗᓌᓎᓜᒉᓘᓏᒉᓝᓑᓎᒉᓙᓕᓊᓌᓎᓑᓘᓕᓍᓎᓛᒉᓠᓎᓛᓎᒉᓏᓘᓞᓗᓍᒗᑳᑳ"));
		sb.Append(StringDecoder.Decode("ᒹᓛᓘᓌᓎᓎᓍᒉᓠᓒᓝᓑᒉᓌᓘᓗᓏᓒᓐᓞᓛᓊᓝᓒᓘᓗᒨᑳ"));

		DialogResult ret = MessageBox.Show(sb.ToString() , StringDecoder.Decode("ᒶᓞᓕᓝᓒᓙᓕᓎᒉᓙᓕᓊᓌᓎᓑᓘᓕᓍᓎᓛᓜᒉᓏᓘᓞᓗᓍ"), 
            MessageBoxButtons.YesNo, MessageBoxIcon.Question);

		// Only a Yes answer counts as confirmation; No returns false.
		return ((ret == DialogResult.Yes) ? true : false);
	}
	
	/// <summary>
	/// Get message to be displayed to the user indicating bad syntax in the expression text
	/// </summary>
	private string getBadExprMessage(bool bParseCriticalFailure, string strValue, string potentialQSExpr)
	{
		StringBuilder sb = new StringBuilder();
		sb.Append(StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓟᓎᓛᓒᓏᓢᒉᓝᓑᓊᓝᒉᓝᓑᓎᒉᓝᓎᓖᓙᓕᓊᓝᓒᓣᓎᓍᒉᒾᒻᒵᒉᓒᓜᒉᓌᓘᓛᓛᓎᓌᓝᒗᑳ"));
		getBadExprMessageParts(sb);
		return sb.ToString();
	}

	/// <summary>
	/// Get message to be displayed to the user indicating that the expression holds no placeholder
	/// </summary>
	private string getBadExprMessage(bool bParseCriticalFailure, string strValue, KeyValList potentialQSExpr)
	{
		StringBuilder sb = new StringBuilder();
		sb.Append(StringDecoder.Decode("ᒽᓑᓎᒉᓙᓕᓊᓌᓎᓑᓘᓕᓍᓎᓛᒉᓠᓊᓜᒉᓗᓘᓝᒉᓏᓘᓞᓗᓍᒗᑳ"));
		getBadExprMessageParts(sb);
		return sb.ToString();
	}

	/// <summary>
	/// Shared closing text that both bad-expression messages append after their own first line.
	/// </summary>
	private void getBadExprMessageParts(StringBuilder sb)
	{
		sb.Append(StringDecoder.Decode("ᑳᒹᓕᓎᓊᓜᓎᒉᓌᓑᓎᓌᓔᒉᓝᓑᓎᒉᓘᓗᓕᓒᓗᓎᒉᓍᓘᓌᓞᓖᓎᓗᓝᓊᓝᓒᓘᓗᒉᓘᓛᒉᓎᓖᓊᓒᓕᑳ"));
		sb.Append(StringDecoder.Decode("ᓜᓞᓙᓙᓘᓛᓝᒩ"));
		sb.Append(StringDecoder.Decode("ᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖ"));
		sb.Append(StringDecoder.Decode("ᒉᓠᓒᓝᓑᒉᓝᓑᓎᒉᓜᓎᓊᓛᓌᓑᒉᓝᓎᓖᓙᓕᓊᓝᓎᒗ"));
	}

	// Show the help topic for the page whose Help button was clicked
	void wizardPage_HelpButtonClick(object sender, System.EventArgs e)
	{
		// The help topic is chosen by comparing the sender with each page. The intro and end pages
		// both fall through to the final branch.
		string sHPage = StringDecoder.Decode("ᓚᓞᓒᓌᓔᓜᓎᓊᓛᓌᓑᒗᓑᓝᓖ");
		if (sender == wizardQSEntryNameHelp)
			sHPage += StringDecoder.Decode("ᒌᓊᓍᓍᓝᓎᓖᓙᓕᓊᓝᓎ");
		else if (sender == wizardQSValue)
			sHPage += StringDecoder.Decode("ᒌᓊᓍᓍᓝᓎᓖᓙᓕᓊᓝᓎᓗᓊᓖᓎ");
		else
			sHPage += StringDecoder.Decode("ᒌᓊᓍᓍᓝᓎᓖᓙᓕᓊᓝᓎᓠᓒᓣᓊᓛᓍ");
		
		// The topic suffix is appended to a fixed help base address and opened as a topic.
		Help.ShowHelp(this, StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒗᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖᒘᓑᓎᓕᓙᒘ") + sHPage, HelpNavigator.Topic); 

	}

	// Process relevant info that was set in the last page
	private void buttonWiz_FinishButtonClick(object sender, System.EventArgs e)
	{
		// Depends on _qsEntry having been created by the expression page's Next handler; the name
		// comes from the value page's trimmed text.
		_qsEntry.Name = GetEscapedName();
		// _wizardResult stays at its Cancel default unless Finish is reached.
		_wizardResult = DialogResult.OK;
	}

	/// <summary>
	/// Get the Wizard result
	/// </summary>
	/// 
	/// <returns>Wizard Cancel or OK result</returns>
	public DialogResult GetResult()
	{
		return _wizardResult;
	}

	/// <summary>
	/// Get the entry name as typed by the user
	/// </summary>
	public string GetRawName()
	{
		// Returns the trimmed value-page text without escaping.
		return _strQSValue;
	}

	/// <summary>
	/// Get the entry name, escaped as appropriate
	/// </summary>
	/// 
	/// <returns>Name, being the text entered by user, with the escape character doubled</returns>
	public string GetEscapedName()
	{
		// Doubles each occurrence of the escape character, so every occurrence lengthens the
		// result by one; one occurrence becomes two.
		return _strQSValue.Replace(StringDecoder.Decode("ᒏ"), StringDecoder.Decode("ᒏᒏ"));
	}
	
	/// <summary>
	/// Get object retaining information from Wizard user input
	/// </summary>
	/// 
	/// <returns>Reference to QSEntry object</returns>
	public QSEntry GetEntry()
	{
		return _qsEntry;
	}


	/// <summary>
	/// Get message asking the user whether an existing entry of the same name should be replaced
	/// </summary>
	private string getEntryConfimationMessage(string strValueCreatedByWizard)
	{
		StringBuilder sb = new StringBuilder();
		sb.Append(StringDecoder.Decode("ᒋ"));
		sb.Append(strValueCreatedByWizard);
		sb.Append(StringDecoder.Decode("ᒋᒉᓊᓕᓛᓎᓊᓍᓢᒉᓎᓡᓒᓜᓝᓜᒉᓊᓜᒉᓊᒉᒺᓞᓒᓌᓔᒉᒼᓎᓊᓛᓌᓑᒉᓎᓗᓝᓛᓢᒗᑳ"));
		sb.Append(StringDecoder.Decode("ᒭᓘᒉᓢᓘᓞᒉᓠᓊᓗᓝᒉᓝᓑᓒᓜᒉᓗᓎᓠᒉᓎᓗᓝᓛᓢᒉᓝᓘᒉᓛᓎᓙᓕᓊᓌᓎᒉᓒᓝᒨ"));

		return sb.ToString();
	}

	private void wizardPageValue_NextButtonClick(object sender, WizardPageCancelEventArgs e)
	{
		// Stored before validation because Finish and GetEscapedName read this field later.
		_strQSValue = textboxValQSValue.Text.Trim();
		{
			string messageBoxText = "";
			if (_strQSValue.Length == 0)
			{
				messageBoxText = StringDecoder.Decode("ᒽᓑᓎᒉᓗᓊᓖᓎᒉᓖᓞᓜᓝᒉᓗᓘᓝᒉᓋᓎᒉᓋᓕᓊᓗᓔ");
			}
			else 
			{
				// Check the existing entries for this name.  If there is a match, ask the user whether
				// to replace it; if the user declines, stay on this page.

				_wasLocalizationQuerySegmentAlreadyInXML = false;
				// The list is locked only while its entries are enumerated, and finally releases
				// it even if a message box or comparison throws.
				try 
				{
					_qsEntryList.Lock();
					foreach (QSEntry qsEntry in _qsEntryList.Entries)
					{
						// Compares the escaped form, because Finish stores escaped names on
						// entries.
						if (GetEscapedName().Equals(qsEntry.Name))
						{
							DialogResult retv = MessageBox.Show(this, getEntryConfimationMessage(_strQSValue), 
								StringDecoder.Decode("ᒽᓑᓎᒉᓗᓊᓖᓎᒉᓒᓜᒉᓗᓘᓝᒉᓞᓗᓒᓚᓞᓎ"), 
								MessageBoxButtons.YesNo, MessageBoxIcon.Error);
							// Answering No cancels navigation. The loop continues afterwards, so
							// each further matching entry asks again.
							if (retv == DialogResult.No)
							{
								e.Cancel = true;	// cancel event on user Cancel button click
							}
							else
							{
								// Yes records that an existing entry will be replaced, which
								// changes the wording on the end page.
								_wasLocalizationQuerySegmentAlreadyInXML = true;
							}
						}
					}
				}
				finally 
				{
					_qsEntryList.Unlock();
				}
			}

			// A blank name is reported here and keeps the wizard on this page.
			if (messageBoxText.Length > 0)
			{
				string caption = StringDecoder.Decode("ᒮᓗᓝᓛᓢᒉᒮᓛᓛᓘᓛ");
				MessageBox.Show(this, messageBoxText, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Cancel = true;	// cancel event on user Cancel button click
			}
			// The end-page text is built only when navigation proceeds, so it always reflects the
			// latest name check.
			if (e.Cancel == false)
			{
				// Text of the end page, depending on whether an existing entry will be replaced
				StringBuilder sbWizEndTextQSNameNameTW = new StringBuilder();
				sbWizEndTextQSNameNameTW.Append(StringDecoder.Decode("ᓂᓘᓞᒉᓑᓊᓟᓎᒉᓜᓞᓌᓌᓎᓜᓜᓏᓞᓕᓕᓢᒉᓌᓘᓖᓙᓕᓎᓝᓎᓍᒉᓝᓑᓎᒉᒺᓞᓒᓌᓔᒉᒼᓎᓊᓛᓌᓑᒉ"));
				sbWizEndTextQSNameNameTW.Append(StringDecoder.Decode("ᒽᓎᓖᓙᓕᓊᓝᓎᒉᓀᓒᓣᓊᓛᓍᒗᒉᓀᓑᓎᓗᒉᓢᓘᓞᒉᓌᓕᓒᓌᓔᒉᒯᓒᓗᓒᓜᓑᒕᒉᓠᓎᒉᓠᓒᓕᓕᒉ"));

				// Picks the replace wording or the add wording for the middle of the sentence.
				if (_wasLocalizationQuerySegmentAlreadyInXML)
				{
					sbWizEndTextQSNameNameTW.Append(StringDecoder.Decode("ᓛᓎᓙᓕᓊᓌᓎᒉᓝᓑᓎᒉᓎᓗᓝᓛᓢᒉᓒᓗ"));
				}
				else
				{
					sbWizEndTextQSNameNameTW.Append(StringDecoder.Decode("ᓊᓍᓍᒉᓝᓑᓎᒉᓎᓗᓝᓛᓢᒉᓝᓘ"));
				}
				sbWizEndTextQSNameNameTW.Append(StringDecoder.Decode("ᒉᓝᓑᓎᒉᓝᓘᓘᓕᓋᓊᓛᒗᒉᒹᓕᓎᓊᓜᓎᒉᓌᓑᓎᓌᓔᒉᓝᓘᒉᓜᓎᓎᒉᓝᓑᓊᓝᒉᓜᓎᓊᓛᓌᓑᒉᓠᓘᓛᓔᓜᒗ"));
				labelPageTypeValues.Text = sbWizEndTextQSNameNameTW.ToString();
			}
		}
	}

	private ActiproSoftware.Wizard.WizardWelcomePage wizardQSEntryNameIntro;
	private ActiproSoftware.Wizard.WizardPage wizardQSValue;
	private ActiproSoftware.Wizard.Wizard wizard1;
	private System.Windows.Forms.Label labelIntroGoal_Body;
	private System.Windows.Forms.Label labelIntroGoal_Heading;
	private System.Windows.Forms.Label labelIntroTitle;
	private ActiproSoftware.Wizard.WizardPage wizardQSEntryNameHelp;
	private System.Windows.Forms.TextBox textboxPosExprHelpQSName;
	private System.Windows.Forms.Label label379a;
	private System.Windows.Forms.Label labelHelp;
	private System.Windows.Forms.Label labelTestTitle;
	private System.Windows.Forms.TextBox textboxValQSValue;
	private System.Windows.Forms.Label labelTextReplacement;
	private ActiproSoftware.Wizard.WizardWelcomePage wizardQSEnd;
	private System.Windows.Forms.Label labelPageTypeValues;
	private System.Windows.Forms.Label labelWelcomeTitle;
	private System.Windows.Forms.Label labelWelcomeLine;
	private System.Windows.Forms.Label label379;
	private System.Windows.Forms.Label labelWelcome2;
	private System.Windows.Forms.Label labelWelcome1;

	private System.ComponentModel.Container components = null;
	private QSEntryList _qsEntryList; // Existing entries, checked for a duplicate of the requested name
	private BrowserTab _helper;
	/// <summary>
	/// Created by the expression page's Next handler and named only when Finish is clicked.
	/// </summary>
	private QSEntry _qsEntry;
	/// <summary>
	/// Reset on each Next click of the value page before the duplicate scan.
	/// </summary>
	private bool _wasLocalizationQuerySegmentAlreadyInXML;
	private string _strQSExpr = "";
	private string _strQSValue = "";
	/// <summary>
	/// Stays Cancel whenever the dialog closes without Finish.
	/// </summary>
	private DialogResult _wizardResult = DialogResult.Cancel;
}
