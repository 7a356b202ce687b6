using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// The dialog of a document's further values (amounts, charges, notes, dates, codes). The window
/// that opens it hands the values over with the Set calls; the dialog shows them for editing; after
/// OK the Get calls give back the edited values. ShowAndGetResult gives 1 when the user cancelled
/// and 2 when he accepted the values.
/// </summary>
public partial class DocumentData : XtraForm
{
    private readonly Dictionary<string, object> values = new Dictionary<string, object>();
    private IWin32Window ownerWindow;

    public DocumentData()
    {
        InitializeComponent();
        Text = AppInfo.Title;
    }

    /// <summary>Shows the values for editing; 2 when the user accepted them, else 1.</summary>
    public int ShowAndGetResult()
    {
        DataTable table = new DataTable();
        table.Columns.Add("Name", typeof(string)).ReadOnly = true;
        table.Columns.Add("Value", typeof(string));
        foreach (KeyValuePair<string, object> value in values)
        {
            if (value.Value == null || value.Value is string || value.Value is decimal || value.Value is DateTime || value.Value is int || value.Value is bool)
            {
                table.Rows.Add(value.Key, Convert.ToString(value.Value));
            }
        }
        valuesGrid.DataSource = table;
        if (ShowDialog(ownerWindow) != DialogResult.OK)
        {
            return 1;
        }
        valuesGrid.EndEdit();
        foreach (DataRow row in table.Rows)
        {
            string name = (string)row["Name"];
            if (Convert.ToString(values[name]) != Convert.ToString(row["Value"]))
            {
                values[name] = Convert.ToString(row["Value"]);
            }
        }
        return 2;
    }

    /// <summary>The window the dialog is shown over.</summary>
    public void SetOwner(object value)
    {
        ownerWindow = value as IWin32Window;
    }

    private DataGridView valuesGrid;
    private SimpleButton okButton;
    private SimpleButton cancelButton;

    private void InitializeComponent()
    {
        this.valuesGrid = new DataGridView();
        this.okButton = new SimpleButton();
        this.cancelButton = new SimpleButton();
        this.SuspendLayout();
        // valuesGrid
        this.valuesGrid.AllowUserToAddRows = false;
        this.valuesGrid.AllowUserToDeleteRows = false;
        this.valuesGrid.Location = new System.Drawing.Point(12, 12);
        this.valuesGrid.Name = "valuesGrid";
        this.valuesGrid.Size = new System.Drawing.Size(420, 300);
        // okButton
        this.okButton.DialogResult = DialogResult.OK;
        this.okButton.Location = new System.Drawing.Point(256, 320);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(85, 26);
        // cancelButton
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(347, 320);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(85, 26);
        // DocumentData
        this.AcceptButton = this.okButton;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(444, 358);
        this.Controls.Add(this.valuesGrid);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "DocumentData";
        this.StartPosition = FormStartPosition.CenterParent;
        this.ResumeLayout(false);
    }

    private object Get(string key)
    {
        object value;
        return values.TryGetValue(key, out value) ? value : null;
    }

    public DateTime avid()
    {
        return ValueConverter.ToDateTime(Get("wpo(DateTime)"));
    }


    public decimal avig()
    {
        return ValueConverter.ToDecimal(Get("wpp(decimal)"));
    }

    public decimal avii()
    {
        return ValueConverter.ToDecimal(Get("wpq(decimal)"));
    }

    public decimal avik()
    {
        return ValueConverter.ToDecimal(Get("wpr(decimal)"));
    }

    public decimal avim()
    {
        return ValueConverter.ToDecimal(Get("wps(decimal)"));
    }

    public decimal avio()
    {
        return ValueConverter.ToDecimal(Get("wpt(decimal)"));
    }

    public decimal avip()
    {
        return ValueConverter.ToDecimal(Get("wpu(decimal)"));
    }

    public int aviq()
    {
        return ValueConverter.ToInt(Get("wpv(decimal)"));
    }

