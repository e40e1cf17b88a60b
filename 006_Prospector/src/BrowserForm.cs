/*
 * Hosts a WebBrowser control in a resizable window with a status strip that shows status text,
 * load progress and an encryption indicator. The handlers copy the browser's title, status text,
 * progress and encryption level into the form and its strip. WndProc turns mouse side buttons and
 * browser app commands into GoBack or GoForward calls on the control. Window position and size are
 * read from and written back to the shared ProspectorSettings instance, unless SetWidth or
 * SetHeight has set sizeOverridden.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ZalvoTra;


/// <summary>
/// 这个窗体里安排了浏览器，用它来跳转页面。
/// </summary>
internal class BrowserForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Win32 message ids and codes read by WndProc; FAPPCOMMAND_MASK covers the device bits in an
	/// app command's high word.
	/// </summary>
	private const int WM_CANCELMODE = 0x001F;
	private const int WM_NCXBUTTONDOWN = 0x00AB;
	private const int WM_XBUTTONDOWN = 0x020B;
	private const int WM_APPCOMMAND = 0x0319;
	private const int FAPPCOMMAND_MASK = 0xF000;
	private const int APPCOMMAND_BROWSER_BACKWARD = 1;
	private const int APPCOMMAND_BROWSER_FORWARD = 2;
	private const int XBUTTON1 = 1;
	private const int XBUTTON2 = 2;

	private System.ComponentModel.IContainer components;
    private System.Windows.Forms.StatusStrip statusStrip;
	private System.Windows.Forms.Panel browserPanel;
    private System.Windows.Forms.WebBrowser webBrowser;
	private System.Windows.Forms.ToolStripStatusLabel statusLabel;
	private System.Windows.Forms.ToolStripProgressBar progressBar;
    private System.Windows.Forms.ToolStripStatusLabel encryptionLabel;

    /// <summary>
    /// Set by SetWidth or SetHeight; while true, OnFormClosing leaves the saved placement
    /// untouched.
    /// </summary>
    private bool sizeOverridden;

	[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="SendMessage", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
	internal static extern IntPtr SendMessage(IntPtr p0, int p1, IntPtr p2, IntPtr p3);

	/// <summary>
	/// 把窗口恢复到上次保存的位置和大小。
	/// </summary>
	private void RestoreWindowPlacement()
	{
		ProspectorSettings p = ProspectorSettings.GetInstance();
		// The virtual screen spans all monitors, so a saved point that lies on no current monitor
		// is ignored.
		Rectangle 虚拟屏幕 = SystemInformation.VirtualScreen;
		int x, y;

		x = p.NewWinX;
		y = p.NewWinY;
		Point point = new Point(x, y);
		if (虚拟屏幕.Contains(point))
		{
			// Location is only honoured when StartPosition is Manual.
			this.StartPosition = FormStartPosition.Manual;
			this.Location = point;
		}
		x = p.NewWinWidth;
		// A saved width or height of zero or less keeps the current size.
		if (x > 0) this.Width = x;
		x = p.NewWinHeight;
		if (x > 0) this.Height = x;
	}

	/// <summary>
	/// 显式设置了大小后，关闭时不再保存窗口位置。
	/// </summary>
	/// <param name="a"></param>
	private void SetWidth(int a)
	{
		this.Width = a;
		this.sizeOverridden = true;
	}

	private void SetHeight(int a)
	{
		this.Height = a;
		this.sizeOverridden = true;
	}

	private void OnDocumentTitleChanged(object a, EventArgs b)
	{
		this.Text = this.webBrowser.DocumentTitle;
	}

	private void OnStatusTextChanged(object a, EventArgs b)
	{
		string text = XmlHelper.UrlDecode(
			this.webBrowser.StatusText);
		this.statusLabel.Text = text;
	}

	private void OnProgressChanged(object a, WebBrowserProgressChangedEventArgs b)
	{
        // Maximum is set first so that the clamped Value fits it: a CurrentProgress of -1 gives 0,
        // and 150 with a Maximum of 100 gives 100.
        this.progressBar.Maximum = (int)b.MaximumProgress;
        this.progressBar.Value = Math.Min(Math.Max(0, (int)b.CurrentProgress), this.progressBar.Maximum);
	}

	private void OnEncryptionLevelChanged(object a, EventArgs b)
	{
		bool c = false;
		// Only Insecure and Unknown leave the encryption label disabled; every other level enables
		// it.
		switch (this.webBrowser.EncryptionLevel)
		{
			case WebBrowserEncryptionLevel.Insecure:
			case WebBrowserEncryptionLevel.Unknown:
                break;
            default:
                c = true;
                break;
        }

		this.encryptionLabel.Enabled = c;
	}

	private void OnFormClosing(object a, FormClosingEventArgs b)
	{
		if (!this.sizeOverridden)
		{
			ProspectorSettings p = ProspectorSettings.GetInstance();
			if (p == null) return;
			p.NewWinX = this.Location.X;
			p.NewWinY = this.Location.Y;
			p.NewWinWidth = this.Width;
			p.NewWinHeight = this.Height;
		}
	}

	protected override void WndProc(ref Message msg)
	{
		// When either flag is set, the message is consumed here and skips base.WndProc, even if
		// the browser cannot navigate.
		bool enforce_pre = false;
		bool enforce_nxt = false;

		try
		{
			switch (msg.Msg)
			{
				case WM_NCXBUTTONDOWN:
				case WM_XBUTTONDOWN:
					if (msg.WParam != IntPtr.Zero)
					{
						// For X-button messages the high word of wParam names the button:
						// 0x00020000 gives 2, XBUTTON2, which means forward.
						uint mwi = (uint)msg.WParam.ToInt32();
						ushort button = HighWord(mwi);
						switch (button)
						{
							case XBUTTON1:
								enforce_pre = true; break;
							case XBUTTON2:
								enforce_nxt = true; break;
							default: break;
						}
					}
					break;
				case WM_APPCOMMAND:
					if (msg.LParam != IntPtr.Zero)
					{
						uint lvo = (uint)msg.LParam.ToInt32();
						// The high word of lParam holds the command plus device bits; masking off
						// 0xF000 turns 0x8001 into 1, browser back.
						ushort cmd = (ushort)(HighWord(lvo) & ~FAPPCOMMAND_MASK);
						switch (cmd)
						{
							case APPCOMMAND_BROWSER_BACKWARD:
								enforce_pre = true; break;
							case APPCOMMAND_BROWSER_FORWARD:
								enforce_nxt = true; break;
							default:
								break;
						}
					}
					break;
				default:
					break;
			}

			if (enforce_pre)
			{
				if (this.webBrowser.CanGoBack)
				{
					// WM_CANCELMODE is sent to the browser first so that any mouse capture or
					// modal state there is dropped before navigating.
					this.CancelMode();
					this.webBrowser.GoBack();
				}
			}
			else if (enforce_nxt)
			{
				if (this.webBrowser.CanGoForward)
				{
					this.CancelMode();
					this.webBrowser.GoForward();
				}
			}
			else
			{
				base.WndProc(ref msg);
			}
		}
		catch (Exception ex)
		{
			Logger.LogError(StringDecoder.Decode("ᓀᓗᓍᒹᓛᓘᓌᒣᒉ") + ex.ToString());
		}
	}

	private static ushort HighWord(uint a)
	{
		return (ushort)((a & 0xFFFF0000u) >> 16);
	}

	private void CancelMode()
	{
		try { SendMessage(this.webBrowser.Handle, WM_CANCELMODE, IntPtr.Zero, IntPtr.Zero); }
		catch { }
	}

	public SHDocVw.WebBrowser GetActiveXBrowser()
	{
		// The as cast yields null if the ActiveX instance is absent or is not of the SHDocVw type.
		SHDocVw.WebBrowser wb = this.webBrowser.ActiveXInstance as SHDocVw.WebBrowser;
		return wb;
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowserForm));
        this.statusStrip = new System.Windows.Forms.StatusStrip();
        this.browserPanel = new System.Windows.Forms.Panel();
        this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
        this.encryptionLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.webBrowser = new System.Windows.Forms.WebBrowser();
        this.statusStrip.SuspendLayout();
        this.browserPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // statusStrip
        // 
        this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.statusLabel,
        this.progressBar,
        this.encryptionLabel});
        this.statusStrip.Location = new System.Drawing.Point(0, 424);
        this.statusStrip.Name = StringDecoder.Decode("ᓜᓝᓊᓝᓞᓜᒼᓝᓛᓒᓙᒚ");
        this.statusStrip.Size = new System.Drawing.Size(632, 22);
        this.statusStrip.TabIndex = 1;
        this.statusStrip.Text = StringDecoder.Decode("ᓜᓝᓊᓝᓞᓜᒼᓝᓛᓒᓙᒚ");
        // 
        // browserPanel
        // 
        this.browserPanel.Controls.Add(this.webBrowser);
        this.browserPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.browserPanel.Location = new System.Drawing.Point(0, 0);
        this.browserPanel.Name = StringDecoder.Decode("ᓙᓊᓗᓎᓕᒚ");
        this.browserPanel.Size = new System.Drawing.Size(632, 424);
        this.browserPanel.TabIndex = 2;
        // 
        // statusLabel
        // 
        this.statusLabel.Name = StringDecoder.Decode("ᓝᓘᓘᓕᒼᓝᓛᓒᓙᒼᓝᓊᓝᓞᓜᒵᓊᓋᓎᓕᒚ");
        this.statusLabel.Size = new System.Drawing.Size(499, 17);
        this.statusLabel.Spring = true;
        this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // progressBar
        // 
        this.progressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.progressBar.Name = StringDecoder.Decode("ᓝᓘᓘᓕᒼᓝᓛᓒᓙᒹᓛᓘᓐᓛᓎᓜᓜᒫᓊᓛᒚ");
        this.progressBar.Size = new System.Drawing.Size(100, 16);
        // 
        // encryptionLabel
        // 
        this.encryptionLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.encryptionLabel.Enabled = false;
        this.encryptionLabel.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Decode("ᓝᓘᓘᓕᒼᓝᓛᓒᓙᒼᓎᓌᓞᓛᓎᒲᓌᓘᓗᒗᒲᓖᓊᓐᓎ"))));
        this.encryptionLabel.Name = StringDecoder.Decode("ᓝᓘᓘᓕᒼᓝᓛᓒᓙᒼᓎᓌᓞᓛᓎᒲᓌᓘᓗ");
        this.encryptionLabel.Size = new System.Drawing.Size(16, 17);
        // 
        // webBrowser
        // 
        this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
        this.webBrowser.Location = new System.Drawing.Point(0, 0);
        this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
        this.webBrowser.Name = StringDecoder.Decode("ᓠᓎᓋᒫᓛᓘᓠᓜᓎᓛ");
        this.webBrowser.Size = new System.Drawing.Size(632, 424);
        this.webBrowser.TabIndex = 0;
        // 
        // BrowserForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(632, 446);
        this.Controls.Add(this.browserPanel);
        this.Controls.Add(this.statusStrip);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringDecoder.Decode("ᒍᓝᓑᓒᓜᒗᒲᓌᓘᓗ"))));
        this.Name = StringDecoder.Decode("ᒭᓕᓐᒫᓛᓘᓠᓜᓎᓛ");
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        this.Text = StringDecoder.Decode("ᒫᓛᓘᓠᓜᓎᓛ");
        this.statusStrip.ResumeLayout(false);
        this.statusStrip.PerformLayout();
        this.browserPanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
	}
	#endregion

}
