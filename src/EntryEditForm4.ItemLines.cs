/*
 * Loads one document's header, item lines and reminder rows from the database into the form's
 * editors and in-memory tables, reprices the lines, and deletes the whole document. LoadHeader
 * fills the header editors and then calls RecalculateLines, which rebuilds itemsTable from a query
 * that computes remaining quantities. LoadLines copies stored lines unchanged instead. Both rebind
 * gridControl to itemsTable, call RecalculateTotals and update maxLineNumber. DeleteDocument
 * checks permission and asks for confirmation. It then queues header writes, reversing counter
 * records from PostDetailRows and delete commands on one RecordWriter3 batch before executing it.
 * Each query follows the same order on the shared database object: SetSql, then AddParameter, then
 * Query.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class EntryEditForm4 : XtraForm
{
    #region + Functions / Procedures +

    /// <summary>
    /// Load Item Faktur
    /// </summary>
    /// <param name="noNota">Nomor Nota</param>
    private void LoadLines(string noNota)
    {
        // nomor holds each line number reduced by DigitsOnly and converted to int. maxLineNumber
        // is only raised from it, never reset here, so it keeps any larger value set earlier.
        int nomor = 0;
        database.SetSql(StringTable.ains(1115380725));
        database.AddParameter(StringTable.ains(1114698231), noNota);
        DataTable temp_dt = null;
        // A positive return from Query ends the method before CreateItemsTable runs, so the grid
        // keeps the data it already showed.
        if (database.Query(StringTable.ains(1114678444), ref temp_dt, true) > 0) return;

        // Rebuilds itemsTable only after the query succeeded; every row below is added to this new
        // table.
        CreateItemsTable();

        if (temp_dt != null)
        {
            for (int i = 0; i < temp_dt.Rows.Count; i++)
            {
                DataRow dr = itemsTable.NewRow();
                nomor = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114679833)])));
                dr[StringTable.ains(1114679833)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114679833)]);
                // Each stored line gets the same fixed status value. RecalculateLines and
                // ApplyTaxRates write different status values, so the status column shows which of
                // the three paths produced a row.
                dr[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                dr[StringTable.ains(1114769599)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114769599)]);
                dr[StringTable.ains(1114682231)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114682231)]);
                dr[StringTable.ains(1114698683)] = ValueConverter.ToInt(temp_dt.Rows[i][StringTable.ains(1114698683)]);
                dr[StringTable.ains(1114663675)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114663675)]);
                dr[StringTable.ains(1114645252)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114645252)]);
                dr[StringTable.ains(1115381208)] = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1115381208)]);
                dr[StringTable.ains(1115381207)] = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1115381207)]);
                dr[StringTable.ains(1115381227)] = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1115381227)]);
                dr[StringTable.ains(1115381145)] = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1115381145)]);
                dr[StringTable.ains(1115381132)] = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1115381132)]);
                dr[StringTable.ains(1114663655)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114663655)]);
                dr[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1114663786)]);
                dr[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1114760780)]);
                dr[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1114637804)]);
                dr[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1114760759)]);
                dr[StringTable.ains(1115372050)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1115372050)]);
                dr[StringTable.ains(1115415788)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1115415788)]);
                dr[StringTable.ains(1114663320)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114663320)]);
                dr[StringTable.ains(1114676363)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114676363)]);
                dr[StringTable.ains(1115372032)] = StringTable.ains(1114674954);
                // The rate amount is not read from the query. It is computed by
                // serverClock.CalculateRateAmount from the row's stored total and rate columns,
                // with null as the third argument.
                dr[StringTable.ains(1114833634)] = this.serverClock.CalculateRateAmount(
                            ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1114637804)]),
                            ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1114760759)]),
                            null);
                dr[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1115372093)]);
                dr[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(temp_dt.Rows[i][StringTable.ains(1114887458)]);
                dr[StringTable.ains(1114771203)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114771203)]);
                // The target column takes its value from a differently named source column, the
                // same one LoadHeader stores in attachmentPath.
                dr[StringTable.ains(1114887174)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114773093)]);

                itemsTable.Rows.Add(dr);

                if (nomor > maxLineNumber) maxLineNumber = nomor;
            }
        }

        // This runs even when temp_dt is null, so the grid is then bound to an empty itemsTable
        // and the totals are recalculated from no rows.
        gridControl.DataSource = itemsTable;
        RecalculateTotals();
        temp_dt = null;
    }

    /// <summary>
    /// Load detail items into the summary table
    /// </summary>
    /// <param name="noNota">Nomor Nota</param>
    private void LoadReminders(string noNota)
    {
        // Fills reminderItems rather than itemsTable. Unlike the other loaders it also passes
        // branchCode as a second parameter, and it never touches the grid or the totals.
        database.SetSql(StringTable.ains(1115379915));
        database.AddParameter(StringTable.ains(1114698231), noNota);
        database.AddParameter(StringTable.ains(1115374277), this.branchCode);

        DataTable temp_dt = null;
        if (database.Query(StringTable.ains(1114678444), ref temp_dt, true) > 0) return;

        // CreateSummaryTable runs only after a successful query, so a failed query leaves the
        // previous reminderItems in place.
        CreateSummaryTable();

        if (temp_dt != null)
        {
            for (int i = 0; i < temp_dt.Rows.Count; i++)
            {
                DataRow dr = reminderItems.NewRow();
                // The number column is filled from a differently named source column, while the
                // item code and the last column keep matching names.
                dr[StringTable.ains(1114679833)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1115379873)]);
                dr[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                dr[StringTable.ains(1114663675)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114663675)]);
                dr[StringTable.ains(1115342924)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1115342924)]);
                reminderItems.Rows.Add(dr);
            }
        }

        // reminderItems is read later by OnItemDetailClick, which hands it to LineEditorForm.
        temp_dt = null;
    }

    /// <summary>
    /// Get Faktur Pajak header by Nomor
    /// </summary>
    /// <param name="noNota">Nomor Nota</param>
    private void LoadHeader(string noNota)
    {
        this.database.SetSql(StringTable.ains(1115380048));

        this.database.AddParameter(StringTable.ains(1114698231), noNota);

        DataTable temp_dt = null;

        // A failed query returns before any editor changes, and RecalculateLines is not called.
        if (this.database.Query(StringTable.ains(1114678444), ref temp_dt, true) > 0)
            return;

        // Only the first returned row is used. With zero rows the editors keep their values and
        // the item lines are not reloaded.
        if(temp_dt != null && temp_dt.Rows.Count > 0)
        {
            this.accountLookUp.EditValue = ValueConverter.ToText(temp_dt.Rows[0][StringTable.ains(1114698741)]);
            this.categoryEdit.EditValue = ValueConverter.ToText(temp_dt.Rows[0][StringTable.ains(1114681173)]);
            this.quantityEdit.EditValue = ValueConverter.ToDecimal(temp_dt.Rows[0][StringTable.ains(1114698528)]);
            this.paymentComboBox.EditValue = ValueConverter.ToText(temp_dt.Rows[0][StringTable.ains(1115361941)]);
            this.descriptionEdit.EditValue = ValueConverter.ToText(temp_dt.Rows[0][StringTable.ains(1114686122)]);
            this.priceEdit.EditValue = ValueConverter.ToDecimal(temp_dt.Rows[0][StringTable.ains(1114645807)]);
            this.amountEdit.EditValue = ValueConverter.ToDecimal(temp_dt.Rows[0][StringTable.ains(1115372470)]);
            this.actionComboBox.EditValue = ValueConverter.ToText(temp_dt.Rows[0][StringTable.ains(1114887335)]);
            this.amountEdit2.EditValue = ValueConverter.ToDecimal(temp_dt.Rows[0][StringTable.ains(1115149258)]);
            // attachmentPath is a field, not an editor, so it is not shown directly here.
            this.attachmentPath = ValueConverter.ToText(temp_dt.Rows[0][StringTable.ains(1114773093)]);

            // Item lines are rebuilt from the recalculating query rather than copied by LoadLines,
            // so quantities already reduced by the query's other columns replace the stored ones.
            this.RecalculateLines(noNota);
            // Once a header is loaded, the action choice is locked.
            this.actionComboBox.Enabled = false;
        }
    }

    /// <summary>
    /// Get item Faktur Pajak by Nomor
    /// </summary>
    /// <param name="noNota">Nomor Nota</param>
    private void RecalculateLines(string noNota)
    {
        // The rounding precision is written into the SQL text five times and DocumentTypes.afyw
        // once; only noNota is passed as a parameter. Changing AppSettings.MoneyRoundingDecimals
        // therefore changes the statement text itself.
        var sql = StringTable.ains(1115379976) + AppSettings.MoneyRoundingDecimals.ToString() +
                  StringTable.ains(1114989011) + AppSettings.MoneyRoundingDecimals.ToString() +
                  StringTable.ains(1114988939) + AppSettings.MoneyRoundingDecimals.ToString() +
                  StringTable.ains(1114992198) + AppSettings.MoneyRoundingDecimals.ToString() +
                  StringTable.ains(1115383335) + AppSettings.MoneyRoundingDecimals.ToString() +
                  StringTable.ains(1115383451) + DocumentTypes.afyw +
                  StringTable.ains(1115382998);

        DataTable temp_dt = null;
        database.SetSql(sql);

        database.AddParameter(StringTable.ains(1114698231), noNota);

        if (database.Query(StringTable.ains(1114678444), ref temp_dt, true) > 0) return;

        CreateItemsTable();

        if (temp_dt != null)
        {
            for (int i = 0; i < temp_dt.Rows.Count; i++)
            {
                string kodeBarang = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114663675)]);
                // noReff is a fixed prefix, the branch text, the item code, the prefix again, then
                // the 1-based query row index. Query row index 0 with item code K1 ends in K1
                // followed by the prefix and 1.
                string noReff = StringTable.ains(1114678098) + branchEdit.Text +
                                kodeBarang + StringTable.ains(1114678098) + (i + 1);
                DataRow dr = itemsTable.NewRow();

                // jumlah is the first quantity column minus two others. For example 10 - 3 - 2
                // gives 5 units still open.
                var jumlah = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1114642862)]) - ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1115383019)]);
                jumlah -= ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1114992095)]);

                var hargaJual = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1114663786)]);
                var discPersen = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1114760780)]);
                // Line total is the rounded quantity times the discounted unit price. For example,
                // quantity 3, price 1000 and discount 10 give 3 * (1000 - 100) = 2700. Rounding
                // uses the decimal places configured in AppSettings.MoneyRoundingDecimals.
                var total = Math.Round(jumlah * (hargaJual - discPersen / 100m * hargaJual), AppSettings.MoneyRoundingDecimals);

                // Rows with nothing left (jumlah 0 or less) are skipped, but i still advances.
                // noReff suffixes and maxLineNumber can therefore have gaps, such as 1, 3 when the
                // second row is fully used.
                if (jumlah > 0)
                {
                    dr[StringTable.ains(1114679833)] = noReff;
                    dr[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
                    dr[StringTable.ains(1114769599)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114769599)]);
                    dr[StringTable.ains(1114682231)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114682231)]);
                    dr[StringTable.ains(1114698683)] = ValueConverter.ToInt(temp_dt.Rows[i][StringTable.ains(1114698683)]);
                    dr[StringTable.ains(1114663675)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114663675)]);
                    dr[StringTable.ains(1114645252)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114645252)]);
                    dr[StringTable.ains(1115381208)] = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1114698715)]);
                    dr[StringTable.ains(1115381207)] = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1115383015)]);
                    // The unreduced first quantity is kept in its own column, while the reduced
                    // jumlah goes into the quantity column that ApplyTaxRates multiplies by.
                    dr[StringTable.ains(1115381243)] = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1114642862)]);
                    dr[StringTable.ains(1115381145)] = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1115382920)]);
                    dr[StringTable.ains(1115381132)] = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1114913713)]);
                    dr[StringTable.ains(1115381227)] = jumlah;
                    dr[StringTable.ains(1114663655)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114663655)]);
                    // The displayed price is rounded, but total was computed from the unrounded
                    // hargaJual, so price times quantity can differ from total by rounding.
                    dr[StringTable.ains(1114663786)] = Math.Round(hargaJual, AppSettings.MoneyRoundingDecimals);
                    dr[StringTable.ains(1114760780)] = discPersen;
                    dr[StringTable.ains(1114637804)] = total;
                    dr[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1114760759)]);
                    dr[StringTable.ains(1115372050)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114679833)]);
                    dr[StringTable.ains(1115372032)] = StringTable.ains(1114674954);
                    // Unlike LoadLines, the rate amount here is based on the newly computed total,
                    // not a stored one.
                    dr[StringTable.ains(1114833634)] = serverClock.CalculateRateAmount(total, ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1114760759)]), null);
                    dr[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(temp_dt.Rows[i][StringTable.ains(1115372093)]);
                    dr[StringTable.ains(1115415788)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1115415788)]);
                    dr[StringTable.ains(1114663320)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114663320)]);
                    dr[StringTable.ains(1114676363)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114676363)]);
                    dr[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(temp_dt.Rows[i][StringTable.ains(1114887458)]);
                    dr[StringTable.ains(1114771203)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114771203)]);
                    dr[StringTable.ains(1114887174)] = ValueConverter.ToText(temp_dt.Rows[i][StringTable.ains(1114773093)]);

                    itemsTable.Rows.Add(dr);

                    // maxLineNumber is assigned rather than compared. Since i only grows, it ends
                    // as the 1-based index of the last kept row, and it is left unchanged when no
                    // row is kept.
                    maxLineNumber = i + 1;
                }
            }
        }

        gridControl.DataSource = itemsTable;
        RecalculateTotals();
        temp_dt = null;
    }

    /// <summary>
    /// Re-calculate price and total of each item
    /// </summary>
    private void ApplyTaxRates()
    {
        // A null DataSource gives a null table and the method returns after the check below. A
        // DataSource that is not a DataTable makes this cast throw.
        DataTable table = (DataTable)gridControl.DataSource;

        string kodeBarang = string.Empty;
        string nomorNota = string.Empty;

        decimal temp;
        temp = 0;

        // Runs before the null check, so the quantity editor's enabled state is updated even when
        // there are no rows.
        this.UpdateQuantityState();

        if (table == null) return;

        foreach (DataRow dr in table.Rows)
        {
            // BeginEdit and EndEdit group the price, total and status writes of each row into one
            // edit.
            dr.BeginEdit();

            kodeBarang = ValueConverter.ToText(dr[StringTable.ains(1114663675)]);
            nomorNota = ValueConverter.ToText(dr[StringTable.ains(1114663655)]);

            // The unit price depends on the row's item code and number plus the current category
            // text and quantity editor value. A null quantity EditValue converts to 0 through
            // Convert.ToDecimal.
            temp =
                serverClock.GetUnitPriceInCurrency(
                    kodeBarang,
                    nomorNota,
                    categoryEdit.Text,
                    Convert.ToDecimal(quantityEdit.EditValue));
            temp = Math.Round(temp, AppSettings.MoneyRoundingDecimals);

            dr[StringTable.ains(1114663786)] = temp;
            // The total uses the already rounded price. For example price 200, discount 5 and
            // quantity 4 give (200 - 10) * 4 = 760, rounded to the configured decimals.
            dr[StringTable.ains(1114637804)] = Math.Round((temp - ValueConverter.ToDecimal(dr[StringTable.ains(1114760780)]) / 100m * temp) * ValueConverter.ToDecimal(dr[StringTable.ains(1115381227)]), AppSettings.MoneyRoundingDecimals);
            // Marks the row with the status used for repriced lines, different from the values the
            // two loaders write.
            dr[StringTable.ains(1114638846)] = StringTable.ains(1114642200);

            dr.EndEdit();
        }

        RecalculateTotals();
    }

    /// <summary>
    /// Disables the quantity editor when the selected category matches the configured one,
    ///     otherwise enables it
    /// </summary>
    private void UpdateQuantityState()
    {
        // The comparison is exact and case-sensitive. When the category text equals
        // AppSettings.LocalCurrency, the quantity editor is disabled, and ApplyTaxRates still
        // reads whatever value it holds.
        if (categoryEdit.Text.Equals(AppSettings.LocalCurrency))
        {
            quantityEdit.Enabled = false;
            return;
        }

        quantityEdit.Enabled = true;
    }

    /// <summary>
    /// With confirm false, the Yes/No prompt is skipped and the method goes straight to clearing or
    /// deleting, after the permission check.
    /// </summary>
    private void DeleteDocument(bool confirm)
    {
        // Edit and Open both require the Delete access level. The check runs before the
        // confirmation prompt, so a user without access is never asked.
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Open)
        {
            if (!accessChecker.CheckPermission(StringTable.ains(1115380303), PermissionChecker.AccessLevel.Delete, true, out authorizationCode))
                return;
        }

        RecordWriter3 writer;
        string nomor;
        string message = string.Empty;
        // nomor is the internal document number used in the database commands and the audit entry.
        // nomorTampil is the number shown in messages and written to the history log.
        nomor = documentNumber.Trim();
        string nomorTampil = numberEdit.Text.Trim();
        ValueConverter.SetProgress(0);

        if (confirm)
        {
            if (editMode == ValueConverter.EditMode.New)
            {
                message = string.Format(StringTable.ains(1115369465), nomorTampil);
            }
            else if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Open)
            {
                message = string.Format(StringTable.ains(1114827241), nomorTampil);
            }

            // Answering No returns with progress still at 0 and editMode unchanged.
            if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
        }

        // In New mode nothing is written to the database here. The method only logs the number and
        // clears the form (Locked).
        if (editMode == ValueConverter.EditMode.New)
        {
            ValueConverter.SetProgress(50);
            // The history entry is skipped when the upper-cased number text equals one fixed
            // value.
            if (numberEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
            {
                historyLogger.WriteValue(nomorTampil);
            }
            editMode = ValueConverter.EditMode.Locked;
            ApplyModeState();
            ValueConverter.SetProgress(100);
            return;
        }

        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Open)
        {
            // A result of 2 from LoadRecords stops the delete before any writer is created.
            if (balanceCalculator.LoadRecords(nomor, confirm) == 2)
                return;

            string errorMessage = string.Empty;
            writer = new RecordWriter3();
            ValueConverter.SetProgress(30);
            // WriteHeader and PostDetailRows both add to the same writer by ref, so their records
            // run in one batch with the deletes queued below.
            documentLoader.WriteHeader(nomor, ref writer);
            PostDetailRows(nomor, ref writer);
            // PostDetailRows sets the writer to null when its query fails, and this check then
            // shows the error and stops without executing anything.
            if (writer == null)
            {
                message = string.Format(StringTable.ains(1115244322), nomorTampil);
                ErrorReporter.Show(message, errorMessage);
                return;
            }
            ValueConverter.SetProgress(60);
            // The detail rows are queued for deletion before the header rows, and each group is
            // closed with EndCommand. The batch is only executed by ojc(out errorMessage).
            writer.Begin(RecordWriter3.BatchAction.Delete, detailTable);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), nomor, string.Empty);
            writer.EndCommand();
            ValueConverter.SetProgress(80);
            writer.Begin(RecordWriter3.BatchAction.Delete, primaryTable);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), nomor, string.Empty);
            writer.EndCommand();
            ValueConverter.SetProgress(100);
            // A result of 0 counts as success. Any other result skips the audit and closing steps,
            // shows the error text returned by Execute, and leaves editMode unchanged.
            int result = writer.Execute(out errorMessage);
            writer = null;

            if (result == 0)
            {
                // The audit entry records the internal number, the user, the machine name, the
                // office, the current local time, the product version and the authorizationCode
                // from the permission check above.
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Delete, string.Empty, StringTable.ains(1115382968), string.Empty, nomor,
                    NoOpHelper.AuditSource.Transaction, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(),
                    AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, authorizationCode);
                // After a successful delete, CloseMatchingForms runs before the history entry and
                // the switch to Locked.
                CloseMatchingForms();
                if (numberEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
                {
                    historyLogger.WriteValue(nomorTampil);
                }
                editMode = ValueConverter.EditMode.Locked;
                ApplyModeState();
                return;
            }

            message = string.Format(StringTable.ains(1115244322), nomorTampil);
            ErrorReporter.Show(message, errorMessage);
        }
    }

    /// <summary>
    /// Adds one reversing counter record per detail row to the caller's writer. This query passes
    /// detailTable as the table argument, where the other queries in this class use a fixed name.
    /// </summary>
    private void PostDetailRows(string noNota, ref RecordWriter3 writer)
    {
        database.SetSql(StringTable.ains(1115383120));
        database.AddParameter(StringTable.ains(1114698231), noNota);

        DataTable temp_dt = null;
        // On a query failure the writer is cleared so the caller stops the delete. On a null result
        // no reversing records are added, and the delete batch continues without them.
        if (database.Query(detailTable, ref temp_dt, true) > 0)
        {
            writer = null;
            return;
        }

        if (temp_dt == null) return;

        foreach (DataRow dr in temp_dt.Rows)
        {
            // Each row's amount is negated before it is written. For example an amount of 25 is
            // recorded as -25 against the row's text key.
            RecordWriter2.WriteCounterRecord(
                ValueConverter.ToText(dr[StringTable.ains(1115374021)]),
                ValueConverter.ToDecimal(dr[StringTable.ains(1115380407)]) * decimal.MinusOne,
                ref writer);
        }

        temp_dt = null;
    }

    /// <summary>
    /// Hides the progress display, runs SaveRecord, then calls SetActivity, in that order.
    /// </summary>
    private void OnRefreshClick(object sender, EventArgs e)
    {
        ValueConverter.HideProgress();
        SaveRecord();
        ValueConverter.SetActivity();
    }

    private void OnEditClick(object sender, EventArgs e)
    {
        // Starting a new document requires the Add access level. A denied check returns before any
        // mode test.
        if (!accessChecker.CheckPermission(StringTable.ains(1115380303), PermissionChecker.AccessLevel.Add, true, out authorizationCode))
            return;

        // A document already open or being created blocks this action with a message showing the
        // current number.
        if (editMode == ValueConverter.EditMode.Open || editMode == ValueConverter.EditMode.New)
        {
            MessageBox.Show(string.Format(StringTable.ains(1114701672), numberEdit.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }

        // ResetForm runs before editMode becomes New, so ApplyModeState and SetDefaultNumber act
        // on a cleared form.
        ResetForm();
        editMode = ValueConverter.EditMode.New;
        ApplyModeState();
        SetDefaultNumber();
    }

    private void OnDeleteDocumentClick(object sender, EventArgs e)
    {
        ValueConverter.HideProgress();
        DeleteDocument(true);
        ValueConverter.SetActivity();
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        Close();
    }

    private void OnDeleteClick(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string kodeBarang = string.Empty;

        try
        {
            // With no selected row, the [0] index throws. A null cell value makes ToString throw.
            // Both are swallowed and leave kodeBarang empty, which the check below treats as no
            // selection.
            rowHandle = gridView.GetSelectedRows()[0];
            kodeBarang = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
        }
        catch (Exception)
        {
        }

        if (kodeBarang.Equals(string.Empty)) return;

        if (MessageBox.Show(string.Format(StringTable.ains(1114641592), kodeBarang), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // RenumberRows then works on the bound DataTable, so the remaining rows' numbers
            // change in place.
            gridView.DeleteRow(rowHandle);
            // The table is passed to RenumberRows after the row is removed and before totals are
            // recalculated.
            ValueConverter.RenumberRows((DataTable)gridControl.DataSource);
            RecalculateTotals();
        }
    }

    private void OnItemDetailClick(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string kodeBarang = string.Empty;
        string nomorNota;
        string jenis = string.Empty;
        string status = string.Empty;
        string nomor = string.Empty;
        nomorNota = string.Empty;
        decimal jumlah;
        jumlah = 0;
        decimal nilai;
        nilai = 0;
        decimal harga;
        harga = 0;

        try
        {
            // If a read throws partway, the later variables keep their defaults; an empty item
            // code then stops the method below.
            rowHandle = gridView.GetSelectedRows()[0];
            kodeBarang = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            nomor = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
            nomorNota = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663655)).ToString();
            jenis = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114769599)).ToString();
            // Empty quantity and price cells read as 0, so the status after them is still read.
            jumlah = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1115381227)));
            status = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114638846)).ToString();
            harga = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663786)));
        }
        catch (Exception)
        {
        }

        if (kodeBarang.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.ains(1115377273)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // Rows whose type column equals one fixed value show a message and never open the editor.
        if (jenis.Equals(StringTable.ains(1114674954)))
        {
            MessageBox.Show(string.Format(StringTable.ains(1115377172)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // The quantity and price are converted to base units through serverClock. The price per
        // base unit is derived from the row price and the factor returned by GetBaseUnitFactor.
        nilai = serverClock.GetQuantityInBaseUnits(kodeBarang, nomorNota, jumlah);
        decimal hargaDasar = serverClock.GetBaseUnitFactor(kodeBarang, nomorNota);
        decimal selisih = serverClock.GetPricePerBaseUnit(harga, hargaDasar);

        // The editor receives reminderItems, the table filled by LoadReminders, along with the
        // converted quantity and price.
        LineEditorForm editor = new LineEditorForm(kodeBarang, nomor, null, nilai, branchCode, status, selisih, reminderItems);
        editor.ShowDialog();

        // HasChanges is read after the modal dialog closes. Only a changed result triggers
        // RevertCancelMode.
        if (editor.HasChanges())
        {
            RevertCancelMode();
        }
    }

    private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string kodeBarang = string.Empty;

        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            kodeBarang = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
        }
        catch (Exception)
        {
        }

        // A failed read leaves rowHandle at -1, which selects the first branch.
        if (rowHandle < 0)
        {
            nameColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            nameColumn.OptionsColumn.AllowEdit = false;
        }

        // refreshPending delays a totals recalculation until the next selection change, and it is
        // cleared so the recalculation runs once.
        if (refreshPending)
        {
            RecalculateTotals();
            refreshPending = false;
        }

        nameColumn.OptionsColumn.AllowEdit = false;
        // With no selection, kodeBarang is empty and both calls below receive an empty item code.
        accessControl.LoadPictureAndCaption(kodeBarang, logoEdit, imageCaptionLabel);
        // Refills itemRepository by a query keyed on the selected item code, so its choices follow
        // the current row.
        comboFiller.FillRepositoryByQuery(itemRepository, kodeBarang);
    }

    #endregion
}
