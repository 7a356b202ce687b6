/*
 * Keeps a document entry form in step as the user edits it. Edits to grid cells go through
 * OnEntryCellValueChanged, which branches on the edited column, reads the other cells of the same
 * row, and writes derived amounts and a posted-status mark back with SetRowCellValue. Every cell
 * change ends with a call to RecalculateTotals. Row validation normalizes quantity, price and
 * discount, and may open DetailForm while newRowPending is set. Header editors mostly call
 * ResetWorkflowState and RecalculateTotals. The gridLoaded flag lets the discount branch clear
 * baseAmountEdit without that editor's handler recalculating totals.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class DocumentEditorForm : XtraForm
{
    /// <summary>
    /// Nothing is returned; every result goes into cells of the edited row. A column that no branch
    /// matches still reaches the RecalculateTotals call at the end.
    /// </summary>
    private void OnEntryCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        // Holds the new cell value, which the quantity, price, discount and discount-value
        // branches read in place of the grid cell.
        object obj2 = e.Value;
        decimal num = 0M;
        decimal num2 = 0M;
        decimal num3 = 0M;
        decimal num4 = 0M;
        decimal num5 = 0M;
        decimal num15 = 0M;
        string str2 = string.Empty;
        string str3 = string.Empty;
        string str4 = string.Empty;
        string str5 = string.Empty;
        string str6 = string.Empty;
        string str7 = string.Empty;
        string str11 = string.Empty;
        string str12 = string.Empty;
        decimal num17 = 0M;
        string str13 = string.Empty;
        string str14 = string.Empty;
        string str15 = string.Empty;
        string str16 = string.Empty;
        int num6 = 0;
        // Starts at -1 so that if the id cannot be read, the row counts as new (id not above zero)
        // in the item branch.
        int num7 = -1;
        string str17 = string.Empty;
        decimal num18 = 0M;
        decimal num19 = 0M;
        try
        {
            // When this read throws, str16 stays empty. The later checks against "0" then treat
            // the row as not "0" and mark it "2". In a new row, an empty value becomes "0"
            // instead.
            str16 = this.entryView.GetRowCellValue(e.RowHandle, "gridColumnPosted").ToString();
        }
        catch (Exception)
        {
        }
        // Item branch: fills the whole row from the attributes that entryRecord returns.
        if (e.Column.FieldName.Equals("Barang"))
        {
            str15 = e.Value.ToString();
            str15 = this.entryRecord.aumi();
            str11 = this.entryRecord.eid();
            str3 = this.entryRecord.eie();
            str4 = this.entryRecord.eih();
            num4 = this.entryRecord.auml();
            str7 = this.entryRecord.eil();
            str5 = this.entryRecord.eig();
            str6 = this.entryRecord.eif();
            str14 = this.entryRecord.eio();
            str13 = this.entryRecord.ein();
            str2 = this.entryRecord.eie();
            num17 = this.entryRecord.aumr();
            num15 = this.entryRecord.aumq();
            num18 = this.entryRecord.aumu();
            this.entryRecord.eim();
            num2 = this.entryRecord.aums();
            // Only the "Pembelian" direction takes a value from aump and a warehouse code from
            // eiq. Every other direction leaves both amounts at zero and the warehouse code empty.
            if (this.directionEdit.Text.Equals("Pembelian"))
            {
                num3 = this.entryRecord.aump();
                num5 = 0M;
                str17 = this.entryRecord.eiq();
            }
            else if (this.directionEdit.Text.Equals("Penjualan"))
            {
                num3 = new decimal();
                num5 = new decimal();
            }
            else
            {
                num3 = new decimal();
                num5 = new decimal();
            }
            // The highest line number in entryTable so far. It is raised by one only when a new
            // row is numbered below.
            num6 = ValueConverter.GetMaxLineNumber(this.entryTable);
            // Quantity defaults to 1. Both reads share one try, so if the quantity cell throws
            // (for example on DBNull), the id read is skipped and num7 stays -1.
            num = new decimal(1);
            try
            {
                num = Convert.ToDecimal(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnQty1"));
                num7 = Convert.ToInt32(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnErpId"));
            }
            catch (Exception)
            {
            }
            // Both prices are rounded before use. With MoneyRoundingDecimals of 2, 12.3456 becomes
            // 12.35.
            num4 = Math.Round(num4, AppSettings.MoneyRoundingDecimals);
            num17 = Math.Round(num17, AppSettings.MoneyRoundingDecimals);
            // The amount basis is the num17 price when it is non-zero, otherwise num4, times the
            // quantity. With num17 = 0, num4 = 12.35 and quantity 3, 37.05 is passed with num3 and
            // the warehouse code.
            num5 = this.amountCalculator.CalculateRateAmount((((num17 != 0M) ? num17 : num4) * num), num3, str17);
            num5 = Math.Round(num5, AppSettings.MoneyRoundingDecimals);
            // Converts a quantity of 1 into base units. The result is written to
            // gridColumnModalAverage only for new rows.
            num19 = this.amountCalculator.GetQuantityInBaseUnits(str15, str3, new decimal(1));
            str12 = string.Empty;
            // A row with no positive id is treated as new. It gets an RID, a line number and, if
            // enabled, an input timestamp. Existing rows keep those cells.
            if (num7 <= 0)
            {
                // maxSequence is a form field, so each new row in the session gets a different
                // suffix even when two rows get the same tick count.
                this.maxSequence++;
                num6++;
                // The RID joins codeEdit's text, the current tick count and maxSequence, each
                // preceded by the same StringTable entry.
                str12 = ((((StringTable.ains(1114678098) + this.codeEdit.Text) + StringTable.ains(1114678098)) + Convert.ToString(DateTime.Now.Ticks)) + StringTable.ains(1114678098)) + this.maxSequence.ToString();
                // Only an empty posted value is set to "0". A value already present is kept.
                if (str16.Equals(string.Empty))
                {
                    this.entryView.SetRowCellValue(e.RowHandle, "gridColumnPosted", "0");
                }
                this.entryView.SetRowCellValue(e.RowHandle, "RID", str12);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnErpId", num6);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnKodeBarang", str11);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnNamaBarang", str3);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnQty1", num);
                // The unit price follows the same rule as the amount basis above: num17 when
                // non-zero, else num4.
                if (num17 != 0M)
                {
                    this.entryView.SetRowCellValue(e.RowHandle, "gridColumnHargaSatuan", num17);
                }
                else
                {
                    this.entryView.SetRowCellValue(e.RowHandle, "gridColumnHargaSatuan", num4);
                }
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnDisc", num2);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnDiscValue", num3);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnKeterangan", str4);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnHargaRaw", str7);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnRegNum", str5);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnKa", str6);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnSn", string.Empty);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnTotalStok1", num5);
                this.entryView.SetRowCellValue(e.RowHandle, "Unit", str13);
                this.entryView.SetRowCellValue(e.RowHandle, StringTable.ains(1115346733), str14);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnKode", num15);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnHargaJualERP", str2);
                this.entryView.SetRowCellValue(e.RowHandle, StringTable.ains(1115379596), num17);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnHargaBeliAverage", num18);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnModalAverage", num19);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnKodeWarehouse", str17);
                // The input timestamp is written only when AppSettings.ShowEntryColumnPair is on.
                if (AppSettings.ShowEntryColumnPair)
                {
                    this.entryView.SetRowCellValue(e.RowHandle, "gridColumnTanggalInput", DateTime.Now);
                }
                // Locks amountColumn while the new row is filled in. OnEntryValidateRow unlocks it
                // when the validated row handle is negative.
                this.amountColumn.OptionsColumn.AllowEdit = false;
            }
            else
            {
                // Existing row: any posted value other than "0" becomes "2". The item cells are
                // rewritten, but RID, the line number, the warehouse code and
                // gridColumnModalAverage are left as they were.
                if (!str16.Equals("0"))
                {
                    this.entryView.SetRowCellValue(e.RowHandle, "gridColumnPosted", "2");
                }
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnKodeBarang", str11);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnNamaBarang", str3);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnQty1", num);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnHargaSatuan", (num17 != 0M) ? num17 : num4);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnDisc", num2);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnDiscValue", num3);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnKeterangan", str4);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnHargaRaw", str7);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnRegNum", str5);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnKa", str6);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnSn", string.Empty);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnTotalStok1", num5);
                this.entryView.SetRowCellValue(e.RowHandle, "Unit", str13);
                this.entryView.SetRowCellValue(e.RowHandle, StringTable.ains(1115346733), str14);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnKode", num15);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnHargaJualERP", str2);
                this.entryView.SetRowCellValue(e.RowHandle, StringTable.ains(1115379596), num17);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnHargaBeliAverage", num18);
            }
            // Runs for new and existing rows alike, refilling lookupCombo from the allocator query
            // keyed by str15.
            this.allocator.FillRepositoryByQuery(this.lookupCombo, str15);
        }
        else if (e.Column.FieldName.Equals("gridColumnSn"))
        {
            // Changing the serial-number cell only updates the posted mark; no amount is
            // recalculated.
            try
            {
                if (!str16.Equals("0"))
                {
                    this.entryView.SetRowCellValue(e.RowHandle, "gridColumnPosted", "2");
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals("gridColumnQty1"))
        {
            // Quantity branch: recomputes the line amount and the rate amount from the new
            // quantity.
            try
            {
                num4 = Math.Round(Convert.ToDecimal(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnHargaSatuan")), AppSettings.MoneyRoundingDecimals);
                // The absolute value is used for the calculation only. The cell keeps its sign
                // until OnEntryValidateRow writes the absolute value back.
                num = Math.Abs(Convert.ToDecimal(obj2));
                num2 = Convert.ToDecimal(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnDisc"));
                // Line amount = qty × (price − disc% × price), rounded. For qty 3, price 10.00 and
                // disc 15, that is 3 × (10.00 − 1.50) = 25.50. It goes to the column named by the
                // StringTable entry.
                decimal num16 = Math.Round((decimal) (num * (num4 - ((num2 / new decimal(100)) * num4))), AppSettings.MoneyRoundingDecimals);
                this.entryView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), num16);
                if (!str16.Equals("0"))
                {
                    this.entryView.SetRowCellValue(e.RowHandle, "gridColumnPosted", "2");
                }
                num3 = Convert.ToDecimal(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnDiscValue"));
                str17 = Convert.ToString(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnKodeWarehouse"));
                // The rate amount is derived from the fresh line amount, the row's discount value
                // and its warehouse code, then stored in gridColumnTotalStok1.
                num5 = this.amountCalculator.CalculateRateAmount(num16, num3, str17);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnTotalStok1", num5);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals("gridColumnHargaSatuan"))
        {
            // Price branch: the same formula as the quantity branch, but with the edited price
            // taken as an absolute value and rounded before use.
            try
            {
                num4 = Math.Abs(Convert.ToDecimal(obj2));
                num = Math.Abs(Convert.ToDecimal(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnQty1")));
                num2 = Convert.ToDecimal(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnDisc"));
                num4 = Math.Round(num4, AppSettings.MoneyRoundingDecimals);
                decimal num10 = Math.Round((decimal) (num * (num4 - ((num2 / new decimal(100)) * num4))), AppSettings.MoneyRoundingDecimals);
                this.entryView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), num10);
                if (!str16.Equals("0"))
                {
                    this.entryView.SetRowCellValue(e.RowHandle, "gridColumnPosted", "2");
                }
                str17 = Convert.ToString(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnKodeWarehouse"));
                num3 = Convert.ToDecimal(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnDiscValue"));
                decimal num13 = this.amountCalculator.CalculateRateAmount(num10, num3, str17);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnTotalStok1", num13);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals("gridColumnDisc"))
        {
            // Discount-percent branch: uses the same formula as the quantity branch, but takes the
            // percent from the edited value.
            try
            {
                num4 = Math.Round(Convert.ToDecimal(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnHargaSatuan")), AppSettings.MoneyRoundingDecimals);
                num = Math.Abs(Convert.ToDecimal(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnQty1")));
                num2 = Math.Abs(Convert.ToDecimal(obj2));
                decimal num9 = Math.Round((decimal) (num * (num4 - ((num2 / new decimal(100)) * num4))), AppSettings.MoneyRoundingDecimals);
                this.entryView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), num9);
                if (!str16.Equals("0"))
                {
                    this.entryView.SetRowCellValue(e.RowHandle, "gridColumnPosted", "2");
                }
                // While gridLoaded is true, OnBaseAmountEditValueChanged only clears the flag and
                // skips its recalculation. The flag is then reset here in case no change event
                // fired, for example when the value was already zero.
                this.gridLoaded = true;
                this.baseAmountEdit.EditValue = new decimal(0);
                this.gridLoaded = false;
                str17 = Convert.ToString(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnKodeWarehouse"));
                num3 = Convert.ToDecimal(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnDiscValue"));
                decimal num12 = this.amountCalculator.CalculateRateAmount(num9, num3, str17);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnTotalStok1", num12);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals("gridColumnDiscValue"))
        {
            // Discount-value branch: reuses the stored line amount instead of rebuilding it from
            // quantity, price and percent.
            try
            {
                decimal num8 = Math.Round(Convert.ToDecimal(this.entryView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804))), AppSettings.MoneyRoundingDecimals);
                num3 = Math.Abs(Convert.ToDecimal(obj2));
                str17 = Convert.ToString(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnKodeWarehouse"));
                decimal num11 = this.amountCalculator.CalculateRateAmount(num8, num3, str17);
                this.entryView.SetRowCellValue(e.RowHandle, "gridColumnTotalStok1", num11);
                if (!str16.Equals("0"))
                {
                    this.entryView.SetRowCellValue(e.RowHandle, "gridColumnPosted", "2");
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals("gridColumnTanggalInput") || e.Column.FieldName.Equals("gridColumnUT"))
        {
            // Date and UT edits only update the posted mark.
            try
            {
                if (!str16.Equals("0"))
                {
                    this.entryView.SetRowCellValue(e.RowHandle, "gridColumnPosted", "2");
                }
            }
            catch (Exception)
            {
            }
        }
        // Runs after every branch, and also for columns no branch handles. refreshPending is then
        // raised.
        this.RecalculateTotals();
        this.refreshPending = true;
    }

    /// <summary>
    /// Sets NoAction so the grid shows no error of its own for a row that OnEntryValidateRow marks
    /// invalid.
    /// </summary>
    private void OnEntryInvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    /// <summary>
    /// Reads the row's cells, cancels a row that has no item, opens DetailForm for rows whose
    /// gridColumnKeterangan is "1" while newRowPending is set, and writes quantity, price and
    /// discount back as absolute values. It also restores column focus and edit rights.
    /// </summary>
    private void OnEntryValidateRow(object sender, ValidateRowEventArgs e)
    {
        decimal num = 0M;
        decimal num2 = 0M;
        decimal num3 = 0M;
        string str = string.Empty;
        string str2 = string.Empty;
        string str3 = string.Empty;
        string str4 = string.Empty;
        string str5 = string.Empty;
        string str6 = string.Empty;
        decimal num7 = 0M;
        // If a read throws, that value and every later one keep their starting zero or empty
        // value.
        try
        {
            num = Convert.ToDecimal(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnQty1"));
            num2 = Convert.ToDecimal(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnHargaSatuan"));
            num3 = Convert.ToDecimal(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnDisc"));
            str3 = Convert.ToString(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnKeterangan"));
            str = Convert.ToString(this.entryView.GetRowCellValue(e.RowHandle, "Barang"));
            Convert.ToString(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnNamaBarang"));
            str5 = Convert.ToString(this.entryView.GetRowCellValue(e.RowHandle, "RID"));
            str4 = Convert.ToString(this.entryView.GetRowCellValue(e.RowHandle, StringTable.ains(1115346733)));
            str2 = Convert.ToString(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnPosted"));
            str6 = Convert.ToString(this.entryView.GetRowCellValue(e.RowHandle, "Unit"));
            num7 = Convert.ToDecimal(this.entryView.GetRowCellValue(e.RowHandle, "gridColumnModalAverage"));
        }
        catch (Exception)
        {
        }
        // Marks the row invalid and sends Escape to cancel the edit. The method does not return
        // here, so the normalization steps below still run.
        if (str.Equals(string.Empty))
        {
            e.Valid = false;
            SendKeys.Send("{ESC}");
        }
        // For rows with "1" in gridColumnKeterangan, the quantity is floored to a whole number
        // before anything else uses it.
        if (str3.Equals("1"))
        {
            num = Math.Floor(num);
            if (this.newRowPending)
            {
                // The total passed to DetailForm is ModalAverage × the floored quantity. With 2.5
                // and 4.7, that is 2.5 × 4 = 10.
                decimal num5 = num7 * num;
                DetailForm detailForm = new DetailForm(str, str5, null, str4, this.documentId, str6, num5, this.categoryCode, str2, this.changesTable, this.logTable);
                detailForm.afxd(this.accountEdit.Text);
                // Shown modally, so validation waits until the dialog closes.
                detailForm.ShowDialog();
            }
        }
        // Writes back absolute values, so a quantity of -3 is stored as 3. The same applies to
        // price and discount.
        num = Math.Abs(num);
        num2 = Math.Abs(num2);
        num3 = Math.Abs(num3);
        this.entryView.SetRowCellValue(e.RowHandle, "gridColumnQty1", num);
        this.entryView.SetRowCellValue(e.RowHandle, "gridColumnHargaSatuan", num2);
        this.entryView.SetRowCellValue(e.RowHandle, "gridColumnDisc", num3);
        this.SetColumnsAllowFocus(true);
        // A negative handle is a grid row not yet committed to the data source. amountColumn,
        // which the item branch locked, is unlocked only in that case.
        if (e.RowHandle < 0)
        {
            this.amountColumn.OptionsColumn.AllowEdit = true;
        }
        // Cleared after every validation, so DetailForm is not shown again until newRowPending is
        // set true again.
        this.newRowPending = false;
    }

    /// <summary>
    /// Keeps the advance amount non-negative (-50 becomes 50) before totals are recalculated.
    /// </summary>
    private void OnAdvanceEditValueChanged(object sender, EventArgs e)
    {
        this.advanceEdit.EditValue = Math.Abs(Convert.ToDecimal(this.advanceEdit.EditValue));
        this.RecalculateTotals();
    }

    /// <summary>
    /// When gridLoaded is true, the flag is cleared and recalculation is skipped for this one
    /// change. Otherwise totals are recalculated.
    /// </summary>
    private void OnBaseAmountEditValueChanged(object sender, EventArgs e)
    {
        if (this.gridLoaded)
        {
            this.gridLoaded = false;
        }
        else
        {
            this.RecalculateTotals();
        }
    }

    /// <summary>
    /// Same non-negative rule as the advance editor, applied to maxEdit.
    /// </summary>
    private void OnMaxEditValueChanged(object sender, EventArgs e)
    {
        this.maxEdit.EditValue = Math.Abs(Convert.ToDecimal(this.maxEdit.EditValue));
        this.RecalculateTotals();
    }

    private void OnEditorValueIgnored(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Writes the current local time as year-month-day and 24-hour hours:minutes.
    /// </summary>
    private void SetCurrentTimestamp(object sender, EventArgs e)
    {
        this.codeEdit2.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
    }

    /// <summary>
    /// Close is refused when ValidateRows(true) returns 1. Otherwise Update and Insert modes ask
    /// whether to save first.
    /// </summary>
    private void HandleFormClosing(object sender, FormClosingEventArgs e)
    {
        if (this.ValidateRows(true) == 1)
        {
            e.Cancel = true;
        }
        else
        {
            // Other modes skip the prompt and go straight to saving history and clearing the
            // status text.
            if ((this.accessLevel == ValueConverter.EditMode.Update) || (this.accessLevel == ValueConverter.EditMode.Insert))
            {
                DialogResult result = MessageBox.Show(string.Format("Anda yakin untuk menyimpan data dengan No Faktur : {0} ?", this.referenceEdit.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Yes saves through TrySaveRecord and still cancels the close, leaving the form
                // open. Yes and Cancel both return before SaveHistory runs.
                if (result == DialogResult.Yes)
                {
                    string str3 = string.Empty;
                    this.TrySaveRecord(true, out str3);
                    e.Cancel = true;
                    return;
                }
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                // Declining on a new document still calls SaveDocument(false). Declining in Update
                // mode skips it.
                if ((result == DialogResult.No) && (this.accessLevel == ValueConverter.EditMode.Insert))
                {
                    this.SaveDocument(false);
                }
            }
            // Reached when no prompt was shown or the answer was No.
            this.allocator.SaveHistory(this.documentId, this.finalizeKey, false, string.Empty, string.Empty);
            ValueConverter.ShowStatus(UiHelper.EmptyText);
        }
    }

    /// <summary>
    /// The account can be chosen only while the entry grid has no rows. With rows present, a
    /// warning is shown. With no DataTable bound, nothing happens.
    /// </summary>
    private void OnAccountLookUpButtonClick(object sender, EventArgs e)
    {
        DataTable dataSource = (DataTable) this.entryGrid.DataSource;
        if (dataSource != null)
        {
            if (dataSource.Rows.Count > 0)
            {
                MessageBox.Show("Data masukan barang tidak bisa dirubah", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                ItemPicker picker = new ItemPicker();
                // A result of 1 applies the selection. The lookup is filtered with "isi", the
                // picked code is selected, and typeCombo gets the first display name for that
                // code. Any other result clears the lookup.
                if (picker.Run() == 1)
                {
                    this.allocator.SetupLookUpFiltered(this.accountLookUp, "isi");
                    this.accountLookUp.EditValue = picker.GetSelectedCode();
                    this.typeCombo.EditValue = this.allocator.GetFirstDisplayName(Convert.ToString(picker.GetSelectedCode()));
                }
                else
                {
                    this.accountLookUp.EditValue = string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// Marks the report as changed before resetting the workflow and recalculating.
    /// </summary>
    private void OnReportOptionChanged(object sender, EventArgs e)
    {
        this.reportChanged = true;
        this.ResetWorkflowState();
        this.RecalculateTotals();
    }

    private void HandleFormActivated(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    /// <summary>
    /// With enableCheck on, paid = discount − change − credit, never below zero. 100 − 30 − 20
    /// gives 50, while 100 − 30 − 80 gives 0.
    /// </summary>
    private void OnPaymentValueChanged(object sender, EventArgs e)
    {
        decimal num = 0M;
        decimal num2 = 0M;
        decimal num3 = 0M;
        num = Convert.ToDecimal(this.discountEdit.EditValue);
        num2 = Convert.ToDecimal(this.changeEdit.EditValue);
        num3 = Convert.ToDecimal(this.creditEdit.EditValue);
        if (this.enableCheck.Checked)
        {
            if (((num - num2) - num3) > new decimal())
            {
                this.paidEdit.EditValue = (num - num2) - num3;
            }
            else
            {
                this.paidEdit.EditValue = new decimal();
            }
        }
        this.ResetWorkflowState();
        this.RecalculateTotals();
    }

    private void OnFieldChanged1(object sender, EventArgs e)
    {
        this.ResetWorkflowState();
    }

    private void PrintButtonClick(object sender, EventArgs e)
    {
        ReportDialog dialog = new ReportDialog(this.documentId, this.categoryCode);
        dialog.SetFileName("");
        dialog.ShowDialog();
    }

    private void OnFieldChanged2(object sender, EventArgs e)
    {
        this.ResetWorkflowState();
    }

    /// <summary>
    /// Acts only when ForeignCurrencyEnabled is on. The amount from GetInvoiceInfo goes into
    /// amountEdit, and memoSix and departmentFilter are filled through ref.
    /// </summary>
    private void OnTypeComboValueChanged(object sender, EventArgs e)
    {
        if (AppSettings.ForeignCurrencyEnabled)
        {
            string warehouseCodep = this.typeCombo.Text;
            decimal estimatedStockp = 0M;
            string avelucodep = string.Empty;
            // The same local is passed to two ref parameters, and whatever the call leaves in it
            // is discarded.
            this.allocator.GetInvoiceInfo(warehouseCodep, ref estimatedStockp, ref this.memoSix, ref avelucodep, ref this.departmentFilter, ref avelucodep);
            this.amountEdit.EditValue = estimatedStockp;
            this.RecalculateAmounts();
        }
    }

    private void OnFieldChanged3(object sender, EventArgs e)
    {
        this.ResetWorkflowState();
    }

    private void OnFieldChanged4(object sender, EventArgs e)
    {
        this.ResetWorkflowState();
    }

    /// <summary>
    /// Reads the selected record's details. The warehouse code, customer text and direction are
    /// pushed to editors, and the pricing mode, default price, customer group and currency code go
    /// straight into fields.
    /// </summary>
    private void OnAccountLookUpValueChanged(object sender, EventArgs e)
    {
        string customerCodep = string.Empty;
        string str2 = string.Empty;
        string warehouseCodep = string.Empty;
        string employeeidp = string.Empty;
        string str5 = string.Empty;
        int num5 = 0;
        decimal num6 = 0M;
        this.allocator.ReadRecordDetails(this.accountLookUp.EditValue.ToString(), out str2, out customerCodep, out warehouseCodep, out employeeidp, out str5, out num5, out num6, out this.pricingMode, out this.defaultPrice, out this.customerGroup, out this.currencyCode);
        this.typeCombo.EditValue = warehouseCodep;
        this.commentMemo.Text = customerCodep;
        this.directionEdit.EditValue = employeeidp;
        // Detail visibility is refreshed only when directionEdit actually kept the assigned value.
        if ((this.directionEdit.EditValue != null) && this.directionEdit.EditValue.ToString().Equals(employeeidp))
        {
            this.UpdateDetailVisibility(null, null);
        }
        this.ResetWorkflowState();
    }

    /// <summary>
    /// An amount of zero or less is replaced by 1 before amounts are recalculated. For example, -5
    /// becomes 1.
    /// </summary>
    private void OnAmountEditValueChanged(object sender, EventArgs e)
    {
        if (Convert.ToDecimal(this.amountEdit.EditValue) <= new decimal())
        {
            this.amountEdit.EditValue = new decimal(1);
        }
        this.RecalculateAmounts();
        this.ResetWorkflowState();
    }

    private void OnFieldChanged5(object sender, EventArgs e)
    {
        this.ResetWorkflowState();
    }

    private void OnFieldChanged6(object sender, EventArgs e)
    {
        this.ResetWorkflowState();
    }

    private void OnFieldChanged7(object sender, EventArgs e)
    {
        this.ResetWorkflowState();
    }

    /// <summary>
    /// Reloads the log with no argument, then resets the workflow state.
    /// </summary>
    private void OnLogRefreshRequested(object sender, EventArgs e)
    {
        this.LoadLog(null);
        this.ResetWorkflowState();
    }

    /// <summary>
    /// Enter moves focus on with a Tab keystroke and is not marked handled. Only F11 and F12 set
    /// Handled. Each shortcut runs its action only while the gating button is enabled.
    /// </summary>
    private void HandleFormKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send("{TAB}");
        }
        switch (e.KeyCode)
        {
            // F9 runs NewDocumentClick only while deleteItemButton is enabled.
            case Keys.F9:
                if (this.deleteItemButton.Enabled)
                {
                    this.NewDocumentClick(null, null);
                }
                break;

            case Keys.F11:
                // F11 moves focus to descriptionText before SyncSummary runs, and the focus move
                // happens even when closeButton is disabled.
                e.Handled = true;
                this.descriptionText.Focus();
                if (this.closeButton.Enabled)
                {
                    this.SyncSummary(null, null);
                }
                break;

            case Keys.F12:
                e.Handled = true;
                if (this.saveButton.Enabled)
                {
                    this.SaveButtonClick(null, null);
                }
                break;

            // Ctrl+P prints only while editItemButton is enabled. P without Ctrl does nothing.
            case Keys.P:
                if (e.Control && this.editItemButton.Enabled)
                {
                    this.PrintButtonClick(null, null);
                }
                break;

            // Ctrl+End closes the form. End alone focuses baseAmountEdit when that editor is
            // enabled.
            case Keys.End:
                if (e.Control)
                {
                    this.CloseButtonClick(null, null);
                }
                else if (this.baseAmountEdit.Enabled)
                {
                    this.baseAmountEdit.Focus();
                }
                break;

            // PageDown toggles focus between the entry grid and descriptionText.
            case Keys.PageDown:
                if (!this.entryGrid.Focused)
                {
                    this.entryGrid.Focus();
                }
                else
                {
                    this.descriptionText.Focus();
                }
                break;

            case Keys.PageUp:
                this.referenceEdit.Focus();
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Stretches commentMemo to fill the space up to detailPanel, leaving a 10-pixel gap. With a
    /// form width of 1000, Left of 120 and a panel width of 300, the width is 570. Any exception is
    /// swallowed so resizing never stops.
    /// </summary>
    private void OnFormResize(object sender, EventArgs e)
    {
        try
        {
            this.commentMemo.Width = ((base.Width - this.commentMemo.Left) - this.detailPanel.Width) - 10;
        }
        catch (Exception)
        {
        }
    }
}
