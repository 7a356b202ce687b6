/// <summary>
/// A filter form that collects date, range and option filters, turns them into a report DataSet and
/// passes that DataSet to a viewer, a preview window or a printer. The constructor picks one of two
/// modes by exact string match, and the second mode hides the item, terminal name, warehouse,
/// branch and terminal-name-as controls. The form's Load handler fills the filters with defaults
/// and points documentOutputPanel at the report database and folder. When the panel raises its
/// chosen, opened or edited event, BuildReportData reads the dates, replaces _reportData, runs the
/// loader for the current mode and report name, and appends a header table. Every loader shares
/// _queryRunner and reads its SQL parameters straight from the filter controls.
/// </summary>
public sealed class ReportForm8 : DevExpress.XtraEditors.XtraForm {
    /// <summary>
    /// Shared by every loader: each query is set up by SetSql, then its AddParameter calls, then
    /// Query, so a loader must finish one query before it sets the next.
    /// </summary>
    private QueryRunner _queryRunner;
    private AppDataService _appData;
    private PermissionChecker _permissionChecker;
    private ControlBinder _controlBinder;
    /// <summary>
    /// Start of the report period: it holds the month default from InitializeFilters until
    /// ReadDateRange overwrites it before each build, and it becomes the first SQL parameter and
    /// part of the header period text.
    /// </summary>
    private System.DateTime _dateFrom;
    private System.DateTime _dateTo;
    private PriceCalculator3 _priceCalculator;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl groupCategoryLabel;
    private DevExpress.XtraEditors.ComboBoxEdit groupCategoryComboBox;
    private System.Windows.Forms.GroupBox filterGroupBox;
    private DevExpress.XtraEditors.DateEdit endDateEdit;
    private DevExpress.XtraEditors.DateEdit startDateEdit;
    private DevExpress.XtraEditors.LabelControl startDateLabel;
    private DevExpress.XtraEditors.LabelControl endDateLabel;
    private DevExpress.XtraEditors.LabelControl fromTerminalLabel;
    private DevExpress.XtraEditors.LabelControl cashierLabel;
    private DevExpress.XtraEditors.TextEdit fromTerminalEdit;
    private DevExpress.XtraEditors.SimpleButton fromTerminalButton;
    private DevExpress.XtraEditors.SimpleButton toTerminalButton;
    private DevExpress.XtraEditors.LabelControl toTerminalLabel;
    private DevExpress.XtraEditors.LabelControl toCashierLabel;
    private DevExpress.XtraEditors.SimpleButton toCashierButton;
    private DevExpress.XtraEditors.LookUpEdit toCashierLookUp;
    private DevExpress.XtraEditors.SimpleButton fromCashierButton;
    private DevExpress.XtraEditors.LookUpEdit fromCashierLookUp;
    private DevExpress.XtraEditors.SimpleButton toItemButton;
    private DevExpress.XtraEditors.LookUpEdit toItemLookUp;
    private DevExpress.XtraEditors.SimpleButton fromItemButton;
    private DevExpress.XtraEditors.LookUpEdit fromItemLookUp;
    private DevExpress.XtraEditors.LabelControl itemLabel;
    private DevExpress.XtraEditors.LabelControl toItemLabel;
    private DevExpress.XtraEditors.LookUpEdit toBranchLookUp;
    private DevExpress.XtraEditors.SimpleButton fromBranchButton;
    private DevExpress.XtraEditors.LookUpEdit fromBranchLookUp;
    private DevExpress.XtraEditors.LabelControl branchLabel;
    private DevExpress.XtraEditors.SimpleButton toWarehouseButton;
    private DevExpress.XtraEditors.LookUpEdit fromWarehouseLookUp;
    private DevExpress.XtraEditors.LabelControl warehouseLabel;
    private DevExpress.XtraEditors.SimpleButton toTerminalNameButton;
    private DevExpress.XtraEditors.LookUpEdit toTerminalNameLookUp;
    private DevExpress.XtraEditors.LookUpEdit fromTerminalNameLookUp;
    private DevExpress.XtraEditors.LabelControl terminalNameLabel;
    private DevExpress.XtraEditors.LabelControl toBranchLabel;
    private DevExpress.XtraEditors.LabelControl toWarehouseLabel;
    private DevExpress.XtraEditors.LabelControl toTerminalNameLabel;
    private DevExpress.XtraEditors.LookUpEdit toWarehouseLookUp;
    private DevExpress.XtraEditors.TextEdit toTerminalEdit;
    private DevExpress.XtraEditors.LabelControl customerLabel;
    private DevExpress.XtraEditors.ComboBoxEdit customerComboBox;
    private DevExpress.Utils.ImageCollection imageCollection;
    private DevExpress.XtraEditors.LabelControl terminalNameAsLabel;
    private DevExpress.XtraEditors.ComboBoxEdit terminalNameAsComboBox;
    private ImageListEditor documentOutputPanel;
    private DevExpress.XtraEditors.SimpleButton fromTerminalNameButton;
    private DevExpress.XtraEditors.SimpleButton fromWarehouseButton;
    private DevExpress.XtraEditors.SimpleButton toBranchButton;
    private DevExpress.XtraEditors.LabelControl reportStyleLabel;
    private DevExpress.XtraEditors.RadioGroup reportStyleRadioGroup;
    /// <summary>
    /// Target of every loader, and the DataSet handed to the report viewer. BuildReportData swaps
    /// in a new, empty instance with the same name at the start of each build.
    /// </summary>
    private System.Data.DataSet _reportData = new System.Data.DataSet(StringTable.ains(1114684547));
    private UserSettings _userSettings = new UserSettings();
    /// <summary>
    /// Stays empty if the mode matches neither known mode string; InitializeFilters passes it to
    /// the panel's SetOwner.
    /// </summary>
    private string _reportOwner = string.Empty;
    /// <summary>
    /// Overwritten by the constructor argument. All later branching compares it with Equals, so it
    /// is an exact, case-sensitive match, and a value matching neither mode loads only the header
    /// table.
    /// </summary>
    private string _mode = StringTable.ains(1114680130);
    /// <summary>
    /// InitializeComponent has to run first because the mode branch below sets Visible on controls
    /// that it creates. All four data services are built on the same ConfigValues.Connection.
    /// </summary>
    public ReportForm8(string mode) {
        InitializeComponent();
        _queryRunner = new QueryRunner(ConfigValues.Connection);
        _appData = new AppDataService(ConfigValues.Connection);
        _permissionChecker = new PermissionChecker();
        _priceCalculator = new PriceCalculator3(ConfigValues.Connection);
        _controlBinder = new ControlBinder();
        _mode = mode;
        // In the first mode only the title and the report owner change, and every filter row stays
        // visible.
        if (_mode.Equals(StringTable.ains(1114680130))) {
            Text = StringTable.ains(1115160447);
            _reportOwner = StringTable.ains(1115160423);
        } else if (_mode.Equals(StringTable.ains(1114680911))) {
            Text = StringTable.ains(1115160340);
            _reportOwner = StringTable.ains(1115160380);
            itemLabel.Visible = false;
            fromItemLookUp.Visible = false;
            fromItemButton.Visible = false;
            toItemLabel.Visible = false;
            toItemLookUp.Visible = false;
            toItemButton.Visible = false;
            terminalNameLabel.Visible = false;
            fromTerminalNameLookUp.Visible = false;
            fromTerminalNameButton.Visible = false;
            toTerminalNameLabel.Visible = false;
            toTerminalNameLookUp.Visible = false;
            toTerminalNameButton.Visible = false;
            warehouseLabel.Visible = false;
            fromWarehouseLookUp.Visible = false;
            fromWarehouseButton.Visible = false;
            toWarehouseLabel.Visible = false;
            toWarehouseLookUp.Visible = false;
            toWarehouseButton.Visible = false;
            branchLabel.Visible = false;
            fromBranchLookUp.Visible = false;
            fromBranchButton.Visible = false;
            toBranchLabel.Visible = false;
            toBranchLookUp.Visible = false;
            toBranchButton.Visible = false;
            terminalNameAsLabel.Visible = false;
            terminalNameAsComboBox.Visible = false;
        }
        _userSettings.Read();
    }
    /// <summary>
    /// Runs from the form's Load event, not from the constructor, so the controls exist and the
    /// mode-dependent owner is already set. The default period is the whole current month, from day
    /// 1 at 00:00:00.000 to its last millisecond.
    /// </summary>
    private void InitializeFilters() {
        _dateFrom = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        _dateTo = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        // Adding one month to day 1 and taking off one millisecond gives the month's last instant:
        // in a 30-day month, day 1 becomes day 1 of the next month, then day 30 at 23:59:59.999.
        // AddMonths also carries December into January of the next year.
        _dateTo = _dateTo.AddMonths(1).AddMilliseconds(-1d);
        startDateEdit.EditValue = _dateFrom;
        endDateEdit.EditValue = _dateTo;
        // The cashier pair is filled by one call, and the item, terminal name, warehouse and
        // branch from/to pairs by another call that takes all eight lookups.
        _appData.SetupLookUpPair(fromCashierLookUp, toCashierLookUp, StringTable.ains(1114699693));
        _appData.SetupLookUpGroup8(fromItemLookUp, fromTerminalNameLookUp, fromWarehouseLookUp, fromBranchLookUp, toItemLookUp, toTerminalNameLookUp, toWarehouseLookUp, toBranchLookUp, StringTable.ains(1114840329));
        _appData.FillAndSetEnabled(groupCategoryComboBox, true);
        _permissionChecker.FillAllowedItems(customerComboBox);
        // Clearing first leaves exactly three choices, with the third as the default.
        // BuildJoinClause compares the box's Text against these same three strings, so any change
        // here must be made there too.
        terminalNameAsComboBox.Properties.Items.Clear();
        terminalNameAsComboBox.Properties.Items.Add(StringTable.ains(1114643557));
        terminalNameAsComboBox.Properties.Items.Add(StringTable.ains(1114861899));
        terminalNameAsComboBox.Properties.Items.Add(StringTable.ains(1114639145));
        terminalNameAsComboBox.EditValue = StringTable.ains(1114639145);
        // The path, owner, folder (startup path plus a fixed subfolder) and suffix all replace the
        // empty designer values, and they are set before ReloadItems so that the item list is
        // loaded with them.
        string databasePath = AppSettings.GetReportDatabasePath();
        string folder = System.Windows.Forms.Application.StartupPath + StringTable.ains(1115147720);
        documentOutputPanel.SetDatabasePath(databasePath);
        documentOutputPanel.SetOwner(_reportOwner);
        documentOutputPanel.SetSelectedFolder(folder);
        // Editing and actions are switched on first and then switched off by either of two
        // independent checks: the report-list-edit setting being off, or the demo license level.
        documentOutputPanel.SetEditEnabled(true);
        documentOutputPanel.SetActionsEnabled(true);
        documentOutputPanel.SetSeparator(AppSettings.ReportFileSuffix);
        documentOutputPanel.ReloadItems();
        if (!AppSettings.AllowReportListEdit) {
            documentOutputPanel.SetEditEnabled(false);
            documentOutputPanel.SetActionsEnabled(false);
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.Demo) {
            documentOutputPanel.SetEditEnabled(false);
            documentOutputPanel.SetActionsEnabled(false);
        }
        // Size limits are applied before the panel's Height is read, so the group box follows the
        // clamped height: a 303-pixel panel within its limits gives a 311-pixel group box.
        documentOutputPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        documentOutputPanel.MaximumSize = new System.Drawing.Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        documentOutputPanel.MinimumSize = new System.Drawing.Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);
        filterGroupBox.Height = documentOutputPanel.Height + 8;
        // Replaces the designer's initial value with the third radio item's value, for which
        // BuildJoinClause adds no report-style fragment.
        reportStyleRadioGroup.EditValue = StringTable.ains(1114674242);
    }
    /// <summary>
    /// Called at the start of every build, so parameters and the header period use what the date
    /// editors show at that moment. No ordering check is made between the two dates.
    /// </summary>
    private void ReadDateRange() {
        _dateFrom = startDateEdit.DateTime;
        _dateTo = endDateEdit.DateTime;
    }
    /// <summary>
    /// Each query builder is a fixed prefix, the join clause rebuilt from the current control
    /// state, and, except for the id and price summaries, a fixed suffix. BuildReportData uses the
    /// detail query for three report names.
    /// </summary>
    private string BuildDetailQuery() {
        return StringTable.ains(1115160361) + BuildJoinClause() + StringTable.ains(1115040737);
    }
    private string BuildGroupedQuery() {
        return StringTable.ains(1115159064) + BuildJoinClause() + StringTable.ains(1115043340);
    }
    private string BuildCodeSummaryQuery() {
        return StringTable.ains(1115096686) + BuildJoinClause() + StringTable.ains(1115043740) + StringTable.ains(1115043745);
    }
    private string BuildIdSummaryQuery() {
        return StringTable.ains(1115097053) + BuildJoinClause();
    }
    private string BuildNameSummaryQuery() {
        return StringTable.ains(1115096432) + BuildJoinClause() + StringTable.ains(1115095790);
    }
    private string BuildPriceSummaryQuery() {
        return StringTable.ains(1115095834) + BuildJoinClause();
    }
    private string BuildQuantitySummaryQuery() {
        return StringTable.ains(1115095238) + BuildJoinClause() + StringTable.ains(1115095479);
    }
    private string BuildUnitSummaryQuery() {
        return StringTable.ains(1115098745) + BuildJoinClause() + StringTable.ains(1115099112);
    }
    /// <summary>
    /// Only constant strings and DocumentTypes codes are concatenated here. Filter values
    /// themselves never enter the SQL text and are bound as parameters by the loaders, so each
    /// fragment only switches on a condition whose parameters are always sent.
    /// </summary>
    private string BuildJoinClause() {
        string joins = string.Empty;
        // Two document-type codes joined by a separator, used when the third terminal-name-as
        // choice asks for both types.
        string terminalJoin = DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680130));
        // In the first mode the document-type restriction follows the terminal-name-as text: the
        // first choice uses this mode's code, the second uses the other code, and the third uses
        // both codes unless the panel's selected report is one particular name, in which case no
        // type fragment is added. Text matching none of the three adds nothing.
        if (_mode.Equals(StringTable.ains(1114680130))) {
            if (terminalNameAsComboBox.Text.Equals(StringTable.ains(1114643557))) {
                joins = joins + StringTable.ains(1115088524) + DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1115088555);
            } else if (terminalNameAsComboBox.Text.Equals(StringTable.ains(1114861899))) {
                joins = joins + StringTable.ains(1115088524) + DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1115088555);
            } else if (terminalNameAsComboBox.Text.Equals(StringTable.ains(1114639145)) && !documentOutputPanel.GetSelectedValue().Equals(StringTable.ains(1115098217))) {
                joins = joins + StringTable.ains(1115088524) + terminalJoin + StringTable.ains(1115088555);
            }
        } else if (_mode.Equals(StringTable.ains(1114680911))) {
            // The second mode always restricts to its own document-type code, whatever the hidden
            // terminal-name-as box holds.
            joins = joins + StringTable.ains(1115088524) + DocumentTypes.GetCode(StringTable.ains(1114680911)) + StringTable.ains(1115088555);
        }
        // A range fragment is added only when both ends are non-blank after trimming. With from
        // "X" and to blank nothing is added, although both parameters are still bound.
        if (!fromTerminalEdit.Text.Trim().Equals(string.Empty) && !toTerminalEdit.Text.Trim().Equals(string.Empty)) {
            joins += StringTable.ains(1115088549);
        }
        if (!fromCashierLookUp.Text.Trim().Equals(string.Empty) && !toCashierLookUp.Text.Trim().Equals(string.Empty)) {
            joins += StringTable.ains(1115088738);
        }
        if (!fromItemLookUp.Text.Trim().Equals(string.Empty) && !toItemLookUp.Text.Trim().Equals(string.Empty)) {
            joins += StringTable.ains(1115088687);
        }
        if (!fromTerminalNameLookUp.Text.Trim().Equals(string.Empty) && !toTerminalNameLookUp.Text.Trim().Equals(string.Empty)) {
            joins += StringTable.ains(1115098134);
        }
        if (!fromWarehouseLookUp.Text.Trim().Equals(string.Empty) && !toWarehouseLookUp.Text.Trim().Equals(string.Empty)) {
            joins += StringTable.ains(1115098324);
        }
        if (!fromBranchLookUp.Text.Trim().Equals(string.Empty) && !toBranchLookUp.Text.Trim().Equals(string.Empty)) {
            joins += StringTable.ains(1115098258);
        }
        // Only the first two radio values add a fragment; the third, the default, leaves the
        // report-style condition out.
        if (reportStyleRadioGroup.EditValue.ToString() == StringTable.ains(1114669486)) {
            joins += StringTable.ains(1115149563);
        } else if (reportStyleRadioGroup.EditValue.ToString() == StringTable.ains(1114680445)) {
            joins += StringTable.ains(1115098448);
        }
        // Group category and customer are single-value filters: one non-blank text adds the
        // fragment.
        if (!groupCategoryComboBox.Text.Trim().Equals(string.Empty)) {
            joins += StringTable.ains(1115087944);
        }
        if (!customerComboBox.Text.Trim().Equals(string.Empty)) {
            joins += StringTable.ains(1115087972);
        }
        return joins;
    }
    /// <summary>
    /// The same checks as BuildJoinClause, but it adds no document-type fragment and uses a
    /// different terminal-range fragment. Only the credit query in LoadCustomerCreditReport uses
    /// it, and that query puts its own document-type fragment in front.
    /// </summary>
    private string BuildSecondaryJoinClause() {
        string joins = string.Empty;
        if (!fromTerminalEdit.Text.Trim().Equals(string.Empty) && !toTerminalEdit.Text.Trim().Equals(string.Empty)) {
            joins += StringTable.ains(1115098481);
        }
        if (!fromCashierLookUp.Text.Trim().Equals(string.Empty) && !toCashierLookUp.Text.Trim().Equals(string.Empty)) {
            joins += StringTable.ains(1115088738);
        }
        if (!fromItemLookUp.Text.Trim().Equals(string.Empty) && !toItemLookUp.Text.Trim().Equals(string.Empty)) {
            joins += StringTable.ains(1115088687);
        }
        if (!fromTerminalNameLookUp.Text.Trim().Equals(string.Empty) && !toTerminalNameLookUp.Text.Trim().Equals(string.Empty)) {
            joins += StringTable.ains(1115098134);
        }
        if (!fromWarehouseLookUp.Text.Trim().Equals(string.Empty) && !toWarehouseLookUp.Text.Trim().Equals(string.Empty)) {
            joins += StringTable.ains(1115098324);
        }
        if (!fromBranchLookUp.Text.Trim().Equals(string.Empty) && !toBranchLookUp.Text.Trim().Equals(string.Empty)) {
            joins += StringTable.ains(1115098258);
        }
        if (reportStyleRadioGroup.EditValue.ToString() == StringTable.ains(1114669486)) {
            joins += StringTable.ains(1115149563);
        } else if (reportStyleRadioGroup.EditValue.ToString() == StringTable.ains(1114680445)) {
            joins += StringTable.ains(1115098448);
        }
        if (!groupCategoryComboBox.Text.Trim().Equals(string.Empty)) {
            joins += StringTable.ains(1115087944);
        }
        if (!customerComboBox.Text.Trim().Equals(string.Empty)) {
            joins += StringTable.ains(1115087972);
        }
        return joins;
    }
    /// <summary>
    /// Runs one report query and adds its result to _reportData. All sixteen parameters (two dates
    /// and fourteen control values) are bound whatever fragments the SQL contains, so every query
    /// text must accept that set of names.
    /// </summary>
    private void LoadReportTable(string query) {
        System.Data.DataTable table;
        string sql = string.Empty;
        sql = query;
        _queryRunner.SetSql(sql);
        // The dates go in as DateTime. Control values go in as their raw EditValue objects, so a
        // blank editor passes whatever its EditValue holds.
        _queryRunner.AddParameter(StringTable.ains(1114687450), (object)_dateFrom);
        _queryRunner.AddParameter(StringTable.ains(1114683844), (object)_dateTo);
        _queryRunner.AddParameter(StringTable.ains(1115087929), fromTerminalEdit.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1114735336), toTerminalEdit.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115087926), fromCashierLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115087908), toCashierLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115088082), fromItemLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115088064), toItemLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098429), fromTerminalNameLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098411), toTerminalNameLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098585), fromWarehouseLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098583), toWarehouseLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098565), fromBranchLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098611), toBranchLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115088031), groupCategoryComboBox.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1114748287), customerComboBox.EditValue);
        table = null;
        // Query fills the table through ref and returns 0 on success. Any positive result returns
        // before Tables.Add, so that build ends with only the header table.
        if (_queryRunner.Query(StringTable.ains(1114980466), ref table, true) > 0) {
            return;
        }
        _reportData.Tables.Add(table);
    }
    /// <summary>
    /// Builds a sales table and a credit table and links them. The sales query uses the full join
    /// clause. Every sales amount is added into one total, and every credit row whose number
    /// matches a sale is added into one credited sum. The sales rows are copied into a new table
    /// whose last column is total minus credited, and the credit rows become the child table of a
    /// relation on the sales number.
    /// </summary>
    private void LoadCustomerCreditReport() {
        System.Data.DataTable reportTable;
        System.Data.DataRow newRow;
        string sql = string.Empty;
        sql = StringTable.ains(1115098593);
        sql += BuildJoinClause();
        sql += StringTable.ains(1115040737);
        _queryRunner.SetSql(sql);
        _queryRunner.AddParameter(StringTable.ains(1114687450), (object)_dateFrom);
        _queryRunner.AddParameter(StringTable.ains(1114683844), (object)_dateTo);
        _queryRunner.AddParameter(StringTable.ains(1115087929), fromTerminalEdit.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1114735336), toTerminalEdit.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115087926), fromCashierLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115087908), toCashierLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115088082), fromItemLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115088064), toItemLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098429), fromTerminalNameLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098411), toTerminalNameLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098585), fromWarehouseLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098583), toWarehouseLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098565), fromBranchLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098611), toBranchLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115088031), groupCategoryComboBox.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1114748287), customerComboBox.EditValue);
        System.Data.DataTable salesTable = null;
        // A failed sales query returns before anything is added to _reportData.
        if (_queryRunner.Query(StringTable.ains(1114980466), ref salesTable, true) > 0) {
            return;
        }
        System.Data.DataTable creditTable;
        decimal totalAmount;
        totalAmount = default(decimal);
        decimal creditedAmount;
        // ToDecimal is applied to each value, so the total counts every returned sales row.
        foreach (System.Data.DataRow salesRow in salesTable.Rows) {
            totalAmount += ValueConverter.ToDecimal(salesRow[StringTable.ains(1114885732)]);
        }
        sql = StringTable.ains(1115097942);
        sql = sql + StringTable.ains(1115088524) + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1115088555);
        sql += BuildSecondaryJoinClause();
        sql += StringTable.ains(1115040737);
        _queryRunner.SetSql(sql);
        _queryRunner.AddParameter(StringTable.ains(1114687450), (object)_dateFrom);
        _queryRunner.AddParameter(StringTable.ains(1114683844), (object)_dateTo);
        _queryRunner.AddParameter(StringTable.ains(1115087929), fromTerminalEdit.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1114735336), toTerminalEdit.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115087926), fromCashierLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115087908), toCashierLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115088082), fromItemLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115088064), toItemLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098429), fromTerminalNameLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098411), toTerminalNameLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098585), fromWarehouseLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098583), toWarehouseLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098565), fromBranchLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098611), toBranchLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115088031), groupCategoryComboBox.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1114748287), customerComboBox.EditValue);
        creditTable = null;
        // A failed credit query also returns early, and the sales data read above is dropped from
        // this build.
        if (_queryRunner.Query(StringTable.ains(1115097113), ref creditTable, true) > 0) {
            return;
        }
        creditedAmount = default(decimal);
        // Each credit row counts at most once because of the break, and only if its number matches
        // some sales number. Example: sales A and B, credits A:10, C:5, A:3 give a credited sum of
        // 13, because C has no sale.
        foreach (System.Data.DataRow creditRow in creditTable.Rows) {
            string creditId = ValueConverter.ToText(creditRow[StringTable.ains(1115097098)]);
            foreach (System.Data.DataRow salesRow in salesTable.Rows) {
                string salesNo = ValueConverter.ToText(salesRow[StringTable.ains(1114684745)]);
                if (creditId == salesNo) {
                    creditedAmount += ValueConverter.ToDecimal(creditRow[StringTable.ains(1115097148)]);
                    break;
                }
            }
        }
        // The table takes the sales query's table name, which is the name used below to find the
        // parent for the relation. Its columns are fixed here and filled one by one from the sales
        // rows.
        reportTable = new System.Data.DataTable(StringTable.ains(1114980466));
        reportTable.Columns.Add(StringTable.ains(1114684745), typeof(string));
        reportTable.Columns.Add(StringTable.ains(1114679850), typeof(System.DateTime));
        reportTable.Columns.Add(StringTable.ains(1115140363), typeof(decimal));
        reportTable.Columns.Add(StringTable.ains(1115077301), typeof(decimal));
        reportTable.Columns.Add(StringTable.ains(1115077453), typeof(decimal));
        reportTable.Columns.Add(StringTable.ains(1115077488), typeof(decimal));
        reportTable.Columns.Add(StringTable.ains(1114887345), typeof(decimal));
        reportTable.Columns.Add(StringTable.ains(1115077472), typeof(decimal));
        reportTable.Columns.Add(StringTable.ains(1114885732), typeof(decimal));
        reportTable.Columns.Add(StringTable.ains(1114687429), typeof(string));
        reportTable.Columns.Add(StringTable.ains(1115077813), typeof(string));
        reportTable.Columns.Add(StringTable.ains(1114735476), typeof(string));
        reportTable.Columns.Add(StringTable.ains(1114911186), typeof(string));
        reportTable.Columns.Add(StringTable.ains(1115097124), typeof(string));
        reportTable.Columns.Add(StringTable.ains(1115097301), typeof(string));
        reportTable.Columns.Add(StringTable.ains(1115097286), typeof(string));
        reportTable.Columns.Add(StringTable.ains(1114700191), typeof(string));
        reportTable.Columns.Add(StringTable.ains(1115077434), typeof(decimal));
        reportTable.Columns.Add(StringTable.ains(1115097335), typeof(string));
        reportTable.Columns.Add(StringTable.ains(1114982423), typeof(decimal));
        // Every row gets the same value in the last column, because the total and the credited sum
        // cover the whole result. Example: sales amounts 100 and 50 with 13 credited put 137 in
        // both rows.
        foreach (System.Data.DataRow salesRow in salesTable.Rows) {
            newRow = reportTable.NewRow();
            newRow[StringTable.ains(1114684745)] = ValueConverter.ToText(salesRow[StringTable.ains(1114684745)]);
            newRow[StringTable.ains(1114679850)] = ValueConverter.FromDbNull(salesRow[StringTable.ains(1114679850)]);
            newRow[StringTable.ains(1115140363)] = ValueConverter.ToDecimal(salesRow[StringTable.ains(1115140363)]);
            newRow[StringTable.ains(1115077301)] = ValueConverter.ToDecimal(salesRow[StringTable.ains(1115077301)]);
            newRow[StringTable.ains(1115077453)] = ValueConverter.ToDecimal(salesRow[StringTable.ains(1115077453)]);
            newRow[StringTable.ains(1115077488)] = ValueConverter.ToDecimal(salesRow[StringTable.ains(1115077488)]);
            newRow[StringTable.ains(1114887345)] = ValueConverter.ToDecimal(salesRow[StringTable.ains(1114887345)]);
            newRow[StringTable.ains(1115077472)] = ValueConverter.ToDecimal(salesRow[StringTable.ains(1115077472)]);
            newRow[StringTable.ains(1114885732)] = ValueConverter.ToDecimal(salesRow[StringTable.ains(1114885732)]);
            newRow[StringTable.ains(1114687429)] = ValueConverter.ToText(salesRow[StringTable.ains(1114687429)]);
            newRow[StringTable.ains(1115077813)] = ValueConverter.ToText(salesRow[StringTable.ains(1115077813)]);
            newRow[StringTable.ains(1114735476)] = ValueConverter.ToText(salesRow[StringTable.ains(1114735476)]);
            newRow[StringTable.ains(1114911186)] = ValueConverter.ToText(salesRow[StringTable.ains(1114911186)]);
            newRow[StringTable.ains(1115097124)] = ValueConverter.ToText(salesRow[StringTable.ains(1115097124)]);
            newRow[StringTable.ains(1115097301)] = ValueConverter.ToText(salesRow[StringTable.ains(1115097301)]);
            newRow[StringTable.ains(1115097286)] = ValueConverter.ToText(salesRow[StringTable.ains(1115097286)]);
            newRow[StringTable.ains(1114700191)] = ValueConverter.ToText(salesRow[StringTable.ains(1114700191)]);
            newRow[StringTable.ains(1115077434)] = ValueConverter.ToDecimal(salesRow[StringTable.ains(1115077434)]);
            newRow[StringTable.ains(1115097335)] = ValueConverter.ToText(salesRow[StringTable.ains(1115097335)]);
            newRow[StringTable.ains(1114982423)] = totalAmount - creditedAmount;
            reportTable.Rows.Add(newRow);
        }
        // Both tables have to be in _reportData before the relation, because the relation's
        // columns are looked up through _reportData.Tables by name.
        _reportData.Tables.Add(reportTable);
        _reportData.Tables.Add(creditTable);
        // The relation is created with createConstraints false, so credit rows without a matching
        // sale and repeated sales numbers raise no constraint errors. With no report rows, no
        // relation is added.
        if (reportTable.Rows.Count > 0) {
            System.Data.DataRelation relation;
            System.Data.DataColumn parentColumn = _reportData.Tables[StringTable.ains(1114980466)].Columns[StringTable.ains(1114684745)];
            System.Data.DataColumn childColumn = _reportData.Tables[StringTable.ains(1115097113)].Columns[StringTable.ains(1115097098)];
            relation = new System.Data.DataRelation(StringTable.ains(1114980639), parentColumn, childColumn, false);
            _reportData.Relations.Add(relation);
        }
    }
    /// <summary>
    /// Builds a sales table and a child table of credit-record rows. For each sales row it queries
    /// transactions by sales number. For each transaction it queries records by sales number,
    /// credit number and amount. Each such record query produces one child row that holds the
    /// record numbers joined by a separator.
    /// </summary>
    private void LoadCreditRecordsReport() {
        System.Data.DataTable reportTable;
        System.Data.DataRow reportRow;
        System.Data.DataTable creditRecords;
        string sql;
        System.Data.DataRow creditRow;
        int result = 0;
        sql = string.Empty;
        string salesNo, creditSql;
        string creditNo = string.Empty;
        salesNo = string.Empty;
        System.Collections.Generic.List<string> creditNumbers;
        string recordNo = string.Empty;
        string currentAmount = string.Empty;
        System.Data.DataTable salesTable, recordTable, transTable;
        decimal amountDue;
        amountDue = default(decimal);
        decimal amountDeducted;
        amountDeducted = default(decimal);
        sql = StringTable.ains(1115097240);
        sql += BuildJoinClause();
        sql += StringTable.ains(1115040737);
        _queryRunner.SetSql(sql);
        _queryRunner.AddParameter(StringTable.ains(1114687450), (object)_dateFrom);
        _queryRunner.AddParameter(StringTable.ains(1114683844), (object)_dateTo);
        _queryRunner.AddParameter(StringTable.ains(1115087929), fromTerminalEdit.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1114735336), toTerminalEdit.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115087926), fromCashierLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115087908), toCashierLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115088082), fromItemLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115088064), toItemLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098429), fromTerminalNameLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098411), toTerminalNameLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098585), fromWarehouseLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098583), toWarehouseLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098565), fromBranchLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115098611), toBranchLookUp.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1115088031), groupCategoryComboBox.EditValue);
        _queryRunner.AddParameter(StringTable.ains(1114748287), customerComboBox.EditValue);
        salesTable = null;
        // The same result variable is reused by every later query, and only this first failure
        // aborts the build.
        result = _queryRunner.Query(StringTable.ains(1114980466), ref salesTable, true);
        if (result > 0) {
            return;
        }
        // Same layout as in LoadCustomerCreditReport minus that method's summed-amount column. The
        // last decimal column is copied from the sales row here, not computed.
        reportTable = new System.Data.DataTable(StringTable.ains(1114980466));
        reportTable.Columns.Add(StringTable.ains(1114684745), typeof(string));
        reportTable.Columns.Add(StringTable.ains(1114679850), typeof(System.DateTime));
        reportTable.Columns.Add(StringTable.ains(1115140363), typeof(decimal));
        reportTable.Columns.Add(StringTable.ains(1115077301), typeof(decimal));
        reportTable.Columns.Add(StringTable.ains(1115077453), typeof(decimal));
        reportTable.Columns.Add(StringTable.ains(1115077488), typeof(decimal));
        reportTable.Columns.Add(StringTable.ains(1114887345), typeof(decimal));
        reportTable.Columns.Add(StringTable.ains(1115077472), typeof(decimal));
        reportTable.Columns.Add(StringTable.ains(1114687429), typeof(string));
        reportTable.Columns.Add(StringTable.ains(1115077813), typeof(string));
        reportTable.Columns.Add(StringTable.ains(1114735476), typeof(string));
        reportTable.Columns.Add(StringTable.ains(1114911186), typeof(string));
        reportTable.Columns.Add(StringTable.ains(1115097124), typeof(string));
        reportTable.Columns.Add(StringTable.ains(1115097301), typeof(string));
        reportTable.Columns.Add(StringTable.ains(1115097286), typeof(string));
        reportTable.Columns.Add(StringTable.ains(1114700191), typeof(string));
        reportTable.Columns.Add(StringTable.ains(1115077434), typeof(decimal));
        reportTable.Columns.Add(StringTable.ains(1114982423), typeof(decimal));
        creditSql = string.Empty;
        // The child table's name matches the name passed to the record query, and the relation
        // below finds it by that name.
        creditRecords = new System.Data.DataTable(StringTable.ains(1114986427));
        creditRecords.Columns.Add(StringTable.ains(1114958470), typeof(string));
        creditRecords.Columns.Add(StringTable.ains(1114663214), typeof(string));
        creditRecords.Columns.Add(StringTable.ains(1114684745), typeof(string));
        creditRecords.Columns.Add(StringTable.ains(1115140398), typeof(decimal));
        creditRecords.Columns.Add(StringTable.ains(1115140575), typeof(decimal));
        recordTable = null;
        transTable = null;
        creditNumbers = new System.Collections.Generic.List<string>();
        // Query count grows with the data: one transaction query per sales row plus one record
        // query per transaction row.
        foreach (System.Data.DataRow salesRow in salesTable.Rows) {
            reportRow = reportTable.NewRow();
            reportRow[StringTable.ains(1114684745)] = ValueConverter.ToText(salesRow[StringTable.ains(1114684745)]);
            salesNo = ValueConverter.ToText(salesRow[StringTable.ains(1114684745)]);
            creditSql = StringTable.ains(1115140545);
            _queryRunner.SetSql(creditSql);
            _queryRunner.AddParameter(StringTable.ains(1114735336), (object)salesNo);
            // transTable and recordTable are passed by ref and reused across iterations. A nonzero
            // result skips the credit rows for that sale, but the sales row is still added to the
            // report.
            result = _queryRunner.Query(StringTable.ains(1114690404), ref transTable, true);
            if (result.Equals(0)) {
                foreach (System.Data.DataRow transRow in transTable.Rows) {
                    creditNo = ValueConverter.ToText(transRow[StringTable.ains(1114663214)]);
                    // The amount goes into the record query as text, not as a decimal.
                    currentAmount = ValueConverter.ToText(transRow[StringTable.ains(1114644440)]);
                    creditSql = StringTable.ains(1115100672);
                    _queryRunner.SetSql(creditSql);
                    _queryRunner.AddParameter(StringTable.ains(1114735336), (object)salesNo);
                    _queryRunner.AddParameter(StringTable.ains(1114667153), (object)creditNo);
                    _queryRunner.AddParameter(StringTable.ains(1114869133), (object)currentAmount);
                    result = _queryRunner.Query(StringTable.ains(1114986427), ref recordTable, true);
                    if (result.Equals(0)) {
                        // Every record number is collected, but the two amounts keep only the last
                        // record's values. Example: R1 (due 20, deducted 5) and R2 (due 15,
                        // deducted 15) give one row "R1<sep>R2" with due 15 and deducted 15.
                        foreach (System.Data.DataRow recordRow in recordTable.Rows) {
                            amountDue = ValueConverter.ToDecimal(recordRow[StringTable.ains(1115140398)]);
                            amountDeducted = ValueConverter.ToDecimal(recordRow[StringTable.ains(1114745477)]);
                            recordNo = ValueConverter.ToText(recordRow[StringTable.ains(1114958470)]);
                            creditNumbers.Add(recordNo);
                        }
                        // The list is cleared after the child row is added, so each transaction's
                        // row lists only its own record numbers.
                        string joinedNumbers = string.Join(StringTable.ains(1114670877), (System.Collections.Generic.IEnumerable<string>)creditNumbers);
                        creditRow = creditRecords.NewRow();
                        creditRow[StringTable.ains(1114958470)] = joinedNumbers;
                        creditRow[StringTable.ains(1114663214)] = creditNo;
                        creditRow[StringTable.ains(1114684745)] = salesNo;
                        creditRow[StringTable.ains(1115140398)] = amountDue;
                        creditRow[StringTable.ains(1115140575)] = amountDeducted;
                        creditRecords.Rows.Add(creditRow);
                        creditNumbers.Clear();
                    }
                }
            }
            // The rest of the sales fields are copied after the credit lookups. The row joins the
            // table only once it is complete.
            reportRow[StringTable.ains(1114679850)] = ValueConverter.FromDbNull(salesRow[StringTable.ains(1114679850)]);
            reportRow[StringTable.ains(1115140363)] = ValueConverter.ToDecimal(salesRow[StringTable.ains(1115140363)]);
            reportRow[StringTable.ains(1115077301)] = ValueConverter.ToDecimal(salesRow[StringTable.ains(1115077301)]);
            reportRow[StringTable.ains(1115077453)] = ValueConverter.ToDecimal(salesRow[StringTable.ains(1115077453)]);
            reportRow[StringTable.ains(1115077488)] = ValueConverter.ToDecimal(salesRow[StringTable.ains(1115077488)]);
            reportRow[StringTable.ains(1114887345)] = ValueConverter.ToDecimal(salesRow[StringTable.ains(1114887345)]);
            reportRow[StringTable.ains(1115077472)] = ValueConverter.ToDecimal(salesRow[StringTable.ains(1115077472)]);
            reportRow[StringTable.ains(1114687429)] = ValueConverter.ToText(salesRow[StringTable.ains(1114687429)]);
            reportRow[StringTable.ains(1115077813)] = ValueConverter.ToText(salesRow[StringTable.ains(1115077813)]);
            reportRow[StringTable.ains(1114735476)] = ValueConverter.ToText(salesRow[StringTable.ains(1114735476)]);
            reportRow[StringTable.ains(1114911186)] = ValueConverter.ToText(salesRow[StringTable.ains(1114911186)]);
            reportRow[StringTable.ains(1115097124)] = ValueConverter.ToText(salesRow[StringTable.ains(1115097124)]);
            reportRow[StringTable.ains(1115097301)] = ValueConverter.ToText(salesRow[StringTable.ains(1115097301)]);
            reportRow[StringTable.ains(1115097286)] = ValueConverter.ToText(salesRow[StringTable.ains(1115097286)]);
            reportRow[StringTable.ains(1114700191)] = ValueConverter.ToText(salesRow[StringTable.ains(1114700191)]);
            reportRow[StringTable.ains(1115077434)] = ValueConverter.ToDecimal(salesRow[StringTable.ains(1115077434)]);
            reportRow[StringTable.ains(1114982423)] = ValueConverter.ToDecimal(salesRow[StringTable.ains(1114982423)]);
            reportTable.Rows.Add(reportRow);
        }
        _reportData.Tables.Add(reportTable);
        _reportData.Tables.Add(creditRecords);
        // Parent and child are linked on the sales-number column, without constraints and only
        // when there are report rows.
        if (reportTable.Rows.Count > 0) {
            System.Data.DataRelation relation;
            System.Data.DataColumn parentColumn = _reportData.Tables[StringTable.ains(1114980466)].Columns[StringTable.ains(1114684745)];
            System.Data.DataColumn childColumn = _reportData.Tables[StringTable.ains(1114986427)].Columns[StringTable.ains(1114684745)];
            relation = new System.Data.DataRelation(StringTable.ains(1114986413), parentColumn, childColumn, false);
            _reportData.Relations.Add(relation);
        }
    }
    /// <summary>
    /// Adds one header table whose fields come from an EntryTable. BuildReportData calls this last
    /// on every build, so it is present even when a loader returned early.
    /// </summary>
    private void LoadHeaderTable() {
        System.Data.DataTable table = null;
        EntryTable entries = new EntryTable();
        // Both dates use the same format string, with a prefix before them and a separator between
        // them.
        string period = StringTable.ains(1114687390) + _dateFrom.ToString(StringTable.ains(1114852590)) + StringTable.ains(1114680792) + _dateTo.ToString(StringTable.ains(1114852590));
        // The store name comes from the explicit report setting when that is switched on, and
        // otherwise from the settings cache.
        if (AppSettings.UseReportStoreName) {
            entries.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        } else {
            entries.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }
        // The explicit branch sets three merchant fields, while the cached branch sets those three
        // plus one more field.
        if (AppSettings.UseReportMerchantFields) {
            entries.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            entries.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            entries.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        } else {
            entries.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            entries.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            entries.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            entries.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }
        // These two fields and the period are always set, whichever branches ran above.
        entries.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        entries.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        entries.UpdateField(StringTable.ains(1114686718), period);
        table = entries.GetTable();
        _reportData.Tables.Add(table);
    }
    /// <summary>
    /// Fixed order: read the dates, start a new DataSet, run at most one loader for the mode and
    /// report name, then add the header. Report names are compared with ==, so an unknown name
    /// gives a DataSet with only the header table.
    /// </summary>
    private void BuildReportData(string reportName) {
        ReadDateRange();
        // Starting a new DataSet is needed because a second Tables.Add of an existing table name
        // or a repeated relation name would throw on the next build.
        _reportData = new System.Data.DataSet(StringTable.ains(1114684547));
        if (_mode.Equals(StringTable.ains(1114680130))) {
            if (reportName == StringTable.ains(1115101069)) {
                LoadReportTable(BuildDetailQuery());
            } else if (reportName == StringTable.ains(1115101118)) {
                LoadReportTable(BuildGroupedQuery());
            } else if (reportName == StringTable.ains(1115101103)) {
                LoadReportTable(BuildCodeSummaryQuery());
            } else if (reportName == StringTable.ains(1115100242)) {
                LoadReportTable(BuildIdSummaryQuery());
            } else if (reportName == StringTable.ains(1115100230)) {
                LoadReportTable(BuildNameSummaryQuery());
            } else if (reportName == StringTable.ains(1115100266)) {
                LoadReportTable(BuildPriceSummaryQuery());
            } else if (reportName == StringTable.ains(1115100190)) {
                LoadReportTable(BuildQuantitySummaryQuery());
            } else if (reportName == StringTable.ains(1115100162)) {
                LoadCustomerCreditReport();
            } else if (reportName == StringTable.ains(1115100210)) {
                LoadReportTable(BuildUnitSummaryQuery());
            } else if (reportName == StringTable.ains(1115100377)) {
                LoadReportTable(BuildDetailQuery());
            } else if (reportName == StringTable.ains(1115100366)) {
                LoadCreditRecordsReport();
            }
        } else if (_mode.Equals(StringTable.ains(1114680911))) {
            if (reportName == StringTable.ains(1115100402)) {
                LoadReportTable(BuildDetailQuery());
            } else if (reportName == StringTable.ains(1115100387)) {
                LoadReportTable(BuildGroupedQuery());
            }
        }
        LoadHeaderTable();
    }
    /// <summary>
    /// Filters are set up when the form loads.
    /// </summary>
    private void ReportForm_Load(object sender, System.EventArgs e) {
        InitializeFilters();
    }
    /// <summary>
    /// After picking, the from value is copied into the to editor so a single choice becomes a
    /// one-value range.
    /// </summary>
    private void FromCashierButton_Click(object sender, System.EventArgs e) {
        _controlBinder.BindLookupValue(fromCashierLookUp);
        toCashierLookUp.EditValue = fromCashierLookUp.EditValue;
    }
    /// <summary>
    /// Any change to the from value is copied into the to editor. Changing the to editor never
    /// feeds back.
    /// </summary>
    private void FromCashierLookUp_EditValueChanged(object sender, System.EventArgs e) {
        toCashierLookUp.EditValue = fromCashierLookUp.EditValue;
    }
    /// <summary>
    /// To buttons set only their own editor, so a range is made by picking from first and then to;
    /// picking from again overwrites to.
    /// </summary>
    private void ToCashierButton_Click(object sender, System.EventArgs e) {
        _controlBinder.BindLookupValue(toCashierLookUp);
    }
    /// <summary>
    /// Item, terminal name, warehouse and branch pickers use BindSecondLookupValue, while the
    /// cashier pickers use BindLookupValue. Each from button then copies its value into the to
    /// editor.
    /// </summary>
    private void FromItemButton_Click(object sender, System.EventArgs e) {
        _controlBinder.BindSecondLookupValue(fromItemLookUp);
        toItemLookUp.EditValue = fromItemLookUp.EditValue;
    }
    private void FromTerminalNameButton_Click(object sender, System.EventArgs e) {
        _controlBinder.BindSecondLookupValue(fromTerminalNameLookUp);
        toTerminalNameLookUp.EditValue = fromTerminalNameLookUp.EditValue;
    }
    private void FromWarehouseButton_Click(object sender, System.EventArgs e) {
        _controlBinder.BindSecondLookupValue(fromWarehouseLookUp);
        toWarehouseLookUp.EditValue = fromWarehouseLookUp.EditValue;
    }
    private void FromBranchButton_Click(object sender, System.EventArgs e) {
        _controlBinder.BindSecondLookupValue(fromBranchLookUp);
        toBranchLookUp.EditValue = fromBranchLookUp.EditValue;
    }
    private void FromItemLookUp_EditValueChanged(object sender, System.EventArgs e) {
        toItemLookUp.EditValue = fromItemLookUp.EditValue;
    }
    private void FromTerminalNameLookUp_EditValueChanged(object sender, System.EventArgs e) {
        toTerminalNameLookUp.EditValue = fromTerminalNameLookUp.EditValue;
    }
    private void FromWarehouseLookUp_EditValueChanged(object sender, System.EventArgs e) {
        toWarehouseLookUp.EditValue = fromWarehouseLookUp.EditValue;
    }
    private void FromBranchLookUp_EditValueChanged(object sender, System.EventArgs e) {
        toBranchLookUp.EditValue = fromBranchLookUp.EditValue;
    }
    private void ToItemButton_Click(object sender, System.EventArgs e) {
        _controlBinder.BindSecondLookupValue(toItemLookUp);
    }
    private void ToTerminalNameButton_Click(object sender, System.EventArgs e) {
        _controlBinder.BindSecondLookupValue(toTerminalNameLookUp);
    }
    private void ToWarehouseButton_Click(object sender, System.EventArgs e) {
        _controlBinder.BindSecondLookupValue(toWarehouseLookUp);
    }
    private void ToBranchButton_Click(object sender, System.EventArgs e) {
        _controlBinder.BindSecondLookupValue(toBranchLookUp);
    }
    /// <summary>
    /// The name passed to BindEditByName depends on the mode; a mode matching neither string does
    /// nothing.
    /// </summary>
    private void FromTerminalButton_Click(object sender, System.EventArgs e) {
        if (_mode.Equals(StringTable.ains(1114680130))) {
            _controlBinder.BindEditByName(fromTerminalEdit, StringTable.ains(1115089300));
        } else if (_mode.Equals(StringTable.ains(1114680911))) {
            _controlBinder.BindEditByName(fromTerminalEdit, StringTable.ains(1114680911));
        }
    }
    /// <summary>
    /// Mirrors the terminal text into the to editor, just as the lookup pairs do.
    /// </summary>
    private void FromTerminalEdit_EditValueChanged(object sender, System.EventArgs e) {
        toTerminalEdit.EditValue = fromTerminalEdit.EditValue;
    }
    private void ToTerminalButton_Click(object sender, System.EventArgs e) {
        if (_mode.Equals(StringTable.ains(1114680130))) {
            _controlBinder.BindEditByName(toTerminalEdit, StringTable.ains(1115089300));
        } else if (_mode.Equals(StringTable.ains(1114680911))) {
            _controlBinder.BindEditByName(toTerminalEdit, StringTable.ains(1114680911));
        }
    }
    /// <summary>
    /// Cancelling in the panel closes the whole form.
    /// </summary>
    private void DocumentOutputPanel_Cancelled(object sender, System.EventArgs e) {
        Close();
    }
    /// <summary>
    /// The panel's three output events do the same things in the same order: read the selected file
    /// path, rebuild _reportData from the selected report name, then hand both to ControlBinder.
    /// This one opens the report window.
    /// </summary>
    private void DocumentOutputPanel_Edited(object sender, System.EventArgs e) {
        string path = documentOutputPanel.GetFullSelectedPath();
        BuildReportData(documentOutputPanel.GetSelectedValue());
        ControlBinder.ShowReportWindow(path, _reportData);
    }
    /// <summary>
    /// Same steps as the edited handler, but the result is sent to PrintReport.
    /// </summary>
    private void DocumentOutputPanel_Opened(object sender, System.EventArgs e) {
        string path = documentOutputPanel.GetFullSelectedPath();
        BuildReportData(documentOutputPanel.GetSelectedValue());
        ControlBinder.PrintReport(path, _reportData);
    }
    /// <summary>
    /// Same steps, but the result goes to the preview window.
    /// </summary>
    private void DocumentOutputPanel_Chosen(object sender, System.EventArgs e) {
        string path = documentOutputPanel.GetFullSelectedPath();
        BuildReportData(documentOutputPanel.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(path, _reportData);
    }
    private void DocumentOutputPanel_Load(object sender, System.EventArgs e) {
    }
    /// <summary>
    /// components holds imageCollection, which was created with the container. The child controls
    /// are disposed through the base form.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Creates every control, wraps its property setup in BeginInit/EndInit, places it, and wires
    /// the handlers: Click for the picker buttons, EditValueChanged for each from editor, and the
    /// panel's handlers through its Add methods. The title, the radio group's initial value and the
    /// panel's empty path, owner and folder set here are later replaced by the constructor and
    /// InitializeFilters.
    /// </summary>
    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm8));
        toTerminalEdit = new DevExpress.XtraEditors.TextEdit();
        groupCategoryLabel = new DevExpress.XtraEditors.LabelControl();
        groupCategoryComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        filterGroupBox = new System.Windows.Forms.GroupBox();
        reportStyleLabel = new DevExpress.XtraEditors.LabelControl();
        toBranchButton = new DevExpress.XtraEditors.SimpleButton();
        fromWarehouseButton = new DevExpress.XtraEditors.SimpleButton();
        fromTerminalNameButton = new DevExpress.XtraEditors.SimpleButton();
        terminalNameAsLabel = new DevExpress.XtraEditors.LabelControl();
        terminalNameAsComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        customerLabel = new DevExpress.XtraEditors.LabelControl();
        customerComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        toBranchLabel = new DevExpress.XtraEditors.LabelControl();
        toWarehouseLabel = new DevExpress.XtraEditors.LabelControl();
        toTerminalNameLabel = new DevExpress.XtraEditors.LabelControl();
        toBranchLookUp = new DevExpress.XtraEditors.LookUpEdit();
        fromBranchButton = new DevExpress.XtraEditors.SimpleButton();
        fromBranchLookUp = new DevExpress.XtraEditors.LookUpEdit();
        branchLabel = new DevExpress.XtraEditors.LabelControl();
        toWarehouseButton = new DevExpress.XtraEditors.SimpleButton();
        toWarehouseLookUp = new DevExpress.XtraEditors.LookUpEdit();
        fromWarehouseLookUp = new DevExpress.XtraEditors.LookUpEdit();
        warehouseLabel = new DevExpress.XtraEditors.LabelControl();
        toTerminalNameButton = new DevExpress.XtraEditors.SimpleButton();
        toTerminalNameLookUp = new DevExpress.XtraEditors.LookUpEdit();
        fromTerminalNameLookUp = new DevExpress.XtraEditors.LookUpEdit();
        terminalNameLabel = new DevExpress.XtraEditors.LabelControl();
        toItemLabel = new DevExpress.XtraEditors.LabelControl();
        toItemButton = new DevExpress.XtraEditors.SimpleButton();
        toItemLookUp = new DevExpress.XtraEditors.LookUpEdit();
        fromItemButton = new DevExpress.XtraEditors.SimpleButton();
        fromItemLookUp = new DevExpress.XtraEditors.LookUpEdit();
        itemLabel = new DevExpress.XtraEditors.LabelControl();
        toCashierLabel = new DevExpress.XtraEditors.LabelControl();
        toCashierButton = new DevExpress.XtraEditors.SimpleButton();
        toCashierLookUp = new DevExpress.XtraEditors.LookUpEdit();
        fromCashierButton = new DevExpress.XtraEditors.SimpleButton();
        fromCashierLookUp = new DevExpress.XtraEditors.LookUpEdit();
        toTerminalButton = new DevExpress.XtraEditors.SimpleButton();
        toTerminalLabel = new DevExpress.XtraEditors.LabelControl();
        fromTerminalButton = new DevExpress.XtraEditors.SimpleButton();
        fromTerminalEdit = new DevExpress.XtraEditors.TextEdit();
        fromTerminalLabel = new DevExpress.XtraEditors.LabelControl();
        cashierLabel = new DevExpress.XtraEditors.LabelControl();
        endDateEdit = new DevExpress.XtraEditors.DateEdit();
        startDateEdit = new DevExpress.XtraEditors.DateEdit();
        startDateLabel = new DevExpress.XtraEditors.LabelControl();
        endDateLabel = new DevExpress.XtraEditors.LabelControl();
        imageCollection = new DevExpress.Utils.ImageCollection(components);
        reportStyleRadioGroup = new DevExpress.XtraEditors.RadioGroup();
        documentOutputPanel = new ImageListEditor();
        ((System.ComponentModel.ISupportInitialize)toTerminalEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)groupCategoryComboBox.Properties).BeginInit();
        filterGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)terminalNameAsComboBox.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)customerComboBox.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)toBranchLookUp.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)fromBranchLookUp.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)toWarehouseLookUp.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)fromWarehouseLookUp.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)toTerminalNameLookUp.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)fromTerminalNameLookUp.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)toItemLookUp.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)fromItemLookUp.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)toCashierLookUp.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)fromCashierLookUp.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)fromTerminalEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)endDateEdit.Properties.VistaTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)endDateEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)startDateEdit.Properties.VistaTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)startDateEdit.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)imageCollection).BeginInit();
        ((System.ComponentModel.ISupportInitialize)reportStyleRadioGroup.Properties).BeginInit();
        SuspendLayout();
        toTerminalEdit.Location = new System.Drawing.Point(271, 49);
        toTerminalEdit.Name = StringTable.ains(1115089281);
        toTerminalEdit.Size = new System.Drawing.Size(123, 20);
        toTerminalEdit.TabIndex = 8;
        groupCategoryLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        groupCategoryLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        groupCategoryLabel.Location = new System.Drawing.Point(7, 278);
        groupCategoryLabel.Name = StringTable.ains(1114686650);
        groupCategoryLabel.Size = new System.Drawing.Size(70, 13);
        groupCategoryLabel.TabIndex = 40;
        groupCategoryLabel.Text = StringTable.ains(1114642706);
        groupCategoryComboBox.Location = new System.Drawing.Point(80, 275);
        groupCategoryComboBox.Name = StringTable.ains(1114642689);
        groupCategoryComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        groupCategoryComboBox.Size = new System.Drawing.Size(123, 20);
        groupCategoryComboBox.TabIndex = 41;
        filterGroupBox.Controls.Add(reportStyleRadioGroup);
        filterGroupBox.Controls.Add(reportStyleLabel);
        filterGroupBox.Controls.Add(toBranchButton);
        filterGroupBox.Controls.Add(fromWarehouseButton);
        filterGroupBox.Controls.Add(fromTerminalNameButton);
        filterGroupBox.Controls.Add(terminalNameAsLabel);
        filterGroupBox.Controls.Add(terminalNameAsComboBox);
        filterGroupBox.Controls.Add(customerLabel);
        filterGroupBox.Controls.Add(customerComboBox);
        filterGroupBox.Controls.Add(toBranchLabel);
        filterGroupBox.Controls.Add(toWarehouseLabel);
        filterGroupBox.Controls.Add(toTerminalNameLabel);
        filterGroupBox.Controls.Add(toBranchLookUp);
        filterGroupBox.Controls.Add(fromBranchButton);
        filterGroupBox.Controls.Add(fromBranchLookUp);
        filterGroupBox.Controls.Add(branchLabel);
        filterGroupBox.Controls.Add(toWarehouseButton);
        filterGroupBox.Controls.Add(toWarehouseLookUp);
        filterGroupBox.Controls.Add(fromWarehouseLookUp);
        filterGroupBox.Controls.Add(warehouseLabel);
        filterGroupBox.Controls.Add(toTerminalNameButton);
        filterGroupBox.Controls.Add(toTerminalNameLookUp);
        filterGroupBox.Controls.Add(fromTerminalNameLookUp);
        filterGroupBox.Controls.Add(terminalNameLabel);
        filterGroupBox.Controls.Add(toItemLabel);
        filterGroupBox.Controls.Add(toItemButton);
        filterGroupBox.Controls.Add(toItemLookUp);
        filterGroupBox.Controls.Add(fromItemButton);
        filterGroupBox.Controls.Add(fromItemLookUp);
        filterGroupBox.Controls.Add(itemLabel);
        filterGroupBox.Controls.Add(toCashierLabel);
        filterGroupBox.Controls.Add(toCashierButton);
        filterGroupBox.Controls.Add(toCashierLookUp);
        filterGroupBox.Controls.Add(fromCashierButton);
        filterGroupBox.Controls.Add(fromCashierLookUp);
        filterGroupBox.Controls.Add(toTerminalButton);
        filterGroupBox.Controls.Add(toTerminalLabel);
        filterGroupBox.Controls.Add(toTerminalEdit);
        filterGroupBox.Controls.Add(fromTerminalButton);
        filterGroupBox.Controls.Add(fromTerminalEdit);
        filterGroupBox.Controls.Add(fromTerminalLabel);
        filterGroupBox.Controls.Add(cashierLabel);
        filterGroupBox.Controls.Add(endDateEdit);
        filterGroupBox.Controls.Add(startDateEdit);
        filterGroupBox.Controls.Add(startDateLabel);
        filterGroupBox.Controls.Add(endDateLabel);
        filterGroupBox.Controls.Add(groupCategoryLabel);
        filterGroupBox.Controls.Add(groupCategoryComboBox);
        filterGroupBox.Location = new System.Drawing.Point(12, 13);
        filterGroupBox.Name = StringTable.ains(1115079426);
        filterGroupBox.Size = new System.Drawing.Size(435, 357);
        filterGroupBox.TabIndex = 0;
        filterGroupBox.TabStop = false;
        reportStyleLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        reportStyleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        reportStyleLabel.Location = new System.Drawing.Point(7, 208);
        reportStyleLabel.Name = StringTable.ains(1114776656);
        reportStyleLabel.Size = new System.Drawing.Size(70, 13);
        reportStyleLabel.TabIndex = 48;
        reportStyleLabel.Text = StringTable.ains(1114694053);
        toBranchButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115042873));
        toBranchButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        toBranchButton.Location = new System.Drawing.Point(397, 177);
        toBranchButton.Name = StringTable.ains(1115042848);
        toBranchButton.Size = new System.Drawing.Size(26, 23);
        toBranchButton.TabIndex = 39;
        toBranchButton.Click += new System.EventHandler(ToBranchButton_Click);
        fromWarehouseButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115043025));
        fromWarehouseButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        fromWarehouseButton.Location = new System.Drawing.Point(206, 151);
        fromWarehouseButton.Name = StringTable.ains(1115043064);
        fromWarehouseButton.Size = new System.Drawing.Size(26, 23);
        fromWarehouseButton.TabIndex = 30;
        fromWarehouseButton.Click += new System.EventHandler(FromWarehouseButton_Click);
        fromTerminalNameButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115043049));
        fromTerminalNameButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        fromTerminalNameButton.Location = new System.Drawing.Point(206, 125);
        fromTerminalNameButton.Name = StringTable.ains(1115042960);
        fromTerminalNameButton.Size = new System.Drawing.Size(26, 23);
        fromTerminalNameButton.TabIndex = 24;
        fromTerminalNameButton.Click += new System.EventHandler(FromTerminalNameButton_Click);
        terminalNameAsLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        terminalNameAsLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        terminalNameAsLabel.Location = new System.Drawing.Point(7, 329);
        terminalNameAsLabel.Name = StringTable.ains(1114778928);
        terminalNameAsLabel.Size = new System.Drawing.Size(70, 13);
        terminalNameAsLabel.TabIndex = 44;
        terminalNameAsLabel.Text = StringTable.ains(1115089327);
        terminalNameAsComboBox.Location = new System.Drawing.Point(80, 326);
        terminalNameAsComboBox.Name = StringTable.ains(1115021072);
        terminalNameAsComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        terminalNameAsComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        terminalNameAsComboBox.Size = new System.Drawing.Size(123, 20);
        terminalNameAsComboBox.TabIndex = 45;
        customerLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        customerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        customerLabel.Location = new System.Drawing.Point(7, 304);
        customerLabel.Name = StringTable.ains(1114777795);
        customerLabel.Size = new System.Drawing.Size(70, 13);
        customerLabel.TabIndex = 42;
        customerLabel.Text = StringTable.ains(1114699881);
        customerComboBox.Location = new System.Drawing.Point(80, 301);
        customerComboBox.Name = StringTable.ains(1115092573);
        customerComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        customerComboBox.Size = new System.Drawing.Size(123, 20);
        customerComboBox.TabIndex = 43;
        toBranchLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        toBranchLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        toBranchLabel.Location = new System.Drawing.Point(234, 182);
        toBranchLabel.Name = StringTable.ains(1114699844);
        toBranchLabel.Size = new System.Drawing.Size(34, 13);
        toBranchLabel.TabIndex = 37;
        toBranchLabel.Text = StringTable.ains(1114686796);
        toWarehouseLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        toWarehouseLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        toWarehouseLabel.Location = new System.Drawing.Point(234, 156);
        toWarehouseLabel.Name = StringTable.ains(1114757262);
        toWarehouseLabel.Size = new System.Drawing.Size(34, 13);
        toWarehouseLabel.TabIndex = 31;
        toWarehouseLabel.Text = StringTable.ains(1114686796);
        toTerminalNameLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        toTerminalNameLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        toTerminalNameLabel.Location = new System.Drawing.Point(234, 130);
        toTerminalNameLabel.Name = StringTable.ains(1114757321);
        toTerminalNameLabel.Size = new System.Drawing.Size(34, 13);
        toTerminalNameLabel.TabIndex = 25;
        toTerminalNameLabel.Text = StringTable.ains(1114686796);
        toBranchLookUp.Location = new System.Drawing.Point(271, 178);
        toBranchLookUp.Name = StringTable.ains(1115042945);
        toBranchLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        toBranchLookUp.Properties.NullText = string.Empty;
        toBranchLookUp.Size = new System.Drawing.Size(123, 20);
        toBranchLookUp.TabIndex = 38;
        fromBranchButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115042993));
        fromBranchButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        fromBranchButton.Location = new System.Drawing.Point(206, 177);
        fromBranchButton.Name = StringTable.ains(1115043160);
        fromBranchButton.Size = new System.Drawing.Size(26, 23);
        fromBranchButton.TabIndex = 36;
        fromBranchButton.Click += new System.EventHandler(FromBranchButton_Click);
        fromBranchLookUp.Location = new System.Drawing.Point(80, 178);
        fromBranchLookUp.Name = StringTable.ains(1115043145);
        fromBranchLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        fromBranchLookUp.Properties.NullText = string.Empty;
        fromBranchLookUp.Size = new System.Drawing.Size(123, 20);
        fromBranchLookUp.TabIndex = 35;
        fromBranchLookUp.EditValueChanged += new System.EventHandler(FromBranchLookUp_EditValueChanged);
        branchLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        branchLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        branchLabel.Location = new System.Drawing.Point(7, 182);
        branchLabel.Name = StringTable.ains(1114641818);
        branchLabel.Size = new System.Drawing.Size(70, 13);
        branchLabel.TabIndex = 34;
        branchLabel.Text = StringTable.ains(1115043193);
        toWarehouseButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115043177));
        toWarehouseButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        toWarehouseButton.Location = new System.Drawing.Point(397, 151);
        toWarehouseButton.Name = StringTable.ains(1115043088);
        toWarehouseButton.Size = new System.Drawing.Size(26, 23);
        toWarehouseButton.TabIndex = 33;
        toWarehouseButton.Click += new System.EventHandler(ToWarehouseButton_Click);
        toWarehouseLookUp.Location = new System.Drawing.Point(271, 152);
        toWarehouseLookUp.Name = StringTable.ains(1115043073);
        toWarehouseLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        toWarehouseLookUp.Properties.NullText = string.Empty;
        toWarehouseLookUp.Size = new System.Drawing.Size(123, 20);
        toWarehouseLookUp.TabIndex = 32;
        fromWarehouseLookUp.Location = new System.Drawing.Point(80, 152);
        fromWarehouseLookUp.Name = StringTable.ains(1115043121);
        fromWarehouseLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        fromWarehouseLookUp.Properties.NullText = string.Empty;
        fromWarehouseLookUp.Size = new System.Drawing.Size(123, 20);
        fromWarehouseLookUp.TabIndex = 29;
        fromWarehouseLookUp.EditValueChanged += new System.EventHandler(FromWarehouseLookUp_EditValueChanged);
        warehouseLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        warehouseLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        warehouseLabel.Location = new System.Drawing.Point(7, 156);
        warehouseLabel.Name = StringTable.ains(1114757481);
        warehouseLabel.Size = new System.Drawing.Size(70, 13);
        warehouseLabel.TabIndex = 28;
        warehouseLabel.Text = StringTable.ains(1115043105);
        toTerminalNameButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115043281));
        toTerminalNameButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        toTerminalNameButton.Location = new System.Drawing.Point(397, 125);
        toTerminalNameButton.Name = StringTable.ains(1115043320);
        toTerminalNameButton.Size = new System.Drawing.Size(26, 23);
        toTerminalNameButton.TabIndex = 27;
        toTerminalNameButton.Click += new System.EventHandler(ToTerminalNameButton_Click);
        toTerminalNameLookUp.Location = new System.Drawing.Point(271, 126);
        toTerminalNameLookUp.Name = StringTable.ains(1115043305);
        toTerminalNameLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        toTerminalNameLookUp.Properties.NullText = string.Empty;
        toTerminalNameLookUp.Size = new System.Drawing.Size(123, 20);
        toTerminalNameLookUp.TabIndex = 26;
        fromTerminalNameLookUp.Location = new System.Drawing.Point(80, 126);
        fromTerminalNameLookUp.Name = StringTable.ains(1115043225);
        fromTerminalNameLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        fromTerminalNameLookUp.Properties.NullText = string.Empty;
        fromTerminalNameLookUp.Size = new System.Drawing.Size(123, 20);
        fromTerminalNameLookUp.TabIndex = 23;
        fromTerminalNameLookUp.EditValueChanged += new System.EventHandler(FromTerminalNameLookUp_EditValueChanged);
        terminalNameLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        terminalNameLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        terminalNameLabel.Location = new System.Drawing.Point(7, 130);
        terminalNameLabel.Name = StringTable.ains(1114700685);
        terminalNameLabel.Size = new System.Drawing.Size(70, 13);
        terminalNameLabel.TabIndex = 22;
        terminalNameLabel.Text = StringTable.ains(1115043209);
        toItemLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        toItemLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        toItemLabel.Location = new System.Drawing.Point(234, 103);
        toItemLabel.Name = StringTable.ains(1114685228);
        toItemLabel.Size = new System.Drawing.Size(34, 13);
        toItemLabel.TabIndex = 19;
        toItemLabel.Text = StringTable.ains(1114686796);
        toItemButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115092553));
        toItemButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        toItemButton.Location = new System.Drawing.Point(397, 99);
        toItemButton.Name = StringTable.ains(1115092592);
        toItemButton.Size = new System.Drawing.Size(26, 23);
        toItemButton.TabIndex = 21;
        toItemButton.Click += new System.EventHandler(ToItemButton_Click);
        toItemLookUp.Location = new System.Drawing.Point(271, 100);
        toItemLookUp.Name = StringTable.ains(1115092577);
        toItemLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        toItemLookUp.Properties.NullText = string.Empty;
        toItemLookUp.Size = new System.Drawing.Size(123, 20);
        toItemLookUp.TabIndex = 20;
        fromItemButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115092497));
        fromItemButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        fromItemButton.Location = new System.Drawing.Point(206, 99);
        fromItemButton.Name = StringTable.ains(1115092536);
        fromItemButton.Size = new System.Drawing.Size(26, 23);
        fromItemButton.TabIndex = 18;
        fromItemButton.Click += new System.EventHandler(FromItemButton_Click);
        fromItemLookUp.Location = new System.Drawing.Point(80, 100);
        fromItemLookUp.Name = StringTable.ains(1115092521);
        fromItemLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        fromItemLookUp.Properties.NullText = string.Empty;
        fromItemLookUp.Size = new System.Drawing.Size(123, 20);
        fromItemLookUp.TabIndex = 17;
        fromItemLookUp.EditValueChanged += new System.EventHandler(FromItemLookUp_EditValueChanged);
        itemLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        itemLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        itemLabel.Location = new System.Drawing.Point(7, 104);
        itemLabel.Name = StringTable.ains(1114676699);
        itemLabel.Size = new System.Drawing.Size(70, 13);
        itemLabel.TabIndex = 16;
        itemLabel.Text = StringTable.ains(1115092697);
        toCashierLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        toCashierLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        toCashierLabel.Location = new System.Drawing.Point(234, 77);
        toCashierLabel.Name = StringTable.ains(1114685154);
        toCashierLabel.Size = new System.Drawing.Size(34, 13);
        toCashierLabel.TabIndex = 13;
        toCashierLabel.Text = StringTable.ains(1114686796);
        toCashierButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115092681));
        toCashierButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        toCashierButton.Location = new System.Drawing.Point(397, 73);
        toCashierButton.Name = StringTable.ains(1115092734);
        toCashierButton.Size = new System.Drawing.Size(26, 23);
        toCashierButton.TabIndex = 15;
        toCashierButton.Click += new System.EventHandler(ToCashierButton_Click);
        toCashierLookUp.Location = new System.Drawing.Point(271, 74);
        toCashierLookUp.Name = StringTable.ains(1115092717);
        toCashierLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        toCashierLookUp.Properties.NullText = string.Empty;
        toCashierLookUp.Size = new System.Drawing.Size(123, 20);
        toCashierLookUp.TabIndex = 14;
        fromCashierButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115092634));
        fromCashierButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        fromCashierButton.Location = new System.Drawing.Point(206, 73);
        fromCashierButton.Name = StringTable.ains(1115092623);
        fromCashierButton.Size = new System.Drawing.Size(26, 23);
        fromCashierButton.TabIndex = 12;
        fromCashierButton.Click += new System.EventHandler(FromCashierButton_Click);
        fromCashierLookUp.Location = new System.Drawing.Point(80, 74);
        fromCashierLookUp.Name = StringTable.ains(1115092670);
        fromCashierLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        fromCashierLookUp.Properties.NullText = string.Empty;
        fromCashierLookUp.Size = new System.Drawing.Size(123, 20);
        fromCashierLookUp.TabIndex = 11;
        fromCashierLookUp.EditValueChanged += new System.EventHandler(FromCashierLookUp_EditValueChanged);
        toTerminalButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115092651));
        toTerminalButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        toTerminalButton.Location = new System.Drawing.Point(397, 48);
        toTerminalButton.Name = StringTable.ains(1115092817);
        toTerminalButton.Size = new System.Drawing.Size(26, 23);
        toTerminalButton.TabIndex = 9;
        toTerminalButton.Click += new System.EventHandler(ToTerminalButton_Click);
        toTerminalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        toTerminalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        toTerminalLabel.Location = new System.Drawing.Point(234, 52);
        toTerminalLabel.Name = StringTable.ains(1114685097);
        toTerminalLabel.Size = new System.Drawing.Size(34, 13);
        toTerminalLabel.TabIndex = 7;
        toTerminalLabel.Text = StringTable.ains(1114686796);
        fromTerminalButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115092801));
        fromTerminalButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        fromTerminalButton.Location = new System.Drawing.Point(206, 48);
        fromTerminalButton.Name = StringTable.ains(1115092855);
        fromTerminalButton.Size = new System.Drawing.Size(26, 23);
        fromTerminalButton.TabIndex = 6;
        fromTerminalButton.Click += new System.EventHandler(FromTerminalButton_Click);
        fromTerminalEdit.Location = new System.Drawing.Point(80, 49);
        fromTerminalEdit.Name = StringTable.ains(1115092839);
        fromTerminalEdit.Size = new System.Drawing.Size(123, 20);
        fromTerminalEdit.TabIndex = 5;
        fromTerminalEdit.EditValueChanged += new System.EventHandler(FromTerminalEdit_EditValueChanged);
        fromTerminalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        fromTerminalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        fromTerminalLabel.Location = new System.Drawing.Point(7, 52);
        fromTerminalLabel.Name = StringTable.ains(1114684504);
        fromTerminalLabel.Size = new System.Drawing.Size(70, 13);
        fromTerminalLabel.TabIndex = 4;
        fromTerminalLabel.Text = StringTable.ains(1114700705);
        cashierLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        cashierLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        cashierLabel.Location = new System.Drawing.Point(7, 78);
        cashierLabel.Name = StringTable.ains(1114676483);
        cashierLabel.Size = new System.Drawing.Size(70, 13);
        cashierLabel.TabIndex = 10;
        cashierLabel.Text = StringTable.ains(1114699707);
        endDateEdit.EditValue = null;
        endDateEdit.Location = new System.Drawing.Point(271, 24);
        endDateEdit.Name = StringTable.ains(1114686818);
        endDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        endDateEdit.Properties.ValidateOnEnterKey = true;
        endDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        endDateEdit.Size = new System.Drawing.Size(123, 20);
        endDateEdit.TabIndex = 3;
        startDateEdit.EditValue = null;
        startDateEdit.Location = new System.Drawing.Point(80, 24);
        startDateEdit.Name = StringTable.ains(1114686740);
        startDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        startDateEdit.Properties.ValidateOnEnterKey = true;
        startDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        startDateEdit.Size = new System.Drawing.Size(123, 20);
        startDateEdit.TabIndex = 1;
        startDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        startDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        startDateLabel.Location = new System.Drawing.Point(7, 27);
        startDateLabel.Name = StringTable.ains(1114685316);
        startDateLabel.Size = new System.Drawing.Size(70, 13);
        startDateLabel.TabIndex = 0;
        startDateLabel.Text = StringTable.ains(1114686639);
        endDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        endDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        endDateLabel.Location = new System.Drawing.Point(234, 27);
        endDateLabel.Name = StringTable.ains(1114685431);
        endDateLabel.Size = new System.Drawing.Size(34, 13);
        endDateLabel.TabIndex = 2;
        endDateLabel.Text = StringTable.ains(1114686796);
        imageCollection.ImageSize = new System.Drawing.Size(32, 32);
        imageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject(StringTable.ains(1114677190));
        imageCollection.Images.SetKeyName(0, StringTable.ains(1115092757));
        reportStyleRadioGroup.EditValue = StringTable.ains(1114776758);
        reportStyleRadioGroup.Location = new System.Drawing.Point(80, 201);
        reportStyleRadioGroup.Name = StringTable.ains(1115100308);
        reportStyleRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        reportStyleRadioGroup.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        reportStyleRadioGroup.Properties.Appearance.Options.UseBackColor = true;
        reportStyleRadioGroup.Properties.Appearance.Options.UseFont = true;
        reportStyleRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        reportStyleRadioGroup.Properties.Columns = 1;
        reportStyleRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114669486), StringTable.ains(1115151899)), new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114680445), StringTable.ains(1115100290)), new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114674242), StringTable.ains(1114902522)) });
        reportStyleRadioGroup.Size = new System.Drawing.Size(199, 68);
        reportStyleRadioGroup.TabIndex = 176;
        documentOutputPanel.SetEditEnabled(true);
        documentOutputPanel.SetActionsEnabled(true);
        documentOutputPanel.SetDatabasePath(string.Empty);
        documentOutputPanel.SetOwner(string.Empty);
        documentOutputPanel.Location = new System.Drawing.Point(468, 22);
        documentOutputPanel.Name = StringTable.ains(1115092792);
        documentOutputPanel.SetSeparator(StringTable.ains(1114677127));
        documentOutputPanel.Size = new System.Drawing.Size(312, 303);
        documentOutputPanel.SetSelectedFolder(string.Empty);
        documentOutputPanel.SetKind(StringTable.ains(1114673178));
        documentOutputPanel.TabIndex = 1;
        documentOutputPanel.AddChosenHandler(new System.EventHandler(DocumentOutputPanel_Chosen));
        documentOutputPanel.AddOpenedHandler(new System.EventHandler(DocumentOutputPanel_Opened));
        documentOutputPanel.AddEditedHandler(new System.EventHandler(DocumentOutputPanel_Edited));
        documentOutputPanel.AddCancelledHandler(new System.EventHandler(DocumentOutputPanel_Cancelled));
        documentOutputPanel.Load += new System.EventHandler(DocumentOutputPanel_Load);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(792, 378);
        base.Controls.Add(documentOutputPanel);
        base.Controls.Add(filterGroupBox);
        base.Name = StringTable.ains(1115100506);
        Text = StringTable.ains(1115160447);
        base.Load += new System.EventHandler(ReportForm_Load);
        ((System.ComponentModel.ISupportInitialize)toTerminalEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)groupCategoryComboBox.Properties).EndInit();
        filterGroupBox.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)terminalNameAsComboBox.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)customerComboBox.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)toBranchLookUp.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)fromBranchLookUp.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)toWarehouseLookUp.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)fromWarehouseLookUp.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)toTerminalNameLookUp.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)fromTerminalNameLookUp.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)toItemLookUp.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)fromItemLookUp.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)toCashierLookUp.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)fromCashierLookUp.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)fromTerminalEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)endDateEdit.Properties.VistaTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)endDateEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)startDateEdit.Properties.VistaTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)startDateEdit.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)imageCollection).EndInit();
        ((System.ComponentModel.ISupportInitialize)reportStyleRadioGroup.Properties).EndInit();
        ResumeLayout(false);
    }
}
