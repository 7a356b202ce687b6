/*
 * Recalculates prices, line totals and accrual columns in the item grid, deletes or abandons the
 * current document, and handles the form's toolbar and row commands. Both recalculation methods
 * walk every row of the DataTable bound to itemGrid, write derived columns inside
 * BeginEdit/EndEdit, mark rows as changed and then refresh totals. Deleting a stored document
 * queues reversals, removals and table deletes on one RecordWriter3 and runs them with a single
 * Execute call. Row delete and edit commands read the selected grid row; a deleted row's source
 * amount goes back into accrualTable and its allocation rows are dropped.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

public sealed partial class AccrualForm2 : XtraForm
{
    private void RecalculateAmounts()
    {
        // The grid's data source is cast directly, so it must be a DataTable or null; null ends
        // the method after the amount editor's enabled state has been updated.
        DataTable table = (DataTable)itemGrid.DataSource;
        string itemCode = string.Empty;
        string unitCode = string.Empty;
        decimal price = 0m;
        // Runs before the null check, so the amount editor follows the currency choice even when
        // the grid has no data.
        UpdateAmountEnabled();
        if (table == null)
        {
            return;
        }
        foreach (DataRow row in table.Rows)
        {
            row.BeginEdit();
            itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
            unitCode = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
            // The unit price is converted with the currency text and the amount editor's value;
            // Convert.ToDecimal turns a null EditValue into 0.
            price = amountCalculator.GetUnitPriceInCurrency(itemCode, unitCode, currencyCombo.Text, Convert.ToDecimal(amountEdit.EditValue));
            // Math.Round uses banker's rounding by default, so with 2 decimals 2.345 becomes 2.34
            // and 2.355 becomes 2.36.
            price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
            row[StringTable.ains(1114663786)] = price;
            // The percentage column is divided by 100 and applied to the price before multiplying
            // by the quantity column. For example, price 20, percentage 10 and quantity 3 give (20
            // - 10 / 100 * 20) * 3 = 54, which is then rounded.
            row[StringTable.ains(1114637804)] = Math.Round((price - ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]) / 100m * price) * ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), AppSettings.MoneyRoundingDecimals);
            // Rows added this session keep their state; any other recalculated row is marked as
            // changed, so later steps treat it as changed.
            if (!ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
            {
                row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            }
            row.EndEdit();
        }
        // Totals are refreshed only once, after every row has been rewritten.
        RecalculateTotals();
        // The handler is called directly with a null sender and null event args.
        HandleRecalcUnlessSuppressed(null, null);
    }

    private void UpdateAmountEnabled()
    {
        // The amount editor is enabled only when the selected currency differs from the local
        // currency.
        if (currencyCombo.Text.Equals(AppSettings.LocalCurrency))
        {
            amountEdit.Enabled = false;
            return;
        }
        amountEdit.Enabled = true;
    }

    private void RecalculateAccruals()
    {
        DataTable table = (DataTable)itemGrid.DataSource;
        string itemCode = string.Empty;
        decimal rate = 0m;
        string rateType = string.Empty;
        if (table == null)
        {
            return;
        }
        // The accrual uses the line total column that RecalculateAmounts writes, so each row's
        // accrual reflects whatever line total that method last stored.
        foreach (DataRow row in table.Rows)
        {
            row.BeginEdit();
            itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
            // The row's stored rate type is read first. The second branch below reuses it
            // unchanged, while the other branches replace it.
            rateType = ValueConverter.ToText(row[StringTable.ains(1114887174)]);
            // Accruals are computed only for one action value; any other action clears the rate,
            // accrual and rate-type columns to 0, 0 and empty.
            if (actionCombo.Text.Equals(StringTable.ains(1115022791)))
            {
                decimal lineTotal = ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
                decimal accrual = 0m;
                if (accountCode8.Equals(StringTable.ains(1114680445)))
                {
                    // ResolveItemRate returns both a per-item rate and its type through the out
                    // parameter.
                    rate = amountCalculator.ResolveItemRate(itemCode, out rateType);
                    accrual = amountCalculator.CalculateRateAmount(lineTotal, rate, rateType);
                }
                else if (accountCode8.Equals(StringTable.ains(1114674242)))
                {
                    // The creditLimit field supplies the rate, which is combined with the rate
                    // type already on the row.
                    rate = creditLimit;
                    accrual = amountCalculator.CalculateRateAmount(lineTotal, rate, rateType);
                }
                else if (accountCode8.Equals(StringTable.ains(1114674298)))
                {
                    string enteredType;
                    // Both the rate and its type are parsed from the text in socketEdit.
                    rate = amountCalculator.LookupRateFromText(socketEdit.Text, out enteredType);
                    rateType = enteredType;
                    accrual = amountCalculator.CalculateRateAmount(lineTotal, rate, rateType);
                }
                else
                {
                    // Any other accountCode8 value falls back to the application's default rate
                    // and rate type.
                    rate = AppSettings.DefaultLineRate;
                    rateType = AppSettings.DefaultLineRateType;
                    accrual = amountCalculator.CalculateRateAmount(lineTotal, rate, rateType);
                }
                row[StringTable.ains(1114760759)] = rate;
                row[StringTable.ains(1114833634)] = accrual;
                row[StringTable.ains(1114887174)] = rateType;
            }
            else
            {
                row[StringTable.ains(1114760759)] = 0;
                row[StringTable.ains(1114833634)] = 0;
                row[StringTable.ains(1114887174)] = string.Empty;
            }
            // The state marking runs for every row, including rows whose accrual values were just
            // cleared.
            if (!ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
            {
                row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            }
            row.EndEdit();
        }
        RecalculateTotals();
        HandleRecalcUnlessSuppressed(null, null);
    }

    /// <summary>
    /// Deletes the stored document (a new one only gives back its number); an existing document
    /// needs edit permission, and confirm asks the user
    /// first, where answering No leaves everything unchanged.
    /// </summary>
    private void DeleteDocument(bool confirm)
    {
        // Only Edit and Modified modes need edit permission; Add mode skips the check because
        // nothing has been stored yet.
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Modified)
        {
            if (!permissionChecker.CheckPermission(StringTable.ains(1115474719), PermissionChecker.AccessLevel.Edit, true, out StatusMessage))
            {
                return;
            }
        }
        string message = string.Empty;
        // The loaded document number keys every database command, while the trimmed on-screen
        // number is used only in messages and for the cache write.
        string documentId = loadedDocumentNumber;
        string documentNo = docNoEdit.Text.Trim();
        ValueConverter.SetProgress(0);
        if (confirm)
        {
            // The confirmation text is built only for Add, Edit and Modified modes; in any other
            // mode the message stays empty.
            if (editMode == ValueConverter.EditMode.Add)
            {
                message = string.Format(StringTable.ains(1115369465), documentNo);
            }
            else if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Modified)
            {
                message = string.Format(StringTable.ains(1114827241), documentNo);
            }
            if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }
        // In Add mode nothing is written to the database. The on-screen number goes to cacheStore
        // unless it equals one fixed constant, and the form returns to View mode.
        if (editMode == ValueConverter.EditMode.Add)
        {
            ValueConverter.SetProgress(50);
            if (docNoEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
            {
                cacheStore.WriteValue(documentNo);
            }
            editMode = ValueConverter.EditMode.View;
            ApplyModeState();
            ValueConverter.SetProgress(100);
            return;
        }
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Modified)
        {
            string error = string.Empty;
            // All steps below are queued on one writer and run together by the single Execute
            // call.
            RecordWriter3 writer = new RecordWriter3();
            writer.Reset();
            ledgerPoster.WriteHeader(documentId, ref writer);
            ReverseLedgerEntries(documentId, ref writer);
            ValueConverter.SetProgress(30);
            // Source lines are queued only in Detailed posting mode.
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Detailed)
            {
                AddSourceLines(documentId, ref writer);
            }
            amountCalculator.RemovePaymentEntries(documentId, companyCode, ref writer);
            amountCalculator.uri(documentId, companyCode, StringTable.ains(1114675194), ref writer);
            FillDetailRows(documentId, ref writer);
            ValueConverter.SetProgress(60);
            // Deletes from the targets held in cleanupQuery and auditUser are queued after the
            // related entries, each filtered on the document id.
            writer.Begin(RecordWriter3.BatchAction.Delete, cleanupQuery);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), documentId, string.Empty);
            writer.EndCommand();
            ValueConverter.SetProgress(80);
            writer.Begin(RecordWriter3.BatchAction.Delete, auditUser);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), documentId, string.Empty);
            writer.EndCommand();
            // Execute returns 0 on success; any other value falls through to the error report, and
            // the form keeps its current mode.
            int result = writer.Execute(out error);
            if (result == 0)
            {
                // The audit record is skipped while reloadRequested is set.
                if (!reloadRequested)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Update, string.Empty, StringTable.ains(1115476688), string.Empty, documentId, NoOpHelper.AuditSource.Document, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, StatusMessage);
                }
                RefreshOpenReports();
                // The document number is cached only after a successful delete, using the same
                // constant check as the Add branch.
                if (docNoEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
                {
                    cacheStore.WriteValue(documentNo);
                }
                editMode = ValueConverter.EditMode.View;
                ApplyModeState();
                ValueConverter.SetProgress(100);
                return;
            }
            message = string.Format(StringTable.ains(1115244322), documentNo);
            ErrorReporter.Show(message, error);
        }
    }

    private void FillDetailRows(string documentId, ref RecordWriter3 writer)
    {
        string query = StringTable.ains(1115476721);
        DataTable details = null;
        // The detail query runs through the same writer in Query mode, with the document id as its
        // parameter.
        writer.Begin(RecordWriter3.BatchAction.Query);
        writer.SetSql(query);
        writer.SetValue(StringTable.ains(1114679816), documentId);
        // A positive result from Run, or a null table, ends the method with nothing queued.
        if (writer.Run(ref details) > 0)
        {
            return;
        }
        if (details == null)
        {
            return;
        }
        foreach (DataRow row in details.Rows)
        {
            // Each detail row is queued according to the posting mode: Detailed queues urd and a
            // stock-quantity posting, Summary queues urg, and any other mode queues nothing.
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Detailed)
            {
                amountCalculator.urd(ValueConverter.ToText(row[StringTable.ains(1114644440)]), documentId, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ref writer);
                // The stock posting receives the row's values together with initialCountText and a
                // false flag.
                amountCalculator.PostStockQuantity(ValueConverter.ToText(row[StringTable.ains(1114663214)]), initialCountText, ValueConverter.ToText(row[StringTable.ains(1114663403)]), ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]), ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]), ValueConverter.ToText(row[StringTable.ains(1114682231)]), false, ref writer);
            }
            else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Summary)
            {
                amountCalculator.urg(ValueConverter.ToText(row[StringTable.ains(1114644440)]), ValueConverter.ToText(row[StringTable.ains(1114684745)]), ValueConverter.ToText(row[StringTable.ains(1115378684)]), ValueConverter.ToText(row[StringTable.ains(1115140411)]), ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]), ValueConverter.ToText(row[StringTable.ains(1114663403)]), ref writer);
            }
        }
    }

    private void ExportPending(object sender, EventArgs e)
    {
        ValueConverter.HideProgress();
        string message = string.Empty;
        // The message returned by TrySave is not used here.
        TrySave(true, out message);
        ValueConverter.SetActivity();
    }

    private void StartNewRecord(object sender, EventArgs e)
    {
        if (!permissionChecker.CheckPermission(StringTable.ains(1115474719), PermissionChecker.AccessLevel.Add, true, out StatusMessage))
        {
            return;
        }
        // A document already in Edit or Add mode blocks a new record and shows its number;
        // Modified mode is not blocked.
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Add)
        {
            MessageBox.Show(string.Format(StringTable.ains(1114701672), docNoEdit.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        // Both modes are set before ResetForm and ApplyModeState run.
        editMode = ValueConverter.EditMode.Add;
        viewMode = ValueConverter.ViewMode.Normal;
        ResetForm();
        ApplyModeState();
        ResetAccountText();
    }

    private void OnDeleteDocumentClick(object sender, EventArgs e)
    {
        ValueConverter.HideProgress();
        // Passing true makes DeleteDocument ask the user before doing anything.
        DeleteDocument(true);
        ValueConverter.SetActivity();
    }

    private void CloseClick(object sender, EventArgs e)
    {
        Close();
    }

    private void PlaceholderClick(object sender, EventArgs e)
    {
    }

    private void DeleteClick(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string lineId = string.Empty;
        string sourceCode = string.Empty;
        decimal sourceAmount = 0m;
        string rowState = string.Empty;
        // Any exception while reading the selection is swallowed. With no selected row, itemCode
        // stays empty and the method returns. If a later cell read fails, the values read so far
        // are kept and the rest stay at their defaults.
        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            itemCode = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            lineId = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
            sourceCode = gridView.GetRowCellValue(rowHandle, StringTable.ains(1115303027)).ToString();
            sourceAmount = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1115302952)));
            rowState = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            return;
        }
        if (MessageBox.Show(string.Format(StringTable.ains(1114641592), itemCode), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            gridView.DeleteRow(rowHandle);
            // The same handle is selected again after the delete.
            gridView.SelectRow(rowHandle);
            // Only rows not carrying the added-row state return their source amount to
            // accrualTable.
            if (rowState != StringTable.ains(1114642196))
            {
                AddAccrual(sourceCode, sourceAmount);
            }
            // Allocation rows tied to the deleted line id are removed, then the remaining rows are
            // renumbered before totals are refreshed.
            UiHelper.RemoveRowsMatchingCode(allocationTable, lineId);
            ValueConverter.RenumberRows((DataTable)itemGrid.DataSource);
            RecalculateTotals();
        }
    }

    private void AddAccrual(string sourceCode, decimal amount)
    {
        // Single quotes are doubled so that the code can be embedded in the DataTable.Select
        // filter literal.
        DataRow[] matches = accrualTable.Select(StringTable.ains(1115303012) + sourceCode.Replace("'", "''") + StringTable.ains(1114670149));
        // With no match a new row is added holding the amount. Otherwise only the first match is
        // updated, for example 40 plus 15 becomes 55.
        if (matches.Length == 0)
        {
            DataRow newRow = accrualTable.NewRow();
            newRow[StringTable.ains(1115326819)] = sourceCode;
            newRow[StringTable.ains(1115302935)] = amount;
            accrualTable.Rows.Add(newRow);
            return;
        }
        DataRow existing = matches[0];
        decimal current = ValueConverter.ToDecimal(existing[StringTable.ains(1115302935)]);
        existing[StringTable.ains(1115302935)] = current + amount;
    }

    private void EditClick(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string lineKind = string.Empty;
        string rowState = string.Empty;
        string lineId = string.Empty;
        string rateType = string.Empty;
        string sourceCode = string.Empty;
        decimal quantity = 0m;
        decimal unitAmount = 0m;
        // Values are read in the same tolerant way as in DeleteClick, so a failed read leaves the
        // remaining values at their defaults.
        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            itemCode = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            lineId = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
            rateType = gridView.GetRowCellValue(rowHandle, StringTable.ains(1115346733)).ToString();
            gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663655)).ToString();
            lineKind = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114769599)).ToString();
            quantity = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114698715)));
            rowState = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114638846)).ToString();
            sourceCode = gridView.GetRowCellValue(rowHandle, StringTable.ains(1115303027)).ToString();
            unitAmount = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1115372093)));
        }
        catch (Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.ains(1115377273), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // One line kind cannot be opened for editing and only produces a message.
        if (lineKind.Equals(StringTable.ains(1114674954)))
        {
            MessageBox.Show(string.Format(StringTable.ains(1115377172), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // The detail form receives the unit amount times the quantity, for example 12.5 * 4 = 50.
        decimal totalAmount = unitAmount * quantity;
        // The allocation and detail tables are passed to the dialog along with the row's
        // identifiers.
        DetailForm detailForm = new DetailForm(itemCode, lineId, null, rateType, loadedDocumentNumber, sourceCode, totalAmount, companyCode, rowState, allocationTable, detailTable);
        detailForm.afxd(itemCountCombo.Text);
        detailForm.ShowDialog();
        // The form returns to edit mode only if the modal dialog reports changes.
        if (detailForm.HasChanges())
        {
            ReturnToEditMode();
        }
    }

    private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string lineKind = string.Empty;
        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            itemCode = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            lineKind = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114769599)).ToString();
        }
        catch (Exception)
        {
        }
        // The code column can be edited only when no row is selected, meaning the handle stays at
        // -1.
        if (rowHandle < 0)
        {
            codeColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            codeColumn.OptionsColumn.AllowEdit = false;
        }
        // Pending changes trigger one totals refresh, and the flag is then cleared.
        if (hasPendingChanges)
        {
            RecalculateTotals();
            hasPendingChanges = false;
        }
        // With no item code the clear button is disabled and the picture and status lookups are
        // skipped.
        if (itemCode.Equals(string.Empty))
        {
            clearButton.Enabled = false;
            return;
        }
        // The clear button is enabled only for one line kind.
        if (lineKind.Equals(StringTable.ains(1114675194)))
        {
            clearButton.Enabled = true;
        }
        else
        {
            clearButton.Enabled = false;
        }
        codeColumn.OptionsColumn.AllowEdit = false;
        // The item's picture and caption are loaded, and the status repository is filled for the
        // selected item.
        lookupService.LoadPictureAndCaption(itemCode, logoEdit, creditLabel);
        dataService.FillRepositoryByQuery(statusRepository, itemCode);
    }
}
