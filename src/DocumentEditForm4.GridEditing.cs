/*
 * Loads, edits, deletes and saves the line items of a document form. LoadRows fills orderTable and
 * binds it to grid. ApplyDiscountToRows, RefreshRowAmounts and OnCellValueChanged rewrite rows in
 * that bound table and call CalculateTotals when they reach their end. Row edits write a status
 * column: a row flagged as new keeps that flag, and other rows get the changed-row value.
 * maxSequence is shared: LoadRows raises it and OnCellValueChanged increments it for each new line
 * key. isGridReady is set after every cell edit and consumed by the next selection change.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;

public sealed partial class DocumentEditForm4 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Rebuilds orderTable from the rows matching filter and binds it to the grid. maxSequence is
    /// only raised here and never lowered, so keys made later for new lines keep counting up from
    /// the highest numeric id that was loaded.
    /// </summary>
    void LoadRows(string filter)
    {
        DataTable source;
        int rowId = 0;
        // Select and Where prepare dataGateway before Fill runs, with filter passed as the value
        // to the Where call.
        dataGateway.Select(StringTable.Get(1115469613));
        dataGateway.Where(StringTable.Get(1114698231), filter);
        source = null;
        // A positive return from Fill stops the whole method before InitOrderTable, so the grid
        // keeps its previous table and totals. A null source with a zero return still rebinds an
        // empty table.
        if (dataGateway.Fill(StringTable.Get(1114678444), ref source, true) > 0) return;
        InitOrderTable();

        if (source != null)
        {
            for (int i = 0; i < source.Rows.Count; i++)
            {
                DataRow row = orderTable.NewRow();
                // int.TryParse sets rowId to 0 when the key's numeric text does not parse, so such
                // a key never raises maxSequence. For example, keys parsing to 7 and 12 raise
                // maxSequence from 5 to 12.
                int.TryParse(ValueConverter.ToNumericText(ValueConverter.ToText(source.Rows[i][StringTable.Get(1114679833)])), out rowId);
                row[StringTable.Get(1114679833)] = ValueConverter.ToText(source.Rows[i][StringTable.Get(1114679833)]);
                // Every loaded row starts with the same fixed status value from the string table.
                // Later edits overwrite it with the changed-row value unless it equals the new-row
                // value.
                row[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                row[StringTable.Get(1114769599)] = ValueConverter.ToText(source.Rows[i][StringTable.Get(1114769599)]);
                row[StringTable.Get(1114698683)] = ValueConverter.ToInteger(source.Rows[i][StringTable.Get(1114698683)]);
                row[StringTable.Get(1114663675)] = ValueConverter.ToText(source.Rows[i][StringTable.Get(1114663675)]);
                row[StringTable.Get(1114645252)] = ValueConverter.ToText(source.Rows[i][StringTable.Get(1114645252)]);
                row[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(source.Rows[i][StringTable.Get(1114698715)]);
                row[StringTable.Get(1115466156)] = ValueConverter.ToDecimal(source.Rows[i][StringTable.Get(1115466156)]);
                // This column is filled from the same source column as the line above.
                // OnRowSelectionChanged reads this copy to decide whether the line-number column
                // stays editable.
                row[StringTable.Get(1115469404)] = ValueConverter.ToDecimal(source.Rows[i][StringTable.Get(1115466156)]);
                row[StringTable.Get(1114663655)] = ValueConverter.ToText(source.Rows[i][StringTable.Get(1114663655)]);
                row[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(source.Rows[i][StringTable.Get(1114663786)]);
                row[StringTable.Get(1114760780)] = ValueConverter.ToDecimal(source.Rows[i][StringTable.Get(1114760780)]);
                row[StringTable.Get(1114637804)] = ValueConverter.ToDecimal(source.Rows[i][StringTable.Get(1114637804)]);
                row[StringTable.Get(1114760759)] = ValueConverter.ToDecimal(source.Rows[i][StringTable.Get(1114760759)]);
                row[StringTable.Get(1115415788)] = ValueConverter.ToText(source.Rows[i][StringTable.Get(1115415788)]);
                row[StringTable.Get(1114663320)] = ValueConverter.ToText(source.Rows[i][StringTable.Get(1114663320)]);
                row[StringTable.Get(1114676363)] = ValueConverter.ToText(source.Rows[i][StringTable.Get(1114676363)]);
                // The converted amount is recomputed from the stored amount, rate and currency
                // rather than read from the source, so it follows the priceCalculator's current rules
                // on every load.
                row[StringTable.Get(1114833634)] = priceCalculator.ConvertAmount(ValueConverter.ToDecimal(source.Rows[i][StringTable.Get(1114637804)]), ValueConverter.ToDecimal(source.Rows[i][StringTable.Get(1114760759)]), ValueConverter.ToText(source.Rows[i][StringTable.Get(1114773093)]));
                row[StringTable.Get(1115372093)] = ValueConverter.ToDecimal(source.Rows[i][StringTable.Get(1115372093)]);
                row[StringTable.Get(1114887458)] = ValueConverter.ToDateValue(source.Rows[i][StringTable.Get(1114887458)]);
                row[StringTable.Get(1114771203)] = ValueConverter.ToText(source.Rows[i][StringTable.Get(1114771203)]);
                // This and the next assignment copy the currency and rate source columns that the
                // conversion above used, so each row holds the inputs its converted amount came
                // from.
                row[StringTable.Get(1114887174)] = ValueConverter.ToText(source.Rows[i][StringTable.Get(1114773093)]);
                row[StringTable.Get(1115372079)] = ValueConverter.ToDecimal(source.Rows[i][StringTable.Get(1114760759)]);
                // The comparison runs per row after Add. maxSequence ends at the highest parsed
                // key among the loaded rows, or keeps its earlier value if that was higher.
                orderTable.Rows.Add(row); if (rowId > maxSequence) maxSequence = rowId;
            }
        }
        grid.DataSource = orderTable;
        // Totals are recalculated only after the table is bound, because CalculateTotals works
        // on the grid's data.
        CalculateTotals();
        source = null;
    }

    /// <summary>
    /// Reprices every row from priceCalculator, using the document type and the discount editor's
    /// value, and then recomputes each row's amount. It returns without any change when discounts
    /// are disabled in AppSettings. With no bound table it returns after setting the editor's
    /// enabled state, so totals are not recalculated.
    /// </summary>
    void ApplyDiscountToRows()
    {

        if (!AppSettings.DiscountEnabled) return;
        // The discount editor is disabled only for AppSettings.NoDiscountType. Rows below are
        // still repriced with whatever value it holds, and Convert.ToDecimal on a null EditValue
        // gives 0.
        if (documentTypeCombo.Text.Equals(AppSettings.NoDiscountType))
        {
            discountEdit2.Enabled = false;
        }
        else
        {
            discountEdit2.Enabled = true;
        }
        DataTable table = (DataTable)grid.DataSource;
        string itemCode = string.Empty;
        string department = string.Empty;
        decimal price = 0;

        if (table == null) return;
        foreach (DataRow row in table.Rows)
        {
            // BeginEdit and EndEdit hold the row's change events until all columns of this row are
            // written.
            row.BeginEdit();
            itemCode = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
            department = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
            price = priceCalculator.GetPrice(itemCode, department, documentTypeCombo.Text, Convert.ToDecimal(discountEdit2.EditValue));
            // Math.Round without a mode rounds halves to even. With two decimal places, 2.345
            // becomes 2.34 and 2.355 becomes 2.36.
            price = Math.Round(price, AppSettings.DecimalPlaces);
            row[StringTable.Get(1114663786)] = price;
            // The amount is quantity times price less a percentage discount. Price 20, discount
            // column 10 and quantity 3 give (20 - 10/100 * 20) * 3 = 54, which is then rounded to
            // AppSettings.DecimalPlaces.
            row[StringTable.Get(1114637804)] = Math.Round(((price - (ValueConverter.ToDecimal(row[StringTable.Get(1114760780)]) / 100) * price) * ValueConverter.ToDecimal(row[StringTable.Get(1114698715)])), AppSettings.DecimalPlaces);

            // Rows already marked new keep that status, as in RefreshRowAmounts.
            if (!ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
            {
                row[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
            }
            row.EndEdit();
        }
        CalculateTotals();
    }

    /// <summary>
    /// Recomputes rate, converted amount and currency for every row from the channel in channelEdit
    /// and, for one channel, from lastSearch. Rows on any other channel get zero rate, zero
    /// converted amount and an empty currency. It converts the amount already stored in each row,
    /// so it must run after any repricing that changes that amount.
    /// </summary>
    void RefreshRowAmounts()
    {
        DataTable table = (DataTable)grid.DataSource;
        string itemCode = string.Empty;
        string currency = string.Empty;
        decimal rate = 0;
        decimal amount, converted;

        if (table == null) return;
        foreach (DataRow row in table.Rows)
        {
            row.BeginEdit();
            itemCode = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
            currency = ValueConverter.ToText(row[StringTable.Get(1114887174)]);
            if (channelEdit.Text.Equals(StringTable.Get(1115022791)))
            {
                amount = ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
                converted = 0;
                // lastSearch picks the rate source. The options are the item's own rate and
                // currency from priceCalculator, the defaultPrice and attachmentName fields, a
                // rate looked up from descriptionEdit's text, or the AppSettings default rate and
                // currency.
                if (lastSearch.Equals(StringTable.Get(1114680445)))
                {
                    rate = priceCalculator.GetItemRate(itemCode, out currency);
                    converted = priceCalculator.ConvertAmount(amount, rate, currency);
                }
                else if (lastSearch.Equals(StringTable.Get(1114674242)))
                {
                    rate = defaultPrice;
                    currency = attachmentName;
                    converted = priceCalculator.ConvertAmount(amount, rate, currency);
                }
                else if (lastSearch.Equals(StringTable.Get(1114674298)))
                {
                    string rateCurrency;
                    rate = priceCalculator.GetRateByText(descriptionEdit.Text, out rateCurrency);
                    currency = rateCurrency;
                    converted = priceCalculator.ConvertAmount(amount, rate, currency);
                }
                else
                {
                    rate = AppSettings.DefaultRate;
                    currency = AppSettings.DefaultCurrency;
                    converted = priceCalculator.ConvertAmount(amount, rate, currency);
                }
                row[StringTable.Get(1114760759)] = rate;
                row[StringTable.Get(1114833634)] = converted;
                row[StringTable.Get(1114887174)] = currency;
            }
            else if (channelEdit.Text.Equals(StringTable.Get(1114841010)))
            {
                row[StringTable.Get(1114760759)] = 0;
                row[StringTable.Get(1114833634)] = 0;
                row[StringTable.Get(1114887174)] = string.Empty;
            }
            else
            {
                row[StringTable.Get(1114760759)] = 0;
                row[StringTable.Get(1114833634)] = 0;
                row[StringTable.Get(1114887174)] = string.Empty;
            }

            if (!ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
            {
                row[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
            }
            row.EndEdit();
        }
        CalculateTotals();
    }

    /// <summary>
    /// In Edit or Copy mode it first checks edit permission, which sets approvalCode; the two
    /// extra-hours document types use a separate permission key. It then refuses to save when the
    /// document's paid amount is above zero. With confirm set, the user answers Yes or No first.
    /// AddNew only stores the code in cacheStore and switches to View. Edit and Copy run one
    /// batched write and switch to View only when Execute returns 0.
    /// </summary>
    void SaveRecord(bool confirm)
    {
        RecordWriter3 writer;
        string message = string.Empty;
        string number = documentNo.Trim();
        string code = codeEdit.Text.Trim();

        ValueConverter.SetProgress(0);

        if (mode == ValueConverter.EditMode.Edit || mode == ValueConverter.EditMode.Copy)
        {
            if (documentType.Equals(DocumentTypes.ExtraHours) || documentType.Equals(DocumentTypes.ExtraHoursClaim))
            {
                if (!permissions.CheckAccess(StringTable.Get(1114981772), PermissionChecker.AccessLevel.Edit, true, out approvalCode))
                {
                    return;//user not permitted
                }
            }
            else
            {
                if (!permissions.CheckAccess(StringTable.Get(1115469330), PermissionChecker.AccessLevel.Edit, true, out approvalCode))
                {
                    return;//user not permitted
                }
            }
            DataTable paidTable; decimal paidAmount;
            paidAmount = 0;
            // The paid amount comes from the first row of the returned table. A null table leaves
            // it at 0, and the save continues.
            paidTable = dataGateway.GetRecord(StringTable.Get(1114743169), StringTable.Get(1114679816), documentNo);
            if (paidTable != null)
            {
                paidAmount = ValueConverter.ToDecimal(paidTable.Rows[0][StringTable.Get(1115468808)]);
            }
            if (paidAmount > 0)
            {
                message = StringTable.Get(1115468858);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }
        // In a mode other than AddNew, Edit or Copy, the message stays empty but the question is
        // still shown.
        if (confirm)
        {
            if (mode == ValueConverter.EditMode.AddNew)
            {
                message = string.Format(StringTable.Get(1114647629), code);
            }
            else if (mode == ValueConverter.EditMode.Edit || mode == ValueConverter.EditMode.Copy)
            {
                message = string.Format(StringTable.Get(1114647581), code);
            }
            if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
        }

        if (mode == ValueConverter.EditMode.AddNew)
        {//insert
            ValueConverter.SetProgress(50);

            // The code is written to cacheStore only when it differs from the placeholder code in
            // the string table. The comparison is case-insensitive because the text is upper-cased
            // first.
            if (codeEdit.Text.Trim().ToUpper() != StringTable.Get(1114698587))
            {
                cacheStore.WriteValue(code);
            }

            mode = ValueConverter.EditMode.View;
            ApplyMode();
            ValueConverter.SetProgress(100);
        }
        else if (mode == ValueConverter.EditMode.Edit || mode == ValueConverter.EditMode.Copy)
        {
            ValueConverter.SetProgress(30);
            string error = string.Empty;
            writer = new RecordWriter3();
            // WriteHeader may replace the writer, which is why it is passed by ref. The caption
            // and detail commands below are added to that same writer, so they run in one Execute.
            journalWriter.WriteHeader(number, ref writer);

            // Both update commands, keyed by listKey2 and listKey1, carry the same condition on
            // the document number. Nothing is written until Execute runs the whole batch.
            writer.AddCommand(RecordWriter3.BatchAction.Update, listKey2);
            writer.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), number, string.Empty);
            writer.EndCommand();

            ValueConverter.SetProgress(60);
            writer.AddCommand(RecordWriter3.BatchAction.Update, listKey1);
            writer.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), number, string.Empty);
            writer.EndCommand();
            // Only a zero result counts as success. Any other value shows the error text appended
            // to a string-table message and leaves mode unchanged, so the form stays editable.
            int result = writer.Execute(out error);
            writer = null;
            if (result == 0)
            {
                // The audit entry carries the approvalCode set by the permission check at the top
                // of this method.
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Edit, string.Empty, StringTable.Get(1115469028), string.Empty, number,
                    NoOpHelper.AuditSource.Document, PermissionChecker.ChildSettings, AppSettings.BranchCode, ValueConverter.GetMachineName(),
                    AppSettings.UserId, DateTime.Now, AppInfo.ProductName, System.Windows.Forms.Application.ProductVersion, approvalCode);
                RefreshOpenForms();

                if (codeEdit.Text.Trim().ToUpper() != StringTable.Get(1114698587))
                {
                    cacheStore.WriteValue(code);
                }
                mode = ValueConverter.EditMode.View;
                ApplyMode();
                ValueConverter.SetProgress(100);
            }
            else
            {
                message = StringTable.Get(1114701656) + error;
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

        }

    }

    void OnRefreshClick(object sender, EventArgs e)
    {
        ValueConverter.ShowWait();
        Save();
        ValueConverter.HideWait();
    }

    /// <summary>
    /// Starts a new document. It checks add permission, using a separate key for the extra-hours
    /// types, which also sets approvalCode. It refuses while a document is in Edit or AddNew mode.
    /// Otherwise it resets the form, switches to AddNew and assigns the new number last.
    /// </summary>
    void OnNewClick(object sender, EventArgs e)
    {
        if (documentType.Equals(DocumentTypes.ExtraHours) || documentType.Equals(DocumentTypes.ExtraHoursClaim))
        {
            if (!permissions.CheckAccess(StringTable.Get(1114981772), PermissionChecker.AccessLevel.Add, true, out approvalCode))
            {
                return;//user not permitted
            }
        }
        else
        {
            if (!permissions.CheckAccess(StringTable.Get(1115469330), PermissionChecker.AccessLevel.Add, true, out approvalCode))
            {
                return;//user not permitted
            }
        }

        // Copy and View modes fall through, so a new document can be started from them without a
        // prompt.
        if (mode == ValueConverter.EditMode.Edit || mode == ValueConverter.EditMode.AddNew)
        {
            MessageBox.Show(
                string.Format(StringTable.Get(1114701672), codeEdit.EditValue),
                AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        ResetForm();
        mode = ValueConverter.EditMode.AddNew;
        ApplyMode();
        AssignDefaultNumber();//new doc serial
    }

    /// <summary>
    /// Passing true makes SaveRecord ask for confirmation before writing.
    /// </summary>
    void OnSaveClick(object sender, EventArgs e)
    {
        ValueConverter.ShowWait();
        SaveRecord(true);
        ValueConverter.HideWait();
    }

    void OnCloseClick(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Deletes the selected grid row after a Yes answer, unless the row's paid column is above
    /// zero. Any exception while reading the selection is swallowed and leaves itemCode empty,
    /// which ends the method. An empty selection makes the index throw, for example.
    /// </summary>
    void OnDeleteClick(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        decimal paid;
        paid = 0;
        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            itemCode = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
            gridView.GetRowCellValue(rowHandle, StringTable.Get(1114679833)).ToString();
            // Convert.ToDecimal on null returns 0. A DBNull cell throws instead, which leaves paid
            // at 0 with itemCode already set, so such a row can still be deleted.
            paid = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1115466156)));
        }
        catch (Exception)
        {
        }



        if (itemCode.Equals(string.Empty)) { return; }

        if (paid > 0)
        {
            MessageBox.Show(string.Format(StringTable.Get(1115468988)),
                AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        else if (MessageBox.Show(string.Format(StringTable.Get(1114641592), itemCode),
            AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            gridView.DeleteRow(rowHandle);
            gridView.SelectRow(rowHandle);
            // The remaining rows are renumbered through ValueConverter.RenumberRows before totals
            // are recalculated.
            ValueConverter.RenumberRows((DataTable)grid.DataSource);
            CalculateTotals();
            return;
        }


    }


    /// <summary>
    /// Sets column editability for the selected row and loads that row's item picture and
    /// repository list. rowHandle stays -1 when nothing is selected because the index read throws
    /// into the empty catch.
    /// </summary>
    void OnRowSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        decimal paid;
        paid = 0;
        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            itemCode = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
            gridView.GetRowCellValue(rowHandle, StringTable.Get(1114769599)).ToString();
            gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663655)).ToString();
            // Paid is read from the copy column that LoadRows fills, not from the column that
            // OnDeleteClick checks.
            paid = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1115469404)));
        }
        catch (Exception)
        {
        }


        // With no selection the description column becomes editable. A selected row locks it, and
        // it is locked again below whenever the row has an item code.
        if (rowHandle < 0)
        {
            descriptionColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            descriptionColumn.OptionsColumn.AllowEdit = false;
        }

        // A row whose paid value is above zero gets a read-only line-number column.
        if (paid > 0)
        {
            lineNumberColumn.OptionsColumn.AllowEdit = false;
        }
        else
        {
            lineNumberColumn.OptionsColumn.AllowEdit = true;
        }
        // OnCellValueChanged sets isGridReady after each edit. The first selection change after an
        // edit recalculates totals once and clears the flag.
        if (isGridReady)
        {//onetime
            CalculateTotals();
            isGridReady = false;
        }

        if (itemCode.Equals(string.Empty)) { return; }

        descriptionColumn.OptionsColumn.AllowEdit = false;

        // itemLookup fills imageEdit and imageLabel for the code, and then the item repository is
        // filled by a query on the same code.
        itemLookup.LoadPictureAndCaption(itemCode, imageEdit, imageLabel);

        appData.FillRepositoryByQuery(itemRepository, itemCode);

    }

    /// <summary>
    /// Reacts to an edited cell according to its column. Choosing an item fills the whole row, and
    /// edits to quantity, price, discount or rate recompute the amount and converted amount. Edits
    /// to a few other columns only mark the row as changed. Totals are recalculated and isGridReady
    /// is set at the end, even when a branch's try block fails partway.
    /// </summary>
    void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        string currency;
        decimal price, rate, amount, quantity;
        string flag;
        decimal converted, discount;
        string department;

        object value = e.Value;
        quantity = 0;
        price = 0;
        discount = 0;
        amount = 0;
        rate = 0;
        string itemCode;
        int lineNo;

        string description = string.Empty;
        department = string.Empty;
        itemCode = string.Empty;
        string remark = string.Empty, unit = string.Empty, category = string.Empty;
        flag = string.Empty;
        lineNo = 0;

        int existingLine;
        decimal cost;
        cost = 0;
        existingLine = -1;
        currency = string.Empty;
        converted = 0;

        try
        {
            // A null status cell makes ToString throw. The empty catch leaves flag empty, which
            // the item branch treats as a row without a status.
            flag = gridView.GetRowCellValue(e.RowHandle,
                StringTable.Get(1114638846)).ToString();
        }
        catch (Exception)
        {
        }
        // Choosing an item fills the whole row from currentItem. It must be read before Clear below,
        // because the values are gone afterwards.
        if (e.Column.FieldName.Equals(StringTable.Get(1114663675)))
        {
            itemCode = currentItem.GetItemCode();
            description = currentItem.GetDescription();
            department = currentItem.GetDepartment();
            remark = currentItem.GetRemark();
            price = currentItem.GetPrice();
            unit = currentItem.GetUnit();
            category = currentItem.GetCategory();
            string lineKey;

            //rate
            if (channelEdit.Text.Equals(StringTable.Get(1115022791)))
            {
                // This makes the same lastSearch choice of rate and currency as RefreshRowAmounts,
                // but the item source reads from currentItem instead of priceCalculator.
                if (lastSearch.Equals(StringTable.Get(1114680445)))
                {
                    rate = currentItem.GetRate();
                    currency = currentItem.GetCurrency();
                }
                else if (lastSearch.Equals(StringTable.Get(1114674242)))
                {
                    rate = defaultPrice;
                    currency = attachmentName;
                }
                else if (lastSearch.Equals(StringTable.Get(1114674298)))
                {
                    string rateCurrency;
                    rate = priceCalculator.GetRateByText(descriptionEdit.Text, out rateCurrency);
                    currency = rateCurrency;
                }
                else
                {
                    rate = AppSettings.DefaultRate;
                    currency = AppSettings.DefaultCurrency;
                }
                converted = 0;
            }
            else if (channelEdit.Text.Equals(StringTable.Get(1114841010)))
            {
                rate = 0;
                converted = 0;
                currency = string.Empty;
            }
            else
            {
                rate = 0;
                converted = 0;
                currency = string.Empty;
            }

            // Clear comes after every currentItem read above, and the values below no longer
            // depend on currentItem.
            currentItem.Clear();

            // lineNo starts from ValueConverter.CountRows(orderTable) and is raised by one only
            // for a new line.
            lineNo = ValueConverter.CountRows(orderTable);
            quantity = 1;
            // If reading the quantity throws, quantity stays 1 and existingLine stays -1 because
            // its read is skipped, so the row is treated as a new line.
            try
            {
                quantity = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715)));
                existingLine = Convert.ToInt32(gridView.GetRowCellValue(
                    e.RowHandle, StringTable.Get(1114698683)));
            }
            catch (Exception)
            {
            }


            //price
            price = priceCalculator.GetPrice(itemCode, department, documentTypeCombo.Text, Convert.ToDecimal(discountEdit2.EditValue));
            price = Math.Round(price, AppSettings.DecimalPlaces);
            // This converts the unit price rather than quantity times price, and it replaces the 0
            // set in the rate branch above.
            converted = priceCalculator.ConvertAmount(price, rate, currency);
            cost = priceCalculator.GetCost(itemCode, department, 1);


            // A line number of 0 or less, or one that could not be read, means the row is new. A
            // new row gets a fresh key, the next line number, cost, currency and, when enabled,
            // the audit date. An existing line keeps its key, line number, cost and currency, and
            // its converted amount is set to 0.
            if (existingLine <= 0)
            {
                maxSequence++;
                lineNo++;
                // The key joins descriptionEdit text, the current tick count and the incremented
                // maxSequence with a string-table separator. Two lines added in the same tick
                // still differ: if maxSequence was 12 after loading, the next two keys end in 13
                // and 14.
                lineKey = StringTable.Get(1114678098) + descriptionEdit.Text + StringTable.Get(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + maxSequence.ToString();
                // Only a row with no status gets the new-row flag, and a row that already has one
                // keeps it.
                if (flag.Equals(string.Empty))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642196));
                }
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114679833), lineKey);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698683), lineNo);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114645252), description);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), department);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), quantity);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), price);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), 0);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760759), rate);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769599), remark);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663320), unit);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114676363), category);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115415788), string.Empty);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), converted);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372093), cost);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114887174), currency);
                //audit docs
                if (AppSettings.AuditDocuments)
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114887458), DateTime.Now);
                }

                descriptionColumn.OptionsColumn.AllowEdit = false;
            }
            else
            {
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114645252), description);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), department);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), quantity);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), price);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), 0);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760759), rate);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769599), remark);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663320), unit);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114676363), category);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115415788), string.Empty);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), 0);
            }


            appData.FillRepositoryByQuery(itemRepository, itemCode);
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114698715)))
        {
            try
            {
                price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786))), AppSettings.DecimalPlaces);
                // Quantity is made positive with Math.Abs, but the stored discount is used as it
                // is. Price 9.99, quantity -2 and discount 0 give an amount of 19.98.
                quantity = Math.Abs(Convert.ToDecimal(value));
                discount = Convert.ToDecimal(gridView.GetRowCellValue(
                    e.RowHandle, StringTable.Get(1114760780)));

                amount = Math.Round(quantity * (price - discount / 100 * price), AppSettings.DecimalPlaces);
                // A throw in any later read, such as a null currency cell, leaves the new amount
                // stored but the converted amount unchanged.
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), amount);

                currency = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)).ToString();
                rate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));

                converted = priceCalculator.ConvertAmount(amount, rate, currency);

                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), converted);

                if (!flag.Equals(StringTable.Get(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle,
                        StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }

        else if (e.Column.FieldName.Equals(StringTable.Get(1115415788)))
        {
            // Only the status changes for this column and the next one checked; their values stay
            // as entered.
            try
            {
                if (!flag.Equals(StringTable.Get(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle,
                        StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1115466156)))
        {
            try
            {
                if (!flag.Equals(StringTable.Get(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle,
                        StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114663786)))
        {
            try
            {
                // The new price is made positive and rounded for the calculation, but the cell
                // keeps the value as typed.
                price = Math.Round(Math.Abs(Convert.ToDecimal(value)), AppSettings.DecimalPlaces);
                quantity = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715))));
                discount = Convert.ToDecimal(gridView.GetRowCellValue(
                    e.RowHandle, StringTable.Get(1114760780)));

                amount = Math.Round(quantity * (price - discount / 100 * price), AppSettings.DecimalPlaces);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), amount);

                rate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                currency = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)).ToString();

                converted = priceCalculator.ConvertAmount(amount, rate, currency);

                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), converted);

                if (!flag.Equals(StringTable.Get(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle,
                        StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114760780)))
        {
            try
            {
                price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786))), AppSettings.DecimalPlaces);
                quantity = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715))));
                // The discount is made positive, so entering -10 gives the same amount as 10.
                // Price 50 and quantity 2 give 2 * (50 - 5) = 90.
                discount = Math.Abs(Convert.ToDecimal(value));

                amount = Math.Round(quantity * (price - discount / 100 * price), AppSettings.DecimalPlaces);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), amount);

                currency = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)).ToString();
                rate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));

                converted = priceCalculator.ConvertAmount(amount, rate, currency);

                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), converted);

                if (!flag.Equals(StringTable.Get(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle,
                        StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114760759)))
        {
            try
            {
                // Only the converted amount changes here. The amount is re-read from the row and
                // rounded, and the typed rate is made positive.
                amount = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804))), AppSettings.DecimalPlaces);
                rate = Math.Abs(Convert.ToDecimal(value));
                currency = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)).ToString();
                converted = priceCalculator.ConvertAmount(amount, rate, currency);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), converted);

                if (!flag.Equals(StringTable.Get(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle,
                        StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }

        else if (e.Column.FieldName.Equals(StringTable.Get(1114887458)) || e.Column.FieldName.Equals(StringTable.Get(1114771203)))
        {
            //audit docs
            try
            {
                // For the audit date and the other column in this check, the only effect is
                // marking the row as changed.
                if (!flag.Equals(StringTable.Get(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception)
            {
            }

        }


        // This runs after every branch, including when no column matched or a try block failed
        // partway. isGridReady then tells OnRowSelectionChanged to recalculate once more.
        CalculateTotals();
        isGridReady = true;
    }
}
