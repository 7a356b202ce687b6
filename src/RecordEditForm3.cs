public sealed partial class RecordEditForm3 : DevExpress.XtraEditors.XtraForm {
    /// <summary>
    /// The six service fields from here through itemLookup are assigned in both constructors before
    /// ApplyModeState runs. Four of them take ConfigValues.Session, and CacheEntryStore takes
    /// contextCode.
    /// </summary>
    QueryRunner queryRunner;
    AppDataService appDataService;
    JournalWriter3 journalWriter;
    CacheEntryStore cacheEntryStore;
    /// <summary>
    /// Despite its name, this holds a PriceCalculator3. ResetFields uses it for GetDatabaseTime and
    /// RecalculateTotals uses it for CalculateRateAmount.
    /// </summary>
    PriceCalculator3 DateProvider;
    ItemLookup2 itemLookup;

    /// <summary>
    /// ResetFields rebuilds all three tables on every call and binds mainTable to itemsGrid.
    /// RecalculateTotals reads mainTable back through the grid's DataSource.
    /// </summary>
    System.Data.DataTable mainTable, detailTable, secondaryTable;

    /// <summary>
    /// BuildMainTable sets this back to 0 each time it creates a new mainTable, so it never carries
    /// over from a previous table.
    /// </summary>
    int highestSequence;
    string detailBatchKey = StringTable.ains(1114743169);
    string captionText = StringTable.ains(1114746485);
    string auxiliaryText = StringTable.ains(1114679925);

    /// <summary>
    /// Stays empty for the parameterless constructor. The other constructor sets it from its second
    /// argument before CacheEntryStore is built, so the store receives that value.
    /// </summary>
    string contextCode = string.Empty;
    /// <summary>
    /// OnFormLoad passes this to LoadHeader in membatalkan_transaksi mode. GenerateCode and
    /// SetDefaultCode set it equal to codeEdit.Text.
    /// </summary>
    string transactionCode = string.Empty;
    string selectionText = string.Empty;
    /// <summary>
    /// ResetFields refills all four from journalWriter.FindIisValue on every reset, each under its
    /// own StringTable key.
    /// </summary>
    string journalValue1 = string.Empty;
    string journalValue2 = string.Empty;
    string journalValue3 = string.Empty;
    string journalValue4 = string.Empty;

    bool flagEnabled;
    /// <summary>
    /// ResetFields clears these keys and the reserveAmount fields. LoadTaxRates passes the four
    /// keys as inputs to LoadAmountsByType.
    /// </summary>
    string amountKey1 = string.Empty;
    string amountKey2 = string.Empty;
    string amountKey3 = string.Empty;
    string amountKey4 = string.Empty;

    decimal reserveAmount1;
    decimal reserveAmount2;
    decimal reserveAmount3;
    decimal reserveAmount4;

    /// <summary>
    /// LoadTaxRates passes these eight codes and amountOne through amountFour by ref, so
    /// LoadAmountsByType writes straight into these fields.
    /// </summary>
    int codeOne, codeTwo, codeThree, codeFour, codeFive, codeSix, codeSeven, codeEight;
    /// <summary>
    /// ResetFields sets totalValue and totalCost to 0, and RecalculateTotals rebuilds them as
    /// column sums over the grid rows.
    /// </summary>
    decimal amountOne, amountTwo, amountThree, amountFour, totalValue, totalCost;

    /// <summary>
    /// Selects the ApplyModeState branch, the OnFormLoad branch and the dateEdit styling in
    /// ResetFields. RevertToEditMode moves update_transaksi back to membatalkan_transaksi.
    /// </summary>
    ValueConverter.EditMode editMode = ValueConverter.EditMode.biasa_transaksi;

    PermissionChecker permissionChecker;

    LineItem lineItem = new LineItem();
    string formatText = StringTable.ains(1114675993);
    string pendingCode = string.Empty;
    /// <summary>
    /// ResetFields sets this to false on every reset.
    /// </summary>
    bool isChanged = false;

    public string returnCode = string.Empty;

    System.ComponentModel.IContainer components;
    System.Windows.Forms.Panel headerPanel;
    DevExpress.XtraEditors.PanelControl buttonPanel;
    DevExpress.XtraEditors.SimpleButton modeButton;
    DevExpress.XtraEditors.SimpleButton optionButton;
    DevExpress.XtraEditors.SimpleButton submitButton;
    DevExpress.XtraGrid.GridControl itemsGrid;
    DevExpress.XtraGrid.Views.Grid.GridView itemsView;
    DevExpress.XtraGrid.Views.Grid.GridView secondaryView;
    DevExpress.XtraGrid.Views.Grid.GridView tertiaryView;
    DevExpress.XtraEditors.DateEdit dateEdit;
    DevExpress.XtraEditors.TextEdit codeEdit;
    DevExpress.XtraEditors.ComboBoxEdit typeCombo;
    DevExpress.XtraEditors.TextEdit referenceEdit;
    DevExpress.XtraEditors.TextEdit settingsEdit;
    DevExpress.XtraGrid.Columns.GridColumn transactionColumn;
    DevExpress.XtraGrid.Columns.GridColumn itemColumn;
    DevExpress.XtraGrid.Columns.GridColumn codeColumn;
    DevExpress.XtraGrid.Columns.GridColumn unitColumn;
    DevExpress.XtraGrid.Columns.GridColumn categoryColumn;
    DevExpress.XtraGrid.Columns.GridColumn labelColumn;
    DevExpress.XtraGrid.Columns.GridColumn optionColumn;
    DevExpress.XtraGrid.Columns.GridColumn remarkColumn;
    DevExpress.XtraEditors.SimpleButton addButton;
    DevExpress.XtraEditors.SimpleButton cancelButton;
    DevExpress.XtraEditors.SimpleButton deleteButton;
    DevExpress.XtraEditors.MemoEdit memoEdit;
    DevExpress.XtraEditors.SimpleButton searchButton;
    DevExpress.XtraGrid.Columns.GridColumn valueColumn;
    DevExpress.XtraGrid.Columns.GridColumn flagColumn;
    System.Windows.Forms.Timer clockTimer;
    DevExpress.XtraEditors.PictureEdit photoEdit;
    DevExpress.XtraEditors.TextEdit quantityEdit;
    DevExpress.XtraEditors.Repository.RepositoryItemTextEdit quantityRepository;
    DevExpress.XtraEditors.Repository.RepositoryItemTextEdit codeRepository;
    DevExpress.XtraEditors.Repository.RepositoryItemTextEdit percentRepository;
    DevExpress.XtraEditors.TextEdit operatorEdit;
    DevExpress.XtraGrid.Columns.GridColumn lookupColumn;
    DevExpress.XtraEditors.LookUpEdit accountEdit;
    DevExpress.XtraGrid.Columns.GridColumn statusColumn;
    System.Windows.Forms.Panel leftPanel;
    System.Windows.Forms.Panel rightPanel;
    System.Windows.Forms.Panel topPanel;
    System.Windows.Forms.Panel optionsPanel;
    DevExpress.XtraEditors.LabelControl statusLabel;
    System.Windows.Forms.Panel footerPanel;
    DevExpress.XtraEditors.LabelControl dateLabel;
    DevExpress.XtraEditors.LabelControl codeLabel;
    DevExpress.XtraEditors.LabelControl accountLabel;
    DevExpress.XtraEditors.LabelControl typeCaptionLabel;
    DevExpress.XtraEditors.LabelControl typeLabel;
    DevExpress.XtraEditors.LabelControl quantityLabel;
    DevExpress.XtraEditors.LabelControl priceLabel;
    DevExpress.XtraEditors.LabelControl totalLabel;
    DevExpress.XtraGrid.Columns.GridColumn extraColumn;
    DevExpress.XtraEditors.LabelControl remarkLabel;
    DevExpress.XtraEditors.ComboBoxEdit choiceCombo;
    DevExpress.XtraEditors.Repository.RepositoryItemTextEdit amountRepository;
    DevExpress.XtraEditors.LabelControl ownerLabel;
    DevExpress.XtraEditors.ComboBoxEdit roleCombo;
    DevExpress.XtraEditors.Repository.RepositoryItemComboBox typeRepository;
    DevExpress.XtraGrid.Columns.GridColumn batchColumn;
    DevExpress.XtraEditors.Repository.RepositoryItemTextEdit noteRepository;
    DevExpress.XtraEditors.SimpleButton importButton;
    DevExpress.XtraEditors.SimpleButton confirmButton;
    DevExpress.XtraGrid.Columns.GridColumn expiryColumn;
    DevExpress.XtraEditors.SimpleButton browseButton;
    DevExpress.XtraEditors.TextEdit subtotalEdit;
    DevExpress.XtraEditors.LabelControl noteLabel;
    DevExpress.XtraEditors.TextEdit totalCostEdit;
    DevExpress.XtraEditors.LabelControl subtotalLabel;
    DevExpress.XtraEditors.LabelControl totalCostLabel;
    DevExpress.XtraEditors.MemoEdit notesMemo;
    DevExpress.XtraEditors.SimpleButton clearButton;
    DevExpress.XtraGrid.Columns.GridColumn ownerColumn;
    DevExpress.XtraGrid.Columns.GridColumn detailColumn;
    DevExpress.XtraEditors.ComboBoxEdit actionCombo;
    DevExpress.XtraEditors.LabelControl branchLabel;
    DevExpress.XtraGrid.Columns.GridColumn createdColumn;
    DevExpress.XtraGrid.Columns.GridColumn modifiedColumn;
    DevExpress.XtraGrid.Columns.GridColumn approvedColumn;
    DevExpress.XtraEditors.TextEdit totalQuantityEdit;
    DevExpress.XtraGrid.Columns.GridColumn sortColumn;
    DevExpress.XtraGrid.Columns.GridColumn ratingColumn;
    DevExpress.XtraGrid.Columns.GridColumn dateColumn;
    DevExpress.XtraEditors.Repository.RepositoryItemDateEdit dateRepository;
    DevExpress.XtraGrid.Columns.GridColumn timeColumn;

    #region Konstruktor

    //baru 
    public RecordEditForm3() {
        // Runs before anything else because ApplyModeState, called below, reads and sets
        // properties of the form's controls.
        InitializeComponent();

        editMode = ValueConverter.EditMode.biasa_transaksi;

        queryRunner = new QueryRunner(ConfigValues.Session);
        DateProvider = new PriceCalculator3(ConfigValues.Session);
        // At this point contextCode still holds its initializer value, string.Empty, so the store
        // is constructed with that value.
        cacheEntryStore = new CacheEntryStore(contextCode);
        appDataService = new AppDataService(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        permissionChecker = new PermissionChecker();
        itemLookup = new ItemLookup2(ConfigValues.Session);

        // In biasa_transaksi mode this disables the delete, cancel and confirm buttons and calls
        // SetEditable(false).
        ApplyModeState();
        transactionCode = string.Empty;
    }

    public RecordEditForm3(string index, string cabang) {
        InitializeComponent();

        // Must be assigned before CacheEntryStore is created further down, because the store's
        // constructor takes contextCode.
        contextCode = cabang;

        // Any non-empty index selects membatalkan_transaksi, and an empty string keeps
        // biasa_transaksi. A null index throws NullReferenceException at the Equals call.
        if (!index.Equals(string.Empty))
            editMode = ValueConverter.EditMode.membatalkan_transaksi;
        else
            editMode = ValueConverter.EditMode.biasa_transaksi;

        queryRunner = new QueryRunner(ConfigValues.Session);
        DateProvider = new PriceCalculator3(ConfigValues.Session);
        cacheEntryStore = new CacheEntryStore(contextCode);
        appDataService = new AppDataService(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        permissionChecker = new PermissionChecker();
        itemLookup = new ItemLookup2(ConfigValues.Session);

        ApplyModeState();
        // Kept so that OnFormLoad can hand it to LoadHeader when the form opens in
        // membatalkan_transaksi mode.
        transactionCode = index;
    }
    #endregion

    #region _i_n_i_t_i_a_l_i_z_e_d_a_t_a_s_e_t_s
    /// <summary>
    /// Runs as the last step of every ResetFields. It makes codeRepository read-only, hides the
    /// option column, browse button, actionCombo and branchLabel, and shows confirmButton.
    /// addButton takes browseButton's horizontal position so it fills the hidden button's slot.
    /// </summary>
    private void ApplyEmptyLayout(string settings) {
        choiceCombo.EditValue = StringTable.ains(1115018918);
        codeRepository.ReadOnly = true;
        labelColumn.Caption = StringTable.ains(1114736413);
        optionColumn.Visible = false;
        browseButton.Visible = false;
        addButton.Left = browseButton.Left;
        actionCombo.Visible = false;
        branchLabel.Visible = false;
        confirmButton.Visible = true;
    }
    /// <summary>
    /// ResetFields runs first so that the tables, combos and grid binding exist before any header
    /// is applied. A new entry then gets the default code, and membatalkan_transaksi loads the
    /// header for transactionCode. The update_transaksi and delete_row modes take neither branch.
    /// </summary>
    private void OnFormLoad(object sender, System.EventArgs e) {
        ResetFields();
        if (editMode == ValueConverter.EditMode.biasa_transaksi) {
            SetDefaultCode();
        }
        else if (editMode == ValueConverter.EditMode.membatalkan_transaksi) {
            LoadHeader(transactionCode);
        }
        // With foreign currency off, these four controls are hidden. ResetFields still gives them
        // values, so hiding them doesn't leave them null.
        if (!AppSettings.ForeignCurrencyEnabled) {
            typeCombo.Visible = false;
            quantityEdit.Visible = false;
            typeLabel.Visible = false;
            typeCaptionLabel.Visible = false;
        }

        // Matching the form's back colour and removing the border make the memo look like plain
        // text on the form.
        notesMemo.BackColor = this.BackColor;
        notesMemo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

        // Styling is applied after ResetFields. ResetFields styles dateEdit separately, with the
        // editor look or the button look depending on the mode.
        ValueConverter.ApplyButtonLook(headerPanel);
        ValueConverter.ApplyButtonLook(deleteButton);
        ValueConverter.ApplyButtonLook(submitButton);
        ValueConverter.ApplyButtonLook(modeButton);
        ValueConverter.ApplyButtonLook(cancelButton);
        ValueConverter.ApplyButtonLook(optionButton);

        ValueConverter.ApplyEditorLook(itemsView);
        ValueConverter.ApplyStyle(transactionColumn);
        ValueConverter.ApplyStyle(itemColumn);
        ValueConverter.ApplyStyle(codeColumn);
        ValueConverter.ApplyStyle(unitColumn);
        ValueConverter.ApplyStyle(categoryColumn);
        ValueConverter.ApplyStyle(ownerColumn);
        ValueConverter.ApplyStyle(sortColumn);
        ValueConverter.ApplyStyle(detailColumn);
        ValueConverter.ApplyStyle(labelColumn);
        ValueConverter.ApplyStyle(optionColumn);
        ValueConverter.ApplyStyle(remarkColumn);
        ValueConverter.ApplyStyle(extraColumn);
        ValueConverter.ApplyStyle(batchColumn);
        ValueConverter.ApplyStyle(dateColumn);
        ValueConverter.ApplyStyle(timeColumn);
    }

    #endregion

    #region _f_o_r_m_a_t
    /// <summary>
    /// Columns added without a type are string columns, which is the DataColumn default. The table
    /// also has decimal columns and one DateTime column. RecalculateTotals sums three of the
    /// decimal columns.
    /// </summary>
    private void BuildMainTable() {
        mainTable = null;
        mainTable = new System.Data.DataTable(StringTable.ains(1114638785));
        mainTable.Columns.Add(StringTable.ains(1114679833));
        mainTable.Columns.Add(StringTable.ains(1114638846));
        mainTable.Columns.Add(StringTable.ains(1114769599));
        mainTable.Columns.Add(StringTable.ains(1114682231));
        mainTable.Columns.Add(StringTable.ains(1114698683));

        mainTable.Columns.Add(StringTable.ains(1114663675));
        mainTable.Columns.Add(StringTable.ains(1114645252));
        mainTable.Columns.Add(StringTable.ains(1114663320));
        mainTable.Columns.Add(StringTable.ains(1114676363));
        mainTable.Columns.Add(StringTable.ains(1115415788), typeof(string));

        mainTable.Columns.Add(StringTable.ains(1115466156), typeof(decimal));
        mainTable.Columns.Add(StringTable.ains(1115469404), typeof(decimal));
        mainTable.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
        mainTable.Columns.Add(StringTable.ains(1114663655));
        mainTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));

        mainTable.Columns.Add(StringTable.ains(1114760780), typeof(decimal));
        mainTable.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
        mainTable.Columns.Add(StringTable.ains(1114760759), typeof(decimal));
        mainTable.Columns.Add(StringTable.ains(1115372050));
        mainTable.Columns.Add(StringTable.ains(1114833634), typeof(decimal));

        mainTable.Columns.Add(StringTable.ains(1114769751));
        mainTable.Columns.Add(StringTable.ains(1114769789));
        mainTable.Columns.Add(StringTable.ains(1115372093), typeof(decimal));
        mainTable.Columns.Add(StringTable.ains(1114887458), typeof(System.DateTime));
        mainTable.Columns.Add(StringTable.ains(1114771203));

        highestSequence = 0;
    }
    /// <summary>
    /// Four string columns. Three of its keys (1114679833, 1114638846 and 1114663675) are also
    /// column names in mainTable.
    /// </summary>
    private void BuildDetailTable() {
        detailTable = null;
        detailTable = new System.Data.DataTable(StringTable.ains(1114796805));
        detailTable.Columns.Add(StringTable.ains(1114679833));
        detailTable.Columns.Add(StringTable.ains(1114638846));
        detailTable.Columns.Add(StringTable.ains(1114663675));
        detailTable.Columns.Add(StringTable.ains(1115342924));
    }
    /// <summary>
    /// Shares several column keys with mainTable, for example the decimal column 1114698715 that
    /// RecalculateTotals sums into totalValue.
    /// </summary>
    private void BuildSecondaryTable() {
        secondaryTable = null;
        secondaryTable = new System.Data.DataTable(StringTable.ains(1115463161));
        secondaryTable.Columns.Add(StringTable.ains(1114679833));
        secondaryTable.Columns.Add(StringTable.ains(1115390203));
        secondaryTable.Columns.Add(StringTable.ains(1114769599));
        secondaryTable.Columns.Add(StringTable.ains(1114638846));
        secondaryTable.Columns.Add(StringTable.ains(1115525084));

        secondaryTable.Columns.Add(StringTable.ains(1114663675));
        secondaryTable.Columns.Add(StringTable.ains(1114773296));
        secondaryTable.Columns.Add(StringTable.ains(1114645252));
        secondaryTable.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
        secondaryTable.Columns.Add(StringTable.ains(1114663655));

        secondaryTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
        secondaryTable.Columns.Add(StringTable.ains(1115389417), typeof(decimal));
        secondaryTable.Columns.Add(StringTable.ains(1115463159));
        secondaryTable.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
        secondaryTable.Columns.Add(StringTable.ains(1114700248));
        secondaryTable.Columns.Add(StringTable.ains(1115372093), typeof(decimal));
    }
    #endregion

    #region _s_t_a_t_e
    /// <summary>
    /// Each case sets only some controls, and anything a case leaves out keeps its earlier state.
    /// For example, membatalkan_transaksi and update_transaksi leave confirmButton.Enabled and the
    /// read-only flags from SetEditable as they were.
    /// </summary>
    private void ApplyModeState() {
        switch (editMode) {
            case ValueConverter.EditMode.biasa_transaksi:
                deleteButton.Enabled = false;
                cancelButton.Enabled = false;
                modeButton.Enabled = true;
                submitButton.Enabled = true;
                confirmButton.Enabled = false;

                modeButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115525071), StringTable.ains(1115018942), string.Empty);
                modeButton.Text = StringTable.ains(1114684971);
                // The argument is read_only, so false leaves the entry fields editable. codeEdit
                // and dateEdit can still be forced read-only by their permission checks.
                SetEditable(false);

                break;
            case ValueConverter.EditMode.membatalkan_transaksi:
                deleteButton.Enabled = true;
                cancelButton.Enabled = true;
                modeButton.Enabled = true;
                submitButton.Enabled = true;

                modeButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115525110), StringTable.ains(1115018942), transactionCode);
                modeButton.Text = StringTable.ains(1114676945);
                break;
            case ValueConverter.EditMode.update_transaksi:
                deleteButton.Enabled = true;
                cancelButton.Enabled = true;
                modeButton.Enabled = true;
                // The only difference from membatalkan_transaksi is that submitButton is disabled.
                // RecalculateTotals calls RevertToEditMode, which switches back and enables the
                // button again.
                submitButton.Enabled = false;

                modeButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115525110), StringTable.ains(1115018942), transactionCode);
                modeButton.Text = StringTable.ains(1114676945);

                break;
            case ValueConverter.EditMode.delete_row:
                deleteButton.Enabled = true;
                cancelButton.Enabled = false;
                modeButton.Enabled = false;
                submitButton.Enabled = false;
                confirmButton.Enabled = false;

                modeButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115525071), StringTable.ains(1115018942), string.Empty);
                // Clears the form through ResetFields and then calls SetEditable(true), which
                // locks every entry field and disables the grid and entry buttons. Only
                // deleteButton is left enabled.
                ResetFields();
                modeButton.Text = StringTable.ains(1114684971);
                SetEditable(true);
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                break;
        }
    }

    #endregion

    #region _b_v_i_a_l
    /// <summary>
    /// The order matters. The grid is detached here, the three tables are rebuilt further down, and
    /// mainTable is bound again near the end. A RecalculateTotals call in between sees a null
    /// DataSource and returns without changing anything.
    /// </summary>
    private void ResetFields() {
        codeEdit.Text = string.Empty;
        operatorEdit.EditValue = AppSettings.OfficeCode;
        // The date source depends on the read-only state that SetEditable left. An editable date
        // takes the local clock, and a locked one takes DateProvider.GetDatabaseTime(). In
        // delete_row, ResetFields runs before SetEditable(true), so the earlier lock state
        // decides.
        if (!dateEdit.Properties.ReadOnly)
            dateEdit.EditValue = System.DateTime.Now;
        else
            dateEdit.EditValue = DateProvider.GetDatabaseTime();

        accountEdit.EditValue = string.Empty;
        typeCombo.Text = string.Empty;
        journalValue1 = journalWriter.FindIisValue(StringTable.ains(1114690116));
        journalValue2 = journalWriter.FindIisValue(StringTable.ains(1114690149));
        journalValue3 = journalWriter.FindIisValue(StringTable.ains(1114690989));
        journalValue4 = journalWriter.FindIisValue(StringTable.ains(1114691280));

        quantityEdit.EditValue = 0m;

        pendingCode = string.Empty;
        amountKey1 = string.Empty;
        amountKey2 = string.Empty;
        amountKey3 = string.Empty;
        amountKey4 = string.Empty;

        reserveAmount1 = 0;
        reserveAmount2 = 0;
        reserveAmount3 = 0;
        reserveAmount4 = 0;

        memoEdit.Text = string.Empty;

        // Detached before the tables are replaced, so the grid is never bound to a table that is
        // about to be discarded.
        itemsGrid.DataSource = null;
        settingsEdit.EditValue = PermissionChecker.ChildSettings;

        photoEdit.Image = null;

        ValueConverter.ShowStatus(UiHelper.EmptyText);

        // The combos and the filtered account lookup are refilled on every reset, so their lists
        // reflect the data at reset time.
        appDataService.FillCodeCombo(typeCombo);
        appDataService.SetupLookUpFiltered(accountEdit, StringTable.ains(1114699693));
        appDataService.FillByRole(roleCombo, true);
        appDataService.FillStatusCombo(actionCombo);

        UiHelper.FillFixedPairAlt(choiceCombo);

        notesMemo.Text = string.Empty;

        // BuildMainTable also sets highestSequence to 0, so every reset starts a fresh table with
        // a fresh counter.
        BuildMainTable();
        BuildDetailTable();
        BuildSecondaryTable();

        optionsPanel.Visible = AppSettings.ShowEntryPanel;

        totalQuantityEdit.EditValue = 0m;
        subtotalEdit.EditValue = 0m;
        totalCostEdit.EditValue = 0m;

        ValueConverter.FormatRate(quantityEdit);
        ValueConverter.FormatAmount(totalQuantityEdit, true);
        ValueConverter.FormatAmount(subtotalEdit, true);
        ValueConverter.FormatAmount(totalCostEdit, true);

        ValueConverter.FormatAmountComponent(codeRepository);
        ValueConverter.ApplyEditorLook(quantityRepository);
        ValueConverter.FormatAmount(percentRepository);
        ValueConverter.FormatRate(amountRepository);
        ValueConverter.ApplyEditorLook(noteRepository);

        ValueConverter.FormatQuantity(unitColumn);
        ValueConverter.FormatAmount(labelColumn);
        ValueConverter.FormatAmountComponent(optionColumn);
        ValueConverter.FormatAmount(remarkColumn);
        ValueConverter.FormatRate(extraColumn);
        ValueConverter.FormatQuantity(batchColumn);

        // biasa_transaksi gets the editor look for dateEdit, and every other mode gets the button
        // look.
        if (editMode == ValueConverter.EditMode.biasa_transaksi)
            ValueConverter.ApplyEditorLook(dateEdit);
        else
            ValueConverter.ApplyButtonLook(dateEdit);

        totalValue = 0;
        totalCost = 0;
        // Read after FillByRole has refilled roleCombo, so it holds whatever text the combo shows
        // after the refill.
        selectionText = roleCombo.Text;
        itemColumn.OptionsColumn.AllowEdit = true;

        // mainTable is bound again only here, after the rebuild, so RecalculateTotals finds a
        // table from this point on.
        itemsGrid.DataSource = mainTable;
        formatText = AppSettings.aohx.ToString();
        // string.Equals is an ordinal, case-sensitive comparison, so AppSettings.aold must match
        // the key text exactly to pick the first format.
        if (AppSettings.aold.Equals(StringTable.ains(1114669486)))
            formatText = StringTable.ains(1114675993);
        else
            formatText = StringTable.ains(1114679524);
        isChanged = false;

        // Visibility comes from AppSettings. dateColumn and timeColumn read the same setting, so
        // they are always shown or hidden together.
        extraColumn.Visible = AppSettings.ShowEntryExtraColumn;
        detailColumn.Visible = AppSettings.ShowEntryColumn1;
        ownerColumn.Visible = AppSettings.ShowEntryColumn2;
        sortColumn.Visible = AppSettings.ShowEntryColumn3;
        dateColumn.Visible = AppSettings.ShowEntryColumnPair;
        timeColumn.Visible = AppSettings.ShowEntryColumnPair;

        // These two columns are hidden on every reset, whatever the settings above say.
        labelColumn.Visible = false;
        remarkColumn.Visible = false;

        totalQuantityEdit.Visible = false;
        addButton.Enabled = true;
        clearButton.Visible = false;
        importButton.Visible = false;

        // Runs last, so its button placement and its confirmButton visibility override anything
        // set earlier in this method.
        ApplyEmptyLayout(contextCode);
    }
    /// <summary>
    /// Passing true locks the fields, and false unlocks them. codeEdit and dateEdit are locked
    /// whenever HasAccess returns true for their access level, whatever the argument. choiceCombo
    /// is always read-only.
    /// </summary>
    private void SetEditable(bool read_only) {
        if (permissionChecker.HasAccess(StringTable.ains(1115470570), PermissionChecker.AccessLevel.master_transaksi_faktur_dibayar_beli, true))
            codeEdit.Properties.ReadOnly = true;
        else
            codeEdit.Properties.ReadOnly = read_only;

        if (permissionChecker.HasAccess(StringTable.ains(1115470570), PermissionChecker.AccessLevel.master_tanggal_faktur_beli, true))
            dateEdit.Properties.ReadOnly = true;
        else
            dateEdit.Properties.ReadOnly = read_only;

        accountEdit.Properties.ReadOnly = read_only;
        typeCombo.Properties.ReadOnly = read_only;
        quantityEdit.Properties.ReadOnly = read_only;
        roleCombo.Properties.ReadOnly = read_only;
        totalQuantityEdit.Properties.ReadOnly = read_only;
        memoEdit.Properties.ReadOnly = read_only;

        choiceCombo.Properties.ReadOnly = true;
        actionCombo.Properties.ReadOnly = read_only;

        // The grid and the entry buttons are enabled exactly when the fields are editable, the
        // inverse of read_only.
        addButton.Enabled = !read_only;
        itemsGrid.Enabled = !read_only;
        searchButton.Enabled = !read_only;
        addButton.Enabled = !read_only;
        importButton.Enabled = !read_only;
        browseButton.Enabled = !read_only;
    }
    /// <summary>
    /// The argument goes straight into AllowFocus, so true lets a column take focus. detailColumn
    /// can always take focus. Each AlwaysFocusEntryColumn setting forces its own column focusable.
    /// Example: SetColumnFocus(false) with only AlwaysFocusEntryColumn2 set leaves categoryColumn
    /// and detailColumn focusable, and batch, unit, label, option and extra unfocusable.
    /// </summary>
    private void SetColumnFocus(bool read_only) {
        batchColumn.OptionsColumn.AllowFocus = read_only;
        detailColumn.OptionsColumn.AllowFocus = true;

        if (AppSettings.AlwaysFocusEntryColumn1 == true) {
            unitColumn.OptionsColumn.AllowFocus = true;
        }
        else {
            unitColumn.OptionsColumn.AllowFocus = read_only;
        }

        if (AppSettings.AlwaysFocusEntryColumn2 == true) {
            categoryColumn.OptionsColumn.AllowFocus = true;
        }
        else {
            categoryColumn.OptionsColumn.AllowFocus = read_only;
        }

        if (AppSettings.AlwaysFocusEntryColumn3 == true) {
            labelColumn.OptionsColumn.AllowFocus = true;
        }
        else {
            labelColumn.OptionsColumn.AllowFocus = read_only;
        }

        if (AppSettings.AlwaysFocusEntryColumn4 == true) {
            optionColumn.OptionsColumn.AllowFocus = true;
        }
        else {
            optionColumn.OptionsColumn.AllowFocus = read_only;
        }

        if (AppSettings.AlwaysFocusEntryColumn5 == true) {
            extraColumn.OptionsColumn.AllowFocus = true;
        }
        else {
            extraColumn.OptionsColumn.AllowFocus = read_only;
        }
    }

    /// <summary>
    /// Forms are matched by their Name. Every open form with that name is cast to AccountLookup and
    /// has RefreshList called on it.
    /// </summary>
    private void CloseOpenViews() {
        // OpenForms.Count is read again on every pass of this indexed loop.
        for (int i = 0; i < System.Windows.Forms.Application.OpenForms.Count; i++) {
            System.Windows.Forms.Form Form = System.Windows.Forms.Application.OpenForms[i];

            // Form names are compared ordinally and case-sensitively.
            if (Form.Name.Equals(StringTable.ains(1115525022))) {
                ((AccountLookup)Form).RefreshList();
            }
        }
    }

    #endregion

    #region _b_u_t_t_o_n_c_l_i_c_k
    /// <summary>
    /// Copies the store's value into codeEdit and then into transactionCode, so the two always
    /// match after this call.
    /// </summary>
    private void GenerateCode() {
        codeEdit.Text = cacheEntryStore.ReadValue();
        transactionCode = codeEdit.Text;
    }
    /// <summary>
    /// OnFormLoad calls this in biasa_transaksi mode. It sets a fixed StringTable text in place of
    /// a generated code and keeps transactionCode equal to it.
    /// </summary>
    private void SetDefaultCode() {
        codeEdit.Text = StringTable.ains(1114699045);
        transactionCode = codeEdit.Text;
    }
    #endregion

    #region _f_o_r_c_e_i_n_t_e_g_e_r
    /// <summary>
    /// The four amountKey fields are the inputs. The twelve ref arguments let LoadAmountsByType
    /// overwrite amountOne to amountFour and codeOne to codeEight in place.
    /// </summary>
    private void LoadTaxRates() {
        appDataService.LoadAmountsByType(amountKey1, amountKey2, amountKey3, amountKey4, ref amountOne, ref amountTwo, ref amountThree, ref amountFour, ref codeOne, ref codeTwo, ref codeThree, ref codeFour, ref codeFive, ref codeSix, ref codeSeven, ref codeEight);
    }
    #endregion

    #region _t_o_t_a_l_a_k_h_i_r
    /// <summary>
    /// Reads mainTable back through the grid's DataSource, so the cast throws if the source is ever
    /// a non-DataTable object. Each row adds its 1114637804 cell to the quantity total, its
    /// 1114698715 cell to totalValue and its 1115466156 cell to totalCost. Example: quantities 1.5
    /// and 2.25, values 10 and 20, and costs 7 and 12 give 3.75, 30 and 19.
    /// </summary>
    private void RecalculateTotals() {
        decimal nilai_qty = 0;
        decimal sisa_qty = 0;
        decimal nilai_dpp = 0;
        decimal nilai_ppn = 0;
        decimal totpajak = 0;

        System.Data.DataTable barang = (System.Data.DataTable)itemsGrid.DataSource;
        if (barang == null)
            return;

        // The fields are zeroed here because they are class fields. Without this, repeated calls
        // would keep adding to the previous totals.
        totalValue = 0;
        totalCost = 0;

        foreach (System.Data.DataRow pr in barang.Rows) {
            // Every cell is converted with ValueConverter.ToDecimal, because string-typed cells
            // can also feed these sums.
            nilai_qty = nilai_qty + ValueConverter.ToDecimal(pr[StringTable.ains(1114637804)]);
            totalValue = totalValue + ValueConverter.ToDecimal(pr[StringTable.ains(1114698715)]);
            totalCost = totalCost + ValueConverter.ToDecimal(pr[StringTable.ains(1115466156)]);
            totpajak = ValueConverter.ToDecimal(pr[StringTable.ains(1114760759)]);
            nilai_dpp = ValueConverter.ToDecimal(pr[StringTable.ains(1114637804)]);
            nilai_ppn = DateProvider.CalculateRateAmount(nilai_dpp, totpajak, null);
            sisa_qty = sisa_qty + nilai_ppn;
        }

        // Only the quantity total is rounded, to AppSettings.TotalRoundingDecimals decimal places, using
        // Math.Round's default rounding to even. With 2 places, 2.125 becomes 2.12 and 2.135
        // becomes 2.14. The value and cost totals are shown unrounded.
        nilai_qty = System.Math.Round(nilai_qty, AppSettings.TotalRoundingDecimals);
        // All three results are written out on each call, so the edits always show the latest full
        // recount.
        totalQuantityEdit.EditValue = nilai_qty;
        subtotalEdit.EditValue = totalValue;
        totalCostEdit.EditValue = totalCost;

        // If the form was in update_transaksi, a recount returns it to membatalkan_transaksi and
        // enables submitButton again.
        RevertToEditMode();
    }

    #endregion

    #region _bengkel
    /// <summary>
    /// Acts only in update_transaksi. In any other mode neither editMode nor the buttons change.
    /// </summary>
    private void RevertToEditMode() {
        if (editMode == ValueConverter.EditMode.update_transaksi) {
            editMode = ValueConverter.EditMode.membatalkan_transaksi;
            ApplyModeState();
        }
    }
    #endregion
}
