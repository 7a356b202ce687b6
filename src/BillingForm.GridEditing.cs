/*
 * Runs the line-item grid of the billing form from the moment a row is started to the moment it is
 * accepted. OnInitNewRow sets hasChanges for a new row. OnEditorValidating accepts a typed code
 * only while that flag is set, looks the item up and passes the found values into currentLine.
 * OnCellValueChanged then reads those values back, clears currentLine and fills the row's other
 * cells, and later edits recalculate the net amount and total. OnRowValidating makes the numbers
 * non-negative, may open the line editor dialog, and resets hasChanges and column editability for
 * the next row.
 */
using System.Windows.Forms;
using System;
using System.Data;


public sealed partial class BillingForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Fires when the grid starts a row; negative handles, such as the new item row's, mark the
    /// start of an entry, and any other handle clears the flag.
    /// </summary>
    private void OnInitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {
        string fieldName = string.Empty;
        fieldName = this.gridView.FocusedColumn.FieldName;
        if (e.RowHandle < 0)
        {
            // Only the first call for a pending row acts, so a second call before OnRowValidating
            // clears hasChanges does not restrict the columns again.
            if (!this.hasChanges)
            {
                // When the focused column is the field also checked in OnEditorValidating and
                // OnCellValueChanged, the other columns stop taking focus until OnRowValidating
                // calls SetColumnsFocusable(true).
                if (fieldName.Equals(StringTable.ains(1114663675)))
                {
                    this.SetColumnsFocusable(false);
                }
                // OnEditorValidating rejects any code typed while this flag is false, so this is
                // what unlocks code entry for the new row.
                this.hasChanges = true;
            }
        }
        else
        {
            this.hasChanges = false;
        }
    }

    /// <summary>
    /// Checks a value typed into the code field against the item lookup before the grid commits it,
    /// and passes the lookup's results to OnCellValueChanged through currentLine.
    /// </summary>
    private void OnEditorValidating(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string fieldName = string.Empty;
        string input = string.Empty;
        int rowIndex = -1;
        string itemCode = string.Empty;
        string itemName = string.Empty;
        string unit = string.Empty;
        string group = string.Empty;
        decimal price = 0;
        decimal cost = 0;
        string category = string.Empty;
        string kind = string.Empty;
        string info1 = string.Empty;
        string info2 = string.Empty;
        string discountType = string.Empty;
        string extra1 = string.Empty;
        string extra2 = string.Empty;
        string extra3 = string.Empty;
        string extra4 = string.Empty;
        string extra5 = string.Empty;
        string extra6 = string.Empty;
        decimal discount = 0;
        decimal amount1 = 0;
        decimal amount2 = 0;
        decimal amount3 = 0;
        decimal amount4 = 0;
        decimal amount5 = 0;
        try
        {
            // Any failure here is swallowed; if FocusedColumn is null, fieldName stays empty and
            // the method ends without validating anything.
            fieldName = this.gridView.FocusedColumn.FieldName;
            // Uses the first selected row; with no selection the indexer throws, and the catch
            // leaves rowIndex at -1.
            rowIndex = this.gridView.GetSelectedRows()[0];
            string status = this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114638846)).ToString();
            string code = this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114663675)).ToString();
            string lineKey = this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114679833)).ToString();
        }
        catch (System.Exception) { }
        if (fieldName.Equals(StringTable.ains(1114663675)))
        {
            // A null editor value throws on ToString, and the method then returns with e.Valid
            // untouched, so the empty value is accepted.
            try { input = e.Value.ToString(); } catch (System.Exception) { return; }
            if (input.ToString().Equals(string.Empty)) { return; }
            input = input.Trim();
            // Codes can only be entered on a row opened through OnInitNewRow; on an existing row
            // the edit is refused with LocalizedText07 and the old value stays.
            if (!this.hasChanges)
            {
                e.ErrorText = UiHelper.LocalizedText07; e.Valid = false; return;
            }
            // The lookup's search key comes from kindEdit and must be set before
            // LoadItemFlaggedFields runs, because that call searches by it.
            this.itemLookup.SetSearchKey(this.kindEdit.EditValue.ToString());
            // The found item's fields come back through the ref arguments; a result of 0 or 1
            // counts as found, and any other result rejects the entry.
            int result = this.itemLookup.LoadItemFlaggedFields(input, this.picturePreview, this.infoLabel, true, ref itemCode, ref itemName, ref unit, ref group, ref price, ref cost, ref category, ref kind, ref info1, ref info2, ref discountType);
            if ((result == 0 || result == 1))
            {
                // These values are held in currentLine until OnCellValueChanged reads them back
                // for the same row and then clears it.
                this.currentLine.eia(itemCode);
                this.currentLine.eic(itemName);
                this.currentLine.eid(unit);
                this.currentLine.eie(group);
                this.currentLine.eih(category);
                this.currentLine.eib(price);
                this.currentLine.eic(cost);
                this.currentLine.eil(kind);
                this.currentLine.eif(info2);
                this.currentLine.eig(info1);
                this.currentLine.eii(extra1);
                this.currentLine.eij(extra2);
                this.currentLine.eik(extra3);
                this.currentLine.eim(extra4);
                this.currentLine.ein(extra5);
                this.currentLine.eio(extra6);
                this.currentLine.eig(amount1);
                this.currentLine.eii(amount3);
                this.currentLine.eih(amount2);
                this.currentLine.eij(amount4);
                this.currentLine.eik(amount5);
                // The looked-up discount and its type go into currentLine only under the
                // ains(1115022791) combo choice; every other choice stores a discount of 0.
                if (this.discountTypeCombo.Text.Equals(StringTable.ains(1115022791)))
                {
                    this.currentLine.eif(discount);
                    this.currentLine.eiq(discountType);
                }
                else if (this.discountTypeCombo.Text.Equals(StringTable.ains(1114841010)))
                {
                    this.currentLine.eif(0m);
                }
                else
                {
                    this.currentLine.eif(0m);
                }
                if (result == 0)
                {
                    e.Value = itemCode;
                }
                else
                {
                    e.Value = itemCode;
                }
            }
            else
            {
                // On a failed lookup the keystroke string is sent twice, the error text is set and
                // the value is replaced with null, so the cell does not keep the unknown code.
                System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
                System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
                e.ErrorText = UiHelper.LocalizedText02;
                e.Value = (object)null;
                e.Valid = false;
            }
        }
    }

    /// <summary>
    /// Recomputes dependent cells after a committed edit; which cells change depends on the column
    /// that changed. Every path ends by refreshing the summary and setting hasChanges2.
    /// </summary>
    private void OnCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        decimal discountValue = 0;
        decimal quantity = 0;
        string discountType = string.Empty;
        decimal netAmount = 0;
        decimal price = 0;
        string status = string.Empty;
        string code = string.Empty;
        string name = string.Empty;
        string unit = string.Empty;
        string itemType = string.Empty;
        string kind = string.Empty;
        string attribute1 = string.Empty;
        string attribute2 = string.Empty;
        string attribute3 = string.Empty;
        string attribute4 = string.Empty;
        string baseUnit = string.Empty;
        decimal total = 0;
        decimal discountPercent = 0;
        decimal basePrice = 0;
        decimal lineValue1 = 0;
        decimal lineValue2 = 0;
        decimal unitFactor = 0;
        decimal discount2 = 0;
        decimal discount3 = 0;
        decimal discount4 = 0;
        string lineKey = string.Empty;
        int lineNumber = 0;
        object newValue = e.Value;
        // Convert.ToString turns a null or DBNull cell into an empty string, so status is empty
        // for a row that has not been marked yet.
        try { status = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846))); } catch (System.Exception) { }
        // A committed code builds the whole row from the values OnEditorValidating passed into
        // currentLine.
        if (e.Column.FieldName.Equals(StringTable.ains(1114663675)))
        {
            // All of these must be read before currentLine.Clear() below, since the rest of the
            // branch works only from these locals.
            code = this.currentLine.aumi();
            name = this.currentLine.eid();
            unit = this.currentLine.eie();
            itemType = this.currentLine.eih();
            price = this.currentLine.aumm();
            kind = this.currentLine.eil();
            attribute1 = this.currentLine.eig();
            attribute2 = this.currentLine.eif();
            attribute4 = this.currentLine.eio();
            attribute3 = this.currentLine.ein();
            baseUnit = this.currentLine.eie();
            basePrice = this.currentLine.aumm();
            lineValue1 = this.currentLine.aumq();
            lineValue2 = this.currentLine.aumu();
            discountPercent = this.currentLine.aums();
            // The line rate is only looked up under the ains(1115022791) combo choice, and
            // defaultStatus picks the source: currentLine, the form's adjustment and
            // calculationMethod, a lookup on codeEdit2.Text, or the AppSettings defaults. The
            // other combo choices leave both rate and total at 0.
            if ((this.discountTypeCombo.Text.Equals(StringTable.ains(1115022791))))
            {
                if (this.defaultStatus.Equals(StringTable.ains(1114680445)))
                {
                    discountValue = this.currentLine.aump();
                    discountType = this.currentLine.eiq();
                }
                else if (this.defaultStatus.Equals(StringTable.ains(1114674242)))
                {
                    discountValue = this.adjustment;
                    discountType = this.calculationMethod;
                }
                else if (this.defaultStatus.Equals(StringTable.ains(1114674298)))
                {
                    discountValue = this.priceCalculator.LookupRateFromText(this.codeEdit2.Text, out discountType);
                }
                else
                {
                    discountValue = AppSettings.DefaultLineRate;
                    discountType = AppSettings.DefaultLineRateType;
                }
                total = 0;
            }
            else if ((this.discountTypeCombo.Text.Equals(StringTable.ains(1114841010))))
            {
                discountValue = 0; total = 0;
            }
            else
            {
                discountValue = 0; total = 0;
            }
            this.currentLine.Clear();
            // The new row's line number is one more than what GetMaxLineNumber returns for
            // itemTable; if it returns 5, this row gets 6.
            lineNumber = ValueConverter.GetMaxLineNumber(this.itemTable);
            quantity = 1;
            // Quantity stays 1 only if reading the cell throws; a null cell converts to 0 instead.
            try { quantity = System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))); } catch (System.Exception) { }
            // The price from currentLine is replaced by GetItemPrice for the chosen unit,
            // quantity, category, status and rate. basePrice keeps the looked-up value.
            price = this.priceCalculator.GetItemPrice(code, this.categoryLookUp.EditValue.ToString(), unit, quantity, this.statusCombo.Text, System.Convert.ToDecimal(this.rateEdit.EditValue));
            // Math.Round on a decimal rounds halves to even; with 2 decimals, 2.345 becomes 2.34
            // and 2.355 becomes 2.36.
            price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
            // The rate amount for a fresh row is taken on the rounded unit price, while the
            // quantity and discount branches below take it on the net amount.
            total = this.priceCalculator.CalculateRateAmount(price, discountValue, discountType);
            // The factor for one unit of the chosen unit is stored with the row, and
            // OnRowValidating multiplies it by the quantity.
            unitFactor = this.priceCalculator.GetQuantityInBaseUnits(code, unit, 1m);
            lineKey = string.Empty;
            this.mainRowCount++;
            lineNumber++;
            // The key joins codeEdit2.Text, the current tick count and the row counter, each
            // preceded by the same separator. The counter is raised just before, so two rows added
            // within one tick still differ: with mainRowCount at 3, the key ends in 4.
            lineKey = StringTable.ains(1114678098) + this.codeEdit2.Text + StringTable.ains(1114678098) + System.DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + this.mainRowCount.ToString();
            // Only an unmarked row gets the ains(1114642196) mark; the other branches keep that
            // mark and re-mark any other row as ains(1114642200).
            if (status.Equals(string.Empty))
            {
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
            }
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), lineKey);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698683), lineNumber);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), name);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), unit);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), discountPercent);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760946), 0);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760883), 0);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114761076), 0);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), discountValue);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), itemType);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), kind);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663320), attribute1);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114676363), attribute2);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115415788), string.Empty);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), total);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), unitFactor);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114887174), discountType);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115303027), attribute3);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115346733), attribute4);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114882093), lineValue1);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114882108), baseUnit);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115302935), lineValue2);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114737381), basePrice);
            if (AppSettings.ShowEntryColumnPair)
            {
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114887458), System.DateTime.Now);
            }
            // The amount column stays read-only from here on; OnRowValidating makes it editable
            // again only when the validated handle is negative.
            this.amountColumn.OptionsColumn.AllowEdit = false;
            // comboRepository is refilled for the code just chosen, so its dropdown follows the
            // current row's item.
            this.appDataService.FillRepositoryByQuery(this.comboRepository, code);
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114698715)))
        {
            // Any failure, such as a null cell whose ToString throws, stops the rest of this
            // branch without an error. Cells written before the failure keep their new values.
            try
            {
                price = Math.Round(System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786))), AppSettings.MoneyRoundingDecimals);
                code = this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)).ToString();
                unit = this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();
                // Negative quantities count as positive here; for example, -3 at price 10 with no
                // discount gives a net of 30.
                quantity = Math.Abs(System.Convert.ToDecimal(newValue));
                discountPercent = System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
                discountType = this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();
                kind = this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114682231)).ToString();
                // Only discountPercent affects the net here, because discount2 to discount4 are
                // still 0 in this method.
                netAmount = UiHelper.CalculateNetPrice(quantity, price, discountPercent, discount2, discount3, discount4);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), netAmount);
                if (!status.Equals(StringTable.ains(1114642196)))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
                // The total is taken again from the new net with the row's stored rate and rate
                // type, so it follows every quantity change.
                discountValue = System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
                total = this.priceCalculator.CalculateRateAmount(netAmount, discountValue, discountType);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), total);
            }
            catch (System.Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1115415788)))
        {
            // A change to this field recalculates nothing; it only marks the row as changed.
            try
            {
                if (!status.Equals(StringTable.ains(1114642196)))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (System.Exception) { }
        }
        else if (!e.Column.FieldName.Equals(StringTable.ains(1114663786)))
        {
            // This check sits under a test that excludes the price field, so a direct price edit
            // recalculates neither net nor total and only updates the summary below.
            if (e.Column.FieldName.Equals(StringTable.ains(1114760780)))
            {
                try
                {
                    price = Math.Round(System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786))), AppSettings.MoneyRoundingDecimals);
                    quantity = Math.Abs(System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                    // The new percent is used as a positive value for the net, but the cell itself
                    // keeps the entered sign until OnRowValidating applies Math.Abs.
                    discountPercent = Math.Abs(System.Convert.ToDecimal(newValue));
                    discountType = this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();
                    netAmount = UiHelper.CalculateNetPrice(quantity, price, discountPercent, discount2, discount3, discount4);
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), netAmount);
                    if (!status.Equals(StringTable.ains(1114642196)))
                    {
                        this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                    }
                    discountValue = System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
                    total = this.priceCalculator.CalculateRateAmount(netAmount, discountValue, discountType);
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), total);
                }
                catch (System.Exception)
                {
                }
            }
            else if (e.Column.FieldName.Equals(StringTable.ains(1114760759)))
            {
                try
                {
                    // A rate edit works from the stored net amount, so the quantity and price are
                    // not read again.
                    netAmount = Math.Round(System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804))), AppSettings.MoneyRoundingDecimals);
                    discountValue = Math.Abs(System.Convert.ToDecimal(newValue));
                    discountType = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)));
                    total = this.priceCalculator.CalculateRateAmount(netAmount, discountValue, discountType);
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), total);
                    if (!status.Equals(StringTable.ains(1114642196)))
                    {
                        this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                    }
                }
                catch (System.Exception)
                {
                }
            }
            else if (e.Column.FieldName.Equals(StringTable.ains(1114887458)) || e.Column.FieldName.Equals(StringTable.ains(1114771203)))
            {
                try
                {
                    if (!status.Equals(StringTable.ains(1114642196)))
                    {
                        this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                    }
                }
                catch (System.Exception) { }
            }
        }
        // The summary is refreshed after every branch, including edits to fields this method does
        // not handle.
        this.UpdateSummary();
        this.hasChanges2 = true;
    }

    /// <summary>
    /// Reprices a row after its unit changes. It checks the focused column, not e.Column, so it
    /// only acts while the unit cell is focused when the change is committed.
    /// </summary>
    private void RecalculateRow(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string code = string.Empty;
        string unit = string.Empty;
        string fieldName = string.Empty;
        decimal price = 0;
        decimal quantity = 0;
        try
        {
            string lineKey = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
            string kind = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114682231)));
            code = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            quantity = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            string baseUnit = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114882108)));
            decimal basePrice = System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114737381)));
            fieldName = this.gridView.FocusedColumn.FieldName;
        }
        catch (System.Exception) { }
        // Rows with no code are left alone; this also covers a failure in the reads above, which
        // leaves code empty.
        if (code.Equals(string.Empty))
        {
            return;
        }
        if (fieldName.Equals(StringTable.ains(1114663655)))
        {
            unit = e.Value.ToString();
            // The new price comes from GetItemPrice for the new unit together with the quantity
            // already in the row.
            price = this.priceCalculator.GetItemPrice(code, this.categoryLookUp.EditValue.ToString(), unit, quantity, this.statusCombo.Text, System.Convert.ToDecimal(this.rateEdit.EditValue));
            price = System.Math.Round(price, AppSettings.MoneyRoundingDecimals);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
            decimal netAmount = System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804)));
            decimal discountValue = System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
            string discountType = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)));
            // The total is recomputed from the net amount stored in the row and the row's rate and
            // rate type.
            decimal total = this.priceCalculator.CalculateRateAmount(netAmount, discountValue, discountType);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), total);
            // The stored unit factor is refreshed for one unit of the new unit.
            decimal unitFactor = this.priceCalculator.GetQuantityInBaseUnits(code, unit, 1m);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), unitFactor);
        }
    }

    /// <summary>
    /// Adds up the net amount of every invoiceSerialTable row whose field ains(1115390203) matches
    /// code. The match is exact and case-sensitive through string.Equals, and an empty table or no
    /// match returns 0.
    /// </summary>
    private decimal SumRowsByCode(string code)
    {
        decimal sum = 0;
        foreach (DataRow row in this.invoiceSerialTable.Rows)
        {
            if (ValueConverter.ToText(row[StringTable.ains(1115390203)]).Equals(code))
            {
                sum = sum + ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
            }
        }
        return sum;
    }

    /// <summary>
    /// Applies discount1 to the unit price, then applies each positive later discount in turn to
    /// the running amount. With quantity 2, price 100, discount1 10 and discount2 5: (100 - 10) × 2
    /// = 180, then 180 - 9 = 171.
    /// </summary>
    private decimal CalculateNetAmount(decimal quantity, decimal price, decimal discount1, decimal discount2, decimal discount3, decimal discount4)
    {
        decimal amount = 0;
        amount = (price - ((discount1 / 100) * price)) * quantity;
        // Discounts of zero or below are skipped, so a negative later discount never raises the
        // amount.
        if (discount2 > 0)
        {
            amount -= ((discount2 / 100) * amount);
        }
        if (discount3 > 0)
        {
            amount -= ((discount3 / 100) * amount);
        }
        if (discount4 > 0)
        {
            amount -= ((discount4 / 100) * amount);
        }
        // Rounding happens once at the end, so the steps before it keep full decimal precision.
        return Math.Round(amount, AppSettings.MoneyRoundingDecimals);
    }

    /// <summary>
    /// Runs when the grid validates a row. It blocks rows without a code, may open the line editor
    /// for one item type, and writes back non-negative quantity, price and percent.
    /// </summary>
    private void OnRowValidating(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        string codeText = this.codeEdit.Text;
        decimal quantity = 0;
        decimal price = 0;
        decimal discountPercent = 0;
        decimal lineTotal = 0;
        decimal unitFactor = 0;
        string itemType = string.Empty;
        string status = string.Empty;
        string unit = string.Empty;
        string code = string.Empty;
        string lineKey = string.Empty;
        string batchKey = string.Empty;
        // Any failure while reading is swallowed, so the fields that follow it keep their starting
        // values, and an empty code then fails the check below.
        try
        {
            quantity = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            price = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
            discountPercent = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
            itemType = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769599)));
            code = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            unit = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)));
            lineKey = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
            status = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)));
            batchKey = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115346733)));
            this.priceCalculator.GetUnitPriceInCurrency(lineKey, unit, this.statusCombo.Text, System.Convert.ToDecimal(this.rateEdit.EditValue));
            unitFactor = System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115372093)));
        }
        catch (System.Exception) { }
        // An empty code marks the code column with LocalizedText02 and makes the row invalid. The
        // rest of the method still runs, so values are still made positive and columns are still
        // made focusable.
        if (code.Equals(string.Empty))
        {
            DevExpress.XtraGrid.Columns.GridColumn codeColumn = this.gridView.Columns[StringTable.ains(1114663675)];
            e.Valid = false;
            this.gridView.SetColumnError(codeColumn, UiHelper.LocalizedText02);
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
        }
        // For rows of type ains(1114675194) the quantity is cut to a whole number; Math.Floor
        // moves negatives down, so -2.3 becomes -3 and then 3 after Math.Abs below.
        if ((itemType).Equals(StringTable.ains(1114675194)))
        {
            quantity = Math.Floor(quantity);
            // The editor opens only while hasChanges is true, that is, for a row opened through
            // OnInitNewRow that has not yet passed validation.
            if (this.hasChanges)
            {
                // LoadLines runs with the row's batch key before the editor is built with
                // lineTable. ShowDialog blocks validation until the editor closes.
                this.LoadLines(batchKey);
                // The editor gets the quantity in base units: a factor of 12 and a quantity of 2
                // pass 24.
                lineTotal = unitFactor * quantity;
                decimal lineAmount = this.priceCalculator.GetPricePerBaseUnit(price, lineTotal);
                LineEditorForm editor = new LineEditorForm(code, lineKey, null, lineTotal, this.entryCode, status, lineAmount, this.lineTable);
                editor.ShowDialog();
            }
        }
        // These values are written back whether or not the row is valid, so negative entries are
        // replaced in the grid.
        quantity = Math.Abs(quantity);
        price = Math.Abs(price);
        discountPercent = Math.Abs(discountPercent);
        this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
        this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
        this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), discountPercent);
        // This undoes the restriction set in OnInitNewRow, so all columns take focus again even
        // when the row was rejected.
        this.SetColumnsFocusable(true);
        if (e.RowHandle < 0)
        {
            this.amountColumn.OptionsColumn.AllowEdit = true;
        }
        // hasChanges is cleared only for a valid row, so a rejected new row still allows code
        // entry and can still open the line editor.
        if (e.Valid)
        {
            this.hasChanges = false;
        }
    }
}
