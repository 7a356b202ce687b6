/*
 * Turns one bill, described by a parameter string, into fixed-width text lines and sends them to a
 * POS printer. Execute copies the printer and layout settings into fields, then calls one of three
 * builders chosen by the bill-type setting. Each builder loads a DataSet through ReportDataSource
 * and fills a new LinePrinter: 40 columns in the standard layout, 48 in the wide one and 32 in the
 * compact one. StartWorker then prints the lines held in prDoc on a separate thread, posCount
 * times. Execute must therefore run before StartWorker, because prDoc and posCount are set only by
 * Execute and the builders.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Threading;

class ReportPrinter
{
    QueryRunner privateDB;
    /// <summary>
    /// Parameter string from the constructor; every builder passes it unchanged to
    /// ReportDataSource.
    /// </summary>
    string finalPara = string.Empty;
    /// <summary>
    /// Starts as an empty named DataSet; each builder replaces it with the result of
    /// ReportDataSource.BuildDataSet.
    /// </summary>
    DataSet printDs = new DataSet(StringTable.Get(1114684547));
    /// <summary>
    /// Printer name and printer type, filled by Execute; tryPrintIt sends output to
    /// nPosPrinterName, and prType selects the title style in the builders.
    /// </summary>
    string nPosPrinterName = string.Empty, prType = string.Empty;
    /// <summary>
    /// Receives the lines of the most recent report; it is replaced by each builder and read again
    /// by tryPrintIt for every copy printed.
    /// </summary>
    LinePrinter prDoc;

    /// <summary>
    /// Both are set by Execute from settings. posCount is the number of copies the worker prints;
    /// charSize bounds the trailing-line loop in every builder, whose own local charSize hides this
    /// field.
    /// </summary>
    int charSize = 0, posCount = 0;
    /// <summary>
    /// Only placeOfPrinting is read later, in tryPrintIt, to decide whether to print the extra
    /// footer.
    /// </summary>
    string placeOfPrinting = string.Empty, placeOfBill = string.Empty, placeOfAdvRpt = string.Empty;
    string isPrintItemGroup = string.Empty;
    /// <summary>
    /// Holds the most recent worker thread; a second StartWorker call replaces the reference
    /// without waiting for the first thread.
    /// </summary>
    Thread pTh;
    FeeCalculator m_lfs;

    /// <summary>
    /// Only stores the parameter string and creates helpers; nothing is read or printed until
    /// Execute runs.
    /// </summary>
    public ReportPrinter(string paras)
    {
        privateDB = new QueryRunner(ConfigValues.Session);
        finalPara = paras;
        m_lfs = new FeeCalculator();
    }

    /// <summary>
    /// Reads all settings fresh on each call, so changed settings take effect on the next report.
    /// If the bill type matches none of the three values, no builder runs and prDoc keeps its
    /// previous value, which is null on a new instance.
    /// </summary>
    public void Execute()
    {
        nPosPrinterName = AppSettings.asPosPrinterName;
        prType = AppSettings.asPrType;
        // Convert.ToInt32 throws a FormatException when these settings are not numeric text, so no
        // report is built in that case.
        charSize = Convert.ToInt32(AppSettings.asPageCharSize);
        posCount = Convert.ToInt32(AppSettings.asPosCount);
        isPrintItemGroup = AppSettings.asPrint_Item_Group;
        placeOfPrinting = AppSettings.asPlaceOfPrint;
        placeOfBill = AppSettings.asPlaceOfBill;
        placeOfAdvRpt = AppSettings.asPlaceOfAdvRpt;

        string typeTxt = AppSettings.asBillType;

        // The three comparisons are exact and case-sensitive; a null bill-type setting throws here
        // before any layout is chosen.
        if (typeTxt.Equals(StringTable.Get(1114853515)))
        {
            BuildWideReport();
        }
        else if (typeTxt.Equals(StringTable.Get(1114853605)))
        {
            BuildStandardReport();
        }
        else if (typeTxt.Equals(StringTable.Get(1114853631)))
        {
            BuildCompactReport();
        }
    }

    /// <summary>
    /// Builds the 40-column layout in a fixed order: title and company block, order and date lines,
    /// optional customer lines, item rows between two rules, amounts, an optional remark, then
    /// trailing lines. Every read of Rows[0] needs initDt and tranDt to hold at least one row, or
    /// the DataRowCollection indexer throws. An empty item table prints only the two rules.
    /// </summary>
    public void BuildStandardReport()
    {
        string tmpStr;
        DataTable tranDt = null;
        DataTable initDt = null;

        tmpStr = string.Empty;

        int no_cstm = 0;
        int hdrType;
        int chkFr;
        LinePrinter.LineStyle fromWhere, toWhere;

        decimal ttlGst = 0;

        // The three tables are looked up by name in the new DataSet; a missing table gives null,
        // which fails at its first Rows access.
        ReportDataSource dataSrc = new ReportDataSource(finalPara);
        printDs = dataSrc.BuildDataSet();
        initDt = printDs.Tables[StringTable.Get(1115078079)];
        tranDt = printDs.Tables[StringTable.Get(1114980466)];
        DataTable dtGrp = printDs.Tables[StringTable.Get(1114980717)];

        // This local width hides the field of the same name. popHeader(charSize) and the rule
        // calls use 40, while the final loop uses the field.
        int charSize = 40;
        prDoc = new LinePrinter(charSize);
        prDoc.popHeader();

        fromWhere = LinePrinter.LineStyle.Normal;
        toWhere = LinePrinter.LineStyle.Normal;
        // Only the second printer type switches the title style to Large. The third type emits the
        // line from ceateHFU before any header text, and toWhere stays Normal in every case.
        if (prType.Equals(StringTable.Get(1114853635)))
        {
            fromWhere = LinePrinter.LineStyle.Normal;
        }
        else if (prType.Equals(StringTable.Get(1114853686)))
        {
            fromWhere = LinePrinter.LineStyle.Large;
        }
        else if (prType.Equals(StringTable.Get(1114853668)))
        {
            fromWhere = LinePrinter.LineStyle.Normal;
            tmpStr = prDoc.ceateHFU();
            prDoc.popHeader(tmpStr, 0);
        }

        hdrType = 0;
        chkFr = 0;
        // The header type from settings becomes the flag passed with each header line: 1 gives 1,
        // 2 and 3 give 2, and any other value gives 0. The item section and the totals apply their
        // own mapping later.
        hdrType = prDoc.popHeader(AppSettings.asPrintHeaderType);
        if (hdrType == 1)
        {
            chkFr = 1;
        }
        else if (hdrType == 2)
        {
            chkFr = 2;
        }
        else if (hdrType == 3)
        {
            chkFr = 2;
        }
        else
        {
            chkFr = 0;
        }

        // Customer type chooses which customer lines appear below the date: 1 prints the first
        // field, 2 the second, 3 both, and any other value prints none.
        int adtt_tnd = 0;
        adtt_tnd = ValueConverter.ToInt(AppSettings.asPrintCustomerType);

        // The title line comes from settings when that option is on, otherwise from the first row
        // of initDt.
        if (AppSettings.asIsPrintYourOrder == true)
        {
            tmpStr = AppSettings.asPrintYourOrder;
        }
        else
        {
            tmpStr = ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114687375)]);
        }

        prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, fromWhere, chkFr);

        // When the receipt option is on, every company detail comes from settings and none from
        // initDt; otherwise two extra initDt lines are printed before the combined company line.
        if (AppSettings.asIsReceipt == true)
        {
            tmpStr = AppSettings.asReceipt;
            prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, toWhere, chkFr);

            // Each part appears only when its value is non-empty, and then it is prefixed with its
            // label. For example, with only a name and a mobile set, the line is label+name
            // followed by label+mobile, and the other two parts add nothing.
            string coName = (!string.IsNullOrEmpty(AppSettings.asReceiptCoName) == true) ? StringTable.Get(1115078048) + AppSettings.asReceiptCoName : string.Empty;
            string coReg = (!string.IsNullOrEmpty(AppSettings.asReceiptRegNo) == true) ? StringTable.Get(1115077213) + AppSettings.asReceiptRegNo : string.Empty;
            string coMobile = (!string.IsNullOrEmpty(AppSettings.asReceiptMobile) == true) ? StringTable.Get(1115077194) + AppSettings.asReceiptMobile : string.Empty;
            string coEmail = (!string.IsNullOrEmpty(AppSettings.asReceiptEmail) == true) ? StringTable.Get(1115077190) + AppSettings.asReceiptEmail : string.Empty;
            tmpStr = coName + coReg + coMobile + coEmail;
            prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, toWhere, chkFr);
        }
        else
        {
            tmpStr = ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114687395)]);
            prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, toWhere, chkFr);

            tmpStr = ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114686571)]);
            prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, toWhere, chkFr);

            // The same rule applied to initDt values: each column is read twice, once for the
            // emptiness test and once to build the text.
            string coName = (!string.IsNullOrEmpty(ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114686545)]))) ? StringTable.Get(1115078048) + ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114686545)]) : string.Empty;
            string coReg = (!string.IsNullOrEmpty(ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114686543)]))) ? StringTable.Get(1115077213) + ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114686543)]) : string.Empty;
            string coMobile = (!string.IsNullOrEmpty(ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114858166)]))) ? StringTable.Get(1115077194) + ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114858166)]) : string.Empty;
            string coEmail = (!string.IsNullOrEmpty(ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114833607)]))) ? StringTable.Get(1115077190) + ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114833607)]) : string.Empty;
            tmpStr = coName + coReg + coMobile + coEmail;
            prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, toWhere, chkFr);
        }

        // The string returned by popHeader(charSize) is passed back as a line with flag 0, so it
        // ignores the header-type flag.
        tmpStr = prDoc.popHeader(charSize);
        prDoc.popHeader(tmpStr, 0);

        tmpStr = StringTable.Get(1115076741);
        prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, fromWhere, chkFr);

        // One timestamp feeds both the time on the order line and the date on the table line, each
        // with its own format string.
        DateTime dPrint = Convert.ToDateTime(ValueConverter.tryParseDBDateTime(tranDt.Rows[0][StringTable.Get(1114679850)]));

        string cs = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1114684745)]);
        string tm = dPrint.ToString(StringTable.Get(1115077237));
        // Left part padded to 30 plus the right-aligned time in 10 gives the 40-column width.
        tmpStr = prDoc.createSpace(StringTable.Get(1115077222) + cs, 30) + prDoc.createSpaceRight(tm, 10);
        prDoc.popHeader(tmpStr, chkFr);


        string tblNo = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1114700191)]);
        string dt = dPrint.ToString(StringTable.Get(1114701816));
        tmpStr = prDoc.createSpace(StringTable.Get(1115077140) + tblNo, 30) + prDoc.createSpaceRight(dt, 10);
        prDoc.popHeader(tmpStr, chkFr);

        string drvName = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1115077122)]);
        string vehNo = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1114735476)]);

        string cst = string.Empty;
        // Both customer fields are padded to 49 columns, wider than this layout's 40.
        if (adtt_tnd == 1)
        {
            cst = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1115062764)]);
            tmpStr = prDoc.createSpace(StringTable.Get(1115077170) + cst, 49);
            prDoc.popHeader(tmpStr, chkFr);
        }
        else if (adtt_tnd == 2)
        {
            cst = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1115077152)]);
            tmpStr = prDoc.createSpace(StringTable.Get(1115077343) + cst, 49);
            prDoc.popHeader(tmpStr, chkFr);
        }
        else if (adtt_tnd == 3)
        {
            cst = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1115062764)]);
            tmpStr = prDoc.createSpace(StringTable.Get(1115077170) + cst, 49);
            prDoc.popHeader(tmpStr, chkFr);

            cst = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1115077152)]);
            tmpStr = prDoc.createSpace(StringTable.Get(1115077343) + cst, 49);
            prDoc.popHeader(tmpStr, chkFr);
        }

        // Inside the item block, header type 3 maps to 1 instead of 2; types 1 and 2 keep their
        // values, and others give 0.
        if (hdrType == 1)
        {
            chkFr = 1;
        }
        else if (hdrType == 2)
        {
            chkFr = 2;
        }
        else if (hdrType == 3)
        {
            chkFr = 1;
        }
        else
        {
            chkFr = 0;
        }
        prDoc.popHeader(charSize, LinePrinter.LineFlags.None, chkFr);
        // Each item prints its name on a line of its own with flag 0, then one or two detail
        // lines, depending on the first of the four price columns.
        for (int i = 0; i < dtGrp.Rows.Count; i++)
        {
            DataRow drPrint = dtGrp.Rows[i];

            string itmName = ValueConverter.txtDBString(drPrint[StringTable.Get(1114663420)]);
            string qty = ValueConverter.txtDBString(drPrint[StringTable.Get(1114663403)]);
            tmpStr = prDoc.createSpace(itmName, 40);
            prDoc.popHeader(tmpStr, 0);

            // These four values feed asCatchDiscString only when the first one is positive.
            decimal uprc = ValueConverter.ToDecimal(drPrint[StringTable.Get(1114887407)]);
            decimal astt = ValueConverter.ToDecimal(drPrint[StringTable.Get(1115077318)]);
            decimal adtt = ValueConverter.ToDecimal(drPrint[StringTable.Get(1115077366)]);
            decimal admt = ValueConverter.ToDecimal(drPrint[StringTable.Get(1115077350)]);

            // Disc_Amt is reused as scratch for three different columns, each formatted with the
            // same format string straight after it is read.
            decimal Disc_Amt = ValueConverter.ToDecimal(drPrint[StringTable.Get(1114679962)]);
            string Disc_Per_Unt = Disc_Amt.ToString(StringTable.Get(1114674954));
            Disc_Amt = ValueConverter.ToDecimal(drPrint[StringTable.Get(1114666594)]);
            string Unt_Pri = Disc_Amt.ToString(StringTable.Get(1114674954));
            Disc_Amt = ValueConverter.ToDecimal(drPrint[StringTable.Get(1114745477)]);
            string Actual_Amt = Disc_Amt.ToString(StringTable.Get(1114674954));

            // A positive first price gives two detail lines: quantity and price plus the blank
            // filler from popHeader(15), then the price breakdown and the amount. Zero or negative
            // gives one combined line.
            if (uprc > decimal.Zero)
            {
                string adm = asCatchDiscString(uprc, astt, adtt, admt);
                // Columns are 7, 4, the separator string and 13, followed by 15 more from
                // popHeader(15).
                tmpStr = prDoc.createSpace(Disc_Per_Unt, 7) + prDoc.createSpaceRight(qty, 4) + StringTable.Get(1114685032)
                    + prDoc.createSpaceRight(Unt_Pri, 13) + prDoc.popHeader(15);
                prDoc.popHeader(tmpStr, chkFr);
                // Label with the breakdown padded to 23, the separator, and the right-aligned
                // amount in 16.
                tmpStr = prDoc.createSpace(StringTable.Get(1115077305) + adm, 23) + StringTable.Get(1114673589) + prDoc.createSpaceRight(Actual_Amt, 16);
                prDoc.popHeader(tmpStr, chkFr);

            }
            else
            {
                // Same first three columns, then the separator and the amount in 14, so the whole
                // item fits on one line.
                tmpStr = prDoc.createSpace(Disc_Per_Unt, 7) + prDoc.createSpaceRight(qty, 4) + StringTable.Get(1114685032) + prDoc.createSpaceRight(Unt_Pri, 13) + StringTable.Get(1114673589) + prDoc.createSpaceRight(Actual_Amt, 14);
                prDoc.popHeader(tmpStr, chkFr);
            }
        }
        prDoc.popHeader(charSize, LinePrinter.LineFlags.None, chkFr);

        // The totals section returns to the header mapping, in which type 3 gives 2 again.
        if (hdrType == 1)
        {
            chkFr = 1;
        }
        else if (hdrType == 2)
        {
            chkFr = 2;
        }
        else if (hdrType == 3)
        {
            chkFr = 2;
        }
        else
        {
            chkFr = 0;
        }

        // The first amount always prints, even when it is zero. The label is padded to 19 and the
        // value right-aligned in 20 after the separator.
        decimal sub_Final_Amt = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1115077301)]);
        tmpStr = prDoc.createSpace(StringTable.Get(1114637804), 19);
        tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(sub_Final_Amt.ToString(StringTable.Get(1114674954)), 20);
        prDoc.popHeader(tmpStr, chkFr);

        // Each of these three amounts prints only when it is greater than zero, so negative values
        // are never shown, and each printed line adds one to no_cstm.
        sub_Final_Amt = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1115077453)]);
        if (sub_Final_Amt > decimal.Zero)
        {
            tmpStr = prDoc.createSpace(StringTable.Get(1114760780), 19);
            tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(sub_Final_Amt.ToString(StringTable.Get(1114674954)), 20);
            prDoc.popHeader(tmpStr, chkFr);
            no_cstm++;
        }

        sub_Final_Amt = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1114887345)]);
        if (sub_Final_Amt > decimal.Zero)
        {
            tmpStr = prDoc.createSpace(StringTable.Get(1114760759), 19);
            tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(sub_Final_Amt.ToString(StringTable.Get(1114674954)), 20);
            prDoc.popHeader(tmpStr, chkFr);
            no_cstm++;
        }

        sub_Final_Amt = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1115077488)]);
        if (sub_Final_Amt > decimal.Zero)
        {
            tmpStr = prDoc.createSpace(StringTable.Get(1114689390), 19);
            tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(sub_Final_Amt.ToString(StringTable.Get(1114674954)), 20);
            prDoc.popHeader(tmpStr, chkFr);
            no_cstm++;
        }

        // The extra total line and the 20-character double rule appear only if at least one
        // optional amount printed. For example, if two of the three are positive, no_cstm is 2 and
        // the block prints; if all are zero, it is skipped.
        if (no_cstm > 0)
        {
            sub_Final_Amt = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1114982423)]);
            tmpStr = prDoc.createSpace(StringTable.Get(1115077384), 19);
            tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(sub_Final_Amt.ToString(StringTable.Get(1114674954)), 20);
            prDoc.popHeader(tmpStr, chkFr);
            prDoc.popHeader(20, LinePrinter.LineFlags.Double, chkFr);
        }

        // Each of the two amounts prints only when positive and is then added to ttlGst, so a
        // non-positive value contributes nothing to the sum.
        decimal unFinTtl = 0, finTtl = 0;
        unFinTtl = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1115077434)]);
        if (unFinTtl > decimal.Zero)
        {
            tmpStr = prDoc.createSpace(StringTable.Get(1115077417), 19);
            tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(unFinTtl.ToString(StringTable.Get(1114674954)), 20);
            prDoc.popHeader(tmpStr, chkFr);
            ttlGst += unFinTtl;
        }
        finTtl = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1115077525)]);
        if (finTtl > decimal.Zero)
        {
            tmpStr = prDoc.createSpace(StringTable.Get(1115077510), 19);
            tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(finTtl.ToString(StringTable.Get(1114674954)), 20);
            prDoc.popHeader(tmpStr, chkFr);
            ttlGst += finTtl;
        }

        // This reads the same column that the conditional total line above prints.
        decimal shrt_Amt = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1114982423)]);
        decimal netAmt = ttlGst - shrt_Amt;

        tmpStr = prDoc.popHeader(charSize);
        prDoc.popHeader(tmpStr, chkFr);

        // The remark is trimmed before the emptiness test, so text made only of spaces is not
        // printed.
        string rec = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1114680024)]);
        if (!rec.Trim().Equals(string.Empty))
        {
            prDoc.popHeader(rec, LinePrinter.LineFlags.Center, toWhere, chkFr);
        }

        // The bound is the field set by Execute, not the local 40, so the number of trailing lines
        // equals the page-size setting; for example, a setting of 5 adds five lines.
        for (int j1 = 1; j1 <= this.charSize; j1++)
        {
            tmpStr = prDoc.popHeader(charSize);
            prDoc.popHeader(tmpStr, 0);
        }
    }

    /// <summary>
    /// Same sequence and rules as BuildStandardReport, laid out for 48 columns; only the widths and
    /// the item detail columns differ.
    /// </summary>
    public void BuildWideReport()
    {
        string tmpStr;
        DataTable tranDt = null;
        DataTable initDt = null;

        tmpStr = string.Empty;

        int no_cstm = 0;
        int hdrType;
        int chkFr;
        LinePrinter.LineStyle fromWhere, toWhere;

        decimal ttlGst = 0;

        ReportDataSource dataSrc = new ReportDataSource(finalPara);
        printDs = dataSrc.BuildDataSet();
        initDt = printDs.Tables[StringTable.Get(1115078079)];
        tranDt = printDs.Tables[StringTable.Get(1114980466)];
        DataTable dtGrp = printDs.Tables[StringTable.Get(1114980717)];

        // The local width of 48 drives the rule lines here, while the trailing loop still uses the
        // field.
        int charSize = 48;
        prDoc = new LinePrinter(charSize);
        prDoc.popHeader();

        fromWhere = LinePrinter.LineStyle.Normal;
        toWhere = LinePrinter.LineStyle.Normal;
        if (prType.Equals(StringTable.Get(1114853635)))
        {
            fromWhere = LinePrinter.LineStyle.Normal;
        }
        else if (prType.Equals(StringTable.Get(1114853686)))
        {
            fromWhere = LinePrinter.LineStyle.Large;
        }
        else if (prType.Equals(StringTable.Get(1114853668)))
        {
            fromWhere = LinePrinter.LineStyle.Normal;
            tmpStr = prDoc.ceateHFU();
            prDoc.popHeader(tmpStr, 0);
        }

        hdrType = 0;
        chkFr = 0;
        hdrType = prDoc.popHeader(AppSettings.asPrintHeaderType);
        if (hdrType == 1)
        {
            chkFr = 1;
        }
        else if (hdrType == 2)
        {
            chkFr = 2;
        }
        else if (hdrType == 3)
        {
            chkFr = 2;
        }
        else
        {
            chkFr = 0;
        }

        int adtt_tnd = 0;
        adtt_tnd = ValueConverter.ToInt(AppSettings.asPrintCustomerType);

        if (AppSettings.asIsPrintYourOrder == true)
        {
            tmpStr = AppSettings.asPrintYourOrder;
        }
        else
        {
            tmpStr = ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114687375)]);
        }

        prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, fromWhere, chkFr);

        if (AppSettings.asIsReceipt == true)
        {
            tmpStr = AppSettings.asReceipt;
            prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, toWhere, chkFr);

            string coName = (!string.IsNullOrEmpty(AppSettings.asReceiptCoName) == true) ? StringTable.Get(1115078048) + AppSettings.asReceiptCoName : string.Empty;
            string coReg = (!string.IsNullOrEmpty(AppSettings.asReceiptRegNo) == true) ? StringTable.Get(1115077213) + AppSettings.asReceiptRegNo : string.Empty;
            string coMobile = (!string.IsNullOrEmpty(AppSettings.asReceiptMobile) == true) ? StringTable.Get(1115077194) + AppSettings.asReceiptMobile : string.Empty;
            string coEmail = (!string.IsNullOrEmpty(AppSettings.asReceiptEmail) == true) ? StringTable.Get(1115077190) + AppSettings.asReceiptEmail : string.Empty;
            tmpStr = coName + coReg + coMobile + coEmail;
            prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, toWhere, chkFr);
        }
        else
        {
            tmpStr = ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114687395)]);
            prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, toWhere, chkFr);

            tmpStr = ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114686571)]);
            prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, toWhere, chkFr);

            string coName = (!string.IsNullOrEmpty(ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114686545)]))) ? StringTable.Get(1115078048) + ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114686545)]) : string.Empty;
            string coReg = (!string.IsNullOrEmpty(ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114686543)]))) ? StringTable.Get(1115077213) + ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114686543)]) : string.Empty;
            string coMobile = (!string.IsNullOrEmpty(ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114858166)]))) ? StringTable.Get(1115077194) + ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114858166)]) : string.Empty;
            string coEmail = (!string.IsNullOrEmpty(ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114833607)]))) ? StringTable.Get(1115077190) + ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114833607)]) : string.Empty;
            tmpStr = coName + coReg + coMobile + coEmail;
            prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, toWhere, chkFr);
        }

        tmpStr = prDoc.popHeader(charSize);
        prDoc.popHeader(tmpStr, 0);

        tmpStr = StringTable.Get(1115076741);
        prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, fromWhere, chkFr);

        DateTime dPrint = Convert.ToDateTime(ValueConverter.tryParseDBDateTime(tranDt.Rows[0][StringTable.Get(1114679850)]));

        string cs = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1114684745)]);
        string tm = dPrint.ToString(StringTable.Get(1115077237));
        // 30 plus 18 gives the 48-column width.
        tmpStr = prDoc.createSpace(StringTable.Get(1115077222) + cs, 30) + prDoc.createSpaceRight(tm, 18);
        prDoc.popHeader(tmpStr, chkFr);

        string tblNo = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1114700191)]);
        string dt = dPrint.ToString(StringTable.Get(1114701816));
        tmpStr = prDoc.createSpace(StringTable.Get(1115077140) + tblNo, 30) + prDoc.createSpaceRight(dt, 18);
        prDoc.popHeader(tmpStr, chkFr);

        string nm = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1115077122)]);
        string veh = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1114735476)]);

        string cst = string.Empty;

        if (adtt_tnd == 1)
        {
            cst = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1115062764)]);
            // In this layout the customer lines are padded to exactly the 48-column width.
            tmpStr = prDoc.createSpace(StringTable.Get(1115077170) + cst, 48);
            prDoc.popHeader(tmpStr, chkFr);
        }
        else if (adtt_tnd == 2)
        {
            cst = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1115077152)]);
            tmpStr = prDoc.createSpace(StringTable.Get(1115077343) + cst, 48);
            prDoc.popHeader(tmpStr, chkFr);
        }
        else if (adtt_tnd == 3)
        {
            cst = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1115062764)]);
            tmpStr = prDoc.createSpace(StringTable.Get(1115077170) + cst, 48);
            prDoc.popHeader(tmpStr, chkFr);

            cst = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1115077152)]);
            tmpStr = prDoc.createSpace(StringTable.Get(1115077343) + cst, 48);
            prDoc.popHeader(tmpStr, chkFr);
        }

        if (hdrType == 1)
        {
            chkFr = 1;
        }
        else if (hdrType == 2)
        {
            chkFr = 2;
        }
        else if (hdrType == 3)
        {
            chkFr = 1;
        }
        else
        {
            chkFr = 0;
        }
        prDoc.popHeader(charSize, LinePrinter.LineFlags.None, chkFr);
        for (int i = 0; i < dtGrp.Rows.Count; i++)
        {
            DataRow drPrint = dtGrp.Rows[i];

            string itmName = ValueConverter.txtDBString(drPrint[StringTable.Get(1114663420)]);
            string qty = ValueConverter.txtDBString(drPrint[StringTable.Get(1114663403)]);
            // The item name alone gets the full 48 columns.
            tmpStr = prDoc.createSpace(itmName, 48);
            prDoc.popHeader(tmpStr, 0);

            decimal uprc = ValueConverter.ToDecimal(drPrint[StringTable.Get(1114887407)]);
            decimal astt = ValueConverter.ToDecimal(drPrint[StringTable.Get(1115077318)]);
            decimal adtt = ValueConverter.ToDecimal(drPrint[StringTable.Get(1115077366)]);
            decimal admt = ValueConverter.ToDecimal(drPrint[StringTable.Get(1115077350)]);

            decimal Disc_Amt = ValueConverter.ToDecimal(drPrint[StringTable.Get(1114679962)]);
            string Disc_Per_Unt = Disc_Amt.ToString(StringTable.Get(1114674954));
            Disc_Amt = ValueConverter.ToDecimal(drPrint[StringTable.Get(1114666594)]);
            string Unt_Pri = Disc_Amt.ToString(StringTable.Get(1114674954));
            Disc_Amt = ValueConverter.ToDecimal(drPrint[StringTable.Get(1114745477)]);
            string Actual_Amt = Disc_Amt.ToString(StringTable.Get(1114674954));

            if (uprc > decimal.Zero)
            {
                string adm = asCatchDiscString(uprc, astt, adtt, admt);
                // Columns are 7, 4, the separator and 20, with popHeader(16) filling the rest.
                tmpStr = prDoc.createSpace(Disc_Per_Unt, 7) + prDoc.createSpaceRight(qty, 4) + StringTable.Get(1114685032) + prDoc.createSpaceRight(Unt_Pri, 20) + prDoc.popHeader(16);
                prDoc.popHeader(tmpStr, chkFr);
                // Label and breakdown padded to 27, then the separator and the amount in 20.
                tmpStr = prDoc.createSpace(StringTable.Get(1115077305) + adm, 27) + StringTable.Get(1114673589) + prDoc.createSpaceRight(Actual_Amt, 20);
                prDoc.popHeader(tmpStr, chkFr);

            }
            else
            {
                // With no positive first price, the first column widens to 10, and the price and
                // amount each get 16.
                tmpStr = prDoc.createSpace(Disc_Per_Unt, 10) + prDoc.createSpaceRight(qty, 4) + StringTable.Get(1114685032) + prDoc.createSpaceRight(Unt_Pri, 16) + StringTable.Get(1114673589) + prDoc.createSpaceRight(Actual_Amt, 16);
                prDoc.popHeader(tmpStr, chkFr);
            }
        }
        prDoc.popHeader(charSize, LinePrinter.LineFlags.None, chkFr);

        if (hdrType == 1)
        {
            chkFr = 1;
        }
        else if (hdrType == 2)
        {
            chkFr = 2;
        }
        else if (hdrType == 3)
        {
            chkFr = 2;
        }
        else
        {
            chkFr = 0;
        }

        decimal sub_Final_Amt = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1115077301)]);
        // Label in 21 plus the amount in 26 after the separator; every total line below uses the
        // same two widths.
        tmpStr = prDoc.createSpace(StringTable.Get(1114637804), 21);
        tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(sub_Final_Amt.ToString(StringTable.Get(1114674954)), 26);
        prDoc.popHeader(tmpStr, chkFr);

        sub_Final_Amt = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1115077453)]);
        if (sub_Final_Amt > decimal.Zero)
        {
            tmpStr = prDoc.createSpace(StringTable.Get(1114760780), 21);
            tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(sub_Final_Amt.ToString(StringTable.Get(1114674954)), 26);
            prDoc.popHeader(tmpStr, chkFr);
            no_cstm++;
        }

        sub_Final_Amt = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1114887345)]);
        if (sub_Final_Amt > decimal.Zero)
        {
            tmpStr = prDoc.createSpace(StringTable.Get(1114760759), 21);
            tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(sub_Final_Amt.ToString(StringTable.Get(1114674954)), 26);
            prDoc.popHeader(tmpStr, chkFr);
            no_cstm++;
        }

        sub_Final_Amt = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1115077488)]);
        if (sub_Final_Amt > decimal.Zero)
        {
            tmpStr = prDoc.createSpace(StringTable.Get(1114689390), 21);
            tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(sub_Final_Amt.ToString(StringTable.Get(1114674954)), 26);
            prDoc.popHeader(tmpStr, chkFr);
            no_cstm++;
        }


        if (no_cstm > 0)
        {
            sub_Final_Amt = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1114982423)]);
            tmpStr = prDoc.createSpace(StringTable.Get(1115077384), 21);
            tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(sub_Final_Amt.ToString(StringTable.Get(1114674954)), 26);
            prDoc.popHeader(tmpStr, chkFr);
            prDoc.popHeader(20, LinePrinter.LineFlags.Double, chkFr);
        }

        decimal unFinTtl = 0, finTtl = 0;
        unFinTtl = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1115077434)]);
        if (unFinTtl > decimal.Zero)
        {
            tmpStr = prDoc.createSpace(StringTable.Get(1115077417), 21);
            tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(unFinTtl.ToString(StringTable.Get(1114674954)), 26);
            prDoc.popHeader(tmpStr, chkFr);
            ttlGst += unFinTtl;
        }

        finTtl = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1115077525)]);
        if (finTtl > decimal.Zero)
        {
            tmpStr = prDoc.createSpace(StringTable.Get(1115077510), 21);
            tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(finTtl.ToString(StringTable.Get(1114674954)), 26);
            prDoc.popHeader(tmpStr, chkFr);
            ttlGst += finTtl;
        }

        decimal shrt_Amt = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1114982423)]);
        decimal netAmt = ttlGst - shrt_Amt;

        tmpStr = prDoc.popHeader(charSize);
        prDoc.popHeader(tmpStr, chkFr);

        string rec = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1114680024)]);
        if (!rec.Trim().Equals(string.Empty))
        {
            prDoc.popHeader(rec, LinePrinter.LineFlags.Center, toWhere, chkFr);
        }

        // The loop runs as many times as the page-size field, independent of the 48-column width.
        for (int j1 = 1; j1 <= this.charSize; j1++)
        {
            tmpStr = prDoc.popHeader(charSize);
            prDoc.popHeader(tmpStr, 0);
        }
    }

    /// <summary>
    /// Compact 32-column layout. It has no header-type mapping: every line is passed flag 0. It
    /// uses a different time format, a shorter set of labels and other price formats, and it puts
    /// the item name and quantity on one line.
    /// </summary>
    public void BuildCompactReport()
    {
        string tmpStr;
        DataTable tranDt = null;
        DataTable initDt = null;

        tmpStr = string.Empty;

        // Counts the positive optional amounts, like no_cstm in the other layouts.
        int no_name = 0;
        LinePrinter.LineStyle fromWhere, toWhere;

        decimal ttlGst = 0;

        ReportDataSource dataSrc = new ReportDataSource(finalPara);
        printDs = dataSrc.BuildDataSet();
        initDt = printDs.Tables[StringTable.Get(1115078079)];
        tranDt = printDs.Tables[StringTable.Get(1114980466)];
        DataTable dtGrp = printDs.Tables[StringTable.Get(1114980717)];

        int charSize = 32;
        prDoc = new LinePrinter(charSize);
        prDoc.popHeader();

        fromWhere = LinePrinter.LineStyle.Normal;
        toWhere = LinePrinter.LineStyle.Normal;
        if (prType.Equals(StringTable.Get(1114853635)))
        {
            fromWhere = LinePrinter.LineStyle.Normal;
        }
        else if (prType.Equals(StringTable.Get(1114853686)))
        {
            fromWhere = LinePrinter.LineStyle.Large;
        }
        else if (prType.Equals(StringTable.Get(1114853668)))
        {
            fromWhere = LinePrinter.LineStyle.Normal;
            tmpStr = prDoc.ceateHFU();
            prDoc.popHeader(tmpStr, 0);
        }

        if (AppSettings.asIsPrintYourOrder == true)
        {
            tmpStr = AppSettings.asPrintYourOrder;
        }
        else
        {
            tmpStr = ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114687375)]);
        }

        // The header-type setting is never read in this layout, so each header line gets flag 0.
        prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, fromWhere, 0);

        if (AppSettings.asIsReceipt == true)
        {
            tmpStr = AppSettings.asReceipt;
            prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, toWhere, 0);

            string coName = (!string.IsNullOrEmpty(AppSettings.asReceiptCoName) == true) ? StringTable.Get(1115078048) + AppSettings.asReceiptCoName : string.Empty;
            string coReg = (!string.IsNullOrEmpty(AppSettings.asReceiptRegNo) == true) ? StringTable.Get(1115077213) + AppSettings.asReceiptRegNo : string.Empty;
            string coMobile = (!string.IsNullOrEmpty(AppSettings.asReceiptMobile) == true) ? StringTable.Get(1115077194) + AppSettings.asReceiptMobile : string.Empty;
            string coEmail = (!string.IsNullOrEmpty(AppSettings.asReceiptEmail) == true) ? StringTable.Get(1115077190) + AppSettings.asReceiptEmail : string.Empty;
            tmpStr = coName + coReg + coMobile + coEmail;
            prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, toWhere, 0);
        }
        else
        {
            tmpStr = ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114687395)]);
            prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, toWhere, 0);

            tmpStr = ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114686571)]);
            prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, toWhere, 0);

            string coName = (!string.IsNullOrEmpty(ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114686545)]))) ? StringTable.Get(1115078048) + ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114686545)]) : string.Empty;
            string coReg = (!string.IsNullOrEmpty(ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114686543)]))) ? StringTable.Get(1115077213) + ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114686543)]) : string.Empty;
            string coMobile = (!string.IsNullOrEmpty(ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114858166)]))) ? StringTable.Get(1115077194) + ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114858166)]) : string.Empty;
            string coEmail = (!string.IsNullOrEmpty(ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114833607)]))) ? StringTable.Get(1115077190) + ValueConverter.txtDBString(initDt.Rows[0][StringTable.Get(1114833607)]) : string.Empty;
            tmpStr = coName + coReg + coMobile + coEmail;
            prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, toWhere, 0);
        }

        tmpStr = prDoc.popHeader(charSize);
        prDoc.popHeader(tmpStr, 0);

        tmpStr = StringTable.Get(1115076741);
        prDoc.popHeader(tmpStr, LinePrinter.LineFlags.Center, fromWhere, 0);

        DateTime dPrint = Convert.ToDateTime(ValueConverter.tryParseDBDateTime(tranDt.Rows[0][StringTable.Get(1114679850)]));

        string cs = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1114684745)]);
        // The time uses its own format string here, placed in 8 columns after a 24-column left
        // part.
        string tm = dPrint.ToString(StringTable.Get(1114860052));
        tmpStr = prDoc.createSpace(StringTable.Get(1115076804) + cs, 24) + prDoc.createSpaceRight(tm, 8);
        prDoc.popHeader(tmpStr, 0);

        string tblNo = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1114700191)]);
        string dt = dPrint.ToString(StringTable.Get(1114701816));
        // The table line holds only the number padded to 28; the date formatted into dt is not
        // printed in this layout.
        tmpStr = prDoc.createSpace(StringTable.Get(1115076848) + tblNo, 28);
        prDoc.popHeader(tmpStr, 0);

        string vehNo = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1114735476)]);

        int adtt_tnd = 0;
        adtt_tnd = ValueConverter.ToInt(AppSettings.asPrintCustomerType);

        // Same customer-type choice as the wider layouts, with labels of their own and a width of
        // 28.
        if (adtt_tnd == 1)
        {

            tmpStr = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1115062764)]);
            tmpStr = prDoc.createSpace(StringTable.Get(1115076844) + tmpStr, 28);
            prDoc.popHeader(tmpStr, 0);
        }
        else if (adtt_tnd == 2)
        {

            tmpStr = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1115077152)]);
            tmpStr = prDoc.createSpace(StringTable.Get(1115076760) + tmpStr, 28);
            prDoc.popHeader(tmpStr, 0);
        }
        else if (adtt_tnd == 3)
        {

            tmpStr = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1115062764)]);
            tmpStr = prDoc.createSpace(StringTable.Get(1115076844) + tmpStr, 28);
            prDoc.popHeader(tmpStr, 0);

            tmpStr = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1115077152)]);
            tmpStr = prDoc.createSpace(StringTable.Get(1115076760) + tmpStr, 28);
            prDoc.popHeader(tmpStr, 0);
        }

        prDoc.popHeader(charSize, LinePrinter.LineFlags.None, 0);
        for (int i = 0; i < dtGrp.Rows.Count; i++)
        {
            DataRow drPrint = dtGrp.Rows[i];

            string itmName = ValueConverter.txtDBString(drPrint[StringTable.Get(1114663420)]);
            string qty = ValueConverter.txtDBString(drPrint[StringTable.Get(1114663403)]);
            // Name padded to 25 plus the quantity right-aligned in 7 fills the 32 columns, so
            // there is no separate quantity column below.
            tmpStr = prDoc.createSpace(itmName, 25) + prDoc.createSpaceRight(qty, 7);
            prDoc.popHeader(tmpStr, 0);

            decimal uprc = ValueConverter.ToDecimal(drPrint[StringTable.Get(1114887407)]);
            decimal astt = ValueConverter.ToDecimal(drPrint[StringTable.Get(1115077318)]);
            decimal adtt = ValueConverter.ToDecimal(drPrint[StringTable.Get(1115077366)]);
            decimal admt = ValueConverter.ToDecimal(drPrint[StringTable.Get(1115077350)]);

            decimal Disc_Amt = ValueConverter.ToDecimal(drPrint[StringTable.Get(1114679962)]);
            // Unit values use a different format string from Actual_Amt.
            string Disc_Per_Unt = Disc_Amt.ToString(StringTable.Get(1114775143));
            Disc_Amt = ValueConverter.ToDecimal(drPrint[StringTable.Get(1114666594)]);
            string Unt_Pri = Disc_Amt.ToString(StringTable.Get(1114775143));
            Disc_Amt = ValueConverter.ToDecimal(drPrint[StringTable.Get(1114745477)]);
            string Actual_Amt = Disc_Amt.ToString(StringTable.Get(1114674954));

            if (uprc > decimal.Zero)
            {
                string adm = asCatchDiscString(uprc, astt, adtt, admt);
                // Only 5 columns for the first value, then the separator, the price in 11 and the
                // filler from popHeader(15).
                tmpStr = prDoc.createSpace(Disc_Per_Unt, 5) + StringTable.Get(1114685032) + prDoc.createSpaceRight(Unt_Pri, 11) + prDoc.popHeader(15);
                prDoc.popHeader(tmpStr, 0);
                tmpStr = prDoc.createSpace(StringTable.Get(1115076659) + adm, 17) + StringTable.Get(1114673589) + prDoc.createSpaceRight(Actual_Amt, 14);
                prDoc.popHeader(tmpStr, 0);

            }
            else
            {
                // Single-line form: 5, separator, 11, separator, 14.
                tmpStr = prDoc.createSpace(Disc_Per_Unt, 5) + StringTable.Get(1114685032) + prDoc.createSpaceRight(Unt_Pri, 11) + StringTable.Get(1114673589) + prDoc.createSpaceRight(Actual_Amt, 14);
                prDoc.popHeader(tmpStr, 0);
            }
        }
        prDoc.popHeader(charSize, LinePrinter.LineFlags.None, 0);

        decimal sub_Final_Amt = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1115077301)]);
        // Totals use a 13-column label and an 18-column amount after the separator.
        tmpStr = prDoc.createSpace(StringTable.Get(1114637804), 13);
        tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(sub_Final_Amt.ToString(StringTable.Get(1114674954)), 18);
        prDoc.popHeader(tmpStr, 0);

        sub_Final_Amt = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1115077453)]);
        if (sub_Final_Amt > decimal.Zero)
        {
            tmpStr = prDoc.createSpace(StringTable.Get(1114760780), 13);
            tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(sub_Final_Amt.ToString(StringTable.Get(1114674954)), 18);
            prDoc.popHeader(tmpStr, 0);
            no_name++;
        }

        sub_Final_Amt = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1114887345)]);
        if (sub_Final_Amt > decimal.Zero)
        {
            tmpStr = prDoc.createSpace(StringTable.Get(1114760759), 13);
            tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(sub_Final_Amt.ToString(StringTable.Get(1114674954)), 18);
            prDoc.popHeader(tmpStr, 0);
            no_name++;
        }

        sub_Final_Amt = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1115077488)]);
        if (sub_Final_Amt > decimal.Zero)
        {
            tmpStr = prDoc.createSpace(StringTable.Get(1114689390), 13);
            tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(sub_Final_Amt.ToString(StringTable.Get(1114674954)), 18);
            prDoc.popHeader(tmpStr, 0);
            no_name++;
        }


        if (no_name > 0)
        {
            sub_Final_Amt = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1114982423)]);
            tmpStr = prDoc.createSpace(StringTable.Get(1115077384), 13);
            tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(sub_Final_Amt.ToString(StringTable.Get(1114674954)), 18);
            prDoc.popHeader(tmpStr, 0);
            // The double rule is 18 characters long here, against 20 in the wider layouts.
            prDoc.popHeader(18, LinePrinter.LineFlags.Double, 0);
        }

        decimal unFinTtl = 0, finTtl = 0;
        unFinTtl = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1115077434)]);
        if (unFinTtl > decimal.Zero)
        {
            tmpStr = prDoc.createSpace(StringTable.Get(1115077417), 13);
            tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(unFinTtl.ToString(StringTable.Get(1114674954)), 18);
            prDoc.popHeader(tmpStr, 0);
            ttlGst += unFinTtl;
        }

        finTtl = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1115077525)]);
        if (finTtl > decimal.Zero)
        {
            tmpStr = prDoc.createSpace(StringTable.Get(1115077510), 13);
            tmpStr = tmpStr + StringTable.Get(1114673589) + prDoc.createSpaceRight(finTtl.ToString(StringTable.Get(1114674954)), 18);
            prDoc.popHeader(tmpStr, 0);
            ttlGst += finTtl;
        }

        decimal shrt_Amt = ValueConverter.ToDecimal(tranDt.Rows[0][StringTable.Get(1114982423)]);
        decimal netAmt = ttlGst - shrt_Amt;

        tmpStr = prDoc.popHeader(charSize);
        prDoc.popHeader(tmpStr, 0);

        string rec = ValueConverter.txtDBString(tranDt.Rows[0][StringTable.Get(1114680024)]);
        // Unlike the wider layouts, the remark is not trimmed first, so text made only of spaces
        // is still printed.
        if (!rec.Equals(string.Empty))
        {
            prDoc.popHeader(rec, LinePrinter.LineFlags.Center, toWhere, 0);
        }

        // The bound again comes from the page-size field, not from the local 32.
        for (int j1 = 1; j1 <= this.charSize; j1++)
        {
            tmpStr = prDoc.popHeader(charSize);
            prDoc.popHeader(tmpStr, 0);
        }
    }

    /// <summary>
    /// Starts a new Thread, which by default is a foreground thread, so the process stays alive
    /// until every copy has been sent. Execute must already have built prDoc; otherwise tryPrintIt
    /// throws on the null reference, unless posCount is zero or less.
    /// </summary>
    public void StartWorker()
    {
        pTh = new Thread(new ThreadStart(resendToPrinterWithThread));
        pTh.Start();
    }

    /// <summary>
    /// Prints posCount copies; a count of zero or less prints nothing. For example, a count of 2
    /// sends the full text twice, plus the footer twice when placeOfPrinting matches.
    /// </summary>
    private void resendToPrinterWithThread()
    {
        for (int i = 1; i <= posCount; i++)
        {
            tryPrintIt();
        }
    }

    /// <summary>
    /// Reads prDoc on each call, so if another report is built while the worker runs, later copies
    /// carry the new lines.
    /// </summary>
    private void tryPrintIt()
    {
        System.Collections.ArrayList printLi = prDoc.finalResult();
        string pLi = string.Empty;
        // Each line is followed by the separator string, the last one included, giving a single
        // text for one print_doc call.
        foreach (string li in printLi)
        {
            pLi = pLi + li + StringTable.Get(1114675397);
        }
        FileWriter.print_doc(nPosPrinterName, pLi);
        // The footer from FooterProvider is sent as its own print job, after the main text and
        // only when placeOfPrinting ends with the given suffix.
        if (placeOfPrinting.EndsWith(StringTable.Get(1114855088)))
        {
            string dT = FooterProvider.dize_ac_p();
            FileWriter.print_doc(nPosPrinterName, dT);
        }
    }

    /// <summary>
    /// Joins the positive values of the four prices into one string. Only the first value is
    /// written without a leading separator, and the builders call this only when prc is positive,
    /// so their result always starts with it. For example, 10, 0, 8 and 7 give the formatted 10,
    /// then the separator and 8, then the separator and 7; the zero is skipped.
    /// </summary>
    private string asCatchDiscString(decimal prc, decimal pSpecial, decimal pMember, decimal pTrade)
    {
        string finalStr = string.Empty;

        if (prc > decimal.Zero)
        {
            finalStr = finalStr + prc.ToString(StringTable.Get(1114674954));
        }

        // Each later price is appended with the separator only when greater than zero; zero or
        // negative prices leave no trace in the string.
        if (pSpecial > decimal.Zero)
        {
            finalStr = finalStr + StringTable.Get(1115076749) + pSpecial.ToString(StringTable.Get(1114674954));
        }

        if (pMember > decimal.Zero)
        {
            finalStr = finalStr + StringTable.Get(1115076749) + pMember.ToString(StringTable.Get(1114674954));
        }

        if (pTrade > decimal.Zero)
        {
            finalStr = finalStr + StringTable.Get(1115076749) + pTrade.ToString(StringTable.Get(1114674954));
        }

        // All four values at zero or below give an empty string.
        return finalStr;
    }
}
