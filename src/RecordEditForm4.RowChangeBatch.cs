/*
 * Queues database commands on the RecordWriter3 passed in by reference, with each command built as
 * Begin, then SetValue and AddWhereCondition calls, then EndCommand. Every row of deletedRowsTable
 * first becomes delete commands. After that, the radio group mode picks one of two paths. One path
 * writes a single record from the editor controls and returns. The other walks gridTable and
 * writes an insert or update for each row, plus mode-specific detail or slot records. Both paths
 * call the two rekey methods when isSaved is false, and both return 1.
 */
using System;
using System.Data;

using DevExpress.XtraEditors;

public sealed partial class RecordEditForm4 : XtraForm
{
    /// <summary>
    /// The writer is passed by ref and is also handed on by ref to RekeyLinkedRecords and
    /// RekeyItemRecords, so those calls queue on whatever writer they are given; this method never
    /// reassigns it.
    /// </summary>
    private int SubmitBatch(ref RecordWriter3 os)
    {
        string strId, strCarNo, strCarType;
        string strBrand, strColor;
        string strExtra1, strExtra2;
        foreach (DataRow drow in deletedRowsTable.Rows)
        {
            // Each variable is cleared and then reassigned from the current row, so no value can
            // carry over from the previous deleted row.
            strId = string.Empty;
            strCarNo = string.Empty;
            strCarType = string.Empty;
            strBrand = string.Empty;
            strColor = string.Empty;
            strExtra1 = string.Empty;
            strExtra2 = string.Empty;
            strId = ValueConverter.ToText(drow[StringTable.ains(1114783710)]);
            strCarNo = ValueConverter.ToText(drow[StringTable.ains(1114783693)]);
            strCarType = ValueConverter.ToText(drow[StringTable.ains(1114783737)]);
            strBrand = ValueConverter.ToText(drow[StringTable.ains(1114783733)]);
            strColor = ValueConverter.ToText(drow[StringTable.ains(1114783713)]);
            strExtra1 = ValueConverter.ToText(drow[StringTable.ains(1114783645)]);
            strExtra2 = ValueConverter.ToText(drow[StringTable.ains(1114783625)]);
            // Each deleted row yields up to seven delete commands, one for each non-blank value.
            // The test trims first, so a value of only spaces queues nothing. A row whose only
            // filled column is the id queues exactly one delete.
            if (!strId.Trim().Equals(string.Empty))
            {
                // The id value deletes from the table named by ains(1114747711). The other six
                // values delete from ains(1114747687). All seven match the column ains(1114679833)
                // with the operator ains(1114673589).
                os.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114747711));
                os.AddWhereCondition(StringTable.ains(1114679833), StringTable.ains(1114673589), strId); 
                os.EndCommand();
            }
            if (!strCarNo.Trim().Equals(string.Empty))
            {
                os.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114747687));
                os.AddWhereCondition(StringTable.ains(1114679833), StringTable.ains(1114673589), strCarNo);
                os.EndCommand();
            }
            if (!strCarType.Trim().Equals(string.Empty))
            {
                os.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114747687));
                os.AddWhereCondition(StringTable.ains(1114679833), StringTable.ains(1114673589), strCarType);
                os.EndCommand();
            }
            if (!strBrand.Trim().Equals(string.Empty))
            {
                os.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114747687));
                os.AddWhereCondition(StringTable.ains(1114679833), StringTable.ains(1114673589), strBrand);
                os.EndCommand();
            }
            if (!strColor.Trim().Equals(string.Empty))
            {
                os.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114747687));
                os.AddWhereCondition(StringTable.ains(1114679833), StringTable.ains(1114673589), strColor);
                os.EndCommand();
            }
            if (!strExtra1.Trim().Equals(string.Empty))
            {
                os.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114747687));
                os.AddWhereCondition(StringTable.ains(1114679833), StringTable.ains(1114673589), strExtra1);
                os.EndCommand();
            }
            if (!strExtra2.Trim().Equals(string.Empty))
            {
                os.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114747687));
                os.AddWhereCondition(StringTable.ains(1114679833), StringTable.ains(1114673589), strExtra2);
                os.EndCommand();
            }
        }

        // Called after the deletes are queued and before gridTable is captured, so the row loop
        // sees the table as this call leaves it.
        BuildSummaryTable();

        DataTable rows = gridTable;
        // EditValue.ToString() throws a NullReferenceException if the radio group has no value. A
        // mode that matches none of the checked values still reaches the per-row insert and update
        // writes below, but adds no detail or slot records.
        string mode = modeRadioGroup.EditValue.ToString();
        string separator = StringTable.ains(1114678098);

        // Single-record path: values come from the editor controls, not from gridTable, and the
        // method returns before the row loop runs.
        if (mode.Equals(StringTable.ains(1114666542)))
        {
            // An empty row state field means the record is not yet stored; only then is
            // detailRowCount bumped.
            bool isNew = valueEditC.Text.Equals(string.Empty);
            if (isNew)
            {
                detailRowCount++;
            }
            string code = codeEdit2.Text.Trim();
            // A fresh key is built on every save from the site code, the trimmed code and the
            // current tick count, so an update also rewrites the stored key; the old key in
            // valueEditD is what the update matches on.
            string recordKey = AppSettings.OfficeCode + separator + code + separator
                + DateTime.Now.Ticks.ToString() + StringTable.ains(1114771656);

            if (isNew)
            {
                // An insert supplies the new key and the code as plain values and has no where
                // clause.
                os.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1114747711));
                os.SetValue(StringTable.ains(1114679833), recordKey);
                os.SetValue(StringTable.ains(1114663675), code);
            }
            else
            {
                // An update sets the same two columns, but the row is found by the where clause
                // added further down, which uses the old key held in valueEditD.
                os.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114747711));
                os.SetValue(StringTable.ains(1114663675), code);
                os.SetValue(StringTable.ains(1114679833), recordKey);
            }
            // Throws if the category combo box has no EditValue, and then nothing after this point
            // is queued.
            os.SetValue(StringTable.ains(1114663655), categoryComboBox.EditValue.ToString());
            os.SetValue(StringTable.ains(1114770329), adjustmentEdit.EditValue);
            // A fixed 1 is written here, while the row loop writes each row's own quantity into
            // the same column.
            os.SetValue(StringTable.ains(1114770324), 1);
            // A blank or whitespace code is stored as DBNull. Otherwise the untrimmed text is
            // stored, unlike codeEdit2, which is trimmed.
            if (!codeEdit.Text.Trim().Equals(string.Empty))
            {
                os.SetValue(StringTable.ains(1114663625), codeEdit.Text);
            }
            else
            {
                os.SetValue(StringTable.ains(1114663625), DBNull.Value);
            }
            os.SetValue(StringTable.ains(1114770309), amountEdit3.EditValue);
            os.SetValue(StringTable.ains(1114770358), amountEdit2.EditValue);
            // Always writes ains(1114675178). The row loop writes that value only when the
            // quantity is exactly one and the flag column matches.
            os.SetValue(StringTable.ains(1114682231), StringTable.ains(1114675178));
            os.SetValue(StringTable.ains(1114681700), DateTime.Now);
            // The where clause is added only for updates and must come before EndCommand closes
            // the command.
            if (!isNew)
            {
                os.AddWhereCondition(StringTable.ains(1114679833), StringTable.ains(1114673589), valueEditD.Text);
            }
            os.EndCommand();

            // The same two rekey calls also close the row path, so both exits handle unsaved
            // records the same way.
            if (!isSaved)
            {
                RekeyLinkedRecords(ref os, StringTable.ains(1114640806));
                RekeyItemRecords(ref os);
            }
            return 1;
        }

        // These are parallel arrays indexed by slot. The six-slot mode reads all six entries of
        // the first four arrays. The amount mode loops over the four amount columns and reuses the
        // first four id, suffix-free value and extra entries at the same index.
        int[] slotIdColumns = { 1114783444, 1114783438, 1114783480, 1114783474, 1114783468, 1114783462 };
        int[] slotSuffixes = { 1114784859, 1114784853, 1114784847, 1114784889, 1114784883, 1114784877 };
        int[] slotValueColumns = { 1114783584, 1114783514, 1114783508, 1114783502, 1114783544, 1114783538 };
        int[] slotExtraColumns = { 1114783376, 1114783370, 1114783364, 1114783422, 1114783400, 1114783394 };
        int[] slotAmountColumns = { 1114783580, 1114783561, 1114783558, 1114783603 };

        // Reset here and then counted up once for every grid row, whether or not that row is
        // written. The count is appended to each row key, so rows saved within the same tick still
        // get distinct keys. For example, the third row at tick T gets a key ending in T, the
        // separator, then 3.
        detailRowCount = 0;
        foreach (DataRow row in rows.Rows)
        {
            decimal quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114772204)]);
            string rowState = ValueConverter.ToText(row[StringTable.ains(1114651939)]);
            detailRowCount++;

            // Rows in any other state queue no row command but still go through the mode-specific
            // writes below.
            bool added = rowState.Equals(StringTable.ains(1114642196));
            bool modified = !added && rowState.Equals(StringTable.ains(1114642200));
            if (added || modified)
            {
                string code = codeEdit2.Text.Trim();
                // Every save builds a fresh key from the site code, the trimmed code, the tick
                // count and the row counter. A modified row therefore has its stored key replaced,
                // and the old key is matched in the where clause below.
                string rowKey = AppSettings.OfficeCode + separator + code + separator
                    + DateTime.Now.Ticks.ToString() + separator + detailRowCount.ToString();

                os.Begin(added ? RecordWriter3.BatchAction.Insert : RecordWriter3.BatchAction.Update, StringTable.ains(1114747711));
                os.SetValue(StringTable.ains(1114679833), rowKey);
                os.SetValue(StringTable.ains(1114663675), code);
                os.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(row[StringTable.ains(1114663655)]));
                os.SetValue(StringTable.ains(1114770329), ValueConverter.ToInt(row[StringTable.ains(1114770329)]));
                string rowCode = ValueConverter.ToText(row[StringTable.ains(1114663625)]);
                // Added rows leave the code column out when it is blank. Modified rows write
                // DBNull, which clears any stored code.
                if (added)
                {
                    if (!rowCode.Trim().Equals(string.Empty))
                    {
                        os.SetValue(StringTable.ains(1114663625), rowCode);
                    }
                    os.SetValue(StringTable.ains(1114770324), quantity);
                }
                else
                {
                    os.SetValue(StringTable.ains(1114770324), quantity);
                    if (!rowCode.Trim().Equals(string.Empty))
                    {
                        os.SetValue(StringTable.ains(1114663625), rowCode);
                    }
                    else
                    {
                        os.SetValue(StringTable.ains(1114663625), DBNull.Value);
                    }
                }
                os.SetValue(StringTable.ains(1114770309), ValueConverter.ToDecimal(row[StringTable.ains(1114770309)]));
                os.SetValue(StringTable.ains(1114770358), ValueConverter.ToDecimal(row[StringTable.ains(1114770358)]));
                // The status value is chosen here. If the quantity is exactly 1 and the flag
                // column equals ains(1114785673), the value is ains(1114675178); otherwise it is
                // ains(1114675130). A quantity of 2 gives ains(1114675130) whatever the flag is.
                if (quantity == decimal.One && ValueConverter.ToText(row[StringTable.ains(1114783239)]) == StringTable.ains(1114785673))
                {
                    os.SetValue(StringTable.ains(1114682231), StringTable.ains(1114675178));
                }
                else
                {
                    os.SetValue(StringTable.ains(1114682231), StringTable.ains(1114675130));
                }
                os.SetValue(StringTable.ains(1114681700), DateTime.Now);
                if (modified)
                {
                    // The update matches the row's current key column, read before the new rowKey
                    // takes effect.
                    os.AddWhereCondition(StringTable.ains(1114679833), StringTable.ains(1114673589), ValueConverter.ToText(row[StringTable.ains(1114679833)]));
                }
                os.EndCommand();
            }

            // The item number ends up in every detail and slot key and column written for this
            // row.
            string itemNo = ValueConverter.ToText(row[StringTable.ains(1114663403)]);

            // One detail record per row. It is new when column ains(1114783444) is blank, which is
            // also slotIdColumns[0]. entryRowCount goes up only for new details and is never reset
            // in this method.
            if (mode.Equals(StringTable.ains(1114674986)))
            {
                string detailId = ValueConverter.ToText(row[StringTable.ains(1114783444)]).Trim();
                bool isNewDetail = detailId.Equals(string.Empty);
                if (isNewDetail)
                {
                    entryRowCount++;
                }
                string code = codeEdit2.Text.Trim();
                // This key has no tick count, so repeated saves of the same code and item produce
                // the same detail key.
                string detailKey = AppSettings.OfficeCode + separator + code + StringTable.ains(1114775161) + itemNo;

                os.Begin(isNewDetail ? RecordWriter3.BatchAction.Insert : RecordWriter3.BatchAction.Update, StringTable.ains(1114747687));
                os.SetValue(StringTable.ains(1114644440), detailKey);
                os.SetValue(StringTable.ains(1114663214), code);
                os.SetValue(StringTable.ains(1114663403), itemNo);
                os.SetValue(StringTable.ains(1114771872), StringTable.ains(1114674986));
                os.SetValue(StringTable.ains(1114785724), ValueConverter.ToDecimal(row[StringTable.ains(1114783584)]));
                os.SetValue(StringTable.ains(1114737381), ValueConverter.ToDecimal(row[StringTable.ains(1114783376)]));
                os.SetValue(StringTable.ains(1114785709), DateTime.Now);
                if (!isNewDetail)
                {
                    os.AddWhereCondition(StringTable.ains(1114644440), StringTable.ains(1114673589), ValueConverter.ToText(row[StringTable.ains(1114783444)]));
                }
                os.EndCommand();
            }

            // Six slot records are written per row, each inserted when its id column is blank and
            // otherwise updated by that id. The 1-based slot number is stored, and the key
            // combines the type, the slot suffix and the item number.
            if (mode.Equals(StringTable.ains(1114675122)))
            {
                string slotType = StringTable.ains(1114675122);
                for (int slot = 0; slot < slotIdColumns.Length; slot++)
                {
                    string slotId = ValueConverter.ToText(row[StringTable.ains(slotIdColumns[slot])]).Trim();
                    string code = codeEdit2.Text.Trim();
                    string slotKey = AppSettings.OfficeCode + separator + code + separator + slotType
                        + StringTable.ains(slotSuffixes[slot]) + itemNo;
                    bool isNewSlot = slotId.Equals(string.Empty);

                    os.Begin(isNewSlot ? RecordWriter3.BatchAction.Insert : RecordWriter3.BatchAction.Update, StringTable.ains(1114747687));
                    os.SetValue(StringTable.ains(1114644440), slotKey);
                    os.SetValue(StringTable.ains(1114663214), code);
                    os.SetValue(StringTable.ains(1114663403), itemNo);
                    os.SetValue(StringTable.ains(1114775133), slot + 1);
                    os.SetValue(StringTable.ains(1114771872), slotType);
                    os.SetValue(StringTable.ains(1114785724), ValueConverter.ToDecimal(row[StringTable.ains(slotValueColumns[slot])]));
                    os.SetValue(StringTable.ains(1114737381), ValueConverter.ToDecimal(row[StringTable.ains(slotExtraColumns[slot])]));
                    os.SetValue(StringTable.ains(1114785709), DateTime.Now);
                    if (!isNewSlot)
                    {
                        os.AddWhereCondition(StringTable.ains(1114644440), StringTable.ains(1114673589), slotId);
                    }
                    os.EndCommand();
                }
            }

            // Up to four slot records per row, driven by each slot's amount.
            if (mode.Equals(StringTable.ains(1114675074)))
            {
                string slotType = StringTable.ains(1114675074);
                for (int slot = 0; slot < slotAmountColumns.Length; slot++)
                {
                    string slotId = ValueConverter.ToText(row[StringTable.ains(slotIdColumns[slot])]).Trim();
                    decimal amount = ValueConverter.ToDecimal(row[StringTable.ains(slotAmountColumns[slot])]);
                    string code = codeEdit2.Text.Trim();
                    // The key includes the formatted amount and the current ticks, so an update
                    // rewrites the stored key each save.
                    string slotKey = AppSettings.OfficeCode + separator + code + separator + slotType + separator
                        + amount.ToString(StringTable.ains(1114775143)) + separator + itemNo + separator
                        + DateTime.Now.Ticks.ToString();

                    // With a blank id, a positive amount inserts. A zero or negative amount queues
                    // nothing, so no empty slot is created.
                    if (slotId.Equals(string.Empty))
                    {
                        if (amount > decimal.Zero)
                        {
                            os.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1114747687));
                            os.SetValue(StringTable.ains(1114644440), slotKey);
                            os.SetValue(StringTable.ains(1114663214), code);
                            os.SetValue(StringTable.ains(1114663403), itemNo);
                            os.SetValue(StringTable.ains(1114775113), amount);
                            os.SetValue(StringTable.ains(1114771872), slotType);
                            os.SetValue(StringTable.ains(1114785724), ValueConverter.ToDecimal(row[StringTable.ains(slotValueColumns[slot])]));
                            os.SetValue(StringTable.ains(1114737381), ValueConverter.ToDecimal(row[StringTable.ains(slotExtraColumns[slot])]));
                            os.SetValue(StringTable.ains(1114785709), DateTime.Now);
                            os.EndCommand();
                        }
                    }
                    else if (amount <= decimal.Zero)
                    {
                        os.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114747687));
                        os.AddWhereCondition(StringTable.ains(1114644440), StringTable.ains(1114673589), slotId);
                        os.EndCommand();
                    }
                    else
                    {
                        os.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114747687));
                        os.SetValue(StringTable.ains(1114644440), slotKey);
                        os.SetValue(StringTable.ains(1114663214), code);
                        os.SetValue(StringTable.ains(1114663403), itemNo);
                        os.SetValue(StringTable.ains(1114775113), amount);
                        os.SetValue(StringTable.ains(1114771872), slotType);
                        os.SetValue(StringTable.ains(1114785724), ValueConverter.ToDecimal(row[StringTable.ains(slotValueColumns[slot])]));
                        os.SetValue(StringTable.ains(1114737381), ValueConverter.ToDecimal(row[StringTable.ains(slotExtraColumns[slot])]));
                        os.SetValue(StringTable.ains(1114785709), DateTime.Now);
                        os.AddWhereCondition(StringTable.ains(1114644440), StringTable.ains(1114673589), slotId);
                        os.EndCommand();
                    }
                }
            }
        }

        // Runs only after every grid row has been queued, so the rekey commands follow the row
        // writes in the batch.
        if (!isSaved)
        {
            RekeyLinkedRecords(ref os, StringTable.ains(1114640806));
            RekeyItemRecords(ref os);
        }
        // Both exits return 1. The value does not depend on how many commands were queued,
        // including none.
        return 1;
    }
}
