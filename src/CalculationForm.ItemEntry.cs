public sealed partial class CalculationForm : DevExpress.XtraEditors.XtraForm {
    /// <summary>
    /// Takes no action on key presses.
    /// </summary>
    private void HandleKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
    }
    /// <summary>
    /// Shows the current time on a 12-hour clock with an AM/PM designator, so 14:05 appears as
    /// "02:05 PM". Any exception is swallowed and the field keeps its previous text.
    /// </summary>
    private void ShowCurrentTime(object sender, System.EventArgs e) {
        try {
            timeEdit.Text = System.DateTime.Now.ToString("hh:mm tt");
        }
        catch (System.Exception) {
        }
    }
    /// <summary>
    /// Runs when the form is closing and decides whether the close goes ahead. Setting e.Cancel
    /// keeps the form open. Each early return that leaves e.Cancel alone lets the close continue
    /// but skips the history save, status reset and audit-log close at the end.
    /// </summary>
    private void ValidateOnClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
        // The trimmed bill number is passed to the temppay delete below.
        string billNo = codeEdit.Text.Trim();
        // These statements go to dataClient before any check. They are issued even when a later
        // step cancels the close.
        dataClient.SetSql("delete from gtemptrans");
        dataClient.AddParameter("delete from temppay where billno=@billno", billNo);
        System.Data.DataTable result = null;
        string count = string.Empty;
        // A non-zero return from Query ends the handler here without cancelling the close. The row
        // loop below only runs when Query returns 0 or less.
        if (dataClient.Query("select COUNT(*) from sininvoices", ref result, true) > 0) {
            return;
        }
        // If several rows come back, the value from the last row is kept. The count is compared as
        // text, so only a result that converts to exactly "1" matches.
        foreach (System.Data.DataRow row in result.Rows) {
            count = ValueConverter.ToText(row["COUNT(*)"]);
        }
        // A count of "1" lets the form close without the permission check, the save prompt or the
        // audit-log close.
        if (count.Equals("1")) {
            return;
        }
        // If HasAccess refuses, the close is cancelled and the form stays open.
        if (!accessChecker.HasAccess(string.Empty, PermissionChecker.AccessLevel.he, true)) {
            e.Cancel = true;
            return;
        }
        // A result of 1 from the line-count check keeps the form open.
        if (ValidateLineCounts(true) == 1) {
            // ValidateLineCounts(true) returning 1 cancels the close before the user is asked to
            // save.
            e.Cancel = true;
            return;
        }
        // The save prompt appears only in Edit or New mode. In any other mode the handler goes
        // straight to the history save below.
        if (dateMode == ValueConverter.EditMode.Edit || dateMode == ValueConverter.EditMode.New) {
            System.Windows.Forms.DialogResult answer = System.Windows.Forms.MessageBox.Show(string.Format("Save Bill {0}?", codeEdit.EditValue), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
            if (answer == System.Windows.Forms.DialogResult.Yes) {
                string message = string.Empty;
                // Saving also cancels the close, so after a Yes the form stays open with the
                // record saved.
                SaveRecord(true, false, out message);
                e.Cancel = true;
                return;
            }
            else if (answer == System.Windows.Forms.DialogResult.Cancel) {
                e.Cancel = true;
                return;
            }
            else if (answer == System.Windows.Forms.DialogResult.No) {
                // No discards the changes. New mode saves the record with false, and any other mode
                // hands the batch back to the price calculator.
                if (dateMode == ValueConverter.EditMode.New) {
                    SaveRecord(false);
                }
                else {
                    priceCalculator.ReleaseBatch(batchId);
                }
            }
        }
        // Reached after a No answer, or when the mode is neither Edit nor New. It records history,
        // blanks the status text and closes the audit log.
        binder.SaveHistory(codeValue, createLogTitle, false, string.Empty, string.Empty);
        ValueConverter.ShowStatus(UiHelper.EmptyText);
        AuditLog.Close();
    }
    /// <summary>
    /// The dialog counts as accepted only when Run() returns 1. The filtered "itemcode" lookup is
    /// set up before the selected code is assigned to customerLookup. categoryCombo then gets the
    /// first display name for that same code.
    /// </summary>
    private void SelectLookupItem(object sender, System.EventArgs e) {
        LookupDialog dialog = new LookupDialog();
        if (dialog.Run() == 1) {
            binder.SetupLookUpFiltered(customerLookup, "itemcode");
            customerLookup.EditValue = dialog.GetSelectedCode();
            categoryCombo.EditValue = binder.GetFirstDisplayName(dialog.GetSelectedCode());
        }
    }
    /// <summary>
    /// Adds the scanned or typed item to entryTable as a NEW line, or merges it into an existing
    /// NEW line for the same item code and size code. It then refreshes totals and discount lines.
    /// Each early return (invalid item, stock check, declined margin warning) leaves the table
    /// unchanged and skips the clean-up at the end.
    /// </summary>
    private void SaveEntry() {
        System.Data.DataRow newRow;
        System.Data.DataRow existingRow;
        string itemCode = string.Empty, itemName = string.Empty, barcode = string.Empty, sizeCode = string.Empty;
        decimal unitPrice = 0.000m;
        string fractionFlag = string.Empty, unitFlag = string.Empty, priceMode = string.Empty, itemRemarks = string.Empty;
        string measuringUnit = string.Empty, priceType = string.Empty, unitCode = string.Empty;
        decimal costPrice = 0.000m;
        string salesman = string.Empty;
        string inputCode = codeEdit3.Text;
        decimal quantity = 0.000m, totalQuantity;
        decimal amount = 0.000m, vatableSales = 0.000m, vatExemptSales = 0.000m, zeroRatedSales = 0.000m;
        string itemKind = string.Empty, taxCode = string.Empty;
        decimal piecesQuantity = 0.000m, unitCost = 0.000m, discountRate = 0.000m, discountLimit = 0.000m;
        string discountCode = string.Empty, discountRemarks = string.Empty, discountMode = string.Empty;
        bool isVatAdjustment = false;
        string existingCode = string.Empty, existingRemarks = string.Empty;
        bool existingIsVat = false;
        decimal existingRate = 0.000m;
        bool revisionChanged = false;
        System.Data.DataTable discountTable = new System.Data.DataTable();
        int lineNumber = 0;
        string lineId = string.Empty, description = string.Empty;
        int lookupResult, existingIndex;
        FieldValidator2 validator;
        AllocationSet allocation;
        string customer;
        decimal rate, netPrice, costPerUnit;
        // The quantity is made non-negative first, so an entry of -3 becomes 3 before any pricing.
        quantityEdit.EditValue = System.Math.Abs(System.Convert.ToDecimal(quantityEdit.EditValue));
        // When the input parses as a barcode, its label is used for the lookup and the last
        // argument is true. Otherwise the raw input is looked up with false.
        barcodeParser.Parse(inputCode);
        lookupResult = -1;
        itemResolver.SetSearchKey(categoryCombo2.EditValue.ToString());
        // The upper-cased, trimmed text is passed to ApplyRateRules further down as its
        // description.
        description = bankNameEdit.EditValue.ToString().Trim().ToUpper();
        if (barcodeParser.IsValid()) {
            string scannedCode = barcodeParser.GetLabel();
            lookupResult = itemResolver.LoadItemExtendedByCodeOutput(scannedCode, string.Empty, pictureEdit, statusLabel, ref itemCode, ref itemName, ref barcode, ref sizeCode, ref unitPrice, ref fractionFlag, ref unitFlag, ref priceMode, ref itemRemarks, ref measuringUnit, ref priceType, ref unitCode, ref costPrice, ref salesman, true);
        }
        else {
            lookupResult = itemResolver.LoadItemExtendedByCodeOutput(inputCode, string.Empty, pictureEdit, statusLabel, ref itemCode, ref itemName, ref barcode, ref sizeCode, ref unitPrice, ref fractionFlag, ref unitFlag, ref priceMode, ref itemRemarks, ref measuringUnit, ref priceType, ref unitCode, ref costPrice, ref salesman, false);
        }
        // Only lookup results 0 and 1 count as a found item. Any other value shows "Invalid Item"
        // and stops.
        if (lookupResult != 0 && lookupResult != 1) {
            System.Windows.Forms.MessageBox.Show("Invalid Item", AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }
        // A match requires the same item code and size code on a row whose billstatus is "NEW". -1
        // means no match. The merge branch reads Rows[existingIndex - 1], so a result of 1 refers
        // to the first row.
        existingIndex = ValueConverter.FindRowIndex(entryTable, "itemcode", "sizecode", "billstatus", itemCode, sizeCode, "NEW");
        if (existingIndex == -1) {
            // Sets cost price and salesman for the new line. For "Price" with modeKey "custom",
            // the values from the item lookup are kept. "sales" takes baseRate and basisCode
            // loaded by OnItemChanged. "serial" looks the rate up from codeEdit2. Any other key
            // falls back to the application defaults. Every other type zeroes both costs.
            if (typeCombo.Text.Equals("Price")) {
                if (!modeKey.Equals("custom")) {
                    if (modeKey.Equals("sales")) {
                        costPrice = baseRate;
                        salesman = basisCode;
                    }
                    else if (modeKey.Equals("serial")) {
                        costPrice = priceCalculator.LookupRateFromText(codeEdit2.Text, out salesman);
                    }
                    else {
                        costPrice = AppSettings.DefaultLineRate;
                        salesman = AppSettings.DefaultLineRateType;
                    }
                }
                unitCost = 0.000m;
            }
            else if (typeCombo.Text.Equals("Wholesale")) {
                costPrice = 0.000m;
                unitCost = 0.000m;
            }
            else {
                costPrice = 0.000m;
                unitCost = 0.000m;
            }
            // A barcode supplies its own amount, and the size conversion is applied to price and
            // quantity at once. A typed entry takes the quantity field instead.
            if (barcodeParser.IsValid()) {
                quantity = barcodeParser.GetAmount();
                barcodeParser.ApplyConversion(sizeCode, ref unitPrice, ref quantity);
            }
            else {
                quantity = System.Convert.ToDecimal(quantityEdit.EditValue);
            }
            // Items flagged "N" cannot take fractions, so 2.7 is floored to 2.
            if (fractionFlag.Equals("N")) {
                quantity = System.Math.Floor(quantity);
            }
            customer = customerLookup.EditValue.ToString();
            rate = System.Convert.ToDecimal(rateEdit.EditValue);
            // In bulk edit the price mode is forced to WSINCVAT and the price comes from the level
            // named in settings. If that setting matches none of the four names, unitPrice keeps
            // the value from the item lookup.
            if (isBulkEdit) {
                priceMode = "WSINCVAT";
                if (AppSettings.BulkEditPriceLevel.Equals("item")) {
                    unitPrice = priceCalculator.GetItemPriceForLevel(itemCode, customer, sizeCode, quantity, categoryCombo.Text, rate, "item");
                }
                else if (AppSettings.BulkEditPriceLevel.Equals("subdepartments")) {
                    unitPrice = priceCalculator.GetItemPriceForLevel(itemCode, customer, sizeCode, quantity, categoryCombo.Text, rate, "subdepartments");
                }
                else if (AppSettings.BulkEditPriceLevel.Equals("department")) {
                    unitPrice = priceCalculator.GetItemPriceForLevel(itemCode, customer, sizeCode, quantity, categoryCombo.Text, rate, "department");
                }
                else if (AppSettings.BulkEditPriceLevel.Equals("categories")) {
                    unitPrice = priceCalculator.GetItemPriceForLevel(itemCode, customer, sizeCode, quantity, categoryCombo.Text, rate, "categories");
                }
            }
            else if (priceMode.Equals("PVATINC")) {
                validator = new FieldValidator2(itemCode);
                if ((int)validator.ShowValidation() == 0) {
                    taxCode = validator.GetCode();
                    if (taxCode.Equals(string.Empty)) {
                        unitPrice = priceCalculator.GetItemPrice(itemCode, customer, sizeCode, quantity, categoryCombo.Text, rate);
                    }
                    else {
                        unitPrice = priceCalculator.GetItemPriceForLevel(itemCode, customer, sizeCode, quantity, categoryCombo.Text, rate, taxCode);
                    }
                }
                else {
                    unitPrice = priceCalculator.GetItemPrice(itemCode, customer, sizeCode, quantity, categoryCombo.Text, rate);
                }
            }
            else {
                unitPrice = priceCalculator.GetItemPrice(itemCode, customer, sizeCode, quantity, categoryCombo.Text, rate);
            }
            // Math.Round on a decimal rounds halves to even. With 2 decimals, 12.345 becomes 12.34
            // and 12.355 becomes 12.36.
            unitPrice = System.Math.Round(unitPrice, AppSettings.MoneyRoundingDecimals);
            // The size conversion is applied again, this time to the freshly looked-up price and
            // the quantity. This happens for barcode and typed entries alike.
            barcodeParser.ApplyConversion(sizeCode, ref unitPrice, ref quantity);
            binder.GetFeeDetails(customer, itemCode, out itemKind, out amount, out vatableSales, out vatExemptSales, out zeroRatedSales);
            // For "medicineitems", the fee amount is shown in amountEdit and zeroed before the
            // rate rules run.
            if (itemKind.Equals("medicineitems")) {
                amountEdit.EditValue = amount;
                amount = 0.000m;
            }
            binder.ApplyRateRules(itemCode, accountCode, sizeCode, GetEntryDate(), unitPrice, ref amount, ref vatableSales, ref vatExemptSales, ref zeroRatedSales, description);
            binder.BuildRateTable(itemCode, sizeCode, GetEntryDate(), quantity, ref discountRate, ref discountCode, ref discountRemarks, ref isVatAdjustment, ref discountLimit, ref discountMode, ref discountTable);
            // In "PSNG" mode with at least one rule row, the user picks a rule. Only ChooseRule()
            // == 1 replaces the five discount values from BuildRateTable.
            if (discountMode == "PSNG" && discountTable != null && discountTable.Rows.Count > 0) {
                allocation = new AllocationSet(discountTable);
                if (allocation.ChooseRule() == 1) {
                    discountCode = allocation.ChosenCode();
                    discountRate = allocation.ChosenRate();
                    discountRemarks = allocation.ChosenRemarks();
                    isVatAdjustment = allocation.ChosenVatFlag();
                    discountLimit = allocation.ChosenLimit();
                }
            }
            // The new line number is one past the highest existing line number.
            lineNumber = ValueConverter.GetMaxLineNumber(entryTable);
            lineNumber++;
            entryCounter++;
            // The line id joins "2", the codeEdit2 text, "0", the current tick count, "0" and the
            // running entry counter. With "A1" and counter 3 this gives "2A10" + ticks + "03". It
            // is stored in the "billno" column.
            lineId = "2" + codeEdit2.Text + "0" + System.DateTime.Now.Ticks.ToString() + "0" + entryCounter.ToString();
            // If the quantity is not available, nothing is added.
            if (!priceCalculator.IsQuantityAvailable(itemCode, quantity, sizeCode, categoryCombo2.Text, measuringUnit, dateMode, decimal.One)) {
                return;
            }
            // hasChanges stays true only when the margin check below returns early. It is reset to
            // false after the check passes.
            hasChanges = true;
            // In "item" margin mode, a non-empty threshold message needs OK plus an access check.
            // If the price before tax is at or below the minimum, a second prompt and a second
            // access check follow. For example, 90 against a minimum of 100 asks twice. Cancel,
            // Ignore or a refused check clears the input and adds nothing.
            if (AppSettings.MarginCheckMode.Equals("item")) {
                decimal priceBeforeTax = UiHelper.CalculatePriceBeforeTax(quantity, unitPrice, amount, vatableSales, vatExemptSales, zeroRatedSales);
                decimal minimumPrice = priceCalculator.GetUnitPriceInCurrency(itemCode, sizeCode, categoryCombo.Text, System.Convert.ToDecimal(rateEdit.EditValue));
                string warning = binder.GetThresholdMessage(priceBeforeTax, minimumPrice, true);
                if (warning != null && warning != string.Empty) {
                    bool approved = false;
                    System.Windows.Forms.DialogResult answer = System.Windows.Forms.MessageBox.Show(warning + "\nProceed", AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question);
                    if (answer == System.Windows.Forms.DialogResult.OK) {
                        approved = accessChecker.HasAccess(string.Empty, PermissionChecker.AccessLevel.he, true);
                        if (approved && priceBeforeTax <= minimumPrice) {
                            answer = System.Windows.Forms.MessageBox.Show(UiHelper.LocalizedText62 + "\nProceed", AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            if (answer == System.Windows.Forms.DialogResult.OK) {
                                approved = accessChecker.HasAccess(string.Empty, PermissionChecker.AccessLevel.he, true);
                            }
                        }
                    }
                    if (answer == System.Windows.Forms.DialogResult.Cancel || answer == System.Windows.Forms.DialogResult.Ignore || !approved) {
                        codeEdit3.Text = string.Empty;
                        codeEdit3.Focus();
                        return;
                    }
                }
            }
            hasChanges = false;
            int insertIndex = 0;
            bool hasPending = false;
            // insertIndex counts the rows before the first NEW or HELD row. With statuses POSTED,
            // POSTED, NEW it stops at 2, and the new row is inserted there.
            foreach (System.Data.DataRow row in entryTable.Rows) {
                string status = ValueConverter.ToText(row["billstatus"]);
                if (status.Equals("NEW") || status.Equals("HELD")) {
                    hasPending = true;
                    break;
                }
                insertIndex++;
            }
            // The net price is stored in "discountamount". unitCost is derived from it, the cost
            // price and the salesman. costpmt holds one unit of this size expressed in base units.
            netPrice = UiHelper.CalculateNetPrice(quantity, unitPrice, amount, vatableSales, vatExemptSales, zeroRatedSales);
            unitCost = priceCalculator.CalculateRateAmount(netPrice, costPrice, salesman);
            costPerUnit = priceCalculator.GetQuantityInBaseUnits(itemCode, sizeCode, decimal.One);
            newRow = entryTable.NewRow();
            newRow["billno"] = lineId;
            newRow["invoiceno"] = lineNumber;
            newRow["itemcode"] = itemCode;
            newRow["barcode"] = barcode;
            newRow["sizecode"] = sizeCode;
            newRow["quantity"] = quantity;
            newRow["piecesquantity"] = piecesQuantity;
            newRow["unitprice"] = unitPrice;
            newRow["measuringunit"] = unitCode;
            newRow["pricetype"] = priceType;
            newRow["amount"] = amount;
            newRow["vatablesales"] = vatableSales;
            newRow["vatexemptsales"] = vatExemptSales;
            newRow["zeroratedsales"] = zeroRatedSales;
            newRow["discountamount"] = netPrice;
            newRow["costprice"] = costPrice;
            // Several columns hold values whose names differ. The fraction flag goes in
            // "countryoforigin", the unit flag in "itemremarks", the price mode in "qtyused", the
            // item remarks in "itemdescription" and the measuring unit in "taxcode".
            newRow["countryoforigin"] = fractionFlag;
            newRow["itemremarks"] = unitFlag;
            newRow["csdupdated"] = taxCode;
            newRow["qtyused"] = priceMode;
            newRow["itemdescription"] = itemRemarks;
            newRow["taxcode"] = measuringUnit;
            newRow["billstatus"] = "NEW";
            newRow["orlineitemdiscountrate"] = discountRate;
            newRow["orlineitemdiscounttypecode"] = discountCode;
            newRow["orlineitemdiscounttypecoderemarks"] = discountRemarks;
            newRow["vatrt"] = isVatAdjustment;
            newRow["unitcost"] = unitCost;
            newRow["costpmt"] = costPerUnit;
            newRow["salesmanassigned"] = salesman;
            newRow["itemtype"] = "REG";
            if (AppSettings.ShowEntryColumnPair) {
                newRow["expirydate"] = System.DateTime.Now;
            }
            // Inserting before existing NEW or HELD rows requires renumbering. Appending at the
            // end keeps the current numbering.
            if (hasPending) {
                entryTable.Rows.InsertAt(newRow, insertIndex);
                ValueConverter.RenumberRows(entryTable);
            }
            else {
                entryTable.Rows.Add(newRow);
            }
            // The price is logged with the configured number of decimals. "N2" turns 1234.5 into
            // 1,234.50.
            AuditLog.Write(barcode, unitPrice.ToString("N" + AppSettings.MoneyRoundingDecimals.ToString()));
            gridView.ClearSelection();
            try {
                // Row selection failures are ignored. The line is already in the table at this
                // point.
                gridView.SelectRow(lineNumber - 1);
                gridView.FocusedRowHandle = lineNumber - 1;
            }
            catch (System.Exception) {
            }
        }
        else {
            // Merge path: the new quantity is added to the matching NEW row. The cost price comes
            // from that row rather than from the item lookup.
            existingRow = entryTable.Rows[existingIndex - 1];
            if (barcodeParser.IsValid()) {
                quantity = barcodeParser.GetAmount();
                barcodeParser.ApplyConversion(sizeCode, ref unitPrice, ref quantity);
            }
            else {
                quantity = System.Convert.ToDecimal(quantityEdit.EditValue);
            }
            costPrice = ValueConverter.ToDecimal(existingRow["costprice"]);
            if (fractionFlag.Equals("N")) {
                quantity = System.Math.Floor(quantity);
            }
            string existingType = ValueConverter.ToText(existingRow["itemtype"]);
            // Only an item type of exactly "MID" is changed to "MED".
            if (!existingType.Equals("MED") && existingType.Equals("MID")) {
                existingRow["itemtype"] = "MED";
            }
            // The row's current discount is kept for comparison with the rule chosen below. Its
            // rate is passed on to AddOrUpdateLine.
            existingRate = ValueConverter.ToDecimal(existingRow["orlineitemdiscountrate"]);
            existingCode = ValueConverter.ToText(existingRow["orlineitemdiscounttypecode"]);
            existingRemarks = ValueConverter.ToText(existingRow["orlineitemdiscounttypecoderemarks"]);
            existingIsVat = ValueConverter.ToBool(existingRow["vatrt"]);
            // Availability is checked for the combined quantity. For example, 4 already on the
            // line plus 2 new is checked as 6.
            if (!priceCalculator.IsQuantityAvailable(itemCode, quantity + ValueConverter.ToDecimal(existingRow["quantity"]), sizeCode, categoryCombo2.Text, measuringUnit, dateMode, decimal.One)) {
                return;
            }
            totalQuantity = quantity + ValueConverter.ToDecimal(existingRow["quantity"]);
            // Discount rules are rebuilt for the combined quantity, so quantity breaks apply to
            // the whole line.
            binder.BuildRateTable(itemCode, sizeCode, GetEntryDate(), totalQuantity, ref discountRate, ref discountCode, ref discountRemarks, ref isVatAdjustment, ref discountLimit, ref discountMode, ref discountTable);
            if (discountMode == "PSNG" && discountTable != null && discountTable.Rows.Count > 0) {
                allocation = new AllocationSet(discountTable);
                if (allocation.ChooseRule() == 1) {
                    // If the chosen rule's code differs from a non-empty existing code, the user
                    // is asked. The prompt labels the existing code VAT or PWD by its vatrt flag.
                    // OK takes the new rule and marks the revision as changed.
                    if (existingCode != allocation.ChosenCode() && existingCode != string.Empty) {
                        string prompt = string.Empty;
                        if (existingIsVat) {
                            prompt = "Current VAT Rate " + existingCode + ", proceed?";
                        }
                        else {
                            prompt = "Current PWD Rate " + existingCode + ", proceed?";
                        }
                        if (System.Windows.Forms.MessageBox.Show(prompt, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK) {
                            discountCode = allocation.ChosenCode();
                            discountRate = allocation.ChosenRate();
                            discountRemarks = allocation.ChosenRemarks();
                            isVatAdjustment = allocation.ChosenVatFlag();
                            discountLimit = allocation.ChosenLimit();
                            revisionChanged = true;
                        }
                        else {
                            // Declining keeps the existing discount: the rule row with the same
                            // code, remarks and VAT flag supplies the rate. If no row matches, the
                            // values from BuildRateTable stand. The discount limit is not taken
                            // from the row on this path.
                            foreach (System.Data.DataRow rateRow in discountTable.Rows) {
                                string rowCode = ValueConverter.ToText(rateRow["VATRevisionCode"]);
                                string rowRemarks = ValueConverter.ToText(rateRow["VATRevisionCodeRemarks"]);
                                bool rowIsVat = ValueConverter.ToBool(rateRow["vatrt"]);
                                if (existingCode == rowCode && existingRemarks == rowRemarks && existingIsVat == rowIsVat) {
                                    discountCode = rowCode;
                                    discountRemarks = rowRemarks;
                                    discountRate = ValueConverter.ToDecimal(rateRow["VATDiscountRate"]);
                                    isVatAdjustment = rowIsVat;
                                    break;
                                }
                            }
                        }
                    }
                    else {
                        discountCode = allocation.ChosenCode();
                        discountRate = allocation.ChosenRate();
                        discountRemarks = allocation.ChosenRemarks();
                        isVatAdjustment = allocation.ChosenVatFlag();
                        discountLimit = allocation.ChosenLimit();
                    }
                }
            }
            // Only modeKey "sales" replaces the cost price here. Other modes keep the value read
            // from the row. Non-Price types zero both costs.
            if (typeCombo.Text.Equals("Price")) {
                unitCost = 0.000m;
                if (modeKey.Equals("sales")) {
                    costPrice = baseRate;
                }
            }
            else if (typeCombo.Text.Equals("Wholesale")) {
                costPrice = 0.000m;
                unitCost = 0.000m;
            }
            else {
                costPrice = 0.000m;
                unitCost = 0.000m;
            }
            customer = customerLookup.EditValue.ToString();
            rate = System.Convert.ToDecimal(rateEdit.EditValue);
            // Pricing uses the combined quantity, so a line of 6 is priced at the rate for 6.
            if (isBulkEdit) {
                priceMode = "WSINCVAT";
                if (AppSettings.BulkEditPriceLevel.Equals("item")) {
                    unitPrice = priceCalculator.GetItemPriceForLevel(itemCode, customer, sizeCode, totalQuantity, categoryCombo.Text, rate, "item");
                }
                else if (AppSettings.BulkEditPriceLevel.Equals("subdepartments")) {
                    unitPrice = priceCalculator.GetItemPriceForLevel(itemCode, customer, sizeCode, totalQuantity, categoryCombo.Text, rate, "subdepartments");
                }
                else if (AppSettings.BulkEditPriceLevel.Equals("department")) {
                    unitPrice = priceCalculator.GetItemPriceForLevel(itemCode, customer, sizeCode, totalQuantity, categoryCombo.Text, rate, "department");
                }
                else if (AppSettings.BulkEditPriceLevel.Equals("categories")) {
                    unitPrice = priceCalculator.GetItemPriceForLevel(itemCode, customer, sizeCode, totalQuantity, categoryCombo.Text, rate, "categories");
                }
            }
            else if (priceMode.Equals("PVATINC")) {
                validator = new FieldValidator2(itemCode);
                if ((int)validator.ShowValidation() == 0) {
                    taxCode = validator.GetCode();
                    if (taxCode.Equals(string.Empty)) {
                        unitPrice = priceCalculator.GetItemPrice(itemCode, customer, sizeCode, totalQuantity, categoryCombo.Text, rate);
                    }
                    else {
                        unitPrice = priceCalculator.GetItemPriceForLevel(itemCode, customer, sizeCode, totalQuantity, categoryCombo.Text, rate, taxCode);
                    }
                }
                else {
                    unitPrice = priceCalculator.GetItemPrice(itemCode, customer, sizeCode, totalQuantity, categoryCombo.Text, rate);
                }
            }
            else {
                unitPrice = priceCalculator.GetItemPrice(itemCode, customer, sizeCode, totalQuantity, categoryCombo.Text, rate);
            }
            unitPrice = System.Math.Round(unitPrice, AppSettings.MoneyRoundingDecimals);
            // The conversion is applied to the price and to the added quantity only, before the
            // quantity is summed into the row.
            barcodeParser.ApplyConversion(sizeCode, ref unitPrice, ref quantity);
            AuditLog.Write(barcode, unitPrice.ToString("N" + AppSettings.MoneyRoundingDecimals.ToString()));
            existingRow["quantity"] = quantity + ValueConverter.ToDecimal(existingRow["quantity"]);
            existingRow["sizecode"] = sizeCode;
            existingRow["unitprice"] = unitPrice;
            existingRow["csdupdated"] = taxCode;
            existingRow["qtyused"] = priceMode;
            existingRow["itemdescription"] = itemRemarks;
            existingRow["orlineitemdiscountrate"] = discountRate;
            existingRow["orlineitemdiscounttypecode"] = discountCode;
            existingRow["orlineitemdiscounttypecoderemarks"] = discountRemarks;
            existingRow["vatrt"] = isVatAdjustment;
            // Fee and tax amounts and the salesman come from the existing row, not from a fresh
            // fee lookup. The net price below uses the new total quantity.
            amount = ValueConverter.ToDecimal(existingRow["amount"]);
            vatableSales = ValueConverter.ToDecimal(existingRow["vatablesales"]);
            vatExemptSales = ValueConverter.ToDecimal(existingRow["vatexemptsales"]);
            zeroRatedSales = ValueConverter.ToDecimal(existingRow["zeroratedsales"]);
            salesman = ValueConverter.ToText(existingRow["salesmanassigned"]);
            netPrice = UiHelper.CalculateNetPrice(ValueConverter.ToDecimal(existingRow["quantity"]), unitPrice, amount, vatableSales, vatExemptSales, zeroRatedSales);
            unitCost = priceCalculator.CalculateRateAmount(netPrice, costPrice, salesman);
            existingRow["discountamount"] = netPrice;
            existingRow["unitcost"] = unitCost;
            costPerUnit = priceCalculator.GetQuantityInBaseUnits(itemCode, sizeCode, decimal.One);
            existingRow["costpmt"] = costPerUnit;
        }
        // The overlay is refreshed with the updated table unless isLoading is set.
        if (!isLoading) {
            OverlayManager.CloseOverlay();
            OverlayManager.SetOverlayTable(entryTable);
        }
        Recalculate();
        ShowCurrentRate();
        // A non-empty discount code adds or updates its discount line. VAT adjustments use the
        // variant that also takes the discount limit.
        if (!discountCode.Equals(string.Empty)) {
            if (!isVatAdjustment) {
                AddOrUpdateLine(itemCode, discountRate, discountCode, discountRemarks, existingRate);
            }
            else {
                AddOrUpdateLineWithTotal(itemCode, discountRate, discountCode, discountRemarks, existingRate, discountLimit);
            }
        }
        // revisionChanged is only set on the merge path. When it is set, the old discount line is
        // removed if it was not a VAT rate, or its amount is synced if it was.
        if (revisionChanged) {
            if (!existingIsVat) {
                RemoveLine(existingCode, existingRemarks);
            }
            else {
                SyncRowAmount(existingCode, existingRemarks);
            }
            revisionChanged = false;
        }
        // The quantity field is reset only when the reset mode is "end".
        if (AppSettings.QuantityResetMode.Equals("end")) {
            quantityEdit.EditValue = AppSettings.QuantityResetValue;
        }
        codeEdit3.EditValue = string.Empty;
        // The last price and amounts are kept in form fields. The vatable and exempt values go
        // into discount and lastAwkr.
        lastAmount = unitPrice;
        lastOutput = amount;
        discount = vatableSales;
        lastAwkr = vatExemptSales;
        lastAwks = zeroRatedSales;
    }
    private void OnOpenClick(object sender, System.EventArgs e) {
        OpenDocument();
    }
    /// <summary>
    /// In "sales" or "order" output mode with an existing record and AskBeforeReprint on, answering
    /// Yes to "Edit?" stops without output. Answering No requires CheckPermission, whose reason is
    /// written to the audit log. The document key comes from codeValue, while the count check and
    /// the audit use codeEdit.Text.
    /// </summary>
    private void OpenDocument() {
        string documentKey = codeValue.Trim();
        string reason = string.Empty;
        if (AppSettings.PrintOutputMode == "sales" || AppSettings.PrintOutputMode == "order") {
            if (binder.GetRecordCount(codeEdit.Text) > 0 && AppSettings.AskBeforeReprint) {
                if (System.Windows.Forms.MessageBox.Show("Invoice " + codeEdit.Text + " allready Exists" + "\n" + "Edit?", AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.Yes) {
                    return;
                }
                if (!accessChecker.CheckPermission(string.Empty, PermissionChecker.AccessLevel.he, true, out reason)) {
                    return;
                }
            }
        }
        if (AppSettings.PrintOutputMode == "sales") {
            // A ReportBuilder is dispatched and then started. The action is audited as
            // "TRANSACTION", and the record is updated through binder.
            ReportBuilder printJob = new ReportBuilder(documentKey);
            printJob.Dispatch();
            printJob.Start();
            NoOpHelper.WriteAudit(NoOpHelper.LogLevel.bd, codeEdit.Text, "TRANSACTION", NoOpHelper.AuditSource.ba, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, System.Windows.Forms.Application.ProductVersion, reason);
            binder.UpdateRecord(documentKey);
            return;
        }
        else if (AppSettings.PrintOutputMode == "order") {
            // Order mode exports the report, audits it as "CUSTOMERORDER" and updates the record.
            ReportExporter4 exporter = new ReportExporter4();
            exporter.ExportReport(documentKey);
            NoOpHelper.WriteAudit(NoOpHelper.LogLevel.bd, codeEdit.Text, "CUSTOMERORDER", NoOpHelper.AuditSource.ba, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, System.Windows.Forms.Application.ProductVersion, reason);
            binder.UpdateRecord(documentKey);
            return;
        }
        // Any other output mode opens the report dialog with "DELETE" and the file name "Current
        // Invoice".
        ReportDialog dialog = new ReportDialog(documentKey, "DELETE");
        dialog.SetFileName("Current Invoice");
        dialog.ShowDialog();
    }
    /// <summary>
    /// This tick and several field events below only reset the draft mode.
    /// </summary>
    private void OnRefreshTick(object sender, System.EventArgs e) {
        ResetDraftMode();
    }
    private void LoadRateFromCode(object sender, System.EventArgs e) {
        // Nothing happens unless foreign currency is enabled.
        if (!AppSettings.ForeignCurrencyEnabled) {
            return;
        }
        decimal rate = 0.000m;
        string unused = string.Empty;
        // GetInvoiceInfo uses the category text to fill the rate and the ratePeriod and periodCode
        // fields. The two remaining outputs both go into the same local, which is ignored. The
        // rate is then shown and all rows are recalculated.
        binder.GetInvoiceInfo(categoryCombo.Text, ref rate, ref ratePeriod, ref unused, ref periodCode, ref unused);
        rateEdit.EditValue = rate;
        RecalculateRows();
    }
    private void OnFieldEnter(object sender, System.EventArgs e) {
        ResetDraftMode();
    }
    private void OnFieldLeave(object sender, System.EventArgs e) {
        ResetDraftMode();
    }
    /// <summary>
    /// Loads the selected customer's details, including modeKey, baseRate, accountCode and
    /// basisCode, which SaveEntry later uses for pricing and rate rules.
    /// </summary>
    private void OnItemChanged(object sender, System.EventArgs e) {
        string typeValue, categoryValue, ownerValue;
        int creditDays;
        string address = string.Empty, name = string.Empty;
        categoryValue = string.Empty;
        typeValue = string.Empty;
        ownerValue = string.Empty;
        creditDays = 0;
        decimal limit = 0.000m;
        binder.ReadRecordDetails(customerLookup.EditValue.ToString(), out name, out address, out categoryValue, out typeValue, out ownerValue, out creditDays, out limit, out modeKey, out baseRate, out pricingSource, out accountCode, out subjectCode, out basisCode);
        categoryCombo.EditValue = categoryValue;
        typeCombo.EditValue = typeValue;
        // Field visibility is updated only when the type combo actually took the loaded type
        // value.
        if (typeCombo.EditValue != null && typeCombo.EditValue.ToString().Equals(typeValue)) {
            UpdateFieldVisibility(null, null);
        }
        if (AppSettings.FillLinkedLookup.Equals(true)) {
            ownerLookup.EditValue = ownerValue;
        }
        // Zero credit days falls back to the default day count. With 30 credit days, the due date
        // is 30 days after the date field.
        if (creditDays.Equals(0)) {
            dueDate = dateEdit.DateTime.AddDays(AppSettings.DefaultDayCount);
        }
        else {
            dueDate = dateEdit.DateTime.AddDays(creditDays);
        }
        // When the setting is "Y", existing lines are repriced only if the customer differs from
        // the last one priced. That customer is then remembered.
        if (AppSettings.RepriceLinesOnCustomerChange.Equals("Y") && !customerLookup.EditValue.ToString().Trim().Equals(lastCustomer.Trim())) {
            RecalculatePrices();
            lastCustomer = customerLookup.EditValue.ToString().Trim();
        }
        LoadCodeValue(customerLookup.EditValue.ToString().Trim());
        ResetDraftMode();
    }
    private void ValidateQuantity(object sender, System.EventArgs e) {
        // A rate of zero or below, such as 0 or -2, is replaced with 1.00 before all rows are
        // recalculated.
        if (System.Convert.ToDecimal(rateEdit.EditValue) <= 0.00m) {
            rateEdit.EditValue = 1.00m;
        }
        RecalculateRows();
        ResetDraftMode();
    }
    private void OnAmountChanged2(object sender, System.EventArgs e) {
        ResetDraftMode();
    }
    private void OnRateChanged(object sender, System.EventArgs e) {
        ResetDraftMode();
    }
    private void OnNoteChanged(object sender, System.EventArgs e) {
        ResetDraftMode();
    }
    private void OnClearClick(object sender, System.EventArgs e) {
        // LoadRateTable is called with null, and then the draft mode is reset.
        LoadRateTable(null);
        ResetDraftMode();
    }
}
