/*
 * Handles the input events of a document-detail editing form: line-item edits in a grid, header
 * amount fields, date and day-count fields, lookup dialogs, keyboard shortcuts and menu items.
 * Grid rows go through three steps that share the isValid flag. OnInitNewRow raises it for a new
 * row. OnValidateEditor accepts an item code only while it is set and resolves that code into
 * stateTracker. OnValidateRow uses the flag to open the line editor and clears it once the row is
 * accepted. Header handlers normalise their edit values, recompute the derived fields and then
 * call RecalculateTotals, RecalculateAmounts or RefreshIfPending. Most menu handlers only set
 * status-bar text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web;


using System.Management;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;
using iResLib;
using DevExpress.XtraSplashScreen;
using DevExpress.Skins;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Mask;


using System.Data.SQLite;
using DevExpress.XtraGrid.Menu;

using System.Drawing.Drawing2D;
using System.Drawing.Imaging;



using DevExpress.XtraEditors.DXErrorProvider;

using DevExpress.XtraReports;

using DevExpress.XtraPrinting.Drawing;

using DevExpress.XtraReports.UI;

using System.Drawing.Printing;


using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;


public sealed partial class DetailEditForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Runs after a cell in detailGridView changes. The branch is chosen by the focused column's
    /// field name, not by the column carried in e. If the row's code is empty, nothing is
    /// recalculated. Only a change in one particular column re-prices the line, and that column's
    /// new value is used as the unit. Any other change on a coded row goes straight to
    /// RecalculateTotals.
    /// </summary>
    private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        string code = string.Empty;
        string unit = string.Empty;
        string fieldName = string.Empty;
        decimal price = (decimal)0.0;
        // If the code read fails, code stays empty and the method returns early. If only the
        // focused-column read fails (for example, no focused column), fieldName stays empty and
        // only the totals are recalculated.
        try
        {
            code = Convert.ToString(detailGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
            fieldName = detailGridView.FocusedColumn.FieldName;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        if (code.Equals(string.Empty))
            return;
        if (fieldName.Equals(StringTable.Get(1114663655)))
        {
            // The form is flagged as changed and as needing calculation. Both flags are read by
            // code elsewhere in the form.
            isDirty = true;
            isCalculated = false;
            unit = e.Value.ToString();
            // The unit price depends on the item code, the new unit, the location combo text and
            // advanceEdit. Convert.ToDecimal turns a null EditValue into 0.
            price = amountCalculator.GetUnitPrice(code, unit, locationComboBox.Text, Convert.ToDecimal(advanceEdit.EditValue));
            // The price is rounded to the configured decimals. For example, 12.3456 with 2
            // decimals is stored as 12.35.
            price = Math.Round(price, AppSettings.AmountDecimals);
            detailGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), price);
            detailGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372032), StringTable.Get(1114674954));
            // The tax is recomputed from the row's current quantity, tax percent and tax type,
            // using the line's stored values rather than the edited cell.
            decimal quantity = Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
            decimal taxPercent = Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
            string taxType = Convert.ToString(detailGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)));
            decimal taxAmount = amountCalculator.GetTaxAmount(quantity, taxPercent, taxType);
            detailGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), taxAmount);
            // The conversion factor for this code and unit is stored on the row. OnValidateRow
            // multiplies it by the quantity.
            decimal factor = amountCalculator.GetUnitFactor(code, unit, 1);
            detailGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372093), factor);
        }
        // Totals are recomputed after every change on a row that has a code, whether or not the
        // line was re-priced.
        RecalculateTotals();
    }
    /// <summary>
    /// Row-level validation. A line with no item code is rejected. A line of one particular kind
    /// gets a whole-number quantity and, when isValid is set, opens the line editor. Quantity is
    /// then stored as its absolute value, and the new-row state of an accepted row is reset.
    /// </summary>
    private void OnValidateRow(object sender, ValidateRowEventArgs e)
    {
        decimal quantity = 0;
        decimal price = 0;
        decimal discount = 0;
        string lineKind = string.Empty;
        string code = string.Empty;
        string itemName = string.Empty;
        string unitName = string.Empty;
        decimal factor = 0;
        // If a read fails, the remaining locals keep their defaults (zeros and empty strings). An
        // empty code then leads to rejection below.
        try
        {
            quantity = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715)));
            price = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786)));
            discount = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780)));
            lineKind = Convert.ToString(detailGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114769599)));
            code = Convert.ToString(detailGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
            Convert.ToString(detailGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)));
            itemName = Convert.ToString(detailGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114679833)));
            unitName = Convert.ToString(detailGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)));
            factor = Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1115372093)));
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        if (code.Equals(string.Empty))
        {
            // The row is marked invalid, but the method does not return here. The quantity
            // normalisation and state resets below still run for a rejected row.
            SendKeys.Send(StringTable.Get(1114641750));
            e.Valid = false;
        }
        if (lineKind.Equals(StringTable.Get(1114675194)))
        {
            // The quantity is floored before the later Math.Abs. For example, 2.7 becomes 2, but
            // -2.3 becomes -3 and then 3.
            quantity = Math.Floor(quantity);
            if (isValid == true)
            {
                // The editor receives the quantity in base units. For example, factor 12 and
                // quantity 3 give 36, and the line value is derived from price and 36.
                decimal totalQuantity = factor * quantity;
                decimal lineValue = amountCalculator.GetLineValue(price, totalQuantity);
                LineEditorForm editor = new LineEditorForm(code, itemName, null, totalQuantity,
                    documentType, unitName, lineValue, detailTable);
                // The editor is modal, so row validation finishes only after it closes.
                editor.ShowDialog();
            }
        }
        quantity = Math.Abs(quantity);
        price = Math.Abs(price);
        discount = Math.Abs(discount);
        // Only the quantity is written back, as an absolute value. For example, -3 is stored as 3.
        detailGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), quantity);
        // This is the counterpart of the ApplyFocusStates(false) call made in OnInitNewRow when a
        // new row starts in the code column.
        ApplyFocusStates(true);
        isEditingRow = false;
        // Negative handles denote the grid's new-item row. Once that row is validated, the code
        // column is made editable again.
        if (e.RowHandle < 0)
        {
            codeColumn.OptionsColumn.AllowEdit = true;
        }
        // Cleared here once the row is accepted, so a later edit of an existing row does not reopen
        // the line editor or bypass the check in OnValidateEditor.
        if (e.Valid) isValid = false;
    }
    /// <summary>
    /// Only edits in the code column are checked. The typed text is looked up as a code or a name,
    /// and the found item's fields are stored in stateTracker. A stock warning may be raised, and
    /// the cell value is replaced by the resolved code. Edits in other columns pass unchanged.
    /// </summary>
    private void OnValidateEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
        string itemText = string.Empty;
        string fieldName = string.Empty;
        int rowHandle = -1;
        int result = -1;
        decimal stock = 0;
        string itemCode = string.Empty;
        string itemName = string.Empty;
        string unit = string.Empty;
        string category = string.Empty;
        string taxType = string.Empty;
        string location = string.Empty;
        string note = string.Empty;
        string price = string.Empty;
        decimal specialPrice = 0;
        string priceLevel = string.Empty;
        // rowHandle is the first selected row. With no selection, the indexer throws and the
        // exception is discarded.
        try
        {
            fieldName = detailGridView.FocusedColumn.FieldName;
            rowHandle = detailGridView.GetSelectedRows()[0];
            detailGridView.GetRowCellValue(rowHandle, StringTable.Get(1114638846)).ToString();
            detailGridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
            detailGridView.GetRowCellValue(rowHandle, StringTable.Get(1114679833)).ToString();
            Convert.ToDecimal(detailGridView.GetRowCellValue(rowHandle, StringTable.Get(1114663786)).ToString());
        }
        catch (Exception ex)
        {
            ex.ToString();
        }

        if (fieldName.Equals(StringTable.Get(1114663675)))
        {
            try
            {
                itemText = e.Value.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            // Blank text is accepted without a lookup.
            if (itemText.ToString().Equals(string.Empty))
                return;
            itemText = itemText.Trim();
            // isValid is only true for a row started through OnInitNewRow. Typing a code into an
            // existing row is therefore rejected with a localised error.
            if (isValid == false)
            {
                e.ErrorText = UiHelper.LocalizedText07;
                e.Valid = false;
                return;
            }
            documentWriter.SetSearchKey(accountComboBox.EditValue.ToString());
            result = -1;
            // Sales documents use the detail variant, which also returns a price level. Purchase
            // documents use the other variant with a fixed first argument. For any other document
            // type, result stays -1 and the entry is rejected below.
            if (documentType.Equals(DocumentTypes.SalesInvoice) || documentType.Equals(DocumentTypes.SalesReturn))
            {
                result = documentWriter.LoadItemByCodeOrNameDetail(string.Empty, itemText, photoEdit, statusLabel,
                    ref itemCode, ref itemName, ref unit, ref category, ref stock, ref taxType, lookupEdit.EditValue.ToString(),
                    ref location, ValueConverter.SearchScope.Default, includeExtra, ref note, ref price,
                    ref specialPrice, ref priceLevel);
            }
            else if (documentType.Equals(DocumentTypes.PurchaseInvoice) || documentType.Equals(DocumentTypes.PurchaseReturn))
            {
                result = documentWriter.LoadItemByCodeOrName(StringTable.Get(1114643462), itemText, photoEdit, statusLabel,
                    ref itemCode, ref itemName, ref unit, ref category, ref stock, ref taxType, lookupEdit.EditValue.ToString(),
                    ref location, ValueConverter.SearchScope.Default, includeExtra, ref note,
                    ref price, ref specialPrice);
            }
            // Results 0 and 1 both count as a found item. Any other value goes to the rejection
            // branch.
            if (result == 0 || result == 1)
            {
                stateTracker.SetCode(itemCode);
                stateTracker.SetName(itemName);
                stateTracker.SetUnit(unit);
                stateTracker.SetCategory(category);
                stateTracker.SetTaxType(taxType);
                stateTracker.SetStock(stock);
                stateTracker.SetLocation(location);
                stateTracker.SetNote(note);
                stateTracker.SetPrice(price);
                // At zero or negative stock the user is asked to confirm. No rejects the entry,
                // and Yes continues with the item.
                if (stock <= 0)
                {
                    DialogResult answer = MessageBox.Show(StringTable.Get(1115377459) + itemCode + StringTable.Get(1115377446),
                        AppInfo.Title,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning);
                    if (answer == DialogResult.No)
                    {
                        SendKeys.Send(StringTable.Get(1114641750));
                        e.Valid = false;
                        return;
                    }

                }

                // The price stored above is always overwritten. One price type uses the special
                // price and records its price level, and every other type stores 0.
                if (typeComboBox.Text.Equals(StringTable.Get(1115022791)))
                {
                    stateTracker.SetPrice(specialPrice);
                    stateTracker.SetPriceLevel(priceLevel);
                }
                else if (typeComboBox.Text.Equals(StringTable.Get(1114841010)))
                {
                    stateTracker.SetPrice(0.0m);
                }
                else
                {
                    stateTracker.SetPrice(0.0m);
                }

                // Both branches put the resolved code into the cell, so an entry typed as a name
                // ends up showing the code. Result 1 returns at once, and result 0 reaches the end
                // of the method with the same effect.
                if (result == 0)
                {
                    e.Value = itemCode;

                }
                else
                {
                    e.Value = itemCode;

                    return;
                }
            }
            else
            {
                // On a failed lookup, the key sequence is sent twice, the cell value is cleared
                // and the edit is rejected with a localised message.
                SendKeys.Send(StringTable.Get(1114641750));
                SendKeys.Send(StringTable.Get(1114641750));
                e.ErrorText = UiHelper.LocalizedText02;

                e.Value = null;
                e.Valid = false;
                return;
            }

        }
    }

    private void NormalizeAmountEdit(object sender, EventArgs e)
    {
        // A negative amount is made positive before recalculating. For example, -50 becomes 50.
        totalEdit.EditValue = Math.Abs(Convert.ToDecimal(totalEdit.EditValue));
        RecalculateTotals();
    }

    private void NormalizeRateEdit(object sender, EventArgs e)
    {
        // This mirrors NormalizeAmountEdit for amountEdit and also refreshes the total's
        // visibility after recalculating.
        amountEdit.EditValue = Math.Abs(Convert.ToDecimal(amountEdit.EditValue));
        RecalculateTotals();
        UpdateTotalVisibility();
    }
    private void RecalculatePercent(object sender, EventArgs e)
    {
        // valueEdit holds an amount and quantityEdit holds the matching percentage of countEdit.
        // RecalculateTax performs the reverse conversion.
        valueEdit.EditValue = Math.Round(Math.Abs(Convert.ToDecimal(valueEdit.EditValue)), AppSettings.AmountDecimals);
        decimal discountAmount = Convert.ToDecimal(valueEdit.EditValue);
        decimal baseAmount = Convert.ToDecimal(countEdit.EditValue);
        // For example, an amount of 15 on a base of 200 gives 7.5. The percentage is not rounded.
        // If either value is zero or less, both fields are reset to 0.
        if (discountAmount > 0 && baseAmount > 0)
        {
            decimal percent = discountAmount / baseAmount * 100;
            quantityEdit.EditValue = percent;
        }
        else
        {
            quantityEdit.EditValue = 0m;
            valueEdit.EditValue = 0m;
        }
        RecalculateTotals();
    }
    private void OnRecalcRequested(object sender, EventArgs e)
    {
        UpdateTotalVisibility();
    }
    private void RecalculateTax(object sender, EventArgs e)
    {
        quantityEdit.EditValue = Math.Abs(Convert.ToDecimal(quantityEdit.EditValue));
        // The amount is computed as percent / 100 × base. For example, 7.5% of 200 gives 15,
        // rounded to the configured decimals.
        decimal discountAmount = Convert.ToDecimal(quantityEdit.EditValue) / 100 * Convert.ToDecimal(countEdit.EditValue);
        valueEdit.EditValue = Math.Round(discountAmount, AppSettings.AmountDecimals);
        RecalculateTotals();
    }
    private void UpdateClockText(object sender, EventArgs e)
    {
        // Shows the current local time, formatted with a format string from the string table.
        stateEdit.Text = DateTime.Now.ToString(StringTable.Get(1114701816));
    }
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        string status = string.Empty;
        // A result of 1 from CountMismatchedLines blocks closing outright, before any save
        // question is asked.
        if (CountMismatchedLines(true) == 1)
        {
            e.Cancel = true;
            return;
        }
        if (editMode == ValueConverter.EditMode.EDIT || editMode == ValueConverter.EditMode.ADD)
        {
            // The question is asked only in edit or add mode. In other modes the close goes
            // straight to saving history.
            DialogResult answer = MessageBox.Show(string.Format(StringTable.Get(1114701815), numberEdit.EditValue),
                AppInfo.Title,
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                // After Yes, the save runs and this close is still cancelled, so this handler
                // never closes the form after saving.
                SaveDocument(true, out status);
                e.Cancel = true;
                return;
            }
            else if (answer == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            else if (answer == DialogResult.No && editMode == ValueConverter.EditMode.ADD)
            {
                // For a new record, No still runs SaveChanges, without its questions. No on an
                // edited record closes without saving.
                SaveChanges(false);
            }
        }
        // Runs on every close that is not cancelled above, storing history for documentNo under
        // historyKey.
        comboLookup.SaveHistory(documentNo, historyKey, false, string.Empty, string.Empty);
        ValueConverter.SetStatusText(UiHelper.LocalizedText16);
    }


    /// <summary>
    /// Sales documents pick through ItemPicker and purchase documents through LookupDialog. A
    /// result of 1 filters the lookup, sets its value and shows the matching display name in
    /// locationComboBox. Any other result clears the lookup. Other document types are ignored.
    /// </summary>
    private void LookupLinkedRecord(object sender, EventArgs e)
    {
        if (documentType.Equals(DocumentTypes.SalesInvoice) || documentType.Equals(DocumentTypes.SalesReturn))
        {
            ItemPicker picker = new ItemPicker();
            if (picker.ShowAndGetResult() == 1)
            {
                comboLookup.SetupLookUpFiltered(lookupEdit, StringTable.Get(1114698946));
                lookupEdit.EditValue = picker.GetSelectedValue();
                locationComboBox.EditValue = comboLookup.GetDisplayName(picker.GetSelectedValue());
            }
            else
            {
                lookupEdit.EditValue = string.Empty;
            }
        }
        else if (documentType.Equals(DocumentTypes.PurchaseInvoice) || documentType.Equals(DocumentTypes.PurchaseReturn))
        {
            LookupDialog dialog = new LookupDialog();
            if (dialog.ShowAndGetResult() == 1)
            {
                comboLookup.SetupLookUpFiltered(lookupEdit, StringTable.Get(1114699693));
                lookupEdit.EditValue = dialog.GetSelectedValue();
                locationComboBox.EditValue = comboLookup.GetDisplayName(dialog.GetSelectedValue());
            }
            else
            {
                lookupEdit.EditValue = string.Empty;
            }
        }
    }
    private void ShiftDateForward(object sender, EventArgs e)
    {
        try
        {
            // The due date is set to the document date plus the day count. For example, a day
            // count of 30 gives a due date 30 days after the document date. Any exception from the
            // date arithmetic is discarded.
            dueDateEdit.EditValue = dateEdit.DateTime.AddDays((int)daysSpinEdit.Value);
            RefreshIfPending();
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
    }
    private void ComputeDayOffset(object sender, EventArgs e)
    {
        try
        {
            // Comparing .Date values ignores the time of day, so only whole calendar days count.
            // The result is negative when the due date is earlier.
            TimeSpan span = dueDateEdit.DateTime.Date - dateEdit.DateTime.Date;
            daysSpinEdit.Value = span.Days;
            RefreshIfPending();
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
    }
    private void RecalculateBalance(object sender, EventArgs e)
    {
        decimal total = 0;
        decimal paid = 0;
        decimal voucher = 0;
        decimal card = 0;

        total = Convert.ToDecimal(rateEdit.EditValue);
        total = Math.Round(total, AppSettings.AmountDecimals);

        paid = Convert.ToDecimal(paidEdit.EditValue);
        card = Convert.ToDecimal(discountTotalEdit.EditValue);

        voucher = Convert.ToDecimal(adjustmentEdit.EditValue);

        // The remaining balance is the total minus adjustment, paid and discount-total values,
        // clamped at zero. For example, 100 - 10 - 50 - 15 gives 25, and overpaying gives 0.
        if ((total - voucher - paid - card) > 0)
        {
            changeEdit.EditValue = (total - voucher - paid - card);
        }
        else
        {
            changeEdit.EditValue = 0m;
        }
        UpdateChangeVisibility();
        RefreshIfPending();
    }
    private void OnInputChanged(object sender, EventArgs e)
    {
        // This and the other one-line change handlers below only trigger RefreshIfPending.
        RefreshIfPending();
    }
    private void OnSearchRequested(object sender, EventArgs e)
    {
        // Applies to sales documents only. An empty lookup text shows a message and moves focus
        // back to the lookup.
        if (documentType.Equals(DocumentTypes.SalesInvoice) || documentType.Equals(DocumentTypes.SalesReturn))
        {
            if (lookupEdit.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show(
                    StringTable.Get(1115377540),
                    AppInfo.Title,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                lookupEdit.Focus();
                return;
            }
            CodeSearchDialog dialog = new CodeSearchDialog(lookupEdit.EditValue.ToString(), documentType);
            // A non-blank selected code is copied into transferNoEdit and used to load the header
            // fields.
            string code = dialog.GetSelectedCode();
            if (!code.Trim().Equals(string.Empty))
            {
                transferNoEdit.EditValue = code;
                LoadHeaderFields(code);
            }
        }
    }
    private void OpenReportDialog(object sender, EventArgs e)
    {
        ReportDialog dialog = new ReportDialog(documentNo, documentType);
        // The report dialog opens for the current document number and type, using a file name from
        // the string table.
        dialog.SetFileName(StringTable.Get(1115471898));
        dialog.ShowDialog();
    }
    private void OnNoteChanged(object sender, EventArgs e)
    {
        RefreshIfPending();
    }
    private void ResolveCodeFromText(object sender, EventArgs e)
    {
        // Does nothing unless automatic price lookup is enabled in AppSettings.
        if (!AppSettings.AutoPriceLookup)
        {
            return;
        }
        decimal advance = 0;
        string unused = string.Empty;
        // Fills advance and the captionSix and captionFour fields from the invoice info for the
        // location text. The advance is then copied into advanceEdit before amounts are
        // recalculated.
        comboLookup.GetInvoiceInfo(locationComboBox.Text, ref advance, ref captionSix, ref unused,
            ref captionFour, ref unused);
        advanceEdit.EditValue = advance;
        RecalculateAmounts();
    }
    private void OnFieldTextChanged(object sender, EventArgs e)
    {
        RefreshIfPending();
    }
    private void OnDiscountChanged(object sender, EventArgs e)
    {
        RefreshIfPending();
    }
    private void LoadRecordDetails(object sender, EventArgs e)
    {
        string memo = string.Empty;
        string filter = string.Empty;
        string partnerName = string.Empty;
        string priceLevel = string.Empty;
        string extra = string.Empty;
        int days = 0;
        decimal limit = 0;
        // Besides the locals, this call fills the fields groupCode, balanceAmount, salesCode and
        // areaCode.
        comboLookup.ReadRecordDetails(lookupEdit.EditValue.ToString(), out filter, out memo, out partnerName, out priceLevel, out extra, out days, out limit, out groupCode, out balanceAmount, out salesCode, out areaCode);
        locationComboBox.EditValue = partnerName;
        memoEdit.Text = memo;
        typeComboBox.EditValue = priceLevel;
        reportFilter = filter;
        // Column visibility is updated only when the combo box holds a non-null value whose text
        // equals the loaded price level.
        if (typeComboBox.EditValue != null)
        {
            if (typeComboBox.EditValue.ToString().Equals(priceLevel))
            {
                UpdateColumnVisibility(null, null);
            }
        }
        daysSpinEdit.Value = days;
        RefreshIfPending();
    }
    private void OnQuantityLeave(object sender, EventArgs e)
    {
        // A zero or negative value in advanceEdit is forced to 1. OnCellValueChanged passes this
        // value into its unit-price lookup.
        if (Convert.ToDecimal(advanceEdit.EditValue) <= 0)
        {
            advanceEdit.EditValue = 1m;
        }
        RecalculateAmounts();
        RefreshIfPending();
    }
    private void OnTotalChanged(object sender, EventArgs e)
    {
        RefreshIfPending();
    }
    private void OnAmountChanged(object sender, EventArgs e)
    {
        RefreshIfPending();
    }
    private void OnTaxRateChanged(object sender, EventArgs e)
    {
        RefreshIfPending();
    }
    private void OnRemarkChanged(object sender, EventArgs e)
    {
        RefreshIfPending();
    }
    private void OnFormKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            // Return is translated into a key sequence taken from the string table.
            SendKeys.Send(StringTable.Get(1114684991));
        }
        if (e.KeyCode == Keys.F9)
        {
            // Each function-key action below, and Ctrl+P, runs only while its button is enabled,
            // so disabling a button also disables its shortcut.
            if (deleteButton.Enabled)
            {
                RevertClicked(null, null);
            }
        }
        if (e.KeyCode == Keys.F11)
        {
            // Only F11 and F12 mark the key as handled, which stops further processing of those
            // keys.
            e.Handled = true;
            notesEdit.Focus();
            if (abortButton.Enabled)
            {
                ExportDetails(null, null);
            }
        }
        if (e.KeyCode == Keys.F12)
        {
            e.Handled = true;
            if (printButton.Enabled)
            {
                SaveClicked(null, null);
            }
        }
        if (e.KeyCode == Keys.P)
        {
            if (e.Control)
            {
                if (removeButton.Enabled)
                {
                    OpenReportDialog(null, null);
                }
            }
        }
        if (e.KeyCode == Keys.End)
        {
            // Ctrl+End closes the form without checking any button. Plain End moves focus to
            // quantityEdit when that field is enabled.
            if (e.Control)
            {
                CloseForm(null, null);
            }
            else if (quantityEdit.Enabled)
            {
                quantityEdit.Focus();
            }
        }

        if (e.KeyCode == Keys.F7)
        {
            if (clearButton.Enabled)
            {
                SaveRow(null, null);
            }
        }

        if (e.KeyCode == Keys.PageDown)
        {
            // PageDown toggles focus between the grid and the due-date field.
            if (!gridControl.Focused)
            {
                gridControl.Focus();
            }
            else
            {
                dueDateEdit.Focus();
            }
        }

        if (e.KeyCode == Keys.PageUp)
        {
            numberEdit.Focus();
        }
    }
    private void OnF3KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F3)
        {
            OnSearchRequested(null, null);
        }
    }
    private void OnKeyDownDispatch(object sender, KeyEventArgs e)
    {
        // Delete removes the selected row. Every other key is forwarded to OnFormKeyDown, so this
        // control gets the same shortcuts.
        if (e.KeyCode == Keys.Delete)
        {
            DeleteSelectedRow(null, null);
        }
        else
        {
            OnFormKeyDown(sender, e);
        }
    }

    private void OnViewSummaryClick(object sender, EventArgs e)
    {
        // Menu handlers from here on mostly only set status-bar text, and several share the same
        // localised message.
        ValueConverter.SetStatusText(UiHelper.LocalizedText20);
    }
    private void OnViewDetailClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText21);
    }
    private void OnPrintClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText22);
    }
    private void OnExportClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText49);
    }
    private void OnRefreshClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText24);
    }
    private void OnSettingsClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText25);
    }
    private void OnFormDeactivate(object sender, EventArgs e)
    {
        // KeyPreview is off while the form is inactive and turned back on at activation, so
        // form-level key handling only happens while the form is active.
        KeyPreview = false;
        ValueConverter.SetStatusText(UiHelper.LocalizedText32);
    }
    private void OnFormActivate(object sender, EventArgs e)
    {
        KeyPreview = true;
        // When canEdit is set, activation recomputes totals once and then clears the flag.
        if (canEdit == true)
        {
            RecalculateTotals();
            canEdit = false;
        }
    }
    private void OnHelpClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText40);
    }
    private void OnAboutClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText41);
    }
    private void OnLogClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText42);
    }
    private void OnCloseMenuClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText43);
        // Besides setting the status text, this passes its event through to EditAmountValue.
        EditAmountValue(sender, e);
    }

    private void OnSaveMenuClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText45);
    }
    private void OnDeleteMenuClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText48);
    }

    private void OnCopyMenuClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText44);
    }
    private void OnPasteMenuClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText50);
    }

    private void OnUndoMenuClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText50);
    }

    private void OnRedoMenuClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText50);
    }

    private void OnFindMenuClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText50);
    }

    private void OnReplaceMenuClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText50);
    }

    private void OnClearLogClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(string.Empty);
    }

    private void OnResetClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(string.Empty);
    }

    private void OnEmptyLogClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(string.Empty);
    }

    private void OnClearFilterClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(string.Empty);
    }

    private void OnClearSearchClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(string.Empty);
    }

    private void OnPreviewClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText40);
    }
    private void OnPreviewAltClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText45);
    }
    private void OnPrintPreviewClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText46);
    }
    private void OnPrintSetupClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText47);
    }
    private void OnPageSetupClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText48);
    }
    private void OnPageSetupAltClick(object sender, EventArgs e)
    {
        ValueConverter.SetStatusText(UiHelper.LocalizedText48);
    }
    private void OnPickCategoryOneClick(object sender, EventArgs e)
    {
        // Each category picker opens with the current value preselected. Only a result of 1 stores
        // the choice and triggers a refresh.
        LookupForm lookup = new LookupForm(StringTable.Get(1115381392),
            captionOne);
        if (lookup.ShowAndGetResult() == 1)
        {
            captionOne = lookup.GetSelectedValue();
            RefreshIfPending();
        }
    }
    private void OnPickCategoryTwoClick(object sender, EventArgs e)
    {
        LookupForm lookup = new LookupForm(StringTable.Get(1115381422),
            captionTwo);
        if (lookup.ShowAndGetResult() == 1)
        {
            captionTwo = lookup.GetSelectedValue();
            RefreshIfPending();
        }
    }
    private void OnPickCategoryThreeClick(object sender, EventArgs e)
    {
        LookupForm lookup = new LookupForm(StringTable.Get(1115381625),
            captionThree);
        if (lookup.ShowAndGetResult() == 1)
        {
            captionThree = lookup.GetSelectedValue();
            RefreshIfPending();
        }
    }
    private void OnPickCategoryFourClick(object sender, EventArgs e)
    {
        LookupForm lookup = new LookupForm(StringTable.Get(1115471874),
            captionFour);
        // This picker is filtered by the current user's role label.
        lookup.SetFilterValue(UiHelper.GetRoleLabel());
        if (lookup.ShowAndGetResult() == 1)
        {
            captionFour = lookup.GetSelectedValue();
            RefreshIfPending();
        }
    }
    private void OnPickCategoryFiveClick(object sender, EventArgs e)
    {
        // This handler reads and writes captionSix, the same field ResolveCodeFromText fills.
        LookupForm lookup = new LookupForm(StringTable.Get(1115383229),
            captionSix);
        if (lookup.ShowAndGetResult() == 1)
        {
            captionSix = lookup.GetSelectedValue();
            RefreshIfPending();
        }
    }
    private void OnPickCategorySixClick(object sender, EventArgs e)
    {
        // This handler reads and writes captionFive.
        LookupForm lookup = new LookupForm(StringTable.Get(1115472093),
            captionFive);
        if (lookup.ShowAndGetResult() == 1)
        {
            captionFive = lookup.GetSelectedValue();
            RefreshIfPending();
        }
    }

    private void OnInvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        // Suppresses the grid's built-in error handling for rows rejected in OnValidateRow.
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    private void OnInitNewRow(object sender, InitNewRowEventArgs e)
    {
        string fieldName = string.Empty;
        fieldName = detailGridView.FocusedColumn.FieldName;
        // A negative handle is the new-item row. The first time it initialises, isValid is raised
        // so OnValidateEditor accepts a code. Initialising an existing row clears the flag.
        if (e.RowHandle < 0)
        {
            if (isValid == false)
            {
                if (fieldName.Equals(StringTable.Get(1114663675)))
                {
                    // Focus states are changed only when the new row starts in the code column.
                    ApplyFocusStates(false);

                }
                isValid = true;
                return;
            }
        }
        else
        {
            isValid = false;
        }
    }

    private void OnNextKeyDown(object sender, KeyEventArgs e)
    {
        // PageDown from this control jumps straight to the due-date field.
        if (e.KeyCode == Keys.PageDown)
        {
            dueDateEdit.Focus();
        }
    }

    private void OnRowObjectChanged(object sender, RowObjectEventArgs e)
    {
        RecalculateTotals();
    }
    private void OnRefreshRequested(object sender, EventArgs e)
    {
        // Reruns the percent-to-amount conversion done in RecalculateTax.
        RecalculateTax(null, null);
    }

    private void OnEditDetailsClick(object sender, EventArgs e)
    {
        // The dialog opens prefilled with paymentKind and captionSeven. Only a result of 1 stores
        // the edits and recalculates.
        ChoiceDialog dialog = new ChoiceDialog(false);
        dialog.SetSelectedValue(paymentKind);
        dialog.SetNote(captionSeven);
        if (dialog.ShowAndGetResult() == 1)
        {
            paymentKind = dialog.GetSelectedValue();
            captionSeven = dialog.GetNote();
            RecalculateTotals();
            RefreshIfPending();
        }
    }

    private void OnSpinUpHandled(object sender, SpinEventArgs e)
    {
        // Marking spin events as handled stops the spin buttons from changing the value. The three
        // handlers below do the same.
        e.Handled = true;
    }

    private void OnSpinDownHandled(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void OnSpinEditHandled(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void OnSpinCommitHandled(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void OnViewItemClick(object sender, EventArgs e)
    {
        // Runs only when the user has view access to the item detail.
        if (catalog.HasAccess(StringTable.Get(1114868776), PermissionChecker.AccessLevel.View, true))
        {
            int rowHandle = -1;

            string code = string.Empty;

            try
            {
                rowHandle = detailGridView.GetSelectedRows()[0];
                code = detailGridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();

            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            // An empty code (no selection, or a failed read) opens nothing.
            if (code.Equals(string.Empty))
                return;

            ItemDetailForm detailForm = new ItemDetailForm(code);
            detailForm.ShowDialog();
        }
    }

    private void OnPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        // Suppresses the grid's context menu entirely.
        e.Allow = false;
    }

    private void OnResize(object sender, EventArgs e)
    {
        try
        {
            // memoEdit is stretched up to infoPanel with a 10-pixel margin, and importButton sits
            // 90 pixels left of the memo's right edge. For example, a form width of 1000, memo
            // left of 200 and panel width of 300 give a memo width of 490 and a button x of 600.
            memoEdit.Width = Width - memoEdit.Left - infoPanel.Width - 10;
            importButton.Location = new Point(memoEdit.Right - 90, 15);
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
    }
}
