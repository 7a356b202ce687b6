/*
 * Handles editing of the detail grid on an entry form: picking an item, recalculating line
 * amounts, validating rows and editors, and opening LineEditorForm for a line. When an item code
 * is typed, OnValidateEditor looks the item up through pictureLoader and parks its fields in
 * draftState. OnCellValueChanged then reads draftState, clears it and fills a new or existing row.
 * Later edits to quantity, price, discount or rate recompute the amount and total columns. The
 * flags isLoading, hasChanges, newRowPending and isDirty are shared between handlers and decide
 * when a Yes/No prompt appears, when the line editor opens and when UpdateTotals runs.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using System.Data;
using DevExpress.XtraPrinting;
using MRG.Controls.UI;
using DevExpress.XtraReports.UI;
using System.Data.SQLite;
using DevExpress.XtraBars;

public sealed partial class EntryEditorForm4 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Reads the first selected row and stops with a message if it has no item code or has the line
    /// type compared below. Otherwise it converts quantity and price to base units through
    /// amountCalculator and opens LineEditorForm modally. ReturnToEditMode runs only when the
    /// editor reports changes.
    /// </summary>
    private void OpenSelectedRecord(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string unit;
        string lineType = string.Empty;
        string lineKey = string.Empty;
        unit = string.Empty;
        string rowState = string.Empty;
        decimal quantity;
        quantity = 0;
        decimal baseQuantity;
        baseQuantity = 0;
        decimal price;
        price = 0;
        // Any failure here is swallowed, for example no selection or a null cell whose ToString
        // throws. Values read before the failure are kept and the rest keep their defaults, so an
        // empty itemCode also covers "nothing selected".
        try
        {
            // GetSelectedRows()[0] throws when no row is selected; the catch below absorbs it.
            rowHandle = this.detailGridView.GetSelectedRows()[0];
            itemCode = this.detailGridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            lineKey = this.detailGridView.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
            unit = this.detailGridView.GetRowCellValue(rowHandle, StringTable.ains(1114663655)).ToString();
            lineType = this.detailGridView.GetRowCellValue(rowHandle, StringTable.ains(1114769599)).ToString();
            rowState = this.detailGridView.GetRowCellValue(rowHandle, StringTable.ains(1114638846)).ToString();
            quantity = ValueConverter.ToDecimal(this.detailGridView.GetRowCellValue(rowHandle, StringTable.ains(1114698715)));
            price = ValueConverter.ToDecimal(this.detailGridView.GetRowCellValue(rowHandle, StringTable.ains(1114663786)));
        }
        catch (Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.ains(1115377273), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        // Rows with this line type are refused before any base-unit conversion is done.
        if (lineType.Equals(StringTable.ains(1114674954)))
        {
            MessageBox.Show(string.Format(StringTable.ains(1115377172), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // Quantity, the unit factor and the price per base unit are all derived for the row's own
        // unit and handed to the editor in place of the grid's unit values.
        baseQuantity = this.amountCalculator.GetQuantityInBaseUnits(itemCode, unit, quantity);
        decimal conversion = this.amountCalculator.GetBaseUnitFactor(itemCode, unit);
        decimal basePrice = this.amountCalculator.GetPricePerBaseUnit(price, conversion);
        LineEditorForm editor = new LineEditorForm(itemCode, lineKey, null, baseQuantity, this.currentMode, rowState, basePrice, this.itemTable);
        editor.ShowDialog();
        if (editor.HasChanges())
        {
            this.ReturnToEditMode();
        }
    }

    /// <summary>
    /// Updates which columns are editable and the action button for the newly selected row, loads
    /// that item's picture and caption, and refills the category repository.
    /// </summary>
    private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string lineType = string.Empty;
        try
        {
            rowHandle = this.detailGridView.GetSelectedRows()[0];
            itemCode = this.detailGridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            lineType = this.detailGridView.GetRowCellValue(rowHandle, StringTable.ains(1114769599)).ToString();
        }
        catch (Exception)
        {
        }
        // rowHandle stays -1 when nothing is selected; DevExpress also uses negative handles for
        // the new-item row and group rows. In those cases editableColumn may be edited.
        if (rowHandle < 0)
        {
            this.editableColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            this.editableColumn.OptionsColumn.AllowEdit = false;
        }
        // isDirty is set at the end of every OnCellValueChanged call, so totals are recalculated
        // here once and the flag is cleared.
        if (this.isDirty)
        {
            this.UpdateTotals();
            this.isDirty = false;
        }
        // Returning early leaves editableColumn as set above and skips the picture and category
        // loading.
        if (itemCode.Equals(string.Empty))
        {
            this.actionButton.Enabled = false;
            return;
        }
        // The action button is enabled only for this line type, the same value that OnValidateRow
        // checks before flooring the quantity and opening the line editor.
        if (lineType.Equals(StringTable.ains(1114675194)))
        {
            this.actionButton.Enabled = true;
        }
        else
        {
            this.actionButton.Enabled = false;
        }
        // Any row with an item code ends up with editableColumn locked, whatever the handle check
        // above decided.
        this.editableColumn.OptionsColumn.AllowEdit = false;
        this.pictureLoader.LoadPictureAndCaption(itemCode, this.imageEdit, this.infoLabel2);
        this.comboBinder.FillRepositoryByQuery(this.categoryRepository, itemCode);
    }

    /// <summary>
    /// Acts on the column that was edited, chosen by its FieldName. Each path ends by setting
    /// isDirty and calling UpdateTotals, so the form totals follow every cell change, including
    /// changes that come from this handler's own SetRowCellValue calls.
    /// </summary>
    private void OnCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        object newValue = e.Value;
        decimal price, taxRate, total, amount, quantity;
        string rowState;
        decimal discount;
        string unit;
        quantity = 0;
        price = 0;
        discount = 0;
        amount = 0;
        taxRate = 0;
        string itemCode;
        int rowId;
        // Line amount in the quantity, price and discount branches is quantity * (price -
        // discount% of price), rounded to AppSettings.MoneyRoundingDecimals places. For example 3 * (10.00 - 10% of
        // 10.00) = 27.00.
        string itemName = string.Empty;
        unit = string.Empty;
        itemCode = string.Empty;
        string lineType = string.Empty;
        string groupCode = string.Empty;
        string warehouseCode = string.Empty;
        string lotCode = string.Empty;
        rowState = string.Empty;
        rowId = 0;
        int existingRowId;
        string lineKey;
        decimal conversion;
        conversion = 0;
        existingRowId = -1;
        total = 0;
        // The row state is read first because almost every branch compares it. If the read fails
        // it stays empty.
        try
        {
            rowState = this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (Exception)
        {
        }
        // Item-code branch. The values come from draftState, which OnValidateEditor filled when
        // the code was accepted.
        if (e.Column.FieldName.Equals(StringTable.ains(1114663675)))
        {
            itemCode = this.draftState.aumi();
            itemName = this.draftState.eid();
            unit = this.draftState.eie();
            lineType = this.draftState.eih();
            price = this.draftState.auml();
            groupCode = this.draftState.eil();
            warehouseCode = this.draftState.eig();
            lotCode = this.draftState.eif();
            // Only this distribution-mode value takes the rate from draftState. The other two
            // cases both use a rate of 0.
            if (this.distributionModeBox.Text.Equals(StringTable.ains(1115022791)))
            {
                taxRate = this.draftState.aump();
                total = 0;
            }
            else if (this.distributionModeBox.Text.Equals(StringTable.ains(1114841010)))
            {
                taxRate = 0;
                total = 0;
            }
            else
            {
                taxRate = 0;
                total = 0;
            }
            // draftState is cleared once read, so a later item-code change cannot pick up the
            // previous item's values.
            this.draftState.Clear();
            // Starts from the highest line number in countTable. It is incremented only when a new
            // line is created.
            rowId = ValueConverter.GetMaxLineNumber(this.countTable);
            // 1 is the fallback when the quantity cell cannot be converted. A null cell converts
            // to 0 instead. If the quantity read throws, existingRowId stays -1 and the row is
            // treated as new.
            quantity = 1;
            try
            {
                quantity = Convert.ToDecimal(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
                existingRowId = Convert.ToInt32(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698683)));
            }
            catch (Exception)
            {
            }
            // This overwrites the price taken from draftState with one derived from item, unit,
            // categoryCombo text and the factor in factorBox.
            price = this.amountCalculator.GetUnitPriceInCurrency(itemCode, unit, this.categoryCombo.Text, Convert.ToDecimal(this.factorBox.EditValue));
            price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
            // Uses the rounded unit price and the rate only. The existing-row branch below
            // computes its total from |quantity| * price instead.
            total = this.amountCalculator.CalculateRateAmount(price, taxRate, (string)null);
            total = Math.Round(total, AppSettings.MoneyRoundingDecimals);
            // The factor returned by urd for one unit is stored in the row; OnValidateRow
            // multiplies the quantity by it to get the base quantity, for example 12 * 2 = 24.
            conversion = this.amountCalculator.urd(itemCode, unit, 1);
            lineKey = string.Empty;
            // These flags hold back the price and discount prompts while the row is being
            // filled here, including the price and the discount of 0 written below.
            this.isLoading = true;
            this.hasChanges = true;
            // A row number of zero, a negative one or an unreadable one (still -1) means the row
            // has no line yet, so a new key and number are assigned.
            if (existingRowId <= 0)
            {
                // itemCount is appended to the key along with the codeBox text and the current
                // tick count. This keeps two lines added within the same tick distinct.
                this.itemCount++;
                rowId++;
                lineKey = StringTable.ains(1114678098) + this.codeBox.Text + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + this.itemCount.ToString();
                // An existing state is kept. Only an empty state gets the value that marks a newly
                // created line, which the other branches later check.
                if (rowState.Equals(string.Empty))
                {
                    this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
                }
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), lineKey);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698683), rowId);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), itemName);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), unit);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), 0);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), taxRate);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), lineType);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), groupCode);
                // Only the modes EntryEditor4Second and EntryEditor4SecondAlt start a new line with the second flag value. An
                // existing row always gets the first value.
                if ((!this.currentMode.Equals(DocumentTypes.EntryEditor4Second)) && (!this.currentMode.Equals(DocumentTypes.EntryEditor4SecondAlt)))
                {
                    this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372032), StringTable.ains(1114674954));
                }
                else
                {
                    this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372032), StringTable.ains(1114675194));
                }
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663320), warehouseCode);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114676363), lotCode);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115415788), string.Empty);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), total);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), conversion);
                // Once a line is created, editableColumn is locked for it.
                this.editableColumn.OptionsColumn.AllowEdit = false;
            }
            else
            {
                // An existing row keeps its line key and line number. Only the item-derived
                // columns, price, discount and rate are rewritten.
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), itemName);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), unit);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), 0);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), taxRate);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), lineType);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), groupCode);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372032), StringTable.ains(1114674954));
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663320), warehouseCode);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114676363), lotCode);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115415788), string.Empty);
                // An existing row has its total recalculated here from the new quantity and price.
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), this.amountCalculator.CalculateRateAmount(Math.Round(Math.Abs(quantity) * price, AppSettings.MoneyRoundingDecimals), taxRate, (string)null));
            }
            // The category repository is refilled for the new item, as OnSelectionChanged does for
            // a selected row.
            this.comboBinder.FillRepositoryByQuery(this.categoryRepository, itemCode);
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1115415788)))
        {
            try
            {
                // Same rule as in the other branches: a row still in its newly created state keeps
                // it, and any other row gets the changed-state value.
                if (!rowState.Equals(StringTable.ains(1114642196)))
                {
                    this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114698715)))
        {
            try
            {
                price = Convert.ToDecimal(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
                // Negative entries are taken as positive, for example -2 becomes 2. The price is
                // rounded before the discount is applied, for example 9.999 becomes 10.00 with two
                // decimals.
                quantity = Math.Abs(Convert.ToDecimal(newValue));
                discount = Convert.ToDecimal(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
                price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
                amount = Math.Round((quantity * ((price - (((discount / 100) * price))))), AppSettings.MoneyRoundingDecimals);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), amount);
                if (!rowState.Equals(StringTable.ains(1114642196)))
                {
                    this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
                // The rate comes from the row, so the total is recomputed from the new amount with
                // the rate already on the line.
                taxRate = Convert.ToDecimal(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
                total = this.amountCalculator.CalculateRateAmount(amount, taxRate, (string)null);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), total);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114663786)))
        {
            try
            {
                // Here the new price comes from the event, while quantity and discount are read
                // from the row.
                price = Math.Abs(Convert.ToDecimal(newValue));
                quantity = Math.Abs(Convert.ToDecimal(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                discount = Convert.ToDecimal(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
                price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
                amount = Math.Round((quantity * (price - (((discount / 100) * price)))), AppSettings.MoneyRoundingDecimals);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), amount);
                if (!rowState.Equals(StringTable.ains(1114642196)))
                {
                    this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
                // The prompt is skipped when hasChanges is set, as it is by the item-code branch
                // and by a unit change before they write a price. Yes writes one flag value and No
                // the other.
                if (!this.hasChanges)
                {
                    if (MessageBox.Show(StringTable.ains(1115377198), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372032), StringTable.ains(1114675194));
                    }
                    else
                    {
                        this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372032), StringTable.ains(1114674954));
                    }
                }
                // Cleared after every price change, so only the first price write after a
                // programmatic fill goes without the prompt.
                this.hasChanges = false;
                taxRate = Convert.ToDecimal(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
                total = this.amountCalculator.CalculateRateAmount(amount, taxRate, (string)null);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), total);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114760780)))
        {
            try
            {
                price = Convert.ToDecimal(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
                quantity = Math.Abs(Convert.ToDecimal(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                // Here the discount comes from the event, as an absolute value, while price and
                // quantity are read from the row.
                discount = Math.Abs(Convert.ToDecimal(newValue));
                price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
                amount = Math.Round(quantity * (price - (((discount / 100) * price))), AppSettings.MoneyRoundingDecimals);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), amount);
                if (!rowState.Equals(StringTable.ains(1114642196)))
                {
                    this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
                // The same pattern as the price prompt, keyed on isLoading. The discount of 0
                // written while filling an item row reaches this point with isLoading set.
                if (!this.isLoading)
                {
                    if (MessageBox.Show(StringTable.ains(1115377341), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372032), StringTable.ains(1114675194));
                    }
                    else
                    {
                        this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372032), StringTable.ains(1114674954));
                    }
                }
                // isLoading is cleared after any discount change, so later user edits of the
                // discount will prompt again.
                this.isLoading = false;
                taxRate = Convert.ToDecimal(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
                total = this.amountCalculator.CalculateRateAmount(amount, taxRate, (string)null);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), total);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114760759)))
        {
            try
            {
                // The amount is not recomputed here. The stored amount is taken as it is and only
                // the total changes, for example with a stored amount of 27.00 only the rate is
                // applied again.
                amount = Math.Round(Convert.ToDecimal(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804))), AppSettings.MoneyRoundingDecimals);
                taxRate = Math.Abs(Convert.ToDecimal(newValue));
                total = this.amountCalculator.CalculateRateAmount(amount, taxRate, (string)null);
                this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), total);
                if (!rowState.Equals(StringTable.ains(1114642196)))
                {
                    this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114887458)) || e.Column.FieldName.Equals(StringTable.ains(1114771203)))
        {
            try
            {
                if (!rowState.Equals(StringTable.ains(1114642196)))
                {
                    this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
        // isDirty lets OnSelectionChanged run UpdateTotals again when the selection moves.
        this.isDirty = true;
        this.UpdateTotals();
    }

    /// <summary>
    /// Acts only when the focused column, rather than e.Column, is the unit column and the row has
    /// an item code. It reprices the row for the new unit, resets the flag column to its first
    /// value, recalculates the total and stores the conversion factor for the new unit.
    /// UpdateTotals runs whenever the row has an item code.
    /// </summary>
    private void OnAmountCellChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string itemCode = string.Empty;
        string unit = string.Empty;
        string columnName = string.Empty;
        decimal price;
        price = 0;
        try
        {
            itemCode = System.Convert.ToString(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            columnName = this.detailGridView.FocusedColumn.FieldName;
        }
        catch (System.Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            return;
        }
        if (columnName.Equals(StringTable.ains(1114663655)))
        {
            // hasChanges is set before the price write so the price branch of OnCellValueChanged
            // skips its prompt. isLoading stays set until the next discount change clears it.
            this.hasChanges = true;
            this.isLoading = true;
            unit = e.Value.ToString();
            price = this.amountCalculator.GetUnitPriceInCurrency(itemCode, unit, this.categoryCombo.Text, Convert.ToDecimal(this.factorBox.EditValue));
            price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
            this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
            this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372032), StringTable.ains(1114674954));
            // The total is built from the amount stored in the row, read right after the price
            // write.
            decimal amount = System.Convert.ToDecimal(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804)));
            decimal taxRate = System.Convert.ToDecimal(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
            decimal total = this.amountCalculator.CalculateRateAmount(amount, taxRate, (string)null);
            this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), total);
            decimal conversion = this.amountCalculator.urd(itemCode, unit, 1);
            this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), conversion);
        }
        this.UpdateTotals();
    }

    /// <summary>
    /// Row validation. A row without an item code is marked invalid. Lines of the flagged type get
    /// a whole-number quantity and, while newRowPending is set, open LineEditorForm with the base
    /// quantity. Then quantity, price and discount are made non-negative.
    /// </summary>
    private void OnValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        decimal quantity;
        quantity = 0;
        decimal price;
        price = 0;
        string itemCode;
        decimal discount;
        discount = 0;
        string lineType, rowState, lineKey;
        decimal baseQuantity, conversion;
        conversion = 0;
        lineType = string.Empty;
        rowState = string.Empty;
        itemCode = string.Empty;
        lineKey = string.Empty;
        // If a read throws, the remaining fields keep their defaults. For example, an unreadable
        // conversion leaves 0, which gives a base quantity of 0.
        try
        {
            quantity = ValueConverter.ToDecimal(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            price = ValueConverter.ToDecimal(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
            discount = ValueConverter.ToDecimal(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
            lineType = Convert.ToString(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769599)));
            itemCode = Convert.ToString(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            lineKey = Convert.ToString(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
            rowState = Convert.ToString(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)));
            conversion = Convert.ToDecimal(this.detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115372093)));
        }
        catch (Exception)
        {
        }
        // The keys sent here come from a string constant. Execution does not return after this, so
        // the rest of the method still runs for an invalid row.
        if (itemCode.Equals(string.Empty))
        {
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
            e.Valid = false;
        }
        if (lineType.Equals(StringTable.ains(1114675194)))
        {
            // Floors the quantity, for example 2.7 becomes 2 and -2.5 becomes -3 before the
            // absolute value below makes it 3.
            quantity = Math.Floor(quantity);
            if (this.newRowPending)
            {
                baseQuantity = conversion * quantity;
                // Here the price per base unit is derived from the base quantity.
                // OpenSelectedRecord passes the unit factor instead.
                decimal basePrice = this.amountCalculator.GetPricePerBaseUnit(price, baseQuantity);
                LineEditorForm editor = new LineEditorForm(itemCode, lineKey, null, baseQuantity, this.currentMode, rowState, basePrice, this.itemTable);
                editor.ShowDialog();
            }
        }
        // Only the quantity is written back to the row. The absolute price and discount are
        // computed but not stored.
        quantity = Math.Abs(quantity);
        price = Math.Abs(price);
        discount = Math.Abs(discount);
        this.detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
        this.ApplyColumnFocus(true);
        if (e.RowHandle < 0)
        {
            this.editableColumn.OptionsColumn.AllowEdit = true;
        }
        // Cleared once the row is accepted, so the line editor opens at most once per entered
        // row.
        if (e.Valid) this.newRowPending = false;
    }

    /// <summary>
    /// Checks the value typed into the grid editor. For the item-code column it resolves the input
    /// through pictureLoader, fills draftState for OnCellValueChanged and replaces the typed text
    /// with the resolved code. For the price column it refuses the edit when itemTable holds a
    /// matching line with a value in a specific column.
    /// </summary>
    private void OnValidateEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
        int rowHandle, result;
        string itemCode, inputText;
        string columnName = string.Empty;
        rowHandle = -1;
        string lineKey, extraCode, itemName, unit, lineType, groupCode, warehouseCode, lotCode;
        decimal taxRate, price;
        price = 0;
        itemCode = string.Empty;
        extraCode = string.Empty;
        itemName = string.Empty;
        unit = string.Empty;
        lineType = string.Empty;
        inputText = string.Empty;
        groupCode = string.Empty;
        warehouseCode = string.Empty;
        lotCode = string.Empty;
        lineKey = string.Empty;
        taxRate = 0;
        // These reads only feed columnName, rowHandle and lineKey. rowState and currentCode are
        // read but not used later, and a failure leaves lineKey empty.
        try
        {
            columnName = this.detailGridView.FocusedColumn.FieldName;
            rowHandle = this.detailGridView.GetSelectedRows()[0];
            string rowState = this.detailGridView.GetRowCellValue(rowHandle, StringTable.ains(1114638846)).ToString();
            string currentCode = this.detailGridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            lineKey = this.detailGridView.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
        }
        catch (Exception) { }
        if (columnName.Equals(StringTable.ains(1114663675)))
        {
            try
            {
                inputText = e.Value.ToString().Trim();
            }
            catch (Exception)
            {
            }
            // Empty input is accepted without a lookup and without touching draftState.
            if (inputText.ToString().Equals(string.Empty))
            {
                return;
            }
            // A code can only be entered while newRowPending is set. Otherwise the edit is refused
            // with LocalizedText07.
            if (!this.newRowPending)
            {
                e.ErrorText = UiHelper.LocalizedText07;
                e.Valid = false;
                return;
            }
            result = -1;
            this.pictureLoader.SetSearchKey(this.categoryComboEdit.EditValue.ToString());
            // The mode decides the first lookup argument. In any other mode result stays -1, and
            // the input is rejected below.
            if (this.currentMode.Equals(DocumentTypes.EntryEditor4First) || this.currentMode.Equals(DocumentTypes.EntryEditor4FirstAlt))
            {
                result = this.pictureLoader.LoadItemByCodeOrName(string.Empty, inputText, this.imageEdit, this.infoLabel2, ref itemCode, ref extraCode, ref itemName, ref unit, ref price, ref lineType, this.accountLookup.EditValue.ToString(), ref groupCode, ValueConverter.SearchScope.Auto, true, ref warehouseCode, ref lotCode, ref taxRate);
            }
            else if (this.currentMode.Equals(DocumentTypes.EntryEditor4Second) || this.currentMode.Equals(DocumentTypes.EntryEditor4SecondAlt))
            {
                result = this.pictureLoader.LoadItemByCodeOrName(StringTable.ains(1114643462), inputText, this.imageEdit, this.infoLabel2, ref itemCode, ref extraCode, ref itemName, ref unit, ref price, ref lineType, this.accountLookup.EditValue.ToString(), ref groupCode, ValueConverter.SearchScope.Auto, true, ref warehouseCode, ref lotCode, ref taxRate);
            }
            // Results 0 and 1 are both accepted, and both set e.Value to the resolved itemCode.
            // Any other result is a failed lookup.
            if (result == 0 || result == 1)
            {
                this.draftState.eia(itemCode);
                this.draftState.eic(extraCode);
                this.draftState.eid(itemName);
                this.draftState.eie(unit);
                this.draftState.eih(lineType);
                this.draftState.eib(price);
                this.draftState.eil(groupCode);
                this.draftState.eig(warehouseCode);
                this.draftState.eif(lotCode);
                // The rate is resolved from the item only in this distribution mode; the message
                // returned by ResolveItemRate is not used. The other modes store 0.
                if (this.distributionModeBox.Text.Equals(StringTable.ains(1115022791)))
                {
                    string message = string.Empty;
                    taxRate = this.amountCalculator.ResolveItemRate(itemCode, out message);
                    this.draftState.eif(taxRate);
                }
                else if (this.distributionModeBox.Text.Equals(StringTable.ains(1114841010)))
                {
                    this.draftState.eif(0m);
                }
                else
                {
                    this.draftState.eif(0m);
                }
                if (result == 0)
                {
                    e.Value = (object)itemCode;
                }
                else
                {
                    e.Value = (object)itemCode;
                }
                return;
            }
            else
            {
                // A failed lookup sends the key string twice, clears the value and reports
                // LocalizedText02.
                System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
                System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
                e.ErrorText = UiHelper.LocalizedText02;
                e.Value = (object)null;
                e.Valid = false;
                return;
            }
        }
        else if (columnName.Equals(StringTable.ains(1114663786)))
        {
            // Scans every row in itemTable. A row whose key equals this line's key and whose other
            // checked column is non-empty blocks the price edit with a warning. If lineKey could
            // not be read it is empty, and it then matches rows with an empty key.
            foreach (DataRow row in this.itemTable.Rows)
            {
                if (ValueConverter.ToText(row[StringTable.ains(1114679833)]).Equals(lineKey) && (!ValueConverter.ToText(row[StringTable.ains(1115342924)]).Equals(string.Empty)))
                {
                    MessageBox.Show(StringTable.ains(1115522633), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
                    System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
                    e.ErrorText = UiHelper.LocalizedText02;
                    e.Value = (object)null;
                    e.Valid = false;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Recalculates the totals on demand by calling the same UpdateTotals used after cell edits.
    /// </summary>
    private void OnRefresh(object sender, EventArgs e)
    {
        this.UpdateTotals();
    }

    private void ShowCurrentDate(object sender, EventArgs e)
    {
        // Writes the current local date and time into codeEdit2, formatted with a format string
        // from StringTable.
        this.codeEdit2.Text = System.DateTime.Now.ToString(StringTable.ains(1114701816));
    }
}