    public decimal avir()
    {
        return ValueConverter.ToDecimal(Get("avir"));
    }

    public ValueConverter.EditMode CustomerType { get; set; }

    public ValueConverter.EditMode DateMode { get; set; }

    public string GetAdvanceAmount()
    {
        return ValueConverter.ToText(Get("AdvanceAmount"));
    }

    public string GetAdvancePaid()
    {
        return ValueConverter.ToText(Get("AdvancePaid"));
    }

    public int GetAmount1()
    {
        return ValueConverter.ToInt(Get("Amount1"));
    }

    public decimal GetAmount2()
    {
        return ValueConverter.ToDecimal(Get("Amount2"));
    }

    public decimal GetAmount3()
    {
        return ValueConverter.ToDecimal(Get("Amount3"));
    }

    public decimal GetAmount4()
    {
        return ValueConverter.ToDecimal(Get("Amount4"));
    }

    public decimal GetAmount5()
    {
        return ValueConverter.ToDecimal(Get("Amount5"));
    }

    public decimal GetAmount6()
    {
        return ValueConverter.ToDecimal(Get("Amount6"));
    }

    public string GetBalanceDue()
    {
        return ValueConverter.ToText(Get("BalanceDue"));
    }

    public string GetChangeDue()
    {
        return ValueConverter.ToText(Get("ChangeDue"));
    }

    public decimal GetChargeBase1()
    {
        return ValueConverter.ToDecimal(Get("ChargeBase1"));
    }

    public decimal GetChargeBase2()
    {
        return ValueConverter.ToDecimal(Get("ChargeBase2"));
    }

    public decimal GetChargeBase3()
    {
        return ValueConverter.ToDecimal(Get("ChargeBase3"));
    }

    public decimal GetChargeValue1()
    {
        return ValueConverter.ToDecimal(Get("ChargeValue1"));
    }

    public decimal GetChargeValue2()
    {
        return ValueConverter.ToDecimal(Get("ChargeValue2"));
    }

    public decimal GetChargeValue3()
    {
        return ValueConverter.ToDecimal(Get("ChargeValue3"));
    }

    public string GetCode()
    {
        return ValueConverter.ToText(Get("Code"));
    }

    public string GetContactEmail()
    {
        return ValueConverter.ToText(Get("ContactEmail"));
    }

    public string GetContactPhone()
    {
        return ValueConverter.ToText(Get("ContactPhone"));
    }

    public string GetCostCenterName()
    {
        return ValueConverter.ToText(Get("CostCenterName"));
    }

    public string GetCustomer()
    {
        return ValueConverter.ToText(Get("Customer"));
    }

    public string GetCustomerCode()
    {
        return ValueConverter.ToText(Get("CustomerCode"));
    }

    public string GetCustomerName()
    {
        return ValueConverter.ToText(Get("CustomerName"));
    }

    public string GetCustomText3()
    {
        return ValueConverter.ToText(Get("CustomText3"));
    }

    public string GetCustomText4()
    {
        return ValueConverter.ToText(Get("CustomText4"));
    }

    public string GetDepartmentName()
    {
        return ValueConverter.ToText(Get("DepartmentName"));
    }

    public string GetDepositAmount()
    {
        return ValueConverter.ToText(Get("DepositAmount"));
    }

    public decimal GetDiscountTotal()
    {
        return ValueConverter.ToDecimal(Get("DiscountTotal"));
    }

    public DateTime GetDueDate()
    {
        return ValueConverter.ToDateTime(Get("DueDate"));
    }

    public decimal GetExtraCharge()
    {
        return ValueConverter.ToDecimal(Get("ExtraCharge"));
    }

    public string GetExtraCode1()
    {
        return ValueConverter.ToText(Get("ExtraCode1"));
    }

    public string GetExtraCode2()
    {
        return ValueConverter.ToText(Get("ExtraCode2"));
    }

    public string GetExtraCode3()
    {
        return ValueConverter.ToText(Get("ExtraCode3"));
    }

