/*
 * Builds a filtered document query from the filter controls, shows the matching documents in a
 * grid with a check column, and exports them to a delimited text file or to one or more XML files.
 * On Load, setDate fills the combos, adds the grid columns, resets the export state and shows
 * either the date-range or the month/year inputs. The search button copies the pickers into
 * fromDate and toDate, runs the query and binds the grid; a non-null result sets checkAll, after
 * which every export also requires a checked row and limits itself to checked rows. The download
 * buttons validate, read export options, and pass the query from
 * getBusinessRuleDownloadReportApprovalGenerateFile to generateFile, generateXmlFile or
 * generateMonthlyXmlFile. The one QueryRunner is shared: each use calls SetSql and then adds its
 * parameters, and the per-document detail query inside the export loops reuses it after the header
 * query has returned.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class ReportForm10 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Equals 11/12 to 28 decimal places. The XML exports multiply a base by it and round to two
    /// places to get the second base: a base of 1200.00 gives 1099.99999… which rounds to 1100.00.
    /// </summary>
    private const decimal OtherTaxBaseRatio = 0.9166666666666666666666666667m;

    /// <summary>
    /// The type passed in replaces the field default. It decides whether getFilterCondition adds a
    /// document-type clause and which lookup the code picker buttons bind.
    /// </summary>
    public ReportForm10(string type)
    {
        // Must run first, because every later line and every handler touches the designer's
        // controls.
        InitializeComponent();
        // The query runner, data service and price calculator all take ConfigValues.Session, so
        // every query and calculation on this form goes through that one session.
        classObj = new QueryRunner(ConfigValues.Session);
        GeneratUtil = new AppDataService(ConfigValues.Session);
        getDBCMB = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        classSetFile = new ControlBinder();
        typeReport = type;

        // The type is compared with the same lookup the typeReport field starts with. Only that
        // type gets the replacement title; any other type keeps the designer's title.
        if (typeReport.Equals(StringTable.ains(1114680130)))
        {
            this.Text = StringTable.ains(1115425451);
        }

        classVariable.Read();
    }

    /// <summary>
    /// Runs once, from the Load handler. Because it adds grid columns, a second call would add each
    /// column again.
    /// </summary>
    private void setDate()
    {
        // Both dates are built from the first day of the current month, so the default range is
        // the whole month. A day in March gives 1 March 00:00:00.000 to 31 March 23:59:59.999.
        fromDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        toDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        // Adding one month and then subtracting one millisecond lands on the last instant of the
        // month whatever its length, so February and 31-day months need no special case.
        toDate = toDate.AddMonths(1).AddMilliseconds(-1);

        dpFromDate.EditValue = fromDate;
        dpToDate.EditValue = toDate;

        // Pairs the code lookup with the second pay-type lookup. luePayTypeCode_EditValueChanged
        // copies the code's value into the second lookup, so both show the same entry until the
        // user changes the second one.
        GeneratUtil.SetupLookUpPair(luePayTypeCode, luePayType, StringTable.ains(1114699693));
        GeneratUtil.FillAndSetEnabled(cbeCategory, true);
        // The company list is filled by the permission checker rather than the data service, so
        // its contents follow that checker's rules for the current session.
        getDBCMB.FillAllowedItems(cbeCompany);
        // cbeLocation is hidden in the designer, so this fill has no visible effect unless the
        // control is shown.
        GeneratUtil.FillStatusCombo(cbeLocation);

        // The store combo has text editing disabled, so its text can only be one of these three
        // entries. getFilterCondition compares cbeStore.Text with these exact lookups, so the
        // lists must stay in step.
        cbeStore.Properties.Items.Clear();
        cbeStore.Properties.Items.Add(StringTable.ains(1114643557));
        cbeStore.Properties.Items.Add(StringTable.ains(1114861899));
        cbeStore.Properties.Items.Add(StringTable.ains(1114639145));
        // The third entry is the default. In getFilterCondition it adds both document-type codes
        // joined into allTypes.
        cbeStore.EditValue = StringTable.ains(1114639145);

        // The first column is the only one added with the sixth argument true. Its field is the
        // one that getSelectedFilter, validateSelection and setCheckedAllRows read and write as
        // the row's check state.
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1114796915), StringTable.ains(1114796897), StringTable.ains(1114796897), 120, true, string.Empty, true, (int)DevExpress.Utils.HorzAlignment.Default);
        // This field is the document key. getSelectedFilter lists it for checked rows, and the
        // exports pass it as the single parameter of the detail query for each header.
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1114686184), StringTable.ains(1114684745), StringTable.ains(1114684745), 120, false, string.Empty, true, (int)DevExpress.Utils.HorzAlignment.Default);
        // The date column gets its own format lookup and near alignment. The export loops read the
        // same field as each document's date.
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1114686090), StringTable.ains(1114679850), StringTable.ains(1114679850), 120, false, StringTable.ains(1114675090), true, (int)DevExpress.Utils.HorzAlignment.Near);
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1114643803), StringTable.ains(1115077122), StringTable.ains(1115077122), 130, false, string.Empty, true, (int)DevExpress.Utils.HorzAlignment.Near);
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1115425607), StringTable.ains(1114839822), StringTable.ains(1114839822), 130, false, string.Empty, true, (int)DevExpress.Utils.HorzAlignment.Near);
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1114686504), StringTable.ains(1114839656), StringTable.ains(1114839656), 130, false, string.Empty, true, (int)DevExpress.Utils.HorzAlignment.Near);
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1114841839), StringTable.ains(1114839889), StringTable.ains(1114839889), 130, false, string.Empty, true, (int)DevExpress.Utils.HorzAlignment.Near);
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1114841736), StringTable.ains(1114839869), StringTable.ains(1114839869), 100, false, string.Empty, true, (int)DevExpress.Utils.HorzAlignment.Near);
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1114841777), StringTable.ains(1114839850), StringTable.ains(1114839850), 100, false, string.Empty, true, (int)DevExpress.Utils.HorzAlignment.Near);
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1115425642), StringTable.ains(1114840011), StringTable.ains(1114840011), 100, false, string.Empty, true, (int)DevExpress.Utils.HorzAlignment.Near);
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1115425638), StringTable.ains(1114839883), StringTable.ains(1114839883), 130, false, string.Empty, true, (int)DevExpress.Utils.HorzAlignment.Near);
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1115425558), StringTable.ains(1114839931), StringTable.ains(1114839931), 130, false, string.Empty, true, (int)DevExpress.Utils.HorzAlignment.Near);
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1114833607), StringTable.ains(1114840025), StringTable.ains(1114840025), 100, false, string.Empty, true, (int)DevExpress.Utils.HorzAlignment.Near);
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1114887341), StringTable.ains(1114887335), StringTable.ains(1114887335), 70, false, string.Empty, true, (int)DevExpress.Utils.HorzAlignment.Near);
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1115458675), StringTable.ains(1115149279), StringTable.ains(1115149279), 100, false, string.Empty, true, (int)DevExpress.Utils.HorzAlignment.Near);
        // The format is a lookup joined with AppSettings.MoneyRoundingDecimals, so the column's
        // decimal places follow that setting.
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1114637804), StringTable.ains(1114982423), StringTable.ains(1114982423), 130, false, StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString(), true, (int)DevExpress.Utils.HorzAlignment.Near);
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1114686122), StringTable.ains(1114680024), StringTable.ains(1114680024), 110, false, string.Empty, true, (int)DevExpress.Utils.HorzAlignment.Near);
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1115010019), StringTable.ains(1114928486), StringTable.ains(1114928486), 80, false, string.Empty, true, (int)DevExpress.Utils.HorzAlignment.Near);
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1114700271), StringTable.ains(1114700191), StringTable.ains(1114700191), 80, false, string.Empty, true, (int)DevExpress.Utils.HorzAlignment.Near);
        ValueConverter.AddGridColumn(gvExpense, StringTable.ains(1114700171), StringTable.ains(1114700219), StringTable.ains(1114700219), 80, false, string.Empty, true, (int)DevExpress.Utils.HorzAlignment.Near);

        // A non-null status value is needed, because getStatusFilter calls ToString on it without
        // a check.
        this.rgStatus.EditValue = StringTable.ains(1114669486);

        // No search has run yet, so the downloads skip validateSelection and getSelectedFilter
        // until the first successful search sets this to true.
        checkAll = false;

        // The month combo is filled and set to the current month's name.
        // ValueConverter.GetMonthNumber later turns cmbMonth.Text back into a number, so both
        // helpers must use the same names.
        ValueConverter.FillMonths(cmbMonth);
        cmbMonth.EditValue = ValueConverter.MonthName(DateTime.Today.Month);
        // The designer limits the spin editor to 2000–2100, so this value must fall inside that
        // range.
        cmbYear.Value = DateTime.Today.Year;

        // Resetting maxRow to 0 makes btnDownloadXml refuse to export until an options dialog
        // supplies a positive batch size.
        maxRow = 0;
        // DocType and newDocno are filled only by the monthly options dialog. The monthly export
        // writes them into every element.
        DocType = string.Empty;
        newDocno = string.Empty;

        // If the value already equals the designer default, setting it may not raise
        // SelectedIndexChanged. The handler is therefore called directly; it ignores its
        // arguments, so passing nulls is fine.
        this.rgType.EditValue = StringTable.ains(1114669486);
        rgType_SelectedIndexChanged(null, null);
    }

    private void ReportForm10_Load(object sender, EventArgs e)
    {
        setDate();
    }

    /// <summary>
    /// Copies the two pickers into the shared fields. The search and both downloads call it first.
    /// In month/year mode, the callers that build dates from cmbMonth and cmbYear overwrite the
    /// fields again.
    /// </summary>
    private void refreshDateParameter()
    {
        fromDate = dpFromDate.DateTime;
        toDate = dpToDate.DateTime;
    }

    /// <summary>
    /// Returns SQL text to append to a base query. The fragments name parameters but hold no
    /// values. Every caller binds the same eight parameters whether or not a clause was added, so
    /// an empty filter control simply leaves its clause out.
    /// </summary>
    private string getFilterCondition()
    {
        string filter = string.Empty;
        // Joins the codes of two document types with a lookup separator. The third store option
        // uses this to match documents of either type.
        string allTypes = DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680130));

        // The store-based document-type clause applies only to the form's default type. Any other
        // type adds no document-type restriction.
        if (typeReport.Equals(StringTable.ains(1114680130)))
        {
            // Each store option wraps one code, or the joined pair, between the same opening and
            // closing fragments. If cbeStore.Text matches none of the three, no clause is added.
            if (cbeStore.Text.Equals(StringTable.ains(1114643557)))
            {
                filter = filter + StringTable.ains(1115088524) + DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1115088555);
            }
            else if (cbeStore.Text.Equals(StringTable.ains(1114861899)))
            {
                filter = filter + StringTable.ains(1115088524) + DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1115088555);
            }
            else if (cbeStore.Text.Equals(StringTable.ains(1114639145)))
            {
                filter = filter + StringTable.ains(1115088524) + allTypes + StringTable.ains(1115088555);
            }
        }

        // The code-range clause needs both ends filled. Because txtCodeFrom_EditValueChanged
        // copies From into To, filling only From usually restricts the report to that one code.
        if (!txtCodeFrom.Text.Trim().Equals(string.Empty) && !txtCodeTo.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115088549);
        }
        // The pay-type clause also needs both lookups to show text.
        // luePayTypeCode_EditValueChanged keeps the second lookup in step with the first.
        if (!luePayTypeCode.Text.Trim().Equals(string.Empty) && !luePayType.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115088738);
        }
        // A blank category or company adds no clause, so those filters default to all values.
        if (!cbeCategory.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115087944);
        }
        if (!cbeCompany.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115087972);
        }

        return filter;
    }

    /// <summary>
    /// Maps the status radio group to an extra clause. The first two items each add a fragment. The
    /// third item, or any other value, returns an empty string, so the status is not restricted.
    /// </summary>
    private string getStatusFilter()
    {
        string status = string.Empty;

        if (rgStatus.EditValue.ToString() == StringTable.ains(1114669486))
        {
            status = StringTable.ains(1115149563);
        }
        else if (rgStatus.EditValue.ToString() == StringTable.ains(1114680445))
        {
            status = StringTable.ains(1115098448);
        }

        return status;
    }

    /// <summary>
    /// Builds an extra clause that limits a query to the grid rows whose check field reads as the
    /// lookup text. With no data or no checked row it returns an empty string, and the query is
    /// left unrestricted.
    /// </summary>
    private string getSelectedFilter()
    {
        string filter = string.Empty;
        int count = 0;
        // DataSource is null until the first search binds a table. The null check below covers
        // that case.
        DataTable table = (DataTable)gcExpense.DataSource;

        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = table.Rows[i];
                // The check field is compared as text, so a row counts as checked only when its
                // value's ToString equals the lookup exactly. setCheckedAllRows writes booleans
                // into the same field.
                if (row[StringTable.ains(1114796897)].ToString() == StringTable.ains(1115388814))
                {
                    // Each checked key is wrapped in a prefix and a suffix, with single quotes
                    // doubled so that a key such as O'B goes in as O''B and stays one SQL literal.
                    filter = filter + StringTable.ains(1114670149) + row[StringTable.ains(1114684745)].ToString().Replace("'", "''") + StringTable.ains(1115154336);
                    count++;
                }
            }
        }

        if (count > 0)
        {
            // Drops the last character of the joined list, then wraps the list in an opening and a
            // closing fragment. Two checked rows with keys A1 and B2 give both keys, each wrapped,
            // with the separator that followed B2 removed.
            filter = StringTable.ains(1115425592) + filter.Substring(0, filter.Length - 1) + StringTable.ains(1114675220);
        }

        return filter;
    }

    /// <summary>
    /// Runs the search and binds the result to the grid. In month/year mode it first replaces
    /// fromDate and toDate with the chosen month. A query error leaves the grid unchanged.
    /// </summary>
    private void businessRuleDownloadReportApproval()
    {
        if (rgType.EditValue.ToString().Equals(StringTable.ains(1114680445)))
        {
            // Rebuilds the range from the spin editor and the month name. A leap-year February
            // gives the 1st at 00:00 to the 29th at 23:59:59.999.
            int year = Convert.ToInt32(cmbYear.Value);
            int month = ValueConverter.GetMonthNumber(cmbMonth.Text);
            fromDate = new DateTime(year, month, 1);
            toDate = new DateTime(year, month, 1);
            toDate = toDate.AddMonths(1).AddMilliseconds(-1);
        }

        // The base text, filter fragments, status fragment and closing text are joined in this
        // order, so each fragment must fit where it is appended. The search never adds
        // getSelectedFilter, so it always lists every matching document.
        string strQ = StringTable.ains(1115425757);
        strQ += getFilterCondition();
        strQ += getStatusFilter();
        strQ += StringTable.ains(1115040737);

        classObj.SetSql(strQ);
        // The same eight parameters are bound in the same order by every header, validation and
        // export query, so the fragments from getFilterCondition resolve the same way everywhere.
        classObj.AddParameter(StringTable.ains(1114687450), fromDate);
        classObj.AddParameter(StringTable.ains(1114683844), toDate);
        classObj.AddParameter(StringTable.ains(1115087929), txtCodeFrom.EditValue);
        classObj.AddParameter(StringTable.ains(1114735336), txtCodeTo.EditValue);
        classObj.AddParameter(StringTable.ains(1115087926), luePayTypeCode.EditValue);
        classObj.AddParameter(StringTable.ains(1115087908), luePayType.EditValue);
        classObj.AddParameter(StringTable.ains(1115088031), cbeCategory.EditValue);
        classObj.AddParameter(StringTable.ains(1114748287), cbeCompany.EditValue);

        DataTable tbl = null;

        // A positive return from Query counts as an error. The method then returns before touching
        // the grid or checkAll.
        if (classObj.Query(StringTable.ains(1114980466), ref tbl, true) > 0)
        {
            return;
        }

        // Captures the first selected row index before rebinding, so the same position can be
        // selected again afterwards.
        int selectedRows;

        try
        {
            // GetSelectedRows returns an empty array when nothing is selected. Indexing it then
            // throws, and the catch turns that into -1.
            selectedRows = gvExpense.GetSelectedRows()[0];
        }
        catch (Exception) { selectedRows = -1; }

        gcExpense.DataSource = tbl;

        // Turns on multi-row selection so the user can select several rows in the grid.
        gvExpense.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
        gvExpense.OptionsSelection.MultiSelect = true;
        gcExpense.DataSource = tbl;

        // The old index is selected again in the new data, so after a new search it can point at a
        // different document.
        gvExpense.ClearSelection();
        gvExpense.SelectRow(selectedRows);

        // Once any search returns a table, checkAll stays true. From then on the downloads require
        // a checked row and restrict the export to checked rows.
        if (tbl != null)
        {
            checkAll = true;
        }
    }

    /// <summary>
    /// Returns the detail query text, which is the same for every report type. Its single
    /// parameter, under the lookup name also used for the upper code bound, is bound by each caller
    /// to a document key.
    /// </summary>
    private string getTypeReport()
    {
        return StringTable.ains(1115425166);
    }

    /// <summary>
    /// Builds the header query for all three exports. It uses its own base text but the same filter
    /// and status fragments as the search. The checked-row clause is added only after a search has
    /// set checkAll.
    /// </summary>
    private string getBusinessRuleDownloadReportApprovalGenerateFile()
    {
        string str = StringTable.ains(1115428816);
        str += getFilterCondition();
        str += getStatusFilter();

        if (checkAll)
        {
            str += getSelectedFilter();
        }

        str += StringTable.ains(1115040737);

        return str;
    }

    /// <summary>
    /// Writes the delimited text export. Three label rows come first, then for each header document
    /// a header row, a company row, and one row per detail line. A failed query stops the writing,
    /// and any exception is shown in an error box; the using block disposes the writer in every
    /// case.
    /// </summary>
    private void generateFile(string query)
    {
        string strPath = string.Empty;
        // The file name is cleared so that an empty name after ShowDialog means the user
        // cancelled. The dialog's own result is not checked.
        saveFileDialog1.FileName = string.Empty;
        saveFileDialog1.Title = StringTable.ains(1115149468);
        saveFileDialog1.Filter = StringTable.ains(1115149496);
        saveFileDialog1.ShowDialog();

        if (!saveFileDialog1.FileName.Trim().Equals(string.Empty))
        {
            strPath = saveFileDialog1.FileName.Trim();
        }
        else
        {
            return;
        }

        try
        {
            using (TextFileTools.TextFileWriter writer = new TextFileTools.TextFileWriter(strPath))
            {
                TextFileTools.StringList line;
                // These locals are reused across all header documents. commissionTotal and
                // discountTotal are filled through ref by calculateTotals before each header row
                // is written.
                decimal percentage = 0;
                string commissionTotal = string.Empty;
                string discountTotal = string.Empty;
                string itemCode = string.Empty;
                string itemName = string.Empty;
                string qtyText = string.Empty;
                string priceText = string.Empty;
                string amountText = string.Empty;
                string netText = string.Empty;
                string discountText = string.Empty;
                string commissionText = string.Empty;
                string extra1 = string.Empty;
                string extra2 = string.Empty;

                // Every row is built by passing twenty strings and two flags to EscapeKeywordList.
                // Unused positions are empty strings, so all rows get the same number of columns.
                string[] headerFields = KeywordEscaper.EscapeKeywordList(StringTable.ains(1115149485), StringTable.ains(1115149478), StringTable.ains(1115149647), StringTable.ains(1115149682), StringTable.ains(1115149669), StringTable.ains(1115149590), StringTable.ains(1115149624), StringTable.ains(1114686504), StringTable.ains(1115149613), StringTable.ains(1115149784), StringTable.ains(1115149773), StringTable.ains(1115149822), StringTable.ains(1115149807), StringTable.ains(1115149714), StringTable.ains(1115149759), StringTable.ains(1115149730), StringTable.ains(1115148886), StringTable.ains(1115148922), StringTable.ains(1115148896), StringTable.ains(1115427716), false, true);
                string[] summaryFields = KeywordEscaper.EscapeKeywordList(StringTable.ains(1115148816), StringTable.ains(1114686504), StringTable.ains(1115149613), StringTable.ains(1115148809), StringTable.ains(1115148805), StringTable.ains(1115148848), StringTable.ains(1115148844), StringTable.ains(1115148837), StringTable.ains(1115149022), StringTable.ains(1115149006), StringTable.ains(1115149054), StringTable.ains(1115149038), StringTable.ains(1115148957), StringTable.ains(1115148940), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, true);
                string[] detailFields = KeywordEscaper.EscapeKeywordList(StringTable.ains(1115148976), StringTable.ains(1115148969), StringTable.ains(1115149146), StringTable.ains(1115149128), StringTable.ains(1115149179), StringTable.ains(1115149167), StringTable.ains(1115149073), StringTable.ains(1115149070), StringTable.ains(1114887341), StringTable.ains(1115149112), StringTable.ains(1115149098), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, true);

                // The loop runs exactly once and only groups the three label rows written at the
                // top of the file.
                for (int n = 0; n < 1; n++)
                {
                    line = new TextFileTools.StringList();
                    for (int i = 0; i < headerFields.Length; i++)
                    {
                        line.Add(headerFields[i]);
                    }
                    writer.WriteRow(line);

                    line = new TextFileTools.StringList();
                    for (int i = 0; i < summaryFields.Length; i++)
                    {
                        line.Add(summaryFields[i]);
                    }
                    writer.WriteRow(line);

                    line = new TextFileTools.StringList();
                    for (int i = 0; i < detailFields.Length; i++)
                    {
                        line.Add(detailFields[i]);
                    }
                    writer.WriteRow(line);
                }

                string querFormat = string.Empty;

                // In month/year mode the range comes from the month and year editors, overriding
                // the picker values copied in by the caller.
                if (rgType.EditValue.ToString().Equals(StringTable.ains(1114680445)))
                {
                    int year = Convert.ToInt32(cmbYear.Value);
                    int month = ValueConverter.GetMonthNumber(cmbMonth.Text);
                    fromDate = new DateTime(year, month, 1);
                    toDate = new DateTime(year, month, 1);
                    toDate = toDate.AddMonths(1).AddMilliseconds(-1);
                }

                querFormat = query;
                classObj.SetSql(querFormat);
                classObj.AddParameter(StringTable.ains(1114687450), fromDate);
                classObj.AddParameter(StringTable.ains(1114683844), toDate);
                classObj.AddParameter(StringTable.ains(1115087929), txtCodeFrom.EditValue);
                classObj.AddParameter(StringTable.ains(1114735336), txtCodeTo.EditValue);
                classObj.AddParameter(StringTable.ains(1115087926), luePayTypeCode.EditValue);
                classObj.AddParameter(StringTable.ains(1115087908), luePayType.EditValue);
                classObj.AddParameter(StringTable.ains(1115088031), cbeCategory.EditValue);
                classObj.AddParameter(StringTable.ains(1114748287), cbeCompany.EditValue);

                DataTable tblHeader = null;
                // If the header query reports an error, the method returns inside the using block,
                // leaving a file that holds only the label rows.
                if (classObj.Query(StringTable.ains(1114980466), ref tblHeader, true) > 0)
                {
                    return;
                }

                if (tblHeader != null)
                {
                    foreach (DataRow header in tblHeader.Rows)
                    {
                        DataTable tblDetail = null;
                        string docType = StringTable.ains(1115149094);
                        string zeroValue = StringTable.ains(1114669486);
                        // Punctuation is stripped from the identifier before it is written, so
                        // formatted numbers come out as bare characters.
                        string taxNo = KeywordEscaper.StripPunctuation(ValueConverter.ToText(header[StringTable.ains(1115149279)]));
                        DateTime docDate = ValueConverter.ToDateTime(header[StringTable.ains(1114679850)]);
                        // Building a new DateTime from year, month and day drops the time of day,
                        // so the formatted date does not depend on the stored time.
                        DateTime docDay = new DateTime(docDate.Year, docDate.Month, docDate.Day);
                        string docDateText = Convert.ToString(docDay.ToString(StringTable.ains(1114684926)));
                        string docMonth = Convert.ToString(docDate.Month);
                        string docYear = Convert.ToString(docDate.Year);
                        // An empty tax identifier after stripping falls back to the other
                        // identifier column. The fallback becomes the buyer ID written in the
                        // header row.
                        string taxId = KeywordEscaper.StripPunctuation(ValueConverter.ToText(header[StringTable.ains(1114839656)]));
                        string idNumber = KeywordEscaper.StripPunctuation(ValueConverter.ToText(header[StringTable.ains(1114839889)]));
                        if (string.IsNullOrEmpty(taxId))
                        {
                            taxId = idNumber;
                        }
                        string buyerId = taxId;
                        string buyerName = ValueConverter.ToText(header[StringTable.ains(1115062764)]);
                        string buyerAddress = ValueConverter.ToText(header[StringTable.ains(1114768472)]);
                        // The header's percentage is used both for the totals and for the per-line
                        // commission in the branch that does not use CalculateRateAmount.
                        percentage = ValueConverter.ToDecimal(header[StringTable.ains(1115149258)]);
                        // Runs the detail query for this document to sum discount and commission
                        // before the header row is written, because the header row carries those
                        // totals. It replaces the runner's SQL, so the detail query below is set
                        // again.
                        calculateTotals(ValueConverter.ToText(header[StringTable.ains(1114684745)]), ValueConverter.ToText(header[StringTable.ains(1114887335)]), percentage, ref commissionTotal, ref discountTotal);
                        string flag1 = StringTable.ains(1114669486);
                        string blankText = string.Empty;
                        string flag2 = StringTable.ains(1114669486);
                        string flag3 = StringTable.ains(1114669486);
                        string flag4 = StringTable.ains(1114669486);
                        string flag5 = StringTable.ains(1114669486);
                        string flag6 = StringTable.ains(1114669486);
                        string referenceNo = ValueConverter.ToText(header[StringTable.ains(1114684745)]);
                        // Company values are read from the settings cache for each header and
                        // written into the company row that follows each header row.
                        string companyTaxId = AppSettingsCache.GetValue2(StringTable.ains(1114687412));
                        string companyName = Convert.ToString(AppSettingsCache.GetValue2(StringTable.ains(1114686585)));

                        // The header row's column order is fixed by this argument list. The totals
                        // from calculateTotals fill the discount and commission positions.
                        headerFields = KeywordEscaper.EscapeKeywordList(StringTable.ains(1115149485), docType, zeroValue, taxNo, docMonth, docYear, docDateText, buyerId, buyerName, buyerAddress, discountTotal, commissionTotal, flag1, blankText, flag2, flag3, flag4, flag5, referenceNo, flag6, false, true);
                        line = new TextFileTools.StringList();
                        for (int i = 0; i < headerFields.Length; i++)
                        {
                            line.Add(headerFields[i]);
                        }
                        writer.WriteRow(line);

                        summaryFields = KeywordEscaper.EscapeKeywordList(StringTable.ains(1115149304), companyTaxId, companyName, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, true);
                        line = new TextFileTools.StringList();
                        for (int i = 0; i < summaryFields.Length; i++)
                        {
                            line.Add(summaryFields[i]);
                        }
                        writer.WriteRow(line);

                        // The detail query is set again because calculateTotals replaced the
                        // runner's SQL and parameters.
                        querFormat = getTypeReport();
                        classObj.SetSql(querFormat);
                        classObj.AddParameter(StringTable.ains(1114735336), ValueConverter.ToText(header[StringTable.ains(1114684745)]));

                        tblDetail = null;
                        // An error here returns partway through the file, after this document's
                        // header and company rows have been written.
                        if (classObj.Query(StringTable.ains(1114980717), ref tblDetail, true) > 0)
                        {
                            return;
                        }

                        if (tblDetail != null)
                        {
                            foreach (DataRow dr in tblDetail.Rows)
                            {
                                itemCode = ValueConverter.ToText(dr[StringTable.ains(1114663214)]);
                                itemName = ValueConverter.ToText(dr[StringTable.ains(1114663420)]);
                                // Math.Round on a decimal rounds halves to even. A quantity of 2.5
                                // becomes 2 in qtyText, and 3.5 becomes 4.
                                qtyText = Convert.ToString(Math.Round(ValueConverter.ToDecimal(dr[StringTable.ains(1114666594)]), 0));
                                priceText = Convert.ToString(Math.Round(ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]), 2));
                                // The amount multiplies the unrounded quantity and price before
                                // rounding to a whole number: 2.5 × 1000.499 = 2501.2475, written
                                // as 2501.
                                amountText = Convert.ToString(Math.Round(ValueConverter.ToDecimal(dr[StringTable.ains(1114666594)]) * ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]), 0));
                                decimal qty = Math.Round(ValueConverter.ToDecimal(dr[StringTable.ains(1114666594)]), 2);
                                decimal price = Math.Round(ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]), 2);
                                decimal discount = Math.Round(ValueConverter.ToDecimal(dr[StringTable.ains(1114745477)]), 2);
                                // The net value uses quantity, price and discount rounded to two
                                // places first. With 2.50, 1000.50 and 100.00 it is 2401.25,
                                // written as 2401.
                                netText = Convert.ToString(Math.Round(price * qty - discount, 0));

                                // When the header's approve type matches the lookup, the line's
                                // discount is split with CalculateRateAmount at the line's own
                                // percent. The branch uses the same formulas as calculateTotals,
                                // so each line matches its share of the header totals.
                                if (ValueConverter.ToText(header[StringTable.ains(1114887335)]).Equals(StringTable.ains(1115022791)))
                                {
                                    decimal roundedDiscount = Math.Round(ValueConverter.ToDecimal(dr[StringTable.ains(1114745477)]));
                                    decimal approvePercent = ValueConverter.ToDecimal(dr[StringTable.ains(1114887345)]);
                                    // With a rounded discount of 1000, a returned value of 99.6
                                    // would give a remainder of round(900.4) = 900 and a
                                    // commission of floor(99.6) = 99.
                                    decimal commission = priceCalculator.CalculateRateAmount(roundedDiscount, approvePercent, (string)null);
                                    decimal remainder = Math.Round(roundedDiscount - commission);
                                    commission = Math.Floor(commission);
                                    discountText = Convert.ToString(remainder);
                                    commissionText = Convert.ToString(commission);
                                }
                                else
                                {
                                    // Without the approve type, the discount is rounded to a whole
                                    // number and the commission is floored at the header
                                    // percentage. A discount of 1234.56 at 10 percent gives 1235
                                    // and floor(123.456) = 123.
                                    discountText = Convert.ToString(Math.Round(ValueConverter.ToDecimal(dr[StringTable.ains(1114745477)]), 0));
                                    commissionText = Convert.ToString(Math.Floor(ValueConverter.ToDecimal(dr[StringTable.ains(1114745477)]) * (percentage / 100)));
                                }

                                extra1 = StringTable.ains(1114669486);
                                extra2 = StringTable.ains(1114669486);

                                // An item name that contains the separator used in allTypes is
                                // written with the last EscapeKeywordList flag false. Every other
                                // detail row passes true.
                                if (itemName.Contains(StringTable.ains(1114675228)))
                                {
                                    detailFields = KeywordEscaper.EscapeKeywordList(StringTable.ains(1115148976), itemCode, itemName, qtyText, priceText, amountText, netText, discountText, commissionText, extra1, extra2, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, true, false);
                                }
                                else
                                {
                                    detailFields = KeywordEscaper.EscapeKeywordList(StringTable.ains(1115148976), itemCode, itemName, qtyText, priceText, amountText, netText, discountText, commissionText, extra1, extra2, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, true, true);
                                }

                                line = new TextFileTools.StringList();
                                for (int i = 0; i < detailFields.Length; i++)
                                {
                                    line.Add(detailFields[i]);
                                }
                                writer.WriteRow(line);
                            }
                        }
                    }
                }

                tblHeader = null;

                // The prompt text has no placeholders. On Yes, ValueConverter.FromDbNull is called
                // with the path of the file just written.
                if (MessageBox.Show(string.Format(StringTable.ains(1115427745)), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ValueConverter.FromDbNull(strPath);
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception in the block, including one from opening the file, ends up here and is
            // shown with its message. The writer has already been disposed by the using block.
            MessageBox.Show(string.Format(StringTable.ains(1115149189), ex.Message), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Runs the detail query for one document key and sums, per line, the discount and the
    /// commission with the same rules generateFile applies to its detail rows. The sums are
    /// returned as text through the two ref arguments.
    /// </summary>
    private void calculateTotals(string code, string approveType, decimal percentage, ref string commissionTotal, ref string discountTotal)
    {
        decimal commission;
        DataTable tbl = null;
        decimal discount = 0;
        decimal fee = 0;
        decimal discountSum = 0;
        decimal commissionSum = 0;

        string querFormat = getTypeReport();
        classObj.SetSql(querFormat);
        classObj.AddParameter(StringTable.ains(1114735336), code);

        tbl = null;
        // On a query error the method returns without assigning the ref arguments, so they keep
        // whatever the caller passed in.
        if (classObj.Query(StringTable.ains(1114980717), ref tbl, true) > 0)
        {
            return;
        }

        if (tbl != null)
        {
            foreach (DataRow row in tbl.Rows)
            {
                commission = 0;
                // The approve type compared here is the one the caller read from the header, so
                // every line of a document follows the same branch.
                if (approveType == StringTable.ains(1115022791))
                {
                    decimal roundedDiscount = Math.Round(ValueConverter.ToDecimal(row[StringTable.ains(1114745477)]));
                    decimal approvePercent = ValueConverter.ToDecimal(row[StringTable.ains(1114887345)]);
                    // The raw rate amount is subtracted before flooring, so the discount share and
                    // the commission share can add up to one more or less than the rounded
                    // discount.
                    commission = priceCalculator.CalculateRateAmount(roundedDiscount, approvePercent, (string)null);
                    decimal remainder = Math.Round(roundedDiscount - commission);
                    commission = Math.Floor(commission);
                    discount = remainder;
                    fee = commission;
                }
                else
                {
                    discount = Math.Round(ValueConverter.ToDecimal(row[StringTable.ains(1114745477)]), 0);
                    // The percentage is divided by 100 before multiplying. At 7.5 percent, a
                    // discount of 200 gives floor(15.0) = 15.
                    fee = Math.Floor(ValueConverter.ToDecimal(row[StringTable.ains(1114745477)]) * (percentage / 100));
                }

                discountSum += discount;
                commissionSum += fee;
            }
        }

        // Every summand is rounded or floored to a whole number, so both totals are whole numbers.
        // With no detail table, both stay "0".
        commissionTotal = commissionSum.ToString();
        discountTotal = discountSum.ToString();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// The picker writes into txtCodeFrom using the report type as its key. Only the default type
    /// and one other type are handled; any other type makes the button do nothing.
    /// </summary>
    private void btnCodeFrom_Click(object sender, EventArgs e)
    {
        if (typeReport.Equals(StringTable.ains(1114680130)))
        {
            classSetFile.BindEditByName(txtCodeFrom, StringTable.ains(1114680130));
            return;
        }
        if (typeReport.Equals(StringTable.ains(1114680911)))
        {
            classSetFile.BindEditByName(txtCodeFrom, StringTable.ains(1114680911));
        }
    }

    /// <summary>
    /// Mirrors btnCodeFrom_Click for the upper bound. Because it does not change From, it does not
    /// trigger the copy from From into To.
    /// </summary>
    private void btnCodeTo_Click(object sender, EventArgs e)
    {
        if (typeReport.Equals(StringTable.ains(1114680130)))
        {
            classSetFile.BindEditByName(txtCodeTo, StringTable.ains(1114680130));
            return;
        }
        if (typeReport.Equals(StringTable.ains(1114680911)))
        {
            classSetFile.BindEditByName(txtCodeTo, StringTable.ains(1114680911));
        }
    }

    /// <summary>
    /// Every change to From overwrites To. To search a range, set From first and then To; setting
    /// them the other way round loses the upper bound.
    /// </summary>
    private void txtCodeFrom_EditValueChanged(object sender, EventArgs e)
    {
        txtCodeTo.EditValue = txtCodeFrom.EditValue;
    }

    /// <summary>
    /// After the picker sets the code lookup, the second lookup is copied from it here, and again
    /// by luePayTypeCode_EditValueChanged, so both start on the same entry.
    /// </summary>
    private void btnPayTypeFrom_Click(object sender, EventArgs e)
    {
        classSetFile.BindLookupValue(luePayTypeCode);
        luePayType.EditValue = luePayTypeCode.EditValue;
    }

    /// <summary>
    /// Only the upper pay-type lookup changes, so the range can be widened without resetting the
    /// lower bound.
    /// </summary>
    private void btnPayTypeTo_Click(object sender, EventArgs e)
    {
        classSetFile.BindLookupValue(luePayType);
    }

    private void luePayTypeCode_EditValueChanged(object sender, EventArgs e)
    {
        luePayType.EditValue = luePayTypeCode.EditValue;
    }

    /// <summary>
    /// Refreshes the dates from the pickers before searching. In month/year mode the search then
    /// replaces them with the chosen month.
    /// </summary>
    private void btShow_Click(object sender, EventArgs e)
    {
        refreshDateParameter();
        businessRuleDownloadReportApproval();
    }

    /// <summary>
    /// Checks the documents about to be exported to text and returns how many are invalid, or the
    /// query's error code if it fails. Any positive value stops the download. It always adds
    /// getSelectedFilter, so after a search only checked rows are checked, and with none checked
    /// every matching row is checked.
    /// </summary>
    private int validateInvoice()
    {
        string validationDetail;
        int countInvalid;
        int result = 0;
        DataTable tbl;
        int countRowValidateGridGiven = 0;

        // This validation query has its own base and closing text but reuses the filter, status
        // and checked-row fragments, so it covers the same documents as the export.
        string strQ = StringTable.ains(1115426836);
        strQ += getFilterCondition();
        strQ += getStatusFilter();
        strQ += getSelectedFilter();
        strQ += StringTable.ains(1115427182);

        classObj.SetSql(strQ);
        classObj.AddParameter(StringTable.ains(1114687450), fromDate);
        classObj.AddParameter(StringTable.ains(1114683844), toDate);
        classObj.AddParameter(StringTable.ains(1115087929), txtCodeFrom.EditValue);
        classObj.AddParameter(StringTable.ains(1114735336), txtCodeTo.EditValue);
        classObj.AddParameter(StringTable.ains(1115087926), luePayTypeCode.EditValue);
        classObj.AddParameter(StringTable.ains(1115087908), luePayType.EditValue);
        classObj.AddParameter(StringTable.ains(1115088031), cbeCategory.EditValue);
        classObj.AddParameter(StringTable.ains(1114748287), cbeCompany.EditValue);

        tbl = null;
        result = classObj.Query(StringTable.ains(1114980466), ref tbl, true);
        if (result > 0)
        {
            return result;
        }

        if (tbl != null)
        {
            string customerCode = string.Empty;
            string taxId = string.Empty;
            string idNumber = string.Empty;
            string storeCode = string.Empty;
            string name = string.Empty;
            countInvalid = 0;
            // The warning text starts with a lookup header. Each invalid document's name and a
            // separator are appended, and a lookup footer closes it.
            validationDetail = StringTable.ains(1115148588);

            foreach (DataRow row in tbl.Rows)
            {
                taxId = ValueConverter.ToText(row[StringTable.ains(1114839656)]);
                idNumber = ValueConverter.ToText(row[StringTable.ains(1114839889)]);
                customerCode = ValueConverter.ToText(row[StringTable.ains(1115062764)]);
                storeCode = ValueConverter.ToText(row[StringTable.ains(1114768472)]);
                name = ValueConverter.ToText(row[StringTable.ains(1115077122)]);

                // && binds tighter than ||, so a row is invalid when both identifiers are empty,
                // or when either of the fields read into customerCode and storeCode is empty. The
                // exports write those two fields as the buyer's name and address.
                if (taxId.Equals(string.Empty) && idNumber.Equals(string.Empty) || (customerCode.Equals(string.Empty) || storeCode.Equals(string.Empty)))
                {
                    validationDetail = validationDetail + name + StringTable.ains(1114675397);
                    countInvalid++;
                }
            }

            validationDetail += StringTable.ains(1115427224);

            // The warning appears only when at least one row failed. Its text is built even when
            // none do.
            if (countInvalid > 0)
            {
                countRowValidateGridGiven = countInvalid;
                MessageBox.Show(validationDetail, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // Zero means the export may go ahead. A query error returns its own code earlier.
        return countRowValidateGridGiven;
    }

    /// <summary>
    /// Returns 1 and warns when no grid row is checked, and 0 otherwise. It reads the grid's table
    /// without a null check; both download handlers stop on a null table before calling it.
    /// </summary>
    private int validateSelection()
    {
        int result = 0;
        DataTable table = (DataTable)gcExpense.DataSource;
        int count = 0;

        foreach (DataRow row in table.Rows)
        {
            // Uses the same text comparison as getSelectedFilter, so this check and the
            // checked-row clause always agree on which rows count.
            if (row[StringTable.ains(1114796897)].ToString() == StringTable.ains(1115388814))
            {
                count++;
            }
        }

        if (count == 0)
        {
            string message = StringTable.ains(1115430464);
            result = 1;
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        return result;
    }

    /// <summary>
    /// Writes the boolean into the check field of every bound row. getSelectedFilter and
    /// validateSelection compare that field as text. With nothing bound it does nothing.
    /// </summary>
    private void setCheckedAllRows(bool value)
    {
        DataTable table = (DataTable)gcExpense.DataSource;
        if (table == null)
        {
            return;
        }

        foreach (DataRow row in table.Rows)
        {
            row[StringTable.ains(1114796897)] = value;
        }
    }

    private void btnCheckAll_Click(object sender, EventArgs e)
    {
        setCheckedAllRows(true);
    }

    private void btnUncheckAll_Click(object sender, EventArgs e)
    {
        setCheckedAllRows(false);
    }

    /// <summary>
    /// Handles the text export. It stops on an empty grid, refreshes the dates, validates the
    /// documents, requires a checked row once a search has set checkAll, and then writes the file.
    /// </summary>
    private void btnDownloadText_Click(object sender, EventArgs e)
    {
        DataTable tbl = (DataTable)gcExpense.DataSource;
        if (tbl == null)
        {
            MessageBox.Show(StringTable.ains(1115430421), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        if (tbl != null)
        {
            if (tbl.Rows.Count <= 0)
            {
                MessageBox.Show(StringTable.ains(1115430421), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        // validateInvoice runs with the picker dates. generateFile rebuilds the range from the
        // month and year itself when that mode is active.
        refreshDateParameter();

        if (validateInvoice() > 0)
        {
            return;
        }

        if (checkAll && validateSelection() > 0)
        {
            return;
        }

        generateFile(getBusinessRuleDownloadReportApprovalGenerateFile());
    }

    /// <summary>
    /// Handles the XML export. After the shared guards, the daily mode validates buyer
    /// identification and asks for a batch size; the monthly mode asks for a batch size, a document
    /// type and a document number. The chosen writer then splits the output into files of maxRow
    /// header documents.
    /// </summary>
    private void btnDownloadXml_Click(object sender, EventArgs e)
    {
        DataTable tbl = (DataTable)gcExpense.DataSource;
        if (tbl == null)
        {
            MessageBox.Show(StringTable.ains(1115430421), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        if (tbl != null)
        {
            if (tbl.Rows.Count <= 0)
            {
                MessageBox.Show(StringTable.ains(1115430421), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        // The setting checked here is the one generateXmlFile writes as the seller ID, so an
        // export is never started without it.
        if (string.IsNullOrEmpty(AppSettingsCache.GetValue2(StringTable.ains(1114902136))))
        {
            MessageBox.Show(StringTable.ains(1115430442), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        refreshDateParameter();

        if (rgType.EditValue.ToString().Equals(StringTable.ains(1114669486)))
        {
            // Only the daily export validates buyer identification. The monthly export has its own
            // ID defaults and does not call validateXmlExport.
            if (validateXmlExport() > 0)
            {
                return;
            }

            // ShowAndGetResult must return 1 before amlf holds the batch size.
            ReportOptionsDialog dialog = new ReportOptionsDialog();
            int result = dialog.ShowAndGetResult();
            if (result != 1)
            {
                return;
            }
            if (result == 1)
            {
                maxRow = dialog.amlf();
            }
        }
        else if (rgType.EditValue.ToString().Equals(StringTable.ains(1114680445)))
        {
            // SpinValueDialog supplies the batch size and two values. The monthly export writes
            // those two values into every element as DocType and newDocno.
            SpinValueDialog dialog = new SpinValueDialog();
            int result = dialog.ShowAndGetResult();
            if (result != 1)
            {
                return;
            }
            if (result == 1)
            {
                maxRow = dialog.GetSpinValue();
                DocType = dialog.GetFirstValue();
                newDocno = dialog.GetSecondValue();
            }

            // Both values must be non-empty. The checks run after maxRow is set, so an early
            // return still leaves the new batch size stored.
            if (string.IsNullOrEmpty(DocType))
            {
                MessageBox.Show(StringTable.ains(1115430599), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (string.IsNullOrEmpty(newDocno))
            {
                MessageBox.Show(StringTable.ains(1115430553), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        // A batch size of zero or less could never equal the per-file counter, which starts at 1
        // after the first document, so the output would never be split.
        if (maxRow <= 0)
        {
            MessageBox.Show(StringTable.ains(1115430578), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        // After a search, at least one row must be checked. The export query then limits itself to
        // the checked rows.
        if (checkAll && validateSelection() > 0)
        {
            return;
        }

        // Both XML writers take the same query as the text export. Only the daily mode returns
        // here; any other value falls through to the monthly writer.
        if (rgType.EditValue.ToString().Equals(StringTable.ains(1114669486)))
        {
            generateXmlFile(getBusinessRuleDownloadReportApprovalGenerateFile());
            return;
        }

        generateMonthlyXmlFile(getBusinessRuleDownloadReportApprovalGenerateFile());
    }

    /// <summary>
    /// Writes one element per header document, each holding its detail items. After every maxRow
    /// documents it closes the current file and starts the next one. On Yes to the final prompt,
    /// ValueConverter.FromDbNull is called with the last file's name.
    /// </summary>
    private void generateXmlFile(string query)
    {
        XmlWriter writer;
        string strPath = string.Empty;
        saveFileDialog1.FileName = string.Empty;
        saveFileDialog1.Title = StringTable.ains(1115430780);
        saveFileDialog1.Filter = StringTable.ains(1115430680);
        saveFileDialog1.ShowDialog();

        if (!saveFileDialog1.FileName.Trim().Equals(string.Empty))
        {
            strPath = saveFileDialog1.FileName.Trim();
        }
        else
        {
            return;
        }

        try
        {
            // These locals carry values from one document to the next. Those not reassigned for
            // every document, such as referenceNo and itemUnit, are always set on every path
            // below.
            decimal percentage = 0;
            string taxType = string.Empty;
            string companyCode = string.Empty;
            string invoiceDate = string.Empty;
            string invoiceOption = string.Empty;
            string transactionCode = string.Empty;
            string additionalInfo = string.Empty;
            string customDoc = string.Empty;
            string customDocPeriod = string.Empty;
            string referenceNo = string.Empty;
            string facilityStamp = string.Empty;
            string sellerId = string.Empty;
            string buyerTaxId = string.Empty;
            string buyerDocType = string.Empty;
            string buyerCountry = string.Empty;
            string buyerDocNumber = string.Empty;
            string buyerName = string.Empty;
            string buyerAddress = string.Empty;
            string buyerEmail = string.Empty;
            string buyerBranchId = string.Empty;
            string itemOption = string.Empty;
            string itemCode = string.Empty;
            string itemName = string.Empty;
            string itemUnit = string.Empty;
            string priceText = string.Empty;
            string qtyText = string.Empty;
            string discountText = string.Empty;
            string taxBaseText = string.Empty;
            string otherTaxBaseText = string.Empty;
            string rateText = string.Empty;
            string taxText = string.Empty;
            string extraRateText = string.Empty;
            string extraTaxText = string.Empty;

            // The company code is read once and written into the root of every file this export
            // creates.
            companyCode = AppSettingsCache.GetValue2(StringTable.ains(1114686499));

            string querFormat = query;
            classObj.SetSql(querFormat);
            classObj.AddParameter(StringTable.ains(1114687450), fromDate);
            classObj.AddParameter(StringTable.ains(1114683844), toDate);
            classObj.AddParameter(StringTable.ains(1115087929), txtCodeFrom.EditValue);
            classObj.AddParameter(StringTable.ains(1114735336), txtCodeTo.EditValue);
            classObj.AddParameter(StringTable.ains(1115087926), luePayTypeCode.EditValue);
            classObj.AddParameter(StringTable.ains(1115087908), luePayType.EditValue);
            classObj.AddParameter(StringTable.ains(1115088031), cbeCategory.EditValue);
            classObj.AddParameter(StringTable.ains(1114748287), cbeCompany.EditValue);

            DataTable tblHeader = null;
            if (classObj.Query(StringTable.ains(1114980466), ref tblHeader, true) > 0)
            {
                return;
            }

            int fileNo = 1;
            // Cuts the last four characters of the chosen path, whatever they are, and later
            // appends the lookup extension. For report.xml the first file is report plus the
            // extension, and later files add a separator and the file number before it.
            string basePath = strPath.Substring(0, strPath.Length - 4);
            string extension = StringTable.ains(1115430669);
            int rowsInFile = 0;
            int rowsDone = 0;
            string fileName = basePath + extension;

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);
            // The first file is opened before the loop, which is why a new file opens only when
            // fileNo is above 1.
            writer = createXmlWriter(settings, fileName, companyCode);

            if (tblHeader != null)
            {
                foreach (DataRow header in tblHeader.Rows)
                {
                    // A new file is opened only at the first document after a rollover, when
                    // rowsInFile has been reset to 0.
                    if (fileNo > 1 && rowsInFile == 0)
                    {
                        fileName = basePath + StringTable.ains(1114678098) + fileNo.ToString() + extension;
                        writer = createXmlWriter(settings, fileName, companyCode);
                    }

                    DataTable tblDetail = null;
                    // The header percentage and tax type drive the non-approve branch for all of
                    // this document's items.
                    percentage = ValueConverter.ToDecimal(header[StringTable.ains(1115149258)]);
                    taxType = ValueConverter.ToText(header[StringTable.ains(1114773093)]);

                    DateTime docDate = ValueConverter.ToDateTime(header[StringTable.ains(1114679850)]);
                    DateTime docDay = new DateTime(docDate.Year, docDate.Month, docDate.Day);
                    invoiceDate = Convert.ToString(docDay.ToString(StringTable.ains(1114679620)));
                    invoiceOption = StringTable.ains(1115355787);

                    // An empty transaction code column falls back to the same lookup the text
                    // export uses for its document type.
                    if (string.IsNullOrEmpty(ValueConverter.ToText(header[StringTable.ains(1115430712)])))
                    {
                        transactionCode = StringTable.ains(1115149094);
                    }
                    else
                    {
                        transactionCode = ValueConverter.ToText(header[StringTable.ains(1115430712)]);
                    }

                    additionalInfo = ValueConverter.ToText(header[StringTable.ains(1115430710)]);
                    customDoc = ValueConverter.ToText(header[StringTable.ains(1115430692)]);

                    // An empty reference column falls back to the document key.
                    if (!string.IsNullOrEmpty(ValueConverter.ToText(header[StringTable.ains(1115430868)])))
                    {
                        referenceNo = ValueConverter.ToText(header[StringTable.ains(1115430868)]);
                    }
                    else
                    {
                        referenceNo = ValueConverter.ToText(header[StringTable.ains(1114684745)]);
                    }

                    facilityStamp = ValueConverter.ToText(header[StringTable.ains(1115430850)]);
                    customDocPeriod = ValueConverter.ToText(header[StringTable.ains(1115430902)]);
                    sellerId = AppSettingsCache.GetValue2(StringTable.ains(1114902136));

                    string idKind = ValueConverter.ToText(header[StringTable.ains(1114839822)]);
                    buyerDocType = string.Empty;
                    buyerDocNumber = string.Empty;
                    // An empty ID kind is treated like the tax-ID kind. Only that kind writes the
                    // tax identifier column; every other kind writes a fixed lookup instead of a
                    // tax ID.
                    if (string.IsNullOrEmpty(idKind) || idKind.Equals(StringTable.ains(1114840175)))
                    {
                        buyerDocType = StringTable.ains(1114840175);
                        buyerTaxId = KeywordEscaper.StripPunctuation(ValueConverter.ToText(header[StringTable.ains(1114839656)]));
                    }
                    else
                    {
                        // Each of the three other kinds reads its own number column, the same
                        // columns validateXmlExport requires for those kinds. A kind matching none
                        // leaves the document type and number empty.
                        buyerTaxId = StringTable.ains(1115430815);
                        if (idKind.Equals(StringTable.ains(1114841839)))
                        {
                            buyerDocType = StringTable.ains(1115430790);
                            buyerDocNumber = KeywordEscaper.StripPunctuation(ValueConverter.ToText(header[StringTable.ains(1114839889)]));
                        }
                        else if (idKind.Equals(StringTable.ains(1114841753)))
                        {
                            buyerDocType = StringTable.ains(1114841753);
                            buyerDocNumber = KeywordEscaper.StripPunctuation(ValueConverter.ToText(header[StringTable.ains(1114839869)]));
                        }
                        else if (idKind.Equals(StringTable.ains(1114841733)))
                        {
                            buyerDocType = StringTable.ains(1115430824);
                            buyerDocNumber = KeywordEscaper.StripPunctuation(ValueConverter.ToText(header[StringTable.ains(1114839850)]));
                        }
                    }

                    // A missing country falls back to a lookup value.
                    if (!string.IsNullOrEmpty(ValueConverter.ToText(header[StringTable.ains(1114840007)])))
                    {
                        buyerCountry = ValueConverter.ToText(header[StringTable.ains(1114840007)]);
                    }
                    else
                    {
                        buyerCountry = StringTable.ains(1114930825);
                    }

                    buyerName = ValueConverter.ToText(header[StringTable.ains(1115062764)]);
                    buyerAddress = ValueConverter.ToText(header[StringTable.ains(1114768472)]);
                    buyerEmail = ValueConverter.ToText(header[StringTable.ains(1114840025)]);

                    // A branch ID is taken from the row only for the tax-ID kind. Every other kind
                    // gets the same fixed lookup that also fills an empty item code.
                    if (buyerDocType.Equals(StringTable.ains(1114840175)))
                    {
                        buyerBranchId = ValueConverter.ToText(header[StringTable.ains(1114840011)]);
                    }
                    else
                    {
                        buyerBranchId = StringTable.ains(1114655942);
                    }

                    querFormat = getTypeReport();
                    classObj.SetSql(querFormat);
                    classObj.AddParameter(StringTable.ains(1114735336), ValueConverter.ToText(header[StringTable.ains(1114684745)]));

                    tblDetail = null;
                    // A detail query error stops the export at this point. The files already
                    // written keep whatever they hold.
                    if (classObj.Query(StringTable.ains(1114980717), ref tblDetail, true) > 0)
                    {
                        return;
                    }

                    // The header element and its children are written in a fixed order. The
                    // element is closed after the items, so its children always come before the
                    // item list.
                    writer.WriteStartElement(StringTable.ains(1115430823));
                    writer.WriteElementString(StringTable.ains(1115429960), invoiceDate);
                    writer.WriteElementString(StringTable.ains(1115430013), invoiceOption);
                    writer.WriteElementString(StringTable.ains(1115429985), transactionCode);
                    writer.WriteElementString(StringTable.ains(1115429919), additionalInfo);
                    writer.WriteElementString(StringTable.ains(1115429901), customDoc);
                    writer.WriteElementString(StringTable.ains(1115429949), customDocPeriod);
                    writer.WriteElementString(StringTable.ains(1115429926), referenceNo);
                    writer.WriteElementString(StringTable.ains(1115430100), facilityStamp);
                    writer.WriteElementString(StringTable.ains(1115430136), sellerId);
                    writer.WriteElementString(StringTable.ains(1115430122), buyerTaxId);
                    writer.WriteElementString(StringTable.ains(1115430041), buyerDocType);
                    writer.WriteElementString(StringTable.ains(1115430029), buyerCountry);
                    writer.WriteElementString(StringTable.ains(1115430064), buyerDocNumber);
                    writer.WriteElementString(StringTable.ains(1115430234), buyerName);
                    writer.WriteElementString(StringTable.ains(1115430218), buyerAddress);
                    writer.WriteElementString(StringTable.ains(1115430268), buyerEmail);
                    writer.WriteElementString(StringTable.ains(1115430253), buyerBranchId);

                    // Without a detail table the item list element is left out, but the header
                    // element itself is still closed below.
                    if (tblDetail != null)
                    {
                        writer.WriteStartElement(StringTable.ains(1115430174));

                        foreach (DataRow item in tblDetail.Rows)
                        {
                            // An item with no option value gets a lookup default.
                            if (!string.IsNullOrEmpty(ValueConverter.ToText(item[StringTable.ains(1114773039)])))
                            {
                                itemOption = ValueConverter.ToText(item[StringTable.ains(1114773039)]);
                            }
                            else
                            {
                                itemOption = StringTable.ains(1114674789);
                            }

                            string code = ValueConverter.ToText(item[StringTable.ains(1114773049)]);
                            if (!string.IsNullOrEmpty(code))
                            {
                                itemCode = code;
                            }
                            else
                            {
                                itemCode = StringTable.ains(1114655942);
                            }

                            itemName = ValueConverter.ToText(item[StringTable.ains(1114663420)]);

                            // When the unit column is empty, getUnitCode maps another column's
                            // name to a unit code, falling back to a fixed code when no name
                            // matches.
                            string unit = ValueConverter.ToText(item[StringTable.ains(1114847759)]);
                            if (!string.IsNullOrEmpty(unit))
                            {
                                itemUnit = unit;
                            }
                            else
                            {
                                itemUnit = getUnitCode(ValueConverter.ToText(item[StringTable.ains(1114663403)]));
                            }

                            // priceText carries the rounded value of the column stored as qty
                            // below, and qtyText that of the column stored as price. Rounding
                            // halves to even turns 10.005 into 10.00.
                            priceText = Convert.ToString(Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1114666594)]), 2), CultureInfo.InvariantCulture);
                            qtyText = Convert.ToString(Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1114679962)]), 2), CultureInfo.InvariantCulture);
                            decimal qty = Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1114666594)]), 2);
                            decimal price = Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1114679962)]), 2);
                            decimal discount = Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1114745477)]), 2);
                            // Before the branch below, discountText holds price × qty minus the
                            // discount. With 3, 10.00 and 2.50 it is 27.50. The approve branch
                            // then replaces it.
                            discountText = Convert.ToString(Math.Round(price * qty - discount, 2), CultureInfo.InvariantCulture);

                            decimal otherTaxBaseValue = 0;

                            // When the header's approve type matches, the item's tax figures are
                            // computed from its own percent, floored to a whole number, and from
                            // the part of the quantity that urd does not approve.
                            if (ValueConverter.ToText(header[StringTable.ains(1114887335)]).Equals(StringTable.ains(1115022791)))
                            {
                                decimal disc1 = Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1114887407)]), 2);
                                decimal disc2 = Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1115077318)]), 2);
                                decimal disc3 = Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1115077366)]), 2);
                                decimal disc4 = Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1115077350)]), 2);
                                decimal approvePercent = ValueConverter.ToDecimal(item[StringTable.ains(1114887345)]);
                                string itemTaxType = ValueConverter.ToText(item[StringTable.ains(1114773093)]);
                                approvePercent = Math.Floor(approvePercent);

                                decimal otherBase = 0;
                                // urd returns the approved part. The value it writes into
                                // otherBase is overwritten in both branches below.
                                decimal approved = priceCalculator.urd(qty, approvePercent, out otherBase, itemTaxType);
                                // With qty 10.00 and an approved part of 4.00, the remaining part
                                // is 6.00. At a price of 12.50 the remaining amount is 75.00.
                                decimal remaining = Math.Round(qty - approved, 2);
                                decimal remainingAmount = Math.Round(remaining * price, 2);
                                decimal netDiscount = 0;
                                // CalculateDiscountedPrice applies the four discount columns to
                                // the remaining amount. It returns the tax base and gives the net
                                // discount through the out argument; both are rounded to two
                                // places next.
                                decimal taxBase = UiHelper.CalculateDiscountedPrice(price, remainingAmount, disc1, disc2, disc3, disc4, out netDiscount);
                                taxBase = Math.Round(taxBase, 2);
                                netDiscount = Math.Round(netDiscount, 2);

                                decimal taxAmount = 0;
                                // For the matching item tax type, the tax is charged on the second
                                // base: a base of 1200.00 at 11 percent gives 1100.00 and 121.00.
                                // Otherwise the tax is charged on the base itself, giving 132.00.
                                if (itemTaxType == StringTable.ains(1114922723))
                                {
                                    otherBase = Math.Round(OtherTaxBaseRatio * taxBase, 2);
                                    taxAmount = approvePercent / 100 * otherBase;
                                    taxAmount = Math.Round(taxAmount, 2);
                                }
                                else
                                {
                                    taxAmount = approvePercent / 100 * taxBase;
                                    taxAmount = Math.Round(taxAmount, 2);
                                    otherBase = taxBase;
                                }

                                // In this branch the price element carries the remaining quantity
                                // from urd, and the discount element carries the net discount.
                                priceText = Convert.ToString(remaining, CultureInfo.InvariantCulture);
                                discountText = Convert.ToString(netDiscount, CultureInfo.InvariantCulture);
                                rateText = Convert.ToString(approvePercent, CultureInfo.InvariantCulture);
                                taxText = Convert.ToString(taxAmount, CultureInfo.InvariantCulture);
                                taxBaseText = Convert.ToString(taxBase, CultureInfo.InvariantCulture);
                                otherTaxBaseText = Convert.ToString(otherBase, CultureInfo.InvariantCulture);
                                otherTaxBaseValue = otherBase;
                            }
                            else
                            {
                                // In the non-approve branch, the base is the column the text
                                // export treats as the line discount, rounded to two places.
                                string baseText = Convert.ToString(Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1114745477)]), 2), CultureInfo.InvariantCulture);
                                string otherBaseText = string.Empty;
                                string amountText = string.Empty;

                                // With the header tax type matching the lookup, the second base is
                                // 11/12 of the base. A base of 1200 at 11 percent gives 1100.00
                                // and RoundAmount of 121.00.
                                if (taxType.Equals(StringTable.ains(1114922723)))
                                {
                                    decimal discountValue = ValueConverter.ToDecimal(item[StringTable.ains(1114745477)]);
                                    decimal otherBase = Math.Round(OtherTaxBaseRatio * discountValue, 2);
                                    decimal taxAmount = ValueConverter.RoundAmount(Convert.ToDecimal(percentage / 100) * otherBase);
                                    baseText = Convert.ToString(Math.Round(discountValue, 2), CultureInfo.InvariantCulture);
                                    otherBaseText = Convert.ToString(Math.Round(otherBase, 2), CultureInfo.InvariantCulture);
                                    amountText = Convert.ToString(taxAmount, CultureInfo.InvariantCulture);
                                    otherTaxBaseValue = otherBase;
                                }
                                else
                                {
                                    // Otherwise both bases are the same rounded value, and the tax
                                    // is RoundAmount of base × percentage / 100.
                                    otherBaseText = Convert.ToString(Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1114745477)]), 2), CultureInfo.InvariantCulture);
                                    amountText = Convert.ToString(ValueConverter.RoundAmount(ValueConverter.ToDecimal(item[StringTable.ains(1114745477)]) * (percentage / 100)), CultureInfo.InvariantCulture);
                                    otherTaxBaseValue = Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1114745477)]), 2);
                                }

                                taxBaseText = baseText;
                                otherTaxBaseText = otherBaseText;
                                // The rate is the header percentage floored to a whole number, so
                                // it prints without a fraction.
                                rateText = Convert.ToString(Math.Floor(percentage));
                                taxText = amountText;
                            }

                            // Every branch above sets otherTaxBaseValue, so the extra tax always
                            // uses the second base. A rate of 10.9 floors to 10 and gives
                            // RoundAmount of 110.00 on a base of 1100.00.
                            decimal extraRate = ValueConverter.ToDecimal(item[StringTable.ains(1115430150)]);
                            extraRate = Math.Floor(extraRate);
                            decimal extraTax = ValueConverter.RoundAmount(extraRate / 100 * otherTaxBaseValue);
                            extraRateText = Convert.ToString(extraRate);
                            extraTaxText = Convert.ToString(extraTax, CultureInfo.InvariantCulture);

                            // One item element per detail row. The child order is fixed, and the
                            // same element names reappear in the monthly layout where the two
                            // share a meaning.
                            writer.WriteStartElement(StringTable.ains(1115430197));
                            writer.WriteElementString(StringTable.ains(1115430183), itemOption);
                            writer.WriteElementString(StringTable.ains(1115430353), itemCode);
                            writer.WriteElementString(StringTable.ains(1115430348), itemName);
                            writer.WriteElementString(StringTable.ains(1115430343), itemUnit);
                            writer.WriteElementString(StringTable.ains(1115430386), priceText);
                            writer.WriteElementString(StringTable.ains(1115430382), qtyText);
                            writer.WriteElementString(StringTable.ains(1115430296), discountText);
                            writer.WriteElementString(StringTable.ains(1115430284), taxBaseText);
                            writer.WriteElementString(StringTable.ains(1115430330), otherTaxBaseText);
                            writer.WriteElementString(StringTable.ains(1115430317), rateText);
                            writer.WriteElementString(StringTable.ains(1115429467), taxText);
                            writer.WriteElementString(StringTable.ains(1115429461), extraRateText);
                            writer.WriteElementString(StringTable.ains(1115429444), extraTaxText);
                            writer.WriteEndElement();
                        }

                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();

                    // rowsInFile counts documents in the current file; rowsDone counts documents
                    // across all files.
                    rowsInFile++;
                    rowsDone++;

                    bool closed = false;
                    // With 5 documents and maxRow 2, files close after documents 2 and 4. The
                    // third file, holding document 5, is closed by the check below.
                    if (rowsInFile == maxRow)
                    {
                        closeXmlWriter(writer);
                        rowsInFile = 0;
                        fileNo++;
                        closed = true;
                    }
                    // The closed flag prevents a second close when the last document also fills
                    // its batch exactly.
                    if (rowsDone == tblHeader.Rows.Count && !closed)
                    {
                        closeXmlWriter(writer);
                    }
                }
            }

            tblHeader = null;

            if (MessageBox.Show(string.Format(StringTable.ains(1115429503)), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The last file's name is passed, so with several files only the final one is
                // handed on.
                ValueConverter.FromDbNull(fileName);
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(string.Format(StringTable.ains(1115429410), ex.Message), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Writes the monthly XML layout: one element per detail item, repeating the header's customer,
    /// ID and reference values in each. Files still roll over every maxRow header documents, so a
    /// file can hold more than maxRow elements when documents have several items.
    /// </summary>
    private void generateMonthlyXmlFile(string query)
    {
        XmlWriter writer;
        string strPath = string.Empty;
        saveFileDialog1.FileName = string.Empty;
        saveFileDialog1.Title = StringTable.ains(1115430780);
        saveFileDialog1.Filter = StringTable.ains(1115430680);
        saveFileDialog1.ShowDialog();

        if (!saveFileDialog1.FileName.Trim().Equals(string.Empty))
        {
            strPath = saveFileDialog1.FileName.Trim();
        }
        else
        {
            return;
        }

        try
        {
            decimal percentage = 0;
            string taxType = string.Empty;
            string companyCode = string.Empty;
            string periodMonth = string.Empty;
            string periodYear = string.Empty;
            string firstText = string.Empty;
            string customerCode = string.Empty;
            string idType = string.Empty;
            string idNumber = string.Empty;
            string secondText = string.Empty;
            string referenceNo = string.Empty;
            string docDateText = string.Empty;
            string taxBaseText = string.Empty;
            string otherTaxBaseText = string.Empty;
            string taxText = string.Empty;
            string extraTaxText = string.Empty;
            string emptyText = string.Empty;

            companyCode = AppSettingsCache.GetValue2(StringTable.ains(1114686499));

            string querFormat = query;

            // The period is always rebuilt from the month and year editors; this writer is reached
            // only in the month/year mode.
            int year = Convert.ToInt32(cmbYear.Value);
            int month = ValueConverter.GetMonthNumber(cmbMonth.Text);
            fromDate = new DateTime(year, month, 1);
            toDate = new DateTime(year, month, 1);
            toDate = toDate.AddMonths(1).AddMilliseconds(-1);
            // Month and year are formatted from toDate. toDate lies inside the chosen month, so
            // they match the editors.
            periodMonth = toDate.ToString(StringTable.ains(1115017238));
            periodYear = toDate.ToString(StringTable.ains(1115017272));

            classObj.SetSql(querFormat);
            classObj.AddParameter(StringTable.ains(1114687450), fromDate);
            classObj.AddParameter(StringTable.ains(1114683844), toDate);
            classObj.AddParameter(StringTable.ains(1115087929), txtCodeFrom.EditValue);
            classObj.AddParameter(StringTable.ains(1114735336), txtCodeTo.EditValue);
            classObj.AddParameter(StringTable.ains(1115087926), luePayTypeCode.EditValue);
            classObj.AddParameter(StringTable.ains(1115087908), luePayType.EditValue);
            classObj.AddParameter(StringTable.ains(1115088031), cbeCategory.EditValue);
            classObj.AddParameter(StringTable.ains(1114748287), cbeCompany.EditValue);

            DataTable tblHeader = null;
            if (classObj.Query(StringTable.ains(1114980466), ref tblHeader, true) > 0)
            {
                return;
            }

            int fileNo = 1;
            string basePath = strPath.Substring(0, strPath.Length - 4);
            string fileName = string.Empty;
            string extension = StringTable.ains(1115430669);
            int rowsInFile = 0;
            int rowsDone = 0;
            fileName = basePath + extension;

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);
            // The writer's own declaration is turned off because createMonthlyXmlWriter writes a
            // raw string at the very start of each file instead.
            settings.OmitXmlDeclaration = true;
            // The first file is opened before the loop with the period values, and every rollover
            // file repeats the same period.
            writer = createMonthlyXmlWriter(settings, fileName, companyCode, periodMonth, periodYear);

            if (tblHeader != null)
            {
                foreach (DataRow header in tblHeader.Rows)
                {
                    if (fileNo > 1 && rowsInFile == 0)
                    {
                        fileName = basePath + StringTable.ains(1114678098) + fileNo.ToString() + extension;
                        writer = createMonthlyXmlWriter(settings, fileName, companyCode, periodMonth, periodYear);
                    }

                    DataTable tblDetail = null;
                    percentage = ValueConverter.ToDecimal(header[StringTable.ains(1115149258)]);
                    taxType = ValueConverter.ToText(header[StringTable.ains(1114773093)]);
                    // DocType and newDocno from SpinValueDialog are the same for every element in
                    // every file of this export.
                    firstText = DocType;
                    customerCode = ValueConverter.ToText(header[StringTable.ains(1115062764)]);

                    string idKind = ValueConverter.ToText(header[StringTable.ains(1114839822)]);
                    // Defaults to a fixed number and the second ID kind. Tax-ID and second-kind
                    // documents replace the number only when their column is non-empty; any other
                    // kind keeps both defaults.
                    idNumber = StringTable.ains(1115430815);
                    idType = StringTable.ains(1114841839);

                    if (string.IsNullOrEmpty(idKind) || idKind.Equals(StringTable.ains(1114840175)))
                    {
                        idType = StringTable.ains(1114840175);
                        if (!string.IsNullOrEmpty(ValueConverter.ToText(header[StringTable.ains(1114839656)])))
                        {
                            idNumber = KeywordEscaper.StripPunctuation(ValueConverter.ToText(header[StringTable.ains(1114839656)]));
                        }
                    }
                    else if (idKind.Equals(StringTable.ains(1114841839)))
                    {
                        idType = idKind;
                        if (!string.IsNullOrEmpty(ValueConverter.ToText(header[StringTable.ains(1114839889)])))
                        {
                            idNumber = KeywordEscaper.StripPunctuation(ValueConverter.ToText(header[StringTable.ains(1114839889)]));
                        }
                    }

                    secondText = newDocno;
                    referenceNo = ValueConverter.ToText(header[StringTable.ains(1114684745)]);

                    // As in the daily layout, the time of day is dropped before formatting with
                    // the same format lookup.
                    DateTime docDate = ValueConverter.ToDateTime(header[StringTable.ains(1114679850)]);
                    DateTime docDay = new DateTime(docDate.Year, docDate.Month, docDate.Day);
                    docDateText = Convert.ToString(docDay.ToString(StringTable.ains(1114679620)));

                    querFormat = getTypeReport();
                    classObj.SetSql(querFormat);
                    classObj.AddParameter(StringTable.ains(1114735336), ValueConverter.ToText(header[StringTable.ains(1114684745)]));

                    tblDetail = null;
                    // A detail query error stops the export, leaving the files written so far.
                    if (classObj.Query(StringTable.ains(1114980717), ref tblDetail, true) > 0)
                    {
                        return;
                    }

                    if (tblDetail != null)
                    {
                        foreach (DataRow item in tblDetail.Rows)
                        {
                            decimal qty = Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1114666594)]), 2);
                            decimal price = Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1114679962)]), 2);
                            decimal otherTaxBaseValue = 0;

                            // Uses the same approve-type formulas as the daily layout, but only
                            // the two bases and the tax are written here.
                            if (ValueConverter.ToText(header[StringTable.ains(1114887335)]).Equals(StringTable.ains(1115022791)))
                            {
                                decimal disc1 = Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1114887407)]), 2);
                                decimal disc2 = Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1115077318)]), 2);
                                decimal disc3 = Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1115077366)]), 2);
                                decimal disc4 = Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1115077350)]), 2);
                                decimal approvePercent = ValueConverter.ToDecimal(item[StringTable.ains(1114887345)]);
                                string itemTaxType = ValueConverter.ToText(item[StringTable.ains(1114773093)]);
                                approvePercent = Math.Floor(approvePercent);

                                decimal otherBase = 0;
                                decimal approved = priceCalculator.urd(qty, approvePercent, out otherBase, itemTaxType);
                                // The remaining quantity is rounded to two places before
                                // multiplying by the price, exactly as in the daily layout.
                                decimal remainingAmount = Math.Round(Math.Round(qty - approved, 2) * price, 2);
                                decimal netDiscount = 0;
                                decimal taxBase = UiHelper.CalculateDiscountedPrice(price, remainingAmount, disc1, disc2, disc3, disc4, out netDiscount);
                                taxBase = Math.Round(taxBase, 2);
                                netDiscount = Math.Round(netDiscount, 2);

                                decimal taxAmount = 0;
                                // For the matching item tax type the tax is on 11/12 of the base,
                                // otherwise on the base itself, and both results are rounded to
                                // two places.
                                if (itemTaxType == StringTable.ains(1114922723))
                                {
                                    otherBase = Math.Round(OtherTaxBaseRatio * taxBase, 2);
                                    taxAmount = approvePercent / 100 * otherBase;
                                    taxAmount = Math.Round(taxAmount, 2);
                                }
                                else
                                {
                                    taxAmount = approvePercent / 100 * taxBase;
                                    taxAmount = Math.Round(taxAmount, 2);
                                    otherBase = taxBase;
                                }

                                taxText = Convert.ToString(taxAmount, CultureInfo.InvariantCulture);
                                taxBaseText = Convert.ToString(taxBase, CultureInfo.InvariantCulture);
                                otherTaxBaseText = Convert.ToString(otherBase, CultureInfo.InvariantCulture);
                                otherTaxBaseValue = otherBase;
                            }
                            else
                            {
                                // The non-approve branch matches the daily layout: the second base
                                // is 11/12 of the base only for the matching header tax type.
                                string baseText = Convert.ToString(Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1114745477)]), 2), CultureInfo.InvariantCulture);
                                string otherBaseText = string.Empty;
                                string amountText = string.Empty;

                                if (taxType.Equals(StringTable.ains(1114922723)))
                                {
                                    decimal discountValue = ValueConverter.ToDecimal(item[StringTable.ains(1114745477)]);
                                    decimal otherBase = Math.Round(OtherTaxBaseRatio * discountValue, 2);
                                    decimal taxAmount = ValueConverter.RoundAmount(Convert.ToDecimal(percentage / 100) * otherBase);
                                    baseText = Convert.ToString(Math.Round(discountValue, 2), CultureInfo.InvariantCulture);
                                    otherBaseText = Convert.ToString(Math.Round(otherBase, 2), CultureInfo.InvariantCulture);
                                    amountText = Convert.ToString(taxAmount, CultureInfo.InvariantCulture);
                                    otherTaxBaseValue = otherBase;
                                }
                                else
                                {
                                    otherBaseText = Convert.ToString(Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1114745477)]), 2), CultureInfo.InvariantCulture);
                                    amountText = Convert.ToString(ValueConverter.RoundAmount(ValueConverter.ToDecimal(item[StringTable.ains(1114745477)]) * (percentage / 100)), CultureInfo.InvariantCulture);
                                    otherTaxBaseValue = Math.Round(ValueConverter.ToDecimal(item[StringTable.ains(1114745477)]), 2);
                                }

                                taxBaseText = baseText;
                                otherTaxBaseText = otherBaseText;
                                taxText = amountText;
                            }

                            // Floors the extra rate and applies it to the second base in one
                            // expression. A rate of 10.9 gives RoundAmount of 110.00 on 1100.00.
                            extraTaxText = Convert.ToString(ValueConverter.RoundAmount(Math.Floor(ValueConverter.ToDecimal(item[StringTable.ains(1115430150)])) / 100 * otherTaxBaseValue), CultureInfo.InvariantCulture);

                            // Each element carries the dialog values, the customer, the ID type
                            // and number, the reference, the date, the bases and the taxes. The
                            // last child is always empty.
                            writer.WriteStartElement(StringTable.ains(1115429628));
                            writer.WriteElementString(StringTable.ains(1115429985), firstText);
                            writer.WriteElementString(StringTable.ains(1115430234), customerCode);
                            writer.WriteElementString(StringTable.ains(1115429600), idType);
                            writer.WriteElementString(StringTable.ains(1115429521), idNumber);
                            writer.WriteElementString(StringTable.ains(1115429509), secondText);
                            writer.WriteElementString(StringTable.ains(1115429546), referenceNo);
                            writer.WriteElementString(StringTable.ains(1115429721), docDateText);
                            writer.WriteElementString(StringTable.ains(1115429711), taxBaseText);
                            writer.WriteElementString(StringTable.ains(1115429737), otherTaxBaseText);
                            writer.WriteElementString(StringTable.ains(1115429467), taxText);
                            writer.WriteElementString(StringTable.ains(1115429444), extraTaxText);
                            writer.WriteElementString(StringTable.ains(1114700467), emptyText);
                            writer.WriteEndElement();
                        }
                    }

                    // The counters advance once per header document, not per element, so batches
                    // split by document.
                    rowsInFile++;
                    rowsDone++;

                    bool closed = false;
                    if (rowsInFile == maxRow)
                    {
                        closeXmlWriter(writer);
                        rowsInFile = 0;
                        fileNo++;
                        closed = true;
                    }
                    // The last file is closed once every document is done, unless it was just
                    // closed on a full batch.
                    if (rowsDone == tblHeader.Rows.Count && !closed)
                    {
                        closeXmlWriter(writer);
                    }
                }
            }

            tblHeader = null;

            if (MessageBox.Show(string.Format(StringTable.ains(1115429503)), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ValueConverter.FromDbNull(fileName);
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(string.Format(StringTable.ains(1115429410), ex.Message), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Checks the daily XML export's buyer identification for each document and returns the invalid
    /// count, or the query's error code. The fields required depend on the ID kind: the tax-ID
    /// kind, or no kind, also needs a branch ID, and each other kind needs its own number column.
    /// </summary>
    private int validateXmlExport()
    {
        string validationDetail;
        int countInvalid;
        int result = 0;
        DataTable tbl;
        int countRowValidateGridGiven = 0;

        // Like validateInvoice, the checked-row clause is always added, so after a search it
        // limits the check to the checked rows.
        string strQ = StringTable.ains(1115429640);
        strQ += getFilterCondition();
        strQ += getStatusFilter();
        strQ += getSelectedFilter();
        strQ += StringTable.ains(1115428904);

        classObj.SetSql(strQ);
        classObj.AddParameter(StringTable.ains(1114687450), fromDate);
        classObj.AddParameter(StringTable.ains(1114683844), toDate);
        classObj.AddParameter(StringTable.ains(1115087929), txtCodeFrom.EditValue);
        classObj.AddParameter(StringTable.ains(1114735336), txtCodeTo.EditValue);
        classObj.AddParameter(StringTable.ains(1115087926), luePayTypeCode.EditValue);
        classObj.AddParameter(StringTable.ains(1115087908), luePayType.EditValue);
        classObj.AddParameter(StringTable.ains(1115088031), cbeCategory.EditValue);
        classObj.AddParameter(StringTable.ains(1114748287), cbeCompany.EditValue);

        tbl = null;
        result = classObj.Query(StringTable.ains(1114980466), ref tbl, true);
        if (result > 0)
        {
            return result;
        }

        if (tbl != null)
        {
            string customerCode = string.Empty;
            string taxId = string.Empty;
            string idNumber = string.Empty;
            string storeCode = string.Empty;
            string name = string.Empty;
            string idType = string.Empty;
            string passportNo = string.Empty;
            string otherNo = string.Empty;
            string branchId = string.Empty;
            countInvalid = 0;
            validationDetail = StringTable.ains(1115148588);

            foreach (DataRow row in tbl.Rows)
            {
                taxId = ValueConverter.ToText(row[StringTable.ains(1114839656)]);
                idNumber = ValueConverter.ToText(row[StringTable.ains(1114839889)]);
                customerCode = ValueConverter.ToText(row[StringTable.ains(1115062764)]);
                storeCode = ValueConverter.ToText(row[StringTable.ains(1114768472)]);
                name = ValueConverter.ToText(row[StringTable.ains(1115077122)]);
                idType = ValueConverter.ToText(row[StringTable.ains(1114839822)]);
                passportNo = ValueConverter.ToText(row[StringTable.ains(1114839869)]);
                otherNo = ValueConverter.ToText(row[StringTable.ains(1114839850)]);
                branchId = ValueConverter.ToText(row[StringTable.ains(1114840011)]);

                // An empty kind is checked like the tax-ID kind, matching how generateXmlFile
                // treats it.
                if (string.IsNullOrEmpty(idType) || idType.Equals(StringTable.ains(1114840175)))
                {
                    if (string.IsNullOrEmpty(taxId) || string.IsNullOrEmpty(customerCode) || string.IsNullOrEmpty(storeCode) || string.IsNullOrEmpty(branchId))
                    {
                        validationDetail = validationDetail + name + StringTable.ains(1114675397);
                        countInvalid++;
                    }
                }
                else if (idType.Equals(StringTable.ains(1114841839)))
                {
                    if (string.IsNullOrEmpty(idNumber) || string.IsNullOrEmpty(customerCode) || string.IsNullOrEmpty(storeCode))
                    {
                        validationDetail = validationDetail + name + StringTable.ains(1114675397);
                        countInvalid++;
                    }
                }
                else if (idType.Equals(StringTable.ains(1114841753)))
                {
                    if (string.IsNullOrEmpty(passportNo) || string.IsNullOrEmpty(customerCode) || string.IsNullOrEmpty(storeCode))
                    {
                        validationDetail = validationDetail + name + StringTable.ains(1114675397);
                        countInvalid++;
                    }
                }
                else if (idType.Equals(StringTable.ains(1114841733)))
                {
                    if (string.IsNullOrEmpty(otherNo) || string.IsNullOrEmpty(customerCode) || string.IsNullOrEmpty(storeCode))
                    {
                        validationDetail = validationDetail + name + StringTable.ains(1114675397);
                        countInvalid++;
                    }
                }
            }

            // The footer lookup differs from the one in validateInvoice. Rows of an unrecognised
            // ID kind pass without any check.
            validationDetail += StringTable.ains(1115429189);

            if (countInvalid > 0)
            {
                countRowValidateGridGiven = countInvalid;
                MessageBox.Show(validationDetail, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        return countRowValidateGridGiven;
    }

    /// <summary>
    /// Maps a unit name to a unit code with exact, case-sensitive comparisons, first match wins.
    /// There are 32 mapped names, and anything else returns a fixed fallback code.
    /// </summary>
    private string getUnitCode(string unitName)
    {
        string unitCode = string.Empty;

        if (unitName == StringTable.ains(1115429323)) unitCode = StringTable.ains(1115432768);
        else if (unitName == StringTable.ains(1115429370)) unitCode = StringTable.ains(1115432830);
        else if (unitName == StringTable.ains(1115429365)) unitCode = StringTable.ains(1115432812);
        else if (unitName == StringTable.ains(1115429345)) unitCode = StringTable.ains(1115432730);
        else if (unitName == StringTable.ains(1115429266)) unitCode = StringTable.ains(1115432712);
        else if (unitName == StringTable.ains(1115429248)) unitCode = StringTable.ains(1115432710);
        else if (unitName == StringTable.ains(1115429296)) unitCode = StringTable.ains(1115432756);
        else if (unitName == StringTable.ains(1115429292)) unitCode = StringTable.ains(1115432738);
        else if (unitName == StringTable.ains(1115432537)) unitCode = StringTable.ains(1115432912);
        else if (unitName == StringTable.ains(1115432533)) unitCode = StringTable.ains(1115432910);
        else if (unitName == StringTable.ains(1115432514)) unitCode = StringTable.ains(1115432956);
        else if (unitName == StringTable.ains(1115432553)) unitCode = StringTable.ains(1115432938);
        else if (unitName == StringTable.ains(1115432477)) unitCode = StringTable.ains(1115432856);
        else if (unitName == StringTable.ains(1115432457)) unitCode = StringTable.ains(1115432854);
        else if (unitName == StringTable.ains(1115432454)) unitCode = StringTable.ains(1115432836);
        else if (unitName == StringTable.ains(1115432503)) unitCode = StringTable.ains(1115432882);
        else if (unitName == StringTable.ains(1115432482)) unitCode = StringTable.ains(1115432864);
        else if (unitName == StringTable.ains(1115430343)) unitCode = StringTable.ains(1115432030);
        else if (unitName == StringTable.ains(1115432670)) unitCode = StringTable.ains(1115432012);
        else if (unitName == StringTable.ains(1115432648)) unitCode = StringTable.ains(1115432058);
        else if (unitName == StringTable.ains(1115432645)) unitCode = StringTable.ains(1115432040);
        else if (unitName == StringTable.ains(1115432689)) unitCode = StringTable.ains(1115432038);
        else if (unitName == StringTable.ains(1115432684)) unitCode = StringTable.ains(1115431956);
        else if (unitName == StringTable.ains(1115432600)) unitCode = StringTable.ains(1115431938);
        else if (unitName == StringTable.ains(1114797222)) unitCode = StringTable.ains(1115431984);
        else if (unitName == StringTable.ains(1114847230)) unitCode = StringTable.ains(1115431982);
        else if (unitName == StringTable.ains(1115432596)) unitCode = StringTable.ains(1115432156);
        else if (unitName == StringTable.ains(1115432590)) unitCode = StringTable.ains(1115432138);
        else if (unitName == StringTable.ains(1115432634)) unitCode = StringTable.ains(1115432184);
        else if (unitName == StringTable.ains(1115432631)) unitCode = StringTable.ains(1115432182);
        else if (unitName == StringTable.ains(1115432614)) unitCode = StringTable.ains(1115432164);
        else if (unitName == StringTable.ains(1115432788)) unitCode = StringTable.ains(1115432082);
        else unitCode = StringTable.ains(1115432064);

        // The result is never empty, so the unit element always has a value when the unit column
        // is blank.
        return unitCode;
    }

    /// <summary>
    /// Opens a file, writes the declaration, the root with two prefixed attributes, and the company
    /// code, and leaves the root and a list element open. The caller must pass the writer to
    /// closeXmlWriter once to close both and release the file.
    /// </summary>
    private XmlWriter createXmlWriter(XmlWriterSettings settings, string fileName, string companyCode)
    {
        XmlWriter writer = XmlWriter.Create(fileName, settings);
        writer.WriteStartDocument();
        writer.WriteStartElement(StringTable.ains(1115432126));
        // Passing null as the namespace writes the attribute with the given prefix and local name.
        writer.WriteAttributeString(StringTable.ains(1115432099), StringTable.ains(1115432287), null, StringTable.ains(1115432265));
        writer.WriteAttributeString(StringTable.ains(1115432099), StringTable.ains(1115432288), null, StringTable.ains(1115432218));
        writer.WriteElementString(StringTable.ains(1114840175), companyCode);
        writer.WriteStartElement(StringTable.ains(1115432234));
        return writer;
    }

    /// <summary>
    /// Writes a raw string in place of WriteStartDocument, because the settings omit the
    /// declaration. Then it writes the root with company code, month and year, and leaves the root
    /// and a list element open for closeXmlWriter.
    /// </summary>
    private XmlWriter createMonthlyXmlWriter(XmlWriterSettings settings, string fileName, string companyCode, string periodMonth, string periodYear)
    {
        XmlWriter writer = XmlWriter.Create(fileName, settings);
        writer.WriteRaw(StringTable.ains(1115432401));
        writer.WriteStartElement(StringTable.ains(1115432336));
        writer.WriteElementString(StringTable.ains(1114840175), companyCode);
        writer.WriteElementString(StringTable.ains(1115432376), periodMonth);
        writer.WriteElementString(StringTable.ains(1115432365), periodYear);
        writer.WriteStartElement(StringTable.ains(1115431505));
        return writer;
    }

    /// <summary>
    /// Shows either the date-range controls or the month and year controls. The designer places
    /// both sets at the same spots, so only one set must be visible. Any other value changes
    /// nothing.
    /// </summary>
    private void rgType_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (rgType.EditValue.ToString().Equals(StringTable.ains(1114669486)))
        {
            lbePeriod.Visible = true;
            lblPeriodTo.Visible = true;
            dpFromDate.Visible = true;
            dpToDate.Visible = true;
            lblMonth.Visible = false;
            lblYear.Visible = false;
            cmbMonth.Visible = false;
            cmbYear.Visible = false;
            return;
        }

        if (rgType.EditValue.ToString().Equals(StringTable.ains(1114680445)))
        {
            lbePeriod.Visible = false;
            lblPeriodTo.Visible = false;
            dpFromDate.Visible = false;
            dpToDate.Visible = false;
            lblMonth.Visible = true;
            lblYear.Visible = true;
            cmbMonth.Visible = true;
            cmbYear.Visible = true;
        }
    }

    /// <summary>
    /// Closes the list element and then the root opened by either create method. Both open exactly
    /// two elements that stay open. It then ends the document, flushes, and closes the file.
    /// </summary>
    private void closeXmlWriter(XmlWriter writer)
    {
        writer.WriteEndElement();
        writer.WriteEndElement();
        writer.WriteEndDocument();
        writer.Flush();
        writer.Close();
    }
}
