/*
 * Imports product rows from one worksheet. Each data row is read as a fixed layout of 74 cells,
 * and its flags, codes and gst values are normalized. Each row then yields one product row, up to
 * four unit rows keyed by barcode and up to sixteen quantity-tier rows, plus a posted entry when
 * an amount is given. Every insert goes through the single shared dataWriter, built in the order
 * Prepare, then AddValue calls, then Execute. Messages accumulate in the logPath field and
 * progress goes to SetProgress. The finish or reset callback is marshalled to the UI thread when
 * the method runs off it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NPOI.SS.UserModel;

public sealed partial class ExcelImportForm : XtraForm
{
    /// <summary>
    /// Runs the whole import in one pass over the rows of the sheet named in sheetComboBox. Three
    /// problems end the run at once: a missing barcode1, an unexpected header layout, or an
    /// exception while reading cells. Each appends to logPath, invokes finishCallback and returns,
    /// so the closing audit write, the isBusy reset and resetCallback at the end are not reached.
    /// Database failures on individual inserts are instead logged and counted in errorCount, and
    /// processing carries on.
    /// </summary>
    private void ImportRows4()
    {
        #region var
        // cell is reused for every column read. Its null check covers cells that were never
        // created in the row, and in that case the per-row default set at the top of the loop
        // stays.
        ICell cell;
        // i walks zero-based NPOI row indexes. errorCount rises once per failed insert and once
        // per row whose code is empty.
        int i = 0, errorCount = 0;
        ISheet worksheet;
        String code;
        double rowCount = rowCountHint;
        double processProgress = 0;
        double percent = 0;
        // These strings start each row at fixed defaults and are then overwritten from cells 62 to
        // 69. After reading, activeFlag, R3chkMeTooCopy and R4chkHotItem are forced onto a small
        // set of StringTable values.
        String productNoType, typeColumn, R3chkMeTooCopy, R4chkHotItem, activeFlag;
        String productName, shortName, longName;
        String barcode1, barcode2, barcode3, barcode4;
        String remark1, remark2, remark3, remark4;
        String groupAName, groupBName, groupDName, unitid, gstType, categoriesid, categorieslevel;
        // ok carries the outcome of the last executed product or unit insert for the current row.
        // It gates the unit inserts, the tier inserts and PostEntry.
        Boolean ok;
        // These hold the quantities for units 2 to 4 and the prices for units 1 to 4. Unit 1 has
        // no quantity variable because its unit row always stores 1.
        Decimal unitQty2, unitQty3, unitQty4, price1, price2, price3, price4, gst, extraValue, entryAmount;
        Decimal extraA1, extraA2, extraA3, extraA4, extraB1, extraB2, extraB3, extraB4;
        #endregion

        #region excel
        // firstline is the first row index imported. jal is the fixed count of four used by every
        // unit and tier loop, matching the four barcodes and the four tiers per barcode.
        int firstline, jal;
        // jastr is rebuilt before each unit or tier insert and written as that row's key text.
        string jastr;
        // bNQtyT and bNAmtT are the quantity and amount of tier T for barcode N, read from cells
        // 20 to 51.
        decimal b1Qty1, b1Qty2, b1Qty3, b1Qty4, b1Amt1, b1Amt2, b1Amt3, b1Amt4;
        decimal b2Qty1, b2Qty2, b2Qty3, b2Qty4, b2Amt1, b2Amt2, b2Amt3, b2Amt4;
        decimal b3Qty1, b3Qty2, b3Qty3, b3Qty4, b3Amt1, b3Amt2, b3Amt3, b3Amt4;
        decimal b4Qty1, b4Qty2, b4Qty3, b4Qty4, b4Amt1, b4Amt2, b4Amt3, b4Amt4;
        // ByPieceRules decides whether units 2 to 4 are written and whether unit 1 carries price1.
        // It is set from typeColumn only after all cells of the row are read.
        bool ByPieceRules;
        #endregion
        // The sheet to import is the one named by the combo box text with surrounding spaces
        // removed.
        string xTXT_Path = sheetComboBox.Text.Trim();

        // This single worksheet is read for the header marker and for every data row below.
        worksheet = exporter.GetSheet(xTXT_Path);

        // LastRowNum is zero-based in NPOI, so adding one gives the row count. For example, a
        // sheet whose last used row is index 10 gives rowCount 11, and the loop runs while i < 11.
        // The same value is the denominator for progress.
        rowCount = worksheet.LastRowNum + 1;
        productNoType = StringTable.Get(1114675074);
        // Cell B1 (row 0, column 1) selects the layout, and every data row is later compared
        // against StringTable entry 1114675074. Reading StringCellValue throws if that cell holds
        // a number, and GetRow(0) is null on a sheet without a first row; neither case is caught
        // at this point.
        productNoType = worksheet.GetRow(0).GetCell(1).StringCellValue;

        // Row 0 holds the layout marker and is never imported. With includeFirstRowCheckEdit
        // checked, reading starts at row index 1; unchecked, index 1 is skipped as well and
        // reading starts at index 2.
        firstline = 1;
        if (!includeFirstRowCheckEdit.Checked)
            firstline = 2;

        // The loop makes one pass per data row. A sheet with only the header row gives no
        // iterations, which leaves processProgress at 0 and selects the second closing message at
        // the end.
        for (i = firstline; i < rowCount; i++)
        {
            // processProgress counts rows visited, including rows that fail. It equals i -
            // firstline + 1, and the empty-code log message quotes it as the row's position.
            processProgress++;
            // In Trial mode, once amountValidator.GetDefaultRate() exceeds AppState.ItemLimit, the
            // user is warned and the loop stops before this row is read. Rows already written
            // stay. Because break leaves the loop normally, the closing log, the isBusy reset and
            // resetCallback still run.
            if (AppState.CurrentMode == AppState.LicenseLevel.Trial && amountValidator.GetDefaultRate() > AppState.ItemLimit)
            {
                MessageBox.Show(StringTable.Get(1114883624), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                break;
            }
            try
            {
                // Progress is rows visited over rowCount, which also counts the header and any
                // skipped row, so it finishes below 100. For example, rowCount 11 with firstline 1
                // gives 10 visits and a final 10 / 11 * 100 = 90.9.
                percent = processProgress / rowCount * 100;
            }
            catch (Exception)
            {
                percent = 1;
            }

            // Convert.ToInt32 on a double rounds to the nearest integer, with halves going to the
            // even neighbour: 90.9 becomes 91 and 12.5 becomes 12.
            SetProgress(Convert.ToInt32(percent));

            // Every per-row value is reset here. A cell that GetCell returns as null is skipped
            // below, so it falls back to these defaults instead of keeping the previous row's
            // value.
            code = String.Empty;
            unitid = String.Empty;
            remark1 = String.Empty;
            remark2 = String.Empty;
            remark3 = String.Empty;
            remark4 = String.Empty;
            productName = String.Empty;
            shortName = String.Empty;
            longName = String.Empty;
            barcode1 = String.Empty;
            barcode2 = String.Empty;
            barcode3 = String.Empty;
            barcode4 = String.Empty;
            unitQty2 = 0;
            unitQty3 = 0;
            unitQty4 = 0;
            price1 = 0;
            price2 = 0;
            price3 = 0;
            price4 = 0;
            b1Qty1 = 0;
            b1Qty2 = 0;
            b1Qty3 = 0;
            b1Qty4 = 0;
            b1Amt1 = 0;
            b1Amt2 = 0;
            b1Amt3 = 0;
            b1Amt4 = 0;
            b2Qty1 = 0;
            b2Qty2 = 0;
            b2Qty3 = 0;
            b2Qty4 = 0;
            b2Amt1 = 0;
            b2Amt2 = 0;
            b2Amt3 = 0;
            b2Amt4 = 0;
            b3Qty1 = 0;
            b3Qty2 = 0;
            b3Qty3 = 0;
            b3Qty4 = 0;
            b3Amt1 = 0;
            b3Amt2 = 0;
            b3Amt3 = 0;
            b3Amt4 = 0;
            b4Qty1 = 0;
            b4Qty2 = 0;
            b4Qty3 = 0;
            b4Qty4 = 0;
            b4Amt1 = 0;
            b4Amt2 = 0;
            b4Amt3 = 0;
            b4Amt4 = 0;
            entryAmount = 0;
            extraValue = 0;
            // typeColumn defaults to entry 1114680445, the same value that later turns
            // ByPieceRules on. A row with no usable cell 62 is therefore handled by piece rules.
            typeColumn = StringTable.Get(1114680445);
            // R3chkMeTooCopy and activeFlag start at entry 1114674954. Their normalization below
            // also falls back to that value.
            R3chkMeTooCopy = StringTable.Get(1114674954);
            groupAName = String.Empty;
            groupDName = String.Empty;
            groupBName = String.Empty;
            activeFlag = StringTable.Get(1114674954);
            extraA1 = 0;
            extraA2 = 0;
            extraA3 = 0;
            extraA4 = 0;
            extraB1 = 0;
            extraB2 = 0;
            extraB3 = 0;
            extraB4 = 0;
            // ok starts false for each row and becomes true only when the product insert executes.
            ok = false;
            R4chkHotItem = String.Empty;
            gst = 0;
            gstType = String.Empty;
            categoriesid = String.Empty;
            categorieslevel = String.Empty;

            // Everything from reading cells to normalizing values sits in this try. Any exception,
            // such as a null row returned by GetRow or a cell whose type does not match its
            // accessor, lands in the catch below and ends the import.
            try
            {
                // Only the layout marked by entry 1114675074 in the header is handled. Its columns
                // 0 to 73 are read in fixed order.
                if (productNoType.Equals(StringTable.Get(1114675074)))
                {
                    // Column 0 is the product code. GetRow(i) is called afresh for each cell, and
                    // for a row that does not exist in the sheet it returns null, so the first
                    // GetCell throws.
                    cell = worksheet.GetRow(i).GetCell(0);
                    cell = worksheet.GetRow(i).GetCell(0);
                    if (cell != null)
                        code = cell.StringCellValue;

                    // Columns 1 to 3 hold productName, shortName and longName. These are read as
                    // text, so a numeric value in any of them throws and stops the import through
                    // the catch.
                    cell = worksheet.GetRow(i).GetCell(1);
                    if (cell != null)
                        productName = cell.StringCellValue;

                    cell = worksheet.GetRow(i).GetCell(2);
                    if (cell != null)
                        shortName = cell.StringCellValue;

                    cell = worksheet.GetRow(i).GetCell(3);
                    if (cell != null)
                        longName = cell.StringCellValue;

                    // Columns 4 to 7 are the four barcodes, one per unit level. barcode1 is
                    // required later. Barcodes 2 to 4 are optional, and each one enables its own
                    // unit and tier rows.
                    cell = worksheet.GetRow(i).GetCell(4);
                    if (cell != null)
                        barcode1 = cell.StringCellValue;

                    cell = worksheet.GetRow(i).GetCell(5);
                    // barcode2 is not trimmed, so a cell holding only spaces counts as present and
                    // enables unit 2 and its tiers.
                    if (cell != null)
                        barcode2 = cell.StringCellValue;

                    cell = worksheet.GetRow(i).GetCell(6);
                    if (cell != null)
                        barcode3 = cell.StringCellValue;

                    cell = worksheet.GetRow(i).GetCell(7);
                    if (cell != null)
                        barcode4 = cell.StringCellValue;

                    // Columns 8 to 11 are the remarks for units 1 to 4. A remark is written to a
                    // unit row only when it is not blank after trimming.
                    cell = worksheet.GetRow(i).GetCell(8);
                    if (cell != null)
                        remark1 = cell.StringCellValue;

                    cell = worksheet.GetRow(i).GetCell(9);
                    if (cell != null)
                        remark2 = cell.StringCellValue;

                    cell = worksheet.GetRow(i).GetCell(10);
                    if (cell != null)
                        remark3 = cell.StringCellValue;

                    cell = worksheet.GetRow(i).GetCell(11);
                    if (cell != null)
                        remark4 = cell.StringCellValue;

                    cell = worksheet.GetRow(i).GetCell(12);
                    if (cell != null)
                        Convert.ToDecimal(cell.NumericCellValue);

                    // Columns 13 to 15 give the unit quantities for units 2 to 4. NumericCellValue
                    // is converted to decimal, so a text cell here throws, while a blank cell
                    // reads as 0.
                    cell = worksheet.GetRow(i).GetCell(13);
                    if (cell != null)
                        unitQty2 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(14);
                    if (cell != null)
                        unitQty3 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(15);
                    if (cell != null)
                        unitQty4 = Convert.ToDecimal(cell.NumericCellValue);

                    // Columns 16 to 19 are price1 to price4, the per-unit prices. Each price is
                    // also the base for the percent changes of its own barcode's tiers.
                    cell = worksheet.GetRow(i).GetCell(16);
                    if (cell != null)
                        price1 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(17);
                    if (cell != null)
                        price2 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(18);
                    if (cell != null)
                        price3 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(19);
                    if (cell != null)
                        price4 = Convert.ToDecimal(cell.NumericCellValue);

                    // Columns 20 to 51 form four blocks of eight cells, one block per barcode,
                    // each holding four quantity and amount pairs. Tier T of barcode N sits at
                    // column 20 + 8(N-1) + 2(T-1), with its amount one column to the right; for
                    // example, b3Qty2 is at 20 + 16 + 2 = 38.
                    cell = worksheet.GetRow(i).GetCell(20);
                    if (cell != null)
                        b1Qty1 = Convert.ToDecimal(cell.NumericCellValue);

                    // Amounts sit in the odd columns of each block; b1Amt1 at column 21 is the
                    // tier 1 amount for barcode1.
                    cell = worksheet.GetRow(i).GetCell(21);
                    if (cell != null)
                        b1Amt1 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(22);
                    if (cell != null)
                        b1Qty2 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(23);
                    if (cell != null)
                        b1Amt2 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(24);
                    if (cell != null)
                        b1Qty3 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(25);
                    if (cell != null)
                        b1Amt3 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(26);
                    if (cell != null)
                        b1Qty4 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(27);
                    if (cell != null)
                        b1Amt4 = Convert.ToDecimal(cell.NumericCellValue);

                    // The second block, columns 28 to 35, holds barcode2's tiers. It is read
                    // whether or not barcode2 is present, but its rows are written only if
                    // barcode2 is non-empty.
                    cell = worksheet.GetRow(i).GetCell(28);
                    if (cell != null)
                        b2Qty1 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(29);
                    if (cell != null)
                        b2Amt1 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(30);
                    if (cell != null)
                        b2Qty2 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(31);
                    if (cell != null)
                        b2Amt2 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(32);
                    if (cell != null)
                        b2Qty3 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(33);
                    if (cell != null)
                        b2Amt3 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(34);
                    if (cell != null)
                        b2Qty4 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(35);
                    if (cell != null)
                        b2Amt4 = Convert.ToDecimal(cell.NumericCellValue);

                    // The third block, columns 36 to 43, holds barcode3's tiers in the same
                    // quantity-then-amount order.
                    cell = worksheet.GetRow(i).GetCell(36);
                    if (cell != null)
                        b3Qty1 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(37);
                    if (cell != null)
                        b3Amt1 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(38);
                    if (cell != null)
                        b3Qty2 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(39);
                    if (cell != null)
                        b3Amt2 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(40);
                    if (cell != null)
                        b3Qty3 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(41);
                    if (cell != null)
                        b3Amt3 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(42);
                    if (cell != null)
                        b3Qty4 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(43);
                    if (cell != null)
                        b3Amt4 = Convert.ToDecimal(cell.NumericCellValue);

                    // The fourth block, columns 44 to 51, holds barcode4's tiers and is the last
                    // tier data in the row.
                    cell = worksheet.GetRow(i).GetCell(44);
                    if (cell != null)
                        b4Qty1 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(45);
                    if (cell != null)
                        b4Amt1 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(46);
                    if (cell != null)
                        b4Qty2 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(47);
                    if (cell != null)
                        b4Amt2 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(48);
                    if (cell != null)
                        b4Qty3 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(49);
                    if (cell != null)
                        b4Amt3 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(50);
                    if (cell != null)
                        b4Qty4 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(51);
                    if (cell != null)
                        b4Amt4 = Convert.ToDecimal(cell.NumericCellValue);

                    // Columns 52 to 55 (extraA1 to extraA4) and 56 to 59 (extraB1 to extraB4)
                    // carry two extra values per unit, copied onto the matching unit row.
                    cell = worksheet.GetRow(i).GetCell(52);
                    if (cell != null)
                        extraA1 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(53);
                    if (cell != null)
                        extraA2 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(54);
                    if (cell != null)
                        extraA3 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(55);
                    if (cell != null)
                        extraA4 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(56);
                    if (cell != null)
                        extraB1 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(57);
                    if (cell != null)
                        extraB2 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(58);
                    if (cell != null)
                        extraB3 = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(59);
                    if (cell != null)
                        extraB4 = Convert.ToDecimal(cell.NumericCellValue);

                    // Column 60, entryAmount, triggers PostEntry after the inserts when it is
                    // greater than zero. A blank or zero cell means nothing is posted.
                    cell = worksheet.GetRow(i).GetCell(60);
                    if (cell != null)
                        entryAmount = Convert.ToDecimal(cell.NumericCellValue);

                    // Column 61 is copied to the product row unchanged.
                    cell = worksheet.GetRow(i).GetCell(61);
                    if (cell != null)
                        extraValue = Convert.ToDecimal(cell.NumericCellValue);

                    // Column 62 accepts either type. A numeric 1 becomes "1" through
                    // double-to-string conversion, and a text cell is used as it stands. Any other
                    // cell type, such as boolean or formula, falls back to the default, which
                    // turns piece rules on.
                    cell = worksheet.GetRow(i).GetCell(62);
                    if (cell != null)
                    {
                        if (cell.CellType == CellType.Numeric)
                            typeColumn = Convert.ToString(cell.NumericCellValue);
                        else if (cell.CellType == CellType.String)
                            typeColumn = cell.StringCellValue;
                        else typeColumn = StringTable.Get(1114680445);
                    }

                    // Columns 63 to 69 are text. activeFlag, R3chkMeTooCopy and R4chkHotItem are
                    // normalized below, while groupAName, groupBName and groupDName are stored as
                    // read.
                    cell = worksheet.GetRow(i).GetCell(63);
                    if (cell != null)
                        R3chkMeTooCopy = cell.StringCellValue;

                    cell = worksheet.GetRow(i).GetCell(64);
                    if (cell != null)
                        groupAName = cell.StringCellValue;

                    // Column 65 is unitid. A blank value is replaced by the company code after
                    // reading.
                    cell = worksheet.GetRow(i).GetCell(65);
                    if (cell != null)
                        unitid = cell.StringCellValue;

                    cell = worksheet.GetRow(i).GetCell(66);
                    if (cell != null)
                        groupDName = cell.StringCellValue;

                    // activeFlag read here may hold any text; only two values survive the
                    // normalization step.
                    cell = worksheet.GetRow(i).GetCell(67);
                    if (cell != null)
                        activeFlag = cell.StringCellValue;

                    cell = worksheet.GetRow(i).GetCell(68);
                    if (cell != null)
                        R4chkHotItem = cell.StringCellValue;

                    cell = worksheet.GetRow(i).GetCell(69);
                    if (cell != null)
                        groupBName = cell.StringCellValue;

                    // Columns 70 to 73 are gstType as text, gst as a number, and categoriesid and
                    // categorieslevel as text. Each is checked or trimmed after the row is read.
                    cell = worksheet.GetRow(i).GetCell(70);
                    if (cell != null)
                        gstType = Convert.ToString(cell.StringCellValue);

                    // This gst value is kept only when gstType matches none of the recognised
                    // entries; a recognised gstType overwrites it.
                    cell = worksheet.GetRow(i).GetCell(71);
                    if (cell != null)
                        gst = Convert.ToDecimal(cell.NumericCellValue);

                    cell = worksheet.GetRow(i).GetCell(72);
                    if (cell != null)
                        categoriesid = Convert.ToString(cell.StringCellValue);

                    // Column 73 is the last column read; nothing beyond it is consulted.
                    cell = worksheet.GetRow(i).GetCell(73);
                    if (cell != null)
                        categorieslevel = Convert.ToString(cell.StringCellValue);

                    // barcode1 is trimmed here, and this trimmed value is what every later insert
                    // uses.
                    barcode1 = barcode1.Trim();
                    // A missing barcode1 ends the whole run, not just this row. A message naming
                    // the code is appended and the method returns, leaving later rows unread and
                    // skipping the closing steps.
                    if (string.IsNullOrEmpty(barcode1))
                    {
                        logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114923243);

                        // Invoke runs finishCallback synchronously on the form's UI thread. When
                        // the method already runs on that thread, no callback is made.
                        if (InvokeRequired)
                        {
                            Invoke(this.finishCallback);
                        }

                        return;
                    }

                    // activeFlag keeps its trimmed value only if it equals entry 1114674954 or
                    // 1114675194. Anything else, including an empty cell, becomes 1114674954.
                    activeFlag = activeFlag.Trim();
                    if (!activeFlag.Equals(StringTable.Get(1114674954)) && !activeFlag.Equals(StringTable.Get(1114675194)))
                    {
                        activeFlag = StringTable.Get(1114674954);
                    }
                    // The same two-value rule applies here as for activeFlag. A typeColumn outside
                    // piece rules later forces this value back to 1114674954 regardless of the
                    // cell.
                    R3chkMeTooCopy = R3chkMeTooCopy.Trim();
                    if (!R3chkMeTooCopy.Equals(StringTable.Get(1114674954)) && !R3chkMeTooCopy.Equals(StringTable.Get(1114675194)))
                    {
                        R3chkMeTooCopy = StringTable.Get(1114674954);
                    }
                    // R4chkHotItem is translated according to AppSettings.DocumentPostingMode.
                    // Under a mode that is neither Detailed nor Summary, the trimmed cell text is
                    // stored as it stands.
                    R4chkHotItem = R4chkHotItem.Trim();
                    if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Detailed)
                    {
                        // In Detailed mode, entry 1114755820 and every unrecognised value, blank
                        // included, map to 1114680445. Only 1114922751 maps to 1114674242.
                        if (R4chkHotItem.Equals(StringTable.Get(1114755820)))
                        {
                            R4chkHotItem = StringTable.Get(1114680445);
                        }
                        else if (R4chkHotItem.Equals(StringTable.Get(1114922751)))
                        {
                            R4chkHotItem = StringTable.Get(1114674242);
                        }
                        else
                        {
                            R4chkHotItem = StringTable.Get(1114680445);
                        }
                    }
                    else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Summary)
                    {
                        // Summary mode ignores the cell and always stores 1114674298.
                        R4chkHotItem = StringTable.Get(1114674298);
                    }
                }
                else
                {
                    // A header marker other than 1114675074 stops the run at the first data row
                    // with a single log entry, so nothing from that sheet is written.
                    logPath += StringTable.Get(1114926656);

                    if (InvokeRequired)
                    {
                        Invoke(this.finishCallback);
                    }

                    return;
                }

                // The blank test trims, but a non-blank unitid is passed untrimmed to
                // SaveFileCode, and its result is stored.
                if (unitid.Trim().Equals(String.Empty))
                {
                    unitid = AppSettings.CompanyCode;
                }
                else
                {
                    unitid = SaveFileCode(unitid);
                }

                // gstType selects a fixed gst value, and the comparisons are made on the trimmed
                // text.
                gstType = gstType.Trim();
                if (gstType.Equals(StringTable.Get(1114669486)))
                {
                    // Entry 1114669486 sets gst to 0 whatever column 71 held.
                    gst = 0;
                }
                else if (gstType.Equals(StringTable.Get(1114922730)))
                {
                    // Entry 1114922730 sets gst to 11.
                    gst = 11;
                }
                else if (gstType.Equals(StringTable.Get(1114752352)) || gstType.Equals(StringTable.Get(1114922723)))
                {
                    // Either entry 1114752352 or 1114922723 sets gst to 12.
                    gst = 12;
                }
                else
                {
                    // Unrecognised text clears gstType, so no gstType column is written, while gst
                    // keeps the number from column 71. For example, unknown text with 5 in column
                    // 71 stores gst 5.
                    gstType = string.Empty;
                }

                // categoriesid is kept only when it exactly equals entry 1114674789 or 1114674782,
                // with no trimming. Other values are cleared and then omitted from the insert.
                if (categoriesid != StringTable.Get(1114674789) && categoriesid != StringTable.Get(1114674782))
                {
                    categoriesid = String.Empty;
                }

                // categorieslevel is cut to its first ten characters: a twelve-character value
                // keeps characters 1 to 10, and shorter values pass unchanged.
                if (categorieslevel.Length > 10)
                {
                    categorieslevel = categorieslevel.Substring(0, 10);
                }
            }
            catch (Exception exception)
            {
                // A read or normalization exception is logged with the row's code and the
                // exception message. The code is empty if column 0 was not reached. The run then
                // ends as in the empty-barcode case, with the closing steps skipped.
                logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);

                if (InvokeRequired)
                {
                    Invoke(this.finishCallback);
                }

                return;
            }

            // ByPieceRules is true only when typeColumn equals the default entry 1114680445.
            ByPieceRules = false;
            if (typeColumn == StringTable.Get(1114680445))
            {
                ByPieceRules = true;
            }
            else if (typeColumn == StringTable.Get(1114674242) || typeColumn == StringTable.Get(1114674298) || typeColumn == StringTable.Get(1114674290))
            {
                // Entries 1114674242, 1114674298 and 1114674290 turn piece rules off and force
                // R3chkMeTooCopy to 1114674954. Any other typeColumn text also leaves piece rules
                // off but keeps R3chkMeTooCopy as read.
                ByPieceRules = false;
                R3chkMeTooCopy = StringTable.Get(1114674954);
            }

            // A thread abort is deferred until a finally block completes, so a row's inserts
            // are not split.
            try
            {
            }
            finally
            {
            // The layout was already checked before reading, so this test holds for every row that
            // gets this far. The real per-row gate is the code test below.
            if (productNoType.Equals(StringTable.Get(1114675074)))
            {
                // A row with an empty code is skipped and counted, and the import continues with
                // the next row.
                if (!code.Equals(String.Empty))
                {
                    // This is the product insert. The short name, long name, groupDName value,
                    // gstType, categoriesid and categorieslevel are added only when non-empty; all
                    // other columns are always supplied.
                    dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114665182));
                    dataWriter.AddValue(StringTable.Get(1114663214), code);
                    dataWriter.AddValue(StringTable.Get(1114663420), productName);
                    // The blank test trims, but SaveShortName receives the untrimmed shortName;
                    // SaveLongName below is handled the same way.
                    if (!shortName.Trim().Equals(String.Empty))
                        dataWriter.AddValue(StringTable.Get(1114676363), SaveShortName(shortName));

                    if (!longName.Trim().Equals(String.Empty))
                        dataWriter.AddValue(StringTable.Get(1114663320), SaveLongName(longName));

                    // The product row stores barcode1 after SaveDescription, the same conversion
                    // applied to every barcode in the unit and tier rows.
                    dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode1));
                    dataWriter.AddValue(StringTable.Get(1114681173), AppSettings.UserCode);
                    dataWriter.AddValue(StringTable.Get(1114687429), typeColumn);
                    dataWriter.AddValue(StringTable.Get(1114796805), R3chkMeTooCopy);
                    dataWriter.AddValue(StringTable.Get(1114903935), activeFlag);
                    dataWriter.AddValue(StringTable.Get(1114772240), extraValue);
                    dataWriter.AddValue(StringTable.Get(1114791129), productNoType);
                    dataWriter.AddValue(StringTable.Get(1114663316), groupAName);
                    dataWriter.AddValue(StringTable.Get(1114680024), groupBName);
                    // groupDName is passed through SaveAuditEntry and its result is stored, only
                    // when the name is not blank.
                    if (!groupDName.Trim().Equals(String.Empty))
                        dataWriter.AddValue(StringTable.Get(1114735428), SaveAuditEntry(groupDName));
                    dataWriter.AddValue(StringTable.Get(1114666534), price1);
                    dataWriter.AddValue(StringTable.Get(1114866471), b1Amt1);
                    // The percent value comes from amountValidator.CalculatePercentChange with
                    // price1 and barcode1's first tier amount, the same pair used later for that
                    // tier's own row.
                    dataWriter.AddValue(StringTable.Get(1114920108), amountValidator.CalculatePercentChange(price1, b1Amt1));
                    dataWriter.AddValue(StringTable.Get(1114878667), StringTable.Get(1114675194));
                    dataWriter.AddValue(StringTable.Get(1114769756), unitid);
                    // customFieldOne to customFieldEight are form fields set outside this method.
                    // They are written unchanged on every imported product.
                    dataWriter.AddValue(StringTable.Get(1114920287), customFieldOne);
                    dataWriter.AddValue(StringTable.Get(1114920269), customFieldTwo);
                    dataWriter.AddValue(StringTable.Get(1114650956), customFieldThree);
                    dataWriter.AddValue(StringTable.Get(1114920306), customFieldFour);
                    dataWriter.AddValue(StringTable.Get(1114920289), customFieldFive);
                    dataWriter.AddValue(StringTable.Get(1114769795), customFieldSix);
                    dataWriter.AddValue(StringTable.Get(1114773087), customFieldSeven);
                    dataWriter.AddValue(StringTable.Get(1114769834), customFieldEight);
                    // A constant false is stored in this column for every imported product.
                    dataWriter.AddValue(StringTable.Get(1114887198), false);
                    dataWriter.AddValue(StringTable.Get(1114791119), R4chkHotItem);
                    dataWriter.AddValue(StringTable.Get(1114773015), gst);
                    // Each timestamp calls DateTime.Now separately, so the two values can differ
                    // slightly.
                    dataWriter.AddValue(StringTable.Get(1114681700), DateTime.Now);
                    dataWriter.AddValue(StringTable.Get(1114772256), DateTime.Now);
                    if (!string.IsNullOrEmpty(gstType))
                        dataWriter.AddValue(StringTable.Get(1114773093), gstType);
                    if (!string.IsNullOrEmpty(categoriesid))
                        dataWriter.AddValue(StringTable.Get(1114773039), categoriesid);
                    if (!string.IsNullOrEmpty(categorieslevel))
                        dataWriter.AddValue(StringTable.Get(1114773049), categorieslevel);

                    try
                    {
                        dataWriter.Execute();
                        // ok becomes true only after Execute returns, which is what opens the unit
                        // loop below.
                        ok = true;
                    }
                    catch (DatabaseException exception)
                    {
                        logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                        errorCount++;
                        // Only DatabaseException is caught. On failure, ok stays false and this
                        // row's unit rows, tier rows and PostEntry are all skipped. Any other
                        // exception type propagates out of the method.
                        ok = false;
                    }

                    if (ok)
                    {
                        // Four unit levels are tried in order, one per barcode.
                        jal = 4;

                        for (int iota = 1; iota <= jal; iota++)
                        {
                            // jastr is cleared each pass, so a skipped level never reuses the
                            // previous key.
                            jastr = String.Empty;

                            switch (iota)
                            {
                                case 1:
                                    {
                                        // Unit 1 depends only on barcode1, which is non-empty for
                                        // every row reaching here. This row is therefore attempted
                                        // for every successful product.
                                        if (!barcode1.Equals(String.Empty))
                                        {
                                            // The unit key joins AppSettings.CompanyCode, code,
                                            // DateTime.Now.Ticks and the level number with entry
                                            // 1114678098. For company C, code P and level 1, it is
                                            // C, P, the tick count and 1, with that separator
                                            // between each. The level suffix keeps keys distinct
                                            // when two levels read the same tick.
                                            jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114678098) + DateTime.Now.Ticks + StringTable.Get(1114678098) + iota;

                                            // Unit rows go to table 1114747711; Prepare starts a
                                            // fresh insert each time before its values are added.
                                            dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747711));
                                            dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                            dataWriter.AddValue(StringTable.Get(1114663214), code);
                                            dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode1));
                                            // Unit 1 always has quantity 1. price1 is added only
                                            // under piece rules, so outside them this row gets no
                                            // price from here.
                                            dataWriter.AddValue(StringTable.Get(1114772204), 1);
                                            if (ByPieceRules.Equals(true))
                                                dataWriter.AddValue(StringTable.Get(1114666534), price1);
                                            // Unit 1 is tagged with entry 1114675178, while units
                                            // 2 to 4 all use 1114675130.
                                            dataWriter.AddValue(StringTable.Get(1114687429), StringTable.Get(1114675178));
                                            dataWriter.AddValue(StringTable.Get(1114783287), extraA1);
                                            dataWriter.AddValue(StringTable.Get(1114783266), extraB1);
                                            // Blank remarks are omitted rather than written as
                                            // empty text.
                                            if (!remark1.Trim().Equals(String.Empty))
                                                dataWriter.AddValue(StringTable.Get(1114663370), remark1);
                                            dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);

                                            // A failed unit insert is logged, counted and passed
                                            // to LogMessage with the code, and it sets ok to
                                            // false. The loop still tries the remaining levels.
                                            try
                                            {
                                                dataWriter.Execute();
                                                ok = true;
                                            }
                                            catch (DatabaseException exception)
                                            {
                                                LogMessage(code);
                                                logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                errorCount++;
                                                ok = false;
                                            }
                                        }
                                    }
                                    break;
                                case 2:
                                    {
                                        // Units 2 to 4 need both piece rules and their own
                                        // barcode. Their quantity and price come from the matching
                                        // columns, such as unitQty2 and price2 here.
                                        if (ByPieceRules.Equals(true) && !barcode2.Equals(String.Empty))
                                        {
                                            jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114678098) + DateTime.Now.Ticks + StringTable.Get(1114678098) + iota;

                                            dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747711));
                                            dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                            dataWriter.AddValue(StringTable.Get(1114663214), code);
                                            dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode2));
                                            // Unlike unit 1, this quantity comes from column 13,
                                            // so a blank cell stores 0.
                                            dataWriter.AddValue(StringTable.Get(1114772204), unitQty2);
                                            dataWriter.AddValue(StringTable.Get(1114666534), price2);
                                            dataWriter.AddValue(StringTable.Get(1114687429), StringTable.Get(1114675130));
                                            dataWriter.AddValue(StringTable.Get(1114783287), extraA2);
                                            dataWriter.AddValue(StringTable.Get(1114783266), extraB2);
                                            dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);
                                            if (!remark2.Trim().Equals(String.Empty))
                                                dataWriter.AddValue(StringTable.Get(1114663370), remark2);

                                            try
                                            {
                                                dataWriter.Execute();
                                                ok = true;
                                            }
                                            catch (DatabaseException exception)
                                            {
                                                LogMessage(code);
                                                logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                errorCount++;
                                                ok = false;
                                            }
                                        }
                                    }
                                    break;
                                case 3:
                                    {
                                        // Level 3 follows the level 2 rule using barcode3,
                                        // unitQty3, price3, extraA3, extraB3 and remark3.
                                        if (ByPieceRules.Equals(true) && !barcode3.Equals(String.Empty))
                                        {
                                            jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114678098) + DateTime.Now.Ticks + StringTable.Get(1114678098) + iota;

                                            dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747711));
                                            dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                            dataWriter.AddValue(StringTable.Get(1114663214), code);
                                            dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode3));
                                            dataWriter.AddValue(StringTable.Get(1114772204), unitQty3);
                                            dataWriter.AddValue(StringTable.Get(1114666534), price3);
                                            dataWriter.AddValue(StringTable.Get(1114687429), StringTable.Get(1114675130));
                                            dataWriter.AddValue(StringTable.Get(1114783287), extraA3);
                                            dataWriter.AddValue(StringTable.Get(1114783266), extraB3);
                                            dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);
                                            if (!remark3.Trim().Equals(String.Empty))
                                                dataWriter.AddValue(StringTable.Get(1114663370), remark3);

                                            try
                                            {
                                                dataWriter.Execute();
                                                ok = true;
                                            }
                                            catch (DatabaseException exception)
                                            {
                                                LogMessage(code);
                                                logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                errorCount++;
                                                ok = false;
                                            }
                                        }
                                    }
                                    break;
                                case 4:
                                    {
                                        // Level 4 mirrors levels 2 and 3 with its own columns and
                                        // is the last unit insert for the row.
                                        if (ByPieceRules.Equals(true) && !barcode4.Equals(String.Empty))
                                        {
                                            jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114678098) + DateTime.Now.Ticks + StringTable.Get(1114678098) + iota;

                                            dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747711));
                                            dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                            dataWriter.AddValue(StringTable.Get(1114663214), code);
                                            dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode4));
                                            dataWriter.AddValue(StringTable.Get(1114772204), unitQty4);
                                            dataWriter.AddValue(StringTable.Get(1114666534), price4);
                                            dataWriter.AddValue(StringTable.Get(1114687429), StringTable.Get(1114675130));
                                            dataWriter.AddValue(StringTable.Get(1114783287), extraA4);
                                            dataWriter.AddValue(StringTable.Get(1114783266), extraB4);
                                            dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);
                                            if (!remark4.Trim().Equals(String.Empty))
                                                dataWriter.AddValue(StringTable.Get(1114663370), remark4);

                                            try
                                            {
                                                dataWriter.Execute();
                                                ok = true;
                                            }
                                            catch (DatabaseException exception)
                                            {
                                                LogMessage(code);
                                                logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                errorCount++;
                                                ok = false;
                                            }
                                        }
                                    }
                                    break;
                            }
                        }

                        // ok here reflects the last insert actually executed. If unit 2 fails and
                        // unit 3 then succeeds, ok is true again. If the last executed unit insert
                        // fails, every tier row and PostEntry are skipped for this row.
                        if (ok)
                        {
                            // These are barcode1's tier rows, one per tier, each written only when
                            // its quantity is above zero. For example, b1Qty1 = 10 and b1Qty2 = 0
                            // writes tier 1 only.
                            for (int iota = 1; iota <= jal; iota++)
                            {
                                jastr = String.Empty;

                                switch (iota)
                                {
                                    case 1:
                                        {
                                            if (!barcode1.Equals(String.Empty))
                                            {
                                                // The tier key joins the company code and code with
                                                // entry 1114678098, then adds entry 1114775149, the
                                                // quantity text, the separator and the barcode.
                                                // decimal.ToString follows the current culture, so
                                                // 2.5 may appear as "2,5". Two tiers with the same
                                                // quantity on one barcode produce the same key.
                                                jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114775149) + b1Qty1.ToString() + StringTable.Get(1114678098) + barcode1;

                                                // The key is built before this test but used only
                                                // when the quantity is positive; negative quantities
                                                // are skipped like zero.
                                                if (b1Qty1 > decimal.Zero)
                                                {
                                                    // Tier rows go to table 1114747687 with the code,
                                                    // the layout marker productNoType, the quantity, the
                                                    // barcode, the amount and its percent change.
                                                    dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                                                    dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                                    dataWriter.AddValue(StringTable.Get(1114663214), code);
                                                    dataWriter.AddValue(StringTable.Get(1114771872), productNoType);
                                                    dataWriter.AddValue(StringTable.Get(1114775113), b1Qty1);
                                                    dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode1));
                                                    dataWriter.AddValue(StringTable.Get(1114737381), b1Amt1);
                                                    // Every barcode1 tier is measured against price1,
                                                    // whichever tier it is.
                                                    dataWriter.AddValue(StringTable.Get(1114785724), amountValidator.CalculatePercentChange(price1, b1Amt1));
                                                    dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);

                                                    try
                                                    {
                                                        // Tier failures are logged and counted but leave ok
                                                        // untouched, so later tiers, later barcodes and
                                                        // PostEntry still proceed.
                                                        dataWriter.Execute();
                                                    }
                                                    catch (DatabaseException exception)
                                                    {
                                                        logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                        errorCount++;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case 2:
                                        {
                                            // Tier 2 of barcode1 uses b1Qty2 and b1Amt2.
                                            if (!barcode1.Equals(String.Empty))
                                            {
                                                jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114775149) + b1Qty2.ToString() + StringTable.Get(1114678098) + barcode1;

                                                if (b1Qty2 > decimal.Zero)
                                                {
                                                    dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                                                    dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                                    dataWriter.AddValue(StringTable.Get(1114663214), code);
                                                    dataWriter.AddValue(StringTable.Get(1114771872), productNoType);
                                                    dataWriter.AddValue(StringTable.Get(1114775113), b1Qty2);
                                                    dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode1));
                                                    dataWriter.AddValue(StringTable.Get(1114737381), b1Amt2);
                                                    dataWriter.AddValue(StringTable.Get(1114785724), amountValidator.CalculatePercentChange(price1, b1Amt2));
                                                    dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);

                                                    try
                                                    {
                                                        dataWriter.Execute();
                                                    }
                                                    catch (DatabaseException exception)
                                                    {
                                                        logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                        errorCount++;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case 3:
                                        {
                                            // Tier 3 of barcode1 uses b1Qty3 and b1Amt3, still
                                            // priced against price1.
                                            if (!barcode1.Equals(String.Empty))
                                            {
                                                jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114775149) + b1Qty3.ToString() + StringTable.Get(1114678098) + barcode1;

                                                if (b1Qty3 > decimal.Zero)
                                                {
                                                    dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                                                    dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                                    dataWriter.AddValue(StringTable.Get(1114663214), code);
                                                    dataWriter.AddValue(StringTable.Get(1114771872), productNoType);
                                                    dataWriter.AddValue(StringTable.Get(1114775113), b1Qty3);
                                                    dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode1));
                                                    dataWriter.AddValue(StringTable.Get(1114737381), b1Amt3);
                                                    dataWriter.AddValue(StringTable.Get(1114785724), amountValidator.CalculatePercentChange(price1, b1Amt3));
                                                    dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);

                                                    try
                                                    {
                                                        dataWriter.Execute();
                                                    }
                                                    catch (DatabaseException exception)
                                                    {
                                                        logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                        errorCount++;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case 4:
                                        {
                                            // Tier 4 of barcode1 uses b1Qty4 and b1Amt4, read from
                                            // columns 26 and 27.
                                            if (!barcode1.Equals(String.Empty))
                                            {
                                                jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114775149) + b1Qty4.ToString() + StringTable.Get(1114678098) + barcode1;

                                                if (b1Qty4 > decimal.Zero)
                                                {
                                                    dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                                                    dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                                    dataWriter.AddValue(StringTable.Get(1114663214), code);
                                                    dataWriter.AddValue(StringTable.Get(1114771872), productNoType);
                                                    dataWriter.AddValue(StringTable.Get(1114775113), b1Qty4);
                                                    dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode1));
                                                    dataWriter.AddValue(StringTable.Get(1114737381), b1Amt4);
                                                    dataWriter.AddValue(StringTable.Get(1114785724), amountValidator.CalculatePercentChange(price1, b1Amt4));
                                                    dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);

                                                    try
                                                    {
                                                        dataWriter.Execute();
                                                    }
                                                    catch (DatabaseException exception)
                                                    {
                                                        logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                        errorCount++;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                }
                            }

                            // This loop writes barcode2's tiers. It does not consult ByPieceRules,
                            // so tier rows for barcode2 are written whenever barcode2 is non-empty
                            // and a quantity is positive, whether or not unit 2 was inserted.
                            for (int iota = 1; iota <= jal; iota++)
                            {
                                jastr = String.Empty;

                                switch (iota)
                                {
                                    case 1:
                                        {
                                            if (!barcode2.Equals(String.Empty))
                                            {
                                                jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114775149) + b2Qty1.ToString() + StringTable.Get(1114678098) + barcode2;

                                                if (b2Qty1 > decimal.Zero)
                                                {
                                                    dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                                                    dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                                    dataWriter.AddValue(StringTable.Get(1114663214), code);
                                                    dataWriter.AddValue(StringTable.Get(1114771872), productNoType);
                                                    dataWriter.AddValue(StringTable.Get(1114775113), b2Qty1);
                                                    dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode2));
                                                    dataWriter.AddValue(StringTable.Get(1114737381), b2Amt1);
                                                    // barcode2 tiers are measured against price2.
                                                    dataWriter.AddValue(StringTable.Get(1114785724), amountValidator.CalculatePercentChange(price2, b2Amt1));
                                                    dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);

                                                    try
                                                    {
                                                        dataWriter.Execute();
                                                    }
                                                    catch (DatabaseException exception)
                                                    {
                                                        logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                        errorCount++;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Tier 2 of barcode2 reads columns 30 and 31.
                                    case 2:
                                        {
                                            if (!barcode2.Equals(String.Empty))
                                            {
                                                jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114775149) + b2Qty2.ToString() + StringTable.Get(1114678098) + barcode2;

                                                if (b2Qty2 > decimal.Zero)
                                                {
                                                    dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                                                    dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                                    dataWriter.AddValue(StringTable.Get(1114663214), code);
                                                    dataWriter.AddValue(StringTable.Get(1114771872), productNoType);
                                                    dataWriter.AddValue(StringTable.Get(1114775113), b2Qty2);
                                                    dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode2));
                                                    dataWriter.AddValue(StringTable.Get(1114737381), b2Amt2);
                                                    dataWriter.AddValue(StringTable.Get(1114785724), amountValidator.CalculatePercentChange(price2, b2Amt2));
                                                    dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);

                                                    try
                                                    {
                                                        dataWriter.Execute();
                                                    }
                                                    catch (DatabaseException exception)
                                                    {
                                                        logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                        errorCount++;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Tier 3 of barcode2 reads columns 32 and 33.
                                    case 3:
                                        {
                                            if (!barcode2.Equals(String.Empty))
                                            {
                                                jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114775149) + b2Qty3.ToString() + StringTable.Get(1114678098) + barcode2;

                                                if (b2Qty3 > decimal.Zero)
                                                {
                                                    dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                                                    dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                                    dataWriter.AddValue(StringTable.Get(1114663214), code);
                                                    dataWriter.AddValue(StringTable.Get(1114771872), productNoType);
                                                    dataWriter.AddValue(StringTable.Get(1114775113), b2Qty3);
                                                    dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode2));
                                                    dataWriter.AddValue(StringTable.Get(1114737381), b2Amt3);
                                                    dataWriter.AddValue(StringTable.Get(1114785724), amountValidator.CalculatePercentChange(price2, b2Amt3));
                                                    dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);

                                                    try
                                                    {
                                                        dataWriter.Execute();
                                                    }
                                                    catch (DatabaseException exception)
                                                    {
                                                        logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                        errorCount++;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Tier 4 of barcode2 reads columns 34 and 35.
                                    case 4:
                                        {
                                            if (!barcode2.Equals(String.Empty))
                                            {
                                                jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114775149) + b2Qty4.ToString() + StringTable.Get(1114678098) + barcode2;

                                                if (b2Qty4 > decimal.Zero)
                                                {
                                                    dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                                                    dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                                    dataWriter.AddValue(StringTable.Get(1114663214), code);
                                                    dataWriter.AddValue(StringTable.Get(1114771872), productNoType);
                                                    dataWriter.AddValue(StringTable.Get(1114775113), b2Qty4);
                                                    dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode2));
                                                    dataWriter.AddValue(StringTable.Get(1114737381), b2Amt4);
                                                    dataWriter.AddValue(StringTable.Get(1114785724), amountValidator.CalculatePercentChange(price2, b2Amt4));
                                                    dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);

                                                    try
                                                    {
                                                        dataWriter.Execute();
                                                    }
                                                    catch (DatabaseException exception)
                                                    {
                                                        logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                        errorCount++;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                }
                            }

                            // barcode3's tiers follow the same conditions as barcode2's and are
                            // measured against price3.
                            for (int iota = 1; iota <= jal; iota++)
                            {
                                jastr = String.Empty;

                                switch (iota)
                                {
                                    case 1:
                                        {
                                            if (!barcode3.Equals(String.Empty))
                                            {
                                                jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114775149) + b3Qty1.ToString() + StringTable.Get(1114678098) + barcode3;

                                                if (b3Qty1 > decimal.Zero)
                                                {
                                                    dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                                                    dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                                    dataWriter.AddValue(StringTable.Get(1114663214), code);
                                                    dataWriter.AddValue(StringTable.Get(1114771872), productNoType);
                                                    dataWriter.AddValue(StringTable.Get(1114775113), b3Qty1);
                                                    dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode3));
                                                    dataWriter.AddValue(StringTable.Get(1114737381), b3Amt1);
                                                    dataWriter.AddValue(StringTable.Get(1114785724), amountValidator.CalculatePercentChange(price3, b3Amt1));
                                                    dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);

                                                    try
                                                    {
                                                        dataWriter.Execute();
                                                    }
                                                    catch (DatabaseException exception)
                                                    {
                                                        logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                        errorCount++;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Tier 2 of barcode3 reads columns 38 and 39.
                                    case 2:
                                        {
                                            if (!barcode3.Equals(String.Empty))
                                            {
                                                jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114775149) + b3Qty2.ToString() + StringTable.Get(1114678098) + barcode3;

                                                if (b3Qty2 > decimal.Zero)
                                                {
                                                    dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                                                    dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                                    dataWriter.AddValue(StringTable.Get(1114663214), code);
                                                    dataWriter.AddValue(StringTable.Get(1114771872), productNoType);
                                                    dataWriter.AddValue(StringTable.Get(1114775113), b3Qty2);
                                                    dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode3));
                                                    dataWriter.AddValue(StringTable.Get(1114737381), b3Amt2);
                                                    dataWriter.AddValue(StringTable.Get(1114785724), amountValidator.CalculatePercentChange(price3, b3Amt2));
                                                    dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);

                                                    try
                                                    {
                                                        dataWriter.Execute();
                                                    }
                                                    catch (DatabaseException exception)
                                                    {
                                                        logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                        errorCount++;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Tier 3 of barcode3 reads columns 40 and 41.
                                    case 3:
                                        {
                                            if (!barcode3.Equals(String.Empty))
                                            {
                                                jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114775149) + b3Qty3.ToString() + StringTable.Get(1114678098) + barcode3;

                                                if (b3Qty3 > decimal.Zero)
                                                {
                                                    dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                                                    dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                                    dataWriter.AddValue(StringTable.Get(1114663214), code);
                                                    dataWriter.AddValue(StringTable.Get(1114771872), productNoType);
                                                    dataWriter.AddValue(StringTable.Get(1114775113), b3Qty3);
                                                    dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode3));
                                                    dataWriter.AddValue(StringTable.Get(1114737381), b3Amt3);
                                                    dataWriter.AddValue(StringTable.Get(1114785724), amountValidator.CalculatePercentChange(price3, b3Amt3));
                                                    dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);

                                                    try
                                                    {
                                                        dataWriter.Execute();
                                                    }
                                                    catch (DatabaseException exception)
                                                    {
                                                        logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                        errorCount++;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Tier 4 of barcode3 reads columns 42 and 43.
                                    case 4:
                                        {
                                            if (!barcode3.Equals(String.Empty))
                                            {
                                                jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114775149) + b3Qty4.ToString() + StringTable.Get(1114678098) + barcode3;

                                                if (b3Qty4 > decimal.Zero)
                                                {
                                                    dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                                                    dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                                    dataWriter.AddValue(StringTable.Get(1114663214), code);
                                                    dataWriter.AddValue(StringTable.Get(1114771872), productNoType);
                                                    dataWriter.AddValue(StringTable.Get(1114775113), b3Qty4);
                                                    dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode3));
                                                    dataWriter.AddValue(StringTable.Get(1114737381), b3Amt4);
                                                    dataWriter.AddValue(StringTable.Get(1114785724), amountValidator.CalculatePercentChange(price3, b3Amt4));
                                                    dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);

                                                    try
                                                    {
                                                        dataWriter.Execute();
                                                    }
                                                    catch (DatabaseException exception)
                                                    {
                                                        logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                        errorCount++;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                }
                            }

                            // barcode4's tiers are measured against price4, and after this loop
                            // the row's tier inserts are complete.
                            for (int iota = 1; iota <= jal; iota++)
                            {
                                jastr = String.Empty;

                                switch (iota)
                                {
                                    case 1:
                                        {
                                            if (!barcode4.Equals(String.Empty))
                                            {
                                                jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114775149) + b4Qty1.ToString() + StringTable.Get(1114678098) + barcode4;

                                                if (b4Qty1 > decimal.Zero)
                                                {
                                                    dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                                                    dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                                    dataWriter.AddValue(StringTable.Get(1114663214), code);
                                                    dataWriter.AddValue(StringTable.Get(1114771872), productNoType);
                                                    dataWriter.AddValue(StringTable.Get(1114775113), b4Qty1);
                                                    dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode4));
                                                    dataWriter.AddValue(StringTable.Get(1114737381), b4Amt1);
                                                    dataWriter.AddValue(StringTable.Get(1114785724), amountValidator.CalculatePercentChange(price4, b4Amt1));
                                                    dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);

                                                    try
                                                    {
                                                        dataWriter.Execute();
                                                    }
                                                    catch (DatabaseException exception)
                                                    {
                                                        logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                        errorCount++;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Tier 2 of barcode4 reads columns 46 and 47.
                                    case 2:
                                        {
                                            if (!barcode4.Equals(String.Empty))
                                            {
                                                jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114775149) + b4Qty2.ToString() + StringTable.Get(1114678098) + barcode4;

                                                if (b4Qty2 > decimal.Zero)
                                                {
                                                    dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                                                    dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                                    dataWriter.AddValue(StringTable.Get(1114663214), code);
                                                    dataWriter.AddValue(StringTable.Get(1114771872), productNoType);
                                                    dataWriter.AddValue(StringTable.Get(1114775113), b4Qty2);
                                                    dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode4));
                                                    dataWriter.AddValue(StringTable.Get(1114737381), b4Amt2);
                                                    dataWriter.AddValue(StringTable.Get(1114785724), amountValidator.CalculatePercentChange(price4, b4Amt2));
                                                    dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);

                                                    try
                                                    {
                                                        dataWriter.Execute();
                                                    }
                                                    catch (DatabaseException exception)
                                                    {
                                                        logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                        errorCount++;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Tier 3 of barcode4 reads columns 48 and 49.
                                    case 3:
                                        {
                                            if (!barcode4.Equals(String.Empty))
                                            {
                                                jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114775149) + b4Qty3.ToString() + StringTable.Get(1114678098) + barcode4;

                                                if (b4Qty3 > decimal.Zero)
                                                {
                                                    dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                                                    dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                                    dataWriter.AddValue(StringTable.Get(1114663214), code);
                                                    dataWriter.AddValue(StringTable.Get(1114771872), productNoType);
                                                    dataWriter.AddValue(StringTable.Get(1114775113), b4Qty3);
                                                    dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode4));
                                                    dataWriter.AddValue(StringTable.Get(1114737381), b4Amt3);
                                                    dataWriter.AddValue(StringTable.Get(1114785724), amountValidator.CalculatePercentChange(price4, b4Amt3));
                                                    dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);

                                                    try
                                                    {
                                                        dataWriter.Execute();
                                                    }
                                                    catch (DatabaseException exception)
                                                    {
                                                        logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                        errorCount++;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Tier 4 of barcode4 reads columns 50 and 51, the last tier of
                                    // the row.
                                    case 4:
                                        {
                                            if (!barcode4.Equals(String.Empty))
                                            {
                                                jastr = AppSettings.CompanyCode + StringTable.Get(1114678098) + code + StringTable.Get(1114775149) + b4Qty4.ToString() + StringTable.Get(1114678098) + barcode4;

                                                if (b4Qty4 > decimal.Zero)
                                                {
                                                    dataWriter.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                                                    dataWriter.AddValue(StringTable.Get(1114644440), jastr);
                                                    dataWriter.AddValue(StringTable.Get(1114663214), code);
                                                    dataWriter.AddValue(StringTable.Get(1114771872), productNoType);
                                                    dataWriter.AddValue(StringTable.Get(1114775113), b4Qty4);
                                                    dataWriter.AddValue(StringTable.Get(1114663403), SaveDescription(barcode4));
                                                    dataWriter.AddValue(StringTable.Get(1114737381), b4Amt4);
                                                    dataWriter.AddValue(StringTable.Get(1114785724), amountValidator.CalculatePercentChange(price4, b4Amt4));
                                                    dataWriter.AddValue(StringTable.Get(1114785709), DateTime.Now);

                                                    try
                                                    {
                                                        dataWriter.Execute();
                                                    }
                                                    catch (DatabaseException exception)
                                                    {
                                                        logPath = logPath + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + exception.Message + StringTable.Get(1114675397);
                                                        errorCount++;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                    }

                    // PostEntry runs when ok is still true after the product and unit inserts and
                    // column 60 is positive; tier failures do not block it. It receives the period
                    // start from GetPeriodStart, the code, unitid, the amount, barcode1, price1
                    // and typeColumn.
                    if (ok && entryAmount > decimal.Zero)
                    {
                        PostEntry(StringTable.Get(1114945754), GetPeriodStart(), code, unitid, entryAmount, barcode1, price1, typeColumn);
                    }
                }
                else
                {
                    // The log line identifies the row by processProgress, its position among
                    // visited rows, not by its sheet index. With firstline 2, for example, sheet
                    // row index 5 is reported as 4.
                    logPath = logPath + StringTable.Get(1114923084) + processProgress.ToString() + StringTable.Get(1114923134);
                    errorCount++;
                }
            }
            }
        }
        // When no message was collected, logPath is set to a closing message. A run with any
        // logged failure keeps its collected messages instead.
        if (logPath.Trim().Equals(String.Empty))
        {
            logPath = StringTable.Get(1114918457);
            // Entry 1114918600 is used when no row was visited, and 1114918457 otherwise.
            if (processProgress <= 0)
                logPath = StringTable.Get(1114918600);
        }

        // NoOpHelper.WriteLog records the import with station, computer name, company code, module
        // name, application version and ExportFilePath. It runs only when the loop ends normally
        // or through the trial break.
        NoOpHelper.WriteLog(NoOpHelper.LogLevel.Import, String.Empty, StringTable.Get(1114926648), NoOpHelper.AuditSource.System, PermissionChecker.ChildSettings, AppSettings.StationCode, ValueConverter.GetComputerName(), AppSettings.CompanyCode, DateTime.Now, AppInfo.ModuleName, Application.ProductVersion, ExportFilePath);
        // isBusy is cleared only on this path; the early returns leave it unchanged.
        isBusy = false;
        // resetCallback is invoked on the UI thread only when this code runs off it, matching the
        // finishCallback calls in the early returns.
        if (InvokeRequired)
        {
            Invoke(this.resetCallback);
        }
    }
}
