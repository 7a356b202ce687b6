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
            System.Windows.Forms.MessageBox.Show(StringTable.ains(1115388857), AppInfo.ahln, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            this.sourceLookup.Focus();
            return;
        }
        // Reached only when the editor text is non-blank.
        ItemRecord item = new ItemRecord(this.sourceLookup.EditValue.ToString());
        item.ases(this.aden);
        item.aset(this.adeo);
        item.aseu(this.adep);
        item.asev(this.adeq);
        item.asew(this.ader);
        item.asex(this.ades);
        item.asff(this.adet);
        item.asfg(this.adeu);
        item.asfa(this.adev);
        item.ases(this.adez);
        item.aset(this.adfa);
        item.asfb(this.documentReference);
        item.ases(this.adew);
        item.asfc(this.adey);
        item.ases(this.adfd);
        item.aseu(this.amountOutstanding);
        item.asfh(this.adfg);
        item.asfi(this.extraField4);
        item.asfj(this.adfi);
        item.asfk(this.extraField6);
        item.asfl(this.extraField7);
        item.asfm(this.adfl);
        item.asfd(this.adfe);
        item.asfe(this.adff);
        item.asfn(this.notes);
        // The form's fields, the amount editor and headerLoaded change only when awgu returns 0;
        // on any other result the entry keeps its current values.
        if (item.awgu() == 0)
        {
            this.aden = item.ases();
            this.adeo = item.aset();
            this.adep = item.aseu();
            this.adeq = item.asev();
            this.ader = item.asew();
            this.ades = item.asex();
            this.adet = item.asff();
            this.adeu = item.asfg();
            this.adev = item.asfa();
            this.adez = item.awgr();
            this.adfa = item.awgw();
            this.documentReference = item.asfb();
            this.adew = item.awgs();
            this.adey = item.asfc();
            this.adfd = item.awgt();
            this.amountOutstanding = item.awgy();
            this.adfg = item.asfh();
            this.extraField4 = item.asfi();
            this.adfi = item.asfj();
            this.extraField6 = item.asfk();
            this.extraField7 = item.asfl();
            this.adfl = item.asfm();
            this.adfe = item.asfd();
            this.adff = item.asfe();
            this.notes = item.asfn();
            this.firstAmountEdit.EditValue = this.amountOutstanding;
            this.HandleStateReset();
            this.headerLoaded = true;
        }
    }

    public decimal LookupRate(string code, string type, decimal amount)
    {
        new RecordWriter3();
        QueryRunner query = new QueryRunner(ConfigValues.Session);
        query.aocl(StringTable.ains(1115388032));
        query.aocl(StringTable.ains(1114667153), code);
        query.aocl(StringTable.ains(1114790467), type);
        System.Data.DataTable table = null;
        query.aocl(StringTable.ains(1114678444), ref table, true);
        decimal rate;
        rate = 0m;
        // Only the last returned row's rate is kept, and with no rows the rate stays 0, so the
        // result is 0. For example, a rate of 0.2 on 150 gives 30.
        foreach (DataRow row in table.Rows)
        {
            rate = ValueConverter.awct(row[StringTable.ains(1114783266)]);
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
