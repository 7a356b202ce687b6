using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Text;
using DevExpress.XtraEditors;

public sealed partial class ReportForm31
{

    private IContainer components;

    private GroupBox groupBoxFilter;

    private LabelControl lblSalesman;

    private SimpleButton btnSearchFrom;

    private LookUpEdit lookUpEditSalesFrom;

    private DevExpress.Utils.ImageCollection imageCollection2;

    private LabelControl lblUntilSales;

    private SimpleButton btnSearchTo;

    private LookUpEdit lookUpEditSalesTo;

    private DateEdit dateEditStart;

    private LabelControl lblStart;

    private LabelControl lblFinish;

    private LabelControl lblPeriod;

    private DateEdit dateEditFinish;

    private ImageListEditor reportList;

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
        components = new Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm31));
        groupBoxFilter = new GroupBox();
        dateEditFinish = new DateEdit();
        lblPeriod = new LabelControl();
        dateEditStart = new DateEdit();
        lblStart = new LabelControl();
        lblFinish = new LabelControl();
        lblUntilSales = new LabelControl();
        btnSearchTo = new SimpleButton();
        lookUpEditSalesTo = new LookUpEdit();
        btnSearchFrom = new SimpleButton();
        lookUpEditSalesFrom = new LookUpEdit();
        lblSalesman = new LabelControl();
        imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
        reportList = new ImageListEditor();
        groupBoxFilter.SuspendLayout();
        ((ISupportInitialize)(this.dateEditFinish.Properties.VistaTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.dateEditFinish.Properties)).BeginInit();
        ((ISupportInitialize)(this.dateEditStart.Properties.VistaTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.dateEditStart.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEditSalesTo.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEditSalesFrom.Properties)).BeginInit();
        ((ISupportInitialize)(this.imageCollection2)).BeginInit();
        base.SuspendLayout();
        // 
        // groupBoxFilter
        // 
        this.groupBoxFilter.Controls.Add(this.dateEditFinish);
        this.groupBoxFilter.Controls.Add(this.lblPeriod);
        this.groupBoxFilter.Controls.Add(this.dateEditStart);
        this.groupBoxFilter.Controls.Add(this.lblStart);
        this.groupBoxFilter.Controls.Add(this.lblFinish);
        this.groupBoxFilter.Controls.Add(this.lblUntilSales);
        this.groupBoxFilter.Controls.Add(this.btnSearchTo);
        this.groupBoxFilter.Controls.Add(this.lookUpEditSalesTo);
        this.groupBoxFilter.Controls.Add(this.btnSearchFrom);
        this.groupBoxFilter.Controls.Add(this.lookUpEditSalesFrom);
        this.groupBoxFilter.Controls.Add(this.lblSalesman);
        this.groupBoxFilter.Location = new System.Drawing.Point(12, 13);
        this.groupBoxFilter.Name = StringTable.GetString(1115079426);
        this.groupBoxFilter.Size = new System.Drawing.Size(435, 313);
        this.groupBoxFilter.TabIndex = 0;
        this.groupBoxFilter.TabStop = false;
        // 
        // dateEditFinish
        // 
        this.dateEditFinish.EditValue = null;
        this.dateEditFinish.Location = new System.Drawing.Point(271, 26);
        this.dateEditFinish.Name = StringTable.GetString(1114686818);
        this.dateEditFinish.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEditFinish.Properties.ValidateOnEnterKey = true;
        this.dateEditFinish.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEditFinish.Size = new System.Drawing.Size(123, 20);
        this.dateEditFinish.TabIndex = 3;
        // 
        // lblPeriod
        // 
        this.lblPeriod.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lblPeriod.Location = new System.Drawing.Point(80, 52);
        this.lblPeriod.Name = StringTable.GetString(1114686790);
        this.lblPeriod.Size = new System.Drawing.Size(343, 13);
        this.lblPeriod.TabIndex = 4;
        this.lblPeriod.Text = StringTable.GetString(1114678098);
        // 
        // dateEditStart
        // 
        this.dateEditStart.EditValue = null;
        this.dateEditStart.Location = new System.Drawing.Point(80, 26);
        this.dateEditStart.Name = StringTable.GetString(1114686740);
        this.dateEditStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEditStart.Properties.ValidateOnEnterKey = true;
        this.dateEditStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEditStart.Size = new System.Drawing.Size(123, 20);
        this.dateEditStart.TabIndex = 1;
        this.dateEditStart.EditValueChanged += new System.EventHandler(this.dateEditStart_EditValueChanged);
        // 
        // lblStart
        // 
        this.lblStart.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblStart.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lblStart.Location = new System.Drawing.Point(7, 29);
        this.lblStart.Name = StringTable.GetString(1114685316);
        this.lblStart.Size = new System.Drawing.Size(70, 13);
        this.lblStart.TabIndex = 0;
        this.lblStart.Text = StringTable.GetString(1114686639);
        // 
        // lblFinish
        // 
        this.lblFinish.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblFinish.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lblFinish.Location = new System.Drawing.Point(234, 29);
        this.lblFinish.Name = StringTable.GetString(1114685431);
        this.lblFinish.Size = new System.Drawing.Size(34, 13);
        this.lblFinish.TabIndex = 2;
        this.lblFinish.Text = StringTable.GetString(1114686796);
        // 
        // lblUntilSales
        // 
        this.lblUntilSales.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblUntilSales.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lblUntilSales.Location = new System.Drawing.Point(234, 88);
        this.lblUntilSales.Name = StringTable.GetString(1114685154);
        this.lblUntilSales.Size = new System.Drawing.Size(34, 13);
        this.lblUntilSales.TabIndex = 8;
        this.lblUntilSales.Text = StringTable.GetString(1114686796);
        // 
        // btnSearchTo
        // 
        this.btnSearchTo.Image = global::iResLib.Properties.Resources.magnifier;
        this.btnSearchTo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnSearchTo.Location = new System.Drawing.Point(397, 84);
        this.btnSearchTo.Name = StringTable.GetString(1115060660);
        this.btnSearchTo.Size = new System.Drawing.Size(26, 23);
        this.btnSearchTo.TabIndex = 10;
        this.btnSearchTo.Click += new System.EventHandler(this.btnSearchTo_Click);
        // 
        // lookUpEditSalesTo
        // 
        this.lookUpEditSalesTo.Location = new System.Drawing.Point(271, 85);
        this.lookUpEditSalesTo.Name = StringTable.GetString(1115036435);
        this.lookUpEditSalesTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEditSalesTo.Properties.NullText = string.Empty;
        this.lookUpEditSalesTo.Size = new System.Drawing.Size(123, 20);
        this.lookUpEditSalesTo.TabIndex = 9;
        // 
        // btnSearchFrom
        // 
        this.btnSearchFrom.Image = iResLib.Properties.Resources.magnifier;
        this.btnSearchFrom.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnSearchFrom.Location = new System.Drawing.Point(206, 84);
        this.btnSearchFrom.Name = StringTable.GetString(1114981073);
        this.btnSearchFrom.Size = new System.Drawing.Size(26, 23);
        this.btnSearchFrom.TabIndex = 7;
        this.btnSearchFrom.Click += new System.EventHandler(this.btnSearchFrom_Click);
        // 
        // lookUpEditSalesFrom
        // 
        this.lookUpEditSalesFrom.Location = new System.Drawing.Point(80, 85);
        this.lookUpEditSalesFrom.Name = StringTable.GetString(1114981058);
        this.lookUpEditSalesFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpEditSalesFrom.Properties.NullText = string.Empty;
        this.lookUpEditSalesFrom.Size = new System.Drawing.Size(123, 20);
        this.lookUpEditSalesFrom.TabIndex = 6;
        this.lookUpEditSalesFrom.EditValueChanged += new System.EventHandler(this.lookUpEditSalesFrom_EditValueChanged);
        // 
        // lblSalesman
        // 
        this.lblSalesman.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblSalesman.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lblSalesman.Location = new System.Drawing.Point(7, 89);
        this.lblSalesman.Name = StringTable.GetString(1114676483);
        this.lblSalesman.Size = new System.Drawing.Size(70, 13);
        this.lblSalesman.TabIndex = 5;
        this.lblSalesman.Text = StringTable.GetString(1114698961);
        // 
        // imageCollection2
        // 
        this.imageCollection2.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.GetString(1114677190))));
        this.imageCollection2.Images.SetKeyName(0, StringTable.GetString(1115092757));
        //
        // reportList
        //
        this.reportList.SetEditEnabled(true);
        this.reportList.SetActionsEnabled(true);
        this.reportList.SetDatabasePath(string.Empty);
        this.reportList.SetOwner(string.Empty);
        this.reportList.Location = new System.Drawing.Point(455, 21);
        this.reportList.Name = StringTable.GetString(1115092792);
        this.reportList.SetSeparator(StringTable.GetString(1114677127));
        this.reportList.Size = new System.Drawing.Size(325, 305);
        this.reportList.SetSelectedFolder(string.Empty);
        this.reportList.SetKind(StringTable.GetString(1114673178));
        this.reportList.TabIndex = 99;
        this.reportList.AddChosenHandler(new System.EventHandler(this.reportList_Chosen));
        this.reportList.AddOpenedHandler(new System.EventHandler(this.reportList_Opened));
        this.reportList.AddEditedHandler(new System.EventHandler(this.reportList_Edited));
        this.reportList.AddCancelledHandler(new System.EventHandler(this.reportList_Cancelled));
        // 
        // ReportForm31
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 351);
        this.Controls.Add(this.reportList);
        this.Controls.Add(this.groupBoxFilter);
        this.Name = StringTable.GetString(1115141663);
        this.Text = StringTable.GetString(1115141688);
        this.Load += new System.EventHandler(this.Form_Load);
        groupBoxFilter.ResumeLayout(false);
        ((ISupportInitialize)(this.dateEditFinish.Properties.VistaTimeProperties)).EndInit();
        ((ISupportInitialize)(this.dateEditFinish.Properties)).EndInit();
        ((ISupportInitialize)(this.dateEditStart.Properties.VistaTimeProperties)).EndInit();
        ((ISupportInitialize)(this.dateEditStart.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEditSalesTo.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEditSalesFrom.Properties)).EndInit();
        ((ISupportInitialize)(this.imageCollection2)).EndInit();
        base.ResumeLayout(false);

    }
}
