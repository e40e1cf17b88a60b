// Stands in for ActiproSoftware.Wizard.Wizard (Actipro's WinForms wizard control): a UserControl that
// holds its pages, shows one at a time under a header (interior pages) above a row of Help, Back, Next,
// Finish and Cancel buttons, and moves between the pages, raising the pages' button events; Finish and Cancel
// then end the modal dialog that holds the wizard.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.Wizard {
    public class WizardPageCollection : Collection<WizardPage> {
        private readonly Wizard owner;
        internal WizardPageCollection(Wizard owner) { this.owner = owner; }

        public void AddRange(WizardPage[] pages) {
            foreach (WizardPage page in pages) Add(page);
        }

        protected override void InsertItem(int index, WizardPage page) {
            base.InsertItem(index, page);
            owner.Attach(page);
        }
    }

    public class Wizard : UserControl {
        private readonly WizardPageCollection pages;
        private readonly Panel header = new Panel(), buttonRow = new Panel();
        private readonly Label captionLabel = new Label(), descriptionLabel = new Label();
        private readonly PictureBox headerPicture = new PictureBox();
        private readonly Button helpButton = new Button(), backButton = new Button(), nextButton = new Button(),
            finishButton = new Button(), cancelButton = new Button();
        private int selectedIndex = -1;
        private WizardAcceptButtonDefault acceptButton;
        private WizardCancelButtonDefault cancelButtonDefault;

        public event EventHandler CancelButtonClick;

        public Wizard() {
            pages = new WizardPageCollection(this);
            Dock = DockStyle.Fill;  // it fills the dialog it sits on (the forms give it no Dock), its button row at the bottom
            buttonRow.Dock = DockStyle.Bottom;
            buttonRow.Height = 38;
            Button[] buttons = { helpButton, backButton, nextButton, finishButton, cancelButton };
            string[] texts = { "&Help", "< &Back", "&Next >", "&Finish", "Cancel" };
            for (int i = 0; i < buttons.Length; i++) {
                buttons[i].Text = texts[i];
                buttons[i].Size = new Size(75, 23);
                buttons[i].Anchor = i == 0 ? AnchorStyles.Left | AnchorStyles.Top : AnchorStyles.Right | AnchorStyles.Top;
                buttonRow.Controls.Add(buttons[i]);
            }
            helpButton.Click += delegate { if (SelectedPage != null) SelectedPage.RaiseHelp(); };
            backButton.Click += delegate { GoBack(); };
            nextButton.Click += delegate { GoNext(); };
            finishButton.Click += delegate {
                if (SelectedPage != null) SelectedPage.RaiseFinish();
                CloseForm(DialogResult.OK);
            };
            cancelButton.Click += delegate {
                if (SelectedPage != null) SelectedPage.RaiseCancel();
                if (CancelButtonClick != null) CancelButtonClick(this, EventArgs.Empty);
                CloseForm(DialogResult.Cancel);
            };

            header.Dock = DockStyle.Top;
            header.Height = 60;
            header.BackColor = SystemColors.Window;
            captionLabel.Location = new Point(16, 8);
            captionLabel.AutoSize = true;
            captionLabel.Font = new Font(Font, FontStyle.Bold);
            descriptionLabel.Location = new Point(32, 26);
            descriptionLabel.Size = new Size(300, 30);
            headerPicture.Dock = DockStyle.Right;
            headerPicture.SizeMode = PictureBoxSizeMode.CenterImage;
            header.Controls.AddRange(new Control[] { captionLabel, descriptionLabel, headerPicture });
            Controls.Add(header);
            Controls.Add(buttonRow);
            LayoutButtons();
        }

        public WizardPageCollection Pages { get { return pages; } }
        public WizardPage SelectedPage { get { return selectedIndex >= 0 && selectedIndex < pages.Count ? pages[selectedIndex] : null; } }

        public int SelectedIndex {
            get { return selectedIndex; }
            set {
                if (value < 0 || value >= pages.Count) throw new ArgumentOutOfRangeException("value");
                selectedIndex = value;
                for (int i = 0; i < pages.Count; i++) pages[i].Visible = i == value;
                RefreshPage(pages[value]);
            }
        }

        public WizardAcceptButtonDefault FormAcceptButton { get { return acceptButton; } set { acceptButton = value; SetFormButtons(); } }
        public WizardCancelButtonDefault FormCancelButton { get { return cancelButtonDefault; } set { cancelButtonDefault = value; SetFormButtons(); } }
        public Image HeaderImage { get { return headerPicture.Image; } set { headerPicture.Image = value; } }
        public Font PageCaptionFont { get { return captionLabel.Font; } set { captionLabel.Font = value; } }

        public FlatStyle ButtonFlatStyle {
            get { return nextButton.FlatStyle; }
            set { foreach (Control c in buttonRow.Controls) ((Button)c).FlatStyle = value; }
        }
        public Color HelpButtonBackColor { get { return helpButton.BackColor; } set { helpButton.BackColor = value; } }
        public Color BackButtonBackColor { get { return backButton.BackColor; } set { backButton.BackColor = value; } }
        public Color NextButtonBackColor { get { return nextButton.BackColor; } set { nextButton.BackColor = value; } }
        public Color FinishButtonBackColor { get { return finishButton.BackColor; } set { finishButton.BackColor = value; } }
        public Color CancelButtonBackColor { get { return cancelButton.BackColor; } set { cancelButton.BackColor = value; } }

        // Finish and Cancel end the dialog the wizard sits on, after the handlers ran (unless one already ended it;
        // the form's closing handlers may still keep it open).
        private void CloseForm(DialogResult result) {
            Form form = FindForm();
            if (form != null && form.Modal && form.Visible && form.DialogResult == DialogResult.None) form.DialogResult = result;
        }

        private void GoNext() {
            WizardPage page = SelectedPage;
            if (page != null && page.RaiseNext() && selectedIndex < pages.Count - 1)
                SelectedIndex = selectedIndex + 1;
        }

        private void GoBack() {
            WizardPage page = SelectedPage;
            if (page != null && page.RaiseBack() && selectedIndex > 0)
                SelectedIndex = selectedIndex - 1;
        }

        internal void Attach(WizardPage page) {
            page.Owner = this;
            page.Dock = DockStyle.Fill;
            if (!Controls.Contains(page)) Controls.Add(page);
            Controls.SetChildIndex(page, 0);
            if (selectedIndex < 0) SelectedIndex = 0;
            else page.Visible = pages.IndexOf(page) == selectedIndex;
        }

        protected override void OnControlAdded(ControlEventArgs e) {
            base.OnControlAdded(e);
            // Pages fill what the header and the button row leave, so they are laid out last.
            if (e.Control is WizardPage) {
                e.Control.Dock = DockStyle.Fill;
                Controls.SetChildIndex(e.Control, 0);
            }
        }

        // Shows the selected page's caption and its button states.
        internal void RefreshPage(WizardPage page) {
            if (page != SelectedPage) return;
            bool last = selectedIndex == pages.Count - 1;
            header.Visible = page.IsInteriorPage;
            captionLabel.Text = page.PageCaption;
            descriptionLabel.Text = page.PageDescription;
            helpButton.Visible = page.HelpButtonVisible;
            backButton.Visible = page.BackButtonVisible;
            nextButton.Visible = page.NextButtonVisible;
            cancelButton.Visible = page.CancelButtonVisible;
            helpButton.Enabled = Resolve(page.HelpButtonEnabled, true);
            backButton.Enabled = Resolve(page.BackButtonEnabled, selectedIndex > 0);
            nextButton.Enabled = Resolve(page.NextButtonEnabled, !last);
            finishButton.Enabled = Resolve(page.FinishButtonEnabled, last);
            cancelButton.Enabled = Resolve(page.CancelButtonEnabled, true);
            Form form = FindForm();
            if (form != null && page.PageTitleBarText.Length > 0) form.Text = page.PageTitleBarText;
            LayoutButtons();
        }

        private static bool Resolve(WizardButtonEnabledDefault value, bool byDefault) {
            return value == WizardButtonEnabledDefault.Default ? byDefault : value == WizardButtonEnabledDefault.True;
        }

        private void LayoutButtons() {
            helpButton.Location = new Point(8, 8);
            int x = buttonRow.ClientSize.Width - 8;
            foreach (Button b in new Button[] { cancelButton, finishButton, nextButton, backButton }) {
                x -= b.Width + (b == cancelButton || b == backButton ? 0 : 8);
                b.Location = new Point(x, 8);
            }
        }

        protected override void OnLayout(LayoutEventArgs e) {
            base.OnLayout(e);
            LayoutButtons();
        }

        protected override void OnParentChanged(EventArgs e) {
            base.OnParentChanged(e);
            SetFormButtons();
        }

        // Makes the form's Enter and Escape keys press the wizard's buttons.
        private void SetFormButtons() {
            Form form = FindForm();
            if (form == null) return;
            if (acceptButton == WizardAcceptButtonDefault.Next) form.AcceptButton = nextButton;
            else if (acceptButton != WizardAcceptButtonDefault.FormDefaultAcceptButton) form.AcceptButton = finishButton;
            if (cancelButtonDefault != WizardCancelButtonDefault.FormDefaultCancelButton) {
                form.CancelButton = cancelButton;
                cancelButton.DialogResult = DialogResult.None; // the page's and the wizard's handlers decide
            }
        }
    }
}
