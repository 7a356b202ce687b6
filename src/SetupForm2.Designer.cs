partial class SetupForm2
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupForm2));
        this.tabControl = new DevExpress.XtraTab.XtraTabControl();
        this.tabPageStart = new DevExpress.XtraTab.XtraTabPage();
        this.lblMessage = new DevExpress.XtraEditors.LabelControl();
        this.lblTitle = new DevExpress.XtraEditors.LabelControl();
        this.cmdRestore = new DevExpress.XtraEditors.SimpleButton();
        this.tabPageLog = new DevExpress.XtraTab.XtraTabPage();
        this.btnViewLogs = new DevExpress.XtraEditors.SimpleButton();
        this.tabPageProgress = new DevExpress.XtraTab.XtraTabPage();
        this.ItemList = new DevExpress.XtraEditors.ListBoxControl();
        this.ProgressBar = new DevExpress.XtraEditors.ProgressBarControl();
        this.StatusLabel = new DevExpress.XtraEditors.LabelControl();
        this.CloseButton = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
        this.tabControl.SuspendLayout();
        this.tabPageStart.SuspendLayout();
        this.tabPageLog.SuspendLayout();
        this.tabPageProgress.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.ItemList)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ProgressBar.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // tabControl
        // 
        this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.tabControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.tabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
        this.tabControl.Location = new System.Drawing.Point(12, 12);
        this.tabControl.Name = "xtraTabControl1";
        this.tabControl.SelectedTabPage = this.tabPageStart;
        this.tabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
        this.tabControl.Size = new System.Drawing.Size(649, 341);
        this.tabControl.TabIndex = 0;
        this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.tabPageStart,
        this.tabPageLog,
        this.tabPageProgress});
        // 
        // tabPageStart
        // 
        this.tabPageStart.Controls.Add(this.lblMessage);
        this.tabPageStart.Controls.Add(this.lblTitle);
        this.tabPageStart.Controls.Add(this.cmdRestore);
        this.tabPageStart.Name = "iod";
        this.tabPageStart.Size = new System.Drawing.Size(647, 316);
        this.tabPageStart.Text = "xtraTabPage1";
        // 
        // lblMessage
        // 
        this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.lblMessage.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblMessage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblMessage.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.lblMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.lblMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblMessage.Location = new System.Drawing.Point(52, 181);
        this.lblMessage.Name = "labelControl4";
        this.lblMessage.Size = new System.Drawing.Size(540, 86);
        this.lblMessage.TabIndex = 2;
        this.lblMessage.Text = "labelControl2";
        // 
        // lblTitle
        // 
        this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblTitle.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblTitle.Location = new System.Drawing.Point(52, 15);
        this.lblTitle.Name = "lblIcon";
        this.lblTitle.Size = new System.Drawing.Size(540, 37);
        this.lblTitle.TabIndex = 1;
        this.lblTitle.Text = "title";
        // 
        // cmdRestore
        // 
        this.cmdRestore.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.cmdRestore.Image = ((System.Drawing.Image)(resources.GetObject("cmdRestore.Image")));
        this.cmdRestore.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        this.cmdRestore.Location = new System.Drawing.Point(194, 58);
        this.cmdRestore.Name = "cmdRestore";
        this.cmdRestore.Size = new System.Drawing.Size(243, 106);
        this.cmdRestore.TabIndex = 0;
        this.cmdRestore.Click += new System.EventHandler(this.cmdRestore_Click);
        // 
        // tabPageLog
        // 
        this.tabPageLog.Controls.Add(this.btnViewLogs);
        this.tabPageLog.Name = "iof";
        this.tabPageLog.Size = new System.Drawing.Size(647, 316);
        this.tabPageLog.Text = "xtraTabPage2";
        // 
        // btnViewLogs
        // 
        this.btnViewLogs.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.btnViewLogs.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnViewLogs.Appearance.Options.UseFont = true;
        this.btnViewLogs.Image = ((System.Drawing.Image)(resources.GetObject("btnViewLogs.Image")));
        this.btnViewLogs.Location = new System.Drawing.Point(239, 118);
        this.btnViewLogs.Name = "btnViewLogs";
        this.btnViewLogs.Size = new System.Drawing.Size(183, 76);
        this.btnViewLogs.TabIndex = 8;
        this.btnViewLogs.Text = "&View Log";
        this.btnViewLogs.Click += new System.EventHandler(this.btnViewLogs_Click);
        // 
        // tabPageProgress
        // 
        this.tabPageProgress.Controls.Add(this.ItemList);
        this.tabPageProgress.Controls.Add(this.ProgressBar);
        this.tabPageProgress.Controls.Add(this.StatusLabel);
        this.tabPageProgress.Name = "ioi";
        this.tabPageProgress.Size = new System.Drawing.Size(541, 285);
        this.tabPageProgress.Text = "xtraTabPage3";
        // 
        // ItemList
        // 
        this.ItemList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ItemList.Appearance.Options.UseTextOptions = true;
        this.ItemList.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.ItemList.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.ItemList.Location = new System.Drawing.Point(21, 78);
        this.ItemList.Name = "lbUpgDetails";
        this.ItemList.Size = new System.Drawing.Size(494, 187);
        this.ItemList.TabIndex = 14;
        // 
        // ProgressBar
        // 
        this.ProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.ProgressBar.Location = new System.Drawing.Point(21, 54);
        this.ProgressBar.Name = "iProgress";
        this.ProgressBar.Size = new System.Drawing.Size(494, 18);
        this.ProgressBar.TabIndex = 12;
        // 
        // StatusLabel
        // 
        this.StatusLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.StatusLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.StatusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.StatusLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.StatusLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.StatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.StatusLabel.Location = new System.Drawing.Point(53, 32);
        this.StatusLabel.Name = "lblstatus";
        this.StatusLabel.Size = new System.Drawing.Size(434, 40);
        this.StatusLabel.TabIndex = 3;
        this.StatusLabel.Text = "xx%";
        // 
        // CloseButton
        // 
        this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.CloseButton.Image = ((System.Drawing.Image)(resources.GetObject("btnDone.Image")));
        this.CloseButton.Location = new System.Drawing.Point(578, 365);
        this.CloseButton.Name = "btnDone";
        this.CloseButton.Size = new System.Drawing.Size(84, 30);
        this.CloseButton.TabIndex = 2;
        this.CloseButton.Text = "&Done";
        this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
        // 
        // FrmUpgrade
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(675, 401);
        this.Controls.Add(this.CloseButton);
        this.Controls.Add(this.tabControl);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(691, 440);
        this.Name = "FrmUpgrade";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "File Updater Console";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
        this.Load += new System.EventHandler(this.Form_Load);
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
        this.tabControl.ResumeLayout(false);
        this.tabPageStart.ResumeLayout(false);
        this.tabPageLog.ResumeLayout(false);
        this.tabPageProgress.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.ItemList)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ProgressBar.Properties)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion
}
