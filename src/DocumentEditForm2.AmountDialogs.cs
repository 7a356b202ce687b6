/*
 * Opens an amount dialog from two places: a click on a grid row's currency-amount cell, and the
 * amountEdit3 editor. In both, the current label and amount seed the dialog. When ShowAndGetResult
 * returns 1, the edited values are written back and a recalculation runs. It also opens an export
 * form for the trimmed code text and disposes designer components.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DocumentEditForm2 : XtraForm
{
    private void HandleGridRowCellClick(object sender, RowCellClickEventArgs e)
    {
        decimal din;
        string Para_Birim;
        AmountDialog amountDialog;
        string Col_Name;
        decimal Para_Kur;
        Para_Kur = 0;
        din = 0;
        Col_Name = string.Empty;
        Para_Birim = string.Empty;
        // If reading the clicked column's field name throws, the name stays empty and the handler
        // returns without doing anything.
        try
        {
            Col_Name = e.Column.FieldName;
        }
        catch (Exception)
        {
            Col_Name = string.Empty;
        }
        if (string.IsNullOrEmpty(Col_Name))
        {
            return;
        }
        // Only a click on the cari_para_birim column opens the dialog; clicks on other columns do
        // nothing.
        if (Col_Name == "cari_para_birim")
        {
            // An empty or non-numeric rate or amount cell reads as 0. A null currency throws here
            // and the catch swallows it, so the later values keep their defaults.
            try
            {
                Para_Birim = itemsGridView.GetRowCellValue(e.RowHandle, "para_birim").ToString();
                Para_Kur = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, "para_kur"));
                din = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, "cari_para_birim"));
                Convert.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, "doviz_kuru"));
            }
            catch (Exception)
            {
            }
            amountDialog = new AmountDialog();
            amountDialog.SetText(Para_Birim);
            amountDialog.SetAmount(din);
            if (amountDialog.ShowAndGetResult() == 1)
            {
                Para_Birim = amountDialog.GetText();
                din = amountDialog.GetAmount();
                // The row's rate, the new amount and the currency go into CalculateRateAmount, and
                // the result fills guncel_bakiye_doviz.
                var Tutar = pricingService.CalculateRateAmount(Para_Kur, din, Para_Birim);
                itemsGridView.SetRowCellValue(e.RowHandle, "para_birim", Para_Birim);
                itemsGridView.SetRowCellValue(e.RowHandle, "cari_para_birim", din);
                itemsGridView.SetRowCellValue(e.RowHandle, "doviz_kuru", din);
                itemsGridView.SetRowCellValue(e.RowHandle, "guncel_bakiye_doviz", Tutar);
                // Runs after all cells are written, so the totals include this row's new values.
                RecalculateTotals();
            }
        }
    }

    private void ApplyAmount(object sender, EventArgs e)
    {
        // A null EditValue converts to 0, but a non-numeric value throws, and nothing here catches
        // it.
        var t = Convert.ToDecimal(amountEdit3.EditValue);
        AmountDialog Parametre = new AmountDialog();
        Parametre.SetText(currentLabel);
        Parametre.SetAmount(t);
        if (Parametre.ShowAndGetResult() == 1)
        {
            currentLabel = Parametre.GetText();
            amountEdit3.EditValue = Parametre.GetAmount();
            // Calls the price-leave handler with null arguments so that its logic runs for the new
            // amount.
            OnPriceLeave(null, null);
        }
    }

    private void ShowDetails(object sender, EventArgs e)
    {
        // The dialog blocks until the export form closes.
        ReportExportForm nw = new ReportExportForm(codeEdit.Text.Trim());
        nw.ShowDialog();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        // The base class is disposed whether or not disposing is true.
        base.Dispose(disposing);
    }
}
