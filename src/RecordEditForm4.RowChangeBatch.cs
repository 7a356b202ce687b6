using System;
using System.Data;

using DevExpress.XtraEditors;

public sealed partial class RecordEditForm4 : XtraForm
{
    /// <summary>
    /// Queues one batch of row changes on os and returns 1 on every path; the batch only runs here
    /// when isSaved is false, otherwise the caller keeps the queued commands in os. Order is fixed:
    /// deletes of removed rows first, then the summary rebuild, then inserts or updates chosen by
    /// mode.
    /// </summary>
    private int SubmitBatch(ref RecordWriter3 os)
    {
        string strId, strCarNo, strCarType;
        string strBrand, strColor;
        string strExtra1, strExtra2;
        // Each removed row may hold up to seven ids; every non-blank one queues its own delete,
        // and blank or whitespace-only ids are skipped. Only the first id targets the main table;
        // the other six target the detail table.
        foreach (DataRow drow in deletedRowsTable.Rows)
        {
            strId = string.Empty;
            strCarNo = string.Empty;
            strCarType = string.Empty;
            strBrand = string.Empty;
            strColor = string.Empty;
            strExtra1 = string.Empty;
            strExtra2 = string.Empty;
            // The fields are reset just above and read again here, so no value from the previous
            // removed row can carry over.
            strId = ValueConverter.awcr(drow[StringTable.ains(1114783710)]);
            strCarNo = ValueConverter.awcr(drow[StringTable.ains(1114783693)]);
            strCarType = ValueConverter.awcr(drow[StringTable.ains(1114783737)]);
            strBrand = ValueConverter.awcr(drow[StringTable.ains(1114783733)]);
            strColor = ValueConverter.awcr(drow[StringTable.ains(1114783713)]);
            strExtra1 = ValueConverter.awcr(drow[StringTable.ains(1114783645)]);
            strExtra2 = ValueConverter.awcr(drow[StringTable.ains(1114783625)]);
            if (!strId.Trim().Equals(string.Empty))
            {
                os.ojc(RecordWriter3.BatchAction.Delete, StringTable.ains(1114747711));
                os.ojc(StringTable.ains(1114679833), StringTable.ains(1114673589), strId); 
                os.ojf();
            }
            if (!strCarNo.Trim().Equals(string.Empty))
            {
                os.ojc(RecordWriter3.BatchAction.Delete, StringTable.ains(1114747687));
                os.ojc(StringTable.ains(1114679833), StringTable.ains(1114673589), strCarNo);
                os.ojf();
            }
            if (!strCarType.Trim().Equals(string.Empty))
            {
                os.ojc(RecordWriter3.BatchAction.Delete, StringTable.ains(1114747687));
                os.ojc(StringTable.ains(1114679833), StringTable.ains(1114673589), strCarType);
                os.ojf();
            }
            if (!strBrand.Trim().Equals(string.Empty))
            {
                os.ojc(RecordWriter3.BatchAction.Delete, StringTable.ains(1114747687));
                os.ojc(StringTable.ains(1114679833), StringTable.ains(1114673589), strBrand);
                os.ojf();
            }
            if (!strColor.Trim().Equals(string.Empty))
            {
                os.ojc(RecordWriter3.BatchAction.Delete, StringTable.ains(1114747687));
                os.ojc(StringTable.ains(1114679833), StringTable.ains(1114673589), strColor);
                os.ojf();
            }
            if (!strExtra1.Trim().Equals(string.Empty))
            {
                os.ojc(RecordWriter3.BatchAction.Delete, StringTable.ains(1114747687));
                os.ojc(StringTable.ains(1114679833), StringTable.ains(1114673589), strExtra1);
                os.ojf();
            }
            if (!strExtra2.Trim().Equals(string.Empty))
            {
                os.ojc(RecordWriter3.BatchAction.Delete, StringTable.ains(1114747687));
                os.ojc(StringTable.ains(1114679833), StringTable.ains(1114673589), strExtra2);
                os.ojf();
            }
        }

        // The summary table is rebuilt after the deletes are queued and before gridTable is read,
        // so the rows written below come from the rebuilt data.
        BuildSummaryTable();

        DataTable rows = gridTable;
        string mode = modeRadioGroup.EditValue.ToString();
        string separator = StringTable.ains(1114678098);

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
            string recordKey = AppSettings.aogx + separator + code + separator
                + DateTime.Now.Ticks.ToString() + StringTable.ains(1114771656);

            if (isNew)
            {
                os.ojc(RecordWriter3.BatchAction.Insert, StringTable.ains(1114747711));
                os.ojd(StringTable.ains(1114679833), recordKey);
                os.ojd(StringTable.ains(1114663675), code);
            }
            else
            {
                os.ojc(RecordWriter3.BatchAction.Update, StringTable.ains(1114747711));
                os.ojd(StringTable.ains(1114663675), code);
                os.ojd(StringTable.ains(1114679833), recordKey);
            }
            os.ojd(StringTable.ains(1114663655), categoryComboBox.EditValue.ToString());
            os.ojd(StringTable.ains(1114770329), adjustmentEdit.EditValue);
            os.ojd(StringTable.ains(1114770324), 1);
            // A blank code is sent as DBNull rather than an empty string, so the column stays null
            // in the database.
            if (!codeEdit.Text.Trim().Equals(string.Empty))
            {
                os.ojd(StringTable.ains(1114663625), codeEdit.Text);
            }
            else
            {
                os.ojd(StringTable.ains(1114663625), DBNull.Value);
            }
            os.ojd(StringTable.ains(1114770309), amountEdit3.EditValue);
            os.ojd(StringTable.ains(1114770358), amountEdit2.EditValue);
            os.ojd(StringTable.ains(1114682231), StringTable.ains(1114675178));
            os.ojd(StringTable.ains(1114681700), DateTime.Now);
            if (!isNew)
            {
                os.ojc(StringTable.ains(1114679833), StringTable.ains(1114673589), valueEditD.Text);
            }
            os.ojf();

            // In this mode the method returns early, so the per-row detail writes below never run
            // for it.
            if (!isSaved)
            {
                RekeyLinkedRecords(ref os, StringTable.ains(1114640806));
                RekeyItemRecords(ref os);
            }
            return 1;
        }

