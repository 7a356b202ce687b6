/*
 * A stock-count journal form. The user picks a date and a store and types item codes into a grid;
 * each new code pulls that item's balances as of the end of the chosen day, and editing the
 * counted quantity recomputes the difference and its value. Tracked items keep per-serial detail
 * rows in separate in and out tables, which the details dialogs edit and validation compares
 * against each line's difference. Saving runs two RecordWriter3 batches: first line records, stock
 * movements and serial postings, then journal entries built from amounts the database sums for the
 * period. A check box switches to a read-only view of lines already stored for the month, where
 * lines can be deleted with reversing writes. The _stateForm mode, raised by MarkModified and
 * lowered after save or reset, controls the buttons and whether closing asks to save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// Holds the grid, its backing DataTables and the service helpers. All state is per instance, and
/// the handlers below run on the WinForms UI thread.
/// </summary>
public sealed class JournalForm : XtraForm
{
    /// <summary>
    /// Column names shared by the grid table, the detail tables, the saved-row readers and the
    /// RecordWriter3 commands. They are resolved once when the type loads, so every table and
    /// command built here uses the same keys.
    /// </summary>
    private static readonly string FieldId = StringTable.Get(1114679833);
    private static readonly string FieldState = StringTable.Get(1114638846);
    private static readonly string FieldItemType = StringTable.Get(1114769599);
    private static readonly string FieldGroup = StringTable.Get(1114687429);
    private static readonly string FieldCode = StringTable.Get(1114663675);
    private static readonly string FieldName = StringTable.Get(1114645252);
    private static readonly string FieldStore = StringTable.Get(1114749296);
    private static readonly string FieldUnit = StringTable.Get(1114663403);
    private static readonly string FieldOpening = StringTable.Get(1115537283);
    private static readonly string FieldIn = StringTable.Get(1115287798);
    private static readonly string FieldOut = StringTable.Get(1115287750);
    private static readonly string FieldBook = StringTable.Get(1114928469);
    private static readonly string FieldCounted = StringTable.Get(1114928454);
    private static readonly string FieldDifference = StringTable.Get(1114928501);
    private static readonly string FieldSavedDifference = StringTable.Get(1115537313);
    private static readonly string FieldUnitCost = StringTable.Get(1114666594);
    private static readonly string FieldAmount = StringTable.Get(1114745477);
    private static readonly string FieldDate = StringTable.Get(1114679850);
    private static readonly string FieldSerial = StringTable.Get(1115342924);
    private static readonly string FieldQuantity = StringTable.Get(1114663786);
    private static readonly string FieldSource = StringTable.Get(1115393228);
    /// <summary>
    /// Row states. SaveJournal inserts only rows in the new state. A count change on a row that is
    /// not new sets the modified state. Rows loaded from the database get the saved state, which
    /// CustomDrawCell paints yellow-green.
    /// </summary>
    private static readonly string StateNew = StringTable.Get(1114642196);
    private static readonly string StateModified = StringTable.Get(1114642200);
    private static readonly string StateSaved = StringTable.Get(1114641560);
    /// <summary>
    /// Item kinds. Tracked items need serial detail rows matching their difference. Blocked items
    /// cannot open the details dialog, and a negative difference on one also gets a stock-out
    /// posting.
    /// </summary>
    private static readonly string KindTracked = StringTable.Get(1114675194);
    private static readonly string KindBlocked = StringTable.Get(1114674954);
    /// <summary>
    /// Direction tags choose between the in and out detail tables. Each is appended to the period
    /// key to form the two journal header keys.
    /// </summary>
    private static readonly string DirectionIn = StringTable.Get(1114640298);
    private static readonly string DirectionOut = StringTable.Get(1114639730);
    private static readonly string DetailTableName = StringTable.Get(1114796805);
    private static readonly string ResultTableName = StringTable.Get(1114678444);
    private static readonly string Separator = StringTable.Get(1114678098);

    private QueryRunner _query;
    private AppDataService _id_app;
    /// <summary>
    /// Replaced by a fresh instance in ResetForm, so values read through it before a reset belong
    /// to the previous instance.
    /// </summary>
    private JournalWriter3 _journal;
    private PriceCalculator3 _calculator;
    private PermissionChecker _permissions;
    private CacheEntryStore _cache;
    private ItemLookup2 _itemLookup;
    /// <summary>
    /// Grid rows, one per counted item. InitializeAccountBalance replaces this table outright, so
    /// any method that calls it must set the grid's DataSource again afterwards.
    /// </summary>
    private DataTable _dt_achats;
    /// <summary>
    /// Serial rows for positive (in) and negative (out) differences, matched to grid lines through
    /// the id column. The details dialogs receive these same DataTable instances, not copies.
    /// </summary>
    private DataTable _dt_in_details;
    private DataTable _dt_out_details;
    /// <summary>
    /// Serial rows currently held in the selected store, rebuilt by LoadStoreDetails and handed to
    /// DetailForm together with the out table.
    /// </summary>
    private DataTable _dt_store_details;
    /// <summary>
    /// Incremented on each code entry and reset to zero whenever InitializeAccountBalance rebuilds
    /// the line table.
    /// </summary>
    private int _lineCounter;
    /// <summary>
    /// Running line number for journal detail lines. AddJournalEntries increments it before writing
    /// each line, and callers reset it to zero after every journal batch executes.
    /// </summary>
    private int _entryCounter;
    /// <summary>
    /// True while the grid's new-item row is being filled. ValidatingEditor refuses a code typed
    /// while it is false, and ValidateRow clears it once a row passes validation.
    /// </summary>
    private bool _addRow;
    private ValueConverter.EditMode _stateForm;
    /// <summary>
    /// Item found by the last successful code lookup in ValidatingEditor. CellValueChanged reads it
    /// immediately afterwards to fill the rest of the row, so the lookup must run before the value
    /// is committed.
    /// </summary>
    private LineItem _dataIn = new LineItem();
    private string _tableName = StringTable.Get(1114928306);
    private string _documentType = StringTable.Get(1114925504);
    private string _defaultAccount = string.Empty;

    private IContainer components;
    private PanelControl panelControl_buttons;
    private Panel panel_close;
    private SimpleButton simpleButton_New;
    private SimpleButton simpleButton_Close;
    private SimpleButton simpleButton_Save;
    private GridControl gridControl_STOCK;
    private GridView gridView_STOCK;
    private GridView gridView2;
    private TextEdit textEdit_time;
    private TextEdit textEdit_user;
    private GridColumn colCode;
    private GridColumn colName;
    private GridColumn colUnit;
    private SimpleButton simpleButton_Print;
    private SimpleButton simpleButton_Effacer;
    private GridColumn colId;
    private GridColumn colState;
    private System.Windows.Forms.Timer timer_clock;
    private TextEdit textEdit_station;
    private SimpleButton simpleButton_Details;
    private GridColumn colItemType;
    private Panel panel_bottom;
    private Panel panel_spacer;
    private Panel panel_top;
    private Panel panel_info;
    private LabelControl labelControl_user;
    private LabelControl labelControl_time;
    private RepositoryItemTextEdit repositoryItemTextEdit_code;
    private LabelControl labelControl_account;
    private LookUpEdit lookUpEdit_account;
    private GridColumn colBook;
    private GridColumn colCounted;
    private GridColumn colDifference;
    private GridColumn colUnitCost;
    private GridColumn colAmount;
    private RepositoryItemTextEdit repositoryItemTextEdit_counted;
    private CheckEdit checkEdit_for_stock_positive_fund;
    private LabelControl labelControl_period;
    private DateEdit dateEdit_date;
    private LabelControl labelControl_date;
    private GridColumn colOpening;
    private GridColumn colIn;
    private GridColumn colOut;
    private LabelControl labelControl_store;
    private ComboBoxEdit comboBoxEdit_store;
    private GridColumn colStore;
    private GridColumn colSavedDifference;
    private GridColumn colDate;
    private GridColumn colGroup;
    private SimpleButton simpleButton_Export;

    /// <summary>
    /// Services are built on the shared session first. Browse is applied at once, so the print and
    /// details buttons start disabled before Load runs.
    /// </summary>
    public JournalForm()
    {
        InitializeComponent();

        _query = new QueryRunner(ConfigValues.Session);
        _calculator = new PriceCalculator3(ConfigValues.Session);
        _id_app = new AppDataService(ConfigValues.Session);
        _itemLookup = new ItemLookup2(ConfigValues.Session);
        _journal = new JournalWriter3();
        _permissions = new PermissionChecker();
        _cache = new CacheEntryStore(_documentType);

        _stateForm = ValueConverter.EditMode.Browse;
        ApplyMode();
    }

    /// <summary>
    /// ResetForm builds the empty tables, fills the lookups and binds the grid. Setting Browse
    /// afterwards undoes any move to Edit made during the reset, for example by the store combo's
    /// SelectedIndexChanged handler, which calls MarkModified.
    /// </summary>
    private void JournalForm_Load(object sender, EventArgs e)
    {
        ResetForm();
        _stateForm = ValueConverter.EditMode.Browse;
    }

    /// <summary>
    /// Period key used for line records, serial postings, journal headers and the journal-amount
    /// query. It is a fixed prefix plus the selected date in a fixed format, so all calls made
    /// during one save return the same key unless the date changes.
    /// </summary>
    private string GetPerDate()
    {
        return GetPerDateGroupBySupplier();
    }

    private string GetPerDateGroupBySupplier()
    {
        return StringTable.Get(1114928156) + dateEdit_date.DateTime.ToString(StringTable.Get(1114928138));
    }

    /// <summary>
    /// Builds a new, empty line table. Identity and item columns hold text, the balance columns are
    /// typed decimal so cell arithmetic reads decimals directly, and the date column holds
    /// DateTime. The line counter restarts at zero with each new table.
    /// </summary>
    private void InitializeAccountBalance()
    {
        _dt_achats = new DataTable(StringTable.Get(1114638785));
        _dt_achats.Columns.Add(FieldId);
        _dt_achats.Columns.Add(FieldState);
        _dt_achats.Columns.Add(FieldItemType);
        _dt_achats.Columns.Add(FieldGroup);
        _dt_achats.Columns.Add(StringTable.Get(1114698683));
        _dt_achats.Columns.Add(FieldCode);
        _dt_achats.Columns.Add(StringTable.Get(1115551269));
        _dt_achats.Columns.Add(FieldName);
        _dt_achats.Columns.Add(FieldStore);
        _dt_achats.Columns.Add(FieldUnit);
        _dt_achats.Columns.Add(FieldOpening, typeof(decimal));
        _dt_achats.Columns.Add(FieldIn, typeof(decimal));
        _dt_achats.Columns.Add(FieldOut, typeof(decimal));
        _dt_achats.Columns.Add(FieldBook, typeof(decimal));
        _dt_achats.Columns.Add(FieldCounted, typeof(decimal));
        _dt_achats.Columns.Add(FieldDifference, typeof(decimal));
        _dt_achats.Columns.Add(FieldSavedDifference, typeof(decimal));
        _dt_achats.Columns.Add(FieldUnitCost, typeof(decimal));
        _dt_achats.Columns.Add(FieldAmount, typeof(decimal));
        _dt_achats.Columns.Add(FieldDate, typeof(DateTime));
        _lineCounter = 0;
    }

    /// <summary>
    /// Every column is untyped, so quantities copied in from queries are kept as text.
    /// </summary>
    private void CreateStoreDetailsTable()
    {
        _dt_store_details = new DataTable(DetailTableName);
        _dt_store_details.Columns.Add(FieldId);
        _dt_store_details.Columns.Add(FieldSource);
        _dt_store_details.Columns.Add(FieldState);
        _dt_store_details.Columns.Add(FieldCode);
        _dt_store_details.Columns.Add(FieldSerial);
        _dt_store_details.Columns.Add(FieldQuantity);
    }

    /// <summary>
    /// The two tables have the same columns, except that the out table carries one extra column
    /// that LoadDetails copies from saved out-details. The Count methods and AddDetailPostings
    /// match rows to grid lines on the id column.
    /// </summary>
    private void CreateDetailTables()
    {
        _dt_in_details = new DataTable(DetailTableName);
        _dt_in_details.Columns.Add(FieldId);
        _dt_in_details.Columns.Add(FieldSource);
        _dt_in_details.Columns.Add(FieldState);
        _dt_in_details.Columns.Add(FieldCode);
        _dt_in_details.Columns.Add(FieldSerial);
        _dt_in_details.Columns.Add(FieldQuantity);

        _dt_out_details = new DataTable(StringTable.Get(1115536469));
        _dt_out_details.Columns.Add(FieldId);
        _dt_out_details.Columns.Add(FieldSource);
        _dt_out_details.Columns.Add(FieldState);
        _dt_out_details.Columns.Add(FieldCode);
        _dt_out_details.Columns.Add(FieldSerial);
        _dt_out_details.Columns.Add(StringTable.Get(1115378765));
        _dt_out_details.Columns.Add(FieldQuantity);
    }

    /// <summary>
    /// Sets only the buttons that matter for the current mode. Edit and Open leave the details
    /// button as it was. New is the only mode that asks SetAccountReadOnly to unlock the account
    /// lookup, and the permission check there can still refuse.
    /// </summary>
    private void ApplyMode()
    {
        switch (_stateForm)
        {
            case ValueConverter.EditMode.New:
                simpleButton_Print.Enabled = false;
                simpleButton_Details.Enabled = false;
                simpleButton_New.Image = iResLib.Properties.Resources.refresh_16;
                simpleButton_New.Text = StringTable.Get(1114684971);
                SetAccountReadOnly(false);
                break;

            case ValueConverter.EditMode.Edit:
                simpleButton_Print.Enabled = true;
                simpleButton_New.Image = iResLib.Properties.Resources.refresh_16;
                break;

            case ValueConverter.EditMode.Open:
                simpleButton_Print.Enabled = true;
                simpleButton_New.Image = iResLib.Properties.Resources.refresh_16;
                break;

            case ValueConverter.EditMode.Browse:
                simpleButton_Print.Enabled = false;
                simpleButton_Details.Enabled = false;
                simpleButton_New.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetStatusText(UiHelper.LocalizedText18);
                break;
        }
    }

    /// <summary>
    /// Restores a blank document. It creates a new JournalWriter3, selects the default accounts
    /// read through it, unchecks the saved-lines box, rebuilds all tables, refills the store list,
    /// sets the date to today and rebinds the grid. The grid's data source is cleared first so the
    /// old line table is detached before it is replaced.
    /// </summary>
    private void ResetForm()
    {
        _journal = new JournalWriter3();
        checkEdit_for_stock_positive_fund.Checked = false;
        textEdit_station.EditValue = AppSettings.WorkstationCode;
        lookUpEdit_account.EditValue = _journal.FindIisValue(StringTable.Get(1114688506));
        _defaultAccount = _journal.FindIisValue(StringTable.Get(1114688346));
        gridControl_STOCK.DataSource = null;
        textEdit_user.EditValue = PermissionChecker.CurrentUserName;
        ValueConverter.SetStatusText(UiHelper.EmptyText);

        // Supervisors and administrators get the account lookup filled with the last flag false,
        // and every other role passes true. What that flag filters is decided inside
        // PopulateLookUpWithFlags.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Supervisor || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator)
        {
            _journal.PopulateLookUpWithFlags(lookUpEdit_account, string.Empty, true, false);
        }
        else
        {
            _journal.PopulateLookUpWithFlags(lookUpEdit_account, string.Empty, true, true);
        }

        // The store list is filled before LoadStoreDetails runs, because that method uses
        // comboBoxEdit_store.Text as its query parameter.
        _id_app.FillAndSetEnabled(comboBoxEdit_store, true);
        InitializeAccountBalance();
        CreateDetailTables();
        CreateStoreDetailsTable();
        // With a null id, LoadStoreDetails reloads every serial row held in the currently selected
        // store.
        LoadStoreDetails(null);
        _entryCounter = 0;
        // Setting the date raises EditValueChanged, which refreshes the period labels. The
        // saved-lines box was unchecked above, so no saved lines load at this point.
        dateEdit_date.DateTime = DateTime.Today;

        ValueConverter.FormatQuantityEditor(repositoryItemTextEdit_counted);
        ValueConverter.FormatQuantityColumn(colOpening);
        ValueConverter.FormatQuantityColumn(colIn);
        ValueConverter.FormatQuantityColumn(colOut);
        ValueConverter.FormatQuantityColumn(colBook);
        ValueConverter.FormatQuantityColumn(colCounted);
        ValueConverter.FormatQuantityColumn(colBook);
        ValueConverter.FormatQuantityColumn(colDifference);

        // Rebinds the grid to the table InitializeAccountBalance just created, and reopens the
        // code column for entry.
        gridControl_STOCK.DataSource = _dt_achats;
        colCode.OptionsColumn.AllowEdit = true;
    }

    /// <summary>
    /// If the edit permission is restricted, the lookup becomes read-only whatever the caller asks
    /// for. Otherwise the requested flag applies.
    /// </summary>
    private void SetAccountReadOnly(bool readOnly)
    {
        if (_permissions.IsRestricted(StringTable.Get(1115366410), PermissionChecker.AccessLevel.Edit, false))
        {
            lookUpEdit_account.Properties.ReadOnly = true;
            return;
        }
        lookUpEdit_account.Properties.ReadOnly = readOnly;
    }

    /// <summary>
    /// The label shows the last second of the chosen day: the 15th gives the 15th at 23:59:59, in
    /// the current culture's default DateTime format. The check box caption is rebuilt from the
    /// month name and year of the same date.
    /// </summary>
    private void UpdatePeriodLabels()
    {
        DateTime dayEnd = new DateTime(dateEdit_date.DateTime.Year, dateEdit_date.DateTime.Month, dateEdit_date.DateTime.Day);
        dayEnd = dayEnd.AddDays(1).AddSeconds(-1);

        labelControl_period.Text = StringTable.Get(1115549173) + dayEnd.ToString();
        checkEdit_for_stock_positive_fund.Text = StringTable.Get(1115550506) + ValueConverter.GetMonthName(dateEdit_date.DateTime.Month)
            + StringTable.Get(1114670877) + dateEdit_date.DateTime.Year.ToString();
    }

    /// <summary>
    /// Only Browse and Open are raised to Edit. New and Edit are left as they are, so repeated
    /// edits do not rerun ApplyMode.
    /// </summary>
    private void MarkModified()
    {
        if (_stateForm == ValueConverter.EditMode.Browse || _stateForm == ValueConverter.EditMode.Open)
        {
            _stateForm = ValueConverter.EditMode.Edit;
            ApplyMode();
        }
    }

    /// <summary>
    /// Joins fixed SQL fragments with the schema prefix and table names resolved by DocumentTypes.
    /// The result is embedded inside BuildBalanceQuery and is not executed on its own. Its date and
    /// period values come from the parameters that LoadBalances adds.
    /// </summary>
    private string BuildMovementQuery()
    {
        return StringTable.Get(1115550616) + GetSchemaPrefix() + StringTable.Get(1115550063)
            + DocumentTypes.GetTableName(StringTable.Get(1114677667)) + StringTable.Get(1114675228) + DocumentTypes.GetTableName(StringTable.Get(1114680917))
            + StringTable.Get(1115553308) + GetSchemaPrefix() + StringTable.Get(1115553518)
            + DocumentTypes.GetTableName(StringTable.Get(1114679517)) + StringTable.Get(1114675228) + DocumentTypes.GetTableName(StringTable.Get(1114870927))
            + StringTable.Get(1115553762) + GetSchemaPrefix() + StringTable.Get(1115552892) + GetSchemaPrefix()
            + StringTable.Get(1115553244) + GetSchemaPrefix() + StringTable.Get(1115552440)
            + DocumentTypes.GetTableName(StringTable.Get(1114870323)) + StringTable.Get(1115552692) + GetSchemaPrefix()
            + StringTable.Get(1115551776) + DocumentTypes.GetTableName(StringTable.Get(1114870323)) + StringTable.Get(1115552220) + GetSchemaPrefix()
            + StringTable.Get(1115489865) + DocumentTypes.GetTableName(StringTable.Get(1114677667)) + StringTable.Get(1114675228) + DocumentTypes.GetTableName(StringTable.Get(1114680917))
            + StringTable.Get(1115490114) + GetSchemaPrefix() + StringTable.Get(1115490269) + DocumentTypes.GetTableName(StringTable.Get(1114680911))
            + StringTable.Get(1115489425) + GetSchemaPrefix() + StringTable.Get(1115489642) + GetSchemaPrefix()
            + StringTable.Get(1115488814) + GetSchemaPrefix() + StringTable.Get(1115489256) + GetSchemaPrefix()
            + StringTable.Get(1115542993);
    }

    private string GetSchemaPrefix()
    {
        return StringTable.Get(1115199623);
    }

    /// <summary>
    /// The selected store's text is written into the SQL string itself, so the statement text
    /// differs from store to store. Dates, periods, the store and the item code are also supplied
    /// as parameters by LoadBalances.
    /// </summary>
    private string BuildBalanceQuery()
    {
        return StringTable.Get(1115488427) + comboBoxEdit_store.Text + StringTable.Get(1115491948) + BuildMovementQuery()
            + StringTable.Get(1115550063) + DocumentTypes.GetTableName(StringTable.Get(1114677667)) + StringTable.Get(1114675228) + DocumentTypes.GetTableName(StringTable.Get(1114680917))
            + StringTable.Get(1115492206) + GetSchemaPrefix() + StringTable.Get(1115553518)
            + DocumentTypes.GetTableName(StringTable.Get(1114679517)) + StringTable.Get(1114675228) + DocumentTypes.GetTableName(StringTable.Get(1114870927))
            + StringTable.Get(1115492348) + GetSchemaPrefix() + StringTable.Get(1115491410) + GetSchemaPrefix()
            + StringTable.Get(1115491645) + DocumentTypes.GetTableName(StringTable.Get(1114679517)) + StringTable.Get(1114675228) + DocumentTypes.GetTableName(StringTable.Get(1114870927))
            + StringTable.Get(1114675228) + DocumentTypes.GetTableName(StringTable.Get(1114680911))
            + StringTable.Get(1115492348) + GetSchemaPrefix() + StringTable.Get(1115551776) + DocumentTypes.GetTableName(StringTable.Get(1114870323))
            + StringTable.Get(1115490870) + GetSchemaPrefix() + StringTable.Get(1115552440) + DocumentTypes.GetTableName(StringTable.Get(1114870323))
            + StringTable.Get(1115490991) + GetSchemaPrefix() + StringTable.Get(1115489865)
            + DocumentTypes.GetTableName(StringTable.Get(1114677667)) + StringTable.Get(1114675228) + DocumentTypes.GetTableName(StringTable.Get(1114680917))
            + StringTable.Get(1115491111) + GetSchemaPrefix() + StringTable.Get(1115490269) + DocumentTypes.GetTableName(StringTable.Get(1114680911))
            + StringTable.Get(1115491262) + GetSchemaPrefix() + StringTable.Get(1115490323) + GetSchemaPrefix()
            + StringTable.Get(1115490771) + GetSchemaPrefix() + StringTable.Get(1115494041) + GetSchemaPrefix()
            + StringTable.Get(1115549006) + StringTable.Get(1115493464);
    }

    /// <summary>
    /// Returns an item's opening, received, issued and book quantities in the selected store as of
    /// the end of the chosen day. All four outputs start at zero and stay zero when no store is
    /// chosen, when Fill reports an error by returning a positive value, or when no rows come back.
    /// </summary>
    private void LoadBalances(string code, out decimal opening, out decimal received, out decimal issued, out decimal book)
    {
        opening = 0;
        received = 0;
        issued = 0;
        book = 0;

        // Example for the 15th of March: dayStart is the 15th at 00:00:00, dayEnd is the 15th at
        // 23:59:59 and monthStart is the 1st of March. The previous month is 2 of the same year,
        // and previousMonthEnd is the last day of February at 23:59:59.
        DateTime dayStart = new DateTime(dateEdit_date.DateTime.Year, dateEdit_date.DateTime.Month, dateEdit_date.DateTime.Day);
        DateTime dayEnd = dayStart.AddDays(1).AddSeconds(-1);
        DateTime monthStart = new DateTime(dayEnd.Year, dayEnd.Month, 1);
        int month = dayEnd.Month;
        int year = dayEnd.Year;
        int previousMonth, previousYear;
        // January wraps back to month 12 of the previous year, so the previous-month parameters
        // stay valid across the year boundary.
        if (dayEnd.Month == 1)
        {
            previousYear = dayEnd.Year - 1;
            previousMonth = 12;
        }
        else
        {
            previousYear = dayEnd.Year;
            previousMonth = dayEnd.Month - 1;
        }

        // The period normally starts on the first day of the chosen month. In the application's
        // first year or its opening year it starts at the configured month of that year instead.
        // FirstYear is tested first, so it wins when both settings equal the same year.
        DateTime periodStart;
        if (year == AppSettings.FirstYear)
        {
            periodStart = new DateTime(AppSettings.FirstYear, AppSettings.FirstMonth, 1);
        }
        else if (year == AppSettings.OpeningYear)
        {
            periodStart = new DateTime(AppSettings.OpeningYear, AppSettings.OpeningMonth, 1);
        }
        else
        {
            periodStart = new DateTime(year, month, 1);
        }

        // Stepping back one day from monthStart gives the last day of the previous month, which
        // handles month lengths and leap years. The time is then set to 23:59:59 so the whole day
        // is covered.
        DateTime lastMonthDay = monthStart.AddDays(-1);
        DateTime previousMonthEnd = new DateTime(lastMonthDay.Year, lastMonthDay.Month, lastMonthDay.Day, 23, 59, 59);

        // With no store chosen, the user is warned and the store combo is focused. The method
        // returns the zeros, and CellValueChanged still writes them into the row.
        if (comboBoxEdit_store.Text.Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(1115549067), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            comboBoxEdit_store.Focus();
            return;
        }

        _query.SetSql(BuildBalanceQuery());
        _query.AddParameter(StringTable.Get(1115241576), periodStart);
        _query.AddParameter(StringTable.Get(1115241497), previousMonthEnd);
        _query.AddParameter(StringTable.Get(1114687450), monthStart);
        _query.AddParameter(StringTable.Get(1114683844), dayEnd);
        _query.AddParameter(StringTable.Get(1115549100), dayStart);
        _query.AddParameter(StringTable.Get(1115548253), previousMonth);
        _query.AddParameter(StringTable.Get(1115548235), previousYear);
        _query.AddParameter(StringTable.Get(1114677498), comboBoxEdit_store.Text);
        _query.AddParameter(StringTable.Get(1114667153), code);

        DataTable balances = null;
        if (_query.Fill(_tableName, ref balances, true) > 0)
        {
            return;
        }

        if (balances != null)
        {
            // Each row overwrites the four outputs, so if several rows come back the values from
            // the last one are returned.
            foreach (DataRow balance in balances.Rows)
            {
                opening = ValueConverter.ToDecimal(balance[StringTable.Get(1115141746)]);
                received = ValueConverter.ToDecimal(balance[StringTable.Get(1114639104)]);
                issued = ValueConverter.ToDecimal(balance[StringTable.Get(1114639164)]);
                book = ValueConverter.ToDecimal(balance[FieldBook]);
            }
        }
    }

    /// <summary>
    /// Saves new lines in two batches. The first batch holds line records, stock movements and
    /// serial postings. The second holds journal headers and lines for both directions and is built
    /// only after the first executes with result 0. The method returns without writing when the
    /// grid has no table, the store fails its status check, detail validation fails, or no line
    /// qualifies.
    /// </summary>
    private void SaveJournal()
    {
        DataTable lines = gridControl_STOCK.DataSource as DataTable;
        if (lines == null)
        {
            return;
        }

        string id = string.Empty;
        string error = string.Empty;
        int processed = 0;
        int posted = 0;

        // The selected store must pass IsStatusPositiveAlt before anything is written. Otherwise a
        // message naming the store is shown and the save stops.
        if (!_id_app.IsStatusPositiveAlt(comboBoxEdit_store.EditValue.ToString()))
        {
            MessageBox.Show(StringTable.Get(1115372171) + comboBoxEdit_store.EditValue.ToString() + StringTable.Get(1115372361), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        // ValidateDetails returns 1 when a tracked line's serial count does not match its
        // difference. It has already shown the message listing those lines.
        int result = ValidateDetails();
        if (result == 1)
        {
            return;
        }

        // The period key and the writer are created once, so all commands queued in the loop share
        // one key and are sent in one Execute call.
        string period = GetPerDate();
        RecordWriter3 writer = new RecordWriter3();

        // id is declared outside the loop, so after the loop it holds the last row's id, and the
        // audit record uses that value.
        foreach (DataRow row in lines.Rows)
        {
            id = ValueConverter.ToText(row[FieldId]);
            string code = ValueConverter.ToText(row[FieldCode]);
            string state = ValueConverter.ToText(row[FieldState]);
            decimal difference = ValueConverter.ToDecimal(row[FieldDifference]);
            string itemType = ValueConverter.ToText(row[FieldItemType]);
            decimal counted = ValueConverter.ToDecimal(row[FieldCounted]);
            decimal book = ValueConverter.ToDecimal(row[FieldBook]);
            string unit = ValueConverter.ToText(row[FieldUnit]);
            string group = ValueConverter.ToText(row[FieldGroup]);
            DateTime date = dateEdit_date.DateTime;

            // A row is posted only when it is new, belongs to the group matched by this string,
            // and has a count different from book. Saved or modified rows and zero differences are
            // skipped, but every row still advances the progress bar.
            if (state.Equals(StateNew) && group.Equals(StringTable.Get(1114680445)) && counted != book)
            {
                posted++;
                writer.BeginCommand(RecordWriter3.BatchAction.Insert, _tableName);
                writer.SetValue(FieldId, id);
                writer.SetValue(StringTable.Get(1114928295), period);
                writer.SetValue(StringTable.Get(1114686090), date);
                writer.SetValue(FieldCode, code);
                writer.SetValue(FieldStore, ValueConverter.ToText(row[FieldStore]));
                writer.SetValue(FieldUnit, ValueConverter.ToText(row[FieldUnit]));
                writer.SetValue(FieldBook, book);
                writer.SetValue(FieldCounted, counted);
                writer.SetValue(FieldDifference, difference);
                writer.SetValue(FieldUnitCost, ValueConverter.ToDecimal(row[FieldUnitCost]));
                writer.SetValue(FieldAmount, ValueConverter.ToDecimal(row[FieldAmount]));
                writer.SetValue(StringTable.Get(1114681232), lookUpEdit_account.EditValue);
                writer.SetValue(StringTable.Get(1114928486), ValueConverter.GetUserName());
                writer.SetValue(StringTable.Get(1114698696), textEdit_user.EditValue);
                writer.SetValue(StringTable.Get(1114681700), DateTime.Now);
                writer.AddCommand();

                // Surplus, for example book 10 and counted 13, giving a difference of 3. This
                // queues in-postings for the line's new serial rows, a priced stock-in through
                // PostStockIn, and a stock increase of 3 with factor 1.
                if (difference > 0)
                {
                    AddDetailPostings(id, DirectionIn, ref writer);
                    decimal quantity = ValueConverter.ToDecimal(row[FieldQuantity]);
                    string source = ValueConverter.ToText(row[StringTable.Get(1114644440)]);
                    _calculator.PostStockIn(source, period, date, _documentType, comboBoxEdit_store.Text, ValueConverter.ToText(row[StringTable.Get(1114663214)]),
                        difference, ValueConverter.ToText(row[StringTable.Get(1114663655)]), quantity, 0m, 0m, decimal.One, ref writer);
                    _calculator.UpdateStock(code, comboBoxEdit_store.Text, unit, difference, decimal.One, group, false, ref writer);
                }
                else if (difference < 0)
                {
                    AddDetailPostings(id, DirectionOut, ref writer);
                    _calculator.UpdateStock(code, comboBoxEdit_store.Text, unit, difference, decimal.One, group, false, ref writer);
                    if (itemType.Equals(KindBlocked))
                    {
                        _calculator.PostStockOut(ValueConverter.ToText(row[FieldId]), period, date, _documentType, group, comboBoxEdit_store.Text,
                            ValueConverter.ToText(row[FieldCode]), Math.Abs(difference), ValueConverter.ToText(row[StringTable.Get(1114663655)]), decimal.One, ref writer);
                    }
                }
            }
            processed++;
            ValueConverter.UpdateProgress(lines.Rows.Count, processed, 1, 100);
        }

        // posted counts only rows that queued commands. If it is zero, the user is told and the
        // writer is dropped without executing.
        if (posted == 0)
        {
            MessageBox.Show(string.Format(StringTable.Get(1115493406)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        // Execute returns 0 on success and otherwise fills error. Because the journal batch is
        // built only after this succeeds, a failed first batch writes no journal entries.
        result = writer.Execute(out error);
        writer = null;

        if (result == 0)
        {
            // One header per direction, keyed by the period plus the direction tag.
            // AddJournalEntries runs its amount query after the first Execute, so that query can
            // see the rows the first batch wrote.
            writer = new RecordWriter3();
            string description = StringTable.Get(1115493583) + period;
            _journal.WriteHeader(period + DirectionIn, ref writer);
            AddJournalEntries(ref writer, description, StringTable.Get(1114680627), StringTable.Get(1114675178), DirectionIn, dateEdit_date.DateTime);
            _journal.WriteHeader(period + DirectionOut, ref writer);
            AddJournalEntries(ref writer, description, StringTable.Get(1114680627), StringTable.Get(1114675130), DirectionOut, dateEdit_date.DateTime);
            result = writer.Execute(out error);
            writer = null;
            _entryCounter = 0;
        }

        // On success: an audit record, a return to Browse, a confirmation, and the rows are
        // cleared so the same new lines cannot be posted again by a second save.
        if (result == 0)
        {
            NoOpHelper.WriteAudit(NoOpHelper.AuditAction.StockCount, string.Empty, StringTable.Get(1115493623), id, string.Empty, NoOpHelper.AuditSource.Added,
                PermissionChecker.CurrentUserName, AppSettings.CompanyId, ValueConverter.GetUserName(), AppSettings.WorkstationCode,
                DateTime.Now, AppInfo.ComputerName, Application.ProductVersion);
            _stateForm = ValueConverter.EditMode.Browse;
            ApplyMode();
            MessageBox.Show(string.Format(StringTable.Get(1115493525)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            _dt_achats.Rows.Clear();
            return;
        }

        // On failure the mode is set to Browse without calling ApplyMode, the error text is shown
        // in a dialog, and the entered lines are cleared too.
        _stateForm = ValueConverter.EditMode.Browse;
        InfoDialog dialog = new InfoDialog(StringTable.Get(1115550945), error);
        dialog.ShowDialog();
        _dt_achats.Rows.Clear();
    }

    /// <summary>
    /// Builds journal lines for one direction. It writes one line per account whose rounded amount
    /// is positive, on the given side, then one balancing line for the total on the opposite side
    /// against the account selected in lookUpEdit_account. journalKind selects the source and
    /// target names put into the SQL, and a kind not listed leaves both empty. The callers here
    /// pass the same kind for both directions.
    /// </summary>
    private void AddJournalEntries(ref RecordWriter3 writer, string description, string journalKind, string side, string direction, DateTime date)
    {
        string source = string.Empty;
        string target = string.Empty;
        decimal total = 0;

        if (journalKind.Equals(StringTable.Get(1114689329)))
        {
            source = StringTable.Get(1114928521);
            target = StringTable.Get(1114928560);
        }
        else if (journalKind.Equals(StringTable.Get(1114680627)))
        {
            source = StringTable.Get(1114928558);
            target = StringTable.Get(1114928560);
        }
        else if (journalKind.Equals(StringTable.Get(1114927692)))
        {
            source = StringTable.Get(1114927687);
            target = StringTable.Get(1114927717);
        }
        else if (journalKind.Equals(StringTable.Get(1114927639)))
        {
            source = StringTable.Get(1114927618);
            target = StringTable.Get(1114927658);
        }
        else if (journalKind.Equals(StringTable.Get(1114927652)))
        {
            source = StringTable.Get(1114927825);
            target = StringTable.Get(1114927857);
        }

        // The direction tag picks the row filter. Any value other than the in tag uses the out
        // filter.
        string filter;
        if (direction.Equals(DirectionIn))
        {
            filter = StringTable.Get(1114927855);
        }
        else
        {
            filter = StringTable.Get(1114927770);
        }

        string period = GetPerDate();
        // The source and target names are concatenated into the statement text, and the period is
        // its only parameter.
        string sql = StringTable.Get(1114927765) + source + StringTable.Get(1115536636) + target + StringTable.Get(1114928018) + filter + StringTable.Get(1114928042) + source;
        _query.SetSql(sql);
        _query.AddParameter(StringTable.Get(1114698231), period);

        DataTable amounts = null;
        // On a Fill error the method returns without lines for this direction. A header the caller
        // already queued stays in the writer.
        if (_query.Fill(ResultTableName, ref amounts, true) > 0)
        {
            return;
        }

        foreach (DataRow row in amounts.Rows)
        {
            decimal amount = ValueConverter.ToDecimal(row[StringTable.Get(1114927170)]);
            // Amounts are rounded to AmountDecimals away from zero. With 2 decimals, 12.345
            // becomes 12.35 and -12.345 becomes -12.35, and the rounded value is what goes into
            // the total.
            amount = Math.Round(amount, AppSettings.AmountDecimals, MidpointRounding.AwayFromZero);
            string account = ValueConverter.ToText(row[StringTable.Get(1114927217)]);
            // Zero or negative amounts produce no account line but are still added to the total,
            // so they reduce the balancing line.
            if (amount > 0)
            {
                _entryCounter++;
                _journal.WriteDetailLinesA(account, amount, side, _entryCounter, period + direction, StringTable.Get(1114674994), date, StringTable.Get(1114679482),
                    description, Convert.ToString(textEdit_station.EditValue), StringTable.Get(1114679479), decimal.One, JournalWriter3.DefaultCurrency, string.Empty, ref writer);
            }
            total += amount;
        }

        // The side is swapped for the balancing line. Any side other than the first code is
        // treated as the second, so it flips back to the first.
        if (side.Equals(StringTable.Get(1114675178)))
        {
            side = StringTable.Get(1114675130);
        }
        else
        {
            side = StringTable.Get(1114675178);
        }

        // Example: account amounts 40 and 60 produce two lines plus one balancing line of 100 on
        // the opposite side. A total of zero or less writes no balancing line.
        if (total > 0)
        {
            _entryCounter++;
            _journal.WriteDetailLinesA(lookUpEdit_account.EditValue.ToString(), total, side, _entryCounter, period + direction, StringTable.Get(1114674994), date, StringTable.Get(1114679482),
                description, Convert.ToString(textEdit_station.EditValue), StringTable.Get(1114679479), decimal.One, JournalWriter3.DefaultCurrency, string.Empty, ref writer);
        }
    }

    /// <summary>
    /// Checks each tracked line: its matching in- or out-detail row count must equal the absolute
    /// difference times the unit's base factor. Returns 1 after one message listing each failing
    /// code and name, and 0 otherwise, including when the line table has not been built yet.
    /// </summary>
    private int ValidateDetails()
    {
        int result = 0;
        int errors = 0;

        if (_dt_achats == null)
        {
            return 0;
        }

        string message = StringTable.Get(1115371967);
        foreach (DataRow row in _dt_achats.Rows)
        {
            if (ValueConverter.ToText(row[FieldItemType]).Equals(KindTracked))
            {
                decimal difference = ValueConverter.ToInt(row[FieldDifference]);
                string code = ValueConverter.ToText(row[FieldCode]);
                string unit = ValueConverter.ToText(row[FieldUnit]);
                int detailCount;
                // The sign picks the table: surplus lines are counted against in-details and
                // shortage lines against out-details. A zero difference expects zero rows and so
                // always passes.
                if (difference > 0)
                {
                    detailCount = CountInDetails(ValueConverter.ToText(row[FieldId]));
                }
                else if (difference < 0)
                {
                    detailCount = CountOutDetails(ValueConverter.ToText(row[FieldId]));
                }
                else
                {
                    detailCount = 0;
                }

                difference = Math.Abs(difference);
                // The expected detail count is the absolute difference in base units. For example,
                // a difference of -2 in a unit whose factor is 6 needs 12 out-detail rows, and one
                // whose factor is 2.5 needs 5.
                decimal factor = _calculator.ToBaseQuantity(code, unit, decimal.One);
                difference *= factor;
                if (difference != detailCount)
                {
                    message = message + StringTable.Get(1114928185) + code + StringTable.Get(1114670877) + ValueConverter.ToText(row[FieldName]) + StringTable.Get(1115375216);
                    errors++;
                }
            }
        }

        // The closing text is appended in every case, but the message is shown only when at least
        // one line failed.
        message += StringTable.Get(1115375209);
        if (errors > 0)
        {
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Linear scan counting the in-detail rows whose id equals the grid line id. Rows in any state
    /// are counted.
    /// </summary>
    private int CountInDetails(string id)
    {
        int count = 0;
        foreach (DataRow row in _dt_in_details.Rows)
        {
            if (ValueConverter.ToText(row[FieldId]).Equals(id))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Same count over the out-detail table, again regardless of row state.
    /// </summary>
    private int CountOutDetails(string id)
    {
        int count = 0;
        foreach (DataRow row in _dt_out_details.Rows)
        {
            if (ValueConverter.ToText(row[FieldId]).Equals(id))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Queues serial postings for one grid line into the caller's writer. Only detail rows in the
    /// new state with a matching id are posted, so serials loaded from the database are not posted
    /// twice. Out rows also get a serial status update. Any direction value other than the two tags
    /// queues nothing.
    /// </summary>
    private void AddDetailPostings(string id, string direction, ref RecordWriter3 writer)
    {
        string period = GetPerDate();

        if (direction.Equals(DirectionIn))
        {
            foreach (DataRow row in _dt_in_details.Rows)
            {
                if (ValueConverter.ToText(row[FieldState]).Equals(StateNew))
                {
                    string rowId = ValueConverter.ToText(row[FieldId]);
                    string serial = ValueConverter.ToText(row[FieldSerial]);
                    if (id.Equals(rowId))
                    {
                        _calculator.PostDetailIn(serial, ValueConverter.ToText(row[FieldCode]), id, period, _documentType,
                            Convert.ToString(comboBoxEdit_store.EditValue), ValueConverter.ToDecimal(row[FieldQuantity]), ref writer);
                    }
                }
            }
        }
        else if (direction.Equals(DirectionOut))
        {
            foreach (DataRow row in _dt_out_details.Rows)
            {
                if (ValueConverter.ToText(row[FieldState]).Equals(StateNew))
                {
                    string rowId = ValueConverter.ToText(row[FieldId]);
                    string serial = ValueConverter.ToText(row[FieldSerial]);
                    if (id.Equals(rowId))
                    {
                        _calculator.PostDetailOut(serial, rowId, period, dateEdit_date.DateTime, _documentType, comboBoxEdit_store.EditValue.ToString(),
                            ValueConverter.ToText(row[FieldCode]), ValueConverter.ToDecimal(row[FieldQuantity]), ref writer);
                        _calculator.UpdateDetailStatus(serial, ValueConverter.ToText(row[FieldCode]), rowId, ValueConverter.ToText(row[FieldSource]),
                            null, period, _documentType, StringTable.Get(1114674978), ref writer);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unchecked box, entry mode: the opening, in and out columns are shown, code and count can be
    /// edited, and the new-item row sits at the bottom. Checked box, saved view: those three
    /// columns are hidden, both editable columns are locked, the new-item row is removed, and the
    /// visible indexes are renumbered so the remaining columns close up.
    /// </summary>
    private void ApplyColumnLayout()
    {
        if (!checkEdit_for_stock_positive_fund.Checked)
        {
            colOpening.Visible = true;
            colIn.Visible = true;
            colOut.Visible = true;
            colCode.OptionsColumn.AllowEdit = true;
            colCounted.OptionsColumn.AllowEdit = true;
            gridView_STOCK.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            colCode.VisibleIndex = 0;
            colName.VisibleIndex = 1;
            colUnit.VisibleIndex = 2;
            colStore.VisibleIndex = 3;
            colDate.VisibleIndex = 4;
            colOpening.VisibleIndex = 5;
            colIn.VisibleIndex = 6;
            colOut.VisibleIndex = 7;
            colBook.VisibleIndex = 8;
            colCounted.VisibleIndex = 9;
            colDifference.VisibleIndex = 10;
            return;
        }

        colOpening.Visible = false;
        colIn.Visible = false;
        colOut.Visible = false;
        colCode.OptionsColumn.AllowEdit = false;
        colCounted.OptionsColumn.AllowEdit = false;
        gridView_STOCK.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
        colCode.VisibleIndex = 0;
        colName.VisibleIndex = 1;
        colUnit.VisibleIndex = 2;
        colStore.VisibleIndex = 3;
        colDate.VisibleIndex = 4;
        colBook.VisibleIndex = 5;
        colCounted.VisibleIndex = 6;
        colDifference.VisibleIndex = 7;
    }

    /// <summary>
    /// Refills the grid with lines stored for the year and month of the chosen date. Each row
    /// arrives in the saved state, and the saved-difference column is copied from the difference;
    /// deletion later uses it to undo the stock change. Tracked lines also load their in-details
    /// when positive, or their out-details plus the store's serials when negative.
    /// </summary>
    private void LoadSavedLines(string period)
    {
        // Rows are cleared and the layout applied before the query, so a Fill error leaves an
        // empty grid in the new layout.
        _dt_achats.Rows.Clear();
        ApplyColumnLayout();

        _query.SetSql(StringTable.Get(1115493702));
        _query.AddParameter(StringTable.Get(1114639829), dateEdit_date.DateTime.Year);
        _query.AddParameter(StringTable.Get(1114639834), dateEdit_date.DateTime.Month);

        DataTable saved = null;
        if (_query.Fill(_tableName, ref saved, true) > 0)
        {
            return;
        }

        // The tables are rebuilt only after a successful query. The new line table replaces the
        // one bound to the grid, which is why the grid is rebound at the end.
        CreateDetailTables();
        CreateStoreDetailsTable();
        InitializeAccountBalance();

        if (saved != null)
        {
            for (int i = 0; i < saved.Rows.Count; i++)
            {
                DataRow source = saved.Rows[i];
                DataRow line = _dt_achats.NewRow();
                string id = ValueConverter.ToText(source[FieldId]);
                string itemType = ValueConverter.ToText(source[FieldItemType]);
                decimal difference = ValueConverter.ToDecimal(source[FieldDifference]);

                line[FieldId] = id;
                line[FieldState] = StateSaved;
                line[FieldItemType] = itemType;
                line[FieldGroup] = ValueConverter.ToText(source[FieldGroup]);
                line[FieldCode] = ValueConverter.ToText(source[FieldCode]);
                line[FieldName] = ValueConverter.ToText(source[FieldName]);
                line[FieldStore] = ValueConverter.ToText(source[FieldStore]);
                line[FieldUnit] = ValueConverter.ToText(source[FieldUnit]);
                line[FieldBook] = ValueConverter.ToDecimal(source[FieldBook]);
                line[FieldCounted] = ValueConverter.ToDecimal(source[FieldCounted]);
                line[FieldDifference] = difference;
                line[FieldUnitCost] = ValueConverter.ToDecimal(source[FieldUnitCost]);
                line[FieldAmount] = ValueConverter.ToDecimal(source[FieldAmount]);
                line[FieldDate] = ValueConverter.ToDateValue(source[FieldDate]);
                line[FieldSavedDifference] = difference;
                _dt_achats.Rows.Add(line);

                if (itemType.Equals(KindTracked))
                {
                    if (difference > 0)
                    {
                        LoadDetails(id, DirectionIn);
                    }
                    else if (difference < 0)
                    {
                        LoadDetails(id, DirectionOut);
                        // LoadStoreDetails rebuilds the store table on each call from the store
                        // alone, so several shortage lines end with one copy of the store's
                        // serials.
                        LoadStoreDetails(id);
                    }
                }
            }
        }

        gridControl_STOCK.DataSource = _dt_achats;
        // The mode is set to Browse without calling ApplyMode, so the buttons keep their current
        // states.
        _stateForm = ValueConverter.EditMode.Browse;
    }

    /// <summary>
    /// Replaces _dt_store_details with the serial rows held in the selected store, each marked
    /// saved. The rebuild happens only after a successful Fill, so a query error keeps the previous
    /// table.
    /// </summary>
    private void LoadStoreDetails(string id)
    {
        _query.SetSql(StringTable.Get(1115377699));
        _query.AddParameter(StringTable.Get(1114958484), comboBoxEdit_store.Text);

        DataTable details = null;
        if (_query.Fill(ResultTableName, ref details, true) > 0)
        {
            return;
        }

        CreateStoreDetailsTable();
        if (details != null)
        {
            for (int i = 0; i < details.Rows.Count; i++)
            {
                DataRow detail = _dt_store_details.NewRow();
                detail[FieldId] = ValueConverter.ToText(details.Rows[i][FieldId]);
                detail[FieldState] = StateSaved;
                detail[FieldCode] = ValueConverter.ToText(details.Rows[i][FieldCode]);
                detail[FieldSerial] = ValueConverter.ToText(details.Rows[i][FieldSerial]);
                detail[FieldQuantity] = ValueConverter.ToText(details.Rows[i][FieldQuantity]);
                _dt_store_details.Rows.Add(detail);
            }
        }
    }

    /// <summary>
    /// Appends the saved detail rows for one line id and the form's document type to the in or out
    /// table, marked saved. It does not clear the table first, so callers that need a fresh table
    /// rebuild it beforehand, as LoadSavedLines does through CreateDetailTables.
    /// </summary>
    private void LoadDetails(string id, string direction)
    {
        DataTable details;

        if (direction.Equals(DirectionIn))
        {
            _query.SetSql(StringTable.Get(1115548281));
            _query.AddParameter(StringTable.Get(1114869133), id);
            _query.AddParameter(StringTable.Get(1115374277), _documentType);

            details = null;
            if (_query.Fill(DetailTableName, ref details, true) > 0)
            {
                return;
            }

            if (details != null)
            {
                for (int i = 0; i < details.Rows.Count; i++)
                {
                    DataRow detail = _dt_in_details.NewRow();
                    detail[FieldId] = ValueConverter.ToText(details.Rows[i][FieldId]);
                    detail[FieldState] = StateSaved;
                    detail[FieldCode] = ValueConverter.ToText(details.Rows[i][FieldCode]);
                    detail[FieldSerial] = ValueConverter.ToText(details.Rows[i][FieldSerial]);
                    // In-quantities are converted to decimal, while out-quantities below are
                    // copied as text. Both columns are untyped, so either form is stored.
                    detail[FieldQuantity] = ValueConverter.ToDecimal(details.Rows[i][FieldQuantity]);
                    _dt_in_details.Rows.Add(detail);
                }
            }
        }
        else if (direction.Equals(DirectionOut))
        {
            _query.SetSql(StringTable.Get(1115548382));
            _query.AddParameter(StringTable.Get(1114869133), id);
            _query.AddParameter(StringTable.Get(1115374277), _documentType);

            details = null;
            if (_query.Fill(DetailTableName, ref details, true) > 0)
            {
                return;
            }

            if (details != null)
            {
                for (int i = 0; i < details.Rows.Count; i++)
                {
                    DataRow detail = _dt_out_details.NewRow();
                    detail[FieldId] = ValueConverter.ToText(details.Rows[i][FieldId]);
                    detail[FieldState] = StateSaved;
                    detail[FieldCode] = ValueConverter.ToText(details.Rows[i][FieldCode]);
                    detail[FieldSerial] = ValueConverter.ToText(details.Rows[i][FieldSerial]);
                    detail[StringTable.Get(1115378765)] = ValueConverter.ToText(details.Rows[i][StringTable.Get(1115378765)]);
                    detail[FieldQuantity] = ValueConverter.ToText(details.Rows[i][FieldQuantity]);
                    _dt_out_details.Rows.Add(detail);
                }
            }
        }
    }

    /// <summary>
    /// Optionally asks for confirmation naming the period, then resets the form to a blank Browse
    /// document while keeping the saved-lines box as it was. In New mode neither branch runs, and
    /// only the box state is written back.
    /// </summary>
    private void ResetDocument(bool confirm)
    {
        string period = GetPerDate();
        ValueConverter.SetProgress(0);
        if (confirm && MessageBox.Show(string.Format(StringTable.Get(1115493806), period), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            return;
        }

        // ResetForm unchecks the box, so its value is captured first and restored afterwards.
        // Restoring it to checked raises CheckedChanged, which loads the saved lines again.
        bool showSaved = checkEdit_for_stock_positive_fund.Checked;
        if (_stateForm == ValueConverter.EditMode.Browse)
        {
            _stateForm = ValueConverter.EditMode.Browse;
            ApplyMode();
            ResetForm();
        }
        else if (_stateForm == ValueConverter.EditMode.Edit || _stateForm == ValueConverter.EditMode.Open)
        {
            _stateForm = ValueConverter.EditMode.Browse;
            ApplyMode();
            ResetForm();
        }
        checkEdit_for_stock_positive_fund.Checked = showSaved;
    }

    /// <summary>
    /// The Save button and F11 both reach SaveJournal through this handler, bracketed by the busy
    /// indicator.
    /// </summary>
    private void simpleButton_Save_Click(object sender, EventArgs e)
    {
        ValueConverter.BeginBusy();
        SaveJournal();
        ValueConverter.EndBusy();
    }

    private void simpleButton_New_Click(object sender, EventArgs e)
    {
        ValueConverter.BeginBusy();
        ResetDocument(true);
        ValueConverter.EndBusy();
    }

    private void simpleButton_Close_Click(object sender, EventArgs e)
    {
        base.Close();
    }

    /// <summary>
    /// Reads the serial rows recorded for a grid line and queues two reversals per row. One is
    /// keyed by serial, separator and line id, the other by serial, separator and source. On a Fill
    /// error nothing is queued.
    /// </summary>
    private void AddDetailReversals(string id, ref RecordWriter3 writer)
    {
        _query.SetSql(StringTable.Get(1115548439));
        _query.AddParameter(StringTable.Get(1115458209), id);

        DataTable details = null;
        if (_query.Fill(ResultTableName, ref details, true) > 0)
        {
            return;
        }

        foreach (DataRow row in details.Rows)
        {
            string serial = ValueConverter.ToText(row[FieldSerial]);
            string rowId = ValueConverter.ToText(row[FieldId]);
            string source = ValueConverter.ToText(row[FieldSource]);
            _calculator.ReverseDetail(serial + Separator + rowId, ValueConverter.ToText(row[StringTable.Get(1114679816)]), ValueConverter.ToText(row[FieldCode]), ref writer);
            _calculator.ReverseDetail(serial + Separator + source, ValueConverter.ToText(row[StringTable.Get(1114679816)]), ValueConverter.ToText(row[FieldCode]), ref writer);
        }
    }

    /// <summary>
    /// Deletes the first selected line after confirmation. In entry mode only in-memory rows
    /// change: the grid line and its serial rows. In saved view it also queues removal of stored
    /// serials, a reversing stock update, the removal or reversal of postings, and deletion of the
    /// line record. Both journal directions are then rebuilt in a second batch.
    /// </summary>
    private void simpleButton_Effacer_Click(object sender, EventArgs e)
    {
        int rowHandle;
        try
        {
            // With nothing selected, GetSelectedRows returns an empty array. Indexing it throws,
            // and the handler quits quietly.
            rowHandle = gridView_STOCK.GetSelectedRows()[0];
        }
        catch (Exception)
        {
            return;
        }

        string code = gridView_STOCK.GetRowCellValue(rowHandle, FieldCode).ToString();
        string id = gridView_STOCK.GetRowCellValue(rowHandle, FieldId).ToString();
        string period = GetPerDate();
        string itemType = gridView_STOCK.GetRowCellValue(rowHandle, FieldItemType).ToString();
        decimal difference = Convert.ToDecimal(gridView_STOCK.GetRowCellValue(rowHandle, FieldDifference));
        decimal savedDifference = Convert.ToDecimal(gridView_STOCK.GetRowCellValue(rowHandle, FieldSavedDifference));
        string unit = gridView_STOCK.GetRowCellValue(rowHandle, FieldUnit).ToString();
        string group = gridView_STOCK.GetRowCellValue(rowHandle, FieldGroup).ToString();

        if (code.Equals(string.Empty))
        {
            return;
        }

        // A tracked surplus line whose serial-usage check returns 2 cannot be deleted, and a
        // message naming the code explains why.
        if (itemType.Equals(KindTracked) && difference > 0 && _calculator.GetDetailUsage(period, code, id, _documentType) == 2)
        {
            MessageBox.Show(string.Format(StringTable.Get(1115374050), code), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // A non-zero posting-lock result for the period stops the deletion of a surplus line
        // without any message.
        if (difference > 0 && _calculator.CheckPostingLock(string.Empty, period, _documentType, string.Empty) != 0)
        {
            return;
        }

        if (MessageBox.Show(string.Format(StringTable.Get(1115492920), code), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // The grid row is removed before the database batch runs, so it is gone from the grid
            // even if the batch later fails.
            gridView_STOCK.DeleteRow(rowHandle);
            RecordWriter3 writer = new RecordWriter3();
            string error = string.Empty;

            if (itemType.Equals(KindTracked))
            {
                if (difference > 0)
                {
                    UiHelper.RemoveRowsMatchingCode(_dt_in_details, id);
                    if (checkEdit_for_stock_positive_fund.Checked)
                    {
                        _calculator.DeleteDetailsIn(period, code, id, _documentType, ref writer);
                    }
                }
                else if (difference < 0)
                {
                    UiHelper.RemoveRowsMatchingCode(_dt_out_details, id);
                    if (checkEdit_for_stock_positive_fund.Checked)
                    {
                        _calculator.DeleteDetailsOut(period, id, _documentType, KindTracked, ref writer);
                    }
                }
            }

            if (checkEdit_for_stock_positive_fund.Checked)
            {
                _journal.WriteHeader(id, ref writer);
                // The stock effect is undone with the negated saved difference. A saved 3 sends -3
                // and a saved -2 sends 2, which restores the stock to its level before the count.
                _calculator.UpdateStock(code, comboBoxEdit_store.Text, unit, decimal.MinusOne * savedDifference, decimal.One, group, false, ref writer);
                if (difference > 0)
                {
                    // Surplus lines drop their adjustment postings for the period. Shortage lines
                    // reverse each serial row and then the line itself.
                    _calculator.DeletePostings(string.Empty, period, _documentType, PriceCalculator3.PostingKind.Adjustment, ref writer);
                }
                else if (difference < 0)
                {
                    AddDetailReversals(id, ref writer);
                    _calculator.ReverseDetail(id, period, code, ref writer);
                }
                // The stored line record is deleted by matching its id.
                writer.BeginCommand(RecordWriter3.BatchAction.Delete, _tableName);
                writer.AddCondition(FieldId, StringTable.Get(1114673589), id, string.Empty);
                writer.AddCommand();
            }

            int result = writer.Execute(out error);
            writer = null;

            // The journal is rebuilt only in saved view and only after the first batch succeeded,
            // using the same two-direction sequence as SaveJournal.
            if (result == 0 && checkEdit_for_stock_positive_fund.Checked)
            {
                writer = new RecordWriter3();
                string description = StringTable.Get(1115493583) + period;
                _journal.WriteHeader(period + DirectionIn, ref writer);
                AddJournalEntries(ref writer, description, StringTable.Get(1114680627), StringTable.Get(1114675178), DirectionIn, dateEdit_date.DateTime);
                _journal.WriteHeader(period + DirectionOut, ref writer);
                AddJournalEntries(ref writer, description, StringTable.Get(1114680627), StringTable.Get(1114675130), DirectionOut, dateEdit_date.DateTime);
                result = writer.Execute(out error);
                writer = null;
                _entryCounter = 0;
            }

            if (result == 0)
            {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.StockCount, _documentType, StringTable.Get(1115493078), string.Empty, id, NoOpHelper.AuditSource.Deleted,
                    PermissionChecker.CurrentUserName, AppSettings.CompanyId, ValueConverter.GetUserName(), AppSettings.WorkstationCode,
                    DateTime.Now, AppInfo.ComputerName, Application.ProductVersion);
                return;
            }
            ErrorReporter.Show(string.Format(StringTable.Get(1115493107)), error);
        }
    }

    /// <summary>
    /// Opens the serial editor for the selected tracked line: LineEditorForm with the in table for
    /// surpluses, or DetailForm with the out and store tables for shortages. Each receives the
    /// difference converted to base units. For saved lines the dialog is unlocked for input while
    /// serials are short and marked complete once the count matches. If the dialog reports changes,
    /// the form moves to Edit.
    /// </summary>
    private void simpleButton_Details_Click(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string code = string.Empty;
        string id = string.Empty;
        string unit = string.Empty;
        string itemType = string.Empty;
        string state = string.Empty;
        decimal difference = 0;
        decimal quantity = 0;
        bool complete = false;

        // If any read fails, the values after it keep their defaults. An empty code then stops the
        // handler with a message.
        try
        {
            rowHandle = gridView_STOCK.GetSelectedRows()[0];
            code = gridView_STOCK.GetRowCellValue(rowHandle, FieldCode).ToString();
            id = gridView_STOCK.GetRowCellValue(rowHandle, FieldId).ToString();
            unit = gridView_STOCK.GetRowCellValue(rowHandle, FieldUnit).ToString();
            itemType = gridView_STOCK.GetRowCellValue(rowHandle, FieldItemType).ToString();
            difference = ValueConverter.ToDecimal(gridView_STOCK.GetRowCellValue(rowHandle, FieldDifference));
            state = gridView_STOCK.GetRowCellValue(rowHandle, FieldState).ToString();
            quantity = ValueConverter.ToDecimal(gridView_STOCK.GetRowCellValue(rowHandle, FieldQuantity));
        }
        catch (Exception)
        {
        }

        if (code.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.Get(1115377273)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        if (itemType.Equals(KindBlocked))
        {
            MessageBox.Show(string.Format(StringTable.Get(1115377172)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // The completeness test matches ValidateDetails: a difference of 4 in a unit with factor 3
        // is complete only with 12 detail rows.
        if (itemType.Equals(KindTracked))
        {
            decimal expected = difference;
            decimal detailCount;
            if (expected > 0)
            {
                detailCount = CountInDetails(id);
            }
            else if (expected < 0)
            {
                detailCount = CountOutDetails(id);
            }
            else
            {
                detailCount = 0;
            }
            expected = Math.Abs(expected);
            decimal factor = _calculator.ToBaseQuantity(code, unit, decimal.One);
            expected *= factor;
            if (expected == detailCount)
            {
                complete = true;
            }
        }

        if (difference > 0)
        {
            // The editor gets the base-unit quantity and a value computed from the row's quantity
            // and the unit price.
            decimal baseQuantity = _calculator.ToBaseQuantity(code, unit, difference);
            decimal price = _calculator.GetUnitPrice(code, unit);
            decimal value = _calculator.CalculateValue(quantity, price);
            LineEditorForm editor = new LineEditorForm(code, id, null, baseQuantity, _documentType, state, value, _dt_in_details);
            if (state.Equals(StateSaved))
            {
                if (!complete)
                {
                    editor.EnableInput();
                }
                else
                {
                    editor.MarkComplete();
                }
            }
            editor.ShowEditor();
            if (editor.HasChanges())
            {
                MarkModified();
            }
        }
        else if (difference < 0)
        {
            decimal baseQuantity = _calculator.ToBaseQuantity(code, unit, Math.Abs(difference));
            DetailForm detailForm = new DetailForm(code, id, null, GetPerDate(), baseQuantity, _documentType, state, _dt_out_details, _dt_store_details);
            if (state.Equals(StateSaved))
            {
                if (!complete)
                {
                    detailForm.EnableInput();
                }
                else
                {
                    detailForm.MarkComplete();
                }
            }
            detailForm.SetStation(textEdit_station.Text);
            detailForm.ShowDialog();
            if (detailForm.HasChanges())
            {
                MarkModified();
            }
        }
        else
        {
            MessageBox.Show(string.Format(StringTable.Get(1115547659)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Sets which cells are editable and whether Details is enabled, based on the first selected
    /// row. In entry mode, no selection (a negative handle) allows code and count; a new row allows
    /// only the count; saved or modified rows allow neither. In saved view nothing is editable.
    /// Details is enabled only for tracked items with a code, and the code column is then locked.
    /// </summary>
    private void gridView_STOCK_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string code = string.Empty;
        string itemType = string.Empty;
        string state = string.Empty;

        try
        {
            rowHandle = gridView_STOCK.GetSelectedRows()[0];
            if (rowHandle >= 0)
            {
                code = gridView_STOCK.GetRowCellValue(rowHandle, FieldCode).ToString();
                itemType = gridView_STOCK.GetRowCellValue(rowHandle, FieldItemType).ToString();
            }
        }
        catch (Exception)
        {
        }

        try
        {
            if (rowHandle >= 0)
            {
                state = gridView_STOCK.GetRowCellValue(rowHandle, FieldState).ToString();
            }
        }
        catch (Exception)
        {
        }

        if (!checkEdit_for_stock_positive_fund.Checked)
        {
            if (rowHandle < 0)
            {
                colCode.OptionsColumn.AllowEdit = true;
                colCounted.OptionsColumn.AllowEdit = true;
            }
            else if (!state.Equals(StateNew))
            {
                colCode.OptionsColumn.AllowEdit = false;
                colCounted.OptionsColumn.AllowEdit = false;
            }
            else
            {
                colCode.OptionsColumn.AllowEdit = false;
                colCounted.OptionsColumn.AllowEdit = true;
            }
        }
        else
        {
            colCode.OptionsColumn.AllowEdit = false;
            colCounted.OptionsColumn.AllowEdit = false;
        }

        if (code.Equals(string.Empty))
        {
            simpleButton_Details.Enabled = false;
            return;
        }

        if (itemType.Equals(KindTracked))
        {
            simpleButton_Details.Enabled = true;
        }
        else
        {
            simpleButton_Details.Enabled = false;
        }
        colCode.OptionsColumn.AllowEdit = false;
    }

    /// <summary>
    /// Reacts to two columns. A code change fills the row from _dataIn and the day's balances, sets
    /// counted equal to book so the difference starts at zero, and assigns a new id. A count change
    /// recomputes the difference, amount and state and keeps the serial tables in step with the new
    /// sign. Any committed change, in either column or another, moves the form to Edit.
    /// </summary>
    private void gridView_STOCK_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        object value = e.Value;
        string state = string.Empty;

        try
        {
            state = gridView_STOCK.GetRowCellValue(e.RowHandle, FieldState).ToString();
        }
        catch (Exception)
        {
        }

        if (e.Column.FieldName.Equals(FieldCode))
        {
            string code = _dataIn.GetCode();
            string name = _dataIn.GetName();
            string unit = _dataIn.GetUnit();
            string itemType = _dataIn.GetItemType();
            string group = _dataIn.GetGroup();
            decimal unitCost = _calculator.GetUnitCost(code, unit, AppSettings.CostingMethod, decimal.One);
            decimal opening, received, issued, book;
            LoadBalances(code, out opening, out received, out issued, out book);

            _lineCounter++;
            // The id joins the store, the code, the current tick count and the user name, so
            // entries made at different moments get different ids.
            string newId = comboBoxEdit_store.Text + Separator + code + StringTable.Get(1114670870) + DateTime.Now.Ticks.ToString()
                + StringTable.Get(1114670870) + ValueConverter.GetUserName();

            // Only a row with no state is set to new, so a row that already has a state keeps it.
            if (state.Equals(string.Empty))
            {
                gridView_STOCK.SetRowCellValue(e.RowHandle, FieldState, StateNew);
            }
            gridView_STOCK.SetRowCellValue(e.RowHandle, FieldId, newId);
            gridView_STOCK.SetRowCellValue(e.RowHandle, FieldName, name);
            gridView_STOCK.SetRowCellValue(e.RowHandle, FieldStore, comboBoxEdit_store.EditValue);
            gridView_STOCK.SetRowCellValue(e.RowHandle, FieldUnit, unit);
            gridView_STOCK.SetRowCellValue(e.RowHandle, FieldOpening, opening);
            gridView_STOCK.SetRowCellValue(e.RowHandle, FieldIn, received);
            gridView_STOCK.SetRowCellValue(e.RowHandle, FieldOut, issued);
            gridView_STOCK.SetRowCellValue(e.RowHandle, FieldBook, book);
            gridView_STOCK.SetRowCellValue(e.RowHandle, FieldCounted, book);
            gridView_STOCK.SetRowCellValue(e.RowHandle, FieldDifference, 0);
            gridView_STOCK.SetRowCellValue(e.RowHandle, FieldSavedDifference, 0);
            gridView_STOCK.SetRowCellValue(e.RowHandle, FieldUnitCost, unitCost);
            gridView_STOCK.SetRowCellValue(e.RowHandle, FieldAmount, 0);
            gridView_STOCK.SetRowCellValue(e.RowHandle, FieldDate, dateEdit_date.DateTime);
            gridView_STOCK.SetRowCellValue(e.RowHandle, FieldItemType, itemType);
            gridView_STOCK.SetRowCellValue(e.RowHandle, FieldGroup, group);
            colCode.OptionsColumn.AllowEdit = false;
        }
        else if (e.Column.FieldName.Equals(FieldCounted))
        {
            try
            {
                // A non-numeric count fails at this first conversion, before any cell is written,
                // and the catch leaves the row unchanged.
                decimal counted = Convert.ToDecimal(value);
                string id = gridView_STOCK.GetRowCellValue(e.RowHandle, FieldId).ToString();
                decimal previousDifference = Convert.ToDecimal(gridView_STOCK.GetRowCellValue(e.RowHandle, FieldDifference));
                decimal book = Convert.ToDecimal(gridView_STOCK.GetRowCellValue(e.RowHandle, FieldBook));
                // Example: book 10, counted 7 and unit cost 2.5 give a difference of -3 and an
                // amount of 7.5. The amount uses the absolute difference.
                decimal difference = counted - book;
                decimal unitCost = Convert.ToDecimal(gridView_STOCK.GetRowCellValue(e.RowHandle, FieldUnitCost));
                decimal amount = unitCost * Math.Abs(difference);
                gridView_STOCK.SetRowCellValue(e.RowHandle, FieldAmount, amount);
                gridView_STOCK.SetRowCellValue(e.RowHandle, FieldDifference, difference);
                if (!state.Equals(StateNew))
                {
                    gridView_STOCK.SetRowCellValue(e.RowHandle, FieldState, StateModified);
                }

                string itemType = gridView_STOCK.GetRowCellValue(e.RowHandle, FieldItemType).ToString();
                if (itemType.Equals(KindTracked))
                {
                    // When the sign changes, the serial rows for the old direction are dropped.
                    // Going from -3 to 0 or +1 removes the out-details, and going from +3 to 0 or
                    // -1 removes the in-details. Rows for an unchanged sign are kept.
                    if (previousDifference < 0)
                    {
                        if (difference >= 0)
                        {
                            UiHelper.RemoveRowsMatchingCode(_dt_out_details, id);
                        }
                    }
                    else if (previousDifference > 0)
                    {
                        if (difference <= 0)
                        {
                            UiHelper.RemoveRowsMatchingCode(_dt_in_details, id);
                        }
                    }
                }

                // Saved details for the new direction are then loaded from the database.
                if (itemType.Equals(KindTracked))
                {
                    if (difference > 0)
                    {
                        LoadDetails(id, DirectionIn);
                    }
                    else if (difference < 0)
                    {
                        LoadDetails(id, DirectionOut);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        MarkModified();
    }

    private void gridView_STOCK_CellValueChanging(object sender, CellValueChangedEventArgs e)
    {
        string code = string.Empty;
        string field = string.Empty;
        decimal book = 0;

        try
        {
            code = Convert.ToString(gridView_STOCK.GetRowCellValue(e.RowHandle, FieldCode));
            field = gridView_STOCK.FocusedColumn.FieldName;
        }
        catch (Exception)
        {
        }

        // Rows without a code are ignored. Edits on rows with a code move the form to Edit.
        if (code.Equals(string.Empty))
        {
            return;
        }

        if (field.Equals(FieldStore))
        {
            decimal difference = Convert.ToDecimal(gridView_STOCK.GetRowCellValue(e.RowHandle, FieldCounted)) - book;
            gridView_STOCK.SetRowCellValue(e.RowHandle, FieldBook, book);
            gridView_STOCK.SetRowCellValue(e.RowHandle, FieldDifference, difference);
        }
        MarkModified();
    }

    /// <summary>
    /// Rejects a row without a code and sends the key sequence from the string table. A row that
    /// passes clears _addRow, so later code edits outside the new-item row are refused.
    /// </summary>
    private void gridView_STOCK_ValidateRow(object sender, ValidateRowEventArgs e)
    {
        string code = string.Empty;

        try
        {
            code = Convert.ToString(gridView_STOCK.GetRowCellValue(e.RowHandle, FieldCode));
        }
        catch (Exception)
        {
        }

        if (code.Equals(string.Empty))
        {
            SendKeys.Send(StringTable.Get(1114641750));
            e.Valid = false;
        }

        // A negative handle is the new-item row, so the code column is reopened for the next
        // entry.
        if (e.RowHandle < 0)
        {
            colCode.OptionsColumn.AllowEdit = true;
        }
        if (e.Valid) _addRow = false;
    }

    /// <summary>
    /// Validates codes typed into the code column. Empty input passes. Input made while _addRow is
    /// false is refused. An exact match (lookup result 0 or 1) stores the item in _dataIn for
    /// CellValueChanged and puts the found code in the cell. Any other lookup result rejects the
    /// input with an error text.
    /// </summary>
    private void gridView_STOCK_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
        string field = string.Empty;
        string input = string.Empty;
        string code = string.Empty;
        string reference = string.Empty;
        string name = string.Empty;
        string unit = string.Empty;
        string itemType = string.Empty;
        string group = string.Empty;
        decimal price = 0;

        try
        {
            field = gridView_STOCK.FocusedColumn.FieldName;
        }
        catch (Exception)
        {
        }

        if (field.Equals(FieldCode))
        {
            try
            {
                input = e.Value.ToString().Trim();
            }
            catch (Exception)
            {
            }

            if (input.Equals(string.Empty))
            {
                return;
            }

            if (!_addRow)
            {
                e.ErrorText = UiHelper.LocalizedText07;
                e.Valid = false;
                return;
            }

            int found = _itemLookup.LookupItemByMatch(input, ref code, ref reference, ref name, ref unit, ref price, ref itemType, ref group, ValueConverter.MatchMode.Exact);
            if (found == 0 || found == 1)
            {
                _dataIn.SetCode(code);
                _dataIn.SetReference(reference);
                _dataIn.SetName(name);
                _dataIn.SetUnit(unit);
                _dataIn.SetItemType(itemType);
                _dataIn.SetPrice(price);
                _dataIn.SetGroup(group);
                // The lookup's unit is replaced by the item's default unit, and that default is
                // what CellValueChanged writes into the row.
                _dataIn.SetUnit(_calculator.GetDefaultUnit(code));

                // A code already in the grid is reported and the edit is marked invalid.
                if (ValueConverter.ContainsValue(_dt_achats, FieldCode, code))
                {
                    MessageBox.Show(string.Format(StringTable.Get(1115493003), code), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    SendKeys.Send(StringTable.Get(1114641750));
                    SendKeys.Send(StringTable.Get(1114641750));
                    e.Value = null;
                    e.Valid = false;
                }

                e.Value = code;
                return;
            }

            SendKeys.Send(StringTable.Get(1114641750));
            SendKeys.Send(StringTable.Get(1114641750));
            e.ErrorText = UiHelper.LocalizedText02;
            e.Value = null;
            e.Valid = false;
        }
    }

    /// <summary>
    /// Runs once per second, as set in InitializeComponent, and shows the current time in a fixed
    /// format.
    /// </summary>
    private void TimerTick(object sender, EventArgs e)
    {
        this.textEdit_time.Text = DateTime.Now.ToString(StringTable.Get(1114701816));
    }

    /// <summary>
    /// The form cannot close while a tracked line's serial count is wrong. In New or Edit mode the
    /// user is asked: Yes saves and keeps the form open, Cancel keeps it open, and No resets
    /// without a second prompt and lets it close.
    /// </summary>
    private void JournalForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (ValidateDetails() == 1)
        {
            e.Cancel = true;
            return;
        }

        if (_stateForm == ValueConverter.EditMode.Edit || _stateForm == ValueConverter.EditMode.New)
        {
            DialogResult answer = MessageBox.Show(StringTable.Get(1115547861), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                SaveJournal();
                e.Cancel = true;
                return;
            }
            if (answer == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            if (answer == DialogResult.No)
            {
                ResetDocument(false);
            }
        }
        ValueConverter.SetStatusText(UiHelper.EmptyText);
    }

    /// <summary>
    /// Store serials are reloaded for the newly selected store, and the change marks the form
    /// modified.
    /// </summary>
    private void comboBoxEdit_store_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadStoreDetails(null);
        MarkModified();
    }

    /// <summary>
    /// F11 saves and F12 starts a new document, each only when its button is enabled. Ctrl+End
    /// closes the form. Page Down moves focus into the grid, or from the grid to the delete button.
    /// Return also sends a key sequence from the string table.
    /// </summary>
    private void JournalForm_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringTable.Get(1114684991));
        }

        switch (e.KeyCode)
        {
            case Keys.F11:
                e.Handled = true;
                if (simpleButton_Save.Enabled)
                {
                    simpleButton_Save_Click(null, null);
                }
                break;

            case Keys.F12:
                e.Handled = true;
                if (simpleButton_New.Enabled)
                {
                    simpleButton_New_Click(null, null);
                }
                break;

            case Keys.End:
                if (e.Control)
                {
                    simpleButton_Close_Click(null, null);
                }
                break;

            case Keys.Next:
                if (!gridControl_STOCK.Focused)
                {
                    gridControl_STOCK.Focus();
                }
                else
                {
                    simpleButton_Effacer.Focus();
                }
                break;
        }
    }

    /// <summary>
    /// Delete removes the selected line. Other keys are forwarded to the form handler, because
    /// KeyPreview is off while the grid has focus.
    /// </summary>
    private void gridControl_STOCK_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            simpleButton_Effacer_Click(null, null);
            return;
        }
        JournalForm_KeyDown(sender, e);
    }

    /// <summary>
    /// KeyPreview is turned off while the grid has focus so the form does not act on keys the grid
    /// editor needs. Leave turns it back on.
    /// </summary>
    private void gridControl_STOCK_Enter(object sender, EventArgs e)
    {
        base.KeyPreview = false;
        ValueConverter.SetStatusText(UiHelper.LocalizedText32);
    }

    private void gridControl_STOCK_Leave(object sender, EventArgs e)
    {
        base.KeyPreview = true;
    }

    private void lookUpEdit_account_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText50);
    }

    private void simpleButton_Effacer_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText50);
    }

    private void simpleButton_Details_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText50);
    }

    private void simpleButton_Save_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(string.Empty);
    }

    private void simpleButton_New_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(string.Empty);
    }

    private void simpleButton_Close_Enter(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(string.Empty);
    }

    /// <summary>
    /// Invalid rows raise no dialog or exception. ValidateRow has already handled the feedback.
    /// </summary>
    private void gridView_STOCK_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    /// <summary>
    /// A negative handle is the new-item row, so _addRow is set and ValidatingEditor will accept a
    /// code typed there. Any other row clears it.
    /// </summary>
    private void gridView_STOCK_InitNewRow(object sender, InitNewRowEventArgs e)
    {
        if (e.RowHandle < 0)
        {
            if (!_addRow)
            {
                _addRow = true;
            }
        }
        else
        {
            _addRow = false;
        }
    }

    /// <summary>
    /// Rows in the saved state get a yellow-green background. New and modified rows keep the
    /// default look.
    /// </summary>
    private void gridView_STOCK_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        int rowHandle = e.RowHandle;
        string state = string.Empty;
        try
        {
            if (rowHandle >= 0)
            {
                state = gridView_STOCK.GetRowCellValue(rowHandle, FieldState).ToString();
            }
        }
        catch (Exception)
        {
        }

        if (state.Equals(StateSaved))
        {
            e.Appearance.BackColor = Color.YellowGreen;
        }
    }

    /// <summary>
    /// Checked: loads the saved lines for the month and disables Save while they are shown.
    /// Unchecked: clears the rows, restores the entry layout and enables Save.
    /// </summary>
    private void checkEdit_for_stock_positive_fund_CheckedChanged(object sender, EventArgs e)
    {
        if (checkEdit_for_stock_positive_fund.Checked)
        {
            LoadSavedLines(GetPerDate());
            simpleButton_Save.Enabled = false;
            return;
        }
        _dt_achats.Rows.Clear();
        ApplyColumnLayout();
        simpleButton_Save.Enabled = true;
    }

    /// <summary>
    /// Before the box changes in New or Edit mode, the user chooses: Yes saves, Cancel keeps the
    /// box as it was, and No discards the edits. Unless cancelled, the current rows are cleared
    /// before CheckedChanged rebuilds the view.
    /// </summary>
    private void checkEdit_for_stock_positive_fund_EditValueChanging(object sender, ChangingEventArgs e)
    {
        if (_stateForm == ValueConverter.EditMode.Edit || _stateForm == ValueConverter.EditMode.New)
        {
            DialogResult answer = MessageBox.Show(StringTable.Get(1115547861), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                SaveJournal();
            }
            else if (answer == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
        }
        _dt_achats.Rows.Clear();
    }

    /// <summary>
    /// A new date refreshes the labels and, in saved view, reloads the lines for the new month.
    /// </summary>
    private void textEdit_dateE_EditValueChanged(object sender, EventArgs e)
    {
        UpdatePeriodLabels();
        if (checkEdit_for_stock_positive_fund.Checked)
        {
            LoadSavedLines(GetPerDate());
        }
    }

    /// <summary>
    /// The grid's context menu is suppressed.
    /// </summary>
    private void gridView_STOCK_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// Only the new-item row, which has a negative handle, allows the code column to be edited.
    /// </summary>
    private void gridView_STOCK_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        if (e.FocusedRowHandle < 0)
        {
            colCode.OptionsColumn.AllowEdit = true;
            return;
        }
        colCode.OptionsColumn.AllowEdit = false;
    }

    /// <summary>
    /// Normalises values when a cell gets its editor; null and DBNull cells are left alone. In the
    /// first matched column a negative value becomes positive and zero becomes 1, so -4 becomes 4
    /// and 0 becomes 1. In the quantity columns a negative value becomes its absolute value.
    /// </summary>
    private void gridView_STOCK_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        string field = e.Column.FieldName;
        int rowHandle = e.RowHandle;
        object value = e.CellValue;

        if (value == null)
        {
            return;
        }
        if (value == DBNull.Value)
        {
            return;
        }

        if (field.Equals(StringTable.Get(1114698715)))
        {
            decimal factor = Convert.ToDecimal(value);
            if (factor <= 0)
            {
                factor = Math.Abs(factor);
                if (factor == 0)
                {
                    factor = decimal.One;
                }
                gridView_STOCK.SetRowCellValue(rowHandle, field, factor);
                return;
            }
        }
        else if (field.Equals(FieldQuantity) || field.Equals(StringTable.Get(1114760780)))
        {
            decimal quantity = Convert.ToDecimal(value);
            if (quantity < 0)
            {
                quantity = Math.Abs(quantity);
                gridView_STOCK.SetRowCellValue(rowHandle, field, quantity);
            }
        }
    }

    /// <summary>
    /// Warns and focuses the store combo when no store is chosen.
    /// </summary>
    private void simpleButton_Export_Click(object sender, EventArgs e)
    {
        if (comboBoxEdit_store.Text.Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(1115549067), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            comboBoxEdit_store.Focus();
        }
    }

    /// <summary>
    /// Disposes the designer container, which owns the clock timer, then the base form.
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
    /// Builds the controls, sets column captions, widths and order, and wires the handlers above.
    /// The id column is visible at index 11, while the unit-cost and amount columns are not shown.
    /// Each BeginInit and SuspendLayout is paired with EndInit and ResumeLayout at the end, so the
    /// properties take effect together.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalForm));
        this.simpleButton_Details = new SimpleButton();
        this.textEdit_station = new TextEdit();
        this.simpleButton_Effacer = new SimpleButton();
        this.textEdit_user = new TextEdit();
        this.textEdit_time = new TextEdit();
        this.gridControl_STOCK = new GridControl();
        this.gridView_STOCK = new GridView();
        this.colId = new GridColumn();
        this.colState = new GridColumn();
        this.colItemType = new GridColumn();
        this.colGroup = new GridColumn();
        this.colCode = new GridColumn();
        this.repositoryItemTextEdit_code = new RepositoryItemTextEdit();
        this.colName = new GridColumn();
        this.colUnit = new GridColumn();
        this.colStore = new GridColumn();
        this.colDate = new GridColumn();
        this.colOpening = new GridColumn();
        this.colIn = new GridColumn();
        this.colOut = new GridColumn();
        this.colBook = new GridColumn();
        this.colCounted = new GridColumn();
        this.repositoryItemTextEdit_counted = new RepositoryItemTextEdit();
        this.colDifference = new GridColumn();
        this.colUnitCost = new GridColumn();
        this.colAmount = new GridColumn();
        this.colSavedDifference = new GridColumn();
        this.panelControl_buttons = new PanelControl();
        this.simpleButton_Export = new SimpleButton();
        this.simpleButton_Print = new SimpleButton();
        this.simpleButton_New = new SimpleButton();
        this.panel_close = new Panel();
        this.simpleButton_Close = new SimpleButton();
        this.simpleButton_Save = new SimpleButton();
        this.gridView2 = new GridView();
        this.timer_clock = new System.Windows.Forms.Timer(this.components);
        this.panel_bottom = new Panel();
        this.panel_spacer = new Panel();
        this.panel_top = new Panel();
        this.labelControl_store = new LabelControl();
        this.comboBoxEdit_store = new ComboBoxEdit();
        this.labelControl_period = new LabelControl();
        this.dateEdit_date = new DateEdit();
        this.labelControl_date = new LabelControl();
        this.checkEdit_for_stock_positive_fund = new CheckEdit();
        this.labelControl_account = new LabelControl();
        this.lookUpEdit_account = new LookUpEdit();
        this.panel_info = new Panel();
        this.labelControl_user = new LabelControl();
        this.labelControl_time = new LabelControl();
        ((ISupportInitialize)(this.textEdit_station.Properties)).BeginInit();
        ((ISupportInitialize)(this.textEdit_user.Properties)).BeginInit();
        ((ISupportInitialize)(this.textEdit_time.Properties)).BeginInit();
        ((ISupportInitialize)(this.gridControl_STOCK)).BeginInit();
        ((ISupportInitialize)(this.gridView_STOCK)).BeginInit();
        ((ISupportInitialize)(this.repositoryItemTextEdit_code)).BeginInit();
        ((ISupportInitialize)(this.repositoryItemTextEdit_counted)).BeginInit();
        ((ISupportInitialize)(this.panelControl_buttons)).BeginInit();
        this.panelControl_buttons.SuspendLayout();
        this.panel_close.SuspendLayout();
        ((ISupportInitialize)(this.gridView2)).BeginInit();
        this.panel_bottom.SuspendLayout();
        this.panel_top.SuspendLayout();
        ((ISupportInitialize)(this.comboBoxEdit_store.Properties)).BeginInit();
        ((ISupportInitialize)(this.dateEdit_date.Properties.VistaTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.dateEdit_date.Properties)).BeginInit();
        ((ISupportInitialize)(this.checkEdit_for_stock_positive_fund.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookUpEdit_account.Properties)).BeginInit();
        this.panel_info.SuspendLayout();
        this.SuspendLayout();
        // 
        // simpleButton_Details
        // 
        this.simpleButton_Details.Location = new Point(90, 6);
        this.simpleButton_Details.Name = StringTable.Get(1115376830);
        this.simpleButton_Details.Size = new Size(81, 23);
        this.simpleButton_Details.TabIndex = 1;
        this.simpleButton_Details.TabStop = false;
        this.simpleButton_Details.Text = StringTable.Get(1114986427);
        this.simpleButton_Details.Click += new EventHandler(this.simpleButton_Details_Click);
        this.simpleButton_Details.Enter += new EventHandler(this.simpleButton_Details_Enter);
        // 
        // textEdit_station
        // 
        this.textEdit_station.Location = new Point(62, 58);
        this.textEdit_station.Name = StringTable.Get(1114700962);
        this.textEdit_station.Size = new Size(30, 20);
        this.textEdit_station.TabIndex = 4;
        this.textEdit_station.Visible = false;
        // 
        // simpleButton_Effacer
        // 
        this.simpleButton_Effacer.Location = new Point(5, 6);
        this.simpleButton_Effacer.Name = StringTable.Get(1114641730);
        this.simpleButton_Effacer.Size = new Size(81, 23);
        this.simpleButton_Effacer.TabIndex = 0;
        this.simpleButton_Effacer.TabStop = false;
        this.simpleButton_Effacer.Text = StringTable.Get(1115493210);
        this.simpleButton_Effacer.Click += new EventHandler(this.simpleButton_Effacer_Click);
        this.simpleButton_Effacer.Enter += new EventHandler(this.simpleButton_Effacer_Enter);
        // 
        // textEdit_user
        // 
        this.textEdit_user.Enabled = false;
        this.textEdit_user.Location = new Point(62, 32);
        this.textEdit_user.Name = StringTable.Get(1114701174);
        this.textEdit_user.Size = new Size(63, 20);
        this.textEdit_user.TabIndex = 3;
        // 
        // textEdit_time
        // 
        this.textEdit_time.Enabled = false;
        this.textEdit_time.Location = new Point(62, 9);
        this.textEdit_time.Name = StringTable.Get(1114701154);
        this.textEdit_time.Size = new Size(63, 20);
        this.textEdit_time.TabIndex = 1;
        // 
        // gridControl_STOCK
        // 
        this.gridControl_STOCK.Dock = DockStyle.Fill;
        this.gridControl_STOCK.Location = new Point(0, 95);
        this.gridControl_STOCK.MainView = this.gridView_STOCK;
        this.gridControl_STOCK.Name = StringTable.Get(1114686157);
        this.gridControl_STOCK.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemTextEdit_code,
            this.repositoryItemTextEdit_counted});
        this.gridControl_STOCK.Size = new Size(832, 255);
        this.gridControl_STOCK.TabIndex = 1;
        this.gridControl_STOCK.ViewCollection.AddRange(new BaseView[] {
            this.gridView_STOCK});
        this.gridControl_STOCK.Enter += new EventHandler(this.gridControl_STOCK_Enter);
        this.gridControl_STOCK.KeyDown += new KeyEventHandler(this.gridControl_STOCK_KeyDown);
        this.gridControl_STOCK.Leave += new EventHandler(this.gridControl_STOCK_Leave);
        // 
        // gridView_STOCK
        // 
        this.gridView_STOCK.AppearancePrint.GroupRow.BackColor = Color.White;
        this.gridView_STOCK.AppearancePrint.GroupRow.Options.UseBackColor = true;
        this.gridView_STOCK.Columns.AddRange(new GridColumn[] {
            this.colId,
            this.colState,
            this.colItemType,
            this.colGroup,
            this.colCode,
            this.colName,
            this.colUnit,
            this.colStore,
            this.colDate,
            this.colOpening,
            this.colIn,
            this.colOut,
            this.colBook,
            this.colCounted,
            this.colDifference,
            this.colUnitCost,
            this.colAmount,
            this.colSavedDifference});
        this.gridView_STOCK.GridControl = this.gridControl_STOCK;
        this.gridView_STOCK.Name = StringTable.Get(1114686202);
        this.gridView_STOCK.OptionsNavigation.AutoMoveRowFocus = false;
        this.gridView_STOCK.OptionsNavigation.UseTabKey = false;
        this.gridView_STOCK.OptionsSelection.MultiSelect = true;
        this.gridView_STOCK.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        this.gridView_STOCK.OptionsView.ShowGroupPanel = false;
        this.gridView_STOCK.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gridView_STOCK_CustomDrawCell);
        this.gridView_STOCK.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.gridView_STOCK_CustomRowCellEdit);
        this.gridView_STOCK.PopupMenuShowing += new PopupMenuShowingEventHandler(this.gridView_STOCK_PopupMenuShowing);
        this.gridView_STOCK.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView_STOCK_SelectionChanged);
        this.gridView_STOCK.InitNewRow += new InitNewRowEventHandler(this.gridView_STOCK_InitNewRow);
        this.gridView_STOCK.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridView_STOCK_FocusedRowChanged);
        this.gridView_STOCK.CellValueChanged += new CellValueChangedEventHandler(this.gridView_STOCK_CellValueChanged);
        this.gridView_STOCK.CellValueChanging += new CellValueChangedEventHandler(this.gridView_STOCK_CellValueChanging);
        this.gridView_STOCK.InvalidRowException += new InvalidRowExceptionEventHandler(this.gridView_STOCK_InvalidRowException);
        this.gridView_STOCK.ValidateRow += new ValidateRowEventHandler(this.gridView_STOCK_ValidateRow);
        this.gridView_STOCK.ValidatingEditor += new BaseContainerValidateEditorEventHandler(this.gridView_STOCK_ValidatingEditor);
        // 
        // colId
        // 
        this.colId.Caption = StringTable.Get(1114641807);
        this.colId.FieldName = FieldId;
        this.colId.Name = StringTable.Get(1114641855);
        this.colId.Visible = true;
        this.colId.VisibleIndex = 11;
        this.colId.Width = 60;
        // 
        // colState
        // 
        this.colState.Caption = StringTable.Get(1114641825);
        this.colState.FieldName = FieldState;
        this.colState.Name = StringTable.Get(1114640976);
        this.colState.Width = 30;
        // 
        // colItemType
        // 
        this.colItemType.Caption = StringTable.Get(1114769599);
        this.colItemType.FieldName = FieldItemType;
        this.colItemType.Name = StringTable.Get(1115377011);
        this.colItemType.Width = 66;
        // 
        // colGroup
        // 
        this.colGroup.Caption = StringTable.Get(1114682231);
        this.colGroup.FieldName = FieldGroup;
        this.colGroup.Name = StringTable.Get(1115376995);
        // 
        // colCode
        // 
        this.colCode.AppearanceHeader.Options.UseTextOptions = true;
        this.colCode.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colCode.Caption = StringTable.Get(1114737465);
        this.colCode.ColumnEdit = this.repositoryItemTextEdit_code;
        this.colCode.FieldName = FieldCode;
        this.colCode.Name = StringTable.Get(1114737449);
        this.colCode.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colCode.OptionsFilter.AllowAutoFilter = false;
        this.colCode.OptionsFilter.AllowFilter = false;
        this.colCode.Visible = true;
        this.colCode.VisibleIndex = 0;
        this.colCode.Width = 58;
        // 
        // repositoryItemTextEdit_code
        // 
        this.repositoryItemTextEdit_code.AutoHeight = false;
        this.repositoryItemTextEdit_code.Name = StringTable.Get(1114757604);
        // 
        // colName
        // 
        this.colName.AppearanceHeader.Options.UseTextOptions = true;
        this.colName.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colName.Caption = StringTable.Get(1114686122);
        this.colName.FieldName = FieldName;
        this.colName.Name = StringTable.Get(1114643526);
        this.colName.OptionsColumn.AllowEdit = false;
        this.colName.OptionsColumn.AllowFocus = false;
        this.colName.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colName.OptionsColumn.ReadOnly = true;
        this.colName.OptionsFilter.AllowAutoFilter = false;
        this.colName.OptionsFilter.AllowFilter = false;
        this.colName.Visible = true;
        this.colName.VisibleIndex = 1;
        this.colName.Width = 154;
        // 
        // colUnit
        // 
        this.colUnit.AppearanceHeader.Options.UseTextOptions = true;
        this.colUnit.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colUnit.Caption = StringTable.Get(1114663655);
        this.colUnit.FieldName = FieldUnit;
        this.colUnit.Name = StringTable.Get(1114737553);
        this.colUnit.OptionsColumn.AllowEdit = false;
        this.colUnit.OptionsColumn.AllowFocus = false;
        this.colUnit.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colUnit.OptionsColumn.ReadOnly = true;
        this.colUnit.OptionsFilter.AllowAutoFilter = false;
        this.colUnit.OptionsFilter.AllowFilter = false;
        this.colUnit.Visible = true;
        this.colUnit.VisibleIndex = 2;
        this.colUnit.Width = 56;
        // 
        // colStore
        // 
        this.colStore.AppearanceCell.Options.UseTextOptions = true;
        this.colStore.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
        this.colStore.AppearanceHeader.Options.UseTextOptions = true;
        this.colStore.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colStore.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
        this.colStore.Caption = StringTable.Get(1114834493);
        this.colStore.FieldName = FieldStore;
        this.colStore.Name = StringTable.Get(1115387520);
        this.colStore.OptionsColumn.AllowEdit = false;
        this.colStore.OptionsColumn.AllowFocus = false;
        this.colStore.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colStore.OptionsColumn.ReadOnly = true;
        this.colStore.OptionsFilter.AllowAutoFilter = false;
        this.colStore.OptionsFilter.AllowFilter = false;
        this.colStore.Visible = true;
        this.colStore.VisibleIndex = 3;
        this.colStore.Width = 60;
        // 
        // colDate
        // 
        this.colDate.AppearanceCell.Options.UseTextOptions = true;
        this.colDate.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
        this.colDate.AppearanceHeader.Options.UseTextOptions = true;
        this.colDate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colDate.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
        this.colDate.Caption = StringTable.Get(1115493197);
        this.colDate.FieldName = FieldDate;
        this.colDate.Name = StringTable.Get(1115129386);
        this.colDate.OptionsColumn.AllowEdit = false;
        this.colDate.OptionsColumn.AllowFocus = false;
        this.colDate.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colDate.OptionsColumn.ReadOnly = true;
        this.colDate.OptionsFilter.AllowAutoFilter = false;
        this.colDate.OptionsFilter.AllowFilter = false;
        this.colDate.Visible = true;
        this.colDate.VisibleIndex = 4;
        this.colDate.Width = 71;
        // 
        // colOpening
        // 
        this.colOpening.AppearanceHeader.Options.UseTextOptions = true;
        this.colOpening.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colOpening.Caption = StringTable.Get(1115547909);
        this.colOpening.FieldName = FieldOpening;
        this.colOpening.Name = StringTable.Get(1115547952);
        this.colOpening.OptionsColumn.AllowEdit = false;
        this.colOpening.OptionsColumn.AllowFocus = false;
        this.colOpening.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colOpening.OptionsColumn.ReadOnly = true;
        this.colOpening.OptionsFilter.AllowAutoFilter = false;
        this.colOpening.OptionsFilter.AllowFilter = false;
        this.colOpening.Visible = true;
        this.colOpening.VisibleIndex = 5;
        this.colOpening.Width = 65;
        // 
        // colIn
        // 
        this.colIn.AppearanceHeader.Options.UseTextOptions = true;
        this.colIn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colIn.Caption = StringTable.Get(1114642818);
        this.colIn.FieldName = FieldIn;
        this.colIn.Name = StringTable.Get(1115547937);
        this.colIn.OptionsColumn.AllowEdit = false;
        this.colIn.OptionsColumn.AllowFocus = false;
        this.colIn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colIn.OptionsColumn.ReadOnly = true;
        this.colIn.OptionsFilter.AllowAutoFilter = false;
        this.colIn.OptionsFilter.AllowFilter = false;
        this.colIn.Visible = true;
        this.colIn.VisibleIndex = 6;
        this.colIn.Width = 65;
        // 
        // colOut
        // 
        this.colOut.AppearanceHeader.Options.UseTextOptions = true;
        this.colOut.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colOut.Caption = StringTable.Get(1114642862);
        this.colOut.FieldName = FieldOut;
        this.colOut.Name = StringTable.Get(1115386946);
        this.colOut.OptionsColumn.AllowEdit = false;
        this.colOut.OptionsColumn.AllowFocus = false;
        this.colOut.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colOut.OptionsColumn.ReadOnly = true;
        this.colOut.OptionsFilter.AllowAutoFilter = false;
        this.colOut.OptionsFilter.AllowFilter = false;
        this.colOut.Visible = true;
        this.colOut.VisibleIndex = 7;
        this.colOut.Width = 65;
        // 
        // colBook
        // 
        this.colBook.AppearanceHeader.Options.UseTextOptions = true;
        this.colBook.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colBook.Caption = StringTable.Get(1115493247);
        this.colBook.FieldName = FieldBook;
        this.colBook.Name = StringTable.Get(1115548115);
        this.colBook.OptionsColumn.AllowEdit = false;
        this.colBook.OptionsColumn.AllowFocus = false;
        this.colBook.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colBook.OptionsColumn.ReadOnly = true;
        this.colBook.OptionsFilter.AllowAutoFilter = false;
        this.colBook.OptionsFilter.AllowFilter = false;
        this.colBook.Visible = true;
        this.colBook.VisibleIndex = 8;
        this.colBook.Width = 65;
        // 
        // colCounted
        // 
        this.colCounted.AppearanceHeader.Options.UseTextOptions = true;
        this.colCounted.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colCounted.Caption = StringTable.Get(1115548151);
        this.colCounted.ColumnEdit = this.repositoryItemTextEdit_counted;
        this.colCounted.FieldName = FieldCounted;
        this.colCounted.Name = StringTable.Get(1115548131);
        this.colCounted.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colCounted.OptionsFilter.AllowAutoFilter = false;
        this.colCounted.OptionsFilter.AllowFilter = false;
        this.colCounted.Visible = true;
        this.colCounted.VisibleIndex = 9;
        this.colCounted.Width = 65;
        // 
        // repositoryItemTextEdit_counted
        // 
        this.repositoryItemTextEdit_counted.AutoHeight = false;
        this.repositoryItemTextEdit_counted.Name = StringTable.Get(1114644591);
        // 
        // colDifference
        // 
        this.colDifference.AppearanceHeader.Options.UseTextOptions = true;
        this.colDifference.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colDifference.Caption = StringTable.Get(1115033216);
        this.colDifference.FieldName = FieldDifference;
        this.colDifference.Name = StringTable.Get(1115033260);
        this.colDifference.OptionsColumn.AllowEdit = false;
        this.colDifference.OptionsColumn.AllowFocus = false;
        this.colDifference.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colDifference.OptionsColumn.ReadOnly = true;
        this.colDifference.OptionsFilter.AllowAutoFilter = false;
        this.colDifference.OptionsFilter.AllowFilter = false;
        this.colDifference.Visible = true;
        this.colDifference.VisibleIndex = 10;
        this.colDifference.Width = 65;
        // 
        // colUnitCost
        // 
        this.colUnitCost.AppearanceHeader.Options.UseTextOptions = true;
        this.colUnitCost.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colUnitCost.Caption = StringTable.Get(1114663786);
        this.colUnitCost.FieldName = FieldUnitCost;
        this.colUnitCost.Name = StringTable.Get(1114737540);
        this.colUnitCost.OptionsColumn.AllowEdit = false;
        this.colUnitCost.OptionsColumn.AllowFocus = false;
        this.colUnitCost.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colUnitCost.OptionsColumn.ReadOnly = true;
        this.colUnitCost.OptionsFilter.AllowAutoFilter = false;
        this.colUnitCost.OptionsFilter.AllowFilter = false;
        // 
        // colAmount
        // 
        this.colAmount.AppearanceHeader.Options.UseTextOptions = true;
        this.colAmount.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colAmount.Caption = StringTable.Get(1114637804);
        this.colAmount.FieldName = FieldAmount;
        this.colAmount.Name = StringTable.Get(1114760734);
        this.colAmount.OptionsColumn.AllowEdit = false;
        this.colAmount.OptionsColumn.AllowFocus = false;
        this.colAmount.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colAmount.OptionsColumn.ReadOnly = true;
        this.colAmount.OptionsFilter.AllowAutoFilter = false;
        this.colAmount.OptionsFilter.AllowFilter = false;
        // 
        // colSavedDifference
        // 
        this.colSavedDifference.Caption = StringTable.Get(1115550349);
        this.colSavedDifference.FieldName = FieldSavedDifference;
        this.colSavedDifference.Name = StringTable.Get(1115548039);
        this.colSavedDifference.OptionsColumn.AllowEdit = false;
        this.colSavedDifference.OptionsColumn.AllowFocus = false;
        // 
        // panelControl_buttons
        // 
        this.panelControl_buttons.BorderStyle = BorderStyles.NoBorder;
        this.panelControl_buttons.Controls.Add(this.simpleButton_Export);
        this.panelControl_buttons.Controls.Add(this.simpleButton_Print);
        this.panelControl_buttons.Controls.Add(this.simpleButton_New);
        this.panelControl_buttons.Controls.Add(this.panel_close);
        this.panelControl_buttons.Controls.Add(this.simpleButton_Save);
        this.panelControl_buttons.Dock = DockStyle.Bottom;
        this.panelControl_buttons.Location = new Point(0, 33);
        this.panelControl_buttons.Name = StringTable.Get(1114701104);
        this.panelControl_buttons.Size = new Size(832, 36);
        this.panelControl_buttons.TabIndex = 3;
        // 
        // simpleButton_Export
        // 
        this.simpleButton_Export.Image = (Image)resources.GetObject(StringTable.Get(1114795027));
        this.simpleButton_Export.Location = new Point(279, 6);
        this.simpleButton_Export.Name = StringTable.Get(1114795065);
        this.simpleButton_Export.Size = new Size(104, 24);
        this.simpleButton_Export.TabIndex = 77;
        this.simpleButton_Export.Text = StringTable.Get(1114795049);
        this.simpleButton_Export.Click += new EventHandler(this.simpleButton_Export_Click);
        // 
        // simpleButton_Print
        // 
        this.simpleButton_Print.Image = (Image)resources.GetObject(StringTable.Get(1114686724));
        this.simpleButton_Print.Location = new Point(189, 6);
        this.simpleButton_Print.Name = StringTable.Get(1114686761);
        this.simpleButton_Print.Size = new Size(84, 24);
        this.simpleButton_Print.TabIndex = 2;
        this.simpleButton_Print.Text = StringTable.Get(1114686936);
        this.simpleButton_Print.Visible = false;
        // 
        // simpleButton_New
        // 
        this.simpleButton_New.Image = (Image)resources.GetObject(StringTable.Get(1114677104));
        this.simpleButton_New.Location = new Point(99, 6);
        this.simpleButton_New.Name = StringTable.Get(1114677093);
        this.simpleButton_New.Size = new Size(84, 24);
        this.simpleButton_New.TabIndex = 1;
        this.simpleButton_New.Text = StringTable.Get(1114684971);
        this.simpleButton_New.Click += new EventHandler(this.simpleButton_New_Click);
        this.simpleButton_New.Enter += new EventHandler(this.simpleButton_New_Enter);
        // 
        // panel_close
        // 
        this.panel_close.Controls.Add(this.simpleButton_Close);
        this.panel_close.Dock = DockStyle.Right;
        this.panel_close.Location = new Point(730, 0);
        this.panel_close.Name = StringTable.Get(1114701308);
        this.panel_close.Size = new Size(102, 36);
        this.panel_close.TabIndex = 3;
        // 
        // simpleButton_Close
        // 
        this.simpleButton_Close.Image = (Image)resources.GetObject(StringTable.Get(1114686932));
        this.simpleButton_Close.Location = new Point(12, 6);
        this.simpleButton_Close.Name = StringTable.Get(1114686969);
        this.simpleButton_Close.Size = new Size(84, 24);
        this.simpleButton_Close.TabIndex = 0;
        this.simpleButton_Close.Text = StringTable.Get(1114686952);
        this.simpleButton_Close.Click += new EventHandler(this.simpleButton_Close_Click);
        this.simpleButton_Close.Enter += new EventHandler(this.simpleButton_Close_Enter);
        // 
        // simpleButton_Save
        // 
        this.simpleButton_Save.Image = (Image)resources.GetObject(StringTable.Get(1114684967));
        this.simpleButton_Save.Location = new Point(9, 6);
        this.simpleButton_Save.Name = StringTable.Get(1114676547);
        this.simpleButton_Save.Size = new Size(84, 24);
        this.simpleButton_Save.TabIndex = 0;
        this.simpleButton_Save.Text = StringTable.Get(1114676595);
        this.simpleButton_Save.Click += new EventHandler(this.simpleButton_Save_Click);
        this.simpleButton_Save.Enter += new EventHandler(this.simpleButton_Save_Enter);
        // 
        // gridView2
        // 
        this.gridView2.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        this.gridView2.Name = StringTable.Get(1114701301);
        this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.gridView2.OptionsView.ShowGroupPanel = false;
        // 
        // timer_clock
        // 
        this.timer_clock.Enabled = true;
        this.timer_clock.Interval = 1000;
        this.timer_clock.Tick += new EventHandler(this.TimerTick);
        // 
        // panel_bottom
        // 
        this.panel_bottom.Controls.Add(this.panel_spacer);
        this.panel_bottom.Controls.Add(this.panelControl_buttons);
        this.panel_bottom.Controls.Add(this.simpleButton_Details);
        this.panel_bottom.Controls.Add(this.simpleButton_Effacer);
        this.panel_bottom.Dock = DockStyle.Bottom;
        this.panel_bottom.Location = new Point(0, 350);
        this.panel_bottom.Name = StringTable.Get(1114701199);
        this.panel_bottom.Size = new Size(832, 69);
        this.panel_bottom.TabIndex = 2;
        // 
        // panel_spacer
        // 
        this.panel_spacer.Dock = DockStyle.Right;
        this.panel_spacer.Location = new Point(334, 0);
        this.panel_spacer.Name = StringTable.Get(1114641690);
        this.panel_spacer.Size = new Size(498, 33);
        this.panel_spacer.TabIndex = 2;
        // 
        // panel_top
        // 
        this.panel_top.Controls.Add(this.labelControl_store);
        this.panel_top.Controls.Add(this.comboBoxEdit_store);
        this.panel_top.Controls.Add(this.labelControl_period);
        this.panel_top.Controls.Add(this.dateEdit_date);
        this.panel_top.Controls.Add(this.labelControl_date);
        this.panel_top.Controls.Add(this.checkEdit_for_stock_positive_fund);
        this.panel_top.Controls.Add(this.labelControl_account);
        this.panel_top.Controls.Add(this.lookUpEdit_account);
        this.panel_top.Controls.Add(this.panel_info);
        this.panel_top.Dock = DockStyle.Top;
        this.panel_top.Location = new Point(0, 0);
        this.panel_top.Name = StringTable.Get(1114686948);
        this.panel_top.Size = new Size(832, 95);
        this.panel_top.TabIndex = 0;
        // 
        // labelControl_store
        // 
        this.labelControl_store.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelControl_store.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControl_store.Location = new Point(13, 63);
        this.labelControl_store.Name = StringTable.Get(1114685316);
        this.labelControl_store.Size = new Size(70, 13);
        this.labelControl_store.TabIndex = 5;
        this.labelControl_store.Text = StringTable.Get(1114642706);
        // 
        // comboBoxEdit_store
        // 
        this.comboBoxEdit_store.Location = new Point(90, 60);
        this.comboBoxEdit_store.Name = StringTable.Get(1114696488);
        this.comboBoxEdit_store.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.comboBoxEdit_store.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
        this.comboBoxEdit_store.Size = new Size(129, 20);
        this.comboBoxEdit_store.TabIndex = 6;
        this.comboBoxEdit_store.SelectedIndexChanged += new EventHandler(this.comboBoxEdit_store_SelectedIndexChanged);
        // 
        // labelControl_period
        // 
        this.labelControl_period.Appearance.ForeColor = Color.Red;
        this.labelControl_period.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControl_period.Location = new Point(230, 17);
        this.labelControl_period.Name = StringTable.Get(1115551326);
        this.labelControl_period.Size = new Size(316, 13);
        this.labelControl_period.TabIndex = 2;
        this.labelControl_period.Text = StringTable.Get(1114678098);
        // 
        // dateEdit_date
        // 
        this.dateEdit_date.EditValue = null;
        this.dateEdit_date.Location = new Point(90, 12);
        this.dateEdit_date.Name = StringTable.Get(1115551358);
        this.dateEdit_date.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.dateEdit_date.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
        this.dateEdit_date.Size = new Size(129, 20);
        this.dateEdit_date.TabIndex = 1;
        this.dateEdit_date.EditValueChanged += new EventHandler(this.textEdit_dateE_EditValueChanged);
        // 
        // labelControl_date
        // 
        this.labelControl_date.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelControl_date.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControl_date.Location = new Point(14, 16);
        this.labelControl_date.Name = StringTable.Get(1114676483);
        this.labelControl_date.Size = new Size(70, 13);
        this.labelControl_date.TabIndex = 0;
        this.labelControl_date.Text = StringTable.Get(1114700721);
        // 
        // checkEdit_for_stock_positive_fund
        // 
        this.checkEdit_for_stock_positive_fund.Location = new Point(228, 61);
        this.checkEdit_for_stock_positive_fund.Name = StringTable.Get(1115493226);
        this.checkEdit_for_stock_positive_fund.Properties.Caption = StringTable.Get(1115493149);
        this.checkEdit_for_stock_positive_fund.Size = new Size(551, 19);
        this.checkEdit_for_stock_positive_fund.TabIndex = 7;
        this.checkEdit_for_stock_positive_fund.CheckedChanged += new EventHandler(this.checkEdit_for_stock_positive_fund_CheckedChanged);
        this.checkEdit_for_stock_positive_fund.EditValueChanging += new ChangingEventHandler(this.checkEdit_for_stock_positive_fund_EditValueChanging);
        // 
        // labelControl_account
        // 
        this.labelControl_account.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelControl_account.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControl_account.Location = new Point(14, 39);
        this.labelControl_account.Name = StringTable.Get(1114676699);
        this.labelControl_account.Size = new Size(71, 13);
        this.labelControl_account.TabIndex = 3;
        this.labelControl_account.Text = StringTable.Get(1114644676);
        // 
        // lookUpEdit_account
        // 
        this.lookUpEdit_account.Location = new Point(90, 36);
        this.lookUpEdit_account.Name = StringTable.Get(1114686837);
        this.lookUpEdit_account.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.lookUpEdit_account.Properties.NullText = string.Empty;
        this.lookUpEdit_account.Size = new Size(129, 20);
        this.lookUpEdit_account.TabIndex = 4;
        this.lookUpEdit_account.Enter += new EventHandler(this.lookUpEdit_account_Enter);
        // 
        // panel_info
        // 
        this.panel_info.Controls.Add(this.labelControl_user);
        this.panel_info.Controls.Add(this.labelControl_time);
        this.panel_info.Controls.Add(this.textEdit_time);
        this.panel_info.Controls.Add(this.textEdit_user);
        this.panel_info.Controls.Add(this.textEdit_station);
        this.panel_info.Dock = DockStyle.Right;
        this.panel_info.Location = new Point(697, 0);
        this.panel_info.Name = StringTable.Get(1114686880);
        this.panel_info.Size = new Size(135, 95);
        this.panel_info.TabIndex = 8;
        // 
        // labelControl_user
        // 
        this.labelControl_user.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelControl_user.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControl_user.Location = new Point(5, 35);
        this.labelControl_user.Name = StringTable.Get(1114699844);
        this.labelControl_user.Size = new Size(51, 13);
        this.labelControl_user.TabIndex = 2;
        this.labelControl_user.Text = StringTable.Get(1114699881);
        // 
        // labelControl_time
        // 
        this.labelControl_time.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelControl_time.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControl_time.Location = new Point(5, 12);
        this.labelControl_time.Name = StringTable.Get(1114699878);
        this.labelControl_time.Size = new Size(51, 13);
        this.labelControl_time.TabIndex = 0;
        this.labelControl_time.Text = StringTable.Get(1114700721);
        // 
        // JournalForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(832, 419);
        this.Controls.Add(this.gridControl_STOCK);
        this.Controls.Add(this.panel_top);
        this.Controls.Add(this.panel_bottom);
        this.KeyPreview = true;
        this.Name = StringTable.Get(1115493341);
        this.Text = StringTable.Get(1115493313);
        this.FormClosing += new FormClosingEventHandler(this.JournalForm_FormClosing);
        this.Load += new EventHandler(this.JournalForm_Load);
        this.KeyDown += new KeyEventHandler(this.JournalForm_KeyDown);
        ((ISupportInitialize)(this.textEdit_station.Properties)).EndInit();
        ((ISupportInitialize)(this.textEdit_user.Properties)).EndInit();
        ((ISupportInitialize)(this.textEdit_time.Properties)).EndInit();
        ((ISupportInitialize)(this.gridControl_STOCK)).EndInit();
        ((ISupportInitialize)(this.gridView_STOCK)).EndInit();
        ((ISupportInitialize)(this.repositoryItemTextEdit_code)).EndInit();
        ((ISupportInitialize)(this.repositoryItemTextEdit_counted)).EndInit();
        ((ISupportInitialize)(this.panelControl_buttons)).EndInit();
        this.panelControl_buttons.ResumeLayout(false);
        this.panel_close.ResumeLayout(false);
        ((ISupportInitialize)(this.gridView2)).EndInit();
        this.panel_bottom.ResumeLayout(false);
        this.panel_top.ResumeLayout(false);
        ((ISupportInitialize)(this.comboBoxEdit_store.Properties)).EndInit();
        ((ISupportInitialize)(this.dateEdit_date.Properties.VistaTimeProperties)).EndInit();
        ((ISupportInitialize)(this.dateEdit_date.Properties)).EndInit();
        ((ISupportInitialize)(this.checkEdit_for_stock_positive_fund.Properties)).EndInit();
        ((ISupportInitialize)(this.lookUpEdit_account.Properties)).EndInit();
        this.panel_info.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
