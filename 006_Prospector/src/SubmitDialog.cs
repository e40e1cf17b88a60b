/*
 * Collects a topic, sender address, subject and message, then mails them when the dialog closes
 * with OK. The DialogResult on sendButton closes the form, so OnClosing runs, calls OnSendClick to
 * copy and validate the fields into instance state, and cancels the close when isValid is false. A
 * valid form is sent through NotificationSender, with server and port taken from the app settings
 * or from built-in defaults. The topic index picks the subject prefix and the recipient prefix,
 * and only topic 3 enables the log attachment controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// 填写并发送邮件的对话框。
/// </summary>
internal class SubmitDialog : System.Windows.Forms.Form
{
	private Label messageLabel;
	private TextBox messageTextBox;
	private Label attachLogLabel;
	private TextBox addressTextBox;
	private Label addressLabel;
	private Label subjectLabel;
	private TextBox subjectTextBox;
	private Label headingLabel;
	private Button sendButton;
	private Button cancelButton;
	private CheckBox attachLogCheckBox;
	private Label topicLabel;
	private ComboBox topicComboBox;
	private System.ComponentModel.Container components;

	private string recipientPrefix;
	private string senderAddress;
	private string subject;
	private string body;
	private bool attachLog;
	private bool isValid;	// 是否允许创建邮件

	public SubmitDialog()
	{
		this.InitializeComponent();

		this.Text = StringDecoder.Decode("ᒮᒖᓖᓊᓒᓕᒉᒶᓘᓡᓒᓎᒉᒹᓛᓘᓡᓢ");

		// The index is set before the handler is attached, so the initial selection does not run
		// OnTopicChanged and the log controls stay disabled.
		topicComboBox.SelectedIndex = 0;
		topicComboBox.SelectedIndexChanged += new EventHandler(this.OnTopicChanged);

		Closing += new CancelEventHandler(this.OnClosing);
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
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
		this.messageLabel = new System.Windows.Forms.Label();
		this.messageTextBox = new System.Windows.Forms.TextBox();
		this.attachLogLabel = new System.Windows.Forms.Label();
		this.addressTextBox = new System.Windows.Forms.TextBox();
		this.addressLabel = new System.Windows.Forms.Label();
		this.subjectLabel = new System.Windows.Forms.Label();
		this.subjectTextBox = new System.Windows.Forms.TextBox();
		this.headingLabel = new System.Windows.Forms.Label();
		this.sendButton = new System.Windows.Forms.Button();
		this.cancelButton = new System.Windows.Forms.Button();
		this.attachLogCheckBox = new System.Windows.Forms.CheckBox();
		this.topicLabel = new System.Windows.Forms.Label();
		this.topicComboBox = new System.Windows.Forms.ComboBox();
		this.SuspendLayout();
		// 
		// messageLabel
		// 
		this.messageLabel.Location = new System.Drawing.Point(16, 152);
		this.messageLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒶᓜᓐ");
		this.messageLabel.Size = new System.Drawing.Size(56, 16);
		this.messageLabel.TabIndex = 0;
		this.messageLabel.Text = StringDecoder.Decode("ᒶᓎᓜᓜᓊᓐᓎᒣ");
		// 
		// messageTextBox
		// 
		this.messageTextBox.AcceptsReturn = true;
		this.messageTextBox.Location = new System.Drawing.Point(16, 168);
		this.messageTextBox.Multiline = true;
		this.messageTextBox.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒫᓘᓡᒶᓜᓐ");
		this.messageTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.messageTextBox.Size = new System.Drawing.Size(376, 176);
		this.messageTextBox.TabIndex = 4;
		this.messageTextBox.Text = "";
		// 
		// attachLogLabel
		// 
		this.attachLogLabel.Enabled = false;
		this.attachLogLabel.Location = new System.Drawing.Point(16, 360);
		this.attachLogLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒪᓝᓝᓊᓌᓑᒵᓘᓐ");
		this.attachLogLabel.Size = new System.Drawing.Size(376, 40);
		this.attachLogLabel.TabIndex = 0;
		this.attachLogLabel.Text = StringDecoder.Decode("ᒲᓏᒉᓝᓑᓒᓜᒉᓒᓜᒉᓊᒉᓜᓞᓙᓙᓘᓛᓝᒉᓒᓜᓜᓞᓎᒉᓊᓗᓍᒉᓢᓘᓞᒉᓋᓎᓕᓒᓎᓟᓎᒉᓒᓝᒉᓖᓒᓐᓑᓝᒉᓋᓎᒉᓑᓎᓕᓙᓏᓞᓕᒉᓝᓘᒉᓊᓝᓝᓊᓌᓑᒉᓝᓑᓎᒉᓕᓘᓐᒉᓏᓒᓕᓎᒉᓏᓛᓘᓖᒉᓢᓘᓞᓛᒉᓕᓊᓜᓝᒉᓛᓞᓗᒉᓘᓏᒉᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒕᒉᓙᓕᓎᓊᓜᓎᒉᓌᓑᓎᓌᓔᒉᓝᓑᓎᒉᓋᓘᓡᒣ");
		// 
		// addressTextBox
		// 
		this.addressTextBox.Location = new System.Drawing.Point(96, 88);
		this.addressTextBox.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒫᓘᓡᒮᓖᓊᓒᓕ");
		this.addressTextBox.Size = new System.Drawing.Size(296, 20);
		this.addressTextBox.TabIndex = 2;
		this.addressTextBox.Text = "";
		// 
		// addressLabel
		// 
		this.addressLabel.Location = new System.Drawing.Point(16, 88);
		this.addressLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒮᓖᓊᓒᓕ");
		this.addressLabel.Size = new System.Drawing.Size(80, 24);
		this.addressLabel.TabIndex = 0;
		this.addressLabel.Text = StringDecoder.Decode("ᒮᓖᓊᓒᓕᒉᓊᓍᓍᓛᓎᓜᓜᒉᓏᓘᓛᒉᓛᓎᓙᓕᓒᓎᓜᒣ");
		this.addressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// subjectLabel
		// 
		this.subjectLabel.Location = new System.Drawing.Point(16, 120);
		this.subjectLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒼᓞᓋᓓᓎᓌᓝ");
		this.subjectLabel.Size = new System.Drawing.Size(80, 24);
		this.subjectLabel.TabIndex = 0;
		this.subjectLabel.Text = StringDecoder.Decode("ᒼᓞᓋᓓᓎᓌᓝᒣ");
		this.subjectLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// subjectTextBox
		// 
		this.subjectTextBox.Location = new System.Drawing.Point(96, 120);
		this.subjectTextBox.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒫᓘᓡᒼᓞᓋᓓᓎᓌᓝ");
		this.subjectTextBox.Size = new System.Drawing.Size(296, 20);
		this.subjectTextBox.TabIndex = 3;
		this.subjectTextBox.Text = "";
		// 
		// headingLabel
		// 
		this.headingLabel.Location = new System.Drawing.Point(16, 16);
		this.headingLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒱᓎᓊᓍᓒᓗᓐ");
		this.headingLabel.Size = new System.Drawing.Size(376, 32);
		this.headingLabel.TabIndex = 0;
		this.headingLabel.Text = StringDecoder.Decode("ᒲᓏᒉᓠᓎᒉᓌᓊᓗᒉᓑᓎᓕᓙᒉᓠᓒᓝᓑᒉᓊᓗᓢᒉᓙᓛᓘᓋᓕᓎᓖᓜᒉᓘᓛᒉᓒᓏᒉᓝᓑᓎᓛᓎᒉᓊᓛᓎᒉᓏᓎᓊᓝᓞᓛᓎᓜᒉᓢᓘᓞᒐᓍᒉᓕᓒᓔᓎᒉᓝᓘᒉᓜᓎᓎᒕᒉᓙᓕᓎᓊᓜᓎᒉᓕᓎᓝᒉᓞᓜᒉᓔᓗᓘᓠᒗ");
		// 
		// sendButton
		// 
		this.sendButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.sendButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.sendButton.Location = new System.Drawing.Point(224, 408);
		this.sendButton.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒸᒴ");
		this.sendButton.TabIndex = 7;
		this.sendButton.Text = StringDecoder.Decode("ᒼᓎᓗᓍ");
		// 
		// cancelButton
		// 
		this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.cancelButton.Location = new System.Drawing.Point(312, 408);
		this.cancelButton.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒬᓊᓗᓌᓎᓕ");
		this.cancelButton.TabIndex = 8;
		this.cancelButton.Text = StringDecoder.Decode("ᒬᓊᓗᓌᓎᓕ");
		// 
		// attachLogCheckBox
		// 
		this.attachLogCheckBox.Enabled = false;
		this.attachLogCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.attachLogCheckBox.Location = new System.Drawing.Point(16, 400);
		this.attachLogCheckBox.Name = StringDecoder.Decode("ᓌᓑᓎᓌᓔᒫᓘᓡᒪᓝᓝᓊᓌᓑᒵᓘᓐ");
		this.attachLogCheckBox.Size = new System.Drawing.Size(80, 24);
		this.attachLogCheckBox.TabIndex = 6;
		this.attachLogCheckBox.Text = StringDecoder.Decode("ᒪᓝᓝᓊᓌᓑᒉᓕᓘᓐ");
		// 
		// topicLabel
		// 
		this.topicLabel.Location = new System.Drawing.Point(16, 56);
		this.topicLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒽᓘᓙᓒᓌ");
		this.topicLabel.Size = new System.Drawing.Size(80, 24);
		this.topicLabel.TabIndex = 0;
		this.topicLabel.Text = StringDecoder.Decode("ᒮᓖᓊᓒᓕᒉᓝᓘᓙᓒᓌᒣ");
		this.topicLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// topicComboBox
		// 
		this.topicComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.topicComboBox.Items.AddRange(new object[] {
												StringDecoder.Decode("ᒬᓞᓜᓝᓘᓖᓎᓛᒉᒼᓎᓛᓟᓒᓌᓎ"),
												StringDecoder.Decode("ᒯᓎᓎᓍᓋᓊᓌᓔᒉᒘᒉᒯᓎᓊᓝᓞᓛᓎᒉᒻᓎᓚᓞᓎᓜᓝᓜᒉᒘᒉᒼᓞᓐᓐᓎᓜᓝᓒᓘᓗᓜ"),
												StringDecoder.Decode("ᒼᓊᓕᓎᓜ"),
												StringDecoder.Decode("ᒽᓎᓌᓑᓗᓒᓌᓊᓕᒉᒼᓞᓙᓙᓘᓛᓝ"),
												StringDecoder.Decode("ᒸᓝᓑᓎᓛ")});
		this.topicComboBox.Location = new System.Drawing.Point(96, 56);
		this.topicComboBox.Name = StringDecoder.Decode("ᓌᓘᓖᓋᓘᒫᓘᓡᒽᓘᓙᓒᓌ");
		this.topicComboBox.Size = new System.Drawing.Size(296, 21);
		this.topicComboBox.TabIndex = 1;
		// 
		// SubmitDialog
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.CancelButton = this.cancelButton;
		this.ClientSize = new System.Drawing.Size(410, 448);
		this.Controls.Add(this.topicComboBox);
		this.Controls.Add(this.sendButton);
		this.Controls.Add(this.subjectTextBox);
		this.Controls.Add(this.addressTextBox);
		this.Controls.Add(this.messageTextBox);
		this.Controls.Add(this.attachLogCheckBox);
		this.Controls.Add(this.messageLabel);
		this.Controls.Add(this.attachLogLabel);
		this.Controls.Add(this.addressLabel);
		this.Controls.Add(this.subjectLabel);
		this.Controls.Add(this.headingLabel);
		this.Controls.Add(this.cancelButton);
		this.Controls.Add(this.topicLabel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringDecoder.Decode("ᒭᓕᓐᒮᓖᓊᓒᓕ");
		this.ShowInTaskbar = false;
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "";
		this.ResumeLayout(false);

	}
	#endregion

	private void OnTopicChanged(object a, EventArgs b)
	{
		// Index 3 enables both log controls; any other index disables them.
		bool c = topicComboBox.SelectedIndex == 3;
		this.SetAttachLogEnabled(c);
	}

	private void SetAttachLogEnabled(bool a)
	{
		this.attachLogLabel.Enabled = this.attachLogCheckBox.Enabled = a;
	}

	private void OnSendClick(object a, EventArgs b)
	{
		switch (topicComboBox.SelectedIndex)
		{
			case 0:
				this.subject = StringDecoder.Decode("ᒬᓞᓜᓝᒼᓟᓌ");
				this.recipientPrefix = StringDecoder.Decode("ᓌᓞᓜᓝᓜᓟᓌ");
				break;
			case 1:
				this.subject = StringDecoder.Decode("ᒯᓍᓋᓔ");
				this.recipientPrefix = StringDecoder.Decode("ᓜᓞᓙᓙᓘᓛᓝ");
				break;
			case 2:
				this.subject = StringDecoder.Decode("ᒼᓊᓕᓎᓜ");
				this.recipientPrefix = StringDecoder.Decode("ᓜᓊᓕᓎᓜ");
				break;
			case 3:
				this.subject = StringDecoder.Decode("ᒽᓎᓌᓑᒼᓙᓝ");
				this.recipientPrefix = StringDecoder.Decode("ᓜᓞᓙᓙᓘᓛᓝ");
				break;
			case 4:
				this.subject = StringDecoder.Decode("ᒸᓝᓑᓎᓛ");
				this.recipientPrefix = StringDecoder.Decode("ᓜᓞᓙᓙᓘᓛᓝ");
				break;
		}
		this.senderAddress = addressTextBox.Text.Trim();
		// The user's subject may be empty; the result is then the topic prefix plus the separator
		// alone.
		this.subject = this.subject + StringDecoder.Decode("ᒣᒉ") + subjectTextBox.Text.Trim();
		this.body = messageTextBox.Text.Trim();
		this.attachLog = attachLogCheckBox.Checked;

		this.isValid = true;

		string message = "";

		// The address is checked before the body, so only the first missing field is reported.
		if (this.senderAddress.Length == 0)
		{
			message = StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓎᓗᓝᓎᓛᒉᓊᓗᒉᓎᓖᓊᓒᓕᒉᓊᓍᓍᓛᓎᓜᓜᒗ");
			this.isValid = false;
		}
		else if (this.body.Length == 0)
		{
			message = StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓎᓗᓝᓎᓛᒉᓊᒉᓖᓎᓜᓜᓊᓐᓎᒗ");
			this.isValid = false;
		}

		if (!this.isValid)
		{
			MessageBox.Show(
				message,
				StringDecoder.Decode("ᒮᓗᓝᓛᓢᒉᒮᓛᓛᓘᓛ"),
				MessageBoxButtons.OK,
				MessageBoxIcon.Error
				);
		}
	}

	private void OnClosing(object a, CancelEventArgs b)
	{
		// Cancel and every other result close the dialog without validating or sending.
		if (this.DialogResult == DialogResult.OK)
		{
			this.OnSendClick(a, b);
			if (!this.isValid)
			{
				b.Cancel = true;
				this.isValid = true;
				return;
			}

			try
			{
				// A non-numeric MakerMailPort makes int.Parse throw, and the catch below reports
				// it. A false return from Send shows nothing, and the dialog still closes. The log
				// file in AppPaths.DataDirectory is attached only when the box was checked;
				// otherwise null is passed.
				if (NotificationSender.Send(this,
					System.Configuration.ConfigurationManager.AppSettings["MakerMailServer"] ?? StringDecoder.Decode("ᓖᓊᓒᓕᒗᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖ"),
					this.senderAddress,
					this.recipientPrefix + StringDecoder.Decode("ᒩᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖ"),
					int.Parse(System.Configuration.ConfigurationManager.AppSettings["MakerMailPort"] ?? "25"),
					false, false,
					"", "", this.subject, this.body,
					false,
					this.attachLog ? System.IO.Path.Combine(AppPaths.DataDirectory, StringDecoder.Decode("ᓎᓟᓎᓗᓝᓜᒗᓕᓘᓐ")) : null))
				{
					MessageBox.Show(
						StringDecoder.Decode("ᒶᓎᓜᓜᓊᓐᓎᒉᓜᓎᓗᓝᒗᒉᒉ"),
						StringDecoder.Decode("ᒮᒖᓖᓊᓒᓕᒉᒶᓘᓡᓒᓎᒉᒹᓛᓘᓡᓢ"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(
					StringDecoder.Decode("ᒮᓛᓛᓘᓛᒉᓜᓎᓗᓍᓒᓗᓐᒉᓖᓎᓜᓜᓊᓐᓎᒣᑳ") + e.Message,
					StringDecoder.Decode("ᒮᒖᓖᓊᓒᓕᒉᓎᓛᓛᓘᓛ"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}
	}
}
