/*
 * Loads a sale invoice into the form and saves edits back. LoadHeader runs a query for the invoice
 * header, fills the editors from its first row, then calls LoadTaxRates, LoadItems and
 * LoadDetails, which rebuild mainTable (bound to itemsGrid) and secondaryTable from their own
 * queries, marking every loaded row OldData. Price and tax recalculation rewrite grid rows and
 * mark them NewData before RecalculateTotals runs. SaveRecord branches on editMode: New only
 * stores the typed number, while Update and OldData refuse a paid invoice and otherwise send one
 * batch of update statements through RecordWriter3. Grid event handlers gate row deletion and
 * column editing on each row's paid amount and unit code.
 */
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class RecordEditForm3 : DevExpress.XtraEditors.XtraForm {

    /// <summary>
    /// Fills the header editors for invoiceNo and then loads its line tables. A nonzero result from
    /// Execute returns before anything is touched, and a null or empty result table also leaves the
    /// form as it was, with editMode unchanged.
    /// </summary>
    private void LoadHeader(string invoiceNo) {
        this.queryRunner.Prepare("inc-Sale-start-");

        this.queryRunner.AddParameter("inc-SaleMaster-load-NoInv-", invoiceNo);

        DataTable header = null;

        // Execute fills header by reference and the code treats any result above zero as failure;
        // LoadItems and LoadDetails repeat the same prepare, add parameter and execute pattern.
        if (this.queryRunner.Execute("inc-select-SaleMaster", ref header, true) > 0) {
            return;
        }

        if (header != null && header.Rows.Count > 0) {
            this.codeEdit.EditValue = ValueConverter.ToText(header.Rows[0]["NoInv"]);
            this.operatorEdit.EditValue = ValueConverter.ToText(header.Rows[0]["SaleNo"]);
            // selectionText and roleCombo both take the Username column.
            this.selectionText = ValueConverter.ToText(header.Rows[0]["Username"]);
            this.roleCombo.EditValue = ValueConverter.ToText(header.Rows[0]["Username"]);
            this.dateEdit.EditValue = ValueConverter.ToDateObject(header.Rows[0]["SaleDate"]);
            this.accountEdit.EditValue = ValueConverter.ToText(header.Rows[0]["KdCust"]);
            this.typeCombo.EditValue = ValueConverter.ToText(header.Rows[0]["KdTrans"]);
            this.quantityEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0]["Diskon"]);
            this.memoEdit.EditValue = ValueConverter.ToText(header.Rows[0]["CatatanSale"]);
            this.printCountEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0]["Cetak"]);
            // KdGroup passes through UiHelper.MapLevelReverse before it reaches choiceCombo, so
            // the combo holds the mapped value, not the stored code.
            this.choiceCombo.EditValue = UiHelper.MapLevelReverse(ValueConverter.ToText(header.Rows[0]["KdGroup"]));
            // pendingCode takes NoInvRef, lower-cased, whenever that column is non-null; only when
            // it is null does NoSale fill it.
            if (ValueConverter.ToNullable(header.Rows[0]["NoInvRef"]).HasValue) {
                string reference = ValueConverter.ToValue(header.Rows[0]["NoInvRef"]).ToString();
                this.pendingCode = reference.ToLower();
            } else {
                this.pendingCode = ValueConverter.ToText(header.Rows[0]["NoSale"]);
            }
            this.actionCombo.EditValue = ValueConverter.ToText(header.Rows[0]["IsTax"]);
            // journalValue1 and journalValue2 keep KdSales and KdWarehouse in fields rather than
            // in editors.
            this.journalValue1 = ValueConverter.ToText(header.Rows[0]["KdSales"]);
            this.journalValue2 = ValueConverter.ToText(header.Rows[0]["KdWarehouse"]);
            // formatText holds the account as it was loaded.
            this.formatText = this.accountEdit.EditValue.ToString();
            // The loaders run only after every editor is filled; LoadItems ends with
            // RecalculateTotals, so totals are computed before LoadDetails has rebuilt
            // secondaryTable.
            this.LoadTaxRates();
            this.LoadItems(invoiceNo);
            this.LoadDetails(invoiceNo);
            decimal decDiskonItem = ValueConverter.ToDecimal(header.Rows[0]["UNI"]);

            // This runs while editMode still holds the mode from before loading. In Update mode, a
            // paid invoice (UNI > 0) gets its account, buttons, codeEdit and actionCombo locked.
            if (this.editMode == ValueConverter.EditMode.Update && decDiskonItem > 0) {
                this.accountEdit.Properties.ReadOnly = true;
                this.browseButton.Enabled = false;
                this.addButton.Enabled = false;
                this.codeEdit.Properties.ReadOnly = true;
                this.actionCombo.Enabled = false;
            }

            // Whatever the previous mode, a successful load ends in OldData; OnSelectionChanged is
            // then called directly with null arguments, which it never reads, to set column
            // editability for the current grid selection.
            this.editMode = ValueConverter.EditMode.OldData;
            this.ApplyModeState();
            this.OnSelectionChanged(null, null);
        }
    }

    /// <summary>
    /// Rebuilds mainTable from the invoice lines and binds it to itemsGrid. BuildMainTable runs
    /// only after the query succeeds, so a failed query keeps the previous table and binding.
    /// highestSequence is only ever raised here, never reset, so it keeps the largest line number
    /// seen across loads.
    /// </summary>
    private void LoadItems(string invoiceNo) {
        int sequence = 0;
        this.queryRunner.Prepare("inc-SaleDetail-Add");
        this.queryRunner.AddParameter("inc-SaleMaster-load-NoInv-", invoiceNo);

        DataTable items = null;

        if (this.queryRunner.Execute("inc-select-SaleMaster", ref items, true) > 0) {
            return;
        }

        this.BuildMainTable();

        if (items != null) {
            for (int i = 0; i < items.Rows.Count; i++) {
                DataRow row = this.mainTable.NewRow();
                // sequence is the numeric part of NoSaleChild as ValueConverter.DigitsOnly returns
                // it, converted with Convert.ToInt32; a digit string of "0012" gives 12, while an
                // empty result or one too large for an int makes Convert.ToInt32 throw.
                sequence = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(items.Rows[i]["NoSaleChild"])));
                row["NoSaleChild"] = ValueConverter.ToText(items.Rows[i]["NoSaleChild"]);
                // Loaded rows start as OldData; RecalculatePrices and RecalculateTotals2 later
                // switch them to NewData.
                row["TipeData"] = "OldData";
                row["XtraCostType"] = ValueConverter.ToText(items.Rows[i]["XtraCostType"]);
                row["KdUOM"] = ValueConverter.ToText(items.Rows[i]["KdUOM"]);
                row["Qty"] = ValueConverter.ToQuantity(items.Rows[i]["Qty"]);
                row["KdItem"] = ValueConverter.ToText(items.Rows[i]["KdItem"]);
                row["NilaiConvert"] = ValueConverter.ToText(items.Rows[i]["NilaiConvert"]);
                row["Diskon"] = ValueConverter.ToDecimal(items.Rows[i]["Diskon"]);
                row["UNI"] = ValueConverter.ToDecimal(items.Rows[i]["UNI"]);
                // UNI is copied into UNI1 as well; OnDeleteRowClick checks UNI, while
                // OnSelectionChanged checks UNI1 to lock the argu column.
                row["UNI1"] = ValueConverter.ToDecimal(items.Rows[i]["UNI"]);
                row["NoSaleBefore"] = ValueConverter.ToText(items.Rows[i]["NoSaleBefore"]);
                row["PPn"] = ValueConverter.ToDecimal(items.Rows[i]["PPn"]);
                row["OngkosKuli"] = ValueConverter.ToDecimal(items.Rows[i]["OngkosKuli"]);
                row["Total"] = ValueConverter.ToDecimal(items.Rows[i]["Total"]);
                row["Total"] = ValueConverter.ToDecimal(items.Rows[i]["Total"]);
                row["Harga"] = ValueConverter.ToDecimal(items.Rows[i]["Harga"]);
                row["Catatan"] = ValueConverter.ToText(items.Rows[i]["Catatan"]);
                row["NoReff"] = ValueConverter.ToText(items.Rows[i]["NoReff"]);
                row["KdCurrency"] = ValueConverter.ToText(items.Rows[i]["KdCurrency"]);
                // HargaJual is not read from the query but recomputed from Total and Harga with
                // DateProvider.CalculateTax, the same call RecalculateTotals2 makes with the tax
                // rate it stores in Harga.
                row["HargaJual"] = this.DateProvider.CalculateTax(ValueConverter.ToDecimal(items.Rows[i]["Total"]), ValueConverter.ToDecimal(items.Rows[i]["Harga"]), null);
                row["KdPrice"] = ValueConverter.ToText(items.Rows[i]["KdPrice"]);
                row["Currency"] = ValueConverter.ToText(items.Rows[i]["Currency"]);
                row["Totalinout"] = ValueConverter.ToDecimal(items.Rows[i]["Totalinout"]);
                row["Cvalue"] = ValueConverter.ToDateObject(items.Rows[i]["Cvalue"]);
                row["NoDelivery"] = ValueConverter.ToText(items.Rows[i]["NoDelivery"]);
                this.mainTable.Rows.Add(row);
                if (sequence > this.highestSequence) {
                    this.highestSequence = sequence;
                }
            }
        }

        // Binding happens even when items is null, so the grid then shows the freshly built empty
        // table.
        this.itemsGrid.DataSource = this.mainTable;
        this.RecalculateTotals();
        items = null;
    }

    /// <summary>
    /// Rebuilds secondaryTable, the extra-charge rows tied to item lines through NoSaleChildReff,
    /// for invoiceNo and contextCode. Unlike mainTable, it is not bound to a grid here.
    /// </summary>
    private void LoadDetails(string invoiceNo) {
        this.queryRunner.Prepare("inc-SaleDetail-load-NoInv-");
        this.queryRunner.AddParameter("inc-SaleMaster-load-NoInv-", invoiceNo);
        this.queryRunner.AddParameter("inc-PosCode-load-ByReff-", this.contextCode);

        DataTable details = null;

        if (this.queryRunner.Execute("inc-select-SaleMaster", ref details, true) > 0) {
            return;
        }

        this.BuildSecondaryTable();

        if (details != null) {
            for (int i = 0; i < details.Rows.Count; i++) {
                DataRow row = this.secondaryTable.NewRow();
                row["NoSaleChild"] = ValueConverter.ToText(details.Rows[i]["NoSaleChild"]);
                row["NoSaleChildReff"] = ValueConverter.ToText(details.Rows[i]["NoSaleChildReff"]);
                row["TipeData"] = "OldData";
                // Both TipeData and TipeData_ are set, as InsertDetailRow also does for new rows.
                row["TipeData_"] = "OldData";
                row["XtraCostType"] = ValueConverter.ToText(details.Rows[i]["XtraCostType"]);
                row["KdItem"] = ValueConverter.ToText(details.Rows[i]["KdItem"]);
                row["Nama"] = ValueConverter.ToText(details.Rows[i]["Nama"]);
                row["NilaiConvert"] = ValueConverter.ToText(details.Rows[i]["NilaiConvert"]);
                row["Diskon"] = ValueConverter.ToDecimal(details.Rows[i]["Diskon"]);
                row["NoSaleBefore"] = ValueConverter.ToText(details.Rows[i]["NoSaleBefore"]);
                row["QtyKonversi"] = ValueConverter.ToDecimal(details.Rows[i]["QtyKonversi"]);
                row["NoSaleChild_"] = ValueConverter.ToText(details.Rows[i]["NoSaleChild_"]);
                row["PPn"] = ValueConverter.ToDecimal(details.Rows[i]["PPn"]);
                row["Total"] = ValueConverter.ToDecimal(details.Rows[i]["Total"]);
                row["KdGroup"] = ValueConverter.ToText(details.Rows[i]["Ongkoskuli"]);
                // Totalinout must end positive: a stored value of zero or less is replaced by
                // DateProvider.GetUnitFactor for the row's Nama and NoSaleBefore, and if that is
                // also zero or less, by 1. A stored 0 with a factor of 0 gives 1, while a stored
                // 12 is kept.
                decimal unitCount = ValueConverter.ToDecimal(details.Rows[i]["Totalinout"]);
                if (unitCount <= 0) {
                    unitCount = this.DateProvider.GetUnitFactor(
                                        ValueConverter.ToText(details.Rows[i]["Nama"]),
                                        ValueConverter.ToText(details.Rows[i]["NoSaleBefore"]),
                                        1
                                    );
                    if (unitCount <= 0) {
                        unitCount = 1;
                    }
                    row["Totalinout"] = unitCount;
                }
                else
                {
                    row["Totalinout"] = ValueConverter.ToDecimal(details.Rows[i]["Totalinout"]);
                }
                this.secondaryTable.Rows.Add(row);
            }
        }

        details = null;
    }

    /// <summary>
    /// Reprices every row of the bound table from the header's account, type and quantity plus each
    /// row's item, NoSaleBefore, Diskon and optional KdPrice, then recalculates totals.
    /// </summary>
    private void RecalculatePrices() {
        decimal price;
        string itemCode, priceCode, reference;
        DataTable table = (DataTable)this.itemsGrid.DataSource;
        itemCode = string.Empty;
        priceCode = string.Empty;
        reference = string.Empty;
        price = default(decimal);
        decimal diskon;
        diskon = default(decimal);

        // The quantity editor's enabled state is set before the null check, so it follows
        // typeCombo even when no table is bound.
        if (this.typeCombo.Text.Equals(AppSettings.FixedQuantityType)) {
            this.quantityEdit.Enabled = false;
        } else {
            this.quantityEdit.Enabled = true;
        }

        if (table == null) {
            return;
        }

        foreach (DataRow row in table.Rows) {
            row.BeginEdit();
            itemCode = ValueConverter.ToText(row["KdItem"]);
            reference = ValueConverter.ToText(row["NoSaleBefore"]);
            diskon = ValueConverter.ToDecimal(row["Diskon"]);
            priceCode = ValueConverter.ToText(row["KdPrice"]);
            // An empty KdPrice uses the GetPrice overload without a price code; otherwise the
            // row's code is passed as the extra argument.
            if (priceCode.Equals(string.Empty)) {
                price = this.DateProvider.GetPrice(itemCode, this.accountEdit.EditValue.ToString(), reference, diskon, this.typeCombo.Text,
                Convert.ToDecimal(this.quantityEdit.EditValue));
            } else {
                price = this.DateProvider.GetPrice(itemCode, this.accountEdit.EditValue.ToString(), reference, diskon, this.typeCombo.Text,
                Convert.ToDecimal(this.quantityEdit.EditValue), priceCode);
            }
            // The price is rounded to AppSettings.PriceDecimals before it is stored in PPn and
            // used for Total.
            price = Math.Round(price, AppSettings.PriceDecimals);
            row["PPn"] = price;
            // Total is the price less OngkosKuli percent of it, times Diskon, rounded; division
            // binds before the subtraction. Price 200, OngkosKuli 10 and Diskon 3 give (200 - 10 /
            // 100 * 200) * 3 = 540.
            row["Total"] = Math.Round(((price - ValueConverter.ToDecimal(row["OngkosKuli"]) / 100 * price) * ValueConverter.ToDecimal(row["Diskon"])), AppSettings.PriceDecimals);
            // Every repriced row becomes NewData, whatever it was before.
            row["TipeData"] = "NewData";
            row.EndEdit();
        }

        this.RecalculateTotals();
    }

    /// <summary>
    /// Sets Harga and HargaJual on every row from actionCombo's text: only "SALE TAX" looks up a
    /// rate, while "NON SALE TAX" and any other text zero both columns.
    /// </summary>
    private void RecalculateTotals2() {
        DataTable table = (DataTable)this.itemsGrid.DataSource;
        string itemCode = string.Empty;
        decimal taxRate;
        taxRate = default(decimal);
        decimal totalHargaJual, iniXtraCost;
        string taxCode = string.Empty;

        if (table == null) {
            return;
        }
        foreach (DataRow row in table.Rows) {
            row.BeginEdit();
            itemCode = ValueConverter.ToText(row["KdItem"]);
            if (this.actionCombo.Text.Equals("SALE TAX")) {
                // The rate from GetTaxRate goes into Harga, and CalculateTax of the row's Total
                // with that rate goes into HargaJual.
                taxRate = this.DateProvider.GetTaxRate(itemCode, out taxCode);
                totalHargaJual = ValueConverter.ToDecimal(row["Total"]);
                iniXtraCost = this.DateProvider.CalculateTax(totalHargaJual, (taxRate), null);
                row["Harga"] = (taxRate);
                row["HargaJual"] = (iniXtraCost);
            } else if (this.actionCombo.Text.Equals("NON SALE TAX")) {
                row["Harga"] = (0);
                row["HargaJual"] = (0);
            } else {
                row["Harga"] = (0);
                row["HargaJual"] = (0);
            }
            // Every row ends as NewData; the check only skips rewriting a row that already is.
            if (!ValueConverter.ToText(row["TipeData"]).Equals("NewData")) {
                row["TipeData"] = "NewData";
            }
            row.EndEdit();
        }
        this.RecalculateTotals();
    }

    /// <summary>
    /// Adds one secondaryTable row for each row itemLookup.FetchRowsByCode returns for itemCode,
    /// linking each to its item line by storing parentKey in NoSaleChildReff. Nothing is added when
    /// the lookup returns no rows.
    /// </summary>
    private void InsertDetailRow(string itemCode, string parentKey) {
        int index = 1;
        foreach (DataRow source in this.itemLookup.FetchRowsByCode(itemCode).Rows) {
            string reference;
            decimal diskon, tax;
            string groupCode = ValueConverter.ToText(source["KdGroup"]);
            string name = ValueConverter.ToText(source["Nama"]);
            reference = ValueConverter.ToText(source["NoSaleBefore"]);
            this.accountEdit.EditValue.ToString();
            diskon = ValueConverter.ToDecimal(source["Diskon"]);
            Convert.ToDecimal(this.quantityEdit.EditValue);
            tax = ValueConverter.ToDecimal(source["PPn"]);
            // Total is Diskon times PPn from the source row; Diskon 2 and PPn 15000 give 30000.
            decimal total = diskon * tax;
            // The unit factor is stored as returned, without the fallback to 1 that LoadDetails
            // applies.
            decimal unitCount = this.DateProvider.GetUnitFactor(name, reference, 1);

            // childKey joins itemCode, the current tick count and index; index keeps keys distinct
            // when several rows are added within the same tick.
            string childKey = "XC" + itemCode + "XC" + System.DateTime.Now.Ticks.ToString() + "XC" + index.ToString();
            DataRow row = this.secondaryTable.NewRow();
            row["KdItem"] = itemCode;
            row["XtraCostType"] = ValueConverter.ToText(source["XtraCostType"]);
            row["TipeData"] = "NewData";
            row["TipeData_"] = "NewData";
            row["NoSaleChild"] = childKey;
            row["NoSaleChildReff"] = parentKey;
            row["Nama"] = ValueConverter.ToText(source["Nama"]);
            row["NilaiConvert"] = ValueConverter.ToText(source["NilaiConvert"]);
            row["Diskon"] = diskon;
            row["NoSaleBefore"] = reference;
            row["PPn"] = tax;
            row["Total"] = total;
            row["KdGroup"] = groupCode;
            row["Totalinout"] = unitCount;
            this.secondaryTable.Rows.Add(row);
            index++;
        }
    }

    /// <summary>
    /// Saves according to editMode. Update and OldData first need the Add permission and an unpaid
    /// invoice, and confirm asks the user before anything is written. Modes other than New, Update
    /// and OldData write nothing after the prompt.
    /// </summary>
    private void SaveRecord(bool confirm) {
        string message = string.Empty;
        RecordWriter3 writer;
        string invoiceKey, invoiceText;
        if (editMode == ValueConverter.EditMode.Update || editMode == ValueConverter.EditMode.OldData) {
            if (!this.permissionChecker.CheckAccess("zc-posCode-0002", PermissionChecker.AccessLevel.Add, true, out this.returnCode)) {
                return;
            }
            DataTable master;
            decimal paid;
            paid = default(decimal);
            // The paid amount is read from SaleMaster by transactionCode rather than from the
            // form, so the check uses the stored value at save time.
            master = this.queryRunner.SelectWhere("SaleMaster", "NoInv", this.transactionCode);
            if (master != null) {
                paid = ValueConverter.ToDecimal(master.Rows[0]["UNI"]);
            }
            if (paid > 0) {
                message = "Tidak Bisa Di Update, {0} Sudah Di Bayar";
                message = string.Format(message, this.codeEdit.Text.Trim());
                MessageBox.Show(message, AppInfo.Title,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }
        // invoiceKey, from transactionCode, keys every batch statement, while invoiceText, from
        // codeEdit, only appears in prompts and is stored in cacheEntryStore.
        invoiceKey = this.transactionCode.Trim();
        invoiceText = this.codeEdit.Text.Trim();
        ValueConverter.ShowProgress(0);

        if (confirm) {
            if (this.editMode == ValueConverter.EditMode.New) {
                message = string.Format("Simpan {0} ?", invoiceText);
            } else if (editMode == ValueConverter.EditMode.Update || editMode == ValueConverter.EditMode.OldData) {
                message = string.Format("Update {0} ?", invoiceText);
            }

            if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                return;
            }
        }

        // New mode sends no batch here: it stores the typed number unless it is AUTO and moves to
        // NewSaved.
        if (this.editMode == ValueConverter.EditMode.New) {
            ValueConverter.ShowProgress(50);
            // "AUTO" is compared after trimming and upper-casing, so any casing of it skips
            // writing the number to cacheEntryStore.
            if (this.codeEdit.Text.Trim().ToUpper() != "AUTO") {
                this.cacheEntryStore.WriteValue(invoiceText);
            }

            this.editMode = ValueConverter.EditMode.NewSaved;
            this.ApplyModeState();
            ValueConverter.ShowProgress(100);
            return;
        }

        if (editMode == ValueConverter.EditMode.Update || editMode == ValueConverter.EditMode.OldData) {
            writer = new RecordWriter3();
            string txtError = string.Empty;
            // All statements go into one RecordWriter3 passed by reference: the journal header,
            // the detail update from WriteBatchRequest, then updates on captionText and
            // detailBatchKey, each keyed by NoInv. Execute runs the batch and reports error text
            // through txtError.
            this.journalWriter.WriteHeader(invoiceKey, ref writer);
            ValueConverter.ShowProgress(20);
            this.WriteBatchRequest(invoiceKey, ref writer);
            ValueConverter.ShowProgress(30);
            writer.BeginStatement(RecordWriter3.BatchAction.update, this.captionText);
            writer.AddField("NoInv", "awj-Primary-", invoiceKey, string.Empty);
            writer.EndStatement();

            ValueConverter.ShowProgress(50);
            writer.BeginStatement(RecordWriter3.BatchAction.update, this.detailBatchKey);
            writer.AddField("NoInv", "awj-Primary-", invoiceKey, string.Empty);
            writer.EndStatement();

            ValueConverter.ShowProgress(80);
            int result = writer.Execute(out txtError);
            writer = null;

            // A result of 0 is treated as success: the activity is logged with returnCode from the
            // permission check, open views are closed and the form moves to NewSaved. Any other
            // result leaves editMode unchanged and shows txtError.
            if (result == 0) {
                NoOpHelper.LogActivity(NoOpHelper.AuditAction.Transact_Sale, this.contextCode, "zc-PosCode-0002", string.Empty, invoiceKey, NoOpHelper.AuditSource.Add, PermissionChecker.ChildSettings,
                        AppSettings.UserId, ValueConverter.GetLocalAddress(), AppSettings.BranchCode,
                        System.DateTime.Now, AppInfo.ComputerName,
                        Application.ProductVersion, this.returnCode);

                this.CloseOpenViews();

                if (this.codeEdit.Text.Trim().ToUpper() != "AUTO") {
                    this.cacheEntryStore.WriteValue(invoiceText);
                }

                editMode = ValueConverter.EditMode.NewSaved;
                this.ApplyModeState();
                ValueConverter.ShowProgress(100);
                return;
            }

            message = "Data tidak bisa di save \n" + txtError;
            MessageBox.Show(message, AppInfo.Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Adds one update statement for the detail table, keyed by NoInv, to the caller's writer;
    /// SaveRecord calls it after the journal header and before the header update.
    /// </summary>
    private void WriteBatchRequest(string invoiceKey, ref RecordWriter3 writer) {
        writer.BeginStatement(RecordWriter3.BatchAction.update, "inc-SaleDetail-Table");
        writer.AddField("NoInv", "awj-Primary-", invoiceKey, string.Empty);
        writer.EndStatement();
    }

    /// <summary>
    /// Runs the parameterless SaveRecord overload between ValueConverter.BeginWait and EndWait.
    /// </summary>
    private void OnFormLoad2(object sender, System.EventArgs e) {
        ValueConverter.BeginWait();
        this.SaveRecord();
        ValueConverter.EndWait();
    }

    /// <summary>
    /// Starts a new record once the Print permission check passes. In New or Update mode it only
    /// warns that the data is not saved and returns; from any other mode it clears the fields,
    /// switches to New and sets the default code.
    /// </summary>
    private void OnCancelClick(object sender, System.EventArgs e) {
        if (!this.permissionChecker.CheckAccess("zc-posCode-0002", PermissionChecker.AccessLevel.Print, true, out this.returnCode)) {
            return;
        }

        if (editMode == ValueConverter.EditMode.Update || editMode == ValueConverter.EditMode.New) {
            MessageBox.Show(string.Format("Data {0} Belum Di Save", this.codeEdit.EditValue), AppInfo.Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }

        this.ResetFields();
        this.editMode = ValueConverter.EditMode.New;
        this.ApplyModeState();
        this.SetDefaultCode();
    }

    /// <summary>
    /// Saves with a confirmation prompt, inside the wait indicator.
    /// </summary>
    private void OnSaveClick(object sender, System.EventArgs e) {
        ValueConverter.BeginWait();
        this.SaveRecord(true);
        ValueConverter.EndWait();
    }

    private void OnCloseClick(object sender, System.EventArgs e) {
        base.Close();
    }

    /// <summary>
    /// Deletes the selected item line after confirmation, unless its UNI shows a payment, and
    /// removes its extra-charge rows when it is a PCS line.
    /// </summary>
    private void OnDeleteRowClick(object sender, System.EventArgs e) {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string childKey = string.Empty;
        string unitCode = string.Empty;
        this.transactionCode.Trim();
        decimal paid;
        paid = default(decimal);

        // Any exception while reading the selection, such as no row being selected, is swallowed;
        // if it comes before KdItem is read, itemCode stays empty and the handler returns without
        // deleting.
        try {
            rowHandle = this.itemsView.GetSelectedRows()[0];
            itemCode = this.itemsView.GetRowCellValue(rowHandle, "KdItem").ToString();
            childKey = this.itemsView.GetRowCellValue(rowHandle, "NoSaleChild").ToString();
            unitCode = this.itemsView.GetRowCellValue(rowHandle, "KdUOM").ToString();
            paid = Convert.ToDecimal(this.itemsView.GetRowCellValue(rowHandle, "UNI"));
        } catch (Exception) {
        }

        if (itemCode.Equals(string.Empty)) {
            return;
        }

        if (paid > 0) {
            MessageBox.Show(string.Format("Tidak dapat hapus, karna ada pembayaran"), AppInfo.Title,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        if (MessageBox.Show(string.Format("Hapus {0} ?", itemCode), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {

            // After DeleteRow the same handle is selected again, which now refers to whichever row
            // took that position.
            this.itemsView.DeleteRow(rowHandle);
            this.itemsView.SelectRow(rowHandle);

            // Only PCS lines carry extra-charge rows in secondaryTable, so only their charges are removed
            // with them.
            if (unitCode.Equals("PCS")) {
                UiHelper.RemoveMatchingRows(this.secondaryTable, childKey);
            }
            ValueConverter.AcceptTable((DataTable)this.itemsGrid.DataSource);
            this.RecalculateTotals();
        }
    }

    /// <summary>
    /// Sets which grid columns can be edited for the selected row, runs any pending total
    /// recalculation, then shows the item's picture and caption and refills typeRepository for it.
    /// Its arguments are never read, so LoadHeader can call it with nulls.
    /// </summary>
    private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string unitCode = string.Empty;
        decimal paid;
        paid = default(decimal);

        // Read failures, such as no selection or a null cell, are swallowed and leave any value
        // not yet read at its default: handle -1, empty codes and paid 0.
        try {
            rowHandle = this.itemsView.GetSelectedRows()[0];
            itemCode = this.itemsView.GetRowCellValue(rowHandle, "KdItem").ToString();
            this.itemsView.GetRowCellValue(rowHandle, "XtraCostType").ToString();
            this.itemsView.GetRowCellValue(rowHandle, "NoSaleBefore").ToString();
            unitCode = this.itemsView.GetRowCellValue(rowHandle, "KdUOM").ToString();
            this.itemsView.GetRowCellValue(rowHandle, "Currency").ToString();
            paid = Convert.ToDecimal(this.itemsView.GetRowCellValue(rowHandle, "UNI1"));
        } catch (Exception) {
        }

        // itemColumn is editable only when no row is selected. Any row with an item code also turns
        // editing off further down.
        if (rowHandle < 0) {
            this.itemColumn.OptionsColumn.AllowEdit = true;
        } else {
            this.itemColumn.OptionsColumn.AllowEdit = false;
        }

        // argu is locked once UNI1 shows a payment; expiryColumn below is editable only on PCS
        // lines.
        if (paid > 0) {
            this.argu.OptionsColumn.AllowEdit = false;
        } else {
            this.argu.OptionsColumn.AllowEdit = true;
        }

        if (unitCode.Equals("PCS")) {
            this.expiryColumn.OptionsColumn.AllowEdit = true;
        } else {
            this.expiryColumn.OptionsColumn.AllowEdit = false;
        }

        // isChanged marks a pending recalculation; it runs once here and is then cleared.
        if (this.isChanged) {
            this.RecalculateTotals();
            this.isChanged = false;
        }

        // With no item code the picture, caption and typeRepository are left as they were.
        if (itemCode.Equals(string.Empty)) {
            return;
        }

        this.itemColumn.OptionsColumn.AllowEdit = false;

        this.itemLookup.LoadPictureAndCaption(itemCode, this.photoEdit, this.statusLabel);
        this.appDataService.FillRepositoryByQuery(this.typeRepository, itemCode);
    }
}
