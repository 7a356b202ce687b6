/*
 * Runs the form's document and line commands: deleting a saved document, opening, editing and
 * removing grid lines, and keeping the line button and column editability in step with the
 * selected row. Deleting a loaded document queues its steps into one RecordWriter3 batch and
 * commits them with a single Execute. The steps are header, ledger table in Average mode, a
 * priceCalculator step, detail entries, record totals and two keyed deletes. A nonzero result
 * leaves editMode unchanged and shows the error text. DeleteDocument and OnDeleteClicked first
 * read a remaining quantity for documentNumber and refuse when it is above zero, while
 * OnEditLineClicked passes it on as a flag. The methods share editMode, currentMode, approverId,
 * documentNumber and the in-memory detailTable and bonusTable, and ApplyModeButtons follows each
 * mode change.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using System.Data;


public sealed partial class DateFilterForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Deletes the document. When up is true the user confirms first. Insert mode only stores the
    /// code and switches to View; Edit and Delete (loaded) reverse the postings and delete the document in one writer batch and commit
    /// them with a single call.
    /// </summary>
    private void DeleteDocument(bool up)
    {
        // writer is created only on the Edit/Delete path; the helper methods below receive it by
        // ref and append their steps to it, so the whole delete is committed by the one Execute
        // further down.
        RecordWriter3 writer;
        string documentId;
        string message = string.Empty;
        string code;


        if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.Delete)
        {
            // Edit and Delete (loaded) need edit rights; the check is chosen by document type, and a refusal
            // returns before anything is read or written.
            if (this.currentMode.Equals(DocumentTypes.DateFilterA) || this.currentMode.Equals(DocumentTypes.DateFilterB))
            {
                // The out argument fills the approverId field, which the audit entry later passes
                // on; a currentMode outside the four listed types skips the permission check
                // altogether.
                if (!permissionChecker.CheckPermission(StringTable.ains(1115425490), PermissionChecker.AccessLevel.Edit, true, out approverId))
                    return;
            }
            else if (this.currentMode.Equals(DocumentTypes.DateFilterDetailA) || this.currentMode.Equals(DocumentTypes.DateFilterDetailB))
            {
                if (!permissionChecker.CheckPermission(StringTable.ains(1115525633), PermissionChecker.AccessLevel.Edit, true, out approverId))
                    return;
            }

            System.Data.DataTable remainTable;

            decimal remain = 0;

            // When the query returns a table only its first row is read; a null table leaves
            // remain at 0 and the delete goes ahead. Any value above zero, e.g. 1.5, stops the
            // delete with a notice before the confirmation prompt or any write.
            remainTable = this.dataService.SelectWhere(StringTable.ains(1114743747)
                            , StringTable.ains(1114679816)
                            , (object)this.documentNumber);

            if (remainTable != null)
                remain = ValueConverter.ToDecimal(remainTable.Rows[0][StringTable.ains(1115528848)]);

            if (remain > 0)
            {
                message = StringTable.ains(1115468858);
                System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
        }


        // documentId keys every batch step below, while code is used in the messages and for
        // codeTracker; both are trimmed copies taken once here.
        documentId = this.documentNumber.Trim();
        code = this.codeEdit.Text.Trim();
        ValueConverter.SetProgress(0);
        // Passing false skips the Yes/No prompt and goes straight to the mode-specific work.
        if (up == true)
        {
            if (this.editMode == ValueConverter.EditMode.New)
            {
                message = string.Format(StringTable.ains(1115369465), code);
            }
            else if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.Delete)
            {
                message = string.Format(StringTable.ains(1114827241), code);
            }

            // Answering No returns before any write. In New, Edit and Delete a message is always
            // set, so the box is never empty in those modes.
            if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
        }


        // New mode builds no batch: the code is recorded in codeTracker unless its trimmed
        // upper-case form equals a fixed StringTable value, and the form returns to View.
        if (this.editMode == ValueConverter.EditMode.New)
        {
            ValueConverter.SetProgress(50);
            if (this.codeEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
                this.codeTracker.WriteValue(code);
            this.editMode = ValueConverter.EditMode.View;
            this.ApplyModeButtons();

            ValueConverter.SetProgress(100);
        }
        else if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.Delete)
        {
            writer = new RecordWriter3();
            string error = string.Empty;
            ValueConverter.SetProgress(30);
            writer.Reset();
            // Order of the queued steps: header, ledger table in Average posting mode only, the
            // priceCalculator step, detail entries, record totals, then the two keyed deletes.
            this.journalPoster.WriteHeader(documentId, ref writer);

            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Average)
                this.WriteLedgerTable(documentId, ref writer);

            this.priceCalculator.uri(documentId, this.currentMode, StringTable.ains(1114675194), ref writer);

            ValueConverter.SetProgress(50);

            // Detail entries are posted only for types DateFilterDetailA and DateFilterDetailB. Record totals are posted for
            // every type.
            if (this.currentMode.Equals(DocumentTypes.DateFilterDetailA) || this.currentMode.Equals(DocumentTypes.DateFilterDetailB))
                this.PostDetailEntries(documentId, ref writer);

            this.PostRecordTotals(documentId, ref writer);

            ValueConverter.SetProgress(60);
            // Each of these Where blocks limits its batch step to rows whose key equals
            // documentId. The block for postingGroup comes before the block for reportName.
            writer.Begin(RecordWriter3.BatchAction.Where, this.postingGroup);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), (object)documentId, string.Empty);
            writer.EndCommand();
            ValueConverter.SetProgress(80);

            writer.Begin(RecordWriter3.BatchAction.Where, this.reportName);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), (object)documentId, string.Empty);
            writer.EndCommand();

            // A result of 0 is treated as success; any other value takes the else branch, which
            // shows code and the error text and leaves editMode as it was, so the command can be
            // run again.
            int result = writer.Execute(out error);
            writer = null;

            if (result == 0)
            {
                // The audit entry is written only when suppressRefresh is false.
                if (this.suppressRefresh == false)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Transfer, this.currentMode, StringTable.ains(1115529133), string.Empty, documentId, NoOpHelper.AuditSource.Update, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(),
                                    AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, approverId);
                }

                // Only after a successful commit are open child forms refreshed, the code recorded
                // under the same rule as in New mode, fallbackNumber written back and the form
                // returned to View.
                this.RefreshOpenChildForms();

                if (this.codeEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
                    this.codeTracker.WriteValue(code);
                this.fallbackNumberSource.WriteValue(this.fallbackNumber);

                this.editMode = ValueConverter.EditMode.View;
                this.ApplyModeButtons();

                ValueConverter.SetProgress(100);
            }
            else
            {
                message = string.Format(StringTable.ains(1115244322), code);
                ErrorReporter.Show(message, error);
            }
        }
    }

    /// <summary>
    /// Queues per-row stock steps for the document's detail lines plus one keyed delete per line.
    /// The rows are read through the same writer with Run; a positive return ends the method before
    /// any step is queued.
    /// </summary>
    private void PostDetailEntries(string documentId, ref RecordWriter3 writer)
    {
        string code = string.Empty;
        string procedure = StringTable.ains(1115528267);
        string unitId;
        System.Data.DataTable table = null;

        writer.Begin(RecordWriter3.BatchAction.Query);
        writer.SetSql(procedure);
        writer.SetValue(StringTable.ains(1114679816), (object)documentId);

        if (writer.Run(ref table) > 0)
            return;

        // code is reassigned on every pass, so the Where block at the end of the loop always keys
        // on the current row's trans value.
        foreach (System.Data.DataRow dataRow in table.Rows)
        {
            code = ValueConverter.ToText(dataRow[StringTable.ains(1114679833)]);
            string serial = ValueConverter.ToText(dataRow[StringTable.ains(1115389434)]);
            ValueConverter.ToText(dataRow[StringTable.ains(1114769599)]);
            string stockId = ValueConverter.ToText(dataRow[StringTable.ains(1114773296)]);
            unitId = ValueConverter.ToText(dataRow[StringTable.ains(1114663655)]);
            ValueConverter.ToDecimal(dataRow[StringTable.ains(1114959212)]);
            decimal cost = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114959212)]);

            // Average mode posts the row's stock at its cost with a quantity that is the product
            // of two columns, e.g. 3 and 12 give 36; Lot mode passes the same product with further
            // row values. Any other posting mode queues no stock step, but the delete below still
            // runs.
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Average)
            {
                this.priceCalculator.PostStockAtCost(stockId, this.savedWarehouseCode, unitId, ValueConverter.ToDecimal(dataRow[StringTable.ains(1114698715)]) * ValueConverter.ToDecimal(dataRow[StringTable.ains(1115389417)]),
                    cost, serial, true, ref writer);
                this.priceCalculator.urd(code, documentId, ValueConverter.ToText(dataRow[StringTable.ains(1114773296)]), ref writer);
            }
            else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Lot)
                this.priceCalculator.urd(code, documentId, this.savedWarehouseCode, ValueConverter.ToText(dataRow[StringTable.ains(1115002902)]),
                    ValueConverter.ToDecimal(dataRow[StringTable.ains(1114698715)]) * ValueConverter.ToDecimal(dataRow[StringTable.ains(1115389417)]), unitId,
                    ValueConverter.ToDecimal(dataRow[StringTable.ains(1115288874)]), ref writer);

            // One Where block per row, so a document with five detail rows adds five blocks to the
            // batch.
            writer.Begin(RecordWriter3.BatchAction.Where, StringTable.ains(1115389337));
            writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), (object)code, string.Empty);
            writer.EndCommand();
        }
    }

    /// <summary>
    /// Same per-row steps as PostDetailEntries, but the rows come from a dataService query filtered
    /// by both documentId and customer, and the Average-mode priceCalculator call takes a different
    /// row column as its third argument.
    /// </summary>
    private void PostSourceRows(string documentId, string customer, ref RecordWriter3 writer)
    {
        string code = string.Empty;
        this.dataService.SetSql(StringTable.ains(1115528338));
        this.dataService.AddParameter(StringTable.ains(1114698231), (object)documentId);
        this.dataService.AddParameter(StringTable.ains(1115388664), (object)customer);

        string unitId;
        System.Data.DataTable table = null;

        // A positive Query result returns before the loop, so no step is queued.
        if (this.dataService.Query(StringTable.ains(1114678444), ref table, true) > 0)
            return;

        foreach (System.Data.DataRow dataRow in table.Rows)
        {
            code = ValueConverter.ToText(dataRow[StringTable.ains(1114679833)]);
            string serial = ValueConverter.ToText(dataRow[StringTable.ains(1115389434)]);
            ValueConverter.ToText(dataRow[StringTable.ains(1114769599)]);
            string stockId = ValueConverter.ToText(dataRow[StringTable.ains(1114773296)]);
            unitId = ValueConverter.ToText(dataRow[StringTable.ains(1114663655)]);
            decimal cost = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114959212)]);

            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Average)
            {
                this.priceCalculator.PostStockAtCost(stockId, this.savedWarehouseCode, unitId, ValueConverter.ToDecimal(dataRow[StringTable.ains(1114698715)]) * ValueConverter.ToDecimal(dataRow[StringTable.ains(1115389417)]),
                    cost, serial, true, ref writer);
                this.priceCalculator.urd(code, documentId, ValueConverter.ToText(dataRow[StringTable.ains(1115002902)]), ref writer);
            }
            else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Lot)
                this.priceCalculator.urd(code, documentId, this.savedWarehouseCode, ValueConverter.ToText(dataRow[StringTable.ains(1115002902)]),
                    ValueConverter.ToDecimal(dataRow[StringTable.ains(1114698715)]) * ValueConverter.ToDecimal(dataRow[StringTable.ains(1115389417)]), unitId,
                    ValueConverter.ToDecimal(dataRow[StringTable.ains(1115288874)]), ref writer);

            writer.Begin(RecordWriter3.BatchAction.Where, StringTable.ains(1115389337));
            writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), (object)code, string.Empty);
            writer.EndCommand();
        }
    }

    /// <summary>
    /// Queues one ChangeStockQuantity step per row of the totals query for documentId, passing
    /// three text columns, two decimal columns and a fixed 0m as the last value.
    /// </summary>
    private void PostRecordTotals(string documentId, ref RecordWriter3 writer)
    {
        System.Data.DataTable table;
        string procedure = StringTable.ains(1115528647);
        table = null;

        writer.Begin(RecordWriter3.BatchAction.Query);
        writer.SetSql(procedure);
        writer.SetValue(StringTable.ains(1114679816), (object)documentId);

        // A positive Run result returns before the loop, leaving the rest of the batch unchanged.
        if (writer.Run(ref table) > 0)
            return;

        foreach (System.Data.DataRow dataRow in table.Rows)
        {
            this.priceCalculator.ChangeStockQuantity(ValueConverter.ToText(dataRow[StringTable.ains(1115374021)]), ValueConverter.ToText(dataRow[StringTable.ains(1115097335)]),
                ValueConverter.ToText(dataRow[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(dataRow[StringTable.ains(1115374067)]),
                ValueConverter.ToDecimal(dataRow[StringTable.ains(1114679962)]), 0m, ref writer);
        }
    }

    /// <summary>
    /// Copies the source rows into detailTable. lineNo starts at 1 and grows by one, so each row gets a
    /// different trans key.
    /// </summary>
    private void LoadLines(string documentId, string customer)
    {
        System.Data.DataRow newRow;

        int lineNo = 1;

        // Rows are appended to detailTable without removing the ones already in it.
        foreach (System.Data.DataRow source in this.itemLookup.FetchRowsByCode(documentId).Rows)
        {
            string unitId;
            decimal qty, unitCost;
            string productId = ValueConverter.ToText(source[StringTable.ains(1114700248)]);
            string stockId = ValueConverter.ToText(source[StringTable.ains(1114773296)]);
            unitId = ValueConverter.ToText(source[StringTable.ains(1114663655)]);
            this.itemLookUpEdit.EditValue.ToString();
            qty = ValueConverter.ToDecimal(source[StringTable.ains(1114698715)]);
            Convert.ToDecimal(this.rateEdit2.EditValue);
            unitCost = ValueConverter.ToDecimal(source[StringTable.ains(1114663786)]);
            // amount is the line value, e.g. qty 2 and unitCost 7.50 give 15.00, stored in its own
            // column of the new row.
            decimal amount = qty * unitCost;

            // The trans key joins extraInfoEdit text, the document id, the current tick count and the line
            // number with the same separator. Two loads of the same document therefore give
            // different keys.
            string trans = StringTable.ains(1114678098) + this.extraInfoEdit.Text + StringTable.ains(1114678098) + documentId + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + lineNo.ToString();
            // Asks priceCalculator for the factor of stockId and unitId, starting from 1m.
            decimal factor = this.priceCalculator.GetQuantityInBaseUnits(stockId, unitId, 1m);

            newRow = this.detailTable.NewRow();

            newRow[StringTable.ains(1114663675)] = documentId;
            newRow[StringTable.ains(1114769599)] = ValueConverter.ToText(source[StringTable.ains(1114769599)]);
            // Both columns get the same fixed StringTable value on every new line.
            newRow[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
            newRow[StringTable.ains(1115525084)] = StringTable.ains(1114642196);
            newRow[StringTable.ains(1114682231)] = ValueConverter.ToText(source[StringTable.ains(1115389434)]);
            newRow[StringTable.ains(1114679833)] = trans;
            // customer comes only from the argument and is written unchanged into every line.
            newRow[StringTable.ains(1115390203)] = customer;
            newRow[StringTable.ains(1114773296)] = ValueConverter.ToText(source[StringTable.ains(1114773296)]);
            newRow[StringTable.ains(1114645252)] = ValueConverter.ToText(source[StringTable.ains(1114645252)]);
            newRow[StringTable.ains(1114698715)] = qty;
            newRow[StringTable.ains(1114663655)] = unitId;
            newRow[StringTable.ains(1114663786)] = unitCost;
            newRow[StringTable.ains(1114637804)] = amount;
            newRow[StringTable.ains(1114700248)] = productId;
            // OnOpenLineClicked later reads this same column back into its unitCost and multiplies
            // it by the line quantity.
            newRow[StringTable.ains(1115372093)] = factor;

            this.detailTable.Rows.Add(newRow);
            lineNo += 1;
        }
    }

    /// <summary>
    /// Wraps StartEditingWithDefault between HideProgress and SetActivity, the same bracket
    /// OnDeleteDocumentClick puts around DeleteDocument.
    /// </summary>
    private void RefreshAll(object sender, EventArgs e)
    {
        ValueConverter.HideProgress();
        this.StartEditingWithDefault();
        ValueConverter.SetActivity();
    }

    /// <summary>
    /// Starts a new document. It checks Add rights rather than Edit rights, storing the approver in
    /// approverId, and refuses while the form is already in Edit or New mode, so ClearForm never
    /// wipes entries that are still being worked on.
    /// </summary>
    private void OnEditClicked(object sender, EventArgs e)
    {
        if (this.currentMode.Equals(DocumentTypes.DateFilterA) || this.currentMode.Equals(DocumentTypes.DateFilterB))
        {
            if (!this.permissionChecker.CheckPermission(StringTable.ains(1115425490), PermissionChecker.AccessLevel.Add, true, out this.approverId))
                return;
        }
        else if (this.currentMode.Equals(DocumentTypes.DateFilterDetailA) || this.currentMode.Equals(DocumentTypes.DateFilterDetailB))
        {
            if (!this.permissionChecker.CheckPermission(StringTable.ains(1115525633), PermissionChecker.AccessLevel.Add, true, out this.approverId))
                return;
        }

        if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.New)
        {
            MessageBox.Show(string.Format(StringTable.ains(1114701672), this.codeEdit.EditValue), AppInfo.Title
                            , MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        this.editMode = ValueConverter.EditMode.New;
        this.ClearForm();
        this.ApplyModeButtons();
        this.ResetNumber();
        this.codeEdit.Focus();
    }

    private void OnDeleteDocumentClick(object sender, EventArgs e)
    {
        ValueConverter.HideProgress();
        this.DeleteDocument(true);
        ValueConverter.SetActivity();
    }

    private void OnCloseClicked(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Removes one grid line after checks. The reads are wrapped in a catch-all: with no selected
    /// row, GetSelectedRows()[0] throws, itemCode stays empty and the notice below is shown.
    /// </summary>
    private void OnDeleteClicked(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string transKey = string.Empty;
        string statusFlag = string.Empty;

        this.documentNumber.Trim();
        decimal remain = 0;

        try
        {
            rowHandle = this.gridView.GetSelectedRows()[0];
            itemCode = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            transKey = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
            statusFlag = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114682231)).ToString();

            remain = Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1115434656)));
        }
        catch (Exception)
        {
        }

        // An empty itemCode covers both an empty selection and a row whose first cell could not be
        // read.
        if (itemCode.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.ains(1115376649)), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }

        // The remain read from the grid cell is replaced by the database value whenever this query
        // returns a table, so the grid value counts only when it returns null.
        System.Data.DataTable remainTable = this.dataService.SelectWhere(StringTable.ains(1114743747)
                            , StringTable.ains(1114679816)
                            , (object)this.documentNumber);

        if (remainTable != null)
            remain = ValueConverter.ToDecimal(remainTable.Rows[0][StringTable.ains(1115528848)]);

        if (remain > 0)
        {
            MessageBox.Show(StringTable.ains(1115468858), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }

        // Nothing is removed before the user answers Yes; No leaves the grid, bonusTable and
        // detailTable as they were.
        if (MessageBox.Show(string.Format(StringTable.ains(1114641592), itemCode), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // SelectRow is given the deleted row's handle, selecting whatever row now holds that
            // handle.
            this.gridView.DeleteRow(rowHandle);
            this.gridView.SelectRow(rowHandle);

            // Rows with that status flag also update bonusTable and detailTable by trans key, but only
            // for types DateFilterDetailA and DateFilterDetailB. Rows with any other flag remove their matching bonus rows.
            if (statusFlag.Equals(StringTable.ains(1114674298)))
            {
                if (this.currentMode.Equals(DocumentTypes.DateFilterDetailA) || this.currentMode.Equals(DocumentTypes.DateFilterDetailB))
                {
                    UiHelper.ApplyConfirmedRows(this.bonusTable, this.detailTable, transKey);
                    UiHelper.RemoveMatchingRows(this.detailTable, transKey);
                }
            }
            else
            {
                UiHelper.RemoveRowsMatchingCode(this.bonusTable, transKey);
            }

            // Renumbering and RecalculateTotals run only after a confirmed delete, so line numbers
            // and totals follow the rows that remain.
            ValueConverter.RenumberRows((System.Data.DataTable)this.gridControl.DataSource);
            this.RecalculateTotals();
        }
    }

    /// <summary>
    /// Opens DetailForm modally for the selected line, passing the form's bonusTable and
    /// pendingCopyTable. A failed read leaves itemCode empty and shows a notice; a line whose stock
    /// name equals a fixed StringTable value is refused with another notice.
    /// </summary>
    private void OnOpenLineClicked(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string stockName = string.Empty;
        string unitName = string.Empty;
        string transKey = string.Empty;

        decimal qty = 0;
        decimal unitCost = 0;
        this.codeEdit.Text.Trim();

        try
        {
            rowHandle = this.gridView.GetSelectedRows()[0];
            itemCode = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            transKey = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
            this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663655)).ToString();
            stockName = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114769599)).ToString();
            qty = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114698715)));
            unitName = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114638846)).ToString();
            // Empty quantity and amount cells read as 0, so the row's state is still read.
            unitCost = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1115372093)));
        }
        catch (Exception)
        {
        }

        if (itemCode.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.ains(1115377273)), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }

        if (stockName.Equals(StringTable.ains(1114674954)))
        {
            MessageBox.Show(string.Format(StringTable.ains(1115377172)), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }

        // net multiplies the value read into unitCost by qty, e.g. 12 and 5 give 60, and is passed
        // to DetailForm as its fifth argument.
        decimal net = unitCost * qty;

        DetailForm detailForm = new DetailForm(itemCode, transKey, null, this.documentNumber, net, this.currentMode, unitName, this.bonusTable, this.pendingCopyTable);

        detailForm.afxd(this.statusFilterComboBox.Text);

        detailForm.ShowDialog();

        // The mode is reset only when the dialog reports a change through HasChanges.
        if (detailForm.HasChanges())
        {
            this.ResetModeAfterSave();
        }
    }

    /// <summary>
    /// Opens ItemEntryForm2 for the selected line and writes the total it returns back into the
    /// price cell. It needs only View access, and a remaining balance does not block it: hasRemain
    /// is handed to the dialog instead.
    /// </summary>
    private void OnEditLineClicked(object sender, EventArgs e)
    {
        if (!permissionChecker.HasAccess(StringTable.ains(1115524334), PermissionChecker.AccessLevel.View, true))
            return;


        int rowHandle = -1;

        string itemCode = string.Empty;
        decimal price;

        string transKey = string.Empty;
        string unitName = string.Empty;

        string lookupValue, unitId;

        System.Data.DataTable remainTable;

        bool hasRemain;

        string code = this.codeEdit.Text.Trim();
        lookupValue = string.Empty;
        unitId = string.Empty;
        decimal rate;
        rate = 0;
        decimal qty;
        qty = 0;
        decimal baseQty;
        baseQty = 0;
        price = 0;
        decimal remain;
        remain = 0;
        try
        {
            // An exception in any read leaves the later values at their defaults, e.g. a price
            // cell that Convert.ToDecimal rejects leaves price at 0.
            rowHandle = this.gridView.GetSelectedRows()[0];
            itemCode = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            transKey = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
            unitName = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114638846)).ToString();
            qty = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114698715)));
            lookupValue = Convert.ToString(this.itemLookUpEdit.EditValue);
            unitId = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663655)).ToString();
            rate = ValueConverter.ToDecimal(this.rateEdit2.EditValue);
            price = Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663786)));
        }
        catch (Exception)
        {
        }

        if (itemCode.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.ains(1115453948)), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }

        remainTable = this.dataService.SelectWhere(StringTable.ains(1114743747)
                            , StringTable.ains(1114679816)
                            , (object)this.documentNumber);

        if (remainTable != null)
            remain = ValueConverter.ToDecimal(remainTable.Rows[0][StringTable.ains(1115528848)]);

        hasRemain = false;
        if (remain > 0)
        {
            hasRemain = true;
        }

        // baseQty scales the line quantity by the item's unit factor, e.g. factor 12 and qty 3
        // give 36.
        baseQty = this.priceCalculator.GetBaseUnitFactor(itemCode, unitId) * qty;

        ItemEntryForm2 entryForm = new ItemEntryForm2(this.detailTable, this.bonusTable, this.pendingCopyTable, transKey, itemCode, code, this.currentMode, lookupValue,
            this.priceTypeComboBox.Text, rate, baseQty, unitName, hasRemain);

        // The dialog is given the note text, the current price and the price column's read-only
        // state before it is shown.
        entryForm.SetNoteText(this.statusFilterComboBox.Text);
        entryForm.SetTotal(price);
        entryForm.SetBalanceReadOnly(this.priceColumn.ReadOnly);
        entryForm.ShowDialog();

        // ReadTotal is written into the price cell after every close, whether or not the user
        // changed anything, and RefreshData redraws the grid with it.
        price = entryForm.ReadTotal();
        this.gridView.SetRowCellValue(rowHandle, StringTable.ains(1114663786), price);
        this.gridView.RefreshData();
    }

    /// <summary>
    /// Loads the selected row into previousItem and turns editing and the editLineButton button on or off. When
    /// reading fails, rowHandle may stay -1, and then the column is allowed to be edited.
    /// </summary>
    private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string statusFlag = string.Empty;
        string unitId = string.Empty;

        try
        {
            rowHandle = this.gridView.GetSelectedRows()[0];
            itemCode = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114769599)).ToString();
            this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114769580)).ToString();
            statusFlag = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114682231)).ToString();
            unitId = this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663655)).ToString();

            this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114769789)).ToString();
            Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1115526562)));

            this.previousItem.eia(itemCode);
            this.previousItem.eie(unitId);
            this.previousItem.eil(statusFlag);
        }
        catch (Exception)
        {
        }

        // With a row selected the column is locked here and, once an item code is read, locked
        // again below.
        if (rowHandle < 0)
        {
            this.editableColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            this.editableColumn.OptionsColumn.AllowEdit = false;
        }


        // totalsRecalcPending triggers a single total recalculation on the next selection change and is then
        // cleared.
        if (this.totalsRecalcPending)
        {
            this.RecalculateTotals();
            this.totalsRecalcPending = false;
        }


        // Without an item code the line button is disabled and the method ends before the picture
        // and unit list are loaded.
        if (itemCode.Equals(string.Empty))
        {
            this.editLineButton.Enabled = false;
            return;
        }


        // For the two detail types the button follows the row's status flag; for any other type
        // its state is left as it was.
        if (this.currentMode.Equals(DocumentTypes.DateFilterDetailA) || this.currentMode.Equals(DocumentTypes.DateFilterDetailB))
        {
            if (statusFlag.Equals(StringTable.ains(1114674298)))
                this.editLineButton.Enabled = true;
            else
                this.editLineButton.Enabled = false;
        }

        this.editableColumn.OptionsColumn.AllowEdit = false;
        // Loads the selected item's picture and caption, then fills repositoryUnitComboBox by a
        // query on the same item code, so the unit choices belong to the selected row.
        this.itemLookup.LoadPictureAndCaption(itemCode, this.pictureEdit, this.pictureCaptionLabel);
        this.appDataService.FillRepositoryByQuery(this.repositoryUnitComboBox, itemCode);
    }
}
