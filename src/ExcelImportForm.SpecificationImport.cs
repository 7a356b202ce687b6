/*
 * Imports product rows from one worksheet of a spreadsheet, read through NPOI, into the database
 * inside ImportRows2. Each row's fixed column layout is read into locals, and the status, posting
 * type, tax and code fields are normalized. The row then gets a product record, up to four
 * specification records, matching pricing records and, when column 32 holds a positive amount, a
 * posting entry through PostEntry. Every write goes through the shared dataWriter as a Begin,
 * SetValue and Execute sequence. Messages build up in logPath and progress goes to SetProgress,
 * and when called off the UI thread the method ends by invoking finishCallback after an early
 * return or resetCallback after the loop.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NPOI.SS.UserModel;

public sealed partial class ExcelImportForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Runs the whole import in one pass over the sheet named in sheetComboBox, with three ways to
    /// end. A header or row-reading failure appends to logPath and returns early. The limit check
    /// breaks out of the loop. Otherwise every row is processed and the method writes the audit
    /// record and clears isBusy. Rows written before an early return stay in the database, because
    /// nothing here rolls them back.
    /// </summary>
    private void ImportRows2()
    {
        ICell item;
        int i;
        ISheet sheet;
        string shortCode = "";
        // Counts failed inserts and blank-item-code rows across the whole import. Each
        // DatabaseException in any of the three write stages adds 1.
        double errorCount = 0.0;
        // Records whether the most recent product or specification write for the current row
        // succeeded. It gates the specification writes, the pricing writes and the posting entry.
        bool saved;
        string specId;
        string serialId;
        // Starts from rowCountHint but is recomputed on every iteration before it is used.
        double percent = this.rowCountHint;
        // Counts loop iterations, not sheet rows. With the first-row box unchecked, the first
        // iteration reads sheet row 2 while rowCount becomes 1.
        double rowCount = 0.0;
        sheet = this.exporter.GetSheet(this.sheetComboBox.Text.Trim());
        // LastRowNum is zero-based. A sheet whose last row index is 9 gives totalRows 10, so the
        // loop's highest row index is 9.
        double totalRows = (double)(sheet.LastRowNum + 1);
        string header = StringTable.ains(1114674986);
        // The import type comes from cell B1 (row 0, column 1) and replaces the default just
        // assigned. It is compared with a fixed table string on every row and is also written into
        // the product and pricing records. This read sits outside any try, so a missing or
        // non-text B1 throws out of the method before the loop starts.
        header = sheet.GetRow(0).GetCell(1).StringCellValue;
        // The loop starts at row 2 when includeFirstRowCheckEdit is unchecked and at row 1 when it is checked. It
        // stops before totalRows, and a double compared with an int behaves the same as the row
        // count.
        for (i = ((!this.includeFirstRowCheckEdit.Checked) ? 2 : 1); i < totalRows; i++)
        {
            rowCount += 1.0;
            // Checked before each row. In Limited mode, once amountValidator.GetDefaultRate()
            // exceeds AppState.aihe, the user is warned and the loop is left with break. The
            // end-of-import summary and audit record still run for the rows already processed.
            if (AppState.CurrentMode == AppState.LicenseLevel.Limited && this.amountValidator.GetDefaultRate() > AppState.aihe)
            {
                MessageBox.Show(StringTable.ains(1114883624), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                break;
            }
            try
            {
                // Example: on the 3rd iteration with totalRows 10, percent is 3 / 10 * 100 = 30.
                // Because rowCount counts iterations, the last iteration reports below 100 for
                // totalRows 10: 80 when the loop starts at row 2 and 90 when it starts at row 1.
                percent = rowCount / totalRows * 100.0;
            }
            catch (Exception)
            {
                percent = 1.0;
            }
            // Convert.ToInt32 rounds to the nearest integer and sends halves to the even
            // neighbour, so 12.5 becomes 12 and 13.5 becomes 14.
            this.SetProgress(System.Convert.ToInt32(percent));
            // Every per-row value is reset here, so a missing cell leaves the default instead of
            // the previous row's value.
            string itemCode = "";
            string specCode1 = "";
            string specCode2 = "";
            string specCode3 = "";
            string specCode4 = "";
            string secondaryText = "";
            string shortName = "";
            string spec1 = "";
            string spec2 = "";
            string spec3 = "";
            string spec4 = "";
            string longName = "";
            decimal unitCount2 = 0m;
            decimal unitCount3 = 0m;
            decimal unitCount4 = 0m;
            decimal cost1 = 0m;
            decimal cost2 = 0m;
            decimal cost3 = 0m;
            decimal cost4 = 0m;
            decimal price1 = 0m;
            decimal price2 = 0m;
            decimal price3 = 0m;
            decimal price4 = 0m;
            decimal postAmount = 0m;
            decimal extraAmount = 0m;
            // optionFlag and the two status values start at table defaults, not empty strings. A
            // missing cell therefore still matches the values that the later checks accept.
            string optionFlag = StringTable.ains(1114680445);
            string statusA = StringTable.ains(1114674954);
            string column36Text = "";
            string auditText = "";
            string column41Text = "";
            string fileCode = "";
            string statusB = StringTable.ains(1114674954);
            decimal extraA1 = 0m;
            decimal extraA2 = 0m;
            decimal extraA3 = 0m;
            decimal extraA4 = 0m;
            decimal extraB1 = 0m;
            decimal extraB2 = 0m;
            decimal extraB3 = 0m;
            decimal extraB4 = 0m;
            saved = false;
            string postingType = "";
            decimal taxCode = 0m;
            string taxType = "";
            string statusC = "";
            // shortCode is declared outside the loop, so it is cleared here to keep a previous
            // row's value out of this one.
            shortCode = "";
            bool optionEnabled;
            try
            {
                // The header check is repeated per row even though header is fixed for the whole
                // import. A mismatch ends the import on the first row.
                if (header.Equals(StringTable.ains(1114674986)))
                {
                    // Cells are read by fixed column index. Column 0 is the item code, 1 the
                    // secondary text, 2–3 the short and long names, 4–7 the four specification
                    // names and 8–11 their codes. Columns 13–15 are unit counts for specifications
                    // 2–4, 16–19 costs, 20–23 prices, 24–31 two groups of four extra amounts,
                    // 32–33 the posting and extra amounts and 34 the option flag. GetRow returns
                    // null for a row the sheet does not contain, and the resulting
                    // NullReferenceException lands in the catch below, which ends the import.
                    item = sheet.GetRow(i).GetCell(0);
                    item = sheet.GetRow(i).GetCell(0);
                    if (item != null)
                    {
                        // NPOI returns an empty string or 0 for a blank cell, but it throws when
                        // the typed accessor does not match the cell type. A number in a text
                        // column, or text in a numeric column, therefore ends the import through
                        // the catch below.
                        itemCode = item.StringCellValue;
                    }
                    item = sheet.GetRow(i).GetCell(1);
                    if (item != null)
                    {
                        secondaryText = item.StringCellValue;
                    }
                    item = sheet.GetRow(i).GetCell(2);
                    if (item != null)
                    {
                        shortName = item.StringCellValue;
                    }
                    item = sheet.GetRow(i).GetCell(3);
                    if (item != null)
                    {
                        longName = item.StringCellValue;
                    }
                    item = sheet.GetRow(i).GetCell(4);
                    if (item != null)
                    {
                        spec1 = item.StringCellValue;
                    }
                    item = sheet.GetRow(i).GetCell(5);
                    if (item != null)
                    {
                        spec2 = item.StringCellValue;
                    }
                    item = sheet.GetRow(i).GetCell(6);
                    if (item != null)
                    {
                        spec3 = item.StringCellValue;
                    }
                    item = sheet.GetRow(i).GetCell(7);
                    if (item != null)
                    {
                        spec4 = item.StringCellValue;
                    }
                    item = sheet.GetRow(i).GetCell(8);
                    if (item != null)
                    {
                        specCode1 = item.StringCellValue;
                    }
                    item = sheet.GetRow(i).GetCell(9);
                    if (item != null)
                    {
                        specCode2 = item.StringCellValue;
                    }
                    item = sheet.GetRow(i).GetCell(10);
                    if (item != null)
                    {
                        specCode3 = item.StringCellValue;
                    }
                    item = sheet.GetRow(i).GetCell(11);
                    if (item != null)
                    {
                        specCode4 = item.StringCellValue;
                    }
                    item = sheet.GetRow(i).GetCell(12);
                    if (item != null)
                    {
                        System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(13);
                    if (item != null)
                    {
                        // Convert.ToDecimal on a double keeps at most 15 significant digits, so
                        // spreadsheet numbers are rounded to that precision.
                        unitCount2 = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(14);
                    if (item != null)
                    {
                        unitCount3 = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(15);
                    if (item != null)
                    {
                        unitCount4 = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(16);
                    if (item != null)
                    {
                        cost1 = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(17);
                    if (item != null)
                    {
                        cost2 = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(18);
                    if (item != null)
                    {
                        cost3 = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(19);
                    if (item != null)
                    {
                        cost4 = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(20);
                    if (item != null)
                    {
                        price1 = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(21);
                    if (item != null)
                    {
                        price2 = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(22);
                    if (item != null)
                    {
                        price3 = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(23);
                    if (item != null)
                    {
                        price4 = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(24);
                    if (item != null)
                    {
                        extraA1 = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(25);
                    if (item != null)
                    {
                        extraA2 = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(26);
                    if (item != null)
                    {
                        extraA3 = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(27);
                    if (item != null)
                    {
                        extraA4 = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(28);
                    if (item != null)
                    {
                        extraB1 = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(29);
                    if (item != null)
                    {
                        extraB2 = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(30);
                    if (item != null)
                    {
                        extraB3 = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(31);
                    if (item != null)
                    {
                        extraB4 = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(32);
                    if (item != null)
                    {
                        postAmount = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(33);
                    if (item != null)
                    {
                        extraAmount = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(34);
                    if (item != null)
                    {
                        // Column 34 is the only cell whose type is checked. A numeric cell becomes
                        // text through Convert.ToString under the current culture, so 1 becomes
                        // "1". Any other type, such as a blank, boolean or formula cell, falls
                        // back to the table default.
                        if (item.CellType == CellType.Numeric)
                        {
                            optionFlag = System.Convert.ToString(item.NumericCellValue);
                        }
                        else if (item.CellType == CellType.String)
                        {
                            optionFlag = item.StringCellValue;
                        }
                        else
                        {
                            optionFlag = StringTable.ains(1114680445);
                        }
                    }
                    item = sheet.GetRow(i).GetCell(35);
                    if (item != null)
                    {
                        statusA = item.StringCellValue;
                    }
                    item = sheet.GetRow(i).GetCell(36);
                    if (item != null)
                    {
                        column36Text = item.StringCellValue;
                    }
                    item = sheet.GetRow(i).GetCell(37);
                    if (item != null)
                    {
                        fileCode = item.StringCellValue;
                    }
                    item = sheet.GetRow(i).GetCell(38);
                    if (item != null)
                    {
                        auditText = item.StringCellValue;
                    }
                    item = sheet.GetRow(i).GetCell(39);
                    if (item != null)
                    {
                        statusB = item.StringCellValue;
                    }
                    item = sheet.GetRow(i).GetCell(40);
                    if (item != null)
                    {
                        postingType = item.StringCellValue;
                    }
                    item = sheet.GetRow(i).GetCell(41);
                    if (item != null)
                    {
                        column41Text = item.StringCellValue;
                    }
                    item = sheet.GetRow(i).GetCell(42);
                    if (item != null)
                    {
                        // Convert.ToString on a string returns the same string, so taxType,
                        // statusC and shortCode hold plain cell text here.
                        taxType = System.Convert.ToString(item.StringCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(43);
                    if (item != null)
                    {
                        taxCode = System.Convert.ToDecimal(item.NumericCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(44);
                    if (item != null)
                    {
                        statusC = System.Convert.ToString(item.StringCellValue);
                    }
                    item = sheet.GetRow(i).GetCell(45);
                    if (item != null)
                    {
                        shortCode = System.Convert.ToString(item.StringCellValue);
                    }
                    // Specification 1 is required. A blank value after trimming logs the item code
                    // and returns from the whole method, not just from this row, so later rows are
                    // not imported. finishCallback runs only when the call comes from another
                    // thread.
                    spec1 = spec1.Trim();
                    if (string.IsNullOrEmpty(spec1))
                    {
                        this.logPath = this.logPath + StringTable.ains(1114916787) + itemCode + StringTable.ains(1114923243);
                        if (base.InvokeRequired)
                        {
                            base.Invoke(this.finishCallback);
                        }
                        return;
                    }
                    // Both status columns are trimmed and forced into one of two table values.
                    // Anything else, including a blank, becomes the first value.
                    statusB = statusB.Trim();
                    if (!statusB.Equals(StringTable.ains(1114674954)) && !statusB.Equals(StringTable.ains(1114675194)))
                    {
                        statusB = StringTable.ains(1114674954);
                    }
                    statusA = statusA.Trim();
                    if (!statusA.Equals(StringTable.ains(1114674954)) && !statusA.Equals(StringTable.ains(1114675194)))
                    {
                        statusA = StringTable.ains(1114674954);
                    }
                    postingType = postingType.Trim();
                    // The posting type depends on the global DocumentPostingMode. In mode 0, two
                    // recognized cell texts map to two table codes and every other text, blank
                    // included, maps to the first code. In Alternate mode the cell is ignored and
                    // a fixed code is used. In any other mode the trimmed cell text is stored as
                    // it is.
                    if (AppSettings.DocumentPostingMode == 0)
                    {
                        if (postingType.Equals(StringTable.ains(1114755820)))
                        {
                            postingType = StringTable.ains(1114680445);
                        }
                        else if (postingType.Equals(StringTable.ains(1114922751)))
                        {
                            postingType = StringTable.ains(1114674242);
                        }
                        else
                        {
                            postingType = StringTable.ains(1114680445);
                        }
                    }
                    else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Alternate)
                    {
                        postingType = StringTable.ains(1114674298);
                    }
                }
                else
                {
                    // Reached when cell B1 does not hold the expected import type. The message is
                    // appended and the method returns before any row is written.
                    this.logPath += StringTable.ains(1114923190);
                    if (base.InvokeRequired)
                    {
                        base.Invoke(this.finishCallback);
                    }
                    return;
                }
                // A blank file code falls back to the OfficeCode setting. A file code that has text goes
                // through SaveFileCode, and its return value is stored in place of the cell text.
                if (fileCode.Trim().Equals(string.Empty))
                {
                    fileCode = AppSettings.OfficeCode;
                }
                else
                {
                    fileCode = this.SaveFileCode(fileCode);
                }
                // Tax mapping: one text gives 0, another gives 11, and either of two further texts
                // gives 12. Any other text clears taxType so it is not written, and taxCode keeps
                // whatever column 43 held, which is 0 when that cell was blank or missing.
                taxType = taxType.Trim();
                if (taxType.Equals(StringTable.ains(1114669486)))
                {
                    taxCode = 0m;
                }
                else if (taxType.Equals(StringTable.ains(1114922730)))
                {
                    taxCode = 11m;
                }
                else if (taxType.Equals(StringTable.ains(1114752352)) || taxType.Equals(StringTable.ains(1114922723)))
                {
                    taxCode = 12m;
                }
                else
                {
                    taxType = string.Empty;
                }
                // statusC is kept only when it equals one of two table values. Otherwise it is
                // emptied, and its parameter is then left unset on the product write.
                if (statusC != StringTable.ains(1114674789) && statusC != StringTable.ains(1114674782))
                {
                    statusC = string.Empty;
                }
                // Example: a 12-character short code keeps characters 0–9 and drops the last two.
                if (shortCode.Length > 10)
                {
                    shortCode = shortCode.Substring(0, 10);
                }
            }
            catch (Exception ex2)
            {
                // Any exception while reading or normalizing the row, including one from
                // SaveFileCode, ends the whole import. The log entry has the item code read so
                // far, which is empty if column 0 was not reached, and the exception message.
                this.logPath = this.logPath + StringTable.ains(1114916787) + itemCode + StringTable.ains(1114916093) + ex2.Message + StringTable.ains(1114675397);
                if (base.InvokeRequired)
                {
                    base.Invoke(this.finishCallback);
                }
                return;
            }
            // optionEnabled is true only when optionFlag equals its default code. Three other
            // codes disable it and force statusA back to the default, overriding the normalized
            // cell value. Any other code also disables it but leaves statusA as read.
            optionEnabled = false;
            if (optionFlag == StringTable.ains(1114680445))
            {
                optionEnabled = true;
            }
            else if (optionFlag == StringTable.ains(1114674242) || optionFlag == StringTable.ains(1114674298) || optionFlag == StringTable.ains(1114674290))
            {
                optionEnabled = false;
                statusA = StringTable.ains(1114674954);
            }
            // A thread abort is deferred until a finally block completes, so a row's inserts
            // are not split.
            try
            {
            }
            finally
            {
            if (header.Equals(StringTable.ains(1114674986)))
            {
                // A row with a blank item code writes nothing. It is logged with its iteration
                // number and counted in errorCount, and the import continues with the next row.
                if (!itemCode.Equals(string.Empty))
                {
                    // Each statement on the shared dataWriter is Begin with a command text, then
                    // SetValue for each named parameter, then Execute. The specification and
                    // pricing loops reuse the same writer and repeat this sequence for every
                    // record.
                    this.dataWriter.Begin(QueryRunner.CommandKind.Text, StringTable.ains(1114665182));
                    this.dataWriter.SetValue(StringTable.ains(1114663214), itemCode);
                    this.dataWriter.SetValue(StringTable.ains(1114663420), secondaryText);
                    // Names, descriptions and audit text pass through the Save* helpers, and their
                    // return values are what gets stored. The optional ones are set only when
                    // non-blank, so their parameters stay unset for blank cells.
                    if (!shortName.Trim().Equals(string.Empty))
                    {
                        this.dataWriter.SetValue(StringTable.ains(1114676363), this.SaveShortName(shortName));
                    }
                    if (!longName.Trim().Equals(string.Empty))
                    {
                        this.dataWriter.SetValue(StringTable.ains(1114663320), this.SaveLongName(longName));
                    }
                    // spec1 is non-empty here, because a blank spec1 returned earlier.
                    this.dataWriter.SetValue(StringTable.ains(1114663403), this.SaveDescription(spec1));
                    this.dataWriter.SetValue(StringTable.ains(1114681173), AppSettings.LocalCurrency);
                    this.dataWriter.SetValue(StringTable.ains(1114687429), optionFlag);
                    this.dataWriter.SetValue(StringTable.ains(1114796805), statusA);
                    this.dataWriter.SetValue(StringTable.ains(1114903935), statusB);
                    this.dataWriter.SetValue(StringTable.ains(1114772240), extraAmount);
                    // The B1 import type is stored with every product, so all rows of one import
                    // share the same value.
                    this.dataWriter.SetValue(StringTable.ains(1114791129), header);
                    this.dataWriter.SetValue(StringTable.ains(1114663316), column36Text);
                    this.dataWriter.SetValue(StringTable.ains(1114680024), column41Text);
                    if (!auditText.Trim().Equals(string.Empty))
                    {
                        this.dataWriter.SetValue(StringTable.ains(1114735428), this.SaveAuditEntry(auditText));
                    }
                    this.dataWriter.SetValue(StringTable.ains(1114666534), cost1);
                    this.dataWriter.SetValue(StringTable.ains(1114866471), price1);
                    // The stored change value comes from amountValidator, using the cost and price
                    // of specification 1. Each pricing record below uses the same call with its
                    // own specification's cost and price.
                    this.dataWriter.SetValue(StringTable.ains(1114920108), this.amountValidator.CalculatePercentChange(cost1, price1));
                    this.dataWriter.SetValue(StringTable.ains(1114878667), StringTable.ains(1114675194));
                    this.dataWriter.SetValue(StringTable.ains(1114769756), fileCode);
                    // The eight custom field values come from form fields, not from the sheet, so
                    // every product in one import receives the same values.
                    this.dataWriter.SetValue(StringTable.ains(1114920287), this.customFieldOne);
                    this.dataWriter.SetValue(StringTable.ains(1114920269), this.customFieldTwo);
                    this.dataWriter.SetValue(StringTable.ains(1114650956), this.customFieldThree);
                    this.dataWriter.SetValue(StringTable.ains(1114920306), this.customFieldFour);
                    this.dataWriter.SetValue(StringTable.ains(1114920289), this.customFieldFive);
                    this.dataWriter.SetValue(StringTable.ains(1114769795), this.customFieldSix);
                    this.dataWriter.SetValue(StringTable.ains(1114773087), this.customFieldSeven);
                    this.dataWriter.SetValue(StringTable.ains(1114769834), this.customFieldEight);
                    this.dataWriter.SetValue(StringTable.ains(1114887198), false);
                    this.dataWriter.SetValue(StringTable.ains(1114791119), postingType);
                    this.dataWriter.SetValue(StringTable.ains(1114773015), taxCode);
                    // DateTime.Now is read separately for each timestamp, so the two values can
                    // differ by a few ticks.
                    this.dataWriter.SetValue(StringTable.ains(1114681700), System.DateTime.Now);
                    this.dataWriter.SetValue(StringTable.ains(1114772256), System.DateTime.Now);
                    if (!string.IsNullOrEmpty(taxType))
                    {
                        this.dataWriter.SetValue(StringTable.ains(1114773093), taxType);
                    }
                    if (!string.IsNullOrEmpty(statusC))
                    {
                        this.dataWriter.SetValue(StringTable.ains(1114773039), statusC);
                    }
                    if (!string.IsNullOrEmpty(shortCode))
                    {
                        this.dataWriter.SetValue(StringTable.ains(1114773049), shortCode);
                    }
                    try
                    {
                        // Only DatabaseException is caught. Any other exception from Execute is
                        // not handled inside the finally block and escapes the method, which skips
                        // the summary, the audit record and resetCallback.
                        this.dataWriter.Execute();
                        saved = true;
                    }
                    catch (DatabaseException ex3)
                    {
                        // A failed product insert logs the item code and message and leaves saved
                        // false. That skips this row's specifications, pricing records and posting
                        // entry, and the loop moves on to the next row.
                        this.logPath = this.logPath + StringTable.ains(1114916787) + itemCode + StringTable.ains(1114916093) + ex3.Message + StringTable.ains(1114675397);
                        errorCount += 1.0;
                        saved = false;
                    }
                    // Specifications are written only after the product insert succeeds. A failure
                    // on specification 1 ends the loop with `saved` false. Otherwise each success
                    // sets `saved` to true and each failure sets it to false, so the pricing step
                    // below depends on the last specification that was attempted, not on all of
                    // them.
                    if (saved)
                    {
                        int specCount = 4;
                        // specCount fixes four passes, one per index. A case whose guard fails
                        // writes nothing for that index.
                        for (int specIndex = 1; specIndex <= specCount; specIndex++)
                        {
                            specId = string.Empty;
                            switch (specIndex)
                            {
                                case 1:
                                    if (!spec1.Equals(string.Empty))
                                    {
                                        // The spec id joins OfficeCode, the item code, the current tick
                                        // count and the index with a separator. The tick count
                                        // keeps ids from repeating when the same item is imported
                                        // again.
                                        specId = string.Concat(new string[]
                                        {
                                            AppSettings.OfficeCode,
                                            StringTable.ains(1114678098),
                                            itemCode,
                                            StringTable.ains(1114678098),
                                            System.DateTime.Now.Ticks.ToString(),
                                            StringTable.ains(1114678098),
                                            specIndex.ToString()
                                        });
                                        this.dataWriter.Begin(QueryRunner.CommandKind.Text, StringTable.ains(1114747711));
                                        this.dataWriter.SetValue(StringTable.ains(1114644440), specId);
                                        this.dataWriter.SetValue(StringTable.ains(1114663214), itemCode);
                                        this.dataWriter.SetValue(StringTable.ains(1114663403), this.SaveDescription(spec1));
                                        // Specification 1 always records a quantity of 1. Its cost
                                        // is set only when the option is enabled, and its flag
                                        // uses a different table code from specifications 2–4.
                                        this.dataWriter.SetValue(StringTable.ains(1114772204), 1);
                                        if (optionEnabled.Equals(true))
                                        {
                                            this.dataWriter.SetValue(StringTable.ains(1114666534), cost1);
                                        }
                                        this.dataWriter.SetValue(StringTable.ains(1114687429), StringTable.ains(1114675178));
                                        this.dataWriter.SetValue(StringTable.ains(1114783287), extraA1);
                                        this.dataWriter.SetValue(StringTable.ains(1114783266), extraB1);
                                        if (!specCode1.Trim().Equals(string.Empty))
                                        {
                                            this.dataWriter.SetValue(StringTable.ains(1114663370), specCode1);
                                        }
                                        this.dataWriter.SetValue(StringTable.ains(1114785709), System.DateTime.Now);
                                        try
                                        {
                                            this.dataWriter.Execute();
                                            saved = true;
                                        }
                                        catch (DatabaseException ex4)
                                        {
                                            // LogMessage receives the item code for each failed
                                            // specification insert, in addition to the logPath
                                            // entry. Pricing failures skip that call.
                                            this.LogMessage(itemCode);
                                            this.logPath = this.logPath + StringTable.ains(1114916787) + itemCode + StringTable.ains(1114916093) + ex4.Message + StringTable.ains(1114675397);
                                            errorCount += 1.0;
                                            saved = false;
                                            specIndex = specCount;
                                        }
                                    }
                                    break;
                                case 2:
                                    // Specifications 2–4 are written only when the option is
                                    // enabled and the name is non-empty. Their names are not
                                    // trimmed, so a cell holding only spaces still counts as
                                    // present. Each one takes its unit count, cost, extra amounts
                                    // and code from its matching columns.
                                    if (optionEnabled.Equals(true) && !spec2.Equals(string.Empty))
                                    {
                                        // The id uses the same scheme as specification 1, with the
                                        // index supplying the final part.
                                        specId = string.Concat(new string[]
                                        {
                                            AppSettings.OfficeCode,
                                            StringTable.ains(1114678098),
                                            itemCode,
                                            StringTable.ains(1114678098),
                                            System.DateTime.Now.Ticks.ToString(),
                                            StringTable.ains(1114678098),
                                            specIndex.ToString()
                                        });
                                        this.dataWriter.Begin(QueryRunner.CommandKind.Text, StringTable.ains(1114747711));
                                        this.dataWriter.SetValue(StringTable.ains(1114644440), specId);
                                        this.dataWriter.SetValue(StringTable.ains(1114663214), itemCode);
                                        this.dataWriter.SetValue(StringTable.ains(1114663403), this.SaveDescription(spec2));
                                        this.dataWriter.SetValue(StringTable.ains(1114772204), unitCount2);
                                        this.dataWriter.SetValue(StringTable.ains(1114666534), cost2);
                                        this.dataWriter.SetValue(StringTable.ains(1114687429), StringTable.ains(1114675130));
                                        this.dataWriter.SetValue(StringTable.ains(1114783287), extraA2);
                                        this.dataWriter.SetValue(StringTable.ains(1114783266), extraB2);
                                        this.dataWriter.SetValue(StringTable.ains(1114785709), System.DateTime.Now);
                                        if (!specCode2.Trim().Equals(string.Empty))
                                        {
                                            this.dataWriter.SetValue(StringTable.ains(1114663370), specCode2);
                                        }
                                        try
                                        {
                                            this.dataWriter.Execute();
                                            saved = true;
                                        }
                                        catch (DatabaseException ex5)
                                        {
                                            this.LogMessage(itemCode);
                                            this.logPath = this.logPath + StringTable.ains(1114916787) + itemCode + StringTable.ains(1114916093) + ex5.Message + StringTable.ains(1114675397);
                                            errorCount += 1.0;
                                            saved = false;
                                        }
                                    }
                                    break;
                                case 3:
                                    if (optionEnabled.Equals(true) && !spec3.Equals(string.Empty))
                                    {
                                        specId = string.Concat(new string[]
                                        {
                                            AppSettings.OfficeCode,
                                            StringTable.ains(1114678098),
                                            itemCode,
                                            StringTable.ains(1114678098),
                                            System.DateTime.Now.Ticks.ToString(),
                                            StringTable.ains(1114678098),
                                            specIndex.ToString()
                                        });
                                        this.dataWriter.Begin(QueryRunner.CommandKind.Text, StringTable.ains(1114747711));
                                        this.dataWriter.SetValue(StringTable.ains(1114644440), specId);
                                        this.dataWriter.SetValue(StringTable.ains(1114663214), itemCode);
                                        this.dataWriter.SetValue(StringTable.ains(1114663403), this.SaveDescription(spec3));
                                        this.dataWriter.SetValue(StringTable.ains(1114772204), unitCount3);
                                        this.dataWriter.SetValue(StringTable.ains(1114666534), cost3);
                                        this.dataWriter.SetValue(StringTable.ains(1114687429), StringTable.ains(1114675130));
                                        this.dataWriter.SetValue(StringTable.ains(1114783287), extraA3);
                                        this.dataWriter.SetValue(StringTable.ains(1114783266), extraB3);
                                        this.dataWriter.SetValue(StringTable.ains(1114785709), System.DateTime.Now);
                                        if (!specCode3.Trim().Equals(string.Empty))
                                        {
                                            this.dataWriter.SetValue(StringTable.ains(1114663370), specCode3);
                                        }
                                        try
                                        {
                                            this.dataWriter.Execute();
                                            saved = true;
                                        }
                                        catch (DatabaseException ex6)
                                        {
                                            this.LogMessage(itemCode);
                                            this.logPath = this.logPath + StringTable.ains(1114916787) + itemCode + StringTable.ains(1114916093) + ex6.Message + StringTable.ains(1114675397);
                                            errorCount += 1.0;
                                            saved = false;
                                        }
                                    }
                                    break;
                                case 4:
                                    if (optionEnabled.Equals(true) && !spec4.Equals(string.Empty))
                                    {
                                        specId = string.Concat(new string[]
                                        {
                                            AppSettings.OfficeCode,
                                            StringTable.ains(1114678098),
                                            itemCode,
                                            StringTable.ains(1114678098),
                                            System.DateTime.Now.Ticks.ToString(),
                                            StringTable.ains(1114678098),
                                            specIndex.ToString()
                                        });
                                        this.dataWriter.Begin(QueryRunner.CommandKind.Text, StringTable.ains(1114747711));
                                        this.dataWriter.SetValue(StringTable.ains(1114644440), specId);
                                        this.dataWriter.SetValue(StringTable.ains(1114663214), itemCode);
                                        this.dataWriter.SetValue(StringTable.ains(1114663403), this.SaveDescription(spec4));
                                        this.dataWriter.SetValue(StringTable.ains(1114772204), unitCount4);
                                        this.dataWriter.SetValue(StringTable.ains(1114666534), cost4);
                                        this.dataWriter.SetValue(StringTable.ains(1114687429), StringTable.ains(1114675130));
                                        this.dataWriter.SetValue(StringTable.ains(1114783287), extraA4);
                                        this.dataWriter.SetValue(StringTable.ains(1114783266), extraB4);
                                        this.dataWriter.SetValue(StringTable.ains(1114785709), System.DateTime.Now);
                                        if (!specCode4.Trim().Equals(string.Empty))
                                        {
                                            this.dataWriter.SetValue(StringTable.ains(1114663370), specCode4);
                                        }
                                        try
                                        {
                                            this.dataWriter.Execute();
                                            saved = true;
                                        }
                                        catch (DatabaseException ex7)
                                        {
                                            this.LogMessage(itemCode);
                                            this.logPath = this.logPath + StringTable.ains(1114916787) + itemCode + StringTable.ains(1114916093) + ex7.Message + StringTable.ains(1114675397);
                                            errorCount += 1.0;
                                            saved = false;
                                        }
                                    }
                                    break;
                            }
                        }
                        // Pricing records are written for specification 1 when it is non-empty, and
                        // for non-empty specifications 2–4 only when the option is enabled.
                        if (saved)
                        {
                            // Unlike the specification loop, failures here neither change saved
                            // nor stop the loop, so every eligible pricing record is attempted.
                            for (int serialIndex = 1; serialIndex <= specCount; serialIndex++)
                            {
                                serialId = string.Empty;
                                switch (serialIndex)
                                {
                                    case 1:
                                        if (!spec1.Equals(string.Empty))
                                        {
                                            // The pricing id has no timestamp: OfficeCode, separator,
                                            // item code, a second separator, and the specification
                                            // name. Importing the same item and specification
                                            // again reuses the same id.
                                            serialId = AppSettings.OfficeCode + StringTable.ains(1114678098) + itemCode + StringTable.ains(1114775161) + spec1;
                                            this.dataWriter.Begin(QueryRunner.CommandKind.Text, StringTable.ains(1114747687));
                                            this.dataWriter.SetValue(StringTable.ains(1114644440), serialId);
                                            this.dataWriter.SetValue(StringTable.ains(1114663214), itemCode);
                                            // Each pricing record carries the B1 import type along
                                            // with the specification's description, its price, and
                                            // the change value worked out from that
                                            // specification's cost and price.
                                            this.dataWriter.SetValue(StringTable.ains(1114771872), header);
                                            this.dataWriter.SetValue(StringTable.ains(1114663403), this.SaveDescription(spec1));
                                            this.dataWriter.SetValue(StringTable.ains(1114737381), price1);
                                            this.dataWriter.SetValue(StringTable.ains(1114785724), this.amountValidator.CalculatePercentChange(cost1, price1));
                                            this.dataWriter.SetValue(StringTable.ains(1114785709), System.DateTime.Now);
                                            try
                                            {
                                                this.dataWriter.Execute();
                                            }
                                            catch (DatabaseException ex8)
                                            {
                                                this.logPath = this.logPath + StringTable.ains(1114916787) + itemCode + StringTable.ains(1114916093) + ex8.Message + StringTable.ains(1114675397);
                                                errorCount += 1.0;
                                            }
                                        }
                                        break;
                                    case 2:
                                        if (optionEnabled.Equals(true) && !spec2.Equals(string.Empty))
                                        {
                                            serialId = AppSettings.OfficeCode + StringTable.ains(1114678098) + itemCode + StringTable.ains(1114775161) + spec2;
                                            this.dataWriter.Begin(QueryRunner.CommandKind.Text, StringTable.ains(1114747687));
                                            this.dataWriter.SetValue(StringTable.ains(1114644440), serialId);
                                            this.dataWriter.SetValue(StringTable.ains(1114663214), itemCode);
                                            this.dataWriter.SetValue(StringTable.ains(1114771872), header);
                                            this.dataWriter.SetValue(StringTable.ains(1114663403), this.SaveDescription(spec2));
                                            this.dataWriter.SetValue(StringTable.ains(1114737381), price2);
                                            this.dataWriter.SetValue(StringTable.ains(1114785724), this.amountValidator.CalculatePercentChange(cost2, price2));
                                            this.dataWriter.SetValue(StringTable.ains(1114785709), System.DateTime.Now);
                                            try
                                            {
                                                this.dataWriter.Execute();
                                            }
                                            catch (DatabaseException ex9)
                                            {
                                                this.logPath = this.logPath + StringTable.ains(1114916787) + itemCode + StringTable.ains(1114916093) + ex9.Message + StringTable.ains(1114675397);
                                                errorCount += 1.0;
                                            }
                                        }
                                        break;
                                    case 3:
                                        if (optionEnabled.Equals(true) && !spec3.Equals(string.Empty))
                                        {
                                            serialId = AppSettings.OfficeCode + StringTable.ains(1114678098) + itemCode + StringTable.ains(1114775161) + spec3;
                                            this.dataWriter.Begin(QueryRunner.CommandKind.Text, StringTable.ains(1114747687));
                                            this.dataWriter.SetValue(StringTable.ains(1114644440), serialId);
                                            this.dataWriter.SetValue(StringTable.ains(1114663214), itemCode);
                                            this.dataWriter.SetValue(StringTable.ains(1114771872), header);
                                            this.dataWriter.SetValue(StringTable.ains(1114663403), this.SaveDescription(spec3));
                                            this.dataWriter.SetValue(StringTable.ains(1114737381), price3);
                                            this.dataWriter.SetValue(StringTable.ains(1114785724), this.amountValidator.CalculatePercentChange(cost3, price3));
                                            this.dataWriter.SetValue(StringTable.ains(1114785709), System.DateTime.Now);
                                            try
                                            {
                                                this.dataWriter.Execute();
                                            }
                                            catch (DatabaseException ex10)
                                            {
                                                this.logPath = this.logPath + StringTable.ains(1114916787) + itemCode + StringTable.ains(1114916093) + ex10.Message + StringTable.ains(1114675397);
                                                errorCount += 1.0;
                                            }
                                        }
                                        break;
                                    case 4:
                                        if (optionEnabled.Equals(true) && !spec4.Equals(string.Empty))
                                        {
                                            serialId = AppSettings.OfficeCode + StringTable.ains(1114678098) + itemCode + StringTable.ains(1114775161) + spec4;
                                            this.dataWriter.Begin(QueryRunner.CommandKind.Text, StringTable.ains(1114747687));
                                            this.dataWriter.SetValue(StringTable.ains(1114644440), serialId);
                                            this.dataWriter.SetValue(StringTable.ains(1114663214), itemCode);
                                            this.dataWriter.SetValue(StringTable.ains(1114771872), header);
                                            this.dataWriter.SetValue(StringTable.ains(1114663403), this.SaveDescription(spec4));
                                            this.dataWriter.SetValue(StringTable.ains(1114737381), price4);
                                            this.dataWriter.SetValue(StringTable.ains(1114785724), this.amountValidator.CalculatePercentChange(cost4, price4));
                                            this.dataWriter.SetValue(StringTable.ains(1114785709), System.DateTime.Now);
                                            try
                                            {
                                                this.dataWriter.Execute();
                                            }
                                            catch (DatabaseException ex11)
                                            {
                                                this.logPath = this.logPath + StringTable.ains(1114916787) + itemCode + StringTable.ains(1114916093) + ex11.Message + StringTable.ains(1114675397);
                                                errorCount += 1.0;
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                    }
                    // The posting entry runs at most once per row, and only when the last write
                    // that set saved succeeded and column 32 holds a positive amount. It always
                    // uses specification 1's name and cost.
                    if (saved && postAmount > 0m)
                    {
                        // GetPeriodStart supplies the period argument. fileCode is the value set
                        // earlier, either the OfficeCode fallback or the result of SaveFileCode.
                        this.PostEntry(StringTable.ains(1114945754), this.GetPeriodStart(), itemCode, fileCode, postAmount, spec1, cost1, optionFlag);
                    }
                }
                else
                {
                    // The message uses rowCount, the iteration number. With the first-row box
                    // unchecked, it is one less than the zero-based sheet row index: sheet row 2
                    // is reported as 1.
                    this.logPath = this.logPath + StringTable.ains(1114923084) + rowCount.ToString() + StringTable.ains(1114923134);
                    errorCount += 1.0;
                }
            }
            }
        }
        // A blank logPath means nothing was logged, and it is replaced by a completion message. A
        // different message is used when the loop ran zero times, for example when the sheet has
        // only rows 0 and 1 and the loop starts at row 2.
        if (this.logPath.Trim().Equals(string.Empty))
        {
            this.logPath = StringTable.ains(1114918457);
            if (rowCount <= 0.0)
            {
                this.logPath = StringTable.ains(1114918600);
            }
        }
        // The audit record is written only when the loop finishes, either normally or through the
        // limit check. Every early return above skips it; there the failure callback resets isBusy.
        NoOpHelper.WriteAudit(NoOpHelper.LogLevel.Import, string.Empty, StringTable.ains(1114923374), NoOpHelper.AuditSource.Local, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, Application.ProductVersion, this.ExportFilePath);
        // On this path isBusy is cleared here; after an early return ShowFailureAndReset clears it.
        this.isBusy = false;
        // resetCallback runs only when this method executes off the UI thread. When called on the
        // UI thread, the method returns without invoking it.
        if (base.InvokeRequired)
        {
            base.Invoke(this.resetCallback);
        }
    }
}
