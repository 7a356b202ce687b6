/*
 * Sets up and resets a data-entry form that edits one record made of header fields and a grid of
 * line items. The constructors create the service objects and choose New or Edit mode.
 * ApplyEditMode turns the mode into button states and a title. HandleLoad clears every field
 * through ResetForm, then either assigns a default number or loads the record. ResetForm rebuilds
 * the in-memory line table and binds it to the grid, which CalculateTotals sums into the summary
 * editors before calling MarkAsEdited to move a Saved form back to Edit. Reload, ReloadAsNew and
 * ReloadWithResult let another form drive this one as an embedded editor by setting flags before
 * rerunning the load or save path.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using System.Drawing.Imaging;
using DevExpress.XtraGrid.Views.Grid;
using MRG.Controls.UI;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
public sealed partial class EntryEditForm : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Reruns the load path with isEmbedded and skipHistory set. ResetForm then writes no history
	/// entry, and RefreshOpenEditors returns early. editMode is left as it is, so an Edit-mode form
	/// reloads its record through LoadRecord.
	/// </summary>
	public void Reload()
	{
        isEmbedded = true;
        skipHistory = true;

		HandleLoad(null, null);
	}
	/// <summary>
	/// Clears isStandalone and sets isInnerForm in addition to the embedding flags. editMode is not
	/// touched, so HandleLoad still renumbers or reloads according to the mode the form already
	/// has.
	/// </summary>
	public void ReloadAsNew()
	{
        isStandalone = false;
        isEmbedded = true;
        isInnerForm = true;
        skipHistory = true;

		HandleLoad(null, null);
	}
	/// <summary>
	/// Forces Edit mode and embedding, then saves without reloading. The return value and the
	/// message come straight from SaveRecord, called with false as its first argument.
	/// </summary>
	public int ReloadWithResult(out string message)
	{
		message = string.Empty;
        editMode = ValueConverter.EditMode.Edit;
        isEmbedded = true;
		return SaveRecord(false, out message);
	}
	/// <summary>
	/// Service objects are created once in each constructor, except journalWriter, which ResetForm
	/// replaces on every reset.
	/// </summary>
	private QueryRunner queryRunner;
	private AppDataService appData;
	private JournalWriter3 journalWriter;
    private CacheEntryStore cacheStore;
    private PriceCalculator3 priceCalculator;
    private ReportService reportService;
    private ItemLookup2 itemLookup;
    /// <summary>
    /// ResetForm rebuilds lineTable and entryTable through the Create methods. lineTable is the
    /// table bound to the grid and summed by CalculateTotals.
    /// </summary>
    private DataTable lineTable;
    private DataTable entryTable;
    private DataTable postingTable;
    /// <summary>
    /// ResetForm restores statusCode to this same initial string.
    /// </summary>
    private string statusCode = StringTable.Get(1114669486);
	private string extraCode = string.Empty;
	private string historyKey = StringTable.Get(1114743747);
	private string ledgerKey = StringTable.Get(1114743729);
	private string typeKey = StringTable.Get(1114679925);
	private string referenceId = string.Empty;
	private string recordId = string.Empty;
	private string selectedTypeText = string.Empty;
	private string lastCode = string.Empty;
	/// <summary>
	/// The five account codes are looked up by journalWriter in ResetForm. cashAccount uses a
	/// different key depending on the display kind.
	/// </summary>
	private string debitAccount = string.Empty;
	private string creditAccount = string.Empty;
	private string taxAccount = string.Empty;
	private string discountAccount = string.Empty;
	private string cashAccount = string.Empty;
	/// <summary>
	/// CreateLineTable sets lineCount to zero, and ResetForm sets rowCounter to zero.
	/// </summary>
	private int lineCount;
	private int rowCounter;
	private decimal rateValue;
	private bool isLoading;
    private LineItem currentItem = new LineItem();
    private LineItem previousItem = new LineItem();
    /// <summary>
    /// CalculateTotals zeroes both fields and re-sums them from the grid rows on every call.
    /// grossTotal is summed but not shown by any code here.
    /// </summary>
    private decimal discountTotal;
	private decimal grossTotal;
    private PermissionChecker permissionChecker = null;
    /// <summary>
    /// Set by the constructors, by ReloadWithResult and by MarkAsEdited. ApplyEditMode, HandleLoad,
    /// FillByMode and the date styling in ResetForm all read it.
    /// </summary>
    private ValueConverter.EditMode editMode;
    /// <summary>
    /// CalculateTotals adds the fee to the grand total only when totalMode matches one specific
    /// code. ResetForm reassigns it on each reset.
    /// </summary>
    private string totalMode = StringTable.Get(1114675993);
    private bool isDirty;
    /// <summary>
    /// Filled by FillByMode's out parameter and later passed to SetEditableByCount along with the
    /// line count.
    /// </summary>
    private bool typeComboEnabled;
    /// <summary>
    /// The defaults describe a standalone form. isEmbedded stops RefreshOpenEditors from touching
    /// other forms, and skipHistory stops ResetForm from calling SaveHistory.
    /// </summary>
    private bool isEmbedded = false;
    private bool isInnerForm = false;
    private bool isStandalone = true;
    private bool skipHistory = false;
    /// <summary>
    /// When rateCode equals one particular code, CalculateTotals taxes eleven twelfths of the
    /// amount instead of the whole amount. ResetForm clears rateCode and rateAmount.
    /// </summary>
    private string rateCode = string.Empty;
    private decimal rateAmount = 0;
    public string ReferenceCode = string.Empty;
    /// <summary>
    /// Opens the form in New mode. ApplyEditMode's New branch uses an empty string for the title
    /// rather than recordId, so clearing recordId afterwards does not change the title.
    /// </summary>
    public EntryEditForm(string referenceId)
    {
        InitializeComponent();
        this.referenceId = referenceId;
        editMode = ValueConverter.EditMode.New;
        queryRunner = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        cacheStore = new CacheEntryStore(this.referenceId);
        appData = new AppDataService(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        reportService = new ReportService();
        // permissionChecker has to exist before ApplyEditMode, because the New branch calls
        // SetReadOnly, which queries it.
        permissionChecker = new PermissionChecker();
        ApplyEditMode();
        recordId = string.Empty;
    }
    /// <summary>
    /// Used to open an existing record. ApplyEditMode runs after recordId is assigned, so the
    /// title it sets shows the record's number.
    /// </summary>
    public EntryEditForm(string recordId, string referenceId)
	{
		InitializeComponent();
        this.referenceId = referenceId;
        editMode = ValueConverter.EditMode.Edit;
        queryRunner = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        cacheStore = new CacheEntryStore(this.referenceId);
        appData = new AppDataService(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        reportService = new ReportService();
        permissionChecker = new PermissionChecker();
        this.recordId = recordId;
        ApplyEditMode();
    }
    /// <summary>
    /// Takes the shape of an event handler so the Reload methods can call it with nulls. ResetForm
    /// runs first because it empties codeEdit. Assigning the number before the reset would erase
    /// it.
    /// </summary>
    private void HandleLoad(object sender, EventArgs e)
    {
        ResetForm();
        // Saved and View modes match neither branch, so the form is only reset.
        if (editMode == ValueConverter.EditMode.New)
        {
            SetDefaultNumber();
        }
        else if (editMode == ValueConverter.EditMode.Edit)
        {
            SetReadOnly(false);
            LoadRecord(recordId);
        }
        if (!AppSettings.ShowCodeFields)
        {
            statusEdit.Visible = false;
            amountEdit.Visible = false;
            balanceLabel.Visible = false;
            paidLabel.Visible = false;
        }
        notesMemo.BackColor = BackColor;
        notesMemo.BorderStyle = BorderStyles.NoBorder;
        // Hides the discount-amount controls and moves the caption, net total and tax button up to
        // their Top positions, which closes the gap those controls leave.
        discountLabel.Visible = false;
        clearButton.Visible = false;
        discountAmountEdit.Visible = false;
        applyDiscountButton.Visible = false;
        discountCaption.Top = discountLabel.Top;
        netTotalEdit.Top = discountAmountEdit.Top;
        taxButton.Top = applyDiscountButton.Top;
        // Styling is reapplied on every load, including each reload from an owning form.
        ValueConverter.ApplyStyle(topPanel);
        ValueConverter.ApplyStyle(deleteItemButton);
        ValueConverter.ApplyStyle(saveButton);
        ValueConverter.ApplyStyle(actionButton);
        ValueConverter.ApplyStyle(editItemButton);
        ValueConverter.ApplyStyle(closeButton);
        ValueConverter.ApplyAlternateStyle(gridView);
        ValueConverter.ApplyColumnStyle(codeColumn);
        ValueConverter.ApplyColumnStyle(lotColumn);
        ValueConverter.ApplyColumnStyle(editableColumn);
        ValueConverter.ApplyColumnStyle(unitColumn);
        ValueConverter.ApplyColumnStyle(vatAmountColumn);
        ValueConverter.ApplyColumnStyle(taxAmountColumn);
        ValueConverter.ApplyColumnStyle(priceColumn);
        ValueConverter.ApplyColumnStyle(batchColumn);
        ValueConverter.ApplyColumnStyle(dueDateColumn);
        ValueConverter.ApplyColumnStyle(locationColumn);
        ValueConverter.ApplyColumnStyle(discountColumn);
        ValueConverter.ApplyColumnStyle(taxColumn);
        ValueConverter.ApplyColumnStyle(amountColumn);
        ValueConverter.ApplyColumnStyle(widthColumn);
        ValueConverter.ApplyColumnStyle(auxiliaryColumn);
        ValueConverter.ApplyColumnStyle(ownerColumn);
    }
    /// <summary>
    /// Builds a fresh table of 34 columns named through StringTable. Columns without a type hold
    /// strings; the others are decimal, plus one DateTime. CalculateTotals reads four of the
    /// decimal columns by the same names, so the two places must stay in step. Rows held in the
    /// previous table are dropped along with it.
    /// </summary>
    private void CreateLineTable()
	{
        lineTable = null;
		lineTable = new DataTable(StringTable.Get(1114638785));
		lineTable.Columns.Add(StringTable.Get(1114679833));
		lineTable.Columns.Add(StringTable.Get(1115457886));
		lineTable.Columns.Add(StringTable.Get(1114638846));
		lineTable.Columns.Add(StringTable.Get(1114769599));
		lineTable.Columns.Add(StringTable.Get(1114682231));
		lineTable.Columns.Add(StringTable.Get(1114698683));
		lineTable.Columns.Add(StringTable.Get(1114663675));
		lineTable.Columns.Add(StringTable.Get(1114645252));
		lineTable.Columns.Add(StringTable.Get(1115372148), typeof(decimal));
		lineTable.Columns.Add(StringTable.Get(1115372131), typeof(decimal));
		lineTable.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
		lineTable.Columns.Add(StringTable.Get(1115457860), typeof(decimal));
		lineTable.Columns.Add(StringTable.Get(1114663655));
		lineTable.Columns.Add(StringTable.Get(1115457909));
		lineTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
		lineTable.Columns.Add(StringTable.Get(1114760780), typeof(decimal));
		lineTable.Columns.Add(StringTable.Get(1114637804), typeof(decimal));
		lineTable.Columns.Add(StringTable.Get(1114760759), typeof(decimal));
		lineTable.Columns.Add(StringTable.Get(1115372050));
		lineTable.Columns.Add(StringTable.Get(1115372032));
		lineTable.Columns.Add(StringTable.Get(1114663320));
		lineTable.Columns.Add(StringTable.Get(1114676363));
		lineTable.Columns.Add(StringTable.Get(1115415788));
		lineTable.Columns.Add(StringTable.Get(1115346733));
        lineTable.Columns.Add(StringTable.Get(1115303027));
        lineTable.Columns.Add(StringTable.Get(1114833634), typeof(decimal));
		lineTable.Columns.Add(StringTable.Get(1114882093), typeof(decimal));
		lineTable.Columns.Add(StringTable.Get(1114882108));
		lineTable.Columns.Add(StringTable.Get(1114737381), typeof(decimal));
		lineTable.Columns.Add(StringTable.Get(1115372093), typeof(decimal));
		lineTable.Columns.Add(StringTable.Get(1114887458), typeof(DateTime));
		lineTable.Columns.Add(StringTable.Get(1114771203));
		lineTable.Columns.Add(StringTable.Get(1114887174));
        lineTable.Columns.Add(StringTable.Get(1115372079), typeof(decimal));
        lineCount = 0;
	}
	/// <summary>
	/// Builds a ten-column table under the same table name that CreateEntryTable uses. It shares
	/// several column names with the line table, and only its last column is decimal.
	/// </summary>
	private void CreatePostingTable()
	{
        postingTable = null;
		postingTable = new DataTable(StringTable.Get(1114796805));
		postingTable.Columns.Add(StringTable.Get(1114679833));
		postingTable.Columns.Add(StringTable.Get(1115346733));
		postingTable.Columns.Add(StringTable.Get(1115379644));
		postingTable.Columns.Add(StringTable.Get(1115379630));
		postingTable.Columns.Add(StringTable.Get(1115378781));
		postingTable.Columns.Add(StringTable.Get(1115393228));
		postingTable.Columns.Add(StringTable.Get(1114638846));
		postingTable.Columns.Add(StringTable.Get(1114663675));
		postingTable.Columns.Add(StringTable.Get(1115342924));
		postingTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
	}
	/// <summary>
	/// Builds an eight-column table whose last column is decimal. It is rebuilt on every ResetForm.
	/// </summary>
	private void CreateEntryTable()
	{
        entryTable = null;
		entryTable = new DataTable(StringTable.Get(1114796805));
		entryTable.Columns.Add(StringTable.Get(1114679833));
		entryTable.Columns.Add(StringTable.Get(1115346733));
		entryTable.Columns.Add(StringTable.Get(1115393228));
		entryTable.Columns.Add(StringTable.Get(1114638846));
		entryTable.Columns.Add(StringTable.Get(1114663675));
		entryTable.Columns.Add(StringTable.Get(1115342924));
		entryTable.Columns.Add(StringTable.Get(1115378765));
		entryTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
	}
	/// <summary>
	/// Edit and Saved differ only in that Saved disables saveButton. New and View show the refresh
	/// image and the type-1 title with no number. Edit and Saved show the delete image and the
	/// type-2 title with recordId. exportButton keeps its previous state in Edit and Saved.
	/// </summary>
	private void ApplyEditMode()
	{
		switch (editMode)
		{
			case ValueConverter.EditMode.New:
                deleteItemButton.Enabled = false;
                editItemButton.Enabled = false;
				actionButton.Enabled = true;
				saveButton.Enabled = true;
				exportButton.Enabled = false;
				actionButton.Image = iResLib.Properties.Resources.refresh_16;
                actionButton.Text = StringTable.Get(1114684971);
                ValueConverter.ApplyStyle(this, 1, StringTable.Get(1115457894), StringTable.Get(1115019234), string.Empty);
                SetReadOnly(false);
				break;
			case ValueConverter.EditMode.Edit:
                deleteItemButton.Enabled = true;
                editItemButton.Enabled = true;
				actionButton.Enabled = true;
				saveButton.Enabled = true;
				actionButton.Image = iResLib.Properties.Resources.delete;
                actionButton.Text = StringTable.Get(1114676945);
                ValueConverter.ApplyStyle(this, 2, StringTable.Get(1115457805), StringTable.Get(1115019234), recordId);
				break;
			case ValueConverter.EditMode.Saved:
                deleteItemButton.Enabled = true;
                editItemButton.Enabled = true;
				actionButton.Enabled = true;
				saveButton.Enabled = false;
				actionButton.Image = iResLib.Properties.Resources.delete;
                actionButton.Text = StringTable.Get(1114676945);
                ValueConverter.ApplyStyle(this, 2, StringTable.Get(1115457805), StringTable.Get(1115019234), recordId);
				break;
			case ValueConverter.EditMode.View:
                deleteItemButton.Enabled = true;
                editItemButton.Enabled = false;
                actionButton.Enabled = false;
				saveButton.Enabled = false;
				exportButton.Enabled = false;
				actionButton.Image = iResLib.Properties.Resources.refresh_16;
                actionButton.Text = StringTable.Get(1114684971);
                ValueConverter.ApplyStyle(this, 1, StringTable.Get(1115457894), StringTable.Get(1115019234), string.Empty);
                // View clears the form before locking it. ResetForm chooses between the local and
                // server date from dateEdit's read-only state at that moment, which is the state
                // left from before this call.
                ResetForm();
                SetReadOnly(true);
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
				break;
		}
	}
	/// <summary>
	/// Clears the header fields, refills the lookups and combos, rebuilds the line and entry
	/// tables, rebinds the grid and reapplies number formats and column visibility.
	/// </summary>
	private void ResetForm()
	{
        // The Reload methods set skipHistory, so a reload driven by another form writes no history
        // entry.
        if (!skipHistory)
        {
            appData.SaveHistory(recordId, historyKey, false, string.Empty, string.Empty);
        }
        // A new writer is created on every reset before the account codes are read from it.
        journalWriter = new JournalWriter3();
        debitAccount = journalWriter.FindIisValue(StringTable.Get(1114687978));
		creditAccount = journalWriter.FindIisValue(StringTable.Get(1114687924));
		taxAccount = journalWriter.FindIisValue(StringTable.Get(1114687873));
		discountAccount = journalWriter.FindIisValue(StringTable.Get(1114690989));
		if (AppSettings.CurrentDisplayKind == AppSettings.DisplayKind.Standard)
		{
			cashAccount = journalWriter.FindIisValue(StringTable.Get(1114687855));
		}
		else
		{
			cashAccount = journalWriter.FindIisValue(StringTable.Get(1114680833));
		}
        // Supervisors and administrators get false as the last flag when the vendor lookup is
        // filled; every other role gets true.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Supervisor || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator)
        {
            journalWriter.PopulateLookUpWithFlags(vendorLookup, string.Empty, true, false);
        }
        else
        {
            journalWriter.PopulateLookUpWithFlags(vendorLookup, string.Empty, true, true);
        }
        codeEdit.Text = string.Empty;
		paymentTermEdit.EditValue = AppSettings.UserName;
        // Uses the local clock when the date can be edited and the server date when it cannot. A
        // user who is not allowed to change the date therefore gets the server's date.
        if (!dateEdit.Properties.ReadOnly)
        {
            dateEdit.EditValue = DateTime.Now;
        }
        else
        {
            dateEdit.EditValue = priceCalculator.GetServerDate();
        }
        referenceEdit.EditValue = string.Empty;
        customerLookup.EditValue = string.Empty;
		statusEdit.Text = string.Empty;
		amountEdit.EditValue = 0m;
		numericEdit.EditValue = 0m;
		subtotalEdit.EditValue = 0m;
		discountAmountEdit.EditValue = 0m;
        discountEdit.EditValue = 0m;
        referenceNumberEdit.Text = string.Empty;
		// The grid is unbound here and rebound to the new line table further down, after
		// CreateLineTable has replaced it.
		grid.DataSource = null;
		amountEdit2.EditValue = PermissionChecker.ChildSettings;
		quantitySumEdit.EditValue = 0m;
        logoEdit.Image = null;
        rateValue = default(decimal);
		statusCode = StringTable.Get(1114669486);
        rateCode = string.Empty;
        rateAmount = default(decimal);
		ValueConverter.ShowStatus(UiHelper.EmptyText);
		appData.FillCodeCombo(statusEdit);
		appData.SetupLookUpFiltered(customerLookup, StringTable.Get(1114699693));
        // FillByMode reads editMode, so the mode has to be set before ResetForm runs. Its out
        // parameter feeds typeComboEnabled.
        appData.FillByMode(categoryComboBox, editMode, out typeComboEnabled);
		CreateLineTable();
		CreateEntryTable();
		appData.FillStatusCombo(discountTypeEdit);
		notesMemo.Text = string.Empty;
		rowCounter = 0;
		lastCode = string.Empty;
		// This must come after FillByMode has refilled categoryComboBox.
		selectedTypeText = categoryComboBox.Text;
		summaryPanel.Visible = AppSettings.ShowOptionPanel;
		netTotalEdit.EditValue = 0m;
		ValueConverter.ApplyStyle(subtotalEdit, true);
		ValueConverter.ApplyStyle(netTotalEdit, true);
		ValueConverter.ApplyQuantityFormat(amountEdit);
		ValueConverter.ApplyStyle(quantitySumEdit, true);
		ValueConverter.ApplyStyle(discountAmountEdit, true);
		ValueConverter.ApplyAlternateStyle(discountEdit, true);
		ValueConverter.ApplyDisplayStyle(numericEdit);
		ValueConverter.ApplyAlternateStyle(nameRepository);
        ValueConverter.ApplyDisplayStyle(priceEditRepository);
        ValueConverter.ApplyAlternateStyle(memoRepository);
        ValueConverter.ApplyPriceFormat(priceRepository);
		ValueConverter.ApplyQuantityFormat(codeRepository);
		ValueConverter.ApplyCostFormat(departmentColumn);
		ValueConverter.ApplyCostFormat(taxAmountColumn);
		ValueConverter.ApplyCostFormat(vatAmountColumn);
		ValueConverter.ApplyPriceFormat(discountColumn);
        ValueConverter.ApplyDisplayStyle(taxColumn);
		ValueConverter.ApplyPriceFormat(amountColumn);
		ValueConverter.ApplyQuantityFormat(widthColumn);
        // New records style the date editor differently from existing ones.
        if (editMode == ValueConverter.EditMode.New)
        {
            ValueConverter.ApplyAlternateStyle(dateEdit);
        }
        else
        {
            ValueConverter.ApplyStyle(dateEdit);
        }
		// From this point CalculateTotals sums the freshly created, empty line table.
		grid.DataSource = lineTable;
		editableColumn.OptionsColumn.AllowEdit = true;
        totalMode = AppSettings.TotalMode.ToString();
        if (AppSettings.TaxSetting.Equals(StringTable.Get(1114669486)))
		{
            totalMode = StringTable.Get(1114675993);
        }
		else
		{
            totalMode = StringTable.Get(1114675993);
        }
        // A reset form starts out not dirty.
        isDirty = false;
		// Optional grid columns follow their AppSettings switches. auxiliaryColumn and ownerColumn
		// share one switch.
		widthColumn.Visible = AppSettings.ShowSerialColumn;
        batchColumn.Visible = AppSettings.ShowBatchColumn;
        dueDateColumn.Visible = AppSettings.ShowExpiryColumn;
        locationColumn.Visible = AppSettings.ShowLocationColumn;
        auxiliaryColumn.Visible = AppSettings.ShowExtraColumns;
        ownerColumn.Visible = AppSettings.ShowExtraColumns;
        // Discount and tax cells are never editable after a reset. SetColumnFocus controls only
        // whether they can take focus.
        discountColumn.OptionsColumn.AllowEdit = false;
        taxColumn.OptionsColumn.AllowEdit = false;
    }
	/// <summary>
	/// Locks or unlocks the header editors and action buttons. The number and date fields, and the
	/// discount, round and tax buttons, are overridden by permission checks.
	/// </summary>
	private void SetReadOnly(bool readOnly)
	{
        // When HasAccess returns true for ChangeNumber, the number field stays read-only whatever
        // readOnly says. Otherwise it follows readOnly. The date field below works the same way
        // with ChangeDate.
        if (permissionChecker.HasAccess(StringTable.Get(1115457845), PermissionChecker.AccessLevel.ChangeNumber, true))
        {
            codeEdit.Properties.ReadOnly = true;
        }
        else
        {
            codeEdit.Properties.ReadOnly = readOnly;
        }
        if (permissionChecker.HasAccess(StringTable.Get(1115457845), PermissionChecker.AccessLevel.ChangeDate, true))
        {
            dateEdit.Properties.ReadOnly = true;
        }
        else
        {
            dateEdit.Properties.ReadOnly = readOnly;
        }
        customerLookup.Properties.ReadOnly = readOnly;
		// Unlocking re-enables the customer lookup, but locking never disables it. CalculateTotals
		// separately disables it whenever the grid has lines.
		if (!readOnly && !customerLookup.Enabled)
		{
			customerLookup.Enabled = !readOnly;
		}
        statusEdit.Properties.ReadOnly = readOnly;
		amountEdit.Properties.ReadOnly = readOnly;
		categoryComboBox.Properties.ReadOnly = readOnly;
		quantitySumEdit.Properties.ReadOnly = readOnly;
        netTotalEdit.Properties.ReadOnly = readOnly;
        discountAmountEdit.Properties.ReadOnly = readOnly;
        referenceNumberEdit.Properties.ReadOnly = readOnly;
		// numericEdit is read-only in both cases. Its value is written by CalculateTotals.
		numericEdit.Properties.ReadOnly = true;
		addItemButton.Enabled = !readOnly;
		printPreviewButton.Enabled = !readOnly;
		copyButton.Enabled = !readOnly;
		clearButton.Enabled = !readOnly;
		vendorLookup.Enabled = !readOnly;
		paymentEdit.Enabled = !readOnly;
        // When HasAccess returns true for Read on this key, the three buttons are disabled
        // whatever readOnly says. Otherwise they follow readOnly.
        if (permissionChecker.HasAccess(StringTable.Get(1115366410), PermissionChecker.AccessLevel.Read, false))
        {
            applyDiscountButton.Enabled = false;
            roundButton.Enabled = false;
            taxButton.Enabled = false;
        }
        else
        {
            applyDiscountButton.Enabled = !readOnly;
            roundButton.Enabled = !readOnly;
            taxButton.Enabled = !readOnly;
        }
    }
    /// <summary>
    /// For each of five columns, its AppSettings switch forces focus on, and otherwise allowFocus
    /// decides. For example, AllowPriceFocus true with allowFocus false leaves the price column
    /// focusable. The VAT amount column then follows allowFocus if AllowQuantityFocus is false.
    /// </summary>
    private void SetColumnFocus(bool allowFocus)
	{
        if (AppSettings.AllowQuantityFocus)
        {
            vatAmountColumn.OptionsColumn.AllowFocus = true;
        }
        else
		{
			vatAmountColumn.OptionsColumn.AllowFocus = allowFocus;
		}
        if (AppSettings.AllowPriceFocus)
        {
            priceColumn.OptionsColumn.AllowFocus = true;
        }
        else
		{
			priceColumn.OptionsColumn.AllowFocus = allowFocus;
		}
        if (AppSettings.AllowDiscountFocus)
        {
            discountColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            discountColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.AllowDiscountAmountFocus)
        {
            taxColumn.OptionsColumn.AllowFocus = true;
        }
        else
		{
			taxColumn.OptionsColumn.AllowFocus = allowFocus;
		}
        if (AppSettings.AllowSerialFocus)
        {
            widthColumn.OptionsColumn.AllowFocus = true;
        }
        else
		{
            widthColumn.OptionsColumn.AllowFocus = allowFocus;
        }
    }
    /// <summary>
    /// Only Saved changes, moving to Edit. ApplyEditMode then re-enables saveButton. New, Edit and
    /// View are left unchanged.
    /// </summary>
    private void MarkAsEdited()
	{
		switch (editMode)
		{
			case ValueConverter.EditMode.Saved:
                editMode = ValueConverter.EditMode.Edit;
				ApplyEditMode();
				break;
		}
	}
	/// <summary>
	/// Refreshes the list on every open form whose Name matches one string. Each such form is cast
	/// to DetailEditorForm. Embedded forms skip this completely.
	/// </summary>
	private void RefreshOpenEditors()
	{
        if (isEmbedded)
        {
            return;
        }
        for (int index = 0; index < Application.OpenForms.Count; index++)
        {
            Form form = Application.OpenForms[index];
            if (form.Name.Equals(StringTable.Get(1115458009)))
            {
                ((DetailEditorForm)form).RefreshList();
            }
        }
    }
    /// <summary>
    /// Takes the next number from cacheStore, which was built with referenceId, and keeps recordId
    /// equal to the displayed number.
    /// </summary>
    private void LoadNextNumber()
    {
        codeEdit.Text = cacheStore.ReadValue();
        recordId = codeEdit.Text;
    }
    /// <summary>
    /// Shows a fixed placeholder number from StringTable, and recordId mirrors it.
    /// </summary>
    private void SetDefaultNumber()
    {
        codeEdit.Text = StringTable.Get(1114699045);
        recordId = codeEdit.Text;
    }
    /// <summary>
    /// Recomputes the summary from the rows in grid.DataSource and writes the results into the
    /// summary editors. It also enables or disables the header controls according to whether the
    /// grid has lines.
    /// </summary>
    private void CalculateTotals()
    {
        DataTable lines = (DataTable)grid.DataSource;
        decimal subtotal = 0m;
        decimal lineTax = 0m;
        decimal taxAmount;
        decimal grandTotal;
        int rowCount = 0;
        discountTotal = 0m;
        grossTotal = 0m;
        // With no table bound, it returns after zeroing the two totals and leaves every editor
        // unchanged.
        if (lines == null)
        {
            return;
        }
        // Each row adds four decimal columns: subtotal, discount, gross and line tax. ToDecimal is
        // applied to every cell.
        foreach (DataRow row in lines.Rows)
        {
            subtotal += ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
            discountTotal += ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
            grossTotal += ValueConverter.ToDecimal(row[StringTable.Get(1115372148)]);
            lineTax += ValueConverter.ToDecimal(row[StringTable.Get(1114833634)]);
            rowCount++;
        }
        // The subtotal is rounded to SubtotalDecimals using the default to-even rounding and shown
        // in quantitySumEdit. subtotalEdit is zeroed here and then reassigned by the branch below.
        subtotal = Math.Round(subtotal, AppSettings.SubtotalDecimals);
        subtotalEdit.EditValue = 0m;
        quantitySumEdit.EditValue = subtotal;
        discountEdit.EditValue = discountTotal;
        // The fee comes from discountAmountEdit, which ResetForm sets to 0m.
        decimal fee = Convert.ToDecimal(discountAmountEdit.EditValue);
        decimal amount = subtotal;
        decimal taxRate = Convert.ToDecimal(numericEdit.EditValue);
        // Example with amount 1200, a rate of 10 and AmountDecimals 2. With the special code the
        // base is 1100 and the tax is 110.00. Otherwise the tax is 120.00.
        if (rateCode == StringTable.Get(1114922723))
        {
            decimal taxBase = Math.Round(11m / 12m * amount, AppSettings.AmountDecimals);
            taxAmount = Math.Round(taxRate / 100m * taxBase, AppSettings.AmountDecimals);
        }
        else
        {
            taxAmount = Math.Round(taxRate / 100m * amount, AppSettings.AmountDecimals);
        }
        // The discount type text picks one of three branches. The first shows the summed line tax
        // and zeroes the rate. The second shows the computed tax and adds it to amount. Any other
        // text zeroes both. Only the second branch raises the total.
        if (discountTypeEdit.Text.Equals(StringTable.Get(1115022791)))
        {
            numericEdit.EditValue = 0m;
            subtotalEdit.EditValue = Math.Round(lineTax, AppSettings.AmountDecimals);
        }
        else if (discountTypeEdit.Text.Equals(StringTable.Get(1114841010)))
        {
            subtotalEdit.EditValue = taxAmount;
            amount += Convert.ToDecimal(subtotalEdit.EditValue);
        }
        else
        {
            numericEdit.EditValue = 0m;
            subtotalEdit.EditValue = 0m;
        }
        // Example: amount 1320 with a fee of 5 gives 1325 when totalMode matches, and 1320
        // otherwise.
        if (totalMode.Equals(StringTable.Get(1114679524)))
        {
            grandTotal = amount + fee;
        }
        else
        {
            grandTotal = amount;
        }
        // This rounding uses AwayFromZero, so with 2 decimals 10.005 becomes 10.01. The earlier
        // Math.Round calls use the default to-even rule, which gives 10.00.
        netTotalEdit.EditValue = Math.Round(grandTotal, AppSettings.AmountDecimals, MidpointRounding.AwayFromZero);
        // Any recalculation after a save returns the form to Edit, so the total can be saved
        // again.
        MarkAsEdited();
        // When any line exists, the customer lookup, add button and discount type are disabled. An
        // empty grid enables them again. The category combo's editability is decided from the row
        // count together with typeComboEnabled.
        bool noLines = rowCount <= 0;
        customerLookup.Enabled = noLines;
        addItemButton.Enabled = noLines;
        discountTypeEdit.Enabled = noLines;
        AppDataService.SetEditableByCount(categoryComboBox, typeComboEnabled, rowCount);
    }
    /// <summary>
    /// Control fields from here down are created by InitializeComponent, which every constructor
    /// calls first.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.PanelControl topPanel;
    private Panel mainPanel;
    private SimpleButton deleteButton;
    private SimpleButton closeButton;
    private SimpleButton saveButton;
    /// <summary>
    /// gridView is the view that HandleLoad styles. The column fields below belong to the grid's
    /// views.
    /// </summary>
    private DevExpress.XtraGrid.GridControl grid;
	private GridView gridView;
    private GridView secondaryView;
    private GridView tertiaryView;
    private DateEdit dateEdit;
	private TextEdit codeEdit;
    private ComboBoxEdit statusEdit;
	private TextEdit noteEdit;
    private TextEdit amountEdit2;
    private TextEdit netTotalEdit;
	/// <summary>
	/// Receives the tax amount chosen in CalculateTotals, not the line subtotal.
	/// </summary>
	private TextEdit subtotalEdit;
    private LabelControl captionLabel;
    private LabelControl subtotalLabel;
	private GridColumn codeColumn;
    private GridColumn editableColumn;
    private GridColumn unitColumn;
    private GridColumn vatAmountColumn;
    private GridColumn priceColumn;
    private GridColumn discountColumn;
	private GridColumn taxColumn;
    private GridColumn amountColumn;
    private SimpleButton addItemButton;
    private SimpleButton editItemButton;
    private SimpleButton deleteItemButton;
	private SimpleButton copyButton;
	private GridColumn remarkColumn;
    private GridColumn lineNoColumn;
	private System.Windows.Forms.Timer refreshTimer;
	private PictureEdit logoEdit;
	private TextEdit amountEdit;
	private RepositoryItemTextEdit memoRepository;
	private RepositoryItemTextEdit priceEditRepository;
	private RepositoryItemTextEdit priceRepository;
	private LabelControl discountCaption;
	private TextEdit discountAmountEdit;
	private GridColumn departmentColumn;
	private RepositoryItemTextEdit nameRepository;
	private TextEdit paymentTermEdit;
	private SimpleButton exportButton;
	private GridColumn rowIdColumn;
	private DevExpress.XtraEditors.LookUpEdit customerLookup;
	private GridColumn approvalColumn;
	private Panel footerPanel;
	private Panel leftPanel;
	private Panel rightPanel;
	private Panel summaryPanel;
	private LabelControl subtotalCaption;
	private Panel separatorPanel;
	private LabelControl grandTotalLabel;
	private LabelControl infoLabel;
	private LabelControl noteLabel;
	private LabelControl paidLabel;
	private LabelControl balanceLabel;
	private LabelControl quantityLabel;
	private LabelControl roundingLabel;
	private LabelControl statusLabel;
	private GridColumn widthColumn;
	private TextEdit referenceNumberEdit;
	private SimpleButton applyDiscountButton;
	private RepositoryItemTextEdit codeRepository;
	private LabelControl termsLabel;
	private ComboBoxEdit categoryComboBox;
	private RepositoryItemComboBox statusRepository;
	private RepositoryItemTextEdit noteRepository;
	private SimpleButton taxButton;
	private SimpleButton discountButton;
	private TextEdit discountEdit;
	private LabelControl taxLabel;
	private SimpleButton clearButton;
	private GridColumn dependentColumn;
	/// <summary>
	/// Receives the rounded subtotal of the line rows.
	/// </summary>
	private TextEdit quantitySumEdit;
	private LabelControl discountLabel;
	/// <summary>
	/// Holds the tax rate as a percentage. CalculateTotals divides it by 100 and sets it to zero in
	/// two of its three branches.
	/// </summary>
	private TextEdit numericEdit;
	private GridColumn descriptionColumn;
	private MemoEdit notesMemo;
	private SimpleButton printPreviewButton;
	private GridColumn batchColumn;
    private GridColumn locationColumn;
	private LabelControl vendorLabel;
	private DevExpress.XtraEditors.LookUpEdit vendorLookup;
	private LabelControl paymentLabel;
	private DevExpress.XtraEditors.ComboBoxEdit paymentEdit;
	private SimpleButton actionButton;
	private GridColumn groupColumn;
	private GridColumn heightColumn;
	private SimpleButton roundButton;
	private LabelControl issuedLabel;
	private TextEdit referenceEdit;
	private SimpleButton moveItemButton;
	private GridColumn lengthColumn;
	private GridColumn lotColumn;
	/// <summary>
	/// Its displayed text chooses the tax branch in CalculateTotals. It is filled by
	/// FillStatusCombo on each reset.
	/// </summary>
	private DevExpress.XtraEditors.ComboBoxEdit discountTypeEdit;
	private LabelControl discountTypeLabel;
	private GridColumn noteColumn;
	private GridColumn projectColumn;
	private GridColumn sequenceColumn;
	private GridColumn sortColumn;
	private GridColumn taxAmountColumn;
	private GridColumn dueDateColumn;
	private GridColumn statusColumn;
	private GridColumn auxiliaryColumn;
	private RepositoryItemDateEdit dueDateRepository;
	private GridColumn ownerColumn;
    private GridColumn vatColumn;
	/// <summary>
	/// weightColumn, like several columns above, is not referenced by any code shown here.
	/// </summary>
	private GridColumn weightColumn;
}
