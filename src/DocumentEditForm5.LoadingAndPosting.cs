/*
 * Loads a document's header and its three row tables from the catalog service into the form's
 * controls and DataTables, recomputes row amounts, checks detail row counts against item
 * quantities and hands rows, with a RecordWriter3, to amountCalculator for posting. LoadRecord and
 * LoadDetailRecord each run a header query, then fill balanceTable through FillSubGrid and
 * extrasTable through FillSecondaryGrid. They then fill itemTable through FillMainGrid or
 * FillGridFromSource, which bind it to itemGrid. Both clear isNew while loading and set it again
 * afterwards, and RecalculateRows does nothing while isNew is false. Rows carry a marker column
 * that the fill methods set; RecalculateRows and ApplyCalculations overwrite it unless it holds
 * one particular value, and ExportRows branches on that same value.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DocumentEditForm5 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Returns 1 when at least one qualifying itemTable row has a detail row count that differs
    /// from its expected count, otherwise 0. A null itemTable returns 0 with no message. The
    /// message is shown only when the form is not closing, but the return value is 1 either way, so
    /// callers can block a save even while closing.
    /// </summary>
    private int ValidateRows()
    {
        string htmlBodyContent;
        decimal nCount;
        string itemKodeSys = string.Empty;
        htmlBodyContent = string.Empty;
        int nHsedErr;
        string itemKode = string.Empty;
        string itemStok = string.Empty;
        int nKonv, nQty;
        decimal terkonv;
        terkonv = 0;

        nKonv = 0;
        nQty = 0;
        nCount = 0;
        nHsedErr = 0;

        if (itemTable == null)
        {
            return 0;
        }

        // The message opens with a fixed header here and gets its footer after the loop, even when
        // no row fails and the text is never shown.
        htmlBodyContent = StringTable.ains(1115371967);

        foreach (DataRow DR in itemTable.Rows)
        {
            nCount = 0;

            // The code is what CountRowsByCode matches against extrasTable; the quantity, item key
            // and unit feed the expected count.
            itemKode = ValueConverter.ToText(DR[StringTable.ains(1114679833)]);
            nCount = ValueConverter.ToInt(DR[StringTable.ains(1114698715)]);
            itemKodeSys = ValueConverter.ToText(DR[StringTable.ains(1114663675)]);
            itemStok = ValueConverter.ToText(DR[StringTable.ains(1114663655)]);

            // Factor for one unit of this item in the row's unit; multiplying the quantity by it
            // gives the number of extrasTable rows this row is expected to have.
            terkonv = amountCalculator.GetQuantityInBaseUnits(itemKodeSys, itemStok, decimal.One);
            // Example: a quantity of 3 with a factor of 12 expects 36 detail rows, and a quantity
            // of 2 with a factor of 2.5 expects 5.
            nCount *= terkonv;

            // Only rows whose column equals this value are checked; all other rows are skipped and
            // never count as errors.
            if (ValueConverter.ToText(DR[StringTable.ains(1114769599)]).Equals(StringTable.ains(1114675194)))
            {
                nKonv = CountRowsByCode(itemKode);
                // A mismatch in either direction counts: expecting 36 and finding 35 or 37 both
                // add one fragment and raise the error count.
                if (nCount != nKonv)
                {
                    // Each fragment names the item key and another column of the row, between
                    // fixed opening and closing strings.
                    htmlBodyContent += StringTable.ains(1114928185) + itemKodeSys
                                    + StringTable.ains(1114670877) + ValueConverter.ToText(DR[StringTable.ains(1114645252)])
                                    + StringTable.ains(1115375216);
                    nHsedErr += 1;
                }
            }
        }

        htmlBodyContent += StringTable.ains(1115375209);

        if (nHsedErr > 0)
        {
            // While closing, no box is shown, but nQty still becomes 1.
            if (!isClosing)
            {
                MessageBox.Show(htmlBodyContent, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            nQty = 1;
        }

        return nQty;
    }

    /// <summary>
    /// Counts extrasTable rows whose code column, after ValueConverter.ToText, equals itemKode
    /// under string.Equals, which is ordinal and case-sensitive. Gives 0 when none match.
    /// </summary>
    private int CountRowsByCode(string itemKode)
    {
        int nCounter = 0;

        foreach (object DR in extrasTable.Rows)
        {
            if (ValueConverter.ToText(((DataRow)DR)[StringTable.ains(1114679833)]).Equals(itemKode))
            {
                nCounter += 1;
            }
        }

        return nCounter;
    }

    /// <summary>
    /// Same count as CountRowsByCode, but it matches itemKodeSys against a different column of
    /// extrasTable.
    /// </summary>
    private int CountRowsByName(string itemKodeSys)
    {
        int nCounter = 0;

        foreach (object DR in extrasTable.Rows)
        {
            if (ValueConverter.ToText(((DataRow)DR)[StringTable.ains(1115393228)]).Equals(itemKodeSys))
            {
                nCounter += 1;
            }
        }

        return nCounter;
    }

    /// <summary>
    /// Selects the rows stored for transNo through the given writer. For each row it calls
    /// amountCalculator.urg with a key built from the row's key column, a separator string and its
    /// code, plus three more columns, and passes the same writer on.
    /// </summary>
    private void LoadLedgerEntries(string transNo, ref RecordWriter3 hasilQuery)
    {
        string sQuery = string.Empty;
        string sKodeBarang = string.Empty;

        sQuery = StringTable.ains(1115465370);

        DataTable DT = null;

        hasilQuery.Begin(RecordWriter3.BatchAction.Select);
        hasilQuery.SetSql(sQuery);
        hasilQuery.SetValue(StringTable.ains(1115386032), transNo);

        // A positive result from Run ends the method before any row is read, so no urg call is
        // made.
        if (hasilQuery.Run(ref DT) > 0)
        {
            return;
        }

        foreach (DataRow DR in DT.Rows)
        {
            sKodeBarang = ValueConverter.ToText(DR[StringTable.ains(1115342924)]);
            string st = ValueConverter.ToText(DR[StringTable.ains(1114679833)]);

            amountCalculator.urg(sKodeBarang + StringTable.ains(1114678098) + st,
                                 ValueConverter.ToText(DR[StringTable.ains(1114679816)]),
                                 ValueConverter.ToText(DR[StringTable.ains(1115390203)]),
                                 ValueConverter.ToText(DR[StringTable.ains(1114663675)]),
                                 ref hasilQuery);
        }
    }

    /// <summary>
    /// Works through the current document on the given writer. It first queues deletes for
    /// balanceTable rows on a forced reload, then, in edit mode, processes the stored ledger
    /// entries and calls urk. Finally it makes two urd calls for each extrasTable row.
    /// </summary>
    private void ExportRows(ref RecordWriter3 sq)
    {
        // While closing without forceReload nothing is queued at all, so the writer is left as the
        // caller passed it.
        if (isClosing && !forceReload)
        {
            return;
        }

        string tempItemKode = string.Empty;
        string sKodeBarang, sStokBarang;
        string lMemo = string.Empty;
        sKodeBarang = string.Empty;
        sStokBarang = string.Empty;

        if (forceReload)
        {
            // One delete command per balanceTable row, filtered on that row's key column;
            // duplicate keys give duplicate deletes.
            foreach (DataRow DR in balanceTable.Rows)
            {
                sKodeBarang = ValueConverter.ToText(DR[StringTable.ains(1115342924)]);

                sq.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114959092));
                sq.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), sKodeBarang, StringTable.ains(1114674021));
                sq.EndCommand();
            }
        }

        // The edit-mode calls use documentNumber, while the loop below switches to the trimmed
        // text of documentNumberEdit on every row.
        tempItemKode = documentNumber;
        lMemo = barcodeEdit.Text;

        // In edit mode the stored entries pass through LoadLedgerEntries and urk before any
        // extrasTable row, so their calls come first on the same writer.
        if (dateMode == ValueConverter.EditMode.mode_edit)
        {
            LoadLedgerEntries(tempItemKode, ref sq);
            amountCalculator.urk(tempItemKode, defaultUnit, StringTable.ains(1114675194), ref sq);
        }

        foreach (DataRow DR in extrasTable.Rows)
        {
            tempItemKode = documentNumberEdit.Text.Trim();
            sKodeBarang = ValueConverter.ToText(DR[StringTable.ains(1115342924)]);

            // Rows carrying this marker, the value RecalculateRows keeps, use a stock key prefixed
            // with the document number: document text D1 and code 5 give D15. Other rows use the
            // bare code and pass a different column as the third argument of the second urd call.
            if (ValueConverter.ToText(DR[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
            {
                sStokBarang = tempItemKode + ValueConverter.ToText(DR[StringTable.ains(1114679833)]);

                amountCalculator.urd(sKodeBarang, ValueConverter.ToText(DR[StringTable.ains(1114663675)]), sStokBarang,
                                     tempItemKode, defaultUnit, lMemo, ref sq);

                // The second call gets the key built above, typeCombo's value and the row's price
                // column as a decimal. ToString is called on typeCombo.EditValue, so the combo
                // needs a value before this runs.
                amountCalculator.urd(sStokBarang, tempItemKode, ValueConverter.ToText(DR[StringTable.ains(1114679833)]),
                                     defaultUnit, (string)null, typeCombo.EditValue.ToString(),
                                     ValueConverter.ToText(DR[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(DR[StringTable.ains(1114663786)]),
                                     (string)null, sKodeBarang, ref sq);
            }
            else
            {
                sStokBarang = ValueConverter.ToText(DR[StringTable.ains(1114679833)]);

                amountCalculator.urd(sKodeBarang, ValueConverter.ToText(DR[StringTable.ains(1114663675)]), sStokBarang,
                                     tempItemKode, defaultUnit, lMemo, ref sq);

                amountCalculator.urd(sStokBarang, tempItemKode, ValueConverter.ToText(DR[StringTable.ains(1115390203)]),
                                     defaultUnit, (string)null, typeCombo.EditValue.ToString(),
                                     ValueConverter.ToText(DR[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(DR[StringTable.ains(1114663786)]),
                                     (string)null, sKodeBarang, ref sq);
            }
        }
    }

    /// <summary>
    /// Loads the header for transNo and the three row tables. On a positive query result the form
    /// is left untouched, including isNew. With an empty result the form is only reset, and isNew
    /// still ends true.
    /// </summary>
    private void LoadRecord(string transNo)
    {
        catalogService.SetSql(StringTable.ains(1115386249));
        catalogService.AddParameter(StringTable.ains(1114698231), transNo);

        DataTable DT = null;

        if (catalogService.Query(StringTable.ains(1114678444), ref DT, true) > 0)
        {
            return;
        }

        // isNew is cleared before any control changes, so RecalculateRows, which returns early
        // while isNew is false, does no work during loading. It is set back at the end.
        isNew = false;
        ResetForm();

        if (DT != null && DT.Rows.Count > 0)
        {
            // The number shown comes from the documentNumber field, not from a column of the
            // result.
            documentNumberEdit.EditValue = documentNumber;
            nameEdit.EditValue = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1114698511)]);
            // statusText and typeCombo both take the same column.
            statusText = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1115362039)]);
            typeCombo.EditValue = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1115362039)]);
            customerLookup.EditValue = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1114698741)]);
            // barcodeEdit gets newDocumentSeed rather than a result column. FillSubGrid below is
            // keyed on its text, so it has to be set first.
            barcodeEdit.EditValue = newDocumentSeed;
            statusCombo.EditValue = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1114681173)]);
            quantityEdit.EditValue = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1114698528)]);
            barcodeInput.EditValue = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1114686122)]);
            amountEdit.EditValue = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1115417659)]);
            freightEdit.EditValue = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1114760759)]);
            actionCombo.EditValue = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1114887335)]);
            costEdit.EditValue = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1115372422)]);

            // lastCustomerKey records the lookup value just assigned; ResolveCustomText4 receives
            // the same value at the end.
            lastCustomerKey = customerLookup.EditValue.ToString();
            pendingNote = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1114773093)]);
            discountEdit.EditValue = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1115149258)]);

            // Fill order: parts by barcode text, extras by transNo, then items by transNo, then
            // ApplyModeState. FillMainGrid recalculates totals itself before the mode state is
            // applied.
            FillSubGrid(barcodeEdit.Text);
            FillSecondaryGrid(transNo);
            FillMainGrid(transNo);
            ApplyModeState();

            // LoadSelectedRow is invoked like an event handler, with null sender and arguments.
            LoadSelectedRow(null, null);
            UpdateSaveButtonState();
            ResolveCustomText4(customerLookup.EditValue.ToString());
        }

        isNew = true;
    }

    /// <summary>
    /// Same flow as LoadRecord, but with a different query and many more header fields: charges,
    /// notes, contact fields, the due date and a lock when two stored amounts add up to more than
    /// zero. Items come from FillGridFromSource instead of FillMainGrid, and ResolveCustomText4 is
    /// not called.
    /// </summary>
    private void LoadDetailRecord(string transNo)
    {
        catalogService.SetSql(StringTable.ains(1115465553));
        catalogService.AddParameter(StringTable.ains(1114698231), transNo);

        DataTable DT = null;

        if (catalogService.Query(StringTable.ains(1114678444), ref DT, true) > 0)
        {
            return;
        }

        isNew = false;
        ResetForm();

        if (DT != null && DT.Rows.Count > 0)
        {
            documentNumberEdit.EditValue = documentNumber;
            nameEdit.EditValue = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1114698511)]);
            typeCombo.EditValue = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1115362039)]);
            documentDateEdit.EditValue = ValueConverter.FromDbNull(DT.Rows[0][StringTable.ains(1114686090)]);
            customerLookup.EditValue = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1114698741)]);
            statusCombo.EditValue = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1114681173)]);
            quantityEdit.EditValue = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1114698528)]);
            barcodeInput.EditValue = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1114686122)]);
            grossAmount.EditValue = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1114645807)]);
            amountEdit.EditValue = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1115417659)]);
            freightEdit.EditValue = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1114760759)]);
            marginEdit.EditValue = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1115372470)]);
            actionCombo.EditValue = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1114887335)]);
            // Unlike LoadRecord, barcodeEdit comes from a header column; FillSubGrid later queries
            // on that text.
            barcodeEdit.EditValue = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1115461904)]);
            costEdit.EditValue = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1115372422)]);

            chargeAmount1 = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1115386729)]);
            chargeAmount2 = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1115386727)]);
            chargeAmount3 = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1115386645)]);
            chargeAmount4 = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1115386627)]);
            customText1 = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1115372455)]);
            customText2 = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1115386620)]);
            customText3 = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1115461971)]);
            customText4 = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1114914816)]);
            billingAddress = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1115461955)]);
            contactName = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1115386592)]);
            contactPhone = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1115462003)]);
            contactEmail = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1115461987)]);

            advancePaid.EditValue = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1115418057)]);
            balanceDue2.EditValue = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1114914940)]);
            referenceEdit.EditValue = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1115371607)]);

            decimal marginValue, advanceValue;
            DateTime dateValue;
            string filterValue;

            // When the column converts to a bool, filterText holds it as lowercase text, so a
            // stored true gives "true". Otherwise it falls back to the text of another column.
            if (ValueConverter.ToNullableBool(DT.Rows[0][StringTable.ains(1115417916)]).HasValue)
            {
                filterValue = ValueConverter.ToBool(DT.Rows[0][StringTable.ains(1115417916)]).ToString();
                filterText = filterValue.ToLower();
            }
            else
            {
                filterText = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1115417890)]);
            }

            extraCharge = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1115386516)]);
            otherCharge = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1115386499)]);
            // costPrice sums the two controls just set and the two charges: 100 + 50 + 10 + 5 =
            // 165. Convert.ToDecimal reads the EditValue values assigned above.
            costPrice = Convert.ToDecimal(advancePaid.EditValue) + Convert.ToDecimal(balanceDue2.EditValue) + extraCharge + otherCharge;

            noteOne = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1115386559)]);
            noteThree = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1115386532)]);
            noteTwo = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1115386710)]);
            noteFour = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1115389562)]);

            lastCustomerKey = customerLookup.EditValue.ToString();
            pendingNote = ValueConverter.ToText(DT.Rows[0][StringTable.ains(1114773093)]);
            discountEdit.EditValue = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1115149258)]);
            // discountEdit and rounding are read from the same column.
            rounding = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1115149258)]);

            // Any exception in this block is swallowed. A date that fails to convert leaves
            // dueDateEdit or daysSpin unset, and loading carries on.
            try
            {
                dateValue = ValueConverter.ToDateTime(DT.Rows[0][StringTable.ains(1115367395)]);
                dueDateEdit.EditValue = dateValue.Date;

                DateTime dueDate = ValueConverter.ToDateTime(DT.Rows[0][StringTable.ains(1115367395)]).Date;
                dateValue = ValueConverter.ToDateTime(DT.Rows[0][StringTable.ains(1114686090)]);
                // Both sides use .Date, so times of day are ignored: a due date ten days after the
                // document date gives 10, and one three days before gives -3.
                TimeSpan dueSpan = dueDate - dateValue.Date;
                daysSpin.Value = dueSpan.Days;
            }
            catch (Exception)
            {
            }

            marginValue = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1115372470)]);
            advanceValue = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1115418057)]);

            // When the advance exceeds the margin the excess is shown, e.g. advance 120 and margin
            // 100 show 20. An equal or lower advance hides both controls and stores zero.
            if (advanceValue > marginValue)
            {
                exportLabel.Visible = true;
                exportPathEdit.Visible = true;
                exportPathEdit.EditValue = advanceValue - marginValue;
            }
            else
            {
                exportLabel.Visible = false;
                exportPathEdit.Visible = false;
                exportPathEdit.EditValue = decimal.Zero;
            }

            LoadCharges();
            // Here statusText takes the combo's display text after LoadCharges, not the raw column
            // as in LoadRecord.
            statusText = typeCombo.Text;

            FillSubGrid(barcodeEdit.Text);
            FillSecondaryGrid(transNo);
            FillGridFromSource(transNo);
            ApplyModeState();

            decimal pv = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1114914924)]);
            decimal bv = ValueConverter.ToDecimal(DT.Rows[0][StringTable.ains(1114914846)]);

            // When the two stored amounts add up to more than zero, the customer, status and
            // quantity editors become read-only and two buttons are disabled. This runs after the
            // grids are filled and ApplyModeState, and nothing in this method re-enables them when
            // the sum is zero.
            if ((pv + bv) > decimal.Zero)
            {
                customerLookup.Properties.ReadOnly = true;
                saveButton.Enabled = false;
                statusCombo.Properties.ReadOnly = true;
                quantityEdit.Properties.ReadOnly = true;
                closeButton2.Enabled = false;
            }

            LoadSelectedRow(null, null);
            UpdateSaveButtonState();
        }

        isNew = true;
    }

    /// <summary>
    /// Rebuilds itemTable from the item query for transNo, binds it to itemGrid and recomputes
    /// totals. On a positive query result it returns before CreateItemsTable, so the old table and
    /// binding stay in place.
    /// </summary>
    private void FillMainGrid(string transNo)
    {
        DataTable DT;
        int nCounter = 0;

        decimal itemNet;
        decimal itemGross;
        decimal itemDisc;

        string sQuery = string.Empty;

        // The SQL is assembled from five fixed fragments, with AmountRoundingDecimals written into
        // the text between each pair; only transNo goes in as a parameter.
        sQuery = StringTable.ains(1115465521) + AppSettings.AmountRoundingDecimals.ToString()
               + StringTable.ains(1114894324) + AppSettings.AmountRoundingDecimals.ToString()
               + StringTable.ains(1115464922) + AppSettings.AmountRoundingDecimals.ToString()
               + StringTable.ains(1115464853) + AppSettings.AmountRoundingDecimals.ToString()
               + StringTable.ains(1115465080);
        catalogService.SetSql(sQuery);
        catalogService.AddParameter(StringTable.ains(1114698231), transNo);

        DT = null;

        if (catalogService.Query(StringTable.ains(1114678444), ref DT, true) > 0)
        {
            return;
        }

        CreateItemsTable();

        if (DT != null)
        {
            for (int I = 0; I < DT.Rows.Count; I++)
            {
                DataRow DR = itemTable.NewRow();

                // nCounter is the integer Convert.ToInt32 makes from ValueConverter.DigitsOnly of
                // the code. itemCount keeps the highest value seen and is only raised here: codes
                // giving 3, 7 and 5 leave it at 7 unless it was already higher.
                nCounter = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114679833)])));
                DR[StringTable.ains(1114679833)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114679833)]);
                // Every row loaded here gets the marker that RecalculateRows and ApplyCalculations
                // leave in place.
                DR[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
                DR[StringTable.ains(1114769599)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114769599)]);
                DR[StringTable.ains(1114682231)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114682231)]);
                DR[StringTable.ains(1114698683)] = ValueConverter.ToInt(DT.Rows[I][StringTable.ains(1114698683)]);
                DR[StringTable.ains(1114663675)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114663675)]);
                DR[StringTable.ains(1114645252)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114645252)]);
                // The quantity and another amount column start at 0 in the new row, but the rate
                // amount below is computed from the source row's value of that amount column.
                DR[StringTable.ains(1114698715)] = 0;
                DR[StringTable.ains(1114663655)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114663655)]);
                DR[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1114663786)]);
                DR[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1114760780)]);
                DR[StringTable.ains(1114637804)] = 0;
                DR[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1114760759)]);
                DR[StringTable.ains(1115415788)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1115415788)]);
                DR[StringTable.ains(1114663320)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114663320)]);
                DR[StringTable.ains(1114676363)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114676363)]);
                DR[StringTable.ains(1114833634)] = amountCalculator.CalculateRateAmount(ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1114637804)]),
                                                                        ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1114760759)]),
                                                                        ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114773093)]));
                DR[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1115372093)]);
                DR[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(DT.Rows[I][StringTable.ains(1114887458)]);
                DR[StringTable.ains(1114771203)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114771203)]);
                DR[StringTable.ains(1114887174)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114773093)]);

                // Net is the source gross minus two other columns, the second of which is also
                // stored as the discount: 100 - 10 - 5 = 85. Each of the three values is rounded
                // on its own, so net is rounded from the unrounded difference.
                itemNet = ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1115464248)])
                        - ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1114887526)])
                        - ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1114887491)]);
                itemGross = ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1115464248)]);
                itemDisc = ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1114887491)]);

                itemNet = Math.Round(itemNet, AppSettings.AmountRoundingDecimals);
                itemGross = Math.Round(itemGross, AppSettings.AmountRoundingDecimals);
                itemDisc = Math.Round(itemDisc, AppSettings.AmountRoundingDecimals);

                DR[StringTable.ains(1115462926)] = itemGross;
                DR[StringTable.ains(1115462960)] = itemDisc;
                DR[StringTable.ains(1114913713)] = itemNet;
                DR[StringTable.ains(1115463124)] = 0;
                DR[StringTable.ains(1115387144)] = 0;

                itemTable.Rows.Add(DR);

                if (nCounter > itemCount)
                {
                    itemCount = nCounter;
                }
            }
        }

        // Binding happens even when DT is null, so the grid then shows the table just created by
        // CreateItemsTable.
        itemGrid.DataSource = itemTable;
        RecalculateTotals();

        DT = null;
    }

    /// <summary>
    /// Same shape as FillMainGrid, but from a query with nothing spliced into it. Quantity, amount
    /// and net come straight from source columns, and the quantity is also copied into a second
    /// column.
    /// </summary>
    private void FillGridFromSource(string sID)
    {
        DataTable DT;
        int nCounter = 0;

        catalogService.SetSql(StringTable.ains(1115464234));
        catalogService.AddParameter(StringTable.ains(1114698231), sID);

        DT = null;

        if (catalogService.Query(StringTable.ains(1114678444), ref DT, true) > 0)
        {
            return;
        }

        CreateItemsTable();

        if (DT != null)
        {
            for (int I = 0; I < DT.Rows.Count; I++)
            {
                DataRow DR = itemTable.NewRow();

                nCounter = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114679833)])));
                DR[StringTable.ains(1114679833)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114679833)]);
                // The marker depends on the closing state: closing with forceReload gives a
                // distinct marker, and every other case gives the marker FillSecondaryGrid uses.
                if (!isClosing)
                {
                    DR[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                }
                else if (forceReload)
                {
                    DR[StringTable.ains(1114638846)] = StringTable.ains(1115302977);
                }
                else
                {
                    DR[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                }
                DR[StringTable.ains(1114769599)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114769599)]);
                DR[StringTable.ains(1114682231)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114682231)]);
                DR[StringTable.ains(1114698683)] = ValueConverter.ToInt(DT.Rows[I][StringTable.ains(1114698683)]);
                DR[StringTable.ains(1114663675)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114663675)]);
                DR[StringTable.ains(1114645252)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114645252)]);
                DR[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1114698715)]);
                DR[StringTable.ains(1115372148)] = ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1115372148)]);
                DR[StringTable.ains(1114663655)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114663655)]);
                DR[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1114663786)]);
                DR[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1114760780)]);
                DR[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1114637804)]);
                DR[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1114760759)]);
                DR[StringTable.ains(1115372050)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1115372050)]);
                DR[StringTable.ains(1115415788)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1115415788)]);
                DR[StringTable.ains(1114663320)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114663320)]);
                DR[StringTable.ains(1114676363)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114676363)]);
                DR[StringTable.ains(1114833634)] = amountCalculator.CalculateRateAmount(ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1114637804)]),
                                                                        ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1114760759)]),
                                                                        ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114773093)]));
                DR[StringTable.ains(1115462926)] = ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1115287750)]);
                DR[StringTable.ains(1115462960)] = ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1115461893)]);
                DR[StringTable.ains(1115463017)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1115464482)]);
                DR[StringTable.ains(1114913713)] = ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1114887430)]);
                DR[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1114959212)]);
                DR[StringTable.ains(1115387144)] = ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1114698715)]);
                DR[StringTable.ains(1115463124)] = 0;
                DR[StringTable.ains(1114887505)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114887505)]);
                DR[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(DT.Rows[I][StringTable.ains(1114887458)]);
                DR[StringTable.ains(1114771203)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114771203)]);
                DR[StringTable.ains(1114887174)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114773093)]);
                // The rate column is copied into an extra column as well.
                DR[StringTable.ains(1115372079)] = ValueConverter.ToDecimal(DT.Rows[I][StringTable.ains(1114760759)]);

                itemTable.Rows.Add(DR);

                if (nCounter > itemCount)
                {
                    itemCount = nCounter;
                }
            }
        }

        itemGrid.DataSource = itemTable;
        RecalculateTotals();

        DT = null;
    }

    /// <summary>
    /// Recreates the parts table and loads the rows queried by lKeterangan into balanceTable. Only
    /// rows for which comboBinder.HasDuplicateCode returns true for their key and code are kept;
    /// the rest are dropped.
    /// </summary>
    private void FillSubGrid(string lKeterangan)
    {
        catalogService.SetSql(StringTable.ains(1115464660));
        catalogService.AddParameter(StringTable.ains(1114698231), lKeterangan);

        DataTable DT = null;

        if (catalogService.Query(StringTable.ains(1114678444), ref DT, true) > 0)
        {
            return;
        }

        CreatePartsTable();

        if (DT != null)
        {
            for (int I = 0; I < DT.Rows.Count; I++)
            {
                DataRow DR;

                string lKode = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114679833)]);
                string lKunci = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1115342924)]);
                // The check takes the key column first and the code second.
                if (comboBinder.HasDuplicateCode(lKunci, lKode))
                {
                    DR = balanceTable.NewRow();

                    DR[StringTable.ains(1114679833)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114679833)]);
                    DR[StringTable.ains(1115393228)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1115393228)]);
                    DR[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                    DR[StringTable.ains(1114663675)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114663675)]);
                    DR[StringTable.ains(1115342924)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1115342924)]);
                    DR[StringTable.ains(1115378765)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1115378765)]);
                    // The price column is written through ToText here, while the item fill methods
                    // write it through ToDecimal.
                    DR[StringTable.ains(1114663786)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114663786)]);

                    balanceTable.Rows.Add(DR);
                }
            }
        }

        DT = null;
    }

    /// <summary>
    /// Recreates extrasTable and copies each row for transNo with one fixed marker. These are the
    /// rows CountRowsByCode counts and ExportRows passes to urd.
    /// </summary>
    private void FillSecondaryGrid(string transNo)
    {
        catalogService.SetSql(StringTable.ains(1115463763));
        catalogService.AddParameter(StringTable.ains(1114698231), transNo);

        DataTable DT = null;

        if (catalogService.Query(StringTable.ains(1114678444), ref DT, true) > 0)
        {
            return;
        }

        CreateExtrasTable();

        if (DT != null)
        {
            for (int I = 0; I < DT.Rows.Count; I++)
            {
                DataRow DR = extrasTable.NewRow();

                DR[StringTable.ains(1114679833)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114679833)]);
                DR[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                DR[StringTable.ains(1114663675)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114663675)]);
                DR[StringTable.ains(1115342924)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1115342924)]);
                DR[StringTable.ains(1114663786)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1114663786)]);
                DR[StringTable.ains(1115390203)] = ValueConverter.ToText(DT.Rows[I][StringTable.ains(1115390203)]);

                extrasTable.Rows.Add(DR);
            }
        }

        DT = null;
    }

    /// <summary>
    /// Rounds each itemGrid row's price, recomputes its amount, then refreshes totals and reruns
    /// the discount handler. While isNew is false it returns before anything, UpdateSaveButtonState
    /// included; with a null data source the quantity editor's state is still updated.
    /// </summary>
    private void RecalculateRows()
    {
        DataTable T = (DataTable)itemGrid.DataSource;
        decimal mcPrice;
        mcPrice = 0;

        if (!isNew)
        {
            return;
        }

        UpdateSaveButtonState();

        if (T == null)
        {
            return;
        }

        foreach (DataRow DR in T.Rows)
        {
            DR.BeginEdit();

            // The price is rounded with MoneyRoundingDecimals and written back before use, so the
            // amount below is computed from the rounded price.
            mcPrice = ValueConverter.ToDecimal(DR[StringTable.ains(1114663786)]);
            mcPrice = Math.Round(mcPrice, AppSettings.MoneyRoundingDecimals);
            DR[StringTable.ains(1114663786)] = mcPrice;

            // Amount is (price minus discount percent of price) times quantity, rounded: price
            // 200, discount 10 and quantity 3 give (200 - 20) × 3 = 540.
            DR[StringTable.ains(1114637804)] = Math.Round((mcPrice - ValueConverter.ToDecimal(DR[StringTable.ains(1114760780)]) / 100m * mcPrice)
                                                          * ValueConverter.ToDecimal(DR[StringTable.ains(1114698715)]), AppSettings.MoneyRoundingDecimals);
            // Marks the row as changed so that the save path treats it as modified; rows added
            // since the last save keep their marker.
            if (!ValueConverter.ToText(DR[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
            {
                DR[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            }

            DR.EndEdit();
        }

        RecalculateTotals();
        OnDiscountPercentChanged(null, null);
    }

    /// <summary>
    /// Disables quantityEdit when statusCombo's text equals the local currency setting and enables
    /// it otherwise; quantityEdit is the only control it changes.
    /// </summary>
    private void UpdateSaveButtonState()
    {
        if (statusCombo.Text.Equals(AppSettings.LocalCurrency))
        {
            quantityEdit.Enabled = false;
            return;
        }

        quantityEdit.Enabled = true;
    }

    /// <summary>
    /// Sets each itemGrid row's rate, converted amount and unit text according to actionCombo's
    /// text, marks changed rows, then refreshes totals and reruns the discount handler. A null data
    /// source returns without doing either.
    /// </summary>
    private void ApplyCalculations()
    {
        DataTable DT = (DataTable)itemGrid.DataSource;

        string sKode, sStok;
        sKode = string.Empty;
        sStok = string.Empty;
        decimal terkonv;
        terkonv = default(decimal);

        if (DT == null)
        {
            return;
        }

        foreach (DataRow DR in DT.Rows)
        {
            DR.BeginEdit();

            sKode = ValueConverter.ToText(DR[StringTable.ains(1114663675)]);
            sStok = ValueConverter.ToText(DR[StringTable.ains(1114887174)]);

            // For this action, ResolveItemRate supplies the rate and the unit text for the item
            // key, and the converted amount is CalculateRateAmount of the row's amount column with
            // them. Both other branches clear the rate, converted amount and unit text the same
            // way.
            if (actionCombo.Text.Equals(StringTable.ains(1115022791)))
            {
                terkonv = amountCalculator.ResolveItemRate(sKode, out sStok);

                decimal subTotal = ValueConverter.ToDecimal(DR[StringTable.ains(1114637804)]);
                decimal hasilKonv = amountCalculator.CalculateRateAmount(subTotal, terkonv, sStok);

                DR[StringTable.ains(1114760759)] = terkonv;
                DR[StringTable.ains(1114833634)] = hasilKonv;
                DR[StringTable.ains(1114887174)] = sStok;
            }
            else if (actionCombo.Text.Equals(StringTable.ains(1114841010)))
            {
                DR[StringTable.ains(1114760759)] = 0;
                DR[StringTable.ains(1114833634)] = 0;
                DR[StringTable.ains(1114887174)] = string.Empty;
            }
            else
            {
                DR[StringTable.ains(1114760759)] = 0;
                DR[StringTable.ains(1114833634)] = 0;
                DR[StringTable.ains(1114887174)] = string.Empty;
            }

            // Same marker rule as in RecalculateRows.
            if (!ValueConverter.ToText(DR[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
            {
                DR[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            }

            DR.EndEdit();
        }

        // Totals and the discount handler run once after all rows, not once per row.
        RecalculateTotals();
        OnDiscountPercentChanged(null, null);
    }
}
