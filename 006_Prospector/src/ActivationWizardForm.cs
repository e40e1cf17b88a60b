/*
 * A three-page activation wizard dialog. On construction it creates a new GUID and builds an
 * address from it, then shows that address in a read-only box. A button tries to open the address,
 * and the dialog closes with OK from the final page or with Cancel. When quitOnCancel is set,
 * Cancel first asks for confirmation. Answering No clears AllowClose, and the Closing handler then
 * vetoes one close and resets the flag. SerialKey and ExpiryDate return the checkcode and Filedate
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

internal partial class ActivationWizardForm : Form
{
    private System.ComponentModel.IContainer components;
    private ActiproSoftware.Wizard.Wizard wizard;
    private ActiproSoftware.Wizard.WizardWelcomePage wizardWelcomePage1;
    private Label label1;
    private Label label2;
    private Label label3;
    private ActiproSoftware.Wizard.WizardPage wizardPage1;
    private Label label5;
    private Button button1;
    private Label label6;
    private Label label7;
    private Label label4;
    private ActiproSoftware.Wizard.WizardWelcomePage wizardWelcomePage2;
    private Label label8;
    private Label label9;
    private Label label10;
    private Label VersionLabel1;
    private TextBox address1;
    private string id;
    private bool quitOnCancel;
    private string addressurl;
    private string checkcode;
    private string fd;
    private DateTime Filedate;
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationWizardForm));
        this.wizard = new ActiproSoftware.Wizard.Wizard();
        this.wizardWelcomePage1 = new ActiproSoftware.Wizard.WizardWelcomePage();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.wizardPage1 = new ActiproSoftware.Wizard.WizardPage();
        this.VersionLabel1 = new System.Windows.Forms.Label();
        this.address1 = new System.Windows.Forms.TextBox();
        this.label5 = new System.Windows.Forms.Label();
        this.button1 = new System.Windows.Forms.Button();
        this.label6 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.wizardWelcomePage2 = new ActiproSoftware.Wizard.WizardWelcomePage();
        this.label8 = new System.Windows.Forms.Label();
        this.label9 = new System.Windows.Forms.Label();
        this.label10 = new System.Windows.Forms.Label();
        this.wizard.SuspendLayout();
        this.wizardWelcomePage1.SuspendLayout();
        this.wizardPage1.SuspendLayout();
        this.wizardWelcomePage2.SuspendLayout();
        this.SuspendLayout();
        // 
        // wizard
        // 
        this.wizard.BackButtonBackColor = System.Drawing.SystemColors.Control;
        this.wizard.ButtonFlatStyle = System.Windows.Forms.FlatStyle.System;
        this.wizard.CancelButtonBackColor = System.Drawing.SystemColors.Control;
        this.wizard.Controls.Add(this.wizardWelcomePage1);
        this.wizard.Controls.Add(this.wizardPage1);
        this.wizard.Controls.Add(this.wizardWelcomePage2);
        this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
        this.wizard.FinishButtonBackColor = System.Drawing.SystemColors.Control;
        this.wizard.HeaderImage = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒮᓋᓊᓢᒪᓞᓝᓑᒗᒱᓎᓊᓍᓎᓛᒲᓖᓊᓐᓎ"))));
        this.wizard.HelpButtonBackColor = System.Drawing.SystemColors.Control;
        this.wizard.Location = new System.Drawing.Point(0, 0);
        this.wizard.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒮᓋᓊᓢᒪᓞᓝᓑ");
        this.wizard.NextButtonBackColor = System.Drawing.SystemColors.Control;
        this.wizard.PageCaptionFont = new System.Drawing.Font(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.wizard.Pages.AddRange(new ActiproSoftware.Wizard.WizardPage[] {
        this.wizardWelcomePage1,
        this.wizardPage1,
        this.wizardWelcomePage2});
        this.wizard.Size = new System.Drawing.Size(514, 424);
        this.wizard.TabIndex = 0;
        // 
        // wizardWelcomePage1
        // 
        this.wizardWelcomePage1.BackColor = System.Drawing.SystemColors.Window;
        this.wizardWelcomePage1.Controls.Add(this.label1);
        this.wizardWelcomePage1.Controls.Add(this.label2);
        this.wizardWelcomePage1.Controls.Add(this.label3);
        this.wizardWelcomePage1.HelpButtonVisible = false;
        this.wizardWelcomePage1.IsInteriorPage = false;
        this.wizardWelcomePage1.Location = new System.Drawing.Point(0, 0);
        this.wizardWelcomePage1.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᓀᓎᓕᓌᓘᓖᓎᒹᓊᓐᓎ");
        this.wizardWelcomePage1.PageCaption = "";
        this.wizardWelcomePage1.PageDescription = "";
        this.wizardWelcomePage1.PageTitleBarText = StringDecoder.Decode("ᒷᓎᓠᒉᓀᓒᓣᓊᓛᓍᒉᒹᓊᓐᓎ");
        this.wizardWelcomePage1.Size = new System.Drawing.Size(514, 386);
        this.wizardWelcomePage1.TabIndex = 13;
        this.wizardWelcomePage1.WatermarkImage = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᓀᓎᓕᓌᓘᓖᓎᒹᓊᓐᓎᒗᓀᓊᓝᓎᓛᓖᓊᓛᓔᒲᓖᓊᓐᓎ"))));
        this.wizardWelcomePage1.WatermarkImageLocation = new System.Drawing.Point(32, 16);
        this.wizardWelcomePage1.WatermarkImageSize = new System.Drawing.Size(96, 96);
        // 
        // label1
        // 
        this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(178, 358);
        this.label1.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒜ");
        this.label1.Size = new System.Drawing.Size(120, 13);
        this.label1.TabIndex = 2;
        this.label1.Text = StringDecoder.Decode("ᒽᓘᒉᓌᓘᓗᓝᓒᓗᓞᓎᒕᒉᓌᓕᓒᓌᓔᒉᒷᓎᓡᓝᒗ");
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(178, 69);
        this.label2.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒛ");
        this.label2.Size = new System.Drawing.Size(316, 244);
        this.label2.TabIndex = 1;
        this.label2.Text = StringDecoder.Decode("ᒽᓑᓎᒉᓠᓒᓣᓊᓛᓍᒉᓠᓒᓕᓕᒉᓜᓝᓎᓙᒉᓝᓑᓛᓘᓞᓐᓑᒉᓊᓞᓝᓑᓘᓛᓒᓣᓒᓗᓐᒉᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓘᓗᒉᓎᒫᓊᓢᒗ");
        // 
        // label3
        // 
        this.label3.Font = new System.Drawing.Font(StringDecoder.Decode("ᒿᓎᓛᓍᓊᓗᓊ"), 12F, System.Drawing.FontStyle.Bold);
        this.label3.Location = new System.Drawing.Point(176, 13);
        this.label3.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚ");
        this.label3.Size = new System.Drawing.Size(328, 55);
        this.label3.TabIndex = 0;
        this.label3.Text = StringDecoder.Decode("ᓀᓎᓕᓌᓘᓖᓎᒉᓝᓘᒉᓝᓑᓎᒉᓎᒫᓊᓢᒉᒪᓞᓝᓑᓘᓛᓒᓣᓊᓝᓒᓘᓗᒉᓀᓒᓣᓊᓛᓍ");
        // 
        // wizardPage1
        // 
        this.wizardPage1.Controls.Add(this.VersionLabel1);
        this.wizardPage1.Controls.Add(this.address1);
        this.wizardPage1.Controls.Add(this.label5);
        this.wizardPage1.Controls.Add(this.button1);
        this.wizardPage1.Controls.Add(this.label6);
        this.wizardPage1.Controls.Add(this.label7);
        this.wizardPage1.Controls.Add(this.label4);
        this.wizardPage1.HelpButtonVisible = false;
        this.wizardPage1.Location = new System.Drawing.Point(17, 82);
        this.wizardPage1.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒹᓊᓐᓎᒮᓋᓊᓢᒪᓞᓝᓑ");
        this.wizardPage1.PageCaption = StringDecoder.Decode("ᓎᒫᓊᓢᒉᒪᓞᓝᓑᓘᓛᓒᓣᓊᓝᓒᓘᓗ");
        this.wizardPage1.PageDescription = "";
        this.wizardPage1.Size = new System.Drawing.Size(480, 283);
        this.wizardPage1.TabIndex = 14;
        // 
        // VersionLabel1
        // 
        this.VersionLabel1.Location = new System.Drawing.Point(8, 160);
        this.VersionLabel1.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒪᓞᓝᓑᒲᓗᓜᓝᓛᒝ");
        this.VersionLabel1.Size = new System.Drawing.Size(464, 32);
        this.VersionLabel1.TabIndex = 0;
        this.VersionLabel1.Text = StringDecoder.Decode("ᒲᓏᒉᓊᒉᓋᓛᓘᓠᓜᓎᓛᒉᓍᓘᓎᓜᒉᓗᓘᓝᒉᓘᓙᓎᓗᒉᓠᓑᓎᓗᒉᓝᓑᓎᒉᒪᓞᓝᓑᓘᓛᓒᓣᓎᒉᓋᓞᓝᓝᓘᓗᒉᓒᓜᒉᓌᓕᓒᓌᓔᓎᓍᒕᒉᓙᓕᓎᓊᓜᓎᒉᓌᓘᓙᓢᒉᓝᓑᓎᒉᓊᓍᓍᓛᓎᓜᓜᒉᓋᓎᓕᓘᓠᒉᓊᓗᓍᒉᓗᓊᓟᓒᓐᓊᓝᓎᒉᓝᓘᒉᓒᓝᒉᓒᓗᒉᓊᒉᓋᓛᓘᓠᓜᓎᓛᒗ");
        // 
        // address1
        // 
        this.address1.Location = new System.Drawing.Point(8, 192);
        this.address1.Multiline = true;
        this.address1.Name = StringDecoder.Decode("ᓝᓋᒪᓞᓝᓑᒾᓛᓕ");
        this.address1.ReadOnly = true;
        this.address1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.address1.Size = new System.Drawing.Size(456, 40);
        this.address1.TabIndex = 2;
        // 
        // label5
        // 
        this.label5.Font = new System.Drawing.Font(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label5.Location = new System.Drawing.Point(4, 253);
        this.label5.Name = StringDecoder.Decode("ᓕᓋᓕᒪᓞᓝᓑᒬᓕᓒᓌᓔᒷᓎᓡᓝ");
        this.label5.Size = new System.Drawing.Size(472, 24);
        this.label5.TabIndex = 0;
        this.label5.Text = StringDecoder.Decode("ᓀᓑᓎᓗᒉᓊᓞᓝᓑᓘᓛᓒᓣᓊᓝᓒᓘᓗᒉᓒᓜᒉᓌᓘᓖᓙᓕᓎᓝᓎᒕᒉᓙᓕᓎᓊᓜᓎᒉᓌᓕᓒᓌᓔᒉᒷᓎᓡᓝᒉᓝᓘᒉᓌᓘᓗᓝᓒᓗᓞᓎᒗ");
        // 
        // button1
        // 
        this.button1.Location = new System.Drawing.Point(164, 85);
        this.button1.Name = StringDecoder.Decode("ᓋᓝᓗᒪᓞᓝᓑ");
        this.button1.Size = new System.Drawing.Size(112, 23);
        this.button1.TabIndex = 1;
        this.button1.Text = StringDecoder.Decode("ᒪᓞᓝᓑᓘᓛᓒᓣᓎᒉᓘᓗᒉᓎᒫᓊᓢ");
        this.button1.UseVisualStyleBackColor = true;
        // 
        // label6
        // 
        this.label6.Font = new System.Drawing.Font(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label6.Location = new System.Drawing.Point(4, 117);
        this.label6.Name = StringDecoder.Decode("ᓕᓋᓕᒪᓞᓝᓑᒲᓗᓜᓝᓛᒜ");
        this.label6.Size = new System.Drawing.Size(448, 24);
        this.label6.TabIndex = 0;
        this.label6.Text = StringDecoder.Decode("ᒪᓞᓝᓑᓘᓛᓒᓣᓊᓝᓒᓘᓗᒉᓖᓞᓜᓝᒉᓋᓎᒉᓐᓒᓟᓎᓗᒉᓞᓗᓍᓎᓛᒉᓎᒫᓊᓢᒉᒲᓍᒉᒋᒋᒗ");
        this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // label7
        // 
        this.label7.Font = new System.Drawing.Font(StringDecoder.Decode("ᒶᓒᓌᓛᓘᓜᓘᓏᓝᒉᒼᓊᓗᓜᒉᒼᓎᓛᓒᓏ"), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label7.Location = new System.Drawing.Point(4, 5);
        this.label7.Name = StringDecoder.Decode("ᓕᓋᓕᒪᓞᓝᓑᒲᓗᓜᓝᓛ");
        this.label7.Size = new System.Drawing.Size(424, 24);
        this.label7.TabIndex = 0;
        this.label7.Text = StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓛᓎᓚᓞᓒᓛᓎᓜᒉᓢᓘᓞᓛᒉᓊᓞᓝᓑᓘᓛᓒᓣᓊᓝᓒᓘᓗᒉᓘᓗᒉᓎᒫᓊᓢᒉᓝᓘᒉᓏᓞᓗᓌᓝᓒᓘᓗᒗ");
        // 
        // label4
        // 
        this.label4.Location = new System.Drawing.Point(4, 29);
        this.label4.Name = StringDecoder.Decode("ᓕᓋᓕᒪᓞᓝᓑᒲᓗᓜᓝᓛᒛ");
        this.label4.Size = new System.Drawing.Size(456, 48);
        this.label4.TabIndex = 0;
        this.label4.Text = StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓌᓕᓒᓌᓔᒉᒪᓞᓝᓑᓘᓛᓒᓣᓎᒗᒉᒽᓑᓒᓜᒉᓠᓒᓕᓕᒉᓘᓙᓎᓗᒉᓊᒉᓋᓛᓘᓠᓜᓎᓛᒉᓠᓒᓝᓑᒉᓊᒉᓙᓊᓐᓎᒉᓘᓗᒉᓎᒫᓊᓢᒉᓠᓑᓎᓛᓎᒉᓢᓘᓞᒉᓗᓎᓎᓍᒉᓝᓘᒉᓜᓒᓐᓗᒉᓒᓗᒉᓊᓗᓍᒉᓝᓎᓕᓕᒉᓎᒫᓊᓢᒉᓝᓑᓊᓝᒉᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓒᓜᒉᓊᓞᓝᓑᓘᓛᓒᓣᓎᓍᒉᓝᓘᒉᓜᓎᓊᓛᓌᓑᒉᓊᓗᓍᒉᓙᓕᓊᓌᓎᒉᓋᓒᓍᓜᒉᓞᓗᓍᓎᓛᒉᓢᓘᓞᓛᒉᓌᓘᓗᓝᓛᓘᓕᒗ");
        // 
        // wizardWelcomePage2
        // 
        this.wizardWelcomePage2.BackColor = System.Drawing.SystemColors.Window;
        this.wizardWelcomePage2.Controls.Add(this.label8);
        this.wizardWelcomePage2.Controls.Add(this.label9);
        this.wizardWelcomePage2.Controls.Add(this.label10);
        this.wizardWelcomePage2.HelpButtonVisible = false;
        this.wizardWelcomePage2.IsInteriorPage = false;
        this.wizardWelcomePage2.Location = new System.Drawing.Point(0, 0);
        this.wizardWelcomePage2.Name = StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒬᓘᓖᓙᓕᓎᓝᓒᓘᓗᒹᓊᓐᓎ");
        this.wizardWelcomePage2.PageCaption = "";
        this.wizardWelcomePage2.PageDescription = "";
        this.wizardWelcomePage2.PageTitleBarText = StringDecoder.Decode("ᒷᓎᓠᒉᓀᓒᓣᓊᓛᓍᒉᒹᓊᓐᓎ");
        this.wizardWelcomePage2.Size = new System.Drawing.Size(514, 386);
        this.wizardWelcomePage2.TabIndex = 15;
        this.wizardWelcomePage2.WatermarkImage = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Decode("ᓠᓒᓣᓊᓛᓍᒬᓘᓖᓙᓕᓎᓝᓒᓘᓗᒹᓊᓐᓎᒗᓀᓊᓝᓎᓛᓖᓊᓛᓔᒲᓖᓊᓐᓎ"))));
        this.wizardWelcomePage2.WatermarkImageLocation = new System.Drawing.Point(32, 16);
        this.wizardWelcomePage2.WatermarkImageSize = new System.Drawing.Size(96, 96);
        // 
        // label8
        // 
        this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label8.AutoSize = true;
        this.label8.Location = new System.Drawing.Point(178, 355);
        this.label8.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒞ");
        this.label8.Size = new System.Drawing.Size(125, 13);
        this.label8.TabIndex = 3;
        this.label8.Text = StringDecoder.Decode("ᒽᓘᒉᓌᓘᓗᓝᓒᓗᓞᓎᒕᒉᓌᓕᓒᓌᓔᒉᒯᓒᓗᓒᓜᓑᒗ");
        // 
        // label9
        // 
        this.label9.Location = new System.Drawing.Point(176, 72);
        this.label9.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒝ");
        this.label9.Size = new System.Drawing.Size(272, 168);
        this.label9.TabIndex = 2;
        this.label9.Text = StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓒᓜᒉᓗᓘᓠᒉᓛᓎᓊᓍᓢᒗ");
        // 
        // label10
        // 
        this.label10.Font = new System.Drawing.Font(StringDecoder.Decode("ᒿᓎᓛᓍᓊᓗᓊ"), 12F, System.Drawing.FontStyle.Bold);
        this.label10.Location = new System.Drawing.Point(176, 16);
        this.label10.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒟ");
        this.label10.Size = new System.Drawing.Size(256, 48);
        this.label10.TabIndex = 1;
        this.label10.Text = StringDecoder.Decode("ᒬᓘᓗᓐᓛᓊᓝᓞᓕᓊᓝᓒᓘᓗᓜᒊᒉᒪᓞᓝᓑᓘᓛᓒᓣᓊᓝᓒᓘᓗᒉᓒᓜᒉᓌᓘᓖᓙᓕᓎᓝᓎᒗ");
        // 
        // ActivationWizardForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(514, 424);
        this.Controls.Add(this.wizard);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringDecoder.Decode("ᒭᓕᓐᒮᓋᓊᓢᒪᓞᓝᓑ");
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringDecoder.Decode("ᓎᒫᓊᓢᒉᒪᓞᓝᓑᓘᓛᓒᓣᓊᓝᓒᓘᓗ");
        this.wizard.ResumeLayout(false);
        this.wizard.PerformLayout();
        this.wizardWelcomePage1.ResumeLayout(false);
        this.wizardWelcomePage1.PerformLayout();
        this.wizardPage1.ResumeLayout(false);
        this.wizardPage1.PerformLayout();
        this.wizardWelcomePage2.ResumeLayout(false);
        this.wizardWelcomePage2.PerformLayout();
        this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// Starts true so ordinary closes go through; only a declined cancel confirmation turns it off.
    /// </summary>
    private bool AllowClose = true;

    /// <summary>
    /// Handlers are attached after InitializeComponent because the controls must exist first;
    /// userId is formatted into label6's text as the format argument.
    /// </summary>
    public ActivationWizardForm(string userId, bool quitOnCancel)
    {
        id = userId;
        this.quitOnCancel = quitOnCancel;
        InitializeComponent();
        button1.Click += new EventHandler(openAddress_Click);
        label6.Text = string.Format(StringDecoder.Decode("ᒪᓞᓝᓑᓘᓛᓒᓣᓊᓝᓒᓘᓗᒉᓖᓞᓜᓝᒉᓋᓎᒉᓐᓒᓟᓎᓗᒉᓞᓗᓍᓎᓛᒉᓎᒫᓊᓢᒉᒲᓍᒉᒋᓤᒙᓦᒋᒗ"), userId);
        wizardPage1.NextButtonEnabled = ActiproSoftware.Wizard.WizardButtonEnabledDefault.True;
        wizard.CancelButtonClick += new EventHandler(cancelButton_Click);
        wizardPage1.NextButtonClick += new ActiproSoftware.Wizard.WizardPageCancelEventHandler(nextButton_Click);
        wizardWelcomePage2.FinishButtonClick += new EventHandler(finishButton_Click);
        this.Closing += new System.ComponentModel.CancelEventHandler(updateDialog_Closing);
        init();
    }

    /// <summary>
    /// Returns checkcode as held, which stays null unless something assigns it.
    /// </summary>
    internal string SerialKey()
    {
        return checkcode;
    }

    /// <summary>
    /// Returns Filedate as held, which is DateTime.MinValue unless something assigns it.
    /// </summary>
    internal DateTime ExpiryDate()
    {
        return Filedate;
    }

    #region update

    /// <summary>
    /// Runs at the end of the constructor, after address1 exists; each form instance gets a fresh
    /// GUID in fd, so every dialog shows a different address.
    /// </summary>
    private void init()
    {
        fd = Guid.NewGuid().ToString();
        addressurl = string.Format(StringDecoder.Decode("ᓑᓝᓝᓙᓜᒣᒘᒘᓜᓒᓐᓗᓒᓗᒗᓎᓋᓊᓢᒗᓌᓘᓖᒘᓠᓜᒘᓎᒫᓊᓢᒲᒼᒪᒹᒲᒗᓍᓕᓕᒨᒼᓒᓐᓗᒲᓗᒏᓛᓞᓗᓊᓖᓎᒦᓤᒙᓦᒏᓜᓒᓍᒦᓤᒚᓦ"), StringDecoder.Decode("ᒶᓘᓡᓒᓎᒹᓛᓘᓡᓢᒗᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛ"), fd);
        address1.Text = addressurl;
    }

    /// <summary>
    /// Any launch failure is swallowed, so the user can still copy the address from the read-only
    /// box; Next is re-enabled either way.
    /// </summary>
    private void openAddress_Click(object sender, EventArgs e)
    {
        try
        {
            System.Diagnostics.Process.Start(addressurl);
        }
        catch (Exception)
        {
        }
        wizardPage1.NextButtonEnabled = ActiproSoftware.Wizard.WizardButtonEnabledDefault.True;
    }

    /// <summary>
    /// Without quitOnCancel the dialog closes at once as Cancel; with it, only a Yes answer closes.
    /// </summary>
    private void cancelButton_Click(object sender, EventArgs e)
    {
        if (quitOnCancel)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓌᓊᓗᓗᓘᓝᒉᓛᓞᓗᒉᓠᓒᓝᓑᓘᓞᓝᒉᓌᓘᓖᓙᓕᓎᓝᓒᓗᓐᒉᓝᓑᓎᒉᑳ"));
            sb.Append(StringDecoder.Decode("ᓊᓞᓝᓑᓘᓛᓒᓣᓊᓝᓒᓘᓗᒉᓙᓛᓘᓌᓎᓜᓜᒉᓊᓗᓍᒉᓝᓑᓎᒉᓊᓙᓙᓕᓒᓌᓊᓝᓒᓘᓗᒉᓠᓒᓕᓕᒉᓌᓕᓘᓜᓎᒗᒉᑳᑳ"));
            sb.Append(StringDecoder.Decode("ᒪᓛᓎᒉᓢᓘᓞᒉᓜᓞᓛᓎᒉᓢᓘᓞᒉᓠᓊᓗᓝᒉᓝᓘᒉᓚᓞᓒᓝᒨ"));
            DialogResult dr = MessageBox.Show(this, sb.ToString(), StringDecoder.Decode("ᒬᓘᓗᓏᓒᓛᓖᒉᓎᓡᓒᓝ"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr == DialogResult.Yes)
            {
                this.DialogResult = DialogResult.Cancel;
                Close();
            }
            else
            {
                // Makes the next Closing event be cancelled once, keeping the dialog open after
                // the user declines to quit.
                AllowClose = false;
            }
        }
        else
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
    }

    private void finishButton_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.OK;
        Close();
    }

    /// <summary>
    /// Consumes the veto: it cancels one close and restores AllowClose so later closes succeed.
    /// </summary>
    private void updateDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        if (!AllowClose)
        {
            e.Cancel = true;
            AllowClose = true;
        }
    }

    #endregion
}
