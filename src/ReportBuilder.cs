/// <summary>
/// Builds a text printout for one invoice and sends it to a printer path. Dispatch copies print
/// settings from AppSettings into fields and, based on paper width, column mode and layout style,
/// calls one of eight writer methods. Each writer reloads the invoice DataSet through
/// TableSetBuilder, creates a new LinePrinter of 32, 40 or 48 columns and appends the header, item,
/// totals, payment and footer lines to it. Start then runs PrintCopies on a new thread, which calls
/// PrintOnce copyCount times; each call joins the buffered lines and writes them to printerPath.
/// Dispatch must run before Start, because the thread reads the printer, copyCount, printerPath and
/// printerName fields that Dispatch and the writer leave behind.
/// </summary>
internal sealed class ReportBuilder {
    private QueryRunner queryRunner;
    /// <summary>
    /// Line buffer for the current printout. Each writer method replaces it with a new LinePrinter
    /// sized to that writer's column width. PrintOnce reads its lines on the print thread, so a
    /// writer must have built it before Start is called.
    /// </summary>
    private LinePrinter printer;
    /// <summary>
    /// Number of blank lines each writer adds at the very end. Dispatch loads it with
    /// Convert.ToInt32. The feed loops count from 1 up to this value, so zero or a negative value
    /// adds no lines.
    /// </summary>
    private int feedLines;
    /// <summary>
    /// How many times PrintCopies calls PrintOnce. Dispatch sets it. The loop starts at 1, so a
    /// value below 1 means the print thread sends nothing at all.
    /// </summary>
    private int copyCount;
    /// <summary>
    /// Each call to Start creates and starts a new thread and overwrites this reference with it.
    /// </summary>
    private System.Threading.Thread printThread;
    /// <summary>
    /// One instance per builder, created in the constructor. Every writer uses it to build the
    /// period line that is added to the footer when the static FeeCalculator.Mode is non-zero.
    /// </summary>
    private FeeCalculator feeCalculator;
    #region CAC_GIA_TRI
    /// <summary>
    /// Every writer passes this key to a new TableSetBuilder, so repeated writer calls always
    /// reload data for the same invoice.
    /// </summary>
    private string invoiceId = string.Empty;
    /// <summary>
    /// Starts as an empty named DataSet and is replaced by the result of BuildDataSet in every
    /// writer. The writers then read the store, invoice and detail tables from it by name.
    /// </summary>
    private System.Data.DataSet dataSet = new System.Data.DataSet(StringTable.Get(1114684547));
    /// <summary>
    /// Compared against three fixed values when the title style is chosen. Only the second value
    /// makes the title emphasized. The third keeps the normal style but prints PriceGroupLine
    /// first. Any other value gives a normal title with no extra line.
    /// </summary>
    private string priceMode = string.Empty;
    /// <summary>
    /// Dispatch compares this against one fixed value. A match selects the compact writers, or the
    /// narrow summary writer on the third paper width. Otherwise the standard or plain summary
    /// writer runs.
    /// </summary>
    private string layoutStyle = string.Empty;
    /// <summary>
    /// PrintOnce checks this for a fixed ending. Only when it matches is the FooterProvider output
    /// written after the content.
    /// </summary>
    private string printerName = string.Empty;
    private string printerOption = string.Empty;
    private string extraOption = string.Empty;
    /// <summary>
    /// Every writer prints this centred near the end, but only when it is not blank after Trim.
    /// </summary>
    private string footerNote = string.Empty;
    private string receiptOption = string.Empty;
    /// <summary>
    /// Target of every FileWriter.Write in PrintOnce. The optional logo, the content and the
    /// optional trailing output all go to this one path, in that order.
    /// </summary>
    private string printerPath = string.Empty;
    #endregion

    /// <summary>
    /// Only stores the invoice id and creates helpers. No settings are read and no data is loaded
    /// until Dispatch runs.
    /// </summary>
    public ReportBuilder(string invoiceId) {
        queryRunner = new QueryRunner(ConfigValues.Session);
        this.invoiceId = invoiceId;
        feeCalculator = new FeeCalculator();
    }

    /// <summary>
    /// Copies the print settings from AppSettings into fields, then calls at most one writer. The
    /// writer is chosen by paper width first, then column mode, then layout style. The first paper
    /// width value leads to 48-column writers, the second to 40-column writers and the third to the
    /// 32-column summary writers. If paperWidth matches none of the three, no writer runs and
    /// printer keeps whatever it held before.
    /// </summary>
    public void Dispatch() {
        #region KHOI_TAO
        // Kept in a field because PrintOnce, running on the print thread, writes every part of the
        // output here.
        printerPath = AppSettings.PrinterPath;
        priceMode = AppSettings.PriceMode;
        // Convert.ToInt32 on a string returns 0 for null and throws FormatException for text that
        // is not an integer. A bad FeedLines or CopyCount setting therefore stops Dispatch before
        // any writer is called.
        feedLines = System.Convert.ToInt32(AppSettings.FeedLines);
        // Read here but used only on the print thread started by Start, which prints that many
        // copies.
        copyCount = System.Convert.ToInt32(AppSettings.CopyCount);
        layoutStyle = AppSettings.LayoutStyle;
        footerNote = AppSettings.FooterNote;
        printerName = AppSettings.PrinterName;
        printerOption = AppSettings.PrinterOption;
        extraOption = AppSettings.ExtraOption;
        receiptOption = AppSettings.ReceiptOption;
        // These two stay local because nothing after the branch choice below needs them.
        string paperWidth = AppSettings.PaperWidth;
        string columnMode = AppSettings.ColumnMode;
        #endregion
        // Example: with the first width value, the matching column mode and the compact style,
        // WriteCompactReport runs and builds a 48-column printout. Changing only the layout style
        // gives WriteStandardReportWide instead.
        if (paperWidth.Equals(StringTable.Get(1114853515))) {
            if (columnMode.Equals(StringTable.Get(1114853553))) {
                if (layoutStyle.Equals(StringTable.Get(1114853830))) {
                    WriteCompactReport();
                } else {
                    WriteStandardReportWide();
                }
            } else {
                // Any column mode other than the compared value selects the alternate layout. In
                // that layout the item line shows quantity and unit before a right-aligned value.
                WriteAlternateReportWide();
            }
        } else if (paperWidth.Equals(StringTable.Get(1114853605))) {
            if (columnMode.Equals(StringTable.Get(1114853553))) {
                if (layoutStyle.Equals(StringTable.Get(1114853830))) {
                    WriteCompactReportNarrow();
                } else {
                    WriteStandardReport();
                }
            } else {
                WriteAlternateReport();
            }
        } else if (paperWidth.Equals(StringTable.Get(1114853631))) {
            if (layoutStyle.Equals(StringTable.Get(1114853830))) {
                WriteSummaryReportNarrow();
            } else {
                WriteSummaryReport();
            }
        }
    }

