/*
 * Reads product rows from the worksheet named in sheetComboBox and writes each row to the database
 * through dataWriter. Each row becomes one goods record, up to four unit records and up to
 * twenty-four tier price records, plus an opening-quantity entry when that quantity is positive.
 * Per-row locals are reset, filled from fixed column positions, normalized, and then inserted in
 * that order, with later inserts gated by the isOK result of earlier ones. Problems are appended
 * to logPath, which also becomes the final result text. A normal finish writes an operation log,
 * clears isBusy and invokes resetCallback, while the early returns invoke finishCallback instead.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using DevExpress.XtraEditors;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using Newtonsoft.Json;

public sealed partial class ExcelImportForm : DevExpress.XtraEditors.XtraForm
{
    #region 方法
    /// <summary>
    /// 导入商品信息
    /// </summary>
    private void ImportRows3()
    {
        NPOI.SS.UserModel.ICell cell;
        string sheetType;
        int i;
        int level;
        int priceType;
        NPOI.SS.UserModel.ISheet sheet;
        double flag = 0;
        bool isOK;
        bool multiUnit;
        string goodsNo;
        string goodsName, shortName, longName;
        string goodsType, allowFlag, enableFlag;
        string remarkOne, remarkTwo, shopCode, auditText, priceMode;
        string periodText, kindText, dateText;
        decimal periodValue, openingQty, extraAmount;
        // Per-unit-level buffers with four slots each; slot 0 is the first unit, the only one
        // stored as a unit record when the goods is not multi-unit.
        string[] units = new string[4];
        string[] barcodes = new string[4];
        // Conversion factors are boxed objects; slot 0 is forced to 1 for every row because the
        // sheet only supplies factors for levels 1 to 3.
        object[] factors = new object[4];
        decimal[] prices = new decimal[4];
        decimal[] amountsA = new decimal[4];
        decimal[] amountsB = new decimal[4];
        // Tier rates indexed as [priceType, level], six price types by four unit levels, filled
        // from sheet columns 20 through 43.
        decimal[,] rates = new decimal[6, 4];
        // One StringTable id per price type, indexed by priceType; the looked-up text is embedded
        // in each price record id so the six types of the same unit get different ids.
        int[] priceSuffix = { 1114923519, 1114923499, 1114923495, 1114923411, 1114923407, 1114923451 };
        int type;
        double number;
        string awdz = sheetComboBox.Text.Trim();
        // The sheet is looked up by the trimmed text of the combo box, so that text must match a
        // sheet name known to exporter.
        sheet = exporter.GetSheet(awdz);//获取第一个工作表
        // LastRowNum is zero-based, so adding 1 gives the row count; a sheet with rows 0 to 100
        // gives number 101 and the loop's last i is 100.
        number = sheet.LastRowNum + 1;
        //第一行是否标题
        sheetType = sheet.GetRow(0).GetCell(1).StringCellValue;

        // When includeFirstRowCheckEdit is ticked the loop starts at row 1, otherwise at row 2. Row 0 is always
        // skipped because it holds the sheet-type marker read above.
        type = 1;
        if (!includeFirstRowCheckEdit.Checked)
            type = 2;
        for (i = type; i < number; i++)
        {
            // flag counts processed rows starting at 1, independent of the starting row index; it
            // drives the progress bar and the row number written to the log for rows without a
            // goods number.
            flag++;
            // The trial check runs before every row, so an expired trial stops the import midway;
            // break still falls through to the final log and reset below.
            if (AppState.CurrentMode == AppState.LicenseLevel.Trial && amountValidator.GetDefaultRate() > AppState.TrialDays)
            {
                MessageBox.Show(StringTable.Get(1114883624), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                break;
            }
            double percent = 0;//进度
            try
            {
                // Example: flag 50 of number 200 gives 25. Because flag starts at 1 while i starts
                // at type, the last row gives less than 100, e.g. type 2 and number 101 end at
                // 99/101, about 98.
                percent = (flag / number) * 100;
            }
            catch (System.Exception)
            {
                percent = 1;
            }
            // Convert.ToInt32 rounds a double to the nearest integer, with halves going to the
            // even neighbour, so 24.5 becomes 24.
            this.SetProgress(System.Convert.ToInt32(percent));//控制进度
            //赋值
            goodsNo = "";
            goodsName = "";
            shortName = "";
            longName = "";
            for (level = 0; level < 4; level++)
            {
                units[level] = "";
                barcodes[level] = "";
                factors[level] = decimal.Zero;
                prices[level] = 0;
                amountsA[level] = 0;
                amountsB[level] = 0;
                for (priceType = 0; priceType < 6; priceType++)
                {
                    rates[priceType, level] = 0;
                }
            }
            factors[0] = 1;
            openingQty = 0;
            extraAmount = 0;
            // This default goods type uses the same StringTable id that marks a row as multi-unit
            // further down, so a row whose column 54 is empty is treated as multi-unit.
            goodsType = StringTable.Get(1114680445);
            // The allow and enable flags default to the same value that the validation below falls
            // back to.
            allowFlag = StringTable.Get(1114674954);
            remarkOne = "";
            auditText = "";
            remarkTwo = "";
            shopCode = "";
            enableFlag = StringTable.Get(1114674954);
            isOK = false;
            priceMode = "";
            periodValue = 0;
            periodText = "";
            kindText = "";
            dateText = "";
            try
            {
                //将单行各个列取出来
                if (sheetType.Equals(StringTable.Get(1114675122)))
                {
                    // Column layout: 0 goods number, 1 name, 2 short name, 3 long name. In NPOI,
                    // GetRow returns null for a row that was never written, and reading
                    // StringCellValue from a numeric cell throws; either failure lands in the
                    // catch below and stops the import.
                    cell = sheet.GetRow(i).GetCell(0);//货号
                    if (cell != null)
                    {
                        goodsNo = cell.StringCellValue;
                    }
                    cell = sheet.GetRow(i).GetCell(1);
                    if (cell != null)
                    {
                        goodsName = cell.StringCellValue;
                    }
                    cell = sheet.GetRow(i).GetCell(2);
                    if (cell != null)
                    {
                        shortName = cell.StringCellValue;
                    }
                    cell = sheet.GetRow(i).GetCell(3);
                    if (cell != null)
                    {
                        longName = cell.StringCellValue;
                    }
                    //单位
                    for (level = 0; level < 4; level++)
                    {
                        // Unit names come from columns 4 to 7, one per level.
                        cell = sheet.GetRow(i).GetCell(4 + level);
                        if (cell != null)
                        {
                            units[level] = cell.StringCellValue;
                        }
                    }
                    //条码
                    for (level = 0; level < 4; level++)
                    {
                        // Barcodes come from columns 8 to 11, one per level.
                        cell = sheet.GetRow(i).GetCell(8 + level);
                        if (cell != null)
                        {
                            barcodes[level] = cell.StringCellValue;
                        }
                    }
                    cell = sheet.GetRow(i).GetCell(12);
                    if (cell != null)
                    {
                        System.Convert.ToDecimal(cell.NumericCellValue); //价格不会用
                    }
                    //换算系数
                    for (level = 1; level < 4; level++)
                    {
                        // Factors for levels 1 to 3 come from columns 13 to 15; column 12 is read
                        // above but its value is discarded.
                        cell = sheet.GetRow(i).GetCell(12 + level);
                        if (cell != null)
                        {
                            factors[level] = System.Convert.ToDecimal(cell.NumericCellValue);
                        }
                    }
                    for (level = 0; level < 4; level++)
                    {
                        // Per-level prices come from columns 16 to 19; they are the base prices
                        // that each tier rate is compared against when the records are written.
                        cell = sheet.GetRow(i).GetCell(16 + level);
                        if (cell != null)
                        {
                            prices[level] = System.Convert.ToDecimal(cell.NumericCellValue);
                        }
                    }
                    for (priceType = 0; priceType < 6; priceType++)
                    {
                        for (level = 0; level < 4; level++)
                        {
                            // Column = 20 + priceType*4 + level; e.g. priceType 2, level 3 reads
                            // column 31, and the last pair (5, 3) reads column 43.
                            cell = sheet.GetRow(i).GetCell(20 + priceType * 4 + level);
                            if (cell != null)
                            {
                                rates[priceType, level] = System.Convert.ToDecimal(cell.NumericCellValue);
                            }
                        }
                    }
                    for (level = 0; level < 4; level++)
                    {
                        // Two further per-level amounts are read, from columns 44 to 47 here and
                        // from 48 to 51 in the next loop; both are stored on the unit records.
                        cell = sheet.GetRow(i).GetCell(44 + level);
                        if (cell != null)
                        {
                            amountsA[level] = System.Convert.ToDecimal(cell.NumericCellValue);
                        }
                    }
                    for (level = 0; level < 4; level++)
                    {
                        cell = sheet.GetRow(i).GetCell(48 + level);
                        if (cell != null)
                        {
                            amountsB[level] = System.Convert.ToDecimal(cell.NumericCellValue);
                        }
                    }
                    // Column 52 is the opening quantity, posted only when it is above zero; column
                    // 53 holds an extra amount written to the goods record.
                    cell = sheet.GetRow(i).GetCell(52);
                    if (cell != null)
                    {
                        openingQty = System.Convert.ToDecimal(cell.NumericCellValue);
                    }
                    cell = sheet.GetRow(i).GetCell(53);
                    if (cell != null)
                    {
                        extraAmount = System.Convert.ToDecimal(cell.NumericCellValue);
                    }
                    cell = sheet.GetRow(i).GetCell(54);
                    if (cell != null)
                    {
                        // The goods type accepts a numeric cell, converted with ToString so that 3
                        // becomes "3", or a text cell; any other cell type keeps the multi-unit
                        // default.
                        if (cell.CellType == NPOI.SS.UserModel.CellType.Numeric)
                        {
                            goodsType = System.Convert.ToString(cell.NumericCellValue);
                        }
                        else if (cell.CellType == NPOI.SS.UserModel.CellType.String)
                        {
                            goodsType = cell.StringCellValue;
                        }
                        else
                        {
                            goodsType = StringTable.Get(1114680445);
                        }
                    }
                    cell = sheet.GetRow(i).GetCell(55);
                    if (cell != null)
                    {
                        // Columns 55 to 61 are text: allow flag, first remark, shop code, audit
                        // text, enable flag, price mode and second remark.
                        allowFlag = cell.StringCellValue;
                    }
                    cell = sheet.GetRow(i).GetCell(56);
                    if (cell != null)
                    {
                        remarkOne = cell.StringCellValue;
                    }
                    cell = sheet.GetRow(i).GetCell(57);
                    if (cell != null)
                    {
                        shopCode = cell.StringCellValue;
                    }
                    cell = sheet.GetRow(i).GetCell(58);
                    if (cell != null)
                    {
                        auditText = cell.StringCellValue;
                    }
                    cell = sheet.GetRow(i).GetCell(59);
                    if (cell != null)
                    {
                        enableFlag = cell.StringCellValue;
                    }
                    cell = sheet.GetRow(i).GetCell(60);
                    if (cell != null)
                    {
                        priceMode = cell.StringCellValue;
                    }
                    cell = sheet.GetRow(i).GetCell(61);
                    if (cell != null)
                    {
                        remarkTwo = cell.StringCellValue;
                    }
                    cell = sheet.GetRow(i).GetCell(62);
                    if (cell != null)
                    {
                        // Columns 62 to 65 hold the period text, period value, kind text and date
                        // text; the period value read from column 63 may be replaced by the
                        // period-text mapping below.
                        periodText = System.Convert.ToString(cell.StringCellValue);
                    }
                    cell = sheet.GetRow(i).GetCell(63);
                    if (cell != null)
                    {
                        periodValue = System.Convert.ToDecimal(cell.NumericCellValue);
                    }
                    cell = sheet.GetRow(i).GetCell(64);
                    if (cell != null)
                    {
                        kindText = System.Convert.ToString(cell.StringCellValue);
                    }
                    cell = sheet.GetRow(i).GetCell(65);
                    if (cell != null)
                    {
                        dateText = System.Convert.ToString(cell.StringCellValue);
                    }

                    #region 数据处理

                    // The first unit is mandatory. A blank one logs the goods number and returns,
                    // which ends the entire import rather than skipping only this row.
                    units[0] = units[0].Trim();
                    if (string.IsNullOrEmpty(units[0]))
                    {
                        logPath = logPath + StringTable.Get(1114916787) + goodsNo + StringTable.Get(1114923243);
                        if (InvokeRequired)
                        {
                            Invoke(this.finishCallback);
                        }
                        return;
                    }
                    // Only two accepted values are kept for the enable flag; anything else,
                    // including blank, becomes the default.
                    enableFlag = enableFlag.Trim();
                    if (!enableFlag.Equals(StringTable.Get(1114674954)) && !enableFlag.Equals(StringTable.Get(1114675194)))
                    {
                        enableFlag = StringTable.Get(1114674954);//默认值
                    }
                    allowFlag = allowFlag.Trim();
                    if (!allowFlag.Equals(StringTable.Get(1114674954)) && !allowFlag.Equals(StringTable.Get(1114675194)))
                    {
                        allowFlag = StringTable.Get(1114674954);//默认值
                    }
                    // The price mode depends on the posting mode. In Standard mode, two recognized
                    // inputs are mapped and everything else becomes the first mapped value. In
                    // Simple mode it is always one fixed value, and in any other mode the trimmed
                    // text is kept.
                    priceMode = priceMode.Trim();
                    if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Standard)
                    {
                        if (priceMode.Equals(StringTable.Get(1114755820)))
                        {
                            priceMode = StringTable.Get(1114680445);
                        }
                        else if (priceMode.Equals(StringTable.Get(1114922751)))
                        {
                            priceMode = StringTable.Get(1114674242);
                        }
                        else
                        {
                            priceMode = StringTable.Get(1114680445);
                        }
                    }
                    else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Simple)
                    {
                        priceMode = StringTable.Get(1114674298);
                    }
                    #endregion
                }
                else
                {
                    logPath += StringTable.Get(1114923320);
                    if (InvokeRequired)
                    {
                        Invoke(this.finishCallback);
                    }
                    return;
                }
                // A blank shop code falls back to the current shop; a non-blank one is passed
                // through SaveFileCode before being stored.
                if (shopCode.Trim().Equals(""))
                {
                    shopCode = AppSettings.ShopCode;
                }
                else
                {
                    shopCode = SaveFileCode(shopCode);
                }
                // Three recognized period texts fix periodValue at 0, 11 or 12. Unrecognized text
                // is blanked and keeps the numeric value from column 63, and a blank text is then
                // left out of the goods insert.
                periodText = periodText.Trim();
                if (periodText.Equals(StringTable.Get(1114669486)))
                {
                    periodValue = 0;
                }
                else if (periodText.Equals(StringTable.Get(1114922730)))
                {
                    periodValue = 11;
                }
                else if (periodText.Equals(StringTable.Get(1114752352)) || periodText.Equals(StringTable.Get(1114922723)))
                {
                    periodValue = 12;
                }
                else
                {
                    periodText = "";
                }
                // Kind text is kept only when it equals one of two accepted values; otherwise it
                // is blanked and left out of the goods insert.
                if (kindText != StringTable.Get(1114674789) && kindText != StringTable.Get(1114674782))
                {
                    kindText = "";
                }
                // Date text is cut to its first 10 characters, so a 19-character text keeps
                // characters 0 to 9.
                if (dateText.Length > 10)
                {
                    dateText = dateText.Substring(0, 10);
                }
            }
            catch (System.Exception ex)
            {
                // Any read or normalization exception logs the goods number read so far, which is
                // blank if column 0 was never reached, and ends the whole import.
                logPath = logPath + StringTable.Get(1114916787) + goodsNo + StringTable.Get(1114916093) + ex.Message + StringTable.Get(1114675397);
                if (InvokeRequired)
                {
                    Invoke(this.finishCallback);
                }
                return;
            }

            //多单位
            multiUnit = false;
            // The default type makes the goods multi-unit. Three other types make it single-unit
            // and force the allow flag to its default, and any other type is single-unit with the
            // allow flag as read.
            if (goodsType == StringTable.Get(1114680445))
            {
                multiUnit = true;
            }
            else if (goodsType == StringTable.Get(1114674242) || goodsType == StringTable.Get(1114674298) || goodsType == StringTable.Get(1114674290))
            {
                multiUnit = false;
                allowFlag = StringTable.Get(1114674954);
            }

            // A thread abort is deferred until a finally block completes, so a row's inserts
            // are not split.
            try
            {
            }
            finally
            {
            if (sheetType.Equals(StringTable.Get(1114675122)))
            {
                // A row without a goods number writes nothing and is only logged using flag; with
                // a start index of 2, flag 3 refers to sheet row 4.
                if (!goodsNo.Equals(""))//货号
                {
                    // Each insert follows the same sequence: BeginCommand with the table name,
                    // SetValue for each column, then Execute. Short name, long name and audit text
                    // are left out of the command when blank.
                    dataWriter.BeginCommand(QueryRunner.CommandKind.Insert, StringTable.Get(1114665182));
                    dataWriter.SetValue(StringTable.Get(1114663214), goodsNo);
                    dataWriter.SetValue(StringTable.Get(1114663420), goodsName);
                    if (!shortName.Trim().Equals(""))
                    {
                        dataWriter.SetValue(StringTable.Get(1114676363), SaveShortName(shortName));
                    }
                    if (!longName.Trim().Equals(""))
                    {
                        dataWriter.SetValue(StringTable.Get(1114663320), SaveLongName(longName));
                    }
                    // The first unit's text is also stored on the goods record, passed through
                    // SaveDescription like every unit text.
                    dataWriter.SetValue(StringTable.Get(1114663403), SaveDescription(units[0]));
                    dataWriter.SetValue(StringTable.Get(1114681173), AppSettings.OperatorName);
                    dataWriter.SetValue(StringTable.Get(1114687429), goodsType);
                    dataWriter.SetValue(StringTable.Get(1114796805), allowFlag);
                    dataWriter.SetValue(StringTable.Get(1114903935), enableFlag);
                    dataWriter.SetValue(StringTable.Get(1114772240), extraAmount);
                    dataWriter.SetValue(StringTable.Get(1114791129), sheetType);
                    dataWriter.SetValue(StringTable.Get(1114663316), remarkOne);
                    dataWriter.SetValue(StringTable.Get(1114680024), remarkTwo);
                    if (!auditText.Trim().Equals(""))
                    {
                        dataWriter.SetValue(StringTable.Get(1114735428), SaveAuditEntry(auditText));
                    }
                    dataWriter.SetValue(StringTable.Get(1114666534), prices[0]);
                    dataWriter.SetValue(StringTable.Get(1114866471), rates[0, 0]);
                    // The derived column for the goods record comes from the first unit's price
                    // and the first price type's rate.
                    dataWriter.SetValue(StringTable.Get(1114920108), amountValidator.CalculatePercentChange(prices[0], rates[0, 0]));
                    dataWriter.SetValue(StringTable.Get(1114878667), StringTable.Get(1114675194));
                    dataWriter.SetValue(StringTable.Get(1114769756), shopCode);
                    dataWriter.SetValue(StringTable.Get(1114920287), customFieldOne);
                    dataWriter.SetValue(StringTable.Get(1114920269), customFieldTwo);
                    dataWriter.SetValue(StringTable.Get(1114650956), customFieldThree);
                    dataWriter.SetValue(StringTable.Get(1114920306), customFieldFour);
                    dataWriter.SetValue(StringTable.Get(1114920289), customFieldFive);
                    dataWriter.SetValue(StringTable.Get(1114769795), customFieldSix);
                    dataWriter.SetValue(StringTable.Get(1114773087), customFieldSeven);
                    dataWriter.SetValue(StringTable.Get(1114769834), customFieldEight);
                    dataWriter.SetValue(StringTable.Get(1114887198), false);
                    dataWriter.SetValue(StringTable.Get(1114791119), priceMode);
                    dataWriter.SetValue(StringTable.Get(1114773015), periodValue);
                    dataWriter.SetValue(StringTable.Get(1114681700), DateTime.Now);
                    dataWriter.SetValue(StringTable.Get(1114772256), DateTime.Now);
                    if (!string.IsNullOrEmpty(periodText))
                    {
                        dataWriter.SetValue(StringTable.Get(1114773093), periodText);
                    }
                    if (!string.IsNullOrEmpty(kindText))
                    {
                        dataWriter.SetValue(StringTable.Get(1114773039), kindText);
                    }
                    if (!string.IsNullOrEmpty(dateText))
                    {
                        dataWriter.SetValue(StringTable.Get(1114773049), dateText);
                    }
                    try
                    {
                        // Only DatabaseException is caught here. A failed goods insert logs the
                        // error and sets isOK to false, which skips this row's units, prices and
                        // opening entry, but the loop goes on to the next row.
                        dataWriter.Execute();
                        isOK = true;
                    }
                    catch (DatabaseException errinfo)
                    {
                        logPath = logPath + StringTable.Get(1114916787) + goodsNo + StringTable.Get(1114916093) + errinfo.Message + StringTable.Get(1114675397);
                        isOK = false;
                    }
                    if (isOK)
                    {
                        //插入单位
                        for (level = 0; level < 4; level++)
                        {
                            // Level 0 is always inserted, since the check above ensures it is
                            // non-blank; levels 1 to 3 are inserted only for multi-unit goods with
                            // a non-blank unit.
                            if ((level == 0 || multiUnit) && !units[level].Equals(""))
                            {
                                // Unit id = current shop code, separator, goods number, separator,
                                // current Ticks, separator, level + 1; the Ticks part makes the id
                                // vary between runs for the same goods and level.
                                string unitId = AppSettings.ShopCode + StringTable.Get(1114678098) + goodsNo + StringTable.Get(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + (level + 1).ToString();
                                dataWriter.BeginCommand(QueryRunner.CommandKind.Insert, StringTable.Get(1114747711));
                                dataWriter.SetValue(StringTable.Get(1114644440), unitId);
                                dataWriter.SetValue(StringTable.Get(1114663214), goodsNo);
                                dataWriter.SetValue(StringTable.Get(1114663403), SaveDescription(units[level]));
                                dataWriter.SetValue(StringTable.Get(1114772204), factors[level]);
                                // A per-unit price is written only for multi-unit goods.
                                if (multiUnit)
                                {
                                    dataWriter.SetValue(StringTable.Get(1114666534), prices[level]);
                                }
                                // Level 0 receives one unit-type value and every other level
                                // receives a second one.
                                dataWriter.SetValue(StringTable.Get(1114687429), level == 0 ? StringTable.Get(1114675178) : StringTable.Get(1114675130));
                                dataWriter.SetValue(StringTable.Get(1114783287), amountsA[level]);
                                dataWriter.SetValue(StringTable.Get(1114783266), amountsB[level]);
                                if (!barcodes[level].Trim().Equals(""))
                                {
                                    dataWriter.SetValue(StringTable.Get(1114663370), barcodes[level]);
                                }
                                dataWriter.SetValue(StringTable.Get(1114785709), DateTime.Now);
                                try
                                {
                                    dataWriter.Execute();
                                    isOK = true;
                                }
                                catch (DatabaseException errinfo)
                                {
                                    // isOK reflects only the last unit insert attempted; if level
                                    // 1 fails and level 2 then succeeds, isOK is true again and
                                    // the price inserts still run.
                                    LogMessage(goodsNo);
                                    logPath = logPath + StringTable.Get(1114916787) + goodsNo + StringTable.Get(1114916093) + errinfo.Message + StringTable.Get(1114675397);
                                    isOK = false;
                                }
                            }
                        }
                        if (isOK)
                        {
                            //插入各级价格
                            for (priceType = 0; priceType < 6; priceType++)
                            {
                                for (level = 0; level < 4; level++)
                                {
                                    // Price rows depend only on a non-blank unit text, not on
                                    // multiUnit, so up to 6 × 4 = 24 inserts run per goods.
                                    if (!units[level].Equals(""))
                                    {
                                        // Price id = current shop code, separator, goods number,
                                        // the price type's suffix text, then the unit text,
                                        // without a time part.
                                        string priceId = AppSettings.ShopCode + StringTable.Get(1114678098) + goodsNo + StringTable.Get(priceSuffix[priceType]) + units[level];
                                        dataWriter.BeginCommand(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                                        dataWriter.SetValue(StringTable.Get(1114644440), priceId);
                                        dataWriter.SetValue(StringTable.Get(1114663214), goodsNo);
                                        dataWriter.SetValue(StringTable.Get(1114771872), sheetType);
                                        // Price types are stored as 1 to 6, one more than the loop
                                        // index.
                                        dataWriter.SetValue(StringTable.Get(1114775133), priceType + 1);
                                        dataWriter.SetValue(StringTable.Get(1114663403), SaveDescription(units[level]));
                                        dataWriter.SetValue(StringTable.Get(1114737381), rates[priceType, level]);
                                        // Each tier's derived value compares that unit's base
                                        // price with its rate for this price type.
                                        dataWriter.SetValue(StringTable.Get(1114785724), amountValidator.CalculatePercentChange(prices[level], rates[priceType, level]));
                                        dataWriter.SetValue(StringTable.Get(1114785709), DateTime.Now);
                                        try
                                        {
                                            // A failed price insert is logged but does not change
                                            // isOK, so the opening entry below can still be
                                            // posted.
                                            dataWriter.Execute();
                                        }
                                        catch (DatabaseException errinfo)
                                        {
                                            logPath = logPath + StringTable.Get(1114916787) + goodsNo + StringTable.Get(1114916093) + errinfo.Message + StringTable.Get(1114675397);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The opening quantity is posted only when isOK is true at this point and the
                    // quantity is positive, using the first unit, the first unit's price and the
                    // period start date.
                    if (isOK && openingQty > decimal.Zero)
                    {
                        PostEntry(StringTable.Get(1114945754), GetPeriodStart(), goodsNo, shopCode, openingQty, units[0], prices[0], goodsType);
                    }
                }
                else
                {
                    logPath = logPath + StringTable.Get(1114923084) + flag.ToString() + StringTable.Get(1114923134);
                }
            }
            }
        }
        // When nothing was logged, the result text is set to one of two messages: one if at least
        // one row was processed, another if flag stayed at 0. For example, number 2 with a start
        // index of 2 runs no rows.
        if (logPath.Trim().Equals(""))
        {
            logPath = StringTable.Get(1114918457);
            if (flag <= 0)
            {
                logPath = StringTable.Get(1114918600);
            }
        }
        // Records the import as an operation log entry, tagged with the station, machine code,
        // shop, current time, product name, version and export file path.
        NoOpHelper.WriteLog(NoOpHelper.LogLevel.Operation, "", StringTable.Get(1114923447), NoOpHelper.AuditSource.Local, PermissionChecker.ChildSettings, AppSettings.StationId, ValueConverter.GetMachineCode(), AppSettings.ShopCode, DateTime.Now, AppInfo.ProductName, Application.ProductVersion, ExportFilePath);
        // isBusy is cleared on this normal end path before the form is reset.
        isBusy = false;
        if (InvokeRequired)
        {
            // Invoke marshals resetCallback to the form's UI thread; because of the InvokeRequired
            // check, the callback runs only when this method is called from another thread.
            Invoke(this.resetCallback);
        }
    }
    #endregion
}
