/*
 * Records a stock adjustment for one item in one warehouse. The user picks an item, and the form
 * shows its base unit, cost and book stock up to the entry date. The counted quantity the user
 * enters gives a difference and its value. Saving puts the adjustment row, any serial rows, the
 * stock-in or stock-out postings and the journal lines into one RecordWriter3 batch, which is
 * committed as a whole. A second path, LoadBatchVoucher followed by PostVouchers, loads
 * adjustments already stored under a code and reference and posts them together in one batch. The
 * serial tables carry serial numbers between the serial dialogs and posting, and journalLineNo
 * numbers the journal lines within a batch.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// form untuk penyesuaian stok barang (selisih antara jumlah hitung dan jumlah tercatat)
/// </summary>
public sealed class VoucherEntryForm : DevExpress.XtraEditors.XtraForm
{

    /// <summary>
    /// Shared query object: every read in this form sets a command, adds parameters and then
    /// executes, in that order, on this one instance.
    /// </summary>
    private QueryRunner queryRunner;
    private AppDataService appData;
    /// <summary>
    /// Writes journal headers and detail lines into a batch and supplies configured default
    /// accounts; ResetForm replaces it with a fresh instance on every reset.
    /// </summary>
    private JournalWriter3 journal;
    /// <summary>
    /// Created in ResetForm and used there only to fetch the inTitle and outTitle values.
    /// </summary>
    private LookUpPopulator lookUpPopulator;
    /// <summary>
    /// Supplies the server date, base unit, cost price and unit conversions, and adds the stock and
    /// serial postings to whatever writer is passed by reference.
    /// </summary>
    private PriceCalculator3 priceCalculator;
    private PermissionChecker permission;
    private CacheEntryStore cacheStore;
    /// <summary>
    /// Finds an item from the typed search text; LoadItem first keys it to the selected warehouse.
    /// </summary>
    private ItemLookup2 itemLookup;

    /// <summary>
    /// Stored adjustment rows loaded by LoadBatchDetails and posted by PostPendingVouchers; it
    /// stays null until LoadBatchVoucher runs, and posting then returns -1.
    /// </summary>
    private DataTable pendingTable;
    /// <summary>
    /// Serial numbers to receive when the difference is positive; LineEditorForm edits this table
    /// directly, and ValidateSerialCount compares its row count with the difference.
    /// </summary>
    private DataTable serialInTable;
    /// <summary>
    /// Serial numbers to issue when the difference is negative; it has one more text column than
    /// serialInTable, and DetailForm fills it.
    /// </summary>
    private DataTable serialOutTable;
    /// <summary>
    /// Serials available in the selected warehouse, rebuilt by LoadSerialStock and offered to
    /// DetailForm as the pool to choose outgoing serials from.
    /// </summary>
    private DataTable serialStockTable;

    /// <summary>
    /// Running journal line number; each journal detail line increments it first, so the first line
    /// of a batch is 1 when it starts from 0; SaveAdjustment and ResetForm set it back to 0.
    /// </summary>
    private int journalLineNo;

    private LineItem lineItem = new LineItem();

    /// <summary>
    /// Table name passed to Execute for the stock query and the batch-load query.
    /// </summary>
    private string adjustmentTable = StringTable.Get(1114928306);
    /// <summary>
    /// Document type that tags every stock, serial and journal posting made from this form, and the
    /// filter used when serials are loaded back.
    /// </summary>
    private string documentType = StringTable.Get(1114925504);

    private string defaultSales = string.Empty;

    /// <summary>
    /// Set by LoadBatchVoucher and never cleared, so every later post from this instance takes the
    /// nested serial path in PostSerialDetails and SaveAdjustment skips the year warning.
    /// </summary>
    private bool isNested;

    /// <summary>
    /// Code of the item last loaded; txtItemCode_Validated reloads only when the text differs from
    /// it, and LoadItem puts it back when the user rejects a zero-cost item.
    /// </summary>
    private string lastItemCode = string.Empty;
    /// <summary>
    /// Used as the cost-center value on the balancing journal line when the contra account is one
    /// the journal recognises; inTitle serves receipts and outTitle serves issues.
    /// </summary>
    private string inTitle = string.Empty;
    private string outTitle = string.Empty;

    /// <summary>
    /// Saved on the adjustment row only when it is not empty, and always passed to the audit entry.
    /// </summary>
    public string AttachmentPath = string.Empty;

    /// <summary>
    /// View after construction and load; it becomes Insert after serial entry, a warehouse change
    /// or PostVouchers, and FormClosing asks to save only in Insert or Edit.
    /// </summary>
    private ValueConverter.EditMode editMode;

    public VoucherEntryForm()
    {

        // Controls must exist before ApplyEditMode below touches btnSerial.
        InitializeComponent();

        // All data services share ConfigValues.Session, so their reads and postings go through the
        // same connection settings.
        queryRunner = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        appData = new AppDataService(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);
        journal = new JournalWriter3();
        permission = new PermissionChecker();
        cacheStore = new CacheEntryStore(documentType);
        // Starting in View makes ApplyEditMode disable the serial button and show the view help
        // text.
        editMode = ValueConverter.EditMode.View;

        ApplyEditMode();
    }


    /// <summary>
    /// pada saat form loading, event ini akan dijalankan.
    /// event ini akan menset variable form ke initial state
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void VoucherEntryForm_Load(object sender, EventArgs e)
    {
        // ResetForm loads defaults, lookups, the warehouse list and serial stock, then editMode is
        // forced back to View.
        ResetForm();

        editMode = ValueConverter.EditMode.View;
        // Captions of the button panel and each button are switched to the current language.
        ValueConverter.ApplyLanguage(panelButtons);
        ValueConverter.ApplyLanguage(btnList);
        ValueConverter.ApplyLanguage(btnSave);
        ValueConverter.ApplyLanguage(btnClose);
        ValueConverter.ApplyLanguage(btnSerial);
        ValueConverter.ApplyLanguage(btnImport);
    }


    /// <summary>
    /// merupakan method yg akan dipanggil ketika form dijalankan dari menu lain.
    /// </summary>
    /// <param name="code"></param>
    /// <param name="reference"></param>
    public void LoadBatchVoucher(string code, string reference)
    {
        // The flag stays set for the life of this form, which changes how PostSerialDetails treats
        // existing serial rows.
        isNested = true;

        // Fills pendingTable and the serial tables; PostVouchers must be called afterwards to post
        // them.
        LoadBatchDetails(code, reference);

    }


    /// <summary>
    /// memposting seluruh penyesuaian yang telah dimuat
    /// </summary>
    /// <param name="message"></param>
    public int PostVouchers(out string message)
    {
        message = string.Empty;

        // Because the mode is left as Insert, closing this form later asks whether to save.
        editMode = ValueConverter.EditMode.Insert;

        // Returns -1 when nothing was loaded, 0 when the batch commit succeeds and 1 when it
        // fails, with message holding the matching text.
        return PostPendingVouchers(out message);
    }


    /// <summary>
    /// membentuk nomor dokumen berdasarkan tanggal transaksi
    /// </summary>
    /// <returns></returns>
    private string BuildDocumentNumber()
    {
        // A fixed prefix plus the entry date in a fixed format, so every adjustment on the same
        // date shares one document number; the per-save voucher number is what tells saves apart.
        return StringTable.Get(1114928156) + dateEntry.DateTime.ToString(StringTable.Get(1114928138));

    }


    /// <summary>
    /// Discards any previous table and rebuilds it with the same six columns as serialInTable; only
    /// the last column is typed decimal, and the rest are untyped.
    /// </summary>
    private void CreateSerialStockTable()
    {
        serialStockTable = null;
        serialStockTable = new DataTable(StringTable.Get(1114796805));
        serialStockTable.Columns.Add(StringTable.Get(1114679833));
        serialStockTable.Columns.Add(StringTable.Get(1115393228));
        serialStockTable.Columns.Add(StringTable.Get(1114638846));
        serialStockTable.Columns.Add(StringTable.Get(1114663675));
        serialStockTable.Columns.Add(StringTable.Get(1115342924));
        serialStockTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
    }

    /// <summary>
    /// Both tables are replaced, so any serials entered or loaded before are dropped.
    /// </summary>
    private void CreateSerialTables()
    {
        serialInTable = null;
        serialInTable = new DataTable(StringTable.Get(1114796805));
        serialInTable.Columns.Add(StringTable.Get(1114679833));
        serialInTable.Columns.Add(StringTable.Get(1115393228));
        serialInTable.Columns.Add(StringTable.Get(1114638846));
        serialInTable.Columns.Add(StringTable.Get(1114663675));
        serialInTable.Columns.Add(StringTable.Get(1115342924));
        serialInTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));

        serialOutTable = null;
        // The out table has an extra text column before the decimal quantity; LoadSerialDetails
        // fills it with an empty string.
        serialOutTable = new DataTable(StringTable.Get(1115536469));
        serialOutTable.Columns.Add(StringTable.Get(1114679833));
        serialOutTable.Columns.Add(StringTable.Get(1115393228));
        serialOutTable.Columns.Add(StringTable.Get(1114638846));
        serialOutTable.Columns.Add(StringTable.Get(1114663675));
        serialOutTable.Columns.Add(StringTable.Get(1115342924));
        serialOutTable.Columns.Add(StringTable.Get(1115378765));
        serialOutTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
    }

    /// <summary>
    /// Only Edit and View change controls; Insert and every other mode leave them as they are.
    /// </summary>
    private void ApplyEditMode()
    {
        switch (editMode)
        {
            case ValueConverter.EditMode.Edit:

                btnSerial.Enabled = false;
                // Makes the account lookup editable unless the permission check in
                // SetAccountReadOnly forces it read-only.
                SetAccountReadOnly(false);

                break;
            case ValueConverter.EditMode.View:

                btnSerial.Enabled = false;
                ValueConverter.ShowHelp(UiHelper.LocalizedText18);

                break;
        }
    }



    private void ResetForm()
    {

        // A fresh JournalWriter3 on each reset, so no journal state carries over from a previous
        // entry.
        journal = new JournalWriter3();
        lookUpPopulator = new LookUpPopulator();

        txtUser.EditValue = AppSettings.UserId;
        // The default contra account and default sales value come from configuration through the
        // journal object.
        lookUpAccount.EditValue = journal.FindIisValue(StringTable.Get(1114688506));
        defaultSales = journal.FindIisValue(StringTable.Get(1114688346));


        inTitle = lookUpPopulator.GetTitle(StringTable.Get(1114680214));
        outTitle = lookUpPopulator.GetTitle(StringTable.Get(1114680241));

        txtGroup.EditValue = PermissionChecker.ChildSettings;

        ValueConverter.ShowHelp(UiHelper.EmptyText);


        // Managers and super users get the lookup filled with the last flag false, everyone else
        // with it true.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Manager || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.SuperUser)
        {
            journal.PopulateLookUpWithFlags(lookUpAccount, string.Empty, true, false);
        }
        else
        {
            journal.PopulateLookUpWithFlags(lookUpAccount, string.Empty, true, true);
        }

        // Fills the warehouse combo with the warehouses allowed for the current role.
        appData.FillByRole(cboWarehouse, true);

        // Clears entered serials and reloads the serial stock of the warehouse now shown, so a new
        // entry starts with empty in and out tables.
        CreateSerialTables();

        CreateSerialStockTable();

        LoadSerialStock(null);

        txtItemKind.EditValue = string.Empty;
        txtItemType.EditValue = string.Empty;
        txtItemAlias.EditValue = string.Empty;
        // If the code was not empty, this raises txtItemCode_EditValueChanged, which calls
        // ResetForm again; that nested call finds the code already empty, so the recursion stops
        // after one level.
        txtItemCode.EditValue = string.Empty;
        txtItemName.EditValue = string.Empty;
        txtUnit.EditValue = string.Empty;
        // Numeric fields are reset to decimal zero so the decimal conversions in SaveAdjustment
        // and txtCountedQty_EditValueChanged get numbers.
        txtStock.EditValue = 0m;
        txtCountedQty.EditValue = 0m;
        txtDifference.EditValue = 0m;
        txtUnitCost.EditValue = 0m;
        txtDifferenceValue.EditValue = 0m;
        // Journal numbering restarts for the next voucher.
        journalLineNo = 0;
        // When the date changes this raises dateEntry_EditValueChanged; its RefreshItem call finds
        // no item code and disables btnSave.
        dateEntry.DateTime = DateTime.Now;
        btnSerial.Enabled = false;
        ValueConverter.SetNumericFormat(txtStock, true);
        ValueConverter.SetNumericFormat(txtCountedQty, true);
        ValueConverter.SetNumericFormat(txtDifference, true);
        ValueConverter.ApplyLanguage(dateEntry);

        panelPicture.Visible = AppSettings.ShowItemPicture;
        txtItemCode.Focus();

        // With the permission granted the date cannot be edited, and SaveAdjustment then uses the
        // server date instead of dateEntry.
        if (permission.IsGranted(StringTable.Get(1115495669), PermissionChecker.AccessLevel.Modify, true))
        {
            dateEntry.Properties.ReadOnly = true;
        }
        else
        {
            dateEntry.Properties.ReadOnly = false;
        }

        // Clearing it makes txtItemCode_Validated reload even if the same code is typed again.
        lastItemCode = string.Empty;

        txtNote.Text = string.Empty;

        lblAuditInfo.Text = StringTable.Get(1115495655);
        lblAuditInfo.Visible = false;

        // The audit notice is shown only to users at the Auditor level.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Auditor)
        {
            lblAuditInfo.Visible = true;
        }


    }

    /// <summary>
    /// The permission check wins over the argument: when it is granted the lookup is read-only
    /// whatever readOnly says.
    /// </summary>
    private void SetAccountReadOnly(bool readOnly)
    {
        if (permission.IsGranted(StringTable.Get(1115366410), PermissionChecker.AccessLevel.View, false))
        {
            lookUpAccount.Properties.ReadOnly = true;
        }
        else
        {
            lookUpAccount.Properties.ReadOnly = readOnly;
        }
    }

    /// <summary>
    /// digunakan untuk mengatur date edit
    /// </summary>
    private void PrepareDateRange()
    {

        // setup the start date.
        DateTime dtmSekarangAwal = new DateTime(dateEntry.DateTime.Year, dateEntry.DateTime.Month, dateEntry.DateTime.Day);

        // setup the end date.
        DateTime dtmSekarangAkhir = dtmSekarangAwal.AddDays(1).AddSeconds(-1);

        // setup the first day of the month. 
        DateTime dtmJatuhAwal = new DateTime(dtmSekarangAkhir.Year, dtmSekarangAkhir.Month, 1);

        if (dtmSekarangAkhir.Month == 1)
        {
            Int32 intTahunSebulanLalu = dtmSekarangAkhir.Year;
        }
        else
        {
            Int32 intTahunSebulanLalu = dtmSekarangAkhir.Year;

            Int32 intBulanSebulanLalu = dtmSekarangAkhir.Month;
        }
    }

    private void SetInsertMode()
    {
        // Only View or Idle moves to Insert; an Edit or Insert mode is left as it is.
        // ApplyEditMode has no Insert case, so the visible change is the mode value that
        // FormClosing checks.
        if (editMode == ValueConverter.EditMode.View || editMode == ValueConverter.EditMode.Idle)
        {
            editMode = ValueConverter.EditMode.Insert;
            ApplyEditMode();
        }


    }

    private void btnFind_Click(object sender, EventArgs e)
    {

        // Passing false means a failed lookup disables Save without showing a message.
        LoadItem(false);
    }

    /// <summary>
    /// menghitung jumlah stok barang pada gudang terpilih
    /// </summary>
    /// <param name="itemCode"></param>
    /// <param name="quantity"></param>
    private void GetStockQuantity(string itemCode, out decimal quantity)
    {

        // Stays zero when the query fails or returns no rows.
        quantity = 0m;

        // Stock is summed from the first day of the configured period month up to the entry date
        // in dateEntry.
        DateTime dtmAwalBulan = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);

        #region syntax query stok

        queryRunner.SetCommand(StringTable.Get(1115495925));
        queryRunner.AddParameter(StringTable.Get(1114667153), itemCode);
        queryRunner.AddParameter(StringTable.Get(1114958484), cboWarehouse.EditValue);
        queryRunner.AddParameter(StringTable.Get(1114687450), dtmAwalBulan);
        queryRunner.AddParameter(StringTable.Get(1114683844), dateEntry.DateTime);

        #endregion

        DataTable ldt_DataTable = null;
        // A positive result from Execute is treated as failure, and the quantity stays zero.
        if (queryRunner.Execute(adjustmentTable, ref ldt_DataTable, true) > 0)
        {
            quantity = 0m;
            return;
        }

        if (ldt_DataTable != null)
        {
            // Each row overwrites the quantity, so when several rows come back only the last one
            // counts.
            foreach (DataRow ldtr_DataRow in ldt_DataTable.Rows)
            {
                quantity = ValueConverter.ToDecimal(ldtr_DataRow[StringTable.Get(1114927320)]);
            }
            ldt_DataTable = null;
        }
    }

    /// <summary>
    /// method ini digunakan untuk melakukan proses simpan penyesuaian
    /// </summary>
    private void SaveAdjustment()
    {
        // Without access to the adjustment table the save stops silently.
        AccessChecker4 accessChecker = new AccessChecker4(ConfigValues.Session, true);
        if (!accessChecker.HasAccess(StringTable.Get(1114928306), StringTable.Get(1114679833)))
        {
            return;
        }

        RecordWriter3 writer;
        string message;
        DateTime entryDate;
        string voucherNo;
        string itemCode;
        string documentNo;
        decimal roundedDifference;
        decimal difference;
        string itemKind;
        string reference;
        decimal countedQty;
        decimal stockQty;
        string note;
        int count = 0;
        message = string.Empty;
        string unit;
        decimal unitCost;
        string inVoucherNo;
        string outVoucherNo;
        string yearWarning;
        string errorMessage = string.Empty;

        #region ambil nilai (value) pada komponen di screen/form

        voucherNo = string.Empty;
        itemCode = txtItemCode.Text;
        // These conversions rely on the fields holding numbers, which ResetForm and the item
        // loaders set.
        difference = Convert.ToDecimal(txtDifference.EditValue);
        countedQty = Convert.ToDecimal(txtCountedQty.EditValue);
        stockQty = Convert.ToDecimal(txtStock.EditValue);
        unit = txtUnit.Text;
        itemKind = txtItemKind.Text;
        note = txtNote.Text.Trim().ToString();
        // The document number is taken from dateEntry even when entryDate below comes from the
        // server.
        documentNo = BuildDocumentNumber();
        #endregion

        entryDate = default(DateTime);
        // A read-only date means the user lacks the right to choose it, so the server date is used
        // for posting.
        if (!dateEntry.Properties.ReadOnly)
        {
            entryDate = dateEntry.DateTime;
        }
        else
        {
            entryDate = priceCalculator.GetServerDate();
        }

        #region verifikasi

        // Entry dates rejected by the start-date check end the save here without a message from
        // this method.
        if (!UiHelper.ValidateStartDate(entryDate, true, out errorMessage))
        {
            return;
        }

        // A mismatch between serial rows and the difference aborts the save and opens the serial
        // dialog; the user has to save again after fixing the serials.
        if (ValidateSerialCount(false) == 1)
        {
            btnSerial_Click(null, null);
            return;
        }

        // An inactive warehouse blocks the save, and its name appears in the warning.
        bool isActive = appData.IsStatusPositiveAlt(cboWarehouse.EditValue.ToString());
        message = string.Empty;
        if (!isActive)
        {
            message = StringTable.Get(1115372171) + cboWarehouse.EditValue.ToString() + StringTable.Get(1115372361);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        // Equal counted and book quantities leave nothing to adjust, so focus returns to the count
        // field.
        if (countedQty == stockQty)
        {
            message = string.Format(StringTable.Get(1115493406));
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            txtCountedQty.Focus();
            return;
        }
        #endregion

        // Only items of this one kind are adjusted; any other kind gets the message at the end.
        if (itemKind.Equals(StringTable.Get(1114680445)))
        {
            if (countedQty != stockQty)
            {
                count++;

                #region simpan penyesuaian

                // Item code, current ticks, warehouse text and user name joined by a separator;
                // the ticks keep two saves of the same item, warehouse and user apart.
                voucherNo = itemCode + StringTable.Get(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + cboWarehouse.Text + StringTable.Get(1114678098) + ValueConverter.GetUserName();
                // One writer collects every statement of this save, and nothing reaches the
                // database until Commit.
                writer = new RecordWriter3();
                writer.Reset();
                writer.Begin(RecordWriter3.BatchAction.Insert, StringTable.Get(1114928306));
                writer.SetValue(StringTable.Get(1114679833), voucherNo);
                writer.SetValue(StringTable.Get(1114928295), documentNo);
                writer.SetValue(StringTable.Get(1114686090), entryDate);
                writer.SetValue(StringTable.Get(1114663675), itemCode);
                writer.SetValue(StringTable.Get(1114749296), cboWarehouse.Text);
                writer.SetValue(StringTable.Get(1114663403), txtUnit.Text);
                writer.SetValue(StringTable.Get(1114928469), stockQty);
                writer.SetValue(StringTable.Get(1114928454), countedQty);
                writer.SetValue(StringTable.Get(1114928501), difference);
                writer.SetValue(StringTable.Get(1114666594), Convert.ToDecimal(txtUnitCost.EditValue));
                writer.SetValue(StringTable.Get(1114745477), Convert.ToDecimal(txtDifferenceValue.EditValue));
                writer.SetValue(StringTable.Get(1114681232), lookUpAccount.EditValue);
                writer.SetValue(StringTable.Get(1114928486), ValueConverter.GetUserName());
                writer.SetValue(StringTable.Get(1114698696), txtGroup.EditValue);
                writer.SetValue(StringTable.Get(1114680024), note);
                // The flag is written as 1 here; PostPendingVouchers reads this same column and
                // sets it to 1 only when it is zero or less.
                writer.SetValue(StringTable.Get(1114959212), 1);
                writer.SetValue(StringTable.Get(1114681700), DateTime.Now);
                if (!string.IsNullOrEmpty(AttachmentPath))
                {
                    writer.SetValue(StringTable.Get(1114698643), AttachmentPath);
                }
                writer.EndStatement();
                #endregion

                // Reference text for the journal lines: item code and document number, plus the
                // note when there is one.
                reference = StringTable.Get(1114928405) + itemCode + StringTable.Get(1114928388) + documentNo;
                if (!note.Equals(string.Empty))
                {
                    reference = reference + StringTable.Get(1114680792) + note;
                }

                // Stock postings use the difference rounded to three decimals; for example 1.23456
                // becomes 1.235.
                roundedDifference = Math.Round(difference, 3);

                decimal discount, tax;
                // A positive difference (counted above book) is posted as stock in and a negative
                // one as stock out; zero was rejected above.
                if (difference > decimal.Zero)
                {
                    #region barang masuk
                    // Incoming serials are added first, then the stock postings, and the journal
                    // lines come last for the same voucher.
                    PostSerialDetails(voucherNo, documentNo, entryDate, Convert.ToString(cboWarehouse.EditValue), StringTable.Get(1114640298), ref writer);
                    unitCost = Convert.ToDecimal(txtUnitCost.EditValue);
                    discount = 0m;
                    tax = 0m;
                    inVoucherNo = voucherNo;
                    // Detailed mode posts the receipt and updates the stock balance, Summary mode
                    // posts a summary receipt only, and any other mode posts no stock movement but
                    // still writes journal lines.
                    if (AppSettings.Posting == AppSettings.PostingMode.Detailed)
                    {
                        priceCalculator.PostStockIn(inVoucherNo, documentNo, entryDate, documentType, cboWarehouse.Text, itemCode, roundedDifference, txtUnit.Text, unitCost, discount, tax, decimal.One, ref writer);
                        priceCalculator.UpdateStockBalance(itemCode, cboWarehouse.Text, unit, roundedDifference, decimal.One, itemKind, false, ref writer);
                    }
                    else if (AppSettings.Posting == AppSettings.PostingMode.Summary)
                    {
                        priceCalculator.PostStockInSummary(inVoucherNo, documentNo, entryDate, documentType, cboWarehouse.Text, itemCode, roundedDifference, txtUnit.Text, unitCost, discount, tax, ref writer);
                    }
                    // The arguments here pick the debit or credit side and the in-direction branch
                    // of AddJournalEntries.
                    AddJournalEntries(ref writer, voucherNo, Convert.ToString(cboWarehouse.EditValue), lookUpAccount.EditValue.ToString(), reference, StringTable.Get(1114680627), StringTable.Get(1114675178), StringTable.Get(1114928445), entryDate);
                    #endregion
                }
                else if (difference < decimal.Zero)
                {
                    #region barang keluar
                    PostSerialDetails(voucherNo, documentNo, entryDate, Convert.ToString(cboWarehouse.EditValue), StringTable.Get(1114639730), ref writer);
                    outVoucherNo = voucherNo;
                    if (AppSettings.Posting == AppSettings.PostingMode.Detailed)
                    {
                        // The balance update gets the signed negative difference, for example
                        // -2.5, while the issue posting gets its absolute value 2.5.
                        priceCalculator.UpdateStockBalance(itemCode, cboWarehouse.Text, unit, roundedDifference, decimal.One, itemKind, false, ref writer);
                        // In Detailed mode an issue is posted only for this one item type; other
                        // types only get the balance update.
                        if (Convert.ToString(txtItemType.EditValue).Equals(StringTable.Get(1114674954)))
                        {
                            priceCalculator.PostStockOut(outVoucherNo, documentNo, entryDate, documentType, itemKind, cboWarehouse.Text, itemCode, Math.Abs(roundedDifference), txtUnit.Text, decimal.One, ref writer);
                        }
                    }
                    else if (AppSettings.Posting == AppSettings.PostingMode.Summary)
                    {
                        // Summary issues also take the absolute difference.
                        priceCalculator.PostStockOutSummary(outVoucherNo, documentNo, cboWarehouse.Text, itemKind, itemCode, Math.Abs(roundedDifference), txtUnit.Text, ref writer);
                    }
                    // The opposite side and the out-direction value make AddJournalEntries price
                    // the lines from GetAccountAmount rather than from the query rows.
                    AddJournalEntries(ref writer, voucherNo, Convert.ToString(cboWarehouse.EditValue), lookUpAccount.EditValue.ToString(), reference, StringTable.Get(1114680627), StringTable.Get(1114675130), StringTable.Get(1114666542), entryDate);
                    #endregion
                }

                // The whole batch is committed at once, and errorMessage holds the reason on
                // failure; the line counter restarts for the next voucher either way.
                int lintResult = writer.Commit(out errorMessage);
                writer = null;
                journalLineNo = 0;

                // Zero from Commit means success.
                if (lintResult == 0)
                {
                    #region insert log

                    // Writes an audit entry with the voucher number, station, user and attachment
                    // path.
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.StockAdjustment, string.Empty, StringTable.Get(1115493623), voucherNo, string.Empty, NoOpHelper.AuditSource.Local, PermissionChecker.ChildSettings, AppSettings.StationId, ValueConverter.GetUserName(), AppSettings.UserId, DateTime.Now, AppInfo.ModuleName, Application.ProductVersion, AttachmentPath);

                    #endregion

                    editMode = ValueConverter.EditMode.View;
                    ApplyEditMode();

                    message = string.Format(StringTable.Get(1115493525));

                    // The year warning is appended only for a save started from this form itself,
                    // not for a nested one.
                    if (!isNested)
                    {
                        yearWarning = appData.BuildYearWarning(entryDate);
                        if (yearWarning != string.Empty)
                        {
                            message += yearWarning;
                        }
                    }

                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // Clears the form for the next item once the success message is closed.
                    ResetForm();
                    txtItemCode.Focus();

                    return;
                }

                //error
                editMode = ValueConverter.EditMode.View;

                message = StringTable.Get(1115550945);

                // Shows the general failure text together with the writer's error detail.
                InfoDialog dialog = new InfoDialog(message, errorMessage);
                dialog.ShowDialog();

                return;
            }
        }
        else
        {
            message = string.Format(StringTable.Get(1115495004));
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    /// <summary>
    /// menambah baris jurnal untuk penyesuaian stok
    /// </summary>
    private void AddJournalEntries(ref RecordWriter3 writer, string voucherNo, string warehouse, string contraAccount, string reference, string accountType, string side, string direction, DateTime entryDate)
    {
        // Adds the journal lines for one voucher to the batch: one line per account row, then a
        // balancing line on the other side for the total against contraAccount.
        string voucher = string.Empty;
        decimal total;
        string account;
        decimal amount;
        string accountGroup, accountField, directionField, titleValue, costCenter;
        decimal lineAmount;
        string sql = string.Empty;
        amount = 0m;
        total = 0m;
        account = string.Empty;
        directionField = string.Empty;
        accountGroup = string.Empty;
        accountField = string.Empty;

        // The account type picks which account group and field the query reads; a type matching no
        // branch leaves both empty. Every caller in this form passes the second branch's type.
        if (accountType.Equals(StringTable.Get(1114689329)))
        {
            accountGroup = StringTable.Get(1114928521);
            accountField = StringTable.Get(1114928560);
        }
        else if (accountType.Equals(StringTable.Get(1114680627)))
        {
            accountGroup = StringTable.Get(1114928558);
            accountField = StringTable.Get(1114928560);
        }
        else if (accountType.Equals(StringTable.Get(1114927692)))
        {
            accountGroup = StringTable.Get(1114927687);
            accountField = StringTable.Get(1114927717);
        }
        else if (accountType.Equals(StringTable.Get(1114927639)))
        {
            accountGroup = StringTable.Get(1114927618);
            accountField = StringTable.Get(1114927658);
        }
        else if (accountType.Equals(StringTable.Get(1114927652)))
        {
            accountGroup = StringTable.Get(1114927825);
            accountField = StringTable.Get(1114927857);
        }

        titleValue = string.Empty;
        // The in-direction value picks the in field and inTitle; any other value is treated as
        // out.
        if (direction.Equals(StringTable.Get(1114928445)))
        {
            directionField = StringTable.Get(1114927855);
            titleValue = inTitle;
        }
        else
        {
            directionField = StringTable.Get(1114927770);
            titleValue = outTitle;
        }

        costCenter = string.Empty;
        // The cost center is filled only on the balancing line, and only when the journal
        // recognises the contra account.
        if (journal.ContainsIiwKey(contraAccount))
        {
            costCenter = titleValue;
        }

        voucher = voucherNo;
        // The query text is built from fixed fragments and the chosen group and field names, and
        // the voucher is bound as a parameter.
        sql = StringTable.Get(1114927765) + accountGroup + StringTable.Get(1114927938) + accountField + StringTable.Get(1114928018) + directionField + StringTable.Get(1114928042) + accountGroup;

        DataTable accounts = null;
        // The same writer runs the account query within the batch; a positive result from Select
        // means failure, and then no journal line is added.
        writer.SetAction(RecordWriter3.BatchAction.Select);
        writer.SetSql(sql);
        writer.SetValue(StringTable.Get(1114679816), voucher);
        if (writer.Select(ref accounts) > 0)
        {
            return;
        }

        // For stock in, each row's amount is rounded to AmountDecimals with halves away from zero;
        // for example 12.345 with two decimals gives 12.35.
        if (direction.Equals(StringTable.Get(1114928445)))
        {
            foreach (DataRow row in accounts.Rows)
            {
                amount = ValueConverter.ToDecimal(row[StringTable.Get(1114927170)]);
                amount = Math.Round(amount, AppSettings.AmountDecimals, MidpointRounding.AwayFromZero);
                account = ValueConverter.ToText(row[StringTable.Get(1114927217)]);
                if (amount > decimal.Zero)
                {
                    // With warehouse accounts enabled and this account type, the row's account is
                    // replaced by the account linked to the warehouse.
                    if (AppSettings.UseWarehouseAccount && accountType.Equals(StringTable.Get(1114680627)))
                    {
                        account = journal.QueryRelatedString(warehouse);
                    }
                    journalLineNo++;
                    journal.WriteDetailLinesA(account, amount, side, journalLineNo, voucher, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), reference, warehouse, StringTable.Get(1114679479), decimal.One, JournalWriter3.BaseCurrency, string.Empty, ref writer);
                }
                // The total is added outside the positive check, so a negative row lowers the
                // balancing amount; rows of 100.00 and -20.00 give one line of 100.00 and a contra
                // line of 80.00.
                total += amount;
            }

            // The balancing line goes on the opposite side to the detail lines, so the voucher's
            // two sides match.
            if (side.Equals(StringTable.Get(1114675178)))
            {
                side = StringTable.Get(1114675130);
            }
            else
            {
                side = StringTable.Get(1114675178);
            }

            // No balancing line is written when the total is zero or less.
            if (total > decimal.Zero)
            {
                journalLineNo++;
                journal.WriteDetailLinesA(contraAccount, total, side, journalLineNo, voucher, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), reference, warehouse, StringTable.Get(1114679479), decimal.One, JournalWriter3.BaseCurrency, costCenter, ref writer);
                return;
            }
        }
        else
        {
            // For stock out, each line's amount comes from GetAccountAmount for the voucher and
            // account, and is used as returned.
            lineAmount = 0m;
            foreach (DataRow row in accounts.Rows)
            {
                amount = ValueConverter.ToDecimal(row[StringTable.Get(1114927170)]);
                account = ValueConverter.ToText(row[StringTable.Get(1114927217)]);
                // Only these two account types produce detail lines; for any other type lineAmount
                // stays zero and the total does too.
                if (accountType.Equals(StringTable.Get(1114689329)) || accountType.Equals(StringTable.Get(1114680627)))
                {
                    lineAmount = priceCalculator.GetAccountAmount(voucher, StringTable.Get(1114679479), decimal.One, account, accountType, ref writer);
                    if (lineAmount > decimal.Zero)
                    {
                        if (AppSettings.UseWarehouseAccount && accountType.Equals(StringTable.Get(1114680627)))
                        {
                            account = journal.QueryRelatedString(warehouse);
                        }
                        journalLineNo++;
                        journal.WriteDetailLinesA(account, lineAmount, side, journalLineNo, voucher, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), reference, warehouse, StringTable.Get(1114679479), decimal.One, JournalWriter3.BaseCurrency, string.Empty, ref writer);
                    }
                }
                total += lineAmount;
            }

            // The balancing side is flipped here as in the in-direction branch.
            if (side.Equals(StringTable.Get(1114675178)))
            {
                side = StringTable.Get(1114675130);
            }
            else
            {
                side = StringTable.Get(1114675178);
            }

            if (total > decimal.Zero)
            {
                journalLineNo++;
                journal.WriteDetailLinesA(contraAccount, total, side, journalLineNo, voucher, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), reference, warehouse, StringTable.Get(1114679479), decimal.One, JournalWriter3.BaseCurrency, costCenter, ref writer);
            }
        }
    }

    /// <summary>
    /// menambah baris jurnal untuk penyesuaian stok dengan akun pengganti
    /// </summary>
    private void AddJournalEntriesWithAccount(ref RecordWriter3 writer, string voucherNo, string warehouse, string contraAccount, string reference, string accountType, string side, string direction, DateTime entryDate, string overrideAccount)
    {
        // Same flow as AddJournalEntries, but with different query fragments, a flag column per
        // row, and a caller-supplied account used in place of the warehouse lookup.
        string voucher = string.Empty;
        decimal total;
        string account, accountFlag;
        decimal amount;
        string accountGroup, accountField, directionField, titleValue, costCenter;
        decimal lineAmount;
        string sql = string.Empty;
        amount = 0m;
        total = 0m;
        account = string.Empty;
        accountFlag = string.Empty;
        directionField = string.Empty;
        accountGroup = string.Empty;
        accountField = string.Empty;

        if (accountType.Equals(StringTable.Get(1114689329)))
        {
            accountGroup = StringTable.Get(1114928521);
            accountField = StringTable.Get(1114928560);
        }
        else if (accountType.Equals(StringTable.Get(1114680627)))
        {
            accountGroup = StringTable.Get(1114928558);
            accountField = StringTable.Get(1114928560);
        }
        else if (accountType.Equals(StringTable.Get(1114927692)))
        {
            accountGroup = StringTable.Get(1114927687);
            accountField = StringTable.Get(1114927717);
        }
        else if (accountType.Equals(StringTable.Get(1114927639)))
        {
            accountGroup = StringTable.Get(1114927618);
            accountField = StringTable.Get(1114927658);
        }
        else if (accountType.Equals(StringTable.Get(1114927652)))
        {
            accountGroup = StringTable.Get(1114927825);
            accountField = StringTable.Get(1114927857);
        }

        titleValue = string.Empty;
        if (direction.Equals(StringTable.Get(1114928445)))
        {
            directionField = StringTable.Get(1114927855);
            titleValue = inTitle;
        }
        else
        {
            directionField = StringTable.Get(1114927770);
            titleValue = outTitle;
        }

        costCenter = string.Empty;
        if (journal.ContainsIiwKey(contraAccount))
        {
            costCenter = titleValue;
        }

        voucher = voucherNo;
        // These query fragments differ from AddJournalEntries so that the result also carries the
        // flag column read below.
        sql = StringTable.Get(1115494937) + accountGroup + StringTable.Get(1115495162) + accountField + StringTable.Get(1114928018) + directionField + StringTable.Get(1115495170) + accountGroup;

        DataTable accounts = null;
        writer.SetAction(RecordWriter3.BatchAction.Select);
        writer.SetSql(sql);
        writer.SetValue(StringTable.Get(1114679816), voucher);
        if (writer.Select(ref accounts) > 0)
        {
            return;
        }

        if (direction.Equals(StringTable.Get(1114928445)))
        {
            foreach (DataRow row in accounts.Rows)
            {
                amount = ValueConverter.ToDecimal(row[StringTable.Get(1114927170)]);
                amount = Math.Round(amount, AppSettings.AmountDecimals, MidpointRounding.AwayFromZero);
                account = ValueConverter.ToText(row[StringTable.Get(1114927217)]);
                accountFlag = ValueConverter.ToText(row[StringTable.Get(1114828820)]);
                if (amount > decimal.Zero)
                {
                    // Since && binds tighter than ||, the override applies when warehouse accounts
                    // are on with this type, or when this type comes with a row flag equal to the
                    // given value.
                    if (AppSettings.UseWarehouseAccount && accountType.Equals(StringTable.Get(1114680627)) || accountType.Equals(StringTable.Get(1114680627)) && accountFlag == StringTable.Get(1114829010))
                    {
                        account = overrideAccount;
                    }
                    journalLineNo++;
                    journal.WriteDetailLinesA(account, amount, side, journalLineNo, voucher, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), reference, warehouse, StringTable.Get(1114679479), decimal.One, JournalWriter3.BaseCurrency, string.Empty, ref writer);
                }
                // Non-positive rows still change the total, as in AddJournalEntries.
                total += amount;
            }

            if (side.Equals(StringTable.Get(1114675178)))
            {
                side = StringTable.Get(1114675130);
            }
            else
            {
                side = StringTable.Get(1114675178);
            }

            if (total > decimal.Zero)
            {
                journalLineNo++;
                journal.WriteDetailLinesA(contraAccount, total, side, journalLineNo, voucher, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), reference, warehouse, StringTable.Get(1114679479), decimal.One, JournalWriter3.BaseCurrency, costCenter, ref writer);
                return;
            }
        }
        else
        {
            lineAmount = 0m;
            foreach (DataRow row in accounts.Rows)
            {
                amount = ValueConverter.ToDecimal(row[StringTable.Get(1114927170)]);
                account = ValueConverter.ToText(row[StringTable.Get(1114927217)]);
                accountFlag = ValueConverter.ToText(row[StringTable.Get(1114828820)]);
                if (accountType.Equals(StringTable.Get(1114689329)) || accountType.Equals(StringTable.Get(1114680627)))
                {
                    lineAmount = priceCalculator.GetAccountAmount(voucher, StringTable.Get(1114679479), decimal.One, account, accountType, ref writer);
                    if (lineAmount > decimal.Zero)
                    {
                        // The same override rule as the in-direction branch, applied to the
                        // GetAccountAmount lines.
                        if (AppSettings.UseWarehouseAccount && accountType.Equals(StringTable.Get(1114680627)) || accountType.Equals(StringTable.Get(1114680627)) && accountFlag == StringTable.Get(1114829010))
                        {
                            account = overrideAccount;
                        }
                        journalLineNo++;
                        journal.WriteDetailLinesA(account, lineAmount, side, journalLineNo, voucher, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), reference, warehouse, StringTable.Get(1114679479), decimal.One, JournalWriter3.BaseCurrency, string.Empty, ref writer);
                    }
                }
                total += lineAmount;
            }

            if (side.Equals(StringTable.Get(1114675178)))
            {
                side = StringTable.Get(1114675130);
            }
            else
            {
                side = StringTable.Get(1114675178);
            }

            if (total > decimal.Zero)
            {
                journalLineNo++;
                journal.WriteDetailLinesA(contraAccount, total, side, journalLineNo, voucher, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), reference, warehouse, StringTable.Get(1114679479), decimal.One, JournalWriter3.BaseCurrency, costCenter, ref writer);
            }
        }
    }

    /// <summary>
    /// memeriksa kesesuaian jumlah nomor seri dengan selisih stok
    /// </summary>
    /// <param name="askConfirm"></param>
    /// <returns></returns>
    private int ValidateSerialCount(bool askConfirm)
    {
        // Returns 1 when the serial rows do not match the difference and the save or close should
        // stop, otherwise 0.
        string message;
        int result, serialCount;
        string itemCode = string.Empty;
        message = string.Empty;
        int errorCount;
        string unit = string.Empty;
        decimal factor, quantity;
        factor = 0m;
        result = 0;
        serialCount = 0;
        quantity = 0;
        errorCount = 0;
        message = StringTable.Get(1115371967);
        quantity = 0;

        // Only items of the serial type are checked; every other type returns 0.
        if (txtItemType.Text.Equals(StringTable.Get(1114675194)))
        {
            // The difference is converted to an int before counting, and its sign decides which
            // table is counted.
            quantity = ValueConverter.ToInt(txtDifference.EditValue);
            itemCode = ValueConverter.ToText(txtItemCode.EditValue);
            unit = ValueConverter.ToText(txtUnit.EditValue);
            if (quantity > 0)
            {
                serialCount = CountSerialIn();
            }
            else if (quantity < 0)
            {
                serialCount = CountSerialOut();
            }
            else
            {
                serialCount = 0;
            }
            // For example a difference of -3 with factor 1 needs 3 rows in serialOutTable; with 2
            // rows the check fails.
            quantity = Math.Abs(quantity);
            factor = priceCalculator.ConvertUnit(itemCode, unit, decimal.One);
            // The factor is not rounded, so a difference of 2 with a factor of 2.5 needs 5 rows.
            quantity *= factor;
            if (quantity != serialCount)
            {
                message = message + StringTable.Get(1114928185) + itemCode + StringTable.Get(1114670877) + ValueConverter.ToText(txtItemName.EditValue) + StringTable.Get(1115375216);
                errorCount++;
            }
        }

        // The closing text is always appended, but the message is only shown when there is an
        // error.
        message += StringTable.Get(1115375209);
        if (askConfirm)
        {
            message += StringTable.Get(1115473080);
        }

        // Without confirmation the warning blocks with result 1. With confirmation, Yes returns 0
        // so the caller goes on (FormClosing then closes), and No returns 1.
        if (errorCount > 0)
        {
            if (!askConfirm)
            {
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                result = 1;
            }
            else if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                result = 0;
            }
            else
            {
                result = 1;
            }
        }
        return result;
    }

    /// <summary>
    /// Counts the rows by iteration; the result equals the collection's row count.
    /// </summary>
    private int CountSerialIn()
    {
        int count = 0;
        foreach (DataRow row in serialInTable.Rows)
        {
            count++;
        }
        return count;
    }

    private int CountSerialOut()
    {
        int count = 0;
        foreach (DataRow row in serialOutTable.Rows)
        {
            count++;
        }
        return count;
    }

    /// <summary>
    /// memposting detail nomor seri barang masuk/keluar
    /// </summary>
    private void PostSerialDetails(string voucherNo, string documentNo, DateTime entryDate, string warehouse, string direction, ref RecordWriter3 writer)
    {
        // Adds serial postings to the batch for one voucher; direction picks serialInTable or
        // serialOutTable.
        string serialNo = string.Empty;
        string serialType = string.Empty;

        // Every incoming row is read; rows are posted when the form is nested, or otherwise only
        // when their type matches the value that LoadSerialDetails and btnSerial_Click assign.
        if (direction.Equals(StringTable.Get(1114640298)))
        {
            foreach (DataRow row in serialInTable.Rows)
            {
                serialNo = ValueConverter.ToText(row[StringTable.Get(1115342924)]);
                string itemCode = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                decimal quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]);
                serialType = ValueConverter.ToText(row[StringTable.Get(1114638846)]);
                if (isNested)
                {
                    if (isNested)
                    {
                        // Nested posting first deletes the existing rows for this voucher, and for
                        // this serial under this voucher, so posting again replaces them rather
                        // than adding to them.
                        serialNo = ValueConverter.ToText(row[StringTable.Get(1115342924)]);
                        writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.Get(1114959092));
                        writer.AddCondition(StringTable.Get(1114958470), StringTable.Get(1114673589), voucherNo, StringTable.Get(1114674021));
                        writer.EndStatement();
                        writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.Get(1115007464));
                        writer.AddCondition(StringTable.Get(1114958470), StringTable.Get(1114673589), serialNo, StringTable.Get(1114745452));
                        writer.AddCondition(StringTable.Get(1114644440), StringTable.Get(1114673589), voucherNo, StringTable.Get(1114674021));
                        writer.EndStatement();
                    }
                    priceCalculator.PostSerialIn(serialNo, itemCode, voucherNo, documentNo, documentType, warehouse, quantity, ref writer);
                }
                else if (serialType.Equals(StringTable.Get(1114642196)))
                {
                    priceCalculator.PostSerialIn(serialNo, itemCode, voucherNo, documentNo, documentType, warehouse, quantity, ref writer);
                }
            }
        }
        else if (direction.Equals(StringTable.Get(1114639730)))
        {
            string itemCode;
            // Nested issues delete each serial's existing row, clear the document's serial entries
            // and refresh the serial links, then post every row whatever its type.
            if (isNested)
            {
                foreach (DataRow row in serialOutTable.Rows)
                {
                    serialType = ValueConverter.ToText(row[StringTable.Get(1114638846)]);
                    serialNo = ValueConverter.ToText(row[StringTable.Get(1115342924)]);
                    writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.Get(1114959092));
                    writer.AddCondition(StringTable.Get(1114958470), StringTable.Get(1114673589), serialNo, StringTable.Get(1114674021));
                    writer.EndStatement();
                }
                // This runs after the per-serial deletes and before the new issue rows are added,
                // so the links are rebuilt from what the document holds at that point.
                priceCalculator.DeleteSerialEntries(documentNo, voucherNo, documentType, StringTable.Get(1114675194), ref writer);
                UpdateSerialLinks(documentNo, ref writer);
                foreach (DataRow row in serialOutTable.Rows)
                {
                    serialNo = ValueConverter.ToText(row[StringTable.Get(1115342924)]);
                    itemCode = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                    decimal quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]);
                    priceCalculator.PostSerialOut(serialNo, voucherNo, documentNo, entryDate, documentType, warehouse, itemCode, quantity, ref writer);
                    priceCalculator.UpdateSerialStatus(serialNo, itemCode, voucherNo, string.Empty, null, documentNo, documentType, StringTable.Get(1114674978), ref writer);
                }
            }
            else
            {
                // Outside the nested path only rows of the entered type are issued; stock rows
                // tagged with another type are skipped.
                foreach (DataRow row in serialOutTable.Rows)
                {
                    serialNo = ValueConverter.ToText(row[StringTable.Get(1115342924)]);
                    itemCode = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                    decimal quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]);
                    serialType = ValueConverter.ToText(row[StringTable.Get(1114638846)]);
                    if (serialType.Equals(StringTable.Get(1114642196)))
                    {
                        priceCalculator.PostSerialOut(serialNo, voucherNo, documentNo, entryDate, documentType, warehouse, itemCode, quantity, ref writer);
                        priceCalculator.UpdateSerialStatus(serialNo, itemCode, voucherNo, string.Empty, null, documentNo, documentType, StringTable.Get(1114674978), ref writer);
                    }
                }
            }
        }
    }

    /// <summary>
    /// memuat stok nomor seri pada gudang terpilih
    /// </summary>
    private void LoadSerialStock(string code)
    {
        // Reads the serials held by the warehouse named in the combo; the code argument is not
        // passed into the query.
        queryRunner.SetCommand(StringTable.Get(1115377699));
        queryRunner.AddParameter(StringTable.Get(1114958484), cboWarehouse.Text);

        DataTable ldt_DataTable = null;
        // On failure the method returns before CreateSerialStockTable, so the previous stock list
        // stays in place.
        if (queryRunner.Execute(StringTable.Get(1114678444), ref ldt_DataTable, true) > 0)
        {
            return;
        }

        CreateSerialStockTable();

        if (ldt_DataTable != null)
        {
            for (int i = 0; i < ldt_DataTable.Rows.Count; i++)
            {

                DataRow larow = serialStockTable.NewRow();
                larow[StringTable.Get(1114679833)] = ValueConverter.ToText(ldt_DataTable.Rows[i][StringTable.Get(1114679833)]);
                // Stock rows get a type value different from the one given to entered rows, and
                // PostSerialDetails uses that difference to tell them apart.
                larow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                larow[StringTable.Get(1114663675)] = ValueConverter.ToText(ldt_DataTable.Rows[i][StringTable.Get(1114663675)]);
                larow[StringTable.Get(1115342924)] = ValueConverter.ToText(ldt_DataTable.Rows[i][StringTable.Get(1115342924)]);
                larow[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(ldt_DataTable.Rows[i][StringTable.Get(1114663786)]);
                serialStockTable.Rows.Add(larow);

            }
        }

        ldt_DataTable = null;
    }

    private void LoadSerialDetails(string reference, string direction)
    {
        DataTable ldt_DataTable;
        DataRow larow;
        string kondisi = string.Empty;

        // Both tables are recreated on every call, so they end up holding only the serials of the
        // reference passed last; PostPendingVouchers relies on this by calling it right before
        // each PostSerialDetails.
        CreateSerialTables();

        // Any direction other than in or out, such as the empty one LoadBatchDetails passes for a
        // zero difference, leaves both tables empty.
        if (direction.Equals(StringTable.Get(1114640298)))
        {
            kondisi = StringTable.Get(1115548281);

            queryRunner.SetCommand(kondisi);
            queryRunner.AddParameter(StringTable.Get(1114869133), reference);
            queryRunner.AddParameter(StringTable.Get(1115374277), documentType);

            ldt_DataTable = null;
            if (queryRunner.Execute(StringTable.Get(1114796805), ref ldt_DataTable, true) > 0)
            {
                return;   //data tidak ditemukan, langsung return
            }

            if (ldt_DataTable != null)
            {
                for (int i = 0; i < ldt_DataTable.Rows.Count; i++)
                {

                    larow = serialInTable.NewRow();
                    larow[StringTable.Get(1114679833)] = ValueConverter.ToText(ldt_DataTable.Rows[i][StringTable.Get(1114679833)]);
                    // Loaded rows are tagged with the entered type so PostSerialDetails will post
                    // them.
                    larow[StringTable.Get(1114638846)] = StringTable.Get(1114642196);
                    larow[StringTable.Get(1114663675)] = ValueConverter.ToText(ldt_DataTable.Rows[i][StringTable.Get(1114663675)]);
                    larow[StringTable.Get(1115342924)] = ValueConverter.ToText(ldt_DataTable.Rows[i][StringTable.Get(1115342924)]);
                    larow[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(ldt_DataTable.Rows[i][StringTable.Get(1114663786)]);
                    serialInTable.Rows.Add(larow);

                }
            }
        }
        else if (direction.Equals(StringTable.Get(1114639730)))
        {
            kondisi = StringTable.Get(1115548382);
            queryRunner.SetCommand(kondisi);
            queryRunner.AddParameter(StringTable.Get(1114869133), reference);
            queryRunner.AddParameter(StringTable.Get(1115374277), documentType);

            ldt_DataTable = null;
            if (queryRunner.Execute(StringTable.Get(1114796805), ref ldt_DataTable, true) > 0)
            {
                return;   //data tidak ditemukan, langsung return
            }

            if (ldt_DataTable != null)
            {
                for (int i = 0; i < ldt_DataTable.Rows.Count; i++)
                {

                    larow = serialOutTable.NewRow();
                    larow[StringTable.Get(1114679833)] = ValueConverter.ToText(ldt_DataTable.Rows[i][StringTable.Get(1114679833)]);
                    larow[StringTable.Get(1114638846)] = StringTable.Get(1114642196);
                    larow[StringTable.Get(1114663675)] = ValueConverter.ToText(ldt_DataTable.Rows[i][StringTable.Get(1114663675)]);
                    larow[StringTable.Get(1115342924)] = ValueConverter.ToText(ldt_DataTable.Rows[i][StringTable.Get(1115342924)]);
                    // The extra out column is filled with an empty string.
                    larow[StringTable.Get(1115378765)] = string.Empty;
                    larow[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(ldt_DataTable.Rows[i][StringTable.Get(1114663786)]);
                    serialOutTable.Rows.Add(larow);

                }
            }
        }

        ldt_DataTable = null;
    }

    private void SaveShortcut(object sender, EventArgs e)
    {
        // The wait cursor is shown for the length of the save and restored afterwards.
        ValueConverter.ShowWaitCursor();
        SaveAdjustment();
        ValueConverter.RestoreCursor();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void UpdateSerialLinks(string documentNo, ref RecordWriter3 writer)
    {
        string serialNo = string.Empty;

        // Reads the serial rows recorded under the document number; a positive result from Execute
        // is treated as failure and nothing is updated.
        queryRunner.SetCommand(StringTable.Get(1115548439));
        queryRunner.AddParameter(StringTable.Get(1115458209), documentNo);

        DataTable ldt_DataTable = null;
        if (queryRunner.Execute(StringTable.Get(1114678444), ref ldt_DataTable, true) > 0)
        {
            return;
        }

        foreach (DataRow row in ldt_DataTable.Rows)
        {
            serialNo = ValueConverter.ToText(row[StringTable.Get(1115342924)]);
            string code = ValueConverter.ToText(row[StringTable.Get(1114679833)]);
            string altCode = ValueConverter.ToText(row[StringTable.Get(1115393228)]);
            // Each row updates two links, keyed by the serial joined with the row's code and with
            // its alternative code, both using the row's voucher and item values.
            priceCalculator.UpdateSerialLink(serialNo + StringTable.Get(1114678098) + code, ValueConverter.ToText(row[StringTable.Get(1114679816)]), ValueConverter.ToText(row[StringTable.Get(1114663675)]), ref writer);
            priceCalculator.UpdateSerialLink(serialNo + StringTable.Get(1114678098) + altCode, ValueConverter.ToText(row[StringTable.Get(1114679816)]), ValueConverter.ToText(row[StringTable.Get(1114663675)]), ref writer);
        }
    }

    /// <summary>
    /// menampilkan form pengisian nomor seri sesuai selisih stok
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnSerial_Click(object sender, EventArgs e)
    {
        string itemCode = string.Empty;
        decimal quantity;
        string unit, serialType;
        decimal difference;
        DetailForm detailForm;
        LineEditorForm lineEditor;
        string itemType = string.Empty;
        string description = string.Empty;
        unit = string.Empty;
        serialType = string.Empty;
        difference = 0m;
        decimal convertedQty;
        convertedQty = 0m;
        decimal expected, unitCost;
        unitCost = 0m;
        bool isComplete = false;

        // If either unboxing cast throws, the catch leaves the later variables at their defaults;
        // with difference still 0 the method ends at the final message.
        try
        {
            itemCode = txtItemCode.Text;
            description = string.Empty;
            unit = txtUnit.Text;
            itemType = txtItemType.Text;
            difference = (decimal)txtDifference.EditValue;
            serialType = StringTable.Get(1114642196);
            unitCost = (decimal)txtUnitCost.EditValue;
        }
        catch (Exception)
        {
        }

        if (itemCode.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.Get(1115377273)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // Items of this type cannot have serials, so the dialog is refused.
        if (itemType.Equals(StringTable.Get(1114674954)))
        {
            MessageBox.Show(string.Format(StringTable.Get(1115377172)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        quantity = 0m;
        expected = 0m;

        // For serial items, isComplete is true when the rows already entered equal the absolute
        // difference times the unit factor, as ValidateSerialCount checks.
        if (itemType.Equals(StringTable.Get(1114675194)))
        {
            quantity = difference;
            string code = itemCode;
            string baseUnit = unit;
            if (quantity > decimal.Zero)
            {
                expected = CountSerialIn();
            }
            else if (quantity < decimal.Zero)
            {
                expected = CountSerialOut();
            }
            else
            {
                expected = 0m;
            }
            quantity = Math.Abs(quantity);
            decimal factor = priceCalculator.ConvertUnit(code, baseUnit, decimal.One);
            quantity *= factor;
            if (quantity == expected)
            {
                isComplete = true;
            }
        }

        // A positive difference opens LineEditorForm over serialInTable, with the quantity
        // converted from the item's unit and a value derived from unit cost and unit factor.
        if (difference > decimal.Zero)
        {
            convertedQty = priceCalculator.ConvertUnit(itemCode, unit, difference);
            decimal unitFactor = priceCalculator.GetUnitFactor(itemCode, unit);
            decimal value = priceCalculator.CalculateValue(unitCost, unitFactor);
            lineEditor = new LineEditorForm(itemCode, description, null, convertedQty, documentType, serialType, value, serialInTable);
            if (serialType.Equals(StringTable.Get(1114641560)))
            {
                if (isComplete.Equals(false))
                {
                    lineEditor.EnableEditing();
                }
                else
                {
                    lineEditor.LockEditing();
                }
            }
            lineEditor.ShowEditor();
            // Saving serials marks the form as changed, so closing will ask to save.
            if (lineEditor.IsSaved())
            {
                SetInsertMode();
                return;
            }
        }
        else if (difference < decimal.Zero)
        {
            convertedQty = priceCalculator.ConvertUnit(itemCode, unit, Math.Abs(difference));
            // A negative difference opens DetailForm, which fills serialOutTable from the
            // warehouse's serialStockTable for the converted absolute quantity.
            detailForm = new DetailForm(itemCode, description, null, BuildDocumentNumber(), convertedQty, documentType, serialType, serialOutTable, serialStockTable);
            if (serialType.Equals(StringTable.Get(1114641560)))
            {
                if (isComplete.Equals(false))
                {
                    detailForm.EnableEditing();
                }
                else
                {
                    detailForm.LockEditing();
                }
            }
            detailForm.SetWarehouse(cboWarehouse.Text);
            detailForm.ShowDialog();
            if (detailForm.IsSaved())
            {
                SetInsertMode();
                return;
            }
        }
        else
        {
            // A zero difference needs no serials.
            MessageBox.Show(string.Format(StringTable.Get(1115547659)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
    }

    /// <summary>
    /// menampilkan jam pada form
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void clockTimer_Tick(object sender, EventArgs e)
    {
        // The timer ticks every 1000 ms, so the clock updates once a second.
        txtClock.Text = DateTime.Now.ToString(StringTable.Get(1114701816));
    }

    private void VoucherEntryForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // The serial check runs with confirmation first; answering No cancels the close.
        if (ValidateSerialCount(true) == 1)
        {
            e.Cancel = true;
            return;
        }

        if (editMode == ValueConverter.EditMode.Insert || editMode == ValueConverter.EditMode.Edit)
        {
            // With unsaved changes, Yes saves and keeps the form open, Cancel keeps it open, and
            // No closes without saving; after a successful save the mode is View, so the next
            // close does not ask.
            DialogResult larg = MessageBox.Show(StringTable.Get(1115547861), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (larg == DialogResult.Yes)
            {
                SaveAdjustment();
                e.Cancel = true;
                return;
            }
            if (larg == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
        }

        ValueConverter.ShowHelp(UiHelper.EmptyText);
    }

    /// <summary>
    /// A new warehouse changes the book stock and the serials available, so both are reloaded and
    /// the form is marked as changed.
    /// </summary>
    private void cboWarehouse_SelectedIndexChanged(object sender, EventArgs e)
    {
        RefreshItem(false);
        LoadSerialStock(null);
        SetInsertMode();
    }

    /// <summary>
    /// KeyPreview is on, so these keys reach the form before the focused control.
    /// </summary>
    private void VoucherEntryForm_KeyDown(object sender, KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
            case Keys.F11:
                e.Handled = true;
                // F11 saves only when the Save button is enabled, the same state the mouse path
                // depends on.
                if (btnSave.Enabled)
                {
                    SaveShortcut(null, null);
                }
                break;
            // F12 is swallowed with no action.
            case Keys.F12:
                e.Handled = true;
                break;
            // Ctrl+End closes the form through the normal close path, including the FormClosing
            // checks.
            case Keys.End:
                if (e.Control)
                {
                    btnClose_Click(null, null);
                }
                break;
        }
    }

    private void lookUpAccount_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowHelp(UiHelper.LocalizedText50);
    }

    private void btnClose_Enter(object sender, EventArgs e)
    {
        ValueConverter.ShowHelp(string.Empty);
    }

    private void dateEntry_EditValueChanged(object sender, EventArgs e)
    {
        // After the date range step, the book stock is recalculated up to the newly chosen date.
        PrepareDateRange();     //set date edit

        RefreshItem(false);
    }

    private void txtItemCode_EditValueChanged(object sender, EventArgs e)
    {
        // Clearing the code resets the whole form.
        if (txtItemCode.Text.Trim().Equals(string.Empty))
        {
            ResetForm();
        }
    }

    private void txtItemCode_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            txtItemCode.Text.Trim().Equals(string.Empty);
        }
    }

    /// <summary>
    /// memuat ulang satuan, harga pokok dan stok barang yang sedang tampil
    /// </summary>
    /// <param name="showMessage"></param>
    private void RefreshItem(bool showMessage)
    {
        decimal unitCost;
        unitCost = 0m;
        string itemCode = string.Empty;
        string unit = string.Empty;
        decimal stock;
        stock = 0m;

        // Runs only with an item shown and Save enabled, so after a failed lookup a date or
        // warehouse change does nothing.
        if (!txtItemCode.Text.Equals(string.Empty) && btnSave.Enabled)
        {
            itemCode = txtItemCode.Text;
            string itemType = txtItemType.Text;
            unit = priceCalculator.GetBaseUnit(itemCode);
            txtUnit.Text = unit;
            unitCost = priceCalculator.GetCostPrice(itemCode, unit, AppSettings.PriceLevel, decimal.One);
            GetStockQuantity(itemCode, out stock);
            txtUnitCost.EditValue = unitCost;
            txtStock.EditValue = stock;
            // The counted quantity is reset to the fresh book stock, which makes the difference
            // zero until the user enters a count.
            txtCountedQty.EditValue = stock;
            // The serial button is enabled only for serial-type items.
            if (itemType.Equals(StringTable.Get(1114675194)))
            {
                btnSerial.Enabled = true;
            }
            else
            {
                btnSerial.Enabled = false;
            }
            txtCountedQty.Focus();
            btnSave.Enabled = true;
            return;
        }

        if (showMessage)
        {
            MessageBox.Show(StringTable.Get(1115495373), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        btnSave.Enabled = false;
    }

    /// <summary>
    /// mencari barang berdasarkan kode yg diinput dan menampilkan datanya
    /// </summary>
    /// <param name="showMessage"></param>
    private void LoadItem(bool showMessage)
    {
        string itemCode, unit;
        decimal unitCost;
        unitCost = 0m;
        itemCode = string.Empty;
        string itemType;
        int status;
        string itemAlias = string.Empty;
        string itemName = string.Empty;
        unit = string.Empty;
        string itemKind = string.Empty;
        itemType = string.Empty;
        string searchText = txtItemCode.Text;
        decimal stock;
        string extra1 = string.Empty;
        string extra2 = string.Empty;
        stock = 0m;

        // Any negative count is made positive before the lookup.
        txtCountedQty.EditValue = Math.Abs(Convert.ToDecimal(txtCountedQty.EditValue));
        // The lookup is keyed to the selected warehouse before searching.
        itemLookup.SetSearchKey(cboWarehouse.EditValue.ToString());
        status = itemLookup.LoadItemCommonFieldsSummary(searchText, picItem, lblPicture, ref itemCode, ref itemAlias, ref itemName, ref unit, ref unitCost, ref itemType, ref itemKind, ref extra1, ref extra2);

        // Status 0 or 1 means an item was found; any other status counts as not found.
        if (status == 0 || status == 1)
        {
            // A cost of zero or less asks for confirmation; answering No sends the keystroke and
            // puts the previous code back.
            if (unitCost <= decimal.Zero && MessageBox.Show(StringTable.Get(1115377459) + itemCode + StringTable.Get(1115377446), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                SendKeys.Send(StringTable.Get(1114641750));
                txtItemCode.Text = lastItemCode;
                txtItemCode.Focus();
                return;
            }

            txtItemCode.Text = itemCode;
            lastItemCode = itemCode;
            txtItemName.Text = itemName;
            txtItemAlias.Text = itemAlias;
            txtItemType.Text = itemType;
            // The unit and cost shown are recalculated for the item's base unit rather than taken
            // from the lookup result.
            unit = priceCalculator.GetBaseUnit(itemCode);
            txtUnit.Text = unit;
            unitCost = priceCalculator.GetCostPrice(itemCode, unit, AppSettings.PriceLevel, decimal.One);
            GetStockQuantity(itemCode, out stock);
            txtUnitCost.EditValue = unitCost;
            txtItemKind.EditValue = itemKind;
            txtStock.EditValue = stock;
            // Setting the count equal to the stock starts the difference at zero.
            txtCountedQty.EditValue = stock;
            if (itemType.Equals(StringTable.Get(1114675194)))
            {
                btnSerial.Enabled = true;
            }
            else
            {
                btnSerial.Enabled = false;
            }
            txtCountedQty.Focus();
            btnSave.Enabled = true;
            return;
        }

        if (showMessage)
        {
            MessageBox.Show(StringTable.Get(1115446411), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        btnSave.Enabled = false;
    }

    private void txtCountedQty_EditValueChanged(object sender, EventArgs e)
    {
        // Difference is counted minus book and its value is the absolute difference times unit
        // cost; for stock 10, count 7 and cost 2500 the difference is -3 and the value 7500.
        decimal stock = Convert.ToDecimal(txtStock.EditValue);
        decimal counted = Convert.ToDecimal(txtCountedQty.EditValue);
        decimal difference;
        difference = 0m;
        difference = counted - stock;
        txtDifference.EditValue = difference;
        txtDifferenceValue.EditValue = Math.Abs(difference) * Convert.ToDecimal(txtUnitCost.EditValue);
    }

    private void txtCountedQty_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            // Enter moves from the count to the note, and from the note Enter moves on to Save.
            txtNote.Focus();
        }
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
        ValueConverter.ShowWaitCursor();
        SaveAdjustment();
        ValueConverter.RestoreCursor();
    }

    private void btnList_Click(object sender, EventArgs e)
    {
        // Opens the adjustment list as a modal dialog.
        AdjustmentListForm listForm = new AdjustmentListForm();
        listForm.ShowDialog();
    }

    private void btnImport_Click(object sender, EventArgs e)
    {
        // Import needs a warehouse; with none chosen the user is sent back to the combo.
        if (Convert.ToString(cboWarehouse.EditValue).Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(1115549067), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            cboWarehouse.Focus();
            return;
        }

        ImportForm2 importForm = new ImportForm2(cboWarehouse.Text);
        importForm.ShowDialog();
    }

    private void LoadBatchDetails(string code, string reference)
    {

        // Cleared first so a failed query leaves no earlier batch for PostVouchers to post.
        pendingTable = null;

        #region syntax query penyesuaian
        queryRunner.SetCommand(StringTable.Get(1115495393));
        queryRunner.AddParameter(StringTable.Get(1115494460), code);
        queryRunner.AddParameter(StringTable.Get(1114869133), reference);

        #endregion

        // A positive result from Execute is treated as failure, and then pendingTable stays unset.
        if (queryRunner.Execute(adjustmentTable, ref pendingTable, true) > 0)
        {
            return;
        }
        #region iterasi penyesuaian
        foreach (DataRow ldtr in pendingTable.Rows)
        {
            string voucherNo = ValueConverter.ToText(ldtr[StringTable.Get(1114644440)]);
            decimal difference = ValueConverter.ToDecimal(ldtr[StringTable.Get(1114928501)]);
            decimal counted = ValueConverter.ToDecimal(ldtr[StringTable.Get(1114928454)]);
            decimal stock = ValueConverter.ToDecimal(ldtr[StringTable.Get(1114928469)]);
            string itemType = ValueConverter.ToText(ldtr[StringTable.Get(1114796805)]);

            string direction = string.Empty;

            // Direction is in for a positive difference and out for a negative one; equal
            // quantities leave it empty.
            if (counted != stock)
            {
                if (difference > 0)
                {
                    direction = StringTable.Get(1114640298);
                }
                else if (difference < 0)
                {
                    direction = StringTable.Get(1114639730);
                }
            }

            if (itemType.Equals(StringTable.Get(1114675194)))
            {
                // Only serial-type rows load their serials.
                LoadSerialDetails(voucherNo, direction);
            }
        }
        #endregion

    }

    /// <summary>
    /// memposting seluruh penyesuaian yang belum terposting
    /// </summary>
    /// <param name="message"></param>
    /// <returns></returns>
    private int PostPendingVouchers(out string message)
    {
        string voucherNo, warehouse, documentNo;
        DateTime entryDate;
        RecordWriter3 writer;
        string itemCode;
        decimal difference;
        int result = -1;
        message = string.Empty;
        string unit, itemKind, itemType, reference, contraAccount, warehouseAccount, note;
        int count = 0;
        string successMessage = string.Empty;
        decimal unitCost;
        string inVoucherNo;
        string errorMessage = string.Empty;
        voucherNo = string.Empty;
        itemCode = string.Empty;
        documentNo = string.Empty;
        difference = 0m;
        decimal counted;
        counted = 0m;
        decimal stock;
        stock = 0m;
        unitCost = 0m;
        decimal postedFlag;
        postedFlag = 0m;
        unit = string.Empty;
        itemKind = string.Empty;
        contraAccount = string.Empty;
        warehouse = string.Empty;
        itemType = string.Empty;
        warehouseAccount = string.Empty;
        note = string.Empty;
        entryDate = DateTime.Now;

        // A missing or empty batch returns -1 with the same message, before any writer is created.
        if (pendingTable == null)
        {
            message = StringTable.Get(1114745220);
            return result;
        }

        if (pendingTable.Rows.Count <= 0)
        {
            message = StringTable.Get(1114745220);
            return result;
        }

        // One writer takes every voucher in the batch and is committed once at the end, so the
        // vouchers are posted together or not at all.
        writer = new RecordWriter3();
        writer.Reset();

        foreach (DataRow row in pendingTable.Rows)
        {
            voucherNo = ValueConverter.ToText(row[StringTable.Get(1114644440)]);
            itemCode = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
            difference = ValueConverter.ToDecimal(row[StringTable.Get(1114928501)]);
            counted = ValueConverter.ToDecimal(row[StringTable.Get(1114928454)]);
            stock = ValueConverter.ToDecimal(row[StringTable.Get(1114928469)]);
            unit = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
            itemKind = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
            documentNo = ValueConverter.ToText(row[StringTable.Get(1115289139)]);
            entryDate = ValueConverter.ToDateTime(row[StringTable.Get(1114679850)]);
            unitCost = ValueConverter.ToDecimal(row[StringTable.Get(1114666594)]);
            ValueConverter.ToDecimal(row[StringTable.Get(1114745477)]);
            contraAccount = ValueConverter.ToText(row[StringTable.Get(1114681232)]);
            warehouse = ValueConverter.ToText(row[StringTable.Get(1114749296)]);
            itemType = ValueConverter.ToText(row[StringTable.Get(1114796805)]);
            // The warehouse's linked account is looked up per row and passed to
            // AddJournalEntriesWithAccount as the override account.
            warehouseAccount = journal.QueryRelatedString(warehouse);
            note = ValueConverter.ToText(row[StringTable.Get(1114680024)]);
            postedFlag = ValueConverter.ToDecimal(row[StringTable.Get(1114959212)]);

            // Only rows of the adjustable kind with a count different from book are posted; the
            // other rows are skipped.
            if (itemKind.Equals(StringTable.Get(1114680445)) && counted != stock)
            {
                count++;
                journal.WriteHeader(voucherNo, ref writer);

                // Rows whose posted flag is zero or less are marked posted inside the same batch.
                if (postedFlag <= decimal.Zero)
                {
                    writer.Begin(RecordWriter3.BatchAction.Update, StringTable.Get(1114928306));
                    writer.SetValue(StringTable.Get(1114959212), 1);
                    writer.AddCondition(StringTable.Get(1114644440), StringTable.Get(1114673589), voucherNo, string.Empty);
                    writer.EndStatement();
                }

                reference = StringTable.Get(1114928405) + itemCode + StringTable.Get(1114928388) + documentNo;
                if (!note.Equals(string.Empty))
                {
                    reference = reference + StringTable.Get(1114680792) + note;
                }

                // The stored difference is posted here without the three-decimal rounding
                // SaveAdjustment applies.
                if (difference > decimal.Zero)
                {
                    if (itemType.Equals(StringTable.Get(1114675194)))
                    {
                        // Serials for this voucher are reloaded just before posting, because
                        // LoadSerialDetails replaces the tables on each call.
                        LoadSerialDetails(voucherNo, StringTable.Get(1114640298));
                        PostSerialDetails(voucherNo, documentNo, entryDate, warehouse, StringTable.Get(1114640298), ref writer);
                    }

                    decimal discount;
                    discount = 0m;
                    decimal tax;
                    tax = 0m;
                    inVoucherNo = voucherNo;
                    if (AppSettings.Posting == AppSettings.PostingMode.Detailed)
                    {
                        priceCalculator.PostStockIn(inVoucherNo, documentNo, entryDate, documentType, warehouse, itemCode, difference, unit, unitCost, discount, tax, decimal.One, ref writer);
                    }
                    else if (AppSettings.Posting == AppSettings.PostingMode.Summary)
                    {
                        priceCalculator.PostStockInSummary(inVoucherNo, documentNo, entryDate, documentType, warehouse, ValueConverter.ToText(row[StringTable.Get(1114663214)]), difference, ValueConverter.ToText(row[StringTable.Get(1114663655)]), unitCost, discount, tax, ref writer);
                    }
                    AddJournalEntriesWithAccount(ref writer, voucherNo, warehouse, contraAccount, reference, StringTable.Get(1114680627), StringTable.Get(1114675178), StringTable.Get(1114928445), entryDate, warehouseAccount);
                }
                else if (difference < decimal.Zero)
                {
                    if (itemType.Equals(StringTable.Get(1114675194)))
                    {
                        LoadSerialDetails(voucherNo, StringTable.Get(1114639730));
                        PostSerialDetails(voucherNo, documentNo, entryDate, warehouse, StringTable.Get(1114639730), ref writer);
                    }

                    // In Detailed mode an issue is posted only for one item type, and no balance
                    // update is added on this path.
                    if (AppSettings.Posting == AppSettings.PostingMode.Detailed)
                    {
                        if (itemType.Equals(StringTable.Get(1114674954)))
                        {
                            priceCalculator.PostStockOut(voucherNo, documentNo, entryDate, documentType, itemKind, warehouse, itemCode, Math.Abs(difference), unit, decimal.One, ref writer);
                        }
                    }
                    else if (AppSettings.Posting == AppSettings.PostingMode.Summary)
                    {
                        priceCalculator.PostStockOutSummary(voucherNo, documentNo, warehouse, itemKind, itemCode, Math.Abs(difference), unit, ref writer);
                    }
                    AddJournalEntriesWithAccount(ref writer, voucherNo, warehouse, contraAccount, reference, StringTable.Get(1114680627), StringTable.Get(1114675130), StringTable.Get(1114666542), entryDate, warehouseAccount);
                }
            }
        }

        // A commit result of 0 returns 0 with a success message; anything else returns 1 with the
        // writer's error text.
        int lintResult = writer.Commit(out errorMessage);
        writer = null;

        if (lintResult == 0)
        {
            // The success text is formatted with the item code of the last row read.
            successMessage = string.Format(StringTable.Get(1115494443), itemCode);
            message = successMessage;
            result = 0;
        }
        else
        {
            message = errorMessage;
            result = 1;
        }

        return result;
    }

    private void txtItemCode_Validated(object sender, EventArgs e)
    {
        string itemCode = txtItemCode.Text.ToString();

        if (!txtItemCode.Text.Trim().Equals(string.Empty))
        {
            // A different code triggers a full lookup with a not-found message; the same code only
            // re-enables Save.
            if (!lastItemCode.Equals(itemCode))
            {
                LoadItem(true);
                return;
            }

            btnSave.Enabled = true;
        }
    }

    private void txtNote_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            btnSave.Focus();
        }
    }

    private void txtCountedQty_Validated(object sender, EventArgs e)
    {
        decimal lvale = Convert.ToDecimal(txtCountedQty.EditValue);

        // When the serial button is enabled (a serial item) the count is floored to a whole
        // number; for example 7.8 becomes 7.
        if (btnSerial.Enabled)
        {
            lvale = Math.Floor(lvale);
        }

        txtCountedQty.EditValue = lvale;
    }

    private void txtStock_EditValueChanged(object sender, EventArgs e)
    {
        // Whenever the stock value changes, the stock field and its label are shown only to users
        // with this permission.
        if (permission.IsGranted(StringTable.Get(1115494594), PermissionChecker.AccessLevel.View, false))
        {
            txtStock.Visible = true;
            lblStock.Visible = true;
        }
        else
        {
            txtStock.Visible = false;
            lblStock.Visible = false;
        }
    }

    #region menonaktifkan control

    /// <summary>
    /// method dispose
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        // Disposes the designer's component container, which holds the clock timer, before the
        // base form disposes.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoucherEntryForm));
        this.txtUser = new DevExpress.XtraEditors.TextEdit();
        this.txtGroup = new DevExpress.XtraEditors.TextEdit();
        this.txtClock = new DevExpress.XtraEditors.TextEdit();
        this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.clockTimer = new System.Windows.Forms.Timer(this.components);
        this.panelHeader = new System.Windows.Forms.Panel();
        this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
        this.cboWarehouse = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblWarning = new DevExpress.XtraEditors.LabelControl();
        this.dateEntry = new DevExpress.XtraEditors.DateEdit();
        this.lblDate = new DevExpress.XtraEditors.LabelControl();
        this.lblAccount = new DevExpress.XtraEditors.LabelControl();
        this.lookUpAccount = new DevExpress.XtraEditors.LookUpEdit();
        this.panelInfo = new System.Windows.Forms.Panel();
        this.lblGroup = new DevExpress.XtraEditors.LabelControl();
        this.lblClock = new DevExpress.XtraEditors.LabelControl();
        this.panelButtons = new DevExpress.XtraEditors.PanelControl();
        this.btnImport = new DevExpress.XtraEditors.SimpleButton();
        this.btnList = new DevExpress.XtraEditors.SimpleButton();
        this.panelClose = new System.Windows.Forms.Panel();
        this.btnClose = new DevExpress.XtraEditors.SimpleButton();
        this.panelPicture = new System.Windows.Forms.Panel();
        this.lblPicture = new DevExpress.XtraEditors.LabelControl();
        this.picItem = new DevExpress.XtraEditors.PictureEdit();
        this.txtItemType = new DevExpress.XtraEditors.TextEdit();
        this.txtItemAlias = new DevExpress.XtraEditors.TextEdit();
        this.txtItemKind = new DevExpress.XtraEditors.TextEdit();
        this.txtDifferenceValue = new DevExpress.XtraEditors.TextEdit();
        this.txtUnitCost = new DevExpress.XtraEditors.TextEdit();
        this.lblDifference = new DevExpress.XtraEditors.LabelControl();
        this.txtDifference = new DevExpress.XtraEditors.TextEdit();
        this.lblUnit = new DevExpress.XtraEditors.LabelControl();
        this.btnSerial = new DevExpress.XtraEditors.SimpleButton();
        this.txtUnit = new DevExpress.XtraEditors.TextEdit();
        this.btnSave = new DevExpress.XtraEditors.SimpleButton();
        this.lblStock = new DevExpress.XtraEditors.LabelControl();
        this.txtStock = new DevExpress.XtraEditors.TextEdit();
        this.lblItemName = new DevExpress.XtraEditors.LabelControl();
        this.txtItemName = new DevExpress.XtraEditors.TextEdit();
        this.txtItemCode = new DevExpress.XtraEditors.TextEdit();
        this.lblItemCode = new DevExpress.XtraEditors.LabelControl();
        this.lblCount = new DevExpress.XtraEditors.LabelControl();
        this.txtCountedQty = new DevExpress.XtraEditors.TextEdit();
        this.btnFind = new DevExpress.XtraEditors.SimpleButton();
        this.lblNote = new DevExpress.XtraEditors.LabelControl();
        this.txtNote = new DevExpress.XtraEditors.TextEdit();
        this.lblAuditInfo = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtGroup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtClock.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
        this.panelHeader.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cboWarehouse.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEntry.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEntry.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookUpAccount.Properties)).BeginInit();
        this.panelInfo.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.panelButtons)).BeginInit();
        this.panelButtons.SuspendLayout();
        this.panelClose.SuspendLayout();
        this.panelPicture.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picItem.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtItemType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtItemAlias.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtItemKind.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDifferenceValue.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtUnitCost.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDifference.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtUnit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtStock.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtItemName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtItemCode.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCountedQty.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).BeginInit();
        base.SuspendLayout();
        // 
        // txtUser
        // 
        this.txtUser.Location = new System.Drawing.Point(62, 58);
        this.txtUser.Name = StringTable.Get(1114700962);
        this.txtUser.Size = new System.Drawing.Size(30, 20);
        this.txtUser.TabIndex = 4;
        this.txtUser.Visible = false;
        // 
        // txtGroup
        // 
        this.txtGroup.Enabled = false;
        this.txtGroup.Location = new System.Drawing.Point(62, 32);
        this.txtGroup.Name = StringTable.Get(1114701174);
        this.txtGroup.Size = new System.Drawing.Size(63, 20);
        this.txtGroup.TabIndex = 3;
        // 
        // txtClock
        // 
        this.txtClock.Enabled = false;
        this.txtClock.Location = new System.Drawing.Point(62, 9);
        this.txtClock.Name = StringTable.Get(1114701154);
        this.txtClock.Size = new System.Drawing.Size(63, 20);
        this.txtClock.TabIndex = 1;
        // 
        // gridView
        // 
        this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.gridView.Name = StringTable.Get(1114701301);
        this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.gridView.OptionsView.ShowGroupPanel = false;
        // 
        // clockTimer
        // 
        this.clockTimer.Enabled = true;
        this.clockTimer.Interval = 1000;
        this.clockTimer.Tick += new System.EventHandler(this.clockTimer_Tick);
        // 
        // panelHeader
        // 
        this.panelHeader.Controls.Add(this.lblWarehouse);
        this.panelHeader.Controls.Add(this.cboWarehouse);
        this.panelHeader.Controls.Add(this.lblWarning);
        this.panelHeader.Controls.Add(this.dateEntry);
        this.panelHeader.Controls.Add(this.lblDate);
        this.panelHeader.Controls.Add(this.lblAccount);
        this.panelHeader.Controls.Add(this.lookUpAccount);
        this.panelHeader.Controls.Add(this.panelInfo);
        this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelHeader.Location = new System.Drawing.Point(0, 0);
        this.panelHeader.Name = StringTable.Get(1114686948);
        this.panelHeader.Size = new System.Drawing.Size(1141, 95);
        this.panelHeader.TabIndex = 0;
        // 
        // lblWarehouse
        // 
        this.lblWarehouse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblWarehouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblWarehouse.Location = new System.Drawing.Point(13, 63);
        this.lblWarehouse.Name = StringTable.Get(1114685316);
        this.lblWarehouse.Size = new System.Drawing.Size(70, 13);
        this.lblWarehouse.TabIndex = 5;
        this.lblWarehouse.Text = StringTable.Get(1114642706);
        // 
        // cboWarehouse
        // 
        this.cboWarehouse.Location = new System.Drawing.Point(90, 60);
        this.cboWarehouse.Name = StringTable.Get(1114696488);
        this.cboWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboWarehouse.Size = new System.Drawing.Size(129, 20);
        this.cboWarehouse.TabIndex = 6;
        this.cboWarehouse.SelectedIndexChanged += new System.EventHandler(this.cboWarehouse_SelectedIndexChanged);
        // 
        // lblWarning
        // 
        this.lblWarning.Appearance.ForeColor = System.Drawing.Color.Red;
        this.lblWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblWarning.Location = new System.Drawing.Point(230, 17);
        this.lblWarning.Name = StringTable.Get(1115551326);
        this.lblWarning.Size = new System.Drawing.Size(316, 13);
        this.lblWarning.TabIndex = 2;
        this.lblWarning.Text = StringTable.Get(1114678098);
        // 
        // dateEntry
        // 
        this.dateEntry.EditValue = null;
        this.dateEntry.Location = new System.Drawing.Point(90, 12);
        this.dateEntry.Name = StringTable.Get(1115551358);
        this.dateEntry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEntry.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEntry.Size = new System.Drawing.Size(129, 20);
        this.dateEntry.TabIndex = 1;
        this.dateEntry.EditValueChanged += new System.EventHandler(this.dateEntry_EditValueChanged);
        // 
        // lblDate
        // 
        this.lblDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDate.Location = new System.Drawing.Point(14, 16);
        this.lblDate.Name = StringTable.Get(1114676483);
        this.lblDate.Size = new System.Drawing.Size(70, 13);
        this.lblDate.TabIndex = 0;
        this.lblDate.Text = StringTable.Get(1114700721);
        // 
        // lblAccount
        // 
        this.lblAccount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblAccount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblAccount.Location = new System.Drawing.Point(14, 39);
        this.lblAccount.Name = StringTable.Get(1114676699);
        this.lblAccount.Size = new System.Drawing.Size(71, 13);
        this.lblAccount.TabIndex = 3;
        this.lblAccount.Text = StringTable.Get(1114644676);
        // 
        // lookUpAccount
        // 
        this.lookUpAccount.Location = new System.Drawing.Point(90, 36);
        this.lookUpAccount.Name = StringTable.Get(1114686837);
        this.lookUpAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpAccount.Properties.NullText = string.Empty;
        this.lookUpAccount.Size = new System.Drawing.Size(129, 20);
        this.lookUpAccount.TabIndex = 4;
        this.lookUpAccount.Enter += new System.EventHandler(this.lookUpAccount_Enter);
        // 
        // panelInfo
        // 
        this.panelInfo.Controls.Add(this.lblGroup);
        this.panelInfo.Controls.Add(this.lblClock);
        this.panelInfo.Controls.Add(this.txtClock);
        this.panelInfo.Controls.Add(this.txtGroup);
        this.panelInfo.Controls.Add(this.txtUser);
        this.panelInfo.Dock = System.Windows.Forms.DockStyle.Right;
        this.panelInfo.Location = new System.Drawing.Point(1006, 0);
        this.panelInfo.Name = StringTable.Get(1114686880);
        this.panelInfo.Size = new System.Drawing.Size(135, 95);
        this.panelInfo.TabIndex = 7;
        // 
        // lblGroup
        // 
        this.lblGroup.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblGroup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblGroup.Location = new System.Drawing.Point(5, 35);
        this.lblGroup.Name = StringTable.Get(1114699844);
        this.lblGroup.Size = new System.Drawing.Size(51, 13);
        this.lblGroup.TabIndex = 2;
        this.lblGroup.Text = StringTable.Get(1114699881);
        // 
        // lblClock
        // 
        this.lblClock.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblClock.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblClock.Location = new System.Drawing.Point(5, 12);
        this.lblClock.Name = StringTable.Get(1114699878);
        this.lblClock.Size = new System.Drawing.Size(51, 13);
        this.lblClock.TabIndex = 0;
        this.lblClock.Text = StringTable.Get(1114700721);
        // 
        // panelButtons
        // 
        this.panelButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelButtons.Controls.Add(this.btnImport);
        this.panelButtons.Controls.Add(this.btnList);
        this.panelButtons.Controls.Add(this.panelClose);
        this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panelButtons.Location = new System.Drawing.Point(0, 399);
        this.panelButtons.Name = StringTable.Get(1114701104);
        this.panelButtons.Size = new System.Drawing.Size(1141, 36);
        this.panelButtons.TabIndex = 22;
        // 
        // btnImport
        // 
        this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114795027))));
        this.btnImport.Location = new System.Drawing.Point(205, 6);
        this.btnImport.Name = StringTable.Get(1114795065);
        this.btnImport.Size = new System.Drawing.Size(104, 24);
        this.btnImport.TabIndex = 1;
        this.btnImport.TabStop = false;
        this.btnImport.Text = StringTable.Get(1114795049);
        this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
        // 
        // btnList
        // 
        this.btnList.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115494634))));
        this.btnList.Location = new System.Drawing.Point(12, 6);
        this.btnList.Name = StringTable.Get(1115494548);
        this.btnList.Size = new System.Drawing.Size(142, 24);
        this.btnList.TabIndex = 0;
        this.btnList.TabStop = false;
        this.btnList.Text = StringTable.Get(1115494584);
        this.btnList.Click += new System.EventHandler(this.btnList_Click);
        // 
        // panelClose
        // 
        this.panelClose.Controls.Add(this.btnClose);
        this.panelClose.Dock = System.Windows.Forms.DockStyle.Right;
        this.panelClose.Location = new System.Drawing.Point(1039, 0);
        this.panelClose.Name = StringTable.Get(1114701308);
        this.panelClose.Size = new System.Drawing.Size(102, 36);
        this.panelClose.TabIndex = 2;
        // 
        // btnClose
        // 
        this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686932))));
        this.btnClose.Location = new System.Drawing.Point(12, 6);
        this.btnClose.Name = StringTable.Get(1114686969);
        this.btnClose.Size = new System.Drawing.Size(84, 24);
        this.btnClose.TabIndex = 0;
        this.btnClose.TabStop = false;
        this.btnClose.Text = StringTable.Get(1114686952);
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        this.btnClose.Enter += new System.EventHandler(this.btnClose_Enter);
        // 
        // panelPicture
        // 
        this.panelPicture.Controls.Add(this.lblPicture);
        this.panelPicture.Controls.Add(this.picItem);
        this.panelPicture.Dock = System.Windows.Forms.DockStyle.Right;
        this.panelPicture.Location = new System.Drawing.Point(1015, 95);
        this.panelPicture.Name = StringTable.Get(1114780122);
        this.panelPicture.Size = new System.Drawing.Size(126, 304);
        this.panelPicture.TabIndex = 21;
        // 
        // lblPicture
        // 
        this.lblPicture.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblPicture.Location = new System.Drawing.Point(10, 116);
        this.lblPicture.Name = StringTable.Get(1115360706);
        this.lblPicture.Size = new System.Drawing.Size(4, 13);
        this.lblPicture.TabIndex = 37;
        this.lblPicture.Text = StringTable.Get(1114678098);
        // 
        // picItem
        // 
        this.picItem.Location = new System.Drawing.Point(6, 6);
        this.picItem.Name = StringTable.Get(1114781018);
        this.picItem.Properties.NullText = StringTable.Get(1114781000);
        this.picItem.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
        this.picItem.Properties.ReadOnly = true;
        this.picItem.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        this.picItem.Size = new System.Drawing.Size(115, 104);
        this.picItem.TabIndex = 0;
        // 
        // txtItemType
        // 
        this.txtItemType.Location = new System.Drawing.Point(292, 175);
        this.txtItemType.Name = StringTable.Get(1114660711);
        this.txtItemType.Properties.Appearance.Options.UseTextOptions = true;
        this.txtItemType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtItemType.Properties.MaxLength = 46;
        this.txtItemType.Properties.ReadOnly = true;
        this.txtItemType.Properties.ValidateOnEnterKey = true;
        this.txtItemType.Size = new System.Drawing.Size(129, 20);
        this.txtItemType.TabIndex = 18;
        this.txtItemType.Visible = false;
        // 
        // txtItemAlias
        // 
        this.txtItemAlias.Location = new System.Drawing.Point(225, 111);
        this.txtItemAlias.Name = StringTable.Get(1115494561);
        this.txtItemAlias.Properties.MaxLength = 46;
        this.txtItemAlias.Properties.ReadOnly = true;
        this.txtItemAlias.Properties.ValidateOnEnterKey = true;
        this.txtItemAlias.Size = new System.Drawing.Size(196, 20);
        this.txtItemAlias.TabIndex = 2;
        this.txtItemAlias.TabStop = false;
        // 
        // txtItemKind
        // 
        this.txtItemKind.Location = new System.Drawing.Point(292, 201);
        this.txtItemKind.Name = StringTable.Get(1115494736);
        this.txtItemKind.Properties.Appearance.Options.UseTextOptions = true;
        this.txtItemKind.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtItemKind.Properties.MaxLength = 46;
        this.txtItemKind.Properties.ReadOnly = true;
        this.txtItemKind.Properties.ValidateOnEnterKey = true;
        this.txtItemKind.Size = new System.Drawing.Size(129, 20);
        this.txtItemKind.TabIndex = 19;
        this.txtItemKind.Visible = false;
        // 
        // txtDifferenceValue
        // 
        this.txtDifferenceValue.Location = new System.Drawing.Point(292, 253);
        this.txtDifferenceValue.Name = StringTable.Get(1114760243);
        this.txtDifferenceValue.Properties.Appearance.Options.UseTextOptions = true;
        this.txtDifferenceValue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtDifferenceValue.Properties.MaxLength = 46;
        this.txtDifferenceValue.Properties.ValidateOnEnterKey = true;
        this.txtDifferenceValue.Size = new System.Drawing.Size(129, 20);
        this.txtDifferenceValue.TabIndex = 21;
        this.txtDifferenceValue.Visible = false;
        // 
        // txtUnitCost
        // 
        this.txtUnitCost.Location = new System.Drawing.Point(292, 227);
        this.txtUnitCost.Name = StringTable.Get(1115494734);
        this.txtUnitCost.Properties.Appearance.Options.UseTextOptions = true;
        this.txtUnitCost.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtUnitCost.Properties.MaxLength = 46;
        this.txtUnitCost.Properties.ValidateOnEnterKey = true;
        this.txtUnitCost.Size = new System.Drawing.Size(129, 20);
        this.txtUnitCost.TabIndex = 20;
        this.txtUnitCost.Visible = false;
        // 
        // lblDifference
        // 
        this.lblDifference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblDifference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDifference.Location = new System.Drawing.Point(20, 256);
        this.lblDifference.Name = StringTable.Get(1114685228);
        this.lblDifference.Size = new System.Drawing.Size(63, 13);
        this.lblDifference.TabIndex = 12;
        this.lblDifference.Text = StringTable.Get(1115522751);
        // 
        // txtDifference
        // 
        this.txtDifference.Location = new System.Drawing.Point(90, 253);
        this.txtDifference.Name = StringTable.Get(1115494779);
        this.txtDifference.Properties.Appearance.Options.UseTextOptions = true;
        this.txtDifference.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtDifference.Properties.MaxLength = 46;
        this.txtDifference.Properties.ReadOnly = true;
        this.txtDifference.Properties.ValidateOnEnterKey = true;
        this.txtDifference.Size = new System.Drawing.Size(129, 20);
        this.txtDifference.TabIndex = 13;
        this.txtDifference.TabStop = false;
        // 
        // lblUnit
        // 
        this.lblUnit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblUnit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblUnit.Location = new System.Drawing.Point(20, 166);
        this.lblUnit.Name = StringTable.Get(1114685154);
        this.lblUnit.Size = new System.Drawing.Size(63, 13);
        this.lblUnit.TabIndex = 6;
        this.lblUnit.Text = StringTable.Get(1114736591);
        // 
        // btnSerial
        // 
        this.btnSerial.Location = new System.Drawing.Point(90, 356);
        this.btnSerial.Name = StringTable.Get(1115376830);
        this.btnSerial.Size = new System.Drawing.Size(129, 24);
        this.btnSerial.TabIndex = 17;
        this.btnSerial.TabStop = false;
        this.btnSerial.Text = StringTable.Get(1114986427);
        this.btnSerial.Click += new System.EventHandler(this.btnSerial_Click);
        // 
        // txtUnit
        // 
        this.txtUnit.EditValue = string.Empty;
        this.txtUnit.Location = new System.Drawing.Point(90, 163);
        this.txtUnit.Name = StringTable.Get(1114741909);
        this.txtUnit.Properties.Appearance.Options.UseTextOptions = true;
        this.txtUnit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.txtUnit.Properties.MaxLength = 46;
        this.txtUnit.Properties.ReadOnly = true;
        this.txtUnit.Properties.ValidateOnEnterKey = true;
        this.txtUnit.Size = new System.Drawing.Size(129, 20);
        this.txtUnit.TabIndex = 7;
        this.txtUnit.TabStop = false;
        // 
        // btnSave
        // 
        this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114684967))));
        this.btnSave.Location = new System.Drawing.Point(90, 315);
        this.btnSave.Name = StringTable.Get(1114676547);
        this.btnSave.Size = new System.Drawing.Size(129, 24);
        this.btnSave.TabIndex = 16;
        this.btnSave.Text = StringTable.Get(1115494765);
        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // lblStock
        // 
        this.lblStock.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblStock.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblStock.Location = new System.Drawing.Point(20, 204);
        this.lblStock.Name = StringTable.Get(1114685097);
        this.lblStock.Size = new System.Drawing.Size(63, 13);
        this.lblStock.TabIndex = 8;
        this.lblStock.Text = StringTable.Get(1115494673);
        // 
        // txtStock
        // 
        this.txtStock.Location = new System.Drawing.Point(90, 201);
        this.txtStock.Name = StringTable.Get(1115494670);
        this.txtStock.Properties.Appearance.Options.UseTextOptions = true;
        this.txtStock.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtStock.Properties.MaxLength = 46;
        this.txtStock.Properties.ReadOnly = true;
        this.txtStock.Properties.ValidateOnEnterKey = true;
        this.txtStock.Size = new System.Drawing.Size(129, 20);
        this.txtStock.TabIndex = 9;
        this.txtStock.TabStop = false;
        this.txtStock.EditValueChanged += new System.EventHandler(this.txtStock_EditValueChanged);
        // 
        // lblItemName
        // 
        this.lblItemName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblItemName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblItemName.Location = new System.Drawing.Point(20, 140);
        this.lblItemName.Name = StringTable.Get(1114684504);
        this.lblItemName.Size = new System.Drawing.Size(63, 13);
        this.lblItemName.TabIndex = 4;
        this.lblItemName.Text = StringTable.Get(1114776586);
        // 
        // txtItemName
        // 
        this.txtItemName.Location = new System.Drawing.Point(90, 137);
        this.txtItemName.Name = StringTable.Get(1114667419);
        this.txtItemName.Properties.MaxLength = 46;
        this.txtItemName.Properties.ReadOnly = true;
        this.txtItemName.Properties.ValidateOnEnterKey = true;
        this.txtItemName.Size = new System.Drawing.Size(331, 20);
        this.txtItemName.TabIndex = 5;
        this.txtItemName.TabStop = false;
        // 
        // txtItemCode
        // 
        this.txtItemCode.Location = new System.Drawing.Point(90, 111);
        this.txtItemCode.Name = StringTable.Get(1114667499);
        this.txtItemCode.Properties.MaxLength = 46;
        this.txtItemCode.Properties.ValidateOnEnterKey = true;
        this.txtItemCode.Size = new System.Drawing.Size(129, 20);
        this.txtItemCode.TabIndex = 1;
        this.txtItemCode.EditValueChanged += new System.EventHandler(this.txtItemCode_EditValueChanged);
        this.txtItemCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemCode_KeyDown);
        this.txtItemCode.Validated += new System.EventHandler(this.txtItemCode_Validated);
        // 
        // lblItemCode
        // 
        this.lblItemCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblItemCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblItemCode.Location = new System.Drawing.Point(20, 114);
        this.lblItemCode.Name = StringTable.Get(1114757262);
        this.lblItemCode.Size = new System.Drawing.Size(63, 13);
        this.lblItemCode.TabIndex = 0;
        this.lblItemCode.Text = StringTable.Get(1114667466);
        // 
        // lblCount
        // 
        this.lblCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblCount.Location = new System.Drawing.Point(20, 230);
        this.lblCount.Name = StringTable.Get(1114685431);
        this.lblCount.Size = new System.Drawing.Size(63, 13);
        this.lblCount.TabIndex = 10;
        this.lblCount.Text = StringTable.Get(1115494717);
        // 
        // txtCountedQty
        // 
        this.txtCountedQty.Location = new System.Drawing.Point(90, 227);
        this.txtCountedQty.Name = StringTable.Get(1115494699);
        this.txtCountedQty.Properties.Appearance.Options.UseTextOptions = true;
        this.txtCountedQty.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtCountedQty.Properties.MaxLength = 46;
        this.txtCountedQty.Properties.ValidateOnEnterKey = true;
        this.txtCountedQty.Size = new System.Drawing.Size(129, 20);
        this.txtCountedQty.TabIndex = 11;
        this.txtCountedQty.EditValueChanged += new System.EventHandler(this.txtCountedQty_EditValueChanged);
        this.txtCountedQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCountedQty_KeyDown);
        this.txtCountedQty.Validated += new System.EventHandler(this.txtCountedQty_Validated);
        // 
        // btnFind
        // 
        this.btnFind.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114637299))));
        this.btnFind.Location = new System.Drawing.Point(427, 109);
        this.btnFind.Name = StringTable.Get(1114637287);
        this.btnFind.Size = new System.Drawing.Size(89, 24);
        this.btnFind.TabIndex = 3;
        this.btnFind.Text = StringTable.Get(1115494875);
        this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
        // 
        // lblNote
        // 
        this.lblNote.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblNote.Location = new System.Drawing.Point(12, 282);
        this.lblNote.Name = StringTable.Get(1114686650);
        this.lblNote.Size = new System.Drawing.Size(73, 13);
        this.lblNote.TabIndex = 14;
        this.lblNote.Text = StringTable.Get(1114701240);
        // 
        // txtNote
        // 
        this.txtNote.Location = new System.Drawing.Point(90, 279);
        this.txtNote.Name = StringTable.Get(1114641917);
        this.txtNote.Size = new System.Drawing.Size(331, 20);
        this.txtNote.TabIndex = 15;
        this.txtNote.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNote_KeyDown);
        // 
        // lblAuditInfo
        // 
        this.lblAuditInfo.Appearance.ForeColor = System.Drawing.Color.Red;
        this.lblAuditInfo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.lblAuditInfo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.lblAuditInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblAuditInfo.Location = new System.Drawing.Point(538, 109);
        this.lblAuditInfo.Name = StringTable.Get(1115494859);
        this.lblAuditInfo.Size = new System.Drawing.Size(471, 108);
        this.lblAuditInfo.TabIndex = 114;
        this.lblAuditInfo.Text = StringTable.Get(1114678098);
        this.lblAuditInfo.Visible = false;
        // 
        // VoucherEntryForm
        // 
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(1141, 435);
        base.Controls.Add(this.lblAuditInfo);
        base.Controls.Add(this.txtNote);
        base.Controls.Add(this.lblNote);
        base.Controls.Add(this.txtItemCode);
        base.Controls.Add(this.btnFind);
        base.Controls.Add(this.txtItemType);
        base.Controls.Add(this.txtItemAlias);
        base.Controls.Add(this.txtItemKind);
        base.Controls.Add(this.txtDifferenceValue);
        base.Controls.Add(this.txtUnitCost);
        base.Controls.Add(this.lblDifference);
        base.Controls.Add(this.txtDifference);
        base.Controls.Add(this.lblUnit);
        base.Controls.Add(this.btnSerial);
        base.Controls.Add(this.txtUnit);
        base.Controls.Add(this.btnSave);
        base.Controls.Add(this.lblStock);
        base.Controls.Add(this.txtStock);
        base.Controls.Add(this.lblItemName);
        base.Controls.Add(this.txtItemName);
        base.Controls.Add(this.lblItemCode);
        base.Controls.Add(this.lblCount);
        base.Controls.Add(this.txtCountedQty);
        base.Controls.Add(this.panelPicture);
        base.Controls.Add(this.panelButtons);
        base.Controls.Add(this.panelHeader);
        base.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(1114676726))));
        base.KeyPreview = true;
        base.Name = StringTable.Get(1115494909);
        this.Text = StringTable.Get(1115493313);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VoucherEntryForm_FormClosing);
        this.Load += new System.EventHandler(this.VoucherEntryForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VoucherEntryForm_KeyDown);
        ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtGroup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtClock.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
        this.panelHeader.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.cboWarehouse.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEntry.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEntry.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookUpAccount.Properties)).EndInit();
        this.panelInfo.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.panelButtons)).EndInit();
        this.panelButtons.ResumeLayout(false);
        this.panelClose.ResumeLayout(false);
        this.panelPicture.ResumeLayout(false);
        this.panelPicture.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picItem.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtItemType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtItemAlias.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtItemKind.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDifferenceValue.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtUnitCost.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtDifference.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtUnit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtStock.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtItemName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtItemCode.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCountedQty.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).EndInit();
        base.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Container that owns non-control components such as clockTimer, disposed in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private DevExpress.XtraGrid.Views.Grid.GridView gridView;

    private TextEdit txtClock;
    private TextEdit txtGroup;
    /// <summary>
    /// Enabled at design time with a 1000 ms interval, and drives clockTimer_Tick.
    /// </summary>
    private System.Windows.Forms.Timer clockTimer;
    private TextEdit txtUser;

    private Panel panelHeader;
    private Panel panelInfo;
    private LabelControl lblGroup;
    private LabelControl lblClock;
    private LabelControl lblAccount;
    /// <summary>
    /// Contra account used on the balancing journal line; SetAccountReadOnly controls whether it
    /// can be edited.
    /// </summary>
    private LookUpEdit lookUpAccount;
    private LabelControl lblWarning;
    /// <summary>
    /// Entry date; its changes refresh the book stock, and BuildDocumentNumber formats it into the
    /// document number.
    /// </summary>
    private DateEdit dateEntry;
    private LabelControl lblDate;
    private LabelControl lblWarehouse;
    /// <summary>
    /// Selected warehouse; the code uses both its EditValue and its Text in queries and postings.
    /// </summary>
    private ComboBoxEdit cboWarehouse;

    private PanelControl panelButtons;
    private SimpleButton btnList;
    private Panel panelClose;
    private SimpleButton btnClose;

    private Panel panelPicture;
    private LabelControl lblPicture;
    private PictureEdit picItem;
    /// <summary>
    /// Hidden field whose text decides serial handling and which types may post issues.
    /// </summary>
    private TextEdit txtItemType;
    private TextEdit txtItemAlias;
    /// <summary>
    /// Hidden field whose value must match the adjustable kind for SaveAdjustment to post.
    /// </summary>
    private TextEdit txtItemKind;
    /// <summary>
    /// Hidden field holding the absolute difference times unit cost, saved on the adjustment row.
    /// </summary>
    private TextEdit txtDifferenceValue;
    private TextEdit txtUnitCost;
    private LabelControl lblDifference;
    /// <summary>
    /// Read-only field holding counted minus book quantity; its sign chooses stock in or stock out.
    /// </summary>
    private TextEdit txtDifference;
    private LabelControl lblUnit;
    private SimpleButton btnSerial;
    private TextEdit txtUnit;
    private SimpleButton btnSave;
    private LabelControl lblStock;
    private TextEdit txtStock;
    private LabelControl lblItemName;
    private TextEdit txtItemName;
    private TextEdit txtItemCode;
    private LabelControl lblItemCode;
    private LabelControl lblCount;
    /// <summary>
    /// The only quantity the user edits; its changes recompute the difference and its value.
    /// </summary>
    private TextEdit txtCountedQty;
    private SimpleButton btnImport;
    private SimpleButton btnFind;
    private LabelControl lblNote;
    private TextEdit txtNote;
    private LabelControl lblAuditInfo;

}
