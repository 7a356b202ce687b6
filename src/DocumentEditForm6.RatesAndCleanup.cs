/*
 * Lets the user edit the current entry's header and line values in an ItemRecord dialog and copies
 * them back only when that dialog is confirmed. It also computes an amount from a rate looked up
 * by code and type, resolves a rate value through rateEdit, refreshes open lookup forms and
 * disposes the form's components. isEditing and AppSettings.RoundUpRate decide whether
 * ResolveAmount reads rateEdit as entered or rewrites it with a rounded amount. headerLoaded
 * becomes true only after a confirmed edit.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Windows.Forms;


public sealed partial class DocumentEditForm6 : DevExpress.XtraEditors.XtraForm
{

    private void OnSaveClick2(object sender, EventArgs e)
    {
        // A blank or whitespace-only lookup stops the save before any dialog opens, shows a
        // message and puts focus back on the lookup so the user can pick a source.
        if (this.sourceLookup.Text.Trim().Equals(string.Empty))
        {
            System.Windows.Forms.MessageBox.Show(StringTable.ains(1115388857), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            this.sourceLookup.Focus();
            return;
        }
        // The dialog is created from the selected lookup value and then given every current field,
        // so it opens showing what the entry holds now.
        ItemRecord item = new ItemRecord(this.sourceLookup.EditValue.ToString());
        item.SetDocumentNumber(this.headerNumber);
        item.SetItemDescription(this.itemDescription);
        item.SetFirstName(this.firstName);
        item.SetItemBarcode(this.itemBarcode);
        item.SetItemName(this.headerItemName);
        item.SetCity(this.city);
        item.SetBatchCode(this.headerBatchCode);
        item.SetCountry(this.country);
        item.SetItemCost(this.itemCost);
        item.SetCommissionRate(this.commissionRate);
        item.SetBaseAmount(this.lineBaseAmount);
        item.SetItemAlias(this.documentReference);
        item.SetItemPosition(this.itemPosition);
        item.SetFilterText(this.lineFilterText);
        item.SetIsActive(this.isActive);
        item.SetLineTotal(this.amountOutstanding);
        item.SetBarcode(this.headerBarcode);
        item.SetExpiryValue(this.extraField4);
        item.SetBatchNumber(this.batchNumber);
        item.SetItemPackSize(this.extraField6);
        item.SetItemPackUnit(this.extraField7);
        item.SetBarcodeText(this.barcodeText);
        item.SetItemSerial(this.itemSerial);
        item.SetComment(this.comment);
        item.SetItemPackNote(this.itemPackNote);
        // The form's fields, the amount editor and headerLoaded change only when ShowAndConfirm returns 0;
        // on any other result the entry keeps its current values.
        if (item.ShowAndConfirm() == 0)
        {
            this.headerNumber = item.GetDocumentNumber();
            this.itemDescription = item.GetItemDescription();
            this.firstName = item.GetFirstName();
            this.itemBarcode = item.GetItemBarcode();
            this.headerItemName = item.GetItemName();
            this.city = item.GetCity();
            this.headerBatchCode = item.GetBatchCode();
            this.country = item.GetCountry();
            this.itemCost = item.GetItemCost();
            this.commissionRate = item.GetCommissionRate();
            this.lineBaseAmount = item.GetBaseAmount();
            this.documentReference = item.GetItemAlias();
            this.itemPosition = item.GetItemPosition();
            this.lineFilterText = item.GetFilterText();
            this.isActive = item.GetIsActive();
            this.amountOutstanding = item.GetLineTotal();
            this.headerBarcode = item.GetBarcode();
            this.extraField4 = item.GetExpiryValue();
            this.batchNumber = item.GetBatchNumber();
            this.extraField6 = item.GetItemPackSize();
            this.extraField7 = item.GetItemPackUnit();
            this.barcodeText = item.GetBarcodeText();
            this.itemSerial = item.GetItemSerial();
            this.comment = item.GetComment();
            this.itemPackNote = item.GetItemPackNote();
            // The amount editor is set to the returned line total before HandleStateReset runs, so
            // the reset sees the new amount, and headerLoaded is set last.
            this.firstAmountEdit.EditValue = this.amountOutstanding;
            this.HandleStateReset();
            this.headerLoaded = true;
        }
    }

    /// <summary>
    /// Runs a parameterized query filtered by code and type, reads a rate from the result and
    /// returns that rate multiplied by amount.
    /// </summary>
    public decimal LookupRate(string code, string type, decimal amount)
    {
        new RecordWriter3();
        QueryRunner query = new QueryRunner(ConfigValues.Session);
        query.SetSql(StringTable.ains(1115388032));
        query.AddParameter(StringTable.ains(1114667153), code);
        query.AddParameter(StringTable.ains(1114790467), type);
        System.Data.DataTable table = null;
        query.Query(StringTable.ains(1114678444), ref table, true);
        decimal rate;
        // With no rows the rate stays 0, so the method returns 0 whatever amount is passed.
        rate = 0m;
        foreach (DataRow row in table.Rows)
        {
            // Each row overwrites rate, so when several rows match, only the last one counts.
            rate = ValueConverter.ToDecimal(row[StringTable.ains(1114783266)]);
        }
        // For example, a rate of 0.15 and an amount of 40 give 6.
        return rate * amount;
    }

    /// <summary>
    /// Returns the editor value when isEditing or rounding is off; otherwise a rounded amount that
    /// is also written back to rateEdit.
    /// </summary>
    private decimal ResolveAmount(decimal amount, bool flag)
    {
        decimal result;
        result = 0m;
        // When isEditing is set, the editor value is returned as entered and the rounding setting is
        // ignored.
        if (this.isEditing)
        {
            result = System.Convert.ToDecimal(this.rateEdit.EditValue);
            return result;
        }
        if (AppSettings.RoundUpRate)
        {
            // The editor is zeroed first so it never keeps a stale value if rounding fails.
            this.rateEdit.EditValue = 0;
            // A return of 0 means rounding succeeded; any other code leaves both the editor and
            // the result at 0.
            if (UiHelper.TryRoundUpAmount(amount, ref result, false) == 0)
            {
                this.rateEdit.EditValue = result;
            }
            else
            {
                this.rateEdit.EditValue = 0;
                result = 0m;
            }
        }
        else
        {
            // Convert.ToDecimal turns a null editor value into 0.
            result = System.Convert.ToDecimal(this.rateEdit.EditValue);
        }
        return result;
    }

    /// <summary>
    /// Does not close anything: each open form whose Name matches the looked-up string is cast to
    /// LookupForm4 and its list is refreshed.
    /// </summary>
    private void CloseMatchingForms()
    {
        for (int i = 0; i < System.Windows.Forms.Application.OpenForms.Count; i++)
        {
            Form form = System.Windows.Forms.Application.OpenForms[i];
            if (form.Name.Equals(StringTable.ains(1115435444)))
            {
                ((LookupForm4)form).RefreshList();
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Components are released only on an explicit dispose, while the base cleanup runs in both
        // cases.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

}
