using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ZalvoTra
{
	/// <summary>
	/// Base of the small code-built dialogs (NoteDialog, NewSearchDialog, SearchGroupDialog, PreferencesForm, ...):
	/// a scrolling column of labelled fields above OK/Cancel. Each field is kept under a key (the getter's name),
	/// its control chosen by the value's type.
	/// </summary>
	internal class FieldDialog : Form
	{
		protected readonly Panel fields = new Panel();
		protected readonly Button okButton = new Button();
		protected readonly Button cancelButton = new Button();
		private readonly Dictionary<string, Control> values = new Dictionary<string, Control>();
		private int y = 10;

		protected FieldDialog(string caption)
		{
			Text = caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(470, 120);
			fields.Dock = DockStyle.Fill;
			fields.AutoScroll = true;
			Panel buttons = new Panel();
			buttons.Dock = DockStyle.Bottom;
			buttons.Height = 40;
			okButton.Text = "OK";
			okButton.Location = new Point(290, 8);
			okButton.Click += new EventHandler(OnOkClick);
			cancelButton.Text = "Cancel";
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.Location = new Point(375, 8);
			buttons.Controls.Add(okButton);
			buttons.Controls.Add(cancelButton);
			Controls.Add(fields);
			Controls.Add(buttons);
			AcceptButton = okButton;
			CancelButton = cancelButton;
		}

		/// <summary>Adds a labelled control; the dialog grows with it (up to a scrolling height)</summary>
		protected T AddControl<T>(string label, T control) where T : Control
		{
			Label l = new Label();
			l.Text = label;
			l.Location = new Point(10, y + 3);
			l.Size = new Size(180, 20);
			control.Location = new Point(195, y);
			control.Width = 250;
			fields.Controls.Add(l);
			fields.Controls.Add(control);
			y += control.Height + 6;
			ClientSize = new Size(470, Math.Min(y + 50, 600));
			return control;
		}

		/// <summary>Adds the field 'key' holding 'value': CheckBox, enum ComboBox, NumericUpDown or TextBox</summary>
		protected Control AddField(string key, string label, object value)
		{
			Control c;
			if (value is bool)
			{
				CheckBox cb = new CheckBox();
				cb.Checked = (bool)value;
				c = cb;
			}
			else if (value is Enum)
			{
				ComboBox combo = new ComboBox();
				combo.DropDownStyle = ComboBoxStyle.DropDownList;
				foreach (object v in Enum.GetValues(value.GetType()))
					combo.Items.Add(v);
				combo.SelectedItem = value;
				c = combo;
			}
			else if (value is double || value is int || value is uint || value is ushort)
			{
				NumericUpDown num = new NumericUpDown();
				num.DecimalPlaces = value is double ? 2 : 0;
				decimal d = Convert.ToDecimal(value);
				num.Minimum = Math.Min(d, (value is int || value is double) ? -1 : 0);
				num.Maximum = Math.Max(d, value is ushort ? ushort.MaxValue : int.MaxValue);
				num.Value = d;
				c = num;
			}
			else
			{
				TextBox tb = new TextBox();
				tb.Text = value == null ? "" : value.ToString();
				c = tb;
			}
			values[key] = c;
			return AddControl(label, c);
		}

		/// <summary>Value of the field named by the calling getter</summary>
		protected T Get<T>([CallerMemberName] string key = null)
		{
			Control c = values[key];
			if (c is CheckBox) return (T)(object)((CheckBox)c).Checked;
			if (c is ComboBox) return (T)((ComboBox)c).SelectedItem;
			if (c is NumericUpDown) return (T)Convert.ChangeType(((NumericUpDown)c).Value, typeof(T));
			return (T)(object)c.Text;
		}

		/// <summary>Checks (and may act on) the entries when OK is pressed: returns an error message, or null to close with OK</summary>
		protected virtual string AcceptFields()
		{
			return null;
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			string error = AcceptFields();
			if (error != null)
			{
				MessageBox.Show(this, error, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
