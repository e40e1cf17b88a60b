using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

// PopupForm = popup window hosting the color picker
internal class PopupForm : System.Windows.Forms.Form
{
    ColorPicker colorPicker;
    Button cancelButton = new Button();
    public PopupForm(int x, int y)
    {
        this.InitializeComponent();
        this.CenterToScreen();
        this.StartPosition = FormStartPosition.Manual;
        this.Location = new Point(x, y);

        // add a hidden cancel button
        cancelButton.Size = new Size(5,5);
        cancelButton.Location = new Point(-10,-10);
        cancelButton.Click += new EventHandler(this.OnCancelClick);
        this.Controls.Add(cancelButton);
        cancelButton.TabIndex = 0;
        cancelButton.DialogResult = DialogResult.Cancel;
        this.CancelButton = cancelButton;

        // hook in user control
        colorPicker.AddSelectionHandler(new ColorPicker.ColorSelectedHandler(this.OnOkClick));
    }

    // when the hidden cancel button is triggered
    void OnCancelClick(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    // when the user control reports a selection
    internal void OnOkClick(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    // returns the selected color
    public Color SelectedColor
    {
        get { return colorPicker.SelectedColor(); }
    }

    // IDisposable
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
    Container components = null;
    void InitializeComponent()
    {
        colorPicker = new ColorPicker();
        this.SuspendLayout();

        // colorPicker
        colorPicker.ForeColor = Color.White;
        colorPicker.Location = new Point(-5, -5);
        colorPicker.Name = StringDecoder.Decode("ᓙᓒᓌᓔᓎᓛ");
        colorPicker.Size = new Size(192, 144);
        colorPicker.TabIndex = 0;

        // PopupForm
        this.AutoScaleBaseSize = new Size(5, 13);
        this.ClientSize = new Size(179, 135);
        this.ControlBox = false;
        this.Controls.Add(colorPicker);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringDecoder.Decode("ᒬᓘᓕᓘᓛᒹᓒᓌᓔᓎᓛᒭᓕᓐ");
        this.ShowInTaskbar = false;
        this.SizeGripStyle = SizeGripStyle.Hide;
        this.ResumeLayout(false);
    }
}
