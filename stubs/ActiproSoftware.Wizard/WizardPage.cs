// Stands in for ActiproSoftware.Wizard's WizardPage, WizardWelcomePage, WizardPageCancelEventArgs
// and the Wizard*Default enums (Actipro's WinForms wizard library): a page is a Panel that carries
// its caption, its button settings and the button events that the Wizard raises.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.Wizard {
    public enum WizardButtonEnabledDefault { Default, True, False }
    public enum WizardAcceptButtonDefault { FormDefaultAcceptButton, Next, Finish, FinishButton, Show }
    public enum WizardCancelButtonDefault { FormDefaultCancelButton, Cancel, CancelButton, Show }

    public class WizardPageCancelEventArgs : CancelEventArgs { }
    public delegate void WizardPageCancelEventHandler(object sender, WizardPageCancelEventArgs e);

    public class WizardPage : Panel {
        internal Wizard Owner;
        private string caption = "", description = "", titleBarText = "";
        private bool interior = true, backVisible = true, nextVisible = true, cancelVisible = true, helpVisible = true;
        private WizardButtonEnabledDefault backEnabled, nextEnabled, finishEnabled, cancelEnabled, helpEnabled;

        public event WizardPageCancelEventHandler NextButtonClick;
        public event WizardPageCancelEventHandler BackButtonClick;
        public event EventHandler FinishButtonClick;
        public event EventHandler CancelButtonClick;
        public event EventHandler HelpButtonClick;

        public string PageCaption { get { return caption; } set { caption = value ?? ""; Changed(); } }
        public string PageDescription { get { return description; } set { description = value ?? ""; Changed(); } }
        public string PageTitleBarText { get { return titleBarText; } set { titleBarText = value ?? ""; Changed(); } }
        public bool IsInteriorPage { get { return interior; } set { interior = value; Changed(); } }
        public WizardButtonEnabledDefault BackButtonEnabled { get { return backEnabled; } set { backEnabled = value; Changed(); } }
        public WizardButtonEnabledDefault NextButtonEnabled { get { return nextEnabled; } set { nextEnabled = value; Changed(); } }
        public WizardButtonEnabledDefault FinishButtonEnabled { get { return finishEnabled; } set { finishEnabled = value; Changed(); } }
        public WizardButtonEnabledDefault CancelButtonEnabled { get { return cancelEnabled; } set { cancelEnabled = value; Changed(); } }
        public WizardButtonEnabledDefault HelpButtonEnabled { get { return helpEnabled; } set { helpEnabled = value; Changed(); } }
        public bool BackButtonVisible { get { return backVisible; } set { backVisible = value; Changed(); } }
        public bool NextButtonVisible { get { return nextVisible; } set { nextVisible = value; Changed(); } }
        public bool CancelButtonVisible { get { return cancelVisible; } set { cancelVisible = value; Changed(); } }
        public bool HelpButtonVisible { get { return helpVisible; } set { helpVisible = value; Changed(); } }

        private void Changed() {
            if (Owner != null) Owner.RefreshPage(this);
        }

        internal bool RaiseNext() {
            WizardPageCancelEventArgs e = new WizardPageCancelEventArgs();
            if (NextButtonClick != null) NextButtonClick(this, e);
            return !e.Cancel;
        }
        internal bool RaiseBack() {
            WizardPageCancelEventArgs e = new WizardPageCancelEventArgs();
            if (BackButtonClick != null) BackButtonClick(this, e);
            return !e.Cancel;
        }
        internal void RaiseFinish() { if (FinishButtonClick != null) FinishButtonClick(this, EventArgs.Empty); }
        internal void RaiseCancel() { if (CancelButtonClick != null) CancelButtonClick(this, EventArgs.Empty); }
        internal void RaiseHelp() { if (HelpButtonClick != null) HelpButtonClick(this, EventArgs.Empty); }
    }

    // A first or last page: no header; a watermark image drawn on its left.
    public class WizardWelcomePage : WizardPage {
        private Image watermark;
        private Point watermarkLocation = new Point(32, 16);
        private Size watermarkSize = new Size(96, 96);
        private int watermarkWidth = 164;

        public WizardWelcomePage() {
            IsInteriorPage = false;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Image WatermarkImage { get { return watermark; } set { watermark = value; Invalidate(); } }
        public Point WatermarkImageLocation { get { return watermarkLocation; } set { watermarkLocation = value; Invalidate(); } }
        public Size WatermarkImageSize { get { return watermarkSize; } set { watermarkSize = value; Invalidate(); } }
        public int WatermarkWidth { get { return watermarkWidth; } set { watermarkWidth = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, 0, 0, watermarkWidth, Height);
            if (watermark != null)
                e.Graphics.DrawImage(watermark, new Rectangle(watermarkLocation, watermarkSize));
        }
    }
}
