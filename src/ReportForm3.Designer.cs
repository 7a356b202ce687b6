#pragma warning disable 0108
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

public sealed partial class ReportForm3 : DevExpress.XtraEditors.XtraForm
{
    
    private System.ComponentModel.IContainer components;
    
    private DevExpress.XtraEditors.LabelControl labelControl1;
    
    private DevExpress.XtraEditors.ComboBoxEdit cboStatus;
    
    private System.Windows.Forms.GroupBox groupBox1;
    
    private DevExpress.XtraEditors.DateEdit dEnd;
    
    private DevExpress.XtraEditors.DateEdit dStart;
    
    private DevExpress.XtraEditors.LabelControl label11;
    
    private DevExpress.XtraEditors.LabelControl label13;
    
    private DevExpress.XtraEditors.LabelControl label12;
    
    private DevExpress.XtraEditors.LabelControl label5;
    
    private DevExpress.XtraEditors.TextEdit txRMasterShiftID;
    
    private DevExpress.XtraEditors.SimpleButton butSearchRMasterShiftID;
    
    private DevExpress.XtraEditors.SimpleButton butRResetMasterShiftID;
    
    private DevExpress.XtraEditors.LabelControl label9;
    
    private DevExpress.XtraEditors.LabelControl label10;
    
    private DevExpress.XtraEditors.SimpleButton butSearchByUser;
    
    private DevExpress.XtraEditors.LookUpEdit cboRCashier;
    
    private DevExpress.XtraEditors.LookUpEdit cboRUser;
    
    private DevExpress.XtraEditors.TextEdit txBefInsufficientNetAmount;
    
    private DevExpress.XtraEditors.LabelControl labelControl3;
    
    private DevExpress.XtraEditors.ComboBoxEdit cboStore;
    
    private DevExpress.Utils.ImageCollection imageCollection1;
    
    private DevExpress.XtraEditors.LabelControl labelControl2;
    
    private DevExpress.XtraEditors.ComboBoxEdit cboDateOption;
    
