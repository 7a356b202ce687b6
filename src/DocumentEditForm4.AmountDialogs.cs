/*
 * Opens an amount-and-description dialog, either for a clicked grid cell or for the form's amount
 * editor, and writes confirmed values back. For a grid cell, the row's note, base price and amount
 * seed the dialog. On confirmation, priceCalculator turns them into a total, four row cells are
 * updated, and CalculateTotals refreshes the sums. For the editor, attachmentName and
 * amountEdit.EditValue are updated, then NormalizeAbsoluteAmount runs.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DocumentEditForm4 : DevExpress.XtraEditors.XtraForm {
    private void HandleRowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e) {
        decimal amount, basePrice;
        string note = "", fieldName = "";

        // Any exception while reading the column's field name leaves it empty, and an empty name
        // ends the handler.
        try {
            fieldName = e.Column.FieldName;
        } catch (Exception) {
            fieldName = "";
        }

        if (string.IsNullOrEmpty(fieldName)) return;

        // Clicks on any other column are ignored.
        if (fieldName == StringTable.Get(1114760759)) {
            basePrice = amount = 0;
            // A failure here is swallowed, so values read before it are kept. For example, if the
            // note cell is null, ToString throws, and base price and amount stay 0.
            try {
                note = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)).ToString();
                basePrice = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
                amount = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1115372079)));
            } catch (Exception) { }

            AmountDialog dialog = new AmountDialog();
            dialog.SetDescription(note);
            dialog.SetAmount(amount);

            // Only a result of 1 applies changes; any other result leaves the row untouched.
            if (dialog.Execute() == 1) {
                note = dialog.GetDescription();
                amount = dialog.GetAmount();

                decimal total = priceCalculator.Calculate(basePrice, amount, note);

                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114887174), note);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760759), amount);
                // The same amount is written to two columns.
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372079), amount);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), total);

                CalculateTotals();
            }
        }
    }

    private void HandleAmountChanged(object sender, System.EventArgs e) {
        decimal amount = Convert.ToDecimal(amountEdit.EditValue);

        AmountDialog dialog = new AmountDialog();
        dialog.SetDescription(attachmentName);
        dialog.SetAmount(amount);

        if (dialog.Execute() == 1) {
            attachmentName = dialog.GetDescription();
            amountEdit.EditValue = dialog.GetAmount();
            // Called directly with null arguments to post-process the amount just written.
            NormalizeAbsoluteAmount(null, null);
        }
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }
}
