/*
 * Lets the user edit three result display configurations (list, tile and report) through one
 * tabbed dialog, working on private clones so that the shared objects in Formatters are not
 * touched while editing. CopyConfigurations makes the clones, and choosing an entry in
 * comboBoxFormat points currentConfig at one of them. LoadSettings then pushes that
 * configuration's values into every tab. After that, the change handlers write each edit straight
 * back into currentConfig and mark it customized. Handlers are attached and detached in matched
 * groups so that LoadSettings can set control states without those writes being treated as user
 * edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalvoTra;

/// <summary>
/// Holds one working copy per format plus the font and color values shown on the Fonts tab;
/// currentConfig is always one of the three copies, never a separate object.
/// </summary>
internal class ResultFormatterOptionsForm : Form
{
	private ComboBox comboBoxFormat;
	private Label labelFormat;
	private Button buttonOk;
	private Button buttonCancel;
	private Button buttonReset;
	private TabControl tabControl;
	private TabPage tabPageFonts;
	private TabPage tabPageInformation;
	private TabPage tabPageBackground;
	private GroupBox groupBoxPrimary;
	private Label labelPrimaryFont;
	private Button buttonPrimaryFont;
	private Button buttonPrimaryFontColor;
	private GroupBox groupBoxDetails;
	private Button buttonDetailsFontColor;
	private Label labelDetailsFont;
	private Button buttonDetailsFont;
	private CheckBox checkBoxSeller;
	private CheckBox checkBoxNotes;
	private CheckBox checkBoxBidders;
	private CheckBox checkBoxPrice;
	private CheckBox checkBoxBids;
	private CheckBox checkBoxEnd;
	private RadioButton radioNone;
	private RadioButton radioImage;
	private Button buttonChangeColor;
	private RadioButton radioColor;
	private Button buttonChangeImage;
	private Label labelColor;
	private Label labelImage;
	private Label labelColorRect;
	private Label labelImageRect;
	private ComboBox comboBoxLayoutOrder;
	private NumericUpDown numericItemsPerRow;
	private Label labelItemsPerRow;
	private Label labelLayoutOrder;
	private TabPage tabPageTileAndReport;

	private Label labelTileOptions;
	private Label labelInformation;
	private Label labelFontsIntro;
	private Button buttonChangeBandColor;
	private Label labelBandColorRect;
	private Label labelBandColor;
	private RadioButton radioBanded;
	private Label labelBackgroundIntro;
	private Button buttonHelp;
	private CheckBox checkBoxTimeLeft;
	private CheckBox checkBoxItemId;
	private GroupBox groupBoxTimeFormat;
	private RadioButton radio24Hour;
	private RadioButton radio12Hour;
	private CheckBox checkBoxPayPal;
	private CheckBox checkBoxShipping;
	private CheckBox checkBoxStart;
	private Label labelNote;
	private CheckBox checkBoxWatch;
	private CheckBox checkBoxNotesIcon;
	private CheckBox checkBoxBidIcon;
	private CheckBox checkBoxHide;
	private CheckBox checkBoxPreviewIcon;
	private CheckBox checkBoxThumbnail;
	private CheckBox checkBoxDescription;

	/// <summary> 
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;
	/// <summary>
	/// Working copy edited by the dialog and returned through ListConfig; OnResetClick may replace
	/// it with a fresh default-filled clone.
	/// </summary>
	private ZalvoTra.ResultFormatterListCfg listConfig = null;
	private ZalvoTra.ResultFormatterTileCfg tileConfig = null;
	private ZalvoTra.ResultFormatterReportCfg reportConfig = null;

	/// <summary>
	/// Alias for whichever of the three copies is selected, so every handler edits that copy in
	/// place.
	/// </summary>
	private ZalvoTra.ResultFormatterCfg currentConfig;
	/// <summary>
	/// Shared delegate for all field checkboxes; SetFieldEvents adds and removes this same
	/// instance, which is what lets the removal actually detach it.
	/// </summary>
	private System.EventHandler fieldCheckedHandler;
	private System.EventHandler backgroundCheckedHandler;
	private System.EventHandler timeFormatCheckedHandler;
	private System.EventHandler itemsPerRowChangedHandler;
	private System.EventHandler layoutOrderChangedHandler;
	private System.Drawing.Font primaryFont;
	/// <summary>
	/// Stored as RGB with no alpha byte, the form ToRgb produces and ToColor expects.
	/// </summary>
	private int primaryFontColor;
	private System.Drawing.Font detailsFont;
	private int detailsFontColor;

	/// <summary>
	/// Disposes the component container only on an explicit dispose, then defers to the base form.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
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
		this.comboBoxFormat = new System.Windows.Forms.ComboBox();
		this.labelFormat = new System.Windows.Forms.Label();
		this.buttonOk = new System.Windows.Forms.Button();
		this.buttonCancel = new System.Windows.Forms.Button();
		this.buttonReset = new System.Windows.Forms.Button();
		this.tabControl = new System.Windows.Forms.TabControl();
		this.tabPageFonts = new System.Windows.Forms.TabPage();
		this.labelFontsIntro = new System.Windows.Forms.Label();
		this.groupBoxPrimary = new System.Windows.Forms.GroupBox();
		this.labelPrimaryFont = new System.Windows.Forms.Label();
		this.buttonPrimaryFont = new System.Windows.Forms.Button();
		this.buttonPrimaryFontColor = new System.Windows.Forms.Button();
		this.groupBoxDetails = new System.Windows.Forms.GroupBox();
		this.buttonDetailsFontColor = new System.Windows.Forms.Button();
		this.labelDetailsFont = new System.Windows.Forms.Label();
		this.buttonDetailsFont = new System.Windows.Forms.Button();
		this.tabPageBackground = new System.Windows.Forms.TabPage();
		this.labelBackgroundIntro = new System.Windows.Forms.Label();
		this.radioNone = new System.Windows.Forms.RadioButton();
		this.radioImage = new System.Windows.Forms.RadioButton();
		this.buttonChangeColor = new System.Windows.Forms.Button();
		this.radioColor = new System.Windows.Forms.RadioButton();
		this.buttonChangeImage = new System.Windows.Forms.Button();
		this.labelColor = new System.Windows.Forms.Label();
		this.labelImage = new System.Windows.Forms.Label();
		this.labelColorRect = new System.Windows.Forms.Label();
		this.labelImageRect = new System.Windows.Forms.Label();
		this.buttonChangeBandColor = new System.Windows.Forms.Button();
		this.labelBandColorRect = new System.Windows.Forms.Label();
		this.labelBandColor = new System.Windows.Forms.Label();
		this.radioBanded = new System.Windows.Forms.RadioButton();
		this.tabPageInformation = new System.Windows.Forms.TabPage();
		this.checkBoxNotesIcon = new System.Windows.Forms.CheckBox();
		this.checkBoxBidIcon = new System.Windows.Forms.CheckBox();
		this.checkBoxHide = new System.Windows.Forms.CheckBox();
		this.labelNote = new System.Windows.Forms.Label();
		this.checkBoxShipping = new System.Windows.Forms.CheckBox();
		this.checkBoxPayPal = new System.Windows.Forms.CheckBox();
		this.checkBoxEnd = new System.Windows.Forms.CheckBox();
		this.groupBoxTimeFormat = new System.Windows.Forms.GroupBox();
		this.radio12Hour = new System.Windows.Forms.RadioButton();
		this.radio24Hour = new System.Windows.Forms.RadioButton();
		this.checkBoxTimeLeft = new System.Windows.Forms.CheckBox();
		this.labelInformation = new System.Windows.Forms.Label();
		this.checkBoxSeller = new System.Windows.Forms.CheckBox();
		this.checkBoxNotes = new System.Windows.Forms.CheckBox();
		this.checkBoxDescription = new System.Windows.Forms.CheckBox();
		this.checkBoxBidders = new System.Windows.Forms.CheckBox();
		this.checkBoxPrice = new System.Windows.Forms.CheckBox();
		this.checkBoxBids = new System.Windows.Forms.CheckBox();
		this.checkBoxWatch = new System.Windows.Forms.CheckBox();
		this.checkBoxItemId = new System.Windows.Forms.CheckBox();
		this.checkBoxStart = new System.Windows.Forms.CheckBox();
		this.checkBoxThumbnail = new System.Windows.Forms.CheckBox();
		this.checkBoxPreviewIcon = new System.Windows.Forms.CheckBox();
		this.tabPageTileAndReport = new System.Windows.Forms.TabPage();
		this.labelTileOptions = new System.Windows.Forms.Label();
		this.comboBoxLayoutOrder = new System.Windows.Forms.ComboBox();
		this.numericItemsPerRow = new System.Windows.Forms.NumericUpDown();
		this.labelItemsPerRow = new System.Windows.Forms.Label();
		this.labelLayoutOrder = new System.Windows.Forms.Label();
		this.buttonHelp = new System.Windows.Forms.Button();
		this.tabControl.SuspendLayout();
		this.tabPageFonts.SuspendLayout();
		this.groupBoxPrimary.SuspendLayout();
		this.groupBoxDetails.SuspendLayout();
		this.tabPageBackground.SuspendLayout();
		this.tabPageInformation.SuspendLayout();
		this.groupBoxTimeFormat.SuspendLayout();
		this.tabPageTileAndReport.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.numericItemsPerRow)).BeginInit();
		this.SuspendLayout();
		// 
		// comboBoxFormat
		// 
		this.comboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBoxFormat.Items.AddRange(new object[] {
												 StringDecoder.Decode("ᒵᓒᓜᓝ"),
												 StringDecoder.Decode("ᒽᓒᓕᓎᓍ"),
												 StringDecoder.Decode("ᒻᓎᓙᓘᓛᓝ")});
		this.comboBoxFormat.Location = new System.Drawing.Point(64, 8);
		this.comboBoxFormat.Name = StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒯᓘᓛᓖᓊᓝ");
		this.comboBoxFormat.Size = new System.Drawing.Size(160, 21);
		this.comboBoxFormat.TabIndex = 1;
		// 
		// labelFormat
		// 
		this.labelFormat.Location = new System.Drawing.Point(16, 8);
		this.labelFormat.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒯᓘᓛᓖᓊᓝ");
		this.labelFormat.Size = new System.Drawing.Size(48, 23);
		this.labelFormat.TabIndex = 0;
		this.labelFormat.Text = StringDecoder.Decode("ᒯᓘᓛᓖᓊᓝᒣ");
		this.labelFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// buttonOk
		// 
		this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.buttonOk.Location = new System.Drawing.Point(152, 392);
		this.buttonOk.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒸᒴ");
		this.buttonOk.Size = new System.Drawing.Size(80, 23);
		this.buttonOk.TabIndex = 4;
		this.buttonOk.Text = StringDecoder.Decode("ᒸᒴ");
		// 
		// buttonCancel
		// 
		this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.buttonCancel.Location = new System.Drawing.Point(239, 392);
		this.buttonCancel.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒬᓊᓗᓌᓎᓕ");
		this.buttonCancel.Size = new System.Drawing.Size(80, 23);
		this.buttonCancel.TabIndex = 5;
		this.buttonCancel.Text = StringDecoder.Decode("ᒬᓊᓗᓌᓎᓕ");
		// 
		// buttonReset
		// 
		this.buttonReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.buttonReset.Location = new System.Drawing.Point(49, 392);
		this.buttonReset.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒻᓎᓜᓎᓝ");
		this.buttonReset.Size = new System.Drawing.Size(96, 23);
		this.buttonReset.TabIndex = 3;
		this.buttonReset.Text = StringDecoder.Decode("ᒻᓎᓜᓎᓝᒉᓝᓘᒉᒭᓎᓏᓊᓞᓕᓝᓜ");
		// 
		// tabControl
		// 
		this.tabControl.Controls.Add(this.tabPageFonts);
		this.tabControl.Controls.Add(this.tabPageBackground);
		this.tabControl.Controls.Add(this.tabPageInformation);
		this.tabControl.Controls.Add(this.tabPageTileAndReport);
		this.tabControl.Location = new System.Drawing.Point(16, 40);
		this.tabControl.Name = StringDecoder.Decode("ᓝᓊᓋᒬᓘᓗᓝᓛᓘᓕ");
		this.tabControl.SelectedIndex = 0;
		this.tabControl.Size = new System.Drawing.Size(424, 336);
		this.tabControl.TabIndex = 2;
		// 
		// tabPageFonts
		// 
		this.tabPageFonts.Controls.Add(this.labelFontsIntro);
		this.tabPageFonts.Controls.Add(this.groupBoxPrimary);
		this.tabPageFonts.Controls.Add(this.groupBoxDetails);
		this.tabPageFonts.Location = new System.Drawing.Point(4, 22);
		this.tabPageFonts.Name = StringDecoder.Decode("ᓝᓊᓋᒹᓊᓐᓎᒯᓘᓗᓝᓜ");
		this.tabPageFonts.Size = new System.Drawing.Size(416, 310);
		this.tabPageFonts.TabIndex = 0;
		this.tabPageFonts.Text = StringDecoder.Decode("ᒯᓘᓗᓝᓜ");
		// 
		// labelFontsIntro
		// 
		this.labelFontsIntro.Location = new System.Drawing.Point(16, 16);
		this.labelFontsIntro.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒝ");
		this.labelFontsIntro.Size = new System.Drawing.Size(384, 24);
		this.labelFontsIntro.TabIndex = 0;
		this.labelFontsIntro.Text = StringDecoder.Decode("ᒬᓑᓘᓘᓜᓎᒉᓝᓑᓎᒉᓏᓘᓗᓝᓜᒉᓏᓘᓛᒉᓝᓑᓎᒉᓍᓒᓜᓙᓕᓊᓢᒉᓏᓘᓛᓖᓊᓝᒗ");
		// 
		// groupBoxPrimary
		// 
		this.groupBoxPrimary.Controls.Add(this.labelPrimaryFont);
		this.groupBoxPrimary.Controls.Add(this.buttonPrimaryFont);
		this.groupBoxPrimary.Controls.Add(this.buttonPrimaryFontColor);
		this.groupBoxPrimary.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.groupBoxPrimary.Location = new System.Drawing.Point(16, 40);
		this.groupBoxPrimary.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒹᓛᓒᓖᓊᓛᓢ");
		this.groupBoxPrimary.Size = new System.Drawing.Size(384, 88);
		this.groupBoxPrimary.TabIndex = 4;
		this.groupBoxPrimary.TabStop = false;
		this.groupBoxPrimary.Text = StringDecoder.Decode("ᒹᓛᓒᓖᓊᓛᓢᒉᓏᓘᓗᓝ");
		// 
		// labelPrimaryFont
		// 
		this.labelPrimaryFont.Location = new System.Drawing.Point(16, 16);
		this.labelPrimaryFont.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒲᓝᓎᓖᒽᓒᓝᓕᓎᒯᓘᓗᓝ");
		this.labelPrimaryFont.Size = new System.Drawing.Size(352, 32);
		this.labelPrimaryFont.TabIndex = 0;
		this.labelPrimaryFont.Text = StringDecoder.Decode("ᒢᓙᓝᒉᒿᓎᓛᓍᓊᓗᓊ");
		this.labelPrimaryFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// buttonPrimaryFont
		// 
		this.buttonPrimaryFont.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.buttonPrimaryFont.Location = new System.Drawing.Point(16, 56);
		this.buttonPrimaryFont.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒹᓛᓒᓖᓊᓛᓢᒯᓘᓗᓝ");
		this.buttonPrimaryFont.Size = new System.Drawing.Size(72, 23);
		this.buttonPrimaryFont.TabIndex = 1;
		this.buttonPrimaryFont.Text = StringDecoder.Decode("ᒯᓘᓗᓝᒗᒗᒗ");
		// 
		// buttonPrimaryFontColor
		// 
		this.buttonPrimaryFontColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.buttonPrimaryFontColor.Location = new System.Drawing.Point(96, 56);
		this.buttonPrimaryFontColor.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒹᓛᓒᓖᓊᓛᓢᒯᓘᓗᓝᒬᓘᓕᓘᓛ");
		this.buttonPrimaryFontColor.Size = new System.Drawing.Size(72, 23);
		this.buttonPrimaryFontColor.TabIndex = 2;
		this.buttonPrimaryFontColor.Text = StringDecoder.Decode("ᒬᓘᓕᓘᓛᒗᒗᒗ");
		// 
		// groupBoxDetails
		// 
		this.groupBoxDetails.Controls.Add(this.buttonDetailsFontColor);
		this.groupBoxDetails.Controls.Add(this.labelDetailsFont);
		this.groupBoxDetails.Controls.Add(this.buttonDetailsFont);
		this.groupBoxDetails.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.groupBoxDetails.Location = new System.Drawing.Point(16, 144);
		this.groupBoxDetails.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒭᓎᓝᓊᓒᓕᓜ");
		this.groupBoxDetails.Size = new System.Drawing.Size(384, 88);
		this.groupBoxDetails.TabIndex = 5;
		this.groupBoxDetails.TabStop = false;
		this.groupBoxDetails.Text = StringDecoder.Decode("ᒭᓎᓝᓊᓒᓕᓜᒉᓏᓘᓗᓝ");
		// 
		// buttonDetailsFontColor
		// 
		this.buttonDetailsFontColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.buttonDetailsFontColor.Location = new System.Drawing.Point(96, 56);
		this.buttonDetailsFontColor.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒭᓎᓝᓊᓒᓕᓜᒯᓘᓗᓝᒬᓘᓕᓘᓛ");
		this.buttonDetailsFontColor.Size = new System.Drawing.Size(72, 23);
		this.buttonDetailsFontColor.TabIndex = 2;
		this.buttonDetailsFontColor.Text = StringDecoder.Decode("ᒬᓘᓕᓘᓛᒗᒗᒗ");
		// 
		// labelDetailsFont
		// 
		this.labelDetailsFont.Location = new System.Drawing.Point(16, 16);
		this.labelDetailsFont.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒲᓝᓎᓖᒭᓎᓝᓊᓒᓕᓜᒯᓘᓗᓝ");
		this.labelDetailsFont.Size = new System.Drawing.Size(352, 32);
		this.labelDetailsFont.TabIndex = 0;
		this.labelDetailsFont.Text = StringDecoder.Decode("ᒼᓊᓖᓙᓕᓎᒉᒽᓎᓡᓝ");
		this.labelDetailsFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// buttonDetailsFont
		// 
		this.buttonDetailsFont.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.buttonDetailsFont.Location = new System.Drawing.Point(16, 56);
		this.buttonDetailsFont.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒭᓎᓝᓊᓒᓕᓜᒯᓘᓗᓝ");
		this.buttonDetailsFont.Size = new System.Drawing.Size(72, 23);
		this.buttonDetailsFont.TabIndex = 1;
		this.buttonDetailsFont.Text = StringDecoder.Decode("ᒯᓘᓗᓝᒗᒗᒗ");
		// 
		// tabPageBackground
		// 
		this.tabPageBackground.Controls.Add(this.labelBackgroundIntro);
		this.tabPageBackground.Controls.Add(this.radioNone);
		this.tabPageBackground.Controls.Add(this.radioImage);
		this.tabPageBackground.Controls.Add(this.buttonChangeColor);
		this.tabPageBackground.Controls.Add(this.radioColor);
		this.tabPageBackground.Controls.Add(this.buttonChangeImage);
		this.tabPageBackground.Controls.Add(this.labelColor);
		this.tabPageBackground.Controls.Add(this.labelImage);
		this.tabPageBackground.Controls.Add(this.labelColorRect);
		this.tabPageBackground.Controls.Add(this.labelImageRect);
		this.tabPageBackground.Controls.Add(this.buttonChangeBandColor);
		this.tabPageBackground.Controls.Add(this.labelBandColorRect);
		this.tabPageBackground.Controls.Add(this.labelBandColor);
		this.tabPageBackground.Controls.Add(this.radioBanded);
		this.tabPageBackground.Location = new System.Drawing.Point(4, 22);
		this.tabPageBackground.Name = StringDecoder.Decode("ᓝᓊᓋᒹᓊᓐᓎᒫᓔᓐᓗᓍ");
		this.tabPageBackground.Size = new System.Drawing.Size(416, 310);
		this.tabPageBackground.TabIndex = 2;
		this.tabPageBackground.Text = StringDecoder.Decode("ᒫᓊᓌᓔᓐᓛᓘᓞᓗᓍ");
		// 
		// labelBackgroundIntro
		// 
		this.labelBackgroundIntro.Location = new System.Drawing.Point(16, 16);
		this.labelBackgroundIntro.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚ");
		this.labelBackgroundIntro.Size = new System.Drawing.Size(384, 23);
		this.labelBackgroundIntro.TabIndex = 8;
		this.labelBackgroundIntro.Text = StringDecoder.Decode("ᒬᓑᓘᓘᓜᓎᒉᓝᓑᓎᒉᓋᓊᓌᓔᓐᓛᓘᓞᓗᓍᒉᓏᓘᓛᒉᓝᓑᓎᒉᓍᓒᓜᓙᓕᓊᓢᒉᓏᓘᓛᓖᓊᓝᒗ");
		// 
		// radioNone
		// 
		this.radioNone.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.radioNone.Location = new System.Drawing.Point(16, 144);
		this.radioNone.Name = StringDecoder.Decode("ᓛᓋᒷᓘᓗᓎ");
		this.radioNone.Size = new System.Drawing.Size(64, 24);
		this.radioNone.TabIndex = 7;
		this.radioNone.Text = StringDecoder.Decode("ᒷᓘᓗᓎ");
		// 
		// radioImage
		// 
		this.radioImage.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.radioImage.Location = new System.Drawing.Point(16, 48);
		this.radioImage.Name = StringDecoder.Decode("ᓛᓋᒲᓖᓊᓐᓎ");
		this.radioImage.Size = new System.Drawing.Size(64, 24);
		this.radioImage.TabIndex = 1;
		this.radioImage.Text = StringDecoder.Decode("ᒲᓖᓊᓐᓎ");
		// 
		// buttonChangeColor
		// 
		this.buttonChangeColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.buttonChangeColor.Location = new System.Drawing.Point(328, 81);
		this.buttonChangeColor.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒬᓑᓊᓗᓐᓎᒬᓘᓕᓘᓛ");
		this.buttonChangeColor.Size = new System.Drawing.Size(72, 23);
		this.buttonChangeColor.TabIndex = 4;
		this.buttonChangeColor.Text = StringDecoder.Decode("ᒬᓘᓕᓘᓛᒗᒗᒗ");
		// 
		// radioColor
		// 
		this.radioColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.radioColor.Location = new System.Drawing.Point(16, 80);
		this.radioColor.Name = StringDecoder.Decode("ᓛᓋᒬᓘᓕᓘᓛ");
		this.radioColor.Size = new System.Drawing.Size(64, 24);
		this.radioColor.TabIndex = 3;
		this.radioColor.Text = StringDecoder.Decode("ᒬᓘᓕᓘᓛ");
		// 
		// buttonChangeImage
		// 
		this.buttonChangeImage.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.buttonChangeImage.Location = new System.Drawing.Point(328, 49);
		this.buttonChangeImage.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒬᓑᓊᓗᓐᓎᒲᓖᓊᓐᓎ");
		this.buttonChangeImage.Size = new System.Drawing.Size(72, 23);
		this.buttonChangeImage.TabIndex = 2;
		this.buttonChangeImage.Text = StringDecoder.Decode("ᒲᓖᓊᓐᓎᒗᒗᒗ");
		// 
		// labelColor
		// 
		this.labelColor.Location = new System.Drawing.Point(208, 80);
		this.labelColor.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒬᓘᓕᓘᓛ");
		this.labelColor.Size = new System.Drawing.Size(120, 24);
		this.labelColor.TabIndex = 0;
		this.labelColor.Text = StringDecoder.Decode("ᒻᒰᒫᒉᒯᒯᒯᒯᒯᒯ");
		this.labelColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// labelImage
		// 
		this.labelImage.Location = new System.Drawing.Point(208, 48);
		this.labelImage.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒲᓖᓊᓐᓎ");
		this.labelImage.Size = new System.Drawing.Size(120, 24);
		this.labelImage.TabIndex = 0;
		this.labelImage.Text = StringDecoder.Decode("ᓋᓐᒷᓎᓠᓜᓙᓛᓒᓗᓝᒗᓓᓙᓐ");
		this.labelImage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// labelColorRect
		// 
		this.labelColorRect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.labelColorRect.Location = new System.Drawing.Point(80, 80);
		this.labelColorRect.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒬᓘᓕᓘᓛᒻᓎᓌᓝ");
		this.labelColorRect.Size = new System.Drawing.Size(120, 24);
		this.labelColorRect.TabIndex = 0;
		this.labelColorRect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// labelImageRect
		// 
		this.labelImageRect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.labelImageRect.Location = new System.Drawing.Point(80, 48);
		this.labelImageRect.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒲᓖᓊᓐᓎᒻᓎᓌᓝ");
		this.labelImageRect.Size = new System.Drawing.Size(120, 24);
		this.labelImageRect.TabIndex = 0;
		this.labelImageRect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// buttonChangeBandColor
		// 
		this.buttonChangeBandColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.buttonChangeBandColor.Location = new System.Drawing.Point(328, 113);
		this.buttonChangeBandColor.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒬᓑᓊᓗᓐᓎᒫᓊᓗᓍᒬᓘᓕᓘᓛ");
		this.buttonChangeBandColor.Size = new System.Drawing.Size(72, 23);
		this.buttonChangeBandColor.TabIndex = 6;
		this.buttonChangeBandColor.Text = StringDecoder.Decode("ᒬᓘᓕᓘᓛᒗᒗᒗ");
		// 
		// labelBandColorRect
		// 
		this.labelBandColorRect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.labelBandColorRect.Location = new System.Drawing.Point(80, 112);
		this.labelBandColorRect.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒫᓊᓗᓍᒬᓘᓕᓘᓛᒻᓎᓌᓝ");
		this.labelBandColorRect.Size = new System.Drawing.Size(120, 24);
		this.labelBandColorRect.TabIndex = 0;
		this.labelBandColorRect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// labelBandColor
		// 
		this.labelBandColor.Location = new System.Drawing.Point(208, 112);
		this.labelBandColor.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒫᓊᓗᓍᒬᓘᓕᓘᓛ");
		this.labelBandColor.Size = new System.Drawing.Size(120, 24);
		this.labelBandColor.TabIndex = 0;
		this.labelBandColor.Text = StringDecoder.Decode("ᒻᒰᒫᒉᒯᒯᒯᒯᒯᒯ");
		this.labelBandColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// radioBanded
		// 
		this.radioBanded.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.radioBanded.Location = new System.Drawing.Point(16, 112);
		this.radioBanded.Name = StringDecoder.Decode("ᓛᓋᒫᓊᓗᓍᓎᓍ");
		this.radioBanded.Size = new System.Drawing.Size(64, 24);
		this.radioBanded.TabIndex = 5;
		this.radioBanded.Text = StringDecoder.Decode("ᒫᓊᓗᓍᓎᓍ");
		// 
		// tabPageInformation
		// 
		this.tabPageInformation.Controls.Add(this.checkBoxNotesIcon);
		this.tabPageInformation.Controls.Add(this.checkBoxBidIcon);
		this.tabPageInformation.Controls.Add(this.checkBoxHide);
		this.tabPageInformation.Controls.Add(this.labelNote);
		this.tabPageInformation.Controls.Add(this.checkBoxShipping);
		this.tabPageInformation.Controls.Add(this.checkBoxPayPal);
		this.tabPageInformation.Controls.Add(this.checkBoxEnd);
		this.tabPageInformation.Controls.Add(this.groupBoxTimeFormat);
		this.tabPageInformation.Controls.Add(this.checkBoxTimeLeft);
		this.tabPageInformation.Controls.Add(this.labelInformation);
		this.tabPageInformation.Controls.Add(this.checkBoxSeller);
		this.tabPageInformation.Controls.Add(this.checkBoxNotes);
		this.tabPageInformation.Controls.Add(this.checkBoxDescription);
		this.tabPageInformation.Controls.Add(this.checkBoxBidders);
		this.tabPageInformation.Controls.Add(this.checkBoxPrice);
		this.tabPageInformation.Controls.Add(this.checkBoxBids);
		this.tabPageInformation.Controls.Add(this.checkBoxWatch);
		this.tabPageInformation.Controls.Add(this.checkBoxItemId);
		this.tabPageInformation.Controls.Add(this.checkBoxStart);
		this.tabPageInformation.Controls.Add(this.checkBoxThumbnail);
		this.tabPageInformation.Controls.Add(this.checkBoxPreviewIcon);
		this.tabPageInformation.Location = new System.Drawing.Point(4, 22);
		this.tabPageInformation.Name = StringDecoder.Decode("ᓝᓊᓋᒹᓊᓐᓎᒲᓗᓏᓘ");
		this.tabPageInformation.Size = new System.Drawing.Size(416, 310);
		this.tabPageInformation.TabIndex = 1;
		this.tabPageInformation.Text = StringDecoder.Decode("ᒲᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗ");
		// 
		// checkBoxNotesIcon
		// 
		this.checkBoxNotesIcon.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.checkBoxNotesIcon.Location = new System.Drawing.Point(24, 112);
		this.checkBoxNotesIcon.Name = StringDecoder.Decode("ᓌᓋᒼᓑᓘᓠᒷᓘᓝᓎᓜᒲᓌᓘᓗ");
		this.checkBoxNotesIcon.Size = new System.Drawing.Size(144, 24);
		this.checkBoxNotesIcon.TabIndex = 4;
		this.checkBoxNotesIcon.Text = StringDecoder.Decode("ᒷᓘᓝᓎᓜᒉᓒᓌᓘᓗ");
		// 
		// checkBoxBidIcon
		// 
		this.checkBoxBidIcon.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.checkBoxBidIcon.Location = new System.Drawing.Point(24, 88);
		this.checkBoxBidIcon.Name = StringDecoder.Decode("ᓌᓋᒼᓑᓘᓠᒫᓒᓍᒲᓌᓘᓗ");
		this.checkBoxBidIcon.Size = new System.Drawing.Size(144, 24);
		this.checkBoxBidIcon.TabIndex = 3;
		this.checkBoxBidIcon.Text = StringDecoder.Decode("ᒫᓒᓍᒉᓒᓌᓘᓗ");
		// 
		// checkBoxHide
		// 
		this.checkBoxHide.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.checkBoxHide.Location = new System.Drawing.Point(24, 64);
		this.checkBoxHide.Name = StringDecoder.Decode("ᓌᓋᒼᓑᓘᓠᒱᓒᓍᓎᒬᓑᓎᓌᓔᓋᓘᓡ");
		this.checkBoxHide.Size = new System.Drawing.Size(144, 24);
		this.checkBoxHide.TabIndex = 2;
		this.checkBoxHide.Text = StringDecoder.Decode("ᒱᓒᓍᓎᒉᓌᓑᓎᓌᓔᓋᓘᓡ");
		// 
		// labelNote
		// 
		this.labelNote.Location = new System.Drawing.Point(208, 280);
		this.labelNote.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒛ");
		this.labelNote.Size = new System.Drawing.Size(144, 23);
		this.labelNote.TabIndex = 0;
		this.labelNote.Text = StringDecoder.Decode("ᒓᒉᒼᓑᓘᓠᓗᒉᓠᓑᓎᓗᒉᓊᓟᓊᓒᓕᓊᓋᓕᓎᒗ");
		this.labelNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// checkBoxShipping
		// 
		this.checkBoxShipping.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.checkBoxShipping.Location = new System.Drawing.Point(208, 184);
		this.checkBoxShipping.Name = StringDecoder.Decode("ᓌᓋᒼᓑᓘᓠᒼᓑᓒᓙᓙᓒᓗᓐ");
		this.checkBoxShipping.Size = new System.Drawing.Size(144, 24);
		this.checkBoxShipping.TabIndex = 16;
		this.checkBoxShipping.Text = StringDecoder.Decode("ᒼᓑᓒᓙᓙᓒᓗᓐᒉᒓ");
		// 
		// checkBoxPayPal
		// 
		this.checkBoxPayPal.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.checkBoxPayPal.Location = new System.Drawing.Point(24, 184);
		this.checkBoxPayPal.Name = StringDecoder.Decode("ᓌᓋᒼᓑᓘᓠᒹᓊᓢᒹᓊᓕ");
		this.checkBoxPayPal.Size = new System.Drawing.Size(160, 24);
		this.checkBoxPayPal.TabIndex = 7;
		this.checkBoxPayPal.Text = StringDecoder.Decode("ᒹᓊᓢᒹᓊᓕᒉᓊᓌᓌᓎᓙᓝᓊᓗᓌᓎ");
		// 
		// checkBoxEnd
		// 
		this.checkBoxEnd.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.checkBoxEnd.Location = new System.Drawing.Point(208, 64);
		this.checkBoxEnd.Name = StringDecoder.Decode("ᓌᓋᒼᓑᓘᓠᒮᓗᓍ");
		this.checkBoxEnd.Size = new System.Drawing.Size(72, 24);
		this.checkBoxEnd.TabIndex = 12;
		this.checkBoxEnd.Text = StringDecoder.Decode("ᒮᓗᓍᒉᓝᓒᓖᓎ");
		// 
		// groupBoxTimeFormat
		// 
		this.groupBoxTimeFormat.Controls.Add(this.radio12Hour);
		this.groupBoxTimeFormat.Controls.Add(this.radio24Hour);
		this.groupBoxTimeFormat.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.groupBoxTimeFormat.Location = new System.Drawing.Point(200, 69);
		this.groupBoxTimeFormat.Name = StringDecoder.Decode("ᓐᓋᒽᓒᓖᓎᒯᓘᓛᓖᓊᓝ");
		this.groupBoxTimeFormat.Size = new System.Drawing.Size(152, 66);
		this.groupBoxTimeFormat.TabIndex = 13;
		this.groupBoxTimeFormat.TabStop = false;
		// 
		// radio12Hour
		// 
		this.radio12Hour.Location = new System.Drawing.Point(16, 40);
		this.radio12Hour.Name = StringDecoder.Decode("ᓛᓋᒚᒛᒱᓛ");
		this.radio12Hour.Size = new System.Drawing.Size(112, 24);
		this.radio12Hour.TabIndex = 2;
		this.radio12Hour.Text = StringDecoder.Decode("ᒚᒛᒖᓑᓘᓞᓛᒉᒪᒶᒘᒹᒶ");
		// 
		// radio24Hour
		// 
		this.radio24Hour.Location = new System.Drawing.Point(16, 16);
		this.radio24Hour.Name = StringDecoder.Decode("ᓛᓋᒛᒝᒱᓛ");
		this.radio24Hour.Size = new System.Drawing.Size(112, 24);
		this.radio24Hour.TabIndex = 1;
		this.radio24Hour.Text = StringDecoder.Decode("ᒛᒝᒖᓑᓘᓞᓛᒉᓖᓒᓕᓒᓝᓊᓛᓢ");
		// 
		// checkBoxTimeLeft
		// 
		this.checkBoxTimeLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.checkBoxTimeLeft.Location = new System.Drawing.Point(208, 136);
		this.checkBoxTimeLeft.Name = StringDecoder.Decode("ᓌᓋᒼᓑᓘᓠᒽᓒᓖᓎᒵᓎᓏᓝ");
		this.checkBoxTimeLeft.Size = new System.Drawing.Size(144, 24);
		this.checkBoxTimeLeft.TabIndex = 14;
		this.checkBoxTimeLeft.Text = StringDecoder.Decode("ᒽᓒᓖᓎᒉᓕᓎᓏᓝ");
		// 
		// labelInformation
		// 
		this.labelInformation.Location = new System.Drawing.Point(24, 16);
		this.labelInformation.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒲᓗᓏᓘ");
		this.labelInformation.Size = new System.Drawing.Size(376, 16);
		this.labelInformation.TabIndex = 0;
		this.labelInformation.Text = StringDecoder.Decode("ᒬᓑᓘᓘᓜᓎᒉᓝᓑᓎᒉᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗᒉᓝᓘᒉᓜᓑᓘᓠᒉᓏᓘᓛᒉᓝᓑᓎᒉᓍᓒᓜᓙᓕᓊᓢᒉᓏᓘᓛᓖᓊᓝᒗᒗ");
		// 
		// checkBoxSeller
		// 
		this.checkBoxSeller.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.checkBoxSeller.Location = new System.Drawing.Point(208, 208);
		this.checkBoxSeller.Name = StringDecoder.Decode("ᓌᓋᒼᓑᓘᓠᒼᓎᓕᓕᓎᓛ");
		this.checkBoxSeller.Size = new System.Drawing.Size(144, 24);
		this.checkBoxSeller.TabIndex = 17;
		this.checkBoxSeller.Text = StringDecoder.Decode("ᒼᓎᓕᓕᓎᓛᒉᒓ");
		// 
		// checkBoxNotes
		// 
		this.checkBoxNotes.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.checkBoxNotes.Location = new System.Drawing.Point(208, 160);
		this.checkBoxNotes.Name = StringDecoder.Decode("ᓌᓋᒼᓑᓘᓠᒷᓘᓝᓎᓜ");
		this.checkBoxNotes.Size = new System.Drawing.Size(144, 24);
		this.checkBoxNotes.TabIndex = 15;
		this.checkBoxNotes.Text = StringDecoder.Decode("ᒷᓘᓝᓎᓜ");
		// 
		// checkBoxDescription
		// 
		this.checkBoxDescription.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.checkBoxDescription.Location = new System.Drawing.Point(208, 232);
		this.checkBoxDescription.Name = StringDecoder.Decode("ᓌᓋᒼᓑᓘᓠᒭᓎᓜᓌ");
		this.checkBoxDescription.Size = new System.Drawing.Size(200, 24);
		this.checkBoxDescription.TabIndex = 18;
		this.checkBoxDescription.Text = StringDecoder.Decode("ᒭᓎᓜᓌᓛᓒᓙᓝᓒᓘᓗᓜᒉᒑᒪᓖᓊᓣᓘᓗᒕᒉᒱᓊᓕᓏᒉᒏᒏᒉᒻᒼᒼᒒᒉᒓ");
		// 
		// checkBoxBidders
		// 
		this.checkBoxBidders.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.checkBoxBidders.Location = new System.Drawing.Point(208, 256);
		this.checkBoxBidders.Name = StringDecoder.Decode("ᓌᓋᒼᓑᓘᓠᒫᓒᓍᓍᓎᓛᓜ");
		this.checkBoxBidders.Size = new System.Drawing.Size(144, 24);
		this.checkBoxBidders.TabIndex = 18;
		this.checkBoxBidders.Text = StringDecoder.Decode("ᒫᓒᓍᓍᓎᓛᓜᒉᒓ");
		this.checkBoxBidders.Visible = false;
		// 
		// checkBoxPrice
		// 
		this.checkBoxPrice.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.checkBoxPrice.Location = new System.Drawing.Point(24, 232);
		this.checkBoxPrice.Name = StringDecoder.Decode("ᓌᓋᒼᓑᓘᓠᒹᓛᓒᓌᓎ");
		this.checkBoxPrice.Size = new System.Drawing.Size(144, 24);
		this.checkBoxPrice.TabIndex = 9;
		this.checkBoxPrice.Text = StringDecoder.Decode("ᒹᓛᓒᓌᓎ");
		// 
		// checkBoxBids
		// 
		this.checkBoxBids.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.checkBoxBids.Location = new System.Drawing.Point(24, 256);
		this.checkBoxBids.Name = StringDecoder.Decode("ᓌᓋᒼᓑᓘᓠᒫᓒᓍᓜ");
		this.checkBoxBids.Size = new System.Drawing.Size(144, 24);
		this.checkBoxBids.TabIndex = 10;
		this.checkBoxBids.Text = StringDecoder.Decode("ᒷᓞᓖᓋᓎᓛᒉᓘᓏᒉᓋᓒᓍᓜ");
		// 
		// checkBoxWatch
		// 
		this.checkBoxWatch.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.checkBoxWatch.Location = new System.Drawing.Point(24, 40);
		this.checkBoxWatch.Name = StringDecoder.Decode("ᓌᓋᒼᓑᓘᓠᓀᓊᓝᓌᓑᒬᓑᓎᓌᓔᓋᓘᓡ");
		this.checkBoxWatch.Size = new System.Drawing.Size(144, 24);
		this.checkBoxWatch.TabIndex = 1;
		this.checkBoxWatch.Text = StringDecoder.Decode("ᓀᓊᓝᓌᓑᒉᓌᓑᓎᓌᓔᓋᓘᓡ");
		// 
		// checkBoxItemId
		// 
		this.checkBoxItemId.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.checkBoxItemId.Location = new System.Drawing.Point(24, 208);
		this.checkBoxItemId.Name = StringDecoder.Decode("ᓌᓋᒼᓑᓘᓠᒲᓝᓎᓖᒲᓍ");
		this.checkBoxItemId.Size = new System.Drawing.Size(144, 24);
		this.checkBoxItemId.TabIndex = 8;
		this.checkBoxItemId.Text = StringDecoder.Decode("ᒲᓝᓎᓖᒉᓗᓞᓖᓋᓎᓛ");
		// 
		// checkBoxStart
		// 
		this.checkBoxStart.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.checkBoxStart.Location = new System.Drawing.Point(208, 40);
		this.checkBoxStart.Name = StringDecoder.Decode("ᓌᓋᒼᓑᓘᓠᒼᓝᓊᓛᓝ");
		this.checkBoxStart.Size = new System.Drawing.Size(144, 24);
		this.checkBoxStart.TabIndex = 11;
		this.checkBoxStart.Text = StringDecoder.Decode("ᒼᓝᓊᓛᓝᒉᓝᓒᓖᓎ");
		// 
		// checkBoxThumbnail
		// 
		this.checkBoxThumbnail.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.checkBoxThumbnail.Location = new System.Drawing.Point(24, 160);
		this.checkBoxThumbnail.Name = StringDecoder.Decode("ᓌᓋᒼᓑᓘᓠᒽᓑᓞᓖᓋᓗᓊᓒᓕ");
		this.checkBoxThumbnail.Size = new System.Drawing.Size(144, 24);
		this.checkBoxThumbnail.TabIndex = 6;
		this.checkBoxThumbnail.Text = StringDecoder.Decode("ᒽᓑᓞᓖᓋᓗᓊᓒᓕ");
		// 
		// checkBoxPreviewIcon
		// 
		this.checkBoxPreviewIcon.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.checkBoxPreviewIcon.Location = new System.Drawing.Point(24, 136);
		this.checkBoxPreviewIcon.Name = StringDecoder.Decode("ᓌᓋᒼᓑᓘᓠᒹᓛᓎᓟᓒᓎᓠᒲᓌᓘᓗ");
		this.checkBoxPreviewIcon.Size = new System.Drawing.Size(144, 24);
		this.checkBoxPreviewIcon.TabIndex = 5;
		this.checkBoxPreviewIcon.Text = StringDecoder.Decode("ᒹᓛᓎᓟᓒᓎᓠᒉᓒᓌᓘᓗ");
		// 
		// tabPageTileAndReport
		// 
		this.tabPageTileAndReport.Controls.Add(this.labelTileOptions);
		this.tabPageTileAndReport.Controls.Add(this.comboBoxLayoutOrder);
		this.tabPageTileAndReport.Controls.Add(this.numericItemsPerRow);
		this.tabPageTileAndReport.Controls.Add(this.labelItemsPerRow);
		this.tabPageTileAndReport.Controls.Add(this.labelLayoutOrder);
		this.tabPageTileAndReport.Location = new System.Drawing.Point(4, 22);
		this.tabPageTileAndReport.Name = StringDecoder.Decode("ᓝᓊᓋᒹᓊᓐᓎᒽᓒᓕᓎᒪᓗᓍᒻᓎᓙᓘᓛᓝ");
		this.tabPageTileAndReport.Size = new System.Drawing.Size(416, 310);
		this.tabPageTileAndReport.TabIndex = 3;
		this.tabPageTileAndReport.Text = StringDecoder.Decode("ᒽᓒᓕᓎᒉᒏᒉᒻᓎᓙᓘᓛᓝ");
		// 
		// labelTileOptions
		// 
		this.labelTileOptions.Location = new System.Drawing.Point(16, 16);
		this.labelTileOptions.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒽᓒᓕᓎᒸᓙᓝᓒᓘᓗᓜ");
		this.labelTileOptions.Size = new System.Drawing.Size(384, 23);
		this.labelTileOptions.TabIndex = 0;
		this.labelTileOptions.Text = StringDecoder.Decode("ᒽᓑᓎᓜᓎᒉᓜᓎᓝᓝᓒᓗᓐᓜᒉᓊᓙᓙᓕᓢᒉᓝᓘᒉᓝᓑᓎᒉᒽᓒᓕᓎᒉᓊᓗᓍᒉᒻᓎᓙᓘᓛᓝᒉᓏᓘᓛᓖᓊᓝᓜᒉᓘᓗᓕᓢᒗ");
		// 
		// comboBoxLayoutOrder
		// 
		this.comboBoxLayoutOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBoxLayoutOrder.Items.AddRange(new object[] {
												 StringDecoder.Decode("ᒪᓌᓛᓘᓜᓜᒉᓝᓑᓎᓗᒉᒭᓘᓠᓗ"),
												 StringDecoder.Decode("ᒭᓘᓠᓗᒉᓝᓑᓎᓗᒉᒪᓌᓛᓘᓜᓜ")});
		this.comboBoxLayoutOrder.Location = new System.Drawing.Point(104, 88);
		this.comboBoxLayoutOrder.Name = StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒵᓊᓢᓘᓞᓝᒸᓛᓍᓎᓛ");
		this.comboBoxLayoutOrder.Size = new System.Drawing.Size(121, 21);
		this.comboBoxLayoutOrder.TabIndex = 2;
		// 
		// numericItemsPerRow
		// 
		this.numericItemsPerRow.Location = new System.Drawing.Point(104, 48);
		this.numericItemsPerRow.Maximum = new decimal(new int[] {
													 6,
													 0,
													 0,
													 0});
		this.numericItemsPerRow.Minimum = new decimal(new int[] {
													 1,
													 0,
													 0,
													 0});
		this.numericItemsPerRow.Name = StringDecoder.Decode("ᓞᓍᒲᓝᓎᓖᓜᒹᓎᓛᒻᓘᓠ");
		this.numericItemsPerRow.Size = new System.Drawing.Size(120, 20);
		this.numericItemsPerRow.TabIndex = 1;
		this.numericItemsPerRow.Value = new decimal(new int[] {
												   1,
												   0,
												   0,
												   0});
		// 
		// labelItemsPerRow
		// 
		this.labelItemsPerRow.Location = new System.Drawing.Point(16, 47);
		this.labelItemsPerRow.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒲᓝᓎᓖᓜᒹᓎᓛᒻᓘᓠ");
		this.labelItemsPerRow.Size = new System.Drawing.Size(88, 23);
		this.labelItemsPerRow.TabIndex = 0;
		this.labelItemsPerRow.Text = StringDecoder.Decode("ᒲᓝᓎᓖᓜᒉᓙᓎᓛᒉᓛᓘᓠᒣ");
		this.labelItemsPerRow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// labelLayoutOrder
		// 
		this.labelLayoutOrder.Location = new System.Drawing.Point(16, 87);
		this.labelLayoutOrder.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒵᓊᓢᓘᓞᓝᒸᓛᓍᓎᓛ");
		this.labelLayoutOrder.Size = new System.Drawing.Size(88, 23);
		this.labelLayoutOrder.TabIndex = 0;
		this.labelLayoutOrder.Text = StringDecoder.Decode("ᒵᓊᓢᓘᓞᓝᒉᓘᓛᓍᓎᓛᒣ");
		this.labelLayoutOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// buttonHelp
		// 
		this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.buttonHelp.Location = new System.Drawing.Point(326, 392);
		this.buttonHelp.Name = StringDecoder.Decode("ᓋᓝᓗᒱᓎᓕᓙ");
		this.buttonHelp.Size = new System.Drawing.Size(75, 23);
		this.buttonHelp.TabIndex = 6;
		this.buttonHelp.Text = StringDecoder.Decode("ᒱᓎᓕᓙ");
		this.buttonHelp.Click += new System.EventHandler(this.OnHelpClick);
		// 
		// ResultFormatterOptionsForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(450, 424);
		this.Controls.Add(this.buttonHelp);
		this.Controls.Add(this.tabControl);
		this.Controls.Add(this.buttonReset);
		this.Controls.Add(this.buttonCancel);
		this.Controls.Add(this.buttonOk);
		this.Controls.Add(this.labelFormat);
		this.Controls.Add(this.comboBoxFormat);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringDecoder.Decode("ᒭᓕᓐᒯᓘᓛᓖᓊᓝᓝᓎᓛᓜ");
		this.ShowInTaskbar = false;
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringDecoder.Decode("ᒬᓞᓜᓝᓘᓖᓒᓣᓎᒉᒯᓘᓛᓖᓊᓝ");
		this.tabControl.ResumeLayout(false);
		this.tabPageFonts.ResumeLayout(false);
		this.groupBoxPrimary.ResumeLayout(false);
		this.groupBoxDetails.ResumeLayout(false);
		this.tabPageBackground.ResumeLayout(false);
		this.tabPageInformation.ResumeLayout(false);
		this.groupBoxTimeFormat.ResumeLayout(false);
		this.tabPageTileAndReport.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.numericItemsPerRow)).EndInit();
		this.ResumeLayout(false);
	}
	#endregion

	/// <summary>
	/// Clearing the customized flag on each fresh clone means that a true flag later on records a
	/// change made in this dialog, whether by an edit or by a reset.
	/// </summary>
	private void CopyConfigurations()
	{
		// Create a copy of the form formatter configurations to manipulate.
		this.listConfig = (ResultFormatterListCfg) Formatters.ListConfig.Clone();
		this.tileConfig = (ResultFormatterTileCfg) Formatters.TileConfig.Clone();
		this.reportConfig = (ResultFormatterReportCfg) Formatters.ReportConfig.Clone();
		this.reportConfig.SetIsCustomized(false);
		this.tileConfig.SetIsCustomized(false);
		this.listConfig.SetIsCustomized(false);
	}

	/// <summary>
	/// Index 0 selects the list copy, 1 the tile copy and 2 the report copy; any other index leaves
	/// currentConfig as it was before LoadSettings runs.
	/// </summary>
	private void OnFormatSelectedIndexChanged( object sender, EventArgs e )
	{
		bool isList = false;
		switch( this.comboBoxFormat.SelectedIndex )
		{
			case 0:
				this.currentConfig = this.listConfig;
				isList = true;
				break;
			case 1:
				this.currentConfig = this.tileConfig;
				break;
			case 2:
				this.currentConfig = this.reportConfig;
				break;
		}
		this.LoadSettings();
		// The Banded background choice is offered only for the list format, because only the list
		// configuration carries a band color.
		this.radioBanded.Enabled = isList;
	}

	/// <summary>
	/// Copies every value of currentConfig into the controls. Setting Checked, Value or
	/// SelectedIndex raises the same events the user would, so while the change handlers are
	/// attached this also writes the values back and marks the configuration customized.
	/// </summary>
	private void LoadSettings()
	{
		// font
		this.primaryFont = new System.Drawing.Font(
			this.currentConfig.PrimaryFont,
			this.currentConfig.PrimaryFontSize,
			ToFontStyle(this.currentConfig.PrimaryFontStyle),
			System.Drawing.GraphicsUnit.Point );
		// The font is built with GraphicsUnit.Point, so a stored size such as 9 comes back as
		// SizeInPoints 9 when the font is saved again.
		this.primaryFontColor = this.currentConfig.PrimaryFontColor;
		this.ShowFont( this.labelPrimaryFont, this.primaryFont, this.primaryFontColor );
		this.detailsFont = new System.Drawing.Font(
			this.currentConfig.DetailsFont,
			this.currentConfig.DetailsFontSize,
			ToFontStyle(this.currentConfig.DetailsFontStyle),
			System.Drawing.GraphicsUnit.Point );
		this.detailsFontColor = this.currentConfig.DetailsFontColor;
		this.ShowFont( this.labelDetailsFont, this.detailsFont, this.detailsFontColor );

		// fields
		this.checkBoxWatch.Checked = this.currentConfig.ShowWatchCheckbox;
		this.checkBoxHide.Checked = this.currentConfig.ShowHideCheckbox;
		this.checkBoxBidIcon.Checked = this.currentConfig.ShowBidIcon;
		this.checkBoxNotesIcon.Checked = this.currentConfig.ShowNotesIcon;
		this.checkBoxPreviewIcon.Checked = this.currentConfig.ShowPreviewIcon;
		this.checkBoxThumbnail.Checked = this.currentConfig.ShowThumbnail;
		this.checkBoxItemId.Checked = this.currentConfig.ShowItemId;
		this.checkBoxPrice.Checked = this.currentConfig.ShowPrice;
		this.checkBoxBids.Checked = this.currentConfig.ShowBids;
		this.checkBoxStart.Checked = this.currentConfig.ShowStart;
		this.checkBoxEnd.Checked = this.currentConfig.ShowEnd;
		this.checkBoxTimeLeft.Checked = this.currentConfig.ShowTimeLeft;
		this.checkBoxNotes.Checked = this.currentConfig.ShowNotes;
		this.checkBoxShipping.Checked = this.currentConfig.ShowShipping;
		this.checkBoxSeller.Checked = this.currentConfig.ShowSeller;
		this.checkBoxDescription.Checked = this.currentConfig.ShowDesc;
		this.checkBoxBidders.Checked = this.currentConfig.ShowBidders;
		this.checkBoxPayPal.Checked = this.currentConfig.ShowPayPal;
		// Only the two known time formats select a radio; any other value leaves both radios as
		// they were.
		switch( this.currentConfig.TimeFormat )
		{
			case ResultFormatterCfg.eTimeFormat.Fmt24Hr:
				this.radio24Hour.Checked = true;
				break;
			case ResultFormatterCfg.eTimeFormat.Fmt12Hr:
				this.radio12Hour.Checked = true;
				break;
		}
		// The time format choice is enabled only when end time is shown, matching what
		// OnFieldCheckedChanged does on later toggles.
		this.EnableTimeFormat( checkBoxEnd.Checked );

		// background
		switch( this.currentConfig.Background )
		{
			case ResultFormatterCfg.eBackground.Image:
				this.radioImage.Checked = true;
				break;
			case ResultFormatterCfg.eBackground.Color:
				this.radioColor.Checked = true;
				break;
			case ResultFormatterCfg.eBackground.Banded:
				this.radioBanded.Checked = true;
				break;
			case ResultFormatterCfg.eBackground.None:
				this.radioNone.Checked = true;
				break;
		}
		// ShowImage ignores load failures, so a missing or unreadable path leaves the previous
		// preview on screen.
		this.ShowImage(this.currentConfig.ImagePath);
		this.ShowColor( ToColor( this.currentConfig.Color ));
		this.UpdateBackgroundControls( this.currentConfig.Background );

		// layout
		bool isList = (this.currentConfig is ResultFormatterListCfg);
		// The list configuration shows its band color and grays out the tile options; the tile and
		// report configurations do the reverse.
		this.UpdateBandColor( isList );
		this.EnableTileOptions( !isList );
		if ( !isList )
		{
			// Any configuration that isn't the list one is read here as a tile configuration to
			// fill in items per row and layout order.
			ZalvoTra.ResultFormatterTileCfg tileCfg = (ZalvoTra.ResultFormatterTileCfg) this.currentConfig;
			this.numericItemsPerRow.Value = tileCfg.ItemsPerRow;
			ZalvoTra.ResultFormatterTileCfg.eLayoutOrder order = tileCfg.LayoutOrder;
			// AcrossThenDown maps to index 0 and every other order to index 1, the reverse of
			// OnLayoutOrderChanged.
			this.comboBoxLayoutOrder.SelectedIndex = ( order == ZalvoTra.ResultFormatterTileCfg.eLayoutOrder.AcrossThenDown ?
				0 : 1 );
		}
	}

	/// <summary>
	/// Forces full opacity: rgb 0x00123456 becomes 0xFF123456. The unchecked cast is needed because
	/// 0xFF000000 is larger than int.MaxValue.
	/// </summary>
	private int ToArgb( int rgb )
	{
		return unchecked((int) 0xFF000000) | rgb;
	}

	private Color ToColor( int rgb )
	{
		return Color.FromArgb( ToArgb( rgb ));
	}

	/// <summary>
	/// Drops the alpha byte, so a color with ARGB 0xFF123456 is stored as 0x00123456 and
	/// round-trips through ToColor unchanged.
	/// </summary>
	private int ToRgb( Color color )
	{
		return color.ToArgb() & 0x00FFFFFF;
	}

	/// <summary>
	/// Nothing changes unless ChooseFont reports a new font. The label preview and the name, point
	/// size and style in the configuration are then updated together.
	/// </summary>
	private void OnPrimaryFontClick( object sender, EventArgs e )
	{
		if( this.ChooseFont( ref this.primaryFont ))
		{
			this.ShowFont( labelPrimaryFont, this.primaryFont, this.primaryFontColor );
			this.currentConfig.PrimaryFont = this.primaryFont.Name;
			this.currentConfig.PrimaryFontSize = this.primaryFont.SizeInPoints;
			this.currentConfig.PrimaryFontStyle = ToFontStyleEnum( this.primaryFont );
		}
	}

	private void OnPrimaryFontColorClick( object sender, EventArgs e )
	{
		// The ref field is overwritten only when the dialog is accepted, and it gets RGB without
		// alpha.
		if( this.ChooseColor( ref this.primaryFontColor ))
		{
			this.ShowFont( labelPrimaryFont, this.primaryFont, this.primaryFontColor );
			this.currentConfig.PrimaryFontColor = this.primaryFontColor;
		}
	}

	private void OnDetailsFontClick( object sender, EventArgs e )
	{
		if( this.ChooseFont( ref this.detailsFont ))
		{
			this.ShowFont( labelDetailsFont, this.detailsFont, this.detailsFontColor );
			this.currentConfig.DetailsFont = this.detailsFont.Name;
			this.currentConfig.DetailsFontSize = this.detailsFont.SizeInPoints;
			this.currentConfig.DetailsFontStyle = ToFontStyleEnum( this.detailsFont );
		}
	}

	private void OnDetailsFontColorClick( object sender, EventArgs e )
	{
		if( this.ChooseColor( ref this.detailsFontColor ))
		{
			this.ShowFont( labelDetailsFont, this.detailsFont, this.detailsFontColor );
			this.currentConfig.DetailsFontColor = this.detailsFontColor;
		}
	}

	/// <summary>
	/// Returns true only when the dialog is accepted and its font compares unequal to the one
	/// passed in; only in that case is the ref argument replaced.
	/// </summary>
	private bool ChooseFont( ref Font font )
	{
		FontDialog dialog = new FontDialog();
		dialog.AllowScriptChange = true;
		dialog.AllowVerticalFonts = false;
		dialog.ShowEffects = false;
		dialog.Font = font;
		// Limits the sizes the dialog offers to 6 through 24 points.
		dialog.MinSize = 6;
		dialog.MaxSize = 24;
		if( dialog.ShowDialog() == DialogResult.OK )
		{
			Font chosen = dialog.Font;
			if( chosen != font )
			{
				font = chosen;
				return true;
			}
		}
		return false;
	}

	private bool ChooseColor( ref int color )
	{
		ColorDialog dialog = new ColorDialog();
		dialog.Color = ToColor( color );
		// Allows custom colors and opens the dialog with the custom color panel already expanded.
		dialog.AllowFullOpen = dialog.FullOpen = dialog.AnyColor = true;
		dialog.ShowHelp = dialog.SolidColorOnly = false;
		if( dialog.ShowDialog() == DialogResult.OK )
		{
			color = ToRgb( dialog.Color );
			return true;
		}
		return false;
	}

	/// <summary>
	/// Shows the font's point size and name, with fixed words added for bold and italic. The label
	/// is drawn in that font and color as a live preview.
	/// </summary>
	private void ShowFont( Label label, Font font, int color )
	{
		System.Text.StringBuilder text = new System.Text.StringBuilder();
		text.Append( font.SizeInPoints );
		text.Append(StringDecoder.Decode("ᓙᓝᒉ"));
		text.Append( font.Name );
		if( font.Bold )
		{
			text.Append(StringDecoder.Decode("ᒉᒫᓘᓕᓍ"));
		}
		if( font.Italic )
		{
			text.Append(StringDecoder.Decode("ᒉᒲᓝᓊᓕᓒᓌ"));
		}
		label.Font = font;
		label.Text = text.ToString();
		label.ForeColor = ToColor( color );
	}

	/// <summary>
	/// Bold plus italic maps to BoldItalic. Underline and strikeout have no value in the enum and
	/// are dropped.
	/// </summary>
	internal static ZalvoTra.ResultFormatterCfg.eFontStyle ToFontStyleEnum( Font font )
	{
		ZalvoTra.ResultFormatterCfg.eFontStyle style;
		if( font.Bold )
		{
			style = font.Italic ? ZalvoTra.ResultFormatterCfg.eFontStyle.BoldItalic :
				ZalvoTra.ResultFormatterCfg.eFontStyle.Bold;
		}
		else if( font.Italic )
		{
			style = ZalvoTra.ResultFormatterCfg.eFontStyle.Italic;
		}
		else
		{
			style = ZalvoTra.ResultFormatterCfg.eFontStyle.Regular;
		}
		return style;
	}

	/// <summary>
	/// Inverse of ToFontStyleEnum; any unrecognized value falls back to Regular.
	/// </summary>
	private static FontStyle ToFontStyle( ZalvoTra.ResultFormatterCfg.eFontStyle style )
	{
		switch( style )
		{
			case ZalvoTra.ResultFormatterCfg.eFontStyle.Regular:
				return FontStyle.Regular;
			case ZalvoTra.ResultFormatterCfg.eFontStyle.Italic:
				return FontStyle.Italic;
			case ZalvoTra.ResultFormatterCfg.eFontStyle.Bold:
				return FontStyle.Bold;
			case ZalvoTra.ResultFormatterCfg.eFontStyle.BoldItalic:
				return FontStyle.Bold | FontStyle.Italic;
			default:
				return FontStyle.Regular;
		}
	}

	private void SubscribeFieldEvents()
	{
		this.SetFieldEvents( true );
	}

	private void UnsubscribeFieldEvents()
	{
		this.SetFieldEvents( false );
	}

	/// <summary>
	/// Both branches cover the same 18 checkboxes, so one subscribe and one unsubscribe cancel each
	/// other exactly. Subscribing twice in a row would attach the handler twice, and each change
	/// would then run it twice.
	/// </summary>
	private void SetFieldEvents( bool subscribe )
	{
		if( subscribe )
		{
			this.checkBoxItemId.CheckedChanged += this.fieldCheckedHandler;
			this.checkBoxPrice.CheckedChanged += this.fieldCheckedHandler;
			this.checkBoxBids.CheckedChanged += this.fieldCheckedHandler;
			this.checkBoxStart.CheckedChanged += this.fieldCheckedHandler;
			this.checkBoxEnd.CheckedChanged += this.fieldCheckedHandler;
			this.checkBoxTimeLeft.CheckedChanged += this.fieldCheckedHandler;
			this.checkBoxNotes.CheckedChanged += this.fieldCheckedHandler;
			this.checkBoxShipping.CheckedChanged += this.fieldCheckedHandler;
			this.checkBoxSeller.CheckedChanged += this.fieldCheckedHandler;
			this.checkBoxBidders.CheckedChanged += this.fieldCheckedHandler;
			this.checkBoxWatch.CheckedChanged += this.fieldCheckedHandler;
			this.checkBoxHide.CheckedChanged += this.fieldCheckedHandler;
			this.checkBoxBidIcon.CheckedChanged += this.fieldCheckedHandler;
			this.checkBoxNotesIcon.CheckedChanged += this.fieldCheckedHandler;
			this.checkBoxPreviewIcon.CheckedChanged += this.fieldCheckedHandler;
			this.checkBoxThumbnail.CheckedChanged += this.fieldCheckedHandler;
			this.checkBoxPayPal.CheckedChanged += this.fieldCheckedHandler;
			this.checkBoxDescription.CheckedChanged += this.fieldCheckedHandler;
		}
		else
		{
			this.checkBoxItemId.CheckedChanged -= this.fieldCheckedHandler;
			this.checkBoxPrice.CheckedChanged -= this.fieldCheckedHandler;
			this.checkBoxBids.CheckedChanged -= this.fieldCheckedHandler;
			this.checkBoxStart.CheckedChanged -= this.fieldCheckedHandler;
			this.checkBoxEnd.CheckedChanged -= this.fieldCheckedHandler;
			this.checkBoxTimeLeft.CheckedChanged -= this.fieldCheckedHandler;
			this.checkBoxNotes.CheckedChanged -= this.fieldCheckedHandler;
			this.checkBoxShipping.CheckedChanged -= this.fieldCheckedHandler;
			this.checkBoxSeller.CheckedChanged -= this.fieldCheckedHandler;
			this.checkBoxBidders.CheckedChanged -= this.fieldCheckedHandler;
			this.checkBoxWatch.CheckedChanged -= this.fieldCheckedHandler;
			this.checkBoxHide.CheckedChanged -= this.fieldCheckedHandler;
			this.checkBoxBidIcon.CheckedChanged -= this.fieldCheckedHandler;
			this.checkBoxNotesIcon.CheckedChanged -= this.fieldCheckedHandler;
			this.checkBoxPreviewIcon.CheckedChanged -= this.fieldCheckedHandler;
			this.checkBoxThumbnail.CheckedChanged -= this.fieldCheckedHandler;
			this.checkBoxPayPal.CheckedChanged -= this.fieldCheckedHandler;
			this.checkBoxDescription.CheckedChanged -= this.fieldCheckedHandler;
		}
	}

	/// <summary>
	/// Finds the changed field by comparing the sender with each checkbox. The configuration is
	/// marked customized even when no branch matches.
	/// </summary>
	private void OnFieldCheckedChanged( object sender, EventArgs e )
	{
		bool isChecked = ((CheckBox) sender).Checked;
		if ( sender == this.checkBoxItemId )
			this.currentConfig.ShowItemId = isChecked;
		else if ( sender == this.checkBoxPrice )
			this.currentConfig.ShowPrice = isChecked;
		else if ( sender == this.checkBoxBids )
			this.currentConfig.ShowBids = isChecked;
		else if ( sender == this.checkBoxStart )
			this.currentConfig.ShowStart = isChecked;
		else if ( sender == this.checkBoxEnd )
		{
			this.currentConfig.ShowEnd = isChecked;
			// Toggling end time also enables or disables the 12/24 hour choice, because that
			// choice only affects the end time display.
			this.EnableTimeFormat( isChecked );
		}
		else if ( sender == this.checkBoxTimeLeft )
			this.currentConfig.ShowTimeLeft = isChecked;
		else if ( sender == this.checkBoxNotes )
			this.currentConfig.ShowNotes = isChecked;
		else if ( sender == this.checkBoxShipping )
			this.currentConfig.ShowShipping = isChecked;
		else if ( sender == this.checkBoxSeller )
			this.currentConfig.ShowSeller = isChecked;
		else if ( sender == this.checkBoxBidders )
			this.currentConfig.ShowBidders = isChecked;
		else if ( sender == this.checkBoxWatch )
			this.currentConfig.ShowWatchCheckbox = isChecked;
		else if ( sender == this.checkBoxHide )
			this.currentConfig.ShowHideCheckbox = isChecked;
		else if ( sender == this.checkBoxBidIcon )
			this.currentConfig.ShowBidIcon = isChecked;
		else if ( sender == this.checkBoxNotesIcon )
			this.currentConfig.ShowNotesIcon = isChecked;
		else if ( sender == this.checkBoxPreviewIcon )
			this.currentConfig.ShowPreviewIcon = isChecked;
		else if ( sender == this.checkBoxThumbnail )
			this.currentConfig.ShowThumbnail = isChecked;
		else if ( sender == this.checkBoxPayPal )
			this.currentConfig.ShowPayPal = isChecked;
		else if ( sender == this.checkBoxDescription )
			this.currentConfig.ShowDesc = isChecked;
		this.currentConfig.SetIsCustomized( true );
	}

	private void EnableTimeFormat( bool enabled )
	{
		// Sets all three controls in one chained assignment, so the group and its radios never
		// disagree.
		this.groupBoxTimeFormat.Enabled = this.radio24Hour.Enabled = this.radio12Hour.Enabled = enabled;
	}

	private void SubscribeTimeFormatEvents()
	{
		this.SetTimeFormatEvents( true );
	}

	private void UnsubscribeTimeFormatEvents()
	{
		this.SetTimeFormatEvents( false );
	}

	private void SetTimeFormatEvents( bool subscribe )
	{
		if( subscribe )
		{
			this.radio24Hour.CheckedChanged += this.timeFormatCheckedHandler;
			this.radio12Hour.CheckedChanged += this.timeFormatCheckedHandler;
		}
		else
		{
			this.radio24Hour.CheckedChanged -= this.timeFormatCheckedHandler;
			this.radio12Hour.CheckedChanged -= this.timeFormatCheckedHandler;
		}
	}

	/// <summary>
	/// Switching radios raises this event for both buttons. Only the newly checked one writes the
	/// format, but both calls set the customized flag.
	/// </summary>
	private void OnTimeFormatCheckedChanged( object sender, EventArgs e )
	{
		RadioButton radio = (RadioButton) sender;
		if( radio.Checked )
		{
			if ( sender == this.radio24Hour )
				this.currentConfig.TimeFormat = ResultFormatterCfg.eTimeFormat.Fmt24Hr;
			else
				this.currentConfig.TimeFormat = ResultFormatterCfg.eTimeFormat.Fmt12Hr;
		}
		this.currentConfig.SetIsCustomized( true );
	}

	private void SubscribeBackgroundEvents()
	{
		this.SetBackgroundEvents( true );
	}

	private void UnsubscribeBackgroundEvents()
	{
		this.SetBackgroundEvents( false );
	}

	private void SetBackgroundEvents( bool subscribe )
	{
		if( subscribe )
		{
			this.radioImage.CheckedChanged += this.backgroundCheckedHandler;
			this.radioColor.CheckedChanged += this.backgroundCheckedHandler;
			this.radioBanded.CheckedChanged += this.backgroundCheckedHandler;
			this.radioNone.CheckedChanged += this.backgroundCheckedHandler;
		}
		else
		{
			this.radioImage.CheckedChanged -= this.backgroundCheckedHandler;
			this.radioColor.CheckedChanged -= this.backgroundCheckedHandler;
			this.radioBanded.CheckedChanged -= this.backgroundCheckedHandler;
			this.radioNone.CheckedChanged -= this.backgroundCheckedHandler;
		}
	}

	/// <summary>
	/// This handler does not test Checked, so the radio being cleared also writes its own value;
	/// the value that remains is the one from whichever event is raised last.
	/// </summary>
	private void OnBackgroundCheckedChanged( object sender, EventArgs e )
	{
		if ( sender == this.radioImage )
			this.currentConfig.Background = ResultFormatterCfg.eBackground.Image;
		else if ( sender == this.radioColor )
			this.currentConfig.Background = ResultFormatterCfg.eBackground.Color;
		else if ( sender == this.radioBanded )
			this.currentConfig.Background = ResultFormatterCfg.eBackground.Banded;
		else
			this.currentConfig.Background = ResultFormatterCfg.eBackground.None;
		this.UpdateBackgroundControls( this.currentConfig.Background );
		this.currentConfig.SetIsCustomized( true );
	}

	/// <summary>
	/// Enables only the label and button that belong to the chosen background; None disables all
	/// three pairs.
	/// </summary>
	private void UpdateBackgroundControls( ZalvoTra.ResultFormatterCfg.eBackground background )
	{
		switch( background )
		{
			case ZalvoTra.ResultFormatterCfg.eBackground.Image:
				EnableBackgroundOption( true, this.labelImage, this.buttonChangeImage );
				EnableBackgroundOption( false, this.labelColor, this.buttonChangeColor );
				EnableBackgroundOption( false, this.labelBandColor, this.buttonChangeBandColor );
				break;
			case ZalvoTra.ResultFormatterCfg.eBackground.Color:
				EnableBackgroundOption( false, this.labelImage, this.buttonChangeImage );
				EnableBackgroundOption( true, this.labelColor, this.buttonChangeColor );
				EnableBackgroundOption( false, this.labelBandColor, this.buttonChangeBandColor );
				break;
			case ZalvoTra.ResultFormatterCfg.eBackground.Banded:
				EnableBackgroundOption( false, this.labelImage, this.buttonChangeImage );
				EnableBackgroundOption( false, this.labelColor, this.buttonChangeColor );
				EnableBackgroundOption( true, this.labelBandColor, this.buttonChangeBandColor );
				break;
			case ZalvoTra.ResultFormatterCfg.eBackground.None:
				EnableBackgroundOption( false, this.labelImage, this.buttonChangeImage );
				EnableBackgroundOption( false, this.labelColor, this.buttonChangeColor );
				EnableBackgroundOption( false, this.labelBandColor, this.buttonChangeBandColor );
				break;
		}
	}

	/// <summary>
	/// Grays the label instead of disabling it, so its text stays readable.
	/// </summary>
	private void EnableBackgroundOption( bool enabled, Label label, Button button )
	{
		label.ForeColor = ( enabled ? SystemColors.ControlText : SystemColors.GrayText );
		button.Enabled = enabled;
	}

	private void OnChangeImageClick( object sender, EventArgs e )
	{
		OpenFileDialog dialog = new OpenFileDialog();
		// Only existing files on existing paths can be chosen. RestoreDirectory puts the process
		// working directory back after the dialog closes.
		dialog.AddExtension = dialog.CheckFileExists = dialog.CheckPathExists = true;
		dialog.Filter = StringDecoder.Decode("ᒲᓖᓊᓐᓎᒉᒯᓒᓕᓎᓜᒉᒑᒓᒗᓋᓖᓙᒤᒓᒗᓓᓙᓐᒤᒓᒗᓐᓒᓏᒒᓥᒓᒗᓋᓖᓙᒤᒓᒗᓓᓙᓐᒤᒓᒗᓐᓒᓏ");
		dialog.InitialDirectory = System.Windows.Forms.Application.StartupPath + StringDecoder.Decode("ᓅᒫᓊᓌᓔᓐᓛᓘᓞᓗᓍᓜᓅ");
		dialog.RestoreDirectory = true;
		dialog.Multiselect = false;
		dialog.ShowHelp = false;
		dialog.Title = StringDecoder.Decode("ᒫᓊᓌᓔᓐᓛᓘᓞᓗᓍᒉᓒᓖᓊᓐᓎ");
		if( dialog.ShowDialog() == DialogResult.OK )
		{
			// The path is stored before ShowImage runs, so the configuration keeps the chosen file
			// even if the preview fails to load.
			this.currentConfig.ImagePath = dialog.FileName;
			this.currentConfig.SetIsCustomized( true );
			this.ShowImage( this.currentConfig.ImagePath );
		}
	}

	/// <summary>
	/// The label text is set before the image is loaded, so a file that isn't a readable image
	/// updates the name but keeps the old preview. All exceptions are swallowed.
	/// </summary>
	private void ShowImage(string path)
	{
		try
		{
			// set title to filename
			System.IO.FileInfo fi = new System.IO.FileInfo( path );
			this.labelImage.Text = fi.Name;
			System.Drawing.Image bmp = System.Drawing.Image.FromFile( fi.FullName );
			this.labelImageRect.BackgroundImage = bmp;
		}
		catch
		{
		}
	}

	private void OnChangeColorClick( object sender, EventArgs e )
	{
		ColorDialog dialog = new ColorDialog();
		// Unlike the font colors, this edits currentConfig.Color directly instead of going through
		// ChooseColor and a mirror field.
		dialog.Color = this.ToColor( this.currentConfig.Color );
		dialog.AllowFullOpen = dialog.FullOpen = dialog.AnyColor = true;
		dialog.ShowHelp = dialog.SolidColorOnly = false;
		if( dialog.ShowDialog() == DialogResult.OK )
		{
			this.currentConfig.Color = this.ToRgb( dialog.Color );
			this.currentConfig.SetIsCustomized( true );
			this.ShowColor( dialog.Color );
		}
	}

	/// <summary>
	/// Sets the swatch color and writes a fixed prefix followed by the R, G and B values. Each
	/// value is formatted with the same format string and appended with no separators between them.
	/// </summary>
	private void ShowColor( Color color )
	{
		this.labelColorRect.BackColor = color;
		System.Text.StringBuilder text = new System.Text.StringBuilder();
		text.Append(StringDecoder.Decode("ᒻᒰᒫᒉ"));
		text.Append( color.R.ToString(StringDecoder.Decode("ᓁ")));
		text.Append( color.G.ToString(StringDecoder.Decode("ᓁ")));
		text.Append( color.B.ToString(StringDecoder.Decode("ᓁ")));
		this.labelColor.Text = text.ToString();
	}

	/// <summary>
	/// Requires currentConfig to be the list configuration, since the cast throws for any other
	/// type. The button is enabled only when the Banded background is active.
	/// </summary>
	private void OnChangeBandColorClick( object sender, EventArgs e )
	{
		ColorDialog dialog = new ColorDialog();
		ZalvoTra.ResultFormatterListCfg listCfg = (ZalvoTra.ResultFormatterListCfg) this.currentConfig;
		dialog.Color = this.ToColor( listCfg.BandColor );
		dialog.AllowFullOpen = dialog.FullOpen = dialog.AnyColor = true;
		dialog.ShowHelp = dialog.SolidColorOnly = false;
		if( dialog.ShowDialog() == DialogResult.OK )
		{
			listCfg.BandColor = this.ToRgb( dialog.Color );
			listCfg.SetIsCustomized( true );
			this.ShowBandColor( dialog.Color );
		}
	}

	private void ShowBandColor( Color color )
	{
		this.labelBandColorRect.BackColor = color;
		System.Text.StringBuilder text = new System.Text.StringBuilder();
		text.Append(StringDecoder.Decode("ᒻᒰᒫᒉ"));
		text.Append( color.R.ToString(StringDecoder.Decode("ᓁ")));
		text.Append( color.G.ToString(StringDecoder.Decode("ᓁ")));
		text.Append( color.B.ToString(StringDecoder.Decode("ᓁ")));
		this.labelBandColor.Text = text.ToString();
	}

	/// <summary>
	/// For the tile and report formats, the band swatch is reset to the window color and its text
	/// is cleared so that no value is left over from the list format.
	/// </summary>
	private void UpdateBandColor( bool isList )
	{
		if ( isList )
		{
			ZalvoTra.ResultFormatterListCfg listCfg = (ZalvoTra.ResultFormatterListCfg) this.currentConfig;
			this.ShowBandColor( this.ToColor( listCfg.BandColor ));
		}
		else
		{
			this.labelBandColorRect.BackColor = System.Drawing.SystemColors.Window;
			this.labelBandColor.Text = StringDecoder.Decode("");
		}
	}

	private void EnableTileOptions( bool enabled )
	{
		// Grays the labels and disables the inputs instead of hiding them, so the tab layout stays
		// the same for every format.
		this.labelTileOptions.ForeColor = this.labelItemsPerRow.ForeColor = this.labelLayoutOrder.ForeColor = ( enabled ? SystemColors.ControlText : SystemColors.GrayText );
		this.numericItemsPerRow.Enabled = this.comboBoxLayoutOrder.Enabled = enabled;
	}

	private void SubscribeItemsPerRowEvent()
	{
		this.numericItemsPerRow.ValueChanged += this.itemsPerRowChangedHandler;
	}

	private void UnsubscribeItemsPerRowEvent()
	{
		this.numericItemsPerRow.ValueChanged -= this.itemsPerRowChangedHandler;
	}

	private void OnItemsPerRowChanged( object sender, EventArgs e )
	{
		// Note: numericItemsPerRow.Value returns a decimal, so convert to integer.
		int itemsPerRow = (int) numericItemsPerRow.Value;
		// A tile configuration gets the value through its own type, and any other configuration is
		// cast to the report type. The control is disabled for the list format, so user changes
		// normally arrive only for tile or report.
		if( this.currentConfig is ZalvoTra.ResultFormatterTileCfg )
			((ZalvoTra.ResultFormatterTileCfg) this.currentConfig).ItemsPerRow = itemsPerRow;
		else
			((ZalvoTra.ResultFormatterReportCfg) this.currentConfig).ItemsPerRow = itemsPerRow;
		this.currentConfig.SetIsCustomized( true );
	}

	private void SubscribeLayoutOrderEvent()
	{
		this.comboBoxLayoutOrder.SelectedIndexChanged += this.layoutOrderChangedHandler;
	}

	private void UnsubscribeLayoutOrderEvent()
	{
		this.comboBoxLayoutOrder.SelectedIndexChanged -= this.layoutOrderChangedHandler;
	}

	private void OnLayoutOrderChanged( object sender, EventArgs e )
	{
		ZalvoTra.ResultFormatterTileCfg.eLayoutOrder order;
		// Index 0 means AcrossThenDown; every other index, including -1 when nothing is selected,
		// means DownThenAcross.
		if( this.comboBoxLayoutOrder.SelectedIndex == 0 )
			order = ZalvoTra.ResultFormatterTileCfg.eLayoutOrder.AcrossThenDown;
		else
			order = ZalvoTra.ResultFormatterTileCfg.eLayoutOrder.DownThenAcross;
		if( this.currentConfig is ZalvoTra.ResultFormatterTileCfg )
			((ZalvoTra.ResultFormatterTileCfg) this.currentConfig).LayoutOrder = order;
		else
			((ZalvoTra.ResultFormatterReportCfg) this.currentConfig).LayoutOrder = order;
		this.currentConfig.SetIsCustomized( true );
	}

	/// <summary>
	/// Each format the user picks is replaced with a new clone of the shared configuration, filled
	/// with defaults and marked customized so that the reset counts as a change. Formats that were
	/// not picked keep their working copies and any edits made to them.
	/// </summary>
	private void OnResetClick( object sender, EventArgs e )
	{
		// Ask user what specifically they want to reset.
		FormatOptionsDialog dialog = new FormatOptionsDialog();
		if( dialog.ShowDialog() == DialogResult.OK )
		{
			bool resetCurrent = false;

			// Note: Ensure not to bother the original config
			//       if they do not choose to change it.

			if( dialog.ResetListFormat() )
			{
				this.listConfig = (ZalvoTra.ResultFormatterListCfg) Formatters.ListConfig.Clone();
				ResultFormatterListCfg.SetDefaults( this.listConfig );
				this.listConfig.SetIsCustomized( true );
				if ( this.comboBoxFormat.SelectedIndex == 0 )
					resetCurrent = true;
			}
			if( dialog.ResetTileFormat() )
			{
				this.tileConfig = (ResultFormatterTileCfg) Formatters.TileConfig.Clone();
				ResultFormatterTileCfg.SetDefaults( this.tileConfig );
				this.tileConfig.SetIsCustomized( true );
				if ( this.comboBoxFormat.SelectedIndex == 1 )
					resetCurrent = true;
			}
			if( dialog.ResetReportFormat() )
			{
				this.reportConfig = (ResultFormatterReportCfg) Formatters.ReportConfig.Clone();
				ResultFormatterReportCfg.SetDefaults( this.reportConfig );
				this.reportConfig.SetIsCustomized(true);
				if ( this.comboBoxFormat.SelectedIndex == 2 )
					resetCurrent = true;
			}

			// If user chose to reset the format currently
			// being viewed, then reset that view.
			// These unsubscriptions and re-subscriptions are required
			// to ensure that when we call the switch events below,
			// we are starting from a clean slate so that stale data
			// cannot leak into the new view settings.
			if( resetCurrent )
			{
				this.UnsubscribeFieldEvents();
				this.UnsubscribeBackgroundEvents();
				this.UnsubscribeTimeFormatEvents();
				this.UnsubscribeItemsPerRowEvent();
				this.UnsubscribeLayoutOrderEvent();
				// Calling the selection handler directly reloads every tab from the replaced copy;
				// the sender and event arguments are passed through but not used.
				this.OnFormatSelectedIndexChanged( sender, e );
				this.SubscribeFieldEvents();
				this.SubscribeBackgroundEvents();
				this.SubscribeTimeFormatEvents();
				this.SubscribeItemsPerRowEvent();
				this.SubscribeLayoutOrderEvent();
			}
		}
	}

	/// <summary>
	/// Each of these three properties returns the current working copy. OnResetClick may replace
	/// that instance, so a reference taken before a reset may not be the object that was edited
	/// afterwards.
	/// </summary>
	internal ZalvoTra.ResultFormatterListCfg ListConfig
	{
		get { return this.listConfig; }
		set { this.listConfig = value; }
	}

	internal ZalvoTra.ResultFormatterTileCfg TileConfig
	{
		get { return this.tileConfig; }
		set { this.tileConfig = value; }
	}

	internal ZalvoTra.ResultFormatterReportCfg ReportConfig
	{
		get { return this.reportConfig; }
		set { this.reportConfig = value; }
	}

	private void OnHelpClick( object sender, EventArgs e )
	{
		// Builds the help topic from a base name plus a suffix for the selected tab; any other tab
		// gets the base topic alone.
		string topic = StringDecoder.Decode("ᓌᓞᓜᓝᓘᓖᓒᓣᓒᓗᓐᓝᓑᓎᓛᓎᓜᓞᓕᓝᓏᓘᓛᓖᓊᓝᓜᒗᓑᓝᓖ");
		TabPage page = this.tabControl.SelectedTab;
		if( page == this.tabPageFonts )
			topic = topic + StringDecoder.Decode("ᒌᓏᓘᓗᓝᓜ");
		else if( page == this.tabPageBackground )
			topic = topic + StringDecoder.Decode("ᒌᓋᓊᓌᓔᓐᓛᓘᓞᓗᓍ");
		else if( page == this.tabPageInformation )
			topic = topic + StringDecoder.Decode("ᒌᓒᓗᓏᓘᓛᓖᓊᓝᓒᓘᓗ");
		else if( page == this.tabPageTileAndReport )
			topic = topic + StringDecoder.Decode("ᒌᓝᓒᓕᓎᓊᓗᓍᓛᓎᓙᓘᓛᓝ");
		// Opens the topic by combining a fixed location prefix with the topic string.
		Help.ShowHelp( this, StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒗᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖᒘᓑᓎᓕᓙᒘ") + topic, HelpNavigator.Topic );
	}
}