    public string GetExtraCode4()
    {
        return ValueConverter.ToText(Get("ExtraCode4"));
    }

    public decimal GetExtraValue1()
    {
        return ValueConverter.ToDecimal(Get("ExtraValue1"));
    }

    public decimal GetExtraValue2()
    {
        return ValueConverter.ToDecimal(Get("ExtraValue2"));
    }

    public decimal GetExtraValue3()
    {
        return ValueConverter.ToDecimal(Get("ExtraValue3"));
    }

    public string GetLotDescription()
    {
        return ValueConverter.ToText(Get("LotDescription"));
    }

    public string GetLotNumber()
    {
        return ValueConverter.ToText(Get("LotNumber"));
    }

    public string GetLotReference()
    {
        return ValueConverter.ToText(Get("LotReference"));
    }

    public string GetNote1()
    {
        return ValueConverter.ToText(Get("Note1"));
    }

    public string GetNote2()
    {
        return ValueConverter.ToText(Get("Note2"));
    }

    public string GetNote3()
    {
        return ValueConverter.ToText(Get("Note3"));
    }

    public string GetNote4()
    {
        return ValueConverter.ToText(Get("Note4"));
    }

    public string GetNoteFour()
    {
        return ValueConverter.ToText(Get("NoteFour"));
    }

    public string GetNoteOne()
    {
        return ValueConverter.ToText(Get("NoteOne"));
    }

    public string GetNoteThree()
    {
        return ValueConverter.ToText(Get("NoteThree"));
    }

    public string GetNoteTwo()
    {
        return ValueConverter.ToText(Get("NoteTwo"));
    }

    public decimal GetOtherCharge()
    {
        return ValueConverter.ToDecimal(Get("OtherCharge"));
    }

    public string GetOtherPayment()
    {
        return ValueConverter.ToText(Get("OtherPayment"));
    }

    public string GetPeriodCode()
    {
        return ValueConverter.ToText(Get("PeriodCode"));
    }

    public string GetProjectName()
    {
        return ValueConverter.ToText(Get("ProjectName"));
    }

    public string GetRatePeriod()
    {
        return ValueConverter.ToText(Get("RatePeriod"));
    }

    public string GetTaxCode()
    {
        return ValueConverter.ToText(Get("TaxCode"));
    }

    public DateTime GetValueDate()
    {
        return ValueConverter.ToDateTime(Get("ValueDate"));
    }

    public string GetVendorName()
    {
        return ValueConverter.ToText(Get("VendorName"));
    }

    public decimal GetVoucherAmount()
    {
        return ValueConverter.ToDecimal(Get("VoucherAmount"));
    }

    public string PartnerType
    {
        get { return ValueConverter.ToText(Get("PartnerType")); }
        set { values["PartnerType"] = value; }
    }

    public string ReferenceValue
    {
        get { return ValueConverter.ToText(Get("ReferenceValue")); }
        set { values["ReferenceValue"] = value; }
    }

    public void SetAdvanceAmount(object value)
    {
        values["AdvanceAmount"] = value;
    }

    public void SetAltQuantity(object value)
    {
        values["AltQuantity"] = value;
    }

    public void SetAmount1(object value)
    {
        values["Amount1"] = value;
    }

    public void SetAmount2(object value)
    {
        values["Amount2"] = value;
    }

    public void SetAmount3(object value)
    {
        values["Amount3"] = value;
    }

    public void SetAmount4(object value)
    {
        values["Amount4"] = value;
    }

    public void SetAmount5(object value)
    {
        values["Amount5"] = value;
    }

    public void SetAmount6(object value)
    {
        values["Amount6"] = value;
    }

    public void SetCashDue(decimal value)
    {
        values["CashDue"] = value;
    }

    public void SetChangeDue(object value)
    {
        values["ChangeDue"] = value;
    }

    public void SetChargeBase1(object value)
    {
        values["ChargeBase1"] = value;
    }

