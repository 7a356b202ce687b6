/*
 * Checks a document's lines and then writes them through one RecordWriter3 that every writing
 * method here receives by ref. ValidateRows converts each mainTable line's quantity to base units
 * and compares it with counts of bonusTable rows, and in two document modes also checks the child
 * lines in detailTable; it returns 0 to go on and 1 to stop. WriteAllRows posts the bonusTable
 * rows, WriteDetailRows matches the stored detail lines to detailTable, and WriteSummaryRows and
 * WriteAmountRows read amounts by document code and write journal lines numbered from the shared
 * postedEntryNumber counter. Most stock and cost steps branch on AppSettings.DocumentPostingMode
 * being Immediate or Deferred. Column names, SQL text and compared values all come from
 * StringTable.ains lookups.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class DateFilterForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Returns 0 when no line fails, or when askToCancel is set and the user answers Yes. Returns 1
    /// when a line fails and askToCancel is off, or when the user answers anything but Yes. The
    /// full message is built before any decision, but it is shown only when errorCount is above
    /// zero.
    /// </summary>
    private int ValidateRows(bool askToCancel)
    {
        string message = string.Empty;
        string unit = string.Empty;
        string baseUnit = string.Empty;
        string code = string.Empty;
        decimal quantity = 0;
        int expected = 0;
        int errorCount = 0;
        int result = 0;
        decimal parentQuantity = 0;
        decimal factor = 0;

        // With no mainTable nothing is checked, and the 0 result lets the caller go on.
        if (mainTable == null) { return 0; }

        // The message starts with a fixed header text. Each failing line appends its own fragment,
        // and a closing text is added after the loop.
        message = StringTable.ains(1115371967);

        foreach (DataRow dr in mainTable.Rows)
        {
            // Both quantities are reset for each row, so no value from the previous row's child
            // loop carries over.
            quantity = 0;
            parentQuantity = 0;
            code = ValueConverter.ToText(dr[StringTable.ains(1114679833)]);

            // The quantity is read through ToInt and then widened to decimal before it is scaled
            // by the factor.
            quantity = ValueConverter.ToInt(dr[StringTable.ains(1114698715)]);

            unit = ValueConverter.ToText(dr[StringTable.ains(1114663675)]);
            baseUnit = ValueConverter.ToText(dr[StringTable.ains(1114663655)]);

            // Asking for the base-unit quantity of exactly 1 unit gives the conversion factor
            // itself, which the next step multiplies by.
            factor = priceCalculator.GetQuantityInBaseUnits(unit, baseUnit, 1m);
            // Quantity is scaled by the unit-to-base factor, so 2 units at a factor of 2.5 count
            // as 5. Both sides of the check below must be in base units or every multi-unit line
            // fails.
            quantity = quantity * factor;

            // The parent's base quantity is kept here because the child loop below reuses quantity
            // for each child line.
            parentQuantity = quantity;

            // For lines of this type the base quantity must equal the number of bonusTable rows
            // that carry the line's code. For example, 2 units at factor 2.5 give 5, so exactly 5
            // matching rows pass, while 4 or 6 fail. The comparison is an ordinal, case-sensitive
            // string Equals.
            if (ValueConverter.ToText(dr[StringTable.ains(1114769599)]).Equals(StringTable.ains(1114675194)))
            {
                // expected is a whole count, so a base quantity with a fraction, such as 4.5, can
                // never match it.
                expected = CountRowsByKey(code);
                if (quantity != expected)
                {
                    // The fragment names the line's unit text and the value of one more of its
                    // columns, between fixed texts.
                    message = message + StringTable.ains(1114928185) + unit + StringTable.ains(1114670877) + ValueConverter.ToText(dr[StringTable.ains(1114645252)]) + StringTable.ains(1115375216);
                    errorCount++;
                }
            }

            // Only this line state, and only in the two document modes checked below, causes the
            // child lines in detailTable to be checked against their parent.
            if (ValueConverter.ToText(dr[StringTable.ains(1114682231)]).Equals(StringTable.ains(1114674298)))
            {
                // The child check runs only when the form's currentMode is one of these two
                // document types.
                if (currentMode.Equals(DocumentTypes.DateFilterDetailA) || currentMode.Equals(DocumentTypes.DateFilterDetailB))
                {
                    // Every qualifying parent scans all of detailTable, so the work grows with the
                    // number of parents times the number of child lines.
                    foreach (DataRow dr1 in detailTable.Rows)
                    {
                        quantity = 0;

                        // A child belongs to this parent when its parent-code column equals the
                        // parent's code. It is checked only when its type value is the same one
                        // the parent check above uses.
                        if (ValueConverter.ToText(dr1[StringTable.ains(1115390203)]).Equals(code) && ValueConverter.ToText(dr1[StringTable.ains(1114769599)]).Equals(StringTable.ains(1114675194)))
                        {
                            quantity = ValueConverter.ToInt(dr1[StringTable.ains(1114698715)]);
                            unit = ValueConverter.ToText(dr1[StringTable.ains(1114773296)]);
                            baseUnit = ValueConverter.ToText(dr1[StringTable.ains(1114663655)]);
                            // The child's expected count comes from bonusTable rows whose
                            // parent-code column holds the child's own code, through
                            // CountRowsByCode and not CountRowsByKey.
                            expected = CountRowsByCode(ValueConverter.ToText(dr1[StringTable.ains(1114679833)]));

                            factor = priceCalculator.GetQuantityInBaseUnits(unit, baseUnit, 1m);
                            // A child's base quantity is multiplied by the parent's base quantity.
                            // For example, 3 per parent at factor 1 under a parent of 5 base units
                            // needs exactly 15 matching bonusTable rows.
                            if (quantity * factor * parentQuantity != expected)
                            {
                                message = message + StringTable.ains(1115526021) + unit + StringTable.ains(1114670877) + ValueConverter.ToText(dr1[StringTable.ains(1114645252)]) + StringTable.ains(1115375216);
                                // Parent and child failures add to the same counter, so a single
                                // failing child is enough to stop the save.
                                errorCount++;
                            }
                        }
                    }
                }
            }
        }

        // The closing text is appended even when nothing failed. It does no harm then, because the
        // message is only shown when errorCount is above zero.
        message += StringTable.ains(1115375209);

        // The extra text here is added only for the Yes/No prompt and never appears in the plain
        // OK warning.
        if (askToCancel)
        {
            message += StringTable.ains(1115473080);
        }

        // With no errors, result keeps its starting value of 0 and no dialog is shown.
        if (errorCount > 0)
        {
            if (!askToCancel)
            {
                // When suppressRefresh is set, the warning is not shown but the result is still 1, so saving
                // stops with no message.
                if (!suppressRefresh)
                {
                    // The plain warning has only an OK button, so the user cannot override the
                    // stop.
                    System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                result = 1;
            }
            else
            {
                // Only an explicit Yes turns the errors into a go-ahead result of 0. Every other
                // answer returns 1.
                if (System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    result = 0;
                }
                else
                {
                    result = 1;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Counts bonusTable rows whose key column equals key by ordinal, case-sensitive match. It
    /// returns 0 when no row matches, which is also the count an empty code gets unless rows hold
    /// an empty key.
    /// </summary>
    private int CountRowsByKey(string key)
    {
        int count = 0;

        // Rows are enumerated as object and cast back to DataRow before each column is read.
        foreach (object dr in bonusTable.Rows)
        {
            if (ValueConverter.ToText(((DataRow)dr)[StringTable.ains(1114679833)]).Equals(key))
            {
                count++;
            }
        }

        return count;
    }

    /// <summary>
    /// Does the same count as CountRowsByKey, but over the parent-code column. ValidateRows uses it
    /// to find how many bonusTable rows hang under a child line's code.
    /// </summary>
    private int CountRowsByCode(string code)
    {
        int count = 0;

        foreach (object dr in bonusTable.Rows)
        {
            if (ValueConverter.ToText(((DataRow)dr)[StringTable.ains(1115393228)]).Equals(code))
            {
                count++;
            }
        }

        return count;
    }

    /// <summary>
    /// Adds one Execute command that runs a fixed SQL text with three named parameters: the amount
    /// and the two codes. Both callers in WriteAllRows pass the computed parent code as code and
    /// the row's unit-type column as secondCode.
    /// </summary>
    private void WriteHeaderRow(ref RecordWriter3 writer, string code, string secondCode, decimal amount)
    {
        string sql = string.Empty;
        // sql is set twice before use. Only the StringTable text reaches the writer.
        sql = StringTable.ains(1115526055);

        writer.Begin(RecordWriter3.BatchAction.Execute, StringTable.ains(1114685032));
        writer.SetSql(sql);
        writer.SetValue(StringTable.ains(1115367140), amount);
        writer.SetValue(StringTable.ains(1114644440), code);
        writer.SetValue(StringTable.ains(1114663214), secondCode);
        writer.EndCommand();
    }

    /// <summary>
    /// Writes the bonusTable rows in three steps. It first optionally deletes what is stored, then,
    /// in Edit mode, reverses and clears the earlier postings of the stored document number, and
    /// finally posts each row. Rows are posted only in Immediate mode. In other modes the per-row
    /// loop works out codes and writes nothing.
    /// </summary>
    private void WriteAllRows(ref RecordWriter3 writer)
    {
        string number = string.Empty;
        string uniqueCode = string.Empty;
        string parentCode = string.Empty;
        string itemCode = string.Empty;

        // When isReload is set, each bonusTable row is first deleted by its unique code, so the rows
        // re-posted below do not duplicate them.
        if (isReload)
        {
            foreach (object dr in bonusTable.Rows)
            {
                uniqueCode = ValueConverter.ToText(((DataRow)dr)[StringTable.ains(1115342924)]);

                writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114959092));
                // Each delete is filtered on a single column compared with the row's unique code,
                // and the operator and trailing text come from StringTable.
                writer.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), uniqueCode, StringTable.ains(1114674021));
                writer.EndCommand();
            }
        }

        // In Edit mode the earlier postings are cleared under documentNumber, the number stored
        // for the document, before anything is posted under the number typed in codeEdit.
        if (editMode == ValueConverter.EditMode.Edit)
        {
            number = documentNumber;
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
            {
                // The ledger entries are reversed only in Immediate mode, since only that mode
                // posts them in the loop below.
                WriteLedgerTable(number, ref writer);
            }
            // This call runs in Edit mode in every posting mode. It comes after the ledger
            // reversal, which WriteLedgerTable drives from a query of the stored lines.
            priceCalculator.uri(number, currentMode, StringTable.ains(1114675194), ref writer);
        }

        foreach (DataRow dr in bonusTable.Rows)
        {
            // number is reread from codeEdit for each row, so after the edit block it no longer
            // holds documentNumber.
            number = codeEdit.Text.Trim();
            uniqueCode = ValueConverter.ToText(dr[StringTable.ains(1115342924)]);

            // This flag value is the same one WriteDetailRows treats as an insert. Those rows get
            // codes prefixed with the document number, the same way new detail lines are stored.
            if (ValueConverter.ToText(dr[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
            {
                // For example, number "D7" and a row code "3" give itemCode "D73". The parent code
                // gets the same prefix only when the row has a parent, and otherwise stays empty.
                itemCode = number + ValueConverter.ToText(dr[StringTable.ains(1114679833)]);
                parentCode = string.Empty;
                if (!ValueConverter.ToText(dr[StringTable.ains(1115393228)]).Equals(string.Empty))
                {
                    parentCode = number + ValueConverter.ToText(dr[StringTable.ains(1115393228)]);
                }

                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
                {
                    decimal amount = 0;
                    // Rows with a parent are priced under the parent code, and rows without one
                    // under their own item code. The returned amount then goes into the header
                    // row.
                    if (!ValueConverter.ToText(dr[StringTable.ains(1115393228)]).Equals(string.Empty))
                    {
                        amount = priceCalculator.urd(uniqueCode, parentCode, number, dateEdit.DateTime, currentMode, statusFilterComboBox.EditValue.ToString(), ValueConverter.ToText(dr[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114663786)]), ref writer);
                    }
                    else
                    {
                        amount = priceCalculator.urd(uniqueCode, itemCode, number, dateEdit.DateTime, currentMode, statusFilterComboBox.EditValue.ToString(), ValueConverter.ToText(dr[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114663786)]), ref writer);
                    }
                    // A second urd call, with another argument list, records the row's codes and
                    // unit under a fixed type value. It passes null in one position.
                    priceCalculator.urd(uniqueCode, ValueConverter.ToText(dr[StringTable.ains(1114663675)]), itemCode, parentCode, (string)null, number, currentMode, StringTable.ains(1114674978), ref writer);
                    // The header row gets the amount from the pricing call above, so
                    // WriteHeaderRow has to come after it.
                    WriteHeaderRow(ref writer, parentCode, ValueConverter.ToText(dr[StringTable.ains(1114663675)]), amount);
                }
            }
            else
            {
                // Rows not flagged as new take their item and parent codes as they stand, without
                // the document-number prefix.
                itemCode = ValueConverter.ToText(dr[StringTable.ains(1114679833)]);
                parentCode = ValueConverter.ToText(dr[StringTable.ains(1115393228)]);

                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
                {
                    decimal amount = 0;
                    if (!ValueConverter.ToText(dr[StringTable.ains(1115393228)]).Equals(string.Empty))
                    {
                        amount = priceCalculator.urd(uniqueCode, parentCode, number, dateEdit.DateTime, currentMode, statusFilterComboBox.EditValue.ToString(), ValueConverter.ToText(dr[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114663786)]), ref writer);
                    }
                    else
                    {
                        amount = priceCalculator.urd(uniqueCode, itemCode, number, dateEdit.DateTime, currentMode, statusFilterComboBox.EditValue.ToString(), ValueConverter.ToText(dr[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114663786)]), ref writer);
                    }
                    priceCalculator.urd(uniqueCode, ValueConverter.ToText(dr[StringTable.ains(1114663675)]), itemCode, parentCode, (string)null, number, currentMode, StringTable.ains(1114674978), ref writer);
                    WriteHeaderRow(ref writer, parentCode, ValueConverter.ToText(dr[StringTable.ains(1114663675)]), amount);
                }
            }
        }
    }

    /// <summary>
    /// Queries the stored rows for the given document number and reverses two entries for each row:
    /// one keyed by the unique code joined to the item code, and one by the unique code joined to
    /// the parent code. The joining text comes from StringTable.
    /// </summary>
    private void WriteLedgerTable(string number, ref RecordWriter3 writer)
    {
        string uniqueCode = string.Empty;
        string sql = string.Empty;

        sql = StringTable.ains(1115386109);

        DataTable dt = null;

        writer.Begin(RecordWriter3.BatchAction.Query);
        writer.SetSql(sql);
        writer.SetValue(StringTable.ains(1115386032), number);

        // A positive result from Run is taken as a failed query, and the method returns with
        // nothing reversed. WriteDetailRows, WriteSummaryRows and WriteAmountRows handle it the
        // same way.
        if (writer.Run(ref dt) > 0) { return; }

        foreach (DataRow dr in dt.Rows)
        {
            uniqueCode = ValueConverter.ToText(dr[StringTable.ains(1115342924)]);
            string itemCode = ValueConverter.ToText(dr[StringTable.ains(1114679833)]);
            string parentCode = ValueConverter.ToText(dr[StringTable.ains(1115393228)]);

            // For example, unique code "U1" and item code "D73" give the key "U1", then the
            // joining text, then "D73". The row's own number column and unit-type column go in as
            // the other arguments.
            priceCalculator.ReverseLineEntry(uniqueCode + StringTable.ains(1114678098) + itemCode, ValueConverter.ToText(dr[StringTable.ains(1114679816)]), ValueConverter.ToText(dr[StringTable.ains(1114663675)]), ref writer);
            // The parent entry is reversed even when parentCode is empty. The key is then just the
            // unique code followed by the joining text.
            priceCalculator.ReverseLineEntry(uniqueCode + StringTable.ains(1114678098) + parentCode, ValueConverter.ToText(dr[StringTable.ains(1114679816)]), ValueConverter.ToText(dr[StringTable.ains(1114663675)]), ref writer);
        }
    }

    /// <summary>
    /// First removes the stored lines that are no longer in detailTable, undoing their stock and cost
    /// effect. Then posts every current line according to its flag. A failed load of the stored
    /// lines stops the whole method before any line is posted.
    /// </summary>
    private void WriteDetailRows(ref RecordWriter3 writer, string documentNo, DateTime postDate)
    {
        // rate and label are overwritten for each detail line by UiHelper.ReadAmountAndLabel, so
        // they always hold the current line's parent values.
        decimal rate = 0;
        string label = string.Empty;
        string code = string.Empty;
        string number = documentNo;
        // This query loads the stored detail lines by documentNo. The second pass below then
        // writes under the codeEdit text.
        string sql = StringTable.ains(1115525341);
        DataTable existingRows = null;

        writer.Begin(RecordWriter3.BatchAction.Query);
        writer.SetSql(sql);
        writer.SetValue(StringTable.ains(1114679816), number);

        if (writer.Run(ref existingRows) > 0) { return; }

        foreach (DataRow dr in existingRows.Rows)
        {
            code = ValueConverter.ToText(dr[StringTable.ains(1114679833)]);
            string unit = ValueConverter.ToText(dr[StringTable.ains(1114773296)]);
            string baseUnit = ValueConverter.ToText(dr[StringTable.ains(1114663655)]);
            string costType = ValueConverter.ToText(dr[StringTable.ains(1115389434)]);
            decimal unitCost = ValueConverter.ToDecimal(dr[StringTable.ains(1114959212)]);

            // A stored line whose code is missing from detailTable was deleted in the form. Its effect is
            // undone, and then its row is deleted.
            if (ValueConverter.FindRowIndex(detailTable, StringTable.ains(1114679833), code) == -1)
            {
                // The stored row is found again by code. The Immediate branch reads quantity and
                // rate from dr, and the Deferred branch reads quantity from this row.
                DataRow existing = ValueConverter.FindRow(existingRows, StringTable.ains(1114679833), code);
                decimal existingQuantity = ValueConverter.ToDecimal(existing[StringTable.ains(1114698715)]);

                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
                {
                    // The reversal amount is the stored quantity times the stored rate. For
                    // example, 5 × 12 = 60 base units, posted at the stored unit cost in
                    // savedWarehouseCode with the flag set to true.
                    priceCalculator.PostStockAtCost(unit, savedWarehouseCode, baseUnit, ValueConverter.ToDecimal(dr[StringTable.ains(1114698715)]) * ValueConverter.ToDecimal(dr[StringTable.ains(1115389417)]), unitCost, costType, true, ref writer);
                    // After the stock reversal, this call gets the line code, the number column
                    // and the unit.
                    priceCalculator.urd(code, ValueConverter.ToText(dr[StringTable.ains(1114679816)]), ValueConverter.ToText(dr[StringTable.ains(1114773296)]), ref writer);
                }
                else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Deferred)
                {
                    string existingUnit = ValueConverter.ToText(existing[StringTable.ains(1114773296)]);
                    string existingBaseUnit = ValueConverter.ToText(existing[StringTable.ains(1114663655)]);
                    decimal existingCost = ValueConverter.ToDecimal(existing[StringTable.ains(1115288874)]);
                    // Deferred mode undoes the line with the stored cost column and not the unit
                    // cost used above. The quantity is scaled the same way, for example 5 × 12 =
                    // 60.
                    priceCalculator.urd(code, documentNo, savedWarehouseCode, existingUnit, existingQuantity * ValueConverter.ToDecimal(dr[StringTable.ains(1115389417)]), existingBaseUnit, existingCost, ref writer);
                }

                // The stored row is deleted in every posting mode, and only after its effect has
                // been undone.
                writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115389337));
                writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), code, string.Empty);
                writer.EndCommand();
            }
        }

        // From here on, lines are written under the number in codeEdit and not under documentNo.
        number = codeEdit.Text.Trim();

        foreach (DataRow line in detailTable.Rows)
        {
            code = ValueConverter.ToText(line[StringTable.ains(1114679833)]);
            string parentCode = ValueConverter.ToText(line[StringTable.ains(1115390203)]);
            // rate and label come from the parent line in mainTable. Every quantity below is scaled by
            // this rate, for example 5 × rate 12 = 60 base units.
            UiHelper.ReadAmountAndLabel(mainTable, parentCode, ref rate, ref label);
            // kind picks how the line value is computed and is also stored on the line.
            string kind = ValueConverter.ToText(line[StringTable.ains(1114700248)]);
            string flag = ValueConverter.ToText(line[StringTable.ains(1114638846)]);

            // The flag picks one of four paths. The first rewrites the whole line and moves stock.
            // The second inserts a new line and issues stock. The third updates only rate, label,
            // value and cost, with no stock movement. Any other flag updates those four columns
            // and moves stock like the first.
            if (flag.Equals(StringTable.ains(1114642200)))
            {
                // The stored version of the line gives the old unit, quantity, rate and cost that
                // have to be reversed before the new values are posted.
                DataRow existing = ValueConverter.FindRow(existingRows, StringTable.ains(1114679833), code);
                string oldUnit = ValueConverter.ToText(existing[StringTable.ains(1114773296)]);
                string newUnit = ValueConverter.ToText(line[StringTable.ains(1114773296)]);
                string oldBaseUnit = ValueConverter.ToText(existing[StringTable.ains(1114663655)]);
                string newBaseUnit = ValueConverter.ToText(line[StringTable.ains(1114663655)]);
                decimal oldQuantity = ValueConverter.ToDecimal(existing[StringTable.ains(1114698715)]);
                decimal newQuantity = ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]);
                string lineMode = ValueConverter.ToText(line[StringTable.ains(1114682231)]);
                string lineType = ValueConverter.ToText(line[StringTable.ains(1114769599)]);
                decimal oldRate = ValueConverter.ToDecimal(existing[StringTable.ains(1115389417)]);
                decimal oldCost = ValueConverter.ToDecimal(existing[StringTable.ains(1114959212)]);
                decimal newCost = ValueConverter.ToDecimal(line[StringTable.ains(1114959212)]);
                decimal value = 0;

                // Only one line type gets a value, and every other type stores 0. For the two
                // listed kinds the value is price × rate × quantity, for example 2.5 × 12 × 4 =
                // 120. Other kinds are costed in Immediate mode only. In Deferred mode they keep 0
                // until the extra update below.
                if (lineType.Equals(StringTable.ains(1114674954)))
                {
                    if (kind.Equals(StringTable.ains(1114770109)) || kind.Equals(StringTable.ains(1114770103)))
                    {
                        value = ValueConverter.ToDecimal(line[StringTable.ains(1114663786)]) * rate * ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]);
                    }
                    else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
                    {
                        value = priceCalculator.CalculateCostValue(ValueConverter.ToText(line[StringTable.ains(1114679833)]), number, postDate, currentMode, lineMode, statusFilterComboBox.EditValue.ToString(), ValueConverter.ToText(line[StringTable.ains(1114773296)]), ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]) * rate, ValueConverter.ToText(line[StringTable.ains(1114663655)]), newCost, ref writer);
                    }
                }
                else
                {
                    value = 0;
                }

                // The update rewrites every column of the line, matched by code, and stamps it
                // with the current local time.
                writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1115389337));
                writer.SetValue(StringTable.ains(1114679833), ValueConverter.ToText(line[StringTable.ains(1114679833)]));
                writer.SetValue(StringTable.ains(1115390203), ValueConverter.ToText(line[StringTable.ains(1115390203)]));
                writer.SetValue(StringTable.ains(1114679816), number);
                writer.SetValue(StringTable.ains(1114682231), currentMode);
                writer.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(line[StringTable.ains(1114663675)]));
                writer.SetValue(StringTable.ains(1114773296), ValueConverter.ToText(line[StringTable.ains(1114773296)]));
                writer.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]));
                writer.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(line[StringTable.ains(1114663655)]));
                writer.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(line[StringTable.ains(1114663786)]));
                writer.SetValue(StringTable.ains(1115389417), rate);
                writer.SetValue(StringTable.ains(1115463159), label);
                writer.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(line[StringTable.ains(1114637804)]));
                writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
                writer.SetValue(StringTable.ains(1115470988), kind);
                writer.SetValue(StringTable.ains(1115525385), value);
                writer.SetValue(StringTable.ains(1114959212), newCost);
                writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), code, string.Empty);
                writer.EndCommand();

                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
                {
                    // This single call reverses the old posting and posts the new one. For
                    // example, old 5 × 12 = 60 units at oldCost from savedWarehouseCode, and new
                    // −(4 × 12) = −48 at newCost under statusFilterComboBox.Text. The negative
                    // sign marks the new amount as an issue.
                    priceCalculator.ReverseAndPostStockAtCost(oldUnit, savedWarehouseCode, oldBaseUnit, oldQuantity * oldRate, oldCost, statusFilterComboBox.Text, newBaseUnit, decimal.MinusOne * newQuantity * rate, newCost, lineMode, true, ref writer);
                }
                else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Deferred)
                {
                    decimal existingCost = ValueConverter.ToDecimal(existing[StringTable.ains(1115288874)]);
                    // Deferred mode replaces the earlier issue with the new quantity, for example
                    // 4 × 12 = 48, keyed by the line code and number.
                    priceCalculator.ReplaceStockIssue(code, number, newUnit, lineMode, savedWarehouseCode, oldQuantity * oldRate, oldBaseUnit, existingCost, statusFilterComboBox.EditValue.ToString(), newQuantity * rate, newBaseUnit, ref writer);
                    // The value is recomputed from the current unit cost, for example 2 × rate 12
                    // × quantity 4 = 96. The extra update below then overwrites the value written
                    // a moment earlier.
                    value = priceCalculator.GetCurrentUnitCost(ValueConverter.ToText(line[StringTable.ains(1114773296)]), statusFilterComboBox.EditValue.ToString(), ref writer);
                    value = value * rate * ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]);

                    writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1115389337));
                    writer.SetValue(StringTable.ains(1115525385), value);
                    writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), code, string.Empty);
                    writer.EndCommand();
                }
            }
            else if (flag.Equals(StringTable.ains(1114642196)))
            {
                // New lines get the document-number prefix on both codes, matching how
                // WriteAllRows builds codes for new bonusTable rows.
                string newCode = number + ValueConverter.ToText(line[StringTable.ains(1114679833)]);
                string newParentCode = number + ValueConverter.ToText(line[StringTable.ains(1115390203)]);
                string parentFlag = ValueConverter.ToText(line[StringTable.ains(1115525084)]);
                // When editing under a parent that is not itself new, the parent is already stored
                // with its final code. Its code is used unprefixed so the new child still points
                // at it. In a new document, both codes get the prefix.
                if (editMode == ValueConverter.EditMode.Edit && !parentFlag.Equals(StringTable.ains(1114642196)))
                {
                    newParentCode = ValueConverter.ToText(line[StringTable.ains(1115390203)]);
                }
                string unit = ValueConverter.ToText(line[StringTable.ains(1114773296)]);
                string baseUnit = ValueConverter.ToText(line[StringTable.ains(1114663655)]);
                decimal quantity = ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]);
                string lineMode = ValueConverter.ToText(line[StringTable.ains(1114682231)]);
                string lineType = ValueConverter.ToText(line[StringTable.ains(1114769599)]);
                decimal unitCost = ValueConverter.ToDecimal(line[StringTable.ains(1114959212)]);
                decimal value = 0;

                if (lineType.Equals(StringTable.ains(1114674954)))
                {
                    if (kind.Equals(StringTable.ains(1114770109)) || kind.Equals(StringTable.ains(1114770103)))
                    {
                        value = ValueConverter.ToDecimal(line[StringTable.ains(1114663786)]) * rate * ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]);
                    }
                    else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
                    {
                        value = priceCalculator.CalculateCostValue(newCode, number, postDate, currentMode, lineMode, statusFilterComboBox.EditValue.ToString(), ValueConverter.ToText(line[StringTable.ains(1114773296)]), ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]) * rate, ValueConverter.ToText(line[StringTable.ains(1114663655)]), unitCost, ref writer);
                    }
                }
                else
                {
                    value = 0;
                }

                // The insert uses the prefixed newCode, so later lookups of this line by code have
                // to use newCode.
                writer.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1115389337));
                writer.SetValue(StringTable.ains(1114679833), newCode);
                writer.SetValue(StringTable.ains(1115390203), newParentCode);
                writer.SetValue(StringTable.ains(1114679816), number);
                writer.SetValue(StringTable.ains(1114682231), currentMode);
                writer.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(line[StringTable.ains(1114663675)]));
                writer.SetValue(StringTable.ains(1114773296), ValueConverter.ToText(line[StringTable.ains(1114773296)]));
                writer.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]));
                writer.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(line[StringTable.ains(1114663655)]));
                writer.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(line[StringTable.ains(1114663786)]));
                writer.SetValue(StringTable.ains(1115389417), rate);
                writer.SetValue(StringTable.ains(1115463159), label);
                writer.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(line[StringTable.ains(1114637804)]));
                writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
                writer.SetValue(StringTable.ains(1115470988), kind);
                writer.SetValue(StringTable.ains(1115525385), value);
                writer.SetValue(StringTable.ains(1114959212), unitCost);
                writer.EndCommand();

                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
                {
                    // A new line has nothing to reverse, so Immediate mode only issues the
                    // negative quantity, for example −(3 × 12) = −36, keyed by
                    // statusFilterComboBox.Text.
                    priceCalculator.PostStockAtCost(unit, statusFilterComboBox.Text, baseUnit, decimal.MinusOne * quantity * rate, unitCost, lineMode, true, ref writer);
                }
                else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Deferred)
                {
                    // Deferred mode records the issue with a positive quantity, for example 3 × 12
                    // = 36. It then sets the line value from the current unit cost, the same way
                    // as for changed lines.
                    priceCalculator.PostStockIssue(newCode, number, statusFilterComboBox.EditValue.ToString(), lineMode, unit, quantity * rate, baseUnit, ref writer);
                    value = priceCalculator.GetCurrentUnitCost(ValueConverter.ToText(line[StringTable.ains(1114773296)]), statusFilterComboBox.EditValue.ToString(), ref writer);
                    value = value * rate * ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]);

                    writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1115389337));
                    writer.SetValue(StringTable.ains(1115525385), value);
                    // The follow-up update has to match on newCode, because code still holds the
                    // unprefixed value from detailTable.
                    writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), newCode, string.Empty);
                    writer.EndCommand();
                }
            }
            else if (flag.Equals(StringTable.ains(1115302977)))
            {
                // This path moves no stock. Only the line's rate, label, value and unit cost are
                // refreshed.
                string lineCode = ValueConverter.ToText(line[StringTable.ains(1114679833)]);
                string unit = ValueConverter.ToText(line[StringTable.ains(1114773296)]);
                string baseUnit = ValueConverter.ToText(line[StringTable.ains(1114663655)]);
                decimal quantity = ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]);
                string lineMode = ValueConverter.ToText(line[StringTable.ains(1114682231)]);
                string lineType = ValueConverter.ToText(line[StringTable.ains(1114769599)]);
                decimal unitCost = ValueConverter.ToDecimal(line[StringTable.ains(1114959212)]);
                decimal value = 0;

                if (lineType.Equals(StringTable.ains(1114674954)))
                {
                    if (kind.Equals(StringTable.ains(1114770109)) || kind.Equals(StringTable.ains(1114770103)))
                    {
                        value = ValueConverter.ToDecimal(line[StringTable.ains(1114663786)]) * rate * ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]);
                    }
                    else
                    {
                        // Unlike the other paths, this one calls CalculateCostValue in every
                        // posting mode, not only in Immediate.
                        value = priceCalculator.CalculateCostValue(lineCode, number, postDate, currentMode, lineMode, statusFilterComboBox.EditValue.ToString(), unit, quantity * rate, baseUnit, unitCost, ref writer);
                    }
                }
                else
                {
                    value = 0;
                }

                writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1115389337));
                writer.SetValue(StringTable.ains(1115389417), rate);
                writer.SetValue(StringTable.ains(1115463159), label);
                writer.SetValue(StringTable.ains(1115525385), value);
                writer.SetValue(StringTable.ains(1114959212), unitCost);
                writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), code, string.Empty);
                writer.EndCommand();
            }
            else
            {
                // Any other flag refreshes the same four columns as the path above. It still
                // reverses the old stock and posts the new stock, using the same calls as the
                // first path.
                DataRow existing = ValueConverter.FindRow(existingRows, StringTable.ains(1114679833), code);
                string oldUnit = ValueConverter.ToText(existing[StringTable.ains(1114773296)]);
                string newUnit = ValueConverter.ToText(line[StringTable.ains(1114773296)]);
                string oldBaseUnit = ValueConverter.ToText(existing[StringTable.ains(1114663655)]);
                string newBaseUnit = ValueConverter.ToText(line[StringTable.ains(1114663655)]);
                decimal oldQuantity = ValueConverter.ToDecimal(existing[StringTable.ains(1114698715)]);
                decimal newQuantity = ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]);
                string lineMode = ValueConverter.ToText(line[StringTable.ains(1114682231)]);
                string lineType = ValueConverter.ToText(line[StringTable.ains(1114769599)]);
                decimal oldRate = ValueConverter.ToDecimal(existing[StringTable.ains(1115389417)]);
                decimal oldCost = ValueConverter.ToDecimal(existing[StringTable.ains(1114959212)]);
                decimal newCost = ValueConverter.ToDecimal(line[StringTable.ains(1114959212)]);
                decimal value = 0;

                if (lineType.Equals(StringTable.ains(1114674954)))
                {
                    if (kind.Equals(StringTable.ains(1114770109)) || kind.Equals(StringTable.ains(1114770103)))
                    {
                        value = ValueConverter.ToDecimal(line[StringTable.ains(1114663786)]) * rate * ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]);
                    }
                    else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
                    {
                        value = priceCalculator.CalculateCostValue(ValueConverter.ToText(line[StringTable.ains(1114679833)]), number, postDate, currentMode, lineMode, statusFilterComboBox.EditValue.ToString(), ValueConverter.ToText(line[StringTable.ains(1114773296)]), ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]) * rate, ValueConverter.ToText(line[StringTable.ains(1114663655)]), newCost, ref writer);
                    }
                }
                else
                {
                    value = 0;
                }

                writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1115389337));
                writer.SetValue(StringTable.ains(1115389417), rate);
                writer.SetValue(StringTable.ains(1115463159), label);
                writer.SetValue(StringTable.ains(1115525385), value);
                writer.SetValue(StringTable.ains(1114959212), newCost);
                writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), code, string.Empty);
                writer.EndCommand();

                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
                {
                    priceCalculator.ReverseAndPostStockAtCost(oldUnit, savedWarehouseCode, oldBaseUnit, oldQuantity * oldRate, oldCost, statusFilterComboBox.Text, newBaseUnit, decimal.MinusOne * newQuantity * rate, newCost, lineMode, true, ref writer);
                }
                else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Deferred)
                {
                    decimal existingCost = ValueConverter.ToDecimal(existing[StringTable.ains(1115288874)]);
                    priceCalculator.ReplaceStockIssue(code, number, newUnit, lineMode, savedWarehouseCode, oldQuantity * oldRate, oldBaseUnit, existingCost, statusFilterComboBox.EditValue.ToString(), newQuantity * rate, newBaseUnit, ref writer);
                    value = priceCalculator.GetCurrentUnitCost(ValueConverter.ToText(line[StringTable.ains(1114773296)]), statusFilterComboBox.EditValue.ToString(), ref writer);
                    value = value * rate * ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]);

                    writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1115389337));
                    writer.SetValue(StringTable.ains(1115525385), value);
                    writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), code, string.Empty);
                    writer.EndCommand();
                }
            }
        }
    }

    /// <summary>
    /// sourceType selects one of five tables and its id column. It then reads amounts for the
    /// codeEdit document and writes a journal line for each positive amount to the given account.
    /// Each written line takes the next postedEntryNumber. An unmatched sourceType leaves table and
    /// idColumn empty, and the query is still built and run.
    /// </summary>
    private void WriteSummaryRows(ref RecordWriter3 writer, string memo, string sourceType, string account, DateTime postDate)
    {
        string table = string.Empty;
        string idColumn = string.Empty;
        string code = string.Empty;
        string refNo = string.Empty;
        string query = string.Empty;
        decimal amount = 0;
        decimal computed = 0;

        if (sourceType.Equals(StringTable.ains(1114689329)))
        {
            table = StringTable.ains(1114928521);
            // The first two source types share the same id column and also take the
            // recomputed-amount path below.
            idColumn = StringTable.ains(1114928560);
        }
        else if (sourceType.Equals(StringTable.ains(1114680627)))
        {
            table = StringTable.ains(1114928558);
            idColumn = StringTable.ains(1114928560);
        }
        else if (sourceType.Equals(StringTable.ains(1114927692)))
        {
            table = StringTable.ains(1114927687);
            idColumn = StringTable.ains(1114927717);
        }
        else if (sourceType.Equals(StringTable.ains(1114927639)))
        {
            table = StringTable.ains(1114927618);
            idColumn = StringTable.ains(1114927658);
        }
        else if (sourceType.Equals(StringTable.ains(1114927652)))
        {
            table = StringTable.ains(1114927825);
            idColumn = StringTable.ains(1114927857);
        }

        code = codeEdit.Text.Trim();

        // The query text is assembled from fixed fragments with the table and id column in
        // between. Only the document code goes in as a parameter.
        query = StringTable.ains(1115386140) + table + StringTable.ains(1115419818) + idColumn + StringTable.ains(1115420145) + table;
        DataTable dt = null;

        writer.Begin(RecordWriter3.BatchAction.Query);
        writer.SetSql(query);
        writer.SetValue(StringTable.ains(1114679816), code);

        if (writer.Run(ref dt) > 0) { return; }

        foreach (DataRow dr in dt.Rows)
        {
            amount = ValueConverter.ToDecimal(dr[StringTable.ains(1114927170)]);
            // Amounts are rounded to AppSettings.MoneyRoundingDecimals decimal places, with halves rounded away
            // from zero. With 2 places, 1.005 becomes 1.01.
            amount = Math.Round(amount, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
            refNo = ValueConverter.ToText(dr[StringTable.ains(1114927217)]);

            if (sourceType.Equals(StringTable.ains(1114689329)) || sourceType.Equals(StringTable.ains(1114680627)))
            {
                // For the first two source types the rounded stored amount is not used. The posted
                // figure comes from CalculateAccountPostingAmount, which gets the price type text,
                // the rate and the row's reference number. Convert.ToDecimal turns a null
                // EditValue into 0 and throws on text that is not numeric.
                computed = priceCalculator.CalculateAccountPostingAmount(code, priceTypeComboBox.Text, Convert.ToDecimal(rateEdit2.EditValue), refNo, sourceType, ref writer);

                // Only positive amounts are posted. The entry counter postedEntryNumber goes up only when an
                // entry is actually written, so entry numbers have no gaps.
                if (computed > 0)
                {
                    postedEntryNumber++;
                    journalPoster.WriteDetailLinesA(refNo, computed, account, postedEntryNumber, code, StringTable.ains(1114674994), postDate, StringTable.ains(1114679482), memo, Convert.ToString(extraInfoEdit.EditValue), Convert.ToString(priceTypeComboBox.EditValue), Convert.ToDecimal(rateEdit2.EditValue), JournalWriter3.SettingKeySeven, String.Empty, ref writer);
                }
            }
            else if (amount > 0)
            {
                // Every other source type posts its rounded stored amount. Zero and negative
                // amounts are skipped and do not use up an entry number.
                postedEntryNumber++;
                journalPoster.WriteDetailLinesA(refNo, amount, account, postedEntryNumber, code, StringTable.ains(1114674994), postDate, StringTable.ains(1114679482), memo, Convert.ToString(extraInfoEdit.EditValue), Convert.ToString(priceTypeComboBox.EditValue), Convert.ToDecimal(rateEdit2.EditValue), JournalWriter3.SettingKeySeven, String.Empty, ref writer);
            }
        }
    }

    /// <summary>
    /// Reads the amount rows of one of three tables for the codeEdit document and this sourceType.
    /// Each positive amount is written as a journal line to a fixed account, and each written
    /// amount is added to total, which the caller carries across calls. For example, total 100 with
    /// posted rows 20 and 5 comes back as 125.
    /// </summary>
    private void WriteAmountRows(ref RecordWriter3 writer, string memo, string sourceType, DateTime postDate, ref decimal total)
    {
        decimal amount = 0;
        string table = string.Empty;
        string code = string.Empty;
        string refNo = string.Empty;
        string query = string.Empty;

        // An unmatched sourceType leaves table empty, but the query is still built from it.
        if (sourceType.Equals(StringTable.ains(1114684731)))
        {
            table = StringTable.ains(1114928558);
        }
        else if (sourceType.Equals(StringTable.ains(1114770109)))
        {
            table = StringTable.ains(1115525436);
        }
        else if (sourceType.Equals(StringTable.ains(1114770103)))
        {
            table = StringTable.ains(1115525597);
        }

        code = codeEdit.Text.Trim();

        // The table name appears twice in the query. The document code and sourceType are passed
        // as parameters.
        query = StringTable.ains(1115525627) + table + StringTable.ains(1115525609) + table + StringTable.ains(1115528909);

        DataTable dt = null;

        writer.Begin(RecordWriter3.BatchAction.Query);
        writer.SetSql(query);
        writer.SetValue(StringTable.ains(1114679816), code);
        writer.SetValue(StringTable.ains(1115470988), sourceType);

        if (writer.Run(ref dt) > 0) { return; }

        foreach (DataRow dr in dt.Rows)
        {
            amount = ValueConverter.ToDecimal(dr[StringTable.ains(1115528943)]);

            // Rounding follows the same rule as WriteSummaryRows, using
            // AppSettings.MoneyRoundingDecimals places with halves rounded away from zero.
            amount = Math.Round(amount, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);

            refNo = ValueConverter.ToText(dr[StringTable.ains(1114927217)]);

            if (sourceType.Equals(StringTable.ains(1114684731)))
            {
                // For this source type the rounded stored amount is replaced by
                // RecalculatePostingAmount, and the recalculated figure is not rounded again here.
                amount = priceCalculator.RecalculatePostingAmount(code, priceTypeComboBox.Text, Convert.ToDecimal(rateEdit2.EditValue), refNo, sourceType, ref writer);
            }

            // Only positive amounts are written and added to total, so a skipped row leaves both
            // postedEntryNumber and total unchanged.
            if (amount > 0)
            {
                // When UseRelatedPostingAccount is on, this source type gets a newly made reference number instead of
                // the stored one.
                if (AppSettings.UseRelatedPostingAccount && sourceType.Equals(StringTable.ains(1114684731)))
                {
                    refNo = journalPoster.QueryRelatedString(statusFilterComboBox.EditValue.ToString());
                }

                // postedEntryNumber goes up before the line is written, so the first entry written
                // from a counter of 0 is numbered 1.
                postedEntryNumber++;
                journalPoster.WriteDetailLinesA(refNo, amount, StringTable.ains(1114675130), postedEntryNumber, code, StringTable.ains(1114674994), postDate, StringTable.ains(1114679482), memo, Convert.ToString(extraInfoEdit.EditValue), Convert.ToString(priceTypeComboBox.EditValue), Convert.ToDecimal(rateEdit2.EditValue), JournalWriter3.SettingKeySeven, String.Empty, ref writer);
                // total adds the same amount that was written, after any recalculation and not the
                // stored figure.
                total = total + amount;
            }
        }
    }
}
