/*
 * Handles editing in the line-item grid (row validation, cell changes, in-place editor checks,
 * edit blocking and new-row setup) and the header fields that convert between a percentage and an
 * amount. ValidateRow and OnCellValueChanged both read a row's cells, reprice it through
 * priceCalculator and write the results back with SetRowCellValue. When isBulkEdit is set, the
 * mode argument comes from AppSettings.PriceMode. Shared fields link the handlers: OnInitNewRow
 * sets isNewRow, ValidateEditor accepts an item code only while it is set, and ValidateRow clears
 * it once a row passes. hasChanges and isValidated record that an edit happened, and the header
 * handlers end by calling Recalculate.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Newtonsoft.Json;
using System.Data;
using MRG.Controls.UI;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System.IO.Ports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using Ionic.Zip;
public sealed partial class CalculationForm : DevExpress.XtraEditors.XtraForm {
    /// <summary>
    /// Checks and normalises a row before the grid commits it. It rejects a row with no item code,
    /// reprices new rows, opens a detail dialog for one line type, and writes back rounded,
    /// non-negative quantity, price and discount. Setting e.Valid to false keeps the grid on the
    /// row. isNewRow is cleared only when the row passes, so a rejected row is still treated as
    /// new.
    /// </summary>
    void ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e) {
        decimal quantity;
        quantity = default(decimal);
        decimal price;
        price = default(decimal);
        string itemCode, unit;
        FieldValidator2 validator;
        decimal discountValue;
        discountValue = default(decimal);
        string priceType, lineType, lineName, rateCode, lineId;
        decimal unitFactor;
        unitFactor = default(decimal);
        lineType = string.Empty;
        lineName = string.Empty;
        priceType = string.Empty;
        rateCode = string.Empty;
        unit = string.Empty;
        itemCode = string.Empty;
        lineId = string.Empty;
        // The first read or conversion that throws ends the block silently, and every later
        // variable keeps its default. For example, a null rate code cell makes ToString throw, so
        // unitFactor stays 0 and the detail dialog below gets a line total of 0.
        try {
            quantity = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715)));
            price = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786)));
            discountValue = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780)));
            lineType = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114769599)));
            Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114769580)));
            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
            unit = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)));
            lineId = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114679833)));
            lineName = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)));
            priceType = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114769789)));
            rateCode = (gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114769751))).ToString();
            unitFactor = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1115372093)));
        } catch (System.Exception) {
        }
        // An empty item code makes the row invalid, marks the code column with an error and sends
        // a key through SendKeys. The code is also empty when a read failed before it was
        // assigned. The checks below still run, so cells are normalised even for a rejected row.
        if (itemCode.Equals(string.Empty)) {
            DevExpress.XtraGrid.Columns.GridColumn codeColumn = gridView.Columns[StringTable.Get(1114663675)];
            e.Valid = false;
            gridView.SetColumnError(codeColumn, UiHelper.LocalizedText02);
            SendKeys.Send(StringTable.Get(1114641750));
        }
        // In bulk edit the price type read from the row is replaced by a fixed table value. A new
        // row is then repriced, passing the AppSettings.PriceMode string as the mode when it
        // matches one of four table values. Any other mode keeps the price read from the row.
        if (isBulkEdit) {
            priceType = StringTable.Get(1115436028);
            if (isNewRow) {
                hasChanges = true;
                if (AppSettings.PriceMode.Equals(StringTable.Get(1114666542))) {
                    price = priceCalculator.CalculatePrice(itemCode, ((object)(customerLookup.EditValue)).ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114666542));
                } else if (AppSettings.PriceMode.Equals(StringTable.Get(1114674986))) {
                    price = priceCalculator.CalculatePrice(itemCode, ((object)(customerLookup.EditValue)).ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114674986));
                } else if (AppSettings.PriceMode.Equals(StringTable.Get(1114675074))) {
                    price = priceCalculator.CalculatePrice(itemCode, ((object)(customerLookup.EditValue)).ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114675074));
                } else if (AppSettings.PriceMode.Equals(StringTable.Get(1114675122))) {
                    price = priceCalculator.CalculatePrice(itemCode, ((object)(customerLookup.EditValue)).ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114675122));
                }
            }
        }
        // A new row whose price type matches gets a FieldValidator2 built from its item code and
        // given the row's rate code. Only a status of 0 reprices the row: without a code when the
        // validator's code is empty, otherwise with that code, which is then written back to the
        // rate cell.
        if (priceType.Equals(StringTable.Get(1115388814)) && isNewRow) {
            hasChanges = true;
            validator = new FieldValidator2(itemCode);
            validator.SetCode(rateCode);
            if (validator.GetStatus() == 0) {
                if (validator.GetCode().Equals(string.Empty)) {
                    price = priceCalculator.CalculatePrice(itemCode, ((object)(customerLookup.EditValue)).ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                } else {
                    price = priceCalculator.CalculatePrice(itemCode, ((object)(customerLookup.EditValue)).ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), validator.GetCode());
                }
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769751), validator.GetCode());
            }
        }
        // For one line type the quantity is floored to a whole number: 2.7 becomes 2, and -2.7
        // becomes -3 before Abs below turns it into 3. A new row of that type opens a modal
        // DetailForm with a line total of unitFactor × quantity, for example 5 × 2 = 10.
        if (lineType.Equals(StringTable.Get(1114675194))) {
            quantity = System.Math.Floor(quantity);
            if (isNewRow) {
                decimal lineTotal = unitFactor * quantity;
                DetailForm detailForm = new DetailForm(itemCode, lineId, (string)null, codeValue, lineTotal, auditModule, lineName, detailTable, detailTable2);
                detailForm.SetCategory(categoryCombo2.Text);
                detailForm.ShowDialog();
            }
        }
        // The price is rounded before Abs, so negative entries end up positive: -12.347 with two
        // decimal places becomes -12.35 and then 12.35. Math.Round on a decimal rounds midpoints
        // to even by default.
        price = System.Math.Round(price, AppSettings.DecimalPlaces);
        quantity = System.Math.Abs(quantity);
        price = System.Math.Abs(price);
        discountValue = System.Math.Abs(discountValue);
        gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), quantity);
        gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), price);
        gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), discountValue);
        // Only a valid row restores the focus policy and leaves new-row mode. A rejected row stays
        // new, so ValidateEditor still accepts an item code for it.
        if (e.Valid) {
            ApplyFocusPolicy(true);
            isNewRow = false;
        }
    }
    /// <summary>
    /// Reacts when the unit cell of a row with an item code changes. It reprices the row for the
    /// new unit, applies rate rules for the discount and three extra values, and resolves the rate
    /// or allocation for the unit. It then adds, updates, removes or resyncs the related line, and
    /// recomputes the line value and unit factor. Rows without an item code return at once.
    /// </summary>
    void OnCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {
        AllocationSet allocation;
        string itemCode = string.Empty;
        string unit = string.Empty;
        string allocationCode;
        decimal price, quantity;
        string rateCode, rateName, allocationName;
        decimal rateAmount;
        bool isPercent, currentIsPercent;
        DataTable rateTable;
        string lineId = string.Empty;
        string priceCode = string.Empty;
        string fieldName;
        bool reapply;
        string message;
        string regionCode = string.Empty;
        fieldName = string.Empty;
        price = default(decimal);
        quantity = default(decimal);
        decimal rateTotal, allocationAmount;
        string rowCode, rowName;
        bool rowIsPercent;
        string rateKind;
        decimal baseValue, factorValue;
        string operatorText;
        decimal lineValue, unitFactor, discountValue;
        discountValue = default(decimal);
        decimal extraValue1;
        extraValue1 = default(decimal);
        decimal extraValue2;
        extraValue2 = default(decimal);
        decimal extraValue3;
        extraValue3 = default(decimal);
        rateCode = string.Empty;
        rateName = string.Empty;
        rateAmount = default(decimal);
        rateTotal = default(decimal);
        isPercent = false;
        allocationAmount = default(decimal);
        allocationCode = string.Empty;
        allocationName = string.Empty;
        currentIsPercent = false;
        reapply = false;
        rateKind = string.Empty;
        rateTable = new DataTable();
        // As in ValidateRow, the first failing read ends the block. If it fails before fieldName
        // is read, fieldName stays empty and the unit branch below is skipped. The last* fields
        // are form state overwritten on every change that gets this far.
        try {
            lineId = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114679833)));
            Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114682231)));
            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
            quantity = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715)));
            priceCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114769751)));
            allocationAmount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1115444397)));
            lastQuantity = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786)));
            lastUnitPrice = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780)));
            lastWeight = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760946)));
            lastMargin = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760883)));
            lastRatio = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114761076)));
            lastItemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)));
            allocationCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1115444573)));
            allocationName = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1115444557)));
            Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)));
            currentIsPercent = Convert.ToBoolean(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114882231)));
            // The region code is trimmed and upper-cased before ApplyRateRules uses it, so " ab "
            // and "AB" give the same result.
            regionCode = Convert.ToString(rateCodeEdit.EditValue).Trim().ToUpper();
            fieldName = (gridView.FocusedColumn).FieldName;
        } catch (System.Exception) {
        }
        if (itemCode.Equals(string.Empty)) {
            return;
        }
        // The branch runs only when the unit column has focus and the change came from that
        // column, so changes to other columns set in code are ignored.
        if (fieldName.Equals(StringTable.Get(1114663655)) && e.Column.FieldName.Equals(StringTable.Get(1114663655))) {
            unit = ((object)(e.Value)).ToString();
            // Pricing follows ValidateRow's bulk-edit choice. Outside bulk edit, the row's stored
            // price code decides which CalculatePrice overload is used: with no code the overload
            // without a mode applies, otherwise the code is passed as the mode.
            if (isBulkEdit) {
                if (AppSettings.PriceMode.Equals(StringTable.Get(1114666542))) {
                    price = priceCalculator.CalculatePrice(itemCode, ((object)(customerLookup.EditValue)).ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114666542));
                } else if (AppSettings.PriceMode.Equals(StringTable.Get(1114674986))) {
                    price = priceCalculator.CalculatePrice(itemCode, ((object)(customerLookup.EditValue)).ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114674986));
                } else if (AppSettings.PriceMode.Equals(StringTable.Get(1114675074))) {
                    price = priceCalculator.CalculatePrice(itemCode, ((object)(customerLookup.EditValue)).ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114675074));
                } else if (AppSettings.PriceMode.Equals(StringTable.Get(1114675122))) {
                    price = priceCalculator.CalculatePrice(itemCode, ((object)(customerLookup.EditValue)).ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114675122));
                }
            } else if (priceCode.Equals(string.Empty)) {
                price = priceCalculator.CalculatePrice(itemCode, ((object)(customerLookup.EditValue)).ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
            } else {
                price = priceCalculator.CalculatePrice(itemCode, ((object)(customerLookup.EditValue)).ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), priceCode);
            }
            price = System.Math.Round(price, AppSettings.DecimalPlaces);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), price);
            // ApplyRateRules fills the discount and the three extra values through ref parameters,
            // all starting at zero. BuildRateTable fills the rate code, name, amount, percent
            // flag, total, kind and rateTable. The four rule values are written to the row
            // straight after.
            binder.ApplyRateRules(itemCode, accountCode, unit, GetEntryDate(), price, ref discountValue, ref extraValue1, ref extraValue2, ref extraValue3, regionCode);
            binder.BuildRateTable(itemCode, unit, GetEntryDate(), quantity, ref rateAmount, ref rateCode, ref rateName, ref isPercent, ref rateTotal, ref rateKind, ref rateTable);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), discountValue);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760946), extraValue1);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760883), extraValue2);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114761076), extraValue3);
            // An allocation is considered only for one rate kind and a non-empty rateTable, and
            // only when AllocationSet finds exactly one entry. If the row already holds a
            // different, non-empty allocation code, the user is asked. OK adopts the new
            // allocation and sets reapply. Cancel searches rateTable for the row matching the
            // current code, name and percent flag and keeps it. With no match, the BuildRateTable
            // values stay.
            if (rateKind == StringTable.Get(1114674242) && rateTable != null && rateTable.Rows.Count > 0) {
                allocation = new AllocationSet(rateTable);
                if (allocation.GetCount() == 1) {
                    if (allocationCode != allocation.GetCode() && allocationCode != string.Empty) {
                        message = string.Empty;
                        // The two prompts share the closing text and differ only by the row's
                        // current percent flag.
                        if (currentIsPercent) {
                            message = StringTable.Get(1115446395) + allocationCode + StringTable.Get(1115446330);
                        } else {
                            message = StringTable.Get(1115446492) + allocationCode + StringTable.Get(1115446330);
                        }
                        if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK) {
                            rateCode = allocation.GetCode();
                            rateAmount = allocation.GetAmount();
                            rateName = allocation.GetName();
                            isPercent = allocation.GetFlag();
                            rateTotal = allocation.GetValue();
                            reapply = true;
                        } else {
                            foreach (DataRow row in rateTable.Rows) {
                                rowCode = ValueConverter.ToStr(row[StringTable.Get(1114882270)]);
                                rowName = ValueConverter.ToStr(row[StringTable.Get(1114882288)]);
                                rowIsPercent = ValueConverter.ToBool(row[StringTable.Get(1114882231)]);
                                if (allocationCode == rowCode && allocationName == rowName && currentIsPercent == rowIsPercent) {
                                    rateCode = rowCode;
                                    rateName = rowName;
                                    rateAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114882275)]);
                                    isPercent = rowIsPercent;
                                    break;
                                }
                            }
                        }
                    } else {
                        // With no previous allocation, or the same code, the single allocation is
                        // taken without asking.
                        rateCode = allocation.GetCode();
                        rateAmount = allocation.GetAmount();
                        rateName = allocation.GetName();
                        isPercent = allocation.GetFlag();
                        rateTotal = allocation.GetValue();
                    }
                }
            }
            // A non-empty rate code updates the linked line and the four allocation cells. Percent
            // rates go through AddOrUpdateLineWithTotal, which also gets rateTotal, and fixed
            // rates through AddOrUpdateLine. An empty code clears the cells and handles the
            // previous allocation, identified by the code and name read before this change: a
            // fixed one is removed, a percent one is resynced.
            if (!rateCode.Equals(string.Empty)) {
                if (!isPercent) {
                    AddOrUpdateLine(lineId, rateAmount, rateCode, rateName, allocationAmount);
                } else {
                    AddOrUpdateLineWithTotal(lineId, rateAmount, rateCode, rateName, allocationAmount, rateTotal);
                }
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115444397), rateAmount);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115444573), rateCode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115444557), rateName);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114882231), isPercent);
            } else {
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115444397), 0);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115444573), string.Empty);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115444557), string.Empty);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114882231), false);
                if (!currentIsPercent) {
                    RemoveLine(allocationCode, allocationName);
                } else {
                    SyncRowAmount(allocationCode, allocationName);
                }
            }
            // After the user confirmed a switch, the previous allocation is removed or resynced
            // according to its old percent flag. This happens after the new allocation was applied
            // above, and reapply is reset so it runs only once.
            if (reapply) {
                if (!currentIsPercent) {
                    RemoveLine(allocationCode, allocationName);
                } else {
                    SyncRowAmount(allocationCode, allocationName);
                }
                reapply = false;
            }
            // The line value is recomputed from the row's cells after the writes above, through
            // ComputeLineValue with the row's operator text. The unit factor is the three-argument
            // CalculatePrice result for a quantity of one in the new unit, and ValidateRow later
            // multiplies it by the quantity.
            baseValue = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
            factorValue = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
            operatorText = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)));
            lineValue = priceCalculator.ComputeLineValue(baseValue, factorValue, operatorText);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), lineValue);
            unitFactor = priceCalculator.CalculatePrice(itemCode, unit, decimal.One);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372093), unitFactor);
            return;
        }
    }
    /// <summary>
    /// Adds the amount column over every chargeTable row whose code column equals code; the
    /// comparison is exact and case-sensitive. No match or an empty table gives 0. For example,
    /// rows A 10, B 5 and A 2.5 give 12.5 for A.
    /// </summary>
    decimal SumAmountByCode(string code) {
        decimal total;
        total = default(decimal);
        foreach (DataRow row in chargeTable.Rows) {
            if (ValueConverter.ToStr(row[StringTable.Get(1115390203)]).Equals(code)) {
                total += ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
            }
        }
        return total;
    }
    /// <summary>
    /// Validates the in-place editor value according to the focused column. An item code is
    /// resolved to an item and checked for availability, a quantity is checked for availability,
    /// and the unit and amount columns only record that something changed. isValidated is set on
    /// the code, quantity and unit paths, including when the value is rejected.
    /// </summary>
    void ValidateEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e) {
        int rowHandle;
        string fieldName = string.Empty;
        rowHandle = -1;
        int result;
        string code, enteredCode, rowUnit, unit;
        decimal price;
        price = default(decimal);
        string warehouse;
        decimal limitValue, discountValue;
        discountValue = default(decimal);
        decimal extraValue1;
        extraValue1 = default(decimal);
        decimal extraValue2;
        extraValue2 = default(decimal);
        decimal extraValue3;
        extraValue3 = default(decimal);
        code = string.Empty;
        string name = string.Empty;
        string category = string.Empty;
        unit = string.Empty;
        string itemGroup = string.Empty;
        string brand = string.Empty;
        string type = string.Empty;
        string note = string.Empty;
        warehouse = string.Empty;
        enteredCode = string.Empty;
        string discountText = string.Empty;
        string discountType = string.Empty;
        string parsedCode;
        decimal itemDiscount;
        itemDiscount = default(decimal);
        limitValue = default(decimal);
        // The row is the first selected row. With nothing selected the index throws and rowHandle
        // stays -1. A throwing read of the three discarded cells ends the block early, which
        // leaves limitValue and the Posted/Edit values at 0.
        try {
            fieldName = (gridView.FocusedColumn).FieldName;
            rowHandle = (gridView.GetSelectedRows())[0];
            (gridView.GetRowCellValue(rowHandle, StringTable.Get(1114638846))).ToString();
            (gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675))).ToString();
            (gridView.GetRowCellValue(rowHandle, StringTable.Get(1114679833))).ToString();
            limitValue = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1115387144)));
            // The current price and the related values are read only in Posted and Edit modes. They
            // are kept below as the last values.
            if (dateMode == ValueConverter.EditMode.Posted || dateMode == ValueConverter.EditMode.Edit) {
                price = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663786)));
                discountValue = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114760780)));
                extraValue1 = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114760946)));
                extraValue2 = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114760883)));
                extraValue3 = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114761076)));
            }
        } catch (System.Exception) {
        }
        // An empty item code passes without checks. Otherwise only a new row may take a code: an
        // existing row gets an error and the detail editor's code is cleared. Text that parses as
        // a barcode is looked up by its label with the last flag true. Any other text is looked up
        // as typed with the flag false.
        if (fieldName.Equals(StringTable.Get(1114663675))) {
            try {
                enteredCode = ((object)e.Value).ToString().Trim();
            } catch (System.Exception) {
            }
            if (enteredCode.ToString().Equals(string.Empty)) {
                return;
            }
            if (!isNewRow) {
                e.ErrorText = UiHelper.LocalizedText07;
                e.Valid = false;
                detailEditor.ClearCode();
                return;
            }
            result = -1;
            barcodeParser.Parse(enteredCode);
            if (barcodeParser.IsValid()) {
                parsedCode = barcodeParser.GetLabel();
                result = itemResolver.LoadItemExtendedByCode(parsedCode, string.Empty, pictureEdit, statusLabel, ref code, ref name, ref category, ref unit, ref price, ref itemGroup, ref brand, ref type, ref note, ref warehouse, ref discountText, ref discountType, ref itemDiscount, true);
            } else {
                result = itemResolver.LoadItemExtendedByCode(enteredCode, string.Empty, pictureEdit, statusLabel, ref code, ref name, ref category, ref unit, ref price, ref itemGroup, ref brand, ref type, ref note, ref warehouse, ref discountText, ref discountType, ref itemDiscount, false);
            }
            // Results 0 and 1 both count as found. The item's fields are copied into itemInfo and
            // detailEditor. The numeric discount is the item's own only for one type-combo value
            // and zero for every other value; the discount text and type are set separately
            // afterwards.
            if (result == 0 || result == 1) {
                itemInfo.SetCode(code);
                itemInfo.SetName(name);
                itemInfo.SetCategory(category);
                itemInfo.SetUnit(unit);
                itemInfo.SetGroup(itemGroup);
                itemInfo.SetPrice(price);
                itemInfo.SetWarehouse(warehouse);
                itemInfo.SetBrand(brand);
                itemInfo.SetType(type);
                itemInfo.SetNote(note);
                if (typeCombo.Text.Equals(StringTable.Get(1115022791))) {
                    itemInfo.SetDiscount(itemDiscount);
                } else if (typeCombo.Text.Equals(StringTable.Get(1114841010))) {
                    itemInfo.SetDiscount(decimal.Zero);
                } else {
                    itemInfo.SetDiscount(decimal.Zero);
                }
                detailEditor.SetCode(code);
                detailEditor.SetUnit(unit);
                detailEditor.SetWarehouse(warehouse);
                itemInfo.SetDiscount(discountText);
                itemInfo.SetDiscountType(discountType);
                // A found item must be available for a quantity of one in its unit and warehouse,
                // checked against limitValue. If it is not, the value is rejected without error
                // text and isValidated is left unchanged.
                if (!priceCalculator.CheckAvailability(detailEditor.GetCode(), decimal.One, detailEditor.GetUnit(), categoryCombo2.Text, detailEditor.GetWarehouse(), dateMode, limitValue)) {
                    SendKeys.Send(StringTable.Get(1114641750));
                    e.Valid = false;
                    return;
                }
                // The editor value becomes the resolved code, so a scanned barcode or label is
                // stored as the item code rather than the typed text.
                if (result == 0) {
                    e.Value = (object)code;
                } else {
                    e.Value = (object)code;
                }
            } else {
                // Any other lookup result sends the key twice, shows the error text, clears the
                // value and rejects it.
                SendKeys.Send(StringTable.Get(1114641750));
                SendKeys.Send(StringTable.Get(1114641750));
                e.ErrorText = UiHelper.LocalizedText02;
                e.Value = (object)(null);
                e.Valid = false;
            }
            isValidated = true;
            return;
        }
        // A non-null quantity is checked for availability using the row's unit, or the detail
        // editor's unit when the row has none. The item code and warehouse come from the detail
        // editor, which the code path filled. A null value skips the check.
        if (fieldName.Equals(StringTable.Get(1114698715))) {
            if (((object)(e.Value)) != (object)(null)) {
                rowUnit = string.Empty;
                try {
                    rowUnit = ((object)(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663655)))).ToString();
                } catch (System.Exception) {
                }
                if (rowUnit.Equals(string.Empty)) {
                    rowUnit = detailEditor.GetUnit();
                }
                if (!priceCalculator.CheckAvailability(detailEditor.GetCode(), System.Convert.ToDecimal(((object)(e.Value))), rowUnit, categoryCombo2.Text, detailEditor.GetWarehouse(), dateMode, limitValue)) {
                    SendKeys.Send(StringTable.Get(1114641750));
                    e.Valid = false;
                }
            }
            isValidated = true;
            return;
        }
        if (fieldName.Equals(StringTable.Get(1114663655))) {
            isValidated = true;
            hasChanges = true;
            return;
        }
        // Price and the four related columns only set hasChanges. In Posted and Edit modes they
        // also store the values read at the top, which still hold the cell contents before this
        // edit is posted. unit is still empty here, because only the item-code path fills it.
        if (fieldName.Equals(StringTable.Get(1114663786)) || fieldName.Equals(StringTable.Get(1114760780)) || fieldName.Equals(StringTable.Get(1114760946)) || fieldName.Equals(StringTable.Get(1114760883)) || fieldName.Equals(StringTable.Get(1114761076))) {
            hasChanges = true;
            if (dateMode == ValueConverter.EditMode.Posted || dateMode == ValueConverter.EditMode.Edit) {
                lastAmount = price;
                lastOutput = discountValue;
                discount = extraValue1;
                lastAwkr = extraValue2;
                lastAwks = extraValue3;
                currentKind = unit;
            }
        }
    }
    /// <summary>
    /// Blocks editing of the quantity, unit, price and four related columns on rows whose code cell
    /// equals either of two table values. If reading that code throws, the code stays empty and
    /// editing is allowed.
    /// </summary>
    void CancelFocusedColumnChange(object sender, System.ComponentModel.CancelEventArgs e) {
        DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)(sender);
        string fieldName = (view.FocusedColumn).FieldName;
        if (fieldName.Equals(StringTable.Get(1114698715)) || fieldName.Equals(StringTable.Get(1114663655)) || fieldName.Equals(StringTable.Get(1114663786)) || fieldName.Equals(StringTable.Get(1114760780)) || fieldName.Equals(StringTable.Get(1114760946)) || fieldName.Equals(StringTable.Get(1114760883)) || fieldName.Equals(StringTable.Get(1114761076))) {
            string rowCode = string.Empty;
            try {
                rowCode = GetRowCode(view, view.FocusedRowHandle);
            } catch (System.Exception) {
            }
            if (rowCode.Equals(StringTable.Get(1114675194)) || rowCode.Equals(StringTable.Get(1114674978))) {
                e.Cancel = true;
            }
        }
    }
    /// <summary>
    /// Reads the code cell by field name. Convert.ToString turns a null or DBNull cell into an
    /// empty string, so such rows are never blocked.
    /// </summary>
    string GetRowCode(DevExpress.XtraGrid.Views.Grid.GridView view, int rowHandle) {
        DevExpress.XtraGrid.Columns.GridColumn column = view.Columns[StringTable.Get(1115444413)];
        return Convert.ToString(view.GetRowCellValue(rowHandle, column));
    }
    /// <summary>
    /// A negative handle (the grid's new-item row) enters new-row mode once. If the item code
    /// column has focus, ApplyFocusPolicy(false) is also called. Further calls while already in
    /// new-row mode do nothing. Any non-negative handle ends new-row mode.
    /// </summary>
    void OnInitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e) {
        string fieldName = string.Empty;
        fieldName = (gridView.FocusedColumn).FieldName;
        if (e.RowHandle < 0) {
            if (!isNewRow) {
                if (fieldName.Equals(StringTable.Get(1114663675))) {
                    ApplyFocusPolicy(false);
                }
                isNewRow = true;
                return;
            }
        } else {
            isNewRow = false;
        }
    }
    /// <summary>
    /// Stores the absolute value before recalculating, so -5 becomes 5. A value Convert.ToDecimal
    /// cannot parse throws here.
    /// </summary>
    void OnMarkupChanged(object sender, System.EventArgs e) {
        adjustmentEdit.EditValue = System.Math.Abs(System.Convert.ToDecimal(((object)(adjustmentEdit.EditValue))));
        Recalculate();
    }
    /// <summary>
    /// Turns the percentage into an amount of baseEdit, rounded to the configured places: 15 % of
    /// 240 gives 15 / 100 × 240 = 36. The percentage is made non-negative first.
    /// </summary>
    void OnPercentChanged(object sender, System.EventArgs e) {
        amountEdit.EditValue = System.Math.Abs(System.Convert.ToDecimal(((object)(amountEdit.EditValue))));
        decimal amount = Convert.ToDecimal(((object)(amountEdit.EditValue))) / new decimal(100) * Convert.ToDecimal(((object)(baseEdit.EditValue)));
        amountEdit2.EditValue = System.Math.Round(amount, AppSettings.DecimalPlaces);
        Recalculate();
    }
    void OnDiscountChanged(object sender, System.EventArgs e) {
        commissionPercentEdit.EditValue = System.Math.Abs(System.Convert.ToDecimal(((object)(commissionPercentEdit.EditValue))));
        Recalculate();
    }
    /// <summary>
    /// Turns the amount back into a percentage of baseEdit: 36 of 240 gives 36 / 240 × 100 = 15. If
    /// either value is zero, both the percentage and the amount are reset to 0, which also avoids
    /// dividing by a zero base.
    /// </summary>
    void OnAmountChanged(object sender, System.EventArgs e) {
        amountEdit2.EditValue = System.Math.Abs(System.Convert.ToDecimal(((object)(amountEdit2.EditValue))));
        decimal amount = Convert.ToDecimal(((object)(amountEdit2.EditValue)));
        decimal baseAmount = Convert.ToDecimal(((object)(baseEdit.EditValue)));
        if (amount > decimal.Zero && baseAmount > decimal.Zero) {
            decimal percent = amount / baseAmount * new decimal(100);
            amountEdit.EditValue = percent;
        } else {
            amountEdit.EditValue = new decimal(0);
            amountEdit2.EditValue = new decimal(0);
        }
        Recalculate();
    }
}
