/// <summary>
/// Shows a borderless modal dialog with a spinner while a caller-supplied callback runs on a
/// thread-pool thread. ShowBidDialog blocks in ShowDialog, the Shown event queues DoWork, and
/// DoWork clears succeeded if the callback throws. FinishWork then moves itself onto the UI thread.
/// From there it either runs the completion callback and closes, or switches to a bordered error
/// state with an OK button. ShowBidDialog reads succeeded after the dialog closes.
/// </summary>
class BidDialog : global::System.Windows.Forms.Form
{

    /// <summary>
    /// Called from DoWork on a thread-pool thread with the stored argument, so it runs off the UI
    /// thread.
    /// </summary>
    public delegate void DoBidCallback(object obj);
    /// <summary>
    /// Called on the UI thread, only after the work callback succeeded; anything it throws is
    /// swallowed and the dialog still closes.
    /// </summary>
    public delegate void DoBidCompleteCallback(object obj);
    private delegate void UiFinishDelegate();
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
        btnOK = new global::System.Windows.Forms.Button();
        groupBox1 = new global::System.Windows.Forms.GroupBox();
        labelMsg = new global::System.Windows.Forms.Label();
        groupBox1.SuspendLayout();
        base.SuspendLayout();

        btnOK.DialogResult = global::System.Windows.Forms.DialogResult.OK;
        btnOK.Location = new global::System.Drawing.Point(94, 88);
        btnOK.Name = global::StringDecoder.Decode("ᓋᓝᓗᒸᒴ");
        btnOK.Size = new global::System.Drawing.Size(75, 23);
        btnOK.TabIndex = 3;
        btnOK.Text = global::StringDecoder.Decode("ᒸᒴ");
        btnOK.UseVisualStyleBackColor = true;
        btnOK.Visible = false;

        groupBox1.Controls.Add(labelMsg);
        groupBox1.Location = new global::System.Drawing.Point(15, 8);
        groupBox1.Name = global::StringDecoder.Decode("ᓐᓛᓘᓞᓙᒫᓘᓡᒚ");
        groupBox1.Size = new global::System.Drawing.Size(232, 72);
        groupBox1.TabIndex = 2;
        groupBox1.TabStop = false;

        labelMsg.Location = new global::System.Drawing.Point(64, 32);
        labelMsg.Name = global::StringDecoder.Decode("ᓕᓊᓋᓎᓕᒶᓜᓐ");
        labelMsg.Size = new global::System.Drawing.Size(160, 13);
        labelMsg.TabIndex = 0;
        labelMsg.Text = global::StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓠᓊᓒᓝᒗ");
        labelMsg.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;

