/*
 * Recalculates, saves and edits the detail lines of a promotion document shown in a DevExpress
 * grid, and handles the form's buttons and selection changes. RecalculateRows rewrites each row's
 * price fields from the chosen type and price source, then recalculates totals once. SaveClicked
 * calls SaveChanges, which checks permission, locks and document status and asks the user. In EDIT
 * or Insert mode it then queues header, detail, per-line and balance statements, built partly by
 * PostDetailLines, into one RecordWriter3 batch and commits it. editMode is state shared across
 * handlers: saving moves it to VIEW, reverting moves it back to ADD, and the row handlers read the
 * first selected grid row and treat an empty goods id as no selection.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class DetailEditForm : XtraForm
{
    /// <summary>
    /// Walks every row of the grid's DataTable and rewrites FinalPrice, RatePrice and
    /// PromotionUnitId from typeComboBox and priceSource. For the first type text, FinalPrice
    /// becomes the chosen rate, and RatePrice comes from CalculateRatePrice on the row's old
    /// FinalPrice, that rate and its unit. Any other type text clears the three fields. STATUS is
    /// normalised per row, and totals are recalculated after the loop.
    /// </summary>
    private void RecalculateRows()
    {
        string str5;
        decimal num;
        decimal num3;
        decimal num4;
        DataTable dataSource = (DataTable) this.gridControl.DataSource;
        string str = string.Empty;
        num = 0M;
        str5 = string.Empty;
        // A null source returns before RecalculateTotals, so totals stay as they were.
        if (dataSource == null)
        {
            return;
        }
        foreach (DataRow row in dataSource.Rows)
        {
            // BeginEdit and EndEdit bracket the row so that the price fields and STATUS are
            // committed as one edit.
            row.BeginEdit();
            str = ValueConverter.ToText(row["PromotionGoodsId"]);
            str5 = ValueConverter.ToText(row["PromotionUnitId"]);
            if (this.typeComboBox.Text.Equals("線上修改價格"))
            {
                // The old FinalPrice is read before it is overwritten below, so the rate price is
                // always computed from the value the row had on entry.
                num3 = ValueConverter.ToDecimal(row["FinalPrice"]);
                num4 = 0M;
                if (this.priceSource.Equals("RealPrice"))
                {
                    // RealPrice looks up a price for the row's goods id, and its out parameter
                    // replaces the unit with the one the lookup returns.
                    num = this.amountCalculator.GetRealPrice(str, out str5);
                    num4 = this.amountCalculator.CalculateRatePrice(num3, num, str5);
                }
                else if (this.priceSource.Equals("InputPrice"))
                {
                    // InputPrice applies the same form-level balanceAmount and enteredAmountBase
                    // to every row.
                    num = this.balanceAmount;
                    str5 = this.enteredAmountBase;
                    num4 = this.amountCalculator.CalculateRatePrice(num3, num, str5);
                }
                else if (this.priceSource.Equals("Percentage"))
                {
                    string str2;
                    // Percentage parses descriptionEdit's text again for each row, getting both
                    // the number and its unit from it.
                    num = this.amountCalculator.ParsePercentage(this.descriptionEdit.Text, out str2);
                    str5 = str2;
                    num4 = this.amountCalculator.CalculateRatePrice(num3, num, str5);
                }
                else
                {
                    // Any priceSource value other than the three named ones falls back to the
                    // application-wide default rate and unit.
                    num = AppSettings.DefaultRate;
                    str5 = AppSettings.DefaultRateUnit;
                    num4 = this.amountCalculator.CalculateRatePrice(num3, num, str5);
                }
                // FinalPrice stores the chosen rate itself, while RatePrice holds the
                // CalculateRatePrice result and the unit is stored alongside.
                row["FinalPrice"] = num;
                row["RatePrice"] = num4;
                row["PromotionUnitId"] = str5;
            }
            else if (this.typeComboBox.Text.Equals("恢復原價"))
            {
                // The second type text and every other text clear the row in the same way: both
                // prices zero and an empty unit.
                row["FinalPrice"] = 0;
                row["RatePrice"] = 0;
                row["PromotionUnitId"] = string.Empty;
            }
            else
            {
                row["FinalPrice"] = 0;
                row["RatePrice"] = 0;
                row["PromotionUnitId"] = string.Empty;
            }
            // CONSTRAINED rows keep their status. Any other text becomes UNCONSTRAINED, which
            // OnSelectionChanged later uses to enable the copy button.
            if (!ValueConverter.ToText(row["STATUS"]).Equals("CONSTRAINED"))
            {
                row["STATUS"] = "UNCONSTRAINED";
            }
            row.EndEdit();
        }
        this.RecalculateTotals();
    }

    /// <summary>
    /// advanceEdit is enabled for every location except the one equal to AppSettings.NoneOption.
    /// </summary>
    private void UpdateReferenceEnabled()
    {
        if (this.locationComboBox.Text.Equals(AppSettings.NoneOption))
        {
            this.advanceEdit.Enabled = false;
        }
        else
        {
            this.advanceEdit.Enabled = true;
        }
    }

    /// <summary>
    /// confirm controls the prompts. When it is false, the blocked-status message and the save
    /// question are both skipped, so a save that passes the checks proceeds without asking. Every
    /// early return leaves editMode and the caches unchanged. CheckPermission's note is kept in
    /// approvalNote and written to the audit entry after a successful commit.
    /// </summary>
    private void SaveChanges(bool confirm)
    {
        // Permission is asked only for EDIT and Insert. In ADD mode the save goes on without
        // a permission check. Document types other than the status and stocktaking kinds are not
        // checked here.
        if ((this.editMode == ValueConverter.EditMode.EDIT) || (this.editMode == ValueConverter.EditMode.Insert))
        {
            if (this.documentType.Equals(DocumentTypes.Status) || this.documentType.Equals(DocumentTypes.StatusUpdate))
            {
                if (!this.catalog.CheckPermission("Upd_status", PermissionChecker.AccessLevel.Update, true, out this.approvalNote))
                {
                    return;
                }
            }
            else if ((this.documentType.Equals(DocumentTypes.Stocktaking) || this.documentType.Equals(DocumentTypes.StocktakingUpdate)) && !this.catalog.CheckPermission("Upd_inventory_status", PermissionChecker.AccessLevel.Update, true, out this.approvalNote))
            {
                return;
            }
        }
        string str2 = string.Empty;
        string documentNo = this.loadedDocumentNo;
        string str3 = this.numberEdit.Text.Trim();
        // Standard mode checks the stock lock for the whole document. Chain mode checks the
        // account lock for the selected account unless CompanyCode equals the listed code. Any
        // nonzero result stops the save.
        if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Standard)
        {
            if (this.amountCalculator.CheckStockLock(string.Empty, documentNo, this.documentType, string.Empty) != 0)
            {
                return;
            }
        }
        else if ((AppSettings.CurrentPostingMode == AppSettings.PostingMode.Chain) && !AppSettings.CompanyCode.Equals("090200") && (this.amountCalculator.CheckAccountLock(string.Empty, documentNo, this.documentType, this.accountComboBox.EditValue.ToString(), string.Empty) != 0))
        {
            return;
        }
        // Documents still numbered (NEW) skip the status lookup. A stored document whose status is
        // 2 is not saved, and the message appears only when confirm is true.
        if ((this.loadedDocumentNo.Trim().ToUpper() != "(NEW)") && (this.amountCalculator.GetDocumentStatus(documentNo, this.documentType) == 2))
        {
            if (confirm)
            {
                str2 = string.Format("該促銷單{0}已確認,不允許修改", str3);
                MessageBox.Show(str2, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return;
        }
        ValueConverter.SetProgress(0);
        // A LoadRecordsDetailed result of 2 stops the save after progress has been reset to 0.
        if (this.reportService.LoadRecordsDetailed(documentNo, confirm) == 2)
        {
            return;
        }
        // Insert mode shares the EDIT wording of the question.
        if (confirm)
        {
            if (this.editMode == ValueConverter.EditMode.ADD)
            {
                str2 = string.Format("該促銷單{0}已新增成功,修改是否保存", str3);
            }
            else if ((this.editMode == ValueConverter.EditMode.EDIT) || (this.editMode == ValueConverter.EditMode.Insert))
            {
                str2 = string.Format("該促銷單{0}已修改成功,修改是否保存", str3);
            }
            // Answering No returns before any mode change, so the form stays editable.
            if (MessageBox.Show(str2, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }
        // In ADD mode nothing is written to the database. Only the document number and item
        // code are recorded, and the form is marked VIEW.
        if (this.editMode == ValueConverter.EditMode.ADD)
        {
            ValueConverter.SetProgress(50);
            // The document number is cached only when it is not the (NEW) placeholder, while
            // itemCode is cached in either case.
            if (this.numberEdit.Text.Trim().ToUpper() != "(NEW)")
            {
                this.recordCache.WriteValue(str3);
            }
            this.defaultCache.WriteValue(this.itemCode);
            this.editMode = ValueConverter.EditMode.VIEW;
            this.ApplyModeButtons();
            ValueConverter.SetProgress(100);
        }
        else if ((this.editMode == ValueConverter.EditMode.EDIT) || (this.editMode == ValueConverter.EditMode.Insert))
        {
            ValueConverter.SetProgress(30);
            decimal num3;
            string str4 = string.Empty;
            // Header, detail, per-line and balance statements are all queued into this one batch
            // and sent by the single Commit below.
            RecordWriter3 batchTable = new RecordWriter3();
            // Header writes are queued first, then the detail update, then the per-line postings
            // built by PostDetailLines.
            this.rowLoader.WriteHeader(documentNo, ref batchTable);
            this.amountCalculator.WriteHeaderUpdate(documentNo, this.documentType, ref batchTable);
            this.amountCalculator.WriteDetailUpdate(documentNo, this.documentType, ref batchTable);
            this.PostDetailLines(documentNo, ref batchTable);
            num3 = 0M;
            // Builds a query that sums aConstraintCount times TDV002, with nulls counted as 0,
            // over PosPromotionGoodsT rows whose schoolcode matches descriptionEdit's text.
            this.dataAccess.Append("SELECT ");
            this.dataAccess.Append(" SUM(COALESCE(aConstraintCount, 0) * COALESCE(TDV002, 0)) AS aConstraintCount ", documentNo);
            this.dataAccess.Append(" FROM PosPromotionGoodsT WHERE schoolcode = ", this.descriptionEdit.Text);
            DataTable dtbl = null;
            if ((this.dataAccess.Execute("spSelfTSql01Q001", ref dtbl, true) == 0) && (dtbl != null))
            {
                // If the result has several rows, only the last row's value is kept.
                foreach (DataRow row in dtbl.Rows)
                {
                    num3 = ValueConverter.ToDecimal(row["aConstraintCount"]);
                }
                // A nonzero sum is subtracted from the balance keyed by descriptionEdit's text, so
                // a sum of 12 queues an adjustment of -12. A zero sum queues nothing.
                if (num3 != 0M)
                {
                    this.amountCalculator.AdjustBalance(this.descriptionEdit.Text, num3 * -1M, ref batchTable);
                }
            }
            ValueConverter.SetProgress(50);
            // Only Standard mode marks the posting kind as Confirmed.
            if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Standard)
            {
                this.amountCalculator.UpdatePostingKind(string.Empty, documentNo, this.documentType, PriceCalculator3.PostingKind.Confirmed, ref batchTable);
            }
            // The detail rows and then the master rows are updated for this document's ChainStore
            // key after the posting queries are queued.
            batchTable.Begin(RecordWriter3.BatchAction.Update, this.detailSql);
            batchTable.AddCondition("WHERE", "ChainStore", documentNo, string.Empty);
            batchTable.Flush();
            ValueConverter.SetProgress(80);
            batchTable.Begin(RecordWriter3.BatchAction.Update, this.historyKey);
            batchTable.AddCondition("WHERE", "ChainStore", documentNo, string.Empty);
            batchTable.Flush();
            // Commit returning 0 is success. Any other value reports the message together with the
            // error text returned in str4 and leaves editMode as it was.
            int result = batchTable.Commit(out str4);
            batchTable = null;
            if (result == 0)
            {
                // The audit entry is skipped when forceReload is set.
                if (!this.forceReload)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Modify, this.documentType, "Copy_CheckDate", string.Empty, documentNo, NoOpHelper.AuditSource.Detail, PermissionChecker.ChildSettings, AppSettings.UserId, ValueConverter.GetMachineName(), AppSettings.StoreCode, DateTime.Now, AppInfo.ClientAddress, Application.ProductVersion, this.approvalNote);
                }
                // Matching forms are closed before the caches and mode change, and the remaining
                // open forms are refreshed last, after progress reaches 100.
                this.CloseMatchingForms();
                if (this.numberEdit.Text.Trim().ToUpper() != "(NEW)")
                {
                    this.recordCache.WriteValue(str3);
                }
                this.defaultCache.WriteValue(this.itemCode);
                this.editMode = ValueConverter.EditMode.VIEW;
                this.ApplyModeButtons();
                ValueConverter.SetProgress(100);
                this.RefreshOpenForms();
            }
            else
            {
                str2 = string.Format("該促銷單{0}保存異常,請檢查!", str3);
                ErrorReporter.Report(str2, str4);
            }
        }
    }

    /// <summary>
    /// Reads the document's detail lines with detailSql and queues statements for each line into
    /// the caller's batch. By document type it queues a status or stocktaking line update. By
    /// posting mode it then queues a stock movement for Standard or a chain line posting for Chain.
    /// An Execute result of zero or less counts as success here, and a null table queues nothing.
    /// </summary>
    private void PostDetailLines(string str, ref RecordWriter3 batchTable)
    {
        this.dataAccess.Append("SELECT ");
        this.dataAccess.Append("PromotionGoodsId,PromotionOption,UnitId,TopBoundary,LowBoundary,CostPrice ", str);
        DataTable dtbl = null;
        if (this.dataAccess.Execute(this.detailSql, ref dtbl, true) <= 0)
        {
            if (dtbl != null)
            {
                foreach (DataRow row in dtbl.Rows)
                {
                    if (this.documentType.Equals(DocumentTypes.Status) || this.documentType.Equals(DocumentTypes.StatusUpdate))
                    {
                        // Status and stocktaking lines pass the line's Status, YearCode, goods id,
                        // Constraints and LimitCount, with 0 as the last amount.
                        this.amountCalculator.UpdateStatusLine(ValueConverter.ToText(row["Status"]), ValueConverter.ToText(row["YearCode"]), ValueConverter.ToText(row["PromotionGoodsId"]), ValueConverter.ToDecimal(row["Constraints"]), ValueConverter.ToDecimal(row["LimitCount"]), 0M, ref batchTable);
                    }
                    else if (this.documentType.Equals(DocumentTypes.Stocktaking) || this.documentType.Equals(DocumentTypes.StocktakingUpdate))
                    {
                        this.amountCalculator.UpdateStocktakingLine(ValueConverter.ToText(row["Status"]), ValueConverter.ToText(row["YearCode"]), ValueConverter.ToText(row["PromotionGoodsId"]), ValueConverter.ToDecimal(row["Constraints"]), ValueConverter.ToDecimal(row["LimitCount"]), 0M, ref batchTable);
                    }
                    if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Standard)
                    {
                        // The stock movement uses the negated LimitCount against savedAccount, so
                        // a LimitCount of 5 posts -5.
                        this.amountCalculator.PostStockMovement(ValueConverter.ToText(row["PromotionGoodsId"]), this.savedAccount, ValueConverter.ToText(row["UnitId"]), ((decimal) (-1M)) * ValueConverter.ToDecimal(row["LimitCount"]), ValueConverter.ToDecimal(row["aConstraintCount"]), ValueConverter.ToText(row["PromotionOption"]), false, ref batchTable);
                    }
                    else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Chain)
                    {
                        // The chain price is FinalSalePrice minus the discount that
                        // CalculateDiscount derives from FinalSalePrice, SlavePrice and
                        // SlaveUnitId.
                        decimal num = ValueConverter.ToDecimal(row["FinalSalePrice"]) - this.amountCalculator.CalculateDiscount(ValueConverter.ToDecimal(row["FinalSalePrice"]), ValueConverter.ToDecimal(row["SlavePrice"]), ValueConverter.ToText(row["SlaveUnitId"]));
                        decimal num2 = ValueConverter.ToDecimal(row["CostPrice"]);
                        string str3 = ValueConverter.ToText(row["ChainStore"]);
                        string str4 = ValueConverter.ToText(row["YearCode"]);
                        string str5 = ValueConverter.ToText(row["UnitId"]);
                        string str6 = ValueConverter.ToText(row["PromotionGoodsId"]);
                        decimal num3 = ValueConverter.ToDecimal(row["LimitCount"]);
                        // str is the caller's document number, while ChainStore, YearCode and the
                        // unit come from the line itself.
                        this.amountCalculator.PostChainLine(str3, str, str4, str6, num3, str5, num, num2, ref batchTable);
                    }
                }
            }
            dtbl = null;
        }
    }

    /// <summary>
    /// Wraps SaveDocument(true) in the wait form and discards the message it returns.
    /// </summary>
    private void ExportDetails(object sender, EventArgs e)
    {
        ValueConverter.ShowWaitForm();
        string message = string.Empty;
        this.SaveDocument(true, out message);
        ValueConverter.CloseWaitForm();
    }

    private void RevertClicked(object sender, EventArgs e)
    {
        // Reverting asks for the Cancel-level permission that matches the document type. Other
        // document types skip the check.
        if (this.documentType.Equals(DocumentTypes.Status) || this.documentType.Equals(DocumentTypes.StatusUpdate))
        {
            if (!this.catalog.CheckPermission("Repeal_status", PermissionChecker.AccessLevel.Cancel, true, out this.approvalNote))
            {
                return;
            }
        }
        else if ((this.documentType.Equals(DocumentTypes.Stocktaking) || this.documentType.Equals(DocumentTypes.StocktakingUpdate)) && !this.catalog.CheckPermission("Repeal_inventory_status", PermissionChecker.AccessLevel.Cancel, true, out this.approvalNote))
        {
            return;
        }
        // Only a document that is in neither EDIT nor ADD mode can be reverted. Reverting
        // puts the form back into ADD, reloads the record and clears the inputs.
        if ((this.editMode == ValueConverter.EditMode.EDIT) || (this.editMode == ValueConverter.EditMode.ADD))
        {
            MessageBox.Show(string.Format("單號{0}数据还未保存,不能撤銷.", this.numberEdit.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
        }
        else
        {
            this.editMode = ValueConverter.EditMode.ADD;
            // The record is reloaded before the buttons are reset and the inputs are cleared.
            this.ReloadRecord();
            this.ApplyModeButtons();
            this.ClearText();
        }
    }

    /// <summary>
    /// Saves with prompts enabled. The wait form is closed after SaveChanges returns, on every
    /// path.
    /// </summary>
    private void SaveClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowWaitForm();
        this.SaveChanges(true);
        ValueConverter.CloseWaitForm();
    }

    private void CloseForm(object sender, EventArgs e)
    {
        base.Close();
    }

    /// <summary>
    /// Deletes the first selected grid row after the lock, status and user checks, then updates
    /// detailTable, renumbers the rows and recalculates totals. Any failure while reading the
    /// selection leaves the goods id empty, and the handler then does nothing.
    /// </summary>
    private void DeleteSelectedRow(object sender, EventArgs e)
    {
        int selectedRow = -1;
        string str = string.Empty;
        string itemId = string.Empty;
        string documentNo = this.loadedDocumentNo;
        try
        {
            // With no selection, indexing the empty array throws, and the catch leaves str empty.
            // A null cell value throws on ToString in the same way.
            selectedRow = this.detailGridView.GetSelectedRows()[0];
            str = this.detailGridView.GetRowCellValue(selectedRow, "PromotionGoodsId").ToString();
            itemId = this.detailGridView.GetRowCellValue(selectedRow, "UnitId").ToString();
        }
        catch (Exception)
        {
        }
        if (!str.Equals(string.Empty))
        {
            // In Standard mode a nonzero stock-lock result for this unit cancels the delete
            // without a message.
            if ((AppSettings.CurrentPostingMode == AppSettings.PostingMode.Standard) && (this.amountCalculator.CheckStockLock(itemId, documentNo, this.documentType, string.Empty) != 0))
            {
                return;
            }
            // For a stored document, a line status of 2 blocks the delete with a message instead
            // of asking the user.
            if ((this.loadedDocumentNo.Trim().ToUpper() != "(NEW)") && (this.amountCalculator.GetLineStatus(documentNo, str, itemId, this.documentType) == 2))
            {
                MessageBox.Show(string.Format("該商品{0}已確認,不允許修改", str), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (MessageBox.Show(string.Format("確認要刪除{0}吗?", str), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.detailGridView.DeleteRow(selectedRow);
                // After the delete, the same index is reselected so that the following row takes
                // focus. The matching code rows are then removed from detailTable and the row numbers are
                // renumbered.
                this.detailGridView.SelectRow(selectedRow);
                // detailTable is updated using the deleted row's UnitId value.
                UiHelper.RemoveRowsMatchingCode(this.detailTable, itemId);
                ValueConverter.RefreshRowNumbers((DataTable) this.gridControl.DataSource);
                this.RecalculateTotals();
            }
        }
    }

    /// <summary>
    /// Opens LineEditorForm for the first selected line unless nothing is selected or its
    /// PromotionOption is NOLIMIT, and each of those cases shows a message. The editor receives an
    /// amount and a limit derived from the line. When the editor reports a save, RefreshIfPending
    /// runs.
    /// </summary>
    private void EditSelectedRow(object sender, EventArgs e)
    {
        decimal num = 0M;
        decimal num4 = 0M;
        decimal num6 = 0M;
        int selectedRow = -1;
        string str = string.Empty;
        string itemId = string.Empty;
        string str5 = string.Empty;
        string str6 = string.Empty;
        try
        {
            selectedRow = this.detailGridView.GetSelectedRows()[0];
            str = this.detailGridView.GetRowCellValue(selectedRow, "PromotionGoodsId").ToString();
            itemId = this.detailGridView.GetRowCellValue(selectedRow, "UnitId").ToString();
            this.detailGridView.GetRowCellValue(selectedRow, "ChineseGoodsName").ToString();
            str5 = this.detailGridView.GetRowCellValue(selectedRow, "PromotionOption").ToString();
            str6 = this.detailGridView.GetRowCellValue(selectedRow, "STATUS").ToString();
            num = ValueConverter.ToDecimal(this.detailGridView.GetRowCellValue(selectedRow, "ConstraintScale"));
            num6 = ValueConverter.ToDecimal(this.detailGridView.GetRowCellValue(selectedRow, "TDV002"));
            decimal num7 = ValueConverter.ToDecimal(this.detailGridView.GetRowCellValue(selectedRow, "aConstraintCount"));
            decimal num8 = ValueConverter.ToDecimal(this.detailGridView.GetRowCellValue(selectedRow, "LimitCount"));
            num4 = ValueConverter.ToDecimal(this.detailGridView.GetRowCellValue(selectedRow, "CostPrice"));
        }
        catch (Exception)
        {
        }
        if (str.Equals(string.Empty))
        {
            MessageBox.Show(string.Format("請先選擇要修改的商品明細後,再做修改!", new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else if (str5.Equals("NOLIMIT"))
        {
            MessageBox.Show(string.Format("選項為[無條件參加],不需要修改數量!", new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else
        {
            // The amount is CostPrice times ConstraintScale, so a CostPrice of 20 and a
            // ConstraintScale of 3 give 60. CalculateLimit then derives the limit from TDV002 and
            // that amount.
            decimal num9 = num4 * num;
            decimal num10 = this.amountCalculator.CalculateLimit(num6, num9);
            LineEditorForm boundary = new LineEditorForm(str, itemId, null, num9, this.documentType, str6, num10, this.detailTable);
            // ShowDialog blocks until the editor closes, so IsSaved reads the editor's final
            // state.
            boundary.ShowDialog();
            if (boundary.IsSaved())
            {
                this.RefreshIfPending();
            }
        }
    }

    /// <summary>
    /// Updates column editing and the copy button for the first selected row, then loads that goods
    /// item's picture, caption and payment choices.
    /// </summary>
    private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int selectedRow = -1;
        string str = string.Empty;
        string str2 = string.Empty;
        try
        {
            selectedRow = this.detailGridView.GetSelectedRows()[0];
            str = this.detailGridView.GetRowCellValue(selectedRow, "PromotionGoodsId").ToString();
            str2 = this.detailGridView.GetRowCellValue(selectedRow, "Status").ToString();
            this.detailGridView.GetRowCellValue(selectedRow, "UnitId").ToString();
        }
        catch (Exception)
        {
        }
        // packingColumn is editable only when no row is selected, and it is locked again below
        // once a goods id is read.
        if (selectedRow < 0)
        {
            this.packingColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            this.packingColumn.OptionsColumn.AllowEdit = false;
        }
        // canEdit works as a one-shot flag: the next selection change after it is set recalculates
        // totals and clears it.
        if (this.canEdit)
        {
            this.RecalculateTotals();
            this.canEdit = false;
        }
        // With no goods id, the copy button is disabled and the picture and payment choices are
        // left as they were.
        if (str.Equals(string.Empty))
        {
            this.copyButton.Enabled = false;
            return;
        }
        // The copy button is enabled only for lines whose Status is UNCONSTRAINED.
        if (str2.Equals("UNCONSTRAINED"))
        {
            this.copyButton.Enabled = true;
        }
        else
        {
            this.copyButton.Enabled = false;
        }
        this.packingColumn.OptionsColumn.AllowEdit = false;
        // photoEdit, statusLabel and paymentRepository are refilled for the selected goods id on
        // every selection change.
        this.documentWriter.LoadPictureAndCaption(str, this.photoEdit, this.statusLabel);
        this.comboLookup.FillRepositoryByQuery(this.paymentRepository, str);
    }
}
