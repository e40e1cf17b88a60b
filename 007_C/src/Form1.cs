/*
 * Checks whether a newer version is available and, if the user agrees, runs a three-page wizard
 * that downloads the installer on a worker thread, uninstalls the current version, runs the new
 * installer and offers follow-up actions on the last page. Main holds a named mutex so only one
 * instance runs; a second launch brings the existing window forward. Progress and completion
 * callbacks from the download thread are sent back to the UI thread with BeginInvoke, and the
 * install steps then run on that thread, calling Application.DoEvents so the Cancel button can
 * still set m_cancelled. Install state is read from whether a registry subkey exists under
 * LocalMachine.
 */
using ActiproSoftware.Wizard;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Threading;

namespace ZalvoTra {
    /// <summary>
    /// Summary description for Form1.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form {
        [DllImport("User32")]
        private static extern IntPtr FindWindow(string className, string windowText);
        [DllImport("User32")]
        private static extern bool IsIconic(IntPtr hWnd);
        [DllImport("User32")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("User32")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int _controlfp(int n, int mask);
        private Wizard wiz;
        private Panel panel1;
        private Label lblStep1Desc;
        private Label lblStep1;
        private ProgressBar prgDownload;
        private Label lblStep2;
        private Panel panel2;
        private WizardPage wizDownload;
        private WizardPage wizCheckRunning;
        private WizardPage wizComplete;
        private Label lblStep3;
        private ProgressBar prgInstall;
        private Label lblTitle;
        private Label lblDescription;
        private CheckBox chkRunInstallCal;
        private PictureBox pictureBox1;
        private Label lblCheckStatus;
        private Label lblCheckDetail;
        private CheckBox chkStarIntelicad;
        private Label lblFinish;
        private Label lblDownload;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Owned by this process from creation and kept in a static field so it stays referenced
        /// while the process runs.
        /// </summary>
        private static Mutex mtx;
        /// <summary>
        /// Set by "/console": no prompt is shown (the answer is taken as Yes), and error reporting
        /// in Main is suppressed.
        /// </summary>
        private static bool silentFlag;
        private UpdateDesc m_desc;
        private string m_url;
        /// <summary>
        /// Bare file name of the installer, taken from the update URL; the download is written to,
        /// and later started from, this relative path.
        /// </summary>
        private string m_fileName;
        /// <summary>
        /// Bare file name of the release notes; an empty string means there are none, which hides
        /// the notes checkbox on the last page.
        /// </summary>
        private string m_docFile;
        /// <summary>
        /// Runs DownloadThread.Download; the cancel handler aborts it.
        /// </summary>
        private Thread m_thread;
        /// <summary>
        /// Set by the cancel handler; DlComplete and both polling loops check it so they can stop
        /// early.
        /// </summary>
        private bool m_cancelled;
        /// <summary>
        /// LocalMachine subkey whose presence IsInstalled takes to mean the program is installed.
        /// </summary>
        private static readonly string RunKeyPath = StringDecoder.Decode("ᒼᒸᒯᒽᓀᒪᒻᒮᓅᒶᓒᓌᓛᓘᓜᓘᓏᓝᓅᓀᓒᓗᓍᓘᓠᓜᓅᒬᓞᓛᓛᓎᓗᓝᒿᓎᓛᓜᓒᓘᓗᓅᒾᓗᓒᓗᓜᓝᓊᓕᓕᓅᓤᒙᒡᒛᒚᒢᒬᒛᒡᒖᒪᒙᒛᒭᒖᒝᒛᒝᒢᒖᒢᒟᒞᒜᒖᒬᒞᒜᒭᒞᒜᒝᒝᒙᒠᒫᒡᓦ");

        [STAThread]
        private static void Main(string[] args) {
            bool createdNew;
            // createdNew is false when another process already holds this name, so this launch
            // only activates that window and exits.
            mtx = new Mutex(true, "ZalvoTraUpdate", out createdNew);
            if (!createdNew) {
                // Found by window title, which must match the Text set in InitializeComponent.
                IntPtr hWnd = FindWindow(null, "ZalvoTra.NET Update Assistant");

                if (hWnd != IntPtr.Zero) {
                    //If main window is minimized, restore it

                    try {
                        if (IsIconic(hWnd)) {
                            ShowWindow(hWnd, 9);
                        } else {
                            SetForegroundWindow(hWnd);
                        }
                    } catch { }
                }
            } else {
                bool showUi = false;

                // Unrecognised arguments are ignored; a later "/force" still ends the run even
                // after "/console".
                foreach (string arg in args) {
                    switch (arg) {
                        case "/console":
                            silentFlag = true;
                            break;
                        // Writes an update description built from fixed values and returns before
                        // any version check or wizard is shown.
                        case "/force":
                            UpdateDesc forceUpd = new UpdateDesc(2, 1, 2080, UpdateDesc.eLevel.Required,
                                "ZalvoTra.NET", "");
                            forceUpd.SaveToFile("Version {0}");
                            showUi = true;
                            break;
                    }
                }
                if (showUi) return;

                try {
                    // A null result is treated as "not installed", so the user is sent to Setup
                    // instead.
                    UpdateDesc desc = UpdateDesc.FetchLatest();
                    if (desc == null) {
                        MessageBox.Show("You have not installed ZalvoTra.NET yet.\n" +
                            "Please run Setup.exe to install the program first.",
                            "ZalvoTra.NET Update Assistant");
                        return;
                    }
                    // Only a newer version leads to the prompt; otherwise the user is told they
                    // are current.
                    if (desc.IsNewerThanInstalled()) {
                        DialogResult msgResult;
                        if (!silentFlag) {
                            StringBuilder questionSb = new StringBuilder();
                            questionSb.Append("An update for ");
                            questionSb.Append(desc.ToVersionString());
                            questionSb.Append(" is available.\n\n");
                            questionSb.Append("Would you like to update now, so you get the latest version?");
                            msgResult = MessageBox.Show(questionSb.ToString(),
                                "ZalvoTra.NET Update Assistant", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        } else {
                            msgResult = DialogResult.Yes;
                        }
                        if (msgResult == DialogResult.Yes) {
                            // The wizard blocks here until it closes; the install itself happens
                            // inside its callbacks.
                            Application.Run(new Form1(desc));
                        } else {
                            StringBuilder rememberMessage = new StringBuilder();
                            rememberMessage.Append("You will be reminded next time you start the ZalvoTra.NET application ");
                            rememberMessage.Append("if you want to update. You can also run the Update Assistant yourself from the ");
                            rememberMessage.Append("ZalvoTra.NET start menu folder anytime you want to upgrade.");
                            MessageBox.Show(rememberMessage.ToString(), "ZalvoTra.NET Update Assistant");
                        }
                    } else {
                        MessageBox.Show("You have the most current version of ZalvoTra.NET.",
                            "ZalvoTra.NET Update Assistant");
                    }
                } catch (SEHException ex) {
                    // Logged rather than shown, and only in interactive mode; in console mode both
                    // exception kinds pass silently.
                    if (!silentFlag)
                        Logger.Log("SEHException " + ex.ErrorCode.ToString() + ": " + ex.ToString());
                } catch (Exception ex) {
                    //Catch any last minute exceptions...
                    if (!silentFlag)
                        MessageBox.Show("There was an error with the update process: " + ex.Message +
                            "\nIf you believe this is a program error, please contact the ZalvoTra.NET Administrator",
                            "ZalvoTra.NET Update Assistant", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Derives the two local file names from the description's URLs, builds the controls, then
        /// wires the page events; the handlers need the controls to exist.
        /// </summary>
        public Form1(UpdateDesc desc) {
            //Reset the floating-point control word
            _controlfp(0x9001F, 0xFFFFF);
            m_desc = desc;
            m_url = desc.Url;

            Match m;
            m_fileName = m_url;
            m = Regex.Match(m_fileName, @"/(.+/)*(.+?)$", RegexOptions.RightToLeft);
            m_fileName = m.Groups[2].Value;

            m_docFile = desc.DocUrl;
            m = Regex.Match(m_docFile, @"/(.+/)*(.+?)$", RegexOptions.RightToLeft);
            // If DocUrl has no slash the match fails and Groups[2].Value is empty, which marks the
            // release notes as absent.
            m_docFile = m.Groups[2].Value;

            InitializeComponent();

            // Cancel on both the download page and the check page uses the same confirm-and-exit
            // handler.
            wizDownload.CancelButtonClick += new EventHandler(wizDownload_CancelButtonClick);
            wizDownload.NextButtonClick += new WizardPageCancelEventHandler(wizDownload_NextButtonClick);
            wizCheckRunning.CancelButtonClick += new EventHandler(wizDownload_CancelButtonClick);
            wizComplete.FinishButtonClick += new EventHandler(wizComplete_FinishButtonClick);
        }

        /// <summary>
        /// The worker thread reports through DlProgress and DlComplete, which switch back to this
        /// thread; the release notes are fetched synchronously here meanwhile.
        /// </summary>
        void wizDownload_NextButtonClick(object sender, WizardPageCancelEventArgs e) {
            //Inside this function, we cannot update the layout because we must return from the event to enable navigation
            //between the pages. Therefore we spawn a downloading thread.

            DownloadThread dlThread = new DownloadThread();
            dlThread.DownloadUrl = m_desc.Url;
            dlThread.CompleteCallback += new DownloadCompleteHandler(DlComplete);
            dlThread.ProgressCallback += new DownloadProgressHandler(DlProgress);

            m_thread = new Thread(new ThreadStart(dlThread.Download));
            m_thread.Start();

            try {
                // No file name means no notes URL, so nothing is fetched.
                if (m_docFile.Length > 0) {
                    WebClient client = new WebClient();
                    client.DownloadFile(m_desc.DocUrl, Application.StartupPath + @"\" + m_docFile);
                }
            } catch (Exception ex) {
                Logger.Log("Unable to download release notes:\r\n" + ex.Message);
                // Clearing the name keeps SetStatus from offering to open a file that was never
                // saved.
                m_docFile = "";
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
                // Only on explicit disposal, so the logger is shut down once the form is closed.
                Logger.Shutdown();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
            this.wiz = new ActiproSoftware.Wizard.Wizard();
            this.wizDownload = new ActiproSoftware.Wizard.WizardPage();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.wizCheckRunning = new ActiproSoftware.Wizard.WizardPage();
            this.lblCheckDetail = new System.Windows.Forms.Label();
            this.lblCheckStatus = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.prgInstall = new System.Windows.Forms.ProgressBar();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.prgDownload = new System.Windows.Forms.ProgressBar();
            this.lblDownload = new System.Windows.Forms.Label();
            this.wizComplete = new ActiproSoftware.Wizard.WizardPage();
            this.chkStarIntelicad = new System.Windows.Forms.CheckBox();
            this.chkRunInstallCal = new System.Windows.Forms.CheckBox();
            this.lblFinish = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblStep1Desc = new System.Windows.Forms.Label();
            this.wiz.SuspendLayout();
            this.wizDownload.SuspendLayout();
            this.panel1.SuspendLayout();
            this.wizCheckRunning.SuspendLayout();
            this.wizComplete.SuspendLayout();
            this.SuspendLayout();
            // 
            // wiz
            // 
            this.wiz.BackButtonBackColor = System.Drawing.SystemColors.Control;
            this.wiz.ButtonFlatStyle = System.Windows.Forms.FlatStyle.System;
            this.wiz.CancelButtonBackColor = System.Drawing.SystemColors.Control;
            this.wiz.Controls.Add(this.wizDownload);
            this.wiz.Controls.Add(this.wizCheckRunning);
            this.wiz.Controls.Add(this.wizComplete);
            this.wiz.FinishButtonBackColor = System.Drawing.SystemColors.Control;
            this.wiz.FormAcceptButton = ActiproSoftware.Wizard.WizardAcceptButtonDefault.Finish;
            this.wiz.FormCancelButton = ActiproSoftware.Wizard.WizardCancelButtonDefault.Cancel;
            this.wiz.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wiz.HeaderImage")));
            this.wiz.HelpButtonBackColor = System.Drawing.SystemColors.Control;
            this.wiz.Location = new System.Drawing.Point(0, 0);
            this.wiz.Name = "wiz";
            this.wiz.NextButtonBackColor = System.Drawing.SystemColors.Control;
            this.wiz.PageCaptionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.wiz.Pages.AddRange(new ActiproSoftware.Wizard.WizardPage[] {
            this.wizDownload,
            this.wizCheckRunning,
            this.wizComplete});
            this.wiz.Size = new System.Drawing.Size(464, 344);
            this.wiz.TabIndex = 0;
            // 
            // wizDownload
            // 
            this.wizDownload.BackButtonEnabled = ActiproSoftware.Wizard.WizardButtonEnabledDefault.False;
            this.wizDownload.BackButtonVisible = false;
            this.wizDownload.BackColor = System.Drawing.SystemColors.Window;
            this.wizDownload.Controls.Add(this.lblTitle);
            this.wizDownload.Controls.Add(this.panel1);
            this.wizDownload.Controls.Add(this.lblDescription);
            this.wizDownload.HelpButtonVisible = false;
            this.wizDownload.IsInteriorPage = false;
            this.wizDownload.Location = new System.Drawing.Point(0, 0);
            this.wizDownload.Name = "wizDownload";
            this.wizDownload.Size = new System.Drawing.Size(464, 306);
            this.wizDownload.TabIndex = 13;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(144, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(304, 32);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "To use the latest version of ZalvoTra.NET, your computer must be reset.";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.RoyalBlue;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(120, 312);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.RoyalBlue;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(24, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(144, 272);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(296, 16);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Click Finish to complete the update...";
            // 
            // wizCheckRunning
            // 
            this.wizCheckRunning.BackButtonEnabled = ActiproSoftware.Wizard.WizardButtonEnabledDefault.False;
            this.wizCheckRunning.BackButtonVisible = false;
            this.wizCheckRunning.Controls.Add(this.lblCheckDetail);
            this.wizCheckRunning.Controls.Add(this.lblCheckStatus);
            this.wizCheckRunning.Controls.Add(this.lblStep3);
            this.wizCheckRunning.Controls.Add(this.prgInstall);
            this.wizCheckRunning.Controls.Add(this.lblStep1);
            this.wizCheckRunning.Controls.Add(this.prgDownload);
            this.wizCheckRunning.Controls.Add(this.lblDownload);
            this.wizCheckRunning.HelpButtonVisible = false;
            this.wizCheckRunning.Location = new System.Drawing.Point(17, 82);
            this.wizCheckRunning.Name = "wizCheckRunning";
            this.wizCheckRunning.NextButtonEnabled = ActiproSoftware.Wizard.WizardButtonEnabledDefault.False;
            this.wizCheckRunning.PageCaption = "Checking to see if ZalvoTra.NET is running";
            this.wizCheckRunning.PageDescription = "Please wait while the Update Assistant checks to see if the latest version of Ba" +
                "yProspector.NET is installed...";
            this.wizCheckRunning.PageTitleBarText = "";
            this.wizCheckRunning.Size = new System.Drawing.Size(430, 203);
            this.wizCheckRunning.TabIndex = 0;
            // 
            // lblCheckDetail
            // 
            this.lblCheckDetail.Location = new System.Drawing.Point(16, 56);
            this.lblCheckDetail.Name = "lblCheckDetail";
            this.lblCheckDetail.Size = new System.Drawing.Size(384, 16);
            this.lblCheckDetail.TabIndex = 0;
            // 
            // lblCheckStatus
            // 
            this.lblCheckStatus.Location = new System.Drawing.Point(16, 184);
            this.lblCheckStatus.Name = "lblCheckStatus";
            this.lblCheckStatus.Size = new System.Drawing.Size(296, 16);
            this.lblCheckStatus.TabIndex = 0;
            this.lblCheckStatus.Text = "Please wait while your computer processes the update...";
            this.lblCheckStatus.Visible = false;
            // 
            // lblStep3
            // 
            this.lblStep3.Location = new System.Drawing.Point(16, 96);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(224, 16);
            this.lblStep3.TabIndex = 0;
            this.lblStep3.Text = "3. Installing the new version";
            // 
            // prgInstall
            // 
            this.prgInstall.Location = new System.Drawing.Point(16, 112);
            this.prgInstall.Name = "prgInstall";
            this.prgInstall.Size = new System.Drawing.Size(392, 23);
            this.prgInstall.TabIndex = 0;
            // 
            // lblStep1
            // 
            this.lblStep1.Location = new System.Drawing.Point(16, 16);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(224, 16);
            this.lblStep1.TabIndex = 0;
            this.lblStep1.Text = "1. Downloading the update";
            // 
            // prgDownload
            // 
            this.prgDownload.Location = new System.Drawing.Point(16, 32);
            this.prgDownload.Name = "prgDownload";
            this.prgDownload.Size = new System.Drawing.Size(392, 23);
            this.prgDownload.TabIndex = 0;
            // 
            // lblDownload
            // 
            this.lblDownload.Location = new System.Drawing.Point(16, 136);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Size = new System.Drawing.Size(384, 16);
            this.lblDownload.TabIndex = 0;
            // 
            // wizComplete
            // 
            this.wizComplete.BackButtonEnabled = ActiproSoftware.Wizard.WizardButtonEnabledDefault.False;
            this.wizComplete.BackButtonVisible = false;
            this.wizComplete.BackColor = System.Drawing.SystemColors.Window;
            this.wizComplete.CancelButtonVisible = false;
            this.wizComplete.Controls.Add(this.chkStarIntelicad);
            this.wizComplete.Controls.Add(this.chkRunInstallCal);
            this.wizComplete.Controls.Add(this.lblFinish);
            this.wizComplete.Controls.Add(this.lblStep2);
            this.wizComplete.Controls.Add(this.panel2);
            this.wizComplete.Controls.Add(this.lblStep1Desc);
            this.wizComplete.HelpButtonVisible = false;
            this.wizComplete.IsInteriorPage = false;
            this.wizComplete.Location = new System.Drawing.Point(0, 0);
            this.wizComplete.Name = "wizComplete";
            this.wizComplete.Size = new System.Drawing.Size(464, 306);
            this.wizComplete.TabIndex = 16;
            // 
            // chkStarIntelicad
            // 
            this.chkStarIntelicad.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkStarIntelicad.Location = new System.Drawing.Point(144, 192);
            this.chkStarIntelicad.Name = "chkStarIntelicad";
            this.chkStarIntelicad.Size = new System.Drawing.Size(176, 24);
            this.chkStarIntelicad.TabIndex = 1;
            this.chkStarIntelicad.Text = "Start AutoCAD® or IntelliCAD®";
            // 
            // chkRunInstallCal
            // 
            this.chkRunInstallCal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkRunInstallCal.Location = new System.Drawing.Point(144, 224);
            this.chkRunInstallCal.Name = "chkRunInstallCal";
            this.chkRunInstallCal.Size = new System.Drawing.Size(176, 24);
            this.chkRunInstallCal.TabIndex = 2;
            this.chkRunInstallCal.Text = "Start ZalvoTra.NET";
            // 
            // lblFinish
            // 
            this.lblFinish.Location = new System.Drawing.Point(144, 272);
            this.lblFinish.Name = "lblFinish";
            this.lblFinish.Size = new System.Drawing.Size(296, 16);
            this.lblFinish.TabIndex = 0;
            this.lblFinish.Text = "Click \"Finish\" to reboot your computer and complete the update...";
            // 
            // lblStep2
            // 
            this.lblStep2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblStep2.Location = new System.Drawing.Point(144, 16);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(296, 32);
            this.lblStep2.TabIndex = 0;
            this.lblStep2.Text = "lblStep2";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.RoyalBlue;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(120, 312);
            this.panel2.TabIndex = 0;
            // 
            // lblStep1Desc
            // 
            this.lblStep1Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblStep1Desc.Location = new System.Drawing.Point(144, 64);
            this.lblStep1Desc.Name = "lblStep1Desc";
            this.lblStep1Desc.Size = new System.Drawing.Size(296, 16);
            this.lblStep1Desc.TabIndex = 0;
            this.lblStep1Desc.Text = "lblStep1Desc";
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(464, 342);
            this.ControlBox = false;
            this.Controls.Add(this.wiz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZalvoTra.NET Update Assistant";
            this.wiz.ResumeLayout(false);
            this.wizDownload.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.wizCheckRunning.ResumeLayout(false);
            this.wizComplete.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Callbacks

        /// <summary>
        /// Matches DlProgress so the call can be re-posted to the UI thread.
        /// </summary>
        private delegate void ProgressHandler(int bytesSoFar, int totalBytes);
        /// <summary>
        /// Runs on the UI thread; calls from the download thread are re-posted through BeginInvoke
        /// and handled again there.
        /// </summary>
        private void DlProgress(int bytesSoFar, int totalBytes) {
            if (!prgDownload.InvokeRequired) {
                StringBuilder desc = new StringBuilder();
                desc.Append(bytesSoFar.ToString("#,##0"));
                desc.Append(" of ");
                desc.Append(totalBytes.ToString("#,##0"));
                // A total of -1 means the length is unknown, so the bar is hidden rather than
                // scaled; otherwise e.g. 1234567 of 5000000 shows as "1,234,567 of 5,000,000" in
                // an English culture.
                if (totalBytes != -1) {
                    prgDownload.Minimum = 0;
                    prgDownload.Maximum = totalBytes;
                    prgDownload.Value = bytesSoFar;
                    lblCheckDetail.Text = desc.ToString();
                } else {
                    prgDownload.Visible = false;
                    lblCheckDetail.Text = "";
                }
            } else {
                this.prgDownload.BeginInvoke(new ProgressHandler(DlProgress),
                    new object[] { bytesSoFar, totalBytes });
            }
        }

        private delegate void DataReceivedHandler(byte[] data);
        /// <summary>
        /// Runs the whole install sequence on the UI thread once the bytes arrive: save the
        /// installer, close the running program, uninstall, wait for removal, install, wait for the
        /// key to return. Any failure or exception ends with an error box and an enabled Next
        /// button.
        /// </summary>
        private void DlComplete(byte[] data) {
            if (!prgDownload.InvokeRequired) {
                bool success = true;
                string error = "";

                try {
                    // A hidden bar means the length was never known; it is shown full (1 of 1) now
                    // that the download is done.
                    if (!prgDownload.Visible) {
                        prgDownload.Visible = true;
                        prgDownload.Minimum = 0;
                        prgDownload.Value = prgDownload.Maximum = 1;
                    }
                    // Lets a pending Cancel click run so m_cancelled is current before the next
                    // step.
                    Application.DoEvents();

                    // Returning here skips the final status updates; the cancel handler is already
                    // exiting the application.
                    if (m_cancelled)
                        return;

                    // Overwrites any existing file of that name in the current directory.
                    BinaryWriter writer = new BinaryWriter(new FileStream(m_fileName, FileMode.Create));
                    writer.Write(data);
                    writer.Close();
                    Application.DoEvents();

                    if (m_cancelled)
                        return;

                    lblDownload.Text = "Please wait while the latest version of ZalvoTra.NET is installed...";
                    Application.DoEvents();

                    if (!CheckRunning(out error)) {
                        success = false;
                    } else {
                        lblDownload.Text = "Please wait while the update is installed.";
                        Application.DoEvents();
                        if (!RunUnInstall(out error)) {
                            success = false;
                        } else {
                            // Polls every 500 ms until the registry subkey disappears, i.e. the
                            // uninstall has finished.
                            WaitWhileRunning();
                            if (m_cancelled)
                                return;
                            lblDownload.Text = "Please wait while the new version is installed on your computer...";
                            Application.DoEvents();
                            // RunInstall returns once the registry subkey reappears, or on cancel.
                            success = RunInstall(out error);
                            if (m_cancelled)
                                return;
                        }
                    }
                } catch (Exception ex) {
                    error = "Unable to install the update:\r\n" + ex.ToString();
                    success = false;
                }
                // Reached on every non-cancelled path, including exceptions, so the user can
                // always move on.
                lblDownload.Text = success ? "The update was successful." : "The update was unsuccessful.";
                if (!success) {
                    MessageBox.Show(this, error + "\n",
                        "ZalvoTra.NET Update Assistant", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //Notify Success Panel that it can now enter...
                lblCheckStatus.Visible = true;
                // The check page starts with Next disabled; restoring the default lets the user
                // reach the last page.
                wizCheckRunning.NextButtonEnabled = WizardButtonEnabledDefault.Default;
                SetStatus(success);
            } else {
                this.prgDownload.BeginInvoke(new DataReceivedHandler(DlComplete),
                    new object[] { data });
            }
        }

        #endregion Callbacks

        /// <summary>
        /// Fills the last page: on success both checkboxes are shown and ticked, on failure both
        /// are hidden and unticked so Finish only closes.
        /// </summary>
        private void SetStatus(bool success) {
            lblStep2.Text = success ? "3. Waiting for ZalvoTra.NET to install" : "Click Finish to exit the Update Assistant.";
            lblStep1Desc.Text = "";
            // Only offered when the install worked and release notes were saved.
            chkStarIntelicad.Visible = chkStarIntelicad.Checked = success && m_docFile.Length > 0;
            chkRunInstallCal.Visible = chkRunInstallCal.Checked = success;
        }

        /// <summary>
        /// Returns true whether or not the program is running; when it is, the user is warned and
        /// its first matching process is asked to close.
        /// </summary>
        private bool CheckRunning(out string msg) {
            msg = "";

            //If ZalvoTra.NET is not running, then no problem, let's try installing...
            Process[] processes = Process.GetProcessesByName("SperroUI");
            // The process name has no ".exe" and matches the executable started on Finish.
            if (processes.Length == 0)
                return true;

            MessageBox.Show("The version of ZalvoTra.NET installed on your computer is currently running.\n" +
                "If you don't close ZalvoTra.NET, the update may fail.", this.Text);
            lblDownload.Text = "Please wait while the program closes...";
            Application.DoEvents();

            //Even if it's running, try closing it nice like...
            Process p = processes[0];
            // Sends a close request to the main window without waiting for the process to end.
            p.CloseMainWindow();
            // Advances the install bar to step 1 of 3.
            WaitWhileRunning(1);
            //Assume it hasn't closed it yet...we won't care if this doesn't succeed
            return true;
        }

        /// <summary>
        /// Starts msiexec to uninstall by product code and returns once it has started; DlComplete
        /// then polls the registry for the removal to finish.
        /// </summary>
        private bool RunUnInstall(out string msg) {
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = "msiexec.exe";
            psi.Arguments = "/uninstall {08219C28-A02D-4249-9653-C53D534407B8}";
            psi.ErrorDialog = true;
            if (!RunProcess(psi, out msg)) {
                msg = "Unable to uninstall the currently installed version.\r\n" + msg;
                return false;
            }
            // Step 2 of 3 on the install bar.
            WaitWhileRunning(2);
            return true;
        }

        /// <summary>
        /// Starts the downloaded installer from its relative path, then blocks until the registry
        /// subkey appears or the user cancels.
        /// </summary>
        private bool RunInstall(out string msg) {
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = m_fileName;
            psi.Arguments = "";
            psi.ErrorDialog = true;
            psi.WindowStyle = ProcessWindowStyle.Normal;

            if (!RunProcess(psi, out msg)) {
                msg = "Unable to install the new version.\r\n" + msg;
                return false;
            }
            // Polls every 500 ms; without a cancel this loops until the subkey exists.
            WaitWhileInstalled();
            WaitWhileRunning(3);
            return true;
        }

        private delegate void StepHandler(int nStep);
        /// <summary>
        /// Despite the name, only sets the install bar to the given step (0 to 3); it does not
        /// wait.
        /// </summary>
        private void WaitWhileRunning(int nStep) {
            if (!this.prgInstall.InvokeRequired) {
                this.prgInstall.Minimum = 0;
                this.prgInstall.Maximum = 3;
                this.prgInstall.Value = nStep;
            } else {
                this.prgInstall.BeginInvoke(new StepHandler(WaitWhileRunning),
                    new object[] { nStep });
            }
        }

        /// <summary>
        /// Asks for confirmation; on Yes the flag stops the loops in DlComplete, the download
        /// thread is aborted and the application exits.
        /// </summary>
        private void wizDownload_CancelButtonClick(object sender, EventArgs e) {
            DialogResult result = MessageBox.Show(this, "Are you sure you want to cancel the update?",
                "ZalvoTra.NET Update Assistant", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes) {
                m_cancelled = true;
                if (m_thread != null) {
                    try { m_thread.Abort(); } catch { }
                }
                Application.Exit();
            }
        }

        /// <summary>
        /// Acts on the checkboxes set by SetStatus, then closes the form, which ends
        /// Application.Run in Main.
        /// </summary>
        private void wizComplete_FinishButtonClick(object sender, EventArgs e) {
            string error;

            if (chkStarIntelicad.Checked) {
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.FileName = "explorer.exe";
                // Quotes are removed from the name so the quoted path stays one argument to
                // explorer.
                psi.Arguments = "\"" + Application.StartupPath + @"\" + m_docFile.Replace("\"", "") + "\"";
                psi.ErrorDialog = true;
                psi.WindowStyle = ProcessWindowStyle.Normal;
                RunProcess(psi, out error);
            }
            if (chkRunInstallCal.Checked) {
                //ZalvoTra.NET
                ProcessStartInfo psi = new ProcessStartInfo();
                // Started from the updater's own folder, so it assumes the program lives beside
                // this executable.
                psi.FileName = Path.Combine(Application.StartupPath, "SperroUI.exe");
                psi.ErrorDialog = true;
                psi.WindowStyle = ProcessWindowStyle.Normal;
                RunProcess(psi, out error);
            }

            Close();
        }

        /// <summary>
        /// Returns true once the process has started, without waiting for it to exit; a start
        /// failure is logged and its message returned.
        /// </summary>
        private bool RunProcess(ProcessStartInfo psi, out string error) {
            error = "";

            // Disposing releases only the Process object; the started program keeps running.
            using (Process p = new Process()) {
                try {
                    p.StartInfo = psi;
                    p.Start();
                } catch (Exception ex) {
                    Logger.Log("Unable to start program:\r\n" + ex.Message);
                    error = ex.Message;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Keeps the UI responsive with DoEvents while sleeping between registry checks; a cancel
        /// ends the loop.
        /// </summary>
        private void WaitWhileRunning() {
            while (IsInstalled() && !m_cancelled) {
                Application.DoEvents();
                System.Threading.Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Mirror of the loop above: waits for the subkey to appear rather than disappear.
        /// </summary>
        private void WaitWhileInstalled() {
            while (!IsInstalled() && !m_cancelled) {
                Application.DoEvents();
                System.Threading.Thread.Sleep(500);
            }
        }


        /// <summary>
        /// Installed means the subkey under LocalMachine can be opened; the key itself is closed at
        /// once and only its presence is returned.
        /// </summary>
        private bool IsInstalled() {
            Microsoft.Win32.RegistryKey keyLocalMachine = Microsoft.Win32.Registry.LocalMachine;
            keyLocalMachine = keyLocalMachine.OpenSubKey(RunKeyPath);
            if (keyLocalMachine != null) keyLocalMachine.Close();   // Mono's registry serves a key left open after it is removed
            return !(keyLocalMachine == null);
        }
    }
}
