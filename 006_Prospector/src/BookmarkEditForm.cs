/*
 * Edits a bookmark's name and web address in a modal dialog. The first constructor starts a new
 * bookmark from the selected browser tab, and the second edits an existing page and its tree node.
 * Both run Initialize, which fills the address box, keeps the tree and browser references and
 * attaches the event handlers. Validation runs from OnClosing when the dialog closes with OK, not
 * from a click handler on the OK button. If validation fails, the close is cancelled and the
 * dialog stays open with its text unchanged. Callers read the accepted, trimmed values through
 * GetName and GetUrl.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal class BookmarkEditForm : System.Windows.Forms.Form
{
    private System.Windows.Forms.Label nameLabel;
    private System.Windows.Forms.Label urlLabel;
    private System.Windows.Forms.TextBox nameTextBox;
    private System.Windows.Forms.TextBox urlTextBox;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.Button helpButton;
    private System.Windows.Forms.Button replaceUrlButton;
    private SearchTreeView searchTree;
    /// <summary>
    /// Tree node of the page being edited, or null for a new bookmark; the duplicate-name check
    /// compares against it.
    /// </summary>
    private System.Windows.Forms.TreeNode pageNode;
    private BrowserTabControl browser;
    /// <summary>
    /// Result of the last OnOkClick run. OnClosing reads it and then resets it to true.
    /// </summary>
    private bool saveAllowed = true;

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// New-bookmark constructor: the address is taken from the selected tab and no node is passed,
    /// so Replace stays disabled.
    /// </summary>
    public BookmarkEditForm(SearchTreeView searchTreeView, BrowserTabControl tabbedBrowser) : base()
    {
        // This call is required by the Windows.Forms Designer.
        this.InitializeComponent();
        this.Initialize(tabbedBrowser.SelectedUrl(), searchTreeView, null, tabbedBrowser);
    }

    /// <summary>
    /// Edit constructor: sets the title and name box before Initialize, and passes pgNode so the
    /// duplicate-name check can skip the page itself.
    /// </summary>
    public BookmarkEditForm(ZalvoTra.BookmarkPage pg, SearchTreeView searchTreeView, TreeNode pgNode, BrowserTabControl tabbedBrowser)
    {
        // This call is required by the Windows.Forms Designer.
        this.InitializeComponent();
        this.Text = StringDecoder.Decode("ᒮᓍᓒᓝᒉᒫᓘᓘᓔᓖᓊᓛᓔᒉᒹᓊᓐᓎ");
        nameTextBox.Text = pg.Name;
        this.Initialize(pg.StartPage, searchTreeView, pgNode, tabbedBrowser);
    }

    private void Initialize(string startPage, SearchTreeView treeView, TreeNode node, BrowserTabControl tabs)
    {
        // One fixed start-page value is shown as an empty box; any other value is shown as it is.
        urlTextBox.Text = String.Equals(startPage, StringDecoder.Decode("ᓊᓋᓘᓞᓝᒣᓋᓕᓊᓗᓔ")) ? "" : startPage;
        searchTree = treeView;
        if(node != null)
        {
            pageNode = node;
            // Replace is wired only when editing an existing node. Otherwise the button is
            // disabled and has no handler.
            replaceUrlButton.Click += new System.EventHandler(this.OnReplaceUrlClick);
        }
        else
        {
            replaceUrlButton.Enabled = false;
        }
        browser = tabs;
        helpButton.Click += new EventHandler(this.OnHelpClick);
		// Closing runs on every close, including Cancel, Escape and the title bar; OnClosing
		// decides whether to validate.
		this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
    }

#region Text Properties

    public string GetName()
    {
        return nameTextBox.Text;
    }

    public string GetUrl()
    {
        return urlTextBox.Text;
    }
#endregion

    public bool IsSaveAllowed()
    {
        return true;
    }

    /// <summary>
    /// Asks for confirmation and, only on Yes, overwrites the address box with the selected tab's
    /// address.
    /// </summary>
    private void OnReplaceUrlClick(object sender, EventArgs e)
    {
        DialogResult dr = MessageBox.Show((IWin32Window)this, StringDecoder.Decode("ᒻᓎᓙᓕᓊᓌᓎᒉᓝᓑᓎᒉᓜᓊᓟᓎᓍᒉᓠᓎᓋᒉᓊᓍᓍᓛᓎᓜᓜᒉᓠᓒᓝᓑᒉᑳᓝᓑᓎᒉᓌᓞᓛᓛᓎᓗᓝᒉᓠᓎᓋᒉᓊᓍᓍᓛᓎᓜᓜᒨ"),
                "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if(dr != DialogResult.Yes)
            return;
        urlTextBox.Text = browser.SelectedUrl();
    }

    /// <summary>
    /// Validates in order: name rules, name uniqueness among root nodes, non-empty address, then
    /// address form. The first failure sets the message and the later checks are skipped. On
    /// success the trimmed values are written back to the boxes. On failure a message box is shown
    /// if there is text, and the boxes keep their untrimmed input.
    /// </summary>
    private void OnOkClick(object sender, EventArgs e)
    {
        string strName = nameTextBox.Text.Trim();
        string strSp = urlTextBox.Text.Trim();
        string strMess = "";
        bool bSaveful;

        bSaveful = ZalvoTra.SearchPage.ValidateName(strName, out strMess);
        if(bSaveful)
        {
            // A root node with the same name is allowed only if it is the page being edited. For a
            // new bookmark pageNode is null, so any match is rejected.
            TreeNode srchNode = searchTree.FindRootNode(strName);
            if(srchNode != null)
                if(srchNode != pageNode)
                {
                    strMess = StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓐᓒᓟᓎᒉᓊᒉᓞᓗᓒᓚᓞᓎᒉᓗᓊᓖᓎᒗ");
                    bSaveful = false;
                }
        }
        if(bSaveful)
        {
            if(strSp.Length == 0)
            {
                strMess = StringDecoder.Decode("ᒹᓕᓎᓊᓜᓎᒉᓎᓗᓝᓎᓛᒉᓊᒉᓜᓎᓊᓛᓌᓑᒉᓊᓍᓍᓛᓎᓜᓜᒗ");
                bSaveful = false;
            }
            else
                if(!TryNormalizeUrl(ref strSp))
                {
                    strMess = StringDecoder.Decode("ᒽᓑᓎᒉᓠᓎᓋᒉᓊᓍᓍᓛᓎᓜᓜᒉᓒᓜᒉᓒᓗᓟᓊᓕᓒᓍᒗ");
                    bSaveful = false;
                }
        }
        // OnClosing reads this value right after this method returns.
        saveAllowed = bSaveful;
        if(saveAllowed)
        {
            nameTextBox.Text = strName;
            urlTextBox.Text = strSp;
            /*Setting these back to strName and strSp removes any leading or trailing 
			spaces.*/
        }
        else
        {
            if(strMess.Length > 0)
            {
                MessageBox.Show(strMess,StringDecoder.Decode("ᒮᓗᓝᓛᓢᒉᒮᓛᓛᓘᓛ"),
                    MessageBoxButtons.OK,MessageBoxIcon.Hand);
            }
            return;
        }
    }
