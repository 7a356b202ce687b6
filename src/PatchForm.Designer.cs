using System;
using System.Collections.Generic;
using System.ComponentModel;

public sealed partial class PatchForm : DevExpress.XtraEditors.XtraForm
{
    void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatchForm));
        this._lblDestinationPath = new DevExpress.XtraEditors.LabelControl();
        this._edtDestinationPath = new DevExpress.XtraEditors.TextEdit();
        this._edtDatasourceName = new DevExpress.XtraEditors.TextEdit();
        this._lblDatasouceName = new DevExpress.XtraEditors.LabelControl();
        this._lblDatabaseName = new DevExpress.XtraEditors.LabelControl();
        this._edtDatabaseName = new DevExpress.XtraEditors.TextEdit();
        this._lblCompanyName = new DevExpress.XtraEditors.LabelControl();
        this._lblMessage = new DevExpress.XtraEditors.LabelControl();
        this._btnBackup = new DevExpress.XtraEditors.SimpleButton();
        this._cmdOpenFile = new DevExpress.XtraEditors.SimpleButton();
        this._cmdCancel = new DevExpress.XtraEditors.SimpleButton();
        this._prgProcess = new DevExpress.XtraEditors.MarqueeProgressBarControl();
        this._lblStatus = new DevExpress.XtraEditors.LabelControl();
        this._btnRestore = new DevExpress.XtraEditors.SimpleButton();
        this._openFileDialog = new System.Windows.Forms.OpenFileDialog();
        this._cboDestinationFolder = new DevExpress.XtraEditors.ComboBoxEdit();
        this._lblDestinationFolder = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this._edtDestinationPath.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._edtDatasourceName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._edtDatabaseName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._prgProcess.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._cboDestinationFolder.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // _lblDestinationPath
        // 
        this._lblDestinationPath.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this._lblDestinationPath.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this._lblDestinationPath.Location = new System.Drawing.Point(12, 271);
        this._lblDestinationPath.Name = "_lblDestinationPath";
        this._lblDestinationPath.Size = new System.Drawing.Size(112, 13);
        this._lblDestinationPath.TabIndex = 6;
        this._lblDestinationPath.Text = "Destination path";
        // 
        // _edtDestinationPath
        // 
        this._edtDestinationPath.Location = new System.Drawing.Point(130, 268);
        this._edtDestinationPath.Name = "_edtDestinationPath";
        this._edtDestinationPath.Properties.ReadOnly = true;
        this._edtDestinationPath.Size = new System.Drawing.Size(244, 20);
        this._edtDestinationPath.TabIndex = 7;
        this._edtDestinationPath.TabStop = false;
        // 
        // _edtDatasourceName
        // 
        this._edtDatasourceName.Location = new System.Drawing.Point(130, 242);
        this._edtDatasourceName.Name = "_edtDatasourceName";
        this._edtDatasourceName.Properties.ReadOnly = true;
        this._edtDatasourceName.Size = new System.Drawing.Size(244, 20);
        this._edtDatasourceName.TabIndex = 5;
        this._edtDatasourceName.TabStop = false;
        // 
        // _lblDatasouceName
        // 
        this._lblDatasouceName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this._lblDatasouceName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this._lblDatasouceName.Location = new System.Drawing.Point(12, 245);
        this._lblDatasouceName.Name = "_lblDatasouceName";
        this._lblDatasouceName.Size = new System.Drawing.Size(112, 13);
        this._lblDatasouceName.TabIndex = 4;
        this._lblDatasouceName.Text = "Datasource name";
        // 
        // _lblDatabaseName
        // 
        this._lblDatabaseName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this._lblDatabaseName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this._lblDatabaseName.Location = new System.Drawing.Point(12, 219);
        this._lblDatabaseName.Name = "_lblDatabaseName";
        this._lblDatabaseName.Size = new System.Drawing.Size(112, 13);
        this._lblDatabaseName.TabIndex = 2;
        this._lblDatabaseName.Text = "Database name";
        // 
        // _edtDatabaseName
        // 
        this._edtDatabaseName.Location = new System.Drawing.Point(130, 216);
        this._edtDatabaseName.Name = "_edtDatabaseName";
        this._edtDatabaseName.Properties.ReadOnly = true;
        this._edtDatabaseName.Size = new System.Drawing.Size(244, 20);
        this._edtDatabaseName.TabIndex = 3;
        this._edtDatabaseName.TabStop = false;
        // 
        // _lblCompanyName
        // 
        this._lblCompanyName.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._lblCompanyName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this._lblCompanyName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this._lblCompanyName.Location = new System.Drawing.Point(12, 12);
        this._lblCompanyName.Name = "_lblCompanyName";
        this._lblCompanyName.Size = new System.Drawing.Size(137, 19);
        this._lblCompanyName.TabIndex = 0;
        this._lblCompanyName.Text = "Company name";
        // 
        // _m
        // 
        this._lblMessage.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._lblMessage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this._lblMessage.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this._lblMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this._lblMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this._lblMessage.Location = new System.Drawing.Point(12, 37);
        this._lblMessage.Name = "_m";
        this._lblMessage.Size = new System.Drawing.Size(462, 168);
        this._lblMessage.TabIndex = 1;
        this._lblMessage.Text = "label2";
        // 
        // _btnBackup
        // 
        this._btnBackup.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._btnBackup.Appearance.Options.UseFont = true;
        this._btnBackup.Image = (System.Drawing.Image)resources.GetObject("_btnBackup.Image");
        this._btnBackup.Location = new System.Drawing.Point(197, 325);
        this._btnBackup.Name = "_btnBackup";
        this._btnBackup.Size = new System.Drawing.Size(95, 32);
        this._btnBackup.TabIndex = 11;
        this._btnBackup.Text = "Backup";
        this._btnBackup.Click += new System.EventHandler(this._btnBackup_Click);
        // 
        // _cmdOpenFile
        // 
        this._cmdOpenFile.Image = (System.Drawing.Image)resources.GetObject("_cmdOpenFile.Image");
        this._cmdOpenFile.Location = new System.Drawing.Point(380, 266);
        this._cmdOpenFile.Name = "_cmdOpenFile";
        this._cmdOpenFile.Size = new System.Drawing.Size(78, 24);
        this._cmdOpenFile.TabIndex = 8;
        this._cmdOpenFile.Text = "Open file";
        this._cmdOpenFile.Click += new System.EventHandler(this._cmdOpenFile_Click);
        // 
        // _cmdCancel
        // 
        this._cmdCancel.Image = (System.Drawing.Image)resources.GetObject("_cmdCancel.Image");
        this._cmdCancel.Location = new System.Drawing.Point(380, 410);
        this._cmdCancel.Name = "_cmdCancel";
        this._cmdCancel.Size = new System.Drawing.Size(84, 30);
        this._cmdCancel.TabIndex = 15;
        this._cmdCancel.Text = "Đóng";
        this._cmdCancel.Click += new System.EventHandler(this._cmdCancel_Click);
        // 
        // _prgProcess
        // 
        this._prgProcess.EditValue = 0;
        this._prgProcess.Location = new System.Drawing.Point(63, 383);
        this._prgProcess.Name = "_prgProcess";
        this._prgProcess.Size = new System.Drawing.Size(353, 18);
        this._prgProcess.TabIndex = 13;
        // 
        // _lblStatus
        // 
        this._lblStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this._lblStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this._lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this._lblStatus.Location = new System.Drawing.Point(39, 360);
        this._lblStatus.Name = "iwch";
        this._lblStatus.Size = new System.Drawing.Size(403, 18);
        this._lblStatus.TabIndex = 12;
        this._lblStatus.Text = "labelControl3";
        // 
        // _btnRestore
        // 
        this._btnRestore.Image = ((System.Drawing.Image)(resources.GetObject("_btnRestore.Image")));
        this._btnRestore.Location = new System.Drawing.Point(247, 410);
        this._btnRestore.Name = "iwci";
        this._btnRestore.Size = new System.Drawing.Size(127, 30);
        this._btnRestore.TabIndex = 14;
        this._btnRestore.Text = "Restore";
        this._btnRestore.Visible = false;
        this._btnRestore.Click += new System.EventHandler(this._btnRestore_Click);
        // 
        // _cboDestinationFolder
        // 
        this._cboDestinationFolder.Location = new System.Drawing.Point(130, 294);
        this._cboDestinationFolder.Name = "_cboDestinationFolder";
        this._cboDestinationFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this._cboDestinationFolder.Size = new System.Drawing.Size(244, 20);
        this._cboDestinationFolder.TabIndex = 10;
        // 
        // _lblDestinationFolder
        // 
        this._lblDestinationFolder.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this._lblDestinationFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this._lblDestinationFolder.Location = new System.Drawing.Point(12, 297);
        this._lblDestinationFolder.Name = "_lblDestinationFolder";
        this._lblDestinationFolder.Size = new System.Drawing.Size(112, 13);
        this._lblDestinationFolder.TabIndex = 9;
        this._lblDestinationFolder.Text = "Backup path";
        // 
        // BackupDatabase
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(486, 445);
        this.Controls.Add(this._lblDestinationFolder);
        this.Controls.Add(this._cboDestinationFolder);
        this.Controls.Add(this._btnRestore);
        this.Controls.Add(this._lblStatus);
        this.Controls.Add(this._prgProcess);
        this.Controls.Add(this._lblMessage);
        this.Controls.Add(this._lblCompanyName);
        this.Controls.Add(this._lblDatabaseName);
        this.Controls.Add(this._edtDatabaseName);
        this.Controls.Add(this._lblDatasouceName);
        this.Controls.Add(this._edtDatasourceName);
        this.Controls.Add(this._btnBackup);
        this.Controls.Add(this._lblDestinationPath);
        this.Controls.Add(this._cmdOpenFile);
        this.Controls.Add(this._edtDestinationPath);
        this.Controls.Add(this._cmdCancel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "BackupDatabase";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Sao lưu - phục hồi dữ liệu";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BackupDatabase_FormClosing);
        this.Load += new System.EventHandler(this.BackupDatabase_Load);
        ((System.ComponentModel.ISupportInitialize)(this._edtDestinationPath.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._edtDatasourceName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._edtDatabaseName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._prgProcess.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._cboDestinationFolder.Properties)).EndInit();
        this.ResumeLayout(false);
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl _lblDestinationPath;
    private DevExpress.XtraEditors.SimpleButton _btnBackup;
    private DevExpress.XtraEditors.SimpleButton _cmdOpenFile;
    private DevExpress.XtraEditors.LabelControl _lblDatabaseName;
    private DevExpress.XtraEditors.TextEdit _edtDatabaseName;
    private DevExpress.XtraEditors.LabelControl _lblCompanyName;
    private DevExpress.XtraEditors.LabelControl _lblMessage;
    private DevExpress.XtraEditors.SimpleButton _cmdCancel;
    private DevExpress.XtraEditors.TextEdit _edtDestinationPath;
    private DevExpress.XtraEditors.TextEdit _edtDatasourceName;
    private DevExpress.XtraEditors.LabelControl _lblDatasouceName;
    private DevExpress.XtraEditors.MarqueeProgressBarControl _prgProcess;
    private DevExpress.XtraEditors.LabelControl _lblStatus;
    private DevExpress.XtraEditors.SimpleButton _btnRestore;
    private System.Windows.Forms.OpenFileDialog _openFileDialog;
    private DevExpress.XtraEditors.ComboBoxEdit _cboDestinationFolder;
    private DevExpress.XtraEditors.LabelControl _lblDestinationFolder;
}
