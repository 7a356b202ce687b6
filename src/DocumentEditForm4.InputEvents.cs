/*
 * Handles user input on a document-entry form whose line items sit in a DevExpress grid view, with
 * new lines added to orderTable. When the item cell or the description column changes, the code
 * looks up the item, works out price, discount and points through priceCalculator, and writes the
 * results back into the row or into currentItem. Row validation then forces quantity, price and
 * discount amount to be non-negative. The isLoaded flag is shared by PrepareNewRow and
 * ValidateGridRow so that new-row focus setup runs once per new row. lastSearch, defaultPrice and
 * attachmentName are filled by LoadSelectedEntry and later decide which discount source
 * AppendImportedRows and UpdateEditorVisibility use.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DocumentEditForm4 : DevExpress.XtraEditors.XtraForm
{
        /// <summary>
        /// Recomputes a line after a cell changes, but only when the row has an item code and the
        /// focused column matches the first test below. It writes the rounded price, a discount
        /// amount and a points value back into the same row.
        /// </summary>
        void CalculateAmountOnCellChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            string vsItemCode = string.Empty;
            string vsItemDesc = string.Empty;
            string GridColumnName = string.Empty;
            decimal vdAmount = 0;
            // Any failure while reading is swallowed, which leaves vsItemCode empty, so the method
            // returns at the empty-code test and computes nothing.
            try
            {
                vsItemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));

                // The column test uses the grid's focused column, not e.Column, so the
                // recomputation follows whichever column holds focus when the event fires.
                GridColumnName = gridView.FocusedColumn.FieldName;
            }
            catch (Exception)
            {
            }

            if (vsItemCode.Equals(string.Empty))
                return;

            if (GridColumnName.Equals(StringTable.Get(1114663655)))
            {
                // The new cell value becomes the second argument to ComputePrice and ComputeRate,
                // together with the document type text and discountEdit2 as the last factor.
                vsItemDesc = e.Value.ToString();

                vdAmount = priceCalculator.ComputePrice(vsItemCode, vsItemDesc, documentTypeCombo.Text, Convert.ToDecimal(discountEdit2.EditValue));
                // Math.Round uses banker's rounding by default, so with two decimal places 12.3456
                // becomes 12.35 and 2.125 becomes 2.12.
                vdAmount = Math.Round(vdAmount, AppSettings.DecimalPlaces);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), vdAmount);

                // The discount amount is computed from the amount-before-discount, rate and source
                // already stored in the row. The price written just above does not enter this
                // calculation.
                decimal vdAmtBfrDisc = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
                decimal vdDiscRate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                string vsDiscFrom = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)));

                decimal vdDiscAmount = priceCalculator.ComputeDiscount(vdAmtBfrDisc, vdDiscRate, vsDiscFrom);

                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), vdDiscAmount);

                // Points come from ComputeRate with a factor of decimal.One, using the same item
                // code and description as the price.
                decimal FinalPoints = priceCalculator.ComputeRate(vsItemCode, vsItemDesc, decimal.One);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372093), FinalPoints);
            }
        }
        /// <summary>
        /// Validates the active editor's value only for the item-code column. The typed text is
        /// treated as a barcode or code, the item is looked up, currentItem is filled and a channel
        /// discount is applied. The editor value is then replaced with the resolved item code, or
        /// the entry is rejected.
        /// </summary>
        void ValidateEditorValue(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            string GridColumnName = string.Empty;
            int vnSelectedIndexRow = -1;
            ValueConverter.SearchScope vtScope;
            decimal vdAmount;
            vdAmount = 0;
            string vsItemCode = string.Empty;
            string vsItemDesc = string.Empty;
            string vsGroupCode = string.Empty;
            string vsUOM = string.Empty;
            string vsUnitPrice = string.Empty;
            string vsBarCode = string.Empty;
            string vsLocationCode = string.Empty;
            string vsBatch = string.Empty;
            string vsDiscount = string.Empty;
            decimal vdDiscAmt;
            vdDiscAmt = 0;
            string vsDiscFrom = string.Empty;
            int vnRes;
            try
            {
                GridColumnName = gridView.FocusedColumn.FieldName;
                // If no row is selected, indexing the empty array throws inside the try, and
                // vnSelectedIndexRow stays -1.
                vnSelectedIndexRow = gridView.GetSelectedRows()[0];
                gridView.GetRowCellValue(vnSelectedIndexRow, StringTable.Get(1114638846)).ToString();
            }
            catch (Exception) { }
            // Edits in any other column pass validation untouched.
            if (GridColumnName.Equals(StringTable.Get(1114663675)))
            {

                try
                {
                    vsBarCode = Convert.ToString(e.Value);
                }
                catch (Exception)
                {
                }

                // An empty entry is accepted as is, with no lookup.
                if (vsBarCode.ToString().Equals(string.Empty))
                    return;

                vsBarCode = vsBarCode.Trim();

                // Primary and Secondary document types search in sales scope; every other type
                // searches in purchase scope.
                if (documentType.Equals(DocumentTypes.Primary) || documentType.Equals(DocumentTypes.Secondary))
                    vtScope = ValueConverter.SearchScope.Sales;
                else
                    vtScope = ValueConverter.SearchScope.Purchase;

                // The search key comes from ownerEdit and must be set before the lookup call that
                // follows.
                itemLookup.SetSearchKey(ownerEdit.EditValue.ToString());
                vnRes = itemLookup.LoadItemByCodeOrNameDetail(string.Empty, vsBarCode, imageEdit, imageLabel, ref vsItemCode, ref vsItemDesc, ref vsGroupCode,
                 ref vsUOM, ref vdAmount, ref vsUnitPrice, customerLookup.EditValue.ToString(), ref vsLocationCode, vtScope, true,
                 ref vsBatch, ref vsDiscount, ref vdDiscAmt, ref vsDiscFrom);

                // Only the return codes 0 and 1 count as a found item. Any other code takes the
                // rejection branch.
                if (vnRes == 0 || vnRes == 1)
                {
                    currentItem.SetItemCode(vsItemCode);
                    currentItem.SetDescription(vsItemDesc);
                    currentItem.SetGroup(vsGroupCode);
                    currentItem.SetUnit(vsUOM);
                    currentItem.SetPrice(vsUnitPrice);
                    currentItem.SetAmount(vdAmount);
                    currentItem.SetLocation(vsLocationCode);
                    currentItem.SetBatch(vsBatch);
                    currentItem.SetDiscount(vsDiscount);

                    // A zero or negative amount needs the user's confirmation. Answering No
                    // rejects the entry, although currentItem has already been filled above.
                    // Answering Yes continues with the discount step.
                    if (vdAmount <= 0)
                    {
                        if (MessageBox.Show(StringTable.Get(1115377459) + vsItemCode + StringTable.Get(1115377446), AppInfo.Title,
                      MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            SendKeys.Send(StringTable.Get(1114641750));
                            e.Valid = false;
                            return;
                        }
                    }
                    // The discount depends on the channel. One channel takes a per-item rate and
                    // its source from the priceCalculator, and every other channel clears the discount
                    // to zero.
                    if (channelEdit.Text.Equals(StringTable.Get(1115022791)))
                    {
                        vdDiscAmt = priceCalculator.ComputeRate(vsItemCode, out vsDiscFrom);
                        currentItem.SetDiscount(vdDiscAmt);
                        currentItem.SetDiscountFrom(vsDiscFrom);
                    }
                    else if (channelEdit.Text.Equals(StringTable.Get(1114841010)))
                    {
                        currentItem.SetDiscount(decimal.Zero);
                    }
                    else
                    {
                        currentItem.SetDiscount(decimal.Zero);
                    }
                    // Replacing e.Value makes the cell store the resolved item code instead of the
                    // scanned or typed text.
                    e.Value = vsItemCode;
                }
                else
                {
                    // The same key sequence is sent twice before the value is cleared and marked
                    // invalid, with UiHelper.LocalizedText02 as the error text.
                    SendKeys.Send(StringTable.Get(1114641750));
                    SendKeys.Send(StringTable.Get(1114641750));
                    e.ErrorText = UiHelper.LocalizedText02;
                    e.Value = null;
                    e.Valid = false;
                }
            }
        }
        /// <summary>
        /// Runs when the grid starts a new row. A negative row handle is the new-item row, and
        /// there isLoaded makes SetColumnFocus(false) run at most once until ValidateGridRow or a
        /// non-negative handle clears the flag.
        /// </summary>
        void PrepareNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            string grdVColumn = string.Empty;
            grdVColumn = gridView.FocusedColumn.FieldName;
            if (e.RowHandle < 0)
            {
                if (!isLoaded)
                {
                    if (grdVColumn.Equals(StringTable.Get(1114663675)))
                    {
                        SetColumnFocus(false);
                    }

                    isLoaded = true;
                }
            }
            else
            {
                isLoaded = false;
            }
        }
        /// <summary>
        /// Validates a finished row: it rejects a row with no item code, then rewrites quantity,
        /// unit price and discount amount as non-negative values. It restores column focus and
        /// clears isLoaded, so the next new row gets its setup again.
        /// </summary>
        void ValidateGridRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            decimal vdQty;
            vdQty = 0;
            decimal vdUnitPrice;
            vdUnitPrice = 0;
            decimal vdDiscAmt;
            vdDiscAmt = 0;
            string vsUOM = string.Empty;
            string vsItemCode = string.Empty;


            try
            {
                vdQty = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715)));
                vdUnitPrice = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786)));
                vdDiscAmt = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780)));
                // A null unit throws here before the item code is read, so vsItemCode stays empty
                // and the row is rejected below.
                vsUOM = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114769599)).ToString();
                vsItemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
            }
            catch (Exception) { }

            // Rejection does not stop the method; the value normalisation and write-back below
            // still run on the invalid row.
            if (vsItemCode.Equals(string.Empty))
            {
                e.Valid = false;
                SendKeys.Send(StringTable.Get(1114641750));
            }
            // For the unit matched here the quantity is floored before Abs, so 2.7 becomes 2, but
            // -2.7 floors to -3 and then becomes 3.
            if (vsUOM.Equals(StringTable.Get(1114675194)))
            {
                vdQty = Math.Floor(vdQty);
            }
            vdQty = Math.Abs(vdQty);//If Qty is in minus then it should convert into plus.
            vdUnitPrice = Math.Abs(vdUnitPrice);
            vdDiscAmt = Math.Abs(vdDiscAmt);

            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), vdQty);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), vdUnitPrice);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), vdDiscAmt);
            SetColumnFocus(true);
            // On the new-item row, description editing is switched back on; UpdateAllowEditOnFocus
            // toggles the same option when focus moves.
            if (e.RowHandle < 0)
            {
                descriptionColumn.OptionsColumn.AllowEdit = true;
            }
            isLoaded = false;
        }
        /// <summary>
        /// Forces the header amount to be non-negative before totals are recomputed;
        /// Convert.ToDecimal turns a null value into 0.
        /// </summary>
        void NormalizeAbsoluteAmount(object sender, EventArgs e)
        {
            amountEdit.EditValue = Math.Abs(Convert.ToDecimal(amountEdit.EditValue));
            CalculateTotals();
        }
        /// <summary>
        /// Writes the current local time into customerCodeEdit, using a format string from
        /// StringTable.
        /// </summary>
        void ShowCurrentTime(object sender, System.EventArgs e)
        {
            customerCodeEdit.Text = DateTime.Now.ToString(StringTable.Get(1114701816));
        }
        /// <summary>
        /// Asks Yes, No or Cancel only in Edit or AddNew mode. Yes saves and keeps the form open,
        /// and Cancel keeps it open. No in AddNew calls SaveRecord(false) and lets the form close,
        /// while No in Edit closes without saving.
        /// </summary>
        void ConfirmFormClosing(object sender, FormClosingEventArgs e)
        {
            if (mode == ValueConverter.EditMode.Edit || mode == ValueConverter.EditMode.AddNew)
            {
                DialogResult vdresult = MessageBox.Show(string.Format(StringTable.Get(1114701815),
                codeEdit.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (vdresult == DialogResult.Yes)
                {
                    Save();
                    e.Cancel = true;
                    return;
                }
                else if (vdresult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                else if (vdresult == DialogResult.No && mode == ValueConverter.EditMode.AddNew)
                {
                    SaveRecord(false);
                }
            }
            // Reached on every path that does not cancel the close, including modes other than
            // Edit and AddNew.
            ValueConverter.ShowStatus(UiHelper.LocalizedText16);
        }
        /// <summary>
        /// Opens the report dialog modally for the trimmed document number and current document
        /// type.
        /// </summary>
        void OpenDetailsDialog(object sender, EventArgs e)
        {
            ReportDialog va = new ReportDialog(documentNo.Trim(), documentType);
            va.SetFileName(StringTable.Get(1115368714));
            va.ShowDialog();
        }
        /// <summary>
        /// When lookup is enabled, discountEdit2 is reloaded from GetExchangeRate for the document
        /// type text and pushed to every row. discountEdit2 is the factor that ComputePrice
        /// receives elsewhere in this code.
        /// </summary>
        void ApplyLookupValue(object sender, EventArgs e)
        {
            if (!AppSettings.LookupEnabled)
            {
                return;
            }
            discountEdit2.EditValue = appData.GetExchangeRate(documentTypeCombo.Text);
            ApplyDiscountToRows();
        }
        void RefreshSummary(object sender, EventArgs e)
        {
            SwitchToEditMode();
        }
        void RefreshSummaryOnChange(object sender, EventArgs e)
        {
            SwitchToEditMode();
        }
        /// <summary>
        /// Loads the selected customer's stored settings. Besides filling the header editors, it
        /// sets the fields lastSearch, defaultPrice, barcode and attachmentName, which
        /// AppendImportedRows and UpdateEditorVisibility read later.
        /// </summary>
        void LoadSelectedEntry(object sender, EventArgs e)
        {
            string vsMemo = string.Empty;
            string vsCode = string.Empty;
            string vsType = string.Empty;
            string vsChannel = string.Empty;
            string vsExtra = string.Empty;
            int vnCount = 0;
            decimal vdValue = 0;
            appData.ReadRecordDetails(customerLookup.EditValue.ToString(), out vsCode, out vsMemo, out vsType, out vsChannel, out vsExtra,
                out vnCount, out vdValue, out lastSearch, out defaultPrice, out barcode, out attachmentName);
            documentTypeCombo.EditValue = vsType;
            memoEdit.Text = vsMemo;
            channelEdit.EditValue = vsChannel;
            // UpdateEditorVisibility is called directly only when channelEdit kept the value just
            // assigned to it.
            if (channelEdit.EditValue != null && channelEdit.EditValue.ToString().Equals(vsChannel))
            {
                UpdateEditorVisibility(null, null);
            }
            SwitchToEditMode();
        }
        /// <summary>
        /// A zero or negative factor is replaced with 1 before rows are recalculated, so for
        /// example 0 or -2 becomes 1.
        /// </summary>
        void EnsurePositiveQuantity(object sender, EventArgs e)
        {
            if (Convert.ToDecimal(discountEdit2.EditValue) <= 0)
                discountEdit2.EditValue = 1m;
            ApplyDiscountToRows();
            SwitchToEditMode();
        }
        void RefreshOnCurrencyChange(object sender, EventArgs e)
        {
            SwitchToEditMode();
        }
        void RefreshOnRateChange(object sender, EventArgs e)
        {
            SwitchToEditMode();
        }
        void RefreshOnTotalChange(object sender, EventArgs e)
        {
            SwitchToEditMode();
        }
        void OpenDetailsOnClick(object sender, EventArgs e)
        {
            CalculateTotals();
        }
        /// <summary>
        /// Form-level shortcuts. Return first sends a key sequence; each function-key case then
        /// acts only if its related button is enabled, so a shortcut does nothing when that button
        /// is disabled.
        /// </summary>
        void HandleFormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send(StringTable.Get(1114684991));
            }
            switch (e.KeyCode)
            {
                case Keys.F9:
                    if (!deleteButton.Enabled)
                        break;
                    OnNewClick(null, null);
                    break;
                // F11 moves focus to notesEdit even when printButton is disabled and the refresh
                // is skipped.
                case Keys.F11:
                    e.Handled = true;
                    notesEdit.Focus();
                    if (!printButton.Enabled)
                        break;
                    OnRefreshClick(null, null);
                    break;
                case Keys.F12:
                    e.Handled = true;
                    if (!actionButton.Enabled)
                        break;
                    OnSaveClick(null, null);
                    break;
                case Keys.P:
                    if (e.Control && editButton.Enabled)
                    {
                        OpenDetailsDialog(null, null);
                    }
                    break;
                // Ctrl+End closes the form; a plain End only moves focus to amountEdit when it is
                // enabled.
                case Keys.End:
                    if (e.Control)
                    {
                        OnCloseClick(null, null);
                        break;
                    }
                    if (!amountEdit.Enabled)
                        break;
                    amountEdit.Focus();
                    break;
                case Keys.F7:
                    if (!importButton.Enabled)
                        break;
                    EditSelectedRow(null, null);
                    break;
                // Page Down toggles: from outside the grid it focuses the grid, and from the grid
                // it moves to dueDateEdit.
                case Keys.Next:
                    if (!grid.Focused)
                    {
                        grid.Focus();
                    }
                    else
                    {
                        dueDateEdit.Focus();
                    }
                    break;
                case Keys.Prior:
                    codeEdit.Focus();
                    break;
                case Keys.F8:
                    break;
                case Keys.F10:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// A picker result of 1 sets the customer lookup's filtered data source first, then its
        /// value and the matching document type. Any other result clears the customer.
        /// </summary>
        void SelectAccountFromDialog(object sender, EventArgs e)
        {
            ItemPicker vfrm = new ItemPicker();
            if (vfrm.Run() == 1)
            {
                appData.SetupLookUpFiltered(customerLookup, StringTable.Get(1114698946));
                customerLookup.EditValue = vfrm.SelectedCode();
                documentTypeCombo.EditValue = appData.GetFirstDisplayName(vfrm.SelectedCode());
                return;
            }
            customerLookup.EditValue = string.Empty;
        }
        /// <summary>
        /// Delete triggers OnDeleteClick and still passes through the form shortcuts below. Page
        /// Down always goes to dueDateEdit and skips the form handler's grid toggle.
        /// </summary>
        void HandleEditKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                OnDeleteClick(null, null);
            }
            if (e.KeyCode == Keys.Next)
            {
                dueDateEdit.Focus();
                return;
            }
            HandleFormKeyDown(sender, e);
        }
        /// <summary>
        /// Each RunMenuCommand and RunCommand handler only sets the status text to a fixed
        /// localized string.
        /// </summary>
        void RunMenuCommand1(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(UiHelper.LocalizedText20);
        }
        void RunMenuCommand2(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(UiHelper.LocalizedText21);
        }
        void RunMenuCommand3(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(UiHelper.LocalizedText22);
        }
        void RunMenuCommand4(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(UiHelper.LocalizedText49);
        }
        void RunMenuCommand5(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(UiHelper.LocalizedText24);
        }
        void RunMenuCommand6(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(UiHelper.LocalizedText25);
        }
        /// <summary>
        /// With KeyPreview off, the form no longer receives key events before the focused control;
        /// ResumeKeyPreview turns it back on.
        /// </summary>
        void SuspendKeyPreview(object sender, EventArgs e)
        {
            KeyPreview = false;
            ValueConverter.ShowStatus(UiHelper.LocalizedText34);
        }
        /// <summary>
        /// When isGridReady has been set, totals are recomputed once and the flag is cleared, so
        /// the next resume skips the recalculation.
        /// </summary>
        void ResumeKeyPreview(object sender, EventArgs e)
        {
            KeyPreview = true;
            if (isGridReady)
            {
                CalculateTotals();
                isGridReady = false;
            }
        }
        void RunCommandA(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(UiHelper.LocalizedText40);
        }
        void RunCommandB(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(UiHelper.LocalizedText41);
        }
        void RunCommandC(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(UiHelper.LocalizedText42);
        }
        /// <summary>
        /// Besides the status text, this handler also runs HandleAmountChanged with the same sender
        /// and arguments.
        /// </summary>
        void RunCommandD(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(UiHelper.LocalizedText43);
            HandleAmountChanged(sender, e);
        }
        void RunCommandE(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(UiHelper.LocalizedText45);
        }
        void RunCommandF(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(UiHelper.LocalizedText48);
        }
        void RunCommandG(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(UiHelper.LocalizedText44);
        }
        void RunCommandH(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(UiHelper.LocalizedText50);
        }
        void RunCommandI(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(UiHelper.LocalizedText50);
        }
        void RunCommandJ(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(UiHelper.LocalizedText50);
        }
        void RunCommandK(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(UiHelper.LocalizedText50);
        }
        void RunCommandL(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(UiHelper.LocalizedText50);
        }
        /// <summary>
        /// The RunEmptyCommand handlers clear the status text.
        /// </summary>
        void RunEmptyCommandM(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(string.Empty);
        }
        void RunEmptyCommandN(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(string.Empty);
        }
        void RunEmptyCommandO(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(string.Empty);
        }
        void RunEmptyCommandP(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(string.Empty);
        }
        void RunEmptyCommandQ(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(string.Empty);
        }
        void RunEmptyCommandR(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(string.Empty);
        }
        void RunCommandS(object sender, EventArgs e)
        {
            ValueConverter.ShowStatus(UiHelper.LocalizedText54);
        }
        /// <summary>
        /// NoAction suppresses the grid's built-in error display for a row that ValidateGridRow
        /// marked invalid.
        /// </summary>
        void SuppressInvalidRowError(object sender, InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
        }
        void MoveFocusOnNextKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Next)
            {
                dueDateEdit.Focus();
            }
        }
        void OpenDetailsOnRowObject(object sender, RowObjectEventArgs e)
        {
            CalculateTotals();
        }
        void NoOpHandler(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Marking the spin event handled stops spin input from changing the editor's value.
        /// </summary>
        void SuppressSpinInput(object sender, SpinEventArgs e)
        {
            e.Handled = true;
        }
        void SuppressSpinInputOnEdit(object sender, SpinEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// The import dialog gets the current customer and description; only a result of 1 appends
        /// its rows.
        /// </summary>
        void SubmitImportDialog(object sender, EventArgs e)
        {
            ImportDialog vfrm = new ImportDialog();
            vfrm.SetCustomer(customerLookup.EditValue.ToString());
            vfrm.SetDescription(descriptionEdit.Text);
            if (vfrm.Run() == 1)
            {
                AppendImportedRows(vfrm.GetRows());
            }
        }
        /// <summary>
        /// Copies each checked import row into orderTable with a new line id, sequence, price,
        /// points and discount rate, then recomputes totals once. Sequences continue from
        /// maxSequence: with maxSequence 4 and three checked rows, the new rows get 5, 6 and 7, and
        /// maxSequence ends at 7.
        /// </summary>
        void AppendImportedRows(DataTable dtImport)
        {
            DataRow vdrNew;
            decimal vdDiscRate;
            string vsDiscFrom;
            decimal vdUnitPrice, vdQty;
            int vnSequence = maxSequence;
            foreach (DataRow vdrImport in dtImport.Rows)
            {
                // Unchecked rows are skipped and use up no sequence number.
                if (!ValueConverter.ToBool(vdrImport[StringTable.Get(1114796897)]))
                    continue;

                vdDiscRate = 0;
                string vsItemCode = ValueConverter.ToText(vdrImport[StringTable.Get(1114663675)]);
                // The line id joins a separator, the description text, the current tick count and
                // the next sequence, so two rows created within the same tick still differ by
                // sequence.
                string vsLineId = StringTable.Get(1114678098) + descriptionEdit.Text + StringTable.Get(1114678098)
                    + DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + (vnSequence + 1).ToString();
                string vsUnit = ValueConverter.ToText(vdrImport[StringTable.Get(1114663403)]);
                vsDiscFrom = ValueConverter.ToText(vdrImport[StringTable.Get(1114773093)]);
                vdrNew = orderTable.NewRow();
                vdUnitPrice = priceCalculator.ComputePrice(vsItemCode, vsUnit, documentTypeCombo.Text, Convert.ToDecimal(discountEdit2.EditValue));
                vdQty = ValueConverter.ToDecimal(vdrImport[StringTable.Get(1114772240)]);
                decimal vdPoints = priceCalculator.ComputeRate(vsItemCode, vsUnit, decimal.One);

                // For the first channel the discount rate source depends on lastSearch: the
                // per-item rate, the stored defaultPrice with attachmentName, a rate computed from
                // the description, or the application defaults. All other channels get a rate of
                // zero.
                if (channelEdit.Text.Equals(StringTable.Get(1115022791)))
                {
                    if (lastSearch.Equals(StringTable.Get(1114680445)))
                    {
                        vdDiscRate = priceCalculator.ComputeRate(vsItemCode, out vsDiscFrom);
                    }
                    else if (lastSearch.Equals(StringTable.Get(1114674242)))
                    {
                        vdDiscRate = defaultPrice;
                        vsDiscFrom = attachmentName;
                    }
                    else if (lastSearch.Equals(StringTable.Get(1114674298)))
                    {
                        string vsFrom;
                        vdDiscRate = priceCalculator.ComputeDiscount(descriptionEdit.Text, out vsFrom);
                        vsDiscFrom = vsFrom;
                    }
                    else
                    {
                        // If no lastSearch value matches, the rate and its source fall back to the
                        // application-wide defaults.
                        vdDiscRate = AppSettings.DefaultDiscountRate;
                        vsDiscFrom = AppSettings.DefaultDiscountFrom;
                    }
                    priceCalculator.ComputeDiscount(vdUnitPrice * vdQty, vdDiscRate, vsDiscFrom);
                }
                else
                {
                    vdDiscRate = 0;
                }

                vdrNew[StringTable.Get(1114679833)] = vsLineId;
                vdrNew[StringTable.Get(1114638846)] = StringTable.Get(1114642196);
                vdrNew[StringTable.Get(1114769599)] = ValueConverter.ToText(vdrImport[StringTable.Get(1114796805)]);
                vdrNew[StringTable.Get(1114698683)] = vnSequence + 1;
                vdrNew[StringTable.Get(1114663675)] = ValueConverter.ToText(vdrImport[StringTable.Get(1114663214)]);
                vdrNew[StringTable.Get(1114645252)] = ValueConverter.ToText(vdrImport[StringTable.Get(1114663420)]);
                vdrNew[StringTable.Get(1114698715)] = vdQty;
                // Both the column set to 0 here and the discount amount column below start at zero
                // for imported rows.
                vdrNew[StringTable.Get(1115466156)] = 0;
                vdrNew[StringTable.Get(1114663655)] = vsUnit;
                vdrNew[StringTable.Get(1114663786)] = vdUnitPrice;
                vdrNew[StringTable.Get(1114760780)] = 0;
                // The amount before discount is price times quantity, e.g. 12.50 × 4 = 50.00.
                vdrNew[StringTable.Get(1114637804)] = vdUnitPrice * vdQty;
                vdrNew[StringTable.Get(1114760759)] = vdDiscRate;
                vdrNew[StringTable.Get(1115372093)] = vdPoints;
                vdrNew[StringTable.Get(1114887174)] = vsDiscFrom;
                orderTable.Rows.Add(vdrNew);
                // maxSequence is updated inside the loop, so it matches the last row actually
                // added.
                maxSequence = vnSequence + 1;
                vnSequence++;
            }
            CalculateTotals();
        }
        /// <summary>
        /// Setting Allow to false stops the grid's popup menu from opening.
        /// </summary>
        void CancelPopupMenu(object sender, PopupMenuShowingEventArgs e)
        {
            e.Allow = false;
        }
        /// <summary>
        /// The category dialog starts from the current costCode and accountCode; on a result of 1
        /// both are replaced and the form switches to edit mode.
        /// </summary>
        void EditSettingsDialog(object sender, EventArgs e)
        {
            CategoryDialog vfrm = new CategoryDialog(StringTable.Get(1115469167), costCode, StringTable.Get(1115469103), accountCode);
            if (vfrm.Run() == 1)
            {
                accountCode = vfrm.GetAccountCode();
                costCode = vfrm.GetCostCode();
                SwitchToEditMode();
            }
        }
        /// <summary>
        /// The memo editor stretches to the form width, minus its left offset, linePanel's width
        /// and a 10-pixel margin; e.g. 800 − 100 − 200 − 10 = 490.
        /// </summary>
        void UpdateGridWidth(object sender, EventArgs e)
        {
            try
            {
                memoEdit.Width = Width - memoEdit.Left - linePanel.Width - 10;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Opens an EntryRecord editor for the first selected grid row. The row's values are passed
        /// in through EntryRecord's overloaded methods in the order shown, and after an accepted
        /// edit the parameterless overloads are read back into the columns listed. If no row or
        /// item code can be read, the method shows a message and returns.
        /// </summary>
        void EditSelectedRow(object sender, EventArgs e)
        {
            EntryRecord vRecord;
            int vnIndex = -1;
            string vsItemCode = string.Empty;
            string vsLineId = string.Empty;
            string vsBatch = string.Empty;
            string vsUnit = string.Empty;
            string vsEmpty = string.Empty;
            string vsDiscFrom = string.Empty;
            decimal vdQty = 0;
            decimal vdUnitPrice = 0;
            decimal vdAmount = 0;
            decimal vdDiscRate = 0;
            decimal vdDiscAmt = 0;
            decimal vdPoints = 0;
            decimal vdRate = 0;
            decimal vdFactor = 0;
            decimal vdOther = 0;
            decimal vdZero = 0;
            // Any read failure is swallowed; an empty item code then causes the message and return
            // below.
            try
            {
                vnIndex = gridView.GetSelectedRows()[0];
                vsItemCode = gridView.GetRowCellValue(vnIndex, StringTable.Get(1114663675)).ToString();
                vsLineId = gridView.GetRowCellValue(vnIndex, StringTable.Get(1114679833)).ToString();
                vsBatch = gridView.GetRowCellValue(vnIndex, StringTable.Get(1114645252)).ToString();
                vsUnit = gridView.GetRowCellValue(vnIndex, StringTable.Get(1114663655)).ToString();
                vdQty = ValueConverter.ToDecimal(gridView.GetRowCellValue(vnIndex, StringTable.Get(1114698715)));
                vdDiscAmt = ValueConverter.ToDecimal(gridView.GetRowCellValue(vnIndex, StringTable.Get(1114760780)));
                vdUnitPrice = ValueConverter.ToDecimal(gridView.GetRowCellValue(vnIndex, StringTable.Get(1114663786)));
                vdAmount = ValueConverter.ToDecimal(gridView.GetRowCellValue(vnIndex, StringTable.Get(1114637804)));
                vdPoints = ValueConverter.ToDecimal(gridView.GetRowCellValue(vnIndex, StringTable.Get(1115372093)));
                vdDiscRate = ValueConverter.ToDecimal(gridView.GetRowCellValue(vnIndex, StringTable.Get(1114760759)));
                vsDiscFrom = gridView.GetRowCellValue(vnIndex, StringTable.Get(1114887174)).ToString();
            }
            catch (Exception)
            {
            }
            if (vsItemCode.Equals(string.Empty))
            {
                MessageBox.Show(string.Format(StringTable.Get(1115376649)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            vRecord = new EntryRecord(vsLineId, vsItemCode, channelEdit.EditValue.ToString());
            vRecord.Kind(documentType);
            vRecord.Description(vsBatch);
            vRecord.Quantity(vsEmpty);
            vRecord.Customer(customerLookup.EditValue.ToString());
            vRecord.Price(vsUnit);
            vRecord.Quantity(vdQty);
            vRecord.Kind(vdDiscAmt);
            vRecord.Rate(vdRate);
            vRecord.Factor(vdFactor);
            vRecord.Customer(vdOther);
            vRecord.Price(vdZero);
            vRecord.Amount(vdUnitPrice);
            vRecord.Discount(vdAmount);
            vRecord.Points(vdDiscRate);
            vRecord.Amount(StringTable.Get(1115376694));
            vRecord.Total(vdPoints);
            vRecord.Discount(vsDiscFrom);
            // Only a ShowEditor result of 0 writes values back; any other result leaves the row as
            // it was.
            if (vRecord.ShowEditor() == 0)
            {
                gridView.SetRowCellValue(vnIndex, StringTable.Get(1114663655), vRecord.Description());
                gridView.SetRowCellValue(vnIndex, StringTable.Get(1114698715), vRecord.GetQuantity());
                gridView.SetRowCellValue(vnIndex, StringTable.Get(1114760780), vRecord.Quantity());
                gridView.SetRowCellValue(vnIndex, StringTable.Get(1114663786), vRecord.Price());
                gridView.SetRowCellValue(vnIndex, StringTable.Get(1114637804), vRecord.Amount());
                gridView.SetRowCellValue(vnIndex, StringTable.Get(1114760759), vRecord.Discount());
                gridView.SetRowCellValue(vnIndex, StringTable.Get(1115372093), vRecord.Points());
                // RefreshData redraws the grid so the rewritten cells show at once.
                gridView.RefreshData();
            }
        }
        /// <summary>
        /// Sets column and editor visibility from the channel, then recalculates row amounts. The
        /// first channel shows batchColumn right after totalColumn (e.g. total at 5, batch at 6)
        /// and locks amountEdit. The second hides batchColumn and fills an editable amountEdit, and
        /// any other channel hides the column and locks amountEdit.
        /// </summary>
        void UpdateEditorVisibility(object sender, EventArgs e)
        {
            if (channelEdit.Text.Equals(StringTable.Get(1115022791)))
            {
                batchColumn.Visible = true;
                amountEdit.Enabled = false;
                int vnIndex = totalColumn.VisibleIndex;
                batchColumn.VisibleIndex = vnIndex + 1;
            }
            else if (channelEdit.Text.Equals(StringTable.Get(1114841010)))
            {
                batchColumn.Visible = false;
                amountEdit.Enabled = true;
                if (lastSearch.Equals(StringTable.Get(1114674298)))
                {
                    // Computing the discount from the description also overwrites attachmentName,
                    // which AppendImportedRows later uses as a discount source.
                    amountEdit.EditValue = priceCalculator.ComputeDiscount(descriptionEdit.Text, out attachmentName);
                }
                else
                {
                    amountEdit.EditValue = defaultPrice;
                }
            }
            else
            {
                batchColumn.Visible = false;
                amountEdit.Enabled = false;
            }
            RefreshRowAmounts();
        }
        void CheckLabelMatchesKey(object sender, EventArgs e)
        {
            codeEdit.Text.Trim().Equals(documentNo);
        }
        /// <summary>
        /// Runs while the grid picks a cell editor. Null and DBNull values are skipped; negative
        /// quantity, price, discount amount and rate are written back as positive values.
        /// </summary>
        void NormalizeCellValue(object Sender, CustomRowCellEditEventArgs e)
        {
            decimal vdValue;
            string GridColumnName = e.Column.FieldName;
            object vsCellValue = e.CellValue;
            int vnRowHandle = e.RowHandle;
            if (vsCellValue == null) { return; }
            if (vsCellValue == DBNull.Value) { return; }

            if (GridColumnName.Equals(StringTable.Get(1114698715)))
            {
                vdValue = 0;
                vdValue = Convert.ToDecimal(vsCellValue);
                if (vdValue <= 0)
                {
                    // In the application mode matched here a zero quantity becomes 1; in other
                    // modes a zero quantity is left as is, and only negatives change, e.g. -3
                    // becomes 3.
                    if (AppSettings.CurrentMode.Equals(StringTable.Get(1114674242)))
                    {
                        if (vdValue == 0) { vdValue = 1; }
                        gridView.SetRowCellValue(vnRowHandle, GridColumnName, vdValue);
                    }
                    if (vdValue < 0)
                    {
                        vdValue = Math.Abs(vdValue);
                        gridView.SetRowCellValue(vnRowHandle, GridColumnName, vdValue);
                    }
                }
            }
            else if (GridColumnName.Equals(StringTable.Get(1114663786)) || GridColumnName.Equals(StringTable.Get(1114760780)) || GridColumnName.Equals(StringTable.Get(1114760759)))
            {
                vdValue = 0;
                vdValue = Convert.ToDecimal(vsCellValue);
                if (vdValue < 0)
                {
                    vdValue = Math.Abs(vdValue);
                    gridView.SetRowCellValue(vnRowHandle, GridColumnName, vdValue);
                }
            }
        }
        /// <summary>
        /// Only the new-item row, which has a negative handle, lets the user edit the description
        /// column; on existing rows that column is read-only.
        /// </summary>
        void UpdateAllowEditOnFocus(object sender, FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle < 0)
            {
                descriptionColumn.OptionsColumn.AllowEdit = true;
            }
            else
            {
                descriptionColumn.OptionsColumn.AllowEdit = false;
            }
        }
}
