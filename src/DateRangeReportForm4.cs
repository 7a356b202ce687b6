/*
 * Runs a date-range report form. On load it fills the period editors with the current month, sets
 * up the lookup filters and configures the vizReport selector from application settings. When the
 * selector raises an action, Efetuar copies the period into DateStart and DateEnd and empties the
 * shared reportData set. It then builds SQL for the chosen report from fixed text plus filter
 * fragments from CarregarConsulta, runs it with every filter value as a parameter, and appends a
 * header table from CarregarFluxoCaixa. The handler passes the filled set and the selected report
 * file path to ControlBinder to show, print or preview.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

public sealed partial class DateRangeReportForm4 : XtraForm
{
    
    /// <summary>
    /// Stays null unless something assigns it; Dispose checks for null before disposing it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Shared by every report run: Efetuar clears its tables, then adds the query result (when the
    /// query succeeds) and the header table, in that order.
    /// </summary>
    private System.Data.DataSet reportData = new System.Data.DataSet(StringTable.ains(1114684547));
    private QueryRunner DatabaseBanco;
    private AppDataService LoadComboBox;
    private PermissionChecker Subs;
    private UserSettings exportarExcel = new UserSettings();
    private ControlBinder comboboxEdit;
    /// <summary>
    /// Period bounds, set on load and refreshed from the editors by CarregarDataTerminal; used as
    /// query parameters and in the header's period text.
    /// </summary>
    private DateTime DateStart;
    private DateTime DateEnd;
    private PriceCalculator3 ArquivoXML;
    private string AppName = string.Empty;
    

    /// <summary>
    /// Builds the controls first, then creates the helpers, all on the same
    /// ConfigValues.Connection.
    /// </summary>
    public DateRangeReportForm4()
    {
        InitializeComponent();

        DatabaseBanco = new QueryRunner(ConfigValues.Connection);
        LoadComboBox = new AppDataService(ConfigValues.Connection);
        Subs = new PermissionChecker();
        ArquivoXML = new PriceCalculator3(ConfigValues.Connection);
        comboboxEdit = new ControlBinder();
        
        // Later passed to vizReport as its owner in FormMainScreen_Load.
        AppName = StringTable.ains(1115125346);
        exportarExcel.Read();
    }

    /// <summary>
    /// Wired to the form's Load event, so the lookups and selector are ready before any report
    /// action can fire.
    /// </summary>
    private void FormMainScreen_Load(object sender, EventArgs e)
    {
        
        // First day of the current month at midnight; DateEnd goes one month forward and back one
        // millisecond, so in a 30-day month it ends on day 30 at 23:59:59.999.
        DateStart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        DateEnd = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        DateEnd = DateEnd.AddMonths(1).AddMilliseconds(-1);

        // The left editor, dataEnddTime, holds the start date and the right one, dataIniciTime,
        // holds the end; CarregarDataTerminal reads them back the same way.
        dataEnddTime.EditValue = DateStart;
        dataIniciTime.EditValue = DateEnd;

        // lueFilial and lueEquipamento are set up as a pair; the EditValueChanged handler keeps
        // lueEquipamento following lueFilial.
        LoadComboBox.SetupLookUpPair(lueFilial, lueEquipamento, StringTable.ains(1114699693));
        LoadComboBox.SetupLookUpFiltered(luePDV, StringTable.ains(1114840329));
        LoadComboBox.SetupLookUp(lueTipo);
        LoadComboBox.SetupLookUpAlt(lueSistema);

        lueTipo.EditValue = String.Empty;
        

        // The selector is configured before ReloadItems, so the item list is loaded with these
        // path, owner, folder and suffix values.
        string databasePath = AppSettings.GetReportDatabasePath();
        string reportFolder = Application.StartupPath + StringTable.ains(1115147720);

        vizReport.SetDatabasePath(databasePath);
        vizReport.SetOwner(AppName);
        vizReport.SetSelectedFolder(reportFolder);
        vizReport.SetEditEnabled(true);
        vizReport.SetActionsEnabled(true);
        vizReport.SetSeparator(AppSettings.ReportFileSuffix);
        vizReport.ReloadItems();

        // Editing and actions are first enabled, then turned off when list editing is not allowed;
        // either check alone is enough to disable them.
        if (!AppSettings.AllowReportListEdit)
        {
            vizReport.SetEditEnabled(false);
            vizReport.SetActionsEnabled(false);
        }

        if (AppState.CurrentMode == AppState.LicenseLevel.Cliente)
        {
            vizReport.SetEditEnabled(false);
            vizReport.SetActionsEnabled(false);
        }

        vizReport.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        vizReport.MaximumSize = new Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        vizReport.MinimumSize = new Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);
        // The options group is resized to follow the selector, which may be held between the
        // configured minimum and maximum sizes.
        grbOptions.Height = vizReport.Height + 8;
    }

    /// <summary>
    /// Must run before building or running a query, because the SQL parameters and header period
    /// read DateStart and DateEnd, not the editors.
    /// </summary>
    private void CarregarDataTerminal()
    {
        DateStart = dataEnddTime.DateTime;
        DateEnd = dataIniciTime.DateTime;
    }

    /// <summary>
    /// Each of the four report builders joins fixed text with two CarregarConsulta fragments. The
    /// first uses one alias and two document codes joined by a separator; the second uses another
    /// alias and a single code. The builders differ only in their fixed pieces.
    /// </summary>
    private string CarregarRelatorioFilial()
    {
        return
              StringTable.ains(1115125267)
            + StringTable.ains(1115125420)
            + CarregarConsulta(
                 StringTable.ains(1114743747),
                 DocumentTypes.GetCode(StringTable.ains(1114680130))
               + StringTable.ains(1114675228)
               + DocumentTypes.GetCode(StringTable.ains(1114680081))
              )
            + StringTable.ains(1115124789)
            + StringTable.ains(1114683342)
            + StringTable.ains(1115124864)
            + CarregarConsulta(
                  StringTable.ains(1115153126),
                  DocumentTypes.GetCode(StringTable.ains(1114870323))
               )
            + StringTable.ains(1115124789)
            + StringTable.ains(1115143115)
            + StringTable.ains(1115124238)
            + StringTable.ains(1115124439);
    }

    private string CarregarRelatorioEquipamento()
    {
        return
              StringTable.ains(1115126710)
            + StringTable.ains(1115125955)
            + CarregarConsulta(
                 StringTable.ains(1114743747),
                 DocumentTypes.GetCode(StringTable.ains(1114680130))
               + StringTable.ains(1114675228)
               + DocumentTypes.GetCode(StringTable.ains(1114680081))
              )
            + StringTable.ains(1115194950)
            + StringTable.ains(1114683342)
            + StringTable.ains(1115194914)
            + CarregarConsulta(
                  StringTable.ains(1115153126),
                  DocumentTypes.GetCode(StringTable.ains(1114870323))
               )
            + StringTable.ains(1115194457)
            + StringTable.ains(1115143115)
            + StringTable.ains(1115194375)
            + StringTable.ains(1115126674);
    }

    private string CarregarRelatorioPDV()
    {
        return
              StringTable.ains(1115127497)
            + StringTable.ains(1115127572)
            + CarregarConsulta(
                 StringTable.ains(1114743747),
                 DocumentTypes.GetCode(StringTable.ains(1114680130))
               + StringTable.ains(1114675228)
               + DocumentTypes.GetCode(StringTable.ains(1114680081))
              )
            + StringTable.ains(1115126926)
            + StringTable.ains(1114683342)
            + StringTable.ains(1115127099)
            + CarregarConsulta(
                  StringTable.ains(1115153126),
                  DocumentTypes.GetCode(StringTable.ains(1114870323))
               )
            + StringTable.ains(1115126441)
            + StringTable.ains(1115143115)
            + StringTable.ains(1115126744)
            + StringTable.ains(1115126674);
    }

    private string CarregarRelatorioGeral()
    {
        return
              StringTable.ains(1115124464)
            + StringTable.ains(1115124508)
            + CarregarConsulta(
                 StringTable.ains(1114743747),
                 DocumentTypes.GetCode(StringTable.ains(1114680130))
               + StringTable.ains(1114675228)
               + DocumentTypes.GetCode(StringTable.ains(1114680081))
              )
            + StringTable.ains(1115123938)
            + StringTable.ains(1114683342)
            + StringTable.ains(1115123884)
            + CarregarConsulta(
                  StringTable.ains(1115153126),
                  DocumentTypes.GetCode(StringTable.ains(1114870323))
               )
            + StringTable.ains(1115123938)
            + StringTable.ains(1115143115)
            + StringTable.ains(1115127350)
            + StringTable.ains(1115124439);
    }


    /// <summary>
    /// Builds the WHERE-style filter text for one table alias. The base condition with ArgCompare
    /// is always present. Each further condition is added only when its lookup shows non-blank
    /// text, so empty filters add nothing.
    /// </summary>
    private string CarregarConsulta(string argQueyr, string ArgCompare)
    {
        string sql = string.Empty;

        sql += StringTable.ains(1114665876) + argQueyr + StringTable.ains(1115106966) + ArgCompare + StringTable.ains(1115088555);

        // Uses a non-short-circuit &, so both texts are read; the condition is added only when
        // both the filial and equipamento lookups are filled.
        if (!lueFilial.Text.Trim().Equals(String.Empty) & !lueEquipamento.Text.Trim().Equals(String.Empty))
        {
            sql += StringTable.ains(1114665876) + argQueyr + StringTable.ains(1115106951);
        }

        if (!luePDV.Text.Trim().Equals(String.Empty))
        {
            // The PDV condition refers to the alias four times, unlike the tipo and sistema
            // fragments below, which do not use the alias.
            sql += StringTable.ains(1114665876) + argQueyr + StringTable.ains(1115114260) + argQueyr + StringTable.ains(1115114292) + argQueyr + StringTable.ains(1115114453) + argQueyr + StringTable.ains(1115114486);
        }

        if (!lueTipo.Text.Trim().Equals(String.Empty))
        {
            sql += StringTable.ains(1115123340);
        }

        if (!lueSistema.Text.Trim().Equals(String.Empty))
        {
            sql += StringTable.ains(1115123365);
        }

        return sql;
    }

    /// <summary>
    /// Runs the SQL with all seven parameters bound every time, whether or not a filter fragment
    /// uses them. When Query returns a value above zero, no data table is added and reportData
    /// holds only the header table added later.
    /// </summary>
    private void CarregarDadosRelatorio(string argSql)
    {
        DataTable DB = null;
        string sql = string.Empty;

        sql = argSql;
        DatabaseBanco.SetSql(sql);
        DatabaseBanco.AddParameter(StringTable.ains(1114687450), DateStart);
        DatabaseBanco.AddParameter(StringTable.ains(1114683844), DateEnd);
        DatabaseBanco.AddParameter(StringTable.ains(1115087926), lueFilial.EditValue);
        DatabaseBanco.AddParameter(StringTable.ains(1115087908), lueEquipamento.EditValue);
        DatabaseBanco.AddParameter(StringTable.ains(1115114428), luePDV.EditValue);
        DatabaseBanco.AddParameter(StringTable.ains(1115123568), lueTipo.EditValue);
        DatabaseBanco.AddParameter(StringTable.ains(1115123563), lueSistema.EditValue);

        DB = null;

        if (DatabaseBanco.Query(StringTable.ains(1114980466), ref DB, true) > 0)
        {
            return;
        }

        reportData.Tables.Add(DB);
    }

    /// <summary>
    /// Builds the header table of report fields. The period text is the start and end dates in the
    /// same format. Each field value comes from AppSettings when its switch is on, otherwise from
    /// AppSettingsCache.
    /// </summary>
    private void CarregarFluxoCaixa()
    {
        DataTable db = null;

        EntryTable GeraOrdem = new EntryTable();

        string periodo = StringTable.ains(1114687390) + DateStart.ToString(StringTable.ains(1114852590)) + StringTable.ains(1114680792) + DateEnd.ToString(StringTable.ains(1114852590));

        if (AppSettings.UseReportStoreName)
        {
            GeraOrdem.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        }
        else
        {
            GeraOrdem.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }

        if (AppSettings.UseReportMerchantFields)
        {
            GeraOrdem.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            GeraOrdem.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            GeraOrdem.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        }
        else
        {
            // The non-switched branch sets one extra field that the AppSettings branch leaves out.
            GeraOrdem.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            GeraOrdem.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            GeraOrdem.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            GeraOrdem.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }

        GeraOrdem.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        GeraOrdem.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        GeraOrdem.UpdateField(StringTable.ains(1114686718), periodo);

        db = GeraOrdem.GetTable();
        reportData.Tables.Add(db);

    }


    /// <summary>
    /// Tables are cleared on each call, so repeated actions never stack tables. If arg matches none
    /// of the four values, no query runs and only the header table is produced.
    /// </summary>
    private void Efetuar(String arg)
    {
        CarregarDataTerminal();
        reportData.Tables.Clear();

        if (arg == StringTable.ains(1115194571))
        {
            CarregarDadosRelatorio(CarregarRelatorioGeral());
        }
        else if (arg == StringTable.ains(1115194608))
        {
            CarregarDadosRelatorio(CarregarRelatorioEquipamento());
        }
        else if (arg == StringTable.ains(1115194597))
        {
            CarregarDadosRelatorio(CarregarRelatorioFilial());
        }
        else if (arg == StringTable.ains(1115194509))
        {
            CarregarDadosRelatorio(CarregarRelatorioPDV());
        }

        CarregarFluxoCaixa();

    }

    
    /// <summary>
    /// Acts on lueFilial, the lookup beside this button; the button beside lueEquipamento is
    /// btnSelecFilial.
    /// </summary>
    private void btnSelecTerminal_Click(object sender, EventArgs e)
    {
        comboboxEdit.BindLookupValue(lueFilial);
        // Copies the key into lueEquipamento, like
        // lueFilial_EditValueChanged which copies EditValue.
        lueEquipamento.EditValue = lueFilial.EditValue;
    }

    /// <summary>
    /// Makes lueEquipamento mirror every change to lueFilial, so both filial and equipamento
    /// parameters carry the same value.
    /// </summary>
    private void lueFilial_EditValueChanged(object sender, EventArgs e)
    {
        lueEquipamento.EditValue = lueFilial.EditValue;
    }

    private void btnSelecFilial_Click(object sender, EventArgs e)
    {
        comboboxEdit.BindLookupValue(lueEquipamento);
    }

    private void btnSelecPDV_Click(object sender, EventArgs e)
    {
        comboboxEdit.BindSecondLookupValue(luePDV);
    }

    /// <summary>
    /// Attached through AddCancelledHandler in the designer setup.
    /// </summary>
    private void vizReport_CancelarClick(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Attached through AddEditedHandler. It reads the file path before Efetuar rebuilds
    /// reportData, then opens the report window.
    /// </summary>
    private void vizReport_VisualizarClick(object sender, EventArgs e)
    {
        String ArquivoRelatorio = vizReport.GetFullSelectedPath();

        Efetuar(vizReport.GetSelectedValue());
        ControlBinder.ShowReportWindow(ArquivoRelatorio, reportData);
    }

    /// <summary>
    /// Attached through AddOpenedHandler. It runs the selected report and sends it straight to
    /// PrintReport.
    /// </summary>
    private void vizReport_EnviarClick(object sender, EventArgs e)
    {
        String ArquivoRelatorio = vizReport.GetFullSelectedPath();

        Efetuar(vizReport.GetSelectedValue());
        ControlBinder.PrintReport(ArquivoRelatorio, reportData);
    }

    /// <summary>
    /// Attached through AddChosenHandler. It runs the selected report and opens it in the preview
    /// window.
    /// </summary>
    private void vizReport_ImprimirClick(object sender, EventArgs e)
    {
        String ArquivoRelatorio = vizReport.GetFullSelectedPath();

        Efetuar(vizReport.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(ArquivoRelatorio, reportData);
    }

}