        // The four arrays of column ids run in parallel by slot index; slot n reads
        // slotIdColumns[n], slotSuffixes[n], slotValueColumns[n] and slotExtraColumns[n], so
        // reordering one array without the others mixes slots.
        int[] slotIdColumns = { 1114783444, 1114783438, 1114783480, 1114783474, 1114783468, 1114783462 };
        int[] slotSuffixes = { 1114784859, 1114784853, 1114784847, 1114784889, 1114784883, 1114784877 };
        int[] slotValueColumns = { 1114783584, 1114783514, 1114783508, 1114783502, 1114783544, 1114783538 };
        int[] slotExtraColumns = { 1114783376, 1114783370, 1114783364, 1114783422, 1114783400, 1114783394 };
        int[] slotAmountColumns = { 1114783580, 1114783561, 1114783558, 1114783603 };

        // Reset before the loop so the row counter used in the keys starts at 1 for the first grid
        // row, counting every row, including unchanged ones.
        detailRowCount = 0;
        foreach (DataRow row in rows.Rows)
        {
            decimal quantity = ValueConverter.awct(row[StringTable.ains(1114772204)]);
            string rowState = ValueConverter.awcr(row[StringTable.ains(1114651939)]);
            detailRowCount++;

            bool added = rowState.Equals(StringTable.ains(1114642196));
            // Rows whose state is neither added nor modified write no main record but still fall
            // through to the mode-specific detail writes below.
            bool modified = !added && rowState.Equals(StringTable.ains(1114642200));
            if (added || modified)
            {
                string code = codeEdit2.Text.Trim();
                // The row key adds detailRowCount after the ticks because several rows built
                // within one clock tick would otherwise get identical keys; for example the third
                // row gets the suffix separator plus "3".
                string rowKey = AppSettings.aogx + separator + code + separator
                    + DateTime.Now.Ticks.ToString() + separator + detailRowCount.ToString();

                os.ojc(added ? RecordWriter3.BatchAction.Insert : RecordWriter3.BatchAction.Update, StringTable.ains(1114747711));
                os.ojd(StringTable.ains(1114679833), rowKey);
                os.ojd(StringTable.ains(1114663675), code);
                os.ojd(StringTable.ains(1114663655), ValueConverter.awcr(row[StringTable.ains(1114663655)]));
                os.ojd(StringTable.ains(1114770329), ValueConverter.awcu(row[StringTable.ains(1114770329)]));
                string rowCode = ValueConverter.awcr(row[StringTable.ains(1114663625)]);
                // Added rows leave the code column out when it is blank, while modified rows write
                // DBNull, so an existing value is cleared on update but never sent on insert.
                if (added)
                {
                    if (!rowCode.Trim().Equals(string.Empty))
                    {
                        os.ojd(StringTable.ains(1114663625), rowCode);
                    }
                    os.ojd(StringTable.ains(1114770324), quantity);
                }
                else
                {
                    os.ojd(StringTable.ains(1114770324), quantity);
                    if (!rowCode.Trim().Equals(string.Empty))
                    {
                        os.ojd(StringTable.ains(1114663625), rowCode);
                    }
                    else
                    {
                        os.ojd(StringTable.ains(1114663625), DBNull.Value);
                    }
                }
                os.ojd(StringTable.ains(1114770309), ValueConverter.awct(row[StringTable.ains(1114770309)]));
                os.ojd(StringTable.ains(1114770358), ValueConverter.awct(row[StringTable.ains(1114770358)]));
                // The status value depends on both the quantity being exactly one and a row flag
                // matching a fixed string; any other quantity, including zero, takes the second
                // status.
                if (quantity == decimal.One && ValueConverter.awcr(row[StringTable.ains(1114783239)]) == StringTable.ains(1114785673))
                {
                    os.ojd(StringTable.ains(1114682231), StringTable.ains(1114675178));
                }
                else
                {
                    os.ojd(StringTable.ains(1114682231), StringTable.ains(1114675130));
                }
                os.ojd(StringTable.ains(1114681700), DateTime.Now);
                // Modified rows are matched by the key already stored in the row, not by the newly
                // built rowKey, which replaces it in the key column.
                if (modified)
                {
                    os.ojc(StringTable.ains(1114679833), StringTable.ains(1114673589), ValueConverter.awcr(row[StringTable.ains(1114679833)]));
                }
                os.ojf();
            }

            string itemNo = ValueConverter.awcr(row[StringTable.ains(1114663403)]);

            if (mode.Equals(StringTable.ains(1114674986)))
            {
                string detailId = ValueConverter.awcr(row[StringTable.ains(1114783444)]).Trim();
                bool isNewDetail = detailId.Equals(string.Empty);
                if (isNewDetail)
                {
                    entryRowCount++;
                }
                string code = codeEdit2.Text.Trim();
                // Unlike the other keys, this detail key has no timestamp, so it stays the same
                // for a given code and item number across saves.
                string detailKey = AppSettings.aogx + separator + code + StringTable.ains(1114775161) + itemNo;

                os.ojc(isNewDetail ? RecordWriter3.BatchAction.Insert : RecordWriter3.BatchAction.Update, StringTable.ains(1114747687));
                os.ojd(StringTable.ains(1114644440), detailKey);
                os.ojd(StringTable.ains(1114663214), code);
                os.ojd(StringTable.ains(1114663403), itemNo);
                os.ojd(StringTable.ains(1114771872), StringTable.ains(1114674986));
                os.ojd(StringTable.ains(1114785724), ValueConverter.awct(row[StringTable.ains(1114783584)]));
                os.ojd(StringTable.ains(1114737381), ValueConverter.awct(row[StringTable.ains(1114783376)]));
                os.ojd(StringTable.ains(1114785709), DateTime.Now);
                if (!isNewDetail)
                {
                    os.ojc(StringTable.ains(1114644440), StringTable.ains(1114673589), ValueConverter.awcr(row[StringTable.ains(1114783444)]));
                }
                os.ojf();
            }

            if (mode.Equals(StringTable.ains(1114675122)))
            {
                string slotType = StringTable.ains(1114675122);
                // Every one of the six slots is written on each save, even when its values are
                // empty, and slot + 1 stores a 1-based position (1 to 6).
                for (int slot = 0; slot < slotIdColumns.Length; slot++)
                {
                    string slotId = ValueConverter.awcr(row[StringTable.ains(slotIdColumns[slot])]).Trim();
                    string code = codeEdit2.Text.Trim();
                    string slotKey = AppSettings.aogx + separator + code + separator + slotType
                        + StringTable.ains(slotSuffixes[slot]) + itemNo;
                    bool isNewSlot = slotId.Equals(string.Empty);

                    os.ojc(isNewSlot ? RecordWriter3.BatchAction.Insert : RecordWriter3.BatchAction.Update, StringTable.ains(1114747687));
                    os.ojd(StringTable.ains(1114644440), slotKey);
                    os.ojd(StringTable.ains(1114663214), code);
                    os.ojd(StringTable.ains(1114663403), itemNo);
                    os.ojd(StringTable.ains(1114775133), slot + 1);
                    os.ojd(StringTable.ains(1114771872), slotType);
                    os.ojd(StringTable.ains(1114785724), ValueConverter.awct(row[StringTable.ains(slotValueColumns[slot])]));
                    os.ojd(StringTable.ains(1114737381), ValueConverter.awct(row[StringTable.ains(slotExtraColumns[slot])]));
                    os.ojd(StringTable.ains(1114785709), DateTime.Now);
                    if (!isNewSlot)
                    {
                        os.ojc(StringTable.ains(1114644440), StringTable.ains(1114673589), slotId);
                    }
                    os.ojf();
                }
            }

            if (mode.Equals(StringTable.ains(1114675074)))
            {
                string slotType = StringTable.ains(1114675074);
                // Only the first four slots are walked here, because slotAmountColumns has four
                // entries while the id, value and extra arrays have six; the index therefore never
                // passes four into those longer arrays.
                for (int slot = 0; slot < slotAmountColumns.Length; slot++)
                {
                    string slotId = ValueConverter.awcr(row[StringTable.ains(slotIdColumns[slot])]).Trim();
                    decimal amount = ValueConverter.awct(row[StringTable.ains(slotAmountColumns[slot])]);
                    string code = codeEdit2.Text.Trim();
                    // This key includes the amount formatted with a fixed pattern plus the current
                    // tick count, so a row updated in two saves gets a different key each time,
                    // and the same amount on the same item in one save still differs by ticks.
                    string slotKey = AppSettings.aogx + separator + code + separator + slotType + separator
                        + amount.ToString(StringTable.ains(1114775143)) + separator + itemNo + separator
                        + DateTime.Now.Ticks.ToString();

                    // Slot rule for this mode: no stored id with a positive amount inserts, a
                    // stored id with zero or negative amount deletes, a stored id with a positive
                    // amount updates; no id with zero or negative amount writes nothing.
                    if (slotId.Equals(string.Empty))
                    {
                        if (amount > decimal.Zero)
                        {
                            os.ojc(RecordWriter3.BatchAction.Insert, StringTable.ains(1114747687));
                            os.ojd(StringTable.ains(1114644440), slotKey);
                            os.ojd(StringTable.ains(1114663214), code);
                            os.ojd(StringTable.ains(1114663403), itemNo);
                            os.ojd(StringTable.ains(1114775113), amount);
                            os.ojd(StringTable.ains(1114771872), slotType);
                            os.ojd(StringTable.ains(1114785724), ValueConverter.awct(row[StringTable.ains(slotValueColumns[slot])]));
                            os.ojd(StringTable.ains(1114737381), ValueConverter.awct(row[StringTable.ains(slotExtraColumns[slot])]));
                            os.ojd(StringTable.ains(1114785709), DateTime.Now);
                            os.ojf();
                        }
                    }
                    else if (amount <= decimal.Zero)
                    {
                        os.ojc(RecordWriter3.BatchAction.Delete, StringTable.ains(1114747687));
                        os.ojc(StringTable.ains(1114644440), StringTable.ains(1114673589), slotId);
                        os.ojf();
                    }
                    else
                    {
                        os.ojc(RecordWriter3.BatchAction.Update, StringTable.ains(1114747687));
                        os.ojd(StringTable.ains(1114644440), slotKey);
                        os.ojd(StringTable.ains(1114663214), code);
                        os.ojd(StringTable.ains(1114663403), itemNo);
                        os.ojd(StringTable.ains(1114775113), amount);
                        os.ojd(StringTable.ains(1114771872), slotType);
                        os.ojd(StringTable.ains(1114785724), ValueConverter.awct(row[StringTable.ains(slotValueColumns[slot])]));
                        os.ojd(StringTable.ains(1114737381), ValueConverter.awct(row[StringTable.ains(slotExtraColumns[slot])]));
                        os.ojd(StringTable.ains(1114785709), DateTime.Now);
                        os.ojc(StringTable.ains(1114644440), StringTable.ains(1114673589), slotId);
                        os.ojf();
                    }
                }
            }
        }

        if (!isSaved)
        {
            RekeyLinkedRecords(ref os, StringTable.ains(1114640806));
            RekeyItemRecords(ref os);
        }
        return 1;
    }
}
