using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Npgsql;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.Internal;
using DevExpress.XtraPrinting;

public sealed partial class EntryEditForm4 : DevExpress.XtraEditors.XtraForm
{
    QueryRunner database;
    AppDataService comboFiller;
    JournalWriter3 documentLoader;
    CacheEntryStore historyLogger;
    PriceCalculator3 serverClock;
    ReportService balanceCalculator;
    ItemLookup2 accessControl;
    DataTable itemsTable;
    DataTable reminderItems;
    int maxLineNumber; bool amountsAdjusted; bool isBusy; bool isClosing;
    decimal taxAmount; decimal netAmount;
    PermissionChecker accessChecker; ValueConverter.EditMode editMode; bool refreshPending; decimal paidAmount;
    System.ComponentModel.IContainer components;
    PanelControl buttonPanel;
    System.Windows.Forms.Panel contentPanel; SimpleButton primaryButton;
    SimpleButton cancelButton; DevExpress.XtraEditors.SimpleButton secondaryButton; DevExpress.XtraGrid.GridControl gridControl; DevExpress.XtraGrid.Views.Grid.GridView gridView; DevExpress.XtraGrid.Views.Grid.GridView secondaryView;
    GridView summaryView; DateEdit dateEdit;
    TextEdit numberEdit;
    ComboBoxEdit categoryEdit; TextEdit referenceEdit;
    TextEdit remarksEdit;
    TextEdit amountEdit; TextEdit priceEdit;
    LabelControl numberLabel;
    LabelControl dateLabel; GridColumn codeColumn; GridColumn nameColumn; GridColumn unitColumn; GridColumn quantityColumn; GridColumn priceColumn;
    DevExpress.XtraGrid.Columns.GridColumn discountColumn; DevExpress.XtraGrid.Columns.GridColumn taxColumn; DevExpress.XtraGrid.Columns.GridColumn anchorColumn;
    SimpleButton addButton;
    SimpleButton editButton; SimpleButton deleteButton;
    DevExpress.XtraEditors.SimpleButton removeButton;
    DevExpress.XtraGrid.Columns.GridColumn lineColumn;
    DevExpress.XtraGrid.Columns.GridColumn noteColumn; System.Windows.Forms.Timer refreshTimer;
    DevExpress.XtraEditors.PictureEdit logoEdit;
    TextEdit quantityEdit;
    DevExpress.XtraEditors.Repository.RepositoryItemTextEdit amountRepository; DevExpress.XtraEditors.Repository.RepositoryItemTextEdit percentRepository; DevExpress.XtraEditors.Repository.RepositoryItemTextEdit priceRepository;
    DevExpress.XtraEditors.TextEdit customerEdit;
    DevExpress.XtraEditors.LabelControl customerLabel;
    DevExpress.XtraEditors.TextEdit discountEdit;
    DevExpress.XtraGrid.Columns.GridColumn descriptionColumn; DevExpress.XtraEditors.Repository.RepositoryItemTextEdit discountRepository;
    DevExpress.XtraEditors.TextEdit branchEdit; DevExpress.XtraEditors.SimpleButton printButton;
    DevExpress.XtraGrid.Columns.GridColumn accountColumn; DevExpress.XtraEditors.SimpleButton browseButton;
    DevExpress.XtraEditors.LookUpEdit accountLookUp;
    DevExpress.XtraGrid.Columns.GridColumn sourceColumn;
    System.Windows.Forms.Panel headerPanel;
    System.Windows.Forms.Panel footerPanel; System.Windows.Forms.Panel totalsPanel;
    System.Windows.Forms.Panel taxPanel;
    DevExpress.XtraEditors.LabelControl imageCaptionLabel;
    System.Windows.Forms.Panel memoPanel;
    DevExpress.XtraEditors.LabelControl subtotalLabel;
    DevExpress.XtraEditors.LabelControl discountLabel;
    DevExpress.XtraEditors.LabelControl vatLabel; DevExpress.XtraEditors.LabelControl rateLabel;
    DevExpress.XtraEditors.LabelControl percentLabel; DevExpress.XtraEditors.LabelControl grossLabel;
    DevExpress.XtraEditors.LabelControl netLabel;
    DevExpress.XtraEditors.LabelControl paymentLabel;
    DevExpress.XtraEditors.LabelControl noteLabel;
    DevExpress.XtraGrid.Columns.GridColumn extraColumn;
    DevExpress.XtraEditors.TextEdit descriptionEdit;
    DevExpress.XtraEditors.SpinEdit daysSpinEdit; DevExpress.XtraEditors.DateEdit dueDateEdit;
    DevExpress.XtraEditors.LabelControl dueDateLabel; DevExpress.XtraEditors.TextEdit noteEdit; DevExpress.XtraEditors.LabelControl accountLabel;
    DevExpress.XtraEditors.SimpleButton moveUpButton; DevExpress.XtraEditors.Repository.RepositoryItemTextEdit quantityRepository;
    DevExpress.XtraEditors.LabelControl warehouseLabel; DevExpress.XtraEditors.ComboBoxEdit paymentComboBox;
    DevExpress.XtraEditors.Repository.RepositoryItemComboBox itemRepository; DevExpress.XtraEditors.Repository.RepositoryItemTextEdit unitRepository;
    DevExpress.XtraEditors.SimpleButton moveDownButton; DevExpress.XtraEditors.SimpleButton duplicateButton;
    DevExpress.XtraEditors.TextEdit vatAmountEdit;
    DevExpress.XtraEditors.LabelControl vatAmountLabel; DevExpress.XtraEditors.SimpleButton searchButton;
    DevExpress.XtraGrid.Columns.GridColumn reasonColumn; DevExpress.XtraEditors.TextEdit taxableEdit; DevExpress.XtraEditors.LabelControl taxableLabel;
    DevExpress.XtraEditors.TextEdit amountEdit2; DevExpress.XtraGrid.Columns.GridColumn commentColumn;
    DevExpress.XtraEditors.MemoEdit memoEdit; DevExpress.XtraEditors.SimpleButton previewButton;
    DevExpress.XtraGrid.Columns.GridColumn taxCodeColumn;
    DevExpress.XtraGrid.Columns.GridColumn costColumn;
    DevExpress.XtraEditors.ComboBoxEdit actionComboBox;
    DevExpress.XtraEditors.LabelControl vatTypeLabel; DevExpress.XtraGrid.Columns.GridColumn batchColumn;
    DevExpress.XtraGrid.Columns.GridColumn stockColumn;
    DevExpress.XtraGrid.Columns.GridColumn weightColumn; DevExpress.XtraGrid.Columns.GridColumn volumeColumn; DevExpress.XtraGrid.Columns.GridColumn lotColumn;
    DevExpress.XtraGrid.Columns.GridColumn projectColumn;
    DevExpress.XtraGrid.Columns.GridColumn costCenterColumn;
    DevExpress.XtraGrid.Columns.GridColumn marginColumn;
    DevExpress.XtraEditors.Repository.RepositoryItemDateEdit expiryRepository;
    DevExpress.XtraGrid.Columns.GridColumn createdColumn;
    DevExpress.XtraGrid.Columns.GridColumn modifiedColumn;
    DevExpress.XtraGrid.Columns.GridColumn statusColumn;
    string primaryTable = StringTable.Get(1114955708);
    string detailTable = StringTable.Get(1115381049);
    string headingText = StringTable.Get(1114679925); string branchCode = string.Empty;
    string documentNumber = string.Empty;
    string originalPaymentMethod = string.Empty;
    string initialCustomer = string.Empty;
    string initialMode = string.Empty;
    string firstNote = string.Empty;
    string captionOne = string.Empty;
    string approver = string.Empty;
    string location = string.Empty;
    string captionThree = string.Empty;
    LineItem calcState = new LineItem();
    string batchCode = StringTable.Get(1114675993);
    string attachmentPath = string.Empty; public string authorizationCode = string.Empty;
    /// <summary>
    /// Opens blank in New mode. ApplyModeState runs before documentNumber is assigned, so it sees
    /// the empty initial value. branchCode is still empty when CacheEntryStore is created.
    /// </summary>
    public EntryEditForm4() { InitializeComponent(); editMode = ValueConverter.EditMode.New; database = new QueryRunner(ConfigValues.Session); serverClock = new PriceCalculator3(ConfigValues.Session); historyLogger = new CacheEntryStore(branchCode); comboFiller = new AppDataService(ConfigValues.Session); accessControl = new ItemLookup2(ConfigValues.Session); documentLoader = new JournalWriter3(); balanceCalculator = new ReportService(); accessChecker = new PermissionChecker(); ApplyModeState(); documentNumber = string.Empty; }
    /// <summary>
    /// New mode, with a customer and mode stored for OnFormLoad. branchCode is set before
    /// CacheEntryStore is created, so the store gets the given branch.
    /// </summary>
    public EntryEditForm4(string customer, string mode, string branch) {
        InitializeComponent(); branchCode = branch; editMode = ValueConverter.EditMode.New; database = new QueryRunner(ConfigValues.Session); serverClock = new PriceCalculator3(ConfigValues.Session); historyLogger = new CacheEntryStore(branchCode); comboFiller = new AppDataService(ConfigValues.Session); accessControl = new ItemLookup2(ConfigValues.Session); documentLoader = new JournalWriter3();
        balanceCalculator = new ReportService(); accessChecker = new PermissionChecker(); ApplyModeState(); documentNumber = string.Empty; initialCustomer = customer; initialMode = mode;
    }
    /// <summary>
    /// Open mode for an existing number. documentNumber is assigned after ApplyModeState, so the
    /// caption built there receives an empty number.
    /// </summary>
    public EntryEditForm4(string number, string branch) { InitializeComponent(); branchCode = branch; editMode = ValueConverter.EditMode.Open; database = new QueryRunner(ConfigValues.Session); serverClock = new PriceCalculator3(ConfigValues.Session); historyLogger = new CacheEntryStore(branchCode); comboFiller = new AppDataService(ConfigValues.Session); accessControl = new ItemLookup2(ConfigValues.Session); documentLoader = new JournalWriter3(); balanceCalculator = new ReportService(); accessChecker = new PermissionChecker(); ApplyModeState(); documentNumber = number; }
    /// <summary>
    /// ResetForm runs first so that the loaded or defaulted values are not wiped afterwards. The
    /// customer header is loaded only when initialMode equals the compared text. The two-argument
    /// constructors leave initialMode empty, so they skip it.
    /// </summary>
    void OnFormLoad(object sender, System.EventArgs e)
    {
        ResetForm();
        if (editMode == ValueConverter.EditMode.New) { SetDefaultNumber(); if (initialMode.Equals(StringTable.Get(1115381037))) { customerEdit.EditValue = initialCustomer; LoadHeader(initialCustomer); } }
        else if (editMode == ValueConverter.EditMode.Open) { LoadRecord(documentNumber); SetReadOnlyState(false); }
        // Hides the category and quantity editors and their labels when the setting is off. Their
        // values are still reset and read elsewhere.
        if (!AppSettings.ShowCategory) { categoryEdit.Visible = false; quantityEdit.Visible = false; percentLabel.Visible = false; rateLabel.Visible = false; }
        memoEdit.BackColor = this.BackColor; memoEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        ValueConverter.ApplyStyle(buttonPanel); ValueConverter.ApplyStyle(deleteButton); ValueConverter.ApplyStyle(secondaryButton); ValueConverter.ApplyStyle(primaryButton); ValueConverter.ApplyStyle(editButton); ValueConverter.ApplyStyle(cancelButton); ValueConverter.ApplyAmountFormat(gridView); ValueConverter.ApplyColumnStyle(codeColumn); ValueConverter.ApplyColumnStyle(nameColumn); ValueConverter.ApplyColumnStyle(unitColumn); ValueConverter.ApplyColumnStyle(stockColumn);
        ValueConverter.ApplyColumnStyle(priceColumn); ValueConverter.ApplyColumnStyle(taxCodeColumn); ValueConverter.ApplyColumnStyle(projectColumn); ValueConverter.ApplyColumnStyle(costColumn); ValueConverter.ApplyColumnStyle(discountColumn); ValueConverter.ApplyColumnStyle(taxColumn); ValueConverter.ApplyColumnStyle(anchorColumn); ValueConverter.ApplyColumnStyle(extraColumn); ValueConverter.ApplyColumnStyle(marginColumn); ValueConverter.ApplyColumnStyle(createdColumn);
    }
    /// <summary>
    /// Rebuilds the line table from scratch, so any earlier rows are lost. Columns added without a
    /// type hold strings. The typed ones are decimal, plus one DateTime.
    /// </summary>
    void CreateItemsTable()  //создание таблисы детальные
    {
        itemsTable = null; itemsTable = new DataTable(StringTable.Get(1114638785));
        itemsTable.Columns.Add(StringTable.Get(1114679833)); itemsTable.Columns.Add(StringTable.Get(1114638846)); itemsTable.Columns.Add(StringTable.Get(1114769599)); itemsTable.Columns.Add(StringTable.Get(1114682231));
        itemsTable.Columns.Add(StringTable.Get(1114698683)); itemsTable.Columns.Add(StringTable.Get(1114663675)); itemsTable.Columns.Add(StringTable.Get(1114645252));
        itemsTable.Columns.Add(StringTable.Get(1115381208), typeof(decimal)); itemsTable.Columns.Add(StringTable.Get(1115381207), typeof(decimal));
        itemsTable.Columns.Add(StringTable.Get(1115381243), typeof(decimal));
        itemsTable.Columns.Add(StringTable.Get(1115381227), typeof(decimal));
        itemsTable.Columns.Add(StringTable.Get(1115381145), typeof(decimal)); itemsTable.Columns.Add(StringTable.Get(1115381132), typeof(decimal));
        itemsTable.Columns.Add(StringTable.Get(1114663655)); itemsTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal)); itemsTable.Columns.Add(StringTable.Get(1114760780), typeof(decimal));
        itemsTable.Columns.Add(StringTable.Get(1114637804), typeof(decimal)); itemsTable.Columns.Add(StringTable.Get(1114760759), typeof(decimal));
        itemsTable.Columns.Add(StringTable.Get(1115372050)); itemsTable.Columns.Add(StringTable.Get(1115372032));
        itemsTable.Columns.Add(StringTable.Get(1114663320)); itemsTable.Columns.Add(StringTable.Get(1114676363)); itemsTable.Columns.Add(StringTable.Get(1115415788));
        itemsTable.Columns.Add(StringTable.Get(1114833634), typeof(decimal)); itemsTable.Columns.Add(StringTable.Get(1115372093), typeof(decimal));
        itemsTable.Columns.Add(StringTable.Get(1114887458), typeof(System.DateTime)); itemsTable.Columns.Add(StringTable.Get(1114771203));
        itemsTable.Columns.Add(StringTable.Get(1114887174));
        itemsTable.Columns.Add(StringTable.Get(1115372079), typeof(decimal));
        // Line numbering restarts at 0 with every new table.
        maxLineNumber = 0;
    }



    void CreateSummaryTable()
    {
        reminderItems = null; reminderItems = new DataTable(StringTable.Get(1114796805));
        reminderItems.Columns.Add(StringTable.Get(1114679833)); reminderItems.Columns.Add(StringTable.Get(1115393228)); reminderItems.Columns.Add(StringTable.Get(1114638846)); reminderItems.Columns.Add(StringTable.Get(1114663675)); reminderItems.Columns.Add(StringTable.Get(1115342924));
    }


    /// <summary>
    /// Sets the buttons, caption and primary button for each mode. Open and Edit differ only in
    /// whether the secondary button stays enabled.
    /// </summary>
    void ApplyModeState()
    {
        switch (editMode)
        {
            case ValueConverter.EditMode.New:
                deleteButton.Enabled = false; editButton.Enabled = false; primaryButton.Enabled = true; secondaryButton.Enabled = true; printButton.Enabled = false;
                primaryButton.Image = iResLib.Properties.Resources.refresh_16; ValueConverter.ApplyStyle(this, 1, StringTable.Get(1115381178), StringTable.Get(1115019136), string.Empty); primaryButton.Text = StringTable.Get(1114684971); SetReadOnlyState(false); break;
            case ValueConverter.EditMode.Open: deleteButton.Enabled = true; editButton.Enabled = true; primaryButton.Enabled = true; secondaryButton.Enabled = true;
                primaryButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.ApplyStyle(this, 2, StringTable.Get(1115381156), StringTable.Get(1115019136), documentNumber); primaryButton.Text = StringTable.Get(1114676945);
                break;
            case ValueConverter.EditMode.Edit: deleteButton.Enabled = true; editButton.Enabled = true; primaryButton.Enabled = true; secondaryButton.Enabled = false; primaryButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.ApplyStyle(this, 2, StringTable.Get(1115381156), StringTable.Get(1115019136), documentNumber); primaryButton.Text = StringTable.Get(1114676945);
                break;
            case ValueConverter.EditMode.Locked:
                deleteButton.Enabled = true; editButton.Enabled = false; primaryButton.Enabled = false; secondaryButton.Enabled = false; printButton.Enabled = false; primaryButton.Image = iResLib.Properties.Resources.refresh_16;
                // Locked clears the form before locking the fields. The reset therefore runs while
                // the fields still have their earlier read-only state.
                ValueConverter.ApplyStyle(this, 1, StringTable.Get(1115381178), StringTable.Get(1115019136), string.Empty); ResetForm(); primaryButton.Text = StringTable.Get(1114684971);
                SetReadOnlyState(true);
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                break;
        }
    }

    /// <summary>
    /// Clears all header editors, refills the combos, replaces itemsTable and rebinds the grid.
    /// Column visibility is reapplied from AppSettings on every call.
    /// </summary>
    void ResetForm()
    {
        // A fresh JournalWriter3 replaces the instance the constructor created, and the caption
        // texts are read from it.
        documentLoader = new JournalWriter3(); captionOne = documentLoader.FindIisValue(StringTable.Get(1114687816));
        approver = documentLoader.FindIisValue(StringTable.Get(1114687868)); if (AppSettings.TaxMode == 0) { captionThree = documentLoader.FindIisValue(StringTable.Get(1114687855)); } else { captionThree = documentLoader.FindIisValue(StringTable.Get(1114680833)); }
        numberEdit.Text = string.Empty; branchEdit.EditValue = AppSettings.DefaultBranch;
        // The date source depends on the read-only state already set on dateEdit. An editable date
        // takes the local clock, and a read-only date takes the server date, so a user who cannot
        // change the date still gets the server's date.
        if (!dateEdit.Properties.ReadOnly) { dateEdit.EditValue = System.DateTime.Now; }
        else { dateEdit.EditValue = serverClock.GetServerDate(); }
        customerEdit.EditValue = string.Empty; accountLookUp.EditValue = string.Empty;
        categoryEdit.Text = string.Empty;
        quantityEdit.EditValue = new decimal(0); amountEdit2.EditValue = new decimal(0); vatAmountEdit.EditValue = new decimal(0); discountEdit.EditValue = new decimal(0);
        taxableEdit.EditValue = new decimal(0); descriptionEdit.Text = string.Empty;
        // The grid is unbound here and only rebound after CreateItemsTable has made the new table.
        gridControl.DataSource = null;
        remarksEdit.EditValue = PermissionChecker.CurrentUser; priceEdit.EditValue = new decimal(0); logoEdit.Image = null;
        ValueConverter.ShowStatus(UiHelper.EmptyText);
        comboFiller.FillCodeCombo(categoryEdit); comboFiller.SetupLookUpFiltered(accountLookUp, StringTable.Get(1114698946)); comboFiller.FillByRole(paymentComboBox, true); comboFiller.FillStatusCombo(actionComboBox);
        // originalPaymentMethod is captured after FillByRole, so it holds the text the combo shows
        // after filling.
        CreateItemsTable(); memoEdit.Text = string.Empty; originalPaymentMethod = paymentComboBox.Text;
        taxPanel.Visible = AppSettings.ShowTaxPanel; daysSpinEdit.Value = (decimal)AppSettings.DefaultDays;
        amountEdit.EditValue = new decimal(0);


        ValueConverter.ApplyStyle(vatAmountEdit, true);
        ValueConverter.ApplyStyle(amountEdit, true);
        ValueConverter.ApplyQuantityFormat(quantityEdit);
        ValueConverter.ApplyStyle(priceEdit, true);
        ValueConverter.ApplyStyle(discountEdit, true);
        ValueConverter.ApplyAmountFormat(taxableEdit, true);
        ValueConverter.ApplyRateFormat(amountEdit2);
        ValueConverter.ApplyAmountFormat(discountRepository);
        ValueConverter.ApplyRateFormat(percentRepository);
        ValueConverter.ApplyAmountFormat(amountRepository);
        ValueConverter.ApplyPriceFormat(priceRepository);
        ValueConverter.ApplyQuantityFormat(quantityRepository);
        ValueConverter.ApplyIntegerFormat(descriptionColumn);
        ValueConverter.ApplyIntegerFormat(quantityColumn);
        ValueConverter.ApplyPriceFormat(discountColumn);
        ValueConverter.ApplyRateFormat(taxColumn);
        ValueConverter.ApplyPriceFormat(anchorColumn);
        ValueConverter.ApplyQuantityFormat(extraColumn);
        if (editMode == ValueConverter.EditMode.New) { ValueConverter.ApplyAmountFormat(dateEdit); }
        else { ValueConverter.ApplyStyle(dateEdit); }

        // Must follow CreateItemsTable. Otherwise the grid would stay bound to no table or to the
        // discarded one.
        gridControl.DataSource = itemsTable;
        nameColumn.OptionsColumn.AllowEdit = true;
        // This first value is always overwritten by the TaxType test below.
        batchCode = AppSettings.TaxIncluded.ToString();
        if (AppSettings.TaxType.Equals(StringTable.Get(1114669486))) { batchCode = StringTable.Get(1114675993); }
        else { batchCode = StringTable.Get(1114679524); }
        refreshPending = false; extraColumn.Visible = AppSettings.ShowExtraColumn; costColumn.Visible = AppSettings.ShowCostColumn;
        taxCodeColumn.Visible = AppSettings.ShowTaxCodeColumn; projectColumn.Visible = AppSettings.ShowProjectColumn; marginColumn.Visible = AppSettings.ShowMarginColumn;
        // createdColumn follows the margin setting, not a setting of its own.
        createdColumn.Visible = AppSettings.ShowMarginColumn;
        // Called with null sender and args, so the handler has to accept both.
        OnActionChanged(null, null);
    }
    /// <summary>
    /// locked sets the read-only state of most editors and the enabled state of the buttons. A
    /// restriction on changing the number or the date keeps that field read-only even when locked
    /// is false.
    /// </summary>
    void SetReadOnlyState(bool locked)
    {
        if (accessChecker.IsRestricted(StringTable.Get(1115380303), PermissionChecker.AccessLevel.ChangeNumber, true)) { numberEdit.Properties.ReadOnly = true; }
        else { numberEdit.Properties.ReadOnly = locked; }
        if (accessChecker.IsRestricted(StringTable.Get(1115380303), PermissionChecker.AccessLevel.ChangeDate, true)) { dateEdit.Properties.ReadOnly = true; }
        else { dateEdit.Properties.ReadOnly = locked; }
        // The customer is always read-only, whatever the mode.
        customerEdit.Properties.ReadOnly = true;
        accountLookUp.Properties.ReadOnly = locked;
        categoryEdit.Properties.ReadOnly = locked;
        quantityEdit.Properties.ReadOnly = locked;
        paymentComboBox.Properties.ReadOnly = locked;
        priceEdit.Properties.ReadOnly = locked;
        amountEdit.Properties.ReadOnly = locked;
        discountEdit.Properties.ReadOnly = locked;
        descriptionEdit.Properties.ReadOnly = locked;
        dueDateEdit.Properties.ReadOnly = locked;
        daysSpinEdit.Properties.ReadOnly = locked;
        noteEdit.Properties.ReadOnly = locked;
        actionComboBox.Properties.ReadOnly = locked;
        gridControl.Enabled = !locked;
        browseButton.Enabled = !locked;
        // previewButton and removeButton are always disabled and hidden here.
        previewButton.Enabled = false;
        removeButton.Enabled = false; previewButton.Visible = false; removeButton.Visible = false;
        addButton.Enabled = !locked;
        searchButton.Enabled = !locked;
        // Without the edit right, the row move and duplicate buttons stay disabled in every mode.
        if (accessChecker.IsRestricted(StringTable.Get(1115366410), PermissionChecker.AccessLevel.Edit, false)) { moveUpButton.Enabled = false; duplicateButton.Enabled = false; moveDownButton.Enabled = false; }
        else
        {
            moveUpButton.Enabled = !locked; duplicateButton.Enabled = !locked; moveDownButton.Enabled = !locked;
        }
    }
    /// <summary>
    /// Each AppSettings flag forces its column to stay focusable. Otherwise the column follows
    /// allow.
    /// </summary>
    void SetColumnFocus(bool allow)
    {
        if (AppSettings.FocusQuantity) { quantityColumn.OptionsColumn.AllowFocus = true; }
        else { quantityColumn.OptionsColumn.AllowFocus = allow; }
        if (AppSettings.FocusPrice) { priceColumn.OptionsColumn.AllowFocus = true; }
        else { priceColumn.OptionsColumn.AllowFocus = allow; }
        if (AppSettings.FocusDiscount) { discountColumn.OptionsColumn.AllowFocus = true; }
        else { discountColumn.OptionsColumn.AllowFocus = allow; }
        if (AppSettings.FocusTax) { taxColumn.OptionsColumn.AllowFocus = true; }
        else { taxColumn.OptionsColumn.AllowFocus = allow; }
        if (AppSettings.FocusExtra) { extraColumn.OptionsColumn.AllowFocus = true; }
        else { extraColumn.OptionsColumn.AllowFocus = allow; }

    }

    /// <summary>
    /// Only Edit reverts, to Open. The buttons and caption are then rebuilt for Open. Other modes
    /// are left untouched.
    /// </summary>
    void RevertCancelMode()
    {
        if (editMode == ValueConverter.EditMode.Edit)
        {
            editMode = ValueConverter.EditMode.Open;
            ApplyModeState();
        }
    }
    /// <summary>
    /// Refreshes every open form whose Name matches the compared text. The cast assumes any such
    /// form is a RecordPickerForm.
    /// </summary>
    void CloseMatchingForms() { for (int i = 0; i < System.Windows.Forms.Application.OpenForms.Count; i++) { System.Windows.Forms.Form form = System.Windows.Forms.Application.OpenForms[i]; if (form.Name.Equals(StringTable.Get(1115380339))) { ((RecordPickerForm)form).RefreshGrid(); } } }
    /// <summary>
    /// Takes the next number from historyLogger and keeps documentNumber equal to the text shown.
    /// </summary>
    void LoadGeneratedNumber() { numberEdit.Text = historyLogger.ReadValue(); documentNumber = numberEdit.Text; }

    /// <summary>
    /// Shows a fixed placeholder number until a real one is generated.
    /// </summary>
    void SetDefaultNumber() { numberEdit.Text = StringTable.Get(1114699045); documentNumber = numberEdit.Text; }
    /// <summary>
    /// Sums four decimal columns over every line. The first column's total is rounded to the
    /// quantity precision, then used both as the subtotal and as priceEdit's value. The other two
    /// sums go into the taxAmount and netAmount fields. The fourth sum, lineTax, is used only by
    /// the first action branch.
    /// </summary>
    void RecalculateTotals()
    {
        decimal subtotal, quantity, taxValue; System.Data.DataTable table = (System.Data.DataTable)gridControl.DataSource;
        quantity = 0; subtotal = 0; decimal total, lineTax, discount;
        // With no data source, the method returns before touching any editor, so taxAmount and
        // netAmount stay at zero. This happens after ResetForm sets DataSource to null and before
        // it rebinds.
        discount = 0; decimal reducedBase, vat; vat = 0; total = 0; taxValue = 0; taxAmount = 0; netAmount = 0; lineTax = 0; if (table == null) { return; }
        foreach (System.Data.DataRow row in table.Rows) { quantity = quantity + ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]); taxAmount = taxAmount + ValueConverter.ToDecimal(row[StringTable.Get(1115381227)]); netAmount = netAmount + ValueConverter.ToDecimal(row[StringTable.Get(1115381208)]); lineTax = lineTax + ValueConverter.ToDecimal(row[StringTable.Get(1114833634)]); }
        quantity = Math.Round(quantity, AppSettings.QuantityDecimals); vatAmountEdit.EditValue = Math.Round(vat, AppSettings.AmountDecimals); priceEdit.EditValue = quantity; taxableEdit.EditValue = taxAmount;
        // Sets the default tax as rate percent of subtotal. For example, a rate of 20 on 150 gives
        // 30.00 at 2 amount decimals. Each branch below may replace this value.
        discount = Convert.ToDecimal(discountEdit.EditValue); subtotal = quantity; taxValue = Math.Round(Convert.ToDecimal(amountEdit2.EditValue) / 100 * subtotal, AppSettings.AmountDecimals);
        {
            // In this action the header rate is forced to 0 and the tax shown is the summed
            // per-line tax. The subtotal is not increased in this branch.
            if (actionComboBox.Text.Equals(StringTable.Get(1115022791))) { amountEdit2.EditValue = new decimal(0); vatAmountEdit.EditValue = Math.Round(lineTax, AppSettings.AmountDecimals); }
            else if (actionComboBox.Text.Equals(StringTable.Get(1114841010)))
            { if (attachmentPath == StringTable.Get(1114922723)) { reducedBase = Math.Round(0.9166666666666666666666666667m * subtotal, AppSettings.AmountDecimals); taxValue = Math.Round(Convert.ToDecimal(amountEdit2.EditValue) / 100 * reducedBase, AppSettings.AmountDecimals); } else { taxValue = Math.Round(Convert.ToDecimal(amountEdit2.EditValue) / 100 * subtotal, AppSettings.AmountDecimals); } vatAmountEdit.EditValue = taxValue; subtotal = subtotal + Convert.ToDecimal(vatAmountEdit.EditValue); }
            else { amountEdit2.EditValue = new decimal(0); vatAmountEdit.EditValue = new decimal(0); subtotal = subtotal + Convert.ToDecimal(vatAmountEdit.EditValue); }
            // The discount is added to the total only when batchCode holds this second code.
            // ResetForm picks that code from AppSettings.TaxType.
            if (batchCode.Equals(StringTable.Get(1114679524))) { total = subtotal + discount; } else { total = subtotal; }

            // AwayFromZero rounds 2.345 to 2.35 at 2 decimals, where the default banker's rounding
            // would give 2.34. Every recalculation also drops Edit mode back to Open through
            // RevertCancelMode.
            amountEdit.EditValue = Math.Round(total, AppSettings.AmountDecimals, MidpointRounding.AwayFromZero); RevertCancelMode();
        }
    }
}
