using System;
using System.Windows.Forms;

partial class SearchSummaryForm
{
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (as_components != null))
        {
            as_components.Dispose();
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
        label1 = new System.Windows.Forms.Label();
        as_SearchesMadeLabel = new System.Windows.Forms.Label();
        as_ItemsRetrievedHeaderLabel = new System.Windows.Forms.Label();
        as_ItemsRetrievedLabel = new System.Windows.Forms.Label();
        label2 = new System.Windows.Forms.Label();
        as_ConnectionErrorsLabel = new System.Windows.Forms.Label();
        as_ParallelizedTasksLabel = new System.Windows.Forms.Label();
        as_ParallelizedTasksHeaderLabel = new System.Windows.Forms.Label();
        as_CloseButton = new System.Windows.Forms.Button();
        as_TimeTakenLabel = new System.Windows.Forms.Label();
        as_TimeTakenHeaderLabel = new System.Windows.Forms.Label();
        as_IncrementalWarningLabel = new System.Windows.Forms.Label();
        SuspendLayout();
        // 
        // label1
        // 
        label1.Location = new System.Drawing.Point(16, 16);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(104, 23);
        label1.TabIndex = 0;
        label1.Text = "Searches Made:";
        label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // as_SearchesMadeLabel
        // 
        as_SearchesMadeLabel.Location = new System.Drawing.Point(128, 16);
        as_SearchesMadeLabel.Name = "as_SearchesMadeLabel";
        as_SearchesMadeLabel.Size = new System.Drawing.Size(176, 23);
        as_SearchesMadeLabel.TabIndex = 0;
        as_SearchesMadeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // as_ItemsRetrievedHeaderLabel
        // 
        as_ItemsRetrievedHeaderLabel.Location = new System.Drawing.Point(16, 40);
        as_ItemsRetrievedHeaderLabel.Name = "as_ItemsRetrievedHeaderLabel";
        as_ItemsRetrievedHeaderLabel.TabIndex = 0;
        as_ItemsRetrievedHeaderLabel.Text = "Items Retrieved:";
        as_ItemsRetrievedHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // as_ItemsRetrievedLabel
        // 
        as_ItemsRetrievedLabel.Location = new System.Drawing.Point(128, 40);
        as_ItemsRetrievedLabel.Name = "as_ItemsRetrievedLabel";
        as_ItemsRetrievedLabel.Size = new System.Drawing.Size(176, 23);
        as_ItemsRetrievedLabel.TabIndex = 0;
        as_ItemsRetrievedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // label2
        // 
        label2.Location = new System.Drawing.Point(16, 64);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(104, 23);
        label2.TabIndex = 0;
        label2.Text = "Error Count:";
        label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // as_ConnectionErrorsLabel
        // 
        as_ConnectionErrorsLabel.Location = new System.Drawing.Point(128, 64);
        as_ConnectionErrorsLabel.Name = "as_ConnectionErrorsLabel";
        as_ConnectionErrorsLabel.Size = new System.Drawing.Size(176, 23);
        as_ConnectionErrorsLabel.TabIndex = 0;
        as_ConnectionErrorsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // as_ParallelizedTasksLabel
        // 
        as_ParallelizedTasksLabel.Location = new System.Drawing.Point(128, 88);
        as_ParallelizedTasksLabel.Name = "as_ParallelizedTasksLabel";
        as_ParallelizedTasksLabel.Size = new System.Drawing.Size(176, 23);
        as_ParallelizedTasksLabel.TabIndex = 0;
        as_ParallelizedTasksLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // as_ParallelizedTasksHeaderLabel
        // 
        as_ParallelizedTasksHeaderLabel.Location = new System.Drawing.Point(16, 88);
        as_ParallelizedTasksHeaderLabel.Name = "as_ParallelizedTasksHeaderLabel";
        as_ParallelizedTasksHeaderLabel.TabIndex = 0;
        as_ParallelizedTasksHeaderLabel.Text = "Tasks Executed:";
        as_ParallelizedTasksHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // as_CloseButton
        // 
        as_CloseButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        as_CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        as_CloseButton.Location = new System.Drawing.Point(120, 168);
        as_CloseButton.Name = "as_CloseButton";
        as_CloseButton.TabIndex = 2;
        as_CloseButton.Text = "Close";
        as_CloseButton.Click += new System.EventHandler(as_CloseButton_Click);
        // 
        // as_TimeTakenLabel
        // 
        as_TimeTakenLabel.Location = new System.Drawing.Point(128, 112);
        as_TimeTakenLabel.Name = "as_TimeTakenLabel";
        as_TimeTakenLabel.Size = new System.Drawing.Size(176, 23);
        as_TimeTakenLabel.TabIndex = 0;
        as_TimeTakenLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // as_TimeTakenHeaderLabel
        // 
        as_TimeTakenHeaderLabel.Location = new System.Drawing.Point(16, 112);
        as_TimeTakenHeaderLabel.Name = "as_TimeTakenHeaderLabel";
        as_TimeTakenHeaderLabel.TabIndex = 0;
        as_TimeTakenHeaderLabel.Text = "Time Taken:";
        as_TimeTakenHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // as_IncrementalWarningLabel
        // 
        as_IncrementalWarningLabel.Location = new System.Drawing.Point(16, 136);
        as_IncrementalWarningLabel.Name = "as_IncrementalWarningLabel";
        as_IncrementalWarningLabel.Size = new System.Drawing.Size(288, 23);
        as_IncrementalWarningLabel.TabIndex = 0;
        as_IncrementalWarningLabel.Text = "* Incremental searches are excluded from the item retrieved count";
        as_IncrementalWarningLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // SearchSummaryForm
        // 
        AcceptButton = as_CloseButton;
        AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        ClientSize = new System.Drawing.Size(314, 200);
        Controls.Add(as_CloseButton);
        Controls.Add(label1);
        Controls.Add(as_SearchesMadeLabel);
        Controls.Add(as_ItemsRetrievedHeaderLabel);
        Controls.Add(as_ItemsRetrievedLabel);
        Controls.Add(label2);
        Controls.Add(as_ConnectionErrorsLabel);
        Controls.Add(as_ParallelizedTasksLabel);
        Controls.Add(as_ParallelizedTasksHeaderLabel);
        Controls.Add(as_TimeTakenLabel);
        Controls.Add(as_TimeTakenHeaderLabel);
        Controls.Add(as_IncrementalWarningLabel);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "SearchSummaryForm";
        ShowInTaskbar = false;
        SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "Search Results";
        ResumeLayout(false);
    }

    private void as_CloseButton_Click(object sender, EventArgs e)
    {
    }

    #endregion

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label as_SearchesMadeLabel;
    private System.Windows.Forms.Label as_ItemsRetrievedHeaderLabel;
    private System.Windows.Forms.Label as_ItemsRetrievedLabel;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label as_ConnectionErrorsLabel;
    private System.Windows.Forms.Label as_ParallelizedTasksLabel;
    private System.Windows.Forms.Label as_ParallelizedTasksHeaderLabel;
    private System.Windows.Forms.Button as_CloseButton;
    private System.Windows.Forms.Label as_TimeTakenLabel;
    private System.Windows.Forms.Label as_TimeTakenHeaderLabel;
    private System.Windows.Forms.Label as_IncrementalWarningLabel;
    private System.ComponentModel.Container as_components;
}