    private ImageListEditor reportViewer1;
    
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if ((disposing && (this.components != null)))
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
        this.components = new System.ComponentModel.Container();
        DevExpress.XtraEditors.SimpleButton simpleButton1;
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm3));
        this.txBefInsufficientNetAmount = new DevExpress.XtraEditors.TextEdit();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.cboStatus = new DevExpress.XtraEditors.ComboBoxEdit();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
        this.cboDateOption = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
        this.cboStore = new DevExpress.XtraEditors.ComboBoxEdit();
        this.label10 = new DevExpress.XtraEditors.LabelControl();
        this.butSearchByUser = new DevExpress.XtraEditors.SimpleButton();
        this.cboRCashier = new DevExpress.XtraEditors.LookUpEdit();
        this.cboRUser = new DevExpress.XtraEditors.LookUpEdit();
        this.butRResetMasterShiftID = new DevExpress.XtraEditors.SimpleButton();
        this.label9 = new DevExpress.XtraEditors.LabelControl();
        this.butSearchRMasterShiftID = new DevExpress.XtraEditors.SimpleButton();
        this.txRMasterShiftID = new DevExpress.XtraEditors.TextEdit();
        this.label12 = new DevExpress.XtraEditors.LabelControl();
        this.label5 = new DevExpress.XtraEditors.LabelControl();
        this.dEnd = new DevExpress.XtraEditors.DateEdit();
        this.dStart = new DevExpress.XtraEditors.DateEdit();
        this.label11 = new DevExpress.XtraEditors.LabelControl();
        this.label13 = new DevExpress.XtraEditors.LabelControl();
        this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
        this.reportViewer1 = new ImageListEditor();
        simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.txBefInsufficientNetAmount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboStatus.Properties)).BeginInit();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cboDateOption.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboStore.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboRCashier.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboRUser.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txRMasterShiftID.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dEnd.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dEnd.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dStart.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dStart.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
        this.SuspendLayout();
        // 
        // simpleButton1
        // 
        simpleButton1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114980906))));
        simpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        simpleButton1.Location = new System.Drawing.Point(206, 73);
        simpleButton1.Name = StringTable.ains(1114981073);
        simpleButton1.Size = new System.Drawing.Size(26, 23);
        simpleButton1.TabIndex = 12;
        simpleButton1.Click += new System.EventHandler(this.butSearchUser_Click);
        // 
        // txBefInsufficientNetAmount
        // 
        this.txBefInsufficientNetAmount.Location = new System.Drawing.Point(271, 49);
        this.txBefInsufficientNetAmount.Name = StringTable.ains(1115089281);
        this.txBefInsufficientNetAmount.Size = new System.Drawing.Size(123, 20);
        this.txBefInsufficientNetAmount.TabIndex = 8;
        // 
        // labelControl1
        // 
        this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl1.Location = new System.Drawing.Point(7, 103);
        this.labelControl1.Name = StringTable.ains(1114686650);
        this.labelControl1.Size = new System.Drawing.Size(70, 13);
        this.labelControl1.TabIndex = 16;
        this.labelControl1.Text = StringTable.ains(1114642706);
        // 
        // cboStatus
        // 
        this.cboStatus.Location = new System.Drawing.Point(80, 100);
        this.cboStatus.Name = StringTable.ains(1114642689);
        this.cboStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboStatus.Size = new System.Drawing.Size(123, 20);
        this.cboStatus.TabIndex = 17;
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.labelControl2);
        this.groupBox1.Controls.Add(this.cboDateOption);
        this.groupBox1.Controls.Add(this.labelControl3);
        this.groupBox1.Controls.Add(this.cboStore);
        this.groupBox1.Controls.Add(this.label10);
        this.groupBox1.Controls.Add(this.butSearchByUser);
        this.groupBox1.Controls.Add(this.cboRCashier);
        this.groupBox1.Controls.Add(simpleButton1);
        this.groupBox1.Controls.Add(this.cboRUser);
        this.groupBox1.Controls.Add(this.butRResetMasterShiftID);
        this.groupBox1.Controls.Add(this.label9);
        this.groupBox1.Controls.Add(this.txBefInsufficientNetAmount);
        this.groupBox1.Controls.Add(this.butSearchRMasterShiftID);
        this.groupBox1.Controls.Add(this.txRMasterShiftID);
        this.groupBox1.Controls.Add(this.label12);
        this.groupBox1.Controls.Add(this.label5);
        this.groupBox1.Controls.Add(this.dEnd);
        this.groupBox1.Controls.Add(this.dStart);
        this.groupBox1.Controls.Add(this.label11);
        this.groupBox1.Controls.Add(this.label13);
        this.groupBox1.Controls.Add(this.labelControl1);
        this.groupBox1.Controls.Add(this.cboStatus);
        this.groupBox1.Location = new System.Drawing.Point(12, 13);
        this.groupBox1.Name = StringTable.ains(1115079426);
        this.groupBox1.Size = new System.Drawing.Size(435, 313);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        // 
        // labelControl2
        // 
        this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl2.Location = new System.Drawing.Point(7, 129);
        this.labelControl2.Name = StringTable.ains(1114676699);
        this.labelControl2.Size = new System.Drawing.Size(70, 13);
        this.labelControl2.TabIndex = 18;
        this.labelControl2.Text = StringTable.ains(1115036530);
        // 
        // cboDateOption
        // 
        this.cboDateOption.Location = new System.Drawing.Point(80, 126);
        this.cboDateOption.Name = StringTable.ains(1115036515);
        this.cboDateOption.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboDateOption.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboDateOption.Size = new System.Drawing.Size(123, 20);
        this.cboDateOption.TabIndex = 19;
        // 
        // labelControl3
        // 
        this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl3.Location = new System.Drawing.Point(7, 155);
        this.labelControl3.Name = StringTable.ains(1114777795);
        this.labelControl3.Size = new System.Drawing.Size(70, 13);
        this.labelControl3.TabIndex = 20;
        this.labelControl3.Text = StringTable.ains(1114699881);
        // 
        // cboStore
        // 
        this.cboStore.Location = new System.Drawing.Point(80, 152);
        this.cboStore.Name = StringTable.ains(1115092573);
        this.cboStore.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboStore.Size = new System.Drawing.Size(123, 20);
        this.cboStore.TabIndex = 21;
        // 
        // label10
        // 
        this.label10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.label10.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.label10.Location = new System.Drawing.Point(234, 77);
        this.label10.Name = StringTable.ains(1114685154);
        this.label10.Size = new System.Drawing.Size(34, 13);
        this.label10.TabIndex = 13;
        this.label10.Text = StringTable.ains(1114686796);
        // 
        // butSearchByUser
        // 
        this.butSearchByUser.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092681))));
        this.butSearchByUser.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.butSearchByUser.Location = new System.Drawing.Point(397, 73);
        this.butSearchByUser.Name = StringTable.ains(1115092734);
        this.butSearchByUser.Size = new System.Drawing.Size(26, 23);
        this.butSearchByUser.TabIndex = 15;
        this.butSearchByUser.Click += new System.EventHandler(this.butSearchByCashDesk_Click);
        // 
        // cboRCashier
        // 
        this.cboRCashier.Location = new System.Drawing.Point(271, 74);
        this.cboRCashier.Name = StringTable.ains(1115036435);
        this.cboRCashier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboRCashier.Properties.NullText = "";
        this.cboRCashier.Size = new System.Drawing.Size(123, 20);
        this.cboRCashier.TabIndex = 14;
        // 
        // cboRUser
        // 
        this.cboRUser.Location = new System.Drawing.Point(80, 74);
        this.cboRUser.Name = StringTable.ains(1114981058);
        this.cboRUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboRUser.Properties.NullText = "";
        this.cboRUser.Size = new System.Drawing.Size(123, 20);
        this.cboRUser.TabIndex = 11;
        this.cboRUser.EditValueChanged += new System.EventHandler(this.txUserName_EditValueChanged);
        // 
        // butRResetMasterShiftID
        // 
        this.butRResetMasterShiftID.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092651))));
        this.butRResetMasterShiftID.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.butRResetMasterShiftID.Location = new System.Drawing.Point(397, 48);
        this.butRResetMasterShiftID.Name = StringTable.ains(1115092817);
        this.butRResetMasterShiftID.Size = new System.Drawing.Size(26, 23);
        this.butRResetMasterShiftID.TabIndex = 9;
        this.butRResetMasterShiftID.Click += new System.EventHandler(this.butCResetCashDesk_Click);
        // 
        // label9
        // 
        this.label9.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.label9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.label9.Location = new System.Drawing.Point(234, 52);
        this.label9.Name = StringTable.ains(1114685097);
        this.label9.Size = new System.Drawing.Size(34, 13);
        this.label9.TabIndex = 7;
        this.label9.Text = StringTable.ains(1114686796);
        // 
        // butSearchRMasterShiftID
        // 
        this.butSearchRMasterShiftID.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092801))));
        this.butSearchRMasterShiftID.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.butSearchRMasterShiftID.Location = new System.Drawing.Point(206, 48);
        this.butSearchRMasterShiftID.Name = StringTable.ains(1115092855);
        this.butSearchRMasterShiftID.Size = new System.Drawing.Size(26, 23);
        this.butSearchRMasterShiftID.TabIndex = 6;
        this.butSearchRMasterShiftID.Click += new System.EventHandler(this.butRResetMasterShiftID_Click);
        // 
        // txRMasterShiftID
        // 
        this.txRMasterShiftID.Location = new System.Drawing.Point(80, 49);
        this.txRMasterShiftID.Name = StringTable.ains(1115092839);
        this.txRMasterShiftID.Size = new System.Drawing.Size(123, 20);
        this.txRMasterShiftID.TabIndex = 5;
        this.txRMasterShiftID.EditValueChanged += new System.EventHandler(this.txRResetMasterShiftID_EditValueChanged);
        // 
        // label12
        // 
        this.label12.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.label12.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.label12.Location = new System.Drawing.Point(7, 52);
        this.label12.Name = StringTable.ains(1114684504);
        this.label12.Size = new System.Drawing.Size(70, 13);
        this.label12.TabIndex = 4;
        this.label12.Text = StringTable.ains(1114700705);
        // 
        // label5
        // 
        this.label5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.label5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.label5.Location = new System.Drawing.Point(7, 78);
        this.label5.Name = StringTable.ains(1114676483);
        this.label5.Size = new System.Drawing.Size(70, 13);
        this.label5.TabIndex = 10;
        this.label5.Text = StringTable.ains(1114698961);
        // 
        // dEnd
        // 
        this.dEnd.EditValue = null;
        this.dEnd.Location = new System.Drawing.Point(271, 24);
        this.dEnd.Name = StringTable.ains(1114686818);
        this.dEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dEnd.Properties.ValidateOnEnterKey = true;
        this.dEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dEnd.Size = new System.Drawing.Size(123, 20);
        this.dEnd.TabIndex = 3;
        // 
        // dStart
        // 
        this.dStart.EditValue = null;
        this.dStart.Location = new System.Drawing.Point(80, 24);
        this.dStart.Name = StringTable.ains(1114686740);
        this.dStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dStart.Properties.ValidateOnEnterKey = true;
        this.dStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dStart.Size = new System.Drawing.Size(123, 20);
        this.dStart.TabIndex = 1;
        // 
        // label11
        // 
        this.label11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.label11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.label11.Location = new System.Drawing.Point(7, 27);
        this.label11.Name = StringTable.ains(1114685316);
        this.label11.Size = new System.Drawing.Size(70, 13);
        this.label11.TabIndex = 0;
        this.label11.Text = StringTable.ains(1114686639);
        // 
        // label13
        // 
        this.label13.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.label13.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.label13.Location = new System.Drawing.Point(234, 27);
        this.label13.Name = StringTable.ains(1114685431);
        this.label13.Size = new System.Drawing.Size(34, 13);
        this.label13.TabIndex = 2;
        this.label13.Text = StringTable.ains(1114686796);
        // 
        // imageCollection1
        // 
        this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.ains(1114677190))));
        this.imageCollection1.Images.SetKeyName(0, StringTable.ains(1115092757));
        // 
        // reportViewer1
        // 
        this.reportViewer1.SetEditEnabled(true);
        this.reportViewer1.SetActionsEnabled(true);
        this.reportViewer1.SetDatabasePath(string.Empty);
        this.reportViewer1.SetOwner(string.Empty);
        this.reportViewer1.Location = new System.Drawing.Point(453, 20);
        this.reportViewer1.Name = StringTable.ains(1115092792);
        this.reportViewer1.SetSeparator(StringTable.ains(1114677127));
        this.reportViewer1.Size = new System.Drawing.Size(327, 306);
        this.reportViewer1.SetSelectedFolder(string.Empty);
        this.reportViewer1.SetKind(StringTable.ains(1114673178));
        this.reportViewer1.TabIndex = 1;
        this.reportViewer1.AddChosenHandler(new System.EventHandler(this.reportViewer1_Chosen));
        this.reportViewer1.AddOpenedHandler(new System.EventHandler(this.reportViewer1_Opened));
        this.reportViewer1.AddEditedHandler(new System.EventHandler(this.reportViewer1_Edited));
        this.reportViewer1.AddCancelledHandler(new System.EventHandler(this.reportViewer1_Cancelled));
        // 
        // ReportForm3
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 351);
        this.Controls.Add(this.reportViewer1);
        this.Controls.Add(this.groupBox1);
        this.Name = StringTable.ains(1115036418);
        this.Text = StringTable.ains(1115036461);
        this.Load += new System.EventHandler(this.FormLoad);
        ((System.ComponentModel.ISupportInitialize)(this.txBefInsufficientNetAmount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboStatus.Properties)).EndInit();
        this.groupBox1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.cboDateOption.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboStore.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboRCashier.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboRUser.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txRMasterShiftID.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dEnd.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dEnd.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dStart.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dStart.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion
}
#pragma warning restore 0108
