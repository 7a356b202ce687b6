/*
 * Validates and finalizes rows in an entry grid, reprices a line when its price code changes,
 * keeps the summary editors non-negative, and guards closing the form. OnInitNewRow sets the
 * form-level isNewRow flag. ValidateEditor then accepts an item code only while that flag is set,
 * and ValidateRow reads the flag to decide on repricing and detail dialogs before clearing it.
 * ValidateEditor resolves a typed or scanned item code through documentNumberer and copies the
 * result into currentRecord and detailPanel. Each summary handler forces its editor to a
 * non-negative value and then calls ComputeSummaryTotals, and the percent and amount editors
 * recompute each other against totalAmountEdit.
 */
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class EntryEditForm5 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Runs when the grid commits a row. It reprices new scanned rows, opens a detail dialog for
    /// new rows of either special kind, then writes absolute values back to the row before clearing
    /// isNewRow for an accepted row.
    /// </summary>
    private void ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        // Each local starts at a default, so if a cell read in the try block throws partway
        // through, the values after it stay zero or empty and the checks below still run on them.
        decimal quantity = 0;
        decimal total = 0;
        decimal insAmount = 0;
        decimal unitPrice = 0;
        decimal amount;
        string rowType = string.Empty;
        string itemCode = string.Empty;
        string priceCode = string.Empty;
        string unitCode = string.Empty;
        string kind = string.Empty;
        string batchCode = string.Empty;
        string status = string.Empty;
        string serial = string.Empty;

        try
        {
            quantity = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            total = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
            insAmount = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
            rowType = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769599)));
            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            priceCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)));
            unitCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
            kind = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114700248)));
            batchCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)));
            status = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769789)));
            // This read calls ToString directly rather than Convert.ToString, so a null cell here
            // throws and leaves serial and unitPrice at their defaults.
            serial = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769751)).ToString();
            unitPrice = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115372093)));
        }
        catch (Exception)
        {

        }
        // There is no return here. The repricing, dialog and write-back steps below still run on
        // the rejected row, and only the final isNewRow clear is skipped because e.Valid is false.
        if (itemCode.Equals(string.Empty))
        {
            DevExpress.XtraGrid.Columns.GridColumn itemColumn = gridView.Columns[StringTable.ains(1114663675)];
            e.Valid = false;
            gridView.SetColumnError(itemColumn, UiHelper.LocalizedText02);
            // Sends a key sequence taken from StringTable to the active control after the column
            // error is set; the same sequence is sent on each rejection path in ValidateEditor.
            SendKeys.Send(StringTable.ains(1114641750));
        }

        // Repricing happens only once, for the row just added. validator.ShowValidation() must return 0, and
        // the code validator.azj() hands back is written into the serial cell.
        if (status.Equals(StringTable.ains(1115388814)) && isNewRow)
        {
            // hasChanges is set before the validator runs, so it stays set even when
            // ShowValidation returns nonzero and no repricing happens.
            hasChanges = true;
            // The validator is built from the item code and seeded with the row's current serial
            // before it is shown.
            FieldValidator2 validator = new FieldValidator2(itemCode);
            validator.SetCode(serial);
            if (validator.ShowValidation() == 0)
            {
                // An empty code from the validator selects GetItemPrice. Any other code selects
                // GetItemPriceForLevel, which takes that code as an extra argument; both use the
                // same customer, category and unit price editors.
                if (validator.GetCode().Equals(string.Empty))
                {
                    total = rateCalculator.GetItemPrice(itemCode, customerLookUp.EditValue.ToString(), priceCode, quantity, categoryCombo.Text, Convert.ToDecimal(unitPriceEdit.EditValue));
                }
                else
                {
                    total = rateCalculator.GetItemPriceForLevel(itemCode, customerLookUp.EditValue.ToString(), priceCode, quantity, categoryCombo.Text, Convert.ToDecimal(unitPriceEdit.EditValue), validator.GetCode());
                }
                // The new total is not written here. It reaches the row only through the shared
                // write-back below, after rounding and Abs.
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769751), validator.GetCode());
            }
        }
        // Detail dialogs are opened only for this row type and one of two kinds. For both kinds
        // the quantity is floored whether the row is new or not, so 2.7 becomes 2, and -2.5
        // becomes -3 and then 3 after the Abs below.
        if (rowType.Equals(StringTable.ains(1114675194)))
        {
            if (kind.Equals(StringTable.ains(1114639730)))
            {
                quantity = Math.Floor(quantity);
                if (isNewRow)
                {
                    // The line amount passed to the dialog is the floored quantity times
                    // unitPrice, the value OnRowCellChanged stores from GetQuantityInBaseUnits.
                    // For example, 4.50 times 3 gives 13.50.
                    decimal lineAmount = unitPrice * quantity;
                    DetailForm detailForm = new DetailForm(itemCode, unitCode, (string)null, accountCode, lineAmount, documentName, batchCode, allocationTable, detailTable);
                    detailForm.afxd(methodEdit.Text);
                    // The dialog is modal and its result is not checked, so the write-back below
                    // runs once it closes, however it was closed.
                    detailForm.ShowDialog();
                }

            }
            else if (kind.Equals(StringTable.ains(1114640298)))
            {
                quantity = Math.Floor(quantity);
                if (isNewRow)
                {
                    amount = unitPrice * quantity;
                    // adjusted comes from GetPricePerBaseUnit on the repriced total and the line
                    // amount. previousRows is handed to the editor; it is the same table
                    // ValidateEditor scans when a total is edited.
                    decimal adjusted = rateCalculator.GetPricePerBaseUnit(total, amount);
                    LineEditorForm lineEditor = new LineEditorForm(itemCode, unitCode, null, amount, documentName, batchCode, adjusted, previousRows);
                    lineEditor.ShowDialog();
                }
            }
        }
        // Rounding comes before Abs, so negative totals and quantities are stored as their
        // magnitudes. For example, -12.345 becomes 12.35 when AppSettings.MoneyRoundingDecimals is 2.
        total = Math.Round(total, AppSettings.MoneyRoundingDecimals);
        // Only total is rounded. Quantity and insAmount are written back at their own precision
        // after Abs.
        quantity = Math.Abs(quantity);
        total = Math.Abs(total);
        insAmount = Math.Abs(insAmount);
        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), total);
        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), insAmount);
        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114700248), kind);
        // ApplyFocusPermissions(true) runs after every commit, valid or not. OnInitNewRow is where
        // it is called with false, when a new row starts in the item column.
        ApplyFocusPermissions(true);

        // In the DevExpress grid a negative handle marks the new-item row, so editableColumn is
        // re-enabled whenever a new row is committed.
        if (e.RowHandle < 0)
        {
            editableColumn.OptionsColumn.AllowEdit = true;
        }

        // Cleared last so the isNewRow checks above still see the state from OnInitNewRow, and only
        // for an accepted row, so a rejected new row still takes its item code.
        if (e.Valid) isNewRow = false;
    }

    /// <summary>
    /// Reprices a row after a cell value is committed, but only when the focused column is the
    /// price code column. The column is taken from gridView.FocusedColumn, not from e, so a value
    /// set in code while another column is focused does not reprice.
    /// </summary>
    private void OnRowCellChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string itemCode = string.Empty;
        string priceCode = string.Empty;
        decimal total;
        string serial = string.Empty;
        string fieldName = string.Empty;
        total = Convert.ToDecimal(0);
        string kind;
        decimal quantity;
        quantity = Convert.ToDecimal(0);
        kind = string.Empty;
        try
        {
            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            quantity = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            serial = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769751)));
            kind = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114700248)));
            fieldName = gridView.FocusedColumn.FieldName;
        }
        catch (Exception)
        {
        }
        // Rows without an item code are left unchanged.
        if (itemCode.Equals(string.Empty))
        {
            return;
        }
        if (fieldName.Equals(StringTable.ains(1114663655)))
        {
            // The price code comes from the committed value in e rather than from a cell read, so
            // the new code is used even before the row is read back.
            priceCode = Convert.ToString(e.Value);
            // The first kind uses the same serial-based choice as ValidateRow: no serial gives
            // GetItemPrice, and a serial gives GetItemPriceForLevel. The second kind uses
            // GetUnitPriceInCurrency, which takes no customer or quantity. For any other kind,
            // total stays 0 and zero is written to the total cell.
            if (kind.Equals(StringTable.ains(1114639730)))
            {
                if (serial.Equals(string.Empty))
                {
                    total = rateCalculator.GetItemPrice(itemCode, customerLookUp.EditValue.ToString(), priceCode, quantity, categoryCombo.Text, Convert.ToDecimal(unitPriceEdit.EditValue));
                }
                else
                {
                    total = rateCalculator.GetItemPriceForLevel(itemCode, customerLookUp.EditValue.ToString(), priceCode, quantity, categoryCombo.Text, Convert.ToDecimal(unitPriceEdit.EditValue), serial);
                }
            }
            else if (kind.Equals(StringTable.ains(1114640298)))
            {
                total = rateCalculator.GetUnitPriceInCurrency(itemCode, priceCode, categoryCombo.Text, Convert.ToDecimal(unitPriceEdit.EditValue));
            }
            total = Math.Round(total, AppSettings.MoneyRoundingDecimals);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), total);
            // After the total is stored, averageCost is recomputed from the price, net cost and
            // flag cells through CalculateRateAmount and written to its own column.
            decimal price = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804)));
            decimal netCost = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
            string costFlag = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)));
            decimal averageCost = rateCalculator.CalculateRateAmount(price, netCost, costFlag);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), averageCost);
            // This is the quantity in base units for one unit of the new price code. It goes into
            // the column ValidateRow reads as unitPrice and multiplies by quantity for the detail
            // dialogs.
            decimal maxPerStore = rateCalculator.GetQuantityInBaseUnits(itemCode, priceCode, decimal.One);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), maxPerStore);
            return;
        }
    }

    /// <summary>
    /// Totals one column over every ledgerTable row whose code text equals code exactly.
    /// String.Equals compares ordinally and case-sensitively, and an empty table gives 0.
    /// </summary>
    private decimal SumByCode(string code)
    {
        decimal sum = 0;
        foreach (DataRow row in ledgerTable.Rows)
        {
            if (ValueConverter.ToText(row[StringTable.ains(1115390203)]).Equals(code))
            {
                sum += ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
            }
        }
        return sum;
    }

    /// <summary>
    /// Runs when an in-place editor commits a value and branches on the focused column. Setting
    /// e.Valid to false keeps the editor open, and assigning e.Value replaces what the grid stores.
    /// </summary>
    private void ValidateEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string[] parts;
        int result;
        string input = string.Empty;
        string fieldName = string.Empty;
        int rowHandle = -1;
        int[] offsets;
        int prefixLength;
        string code = string.Empty;
        string name = string.Empty;
        string alias = string.Empty;
        string unitCode = string.Empty;
        string groupCode = string.Empty;
        string typeCode = string.Empty;
        string brandCode = string.Empty;
        string extraCode = string.Empty;
        string supplierCode = string.Empty;
        string rateText = string.Empty;
        string categoryCode = string.Empty;
        string lineCode = string.Empty;
        string kind = string.Empty;
        decimal amount = 0;
        decimal cost = 0;
        decimal quantity = 0;
        decimal insAmount = 0;

        try
        {
            fieldName = gridView.FocusedColumn.FieldName;
            // The row comes from the first selected row, not the focused handle. With no selection
            // the index throws, the catch swallows it, rowHandle stays -1 and every later value
            // keeps its default.
            rowHandle = gridView.GetSelectedRows()[0];
            gridView.GetRowCellValue(rowHandle, StringTable.ains(1114638846)).ToString();
            gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            lineCode = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
            // This quantity, read from its own column, is the last argument to every
            // IsQuantityAvailable call below.
            quantity = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1115387144)));
            kind = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114700248)).ToString();

            // amount and insAmount are only read in Review or Edit mode, the same modes in which
            // they are saved as previousAmount or previousRate further down.
            if (editMode == ValueConverter.EditMode.Review || editMode == ValueConverter.EditMode.Edit)
            {
                amount = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663786)));
                insAmount = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114760780)));
            }
        }
        catch (Exception)
        {

        }
        if (fieldName.Equals(StringTable.ains(1114663675)))
        {
            try
            {
                // A null value throws inside the try, leaving input empty, so the next check
                // accepts the edit without any lookup.
                input = e.Value.ToString().Trim();
            }
            catch (Exception)
            {

            }
            if (input.Equals(string.Empty))
            {
                return;
            }
            // An item code can only be entered on a row that OnInitNewRow marked as new; an
            // existing row gets LocalizedText07 and detailPanel is cleared.
            if (!isNewRow)
            {
                e.ErrorText = UiHelper.LocalizedText07;
                e.Valid = false;
                detailPanel.Clear();
                return;
            }
            parts = new string[4];
            offsets = new int[3];
            result = -1;
            // prefixLength is the sum of the three label field lengths, and the offsets are where
            // each field starts. For example, with lengths 2, 5 and 5, prefixLength is 12 and the
            // offsets are 0, 2 and 7. An input of 13 characters then splits into 2, 5, 5 and 1
            // characters.
            prefixLength = int.Parse(AppSettings.LabelCodeLength) + int.Parse(AppSettings.LabelNameLength) + int.Parse(AppSettings.LabelWeightLength);
            offsets[0] = 0;
            offsets[1] = int.Parse(AppSettings.LabelCodeLength) + offsets[0];
            offsets[2] = int.Parse(AppSettings.LabelCodeLength) + int.Parse(AppSettings.LabelNameLength);

            // Splitting needs the setting on and at least prefixLength characters. Shorter input,
            // or splitting turned off, goes straight to the plain lookup at the end of this
            // branch.
            if (AppSettings.SplitLabelFields && input.Length >= prefixLength)
            {
                parts[0] = input.Substring(offsets[0], int.Parse(AppSettings.LabelCodeLength));
                parts[1] = input.Substring(offsets[1], int.Parse(AppSettings.LabelNameLength));
                parts[2] = input.Substring(offsets[2], int.Parse(AppSettings.LabelWeightLength));
                parts[3] = input.Substring(prefixLength);

                // When the first field matches one of three configured codes, the whole input is
                // looked up with the flag true. parts[1] takes the ref code slot, so whatever the
                // lookup leaves there is copied to the record and becomes the cell value.
                if (parts[0].Equals(AppSettings.LabelCode1) || parts[0].Equals(AppSettings.LabelCode2) || parts[0].Equals(AppSettings.LabelCode3))
                {
                    result = documentNumberer.LoadItemExtendedByCode(input, string.Empty, itemPicture, infoLabel, ref parts[1], ref name, ref alias, ref unitCode, ref amount, ref groupCode, ref typeCode, ref brandCode, ref extraCode, ref supplierCode, ref rateText, ref categoryCode, ref cost, true);
                    // Results 0 and 1 both count as a found item, and any other result takes the
                    // rejection path below.
                    if (result == 0 || result == 1)
                    {
                        currentRecord.eia(parts[1]);
                        currentRecord.eic(name);
                        currentRecord.eid(alias);
                        currentRecord.eie(unitCode);
                        currentRecord.eih(groupCode);
                        currentRecord.eib(amount);
                        currentRecord.eil(supplierCode);
                        currentRecord.eii(typeCode);
                        currentRecord.eij(brandCode);
                        // The cost is copied only for one value of pricingTypeCombo. Every other value stores
                        // zero.
                        if (pricingTypeCombo.Text.Equals(StringTable.ains(1115022791)))
                        {
                            currentRecord.eif(cost);
                        }
                        else if (pricingTypeCombo.Text.Equals(StringTable.ains(1114841010)))
                        {
                            currentRecord.eif(decimal.Zero);
                        }
                        else
                        {
                            currentRecord.eif(decimal.Zero);
                        }
                        detailPanel.eia(parts[1]);
                        detailPanel.eie(unitCode);
                        detailPanel.eil(supplierCode);
                        currentRecord.eif(rateText);
                        currentRecord.eig(categoryCode);
                        // For the first kind, availability is checked for one unit. On failure the
                        // edit is rejected without error text and without changing e.Value.
                        if (kind.Equals(StringTable.ains(1114639730)) && !rateCalculator.IsQuantityAvailable(detailPanel.aumi(), decimal.One, detailPanel.eie(), methodEdit.Text, detailPanel.eil(), editMode, quantity))
                        {
                            SendKeys.Send(StringTable.ains(1114641750));
                            e.Valid = false;
                            return;
                        }
                        // Replacing e.Value makes the grid store the resolved code instead of the
                        // scanned text.
                        e.Value = parts[1];
                        return;
                    }
                    // On a failed lookup the value is cleared to null and the edit is rejected
                    // with LocalizedText02, after sending the key sequence twice.
                    SendKeys.Send(StringTable.ains(1114641750));
                    SendKeys.Send(StringTable.ains(1114641750));
                    e.ErrorText = UiHelper.LocalizedText02;
                    e.Value = null;
                    e.Valid = false;
                    return;
                }
                // A prefix that matches none of the configured codes falls through to an ordinary
                // lookup of the whole input with the flag false.
                result = documentNumberer.LoadItemExtendedByCode(input, string.Empty, itemPicture, infoLabel, ref code, ref name, ref alias, ref unitCode, ref amount, ref groupCode, ref typeCode, ref brandCode, ref extraCode, ref supplierCode, ref rateText, ref categoryCode, ref cost, false);

                if (result == 0 || result == 1)
                {
                    currentRecord.eia(code);
                    currentRecord.eic(name);
                    currentRecord.eid(alias);
                    currentRecord.eie(unitCode);
                    currentRecord.eih(groupCode);
                    currentRecord.eib(amount);
                    currentRecord.eil(supplierCode);
                    currentRecord.eii(typeCode);
                    currentRecord.eij(brandCode);
                    if (pricingTypeCombo.Text.Equals(StringTable.ains(1115022791)))
                    {
                        currentRecord.eif(cost);
                    }
                    else if (pricingTypeCombo.Text.Equals(StringTable.ains(1114841010)))
                    {
                        currentRecord.eif(decimal.Zero);
                    }
                    else
                    {
                        currentRecord.eif(decimal.Zero);
                    }
                    detailPanel.eia(code);
                    detailPanel.eie(unitCode);
                    detailPanel.eil(supplierCode);
                    currentRecord.eif(rateText);
                    currentRecord.eig(categoryCode);
                    if (kind.Equals(StringTable.ains(1114639730)) && !rateCalculator.IsQuantityAvailable(detailPanel.aumi(), decimal.One, detailPanel.eie(), methodEdit.Text, detailPanel.eil(), editMode, quantity))
                    {
                        SendKeys.Send(StringTable.ains(1114641750));
                        e.Valid = false;
                        return;
                    }
                    e.Value = code;
                    return;
                }
                SendKeys.Send(StringTable.ains(1114641750));
                SendKeys.Send(StringTable.ains(1114641750));
                e.ErrorText = UiHelper.LocalizedText02;
                e.Value = null;
                e.Valid = false;
                return;
            }
            // This lookup handles input when splitting is off or the input is shorter than
            // prefixLength; it fills currentRecord and detailPanel the same way as the branches
            // above.
            result = documentNumberer.LoadItemExtendedByCode(input, string.Empty, itemPicture, infoLabel, ref code, ref name, ref alias, ref unitCode, ref amount, ref groupCode, ref typeCode, ref brandCode, ref extraCode, ref supplierCode, ref rateText, ref categoryCode, ref cost, false);
            if (result == 0 || result == 1)
            {
                currentRecord.eia(code);
                currentRecord.eic(name);
                currentRecord.eid(alias);
                currentRecord.eie(unitCode);
                currentRecord.eih(groupCode);
                currentRecord.eib(amount);
                currentRecord.eil(supplierCode);
                currentRecord.eii(typeCode);
                currentRecord.eij(brandCode);
                if (pricingTypeCombo.Text.Equals(StringTable.ains(1115022791)))
                {
                    currentRecord.eif(cost);
                }
                else if (pricingTypeCombo.Text.Equals(StringTable.ains(1114841010)))
                {
                    currentRecord.eif(decimal.Zero);
                }
                else
                {
                    currentRecord.eif(decimal.Zero);
                }
                detailPanel.eia(code);
                detailPanel.eie(unitCode);
                detailPanel.eil(supplierCode);
                currentRecord.eif(rateText);
                currentRecord.eig(categoryCode);
                if (kind.Equals(StringTable.ains(1114639730)) && !rateCalculator.IsQuantityAvailable(detailPanel.aumi(), decimal.One, detailPanel.eie(), methodEdit.Text, detailPanel.eil(), editMode, quantity))
                {
                    SendKeys.Send(StringTable.ains(1114641750));
                    e.Valid = false;
                    return;
                }
                e.Value = code;
                return;
            }
            SendKeys.Send(StringTable.ains(1114641750));
            SendKeys.Send(StringTable.ains(1114641750));
            e.ErrorText = UiHelper.LocalizedText02;
            e.Value = null;
            e.Valid = false;
            return;
        }
        if (fieldName.Equals(StringTable.ains(1114698715)))
        {
            // For the first kind, the new quantity is checked as the requested amount, and a null
            // value skips the check. Other kinds accept any quantity here.
            if (e.Value != null && kind.Equals(StringTable.ains(1114639730)) && !rateCalculator.IsQuantityAvailable(detailPanel.aumi(), Convert.ToDecimal(e.Value), detailPanel.eie(), methodEdit.Text, detailPanel.eil(), editMode, quantity))
            {
                SendKeys.Send(StringTable.ains(1114641750));
                e.Valid = false;
                return;
            }

        }
        else if (fieldName.Equals(StringTable.ains(1114663655)))
        {
            // A price code edit only marks the form changed; repricing follows in OnRowCellChanged
            // once the value is committed.
            hasChanges = true;
            return;
        }
        else if (fieldName.Equals(StringTable.ains(1114760780)) || fieldName.Equals(StringTable.ains(1114760946)) || fieldName.Equals(StringTable.ains(1114760883)) || fieldName.Equals(StringTable.ains(1114761076)))
        {
            hasChanges = true;
            // In Review or Edit mode, the insAmount read before this edit is kept as previousRate.
            if (editMode == ValueConverter.EditMode.Review || editMode == ValueConverter.EditMode.Edit)
            {
                previousRate = insAmount;
                lastCode = unitCode;
                return;
            }
        }
        else if (fieldName.Equals(StringTable.ains(1114663786)))
        {
            hasChanges = true;
            if (editMode == ValueConverter.EditMode.Review || editMode == ValueConverter.EditMode.Edit)
            {
                previousAmount = amount;
                lastCode = unitCode;
            }
            // In every mode, a total edit is rejected if any previousRows row has the same line
            // code and a non-empty value in the checked column. A warning is shown and the value
            // is cleared; an empty previousRows always accepts.
            foreach (DataRow row in previousRows.Rows)
            {
                if (ValueConverter.ToText(row[StringTable.ains(1114679833)]).Equals(lineCode) && !ValueConverter.ToText(row[StringTable.ains(1115342924)]).Equals(string.Empty))
                {
                    System.Windows.Forms.MessageBox.Show(StringTable.ains(1115522633), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    SendKeys.Send(StringTable.ains(1114641750));
                    SendKeys.Send(StringTable.ains(1114641750));
                    e.ErrorText = UiHelper.LocalizedText02;
                    e.Value = null;
                    e.Valid = false;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Marks a row as new only on the transition into the new-item row, so repeated init calls for
    /// the same row do not call ApplyFocusPermissions again. Any non-negative handle resets the
    /// flag. The expected order is this handler, then ValidateEditor accepting the item code, then
    /// ValidateRow clearing the flag.
    /// </summary>
    private void OnInitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {
        string fieldName = string.Empty;
        fieldName = gridView.FocusedColumn.FieldName;
        if (e.RowHandle < 0)
        {
            if (!isNewRow)
            {
                if (fieldName.Equals(StringTable.ains(1114663675)))
                {
                    ApplyFocusPermissions(false);
                }
                isNewRow = true;
            }
        }
        else
        {
            isNewRow = false;
        }
    }

    private void OnQuantityChanged(object sender, EventArgs e)
    {
        // Convert.ToDecimal turns a null EditValue into 0, so an empty editor is stored as zero
        // before the totals are recomputed.
        deductionEdit.EditValue = Math.Abs(Convert.ToDecimal(deductionEdit.EditValue));
        ComputeSummaryTotals();
    }

    private void OnPercentChanged(object sender, EventArgs e)
    {
        feeEdit.EditValue = Math.Abs(Convert.ToDecimal(feeEdit.EditValue));
        // Converts the percentage into an amount based on totalAmountEdit. For example, 10 percent of 250
        // gives 25, rounded to AppSettings.MoneyRoundingDecimals places.
        decimal value = Convert.ToDecimal(feeEdit.EditValue) / 100 * Convert.ToDecimal(totalAmountEdit.EditValue);
        amountEdit.EditValue = Math.Round(value, AppSettings.MoneyRoundingDecimals);
        ComputeSummaryTotals();
    }

    private void OnDiscountChanged(object sender, EventArgs e)
    {
        discountEdit.EditValue = Math.Abs(Convert.ToDecimal(discountEdit.EditValue));
        ComputeSummaryTotals();
    }

    private void OnFeeChanged(object sender, EventArgs e)
    {
        feeEdit2.EditValue = Math.Abs(Convert.ToDecimal(feeEdit2.EditValue));
        ComputeSummaryTotals();
    }

    /// <summary>
    /// The reverse of OnPercentChanged turns an amount into a percentage of totalAmountEdit without
    /// rounding. For example, 25 of 250 gives 10, and 30 of 90 gives 33.33 recurring. A zero amount
    /// or a non-positive base resets both editors to 0.
    /// </summary>
    private void OnAmountChanged(object sender, EventArgs e)
    {
        amountEdit.EditValue = Math.Abs(Convert.ToDecimal(amountEdit.EditValue));
        decimal value = Convert.ToDecimal(amountEdit.EditValue);
        decimal baseValue = Convert.ToDecimal(totalAmountEdit.EditValue);
        if (value > 0 && baseValue > 0)
        {
            decimal percent = value / baseValue * 100;
            feeEdit.EditValue = percent;
        }
        else
        {
            feeEdit.EditValue = 0m;
            amountEdit.EditValue = 0m;
        }
        ComputeSummaryTotals();
    }

    private void OnSetDateClick(object sender, EventArgs e)
    {
        // Fills the date field from the local clock, using a format string from StringTable.
        dateTextEdit.Text = System.DateTime.Now.ToString(StringTable.ains(1114701816));
    }

    /// <summary>
    /// The checks run in order: permission, ConfirmMismatches, then CheckRequiredRows, and any
    /// failure cancels the close. In Edit or New mode the user is then asked. Yes calls
    /// ReadEditState and keeps the form open, Cancel keeps it open, and No deletes a new document
    /// before closing. Other modes skip the prompt.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        if (permissions.HasAccess(StringTable.ains(1115446502), PermissionChecker.AccessLevel.Access, true) == false)
        {
            e.Cancel = true;
            return;
        }
        if (ConfirmMismatches(true) == 1)
        {
            e.Cancel = true;
            return;
        }
        if (CheckRequiredRows() == 1)
        {
            e.Cancel = true;
            return;
        }
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.New)
        {
            DialogResult answer = MessageBox.Show(string.Format(StringTable.ains(1114701815), referenceEdit.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer.Equals(DialogResult.Yes))
            {
                string message = string.Empty;
                ReadEditState(out message);
                e.Cancel = true;
                return;
            }
            else if (answer.Equals(DialogResult.Cancel))
            {
                e.Cancel = true;
                return;
            }
            else if (answer.Equals(DialogResult.No))
            {
                if (editMode == ValueConverter.EditMode.New)
                {
                    DeleteDocument(false);
                }
            }
        }

        // Reached only when the close goes ahead: history is saved, the status text is cleared and
        // AuditLog is closed.
        dataService.SaveHistory(accountCode, documentCode, false, string.Empty, string.Empty);
        ValueConverter.ShowStatus(UiHelper.EmptyText);
        AuditLog.Close();
    }

    private void OnAccountSelectClick(object sender, EventArgs e)
    {
        LookupDialog dialog = new LookupDialog();
        // A Run result of 1 means a selection was made. The lookup is re-filtered before its
        // EditValue is set, and categoryCombo is then filled from GetFirstDisplayName for the same
        // code.
        if (dialog.Run() == 1)
        {
            dataService.SetupLookUpFiltered(customerLookUp, StringTable.ains(1114699693));
            customerLookUp.EditValue = dialog.GetSelectedCode();
            categoryCombo.EditValue = dataService.GetFirstDisplayName(dialog.GetSelectedCode());
        }
    }
}
