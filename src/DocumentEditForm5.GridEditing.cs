/*
 * Handles the document form's record commit, new-record start, close and the editing of its item
 * grid. DeleteDocument branches on dateMode. In mode_baru it only stores the number in the two
 * document models. In mode_edit and mode_hapus it builds one RecordWriter3 batch from several
 * helpers (PostLedgerLines among them), executes it, audits the result and refreshes open forms.
 * The grid handlers share row state through itemGridView cells and a few flags:
 * RecalculateCellValue sets isLoading after every cell change, LoadSelectedRow consumes it to
 * recompute totals, and ValidateEditedRow clears canOpenDetail and sets allowEdit. Row keys come
 * from nameEdit, the tick count and the itemCount counter.
 */
using DevExpress.Data;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Runtime.CompilerServices;
using System.CodeDom;
using System.Windows.Forms;

public sealed partial class DocumentEditForm5 : XtraForm
{
    /// <summary>
    /// Returns early when the permission check fails, when LoadRecordsAlt returns 2, when the user
    /// answers No, or when the batch cannot be built. confirm decides whether the Yes/No prompt
    /// appears at all.
    /// </summary>
    private void DeleteDocument(bool confirm)
    {
        // Only mode_edit and mode_hapus require Edit permission here. The call also fills
        // licenseToken, which is later passed to the audit write.
        if (this.dateMode == ValueConverter.EditMode.mode_edit || this.dateMode == ValueConverter.EditMode.mode_hapus)
        {
            if (!this.formatter.CheckPermission(StringTable.ains(1115459159), PermissionChecker.AccessLevel.Edit, true, out this.licenseToken))
            {
                return;
            }
        }
        string text = string.Empty;
        // userName is the stored documentNumber and keys every query below. text2 is the number
        // currently typed in the edit box, used only in messages and written to documentModel.
        string userName = this.documentNumber.Trim();
        string text2 = this.documentNumberEdit.Text.Trim();
        ValueConverter.SetProgress(0);
        // A result of 2 stops the method before any prompt, model update or database write. Any
        // other result continues.
        if (this.layoutHelper.LoadRecordsAlt(userName, confirm) == 2)
        {
            return;
        }
        // For any dateMode other than the three handled below, text stays empty and the prompt
        // shows an empty message.
        if (confirm)
        {
            if (this.dateMode == ValueConverter.EditMode.mode_baru)
            {
                text = string.Format(StringTable.ains(1115369465), text2);
            }
            else if (this.dateMode == ValueConverter.EditMode.mode_edit || this.dateMode == ValueConverter.EditMode.mode_hapus)
            {
                text = string.Format(StringTable.ains(1114827241), text2);
            }
            // Answering No leaves dateMode, the models and the database unchanged.
            if (MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }
        // In mode_baru no database statement runs. The method only updates the two models, moves
        // to mode_selesai and lets ApplyModeState refresh the controls.
        if (this.dateMode == ValueConverter.EditMode.mode_baru)
        {
            ValueConverter.SetProgress(50);
            // Only the typed text is trimmed and upper-cased before it is compared with the fixed
            // StringTable entry. When they match, documentModel keeps its previous value while
            // secondaryDocumentModel is still updated.
            if (this.documentNumberEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
            {
                this.documentModel.WriteValue(text2);
            }
            this.secondaryDocumentModel.WriteValue(this.accountCode);
            this.dateMode = ValueConverter.EditMode.mode_selesai;
            this.ApplyModeState();
            ValueConverter.SetProgress(100);
            return;
        }
        if (this.dateMode == ValueConverter.EditMode.mode_edit || this.dateMode == ValueConverter.EditMode.mode_hapus)
        {
            // One writer collects every statement of this commit. WriteHeader, LoadLedgerEntries,
            // amountCalculator.urk and PostLedgerLines each append to it by ref in that order, and
            // nothing runs until Execute below.
            RecordWriter3 writer = new RecordWriter3();
            string str = string.Empty;
            writer.Reset();
            ValueConverter.SetProgress(30);
            this.documentWriter.WriteHeader(userName, ref writer);
            ValueConverter.SetProgress(50);
            this.LoadLedgerEntries(userName, ref writer);
            this.amountCalculator.urk(userName, this.defaultUnit, StringTable.ains(1114675194), ref writer);
            this.PostLedgerLines(userName, ref writer);
            // PostLedgerLines sets writer to null when its query fails. str is still empty at this
            // point, so ErrorReporter gets the formatted message with no detail text.
            if (writer == null)
            {
                text = string.Format(StringTable.ains(1115244322), text2);
                ErrorReporter.Show(text, str);
                return;
            }
            ValueConverter.SetProgress(60);
            // The footer statement runs before the header statement. Each one is bound to the
            // document number and then closed with EndCommand before the next one starts.
            writer.Begin(RecordWriter3.BatchAction.Execute, this.footerText);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), userName, string.Empty);
            writer.EndCommand();
            ValueConverter.SetProgress(80);
            writer.Begin(RecordWriter3.BatchAction.Execute, this.headerText);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), userName, string.Empty);
            writer.EndCommand();
            // Execute returns 0 on success and puts its error text in str otherwise. That text is
            // shown together with the formatted message at the end of the method.
            int num = writer.Execute(out str);
            writer = null;
            if (num == 0)
            {
                // While the form is closing the audit entry is skipped. The refresh, the model
                // updates and the switch to mode_selesai still happen.
                if (!this.isClosing)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, string.Empty, StringTable.ains(1115463694), string.Empty, userName, NoOpHelper.AuditSource.Form, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, this.licenseToken);
                }
                // After a successful batch, the same model updates as in mode_baru follow the
                // refresh of open forms.
                this.RefreshOpenForms();
                if (this.documentNumberEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
                {
                    this.documentModel.WriteValue(text2);
                }
                this.secondaryDocumentModel.WriteValue(this.accountCode);
                this.dateMode = ValueConverter.EditMode.mode_selesai;
                this.ApplyModeState();
                ValueConverter.SetProgress(100);
                return;
            }
            // On failure dateMode is not changed, so the form stays in mode_edit or mode_hapus and
            // the action can be run again.
            text = string.Format(StringTable.ains(1115244322), text2);
            ErrorReporter.Show(text, str);
        }
    }

    /// <summary>
    /// Queries the stored lines of documentNo. For each row it appends a stock reversal and an
    /// amount record carrying the negated amount to the caller's writer, so these statements run
    /// inside the caller's batch.
    /// </summary>
    private void PostLedgerLines(string documentNo, ref RecordWriter3 writer)
    {
        string text = string.Empty;
        text = StringTable.ains(1115463719);
        System.Data.DataTable dataTable = null;
        writer.Begin(RecordWriter3.BatchAction.Query);
        writer.SetSql(text);
        writer.SetValue(StringTable.ains(1114679816), documentNo);
        // A nonzero result from the query means it failed. The method then clears the writer and
        // returns, so the caller stops the save without running the batch.
        if (writer.Run(ref dataTable) > 0)
        {
            writer = null;
            return;
        }
        // An empty result (null table) returns with writer untouched, and the caller goes on to
        // execute its batch.
        if (dataTable == null)
        {
            return;
        }
        foreach (DataRow dataRow in dataTable.Rows)
        {
            string IDMenu = ValueConverter.ToText(dataRow[StringTable.ains(1114644440)]);
            string text2 = ValueConverter.ToText(dataRow[StringTable.ains(1115461942)]);
            // The amount is negated before writing: a stored 150.00 is written as -150.00 against
            // the key in text2.
            decimal num = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114679962)]);
            this.amountCalculator.ReverseStockEntry(IDMenu, documentNo, ValueConverter.ToText(dataRow[StringTable.ains(1114887505)]), ValueConverter.ToText(dataRow[StringTable.ains(1114663214)]), ref writer);
            RecordWriter2.WriteAmountRecord(text2, decimal.MinusOne * num, ref writer);
        }
        dataTable = null;
    }

    private void ReloadData(object sender, System.EventArgs e)
    {
        // The HideProgress and aope calls wrap the work here the same way they wrap a save.
        ValueConverter.HideProgress();
        this.TryPostPayments();
        ValueConverter.SetActivity();
    }

    /// <summary>
    /// Needs Add permission, which also refreshes licenseToken. While a document is open in
    /// mode_edit or mode_baru it shows the current number and does nothing else. mode_hapus and
    /// mode_selesai pass through.
    /// </summary>
    private void StartNewRecord(object sender, System.EventArgs e)
    {
        if (!this.formatter.CheckPermission(StringTable.ains(1115459159), PermissionChecker.AccessLevel.Add, true, out this.licenseToken))
        {
            return;
        }
        if (this.dateMode == ValueConverter.EditMode.mode_edit || this.dateMode == ValueConverter.EditMode.mode_baru)
        {
            MessageBox.Show(string.Format(StringTable.ains(1114701672), this.documentNumberEdit.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        // ResetForm runs before the mode switch. ApplyModeState must follow the assignment so the
        // controls match mode_baru before the number is cleared and focused.
        this.ResetForm();
        this.dateMode = ValueConverter.EditMode.mode_baru;
        this.ApplyModeState();
        this.ClearDocumentNumber();
        this.documentNumberEdit.Focus();
    }

    private void OnDeleteDocumentClick(object sender, System.EventArgs e)
    {
        ValueConverter.HideProgress();
        // confirm is true here, so in mode_baru, mode_edit and mode_hapus the user always sees the
        // Yes/No prompt first.
        this.DeleteDocument(true);
        ValueConverter.SetActivity();
    }

    private void CloseButtonClick(object sender, System.EventArgs e)
    {
        base.Close();
    }

    /// <summary>
    /// Removes the first selected item row after confirmation. It then removes the extrasTable rows
    /// that share that row's key, renumbers the grid's table and recomputes totals.
    /// </summary>
    private void DeleteSelectedRow(object sender, System.EventArgs e)
    {
        int num = -1;
        string str = string.Empty;
        string str2 = string.Empty;
        string userName = this.documentNumber.Trim();
        // Reading the cells throws when nothing is selected (empty array) or a cell is null. The
        // exception is swallowed and str stays empty, which the check below reports instead of
        // deleting.
        try
        {
            num = this.itemGridView.GetSelectedRows()[0];
            str = this.itemGridView.GetRowCellValue(num, StringTable.ains(1114663675)).ToString();
            str2 = this.itemGridView.GetRowCellValue(num, StringTable.ains(1114679833)).ToString();
            string text = this.itemGridView.GetRowCellValue(num, StringTable.ains(1114682231)).ToString();
        }
        catch (Exception)
        {
        }
        if (str.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.ains(1115376649)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (MessageBox.Show(string.Format(StringTable.ains(1114641592), str), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // str2 was read before the delete, so the matching extrasTable rows can still be
            // removed after the grid row is gone.
            this.itemGridView.DeleteRow(num);
            UiHelper.RemoveRowsMatchingCode(this.extrasTable, str2);
            // The cast requires the grid to be bound to a DataTable. Renumbering happens after
            // both removals so the line numbers stay consecutive.
            ValueConverter.RenumberRows((System.Data.DataTable)this.itemGrid.DataSource);
            this.RecalculateTotals();
        }
    }

    private void OnModeChanged(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Copies the first selected row's item code, column 1114682231 and column 1114663655 into
    /// pendingExtras. It then locks the code column and loads the picture, caption and item combo
    /// for that code.
    /// </summary>
    private void LoadSelectedRow(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int num = -1;
        string text = string.Empty;
        string text2 = string.Empty;
        string text3 = string.Empty;
        try
        {
            num = this.itemGridView.GetSelectedRows()[0];
            text = this.itemGridView.GetRowCellValue(num, StringTable.ains(1114663675)).ToString();
            this.itemGridView.GetRowCellValue(num, StringTable.ains(1114769599)).ToString();
            this.itemGridView.GetRowCellValue(num, StringTable.ains(1114769580)).ToString();
            text2 = this.itemGridView.GetRowCellValue(num, StringTable.ains(1114682231)).ToString();
            text3 = this.itemGridView.GetRowCellValue(num, StringTable.ains(1114663655)).ToString();
            // If a cell read after the item code throws, these three calls are skipped while text
            // is already set, so the picture and combo below still load.
            this.pendingExtras.eia(text);
            this.pendingExtras.eie(text3);
            this.pendingExtras.eil(text2);
        }
        catch (Exception)
        {
        }
        // RecalculateCellValue sets isLoading after every cell change. The first selection change
        // that follows recomputes totals once and clears the flag.
        if (this.isLoading)
        {
            this.RecalculateTotals();
            this.isLoading = false;
        }
        // A row without an item code, such as the new item row, leaves the column lock, picture
        // and combo as they were.
        if (text.Equals(string.Empty))
        {
            return;
        }
        this.colItemCode.OptionsColumn.AllowEdit = false;
        this.auditLog.LoadPictureAndCaption(text, this.pictureEdit, this.statusLabel2);
        this.comboBinder.FillRepositoryByQuery(this.itemComboRepository, text);
    }

    /// <summary>
    /// Branches on the changed column's FieldName. A change of item code fills the row from
    /// currentRecord and the fee rules. A change of quantity, price or column 1114760780 recomputes
    /// the net price (1114637804) and the rate amount (1114833634). A change of the rate column
    /// recomputes only the rate amount. A change of column 1115415788 only updates the status.
    /// </summary>
    private void RecalculateCellValue(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {

        object let = e.Value;
        decimal num2 = 0m;
        decimal num = 0m;
        decimal num3 = 0m;
        decimal num4 = 0m;
        decimal num5 = 0m;
        decimal num6 = 0m;
        decimal num7 = 0m;
        decimal num8 = 0m;
        decimal num9 = 0m;
        string text = string.Empty;
        string text2 = string.Empty;
        string text3 = string.Empty;
        string startTime = string.Empty;
        string text4 = string.Empty;
        string text5 = string.Empty;
        string text6 = string.Empty;
        string text7 = string.Empty;
        string text8 = string.Empty;
        string str = string.Empty;
        string text9 = string.Empty;
        decimal num10 = 0m;
        int num12 = 0;
        int num13 = -1;
        try
        {
            // text4 is the row's status cell. Later branches keep a status equal to entry
            // 1114642196, which new rows get below, and set every other row to entry 1114642200.
            text4 = this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (Exception)
        {
        }
        // Every value needed from currentRecord is copied out before currentRecord.Clear() is
        // called below, so these reads must stay ahead of it.
        if (e.Column.FieldName.Equals(StringTable.ains(1114663675)))
        {
            text2 = this.currentRecord.aumi();
            text5 = this.currentRecord.eid();
            text6 = this.currentRecord.eie();
            text7 = this.currentRecord.eih();
            num = this.currentRecord.auml();
            text9 = this.currentRecord.eil();
            str = this.currentRecord.eif();
            text8 = this.currentRecord.eig();
            this.currentRecord.eic();
            text3 = this.currentRecord.eii();
            // Only when actionCombo shows entry 1115022791 are the rate (num3) and startTime taken
            // from currentRecord. Every other choice uses rate 0 and an empty startTime.
            if (this.actionCombo.Text.Equals(StringTable.ains(1115022791)))
            {
                num3 = this.currentRecord.aump();
                startTime = this.currentRecord.eiq();
                num10 = 0m;
            }
            else if (this.actionCombo.Text.Equals(StringTable.ains(1114841010)))
            {
                num3 = 0m;
                num10 = 0m;
            }
            else
            {
                num3 = 0m;
                num10 = 0m;
            }
            this.currentRecord.Clear();
            // num12 is the highest line number already in itemTable. A new row receives num12 + 1.
            num12 = ValueConverter.GetMaxLineNumber(this.itemTable);
            num2 = 1m;
            try
            {
                // If reading the quantity fails, it stays 1, the price keeps the value from
                // currentRecord.auml() and num13 stays -1. The row is then handled as new.
                num2 = Convert.ToDecimal(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
                num = Convert.ToDecimal(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
                num13 = Convert.ToInt32(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698683)));
            }
            catch (Exception)
            {
            }
            num = Math.Round(num, AppSettings.MoneyRoundingDecimals);
            num10 = this.amountCalculator.CalculateRateAmount(num, num3, startTime);
            // When the returned text equals entry 1114840527, the first fee value moves to
            // amountEdit and the row gets 0 in its place. ApplyRateRules may then adjust all four
            // fee values by ref.
            this.comboBinder.GetFeeDetails(this.customerLookup.EditValue.ToString(), text2, out text, out num4, out num5, out num6, out num7);
            if (text.Equals(StringTable.ains(1114840527)))
            {
                this.amountEdit.EditValue = num4;
                num4 = 0m;
            }
            this.comboBinder.ApplyRateRules(text2, this.branchCode, text6, GetSelectedDate(), num, ref num4, ref num5, ref num6, ref num7, string.Empty);
            text = string.Empty;
            // A line number of 0 or less marks a new row, which receives a generated key, the next
            // line number and every field. An existing row keeps its key and line number, has only
            // the item-dependent fields refreshed, and gets 0 in the rate-amount column.
            if (num13 <= 0)
            {
                this.itemCount++;
                num12++;
                // The key joins separator, nameEdit text, separator, current tick count, separator
                // and itemCount. itemCount is raised first, so two rows created within the same
                // tick still get different keys.
                text = StringTable.ains(1114678098) + this.nameEdit.Text + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + this.itemCount.ToString();
                if (text4.Equals(string.Empty))
                {
                    // The new-row status is written only when the status cell is empty, so an
                    // existing status is kept.
                    this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
                }
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), text);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698683), num12);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), text5);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), text6);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), num2);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), num);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), num4);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760946), num5);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760883), num6);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114761076), num7);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), num3);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), text7);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769580), text3);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), text9);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114676363), str);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663320), text8);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115415788), string.Empty);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), num10);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114887174), startTime);
                this.colItemCode.OptionsColumn.AllowEdit = false;
            }
            else
            {
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), text5);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), text6);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), num2);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), num);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), num4);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760946), num5);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760883), num6);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114761076), num7);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), num3);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), text7);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769580), text3);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), text9);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114676363), str);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663320), text8);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115415788), string.Empty);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), 0);
            }
            // The item combo is refilled for the newly chosen code, as LoadSelectedRow does on
            // selection.
            this.comboBinder.FillRepositoryByQuery(this.itemComboRepository, text2);
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114698715)))
        {
            // In this branch and the two that use CalculateNetPrice below, num5, num6 and num8 are
            // still 0 when passed, because only the item code branch assigns them.
            try
            {
                num = Math.Round(Convert.ToDecimal(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786))), AppSettings.MoneyRoundingDecimals);
                text2 = this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)).ToString();
                text6 = this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();
                startTime = this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();
                // A negative quantity is taken as positive: -4 becomes 4. The price is written
                // back rounded at the next step.
                num2 = Math.Abs(Convert.ToDecimal(let));
                num7 = Convert.ToDecimal(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
                text9 = this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114682231)).ToString();
                num9 = UiHelper.CalculateNetPrice(num2, num, num7, num5, num6, num8);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), num);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), num9);
                if (!text4.Equals(StringTable.ains(1114642196)))
                {
                    this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
                // The rate amount is derived from the new net price, so this step must follow the
                // net price update.
                num3 = Convert.ToDecimal(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
                num10 = this.amountCalculator.CalculateRateAmount(num9, num3, startTime);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), num10);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1115415788)))
        {
            try
            {
                if (!text4.Equals(StringTable.ains(1114642196)))
                {
                    this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114663786)))
        {
            try
            {
                // The price is made positive and rounded to AppSettings.MoneyRoundingDecimals places before use.
                // With 2 places, -3.456 becomes 3.46.
                num = Math.Round(Math.Abs(Convert.ToDecimal(let)), AppSettings.MoneyRoundingDecimals);
                num2 = Math.Abs(Convert.ToDecimal(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                num7 = Convert.ToDecimal(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
                startTime = this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();
                num9 = UiHelper.CalculateNetPrice(num2, num, num7, num5, num6, num8);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), num9);
                if (!text4.Equals(StringTable.ains(1114642196)))
                {
                    this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
                num3 = Convert.ToDecimal(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
                num10 = this.amountCalculator.CalculateRateAmount(num9, num3, startTime);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), num10);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114760780)))
        {
            // The edited value for column 1114760780 is made positive before the net price is
            // recomputed from the stored quantity and price.
            try
            {
                num = Math.Round(Convert.ToDecimal(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786))), AppSettings.MoneyRoundingDecimals);
                num2 = Math.Abs(Convert.ToDecimal(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                num7 = Math.Abs(Convert.ToDecimal(let));
                startTime = this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();
                num9 = UiHelper.CalculateNetPrice(num2, num, num7, num5, num6, num8);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), num9);
                if (!text4.Equals(StringTable.ains(1114642196)))
                {
                    this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
                num3 = Convert.ToDecimal(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
                num10 = this.amountCalculator.CalculateRateAmount(num9, num3, startTime);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), num10);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114760759)))
        {
            // The rate column reuses the stored net price, rounded, instead of recomputing it, and
            // then updates only the rate amount.
            try
            {
                num9 = Math.Round(Convert.ToDecimal(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804))), AppSettings.MoneyRoundingDecimals);
                num3 = Math.Abs(Convert.ToDecimal(let));
                startTime = this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();
                num10 = this.amountCalculator.CalculateRateAmount(num9, num3, startTime);
                this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), num10);
                if (!text4.Equals(StringTable.ains(1114642196)))
                {
                    this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
        // Totals are recomputed after every change, including ones that matched no branch.
        // isLoading makes the next selection change recompute them once more.
        this.RecalculateTotals();
        this.isLoading = true;
    }

    /// <summary>
    /// Rejects a row without an item code and caps the quantity against num4 plus num6. For rows
    /// whose column 1114769599 equals entry 1114675194 it floors the quantity and may open
    /// DetailDialog. Finally it writes quantity, price and column 1114760780 back as positive
    /// values.
    /// </summary>
    private void ValidateEditedRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        decimal num = 0m;
        decimal num2 = 0m;
        decimal num3 = 0m;
        decimal num4 = 0m;
        decimal num5 = 0m;
        decimal num6 = 0m;
        string text = string.Empty;
        string text2 = string.Empty;
        string text3 = string.Empty;
        string text5 = string.Empty;
        string idservice = string.Empty;
        string text4 = string.Empty;
        // The reads stop at the first exception, leaving every later value at its default, and the
        // checks below then use those defaults.
        try
        {
            num = ValueConverter.ToDecimal(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            num2 = ValueConverter.ToDecimal(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
            num3 = ValueConverter.ToDecimal(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
            text = Convert.ToString(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769599)));
            text2 = Convert.ToString(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            text5 = Convert.ToString(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)));
            idservice = Convert.ToString(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
            text4 = Convert.ToString(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115390203)));
            Convert.ToString(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769580)));
            text3 = Convert.ToString(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)));
            num4 = Convert.ToDecimal(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114913713)));
            Convert.ToDecimal(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115462926)));
            Convert.ToDecimal(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115462960)));
            num6 = Convert.ToDecimal(this.itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115387144)));
        }
        catch (Exception)
        {
        }
        // A missing item code marks the row invalid and sets the column error. The method still
        // continues, so the values below are written back anyway.
        if (text2.Equals(string.Empty))
        {
            GridColumn column = this.itemGridView.Columns[StringTable.ains(1114663675)];
            e.Valid = false;
            this.itemGridView.SetColumnError(column, UiHelper.LocalizedText02);
            SendKeys.Send(StringTable.ains(1114641750));
        }
        // The quantity may not be larger than num4 plus num6. For example, num4 = 5, num = 10 and
        // num6 = 2 gives 5 - 8 = -3, so the quantity is reset to 2. The difference is rounded to
        // AppSettings.AmountRoundingDecimals places before the comparison.
        if (Math.Round(num4 - (num - num6), AppSettings.AmountRoundingDecimals) < 0m)
        {
            MessageBox.Show(StringTable.ains(1115464042), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            SendKeys.Send(StringTable.ains(1114641750));
            // After the message the quantity is replaced by num6. The write-back at the end then
            // stores that value in the cell.
            num = num6;
        }
        if (text.Equals(StringTable.ains(1114675194)))
        {
            // Flooring runs before the absolute value below, so 2.7 becomes 2, while -2.3 floors
            // to -3 and is then stored as 3.
            num = Math.Floor(num);
            if (this.canOpenDetail)
            {
                // The dialog opens only while canOpenDetail is set. The flag is cleared at the end
                // of every validation, so it needs to be set again before the dialog can reappear.
                num5 = this.amountCalculator.GetQuantityInBaseUnits(text2, text5, num);
                DetailDialog dialog = new DetailDialog(text2, idservice, text4, (string)null, this.documentNumber, num5, this.defaultUnit, text3, this.extrasTable, this.balanceTable);
                dialog.asgz(this.typeCombo.Text);
                // ShowDialog is modal, so validation waits until DetailDialog closes. The dialog
                // receives extrasTable and balanceTable.
                dialog.ShowDialog();
            }
        }
        num = Math.Abs(num);
        num2 = Math.Abs(num2);
        num3 = Math.Abs(num3);
        this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), num);
        this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), num2);
        this.itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), num3);
        this.SetColumnFocus(true);
        // DevExpress uses negative row handles for the new item row, so the code column is
        // unlocked again only when that row is validated.
        if (e.RowHandle < 0)
        {
            this.colItemCode.OptionsColumn.AllowEdit = true;
        }
        this.allowEdit = true;
        this.canOpenDetail = false;
    }
}
