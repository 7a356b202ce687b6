/*
 * Resets a calculation form to a blank new record, sets which controls can be edited from
 * permission checks and the license role, arranges the line grid's columns for the selected tab,
 * and recalculates four adjustment totals: unitCost, unitPrice, markupValue and taxValue.
 * InitializeNewRecord reads settings through a fresh JournalWriter3, clears fields and editors,
 * refills combos and lookups, rebuilds the tables and rebinds the grid. ApplyReadOnlyState first
 * applies the readOnly flag to every control, then lets later permission and role checks override
 * single controls, so the order of its steps decides the result. LoadAdjustments refreshes fields
 * through the binder by reference and then runs ComputeAdjustments, which derives the totals from
 * percentEdit, from baseEdit minus amountEdit2, or from the grid rows. PublishTotalsChange pushes
 * the payment fields to the overlay.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

public sealed partial class CalculationForm : DevExpress.XtraEditors.XtraForm
{
    private void InitializeNewRecord()
    {
        // The log load is skipped when isFiltered is set (a reload).
        if (!isFiltered)
        {
            // Runs before ClearState and before any field is reset, so the history entry is
            // written with codeValue and the rest of the state as they stood before the reset.
            binder.SaveHistory(codeValue, createLogTitle, false, string.Empty, string.Empty);
        }

        ClearState();

        // A new JournalWriter3 replaces recordLoader on every reset. Each setting below is read
        // through it, so these fields always reflect the current stored values rather than the
        // ones from an earlier record.
        recordLoader = new JournalWriter3();

        priceCaption = recordLoader.FindIisValue(StringTable.Get(1114690814));
        priceSource = recordLoader.FindIisValue(StringTable.Get(1114690762));
        availablePrice = recordLoader.FindIisValue(StringTable.Get(1114690588));
        periodCode = recordLoader.FindIisValue(StringTable.Get(1114690784));
        ratePeriod = recordLoader.FindIisValue(StringTable.Get(1114690722));
        // ratePeriod2 is not looked up on its own; it starts as a copy of ratePeriod.
        ratePeriod2 = ratePeriod;
        availablePrice2 = recordLoader.FindIisValue(StringTable.Get(1114690708));
        decimalSetting = recordLoader.FindIisValue(StringTable.Get(1114690560));
        costDivisor = recordLoader.FindIisValue(StringTable.Get(1114690612));
        priceDivisor = recordLoader.FindIisValue(StringTable.Get(1114690597));
        mainPrice = recordLoader.FindIisValue(StringTable.Get(1114690989));
        mainPrice2 = recordLoader.FindIisValue(StringTable.Get(1114690903));
        marginSetting = recordLoader.FindIisValue(StringTable.Get(1114690745));
        descriptionText = recordLoader.FindIisValue(StringTable.Get(1114690916));
        operationType = recordLoader.FindIisValue(StringTable.Get(1114688346));
        operationRuleType = recordLoader.FindIisValue(StringTable.Get(1114688130));
        operationRuleValue = recordLoader.FindIisValue(StringTable.Get(1114688159));
        defaultCustomerSetting = recordLoader.FindIisValue(StringTable.Get(1114690070));
        welcomeMessage = recordLoader.FindIisValue(StringTable.Get(1114690268));

        // A new instance is assigned to the lookupPopulator field on each reset. The two currency
        // titles below are read from it.
        lookupPopulator = new LookUpPopulator();
        baseCurrency = lookupPopulator.GetTitle(StringTable.Get(1114650478));
        accountCurrency = lookupPopulator.GetTitle(StringTable.Get(1114680075));

        ((System.Windows.Forms.Control)codeEdit).Text = string.Empty;
        codeEdit2.EditValue = AppSettings.DefaultCode;
        // The date source depends on whether the editor is read-only, and ApplyReadOnlyState sets
        // that flag. An editable date starts at the local clock. A locked date comes from
        // priceCalculator, so the user gets the calculator's date and cannot change it.
        if (!(dateEdit.Properties.ReadOnly))
        {
            dateEdit.EditValue = System.DateTime.Now;
        }
        else
        {
            dateEdit.EditValue = priceCalculator.GetCurrentDate();
        }

        // lastCustomer and customerLookup are blanked here and then set again at 168–169 to the
        // default customer, after the lookup has been refilled.
        lastCustomer = string.Empty;
        customerLookup.EditValue = string.Empty;
        searchEdit.EditValue = string.Empty;
        ((System.Windows.Forms.Control)categoryCombo).Text = string.Empty;

        // The numeric editors get decimal zero (0m), so the Convert.ToDecimal reads in
        // ComputeAdjustments and PublishTotalsChange see 0 rather than an empty value.
        rateEdit.EditValue = 0m;
        amountEdit.EditValue = 0m;
        amountEdit2.EditValue = 0m;
        commissionPercentEdit.EditValue = 0m;
        commissionEdit.EditValue = 0m;
        adjustmentEdit.EditValue = 0m;
        quantityEdit.EditValue = AppSettings.DefaultQuantity;
        codeEdit3.EditValue = string.Empty;
        quantityEdit2.EditValue = 0m;
        amountEdit3.EditValue = 0m;
        ((System.Windows.Forms.Control)descriptionEdit).Text = string.Empty;
        // The grid is detached before BuildItemTable and the other builders run. At 212 it is
        // bound to entryTable again.
        itemGrid.DataSource = null;

        settingsEdit = PermissionChecker.ChildSettings;
        baseEdit.EditValue = 0m;
        pictureEdit.Image = null;
        currentCode = string.Empty;
        openingAmount = 0;
        savedKey = string.Empty;
        savedName = string.Empty;
        savedGroup = string.Empty;
        savedRegion = string.Empty;
        unitCost = 0;
        unitPrice = 0;
        markupValue = 0;
        taxValue = 0;
        hasLoadedRecord = false;
        recordKey = string.Empty;
        recordName = StringTable.Get(1114680445);
        recordGroup = string.Empty;
        recordCategory = string.Empty;
        recordOwner = string.Empty;
        recordRegion = string.Empty;
        recordStatus = string.Empty;
        recordSource = string.Empty;
        recordNote = string.Empty;
        recordLevel = -1;
        recordSummary = string.Empty;
        recordCode = string.Empty;
        quantity = 0;
        unitPrice2 = 0;
        totalAmount = 0;
        recordReference = string.Empty;
        isTaxable = false;
        codeTextBox.EditValue = string.Empty;
        recordLabel = string.Empty;
        recordTag = string.Empty;
        recordSubject = string.Empty;
        recordDetail = string.Empty;
        recordRemark = string.Empty;
        recordComment = string.Empty;
        recordType = string.Empty;
        recordClass = string.Empty;

        // paymentMode, modeKey and the starting value of operatorId come from the same table
        // entry. DocumentKind is also compared with that entry at 215.
        paymentMode = StringTable.Get(1114669486);
        pendingAmount = 0;
        roundingAmount = 0;
        isBulkEdit = AppSettings.BulkEditDefault;
        batchId = string.Empty;
        ((System.Windows.Forms.Control)statusLabel2).Text = StringTable.Get(1115434854) + batchId;
        // LoadCodeValue runs twice during a reset: here with an empty key, and at 170 with the
        // default customer once the lookups are filled.
        LoadCodeValue(string.Empty);
        feeAmount = 0;
        paidAmount = 0;
        cashAmount = 0;
        dueAmount = 0;
        refundAmount = 0;
        chargeAmount3 = 0;
        balanceAmount = 0;
        paymentNote = string.Empty;
        cardNumber = string.Empty;
        cardHolder = string.Empty;
        chequeNumber = string.Empty;
        bankName = string.Empty;
        voucherNumber = string.Empty;
        lineCounter = 0;

        baseRate = 0;
        modeKey = StringTable.Get(1114669486);

        basisCode = string.Empty;
        basisAmount = 0;

        ValueConverter.ShowStatus(UiHelper.EmptyText);

        binder.FillCodeCombo(categoryCombo);
        binder.SetupLookUpFiltered(customerLookup, StringTable.Get(1114699693));
        binder.SetupLookUpFiltered(ownerLookup, StringTable.Get(1114840329));
        // FillByMode reads dateMode and returns isCompact through its out parameter, so isCompact
        // follows the current edit mode after every reset.
        binder.FillByMode(categoryCombo2, dateMode, out isCompact);

        binder.FillTypeCombo(typeCombo);
        binder.FillStatusCombo(statusComboBox);

        remarks = string.Empty;

        // The three tables are rebuilt before LoadRateTable runs and before the grid is bound to
        // entryTable at 212.
        BuildItemTable();
        BuildExportTable();
        BuildPendingTable();

        LoadRateTable(null);

        // sourceCode and sourceDate capture the starting category and date only after
        // categoryCombo2 has been filled and dateEdit has been set above.
        sourceCode = ((System.Windows.Forms.Control)categoryCombo2).Text;
        sourceDate = dateEdit.DateTime;
        picturePanel.Visible = AppSettings.ShowExtraPanel;

        // Counts from the date now in dateEdit. For example, DueDays of 30 puts dueDate thirty
        // days after that date.
        dueDate = dateEdit.DateTime.AddDays(AppSettings.DueDays);

        customerLookup.EditValue = AppSettings.DefaultCustomer;
        lastCustomer = customerLookup.EditValue.ToString();
        LoadCodeValue(customerLookup.EditValue.ToString());

        percentEdit.EditValue = 0m;
        ValueConverter.FormatAmount(percentEdit, false);
        ValueConverter.FormatRate(rateEdit);
        ValueConverter.FormatQuantity(amountEdit);
        ValueConverter.FormatQuantity(amountEdit2);
        ValueConverter.FormatPercent(commissionPercentEdit);
        ValueConverter.FormatAmount(commissionEdit, true);
        ValueConverter.FormatAmount(baseEdit, true);
        ValueConverter.FormatAmount(adjustmentEdit, true);
        ValueConverter.FormatQuantity(quantityEdit, true);
        ValueConverter.FormatQuantity(quantityEdit2, true);
        ValueConverter.FormatAmount(amountEdit3, true);
        ValueConverter.FormatQuantity(quantityRepository);
        ValueConverter.FormatPercent(percentRepository);
        ValueConverter.FormatQuantity(quantityRepository2);
        ValueConverter.FormatPrice(priceRepository);
        ValueConverter.FormatPrice(priceRepository2);
        ValueConverter.FormatPrice(priceRepository3);
        ValueConverter.FormatPrice(priceRepository4);
        ValueConverter.FormatRate(rateRepository);
        ValueConverter.FormatCount(countColumn);
        ValueConverter.FormatCount(priceColumn);
        ValueConverter.FormatCount(rangeColumn4);
        ValueConverter.FormatPrice(bonusColumn);
        ValueConverter.FormatPercent(discountColumn);
        ValueConverter.FormatPercent(selectionColumn1);
        ValueConverter.FormatPercent(selectionColumn2);
        ValueConverter.FormatPercent(selectionColumn3);
        ValueConverter.FormatPrice(anchorColumn);
        // The date editor is formatted only after the other editors, and its format depends on the
        // edit mode, as the comment below says.
        ValueConverter.FormatRate(extraColumn);
        // The date editor's format depends on the edit mode: new uses the quantity format and
        // any other mode the amount format.
        if (dateMode == ValueConverter.EditMode.New)
        {
            ValueConverter.FormatQuantity(dateEdit);
        }
        else
        {
            ValueConverter.FormatAmount(dateEdit);
        }
        itemGrid.DataSource = entryTable;

        // regimeCode starts from DocumentRegime and is replaced only when DocumentKind equals one
        // of three table entries. The first match wins. If none matches, the default from
        // DocumentRegime stays.
        regimeCode = AppSettings.DocumentRegime.ToString();
        if (AppSettings.DocumentKind.Equals(StringTable.Get(1114669486)))
        {
            regimeCode = StringTable.Get(1114675993);
        }
        else if (AppSettings.DocumentKind.Equals(StringTable.Get(1114680445)))
        {
            regimeCode = StringTable.Get(1114679524);
        }
        else if (AppSettings.DocumentKind.Equals(StringTable.Get(1114674242)))
        {
            regimeCode = StringTable.Get(1114679528);
        }

        // The audit log is cleared and then started again for the configured user and station, so
        // entries from the previous record are dropped.
        AuditLog.Clear();
        AuditLog.Begin(AppSettings.AuditUser, AppSettings.AuditStation);
        // The overlay is not refreshed while isLoading is set.
        if (!isLoading)
        {
            OverlayManager.UpdateOverlay();
        }
        // This is reset after the tables are rebuilt and rebound, so the new record starts with
        // the flag false whatever the steps above did.
        lineTableChanged = false;

        // These are the same settings the general tab reads in ApplyTabLayout, so the range
        // columns match that layout from the start.
        rangeColumn1.Visible = AppSettings.ShowFirstRangeColumn;
        rangeColumn2.Visible = AppSettings.ShowSecondRangeColumn;
        rangeColumn3.Visible = AppSettings.ShowThirdRangeColumn;
        rangeColumn4.Visible = AppSettings.ShowFourthRangeColumn;
        rangeTotalColumn.Visible = AppSettings.ShowRangeTotals;
        rangeTotalColumn2.Visible = AppSettings.ShowRangeTotals;

        // An event-style handler is called directly here, with null sender and arguments.
        UpdateFieldVisibility(null, null);

        searchEdit.Visible = false;
    }

    /// <summary>
    /// Applies readOnly to the form's editors and buttons, then lets permission checks override
    /// single controls in a fixed order. Locks at 250 and 259, role hiding at 370, and
    /// ApplySectionVisibility at the end all win over the general flag.
    /// </summary>
    private void ApplyReadOnlyState(bool readOnly)
    {
        // One permission key is checked at two levels. Edit access locks codeEdit and Change
        // access locks dateEdit, whatever readOnly is. Because the date lock also decides which
        // date source InitializeNewRecord uses, this check changes how a new record's date is set.
        if (accessChecker.Check(StringTable.Get(1115425486), PermissionChecker.AccessLevel.Edit, true))
        {
            codeEdit.Properties.ReadOnly = true;
        }
        else
        {
            codeEdit.Properties.ReadOnly = readOnly;
        }

        if (accessChecker.Check(StringTable.Get(1115425486), PermissionChecker.AccessLevel.Change, true))
        {
            dateEdit.Properties.ReadOnly = true;
        }
        else
        {
            dateEdit.Properties.ReadOnly = readOnly;
        }

        customerLookup.Properties.ReadOnly = readOnly;
        ownerLookup.Properties.ReadOnly = readOnly;
        searchEdit.Properties.ReadOnly = readOnly;
        categoryCombo.Properties.ReadOnly = readOnly;
        rateEdit.Properties.ReadOnly = readOnly;
        categoryCombo2.Properties.ReadOnly = readOnly;
        baseEdit.Properties.ReadOnly = readOnly;
        amountEdit.Properties.ReadOnly = readOnly;
        amountEdit2.Properties.ReadOnly = readOnly;
        // commissionPercentEdit stays read-only in every case. codeTextBox at 284 is treated the
        // same way.
        commissionPercentEdit.Properties.ReadOnly = true;
        commissionEdit.Properties.ReadOnly = readOnly;
        percentEdit.Properties.ReadOnly = readOnly;
        adjustmentEdit.Properties.ReadOnly = readOnly;
        descriptionEdit.Properties.ReadOnly = readOnly;
        codeEdit3.Properties.ReadOnly = readOnly;
        quantityEdit.Properties.ReadOnly = readOnly;
        codeTextBox.Properties.ReadOnly = true;
        typeCombo.Properties.ReadOnly = readOnly;

        addButton.Enabled = !readOnly;
        duplicateButton.Enabled = !readOnly;
        resetButton.Enabled = !readOnly;
        addLineButton.Enabled = !readOnly;
        moveDownButton.Enabled = !readOnly;
        editButton.Enabled = !readOnly;
        deleteButton.Enabled = !readOnly;
        clearButton.Enabled = !readOnly;
        ownerLookup.Enabled = !readOnly;

        // When this permission check passes, the four tool buttons are disabled even if readOnly
        // is false. Otherwise they follow readOnly.
        if (accessChecker.Check(StringTable.Get(1115366410), PermissionChecker.AccessLevel.Any, false))
        {
            browseButton.Enabled = false;
            costButton.Enabled = false;
            marginButton.Enabled = false;
            downloadButton.Enabled = false;
        }
        else
        {
            browseButton.Enabled = !readOnly;
            costButton.Enabled = !readOnly;
            marginButton.Enabled = !readOnly;
            downloadButton.Enabled = !readOnly;
        }

        // These columns are locked here unconditionally. Only the permission checks at 325 and 339
        // unlock them again, and those checks ignore readOnly.
        bonusColumn.OptionsColumn.ReadOnly = true;
        discountColumn.OptionsColumn.ReadOnly = true;

        selectionColumn1.OptionsColumn.ReadOnly = true;
        selectionColumn2.OptionsColumn.ReadOnly = true;
        selectionColumn3.OptionsColumn.ReadOnly = true;

        // This overrides 275–276: both amount editors are locked and disabled here. Only the
        // permission at 325 reopens them, and it does so even when readOnly is true.
        amountEdit.Properties.ReadOnly = true;
        amountEdit2.Properties.ReadOnly = true;
        amountEdit.Enabled = false;
        amountEdit2.Enabled = false;

        // operatorId is rebuilt on every call. It starts from one table entry and gains one marker
        // for each of the two permissions granted below. With both granted, it holds the base
        // entry followed by both markers in that order.
        operatorId = StringTable.Get(1114669486);
        if (accessChecker.Check(StringTable.Get(1115387382), PermissionChecker.AccessLevel.Any, false))
        {
            discountColumn.OptionsColumn.ReadOnly = false;

            selectionColumn1.OptionsColumn.ReadOnly = false;
            selectionColumn2.OptionsColumn.ReadOnly = false;
            selectionColumn3.OptionsColumn.ReadOnly = false;

            amountEdit.Properties.ReadOnly = false;
            amountEdit2.Properties.ReadOnly = false;
            amountEdit.Enabled = true;
            amountEdit2.Enabled = true;
            operatorId += StringTable.Get(1114680445);
        }
        if (accessChecker.Check(StringTable.Get(1115387290), PermissionChecker.AccessLevel.Any, false))
        {
            bonusColumn.OptionsColumn.ReadOnly = false;
            operatorId += StringTable.Get(1114674242);
        }

        // The history button and label are hidden unless this permission is granted. Nothing in
        // this method shows them again.
        if (!accessChecker.Check(StringTable.Get(1115444500), PermissionChecker.AccessLevel.Any, false))
        {
            historyButton.Visible = false;
            historyLabel.Visible = false;
        }

        // When this check passes, the duplicate button, customer lookup and print button are
        // disabled, overriding 288 and any earlier state.
        if (accessChecker.Check(StringTable.Get(1115444536), PermissionChecker.AccessLevel.Any, false))
        {
            duplicateButton.Enabled = false;
            customerLookup.Enabled = false;
            printButton.Enabled = false;
        }

        // addLineButton is enabled here even when readOnly is true. This check runs after the
        // general button states, so it overrides them.
        if (accessChecker.Check(StringTable.Get(1115434775), PermissionChecker.AccessLevel.Any, false))
        {
            addLineButton.Enabled = true;
            ownerLookup.Enabled = false;
            resetButton.Enabled = false;
        }

        // The action panel and grid follow readOnly only. Permission checks do not affect them.
        actionPanel.Enabled = !readOnly;
        itemGrid.Enabled = !readOnly;

        // Cashier and guest roles get the four tool buttons both disabled and hidden, whatever the
        // earlier permission checks decided.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Cashier || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Guest)
        {
            browseButton.Enabled = false;
            costButton.Enabled = false;
            marginButton.Enabled = false;
            downloadButton.Enabled = false;

            browseButton.Visible = false;
            costButton.Visible = false;
            marginButton.Visible = false;
            downloadButton.Visible = false;
        }

        // Runs after the role check, so ApplySectionVisibility can show downloadButton again
        // even for cashier or guest roles.
        ApplySectionVisibility();
    }

    /// <summary>
    /// Shows or hides the label, amountEdit3 and downloadButton as one group, based on
    /// ShowSpecialAmount. Its visibility result for downloadButton replaces whatever
    /// ApplyReadOnlyState set before calling it.
    /// </summary>
    private void ApplySectionVisibility()
    {
        if (AppSettings.ShowSpecialAmount)
        {
            downloadLabel.Visible = true;
            amountEdit3.Visible = true;
            downloadButton.Visible = true;
        }
        else
        {
            downloadLabel.Visible = false;
            amountEdit3.Visible = false;
            downloadButton.Visible = false;
        }
    }

    /// <summary>
    /// For each of five grid columns, its AlwaysFocus setting forces focus on. Otherwise the column
    /// follows allowFocus. So passing false blocks focus only on the columns whose setting is off.
    /// </summary>
    private void ApplyFocusPolicy(bool allowFocus)
    {
        if (AppSettings.AlwaysFocusPrice)
        {
            priceColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            priceColumn.OptionsColumn.AllowFocus = allowFocus;
        }

        if (AppSettings.AlwaysFocusQuantity)
        {
            quantityColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            quantityColumn.OptionsColumn.AllowFocus = allowFocus;
        }

        if (AppSettings.AlwaysFocusBonus)
        {
            bonusColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            bonusColumn.OptionsColumn.AllowFocus = allowFocus;
        }

        if (AppSettings.AlwaysFocusDiscount)
        {
            discountColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            discountColumn.OptionsColumn.AllowFocus = allowFocus;
        }

        if (AppSettings.AlwaysFocusExtra)
        {
            extraColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            extraColumn.OptionsColumn.AllowFocus = allowFocus;
        }
    }

    /// <summary>
    /// Only the general tab and the special tab are handled. With any other tab selected, no column
    /// changes.
    /// </summary>
    private void ApplyTabLayout()
    {
        if (detailTabs.SelectedTabPage == generalTab)
        {
            // Each range column takes a slot even when it is hidden, because index is increased
            // after every if/else. The positions are therefore fixed: code 0, name 1, unit 2,
            // ranges 3–6, count 7, price 8, quantity 9, bonus 10, discount 11, anchor 12, and the
            // two totals 13 and 14. With only the second range shown, it sits at 4 and count still
            // sits at 7.
            int index = 0;
            countColumn.Visible = true;
            priceColumn.Visible = true;
            bonusColumn.Visible = true;
            quantityColumn.Visible = true;
            anchorColumn.Visible = true;
            extraColumn.Visible = true;
            selectionColumn1.Visible = false;
            selectionColumn2.Visible = false;
            selectionColumn3.Visible = false;

            rangeColumn1.Visible = AppSettings.ShowFirstRangeColumn;
            rangeColumn2.Visible = AppSettings.ShowSecondRangeColumn;
            rangeColumn3.Visible = AppSettings.ShowThirdRangeColumn;
            rangeColumn4.Visible = AppSettings.ShowFourthRangeColumn;
            rangeTotalColumn.Visible = AppSettings.ShowRangeTotals;
            rangeTotalColumn2.Visible = AppSettings.ShowRangeTotals;

            codeColumn.VisibleIndex = index;
            index++;
            nameColumn.VisibleIndex = index;
            index++;
            unitColumn.VisibleIndex = index;
            index++;

            if (!AppSettings.ShowFirstRangeColumn)
            {
                rangeColumn1.VisibleIndex = -1;
            }
            else
            {
                rangeColumn1.VisibleIndex = index;
            }
            index++;

            if (!AppSettings.ShowSecondRangeColumn)
            {
                rangeColumn2.VisibleIndex = -1;
            }
            else
            {
                rangeColumn2.VisibleIndex = index;
            }
            index++;

            if (!AppSettings.ShowThirdRangeColumn)
            {
                rangeColumn3.VisibleIndex = -1;
            }
            else
            {
                rangeColumn3.VisibleIndex = index;
            }
            index++;

            if (!AppSettings.ShowFourthRangeColumn)
            {
                rangeColumn4.VisibleIndex = -1;
            }
            else
            {
                rangeColumn4.VisibleIndex = index;
            }
            index++;

            countColumn.VisibleIndex = index;
            index++;
            priceColumn.VisibleIndex = index;
            index++;
            quantityColumn.VisibleIndex = index;
            index++;
            bonusColumn.VisibleIndex = index;
            index++;
            discountColumn.VisibleIndex = index;
            index++;
            anchorColumn.VisibleIndex = index;
            index++;

            selectionColumn1.VisibleIndex = -1;
            selectionColumn2.VisibleIndex = -1;
            selectionColumn3.VisibleIndex = -1;

            // The total columns take the next two indexes, 13 and 14, only when ShowRangeTotals is
            // on. Otherwise both are hidden with -1.
            if (!AppSettings.ShowRangeTotals)
            {
                rangeTotalColumn.VisibleIndex = -1;
                rangeTotalColumn2.VisibleIndex = -1;
            }
            else
            {
                rangeTotalColumn.VisibleIndex = index;
                index++;
                rangeTotalColumn2.VisibleIndex = index;
                index++;
            }

            // skipRefresh is set just before UpdateFieldVisibility is called. The special-tab
            // branch leaves it unchanged.
            skipRefresh = true;
            UpdateFieldVisibility(null, null);
        }
        else if (detailTabs.SelectedTabPage == specialTabPage)
        {
            countColumn.Visible = false;
            priceColumn.Visible = false;
            bonusColumn.Visible = false;
            quantityColumn.Visible = false;
            anchorColumn.Visible = false;
            extraColumn.Visible = false;
            selectionColumn1.Visible = true;
            selectionColumn2.Visible = true;
            selectionColumn3.Visible = true;
            rangeColumn1.Visible = false;
            rangeColumn2.Visible = false;
            rangeColumn3.Visible = false;
            rangeColumn4.Visible = false;

            // Nothing in this method sets nameColumn's AllowEdit back to true, including the
            // general-tab branch.
            nameColumn.OptionsColumn.AllowEdit = false;

            // Fixed positions 0–6. discountColumn is not hidden on either tab, so it sits at 11 on
            // the general tab and at 3 here.
            codeColumn.VisibleIndex = 0;
            nameColumn.VisibleIndex = 1;
            unitColumn.VisibleIndex = 2;
            discountColumn.VisibleIndex = 3;
            selectionColumn1.VisibleIndex = 4;
            selectionColumn2.VisibleIndex = 5;
            selectionColumn3.VisibleIndex = 6;
            rangeTotalColumn.Visible = false;
            rangeTotalColumn2.Visible = false;

            countColumn.VisibleIndex = -1;
            priceColumn.VisibleIndex = -1;
            quantityColumn.VisibleIndex = -1;
            bonusColumn.VisibleIndex = -1;
            anchorColumn.VisibleIndex = -1;
        }
    }

    /// <summary>
    /// A posted (viewed) record becomes an edit and the buttons follow the new mode. In any other mode nothing happens.
    /// </summary>
    private void ResetDraftMode()
    {
        if (dateMode == ValueConverter.EditMode.Posted)
        {
            dateMode = ValueConverter.EditMode.Edit;
            // ApplyModeState runs only when the mode actually changes from Posted to Edit.
            ApplyModeState();
        }
    }

    private void ShowCurrentRate()
    {
        // The format string is a table entry followed by the digit count. For example,
        // DecimalPlaces of 2 appends "2" to that entry.
        decimal amount = System.Convert.ToDecimal(percentEdit.EditValue);

        AuditLog.Write(StringTable.Get(1115444525), amount.ToString(StringTable.Get(1114674954) + AppSettings.DecimalPlaces.ToString()));
    }

    private void PublishTotalsChange()
    {
        // difference is the percentEdit value minus feeAmount. Its sign picks the caption and its
        // absolute value becomes the overlay limit. For example, amount 80 with fee 100 gives -20:
        // the first caption, with a limit of 20. Equal values give the second caption with a limit
        // of 0.
        decimal amount = System.Convert.ToDecimal(percentEdit.EditValue);
        decimal difference = amount - feeAmount;
        string caption = string.Empty;

        if (feeAmount > amount)
        {
            // Negative Value
            caption = StringTable.Get(1114760331);
        }
        else
        {
            // Positive Value
            caption = StringTable.Get(1115483642);
        }

        // Sends the current payment fields to the overlay as they stand. Nothing here recalculates
        // them.
        OverlayManager.SetOverlayPaid(paidAmount);
        OverlayManager.SetOverlayDue(dueAmount);
        OverlayManager.SetOverlayRefund(refundAmount);
        OverlayManager.SetOverlayCredit(chargeAmount3);
        OverlayManager.SetOverlayBalance(balanceAmount);
        OverlayManager.SetOverlayFee(feeAmount);
        OverlayManager.SetOverlayLimit(Math.Abs(difference));
        OverlayManager.SetOverlayText(caption);
    }

    private void CloseOpenPreviews()
    {

        // When isExempt is set, no open form is refreshed.
        if (isExempt)
        {
            return;
        }

        // Goes through the open forms and calls RefreshView on each one whose Name matches the
        // table entry. A form with that name must be a ChildForm, or the cast throws
        // InvalidCastException.
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form form = Application.OpenForms[i];
            if (form.Name.Equals(StringTable.Get(1115444700)))
            {
                ((ChildForm)form).RefreshView();
            }
        }
    }

    private void LoadDocumentNumber()
    {
        ((System.Windows.Forms.Control)codeEdit).Text = historyLogger.ReadValue();
        // codeValue mirrors the editor text, and SaveHistory in InitializeNewRecord logs that
        // value on the next reset.
        codeValue = ((System.Windows.Forms.Control)codeEdit).Text;
    }

    private void ResetDocumentNumber()
    {
        // This must run first: InitializeNewRecord blanks codeEdit, so writing the number before
        // it would be lost. Its SaveHistory call also still sees the previous codeValue.
        InitializeNewRecord();
        ((System.Windows.Forms.Control)codeEdit).Text = StringTable.Get(1114699045);
        codeValue = ((System.Windows.Forms.Control)codeEdit).Text;
    }

    private void LoadAdjustments()
    {
        // The binder is keyed by the four saved fields and fills twelve fields by reference.
        // ComputeAdjustments then uses the current field values.
        binder.LoadAmountsByType(savedKey, savedName, savedGroup, savedRegion, ref unitPrice3, ref lineTotal, ref netAmount, ref grossAmount, ref pageSize, ref maxRows, ref firstRow, ref lastRow, ref rowOffset, ref retryCount, ref sortIndex, ref focusIndex);
        ComputeAdjustments();
    }

    /// <summary>
    /// Four totals are calculated in parallel, each from its own method, basis and rate. Method 0
    /// or 5 keeps the current total. Every other method starts from 0. Method 2 uses percentEdit
    /// and method 4 uses baseEdit minus amountEdit2; for both, basis 1 takes rate percent and any
    /// other basis takes the flat rate. Methods 1 and 3 add per grid row.
    /// </summary>
    private void ComputeAdjustments()
    {
        if (costMethod != 0 && costMethod != 5)
        {
            unitCost = 0;
        }

        if (priceMethod != 0 && priceMethod != 5)
        {
            unitPrice = 0;
        }

        if (markupMethod != 0 && markupMethod != 5)
        {
            markupValue = 0;
        }

        if (taxMethod != 0 && taxMethod != 5)
        {
            taxValue = 0;
        }

        // The grid table is read here but is used only by the row loop. Methods 2 and 4 are
        // settled before the null check.
        DataTable table = (DataTable)itemGrid.DataSource;

        if (costMethod == 2)
        {
            if (costBasis == 1)
            {
                // Example: costRate 10 with percentEdit 250 gives unitCost 25.
                unitCost = (costRate / 100) * Convert.ToDecimal(percentEdit.EditValue);
            }
            else
            {
                unitCost = costRate;
            }
        }

        if (priceMethod == 2)
        {
            if (priceBasis == 1)
            {
                unitPrice = (priceRate / 100) * Convert.ToDecimal(percentEdit.EditValue);
            }
            else
            {
                unitPrice = priceRate;
            }
        }

        if (markupMethod == 2)
        {
            if (markupBasis == 1)
            {
                markupValue = (markupRate / 100) * Convert.ToDecimal(percentEdit.EditValue);
            }
            else
            {
                markupValue = markupRate;
            }
        }

        if (taxMethod == 2)
        {
            if (taxBasis == 1)
            {
                taxValue = (taxRate / 100) * Convert.ToDecimal(percentEdit.EditValue);
            }
            else
            {
                taxValue = taxRate;
            }
        }

        if (costMethod == 4)
        {
            if (costBasis == 1)
            {
                // Example: costRate 5, baseEdit 1000 and amountEdit2 200 give 5% of 800, which is
                // 40.
                unitCost = (costRate / 100) * ((Convert.ToDecimal(baseEdit.EditValue) - Convert.ToDecimal(amountEdit2.EditValue)));
            }
            else
            {
                unitCost = costRate;
            }
        }

        if (priceMethod == 4)
        {
            if (priceBasis == 1)
            {
                unitPrice = (priceRate / 100) * (Convert.ToDecimal(baseEdit.EditValue) - Convert.ToDecimal(amountEdit2.EditValue));
            }
            else
            {
                unitPrice = priceRate;
            }
        }

        if (markupMethod == 4)
        {
            if (markupBasis == 1)
            {
                markupValue = (markupRate / 100) * (Convert.ToDecimal(baseEdit.EditValue) - Convert.ToDecimal(amountEdit2.EditValue));
            }
            else
            {
                markupValue = markupRate;
            }
        }

        if (taxMethod == 4)
        {
            if (taxBasis == 1)
            {
                taxValue = (taxRate / 100) * (Convert.ToDecimal(baseEdit.EditValue) - Convert.ToDecimal(amountEdit2.EditValue));
            }
            else
            {
                taxValue = taxRate;
            }
        }


        // With no table bound, the method returns here. The saved-field zeroing at 870–887 is then
        // skipped, so method 2 and 4 results stay even when a saved field is empty.
        if (table == null)
        {
            return;
        }

        // Method 1 adds to the total for each row. Basis 1 adds rate percent of the row's amount
        // column. For example, rate 10 over rows of 50 and 30 adds 8. Basis 2 adds the flat rate
        // once per row, so rate 3 over 4 rows adds 12. Any other basis adds nothing.
        foreach (DataRow row in table.Rows)
        {
            if (costMethod == 1)
            {
                if (costBasis == 1)
                {
                    unitCost += (costRate / 100) * ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
                }
                else if (costBasis == 2)
                {
                    unitCost += costRate;
                }
            }

            if (priceMethod == 1)
            {
                if (priceBasis == 1)
                {
                    unitPrice += (priceRate / 100) * ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
                }
                else if (priceBasis == 2)
                {
                    unitPrice += priceRate;
                }
            }

            if (markupMethod == 1)
            {
                if (markupBasis == 1)
                {
                    markupValue += (markupRate / 100) * ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
                }
                else if (markupBasis == 2)
                {
                    markupValue += markupRate;
                }
            }

            if (taxMethod == 1)
            {
                if (taxBasis == 1)
                {
                    taxValue += (taxRate / 100) * ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
                }
                else if (taxBasis == 2)
                {
                    taxValue += taxRate;
                }
            }

            // Method 3 adds, per row, CalculateAmount of the row's two text columns and its
            // decimal column. The same call is repeated for each total that uses method 3.
            if (costMethod == 3)
            {
                unitCost += CalculateAmount(ValueConverter.ToText(row[StringTable.Get(1114663214)]), ValueConverter.ToText(row[StringTable.Get(1114663403)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
            }

            if (priceMethod == 3)
            {
                unitPrice += CalculateAmount(ValueConverter.ToText(row[StringTable.Get(1114663214)]), ValueConverter.ToText(row[StringTable.Get(1114663403)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
            }

            if (markupMethod == 3)
            {
                markupValue += CalculateAmount(ValueConverter.ToText(row[StringTable.Get(1114663214)]), ValueConverter.ToText(row[StringTable.Get(1114663403)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
            }

            if (taxMethod == 3)
            {
                taxValue += CalculateAmount(ValueConverter.ToText(row[StringTable.Get(1114663214)]), ValueConverter.ToText(row[StringTable.Get(1114663403)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
            }
        }

        // These checks run after all the methods. A total is forced to 0 when its saved field is
        // exactly string.Empty. A null field does not equal string.Empty, so only an empty string
        // triggers this. After InitializeNewRecord all four fields are empty, so all four totals
        // end at 0 when a table is bound.
        if (savedKey == string.Empty)
        {
            unitCost = 0;
        }

        if (savedName == string.Empty)
        {
            unitPrice = 0;
        }

        if (savedGroup == string.Empty)
        {
            markupValue = 0;
        }

        if (savedRegion == string.Empty)
        {
            taxValue = 0;
        }
    }

    /// <summary>
    /// Assigned anew in each InitializeNewRecord call and used there to read the base and account
    /// currency titles.
    /// </summary>
    private LookUpPopulator lookupPopulator;
}