#region URL Validation

    /// <summary>
    /// Returns true if the text parses as a Uri. If parsing fails and the text lacks the fixed
    /// prefix, it adds the prefix and tries once more. The recursion ends because the rewritten
    /// text then starts with that prefix.
    /// </summary>
    private bool TryNormalizeUrl(ref string urlAddress)
    {
        try
        {
            Uri endPoint = new Uri(urlAddress);
            return true;
        }
        catch
        {
            if(!urlAddress.StartsWith(StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘ")))
            {
                urlAddress = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘ")+urlAddress;
                return this.TryNormalizeUrl(ref urlAddress);
            }
            return false;
        }
    }
#endregion

    /// <summary>
    /// Only an OK close is validated. A failed check cancels the close and resets saveAllowed, so
    /// the next close attempt starts clean.
    /// </summary>
    private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        if(this.DialogResult == DialogResult.OK)
            OnOkClick(sender, e);
        if(this.DialogResult == DialogResult.OK && !saveAllowed)
        {
            e.Cancel = true;
            saveAllowed = true;
        }
    }

    private void OnHelpClick(object sender, EventArgs e)
    {
        System.Text.StringBuilder helpPath = new System.Text.StringBuilder(64);
        // The help location is built from two fixed pieces and opened as a topic.
        helpPath.Append(StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓠᓠᓠᒗᓖᓘᓡᓒᓎᓙᓛᓘᓡᓢᒗᓌᓘᓖᒘᓑᓎᓕᓙᒘ"));
        helpPath.Append(StringDecoder.Decode("ᓋᓘᓘᓔᓖᓊᓛᓔᓙᓊᓐᓎᓜᒗᓑᓝᓖ"));

        Help.ShowHelp(this, helpPath.ToString(), HelpNavigator.Topic);
    }

    protected override void Dispose( bool disposing )
    {
        if( disposing )
        {
            if( components != null )
            {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }

#region BookmarkForm Implementation
    private void InitializeComponent() /* Required method for Designer support */
    {
			this.nameLabel = new System.Windows.Forms.Label();
			this.urlLabel = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.urlTextBox = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.helpButton = new System.Windows.Forms.Button();
			this.replaceUrlButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// nameLabel
			// 
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new System.Drawing.Point(16, 24);
			this.nameLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒚ");
			this.nameLabel.Size = new System.Drawing.Size(114, 13);
			this.nameLabel.TabIndex = 0;
			this.nameLabel.Text = StringDecoder.Decode("ᒫᓘᓘᓔᓖᓊᓛᓔᒉᓙᓊᓐᓎᒉᓗᓊᓖᓎᒣ");
			// 
			// urlLabel
			// 
			this.urlLabel.AutoSize = true;
			this.urlLabel.Location = new System.Drawing.Point(16, 56);
			this.urlLabel.Name = StringDecoder.Decode("ᓕᓊᓋᓎᓕᒛ");
			this.urlLabel.Size = new System.Drawing.Size(73, 13);
			this.urlLabel.TabIndex = 0;
			this.urlLabel.Text = StringDecoder.Decode("ᓀᓎᓋᒉᓊᓍᓍᓛᓎᓜᓜᒣ");
			// 
			// nameTextBox
			// 
			this.nameTextBox.Location = new System.Drawing.Point(136, 16);
			this.nameTextBox.Name = StringDecoder.Decode("ᓝᓋᒷᓊᓖᓎ");
			this.nameTextBox.Size = new System.Drawing.Size(184, 20);
			this.nameTextBox.TabIndex = 1;
			// 
			// urlTextBox
			// 
			this.urlTextBox.Location = new System.Drawing.Point(16, 76);
			this.urlTextBox.Multiline = true;
			this.urlTextBox.Name = StringDecoder.Decode("ᓝᓋᒾᓛᓕ");
			this.urlTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.urlTextBox.Size = new System.Drawing.Size(400, 100);
			this.urlTextBox.TabIndex = 2;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(72, 232);
			this.okButton.Name = StringDecoder.Decode("ᓋᓝᓗᒸᒴ");
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 4;
			this.okButton.Text = StringDecoder.Decode("ᒸᒴ");
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(176, 232);
			this.cancelButton.Name = StringDecoder.Decode("ᓋᓝᓗᒬᓊᓗᓌᓎᓕ");
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = StringDecoder.Decode("ᒬᓊᓗᓌᓎᓕ");
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// helpButton
			// 
			this.helpButton.DialogResult = System.Windows.Forms.DialogResult.None;
			this.helpButton.Location = new System.Drawing.Point(280, 232);
			this.helpButton.Name = StringDecoder.Decode("ᓋᓝᓗᒱᓎᓕᓙ");
			this.helpButton.Size = new System.Drawing.Size(75, 23);
			this.helpButton.TabIndex = 6;
			this.helpButton.Text = StringDecoder.Decode("ᒱᓎᓕᓙ");
			this.helpButton.UseVisualStyleBackColor = true;
			// 
			// replaceUrlButton
			// 
			this.replaceUrlButton.Location = new System.Drawing.Point(344, 184);
			this.replaceUrlButton.Name = StringDecoder.Decode("ᓋᓝᓗᒻᓎᓙᓕᓊᓌᓎ");
			this.replaceUrlButton.Size = new System.Drawing.Size(75, 23);
			this.replaceUrlButton.TabIndex = 3;
			this.replaceUrlButton.Text = StringDecoder.Decode("ᒻᓎᓙᓕᓊᓌᓎ");
			this.replaceUrlButton.UseVisualStyleBackColor = true;
			// 
			// BookmarkEditForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(434, 265);
			this.Controls.Add(this.replaceUrlButton);
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.urlTextBox);
			this.Controls.Add(this.nameTextBox);
			this.Controls.Add(this.urlLabel);
			this.Controls.Add(this.nameLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringDecoder.Decode("ᒭᓕᓐᒷᓎᓠᒫᓘᓘᓔᓖᓊᓛᓔᒹᓊᓐᓎ");
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = StringDecoder.Decode("ᒷᓎᓠᒉᒫᓘᓘᓔᓖᓊᓛᓔᒉᒹᓊᓐᓎ");
			this.ResumeLayout(false);
			this.PerformLayout();
	}
#endregion
}
