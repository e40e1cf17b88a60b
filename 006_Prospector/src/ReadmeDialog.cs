/*
 * Shows a read-only rich-text document loaded from a file beside the executable, with agree and
 * disagree buttons. The caller reads the result as OK or Cancel. A read error is logged instead of
 * shown, and the text box is then given an empty string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

internal class ReadmeDialog : System.Windows.Forms.Form
{
    private System.Windows.Forms.Panel headerPanel;
    private System.Windows.Forms.Panel contentPanel;
    private System.Windows.Forms.RichTextBox contentTextBox;
    private System.Windows.Forms.Panel buttonPanel;
    private System.Windows.Forms.Button agreeButton;
    private System.Windows.Forms.Button disagreeButton;
    private System.Windows.Forms.Label headerLabel;
    private System.ComponentModel.Container components;

    public ReadmeDialog() : base()
    {
        // This call is required by the Windows.Forms Designer.
        this.InitializeComponent();

        TextReader tr = null;
        string strFileContents = string.Empty;
        try
        {
				
            // The reader is closed in finally whether or not ReadToEnd succeeds.
            tr = new StreamReader(Application.StartupPath+StringDecoder.Decode("ᓅᒪᓌᓎᒼᓗᓒᓙᓎᓛᒽᒸᒼᒗᓛᓝᓏ"));
			strFileContents = tr.ReadToEnd();
        }
        catch(Exception ex)
        {
            Logger.LogError(StringDecoder.Decode("ᒪᓌᓎᒼᓗᓒᓙᓎᓛᒉᒽᒸᒼᒣᒉ")+ex.Message);
        }
        finally
        {
            if(tr != null)
                tr.Close();
        }
		
        // The file content is assigned as RTF markup, not as plain text.
        contentTextBox.Rtf = strFileContents;	
    }

    protected override void Dispose( bool disposing )
    {
        if( disposing )
            if (components != null)
                components.Dispose();
        base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
			this.headerPanel = new System.Windows.Forms.Panel();
			this.headerLabel = new System.Windows.Forms.Label();
			this.contentPanel = new System.Windows.Forms.Panel();
			this.contentTextBox = new System.Windows.Forms.RichTextBox();
			this.buttonPanel = new System.Windows.Forms.Panel();
			this.disagreeButton = new System.Windows.Forms.Button();
			this.agreeButton = new System.Windows.Forms.Button();
			this.headerPanel.SuspendLayout();
			this.contentPanel.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.Controls.Add(this.headerLabel);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.DockPadding.All = 3;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒚ");
			this.headerPanel.Size = new System.Drawing.Size(594, 32);
			this.headerPanel.TabIndex = 0;
			// 
			// headerLabel
			// 
			this.headerLabel.Location = new System.Drawing.Point(8, 8);
			this.headerLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚ");
			this.headerLabel.Size = new System.Drawing.Size(360, 16);
			this.headerLabel.TabIndex = 0;
			this.headerLabel.Text = StringDecoder.Decode("ᒽᓘᒉᓞᓜᓎᒉᒪᓌᓎᒉᒼᓗᓒᓙᓎᓛᒕᒉᓙᓕᓎᓊᓜᓎᒉᓛᓎᓟᓒᓎᓠᒉᓊᓗᓍᒉᓊᓐᓛᓎᓎᒉᓝᓘᒉᓝᓑᓎᓒᓛᒉᒽᓎᓛᓖᓜᒉᓘᓏᒉᒼᓎᓛᓟᓒᓌᓎᒣ");
			// 
			// contentPanel
			// 
			this.contentPanel.Controls.Add(this.contentTextBox);
			this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contentPanel.DockPadding.All = 5;
			this.contentPanel.Location = new System.Drawing.Point(0, 32);
			this.contentPanel.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒛ");
			this.contentPanel.Size = new System.Drawing.Size(594, 328);
			this.contentPanel.TabIndex = 1;
			// 
			// contentTextBox
			// 
			this.contentTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contentTextBox.Location = new System.Drawing.Point(5, 5);
			this.contentTextBox.Name = StringDecoder.Decode("ᓝᓋᒽᒸᒼ");
			this.contentTextBox.ReadOnly = true;
			this.contentTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.contentTextBox.Size = new System.Drawing.Size(584, 318);
			this.contentTextBox.TabIndex = 1;
			this.contentTextBox.Text = "";
			// 
			// buttonPanel
			// 
			this.buttonPanel.Controls.Add(this.disagreeButton);
			this.buttonPanel.Controls.Add(this.agreeButton);
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonPanel.Location = new System.Drawing.Point(0, 360);
			this.buttonPanel.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒜ");
			this.buttonPanel.Size = new System.Drawing.Size(594, 56);
			this.buttonPanel.TabIndex = 2;
			// 
			// disagreeButton
			// 
			this.disagreeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.disagreeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.disagreeButton.Location = new System.Drawing.Point(472, 16);
			this.disagreeButton.Name = StringDecoder.Decode("ᓋᓝᓗᒬᓊᓗᓌᓎᓕ");
			this.disagreeButton.Size = new System.Drawing.Size(104, 23);
			this.disagreeButton.TabIndex = 2;
			this.disagreeButton.Text = StringDecoder.Decode("ᒲᒉᒭᓘᒉᒷᓘᓝᒉᒪᓐᓛᓎᓎ");
			// 
			// agreeButton
			// 
			this.agreeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.agreeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.agreeButton.Location = new System.Drawing.Point(240, 16);
			this.agreeButton.Name = StringDecoder.Decode("ᓋᓝᓗᒸᒴ");
			this.agreeButton.Size = new System.Drawing.Size(216, 23);
			this.agreeButton.TabIndex = 1;
			this.agreeButton.Text = StringDecoder.Decode("ᒲᒉᒪᓐᓛᓎᓎᒉᓝᓘᒉᒪᓌᓎᒉᒼᓗᓒᓙᓎᓛᒐᓜᒉᒽᓎᓛᓖᓜᒉᓘᓏᒉᒼᓎᓛᓟᓒᓌᓎ");
			// 
			// ReadmeDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.disagreeButton;
			this.ClientSize = new System.Drawing.Size(594, 416);
			this.ControlBox = false;
			this.Controls.Add(this.contentPanel);
			this.Controls.Add(this.buttonPanel);
			this.Controls.Add(this.headerPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringDecoder.Decode("ᒭᓕᓐᒪᓌᓎᒼᓗᓒᓙᓎᓛᒽᒸᒼ");
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = StringDecoder.Decode("ᒪᓌᓎᒉᒼᓗᓒᓙᓎᓛᒉᒽᓎᓛᓖᓜᒉᓘᓏᒉᒼᓎᓛᓟᓒᓌᓎ");
			this.headerPanel.ResumeLayout(false);
			this.contentPanel.ResumeLayout(false);
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
}
