/*
 * Modal error form with a message label, a multiline details box and a close button that serves as
 * both accept and cancel. Enter or Esc closes it with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

class ErrorDialog : System.Windows.Forms.Form
{
  private System.Windows.Forms.Label messageLabel;
  private System.Windows.Forms.TextBox detailsTextBox;
  private System.Windows.Forms.Button closeButton;
  private System.ComponentModel.Container components = null;

  /// <summary>
  /// Fills the details with e.ToString(), which includes the stack trace.
  /// </summary>
  public ErrorDialog(Exception e)
  {
    this.InitializeComponent();
    messageLabel.Text = StringDecoder.Decode("ᒹᓛᓘᓜᓙᓎᓌᓝᓘᓛᒉᓑᓊᓜᒉᓌᓊᓞᓐᓑᓝᒉᓊᓗᒉᓞᓗᓎᓡᓙᓎᓌᓝᓎᓍᒉᓎᓛᓛᓘᓛᒗᒉᒬᓊᓗᒉᓢᓘᓞᒉᓙᓕᓎᓊᓜᓎᒉᓌᓘᓙᓢᒉᓝᓑᓎᒉᓎᓛᓛᓘᓛᒉᓖᓎᓜᓜᓊᓐᓎᒉᓊᓗᓍᒉᓜᓎᓗᓍᒉᓒᓝᒉᓒᓗᒉᓊᓗᒉᓎᒖᓖᓊᓒᓕᒉᓝᓘᒉᓜᓞᓙᓙᓘᓛᓝᒩᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖᒗᒉᓀᓎᒉᓠᓒᓕᓕᒉᓝᓛᓊᓌᓔᒉᓝᓑᓎᒉᓙᓛᓘᓋᓕᓎᓖᒉᓍᓘᓠᓗᒉᓊᓗᓍᒉᓐᓎᓝᒉᓋᓊᓌᓔᒉᓝᓘᒉᓢᓘᓞᒉᓠᓒᓝᓑᒉᓊᒉᓏᓒᓡᒗᒉᒽᓑᓊᓗᓔᒉᓢᓘᓞᒗ");
    detailsTextBox.Text = e.ToString();
  }

  /// <summary>
  /// Sets only the details; the label keeps the empty text set by InitializeComponent.
  /// </summary>
  public ErrorDialog(string str)
  {
    this.InitializeComponent();
    detailsTextBox.Text = str;
  }

  protected override void Dispose(bool disposing)
  {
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
  private void InitializeComponent()
  {
    this.messageLabel = new System.Windows.Forms.Label();
    this.detailsTextBox = new System.Windows.Forms.TextBox();
    this.closeButton = new System.Windows.Forms.Button();
    this.SuspendLayout();
    // 
    // messageLabel
    // 
    this.messageLabel.Location = new System.Drawing.Point(16, 16);
    this.messageLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒲᓗᓜᓝᓛ");
    this.messageLabel.Size = new System.Drawing.Size(432, 48);
    this.messageLabel.TabIndex = 0;
    this.messageLabel.Text = StringDecoder.Decode("");
    // 
    // detailsTextBox
    // 
    this.detailsTextBox.Location = new System.Drawing.Point(16, 72);
    this.detailsTextBox.Multiline = true;
    this.detailsTextBox.Name = StringDecoder.Decode("ᓝᓋᒮᓛᓛ");
    this.detailsTextBox.Size = new System.Drawing.Size(432, 184);
    this.detailsTextBox.TabIndex = 1;
    this.detailsTextBox.Text = StringDecoder.Decode("");
    // 
    // closeButton
    // 
    this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.closeButton.Location = new System.Drawing.Point(199, 264);
    this.closeButton.Name = StringDecoder.Decode("ᓋᓝᓗᒸᒴ");
    this.closeButton.TabIndex = 2;
    this.closeButton.Text = StringDecoder.Decode("ᒬᓕᓘᓜᓎ");
    // 
    // ErrorDialog
    // 
    this.AcceptButton = this.closeButton;
    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    this.CancelButton = this.closeButton;
    this.ClientSize = new System.Drawing.Size(472, 294);
    this.Controls.Add(this.closeButton);
    this.Controls.Add(this.detailsTextBox);
    this.Controls.Add(this.messageLabel);
    this.Name = StringDecoder.Decode("ᒭᓕᓐᒪᓙᓙᒮᓛᓛ");
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Text = StringDecoder.Decode("ᒪᓙᓙᓕᓒᓌᓊᓝᓒᓘᓗᒉᒮᓛᓛᓘᓛ");
    this.ResumeLayout(false);

  }
  #endregion
}
