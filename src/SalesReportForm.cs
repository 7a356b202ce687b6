/*
 * Collects sales-report filters on a DevExpress form and, when the report panel raises its chosen,
 * opened or edited event, turns them into a data set for the selected report file. Each panel
 * event runs PrepareReportData, which reads the date editors into startDate and stopDate and
 * clears reportDataSet. It then builds the SQL for the selected button through a posting-mode
 * switch and BuildWhereClause, runs the query with bound parameters, and adds two computed
 * percentage columns. A second table of system variables follows. InitializeForm must run first,
 * on Load, because it fills the lookups, the tax options and the report panel settings that the
 * query builders read.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed class SalesReportForm : DevExpress.XtraEditors.XtraForm
{
    #region Variable

    /// <summary>
    /// Runs every report query; LoadReportData sets its SQL text and all named parameters before
    /// each Execute.
    /// </summary>
    QueryRunner queryRunner;
    AppDataService dataService;
    PermissionChecker permissionChecker;
    /// <summary>
    /// Holds the tables handed to the report windows; PrepareReportData empties it on each run, so
    /// it only ever holds the tables of the latest request.
    /// </summary>
    DataSet reportDataSet = new DataSet("Dataset");
    ControlBinder controlBinder;

    DateTime startDate;
    DateTime stopDate;

    /// <summary>
    /// Loaded once in the constructor; nothing else in this form reads it.
    /// </summary>
    UserSettings userSettings = new UserSettings();
    PriceCalculator3 priceCalculator;
    /// <summary>
    /// Passed to the report panel as its owner in InitializeForm.
    /// </summary>
    string callerId = string.Empty;

    #endregion Variable

    #region Constructor

    /// <summary>
    /// Builds the service objects on the shared ConfigValues.Session after the designer controls
    /// exist; control setup waits for the Load event.
    /// </summary>
    public SalesReportForm()
    {
        InitializeComponent();

        queryRunner = new QueryRunner(ConfigValues.Session);
        dataService = new AppDataService(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        controlBinder = new ControlBinder();

        callerId = "SALES_SUMMARY";

        userSettings.Load();
    }

    #endregion

    #region Function


    /// <summary>
    /// Sets the default filters and configures the report panel; it runs from the Load handler,
    /// after the constructor has built dataService and permissionChecker.
    /// </summary>
    private void InitializeForm()
    {
        // Start is the first day of the current month at midnight; stop begins as the same day,
        // then moves one month ahead less one millisecond. For a 30-day month that gives day 30 at
        // 23:59:59.999, so BETWEEN covers the whole month.
        startDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        stopDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        stopDate = stopDate.AddMonths(1).AddMilliseconds(-1);
        startDateEdit.EditValue = startDate;
        stopDateEdit.EditValue = stopDate;

        dataService.SetupLookUpPair(customerFromLookUp, customerToLookUp, "KOUS");
        dataService.SetupLookUpPair(docTypeFromLookUp, docTypeToLookUp, "DIVR");
        dataService.FillAndSetEnabled(userComboBox, true);
        permissionChecker.FillLocationCombo(locationComboBox);

        // The combo is not text-editable, so its Text is always one of these items, and
        // BuildWhereClause matches that text exactly.
        taxComboBox.Properties.Items.Clear();
        taxComboBox.Properties.Items.Add("YES");
        taxComboBox.Properties.Items.Add("NO");

        // BOTH is offered only to the SALES_AMT_TAX role, the same role that adds CUST_REMARK to
        // the customer expression.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.SALES_AMT_TAX)
        {
            taxComboBox.Properties.Items.Add("BOTH");
        }

        taxComboBox.Properties.Items.Add("UNSETTLE");
        // UNSETTLE matches none of the explicit branches in BuildWhereClause, so by default the
        // filter uses the combined customer expression.
        taxComboBox.EditValue = "UNSETTLE";

        dataService.SetupLookUp(responsibleFromLookUp);
        dataService.SetupLookUpAlt(responsibleToLookUp);

        string databasePath = AppSettings.GetDatabasePath();
        string reportPath = Application.StartupPath + @"\mrt";
        reportPanel.SetDatabasePath(databasePath);
        reportPanel.SetOwner(callerId);
        reportPanel.SetSelectedFolder(reportPath);
        // Editing and actions are switched on first and reloaded, then switched off again if
        // either the settings flag or the NPGS mode forbids them.
        reportPanel.SetEditEnabled(true);
        reportPanel.SetActionsEnabled(true);
        reportPanel.SetSeparator(AppSettings.ReportSeparator);
        reportPanel.ReloadItems();
        if (!AppSettings.ReportEditingEnabled)
        {
            reportPanel.SetEditEnabled(false);
            reportPanel.SetActionsEnabled(false);
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.NPGS)
        {
            reportPanel.SetEditEnabled(false);
            reportPanel.SetActionsEnabled(false);
        }
        reportPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        reportPanel.MaximumSize = new Size(AppSettings.ReportPanelMaxWidth, AppSettings.ReportPanelMaxHeight);
        reportPanel.MinimumSize = new Size(AppSettings.ReportPanelMinWidth, AppSettings.ReportPanelMinHeight);


        // Sizes the filter box to the report panel after its size limits are applied, keeping an
        // 8-pixel margin.
        filterGroupBox.Height = reportPanel.Height + 8;

        taxNoteLabel.Text = "COMPUTE-TAX";
    }

    #endregion

    #region Function Report

    /// <summary>
    /// Must run before any query is built, because the dates the user typed replace the defaults
    /// set in InitializeForm.
    /// </summary>
    private void ReadDateRange()
    {
        startDate = startDateEdit.DateTime;
        stopDate = stopDateEdit.DateTime;
    }

    /// <summary>
    /// Chooses the query by posting mode; if the mode is neither bill nor payment detail, the
    /// result is an empty string and that is what LoadReportData runs.
    /// </summary>
    private string BuildReport1Query()
    {
        string query = string.Empty;

        if (AppSettings.SalesPostingMode == AppSettings.PostingMode.SALES_BILL_DETAIL)
        {
            query = BuildReport1BillQuery();
        }
        else if (AppSettings.SalesPostingMode == AppSettings.PostingMode.SALES_PAYMENT_DETAIL)
        {
            query = BuildReport1PaymentQuery();
        }

        return query;
    }

    private string BuildReport1PaymentQuery()
    {
        string retVal = "SELECT * FROM view4_SALE_PAYMEN L WHERE SALE_HEADR_SALE_DATE BETWEEN @START_DATE AND @STOP_DATE " +
            BuildWhereClause() +
            @" ORDER BY SALE_HEADR_SALE_DATE ";
        return retVal;
    }



    private string BuildReport1BillQuery()
    {
        string retVal = "SELECT * FROM view2_SALE_HEADR_T L WHERE SALE_HEADR_SALE_DATE BETWEEN @START_DATE AND @STOP_DATE " +
            BuildWhereClause() +
            @" ORDER BY SALE_HEADR_SALE_DATE ";
        return retVal;
    }


    /// <summary>
    /// Returns only AND fragments, each starting with a space, so callers append it straight after
    /// their own WHERE condition. Parameter names here must match those bound in LoadReportData.
    /// </summary>
    private string BuildWhereClause()
    {
        string retVal = string.Empty;

        // Joins the code and name columns, plus the remark column for SALES_AMT_TAX, with the SQL
        // || operator so one COALESCE test covers them together.
        string customerPart =
                DocumentTypes.GetColumn("CUST_CODE") + "||"
                + DocumentTypes.GetColumn("CUST_NAME");
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.SALES_AMT_TAX)
        {
            customerPart = customerPart + "||" + DocumentTypes.GetColumn("CUST_REMARK");
        }

        // YES, NO and BOTH each require one column to be non-empty; any other text, including
        // UNSETTLE, requires the joined expression to be non-empty.
        if (taxComboBox.Text.Equals("YES"))
        {
            retVal = retVal + " AND COALESCE(" + DocumentTypes.GetColumn("CUST_NAME") + ", '') <> '' ";
        }
        else if (taxComboBox.Text.Equals("NO"))
        {
            retVal = retVal + " AND COALESCE(" + DocumentTypes.GetColumn("CUST_CODE") + ", '') <> '' ";
        }
        else if (taxComboBox.Text.Equals("BOTH"))
        {
            retVal = retVal + " AND COALESCE(" + DocumentTypes.GetColumn("CUST_REMARK") + ", '') <> '' ";
        }
        else { retVal = retVal + " AND COALESCE(" + customerPart + ", '') <> '' "; }

        //-- Document No. --//
        if (!docNoFromEdit.Text.Trim().Equals(string.Empty)
            && !docNoToEdit.Text.Trim().Equals(string.Empty))
        {
            retVal += " AND SO_HEADR_DOCM_REFR BETWEEN @SO_HEADR_DOCM_REFR_START AND @SO_HEADR_DOCM_REFR_STOP";
        }

        //-- Customer Code --//
        if (!customerFromLookUp.Text.Trim().Equals(string.Empty)
            && !customerToLookUp.Text.Trim().Equals(string.Empty))
        {
            retVal += " AND CUST_CODE BETWEEN @CUST_CODE_START AND @CUST_CODE_STOP";
        }

        //-- Document Type --//
        if (!docTypeFromLookUp.Text.Trim().Equals(string.Empty)
            && !docTypeToLookUp.Text.Trim().Equals(string.Empty))
        {
            retVal += " AND DIVR_CODE BETWEEN @DIVR_CODE_START AND @DIVR_CODE_STOP";
        }

        //-- Responsible From --//
        if (!Convert.ToString(responsibleFromLookUp.EditValue).Trim().Equals(string.Empty))
        {
            retVal += " AND SO_HEADR_RESP >= @SO_HEADR_RESP_START";
        }

        //-- Responsible To --//
        if (!Convert.ToString(responsibleToLookUp.EditValue).Trim().Equals(string.Empty))
        {
            retVal += " AND SO_HEADR_RESP <= @SO_HEADR_RESP_STOP";
        }

        //-- User ID --//
        if (!userComboBox.Text.Trim().Equals(string.Empty))
        {
            retVal += " AND GEN_USERS_USER_ID = @GEN_USERS_USER_ID";
        }


        //-- Location --//
        if (!locationComboBox.Text.Trim().Equals(string.Empty))
        {
            retVal += " AND SO_HEADR_LOCT_CODE = @LOCATION_CODE";
        }

        return retVal;
    }


    /// <summary>
    /// Runs the query and adds the result to reportDataSet after computing two percentage columns
    /// for each row.
    /// </summary>
    private void LoadReportData(string query)
    {
        System.Data.DataTable _dataTable;
        decimal _amountDecimal;
        decimal _percentDecimal;
        decimal _amountDecimal1;
        string sql = string.Empty;
        sql = query;

        // Every parameter is bound on every run, even when BuildWhereClause left its clause out,
        // so unused parameters simply go unreferenced.
        queryRunner.SetQuery(sql);
        queryRunner.AddParameter("START_DATE", startDate);
        queryRunner.AddParameter("STOP_DATE", stopDate);
        queryRunner.AddParameter("SO_HEADR_DOCM_REFR_START", docNoFromEdit.EditValue);
        queryRunner.AddParameter("SO_HEADR_DOCM_REFR_STOP", docNoToEdit.EditValue);
        queryRunner.AddParameter("CUST_CODE_START", customerFromLookUp.EditValue);
        queryRunner.AddParameter("CUST_CODE_STOP", customerToLookUp.EditValue);
        queryRunner.AddParameter("DIVR_CODE_START", docTypeFromLookUp.EditValue);
        queryRunner.AddParameter("DIVR_CODE_STOP", docTypeToLookUp.EditValue);
        queryRunner.AddParameter("SO_HEADR_RESP_START", responsibleFromLookUp.EditValue);
        queryRunner.AddParameter("SO_HEADR_RESP_STOP", responsibleToLookUp.EditValue);
        queryRunner.AddParameter("GEN_USERS_USER_ID", userComboBox.EditValue);
        queryRunner.AddParameter("LOCATION_CODE", locationComboBox.EditValue);

        _dataTable = null;
        // A result above zero is treated as failure: the method returns without adding a table,
        // and PrepareReportData still adds the system-variable table.
        if (queryRunner.Execute("EndOfScriptWithResult", ref _dataTable, true) > 0)
        {
            return;
        }


        _dataTable.Columns.Add("Percent_Dicount", typeof(decimal));
        _amountDecimal = 0;
        _amountDecimal1 = 0;
        decimal discAmounnt = 0M;
        _percentDecimal = 0;
        // Percent_Dicount is SO_HEADR_DISC_AMNT as a share of TOTAL_DISCOUNT, for example 50 of
        // 200 gives 25. A zero TOTAL_DISCOUNT gives 100, and any exception during the division
        // gives 0.
        foreach (DataRow _dataRow in _dataTable.Rows)
        {
            _amountDecimal = 0;
            _amountDecimal1 = ValueConverter.ToDecimal(_dataRow["TOTAL_DISCOUNT"]);
            discAmounnt = ValueConverter.ToDecimal(_dataRow["SO_HEADR_DISC_AMNT"]);
            try
            {
                if (_amountDecimal1 != 0)
                {
                    _amountDecimal = discAmounnt / _amountDecimal1 * 100;
                }
                else if (_amountDecimal1 == 0)
                {
                    _amountDecimal = 100;
                }

            }
            catch (Exception)
            {
                _amountDecimal = 0;
            }

            _dataRow["Percent_Dicount"] = _amountDecimal;
        }


        _dataTable.Columns.Add("Amount_No_Discount", typeof(decimal));

        _amountDecimal = 0;
        _amountDecimal1 = 0;
        discAmounnt = 0;
        _percentDecimal = 0;
        // Amount_No_Discount is the share of AMOUNT_ALL left after TOTAL_DISCOUNT, for example
        // (1000 - 200) / 1000 * 100 = 80. A zero AMOUNT_ALL gives 0.
        foreach (DataRow _dataRow1 in _dataTable.Rows)
        {
            _amountDecimal = 0;
            _amountDecimal1 = ValueConverter.ToDecimal(_dataRow1["TOTAL_DISCOUNT"]);
            _percentDecimal = ValueConverter.ToDecimal(_dataRow1["AMOUNT_ALL"]);
            try
            {
                if (_percentDecimal != 0)
                {
                    _amountDecimal = ((_percentDecimal - _amountDecimal1) / _percentDecimal) * 100;
                }
                else if (_percentDecimal == 0)
                {
                    _amountDecimal = 0;
                }
            }
            catch (Exception)
            {
                _amountDecimal = 0;
            }

            _dataRow1["Amount_No_Discount"] = _amountDecimal;
        }


        // The table is added only after both computed columns are filled, so the report sees all
        // of its rows with their percentages.
        reportDataSet.Tables.Add(_dataTable);
    }

    /// <summary>
    /// Builds a one-table set of #…# placeholders for the report layout and adds it after the data
    /// table, so it is the second table whenever the query succeeds.
    /// </summary>
    private void LoadSystemVariables()
    {
        DataTable _dataTable = null;

        EntryTable _sqlCreateViw = new EntryTable();
        // Both dates are printed as dd/MM/yyyy, joined by " - ".
        String _sysDate = "Date : " + startDate.ToString("dd/MM/yyyy") + " - " + stopDate.ToString("dd/MM/yyyy");

        // The corporation code comes from the app settings when that filter is on; otherwise it
        // comes from the cached SYS_CORP value.
        if (AppSettings.UseCorporationFilter)
        {
            _sqlCreateViw.UpdateField("#SysCorp#", AppSettings.CorporationCode);
        }
        else
        {
            _sqlCreateViw.UpdateField("#SysCorp#", AppSettingsCache.GetValue2("SYS_CORP"));
        }

        if (AppSettings.UseUserFilter)
        {
            _sqlCreateViw.UpdateField("#SysUser#", AppSettings.UserId);
            _sqlCreateViw.UpdateField("#SysGroup#", AppSettings.UserGroup);
            _sqlCreateViw.UpdateField("#SysLocat#", AppSettings.LocationCode);

        }
        else
        {
            // #SysUserName# is set only in this cache branch; with the user filter on, that field
            // is never written.
            _sqlCreateViw.UpdateField("#SysUser#", AppSettingsCache.GetValue2("SYS_USER"));
            _sqlCreateViw.UpdateField("#SysUserName#", AppSettingsCache.GetValue2("SYS_USER_NAME"));
            _sqlCreateViw.UpdateField("#SysGroup#", AppSettingsCache.GetValue2("SYS_GROUP"));
            _sqlCreateViw.UpdateField("#SysLocat#", AppSettingsCache.GetValue2("SYS_LOCAT"));
        }

        _sqlCreateViw.UpdateField("#SysLang#", AppSettingsCache.GetValue2("SYS_LANG"));
        _sqlCreateViw.UpdateField("#SysNow#", AppSettingsCache.GetValue2("SYS_NOW"));
        _sqlCreateViw.UpdateField("#SysDate#", _sysDate);

        _dataTable = _sqlCreateViw.GetTable();
        reportDataSet.Tables.Add(_dataTable);

    }

    /// <summary>
    /// Shared by all three report-panel events; the selected value chooses the query, and any other
    /// value leaves only the system-variable table.
    /// </summary>
    private void PrepareReportData(string btnPrintNumber)
    {
        ReadDateRange();
        // Clearing before loading stops tables from an earlier request piling up in the set passed
        // to the report.
        reportDataSet.Tables.Clear();

        switch (btnPrintNumber)
        {
            case "BUTTON_01":
                LoadReportData(BuildReport1Query());
                break;
            case "BUTTON_02":
                LoadReportData(BuildReport2Query());
                break;
            case "BUTTON_03":
                LoadReportData(BuildReport3Query());
                break;
        }

        LoadSystemVariables();
    }

    private string BuildReport3Query()
    {
        string strQuery = string.Empty;

        if (AppSettings.SalesPostingMode == AppSettings.PostingMode.SALES_BILL_DETAIL)
        {
            strQuery = BuildReport3BillQuery();
        }
        else if (AppSettings.SalesPostingMode == AppSettings.PostingMode.SALES_PAYMENT_DETAIL)
        {
            strQuery = BuildReport3PaymentQuery();
        }
        return strQuery;
    }

    /// <summary>
    /// Joins each row to GEN_LOCAT on corporation and location codes and orders by location form,
    /// sale date and reverse date code. The prefix from ReportSelectOption is inserted before L.*.
    /// </summary>
    private string BuildReport3PaymentQuery()
    {
        string customerPart = DocumentTypes.GetColumn("CUST_CODE") + "||"
            + DocumentTypes.GetColumn("CUST_NAME");
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.SALES_AMT_TAX)
        {
            customerPart = customerPart + "||" + DocumentTypes.GetColumn("CUST_REMARK");
        }


        // This WHERE already requires the customer expression to be non-empty, and
        // BuildWhereClause then adds its own tax-option customer condition as well.
        string retVal =
                @"SELECT " + AppSettings.ReportSelectOption.ToString() + " ,L.* FROM view4_SALE_PAYMEN L JOIN GEN_LOCAT G ON G.GEN_LOCAT_CORP_CODE = L.SO_HEADR_CORP_CODE "
                + " AND G.GEN_LOCAT_LOCT_CODE = L.SO_HEADR_LOCT_CODE WHERE SALE_HEADR_SALE_DATE BETWEEN @START_DATE AND @STOP_DATE AND COALESCE("
            + customerPart + ", '') <> '' "
            + BuildWhereClause() + @" ORDER BY GEN_LOCAT_LOCT_FORM ASC, SALE_HEADR_SALE_DATE ASC, VFMT_REVERSE_DATE_CODE ASC";

        return retVal;
    }

    private string BuildReport3BillQuery()
    {
        string customerPart = DocumentTypes.GetColumn("CUST_CODE") + "||"
            + DocumentTypes.GetColumn("CUST_NAME");
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.SALES_AMT_TAX)
        {
            customerPart = customerPart + "||" + DocumentTypes.GetColumn("CUST_REMARK");
        }


        // Same shape as the payment version, but it reads view2_SALE_HEADR_T in place of
        // view4_SALE_PAYMEN.
        string retVal = @"SELECT " + AppSettings.ReportSelectOption.ToString() + " ,L.* FROM view2_SALE_HEADR_T L"
            + " JOIN GEN_LOCAT G ON G.GEN_LOCAT_CORP_CODE = L.SO_HEADR_CORP_CODE AND G.GEN_LOCAT_LOCT_CODE = L.SO_HEADR_LOCT_CODE WHERE SALE_HEADR_SALE_DATE BETWEEN @START_DATE AND @STOP_DATE AND COALESCE("
            + customerPart + ", '') <> '' "
            + BuildWhereClause() + @" ORDER BY GEN_LOCAT_LOCT_FORM ASC, SALE_HEADR_SALE_DATE ASC, VFMT_REVERSE_DATE_CODE ASC";
        return retVal;
    }

    /// <summary>
    /// Selects by posting mode as BuildReport1Query does; when the mode matches neither branch, it
    /// returns an empty string.
    /// </summary>
    private string BuildReport2Query()
    {
        string strQuery = string.Empty;

        if (AppSettings.SalesPostingMode == AppSettings.PostingMode.SALES_BILL_DETAIL)
        {
            strQuery = BuildReport2BillQuery();
        }
        else if (AppSettings.SalesPostingMode == AppSettings.PostingMode.SALES_PAYMENT_DETAIL)
        {
            strQuery = BuildReport2PaymentQuery();
        }
        return strQuery;
    }

    private string BuildReport2PaymentQuery()
    {
        string customerPart = DocumentTypes.GetColumn("CUST_CODE") + "||"
            + DocumentTypes.GetColumn("CUST_NAME");
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.SALES_AMT_TAX)
        {
            customerPart = customerPart + "||" + DocumentTypes.GetColumn("CUST_REMARK");
        }


        // The SQL text is the same as BuildReport3PaymentQuery, so BUTTON_02 and BUTTON_03 return
        // the same rows in payment mode.
        string retVal = @"SELECT " + AppSettings.ReportSelectOption.ToString() + " ,L.* FROM view4_SALE_PAYMEN L JOIN GEN_LOCAT G ON G.GEN_LOCAT_CORP_CODE = L.SO_HEADR_CORP_CODE "
            + " AND G.GEN_LOCAT_LOCT_CODE = L.SO_HEADR_LOCT_CODE WHERE SALE_HEADR_SALE_DATE BETWEEN @START_DATE AND @STOP_DATE AND COALESCE("
            + customerPart + ", '') <> '' "
            + BuildWhereClause() + @" ORDER BY GEN_LOCAT_LOCT_FORM ASC, SALE_HEADR_SALE_DATE ASC, VFMT_REVERSE_DATE_CODE ASC";
        return retVal;
    }

    private string BuildReport2BillQuery()
    {
        string customerPart = DocumentTypes.GetColumn("CUST_CODE") + "||"
            + DocumentTypes.GetColumn("CUST_NAME");
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.SALES_AMT_TAX)
        {
            customerPart = customerPart + "||" + DocumentTypes.GetColumn("CUST_REMARK");
        }

        // The SQL text is the same as BuildReport3BillQuery, so BUTTON_02 and BUTTON_03 return the
        // same rows in bill mode.
        string retVal = @"SELECT " + AppSettings.ReportSelectOption.ToString() + " ,L.* FROM view2_SALE_HEADR_T L"
            + " JOIN GEN_LOCAT G ON G.GEN_LOCAT_CORP_CODE = L.SO_HEADR_CORP_CODE AND G.GEN_LOCAT_LOCT_CODE = L.SO_HEADR_LOCT_CODE WHERE SALE_HEADR_SALE_DATE BETWEEN @START_DATE AND @STOP_DATE AND COALESCE("
            + customerPart + ", '') <> '' "
            + BuildWhereClause() + @" ORDER BY GEN_LOCAT_LOCT_FORM ASC, SALE_HEADR_SALE_DATE ASC, VFMT_REVERSE_DATE_CODE ASC";

        return retVal;
    }

    #endregion

    #region Event
    /// <summary>
    /// The first point where the controls are populated; none of the report handlers should run
    /// before it.
    /// </summary>
    private void SalesReportForm_Load(object sender, EventArgs e)
    {
        InitializeForm();
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// After the binder fills the From lookup, the same value is copied into To, so a single choice
    /// gives a one-customer range.
    /// </summary>
    private void CustomerFromButton_Click(object sender, EventArgs e)
    {
        controlBinder.BindLookupValue(customerFromLookUp);
        customerToLookUp.EditValue = customerFromLookUp.EditValue;
    }

    /// <summary>
    /// Any change to the From value overwrites To; a different upper bound has to be chosen after
    /// From.
    /// </summary>
    private void CustomerFrom_EditValueChanged(object sender, EventArgs e)
    {
        customerToLookUp.EditValue = customerFromLookUp.EditValue;
    }

    private void CustomerToButton_Click(object sender, EventArgs e)
    {
        controlBinder.BindLookupValue(customerToLookUp);
    }

    /// <summary>
    /// Uses the second binder method for document types and mirrors the value into the To lookup,
    /// as the customer pair does.
    /// </summary>
    private void DocTypeFromButton_Click(object sender, EventArgs e)
    {
        controlBinder.BindSecondLookupValue(docTypeFromLookUp);
        docTypeToLookUp.EditValue = docTypeFromLookUp.EditValue;
    }

    private void DocTypeFrom_EditValueChanged(object sender, EventArgs e)
    {
        docTypeToLookUp.EditValue = docTypeFromLookUp.EditValue;
    }

    private void DocTypeToButton_Click(object sender, EventArgs e)
    {
        controlBinder.BindSecondLookupValue(docTypeToLookUp);
    }

    private void DocNoFromButton_Click(object sender, EventArgs e)
    {
        controlBinder.BindEditByName(docNoFromEdit, "SO_HEADR_DOCM_REFR");
    }

    /// <summary>
    /// Mirrors the document-number From value into To on every edit; the Designer attaches no such
    /// handler to To.
    /// </summary>
    private void DocNoFrom_EditValueChanged(object sender, EventArgs e)
    {
        docNoToEdit.EditValue = docNoFromEdit.EditValue;
    }

    private void DocNoToButton_Click(object sender, EventArgs e)
    {
        controlBinder.BindEditByName(docNoToEdit, "SO_HEADR_DOCM_REFR");
    }

    private void ReportPanel_Cancelled(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// All three panel handlers read the selected file path before rebuilding the data set, then
    /// differ only in which ControlBinder method receives it.
    /// </summary>
    private void ReportPanel_Edited(object sender, EventArgs e)
    {
        string vl = reportPanel.GetFullSelectedPath();
        PrepareReportData(reportPanel.GetSelectedValue());
        ControlBinder.ShowReportWindow(vl, reportDataSet);
    }

    /// <summary>
    /// Rebuilds the data set and sends it with the selected path to ControlBinder.PrintReport.
    /// </summary>
    private void ReportPanel_Opened(object sender, EventArgs e)
    {
        string vl = reportPanel.GetFullSelectedPath();
        PrepareReportData(reportPanel.GetSelectedValue());
        ControlBinder.PrintReport(vl, reportDataSet);
    }

    /// <summary>
    /// Rebuilds the data set and sends it with the selected path to
    /// ControlBinder.ShowPreviewWindow.
    /// </summary>
    private void ReportPanel_Chosen(object sender, EventArgs e)
    {
        string vl = reportPanel.GetFullSelectedPath();
        PrepareReportData(reportPanel.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(vl, reportDataSet);
    }

    #endregion

    #region Disposing

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Only the designer container is disposed here; reportDataSet and the service objects
        // built in the constructor are not.
        if (disposing && (components != null))
        {
            components.Dispose();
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesReportForm));
        this.docNoToEdit = new DevExpress.XtraEditors.TextEdit();
        this.selectUserLabel = new DevExpress.XtraEditors.LabelControl();
        this.userComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.filterGroupBox = new System.Windows.Forms.GroupBox();
        this.responsibleToLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.responsibleToLabel = new DevExpress.XtraEditors.LabelControl();
        this.responsibleFromLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.responsibleFromLabel = new DevExpress.XtraEditors.LabelControl();
        this.taxNoteLabel = new DevExpress.XtraEditors.LabelControl();
        this.taxLabel = new DevExpress.XtraEditors.LabelControl();
        this.taxComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.locationLabel = new DevExpress.XtraEditors.LabelControl();
        this.locationComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.docTypeToLabel = new DevExpress.XtraEditors.LabelControl();
        this.docTypeToButton = new DevExpress.XtraEditors.SimpleButton();
        this.docTypeToLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.docTypeFromButton = new DevExpress.XtraEditors.SimpleButton();
        this.docTypeFromLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.docTypeLabel = new DevExpress.XtraEditors.LabelControl();
        this.customerToLabel = new DevExpress.XtraEditors.LabelControl();
        this.customerToButton = new DevExpress.XtraEditors.SimpleButton();
        this.customerToLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.customerFromButton = new DevExpress.XtraEditors.SimpleButton();
        this.customerFromLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.docNoToButton = new DevExpress.XtraEditors.SimpleButton();
        this.docNoToLabel = new DevExpress.XtraEditors.LabelControl();
        this.docNoFromButton = new DevExpress.XtraEditors.SimpleButton();
        this.docNoFromEdit = new DevExpress.XtraEditors.TextEdit();
        this.docNoLabel = new DevExpress.XtraEditors.LabelControl();
        this.customerLabel = new DevExpress.XtraEditors.LabelControl();
        this.stopDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.startDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.startDateLabel = new DevExpress.XtraEditors.LabelControl();
        this.stopDateLabel = new DevExpress.XtraEditors.LabelControl();
        this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
        this.reportPanel = new ImageListEditor();
        ((System.ComponentModel.ISupportInitialize)(this.docNoToEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.userComboBox.Properties)).BeginInit();
        this.filterGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.responsibleToLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.responsibleFromLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.taxComboBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.locationComboBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.docTypeToLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.docTypeFromLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.customerToLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.customerFromLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.docNoFromEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.stopDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.stopDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
        this.SuspendLayout();
        // 
        // docNoToEdit
        // 
        this.docNoToEdit.Location = new System.Drawing.Point(271, 49);
        this.docNoToEdit.Name = "docNoToEdit";
        this.docNoToEdit.Size = new System.Drawing.Size(123, 20);
        this.docNoToEdit.TabIndex = 8;
        // 
        // selectUserLabel
        // 
        this.selectUserLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.selectUserLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.selectUserLabel.Location = new System.Drawing.Point(7, 179);
        this.selectUserLabel.Name = "selectUserLabel";
        this.selectUserLabel.Size = new System.Drawing.Size(70, 13);
        this.selectUserLabel.TabIndex = 26;
        this.selectUserLabel.Text = "กรุณาเลือก :";
        // 
        // userComboBox
        // 
        this.userComboBox.Location = new System.Drawing.Point(80, 176);
        this.userComboBox.Name = "userComboBox";
        this.userComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.userComboBox.Size = new System.Drawing.Size(123, 20);
        this.userComboBox.TabIndex = 27;
        // 
        // filterGroupBox
        // 
        this.filterGroupBox.Controls.Add(this.responsibleToLookUp);
        this.filterGroupBox.Controls.Add(this.responsibleToLabel);
        this.filterGroupBox.Controls.Add(this.responsibleFromLookUp);
        this.filterGroupBox.Controls.Add(this.responsibleFromLabel);
        this.filterGroupBox.Controls.Add(this.taxNoteLabel);
        this.filterGroupBox.Controls.Add(this.taxLabel);
        this.filterGroupBox.Controls.Add(this.taxComboBox);
        this.filterGroupBox.Controls.Add(this.locationLabel);
        this.filterGroupBox.Controls.Add(this.locationComboBox);
        this.filterGroupBox.Controls.Add(this.docTypeToLabel);
        this.filterGroupBox.Controls.Add(this.docTypeToButton);
        this.filterGroupBox.Controls.Add(this.docTypeToLookUp);
        this.filterGroupBox.Controls.Add(this.docTypeFromButton);
        this.filterGroupBox.Controls.Add(this.docTypeFromLookUp);
        this.filterGroupBox.Controls.Add(this.docTypeLabel);
        this.filterGroupBox.Controls.Add(this.customerToLabel);
        this.filterGroupBox.Controls.Add(this.customerToButton);
        this.filterGroupBox.Controls.Add(this.customerToLookUp);
        this.filterGroupBox.Controls.Add(this.customerFromButton);
        this.filterGroupBox.Controls.Add(this.customerFromLookUp);
        this.filterGroupBox.Controls.Add(this.docNoToButton);
        this.filterGroupBox.Controls.Add(this.docNoToLabel);
        this.filterGroupBox.Controls.Add(this.docNoToEdit);
        this.filterGroupBox.Controls.Add(this.docNoFromButton);
        this.filterGroupBox.Controls.Add(this.docNoFromEdit);
        this.filterGroupBox.Controls.Add(this.docNoLabel);
        this.filterGroupBox.Controls.Add(this.customerLabel);
        this.filterGroupBox.Controls.Add(this.stopDateEdit);
        this.filterGroupBox.Controls.Add(this.startDateEdit);
        this.filterGroupBox.Controls.Add(this.startDateLabel);
        this.filterGroupBox.Controls.Add(this.stopDateLabel);
        this.filterGroupBox.Controls.Add(this.selectUserLabel);
        this.filterGroupBox.Controls.Add(this.userComboBox);
        this.filterGroupBox.Location = new System.Drawing.Point(12, 13);
        this.filterGroupBox.Name = "filterGroupBox";
        this.filterGroupBox.Size = new System.Drawing.Size(435, 313);
        this.filterGroupBox.TabIndex = 0;
        this.filterGroupBox.TabStop = false;
        // 
        // responsibleToLookUp
        // 
        this.responsibleToLookUp.EditValue = "";
        this.responsibleToLookUp.Location = new System.Drawing.Point(80, 151);
        this.responsibleToLookUp.Name = "responsibleToLookUp";
        this.responsibleToLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.responsibleToLookUp.Properties.NullText = "";
        this.responsibleToLookUp.Size = new System.Drawing.Size(123, 20);
        this.responsibleToLookUp.TabIndex = 25;
        // 
        // responsibleToLabel
        // 
        this.responsibleToLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.responsibleToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.responsibleToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.responsibleToLabel.Location = new System.Drawing.Point(7, 154);
        this.responsibleToLabel.Name = "responsibleToLabel";
        this.responsibleToLabel.Size = new System.Drawing.Size(70, 13);
        this.responsibleToLabel.TabIndex = 24;
        this.responsibleToLabel.Text = "ถึง :";
        // 
        // responsibleFromLookUp
        // 
        this.responsibleFromLookUp.EditValue = "";
        this.responsibleFromLookUp.Location = new System.Drawing.Point(80, 125);
        this.responsibleFromLookUp.Name = "responsibleFromLookUp";
        this.responsibleFromLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.responsibleFromLookUp.Properties.NullText = "";
        this.responsibleFromLookUp.Size = new System.Drawing.Size(123, 20);
        this.responsibleFromLookUp.TabIndex = 23;
        // 
        // responsibleFromLabel
        // 
        this.responsibleFromLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.responsibleFromLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.responsibleFromLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.responsibleFromLabel.Location = new System.Drawing.Point(7, 128);
        this.responsibleFromLabel.Name = "responsibleFromLabel";
        this.responsibleFromLabel.Size = new System.Drawing.Size(70, 13);
        this.responsibleFromLabel.TabIndex = 22;
        this.responsibleFromLabel.Text = "จาก :";
        // 
        // taxNoteLabel
        // 
        this.taxNoteLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.taxNoteLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.taxNoteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.taxNoteLabel.Location = new System.Drawing.Point(7, 257);
        this.taxNoteLabel.Name = "taxNoteLabel";
        this.taxNoteLabel.Size = new System.Drawing.Size(401, 50);
        this.taxNoteLabel.TabIndex = 32;
        this.taxNoteLabel.Text = "ภาษีมูลค่าเพิ่ม9999991234";
        // 
        // taxLabel
        // 
        this.taxLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.taxLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.taxLabel.Location = new System.Drawing.Point(7, 234);
        this.taxLabel.Name = "taxLabel";
        this.taxLabel.Size = new System.Drawing.Size(70, 13);
        this.taxLabel.TabIndex = 30;
        this.taxLabel.Text = "ราคารวมภาษี :";
        // 
        // taxComboBox
        // 
        this.taxComboBox.Location = new System.Drawing.Point(80, 231);
        this.taxComboBox.Name = "taxComboBox";
        this.taxComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.taxComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.taxComboBox.Size = new System.Drawing.Size(123, 20);
        this.taxComboBox.TabIndex = 31;
        // 
        // locationLabel
        // 
        this.locationLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.locationLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.locationLabel.Location = new System.Drawing.Point(7, 204);
        this.locationLabel.Name = "locationLabel";
        this.locationLabel.Size = new System.Drawing.Size(70, 13);
        this.locationLabel.TabIndex = 28;
        this.locationLabel.Text = "สถานที่ :";
        // 
        // locationComboBox
        // 
        this.locationComboBox.Location = new System.Drawing.Point(80, 201);
        this.locationComboBox.Name = "locationComboBox";
        this.locationComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.locationComboBox.Size = new System.Drawing.Size(123, 20);
        this.locationComboBox.TabIndex = 29;
        // 
        // docTypeToLabel
        // 
        this.docTypeToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.docTypeToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.docTypeToLabel.Location = new System.Drawing.Point(234, 103);
        this.docTypeToLabel.Name = "docTypeToLabel";
        this.docTypeToLabel.Size = new System.Drawing.Size(34, 13);
        this.docTypeToLabel.TabIndex = 19;
        this.docTypeToLabel.Text = "ถึง";
        // 
        // docTypeToButton
        // 
        this.docTypeToButton.Image = ((System.Drawing.Image)(resources.GetObject("aabs.Image")));
        this.docTypeToButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.docTypeToButton.Location = new System.Drawing.Point(397, 99);
        this.docTypeToButton.Name = "docTypeToButton";
        this.docTypeToButton.Size = new System.Drawing.Size(26, 23);
        this.docTypeToButton.TabIndex = 21;
        this.docTypeToButton.Click += new System.EventHandler(this.DocTypeToButton_Click);
        // 
        // docTypeToLookUp
        // 
        this.docTypeToLookUp.Location = new System.Drawing.Point(271, 100);
        this.docTypeToLookUp.Name = "docTypeToLookUp";
        this.docTypeToLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.docTypeToLookUp.Properties.NullText = "";
        this.docTypeToLookUp.Size = new System.Drawing.Size(123, 20);
        this.docTypeToLookUp.TabIndex = 20;
        // 
        // docTypeFromButton
        // 
        this.docTypeFromButton.Image = ((System.Drawing.Image)(resources.GetObject("aabu.Image")));
        this.docTypeFromButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.docTypeFromButton.Location = new System.Drawing.Point(206, 99);
        this.docTypeFromButton.Name = "docTypeFromButton";
        this.docTypeFromButton.Size = new System.Drawing.Size(26, 23);
        this.docTypeFromButton.TabIndex = 18;
        this.docTypeFromButton.Click += new System.EventHandler(this.DocTypeFromButton_Click);
        // 
        // docTypeFromLookUp
        // 
        this.docTypeFromLookUp.Location = new System.Drawing.Point(80, 100);
        this.docTypeFromLookUp.Name = "docTypeFromLookUp";
        this.docTypeFromLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.docTypeFromLookUp.Properties.NullText = "";
        this.docTypeFromLookUp.Size = new System.Drawing.Size(123, 20);
        this.docTypeFromLookUp.TabIndex = 17;
        this.docTypeFromLookUp.EditValueChanged += new System.EventHandler(this.DocTypeFrom_EditValueChanged);
        // 
        // docTypeLabel
        // 
        this.docTypeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.docTypeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.docTypeLabel.Location = new System.Drawing.Point(7, 104);
        this.docTypeLabel.Name = "docTypeLabel";
        this.docTypeLabel.Size = new System.Drawing.Size(70, 13);
        this.docTypeLabel.TabIndex = 16;
        this.docTypeLabel.Text = "ประเภทเอกสาร :";
        // 
        // customerToLabel
        // 
        this.customerToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.customerToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.customerToLabel.Location = new System.Drawing.Point(234, 77);
        this.customerToLabel.Name = "customerToLabel";
        this.customerToLabel.Size = new System.Drawing.Size(34, 13);
        this.customerToLabel.TabIndex = 13;
        this.customerToLabel.Text = "ถึง";
        // 
        // customerToButton
        // 
        this.customerToButton.Image = ((System.Drawing.Image)(resources.GetObject("aabo.Image")));
        this.customerToButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.customerToButton.Location = new System.Drawing.Point(397, 73);
        this.customerToButton.Name = "customerToButton";
        this.customerToButton.Size = new System.Drawing.Size(26, 23);
        this.customerToButton.TabIndex = 15;
        this.customerToButton.Click += new System.EventHandler(this.CustomerToButton_Click);
        // 
        // customerToLookUp
        // 
        this.customerToLookUp.Location = new System.Drawing.Point(271, 74);
        this.customerToLookUp.Name = "customerToLookUp";
        this.customerToLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.customerToLookUp.Properties.NullText = "";
        this.customerToLookUp.Size = new System.Drawing.Size(123, 20);
        this.customerToLookUp.TabIndex = 14;
        // 
        // customerFromButton
        // 
        this.customerFromButton.Image = ((System.Drawing.Image)(resources.GetObject("aabq.Image")));
        this.customerFromButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.customerFromButton.Location = new System.Drawing.Point(206, 73);
        this.customerFromButton.Name = "customerFromButton";
        this.customerFromButton.Size = new System.Drawing.Size(26, 23);
        this.customerFromButton.TabIndex = 12;
        this.customerFromButton.Click += new System.EventHandler(this.CustomerFromButton_Click);
        // 
        // customerFromLookUp
        // 
        this.customerFromLookUp.Location = new System.Drawing.Point(80, 74);
        this.customerFromLookUp.Name = "customerFromLookUp";
        this.customerFromLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.customerFromLookUp.Properties.NullText = "";
        this.customerFromLookUp.Size = new System.Drawing.Size(123, 20);
        this.customerFromLookUp.TabIndex = 11;
        this.customerFromLookUp.EditValueChanged += new System.EventHandler(this.CustomerFrom_EditValueChanged);
        // 
        // docNoToButton
        // 
        this.docNoToButton.Image = ((System.Drawing.Image)(resources.GetObject("aabl.Image")));
        this.docNoToButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.docNoToButton.Location = new System.Drawing.Point(397, 48);
        this.docNoToButton.Name = "docNoToButton";
        this.docNoToButton.Size = new System.Drawing.Size(26, 23);
        this.docNoToButton.TabIndex = 9;
        this.docNoToButton.Click += new System.EventHandler(this.DocNoToButton_Click);
        // 
        // docNoToLabel
        // 
        this.docNoToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.docNoToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.docNoToLabel.Location = new System.Drawing.Point(234, 52);
        this.docNoToLabel.Name = "docNoToLabel";
        this.docNoToLabel.Size = new System.Drawing.Size(34, 13);
        this.docNoToLabel.TabIndex = 7;
        this.docNoToLabel.Text = "ถึง";
        // 
        // docNoFromButton
        // 
        this.docNoFromButton.Image = ((System.Drawing.Image)(resources.GetObject("aabk.Image")));
        this.docNoFromButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.docNoFromButton.Location = new System.Drawing.Point(206, 48);
        this.docNoFromButton.Name = "docNoFromButton";
        this.docNoFromButton.Size = new System.Drawing.Size(26, 23);
        this.docNoFromButton.TabIndex = 6;
        this.docNoFromButton.Click += new System.EventHandler(this.DocNoFromButton_Click);
        // 
        // docNoFromEdit
        // 
        this.docNoFromEdit.Location = new System.Drawing.Point(80, 49);
        this.docNoFromEdit.Name = "docNoFromEdit";
        this.docNoFromEdit.Size = new System.Drawing.Size(123, 20);
        this.docNoFromEdit.TabIndex = 5;
        this.docNoFromEdit.EditValueChanged += new System.EventHandler(this.DocNoFrom_EditValueChanged);
        // 
        // docNoLabel
        // 
        this.docNoLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.docNoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.docNoLabel.Location = new System.Drawing.Point(7, 52);
        this.docNoLabel.Name = "docNoLabel";
        this.docNoLabel.Size = new System.Drawing.Size(70, 13);
        this.docNoLabel.TabIndex = 4;
        this.docNoLabel.Text = "เลขที่เอกสาร :";
        // 
        // customerLabel
        // 
        this.customerLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.customerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.customerLabel.Location = new System.Drawing.Point(7, 78);
        this.customerLabel.Name = "customerLabel";
        this.customerLabel.Size = new System.Drawing.Size(70, 13);
        this.customerLabel.TabIndex = 10;
        this.customerLabel.Text = "ลูกค้า :";
        // 
        // stopDateEdit
        // 
        this.stopDateEdit.EditValue = null;
        this.stopDateEdit.Location = new System.Drawing.Point(271, 24);
        this.stopDateEdit.Name = "stopDateEdit";
        this.stopDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.stopDateEdit.Properties.ValidateOnEnterKey = true;
        this.stopDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.stopDateEdit.Size = new System.Drawing.Size(123, 20);
        this.stopDateEdit.TabIndex = 3;
        // 
        // startDateEdit
        // 
        this.startDateEdit.EditValue = null;
        this.startDateEdit.Location = new System.Drawing.Point(80, 24);
        this.startDateEdit.Name = "startDateEdit";
        this.startDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.startDateEdit.Properties.ValidateOnEnterKey = true;
        this.startDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.startDateEdit.Size = new System.Drawing.Size(123, 20);
        this.startDateEdit.TabIndex = 1;
        // 
        // startDateLabel
        // 
        this.startDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.startDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.startDateLabel.Location = new System.Drawing.Point(7, 27);
        this.startDateLabel.Name = "startDateLabel";
        this.startDateLabel.Size = new System.Drawing.Size(70, 13);
        this.startDateLabel.TabIndex = 0;
        this.startDateLabel.Text = "ตั้งแต่เดือน :";
        // 
        // stopDateLabel
        // 
        this.stopDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.stopDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.stopDateLabel.Location = new System.Drawing.Point(234, 27);
        this.stopDateLabel.Name = "stopDateLabel";
        this.stopDateLabel.Size = new System.Drawing.Size(34, 13);
        this.stopDateLabel.TabIndex = 2;
        this.stopDateLabel.Text = "ถึง";
        // 
        // imageCollection
        // 
        this.imageCollection.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("aacb.ImageStream")));
        this.imageCollection.Images.SetKeyName(0, "navigation_next_item.png");
        // 
        // reportPanel
        // 
        this.reportPanel.SetEditEnabled(true);
        this.reportPanel.SetActionsEnabled(true);
        this.reportPanel.SetDatabasePath("");
        this.reportPanel.SetOwner("");
        this.reportPanel.Location = new System.Drawing.Point(453, 21);
        this.reportPanel.Name = "reportPanel";
        this.reportPanel.SetSeparator("รายงานยอดสรุปการขาย");
        this.reportPanel.Size = new System.Drawing.Size(387, 305);
        this.reportPanel.SetSelectedFolder("");
        this.reportPanel.SetKind("..\\..\\..\\..\\..\\projects\\demo\\reports\\mrt");
        this.reportPanel.TabIndex = 121;
        this.reportPanel.AddChosenHandler(new System.EventHandler(this.ReportPanel_Chosen));
        this.reportPanel.AddOpenedHandler(new System.EventHandler(this.ReportPanel_Opened));
        this.reportPanel.AddEditedHandler(new System.EventHandler(this.ReportPanel_Edited));
        this.reportPanel.AddCancelledHandler(new System.EventHandler(this.ReportPanel_Cancelled));
        // 
        // SalesReportForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(853, 351);
        this.Controls.Add(this.reportPanel);
        this.Controls.Add(this.filterGroupBox);
        this.Name = "SalesReportForm";
        this.Text = "รายงาน";
        this.Load += new System.EventHandler(this.SalesReportForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.docNoToEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.userComboBox.Properties)).EndInit();
        this.filterGroupBox.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.responsibleToLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.responsibleFromLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.taxComboBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.locationComboBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.docTypeToLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.docTypeFromLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.customerToLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.customerFromLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.docNoFromEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.stopDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.stopDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
        this.ResumeLayout(false);

    }

    #region Variable Declaration

    /// <summary>
    /// Owns the image collection created in InitializeComponent; Dispose releases it through this
    /// container.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl selectUserLabel;
    private DevExpress.XtraEditors.ComboBoxEdit userComboBox;
    private System.Windows.Forms.GroupBox filterGroupBox;
    private DevExpress.XtraEditors.DateEdit stopDateEdit;
    private DevExpress.XtraEditors.DateEdit startDateEdit;
    private DevExpress.XtraEditors.LabelControl startDateLabel;
    private DevExpress.XtraEditors.LabelControl stopDateLabel;
    private DevExpress.XtraEditors.LabelControl docNoLabel;
    private DevExpress.XtraEditors.LabelControl customerLabel;
    private DevExpress.XtraEditors.TextEdit docNoFromEdit;
    private DevExpress.XtraEditors.SimpleButton docNoFromButton;
    private DevExpress.XtraEditors.SimpleButton docNoToButton;
    private DevExpress.XtraEditors.LabelControl docNoToLabel;
    private DevExpress.XtraEditors.LabelControl customerToLabel;
    private DevExpress.XtraEditors.SimpleButton customerToButton;
    private DevExpress.XtraEditors.LookUpEdit customerToLookUp;
    private DevExpress.XtraEditors.SimpleButton customerFromButton;
    private DevExpress.XtraEditors.LookUpEdit customerFromLookUp;
    private DevExpress.XtraEditors.SimpleButton docTypeToButton;
    private DevExpress.XtraEditors.LookUpEdit docTypeToLookUp;
    private DevExpress.XtraEditors.SimpleButton docTypeFromButton;
    private DevExpress.XtraEditors.LookUpEdit docTypeFromLookUp;
    private DevExpress.XtraEditors.LabelControl docTypeLabel;
    private DevExpress.XtraEditors.LabelControl docTypeToLabel;
    private DevExpress.XtraEditors.TextEdit docNoToEdit;
    private DevExpress.XtraEditors.LabelControl locationLabel;
    private DevExpress.XtraEditors.ComboBoxEdit locationComboBox;
    private DevExpress.Utils.ImageCollection imageCollection;
    private DevExpress.XtraEditors.LabelControl taxLabel;
    /// <summary>
    /// Its Text drives the tax branch in BuildWhereClause; the items are filled at Load, not in the
    /// Designer.
    /// </summary>
    private DevExpress.XtraEditors.ComboBoxEdit taxComboBox;
    private DevExpress.XtraEditors.LabelControl taxNoteLabel;
    private DevExpress.XtraEditors.LookUpEdit responsibleToLookUp;
    private DevExpress.XtraEditors.LabelControl responsibleToLabel;
    private DevExpress.XtraEditors.LookUpEdit responsibleFromLookUp;
    private DevExpress.XtraEditors.LabelControl responsibleFromLabel;
    /// <summary>
    /// Raises the chosen, opened, edited and cancelled events handled above, and supplies the
    /// selected path and button value for each report run.
    /// </summary>
    private ImageListEditor reportPanel;

    #endregion

    #endregion

    #endregion

}
