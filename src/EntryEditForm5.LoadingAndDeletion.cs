/*
 * Loads a stored document by its code into the form's header controls and fields, then rebuilds
 * the line grid and three child tables from further queries. It can also reprice the grid lines,
 * recompute each line's rate and cost, and delete a document by queuing reversing and delete
 * commands in one RecordWriter3 batch. LoadRecord must call BindLineGrid before FillDispatchRows
 * and FillReceiptRows, because both read the lines back from itemGrid.DataSource. The isLoaded
 * flag marks a load in progress, and RecalculateLines does nothing while it is false. Deletion
 * runs from OnDeleteDocumentClick through DeleteDocument into ApplyLineUpdates, which reports a
 * failed query back through lineUpdatesQueryFailed. Each dataAccessor.Query result above zero is
 * treated as an error, and the caller returns early.
 */
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class EntryEditForm5 : DevExpress.XtraEditors.XtraForm
{
    // Set by ApplyLineUpdates when the stored-lines query reports an error.
    private bool lineUpdatesQueryFailed;
    /// <summary>
    /// Reads the document header for code and copies its columns into controls and fields, then
    /// loads the lines and child tables and switches the form to Review mode. If the header query
    /// fails, the method returns before anything changes, so isLoaded keeps whatever value it had.
    /// </summary>
    private void LoadRecord(string code)
    {
        dataAccessor.SetSql(StringTable.ains(1115454939));
        dataAccessor.AddParameter(StringTable.ains(1114698231), code);
        DataTable dt = null;
        // A positive return value from Query is an error. Any other value lets dt be used, though
        // dt may still be null or empty.
        if (dataAccessor.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return;
        }

        // While isLoaded is false, RecalculateLines returns at once, so calling it during the load
        // leaves the lines untouched.
        isLoaded = false;
        // Defaults are applied before the row is read. When no row is found, the form keeps these
        // defaults, and isLoaded is still set true at the end.
        InitializeDefaults();
        // Skipped while a refresh has set isLocked; the call receives the code, the
        // document code and the child permission settings.
        if (!isLocked)
        {
            dataService.SaveHistory(code, documentCode, true, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
        }

        // With a null or empty result, the history call above has already run, but no field, grid
        // or mode changes beyond the defaults.
        if (dt != null && dt.Rows.Count > 0)
        {
            DataRow row = dt.Rows[0];
            referenceEdit.EditValue = ValueConverter.ToText(row[StringTable.ains(1114679816)]);
            descriptionEdit.EditValue = ValueConverter.ToText(row[StringTable.ains(1114698511)]);
            addressText = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
            methodCode = ValueConverter.ToText(row[StringTable.ains(1115362039)]);
            // The same column fills both methodCode and methodEdit. FillReturnRows later filters
            // its query on methodEdit's text, so this assignment decides which rows it loads.
            methodEdit.EditValue = ValueConverter.ToText(row[StringTable.ains(1115362039)]);
            dateEdit.EditValue = ValueConverter.FromDbNull(row[StringTable.ains(1114686090)]);
            customerLookUp.EditValue = ValueConverter.ToText(row[StringTable.ains(1114698741)]);
            // tierCode, contactEdit and tierCodeOne all read the same column here.
            tierCode = ValueConverter.ToText(row[StringTable.ains(1115386425)]);
            contactEdit.EditValue = ValueConverter.ToText(row[StringTable.ains(1115386425)]);
            tierCodeOne = ValueConverter.ToText(row[StringTable.ains(1115386425)]);
            tierCodeTwo = ValueConverter.ToText(row[StringTable.ains(1115386409)]);
            tierCodeThree = ValueConverter.ToText(row[StringTable.ains(1115386586)]);
            tierCodeFour = ValueConverter.ToText(row[StringTable.ains(1115386571)]);
            categoryCombo.EditValue = ValueConverter.ToText(row[StringTable.ains(1114681173)]);
            discountEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1114698528)]);
            contactEdit.EditValue = ValueConverter.ToText(row[StringTable.ains(1114686122)]);
            amountEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1114645807)]);
            discountEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115076976)]);
            baseAmountEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115076893)]);
            feeEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115417659)]);
            pricingTypeCombo.EditValue = ValueConverter.ToText(row[StringTable.ains(1114887335)]);
            discountAmountEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115451517)]);
            offsetEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115451499)]);
            quantityEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115372470)]);
            quantityEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115372470)]);
            deductionEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115372422)]);
            payoutTierOne = ValueConverter.ToDecimal(row[StringTable.ains(1115386729)]);
            payoutTierTwo = ValueConverter.ToDecimal(row[StringTable.ains(1115386727)]);
            payoutTierThree = ValueConverter.ToDecimal(row[StringTable.ains(1115386645)]);
            payoutTierFour = ValueConverter.ToDecimal(row[StringTable.ains(1115386627)]);
            regionName = ValueConverter.ToText(row[StringTable.ains(1115473676)]);
            branchCode = ValueConverter.ToText(row[StringTable.ains(1115454850)]);
            groupCode = ValueConverter.ToText(row[StringTable.ains(1115372455)]);
            typeCode = ValueConverter.ToText(row[StringTable.ains(1115386620)]);
            customerName = ValueConverter.ToText(row[StringTable.ains(1115461971)]);
            revisionCode = ValueConverter.ToText(row[StringTable.ains(1115473727)]);
            unitCode = ValueConverter.ToText(row[StringTable.ains(1114914816)]);
            stationCode = ValueConverter.ToText(row[StringTable.ains(1115461955)]);
            warehouseCode = ValueConverter.ToText(row[StringTable.ains(1115462003)]);
            locationCode = ValueConverter.ToText(row[StringTable.ains(1115461987)]);
            lotCode = ValueConverter.ToText(row[StringTable.ains(1115434197)]);
            routeCode = ValueConverter.ToText(row[StringTable.ains(1115386592)]);
            sectionCode = ValueConverter.ToText(row[StringTable.ains(1115434017)]);
            materialCost = ValueConverter.ToDecimal(row[StringTable.ains(1115418057)]);
            laborCost = ValueConverter.ToDecimal(row[StringTable.ains(1115473697)]);
            overheadCost = ValueConverter.ToDecimal(row[StringTable.ains(1114914940)]);
            marginCost = ValueConverter.ToDecimal(row[StringTable.ains(1115386516)]);
            shippingCost = ValueConverter.ToDecimal(row[StringTable.ains(1115386499)]);
            surchargeCost = ValueConverter.ToDecimal(row[StringTable.ains(1115434208)]);
            balanceDue = ValueConverter.ToDecimal(row[StringTable.ains(1114914940)]);
            // totalAmount is not stored in the row; it is the sum of the six cost fields read just
            // above. For example, 10 + 5 + 2 + 0 + 3 + 1 gives 21.
            totalAmount = materialCost + laborCost + overheadCost + marginCost + shippingCost + surchargeCost;
            salesRegion = ValueConverter.ToText(row[StringTable.ains(1115386559)]);
            categoryCode = ValueConverter.ToText(row[StringTable.ains(1115386532)]);
            projectCode = ValueConverter.ToText(row[StringTable.ains(1115434128)]);
            priceListCode = ValueConverter.ToText(row[StringTable.ains(1115386710)]);
            taxCode = ValueConverter.ToText(row[StringTable.ains(1115389562)]);
            shipVia = ValueConverter.ToText(row[StringTable.ains(1115434118)]);
            // When the nullable-bool column holds a value, scenarioText becomes the lower-cased
            // bool text, so true gives "true" and false gives "false". When it holds no value,
            // scenarioText falls back to a separate text column.
            if (ValueConverter.ToNullableBool(row[StringTable.ains(1115417916)]).HasValue)
            {
                string scenario = ValueConverter.ToBool(row[StringTable.ains(1115417916)]).ToString();
                scenarioText = scenario.ToLower();
            }
            else
            {
                scenarioText = ValueConverter.ToText(row[StringTable.ains(1115417890)]);
            }
            firstTaxMode = ValueConverter.ToText(row[StringTable.ains(1115451438)]);
            lastLeadTimeValue = ValueConverter.ToText(row[StringTable.ains(1115451603)]);
            discountEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115451418)]);
            leadTimeValue = ValueConverter.ToDecimal(row[StringTable.ains(1115451418)]);
            feeEdit2.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115451402)]);
            feeValue2 = ValueConverter.ToDecimal(row[StringTable.ains(1115451402)]);
            // Keeps the customer key exactly as it stands in customerLookUp right after it was set
            // from the row.
            lastCustomerKey = customerLookUp.EditValue.ToString();
            internalNotes = ValueConverter.ToText(row[StringTable.ains(1115417975)]);
            remarks = ValueConverter.ToText(row[StringTable.ains(1115077543)]);
            minimumMargin = ValueConverter.ToDecimal(row[StringTable.ains(1115077556)]);
            // If converting or casting the stored value to DateTime throws, the exception is
            // swallowed and deliveryDate keeps the value it held before this load.
            try
            {
                deliveryDate = (DateTime)ValueConverter.FromDbNull(row[StringTable.ains(1115367395)]);
            }
            catch (Exception) { }
            // The grid must be bound first, because FillDispatchRows and FillReceiptRows iterate
            // itemGrid.DataSource as set by BindLineGrid. If BindLineGrid returns early on a query
            // error, they iterate whatever the grid held before.
            RecalculateFromSource();
            documentDate = dateEdit.DateTime;
            BindLineGrid(code);
            FillDispatchRows(code);
            FillReceiptRows(code);
            FillReturnRows(code);
            // The mode is set before ApplyModeState so that the controls are arranged for Review.
            editMode = ValueConverter.EditMode.Review;
            ApplyModeState();

            decimal total = ValueConverter.ToDecimal(row[StringTable.ains(1114914924)]);
            decimal paid = ValueConverter.ToDecimal(row[StringTable.ains(1114914846)]);
            // When the two stored amounts add up to more than zero, the customer, terms, category
            // and discount inputs and two buttons are locked. For example, 0 + 0 leaves them
            // editable, while 100 + 0 locks them. Negative sums also leave them editable.
            if (total + paid > decimal.Zero)
            {
                customerLookUp.Properties.ReadOnly = true;
                termsEdit.Properties.ReadOnly = true;
                addButton.Enabled = false;
                categoryCombo.Properties.ReadOnly = true;
                discountEdit.Properties.ReadOnly = true;
                categoryButton.Enabled = false;
            }
            // The selection handler is invoked directly with null sender and args so that
            // row-dependent state is refreshed after the grid was rebound.
            SelectedRowChanged(null, null);
            UpdateRateEditState();
        }
        // Set after every path that reaches here, including an empty result, so later
        // recalculations are allowed from this point on.
        isLoaded = true;
    }

    /// <summary>
    /// Replaces dataTable with a fresh table from BuildMainTable, copies every stored line for code
    /// into it, binds it to itemGrid and recomputes the summary totals. lineCounter is raised to
    /// the highest line number found. A query error returns before BuildMainTable runs, leaving the
    /// previous table bound.
    /// </summary>
    private void BindLineGrid(string code)
    {
        DataTable dt;
        int lineNo = 0;
        dataAccessor.SetSql(StringTable.ains(1115454901));
        dataAccessor.AddParameter(StringTable.ains(1114698231), code);
        dt = null;
        if (dataAccessor.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return;
        }

        BuildMainTable();
        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow src = dt.Rows[i];
                DataRow dr = dataTable.NewRow();
                // The line number is taken from the digits left in the line key. For example, if
                // DigitsOnly yields "12", lineNo is 12 and is compared with lineCounter at the end
                // of the loop.
                lineNo = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(src[StringTable.ains(1114679833)])));
                dr[StringTable.ains(1114679833)] = ValueConverter.ToText(src[StringTable.ains(1114679833)]);
                // The status column gets a different value only when silentMode and rewriteMode
                // are both set. Every other combination, including silentMode without rewriteMode,
                // gets the same value as the non-silent case.
                if (!silentMode)
                {
                    dr[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                }
                else if (rewriteMode)
                {
                    dr[StringTable.ains(1114638846)] = StringTable.ains(1115302977);
                }
                else
                {
                    dr[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                }
                dr[StringTable.ains(1114769599)] = ValueConverter.ToText(src[StringTable.ains(1114769599)]);
                dr[StringTable.ains(1114682231)] = ValueConverter.ToText(src[StringTable.ains(1114682231)]);
                dr[StringTable.ains(1114698683)] = ValueConverter.ToInt(src[StringTable.ains(1114698683)]);
                dr[StringTable.ains(1114663675)] = ValueConverter.ToText(src[StringTable.ains(1114663675)]);
                dr[StringTable.ains(1114645252)] = ValueConverter.ToText(src[StringTable.ains(1114645252)]);
                dr[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(src[StringTable.ains(1114698715)]);
                // This column is filled from the same source quantity column as the line above, so
                // both start out equal.
                dr[StringTable.ains(1115387144)] = ValueConverter.ToDecimal(src[StringTable.ains(1114698715)]);
                dr[StringTable.ains(1115372148)] = ValueConverter.ToDecimal(src[StringTable.ains(1115372148)]);
                dr[StringTable.ains(1114663655)] = ValueConverter.ToText(src[StringTable.ains(1114663655)]);
                dr[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(src[StringTable.ains(1114663786)]);
                dr[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(src[StringTable.ains(1114760780)]);
                dr[StringTable.ains(1114760946)] = ValueConverter.ToDecimal(src[StringTable.ains(1114760946)]);
                dr[StringTable.ains(1114760883)] = ValueConverter.ToDecimal(src[StringTable.ains(1114760883)]);
                dr[StringTable.ains(1114761076)] = ValueConverter.ToDecimal(src[StringTable.ains(1114761076)]);
                dr[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(src[StringTable.ains(1114637804)]);
                dr[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(src[StringTable.ains(1114637804)]);
                dr[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(src[StringTable.ains(1114760759)]);
                dr[StringTable.ains(1115372050)] = ValueConverter.ToText(src[StringTable.ains(1115372050)]);
                dr[StringTable.ains(1115415788)] = ValueConverter.ToText(src[StringTable.ains(1115415788)]);
                dr[StringTable.ains(1114663320)] = ValueConverter.ToText(src[StringTable.ains(1114663320)]);
                // The target column is filled from a source column with a different key, not from
                // a column of the same name.
                dr[StringTable.ains(1115452156)] = ValueConverter.ToText(src[StringTable.ains(1115454124)]);
                dr[StringTable.ains(1114769580)] = ValueConverter.ToText(src[StringTable.ains(1114769580)]);
                // The rate amount is computed rather than read. It passes the line amount, the
                // rate and the unit text to CalculateRateAmount, the same inputs
                // RecalculateAmounts uses when it rewrites this column.
                dr[StringTable.ains(1114833634)] = rateCalculator.CalculateRateAmount(ValueConverter.ToDecimal(src[StringTable.ains(1114637804)]), ValueConverter.ToDecimal(src[StringTable.ains(1114760759)]), ValueConverter.ToText(src[StringTable.ains(1114773093)]));
                dr[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(src[StringTable.ains(1115372093)]);
                dr[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(src[StringTable.ains(1114887458)]);
                dr[StringTable.ains(1114771203)] = ValueConverter.ToText(src[StringTable.ains(1114771203)]);
                dr[StringTable.ains(1114887174)] = ValueConverter.ToText(src[StringTable.ains(1114773093)]);
                // This second column starts with the same rate value that feeds the calculation
                // above.
                dr[StringTable.ains(1115372079)] = ValueConverter.ToDecimal(src[StringTable.ains(1114760759)]);
                string kind = ValueConverter.ToText(src[StringTable.ains(1114700248)]);
                dr[StringTable.ains(1114700248)] = kind;
                // A line of this kind gets one display value, and every other kind gets the other.
                // The same kind value selects the lines queried in FillDispatchRows and the rows
                // reversed first in ApplyLineUpdates.
                if (kind.Equals(StringTable.ains(1114640298)))
                {
                    dr[StringTable.ains(1115452139)] = StringTable.ains(1115454118);
                }
                else
                {
                    dr[StringTable.ains(1115452139)] = StringTable.ains(1115454275);
                }
                dr[StringTable.ains(1114769751)] = ValueConverter.ToText(src[StringTable.ains(1114769751)]);
                dr[StringTable.ains(1114769789)] = ValueConverter.ToText(src[StringTable.ains(1114887198)]);
                dataTable.Rows.Add(dr);
                // lineCounter only grows here. For example, lines numbered 3, 9 and 5 raise it to
                // 9 if it was lower, and a lower number never reduces it.
                if (lineNo > lineCounter)
                {
                    lineCounter = lineNo;
                }
            }
        }
        // The table is bound before the totals are computed, so ComputeSummaryTotals sees the
        // lines just loaded.
        itemGrid.DataSource = dataTable;
        ComputeSummaryTotals();
    }

    /// <summary>
    /// For every grid line of one kind, runs a query by document code, documentName and line key,
    /// and appends each returned row to previousRows with a fixed status value. BuildDetailTable is
    /// called before the loop, and the method makes one query per matching line.
    /// </summary>
    private void FillDispatchRows(string code)
    {
        DataTable lines = (DataTable)itemGrid.DataSource;
        BuildDetailTable();
        DataTable dt;
        foreach (DataRow line in lines.Rows)
        {
            if (ValueConverter.ToText(line[StringTable.ains(1114700248)]).Equals(StringTable.ains(1114640298)))
            {
                dataAccessor.SetSql(StringTable.ains(1115454310));
                dataAccessor.AddParameter(StringTable.ains(1114698231), code);
                dataAccessor.AddParameter(StringTable.ains(1115374277), documentName);
                dataAccessor.AddParameter(StringTable.ains(1115454360), ValueConverter.ToText(line[StringTable.ains(1114679833)]));
                dt = null;
                // A failed query returns in the middle of the loop, so rows already added for
                // earlier lines stay in previousRows.
                if (dataAccessor.Query(StringTable.ains(1114678444), ref dt, true) > 0)
                {
                    return;
                }
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = previousRows.NewRow();
                        dr[StringTable.ains(1114679833)] = ValueConverter.ToText(dt.Rows[i][StringTable.ains(1114679833)]);
                        dr[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                        dr[StringTable.ains(1114663675)] = ValueConverter.ToText(dt.Rows[i][StringTable.ains(1114663675)]);
                        dr[StringTable.ains(1115342924)] = ValueConverter.ToText(dt.Rows[i][StringTable.ains(1115342924)]);
                        dr[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(dt.Rows[i][StringTable.ains(1114663786)]);
                        previousRows.Rows.Add(dr);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Does the same as FillDispatchRows, but for grid lines of the other kind. Its query takes no
    /// documentName, and it fills allocationTable, copying two extra text columns per row.
    /// BuildSummaryTable is called before the loop.
    /// </summary>
    private void FillReceiptRows(string code)
    {
        DataTable lines = (DataTable)itemGrid.DataSource;
        BuildSummaryTable();
        DataTable dt;
        foreach (DataRow line in lines.Rows)
        {
            if (ValueConverter.ToText(line[StringTable.ains(1114700248)]).Equals(StringTable.ains(1114639730)))
            {
                dataAccessor.SetSql(StringTable.ains(1115454357));
                dataAccessor.AddParameter(StringTable.ains(1114698231), code);
                dataAccessor.AddParameter(StringTable.ains(1115454360), ValueConverter.ToText(line[StringTable.ains(1114679833)]));
                dt = null;
                if (dataAccessor.Query(StringTable.ains(1114678444), ref dt, true) > 0)
                {
                    // A query error stops processing of the remaining lines, and rows added so far
                    // are kept.
                    return;
                }
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = allocationTable.NewRow();
                        dr[StringTable.ains(1114679833)] = ValueConverter.ToText(dt.Rows[i][StringTable.ains(1114679833)]);
                        dr[StringTable.ains(1115393228)] = ValueConverter.ToText(dt.Rows[i][StringTable.ains(1115393228)]);
                        dr[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                        dr[StringTable.ains(1114663675)] = ValueConverter.ToText(dt.Rows[i][StringTable.ains(1114663675)]);
                        dr[StringTable.ains(1115342924)] = ValueConverter.ToText(dt.Rows[i][StringTable.ains(1115342924)]);
                        dr[StringTable.ains(1115378765)] = ValueConverter.ToText(dt.Rows[i][StringTable.ains(1115378765)]);
                        dr[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(dt.Rows[i][StringTable.ains(1114663786)]);
                        allocationTable.Rows.Add(dr);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fills detailTable with fixed-status rows from a query filtered on methodEdit's text, which
    /// LoadRecord set from the header row. BuildHistoryTable is called only after the query
    /// succeeds, so a failed query leaves the previous table in place.
    /// </summary>
    private void FillReturnRows(string code)
    {
        dataAccessor.SetSql(StringTable.ains(1115377699));
        dataAccessor.AddParameter(StringTable.ains(1114958484), methodEdit.Text);
        DataTable dt = null;
        if (dataAccessor.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return;
        }

        BuildHistoryTable();
        if (dt != null)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = detailTable.NewRow();
                dr[StringTable.ains(1114679833)] = ValueConverter.ToText(dt.Rows[i][StringTable.ains(1114679833)]);
                dr[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                dr[StringTable.ains(1114663675)] = ValueConverter.ToText(dt.Rows[i][StringTable.ains(1114663675)]);
                dr[StringTable.ains(1115342924)] = ValueConverter.ToText(dt.Rows[i][StringTable.ains(1115342924)]);
                dr[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(dt.Rows[i][StringTable.ains(1114663786)]);
                detailTable.Rows.Add(dr);
            }
        }
    }

    /// <summary>
    /// Reprices every grid line from the current customer, category text and discount, then
    /// recomputes each line amount and marks changed lines. It returns without doing anything until
    /// a load has finished, because isLoaded is false during LoadRecord.
    /// </summary>
    private void RecalculateLines()
    {
        decimal price;
        string itemCode, priceList, unit;
        DataTable dt = (DataTable)itemGrid.DataSource;
        itemCode = string.Empty;
        priceList = string.Empty;
        unit = string.Empty;
        price = 0;
        decimal quantity = 0;

        if (!isLoaded)
        {
            return;
        }
        // Runs before the null check, so the discount control state is updated even when no table
        // is bound.
        UpdateRateEditState();
        if (dt == null)
        {
            return;
        }
        foreach (DataRow dr in dt.Rows)
        {
            dr.BeginEdit();
            itemCode = ValueConverter.ToText(dr[StringTable.ains(1114663675)]);
            unit = ValueConverter.ToText(dr[StringTable.ains(1114663655)]);
            quantity = ValueConverter.ToDecimal(dr[StringTable.ains(1114698715)]);
            priceList = ValueConverter.ToText(dr[StringTable.ains(1114769751)]);
            // A line with no price level uses the general item price, and a line with a level uses
            // the level-specific lookup. Both lookups receive the line quantity. If discountEdit
            // has a null value, Convert.ToDecimal turns it into zero.
            if (priceList.Equals(string.Empty))
            {
                price = rateCalculator.GetItemPrice(itemCode, customerLookUp.EditValue.ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(discountEdit.EditValue));
            }
            else
            {
                price = rateCalculator.GetItemPriceForLevel(itemCode, customerLookUp.EditValue.ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(discountEdit.EditValue), priceList);
            }
            // The price is rounded to the configured money decimals before it is stored and before
            // the amount is derived from it.
            price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
            dr[StringTable.ains(1114663786)] = price;
            // The line amount is the price less a percentage of itself, times the quantity, then
            // rounded. For example, price 20, percentage 10 and quantity 3 give (20 - 2) * 3 = 54.
            dr[StringTable.ains(1114637804)] = Math.Round((price - ValueConverter.ToDecimal(dr[StringTable.ains(1114760780)]) / 100m * price) * ValueConverter.ToDecimal(dr[StringTable.ains(1114698715)]), AppSettings.MoneyRoundingDecimals);
            // Every repriced line is marked with this state, unless it carries the new-line state.
            if (!ValueConverter.ToText(dr[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
            {
                dr[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            }
            dr.EndEdit();
        }
        // Totals are recomputed once after every line is repriced, and the percent handler is then
        // invoked directly with null arguments.
        ComputeSummaryTotals();
        OnPercentChanged(null, null);
    }

    /// <summary>
    /// Disables discountEdit when the category text equals the configured local currency, and
    /// enables it otherwise. LoadRecord and RecalculateLines call it to keep the control in step
    /// with the category.
    /// </summary>
    private void UpdateRateEditState()
    {
        if (categoryCombo.Text.Equals(AppSettings.LocalCurrency))
        {
            discountEdit.Enabled = false;
            return;
        }
        discountEdit.Enabled = true;
    }

    /// <summary>
    /// Rewrites the rate, rate amount and unit on every grid line according to the pricing type and
    /// rateMode, marks each line changed unless it is new, then recomputes the totals. Unlike
    /// RecalculateLines, it has no isLoaded check and runs whenever a table is bound.
    /// </summary>
    private void RecalculateAmounts()
    {
        decimal rate;
        string unit;
        decimal amount, cost;
        DataTable dt = (DataTable)itemGrid.DataSource;
        string itemCode = string.Empty;
        rate = 0;
        unit = string.Empty;

        if (dt == null)
        {
            return;
        }
        foreach (DataRow dr in dt.Rows)
        {
            dr.BeginEdit();
            itemCode = ValueConverter.ToText(dr[StringTable.ains(1114663675)]);
            if (pricingTypeCombo.Text.Equals(StringTable.ains(1115022791)))
            {
                // The cost is based on the line amount column that RecalculateLines writes, so
                // calling that method first makes the costs follow the new prices.
                amount = ValueConverter.ToDecimal(dr[StringTable.ains(1114637804)]);
                cost = 0;
                // rateMode chooses where the rate comes from: an item-specific rate with its own
                // unit, the form-wide rateValue and rateUnit, a rate looked up from the
                // description text, or the configured defaults. Every branch then uses the same
                // CalculateRateAmount call.
                if (rateMode.Equals(StringTable.ains(1114680445)))
                {
                    rate = rateCalculator.ResolveItemRate(itemCode, out unit);
                    cost = rateCalculator.CalculateRateAmount(amount, rate, unit);
                }
                else if (rateMode.Equals(StringTable.ains(1114674242)))
                {
                    rate = rateValue;
                    unit = rateUnit;
                    cost = rateCalculator.CalculateRateAmount(amount, rate, unit);
                }
                else if (rateMode.Equals(StringTable.ains(1114674298)))
                {
                    string descriptionUnit;
                    rate = rateCalculator.LookupRateFromText(descriptionEdit.Text, out descriptionUnit);
                    unit = descriptionUnit;
                    cost = rateCalculator.CalculateRateAmount(amount, rate, unit);
                }
                else
                {
                    rate = AppSettings.DefaultLineRate;
                    unit = AppSettings.DefaultLineRateType;
                    cost = rateCalculator.CalculateRateAmount(amount, rate, unit);
                }
                dr[StringTable.ains(1114760759)] = rate;
                dr[StringTable.ains(1114833634)] = cost;
                dr[StringTable.ains(1114887174)] = unit;
            }
            else if (pricingTypeCombo.Text.Equals(StringTable.ains(1114841010)))
            {
                dr[StringTable.ains(1114760759)] = 0;
                dr[StringTable.ains(1114833634)] = 0;
                dr[StringTable.ains(1114887174)] = string.Empty;
            }
            else
            {
                dr[StringTable.ains(1114760759)] = 0;
                dr[StringTable.ains(1114833634)] = 0;
                dr[StringTable.ains(1114887174)] = string.Empty;
            }
            // Both newly added lines and lines that already carry the changed status keep or take
            // a status that a later save can recognise, as in RecalculateLines.
            if (!ValueConverter.ToText(dr[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
            {
                dr[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            }
            dr.EndEdit();
        }
        ComputeSummaryTotals();
        OnPercentChanged(null, null);
    }

    /// <summary>
    /// Deletes the current document. In New mode nothing is stored yet, so the form is only reset.
    /// In Edit or Review mode, it queues reversal and delete commands in one RecordWriter3 batch
    /// and runs them together. When confirm is false, no message boxes are shown at the checks
    /// below, and a blocked deletion returns silently.
    /// </summary>
    private void DeleteDocument(bool confirm)
    {
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Review)
        {
            if (!permissions.CheckPermission(StringTable.ains(1115452076), PermissionChecker.AccessLevel.Edit, true, out accessNote))
            {
                return;
            }
        }

        string message = string.Empty;
        // code identifies the stored document in every query and command below, while reference is
        // used only in messages and for userContext.
        string code = accountCode.Trim();
        string reference = referenceEdit.Text.Trim();
        ValueConverter.SetProgress(0);
        // Under immediate posting, any nonzero stock posting state stops the deletion without a
        // message.
        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate && rateCalculator.CheckStockPostingState(string.Empty, code, documentName, string.Empty) != 0)
        {
            return;
        }
        // A document whose state is 2 cannot be deleted unless the account code matches the
        // constant compared here. The user is told only when confirm is true.
        if (accountCode.Trim().ToUpper() != StringTable.ains(1114698587) && rateCalculator.GetDocumentState(code, documentName) == 2)
        {
            if (confirm)
            {
                message = string.Format(StringTable.ains(1115374499), reference);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return;
        }
        if (confirm)
        {
            // The question wording differs between a New document and a stored one, and answering
            // No leaves everything unchanged.
            if (editMode == ValueConverter.EditMode.New)
            {
                message = string.Format(StringTable.ains(1115369465), reference);
            }
            else if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Review)
            {
                message = string.Format(StringTable.ains(1114827241), reference);
            }
            if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }

        // A New document has no stored rows, so it only writes the reference to userContext
        // (unless it matches the constant) and switches to Insert mode.
        if (editMode == ValueConverter.EditMode.New)
        {
            ValueConverter.SetProgress(50);
            if (referenceEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
            {
                userContext.WriteValue(reference);
            }
            editMode = ValueConverter.EditMode.Insert;
            ApplyModeState();
            ValueConverter.SetProgress(100);
            return;
        }

        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Review)
        {
            // From here on every step only adds commands to writer. Nothing runs against the store
            // until writer.Execute, so an early return discards everything queued.
            RecordWriter3 writer = new RecordWriter3();
            string error = string.Empty;
            ValueConverter.SetProgress(30);
            journalWriter.WriteHeader(code, ref writer);
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
            {
                // Ledger lines are queued only under immediate posting, the same condition as the
                // reverse posting queued further down.
                PostLedgerLines(code, ref writer);
            }
            rateCalculator.RemovePaymentEntries(code, documentName, ref writer);
            string key;
            foreach (DataRow dr in ((DataTable)itemGrid.DataSource).Rows)
            {
                // urm is queued once for each grid line of this kind, keyed by the line's key
                // column and a fixed string.
                if (ValueConverter.ToText(dr[StringTable.ains(1114700248)]).Equals(StringTable.ains(1114639730)))
                {
                    rateCalculator.urm(code, ValueConverter.ToText(dr[StringTable.ains(1114679833)]), documentName, StringTable.ains(1114675194), ref writer);
                }
            }
            rateCalculator.ure(code, documentName, ref writer);
            ValueConverter.SetProgress(50);
            // ApplyLineUpdates must run after the per-line calls above and before the deletes
            // below. It sets lineUpdatesQueryFailed, which is checked immediately afterwards.
            ApplyLineUpdates(code, ref writer);
            if (lineUpdatesQueryFailed)
            {
                // The batch is abandoned before Execute, and the form stays in its current mode.
                message = string.Format(StringTable.ains(1115244322), reference);
                ErrorReporter.Show(message, error);
                return;
            }
            // urh is keyed by the code with a fixed suffix appended, not by the bare code.
            key = code + StringTable.ains(1115434326);
            rateCalculator.urh(key, documentName, StringTable.ains(1115451637), ref writer);
            ValueConverter.SetProgress(60);
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
            {
                rateCalculator.QueuePostingByKind(string.Empty, code, documentName, PriceCalculator3.PostingKind.Reverse, ref writer);
            }
            // The detail table is deleted before the document table; each delete is filtered on
            // the reference column matching the code.
            writer.Begin(RecordWriter3.BatchAction.Delete, secondaryLabel);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), code, string.Empty);
            writer.EndCommand();
            ValueConverter.SetProgress(80);
            writer.Begin(RecordWriter3.BatchAction.Delete, documentCode);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), code, string.Empty);
            writer.EndCommand();
            // A result of zero counts as success. Any other result shows the failure message with
            // the error text that Execute returned, and leaves the mode unchanged.
            int result = writer.Execute(out error);
            if (result == 0)
            {
                // The audit entry is written only outside silentMode, and only after the batch
                // succeeded.
                if (!silentMode)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Delete, documentName, StringTable.ains(1115453539), string.Empty, code, NoOpHelper.AuditSource.Desktop, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, accessNote);
                }
                // Other windows are refreshed first, then the reference is written to userContext
                // and the form returns to Insert mode, as in the New-mode path.
                RefreshOpenWindows();
                if (referenceEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
                {
                    userContext.WriteValue(reference);
                }
                editMode = ValueConverter.EditMode.Insert;
                ApplyModeState();
                ValueConverter.SetProgress(100);
                return;
            }
            message = string.Format(StringTable.ains(1115244322), reference);
            ErrorReporter.Show(message, error);
        }
    }

    /// <summary>
    /// Queries the stored lines of the document and, for each row, queues commands in writer that
    /// depend on the row's kind and on the posting mode. It queues nothing for rows of other kinds
    /// or when the posting mode is neither Immediate nor Deferred. The flag is reset first, so a
    /// value left from an earlier call cannot block this deletion.
    /// </summary>
    private void ApplyLineUpdates(string code, ref RecordWriter3 writer)
    {
        lineUpdatesQueryFailed = false;
        dataAccessor.SetSql(StringTable.ains(1115453441));
        dataAccessor.AddParameter(StringTable.ains(1114698231), code);
        DataTable dt = null;
        if (dataAccessor.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            // A query error adds nothing to the writer and is flagged, so DeleteDocument does not
            // commit the batch.
            lineUpdatesQueryFailed = true;
            return;
        }
        // A null result is not an error: the flag stays false and DeleteDocument goes on with no
        // line commands.
        if (dt == null)
        {
            return;
        }
        foreach (DataRow dr in dt.Rows)
        {
            if (ValueConverter.ToText(dr[StringTable.ains(1114676363)]).Equals(StringTable.ains(1114640298)))
            {
                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
                {
                    // Under immediate posting, rows of this kind post their stored quantity
                    // negated. For example, a quantity of 5 is posted as -5, which is the opposite
                    // sign to the other kind below.
                    rateCalculator.PostStockQuantity(ValueConverter.ToText(dr[StringTable.ains(1114663214)]), methodCode, ValueConverter.ToText(dr[StringTable.ains(1114663403)]), decimal.MinusOne * ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114959212)]), ValueConverter.ToText(dr[StringTable.ains(1114682231)]), false, ref writer);
                }
                else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Deferred)
                {
                    // net is the stored amount less the deduction computed from that amount, a
                    // rate and a unit text. For example, an amount of 100 with a deduction of 8
                    // gives a net of 92, which is passed to urd with the cost.
                    decimal net = ValueConverter.ToDecimal(dr[StringTable.ains(1114666594)]) - rateCalculator.GetDeductionAmount(ValueConverter.ToDecimal(dr[StringTable.ains(1114666594)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114887345)]), ValueConverter.ToText(dr[StringTable.ains(1114773093)]));
                    decimal cost = ValueConverter.ToDecimal(dr[StringTable.ains(1114887407)]);
                    string source = ValueConverter.ToText(dr[StringTable.ains(1114644440)]);
                    string batch = ValueConverter.ToText(dr[StringTable.ains(1115077813)]);
                    string location = ValueConverter.ToText(dr[StringTable.ains(1114663403)]);
                    string item = ValueConverter.ToText(dr[StringTable.ains(1114663214)]);
                    decimal quantity = ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]);
                    rateCalculator.urd(source, code, batch, item, quantity, location, net, cost, ref writer);
                }
            }
            else if (ValueConverter.ToText(dr[StringTable.ains(1114676363)]).Equals(StringTable.ains(1114639730)))
            {
                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Immediate)
                {
                    // For this kind under immediate posting, urd is queued with three arguments,
                    // and then the stored quantity is posted with its sign unchanged.
                    rateCalculator.urd(ValueConverter.ToText(dr[StringTable.ains(1114644440)]), code, ValueConverter.ToText(dr[StringTable.ains(1114663214)]), ref writer);
                    rateCalculator.PostStockQuantity(ValueConverter.ToText(dr[StringTable.ains(1114663214)]), methodCode, ValueConverter.ToText(dr[StringTable.ains(1114663403)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114959212)]), ValueConverter.ToText(dr[StringTable.ains(1114682231)]), false, ref writer);
                }
                else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Deferred)
                {
                    // Under deferred posting, this kind uses a seven-argument urd that takes its
                    // document argument from a row column instead of code.
                    rateCalculator.urd(ValueConverter.ToText(dr[StringTable.ains(1114644440)]), ValueConverter.ToText(dr[StringTable.ains(1114684745)]), ValueConverter.ToText(dr[StringTable.ains(1115077813)]), ValueConverter.ToText(dr[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(dr[StringTable.ains(1114679962)]), ValueConverter.ToText(dr[StringTable.ains(1114663403)]), ValueConverter.ToDecimal(dr[StringTable.ains(1115288874)]), ref writer);
                }
            }
        }
    }

    /// <summary>
    /// Hides the progress display, reads the edit state through ReadEditState, then calls
    /// SetActivity.
    /// </summary>
    private void CloseForm(object sender, EventArgs e)
    {
        ValueConverter.HideProgress();
        string state = string.Empty;
        ReadEditState(out state);
        ValueConverter.SetActivity();
    }

    /// <summary>
    /// Starts a new document only with Add permission, and only when the form is not already in
    /// Edit or New mode. Otherwise it shows the current reference in a message and returns.
    /// </summary>
    private void BeginNewRecord(object sender, EventArgs e)
    {
        if (!permissions.CheckPermission(StringTable.ains(1115452076), PermissionChecker.AccessLevel.Add, true, out accessNote))
        {
            return;
        }
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.New)
        {
            MessageBox.Show(string.Format(StringTable.ains(1114701672), referenceEdit.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        // The mode is set before InitializeDefaults and ApplyModeState so that both see New mode.
        // ResetToNewDocument then runs, and focus moves to the batch code.
        editMode = ValueConverter.EditMode.New;
        InitializeDefaults();
        ApplyModeState();
        ResetToNewDocument();
        batchCodeEdit.Focus();
    }

    /// <summary>
    /// Hides the progress display before the access check. If access is refused, it returns without
    /// calling SetActivity. Otherwise DeleteDocument runs with confirmation and SetActivity
    /// follows, whichever way DeleteDocument returns.
    /// </summary>
    private void OnDeleteDocumentClick(object sender, EventArgs e)
    {
        ValueConverter.HideProgress();
        // Deleting requires access to a permission key that differs from the one checked inside
        // DeleteDocument; after that, DeleteDocument runs with confirmation.
        if (!permissions.HasAccess(StringTable.ains(1115437963), PermissionChecker.AccessLevel.Access, true))
        {
            return;
        }
        DeleteDocument(true);
        ValueConverter.SetActivity();
    }
}