    public void SetChargeBase2(object value)
    {
        values["ChargeBase2"] = value;
    }

    public void SetChargeBase3(object value)
    {
        values["ChargeBase3"] = value;
    }

    public void SetChargeValue1(object value)
    {
        values["ChargeValue1"] = value;
    }

    public void SetChargeValue2(object value)
    {
        values["ChargeValue2"] = value;
    }

    public void SetChargeValue3(object value)
    {
        values["ChargeValue3"] = value;
    }

    public void SetCode(string value)
    {
        values["Code"] = value;
    }

    public void SetCodeText(string value)
    {
        values["CodeText"] = value;
    }

    public void SetCostCenterName(object value)
    {
        values["CostCenterName"] = value;
    }

    public void SetCustomer(string value)
    {
        values["Customer"] = value;
    }

    public void SetCustomerName(object value)
    {
        values["CustomerName"] = value;
    }

    public void SetDate(object value)
    {
        values["Date"] = value;
    }

    public void SetDepartmentName(object value)
    {
        values["DepartmentName"] = value;
    }

    public void SetDepositAmount(object value)
    {
        values["DepositAmount"] = value;
    }

    public void SetDescription(string value)
    {
        values["Description"] = value;
    }

    public void SetDiscountTotal(object value)
    {
        values["DiscountTotal"] = value;
    }

    public void SetDocumentDate(object value)
    {
        values["DocumentDate"] = value;
    }

    public void SetDocumentType(object value)
    {
        values["DocumentType"] = value;
    }

    public void SetDueDate(object value)
    {
        values["DueDate"] = value;
    }

    public void SetExtraCode1(object value)
    {
        values["ExtraCode1"] = value;
    }

    public void SetExtraCode2(object value)
    {
        values["ExtraCode2"] = value;
    }

    public void SetExtraCode3(object value)
    {
        values["ExtraCode3"] = value;
    }

    public void SetExtraCode4(object value)
    {
        values["ExtraCode4"] = value;
    }

    public void SetExtraValue1(object value)
    {
        values["ExtraValue1"] = value;
    }

    public void SetExtraValue2(object value)
    {
        values["ExtraValue2"] = value;
    }

    public void SetExtraValue3(object value)
    {
        values["ExtraValue3"] = value;
    }

    public void SetLotDescription(object value)
    {
        values["LotDescription"] = value;
    }

    public void SetLotNumber(object value)
    {
        values["LotNumber"] = value;
    }

    public void SetLotReference(object value)
    {
        values["LotReference"] = value;
    }

    public void SetModule(object value)
    {
        values["Module"] = value;
    }

    public void SetNote1(object value)
    {
        values["Note1"] = value;
    }

    public void SetNote2(object value)
    {
        values["Note2"] = value;
    }

    public void SetNote3(object value)
    {
        values["Note3"] = value;
    }

    public void SetNote4(object value)
    {
        values["Note4"] = value;
    }

    public void SetOtherPayment(object value)
    {
        values["OtherPayment"] = value;
    }


    public void SetPeriodCode(object value)
    {
        values["PeriodCode"] = value;
    }

    public void SetProjectName(object value)
    {
        values["ProjectName"] = value;
    }

    public void SetRatePeriod(object value)
    {
        values["RatePeriod"] = value;
    }

    public void SetReference(string value)
    {
        values["Reference"] = value;
    }

    public void SetSecondaryCode(string value)
    {
        values["SecondaryCode"] = value;
    }

    public void SetSourceCode(object value)
    {
        values["SourceCode"] = value;
    }

    public void SetSubjectCode(object value)
    {
        values["SubjectCode"] = value;
    }

    public void SetTaxCode(object value)
    {
        values["TaxCode"] = value;
    }

    public void SetTotal(decimal value)
    {
        values["Total"] = value;
    }

    public void SetValueDate(object value)
    {
        values["ValueDate"] = value;
    }

    public void SetVendorName(object value)
    {
        values["VendorName"] = value;
    }

