/*
 * Keeps the document editor's controls and money totals in step with the edit state and the user's
 * permissions. ApplyEditLocks and ApplyColumnFocus decide which editors, grid columns and buttons
 * can be edited or focused. RefreshTotals sums the item grid's DataTable into the header editors
 * and fills the paid, deposit and balance figures. It then calls UpdateRoundingVisibility,
 * RecalculateAmounts and ResetFormModeIfPending in that order, so any recompute on a posted
 * document moves it to update mode. RecalculateAmounts derives four extra amounts from the base,
 * mode and basis fields that ReloadAmounts loads through appDataService. PostPaymentLines queries
 * payment rows by type through a shared RecordWriter3 batch and writes journal lines numbered by
 * currentRowIndex.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class DocumentEditForm7 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Uses readOnly as the baseline for the header editors, buttons and grid columns, but the
    /// permission checks below can lock some parts whatever readOnly says. It also rebuilds the
    /// permissionMarkers string from the price rights it finds.
    /// </summary>
    private void ApplyEditLocks(bool readOnly)
    {
        // When this check passes, the document code stays read-only even if readOnly is false;
        // otherwise it follows readOnly. The date check below works the same way.
        if (permissionChecker.HasAccess(StringTable.ains(1115459159), PermissionChecker.AccessLevel.EditCode, true))
        {
            codeEdit.Properties.ReadOnly = true;
        }
        else
        {
            codeEdit.Properties.ReadOnly = readOnly;
        }
        if (permissionChecker.HasAccess(StringTable.ains(1115459159), PermissionChecker.AccessLevel.EditDate, true))
        {
            dateEdit.Properties.ReadOnly = true;
        }
        else
        {
            dateEdit.Properties.ReadOnly = readOnly;
        }
        // This method only ever re-enables the customer lookup and never disables it, so when
        // readOnly is true its Enabled state is left as it was. RefreshTotals disables it again
        // once the grid has rows.
        customerLookup.Properties.ReadOnly = readOnly;
        if (!readOnly)
        {
            if (!customerLookup.Enabled)
            {
                customerLookup.Enabled = !readOnly;
            }
        }
        rateCombo.Properties.ReadOnly = readOnly;
        amountEdit.Properties.ReadOnly = readOnly;
        categoryCombo.Properties.ReadOnly = readOnly;
        baseAmountEdit2.Properties.ReadOnly = readOnly;

        baseAmountEdit.Properties.ReadOnly = readOnly;
        discountAmountEdit.Properties.ReadOnly = readOnly;
        // adjustmentBox and depositEdit are locked in every mode because RefreshTotals writes
        // their values.
        adjustmentBox.Properties.ReadOnly = true;
        netAmountEdit.Properties.ReadOnly = readOnly;

        discountEdit.Properties.ReadOnly = readOnly;
        amountEdit2.Properties.ReadOnly = readOnly;

        accountEdit.Properties.ReadOnly = readOnly;
        methodCombo.Properties.ReadOnly = readOnly;

        handlingEdit.Properties.ReadOnly = readOnly;
        depositEdit.Properties.ReadOnly = true;
        dueDateEdit.Properties.ReadOnly = readOnly;
        percentEdit.Properties.ReadOnly = readOnly;
        interestEdit.Properties.ReadOnly = readOnly;

        deleteButton.Enabled = !readOnly;
        customerButton.Enabled = !readOnly;
        clearCustomerButton.Enabled = !readOnly;
        // closeAllButton is hidden and disabled in every state.
        closeAllButton.Enabled = false;
        closeAllButton.Visible = false;

        // The row buttons depend on this permission first: when it passes they are disabled even
        // for an editable document.
        if (permissionChecker.HasAccess(StringTable.ains(1115366410), PermissionChecker.AccessLevel.None, false))
        {
            editRowButton.Enabled = false;
            lastButton.Enabled = false;
            addRowButton.Enabled = false;
            handlingButton.Enabled = false;
            deleteRowButton.Enabled = false;
            layoutButton.Enabled = false;
        }
        else
        {
            editRowButton.Enabled = !readOnly;
            lastButton.Enabled = !readOnly;
            addRowButton.Enabled = !readOnly;
            handlingButton.Enabled = !readOnly;
            deleteRowButton.Enabled = !readOnly;
            layoutButton.Enabled = !readOnly;
        }

        // With this restriction, the price-related columns and amount editors are locked first.
        // Each narrower right checked below then unlocks only its own part and appends its text to
        // permissionMarkers.
        if (permissionChecker.HasAccess(StringTable.ains(1115387331), PermissionChecker.AccessLevel.None, false))
        {
            priceColumn.OptionsColumn.ReadOnly = true;
            amountColumn.OptionsColumn.ReadOnly = true;
            discountColumn.OptionsColumn.ReadOnly = true;
            lotColumn.OptionsColumn.ReadOnly = true;
            expiryColumn.OptionsColumn.ReadOnly = true;
            // Both editors are disabled as well as made read-only, so the narrower right below has
            // to reset both settings to reopen them.
            baseAmountEdit.Properties.ReadOnly = true;
            discountAmountEdit.Properties.ReadOnly = true;
            baseAmountEdit.Enabled = false;
            discountAmountEdit.Enabled = false;

            permissionMarkers = StringTable.ains(1114669486);

            // This right reopens the amount, discount, lot and expiry columns and the two amount
            // editors, and it does so without regard to readOnly.
            if (permissionChecker.HasAccess(StringTable.ains(1115387382), PermissionChecker.AccessLevel.None, false))
            {
                amountColumn.OptionsColumn.ReadOnly = false;
                discountColumn.OptionsColumn.ReadOnly = false;
                lotColumn.OptionsColumn.ReadOnly = false;
                expiryColumn.OptionsColumn.ReadOnly = false;
                baseAmountEdit.Properties.ReadOnly = false;
                discountAmountEdit.Properties.ReadOnly = false;
                baseAmountEdit.Enabled = true;
                discountAmountEdit.Enabled = true;
                permissionMarkers += StringTable.ains(1114680445);
            }

            // This right reopens only the price column. Both rights can apply together, and the
            // marker string then has three parts.
            if (permissionChecker.HasAccess(StringTable.ains(1115387290), PermissionChecker.AccessLevel.None, false))
            {
                priceColumn.OptionsColumn.ReadOnly = false;
                permissionMarkers += StringTable.ains(1114674242);
            }
        }
        else
        {
            // Without the restriction, every price-related column is editable and the two editors
            // follow readOnly. permissionMarkers gets a single value instead of the joined ones.
            priceColumn.OptionsColumn.ReadOnly = false;
            amountColumn.OptionsColumn.ReadOnly = false;
            discountColumn.OptionsColumn.ReadOnly = false;
            lotColumn.OptionsColumn.ReadOnly = false;
            expiryColumn.OptionsColumn.ReadOnly = false;
            baseAmountEdit.Properties.ReadOnly = readOnly;
            discountAmountEdit.Properties.ReadOnly = readOnly;
            baseAmountEdit.Enabled = !readOnly;
            discountAmountEdit.Enabled = !readOnly;
            permissionMarkers = StringTable.ains(1114674298);
        }

        notesButton.Enabled = !readOnly;
        // When readOnly is true, disabling the whole grid blocks editing even where the column
        // settings above left columns writable.
        itemGrid.Enabled = !readOnly;
    }

    // เช็คจำนวนที่คิดได้ ถ้ามากกว่าให้แสดง 
    private void UpdateRoundingVisibility()
    {
        decimal handling = 0;
        decimal discount = 0;
        // Shows the due-date label, the due-date editor and the percent editor only while the
        // rounded total in discountEdit is greater than discountBox plus handlingEdit. For
        // example, a total of 1000 with a discount of 100 and handling of 900 leaves 0, so they
        // are hidden.
        decimal total = Math.Round(Convert.ToDecimal(discountEdit.EditValue), AppSettings.MoneyRoundingDecimals);

        handling = Convert.ToDecimal(handlingEdit.EditValue);
        discount = Convert.ToDecimal(discountBox.EditValue);
        if (total - discount - handling > 0)
        {
            dueDateLabel.Visible = true;
            dueDateEdit.Visible = true;
            percentEdit.Visible = true;
        }
        else
        {
            dueDateLabel.Visible = false;
            dueDateEdit.Visible = false;
            percentEdit.Visible = false;
        }
    }

    /// <summary>
    /// Each of the five entry columns can take focus when its AlwaysFocusEntryColumn setting is on;
    /// otherwise it takes allowFocus. Passing false therefore only removes focus from columns whose
    /// setting is off.
    /// </summary>
    private void ApplyColumnFocus(bool allowFocus)
    {
        if (AppSettings.AlwaysFocusEntryColumn1)
        {
            quantityColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            quantityColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.AlwaysFocusEntryColumn2)
        {
            nameColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            nameColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.AlwaysFocusEntryColumn3)
        {
            priceColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            priceColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.AlwaysFocusEntryColumn4)
        {
            amountColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            amountColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.AlwaysFocusEntryColumn5)
        {
            detailColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            detailColumn.OptionsColumn.AllowFocus = allowFocus;
        }
    }

    private void ResetFormModeIfPending()
    {
        // Only a saved (posted) document is moved to update mode by a change. ConfigureForMode
        // then reapplies the layout for the new mode.
        if (editMode != ValueConverter.EditMode.None && editMode == ValueConverter.EditMode.PostedRecord)
        {
            editMode = ValueConverter.EditMode.UpdateRecord;
            // ConfigureForMode runs only after editMode has been changed, so it sees UpdateRecord.
            // Every other mode, None included, leaves the form as it is.
            ConfigureForMode();
        }
        return;
    }

    /// <summary>
    /// ปรับข้อมูลถ้ามีการรับข้อมูล from ไปใช้ form อื่น
    /// </summary>
    private void RefreshOpenForms()
    {
        // When skipOpenFormsRefresh is set, other open screens are left untouched.
        if (skipOpenFormsRefresh == true) { return; }

        // Checks every open form by Name and refreshes a matching GroupLookup's list and a
        // matching ArchiveForm's view. Each cast assumes that a form with that name is of that
        // type, and it throws InvalidCastException otherwise.
        for (int index = 0; index < Application.OpenForms.Count; index++)
        {
            System.Windows.Forms.Form form = Application.OpenForms[index];
            if (form.Name.Equals(StringTable.ains(1115462211)))
            {
                ((GroupLookup)form).RefreshList();
            }
            if (Application.OpenForms[index].Name.Equals(StringTable.ains(1115459480)))
            {
                ((ArchiveForm)form).RefreshView();
            }
        }
    }

    /// <summary>
    /// Reads the next value from primaryCache into the code editor and copies it to recordId, so
    /// the two start equal. ResetDocumentNumber does the same with a fixed StringTable text.
    /// </summary>
    private void LoadDocumentNumber()
    {
        codeEdit.Text = this.primaryCache.ReadValue();
        recordId = codeEdit.Text;
    }

    private void ResetDocumentNumber()
    {
        this.codeEdit.Text = StringTable.ains(1114699045);
        recordId = this.codeEdit.Text;
    }

    /// <summary>
    /// คำนวณจำนวณ(จะหัก หรือ, เพิ่ม เข้า)
    /// </summary>
    private void ReloadAmounts()
    {
        // LoadAmountsByType fills the base, mode and basis fields for all four group codes through
        // ref arguments. RecalculateAmounts must follow so that the amount fields match the
        // settings just loaded.
        this.appDataService.LoadAmountsByType(this.groupCodeOne, this.groupCodeTwo, this.groupCodeThree, this.groupCodeFour, ref this.baseOne, ref this.baseTwo, ref this.baseThree, ref this.baseFour
            , ref this.modeOne, ref this.modeTwo, ref this.modeThree, ref this.modeFour, ref this.basisOne, ref this.basisTwo, ref this.basisThree, ref this.basisFour);

        this.RecalculateAmounts();
    }

    /// <summary>
    /// Builds each of the four amount fields from its base, mode and basis. Mode 2 takes one value
    /// from the document total, mode 1 adds a value for each grid row, mode 3 adds CalculateAmount
    /// for each row, and mode 0 leaves the earlier amount untouched.
    /// </summary>
    private void RecalculateAmounts()
    {
        // Only non-zero modes are reset, which is what lets mode 0 keep its earlier value, since
        // the loops below only ever add to the amounts.
        if (this.modeOne != 0) { this.amountOne = 0; }
        if (this.modeTwo != 0) { this.amountTwo = 0; }
        if (this.modeThree != 0) { this.amountThree = 0; }
        if (this.modeFour != 0) { this.amountFour = 0; }

        DataTable table = (DataTable)this.itemGrid.DataSource;

        // Mode 2 with basis 1 is a percentage of the grand total held in discountEdit: baseOne 5
        // on a total of 200 gives 5 / 100 * 200 = 10. Any other basis uses the base as a flat
        // amount.
        if (this.modeOne == 2)
        {
            if (this.basisOne == 1)
            {
                this.amountOne = this.baseOne / 100 * Convert.ToDecimal(discountEdit.EditValue);
            }
            else
            {
                this.amountOne = this.baseOne;
            }
        }
        if (this.modeTwo == 2)
        {
            if (this.basisTwo == 1)
            {
                this.amountTwo = this.baseTwo / 100 * Convert.ToDecimal(discountEdit.EditValue);
            }
            else
            {
                this.amountTwo = this.baseTwo;
            }
        }
        if (this.modeThree == 2)
        {
            if (this.basisThree == 1)
            {
                this.amountThree = this.baseThree / 100 * Convert.ToDecimal(discountEdit.EditValue);
            }
            else
            {
                this.amountThree = this.baseThree;
            }
        }
        if (this.modeFour == 2)
        {
            if (this.basisFour == 1)
            {
                this.amountFour = this.baseFour / 100 * Convert.ToDecimal(discountEdit.EditValue);
            }
            else
            {
                this.amountFour = this.baseFour;
            }
        }

        // With no grid data the method returns here. Mode 2 amounts are kept, mode 1 and mode 3
        // amounts stay 0, and the empty group-code check at the end does not run.
        if (table == null)
        {
            return;
        }

        foreach (System.Data.DataRow row in table.Rows)
        {
            // Mode 1 works row by row. Basis 1 adds a percentage of the row's amount column, so
            // baseOne 2 over rows of 100 and 50 adds 2 + 1 = 3. Basis 2 adds the flat base once
            // per row, so 5 over three rows gives 15. Any other basis adds nothing.
            if (this.modeOne == 1)
            {
                if (this.basisOne == 1)
                {
                    this.amountOne += this.baseOne / 100 * ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
                }
                else if (this.basisOne == 2)
                {
                    this.amountOne += this.baseOne;
                }
            }
            if (this.modeTwo == 1)
            {
                if (this.basisTwo == 1)
                {
                    this.amountTwo += this.baseTwo / 100 * ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
                }
                else if (this.basisTwo == 2)
                {
                    this.amountTwo += this.baseTwo;
                }
            }
            if (this.modeThree == 1)
            {
                if (this.basisThree == 1)
                {
                    this.amountThree += this.baseThree / 100 * ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
                }
                else if (this.basisThree == 2)
                {
                    this.amountThree += this.baseThree;
                }
            }
            if (this.modeFour == 1)
            {
                if (this.basisFour == 1)
                {
                    this.amountFour += this.baseFour / 100 * ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
                }
                else if (this.basisFour == 2)
                {
                    this.amountFour += this.baseFour;
                }
            }

            // Mode 3 passes each row's two text columns and one decimal column to CalculateAmount
            // and sums the results.
            if (this.modeOne == 3)
            {
                this.amountOne += this.CalculateAmount(ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToText(row[StringTable.ains(1114663403)]), ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]));
            }
            if (this.modeTwo == 3)
            {
                this.amountTwo += this.CalculateAmount(ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToText(row[StringTable.ains(1114663403)]), ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]));
            }
            if (this.modeThree == 3)
            {
                this.amountThree += this.CalculateAmount(ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToText(row[StringTable.ains(1114663403)]), ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]));
            }
            if (this.modeFour == 3)
            {
                this.amountFour += this.CalculateAmount(ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToText(row[StringTable.ains(1114663403)]), ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]));
            }
        }// end foreach

        // A group code equal to string.Empty zeroes its amount whatever its mode. A null code does
        // not equal string.Empty, so it keeps its amount.
        if (this.groupCodeOne == string.Empty)
        {
            this.amountOne = 0;
        }
        if (this.groupCodeTwo == string.Empty)
        {
            this.amountTwo = 0;
        }
        if (this.groupCodeThree == string.Empty)
        {
            this.amountThree = 0;
        }
        if (this.groupCodeFour == string.Empty)
        {
            this.amountFour = 0;
        }
    }

    /// <summary>
    /// คำนวณจำนวณเงินรวมผลลัพธ์รวม
    /// </summary>
    private void RefreshTotals()
    {
        decimal grandTotal, netAmount, discount, rowTotal;
        int rowCount;
        decimal adjustment;

        DataTable table = (DataTable)itemGrid.DataSource;
        rowTotal = 0;
        netAmount = 0;
        decimal paid, adjustmentTotal, matchedTotal, handling, extraAmount;
        extraAmount = 0;
        grandTotal = 0;
        paid = 0;
        adjustment = 0;
        discount = 0;
        rowCount = 0;
        adjustmentTotal = 0;
        matchedTotal = 0;
        extraAmountOne = 0;
        extraAmountTwo = 0;
        extraAmountThree = 0;

        // With no grid data the method returns before any editor is written. The header editors
        // keep their previous values, while the three extra-amount fields have already been set to
        // 0.
        if (table == null)
        {
            return;
        }
        foreach (DataRow row in table.Rows)
        {
            // If reading a row throws, the sums that row has already added stay in place. The rest
            // of that row is skipped, and the row is not counted in rowCount.
            try
            {
                rowTotal += ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
                extraAmountOne += ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                extraAmountThree += ValueConverter.ToDecimal(row[StringTable.ains(1114913713)]);
                extraAmountTwo += ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]);

                // Only rows whose text column matches this StringTable value add to matchedTotal,
                // while every row adds the same decimal column to adjustmentTotal.
                if (ValueConverter.ToText(row[StringTable.ains(1114682231)]).Equals(StringTable.ains(1114674242)))
                {

                    matchedTotal += ValueConverter.ToDecimal(row[StringTable.ains(1114833634)]);
                }

                adjustmentTotal += ValueConverter.ToDecimal(row[StringTable.ains(1114833634)]);
                rowCount++;
            }
            catch (Exception)
            {
            }
        }
        // The row total uses the TotalRoundingDecimals precision, while the other money values use MoneyRoundingDecimals.
        rowTotal = Math.Round(rowTotal, AppSettings.TotalRoundingDecimals);

        baseAmountEdit2.EditValue = rowTotal;
        feeEdit.EditValue = extraAmountOne;
        // netAmount starts as the rounded row total minus the rounded discount amount. The
        // payment-method branch below then decides what goes into netAmountEdit and whether it is
        // added to netAmount.
        netAmount = rowTotal - Math.Round(Convert.ToDecimal(discountAmountEdit.EditValue), AppSettings.MoneyRoundingDecimals);
        extraAmount = Convert.ToDecimal(amountEdit2.EditValue);
        adjustment = Math.Round(Convert.ToDecimal(adjustmentBox.EditValue) / 100 * netAmount, AppSettings.MoneyRoundingDecimals);
        // For this method, netAmountEdit shows the rounded adjustmentTotal and totalAmount takes
        // the rounded matchedTotal, but netAmount itself is not increased.
        if (methodCombo.Text.Equals(StringTable.ains(1115022791)))
        {
            adjustmentBox.EditValue = 0m;
            netAmountEdit.EditValue = Math.Round(adjustmentTotal, AppSettings.MoneyRoundingDecimals);
            totalAmount = Math.Round(matchedTotal, AppSettings.MoneyRoundingDecimals);
        }
        else if (methodCombo.Text.Equals(StringTable.ains(1114841010)))
        {
            // When adjustmentNote matches, the percentage in adjustmentBox applies to a reduced
            // base. With MoneyRoundingDecimals of 2, netAmount 1200 gives reducedBase 1100, and a
            // rate of 7 gives an adjustment of 77, which is shown in netAmountEdit and added to
            // netAmount.
            if (adjustmentNote == StringTable.ains(1114922723))
            {
                decimal reducedBase = Math.Round(0.9166666666666666666666666667m * netAmount, AppSettings.MoneyRoundingDecimals);
                adjustment = Math.Round(Convert.ToDecimal(adjustmentBox.EditValue) / 100 * reducedBase, AppSettings.MoneyRoundingDecimals);
            }
            else
            {
                adjustment = Math.Round(Convert.ToDecimal(adjustmentBox.EditValue) / 100 * netAmount, AppSettings.MoneyRoundingDecimals);
            }
            netAmountEdit.EditValue = adjustment;
            netAmount = netAmount + Convert.ToDecimal(netAmountEdit.EditValue);
        }
        else
        {
            // Any other method clears the rate and the adjustment, so netAmount stays unchanged.
            adjustmentBox.EditValue = 0m;
            netAmountEdit.EditValue = 0m;
            netAmount = netAmount + Convert.ToDecimal(netAmountEdit.EditValue);
        }

        // extraAmount from amountEdit2 is added only for this status. The total is then rounded
        // away from zero, unlike the Math.Round calls elsewhere here, which use the default
        // round-half-to-even.
        if (statusText.Equals(StringTable.ains(1114679524)))
        {
            grandTotal = netAmount + extraAmount;
        }
        else
        {
            grandTotal = netAmount;
        }
        grandTotal = Math.Round(grandTotal, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
        // UpdateRoundingVisibility and RecalculateAmounts read the grand total from discountEdit,
        // so it has to be written here, before they run at the end.
        discountEdit.EditValue = grandTotal;
        feeTotalEdit.EditValue = extraAmountThree;
        // paid combines handlingEdit with creditAmount and reserveAmount.
        paid = Convert.ToDecimal(handlingEdit.EditValue) + creditAmount + reserveAmount;
        discount = Convert.ToDecimal(discountBox.EditValue);
        // A discount at or above the grand total is capped to it, so a total of 500 with 600
        // entered gives 500. A smaller discount is replaced by fallbackAmount.
        if (grandTotal - discount <= 0)
        {
            discountBox.EditValue = grandTotal;
            discount = grandTotal;
        }
        else
        {
            discountBox.EditValue = fallbackAmount;
            discount = fallbackAmount;
        }
        // depositEdit shows what remains after the discount and payments, and never goes below 0:
        // a total of 1000 with no discount and 500 paid leaves 500.
        if (grandTotal - discount - paid > 0)
        {
            depositEdit.EditValue = grandTotal - discount - paid;
        }
        else
        {
            depositEdit.EditValue = 0m;
        }
        {
            handling = Convert.ToDecimal(handlingEdit.EditValue);
            // Handling above what is owed is shown as balance due: handling of 1200 against a
            // total of 1000 with no discount shows 200. Otherwise the balance controls are hidden
            // and zeroed.
            if (handling > grandTotal - discount)
            {
                balanceDueLabel.Visible = true;
                balanceDueEdit.Visible = true;
                balanceDueEdit.EditValue = handling - (grandTotal - discount);
            }
            else
            {
                balanceDueLabel.Visible = false;
                balanceDueEdit.Visible = false;
                balanceDueEdit.EditValue = 0m;
            }
            // Once the grid has any counted row, the customer and the payment method can no longer
            // be changed. They reopen when no row is counted.
            if (rowCount > 0)
            {
                customerLookup.Enabled = false;
                customerButton.Enabled = false;
                methodCombo.Enabled = false;
            }
            else
            {
                customerLookup.Enabled = true;
                customerButton.Enabled = true;
                methodCombo.Enabled = true;
            }

            // SetEditableByCount sets whether categoryCombo is editable from typeEnabled and
            // rowCount.
            AppDataService.SetEditableByCount(categoryCombo, typeEnabled, rowCount);

            // These run last because they read discountEdit and discountBox as set above.
            // ResetFormModeIfPending comes after them, so a posted document switches to update
            // mode only once the totals are in place.
            this.UpdateRoundingVisibility();
            this.RecalculateAmounts();
            this.ResetFormModeIfPending();
        }
    }

    /// <summary>
    /// Writes journal detail lines for the current document's payment rows of one typeCode into the
    /// shared writer batch. The six known type codes choose which two fields the lookup query uses,
    /// and any other type leaves both fields empty.
    /// </summary>
    private void PostPaymentLines(ref RecordWriter3 writer, string description, string typeCode, string documentNo, DateTime documentDate)
    {
        string firstField, secondField;
        decimal amount = 0;
        string code = string.Empty;
        string account = string.Empty;
        decimal normalPrice = 0;
        string refCode = string.Empty;
        decimal taxPart = 0;
        decimal effect = 0;
        firstField = string.Empty; secondField = string.Empty;

        // The first two type codes map to the same pair of fields.
        if (typeCode.Equals(StringTable.ains(1114689329)))
        {
            firstField = StringTable.ains(1114928521);
            secondField = StringTable.ains(1114928560);
        }
        else if (typeCode.Equals(StringTable.ains(1115338168)))
        {
            firstField = StringTable.ains(1114928521);
            secondField = StringTable.ains(1114928560);
        }
        else if (typeCode.Equals(StringTable.ains(1114680627)))
        {
            firstField = StringTable.ains(1114928558);
            secondField = StringTable.ains(1114928560);
        }
        else if (typeCode.Equals(StringTable.ains(1114927692)))
        {
            firstField = StringTable.ains(1114927687);
            secondField = StringTable.ains(1114927717);
        }
        else if (typeCode.Equals(StringTable.ains(1114927639)))
        {
            firstField = StringTable.ains(1114927618);
            secondField = StringTable.ains(1114927658);
        }
        else if (typeCode.Equals(StringTable.ains(1114927652)))
        {
            firstField = StringTable.ains(1114927825);
            secondField = StringTable.ains(1114927857);
        }

        code = codeEdit.Text;

        string query = string.Empty;
        // Two of the type codes use a different query template. In both cases the query text is
        // built by joining StringTable fragments around the chosen field names, and the document
        // code is passed as a parameter.
        if (typeCode.Equals(StringTable.ains(1114927692)) || typeCode.Equals(StringTable.ains(1114927639)))
        {
            query = StringTable.ains(1115462254) + firstField + StringTable.ains(1115462274) + secondField + StringTable.ains(1115462597) + firstField;
        }
        else
        {
            query = StringTable.ains(1115462562) + firstField + StringTable.ains(1115462274) + secondField + StringTable.ains(1115461666) + firstField;
        }

        DataTable table = null;
        // Begin, SetSql and SetValue come in this order before Run fills table through its ref
        // argument.
        writer.Begin(RecordWriter3.BatchAction.Query);
        writer.SetSql(query);
        writer.SetValue(StringTable.ains(1114679816), code);
        // Rows are read only when Run returns zero or less.
        if (writer.Run(ref table) <= 0)
        {
            effect = 0;
            for (int index = 0; index < table.Rows.Count; ++index)
            {
                amount = ValueConverter.ToDecimal(table.Rows[index][StringTable.ains(1114927170)]);
                account = ValueConverter.ToText(table.Rows[index][StringTable.ains(1114927217)]);
                // For the first three type codes, the posted value comes from priceCalculator.urd
                // rather than the row amount, and a line is written only when that value is
                // positive. For one of these codes the account is replaced by a JournalWriter3
                // setting.
                if (typeCode.Equals(StringTable.ains(1114689329)) || typeCode.Equals(StringTable.ains(1115338168)) || typeCode.Equals(StringTable.ains(1114680627)))
                {
                    effect = this.priceCalculator.urd(code, rateCombo.Text, Convert.ToDecimal(amountEdit.EditValue), account, typeCode);
                    if (typeCode.Equals(StringTable.ains(1115338168)))
                    {
                        account = JournalWriter3.FindIisValueStatic(StringTable.ains(1114681032));
                    }
                    if (effect > 0)
                    {
                        // currentRowIndex numbers the ledger lines and is advanced before each write, so the
                        // sequence continues across calls.
                        currentRowIndex++;
                        this.journalWriter.WriteDetailLinesA(account, effect, documentNo, currentRowIndex, code, StringTable.ains(1114674994), documentDate, StringTable.ains(1114679482), description, Convert.ToString(statusEdit.EditValue)
                                     , Convert.ToString(rateCombo.EditValue), Convert.ToDecimal(amountEdit.EditValue), JournalWriter3.SettingKeyFour, string.Empty
                                     , ref writer);
                    }
                }
                else if (amount > 0)
                {
                    // For this type with the matching payment method, the row amount is rounded.
                    // When the row's normal price is positive, the rate amount from
                    // CalculateRateAmount, worked out on the unrounded amount, is subtracted
                    // before posting.
                    if (typeCode.Equals(StringTable.ains(1114927692)) && methodCombo.Text.Equals(StringTable.ains(1115022791)))
                    {
                        normalPrice = ValueConverter.ToDecimal(table.Rows[index][StringTable.ains(1114887345)]);
                        refCode = ValueConverter.ToText(table.Rows[index][StringTable.ains(1114773093)]);
                        taxPart = this.priceCalculator.CalculateRateAmount(amount, normalPrice, refCode);
                        amount = Math.Round(amount, AppSettings.MoneyRoundingDecimals);
                        if (normalPrice > 0)
                        {
                            amount = amount - taxPart;
                        }
                    }

                    currentRowIndex++;
                    this.journalWriter.WriteDetailLinesA(account, amount, documentNo, currentRowIndex, code, StringTable.ains(1114674994), documentDate, StringTable.ains(1114679482), description, Convert.ToString(statusEdit.EditValue)
                                 , Convert.ToString(rateCombo.EditValue), Convert.ToDecimal(amountEdit.EditValue), JournalWriter3.SettingKeyFour, string.Empty
                                 , ref writer);
                }
            }
        }
    }

    /// <summary>
    /// Saves the document through SaveDocument with true as its first argument, discards the
    /// returned message and returns SaveDocument's integer result.
    /// </summary>
    private int ResolveStatus()
    {
        string message = String.Empty;
        return this.SaveDocument(true, out message);
    }
}
