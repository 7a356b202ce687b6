/*
 * Builds a plain-text summary of sales and payment figures for a chosen date range, printer,
 * cashier, class and document type, shows it in a read-only viewer, and sends it on for printing.
 * The constructor reads layout settings, and the Load handler fills the filter controls. Preview
 * re-reads the settings, picks one of three layouts by slip type, runs one parameterised query
 * through GetDataTable and writes the lines into a LinePrinter kept in oPrint. Print reuses that
 * oPrint, so a preview must come first. Print then either hands the filters to ReportPrinter2 or
 * writes the buffered lines as a print job.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

/// <summary>
/// Dialog whose state flows one way: settings fields choose the layout, filter controls shape the
/// query, and the most recent built report lives in oPrint until the next preview replaces it.
/// </summary>
public sealed class ReportForm21 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Line buffer of the most recent preview. It is null until Preview has built a layout, and
    /// btnPrint_Click will not print while it is null or empty.
    /// </summary>
    private LinePrinter oPrint;
    private QueryRunner oDBMan;
    /// <summary>
    /// Range start bound as a query parameter. VisualSettings sets it to today, and each
    /// GetDataTable call overwrites it from the date editor, so EndOfProcess passes the range of
    /// the last preview rather than what the editors show now.
    /// </summary>
    private DateTime dtFrom;
    /// <summary>
    /// Range end. It defaults to the last millisecond of today so a whole day is covered, and
    /// GetDataTable refreshes it together with dtFrom.
    /// </summary>
    private DateTime dtTo;
    /// <summary>
    /// Number of blank lines appended after each report. 0, which is also the result when the
    /// setting is unset, appends none.
    /// </summary>
    private int intPageLength;
    /// <summary>
    /// Total characters per line for the active layout: 40, 30 or 48 by slip type. It keeps its
    /// previous value (0 before any match) when the slip type matches none of the three.
    /// </summary>
    private int intFontH;
    private PermissionChecker oPermission;
    private AppDataService oGenMan;
    /// <summary>
    /// Target passed to FileWriter.WritePrintJob for every job this form writes.
    /// </summary>
    private string strSiteID = string.Empty;
    /// <summary>
    /// Settings store read by GetPrintLayoutInfo. It is opened once in the constructor, before any
    /// read.
    /// </summary>
    private UserSettings2 oRK = new UserSettings2();
    /// <summary>
    /// Chooses both the line width and which Create*Report method Preview runs.
    /// </summary>
    private string strSlipType = string.Empty;
    /// <summary>
    /// Copied from AppSettings. Its ending decides whether SavePrintJob writes a second, footer
    /// job.
    /// </summary>
    private string strPosSuffix = string.Empty;

    /// <summary>
    /// Designer container that Dispose releases.
    /// </summary>
    private IContainer components;
    private SimpleButton btnPreview;
    /// <summary>
    /// Read-only view of the built lines. Each Create*Report method clears and refills it.
    /// </summary>
    private RichTextBox rtbViewer;
    private DateEdit dtDateTo;
    private DateEdit dtDateFrom;
    private LabelControl lblDateFrom;
    private LabelControl lblDateTo;
    private LabelControl lblPrinter;
    /// <summary>
    /// An empty class text removes both the class line from the report and the class clauses from
    /// the query.
    /// </summary>
    private ComboBoxEdit cboClass;
    private LabelControl lblClass;
    private SimpleButton btnPrint;
    private ComboBoxEdit cboPrinter;
    private SimpleButton btnClose;
    private LabelControl lblCashier;
    private ComboBoxEdit cboCashier;
    private LabelControl lblType;
    /// <summary>
    /// Its text is matched against the three entries added in VisualSettings, both when building
    /// the query and nowhere else.
    /// </summary>
    private ComboBoxEdit cboType;

    /// <summary>
    /// InitializeComponent must run first so the controls exist, and oRK.Open must come before
    /// GetPrintLayoutInfo because that method reads from it. The controls are filled later, in the
    /// Load handler, not here.
    /// </summary>
    public ReportForm21()
    {
        InitializeComponent();
        // Query runner reused across previews. GetDataTable sets its command and parameters on
        // each call.
        oDBMan = new QueryRunner(ConfigValues.Session);
        oPermission = new PermissionChecker();
        oGenMan = new AppDataService(ConfigValues.Session);
        oRK.Open();
        GetPrintLayoutInfo();
    }

    /// <summary>
    /// Reloads site, page length, slip type and suffix, then maps the slip type to a line width.
    /// Preview calls it again each time, so settings changed since the form opened take effect on
    /// the next preview.
    /// </summary>
    private void GetPrintLayoutInfo()
    {
        strSiteID = oRK.ReadValue(StringTable.Get(1114754768));
        // A page length never saved reads as the empty text and gives 0; Convert.ToInt32 throws for
        // other text that is not numeric.
        string pageLength = oRK.ReadValue(StringTable.Get(1114754795));
        intPageLength = pageLength.Length == 0 ? 0 : Convert.ToInt32(pageLength);
        strSlipType = oRK.ReadValue(StringTable.Get(1114754846));
        strPosSuffix = AppSettings.PosSuffix;

        // These three slip-type checks mirror the dispatch in btnPreview_Click. The first gives
        // the normal layout 40 columns (16 label + 24 value), the second gives the narrow layout
        // 30 (13 + 17), and the third gives the wide layout 48 (16 + 32).
        if (strSlipType.Equals(StringTable.Get(1114853605)))
        {
            intFontH = 40;
        }
        else if (strSlipType.Equals(StringTable.Get(1114853631)))
        {
            intFontH = 30;
        }
        else if (strSlipType.Equals(StringTable.Get(1114853515)))
        {
            intFontH = 48;
        }
    }

    /// <summary>
    /// Runs from the Load handler, after the constructor, to fill the filter controls and set their
    /// defaults.
    /// </summary>
    private void VisualSettings()
    {
        ValueConverter.SetupComboBox(cboClass);
        ValueConverter.SetupDateEdit(dtDateFrom);
        ValueConverter.SetupDateEdit(dtDateTo);
        // When this check passes, the range editors are locked, which leaves the report fixed to
        // the today range set below.
        if (oPermission.HasPermission(StringTable.Get(1115249935), PermissionChecker.AccessLevel.View, false))
        {
            dtDateFrom.Enabled = false;
            dtDateTo.Enabled = false;
        }

        dtFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
        dtTo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
        // Example: today 00:00:00 becomes tomorrow 00:00:00 minus 1 ms, which is 23:59:59.999
        // today, so a to-date comparison takes in the whole day.
        dtTo = dtTo.AddDays(1).AddMilliseconds(-1);
        dtDateFrom.EditValue = dtFrom;
        dtDateTo.EditValue = dtTo;

        // The printer list comes from PermissionChecker, and the default selection comes from its
        // ChildSettings value.
        oPermission.FillPrinterCombo(cboPrinter);
        cboPrinter.EditValue = PermissionChecker.ChildSettings;

        oGenMan.FillAndSetEnabled(cboCashier, true);
        // An empty entry is added after the cashier names so the user can clear the cashier
        // filter. An empty cashier text drops the cashier clauses in GetDataTable.
        cboCashier.Properties.Items.Add(string.Empty);
        cboCashier.EditValue = AppSettings.CashierName;

        // Only a matching user code may change the printer. Every other user keeps the default
        // selection set above.
        if (PermissionChecker.UserCode.Equals(StringTable.Get(1115249975)))
        {
            cboPrinter.Enabled = true;
        }
        else
        {
            cboPrinter.Enabled = false;
        }

        // Clearing first makes the list hold exactly these three entries, and the first is the
        // default. GetDataTable compares cboType.Text against these same three strings.
        cboType.Properties.Items.Clear();
        cboType.Properties.Items.Add(StringTable.Get(1114861899));
        cboType.Properties.Items.Add(StringTable.Get(1114643557));
        cboType.Properties.Items.Add(StringTable.Get(1115078428));
        cboType.EditValue = StringTable.Get(1114861899);
    }

    /// <summary>
    /// Builds the query text from fixed pieces plus optional filters, binds five parameters and
    /// runs it. On one branch it then adds a computed change column to each row. Each Create*Report
    /// method calls it once per preview.
    /// </summary>
    private DataTable GetDataTable()
    {
        DataTable oDataTable = null;
        string strQuery = string.Empty;

        // Copies the editor values into the fields, which EndOfProcess later reuses for
        // ReportPrinter2.
        dtFrom = dtDateFrom.DateTime;
        dtTo = dtDateTo.DateTime;

        strQuery = StringTable.Get(1115250139);
        strQuery += StringTable.Get(1115249382);

        // Class and cashier clauses are added only when the matching combo has text. The same pair
        // is added again further down, so both parts of the query are filtered alike. Their
        // parameters are bound either way.
        if (!cboClass.Text.Equals(string.Empty))
        {
            strQuery += StringTable.Get(1115078380);
        }

        if (!cboCashier.Text.Equals(string.Empty))
        {
            strQuery += StringTable.Get(1115078286);
        }

        string strData = string.Empty;
        // The type choice adds a list of joined document codes between two fixed pieces. The first
        // choice uses one code set, the second uses another, and the third joins both sets with a
        // separator. A type text matching none of the three adds no such clause.
        if (cboType.Text.Equals(StringTable.Get(1114861899)))
        {
            strData = DocumentTypes.JoinCodes(StringTable.Get(1114680081));
            strQuery = strQuery + StringTable.Get(1115088524) + strData + StringTable.Get(1115088555);
        }
        else if (cboType.Text.Equals(StringTable.Get(1114643557)))
        {
            strData = DocumentTypes.JoinCodes(StringTable.Get(1114680130));
            strQuery = strQuery + StringTable.Get(1115088524) + strData + StringTable.Get(1115088555);
        }
        else if (cboType.Text.Equals(StringTable.Get(1115078428)))
        {
            strData = DocumentTypes.JoinCodes(StringTable.Get(1114680081)) + StringTable.Get(1114675228) + DocumentTypes.JoinCodes(StringTable.Get(1114680130));
            strQuery = strQuery + StringTable.Get(1115088524) + strData + StringTable.Get(1115088555);
        }

        // Next fixed piece, followed by a second code list that does not depend on any filter.
        strQuery += StringTable.Get(1114683342);

        strData = DocumentTypes.JoinCodes(StringTable.Get(1114679517));
        strQuery = strQuery + StringTable.Get(1115248892) + strData + StringTable.Get(1115249077);

        if (!cboClass.Text.Equals(string.Empty))
        {
            strQuery += StringTable.Get(1115078380);
        }
        if (!cboCashier.Text.Equals(string.Empty))
        {
            strQuery += StringTable.Get(1115078286);
        }

        strQuery += StringTable.Get(1115077775);

        // Parameters are bound only after the full text is built. Printer and class pass
        // EditValue, while cashier passes Text, so the empty cashier entry binds as an empty
        // string.
        oDBMan.SetCommand(strQuery);
        oDBMan.AddParam(StringTable.Get(1114687450), dtFrom);
        oDBMan.AddParam(StringTable.Get(1114683844), dtTo);
        oDBMan.AddParam(StringTable.Get(1115252306), cboPrinter.EditValue);
        oDBMan.AddParam(StringTable.Get(1115252301), cboClass.EditValue);
        oDBMan.AddParam(StringTable.Get(1115252346), cboCashier.Text);

        // The table comes back through the ref argument of ExecReader.
        oDataTable = null;
        // A positive return hands the table back as read, without the extra column. Only the other
        // path adds that column and fills it.
        if (oDBMan.ExecReader(StringTable.Get(1114980466), ref oDataTable, true) > 0)
        {
            return oDataTable;
        }

        // New decimal column that holds, for each row, how far the payments exceed net sales.
        oDataTable.Columns.Add(StringTable.Get(1114860245), typeof(decimal));
        int intCount = 0;
        // intCount walks Rows in step with the foreach, so Rows[intCount] is the current row.
        foreach (DataRow oDataRow in oDataTable.Rows)
        {
            decimal decDiscount = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077798)]);
            decimal decNetSales = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1114982423)]) - decDiscount;
            decimal decCash = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077975)]);
            decimal decCard = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078011)]);
            decimal decPayment1 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077984)]);
            decimal decPayment2 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077897)]);
            decimal decPayment3 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077939)]);
            decimal decVoucher = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078104)]);
            decimal decCashReturn = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078094)]);
            decimal decCardReturn = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078120)]);
            decimal decVoucherReturn = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078035)]);
            decimal decNetCash = decCash - decCashReturn;
            decimal decNetCard = decCard - decCardReturn;
            decimal decNetVoucher = decVoucher - decVoucherReturn;
            // Example: gross 100 with discount 10 gives net sales 90. Cash of 100 with no returns
            // and no other payments gives 90 - 100 = -10, which is stored as 10. If payments total
            // 90 or less, the result is 0 or positive and 0 is stored, so the column is never
            // negative.
            decimal decChange = decNetSales - (decNetCash + decNetCard + decPayment1 + decPayment2 + decPayment3 + decNetVoucher);

            if (decChange < 0)
            {
                oDataTable.Rows[intCount][StringTable.Get(1114860245)] = Math.Abs(decChange);
            }
            else
            {
                oDataTable.Rows[intCount][StringTable.Get(1114860245)] = 0;
            }
            intCount++;
        }

        return oDataTable;
    }

    /// <summary>
    /// Layout for the 48-column slip, with 16-character labels and 32-character right-aligned
    /// values. It builds the same sections in the same order as CreateNormalReport and differs only
    /// in value width.
    /// </summary>
    private void CreateWideReport()
    {
        string strPrint = string.Empty;
        int intWidth = intFontH;
        int intLabelWidth = 16;
        int intValueWidth = 32;
        // Number and date formats shared by all three layouts.
        string strFormat = StringTable.Get(1114674954);
        string strDateFormat = StringTable.Get(1114860052);

        decimal decFigure1 = 0;
        decimal decFigure2 = 0;
        decimal decFigure3 = 0;
        decimal decFigure4 = 0;
        decimal decDiscount = 0;
        decimal decGrossSales = 0;
        decimal decNetSales = 0;
        decimal decCash = 0;
        decimal decCard = 0;
        decimal decPayment1 = 0;
        decimal decPayment2 = 0;
        decimal decPayment3 = 0;
        decimal decVoucher = 0;
        decimal decChange = 0;
        decimal decCashReturn = 0;
        decimal decCardReturn = 0;
        decimal decVoucherReturn = 0;
        decimal decNetCash = 0;
        decimal decNetCard = 0;
        decimal decNetVoucher = 0;
        decimal decExtra1 = 0;
        decimal decExtra2 = 0;

        // A new LinePrinter replaces the previous preview, and the viewer is cleared, so repeated
        // previews do not pile up.
        oPrint = new LinePrinter(intWidth);
        oPrint.Clear();
        rtbViewer.Clear();

        // Each row overwrites every figure, so the printed values are those of the last row
        // returned, and with no rows every figure stays 0. GetDataTable is called here, so
        // building a layout also runs the query.
        foreach (DataRow oDataRow in GetDataTable().Rows)
        {
            decFigure1 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115252332)]);
            decDiscount = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077798)]);
            decGrossSales = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1114982423)]);
            // Net sales is derived here rather than read, using the same formula as the change
            // column.
            decNetSales = decGrossSales - decDiscount;
            decCash = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077975)]);
            decPayment1 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077984)]);
            decCard = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078011)]);
            decPayment2 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077897)]);
            decPayment3 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077939)]);
            decVoucher = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078104)]);
            decFigure2 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1114887407)]);
            decFigure3 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1114887345)]);
            decFigure4 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115252255)]);
            // Reads the column GetDataTable adds. The three net figures below subtract returns
            // from each payment kind.
            decChange = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1114860245)]);
            decCashReturn = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078094)]);
            decCardReturn = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078120)]);
            decVoucherReturn = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078035)]);
            decNetCash = decCash - decCashReturn;
            decNetCard = decCard - decCardReturn;
            decNetVoucher = decVoucher - decVoucherReturn;
            decExtra1 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115252235)]);
            decExtra2 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115252275)]);
        }

        // Title padded to full width and framed by two separators.
        strPrint = oPrint.PadRight(StringTable.Get(1115252442), intWidth);
        oPrint.AddSeparator(intWidth, LinePrinter.LineFlags.None, 0);
        oPrint.AddLine(strPrint, 0);
        oPrint.AddSeparator(intWidth, LinePrinter.LineFlags.None, 0);

        strPrint = oPrint.PadRight(StringTable.Get(1115252472) + dtDateFrom.DateTime.ToString(strDateFormat) + StringTable.Get(1114684911) + dtDateTo.DateTime.ToString(strDateFormat), intWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252463) + cboPrinter.Text, intWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252374) + cboCashier.Text, intWidth);
        oPrint.AddLine(strPrint, 0);
        // The class line appears only when a class is selected, which is the same condition that
        // adds the class clauses to the query.
        if (!cboClass.Text.Equals(string.Empty))
        {
            strPrint = oPrint.PadRight(StringTable.Get(1115252413) + cboClass.Text, intWidth);
            oPrint.AddLine(strPrint, 0);
        }
        oPrint.AddSeparator(intWidth, LinePrinter.LineFlags.None, 0);

        // Each figure line is a label padded right to intLabelWidth plus a value padded left to
        // intValueWidth. Here 16 + 32 = 48 = intWidth, so values end at the right edge of the
        // separators.
        strPrint = oPrint.PadRight(StringTable.Get(1115252388), intLabelWidth) + oPrint.PadLeft(decFigure1.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252555), intLabelWidth) + oPrint.PadLeft(decFigure2.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252594), intLabelWidth) + oPrint.PadLeft(decFigure3.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252505), intLabelWidth) + oPrint.PadLeft(decFigure4.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252480), intLabelWidth) + oPrint.PadLeft(decGrossSales.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252535), intLabelWidth) + oPrint.PadLeft(decCash.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252702), intLabelWidth) + oPrint.PadLeft(decCard.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252677), intLabelWidth) + oPrint.PadLeft(decPayment1.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252716), intLabelWidth) + oPrint.PadLeft(decPayment2.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252627), intLabelWidth) + oPrint.PadLeft(decPayment3.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252666), intLabelWidth) + oPrint.PadLeft(decVoucher.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252641), intLabelWidth) + oPrint.PadLeft(decChange.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251784), intLabelWidth) + oPrint.PadLeft(decExtra1.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251839), intLabelWidth) + oPrint.PadLeft(decExtra2.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        oPrint.AddSeparator(intWidth, LinePrinter.LineFlags.None, 0);

        // Section headings are padded to a fixed 20 columns rather than to the full width.
        strPrint = oPrint.PadRight(StringTable.Get(1115076741), 20);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251814), intLabelWidth) + oPrint.PadLeft(decCashReturn.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251725), intLabelWidth) + oPrint.PadLeft(decCardReturn.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251764), intLabelWidth) + oPrint.PadLeft(decVoucherReturn.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251931), intLabelWidth) + oPrint.PadLeft(decDiscount.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        oPrint.AddSeparator(intWidth, LinePrinter.LineFlags.None, 0);

        strPrint = oPrint.PadRight(StringTable.Get(1115251906), 20);
        oPrint.AddLine(strPrint, 0);
        // Reuses the gross-sales label but prints decNetSales in this section.
        strPrint = oPrint.PadRight(StringTable.Get(1115252480), intLabelWidth) + oPrint.PadLeft(decNetSales.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251949), intLabelWidth) + oPrint.PadLeft(decNetCash.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251860), intLabelWidth) + oPrint.PadLeft(decNetCard.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251899), intLabelWidth) + oPrint.PadLeft(decNetVoucher.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        oPrint.AddSeparator(intWidth, LinePrinter.LineFlags.None, 0);

        // The print time is padded right, so unlike the figures it sits at the left of its value
        // column.
        strPrint = oPrint.PadRight(StringTable.Get(1115251874), intLabelWidth) + oPrint.PadRight(DateTime.Now.ToString(StringTable.Get(1115243809)), intValueWidth);
        oPrint.AddLine(strPrint, 0);

        // Adds intPageLength blank lines, and 0 or a negative value adds none.
        for (int intI = 1; intI <= intPageLength; intI++)
        {
            strPrint = oPrint.GetBlankLine(intWidth);
            oPrint.AddLine(strPrint, 0);
        }

        // Copies the buffer into the viewer with a line terminator after each line. oPrint keeps
        // the same lines for printing.
        foreach (object oLine in oPrint.GetLines())
        {
            string strText = (string)oLine + StringTable.Get(1114675397);
            rtbViewer.AppendText(strText);
        }
    }

    /// <summary>
    /// Layout for the 40-column slip, where 16 + 24 = 40. Its sections, order and values are the
    /// same as in CreateWideReport.
    /// </summary>
    private void CreateNormalReport()
    {
        string strPrint = string.Empty;
        int intWidth = intFontH;
        int intLabelWidth = 16;
        // A value width of 24 is what makes label plus value equal the 40 set in intFontH.
        // Changing either width must keep that sum so values end at the separator width.
        int intValueWidth = 24;
        string strFormat = StringTable.Get(1114674954);
        string strDateFormat = StringTable.Get(1114860052);

        decimal decFigure1 = 0;
        decimal decFigure2 = 0;
        decimal decFigure3 = 0;
        decimal decFigure4 = 0;
        decimal decDiscount = 0;
        decimal decGrossSales = 0;
        decimal decNetSales = 0;
        decimal decCash = 0;
        decimal decCard = 0;
        decimal decPayment1 = 0;
        decimal decPayment2 = 0;
        decimal decPayment3 = 0;
        decimal decVoucher = 0;
        decimal decChange = 0;
        decimal decCashReturn = 0;
        decimal decCardReturn = 0;
        decimal decVoucherReturn = 0;
        decimal decNetCash = 0;
        decimal decNetCard = 0;
        decimal decNetVoucher = 0;
        decimal decExtra1 = 0;
        decimal decExtra2 = 0;

        oPrint = new LinePrinter(intWidth);
        oPrint.Clear();
        rtbViewer.Clear();

        // Same as the other layouts: each row overwrites the figures, so the last row's values are
        // printed.
        foreach (DataRow oDataRow in GetDataTable().Rows)
        {
            decFigure1 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115252332)]);
            decDiscount = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077798)]);
            decGrossSales = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1114982423)]);
            decNetSales = decGrossSales - decDiscount;
            decCash = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077975)]);
            decPayment1 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077984)]);
            decCard = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078011)]);
            decPayment2 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077897)]);
            decPayment3 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077939)]);
            decVoucher = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078104)]);
            decFigure2 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1114887407)]);
            decFigure3 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1114887345)]);
            decFigure4 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115252255)]);
            decChange = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1114860245)]);
            decCashReturn = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078094)]);
            decCardReturn = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078120)]);
            decVoucherReturn = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078035)]);
            decNetCash = decCash - decCashReturn;
            decNetCard = decCard - decCardReturn;
            decNetVoucher = decVoucher - decVoucherReturn;
            decExtra1 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115252235)]);
            decExtra2 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115252275)]);
        }

        strPrint = oPrint.PadRight(StringTable.Get(1115252442), intWidth);
        oPrint.AddSeparator(intWidth, LinePrinter.LineFlags.None, 0);
        oPrint.AddLine(strPrint, 0);
        oPrint.AddSeparator(intWidth, LinePrinter.LineFlags.None, 0);

        // The date line joins the from date, a fixed separator text and the to date into one
        // padded string.
        strPrint = oPrint.PadRight(StringTable.Get(1115252472) + dtDateFrom.DateTime.ToString(strDateFormat) + StringTable.Get(1114684911) + dtDateTo.DateTime.ToString(strDateFormat), intWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252463) + cboPrinter.Text, intWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252374) + cboCashier.Text, intWidth);
        oPrint.AddLine(strPrint, 0);
        if (!cboClass.Text.Equals(string.Empty))
        {
            strPrint = oPrint.PadRight(StringTable.Get(1115252413) + cboClass.Text, intWidth);
            oPrint.AddLine(strPrint, 0);
        }
        oPrint.AddSeparator(intWidth, LinePrinter.LineFlags.None, 0);

        strPrint = oPrint.PadRight(StringTable.Get(1115252388), intLabelWidth) + oPrint.PadLeft(decFigure1.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252555), intLabelWidth) + oPrint.PadLeft(decFigure2.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252594), intLabelWidth) + oPrint.PadLeft(decFigure3.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252505), intLabelWidth) + oPrint.PadLeft(decFigure4.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252480), intLabelWidth) + oPrint.PadLeft(decGrossSales.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252535), intLabelWidth) + oPrint.PadLeft(decCash.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252702), intLabelWidth) + oPrint.PadLeft(decCard.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252677), intLabelWidth) + oPrint.PadLeft(decPayment1.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252716), intLabelWidth) + oPrint.PadLeft(decPayment2.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252627), intLabelWidth) + oPrint.PadLeft(decPayment3.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252666), intLabelWidth) + oPrint.PadLeft(decVoucher.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252641), intLabelWidth) + oPrint.PadLeft(decChange.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251784), intLabelWidth) + oPrint.PadLeft(decExtra1.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251839), intLabelWidth) + oPrint.PadLeft(decExtra2.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        oPrint.AddSeparator(intWidth, LinePrinter.LineFlags.None, 0);

        strPrint = oPrint.PadRight(StringTable.Get(1115076741), 20);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251814), intLabelWidth) + oPrint.PadLeft(decCashReturn.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251725), intLabelWidth) + oPrint.PadLeft(decCardReturn.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251764), intLabelWidth) + oPrint.PadLeft(decVoucherReturn.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251931), intLabelWidth) + oPrint.PadLeft(decDiscount.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        oPrint.AddSeparator(intWidth, LinePrinter.LineFlags.None, 0);

        strPrint = oPrint.PadRight(StringTable.Get(1115251906), 20);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252480), intLabelWidth) + oPrint.PadLeft(decNetSales.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251949), intLabelWidth) + oPrint.PadLeft(decNetCash.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251860), intLabelWidth) + oPrint.PadLeft(decNetCard.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251899), intLabelWidth) + oPrint.PadLeft(decNetVoucher.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        oPrint.AddSeparator(intWidth, LinePrinter.LineFlags.None, 0);

        strPrint = oPrint.PadRight(StringTable.Get(1115251874), intLabelWidth) + oPrint.PadRight(DateTime.Now.ToString(StringTable.Get(1115243809)), intValueWidth);
        oPrint.AddLine(strPrint, 0);

        for (int intI = 1; intI <= intPageLength; intI++)
        {
            strPrint = oPrint.GetBlankLine(intWidth);
            oPrint.AddLine(strPrint, 0);
        }

        foreach (object oLine in oPrint.GetLines())
        {
            string strText = (string)oLine + StringTable.Get(1114675397);
            rtbViewer.AppendText(strText);
        }
    }

    /// <summary>
    /// Layout for the 30-column slip, where 13 + 17 = 30. It uses its own shorter labels, has no
    /// label before the dates, and also lists the discount in the first figure block.
    /// </summary>
    private void CreateNarrowReport()
    {
        string strPrint = string.Empty;
        int intWidth = intFontH;
        int intLabelWidth = 13;
        int intValueWidth = 17;
        string strFormat = StringTable.Get(1114674954);
        string strDateFormat = StringTable.Get(1114860052);

        decimal decFigure1 = 0;
        decimal decFigure2 = 0;
        decimal decFigure3 = 0;
        decimal decFigure4 = 0;
        decimal decDiscount = 0;
        decimal decGrossSales = 0;
        decimal decNetSales = 0;
        decimal decCash = 0;
        decimal decCard = 0;
        decimal decPayment1 = 0;
        decimal decPayment2 = 0;
        decimal decPayment3 = 0;
        decimal decVoucher = 0;
        decimal decChange = 0;
        decimal decCashReturn = 0;
        decimal decCardReturn = 0;
        decimal decVoucherReturn = 0;
        decimal decNetCash = 0;
        decimal decNetCard = 0;
        decimal decNetVoucher = 0;
        decimal decExtra1 = 0;
        decimal decExtra2 = 0;

        oPrint = new LinePrinter(intWidth);
        oPrint.Clear();
        rtbViewer.Clear();

        foreach (DataRow oDataRow in GetDataTable().Rows)
        {
            decFigure1 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115252332)]);
            decDiscount = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077798)]);
            decGrossSales = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1114982423)]);
            decNetSales = decGrossSales - decDiscount;
            decCash = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077975)]);
            decPayment1 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077984)]);
            decCard = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078011)]);
            decPayment2 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077897)]);
            decPayment3 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115077939)]);
            decVoucher = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078104)]);
            decFigure2 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1114887407)]);
            decFigure3 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1114887345)]);
            decFigure4 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115252255)]);
            decChange = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1114860245)]);
            decCashReturn = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078094)]);
            decCardReturn = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078120)]);
            decVoucherReturn = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115078035)]);
            decNetCash = decCash - decCashReturn;
            decNetCard = decCard - decCardReturn;
            decNetVoucher = decVoucher - decVoucherReturn;
            decExtra1 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115252235)]);
            decExtra2 = ValueConverter.ToDecimal(oDataRow[StringTable.Get(1115252275)]);
        }

        strPrint = oPrint.PadRight(StringTable.Get(1115252442), intWidth);
        oPrint.AddSeparator(intWidth, LinePrinter.LineFlags.None, 0);
        oPrint.AddLine(strPrint, 0);
        oPrint.AddSeparator(intWidth, LinePrinter.LineFlags.None, 0);

        // No label before the dates here, unlike the other two layouts.
        strPrint = oPrint.PadRight(dtDateFrom.DateTime.ToString(strDateFormat) + StringTable.Get(1114684911) + dtDateTo.DateTime.ToString(strDateFormat), intWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252041) + cboPrinter.Text, intWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252093) + cboCashier.Text, intWidth);
        oPrint.AddLine(strPrint, 0);
        if (!cboClass.Text.Equals(string.Empty))
        {
            strPrint = oPrint.PadRight(StringTable.Get(1115252065) + cboClass.Text, intWidth);
            oPrint.AddLine(strPrint, 0);
        }
        oPrint.AddSeparator(intWidth, LinePrinter.LineFlags.None, 0);

        strPrint = oPrint.PadRight(StringTable.Get(1115251989), intLabelWidth) + oPrint.PadLeft(decFigure1.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252025), intLabelWidth) + oPrint.PadLeft(decFigure2.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252013), intLabelWidth) + oPrint.PadLeft(decFigure3.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252177), intLabelWidth) + oPrint.PadLeft(decFigure4.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        // The discount appears in this block only in the narrow layout, and it is printed again in
        // the returns section below.
        strPrint = oPrint.PadRight(StringTable.Get(1115252165), intLabelWidth) + oPrint.PadLeft(decDiscount.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252201), intLabelWidth) + oPrint.PadLeft(decGrossSales.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252125), intLabelWidth) + oPrint.PadLeft(decCash.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252097), intLabelWidth) + oPrint.PadLeft(decCard.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252149), intLabelWidth) + oPrint.PadLeft(decPayment1.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251289), intLabelWidth) + oPrint.PadLeft(decPayment2.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251277), intLabelWidth) + oPrint.PadLeft(decPayment3.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251313), intLabelWidth) + oPrint.PadLeft(decVoucher.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251301), intLabelWidth) + oPrint.PadLeft(decChange.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251209), intLabelWidth) + oPrint.PadLeft(decExtra1.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251261), intLabelWidth) + oPrint.PadLeft(decExtra2.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        oPrint.AddSeparator(intWidth, LinePrinter.LineFlags.None, 0);

        strPrint = oPrint.PadRight(StringTable.Get(1115076741), 20);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251233), intLabelWidth) + oPrint.PadLeft(decCashReturn.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251413), intLabelWidth) + oPrint.PadLeft(decCardReturn.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251449), intLabelWidth) + oPrint.PadLeft(decVoucherReturn.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115251437), intLabelWidth) + oPrint.PadLeft(decDiscount.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        oPrint.AddSeparator(intWidth, LinePrinter.LineFlags.None, 0);

        strPrint = oPrint.PadRight(StringTable.Get(1115251906), 20);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252201), intLabelWidth) + oPrint.PadLeft(decNetSales.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252125), intLabelWidth) + oPrint.PadLeft(decNetCash.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        strPrint = oPrint.PadRight(StringTable.Get(1115252097), intLabelWidth) + oPrint.PadLeft(decNetCard.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        // The voucher label is reused for the net voucher figure.
        strPrint = oPrint.PadRight(StringTable.Get(1115251313), intLabelWidth) + oPrint.PadLeft(decNetVoucher.ToString(strFormat), intValueWidth);
        oPrint.AddLine(strPrint, 0);
        oPrint.AddSeparator(intWidth, LinePrinter.LineFlags.None, 0);

        strPrint = oPrint.PadRight(StringTable.Get(1115251345), intLabelWidth) + oPrint.PadRight(DateTime.Now.ToString(StringTable.Get(1115243809)), intValueWidth);
        oPrint.AddLine(strPrint, 0);

        for (int intI = 1; intI <= intPageLength; intI++)
        {
            strPrint = oPrint.GetBlankLine(intWidth);
            oPrint.AddLine(strPrint, 0);
        }

        foreach (object oLine in oPrint.GetLines())
        {
            string strText = (string)oLine + StringTable.Get(1114675397);
            rtbViewer.AppendText(strText);
        }
    }

    /// <summary>
    /// Re-reads the settings so a changed slip type or page length applies, then builds exactly one
    /// layout. If the slip type matches none of the three, nothing is built, and oPrint and the
    /// viewer keep the previous preview.
    /// </summary>
    private void btnPreview_Click(object sender, EventArgs e)
    {
        GetPrintLayoutInfo();
        if (strSlipType.Equals(StringTable.Get(1114853605)))
        {
            CreateNormalReport();
            return;
        }
        if (strSlipType.Equals(StringTable.Get(1114853631)))
        {
            CreateNarrowReport();
            return;
        }
        if (strSlipType.Equals(StringTable.Get(1114853515)))
        {
            CreateWideReport();
        }
    }

    /// <summary>
    /// Filling the controls waits for Load, after the constructor has read the settings.
    /// </summary>
    private void ReportForm21_Load(object sender, EventArgs e)
    {
        VisualSettings();
    }

    /// <summary>
    /// Printing needs a built preview. With no oPrint yet, or one with no lines, the same message
    /// is shown and nothing is printed.
    /// </summary>
    private void btnPrint_Click(object sender, EventArgs e)
    {
        if (oPrint == null)
        {
            MessageBox.Show(StringTable.Get(1115243990), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        if (oPrint.LineCount() <= 0)
        {
            MessageBox.Show(StringTable.Get(1115243990), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        EndOfProcess();
    }

    /// <summary>
    /// Writes the previewed lines, each followed by the same terminator the viewer uses, as one job
    /// for strSiteID. The content is the buffered preview, not a new query.
    /// </summary>
    private void SavePrintJob()
    {
        ArrayList arrLines = oPrint.GetLines();

        string strContent = string.Empty;
        foreach (string strLine in arrLines)
        {
            // Builds the content by concatenating in a loop, and every line gets its own
            // terminator, including the last.
            strContent = strContent + strLine + StringTable.Get(1114675397);
        }

        FileWriter.WritePrintJob(strSiteID, strContent);

        // A second job is written only when strPosSuffix has the matching ending. Its text comes
        // from FooterProvider.dize_ac_p.
        if (strPosSuffix.EndsWith(StringTable.Get(1114855088)))
        {
            string strFooter = FooterProvider.dize_ac_p();
            FileWriter.WritePrintJob(strSiteID, strFooter);
        }
    }

    /// <summary>
    /// Chooses between two print paths by AppSettings.ReportMode. The ReportPrinter2 path ignores
    /// the built lines and passes dtFrom and dtTo from the last preview together with the current
    /// combo texts, so filters changed after previewing go into that call. The other path saves the
    /// preview buffer.
    /// </summary>
    private void EndOfProcess()
    {
        if (AppSettings.ReportMode == StringTable.Get(1114853426))
        {
            ReportPrinter2 oReport = new ReportPrinter2();
            oReport.PrintReport(dtFrom, dtTo, cboPrinter.Text, cboClass.Text, cboCashier.Text, cboType.Text);
            return;
        }
        SavePrintJob();
    }

    /// <summary>
    /// Closes the dialog, and the designer components are then released through Dispose.
    /// </summary>
    private void btnClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Releases the designer container only when disposing from code, then lets the base form
    /// release the rest.
    /// </summary>
    protected override void Dispose(bool blnDisposing)
    {
        if (blnDisposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(blnDisposing);
    }

    /// <summary>
    /// Designer setup: creates the controls, sets their position, size and tab order, and wires the
    /// Preview, Print, Close and Load handlers. Editor property setup is wrapped in
    /// BeginInit/EndInit inside SuspendLayout/ResumeLayout so the editors apply their settings
    /// together.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportForm21));
        this.btnPreview = new SimpleButton();
        this.rtbViewer = new RichTextBox();
        this.dtDateTo = new DateEdit();
        this.dtDateFrom = new DateEdit();
        this.lblDateFrom = new LabelControl();
        this.lblDateTo = new LabelControl();
        this.lblPrinter = new LabelControl();
        this.cboClass = new ComboBoxEdit();
        this.lblClass = new LabelControl();
        this.btnPrint = new SimpleButton();
        this.cboPrinter = new ComboBoxEdit();
        this.btnClose = new SimpleButton();
        this.lblCashier = new LabelControl();
        this.cboCashier = new ComboBoxEdit();
        this.lblType = new LabelControl();
        this.cboType = new ComboBoxEdit();
        ((ISupportInitialize)(this.dtDateTo.Properties.VistaTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.dtDateTo.Properties)).BeginInit();
        ((ISupportInitialize)(this.dtDateFrom.Properties.VistaTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.dtDateFrom.Properties)).BeginInit();
        ((ISupportInitialize)(this.cboClass.Properties)).BeginInit();
        ((ISupportInitialize)(this.cboPrinter.Properties)).BeginInit();
        ((ISupportInitialize)(this.cboCashier.Properties)).BeginInit();
        ((ISupportInitialize)(this.cboType.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // btnPreview
        // 
        this.btnPreview.Image = ((Image)(resources.GetObject(StringTable.Get(1114686877))));
        this.btnPreview.Location = new Point(63, 154);
        this.btnPreview.Name = StringTable.Get(1114686851);
        this.btnPreview.Size = new Size(84, 29);
        this.btnPreview.TabIndex = 10;
        this.btnPreview.Text = StringTable.Get(1114677210);
        this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
        // 
        // rtbViewer
        // 
        this.rtbViewer.BackColor = Color.White;
        this.rtbViewer.Font = new Font(StringTable.Get(1114656972), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.rtbViewer.Location = new Point(416, 18);
        this.rtbViewer.Margin = new Padding(3, 4, 3, 4);
        this.rtbViewer.Name = StringTable.Get(1115244010);
        this.rtbViewer.ReadOnly = true;
        this.rtbViewer.Size = new Size(377, 284);
        this.rtbViewer.TabIndex = 12;
        this.rtbViewer.Text = string.Empty;
        // 
        // dtDateTo
        // 
        this.dtDateTo.EditValue = null;
        this.dtDateTo.Location = new Point(268, 24);
        this.dtDateTo.Name = StringTable.Get(1114686818);
        this.dtDateTo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.dtDateTo.Properties.ValidateOnEnterKey = true;
        this.dtDateTo.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.dtDateTo.Size = new Size(136, 20);
        this.dtDateTo.TabIndex = 3;
        // 
        // dtDateFrom
        // 
        this.dtDateFrom.EditValue = null;
        this.dtDateFrom.Location = new Point(99, 24);
        this.dtDateFrom.Name = StringTable.Get(1114686740);
        this.dtDateFrom.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.dtDateFrom.Properties.ValidateOnEnterKey = true;
        this.dtDateFrom.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.dtDateFrom.Size = new Size(136, 20);
        this.dtDateFrom.TabIndex = 1;
        // 
        // lblDateFrom
        // 
        this.lblDateFrom.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblDateFrom.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblDateFrom.Location = new Point(12, 26);
        this.lblDateFrom.Name = StringTable.Get(1114685316);
        this.lblDateFrom.Size = new Size(81, 13);
        this.lblDateFrom.TabIndex = 0;
        this.lblDateFrom.Text = StringTable.Get(1114686639);
        // 
        // lblDateTo
        // 
        this.lblDateTo.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.lblDateTo.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblDateTo.Location = new Point(236, 27);
        this.lblDateTo.Name = StringTable.Get(1114685431);
        this.lblDateTo.Size = new Size(34, 13);
        this.lblDateTo.TabIndex = 2;
        this.lblDateTo.Text = StringTable.Get(1114686796);
        // 
        // lblPrinter
        // 
        this.lblPrinter.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblPrinter.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblPrinter.Location = new Point(12, 53);
        this.lblPrinter.Name = StringTable.Get(1114676483);
        this.lblPrinter.Size = new Size(81, 13);
        this.lblPrinter.TabIndex = 4;
        this.lblPrinter.Text = StringTable.Get(1114699881);
        // 
        // cboClass
        // 
        this.cboClass.Location = new Point(99, 102);
        this.cboClass.Name = StringTable.Get(1115251333);
        this.cboClass.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.cboClass.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.cboClass.Size = new Size(84, 20);
        this.cboClass.TabIndex = 9;
        // 
        // lblClass
        // 
        this.lblClass.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblClass.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblClass.Location = new Point(12, 106);
        this.lblClass.Name = StringTable.Get(1115251378);
        this.lblClass.Size = new Size(81, 13);
        this.lblClass.TabIndex = 8;
        this.lblClass.Text = StringTable.Get(1115251375);
        // 
        // btnPrint
        // 
        this.btnPrint.Image = ((Image)(resources.GetObject(StringTable.Get(1114686724))));
        this.btnPrint.Location = new Point(153, 154);
        this.btnPrint.Name = StringTable.Get(1114686761);
        this.btnPrint.Size = new Size(84, 29);
        this.btnPrint.TabIndex = 11;
        this.btnPrint.Text = StringTable.Get(1114686936);
        this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
        // 
        // cboPrinter
        // 
        this.cboPrinter.Location = new Point(99, 50);
        this.cboPrinter.Name = StringTable.Get(1115092573);
        this.cboPrinter.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.cboPrinter.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.cboPrinter.Size = new Size(84, 20);
        this.cboPrinter.TabIndex = 5;
        // 
        // btnClose
        // 
        this.btnClose.Image = ((Image)(resources.GetObject(StringTable.Get(1114686932))));
        this.btnClose.Location = new Point(708, 314);
        this.btnClose.Name = StringTable.Get(1114686969);
        this.btnClose.Size = new Size(84, 30);
        this.btnClose.TabIndex = 13;
        this.btnClose.Text = StringTable.Get(1114686952);
        this.btnClose.Click += new EventHandler(this.btnClose_Click);
        // 
        // lblCashier
        // 
        this.lblCashier.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblCashier.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblCashier.Location = new Point(12, 79);
        this.lblCashier.Name = StringTable.Get(1114676699);
        this.lblCashier.Size = new Size(81, 13);
        this.lblCashier.TabIndex = 6;
        this.lblCashier.Text = StringTable.Get(1114696450);
        // 
        // cboCashier
        // 
        this.cboCashier.Location = new Point(99, 76);
        this.cboCashier.Name = StringTable.Get(1114696488);
        this.cboCashier.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.cboCashier.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.cboCashier.Properties.ValidateOnEnterKey = true;
        this.cboCashier.Size = new Size(84, 20);
        this.cboCashier.TabIndex = 7;
        // 
        // lblType
        // 
        this.lblType.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lblType.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblType.Location = new Point(23, 131);
        this.lblType.Name = StringTable.Get(1114778928);
        this.lblType.Size = new Size(70, 13);
        this.lblType.TabIndex = 48;
        this.lblType.Text = StringTable.Get(1115089327);
        // 
        // cboType
        // 
        this.cboType.Location = new Point(99, 128);
        this.cboType.Name = StringTable.Get(1115021072);
        this.cboType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.cboType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.cboType.Size = new Size(123, 20);
        this.cboType.TabIndex = 49;
        // 
        // ReportForm21
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(805, 357);
        this.Controls.Add(this.lblType);
        this.Controls.Add(this.cboType);
        this.Controls.Add(this.lblCashier);
        this.Controls.Add(this.cboCashier);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.cboPrinter);
        this.Controls.Add(this.btnPrint);
        this.Controls.Add(this.cboClass);
        this.Controls.Add(this.lblClass);
        this.Controls.Add(this.lblPrinter);
        this.Controls.Add(this.dtDateTo);
        this.Controls.Add(this.dtDateFrom);
        this.Controls.Add(this.lblDateFrom);
        this.Controls.Add(this.lblDateTo);
        this.Controls.Add(this.rtbViewer);
        this.Controls.Add(this.btnPreview);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.Icon = ((Icon)(resources.GetObject(StringTable.Get(1114676726))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.Get(1115251549);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.Get(1114677210);
        this.Load += new EventHandler(this.ReportForm21_Load);
        ((ISupportInitialize)(this.dtDateTo.Properties.VistaTimeProperties)).EndInit();
        ((ISupportInitialize)(this.dtDateTo.Properties)).EndInit();
        ((ISupportInitialize)(this.dtDateFrom.Properties.VistaTimeProperties)).EndInit();
        ((ISupportInitialize)(this.dtDateFrom.Properties)).EndInit();
        ((ISupportInitialize)(this.cboClass.Properties)).EndInit();
        ((ISupportInitialize)(this.cboPrinter.Properties)).EndInit();
        ((ISupportInitialize)(this.cboCashier.Properties)).EndInit();
        ((ISupportInitialize)(this.cboType.Properties)).EndInit();
        this.ResumeLayout(false);
    }
}