    public void SetVoucherAmount(object value)
    {
        values["VoucherAmount"] = value;
    }

    public ValueConverter.EditMode EntryMode { get; set; }

    public string wnr
    {
        get { return ValueConverter.ToText(Get("wnr")); }
        set { values["wnr"] = value; }
    }

    public void wpo(object value)
    {
        values["wpo"] = value;
    }

    public void wpo(DateTime value)
    {
        values["wpo(DateTime)"] = value;
    }

    public string wpp()
    {
        return ValueConverter.ToText(Get("wpp"));
    }

    public void wpp(object value)
    {
        values["wpp"] = value;
    }

    public void wpp(decimal value)
    {
        values["wpp(decimal)"] = value;
    }

    public void wpp(DateTime value)
    {
        values["wpp(DateTime)"] = value;
    }

    public string wpq()
    {
        return ValueConverter.ToText(Get("wpq"));
    }

    public void wpq(object value)
    {
        values["wpq"] = value;
    }

    public void wpq(decimal value)
    {
        values["wpq(decimal)"] = value;
    }

    public void wpr(object value)
    {
        values["wpr"] = value;
    }

    public void wpr(decimal value)
    {
        values["wpr(decimal)"] = value;
    }

    public void wps(object value)
    {
        values["wps"] = value;
    }

    public void wps(decimal value)
    {
        values["wps(decimal)"] = value;
    }

    public string wpt()
    {
        return ValueConverter.ToText(Get("wpt"));
    }

    public void wpt(object value)
    {
        values["wpt"] = value;
    }

    public void wpt(decimal value)
    {
        values["wpt(decimal)"] = value;
    }

    public string wpu()
    {
        return ValueConverter.ToText(Get("wpu"));
    }

    public void wpu(object value)
    {
        values["wpu"] = value;
    }

    public void wpu(decimal value)
    {
        values["wpu(decimal)"] = value;
    }

    public string wpv()
    {
        return ValueConverter.ToText(Get("wpv"));
    }

    public void wpv(object value)
    {
        values["wpv"] = value;
    }

    public void wpv(decimal value)
    {
        values["wpv(decimal)"] = value;
    }

    public string wpw()
    {
        return ValueConverter.ToText(Get("wpw"));
    }

    public void wpw(object value)
    {
        values["wpw"] = value;
    }

    public void wpw(decimal value)
    {
        values["wpw(decimal)"] = value;
    }

    public string wpx()
    {
        return ValueConverter.ToText(Get("wpx"));
    }

    public void wpx(string value)
    {
        values["wpx"] = value;
    }

    public void wpy(string value)
    {
        values["wpy"] = value;
    }

    public string wpz()
    {
        return ValueConverter.ToText(Get("wpz"));
    }

    public void wpz(object value)
    {
        values["wpz"] = value;
    }

    public string wqa()
    {
        return ValueConverter.ToText(Get("wqa"));
    }

    public void wqa(object value)
    {
        values["wqa"] = value;
    }

    public string wqb()
    {
        return ValueConverter.ToText(Get("wqb"));
    }

    public void wqb(object value)
    {
        values["wqb"] = value;
    }

    public string wqc()
    {
        return ValueConverter.ToText(Get("wqc"));
    }

    public void wqc(object value)
    {
        values["wqc"] = value;
    }

    public string wqd()
    {
        return ValueConverter.ToText(Get("wqd"));
    }

    public void wqd(object value)
    {
        values["wqd"] = value;
    }

    public string wqe()
    {
        return ValueConverter.ToText(Get("wqe"));
    }

    public void wqe(object value)
    {
        values["wqe"] = value;
    }

    public string wqf()
    {
        return ValueConverter.ToText(Get("wqf"));
    }

    public void wqf(object value)
    {
        values["wqf"] = value;
    }

    public string wqg()
    {
        return ValueConverter.ToText(Get("wqg"));
    }

    public void wqg(object value)
    {
        values["wqg"] = value;
    }
}
