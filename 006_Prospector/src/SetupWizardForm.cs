/*
 * A modal setup dialog built on a wizard control with four pages in order: welcome, action choice,
 * file entry and completion. Picking an entry in the action list box updates a description label
 * at once, and pressing Next on that page records the choice, relabels the file page and decides
 * whether it shows the radio-button group or the drop-down group. The file page's Next button
 * stays disabled until the text box holds non-blank text. After the dialog closes, the caller
 * reads the recorded choice, option group, drop-down item and finish flag through the internal
 * properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.Wizard;

partial class SetupWizardForm : Form {
    private Wizard wizard;
    private WizardWelcomePage welcomePage;
    private Label welcomeTitleLabel;
    private Label welcomeTextLabel;
    private Label welcomeHintLabel;
    private WizardPage actionPage;
    private ListBox actionListBox;
    private Label actionLabel;
    private GroupBox descriptionGroupBox;
    private Label descriptionLabel;
    private WizardPage filePage;
    private Label fileLabel;
    private TextBox fileTextBox;
    private Button browseButton;
    private WizardPage completePage;
    private Label completeTextLabel;
    private Label completeTitleLabel;
    private Label summaryLabel;
    private Panel sidePanel;
    private PictureBox sidePictureBox;
    private GroupBox optionsGroupBox;
    private RadioButton firstOptionRadioButton;
    private RadioButton secondOptionRadioButton;
    private GroupBox dropDownGroupBox;
    private ComboBox choiceComboBox;
    private Label choiceLabel;
    private Container components;
    /// <summary>
    /// Set on each Next press on the action page; together with radioGroupAllowed it decides
    /// whether the radio-button group is visible.
    /// </summary>
    private bool showRadioGroup;
    private bool confirmed;
    /// <summary>
    /// Stays false until the completion page's Finish button is clicked.
    /// </summary>
    private bool finishClicked;
    string enteredName = "";
    /// <summary>
    /// A second condition for showing the radio-button group: both this and showRadioGroup must be
    /// true.
    /// </summary>
    bool radioGroupAllowed = true;
    
    /// <summary>
    /// InitializeComponent must run first so every control referenced below already exists.
    /// </summary>
    public SetupWizardForm() {
        InitializeComponent();
        StringBuilder intro = new StringBuilder();
        intro.Append(StringDecoder.Decode("ᒽᓑᓎᒉᒲᓖᓙᓘᓛᓝᒘᒮᓡᓙᓘᓛᓝᒉᓠᓒᓣᓊᓛᓍᒉᓊᓕᓕᓘᓠᓜᒉᓢᓘᓞᒉᓝᓘᒉᓎᓊᓜᓒᓕᓢᒉᓒᓖᓙᓘᓛᓝᒉᓊᓗᓍᒉᓎᓡᓙᓘᓛᓝᒉ"));
        intro.Append(StringDecoder.Decode("ᓝᓑᓎᒉᒼᓎᓊᓛᓌᓑᒉᒽᓛᓎᓎᒉᓊᓗᓍᒉᓀᓊᓝᓌᓑᒉᒵᓒᓜᓝᒉᓝᓘᒉᓊᒉᓏᓒᓕᓎᒉᓘᓗᒉᓢᓘᓞᓛᒉᓌᓘᓖᓙᓞᓝᓎᓛᒗ"));
        welcomeTextLabel.Text = intro.ToString();
        welcomePage.HelpButtonVisible = actionPage.HelpButtonVisible = filePage.HelpButtonVisible = completePage.HelpButtonVisible = false;
        actionPage.PageCaption = StringDecoder.Decode("ᒲᓖᓙᓘᓛᓝᒘᒮᓡᓙᓘᓛᓝᒉᒼᓎᓕᓎᓌᓝᓒᓘᓗ");
        actionPage.PageDescription = StringDecoder.Decode("ᓂᓘᓞᒉᓌᓊᓗᒉᓜᓎᓕᓎᓌᓝᒉᓠᓑᓊᓝᒉᓝᓘᒉᓒᓖᓙᓘᓛᓝᒉᓘᓛᒉᓎᓡᓙᓘᓛᓝᒗ");
        // The file page starts with Next disabled; fileTextBox_TextChanged enables it once text is
        // entered.
        filePage.NextButtonEnabled = WizardButtonEnabledDefault.False;
        // Clearing the selection before subscribing and then choosing index 0 guarantees a real
        // index change. The handler therefore fires once and fills the description label before
        // the form is shown.
        actionListBox.SelectedIndex = -1;
        actionListBox.SelectedIndexChanged += actionListBox_SelectedIndexChanged;
        actionListBox.SelectedIndex = 0;
        actionPage.NextButtonClick += actionPage_NextButtonClick;
        fileTextBox.TextChanged += fileTextBox_TextChanged;
        browseButton.Click += browseButton_Click;
        filePage.NextButtonClick += filePage_NextButtonClick;
        completePage.FinishButtonClick += completePage_FinishButtonClick;
    }

    /// <summary>
    /// Disposes the components container only when called from Dispose() and the container was
    /// created.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control, wires pages into the wizard and sets layout. Layout is suspended on
    /// each container while properties are set and resumed at the end. Images are loaded through a
    /// ResourceManager keyed on this form's type. The radio-button group and the drop-down group
    /// share the same location and size on the file page; the drop-down group starts hidden, and
    /// actionPage_NextButtonClick keeps at most one of them visible.
    /// </summary>
    private void InitializeComponent() {
        ResourceManager resources = new ResourceManager(typeof(SetupWizardForm));
        wizard = new Wizard();
        welcomePage = new WizardWelcomePage();
        welcomeHintLabel = new Label();
        welcomeTextLabel = new Label();
        welcomeTitleLabel = new Label();
        actionPage = new WizardPage();
        descriptionGroupBox = new GroupBox();
        descriptionLabel = new Label();
        actionLabel = new Label();
        actionListBox = new ListBox();
        filePage = new WizardPage();
        fileTextBox = new TextBox();
        optionsGroupBox = new GroupBox();
        firstOptionRadioButton = new RadioButton();
        secondOptionRadioButton = new RadioButton();
        browseButton = new Button();
        fileLabel = new Label();
        completePage = new WizardPage();
        sidePanel = new Panel();
        sidePictureBox = new PictureBox();
        completeTextLabel = new Label();
        completeTitleLabel = new Label();
        summaryLabel = new Label();
        dropDownGroupBox = new GroupBox();
        choiceComboBox = new ComboBox();
        choiceLabel = new Label();
        wizard.SuspendLayout();
        welcomePage.SuspendLayout();
        actionPage.SuspendLayout();
        descriptionGroupBox.SuspendLayout();
        filePage.SuspendLayout();
        optionsGroupBox.SuspendLayout();
        completePage.SuspendLayout();
        sidePanel.SuspendLayout();
        dropDownGroupBox.SuspendLayout();
        SuspendLayout();

        wizard.BackButtonBackColor = SystemColors.Control;
        wizard.ButtonFlatStyle = FlatStyle.System;
        wizard.CancelButtonBackColor = SystemColors.Control;
        wizard.Controls.Add(welcomePage);
        wizard.Controls.Add(actionPage);
        wizard.Controls.Add(filePage);
        wizard.Controls.Add(completePage);
        wizard.Dock = DockStyle.Fill;
        wizard.FinishButtonBackColor = SystemColors.Control;
        wizard.FormAcceptButton = WizardAcceptButtonDefault.Next;
        wizard.FormCancelButton = WizardCancelButtonDefault.Cancel;
        wizard.HeaderImage = (Image)resources.GetObject(StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒗᒱᓎᓊᓍᓎᓛᒲᓖᓊᓐᓎ"));
        wizard.HelpButtonBackColor = SystemColors.Control;
        wizard.Location = new Point(0, 0);
        wizard.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍ");
        wizard.NextButtonBackColor = SystemColors.Control;
        wizard.PageCaptionFont = new Font(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        wizard.Pages.AddRange(new WizardPage[] { welcomePage, actionPage, filePage, completePage });
        wizard.Size = new Size(472, 304);
        wizard.TabIndex = 0;

        welcomePage.BackColor = SystemColors.Window;
        welcomePage.Controls.Add(welcomeHintLabel);
        welcomePage.Controls.Add(welcomeTextLabel);
        welcomePage.Controls.Add(welcomeTitleLabel);
        welcomePage.IsInteriorPage = false;
        welcomePage.Location = new Point(0, 0);
        welcomePage.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᓀᓎᓕᓌᓘᓖᓎᒹᓊᓐᓎ");
        welcomePage.PageCaption = "";
        welcomePage.PageDescription = "";
        welcomePage.PageTitleBarText = StringDecoder.Decode("ᒷᓎᓠᒉᓀᓒᓣᓊᓛᓍᒉᒹᓊᓐᓎ");
        welcomePage.Size = new Size(472, 266);
        welcomePage.TabIndex = 13;
        welcomePage.WatermarkImage = (Image)resources.GetObject(StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᓀᓎᓕᓌᓘᓖᓎᒹᓊᓐᓎᒗᓀᓊᓝᓎᓛᓖᓊᓛᓔᒲᓖᓊᓐᓎ"));
        welcomePage.WatermarkImageLocation = new Point(32, 16);
        welcomePage.WatermarkImageSize = new Size(96, 96);

        welcomeHintLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        welcomeHintLabel.AutoSize = true;
        welcomeHintLabel.Location = new Point(178, 232);
        welcomeHintLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᓀᓎᓕᓌᓘᓖᓎᒲᓗᓜᓝᓛ");
        welcomeHintLabel.Size = new Size(121, 16);
        welcomeHintLabel.TabIndex = 2;
        welcomeHintLabel.Text = StringDecoder.Decode("ᒽᓘᒉᓌᓘᓗᓝᓒᓗᓞᓎᒕᒉᓌᓕᓒᓌᓔᒉᒷᓎᓡᓝᒗ");

        welcomeTextLabel.Location = new Point(178, 69);
        welcomeTextLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᓀᓎᓕᓌᓘᓖᓎᒲᓗᓝᓛᓘ");
        welcomeTextLabel.Size = new Size(286, 147);
        welcomeTextLabel.TabIndex = 1;

        welcomeTitleLabel.Font = new Font(StringDecoder.Decode("ᒿᓎᓛᓍᓊᓗᓊ"), 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        welcomeTitleLabel.Location = new Point(176, 13);
        welcomeTitleLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᓀᓎᓕᓌᓘᓖᓎᒽᓒᓝᓕᓎ");
        welcomeTitleLabel.Size = new Size(296, 51);
        welcomeTitleLabel.TabIndex = 0;
        welcomeTitleLabel.Text = StringDecoder.Decode("ᓀᓎᓕᓌᓘᓖᓎᒉᓝᓘᒉᓝᓑᓎᒉᒲᓖᓙᓘᓛᓝᒘᒮᓡᓙᓘᓛᓝᒉᓀᓒᓣᓊᓛᓍ");

        actionPage.Controls.Add(descriptionGroupBox);
        actionPage.Controls.Add(actionLabel);
        actionPage.Controls.Add(actionListBox);
        actionPage.Location = new Point(17, 82);
        actionPage.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒹᓊᓐᓎᒚ");
        actionPage.Size = new Size(438, 163);
        actionPage.TabIndex = 14;

        descriptionGroupBox.Controls.Add(descriptionLabel);
        descriptionGroupBox.FlatStyle = FlatStyle.System;
        descriptionGroupBox.Location = new Point(216, 24);
        descriptionGroupBox.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒪᓌᓝᓒᓘᓗᒭᓎᓜᓌ");
        descriptionGroupBox.Size = new Size(216, 136);
        descriptionGroupBox.TabIndex = 2;
        descriptionGroupBox.TabStop = false;
        descriptionGroupBox.Text = StringDecoder.Decode("ᒭᓎᓜᓌᓛᓒᓙᓝᓒᓘᓗ");

        descriptionLabel.Location = new Point(16, 24);
        descriptionLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒪᓌᓝᓒᓘᓗᒭᓎᓜᓌ");
        descriptionLabel.Size = new Size(184, 104);
        descriptionLabel.TabIndex = 0;
        descriptionLabel.Text = StringDecoder.Decode("ᒭᓎᓜᓌ");

        actionLabel.Location = new Point(8, 8);
        actionLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒪᓌᓝᓒᓘᓗᒲᓗᓜᓝᓛ");
        actionLabel.Size = new Size(216, 23);
        actionLabel.TabIndex = 1;
        actionLabel.Text = StringDecoder.Decode("ᒬᓑᓘᓘᓜᓎᒉᓊᓗᒉᓊᓌᓝᓒᓘᓗᒉᓝᓘᒉᓙᓎᓛᓏᓘᓛᓖᒗ");

        actionListBox.Items.AddRange(new object[] {
            StringDecoder.Decode("ᒲᓖᓙᓘᓛᓝᒉᒼᓎᓊᓛᓌᓑᒉᒽᓛᓎᓎ"),
            StringDecoder.Decode("ᒮᓡᓙᓘᓛᓝᒉᒼᓎᓊᓛᓌᓑᒉᒽᓛᓎᓎ"),
            StringDecoder.Decode("ᒲᓖᓙᓘᓛᓝᒉᒼᓎᓊᓛᓌᓑᓎᓜᒉᓏᓛᓘᓖᒉᓁᒶᒵ"),
            StringDecoder.Decode("ᒮᓡᓙᓘᓛᓝᒉᒼᓎᓊᓛᓌᓑᓎᓜᒉᓝᓘᒉᓁᒶᒵ"),
            StringDecoder.Decode("ᒮᓡᓙᓘᓛᓝᒉᓀᓊᓝᓌᓑᒉᒵᓒᓜᓝᒉᓝᓘᒉᒬᒼᒿ")});
        actionListBox.Location = new Point(8, 32);
        actionListBox.Name = StringDecoder.Decode("ᓕᓒᓜᓝᒫᓘᓡᒪᓌᓝᓒᓘᓗ");
        actionListBox.Size = new Size(192, 121);
        actionListBox.TabIndex = 0;

        filePage.Controls.Add(dropDownGroupBox);
        filePage.Controls.Add(fileTextBox);
        filePage.Controls.Add(optionsGroupBox);
        filePage.Controls.Add(browseButton);
        filePage.Controls.Add(fileLabel);
        filePage.Location = new Point(17, 82);
        filePage.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒹᓊᓐᓎᒛ");
        filePage.Size = new Size(438, 163);
        filePage.TabIndex = 15;

        fileTextBox.Location = new Point(16, 24);
        fileTextBox.Name = StringDecoder.Decode("ᓝᓋᒲᓖᓙᓎᓡᒯᓒᓕᓎ");
        fileTextBox.Size = new Size(408, 20);
        fileTextBox.TabIndex = 1;
        fileTextBox.Text = "";

        optionsGroupBox.Controls.Add(firstOptionRadioButton);
        optionsGroupBox.Controls.Add(secondOptionRadioButton);
        optionsGroupBox.FlatStyle = FlatStyle.System;
        optionsGroupBox.Location = new Point(16, 80);
        optionsGroupBox.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒲᓖᓙᓘᓛᓝᒸᓙᓝᓒᓘᓗ");
        optionsGroupBox.Size = new Size(408, 72);
        optionsGroupBox.TabIndex = 3;
        optionsGroupBox.TabStop = false;
        optionsGroupBox.Text = StringDecoder.Decode("ᒲᓖᓙᓘᓛᓝᒉᓘᓙᓝᓒᓘᓗ");

        firstOptionRadioButton.Checked = true;
        firstOptionRadioButton.FlatStyle = FlatStyle.System;
        firstOptionRadioButton.Location = new Point(16, 16);
        firstOptionRadioButton.Name = StringDecoder.Decode("ᓛᓋᒲᓖᓙᓘᓛᓝᒶᓎᓛᓐᓎ");
        firstOptionRadioButton.Size = new Size(368, 24);
        firstOptionRadioButton.TabIndex = 0;
        firstOptionRadioButton.TabStop = true;
        firstOptionRadioButton.Text = StringDecoder.Decode("ᒶᓎᓛᓐᓎᒉᓝᓑᓎᒉᓒᓖᓙᓘᓛᓝᓎᓍᒉᓜᓎᓝᓝᓒᓗᓐᓜᒉᓠᓒᓝᓑᒉᓝᓑᓎᒉᓌᓞᓛᓛᓎᓗᓝᒉᓜᓎᓝᓝᓒᓗᓐᓜᒗ");

        secondOptionRadioButton.FlatStyle = FlatStyle.System;
        secondOptionRadioButton.Location = new Point(16, 40);
        secondOptionRadioButton.Name = StringDecoder.Decode("ᓛᓋᒲᓖᓙᓘᓛᓝᒻᓎᓙᓕᓊᓌᓎ");
        secondOptionRadioButton.Size = new Size(368, 24);
        secondOptionRadioButton.TabIndex = 0;
        secondOptionRadioButton.Text = StringDecoder.Decode("ᒻᓎᓙᓕᓊᓌᓎᒉᓝᓑᓎᒉᓌᓞᓛᓛᓎᓗᓝᒉᓜᓎᓝᓝᓒᓗᓐᓜᒗ");

        browseButton.FlatStyle = FlatStyle.System;
        browseButton.Location = new Point(348, 48);
        browseButton.Name = StringDecoder.Decode("ᓋᓝᓗᒫᓛᓘᓠᓜᓎ");
        browseButton.TabIndex = 2;
        browseButton.Text = StringDecoder.Decode("ᒫᓛᓘᓠᓜᓎᒗᒗᒗ");

        fileLabel.Location = new Point(16, 8);
        fileLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒲᓖᓙᓎᓡᒯᓒᓕᓎ");
        fileLabel.Size = new Size(264, 23);
        fileLabel.TabIndex = 0;
        fileLabel.Text = StringDecoder.Decode("ᒯᓒᓕᓎᒣ");

        completePage.BackColor = SystemColors.Window;
        completePage.Controls.Add(sidePanel);
        completePage.Controls.Add(completeTextLabel);
        completePage.Controls.Add(completeTitleLabel);
        completePage.Controls.Add(summaryLabel);
        completePage.IsInteriorPage = false;
        completePage.Location = new Point(0, 0);
        completePage.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒹᓊᓐᓎᒜ");
        completePage.Size = new Size(472, 266);
        completePage.TabIndex = 16;

        sidePanel.BackColor = SystemColors.Highlight;
        sidePanel.Controls.Add(sidePictureBox);
        sidePanel.Location = new Point(0, 0);
        sidePanel.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒚ");
        sidePanel.Size = new Size(152, 336);
        sidePanel.TabIndex = 5;

        sidePictureBox.Image = (Image)resources.GetObject(StringDecoder.Decode("ᓙᓒᓌᓝᓞᓛᓎᒫᓘᓡᒚᒗᒲᓖᓊᓐᓎ"));
        sidePictureBox.Location = new Point(24, 16);
        sidePictureBox.Name = StringDecoder.Decode("ᓙᓒᓌᓝᓞᓛᓎᒫᓘᓡᒚ");
        sidePictureBox.Size = new Size(96, 96);
        sidePictureBox.TabIndex = 0;
        sidePictureBox.TabStop = false;

        completeTextLabel.Location = new Point(168, 72);
        completeTextLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒬᓘᓖᓙᓕᓎᓝᓎᒲᓗᓝᓛᓘ");
        completeTextLabel.Size = new Size(294, 32);
        completeTextLabel.TabIndex = 4;
        completeTextLabel.Text = StringDecoder.Decode("ᓂᓘᓞᒉᓑᓊᓟᓎᒉᓜᓞᓌᓌᓎᓜᓜᓏᓞᓕᓕᓢᒉᓌᓘᓖᓙᓕᓎᓝᓎᓍᒉᓝᓑᓎᒉᒲᓖᓙᓘᓛᓝᒘᒮᓡᓙᓘᓛᓝᒉᓠᓒᓣᓊᓛᓍᒗᒉᓀᓑᓎᓗᒉᓢᓘᓞᒉᓌᓕᓒᓌᓔᒉᓏᓒᓗᓒᓜᓑᒕᒉᓠᓎᒉᓠᓒᓕᓕᒣ");

        completeTitleLabel.Font = new Font(StringDecoder.Decode("ᒿᓎᓛᓍᓊᓗᓊ"), 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        completeTitleLabel.Location = new Point(168, 16);
        completeTitleLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒬᓘᓖᓙᓕᓎᓝᓎᒽᓒᓝᓕᓎ");
        completeTitleLabel.Size = new Size(296, 51);
        completeTitleLabel.TabIndex = 3;
        completeTitleLabel.Text = StringDecoder.Decode("ᒬᓘᓖᓙᓕᓎᓝᓒᓗᓐᒉᓝᓑᓎᒉᒲᓖᓙᓘᓛᓝᒘᒮᓡᓙᓘᓛᓝᒉᓀᓒᓣᓊᓛᓍ");

        summaryLabel.Location = new Point(184, 112);
        summaryLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒪᓌᓝᓒᓘᓗᒼᓞᓖᓖᓊᓛᓢ");
        summaryLabel.Size = new Size(240, 128);
        summaryLabel.TabIndex = 4;
        summaryLabel.Text = StringDecoder.Decode("ᒭᓎᓜᓌ");

        dropDownGroupBox.Controls.Add(choiceLabel);
        dropDownGroupBox.Controls.Add(choiceComboBox);
        dropDownGroupBox.FlatStyle = FlatStyle.System;
        dropDownGroupBox.Location = new Point(16, 80);
        dropDownGroupBox.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒮᓡᓙᓘᓛᓝᒬᒼᒿ");
        dropDownGroupBox.Size = new Size(408, 72);
        dropDownGroupBox.TabIndex = 3;
        dropDownGroupBox.TabStop = false;
        dropDownGroupBox.Text = StringDecoder.Decode("ᒮᓡᓙᓘᓛᓝᒉᓘᓙᓝᓒᓘᓗᓜ");
        dropDownGroupBox.Visible = false;

        choiceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        choiceComboBox.Items.AddRange(new object[] {
            StringDecoder.Decode("ᒪᓕᓕᒉᓒᓝᓎᓖᓜ"),
            StringDecoder.Decode("ᒸᓙᓎᓗᒉᓒᓝᓎᓖᓜ"),
            StringDecoder.Decode("ᒲᓝᓎᓖᓜᒉᓠᓘᓗ"),
            StringDecoder.Decode("ᒬᓕᓘᓜᓎᓍᒉᓒᓝᓎᓖᓜ")});
        choiceComboBox.Location = new Point(160, 24);
        choiceComboBox.Name = StringDecoder.Decode("ᓌᓋᓘᒮᓡᓙᓘᓛᓝᒬᒼᒿ");
        choiceComboBox.Size = new Size(144, 21);
        choiceComboBox.TabIndex = 1;

        choiceLabel.Location = new Point(16, 24);
        choiceLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚ");
        choiceLabel.Size = new Size(144, 23);
        choiceLabel.TabIndex = 0;
        choiceLabel.Text = StringDecoder.Decode("ᒮᓡᓙᓘᓛᓝᒉᓏᓛᓘᓖᒉᓝᓑᓎᒉᓀᓊᓝᓌᓑᒉᒵᓒᓜᓝᒣ");
        choiceLabel.TextAlign = ContentAlignment.MiddleLeft;

        AutoScaleBaseSize = new Size(5, 13);
        ClientSize = new Size(472, 304);
        Controls.Add(wizard);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringDecoder.Decode("ᒭᓕᓐᒲᓖᓙᓎᓡ");
        ShowInTaskbar = false;
        SizeGripStyle = SizeGripStyle.Hide;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringDecoder.Decode("ᒲᓖᓙᓘᓛᓝᒘᒮᓡᓙᓘᓛᓝᒉᓀᓒᓣᓊᓛᓍ");
        wizard.ResumeLayout(false);
        welcomePage.ResumeLayout(false);
        actionPage.ResumeLayout(false);
        descriptionGroupBox.ResumeLayout(false);
        filePage.ResumeLayout(false);
        optionsGroupBox.ResumeLayout(false);
        completePage.ResumeLayout(false);
        sidePanel.ResumeLayout(false);
        dropDownGroupBox.ResumeLayout(false);
        ResumeLayout(false);
    }

    /// <summary>
    /// This flag is the only state the Finish button changes; callers read it through
    /// IsFinishClicked.
    /// </summary>
    void completePage_FinishButtonClick(object sender, EventArgs e) {
        finishClicked = true;
    }
    internal bool IsFinishClicked { get { return finishClicked; } }
    /// <summary>
    /// Returns the action recorded by the last Next press on the action page.
    /// </summary>
    internal WizardChoice OnBrowseClick { get { return selectedChoice; } }
    internal ChoiceGroupKind SelectedOptionGroup { get { return selectedGroup; } }
    internal bool ShowRadioGroup { get { return showRadioGroup; } }
    internal string EnteredName { get { return enteredName; } }
    internal bool IsConfirmed { get { return confirmed; } }
    /// <summary>
    /// Maps combo indexes 0 to 3 onto the four enum values, for example index 2 gives ThirdItem.
    /// With no selection (-1) or any other index, it falls back to FirstItem.
    /// </summary>
    internal DropDownChoice SelectedKind {
        get {
            switch (choiceComboBox.SelectedIndex) {
                case 0: return DropDownChoice.FirstItem;
                case 1: return DropDownChoice.SecondItem;
                case 2: return DropDownChoice.ThirdItem;
                case 3: return DropDownChoice.FourthItem;
                default: return DropDownChoice.FirstItem;
            }
        }
    }
    /// <summary>
    /// Turns the selected list index into the file page's caption and description, plus the
    /// recorded action, radio flag and option group. With no selection, no case matches, so the
    /// caption and description become empty and the recorded fields keep their earlier values.
    /// </summary>
    void actionPage_NextButtonClick(object sender, WizardPageCancelEventArgs e) {
        string titleBar = "";
        string desc = "";
        switch (actionListBox.SelectedIndex) {
            case 0:
                titleBar = StringDecoder.Decode("ᒲᓖᓙᓘᓛᓝᒉᒼᓎᓊᓛᓌᓑᒉᒽᓛᓎᓎ");
                desc = StringDecoder.Decode("ᒼᓎᓕᓎᓌᓝᒉᓝᓑᓎᒉᓌᓘᓗᓏᓒᓐᓞᓛᓊᓝᓒᓘᓗᒉᓏᓒᓕᓎᒉᓝᓘᒉᓒᓖᓙᓘᓛᓝᒗ");
                selectedChoice = WizardChoice.FirstAction;
                showRadioGroup = true;
                selectedGroup = ChoiceGroupKind.FirstGroup;
                break;
            case 1:
                titleBar = StringDecoder.Decode("ᒮᓡᓙᓘᓛᓝᒉᒼᓎᓊᓛᓌᓑᒉᒽᓛᓎᓎ");
                desc = StringDecoder.Decode("ᒬᓑᓘᓘᓜᓎᒉᓝᓑᓎᒉᓏᓒᓕᓎᒉᓝᓘᒉᓜᓝᓘᓛᓎᒉᓝᓑᓎᒉᓌᓘᓗᓏᓒᓐᓞᓛᓊᓝᓒᓘᓗᒗ");
                selectedChoice = WizardChoice.SecondAction;
                showRadioGroup = false;
                selectedGroup = ChoiceGroupKind.FirstGroup;
                break;
            case 2:
                titleBar = StringDecoder.Decode("ᒲᓖᓙᓘᓛᓝᒉᒼᓒᓖᓙᓕᓎᒉᓁᒶᒵ");
                desc = StringDecoder.Decode("ᒼᓎᓕᓎᓌᓝᒉᓝᓑᓎᒉᓁᒶᒵᒉᓝᓎᓡᓝᒉᓏᓒᓕᓎᒉᓝᓘᒉᓒᓖᓙᓘᓛᓝᒗ");
                selectedChoice = WizardChoice.ThirdAction;
                showRadioGroup = true;
                selectedGroup = ChoiceGroupKind.SecondGroup;
                break;
            case 3:
                titleBar = StringDecoder.Decode("ᒮᓡᓙᓘᓛᓝᒉᒼᓒᓖᓙᓕᓎᒉᓁᒶᒵ");
                desc = StringDecoder.Decode("ᒼᓎᓕᓎᓌᓝᒉᓝᓑᓎᒉᓏᓒᓕᓎᒉᓝᓘᒉᓜᓝᓘᓛᓎᒉᓝᓑᓎᒉᓁᒶᒵᒉᓝᓎᓡᓝᒗ");
                selectedChoice = WizardChoice.FourthAction;
                showRadioGroup = false;
                selectedGroup = ChoiceGroupKind.SecondGroup;
                break;
            case 4:
                titleBar = StringDecoder.Decode("ᒮᓡᓙᓘᓛᓝᒉᓀᓊᓝᓌᓑᒉᒵᓒᓜᓝᒉᓊᓜᒉᒬᒼᒿ");
                desc = StringDecoder.Decode("ᒼᓎᓕᓎᓌᓝᒉᓝᓑᓎᒉᓏᓒᓕᓎᒉᓝᓘᒉᓜᓝᓘᓛᓎᒉᓝᓑᓎᒉᓛᓎᓜᓞᓕᓝᓜᒗ");
                selectedChoice = WizardChoice.FifthAction;
                showRadioGroup = false;
                selectedGroup = ChoiceGroupKind.ThirdGroup;
                dropDownGroupBox.Visible = true;
                // Resets the drop-down to its first item each time this action is confirmed, so
                // SelectedKind reports FirstItem unless the user changes it.
                choiceComboBox.SelectedIndex = 0;
                break;
        }
        filePage.PageCaption = titleBar;
        filePage.PageDescription = desc;
        // Index 0 or 2 shows the radio group, provided radioGroupAllowed is true; indexes 1, 3 and
        // 4 hide it.
        optionsGroupBox.Visible = showRadioGroup && radioGroupAllowed;
        // Recomputed on every pass, so going back and picking another action hides the drop-down
        // group again.
        dropDownGroupBox.Visible = actionListBox.SelectedIndex == 4;
    }
    void fileTextBox_TextChanged(object sender, EventArgs e) {
        // Trimming means text made only of spaces still leaves Next disabled.
        filePage.NextButtonEnabled = fileTextBox.Text.Trim().Length > 0 ? WizardButtonEnabledDefault.True : WizardButtonEnabledDefault.False;
    }
    /// <summary>
    /// Rebuilds the description label for the newly selected action. An index outside 0 to 4, such
    /// as -1, leaves the label empty.
    /// </summary>
    void actionListBox_SelectedIndexChanged(object sender, EventArgs e) {
        int idx = actionListBox.SelectedIndex;
        StringBuilder desc = new StringBuilder();
        switch (idx) {
            case 0:
                desc.Append(StringDecoder.Decode("ᒲᓖᓙᓘᓛᓝᒉᓊᒉᓜᓎᓊᓛᓌᓑᒉᓝᓛᓎᓎᒉᓏᓛᓘᓖᒉᓊᒉᓏᓒᓕᓎᒗᒉᓂᓘᓞᒉᓌᓊᓗᒉ"));
                desc.Append(StringDecoder.Decode("ᓌᓑᓘᓘᓜᓎᒉᓝᓘᒉᓛᓎᓙᓕᓊᓌᓎᒉᓝᓑᓎᒉᓌᓞᓛᓛᓎᓗᓝᒉᓝᓛᓎᓎᒉᓘᓛᒉ"));
                desc.Append(StringDecoder.Decode("ᓖᓎᓛᓐᓎᒉᓝᓑᓎᒉᓗᓎᓠᒉᓝᓛᓎᓎᒉᓒᓗᒗ"));
                break;
            case 1:
                desc.Append(StringDecoder.Decode("ᒮᓡᓙᓘᓛᓝᒉᓝᓑᓎᒉᓌᓞᓛᓛᓎᓗᓝᒉᓜᓎᓊᓛᓌᓑᒉᓝᓛᓎᓎᒉᓜᓎᓝᓝᓒᓗᓐᓜᒉᓝᓘᒉᓊᒉ"));
                desc.Append(StringDecoder.Decode("ᓏᓒᓕᓎᒗ"));
                break;
            case 2:
                desc.Append(StringDecoder.Decode("ᒲᓖᓙᓘᓛᓝᒉᓜᓎᓊᓛᓌᓑᓎᓜᒉᓏᓛᓘᓖᒉᓊᓗᒉᓁᒶᒵᒉᓝᓎᓡᓝᒉᓏᓒᓕᓎᒗᒉᒑᒾᓜᓎᒉᓝᓑᓒᓜᒉᓘᓙᓝᓒᓘᓗᒉᓝᓘᒉᓖᓒᓐᓛᓊᓝᓎᒉ"));
                desc.Append(StringDecoder.Decode("ᓜᓎᓊᓛᓌᓑᓎᓜᒉᓏᓛᓘᓖᒉᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᒹᓛᓘᒉᓟᒚᒗᓡᒒᒗ"));
                break;
            case 3:
                desc.Append(StringDecoder.Decode("ᒮᓡᓙᓘᓛᓝᒉᓜᓎᓊᓛᓌᓑᓎᓜᒉᓝᓘᒉᓊᓗᒉᓁᒶᒵᒉᓝᓎᓡᓝᒉᓏᓒᓕᓎᒗ"));
                break;
            case 4:
                desc.Append(StringDecoder.Decode("ᒮᓡᓙᓘᓛᓝᒉᓀᓊᓝᓌᓑᒉᒵᓒᓜᓝᒉᓒᓝᓎᓖᓜᒉᓝᓘᒉᓊᒉᓝᓎᓡᓝᒉᓏᓒᓕᓎᒉᓠᓒᓝᓑᒉᓌᓘᓖᓖᓊᒖᓜᓎᓙᓊᓛᓊᓝᓎᓍᒉᓟᓊᓕᓞᓎᓜᒗᒉ"));
                desc.Append(StringDecoder.Decode("ᒑᒽᓑᓎᒉᓍᓊᓝᓊᒉᓌᓊᓗᒉᓝᓑᓎᓗᒉᓋᓎᒉᓒᓖᓙᓘᓛᓝᓎᓍᒉᓒᓗᓝᓘᒉᒮᓡᓌᓎᓕᒒᒗ"));
                break;
        }
        descriptionLabel.Text = desc.ToString();
    }
}
