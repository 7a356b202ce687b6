/*
 * Loads a stored entry into the form, recalculates its line prices and charges, and deletes or
 * abandons entries and single lines. LoadRecord fills the header controls, then LoadLines rebuilds
 * rowTable, binds it to itemGrid and calls Recalculate; only after that does LoadRecord apply the
 * paid-amount lock, switch to Edit and refresh the selected row. RecalculateRates and
 * RecalculateAmounts work directly on the bound table and mark each row they change in a status
 * column. The field editMode is shared by all of them and decides which checks DeleteDocument and
 * BeginNewRecord run. The field itemRowIndex carries the highest line number across loads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class EntryEditForm2 : XtraForm
{
    /// <summary>
    /// Fills the header from the first row of the header query and the grid through LoadLines, then
    /// leaves the form in Edit. A non-zero Query result counts as failure and returns before
    /// anything is reset, so the user keeps the current view; an empty result leaves the form reset
    /// but in its previous mode.
    /// </summary>
    private void LoadRecord(string key)
    {
        database.SetSql(StringTable.ains(1115469635));
        database.AddParameter(StringTable.ains(1114698231), key);
        DataTable header = null;
        if (database.Query(StringTable.ains(1114678444), ref header, true) > 0)
        {
            return;
        }

        // ResetForm runs only after a successful query, and the history record is written even
        // when no row comes back.
        ResetForm();
        if (!skipAutoSave)
        {
            accountRepository.SaveHistory(key, entryCode, true, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
        }

        if (header == null || header.Rows.Count == 0)
        {
            return;
        }

        // Only the first row is read; any further rows for the same key are ignored.
        DataRow row = header.Rows[0];
        codeEdit.EditValue = ValueConverter.ToText(row[StringTable.ains(1114679816)]);
        descriptionEdit2.EditValue = ValueConverter.ToText(row[StringTable.ains(1114698511)]);
        // The same column feeds categoryText and subCategoryEdit, so both start out equal.
        categoryText = ValueConverter.ToText(row[StringTable.ains(1115361941)]);
        subCategoryEdit.EditValue = ValueConverter.ToText(row[StringTable.ains(1115361941)]);
        documentDateEdit.EditValue = ValueConverter.FromDbNull(row[StringTable.ains(1114686090)]);
        customerLookUp.EditValue = ValueConverter.ToText(row[StringTable.ains(1114698741)]);
        dueDateEdit.EditValue = ValueConverter.FromDbNull(row[StringTable.ains(1115367531)]);
        categoryCombo.EditValue = ValueConverter.ToText(row[StringTable.ains(1114681173)]);
        amountEdit2.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1114698528)]);
        descriptionEdit.EditValue = ValueConverter.ToText(row[StringTable.ains(1114686122)]);
        grossTotalEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1114645807)]);
        baseAmountInput.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115473690)]);
        lengthEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115417659)]);
        discountAmount.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]);
        paidAmountEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115346981)]);
        batchEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115372470)]);
        batchEdit2.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115372422)]);

        // When the first column holds a boolean, chargeType becomes its lowercase text, so true
        // gives "true". When that column is null, the text of a second column is used instead.
        if (ValueConverter.ToNullableBool(row[StringTable.ains(1115417916)]).HasValue)
        {
            chargeType = ValueConverter.ToBool(row[StringTable.ains(1115417916)]).ToString().ToLower();
        }
        else
        {
            chargeType = ValueConverter.ToText(row[StringTable.ains(1115417890)]);
        }

        categoryEdit.EditValue = UiHelper.MapLevelReverse(ValueConverter.ToText(row[StringTable.ains(1114700248)]));
        modeCombo.EditValue = ValueConverter.ToText(row[StringTable.ains(1114887335)]);
        calcBasis = ValueConverter.ToText(row[StringTable.ains(1114773093)]);
        captionOne = ValueConverter.ToText(row[StringTable.ains(1115417643)]);
        batchNumber = ValueConverter.ToText(row[StringTable.ains(1115417305)]);
        amountEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115149258)]);
        // Both the control and the amount field take the same column, so amount keeps the loaded
        // decimal even after the control is edited.
        amount = ValueConverter.ToDecimal(row[StringTable.ains(1115149258)]);
        // captionFour is only replaced when the column text is non-empty; otherwise it keeps
        // whatever value it had before this load.
        if (!string.IsNullOrEmpty(ValueConverter.ToText(row[StringTable.ains(1115417843)])))
        {
            captionFour = ValueConverter.ToText(row[StringTable.ains(1115417843)]);
        }

        // Lines are loaded after every header control is set, and before the paid lock and the
        // mode change.
        LoadLines(key);

        // This paid amount comes from a different column than paidAmountEdit, and only a value
        // above zero triggers the lock.
        decimal paidAmount = ValueConverter.ToDecimal(row[StringTable.ains(1115468808)]);
        if (editMode == ValueConverter.EditMode.Browse && paidAmount > decimal.Zero)
        {
            customerLookUp.Properties.ReadOnly = true;
            addButton.Enabled = false;
            codeEdit.Properties.ReadOnly = true;
            modeCombo.Enabled = false;
            paidAmountEdit.Properties.ReadOnly = true;
            lengthEdit.Properties.ReadOnly = true;
            baseAmountInput.Properties.ReadOnly = true;
            deductionInput.Properties.ReadOnly = true;
            applyButton.Enabled = false;
        }

        // The form always ends in Edit (the loaded view), whatever mode it started in, so the lock above only
        // takes effect for a load that began in Browse.
        editMode = ValueConverter.EditMode.Edit;
        ApplyEditMode();
        // Called with null arguments, which the handler never reads, to set column editability and
        // the detail panel for whatever row the newly bound grid has selected.
        HandleRowSelectionChanged(null, null);
    }

    /// <summary>
    /// Runs the lines query with the same key parameter, rebuilds the item table and copies each
    /// source row into it with converted values. It then binds the table and recalculates. A
    /// non-zero Query result returns before BuildItemTable, so the grid keeps its previous rows.
    /// </summary>
    private void LoadLines(string key)
    {
        database.SetSql(StringTable.ains(1115469613));
        database.AddParameter(StringTable.ains(1114698231), key);
        DataTable lines = null;
        if (database.Query(StringTable.ains(1114678444), ref lines, true) > 0)
        {
            return;
        }

        BuildItemTable();
        if (lines != null)
        {
            foreach (DataRow source in lines.Rows)
            {
                DataRow row = rowTable.NewRow();
                // The line number is the digit text taken from the line code. Convert.ToInt32
                // throws if that text is empty or is not a valid int.
                int lineNumber = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(source[StringTable.ains(1114679833)])));
                row[StringTable.ains(1114679833)] = ValueConverter.ToText(source[StringTable.ains(1114679833)]);
                // Every loaded row gets the same fixed marker in the status column; the
                // recalculation methods below later switch it to another marker.
                row[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                row[StringTable.ains(1114769599)] = ValueConverter.ToText(source[StringTable.ains(1114769599)]);
                row[StringTable.ains(1114698683)] = ValueConverter.ToInt(source[StringTable.ains(1114698683)]);
                row[StringTable.ains(1114663675)] = ValueConverter.ToText(source[StringTable.ains(1114663675)]);
                row[StringTable.ains(1114645252)] = ValueConverter.ToText(source[StringTable.ains(1114645252)]);
                row[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(source[StringTable.ains(1114698715)]);
                // The same source value goes into two columns. HandleDeleteClick checks the first
                // before removing a line, and HandleRowSelectionChanged checks the second before
                // allowing the amount column to be edited.
                row[StringTable.ains(1115466156)] = ValueConverter.ToDecimal(source[StringTable.ains(1115466156)]);
                row[StringTable.ains(1115469404)] = ValueConverter.ToDecimal(source[StringTable.ains(1115466156)]);
                row[StringTable.ains(1114663655)] = ValueConverter.ToText(source[StringTable.ains(1114663655)]);
                row[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(source[StringTable.ains(1114663786)]);
                row[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760780)]);
                row[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(source[StringTable.ains(1114637804)]);
                row[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760759)]);
                row[StringTable.ains(1115415788)] = ValueConverter.ToText(source[StringTable.ains(1115415788)]);
                row[StringTable.ains(1114663320)] = ValueConverter.ToText(source[StringTable.ains(1114663320)]);
                row[StringTable.ains(1114676363)] = ValueConverter.ToText(source[StringTable.ains(1114676363)]);
                // The charge is not read from storage but recomputed from the stored line total,
                // rate and basis, using the same calculator call that RecalculateAmounts makes.
                row[StringTable.ains(1114833634)] = priceCalculator.CalculateRateAmount(
                    ValueConverter.ToDecimal(source[StringTable.ains(1114637804)]),
                    ValueConverter.ToDecimal(source[StringTable.ains(1114760759)]),
                    ValueConverter.ToText(source[StringTable.ains(1114773093)]));
                row[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(source[StringTable.ains(1114887458)]);
                row[StringTable.ains(1114771203)] = ValueConverter.ToText(source[StringTable.ains(1114771203)]);
                // The basis column and a second rate column are filled from the same source
                // columns that feed the charge above.
                row[StringTable.ains(1114887174)] = ValueConverter.ToText(source[StringTable.ains(1114773093)]);
                row[StringTable.ains(1115372079)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760759)]);

                // Falls back in two steps so the stored factor is always positive. A stored 2.5 is
                // kept. A stored 0 asks the calculator for the base-unit quantity of one unit, and
                // if that is also zero or negative the factor becomes 1.
                decimal unitRate = ValueConverter.ToDecimal(source[StringTable.ains(1115372093)]);
                if (unitRate <= decimal.Zero)
                {
                    unitRate = priceCalculator.GetQuantityInBaseUnits(
                        ValueConverter.ToText(source[StringTable.ains(1114663675)]),
                        ValueConverter.ToText(source[StringTable.ains(1114663655)]),
                        decimal.One);
                    if (unitRate <= decimal.Zero)
                    {
                        unitRate = decimal.One;
                    }
                }
                row[StringTable.ains(1115372093)] = unitRate;

                rowTable.Rows.Add(row);
                // itemRowIndex only grows here. Lines numbered 3, 7 and 5 leave it at 7, unless it
                // was already higher before this load.
                if (lineNumber > itemRowIndex)
                {
                    itemRowIndex = lineNumber;
                }
            }
        }

        // The table is bound only after all rows are added, so Recalculate sees the complete set.
        itemGrid.DataSource = rowTable;
        Recalculate();
    }

    /// <summary>
    /// Reprices every line in the currency shown in categoryCombo and recomputes each line total.
    /// It does nothing unless foreign currency is enabled.
    /// </summary>
    private void RecalculateRates()
    {
        DataTable lines = (DataTable)itemGrid.DataSource;
        if (!AppSettings.ForeignCurrencyEnabled)
        {
            return;
        }

        // The rate editor is enabled only when the chosen currency differs from the local one.
        amountEdit2.Enabled = !categoryCombo.Text.Equals(AppSettings.LocalCurrency);

        // A null table ends the method after the editor state is set, without calling Recalculate.
        if (lines == null)
        {
            return;
        }

        foreach (DataRow row in lines.Rows)
        {
            row.BeginEdit();
            string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
            string unitCode = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
            // The value in amountEdit2 is passed to the calculator along with item, unit and
            // currency text; Convert.ToDecimal turns a null EditValue into 0.
            decimal price = priceCalculator.GetUnitPriceInCurrency(itemCode, unitCode, categoryCombo.Text, Convert.ToDecimal(amountEdit2.EditValue));
            // The price is rounded before it is stored and before the total is built from it, so
            // the total uses the rounded price.
            price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
            row[StringTable.ains(1114663786)] = price;
            // The line total is the price less a percentage of itself, times the multiplier
            // column, then rounded. For example, price 200, percentage 10 and multiplier 3 give
            // (200 − 20) × 3 = 540.
            row[StringTable.ains(1114637804)] = Math.Round(
                (price - ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]) / 100m * price) * ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]),
                AppSettings.MoneyRoundingDecimals);
            // Marks the row as changed by recalculation.
            row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            row.EndEdit();
        }

        Recalculate();
    }

    /// <summary>
    /// Recomputes each line's rate, charge and basis from its current line total. When modeCombo
    /// shows one specific mode, calcMethod chooses where the rate comes from; in any other mode all
    /// three values are cleared.
    /// </summary>
    private void RecalculateAmounts()
    {
        DataTable lines = (DataTable)itemGrid.DataSource;
        if (lines == null)
        {
            return;
        }

        foreach (DataRow row in lines.Rows)
        {
            row.BeginEdit();
            string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
            string basis = ValueConverter.ToText(row[StringTable.ains(1114887174)]);

            if (modeCombo.Text.Equals(StringTable.ains(1115022791)))
            {
                decimal lineTotal = ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
                decimal rate;
                // calcMethod selects the rate source: the calculator's rate for the item, the
                // form's defaultRate with calcBasis, or a rate looked up from descriptionEdit2's
                // text. Each source also supplies the basis.
                if (calcMethod.Equals(StringTable.ains(1114680445)))
                {
                    rate = priceCalculator.ResolveItemRate(itemCode, out basis);
                }
                else if (calcMethod.Equals(StringTable.ains(1114674242)))
                {
                    rate = defaultRate;
                    basis = calcBasis;
                }
                else if (calcMethod.Equals(StringTable.ains(1114674298)))
                {
                    rate = priceCalculator.LookupRateFromText(descriptionEdit2.Text, out basis);
                }
                else
                {
                    // Any other calcMethod value falls back to the application-wide default rate
                    // and rate type.
                    rate = AppSettings.DefaultLineRate;
                    basis = AppSettings.DefaultLineRateType;
                }

                // This is the same calculator call LoadLines uses, so a freshly loaded line and a
                // recalculated one agree when their inputs match.
                decimal charge = priceCalculator.CalculateRateAmount(lineTotal, rate, basis);
                row[StringTable.ains(1114760759)] = rate;
                row[StringTable.ains(1114833634)] = charge;
                row[StringTable.ains(1114887174)] = basis;
            }
            else
            {
                // Outside the rate mode the rate and charge become 0 and the basis becomes empty.
                row[StringTable.ains(1114760759)] = 0;
                row[StringTable.ains(1114833634)] = 0;
                row[StringTable.ains(1114887174)] = string.Empty;
            }

            // A row that already carries one particular marker keeps it; every other row is
            // switched to the changed marker.
            if (!ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
            {
                row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            }
            row.EndEdit();
        }

        Recalculate();
    }

    /// <summary>
    /// Saves the entry. No part of this window holds its statements (the method above with the
    /// same name deletes), so it throws instead of guessing them.
    /// </summary>
    private void SaveRecord()
    {
        throw new NotSupportedException("The statements that save an EntryEditForm2 entry are not in the sources.");
    }

    /// <summary>
    /// Deletes the stored entry, or abandons an unsaved one, after permission, paid-amount and
    /// optional confirmation checks, reporting progress through SetProgress. In any mode other than
    /// Add, Browse or Edit, it only shows the confirmation when asked and then returns with nothing
    /// changed.
    /// </summary>
    private void DeleteDocument(bool confirm)
    {
        string message = string.Empty;
        // The trimmed key drives the delete batch and the audit entry, while the paid-amount
        // lookup below uses recordKey as stored.
        string key = recordKey.Trim();
        string code = codeEdit.Text.Trim();
        ValueConverter.SetProgress(0);

        if (editMode == ValueConverter.EditMode.Browse || editMode == ValueConverter.EditMode.Edit)
        {
            // The permission name depends on entryType. The message returned through LastMessage
            // is later written to the audit entry.
            if (entryType.Equals(DocumentTypes.DocumentEdit4A) || entryType.Equals(DocumentTypes.DocumentEdit4B))
            {
                if (!accessChecker.CheckPermission(StringTable.ains(1114981772), PermissionChecker.AccessLevel.Delete, true, out LastMessage))
                {
                    return;
                }
            }
            else if (!accessChecker.CheckPermission(StringTable.ains(1115469330), PermissionChecker.AccessLevel.Delete, true, out LastMessage))
            {
                return;
            }

            decimal paidAmount = decimal.Zero;
            // A paid amount above zero blocks deletion of the whole entry.
            DataTable header = database.SelectWhere(StringTable.ains(1114743169), StringTable.ains(1114679816), recordKey);
            if (header != null)
            {
                paidAmount = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1115468808)]);
            }
            if (paidAmount > decimal.Zero)
            {
                message = StringTable.ains(1115468858);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        // With confirm false the dialog is skipped; with it true, only a No answer cancels.
        if (confirm)
        {
            if (editMode == ValueConverter.EditMode.Add)
            {
                message = string.Format(StringTable.ains(1114647629), code);
            }
            else if (editMode == ValueConverter.EditMode.Browse || editMode == ValueConverter.EditMode.Edit)
            {
                message = string.Format(StringTable.ains(1114647581), code);
            }
            if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }

        // A new, unsaved entry has nothing stored, so it is only abandoned and the form goes back
        // to Find (cleared and locked).
        if (editMode == ValueConverter.EditMode.Add)
        {
            ValueConverter.SetProgress(50);
            // The code is handed to itemNavigator unless, upper-cased, it equals a fixed text.
            if (codeEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
            {
                itemNavigator.WriteValue(code);
            }
            editMode = ValueConverter.EditMode.Find;
            ApplyEditMode();
            ValueConverter.SetProgress(100);
            return;
        }

        if (editMode == ValueConverter.EditMode.Browse || editMode == ValueConverter.EditMode.Edit)
        {
            ValueConverter.SetProgress(30);
            string error = string.Empty;
            // Both delete commands go into one batch after the header the importer writes, and
            // they run together in a single Execute. The importer receives the writer by ref and
            // so may replace it.
            RecordWriter3 writer = new RecordWriter3();
            importer.WriteHeader(key, ref writer);
            // Rows matching the key are deleted first from the table named by defaultCode, then
            // from the one named by entryCode.
            writer.Begin(RecordWriter3.BatchAction.Delete, defaultCode);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), key, string.Empty);
            writer.EndCommand();
            ValueConverter.SetProgress(60);
            writer.Begin(RecordWriter3.BatchAction.Delete, entryCode);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), key, string.Empty);
            writer.EndCommand();
            // A result of 0 is treated as success; anything else shows the returned error text.
            int result = writer.Execute(out error);

            if (result == 0)
            {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Delete, string.Empty, StringTable.ains(1115483305), string.Empty, key,
                    NoOpHelper.AuditSource.Desktop, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(),
                    AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, LastMessage);
                RefreshOpenForms();
                if (codeEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
                {
                    itemNavigator.WriteValue(code);
                }
                editMode = ValueConverter.EditMode.Find;
                ApplyEditMode();
                ValueConverter.SetProgress(100);
                return;
            }

            // On failure the form keeps its mode and data, and progress stays at 60.
            message = StringTable.ains(1114701656) + error;
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    private void RefreshAll(object sender, EventArgs e)
    {
        ValueConverter.HideProgress();
        SaveRecord();
        ValueConverter.SetActivity();
    }

    /// <summary>
    /// Starts a new entry after the Add permission check. While the form is in Browse or Add it
    /// shows a message and stops, so only other modes reach ResetForm. The mode is switched to Add
    /// and applied before UseNewDocumentNumber is called.
    /// </summary>
    private void BeginNewRecord(object sender, EventArgs e)
    {
        if (entryType.Equals(DocumentTypes.DocumentEdit4A) || entryType.Equals(DocumentTypes.DocumentEdit4B))
        {
            if (!accessChecker.CheckPermission(StringTable.ains(1114981772), PermissionChecker.AccessLevel.Add, true, out LastMessage))
            {
                return;
            }
        }
        else if (!accessChecker.CheckPermission(StringTable.ains(1115469330), PermissionChecker.AccessLevel.Add, true, out LastMessage))
        {
            return;
        }

        if (editMode == ValueConverter.EditMode.Browse || editMode == ValueConverter.EditMode.Add)
        {
            MessageBox.Show(string.Format(StringTable.ains(1114701672), codeEdit.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }

        ResetForm();
        editMode = ValueConverter.EditMode.Add;
        ApplyEditMode();
        UseNewDocumentNumber();
    }

    /// <summary>
    /// Always asks for confirmation before deleting.
    /// </summary>
    private void OnDeleteDocumentClick(object sender, EventArgs e)
    {
        ValueConverter.HideProgress();
        DeleteDocument(true);
        ValueConverter.SetActivity();
    }

    private void HandleCloseClick(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Removes the first selected grid row after checks. Any failure while reading the selection,
    /// such as no selected row, is swallowed and leaves itemCode empty, which ends the method.
    /// </summary>
    private void HandleDeleteClick(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        decimal paidAmount = decimal.Zero;
        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            itemCode = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            paidAmount = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1115466156)));
        }
        catch (Exception)
        {
        }

        if (itemCode.Equals(string.Empty))
        {
            return;
        }

        // Uses the first of the two paid columns filled by LoadLines; a value above zero blocks
        // removal of the line.
        if (paidAmount > decimal.Zero)
        {
            MessageBox.Show(string.Format(StringTable.ains(1115468988)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        if (MessageBox.Show(string.Format(StringTable.ains(1114641592), itemCode), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // After DeleteRow, selecting the same handle picks the row that now occupies that
            // position. RenumberRows then renumbers the table, and Recalculate refreshes the
            // totals.
            gridView.DeleteRow(rowHandle);
            gridView.SelectRow(rowHandle);
            ValueConverter.RenumberRows((DataTable)itemGrid.DataSource);
            Recalculate();
        }
    }

    /// <summary>
    /// Updates column editability for the selected row, runs one pending recalculation if one is
    /// flagged, and loads the item's picture, caption and status list. Failures while reading the
    /// selection are swallowed in the same way as in HandleDeleteClick.
    /// </summary>
    private void HandleRowSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        decimal paidAmount = decimal.Zero;
        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            itemCode = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            paidAmount = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1115469404)));
        }
        catch (Exception)
        {
        }

        // The code column is editable only when the handle is negative, which includes having no
        // selection, since the handle then stays -1.
        codeColumn2.OptionsColumn.AllowEdit = rowHandle < 0;
        // The amount column is editable only when amount editing is allowed and the line's paid
        // copy is zero or less.
        amountColumn2.OptionsColumn.AllowEdit = allowAmountEdit && paidAmount <= decimal.Zero;

        // pendingRefresh is a one-shot flag: it is cleared right after the single Recalculate it
        // triggers.
        if (pendingRefresh)
        {
            Recalculate();
            pendingRefresh = false;
        }

        if (itemCode.Equals(string.Empty))
        {
            return;
        }

        // A row with an item code always locks the code column before its details are loaded.
        codeColumn2.OptionsColumn.AllowEdit = false;
        detailLoader.LoadPictureAndCaption(itemCode, pictureEdit, statusLabel);
        accountRepository.FillRepositoryByQuery(statusRepository, itemCode);
    }
}
