/*
 * Modal dialog that lets the user pick one or both category groups and reloads them through
 * CategoryCatalog.Reload when it closes with OK. OK, or Enter through AcceptButton, closes the
 * form with DialogResult.OK. That raises Closing, and CheckClose then runs the reload in
 * btnOk_Click. If neither box is checked, btnOk_Click clears bOkToClose and CheckClose cancels the
 * close, so the dialog stays open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace ZalvoTra
{
	public class DlgUpdateCategories : Form
	{
		private Label lblDesc;
		private GroupBox gbCategories;
		private Button btnOk;
		private Button btnCancel;
		private CheckBox chkPartsAccessories;
		private CheckBox chkCrta;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Container components = null;
	
		/// <summary>
		/// Set to false by btnOk_Click only when no category is chosen. CheckClose reads it to
		/// cancel the close and sets it back to true.
		/// </summary>
		private bool bOkToClose = true;

		public DlgUpdateCategories()
		{
			InitializeComponent();
			// Hooking Closing makes the reload run whenever the dialog closes with
			// DialogResult.OK, including through the Enter key.
			this.Closing += new CancelEventHandler(CheckClose);
		}

		/// <summary>
		/// Presets both check boxes and overrides the Checked = true that InitializeComponent sets.
		/// </summary>
		public DlgUpdateCategories(bool main, bool motors) : this()
		{
			chkPartsAccessories.Checked = main;
			chkCrta.Checked = motors;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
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
			this.lblDesc = new System.Windows.Forms.Label();
			this.gbCategories = new System.Windows.Forms.GroupBox();
			this.chkCrta = new System.Windows.Forms.CheckBox();
			this.chkPartsAccessories = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbCategories.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblDesc
			// 
			this.lblDesc.Location = new System.Drawing.Point(16, 16);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(288, 48);
			this.lblDesc.TabIndex = 0;
			this.lblDesc.Text = "";
			// 
			// gbCategories
			// 
			this.gbCategories.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.chkCrta,
																					   this.chkPartsAccessories});
			this.gbCategories.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbCategories.Location = new System.Drawing.Point(16, 72);
			this.gbCategories.Name = StringXorDecoder.Decode("=(5/*\u00185\"k");
			this.gbCategories.Size = new System.Drawing.Size(288, 88);
			this.gbCategories.TabIndex = 1;
			this.gbCategories.TabStop = false;
			this.gbCategories.Text = "Update information for changed categories w/in:";
			// 
			// chkCrta
			// 
			this.chkCrta.Checked = true;
			this.chkCrta.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCrta.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkCrta.Location = new System.Drawing.Point(16, 56);
			this.chkCrta.Name = StringXorDecoder.Decode("98\u00175.5()");
			this.chkCrta.TabIndex = 2;
			this.chkCrta.Text = StringXorDecoder.Decode("?\u0018;#z\u00175.5()");
			// 
			// chkPartsAccessories
			// 
			this.chkPartsAccessories.Checked = true;
			this.chkPartsAccessories.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPartsAccessories.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkPartsAccessories.Location = new System.Drawing.Point(16, 24);
			this.chkPartsAccessories.Name = StringXorDecoder.Decode("98\u0017;34");
			this.chkPartsAccessories.TabIndex = 1;
			this.chkPartsAccessories.Text = StringXorDecoder.Decode("?\u0018;#z\u0017;34");
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOk.Location = new System.Drawing.Point(80, 184);
			this.btnOk.Name = StringXorDecoder.Decode("8.4\u0015\u0011");
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = StringXorDecoder.Decode("\u0015\u0011");
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(168, 184);
			this.btnCancel.Name = StringXorDecoder.Decode("8.4\u0019;49?6");
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = StringXorDecoder.Decode("\u0019;49?6");
			// 
			// DlgUpdateCategories
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(322, 224);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.gbCategories);
			this.Controls.Add(this.lblDesc);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringXorDecoder.Decode("\u001E6=\u000F*>;.?\u0019;.?=5(3?)");
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = StringXorDecoder.Decode("\u000F*>;.?z\u0019;.?=5(3?)");
			this.gbCategories.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOk_Click(object sender, EventArgs e)
		{
			bool chkPA = chkPartsAccessories.Checked;
			bool chkCA = chkCrta.Checked;
			// With nothing selected there is nothing to reload, and the flag makes CheckClose
			// cancel this close so the user can choose again.
			if (!chkPA && !chkCA)
			{
				MessageBox.Show(this, StringXorDecoder.Decode(""), StringXorDecoder.Decode(""), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				bOkToClose = false;
				return;
			}

			this.Cursor = Cursors.WaitCursor;
			try
			{
				int iCountPA, iCountCA;
				// Reload gets both flags and fills a count for each group; only the counts of the
				// checked groups go into the summary below.
				int vPA, vCA; CategoryCatalog.Reload(chkPA, chkCA, out iCountPA, out vPA, out iCountCA, out vCA);
				StringBuilder sb = new StringBuilder();
				if (chkPA)
				{
					sb.Append(iCountPA);
					sb.Append(StringXorDecoder.Decode(""));
					sb.Append(StringXorDecoder.Decode(""));
				}
				if (chkCA)
				{
					sb.Append(iCountCA);
					sb.Append(StringXorDecoder.Decode(""));
					sb.Append(StringXorDecoder.Decode(""));
				}
				MessageBox.Show(this, sb.ToString(), StringXorDecoder.Decode("\u000F*>;.?z\t/99?))</6"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				// On failure the error is shown but bOkToClose stays true, so the dialog still
				// closes.
				StringBuilder sb = new StringBuilder();
				sb.Append(ex.Message);
				sb.Append(StringXorDecoder.Decode("PP"));
				sb.Append(StringXorDecoder.Decode(""));
				MessageBox.Show(this, sb.ToString(), StringXorDecoder.Decode("\u000F*>;.?z\u001C;36?>"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Runs after both the success path and the error path, because the catch does not
			// rethrow.
			this.Cursor = Cursors.Default;
		}

		private void CheckClose(object sender, CancelEventArgs e)
		{
			// Cancel or Escape closes with DialogResult.Cancel and skips the reload.
			if (DialogResult == DialogResult.OK)
				btnOk_Click(sender, e);
			if (!bOkToClose)
			{
				// Cancels this close and resets the flag in one assignment, so a later OK is
				// judged afresh.
				e.Cancel = bOkToClose = true;
			}
		}
	}
}
