/*
 * Sets up, locks and totals a multi-row entry form. InitializeDefaults returns the form to a blank
 * entry: it reads configured codes, clears every edit and working field, rebuilds and rebinds the
 * item tables, and derives scenarioText from the tax-mode setting. SetEditableState,
 * ApplyFocusPermissions and UpdateTabColumnLayout then change which controls and grid columns can
 * be edited, focused or seen. ComputeSummaryTotals sums the bound rows into two sides and writes
 * the totals into the edits. It then calls ComputeAmountTotals, which works out four tier payouts
 * from the tier fields loaded by RecalculateFromSource and from the quantityEdit value that
 * ComputeSummaryTotals has just written.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class EntryEditForm5 : DevExpress.XtraEditors.XtraForm
{

    /// <summary>
    /// Resets every field and control to the state of a new entry. The order matters: the tables
    /// are built before the grid is rebound, and methodEditable and scenarioText are set here
    /// before ComputeSummaryTotals reads them.
    /// </summary>
    private void InitializeDefaults()
    {
        // History is saved with the accountCode and documentCode held at this moment. When the
        // form is locked, this step is skipped.
        if (!isLocked)
            dataService.SaveHistory(accountCode, documentCode, false, string.Empty, string.Empty);

        UpdateStatusText();

        // A new JournalWriter3 is created on each call, and every configured code below is read
        // from that instance.
        journalWriter = new JournalWriter3();

        companyCode = journalWriter.FindIisValue(StringTable.Get(1114690814));
        branchCode = journalWriter.FindIisValue(StringTable.Get(1114690941));
        cashierCode = journalWriter.FindIisValue(StringTable.Get(1114690762));
        terminalCode = journalWriter.FindIisValue(StringTable.Get(1114690588));
        customerName = journalWriter.FindIisValue(StringTable.Get(1114690784));
        unitCode = journalWriter.FindIisValue(StringTable.Get(1114690722));
        // defaultUnitCode takes the same looked-up value as unitCode at this point, before
        // ResolveUnitCode further down runs.
        defaultUnitCode = unitCode;
        batchUnitCode = journalWriter.FindIisValue(StringTable.Get(1114690708));
        warehouseCode = journalWriter.FindIisValue(StringTable.Get(1114690560));
        locationCode = journalWriter.FindIisValue(StringTable.Get(1114690612));
        lotCode = journalWriter.FindIisValue(StringTable.Get(1114690597));
        routeCode = journalWriter.FindIisValue(StringTable.Get(1114690989));
        revisionCode = journalWriter.FindIisValue(StringTable.Get(1114690903));
        currencyCode = journalWriter.FindIisValue(StringTable.Get(1114690745));
        pricingCode = journalWriter.FindIisValue(StringTable.Get(1114688346));
        discountCode = journalWriter.FindIisValue(StringTable.Get(1114688130));
        paymentCode = journalWriter.FindIisValue(StringTable.Get(1114688159));
        internalNotes = journalWriter.FindIisValue(StringTable.Get(1114690070));
        footerText = journalWriter.FindIisValue(StringTable.Get(1114690268));
        lookUpPopulator = new LookUpPopulator();
        titleText = lookUpPopulator.GetTitle(StringTable.Get(1114650478));
        subtitleText = lookUpPopulator.GetTitle(StringTable.Get(1114680075));

        referenceEdit.Text = string.Empty;
        descriptionEdit.EditValue = AppSettings.DefaultDescription;

        // The date source depends on the read-only state left by the last SetEditableState call.
        // An editable date starts at the local clock, and a locked one takes rateCalculator's
        // date.
        if (dateEdit.Properties.ReadOnly == false)
            dateEdit.EditValue = DateTime.Now;
        else
            dateEdit.EditValue = rateCalculator.GetCurrentDate();

        customerLookUp.EditValue = string.Empty;
        voucherEdit.EditValue = string.Empty;
        categoryCombo.Text = string.Empty;
        discountEdit.EditValue = 0m;
        feeEdit.EditValue = 0m;
        amountEdit.EditValue = 0m;
        discountEdit.EditValue = 0m;
        discountAmountEdit.EditValue = 0m;
        feeEdit2.EditValue = 0m;
        offsetEdit.EditValue = 0m;
        deductionEdit.EditValue = 0m;

        batchQuantityEdit.EditValue = AppSettings.DefaultQuantity;
        searchValueEdit.EditValue = AppSettings.DefaultQuantity;
        batchCodeEdit.EditValue = string.Empty;
        searchCodeEdit.EditValue = string.Empty;
        reasonEdit.EditValue = 0m;
        websiteEdit.EditValue = 0m;

        memoEdit.Text = string.Empty;

        // The grid is unbound while its tables are rebuilt and is bound again to dataTable further
        // down.
        itemGrid.DataSource = null;

        accessEdit.EditValue = PermissionChecker.ChildSettings;
        totalAmountEdit.EditValue = 0m;

        itemPicture.Image = null;

        selectedCode = string.Empty;
        lastCustomerKey = string.Empty;
        balanceDue = 0;
        rateValue = 0;
        // rateMode, remarks and the cost-center base in SetEditableState all start from the same
        // StringTable entry.
        rateMode = StringTable.Get(1114669486);
        firstTaxMode = string.Empty;
        lastLeadTimeValue = string.Empty;
        pendingAmount = 0;
        pendingCost = 0;
        entrySequence = 0;
        tierCodeOne = string.Empty;
        tierCodeTwo = string.Empty;
        tierCodeThree = string.Empty;
        tierCodeFour = string.Empty;
        payoutTierOne = 0;
        payoutTierTwo = 0;
        payoutTierThree = 0;
        payoutTierFour = 0;
        totalAmount = 0;
        materialCost = 0;
        laborCost = 0;
        overheadCost = 0;
        marginCost = 0;
        shippingCost = 0;
        surchargeCost = 0;
        salesRegion = string.Empty;
        priceListCode = string.Empty;
        categoryCode = string.Empty;
        taxCode = string.Empty;
        projectCode = string.Empty;
        shipVia = string.Empty;
        remarks = StringTable.Get(1114669486);
        minimumMargin = 0;
        maximumMargin = 0;

        ValueConverter.ShowStatus(UiHelper.EmptyText);
        dataService.FillCodeCombo(categoryCombo);

        dataService.SetupLookUpFiltered(customerLookUp, StringTable.Get(1114699693));
        dataService.SetupLookUpFiltered(categoryLookUp, StringTable.Get(1114840329));
        // methodEditable comes back through the out parameter and is used later by
        // ComputeSummaryTotals to set methodEdit's editability by row count.
        dataService.FillByMode(methodEdit, editMode, out methodEditable);
        dataService.FillStatusCombo(pricingTypeCombo);

        // All four tables are built before FillReturnRows and before the grid is rebound. That
        // rebinding is what ComputeSummaryTotals and ComputeAmountTotals later read through
        // itemGrid.DataSource.
        BuildMainTable();
        BuildItemTable();

        BuildDetailTable();

        BuildSummaryTable();
        FillReturnRows(null);

        // This snapshot is taken after methodEdit has been filled and the date has been chosen, so
        // it holds the starting values of this entry.
        initialMethod = methodEdit.Text;
        initialDate = dateEdit.DateTime;

        optionPanel.Visible = AppSettings.ShowOptionPanel;

        // DeliveryDays is cast to double for AddDays. For example, a setting of 3 puts
        // deliveryDate three days after the date in dateEdit, with the time of day kept.
        deliveryDate = dateEdit.DateTime.AddDays((double)AppSettings.DeliveryDays);

        customerLookUp.EditValue = AppSettings.DefaultCustomer;
        // lastCustomerKey is set from the default customer before ResolveUnitCode, so it holds the
        // same key that the unit code was resolved for.
        lastCustomerKey = customerLookUp.EditValue.ToString();
        ResolveUnitCode(customerLookUp.EditValue.ToString());

        quantityEdit.EditValue = 0m;

        ValueConverter.FormatAmount(baseAmountEdit, true);
        ValueConverter.FormatAmount(zipEdit, true);
        ValueConverter.FormatAmount(quantityEdit, false);
        ValueConverter.FormatInteger(discountEdit);
        ValueConverter.FormatQuantity(feeEdit);
        ValueConverter.FormatAmount(amountEdit, true);
        ValueConverter.FormatPercent(discountEdit);
        ValueConverter.FormatAmount(discountAmountEdit, true);
        ValueConverter.FormatPercent(feeEdit2);
        ValueConverter.FormatAmount(offsetEdit, true);
        ValueConverter.FormatAmount(totalAmountEdit, true);
        ValueConverter.FormatAmount(deductionEdit, true);
        ValueConverter.FormatQuantity(batchQuantityEdit, true);
        ValueConverter.FormatQuantity(searchValueEdit, true);
        ValueConverter.FormatQuantity(reasonEdit, true);
        ValueConverter.FormatQuantity(websiteEdit, true);
        ValueConverter.FormatQuantity(weightEdit);
        ValueConverter.FormatPercent(markupEdit);
        ValueConverter.FormatQuantity(stockEdit);
        ValueConverter.FormatColumnAmount(costColumn);
        ValueConverter.FormatColumnAmount(subtotalColumn);
        ValueConverter.FormatColumnAmount(taxColumn);
        ValueConverter.FormatColumnAmount(netColumn);
        ValueConverter.FormatInteger(lineNumberColumn);
        ValueConverter.FormatColumnAmount(typeColumn);
        ValueConverter.FormatColumnAmount(quantityColumn);
        ValueConverter.FormatColumnAmount(discountColumn);
        ValueConverter.FormatPercent(quantityDetailColumn);
        ValueConverter.FormatPercent(returnRateColumn);
        ValueConverter.FormatPercent(returnFeeColumn);
        ValueConverter.FormatPercent(returnTaxColumn);
        ValueConverter.FormatColumnAmount(amountColumn);
        ValueConverter.FormatInteger(serialColumn);

        // dateEdit's display format depends on editMode. New entries use the quantity format, and
        // every other mode uses the amount format.
        if (editMode == ValueConverter.EditMode.New)
            ValueConverter.FormatQuantity(dateEdit);
        else
            ValueConverter.FormatAmount(dateEdit);

        // editableColumn starts editable here. SetEditableState turns it off, and
        // UpdateTabColumnLayout turns it back on only for the sales tab.
        editableColumn.OptionsColumn.AllowEdit = true;

        itemGrid.DataSource = dataTable;

        // scenarioText defaults to the configured scenario and is replaced only when TaxMode
        // matches one of the three entries below. The last two replacements are the values for
        // which ComputeSummaryTotals adds the deduction to the total.
        scenarioText = AppSettings.DefaultScenario.ToString();

        if (AppSettings.TaxMode.Equals(StringTable.Get(1114669486)))
            scenarioText = StringTable.Get(1114675993);
        else if (AppSettings.TaxMode.Equals(StringTable.Get(1114680445)))
            scenarioText = StringTable.Get(1114679524);
        else if (AppSettings.TaxMode.Equals(StringTable.Get(1114674242)))
            scenarioText = StringTable.Get(1114679528);

        // The audit log is reset before Begin, so logging for the new entry starts with the
        // configured user and station.
        AuditLog.Reset();
        AuditLog.Begin(AppSettings.LogUser, AppSettings.LogStation);

        editCompleted = false;

        exportButton.Visible = AppSettings.ShowExportButton;
        discountButton.Visible = AppSettings.ShowImportButton;
        copyButton.Visible = AppSettings.ShowCopyButton;
        totalButton.Visible = AppSettings.ShowAttachment;
        attachLabel.Visible = AppSettings.ShowAttachment;

        // The pricing-type handler is called directly with null sender and args, so it must not
        // depend on either. This applies the combo's current state to the controls.
        OnPricingTypeChanged(null, null);

        // These controls are hidden after the settings-driven visibility above has been applied,
        // so they stay hidden whatever the settings say.
        feeEdit.Visible = false;
        amountEdit.Visible = false;
        cancelButton.Visible = false;
        returnButton.Visible = false;

        historyTab.PageVisible = false;
        printButton.Visible = false;
        voucherEdit.Visible = false;
    }

    /// <summary>
    /// The reference and date fields are locked by their permission checks even when readOnly is
    /// false. discountEdit and feeEdit2 are always read-only.
    /// </summary>
    private void SetEditableState(bool readOnly)
    {
        if (permissions.IsRestricted(StringTable.Get(1115452076), PermissionChecker.AccessLevel.ChangeNumber, true))
            referenceEdit.Properties.ReadOnly = true;
        else
            referenceEdit.Properties.ReadOnly = readOnly;

        if (permissions.IsRestricted(StringTable.Get(1115452076), PermissionChecker.AccessLevel.ChangeDate, true))
            dateEdit.Properties.ReadOnly = true;
        else
            dateEdit.Properties.ReadOnly = readOnly;

        customerLookUp.Properties.ReadOnly = readOnly;
        categoryLookUp.Properties.ReadOnly = readOnly;
        voucherEdit.Properties.ReadOnly = readOnly;
        categoryCombo.Properties.ReadOnly = readOnly;
        // This value is overwritten a few lines later, where discountEdit is forced read-only.
        discountEdit.Properties.ReadOnly = readOnly;
        methodEdit.Properties.ReadOnly = readOnly;
        totalAmountEdit.Properties.ReadOnly = readOnly;
        // feeEdit and amountEdit get readOnly here, but the permission block below resets them to
        // read-only and disabled. They are reopened only through the check on the first
        // cost-center entry.
        feeEdit.Properties.ReadOnly = readOnly;
        amountEdit.Properties.ReadOnly = readOnly;
        discountEdit.Properties.ReadOnly = true;
        discountAmountEdit.Properties.ReadOnly = readOnly;
        feeEdit2.Properties.ReadOnly = true;
        offsetEdit.Properties.ReadOnly = readOnly;
        quantityEdit.Properties.ReadOnly = readOnly;
        deductionEdit.Properties.ReadOnly = readOnly;
        memoEdit.Properties.ReadOnly = readOnly;
        batchCodeEdit.Properties.ReadOnly = readOnly;
        searchCodeEdit.Properties.ReadOnly = readOnly;
        batchQuantityEdit.Properties.ReadOnly = readOnly;
        searchValueEdit.Properties.ReadOnly = readOnly;
        pricingTypeCombo.Properties.ReadOnly = readOnly;

        addButton.Enabled = !readOnly;
        applyButton.Enabled = !readOnly;
        contactSelectButton.Enabled = !readOnly;
        batchButton.Enabled = !readOnly;
        searchButton.Enabled = !readOnly;
        pickButton.Enabled = !readOnly;
        scanButton.Enabled = !readOnly;

        // When this check returns true, the four row buttons are disabled whatever readOnly is.
        // Otherwise they follow readOnly.
        if (permissions.IsRestricted(StringTable.Get(1115366410), PermissionChecker.AccessLevel.Access, false))
        {
            addRowButton.Enabled = false;
            cancelButton.Enabled = false;
            clearRowsButton.Enabled = false;
            importRowsButton.Enabled = false;
        }
        else
        {
            addRowButton.Enabled = !readOnly;
            cancelButton.Enabled = !readOnly;
            clearRowsButton.Enabled = !readOnly;
            importRowsButton.Enabled = !readOnly;
        }

        // These columns and edits are reset to locked on every call, so a column opened by an
        // earlier call does not stay open when the checks below no longer pass.
        discountColumn.OptionsColumn.ReadOnly = true;
        quantityDetailColumn.OptionsColumn.ReadOnly = true;
        returnRateColumn.OptionsColumn.ReadOnly = true;
        returnFeeColumn.OptionsColumn.ReadOnly = true;
        returnTaxColumn.OptionsColumn.ReadOnly = true;
        feeEdit.Properties.ReadOnly = true;
        amountEdit.Properties.ReadOnly = true;
        feeEdit.Enabled = false;
        amountEdit.Enabled = false;

        // costCenter is rebuilt from its base entry on each call, and one entry is appended for
        // each of the two checks below that returns true. For example, when both checks pass it
        // ends with two appended entries, and when neither passes it is the bare base.
        costCenter = StringTable.Get(1114669486);

        if (permissions.IsRestricted(StringTable.Get(1115387382), PermissionChecker.AccessLevel.Access, false))
        {
            quantityDetailColumn.OptionsColumn.ReadOnly = false;
            returnRateColumn.OptionsColumn.ReadOnly = false;
            returnFeeColumn.OptionsColumn.ReadOnly = false;
            returnTaxColumn.OptionsColumn.ReadOnly = false;
            feeEdit.Properties.ReadOnly = false;
            amountEdit.Properties.ReadOnly = false;
            feeEdit.Enabled = true;
            amountEdit.Enabled = true;
            costCenter += StringTable.Get(1114680445);
        }
        if (permissions.IsRestricted(StringTable.Get(1115387290), PermissionChecker.AccessLevel.Access, false))
        {
            discountColumn.OptionsColumn.ReadOnly = false;
            costCenter += StringTable.Get(1114674242);
        }
        toolbarPanel.Enabled = !readOnly;
        itemGrid.Enabled = !readOnly;
        // editableColumn is locked whatever readOnly is. Only UpdateTabColumnLayout on the sales
        // tab makes it editable again.
        editableColumn.OptionsColumn.AllowEdit = false;
    }

    /// <summary>
    /// Each of the five columns can take focus when its AppSettings flag forces it. Otherwise it
    /// follows allowFocus, so a flag set to true overrides a false argument.
    /// </summary>
    private void ApplyFocusPermissions(bool allowFocus)
    {
        if (AppSettings.AlwaysFocusQuantity)
            quantityColumn.OptionsColumn.AllowFocus = true;
        else
            quantityColumn.OptionsColumn.AllowFocus = allowFocus;

        if (AppSettings.AlwaysFocusPrice)
            priceColumn.OptionsColumn.AllowFocus = true;
        else
            priceColumn.OptionsColumn.AllowFocus = allowFocus;

        if (AppSettings.AlwaysFocusDiscount)
            discountColumn.OptionsColumn.AllowFocus = true;
        else
            discountColumn.OptionsColumn.AllowFocus = allowFocus;

        if (AppSettings.AlwaysFocusPercent)
            quantityDetailColumn.OptionsColumn.AllowFocus = true;
        else
            quantityDetailColumn.OptionsColumn.AllowFocus = allowFocus;

        if (AppSettings.AlwaysFocusSerial)
            serialColumn.OptionsColumn.AllowFocus = true;
        else
            serialColumn.OptionsColumn.AllowFocus = allowFocus;
    }

    /// <summary>
    /// Only the sales and history tabs change the layout, and any other selected tab leaves the
    /// columns as they were. A VisibleIndex of -1 takes a column out of the visible order, and the
    /// code, editable, name and quantityDetail columns appear in both layouts.
    /// </summary>
    private void UpdateTabColumnLayout()
    {
        if (tabControl.SelectedTabPage == salesTab)
        {
            typeColumn.Visible = true;
            quantityColumn.Visible = true;
            discountColumn.Visible = true;
            priceColumn.Visible = true;
            amountColumn.Visible = true;

            returnRateColumn.Visible = false;
            returnFeeColumn.Visible = false;
            returnTaxColumn.Visible = false;

            // The editable column takes edits only on the sales tab. The history branch locks it
            // again.
            editableColumn.OptionsColumn.AllowEdit = true;

            codeColumn.VisibleIndex = 0;
            editableColumn.VisibleIndex = 1;
            nameColumn.VisibleIndex = 2;
            typeColumn.VisibleIndex = 3;
            quantityColumn.VisibleIndex = 4;
            priceColumn.VisibleIndex = 5;
            discountColumn.VisibleIndex = 6;
            quantityDetailColumn.VisibleIndex = 7;
            amountColumn.VisibleIndex = 8;

            returnRateColumn.VisibleIndex = -1;
            returnFeeColumn.VisibleIndex = -1;
            returnTaxColumn.VisibleIndex = -1;
        }
        else if (tabControl.SelectedTabPage == historyTab)
        {
            typeColumn.Visible = false;
            quantityColumn.Visible = false;
            discountColumn.Visible = false;
            priceColumn.Visible = false;
            amountColumn.Visible = false;

            returnRateColumn.Visible = true;
            returnFeeColumn.Visible = true;
            returnTaxColumn.Visible = true;

            editableColumn.OptionsColumn.AllowEdit = false;

            codeColumn.VisibleIndex = 0;
            editableColumn.VisibleIndex = 1;
            nameColumn.VisibleIndex = 2;
            quantityDetailColumn.VisibleIndex = 3;
            returnRateColumn.VisibleIndex = 4;
            returnFeeColumn.VisibleIndex = 5;
            returnTaxColumn.VisibleIndex = 6;

            typeColumn.VisibleIndex = -1;
            quantityColumn.VisibleIndex = -1;
            priceColumn.VisibleIndex = -1;
            discountColumn.VisibleIndex = -1;
            amountColumn.VisibleIndex = -1;
        }
    }

    /// <summary>
    /// Moves Review mode to Edit and re-applies the mode state, and leaves any other mode
    /// unchanged. ComputeSummaryTotals calls this last, so each recalculation takes the form out of
    /// Review.
    /// </summary>
    private void ClearPendingMode()
    {
        if (editMode == ValueConverter.EditMode.Review)
        {
            editMode = ValueConverter.EditMode.Edit;
            ApplyModeState();
        }
    }

    private void LogAmountEntry()
    {
        decimal amount;
        // Convert.ToDecimal on quantityEdit's value throws when that value cannot be converted to
        // a decimal.
        amount = Convert.ToDecimal(quantityEdit.EditValue);
        // The format string is a StringTable prefix followed by AppSettings.DecimalPlaces, so the
        // logged precision follows that setting.
        AuditLog.Write(StringTable.Get(1115444525), amount.ToString(StringTable.Get(1114674954) + AppSettings.DecimalPlaces));
    }

    private void RefreshOpenWindows()
    {
        // In silent mode no other window is refreshed.
        if (silentMode == true)
            return;

        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form form = Application.OpenForms[i];
            // Every open form with the matching Name is cast to RecordEditorForm2 and refreshed.
            // The loop goes by index over Application.OpenForms.
            if (form.Name.Equals(StringTable.Get(1115452255)))
                ((RecordEditorForm2)form).RefreshData();
        }
    }

    private void LoadDefaultText()
    {
        // accountCode mirrors the reference text read from the user context. Code reading
        // accountCode, such as the history save in InitializeDefaults, sees this value.
        referenceEdit.Text = userContext.ReadValue();
        accountCode = referenceEdit.Text;
    }

    private void ResetToNewDocument()
    {
        // InitializeDefaults runs first and saves history with the previous accountCode. Only
        // after that are the reference text and accountCode replaced with the new-document entry.
        InitializeDefaults();
        referenceEdit.Text = StringTable.Get(1114699045);
        accountCode = referenceEdit.Text;
    }

    private void RecalculateFromSource()
    {
        // For each of the four tier codes, the base amount, kind and percent flag are loaded by
        // ref into the tier fields. The payouts are then recomputed from those fields.
        dataService.LoadAmountsByType(tierCodeOne, tierCodeTwo, tierCodeThree, tierCodeFour, ref tierOneBase, ref tierTwoBase, ref tierThreeBase, ref tierFourBase, ref tierOneKind, ref tierTwoKind, ref tierThreeKind, ref tierFourKind, ref tierOnePercent, ref tierTwoPercent, ref tierThreePercent, ref tierFourPercent);
        ComputeAmountTotals();
    }

    /// <summary>
    /// Works out four tier payouts from each tier's kind and percent flag. Kinds 0 and 5 keep the
    /// payout already held. Kind 2 uses quantityEdit once, kinds 1 and 3 add up over matching rows,
    /// and any other kind ends at 0. A tier with an empty code is forced to 0 at the end.
    /// </summary>
    private void ComputeAmountTotals()
    {
        if (tierOneKind != 0 && tierOneKind != 5)
            payoutTierOne = 0;
        if (tierTwoKind != 0 && tierTwoKind != 5)
            payoutTierTwo = 0;
        if (tierThreeKind != 0 && tierThreeKind != 5)
            payoutTierThree = 0;
        if (tierFourKind != 0 && tierFourKind != 5)
            payoutTierFour = 0;

        DataTable table = (DataTable)itemGrid.DataSource;

        // Kind 2 with flag 1 takes base percent of quantityEdit. For example, base 5 and quantity
        // 200 give 5 / 100 * 200 = 10. Any other flag takes the base as a flat amount.
        if (tierOneKind == 2)
        {
            if (tierOnePercent == 1)
                payoutTierOne = (tierOneBase / 100) * Convert.ToDecimal(quantityEdit.EditValue);
            else
                payoutTierOne = tierOneBase;
        }
        if (tierTwoKind == 2)
        {
            if (tierTwoPercent == 1)
                payoutTierTwo = (tierTwoBase / 100) * Convert.ToDecimal(quantityEdit.EditValue);
            else
                payoutTierTwo = tierTwoBase;
        }
        if (tierThreeKind == 2)
        {
            if (tierThreePercent == 1)
                payoutTierThree = (tierThreeBase / 100) * Convert.ToDecimal(quantityEdit.EditValue);
            else
                payoutTierThree = tierThreeBase;
        }
        if (tierFourKind == 2)
        {
            if (tierFourPercent == 1)
                payoutTierFour = (tierFourBase / 100) * Convert.ToDecimal(quantityEdit.EditValue);
            else
                payoutTierFour = tierFourBase;
        }

        // Returning here skips the empty-code reset at the end. With no bound table, the kind-2
        // results and any kept kind-0 or kind-5 values stand even for a tier whose code is empty.
        if (table == null)
            return;

        foreach (DataRow row in table.Rows)
        {
            // Only rows whose value in this column matches the entry add to the row-based payouts.
            // Other rows are ignored.
            if (ValueConverter.ToText(row[StringTable.Get(1114676363)]).Equals(StringTable.Get(1114639730)))
            {
                // Kind 1 with flag 1 adds base percent of the row's amount column. With flag 2 it
                // adds the base once per matching row, so base 3 over four rows adds 12. Any other
                // flag adds nothing.
                if (tierOneKind == 1)
                {
                    if (tierOnePercent == 1)
                        payoutTierOne += (tierOneBase / 100) * ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
                    else if (tierOnePercent == 2)
                        payoutTierOne += tierOneBase;
                }
                if (tierTwoKind == 1)
                {
                    if (tierTwoPercent == 1)
                        payoutTierTwo += (tierTwoBase / 100) * ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
                    else if (tierTwoPercent == 2)
                        payoutTierTwo += tierTwoBase;
                }
                if (tierThreeKind == 1)
                {
                    if (tierThreePercent == 1)
                        payoutTierThree += (tierThreeBase / 100) * ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
                    else if (tierThreePercent == 2)
                        payoutTierThree += tierThreeBase;
                }
                if (tierFourKind == 1)
                {
                    if (tierFourPercent == 1)
                        payoutTierFour += (tierFourBase / 100) * ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
                    else if (tierFourPercent == 2)
                        payoutTierFour += tierFourBase;
                }
                // Kind 3 adds, for each matching row, the result of ComputeTotal on two text
                // columns and one decimal column of that row.
                if (tierOneKind == 3)
                    payoutTierOne += ComputeTotal(ValueConverter.ToText(row[StringTable.Get(1114663214)]), ValueConverter.ToText(row[StringTable.Get(1114663403)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
                if (tierTwoKind == 3)
                    payoutTierTwo += ComputeTotal(ValueConverter.ToText(row[StringTable.Get(1114663214)]), ValueConverter.ToText(row[StringTable.Get(1114663403)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
                if (tierThreeKind == 3)
                    payoutTierThree += ComputeTotal(ValueConverter.ToText(row[StringTable.Get(1114663214)]), ValueConverter.ToText(row[StringTable.Get(1114663403)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
                if (tierFourKind == 3)
                    payoutTierFour += ComputeTotal(ValueConverter.ToText(row[StringTable.Get(1114663214)]), ValueConverter.ToText(row[StringTable.Get(1114663403)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
            }
        }
        // An empty tier code cancels whatever was computed above for that tier.
        if (tierCodeOne == string.Empty)
            payoutTierOne = 0;
        if (tierCodeTwo == string.Empty)
            payoutTierTwo = 0;
        if (tierCodeThree == string.Empty)
            payoutTierThree = 0;
        if (tierCodeFour == string.Empty)
            payoutTierFour = 0;
    }

    /// <summary>
    /// Splits the bound rows into two sides by one column value and writes the summed amounts,
    /// computed charges, difference and total into the edit controls. The payouts are recomputed
    /// afterwards from the new total.
    /// </summary>
    private void ComputeSummaryTotals()
    {
        DataTable table;
        decimal firstAmount, secondAmount, difference, total, firstExtra, secondExtra, deduction, firstComputed, secondComputed;
        int rowCount;

        table = (DataTable)itemGrid.DataSource;

        firstAmount = 0;
        secondAmount = 0;
        difference = 0;
        total = 0;
        firstExtra = 0;
        secondExtra = 0;
        deduction = 0;
        firstComputed = 0;
        secondComputed = 0;
        rowCount = 0;

        // These three fields are cleared before the null check. With no bound table the method
        // returns at that point, and the edits, payouts and mode stay unchanged.
        firstQuantityTotal = 0;
        secondQuantityTotal = 0;
        netQuantityTotal = 0;

        if (table == null)
            return;

        // Rows that match neither side are still counted in rowCount. netQuantityTotal subtracts
        // the first side's net column and adds the second side's, so it holds second minus first.
        foreach (DataRow row in table.Rows)
        {
            if (ValueConverter.ToText(row[StringTable.Get(1114700248)]).Equals(StringTable.Get(1114640298)))
            {
                firstAmount += ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
                firstQuantityTotal += ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                netQuantityTotal -= ValueConverter.ToDecimal(row[StringTable.Get(1115372148)]);
                firstExtra += ValueConverter.ToDecimal(row[StringTable.Get(1114833634)]);
            }
            else if (ValueConverter.ToText(row[StringTable.Get(1114700248)]).Equals(StringTable.Get(1114639730)))
            {
                secondAmount += ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
                secondQuantityTotal += ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                netQuantityTotal += ValueConverter.ToDecimal(row[StringTable.Get(1115372148)]);
                secondExtra += ValueConverter.ToDecimal(row[StringTable.Get(1114833634)]);
            }

            rowCount++;
        }

        // These two edits show the raw side sums before any computed charge is added.
        zipEdit.EditValue = firstAmount;
        baseAmountEdit.EditValue = secondAmount;

        deduction = Convert.ToDecimal(deductionEdit.EditValue);

        // When the first side's tax mode matches the entry, the percent applies to a reduced base.
        // For example, 1200 gives a base of 1100, and 12 percent of that is 132. In every other
        // mode the percent applies to the full side amount.
        if (firstTaxMode == StringTable.Get(1114922723))
        {
            decimal taxBase;
            taxBase = Math.Round(0.9166666666666666666666666667m * firstAmount, AppSettings.DecimalPlaces);
            // The percentage comes from discountEdit as a whole-number percent, so it is divided by
            // 100 here. SetEditableState always sets discountEdit read-only, so this value is set
            // only by code, not by typing.
            firstComputed = Math.Round((Convert.ToDecimal(discountEdit.EditValue) / 100) * taxBase, AppSettings.DecimalPlaces);
        }
        else
            firstComputed = Math.Round((Convert.ToDecimal(discountEdit.EditValue) / 100) * firstAmount, AppSettings.DecimalPlaces);

        // The second side takes its mode from lastLeadTimeValue and its percent from feeEdit2, and
        // otherwise follows the same steps as the first side.
        if (lastLeadTimeValue == StringTable.Get(1114922723))
        {
            decimal taxBase;
            taxBase = Math.Round(0.9166666666666666666666666667m * secondAmount, AppSettings.DecimalPlaces);
            secondComputed = Math.Round((Convert.ToDecimal(feeEdit2.EditValue) / 100) * taxBase, AppSettings.DecimalPlaces);
        }
        else
            secondComputed = Math.Round((Convert.ToDecimal(feeEdit2.EditValue) / 100) * secondAmount, AppSettings.DecimalPlaces);

        firstExtra = Math.Round(firstExtra, AppSettings.DecimalPlaces);
        secondExtra = Math.Round(secondExtra, AppSettings.DecimalPlaces);

        // Of the three pricing types, the first type zeroes both percents and shows the row extras
        // as amounts but leaves them out of the difference. The second type shows the computed
        // charges and adds them to each side. The last type zeroes all four edits.
        if (pricingTypeCombo.Text.Equals(StringTable.Get(1115022791)))
        {
            discountEdit.EditValue = 0m;
            discountAmountEdit.EditValue = firstExtra;
            feeEdit2.EditValue = 0m;
            offsetEdit.EditValue = secondExtra;
            difference = secondAmount - firstAmount;
        }
        else if (pricingTypeCombo.Text.Equals(StringTable.Get(1114841010)))
        {
            discountAmountEdit.EditValue = firstComputed;
            offsetEdit.EditValue = secondComputed;
            // This reads back the value just written to discountAmountEdit, so the edit's stored value must
            // stay decimal-convertible. Example: 1200 plus 132 gives 1332 for the first side.
            firstAmount += Convert.ToDecimal(discountAmountEdit.EditValue);
            secondAmount += Convert.ToDecimal(offsetEdit.EditValue);
            difference = secondAmount - firstAmount;
        }
        else
        {
            discountEdit.EditValue = 0m;
            discountAmountEdit.EditValue = 0m;
            feeEdit2.EditValue = 0m;
            offsetEdit.EditValue = 0m;
            // These add the zeros just written, so in this branch the difference is the plain
            // second-minus-first sum.
            firstAmount += Convert.ToDecimal(discountAmountEdit.EditValue);
            secondAmount += Convert.ToDecimal(offsetEdit.EditValue);
            difference = secondAmount - firstAmount;
        }

        // Math.Round without a mode rounds a midpoint to even. With two places, 10.125 becomes
        // 10.12, unlike the away-from-zero rounding of the total below.
        difference = Math.Round(difference, AppSettings.DecimalPlaces);

        totalAmountEdit.EditValue = difference;

        // The deduction is added only for the two scenario values that InitializeDefaults can set
        // from TaxMode. For example, a difference of 50 and a deduction of 5 give 55. Every other
        // scenario uses the difference alone.
        if (scenarioText.Equals(StringTable.Get(1114679524)) || scenarioText.Equals(StringTable.Get(1114679528)))
            total = difference + deduction;
        else
            total = difference;

        total = Math.Round(total, AppSettings.DecimalPlaces, MidpointRounding.AwayFromZero);

        // ComputeAmountTotals reads quantityEdit, so this write must come before the call below,
        // or kind-2 payouts would use the previous total.
        quantityEdit.EditValue = total;
        reasonEdit.EditValue = firstQuantityTotal;
        websiteEdit.EditValue = secondQuantityTotal;

        // methodEdit's editability now depends on the row count, including rows that matched
        // neither side, together with the methodEditable flag captured in InitializeDefaults.
        AppDataService.SetEditableByCount(methodEdit, methodEditable, rowCount);

        ComputeAmountTotals();

        ClearPendingMode();
    }

    private void UpdateStatusText()
    {
        // Edition 100 shows the full status text. Edition 55 shows nothing, but only in mode 0.
        // Every other case shows the default text.
        if (AppState.EditionCode == 100)
            statusLabel.Text = AppSettings.FullStatusText;
        else if (AppState.EditionCode == 55 && AppState.CurrentMode == 0)
            statusLabel.Text = string.Empty;
        else
            statusLabel.Text = AppSettings.DefaultStatusText;
    }

    /// <summary>
    /// Returns SaveEntry's result and message unchanged, with true passed as SaveEntry's first
    /// argument.
    /// </summary>
    private int ReadEditState(out string message)
    {
        return SaveEntry(true, out message);
    }
}
