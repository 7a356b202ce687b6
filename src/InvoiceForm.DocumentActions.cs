/*
 * Loads a document's rows from the database into in-memory tables, recalculates line prices and
 * rate amounts on the grid's data source, and handles the grid's row edit, delete and selection
 * events. It also starts new documents and deletes whole documents. The loaders share one pattern:
 * SetSql and AddParameter on dataAccess, then Query, then a Build call, then row copying. Rows are
 * filled only when Query returns zero or less. Each recalculation ends with RecalculateDocument,
 * so document totals follow the line values. editMode decides which paths DeleteDocument and
 * NewDocument take. The status column is shared by every path: rows carrying the status that
 * BuildDetailRows gives new rows keep it through recalculation, and they skip AddBalance when
 * deleted.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public sealed partial class InvoiceForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Fills detailTable with the query rows for code, leaving out any row whose key already
    /// appears in entryTable. The caller can then show only the entries that are not yet on the
    /// document.
    /// </summary>
    private void LoadPendingRows(string code)
    {
        this.dataAccess.SetSql(StringTable.ains(1115443154));
        this.dataAccess.AddParameter(StringTable.ains(1115344292), code);
        DataTable table = null;
        // Rows are loaded only when Query returns zero or less; a positive result leaves
        // detailTable as it was.
        if (this.dataAccess.Query(StringTable.ains(1114678444), ref table, true) <= 0)
        {
            // BuildDetailTable runs before any row is added, so the rows go into the table it
            // prepares, even when the query returned no table.
            this.BuildDetailTable();
            if (table != null)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    string str = ValueConverter.ToText(table.Rows[i][StringTable.ains(1115342924)]);
                    // The key found in entryTable is skipped; FindRowIndex returns -1 here when no
                    // row of entryTable holds the key.
                    if (ValueConverter.FindRowIndex(this.entryTable, StringTable.ains(1115342924), str) == -1)
                    {
                        DataRow row = this.detailTable.NewRow();
                        row[StringTable.ains(1114679833)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114679833)]);
                        // Several destination columns come from source columns with different
                        // names, so this mapping is not a straight copy by name.
                        row[StringTable.ains(1115379644)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114958503)]);
                        row[StringTable.ains(1115379630)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114687429)]);
                        // The status is set to a fixed value rather than copied from the query.
                        row[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                        row[StringTable.ains(1114663675)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114663675)]);
                        row[StringTable.ains(1115342924)] = str;
                        row[StringTable.ains(1114663786)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114663786)]);
                        row[StringTable.ains(1115378781)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114684745)]);
                        this.detailTable.Rows.Add(row);
                    }
                }
            }
            table = null;
        }
    }

    /// <summary>
    /// Fills entryTable with the query rows for code and this.branchCode, after BuildHistoryTable.
    /// Unlike LoadPendingRows, nothing is checked for duplicates here.
    /// </summary>
    private void LoadItemRows(string code)
    {
        this.dataAccess.SetSql(StringTable.ains(1115460959));
        this.dataAccess.AddParameter(StringTable.ains(1114698231), code);
        this.dataAccess.AddParameter(StringTable.ains(1114839342), this.branchCode);
        DataTable table = null;
        // Only a Query result of zero or less leads to BuildHistoryTable and the copy loop.
        if (this.dataAccess.Query(StringTable.ains(1114796805), ref table, true) <= 0)
        {
            this.BuildHistoryTable();
            if (table != null)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow row = this.entryTable.NewRow();
                    row[StringTable.ains(1114679833)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114679833)]);
                    row[StringTable.ains(1115346733)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1115346733)]);
                    row[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                    row[StringTable.ains(1114663675)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114663675)]);
                    row[StringTable.ains(1115342924)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1115342924)]);
                    // This column is stored as a decimal here, while LoadPendingRows stores the
                    // same column name as text.
                    row[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114663786)]);
                    this.entryTable.Rows.Add(row);
                }
            }
            table = null;
        }
    }

    /// <summary>
    /// Fills detailRows with the query rows for code, after BuildReturnTable. It is the database
    /// counterpart of BuildDetailRows, which builds the same columns from configuration.
    /// </summary>
    private void LoadDetailRows(string code)
    {
        this.dataAccess.SetSql(StringTable.ains(1115442257));
        this.dataAccess.AddParameter(StringTable.ains(1114698231), code);
        DataTable table = null;
        if (this.dataAccess.Query(StringTable.ains(1114678444), ref table, true) <= 0)
        {
            this.BuildReturnTable();
            if (table != null)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    DataRow row = this.detailRows.NewRow();
                    row[StringTable.ains(1114679833)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114679833)]);
                    row[StringTable.ains(1115390203)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1115390203)]);
                    row[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                    row[StringTable.ains(1114769599)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114769599)]);
                    // The source column mapped here is the same one that BuildDetailRows reads for
                    // this destination, so loaded and freshly built rows agree.
                    row[StringTable.ains(1114682231)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1115389434)]);
                    row[StringTable.ains(1114663675)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114663675)]);
                    row[StringTable.ains(1114773296)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114773296)]);
                    row[StringTable.ains(1114645252)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114645252)]);
                    // Quantity, rate and line total are converted to decimal so later arithmetic
                    // on detailRows works on numbers, not text.
                    row[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114698715)]);
                    row[StringTable.ains(1114663655)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114663655)]);
                    row[StringTable.ains(1115389417)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1115389417)]);
                    row[StringTable.ains(1115463159)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1115463159)]);
                    row[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114663786)]);
                    row[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114637804)]);
                    this.detailRows.Rows.Add(row);
                }
            }
            table = null;
        }
    }

    /// <summary>
    /// Copies the query rows for code into detailTable2 and adds up their amounts into
    /// amountPosted.
    /// </summary>
    private void LoadSummaryRows(string code)
    {
        this.dataAccess.SetSql(StringTable.ains(1115442332));
        this.dataAccess.AddParameter(StringTable.ains(1115378653), code);
        DataTable table2 = null;
        // A positive Query result returns at once, so both detailTable2 and amountPosted keep
        // their earlier values.
        if (this.dataAccess.Query(StringTable.ains(1114678444), ref table2, true) > 0)
        {
            return;
        }
        this.BuildTaxTable();
        // amountPosted is reset before the loop, so it holds only this query's sum. For example,
        // rows of 10 and 5.5 leave it at 15.5.
        this.amountPosted = 0M;
        foreach (DataRow row in table2.Rows)
        {
            DataRow row2 = this.detailTable2.NewRow();
            row2[StringTable.ains(1115326819)] = ValueConverter.ToText(row[StringTable.ains(1115326819)]);
            // The same source amount fills two destination columns.
            row2[StringTable.ains(1115326738)] = ValueConverter.ToDecimal(row[StringTable.ains(1115378519)]);
            row2[StringTable.ains(1115326724)] = ValueConverter.ToDecimal(row[StringTable.ains(1115378519)]);
            this.amountPosted += ValueConverter.ToDecimal(row[StringTable.ains(1115378519)]);
            this.detailTable2.Rows.Add(row2);
        }
    }

    /// <summary>
    /// Reprices every row of the grid's data source. Each row gets its unit price from
    /// balanceCalculator.GetItemPrice, and a line total is computed from that price, a percentage
    /// and the quantity. The document totals are then refreshed.
    /// </summary>
    private void RecalculateRows()
    {
        decimal num;
        DataTable dataSource = (DataTable) this.dataGrid.DataSource;
        string itemCode = string.Empty;
        string unit = string.Empty;
        num = 0M;
        decimal num2;
        num2 = 0M;
        // The net amount editor is enabled or disabled first. Its value is still passed to
        // GetItemPrice for every row.
        this.UpdateRateState();
        if (dataSource != null)
        {
            foreach (DataRow row in dataSource.Rows)
            {
                row.BeginEdit();
                itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                unit = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                num2 = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                // The price depends on the item, the selected account, the unit, the quantity, the
                // text of taxCombo and the net amount.
                num = this.balanceCalculator.GetItemPrice(itemCode, this.accountLookup.EditValue.ToString(), unit, num2, this.taxCombo.Text, Convert.ToDecimal(this.netAmountEdit.EditValue));
                // The price is rounded to AppSettings.MoneyRoundingDecimals before it is stored
                // and before the line total uses it.
                num = Math.Round(num, AppSettings.MoneyRoundingDecimals);
                row[StringTable.ains(1114663786)] = num;
                // The percentage column reduces the price before the quantity is applied. For
                // example, price 20, percentage 10 and quantity 3 give (20 - 0.1 * 20) * 3 = 54,
                // then rounded.
                row[StringTable.ains(1114637804)] = Math.Round((num - ((ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]) / 100M) * num)) * ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), AppSettings.MoneyRoundingDecimals);
                // Marks the row as changed, so saving and deleting treat it as modified. Rows that
                // carry the "new" status keep it.
                if (!ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
                {
                    row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
                }
                row.EndEdit();
            }
            // RecalculateDocument and UpdateAmountFromPercent run once, after all rows are
            // updated, and only when a data source exists.
            this.RecalculateDocument();
            this.UpdateAmountFromPercent(null, null);
        }
    }

    /// <summary>
    /// Disables the net amount editor when taxCombo shows AppSettings.LocalCurrency and enables it
    /// for any other text.
    /// </summary>
    private void UpdateRateState()
    {
        if (this.taxCombo.Text.Equals(AppSettings.LocalCurrency))
        {
            this.netAmountEdit.Enabled = false;
        }
        else
        {
            this.netAmountEdit.Enabled = true;
        }
    }

    /// <summary>
    /// Recomputes the rate, rate amount and rate type of every row from the line total that
    /// RecalculateRows writes. It uses the choice in modeCombo and this.costMethod, then refreshes
    /// the document totals.
    /// </summary>
    private void RecalculateAllRows()
    {
        string str;
        decimal num;
        decimal num2;
        string str2;
        string str3;
        DataTable dataSource = (DataTable) this.dataGrid.DataSource;
        str2 = string.Empty;
        str3 = string.Empty;
        str = string.Empty;
        num = 0M;
        if (dataSource != null)
        {
            foreach (DataRow row in dataSource.Rows)
            {
                row.BeginEdit();
                str2 = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                str3 = ValueConverter.ToText(row[StringTable.ains(1115346733)]);
                str = ValueConverter.ToText(row[StringTable.ains(1114887174)]);
                // Only this one modeCombo value computes rates; every other value clears the three
                // rate columns to 0 and empty.
                if (this.modeCombo.Text.Equals(StringTable.ains(1115022791)))
                {
                    num2 = ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
                    decimal num3 = 0M;
                    // A row without a parent key gets its rate from the costing method. A row with
                    // a parent key takes the rate of its parent through GetParentRate.
                    if (str3.Equals(string.Empty))
                    {
                        // The three costing methods draw the rate from, in order: a per-item
                        // lookup, the form's defaultRate with currencyCode2, or the text in
                        // currencyBox. Any other method falls back to the AppSettings default rate
                        // and type.
                        if (this.costMethod.Equals(StringTable.ains(1114680445)))
                        {
                            num = this.balanceCalculator.ResolveItemRate(str2, out str);
                            // Each branch ends in CalculateRateAmount with the line total, the
                            // chosen rate and its type.
                            num3 = this.balanceCalculator.CalculateRateAmount(num2, num, str);
                        }
                        else if (this.costMethod.Equals(StringTable.ains(1114674242)))
                        {
                            num = this.defaultRate;
                            str = this.currencyCode2;
                            num3 = this.balanceCalculator.CalculateRateAmount(num2, num, str);
                        }
                        else if (this.costMethod.Equals(StringTable.ains(1114674298)))
                        {
                            string str4;
                            num = this.balanceCalculator.LookupRateFromText(this.currencyBox.Text, out str4);
                            str = str4;
                            num3 = this.balanceCalculator.CalculateRateAmount(num2, num, str);
                        }
                        else
                        {
                            num = AppSettings.DefaultLineRate;
                            str = AppSettings.DefaultLineRateType;
                            num3 = this.balanceCalculator.CalculateRateAmount(num2, num, str);
                        }
                    }
                    else
                    {
                        num = this.balanceCalculator.GetParentRate(str2, str3, out str);
                        num3 = this.balanceCalculator.CalculateRateAmount(num2, num, str);
                    }
                    row[StringTable.ains(1114760759)] = num;
                    row[StringTable.ains(1114833634)] = num3;
                    row[StringTable.ains(1114887174)] = str;
                }
                else if (this.modeCombo.Text.Equals(StringTable.ains(1114841010)))
                {
                    row[StringTable.ains(1114760759)] = 0;
                    row[StringTable.ains(1114833634)] = 0;
                    row[StringTable.ains(1114887174)] = string.Empty;
                }
                else
                {
                    row[StringTable.ains(1114760759)] = 0;
                    row[StringTable.ains(1114833634)] = 0;
                    row[StringTable.ains(1114887174)] = string.Empty;
                }
                // Same status rule as in RecalculateRows: rows with the new status keep it, and
                // every other row is marked changed.
                if (!ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
                {
                    row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
                }
                row.EndEdit();
            }
            this.RecalculateDocument();
            this.UpdateAmountFromPercent(null, null);
        }
    }

    /// <summary>
    /// Deletes the current document. In edit or revise mode, the reversals and deletes are queued on
    /// one writer, and that writer's single commit at the end decides whether the delete succeeded. In add mode
    /// no postings are made here.
    /// </summary>
    private void DeleteDocument(bool showMessages)
    {
        string format = string.Empty;
        // The permission check runs only in Edit or View mode; a failed check writes its detail
        // into ErrorDetail and stops.
        if (((this.editMode == ValueConverter.EditMode.Edit) || (this.editMode == ValueConverter.EditMode.View)) && !this.accessChecker.CheckPermission(StringTable.ains(1115440990), PermissionChecker.AccessLevel.Edit, true, out this.ErrorDetail))
        {
            return;
        }
        // The document code is taken from defaultUnit. searchBox text is used only for the
        // messages and for parameterSource.
        string str2 = this.defaultUnit.Trim();
        string text = this.searchBox.Text.Trim();
        // A document whose code is not the special value is blocked when GetDocumentState returns
        // 2. Only a message is shown, and only when showMessages is true.
        if (!this.defaultUnit.Trim().ToUpper().Equals(StringTable.ains(1114698587)) && (this.balanceCalculator.GetDocumentState(str2, this.branchCode) == 2))
        {
            if (showMessages)
            {
                format = string.Format(StringTable.ains(1115374499), text);
                MessageBox.Show(format, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        else
        {
            ValueConverter.SetProgress(0);
            // When LoadRecordsSimple returns 2, nothing else happens and no message is shown from
            // this method.
            if (this.calculator.LoadRecordsSimple(str2, showMessages) != 2)
            {
                if (showMessages)
                {
                    if (this.editMode == ValueConverter.EditMode.New)
                    {
                        format = string.Format(StringTable.ains(1115369465), text);
                    }
                    else if ((this.editMode == ValueConverter.EditMode.Edit) || (this.editMode == ValueConverter.EditMode.View))
                    {
                        format = string.Format(StringTable.ains(1114827241), text);
                    }
                    // Answering No stops before anything is written or the mode changes. Without
                    // showMessages no confirmation is asked.
                    if (MessageBox.Show(format, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
                // In New mode nothing is in the database yet, so the form only stores the search
                // text and locks itself.
                if (this.editMode == ValueConverter.EditMode.New)
                {
                    ValueConverter.SetProgress(50);
                    if (!this.searchBox.Text.Trim().ToUpper().Equals(StringTable.ains(1114698587)))
                    {
                        this.parameterSource.WriteValue(text);
                    }
                    this.editMode = ValueConverter.EditMode.Locked;
                    this.ApplyModeButtons();
                    ValueConverter.SetProgress(100);
                }
                else if ((this.editMode == ValueConverter.EditMode.Edit) || (this.editMode == ValueConverter.EditMode.View))
                {
                    // Every step below adds commands to this one writer through ref. Nothing
                    // reaches the database until Execute runs.
                    RecordWriter3 writer = new RecordWriter3();
                    string str3 = string.Empty;
                    writer.Reset();
                    ValueConverter.SetProgress(30);
                    this.documentBuilder.WriteHeader(str2, ref writer);
                    // The extra postings from PostRecords are queued only in perpetual posting
                    // mode. PostLedgerEntries also branches on the same mode.
                    if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Perpetual)
                    {
                        this.PostRecords(str2, ref writer);
                    }
                    this.balanceCalculator.RemovePaymentEntries(str2, this.branchCode, ref writer);
                    this.balanceCalculator.ure(str2, this.branchCode, ref writer);
                    this.PostStockEntries(str2, ref writer);
                    ValueConverter.SetProgress(50);
                    this.PostLedgerEntries(str2, ref writer);
                    ValueConverter.SetProgress(60);
                    // The document's rows are deleted from the lineKey table and then from the
                    // companyCode table, both matched on the document code. This happens after all
                    // reversals are queued.
                    writer.Begin(RecordWriter3.BatchAction.Delete, this.lineKey);
                    writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), str2, string.Empty);
                    writer.EndCommand();
                    ValueConverter.SetProgress(80);
                    writer.Begin(RecordWriter3.BatchAction.Delete, this.companyCode);
                    writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), str2, string.Empty);
                    writer.EndCommand();
                    // Execute returns 0 on success and reports error text in str3 otherwise.
                    int num = writer.Execute(out str3);
                    writer = null;
                    if (num == 0)
                    {
                        // The audit entry is written only on success and only when the form is not
                        // browsing.
                        if (!this.isBrowsing)
                        {
                            NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Update, this.branchCode, StringTable.ains(1115440909), string.Empty, str2, NoOpHelper.AuditSource.Transaction, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, this.ErrorDetail);
                        }
                        this.ResetCode();
                        if (!this.searchBox.Text.Trim().ToUpper().Equals(StringTable.ains(1114698587)))
                        {
                            this.parameterSource.WriteValue(text);
                        }
                        this.editMode = ValueConverter.EditMode.Locked;
                        this.ApplyModeButtons();
                        ValueConverter.SetProgress(100);
                    }
                    else
                    {
                        // On failure the error text is shown, and editMode and the fields keep
                        // their state so the user can try again.
                        format = string.Format(StringTable.ains(1115244322), text);
                        ErrorReporter.Show(format, str3);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Queues a reversal for each stored row of the document, then a delete of those rows, all on
    /// the caller's writer.
    /// </summary>
    private void PostStockEntries(string code, ref RecordWriter3 writer)
    {
        string str2 = string.Empty;
        decimal num;
        num = 0M;
        this.dataAccess.SetSql(StringTable.ains(1115439681));
        this.dataAccess.AddParameter(StringTable.ains(1115378653), code);
        DataTable table = null;
        // Reversals and the delete are queued only when Query returns zero or less.
        if (this.dataAccess.Query(StringTable.ains(1114678444), ref table, true) <= 0)
        {
            foreach (DataRow row in table.Rows)
            {
                str2 = ValueConverter.ToText(row[StringTable.ains(1115326819)]);
                num = ValueConverter.ToDecimal(row[StringTable.ains(1115378519)]);
                // Each amount is negated before it is reported to both the status and the balance
                // report. For example, a stored 250 is posted as -250.
                this.calculator.WriteStatusReport(str2, this.currencyCode, num * -1M, 0M, ref writer);
                this.calculator.WriteBalanceReport(str2, this.currencyCode, num * -1M, 0M, ref writer);
            }
            // The delete is queued after the loop, so the reversals come before it in the batch.
            writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115401695));
            writer.AddWhere(StringTable.ains(1115378521), StringTable.ains(1114673589), code, string.Empty);
            writer.EndCommand();
        }
    }

    /// <summary>
    /// Reads the document's ledger rows through the writer itself and queues a reversing posting
    /// for each one. What is posted depends on AppSettings.DocumentPostingMode.
    /// </summary>
    private void PostLedgerEntries(string code, ref RecordWriter3 writer)
    {
        DataTable table;
        string str2;
        string str3 = StringTable.ains(1115442522);
        table = null;
        writer.Begin(RecordWriter3.BatchAction.Select);
        writer.SetSql(str3);
        writer.SetValue(StringTable.ains(1114679816), code);
        // Rows are processed only when Run returns zero or less and a table came back.
        if (writer.Run(ref table) <= 0)
        {
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    str2 = ValueConverter.ToText(row[StringTable.ains(1114644440)]);
                    // In perpetual mode each row is undone in three steps: urd with the row's
                    // keys, then warehouse and stock quantity postings with negated quantities.
                    if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Perpetual)
                    {
                        this.balanceCalculator.urd(str2, code, ValueConverter.ToText(row[StringTable.ains(1115295113)]), ValueConverter.ToText(row[StringTable.ains(1114663214)]), ref writer);
                        this.balanceCalculator.PostWarehouseQuantity(ValueConverter.ToText(row[StringTable.ains(1115346733)]), ValueConverter.ToText(row[StringTable.ains(1115378684)]), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]) * -1M, ValueConverter.ToText(row[StringTable.ains(1114663655)]), ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]), ref writer);
                        this.balanceCalculator.PostStockQuantity(ValueConverter.ToText(row[StringTable.ains(1114663214)]), this.lastCode, ValueConverter.ToText(row[StringTable.ains(1114663403)]), -1M * ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]), ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]), ValueConverter.ToText(row[StringTable.ains(1114682231)]), false, ref writer);
                    }
                    else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Periodic)
                    {
                        decimal num = ValueConverter.ToDecimal(row[StringTable.ains(1114666594)]) - this.balanceCalculator.GetDeductionAmount(ValueConverter.ToDecimal(row[StringTable.ains(1114666594)]), ValueConverter.ToDecimal(row[StringTable.ains(1114887345)]), ValueConverter.ToText(row[StringTable.ains(1114773093)]));
                        string str4 = ValueConverter.ToText(row[StringTable.ains(1115378684)]);
                        this.balanceCalculator.urd(str4, str2, code, this.currencyBox.Text, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]), ValueConverter.ToText(row[StringTable.ains(1114663403)]), num, ValueConverter.ToDecimal(row[StringTable.ains(1114887407)]), ref writer);
                    }
                }
            }
            table = null;
        }
    }

    /// <summary>
    /// Adds one detailRows row for each component that configLoader returns for itemCode. Each row
    /// gets a current price and a generated key, and all are linked to parentKey.
    /// </summary>
    private void BuildDetailRows(string itemCode, string parentKey)
    {
        DataRow row;
        decimal quantity;
        int num2 = 1;
        foreach (DataRow current in this.configLoader.FetchRowsByCode(itemCode).Rows)
        {
            string unit;
            decimal rate;
            string str = ValueConverter.ToText(current[StringTable.ains(1114773296)]);
            unit = ValueConverter.ToText(current[StringTable.ains(1114663655)]);
            string str3 = this.accountLookup.EditValue.ToString();
            quantity = ValueConverter.ToDecimal(current[StringTable.ains(1114698715)]);
            decimal num5 = Convert.ToDecimal(this.netAmountEdit.EditValue);
            // The price comes from the same GetItemPrice call that RecalculateRows uses, with the
            // same account, tax and net amount inputs.
            rate = this.balanceCalculator.GetItemPrice(str, str3, unit, quantity, this.taxCombo.Text, num5);
            // The line total here is quantity times rate, without rounding and without a
            // percentage. RecalculateRows applies both later.
            decimal num6 = quantity * rate;
            // The key joins the currency text, the item code, the current tick count and a running
            // counter with the same separator. The counter keeps keys distinct when two components
            // are built within one tick; the second component ends in 2.
            string str4 = StringTable.ains(1114678098) + this.currencyBox.Text + StringTable.ains(1114678098) + itemCode + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + num2.ToString();
            row = this.detailRows.NewRow();
            row[StringTable.ains(1114663675)] = itemCode;
            row[StringTable.ains(1114769599)] = ValueConverter.ToText(current[StringTable.ains(1114769599)]);
            row[StringTable.ains(1114682231)] = ValueConverter.ToText(current[StringTable.ains(1115389434)]);
            // New rows get the status that the recalculation methods never overwrite.
            row[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
            row[StringTable.ains(1114679833)] = str4;
            // parentKey is stored in the column that LoadDetailRows fills from the database, so
            // built and loaded rows link to their parent the same way.
            row[StringTable.ains(1115390203)] = parentKey;
            row[StringTable.ains(1114773296)] = ValueConverter.ToText(current[StringTable.ains(1114773296)]);
            row[StringTable.ains(1114645252)] = ValueConverter.ToText(current[StringTable.ains(1114645252)]);
            row[StringTable.ains(1114698715)] = quantity;
            row[StringTable.ains(1114663655)] = unit;
            row[StringTable.ains(1114663786)] = rate;
            row[StringTable.ains(1114637804)] = num6;
            this.detailRows.Rows.Add(row);
            num2++;
        }
    }

    /// <summary>
    /// Saves the entry with messages on, between hiding the progress display and restoring
    /// activity. The message returned by SaveEntry is not used.
    /// </summary>
    private void RefreshDetails(object sender, EventArgs e)
    {
        ValueConverter.HideProgress();
        string message = string.Empty;
        this.SaveEntry(true, out message);
        ValueConverter.SetActivity();
    }

    private void NewDocument(object sender, EventArgs e)
    {
        // Starting a new document needs Add permission.
        if (!this.accessChecker.CheckPermission(StringTable.ains(1115440990), PermissionChecker.AccessLevel.Add, true, out this.ErrorDetail))
        {
            return;
        }
        // A document already in Edit or New mode must be finished first; a message is shown and
        // nothing changes.
        if ((this.editMode == ValueConverter.EditMode.Edit) || (this.editMode == ValueConverter.EditMode.New))
        {
            MessageBox.Show(string.Format(StringTable.ains(1114701672), this.searchBox.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        // editMode is set before ApplyModeButtons, so the buttons match New mode. LoadCode runs
        // last, after ResetFields has cleared the form.
        this.editMode = ValueConverter.EditMode.New;
        this.ResetFields();
        this.qty = ValueConverter.ViewMode.Normal;
        this.ApplyModeButtons();
        this.LoadCode();
    }

    private void OnDeleteDocumentClick(object sender, EventArgs e)
    {
        ValueConverter.HideProgress();
        // Passing true makes DeleteDocument ask for confirmation and show its messages.
        this.DeleteDocument(true);
        ValueConverter.SetActivity();
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        base.Close();
    }

    /// <summary>
    /// Adds amount to the balanceTable row for code, or creates that row when none exists.
    /// </summary>
    private void AddBalance(string code, decimal amount)
    {
        DataRow row;
        // The filter is built by placing code between two fixed strings. Only the first match is
        // updated.
        DataRow[] rowArray = this.balanceTable.Select(StringTable.ains(1115303012) + code + StringTable.ains(1114670149));
        if (rowArray.Length == 0)
        {
            row = this.balanceTable.NewRow();
            row[StringTable.ains(1115326819)] = code;
            row[StringTable.ains(1115302935)] = amount;
            this.balanceTable.Rows.Add(row);
        }
        else
        {
            // An existing balance grows by amount. For example, 100 plus 40 leaves 140.
            DataRow row2 = rowArray[0];
            decimal num = ValueConverter.ToDecimal(row2[StringTable.ains(1115302935)]);
            row2[StringTable.ains(1115302935)] = num + amount;
        }
    }

    /// <summary>
    /// Removes the selected grid line after confirmation, then updates balances, entries, numbering
    /// and totals.
    /// </summary>
    private void OnDeleteClick(object sender, EventArgs e)
    {
        int selectedRow = -1;
        string itemCode = string.Empty;
        string rowKey = string.Empty;
        string status = string.Empty;
        string balanceCode = string.Empty;
        decimal balance = 0M;
        string str6 = this.defaultUnit.Trim();
        // An empty selection or a null cell throws inside the try. The exception is caught and the
        // values stay empty, so the check below does nothing.
        try
        {
            selectedRow = this.gridView.GetSelectedRows()[0];
            itemCode = this.gridView.GetRowCellValue(selectedRow, StringTable.ains(1114663675)).ToString();
            rowKey = this.gridView.GetRowCellValue(selectedRow, StringTable.ains(1114679833)).ToString();
            this.gridView.GetRowCellValue(selectedRow, StringTable.ains(1114682231)).ToString();
            balanceCode = this.gridView.GetRowCellValue(selectedRow, StringTable.ains(1115303027)).ToString();
            status = this.gridView.GetRowCellValue(selectedRow, StringTable.ains(1114638846)).ToString();
            balance = Convert.ToDecimal(this.gridView.GetRowCellValue(selectedRow, StringTable.ains(1115303292)));
        }
        catch (Exception)
        {
        }
        if (!itemCode.Equals(string.Empty))
        {
            // A line of a saved document is blocked when CheckSavedLineDeletable returns 2; only a
            // message is shown.
            if (!this.defaultUnit.Trim().ToUpper().Equals(StringTable.ains(1114698587)) && (this.balanceCalculator.CheckSavedLineDeletable(str6, itemCode, rowKey, this.branchCode) == 2))
            {
                MessageBox.Show(string.Format(StringTable.ains(1115374050), itemCode), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (MessageBox.Show(string.Format(StringTable.ains(1114641592), itemCode), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // After the delete the following row moves into the same index, so SelectRow
                // selects the row that followed.
                this.gridView.DeleteRow(selectedRow);
                this.gridView.SelectRow(selectedRow);
                // Only lines that do not carry the new status have their balance amount added to
                // balanceTable under their balance code.
                if (!status.Equals(StringTable.ains(1114642196)))
                {
                    this.AddBalance(balanceCode, balance);
                }
                // The matching entryTable rows go too, so LoadPendingRows will offer those entries
                // again. Rows are then renumbered and the totals recalculated.
                UiHelper.RemoveRowsMatchingCode(this.entryTable, rowKey);
                ValueConverter.RenumberRows((DataTable) this.dataGrid.DataSource);
                this.RecalculateDocument();
            }
        }
    }

    /// <summary>
    /// Opens DetailForm for the selected line, with the entries not yet on the document and the
    /// line's amount.
    /// </summary>
    private void OnEditClick(object sender, EventArgs e)
    {
        int selectedRow = -1;
        string str2 = string.Empty;
        string str3 = string.Empty;
        string str4 = string.Empty;
        string str5 = string.Empty;
        string str6 = string.Empty;
        string parentKey = string.Empty;
        string str8 = string.Empty;
        parentKey = string.Empty;
        decimal num2 = 0M;
        decimal num3 = 0M;
        // A missing selection or a null cell is caught, and the values stay empty; an empty item
        // code then shows the first message.
        try
        {
            selectedRow = this.gridView.GetSelectedRows()[0];
            str2 = this.gridView.GetRowCellValue(selectedRow, StringTable.ains(1114663675)).ToString();
            str3 = this.gridView.GetRowCellValue(selectedRow, StringTable.ains(1114679833)).ToString();
            parentKey = this.gridView.GetRowCellValue(selectedRow, StringTable.ains(1115346733)).ToString();
            str5 = this.gridView.GetRowCellValue(selectedRow, StringTable.ains(1114663655)).ToString();
            str6 = this.gridView.GetRowCellValue(selectedRow, StringTable.ains(1114769599)).ToString();
            str4 = this.gridView.GetRowCellValue(selectedRow, StringTable.ains(1114638846)).ToString();
            num2 = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(selectedRow, StringTable.ains(1114698715)));
            decimal num4 = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(selectedRow, StringTable.ains(1114663786)));
            str8 = this.gridView.GetRowCellValue(selectedRow, StringTable.ains(1115303027)).ToString();
            this.balanceCalculator.GetUnitPriceInCurrency(str2, str5, this.taxCombo.Text, Convert.ToDecimal(this.netAmountEdit.EditValue));
            num3 = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(selectedRow, StringTable.ains(1115372093)));
        }
        catch (Exception)
        {
        }
        if (str2.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.ains(1115377273), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else if (str6.Equals(StringTable.ains(1114674954)))
        {
            MessageBox.Show(string.Format(StringTable.ains(1115377172), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else
        {
            // detailTable is refilled for the line's parent key before the dialog opens, leaving
            // out entries already in entryTable.
            this.LoadPendingRows(parentKey);
            // The amount given to the dialog is the value read from the grid times the quantity.
            // For example, 12.5 times 4 gives 50.
            decimal num = num3 * num2;
            // entryTable and detailTable are passed in, so the dialog works on the same tables the
            // form uses.
            DetailForm owner = new DetailForm(str2, str3, null, parentKey, this.defaultUnit, str8, num, this.branchCode, str4, this.entryTable, this.detailTable);
            owner.ShowDialog();
            // The status is reset only when the dialog reports changes.
            if (owner.HasChanges())
            {
                this.ResetStatusIfPending();
            }
        }
    }

    private void OnNoOpClick(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Updates editing options, the edit button, the picture, the caption and the status list when
    /// the grid selection changes.
    /// </summary>
    private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int selectedRow = -1;
        string str2 = string.Empty;
        string text = string.Empty;
        try
        {
            selectedRow = this.gridView.GetSelectedRows()[0];
            str2 = this.gridView.GetRowCellValue(selectedRow, StringTable.ains(1114663675)).ToString();
            text = this.gridView.GetRowCellValue(selectedRow, StringTable.ains(1114769599)).ToString();
            this.gridView.GetRowCellValue(selectedRow, StringTable.ains(1114682231)).ToString();
        }
        catch (Exception)
        {
        }
        // selectedRow stays -1 when nothing is selected, because the index lookup throws and is
        // caught. The column is editable only in that case.
        if (selectedRow < 0)
        {
            this.editableColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            this.editableColumn.OptionsColumn.AllowEdit = false;
        }
        // Changes made since the last recalculation are applied once here, and the flag is
        // cleared.
        if (this.hasChanged)
        {
            this.RecalculateDocument();
            this.hasChanged = false;
        }
        // Without an item code the edit button is disabled, and the method returns before the
        // picture and status list are loaded.
        if (str2.Equals(string.Empty))
        {
            this.editButton2.Enabled = false;
            return;
        }
        else if (text.Equals(StringTable.ains(1114675194)))
        {
            this.editButton2.Enabled = true;
        }
        else
        {
            this.editButton2.Enabled = false;
        }
        this.editableColumn.OptionsColumn.AllowEdit = false;
        // The picture, the caption and the status repository are loaded for the selected item.
        this.configLoader.LoadPictureAndCaption(str2, this.logoBox, this.detailLabel);
        this.allocationService.FillRepositoryByQuery(this.statusRepository, str2);
    }
}
