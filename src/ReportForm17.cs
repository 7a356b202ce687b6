/*
 * A report launcher form with two modes, chosen by the constructor argument. It collects a date
 * range, customer and code ranges, a type, a staff member and an option flag, then builds a
 * DataSet for the report selected in the image list editor. Choosing, opening or editing a report
 * each run PrepareReportData, which rebuilds the DataSet, fills it through one of the SQL builders
 * with BuildFilterClause or through LoadCustomerDetails, and appends a table describing the
 * filters. The mode string, table name and owner set in the constructor steer every lookup, picker
 * handler and query. Lookups and report-list settings are filled by the Load handler, so they are
 * not ready until the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

public sealed class ReportForm17 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Holds one command and its parameters at a time; every loader sets the command and then binds
    /// the parameters before filling a table.
    /// </summary>
    QueryRunner queryRunner;
    AppDataService dataService;

    PermissionChecker permissionChecker;
    ControlBinder controlBinder;

    /// <summary>
    /// Replaced by a fresh DataSet with the same name on each PrepareReportData call, so tables and
    /// relations from an earlier run never carry over.
    /// </summary>
    DataSet reportData = new DataSet(StringTable.Get(1114684547));
    UserSettings userSettings = new UserSettings();

    /// <summary>
    /// Set to the current month by InitializeForm, then overwritten from the date editors by
    /// ReadDateRange before each query.
    /// </summary>
    DateTime dateFrom;
    DateTime dateTo;

    /// <summary>
    /// reportOwner and tableName are fixed by the constructor from the mode; if the mode matches
    /// neither known value, the owner stays empty and tableName keeps its initializer.
    /// </summary>
    string reportOwner = string.Empty;
    string reportMode = StringTable.Get(1114677674);
    string tableName = StringTable.Get(1114677674);

    private IContainer components = null;
    private LabelControl lblType;
    private ComboBoxEdit cboType;
    private GroupBox grpFilter;
    private DateEdit dteTo;
    private DateEdit dteFrom;
    private LabelControl lblDateFrom;
    private LabelControl lblDateTo;
    private LabelControl lblCustomer;
    private LabelControl lblCode;
    private TextEdit txtCustomerFrom;
    private SimpleButton btnCustomerFrom;
    private SimpleButton btnCustomerTo;
    private LabelControl lblCustomerTo;
    private LabelControl lblCodeTo;
    private SimpleButton btnCodeTo;
    private LookUpEdit lueCodeTo;
    private LookUpEdit lueCodeFrom;
    private TextEdit txtCustomerTo;
    private LabelControl lblStaff;
    private ComboBoxEdit cboStaff;
    private ImageListEditor reportList;
    private CheckEdit chkOption;
    private LabelControl lblOption;

    /// <summary>
    /// InitializeComponent must run first, because the mode branch writes lblCode and the form
    /// caption, which that method creates and sets.
    /// </summary>
    public ReportForm17(string backMode)
    {
        InitializeComponent();

        queryRunner = new QueryRunner(ConfigValues.Connection);
        dataService = new AppDataService(ConfigValues.Connection);
        permissionChecker = new PermissionChecker();
        controlBinder = new ControlBinder();

        reportMode = backMode;
        if (reportMode.Equals(StringTable.Get(1114677674)))
        {
            reportOwner = StringTable.Get(1115141668);
            tableName = DocumentTypes.GetTableName(StringTable.Get(1114677674));
        }
        else if (reportMode.Equals(StringTable.Get(1114680952)))
        {
            this.Text = StringTable.Get(1115141841);
            lblCode.Text = StringTable.Get(1114699707);
            reportOwner = StringTable.Get(1115141883);
            tableName = DocumentTypes.GetTableName(StringTable.Get(1114680952));
        }

        userSettings.Load();
    }

    private void InitializeForm()
    {
        // The range starts at midnight on the first of the current month; dateTo starts on the
        // same day and moves one month ahead less one millisecond, so in a 30-day month it ends on
        // day 30 at 23:59:59.999.
        dateFrom = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        dateTo = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        dateTo = dateTo.AddMonths(1).AddMilliseconds(-1);


        dteFrom.EditValue = dateFrom;
        dteTo.EditValue = dateTo;

        // The code lookups are filled from a different source per mode, matching the keys the code
        // pickers use below.
        if (reportMode.Equals(StringTable.Get(1114677674)))
        {
            dataService.SetupLookUpPair(lueCodeFrom, lueCodeTo, StringTable.Get(1114698946));
        }
        else if (reportMode.Equals(StringTable.Get(1114680952)))
        {
            dataService.SetupLookUpPair(lueCodeFrom, lueCodeTo, StringTable.Get(1114699693));
        }
     
        dataService.FillAndSetEnabled(cboType, true);
        permissionChecker.FillUserCombo(cboStaff);


        // The report list needs its path, owner and folder before ReloadItems reads them; the
        // designer left all three empty.
        string constr = AppSettings.GetDatabasePath();
        string orth = System.Windows.Forms.Application.StartupPath + StringTable.Get(1115054226);
        
        reportList.SetDatabasePath(constr);
        reportList.SetOwner(reportOwner);
        reportList.SetSelectedFolder(orth);
        
        // Editing and actions are first enabled, then turned off again if the settings forbid
        // report editing or if the license level is limited; either condition alone disables both.
        reportList.SetEditEnabled(true);
        reportList.SetActionsEnabled(true);
        reportList.SetSeparator(AppSettings.PathSeparator);
        reportList.ReloadItems();

        if (!AppSettings.ReportEditingAllowed)
        {
            reportList.SetEditEnabled(false);
            reportList.SetActionsEnabled(false);
        }
     

        if (AppState.CurrentMode == AppState.LicenseLevel.Limited)
        {
            reportList.SetEditEnabled(false);
            reportList.SetActionsEnabled(false);
        }

        reportList.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);

        reportList.MaximumSize = new Size(AppSettings.ReportListMaxWidth, AppSettings.ReportListMaxHeight);
        reportList.MinimumSize = new Size(AppSettings.ReportListMinWidth, AppSettings.ReportListMinHeight);

        // Keeps the filter group 8 pixels taller than the list, measured after the list's size
        // limits are applied.
        grpFilter.Height = reportList.Height + 8;
    }

    private void ReadDateRange()
    {
        dateFrom = dteFrom.DateTime;
        dateTo = dteTo.DateTime;
    }
    

    /// <summary>
    /// The three SQL builders differ only in their fixed prefix and suffix strings; each puts
    /// tableName and the current filter clause between them, so the text depends on the form's
    /// state at the time of the call.
    /// </summary>
    private string GetSummarySql()
    {
        string lsSql = StringTable.Get(1115141864) + tableName + StringTable.Get(1115088555) + BuildFilterClause() + StringTable.Get(1115035932);
        return lsSql;
    }

    private string GetDetailSql()
    {
        string lsSql = StringTable.Get(1115141160) + tableName + StringTable.Get(1115088555) + BuildFilterClause() + StringTable.Get(1115049539);
        return lsSql;
    }

    private string GetGroupedSql()
    {
        string lsSql = StringTable.Get(1115140737) + tableName + StringTable.Get(1114871582) + BuildFilterClause() + StringTable.Get(1115038970) + StringTable.Get(1115038863);
        return lsSql;
    }

    /// <summary>
    /// Builds a master/detail pair: one master row for each row of the first query, and for each
    /// customer a detail row per sub-record, with that sub-record's item descriptions joined into
    /// one field.
    /// </summary>
    private void LoadCustomerDetails()
    {
        DataTable dsSA, dsSADet;
        DataRow drSA;
        DataRow drInv;


        string soInvNo = string.Empty;
        int nResult = 0;

        string soSQL = string.Empty;
        string soCust = string.Empty;
        string soDetInvNo = string.Empty;

        string soProds = string.Empty;
        string soDesp = string.Empty;

        List<string> lstDets = new List<string>();

        string mreCode = string.Empty;

        DataTable dt_sarep, dt_sasubrep, dt_subdet;

        decimal nQty = 0;
        decimal nTQty = 0;

        // The first query uses the same filter clause and the same eight parameters as
        // LoadReportTable.
        soInvNo = StringTable.Get(1115141027);
        soInvNo = soInvNo + BuildFilterClause();
        soInvNo = soInvNo + StringTable.Get(1115035932);

        queryRunner.SetCommand(soInvNo);
        queryRunner.AddParameter(StringTable.Get(1114687450), dateFrom);
        queryRunner.AddParameter(StringTable.Get(1114683844), dateTo);
        queryRunner.AddParameter(StringTable.Get(1115087929), txtCustomerFrom.EditValue);
        queryRunner.AddParameter(StringTable.Get(1114735336), txtCustomerTo.EditValue);
        queryRunner.AddParameter(StringTable.Get(1115087926), lueCodeFrom.EditValue);
        queryRunner.AddParameter(StringTable.Get(1115087908), lueCodeTo.EditValue);
        queryRunner.AddParameter(StringTable.Get(1115088031), cboType.EditValue);
        queryRunner.AddParameter(StringTable.Get(1114748287), cboStaff.EditValue);

        mreCode = StringTable.Get(1114980466);

        dt_sarep = null;

        // A positive result from FillTable stops the method before any table is added, so the
        // DataSet then holds only the parameter table that PrepareReportData appends afterwards.
        if (queryRunner.FillTable(mreCode, ref dt_sarep, true) > 0)
            return;

        // The master table has 14 columns, each copied from the first query's row through
        // ValueConverter.
        dsSA = new DataTable(mreCode);

        dsSA.Columns.Add(StringTable.Get(1114684745), typeof(string));
        dsSA.Columns.Add(StringTable.Get(1114679850), typeof(DateTime));
        dsSA.Columns.Add(StringTable.Get(1115140363), typeof(decimal));
        dsSA.Columns.Add(StringTable.Get(1115077301), typeof(decimal));
        dsSA.Columns.Add(StringTable.Get(1115077453), typeof(decimal));
        dsSA.Columns.Add(StringTable.Get(1115077488), typeof(decimal));
        dsSA.Columns.Add(StringTable.Get(1114887345), typeof(decimal));
        dsSA.Columns.Add(StringTable.Get(1114687429), typeof(string));
        dsSA.Columns.Add(StringTable.Get(1115140411), typeof(string));
        dsSA.Columns.Add(StringTable.Get(1114749296), typeof(string));
        dsSA.Columns.Add(StringTable.Get(1114735476), typeof(string));
        dsSA.Columns.Add(StringTable.Get(1114700191), typeof(string));
        dsSA.Columns.Add(StringTable.Get(1115077434), typeof(decimal));
        dsSA.Columns.Add(StringTable.Get(1114982423), typeof(decimal));

        soSQL = string.Empty;

        // The detail table shares the key column with the master, and the relation at the end is
        // built on that column.
        dsSADet = new DataTable(StringTable.Get(1114986427));

        dsSADet.Columns.Add(StringTable.Get(1114958470), typeof(string));
        dsSADet.Columns.Add(StringTable.Get(1114663214), typeof(string));
        dsSADet.Columns.Add(StringTable.Get(1114684745), typeof(string));
        dsSADet.Columns.Add(StringTable.Get(1115140398), typeof(decimal));
        dsSADet.Columns.Add(StringTable.Get(1115140575), typeof(decimal));

        dt_subdet = null;
        dt_sasubrep = null;

        lstDets = new List<string>();

        foreach (DataRow soSA in dt_sarep.Rows)
        {
            drSA = dsSA.NewRow();

            drSA[StringTable.Get(1114684745)] = ValueConverter.ToStr(soSA[StringTable.Get(1114684745)]);
            soCust = ValueConverter.ToStr(soSA[StringTable.Get(1114684745)]);

            // A second query, keyed only by customer, lists the sub-records; they are walked only
            // when it returns 0.
            soSQL = StringTable.Get(1115140545);
            queryRunner.SetCommand(soSQL);

            queryRunner.AddParameter(StringTable.Get(1114735336), soCust);
            nResult = queryRunner.FillTable(StringTable.Get(1114690404), ref dt_sasubrep, true);

            if (nResult.Equals(0))
            {
                foreach (DataRow drUC in dt_sasubrep.Rows)
                {
                    soDetInvNo = ValueConverter.ToStr(drUC[StringTable.Get(1114663214)]);
                    soProds = ValueConverter.ToStr(drUC[StringTable.Get(1114644440)]);

                    // A third query, keyed by customer, sub-record number and product, supplies
                    // the description rows gathered into lstDets.
                    soSQL = StringTable.Get(1115143792);

                    queryRunner.SetCommand(soSQL);

                    queryRunner.AddParameter(StringTable.Get(1114735336), soCust);
                    queryRunner.AddParameter(StringTable.Get(1114667153), soDetInvNo);
                    queryRunner.AddParameter(StringTable.Get(1114869133), soProds);

                    nResult = queryRunner.FillTable(StringTable.Get(1114986427), ref dt_subdet, true);

                    if (nResult.Equals(0))
                    {
                        nQty = 0;

                        foreach (DataRow drInvPr in dt_subdet.Rows)
                        {
                            nQty = ValueConverter.ToDecimal(drInvPr[StringTable.Get(1115140398)]);
                            nTQty = ValueConverter.ToDecimal(drInvPr[StringTable.Get(1114745477)]);

                            soDesp = ValueConverter.ToStr(drInvPr[StringTable.Get(1114958470)]);

                            lstDets.Add(soDesp);
                        }

                        // The descriptions are joined with a separator string: three item rows
                        // give one detail row holding three descriptions in a single field. The
                        // list is cleared after the row is added, so the next sub-record starts
                        // empty.
                        string mdsDesp = string.Join(StringTable.Get(1114670877), lstDets);

                        drInv = dsSADet.NewRow();

                    
                        drInv[StringTable.Get(1114958470)] = mdsDesp;

                        drInv[StringTable.Get(1114663214)] = soDetInvNo;
                        drInv[StringTable.Get(1114684745)] = soCust;

                        drInv[StringTable.Get(1115140398)] = nQty;
                        drInv[StringTable.Get(1115140575)] = nTQty;

                        dsSADet.Rows.Add(drInv);

                        lstDets.Clear();
                    }
                }
            }

            // The remaining master fields are filled after the detail loop, and the row is added
            // only once all of them are set.
            drSA[StringTable.Get(1114679850)] = ValueConverter.ToDateValue(soSA[StringTable.Get(1114679850)]); 
            drSA[StringTable.Get(1115140363)] = ValueConverter.ToDecimal(soSA[StringTable.Get(1115140363)]);
            drSA[StringTable.Get(1115077301)] = ValueConverter.ToDecimal(soSA[StringTable.Get(1115077301)]);
            drSA[StringTable.Get(1115077453)] = ValueConverter.ToDecimal(soSA[StringTable.Get(1115077453)]); 
            drSA[StringTable.Get(1115077488)] = ValueConverter.ToDecimal(soSA[StringTable.Get(1115077488)]);
            drSA[StringTable.Get(1114887345)] = ValueConverter.ToDecimal(soSA[StringTable.Get(1114887345)]);
            drSA[StringTable.Get(1114687429)] = ValueConverter.ToStr(soSA[StringTable.Get(1114687429)]);
            drSA[StringTable.Get(1115140411)] = ValueConverter.ToStr(soSA[StringTable.Get(1115140411)]);
            drSA[StringTable.Get(1114749296)] = ValueConverter.ToStr(soSA[StringTable.Get(1114749296)]);
            drSA[StringTable.Get(1114735476)] = ValueConverter.ToStr(soSA[StringTable.Get(1114735476)]);
            drSA[StringTable.Get(1114700191)] = ValueConverter.ToStr(soSA[StringTable.Get(1114700191)]);
            drSA[StringTable.Get(1115077434)] = ValueConverter.ToDecimal(soSA[StringTable.Get(1115077434)]);
            drSA[StringTable.Get(1114982423)] = ValueConverter.ToDecimal(soSA[StringTable.Get(1114982423)]);

            dsSA.Rows.Add(drSA);

        }

        reportData.Tables.Add(dsSA);
        reportData.Tables.Add(dsSADet);

        // The relation links master and detail on the shared key column. createConstraints is
        // false, so no unique or foreign-key constraint is created. The relation is added only
        // when the master table has rows.
        if (dsSA.Rows.Count > 0)
        {
            DataColumn dcMPar = reportData.Tables[StringTable.Get(1114980466)].Columns[StringTable.Get(1114684745)];
            DataColumn dcMChild = reportData.Tables[StringTable.Get(1114986427)].Columns[StringTable.Get(1114684745)];

            DataRelation MDrelInvUC = new DataRelation(StringTable.Get(1114986413), dcMPar, dcMChild, false);

            reportData.Relations.Add(MDrelInvUC);
        }
    }

    /// <summary>
    /// Appends a fixed SQL fragment for each filter in use. Customer and code count only when both
    /// bounds are non-blank after trimming; type and staff count when their text is non-blank; the
    /// option box adds one more fragment when checked. With both customer bounds filled, only the
    /// from code set and type blank, only the customer fragment is added; with everything empty the
    /// result is an empty string.
    /// </summary>
    private string BuildFilterClause()
    {
        string ifPara = string.Empty;

        if (!txtCustomerFrom.Text.Trim().Equals(string.Empty) && !txtCustomerTo.Text.Trim().Equals(string.Empty))
        {   
            ifPara += StringTable.Get(1115039060);
        }

        if (!lueCodeFrom.Text.Trim().Equals(string.Empty) && !lueCodeTo.Text.Trim().Equals(string.Empty))
        {
            ifPara += StringTable.Get(1115038993);
        }

        if (!cboType.Text.Trim().Equals(string.Empty))
        {
            ifPara += StringTable.Get(1115039198);
        }

        if (!cboStaff.Text.Trim().Equals(string.Empty))
        {
            ifPara += StringTable.Get(1115039212);
        }

        if(chkOption.Checked)
        {
            ifPara += StringTable.Get(1115144189);
        }

        return ifPara;
    }

    /// <summary>
    /// Clears any existing tables and binds all eight filter parameters, whether or not the clause
    /// uses them. The result table is added only when FillTable does not return a positive number.
    /// </summary>
    private void LoadReportTable(string sqlQry)
    {   
        DataTable dt_sarep;
        string soInvNo = string.Empty;
        reportData.Tables.Clear();
        soInvNo = sqlQry;

        queryRunner.SetCommand(soInvNo);
        queryRunner.AddParameter(StringTable.Get(1114687450), dateFrom);
        queryRunner.AddParameter(StringTable.Get(1114683844), dateTo);
        queryRunner.AddParameter(StringTable.Get(1115087929), txtCustomerFrom.EditValue);
        queryRunner.AddParameter(StringTable.Get(1114735336), txtCustomerTo.EditValue);
        queryRunner.AddParameter(StringTable.Get(1115087926), lueCodeFrom.EditValue);
        queryRunner.AddParameter(StringTable.Get(1115087908), lueCodeTo.EditValue);
        queryRunner.AddParameter(StringTable.Get(1115088031), cboType.EditValue);
        queryRunner.AddParameter(StringTable.Get(1114748287), cboStaff.EditValue);

        dt_sarep = null;

        if (queryRunner.FillTable(StringTable.Get(1114980466), ref dt_sarep, true) > 0)
            return;


        reportData.Tables.Add(dt_sarep);
    }

    /// <summary>
    /// Builds a table of display strings: the date range formatted with one format string and
    /// joined by a separator; the customer and code ranges as shown text joined the same way; and
    /// the type and staff text. It reads the date fields, so ReadDateRange must run first, which
    /// PrepareReportData ensures.
    /// </summary>
    private void AddParameterTable()
    {
        DataTable dt_sarep = null;

        EntryTable agParr = new EntryTable();

        string ifSAD = StringTable.Get(1114687390) + dateFrom.ToString(StringTable.Get(1114852590)) + StringTable.Get(1114680792) + dateTo.ToString(StringTable.Get(1114852590));
        agParr.UpdateField(StringTable.Get(1114686718), ifSAD);
        agParr.UpdateField(StringTable.Get(1114642558), txtCustomerFrom.Text + StringTable.Get(1114680792) + txtCustomerTo.Text);
        agParr.UpdateField(StringTable.Get(1114642528), lueCodeFrom.Text + StringTable.Get(1114680792) + lueCodeTo.Text);
        agParr.UpdateField(StringTable.Get(1115077020), cboType.Text);
        agParr.UpdateField(StringTable.Get(1115077006), cboStaff.Text);

        dt_sarep = agParr.GetTable();

        reportData.Tables.Add(dt_sarep);
    }

    /// <summary>
    /// Reads the dates, starts a new DataSet and picks a loader by matching the report name against
    /// fixed names for the current mode; two names in the first mode both use the summary query. An
    /// unmatched name loads no data, yet the parameter table is still added.
    /// </summary>
    private void PrepareReportData(string rtName)
    {
        ReadDateRange();

        reportData = new DataSet(StringTable.Get(1114684547));

        if (reportMode.Equals(StringTable.Get(1114677674)))
        {
            if (rtName == StringTable.Get(1115144094))
            {
                LoadReportTable(GetSummarySql());
            }
            else if (rtName == StringTable.Get(1115144079))
            {
                LoadReportTable(GetDetailSql());
            }
            else if (rtName == StringTable.Get(1115144112))
            {
                LoadReportTable(GetGroupedSql());
            }
            else if (rtName == StringTable.Get(1115144099))
            {
                LoadReportTable(GetSummarySql());
            }
            else if (rtName == StringTable.Get(1115143240))
            {
                LoadCustomerDetails();
            }
        }
        else if (reportMode.Equals(StringTable.Get(1114680952)))
        {
            if (rtName == StringTable.Get(1115143292))
            {
                LoadReportTable(GetSummarySql());
            }
            else if (rtName == StringTable.Get(1115143277))
            {
                LoadReportTable(GetDetailSql());
            }
        }

        AddParameterTable();
    }


    /// <summary>
    /// Lookups, dates and report-list settings are set up here, after the designer has created the
    /// controls.
    /// </summary>
    private void OnFormLoad(object pSender, EventArgs e)
    {
        InitializeForm();
    }


    /// <summary>
    /// After the picker binds the lower code, the upper code is set to the same value, so one pick
    /// yields a single-value range. OnCodeFromChanged does the same when the value is edited
    /// directly.
    /// </summary>
    private void OnCodeFromButtonClick(object pSender, EventArgs e)
    {
        if (reportMode.Equals(StringTable.Get(1114677674)))
        {
            controlBinder.BindEditByKey(lueCodeFrom, StringTable.Get(1114698946));
        }
        else if (reportMode.Equals(StringTable.Get(1114680952)))
        {
            controlBinder.BindEditByKey(lueCodeFrom, StringTable.Get(1114699693));
        }

        lueCodeTo.EditValue = lueCodeFrom.EditValue;
    }

    private void OnCodeFromChanged(object pSender, EventArgs e)
    {
        lueCodeTo.EditValue = lueCodeFrom.EditValue;
    }

    /// <summary>
    /// Picks only the upper bound; nothing is copied back to the lower editor.
    /// </summary>
    private void OnCodeToButtonClick(object pSender, EventArgs e)
    {
        if (reportMode.Equals(StringTable.Get(1114677674)))
        {
            controlBinder.BindEditByKey(lueCodeTo, StringTable.Get(1114698946));
        }
        else if (reportMode.Equals(StringTable.Get(1114680952)))
        {
            controlBinder.BindEditByKey(lueCodeTo, StringTable.Get(1114699693));
        }

    }

    /// <summary>
    /// Copies the lower editor's displayed text, not its EditValue, into the upper editor after the
    /// pick.
    /// </summary>
    private void OnCustomerFromButtonClick(object pSender, EventArgs e)
    {
        if (reportMode.Equals(StringTable.Get(1114677674)))
        {
            controlBinder.BindEditByName(txtCustomerFrom, StringTable.Get(1114677674));
        }
        else if (reportMode.Equals(StringTable.Get(1114680952)))
        {
            controlBinder.BindEditByName(txtCustomerFrom, StringTable.Get(1114680952));
        }

        txtCustomerTo.EditValue = txtCustomerFrom.Text;
    }

    /// <summary>
    /// Mirrors the lower customer value into the upper one on every change, so the range collapses
    /// to one customer until the upper bound is changed.
    /// </summary>
    private void OnCustomerFromChanged(object pSender, EventArgs e)
    {
        txtCustomerTo.EditValue = txtCustomerFrom.EditValue;
    }


    /// <summary>
    /// Picks only the upper customer bound, leaving the lower one as it is.
    /// </summary>
    private void OnCustomerToButtonClick(object pSender, EventArgs e)
    {
        if (reportMode.Equals(StringTable.Get(1114677674)))
        {
            controlBinder.BindEditByName(txtCustomerTo, StringTable.Get(1114677674));
        }
        else if (reportMode.Equals(StringTable.Get(1114680952)))
        {
            controlBinder.BindEditByName(txtCustomerTo, StringTable.Get(1114680952));
        }

    }


    /// <summary>
    /// Rebuilds the data from the current filters, then passes it with the selected report's full
    /// path to ShowReportWindow.
    /// </summary>
    private void OnReportEdited(object pSender, EventArgs e)
    {
        string telRep = reportList.GetFullSelectedPath();
        PrepareReportData(reportList.GetSelectedValue());
        ControlBinder.ShowReportWindow(telRep, reportData);
    }

    /// <summary>
    /// Same rebuild as the edit handler, but the result goes to PrintReport.
    /// </summary>
    private void OnReportOpened(object pSender, EventArgs e)
    {
        string telRep = reportList.GetFullSelectedPath();
        PrepareReportData(reportList.GetSelectedValue());
        ControlBinder.PrintReport(telRep, reportData);
    }

    /// <summary>
    /// Same rebuild, but the result goes to ShowPreviewWindow.
    /// </summary>
    private void OnReportChosen(object pSender, EventArgs e)
    {
        string telRep = reportList.GetFullSelectedPath();
        PrepareReportData(reportList.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(telRep, reportData);
    }

    private void OnReportCancelled(object pSender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Releases the designer container's components when called with disposing true, then lets the
    /// base form release its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: creates and places the controls, wires the button, edit-value, list and
    /// Load handlers, and brackets the property setup with BeginInit/EndInit and
    /// SuspendLayout/ResumeLayout so that layout is deferred until the end. btnCodeFrom is a local
    /// variable, kept alive only through the filter group's control collection. The report list
    /// gets an empty path, owner and folder here; InitializeForm replaces them on load.
    /// </summary>
    private void InitializeComponent()
    {
        SimpleButton btnCodeFrom;
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportForm17));
        txtCustomerTo = new TextEdit();
        lblType = new LabelControl();
        cboType = new ComboBoxEdit();
        grpFilter = new GroupBox();
        lblStaff = new LabelControl();
        cboStaff = new ComboBoxEdit();
        lblCodeTo = new LabelControl();
        btnCodeTo = new SimpleButton();
        lueCodeTo = new LookUpEdit();
        lueCodeFrom = new LookUpEdit();
        btnCustomerTo = new SimpleButton();
        lblCustomerTo = new LabelControl();
        btnCustomerFrom = new SimpleButton();
        txtCustomerFrom = new TextEdit();
        lblCustomer = new LabelControl();
        lblCode = new LabelControl();
        dteTo = new DateEdit();
        dteFrom = new DateEdit();
        lblDateFrom = new LabelControl();
        lblDateTo = new LabelControl();
        reportList = new ImageListEditor();
        chkOption = new CheckEdit();
        lblOption = new LabelControl();
        btnCodeFrom = new SimpleButton();
        ((ISupportInitialize)txtCustomerTo.Properties).BeginInit();
        ((ISupportInitialize)cboType.Properties).BeginInit();
        grpFilter.SuspendLayout();
        ((ISupportInitialize)cboStaff.Properties).BeginInit();
        ((ISupportInitialize)lueCodeTo.Properties).BeginInit();
        ((ISupportInitialize)lueCodeFrom.Properties).BeginInit();
        ((ISupportInitialize)txtCustomerFrom.Properties).BeginInit();
        ((ISupportInitialize)dteTo.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)dteTo.Properties).BeginInit();
        ((ISupportInitialize)dteFrom.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)dteFrom.Properties).BeginInit();
        ((ISupportInitialize)chkOption.Properties).BeginInit();
        this.SuspendLayout();

        btnCodeFrom.Image = (Image)resources.GetObject(StringTable.Get(1114980906));
        btnCodeFrom.ImageLocation = ImageLocation.MiddleCenter;
        btnCodeFrom.Location = new Point(206, 73);
        btnCodeFrom.Name = StringTable.Get(1114981073);
        btnCodeFrom.Size = new Size(26, 23);
        btnCodeFrom.TabIndex = 12;
        btnCodeFrom.Click += new EventHandler(OnCodeFromButtonClick);

        txtCustomerTo.Location = new Point(271, 49);
        txtCustomerTo.Name = StringTable.Get(1115089281);
        txtCustomerTo.Size = new Size(123, 20);
        txtCustomerTo.TabIndex = 8;

        lblType.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblType.AutoSizeMode = LabelAutoSizeMode.None;
        lblType.Location = new Point(7, 103);
        lblType.Name = StringTable.Get(1114686650);
        lblType.Size = new Size(70, 13);
        lblType.TabIndex = 16;
        lblType.Text = StringTable.Get(1114642706);

        cboType.Location = new Point(80, 100);
        cboType.Name = StringTable.Get(1114642689);
        cboType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        cboType.Size = new Size(123, 20);
        cboType.TabIndex = 17;

        grpFilter.Controls.Add(chkOption);
        grpFilter.Controls.Add(lblOption);
        grpFilter.Controls.Add(lblStaff);
        grpFilter.Controls.Add(cboStaff);
        grpFilter.Controls.Add(lblCodeTo);
        grpFilter.Controls.Add(btnCodeTo);
        grpFilter.Controls.Add(lueCodeTo);
        grpFilter.Controls.Add(btnCodeFrom);
        grpFilter.Controls.Add(lueCodeFrom);
        grpFilter.Controls.Add(btnCustomerTo);
        grpFilter.Controls.Add(lblCustomerTo);
        grpFilter.Controls.Add(txtCustomerTo);
        grpFilter.Controls.Add(btnCustomerFrom);
        grpFilter.Controls.Add(txtCustomerFrom);
        grpFilter.Controls.Add(lblCustomer);
        grpFilter.Controls.Add(lblCode);
        grpFilter.Controls.Add(dteTo);
        grpFilter.Controls.Add(dteFrom);
        grpFilter.Controls.Add(lblDateFrom);
        grpFilter.Controls.Add(lblDateTo);
        grpFilter.Controls.Add(lblType);
        grpFilter.Controls.Add(cboType);
        grpFilter.Location = new Point(12, 13);
        grpFilter.Name = StringTable.Get(1115079426);
        grpFilter.Size = new Size(435, 313);
        grpFilter.TabIndex = 0;
        grpFilter.TabStop = false;

        lblStaff.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblStaff.AutoSizeMode = LabelAutoSizeMode.None;
        lblStaff.Location = new Point(7, 129);
        lblStaff.Name = StringTable.Get(1114777795);
        lblStaff.Size = new Size(70, 13);
        lblStaff.TabIndex = 18;
        lblStaff.Text = StringTable.Get(1114699881);

        cboStaff.Location = new Point(80, 126);
        cboStaff.Name = StringTable.Get(1115092573);
        cboStaff.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        cboStaff.Size = new Size(123, 20);
        cboStaff.TabIndex = 19;

        lblCodeTo.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        lblCodeTo.AutoSizeMode = LabelAutoSizeMode.None;
        lblCodeTo.Location = new Point(234, 77);
        lblCodeTo.Name = StringTable.Get(1114685154);
        lblCodeTo.Size = new Size(34, 13);
        lblCodeTo.TabIndex = 13;
        lblCodeTo.Text = StringTable.Get(1114686796);

        btnCodeTo.Image = (Image)resources.GetObject(StringTable.Get(1115092681));
        btnCodeTo.ImageLocation = ImageLocation.MiddleCenter;
        btnCodeTo.Location = new Point(397, 73);
        btnCodeTo.Name = StringTable.Get(1115092734);
        btnCodeTo.Size = new Size(26, 23);
        btnCodeTo.TabIndex = 15;
        btnCodeTo.Click += new EventHandler(OnCodeToButtonClick);

        lueCodeTo.Location = new Point(271, 74);
        lueCodeTo.Name = StringTable.Get(1115036435);
        lueCodeTo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        lueCodeTo.Properties.NullText = string.Empty;
        lueCodeTo.Size = new Size(123, 20);
        lueCodeTo.TabIndex = 14;

        lueCodeFrom.Location = new Point(80, 74);
        lueCodeFrom.Name = StringTable.Get(1114981058);
        lueCodeFrom.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        lueCodeFrom.Properties.NullText = string.Empty;
        lueCodeFrom.Size = new Size(123, 20);
        lueCodeFrom.TabIndex = 11;
        lueCodeFrom.EditValueChanged += new EventHandler(OnCodeFromChanged);

        btnCustomerTo.Image = (Image)resources.GetObject(StringTable.Get(1115092651));
        btnCustomerTo.ImageLocation = ImageLocation.MiddleCenter;
        btnCustomerTo.Location = new Point(397, 48);
        btnCustomerTo.Name = StringTable.Get(1115092817);
        btnCustomerTo.Size = new Size(26, 23);
        btnCustomerTo.TabIndex = 9;
        btnCustomerTo.Click += new EventHandler(OnCustomerToButtonClick);

        lblCustomerTo.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        lblCustomerTo.AutoSizeMode = LabelAutoSizeMode.None;
        lblCustomerTo.Location = new Point(234, 52);
        lblCustomerTo.Name = StringTable.Get(1114685097);
        lblCustomerTo.Size = new Size(34, 13);
        lblCustomerTo.TabIndex = 7;
        lblCustomerTo.Text = StringTable.Get(1114686796);

        btnCustomerFrom.Image = (Image)resources.GetObject(StringTable.Get(1115092801));
        btnCustomerFrom.ImageLocation = ImageLocation.MiddleCenter;
        btnCustomerFrom.Location = new Point(206, 48);
        btnCustomerFrom.Name = StringTable.Get(1115092855);
        btnCustomerFrom.Size = new Size(26, 23);
        btnCustomerFrom.TabIndex = 6;
        btnCustomerFrom.Click += new EventHandler(OnCustomerFromButtonClick);

        txtCustomerFrom.Location = new Point(80, 49);
        txtCustomerFrom.Name = StringTable.Get(1115092839);
        txtCustomerFrom.Size = new Size(123, 20);
        txtCustomerFrom.TabIndex = 5;
        txtCustomerFrom.EditValueChanged += new EventHandler(OnCustomerFromChanged);

        lblCustomer.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblCustomer.AutoSizeMode = LabelAutoSizeMode.None;
        lblCustomer.Location = new Point(7, 52);
        lblCustomer.Name = StringTable.Get(1114684504);
        lblCustomer.Size = new Size(70, 13);
        lblCustomer.TabIndex = 4;
        lblCustomer.Text = StringTable.Get(1114700705);

        lblCode.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblCode.AutoSizeMode = LabelAutoSizeMode.None;
        lblCode.Location = new Point(7, 78);
        lblCode.Name = StringTable.Get(1114676483);
        lblCode.Size = new Size(70, 13);
        lblCode.TabIndex = 10;
        lblCode.Text = StringTable.Get(1114698961);

        dteTo.EditValue = null;
        dteTo.Location = new Point(271, 24);
        dteTo.Name = StringTable.Get(1114686818);
        dteTo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        dteTo.Properties.ValidateOnEnterKey = true;
        dteTo.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        dteTo.Size = new Size(123, 20);
        dteTo.TabIndex = 3;

        dteFrom.EditValue = null;
        dteFrom.Location = new Point(80, 24);
        dteFrom.Name = StringTable.Get(1114686740);
        dteFrom.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        dteFrom.Properties.ValidateOnEnterKey = true;
        dteFrom.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        dteFrom.Size = new Size(123, 20);
        dteFrom.TabIndex = 1;

        lblDateFrom.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblDateFrom.AutoSizeMode = LabelAutoSizeMode.None;
        lblDateFrom.Location = new Point(7, 27);
        lblDateFrom.Name = StringTable.Get(1114685316);
        lblDateFrom.Size = new Size(70, 13);
        lblDateFrom.TabIndex = 0;
        lblDateFrom.Text = StringTable.Get(1114686639);

        lblDateTo.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        lblDateTo.AutoSizeMode = LabelAutoSizeMode.None;
        lblDateTo.Location = new Point(234, 27);
        lblDateTo.Name = StringTable.Get(1114685431);
        lblDateTo.Size = new Size(34, 13);
        lblDateTo.TabIndex = 2;
        lblDateTo.Text = StringTable.Get(1114686796);

        reportList.SetEditEnabled(true);
        reportList.SetActionsEnabled(true);
        reportList.SetDatabasePath(string.Empty);
        reportList.SetOwner(string.Empty);
        reportList.Location = new Point(453, 21);
        reportList.Name = StringTable.Get(1115092792);
        reportList.SetSeparator(StringTable.Get(1114677127));
        reportList.Size = new Size(312, 305);
        reportList.SetSelectedFolder(string.Empty);
        reportList.SetKind(StringTable.Get(1114673178));
        reportList.TabIndex = 1;
        reportList.AddChosenHandler(new EventHandler(OnReportChosen));
        reportList.AddOpenedHandler(new EventHandler(OnReportOpened));
        reportList.AddEditedHandler(new EventHandler(OnReportEdited));
        reportList.AddCancelledHandler(new EventHandler(OnReportCancelled));

        chkOption.Location = new Point(78, 152);
        chkOption.Name = StringTable.Get(1115143198);
        chkOption.Properties.Caption = StringTable.Get(1115143179);
        chkOption.Size = new Size(205, 19);
        chkOption.TabIndex = 51;

        lblOption.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblOption.AutoSizeMode = LabelAutoSizeMode.None;
        lblOption.Location = new Point(7, 155);
        lblOption.Name = StringTable.Get(1114776656);
        lblOption.Size = new Size(70, 13);
        lblOption.TabIndex = 50;
        lblOption.Text = StringTable.Get(1114694053);

        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new Size(792, 351);
        this.Controls.Add(reportList);
        this.Controls.Add(grpFilter);
        this.Name = StringTable.Get(1115143214);
        this.Text = StringTable.Get(1115143380);
        this.Load += new EventHandler(OnFormLoad);
        ((ISupportInitialize)txtCustomerTo.Properties).EndInit();
        ((ISupportInitialize)cboType.Properties).EndInit();
        grpFilter.ResumeLayout(false);
        ((ISupportInitialize)cboStaff.Properties).EndInit();
        ((ISupportInitialize)lueCodeTo.Properties).EndInit();
        ((ISupportInitialize)lueCodeFrom.Properties).EndInit();
        ((ISupportInitialize)txtCustomerFrom.Properties).EndInit();
        ((ISupportInitialize)dteTo.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)dteTo.Properties).EndInit();
        ((ISupportInitialize)dteFrom.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)dteFrom.Properties).EndInit();
        ((ISupportInitialize)chkOption.Properties).EndInit();
        this.ResumeLayout(false);
    }
}
