/*
 * A modal dialog for editing new-listing email notification settings. The constructor copies the
 * stored settings object into the controls. The properties read the controls back, trimming the
 * text fields. Send checks the fields and mails a test message through NotificationSender. OK is
 * handled through the form's Closing event: the settings are checked there and either written back
 * to the shared settings object, or closing is cancelled and the dialog stays open with an error
 * box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;

	/// <summary>
	/// Displays new listing notification settings
	/// </summary>
	internal class NewListingNotifyForm : Form {
		private System.Windows.Forms.TextBox tbFrom;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.TextBox tbSmtpHost;
		private System.Windows.Forms.Label lblSmtpHost;
		private System.Windows.Forms.TextBox tbRecipient;
		private System.Windows.Forms.Label lblRecipient;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.CheckBox chkHtmlFormat;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.CheckBox chkAuthReqd;
		private System.Windows.Forms.GroupBox gbAuth;
		private System.Windows.Forms.TextBox tbLogin;
		private System.Windows.Forms.Label lblLogin;
		private System.Windows.Forms.TextBox tbPasswd;
		private System.Windows.Forms.Label lblPasswd;
		private System.Windows.Forms.Label lblSmtpPort;
		private System.Windows.Forms.TextBox tbSmtpPort;
		private System.Windows.Forms.CheckBox chkSecure;

		/// <summary>
		/// Required designer variable
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Settings object loaded in the constructor and written only by btnOK_Click, after
		/// validation passes; Cancel leaves it untouched.
		/// </summary>
		private ZalvoTra.ProspectorSettings m_cfg;
		/// <summary>
		/// Read and then reset by the Closing handler, so a failed OK blocks only that one close
		/// attempt; btnOK_Click sets it false when validation fails.
		/// </summary>
		private bool m_bCloseFormOnCancel = true;

		/// <summary>
		/// Ctor.
		/// </summary>
		public NewListingNotifyForm() {
			InitializeComponent();
			m_cfg = ZalvoTra.ProspectorSettings.GetInstance();
			tbFrom.Text = m_cfg.NewListingNotifFrom;
			tbRecipient.Text = m_cfg.NewListingNotifTo;
			tbSmtpHost.Text = m_cfg.NewListingNotifHost;
			tbSmtpPort.Text = m_cfg.NewListingNotifPort.ToString();
			chkSecure.Checked = m_cfg.NewListingNotifSecure;
			// The saved flag is kept in a local because it drives both the checkbox and the group
			// box's enabled state.
			bool bAuthReqd = m_cfg.NewListingNotifAuthReqd;
			chkAuthReqd.Checked = bAuthReqd;
			tbLogin.Text = m_cfg.NewListingNotifAuthLogin;
			tbPasswd.Text = m_cfg.NewListingNotifAuthPasswd;
			// Set by hand because the CheckedChanged handler is attached only further down, so
			// setting Checked above did not update the group box.
			gbAuth.Enabled = bAuthReqd; 
			chkHtmlFormat.Checked = m_cfg.NewListingNotifHtml;
			// wire event handlers
			chkAuthReqd.CheckedChanged +=new EventHandler(this.chkAuthReqd_CheckedChanged);
			this.btnSend.Click +=new EventHandler(this.btnSend_Click);
			this.btnCancel.Click +=new EventHandler(this.btnCancel_Click);
			this.btnHelp.Click +=new EventHandler(this.btnHelp_Click);
			// btnOK has no Click handler of its own: its DialogResult closes the form, and this
			// Closing handler runs the OK logic.
			this.Closing +=new System.ComponentModel.CancelEventHandler(this.NewListingNotifSettings_Closing);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Designer components are disposed only on an explicit Dispose, not during
			// finalization.
			if( disposing ) {
				if(components != null) {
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
		private void InitializeComponent() {
			this.tbFrom = new System.Windows.Forms.TextBox();
			this.lblFrom = new System.Windows.Forms.Label();
			this.tbSmtpHost = new System.Windows.Forms.TextBox();
			this.lblSmtpHost = new System.Windows.Forms.Label();
			this.tbRecipient = new System.Windows.Forms.TextBox();
			this.lblRecipient = new System.Windows.Forms.Label();
			this.chkHtmlFormat = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSend = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.chkAuthReqd = new System.Windows.Forms.CheckBox();
			this.gbAuth = new System.Windows.Forms.GroupBox();
			this.tbLogin = new System.Windows.Forms.TextBox();
			this.lblLogin = new System.Windows.Forms.Label();
			this.tbPasswd = new System.Windows.Forms.TextBox();
			this.lblPasswd = new System.Windows.Forms.Label();
			this.lblSmtpPort = new System.Windows.Forms.Label();
			this.tbSmtpPort = new System.Windows.Forms.TextBox();
			this.chkSecure = new System.Windows.Forms.CheckBox();
			this.gbAuth.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbFrom
			// 
			this.tbFrom.Location = new System.Drawing.Point(216, 24);
			this.tbFrom.Name = "tbFrom";
			this.tbFrom.Size = new System.Drawing.Size(232, 20);
			this.tbFrom.TabIndex = 1;
			// 
			// lblFrom
			// 
			this.lblFrom.Location = new System.Drawing.Point(16, 16);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(192, 40);
			this.lblFrom.TabIndex = 0;
			this.lblFrom.Text = "Email address to send notifications from (e.g. \"alert@myaddress.com\")";
			this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSmtpHost
			// 
			this.tbSmtpHost.Location = new System.Drawing.Point(216, 120);
			this.tbSmtpHost.Name = "tbSmtpHost";
			this.tbSmtpHost.Size = new System.Drawing.Size(232, 20);
			this.tbSmtpHost.TabIndex = 3;
			// 
			// lblSmtpHost
			// 
			this.lblSmtpHost.Location = new System.Drawing.Point(16, 104);
			this.lblSmtpHost.Name = "lblSmtpHost";
			this.lblSmtpHost.Size = new System.Drawing.Size(192, 56);
			this.lblSmtpHost.TabIndex = 0;
			this.lblSmtpHost.Text = "Name or IP address of the SMTP mail server to use for sending notifications (e.g." +
				" the address of your SMTP email host).";
			this.lblSmtpHost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbRecipient
			// 
			this.tbRecipient.Location = new System.Drawing.Point(216, 72);
			this.tbRecipient.Name = "tbRecipient";
			this.tbRecipient.Size = new System.Drawing.Size(232, 20);
			this.tbRecipient.TabIndex = 2;
			// 
			// lblRecipient
			// 
			this.lblRecipient.Location = new System.Drawing.Point(16, 64);
			this.lblRecipient.Name = "lblRecipient";
			this.lblRecipient.Size = new System.Drawing.Size(192, 40);
			this.lblRecipient.TabIndex = 0;
			this.lblRecipient.Text = "Email address to send notifications to (e.g. \"alert@myaddress.com\").";
			this.lblRecipient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkHtmlFormat
			// 
			this.chkHtmlFormat.Checked = true;
			this.chkHtmlFormat.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkHtmlFormat.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkHtmlFormat.Location = new System.Drawing.Point(24, 336);
			this.chkHtmlFormat.Name = "chkHtmlFormat";
			this.chkHtmlFormat.Size = new System.Drawing.Size(344, 24);
			this.chkHtmlFormat.TabIndex = 7;
			this.chkHtmlFormat.Text = "Format notification email messages in HyperText Markup Language (HTML)";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(168, 368);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 9;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(256, 368);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			// 
			// btnSend
			// 
			this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSend.Location = new System.Drawing.Point(56, 368);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(96, 23);
			this.btnSend.TabIndex = 8;
			this.btnSend.Text = "Send";
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(344, 368);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 11;
			this.btnHelp.Text = "Help";
			// 
			// chkAuthReqd
			// 
			this.chkAuthReqd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkAuthReqd.Location = new System.Drawing.Point(24, 224);
			this.chkAuthReqd.Name = "chkAuthReqd";
			this.chkAuthReqd.Size = new System.Drawing.Size(248, 24);
			this.chkAuthReqd.TabIndex = 6;
			this.chkAuthReqd.Text = "SMTP server requires authentication (username and password)";
			// 
			// gbAuth
			// 
			this.gbAuth.Controls.Add(this.tbLogin);
			this.gbAuth.Controls.Add(this.lblLogin);
			this.gbAuth.Controls.Add(this.tbPasswd);
			this.gbAuth.Controls.Add(this.lblPasswd);
			this.gbAuth.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbAuth.Location = new System.Drawing.Point(16, 228);
			this.gbAuth.Name = "gbAuth";
			this.gbAuth.Size = new System.Drawing.Size(432, 100);
			this.gbAuth.TabIndex = 6;
			this.gbAuth.TabStop = false;
			// 
			// tbLogin
			// 
			this.tbLogin.Location = new System.Drawing.Point(80, 32);
			this.tbLogin.Name = "tbLogin";
			this.tbLogin.Size = new System.Drawing.Size(200, 20);
			this.tbLogin.TabIndex = 1;
			// 
			// lblLogin
			// 
			this.lblLogin.Location = new System.Drawing.Point(16, 32);
			this.lblLogin.Name = "lblLogin";
			this.lblLogin.Size = new System.Drawing.Size(56, 24);
			this.lblLogin.TabIndex = 0;
			this.lblLogin.Text = "Login:";
			this.lblLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbPasswd
			// 
			this.tbPasswd.Location = new System.Drawing.Point(80, 64);
			this.tbPasswd.Name = "tbPasswd";
			this.tbPasswd.PasswordChar = '*';
			this.tbPasswd.Size = new System.Drawing.Size(200, 20);
			this.tbPasswd.TabIndex = 2;
			// 
			// lblPasswd
			// 
			this.lblPasswd.Location = new System.Drawing.Point(16, 64);
			this.lblPasswd.Name = "lblPasswd";
			this.lblPasswd.Size = new System.Drawing.Size(64, 23);
			this.lblPasswd.TabIndex = 0;
			this.lblPasswd.Text = "Password:";
			this.lblPasswd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSmtpPort
			// 
			this.lblSmtpPort.AutoSize = true;
			this.lblSmtpPort.Location = new System.Drawing.Point(16, 168);
			this.lblSmtpPort.Name = "lblSmtpPort";
			this.lblSmtpPort.Size = new System.Drawing.Size(184, 13);
			this.lblSmtpPort.TabIndex = 0;
			this.lblSmtpPort.Text = "Port number of the SMTP mail server:";
			// 
			// tbSmtpPort
			// 
			this.tbSmtpPort.Location = new System.Drawing.Point(216, 164);
			this.tbSmtpPort.MaxLength = 5;
			this.tbSmtpPort.Name = "tbSmtpPort";
			this.tbSmtpPort.Size = new System.Drawing.Size(48, 20);
			this.tbSmtpPort.TabIndex = 4;
			this.tbSmtpPort.Text = "25";
			// 
			// chkSecure
			// 
			this.chkSecure.AutoSize = true;
			this.chkSecure.Location = new System.Drawing.Point(24, 196);
			this.chkSecure.Name = "chkSecure";
			this.chkSecure.Size = new System.Drawing.Size(303, 17);
			this.chkSecure.TabIndex = 5;
			this.chkSecure.Text = "SMTP server uses secure sockets layer (SSL) for email connections";
			this.chkSecure.UseVisualStyleBackColor = true;
			// 
			// NewListingNotifyForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(466, 404);
			this.Controls.Add(this.chkSecure);
			this.Controls.Add(this.tbSmtpPort);
			this.Controls.Add(this.lblSmtpPort);
			this.Controls.Add(this.chkAuthReqd);
			this.Controls.Add(this.gbAuth);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.chkHtmlFormat);
			this.Controls.Add(this.tbFrom);
			this.Controls.Add(this.tbSmtpHost);
			this.Controls.Add(this.tbRecipient);
			this.Controls.Add(this.lblFrom);
			this.Controls.Add(this.lblSmtpHost);
			this.Controls.Add(this.lblRecipient);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewListingNotifSettingsDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Listing Notification Settings";
			this.gbAuth.ResumeLayout(false);
			this.gbAuth.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// From address is entered as string in text box.
		/// </summary>
		public String FromAddress {
			// Each text property trims surrounding whitespace, so a field holding only spaces
			// reads as empty and fails validation.
			get {
				return tbFrom.Text.Trim();
			}
		}

		/// <summary>
		/// Recipient is entered as a string in text box.
		/// </summary>
		public String ToAddress {
			get {
				return tbRecipient.Text.Trim();
			}
		}

		/// <summary>
		/// Smtp host is entered into the text box.
		/// </summary>
		public String Host {
			get {
				return tbSmtpHost.Text.Trim();
			}
		}

		/// <summary>
		/// SMTP server port number is entered into text box
		/// </summary>
		public String PortText {
			get {
				return tbSmtpPort.Text.Trim();
			}
		}

		/// <summary>
		/// Convenience method for SMTP port (numeric).
		/// </summary>
		public int Port {
			get {
				// Throws on empty or non-numeric text such as "abc"; btnOK_Click checks the text
				// with TryParse first, and btnSend_Click's catch turns the exception into an error
				// box.
				return Convert.ToInt32(this.PortText);
			}
		}

		/// <summary>
		/// Check if SMTP is over SSL (secure)
		/// </summary>
		public bool Secure {
			get {
				return chkSecure.Checked;
			}
		}

		/// <summary>
		/// SMTP host requires authentication?
		/// </summary>
		public bool AuthRequired {
			get {
				return chkAuthReqd.Checked;
			}
		}

		/// <summary>
		/// Authn username (SMTP server)
		/// </summary>
		public String AuthLogin {
			get {
				return tbLogin.Text.Trim();
			}
		}

		/// <summary>
		/// Authn password (SMTP server)
		/// </summary>
		public String AuthPassword {
			// The password is trimmed like the other fields, so leading and trailing spaces are
			// not stored.
			get {
				return tbPasswd.Text.Trim();
			}
		}

		/// <summary>
		/// Notifications come in plaintext or HTML?
		/// </summary>
		public bool Html {
			get {
				return chkHtmlFormat.Checked;
			}
		}

		/// <summary>
		/// When Authentication is not selected, disable the controls.
		/// </summary>
		private void chkAuthReqd_CheckedChanged(object sender, System.EventArgs e) {
			gbAuth.Enabled = chkAuthReqd.Checked;
		}

		/// <summary>
		/// Returns true when the settings are usable; otherwise sMsg holds the first problem found.
		/// </summary>
		private bool ValidateOnClose(out String sMsg) {
			// Must start empty: the checks below and the caller test its length to tell failure
			// from success.
			sMsg = "";
			// Fields are checked in a fixed order and only the first empty one is reported; e.g.
			// blank From and To reports only the From address.
			if(this.FromAddress.Length == 0) {
				sMsg = "Email address to send notifications from";
			} else if(this.ToAddress.Length == 0) {
				sMsg = "Email address to send notifications to";
			} else if(this.Host.Length == 0) {
				sMsg = "SMTP mail server to use for sending notifications";
			}

			if(sMsg.Length > 0) {
				StringBuilder sb = new StringBuilder();
				sb.Append("");
				sb.Append(sMsg);
				sb.Append(" is not specified");
				sMsg = sb.ToString();

			} else {
				// Only the recipient is matched against the pattern; the From address is only
				// checked for being non-empty.
				Regex emailPat = new Regex(@"(?<User>[a-zA-Z0-9_\-\.]+)@((?<Domain>"
					+@"\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|((?<Domain>"
					+@"[a-zA-Z0-9\-]+)(?<SubDomain>\.[a-zA-Z0-9_\-]+)+))");
				Match matsEmail = emailPat.Match(this.ToAddress);
				if(!matsEmail.Success) {
					sMsg = "Email address to send notifications to is not valid";
				}
			}
			return (sMsg.Length == 0);
		}

		/// <summary>
		/// User attempts to close out of new lising notification settings.  Closing is
		/// cancelled when the settings failed validation on OK.
		/// </summary>
		private void NewListingNotifSettings_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			// Runs the OK logic only for closes started by the OK button or the Enter key
			// (AcceptButton); Cancel, Escape and the title-bar close skip it.
			if(this.DialogResult == DialogResult.OK) btnOK_Click(sender, e);
			e.Cancel = !m_bCloseFormOnCancel;
			// Reset so the next close attempt is allowed unless OK validation fails again.
			m_bCloseFormOnCancel = true;
		}

		/// <summary>
		/// HTML or plain-text marker for the test message.
		/// </summary>
		private void OutputHtmlOption(StringBuilder sb) {
			sb.Append(this.Html ? "SSL" : "plain-text");
		}

		/// <summary>
		/// Validate settings from dialog controls and send a test email notification.
		/// </summary>
		private void btnSend_Click(object sender, System.EventArgs e) {
			try {
				String sMsg;
				// A validation failure is raised as an exception so the catch below shows it in
				// the same error box as send failures.
				if(!ValidateOnClose(out sMsg)) {
					throw new Exception(sMsg);
				}

				StringBuilder sbSubj = new StringBuilder();
				sbSubj.Append("["); this.OutputHtmlOption(sbSubj); sbSubj.Append("] ");
				sbSubj.Append("This is a new listing notification test email from ZalvoTra");

				if(this.Html) {
					this.OutputHtmlOption(sbSubj);
					sbSubj.Append("HTML".ToCharArray());
					sbSubj.Append("<hr />");
					sbSubj.Append("N-e-w-</b></span><b><spAn CLass=\"nl\">L-i-s-t-i-n</b></span><span class=\"nl\">g</span>");
					sbSubj.Append("HTML".ToCharArray());
			}
            
				// The body text is fixed; the subject, the address and server fields and the HTML
				// flag come from the current controls, not the saved settings.
				if(NotificationSender.SendEmailAlert(this,
					this.Host,
					this.FromAddress,
					this.ToAddress,
					this.Port,
					this.Secure,
					this.AuthRequired,
					this.AuthLogin,
					this.AuthPassword,
					"This is a connectivity test email from the ZalvoTra app, a new listing alert.  If you can read this then email notifications are working correctly.",
					sbSubj.ToString(), this.Html)) {
            MessageBox.Show("Message sent successfully",
													"Notification Email",
													MessageBoxButtons.OK,
													MessageBoxIcon.Information);
				}

			} catch(Exception ex) {
				MessageBox.Show("Error: " + ex.Message,
					"Notification Email",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// User has confirmed notification settings, validate and store them in the
		/// settings.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e) {

			String sMsg;
			int nPort;
			// Short-circuits, so the port is parsed only after the text fields pass; e.g. valid
			// fields with port "abc" leave sMsg empty and show the port message.
			if(!ValidateOnClose(out sMsg) || !int.TryParse(this.PortText, out nPort)) {
				MessageBox.Show(this, sMsg.Length > 0 ? sMsg : "Port number of the SMTP mail server is not valid",
					"Notification Settings",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				// Makes the Closing handler cancel this close so the user can correct the entries.
				m_bCloseFormOnCancel = false;
				return;
			}

      // All fields are written together and only after every check passed, so the settings never
      // hold half of an edit.
      m_cfg.NewListingNotifFrom = this.FromAddress;
      m_cfg.NewListingNotifTo = this.ToAddress;
      m_cfg.NewListingNotifHost = this.Host;
      m_cfg.NewListingNotifPort = this.Port;
      m_cfg.NewListingNotifSecure = this.Secure;
      m_cfg.NewListingNotifAuthReqd = this.AuthRequired;
      m_cfg.NewListingNotifAuthLogin = this.AuthLogin;
      m_cfg.NewListingNotifAuthPasswd = this.AuthPassword;
      m_cfg.NewListingNotifHtml = this.Html;
		}

		/// <summary>
		/// On cancel, reset the close form flag so that the dialog closes.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e) {
			// Ensures a Cancel close is never blocked by a flag left over from a failed OK.
			m_bCloseFormOnCancel = true;
		}

		/// <summary>
		/// Launch the contextual help on new listig notifications
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e) {
      // Opens the help file at its default topic, with this dialog as the parent.
      Help.ShowHelp(this, "ProspectorHelp.chm", HelpNavigator.Topic);
		}

	} // end class
