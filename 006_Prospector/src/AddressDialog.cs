/*
 * Modal dialog that asks for an address and hands the validated result to the caller through
 * GetUrl. OK and Cancel only set DialogResult. The Closing handler then runs the validation. If
 * the address is rejected, or the user declines one that could not be fetched, the close is
 * cancelled and the dialog stays open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

internal class AddressDialog : System.Windows.Forms.Form
{
  private System.Windows.Forms.Label  label1;
  private System.Windows.Forms.Button okButton;
  private System.Windows.Forms.Button cancelButton;
  private System.Windows.Forms.TextBox myBox;
  private System.ComponentModel.Container components;
  string brValue;
  /// <summary>
  /// Cleared by a failed validation, which makes the Closing handler cancel the OK close.
  /// </summary>
  bool    doit = false;
  public AddressDialog(string sAddress)
  {
    InitializeComponent();
    if (sAddress.Length > 0) myBox.Text = sAddress;
    Closing += new System.ComponentModel.CancelEventHandler(this.mMyForm_Closing);
  }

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

  private void InitializeComponent()
  {
    label1 = new System.Windows.Forms.Label();
    myBox = new System.Windows.Forms.TextBox();
    okButton = new System.Windows.Forms.Button();
    cancelButton = new System.Windows.Forms.Button();
    this.SuspendLayout();
    // 
    // label1
    // 
    label1.Location = new System.Drawing.Point(16, 16);
    label1.Name = "label1";
    label1.Size = new System.Drawing.Size(136, 23);
    label1.TabIndex = 0;
    label1.Text = StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓎᓗᓝᓎᓛᒉᓝᓑᓎᒉᓊᓍᓍᓛᓎᓜᓜᒣ");
    // 
    // myBox
    // 
    myBox.Location = new System.Drawing.Point(16, 40);
    myBox.Name = StringDecoder.Decode("ᓝᓎᓡᓝᒫᓘᓡᒪᓍᓍᓛᓎᓜᓜ");
    myBox.Size = new System.Drawing.Size(384, 20);
    myBox.TabIndex = 1;
    myBox.Text = "http://";
    // 
    // okButton
    // 
    okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
    okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
    okButton.Location = new System.Drawing.Point(127, 88);
    okButton.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒸᒴ");
    okButton.TabIndex = 2;
    okButton.Text = "OK";
    // 
    // cancelButton
    // 
    cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
    cancelButton.Location = new System.Drawing.Point(223, 88);
    cancelButton.Name = StringDecoder.Decode("ᓋᓞᓝᓝᓘᓗᒬᓊᓗᓌᓎᓕ");
    cancelButton.TabIndex = 3;
    cancelButton.Text = "Cancel";
    // 
    // AddressDialog
    // 
    this.AcceptButton = okButton;
    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    this.CancelButton = cancelButton;
    this.ClientSize = new System.Drawing.Size(424, 134);
    this.Controls.Add(this.cancelButton);
    this.Controls.Add(this.okButton);
    this.Controls.Add(this.myBox);
    this.Controls.Add(this.label1);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = StringDecoder.Decode("ᒭᓕᓐᒰᓎᓝᒪᓍᓍᓛᓎᓜᓜ");
    this.ShowInTaskbar = false;
    this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Text = StringDecoder.Decode("ᒪᓍᓍᒉᒪᓍᓍᓛᓎᓜᓜ");
    this.ResumeLayout(false);

  }

  public string GetUrl()
  {
    return brValue;
  }

  private void OnOkButtonClicked(object sender, EventArgs e)
  {
    new WaitCursorScope();

    brValue = myBox.Text.Trim();
    bool okay = true;
    Uri urla = null;
    doit     = true;
    // An empty entry is accepted without parsing or fetching.
    if (brValue.Length > 0)
    {
      try{ urla = new Uri(brValue); }
      catch{
            // Text that does not parse as an absolute URI is retried with an http prefix, unless
            // it contains the decoded marker.
            if (brValue.IndexOf(StringDecoder.Decode("ᒣᒘᒘ")) == -1)
            {
              try{ urla = new Uri("http://" + brValue); }
              catch{okay = false;}
            }
            else okay = false;
           }
    }
    if (!okay) 
    {
      System.Windows.Forms.MessageBox.Show(StringDecoder.Decode("ᒽᓑᓎᒉᓊᓍᓍᓛᓎᓜᓜᒉᓒᓜᒉᓒᓗᓟᓊᓕᓒᓍᒗ"),
                                            StringDecoder.Decode("ᒮᓗᓝᓛᓢᒉᒮᓛᓛᓘᓛ"), MessageBoxButtons.OK, MessageBoxIcon.Error);
      doit = false;
      return;
    }
    if (brValue.Length > 0)
    {
      // Replaces the typed text with the parsed URI's string form.
      brValue = urla.ToString();
      string msg;
      if (!HttpCookieHelper.TryFetch(brValue, out msg) )
      {
        DialogResult dr = 
          System.Windows.Forms.MessageBox.Show(StringDecoder.Decode("ᒽᓑᓎᒉᓊᓍᓍᓛᓎᓜᓜᒉᓌᓘᓞᓕᓍᒉᓗᓘᓝᒉᓋᓎᒉᓛᓎᓊᓌᓑᓎᓍᒗᑳᒹᓛᓘᓌᓎᓎᓍᒉᓊᓗᓢᓠᓊᓢᒨ"),
                                               StringDecoder.Decode("ᒬᓘᓗᓏᓒᓛᓖᒉᒮᓗᓝᓛᓢ"), MessageBoxButtons.YesNo, 
                                               MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        // After a failed fetch, only an explicit Yes lets the close go ahead.
        if (dr != DialogResult.Yes) doit = false;
      }
    }
  }
  private void mMyForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
  {
    if (DialogResult == DialogResult.OK) OnOkButtonClicked(sender, e);
    if (DialogResult == DialogResult.OK && !doit)
    {
      e.Cancel = true;
      // Reset so the next close attempt starts out accepted.
      doit = true;
    }
  }


}
