public sealed partial class ExcelImportForm
{
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.titleLabel = new DevExpress.XtraEditors.LabelControl();
        this.descriptionLabel = new DevExpress.XtraEditors.LabelControl();
        this.fileLabel = new DevExpress.XtraEditors.LabelControl();
        this.filePathTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.browseButton = new DevExpress.XtraEditors.SimpleButton();
        this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.sheetLabel = new DevExpress.XtraEditors.LabelControl();
        this.sheetComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.optionLabel = new DevExpress.XtraEditors.LabelControl();
        this.includeFirstRowCheckEdit = new DevExpress.XtraEditors.CheckEdit();
        this.statusLabel = new DevExpress.XtraEditors.LabelControl();
        this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
        this.startButton = new DevExpress.XtraEditors.SimpleButton();
        this.helpButton = new DevExpress.XtraEditors.SimpleButton();
        this.viewLogButton = new DevExpress.XtraEditors.SimpleButton();
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.filePathTextEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sheetComboBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.includeFirstRowCheckEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // titleLabel
        // 
        this.titleLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.titleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.titleLabel.Location = new System.Drawing.Point(12, 9);
        this.titleLabel.Name = "titleLabel";
        this.titleLabel.Size = new System.Drawing.Size(453, 19);
        this.titleLabel.TabIndex = 0;
        // 
        // descriptionLabel
        // 
        this.descriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.descriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.descriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.descriptionLabel.Location = new System.Drawing.Point(12, 34);
        this.descriptionLabel.Name = "descriptionLabel";
        this.descriptionLabel.Size = new System.Drawing.Size(453, 120);
        this.descriptionLabel.TabIndex = 1;
        // 
        // fileLabel
        // 
        this.fileLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.fileLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.fileLabel.Location = new System.Drawing.Point(11, 170);
        this.fileLabel.Name = "fileLabel";
        this.fileLabel.Size = new System.Drawing.Size(85, 13);
        this.fileLabel.TabIndex = 2;
        this.fileLabel.Text = StringTable.ains(1114740232);
        // 
        // filePathTextEdit
        // 
        this.filePathTextEdit.Location = new System.Drawing.Point(99, 167);
        this.filePathTextEdit.Name = "filePathTextEdit";
        this.filePathTextEdit.Properties.ReadOnly = true;
        this.filePathTextEdit.Size = new System.Drawing.Size(244, 20);
        this.filePathTextEdit.TabIndex = 3;
        // 
        // browseButton
        // 
        this.browseButton.Location = new System.Drawing.Point(349, 165);
        this.browseButton.Name = "browseButton";
        this.browseButton.Size = new System.Drawing.Size(78, 24);
        this.browseButton.TabIndex = 4;
        this.browseButton.Text = StringTable.ains(1114664160);
        this.browseButton.Click += new System.EventHandler(this.OnBrowseClick);
        // 
        // sheetLabel
        // 
        this.sheetLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.sheetLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.sheetLabel.Location = new System.Drawing.Point(11, 196);
        this.sheetLabel.Name = "sheetLabel";
        this.sheetLabel.Size = new System.Drawing.Size(85, 13);
        this.sheetLabel.TabIndex = 5;
        this.sheetLabel.Text = StringTable.ains(1114918361);
        // 
        // sheetComboBox
        // 
        this.sheetComboBox.Location = new System.Drawing.Point(99, 193);
        this.sheetComboBox.Name = "sheetComboBox";
        this.sheetComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.sheetComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        this.sheetComboBox.Size = new System.Drawing.Size(156, 20);
        this.sheetComboBox.TabIndex = 6;
        // 
        // optionLabel
        // 
        this.optionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.optionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.optionLabel.Location = new System.Drawing.Point(11, 222);
        this.optionLabel.Name = "optionLabel";
        this.optionLabel.Size = new System.Drawing.Size(85, 13);
        this.optionLabel.TabIndex = 7;
        this.optionLabel.Text = StringTable.ains(1114918347);
        // 
        // includeFirstRowCheckEdit
        // 
        this.includeFirstRowCheckEdit.Location = new System.Drawing.Point(97, 219);
        this.includeFirstRowCheckEdit.Name = "includeFirstRowCheckEdit";
        this.includeFirstRowCheckEdit.Properties.Caption = string.Empty;
        this.includeFirstRowCheckEdit.Size = new System.Drawing.Size(56, 19);
        this.includeFirstRowCheckEdit.TabIndex = 8;
        // 
        // statusLabel
        // 
        this.statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.statusLabel.Location = new System.Drawing.Point(46, 250);
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Size = new System.Drawing.Size(381, 13);
        this.statusLabel.TabIndex = 9;
        // 
        // progressBar
        // 
        this.progressBar.Location = new System.Drawing.Point(46, 269);
        this.progressBar.Name = "progressBar";
        this.progressBar.Size = new System.Drawing.Size(381, 18);
        this.progressBar.TabIndex = 10;
        // 
        // startButton
        // 
        this.startButton.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.startButton.Appearance.Options.UseFont = true;
        this.startButton.Location = new System.Drawing.Point(189, 301);
        this.startButton.Name = "startButton";
        this.startButton.Size = new System.Drawing.Size(95, 32);
        this.startButton.TabIndex = 11;
        this.startButton.Text = StringTable.ains(1114660336);
        this.startButton.Click += new System.EventHandler(this.startButton_Click);
        // 
        // helpButton
        // 
        this.helpButton.Location = new System.Drawing.Point(12, 349);
        this.helpButton.Name = "helpButton";
        this.helpButton.Size = new System.Drawing.Size(127, 30);
        this.helpButton.TabIndex = 12;
        this.helpButton.Text = StringTable.ains(1114917470);
        this.helpButton.Visible = false;
        // 
        // viewLogButton
        // 
        this.viewLogButton.Location = new System.Drawing.Point(246, 349);
        this.viewLogButton.Name = "viewLogButton";
        this.viewLogButton.Size = new System.Drawing.Size(127, 30);
        this.viewLogButton.TabIndex = 13;
        this.viewLogButton.Text = StringTable.ains(1114795169);
        this.viewLogButton.Visible = false;
        this.viewLogButton.Click += new System.EventHandler(this.viewLogButton_Click);
        // 
        // closeButton
        // 
        this.closeButton.Location = new System.Drawing.Point(379, 349);
        this.closeButton.Name = "closeButton";
        this.closeButton.Size = new System.Drawing.Size(84, 30);
        this.closeButton.TabIndex = 14;
        this.closeButton.Text = StringTable.ains(1114686952);
        this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
        // 
        // ExcelImportForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(477, 391);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.descriptionLabel);
        this.Controls.Add(this.fileLabel);
        this.Controls.Add(this.filePathTextEdit);
        this.Controls.Add(this.browseButton);
        this.Controls.Add(this.sheetLabel);
        this.Controls.Add(this.sheetComboBox);
        this.Controls.Add(this.optionLabel);
        this.Controls.Add(this.includeFirstRowCheckEdit);
        this.Controls.Add(this.statusLabel);
        this.Controls.Add(this.progressBar);
        this.Controls.Add(this.startButton);
        this.Controls.Add(this.helpButton);
        this.Controls.Add(this.viewLogButton);
        this.Controls.Add(this.closeButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ExcelImportForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = AppInfo.Title;
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExcelImportForm_FormClosing);
        ((System.ComponentModel.ISupportInitialize)(this.filePathTextEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sheetComboBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.includeFirstRowCheckEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
        this.ResumeLayout(false);
    }
}
