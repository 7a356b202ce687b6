/*
 * Handles the actions on the form's line grid: closing the form, deleting the selected line,
 * opening an editor for it, working out a unit-scaled quantity, and refreshing buttons and cached
 * values when the selection changes. Each handler first reads the selected row's cells inside a
 * try block that swallows any exception, so a missing selection or a failed read leaves the later
 * locals at their empty or zero defaults. An empty code is then treated as "nothing selected".
 * Deleting and editing keep the companion tables previousRows and allocationTable in step with the
 * grid, keyed by the line key.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class EntryEditForm5 : XtraForm {

    private void CloseButtonClick(object sender, EventArgs e) {
        base.Close();
    }

    /// <summary>
    /// Deletes the selected line only after permission checks, a deletability check for saved lines
    /// and a Yes/No confirmation. It then removes the line's companion rows, renumbers the grid,
    /// recomputes totals and writes an audit entry.
    /// </summary>
    private void DeleteRowClick(object sender, EventArgs e) {
        int rowIndex = -1;
        string code = string.Empty;
        string lineKey = string.Empty;
        string lineType = string.Empty;
        string message = string.Empty;
        // The out message from the permission check is kept and later passed to the audit write at
        // the end of the method.
        if (!this.permissions.CheckPermission(StringTable.ains(1115437963), PermissionChecker.AccessLevel.ear, true, out message)) {
            return;
        }
        // In Edit mode a second, stricter permission is also required before any line can
        // be removed.
        if (editMode == ValueConverter.EditMode.Edit && !this.permissions.CheckPermission(StringTable.ains(1115452076), PermissionChecker.AccessLevel.eat, true, out message)) {
            return;
        }
        // The trimmed account is used twice, for the saved-line deletability check and as the
        // audit account.
        string account = accountCode.Trim();
        // Without a selection, GetSelectedRows() is empty and indexing [0] throws. The catch then
        // leaves code empty. If a later cell read throws, only the fields after it stay empty.
        try {
            rowIndex = this.gridView.GetSelectedRows()[0];
            code = this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114663675)).ToString();
            lineKey = this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114679833)).ToString();
            this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114682231)).ToString();
            lineType = this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114700248)).ToString();
        } catch (Exception) {
        }
        // With no usable code this returns silently, unlike EditRowClick, which shows a message.
        if (code.Equals(String.Empty)) {
            return;
        }
        // Only lines of this type are checked against saved data. A result of 2 from
        // CheckSavedLineDeletable blocks the delete and shows the code to the user.
        if (lineType.Equals(StringTable.ains(1114640298)) && this.rateCalculator.CheckSavedLineDeletable(account, code, lineKey, documentName) == 2) {
            MessageBox.Show(String.Format(StringTable.ains(1115374050), code), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (MessageBox.Show(String.Format(StringTable.ains(1114641592), code), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
            this.gridView.DeleteRow(rowIndex);
            // Moves the selection to the row before the deleted one. For example, deleting row 3
            // selects row 2, while deleting row 0 selects the new row 0, which was row 1.
            if (rowIndex > 0) {
                this.gridView.SelectRow(rowIndex - 1);
            } else {
                this.gridView.SelectRow(rowIndex);
            }
            // Companion rows are removed by line key from the table that matches the line type.
            // This is the same pairing EditRowClick uses: allocationTable goes with DetailForm and
            // previousRows with LineEditorForm.
            if (lineType.Equals(StringTable.ains(1114639730))) {
                UiHelper.RemoveRowsMatchingCode(this.allocationTable, lineKey);
            } else if (lineType.Equals(StringTable.ains(1114640298))) {
                UiHelper.RemoveRowsMatchingCode(this.previousRows, lineKey);
            }
            // Renumbering runs before the totals are recomputed and the amount is logged, so both
            // see the final row order without the deleted line.
            ValueConverter.RenumberRows((DataTable)this.itemGrid.DataSource);
            ComputeSummaryTotals();
            LogAmountEntry();
            // The audit entry is written only when editMode is not the enum's default value.
            if (editMode != default(ValueConverter.EditMode)) {
                string logText;
                logText = string.Format(StringTable.ains(1115447287), code);
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.aamf, documentName, logText, string.Empty, account, default(NoOpHelper.AuditSource), PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, message);
            }
        }
    }

    /// <summary>
    /// Opens the editor that matches the selected line's type, passing the line total as price ×
    /// quantity. For example, a price of 2.50 and a quantity of 4 gives 10.00. When the editor
    /// reports changes, ClearPendingMode is called.
    /// </summary>
    private void EditRowClick(object sender, EventArgs e) {
        int rowIndex = -1;
        string code = string.Empty;
        string reference = string.Empty;
        string lineKey = string.Empty;
        string lineType = string.Empty;
        string status = string.Empty;
        decimal quantity = default(decimal);
        decimal price = default(decimal);
        decimal total;
        decimal amount = default(decimal);
        decimal rate;
        try {
            rowIndex = this.gridView.GetSelectedRows()[0];
            code = this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114663675)).ToString();
            lineKey = this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114679833)).ToString();
            this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114663655)).ToString();
            status = this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114769599)).ToString();
            quantity = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114698715)));
            lineType = this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114700248)).ToString();
            reference = this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114638846)).ToString();
            amount = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114663786)));
            price = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1115372093)));
        } catch (Exception) {
        }
        // Here an empty code shows a message to the user rather than returning silently.
        if (code.Equals(string.Empty)) {
            MessageBox.Show(String.Format(StringTable.ains(1115377273)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // Lines whose status equals this value are refused before any editor opens.
        if (status.Equals(StringTable.ains(1114674954))) {
            MessageBox.Show(String.Format(StringTable.ains(1115377172)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        if (lineType.Equals(StringTable.ains(1114640298))) {
            // The total is computed here, at edit time, from the row's price and quantity, not
            // read from a stored cell.
            total = price * quantity;
            // The per-base-unit rate is derived from the row's amount and the computed total, then
            // handed to LineEditorForm with previousRows so it can work on the stored previous
            // rows.
            rate = rateCalculator.GetPricePerBaseUnit(amount, total);
            LineEditorForm lineEditor;
            lineEditor = new LineEditorForm(code, lineKey, null, total, this.documentName, reference, rate, this.previousRows);
            lineEditor.ShowDialog();
            if (lineEditor.HasChanges()) {
                ClearPendingMode();
                return;
            }
        } else if (lineType.Equals(StringTable.ains(1114639730))) {
            decimal serviceTotal = price * quantity;
            DetailForm detailForm;
            // DetailForm receives both allocationTable and detailTable. It also gets the current
            // method text through afxd before it is shown modally.
            detailForm = new DetailForm(code, lineKey, null, accountCode, serviceTotal, this.documentName, reference, this.allocationTable, this.detailTable);
            detailForm.afxd(methodEdit.Text);
            detailForm.ShowDialog();
            if (detailForm.HasChanges()) {
                ClearPendingMode();
            }
        }
    }

    /// <summary>
    /// Reads the selected line's code, quantity and unit, then multiplies the quantity by the
    /// base-unit factor for that code and unit. For example, a factor of 12 and a quantity of 3
    /// gives 36.
    /// </summary>
    private void ApplyRowCost(object sender, EventArgs e) {
        int rowIndex = -1;
        string code = string.Empty;
        string reference = this.referenceEdit.Text;
        string unitCode = string.Empty;
        decimal quantity = default(decimal);
        try {
            rowIndex = this.gridView.GetSelectedRows()[0];
            code = this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114663675)).ToString();
            this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114679833)).ToString();
            // Convert.ToDecimal throws on values it cannot convert. That exception is swallowed by
            // the catch, which leaves unitCode empty for the factor lookup.
            quantity = Convert.ToDecimal(this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114698715)));
            this.customerLookUp.EditValue.ToString();
            unitCode = this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114663655)).ToString();
            Convert.ToDecimal(this.unitPriceEdit.EditValue);
            Convert.ToDecimal(this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114663786)));
        } catch (Exception) {
        }
        if (code.Equals(string.Empty)) {
            MessageBox.Show(String.Format(StringTable.ains(1115453948)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        decimal total = this.rateCalculator.GetBaseUnitFactor(code, unitCode) * quantity;
    }

    /// <summary>
    /// Refreshes the form after the grid selection changes. It enables or disables the row buttons
    /// from the row's flags, recomputes totals once after an edit, records the row's values in form
    /// fields, and loads the row's picture, caption and lookup lists.
    /// </summary>
    private void SelectedRowChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
        int rowIndex = -1;
        string code = string.Empty;
        string ownerCode;
        string unitCode;
        string status = string.Empty;
        string returnStatus = string.Empty;
        string printFlag = string.Empty;

        ownerCode = string.Empty;
        unitCode = string.Empty;
        decimal amount = default(decimal);
        decimal rate = default(decimal);
        decimal discount = default(decimal), surcharge = default(decimal), adjustment = default(decimal);
        try {
            rowIndex = this.gridView.GetSelectedRows()[0];
            code = this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114663675)).ToString();
            status = this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114769599)).ToString();
            returnStatus = this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114769580)).ToString();
            ownerCode = this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114682231)).ToString();
            unitCode = this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114663655)).ToString();
            this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114700248)).ToString();
            amount = Convert.ToDecimal(this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114663786)));
            rate = Convert.ToDecimal(this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114760780)));
            discount = Convert.ToDecimal(this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114760946)));
            surcharge = Convert.ToDecimal(this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114760883)));
            adjustment = Convert.ToDecimal(this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114761076)));
            printFlag = this.gridView.GetRowCellValue(rowIndex, StringTable.ains(1114769789)).ToString();
            // These detailPanel calls sit inside the try block, so they are skipped whenever any
            // earlier cell read throws.
            this.detailPanel.eia(code);
            this.detailPanel.eie(unitCode);
            this.detailPanel.eil(ownerCode);
        } catch (Exception) {
        }
        // Column editing is allowed only when no row is selected and the sales tab is active. A
        // selected row with a code is set back to read-only further down.
        if (rowIndex < 0) {
            if (this.tabControl.SelectedTabPage == this.salesTab) {
                this.editableColumn.OptionsColumn.AllowEdit = true;
            } else {
                this.editableColumn.OptionsColumn.AllowEdit = false;
            }
        } else {
            this.editableColumn.OptionsColumn.AllowEdit = false;
        }
        // editCompleted makes the totals be recomputed once, on the first selection change after
        // it is set, and is then cleared.
        if (this.editCompleted) {
            ComputeSummaryTotals();
            this.editCompleted = false;
        }
        // With no code, all four row buttons are disabled and the cached fields below keep their
        // previous values.
        if (code.Equals(string.Empty)) {
            this.editRowButton.Enabled = false;
            this.returnButton.Enabled = false;
            this.costButton.Enabled = false;
            this.printButton.Enabled = false;
            return;
        }
        // Each button is enabled only when its own cell matches the expected value. editRowButton
        // and returnButton both compare against the same key.
        if (status.Equals(StringTable.ains(1114675194))) {
            this.editRowButton.Enabled = true;
        } else {
            this.editRowButton.Enabled = false;
        }
        if (returnStatus.Equals(StringTable.ains(1114675194))) {
            this.returnButton.Enabled = true;
        } else {
            this.returnButton.Enabled = false;
        }
        if (printFlag.Equals(StringTable.ains(1115388814))) {
            this.printButton.Enabled = true;
        } else {
            this.printButton.Enabled = false;
        }
        if (ownerCode.Equals(StringTable.ains(1114674298))) {
            this.costButton.Enabled = true;
        } else {
            this.costButton.Enabled = false;
        }
        this.editableColumn.OptionsColumn.AllowEdit = false;
        // The selected row's amount, rate, discount, surcharge and adjustment are stored in form
        // fields, and its unit code is stored as lastCode.
        this.previousAmount = amount;
        this.previousRate = rate;
        this.savedDiscount = discount;
        this.savedSurcharge = surcharge;
        this.savedAdjustment = adjustment;
        this.lastCode = unitCode;
        this.documentNumberer.LoadPictureAndCaption(code, this.itemPicture, this.infoLabel);
        // The status repository is refilled by a query on the selected code, so its choices change
        // with each newly selected line.
        this.dataService.FillRepositoryByQuery(this.statusRepository, code);
        UiHelper.FillComboWithTwoCodes(this.listRepository);
    }
}
