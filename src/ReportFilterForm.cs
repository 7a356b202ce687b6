/*
 * Shows a filter form next to a report list, turns the chosen filters into report data and hands
 * that data to a report window for preview, print or design. The constructor stores the document
 * type and shows or hides filter controls to match it. The form's Load event fills the combos and
 * sets up the report list. When the list raises its chosen, opened or edited event, PrepareReport
 * copies the date editors into the date fields, clears reportData, runs one loader picked by the
 * report key and then appends a header table. Every loader shares queryRunner and reportData, and
 * each binds all ten filter parameters; BuildFilterClause decides which SQL fragments actually use
 * them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

/// <summary>
/// Holds no data of its own between reports: each report request rebuilds reportData from the
/// controls' current values and the posting mode.
/// </summary>
public sealed class ReportFilterForm : XtraForm
{
    #region Private Instances
    /// <summary>
    /// Shared by every loader, always in the same order: SetQuery, then AddParameter for each
    /// value, then Execute. A positive return from Execute is treated as failure, and the loader
    /// returns at once.
    /// </summary>
    private QueryRunner queryRunner;
    private AppDataService dataService;
    private PermissionChecker permissions;
    private PermissionChecker reportPermissions;
    private ControlBinder controlBinder;
    /// <summary>
    /// Refilled for each report: the loader's table (or none, if it fails or no branch matches),
    /// then the header table from AddHeaderTable.
    /// </summary>
    private DataSet reportData = new DataSet(StringTable.Get(1114684547));
    /// <summary>
    /// Holds the current month from LoadDefaults until ReadDateRange replaces it with the editor
    /// value just before a report is built.
    /// </summary>
    private DateTime dateFrom;
    private DateTime dateTo;
    private UserSettings userSettings = new UserSettings();
    /// <summary>
    /// Passed to reportList.SetOwner in LoadDefaults. The constructor sets a default value, and
    /// ApplyDocumentType replaces it when the document type matches one of its four branches.
    /// </summary>
    private string reportOwner = string.Empty;
    /// <summary>
    /// Compared against the document type keys in ApplyDocumentType and BuildFilterClause, so it
    /// decides both which filters are visible and which SQL fragments they add.
    /// </summary>
    private string documentType = string.Empty;

    /// <summary>
    /// Container for components that are not controls. InitializeComponent creates the image
    /// collection inside it, so Dispose releases that collection through this field.
    /// </summary>
    private IContainer components;
    private LabelControl labelType;
    private ComboBoxEdit comboType;
    private GroupBox groupFilters;
    private DateEdit dateEditTo;
    private DateEdit dateEditFrom;
    private LabelControl labelDateFrom;
    private LabelControl labelDateTo;
    private LabelControl labelCodeFrom;
    private TextEdit textCodeFrom;
    private SimpleButton buttonCodeFrom;
    private SimpleButton buttonCodeTo;
    private LabelControl labelCodeTo;
    private TextEdit textCodeTo;
    private ImageCollection imageCollection;
    private LabelControl labelSubType;
    private ComboBoxEdit comboSubType;
    /// <summary>
    /// Report list whose chosen, opened, edited and cancelled events are wired in
    /// InitializeComponent. Its GetSelectedValue result is the key that PrepareReport dispatches
    /// on, and GetFullSelectedPath gives the report file handed to the viewer.
    /// </summary>
    private ImageListEditor reportList;
    private LabelControl labelStatus;
    private ComboBoxEdit comboStatus;
    private LabelControl labelLfr;
    private ComboBoxEdit comboLfr;
    private LabelControl labelLfn;
    private ComboBoxEdit comboLfn;
    private SimpleButton buttonItemTo;
    private LabelControl labelItemTo;
    private TextEdit textItemTo;
    private SimpleButton buttonItemFrom;
    private TextEdit textItemFrom;
    private LabelControl labelItemFrom;

    #endregion

    #region Constructors
    /// <summary>
    /// The document type must be one of the keys tested in ApplyDocumentType for any filters to be
    /// switched. Any other value leaves the designer's visibility and the default owner in place.
    /// </summary>
    public ReportFilterForm(string documentType)
    {
        // Must run first: every later step, including ApplyDocumentType, touches controls that
        // only exist after this call.
        InitializeComponent();
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.reportPermissions = new PermissionChecker();
        this.dataService = new AppDataService(ConfigValues.Session);
        this.permissions = new PermissionChecker();
        this.controlBinder = new ControlBinder();

        this.documentType = documentType;

        // Default owner, which stays in effect when the document type matches none of the branches
        // in ApplyDocumentType.
        this.reportOwner = StringTable.Get(1115284340);
        // Loads the user's settings here, in the constructor, before the form is shown.
        this.userSettings.Load();

        // Runs after documentType is assigned, because every branch compares against it. A null
        // document type would throw at its first Equals call.
        ApplyDocumentType();
    }

    #endregion

    #region Methods

    #region Initialization

    /// <summary>
    /// Sets the caption, form name and report owner for the document type and toggles filter
    /// visibility. The two KeyGroup B and C branches show the same filters: subtype and status are
    /// hidden, and Lfn and Lfr are shown. The string-table branch hides the code range, shows
    /// status and reveals the item range. KeyGroupA hides only status and keeps subtype. Visibility
    /// alone does not stop a filter from applying; BuildFilterClause checks the document type
    /// again.
    /// </summary>
    private void ApplyDocumentType()
    {
        if (this.documentType.Equals(DocumentTypes.KeyGroupB))
        {
            this.Text = StringTable.Get(1115284321);
            this.Name = StringTable.Get(1115284234);

            this.reportOwner = StringTable.Get(1115284340);

            this.labelSubType.Visible = false;
            this.comboSubType.Visible = false;

            this.labelStatus.Visible = false;
            this.comboStatus.Visible = false;

            this.labelLfn.Visible = true;
            this.comboLfn.Visible = true;
            this.labelLfr.Visible = true;
            this.comboLfr.Visible = true;
        }
        else if (this.documentType.Equals(DocumentTypes.KeyGroupC))
        {
            this.Text = StringTable.Get(1115284272);
            this.Name = StringTable.Get(1115284442);

            this.reportOwner = StringTable.Get(1115284417);

            this.labelSubType.Visible = false;
            this.comboSubType.Visible = false;

            this.labelStatus.Visible = false;
            this.comboStatus.Visible = false;

            this.labelLfn.Visible = true;
            this.comboLfn.Visible = true;
            this.labelLfr.Visible = true;
            this.comboLfr.Visible = true;
        }
        else if (this.documentType.Equals(StringTable.Get(1114925504)))
        {
            this.Text = StringTable.Get(1115284478);
            this.Name = StringTable.Get(1115284376);

            this.reportOwner = StringTable.Get(1115284367);

            // Code range controls are hidden for this type, and BuildFilterClause adds no code
            // fragment for it even when the code boxes hold text.
            this.labelCodeFrom.Visible = false;
            this.labelCodeTo.Visible = false;
            this.textCodeFrom.Visible = false;
            this.textCodeTo.Visible = false;
            this.buttonCodeFrom.Visible = false;
            this.buttonCodeTo.Visible = false;

            this.labelSubType.Visible = false;
            this.comboSubType.Visible = false;

            this.labelStatus.Visible = true;
            this.comboStatus.Visible = true;

            this.labelLfn.Visible = true;
            this.comboLfn.Visible = true;
            this.labelLfr.Visible = true;
            this.comboLfr.Visible = true;

            // The item range is hidden by the designer and shown only here, which matches
            // BuildFilterClause adding the item fragment only for this document type.
            this.labelItemFrom.Visible = true;
            this.labelItemTo.Visible = true;
            this.textItemFrom.Visible = true;
            this.textItemTo.Visible = true;
            this.buttonItemFrom.Visible = true;
            this.buttonItemTo.Visible = true;
        }
        else if (this.documentType.Equals(DocumentTypes.KeyGroupA))
        {
            this.Text = StringTable.Get(1115284412);
            this.Name = StringTable.Get(1115283544);

            this.reportOwner = StringTable.Get(1115283521);

            this.labelStatus.Visible = false;
            this.comboStatus.Visible = false;

            this.labelLfn.Visible = true;
            this.comboLfn.Visible = true;
            this.labelLfr.Visible = true;
            this.comboLfr.Visible = true;
        }
    }

    #endregion

    /// <summary>
    /// Runs from the form's Load event, so it runs after the constructor has applied the document
    /// type and set reportOwner. It seeds the dates, fills the combos and configures the report
    /// list with the owner and paths.
    /// </summary>
    private void LoadDefaults()
    {
        // The from date is midnight on the first day of the current month.
        dateFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        dateTo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        // One month later minus one millisecond gives the last instant of the current month: day 1
        // of month M plus a month is day 1 of M+1, and minus 1 ms is 23:59:59.999 on M's last day.
        // AddMonths rolls December into January of the next year.
        dateTo = dateTo.AddMonths(1).AddMilliseconds(-1);

        this.dateEditFrom.EditValue = dateFrom;
        this.dateEditTo.EditValue = dateTo;

        // Fills both combos and enables them; the fill happens before the blank entries are added
        // below.
        this.dataService.FillAndSetEnabled(this.comboType, true);
        this.dataService.FillAndSetEnabled(this.comboSubType, true);

        // An empty entry lets the user clear a combo. BuildFilterClause trims the Text and skips
        // blank values, so choosing it removes that filter fragment.
        this.comboType.Properties.Items.Add(string.Empty);
        this.comboSubType.Properties.Items.Add(string.Empty);

        string dialogXmlPath = AppSettings.GetReportDialogPath();
        string reportExportPath = Application.StartupPath + StringTable.Get(1115271973);

        // The list is configured fully before ReloadItems, so the reload sees the path, owner,
        // folder, permissions and separator. The designer set these to empty or default values.
        this.reportList.SetDatabasePath(dialogXmlPath);
        this.reportList.SetOwner(this.reportOwner);
        this.reportList.SetSelectedFolder(reportExportPath);
        this.reportList.SetEditEnabled(true);
        this.reportList.SetActionsEnabled(true);
        this.reportList.SetSeparator(AppSettings.ListSeparator);
        this.reportList.ReloadItems();

        // Three status choices, with the third as the default. BuildFilterClause adds a fragment
        // only for the first two, so the default adds no status fragment.
        this.comboStatus.Properties.Items.Clear();
        this.comboStatus.Properties.Items.Add(StringTable.Get(1114642818));
        this.comboStatus.Properties.Items.Add(StringTable.Get(1114642862));
        this.comboStatus.Properties.Items.Add(StringTable.Get(1114639145));
        this.comboStatus.EditValue = StringTable.Get(1114639145);

        // Either this setting or the browser mode below turns off editing and actions. Both checks
        // run after the enabling calls above, so they override them.
        if (AppSettings.ReportEditingAllowed == false)
        {
            this.reportList.SetEditEnabled(false);
            this.reportList.SetActionsEnabled(false);
        }

        if (AppState.CurrentMode == AppState.LicenseLevel.InBrowser)
        {
            this.reportList.SetEditEnabled(false);
            this.reportList.SetActionsEnabled(false);
        }

        this.reportList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        // The list is anchored to top, left and right, and its size is clamped between the
        // configured minimum and maximum.
        this.reportList.MaximumSize = new System.Drawing.Size(AppSettings.ReportListMaxWidth, AppSettings.ReportListMaxHeight);
        this.reportList.MinimumSize = new System.Drawing.Size(AppSettings.ReportListMinWidth, AppSettings.ReportListMinHeight);

        // The filter group takes the report list's height plus 8 pixels, so the group and the list
        // line up at the bottom.
        this.groupFilters.Height = this.reportList.Height + 8;

        // For this role and document type only, both type combos are forced back to enabled after
        // the fill and configuration above.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.ByPOS_User && this.documentType.Equals(DocumentTypes.KeyGroupA))
        {
            this.comboType.Enabled = true;
            this.comboSubType.Enabled = true;
        }

        // The Lfn and Lfr combos are filled whether or not the document type shows them.
        // BuildFilterClause still adds their fragments whenever their text is not blank.
        this.dataService.FillLfnCombo(this.comboLfn);
        this.dataService.FillLfrCombo(this.comboLfr);
    }

    /// <summary>
    /// PrepareReport calls this first, so every query uses what the editors hold at that moment,
    /// not the month defaults from LoadDefaults.
    /// </summary>
    private void ReadDateRange()
    {
        this.dateFrom = this.dateEditFrom.DateTime;
        this.dateTo = this.dateEditTo.DateTime;
    }

    /// <summary>
    /// The result goes to LoadQuery, which binds the parameters that the filter fragments refer to.
    /// </summary>
    private string BuildQueryA()
    {
        return StringTable.Get(1115283582) + DocumentTypes.FormatKey(StringTable.Get(1114680292)) + StringTable.Get(1115088555) + BuildFilterClause() + StringTable.Get(1115283927);
    }

    /// <summary>
    /// AppSettings.QueryScale is inserted as text into the SQL, not bound as a parameter, so its
    /// value becomes part of the statement.
    /// </summary>
    private string BuildQueryB()
    {
        return StringTable.Get(1115287518) + AppSettings.QueryScale + StringTable.Get(1115286824)
            + DocumentTypes.FormatKey(StringTable.Get(1114680248)) + StringTable.Get(1115286959) + DocumentTypes.FormatKey(StringTable.Get(1114680248)) + StringTable.Get(1115088555) + BuildFilterClause() + StringTable.Get(1115287397);
    }

    /// <summary>
    /// Fixed prefix, the current filter clause, then a fixed suffix. LoadQuery runs the result.
    /// </summary>
    private string BuildQueryC()
    {
        return StringTable.Get(1115286269) + BuildFilterClause() + StringTable.Get(1115286403);
    }

    /// <summary>
    /// Picks a loader by posting mode. For any other mode nothing is loaded, and after
    /// PrepareReport's clear the data set holds only the header table.
    /// </summary>
    private void LoadMovement()
    {
        if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Premium2)
        {
            LoadMovementPremium2();
        }
        else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Premium3)
        {
            LoadMovementPremium3();
        }
    }

    /// <summary>
    /// Runs the filtered movement query, then sends one extra price query per result row to compute
    /// a value, and copies each row plus that value into a new table. If any Execute reports
    /// failure, the method returns without adding the table, even partway through the rows.
    /// </summary>
    private void LoadMovementPremium2()
    {
        this.reportData.Tables.Clear();

        decimal value = 0;

        string query = string.Empty;
        int index = 0;

        decimal quantity = 0;

        decimal netAmount, grossAmount;

        netAmount = 0;
        grossAmount = 0;

        var itemId = string.Empty;
        var docNumber = string.Empty;
        var docKind = string.Empty;
        var partnerName = string.Empty;
        var partnerCode = string.Empty;
        var unit = string.Empty;
        var itemName = string.Empty;
        var warehouse = string.Empty;
        var user = string.Empty;
        var description = string.Empty;

        // The main query is a fixed head, the filter clause, then two fixed tails.
        query = StringTable.Get(1115285595);
        query += BuildFilterClause();
        query += StringTable.Get(1115285971);
        query += StringTable.Get(1115286403);

        this.queryRunner.SetQuery(query);
        this.queryRunner.AddParameter(StringTable.Get(1114687450), this.dateFrom);
        this.queryRunner.AddParameter(StringTable.Get(1114683844), this.dateTo);
        this.queryRunner.AddParameter(StringTable.Get(1115087929), this.textCodeFrom.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1114735336), this.textCodeTo.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115088031), this.comboType.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115289103), this.comboSubType.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115146226), this.textItemFrom.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115146209), this.textItemTo.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1114667359), this.comboLfr.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115146128), this.comboLfn.EditValue);

        DataTable rows = null;

        // Failure leaves reportData empty, because the tables were cleared at the top of the
        // method.
        if (this.queryRunner.Execute(StringTable.Get(1114736413), ref rows, true) > 0)
        {
            return;
        }

        // The output table reuses most source column names, so values are copied name for name. It
        // adds one decimal value column computed below and one description column.
        DataTable dt = new DataTable(StringTable.Get(1114980466));
        dt.Columns.Add(StringTable.Get(1115289139), typeof(string));
        dt.Columns.Add(StringTable.Get(1114749296), typeof(string));
        dt.Columns.Add(StringTable.Get(1114679850), typeof(DateTime));
        dt.Columns.Add(StringTable.Get(1114663214), typeof(string));
        dt.Columns.Add(StringTable.Get(1114663420), typeof(string));
        dt.Columns.Add(StringTable.Get(1114928469), typeof(decimal));
        dt.Columns.Add(StringTable.Get(1114928454), typeof(decimal));
        dt.Columns.Add(StringTable.Get(1114928501), typeof(decimal));
        dt.Columns.Add(StringTable.Get(1115289121), typeof(string));
        dt.Columns.Add(StringTable.Get(1114663403), typeof(string));
        dt.Columns.Add(StringTable.Get(1114666534), typeof(decimal));
        dt.Columns.Add(StringTable.Get(1114680024), typeof(string));
        dt.Columns.Add(StringTable.Get(1114663370), typeof(string));
        dt.Columns.Add(StringTable.Get(1115289299), typeof(string));

        foreach (DataRow row in rows.Rows)
        {
            itemId = ValueConverter.ToStringValue(row[StringTable.Get(1114644440)]);
            docNumber = ValueConverter.ToStringValue(row[StringTable.Get(1115289139)]);
            docKind = ValueConverter.ToStringValue(row[StringTable.Get(1114749296)]);
            DateTime docDate = ValueConverter.ToDateTime(row[StringTable.Get(1114679850)]);
            partnerName = ValueConverter.ToStringValue(row[StringTable.Get(1114663214)]);
            partnerCode = ValueConverter.ToStringValue(row[StringTable.Get(1114663420)]);
            netAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114928469)]);
            grossAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114928454)]);
            quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114928501)]);
            unit = ValueConverter.ToStringValue(row[StringTable.Get(1115289121)]);
            itemName = ValueConverter.ToStringValue(row[StringTable.Get(1114663403)]);
            warehouse = ValueConverter.ToStringValue(row[StringTable.Get(1114680024)]);
            user = ValueConverter.ToStringValue(row[StringTable.Get(1114663370)]);
            // The description is read from one source column and written at the end of the row
            // under a different output column name.
            description = ValueConverter.ToStringValue(row[StringTable.Get(1114676363)]);

            // The value is reset for each row, so a row whose price query returns nothing gets 0
            // and not the previous row's value.
            value = 0;

            // Positive quantities use the first price row only. Example: price 2.5 and quantity 4
            // give value 10; with no price rows the value stays 0.
            if (quantity > 0)
            {
                query = StringTable.Get(1115289283);
                this.queryRunner.SetQuery(query);
                this.queryRunner.AddParameter(StringTable.Get(1115289408), itemId);

                DataTable priceRows = null;

                if (this.queryRunner.Execute(StringTable.Get(1115289459), ref priceRows, true) > 0)
                {
                    return;
                }

                if (priceRows.Rows.Count > 0)
                {
                    value = ValueConverter.ToDecimal(priceRows.Rows[0][StringTable.Get(1114749020)]) * quantity;
                }
            }
            else
            {
                // Zero or negative quantities run a different price query and sum price times
                // another column over all its rows.
                query = StringTable.Get(1115289442);
                this.queryRunner.SetQuery(query);
                this.queryRunner.AddParameter(StringTable.Get(1115289408), itemId);

                DataTable priceRows = null;

                if (this.queryRunner.Execute(StringTable.Get(1115289480), ref priceRows, true) > 0)
                {
                    return;
                }

                if (priceRows.Rows.Count > 0)
                {
                    value = 0;
                    // Loops from 0 to Count−1. Example: rows (price 2, column 3) and (price 5,
                    // column 1) give 6 + 5 = 11.
                    for (index = 0; index <= priceRows.Rows.Count - 1; index++)
                    {
                        decimal price = ValueConverter.ToDecimal(priceRows.Rows[index][StringTable.Get(1114749020)]);
                        decimal lineValue = ValueConverter.ToDecimal(priceRows.Rows[index][StringTable.Get(1114749866)]) * price;

                        value = value + lineValue;
                    }
                }
            }

            DataRow newRow = dt.NewRow();

            newRow[StringTable.Get(1115289139)] = docNumber;
            newRow[StringTable.Get(1114749296)] = docKind;
            newRow[StringTable.Get(1114679850)] = docDate;
            newRow[StringTable.Get(1114663214)] = partnerName;
            newRow[StringTable.Get(1114663420)] = partnerCode;
            newRow[StringTable.Get(1114928469)] = netAmount;
            newRow[StringTable.Get(1114928454)] = grossAmount;
            newRow[StringTable.Get(1114928501)] = quantity;
            newRow[StringTable.Get(1115289121)] = unit;
            newRow[StringTable.Get(1114663403)] = itemName;
            newRow[StringTable.Get(1114666534)] = value;
            newRow[StringTable.Get(1114680024)] = warehouse;
            newRow[StringTable.Get(1114663370)] = user;

            newRow[StringTable.Get(1115289299)] = description;

            dt.Rows.Add(newRow);
        }

        // Reached only when every query succeeded; the table is added after all rows are built.
        this.reportData.Tables.Add(dt);
    }

    /// <summary>
    /// Same output table and main-query pattern as LoadMovementPremium2, but prices come from
    /// columns of each result row, so no extra query runs per row. A failed Execute returns before
    /// the table is built, leaving reportData empty.
    /// </summary>
    private void LoadMovementPremium3()
    {
        this.reportData.Tables.Clear();

        decimal value = 0;

        string query = string.Empty;

        string docNumber, docKind, unit, itemName, partnerCode, partnerName, user, description, warehouse;
        docNumber = string.Empty;
        docKind = string.Empty;
        unit = string.Empty;
        itemName = string.Empty;
        partnerCode = string.Empty;
        partnerName = string.Empty;
        user = string.Empty;
        description = string.Empty;
        warehouse = string.Empty;

        decimal inPrice = 0;
        decimal outPrice = 0;

        query = StringTable.Get(1115289528);
        query += BuildFilterClause();
        query += StringTable.Get(1115286403);

        this.queryRunner.SetQuery(query);
        this.queryRunner.AddParameter(StringTable.Get(1114687450), this.dateFrom);
        this.queryRunner.AddParameter(StringTable.Get(1114683844), this.dateTo);
        this.queryRunner.AddParameter(StringTable.Get(1115087929), this.textCodeFrom.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1114735336), this.textCodeTo.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115088031), this.comboType.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115289103), this.comboSubType.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115146226), this.textItemFrom.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115146209), this.textItemTo.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1114667359), this.comboLfr.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115146128), this.comboLfn.EditValue);

        DataTable rows = null;

        if (this.queryRunner.Execute(StringTable.Get(1114736413), ref rows, true) > 0)
        {
            return;
        }

        DataTable dt = new DataTable(StringTable.Get(1114980466));
        dt.Columns.Add(StringTable.Get(1115289139), typeof(string));
        dt.Columns.Add(StringTable.Get(1114749296), typeof(string));
        dt.Columns.Add(StringTable.Get(1114679850), typeof(DateTime));
        dt.Columns.Add(StringTable.Get(1114663214), typeof(string));
        dt.Columns.Add(StringTable.Get(1114663420), typeof(string));
        dt.Columns.Add(StringTable.Get(1114928469), typeof(decimal));
        dt.Columns.Add(StringTable.Get(1114928454), typeof(decimal));
        dt.Columns.Add(StringTable.Get(1114928501), typeof(decimal));
        dt.Columns.Add(StringTable.Get(1115289121), typeof(string));
        dt.Columns.Add(StringTable.Get(1114663403), typeof(string));
        dt.Columns.Add(StringTable.Get(1114666534), typeof(decimal));
        dt.Columns.Add(StringTable.Get(1114680024), typeof(string));
        dt.Columns.Add(StringTable.Get(1114663370), typeof(string));
        dt.Columns.Add(StringTable.Get(1115289299), typeof(string));

        foreach (DataRow row in rows.Rows)
        {
            ValueConverter.ToStringValue(row[StringTable.Get(1114644440)]);
            docNumber = ValueConverter.ToStringValue(row[StringTable.Get(1115289139)]);
            docKind = ValueConverter.ToStringValue(row[StringTable.Get(1114749296)]);
            DateTime docDate = ValueConverter.ToDateTime(row[StringTable.Get(1114679850)]);
            partnerName = ValueConverter.ToStringValue(row[StringTable.Get(1114663214)]);
            partnerCode = ValueConverter.ToStringValue(row[StringTable.Get(1114663420)]);
            decimal netAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114928469)]);
            decimal grossAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114928454)]);
            decimal quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114928501)]);
            unit = ValueConverter.ToStringValue(row[StringTable.Get(1115289121)]);
            itemName = ValueConverter.ToStringValue(row[StringTable.Get(1114663403)]);
            inPrice = ValueConverter.ToDecimal(row[StringTable.Get(1114666594)]);
            outPrice = ValueConverter.ToDecimal(row[StringTable.Get(1115288874)]);
            warehouse = ValueConverter.ToStringValue(row[StringTable.Get(1114680024)]);
            user = ValueConverter.ToStringValue(row[StringTable.Get(1114663370)]);
            description = ValueConverter.ToStringValue(row[StringTable.Get(1114676363)]);

            // The quantity's sign picks the price. Example: quantity 4 with in price 2.5 gives 10;
            // quantity −3 with out price 2 gives −6, so outgoing rows keep a negative value. Zero
            // takes the out branch and gives 0.
            if (quantity > 0)
            {
                value = inPrice * quantity;
            }
            else
            {
                value = outPrice * quantity;
            }

            DataRow newRow = dt.NewRow();

            newRow[StringTable.Get(1115289139)] = docNumber;
            newRow[StringTable.Get(1114749296)] = docKind;
            newRow[StringTable.Get(1114679850)] = docDate;
            newRow[StringTable.Get(1114663214)] = partnerName;
            newRow[StringTable.Get(1114663420)] = partnerCode;
            newRow[StringTable.Get(1114928469)] = netAmount;
            newRow[StringTable.Get(1114928454)] = grossAmount;
            newRow[StringTable.Get(1114928501)] = quantity;
            newRow[StringTable.Get(1115289121)] = unit;
            newRow[StringTable.Get(1114663403)] = itemName;
            newRow[StringTable.Get(1114666534)] = value;
            newRow[StringTable.Get(1114680024)] = warehouse;
            newRow[StringTable.Get(1114663370)] = user;

            newRow[StringTable.Get(1115289299)] = description;

            dt.Rows.Add(newRow);
        }

        this.reportData.Tables.Add(dt);
    }

    /// <summary>
    /// Same dispatch as LoadMovement: any posting mode other than the two listed loads no summary
    /// table.
    /// </summary>
    private void LoadSummary()
    {
        if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Premium2)
        {
            LoadSummaryPremium2();
        }
        else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Premium3)
        {
            LoadSummaryPremium3();
        }
    }

    /// <summary>
    /// Builds a summary table with a date and out/in quantity, price and value for each result row.
    /// The query applies the filter clause in two places, and the parameters are bound once for
    /// both.
    /// </summary>
    private void LoadSummaryPremium2()
    {
        string query = string.Empty;

        this.reportData.Tables.Clear();

        DataTable dt = new DataTable(StringTable.Get(1114980466));
        dt.Columns.Add(StringTable.Get(1114679850), typeof(DateTime));
        dt.Columns.Add(StringTable.Get(1115287750), typeof(decimal));
        dt.Columns.Add(StringTable.Get(1115287798), typeof(decimal));
        dt.Columns.Add(StringTable.Get(1115287781), typeof(decimal));
        dt.Columns.Add(StringTable.Get(1115287700), typeof(decimal));
        dt.Columns.Add(StringTable.Get(1115287682), typeof(decimal));
        dt.Columns.Add(StringTable.Get(1115287734), typeof(decimal));

        decimal outQuantity, inQuantity;
        outQuantity = 0;
        inQuantity = 0;

        decimal quantity, outPrice, inPrice, negatedQuantity, outValue, inValue;
        // Declared outside the loop, but each branch below assigns every output value for the row,
        // so nothing carries over from the previous row.
        quantity = 0;
        outPrice = 0;
        inPrice = 0;
        negatedQuantity = 0;
        outValue = 0;
        inValue = 0;

        // The filter clause is added twice, once before each fixed part, so both parts of the
        // statement see the same conditions and share the same named parameters.
        query = StringTable.Get(1115289049);

        query += BuildFilterClause();
        query += StringTable.Get(1115288289);

        query += BuildFilterClause();
        query += StringTable.Get(1115288485);

        this.queryRunner.SetQuery(query);
        this.queryRunner.AddParameter(StringTable.Get(1114687450), this.dateFrom);
        this.queryRunner.AddParameter(StringTable.Get(1114683844), this.dateTo);
        this.queryRunner.AddParameter(StringTable.Get(1115087929), this.textCodeFrom.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1114735336), this.textCodeTo.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115088031), this.comboType.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115289103), this.comboSubType.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115146226), this.textItemFrom.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115146209), this.textItemTo.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1114667359), this.comboLfr.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115146128), this.comboLfn.EditValue);

        DataTable rows = null;

        // Failure returns before any row is added, leaving reportData without a summary table.
        if (this.queryRunner.Execute(StringTable.Get(1114736413), ref rows, true) > 0)
        {
            return;
        }

        foreach (DataRow row in rows.Rows)
        {
            ValueConverter.ToStringValue(row[StringTable.Get(1114644440)]);
            ValueConverter.ToStringValue(row[StringTable.Get(1114887505)]);
            DateTime docDate = ValueConverter.ToDateTime(row[StringTable.Get(1114679850)]);
            quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114928501)]);
            // Both prices start from the same source column; the branch below zeroes the one that
            // does not apply to the row.
            outPrice = ValueConverter.ToDecimal(row[StringTable.Get(1114749020)]);
            inPrice = ValueConverter.ToDecimal(row[StringTable.Get(1114749020)]);
            negatedQuantity = -ValueConverter.ToDecimal(row[StringTable.Get(1114749866)]);

            // A negative quantity goes to the out side using the negated value of another column.
            // Example: column −4 gives out quantity 4, and price 2 gives out value 8. Otherwise
            // the quantity goes to the in side: 6 at price 1.5 gives in value 9. The other side's
            // quantity, price and value are set to 0.
            if (quantity < 0)
            {
                outQuantity = negatedQuantity;
                inQuantity = 0;
                outValue = outPrice * outQuantity;
                inValue = 0;
                inPrice = 0;
            }
            else
            {
                inQuantity = quantity;
                outQuantity = 0;
                inValue = inQuantity * inPrice;
                outValue = 0;
                outPrice = 0;
            }

            DataRow newRow = dt.NewRow();

            newRow[StringTable.Get(1114679850)] = docDate;
            newRow[StringTable.Get(1115287750)] = outQuantity;
            newRow[StringTable.Get(1115287798)] = inQuantity;
            newRow[StringTable.Get(1115287781)] = outPrice;
            newRow[StringTable.Get(1115287700)] = inPrice;
            newRow[StringTable.Get(1115287682)] = outValue;
            newRow[StringTable.Get(1115287734)] = inValue;

            dt.Rows.Add(newRow);
        }

        this.reportData.Tables.Add(dt);
    }

    /// <summary>
    /// Same output shape as LoadSummaryPremium2, from a single filtered query with separate in and
    /// out price columns.
    /// </summary>
    private void LoadSummaryPremium3()
    {
        this.reportData.Tables.Clear();

        string query = string.Empty;

        query = StringTable.Get(1115287897);
        query += BuildFilterClause();
        query += StringTable.Get(1115287984);

        this.queryRunner.SetQuery(query);
        this.queryRunner.AddParameter(StringTable.Get(1114687450), this.dateFrom);
        this.queryRunner.AddParameter(StringTable.Get(1114683844), this.dateTo);
        this.queryRunner.AddParameter(StringTable.Get(1115087929), this.textCodeFrom.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1114735336), this.textCodeTo.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115088031), this.comboType.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115289103), this.comboSubType.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115146226), this.textItemFrom.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115146209), this.textItemTo.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1114667359), this.comboLfr.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115146128), this.comboLfn.EditValue);

        DataTable rows = null;

        if (this.queryRunner.Execute(StringTable.Get(1114736413), ref rows, true) > 0)
        {
            return;
        }

        DataTable dt = new DataTable(StringTable.Get(1114980466));
        dt.Columns.Add(StringTable.Get(1114679850), typeof(DateTime));
        dt.Columns.Add(StringTable.Get(1115287750), typeof(decimal));
        dt.Columns.Add(StringTable.Get(1115287798), typeof(decimal));
        dt.Columns.Add(StringTable.Get(1115287781), typeof(decimal));
        dt.Columns.Add(StringTable.Get(1115287700), typeof(decimal));
        dt.Columns.Add(StringTable.Get(1115287682), typeof(decimal));
        dt.Columns.Add(StringTable.Get(1115287734), typeof(decimal));

        foreach (DataRow row in rows.Rows)
        {
            ValueConverter.ToStringValue(row[StringTable.Get(1114644440)]);
            DateTime docDate = ValueConverter.ToDateTime(row[StringTable.Get(1114679850)]);
            decimal quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114928501)]);
            decimal outPrice = ValueConverter.ToDecimal(row[StringTable.Get(1115288874)]);
            decimal inPrice = ValueConverter.ToDecimal(row[StringTable.Get(1114666594)]);

            decimal inQuantity, outQuantity, outValue, inValue;
            inQuantity = 0;
            outQuantity = 0;
            outValue = 0;
            inValue = 0;

            // Unlike LoadSummaryPremium2, the out quantity keeps the row's own negative sign.
            // Example: quantity −3 at out price 2 gives out quantity −3 and out value −6. A zero
            // quantity goes to the in side with value 0.
            if (quantity < 0)
            {
                outQuantity = quantity;
                inQuantity = 0;
                outValue = outPrice * outQuantity;
                inValue = 0;
                inPrice = 0;
            }
            else
            {
                inQuantity = quantity;
                outQuantity = 0;
                inValue = inQuantity * inPrice;
                outValue = 0;
                outPrice = 0;
            }

            DataRow newRow = dt.NewRow();

            newRow[StringTable.Get(1114679850)] = docDate;
            newRow[StringTable.Get(1115287750)] = outQuantity;
            newRow[StringTable.Get(1115287798)] = inQuantity;
            newRow[StringTable.Get(1115287781)] = outPrice;
            newRow[StringTable.Get(1115287700)] = inPrice;
            newRow[StringTable.Get(1115287682)] = outValue;
            newRow[StringTable.Get(1115287734)] = inValue;

            dt.Rows.Add(newRow);
        }

        this.reportData.Tables.Add(dt);
    }

    #region SQL State

    /// <summary>
    /// Fixed prefix, the filter clause, then a fixed suffix; run through LoadQuery.
    /// </summary>
    private string BuildQueryD()
    {
        return StringTable.Get(1115291170) + BuildFilterClause() + StringTable.Get(1115291616);
    }


    /// <summary>
    /// Builds only the SQL condition fragments, appending one per filter in use. Every loader binds
    /// all ten parameters whatever this returns, so a fragment only needs its parameter name to
    /// match. Values are tested on trimmed Text, so whitespace counts as empty. With no filters set
    /// it returns an empty string, and the query keeps only its fixed conditions.
    /// </summary>
    private string BuildFilterClause()
    {
        string clause = string.Empty;
        // The code range applies only when both ends are filled. The fragment depends on the
        // document type; the string-table type and any unknown type add nothing.
        if (this.textCodeFrom.Text.Trim().Equals(string.Empty) == false            &&
            this.textCodeTo.Text.Trim().Equals(string.Empty) == false)
        {
            if (this.documentType.Equals(DocumentTypes.KeyGroupB))
            {
                clause += StringTable.Get(1115039060);
            }
            else if (this.documentType.Equals(DocumentTypes.KeyGroupC))
            {
                clause += StringTable.Get(1115088549);
            }
            else if (this.documentType.Equals(StringTable.Get(1114925504)))
            {
            }
            else if (this.documentType.Equals(DocumentTypes.KeyGroupA))
            {
                clause += StringTable.Get(1115290715);
            }
        }

        // Status filters only the string-table document type, and only the first two status
        // entries add a fragment.
        if (this.comboStatus.Text.Trim().Equals(string.Empty) == false                         &&
            this.documentType.Equals(StringTable.Get(1114925504)))
        {
            if (this.comboStatus.Text.Trim().Equals(StringTable.Get(1114642818)))
            {
                clause += StringTable.Get(1115290649);
            }
            else if (this.comboStatus.Text.Trim().Equals(StringTable.Get(1114642862)))
            {
                clause += StringTable.Get(1115290676);
            }
        }

        // Any non-blank type adds the fragment for the current document type. An unknown document
        // type adds nothing.
        if (this.comboType.Text.Trim().Equals(string.Empty) == false)
        {
            if (this.documentType.Equals(DocumentTypes.KeyGroupB))
            {
                clause += StringTable.Get(1115039198);
            }
            else if (this.documentType.Equals(DocumentTypes.KeyGroupC))
            {
                clause += StringTable.Get(1115087944);
            }
            else if (this.documentType.Equals(StringTable.Get(1114925504)))
            {
                clause += StringTable.Get(1115290831);
            }
            else if (this.documentType.Equals(DocumentTypes.KeyGroupA))
            {
                clause += StringTable.Get(1115290769);
            }
        }

        // Subtype adds a fragment only for KeyGroupA, which matches it being the only branch in
        // ApplyDocumentType that keeps subtype visible.
        if (this.comboSubType.Text.Trim().Equals(string.Empty) == false            &&
            this.documentType.Equals(DocumentTypes.KeyGroupA))
        {
            clause += StringTable.Get(1115290798);
        }

        // Lfn and Lfr filters do not depend on the document type; they apply whenever their text
        // is not blank.
        if (this.comboLfn.Text.Trim().Equals(string.Empty) == false)
        {
            clause += StringTable.Get(1115145986);
        }

        if (this.comboLfr.Text.Trim().Equals(string.Empty) == false)
        {
            clause += StringTable.Get(1114665016);
        }

        // The item range needs both ends filled and applies only to the string-table document
        // type.
        if (this.textItemFrom.Text.Trim().Equals(string.Empty) == false            &&
            this.textItemTo.Text.Trim().Equals(string.Empty) == false            &&
            this.documentType.Equals(StringTable.Get(1114925504)))
        {
            clause += StringTable.Get(1115146052);
        }

        return clause;
    }

    /// <summary>
    /// Runs one SQL string with the standard filter parameters and adds the result table to
    /// reportData as it comes back. A positive Execute result returns early, leaving reportData
    /// cleared.
    /// </summary>
    private void LoadQuery(string sql)
    {
        this.reportData.Tables.Clear();

        string query = string.Empty;

        query = sql;

        this.queryRunner.SetQuery(query);
        this.queryRunner.AddParameter(StringTable.Get(1114687450), this.dateFrom);
        this.queryRunner.AddParameter(StringTable.Get(1114683844), this.dateTo);
        this.queryRunner.AddParameter(StringTable.Get(1115087929), this.textCodeFrom.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1114735336), this.textCodeTo.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115088031), this.comboType.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115289103), this.comboSubType.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115146128), this.comboLfn.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1114667359), this.comboLfr.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115146226), this.textItemFrom.EditValue);
        this.queryRunner.AddParameter(StringTable.Get(1115146209), this.textItemTo.EditValue);

        DataTable result = null;

        if (this.queryRunner.Execute(StringTable.Get(1114980466), ref result, true) > 0)
        {
            return;
        }

        this.reportData.Tables.Add(result);
    }

    #endregion

    #region Read Configuration

    /// <summary>
    /// Collects company, store and period values into an EntryTable and appends the resulting table
    /// to reportData. PrepareReport always calls it last, so every report gets it, even when
    /// loading failed.
    /// </summary>
    private void AddHeaderTable()
    {
        DataTable header = null;

        EntryTable entries = new EntryTable();

        // The period text is a prefix, the from date, a separator and the to date, with both dates
        // in the same format string. It uses the fields that ReadDateRange just set.
        var period = StringTable.Get(1114687390) + this.dateFrom.ToString(StringTable.Get(1114852590)) + StringTable.Get(1114680792) + this.dateTo.ToString(StringTable.Get(1114852590));

        // A custom prefix from the settings replaces the cached value when the flag is on.
        if (AppSettings.UseCustomLicensePrefix == true)
        {
            entries.UpdateField(StringTable.Get(1114687375), AppSettings.CustomLicensePrefix);
        }
        else
        {
            entries.UpdateField(StringTable.Get(1114687375), AppSettingsCache.GetValue2(StringTable.Get(1114687412)));
        }

        // The custom branch writes three store fields. The cached branch writes four, including
        // one field the custom branch leaves unset.
        if (AppSettings.UseCustomStoreInfo == true)
        {
            entries.UpdateField(StringTable.Get(1114687395), AppSettings.CustomStoreName);
            entries.UpdateField(StringTable.Get(1114686545), AppSettings.CustomStoreLine1);
            entries.UpdateField(StringTable.Get(1114686543), AppSettings.CustomStoreLine2);
        }
        else
        {
            entries.UpdateField(StringTable.Get(1114687395), AppSettingsCache.GetValue2(StringTable.Get(1114686585)));
            entries.UpdateField(StringTable.Get(1114686571), AppSettingsCache.GetValue2(StringTable.Get(1114686489)));
            entries.UpdateField(StringTable.Get(1114686545), AppSettingsCache.GetValue2(StringTable.Get(1114686475)));
            entries.UpdateField(StringTable.Get(1114686543), AppSettingsCache.GetValue2(StringTable.Get(1114686522)));
        }

        // These two fields and the period are written whichever branches were taken above.
        entries.UpdateField(StringTable.Get(1114686504), AppSettingsCache.GetValue2(StringTable.Get(1114686499)));
        entries.UpdateField(StringTable.Get(1114686674), AppSettingsCache.GetValue2(StringTable.Get(1114686668)));

        entries.UpdateField(StringTable.Get(1114686718), period);

        header = entries.GetTable();

        this.reportData.Tables.Add(header);
    }

    #endregion

    /// <summary>
    /// Order matters: the dates are read first so loaders use the editor values, then the data set
    /// is cleared, one loader runs for the key, and the header is appended last. A key that matches
    /// no branch yields a data set holding only the header.
    /// </summary>
    private void PrepareReport(string reportKey)
    {
        this.ReadDateRange();

        this.reportData.Tables.Clear();

        if (reportKey == StringTable.Get(1115290995))
        {
            this.LoadQuery(this.BuildQueryA());
        }
        else if (reportKey == StringTable.Get(1115290981))
        {
            this.LoadQuery(this.BuildQueryB());
        }
        else if (reportKey == StringTable.Get(1115290888))
        {
            this.LoadQuery(this.BuildQueryC());
        }
        else if (reportKey == StringTable.Get(1115290938))
        {
            this.LoadMovement();
        }
        else if (reportKey == StringTable.Get(1115290927))
        {
            this.LoadSummary();
        }
        else if (reportKey == StringTable.Get(1115291080))
        {
            this.LoadQuery(this.BuildQueryD());
        }

        this.AddHeaderTable();
    }

    #endregion

    #region Events

    /// <summary>
    /// Defaults are loaded on Load, not in the constructor, so the list and combos are filled only
    /// when the form is actually shown.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        this.LoadDefaults();
    }

    /// <summary>
    /// After the binder fills the from box, its text is copied to the to box, so the range starts
    /// as a single code.
    /// </summary>
    private void OnCodeFromButtonClick(object sender, EventArgs e)
    {
        this.controlBinder.BindEditByName(this.textCodeFrom, this.documentType);
        this.textCodeTo.EditValue = this.textCodeFrom.Text;
    }

    /// <summary>
    /// Every change to the from code overwrites the to code, so the user has to set the to end
    /// after the from end.
    /// </summary>
    private void OnCodeFromChanged(object sender, EventArgs e)
    {
        this.textCodeTo.EditValue = this.textCodeFrom.EditValue;
    }

    private void OnCodeToButtonClick(object sender, EventArgs e)
    {
        this.controlBinder.BindEditByName(this.textCodeTo, this.documentType);
    }

    /// <summary>
    /// Cancelling in the report list closes the whole form.
    /// </summary>
    private void OnReportListCancelled(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// The path is read before PrepareReport, and the freshly built reportData is passed with it to
    /// the report design window.
    /// </summary>
    private void OnReportListEdited(object sender, EventArgs e)
    {
        string reportPath = this.reportList.GetFullSelectedPath();

        PrepareReport(this.reportList.GetSelectedValue());

        ControlBinder.ShowReportWindow(reportPath, this.reportData);
    }

    /// <summary>
    /// Same preparation as the other list handlers, but the report goes straight to printing.
    /// </summary>
    private void OnReportListOpened(object sender, EventArgs e)
    {
        string reportPath = this.reportList.GetFullSelectedPath();

        PrepareReport(this.reportList.GetSelectedValue());

        ControlBinder.PrintReport(reportPath, this.reportData);
    }

    /// <summary>
    /// Mirrors the from item into the to box after formatting, like the code range buttons.
    /// </summary>
    private void OnItemFromButtonClick(object sender, EventArgs e)
    {
        this.controlBinder.FormatTextValue(this.textItemFrom);
        this.textItemTo.EditValue = this.textItemFrom.Text;
    }

    private void OnItemToButtonClick(object sender, EventArgs e)
    {
        this.controlBinder.FormatTextValue(this.textItemTo);
    }

    /// <summary>
    /// Copies Text, not EditValue, so the to box receives the displayed string.
    /// </summary>
    private void OnItemFromChanged(object sender, EventArgs e)
    {
        this.textItemTo.EditValue = this.textItemFrom.Text;
    }

    /// <summary>
    /// Only the Return key triggers binding; other keys pass through unchanged.
    /// </summary>
    private void OnItemFromKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            this.controlBinder.BindTextValue(this.textItemFrom);
        }
    }

    private void OnItemToKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            this.controlBinder.BindTextValue(this.textItemTo);
        }
    }

    /// <summary>
    /// Choosing a report builds its data and opens a preview window with the selected report file.
    /// </summary>
    private void OnReportListChosen(object sender, EventArgs e)
    {
        string reportPath = this.reportList.GetFullSelectedPath();

        PrepareReport(this.reportList.GetSelectedValue());

        ControlBinder.ShowPreviewWindow(reportPath, this.reportData);
    }

    #endregion

    #region Dispose Instances

    /// <summary>
    /// Only components is disposed here; it holds the image collection. The base Dispose takes care
    /// of the controls added to the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    #region Designer

    /// <summary>
    /// Creates and places the controls, wires the Load, code, item and report list events, and
    /// brackets property setup with BeginInit/EndInit and SuspendLayout/ResumeLayout. The item
    /// range, Lfn and Lfr controls start hidden, and only ApplyDocumentType shows them. The report
    /// list gets empty paths here, which LoadDefaults replaces.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportFilterForm));
        this.textCodeTo = new TextEdit();
        this.labelType = new LabelControl();
        this.comboType = new ComboBoxEdit();
        this.groupFilters = new GroupBox();
        this.buttonItemTo = new SimpleButton();
        this.labelItemTo = new LabelControl();
        this.textItemTo = new TextEdit();
        this.buttonItemFrom = new SimpleButton();
        this.textItemFrom = new TextEdit();
        this.labelItemFrom = new LabelControl();
        this.labelLfr = new LabelControl();
        this.comboLfr = new ComboBoxEdit();
        this.labelLfn = new LabelControl();
        this.comboLfn = new ComboBoxEdit();
        this.labelStatus = new LabelControl();
        this.comboStatus = new ComboBoxEdit();
        this.labelSubType = new LabelControl();
        this.comboSubType = new ComboBoxEdit();
        this.buttonCodeTo = new SimpleButton();
        this.labelCodeTo = new LabelControl();
        this.buttonCodeFrom = new SimpleButton();
        this.textCodeFrom = new TextEdit();
        this.labelCodeFrom = new LabelControl();
        this.dateEditTo = new DateEdit();
        this.dateEditFrom = new DateEdit();
        this.labelDateFrom = new LabelControl();
        this.labelDateTo = new LabelControl();
        this.imageCollection = new ImageCollection(this.components);
        this.reportList = new ImageListEditor();
        ((ISupportInitialize)this.textCodeTo.Properties).BeginInit();
        ((ISupportInitialize)this.comboType.Properties).BeginInit();
        this.groupFilters.SuspendLayout();
        ((ISupportInitialize)this.textItemTo.Properties).BeginInit();
        ((ISupportInitialize)this.textItemFrom.Properties).BeginInit();
        ((ISupportInitialize)this.comboLfr.Properties).BeginInit();
        ((ISupportInitialize)this.comboLfn.Properties).BeginInit();
        ((ISupportInitialize)this.comboStatus.Properties).BeginInit();
        ((ISupportInitialize)this.comboSubType.Properties).BeginInit();
        ((ISupportInitialize)this.textCodeFrom.Properties).BeginInit();
        ((ISupportInitialize)this.dateEditTo.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this.dateEditTo.Properties).BeginInit();
        ((ISupportInitialize)this.dateEditFrom.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this.dateEditFrom.Properties).BeginInit();
        ((ISupportInitialize)this.imageCollection).BeginInit();
        this.SuspendLayout();
        //
        // textCodeTo
        //
        this.textCodeTo.Location = new Point(271, 75);
        this.textCodeTo.Name = StringTable.Get(1115089281);
        this.textCodeTo.Size = new Size(123, 20);
        this.textCodeTo.TabIndex = 14;
        //
        // labelType
        //
        this.labelType.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelType.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelType.Location = new Point(7, 104);
        this.labelType.Name = StringTable.Get(1115274583);
        this.labelType.Size = new Size(70, 13);
        this.labelType.TabIndex = 16;
        this.labelType.Text = StringTable.Get(1114642706);
        //
        // comboType
        //
        this.comboType.Location = new Point(80, 101);
        this.comboType.Name = StringTable.Get(1114642689);
        this.comboType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.comboType.Size = new Size(123, 20);
        this.comboType.TabIndex = 17;
        //
        // groupFilters
        //
        this.groupFilters.Controls.Add(this.buttonItemTo);
        this.groupFilters.Controls.Add(this.labelItemTo);
        this.groupFilters.Controls.Add(this.textItemTo);
        this.groupFilters.Controls.Add(this.buttonItemFrom);
        this.groupFilters.Controls.Add(this.textItemFrom);
        this.groupFilters.Controls.Add(this.labelItemFrom);
        this.groupFilters.Controls.Add(this.labelLfr);
        this.groupFilters.Controls.Add(this.comboLfr);
        this.groupFilters.Controls.Add(this.labelLfn);
        this.groupFilters.Controls.Add(this.comboLfn);
        this.groupFilters.Controls.Add(this.labelStatus);
        this.groupFilters.Controls.Add(this.comboStatus);
        this.groupFilters.Controls.Add(this.labelSubType);
        this.groupFilters.Controls.Add(this.comboSubType);
        this.groupFilters.Controls.Add(this.buttonCodeTo);
        this.groupFilters.Controls.Add(this.labelCodeTo);
        this.groupFilters.Controls.Add(this.textCodeTo);
        this.groupFilters.Controls.Add(this.buttonCodeFrom);
        this.groupFilters.Controls.Add(this.textCodeFrom);
        this.groupFilters.Controls.Add(this.labelCodeFrom);
        this.groupFilters.Controls.Add(this.dateEditTo);
        this.groupFilters.Controls.Add(this.dateEditFrom);
        this.groupFilters.Controls.Add(this.labelDateFrom);
        this.groupFilters.Controls.Add(this.labelDateTo);
        this.groupFilters.Controls.Add(this.labelType);
        this.groupFilters.Controls.Add(this.comboType);
        this.groupFilters.Location = new Point(12, 13);
        this.groupFilters.Name = StringTable.Get(1115079426);
        this.groupFilters.Size = new Size(435, 313);
        this.groupFilters.TabIndex = 0;
        this.groupFilters.TabStop = false;
        //
        // buttonItemTo
        //
        this.buttonItemTo.Image = (Image)resources.GetObject(StringTable.Get(1115048418));
        this.buttonItemTo.ImageLocation = ImageLocation.MiddleCenter;
        this.buttonItemTo.Location = new Point(398, 48);
        this.buttonItemTo.Name = StringTable.Get(1114866325);
        this.buttonItemTo.Size = new Size(26, 23);
        this.buttonItemTo.TabIndex = 9;
        this.buttonItemTo.Visible = false;
        this.buttonItemTo.Click += new EventHandler(this.OnItemToButtonClick);
        //
        // labelItemTo
        //
        this.labelItemTo.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.labelItemTo.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelItemTo.Location = new Point(233, 52);
        this.labelItemTo.Name = StringTable.Get(1115291130);
        this.labelItemTo.Size = new Size(37, 13);
        this.labelItemTo.TabIndex = 7;
        this.labelItemTo.Text = StringTable.Get(1114686796);
        this.labelItemTo.Visible = false;
        //
        // textItemTo
        //
        this.textItemTo.Location = new Point(272, 49);
        this.textItemTo.Name = StringTable.Get(1114866421);
        this.textItemTo.Size = new Size(123, 20);
        this.textItemTo.TabIndex = 8;
        this.textItemTo.Visible = false;
        this.textItemTo.KeyDown += new KeyEventHandler(this.OnItemToKeyDown);
        //
        // buttonItemFrom
        //
        this.buttonItemFrom.Image = (Image)resources.GetObject(StringTable.Get(1115048330));
        this.buttonItemFrom.ImageLocation = ImageLocation.MiddleCenter;
        this.buttonItemFrom.Location = new Point(207, 48);
        this.buttonItemFrom.Name = StringTable.Get(1114866311);
        this.buttonItemFrom.Size = new Size(26, 23);
        this.buttonItemFrom.TabIndex = 6;
        this.buttonItemFrom.Visible = false;
        this.buttonItemFrom.Click += new EventHandler(this.OnItemFromButtonClick);
        //
        // textItemFrom
        //
        this.textItemFrom.Location = new Point(81, 49);
        this.textItemFrom.Name = StringTable.Get(1114866405);
        this.textItemFrom.Size = new Size(123, 20);
        this.textItemFrom.TabIndex = 5;
        this.textItemFrom.Visible = false;
        this.textItemFrom.EditValueChanged += new EventHandler(this.OnItemFromChanged);
        this.textItemFrom.KeyDown += new KeyEventHandler(this.OnItemFromKeyDown);
        //
        // labelItemFrom
        //
        this.labelItemFrom.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelItemFrom.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelItemFrom.Location = new Point(14, 52);
        this.labelItemFrom.Name = StringTable.Get(1115291112);
        this.labelItemFrom.Size = new Size(63, 13);
        this.labelItemFrom.TabIndex = 4;
        this.labelItemFrom.Text = StringTable.Get(1115048370);
        this.labelItemFrom.Visible = false;
        //
        // labelLfr
        //
        this.labelLfr.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelLfr.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelLfr.Location = new Point(7, 208);
        this.labelLfr.Name = StringTable.Get(1115291108);
        this.labelLfr.Size = new Size(70, 13);
        this.labelLfr.TabIndex = 24;
        this.labelLfr.Text = StringTable.Get(1114735704);
        this.labelLfr.Visible = false;
        //
        // comboLfr
        //
        this.comboLfr.Location = new Point(80, 205);
        this.comboLfr.Name = StringTable.Get(1114735702);
        this.comboLfr.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.comboLfr.Size = new Size(123, 20);
        this.comboLfr.TabIndex = 25;
        this.comboLfr.Visible = false;
        //
        // labelLfn
        //
        this.labelLfn.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelLfn.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelLfn.Location = new Point(7, 182);
        this.labelLfn.Name = StringTable.Get(1115291025);
        this.labelLfn.Size = new Size(70, 13);
        this.labelLfn.TabIndex = 22;
        this.labelLfn.Text = StringTable.Get(1114641871);
        this.labelLfn.Visible = false;
        //
        // comboLfn
        //
        this.comboLfn.Location = new Point(80, 179);
        this.comboLfn.Name = StringTable.Get(1114700666);
        this.comboLfn.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.comboLfn.Size = new Size(123, 20);
        this.comboLfn.TabIndex = 23;
        this.comboLfn.Visible = false;
        //
        // labelStatus
        //
        this.labelStatus.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelStatus.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelStatus.Location = new Point(7, 156);
        this.labelStatus.Name = StringTable.Get(1115291022);
        this.labelStatus.Size = new Size(70, 13);
        this.labelStatus.TabIndex = 20;
        this.labelStatus.Text = StringTable.Get(1115291066);
        //
        // comboStatus
        //
        this.comboStatus.Location = new Point(80, 153);
        this.comboStatus.Name = StringTable.Get(1114901534);
        this.comboStatus.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.comboStatus.Size = new Size(123, 20);
        this.comboStatus.TabIndex = 21;
        //
        // labelSubType
        //
        this.labelSubType.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelSubType.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelSubType.Location = new Point(7, 130);
        this.labelSubType.Name = StringTable.Get(1115291063);
        this.labelSubType.Size = new Size(70, 13);
        this.labelSubType.TabIndex = 18;
        this.labelSubType.Text = StringTable.Get(1115290203);
        //
        // comboSubType
        //
        this.comboSubType.Location = new Point(80, 127);
        this.comboSubType.Name = StringTable.Get(1115290191);
        this.comboSubType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.comboSubType.Size = new Size(123, 20);
        this.comboSubType.TabIndex = 19;
        //
        // buttonCodeTo
        //
        this.buttonCodeTo.Image = (Image)resources.GetObject(StringTable.Get(1115092651));
        this.buttonCodeTo.ImageLocation = ImageLocation.MiddleCenter;
        this.buttonCodeTo.Location = new Point(397, 74);
        this.buttonCodeTo.Name = StringTable.Get(1115092817);
        this.buttonCodeTo.Size = new Size(26, 23);
        this.buttonCodeTo.TabIndex = 15;
        this.buttonCodeTo.Click += new EventHandler(this.OnCodeToButtonClick);
        //
        // labelCodeTo
        //
        this.labelCodeTo.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.labelCodeTo.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelCodeTo.Location = new Point(234, 78);
        this.labelCodeTo.Name = StringTable.Get(1115290227);
        this.labelCodeTo.Size = new Size(34, 13);
        this.labelCodeTo.TabIndex = 13;
        this.labelCodeTo.Text = StringTable.Get(1114686796);
        //
        // buttonCodeFrom
        //
        this.buttonCodeFrom.Image = (Image)resources.GetObject(StringTable.Get(1115092801));
        this.buttonCodeFrom.ImageLocation = ImageLocation.MiddleCenter;
        this.buttonCodeFrom.Location = new Point(206, 74);
        this.buttonCodeFrom.Name = StringTable.Get(1115092855);
        this.buttonCodeFrom.Size = new Size(26, 23);
        this.buttonCodeFrom.TabIndex = 12;
        this.buttonCodeFrom.Click += new EventHandler(this.OnCodeFromButtonClick);
        //
        // textCodeFrom
        //
        this.textCodeFrom.Location = new Point(80, 75);
        this.textCodeFrom.Name = StringTable.Get(1115092839);
        this.textCodeFrom.Size = new Size(123, 20);
        this.textCodeFrom.TabIndex = 11;
        this.textCodeFrom.EditValueChanged += new EventHandler(this.OnCodeFromChanged);
        //
        // labelCodeFrom
        //
        this.labelCodeFrom.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelCodeFrom.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelCodeFrom.Location = new Point(7, 78);
        this.labelCodeFrom.Name = StringTable.Get(1115290210);
        this.labelCodeFrom.Size = new Size(70, 13);
        this.labelCodeFrom.TabIndex = 10;
        this.labelCodeFrom.Text = StringTable.Get(1114700705);
        //
        // dateEditTo
        //
        this.dateEditTo.EditValue = null;
        this.dateEditTo.Location = new Point(271, 24);
        this.dateEditTo.Name = StringTable.Get(1114686818);
        this.dateEditTo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.dateEditTo.Properties.ValidateOnEnterKey = true;
        this.dateEditTo.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.dateEditTo.Size = new Size(123, 20);
        this.dateEditTo.TabIndex = 3;
        //
        // dateEditFrom
        //
        this.dateEditFrom.EditValue = null;
        this.dateEditFrom.Location = new Point(80, 24);
        this.dateEditFrom.Name = StringTable.Get(1114686740);
        this.dateEditFrom.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.dateEditFrom.Properties.ValidateOnEnterKey = true;
        this.dateEditFrom.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.dateEditFrom.Size = new Size(123, 20);
        this.dateEditFrom.TabIndex = 1;
        //
        // labelDateFrom
        //
        this.labelDateFrom.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelDateFrom.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelDateFrom.Location = new Point(7, 27);
        this.labelDateFrom.Name = StringTable.Get(1114685316);
        this.labelDateFrom.Size = new Size(70, 13);
        this.labelDateFrom.TabIndex = 0;
        this.labelDateFrom.Text = StringTable.Get(1114686639);
        //
        // labelDateTo
        //
        this.labelDateTo.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.labelDateTo.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelDateTo.Location = new Point(234, 27);
        this.labelDateTo.Name = StringTable.Get(1114685431);
        this.labelDateTo.Size = new Size(34, 13);
        this.labelDateTo.TabIndex = 2;
        this.labelDateTo.Text = StringTable.Get(1114686796);
        //
        // imageCollection
        //
        this.imageCollection.ImageSize = new Size(32, 32);
        this.imageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject(StringTable.Get(1114677190));
        this.imageCollection.Images.SetKeyName(0, StringTable.Get(1115092757));
        //
        // reportList
        //
        this.reportList.SetEditEnabled(true);
        this.reportList.SetActionsEnabled(true);
        this.reportList.SetDatabasePath(string.Empty);
        this.reportList.SetOwner(string.Empty);
        this.reportList.Location = new Point(453, 21);
        this.reportList.Name = StringTable.Get(1115092792);
        this.reportList.SetSeparator(StringTable.Get(1114677127));
        this.reportList.Size = new Size(327, 305);
        this.reportList.SetSelectedFolder(string.Empty);
        this.reportList.SetKind(StringTable.Get(1114673178));
        this.reportList.TabIndex = 1;
        this.reportList.AddChosenHandler(new EventHandler(this.OnReportListChosen));
        this.reportList.AddOpenedHandler(new EventHandler(this.OnReportListOpened));
        this.reportList.AddEditedHandler(new EventHandler(this.OnReportListEdited));
        this.reportList.AddCancelledHandler(new EventHandler(this.OnReportListCancelled));
        //
        // ReportFilterForm
        //
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(792, 351);
        this.Controls.Add(this.reportList);
        this.Controls.Add(this.groupFilters);
        this.Name = StringTable.Get(1115290143);
        this.Text = StringTable.Get(1115290114);
        this.Load += new EventHandler(this.OnFormLoad);
        ((ISupportInitialize)this.textCodeTo.Properties).EndInit();
        ((ISupportInitialize)this.comboType.Properties).EndInit();
        this.groupFilters.ResumeLayout(false);
        ((ISupportInitialize)this.textItemTo.Properties).EndInit();
        ((ISupportInitialize)this.textItemFrom.Properties).EndInit();
        ((ISupportInitialize)this.comboLfr.Properties).EndInit();
        ((ISupportInitialize)this.comboLfn.Properties).EndInit();
        ((ISupportInitialize)this.comboStatus.Properties).EndInit();
        ((ISupportInitialize)this.comboSubType.Properties).EndInit();
        ((ISupportInitialize)this.textCodeFrom.Properties).EndInit();
        ((ISupportInitialize)this.dateEditTo.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this.dateEditTo.Properties).EndInit();
        ((ISupportInitialize)this.dateEditFrom.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this.dateEditFrom.Properties).EndInit();
        ((ISupportInitialize)this.imageCollection).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
