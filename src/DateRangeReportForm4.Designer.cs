using System;
using System.Drawing;
using System.ComponentModel;

public sealed partial class DateRangeReportForm4
{
    private System.Windows.Forms.GroupBox grbOptions;
    private DevExpress.XtraEditors.DateEdit dataIniciTime;
    private DevExpress.XtraEditors.DateEdit dataEnddTime;
    private DevExpress.XtraEditors.LabelControl lblDataEnd;
    private DevExpress.XtraEditors.LabelControl lblPeriodoLabel;
    private DevExpress.XtraEditors.LabelControl lblFilialLabel;
    private DevExpress.XtraEditors.LabelControl lblTerminalLabel;
    private DevExpress.XtraEditors.SimpleButton btnSelecFilial;
    private DevExpress.XtraEditors.LookUpEdit lueEquipamento;
    private DevExpress.XtraEditors.SimpleButton btnSelecTerminal;
    private DevExpress.XtraEditors.LookUpEdit lueFilial;
    private DevExpress.XtraEditors.SimpleButton btnSelecPDV;
    private DevExpress.XtraEditors.LookUpEdit luePDV;
    private DevExpress.XtraEditors.LabelControl lblPDV;
    private DevExpress.Utils.ImageCollection imageList1;
    private DevExpress.XtraEditors.LabelControl lblTipo;
    private DevExpress.XtraEditors.LookUpEdit lueTipo;
    private DevExpress.XtraEditors.LookUpEdit lueSistema;
    private DevExpress.XtraEditors.LabelControl lblSistema;
    private ImageListEditor vizReport;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateRangeReportForm4));
        this.grbOptions = new System.Windows.Forms.GroupBox();
        this.lueSistema = new DevExpress.XtraEditors.LookUpEdit();
        this.lblSistema = new DevExpress.XtraEditors.LabelControl();
        this.lueTipo = new DevExpress.XtraEditors.LookUpEdit();
        this.lblTipo = new DevExpress.XtraEditors.LabelControl();
        this.btnSelecPDV = new DevExpress.XtraEditors.SimpleButton();
        this.luePDV = new DevExpress.XtraEditors.LookUpEdit();
        this.lblPDV = new DevExpress.XtraEditors.LabelControl();
        this.btnSelecFilial = new DevExpress.XtraEditors.SimpleButton();
        this.lueEquipamento = new DevExpress.XtraEditors.LookUpEdit();
        this.lblTerminalLabel = new DevExpress.XtraEditors.LabelControl();
        this.lblFilialLabel = new DevExpress.XtraEditors.LabelControl();
        this.btnSelecTerminal = new DevExpress.XtraEditors.SimpleButton();
        this.lueFilial = new DevExpress.XtraEditors.LookUpEdit();
        this.lblDataEnd = new DevExpress.XtraEditors.LabelControl();
        this.dataIniciTime = new DevExpress.XtraEditors.DateEdit();
        this.dataEnddTime = new DevExpress.XtraEditors.DateEdit();
        this.lblPeriodoLabel = new DevExpress.XtraEditors.LabelControl();
        this.imageList1 = new DevExpress.Utils.ImageCollection();
        this.vizReport = new ImageListEditor();
        this.grbOptions.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.lueSistema.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lueTipo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luePDV.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lueEquipamento.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lueFilial.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataIniciTime.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataIniciTime.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataEnddTime.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataEnddTime.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageList1)).BeginInit();
        this.SuspendLayout();
        // 
        // grbOptions
        // 
        this.grbOptions.Controls.Add(this.lueSistema);
        this.grbOptions.Controls.Add(this.lblSistema);
        this.grbOptions.Controls.Add(this.lueTipo);
        this.grbOptions.Controls.Add(this.lblTipo);
        this.grbOptions.Controls.Add(this.btnSelecPDV);
        this.grbOptions.Controls.Add(this.luePDV);
        this.grbOptions.Controls.Add(this.lblPDV);
        this.grbOptions.Controls.Add(this.lblTerminalLabel);
        this.grbOptions.Controls.Add(this.btnSelecFilial);
        this.grbOptions.Controls.Add(this.lueEquipamento);
        this.grbOptions.Controls.Add(this.btnSelecTerminal);
        this.grbOptions.Controls.Add(this.lueFilial);
        this.grbOptions.Controls.Add(this.lblFilialLabel);
        this.grbOptions.Controls.Add(this.dataIniciTime);
        this.grbOptions.Controls.Add(this.dataEnddTime);
        this.grbOptions.Controls.Add(this.lblDataEnd);
        this.grbOptions.Controls.Add(this.lblPeriodoLabel);
        this.grbOptions.Location = new System.Drawing.Point(12, 13);
        this.grbOptions.Name = StringTable.ains(1115079426);
        this.grbOptions.Size = new System.Drawing.Size(435, 306);
        this.grbOptions.TabIndex = 0;
        this.grbOptions.TabStop = false;
        // 
        // lueSistema
        // 
        this.lueSistema.EditValue = string.Empty;
        this.lueSistema.Location = new System.Drawing.Point(81, 130);
        this.lueSistema.Name = StringTable.ains(1114842823);
        this.lueSistema.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lueSistema.Properties.NullText = string.Empty;
        this.lueSistema.Size = new System.Drawing.Size(123, 20);
        this.lueSistema.TabIndex = 16;
        // 
        // lblSistema
        // 
        this.lblSistema.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblSistema.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblSistema.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblSistema.Location = new System.Drawing.Point(8, 133);
        this.lblSistema.Name = StringTable.ains(1114685097);
        this.lblSistema.Size = new System.Drawing.Size(70, 13);
        this.lblSistema.TabIndex = 15;
        this.lblSistema.Text = StringTable.ains(1115089343);
        // 
        // lueTipo
        // 
        this.lueTipo.EditValue = string.Empty;
        this.lueTipo.Location = new System.Drawing.Point(81, 104);
        this.lueTipo.Name = StringTable.ains(1114842778);
        this.lueTipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lueTipo.Properties.NullText = string.Empty;
        this.lueTipo.Size = new System.Drawing.Size(123, 20);
        this.lueTipo.TabIndex = 14;
        // 
        // lblTipo
        // 
        this.lblTipo.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblTipo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblTipo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblTipo.Location = new System.Drawing.Point(8, 107);
        this.lblTipo.Name = StringTable.ains(1114684504);
        this.lblTipo.Size = new System.Drawing.Size(70, 13);
        this.lblTipo.TabIndex = 13;
        this.lblTipo.Text = StringTable.ains(1114842762);
        // 
        // btnSelecPDV
        // 
        this.btnSelecPDV.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092497))));
        this.btnSelecPDV.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnSelecPDV.Location = new System.Drawing.Point(207, 77);
        this.btnSelecPDV.Name = StringTable.ains(1115092536);
        this.btnSelecPDV.Size = new System.Drawing.Size(26, 23);
        this.btnSelecPDV.TabIndex = 12;
        this.btnSelecPDV.Click += new System.EventHandler(this.btnSelecPDV_Click);
        // 
        // luePDV
        // 
        this.luePDV.Location = new System.Drawing.Point(81, 78);
        this.luePDV.Name = StringTable.ains(1115113637);
        this.luePDV.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luePDV.Properties.NullText = string.Empty;
        this.luePDV.Size = new System.Drawing.Size(123, 20);
        this.luePDV.TabIndex = 11;
        // 
        // lblPDV
        // 
        this.lblPDV.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblPDV.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblPDV.Location = new System.Drawing.Point(8, 82);
        this.lblPDV.Name = StringTable.ains(1114676699);
        this.lblPDV.Size = new System.Drawing.Size(70, 13);
        this.lblPDV.TabIndex = 10;
        this.lblPDV.Text = StringTable.ains(1114842844);
        // 
        // btnSelecFilial
        // 
        this.btnSelecFilial.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092681))));
        this.btnSelecFilial.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnSelecFilial.Location = new System.Drawing.Point(401, 51);
        this.btnSelecFilial.Name = StringTable.ains(1115092734);
        this.btnSelecFilial.Size = new System.Drawing.Size(26, 23);
        this.btnSelecFilial.TabIndex = 9;
        this.btnSelecFilial.Click += new System.EventHandler(this.btnSelecFilial_Click);
        // 
        // lueEquipamento
        // 
        this.lueEquipamento.Location = new System.Drawing.Point(272, 52);
        this.lueEquipamento.Name = StringTable.ains(1115092717);
        this.lueEquipamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lueEquipamento.Properties.NullText = string.Empty;
        this.lueEquipamento.Size = new System.Drawing.Size(123, 20);
        this.lueEquipamento.TabIndex = 8;
        // 
        // lblTerminalLabel
        // 
        this.lblTerminalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblTerminalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblTerminalLabel.Location = new System.Drawing.Point(235, 55);
        this.lblTerminalLabel.Name = StringTable.ains(1114685154);
        this.lblTerminalLabel.Size = new System.Drawing.Size(34, 13);
        this.lblTerminalLabel.TabIndex = 7;
        this.lblTerminalLabel.Text = StringTable.ains(1114686796);
        // 
        // lblFilialLabel
        // 
        this.lblFilialLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblFilialLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblFilialLabel.Location = new System.Drawing.Point(8, 56);
        this.lblFilialLabel.Name = StringTable.ains(1114676483);
        this.lblFilialLabel.Size = new System.Drawing.Size(70, 13);
        this.lblFilialLabel.TabIndex = 4;
        this.lblFilialLabel.Text = StringTable.ains(1114699707);
        // 
        // btnSelecTerminal
        // 
        this.btnSelecTerminal.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092634))));
        this.btnSelecTerminal.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnSelecTerminal.Location = new System.Drawing.Point(207, 51);
        this.btnSelecTerminal.Name = StringTable.ains(1115092623);
        this.btnSelecTerminal.Size = new System.Drawing.Size(26, 23);
        this.btnSelecTerminal.TabIndex = 6;
        this.btnSelecTerminal.Click += new System.EventHandler(this.btnSelecTerminal_Click);
        // 
        // lueFilial
        // 
        this.lueFilial.Location = new System.Drawing.Point(81, 52);
        this.lueFilial.Name = StringTable.ains(1115092670);
        this.lueFilial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lueFilial.Properties.NullText = string.Empty;
        this.lueFilial.Size = new System.Drawing.Size(123, 20);
        this.lueFilial.TabIndex = 5;
        this.lueFilial.EditValueChanged += new System.EventHandler(this.lueFilial_EditValueChanged);
        // 
        // lblDataEnd
        // 
        this.lblDataEnd.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblDataEnd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDataEnd.Location = new System.Drawing.Point(8, 29);
        this.lblDataEnd.Name = StringTable.ains(1114685316);
        this.lblDataEnd.Size = new System.Drawing.Size(70, 13);
        this.lblDataEnd.TabIndex = 0;
        this.lblDataEnd.Text = StringTable.ains(1114686639);
        // 
        // dataIniciTime
        // 
        this.dataIniciTime.EditValue = null;
        this.dataIniciTime.Location = new System.Drawing.Point(272, 26);
        this.dataIniciTime.Name = StringTable.ains(1114686818);
        this.dataIniciTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dataIniciTime.Properties.ValidateOnEnterKey = true;
        this.dataIniciTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dataIniciTime.Size = new System.Drawing.Size(123, 20);
        this.dataIniciTime.TabIndex = 3;
        // 
        // dataEnddTime
        // 
        this.dataEnddTime.EditValue = null;
        this.dataEnddTime.Location = new System.Drawing.Point(81, 26);
        this.dataEnddTime.Name = StringTable.ains(1114686740);
        this.dataEnddTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dataEnddTime.Properties.ValidateOnEnterKey = true;
        this.dataEnddTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dataEnddTime.Size = new System.Drawing.Size(123, 20);
        this.dataEnddTime.TabIndex = 1;
        // 
        // lblPeriodoLabel
        // 
        this.lblPeriodoLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblPeriodoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblPeriodoLabel.Location = new System.Drawing.Point(235, 29);
        this.lblPeriodoLabel.Name = StringTable.ains(1114685431);
        this.lblPeriodoLabel.Size = new System.Drawing.Size(34, 13);
        this.lblPeriodoLabel.TabIndex = 2;
        this.lblPeriodoLabel.Text = StringTable.ains(1114686796);
        // 
        // imageList1
        // 
        this.imageList1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.ains(1114677190))));
        this.imageList1.Images.SetKeyName(0, StringTable.ains(1115107289));
        // 
        // vizReport
        // 
        this.vizReport.SetEditEnabled(true);
        this.vizReport.SetActionsEnabled(true);
        this.vizReport.SetDatabasePath(string.Empty);
        this.vizReport.SetOwner(string.Empty);
        this.vizReport.Location = new System.Drawing.Point(453, 20);
        this.vizReport.Name = StringTable.ains(1115092792);
        this.vizReport.SetSeparator(StringTable.ains(1114677127));
        this.vizReport.Size = new System.Drawing.Size(327, 299);
        this.vizReport.SetSelectedFolder(string.Empty);
        this.vizReport.SetKind(StringTable.ains(1114673178));
        this.vizReport.TabIndex = 128;
        this.vizReport.AddChosenHandler(new System.EventHandler(this.vizReport_ImprimirClick));
        this.vizReport.AddOpenedHandler(new System.EventHandler(this.vizReport_EnviarClick));
        this.vizReport.AddEditedHandler(new System.EventHandler(this.vizReport_VisualizarClick));
        this.vizReport.AddCancelledHandler(new System.EventHandler(this.vizReport_CancelarClick));
        // 
        // DateRangeReportForm4
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 340);
        this.Controls.Add(this.vizReport);
        this.Controls.Add(this.grbOptions);
        this.Name = StringTable.ains(1115194549);
        this.Text = StringTable.ains(1115194709);
        this.Load += new System.EventHandler(this.FormMainScreen_Load);
        this.grbOptions.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.lueSistema.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lueTipo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luePDV.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lueEquipamento.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lueFilial.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataIniciTime.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataIniciTime.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataEnddTime.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dataEnddTime.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageList1)).EndInit();
        this.ResumeLayout(false);
    }

}
