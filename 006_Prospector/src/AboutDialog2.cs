/*
 * Shows a fixed-size modal dialog with version and database details, a caller-supplied status text
 * in a read-only scrolling box, and fixed informational text. The constructor builds the controls,
 * then fills lb_Notes and lbl_info from one StringBuilder that is cleared between uses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

internal class AboutDialog2 : Form
{
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.PictureBox pbx_logo;
	private System.Windows.Forms.Label lb_Notes;
	private System.Windows.Forms.Label lbl_info;
	private System.Windows.Forms.Panel panel1;
	private System.Windows.Forms.TextBox txt_status;
	private System.Windows.Forms.PictureBox pictureBox1;
	private System.Windows.Forms.Label lb_email;
	private System.Windows.Forms.GroupBox grp_lines;
	private System.Windows.Forms.Label lbl_title;
	private System.ComponentModel.Container components;

	/// <summary>
	/// InitializeComponent must run first, since lb_Notes, lbl_info and txt_status are created
	/// there and would still be null otherwise.
	/// </summary>
	public AboutDialog2(String sStatus)
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

		Version AppVersion = XmlHelper.GetVersion();

		StringBuilder sbTitle = new StringBuilder();
		sbTitle.AppendFormat(StringDecoder.Decode("ᒿᓎᓛᓜᓒᓘᓗᒉᓤᒙᓦᒗᓤᒚᓦᒗᓤᒛᓦᒗᓤᒜᓦᑳ"), AppVersion.Major, AppVersion.Minor, AppVersion.Build, AppVersion.Revision);

		sbTitle.AppendFormat(StringDecoder.Decode("ᒬᓘᓙᓢᓛᓒᓐᓑᓝᒉᔒᒉᓤᒙᓦᒉᒛᒙᒙᒛᒖᓤᒚᓦᒗᒉᒪᓕᓕᒉᓛᓒᓐᓑᓝᓜᒉᓛᓎᓜᓎᓛᓟᓎᓍᒗᑳ"), StringDecoder.Decode("ᒶᓘᓡᓒᓎᒉᒹᓛᓘᓡᓢ"), AppPaths.DatabaseId);
		sbTitle.AppendFormat(StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒗᓤᒙᓦ"), StringDecoder.Decode("ᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖ"));
		this.lb_Notes.Text = sbTitle.ToString();
		this.txt_status.Text = sStatus;

		// Resetting Length to 0 reuses the builder, so lbl_info gets only the second block of text
		// and not the notes text as well.
		sbTitle.Length = 0;
		sbTitle.Append(StringDecoder.Decode("ᒽᓑᓒᓜᒉᓜᓘᓏᓝᓠᓊᓛᓎᒉᓒᓜᒉᓙᓛᓘᓝᓎᓌᓝᓎᓍᒉᓋᓢᒉᓙᓊᓝᓎᓗᓝᓜᒉᓙᓎᓗᓍᓒᓗᓐᒉᓊᓗᓍᒉᓋᓢᒉᓌᓘᓙᓢᓛᓒᓐᓑᓝᒉᓕᓊᓠᒗᑳ"));
		sbTitle.AppendFormat(StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓒᓜᒉᓊᒉᓛᓎᓐᓒᓜᓝᓎᓛᓎᓍᒉᓝᓛᓊᓍᓎᓖᓊᓛᓔᒉᓘᓏᒉᓤᒙᓦᒗᑳ"), StringDecoder.Decode("ᒶᓘᓡᓒᓎᒉᒹᓛᓘᓡᓢ"));
		sbTitle.Append(StringDecoder.Decode("ᒭᓎᓜᓒᓐᓗᓊᓝᓎᓍᒉᓝᓛᓊᓍᓎᓖᓊᓛᓔᓜᒉᓊᓗᓍᒉᓋᓛᓊᓗᓍᓜᒉᓊᓛᓎᒉᓝᓑᓎᒉᓙᓛᓘᓙᓎᓛᓝᓢᒉᓘᓏᒉᓝᓑᓎᓒᓛᒉᓛᓎᓜᓙᓎᓌᓝᓒᓟᓎᒉᓘᓠᓗᓎᓛᓜᒗᑳ"));

		this.lbl_info.Text = sbTitle.ToString();
	}

	
	protected override void Dispose(bool disposing)
	{
		// Only an explicit dispose releases the components container; a call with disposing false
		// goes straight to the base.
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

    #region Windows Form Designer generated code
    /// <summary>
    /// btnOK is both AcceptButton and CancelButton, so Enter and Escape each close the dialog with
    /// DialogResult.OK.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialog2));

        this.btnOK = new System.Windows.Forms.Button();
        this.pbx_logo = new System.Windows.Forms.PictureBox();
        this.lb_Notes = new System.Windows.Forms.Label();
        this.lbl_info = new System.Windows.Forms.Label();
        this.panel1 = new System.Windows.Forms.Panel();
        this.txt_status = new System.Windows.Forms.TextBox();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.lb_email = new System.Windows.Forms.Label();
        this.grp_lines = new System.Windows.Forms.GroupBox();
        this.lbl_title = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.pbx_logo)).BeginInit();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // btnOK
        // 
        this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnOK.Location = new System.Drawing.Point(196, 320);
        this.btnOK.Name = StringDecoder.Decode("ᓋᓝᓗᒸᒴ");
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 1;
        this.btnOK.Text = StringDecoder.Decode("ᒸᒴ");
        // 
        // pbx_logo
        // 
        this.pbx_logo.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Decode("ᓙᓒᓌᓝᓞᓛᓎᒫᓘᓡᒚᒗᒲᓖᓊᓐᓎ"))));
        this.pbx_logo.Location = new System.Drawing.Point(16, 13);
        this.pbx_logo.Name = StringDecoder.Decode("ᓙᓒᓌᓝᓞᓛᓎᒫᓘᓡᒚ");
        this.pbx_logo.Size = new System.Drawing.Size(64, 64);
        this.pbx_logo.TabIndex = 4;
        this.pbx_logo.TabStop = false;
        // 
        // lb_Notes
        // 
        this.lb_Notes.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lb_Notes.Location = new System.Drawing.Point(96, 38);
        this.lb_Notes.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒹᓛᓘᓍ");
        this.lb_Notes.Size = new System.Drawing.Size(328, 40);
        this.lb_Notes.TabIndex = 0;
        this.lb_Notes.Text = StringDecoder.Decode("ᒹᓛᓘᓍ");
        // 
        // lbl_info
        // 
        this.lbl_info.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lbl_info.Location = new System.Drawing.Point(16, 204);
        this.lbl_info.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒲᒹ");
        this.lbl_info.Size = new System.Drawing.Size(440, 42);
        this.lbl_info.TabIndex = 0;
        this.lbl_info.Text = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒲᒹ");
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.txt_status);
        this.panel1.Location = new System.Drawing.Point(16, 88);
        this.panel1.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒚ");
        this.panel1.Size = new System.Drawing.Size(440, 104);
        this.panel1.TabIndex = 6;
        // 
        // txt_status
        // 
        this.txt_status.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txt_status.Location = new System.Drawing.Point(0, 0);
        this.txt_status.Multiline = true;
        this.txt_status.Name = StringDecoder.Decode("ᓝᓋᒼᓝᓊᓝᓞᓜ");
        this.txt_status.ReadOnly = true;
        this.txt_status.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.txt_status.Size = new System.Drawing.Size(440, 104);
        this.txt_status.TabIndex = 0;
        // 
        // pictureBox1
        // 
        this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Decode("ᓙᓒᓌᓝᓞᓛᓎᒫᓘᓡᒝᒗᒲᓖᓊᓐᓎ"))));
        this.pictureBox1.Location = new System.Drawing.Point(16, 273);
        this.pictureBox1.Name = StringDecoder.Decode("ᓙᓒᓌᓝᓞᓛᓎᒫᓘᓡᒝ");
        this.pictureBox1.Size = new System.Drawing.Size(92, 42);
        this.pictureBox1.TabIndex = 9;
        this.pictureBox1.TabStop = false;
        // 
        // lb_email
        // 
        this.lb_email.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lb_email.Location = new System.Drawing.Point(112, 281);
        this.lb_email.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚ");
        this.lb_email.Size = new System.Drawing.Size(232, 23);
        this.lb_email.TabIndex = 8;
        this.lb_email.Text = StringDecoder.Decode("ᒶᓘᓡᓒᓎᒉᒹᓛᓘᓡᓢᒉᓒᓜᒉᓊᓗᒉᓎᒫᓊᓢᒉᒬᓎᓛᓝᓒᓏᓒᓎᓍᒉᒭᓎᓟᓎᓕᓘᓙᓎᓛᒗ");
        this.lb_email.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // grp_lines
        // 
        this.grp_lines.Location = new System.Drawing.Point(16, 251);
        this.grp_lines.Name = StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒚ");
        this.grp_lines.Size = new System.Drawing.Size(440, 8);
        this.grp_lines.TabIndex = 10;
        this.grp_lines.TabStop = false;
        // 
        // lbl_title
        // 
        this.lbl_title.Font = new System.Drawing.Font(StringDecoder.Decode("ᒪᓛᓒᓊᓕ"), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_title.ForeColor = System.Drawing.Color.SteelBlue;
        this.lbl_title.Location = new System.Drawing.Point(94, 10);
        this.lbl_title.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛ");
        this.lbl_title.Size = new System.Drawing.Size(330, 23);
        this.lbl_title.TabIndex = 0;
        this.lbl_title.Text = StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛ");
        // 
        // AboutDialog2
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.CancelButton = this.btnOK;
        this.ClientSize = new System.Drawing.Size(466, 352);
        this.Controls.Add(this.lbl_title);
        this.Controls.Add(this.grp_lines);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.lb_email);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.lb_Notes);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.lbl_info);
        this.Controls.Add(this.pbx_logo);
        this.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringDecoder.Decode("ᒭᓕᓐᒪᓋᓘᓞᓝ");
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringDecoder.Decode("ᒪᓋᓘᓞᓝᒉᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛ");
        ((System.ComponentModel.ISupportInitialize)(this.pbx_logo)).EndInit();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion
}
