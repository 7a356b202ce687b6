/*
 * Keeps an accrual form's totals and ledger batch in step with its data. RecalculateTotals sums
 * the item grid's rows, derives net, total and outstanding amounts through a branch on the action
 * combo's text, and writes each result into the form's editors. LoadAccountFromSession and
 * ResetAccountText set the document number box and copy its text into both tracking fields.
 * PostLedgerEntries and ReverseLedgerEntries read rows for a document id through queryRunner and
 * queue negated report lines and commands on a RecordWriter3 that the caller passes by ref.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class AccrualForm2 : DevExpress.XtraEditors.XtraForm {
    #region Operations
    /// <summary>
    /// Forms are matched on an exact string.Equals of their Name, so a browser with any other Name
    /// is not reloaded.
    /// </summary>
    private void RefreshOpenReports() {
        // Open browsers are skipped entirely while reloadRequested is true. Matching forms are cast directly
        // to RecordBrowserForm2.
        if (reloadRequested != true)
            for (int index = 0; index < Application.OpenForms.Count; index++) {
                System.Windows.Forms.Form form = Application.OpenForms[index];
                if (form.Name.Equals(StringTable.ains(1115474688))) {
                    ((RecordBrowserForm2)form).ReloadRecords();
                }
            }
    }
    /// <summary>
    /// After this call loadedDocumentNumber and savedDocumentNumber both equal the box text.
    /// </summary>
    private void LoadAccountFromSession() {
        this.docNoEdit.Text = this.cacheStore.ReadValue();
        this.loadedDocumentNumber = this.docNoEdit.Text;
        this.savedDocumentNumber = this.loadedDocumentNumber;
    }
    private void ResetAccountText() {
        this.docNoEdit.Text = StringTable.ains(1114699045);
        this.loadedDocumentNumber = this.docNoEdit.Text;
        this.savedDocumentNumber = this.loadedDocumentNumber;
    }
    private void RecalculateTotals() {
        decimal netTotal;
        decimal total;
        decimal extraAmount;
        decimal grossTotal;
        decimal discountSum = 0;
        decimal adjustment;
        int rowCount = 0;
        DataTable rows = (DataTable)itemGrid.DataSource;
        // acoo and acop are zeroed before the null check, so with no data source they stay zero
        // while the editors keep their earlier values.
        grossTotal = 0;
        netTotal = 0;
        acoo = 0;
        acop = 0;
        if (rows == null) return;
        foreach (DataRow row in rows.Rows) {
            grossTotal += ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
            acoo += ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
            // Each row's discount is rounded before it is added; with two decimals and the default
            // to-even rounding, two rows of 0.125 give 0.24, not the 0.25 of rounding the sum.
            discountSum += Math.Round(ValueConverter.ToDecimal(row[StringTable.ains(1114833634)]), AppSettings.MoneyRoundingDecimals);
            rowCount++;
        }
        grossTotal = Math.Round(grossTotal, AppSettings.TotalRoundingDecimals);
        Convert.ToDecimal(amountBox.EditValue);
        grossTotalEdit.EditValue = grossTotal;
        decNoEdit.EditValue = acoo;
        // Net is gross minus the rounded advance, e.g. gross 1300 and advance 100 give 1200.
        netTotal = grossTotal - Math.Round(Convert.ToDecimal(advanceEdit.EditValue), AppSettings.MoneyRoundingDecimals);
        extraAmount = Convert.ToDecimal(recordDate1Edit.EditValue);
        if (actionCombo.Text.Equals(StringTable.ains(1115022791))) {
            balanceBox.EditValue = 0m;
            discountAmountEdit.EditValue = Math.Round(discountSum, AppSettings.MoneyRoundingDecimals);
        } else if (actionCombo.Text.Equals(StringTable.ains(1114841010))) {
            if (selectedAccount == StringTable.ains(1114922723)) {
                // With net 1200 and 10 in balanceBox, let becomes 1100 and the adjustment 110.
                decimal let = Math.Round(0.9166666666666666666666666667m * netTotal, AppSettings.MoneyRoundingDecimals);
                adjustment = Math.Round(Convert.ToDecimal(balanceBox.EditValue) / 100 * let, AppSettings.MoneyRoundingDecimals);
            } else {
                // Here the percentage applies to net itself, so net 1200 at 10 gives 120.
                adjustment = Math.Round(Convert.ToDecimal(balanceBox.EditValue) / 100 * netTotal, AppSettings.MoneyRoundingDecimals);
            }
            discountAmountEdit.EditValue = adjustment;
            // The adjustment is read back from the editor and added, so it raises net.
            netTotal += Convert.ToDecimal(discountAmountEdit.EditValue);
        } else {
            balanceBox.EditValue = 0m;
            discountAmountEdit.EditValue = 0m;
            // Adds the zero just stored, leaving net unchanged.
            netTotal += Convert.ToDecimal(discountAmountEdit.EditValue);
        }
        if (lastError.Equals(StringTable.ains(1114679524))) {
            total = netTotal + extraAmount;
        } else {
            total = netTotal;
        }
        // AwayFromZero makes 2.345 round to 2.35 at two decimals, where the default would give
        // 2.34.
        total = Math.Round(total, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
        recordDate2Edit.EditValue = total;
        // Outstanding is total minus credit and reopen amounts, clamped at zero: total 500 with
        // 520 paid shows 0.
        decimal paid = Convert.ToDecimal(creditEdit.EditValue) + Convert.ToDecimal(reopenDateEdit.EditValue);
        if (total - paid > 0)
            cardDateEdit.EditValue = total - paid;
        else cardDateEdit.EditValue = 0m;
        // The counted rows decide whether itemCountCombo is editable.
        AppDataService.SetEditableByCount(itemCountCombo, isCountEnabled, rowCount);
        ReturnToEditMode();
    } 
    /// <summary>
    /// Each entry matched by the filter built around key gets the delta added, e.g. old 40 and new
    /// 55 add 15.
    /// </summary>
    private void AdjustEntryBalances(string key, decimal newAmount, decimal oldAmount) { 
        foreach (DataRow entry in entries.Select(StringTable.ains(1115303012) + key + StringTable.ains(1114670149))) {
            entry[StringTable.ains(1115326738)] = ValueConverter.ToDecimal(entry[StringTable.ains(1115326738)]) + (newAmount - oldAmount);
        }
    }
    private void PostLedgerEntries(string documentId, ref RecordWriter3 writer) {
        string code = string.Empty;
        string commandText = string.Empty;
        decimal amount = 0;
        queryRunner.SetSql(StringTable.ains(1115474740));
        queryRunner.AddParameter(StringTable.ains(1115474940), documentId);
        DataTable result = null;
        // A positive Query result ends the method before any report line or command is queued.
        if (queryRunner.Query(StringTable.ains(1114678444), ref result, true) > 0) return;
        foreach (DataRow row in result.Rows) {
            code = ValueConverter.ToText(row[StringTable.ains(1115303027)]);
            amount = ValueConverter.ToDecimal(row[StringTable.ains(1115302968)]);
            // Each line is reported with its amount negated and zero in the next argument.
            formatter.WriteEntryReport(code, codeText, amount * -1, 0, ref writer);
            commandText = StringTable.ains(1115474923);
            writer.Begin(RecordWriter3.BatchAction.Sql, StringTable.ains(1114685032));
            writer.SetSql(commandText);
            // The command takes the number from docNoEdit, not the documentId used in the query.
            writer.SetValue(StringTable.ains(1115378521), ((docNoEdit.EditValue).ToString()));
            writer.SetValue(StringTable.ains(1115326819), code);
            writer.SetValue(StringTable.ains(1115378519), amount);
            writer.EndCommand();
        }
    }
    private void ReverseLedgerEntries(string documentId, ref RecordWriter3 writer) {
        string code = string.Empty;
        decimal amount = 0;
        queryRunner.SetSql(StringTable.ains(1115378333));
        queryRunner.AddParameter(StringTable.ains(1115378653), documentId);
        DataTable result = null;
        // As in PostLedgerEntries, a positive result returns early, so neither report lines nor
        // the delete are queued.
        if (queryRunner.Query(StringTable.ains(1114678444), ref result, true) > 0) return;
        foreach (DataRow row in result.Rows) {
            code = ValueConverter.ToText(row[StringTable.ains(1115326819)]);
            amount = ValueConverter.ToDecimal(row[StringTable.ains(1115378519)]);
            formatter.WriteEntryReport(code, codeText, amount * -1, 0, ref writer);
        }
        // The delete is queued only after the negated report lines, and EndCommand closes the command.
        writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115378500));
        writer.AddWhere(StringTable.ains(1115378521), StringTable.ains(1114673589), documentId, string.Empty);
        writer.EndCommand();
    } 
    #endregion
} 
