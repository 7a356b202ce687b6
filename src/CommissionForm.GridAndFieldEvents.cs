/*
 * Handles the grid and editor events of a document form whose rows hold items, plus its header
 * editors, keys and status texts. When a new row starts, HandleInitNewRow sets the shared IsLoaded
 * flag. While that flag is set, ValidateEditor accepts an item code, looks it up through
 * Validator, fills HistoryCache and PendingCache, and checks stock through ClockService.
 * ValidateRow then reprices the row, normalizes its numbers and clears IsLoaded, so each new row
 * needs a fresh InitNewRow before a code is accepted. Header handlers keep discount, amount, rate
 * and dates consistent, then call ComputeSummary or ResetModeIfNeeded.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

public sealed partial class CommissionForm : XtraForm
{
   /// <summary>
   /// Checks a finished row: it requires a code, may reprice the row through FieldValidator2, opens
   /// DetailForm for one item type, then writes quantity, price and rate back as absolute values.
   /// </summary>
   private void ValidateRow(Object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        decimal quantity = 0;
        string code = string.Empty;
        decimal price = 0;
        FieldValidator2 fieldValidator;
        decimal rate = 0;
        string unit = string.Empty;
        string itemType = string.Empty;
        string serial = string.Empty;
        string flag = string.Empty;
        string key = string.Empty;
        string name = string.Empty;
        decimal exchangeRate = 0;

        // Every read sits in one try, so the first failing conversion skips all later reads and
        // leaves their defaults (0 or empty); if the quantity read throws, code stays empty and
        // the row is marked invalid below.
        try
        {
            quantity = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            price = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
            rate = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));

            itemType = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769599)));

            code = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            unit = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)));
            name = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
            Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769580)));
            serial = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)));
            flag = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769789)));
            // Like the other reads, an empty key cell gives an empty string here.
            key = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769751)));

            // Convert.ToDecimal returns 0 for a null cell; this column holds the value
            // RecalculateOnCellChange writes from GetQuantityInBaseUnits(code, unit, 1).
            exchangeRate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115372093)));
            
        }
        catch (Exception) { }

        // An empty code marks the row invalid, puts the error on the code column and sends a
        // keystroke, but processing goes on, so the Abs write-back below still runs.
        if (code.Equals(string.Empty)) { GridColumn column = gridView.Columns[StringTable.ains(1114663675)]; e.Valid = false; gridView.SetColumnError(column, UiHelper.LocalizedText02); SendKeys.Send(StringTable.ains(1114641750)); }
        
        // Repricing here needs both the StringTable flag value and a row started through
        // HandleInitNewRow (IsLoaded); a ShowValidation result of 0 is the case in which the price
        // is replaced.
        if (flag.Equals(StringTable.ains(1115388814)) && IsLoaded)
        {
            IsEditable = true;

            fieldValidator = new FieldValidator2(code);
            fieldValidator.SetCode(key);

            if (fieldValidator.ShowValidation() == 0)
            {
                if (fieldValidator.GetCode().Equals(string.Empty))
                {
                    // With no key from the validator the plain item price is used;
                    // SupplierLookup.EditValue must be non-null here because ToString is called on
                    // it.
                    price = ClockService.GetItemPrice(code, SupplierLookup.EditValue.ToString(), unit, quantity, TypeCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                }
                else
                {
                    price = ClockService.GetItemPriceForLevel(code, SupplierLookup.EditValue.ToString(), unit, quantity, TypeCombo.Text, Convert.ToDecimal(rateEdit.EditValue), fieldValidator.GetCode());
                }
                
                // The validator's code is stored in the key column, which RecalculateOnCellChange
                // reads to choose between GetItemPrice and GetItemPriceForLevel.
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769751), fieldValidator.GetCode());
            }
        }

        // For this item type the quantity becomes a whole number: 2.7 floors to 2, while -2.7
        // floors to -3 and the Abs step below then makes it 3.
        if(itemType.Equals(StringTable.ains(1114675194)))
        {
            quantity = Math.Floor(quantity);
            if (IsLoaded)
            {
                // Base-unit total is the per-unit factor times the floored quantity, e.g. factor
                // 12 and quantity 2 give 24, which DetailForm receives.
                decimal total = exchangeRate * quantity;
                // afxd gets PaymentCombo.Text before the dialog is shown modally.
                DetailForm detailForm; detailForm = new DetailForm(code, name, null, RecordId, total, TargetCode, serial, DetailTable, SummaryTable); detailForm.afxd(PaymentCombo.Text);
                detailForm.ShowDialog();
            }
        }

        // Negative input is stored as positive, e.g. -5 becomes 5; this happens even when the row
        // was marked invalid above.
        quantity=Math.Abs(quantity);
        price = Math.Abs(price);
        rate = Math.Abs(rate);

        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), rate);

        // Reverses the ApplyColumnFocus(false) that HandleInitNewRow applies when a new row starts
        // on the code column.
        ApplyColumnFocus(true);

        // Negative handles are not regular data rows in DevExpress grids, such as the new-item
        // row.
        if (e.RowHandle < 0)
        {
            NameColumn.OptionsColumn.AllowEdit = true;
        }

        // Clearing the flag means ValidateEditor rejects a code until HandleInitNewRow sets
        // IsLoaded again for the next new row.
        IsLoaded = false;
        
    }

   /// <summary>
   /// Reprices a row when its unit cell changes, and refreshes the rate amount and the per-unit
   /// base factor that ValidateRow uses.
   /// </summary>
   private void RecalculateOnCellChange(Object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
   {
       string code = string.Empty;
       string unit = string.Empty;
       string key = string.Empty;
       string fieldName = string.Empty;
       decimal price = 0;
       decimal quantity = 0;
       
       try
       {
           Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
           Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114682231)));
           code = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
           // Convert.ToDecimal turns a null quantity cell into 0; a throwing read leaves code
           // empty, so the method returns below.
           quantity = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
           key = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769751)));
           fieldName = e.Column.FieldName;
       } catch (Exception) { }

       // Rows without a code are left untouched whatever column changed.
       if (code.Equals(string.Empty)) { return; }

       // Changes to any column other than the unit column have no effect here.
       if (fieldName.Equals(StringTable.ains(1114663655)))
       {
           // The new unit comes from the event value, not from the row, so the price is computed
           // for the value just entered.
           unit = e.Value.ToString();

           // An empty key, as stored by ValidateRow, selects the plain price; any other key
           // selects the level price for that key.
           if (key.Equals(string.Empty))
           {
               price = ClockService.GetItemPrice(code, SupplierLookup.EditValue.ToString(), unit, quantity, TypeCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
           }
           else
           {
               price = ClockService.GetItemPriceForLevel(code, SupplierLookup.EditValue.ToString(), unit, quantity, TypeCombo.Text, Convert.ToDecimal(rateEdit.EditValue), key);
           }
           
           gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);

           decimal firstValue = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804)));
           decimal secondValue = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
           string mode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)));

           // The amount is computed from two other cells and a mode string, then stored in a
           // fourth column.
           decimal amount = ClockService.CalculateRateAmount(firstValue, secondValue, mode);

           gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), amount);

           // Passing quantity one yields the base-unit count of a single unit, e.g. 12 for a unit
           // of twelve, which ValidateRow later multiplies by the row quantity.
           decimal converted = ClockService.GetQuantityInBaseUnits(code, unit, decimal.One);

           gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), converted);
       }
   }

   /// <summary>
   /// Checks the active cell editor by focused column: a code is looked up and replaced by the item
   /// name, a quantity is checked for stock, and the unit and price-like columns set IsEditable.
   /// </summary>
   private void ValidateEditor(Object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string fieldName = string.Empty;
        int rowHandle = -1;
        string code, itemName, barcode;
        int result;
        decimal price = 0;
        string currency;
        decimal limit;
        decimal netAmount = 0;
        itemName = string.Empty;
        string unitName = string.Empty;
        string category = string.Empty;
        barcode = string.Empty;
        string brand = string.Empty;
        string model = string.Empty;
        currency = string.Empty;
        code = string.Empty;
        string supplier = string.Empty;
        string remark = string.Empty;
        string costCode = string.Empty;
        decimal cost = 0;
        limit = 0;
        

        try
        {
            fieldName = gridView.FocusedColumn.FieldName;
            // With no selected row, indexing [0] throws and the catch leaves rowHandle at -1,
            // limit at 0 and fieldName empty, so no branch below matches.
            rowHandle = gridView.GetSelectedRows()[0];
            gridView.GetRowCellValue(rowHandle, StringTable.ains(1114638846)).ToString();
            gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            gridView.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();

            // This limit is passed to both IsQuantityAvailable checks below.
            limit = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1115387144)));
            
            // Price and net amount are read only in Revise or Transaksi mode; they are the row's
            // values before this edit and feed Subtotal and NetAmount below.
            if (formMode == ValueConverter.EditMode.Revise || formMode == ValueConverter.EditMode.Transaksi)
            {
                price = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663786)));
                netAmount = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114760780)));
            }


        }
        catch (Exception) { }

        if (fieldName.Equals(StringTable.ains(1114663675)))
        {
            try
            {                    
                // A null editor value throws here, code stays empty and the editor is accepted at
                // the empty-code return.
                code = e.Value.ToString();
            }
            catch (Exception) { }


            if (code.ToString().Equals(string.Empty))
            {                    
                return;
            }                
            
            // Surrounding spaces are removed before lookup, so " A1 " is searched as "A1".
            code = code.Trim();

            // A code typed outside a newly started row (IsLoaded false) is refused with
            // LocalizedText07, and PendingCache is emptied.
            if (!IsLoaded)
            {
                e.ErrorText = UiHelper.LocalizedText07;
                e.Valid = false;
                PendingCache.Clear();
                return;
            }

            
            // The search key must be set from PaymentCombo before LoadItemWithKindValueOutput
            // runs.
            Validator.SetSearchKey(PaymentCombo.EditValue.ToString());
            
            // The lookup fills the ref variables; results 0 and 1 count as found, and any other
            // value takes the failure branch.
            result = Validator.LoadItemWithKindValueOutput(code, ProductPicture, ShippingLabel, ref itemName, ref unitName, ref category, ref barcode, ref price, ref brand, ref model, ref currency, ValueConverter.SearchScope.All, ref supplier, ref remark, ref cost, ref costCode);
            if (result == 0 || result == 1)
            {
                HistoryCache.eia(itemName);
                HistoryCache.eic(unitName);
                HistoryCache.eid(category);
                HistoryCache.eie(barcode);
                HistoryCache.eih(brand);
                HistoryCache.eij(model);
                HistoryCache.eib(price);
                HistoryCache.eil(currency);

                // Cost and cost code are passed on only when StatusCombo shows one StringTable
                // value; with any other text the cost passed is zero.
                if (StatusCombo.Text.Equals(StringTable.ains(1115022791)))
                {
                    HistoryCache.eif(cost);
                    HistoryCache.eiq(costCode);
                }
                else if(StatusCombo.Text.Equals(StringTable.ains(1114841010)))
                {
                    HistoryCache.eif(decimal.Zero);
                }
                else
                {
                    HistoryCache.eif(decimal.Zero);
                }
                
                // PendingCache keeps the item's name, barcode and currency; the stock checks here
                // and in the quantity branch read barcode and currency back from it.
                PendingCache.eia(itemName);
                PendingCache.eie(barcode);
                PendingCache.eil(currency);
                HistoryCache.eif(supplier);
                HistoryCache.eig(remark);
                HistoryCache.eib(code);


                // Stock is checked for one unit of the newly chosen item; failure keeps the editor
                // invalid without setting ErrorText.
                if (!ClockService.IsQuantityAvailable(PendingCache.aumi(), decimal.One, PendingCache.eie(), PaymentCombo.Text, PendingCache.eil(), formMode, limit))
                {
                    SendKeys.Send(StringTable.ains(1114641750));
                    e.Valid = false;
                    return;
                }
                                    
                // Results 0 and 1 end the same way: the cell shows the item name instead of the
                // typed code.
                if (result == 0)
                {
                    e.Value = itemName;
                    return;
                }                                        
                
                e.Value = itemName;
                return;
            }
            else
            {
                // An unknown code sends the keystroke twice, clears the cell and shows
                // LocalizedText02.
                SendKeys.Send(StringTable.ains(1114641750));
                SendKeys.Send(StringTable.ains(1114641750));
                e.ErrorText = UiHelper.LocalizedText02;
                e.Value = null;
                e.Valid = false;
                return;
            }
        }
        else if (fieldName.Equals(StringTable.ains(1114698715)))
        {
            // A null quantity skips the check; otherwise the typed quantity is checked against the
            // item, barcode and currency that PendingCache got from the last accepted code.
            if (e.Value != null)
            {
                if (!ClockService.IsQuantityAvailable(PendingCache.aumi(), Convert.ToDecimal(e.Value), PendingCache.eie(), PaymentCombo.Text, PendingCache.eil(), formMode, limit))
                {
                    SendKeys.Send(StringTable.ains(1114641750));
                    e.Valid = false;
                    return;
                }
            }
        }
        else if (fieldName.Equals(StringTable.ains(1114663655)))
        {
            IsEditable = true;
        }
        else if (fieldName.Equals(StringTable.ains(1114663786)) || fieldName.Equals(StringTable.ains(1114760780)) || fieldName.Equals(StringTable.ains(1114760946)) || fieldName.Equals(StringTable.ains(1114760883)) || fieldName.Equals(StringTable.ains(1114761076)))
        {
            IsEditable = true;
            if (formMode == ValueConverter.EditMode.Revise || formMode == ValueConverter.EditMode.Transaksi)
            {
                // barcode is filled only in the code branch, so here Barcode receives the empty
                // string it started with.
                Subtotal = price;
                NetAmount = netAmount;
                Barcode = barcode;
            }
        }
        
    }

   /// <summary>
   /// Sets IsLoaded when a new row starts on a negative handle while IsLoaded is false, and clears
   /// it for a regular handle; if IsLoaded is already true on a negative handle, nothing changes.
   /// </summary>
   private void HandleInitNewRow(Object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {
        
        string fieldName = string.Empty;
        // FocusedColumn is dereferenced outside any try, so a column must be focused when a row is
        // initialised.
        fieldName = gridView.FocusedColumn.FieldName;
        if (e.RowHandle < 0)
        {
            if (!IsLoaded)
            {
                if (fieldName.Equals(StringTable.ains(1114663675)))
                {
                    ApplyColumnFocus(false);
                }
                IsLoaded = true;
                return;
            }
        }
        else
        {
            IsLoaded = false;
        }
        
    }

    /// <summary>
    /// A negative tax value is stored as positive before the summary is recomputed;
    /// Convert.ToDecimal turns a null value into 0.
    /// </summary>
    private void NormalizeAmountEdit(object sender, EventArgs e)
    {
        TaxRateEditor.EditValue = Math.Abs(Convert.ToDecimal(TaxRateEditor.EditValue));

        ComputeSummary();

    }
    /// <summary>
    /// Turns a discount percent into an amount: 10 percent of a total of 250 gives 10 / 100 * 250 =
    /// 25, rounded to MoneyRoundingDecimals; ComputePercentage does the reverse.
    /// </summary>
    private void ComputeRoundedAmount(object sender, EventArgs e)
    {
        DiscountEditor.EditValue = Math.Abs(Convert.ToDecimal(DiscountEditor.EditValue));
        decimal value = Convert.ToDecimal(DiscountEditor.EditValue) / 100 * Convert.ToDecimal(TotalEditor.EditValue);
        RateEditor.EditValue = Math.Round(value, AppSettings.MoneyRoundingDecimals);

        ComputeSummary();
    }

    /// <summary>
    /// Makes the amount non-negative, then recomputes the summary.
    /// </summary>
    private void NormalizeTotalEdit(object sender, EventArgs e)
    {
        AmountEditor.EditValue = Math.Abs(Convert.ToDecimal(AmountEditor.EditValue));
        ComputeSummary();
    }

    /// <summary>
    /// Turns an amount into a percent: 25 of 250 gives 25 / 250 * 100 = 10, not rounded; a zero
    /// amount or a total of zero or less resets both editors to 0.
    /// </summary>
    private void ComputePercentage(object sender, EventArgs e)
    {
        RateEditor.EditValue = Math.Abs(Convert.ToDecimal(RateEditor.EditValue));
        decimal value = Convert.ToDecimal(RateEditor.EditValue);
        decimal total = Convert.ToDecimal(TotalEditor.EditValue);
        if (value > 0 && total > 0)
        {
            decimal percent = value / total * 100;
            DiscountEditor.EditValue = percent;
        }
        else
        {
            DiscountEditor.EditValue = 0m;
            RateEditor.EditValue = 0m;
        }
        ComputeSummary();
    }

    /// <summary>
    /// Writes the current local time into CodeEditor, formatted with a pattern from StringTable.
    /// </summary>
    private void ShowCurrentTime(object sender, EventArgs e)
    {
        CodeEditor.Text = System.DateTime.Now.ToString(StringTable.ains(1114701816));
    }

    /// <summary>
    /// Closing may be stopped twice: first by the check under setting DocumentPostingMode, then by the save prompt
    /// in Edit or New mode.
    /// </summary>
    private void ConfirmFormClosing(object sender, FormClosingEventArgs e)
    {
        // With DocumentPostingMode 0, a ValidateDetailCounts result of 1 stops the close before
        // any prompt is shown.
        if (AppSettings.DocumentPostingMode == 0)
        {
            if (ValidateDetailCounts() == 1)
            {
                e.Cancel = true;
                return;
            }
        }

        

        // The Yes/No/Cancel prompt appears in Transaksi or Tampil mode; other modes go straight to
        // saving history.
        if (formMode == ValueConverter.EditMode.Transaksi || formMode == ValueConverter.EditMode.Tampil)
        {
            System.Windows.Forms.DialogResult result = MessageBox.Show(string.Format(StringTable.ains(1114701815), nameEdit.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // Yes runs CheckEditorState but still cancels this close, so the form stays open.
                CheckEditorState();
                e.Cancel = true;
                return;
            }
            else if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            else if (result == DialogResult.No)
            {
                // No in New mode still calls DeleteDocument with false before closing; in Edit mode
                // the changes are dropped.
                if (formMode == ValueConverter.EditMode.Tampil)
                {
                    DeleteDocument(false);
                }
            }
        }

        // Reached after No, or in modes without a prompt; history is saved with a false flag and
        // empty strings, then the status text is cleared.
        Binder.SaveHistory(RecordId, SaveKey, false, string.Empty, string.Empty);

        ValueConverter.ShowStatus(UiHelper.EmptyText);
    }

    /// <summary>
    /// A dialog result of 1 sets the supplier and type from the chosen code and reprices every row;
    /// any other result empties the supplier.
    /// </summary>
    private void SelectItemFromDialog(Object sender, EventArgs e)
    {
        LookupDialog dialog; dialog= new LookupDialog();
        if (dialog.Run() == 1)
        {
            // The lookup is set up again before its EditValue is assigned.
            Binder.SetupLookUpFiltered(SupplierLookup, StringTable.ains(1114699693));
            SupplierLookup.EditValue = dialog.GetSelectedCode();
            TypeCombo.EditValue = Binder.GetFirstDisplayName(dialog.GetSelectedCode());
            RecalculateAllRows();
            ResetModeIfNeeded();
        }
        else
        {
            SupplierLookup.EditValue = string.Empty;
        }
    }

    private void IgnoreEvent(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Due date is the document date plus the spin value, e.g. 30 gives a date 30 days later; an
    /// AddDays overflow is caught and ResetModeIfNeeded is then skipped.
    /// </summary>
    private void SetDateFromDays(Object sender, EventArgs e)
    {
        try
        {
            DueDateEditor.EditValue = DateEditor.DateTime.AddDays((int)DaysSpin.Value);
            ResetModeIfNeeded();
        }
        catch (Exception)
        {
        }
    }

    private void SetDaysFromDates(Object sender, EventArgs e)
    {
        try
        {
            // Only the date parts are subtracted, so times of day do not count; a due date before
            // the document date gives a negative day count.
            TimeSpan span = DueDateEditor.DateTime.Date - DateEditor.DateTime.Date;
            DaysSpin.Value = span.Days;
            ResetModeIfNeeded();
        }
        catch (Exception)
        {
        }
    }


    private void IgnoreChangeEvent(object sender, EventArgs e)
    {
    }

    private void OnSummaryEditChanged(object sender, EventArgs e)
    {
        // Header edits like this one pass to ResetModeIfNeeded without other work.
        ResetModeIfNeeded();
    }

    /// <summary>
    /// Requires a supplier first; a non-blank code from CategoryLookup is shown in SearchEditor and
    /// loads that header.
    /// </summary>
    private void PickTextValue(object sender, EventArgs e)
    {
        if (SupplierLookup.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.ains(1115388857), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            SupplierLookup.Focus();
            return;
        }
        CategoryLookup lookup;
        lookup = new CategoryLookup(SupplierLookup.EditValue.ToString(), TargetCode);
        string value = lookup.PickCode();
        if (!value.Trim().Equals(string.Empty))
        {
            SearchEditor.EditValue = value;          
            LoadHeader(value);
        }
    }

    private void ShowReportForm(Object sender, EventArgs e)
    {
        // The record id is trimmed before being handed to the report dialog.
        ReportDialog dialog; dialog= new ReportDialog(RecordId.Trim(), TargetCode);
        dialog.SetFileName(StringTable.ains(1115368714));
        dialog.ShowDialog();
    }

    private void OnRateEditChanged(Object sender, EventArgs e)
    {            
        ResetModeIfNeeded();
    }

    private void ParsePriceText(Object sender, EventArgs e)
    {

        // Rate parsing runs only when setting ForeignCurrencyEnabled is on.
        if (!AppSettings.ForeignCurrencyEnabled) { return; }

        decimal rate = 0;
        string text = string.Empty;            
        // The same text variable is passed for three outputs and is not read afterwards; the rate
        // read for TypeCombo and ShipMode are kept.
        Binder.GetInvoiceInfo(TypeCombo.Text, ref rate, ref text, ref ShipMode, ref text, ref text);            

        rateEdit.EditValue = rate;
        // The new rate goes into rateEdit before rows are recalculated, so RecalculateRows sees
        // it.
        RecalculateRows();
    }

    private void OnDiscountEditChanged(object sender, EventArgs e)
    {
        ResetModeIfNeeded();
    }

    private void OnTaxEditChanged(object sender, EventArgs e)
    {
        ResetModeIfNeeded();

    }

    private void LoadItemDetails(Object sender, EventArgs e)
    {
        string category; string remark = string.Empty;
        string type; int days;             
        string code = string.Empty; type = string.Empty; category = string.Empty; string other = string.Empty; days = 0;
        decimal limit;

        // Besides the locals, this fills the DefaultText, Balance, Remark, Reference and Tag
        // fields.
        Binder.ReadRecordDetails(SupplierLookup.EditValue.ToString(), out code, out remark, out type, out category, out other, out days, out limit, out DefaultText, out Balance, out Remark, out Reference, out Tag);

        TypeCombo.EditValue = type;
        MemoEditor.Text = remark;
        StatusCombo.EditValue = category;

        DaysSpin.Value = days;

        // ApplyActionMode runs when StatusCombo's value matches the category just assigned.
        if (StatusCombo.EditValue != null)
            if (StatusCombo.EditValue.ToString().Equals(category))
                ApplyActionMode(null, null);

        // Repricing happens when the setting matches a StringTable value and the supplier differs
        // from Voucher; Voucher is then updated, so picking the same supplier again does not
        // reprice.
        if (AppSettings.RepriceLinesOnCustomerChange.Equals(StringTable.ains(1114674242)) && !SupplierLookup.EditValue.ToString().Trim().Equals(Voucher.Trim()))
        {
            RecalculateAllRows();
            Voucher = SupplierLookup.EditValue.ToString().Trim();
        }

        ResetModeIfNeeded();

    }

    /// <summary>
    /// A rate of zero or less is set to 1, e.g. 0 or -2 become 1, before rows are recalculated with
    /// it.
    /// </summary>
    private void EnsureMinimumQuantity(object sender, EventArgs e)
    {
        if (Convert.ToDecimal(rateEdit.EditValue) <= decimal.Zero)
        {
            rateEdit.EditValue = 1m;
        }

        RecalculateRows();
        ResetModeIfNeeded();
    }

    private void OnQuantityEditChanged(Object sender, EventArgs e)
    {
        ResetModeIfNeeded();
    }

    private void OnUnitEditChanged(object sender, EventArgs e)
    {
        ResetModeIfNeeded();
    }

    private void OnExtraEditChanged(object sender, EventArgs e)
    {
        ResetModeIfNeeded();
    }

    /// <summary>
    /// Reloads summary rows with a null argument, then resets the mode.
    /// </summary>
    private void ResetFilterAndRefresh(Object sender, EventArgs e) { LoadSummaryRows(null); ResetModeIfNeeded(); }


    private void HandleKeyDown(Object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter)
        {
            // Enter sends a keystroke string before the shortcut handling below.
            SendKeys.Send(StringTable.ains(1114684991));
        }

        bool handled=true ;
        // e.Handled is assigned only when the shortcut handler reports false, which happens on the
        // F11 path.
        HandleShortcutKey(e.KeyCode, e.Control ,ref handled );

        if (!handled) { e.Handled = handled; }

    }



    /// <summary>
    /// handled starts as true and only F11 sets it false; Page Down focuses the grid, or
    /// WarehouseLookup if the grid already has focus, and Page Up focuses nameEdit.
    /// </summary>
    private void HandleShortcutKey(Keys key, bool control, ref bool handled)
    {
        handled = true;
        switch (key)
        {
            case Keys.F9:
                if (DeleteButton.Enabled) { CancelEdit(null, null); return; }
                break;
            case Keys.F11:
                handled = false;
                // NoteEditor gets focus before EndWork may run.
                NoteEditor.Focus();
                if (CancelButton.Enabled) { EndWork(null, null); return; }
                break;
            case Keys.F12:
                if (PrimaryButton.Enabled) { OnDeleteDocumentClick(null, null); return; }
                break;
            case Keys.P:
                if (control)
                { if (EditButton.Enabled) { ShowReportForm(null, null); return; } break; }
                
                break;
            case Keys.End:
                // Ctrl+End closes the form; End alone runs OnIdleHandler3 when SaveButton is
                // enabled.
                if (control) { CloseForm(null, null); return; }
                else { if (SaveButton.Enabled) { OnIdleHandler3(null, null); return; } }
                break;
            case Keys.Next:
                if (!gridControl.Focused) { gridControl.Focus(); return; }
                WarehouseLookup.Focus(); return;
                
            case Keys.Prior:
                nameEdit.Focus();
                return;

            case Keys.F7:
                if (BrowseButton.Enabled) { SaveEntryRow(null, null); return; } 
                break;

            default:
                handled = true;
                break;
        }
    }

    private void HandleF3Key(Object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F3) { PickTextValue(null, null); return; }
    }

    private void HandleDeleteKey(object sender, KeyEventArgs e)
    {
        // Delete removes the selected row and stops; other keys go through HandleKeyDown, so this
        // control also gets the shortcuts.
        if (e.KeyCode == Keys.Delete) { DeleteSelectedRow(null, null); return; }

        HandleKeyDown(sender, e);

    }

    #region TXT_INDICATION

    /// <summary>
    /// Handlers in this region show a status text when an action is pointed at; some show the same
    /// text, and the clear handlers show an empty one.
    /// </summary>
    private void LogNewItemAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText20);
    }

    private void LogSaveAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText21);
    }

    private void LogPrintAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText22);
    }

    private void LogExportAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText49);
    }

    private void LogDeleteAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText24);
    }

    private void LogCloseAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText25);
    }

    private void LogEditModeOn(Object sender, EventArgs e)
    {
        // Turning KeyPreview off stops the form from seeing key events before its controls;
        // EnableKeyPreview and OnShownRestoreKeyPreview turn it back on.
        ValueConverter.ShowStatus(UiHelper.LocalizedText26); KeyPreview = false;
    }

    private void EnableKeyPreview(Object sender, EventArgs e)
    {
        KeyPreview = true;

    }

    private void LogFindAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText27);
    }

    private void LogFilterAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText28);
    }

    private void LogSortAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText29);
    }

    private void LogReportAction(Object sender, EventArgs e)
    {
        KeyPreview = false; ValueConverter.ShowStatus(UiHelper.LocalizedText34);
    }

    private void LogRefreshAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }

    private void LogCopyAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText41);
    }

    private void LogPasteAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText42);
    }

    private void LogUndoAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText43);
        // After the status text, the same arguments are passed on to EditAmountValue.
        EditAmountValue(sender, e);
    }

    private void LogRedoAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText45);
    }

    private void LogImportAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    private void LogPreviewAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText44);
    }

    private void LogSettingsAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void LogHelpAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void LogAboutAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void LogPrintPreviewAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void LogLockAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void LogClearSelection(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void LogClearFilter(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void LogClearSearch(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void LogClearCache(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);

    }

    private void LogClearDraft(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void LogPrintListAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }

    private void LogPasteItemAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText45);
    }

    private void LogTransferAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText46);
    }

    private void LogArchiveAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText47);
    }

    private void LogBackupAction(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    private void LogRestoreAction(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    #endregion


    private void IgnoreLoadEvent(Object sender, EventArgs e)
    {
    }

    private void EditFirstValue(Object sender, EventArgs e)
    {
        LookupForm dialog;
        // The current SupplierCode is passed in, and a dialog result of 1 replaces it with the
        // selected value.
        dialog = new LookupForm(StringTable.ains(1115387992), SupplierCode);
        if (dialog.ShowAndGetResult() == 1)
        {
            SupplierCode = dialog.GetSelectedValue();
            ResetModeIfNeeded();
        }
    }

    private void EditSecondValue(Object sender, EventArgs e)
    {
        LookupForm dialog;
        // Works like EditFirstValue but for WarehouseName.
        dialog = new LookupForm(StringTable.ains(1115388019), WarehouseName);
        if (dialog.ShowAndGetResult() == 1)
        {
            WarehouseName = dialog.GetSelectedValue();
            ResetModeIfNeeded();
        }
    }

    private void IgnoreTextEvent(object sender, EventArgs e)
    {
    }

    private void IgnoreClosedEvent(object sender, EventArgs e)
    {
       
    }


    private void OnRowObjectChanged(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        // Any row object change recomputes the summary totals.
        ComputeSummary();
    }

    private void SetInvalidRowExceptionMode(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        // NoAction stops the grid from showing its own error for an invalid row, so the column
        // error set in ValidateRow is what remains.
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    private void FocusOnNextKey(Object sender, KeyEventArgs e)
    {
        // Page Down in this editor moves focus to DueDateEditor.
        if (e.KeyCode == Keys.Next) { DueDateEditor.Focus(); }
    }



    private void OnShownRestoreKeyPreview(object sender, EventArgs e)
    {

        KeyPreview = true;
        // When IsSaved is set, the summary is recomputed once and the flag is cleared so later
        // Shown events skip it.
        if (IsSaved)
        {
            ComputeSummary();
            IsSaved = false;
        }
    }
}
