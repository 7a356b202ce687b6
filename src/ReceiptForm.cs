/*
 * Shows one parking transaction for the current device, takes its payment and prints a receipt. On
 * load it looks up the open sequence number for the device, reference and user. It fills read-only
 * amount fields from the parking record and a charge query, then computes the balance. The Payment
 * button saves the amounts and out date, reads printer settings and on-screen values into shared
 * fields, and builds a fixed-width receipt in `banner`, which is also shown in the preview box.
 * PrintTicket then sends either a report job or the banner text to a file, and GetExportStatus
 * returns 1 once that has finished.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;

/// <summary>
/// Most methods pass data through the fields below rather than through parameters.
/// psNempelParameter and psParkingValue must run before any Print_ layout method. A layout must
/// have built `banner` before PrintTicket takes its non-report branch.
/// </summary>
public sealed class ReceiptForm : DevExpress.XtraEditors.XtraForm
{
    #region VARIABLE CLASS

    /// <summary>
    /// Every query below uses the same call order: the command name, then parameter name and value
    /// pairs, then the "USPGD" call that hands back a DataTable through `ref`.
    /// </summary>
    QueryRunner myPDB;
    UserSettings myGz = new UserSettings();
    /// <summary>
    /// Loaded in the constructor; psNempelParameter reads parking_type, iVertical and SInlinePrint
    /// from it.
    /// </summary>
    UserSettings2 rptControl = new UserSettings2();
    PermissionChecker permission = new PermissionChecker();

    PermissionChecker cInfo;
    AppDataService cAppSet;
    PriceCalculator3 printFB;
    DataSet ds = new DataSet("HD");

    #endregion

    #region VARIABLE

    /// <summary>
    /// Printer kind. Only "TSC", "EPSON" and "C20" pick a layout and a width; any other value
    /// leaves iWidth and banner as they were.
    /// </summary>
    string myInlinePOS = String.Empty;
    /// <summary>
    /// Count of extra full-width lines added after the print date; zero or less adds none.
    /// </summary>
    int sPrinVMargin;
    /// <summary>
    /// Receipt width in characters: 40 for TSC, 30 for EPSON, 48 for C20. It stays 0 until
    /// psNempelParameter matches one of these.
    /// </summary>
    int iWidth;
    string globalType = string.Empty;
    /// <summary>
    /// These three hold the device id, user id and reference id copied from the text boxes by
    /// psParkingValue. They are printed under the labels No.Transaction, Car Type and Cashier, in
    /// that order.
    /// </summary>
    string globalCustPhone = string.Empty;
    string globalSales = string.Empty;
    string globalRefId = string.Empty;
    /// <summary>
    /// Filled by three separate queries and read together by position, so index i in each array
    /// refers to the same detail row.
    /// </summary>
    string[] arrayItemUom;
    decimal[] arrayItemTotal;
    string[] arrayItemName;
    DateTime gInDate = DateTime.Now;
    DateTime gOutDate = DateTime.Now;
    /// <summary>
    /// gDiscount receives the balance from txtCharge and is printed on the Total line, while gPaid
    /// is printed on the Disc line.
    /// </summary>
    decimal gTotal;
    decimal gPaid;
    decimal gDiscount;
    decimal gCharges;
    /// <summary>
    /// 0 until a payment has printed, then 1; read by GetExportStatus.
    /// </summary>
    int iRetval;
    /// <summary>
    /// The receipt built last; it is null until a Print_ method runs. Form_Closed and
    /// ExecQue_In_PrinterComp both read it.
    /// </summary>
    LinePrinter banner;
    /// <summary>
    /// Passed as the first argument to FileWriter.Write when the receipt text is sent out.
    /// </summary>
    string parkingType = string.Empty;

    #endregion

    #region CONTROLS

    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.TextEdit txtDevId;
    private DevExpress.XtraEditors.LabelControl lblDevId;
    private DevExpress.XtraEditors.LabelControl lblInDate;
    private DevExpress.XtraEditors.LabelControl lblUserId;
    private DevExpress.XtraEditors.LabelControl lblRefId;
    private DevExpress.XtraEditors.TextEdit txtRefId;
    private DevExpress.XtraEditors.LabelControl lblGTotal;
    private DevExpress.XtraEditors.LabelControl lblCharge;
    private DevExpress.XtraEditors.LabelControl lblPaid;
    private DevExpress.XtraEditors.SimpleButton btnInquiry;
    private DevExpress.XtraEditors.SimpleButton btnCancel;
    private DevExpress.XtraEditors.TextEdit txtUserId;
    private DevExpress.XtraEditors.LabelControl lblGCharge;
    private DevExpress.XtraEditors.SimpleButton btnChargeLocal;
    private DevExpress.XtraEditors.TextEdit txtGTotal;
    private DevExpress.XtraEditors.TextEdit txtGCharge;
    private DevExpress.XtraEditors.TextEdit txtPaid;
    private DevExpress.XtraEditors.TextEdit txtCharge;
    private DevExpress.XtraEditors.SimpleButton btnCharge;
    private System.Windows.Forms.RichTextBox richTextBox1;
    private DevExpress.XtraEditors.SimpleButton btnPayment;
    private DevExpress.XtraEditors.SimpleButton btnPrintC;
    private DevExpress.XtraEditors.SimpleButton btnClose;
    private DevExpress.XtraEditors.TextEdit txtSeqNo;
    private DevExpress.XtraEditors.DateEdit dtInDateTime;
    private DevExpress.XtraEditors.SimpleButton btnPrintAdvanced;

    #endregion

    #region :::: KIOSK ::::

    /// <summary>
    /// InitializeComponent runs first so that the controls exist. The services share
    /// ConfigValues.Session, and both settings objects are loaded here so the printer values are
    /// ready before any print.
    /// </summary>
    public ReceiptForm()
    {
        InitializeComponent();

        cInfo = new PermissionChecker();
        cAppSet = new AppDataService(ConfigValues.Session);
        myPDB = new QueryRunner(ConfigValues.Session);
        myGz.Load();
        rptControl.Load();
        printFB = new PriceCalculator3(ConfigValues.Session);

        // With KeyPreview on, Form_KeyDown sees F2 even when an editor has focus.
        this.KeyPreview = true; //Untuk Global.
    }

    void ReceiptForm_Load(object sender, EventArgs e)
    {
        // All loading goes through Form_Data_Kasir so that the first load and a later refresh
        // follow one path.
        Form_Data_Kasir();
    }

    /// <summary>
    /// Finds the record for this device, reference and user, then fills the amount fields. Balance
    /// example: total 10,000 plus charges 2,000 minus paid 1,500 gives 10,500.
    /// </summary>
    void ReceiptForm_Load_Query()
    {
        // An empty result means there is no open record, which selects the reset branch.
        string lSeq = cAppSet.GetFirstValueBy(PermissionChecker.DeviceId, ValueConverter.GetRefId(), AppSettings.UserId);
        if (!lSeq.Equals(string.Empty))
        {
            decimal gtotal, gcharges; decimal gpaid;
            DateTime gindate;
            getParkingData(lSeq, out gtotal, out gindate, out gpaid);
            // The charge query receives the in date together with the current time, so reloading
            // later can return a different charge.
            gcharges = poGCharger(gindate);
            decimal gbalance = poGBalance(gtotal, gcharges, gpaid);
            txtSeqNo.EditValue = lSeq;
            txtGTotal.EditValue = gtotal;
            dtInDateTime.DateTime = gindate;
            txtGCharge.EditValue = gcharges;
            txtPaid.EditValue = gpaid;
            txtCharge.EditValue = gbalance;

            // The item arrays are set only when a record exists; in the empty branch they keep
            // whatever they held before.
            arrayItemTotal = poAdItemTotal(lSeq);
            arrayItemUom = poAdItemUom(lSeq);
            arrayItemName = poAdItemName(lSeq);
        }
        else
        {
            txtSeqNo.EditValue = string.Empty;
            txtGTotal.EditValue = 0M;
            dtInDateTime.DateTime = DateTime.Now;
            txtGCharge.EditValue = 0M;
            txtPaid.EditValue = 0M;
            txtCharge.EditValue = 0M;
        }
    }

    void Form_Data_Kasir()
    {
        // Also called after the inquiry dialog returns 1, so identity fields and amounts are
        // rebuilt from scratch each time.
        txtRefId.EditValue = ValueConverter.GetRefId();
        txtDevId.EditValue = PermissionChecker.DeviceId;
        txtUserId.EditValue = AppSettings.UserId;

        // These fields are disabled; a black fore colour keeps them readable instead of greyed.
        txtRefId.Properties.AppearanceDisabled.ForeColor = Color.Black;
        txtDevId.Properties.AppearanceDisabled.ForeColor = Color.Black;
        txtUserId.Properties.AppearanceDisabled.ForeColor = Color.Black;
        dtInDateTime.Properties.AppearanceDisabled.ForeColor = Color.Black;

        ValueConverter.FormatNumeric(txtGTotal, true);
        ValueConverter.FormatNumeric(txtGCharge, true);
        ValueConverter.FormatNumeric(txtPaid, true);
        ValueConverter.FormatNumeric(txtCharge, true);
        // This button is also hidden in the designer and its handler is empty.
        btnChargeLocal.Enabled = false;

        ReceiptForm_Load_Query();
    }

    /// <summary>
    /// Asks the charge query for the amount due between the in date and now.
    /// </summary>
    decimal poGCharger(DateTime inDate)
    {
        DataTable dt = null;
        // The first Run names the command; the next five pass the in date, current time, device
        // id, user id and reference id.
        myPDB.Run(StringTable.Get(1115612320));
        myPDB.Run(StringTable.Get(1114956644), inDate);
        myPDB.Run(StringTable.Get(1115030510), DateTime.Now);
        myPDB.Run(StringTable.Get(1115244383), PermissionChecker.DeviceId);
        myPDB.Run(StringTable.Get(1115244366), AppSettings.UserId);
        myPDB.Run(StringTable.Get(1115298206), ValueConverter.GetRefId());
        myPDB.Run("USPGD", ref dt, true);
        decimal charge = 0;

        if (dt != null)
        {
            // Each row overwrites `charge`, so the last row's value is returned. A null or empty
            // table yields 0.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                charge = ValueConverter.ToDecimal(dt.Rows[i][StringTable.Get(1115611715)]);
            }
        }
        dt = null;
        return charge;
    }

    decimal poGBalance(decimal gt, decimal op, decimal pad)
    {
        // Balance is total plus charges minus paid, e.g. 8,000 + 1,000 - 3,000 = 6,000.
        decimal gbalance = gt + op - pad;
        return gbalance;
    }

    /// <summary>
    /// Reads total, in date and paid amount for one sequence number through out parameters.
    /// </summary>
    void getParkingData(string lSeq, out decimal gtotal, out DateTime gindate, out decimal gpaid)
    {
        DataTable dt = null;
        // These defaults are returned when no row is read; `new DateTime()` is 0001-01-01 00:00.
        gtotal = 0;
        gpaid = 0;
        gindate = new DateTime();
        myPDB.Run("usp_CarPark_Select_By_Seq");
        myPDB.Run("p_seq", lSeq);
        // Rows are read only when this call returns zero or less.
        if (myPDB.Run("USPGD", ref dt, true) <= 0)
        {
            // The `break` keeps only the first row. Its disc_amt value becomes the paid amount.
            foreach (DataRow dr in dt.Rows)
            {
                gtotal = ValueConverter.ToDecimal(dr["g_total"]);
                gindate = ValueConverter.ToDateTime(dr["in_date"]);
                gpaid = ValueConverter.ToDecimal(dr["disc_amt"]);
                break;
            }
        }
    }

    void btnClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Writes the on-screen charges, paid amount and balance, plus the current time as out date, to
    /// the record matching txtSeqNo. It is called by both payment and cancel.
    /// </summary>
    public void SaveRecord()
    {
        string errMsg = string.Empty;
        // Reads the values straight from the editors, so what is saved is what the form currently
        // shows.
        decimal gcharges = Convert.ToDecimal(txtGCharge.EditValue);
        decimal gpaid = Convert.ToDecimal(txtPaid.EditValue);
        decimal gbalance = Convert.ToDecimal(txtCharge.EditValue);
        DateTime goutdate = DateTime.Now;
        // An empty sequence number is passed on unchanged when no record was loaded.
        string lSeq = txtSeqNo.EditValue.ToString();

        RecordWriter3 writer = new RecordWriter3();
        writer.Apply(RecordWriter3.BatchAction.Update, StringTable.Get(1115240559));
        writer.SetValue(StringTable.Get(1115241460), gcharges);
        writer.SetValue("disc_amt", gpaid);
        writer.SetValue(StringTable.Get(1115241349), gbalance);
        writer.SetValue(StringTable.Get(1115241222), goutdate);
        // This column key is set to false here and is also passed with `true` in the second Apply
        // below.
        writer.SetValue(StringTable.Get(1115240574), false);
        // Ties the update to the current sequence number.
        writer.Apply(StringTable.Get(1114684745), StringTable.Get(1114673589), lSeq, StringTable.Get(1115342971));
        writer.Apply(StringTable.Get(1115240574), StringTable.Get(1114673589), true, string.Empty);
        writer.Build();

        // A return of 0 from Apply counts as success. Success writes an audit entry and stops; any
        // other result shows the error text.
        if (writer.Apply(out errMsg) == 0)
        {
            NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Update, string.Empty, StringTable.Get(1115611775), string.Empty, string.Empty,
                NoOpHelper.AuditSource.Pos, PermissionChecker.DeviceId, AppSettings.UserId, ValueConverter.GetRefId(),
                AppSettings.BranchCode, DateTime.Now, AppInfo.AppName, Application.ProductVersion);
            return;
        }
        ErrorReporter.Report(string.Format(StringTable.Get(1115611668), new object[0]), errMsg);
    }

    /// <summary>
    /// Same update as SaveRecord but with no out date and no flag change, and with no audit entry.
    /// Only failures are reported.
    /// </summary>
    public void ValidateEntries()
    {
        string errMsg = string.Empty;
        decimal gcharges = Convert.ToDecimal(txtGCharge.EditValue);
        decimal gpaid = Convert.ToDecimal(txtPaid.EditValue);
        decimal gbalance = Convert.ToDecimal(txtCharge.EditValue);
        string lSeq = txtSeqNo.EditValue.ToString();

        RecordWriter3 writer = new RecordWriter3();
        writer.Apply(RecordWriter3.BatchAction.Update, StringTable.Get(1115240559));
        writer.SetValue(StringTable.Get(1115241460), gcharges);
        writer.SetValue("disc_amt", gpaid);
        writer.SetValue(StringTable.Get(1115241349), gbalance);
        writer.Apply(StringTable.Get(1114684745), StringTable.Get(1114673589), lSeq, StringTable.Get(1115342971));
        writer.Apply(StringTable.Get(1115240574), StringTable.Get(1114673589), true, string.Empty);
        writer.Build();

        if (writer.Apply(out errMsg) != 0)
        {
            ErrorReporter.Report(string.Format(StringTable.Get(1115611710), new object[0]), errMsg);
        }
    }

    /// <summary>
    /// After the Yes/No check, the form is disposed and closed before the remaining steps run.
    /// </summary>
    void btnCancel_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show("Cancel Transaksi " + PermissionChecker.DeviceId + "?", AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            return;

        this.Dispose();
        this.Close();

        // When the server is off nothing is saved; a warning is shown and the index window is
        // opened instead.
        if (ValueConverter.IsServerOff())
        {
            MessageBox.Show(StringTable.Get(1115611942), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // Collects the names of all open forms so that a "prkIndex" window is opened only if
            // none exists yet.
            ArrayList formList = new ArrayList();
            for (int f = 0; f < Application.OpenForms.Count; f++)
            {
                Form f1 = Application.OpenForms[f];
                formList.Add(f1.Name);
            }
            if (!formList.Contains("prkIndex"))
            {
                ChildForm frPOS = new ChildForm("Indoor System")
                { Name = "prkIndex", MdiParent = ActionPanel.GetInstance() }; frPOS.Show();
            }
        }
        else
        {
            // When online, the cancel path also stores the current amounts and out date through
            // SaveRecord, then refreshes panel 6.
            SaveRecord();
            ActionPanel updFrm = ActionPanel.GetInstance();
            if (updFrm != null)
                updFrm.UpdatePanel(6);
            updFrm = null;
        }
    }

    /// <summary>
    /// Passes the current sequence number and amounts to AdjustmentDialog. The form reloads
    /// everything only when the dialog reports result 1.
    /// </summary>
    void btnInquiry_Click(object sender, EventArgs e)
    {
        decimal gtotal = Convert.ToDecimal(txtGTotal.EditValue);
        decimal gcharges = Convert.ToDecimal(txtGCharge.EditValue);
        decimal gpaid = Convert.ToDecimal(txtPaid.EditValue);
        decimal gbalance = Convert.ToDecimal(txtCharge.EditValue);
        AdjustmentDialog xdialog = new AdjustmentDialog(txtSeqNo.EditValue.ToString(), gtotal, gcharges, gpaid);
        xdialog.ShowDialog();

        if (xdialog.GetResult() == 1)
            this.Form_Data_Kasir();
    }

    void btnCharge_Click(object sender, EventArgs e)
    {
        // Saves the current amounts first, then opens the record list.
        ValidateEntries();
        RecordListForm xdialog = new RecordListForm();
        xdialog.ShowDialog();
    }

    void btnChargeLocal_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Its result is passed as the host name to ReportPrintJob in PrintTicket.
    /// </summary>
    string poInlineCPrint()
    {
        return StringTable.Get(1114860415);
    }

    /// <summary>
    /// Returns one disc_amt value per detail row of the sequence number, in query order.
    /// </summary>
    decimal[] poAdItemTotal(string lSeq)
    {
        DataTable dt = null;
        myPDB.Run("usp_CarPark_Detail_Item_Select");
        myPDB.Run(StringTable.Get(1114744429), lSeq);
        myPDB.Run("USPGD", ref dt, true);
        // The array length follows the row count, so a record with no detail rows gives an empty
        // array and no item lines.
        decimal[] array = new decimal[dt.Rows.Count];

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                array[i] = ValueConverter.ToDecimal(dt.Rows[i]["disc_amt"]);
            }
        }
        dt = null;
        return array;
    }

    /// <summary>
    /// Same query pattern, returning item_uom per row; it is printed on the Qty line.
    /// </summary>
    string[] poAdItemUom(string lSeq)
    {
        DataTable dt = null;
        myPDB.Run(StringTable.Get(1115240907));
        myPDB.Run(StringTable.Get(1114744429), lSeq);
        myPDB.Run("USPGD", ref dt, true);
        string[] array = new string[dt.Rows.Count];

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                array[i] = ValueConverter.ToText(dt.Rows[i]["item_uom"]);
            }
        }
        dt = null;
        return array;
    }

    /// <summary>
    /// Same query pattern, returning item_name per row; long names are wrapped by the Print_
    /// methods.
    /// </summary>
    string[] poAdItemName(string lSeq)
    {
        DataTable dt = null;
        myPDB.Run(StringTable.Get(1115240865));
        myPDB.Run(StringTable.Get(1114744429), lSeq);
        myPDB.Run("USPGD", ref dt, true);
        string[] array = new string[dt.Rows.Count];

        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                array[i] = ValueConverter.ToText(dt.Rows[i]["item_name"]);
            }
        }
        dt = null;
        return array;
    }

    void psNempelParameter()
    {
        // Loads the printer settings into the shared fields and picks the line width.
        parkingType = rptControl.GetValue("parking_type");
        sPrinVMargin = Convert.ToInt32(rptControl.GetValue("iVertical"));
        myInlinePOS = rptControl.GetValue("SInlinePrint");
        globalType = AppSettings.PrinterType;
        // Each width here must equal the column totals hard-coded in the matching layout: TSC with
        // Print_AdItem, EPSON with Print_NAron, C20 with Print_FB.
        if (myInlinePOS.Equals("TSC"))
        {
            iWidth = 40;
        }
        else
        {
            if (myInlinePOS.Equals("EPSON"))
            {
                iWidth = 30;
            }
            else
            {
                if (myInlinePOS.Equals("C20"))
                {
                    iWidth = 48;
                }
            }
        }
    }

    /// <summary>
    /// Copies what is on screen into the print fields, so the receipt matches the form rather than
    /// fresh database values.
    /// </summary>
    void psParkingValue()
    {
        gTotal = Convert.ToDecimal(txtGTotal.EditValue);
        gCharges = Convert.ToDecimal(txtGCharge.EditValue);
        gPaid = Convert.ToDecimal(txtPaid.EditValue);
        gDiscount = Convert.ToDecimal(txtCharge.EditValue);
        gInDate = dtInDateTime.DateTime;
        gOutDate = DateTime.Now;

        globalCustPhone = txtDevId.EditValue.ToString();
        globalSales = txtUserId.EditValue.ToString();
        globalRefId = txtRefId.EditValue.ToString();

        string seqNo = txtSeqNo.EditValue.ToString();

        // The item arrays are fetched again here, so printing does not depend on what the load
        // step left in them.
        arrayItemTotal = poAdItemTotal(seqNo);
        arrayItemUom = poAdItemUom(seqNo);
        arrayItemName = poAdItemName(seqNo);
    }

    /// <summary>
    /// 40-column layout used for TSC. It builds the receipt in `banner` and mirrors it into
    /// richTextBox1.
    /// </summary>
    void Print_AdItem()
    {
        string strBanner = string.Empty;
        int i;
        int iWidthBanner = iWidth;
        // A new LinePrinter is made for each print, so lines from an earlier receipt are dropped.
        banner = new LinePrinter(iWidthBanner);
        banner.Line();
        richTextBox1.Clear();
        strBanner = banner.AlignLeft("---", iWidthBanner);

        banner.Line(iWidthBanner, LinePrinter.LineFlags.None, 0);
        banner.Line(strBanner, 0);
        banner.Line(iWidthBanner, LinePrinter.LineFlags.None, 0);
        // Label 13 plus value 27 makes the 40-column width; the date lines below use 14 plus 26.
        strBanner = banner.AlignLeft("No.Transaction", 13) + banner.AlignRight(globalCustPhone, 27);

        banner.Line(strBanner, 0);
        strBanner = banner.AlignLeft("Car Type", 13) + banner.AlignRight(globalSales, 27);
        banner.Line(strBanner, 0);
        strBanner = banner.AlignLeft("Cashier", 13) + banner.AlignRight(globalRefId, 27);
        banner.Line(strBanner, 0);

        strBanner = banner.AlignLeft("Parking Charge", 13) + banner.AlignRight(gTotal.ToString("#,0.00"), 27);
        banner.Line(strBanner, 0);
        strBanner = banner.AlignLeft("City Tax", 13) + banner.AlignRight(gCharges.ToString("#,0.00"), 27);
        banner.Line(strBanner, 0);
        strBanner = banner.AlignLeft("Disc", 13) + banner.AlignRight(gPaid.ToString("#,0.00"), 27);
        banner.Line(strBanner, 0);
        strBanner = banner.AlignLeft("Total", 13) + banner.AlignRight(gDiscount.ToString("#,0.00"), 27);
        banner.Line(strBanner, 0);

        strBanner = banner.AlignLeft("In Date", 14) + banner.AlignRight(gInDate.ToString(), 26);
        banner.Line(strBanner, 0);
        strBanner = banner.AlignLeft("Out Date", 14) + banner.AlignRight(gOutDate.ToString(), 26);
        banner.Line(strBanner, 0);

        banner.Line(iWidthBanner, LinePrinter.LineFlags.None, 0);
        strBanner = banner.AlignLeft(StringTable.Get(1115243710), 17) + banner.AlignLeft(string.Empty, 40);
        banner.Line(strBanner, 0);
        banner.Line(iWidthBanner, LinePrinter.LineFlags.None, 0);
        // arrayItemTotal's length bounds the loop, and arrayItemUom and arrayItemName are read at
        // the same index.
        for (i = 0; i < arrayItemTotal.Length; i++)
        {
            strBanner = banner.AlignLeft("Item", 18) + banner.AlignRight(arrayItemTotal[i].ToString("#,0.00"), 22);
            banner.Line(strBanner, 0);
            strBanner = banner.AlignLeft("Qty", 18) + banner.AlignRight(arrayItemUom[i], 22);
            banner.Line(strBanner, 0);
            strBanner = banner.AlignLeft("Charge", 18);
            banner.Line(strBanner, 0);
            // Names are wrapped in 36-character chunks after a 4-space indent, giving 40 columns.
            int length = 0; int leftTotal = 36;
            if (arrayItemName[i].Length > leftTotal)
            {
                // Example: an 80-character name gives loop = 2 and remainder = 8. Chunks 0-35 and
                // 36-71 are printed, then the last 8 characters.
                int loop = arrayItemName[i].Length / leftTotal;
                int remainder = arrayItemName[i].Length - (leftTotal * loop);

                for (int x = 0; x < loop; x++)
                {
                    strBanner = banner.AlignLeft("    ", 4) +
                        banner.AlignLeft(arrayItemName[i].Substring(length, leftTotal), leftTotal);
                    banner.Line(strBanner, 0);
                    length = length + leftTotal;
                }
                // A length that is an exact multiple of 36, such as 72, leaves remainder 0 and no
                // extra line.
                if (remainder != 0)
                {
                    strBanner = banner.AlignLeft("    ", 4) +
                        banner.AlignLeft(arrayItemName[i].Substring(length), leftTotal);
                    banner.Line(strBanner, 0);
                }
            }
            else
            {
                // Names of 36 characters or fewer fit on one line.
                strBanner = banner.AlignLeft("    ", 4) + banner.AlignLeft(arrayItemName[i], 36);
                banner.Line(strBanner, 0);
            }
            strBanner = banner.AlignLeft(" ", 40);
            banner.Line(strBanner, 0);
        }

        strBanner = banner.AlignLeft("Print Date", 13) +
            banner.AlignLeft(DateTime.Now.ToString("yyyy-MM-dd HH:mm"), 35);
        banner.Line(strBanner, 0);

        // Adds sPrinVMargin full-width lines after the print date.
        for (i = 1; i <= sPrinVMargin; i++)
        {
            strBanner = banner.Line(iWidthBanner);
            banner.Line(strBanner, 0);
        }

        // The preview shows exactly the lines that ExecQue_In_PrinterComp later sends out.
        foreach (string s in banner.GetLines())
        {
            string ss = s + "\r\n";
            richTextBox1.AppendText(ss);
        }
    }

    /// <summary>
    /// 48-column layout used for C20: label 13 plus value 35, dates 14 plus 34, and the item value
    /// column 18 plus 30.
    /// </summary>
    void Print_FB()
    {
        string strBanner = string.Empty;
        int i;
        int iWidthBanner = iWidth;
        banner = new LinePrinter(iWidthBanner);
        banner.Line();
        richTextBox1.Clear();
        strBanner = banner.AlignLeft("---", iWidthBanner);

        banner.Line(iWidthBanner, LinePrinter.LineFlags.None, 0);
        banner.Line(strBanner, 0);
        banner.Line(iWidthBanner, LinePrinter.LineFlags.None, 0);
        strBanner = banner.AlignLeft("No.Transaction", 13) + banner.AlignRight(globalCustPhone, 35);

        banner.Line(strBanner, 0);
        strBanner = banner.AlignLeft("Car Type", 13) + banner.AlignRight(globalSales, 35);
        banner.Line(strBanner, 0);
        strBanner = banner.AlignLeft("Cashier", 13) + banner.AlignRight(globalRefId, 35);
        banner.Line(strBanner, 0);

        strBanner = banner.AlignLeft("Parking Charge", 13) + banner.AlignRight(gTotal.ToString("#,0.00"), 35);
        banner.Line(strBanner, 0);
        strBanner = banner.AlignLeft("City Tax", 13) + banner.AlignRight(gCharges.ToString("#,0.00"), 35);
        banner.Line(strBanner, 0);
        strBanner = banner.AlignLeft("Disc", 13) + banner.AlignRight(gPaid.ToString("#,0.00"), 35);
        banner.Line(strBanner, 0);
        strBanner = banner.AlignLeft("Total", 13) + banner.AlignRight(gDiscount.ToString("#,0.00"), 35);
        banner.Line(strBanner, 0);

        strBanner = banner.AlignLeft("In Date", 14) + banner.AlignRight(gInDate.ToString(), 34);
        banner.Line(strBanner, 0);
        strBanner = banner.AlignLeft("Out Date", 14) + banner.AlignRight(gOutDate.ToString(), 34);
        banner.Line(strBanner, 0);

        banner.Line(iWidthBanner, LinePrinter.LineFlags.None, 0);
        strBanner = banner.AlignLeft(StringTable.Get(1115243710), 18) + banner.AlignLeft(string.Empty, 40);
        banner.Line(strBanner, 0);
        banner.Line(iWidthBanner, LinePrinter.LineFlags.None, 0);
        for (i = 0; i < arrayItemTotal.Length; i++)
        {
            strBanner = banner.AlignLeft("Item", 18) + banner.AlignRight(arrayItemTotal[i].ToString("#,0.00"), 30);
            banner.Line(strBanner, 0);
            strBanner = banner.AlignLeft("Qty", 18) + banner.AlignRight(arrayItemUom[i], 30);
            banner.Line(strBanner, 0);
            strBanner = banner.AlignLeft("Charge", 18);
            banner.Line(strBanner, 0);
            // Chunks are 44 characters after a 4-space indent. Example: a 100-character name gives
            // loop 2 and remainder 12, so three lines.
            int length = 0; int leftTotal = 44;
            if (arrayItemName[i].Length > leftTotal)
            {
                int loop = arrayItemName[i].Length / leftTotal;
                int remainder = arrayItemName[i].Length - (leftTotal * loop);

                for (int x = 0; x < loop; x++)
                {
                    strBanner = banner.AlignLeft("    ", 4) +
                        banner.AlignLeft(arrayItemName[i].Substring(length, leftTotal), leftTotal);
                    banner.Line(strBanner, 0);
                    length = length + leftTotal;
                }
                if (remainder != 0)
                {
                    strBanner = banner.AlignLeft("    ", 4) +
                        banner.AlignLeft(arrayItemName[i].Substring(length), leftTotal);
                    banner.Line(strBanner, 0);
                }
            }
            else
            {
                strBanner = banner.AlignLeft("    ", 4) + banner.AlignLeft(arrayItemName[i], 44);
                banner.Line(strBanner, 0);
            }
            strBanner = banner.AlignLeft(" ", 48);
            banner.Line(strBanner, 0);
        }

        strBanner = banner.AlignLeft("Print Date", 13) +
            banner.AlignLeft(DateTime.Now.ToString("yyyy-MM-dd HH:mm"), 35);
        banner.Line(strBanner, 0);

        for (i = 1; i <= sPrinVMargin; i++)
        {
            strBanner = banner.Line(iWidthBanner);
            banner.Line(strBanner, 0);
        }

        foreach (string s in banner.GetLines())
        {
            string ss = s + "\r\n";
            richTextBox1.AppendText(ss);
        }
    }

    /// <summary>
    /// 30-column layout used for EPSON: label 13 plus value 17, dates 14 plus 16, and the item
    /// value column 18 plus 12.
    /// </summary>
    void Print_NAron()
    {
        string strBanner = string.Empty;
        int i;
        int iWidthBanner = iWidth;
        banner = new LinePrinter(iWidthBanner);
        banner.Line();
        richTextBox1.Clear();
        strBanner = banner.AlignLeft("---", iWidthBanner);

        banner.Line(iWidthBanner, LinePrinter.LineFlags.None, 0);
        banner.Line(strBanner, 0);
        banner.Line(iWidthBanner, LinePrinter.LineFlags.None, 0);
        strBanner = banner.AlignLeft("No.Transaction", 13) + banner.AlignRight(globalCustPhone, 17);

        banner.Line(strBanner, 0);
        strBanner = banner.AlignLeft("Car Type", 13) + banner.AlignRight(globalSales, 17);
        banner.Line(strBanner, 0);
        strBanner = banner.AlignLeft("Cashier", 13) + banner.AlignRight(globalRefId, 17);
        banner.Line(strBanner, 0);

        strBanner = banner.AlignLeft("Parking Charge", 13) + banner.AlignRight(gTotal.ToString("#,0.00"), 17);
        banner.Line(strBanner, 0);
        strBanner = banner.AlignLeft("City Tax", 13) + banner.AlignRight(gCharges.ToString("#,0.00"), 17);
        banner.Line(strBanner, 0);
        strBanner = banner.AlignLeft("Disc", 13) + banner.AlignRight(gPaid.ToString("#,0.00"), 17);
        banner.Line(strBanner, 0);
        strBanner = banner.AlignLeft("Total", 13) + banner.AlignRight(gDiscount.ToString("#,0.00"), 17);
        banner.Line(strBanner, 0);

        strBanner = banner.AlignLeft("In Date", 14) + banner.AlignRight(gInDate.ToString(), 16);
        banner.Line(strBanner, 0);
        strBanner = banner.AlignLeft("Out Date", 14) + banner.AlignRight(gOutDate.ToString(), 16);
        banner.Line(strBanner, 0);

        banner.Line(iWidthBanner, LinePrinter.LineFlags.None, 0);
        strBanner = banner.AlignLeft(StringTable.Get(1115243710), 17) + banner.AlignLeft(string.Empty, 32);
        banner.Line(strBanner, 0);
        banner.Line(iWidthBanner, LinePrinter.LineFlags.None, 0);
        for (i = 0; i < arrayItemTotal.Length; i++)
        {
            strBanner = banner.AlignLeft("Item", 18) + banner.AlignRight(arrayItemTotal[i].ToString("#,0.00"), 12);
            banner.Line(strBanner, 0);
            strBanner = banner.AlignLeft("Qty", 18) + banner.AlignRight(arrayItemUom[i], 12);
            banner.Line(strBanner, 0);
            strBanner = banner.AlignLeft("Charge", 18);
            banner.Line(strBanner, 0);
            // Chunks are 26 characters. Example: a 60-character name gives loop 2 and remainder 8,
            // so three lines.
            int length = 0; int leftTotal = 26;
            if (arrayItemName[i].Length > leftTotal)
            {
                int loop = arrayItemName[i].Length / leftTotal;
                int remainder = arrayItemName[i].Length - (leftTotal * loop);

                for (int x = 0; x < loop; x++)
                {
                    strBanner = banner.AlignLeft("    ", 4) +
                        banner.AlignLeft(arrayItemName[i].Substring(length, leftTotal), leftTotal);
                    banner.Line(strBanner, 0);
                    length = length + leftTotal;
                }
                if (remainder != 0)
                {
                    strBanner = banner.AlignLeft("    ", 4) +
                        banner.AlignLeft(arrayItemName[i].Substring(length), leftTotal);
                    banner.Line(strBanner, 0);
                }
            }
            else
            {
                strBanner = banner.AlignLeft("    ", 4) + banner.AlignLeft(arrayItemName[i], 26);
                banner.Line(strBanner, 0);
            }
            strBanner = banner.AlignLeft(" ", 30);
            banner.Line(strBanner, 0);
        }

        strBanner = banner.AlignLeft("Print Date", 13) +
            banner.AlignLeft(DateTime.Now.ToString("yyyy-MM-dd HH:mm"), 35);
        banner.Line(strBanner, 0);

        for (i = 1; i <= sPrinVMargin; i++)
        {
            strBanner = banner.Line(iWidthBanner);
            banner.Line(strBanner, 0);
        }

        foreach (string s in banner.GetLines())
        {
            string ss = s + "\r\n";
            richTextBox1.AppendText(ss);
        }
    }
    #endregion

    #region -----:: AREA POS ::------

    /// <summary>
    /// Wired to the Payment button's Click in InitializeComponent. It confirms, saves, prints, and
    /// closes the form.
    /// </summary>
    void Form_Closed(object sender, EventArgs e)
    {
        string lSeq = txtSeqNo.EditValue.ToString();
        if (MessageBox.Show("Confirm Payment @ " + PermissionChecker.DeviceId, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            return;

        // When offline, nothing is saved or printed; the warning is shown and the index window is
        // opened once.
        if (ValueConverter.IsOffline())
        {
            MessageBox.Show(StringTable.Get(1115611942), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            ArrayList formList = new ArrayList();
            for (int f = 0; f < Application.OpenForms.Count; f++)
            {
                Form f1 = Application.OpenForms[f];
                formList.Add(f1.Name);
            }
            if (!formList.Contains("prkIndex"))
            {
                ChildForm frPOS = new ChildForm("Indoor System")
                { Name = "prkIndex", MdiParent = ActionPanel.GetInstance() }; frPOS.Show();
            }
            return;
        }

        // Saving comes first. Then psNempelParameter sets iWidth and the printer kind before
        // psParkingValue and the layout use them.
        SaveRecord();
        psNempelParameter();
        psParkingValue();
        // An unmatched printer kind runs no layout, leaving banner as it was.
        if (myInlinePOS.Equals("C20"))
        {
            Print_FB();
        }
        else if (myInlinePOS.Equals("TSC"))
        {
            Print_AdItem();
        }
        else if (myInlinePOS.Equals("EPSON"))
        {
            Print_NAron();
        }
        MessageBox.Show("Print Successfull !", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);

        // banner is null when no layout has ever run on this form; an empty banner is treated the
        // same way.
        if (banner == null)
        {
            MessageBox.Show("Failed Print Receipt !", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        if (banner.LineCount() <= 0)
        {
            MessageBox.Show("Failed Print Receipt !", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // iRetval is set only after PrintTicket returns, so GetExportStatus reports 1 only after a
        // print attempt.
        PrintTicket();
        iRetval = 1;
        MessageBox.Show("Payment Sukses !", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);

        this.Dispose();
        this.Close();

        // Panel 6 of the shared ActionPanel is refreshed once the payment is done.
        ActionPanel updFrm = ActionPanel.GetInstance();
        if (updFrm != null)
            updFrm.UpdatePanel(6);
        updFrm = null;
    }

    /// <summary>
    /// Chooses between a report job built from the editor values and sending the text receipt held
    /// in banner.
    /// </summary>
    void PrintTicket()
    {
        if (AppSettings.PrintMode == StringTable.Get(1114853426))
        {
            decimal gtotal = Convert.ToDecimal(txtGTotal.EditValue);
            decimal gcharges = Convert.ToDecimal(txtGCharge.EditValue);
            decimal gpaid = Convert.ToDecimal(txtPaid.EditValue);
            decimal gbalance = Convert.ToDecimal(txtCharge.EditValue);

            DateTime gindate = dtInDateTime.DateTime;
            DateTime goutdate = DateTime.Now;

            string lSeq = txtSeqNo.EditValue.ToString();

            string gDevId = txtDevId.EditValue.ToString();

            string gOper = txtUserId.EditValue.ToString();

            string gUserId = txtRefId.EditValue.ToString();

            // The report branch does not use banner; it reads every value again from the editors.
            string hostName = poInlineCPrint();

            ReportPrintJob my = new ReportPrintJob();
            my.PrintReport(gDevId, gOper, gUserId, gtotal, gcharges, gpaid, gbalance, gindate.ToString(),
                goutdate.ToString(), hostName, lSeq);
        }
        else
        {
            ExecQue_In_PrinterComp();
        }
    }

    /// <summary>
    /// Joins the banner lines with CRLF and writes them in one call. A second write adds extra
    /// command text when the printer type ends with the configured suffix.
    /// </summary>
    void ExecQue_In_PrinterComp()
    {
        ArrayList arrList = banner.GetLines();
        string sval = string.Empty;
        foreach (string s in arrList)
        {
            sval = sval + s + "\r\n";
        }
        FileWriter.Write(parkingType, sval);
        if (globalType.EndsWith(StringTable.Get(1114855088)))
        {
            string tCommand = FooterProvider.dize_ac_p();
            FileWriter.Write(parkingType, tCommand);
        }
    }

    public int GetExportStatus()
    {
        // 1 after a completed payment print, otherwise 0.
        return iRetval;
    }

    /// <summary>
    /// Builds the preview only. It does not save, print, or set iRetval.
    /// </summary>
    private void btnPrintC_Click(object sender, EventArgs e)
    {
        psNempelParameter();
        psParkingValue();
        if (myInlinePOS.Equals("TSC"))
        {
            Print_AdItem();
        }
        else if (myInlinePOS.Equals("EPSON"))
        {
            Print_NAron();
        }
        else if (myInlinePOS.Equals("C20"))
        {
            Print_FB();
        }
    }

    private void txtSeqNo_EditValueChanged(object sender, EventArgs e)
    {
    }

    void item_print_advanced(object sender, EventArgs e)
    {
        // Stops silently when read access to the advanced print entry is denied.
        if (!permission.HasAccess(StringTable.Get(1115435209), PermissionChecker.AccessLevel.Read, true))
            return;

        FooterProvider.os_show(false);
    }

    private void Form_KeyDown(object sender, KeyEventArgs e)
    {
        // F2 runs the same action as btnPrintAdvanced, and Handled stops the key from going
        // further.
        if (e.KeyCode == Keys.F2)
        {
            item_print_advanced(sender, e);
            e.Handled = true;
        }
    }

    #endregion

    #region Designer

    protected override void Dispose(bool disposing)
    {
        // Releases the designer components before the base form cleans up.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer setup. All amount editors are disabled and masked as "#,0.00", and txtSeqNo is
    /// hidden. btnChargeLocal is hidden and shares its position with btnCharge. Payment's Click
    /// runs Form_Closed, and the form's Load and KeyDown events go to ReceiptForm_Load and
    /// Form_KeyDown.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiptForm));
        this.txtDevId = new DevExpress.XtraEditors.TextEdit();
        this.lblDevId = new DevExpress.XtraEditors.LabelControl();
        this.lblInDate = new DevExpress.XtraEditors.LabelControl();
        this.lblUserId = new DevExpress.XtraEditors.LabelControl();
        this.lblRefId = new DevExpress.XtraEditors.LabelControl();
        this.txtRefId = new DevExpress.XtraEditors.TextEdit();
        this.lblGTotal = new DevExpress.XtraEditors.LabelControl();
        this.lblCharge = new DevExpress.XtraEditors.LabelControl();
        this.lblPaid = new DevExpress.XtraEditors.LabelControl();
        this.btnInquiry = new DevExpress.XtraEditors.SimpleButton();
        this.txtUserId = new DevExpress.XtraEditors.TextEdit();
        this.lblGCharge = new DevExpress.XtraEditors.LabelControl();
        this.btnChargeLocal = new DevExpress.XtraEditors.SimpleButton();
        this.txtGTotal = new DevExpress.XtraEditors.TextEdit();
        this.txtGCharge = new DevExpress.XtraEditors.TextEdit();
        this.txtPaid = new DevExpress.XtraEditors.TextEdit();
        this.txtCharge = new DevExpress.XtraEditors.TextEdit();
        this.btnCharge = new DevExpress.XtraEditors.SimpleButton();
        this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
        this.richTextBox1 = new System.Windows.Forms.RichTextBox();
        this.btnClose = new DevExpress.XtraEditors.SimpleButton();
        this.btnPayment = new DevExpress.XtraEditors.SimpleButton();
        this.btnPrintC = new DevExpress.XtraEditors.SimpleButton();
        this.txtSeqNo = new DevExpress.XtraEditors.TextEdit();
        this.dtInDateTime = new DevExpress.XtraEditors.DateEdit();
        this.btnPrintAdvanced = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.txtDevId.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtRefId.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtUserId.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtGTotal.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtGCharge.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPaid.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCharge.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtSeqNo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtInDateTime.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtInDateTime.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // txtDevId
        // 
        this.txtDevId.Enabled = false;
        this.txtDevId.Location = new System.Drawing.Point(98, 34);
        this.txtDevId.Name = StringTable.Get(1115611310);
        this.txtDevId.Size = new System.Drawing.Size(150, 20);
        this.txtDevId.TabIndex = 1;
        // 
        // lblDevId
        // 
        this.lblDevId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblDevId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDevId.Location = new System.Drawing.Point(3, 37);
        this.lblDevId.Name = StringTable.Get(1114676699);
        this.lblDevId.Size = new System.Drawing.Size(89, 13);
        this.lblDevId.TabIndex = 0;
        this.lblDevId.Text = StringTable.Get(1115611484);
        // 
        // lblInDate
        // 
        this.lblInDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblInDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblInDate.Location = new System.Drawing.Point(3, 63);
        this.lblInDate.Name = StringTable.Get(1114676483);
        this.lblInDate.Size = new System.Drawing.Size(89, 13);
        this.lblInDate.TabIndex = 2;
        this.lblInDate.Text = StringTable.Get(1114700721);
        // 
        // lblUserId
        // 
        this.lblUserId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblUserId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblUserId.Location = new System.Drawing.Point(3, 90);
        this.lblUserId.Name = StringTable.Get(1115251378);
        this.lblUserId.Size = new System.Drawing.Size(89, 13);
        this.lblUserId.TabIndex = 6;
        this.lblUserId.Text = StringTable.Get(1115251375);
        // 
        // lblRefId
        // 
        this.lblRefId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblRefId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblRefId.Location = new System.Drawing.Point(3, 10);
        this.lblRefId.Name = StringTable.Get(1114684504);
        this.lblRefId.Size = new System.Drawing.Size(89, 13);
        this.lblRefId.TabIndex = 10;
        this.lblRefId.Text = StringTable.Get(1115611466);
        // 
        // txtRefId
        // 
        this.txtRefId.Enabled = false;
        this.txtRefId.Location = new System.Drawing.Point(98, 7);
        this.txtRefId.Name = StringTable.Get(1115611515);
        this.txtRefId.Size = new System.Drawing.Size(150, 20);
        this.txtRefId.TabIndex = 11;
        // 
        // lblGTotal
        // 
        this.lblGTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblGTotal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblGTotal.Location = new System.Drawing.Point(3, 115);
        this.lblGTotal.Name = StringTable.Get(1114685316);
        this.lblGTotal.Size = new System.Drawing.Size(89, 13);
        this.lblGTotal.TabIndex = 12;
        this.lblGTotal.Text = StringTable.Get(1114686026);
        // 
        // lblCharge
        // 
        this.lblCharge.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblCharge.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblCharge.Location = new System.Drawing.Point(3, 193);
        this.lblCharge.Name = StringTable.Get(1114685431);
        this.lblCharge.Size = new System.Drawing.Size(89, 13);
        this.lblCharge.TabIndex = 14;
        this.lblCharge.Text = StringTable.Get(1114686063);
        // 
        // lblPaid
        // 
        this.lblPaid.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblPaid.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblPaid.Location = new System.Drawing.Point(3, 167);
        this.lblPaid.Name = StringTable.Get(1114685097);
        this.lblPaid.Size = new System.Drawing.Size(89, 13);
        this.lblPaid.TabIndex = 16;
        this.lblPaid.Text = StringTable.Get(1115387219);
        // 
        // btnInquiry
        // 
        this.btnInquiry.Location = new System.Drawing.Point(270, 10);
        this.btnInquiry.Name = StringTable.Get(1115611497);
        this.btnInquiry.Size = new System.Drawing.Size(84, 24);
        this.btnInquiry.TabIndex = 18;
        this.btnInquiry.Text = StringTable.Get(1115612752);
        this.btnInquiry.Click += new System.EventHandler(this.btnInquiry_Click);
        // 
        // txtUserId
        // 
        this.txtUserId.Enabled = false;
        this.txtUserId.Location = new System.Drawing.Point(98, 86);
        this.txtUserId.Name = StringTable.Get(1115611419);
        this.txtUserId.Properties.MaxLength = 15;
        this.txtUserId.Size = new System.Drawing.Size(62, 20);
        this.txtUserId.TabIndex = 20;
        // 
        // lblGCharge
        // 
        this.lblGCharge.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblGCharge.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblGCharge.Location = new System.Drawing.Point(3, 141);
        this.lblGCharge.Name = StringTable.Get(1114685154);
        this.lblGCharge.Size = new System.Drawing.Size(89, 13);
        this.lblGCharge.TabIndex = 21;
        this.lblGCharge.Text = StringTable.Get(1115611403);
        // 
        // btnChargeLocal
        // 
        this.btnChargeLocal.Location = new System.Drawing.Point(270, 40);
        this.btnChargeLocal.Name = StringTable.Get(1115611449);
        this.btnChargeLocal.Size = new System.Drawing.Size(84, 24);
        this.btnChargeLocal.TabIndex = 23;
        this.btnChargeLocal.Text = StringTable.Get(1115611434);
        this.btnChargeLocal.Visible = false;
        this.btnChargeLocal.Click += new System.EventHandler(this.btnChargeLocal_Click);
        // 
        // txtGTotal
        // 
        this.txtGTotal.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.txtGTotal.Enabled = false;
        this.txtGTotal.Location = new System.Drawing.Point(98, 112);
        this.txtGTotal.Name = StringTable.Get(1115613112);
        this.txtGTotal.Properties.Appearance.Options.UseTextOptions = true;
        this.txtGTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtGTotal.Properties.DisplayFormat.FormatString = "#,0.00";
        this.txtGTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtGTotal.Properties.Mask.EditMask = "#,0.00";
        this.txtGTotal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.txtGTotal.Size = new System.Drawing.Size(150, 20);
        this.txtGTotal.TabIndex = 24;
        // 
        // txtGCharge
        // 
        this.txtGCharge.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.txtGCharge.Enabled = false;
        this.txtGCharge.Location = new System.Drawing.Point(98, 138);
        this.txtGCharge.Name = StringTable.Get(1115611609);
        this.txtGCharge.Properties.Appearance.Options.UseTextOptions = true;
        this.txtGCharge.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtGCharge.Properties.DisplayFormat.FormatString = "#,0.00";
        this.txtGCharge.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtGCharge.Properties.Mask.EditMask = "#,0.00";
        this.txtGCharge.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.txtGCharge.Size = new System.Drawing.Size(150, 20);
        this.txtGCharge.TabIndex = 25;
        // 
        // txtPaid
        // 
        this.txtPaid.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.txtPaid.Enabled = false;
        this.txtPaid.Location = new System.Drawing.Point(98, 164);
        this.txtPaid.Name = StringTable.Get(1115609588);
        this.txtPaid.Properties.Appearance.Options.UseTextOptions = true;
        this.txtPaid.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtPaid.Properties.DisplayFormat.FormatString = "#,0.00";
        this.txtPaid.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtPaid.Properties.Mask.EditMask = "#,0.00";
        this.txtPaid.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.txtPaid.Size = new System.Drawing.Size(150, 20);
        this.txtPaid.TabIndex = 26;
        // 
        // txtCharge
        // 
        this.txtCharge.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.txtCharge.Enabled = false;
        this.txtCharge.Location = new System.Drawing.Point(98, 190);
        this.txtCharge.Name = StringTable.Get(1115611596);
        this.txtCharge.Properties.Appearance.Options.UseTextOptions = true;
        this.txtCharge.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtCharge.Properties.DisplayFormat.FormatString = "#,0.00";
        this.txtCharge.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtCharge.Properties.Mask.EditMask = "#,0.00";
        this.txtCharge.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.txtCharge.Size = new System.Drawing.Size(150, 20);
        this.txtCharge.TabIndex = 27;
        // 
        // btnCharge
        // 
        this.btnCharge.Location = new System.Drawing.Point(270, 40);
        this.btnCharge.Name = StringTable.Get(1114820352);
        this.btnCharge.Size = new System.Drawing.Size(84, 24);
        this.btnCharge.TabIndex = 28;
        this.btnCharge.Text = StringTable.Get(1115551341);
        this.btnCharge.Click += new System.EventHandler(this.btnCharge_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(164, 216);
        this.btnCancel.Name = StringTable.Get(1115611647);
        this.btnCancel.Size = new System.Drawing.Size(84, 30);
        this.btnCancel.TabIndex = 19;
        this.btnCancel.Text = StringTable.Get(1115611616);
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // richTextBox1
        // 
        this.richTextBox1.BackColor = System.Drawing.Color.White;
        this.richTextBox1.Font = new System.Drawing.Font(StringTable.Get(1114656972), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.richTextBox1.Location = new System.Drawing.Point(357, 6);
        this.richTextBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.richTextBox1.Name = StringTable.Get(1115244010);
        this.richTextBox1.ReadOnly = true;
        this.richTextBox1.Size = new System.Drawing.Size(372, 296);
        this.richTextBox1.TabIndex = 29;
        this.richTextBox1.Text = string.Empty;
        // 
        // btnClose
        // 
        this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686932))));
        this.btnClose.Location = new System.Drawing.Point(645, 309);
        this.btnClose.Name = StringTable.Get(1114686969);
        this.btnClose.Size = new System.Drawing.Size(84, 29);
        this.btnClose.TabIndex = 32;
        this.btnClose.Text = StringTable.Get(1114686952);
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // btnPayment
        // 
        this.btnPayment.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115611538))));
        this.btnPayment.Location = new System.Drawing.Point(450, 309);
        this.btnPayment.Name = StringTable.Get(1115611576);
        this.btnPayment.Size = new System.Drawing.Size(84, 29);
        this.btnPayment.TabIndex = 31;
        this.btnPayment.Text = StringTable.Get(1114686936);
        this.btnPayment.Click += new System.EventHandler(this.Form_Closed);
        // 
        // btnPrintC
        // 
        this.btnPrintC.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686877))));
        this.btnPrintC.Location = new System.Drawing.Point(360, 309);
        this.btnPrintC.Name = StringTable.Get(1114686851);
        this.btnPrintC.Size = new System.Drawing.Size(84, 29);
        this.btnPrintC.TabIndex = 30;
        this.btnPrintC.Text = StringTable.Get(1114677210);
        this.btnPrintC.Click += new System.EventHandler(this.btnPrintC_Click);
        // 
        // txtSeqNo
        // 
        this.txtSeqNo.Enabled = false;
        this.txtSeqNo.Location = new System.Drawing.Point(98, 265);
        this.txtSeqNo.Name = StringTable.Get(1115611560);
        this.txtSeqNo.Size = new System.Drawing.Size(150, 20);
        this.txtSeqNo.TabIndex = 33;
        this.txtSeqNo.Visible = false;
        this.txtSeqNo.EditValueChanged += new System.EventHandler(this.txtSeqNo_EditValueChanged);
        // 
        // dtInDateTime
        // 
        this.dtInDateTime.EditValue = null;
        this.dtInDateTime.Enabled = false;
        this.dtInDateTime.Location = new System.Drawing.Point(98, 60);
        this.dtInDateTime.Name = StringTable.Get(1115611559);
        this.dtInDateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dtInDateTime.Properties.MaxLength = 15;
        this.dtInDateTime.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dtInDateTime.Size = new System.Drawing.Size(150, 20);
        this.dtInDateTime.TabIndex = 3;
        // 
        // btnPrintAdvanced
        // 
        this.btnPrintAdvanced.Location = new System.Drawing.Point(12, 308);
        this.btnPrintAdvanced.Name = StringTable.Get(1115614792);
        this.btnPrintAdvanced.Size = new System.Drawing.Size(84, 30);
        this.btnPrintAdvanced.TabIndex = 29;
        this.btnPrintAdvanced.Text = StringTable.Get(1115438895);
        this.btnPrintAdvanced.Click += new System.EventHandler(this.item_print_advanced);
        // 
        // ReceiptForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(741, 352);
        this.Controls.Add(this.btnPrintAdvanced);
        this.Controls.Add(this.txtSeqNo);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.btnPayment);
        this.Controls.Add(this.btnPrintC);
        this.Controls.Add(this.richTextBox1);
        this.Controls.Add(this.btnCharge);
        this.Controls.Add(this.txtCharge);
        this.Controls.Add(this.txtPaid);
        this.Controls.Add(this.txtGCharge);
        this.Controls.Add(this.txtGTotal);
        this.Controls.Add(this.btnChargeLocal);
        this.Controls.Add(this.lblGCharge);
        this.Controls.Add(this.txtUserId);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnInquiry);
        this.Controls.Add(this.lblPaid);
        this.Controls.Add(this.lblCharge);
        this.Controls.Add(this.lblGTotal);
        this.Controls.Add(this.lblRefId);
        this.Controls.Add(this.txtRefId);
        this.Controls.Add(this.lblUserId);
        this.Controls.Add(this.lblInDate);
        this.Controls.Add(this.lblDevId);
        this.Controls.Add(this.txtDevId);
        this.Controls.Add(this.dtInDateTime);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(1114676726))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.Get(1115319190);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.Get(1114861786);
        this.Load += new System.EventHandler(this.ReceiptForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
        ((System.ComponentModel.ISupportInitialize)(this.txtDevId.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtRefId.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtUserId.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtGTotal.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtGCharge.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPaid.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCharge.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtSeqNo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtInDateTime.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtInDateTime.Properties)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