        AcceptButton = btnOK;
        base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new global::System.Drawing.Size(262, 118);
        base.Controls.Add(btnOK);
        base.Controls.Add(groupBox1);
        base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = global::StringDecoder.Decode("ᒭᓘᒭᓘᒫᓒᓍ");
        base.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
        base.Text = global::StringDecoder.Decode("ᒭᓘᒭᓘᒫᓒᓍ");
        groupBox1.ResumeLayout(false);
        base.ResumeLayout(false);
    }


    /// <summary>
    /// Returns false when the work callback threw or ShowDialog itself failed; a ShowDialog failure
    /// is logged with its message.
    /// </summary>
    public static bool ShowBidDialog(DoBidCallback DoBidDlg, object DoBidArgs, DoBidCompleteCallback DoBidCompleteDlg, object DoBidCompleteArgs)
    {
        BidDialog dlg = new BidDialog(DoBidDlg, DoBidArgs, DoBidCompleteDlg, DoBidCompleteArgs);
        // A dialog already disposed during construction is never shown, and the initial succeeded
        // value is returned.
        if (!dlg.IsDisposed)
        {
            try
            {
                dlg.ShowDialog();
                return dlg.succeeded;
            }
            catch (global::System.Exception ex)
            {
                global::Logger.LogError(global::System.String.Format(global::StringDecoder.Decode("ᒭᓕᓐᒶᓊᓔᓎᒫᓒᓍᒗᒲᓗᓟᓘᓔᓎᒗᒼᓑᓘᓠᒭᓒᓊᓕᓘᓐ"), ex.Message));
                return false;
            }
        }
        return dlg.succeeded;
    }

    /// <summary>
    /// Starts true and is cleared only by DoWork when the work callback throws.
    /// </summary>
    bool succeeded = true;
    string errorMessage = StringDecoder.Decode("");

    public BidDialog(DoBidCallback DoBidDlg, object DoBidArgs, DoBidCompleteCallback DoBidCompleteDlg, object DoBidCompleteArgs)
    {
        doBidCallback = DoBidDlg;
        doBidArgs = DoBidArgs;
        doBidCompleteCallback = DoBidCompleteDlg;
        doBidCompleteArgs = DoBidCompleteArgs;

        InitializeComponent();

        progress = new global::ZalvoTra.SpinningProgress();
        progress.BehindTransistionSegmentIsActive = false;
        progress.Location = new global::System.Drawing.Point(16, 24);
        progress.Name = global::StringDecoder.Decode("ᒹᓛᓘᓐᓛᓎᓜᓜ");
        progress.Size = new global::System.Drawing.Size(30, 30);
        progress.TabIndex = 0;
        progress.TransistionSegment = 9;
        groupBox1.Controls.Add(progress);
        progress.BringToFront();

        // Starting the work from Shown means the window handle exists, which the BeginInvoke in
        // FinishWork needs.
        Shown += new global::System.EventHandler(OnDialogShown);
    }

    void OnDialogShown(object sender, global::System.EventArgs e)
    {
        global::System.Threading.ThreadPool.QueueUserWorkItem(new global::System.Threading.WaitCallback(DoWork));
    }

    void DoWork(object state)
    {
        try
        {
            if (doBidCallback != null)
                doBidCallback(doBidArgs);
        }
        catch (global::System.Exception ex)
        {
            global::Logger.LogError(global::StringDecoder.Decode("ᒭᓕᓐᒶᓊᓔᓎᒫᓒᓍᒗᒭᓘᒫᓒᓍᒣᒉ") + ex.Message);
            succeeded = false;
        }
        finally
        {
            // Runs on failure too, so the dialog always leaves the spinning state.
            FinishWork();
        }
    }

    void FinishWork()
    {
        // From the pool thread InvokeRequired is true, so the method re-enters itself on the UI
        // thread through BeginInvoke.
        if (InvokeRequired == false)
        {
            StopProgress();

            if (succeeded)
            {
                if (doBidCompleteCallback != null)
                {
                    try
                    {
                        doBidCompleteCallback(doBidCompleteArgs);
                    }
                    catch
                    {
                    }
                }
                Close();
            }
            else
            {
                // On failure the dialog stays open with a border and a visible OK button for the
                // user to dismiss it.
                FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
                labelMsg.Text = global::StringDecoder.Decode("ᒮᓛᓛᓘᓛᒉᓎᓗᓌᓘᓞᓗᓝᓎᓛᓎᓍᒗ");
                btnOK.Visible = true;
                // Only when errorMessage holds text is it shown in a message box, after which the
                // dialog closes itself.
                if (errorMessage.Length > 0)
                {
                    global::System.Windows.Forms.MessageBox.Show(this, errorMessage, global::StringDecoder.Decode(""), global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Error);
                    Close();
                }
            }
        }
        else
        {
            this.BeginInvoke(new UiFinishDelegate(FinishWork));
        }
    }

    void StopProgress()
    {
        progress.Enabled = false;
        progress.Visible = false;
    }

    void btnOK_Click(object sender, global::System.EventArgs e)
    {
        Close();
    }
    private global::System.ComponentModel.IContainer components;
    private global::System.Windows.Forms.Button btnOK;
    private global::System.Windows.Forms.GroupBox groupBox1;
    private global::System.Windows.Forms.Label labelMsg;
    DoBidCallback doBidCallback;
    object doBidArgs;
    DoBidCompleteCallback doBidCompleteCallback;
    object doBidCompleteArgs;
    global::ZalvoTra.SpinningProgress progress;

}
