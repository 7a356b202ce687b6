/*
 * Keeps the document editor's line-item grid in step with the data and the form's controls. It
 * fills allocationTable from SALEITEM rows, reprices the rows of the grid's DataTable when the
 * currency type or base amount changes, and sets per-row exchange rates according to directionEdit
 * and pricingMode. Both repricing passes end with RecalculateTotals and
 * OnBaseAmountEditValueChanged. Saving branches on accessLevel: Insert only stores the reference,
 * while Update and Approve queue commands on one RecordWriter3 passed by ref through several
 * helpers and run them with a single Execute call. The grid handlers for delete, edit and
 * selection read the selected row's cells and update summaryTable, changesTable and the dependent
 * controls.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.LookAndFeel.Helpers;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository; 

using DevExpress.Data;

using MRG.Controls.UI;
using Newtonsoft.Json;

public sealed partial class DocumentEditorForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Rebuilds allocationTable from the SALEITEM rows fetched for invoiceNo, which is bound as a
    /// parameter on dataGateway before the query runs, and sums their PU_TTL_UTP_AMN values into
    /// lastAmount.
    /// </summary>
    private void LoadItems(string invoiceNo)
    {
        this.dataGateway.SetSql("DELETE FROM SALEITEM");
        this.dataGateway.AddParameter(StringTable.ains(1115378653), invoiceNo);
        System.Data.DataRow dataRow;
        System.Data.DataTable dataTable = null;
        // A positive return is treated as failure; the method then leaves allocationTable and
        // lastAmount as they were, without calling BuildTotalsTable.
        if (this.dataGateway.Query("SELECT * FROM SALEITEM", ref dataTable, true) > 0)
        {
            return;
        }
        // Runs only after a successful query and before lastAmount is zeroed and rows are
        // appended, so a failed load leaves the earlier table and total untouched.
        this.BuildTotalsTable();
        this.lastAmount = 0m;
        foreach (System.Data.DataRow current in dataTable.Rows)
        {
            dataRow = this.allocationTable.NewRow();
            dataRow[StringTable.ains(1115326819)] = ValueConverter.ToText(current[StringTable.ains(1115326819)]);
            // Both unit columns start from the same source amount.
            dataRow["RO_ROIT_UNIT"] = ValueConverter.ToDecimal(current["PU_TTL_UTP_AMN"]);
            dataRow["RO_ROIT_UNIT_O"] = ValueConverter.ToDecimal(current["PU_TTL_UTP_AMN"]);
            // Running total over all fetched rows; for example, rows of 10 and 25 leave lastAmount
            // at 35.
            this.lastAmount += ValueConverter.ToDecimal(current["PU_TTL_UTP_AMN"]);
            this.allocationTable.Rows.Add(dataRow);
        }
    }

    /// <summary>
    /// Reprices every row of the grid's DataTable from the currency type in typeCombo and the
    /// amount in amountEdit, then recomputes each pre-tax line amount.
    /// </summary>
    private void RecalculateAmounts()
    {
        System.Data.DataTable dataTable = (System.Data.DataTable)this.entryGrid.DataSource;
        string itemCode = string.Empty;
        string itemName = string.Empty;
        decimal num = default(decimal);
        // Runs before the null check, so amountEdit's enabled state follows the currency type even
        // when the grid has no data.
        this.UpdateDiscountEnabled();
        if (dataTable == null)
        {
            return;
        }
        foreach (System.Data.DataRow current in dataTable.Rows)
        {
            // BeginEdit and EndEdit group the three column writes of each row into one edit.
            current.BeginEdit();
            itemCode = ValueConverter.ToText(current["RI_ITEM_CODE"]);
            itemName = ValueConverter.ToText(current["RI_ITEM_NAME"]);
            num = this.amountCalculator.GetUnitPriceInCurrency(itemCode, itemName, this.typeCombo.Text, System.Convert.ToDecimal(this.amountEdit.EditValue));
            // The unit price is rounded before the pre-tax amount is computed, so the line amount
            // is based on the stored unit; with 2 decimals, 10.456 becomes 10.46.
            num = System.Math.Round(num, AppSettings.MoneyRoundingDecimals);
            current["RI_UNIT"] = num;
            // Pre-tax line amount is (unit - rate% of unit) * qty, rounded to AppSettings.MoneyRoundingDecimals
            // places. Example: unit 100, rate 13, qty 2 gives (100 - 13) * 2 = 174.
            current["RI_UNIT_PRE_TAX_AMOUNT"] = System.Math.Round((num - ValueConverter.ToDecimal(current["RI_TAX_RATE"]) / 100m * num) * ValueConverter.ToDecimal(current["RI_UNIT_QTY"]), AppSettings.MoneyRoundingDecimals);
            // Every repriced row gets the same lock-unit flag value.
            current["RI_USE_LOCK_UNIT"] = StringTable.ains(1114642200);
            current.EndEdit();
        }
        // Totals are recomputed once after all rows are updated, then the base-amount handler is
        // invoked directly with null sender and arguments.
        this.RecalculateTotals();
        this.OnBaseAmountEditValueChanged(null, null);
    }

    /// <summary>
    /// Disables amountEdit when the type combo text exactly matches the local currency code
    /// (ordinal, case-sensitive), and enables it for any other text.
    /// </summary>
    private void UpdateDiscountEnabled()
    {
        if (this.typeCombo.Text.Equals(AppSettings.LocalCurrency))
        {
            this.amountEdit.Enabled = false;
            return;
        }
        this.amountEdit.Enabled = true;
    }

    /// <summary>
    /// Sets RI_EXCHANGE_RATE, RI_UNIT_CURRENCY_AMOUNT and RI_CURRENCY on each grid row. Only the
    /// "手工汇率" direction computes them; any other direction text clears the rate and amount to 0 and
    /// the currency to empty.
    /// </summary>
    private void ApplyPricingMode()
    {
        DataTable dataTable = (DataTable)this.entryGrid.DataSource;
        string itemCode = string.Empty;
        string itemName = string.Empty;
        decimal num = default(decimal);
        string curCode = string.Empty;
        if (dataTable == null)
        {
            return;
        }
        decimal amount;
        foreach (System.Data.DataRow current in dataTable.Rows)
        {
            current.BeginEdit();
            itemCode = ValueConverter.ToText(current["RI_ITEM_CODE"]);
            itemName = ValueConverter.ToText(current[StringTable.ains(1115346733)]);
            curCode = ValueConverter.ToText(current["RI_CURRENCY"]);
            if (this.directionEdit.Text.Equals("手工汇率"))
            {
                // Reads the pre-tax amount that RecalculateAmounts writes, so the currency amount
                // follows the latest repricing.
                amount = ValueConverter.ToDecimal(current["RI_UNIT_PRE_TAX_AMOUNT"]);
                decimal num2 = default(decimal);
                // When the row's name column is empty, pricingMode decides the rate source: "N"
                // per-item rate, "H" the form's defaultPrice and currencyCode, "T" a lookup on
                // codeEdit's text, and any other mode the application's default line rate and
                // type.
                if (itemName.Equals(string.Empty))
                {
                    if (this.pricingMode.Equals("N"))
                    {
                        num = this.amountCalculator.ResolveItemRate(itemCode, out curCode);
                        num2 = this.amountCalculator.CalculateRateAmount(amount, num, curCode);
                    }
                    else if (this.pricingMode.Equals("H"))
                    {
                        num = this.defaultPrice;
                        curCode = this.currencyCode;
                        num2 = this.amountCalculator.CalculateRateAmount(amount, num, curCode);
                    }
                    else if (this.pricingMode.Equals("T"))
                    {
                        string text;
                        num = this.amountCalculator.LookupRateFromText(this.codeEdit.Text, out text);
                        curCode = text;
                        num2 = this.amountCalculator.CalculateRateAmount(amount, num, curCode);
                    }
                    else
                    {
                        num = AppSettings.DefaultLineRate;
                        curCode = AppSettings.DefaultLineRateType;
                        num2 = this.amountCalculator.CalculateRateAmount(amount, num, curCode);
                    }
                }
                else
                {
                    // A row with a name value always uses the item-and-name rate lookup, whatever
                    // pricingMode holds.
                    num = this.amountCalculator.LookupItemRate(itemCode, itemName, out curCode);
                    num2 = this.amountCalculator.CalculateRateAmount(amount, num, curCode);
                }
                current["RI_EXCHANGE_RATE"] = num;
                current["RI_UNIT_CURRENCY_AMOUNT"] = num2;
                current["RI_CURRENCY"] = curCode;
            }
            else if (this.directionEdit.Text.Equals("录入汇率"))
            {
                current["RI_EXCHANGE_RATE"] = 0;
                current["RI_UNIT_CURRENCY_AMOUNT"] = 0;
                current["RI_CURRENCY"] = string.Empty;
            }
            else
            {
                current["RI_EXCHANGE_RATE"] = 0;
                current["RI_UNIT_CURRENCY_AMOUNT"] = 0;
                current["RI_CURRENCY"] = string.Empty;
            }
            // A row already holding the other lock-unit value keeps it; every other row is set to
            // the value RecalculateAmounts uses.
            if (!ValueConverter.ToText(current["RI_USE_LOCK_UNIT"]).Equals(StringTable.ains(1114642196)))
            {
                current["RI_USE_LOCK_UNIT"] = StringTable.ains(1114642200);
            }
            current.EndEdit();
        }
        this.RecalculateTotals();
        this.OnBaseAmountEditValueChanged(null, null);
    }

    /// <summary>
    /// Saves the document according to accessLevel; when confirm is true, the user is first asked
    /// to confirm the save or modification.
    /// </summary>
    private void SaveDocument(bool confirm)
    {
        // Update and Approve require modify permission; Insert does not pass through this check.
        if (this.accessLevel == ValueConverter.EditMode.Update || this.accessLevel == ValueConverter.EditMode.Approve)
        {
            if (!this.featureGate.CheckPermission("$百货采购单", PermissionChecker.AccessLevel.Modify, true, out this.licenseToken))
            {
                return;
            }
        }
        string text3 = string.Empty;
        string text = this.documentId;
        string text2 = this.referenceEdit.Text.Trim();
        // Progress starts at 0 and is raised to 100 only on a successful path; early returns leave
        // it at its last value.
        ValueConverter.SetProgress(0);
        if (confirm)
        {
            if (this.accessLevel == ValueConverter.EditMode.Insert)
            {
                text3 = string.Format("提 示:\n\n   是否确实需要保存账单 {0}", text2);
            }
            else if (this.accessLevel == ValueConverter.EditMode.Update || this.accessLevel == ValueConverter.EditMode.Approve)
            {
                text3 = string.Format("提 示:\n\n   是否确实需要修改账单 {0}", text2);
            }
            // The prompt is shown only when confirm is true; with any access level other than Insert,
            // Update or Approve the message text stays empty.
            if (MessageBox.Show(text3, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
        }
        // In Insert mode nothing is written to the ledger here; the form only stores the reference
        // and switches to ViewOnly.
        if (this.accessLevel == ValueConverter.EditMode.Insert)
        {
            ValueConverter.SetProgress(50);
            // The check trims and upper-cases the text, so a reference such as " auto " is also
            // not stored.
            if (this.referenceEdit.Text.Trim().ToUpper() != "AUTO")
            {
                this.settingsProvider.WriteValue(text2);
            }
            // Leaving Insert puts the form in ViewOnly, and ConfigureButtons then refreshes the
            // buttons for that state.
            this.accessLevel = ValueConverter.EditMode.ViewOnly;
            this.ConfigureButtons();
            ValueConverter.SetProgress(100);
            return;
        }
        else
        {
            if (this.accessLevel == ValueConverter.EditMode.Update || this.accessLevel == ValueConverter.EditMode.Approve)
            {
                string empty = string.Empty;
                // One writer collects every command for this save; each helper takes it by ref, so
                // any helper can replace it, and the null check below depends on that.
                RecordWriter3 writer = new RecordWriter3();
                writer.Reset();
                this.ledgerWriter.WriteHeader(text, ref writer);
                this.BuildVoidReport(text, ref writer);
                ValueConverter.SetProgress(30);
                // In Direct posting mode, a null writer after PostDetails is treated as failure,
                // and the save stops before Execute runs, so none of the queued commands are
                // carried out.
                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Direct)
                {
                    this.PostDetails(text, ref writer);
                    if (writer == null)
                    {
                        text3 = string.Format("账单·{0}·保存失败", text2);
                        ErrorReporter.Show(text3, empty);
                        return;
                    }
                }
                // Payment-entry removal and the following writer call are queued before the
                // document lines, so they run first within the same batch.
                this.amountCalculator.RemovePaymentEntries(text, this.categoryCode, ref writer);
                this.amountCalculator.uri(text, this.categoryCode, StringTable.ains(1114675194), ref writer);
                this.ApplyDocumentLines(text, ref writer);
                ValueConverter.SetProgress(60);
                // Two update commands, keyed by prepareKey and finalizeKey, each filter on
                // PP_PARAM_VAL_1 equal to the document id.
                writer.Begin(RecordWriter3.BatchAction.Update, this.prepareKey);
                writer.AddWhere(StringTable.ains(1114679816), "PP_PARAM_VAL_1", text, string.Empty);
                writer.EndCommand();
                ValueConverter.SetProgress(80);
                writer.Begin(RecordWriter3.BatchAction.Update, this.finalizeKey);
                writer.AddWhere(StringTable.ains(1114679816), "PP_PARAM_VAL_1", text, string.Empty);
                writer.EndCommand();
                // A result of 0 is treated as success; any other value shows the error text
                // returned in empty. Either way the writer is dropped right after execution.
                int num = writer.Execute(out empty);
                writer = null;
                if (num == 0)
                {
                    // The audit record is written only when auditSuppressed is false.
                    if (!this.auditSuppressed)
                    {
                        NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Modify, string.Empty, "账单处理", string.Empty, text, NoOpHelper.AuditSource.Document, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, Application.ProductVersion, this.licenseToken);
                    }
                    this.RefreshOpenViews();
                    if (this.referenceEdit.Text.Trim().ToUpper() != "AUTO")
                    {
                        this.settingsProvider.WriteValue(text2);
                    }
                    this.accessLevel = ValueConverter.EditMode.ViewOnly;
                    this.ConfigureButtons();
                    ValueConverter.SetProgress(100);
                    return;
                }
                // On failure accessLevel is left unchanged, so the form stays in Update or Approve
                // and the user can save again.
                text3 = string.Format("账单·{0}·保存失败", text2);
                ErrorReporter.Show(text3, empty);
            }
            return;
        }
    }

    /// <summary>
    /// Queries the saved lines for invoiceNo through the writer, joined to their pay type, then
    /// queues posting commands for each line on the same writer.
    /// </summary>
    private void ApplyDocumentLines(string invoiceNo, ref RecordWriter3 writer)
    {
        System.Data.DataTable dataTable;
        // The LEFT JOIN keeps lines that have no matching pay type; their pay-type columns come
        // back null.
        string sql = "SELECT * FROM POSFSX13NEGOSALEITEM NEGOSALEITEM " + "LEFT JOIN POSFSXXPAYTYPE PAYTYPE ON NEGOSALEITEM.PT_CODE = PAYTYPE.PT_CODE " + "WHERE NEGOI_INV_NO = @NEGOI_INV_NO";
        dataTable = null;
        writer.Begin(RecordWriter3.BatchAction.Query);
        writer.SetSql(sql);
        writer.SetValue(StringTable.ains(1114679816), invoiceNo);
        // A positive Run result or a null table ends the method without queuing any line commands.
        if (writer.Run(ref dataTable) > 0)
        {
            return;
        }
        if (dataTable == null)
        {
            return;
        }
        foreach (System.Data.DataRow current in dataTable.Rows)
        {
            // Direct mode queues two calls per line, the second posting stock quantity; Batch mode
            // queues one; any other posting mode queues nothing.
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Direct)
            {
                string reCode = ValueConverter.ToText(current["RE_CODE"]);
                this.amountCalculator.ure(reCode, invoiceNo, ValueConverter.ToText(current["PT_TYPE"]), ValueConverter.ToText(current["NEGOI_ITEM_CODE"]), ref writer);
                this.amountCalculator.PostStockQuantity(ValueConverter.ToText(current["NEGOI_ITEM_CODE"]), this.defaultCode, ValueConverter.ToText(current["NEGOI_ITEM_NAME"]), ValueConverter.ToDecimal(current["NI_NORMAL_UNIT"]), ValueConverter.ToDecimal(current["NEGOI_UNIT_QTY"]), ValueConverter.ToText(current["NI_NORMAL_CURRENCY"]), true, ref writer);
            }
            else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Batch)
            {
                this.amountCalculator.urg(ValueConverter.ToText(current["RE_CODE"]), ValueConverter.ToText(current["MV_CODE"]), ValueConverter.ToText(current[StringTable.ains(1115378684)]), ValueConverter.ToText(current[StringTable.ains(1115140411)]), ValueConverter.ToText(current["NEGOI_ITEM_CODE"]), ValueConverter.ToDecimal(current["NI_NORMAL_UNIT"]), ValueConverter.ToText(current["NEGOI_ITEM_NAME"]), ref writer);
            }
        }
        dataTable = null;
    }

    /// <summary>
    /// Hides the progress display, attempts a save with confirmation through TrySaveRecord while
    /// ignoring its output text, then signals activity.
    /// </summary>
    private void SyncSummary(object sender, System.EventArgs e)
    {
        ValueConverter.HideProgress();
        string text = string.Empty;
        this.TrySaveRecord(true, out text);
        ValueConverter.SetActivity();
    }

    /// <summary>
    /// Starts a new document after the New permission check, which also refreshes licenseToken.
    /// </summary>
    private void NewDocumentClick(object sender, System.EventArgs e)
    {
        if (!this.featureGate.CheckPermission("$百货采购单", PermissionChecker.AccessLevel.New, true, out this.licenseToken))
        {
            return;
        }
        // A new document cannot be started while another is in Insert or Update; Approve is not blocked
        // by this check.
        if (this.accessLevel == ValueConverter.EditMode.Update || this.accessLevel == ValueConverter.EditMode.Insert)
        {
            MessageBox.Show(string.Format("操作提示:\n\n    有未保存完毕的账单·{0}·存在", this.referenceEdit.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        // The order is access level, view mode, form reset, button setup, and finally loading the
        // default reference.
        this.accessLevel = ValueConverter.EditMode.Insert;
        this.formStatus = ValueConverter.ViewMode.Normal;
        this.ResetForm();
        this.ConfigureButtons();
        this.LoadDefaultReference();
    }

    /// <summary>
    /// Runs a confirmed save between hiding the progress display and signalling activity.
    /// </summary>
    private void SaveButtonClick(object sender, System.EventArgs e)
    {
        ValueConverter.HideProgress();
        this.SaveDocument(true);
        ValueConverter.SetActivity();
    }

    private void CloseButtonClick(object sender, System.EventArgs e)
    {
        base.Close();
    }

    private void OnPlaceholderClick(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Deletes the selected grid row after confirmation, returns its package unit and quantity to
    /// summaryTable, and removes its changesTable entries.
    /// </summary>
    private void DeleteSelectedRow(object sender, System.EventArgs e)
    {
        int num = -1;
        string text = string.Empty;
        string text2 = string.Empty;
        string text3 = string.Empty;
        decimal num2 = default(decimal);
        string lockUnit = string.Empty;
        try
        {
            // With no selection, indexing the empty array throws; with a null cell, ToString
            // throws. Both are caught, and the item code left empty makes the method return.
            num = this.entryView.GetSelectedRows()[0];
            text = this.entryView.GetRowCellValue(num, "RI_ITEM_CODE").ToString();
            text2 = this.entryView.GetRowCellValue(num, StringTable.ains(1114679833)).ToString();
            text3 = this.entryView.GetRowCellValue(num, "RI_PACKAGE_UNIT").ToString();
            num2 = System.Convert.ToDecimal(this.entryView.GetRowCellValue(num, StringTable.ains(1115302952)));
            lockUnit = this.entryView.GetRowCellValue(num, "RI_USE_LOCK_UNIT").ToString();
        }
        catch (System.Exception)
        {
        }
        if (text.Equals(string.Empty))
        {
            return;
        }
        if (MessageBox.Show(string.Format("是否确定需要删除商品 [ {0} ]", text), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
        {
            this.entryView.DeleteRow(num);
            // After the deletion, the row now at the same handle, the one that followed the
            // deleted row, becomes selected.
            this.entryView.SelectRow(num);
            // Rows holding the other lock-unit value are not added back to the summary.
            if (lockUnit != StringTable.ains(1114642196))
            {
                this.AddToSummary(text3, num2);
            }
            UiHelper.RemoveRowsMatchingCode(this.changesTable, text2);
            // Rows are renumbered and totals recomputed only after the row and its change entries
            // are gone.
            ValueConverter.RenumberRows((System.Data.DataTable)this.entryGrid.DataSource);
            this.RecalculateTotals();
        }
    }

    /// <summary>
    /// Adds count to the summaryTable row whose RO_ROIT_NAME equals name, or creates that row when
    /// none matches. For example, an existing count of 3 plus 2 gives 5, and a name with no match
    /// gets a new row with count 2. A name such as A'B is matched as 'A''B'.
    /// </summary>
    private void AddToSummary(string name, decimal count)
    {
        System.Data.DataRow dataRow;
        // The name is inserted into the filter as a quoted string literal with embedded quotes
        // doubled, so it is always compared as a value.
        System.Data.DataRow[] matches = this.summaryTable.Select("RO_ROIT_NAME = '" + name.Replace("'", "''") + "' ");
        if (matches.Length == 0)
        {
            dataRow = this.summaryTable.NewRow();
            dataRow[StringTable.ains(1115326819)] = name;
            dataRow["RO_ROIT_COUNT"] = count;
            this.summaryTable.Rows.Add(dataRow);
            return;
        }
        // Only the first match is updated when several rows share the name.
        System.Data.DataRow dataRow2 = matches[0];
        decimal num = ValueConverter.ToDecimal(dataRow2["RO_ROIT_COUNT"]);
        dataRow2["RO_ROIT_COUNT"] = num + count;
    }

    /// <summary>
    /// Opens DetailForm modally for the selected line, passing the line total computed as rate
    /// times quantity, and resets the workflow state when the dialog reports changes.
    /// </summary>
    private void EditSelectedLine(object sender, System.EventArgs e)
    {
        int num = -1;
        string empty = string.Empty;
        string empty2 = string.Empty;
        string empty3 = string.Empty;
        string empty4 = string.Empty;
        string stime = string.Empty;
        string text = string.Empty;
        decimal num2 = default(decimal);
        decimal amt = default(decimal);
        try
        {
            num = this.entryView.GetSelectedRows()[0];
            empty = this.entryView.GetRowCellValue(num, "RI_ITEM_CODE").ToString();
            empty4 = this.entryView.GetRowCellValue(num, StringTable.ains(1114679833)).ToString();
            stime = this.entryView.GetRowCellValue(num, StringTable.ains(1115346733)).ToString();
            this.entryView.GetRowCellValue(num, "RI_ITEM_NAME").ToString();
            empty2 = this.entryView.GetRowCellValue(num, StringTable.ains(1114769599)).ToString();
            // Empty quantity and rate cells read as 0, so the values after them are still read.
            num2 = ValueConverter.ToDecimal(this.entryView.GetRowCellValue(num, "RI_UNIT_QTY"));
            empty3 = this.entryView.GetRowCellValue(num, "RI_USE_LOCK_UNIT").ToString();
            text = this.entryView.GetRowCellValue(num, "RI_PACKAGE_UNIT").ToString();
            amt = ValueConverter.ToDecimal(this.entryView.GetRowCellValue(num, "RI_RATE"));
        }
        catch (System.Exception)
        {
        }
        if (empty.Equals(string.Empty))
        {
            MessageBox.Show(string.Format("商品参数错误, 请重试", new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // The check compares the cell's text, so only a value that prints as 0.0000 is rejected.
        if (empty2.Equals("0.0000"))
        {
            MessageBox.Show(string.Format("进货单价不能为0 !", new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // Line total passed to the dialog; for example, rate 12.5 and quantity 4 give 50.
        decimal num3 = amt * num2;
        DetailForm detailForm = new DetailForm(empty, empty4, null, stime, this.documentId, text, num3, this.categoryCode, empty3, this.changesTable, this.logTable);
        detailForm.afxd(this.accountEdit.Text);
        detailForm.ShowDialog();
        // Workflow state is reset only when the dialog reports changes.
        if (detailForm.HasChanges())
        {
            this.ResetWorkflowState();
        }
    }

    /// <summary>
    /// Updates the controls that depend on the selected grid row: amount-column editing, the action
    /// button, the item picture and caption, and the lookup combo items.
    /// </summary>
    private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int num = -1;
        string text = string.Empty;
        string text2 = string.Empty;
        try
        {
            num = this.entryView.GetSelectedRows()[0];
            text = this.entryView.GetRowCellValue(num, "RI_ITEM_CODE").ToString();
            text2 = this.entryView.GetRowCellValue(num, StringTable.ains(1114769599)).ToString();
            this.entryView.GetRowCellValue(num, "RI_ITEM_NAME").ToString();
        }
        catch (System.Exception)
        {
        }
        // The amount column is editable only when no row is selected; every path with a selected
        // row ends with editing off.
        if (num < 0)
        {
            this.amountColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            this.amountColumn.OptionsColumn.AllowEdit = false;
        }
        // A pending totals refresh runs once on the next selection change, and the flag is then
        // cleared.
        if (this.refreshPending)
        {
            this.RecalculateTotals();
            this.refreshPending = false;
        }
        // With no item code, the action button is disabled and the picture and lookup combo are
        // left as they were.
        if (text.Equals(string.Empty))
        {
            this.actionButton.Enabled = false;
            return;
        }
        // The action button is enabled only when the selected row's column equals the fixed
        // StringTable value.
        if (text2.Equals(StringTable.ains(1114675194)))
        {
            this.actionButton.Enabled = true;
        }
        else
        {
            this.actionButton.Enabled = false;
        }
        this.amountColumn.OptionsColumn.AllowEdit = false;
        // The picture, caption and lookup combo items are all loaded by the selected row's item
        // code.
        this.imagePreviewer.LoadPictureAndCaption(text, this.picture, this.captionLabel);
        this.allocator.FillRepositoryByQuery(this.lookupCombo, text);
    }
}
