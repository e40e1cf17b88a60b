/*
 * Lets the user edit a list of excluded seller names in a modal dialog. The constructor copies the
 * names from the ExcludedSellers object into both initialSellers and the list box. Adding and
 * removing change only the list box. When OK is pressed, the list box is compared with the initial
 * copy, and only the differences are written back through AddRange and RemoveRange. Cancel closes
 * without touching the ExcludedSellers object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ZalvoTra
{
	public class DlgExcludedSellers : Form
	{
		private IContainer components;
		private Label labelInfo;
		private Button buttonRemove;
		private Button buttonAdd;
		private ListBox listBoxSellers;
		private Label labelSellersInList;
		private Button buttonHelp;
		private Button buttonCancel;
		private Button buttonOK;
		private Button buttonSelectAll;
		private Button buttonCopySelected;
		private ProspectorSettings prefs;
		private ExcludedSellers excludedSellers;
		private List<string> initialSellers;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			labelInfo = new Label();
			buttonRemove = new Button();
			buttonAdd = new Button();
			listBoxSellers = new ListBox();
			labelSellersInList = new Label();
			buttonHelp = new Button();
			buttonCancel = new Button();
			buttonOK = new Button();
			buttonSelectAll = new Button();
			buttonCopySelected = new Button();
			SuspendLayout();
			labelInfo.Location = new Point(16, 16);
			labelInfo.Name = "labelInfo";
			labelInfo.Size = new Size(320, 32);
			labelInfo.TabIndex = 0;
			labelInfo.Text = "Alle Angebote von diesen Verkäufern werden nicht für Listen berücksichtigt, die unter <Verkäufer ist von Suche ausgeschlossen> mit 'Ja' und unter <Verkäuferkonto-Status> mit 'Neu hinzugefügt' markiert sind.";
			buttonRemove.Enabled = false;
			buttonRemove.Location = new Point(248, 120);
			buttonRemove.Name = "buttonWhyCantDelete";
			buttonRemove.Size = new Size(88, 23);
			buttonRemove.TabIndex = 3;
			buttonRemove.Text = "Löschen Sie hier!";
			buttonRemove.UseVisualStyleBackColor = true;
			buttonRemove.Click += OnRemoveClick;
			buttonAdd.Location = new Point(248, 88);
			buttonAdd.Name = "buttonAdd";
			buttonAdd.Size = new Size(88, 23);
			buttonAdd.TabIndex = 2;
			buttonAdd.Text = "Hinzufügen...";
			buttonAdd.UseVisualStyleBackColor = true;
			buttonAdd.Click += OnAddClick;
			listBoxSellers.FormattingEnabled = true;
			listBoxSellers.Location = new Point(16, 88);
			listBoxSellers.Name = "listBoxSellers";
			listBoxSellers.SelectionMode = SelectionMode.MultiExtended;
			listBoxSellers.Size = new Size(224, 238);
			listBoxSellers.TabIndex = 1;
			labelSellersInList.AutoSize = true;
			labelSellersInList.Location = new Point(16, 64);
			labelSellersInList.Name = "labelSellersInList";
			labelSellersInList.Size = new Size(83, 13);
			labelSellersInList.TabIndex = 0;
			labelSellersInList.Text = "Verkäufer in Liste:";
			buttonHelp.Location = new Point(232, 344);
			buttonHelp.Name = "buttonHelp";
			buttonHelp.Size = new Size(75, 23);
			buttonHelp.TabIndex = 8;
			buttonHelp.Text = "Hilfe";
			buttonHelp.UseVisualStyleBackColor = true;
			buttonHelp.Click += OnHelpClick;
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(136, 344);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(75, 23);
			buttonCancel.TabIndex = 7;
			buttonCancel.Text = "Abbrechen";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonOK.Location = new Point(40, 344);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new Size(75, 23);
			buttonOK.TabIndex = 6;
			buttonOK.Text = "OK";
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += OnOkClick;
			buttonSelectAll.Location = new Point(248, 152);
			buttonSelectAll.Name = "buttonSelectAll";
			buttonSelectAll.Size = new Size(88, 23);
			buttonSelectAll.TabIndex = 4;
			buttonSelectAll.Text = "Alle auswählen";
			buttonSelectAll.UseVisualStyleBackColor = true;
			buttonSelectAll.Click += OnSelectAllClick;
			buttonCopySelected.Enabled = false;
			buttonCopySelected.Location = new Point(248, 184);
			buttonCopySelected.Name = "buttonCopyToClipboard";
			buttonCopySelected.Size = new Size(88, 23);
			buttonCopySelected.TabIndex = 5;
			buttonCopySelected.Text = "In Zwischenablage kopieren";
			buttonCopySelected.UseVisualStyleBackColor = true;
			buttonCopySelected.Click += OnCopyClick;
			AcceptButton = buttonOK;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = buttonCancel;
			ClientSize = new Size(346, 376);
			Controls.Add(buttonCopySelected);
			Controls.Add(buttonSelectAll);
			Controls.Add(buttonHelp);
			Controls.Add(buttonCancel);
			Controls.Add(buttonOK);
			Controls.Add(buttonRemove);
			Controls.Add(buttonAdd);
			Controls.Add(listBoxSellers);
			Controls.Add(labelSellersInList);
			Controls.Add(labelInfo);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DlgExcludedSellerswas";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Verkäufer ist von Liste ausgeschlossen";
			ResumeLayout(false);
			PerformLayout();
		}

		public DlgExcludedSellers(ProspectorSettings prefs, ExcludedSellers excludedSellers)
		{
			this.prefs = prefs;
			this.excludedSellers = excludedSellers;
			InitializeComponent();
			// This snapshot is the baseline that OnOkClick compares against, so it must reflect
			// the collection as it was when the dialog opened.
			initialSellers = excludedSellers.ToList();
			using (List<string>.Enumerator enumerator = initialSellers.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					string current = enumerator.Current;
					listBoxSellers.Items.Add(current);
				}
			}
			UpdateSellerCount();
			// The handler is hooked after filling the list. Remove and Copy start disabled in the
			// designer and are enabled only while at least one item is selected.
			listBoxSellers.SelectedIndexChanged += OnSelectedIndexChanged;
		}

		private void OnSelectedIndexChanged(object sender, EventArgs e)
		{
			int count = listBoxSellers.SelectedIndices.Count;
			buttonRemove.Enabled = (buttonCopySelected.Enabled = (count > 0));
		}

		/// <summary>
		/// New names are lowercased and skipped if already present; existing entries keep their
		/// case. The merged list is sorted, and the list box is rebuilt. Example: the box holds
		/// "bob" and the user enters "Alice" and "BOB", giving "alice", "bob".
		/// </summary>
		private void OnAddClick(object sender, EventArgs e)
		{
			TextValidationDialog dialog = new TextValidationDialog();
			DialogResult dialogResult = dialog.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				List<string> list = new List<string>();
				foreach (string item in listBoxSellers.Items)
				{
					{
						list.Add(item);
					}
				}
				using (List<string>.Enumerator enumerator2 = dialog.GetValues().GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						string text = enumerator2.Current;
						string text2 = text.ToLower();
						if (!list.Contains(text2))
						{
							list.Add(text2);
						}
					}
				}
				list.Sort();
				listBoxSellers.Items.Clear();
				using (List<string>.Enumerator enumerator3 = list.GetEnumerator())
				{
					while (enumerator3.MoveNext())
					{
						string item2 = enumerator3.Current;
						listBoxSellers.Items.Add(item2);
					}
				}
				UpdateSellerCount();
			}
		}

		private void OnRemoveClick(object sender, EventArgs e)
		{
			DialogResult dialogResult = MessageBox.Show(this, "Möchten Sie die ausgewählten Verkäufer wirklich löschen?", "Verkäufer löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.Yes)
			{
				ListBox.SelectedIndexCollection selectedIndices = listBoxSellers.SelectedIndices;
				int num = 2147483647;
				// The loop walks the selected indices from last to first, so removing an item
				// never shifts the position of one still to be removed.
				for (int i = selectedIndices.Count - 1; i >= 0; i--)
				{
					int num2 = selectedIndices[i];
					num = num2;
					listBoxSellers.Items.RemoveAt(num);
				}
				UpdateSellerCount();
			}
		}

		private void OnSelectAllClick(object sender, EventArgs e)
		{
			// Selecting several items works because the list box uses MultiExtended selection.
			for (int i = listBoxSellers.Items.Count, j = 0; j < i; j++)
			{
				listBoxSellers.SetSelected(j, true);
			}
		}

		private void OnCopyClick(object sender, EventArgs e)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// The selected names are joined with ", " into a single clipboard string.
			foreach (string item in listBoxSellers.SelectedItems)
			{
				{
					if (stringBuilder.Length > 0)
					{
						stringBuilder.Append(", ");
					}
					stringBuilder.Append(item);
				}
			}
			Clipboard.SetText(stringBuilder.ToString());
		}

		private void UpdateSellerCount()
		{
			labelSellersInList.Text = string.Format("Verkäufer in Liste: {0}", listBoxSellers.Items.Count);
		}

		/// <summary>
		/// list collects the names added since opening, and list2 collects the names removed.
		/// Example: initial "a", "b" and final box "b", "c" add "c" and remove "a".
		/// </summary>
		private void OnOkClick(object sender, EventArgs e)
		{
			List<string> list = new List<string>();
			List<string> list2 = new List<string>();
			foreach (string item in listBoxSellers.Items)
			{
				{
					if (!initialSellers.Contains(item))
					{
						list.Add(item);
					}
				}
			}
			using (List<string>.Enumerator enumerator2 = initialSellers.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					string item2 = enumerator2.Current;
					if (!listBoxSellers.Items.Contains(item2))
					{
						list2.Add(item2);
					}
				}
			}
			excludedSellers.AddRange(list);
			excludedSellers.RemoveRange(list2);
			// Setting DialogResult before Close lets the caller's ShowDialog return OK. Cancel
			// gets its result from the button's DialogResult.
			base.DialogResult = DialogResult.OK;
			Close();
		}

		private void OnHelpClick(object sender, EventArgs e)
		{
			string anchor = string.Format("{0}{1}", "http://help.example/prospector/", "ProHelp9.htm");
			Help.ShowHelp(this, anchor, HelpNavigator.Topic);
		}
	}
}
