/*
 * Sets which parts of the billing form can be edited and computes its money totals.
 * SetEditorsReadOnly and SetColumnsFocusable apply a requested lock state to the header editors,
 * toolbar buttons and grid columns. Permission checks, user roles and AppSettings flags can
 * override that requested state. UpdateSummary sums the rows of the DataTable bound to
 * invoiceGrid, writes price, tax, total and balance into editors, then calls RecalculateTotals and
 * ResetViewMode. RecalculateTotals reads the editor values that UpdateSummary has just written, so
 * it has to run after those writes, as UpdateSummary arranges.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Timers;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using Npgsql;
using NpgsqlTypes;
using DevExpress.XtraPrinting;

public sealed partial class BillingForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Applies readOnly to the header editors and buttons. Three checks can override it: the two
    /// permission checks can force codeEdit and dateEdit read-only, the Denied check disables the
    /// row buttons, and the role check at the end runs last so its settings win. amountEdit and
    /// customerEdit are set read-only whatever readOnly is.
    /// </summary>
    void SetEditorsReadOnly(bool readOnly)
    {
        if (permissionChecker.IsRestricted("1169222603916Z210D62CF1A310039", PermissionChecker.AccessLevel.LockCode, true))
        {
            codeEdit.Properties.ReadOnly = true;
        }
        else
        {
            codeEdit.Properties.ReadOnly = readOnly;
        }
        if (permissionChecker.IsRestricted("1169222603916Z210D62CF1A310039", PermissionChecker.AccessLevel.LockDate, true))
        {
            dateEdit.Properties.ReadOnly = true;
        }
        else
        {
            dateEdit.Properties.ReadOnly = readOnly;
        }
        categoryLookUp.Properties.ReadOnly = readOnly;
        // This step only re-enables the lookup; when readOnly is true, Enabled keeps whatever
        // value it already had.
        if (!readOnly && !categoryLookUp.Enabled)
        {
            categoryLookUp.Enabled = !readOnly;
        }
        categoryLookUp2.Properties.ReadOnly = readOnly;
        statusCombo.Properties.ReadOnly = readOnly;
        rateEdit.Properties.ReadOnly = readOnly;
        kindEdit.Properties.ReadOnly = readOnly;
        paidEdit.Properties.ReadOnly = readOnly;
        percentEdit.Properties.ReadOnly = readOnly;
        amountEdit2.Properties.ReadOnly = readOnly;
        // amountEdit is never editable from here; UpdateSummary writes it in code instead, setting
        // it to 0 for two of the discount types.
        amountEdit.Properties.ReadOnly = true;
        discountAmount2.Properties.ReadOnly = readOnly;
        discountEdit.Properties.ReadOnly = readOnly;

        amountEdit3.Properties.ReadOnly = readOnly;
        noteEdit.Properties.ReadOnly = readOnly;
        discountTypeCombo.Properties.ReadOnly = readOnly;
        handlingEdit.Properties.ReadOnly = readOnly;
        paidEdit2.Properties.ReadOnly = readOnly;
        balanceEdit.Properties.ReadOnly = readOnly;

        newButton.Enabled = !readOnly;
        printButton.Enabled = !readOnly;
        addButton.Enabled = !readOnly;
        browseButton.Enabled = !readOnly;
        approveButton.Enabled = !readOnly;
        closeButton.Enabled = !readOnly;
        customerEdit.Properties.ReadOnly = true;

        addRowButton.Enabled = !readOnly;
        // When this check is restricted, the six row-action buttons stay disabled even if readOnly
        // is false.
        if (permissionChecker.IsRestricted("1169222603916Z210C5CF1A310039", PermissionChecker.AccessLevel.Denied, false))
        {
            deleteButton3.Enabled = false;
            copyButton.Enabled = false;
            editButton2.Enabled = false;
            historyButton.Enabled = false;
            firstPageButton.Enabled = false;
            applyButton.Enabled = false;
        }
        else
        {
            deleteButton3.Enabled = !readOnly;
            copyButton.Enabled = !readOnly;
            editButton2.Enabled = !readOnly;
            historyButton.Enabled = !readOnly;
            firstPageButton.Enabled = !readOnly;
            applyButton.Enabled = !readOnly;
        }
        exportButton.Enabled = !readOnly;


        invoiceGrid.Enabled = !readOnly;
        // Runs after the permission branch, so for these three roles it replaces whatever that
        // branch set. The row buttons are also hidden, not just disabled.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Operator || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Clerk || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Guest)
        {
            deleteButton3.Enabled = false;
            copyButton.Enabled = false;
            editButton2.Enabled = false;
            // historyButton is enabled and shown for these roles even when readOnly is true.
            historyButton.Enabled = true;
            applyButton.Enabled = false;
            firstPageButton.Enabled = false;

            deleteButton3.Visible = false;
            copyButton.Visible = false;
            editButton2.Visible = false;
            historyButton.Visible = true;
            applyButton.Visible = false;
            firstPageButton.Visible = false;

            // paidEdit2 is disabled rather than made read-only, and nothing in this method sets it
            // enabled again.
            paidEdit2.Enabled = false;
        }
    }

    /// <summary>
    /// Each of the five columns takes the requested focusable value unless its AppSettings flag
    /// forces focus on. The flags can therefore only widen focus, never block it.
    /// </summary>
    void SetColumnsFocusable(bool focusable)
    {
        if (AppSettings.AllowNameColumnFocus)
        {
            nameColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            nameColumn.OptionsColumn.AllowFocus = focusable;
        }
        if (AppSettings.AllowPriceColumnFocus)
        {
            priceColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            priceColumn.OptionsColumn.AllowFocus = focusable;
        }
        if (AppSettings.AllowAmountColumn2Focus)
        {
            amountColumn2.OptionsColumn.AllowFocus = true;
        }
        else
        {
            amountColumn2.OptionsColumn.AllowFocus = focusable;
        }
        if (AppSettings.AllowAmountColumn3Focus)
        {
            amountColumn3.OptionsColumn.AllowFocus = true;
        }
        else
        {
            amountColumn3.OptionsColumn.AllowFocus = focusable;
        }
        if (AppSettings.AllowApprovalColumnFocus)
        {
            approvalColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            approvalColumn.OptionsColumn.AllowFocus = focusable;
        }
    }

    /// <summary>
    /// Only the HoaDonHuy mode changes, to HoaDonDaLuu, and ApplyEditMode is re-run to match. Any
    /// other mode is left as it is. UpdateSummary calls this at its end, so every recalculation
    /// moves the form out of HoaDonHuy.
    /// </summary>
    void ResetViewMode()
    {
        if (editMode == ValueConverter.EditMode.HoaDonHuy)
        {
            editMode = ValueConverter.EditMode.HoaDonDaLuu;
            ApplyEditMode();
        }
    }

    void RefreshOpenViews()
    {
        // When isSilent is set, open browser forms are not told to reload.
        if (isSilent)
        {
            return;
        }
        // Finds browser forms by their Name and casts each match to RecordBrowserForm before
        // reloading it.
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form form = Application.OpenForms[i];
            if (form.Name.Equals("1169218062916_Z210D62CF2A310048"))
            {
                ((RecordBrowserForm)form).ReloadRecords();
            }
        }
    }

    /// <summary>
    /// documentKey is copied from codeEdit after the assignment, so the key always matches the text
    /// the editor holds.
    /// </summary>
    void SetTextFromFormatter()
    {
        codeEdit.Text = cacheEntryStore.ReadValue();
        documentKey = codeEdit.Text;

    }

    void SetDefaultText()
    {
        codeEdit.Text = "1168840935916_Z210A62CFZ2131036";
        documentKey = codeEdit.Text;
    }

    /// <summary>
    /// LoadAmountsByType updates the sums and type counts through its ref arguments, and
    /// RecalculateTotals then recomputes from the current state.
    /// </summary>
    void RecalculateFromServer()
    {
        appDataService.LoadAmountsByType(customerName, contactName, contactPhone, contactEmail, ref sumValue1, ref sumValue2,
            ref sumValue3, ref sumValue4, ref typeCount1, ref typeCount2, ref typeCount3, ref typeCount4, ref typeCount5, ref typeCount6, ref typeCount7, ref typeCount8
            );
        RecalculateTotals();
    }

    /// <summary>
    /// Computes four amounts. Each one pairs a mode with a basis and a rate:
    /// level1Mode/level1Basis/level1Rate to baseAmount, level2Mode/level2Basis/closingBalance to
    /// discountAmount, level3Mode/level3Basis/creditTotal to level3Amount, and
    /// errorCount/level4Basis/debitTotal to balanceAmount. Modes 2 and 4 compute once from editor
    /// values. Modes 1 and 3 add up per grid row.
    /// </summary>
    void RecalculateTotals()
    {
        // Modes 0 and 5 keep the amount from the previous call, because no branch below sets it
        // for those modes. Every other mode starts again from zero.
        if (level1Mode != 0 && level1Mode != 5)
        {
            baseAmount = 0;
        }
        if (level2Mode != 0 && level2Mode != 5)
        {
            discountAmount = 0;
        }
        if (level3Mode != 0 && level3Mode != 5)
        {
            level3Amount = 0;
        }
        if (errorCount != 0 && errorCount != 5)
        {
            balanceAmount = 0;
        }
        DataTable table = (DataTable)invoiceGrid.DataSource;
        if (level1Mode == 2)
        {
            if (level1Basis == 1)
            {
                // Basis 1 treats the rate as a percentage of discountEdit, which holds the total
                // written by UpdateSummary. For example, rate 10 and total 250 give 10/100*250 =
                // 25. Any other basis uses the rate as a flat amount.
                baseAmount = level1Rate / 100 * Convert.ToDecimal(discountEdit.EditValue);
            }
            else
            {
                baseAmount = level1Rate;
            }
        }
        if (level2Mode == 2)
        {
            if (level2Basis == 1)
            {
                discountAmount = closingBalance / 100 * Convert.ToDecimal(discountEdit.EditValue);
            }
            else
            {
                discountAmount = closingBalance;
            }
        }
        if (level3Mode == 2)
        {
            if (level3Basis == 1)
            {
                level3Amount = creditTotal / 100 * Convert.ToDecimal(discountEdit.EditValue);
            }
            else
            {
                level3Amount = creditTotal;
            }
        }
        if (errorCount == 2)
        {
            if (level4Basis == 1)
            {
                balanceAmount = debitTotal / 100 * Convert.ToDecimal(discountEdit.EditValue);
            }
            else
            {
                balanceAmount = debitTotal;
            }
        }


        if (level1Mode == 4)
        {
            if (level1Basis == 1)
            {
                // Mode 4 takes the percentage of paidEdit minus amountEdit2 instead. For example,
                // paidEdit 300, amountEdit2 50 and rate 10 give 25.
                baseAmount = level1Rate / 100 * (Convert.ToDecimal(paidEdit.EditValue) - Convert.ToDecimal(amountEdit2.EditValue));
            }
            else
            {
                baseAmount = level1Rate;
            }
        }
        if (level2Mode == 4)
        {
            if (level2Basis == 1)
            {
                discountAmount = closingBalance / 100 * (Convert.ToDecimal(paidEdit.EditValue) - Convert.ToDecimal(amountEdit2.EditValue));
            }
            else
            {
                discountAmount = closingBalance;
            }
        }
        if (level3Mode == 4)
        {
            if (level3Basis == 1)
            {
                level3Amount = creditTotal / 100 * (Convert.ToDecimal(paidEdit.EditValue) - Convert.ToDecimal(amountEdit2.EditValue));
            }
            else
            {
                level3Amount = creditTotal;
            }
        }
        if (errorCount == 4)
        {
            if (level4Basis == 1)
            {
                balanceAmount = debitTotal / 100 * (Convert.ToDecimal(paidEdit.EditValue) - Convert.ToDecimal(amountEdit2.EditValue));
            }
            else
            {
                balanceAmount = debitTotal;
            }
        }


        // With no bound table the method returns here. Results from modes 2 and 4 stay as
        // computed, and the empty-name zeroing at the end is skipped.
        if (table == null)
        {
            return;
        }
        // In mode 1, basis 1 adds a percentage of each row's ProductPrice, and basis 2 adds the
        // flat rate once per row. For example, rate 5 with three rows gives 15. Any other basis
        // adds nothing.
        foreach (DataRow row in table.Rows)
        {
            if (level1Mode == 1)
            {
                if (level1Basis == 1)
                {
                    baseAmount += level1Rate / 100 * ValueConverter.ToDecimal(row["ProductPrice"]);
                }
                else if (level1Basis == 2)
                {
                    baseAmount += level1Rate;
                }
            }
            if (level2Mode == 1)
            {
                if (level2Basis == 1)
                {
                    discountAmount += closingBalance / 100 * ValueConverter.ToDecimal(row["ProductPrice"]);
                }
                else if (level2Basis == 2)
                {
                    discountAmount += closingBalance;
                }
            }
            if (level3Mode == 1)
            {
                if (level3Basis == 1)
                {
                    level3Amount += creditTotal / 100 * ValueConverter.ToDecimal(row["ProductPrice"]);
                }
                else if (level3Basis == 2)
                {
                    level3Amount += creditTotal;
                }
            }
            if (errorCount == 1)
            {
                if (level4Basis == 1)
                {
                    balanceAmount += debitTotal / 100 * ValueConverter.ToDecimal(row["ProductPrice"]);
                }
                else if (level4Basis == 2)
                {
                    balanceAmount += debitTotal;
                }
            }
            // Mode 3 adds ComputeTotal over the row's ProductWeight, ProductCWeight and
            // ProductSWeight.
            if (level1Mode == 3)
            {
                baseAmount += ComputeTotal(ValueConverter.ToText(row["ProductWeight"]), ValueConverter.ToText(row["ProductCWeight"]), ValueConverter.ToDecimal(row["ProductSWeight"]));
            }
            if (level2Mode == 3)
            {
                discountAmount += ComputeTotal(ValueConverter.ToText(row["ProductWeight"]), ValueConverter.ToText(row["ProductCWeight"]), ValueConverter.ToDecimal(row["ProductSWeight"]));
            }
            if (level3Mode == 3)
            {
                level3Amount += ComputeTotal(ValueConverter.ToText(row["ProductWeight"]), ValueConverter.ToText(row["ProductCWeight"]), ValueConverter.ToDecimal(row["ProductSWeight"]));
            }
            if (errorCount == 3)
            {
                balanceAmount += ComputeTotal(ValueConverter.ToText(row["ProductWeight"]), ValueConverter.ToText(row["ProductCWeight"]), ValueConverter.ToDecimal(row["ProductSWeight"]));
            }
        }
        // An empty string in a name field zeroes its paired amount whatever the mode. A null value
        // does not match string.Empty, so it leaves the amount alone.
        if (customerName == string.Empty)
        {
            baseAmount = 0;
        }
        if (contactName == string.Empty)
        {
            discountAmount = 0;
        }
        if (contactPhone == string.Empty)
        {
            level3Amount = 0;
        }
        if (contactEmail == string.Empty)
        {
            balanceAmount = 0;
        }
    }

    /// <summary>
    /// Sums the grid rows and writes paidEdit, cashEdit, amountEdit, discountAmount2, discountEdit
    /// and balanceEdit. It also resets and refills the fields baseRate and exchangeRate. It then
    /// calls RecalculateTotals, ResetViewMode and the kindEdit update.
    /// </summary>
    void UpdateSummary()
    {
        decimal netAmount;
        decimal total;
        decimal priceSum;
        int rowCount;

        DataTable table = (DataTable)invoiceGrid.DataSource;

        priceSum = 0;
        netAmount = 0;
        decimal paidSum;
        decimal taxAmount;
        decimal taxPriceSum;
        decimal extraAmount;
        extraAmount = 0;
        decimal costSum;
        costSum = 0;
        decimal taxSum;
        taxSum = 0;
        total = 0;
        paidSum = 0;
        taxAmount = 0;
        rowCount = 0;
        taxPriceSum = 0;
        baseRate = 0;
        exchangeRate = 0;
        // Without a table the method returns here with baseRate and exchangeRate already zeroed.
        // No editor is changed.
        if (table == null)
        {
            return;
        }
        foreach (DataRow row in table.Rows)
        {
            priceSum = priceSum + ValueConverter.ToDecimal(row["ProductPrice"]);
            baseRate += ValueConverter.ToDecimal(row["ProductRealQuantity"]);
            exchangeRate += ValueConverter.ToDecimal(row["ProductBegin"]);
            taxSum += ValueConverter.ToDecimal(row["ProductPrice"]) * (ValueConverter.ToDecimal(row["ProductATax"]) / 100);
            costSum += ValueConverter.ToDecimal(row["ProductCost"]);
            taxPriceSum += ValueConverter.ToDecimal(row["ProductTaxPrice"]);
            rowCount++;
        }
        // The price sum is rounded to PriceDecimals before it is shown in paidEdit. The amounts
        // computed after this are rounded to TotalDecimals.
        priceSum = Math.Round(priceSum, AppSettings.PriceDecimals);
        Convert.ToDecimal(percentEdit.EditValue);
        paidEdit.EditValue = priceSum;
        cashEdit.EditValue = baseRate;
        // For example, a price sum of 1000 and amountEdit2 of 100 give a netAmount of 900.
        netAmount = priceSum - Math.Round(Convert.ToDecimal(amountEdit2.EditValue), AppSettings.TotalDecimals);
        extraAmount = Convert.ToDecimal(amountEdit3.EditValue);
        if (calculationMethod == "1169217872916_Z210D62CF1B310039")
        {
            // This method scales netAmount by the constant before applying the percentage in
            // amountEdit. With netAmount 900 the scaled value is 825, and amountEdit 10 then gives
            // a taxAmount of 82.5.
            decimal adjustedAmount = Math.Round(0.9166666666666666666666666667m * netAmount, AppSettings.TotalDecimals);
            taxAmount = Math.Round(Convert.ToDecimal(amountEdit.EditValue) / 100 * adjustedAmount, AppSettings.TotalDecimals);
        }
        else
        {
            // Otherwise the percentage applies directly: 10 percent of 900 gives 90.
            taxAmount = Math.Round(Convert.ToDecimal(amountEdit.EditValue) / 100 * netAmount, AppSettings.TotalDecimals);
        }
        // In this first discount type, amountEdit becomes 0 and discountAmount2 shows the rounded
        // ProductTaxPrice sum, which is not added to netAmount. In the second type, taxAmount is
        // shown and added to netAmount. In every other case, discountAmount2 is set to 0.
        if (discountTypeCombo.Text.Equals("1169221819916_Z210D62CF1A310039"))
        {
            amountEdit.EditValue = 0;
            discountAmount2.EditValue = Math.Round(taxPriceSum, AppSettings.TotalDecimals);
        }
        else if (discountTypeCombo.Text.Equals("1169222253916_Z210D62CF1A310039"))
        {
            discountAmount2.EditValue = taxAmount;
            netAmount += Convert.ToDecimal(discountAmount2.EditValue);
        }
        else
        {
            amountEdit.EditValue = 0;
            discountAmount2.EditValue = 0;
            netAmount += Convert.ToDecimal(discountAmount2.EditValue);
        }
        // amountEdit3 is added to the total only when statusText matches this value.
        if (statusText.Equals("1169217872916_Z210D62CF1A310032"))
        {
            total = netAmount + extraAmount;
        }
        else
        {
            total = netAmount;
        }
        // This rounding uses AwayFromZero, while the other Math.Round calls use the default
        // to-even rule. At two decimals, 10.125 becomes 10.13 here but would become 10.12 under
        // the default.
        total = Math.Round(total, AppSettings.TotalDecimals, MidpointRounding.AwayFromZero);
        // discountEdit holds the total that RecalculateTotals reads for mode 2, so it must be
        // written before that call.
        discountEdit.EditValue = total;

        paidSum = Convert.ToDecimal(handlingEdit.EditValue) + Convert.ToDecimal(paidEdit2.EditValue);
        // The balance is never negative. A total of 990 with 1000 paid shows a balance of 0, not
        // -10.
        if (total - paidSum > 0)
        {
            balanceEdit.EditValue = total - paidSum;
        }
        else
        {
            balanceEdit.EditValue = 0;
        }
        // Runs after discountEdit and paidEdit have been updated, so modes 2 and 4 work from this
        // summary's values.
        RecalculateTotals();
        ResetViewMode();

        // Only discountTypeCombo depends on rowCount. Once rows exist it is locked, so the
        // discount branch above can only change while the grid is empty.
        if (rowCount > 0)
        {
            categoryLookUp.Enabled = true;
            addButton.Enabled = true;
            discountTypeCombo.Enabled = false;
        }
        else
        {
            categoryLookUp.Enabled = true;
            addButton.Enabled = true;
            discountTypeCombo.Enabled = true;
        }
        // Whether kindEdit can be edited is decided by AppDataService from modeEnabled and the row
        // count.
        AppDataService.SetEditableByCount(kindEdit, modeEnabled, rowCount);
    }
}
