using DevExpress.Data;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Windows.Forms;


public sealed partial class DocumentEditForm6 : DevExpress.XtraEditors.XtraForm
{

    private void OnSaveClick2(object sender, EventArgs e)
    {
        if (this.sourceLookup.Text.Trim().Equals(string.Empty))
        {
            System.Windows.Forms.MessageBox.Show(StringTable.ains(1115388857), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            this.sourceLookup.Focus();
            return;
        }
        // Reached only when the editor text is non-blank.
        ItemRecord item = new ItemRecord(this.sourceLookup.EditValue.ToString());
        item.SetDocumentNumber(this.aden);
        item.SetItemDescription(this.adeo);
        item.SetFirstName(this.adep);
        item.SetItemBarcode(this.adeq);
        item.SetItemName(this.ader);
        item.SetCity(this.ades);
        item.SetBatchCode(this.adet);
        item.SetCountry(this.adeu);
        item.SetItemCost(this.adev);
        item.SetCommissionRate(this.adez);
        item.SetBaseAmount(this.adfa);
        item.SetItemAlias(this.documentReference);
        item.SetItemPosition(this.adew);
        item.SetFilterText(this.adey);
        item.SetIsActive(this.adfd);
        item.SetLineTotal(this.amountOutstanding);
        item.SetBarcode(this.adfg);
        item.SetExpiryValue(this.extraField4);
        item.SetBatchNumber(this.adfi);
        item.SetItemPackSize(this.extraField6);
        item.SetItemPackUnit(this.extraField7);
        item.SetBarcodeText(this.adfl);
        item.SetItemSerial(this.adfe);
        item.SetComment(this.adff);
        item.SetItemPackNote(this.notes);
        // The form's fields, the amount editor and headerLoaded change only when awgu returns 0;
        // on any other result the entry keeps its current values.
        if (item.awgu() == 0)
        {
            this.aden = item.GetDocumentNumber();
            this.adeo = item.GetItemDescription();
            this.adep = item.GetFirstName();
            this.adeq = item.GetItemBarcode();
            this.ader = item.GetItemName();
            this.ades = item.GetCity();
            this.adet = item.GetBatchCode();
            this.adeu = item.GetCountry();
            this.adev = item.GetItemCost();
            this.adez = item.GetCommissionRate();
            this.adfa = item.GetBaseAmount();
            this.documentReference = item.GetItemAlias();
            this.adew = item.GetItemPosition();
            this.adey = item.GetFilterText();
            this.adfd = item.GetIsActive();
            this.amountOutstanding = item.GetLineTotal();
            this.adfg = item.GetBarcode();
            this.extraField4 = item.GetExpiryValue();
            this.adfi = item.GetBatchNumber();
            this.extraField6 = item.GetItemPackSize();
            this.extraField7 = item.GetItemPackUnit();
            this.adfl = item.GetBarcodeText();
            this.adfe = item.GetItemSerial();
            this.adff = item.GetComment();
            this.notes = item.GetItemPackNote();
            this.firstAmountEdit.EditValue = this.amountOutstanding;
            this.HandleStateReset();
            this.headerLoaded = true;
        }
    }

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
        rate = 0m;
        // Only the last returned row's rate is kept, and with no rows the rate stays 0, so the
        // result is 0. For example, a rate of 0.2 on 150 gives 30.
        foreach (DataRow row in table.Rows)
        {
            rate = ValueConverter.ToDecimal(row[StringTable.ains(1114783266)]);
        }
        return rate * amount;
    }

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
        if (AppSettings.aomi)
        {
            // The editor is cleared first so that a failed rounding leaves it at 0.
            this.rateEdit.EditValue = 0;
            // A nonzero return means rounding failed, so both the editor and the result fall back
            // to 0.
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
            result = System.Convert.ToDecimal(this.rateEdit.EditValue);
        }
        return result;
    }

    private void CloseMatchingForms()
    {
        for (int i = 0; i < System.Windows.Forms.Application.OpenForms.Count; i++)
        {
            Form form = System.Windows.Forms.Application.OpenForms[i];
            // Any open form with this name is cast to LookupForm4, and a form of another type with
            // the same name would throw InvalidCastException.
            if (form.Name.Equals(StringTable.ains(1115435444)))
            {
                ((LookupForm4)form).uqa();
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

}