    /// <summary>
    /// Fills a new 40-column LinePrinter with the printout for invoiceId, in this order: store
    /// header, two invoice lines with dates, optional time lines, a ruled block of item lines,
    /// totals and payments ending in a balance, an optional payment line, notes, the optional fee
    /// period line, and feedLines blank lines. It reads only row 0 of the store and invoice tables
    /// and every row of the detail table. Nothing is sent to the printer here; Start does that
    /// later from the buffered lines.
    /// </summary>
    public void WriteStandardReport() {
        string line, text;
        int fontSize;
        System.Data.DataTable invoiceTable;
        decimal amount;
        string valueText;
        System.Data.DataTable storeTable;
        decimal paidTotal;
        int headerSize, width;
        string amountText;
        LinePrinter.LineStyle normalStyle;
        string extraText, unitName, rowNumber;
        int adjustmentCount;
        LinePrinter.LineStyle titleStyle;
        // Read once per call. For each item it is compared with one fixed value to decide two
        // things: whether the running row number is printed before the item, and whether the
        // following lines are indented by that number's length.
        string lineNumberMode = AppSettings.LineNumberMode;
        int timeMode;
        #region KHOI_TAO
        // Both tables start null and are assigned from the DataSet below. Every later read assumes
        // they were found and hold a first row.
        invoiceTable = null;
        storeTable = null;
        line = string.Empty;
        text = string.Empty;
        valueText = string.Empty;
        amountText = string.Empty;
        extraText = string.Empty;
        unitName = string.Empty;
        rowNumber = string.Empty;
        string itemCode = string.Empty;
        amount = new decimal();
        string paymentLabel;
        int feedIndex;
        decimal quantity2 = new decimal();
        decimal quantity3 = new decimal();
        decimal quantity4 = new decimal();
        int rowCount;
        decimal number, deduction = new decimal();
        paidTotal = new decimal();
        decimal quantityTotal;
        TableSetBuilder builder;
        System.DateTime invoiceDate;
        string periodCode;
        decimal feeBase, balance = new decimal();
        // adjustmentCount counts how many of the two optional adjustment lines in the totals block
        // were printed. The subtotal line and its rule appear only when the count ends above zero.
        adjustmentCount = 0;
        rowCount = 0;
        quantityTotal = new decimal();
        decimal firstTotal = new decimal();
        decimal secondTotal = new decimal();
        #endregion
        #region DU_LIEU_IN
        // A new TableSetBuilder is created on each call, so the data reflects the moment of
        // printing. Its result also replaces the dataSet field.
        builder = new TableSetBuilder(invoiceId);
        dataSet = builder.BuildDataSet();
        // DataTableCollection returns null for a name it does not hold. BuildDataSet must
        // therefore supply all three of these tables before their rows are read below.
        storeTable = dataSet.Tables[StringTable.Get(1115078079)];
        invoiceTable = dataSet.Tables[StringTable.Get(1114980466)];
        System.Data.DataTable detailTable = dataSet.Tables[StringTable.Get(1114980717)];
        #endregion
        #region IN_BAO_CAO
        // Every fixed column width in this method is laid out against this 40. For example, the
        // invoice lines use 30 columns plus 10.
        width = 40;
        // The new LinePrinter replaces the one from any earlier writer call, so Start prints only
        // the output of the last writer that ran.
        printer = new LinePrinter(width);
        // Begin is called on the fresh printer before any line is added, the same as in every
        // other writer.
        printer.Begin();
        #region TIEU_DE_HOA_DON
        titleStyle = LinePrinter.LineStyle.Normal;
        normalStyle = LinePrinter.LineStyle.Normal;
        if (priceMode.Equals(StringTable.Get(1114853635))) {
            titleStyle = LinePrinter.LineStyle.Normal;
        } else if (priceMode.Equals(StringTable.Get(1114853686))) {
            titleStyle = LinePrinter.LineStyle.Emphasized;
        } else if (priceMode.Equals(StringTable.Get(1114853668))) {
            titleStyle = LinePrinter.LineStyle.Normal;
            // Because this is added before the title, the price group line is the first line of
            // the printout.
            line = printer.PriceGroupLine();
            printer.AddLine(line, 0);
        }
        #endregion
        #region THONG_TIN_TIEU_DE
        headerSize = 0;
        fontSize = 0;
        // ParseFontSize turns the header font setting into a code, and the branches below map it
        // to a font: code 1 gives 1, codes 2 and 3 give 2, anything else gives 0. The same code is
        // mapped again for the item block and the totals block, so this one setting controls the
        // fonts of all three.
        headerSize = printer.ParseFontSize(AppSettings.HeaderFontSize);
        if (headerSize == 1) {
            fontSize = 1;
        } else if (headerSize == 2) {
            fontSize = 2;
        } else if (headerSize == 3) {
            fontSize = 2;
        } else {
            fontSize = 0;
        }
        #endregion
        #region HIEU_THOI_GIAN
        timeMode = 0;
        // Codes 1, 2 and 3 choose which time fields print below the invoice lines. Any other value
        // prints no time line.
        timeMode = printer.ParseTimeMode(AppSettings.TimeDisplay);
        #endregion
        #region HIEU_TEN_TAI_KHOAN
        // When enabled, a custom title from settings replaces the name stored in the first row of
        // the store table.
        if (AppSettings.UseCustomTitle) {
            line = AppSettings.CustomTitle;
        } else {
            // Rows[0] throws when the store table has no rows, so the store table must hold at
            // least one row whenever the custom title is off.
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114687375)]);
        }
        printer.AddLine(line, LinePrinter.LineFlags.Center, titleStyle, fontSize);
        // With a custom address, the contact line is built from custom settings. Without it, two
        // more address fields and the contact fields of the store row are used.
        if (AppSettings.UseCustomAddress) {
            line = AppSettings.CustomAddress;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            // Each of the four contact parts gets its label prefix only when its value is
            // non-empty; otherwise the part is an empty string. The joined line therefore holds
            // only the parts that are set. Example: phone and email set, fax and tax code empty,
            // gives phone label, phone, email label, email on one centred line.
            text = !string.IsNullOrEmpty(AppSettings.CustomPhone) ? StringTable.Get(1115078048) + AppSettings.CustomPhone : string.Empty;
            valueText = !string.IsNullOrEmpty(AppSettings.CustomFax) ? StringTable.Get(1115077213) + AppSettings.CustomFax : string.Empty;
            amountText = !string.IsNullOrEmpty(AppSettings.CustomTaxCode) ? StringTable.Get(1115077194) + AppSettings.CustomTaxCode : string.Empty;
            extraText = !string.IsNullOrEmpty(AppSettings.CustomEmail) ? StringTable.Get(1115077190) + AppSettings.CustomEmail : string.Empty;
            // These four locals serve only as scratch space here. They are overwritten later with
            // item and totals text.
            line = text + valueText + amountText + extraText;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        } else {
            // The two store address fields each get their own centred line at the header font.
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114687395)]);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686571)]);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            // Each store field is read twice, once for the emptiness test and once for the value,
            // and both reads are expected to give the same text.
            text = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686545)])) ? StringTable.Get(1115078048) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686545)]) : string.Empty;
            valueText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686543)])) ? StringTable.Get(1115077213) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686543)]) : string.Empty;
            amountText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114858166)])) ? StringTable.Get(1115077194) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114858166)]) : string.Empty;
            extraText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114833607)])) ? StringTable.Get(1115077190) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114833607)]) : string.Empty;
            line = text + valueText + amountText + extraText;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        }
        // The blank separator after the header is always added at font 0, whatever font the header
        // used.
        line = printer.BlankLine(width);
        printer.AddLine(line, 0);
        // The invoice date is parsed once and reused for both date columns and, at the end, for
        // the fee period text. Convert.ToDateTime throws if the converted value cannot be read as
        // a date.
        invoiceDate = System.Convert.ToDateTime(ValueConverter.ToDateValue(invoiceTable.Rows[0][StringTable.Get(1114679850)]));
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114684745)]);
        valueText = invoiceDate.ToString(StringTable.Get(1115077237));
        // A 30-column label-and-number part plus a 10-column date fills the 40-column width
        // exactly.
        line = printer.AlignLeft(StringTable.Get(1115077222) + text, 30) + printer.AlignRight(valueText, 10);
        printer.AddLine(line, fontSize);
        // The second invoice line pairs another invoice field with a second format of the same
        // date.
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114700191)]);
        valueText = invoiceDate.ToString(StringTable.Get(1114701816));
        line = printer.AlignLeft(StringTable.Get(1115077140) + text, 30) + printer.AlignRight(valueText, 10);
        printer.AddLine(line, fontSize);
        ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077122)]);
        // periodCode is needed only by BuildPeriodText at the end of the method.
        periodCode = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114735476)]);
        #region THOI_GIAN
        // Mode 3 prints both time lines: first the field used by mode 1, then the field used by
        // mode 2.
        if (timeMode == 1) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115062764)]);
            line = printer.AlignLeft(StringTable.Get(1115077170) + text, 49);
            printer.AddLine(line, fontSize);
        } else if (timeMode == 2) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077152)]);
            line = printer.AlignLeft(StringTable.Get(1115077343) + text, 49);
            printer.AddLine(line, fontSize);
        } else if (timeMode == 3) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115062764)]);
            line = printer.AlignLeft(StringTable.Get(1115077170) + text, 49);
            printer.AddLine(line, fontSize);
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077152)]);
            line = printer.AlignLeft(StringTable.Get(1115077343) + text, 49);
            printer.AddLine(line, fontSize);
        }
        #endregion
        #endregion
        #region CHI_TIET_HOA_DON
        // For item lines, header code 3 maps to font 1 instead of 2. Codes 1 and 2 keep the same
        // font as in the header.
        if (headerSize == 1) {
            fontSize = 1;
        } else if (headerSize == 2) {
            fontSize = 2;
        } else if (headerSize == 3) {
            fontSize = 1;
        } else {
            fontSize = 0;
        }
        // Full-width rule above the item lines. A matching rule closes the block after the loop.
        printer.AddRule(width, LinePrinter.LineFlags.Left, fontSize);
        // One pass per detail row. With an empty detail table only the two rules print and
        // rowCount stays 0.
        foreach (System.Data.DataRow row in detailTable.Rows) {
            rowCount++;
            // The row number text is rowCount followed by a fixed suffix. Its length is reused
            // below to indent the following lines so they line up under the item text. Example:
            // row 12 gives a text one character longer than row 3 does.
            rowNumber = rowCount.ToString() + StringTable.Get(1115077325);
            // The item code is always followed by a fixed separator, which keeps it apart from the
            // item text.
            itemCode = ValueConverter.ToText(row[StringTable.Get(1115076779)]) + StringTable.Get(1114674021);
            text = ValueConverter.ToText(row[StringTable.Get(1114663420)]);
            unitName = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
            ValueConverter.ToText(row[StringTable.Get(1114663214)]);
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114666594)]);
            // valueText holds a formatted numeric column of this row for the next line. text and
            // amountText are refilled a few lines further down.
            valueText = number.ToString(StringTable.Get(1114674954));
            // The first item line is always added at font 0 and limited to 40 columns, whatever
            // font the item block uses.
            if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                line = printer.AlignLeft(rowNumber + itemCode + text, 40);
                printer.AddLine(line, 0);
            } else {
                line = printer.AlignLeft(itemCode + text, 40);
                printer.AddLine(line, 0);
            }
            // amount and quantity2 to quantity4 are four per-row values. Their sum decides whether
            // the row gets a two-line or a one-line layout below.
            amount = ValueConverter.ToDecimal(row[StringTable.Get(1114887407)]);
            quantity2 = ValueConverter.ToDecimal(row[StringTable.Get(1115077318)]);
            quantity3 = ValueConverter.ToDecimal(row[StringTable.Get(1115077366)]);
            quantity4 = ValueConverter.ToDecimal(row[StringTable.Get(1115077350)]);
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
            // text is reused here: it now holds another formatted column, replacing the item text
            // already printed above.
            text = number.ToString(StringTable.Get(1114674954));
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114745477)]);
            amountText = number.ToString(StringTable.Get(1114674954));
            quantityTotal = quantityTotal + ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
            // When the sum is above zero, a second line is printed with the FormatQuantities text
            // and the line amount. When the sum is zero or less, the amount is added to the end of
            // the numeric line instead. Example: values 0, 2, 0, 0 sum to 2, so the two-line form
            // is used.
            if (amount + quantity2 + quantity3 + quantity4 > 0) {
                // This label makes FormatQuantities use the same number format as the numeric
                // columns of this layout.
                extraText = FormatQuantities(amount, quantity2, quantity3, quantity4, StringTable.Get(1114755469));
                if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                    // Padding of rowNumber.Length columns shifts this line right by exactly the
                    // width of the row number printed above it.
                    line = printer.AlignLeft("", rowNumber.Length) + printer.AlignLeft(valueText, 10) + StringTable.Get(1115077270) + printer.AlignLeft(text, 6) + StringTable.Get(1114674021) + printer.AlignLeft(unitName, 4);
                    printer.AddLine(line, fontSize);
                } else {
                    line = printer.AlignLeft(valueText, 11) + StringTable.Get(1115077263) + printer.AlignLeft(text, 6) + StringTable.Get(1114674021) + printer.AlignLeft(unitName, 4);
                    printer.AddLine(line, fontSize);
                }
                // 25 columns for the quantities text, a fixed separator, then 14 right-aligned
                // columns for the amount.
                line = printer.AlignLeft(StringTable.Get(1115077305) + extraText, 25) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 14);
                printer.AddLine(line, fontSize);
            } else {
                if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                    // The amount column is 18 - rowNumber.Length wide, so the line length does not
                    // depend on the row number: indent plus amount width always adds up to 18.
                    // Example: a 3-character row number text gives a 15-column amount column.
                    line = printer.AlignLeft("", rowNumber.Length) + printer.AlignLeft(valueText, 10) + StringTable.Get(1115077270) + printer.AlignLeft(text, 6) + StringTable.Get(1114674021) + printer.AlignLeft(unitName, 4) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 18 - rowNumber.Length);
                    printer.AddLine(line, fontSize);
                } else {
                    // Without row numbers there is no indent, and the amount column is a fixed 14
                    // wide.
                    line = printer.AlignLeft(valueText, 11) + StringTable.Get(1115077263) + printer.AlignLeft(text, 6) + StringTable.Get(1114674021) + printer.AlignLeft(unitName, 4) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 14);
                    printer.AddLine(line, fontSize);
                }
            }
        }
        printer.AddRule(width, LinePrinter.LineFlags.Left, fontSize);
        #endregion
        #region IN_MOT_BO
        // The totals block uses the header font mapping again, so code 3 goes back to font 2 here.
        if (headerSize == 1) {
            fontSize = 1;
        } else if (headerSize == 2) {
            fontSize = 2;
        } else if (headerSize == 3) {
            fontSize = 2;
        } else {
            fontSize = 0;
        }
        // firstTotal and secondTotal come from the invoice row, not from sums over the detail
        // loop.
        firstTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076955)]);
        secondTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076941)]);
        // amount is reused for each totals field in turn, so it always holds the last field read.
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076976)]);
        text = rowCount.ToString();
        valueText = firstTotal.ToString(StringTable.Get(1114775143));
        // Each of these two lines joins a fixed label, a total padded to 11 columns, a separator,
        // and an amount right-aligned in 20 columns. Both are added at font 0.
        line = StringTable.Get(1115076974) + printer.AlignLeft(valueText, 11) + StringTable.Get(1114674021) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 20);
        printer.AddLine(line, 0);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076893)]);
        valueText = secondTotal.ToString(StringTable.Get(1114775143));
        valueText = StringTable.Get(1115076877) + printer.AlignLeft(valueText, 11) + StringTable.Get(1114674021) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 20);
        printer.AddLine(valueText, 0);
        // From here on, each line is a label padded to 19 columns, a separator, and a value
        // right-aligned in 20 columns.
        text = printer.AlignLeft(StringTable.Get(1115076924), 19);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077301)]);
        line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 20);
        printer.AddLine(line, 0);
        // The next two invoice fields are optional. Each prints at the totals font only when
        // positive, and each adds one to adjustmentCount.
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077453)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114760780), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            adjustmentCount++;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077488)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114689390), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            adjustmentCount++;
        }
        // When at least one adjustment line printed, the field later used as the deduction is
        // printed as a subtotal, followed by a 20-column right-aligned rule.
        if (adjustmentCount > 0) {
            amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114982423)]);
            text = printer.AlignLeft(StringTable.Get(1115077384), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            printer.AddRule(20, LinePrinter.LineFlags.Right, fontSize);
        }
        // Five payment fields follow. Each is printed and added to paidTotal only when positive,
        // so zero and negative values are skipped and left out of the sum.
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077434)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077417), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114955536)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114686325), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077413)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077588), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077574)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077618), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077605)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114770593), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        // balance is paidTotal minus the deduction field. Example: payment lines of 100 and 50
        // with a deduction of 30 give a balance of 120. With no positive payments, the balance is
        // the deduction negated.
        deduction = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114982423)]);
        balance = paidTotal - deduction;
        // The rule and balance line always print, even when none of the payment lines did.
        printer.AddRule(20, LinePrinter.LineFlags.Right, fontSize);
        text = printer.AlignLeft(StringTable.Get(1114677012), 19);
        line = text + StringTable.Get(1114673589) + printer.AlignRight(balance.ToString(StringTable.Get(1114674954)), 20);
        printer.AddLine(line, fontSize);
        paidTotal = paidTotal + amount;
        line = printer.BlankLine(width);
        printer.AddLine(line, fontSize);
        #endregion
        #region PHAN_HOI_KEM_THEO_HOA_DON
        // Another invoice amount plus its type code. The amount prints only when positive. Its
        // label is chosen from two type values, and any other type gets an empty label while the
        // amount still prints.
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077556)]);
        valueText = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077543)]);
        if (amount > 0) {
            paymentLabel = string.Empty;
            if (valueText.Equals(StringTable.Get(1115077510))) {
                paymentLabel = StringTable.Get(1115076910);
            } else if (valueText.Equals(StringTable.Get(1115076712))) {
                paymentLabel = StringTable.Get(1115077064);
            }
            text = printer.AlignLeft(paymentLabel, 20);
            // Label in 20 columns and amount right-aligned in 21, with the separator between them.
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 21);
            printer.AddLine(line, fontSize);
        }
        line = printer.BlankLine(width);
        printer.AddLine(line, fontSize);
        // The invoice note prints centred only when it is not blank after Trim.
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114680024)]);
        if (!text.Trim().Equals(string.Empty)) {
            printer.AddLine(text, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        }
        if (!footerNote.Trim().Equals(string.Empty)) {
            printer.AddLine(footerNote, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        }
        // FeeCalculator.Mode is static and shared by all builders. When it is non-zero, the period
        // text is framed by two full-width rules: the first at font 0, the second at the totals
        // font.
        if (FeeCalculator.Mode != 0) {
            printer.AddRule(width, LinePrinter.LineFlags.Left, 0);
            feeBase = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114858985)]);
            // BuildPeriodText receives the invoice date parsed in the header step, the fee base
            // field and the period code read earlier.
            line = feeCalculator.BuildPeriodText(invoiceDate, feeBase, periodCode);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            printer.AddRule(width, LinePrinter.LineFlags.Left, fontSize);
        }
        // Trailing blank lines at font 0. The count is the FeedLines setting loaded by Dispatch.
        for (feedIndex = 1; feedIndex <= feedLines; feedIndex = feedIndex + 1) {
            line = printer.BlankLine(width);
            printer.AddLine(line, 0);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Runs the same steps on the same data as WriteStandardReport, but on a 48-column printer.
    /// Only the column widths, the FormatQuantities label and the number format of the two top
    /// totals lines differ.
    /// </summary>
    public void WriteStandardReportWide() {
        string line, text;
        int fontSize;
        System.Data.DataTable invoiceTable;
        decimal amount;
        string valueText;
        System.Data.DataTable storeTable;
        decimal paidTotal;
        int headerSize, width;
        string amountText;
        LinePrinter.LineStyle normalStyle;
        string extraText, unitName, rowNumber;
        int adjustmentCount;
        LinePrinter.LineStyle titleStyle;
        string lineNumberMode = AppSettings.LineNumberMode;
        int timeMode;
        #region KHOI_TAO
        invoiceTable = null;
        storeTable = null;
        line = string.Empty;
        text = string.Empty;
        valueText = string.Empty;
        amountText = string.Empty;
        extraText = string.Empty;
        unitName = string.Empty;
        rowNumber = string.Empty;
        string itemCode = string.Empty;
        amount = new decimal();
        string paymentLabel;
        int feedIndex;
        decimal quantity2 = new decimal();
        decimal quantity3 = new decimal();
        decimal quantity4 = new decimal();
        int rowCount;
        decimal number, deduction = new decimal();
        paidTotal = new decimal();
        decimal quantityTotal;
        TableSetBuilder builder;
        System.DateTime invoiceDate;
        string periodCode;
        decimal feeBase, balance = new decimal();
        adjustmentCount = 0;
        rowCount = 0;
        quantityTotal = new decimal();
        decimal firstTotal = new decimal();
        decimal secondTotal = new decimal();
        #endregion
        #region DU_LIEU_IN
        builder = new TableSetBuilder(invoiceId);
        dataSet = builder.BuildDataSet();
        storeTable = dataSet.Tables[StringTable.Get(1115078079)];
        invoiceTable = dataSet.Tables[StringTable.Get(1114980466)];
        System.Data.DataTable detailTable = dataSet.Tables[StringTable.Get(1114980717)];
        #endregion
        #region IN_BAO_CAO
        // At 48 columns the invoice lines below split into 38 columns plus a 10-column date.
        width = 48;
        printer = new LinePrinter(width);
        printer.Begin();
        #region TIEU_DE_HOA_DON
        titleStyle = LinePrinter.LineStyle.Normal;
        normalStyle = LinePrinter.LineStyle.Normal;
        if (priceMode.Equals(StringTable.Get(1114853635))) {
           titleStyle = LinePrinter.LineStyle.Normal;
        } else if (priceMode.Equals(StringTable.Get(1114853686))) {
            titleStyle = LinePrinter.LineStyle.Emphasized;
        } else if (priceMode.Equals(StringTable.Get(1114853668))) {
            titleStyle = LinePrinter.LineStyle.Normal;
            line = printer.PriceGroupLine();
            printer.AddLine(line, 0);
        }
        #endregion
        #region THONG_TIN_TIEU_DE
        headerSize = 0;
        fontSize = 0;
        headerSize = printer.ParseFontSize(AppSettings.HeaderFontSize);
        if (headerSize == 1) {
            fontSize = 1;
        } else if (headerSize == 2) {
            fontSize = 2;
        } else if (headerSize == 3) {
            fontSize = 2;
        } else {
            fontSize = 0;
        }
        #endregion
        #region HIEU_THOI_GIAN
        timeMode = 0;
        timeMode = printer.ParseTimeMode(AppSettings.TimeDisplay);
        #endregion
        #region HIEU_TEN_TAI_KHOAN
        if (AppSettings.UseCustomTitle) {
            line = AppSettings.CustomTitle;
        } else {
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114687375)]);
        }
        printer.AddLine(line, LinePrinter.LineFlags.Center, titleStyle, fontSize);
        if (AppSettings.UseCustomAddress) {
            line = AppSettings.CustomAddress;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            text = !string.IsNullOrEmpty(AppSettings.CustomPhone) ? StringTable.Get(1115078048) + AppSettings.CustomPhone : string.Empty;
            valueText = !string.IsNullOrEmpty(AppSettings.CustomFax) ? StringTable.Get(1115077213) + AppSettings.CustomFax : string.Empty;
            amountText = !string.IsNullOrEmpty(AppSettings.CustomTaxCode) ? StringTable.Get(1115077194) + AppSettings.CustomTaxCode : string.Empty;
            extraText = !string.IsNullOrEmpty(AppSettings.CustomEmail) ? StringTable.Get(1115077190) + AppSettings.CustomEmail : string.Empty;
            line = text + valueText + amountText + extraText;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        } else {
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114687395)]);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686571)]);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            text = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686545)])) ? StringTable.Get(1115078048) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686545)]) : string.Empty;
            valueText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686543)])) ? StringTable.Get(1115077213) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686543)]) : string.Empty;
            amountText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114858166)])) ? StringTable.Get(1115077194) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114858166)]) : string.Empty;
            extraText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114833607)])) ? StringTable.Get(1115077190) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114833607)]) : string.Empty;
            line = text + valueText + amountText + extraText;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        }
        line = printer.BlankLine(width);
        printer.AddLine(line, 0);
        invoiceDate = System.Convert.ToDateTime(ValueConverter.ToDateValue(invoiceTable.Rows[0][StringTable.Get(1114679850)]));
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114684745)]);
        valueText = invoiceDate.ToString(StringTable.Get(1115077237));
        line = printer.AlignLeft(StringTable.Get(1115077222) + text, 38) + printer.AlignRight(valueText, 10);
        printer.AddLine(line, fontSize);
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114700191)]);
        valueText = invoiceDate.ToString(StringTable.Get(1114701816));
        line = printer.AlignLeft(StringTable.Get(1115077140) + text, 38) + printer.AlignRight(valueText, 10);
        printer.AddLine(line, fontSize);
        ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077122)]);
        periodCode = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114735476)]);
        #region THOI_GIAN
        if (timeMode == 1) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115062764)]);
            line = printer.AlignLeft(StringTable.Get(1115077170) + text, 48);
            printer.AddLine(line, fontSize);
        } else if (timeMode == 2) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077152)]);
            line = printer.AlignLeft(StringTable.Get(1115077343) + text, 48);
            printer.AddLine(line, fontSize);
        } else if (timeMode == 3) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115062764)]);
            line = printer.AlignLeft(StringTable.Get(1115077170) + text, 48);
            printer.AddLine(line, fontSize);
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077152)]);
            line = printer.AlignLeft(StringTable.Get(1115077343) + text, 48);
            printer.AddLine(line, fontSize);
        }
        #endregion
        #endregion
        #region CHI_TIET_HOA_DON
        if (headerSize == 1) {
            fontSize = 1;
        } else if (headerSize == 2) {
            fontSize = 2;
        } else if (headerSize == 3) {
            fontSize = 1;
        } else {
            fontSize = 0;
        }
        printer.AddRule(width, LinePrinter.LineFlags.Left, fontSize);
        foreach (System.Data.DataRow row in detailTable.Rows) {
            rowCount++;
            rowNumber = rowCount.ToString() + StringTable.Get(1115077325);
            itemCode = ValueConverter.ToText(row[StringTable.Get(1115076779)]) + StringTable.Get(1114674021);
            text = ValueConverter.ToText(row[StringTable.Get(1114663420)]);
            unitName = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
            ValueConverter.ToText(row[StringTable.Get(1114663214)]);
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114666594)]);
            valueText = number.ToString(StringTable.Get(1114674954));
            if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                // The first item line is limited to 48 columns here and is still added at font 0.
                line = printer.AlignLeft(rowNumber + itemCode + text, 48);
                printer.AddLine(line, 0);
            } else {
                line = printer.AlignLeft(itemCode + text, 48);
                printer.AddLine(line, 0);
            }
            amount = ValueConverter.ToDecimal(row[StringTable.Get(1114887407)]);
            quantity2 = ValueConverter.ToDecimal(row[StringTable.Get(1115077318)]);
            quantity3 = ValueConverter.ToDecimal(row[StringTable.Get(1115077366)]);
            quantity4 = ValueConverter.ToDecimal(row[StringTable.Get(1115077350)]);
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
            text = number.ToString(StringTable.Get(1114674954));
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114745477)]);
            amountText = number.ToString(StringTable.Get(1114674954));
            quantityTotal = quantityTotal + ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
            if (amount + quantity2 + quantity3 + quantity4 > 0) {
                // This label differs from the 40-column method's. FormatQuantities checks for both
                // labels, so both select the same number format.
                extraText = FormatQuantities(amount, quantity2, quantity3, quantity4, StringTable.Get(1115076666));
                if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                    // With row numbers the value column is 15 wide. The unnumbered line below uses
                    // 20, 10 and 8, so the two forms place their columns differently.
                    line = printer.AlignLeft("", rowNumber.Length) + printer.AlignLeft(valueText, 15) + StringTable.Get(1115077270) + printer.AlignLeft(text, 6) + StringTable.Get(1114674021) + printer.AlignLeft(unitName, 4);
                    printer.AddLine(line, fontSize);
                } else {
                    line = printer.AlignLeft(valueText, 20) + StringTable.Get(1115077263) + printer.AlignLeft(text, 10) + StringTable.Get(1114674021) + printer.AlignLeft(unitName, 8);
                    printer.AddLine(line, fontSize);
                }
                // 31 columns for the quantities text and 16 for the right-aligned amount.
                line = printer.AlignLeft(StringTable.Get(1115077305) + extraText, 31) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 16);
                printer.AddLine(line, fontSize);
            } else {
                if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                    // As in the 40-column layout, an amount width of 19 - rowNumber.Length keeps
                    // the line the same length for any row number.
                    line = printer.AlignLeft("", rowNumber.Length) + printer.AlignLeft(valueText, 15) + StringTable.Get(1115077270) + printer.AlignLeft(text, 6) + StringTable.Get(1114674021) + printer.AlignLeft(unitName, 4) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 19 - rowNumber.Length);
                    printer.AddLine(line, fontSize);
                } else {
                    // Without row numbers the single-line form uses 15, 6 and 4 columns and an
                    // 18-column amount.
                    line = printer.AlignLeft(valueText, 15) + StringTable.Get(1115077263) + printer.AlignLeft(text, 6) + StringTable.Get(1114674021) + printer.AlignLeft(unitName, 4) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 18);
                    printer.AddLine(line, fontSize);
                }
            }
        }
        printer.AddRule(width, LinePrinter.LineFlags.Left, fontSize);
        #endregion
        #region IN_MOT_BO
        if (headerSize == 1) {
            fontSize = 1;
        } else if (headerSize == 2) {
            fontSize = 2;
        } else if (headerSize == 3) {
            fontSize = 2;
        } else {
            fontSize = 0;
        }

        firstTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076955)]);
        secondTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076941)]);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076976)]);

        text = rowCount.ToString();
        valueText = firstTotal.ToString(StringTable.Get(1114775143));
        // Here the amounts of the two top totals lines use the item amount format, which is not
        // the format used by the 40-column method. Totals are padded to 14 columns and amounts to
        // 25.
        line = StringTable.Get(1115076974) + printer.AlignLeft(valueText, 14) + StringTable.Get(1114674021) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 25);
        printer.AddLine(line, 0);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076893)]);
        valueText = secondTotal.ToString(StringTable.Get(1114775143));
        valueText = StringTable.Get(1115076877) + printer.AlignLeft(valueText, 14) + StringTable.Get(1114674021) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 25);
        printer.AddLine(valueText, 0);

        text = printer.AlignLeft(StringTable.Get(1115076924), 19);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077301)]);
        // In this method the totals, adjustment, payment and balance lines use 19 label columns
        // and 28 value columns.
        line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
        printer.AddLine(line, 0);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077453)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114760780), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            adjustmentCount++;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077488)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114689390), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            adjustmentCount++;
        }
        if (adjustmentCount > 0) {
            amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114982423)]);
            text = printer.AlignLeft(StringTable.Get(1115077384), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            printer.AddRule(20, LinePrinter.LineFlags.Right, fontSize);
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077434)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077417), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114955536)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114686325), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077413)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077588), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077574)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077618), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077605)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114770593), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        deduction = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114982423)]);
        balance = paidTotal - deduction;
        printer.AddRule(20, LinePrinter.LineFlags.Right, fontSize);
        text = printer.AlignLeft(StringTable.Get(1114677012), 19);
        line = text + StringTable.Get(1114673589) + printer.AlignRight(balance.ToString(StringTable.Get(1114674954)), 28);
        printer.AddLine(line, fontSize);
        paidTotal = paidTotal + amount;
        line = printer.BlankLine(width);
        printer.AddLine(line, fontSize);
        #endregion
        #region PHAN_HOI_KEM_THEO_HOA_DON
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077556)]);
        valueText = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077543)]);
        if (amount > 0) {
            paymentLabel = string.Empty;
            if (valueText.Equals(StringTable.Get(1115077510))) {
                paymentLabel = StringTable.Get(1115076910);
            } else if (valueText.Equals(StringTable.Get(1115076712))) {
                paymentLabel = StringTable.Get(1115077064);
            }
            text = printer.AlignLeft(paymentLabel, 20);
            // The payment line keeps the same 20 plus 21 widths as the 40-column layout.
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 21);
            printer.AddLine(line, fontSize);
        }
        line = printer.BlankLine(width);
        printer.AddLine(line, fontSize);
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114680024)]);
        if (!text.Trim().Equals(string.Empty)) {
            printer.AddLine(text, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        }
        if (!footerNote.Trim().Equals(string.Empty)) {
            printer.AddLine(footerNote, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        }
        if (FeeCalculator.Mode != 0) {
            printer.AddRule(width, LinePrinter.LineFlags.Left, 0);
            feeBase = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114858985)]);
            line = feeCalculator.BuildPeriodText(invoiceDate, feeBase, periodCode);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            printer.AddRule(width, LinePrinter.LineFlags.Left, fontSize);
        }
        for (feedIndex = 1; feedIndex <= feedLines; feedIndex = feedIndex + 1) {
            line = printer.BlankLine(width);
            printer.AddLine(line, 0);
        }
        #endregion   
        #endregion
    }

    /// <summary>
    /// A 40-column variant of WriteStandardReport. The first item line also shows a second text
    /// field of the row, and the numeric line prints quantity and unit before a right-aligned
    /// value. It reads firstTotal and secondTotal right after the header, and prints its top totals
    /// lines at the totals font instead of font 0.
    /// </summary>
    public void WriteAlternateReport() {
        string line;
        int fontSize;
        string text;
        System.Data.DataTable invoiceTable;
        decimal amount;
        string valueText;
        System.Data.DataTable storeTable;
        decimal paidTotal;
        int headerSize, width;
        string amountText;
        LinePrinter.LineStyle normalStyle;
        string extraText, unitName, rowNumber;
        int adjustmentCount;
        LinePrinter.LineStyle titleStyle;
        string lineNumberMode = AppSettings.LineNumberMode;
        int timeMode;
        #region KHOI_TAO
        invoiceTable = null;
        storeTable = null;
        line = string.Empty;
        text = string.Empty;
        valueText = string.Empty;
        amountText = string.Empty;
        extraText = string.Empty;
        unitName = string.Empty;
        // Holds the extra item text that only the alternate and wide alternate layouts place in
        // the first item line.
        string itemName = string.Empty;
        rowNumber = string.Empty;
        string itemCode = string.Empty;
        amount = new decimal();
        string paymentLabel;
        int feedIndex;
        decimal quantity2 = new decimal();
        decimal quantity3 = new decimal();
        decimal quantity4 = new decimal();
        int rowCount;
        decimal number, deduction = new decimal();
        paidTotal = new decimal();
        decimal quantityTotal, firstTotal, secondTotal;
        TableSetBuilder builder;
        System.DateTime invoiceDate;
        string periodCode;
        decimal feeBase, balance = new decimal();
        adjustmentCount = 0;
        rowCount = 0;
        quantityTotal = new decimal();
        firstTotal = new decimal();
        secondTotal = new decimal();
        #endregion
        #region DU_LIEU_IN
        builder = new TableSetBuilder(invoiceId);
        dataSet = builder.BuildDataSet();
        storeTable = dataSet.Tables[StringTable.Get(1115078079)];
        invoiceTable = dataSet.Tables[StringTable.Get(1114980466)];
        System.Data.DataTable detailTable = dataSet.Tables[StringTable.Get(1114980717)];
        #endregion
        #region IN_BAO_CAO
        width = 40;
        printer = new LinePrinter(width);
        printer.Begin();
        #region TIEU_DE_HOA_DON
        titleStyle = LinePrinter.LineStyle.Normal;
        normalStyle = LinePrinter.LineStyle.Normal;
        if (priceMode.Equals(StringTable.Get(1114853635))) {
            titleStyle = LinePrinter.LineStyle.Normal;
        } else if (priceMode.Equals(StringTable.Get(1114853686))) {
            titleStyle = LinePrinter.LineStyle.Emphasized;
        } else if (priceMode.Equals(StringTable.Get(1114853668))) {
            titleStyle = LinePrinter.LineStyle.Normal;
            line = printer.PriceGroupLine();
            printer.AddLine(line, 0);
        }
        #endregion
        #region THONG_TIN_TIEU_DE
        headerSize = 0;
        fontSize = 0;
        headerSize = printer.ParseFontSize(AppSettings.HeaderFontSize);
        if (headerSize == 1) {
            fontSize = 1;
        } else if (headerSize == 2) {
            fontSize = 2;
        } else if (headerSize == 3) {
            fontSize = 2;
        } else {
            fontSize = 0;
        }
        #endregion
        #region HIEU_THOI_GIAN
        timeMode = 0;
        timeMode = printer.ParseTimeMode(AppSettings.TimeDisplay);
        #endregion
        #region HIEU_TEN_TAI_KHOAN
        if (AppSettings.UseCustomTitle) {
            line = AppSettings.CustomTitle;
        } else {
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114687375)]);
        }
        printer.AddLine(line, LinePrinter.LineFlags.Center, titleStyle, fontSize);
        if (AppSettings.UseCustomAddress) {
            line = AppSettings.CustomAddress;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            text = !string.IsNullOrEmpty(AppSettings.CustomPhone) ? StringTable.Get(1115078048) + AppSettings.CustomPhone : string.Empty;
            valueText = !string.IsNullOrEmpty(AppSettings.CustomFax) ? StringTable.Get(1115077213) + AppSettings.CustomFax : string.Empty;
            amountText = !string.IsNullOrEmpty(AppSettings.CustomTaxCode) ? StringTable.Get(1115077194) + AppSettings.CustomTaxCode : string.Empty;
            extraText = !string.IsNullOrEmpty(AppSettings.CustomEmail) ? StringTable.Get(1115077190) + AppSettings.CustomEmail : string.Empty;
            line = text + valueText + amountText + extraText;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        } else {              
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114687395)]);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686571)]);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            text = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686545)])) ? StringTable.Get(1115078048) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686545)]) : string.Empty;
            valueText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686543)])) ? StringTable.Get(1115077213) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686543)]) : string.Empty;
            amountText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114858166)])) ? StringTable.Get(1115077194) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114858166)]) : string.Empty;
            extraText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114833607)])) ? StringTable.Get(1115077190) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114833607)]) : string.Empty;
            line = text + valueText + amountText + extraText;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        }
        line = printer.BlankLine(width);
        printer.AddLine(line, 0);
        invoiceDate = System.Convert.ToDateTime(ValueConverter.ToDateValue(invoiceTable.Rows[0][StringTable.Get(1114679850)]));
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114684745)]);
        valueText = invoiceDate.ToString(StringTable.Get(1115077237));
        line = printer.AlignLeft(StringTable.Get(1115077222) + text, 30) + printer.AlignRight(valueText, 10);
        printer.AddLine(line, fontSize);
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114700191)]);
        valueText = invoiceDate.ToString(StringTable.Get(1114701816));
        line = printer.AlignLeft(StringTable.Get(1115077140) + text, 30) + printer.AlignRight(valueText, 10);
        printer.AddLine(line, fontSize);
        ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077122)]);
        periodCode = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114735476)]);


        // Read early in this layout. The totals block reads the same two fields again before
        // printing them.
        firstTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076955)]);
        secondTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076941)]);
        #region THOI_GIAN
        if (timeMode == 1) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115062764)]);
            line = printer.AlignLeft(StringTable.Get(1115077170) + text, 49);
            printer.AddLine(line, fontSize);
        } else if (timeMode == 2) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077152)]);
            line = printer.AlignLeft(StringTable.Get(1115077343) + text, 49);
            printer.AddLine(line, fontSize);
        } else if (timeMode == 3) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115062764)]);
            line = printer.AlignLeft(StringTable.Get(1115077170) + text, 49);
            printer.AddLine(line, fontSize);
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077152)]);
            line = printer.AlignLeft(StringTable.Get(1115077343) + text, 49);
            printer.AddLine(line, fontSize);
        }
        #endregion
        #endregion
        #region CHI_TIET_HOA_DON
        if (headerSize == 1) {
            fontSize = 1;
        } else if (headerSize == 2) {
            fontSize = 2;
        } else if (headerSize == 3) {
            fontSize = 1;
        } else {
            fontSize = 0;
        }
        printer.AddRule(width, LinePrinter.LineFlags.Left, fontSize);
        foreach (System.Data.DataRow row in detailTable.Rows) {
            rowCount++;
            rowNumber = rowCount.ToString() + StringTable.Get(1115077325);
            itemCode = ValueConverter.ToText(row[StringTable.Get(1115076779)]) + StringTable.Get(1114674021);
            text = ValueConverter.ToText(row[StringTable.Get(1114663420)]);
            unitName = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114666594)]);
            valueText = number.ToString(StringTable.Get(1114674954));
            // itemName comes from a field that the standard layouts read without printing. Here it
            // is placed between the code and the item text, joined to the item text by a fixed
            // separator.
            itemName = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
            if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                line = printer.AlignLeft(rowNumber + itemCode + itemName + StringTable.Get(1114680792) + text, 40);
                printer.AddLine(line, 0);
            } else {
                line = printer.AlignLeft(itemCode + itemName + StringTable.Get(1114680792) + text, 40);
                printer.AddLine(line, 0);
            }
            amount = ValueConverter.ToDecimal(row[StringTable.Get(1114887407)]);
            quantity2 = ValueConverter.ToDecimal(row[StringTable.Get(1115077318)]);
            quantity3 = ValueConverter.ToDecimal(row[StringTable.Get(1115077366)]);
            quantity4 = ValueConverter.ToDecimal(row[StringTable.Get(1115077350)]);
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
            text = number.ToString(StringTable.Get(1114674954));
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114745477)]);
            amountText = number.ToString(StringTable.Get(1114674954));
            quantityTotal = quantityTotal + ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
            if (amount + quantity2 + quantity3 + quantity4 > 0) {
                extraText = FormatQuantities(amount, quantity2, quantity3, quantity4, StringTable.Get(1114755469));
                if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                    // Quantity in 6 columns, unit in 4, a fixed separator, then the value
                    // right-aligned in 10 columns with the indent or 13 without it.
                    line = printer.AlignLeft("", rowNumber.Length) + printer.AlignLeft(text, 6) + printer.AlignLeft(unitName, 4) + StringTable.Get(1115076609) + printer.AlignRight(valueText, 10);
                    printer.AddLine(line, fontSize);
                } else {
                    line = printer.AlignLeft(text, 6) + printer.AlignLeft(unitName, 4) + StringTable.Get(1115076609) + printer.AlignRight(valueText, 13);
                    printer.AddLine(line, fontSize);
                }
                // Same 25 plus 14 split as the standard 40-column layout for the quantities text
                // and amount.
                line = printer.AlignLeft(StringTable.Get(1115077305) + extraText, 25) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 14);
                printer.AddLine(line, fontSize);
            } else {
                if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                    // 17 - rowNumber.Length keeps this line the same length for any row number.
                    line = printer.AlignLeft("", rowNumber.Length) + printer.AlignLeft(text, 6) + printer.AlignLeft(unitName, 4) + StringTable.Get(1115076609) + printer.AlignRight(valueText, 10) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 17 - rowNumber.Length);
                    printer.AddLine(line, fontSize);
                } else {
                    // The unnumbered form widens the value to 13 columns and uses a fixed
                    // 14-column amount.
                    line = printer.AlignLeft(text, 6) + printer.AlignLeft(unitName, 4) + StringTable.Get(1115076609) + printer.AlignRight(valueText, 13) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 14);
                    printer.AddLine(line, fontSize);
                }
            }
        }
        printer.AddRule(width, LinePrinter.LineFlags.Left, fontSize);
        #endregion
        #region IN_MOT_BO
        if (headerSize == 1) {
            fontSize = 1;
        } else if (headerSize == 2) {
            fontSize = 2;
        } else if (headerSize == 3) {
            fontSize = 2;
        } else {
            fontSize = 0;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076976)]);
        text = rowCount.ToString();
        // valueText is formatted from firstTotal as read after the header. The two reads that
        // follow take the same fields again, so the printed total does not change.
        valueText = firstTotal.ToString(StringTable.Get(1114674954));
        firstTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076955)]);
        secondTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076941)]);
        // A 12-column total and a 19-column amount, added at the totals font instead of the font 0
        // used by the standard layouts.
        line = StringTable.Get(1115076974) + printer.AlignLeft(valueText, 12) + StringTable.Get(1114674021) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 19);
        printer.AddLine(line, fontSize);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076893)]);
        valueText = secondTotal.ToString(StringTable.Get(1114674954));
        valueText = StringTable.Get(1115076877) + printer.AlignLeft(valueText, 12) + StringTable.Get(1114674021) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 19);
        printer.AddLine(valueText, fontSize);
        text = printer.AlignLeft(StringTable.Get(1115076924), 19);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077301)]);
        // The first totals line after the top lines uses 19 plus 20 columns and the other amount
        // format.
        line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 20);
        printer.AddLine(line, fontSize);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077453)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114760780), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            adjustmentCount++;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077488)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114689390), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            adjustmentCount++;
        }
        if (adjustmentCount > 0) {
            amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114982423)]);
            text = printer.AlignLeft(StringTable.Get(1115077384), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            printer.AddRule(20, LinePrinter.LineFlags.Right, fontSize);
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077434)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077417), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114955536)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114686325), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077413)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077588), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077574)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077618), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077605)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114770593), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        deduction = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114982423)]);
        balance = paidTotal - deduction;
        printer.AddRule(20, LinePrinter.LineFlags.Right, fontSize);
        text = printer.AlignLeft(StringTable.Get(1114677012), 19);
        line = text + StringTable.Get(1114673589) + printer.AlignRight(balance.ToString(StringTable.Get(1114674954)), 20);
        printer.AddLine(line, fontSize);
        paidTotal = paidTotal + amount;
        line = printer.BlankLine(width);
        printer.AddLine(line, fontSize);
        #endregion
        #region PHAN_HOI_KEM_THEO_HOA_DON
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077556)]);
        valueText = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077543)]);
        if (amount > 0) {
            paymentLabel = string.Empty;
            if (valueText.Equals(StringTable.Get(1115077510))) {
                paymentLabel = StringTable.Get(1115076910);
            } else if (valueText.Equals(StringTable.Get(1115076712))) {
                paymentLabel = StringTable.Get(1115077064);
            }
            text = printer.AlignLeft(paymentLabel, 20);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 21);
            printer.AddLine(line, fontSize);
        }
        line = printer.BlankLine(width);
        printer.AddLine(line, fontSize);
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114680024)]);
        if (!text.Trim().Equals(string.Empty)) {
            printer.AddLine(text, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        }
        if (!footerNote.Trim().Equals(string.Empty)) {
            printer.AddLine(footerNote, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        }
        if (FeeCalculator.Mode != 0) {
            printer.AddRule(width, LinePrinter.LineFlags.Left, 0);
            feeBase = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114858985)]);
            line = feeCalculator.BuildPeriodText(invoiceDate, feeBase, periodCode);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            printer.AddRule(width, LinePrinter.LineFlags.Left, fontSize);      
        }
        for (feedIndex = 1; feedIndex <= feedLines; feedIndex = feedIndex + 1) {
            line = printer.BlankLine(width);
            printer.AddLine(line, 0);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// The 48-column form of WriteAlternateReport. The steps match; only the column widths and the
    /// FormatQuantities label change.
    /// </summary>
    public void WriteAlternateReportWide() {
        string line;
        int fontSize;
        string text;
        System.Data.DataTable invoiceTable;
        decimal amount;
        string valueText;
        System.Data.DataTable storeTable;
        decimal paidTotal;
        int headerSize, width;
        string amountText;
        LinePrinter.LineStyle normalStyle;
        string extraText, unitName, rowNumber;
        int adjustmentCount;
        LinePrinter.LineStyle titleStyle;
        string lineNumberMode = AppSettings.LineNumberMode;
        int timeMode;
        #region KHOI_TAO
        invoiceTable = null;
        storeTable = null;
        line = string.Empty;
        text = string.Empty;
        valueText = string.Empty;
        amountText = string.Empty;
        extraText = string.Empty;
        unitName = string.Empty;
        string itemName = string.Empty;
        rowNumber = string.Empty;
        string itemCode = string.Empty;
        amount = new decimal();
        string paymentLabel;
        int feedIndex;
        decimal quantity2 = new decimal();
        decimal quantity3 = new decimal();
        decimal quantity4 = new decimal();
        int rowCount;
        decimal number, deduction = new decimal();
        paidTotal = new decimal();
        decimal quantityTotal, firstTotal, secondTotal;
        TableSetBuilder builder;
        System.DateTime invoiceDate;
        string periodCode;
        decimal feeBase, balance = new decimal();
        adjustmentCount = 0;
        rowCount = 0;
        quantityTotal = new decimal();
        firstTotal = new decimal();
        secondTotal = new decimal();
        #endregion
        #region DU_LIEU_IN
        builder = new TableSetBuilder(invoiceId);
        dataSet = builder.BuildDataSet();
        storeTable = dataSet.Tables[StringTable.Get(1115078079)];
        invoiceTable = dataSet.Tables[StringTable.Get(1114980466)];
        System.Data.DataTable detailTable = dataSet.Tables[StringTable.Get(1114980717)];
        #endregion
        #region IN_BAO_CAO
        width = 48;
        printer = new LinePrinter(width);
        printer.Begin();
        #region TIEU_DE_HOA_DON
        titleStyle = LinePrinter.LineStyle.Normal;
        normalStyle = LinePrinter.LineStyle.Normal;
        if (priceMode.Equals(StringTable.Get(1114853635))) {
            titleStyle = LinePrinter.LineStyle.Normal;
        } else if (priceMode.Equals(StringTable.Get(1114853686))) {
            titleStyle = LinePrinter.LineStyle.Emphasized;
        } else if (priceMode.Equals(StringTable.Get(1114853668))) {
            titleStyle = LinePrinter.LineStyle.Normal;
            line = printer.PriceGroupLine();
            printer.AddLine(line, 0);
        }
        #endregion
        #region THONG_TIN_TIEU_DE
        headerSize = 0;
        fontSize = 0;
        headerSize = printer.ParseFontSize(AppSettings.HeaderFontSize);
        if (headerSize == 1) {
            fontSize = 1;
        } else if (headerSize == 2) {
            fontSize = 2;
        } else if (headerSize == 3) {
            fontSize = 2;
        } else {
            fontSize = 0;
        }
        #endregion
        #region HIEU_THOI_GIAN
        timeMode = 0;
        timeMode = printer.ParseTimeMode(AppSettings.TimeDisplay);
        #endregion
        #region HIEU_TEN_TAI_KHOAN
        if (AppSettings.UseCustomTitle) {
            line = AppSettings.CustomTitle;
        } else {
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114687375)]);
        }
        printer.AddLine(line, LinePrinter.LineFlags.Center, titleStyle, fontSize);
        if (AppSettings.UseCustomAddress) {
            line = AppSettings.CustomAddress;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            text = !string.IsNullOrEmpty(AppSettings.CustomPhone) ? StringTable.Get(1115078048) + AppSettings.CustomPhone : string.Empty;
            valueText = !string.IsNullOrEmpty(AppSettings.CustomFax) ? StringTable.Get(1115077213) + AppSettings.CustomFax : string.Empty;
            amountText = !string.IsNullOrEmpty(AppSettings.CustomTaxCode) ? StringTable.Get(1115077194) + AppSettings.CustomTaxCode : string.Empty;
            extraText = !string.IsNullOrEmpty(AppSettings.CustomEmail) ? StringTable.Get(1115077190) + AppSettings.CustomEmail : string.Empty;
            line = text + valueText + amountText + extraText;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        } else {            
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114687395)]);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686571)]);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            text = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686545)])) ? StringTable.Get(1115078048) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686545)]) : string.Empty;
            valueText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686543)])) ? StringTable.Get(1115077213) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686543)]) : string.Empty;
            amountText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114858166)])) ? StringTable.Get(1115077194) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114858166)]) : string.Empty;
            extraText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114833607)])) ? StringTable.Get(1115077190) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114833607)]) : string.Empty;
            line = text + valueText + amountText + extraText;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        }
        line = printer.BlankLine(width);
        printer.AddLine(line, 0);
        invoiceDate = System.Convert.ToDateTime(ValueConverter.ToDateValue(invoiceTable.Rows[0][StringTable.Get(1114679850)]));
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114684745)]);
        valueText = invoiceDate.ToString(StringTable.Get(1115077237));
        line = printer.AlignLeft(StringTable.Get(1115077222) + text, 38) + printer.AlignRight(valueText, 10);
        printer.AddLine(line, fontSize);
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114700191)]);
        valueText = invoiceDate.ToString(StringTable.Get(1114701816));
        line = printer.AlignLeft(StringTable.Get(1115077140) + text, 38) + printer.AlignRight(valueText, 10);
        printer.AddLine(line, fontSize);
        ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077122)]);
        periodCode = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114735476)]);


        firstTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076955)]);
        secondTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076941)]);
        #region THOI_GIAN
        if (timeMode == 1) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115062764)]);
            line = printer.AlignLeft(StringTable.Get(1115077170) + text, 48);
            printer.AddLine(line, fontSize);
        } else if (timeMode == 2) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077152)]);
            line = printer.AlignLeft(StringTable.Get(1115077343) + text, 48);
            printer.AddLine(line, fontSize);
        } else if (timeMode == 3) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115062764)]);
            line = printer.AlignLeft(StringTable.Get(1115077170) + text, 48);
            printer.AddLine(line, fontSize);
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077152)]);
            line = printer.AlignLeft(StringTable.Get(1115077343) + text, 48);
            printer.AddLine(line, fontSize);
        }
        #endregion
        #endregion
        #region CHI_TIET_HOA_DON
        if (headerSize == 1) {
            fontSize = 1;
        } else if (headerSize == 2) {
            fontSize = 2;
        } else if (headerSize == 3) {
            fontSize = 1;
        } else {
            fontSize = 0;
        }
        printer.AddRule(width, LinePrinter.LineFlags.Left, fontSize);
        foreach (System.Data.DataRow row in detailTable.Rows) {
            rowCount++;
            rowNumber = rowCount.ToString() + StringTable.Get(1115077325);
            itemCode = ValueConverter.ToText(row[StringTable.Get(1115076779)]) + StringTable.Get(1114674021);
            text = ValueConverter.ToText(row[StringTable.Get(1114663420)]);
            unitName = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114666594)]);
            valueText = number.ToString(StringTable.Get(1114674954));
            itemName = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
            if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                // The first item line joins code, extra item text, separator and item text within
                // 48 columns.
                line = printer.AlignLeft(rowNumber + itemCode + itemName + StringTable.Get(1114680792) + text, 48);
                printer.AddLine(line, 0);
            } else {
                line = printer.AlignLeft(itemCode + itemName + StringTable.Get(1114680792) + text, 48);
                printer.AddLine(line, 0);
            }
            amount = ValueConverter.ToDecimal(row[StringTable.Get(1114887407)]);
            quantity2 = ValueConverter.ToDecimal(row[StringTable.Get(1115077318)]);
            quantity3 = ValueConverter.ToDecimal(row[StringTable.Get(1115077366)]);
            quantity4 = ValueConverter.ToDecimal(row[StringTable.Get(1115077350)]);
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
            text = number.ToString(StringTable.Get(1114674954));
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114745477)]);
            amountText = number.ToString(StringTable.Get(1114674954));
            quantityTotal = quantityTotal + ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
            if (amount + quantity2 + quantity3 + quantity4 > 0) {
                extraText = FormatQuantities(amount, quantity2, quantity3, quantity4, StringTable.Get(1115076666));
                if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                    // The indented form uses 10, 4 and 14 columns. The unnumbered form below uses
                    // 20, 4 and 22.
                    line = printer.AlignLeft("", rowNumber.Length) + printer.AlignLeft(text, 10) + printer.AlignLeft(unitName, 4) + StringTable.Get(1115076609) + printer.AlignRight(valueText, 14);
                    printer.AddLine(line, fontSize);
                } else {
                    line = printer.AlignLeft(text, 20) + printer.AlignLeft(unitName, 4) + StringTable.Get(1115076609) + printer.AlignRight(valueText, 22);
                    printer.AddLine(line, fontSize);
                }
                // 29 columns for the quantities text and 18 for the right-aligned amount.
                line = printer.AlignLeft(StringTable.Get(1115077305) + extraText, 29) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 18);
                printer.AddLine(line, fontSize);
            } else {
                if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                    // 21 - rowNumber.Length keeps the numbered single-line form the same length
                    // for any row number.
                    line = printer.AlignLeft("", rowNumber.Length) + printer.AlignLeft(text, 10) + printer.AlignLeft(unitName, 4) + StringTable.Get(1115076609) + printer.AlignRight(valueText, 10) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 21 - rowNumber.Length);
                    printer.AddLine(line, fontSize);
                } else {
                    line = printer.AlignLeft(text, 10) + printer.AlignLeft(unitName, 4) + StringTable.Get(1115076609) + printer.AlignRight(valueText, 13) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 18);
                    printer.AddLine(line, fontSize);
                }
            }
        }
        printer.AddRule(width, LinePrinter.LineFlags.Left, fontSize);
        #endregion
        #region IN_MOT_BO
        if (headerSize == 1) {
            fontSize = 1;
        } else if (headerSize == 2) {
            fontSize = 2;
        } else if (headerSize == 3) {
            fontSize = 2;
        } else {
            fontSize = 0;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076976)]);
        text = rowCount.ToString();
        valueText = firstTotal.ToString(StringTable.Get(1114674954));
        firstTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076955)]);
        secondTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076941)]);

        // Totals are padded to 16 columns and amounts to 23 in the two top totals lines.
        line = StringTable.Get(1115076974) + printer.AlignLeft(valueText, 16) + StringTable.Get(1114674021) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 23);
        printer.AddLine(line, fontSize);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076893)]);
        valueText = secondTotal.ToString(StringTable.Get(1114674954));
        valueText = StringTable.Get(1115076877) + printer.AlignLeft(valueText, 16) + StringTable.Get(1114674021) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 23);
        printer.AddLine(valueText, fontSize);
        text = printer.AlignLeft(StringTable.Get(1115076924), 19);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077301)]);
        // The remaining totals lines use 19 label columns and 28 value columns.
        line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 28);
        printer.AddLine(line, fontSize);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077453)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114760780), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            adjustmentCount++;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077488)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114689390), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            adjustmentCount++;
        }
        if (adjustmentCount > 0) {
            amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114982423)]);
            text = printer.AlignLeft(StringTable.Get(1115077384), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            printer.AddRule(20, LinePrinter.LineFlags.Right, fontSize);
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077434)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077417), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114955536)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114686325), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077413)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077588), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077574)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077618), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077605)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114770593), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        deduction = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114982423)]);
        balance = paidTotal - deduction;
        printer.AddRule(20, LinePrinter.LineFlags.Right, fontSize);
        text = printer.AlignLeft(StringTable.Get(1114677012), 19);
        line = text + StringTable.Get(1114673589) + printer.AlignRight(balance.ToString(StringTable.Get(1114674954)), 28);
        printer.AddLine(line, fontSize);
        paidTotal = paidTotal + amount;
        line = printer.BlankLine(width);
        printer.AddLine(line, fontSize);
        #endregion
        #region PHAN_HOI_KEM_THEO_HOA_DON
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077556)]);
        valueText = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077543)]);
        if (amount > 0) {
            paymentLabel = string.Empty;
            if (valueText.Equals(StringTable.Get(1115077510))) {
                paymentLabel = StringTable.Get(1115076910);
            } else if (valueText.Equals(StringTable.Get(1115076712))) {
                paymentLabel = StringTable.Get(1115077064);
            }
            text = printer.AlignLeft(paymentLabel, 20);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 21);
            printer.AddLine(line, fontSize);
        }
        line = printer.BlankLine(width);
        printer.AddLine(line, fontSize);
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114680024)]);
        if (!text.Trim().Equals(string.Empty)) {
            printer.AddLine(text, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        }
        if (!footerNote.Trim().Equals(string.Empty)) {
            printer.AddLine(footerNote, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        }
        if (FeeCalculator.Mode != 0) {
            printer.AddRule(width, LinePrinter.LineFlags.Left, 0);
            feeBase = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114858985)]);
            line = feeCalculator.BuildPeriodText(invoiceDate, feeBase, periodCode);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            printer.AddRule(width, LinePrinter.LineFlags.Left, fontSize);      
        }

        for (feedIndex = 1; feedIndex <= feedLines; feedIndex = feedIndex + 1) {
            line = printer.BlankLine(width);
            printer.AddLine(line, 0);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// A 48-column layout that prints each item on one line (name, value, quantity and unit) with
    /// no separate name line, and prints the payment as a single unpadded line. Header, totals and
    /// footer follow the same steps as the standard writers.
    /// </summary>
    public void WriteCompactReport() {
        string line;
        int fontSize;
        string text;
        System.Data.DataTable invoiceTable;
        decimal amount;
        string valueText;
        System.Data.DataTable storeTable;
        decimal paidTotal;
        int headerSize;
        string amountText;
        int width;
        LinePrinter.LineStyle normalStyle;
        string extraText, unitName, itemName;
        int adjustmentCount;
        LinePrinter.LineStyle titleStyle;
        string rowNumber, paymentLabel;
        int feedIndex;
        string lineNumberMode = AppSettings.LineNumberMode;
        int timeMode;
        #region KHOI_TAO
        invoiceTable = null;
        storeTable = null;
        line = string.Empty;
        text = string.Empty;
        valueText = string.Empty;
        amountText = string.Empty;
        extraText = string.Empty;
        unitName = string.Empty;
        itemName = string.Empty;
        rowNumber = string.Empty;
        amount = new decimal();
        decimal quantity2 = new decimal();
        decimal quantity3 = new decimal();
        decimal quantity4 = new decimal();
        int rowCount;
        decimal number, deduction = new decimal();
        paidTotal = new decimal();
        decimal quantityTotal;
        TableSetBuilder builder;
        System.DateTime invoiceDate;
        string periodCode;
        decimal feeBase, balance = new decimal();
        adjustmentCount = 0;
        rowCount = 0;
        quantityTotal = new decimal();
        decimal firstTotal = new decimal();
        decimal secondTotal = new decimal();
        #endregion
        #region DU_LIEU_IN
        builder = new TableSetBuilder(invoiceId);
        dataSet = builder.BuildDataSet();
        storeTable = dataSet.Tables[StringTable.Get(1115078079)];
        invoiceTable = dataSet.Tables[StringTable.Get(1114980466)];
        System.Data.DataTable detailTable = dataSet.Tables[StringTable.Get(1114980717)];
        #endregion
        #region IN_BAO_CAO
        // Same 48 columns as the wide writers, so the invoice lines split 38 plus 10.
        width = 48;
        printer = new LinePrinter(width);
        printer.Begin();
        #region TIEU_DE_HOA_DON
        titleStyle = LinePrinter.LineStyle.Normal;
        normalStyle = LinePrinter.LineStyle.Normal;
        if (priceMode.Equals(StringTable.Get(1114853635))) {
            titleStyle = LinePrinter.LineStyle.Normal;
        } else if (priceMode.Equals(StringTable.Get(1114853686))) {
            titleStyle = LinePrinter.LineStyle.Emphasized;
        } else if (priceMode.Equals(StringTable.Get(1114853668))) {
            titleStyle = LinePrinter.LineStyle.Normal;
            line = printer.PriceGroupLine();
            printer.AddLine(line, 0);
        }
        #endregion
        #region THONG_TIN_TIEU_DE
        headerSize = 0;
        fontSize = 0;
        headerSize = printer.ParseFontSize(AppSettings.HeaderFontSize);
        if (headerSize == 1) {
            fontSize = 1;
        } else if (headerSize == 2) {
            fontSize = 2;
        } else if (headerSize == 3) {
            fontSize = 2;
        } else {
            fontSize = 0;
        }
        #endregion
        #region HIEU_THOI_GIAN
        timeMode = 0;
        timeMode = printer.ParseTimeMode(AppSettings.TimeDisplay);
        #endregion
        #region HIEU_TEN_TAI_KHOAN
        if (AppSettings.UseCustomTitle) {
            line = AppSettings.CustomTitle;
        } else {
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114687375)]);
        }
        printer.AddLine(line, LinePrinter.LineFlags.Center, titleStyle, fontSize);
        if (AppSettings.UseCustomAddress) {
            line = AppSettings.CustomAddress;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            text = !string.IsNullOrEmpty(AppSettings.CustomPhone) ? StringTable.Get(1115078048) + AppSettings.CustomPhone : string.Empty;
            valueText = !string.IsNullOrEmpty(AppSettings.CustomFax) ? StringTable.Get(1115077213) + AppSettings.CustomFax : string.Empty;
            amountText = !string.IsNullOrEmpty(AppSettings.CustomTaxCode) ? StringTable.Get(1115077194) + AppSettings.CustomTaxCode : string.Empty;
            extraText = !string.IsNullOrEmpty(AppSettings.CustomEmail) ? StringTable.Get(1115077190) + AppSettings.CustomEmail : string.Empty;
            line = text + valueText + amountText + extraText;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        } else {            
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114687395)]);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686571)]);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            text = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686545)])) ? StringTable.Get(1115078048) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686545)]) : string.Empty;
            valueText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686543)])) ? StringTable.Get(1115077213) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686543)]) : string.Empty;
            amountText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114858166)])) ? StringTable.Get(1115077194) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114858166)]) : string.Empty;
            extraText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114833607)])) ? StringTable.Get(1115077190) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114833607)]) : string.Empty;
            line = text + valueText + amountText + extraText;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        }
        line = printer.BlankLine(width);
        printer.AddLine(line, 0);
        invoiceDate = System.Convert.ToDateTime(ValueConverter.ToDateValue(invoiceTable.Rows[0][StringTable.Get(1114679850)]));
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114684745)]);
        valueText = invoiceDate.ToString(StringTable.Get(1115077237));
        line = printer.AlignLeft(StringTable.Get(1115077222) + text, 38) + printer.AlignRight(valueText, 10);
        printer.AddLine(line, fontSize);
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114700191)]);
        valueText = invoiceDate.ToString(StringTable.Get(1114701816));
        line = printer.AlignLeft(StringTable.Get(1115077140) + text, 38) + printer.AlignRight(valueText, 10);
        printer.AddLine(line, fontSize);
        ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077122)]);
        periodCode = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114735476)]);
        #region THOI_GIAN
        if (timeMode == 1) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115062764)]);
            line = printer.AlignLeft(StringTable.Get(1115077170) + text, 48);
            printer.AddLine(line, fontSize);
        } else if (timeMode == 2) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077152)]);
            line = printer.AlignLeft(StringTable.Get(1115077343) + text, 48);
            printer.AddLine(line, fontSize);
        } else if (timeMode == 3) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115062764)]);
            line = printer.AlignLeft(StringTable.Get(1115077170) + text, 48);
            printer.AddLine(line, fontSize);
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077152)]);
            line = printer.AlignLeft(StringTable.Get(1115077343) + text, 48);
            printer.AddLine(line, fontSize);
        }
        #endregion
        #endregion
        #region CHI_TIET_HOA_DON
        if (headerSize == 1) {
            fontSize = 1;
        } else if (headerSize == 2) {
            fontSize = 2;
        } else if (headerSize == 3) {
            fontSize = 1;
        } else {
            fontSize = 0;
        }
        printer.AddRule(width, LinePrinter.LineFlags.Left, fontSize);
        foreach (System.Data.DataRow row in detailTable.Rows) {
            rowCount++;
            rowNumber = rowCount.ToString() + StringTable.Get(1115077325);
            ValueConverter.ToText(row[StringTable.Get(1115076779)]);
            amount = ValueConverter.ToDecimal(row[StringTable.Get(1114887407)]);
            quantity2 = ValueConverter.ToDecimal(row[StringTable.Get(1115077318)]);
            quantity3 = ValueConverter.ToDecimal(row[StringTable.Get(1115077366)]);
            quantity4 = ValueConverter.ToDecimal(row[StringTable.Get(1115077350)]);
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
            // In this layout quantity and value share one number format, and the amount uses
            // another.
            text = number.ToString(StringTable.Get(1114760766));
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114666594)]);
            valueText = number.ToString(StringTable.Get(1114760766));
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114745477)]);
            amountText = number.ToString(StringTable.Get(1114674954));
            unitName = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
            // itemName holds the same field that the standard layout prints as its item text.
            itemName = ValueConverter.ToText(row[StringTable.Get(1114663420)]);
            quantityTotal = quantityTotal + ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
            // When the four values sum above zero, the item line is followed by a second line with
            // the quantities text and the amount. Otherwise the amount is added to the end of the
            // item line.
            if (amount + quantity2 + quantity3 + quantity4 > 0) {
                extraText = FormatQuantities(amount, quantity2, quantity3, quantity4, StringTable.Get(1115076666));
                if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                    // Row number and name share 15 columns, so a longer row number leaves less
                    // room for the name instead of pushing later columns right.
                    line = printer.AlignLeft(rowNumber + itemName, 15) + StringTable.Get(1114674021) + printer.AlignLeft(valueText, 7) + StringTable.Get(1114685032) + printer.AlignLeft(text, 5) + printer.AlignLeft(unitName, 3);
                    printer.AddLine(line, fontSize);
                    // 32 columns for the quantities text and 15 for the right-aligned amount.
                    line = printer.AlignLeft(StringTable.Get(1115077305) + extraText, 32) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 15);
                    printer.AddLine(line, fontSize);
                } else {
                    line = printer.AlignLeft(itemName, 15) + StringTable.Get(1114674021) + printer.AlignLeft(valueText, 7) + StringTable.Get(1114685032) + printer.AlignLeft(text, 5) + printer.AlignLeft(unitName, 3);
                    printer.AddLine(line, fontSize);
                    line = printer.AlignLeft(StringTable.Get(1115077305) + extraText, 32) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 15);
                    printer.AddLine(line, fontSize);
                }
            } else {
                if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                    // With row numbers the amount column is 15 wide; without them it is 14.
                    line = printer.AlignLeft(rowNumber + itemName, 15) + StringTable.Get(1114674021) + printer.AlignLeft(valueText, 7) + StringTable.Get(1114685032) + printer.AlignLeft(text, 5) + printer.AlignLeft(unitName, 3) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 15);
                } else {
                    line = printer.AlignLeft(itemName, 15) + StringTable.Get(1114674021) + printer.AlignLeft(valueText, 7) + StringTable.Get(1114685032) + printer.AlignLeft(text, 5) + printer.AlignLeft(unitName, 3) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 14);
                }
                // One AddLine after the if/else prints whichever single line was built.
                printer.AddLine(line, fontSize);
            }
        }
        printer.AddRule(width, LinePrinter.LineFlags.Left, fontSize);
        #endregion
        #region IN_MOT_BO
        if (headerSize == 1) {
            fontSize = 1;
        } else if (headerSize == 2) {
            fontSize = 2;
        } else if (headerSize == 3) {
            fontSize = 2;
        } else {
            fontSize = 0;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077301)]);
        firstTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076955)]);
        secondTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076941)]);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076976)]);
        text = rowCount.ToString();
        valueText = firstTotal.ToString(StringTable.Get(1114775143));
        // Totals are padded to 15 columns and amounts to 24, at font 0. In this layout secondTotal
        // is formatted differently from firstTotal.
        line = StringTable.Get(1115076974) + printer.AlignLeft(valueText, 15) + StringTable.Get(1114674021) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 24);
        printer.AddLine(line, 0);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076893)]);
        valueText = secondTotal.ToString(StringTable.Get(1114760766));
        valueText = StringTable.Get(1115076877) + printer.AlignLeft(valueText, 15) + StringTable.Get(1114674021) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 24);
        printer.AddLine(valueText, 0);
        text = printer.AlignLeft(StringTable.Get(1115076924), 19);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077301)]);
        // The totals lines below use 19 label columns and 28 value columns, as in the other
        // 48-column writers.
        line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
        printer.AddLine(line, 0);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077453)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114760780), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            adjustmentCount++;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077488)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114689390), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            adjustmentCount++;
        }
        if (adjustmentCount > 0) {
            amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114982423)]);
            text = printer.AlignLeft(StringTable.Get(1115077384), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            printer.AddRule(20, LinePrinter.LineFlags.Right, fontSize);
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077434)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077417), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114955536)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114686325), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077413)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077588), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077574)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077618), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077605)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114770593), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 28);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        deduction = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114982423)]);
        balance = paidTotal - deduction;
        printer.AddRule(20, LinePrinter.LineFlags.Right, fontSize);
        text = printer.AlignLeft(StringTable.Get(1114677012), 19);
        line = text + StringTable.Get(1114673589) + printer.AlignRight(balance.ToString(StringTable.Get(1114674954)), 28);
        printer.AddLine(line, fontSize);
        paidTotal = paidTotal + amount;
        line = printer.BlankLine(width);
        printer.AddLine(line, fontSize);
        #endregion
        #region PHAN_HOI_KEM_THEO_HOA_DON
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077556)]);
        valueText = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077543)]);
        if (amount > 0) {
            paymentLabel = string.Empty;
            if (valueText.Equals(StringTable.Get(1115077510))) {
                paymentLabel = StringTable.Get(1115076683);
            } else if (valueText.Equals(StringTable.Get(1115076712))) {
                paymentLabel = StringTable.Get(1115076709);
            }
            // Label and amount are joined with no padding and added left-aligned, so the line is
            // only as long as its values. The compact and summary layouts use a different pair of
            // labels from the standard and alternate layouts.
            printer.AddLine(paymentLabel + amount.ToString(StringTable.Get(1114674954)), LinePrinter.LineFlags.Left, normalStyle, fontSize);
        }
        line = printer.BlankLine(width);
        printer.AddLine(line, fontSize);
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114680024)]);
        if (!text.Trim().Equals(string.Empty)) {
            printer.AddLine(text, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        }
        if (!footerNote.Trim().Equals(string.Empty)) {
            printer.AddLine(footerNote, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        }
        if (FeeCalculator.Mode != 0) {
            printer.AddRule(width, LinePrinter.LineFlags.Left, 0);
            feeBase = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114858985)]);
            line = feeCalculator.BuildPeriodText(invoiceDate, feeBase, periodCode);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            printer.AddRule(width, LinePrinter.LineFlags.Left, fontSize);  
        }
        for (feedIndex = 1; feedIndex <= feedLines; feedIndex = feedIndex + 1) {
            line = printer.BlankLine(width);
            printer.AddLine(line, 0);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// The 40-column form of WriteCompactReport, with narrower name and quantity columns. Its
    /// totals lines use the 40-column widths of WriteStandardReport.
    /// </summary>
    public void WriteCompactReportNarrow() {
        string line;
        int fontSize;
        string text;
        System.Data.DataTable invoiceTable;
        decimal amount;
        string valueText;
        System.Data.DataTable storeTable;
        decimal paidTotal;
        int headerSize;
        string amountText;
        int width;
        LinePrinter.LineStyle normalStyle;
        string extraText, unitName, itemName;
        int adjustmentCount;
        LinePrinter.LineStyle titleStyle;
        string rowNumber, paymentLabel;
        int feedIndex;
        string lineNumberMode = AppSettings.LineNumberMode;
        int timeMode;
        #region KHOI_TAO
        invoiceTable = null;
        storeTable = null;
        line = string.Empty;
        text = string.Empty;
        valueText = string.Empty;
        amountText = string.Empty;
        extraText = string.Empty;
        unitName = string.Empty;
        itemName = string.Empty;
        rowNumber = string.Empty;
        amount = new decimal();
        decimal quantity2 = new decimal();
        decimal quantity3 = new decimal();
        decimal quantity4 = new decimal();
        int rowCount;
        decimal number, deduction = new decimal();
        paidTotal = new decimal();
        decimal quantityTotal;
        TableSetBuilder builder;
        System.DateTime invoiceDate;
        string periodCode;
        decimal feeBase, balance = new decimal();
        adjustmentCount = 0;
        rowCount = 0;
        quantityTotal = new decimal();
        decimal firstTotal = new decimal();
        decimal secondTotal = new decimal();
        #endregion
        #region DU_LIEU_IN
        builder = new TableSetBuilder(invoiceId);
        dataSet = builder.BuildDataSet();
        storeTable = dataSet.Tables[StringTable.Get(1115078079)];
        invoiceTable = dataSet.Tables[StringTable.Get(1114980466)];
        System.Data.DataTable detailTable = dataSet.Tables[StringTable.Get(1114980717)];
        #endregion
        #region IN_BAO_CAO
        width = 40;
        printer = new LinePrinter(width);
        printer.Begin();
        #region TIEU_DE_HOA_DON
        titleStyle = LinePrinter.LineStyle.Normal;
        normalStyle = LinePrinter.LineStyle.Normal;
        if (priceMode.Equals(StringTable.Get(1114853635))) {
            titleStyle = LinePrinter.LineStyle.Normal;
        } else if (priceMode.Equals(StringTable.Get(1114853686))) {
            titleStyle = LinePrinter.LineStyle.Emphasized;
        } else if (priceMode.Equals(StringTable.Get(1114853668))) {
            titleStyle = LinePrinter.LineStyle.Normal;
            line = printer.PriceGroupLine();
            printer.AddLine(line, 0);
        }
        #endregion
        #region THONG_TIN_TIEU_DE
        headerSize = 0;
        fontSize = 0;
        headerSize = printer.ParseFontSize(AppSettings.HeaderFontSize);
        if (headerSize == 1) {
            fontSize = 1;
        } else if (headerSize == 2) {
            fontSize = 2;
        } else if (headerSize == 3) {
            fontSize = 2;
        } else {
            fontSize = 0;
        }
        #endregion
        #region HIEU_THOI_GIAN
        timeMode = 0;
        timeMode = printer.ParseTimeMode(AppSettings.TimeDisplay);
        #endregion
        #region HIEU_TEN_TAI_KHOAN
        if (AppSettings.UseCustomTitle) {
            line = AppSettings.CustomTitle;
        } else {
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114687375)]);
        }
        printer.AddLine(line, LinePrinter.LineFlags.Center, titleStyle, fontSize);
        if (AppSettings.UseCustomAddress) {
            line = AppSettings.CustomAddress;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            text = !string.IsNullOrEmpty(AppSettings.CustomPhone) ? StringTable.Get(1115078048) + AppSettings.CustomPhone : string.Empty;
            valueText = !string.IsNullOrEmpty(AppSettings.CustomFax) ? StringTable.Get(1115077213) + AppSettings.CustomFax : string.Empty;
            amountText = !string.IsNullOrEmpty(AppSettings.CustomTaxCode) ? StringTable.Get(1115077194) + AppSettings.CustomTaxCode : string.Empty;
            extraText = !string.IsNullOrEmpty(AppSettings.CustomEmail) ? StringTable.Get(1115077190) + AppSettings.CustomEmail : string.Empty;
            line = text + valueText + amountText + extraText;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        } else {            
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114687395)]);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686571)]);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            text = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686545)])) ? StringTable.Get(1115078048) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686545)]) : string.Empty;
            valueText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686543)])) ? StringTable.Get(1115077213) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686543)]) : string.Empty;
            amountText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114858166)])) ? StringTable.Get(1115077194) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114858166)]) : string.Empty;
            extraText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114833607)])) ? StringTable.Get(1115077190) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114833607)]) : string.Empty;
            line = text + valueText + amountText + extraText;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        }
        line = printer.BlankLine(width);
        printer.AddLine(line, 0);
        invoiceDate = System.Convert.ToDateTime(ValueConverter.ToDateValue(invoiceTable.Rows[0][StringTable.Get(1114679850)]));
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114684745)]);
        valueText = invoiceDate.ToString(StringTable.Get(1115077237));
        line = printer.AlignLeft(StringTable.Get(1115077222) + text, 30) + printer.AlignRight(valueText, 10);
        printer.AddLine(line, fontSize);
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114700191)]);
        valueText = invoiceDate.ToString(StringTable.Get(1114701816));
        line = printer.AlignLeft(StringTable.Get(1115077140) + text, 30) + printer.AlignRight(valueText, 10);
        printer.AddLine(line, fontSize);
        ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077122)]);
        periodCode = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114735476)]);
        #region THOI_GIAN
        if (timeMode == 1) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115062764)]);
            line = printer.AlignLeft(StringTable.Get(1115077170) + text, 49);
            printer.AddLine(line, fontSize);
        } else if (timeMode == 2) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077152)]);
            line = printer.AlignLeft(StringTable.Get(1115077343) + text, 49);
            printer.AddLine(line, fontSize);
        } else if (timeMode == 3) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115062764)]);
            line = printer.AlignLeft(StringTable.Get(1115077170) + text, 49);
            printer.AddLine(line, fontSize);
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077152)]);
            line = printer.AlignLeft(StringTable.Get(1115077343) + text, 49);
            printer.AddLine(line, fontSize);
        }
        #endregion
        #endregion
        #region CHI_TIET_HOA_DON
        if (headerSize == 1) {
            fontSize = 1;
        } else if (headerSize == 2) {
            fontSize = 2;
        } else if (headerSize == 3) {
            fontSize = 1;
        } else {
            fontSize = 0;
        }
        printer.AddRule(width, LinePrinter.LineFlags.Left, fontSize);
        foreach (System.Data.DataRow row in detailTable.Rows) {
            rowCount++;
            rowNumber = rowCount.ToString() + StringTable.Get(1115077325);
            ValueConverter.ToText(row[StringTable.Get(1115076779)]);
            amount = ValueConverter.ToDecimal(row[StringTable.Get(1114887407)]);
            quantity2 = ValueConverter.ToDecimal(row[StringTable.Get(1115077318)]);
            quantity3 = ValueConverter.ToDecimal(row[StringTable.Get(1115077366)]);
            quantity4 = ValueConverter.ToDecimal(row[StringTable.Get(1115077350)]);
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
            // Quantity and value use a different number format here than in the 48-column compact
            // layout.
            text = number.ToString(StringTable.Get(1114775143));
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114666594)]);
            valueText = number.ToString(StringTable.Get(1114775143));
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114745477)]);
            amountText = number.ToString(StringTable.Get(1114674954));
            unitName = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
            itemName = ValueConverter.ToText(row[StringTable.Get(1114663420)]);
            quantityTotal = quantityTotal + ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
            if (amount + quantity2 + quantity3 + quantity4 > 0) {
                extraText = FormatQuantities(amount, quantity2, quantity3, quantity4, StringTable.Get(1114755469));
                if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                    // Name (with optional row number) in 11 columns, value in 7, quantity in 3,
                    // unit in 3.
                    line = printer.AlignLeft(rowNumber + itemName, 11) + StringTable.Get(1114674021) + printer.AlignLeft(valueText, 7) + StringTable.Get(1114685032) + printer.AlignLeft(text, 3) + printer.AlignLeft(unitName, 3);
                    printer.AddLine(line, fontSize);
                    // 26 columns for the quantities text and 13 for the right-aligned amount.
                    line = printer.AlignLeft(StringTable.Get(1115077305) + extraText, 26) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 13);
                    printer.AddLine(line, fontSize);
                } else {
                    line = printer.AlignLeft(itemName, 11) + StringTable.Get(1114674021) + printer.AlignLeft(valueText, 7) + StringTable.Get(1114685032) + printer.AlignLeft(text, 3) + printer.AlignLeft(unitName, 3);
                    printer.AddLine(line, fontSize);
                    line = printer.AlignLeft(StringTable.Get(1115077305) + extraText, 26) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 13);
                    printer.AddLine(line, fontSize);
                }
            } else {
                if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                    // Both single-line forms use the same 13-column amount, so the row number
                    // takes its room from the 11-column name.
                    line = printer.AlignLeft(rowNumber + itemName, 11) + StringTable.Get(1114674021) + printer.AlignLeft(valueText, 7) + StringTable.Get(1114685032) + printer.AlignLeft(text, 3) + printer.AlignLeft(unitName, 3) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 13);
                } else {
                    line = printer.AlignLeft(itemName, 11) + StringTable.Get(1114674021) + printer.AlignLeft(valueText, 7) + StringTable.Get(1114685032) + printer.AlignLeft(text, 3) + printer.AlignLeft(unitName, 3) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 13);
                }
                printer.AddLine(line, fontSize);
            }
        }
        printer.AddRule(width, LinePrinter.LineFlags.Left, fontSize);
        #endregion
        #region IN_MOT_BO
        if (headerSize == 1) {
            fontSize = 1;
        } else if (headerSize == 2) {
            fontSize = 2;
        } else if (headerSize == 3) {
            fontSize = 2;
        } else {
            fontSize = 0;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077301)]);
        firstTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076955)]);
        secondTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076941)]);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076976)]);
        text = rowCount.ToString();
        valueText = firstTotal.ToString(StringTable.Get(1114775143));
        // Totals are padded to 11 columns and amounts to 20, as in WriteStandardReport.
        line = StringTable.Get(1115076974) + printer.AlignLeft(valueText, 11) + StringTable.Get(1114674021) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 20);
        printer.AddLine(line, 0);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076893)]);
        valueText = secondTotal.ToString(StringTable.Get(1114775143));
        valueText = StringTable.Get(1115076877) + printer.AlignLeft(valueText, 11) + StringTable.Get(1114674021) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 20);
        printer.AddLine(valueText, 0);
        text = printer.AlignLeft(StringTable.Get(1115076924), 19);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077301)]);
        line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 20);
        printer.AddLine(line, 0);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077453)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114760780), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            adjustmentCount++;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077488)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114689390), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            adjustmentCount++;
        }
        if (adjustmentCount > 0) {
            amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114982423)]);
            text = printer.AlignLeft(StringTable.Get(1115077384), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            printer.AddRule(20, LinePrinter.LineFlags.Right, fontSize);
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077434)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077417), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114955536)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114686325), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077413)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077588), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077574)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077618), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077605)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114770593), 19);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 20);
            printer.AddLine(line, fontSize);
            paidTotal = paidTotal + amount;
        }
        deduction = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114982423)]);
        balance = paidTotal - deduction;
        printer.AddRule(20, LinePrinter.LineFlags.Right, fontSize);
        text = printer.AlignLeft(StringTable.Get(1114677012), 19);
        line = text + StringTable.Get(1114673589) + printer.AlignRight(balance.ToString(StringTable.Get(1114674954)), 20);
        printer.AddLine(line, fontSize);
        paidTotal = paidTotal + amount;
        line = printer.BlankLine(width);
        printer.AddLine(line, fontSize);
        #endregion
        #region PHAN_HOI_KEM_THEO_HOA_DON
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077556)]);
        valueText = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077543)]);
        if (amount > 0) {
            paymentLabel = string.Empty;
            if (valueText.Equals(StringTable.Get(1115077510))) {
                paymentLabel = StringTable.Get(1115076683);
            } else if (valueText.Equals(StringTable.Get(1115076712))) {
                paymentLabel = StringTable.Get(1115076709);
            }
            printer.AddLine(paymentLabel + amount.ToString(StringTable.Get(1114674954)), LinePrinter.LineFlags.Left, normalStyle, fontSize);
        }
        line = printer.BlankLine(width);
        printer.AddLine(line, fontSize);
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114680024)]);
        if (!text.Trim().Equals(string.Empty)) {
            printer.AddLine(text, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        }
        if (!footerNote.Trim().Equals(string.Empty)) {
            printer.AddLine(footerNote, LinePrinter.LineFlags.Center, normalStyle, fontSize);
        }
        if (FeeCalculator.Mode != 0) {
            printer.AddRule(width, LinePrinter.LineFlags.Left, 0);
            feeBase = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114858985)]);
            line = feeCalculator.BuildPeriodText(invoiceDate, feeBase, periodCode);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, fontSize);
            printer.AddRule(width, LinePrinter.LineFlags.Left, fontSize);      
        }

        for (feedIndex = 1; feedIndex <= feedLines; feedIndex = feedIndex + 1) {
            line = printer.BlankLine(width);
            printer.AddLine(line, 0);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// A short 32-column printout where every line is added at font 0, so the header font setting
    /// is never read, and the time mode is parsed just before the time lines. The item's name and
    /// unit share the first line, and quantity and value are formatted from double values.
    /// </summary>
    public void WriteSummaryReport() {
        string line, text;
        decimal amount;
        System.Data.DataTable invoiceTable;
        string valueText;
        System.Data.DataTable storeTable;
        decimal paidTotal;
        int width;
        LinePrinter.LineStyle normalStyle;
        string amountText, extraText, rowNumber;
        int adjustmentCount;
        LinePrinter.LineStyle titleStyle;
        int timeMode;
        string lineNumberMode = AppSettings.LineNumberMode;
        #region KHOI_TAO
        invoiceTable = null;
        storeTable = null;
        line = string.Empty;
        text = string.Empty;
        valueText = string.Empty;
        amountText = string.Empty;
        extraText = string.Empty;
        rowNumber = string.Empty;
        string itemCode = string.Empty;
        amount = new decimal();
        string paymentLabel;
        int feedIndex;
        decimal quantity2 = new decimal();
        decimal quantity3 = new decimal();
        decimal quantity4 = new decimal();
        int rowCount;
        decimal deduction = new decimal();
        paidTotal = new decimal();
        decimal quantityTotal;
        TableSetBuilder builder;
        System.DateTime invoiceDate;
        string periodCode;
        double number;
        decimal feeBase, balance;
        adjustmentCount = 0;
        rowCount = 0;
        quantityTotal = new decimal();
        decimal firstTotal = new decimal();
        decimal secondTotal = new decimal();
        #endregion
        #region DU_LIEU_IN
        builder = new TableSetBuilder(invoiceId);
        dataSet = builder.BuildDataSet();
        storeTable = dataSet.Tables[StringTable.Get(1115078079)];
        invoiceTable = dataSet.Tables[StringTable.Get(1114980466)];
        System.Data.DataTable detailTable = dataSet.Tables[StringTable.Get(1114980717)];
        #endregion
        #region IN_BAO_CAO
        // At 32 columns the invoice lines split into 24 columns plus an 8-column date.
        width = 32;
        printer = new LinePrinter(width);
        printer.Begin();
        #region TIEU_DE_HOA_DON
        titleStyle = LinePrinter.LineStyle.Normal;
        normalStyle = LinePrinter.LineStyle.Normal;
        if (priceMode.Equals(StringTable.Get(1114853635))) {
            titleStyle = LinePrinter.LineStyle.Normal;
        } else if (priceMode.Equals(StringTable.Get(1114853686))) {
            titleStyle = LinePrinter.LineStyle.Emphasized;
        } else if (priceMode.Equals(StringTable.Get(1114853668))) {
            titleStyle = LinePrinter.LineStyle.Normal;
            line = printer.PriceGroupLine();
            printer.AddLine(line, 0);
        }
        #endregion
        #region HIEU_TEN_TAI_KHOAN
        if (AppSettings.UseCustomTitle) {
            line = AppSettings.CustomTitle;
        } else {
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114687375)]);
        }
        // The title is added at font 0 too; only its style follows priceMode.
        printer.AddLine(line, LinePrinter.LineFlags.Center, titleStyle, 0);
        if (AppSettings.UseCustomAddress) {
            line = AppSettings.CustomAddress;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, 0);
            text = !string.IsNullOrEmpty(AppSettings.CustomPhone) ? StringTable.Get(1115078048) + AppSettings.CustomPhone : string.Empty;
            valueText = !string.IsNullOrEmpty(AppSettings.CustomFax) ? StringTable.Get(1115077213) + AppSettings.CustomFax : string.Empty;
            amountText = !string.IsNullOrEmpty(AppSettings.CustomTaxCode) ? StringTable.Get(1115077194) + AppSettings.CustomTaxCode : string.Empty;
            extraText = !string.IsNullOrEmpty(AppSettings.CustomEmail) ? StringTable.Get(1115077190) + AppSettings.CustomEmail : string.Empty;
            line = text + valueText + amountText + extraText;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, 0);
        } else {            
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114687395)]);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, 0);
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686571)]);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, 0);
            text = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686545)])) ? StringTable.Get(1115078048) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686545)]) : string.Empty;
            valueText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686543)])) ? StringTable.Get(1115077213) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686543)]) : string.Empty;
            amountText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114858166)])) ? StringTable.Get(1115077194) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114858166)]) : string.Empty;
            extraText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114833607)])) ? StringTable.Get(1115077190) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114833607)]) : string.Empty;
            line = text + valueText + amountText + extraText;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, 0);
        }
        line = printer.BlankLine(width);
        printer.AddLine(line, 0);
        invoiceDate = System.Convert.ToDateTime(ValueConverter.ToDateValue(invoiceTable.Rows[0][StringTable.Get(1114679850)]));
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114684745)]);
        // This layout uses its own date format and its own labels for the two invoice lines.
        valueText = invoiceDate.ToString(StringTable.Get(1114860052));
        line = printer.AlignLeft(StringTable.Get(1115076804) + text, 24) + printer.AlignRight(valueText, 8);
        printer.AddLine(line, 0);
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114700191)]);
        valueText = invoiceDate.ToString(StringTable.Get(1114701816));
        line = printer.AlignLeft(StringTable.Get(1115076848) + text, 24) + printer.AlignRight(valueText, 8);
        printer.AddLine(line, 0);
        periodCode = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114735476)]);
        #region THOI_GIAN
        // The same 1, 2 and 3 time choices as in the other writers, with each line limited to 28
        // columns.
        timeMode = 0;
        timeMode = printer.ParseTimeMode(AppSettings.TimeDisplay);
        if (timeMode == 1) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115062764)]);
            line = printer.AlignLeft(StringTable.Get(1115076844) + text, 28);
            printer.AddLine(line, 0);
        } else if (timeMode == 2) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077152)]);
            line = printer.AlignLeft(StringTable.Get(1115076760) + text, 28);
            printer.AddLine(line, 0);
        } else if (timeMode == 3) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115062764)]);
            line = printer.AlignLeft(StringTable.Get(1115076844) + text, 28);
            printer.AddLine(line, 0);
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077152)]);
            line = printer.AlignLeft(StringTable.Get(1115076760) + text, 28);
            printer.AddLine(line, 0);
        }
        #endregion
        // This rule closes the header; the item loop is not preceded by another rule.
        printer.AddRule(width, LinePrinter.LineFlags.Left, 0);
        #endregion
        #region CHI_TIET_HOA_DON
        foreach (System.Data.DataRow row in detailTable.Rows) {
            rowCount++;
            // The row number suffix here is not the one used by the wider layouts.
            rowNumber = rowCount.ToString() + StringTable.Get(1114670870);
            itemCode = ValueConverter.ToText(row[StringTable.Get(1115076779)]) + StringTable.Get(1114674021);
            text = ValueConverter.ToText(row[StringTable.Get(1114663420)]);
            valueText = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
            if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                // Name in 25 columns plus the unit right-aligned in 7 gives exactly 32.
                line = printer.AlignLeft(rowNumber + itemCode + text, 25) + printer.AlignRight(valueText, 7);
            } else {
                line = printer.AlignLeft(itemCode + text, 25) + printer.AlignRight(valueText, 7);
            }
            printer.AddLine(line, 0);
            amount = ValueConverter.ToDecimal(row[StringTable.Get(1114887407)]);
            quantity2 = ValueConverter.ToDecimal(row[StringTable.Get(1115077318)]);
            quantity3 = ValueConverter.ToDecimal(row[StringTable.Get(1115077366)]);
            quantity4 = ValueConverter.ToDecimal(row[StringTable.Get(1115077350)]);
            number = ValueConverter.ToDouble(row[StringTable.Get(1114679962)]);
            text = number.ToString(StringTable.Get(1114775143));
            number = ValueConverter.ToDouble(row[StringTable.Get(1114666594)]);
            valueText = number.ToString(StringTable.Get(1114775143));
            amountText = ValueConverter.ToDecimal(row[StringTable.Get(1114745477)]).ToString(StringTable.Get(1114674954));
            quantityTotal = quantityTotal + ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
            if (amount + quantity2 + quantity3 + quantity4 > 0) {
                // This label matches neither of the two labels FormatQuantities checks, so the
                // quantities text gets its other number format.
                extraText = FormatQuantities(amount, quantity2, quantity3, quantity4, StringTable.Get(1115076756));
                if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                    // The indent is rowNumber.Length, followed by a 9-column value, a separator
                    // and a 5-column quantity.
                    line = printer.AlignLeft("", rowNumber.Length) + printer.AlignLeft(valueText, 9) + StringTable.Get(1114685032) + printer.AlignLeft(text, 5);
                    printer.AddLine(line, 0);
                } else {
                    line = printer.AlignLeft(valueText, 9) + StringTable.Get(1115077263) + printer.AlignLeft(text, 5);
                    printer.AddLine(line, 0);
                }
                // 17 columns for the quantities text and 14 for the right-aligned amount.
                line = printer.AlignLeft(StringTable.Get(1115076659) + extraText, 17) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 14);
                printer.AddLine(line, 0);
            } else {
                if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                    // 16 - rowNumber.Length keeps the numbered single-line form the same length
                    // for any row number.
                    line = printer.AlignLeft("", rowNumber.Length) + printer.AlignLeft(valueText, 9) + StringTable.Get(1114685032) + printer.AlignLeft(text, 5) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 16 - rowNumber.Length);
                    printer.AddLine(line, 0);
                } else {
                    line = printer.AlignLeft(valueText, 9) + StringTable.Get(1115077263) + printer.AlignLeft(text, 5) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 14);
                    printer.AddLine(line, 0);
                }
            }
        }
        #endregion
        #region IN_MOT_BO
        firstTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076955)]);
        secondTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076941)]);
        // The rule comes after reading the two totals and before the first totals line.
        printer.AddRule(width, LinePrinter.LineFlags.Left, 0);  
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076976)]);
        text = rowCount.ToString();
        valueText = firstTotal.ToString(StringTable.Get(1114775143));
        // Totals are padded to 9 columns and amounts to 14.
        line = StringTable.Get(1115076974) + printer.AlignLeft(valueText, 9) + StringTable.Get(1114674021) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 14);
        printer.AddLine(line, 0);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076893)]);
        valueText = secondTotal.ToString(StringTable.Get(1114775143));
        valueText = StringTable.Get(1115076877) + printer.AlignLeft(valueText, 9) + StringTable.Get(1114674021) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 14);
        printer.AddLine(valueText, 0);
        // Labels shrink to 13 columns and values to 18, so 31 columns plus the separator.
        text = printer.AlignLeft(StringTable.Get(1115076924), 13);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077301)]);
        line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 18);
        printer.AddLine(line, 0);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077453)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114760780), 13);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 18);
            printer.AddLine(line, 0);
            adjustmentCount++;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077488)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114689390), 13);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 18);
            printer.AddLine(line, 0);
            adjustmentCount++;
        }
        if (adjustmentCount > 0) {
            amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114982423)]);
            text = printer.AlignLeft(StringTable.Get(1115077384), 13);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 18);
            printer.AddLine(line, 0);
            // A rule width of 18 matches the value column here.
            printer.AddRule(18, LinePrinter.LineFlags.Right, 0);
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077434)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077417), 13);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 18);
            printer.AddLine(line, 0);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114955536)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114686325), 13);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 18);
            printer.AddLine(line, 0);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077413)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077588), 13);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 18);
            printer.AddLine(line, 0);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077574)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077618), 13);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 18);
            printer.AddLine(line, 0);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077605)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114770593), 13);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114674954)), 18);
            printer.AddLine(line, 0);
            paidTotal = paidTotal + amount;
        }
        deduction = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114982423)]);
        balance = paidTotal - deduction;
        printer.AddRule(18, LinePrinter.LineFlags.Right, 0);
        text = printer.AlignLeft(StringTable.Get(1114677012), 13);
        line = text + StringTable.Get(1114673589) + printer.AlignRight(balance.ToString(StringTable.Get(1114674954)), 18);
        printer.AddLine(line, 0);
        paidTotal = paidTotal + amount;
        line = printer.BlankLine(width);
        printer.AddLine(line, 0);
        #endregion
        #region PHAN_HOI_KEM_THEO_HOA_DON
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077556)]);
        valueText = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077543)]);
        if (amount > 0) {
            paymentLabel = string.Empty;
            if (valueText.Equals(StringTable.Get(1115077510))) {
                paymentLabel = StringTable.Get(1115076683);
            } else if (valueText.Equals(StringTable.Get(1115076712))) {
                paymentLabel = StringTable.Get(1115076709);
            }
            printer.AddLine(paymentLabel + amount.ToString(StringTable.Get(1114674954)), LinePrinter.LineFlags.Left, normalStyle, 0);
        }
        line = printer.BlankLine(width);
        printer.AddLine(line, 0);
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114680024)]);
        // Unlike the wider writers, this check does not Trim, so a note made only of spaces still
        // prints.
        if (!text.Equals(string.Empty)) {
            printer.AddLine(text, LinePrinter.LineFlags.Center, normalStyle, 0);
        }
        if (!footerNote.Trim().Equals(string.Empty)) {
            printer.AddLine(footerNote, LinePrinter.LineFlags.Center, normalStyle, 0);
        }

        if (FeeCalculator.Mode != 0) {
            printer.AddRule(width, LinePrinter.LineFlags.Left, 0);
            feeBase = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114858985)]);
            line = feeCalculator.BuildPeriodText(invoiceDate, feeBase, periodCode);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, 0);
            printer.AddRule(width, LinePrinter.LineFlags.Left, 0); 
        }

        for (feedIndex = 1; feedIndex <= feedLines; feedIndex = feedIndex + 1) {
            line = printer.BlankLine(width);
            printer.AddLine(line, 0);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// The second 32-column summary, chosen by the compact layout style. Each item prints on one
    /// line of name, value and quantity with no unit. Adjustments, payments, balance and the
    /// payment line use the number format that the other writers keep for only a few amounts.
    /// </summary>
    public void WriteSummaryReportNarrow() {
        string line, text;
        decimal amount;
        System.Data.DataTable invoiceTable;
        string valueText;
        System.Data.DataTable storeTable;
        decimal paidTotal;
        int width;
        LinePrinter.LineStyle normalStyle;
        string amountText, extraText, itemName;
        int adjustmentCount;
        LinePrinter.LineStyle titleStyle;
        int timeMode;
        string rowNumber, paymentLabel;
        int feedIndex;
        string lineNumberMode = AppSettings.LineNumberMode;
        #region KHOI_TAO
        invoiceTable = null;
        storeTable = null;
        line = string.Empty;
        text = string.Empty;
        valueText = string.Empty;
        amountText = string.Empty;
        extraText = string.Empty;
        itemName = string.Empty;
        rowNumber = string.Empty;
        amount = new decimal();
        decimal quantity2 = new decimal();
        decimal quantity3 = new decimal();
        decimal quantity4 = new decimal();
        int rowCount;
        decimal number, deduction = new decimal();
        paidTotal = new decimal();
        decimal quantityTotal;
        TableSetBuilder builder;
        System.DateTime invoiceDate;
        string periodCode;
        decimal feeBase, balance;
        adjustmentCount = 0;
        rowCount = 0;
        quantityTotal = new decimal();
        decimal firstTotal = new decimal();
        decimal secondTotal = new decimal();
        #endregion
        #region DU_LIEU_IN
        builder = new TableSetBuilder(invoiceId);
        dataSet = builder.BuildDataSet();
        storeTable = dataSet.Tables[StringTable.Get(1115078079)];
        invoiceTable = dataSet.Tables[StringTable.Get(1114980466)];
        System.Data.DataTable detailTable = dataSet.Tables[StringTable.Get(1114980717)];
        #endregion
        #region IN_BAO_CAO
        width = 32;
        printer = new LinePrinter(width);
        printer.Begin();
        #region TIEU_DE_HOA_DON
        titleStyle = LinePrinter.LineStyle.Normal;
        normalStyle = LinePrinter.LineStyle.Normal;
        if (priceMode.Equals(StringTable.Get(1114853635))) {
            titleStyle = LinePrinter.LineStyle.Normal;
        } else if (priceMode.Equals(StringTable.Get(1114853686))) {
            titleStyle = LinePrinter.LineStyle.Emphasized;
        } else if (priceMode.Equals(StringTable.Get(1114853668))) {
            titleStyle = LinePrinter.LineStyle.Normal;
            line = printer.PriceGroupLine();
            printer.AddLine(line, 0);
        }
        #endregion
        #region HIEU_TEN_TAI_KHOAN
        if (AppSettings.UseCustomTitle) {
            line = AppSettings.CustomTitle;
        } else {
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114687375)]);
        }
        printer.AddLine(line, LinePrinter.LineFlags.Center, titleStyle, 0);
        if (AppSettings.UseCustomAddress) {
            line = AppSettings.CustomAddress;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, 0);
            text = !string.IsNullOrEmpty(AppSettings.CustomPhone) ? StringTable.Get(1115078048) + AppSettings.CustomPhone : string.Empty;
            valueText = !string.IsNullOrEmpty(AppSettings.CustomFax) ? StringTable.Get(1115077213) + AppSettings.CustomFax : string.Empty;
            amountText = !string.IsNullOrEmpty(AppSettings.CustomTaxCode) ? StringTable.Get(1115077194) + AppSettings.CustomTaxCode : string.Empty;
            extraText = !string.IsNullOrEmpty(AppSettings.CustomEmail) ? StringTable.Get(1115077190) + AppSettings.CustomEmail : string.Empty;
            line = text + valueText + amountText + extraText;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, 0);
        } else {            
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114687395)]);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, 0);
            line = ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686571)]);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, 0);
            text = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686545)])) ? StringTable.Get(1115078048) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686545)]) : string.Empty;
            valueText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686543)])) ? StringTable.Get(1115077213) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114686543)]) : string.Empty;
            amountText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114858166)])) ? StringTable.Get(1115077194) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114858166)]) : string.Empty;
            extraText = !string.IsNullOrEmpty(ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114833607)])) ? StringTable.Get(1115077190) + ValueConverter.ToText(storeTable.Rows[0][StringTable.Get(1114833607)]) : string.Empty;
            line = text + valueText + amountText + extraText;
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, 0);
        }
        line = printer.BlankLine(width);
        printer.AddLine(line, 0);
        invoiceDate = System.Convert.ToDateTime(ValueConverter.ToDateValue(invoiceTable.Rows[0][StringTable.Get(1114679850)]));
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114684745)]);
        valueText = invoiceDate.ToString(StringTable.Get(1114860052));
        line = printer.AlignLeft(StringTable.Get(1115076804) + text, 24) + printer.AlignRight(valueText, 8);
        printer.AddLine(line, 0);
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114700191)]);
        valueText = invoiceDate.ToString(StringTable.Get(1114701816));
        line = printer.AlignLeft(StringTable.Get(1115076848) + text, 24) + printer.AlignRight(valueText, 8);
        printer.AddLine(line, 0);
        periodCode = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114735476)]);
        // Read here, before the time lines. The totals block uses these values without reading
        // them again.
        firstTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076955)]);
        secondTotal = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076941)]);
        #region THOI_GIAN
        timeMode = 0;
        timeMode = printer.ParseTimeMode(AppSettings.TimeDisplay);
        if (timeMode == 1) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115062764)]);
            line = printer.AlignLeft(StringTable.Get(1115076844) + text, 28);
            printer.AddLine(line, 0);
        } else if (timeMode == 2) {
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077152)]);
            line = printer.AlignLeft(StringTable.Get(1115076760) + text, 28);
            printer.AddLine(line, 0);
        } else if (timeMode == 3) {    
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115062764)]);
            line = printer.AlignLeft(StringTable.Get(1115076844) + text, 28);
            printer.AddLine(line, 0);
            text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077152)]);
            line = printer.AlignLeft(StringTable.Get(1115076760) + text, 28);
            printer.AddLine(line, 0);
        }
        #endregion
        printer.AddRule(width, LinePrinter.LineFlags.Left, 0);
        #endregion
        #region CHI_TIET_HOA_DON
        foreach (System.Data.DataRow row in detailTable.Rows) {
            rowCount++;
            rowNumber = rowCount.ToString() + StringTable.Get(1114670870);
            amount = ValueConverter.ToDecimal(row[StringTable.Get(1114887407)]);
            quantity2 = ValueConverter.ToDecimal(row[StringTable.Get(1115077318)]);
            quantity3 = ValueConverter.ToDecimal(row[StringTable.Get(1115077366)]);
            quantity4 = ValueConverter.ToDecimal(row[StringTable.Get(1115077350)]);
            ValueConverter.ToText(row[StringTable.Get(1115076779)]);
            // Decimal here, unlike the double used for the same columns in WriteSummaryReport.
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
            text = number.ToString(StringTable.Get(1114775143));
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114666594)]);
            valueText = number.ToString(StringTable.Get(1114775143));
            number = ValueConverter.ToDecimal(row[StringTable.Get(1114745477)]);
            // In this layout the amount also uses the other format.
            amountText = number.ToString(StringTable.Get(1114760766));
            itemName = ValueConverter.ToText(row[StringTable.Get(1114663420)]);
            quantityTotal = quantityTotal + ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
            if (amount + quantity2 + quantity3 + quantity4 > 0) {
                extraText = FormatQuantities(amount, quantity2, quantity3, quantity4, StringTable.Get(1115076756));
                if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                    // Row number and name share 8 columns, then value in 7 and quantity in 3.
                    line = printer.AlignLeft(rowNumber + itemName, 8) + StringTable.Get(1114674021) + printer.AlignLeft(valueText, 7) + StringTable.Get(1114685032) + printer.AlignLeft(text, 3);
                    printer.AddLine(line, 0);
                } else {
                    line = printer.AlignLeft(itemName, 8) + StringTable.Get(1114674021) + printer.AlignLeft(valueText, 7) + StringTable.Get(1114685032) + printer.AlignLeft(text, 3);
                    printer.AddLine(line, 0);
                }
                // 20 columns for the quantities text and 11 for the right-aligned amount.
                line = printer.AlignLeft(StringTable.Get(1115076659) + extraText, 20) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 11);
                printer.AddLine(line, 0);
            } else {
                if (lineNumberMode.Equals(StringTable.Get(1114853712))) {
                    // The numbered and unnumbered forms match apart from the row number text
                    // inside the 8-column name.
                    line = printer.AlignLeft(rowNumber + itemName, 8) + StringTable.Get(1114674021) + printer.AlignLeft(valueText, 7) + StringTable.Get(1114685032) + printer.AlignLeft(text, 3) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 11);
                    printer.AddLine(line, 0);
                } else {
                    line = printer.AlignLeft(itemName, 8) + StringTable.Get(1114674021) + printer.AlignLeft(valueText, 7) + StringTable.Get(1114685032) + printer.AlignLeft(text, 3) + StringTable.Get(1114673589) + printer.AlignRight(amountText, 11);
                    printer.AddLine(line, 0);
                }
            }
        }
        #endregion
        #region IN_MOT_BO
        printer.AddRule(width, LinePrinter.LineFlags.Left, 0);  
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076976)]);
        text = rowCount.ToString();
        valueText = firstTotal.ToString(StringTable.Get(1114775143));
        // The same 9 plus 14 split as WriteSummaryReport for the two top totals lines.
        line = StringTable.Get(1115076974) + printer.AlignLeft(valueText, 9) + StringTable.Get(1114674021) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 14);
        printer.AddLine(line, 0);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115076893)]);
        valueText = secondTotal.ToString(StringTable.Get(1114775143));
        line = StringTable.Get(1115076877) + printer.AlignLeft(valueText, 9) + StringTable.Get(1114674021) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 14);
        printer.AddLine(line, 0);
        text = printer.AlignLeft(StringTable.Get(1115076924), 13);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077301)]);
        line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 18);
        printer.AddLine(line, 0);
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077453)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114760780), 13);
            // From here on, every value in the totals block uses the same format, the one the
            // other writers use for only some totals.
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 18);
            printer.AddLine(line, 0);
            adjustmentCount++;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077488)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114689390), 13);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 18);
            printer.AddLine(line, 0);
            adjustmentCount++;
        }
        if (adjustmentCount > 0) {
            amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114982423)]);
            text = printer.AlignLeft(StringTable.Get(1115077384), 13);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 18);
            printer.AddLine(line, 0);
            printer.AddRule(18, LinePrinter.LineFlags.Right, 0);
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077434)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077417), 13);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 18);
            printer.AddLine(line, 0);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114955536)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114686325), 13);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 18);
            printer.AddLine(line, 0);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077413)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077588), 13);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 18);
            printer.AddLine(line, 0);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077574)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1115077618), 13);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 18);
            printer.AddLine(line, 0);
            paidTotal = paidTotal + amount;
        }
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077605)]);
        if (amount > 0) {
            text = printer.AlignLeft(StringTable.Get(1114770593), 13);
            line = text + StringTable.Get(1114673589) + printer.AlignRight(amount.ToString(StringTable.Get(1114760766)), 18);
            printer.AddLine(line, 0);
            paidTotal = paidTotal + amount;
        }
        deduction = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114982423)]);
        balance = paidTotal - deduction;
        printer.AddRule(18, LinePrinter.LineFlags.Right, 0);
        text = printer.AlignLeft(StringTable.Get(1114677012), 13);
        line = text + StringTable.Get(1114673589) + printer.AlignRight(balance.ToString(StringTable.Get(1114760766)), 18);
        printer.AddLine(line, 0);
        paidTotal = paidTotal + amount;
        line = printer.BlankLine(width);
        printer.AddLine(line, 0);
        #endregion
        #region PHAN_HOI_KEM_THEO_HOA_DON
        amount = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1115077556)]);
        valueText = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1115077543)]);
        if (amount > 0) {
            paymentLabel = string.Empty;
            if (valueText.Equals(StringTable.Get(1115077510))) {
                paymentLabel = StringTable.Get(1115076683);
            } else if (valueText.Equals(StringTable.Get(1115076712))) {
                paymentLabel = StringTable.Get(1115076709);
            }
            // The payment line uses the same unpadded, left-aligned form as the compact writers,
            // with the other number format.
            printer.AddLine(paymentLabel + amount.ToString(StringTable.Get(1114760766)), LinePrinter.LineFlags.Left, normalStyle, 0);
        }
        line = printer.BlankLine(width);
        printer.AddLine(line, 0);
        text = ValueConverter.ToText(invoiceTable.Rows[0][StringTable.Get(1114680024)]);
        if (!text.Equals(string.Empty)) {
            printer.AddLine(text, LinePrinter.LineFlags.Center, normalStyle, 0);
        }
        if (!footerNote.Trim().Equals(string.Empty)) {
            printer.AddLine(footerNote, LinePrinter.LineFlags.Center, normalStyle, 0);
        }

        if (FeeCalculator.Mode != 0) {
            printer.AddRule(width, LinePrinter.LineFlags.Left, 0);
            feeBase = ValueConverter.ToDecimal(invoiceTable.Rows[0][StringTable.Get(1114858985)]);
            line = feeCalculator.BuildPeriodText(invoiceDate, feeBase, periodCode);
            printer.AddLine(line, LinePrinter.LineFlags.Center, normalStyle, 0);
            printer.AddRule(width, LinePrinter.LineFlags.Left, 0); 
        }

        for (feedIndex = 1; feedIndex <= feedLines; feedIndex = feedIndex + 1) {
            line = printer.BlankLine(width);
            printer.AddLine(line, 0);
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Starts printing on a new thread and returns at once. The thread reads printer, copyCount,
    /// printerPath and printerName as Dispatch and the last writer left them. Each call starts its
    /// own thread, and every such thread writes to printerPath.
    /// </summary>
    public void Start() {
        printThread = new System.Threading.Thread(new System.Threading.ThreadStart(PrintCopies));
        printThread.Start();
    }
    /// <summary>
    /// Calls PrintOnce copyCount times, and each call rebuilds and writes the whole output.
    /// Example: with copyCount 2, the optional logo, the content and the optional trailing output
    /// are written twice, in that order.
    /// </summary>
    private void PrintCopies() {
        for (int copy = 1; copy <= copyCount; copy++) {
            PrintOnce();
        }
    }

    /// <summary>
    /// Joins the buffered lines and writes them to printerPath. The logo goes first when enabled,
    /// then the content, then the FooterProvider output when printerName has the required ending.
    /// </summary>
    private void PrintOnce() {
        // foreach over the ArrayList casts each element to string, so a non-string element throws
        // InvalidCastException.
        System.Collections.ArrayList lines = printer.GetLines();
        string content = string.Empty;
        foreach (string item in lines) {
            // The separator is added after every line, including the last. Example: three lines
            // give line1, sep, line2, sep, line3, sep.
            content = content + item + StringTable.Get(1114675397);
        }
        #region KIEM_TRA_IN_LOGO
        // The logo is encoded again for every copy, at the width from settings, and written as its
        // own write before the content.
        if (AppSettings.PrintLogo) {
            ImageEncoder encoder = new ImageEncoder();
            encoder.SetWidth((double)AppSettings.LogoWidth);
            System.Drawing.Image logo = AppSettingsCache.Logo;
            string logoData = encoder.Encode(logo);
            FileWriter.Write(printerPath, logoData);
        }
        #endregion
        FileWriter.Write(printerPath, content); // in noi dung
        // The extra output is written only when printerName ends with this fixed text.
        if (printerName.EndsWith(StringTable.Get(1114855088))) {
            string cutCommand = FooterProvider.dize_ac_p();
            FileWriter.Write(printerPath, cutCommand);
        }
    }
    #region KHAI_BAO_HAM_PHU
    /// <summary>
    /// Joins the positive values among the four inputs, in order, with a fixed separator between
    /// them. Returns an empty string when none is positive. label only chooses the number format
    /// and never appears in the result. Every caller shown calls it only when the four values sum
    /// above zero.
    /// </summary>
    private string FormatQuantities(decimal first, decimal second, decimal third, decimal fourth, string label) {
        string result = string.Empty;
        string format = StringTable.Get(1114674954);
        // The two labels passed by the standard, alternate and compact writers select one format.
        // Any other label, such as the one from the summary writers, selects the other.
        if (label == StringTable.Get(1114755469) || label == StringTable.Get(1115076666)) {
            format = StringTable.Get(1114674954);
        } else {
            format = StringTable.Get(1114760766);
        }
        // Each later step checks whether any earlier value was written, by testing their sum, to
        // decide between appending after a separator and starting the result. Example: 2, 0, 3, 0
        // gives 2, separator, 3. Example: 0, 0, 5, 0 gives just 5.
        if (first > 0) {
            result = first.ToString(format);
        }
        if (second > 0) {
            if (first > 0) {
                result = result + StringTable.Get(1115076749) + second.ToString(format);
            } else {
                result = second.ToString(format);
            }
        }
        if (third > 0) {
            // With non-negative inputs, a sum above zero means at least one earlier value has
            // already been written.
            if (first + second > 0) {
                result = result + StringTable.Get(1115076749) + third.ToString(format);
            } else {
                result = third.ToString(format);
            }
        }
        if (fourth > 0) {
            if (first + second + third > 0) {
                result = result + StringTable.Get(1115076749) + fourth.ToString(format);
            } else {
                result = fourth.ToString(format);
            }
        }
        // With inputs 1, 1, 1, 1 the result holds four formatted values and three separators.
        return result;
    }
    #endregion
}
