/*
 * Runs a DevExpress entry screen for one document: a header plus detail lines drawn from a chosen
 * source over a date range, held in the in-memory detailRows table that the grid shows. The
 * constructors set the starting editMode. Load resets the editors and either shows a default
 * number or reads the stored document, and ApplyMode sets the buttons and read-only state for Add,
 * Edit, View or Idle. Source and date changes refill the lines, and grid edits plus
 * CalculateTotals keep three totals current and turn View into Edit. SaveDocument and
 * DeleteDocument queue all their writes into one RecordWriter3 batch and run it with a single
 * Execute, selecting stored rows by currentDocNo.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using iResLib.Properties;

/// <summary>
/// All state lives in the fields below and is shared by the event handlers. The handlers run on the
/// form's UI thread, so no field is guarded against concurrent use.
/// </summary>
public sealed class DocumentEntryForm : XtraForm
{
    #region Variables

    /// <summary>
    /// Runs the form's SQL reads. Each use calls SetSql, then AddParameter, then Query, and callers
    /// treat a Query result above zero as a failure and stop. RecordExists is read as 1 when a row
    /// with the given key exists and 0 when none does.
    /// </summary>
    private QueryRunner queryRunner;

    /// <summary>
    /// Fills the source lookup, checks a source's status before saving, returns the exchange rate
    /// for a currency and builds the year warning that is appended to the success message.
    /// </summary>
    private AppDataService appData;

    /// <summary>
    /// Supplies the default reference key and the posting prefix, fills the account lookup, returns
    /// an account's currency, and queues journal commands (WriteHeader, WriteTransferLines) into
    /// the caller's batch through a ref writer.
    /// </summary>
    private JournalWriter3 journalWriter;

    /// <summary>
    /// Number store for this documentType. ReadValue supplies the next number when the auto-number
    /// entry is saved, BuildUpdateCommand is queued when the saved number differs from
    /// currentDocNo, and WriteValue receives the typed number after a clear or a delete.
    /// </summary>
    private CacheEntryStore cacheStore;

    /// <summary>
    /// Only GetDatabaseTime is used: it supplies the document date whenever the date editor is
    /// read-only.
    /// </summary>
    private PriceCalculator3 priceCalculator;

    /// <summary>
    /// WriteNoticeReport queues one notice per line into the batch. It gets true for lines being
    /// inserted or updated and false for lines being removed.
    /// </summary>
    private ReportService reportService;

    /// <summary>
    /// Grid data for the detail lines. CreateDetailTable builds it and LoadDetails or
    /// LoadSourceRecords fill it. CalculateTotals and SaveDocument read the lines back through
    /// gridDetails.DataSource, not this field, so the two must refer to the same table once lines
    /// are bound.
    /// </summary>
    private DataTable detailRows;

    /// <summary>
    /// Running number appended to the row keys built by LoadSourceRecords. It is reset to zero
    /// there and in CreateDetailTable, so keys restart at 1 on every reload.
    /// </summary>
    private int lineCounter;

    /// <summary>
    /// False until the Shown event. Load, ResetForm and LoadDocument set the source and date
    /// editors in code, and this flag stops those change handlers from reloading source lines while
    /// that happens.
    /// </summary>
    private bool formShown;

    /// <summary>
    /// Start of the period passed to the source query. ResetForm sets it to midnight on the first
    /// day of the current month, and LoadSourceRecords replaces both bounds with the picker values.
    /// </summary>
    private DateTime periodStart;

    /// <summary>
    /// End of that period: the first of the next month minus one millisecond, so on any day of a
    /// month it is that month's last day at 23:59:59.999.
    /// </summary>
    private DateTime periodEnd;

    /// <summary>
    /// Current state of the form, which ApplyMode maps to buttons and editors. Add is an unsaved
    /// new document, Edit a stored one with changes, View a stored one as loaded or just saved, and
    /// Idle an empty form where only New works.
    /// </summary>
    private ValueConverter.EditMode editMode;

    /// <summary>
    /// Checks rights by a StringTable key and an access level. CheckPermission also returns an
    /// authorization note through its out parameter.
    /// </summary>
    private PermissionChecker permissionChecker;

    /// <summary>
    /// Reference key saved on the header and passed to WriteTransferLines. ResetForm takes a
    /// default from journalWriter, LoadDocument reads the stored value, and btnReference_Click lets
    /// the user pick another.
    /// </summary>
    private string referenceKey = string.Empty;

    /// <summary>
    /// Header table. Inserts, updates, deletes and the existence checks on the document number go
    /// here.
    /// </summary>
    private string masterTableName = StringTable.ains(1114744388);

    /// <summary>
    /// Line table. Its rows are selected by row key or by document number.
    /// </summary>
    private string detailTableName = StringTable.ains(1114744521);

    /// <summary>
    /// Checked together with the header table, so a new or renamed number can't reuse one that
    /// either table already holds.
    /// </summary>
    private string archiveTableName = StringTable.ains(1114679925);

    /// <summary>
    /// Document type given by the caller. It keys the number store and goes to the header, audit,
    /// approval and print calls.
    /// </summary>
    private string documentType = string.Empty;

    /// <summary>
    /// Number of the document as stored, or the default number while adding. SaveDocument's update
    /// and delete commands select rows by this value, so a different number typed into txtDocNo
    /// acts as a rename until a save succeeds and copies it here.
    /// </summary>
    private string currentDocNo = string.Empty;

    /// <summary>
    /// Source code read by LoadDocument. In Edit mode SaveDocument repeats the source status check
    /// only when the chosen source differs from this value.
    /// </summary>
    private string originalSource = string.Empty;

    /// <summary>
    /// Filled by CheckPermission in SaveDocument, btnNew_Click and DeleteDocument. When it isn't
    /// empty it is written to the header, and it is always passed to the audit record.
    /// </summary>
    public string authorizationNote = string.Empty;
    #endregion

    #region Controls

    /// <summary>
    /// Container for designer components such as clockTimer; Dispose releases it.
    /// </summary>
    private IContainer components;
    private PanelControl buttonPanel;
    private Panel closePanel;
    private SimpleButton btnDelete;
    private SimpleButton btnClose;
    private SimpleButton btnSave;
    /// <summary>
    /// Its DataSource is either detailRows or null, and CalculateTotals and SaveDocument treat null
    /// as having no lines.
    /// </summary>
    private GridControl gridDetails;
    private GridView viewDetails;
    private GridView spareView1;
    private GridView spareView2;
    private DateEdit dteDocDate;
    private TextEdit txtDocNo;
    private TextEdit txtClock;
    private TextEdit txtStation;
    private TextEdit txtTotalAmount;
    private LabelControl lblTotalAmount;
    private GridColumn colRefDocNo;
    private GridColumn colOriginalAmount;
    private GridColumn colDeduction;
    private GridColumn colAmount;
    private SimpleButton btnSelectSource;
    private SimpleButton btnPrint;
    private SimpleButton btnNew;
    private MemoEdit memRemark;
    private SimpleButton btnRemoveRows;
    private GridColumn colRowKey;
    private GridColumn colStatus;
    /// <summary>
    /// Ticks every 1000 ms to refresh txtClock; InitializeComponent creates it already enabled.
    /// </summary>
    private Timer clockTimer;
    private TextEdit txtRate;
    /// <summary>
    /// Numeric editor for the deduction column; ResetForm formats it through FormatAmountComponent,
    /// as it does for repoAdjustment.
    /// </summary>
    private RepositoryItemTextEdit repoDeduction;
    private TextEdit txtTerminal;
    private LookUpEdit lkpSource;
    private Panel bottomPanel;
    private Panel headerPanel;
    private Panel infoPanel;
    private LabelControl lblDocNo;
    private LabelControl lblSource;
    private LabelControl lblDocDate;
    private LabelControl lblRate;
    private LabelControl lblCurrency;
    private LabelControl lblStation;
    private LabelControl lblClock;
    private LabelControl lblRemark;
    private GridColumn colAdjustment;
    private GridColumn colRefDate;
    private GridColumn colDocDate;
    private RepositoryItemTextEdit repoAdjustment;
    private GridColumn colCurrency;
    private LookUpEdit lkpAccount;
    private LabelControl lblAccount;
    private TextEdit txtCurrency;
    private ComboBoxEdit cboPaymentMode;
    private LabelControl lblPaymentMode;
    private LabelControl lblPaymentRef;
    private TextEdit txtPaymentRef;
    private GridColumn colRate;
    private LabelControl lblPost;
    private CheckEdit chkPost;
    private LabelControl lblTerminal;
    private GridColumn colType;
    private DateEdit dteTo;
    private DateEdit dteFrom;
    private LabelControl lblDateFrom;
    private LabelControl lblDateTo;
    private GridColumn colSource;
    private SimpleButton btnReference;
    private GridColumn colTypeCode;
    private TextEdit txtTotalIn;
    private LabelControl lblTotalIn;
    private TextEdit txtTotalOut;
    private LabelControl lblTotalOut;
    #endregion

    #region Constructor

    /// <summary>
    /// Opens the form for a new document. InitializeComponent must run first because ApplyMode
    /// touches the controls, and the services must exist before ApplyMode because SetReadOnly calls
    /// permissionChecker.
    /// </summary>
    public DocumentEntryForm(string documentType)
    {
        InitializeComponent();

        this.documentType = documentType;
        this.editMode = ValueConverter.EditMode.Add;
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.permissionChecker = new PermissionChecker();
        this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
        this.cacheStore = new CacheEntryStore(this.documentType);
        this.appData = new AppDataService(ConfigValues.Session);
        this.journalWriter = new JournalWriter3();
        this.reportService = new ReportService();

        this.ApplyMode();
        this.currentDocNo = string.Empty;
        this.formShown = false;
    }

    /// <summary>
    /// Opens the stored document docNo. currentDocNo is set before ApplyMode so the Edit title
    /// built by SetFormTitle includes the number; Load then reads the document through
    /// LoadDocument.
    /// </summary>
    public DocumentEntryForm(string docNo, string documentType)
    {
        InitializeComponent();

        this.documentType = documentType;
        this.editMode = ValueConverter.EditMode.Edit;
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.permissionChecker = new PermissionChecker();
        this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
        this.cacheStore = new CacheEntryStore(this.documentType);
        this.appData = new AppDataService(ConfigValues.Session);
        this.journalWriter = new JournalWriter3();
        this.reportService = new ReportService();
        this.currentDocNo = docNo;
        this.ApplyMode();
        this.formShown = false;
    }
    #endregion

    #region Form Functions

    #region Form Load

    /// <summary>
    /// Runs before Shown, so formShown is still false and the editor changes made by ResetForm and
    /// LoadDocument don't reload source lines. ResetForm runs first to build the lookups and the
    /// empty line table that LoadDocument then fills.
    /// </summary>
    private void DocumentEntryForm_Load(object sender, EventArgs e)
    {
        this.ResetForm();
        if (this.editMode == ValueConverter.EditMode.Add)
        {
            this.SetDefaultDocNo();
        }
        else if (this.editMode == ValueConverter.EditMode.Edit)
        {
            this.LoadDocument(this.currentDocNo);
        }
        // Without foreign currency support the currency and rate editors and grid columns are
        // hidden; SaveDocument still writes their values.
        if (!AppSettings.ForeignCurrencyEnabled)
        {
            this.txtCurrency.Visible = false;
            this.txtRate.Visible = false;
            this.lblCurrency.Visible = false;
            this.lblRate.Visible = false;
            this.colCurrency.Visible = false;
            this.colRate.Visible = false;
        }
        ValueConverter.ApplyButtonLook(this.buttonPanel);
        ValueConverter.ApplyButtonLook(this.btnNew);
        ValueConverter.ApplyButtonLook(this.btnSave);
        ValueConverter.ApplyButtonLook(this.btnDelete);
        ValueConverter.ApplyButtonLook(this.btnPrint);
        ValueConverter.ApplyButtonLook(this.btnClose);
        ValueConverter.ApplyEditorLook(this.viewDetails);
        ValueConverter.ApplyStyle(this.colType);
        ValueConverter.ApplyStyle(this.colRefDocNo);
        ValueConverter.ApplyStyle(this.colSource);
        ValueConverter.ApplyStyle(this.colRefDate);
        ValueConverter.ApplyStyle(this.colDocDate);
        ValueConverter.ApplyStyle(this.colCurrency);
        ValueConverter.ApplyStyle(this.colRate);
        ValueConverter.ApplyStyle(this.colOriginalAmount);
        ValueConverter.ApplyStyle(this.colDeduction);
        ValueConverter.ApplyStyle(this.colAmount);
        ValueConverter.ApplyStyle(this.colAdjustment);
    }
    #endregion

    #region Load Grid
    /// <summary>
    /// Replaces detailRows with an empty table whose columns match the grid FieldNames in this
    /// order: colRowKey, colStatus, colRefDocNo, colType, colRefDate, colDocDate, colTypeCode,
    /// colCurrency, colRate, colOriginalAmount, colDeduction, colAmount, colAdjustment, colSource.
    /// The two date fields are DateTime, the rate and four amount fields decimal, and the rest
    /// string. The grid keeps showing the old table until its DataSource is set again.
    /// </summary>
    private void CreateDetailTable()
    {
        this.detailRows = null;
        this.detailRows = new DataTable(StringTable.ains(1114638785));
        this.detailRows.Columns.Add(StringTable.ains(1114679833));
        this.detailRows.Columns.Add(StringTable.ains(1114638846));
        this.detailRows.Columns.Add(StringTable.ains(1115326810));
        this.detailRows.Columns.Add(StringTable.ains(1114682231));
        this.detailRows.Columns.Add(StringTable.ains(1114686090), typeof(DateTime));
        this.detailRows.Columns.Add(StringTable.ains(1115367395), typeof(DateTime));
        this.detailRows.Columns.Add(StringTable.ains(1115482664));
        this.detailRows.Columns.Add(StringTable.ains(1114681173));
        this.detailRows.Columns.Add(StringTable.ains(1115367316), typeof(decimal));
        this.detailRows.Columns.Add(StringTable.ains(1114914940), typeof(decimal));
        this.detailRows.Columns.Add(StringTable.ains(1114914924), typeof(decimal));
        this.detailRows.Columns.Add(StringTable.ains(1115367298), typeof(decimal));
        this.detailRows.Columns.Add(StringTable.ains(1114914846), typeof(decimal));
        this.detailRows.Columns.Add(StringTable.ains(1114698741));
        lineCounter = 0;
    }
    #endregion

    #region Focus

    /// <summary>
    /// Applies editMode to the buttons, the title and the editors. In Add, Delete becomes a clear
    /// button with the refresh image. Edit and View show the delete image and put currentDocNo in
    /// the title. View differs from Edit only in disabling Save.
    /// </summary>
    private void ApplyMode()
    {
        switch (editMode)
        {
            case ValueConverter.EditMode.Add:

                this.btnNew.Enabled = false;
                this.btnPrint.Enabled = false;
                this.btnDelete.Enabled = true;
                this.btnSave.Enabled = true;
                this.btnDelete.Image = Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115482662), StringTable.ains(1115482831), string.Empty);
                this.btnDelete.Text = StringTable.ains(1114684971);

                this.SetReadOnly(false);

                break;
            case ValueConverter.EditMode.Edit:

                this.btnNew.Enabled = true;
                this.btnPrint.Enabled = true;
                this.btnDelete.Enabled = true;
                this.btnSave.Enabled = true;
                this.btnDelete.Image = Resources.delete;
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115482860), StringTable.ains(1115482831), this.currentDocNo);
                this.btnDelete.Text = StringTable.ains(1114676945);

                this.SetReadOnly(false);

                break;
            case ValueConverter.EditMode.View:

                this.btnNew.Enabled = true;
                this.btnPrint.Enabled = true;
                this.btnDelete.Enabled = true;
                this.btnSave.Enabled = false;
                this.btnDelete.Image = Resources.delete;
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115482860), StringTable.ains(1115482831), this.currentDocNo);
                this.btnDelete.Text = StringTable.ains(1114676945);

                // Editors stay writable in View; the first change goes through MarkModified, which
                // switches the form to Edit and turns Save back on.
                this.SetReadOnly(false);

                break;
            case ValueConverter.EditMode.Idle:

                this.btnNew.Enabled = true;
                this.btnPrint.Enabled = false;
                this.btnDelete.Enabled = false;
                this.btnSave.Enabled = false;
                this.btnDelete.Image = Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115482662), StringTable.ains(1115482831), string.Empty);

                // Idle clears the editors and lines here, so callers that switch to Idle after a
                // delete or a missing document don't reset the form themselves.
                this.ResetForm();
                this.btnDelete.Text = StringTable.ains(1114684971);

                this.SetReadOnly(true);

                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                break;
        }
    }

    /// <summary>
    /// Brings every header editor and the line table back to defaults and rebuilds the lookups. It
    /// keeps editMode unchanged, so callers set the mode afterwards, except ApplyMode's Idle case,
    /// which calls it itself.
    /// </summary>
    private void ResetForm()
    {
        this.referenceKey = this.journalWriter.FindIisValue(StringTable.ains(1114691422));
        this.txtDocNo.Text = string.Empty;
        this.txtTerminal.EditValue = AppSettings.OfficeCode;
        // ReadOnly was set earlier by SetReadOnly, so this relies on ApplyMode having run. A user
        // allowed to choose dates starts from the local clock; when the date is locked, the
        // database clock is shown.
        if (!this.dteDocDate.Properties.ReadOnly)
        {
            this.dteDocDate.EditValue = DateTime.Now;
        }
        else
        {
            this.dteDocDate.EditValue = this.priceCalculator.GetDatabaseTime();
        }
        this.txtPaymentRef.EditValue = string.Empty;
        this.lkpSource.EditValue = string.Empty;
        this.txtCurrency.Text = string.Empty;
        this.txtRate.EditValue = 0m;
        this.memRemark.Text = string.Empty;
        this.gridDetails.DataSource = null;
        this.txtStation.EditValue = PermissionChecker.ChildSettings;
        this.txtTotalAmount.EditValue = 0m;
        this.txtTotalOut.EditValue = 0m;
        this.txtTotalIn.EditValue = 0m;
        this.chkPost.Checked = false;
        this.cboPaymentMode.Enabled = true;
        ValueConverter.ShowStatus(UiHelper.EmptyText);
        UiHelper.FillByCategory(this.cboPaymentMode, StringTable.ains(1115017960));
        this.appData.SetupLookUpFiltered(this.lkpSource, StringTable.ains(1114840329));
        // Administrators and system administrators see every account; other users get a list
        // filtered by a StringTable entry. lkpAccount_Enter repeats this choice each time the
        // editor gets focus.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.SystemAdmin)
        {
            this.journalWriter.PopulateLookUpWithFlags(this.lkpAccount, string.Empty, true, false);
        }
        else
        {
            this.journalWriter.PopulateLookUpWithFlags(this.lkpAccount, StringTable.ains(1114677748), true, true);
        }
        this.lkpAccount.EditValue = string.Empty;

        this.CreateDetailTable();
        // The check box is cleared above and set again here, so a reset always ends with posting
        // checked. Each change fires chkPost_CheckedChanged, which only matters in View through
        // MarkModified.
        this.chkPost.Checked = true;
        this.txtTotalAmount.Enabled = false;
        this.txtTotalOut.Enabled = false;
        this.txtTotalIn.Enabled = false;
        ValueConverter.FormatRate(this.txtRate);
        ValueConverter.FormatAmount(this.txtTotalAmount, true);
        ValueConverter.FormatAmount(this.txtTotalOut, true);
        ValueConverter.FormatAmount(this.txtTotalIn, true);
        ValueConverter.FormatAmountComponent(this.repoDeduction);
        ValueConverter.FormatAmountComponent(this.repoAdjustment);
        ValueConverter.FormatAmount(this.colOriginalAmount);
        ValueConverter.FormatAmount(this.colDeduction);
        ValueConverter.FormatAmount(this.colAmount);
        ValueConverter.FormatAmount(this.colAdjustment);
        ValueConverter.ApplyEditorLook(this.colRate);
        if (this.editMode == ValueConverter.EditMode.Add)
        {
            ValueConverter.ApplyEditorLook(this.dteDocDate);
        }
        else
        {
            ValueConverter.ApplyButtonLook(this.dteDocDate);
        }
        ValueConverter.ApplyButtonLook(this.dteFrom);
        ValueConverter.ApplyButtonLook(this.dteTo);
        // Defaults the period to the current month. Once the form is shown, assigning dteFrom and
        // dteTo fires their change handlers, which reload the source lines for that period.
        this.periodStart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        this.periodEnd = this.periodStart.AddMonths(1).AddMilliseconds(-1d);
        this.dteFrom.DateTime = this.periodStart;
        this.dteTo.DateTime = this.periodEnd;
        // A new CacheHub on the session's connection string is refreshed at the end of every
        // reset.
        CacheHub cacheHub = new CacheHub(ConfigValues.Session.BuildConnectionString());
        cacheHub.Refresh();
    }

    /// <summary>
    /// Sets read-only state on the editors; readOnly is true only when called from ApplyMode's Idle
    /// case. Permission locks on the number and the date take priority over readOnly, and the rate,
    /// total and currency editors are never made writable here.
    /// </summary>
    private void SetReadOnly(bool readOnly)
    {
        if (this.permissionChecker.HasAccess(StringTable.ains(1115482774), PermissionChecker.AccessLevel.LockDocumentNo, true))
        {
            this.txtDocNo.Properties.ReadOnly = true;
        }
        else
        {
            this.txtDocNo.Properties.ReadOnly = readOnly;
        }
        if (this.permissionChecker.HasAccess(StringTable.ains(1115482774), PermissionChecker.AccessLevel.LockDate, true))
        {
            this.dteDocDate.Properties.ReadOnly = true;
        }
        else
        {
            this.dteDocDate.Properties.ReadOnly = readOnly;
        }
        this.dteFrom.Properties.ReadOnly = readOnly;
        this.dteTo.Properties.ReadOnly = readOnly;

        this.lkpSource.Properties.ReadOnly = readOnly;
        this.lkpAccount.Properties.ReadOnly = readOnly;
        this.txtRate.Properties.ReadOnly = readOnly;
        this.cboPaymentMode.Properties.ReadOnly = readOnly;

        // The rate always starts disabled here; UpdateRateState enables it again for a foreign
        // currency when the account changes.
        this.txtRate.Enabled = false;
        this.txtTotalAmount.Properties.ReadOnly = true;
        this.txtTotalOut.Properties.ReadOnly = true;
        this.txtTotalIn.Properties.ReadOnly = true;
        this.memRemark.Properties.ReadOnly = readOnly;

        this.btnRemoveRows.Enabled = !readOnly;
        this.btnSelectSource.Enabled = !readOnly;
        this.txtCurrency.Enabled = false;
        if (this.permissionChecker.HasAccess(StringTable.ains(1115366410), PermissionChecker.AccessLevel.Restricted, false))
        {
            this.btnReference.Enabled = false;
        }
        else
        {
            this.btnReference.Enabled = !readOnly;
        }

        // A stored document keeps its source, period and payment mode: this block locks them in
        // Edit and View, so they can only be chosen while adding.
        if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.View)
        {
            this.lkpSource.Properties.ReadOnly = true;
            this.btnSelectSource.Enabled = false;
            this.dteFrom.Properties.ReadOnly = true;
            this.dteTo.Properties.ReadOnly = true;
            this.cboPaymentMode.Enabled = false;
        }

        // Operators and supervisors never see the reference button, whatever the permission check
        // above decided.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Operator || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Supervisor)
        {
            this.btnReference.Enabled = false;
            this.btnReference.Visible = false;
        }
    }

    /// <summary>
    /// Moves View to Edit and reapplies the buttons, so Save becomes available after any change;
    /// Add, Edit and Idle are left as they are. CalculateTotals also calls it, so code that loads
    /// lines and wants to end in View must set View after loading, as LoadDocument and SaveDocument
    /// do.
    /// </summary>
    private void MarkModified()
    {
        if (this.editMode == ValueConverter.EditMode.View)
        {
            this.editMode = ValueConverter.EditMode.Edit;
            this.ApplyMode();
        }
    }

    /// <summary>
    /// Reloads every open form whose Name equals a StringTable entry, treating each as
    /// RecordBrowserForm5, so lists elsewhere show the saved or deleted document.
    /// </summary>
    private void RefreshBrowsers()
    {
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form f = Application.OpenForms[i];
            if (f.Name.Equals(StringTable.ains(1115482812)))
            {
                ((RecordBrowserForm5)f).ReloadRecords();
            }
        }
    }

    /// <summary>
    /// Takes the next number from cacheStore and sets currentDocNo to the same text, which is the
    /// value SaveDocument compares before queuing BuildUpdateCommand.
    /// </summary>
    private void AssignNextDocNo()
    {
        this.txtDocNo.Text = this.cacheStore.ReadValue();
        this.currentDocNo = this.txtDocNo.Text;
    }

    /// <summary>
    /// Shows the default number and records it as currentDocNo. SaveDocument swaps a number
    /// matching its auto-number entry, trimmed and upper-cased, for AssignNextDocNo's value; a
    /// number the user types instead leaves currentDocNo on the default.
    /// </summary>
    private void SetDefaultDocNo()
    {
        this.txtDocNo.Text = StringTable.ains(1114699045);
        this.currentDocNo = this.txtDocNo.Text;
    }
    #endregion

    #region Calculation

    /// <summary>
    /// Sums the amount column of the bound table into three editors: the signed total, plus
    /// magnitudes split by type code into Out (one code) and In (every other code). With amounts
    /// 400 and -150, where -150 carries the Out code, total is 250, In 400 and Out 150. A null
    /// DataSource leaves all three untouched and skips MarkModified.
    /// </summary>
    private void CalculateTotals()
    {
        decimal amount;
        DataTable dt;
        dt = (DataTable)this.gridDetails.DataSource;
        decimal total = 0m;
        decimal totalIn = 0m;
        decimal totalOut = 0m;
        if (dt == null) return;

        foreach (DataRow dr in dt.Rows)
        {
            amount = ValueConverter.ToDecimal(dr[StringTable.ains(1115367298)]);
            total += amount;
            if (ValueConverter.ToText(dr[StringTable.ains(1115482664)]).Equals(StringTable.ains(1114679517)))
            {
                totalOut += Math.Abs(amount);
            }
            else
            {
                totalIn += Math.Abs(amount);
            }
        }
        this.txtTotalAmount.EditValue = total;
        this.txtTotalIn.EditValue = totalIn;
        this.txtTotalOut.EditValue = totalOut;
        this.MarkModified();
    }
    #endregion

    #region Save Function

    /// <summary>
    /// Validates the form, then builds one RecordWriter3 batch and runs it with a single Execute.
    /// Add inserts the header and lines; Edit updates the header and deletes, updates or inserts
    /// lines. Both also queue notice and journal commands. A failed check returns before any batch
    /// exists. A failed read in the Edit path returns with its partly built batch never executed.
    /// Execute returning 0 counts as success.
    /// </summary>
    private void SaveDocument()
    {
        // Edit rights are checked here only for stored documents; Add rights are checked in
        // btnNew_Click.
        if (this.editMode == ValueConverter.EditMode.Edit && !this.permissionChecker.CheckPermission(StringTable.ains(1115482774), PermissionChecker.AccessLevel.Edit, true, out this.authorizationNote))
            return;

        AccessChecker4 accessCheck = new AccessChecker4(ConfigValues.Session, true);
        // The save stops when IsModuleOpen returns false for the header table and this document
        // type.
        if (!accessCheck.IsModuleOpen(this.masterTableName, StringTable.ains(1114684745), StringTable.ains(1114687429), this.documentType))
            return;

        RecordWriter3 writer = null;
        string message = string.Empty;

        int num = -1;
        string refDocNo = string.Empty;
        string typeCode = string.Empty;
        string source = string.Empty;
        string paymentMode;
        string error = string.Empty;
        string rowKey;

        // The payment mode is later compared by its displayed text, while the header stores the
        // code that MapOptionCode gives for its EditValue.
        paymentMode = Convert.ToString(this.cboPaymentMode.Text);
        string docNo = this.txtDocNo.Text.Trim();

        // A document date refused by ValidateStartDate ends the save here.
        if (!UiHelper.ValidateStartDate(this.dteDocDate.DateTime, true, out error))
        {
            return;
        }

        // Each check below shows its message, focuses an editor where there is one, and returns.
        // They run in this order: number, date, source, account, lines, then the In total.
        if (this.txtDocNo.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114699216);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.txtDocNo.Focus();
            this.txtDocNo.EditValue = docNo;
            return;
        }

        if (this.dteDocDate.EditValue == null)
        {
            message = StringTable.ains(1114699253);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.dteDocDate.Focus();
            return;
        }

        if (this.lkpSource.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1115366436);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.lkpSource.Focus();
            return;
        }
        if (this.lkpAccount.EditValue.ToString().Equals(string.Empty))
        {
            message = StringTable.ains(1114645526);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.lkpAccount.Focus();
            return;
        }
        if (this.lkpAccount.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114698445);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.txtCurrency.Focus();
            return;
        }

        // The grid must hold at least one line; a null DataSource and an empty table get the same
        // message.
        DataTable dt;
        dt = (DataTable)this.gridDetails.DataSource;
        if (dt == null)
        {
            message = StringTable.ains(1115366635);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        if (dt.Rows.Count == 0)
        {
            message = StringTable.ains(1115366635);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        // A positive In total is required, so a document whose lines all carry the Out type code,
        // or all have zero amounts, can't be saved.
        if (Convert.ToDecimal(this.txtTotalIn.EditValue) <= 0m)
        {
            message = StringTable.ains(1115482790);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        string sourceCode = this.lkpSource.EditValue.ToString();
        // Adding always checks the source's status. Editing checks it only when a non-empty source
        // differs from originalSource, so a stored document can keep its source even if that check
        // would now fail.
        bool checkSource = this.editMode != ValueConverter.EditMode.Edit || (sourceCode != string.Empty && this.originalSource != sourceCode);
        if (checkSource && !this.appData.IsStatusPositive(sourceCode))
        {
            message = StringTable.ains(1115386492) + sourceCode + StringTable.ains(1115372361);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        // Starting values only: each branch below replaces all three dates before writing them.
        DateTime docDate = DateTime.Now;

        DateTime fromDate = DateTime.Now;

        DateTime toDate = DateTime.Now;
        int count = 0;
        // Progress is set to 10 after validation and 20 after the header command; UpdateProgress
        // is then called per line, and success ends at 100.
        ValueConverter.SetProgress(10);

        DataTable existingRows;

        if (this.editMode == ValueConverter.EditMode.Add)
        {
            // A number equal to the auto-number entry, compared trimmed and upper-cased, is
            // swapped for the next number from cacheStore before the duplicate checks run.
            if (this.txtDocNo.Text.Trim().ToUpper() == StringTable.ains(1114698587))
            {
                this.AssignNextDocNo();
                docNo = this.txtDocNo.Text.Trim();
            }
            // A new number is refused if either the header table or the archive table already has
            // it; RecordExists returning 1 means found.
            num = this.queryRunner.RecordExists(this.masterTableName, StringTable.ains(1114679816), (object)docNo);
            if (num == 1)
            {
                message = string.Format(StringTable.ains(1114698582), docNo);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDocNo.Focus();
                return;
            }

            num = this.queryRunner.RecordExists(this.archiveTableName, StringTable.ains(1114679816), (object)docNo);
            if (num == 1)
            {
                message = string.Format(StringTable.ains(1114698582), docNo);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDocNo.Focus();
                return;
            }

            // An editable date keeps the chosen day but takes the current clock time, so a chosen
            // day with the clock at 14:05:09 is saved as that day at 14:05:09. A locked date uses
            // the database clock instead.
            if (!this.dteDocDate.Properties.ReadOnly)
            {
                DateTime picked = this.dteDocDate.DateTime;
                DateTime now = DateTime.Now;
                docDate = new DateTime(picked.Year, picked.Month, picked.Day, now.Hour, now.Minute, now.Second);
            }
            else
            {
                docDate = this.priceCalculator.GetDatabaseTime();
            }

            // Rebuilding from the parts drops the milliseconds, so the default period end of
            // 23:59:59.999 is saved as 23:59:59.
            fromDate = this.dteFrom.DateTime;
            fromDate = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day, fromDate.Hour, fromDate.Minute, fromDate.Second);

            toDate = this.dteTo.DateTime;
            toDate = new DateTime(toDate.Year, toDate.Month, toDate.Day, toDate.Hour, toDate.Minute, toDate.Second);

            // Every command of this save goes into this one writer; helper methods append to it
            // through their ref parameter.
            writer = new RecordWriter3();
            writer.Begin(RecordWriter3.BatchAction.Insert, this.masterTableName);
            writer.SetValue(StringTable.ains(1114679816), docNo);
            writer.SetValue(StringTable.ains(1114698511), this.txtTerminal.EditValue);
            writer.SetValue(StringTable.ains(1114686090), docDate);
            writer.SetValue(StringTable.ains(1114682231), this.documentType);
            writer.SetValue(StringTable.ains(1114698741), this.lkpSource.EditValue);
            writer.SetValue(StringTable.ains(1114681173), this.txtCurrency.EditValue);
            writer.SetValue(StringTable.ains(1114698528), this.txtRate.EditValue);
            writer.SetValue(StringTable.ains(1115366776), this.txtTotalAmount.EditValue);
            writer.SetValue(StringTable.ains(1115366761), this.lkpAccount.EditValue);
            writer.SetValue(StringTable.ains(1115366681), UiHelper.MapOptionCode(this.cboPaymentMode.EditValue.ToString()));
            writer.SetValue(StringTable.ains(1114752562), this.txtPaymentRef.Text);
            writer.SetValue(StringTable.ains(1114686122), this.memRemark.EditValue.ToString());
            writer.SetValue(StringTable.ains(1114698696), this.txtStation.EditValue);
            writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
            writer.SetValue(StringTable.ains(1114698692), AppSettings.LoggedInUserId);
            writer.SetValue(StringTable.ains(1114916057), this.chkPost.Checked);
            writer.SetValue(StringTable.ains(1115482981), fromDate);
            writer.SetValue(StringTable.ains(1115482903), toDate);
            writer.SetValue(StringTable.ains(1115482937), this.referenceKey);

            // The authorization field is written only when CheckPermission returned a note.
            if (!string.IsNullOrEmpty(this.authorizationNote))
            {
                writer.SetValue(StringTable.ains(1114698643), this.authorizationNote);
            }

            // Closes the master insert command in the batch. Each ojc(BatchAction, table) opens a
            // command, ojd adds fields, and EndCommand closes it.
            writer.EndCommand();

            ValueConverter.SetProgress(20);
            // Each line's key is the document number followed by the grid row key: document A1
            // with row key K3 gets A1K3.
            foreach (DataRow dr in dt.Rows)
            {
                refDocNo = ValueConverter.ToText(dr[StringTable.ains(1115326810)]);
                typeCode = ValueConverter.ToText(dr[StringTable.ains(1115482664)]);
                source = ValueConverter.ToText(dr[StringTable.ains(1114698741)]);

                string lineKey = docNo + ValueConverter.ToText(dr[StringTable.ains(1114679833)]);

                // This compares the document's In total, not the line, so either every line is
                // written or none is. Save has already required a positive In total.
                if (Convert.ToDecimal(this.txtTotalIn.EditValue) > 0m)
                {
                    writer.Begin(RecordWriter3.BatchAction.Insert, this.detailTableName);
                    writer.SetValue(StringTable.ains(1114679833), lineKey);
                    writer.SetValue(StringTable.ains(1114679816), docNo);
                    writer.SetValue(StringTable.ains(1115326810), refDocNo);
                    writer.SetValue(StringTable.ains(1114682231), typeCode);
                    writer.SetValue(StringTable.ains(1114681173), ValueConverter.ToText(dr[StringTable.ains(1114681173)]));
                    writer.SetValue(StringTable.ains(1115367316), ValueConverter.ToDecimal(dr[StringTable.ains(1115367316)]));
                    writer.SetValue(StringTable.ains(1115367298), ValueConverter.ToDecimal(dr[StringTable.ains(1115367298)]));
                    writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
                    writer.SetValue(StringTable.ains(1114698741), source);
                    writer.EndCommand();

                    // A notice with true is queued right after each inserted line, and count feeds
                    // the progress update.
                    this.reportService.WriteNoticeReport(refDocNo, typeCode, source, true, ref writer);
                    count++;
                    ValueConverter.UpdateProgress(dt.Rows.Count, count, 20, 80);
                }
            }
            // Transfer lines for the whole total are queued unless the payment mode text equals a
            // StringTable entry. In the Edit path that same entry allows posting through
            // PostJournalEntries instead.
            if (paymentMode != StringTable.ains(1114679437))
            {
                this.journalWriter.WriteTransferLines(docNo, docDate, string.Empty, this.lkpAccount.EditValue.ToString(), this.referenceKey, Convert.ToDecimal(this.txtTotalAmount.EditValue), 0m, this.memRemark.Text, Convert.ToString(this.txtTerminal.EditValue), JournalWriter3.SettingKeyTwo, StringTable.ains(1114674946), ref writer);
            }
            // When the saved number differs from currentDocNo, as after a number typed over the
            // default, cacheStore adds an update for the old and new numbers to the same batch.
            if (!this.currentDocNo.Equals(docNo))
            {
                this.cacheStore.BuildUpdateCommand(this.currentDocNo, docNo, ref writer);
            }

            // Execute runs the whole batch and returns 0 on success, filling error otherwise; the
            // writer is dropped in both cases.
            num = writer.Execute(out error);
            writer = null;

            // After success the lines are read back from the database, so every row returns with
            // the loaded status and its stored key. View is set only after LoadDetails, because
            // its CalculateTotals runs MarkModified first.
            if (num == 0)
            {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.DocumentEntry, this.documentType, StringTable.ains(1115482912), string.Empty, docNo, NoOpHelper.AuditSource.Add, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, this.authorizationNote);

                // For approvers the change is recorded through SessionStateHolder, with the new
                // number given as both new and old.
                if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Approver)
                {
                    SessionStateHolder approval = new SessionStateHolder(ConfigValues.Session);
                    approval.RecordChange(this.documentType, this.editMode, docNo, docNo);
                }

                this.currentDocNo = docNo;
                this.LoadDetails(docNo);
                message = string.Format(StringTable.ains(1114697822), docNo);
                string warning = this.appData.BuildYearWarning(docDate);
                if (warning != string.Empty)
                {
                    message += warning;
                }
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.editMode = ValueConverter.EditMode.View;
                this.ApplyMode();
                this.RefreshBrowsers();
                ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                ValueConverter.SetProgress(100);
                return;
            }
            // A result of -2 sets editMode to Edit before the failure message; any other failure
            // keeps Add.
            if (num == -2)
            {
                this.editMode = ValueConverter.EditMode.Edit;
            }
            message = string.Format(StringTable.ains(1115366870), docNo);

            ErrorReporter.Show(message, error);
            return;
        }

        // Updates a stored document. The approval request comes first, and a Rejected result ends
        // the save with nothing queued.
        if (this.editMode == ValueConverter.EditMode.Edit)
        {
            SessionStateHolder approval = new SessionStateHolder(ConfigValues.Session);

            if (approval.RequestApproval(this, this.documentType, this.editMode, this.currentDocNo) == SessionStateHolder.ApprovalResult.Rejected)
            {
                return;
            }

            // A stored document can't be saved under the auto-number entry.
            if (this.txtDocNo.Text.Trim().ToUpper() == StringTable.ains(1114698587))
            {
                message = string.Format(StringTable.ains(1114697783), docNo);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtDocNo.Focus();
                return;
            }
            // The stored number must still exist; if it is gone, the form drops to Idle and
            // ApplyMode clears it.
            num = this.queryRunner.RecordExists(this.masterTableName, StringTable.ains(1114679816), (object)this.currentDocNo);
            if (num == 0)
            {
                message = string.Format(StringTable.ains(1114697974), this.currentDocNo);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.editMode = ValueConverter.EditMode.Idle;
                this.ApplyMode();
                return;
            }

            // A rename is checked against both tables like a new number; keeping the number skips
            // these reads.
            if (!docNo.Equals(this.currentDocNo))
            {
                num = this.queryRunner.RecordExists(this.masterTableName, StringTable.ains(1114679816), (object)docNo);
                if (num == 1)
                {
                    message = string.Format(StringTable.ains(1114698582), docNo);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtDocNo.Focus();
                    return;
                }
                num = this.queryRunner.RecordExists(this.archiveTableName, StringTable.ains(1114679816), (object)docNo);
                if (num == 1)
                {
                    message = string.Format(StringTable.ains(1114698582), docNo);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtDocNo.Focus();
                    return;
                }
            }

            // Unlike Add, the edited date keeps its own time of day and only loses its
            // milliseconds.
            docDate = this.dteDocDate.DateTime;
            docDate = new DateTime(docDate.Year, docDate.Month, docDate.Day, docDate.Hour, docDate.Minute, docDate.Second);

            fromDate = this.dteFrom.DateTime;
            fromDate = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day, fromDate.Hour, fromDate.Minute, fromDate.Second);

            toDate = this.dteTo.DateTime;
            toDate = new DateTime(toDate.Year, toDate.Month, toDate.Day, toDate.Hour, toDate.Minute, toDate.Second);

            writer = new RecordWriter3();
            // The header update selects by currentDocNo and sets the number field to docNo, so a
            // rename changes the header within the same command.
            writer.Begin(RecordWriter3.BatchAction.Update, this.masterTableName);
            writer.SetValue(StringTable.ains(1114679816), docNo);
            writer.SetValue(StringTable.ains(1114698511), this.txtTerminal.EditValue);
            writer.SetValue(StringTable.ains(1114686090), docDate);
            writer.SetValue(StringTable.ains(1114682231), this.documentType);
            writer.SetValue(StringTable.ains(1114698741), this.lkpSource.EditValue);
            writer.SetValue(StringTable.ains(1114681173), this.txtCurrency.EditValue);
            writer.SetValue(StringTable.ains(1114698528), this.txtRate.EditValue);
            writer.SetValue(StringTable.ains(1115366776), this.txtTotalAmount.EditValue);
            writer.SetValue(StringTable.ains(1115366761), this.lkpAccount.EditValue);
            writer.SetValue(StringTable.ains(1115366681), UiHelper.MapOptionCode(this.cboPaymentMode.EditValue.ToString()));
            writer.SetValue(StringTable.ains(1114752562), this.txtPaymentRef.Text);
            writer.SetValue(StringTable.ains(1114686122), this.memRemark.EditValue.ToString());
            writer.SetValue(StringTable.ains(1114698111), this.txtStation.EditValue);
            writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
            writer.SetValue(StringTable.ains(1114916057), this.chkPost.Checked);
            writer.SetValue(StringTable.ains(1115482981), fromDate);
            writer.SetValue(StringTable.ains(1115482903), toDate);
            writer.SetValue(StringTable.ains(1115482937), this.referenceKey);
            if (!string.IsNullOrEmpty(this.authorizationNote))
            {
                writer.SetValue(StringTable.ains(1114698643), this.authorizationNote);
            }
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), (object)this.currentDocNo, string.Empty);
            writer.EndCommand();

            ValueConverter.SetProgress(20);

            // Reads the stored lines of the current number. A failed read returns before Execute,
            // so none of the commands queued so far reach the database.
            this.queryRunner.SetSql(StringTable.ains(1114673202) + this.detailTableName + StringTable.ains(1114642255));
            this.queryRunner.AddParameter(StringTable.ains(1114698231), (object)this.currentDocNo);
            existingRows = null;
            if (this.queryRunner.Query(this.detailTableName, ref existingRows, true) > 0)
            {
                return;
            }

            count = 0;

            if (existingRows != null)
            {
                // Stored lines whose row key is no longer in the grid are the ones removed from
                // it. Each gets a reversing notice (false) and a delete by row key.
                foreach (DataRow dr in existingRows.Rows)
                {
                    rowKey = ValueConverter.ToText(dr[StringTable.ains(1114679833)]);
                    if (ValueConverter.FindRowIndex(dt, StringTable.ains(1114679833), rowKey) == -1)
                    {
                        ValueConverter.FindRow(existingRows, StringTable.ains(1114679833), rowKey);
                        refDocNo = ValueConverter.ToText(dr[StringTable.ains(1115326810)]);
                        // Stored type values are already codes, so they are passed as they are,
                        // like the code column used for new lines.
                        typeCode = ValueConverter.ToText(dr[StringTable.ains(1114682231)]);
                        source = ValueConverter.ToText(dr[StringTable.ains(1114698741)]);
                        this.reportService.WriteNoticeReport(refDocNo, typeCode, source, false, ref writer);
                        writer.Begin(RecordWriter3.BatchAction.Delete, this.detailTableName);
                        writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), (object)rowKey, string.Empty);
                        writer.EndCommand();
                        count++;
                        ValueConverter.UpdateProgress(dt.Rows.Count, count, 20, 20);
                    }
                }
            }
            // A renamed document moves its remaining stored lines to the new number.
            if (!docNo.Equals(this.currentDocNo))
            {
                writer.Begin(RecordWriter3.BatchAction.Update, this.detailTableName);
                writer.SetValue(StringTable.ains(1114679816), docNo);
                writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), (object)this.currentDocNo, string.Empty);
                writer.EndCommand();
            }
            count = 0;
            // Only lines whose status changed are written. Rows with the changed status that
            // CellValueChanged sets are updated by row key. Rows with the insert status, which
            // CellValueChanged leaves alone, are inserted like new lines. Rows still holding
            // LoadDetails' loaded status write nothing.
            foreach (DataRow dr in dt.Rows)
            {
                rowKey = ValueConverter.ToText(dr[StringTable.ains(1114679833)]);
                if (ValueConverter.ToText(dr[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642200)))
                {
                    writer.Begin(RecordWriter3.BatchAction.Update, this.detailTableName);

                    typeCode = ValueConverter.ToText(dr[StringTable.ains(1115482664)]);

                    writer.SetValue(StringTable.ains(1114679833), ValueConverter.ToText(dr[StringTable.ains(1114679833)]));
                    writer.SetValue(StringTable.ains(1114679816), docNo);
                    writer.SetValue(StringTable.ains(1115326810), ValueConverter.ToText(dr[StringTable.ains(1115326810)]));
                    writer.SetValue(StringTable.ains(1114682231), typeCode);
                    writer.SetValue(StringTable.ains(1114681173), ValueConverter.ToText(dr[StringTable.ains(1114681173)]));
                    writer.SetValue(StringTable.ains(1115367316), ValueConverter.ToDecimal(dr[StringTable.ains(1115367316)]));
                    writer.SetValue(StringTable.ains(1115367298), ValueConverter.ToDecimal(dr[StringTable.ains(1115367298)]));
                    writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
                    writer.SetValue(StringTable.ains(1114698741), ValueConverter.ToText(dr[StringTable.ains(1114698741)]));
                    writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), (object)rowKey, string.Empty);
                    writer.EndCommand();

                    // The notice for an updated line uses the stored reference number and type
                    // code, taken from the existingRows row that has the same row key.
                    DataRow existing = ValueConverter.FindRow(existingRows, StringTable.ains(1114679833), rowKey);
                    refDocNo = ValueConverter.ToText(existing[StringTable.ains(1115326810)]);
                    typeCode = ValueConverter.ToText(existing[StringTable.ains(1114682231)]);
                    source = ValueConverter.ToText(dr[StringTable.ains(1114698741)]);
                    this.reportService.WriteNoticeReport(refDocNo, typeCode, source, true, ref writer);
                }
                else if (ValueConverter.ToText(dr[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
                {
                    refDocNo = ValueConverter.ToText(dr[StringTable.ains(1115326810)]);
                    typeCode = ValueConverter.ToText(dr[StringTable.ains(1115482664)]);
                    source = ValueConverter.ToText(dr[StringTable.ains(1114698741)]);

                    // New lines get the same key form as in Add: document number followed by the
                    // row key.
                    string lineKey = docNo + ValueConverter.ToText(dr[StringTable.ains(1114679833)]);

                    if (Convert.ToDecimal(this.txtTotalIn.EditValue) > 0m)
                    {
                        writer.Begin(RecordWriter3.BatchAction.Insert, this.detailTableName);

                        writer.SetValue(StringTable.ains(1114679833), lineKey);
                        writer.SetValue(StringTable.ains(1114679816), docNo);
                        writer.SetValue(StringTable.ains(1115326810), ValueConverter.ToText(dr[StringTable.ains(1115326810)]));
                        writer.SetValue(StringTable.ains(1114682231), typeCode);
                        writer.SetValue(StringTable.ains(1114681173), ValueConverter.ToText(dr[StringTable.ains(1114681173)]));
                        writer.SetValue(StringTable.ains(1115367316), ValueConverter.ToDecimal(dr[StringTable.ains(1115367316)]));
                        writer.SetValue(StringTable.ains(1115367298), ValueConverter.ToDecimal(dr[StringTable.ains(1115367298)]));
                        writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
                        writer.SetValue(StringTable.ains(1114698741), ValueConverter.ToText(dr[StringTable.ains(1114698741)]));
                        writer.EndCommand();

                        this.reportService.WriteNoticeReport(refDocNo, typeCode, source, true, ref writer);
                    }
                }
                count++;
                ValueConverter.UpdateProgress(dt.Rows.Count, count, 20, 80);
            }

            // Journal header commands for the stored number are queued before any new transfer
            // lines, as DeleteDocument also starts its batch with this call.
            this.journalWriter.WriteHeader(this.currentDocNo, ref writer);

            if (paymentMode != StringTable.ains(1114679437))
            {
                this.journalWriter.WriteTransferLines(docNo, docDate, string.Empty, this.lkpAccount.EditValue.ToString(), this.referenceKey, Convert.ToDecimal(this.txtTotalAmount.EditValue), 0m, this.memRemark.Text, Convert.ToString(this.txtTerminal.EditValue), JournalWriter3.SettingKeyTwo, StringTable.ains(1114674946), ref writer);
            }
            // Posting through PostJournalEntries runs only for that payment mode with chkPost
            // checked. UpdatePaymentMode forces chkPost on and read-only for one mode code, and
            // unchecks it for the others.
            if (paymentMode.Equals(StringTable.ains(1114679437)) && this.chkPost.Checked)
            {
                this.PostJournalEntries(this.currentDocNo, this.memRemark.Text, ref writer);
            }
            existingRows = null;
            // A rename also queues the cacheStore update inside the same batch.
            if (!this.currentDocNo.Equals(docNo))
            {
                this.cacheStore.BuildUpdateCommand(this.currentDocNo, docNo, ref writer);
            }
            num = writer.Execute(out error);
            writer = null;
            if (num == 0)
            {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.DocumentEntry, this.documentType, StringTable.ains(1115483077), string.Empty, docNo, NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, this.authorizationNote);

                if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Approver)
                {
                    // The approver record gets the new number and the old one, still held in
                    // currentDocNo until the next line replaces it.
                    approval.RecordChange(this.documentType, this.editMode, docNo, this.currentDocNo);
                }

                // currentDocNo takes the saved number only after success; a failed save keeps the
                // old number for the next try.
                this.currentDocNo = docNo;
                this.LoadDetails(docNo);
                message = string.Format(StringTable.ains(1114697822), docNo);

                string warning = this.appData.BuildYearWarning(docDate);

                if (warning != string.Empty)
                {
                    message += warning;
                }

                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.editMode = ValueConverter.EditMode.View;
                this.ApplyMode();
                this.RefreshBrowsers();
                ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                ValueConverter.SetProgress(100);
                return;
            }

            message = string.Format(StringTable.ains(1115366870), docNo);

            ErrorReporter.Show(message, error);
        }
    }

    /// <summary>
    /// Queues one transfer per row that the read on docNo returns, each with that row's account,
    /// amount, source and date. ToDateTime also receives the document date shown on the form. A
    /// failed read queues nothing. The posting prefix is looked up again for every row.
    /// </summary>
    private void PostJournalEntries(string docNo, string remark, ref RecordWriter3 writer)
    {
        this.queryRunner.SetSql(StringTable.ains(1115483032));
        this.queryRunner.AddParameter(StringTable.ains(1114735336), (object)docNo);

        DateTime entryDate;
        DataTable dt = null;

        if (this.queryRunner.Query(this.detailTableName, ref dt, true) > 0)
            return;

        decimal amount = 0m;
        string source = string.Empty;
        string account = string.Empty;

        foreach (DataRow dr in dt.Rows)
        {
            string prefix = this.journalWriter.FindIisValue(StringTable.ains(1114691240));
            account = ValueConverter.ToText(dr[StringTable.ains(1114915942)]);
            amount = ValueConverter.ToDecimal(dr[StringTable.ains(1114915844)]);
            source = ValueConverter.ToText(dr[StringTable.ains(1114749296)]);
            entryDate = ValueConverter.ToDateTime(dr[StringTable.ains(1115365459)], this.dteDocDate.DateTime);
            this.journalWriter.WriteTransferLines(docNo, entryDate, string.Empty, account, prefix, amount, 0m, remark, source, JournalWriter3.SettingKeyTwo, StringTable.ains(1114674946), ref writer);
        }
    }
    #endregion

    #region Search Docket
    /// <summary>
    /// Fills the header from the first row read for docNo, then the lines through LoadDetails, and
    /// ends in View. A failed read or no rows leaves the reset form in Edit, with the constructor's
    /// number still in currentDocNo.
    /// </summary>
    private void LoadDocument(string docNo)
    {
        this.queryRunner.SetSql(StringTable.ains(1115482457));
        this.queryRunner.AddParameter(StringTable.ains(1114698231), (object)docNo);
        DataTable dt = null;
        if (this.queryRunner.Query(this.detailTableName, ref dt, true) > 0)
        {
            return;
        }
        if (dt != null && dt.Rows.Count > 0)
        {
            this.txtDocNo.EditValue = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1114679816)]);
            this.txtTerminal.EditValue = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1114698511)]);
            this.dteDocDate.EditValue = ValueConverter.FromDbNull(dt.Rows[0][StringTable.ains(1114686090)]);
            // originalSource keeps the loaded source so that SaveDocument can tell whether it was
            // changed.
            this.originalSource = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1114698741)]);
            // Setting the source fires lkpSource_EditValueChanged, but formShown is false during
            // Load, so no source lines are read.
            this.lkpSource.EditValue = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1114698741)]);
            this.txtTotalAmount.EditValue = ValueConverter.ToDecimal(dt.Rows[0][StringTable.ains(1115366776)]);
            this.lkpAccount.EditValue = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1115366761)]);
            // The saved currency and rate follow the account, whose change event sets the current ones.
            this.txtCurrency.EditValue = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1114681173)]);
            this.txtRate.EditValue = ValueConverter.ToDecimal(dt.Rows[0][StringTable.ains(1114698528)]);
            // Setting the payment mode can run UpdatePaymentMode through SelectedIndexChanged,
            // which overwrites chkPost; the stored posting flag is assigned afterwards so it wins.
            this.cboPaymentMode.EditValue = UiHelper.MapOptionLabel(ValueConverter.ToText(dt.Rows[0][StringTable.ains(1115366681)]));
            this.txtPaymentRef.EditValue = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1114752562)]);
            this.memRemark.EditValue = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1114686122)]);
            this.chkPost.Checked = ValueConverter.ToBool(dt.Rows[0][StringTable.ains(1114916057)]);
            this.dteFrom.EditValue = ValueConverter.FromDbNull(dt.Rows[0][StringTable.ains(1115482981)]);
            this.dteTo.EditValue = ValueConverter.FromDbNull(dt.Rows[0][StringTable.ains(1115482903)]);
            // The stored reference key replaces the default that ResetForm took from
            // journalWriter.
            this.referenceKey = ValueConverter.ToText(dt.Rows[0][StringTable.ains(1115482937)]);

            this.currentDocNo = docNo;
            this.LoadDetails(docNo);
            this.editMode = ValueConverter.EditMode.View;
            this.ApplyMode();
            this.viewDetails_SelectionChanged(null, null);
        }
    }
    #endregion

    #region Grid Function
    /// <summary>
    /// Rebuilds detailRows from the stored lines of docNo and binds it. A failed read returns
    /// before CreateDetailTable, leaving the grid unchanged. Each row keeps its stored key and gets
    /// the loaded status, the type's display name next to its raw code, and an original amount
    /// equal to the stored amount, so later deductions subtract from the saved amount. Deduction
    /// and adjustment start empty.
    /// </summary>
    private void LoadDetails(string docNo)
    {
        DataRow dr;
        int num;
        DataTable dt;

        string sql;
        sql = StringTable.ains(1115482386);
        sql += StringTable.ains(1115482596);
        sql += StringTable.ains(1115485798);

        this.queryRunner.SetSql(sql);
        this.queryRunner.AddParameter(StringTable.ains(1114698231), (object)docNo);
        dt = null;
        if (this.queryRunner.Query(this.detailTableName, ref dt, true) > 0)
        {
            return;
        }
        this.CreateDetailTable();
        if (dt != null)
        {
            for (num = 0; num < dt.Rows.Count; num++)
            {
                dr = this.detailRows.NewRow();
                dr[StringTable.ains(1114679833)] = ValueConverter.ToText(dt.Rows[num][StringTable.ains(1114679833)]);
                dr[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                dr[StringTable.ains(1115326810)] = ValueConverter.ToText(dt.Rows[num][StringTable.ains(1115326810)]);
                dr[StringTable.ains(1114686090)] = ValueConverter.FromDbNull(dt.Rows[num][StringTable.ains(1114686090)]);
                dr[StringTable.ains(1114682231)] = UiHelper.MapCodeToName(ValueConverter.ToText(dt.Rows[num][StringTable.ains(1114682231)]));
                dr[StringTable.ains(1115482664)] = ValueConverter.ToText(dt.Rows[num][StringTable.ains(1114682231)]);
                dr[StringTable.ains(1114681173)] = ValueConverter.ToText(dt.Rows[num][StringTable.ains(1114681173)]);
                dr[StringTable.ains(1115367316)] = ValueConverter.ToDecimal(dt.Rows[num][StringTable.ains(1115367316)]);
                dr[StringTable.ains(1115367298)] = ValueConverter.ToDecimal(dt.Rows[num][StringTable.ains(1115367298)]);
                dr[StringTable.ains(1114914940)] = ValueConverter.ToDecimal(dt.Rows[num][StringTable.ains(1115367298)]);
                dr[StringTable.ains(1114698741)] = ValueConverter.ToText(dt.Rows[num][StringTable.ains(1114698741)]);
                this.detailRows.Rows.Add(dr);
            }
        }
        this.gridDetails.DataSource = this.detailRows;
        // The totals are recomputed from the lines, replacing the header total that LoadDocument
        // assigned.
        this.CalculateTotals();
        dt = null;
    }

    /// <summary>
    /// Replaces the grid lines with the records a query returns for sourceCode between the two
    /// pickers' dates. The grid is emptied before the query, so a failed read or a null result
    /// leaves no lines and keeps the previous totals, since CalculateTotals is skipped.
    /// </summary>
    private void LoadSourceRecords(string sourceCode)
    {
        DataRow dr;
        int num;
        DataTable dt;
        string typeCode;
        decimal amount = 0m;
        string sql = string.Empty;
        string refDocNo = string.Empty;
        string rowKey = string.Empty;
        decimal rate = 0m;

        this.lineCounter = 0;
        this.detailRows.Rows.Clear();
        this.gridDetails.DataSource = null;
        this.periodStart = this.dteFrom.DateTime;
        this.periodEnd = this.dteTo.DateTime;

        sql += StringTable.ains(1115485729);
        this.queryRunner.SetSql(sql);
        this.queryRunner.AddParameter(StringTable.ains(1114637786), (object)sourceCode);
        this.queryRunner.AddParameter(StringTable.ains(1114687450), (object)this.periodStart);
        this.queryRunner.AddParameter(StringTable.ains(1114683844), (object)this.periodEnd);
        dt = null;
        if (this.queryRunner.Query(StringTable.ains(1114912994), ref dt, true) > 0)
        {
            return;
        }
        if (dt != null)
        {
            for (num = 0; num < dt.Rows.Count; num++)
            {
                this.lineCounter++;
                refDocNo = ValueConverter.ToText(dt.Rows[num][StringTable.ains(1114679816)]);
                // Row key: a StringTable entry, the terminal, the reference number, the same entry
                // again, then the line counter. For terminal T1, reference R9 and the third
                // record, the key holds T1R9 and ends in 3. The counter keeps keys distinct when a
                // reference appears twice.
                rowKey = StringTable.ains(1114678098) + this.txtTerminal.Text + refDocNo + StringTable.ains(1114678098) + this.lineCounter.ToString();
                rate = ValueConverter.ToDecimal(dt.Rows[num][StringTable.ains(1115367316)]);
                amount = ValueConverter.ToDecimal(dt.Rows[num][StringTable.ains(1115484289)]);
                typeCode = ValueConverter.ToText(dt.Rows[num][StringTable.ains(1114682231)]);

                dr = this.detailRows.NewRow();
                dr[StringTable.ains(1114679833)] = rowKey;
                dr[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                dr[StringTable.ains(1115326810)] = refDocNo;
                dr[StringTable.ains(1114682231)] = UiHelper.MapCodeToName(typeCode);
                dr[StringTable.ains(1115482664)] = typeCode;
                dr[StringTable.ains(1114686090)] = ValueConverter.FromDbNull(dt.Rows[num][StringTable.ains(1114686090)]);
                dr[StringTable.ains(1114681173)] = ValueConverter.ToText(dt.Rows[num][StringTable.ains(1114681173)]);
                dr[StringTable.ains(1115367316)] = rate;
                // Lines with either of two type codes are stored negative, so 250 becomes -250.
                // CalculateTotals counts the first code into Out by magnitude; the second still
                // lowers the total but counts into In.
                if (typeCode.Equals(StringTable.ains(1114679517)) || typeCode.Equals(StringTable.ains(1115390311)))
                {
                    amount *= -1m;
                }
                dr[StringTable.ains(1115367298)] = amount;
                // The original amount starts equal to the signed amount, and CellValueChanged
                // derives the amount from it when a deduction is entered.
                dr[StringTable.ains(1114914940)] = amount;
                dr[StringTable.ains(1114698741)] = ValueConverter.ToText(dt.Rows[num][StringTable.ains(1115386425)]);
                this.detailRows.Rows.Add(dr);
            }
            this.gridDetails.DataSource = this.detailRows;
            this.CalculateTotals();
        }
    }

    /// <summary>
    /// The rate editor is enabled only for a non-empty currency other than
    /// AppSettings.LocalCurrency.
    /// </summary>
    private void UpdateRateState()
    {
        if (this.txtCurrency.Text.Equals(AppSettings.LocalCurrency))
        {
            this.txtRate.Enabled = false;
            return;
        }
        if (this.txtCurrency.Text.Equals(string.Empty))
        {
            this.txtRate.Enabled = false;
            return;
        }
        this.txtRate.Enabled = true;
    }

    /// <summary>
    /// Deletes the stored document, or in Add mode only clears the form. Stored documents need
    /// Delete rights and approval. confirm false skips the question, as FormClosing uses it. Header
    /// and lines are selected by currentDocNo, while the message and the number store use the
    /// number typed in txtDocNo.
    /// </summary>
    private void DeleteDocument(bool confirm)
    {
        if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.View)
        {
            if (!this.permissionChecker.CheckPermission(StringTable.ains(1115482774), PermissionChecker.AccessLevel.Delete, true, out this.authorizationNote))
            {
                return;
            }
        }
        string docNo;
        RecordWriter3 writer;
        string message = string.Empty;
        docNo = this.currentDocNo;
        string enteredNo = this.txtDocNo.Text.Trim();
        if (confirm)
        {
            // In Idle the message stays empty, but ApplyMode disables the Delete button in that
            // mode.
            if (this.editMode == ValueConverter.EditMode.Add)
            {
                message = string.Format(StringTable.ains(1115369465), enteredNo);
            }
            else if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.View)
            {
                message = string.Format(StringTable.ains(1114827241), enteredNo);
            }
            if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }
        ValueConverter.SetProgress(0);
        if (this.editMode == ValueConverter.EditMode.Add)
        {
            ValueConverter.SetProgress(50);
            // A number other than the auto-number entry is handed to cacheStore through WriteValue
            // before the form goes Idle.
            if (this.txtDocNo.Text.Trim().ToUpper() != StringTable.ains(1114698587))
            {
                this.cacheStore.WriteValue(enteredNo);
            }
            this.editMode = ValueConverter.EditMode.Idle;
            this.ApplyMode();
            ValueConverter.SetProgress(100);
            return;
        }
        if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.View)
        {
            SessionStateHolder approval = new SessionStateHolder(ConfigValues.Session);
            if (approval.RequestApproval(this, this.documentType, ValueConverter.EditMode.Delete, docNo) == SessionStateHolder.ApprovalResult.Rejected)
            {
                return;
            }
            string error = string.Empty;
            writer = new RecordWriter3();
            // The batch starts with the journal header commands, then a reversing notice for every
            // stored line.
            this.journalWriter.WriteHeader(docNo, ref writer);
            this.ReverseNotices(docNo, ref writer);
            // ReverseNotices sets the writer to null when its read fails, and the delete stops
            // here with nothing executed.
            if (writer == null)
            {
                message = string.Format(StringTable.ains(1115244322), docNo);
                ErrorReporter.Show(message, error);
                return;
            }
            ValueConverter.SetProgress(30);
            // The lines are deleted by document number before the header.
            writer.Begin(RecordWriter3.BatchAction.Delete, this.detailTableName);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), (object)docNo, string.Empty);
            writer.EndCommand();
            ValueConverter.SetProgress(60);
            writer.Begin(RecordWriter3.BatchAction.Delete, this.masterTableName);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), (object)docNo, string.Empty);
            writer.EndCommand();
            ValueConverter.SetProgress(100);
            int result = writer.Execute(out error);
            writer = null;
            if (result == 0)
            {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.DocumentEntry, this.documentType, StringTable.ains(1115484350), string.Empty, docNo, NoOpHelper.AuditSource.Delete, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, this.authorizationNote);
                if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Approver)
                {
                    approval.RecordChange(this.documentType, ValueConverter.EditMode.Delete, docNo, string.Empty);
                }
                this.RefreshBrowsers();
                // txtDocNo still holds the typed number here because the Idle reset runs
                // afterwards in ApplyMode.
                if (this.txtDocNo.Text.Trim().ToUpper() != StringTable.ains(1114698587))
                {
                    this.cacheStore.WriteValue(enteredNo);
                }
                this.editMode = ValueConverter.EditMode.Idle;
                this.ApplyMode();
                return;
            }
            message = string.Format(StringTable.ains(1115244322), docNo);
            ErrorReporter.Show(message, error);
        }
    }

    /// <summary>
    /// Queues a reversing notice (false flag) for each stored line of the document. If the read
    /// fails, the writer is cleared so the delete stops; if it returns nothing, nothing is queued.
    /// </summary>
    private void ReverseNotices(string docNo, ref RecordWriter3 writer)
    {
        DataTable dt;
        string sql = string.Empty;
        string refDocNo = string.Empty;
        string typeCode = string.Empty;
        string source = string.Empty;
        sql = StringTable.ains(1114673202) + this.detailTableName + StringTable.ains(1114642255);
        this.queryRunner.SetSql(sql);
        this.queryRunner.AddParameter(StringTable.ains(1114698231), (object)docNo);
        dt = null;
        if (this.queryRunner.Query(this.detailTableName, ref dt, true) > 0)
        {
            writer = null;
            return;
        }
        if (dt == null)
        {
            return;
        }
        foreach (DataRow dr in dt.Rows)
        {
            refDocNo = ValueConverter.ToText(dr[StringTable.ains(1115326810)]);
            typeCode = ValueConverter.ToText(dr[StringTable.ains(1114682231)]);
            source = ValueConverter.ToText(dr[StringTable.ains(1114698741)]);
            this.reportService.WriteNoticeReport(refDocNo, typeCode, source, false, ref writer);
        }
    }

    /// <summary>
    /// For one payment mode code, the payment reference is cleared and disabled, and posting is
    /// forced on and locked. Any other mode enables the reference and unchecks posting, leaving it
    /// editable. The check uses MapOptionCode of the shown text.
    /// </summary>
    private void UpdatePaymentMode()
    {
        if (UiHelper.MapOptionCode(this.cboPaymentMode.Text).Equals(StringTable.ains(1114915949)))
        {
            this.txtPaymentRef.Enabled = false;
            this.txtPaymentRef.EditValue = string.Empty;
            this.chkPost.Checked = true;
            this.chkPost.Properties.ReadOnly = true;
            return;
        }
        this.txtPaymentRef.Enabled = true;
        this.chkPost.Checked = false;
        this.chkPost.Properties.ReadOnly = false;
    }

    #endregion

    #endregion

    #region Form Manipulate

    #region Form Button
    /// <summary>
    /// Hides the progress bar before the save and calls SetActivity after it, whether or not the
    /// save succeeded.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
        ValueConverter.HideProgress();
        this.SaveDocument();
        ValueConverter.SetActivity();
    }

    /// <summary>
    /// Needs Add rights. While a document is being added or edited it only shows a message, so
    /// unsaved work is never dropped here. From View or Idle it resets the form and starts Add with
    /// the default number.
    /// </summary>
    private void btnNew_Click(object sender, EventArgs e)
    {
        if (!this.permissionChecker.CheckPermission(StringTable.ains(1115482774), PermissionChecker.AccessLevel.Add, true, out this.authorizationNote))
        {
            return;
        }
        if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.Add)
        {
            MessageBox.Show(string.Format(StringTable.ains(1114701672), this.txtDocNo.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        // ResetForm runs while editMode still holds the previous mode, so its choice of look for
        // dteDocDate follows that mode.
        this.ResetForm();
        this.editMode = ValueConverter.EditMode.Add;
        this.ApplyMode();
        this.SetDefaultDocNo();
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
        ValueConverter.HideProgress();
        this.DeleteDocument(true);
        ValueConverter.SetActivity();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        base.Close();
    }

    /// <summary>
    /// Removes the first selected grid row after a confirmation that shows its reference number.
    /// Any exception while reading the row, such as no selection, leaves the reference empty, and
    /// nothing is removed. The stored line is deleted only on save, when SaveDocument no longer
    /// finds its row key in the grid.
    /// </summary>
    private void RemoveCurrentRow(object sender, EventArgs e)
    {
        int num = -1;
        string refDocNo = string.Empty;
        try
        {
            num = this.viewDetails.GetSelectedRows()[0];
            this.viewDetails.GetRowCellValue(num, StringTable.ains(1114679833)).ToString();
            refDocNo = this.viewDetails.GetRowCellValue(num, StringTable.ains(1115326810)).ToString();
        }
        catch (Exception)
        {
        }
        if (refDocNo.Equals(string.Empty)) return;
        if (MessageBox.Show(string.Format(StringTable.ains(1115369376), refDocNo), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            this.viewDetails.DeleteRow(num);
            this.CalculateTotals();
        }
    }

    /// <summary>
    /// Removes all selected rows after one confirmation; with no selection it only shows a message.
    /// CalculateTotals then updates the totals and the mode.
    /// </summary>
    private void btnRemoveRows_Click(object sender, EventArgs e)
    {
        if (this.viewDetails.GetSelectedRows().Length == 0)
        {
            MessageBox.Show(StringTable.ains(1114794714), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (MessageBox.Show(string.Format(StringTable.ains(1114844951), new object[0]), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            return;
        }
        this.viewDetails.DeleteSelectedRows();
        this.CalculateTotals();
    }

    #endregion

    #region Form Event

    private void viewDetails_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
    }

    /// <summary>
    /// Reacts to grid edits. An adjustment edit only marks the row as changed. A deduction edit
    /// sets amount to original minus the deduction's magnitude, so original 500 with deduction 40
    /// or -40 gives 460. Rows holding the insert status keep it, so SaveDocument still inserts
    /// them. Every cell change recalculates the totals.
    /// </summary>
    private void viewDetails_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        object value = e.Value;
        decimal deduction = 0m;
        decimal lineAmt = 0m;
        string status = string.Empty;
        try
        {
            // Any exception while reading the status leaves it empty, which counts as not the
            // insert status.
            status = this.viewDetails.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (Exception)
        {
        }
        if (e.Column.FieldName.Equals(StringTable.ains(1114914846)))
        {
            if (!status.Equals(StringTable.ains(1114642196)))
            {
                this.viewDetails.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114914924)))
        {
            decimal original = Convert.ToDecimal(this.viewDetails.GetRowCellValue(e.RowHandle, StringTable.ains(1114914940)));
            deduction = Math.Abs(Convert.ToDecimal(value));
            lineAmt = original - deduction;
            this.viewDetails.SetRowCellValue(e.RowHandle, StringTable.ains(1115367298), lineAmt);
            if (!status.Equals(StringTable.ains(1114642196)))
            {
                this.viewDetails.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
            }
        }

        this.CalculateTotals();
    }

    /// <summary>
    /// Stores deduction and adjustment as magnitudes when a row is validated, so -40 becomes 40;
    /// the amount was already derived from the magnitude in CellValueChanged.
    /// </summary>
    private void viewDetails_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        decimal adjustment = ValueConverter.ToDecimal(this.viewDetails.GetRowCellValue(e.RowHandle, StringTable.ains(1114914846)));
        decimal deduction = ValueConverter.ToDecimal(this.viewDetails.GetRowCellValue(e.RowHandle, StringTable.ains(1114914924)));
        adjustment = Math.Abs(adjustment);
        deduction = Math.Abs(deduction);
        this.viewDetails.SetRowCellValue(e.RowHandle, StringTable.ains(1114914846), adjustment);
        this.viewDetails.SetRowCellValue(e.RowHandle, StringTable.ains(1114914924), deduction);
    }

    /// <summary>
    /// Writes the local time, in a StringTable format, to the clock box.
    /// </summary>
    private void clockTimer_Tick(object sender, EventArgs e)
    {
        this.txtClock.Text = DateTime.Now.ToString(StringTable.ains(1114701816));
    }

    /// <summary>
    /// Asks about unsaved work when closing in Add or Edit. Yes saves and cancels the close, so the
    /// form stays open to show the result; Cancel keeps it open. No in Add clears through
    /// DeleteDocument(false), and No in Edit closes without saving.
    /// </summary>
    private void DocumentEntryForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.Add)
        {
            DialogResult dr = MessageBox.Show(string.Format(StringTable.ains(1114701815), this.txtDocNo.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                this.SaveDocument();
                e.Cancel = true;
                return;
            }
            if (dr == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            if (dr == DialogResult.No && this.editMode == ValueConverter.EditMode.Add)
            {
                this.DeleteDocument(false);
            }
        }
        ValueConverter.ShowStatus(UiHelper.EmptyText);
    }

    /// <summary>
    /// Prints currentDocNo, the stored number, not any unsaved number in txtDocNo.
    /// </summary>
    private void btnPrint_Click(object sender, EventArgs e)
    {
        ReportDialog reportDialog = new ReportDialog(this.currentDocNo, this.documentType);
        reportDialog.SetFileName(StringTable.ains(1115484488));
        reportDialog.ShowDialog();
    }

    private void txtDocNo_EditValueChanged(object sender, EventArgs e)
    {
        this.MarkModified();
    }

    private void dteDocDate_EditValueChanged(object sender, EventArgs e)
    {
        this.MarkModified();
    }

    /// <summary>
    /// After Shown, a new source reloads the lines for that source and the current period.
    /// </summary>
    private void lkpSource_EditValueChanged(object sender, EventArgs e)
    {
        this.MarkModified();
        if (this.formShown)
        {
            this.LoadSourceRecords(this.lkpSource.EditValue.ToString());
        }
    }

    /// <summary>
    /// Keeps the rate non-negative, so -1.25 becomes 1.25.
    /// </summary>
    private void txtRate_EditValueChanged(object sender, EventArgs e)
    {
        this.txtRate.EditValue = Math.Abs(Convert.ToDecimal(this.txtRate.EditValue));
        this.CalculateTotals();
        this.MarkModified();
    }

    private void memRemark_EditValueChanged(object sender, EventArgs e)
    {
        this.MarkModified();
    }

    /// <summary>
    /// KeyPreview is set, so the form sees keys before the focused control. Enter is turned into
    /// another key stroke through SendKeys. The function keys call the button handlers only while
    /// those buttons are enabled.
    /// </summary>
    private void DocumentEntryForm_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringTable.ains(1114684991));
        }

        switch (e.KeyCode)
        {
            case Keys.F9:
                if (this.btnNew.Enabled)
                {
                    this.btnNew_Click(null, null);
                }
                break;
            case Keys.F11:
                // F11 moves focus to the remark box first, taking it off the active editor, and
                // then saves.
                e.Handled = true;
                this.memRemark.Focus();
                if (this.btnSave.Enabled)
                {
                    this.btnSave_Click(null, null);
                }
                break;
            case Keys.F12:
                e.Handled = true;
                if (this.btnDelete.Enabled)
                {
                    this.btnDelete_Click(null, null);
                }
                break;
            case Keys.P:
                if (e.Control && this.btnPrint.Enabled)
                {
                    this.btnPrint_Click(null, null);
                }
                break;
            case Keys.End:
                if (e.Control)
                {
                    this.btnClose_Click(null, null);
                }
                else if (this.memRemark.Enabled)
                {
                    this.memRemark.Focus();
                }
                break;
            // Page Down switches focus between the grid and the remark box; Page Up returns to the
            // document number.
            case Keys.Next:
                if (!this.gridDetails.Focused)
                {
                    this.gridDetails.Focus();
                }
                else
                {
                    this.memRemark.Focus();
                }
                break;
            case Keys.Prior:
                this.txtDocNo.Focus();
                break;
        }
    }

    /// <summary>
    /// Delete removes the current line; every other key is passed on to the form's handler.
    /// </summary>
    private void gridDetails_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            this.RemoveCurrentRow(null, null);
            return;
        }
        this.DocumentEntryForm_KeyDown(sender, e);
    }

    /// <summary>
    /// Opens the source picker. A result of 1 rebuilds the source lookup, selects the chosen code
    /// and loads its lines; any other result clears the source.
    /// </summary>
    private void btnSelectSource_Click(object sender, EventArgs e)
    {
        SelectionDialog2 selectionDialog = new SelectionDialog2();

        if (selectionDialog.ShowAndGetResult() == 1)
        {
            this.appData.SetupLookUpFiltered(this.lkpSource, StringTable.ains(1114840329));
            this.lkpSource.EditValue = selectionDialog.GetSelectedCode();
            this.LoadSourceRecords(selectionDialog.GetSelectedCode());
            return;
        }
        this.lkpSource.EditValue = string.Empty;
    }

    private void txtDocNo_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText20);
    }

    private void dteDocDate_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText21);
    }

    private void lkpSource_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText22);
    }

    private void txtRate_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText25);
    }

    private void gridDetails_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText32);
    }

    private void memRemark_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }

    private void btnRemoveRows_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    /// <summary>
    /// Entering a button clears the status line.
    /// </summary>
    private void btnNew_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void btnSave_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void btnDelete_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void btnPrint_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void btnClose_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    /// <summary>
    /// A new account brings its currency and that currency's current rate, then updates the rate
    /// editor state and recalculates the totals.
    /// </summary>
    private void lkpAccount_EditValueChanged(object sender, EventArgs e)
    {
        this.txtCurrency.EditValue = this.journalWriter.QueryFirstString(this.lkpAccount.EditValue.ToString());
        this.txtRate.EditValue = this.appData.GetExchangeRate(this.txtCurrency.Text);
        this.UpdateRateState();
        this.CalculateTotals();
    }

    /// <summary>
    /// Changing the payment mode also resets the posting check box through UpdatePaymentMode.
    /// </summary>
    private void cboPaymentMode_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.UpdatePaymentMode();
        this.MarkModified();
    }

    /// <summary>
    /// From here on, source and period changes reload the lines.
    /// </summary>
    private void DocumentEntryForm_Shown(object sender, EventArgs e)
    {
        this.formShown = true;
    }

    private void txtPaymentRef_EditValueChanged(object sender, EventArgs e)
    {
        this.MarkModified();
    }

    private void chkPost_CheckedChanged(object sender, EventArgs e)
    {
        this.MarkModified();
    }

    /// <summary>
    /// Rebuilds the account list each time the editor is entered, with the same role rule as
    /// ResetForm.
    /// </summary>
    private void lkpAccount_Enter(object sender, EventArgs e)
    {
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.SystemAdmin)
        {
            this.journalWriter.PopulateLookUpWithFlags(this.lkpAccount, string.Empty, true, false);
            return;
        }
        this.journalWriter.PopulateLookUpWithFlags(this.lkpAccount, StringTable.ains(1114677748), true, true);
    }

    /// <summary>
    /// Turns off the grid's context menus.
    /// </summary>
    private void viewDetails_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void dteFrom_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText21);
    }

    /// <summary>
    /// After Shown, a new start date reloads the source lines, with LoadSourceRecords reading both
    /// pickers.
    /// </summary>
    private void dteFrom_EditValueChanged(object sender, EventArgs e)
    {
        if (this.formShown)
        {
            this.LoadSourceRecords(this.lkpSource.EditValue.ToString());
        }
        this.MarkModified();
    }

    /// <summary>
    /// After Shown, a new end date reloads the source lines in the same way.
    /// </summary>
    private void dteTo_EditValueChanged(object sender, EventArgs e)
    {
        if (this.formShown)
        {
            this.LoadSourceRecords(this.lkpSource.EditValue.ToString());
        }
        this.MarkModified();
    }

    private void dteTo_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText21);
    }

    private void txtDocNo_Leave(object sender, EventArgs e)
    {
    }

    private void viewDetails_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
    }

    /// <summary>
    /// Lets the user pick a reference key, starting from the current one; only a result of 1
    /// replaces it and marks the form changed.
    /// </summary>
    private void btnReference_Click(object sender, EventArgs e)
    {
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115484528), this.referenceKey);
        if (lookupForm.ShowAndGetResult() == 1)
        {
            this.referenceKey = lookupForm.GetSelectedValue();
            this.MarkModified();
        }
    }
    #endregion
    #endregion

    #region Designer

    /// <summary>
    /// Releases the designer components, including clockTimer, before the base form's resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: the header panel at the top, totals and buttons docked at the bottom, and
    /// the grid filling the rest. Grid FieldNames match the columns CreateDetailTable adds. Only
    /// type, reference, date, source and amount are visible by default, and deduction and
    /// adjustment use the numeric repository editors. It also enables clockTimer at 1000 ms, limits
    /// the number to 46 characters, allows multi-select in the grid, and wires the form, editor and
    /// grid events.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DocumentEntryForm));
        this.lkpSource = new LookUpEdit();
        this.txtTerminal = new TextEdit();
        this.txtRate = new TextEdit();
        this.btnRemoveRows = new SimpleButton();
        this.memRemark = new MemoEdit();
        this.lblTotalAmount = new LabelControl();
        this.btnSelectSource = new SimpleButton();
        this.txtTotalAmount = new TextEdit();
        this.txtStation = new TextEdit();
        this.txtClock = new TextEdit();
        this.dteDocDate = new DateEdit();
        this.txtDocNo = new TextEdit();
        this.gridDetails = new GridControl();
        this.viewDetails = new GridView();
        this.colRowKey = new GridColumn();
        this.colStatus = new GridColumn();
        this.colType = new GridColumn();
        this.colRefDocNo = new GridColumn();
        this.colRefDate = new GridColumn();
        this.colTypeCode = new GridColumn();
        this.colDocDate = new GridColumn();
        this.colCurrency = new GridColumn();
        this.colRate = new GridColumn();
        this.colOriginalAmount = new GridColumn();
        this.colSource = new GridColumn();
        this.colDeduction = new GridColumn();
        this.repoDeduction = new RepositoryItemTextEdit();
        this.colAmount = new GridColumn();
        this.colAdjustment = new GridColumn();
        this.repoAdjustment = new RepositoryItemTextEdit();
        this.buttonPanel = new PanelControl();
        this.btnNew = new SimpleButton();
        this.btnPrint = new SimpleButton();
        this.btnDelete = new SimpleButton();
        this.closePanel = new Panel();
        this.btnClose = new SimpleButton();
        this.btnSave = new SimpleButton();
        this.spareView1 = new GridView();
        this.spareView2 = new GridView();
        this.clockTimer = new Timer(this.components);
        this.bottomPanel = new Panel();
        this.txtTotalIn = new TextEdit();
        this.lblTotalIn = new LabelControl();
        this.txtTotalOut = new TextEdit();
        this.lblTotalOut = new LabelControl();
        this.btnReference = new SimpleButton();
        this.lblRemark = new LabelControl();
        this.lblPost = new LabelControl();
        this.chkPost = new CheckEdit();
        this.lblPaymentRef = new LabelControl();
        this.txtPaymentRef = new TextEdit();
        this.lblPaymentMode = new LabelControl();
        this.cboPaymentMode = new ComboBoxEdit();
        this.headerPanel = new Panel();
        this.dteTo = new DateEdit();
        this.dteFrom = new DateEdit();
        this.lblDateFrom = new LabelControl();
        this.txtCurrency = new TextEdit();
        this.lblDateTo = new LabelControl();
        this.lblAccount = new LabelControl();
        this.lkpAccount = new LookUpEdit();
        this.lblRate = new LabelControl();
        this.lblCurrency = new LabelControl();
        this.lblSource = new LabelControl();
        this.lblDocDate = new LabelControl();
        this.lblDocNo = new LabelControl();
        this.infoPanel = new Panel();
        this.lblTerminal = new LabelControl();
        this.lblStation = new LabelControl();
        this.lblClock = new LabelControl();
        ((ISupportInitialize)this.lkpSource.Properties).BeginInit();
        ((ISupportInitialize)this.txtTerminal.Properties).BeginInit();
        ((ISupportInitialize)this.txtRate.Properties).BeginInit();
        ((ISupportInitialize)this.memRemark.Properties).BeginInit();
        ((ISupportInitialize)this.txtTotalAmount.Properties).BeginInit();
        ((ISupportInitialize)this.txtStation.Properties).BeginInit();
        ((ISupportInitialize)this.txtClock.Properties).BeginInit();
        ((ISupportInitialize)this.dteDocDate.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this.dteDocDate.Properties).BeginInit();
        ((ISupportInitialize)this.txtDocNo.Properties).BeginInit();
        ((ISupportInitialize)this.gridDetails).BeginInit();
        ((ISupportInitialize)this.viewDetails).BeginInit();
        ((ISupportInitialize)this.repoDeduction).BeginInit();
        ((ISupportInitialize)this.repoAdjustment).BeginInit();
        ((ISupportInitialize)this.buttonPanel).BeginInit();
        this.buttonPanel.SuspendLayout();
        this.closePanel.SuspendLayout();
        ((ISupportInitialize)this.spareView1).BeginInit();
        ((ISupportInitialize)this.spareView2).BeginInit();
        this.bottomPanel.SuspendLayout();
        ((ISupportInitialize)this.txtTotalIn.Properties).BeginInit();
        ((ISupportInitialize)this.txtTotalOut.Properties).BeginInit();
        ((ISupportInitialize)this.chkPost.Properties).BeginInit();
        ((ISupportInitialize)this.txtPaymentRef.Properties).BeginInit();
        ((ISupportInitialize)this.cboPaymentMode.Properties).BeginInit();
        this.headerPanel.SuspendLayout();
        ((ISupportInitialize)this.dteTo.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this.dteTo.Properties).BeginInit();
        ((ISupportInitialize)this.dteFrom.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)this.dteFrom.Properties).BeginInit();
        ((ISupportInitialize)this.txtCurrency.Properties).BeginInit();
        ((ISupportInitialize)this.lkpAccount.Properties).BeginInit();
        this.infoPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // lkpSource
        // 
        this.lkpSource.Location = new Point(82, 32);
        this.lkpSource.Name = StringTable.ains(1114700555);
        this.lkpSource.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.lkpSource.Properties.NullText = string.Empty;
        this.lkpSource.Size = new Size(129, 20);
        this.lkpSource.TabIndex = 2;
        this.lkpSource.EditValueChanged += new EventHandler(this.lkpSource_EditValueChanged);
        this.lkpSource.Enter += new EventHandler(this.lkpSource_Enter);
        // 
        // txtTerminal
        // 
        this.txtTerminal.Enabled = false;
        this.txtTerminal.Location = new Point(66, 55);
        this.txtTerminal.Name = StringTable.ains(1114700962);
        this.txtTerminal.Size = new Size(63, 20);
        this.txtTerminal.TabIndex = 1;
        // 
        // txtRate
        // 
        this.txtRate.Location = new Point(325, 56);
        this.txtRate.Name = StringTable.ains(1114701136);
        this.txtRate.Properties.Appearance.Options.UseTextOptions = true;
        this.txtRate.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.txtRate.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.txtRate.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        this.txtRate.Properties.Mask.EditMask = StringTable.ains(1114701132);
        this.txtRate.Properties.Mask.MaskType = MaskType.Numeric;
        this.txtRate.Properties.ValidateOnEnterKey = true;
        this.txtRate.Size = new Size(126, 20);
        this.txtRate.TabIndex = 6;
        this.txtRate.EditValueChanged += new EventHandler(this.txtRate_EditValueChanged);
        this.txtRate.Enter += new EventHandler(this.txtRate_Enter);
        // 
        // btnRemoveRows
        // 
        this.btnRemoveRows.Location = new Point(5, 6);
        this.btnRemoveRows.Name = StringTable.ains(1114641730);
        this.btnRemoveRows.Size = new Size(81, 23);
        this.btnRemoveRows.TabIndex = 0;
        this.btnRemoveRows.TabStop = false;
        this.btnRemoveRows.Text = StringTable.ains(1114641783);
        this.btnRemoveRows.Click += new EventHandler(this.btnRemoveRows_Click);
        this.btnRemoveRows.Enter += new EventHandler(this.btnRemoveRows_Enter);
        // 
        // memRemark
        // 
        this.memRemark.Location = new Point(90, 34);
        this.memRemark.Name = StringTable.ains(1114701124);
        this.memRemark.Properties.ValidateOnEnterKey = true;
        this.memRemark.Size = new Size(206, 37);
        this.memRemark.TabIndex = 0;
        this.memRemark.EditValueChanged += new EventHandler(this.memRemark_EditValueChanged);
        this.memRemark.Enter += new EventHandler(this.memRemark_Enter);
        // 
        // lblTotalAmount
        // 
        this.lblTotalAmount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.lblTotalAmount.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblTotalAmount.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblTotalAmount.Location = new Point(527, 9);
        this.lblTotalAmount.Name = StringTable.ains(1114676483);
        this.lblTotalAmount.Size = new Size(80, 13);
        this.lblTotalAmount.TabIndex = 29;
        this.lblTotalAmount.Text = StringTable.ains(1114761094);
        // 
        // btnSelectSource
        // 
        this.btnSelectSource.Image = (Image)resources.GetObject(StringTable.ains(1114700601));
        this.btnSelectSource.ImageLocation = ImageLocation.MiddleCenter;
        this.btnSelectSource.Location = new Point(215, 30);
        this.btnSelectSource.Name = StringTable.ains(1114700591);
        this.btnSelectSource.Size = new Size(28, 24);
        this.btnSelectSource.TabIndex = 3;
        this.btnSelectSource.TabStop = false;
        this.btnSelectSource.Click += new EventHandler(this.btnSelectSource_Click);
        // 
        // txtTotalAmount
        // 
        this.txtTotalAmount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.txtTotalAmount.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.txtTotalAmount.Location = new Point(614, 6);
        this.txtTotalAmount.Name = StringTable.ains(1115368007);
        this.txtTotalAmount.Properties.Appearance.Options.UseTextOptions = true;
        this.txtTotalAmount.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.txtTotalAmount.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.txtTotalAmount.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        this.txtTotalAmount.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.txtTotalAmount.Properties.Mask.MaskType = MaskType.Numeric;
        this.txtTotalAmount.Size = new Size(109, 20);
        this.txtTotalAmount.TabIndex = 0;
        this.txtTotalAmount.TabStop = false;
        // 
        // txtStation
        // 
        this.txtStation.Enabled = false;
        this.txtStation.Location = new Point(66, 32);
        this.txtStation.Name = StringTable.ains(1114701174);
        this.txtStation.Size = new Size(63, 20);
        this.txtStation.TabIndex = 1;
        // 
        // txtClock
        // 
        this.txtClock.Enabled = false;
        this.txtClock.Location = new Point(66, 9);
        this.txtClock.Name = StringTable.ains(1114701154);
        this.txtClock.Size = new Size(63, 20);
        this.txtClock.TabIndex = 0;
        // 
        // dteDocDate
        // 
        this.dteDocDate.EditValue = null;
        this.dteDocDate.Location = new Point(526, 9);
        this.dteDocDate.Name = StringTable.ains(1114701085);
        this.dteDocDate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.dteDocDate.Properties.ValidateOnEnterKey = true;
        this.dteDocDate.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.dteDocDate.Size = new Size(105, 20);
        this.dteDocDate.TabIndex = 7;
        this.dteDocDate.EditValueChanged += new EventHandler(this.dteDocDate_EditValueChanged);
        this.dteDocDate.Enter += new EventHandler(this.dteDocDate_Enter);
        // 
        // txtDocNo
        // 
        this.txtDocNo.Location = new Point(82, 9);
        this.txtDocNo.Name = StringTable.ains(1114701069);
        this.txtDocNo.Properties.MaxLength = 46;
        this.txtDocNo.Properties.ValidateOnEnterKey = true;
        this.txtDocNo.Size = new Size(129, 20);
        this.txtDocNo.TabIndex = 0;
        this.txtDocNo.EditValueChanged += new EventHandler(this.txtDocNo_EditValueChanged);
        this.txtDocNo.Enter += new EventHandler(this.txtDocNo_Enter);
        this.txtDocNo.Leave += new EventHandler(this.txtDocNo_Leave);
        // 
        // gridDetails
        // 
        this.gridDetails.Dock = DockStyle.Fill;
        this.gridDetails.Location = new Point(0, 106);
        this.gridDetails.MainView = this.viewDetails;
        this.gridDetails.Name = StringTable.ains(1114686157);
        this.gridDetails.RepositoryItems.AddRange(new RepositoryItem[] { this.repoDeduction, this.repoAdjustment });
        this.gridDetails.Size = new Size(762, 187);
        this.gridDetails.TabIndex = 1;
        this.gridDetails.TabStop = false;
        this.gridDetails.ViewCollection.AddRange(new BaseView[] { this.viewDetails });
        this.gridDetails.Enter += new EventHandler(this.gridDetails_Enter);
        this.gridDetails.KeyDown += new KeyEventHandler(this.gridDetails_KeyDown);
        // 
        // viewDetails
        // 
        this.viewDetails.Columns.AddRange(new GridColumn[] { this.colRowKey, this.colStatus, this.colType, this.colRefDocNo, this.colRefDate, this.colTypeCode, this.colDocDate, this.colCurrency, this.colRate, this.colOriginalAmount, this.colSource, this.colDeduction, this.colAmount, this.colAdjustment });
        this.viewDetails.GridControl = this.gridDetails;
        this.viewDetails.Name = StringTable.ains(1114686202);
        this.viewDetails.OptionsSelection.MultiSelect = true;
        this.viewDetails.OptionsView.ShowGroupPanel = false;
        this.viewDetails.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.viewDetails_CustomRowCellEdit);
        this.viewDetails.PopupMenuShowing += new PopupMenuShowingEventHandler(this.viewDetails_PopupMenuShowing);
        this.viewDetails.CellValueChanged += new CellValueChangedEventHandler(this.viewDetails_CellValueChanged);
        this.viewDetails.ValidateRow += new ValidateRowEventHandler(this.viewDetails_ValidateRow);
        // 
        // colRowKey
        // 
        this.colRowKey.Caption = StringTable.ains(1114641807);
        this.colRowKey.FieldName = StringTable.ains(1114679833);
        this.colRowKey.Name = StringTable.ains(1114641855);
        this.colRowKey.Width = 32;
        // 
        // colStatus
        // 
        this.colStatus.Caption = StringTable.ains(1114641825);
        this.colStatus.FieldName = StringTable.ains(1114638846);
        this.colStatus.Name = StringTable.ains(1114640976);
        this.colStatus.Width = 30;
        // 
        // colType
        // 
        this.colType.AppearanceHeader.Options.UseTextOptions = true;
        this.colType.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colType.Caption = StringTable.ains(1115011799);
        this.colType.FieldName = StringTable.ains(1114682231);
        this.colType.Name = StringTable.ains(1114792429);
        this.colType.OptionsColumn.AllowEdit = false;
        this.colType.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colType.OptionsColumn.ReadOnly = true;
        this.colType.OptionsFilter.AllowAutoFilter = false;
        this.colType.OptionsFilter.AllowFilter = false;
        this.colType.Visible = true;
        this.colType.VisibleIndex = 0;
        this.colType.Width = 120;
        // 
        // colRefDocNo
        // 
        this.colRefDocNo.AppearanceHeader.Options.UseTextOptions = true;
        this.colRefDocNo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colRefDocNo.Caption = StringTable.ains(1114686184);
        this.colRefDocNo.FieldName = StringTable.ains(1115326810);
        this.colRefDocNo.Name = StringTable.ains(1115368041);
        this.colRefDocNo.OptionsColumn.AllowEdit = false;
        this.colRefDocNo.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colRefDocNo.OptionsColumn.ReadOnly = true;
        this.colRefDocNo.OptionsFilter.AllowAutoFilter = false;
        this.colRefDocNo.OptionsFilter.AllowFilter = false;
        this.colRefDocNo.Visible = true;
        this.colRefDocNo.VisibleIndex = 1;
        this.colRefDocNo.Width = 136;
        // 
        // colRefDate
        // 
        this.colRefDate.AppearanceCell.Options.UseTextOptions = true;
        this.colRefDate.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
        this.colRefDate.AppearanceHeader.Options.UseTextOptions = true;
        this.colRefDate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colRefDate.Caption = StringTable.ains(1114686090);
        this.colRefDate.FieldName = StringTable.ains(1114686090);
        this.colRefDate.Name = StringTable.ains(1114644374);
        this.colRefDate.OptionsColumn.AllowEdit = false;
        this.colRefDate.OptionsColumn.AllowSort = DefaultBoolean.True;
        this.colRefDate.OptionsFilter.AllowAutoFilter = false;
        this.colRefDate.OptionsFilter.AllowFilter = false;
        this.colRefDate.Visible = true;
        this.colRefDate.VisibleIndex = 2;
        this.colRefDate.Width = 114;
        // 
        // colTypeCode
        // 
        this.colTypeCode.AppearanceHeader.Options.UseTextOptions = true;
        this.colTypeCode.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colTypeCode.Caption = StringTable.ains(1114682231);
        this.colTypeCode.FieldName = StringTable.ains(1115482664);
        this.colTypeCode.Name = StringTable.ains(1115484431);
        this.colTypeCode.OptionsColumn.AllowEdit = false;
        this.colTypeCode.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colTypeCode.OptionsFilter.AllowAutoFilter = false;
        this.colTypeCode.OptionsFilter.AllowFilter = false;
        this.colTypeCode.Width = 76;
        // 
        // colDocDate
        // 
        this.colDocDate.AppearanceCell.Options.UseTextOptions = true;
        this.colDocDate.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
        this.colDocDate.AppearanceHeader.Options.UseTextOptions = true;
        this.colDocDate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colDocDate.Caption = StringTable.ains(1115367953);
        this.colDocDate.FieldName = StringTable.ains(1115367395);
        this.colDocDate.Name = StringTable.ains(1115367938);
        this.colDocDate.OptionsColumn.AllowEdit = false;
        this.colDocDate.OptionsColumn.AllowSort = DefaultBoolean.True;
        this.colDocDate.OptionsFilter.AllowAutoFilter = false;
        this.colDocDate.OptionsFilter.AllowFilter = false;
        this.colDocDate.Width = 71;
        // 
        // colCurrency
        // 
        this.colCurrency.AppearanceHeader.Options.UseTextOptions = true;
        this.colCurrency.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colCurrency.Caption = StringTable.ains(1114689368);
        this.colCurrency.FieldName = StringTable.ains(1114681173);
        this.colCurrency.Name = StringTable.ains(1115367988);
        this.colCurrency.OptionsColumn.AllowEdit = false;
        this.colCurrency.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colCurrency.OptionsFilter.AllowAutoFilter = false;
        this.colCurrency.OptionsFilter.AllowFilter = false;
        this.colCurrency.Width = 64;
        // 
        // colRate
        // 
        this.colRate.AppearanceHeader.Options.UseTextOptions = true;
        this.colRate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colRate.Caption = StringTable.ains(1114698528);
        this.colRate.FieldName = StringTable.ains(1115367316);
        this.colRate.Name = StringTable.ains(1114641227);
        this.colRate.OptionsColumn.AllowEdit = false;
        this.colRate.OptionsColumn.AllowFocus = false;
        this.colRate.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colRate.OptionsFilter.AllowAutoFilter = false;
        this.colRate.OptionsFilter.AllowFilter = false;
        this.colRate.Width = 71;
        // 
        // colOriginalAmount
        // 
        this.colOriginalAmount.AppearanceHeader.Options.UseTextOptions = true;
        this.colOriginalAmount.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colOriginalAmount.Caption = StringTable.ains(1114913713);
        this.colOriginalAmount.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.colOriginalAmount.DisplayFormat.FormatType = FormatType.Numeric;
        this.colOriginalAmount.FieldName = StringTable.ains(1114914940);
        this.colOriginalAmount.Name = StringTable.ains(1115367971);
        this.colOriginalAmount.OptionsColumn.AllowEdit = false;
        this.colOriginalAmount.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colOriginalAmount.OptionsFilter.AllowAutoFilter = false;
        this.colOriginalAmount.OptionsFilter.AllowFilter = false;
        // 
        // colSource
        // 
        this.colSource.AppearanceHeader.Options.UseTextOptions = true;
        this.colSource.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colSource.Caption = StringTable.ains(1115484467);
        this.colSource.FieldName = StringTable.ains(1114698741);
        this.colSource.Name = StringTable.ains(1114646112);
        this.colSource.OptionsColumn.AllowEdit = false;
        this.colSource.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colSource.OptionsColumn.ReadOnly = true;
        this.colSource.OptionsFilter.AllowAutoFilter = false;
        this.colSource.OptionsFilter.AllowFilter = false;
        this.colSource.Visible = true;
        this.colSource.VisibleIndex = 3;
        this.colSource.Width = 132;
        // 
        // colDeduction
        // 
        this.colDeduction.AppearanceHeader.Options.UseTextOptions = true;
        this.colDeduction.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colDeduction.Caption = StringTable.ains(1114760780);
        this.colDeduction.ColumnEdit = this.repoDeduction;
        this.colDeduction.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.colDeduction.DisplayFormat.FormatType = FormatType.Numeric;
        this.colDeduction.FieldName = StringTable.ains(1114914924);
        this.colDeduction.Name = StringTable.ains(1114760827);
        this.colDeduction.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colDeduction.OptionsFilter.AllowAutoFilter = false;
        this.colDeduction.OptionsFilter.AllowFilter = false;
        this.colDeduction.Width = 88;
        // 
        // repoDeduction
        // 
        this.repoDeduction.AutoHeight = false;
        this.repoDeduction.Mask.EditMask = StringTable.ains(1114674954);
        this.repoDeduction.Mask.MaskType = MaskType.Numeric;
        this.repoDeduction.Name = StringTable.ains(1114760811);
        // 
        // colAmount
        // 
        this.colAmount.AppearanceHeader.Options.UseTextOptions = true;
        this.colAmount.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colAmount.Caption = StringTable.ains(1114637804);
        this.colAmount.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.colAmount.DisplayFormat.FormatType = FormatType.Numeric;
        this.colAmount.FieldName = StringTable.ains(1115367298);
        this.colAmount.Name = StringTable.ains(1114760734);
        this.colAmount.OptionsColumn.AllowEdit = false;
        this.colAmount.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colAmount.OptionsColumn.ReadOnly = true;
        this.colAmount.OptionsFilter.AllowAutoFilter = false;
        this.colAmount.OptionsFilter.AllowFilter = false;
        this.colAmount.Visible = true;
        this.colAmount.VisibleIndex = 4;
        this.colAmount.Width = 179;
        // 
        // colAdjustment
        // 
        this.colAdjustment.AppearanceHeader.Options.UseTextOptions = true;
        this.colAdjustment.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colAdjustment.Caption = StringTable.ains(1115368083);
        this.colAdjustment.ColumnEdit = this.repoAdjustment;
        this.colAdjustment.FieldName = StringTable.ains(1114914846);
        this.colAdjustment.Name = StringTable.ains(1115368070);
        this.colAdjustment.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colAdjustment.OptionsFilter.AllowAutoFilter = false;
        this.colAdjustment.OptionsFilter.AllowFilter = false;
        this.colAdjustment.Width = 98;
        // 
        // repoAdjustment
        // 
        this.repoAdjustment.AutoHeight = false;
        this.repoAdjustment.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.repoAdjustment.DisplayFormat.FormatType = FormatType.Numeric;
        this.repoAdjustment.Mask.EditMask = StringTable.ains(1114674954);
        this.repoAdjustment.Mask.MaskType = MaskType.Numeric;
        this.repoAdjustment.Name = StringTable.ains(1115368105);
        // 
        // buttonPanel
        // 
        this.buttonPanel.BorderStyle = BorderStyles.NoBorder;
        this.buttonPanel.Controls.Add(this.btnNew);
        this.buttonPanel.Controls.Add(this.btnPrint);
        this.buttonPanel.Controls.Add(this.btnDelete);
        this.buttonPanel.Controls.Add(this.closePanel);
        this.buttonPanel.Controls.Add(this.btnSave);
        this.buttonPanel.Dock = DockStyle.Bottom;
        this.buttonPanel.Location = new Point(0, 79);
        this.buttonPanel.Name = StringTable.ains(1114701104);
        this.buttonPanel.Size = new Size(762, 36);
        this.buttonPanel.TabIndex = 2;
        // 
        // btnNew
        // 
        this.btnNew.Image = (Image)resources.GetObject(StringTable.ains(1114701097));
        this.btnNew.Location = new Point(7, 6);
        this.btnNew.Name = StringTable.ains(1114701279);
        this.btnNew.Size = new Size(84, 24);
        this.btnNew.TabIndex = 0;
        this.btnNew.Text = StringTable.ains(1114701263);
        this.btnNew.Click += new EventHandler(this.btnNew_Click);
        this.btnNew.Enter += new EventHandler(this.btnNew_Enter);
        // 
        // btnPrint
        // 
        this.btnPrint.Image = (Image)resources.GetObject(StringTable.ains(1114686724));
        this.btnPrint.Location = new Point(277, 6);
        this.btnPrint.Name = StringTable.ains(1114686761);
        this.btnPrint.Size = new Size(84, 24);
        this.btnPrint.TabIndex = 3;
        this.btnPrint.Text = StringTable.ains(1114686936);
        this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
        this.btnPrint.Enter += new EventHandler(this.btnPrint_Enter);
        // 
        // btnDelete
        // 
        this.btnDelete.Image = (Image)resources.GetObject(StringTable.ains(1114677104));
        this.btnDelete.Location = new Point(187, 6);
        this.btnDelete.Name = StringTable.ains(1114677093);
        this.btnDelete.Size = new Size(84, 24);
        this.btnDelete.TabIndex = 2;
        this.btnDelete.Text = StringTable.ains(1114684971);
        this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
        this.btnDelete.Enter += new EventHandler(this.btnDelete_Enter);
        // 
        // closePanel
        // 
        this.closePanel.Controls.Add(this.btnClose);
        this.closePanel.Dock = DockStyle.Right;
        this.closePanel.Location = new Point(660, 0);
        this.closePanel.Name = StringTable.ains(1114701308);
        this.closePanel.Size = new Size(102, 36);
        this.closePanel.TabIndex = 5;
        // 
        // btnClose
        // 
        this.btnClose.Image = (Image)resources.GetObject(StringTable.ains(1114686932));
        this.btnClose.Location = new Point(12, 6);
        this.btnClose.Name = StringTable.ains(1114686969);
        this.btnClose.Size = new Size(84, 24);
        this.btnClose.TabIndex = 0;
        this.btnClose.Text = StringTable.ains(1114686952);
        this.btnClose.Click += new EventHandler(this.btnClose_Click);
        this.btnClose.Enter += new EventHandler(this.btnClose_Enter);
        // 
        // btnSave
        // 
        this.btnSave.Image = (Image)resources.GetObject(StringTable.ains(1114684967));
        this.btnSave.Location = new Point(97, 6);
        this.btnSave.Name = StringTable.ains(1114676547);
        this.btnSave.Size = new Size(84, 24);
        this.btnSave.TabIndex = 1;
        this.btnSave.Text = StringTable.ains(1114676595);
        this.btnSave.Click += new EventHandler(this.btnSave_Click);
        this.btnSave.Enter += new EventHandler(this.btnSave_Enter);
        // 
        // spareView1
        // 
        this.spareView1.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        this.spareView1.Name = StringTable.ains(1114701301);
        this.spareView1.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.spareView1.OptionsView.ShowGroupPanel = false;
        // 
        // spareView2
        // 
        this.spareView2.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        this.spareView2.Name = StringTable.ains(1114701215);
        this.spareView2.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.spareView2.OptionsView.ShowGroupPanel = false;
        // 
        // clockTimer
        // 
        this.clockTimer.Enabled = true;
        this.clockTimer.Interval = 1000;
        this.clockTimer.Tick += new EventHandler(this.clockTimer_Tick);
        // 
        // bottomPanel
        // 
        this.bottomPanel.Controls.Add(this.txtTotalIn);
        this.bottomPanel.Controls.Add(this.lblTotalIn);
        this.bottomPanel.Controls.Add(this.txtTotalOut);
        this.bottomPanel.Controls.Add(this.lblTotalOut);
        this.bottomPanel.Controls.Add(this.btnReference);
        this.bottomPanel.Controls.Add(this.lblRemark);
        this.bottomPanel.Controls.Add(this.lblPost);
        this.bottomPanel.Controls.Add(this.chkPost);
        this.bottomPanel.Controls.Add(this.buttonPanel);
        this.bottomPanel.Controls.Add(this.txtTotalAmount);
        this.bottomPanel.Controls.Add(this.lblTotalAmount);
        this.bottomPanel.Controls.Add(this.btnRemoveRows);
        this.bottomPanel.Controls.Add(this.memRemark);
        this.bottomPanel.Dock = DockStyle.Bottom;
        this.bottomPanel.Location = new Point(0, 293);
        this.bottomPanel.Name = StringTable.ains(1114701199);
        this.bottomPanel.Size = new Size(762, 115);
        this.bottomPanel.TabIndex = 2;
        // 
        // txtTotalIn
        // 
        this.txtTotalIn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.txtTotalIn.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.txtTotalIn.Location = new Point(400, 29);
        this.txtTotalIn.Name = StringTable.ains(1115484452);
        this.txtTotalIn.Properties.Appearance.Options.UseTextOptions = true;
        this.txtTotalIn.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.txtTotalIn.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.txtTotalIn.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        this.txtTotalIn.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.txtTotalIn.Properties.Mask.MaskType = MaskType.Numeric;
        this.txtTotalIn.Size = new Size(109, 20);
        this.txtTotalIn.TabIndex = 75;
        this.txtTotalIn.TabStop = false;
        // 
        // lblTotalIn
        // 
        this.lblTotalIn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.lblTotalIn.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblTotalIn.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblTotalIn.Location = new Point(313, 32);
        this.lblTotalIn.Name = StringTable.ains(1114757262);
        this.lblTotalIn.Size = new Size(80, 13);
        this.lblTotalIn.TabIndex = 76;
        this.lblTotalIn.Text = StringTable.ains(1115484631);
        // 
        // txtTotalOut
        // 
        this.txtTotalOut.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.txtTotalOut.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.txtTotalOut.Location = new Point(400, 6);
        this.txtTotalOut.Name = StringTable.ains(1115484668);
        this.txtTotalOut.Properties.Appearance.Options.UseTextOptions = true;
        this.txtTotalOut.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.txtTotalOut.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.txtTotalOut.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        this.txtTotalOut.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.txtTotalOut.Properties.Mask.MaskType = MaskType.Numeric;
        this.txtTotalOut.Size = new Size(109, 20);
        this.txtTotalOut.TabIndex = 73;
        this.txtTotalOut.TabStop = false;
        // 
        // lblTotalOut
        // 
        this.lblTotalOut.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.lblTotalOut.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblTotalOut.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblTotalOut.Location = new Point(313, 9);
        this.lblTotalOut.Name = StringTable.ains(1114757321);
        this.lblTotalOut.Size = new Size(80, 13);
        this.lblTotalOut.TabIndex = 74;
        this.lblTotalOut.Text = StringTable.ains(1115484654);
        // 
        // btnReference
        // 
        this.btnReference.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.btnReference.Image = (Image)resources.GetObject(StringTable.ains(1115484562));
        this.btnReference.Location = new Point(729, 4);
        this.btnReference.Name = StringTable.ains(1115484603);
        this.btnReference.Size = new Size(27, 23);
        this.btnReference.TabIndex = 72;
        this.btnReference.TabStop = false;
        this.btnReference.Click += new EventHandler(this.btnReference_Click);
        // 
        // lblRemark
        // 
        this.lblRemark.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblRemark.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblRemark.Location = new Point(11, 36);
        this.lblRemark.Name = StringTable.ains(1114686650);
        this.lblRemark.Size = new Size(76, 13);
        this.lblRemark.TabIndex = 60;
        this.lblRemark.Text = StringTable.ains(1114701240);
        // 
        // lblPost
        // 
        this.lblPost.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.lblPost.Appearance.Font = new Font(StringTable.ains(1114677807), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblPost.Appearance.ForeColor = Color.Red;
        this.lblPost.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblPost.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblPost.Location = new Point(545, 32);
        this.lblPost.Name = StringTable.ains(1114685316);
        this.lblPost.Size = new Size(62, 13);
        this.lblPost.TabIndex = 31;
        this.lblPost.Text = StringTable.ains(1115368440);
        // 
        // chkPost
        // 
        this.chkPost.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.chkPost.Location = new Point(612, 29);
        this.chkPost.Name = StringTable.ains(1115368438);
        this.chkPost.Properties.Appearance.Font = new Font(StringTable.ains(1114677807), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.chkPost.Properties.Appearance.Options.UseFont = true;
        this.chkPost.Properties.Caption = string.Empty;
        this.chkPost.Size = new Size(26, 19);
        this.chkPost.TabIndex = 30;
        this.chkPost.CheckedChanged += new EventHandler(this.chkPost_CheckedChanged);
        // 
        // lblPaymentRef
        // 
        this.lblPaymentRef.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblPaymentRef.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblPaymentRef.Location = new Point(457, 59);
        this.lblPaymentRef.Name = StringTable.ains(1114685431);
        this.lblPaymentRef.Size = new Size(67, 13);
        this.lblPaymentRef.TabIndex = 35;
        this.lblPaymentRef.Text = StringTable.ains(1115368420);
        // 
        // txtPaymentRef
        // 
        this.txtPaymentRef.Location = new Point(526, 56);
        this.txtPaymentRef.Name = StringTable.ains(1115368338);
        this.txtPaymentRef.Properties.ValidateOnEnterKey = true;
        this.txtPaymentRef.Size = new Size(104, 20);
        this.txtPaymentRef.TabIndex = 9;
        this.txtPaymentRef.EditValueChanged += new EventHandler(this.txtPaymentRef_EditValueChanged);
        // 
        // lblPaymentMode
        // 
        this.lblPaymentMode.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblPaymentMode.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblPaymentMode.Location = new Point(457, 35);
        this.lblPaymentMode.Name = StringTable.ains(1114684504);
        this.lblPaymentMode.Size = new Size(67, 13);
        this.lblPaymentMode.TabIndex = 31;
        this.lblPaymentMode.Text = StringTable.ains(1115128132);
        // 
        // cboPaymentMode
        // 
        this.cboPaymentMode.Location = new Point(526, 32);
        this.cboPaymentMode.Name = StringTable.ains(1115368335);
        this.cboPaymentMode.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.cboPaymentMode.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
        this.cboPaymentMode.Size = new Size(104, 20);
        this.cboPaymentMode.TabIndex = 8;
        this.cboPaymentMode.SelectedIndexChanged += new EventHandler(this.cboPaymentMode_SelectedIndexChanged);
        // 
        // headerPanel
        // 
        this.headerPanel.Controls.Add(this.dteTo);
        this.headerPanel.Controls.Add(this.lblPaymentRef);
        this.headerPanel.Controls.Add(this.dteFrom);
        this.headerPanel.Controls.Add(this.lblDateFrom);
        this.headerPanel.Controls.Add(this.txtCurrency);
        this.headerPanel.Controls.Add(this.lblDateTo);
        this.headerPanel.Controls.Add(this.txtPaymentRef);
        this.headerPanel.Controls.Add(this.lblAccount);
        this.headerPanel.Controls.Add(this.lkpAccount);
        this.headerPanel.Controls.Add(this.lblRate);
        this.headerPanel.Controls.Add(this.lblPaymentMode);
        this.headerPanel.Controls.Add(this.lblCurrency);
        this.headerPanel.Controls.Add(this.cboPaymentMode);
        this.headerPanel.Controls.Add(this.lblSource);
        this.headerPanel.Controls.Add(this.lblDocDate);
        this.headerPanel.Controls.Add(this.lblDocNo);
        this.headerPanel.Controls.Add(this.infoPanel);
        this.headerPanel.Controls.Add(this.txtDocNo);
        this.headerPanel.Controls.Add(this.dteDocDate);
        this.headerPanel.Controls.Add(this.lkpSource);
        this.headerPanel.Controls.Add(this.txtRate);
        this.headerPanel.Controls.Add(this.btnSelectSource);
        this.headerPanel.Dock = DockStyle.Top;
        this.headerPanel.Location = new Point(0, 0);
        this.headerPanel.Name = StringTable.ains(1114686948);
        this.headerPanel.Size = new Size(762, 106);
        this.headerPanel.TabIndex = 0;
        // 
        // dteTo
        // 
        this.dteTo.EditValue = null;
        this.dteTo.Location = new Point(82, 78);
        this.dteTo.Name = StringTable.ains(1114686818);
        this.dteTo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.dteTo.Properties.ValidateOnEnterKey = true;
        this.dteTo.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.dteTo.Size = new Size(129, 20);
        this.dteTo.TabIndex = 75;
        this.dteTo.EditValueChanged += new EventHandler(this.dteTo_EditValueChanged);
        this.dteTo.Enter += new EventHandler(this.dteTo_Enter);
        // 
        // dteFrom
        // 
        this.dteFrom.EditValue = null;
        this.dteFrom.Location = new Point(82, 55);
        this.dteFrom.Name = StringTable.ains(1114686740);
        this.dteFrom.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.dteFrom.Properties.ValidateOnEnterKey = true;
        this.dteFrom.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.dteFrom.Size = new Size(129, 20);
        this.dteFrom.TabIndex = 74;
        this.dteFrom.EditValueChanged += new EventHandler(this.dteFrom_EditValueChanged);
        this.dteFrom.Enter += new EventHandler(this.dteFrom_Enter);
        // 
        // lblDateFrom
        // 
        this.lblDateFrom.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblDateFrom.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblDateFrom.Location = new Point(9, 58);
        this.lblDateFrom.Name = StringTable.ains(1114685228);
        this.lblDateFrom.Size = new Size(70, 13);
        this.lblDateFrom.TabIndex = 76;
        this.lblDateFrom.Text = StringTable.ains(1114686639);
        // 
        // txtCurrency
        // 
        this.txtCurrency.Location = new Point(325, 32);
        this.txtCurrency.Name = StringTable.ains(1114773898);
        this.txtCurrency.Size = new Size(126, 20);
        this.txtCurrency.TabIndex = 5;
        // 
        // lblDateTo
        // 
        this.lblDateTo.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.lblDateTo.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblDateTo.Location = new Point(52, 81);
        this.lblDateTo.Name = StringTable.ains(1114641818);
        this.lblDateTo.Size = new Size(34, 13);
        this.lblDateTo.TabIndex = 77;
        this.lblDateTo.Text = StringTable.ains(1114686796);
        // 
        // lblAccount
        // 
        this.lblAccount.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblAccount.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblAccount.Location = new Point(243, 12);
        this.lblAccount.Name = StringTable.ains(1114676699);
        this.lblAccount.Size = new Size(76, 13);
        this.lblAccount.TabIndex = 62;
        this.lblAccount.Text = StringTable.ains(1114644676);
        // 
        // lkpAccount
        // 
        this.lkpAccount.Location = new Point(325, 9);
        this.lkpAccount.Name = StringTable.ains(1114686837);
        this.lkpAccount.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.lkpAccount.Properties.NullText = string.Empty;
        this.lkpAccount.Size = new Size(126, 20);
        this.lkpAccount.TabIndex = 4;
        this.lkpAccount.EditValueChanged += new EventHandler(this.lkpAccount_EditValueChanged);
        this.lkpAccount.Enter += new EventHandler(this.lkpAccount_Enter);
        // 
        // lblRate
        // 
        this.lblRate.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblRate.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblRate.Location = new Point(243, 58);
        this.lblRate.Name = StringTable.ains(1114700690);
        this.lblRate.Size = new Size(76, 13);
        this.lblRate.TabIndex = 60;
        this.lblRate.Text = StringTable.ains(1114700387);
        // 
        // lblCurrency
        // 
        this.lblCurrency.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblCurrency.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblCurrency.Location = new Point(243, 35);
        this.lblCurrency.Name = StringTable.ains(1114685248);
        this.lblCurrency.Size = new Size(76, 13);
        this.lblCurrency.TabIndex = 59;
        this.lblCurrency.Text = StringTable.ains(1114685307);
        // 
        // lblSource
        // 
        this.lblSource.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblSource.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblSource.Location = new Point(4, 35);
        this.lblSource.Name = StringTable.ains(1114757481);
        this.lblSource.Size = new Size(76, 13);
        this.lblSource.TabIndex = 57;
        this.lblSource.Text = StringTable.ains(1114842844);
        // 
        // lblDocDate
        // 
        this.lblDocDate.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblDocDate.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblDocDate.Location = new Point(457, 12);
        this.lblDocDate.Name = StringTable.ains(1114700685);
        this.lblDocDate.Size = new Size(67, 13);
        this.lblDocDate.TabIndex = 56;
        this.lblDocDate.Text = StringTable.ains(1114700721);
        // 
        // lblDocNo
        // 
        this.lblDocNo.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblDocNo.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblDocNo.Location = new Point(4, 12);
        this.lblDocNo.Name = StringTable.ains(1114685097);
        this.lblDocNo.Size = new Size(76, 13);
        this.lblDocNo.TabIndex = 55;
        this.lblDocNo.Text = StringTable.ains(1114700705);
        // 
        // infoPanel
        // 
        this.infoPanel.Controls.Add(this.lblTerminal);
        this.infoPanel.Controls.Add(this.lblStation);
        this.infoPanel.Controls.Add(this.lblClock);
        this.infoPanel.Controls.Add(this.txtClock);
        this.infoPanel.Controls.Add(this.txtStation);
        this.infoPanel.Controls.Add(this.txtTerminal);
        this.infoPanel.Dock = DockStyle.Right;
        this.infoPanel.Location = new Point(625, 0);
        this.infoPanel.Name = StringTable.ains(1114686880);
        this.infoPanel.Size = new Size(137, 106);
        this.infoPanel.TabIndex = 10;
        // 
        // lblTerminal
        // 
        this.lblTerminal.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblTerminal.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblTerminal.Location = new Point(9, 59);
        this.lblTerminal.Name = StringTable.ains(1114685154);
        this.lblTerminal.Size = new Size(51, 13);
        this.lblTerminal.TabIndex = 64;
        this.lblTerminal.Text = StringTable.ains(1114699862);
        // 
        // lblStation
        // 
        this.lblStation.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblStation.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblStation.Location = new Point(6, 35);
        this.lblStation.Name = StringTable.ains(1114699844);
        this.lblStation.Size = new Size(54, 13);
        this.lblStation.TabIndex = 61;
        this.lblStation.Text = StringTable.ains(1114699881);
        // 
        // lblClock
        // 
        this.lblClock.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblClock.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblClock.Location = new Point(6, 12);
        this.lblClock.Name = StringTable.ains(1114699878);
        this.lblClock.Size = new Size(54, 13);
        this.lblClock.TabIndex = 60;
        this.lblClock.Text = StringTable.ains(1114699787);
        // 
        // DocumentEntryForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(762, 408);
        this.Controls.Add(this.gridDetails);
        this.Controls.Add(this.headerPanel);
        this.Controls.Add(this.bottomPanel);
        this.Icon = (Icon)resources.GetObject(StringTable.ains(1114676726));
        this.KeyPreview = true;
        this.Name = StringTable.ains(1115484590);
        this.Text = StringTable.ains(1115487828);
        this.FormClosing += new FormClosingEventHandler(this.DocumentEntryForm_FormClosing);
        this.Load += new EventHandler(this.DocumentEntryForm_Load);
        this.Shown += new EventHandler(this.DocumentEntryForm_Shown);
        this.KeyDown += new KeyEventHandler(this.DocumentEntryForm_KeyDown);
        ((ISupportInitialize)this.lkpSource.Properties).EndInit();
        ((ISupportInitialize)this.txtTerminal.Properties).EndInit();
        ((ISupportInitialize)this.txtRate.Properties).EndInit();
        ((ISupportInitialize)this.memRemark.Properties).EndInit();
        ((ISupportInitialize)this.txtTotalAmount.Properties).EndInit();
        ((ISupportInitialize)this.txtStation.Properties).EndInit();
        ((ISupportInitialize)this.txtClock.Properties).EndInit();
        ((ISupportInitialize)this.dteDocDate.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this.dteDocDate.Properties).EndInit();
        ((ISupportInitialize)this.txtDocNo.Properties).EndInit();
        ((ISupportInitialize)this.gridDetails).EndInit();
        ((ISupportInitialize)this.viewDetails).EndInit();
        ((ISupportInitialize)this.repoDeduction).EndInit();
        ((ISupportInitialize)this.repoAdjustment).EndInit();
        ((ISupportInitialize)this.buttonPanel).EndInit();
        this.buttonPanel.ResumeLayout(false);
        this.closePanel.ResumeLayout(false);
        ((ISupportInitialize)this.spareView1).EndInit();
        ((ISupportInitialize)this.spareView2).EndInit();
        this.bottomPanel.ResumeLayout(false);
        ((ISupportInitialize)this.txtTotalIn.Properties).EndInit();
        ((ISupportInitialize)this.txtTotalOut.Properties).EndInit();
        ((ISupportInitialize)this.chkPost.Properties).EndInit();
        ((ISupportInitialize)this.txtPaymentRef.Properties).EndInit();
        ((ISupportInitialize)this.cboPaymentMode.Properties).EndInit();
        this.headerPanel.ResumeLayout(false);
        ((ISupportInitialize)this.dteTo.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this.dteTo.Properties).EndInit();
        ((ISupportInitialize)this.dteFrom.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)this.dteFrom.Properties).EndInit();
        ((ISupportInitialize)this.txtCurrency.Properties).EndInit();
        ((ISupportInitialize)this.lkpAccount.Properties).EndInit();
        this.infoPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion
}
