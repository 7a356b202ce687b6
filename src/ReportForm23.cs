/*
 * Lets the user pick a date range and an optional register value, then fills a shared DataSet for
 * the report layout chosen in the ImageListEditor. On form load, LoadDefaults sets both dates to
 * the current month, fills the register combo and configures the selector. When the selector
 * raises Chosen, Opened or Edited, the handler reads the selected path and value. RunReport then
 * rebuilds reportData from one of two queries plus a header table. ControlBinder previews, prints
 * or opens the report with that DataSet, so each action only sees the tables of its own run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;
using System.Data.SqlClient;
using System.Data.OleDb;

public sealed class ReportForm23 : XtraForm
{
    private QueryRunner queryRunner;
    private AppDataService dataService;
    private PermissionChecker permissionChecker;
    private PriceCalculator3 priceCalculator;
    private ControlBinder controlBinder;

    /// <summary>
    /// The period bounds feed both the query parameters and the header text. LoadDefaults seeds
    /// them and ReadDates overwrites them from the editors on every run.
    /// </summary>
    private System.DateTime fechaDesde, fechaHasta;

    /// <summary>
    /// The single DataSet passed to every report output. RunReport clears its tables before
    /// refilling it.
    /// </summary>
    private DataSet reportData = new DataSet(StringTable.ains(1114684547));


    private UserSettings userSettings = new UserSettings();

    //VARIABLE LOCAL DEL FORMULARIO
    private string reportOwner = string.Empty;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox grpFiltros;
    private DevExpress.XtraEditors.DateEdit dteHasta;
    private DevExpress.XtraEditors.DateEdit dteDesde;
    private DevExpress.XtraEditors.LabelControl lblDesde;
    private DevExpress.XtraEditors.LabelControl lblHasta;
    private DevExpress.Utils.ImageCollection imageCollection;
    private ImageListEditor ctbReports;
    private DevExpress.XtraEditors.LabelControl lblRegistro;
    private DevExpress.XtraEditors.ComboBoxEdit cboRegistro;

    #region Constructor
    public ReportForm23()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Connection);
        dataService = new AppDataService(ConfigValues.Connection);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Connection);
        controlBinder = new ControlBinder();
        reportOwner = StringTable.ains(1115100480);
        userSettings.Read();
    }
    #endregion Costructor

    #region Metodos del Sistema

    private void LoadDefaults()
    {
        // Both bounds start at the first day of the current month. Adding one month and
        // subtracting one millisecond gives the last instant of the month, e.g. day 30 at
        // 23:59:59.999 for a 30-day month.
        fechaDesde = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        fechaHasta = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        fechaHasta = fechaHasta.AddMonths(1).AddMilliseconds(-1);

        dteDesde.EditValue = fechaDesde;
        dteHasta.EditValue = fechaHasta;

        dataService.FillLfsCombo(cboRegistro);
        // An empty value means no register filter. GetRegisterFilter and LoadQuery both test for
        // the empty string, so this must be set after the combo is filled.
        cboRegistro.EditValue = string.Empty;

        string exportDirectory = AppSettings.GetReportDatabasePath(), des_template = System.Windows.Forms.Application.StartupPath + StringTable.ains(1115147720);

        ctbReports.SetDatabasePath(exportDirectory);
        ctbReports.SetOwner(reportOwner);
        ctbReports.SetSelectedFolder(des_template);

        ctbReports.SetEditEnabled(true);
        ctbReports.SetActionsEnabled(true);
        ctbReports.SetSeparator(AppSettings.ReportFileSuffix);

        // The reload comes after the path, owner, folder and separator are set, so the list is
        // built with them.
        ctbReports.ReloadItems();

        // Either this setting or the license mode below turns off editing and actions. Both checks
        // run after the reload and override the true values set above.
        if (AppSettings.AllowReportListEdit == false)
        {
            ctbReports.SetEditEnabled(false);
            ctbReports.SetActionsEnabled(false);

        }
        if (AppState.CurrentMode == AppState.LicenseLevel.ainf)
        {
            ctbReports.SetEditEnabled(false);
            ctbReports.SetActionsEnabled(false);
        }
        ctbReports.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        ctbReports.MaximumSize = new System.Drawing.Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        ctbReports.MinimumSize = new System.Drawing.Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);

        // The filter group's height follows the selector's height plus an 8-pixel margin.
        grpFiltros.Height = ctbReports.Height + 8;
    }

    private void ReadDates()
    {
        // Reading from the editors picks up any dates the user changed since LoadDefaults.
        fechaDesde = dteDesde.DateTime;
        fechaHasta = dteHasta.DateTime;
    }

    private string BuildQuery()
    {
        // Both query builders join the same document-type codes and register fragment. They differ
        // only in the fixed text around them.
        string desde = DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680130));

        return StringTable.ains(1115100522) + desde + StringTable.ains(1115099696) + DocumentTypes.GetCode(StringTable.ains(1114870323)) + StringTable.ains(1115100118) + GetRegisterFilter() + StringTable.ains(1115100094);
    }

    private string BuildAlternateQuery()
    {
        string desde = DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680130));

        return StringTable.ains(1115099251) + desde + StringTable.ains(1115099396) + DocumentTypes.GetCode(StringTable.ains(1114870323)) + StringTable.ains(1115100118) + GetRegisterFilter() + StringTable.ains(1115102943);
    }

    private string GetRegisterFilter()
    {
        string str = string.Empty;

        // This test must match the one in LoadQuery. The filter text and its parameter are then
        // added together or not at all.
        if (cboRegistro.EditValue.ToString().Equals(string.Empty) == false)
        {
            str = StringTable.ains(1115102960);
        }
        return str;
    }

    private void LoadQuery(string sql)
    {
        System.Data.DataTable table;

        string query = string.Empty;
        query = sql;

        // The parameters follow the same rule as the query text: the register value is bound only
        // when the combo is not empty.
        queryRunner.SetSql(query);
        queryRunner.AddParameter(StringTable.ains(1114687450), fechaDesde);
        queryRunner.AddParameter(StringTable.ains(1114683844), fechaHasta);

        if (cboRegistro.EditValue.ToString().Equals(string.Empty) == false)
        {
            queryRunner.AddParameter(StringTable.ains(1114770714), cboRegistro.EditValue);
        }

        table = null;

        // Any result greater than zero returns without adding a table. The report then receives
        // only the header table that RunReport adds afterwards.
        if (queryRunner.Query(StringTable.ains(1114980466), ref table, true) > 0)
        {
            return;
        }
        //Se Agrega la Tabla Generada
        reportData.Tables.Add(table);
    }

    private void AddHeaderTable()
    {
        System.Data.DataTable table = null;
        EntryTable entries = new EntryTable();

        // Both dates use the same format string, joined by fixed text, to make the period line
        // shown in the header.
        string periodo = StringTable.ains(1114687390) + fechaDesde.ToString(StringTable.ains(1114852590)) + StringTable.ains(1114680792) + fechaHasta.ToString(StringTable.ains(1114852590));

        // The store field comes either from the configured report name or from the cached
        // settings.
        if (AppSettings.UseReportStoreName == true)
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        }
        else
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }

        // With the configured merchant fields, three values are set. The cached branch sets four,
        // including one field the other branch never sets.
        if (AppSettings.UseReportMerchantFields == true)
        {
            entries.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            entries.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            entries.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        }
        else
        {
            entries.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            entries.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            entries.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            entries.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }

        entries.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        entries.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));

        entries.UpdateField(StringTable.ains(1114686718), periodo);

        // The header table is added after any query table, so the query result, when present,
        // comes first in Tables.
        table = entries.GetTable();

        reportData.Tables.Add(table);
    }

    private void RunReport(string kind)
    {
        ReadDates();

        // Clearing first keeps stale tables from an earlier run out of the report. It also avoids
        // adding a second table with the same name, which DataSet rejects.
        reportData.Tables.Clear();

        // The selector's value picks the query. Any other value skips both queries, leaving only
        // the header table.
        if (kind == StringTable.ains(1115102860))
        {
            LoadQuery(BuildQuery()); //Capturar

        }
        else if (kind == StringTable.ains(1115102901))
        {
            LoadQuery(BuildAlternateQuery()); //Capturar
        }

        AddHeaderTable();
    }

    private void ReportForm23_Load(object sender, System.EventArgs e)
    {
        LoadDefaults();
    }

    private void btnCerrar_Click(object sender, System.EventArgs e)
    {
        this.Close();
    }

    private void ctbReports_Cancelled(object sender, System.EventArgs e)
    {
        this.Close();
    }

    private void ctbReports_Edited(object sender, System.EventArgs e)
    {
        // The path is read before RunReport. The three handlers differ only in which ControlBinder
        // output they call.
        string path = ctbReports.GetFullSelectedPath();

        RunReport(ctbReports.GetSelectedValue());

        ControlBinder.ShowReportWindow(path, reportData);
    }

    private void ctbReports_Opened(object sender, System.EventArgs e)
    {
        string path = ctbReports.GetFullSelectedPath();

        RunReport(ctbReports.GetSelectedValue());

        ControlBinder.PrintReport(path, reportData);
    }

    private void ctbReports_Chosen(object sender, System.EventArgs e)
    {
        string path = ctbReports.GetFullSelectedPath();

        RunReport(ctbReports.GetSelectedValue());

        ControlBinder.ShowPreviewWindow(path, reportData);
    }

    private void ctbReports_Load(object sender, System.EventArgs e)
    {

    }
    #endregion Metodos del Sistema

    #region Codigo generado por el Diseñador

    protected override void Dispose(bool disposing)
    {
        // Frees the designer's component container, which includes the image collection created
        // with it.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The empty path, owner and folder set here for the selector are replaced in LoadDefaults. The
    /// selector's event handlers are wired here.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm23));
        this.grpFiltros = new System.Windows.Forms.GroupBox();
        this.lblRegistro = new DevExpress.XtraEditors.LabelControl();
        this.cboRegistro = new DevExpress.XtraEditors.ComboBoxEdit();
        this.dteHasta = new DevExpress.XtraEditors.DateEdit();
        this.dteDesde = new DevExpress.XtraEditors.DateEdit();
        this.lblDesde = new DevExpress.XtraEditors.LabelControl();
        this.lblHasta = new DevExpress.XtraEditors.LabelControl();
        this.ctbReports = new ImageListEditor();
        this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
        this.grpFiltros.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cboRegistro.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteHasta.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteHasta.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteDesde.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteDesde.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
        this.SuspendLayout();
        // 
        // grpFiltros
        // 
        this.grpFiltros.Controls.Add(this.lblRegistro);
        this.grpFiltros.Controls.Add(this.cboRegistro);
        this.grpFiltros.Controls.Add(this.dteHasta);
        this.grpFiltros.Controls.Add(this.dteDesde);
        this.grpFiltros.Controls.Add(this.lblDesde);
        this.grpFiltros.Controls.Add(this.lblHasta);
        this.grpFiltros.Location = new System.Drawing.Point(12, 13);
        this.grpFiltros.Name = StringTable.ains(1115079426);
        this.grpFiltros.Size = new System.Drawing.Size(435, 312);
        this.grpFiltros.TabIndex = 74;
        this.grpFiltros.TabStop = false;
        // 
        // lblRegistro
        // 
        this.lblRegistro.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblRegistro.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblRegistro.Location = new System.Drawing.Point(7, 53);
        this.lblRegistro.Name = StringTable.ains(1114778928);
        this.lblRegistro.Size = new System.Drawing.Size(70, 13);
        this.lblRegistro.TabIndex = 74;
        this.lblRegistro.Text = StringTable.ains(1115103070);
        // 
        // cboRegistro
        // 
        this.cboRegistro.Location = new System.Drawing.Point(80, 50);
        this.cboRegistro.Name = StringTable.ains(1114700666);
        this.cboRegistro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboRegistro.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboRegistro.Size = new System.Drawing.Size(123, 20);
        this.cboRegistro.TabIndex = 75;
        // 
        // dteHasta
        // 
        this.dteHasta.EditValue = null;
        this.dteHasta.Location = new System.Drawing.Point(271, 24);
        this.dteHasta.Name = StringTable.ains(1114686818);
        this.dteHasta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dteHasta.Properties.ValidateOnEnterKey = true;
        this.dteHasta.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dteHasta.Size = new System.Drawing.Size(123, 20);
        this.dteHasta.TabIndex = 71;
        // 
        // dteDesde
        // 
        this.dteDesde.EditValue = null;
        this.dteDesde.Location = new System.Drawing.Point(80, 24);
        this.dteDesde.Name = StringTable.ains(1114686740);
        this.dteDesde.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dteDesde.Properties.ValidateOnEnterKey = true;
        this.dteDesde.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dteDesde.Size = new System.Drawing.Size(123, 20);
        this.dteDesde.TabIndex = 70;
        // 
        // lblDesde
        // 
        this.lblDesde.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblDesde.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDesde.Location = new System.Drawing.Point(7, 27);
        this.lblDesde.Name = StringTable.ains(1114685316);
        this.lblDesde.Size = new System.Drawing.Size(70, 13);
        this.lblDesde.TabIndex = 72;
        this.lblDesde.Text = StringTable.ains(1114686639);
        // 
        // lblHasta
        // 
        this.lblHasta.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblHasta.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblHasta.Location = new System.Drawing.Point(218, 27);
        this.lblHasta.Name = StringTable.ains(1114685431);
        this.lblHasta.Size = new System.Drawing.Size(34, 13);
        this.lblHasta.TabIndex = 73;
        this.lblHasta.Text = StringTable.ains(1114686796);
        // 
        // ctbReports
        // 
        this.ctbReports.SetEditEnabled(true);
        this.ctbReports.SetActionsEnabled(true);
        this.ctbReports.SetDatabasePath(string.Empty);
        this.ctbReports.SetOwner(string.Empty);
        this.ctbReports.Location = new System.Drawing.Point(453, 21);
        this.ctbReports.Name = StringTable.ains(1115092792);
        this.ctbReports.SetSeparator(StringTable.ains(1114677127));
        this.ctbReports.Size = new System.Drawing.Size(327, 304);
        this.ctbReports.SetSelectedFolder(string.Empty);
        this.ctbReports.SetKind(StringTable.ains(1114673178));
        this.ctbReports.TabIndex = 130;
        this.ctbReports.AddChosenHandler(new System.EventHandler(this.ctbReports_Chosen));
        this.ctbReports.AddOpenedHandler(new System.EventHandler(this.ctbReports_Opened));
        this.ctbReports.AddEditedHandler(new System.EventHandler(this.ctbReports_Edited));
        this.ctbReports.AddCancelledHandler(new System.EventHandler(this.ctbReports_Cancelled));
        this.ctbReports.Load += new System.EventHandler(this.ctbReports_Load);
        // 
        // imageCollection
        // 
        this.imageCollection.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.ains(1114677190))));
        this.imageCollection.Images.SetKeyName(0, StringTable.ains(1115092757));
        // 
        // ReportForm23
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 351);
        this.Controls.Add(this.ctbReports);
        this.Controls.Add(this.grpFiltros);
        this.Name = StringTable.ains(1115103053);
        this.Text = StringTable.ains(1115103081);
        this.Load += new System.EventHandler(this.ReportForm23_Load);
        this.grpFiltros.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.cboRegistro.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteHasta.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteHasta.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteDesde.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteDesde.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion Codigo generado por el Diseñador

}
