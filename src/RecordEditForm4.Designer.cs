using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

public sealed partial class RecordEditForm4 : DevExpress.XtraEditors.XtraForm {
    #region DevExpress UI
    /// <summary>
    /// Builds all tabs, grids and editors; every BeginInit and SuspendLayout needs its matching
    /// EndInit or ResumeLayout.
    /// </summary>
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordEditForm4));
        newRowDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        newRowCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
        statusComboRepo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        codeTextRepo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        nameTextRepo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        amountTextRepo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        quantityTextRepo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        descriptionTextRepo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        unitPriceTextRepo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        discountTextRepo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        remarkTextRepo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        taxTextRepo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        weightTextRepo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        batchTextRepo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        totalTextRepo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        sizeTextRepo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        colorTextRepo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        referenceTextRepo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        serialTextRepo = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        openFileDialog = new System.Windows.Forms.OpenFileDialog();
        cancelButton = new DevExpress.XtraEditors.SimpleButton();
        buttonPanel = new System.Windows.Forms.Panel();
        saveButton = new DevExpress.XtraEditors.SimpleButton();
        closeButton = new DevExpress.XtraEditors.SimpleButton();
        footerPanel = new DevExpress.XtraEditors.PanelControl();
        detailsTab = new DevExpress.XtraTab.XtraTabPage();
        thirdInfoLabel = new System.Windows.Forms.Label();
        categoryLookup = new DevExpress.XtraEditors.LookUpEdit();
        lookupLabelB = new System.Windows.Forms.Label();
        totalLabel = new System.Windows.Forms.Label();
        averageLabel = new System.Windows.Forms.Label();
        filterLookup2 = new DevExpress.XtraEditors.LookUpEdit();
        countryLookup = new DevExpress.XtraEditors.LookUpEdit();
        lookupLabelE = new System.Windows.Forms.Label();
        lookupLabelF = new System.Windows.Forms.Label();
        lookupLabelG = new System.Windows.Forms.Label();
        filterLookup4 = new DevExpress.XtraEditors.LookUpEdit();
        lookupLabelH = new System.Windows.Forms.Label();
        filterLookup5 = new DevExpress.XtraEditors.LookUpEdit();
        lookupLabelI = new System.Windows.Forms.Label();
        lookupLabelJ = new System.Windows.Forms.Label();
        lookupLabelK = new System.Windows.Forms.Label();
        lookupLabelL = new System.Windows.Forms.Label();
        cityLookup = new DevExpress.XtraEditors.LookUpEdit();
        filterLookup7 = new DevExpress.XtraEditors.LookUpEdit();
        filterLookup8 = new DevExpress.XtraEditors.LookUpEdit();
        lookupLabelM = new System.Windows.Forms.Label();
        lookupLabelN = new System.Windows.Forms.Label();
        lookupLabelO = new System.Windows.Forms.Label();
        lookupLabelP = new System.Windows.Forms.Label();
        DetailsPage = new DevExpress.XtraTab.XtraTabPage();
        photoLabel = new System.Windows.Forms.Label();
        photoPanel = new System.Windows.Forms.Panel();
        photoEdit = new DevExpress.XtraEditors.PictureEdit();
        photoSidePanel = new System.Windows.Forms.Panel();
        photoCaption = new System.Windows.Forms.Label();
        photoBrowseButton = new DevExpress.XtraEditors.SimpleButton();
        photoClearButton = new DevExpress.XtraEditors.SimpleButton();
        groupLookup = new DevExpress.XtraEditors.LookUpEdit();
        codeCopyEdit = new DevExpress.XtraEditors.TextEdit();
        nameLabel = new System.Windows.Forms.Label();
        amountEdit = new DevExpress.XtraEditors.TextEdit();
        amountLabel = new System.Windows.Forms.Label();
        GeneralPage = new DevExpress.XtraTab.XtraTabPage();
        recordGrid = new DevExpress.XtraGrid.GridControl();
        itemGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        itemColumnA = new DevExpress.XtraGrid.Columns.GridColumn();
        itemColumnB = new DevExpress.XtraGrid.Columns.GridColumn();
        itemColumnC = new DevExpress.XtraGrid.Columns.GridColumn();
        itemColumnD = new DevExpress.XtraGrid.Columns.GridColumn();
        itemStatusRepo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        itemColumnE = new DevExpress.XtraGrid.Columns.GridColumn();
        itemTextRepoA = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        itemColumnF = new DevExpress.XtraGrid.Columns.GridColumn();
        itemTextRepoB = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        itemColumnG = new DevExpress.XtraGrid.Columns.GridColumn();
        itemTextRepoC = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        itemColumnH = new DevExpress.XtraGrid.Columns.GridColumn();
        itemTextRepoD = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        itemColumnI = new DevExpress.XtraGrid.Columns.GridColumn();
        itemTextRepoE = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        gridDetailView = new DevExpress.XtraGrid.Views.Grid.GridView();
        gridFooterPanel = new DevExpress.XtraEditors.PanelControl();
        gridAddButton = new DevExpress.XtraEditors.SimpleButton();
        gridRemoveButton = new DevExpress.XtraEditors.SimpleButton();
        gridTab = new DevExpress.XtraTab.XtraTabPage();
        flagThreeCheck = new DevExpress.XtraEditors.CheckEdit();
        statusLabel = new DevExpress.XtraEditors.LabelControl();
        activeCheck = new DevExpress.XtraEditors.CheckEdit();
        optionLabelA = new DevExpress.XtraEditors.LabelControl();
        actionButton = new DevExpress.XtraEditors.SimpleButton();
        optionLabelB = new DevExpress.XtraEditors.LabelControl();
        secondaryButton = new DevExpress.XtraEditors.SimpleButton();
        optionLabelC = new DevExpress.XtraEditors.LabelControl();
        placeholderPanel = new DevExpress.XtraEditors.PanelControl();
        amountEdit2 = new DevExpress.XtraEditors.TextEdit();
        valueLabelA = new DevExpress.XtraEditors.LabelControl();
        valueLabelB = new DevExpress.XtraEditors.LabelControl();
        adjustmentEdit = new DevExpress.XtraEditors.TextEdit();
        valueEditC = new DevExpress.XtraEditors.TextEdit();
        valueLabelC = new DevExpress.XtraEditors.LabelControl();
        valueEditD = new DevExpress.XtraEditors.TextEdit();
        amountEdit3 = new DevExpress.XtraEditors.TextEdit();
        valueLabelD = new DevExpress.XtraEditors.LabelControl();
        endAmountEdit = new DevExpress.XtraEditors.TextEdit();
        valueLabelE = new DevExpress.XtraEditors.LabelControl();
        rangeTextEdit = new DevExpress.XtraEditors.TextEdit();
        codeEdit = new DevExpress.XtraEditors.TextEdit();
        valueLabelF = new DevExpress.XtraEditors.LabelControl();
        valueLabelG = new DevExpress.XtraEditors.LabelControl();
        modeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
        categoryComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        gridControl = new DevExpress.XtraGrid.GridControl();
        itemsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        historyColumnA = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn01 = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn02 = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn03 = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn05 = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn06 = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn07 = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn08 = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn09 = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
        historyColumnR = new DevExpress.XtraGrid.Columns.GridColumn();
        historyColumnS = new DevExpress.XtraGrid.Columns.GridColumn();
        historyColumnT = new DevExpress.XtraGrid.Columns.GridColumn();
        historyColumnU = new DevExpress.XtraGrid.Columns.GridColumn();
        historyColumnV = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn04 = new DevExpress.XtraGrid.Columns.GridColumn();
        dataColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
        tabTextRepoA = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        dataColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
        tabTextRepoB = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        dataColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
        tabTextRepoC = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        dataColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
        tabTextRepoD = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        periodGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        ExtraPage = new DevExpress.XtraTab.XtraTabPage();
        detailSplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
        detailGrid = new DevExpress.XtraGrid.GridControl();
        detailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        detailColumnA = new DevExpress.XtraGrid.Columns.GridColumn();
        detailColumnB = new DevExpress.XtraGrid.Columns.GridColumn();
        detailColumnC = new DevExpress.XtraGrid.Columns.GridColumn();
        detailColumnD = new DevExpress.XtraGrid.Columns.GridColumn();
        detailColumnE = new DevExpress.XtraGrid.Columns.GridColumn();
        detailTextRepoA = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        detailColumnF = new DevExpress.XtraGrid.Columns.GridColumn();
        lookupRepositoryCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        detailColumnG = new DevExpress.XtraGrid.Columns.GridColumn();
        detailTextRepoB = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        detailColumnH = new DevExpress.XtraGrid.Columns.GridColumn();
        noteGridViewC = new DevExpress.XtraGrid.Views.Grid.GridView();
        detailRefreshButton = new DevExpress.XtraEditors.SimpleButton();
        lowerSplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
        lowerGrid = new DevExpress.XtraGrid.GridControl();
        entriesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        lowerColumnA = new DevExpress.XtraGrid.Columns.GridColumn();
        lowerColumnB = new DevExpress.XtraGrid.Columns.GridColumn();
        lowerColumnC = new DevExpress.XtraGrid.Columns.GridColumn();
        lowerColumnD = new DevExpress.XtraGrid.Columns.GridColumn();
        lowerColumnE = new DevExpress.XtraGrid.Columns.GridColumn();
        lowerTextRepoA = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        lowerColumnF = new DevExpress.XtraGrid.Columns.GridColumn();
        entryComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        lowerColumnG = new DevExpress.XtraGrid.Columns.GridColumn();
        lowerTextRepoB = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        lowerColumnH = new DevExpress.XtraGrid.Columns.GridColumn();
        noteGridViewB = new DevExpress.XtraGrid.Views.Grid.GridView();
        lowerAddButton = new DevExpress.XtraEditors.SimpleButton();
        lowerDeleteButton = new DevExpress.XtraEditors.SimpleButton();
        summaryGrid = new DevExpress.XtraGrid.GridControl();
        balanceGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        summaryColumnA = new DevExpress.XtraGrid.Columns.GridColumn();
        summaryColumnB = new DevExpress.XtraGrid.Columns.GridColumn();
        summaryColumnC = new DevExpress.XtraGrid.Columns.GridColumn();
        summaryColumnD = new DevExpress.XtraGrid.Columns.GridColumn();
        summaryColumnE = new DevExpress.XtraGrid.Columns.GridColumn();
        summaryTextRepoA = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        summaryColumnF = new DevExpress.XtraGrid.Columns.GridColumn();
        rateComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        summaryColumnG = new DevExpress.XtraGrid.Columns.GridColumn();
        summaryTextRepoB = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        summaryColumnH = new DevExpress.XtraGrid.Columns.GridColumn();
        noteGridViewA = new DevExpress.XtraGrid.Views.Grid.GridView();
        noteEditPanel = new System.Windows.Forms.Panel();
        noteViewPanel = new System.Windows.Forms.Panel();
        flagOneCheck = new DevExpress.XtraEditors.CheckEdit();
        noteEditA = new DevExpress.XtraEditors.TextEdit();
        noteLabelA = new DevExpress.XtraEditors.LabelControl();
        noteEditB = new DevExpress.XtraEditors.TextEdit();
        noteLabelB = new DevExpress.XtraEditors.LabelControl();
        noteSidePanel = new System.Windows.Forms.Panel();
        noteFooterPanel = new System.Windows.Forms.Panel();
        noteLabelC = new DevExpress.XtraEditors.LabelControl();
        fieldsTab = new DevExpress.XtraTab.XtraTabPage();
        flagTwoCheck = new DevExpress.XtraEditors.CheckEdit();
        extraLabelA = new DevExpress.XtraEditors.LabelControl();
        departmentCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        reviewedCheck = new DevExpress.XtraEditors.CheckEdit();
        extraButton = new DevExpress.XtraEditors.SimpleButton();
        extraLabelB = new DevExpress.XtraEditors.LabelControl();
        secondaryCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        extraLabelC = new DevExpress.XtraEditors.LabelControl();
        levelCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        InfoPanel = new System.Windows.Forms.Panel();
        InfoLabel = new DevExpress.XtraEditors.LabelControl();
        discountEdit = new DevExpress.XtraEditors.TextEdit();
        defaultOwnerCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        extraLabelE = new DevExpress.XtraEditors.LabelControl();
        extraLabelF = new DevExpress.XtraEditors.LabelControl();
        defaultCodeEdit = new DevExpress.XtraEditors.TextEdit();
        extraLabelG = new DevExpress.XtraEditors.LabelControl();
        codeEdit2 = new DevExpress.XtraEditors.TextEdit();
        extraLabelH = new DevExpress.XtraEditors.LabelControl();
        notifyCheck = new DevExpress.XtraEditors.CheckEdit();
        extraLabelI = new DevExpress.XtraEditors.LabelControl();
        allowNewItemsCheck = new DevExpress.XtraEditors.CheckEdit();
        extraLabelJ = new DevExpress.XtraEditors.LabelControl();
        titleEdit = new DevExpress.XtraEditors.TextEdit();
        extraLabelK = new DevExpress.XtraEditors.LabelControl();
        genderGroup = new DevExpress.XtraEditors.RadioGroup();
        extraLabelL = new DevExpress.XtraEditors.LabelControl();
        secondaryComboEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        extraLabelM = new DevExpress.XtraEditors.LabelControl();
        extraLabelN = new DevExpress.XtraEditors.LabelControl();
        extraButtonB = new DevExpress.XtraEditors.SimpleButton();
        modeGroup = new DevExpress.XtraEditors.RadioGroup();
        statusLabel2 = new DevExpress.XtraEditors.LabelControl();
        middleNameEdit = new DevExpress.XtraEditors.TextEdit();
        commentsMemo = new DevExpress.XtraEditors.MemoEdit();
        roleCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        mainTabControl = new DevExpress.XtraTab.XtraTabControl();
        finalTabPage = new DevExpress.XtraTab.XtraTabPage();
        currencyCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        finalLabelB = new DevExpress.XtraEditors.LabelControl();
        finalLabelC = new DevExpress.XtraEditors.LabelControl();
        dateCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        finalLabelD = new DevExpress.XtraEditors.LabelControl();
        finalLabelE = new DevExpress.XtraEditors.LabelControl();
        amountEdit4 = new DevExpress.XtraEditors.TextEdit();
        finalLabelF = new DevExpress.XtraEditors.LabelControl();
        finalLabelA = new DevExpress.XtraEditors.LabelControl();
        phoneEdit = new DevExpress.XtraEditors.TextEdit();
        ((System.ComponentModel.ISupportInitialize)(statusComboRepo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(codeTextRepo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(nameTextRepo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(amountTextRepo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(quantityTextRepo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(descriptionTextRepo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(unitPriceTextRepo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(discountTextRepo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(remarkTextRepo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(taxTextRepo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(weightTextRepo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(batchTextRepo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(totalTextRepo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(sizeTextRepo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(colorTextRepo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(referenceTextRepo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(serialTextRepo)).BeginInit();
        buttonPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(footerPanel)).BeginInit();
        footerPanel.SuspendLayout();
        detailsTab.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(categoryLookup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(filterLookup2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(countryLookup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(filterLookup4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(filterLookup5.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(cityLookup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(filterLookup7.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(filterLookup8.Properties)).BeginInit();
        DetailsPage.SuspendLayout();
        photoPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(photoEdit.Properties)).BeginInit();
        photoSidePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(groupLookup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(codeCopyEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(amountEdit.Properties)).BeginInit();
        GeneralPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(recordGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(itemGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(itemStatusRepo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(itemTextRepoA)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(itemTextRepoB)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(itemTextRepoC)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(itemTextRepoD)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(itemTextRepoE)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(gridDetailView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(gridFooterPanel)).BeginInit();
        gridFooterPanel.SuspendLayout();
        gridTab.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(flagThreeCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(activeCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(placeholderPanel)).BeginInit();
        placeholderPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(amountEdit2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(adjustmentEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(valueEditC.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(valueEditD.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(amountEdit3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(endAmountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rangeTextEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(codeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(modeRadioGroup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(categoryComboBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(gridControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(itemsGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(tabTextRepoA)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(tabTextRepoB)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(tabTextRepoC)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(tabTextRepoD)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(periodGridView)).BeginInit();
        ExtraPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(detailSplitContainer)).BeginInit();
        detailSplitContainer.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(detailGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(detailGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(detailTextRepoA)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(lookupRepositoryCombo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(detailTextRepoB)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(noteGridViewC)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(lowerSplitContainer)).BeginInit();
        lowerSplitContainer.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(lowerGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(entriesGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(lowerTextRepoA)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(entryComboBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(lowerTextRepoB)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(noteGridViewB)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(summaryGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(balanceGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(summaryTextRepoA)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rateComboBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(summaryTextRepoB)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(noteGridViewA)).BeginInit();
        noteEditPanel.SuspendLayout();
        noteViewPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(flagOneCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(noteEditA.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(noteEditB.Properties)).BeginInit();
        noteFooterPanel.SuspendLayout();
        fieldsTab.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(flagTwoCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(departmentCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(reviewedCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(secondaryCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(levelCombo.Properties)).BeginInit();
        InfoPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(discountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(defaultOwnerCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(defaultCodeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(codeEdit2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(notifyCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(allowNewItemsCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(titleEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(genderGroup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(secondaryComboEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(modeGroup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(middleNameEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(commentsMemo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(roleCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(mainTabControl)).BeginInit();
        mainTabControl.SuspendLayout();
        finalTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(currencyCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(dateCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(amountEdit4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(phoneEdit.Properties)).BeginInit();
        SuspendLayout();
        // 
        // newRowDescriptionColumn
        // 
        newRowDescriptionColumn.AppearanceHeader.Options.UseTextOptions = true;
        newRowDescriptionColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        newRowDescriptionColumn.Caption = StringTable.ains(1114773829);
        newRowDescriptionColumn.FieldName = StringTable.ains(1114773296);
        newRowDescriptionColumn.Name = StringTable.ains(1114773777);
        newRowDescriptionColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        newRowDescriptionColumn.OptionsFilter.AllowAutoFilter = false;
        newRowDescriptionColumn.OptionsFilter.AllowFilter = false;
        newRowDescriptionColumn.Visible = true;
        newRowDescriptionColumn.VisibleIndex = 0;
        newRowDescriptionColumn.Width = 63;
        // 
        // newRowCodeColumn
        // 
        newRowCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
        newRowCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        newRowCodeColumn.Caption = StringTable.ains(1114773829);
        newRowCodeColumn.FieldName = StringTable.ains(1114773296);
        newRowCodeColumn.Name = StringTable.ains(1114773820);
        newRowCodeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        newRowCodeColumn.OptionsFilter.AllowAutoFilter = false;
        newRowCodeColumn.OptionsFilter.AllowFilter = false;
        newRowCodeColumn.Visible = true;
        newRowCodeColumn.VisibleIndex = 0;
        newRowCodeColumn.Width = 63;
        // 
        // dataColumn24
        // 
        dataColumn24.AppearanceHeader.Options.UseTextOptions = true;
        dataColumn24.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dataColumn24.Caption = StringTable.ains(1114773829);
        dataColumn24.FieldName = StringTable.ains(1114773296);
        dataColumn24.Name = StringTable.ains(1114773864);
        dataColumn24.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn24.OptionsFilter.AllowAutoFilter = false;
        dataColumn24.OptionsFilter.AllowFilter = false;
        dataColumn24.Visible = true;
        dataColumn24.VisibleIndex = 0;
        dataColumn24.Width = 63;
        // 
        // statusComboRepo
        // 
        statusComboRepo.AutoHeight = false;
        statusComboRepo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        statusComboRepo.LookAndFeel.SkinName = StringTable.ains(1114784313);
        statusComboRepo.Name = StringTable.ains(1114784298);
        // 
        // codeTextRepo
        // 
        codeTextRepo.AutoHeight = false;
        codeTextRepo.DisplayFormat.FormatString = StringTable.ains(1114674954);
        codeTextRepo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        codeTextRepo.Mask.EditMask = StringTable.ains(1114674954);
        codeTextRepo.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        codeTextRepo.Name = StringTable.ains(1114784295);
        // 
        // nameTextRepo
        // 
        nameTextRepo.AutoHeight = false;
        nameTextRepo.Name = StringTable.ains(1114784456);
        // 
        // amountTextRepo
        // 
        amountTextRepo.AutoHeight = false;
        amountTextRepo.Name = StringTable.ains(1114784508);
        amountTextRepo.ValidateOnEnterKey = true;
        // 
        // quantityTextRepo
        // 
        quantityTextRepo.AutoHeight = false;
        quantityTextRepo.Name = StringTable.ains(1114654110);
        // 
        // descriptionTextRepo
        // 
        descriptionTextRepo.AutoHeight = false;
        descriptionTextRepo.Name = StringTable.ains(1114784489);
        descriptionTextRepo.ValidateOnEnterKey = true;
        // 
        // unitPriceTextRepo
        // 
        unitPriceTextRepo.AutoHeight = false;
        unitPriceTextRepo.Name = StringTable.ains(1114784486);
        // 
        // discountTextRepo
        // 
        discountTextRepo.AutoHeight = false;
        discountTextRepo.Name = StringTable.ains(1114653818);
        // 
        // remarkTextRepo
        // 
        remarkTextRepo.AutoHeight = false;
        remarkTextRepo.Name = StringTable.ains(1114784403);
        // 
        // taxTextRepo
        // 
        taxTextRepo.AutoHeight = false;
        taxTextRepo.Name = StringTable.ains(1114784384);
        // 
        // weightTextRepo
        // 
        weightTextRepo.AutoHeight = false;
        weightTextRepo.Name = StringTable.ains(1114784445);
        // 
        // batchTextRepo
        // 
        batchTextRepo.AutoHeight = false;
        batchTextRepo.Name = StringTable.ains(1114784427);
        // 
        // totalTextRepo
        // 
        totalTextRepo.AutoHeight = false;
        totalTextRepo.Name = StringTable.ains(1114784600);
        // 
        // sizeTextRepo
        // 
        sizeTextRepo.AutoHeight = false;
        sizeTextRepo.Name = StringTable.ains(1114784597);
        // 
        // colorTextRepo
        // 
        colorTextRepo.AutoHeight = false;
        colorTextRepo.Name = StringTable.ains(1114784579);
        // 
        // referenceTextRepo
        // 
        referenceTextRepo.AutoHeight = false;
        referenceTextRepo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        referenceTextRepo.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        referenceTextRepo.Mask.EditMask = StringTable.ains(1114784624);
        referenceTextRepo.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        referenceTextRepo.Name = StringTable.ains(1114784617);
        // 
        // serialTextRepo
        // 
        serialTextRepo.AutoHeight = false;
        serialTextRepo.DisplayFormat.FormatString = StringTable.ains(1114642796);
        serialTextRepo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        serialTextRepo.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        serialTextRepo.Mask.EditMask = StringTable.ains(1114642796);
        serialTextRepo.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        serialTextRepo.Name = StringTable.ains(1114775558);
        // 
        // cancelButton
        // 
        cancelButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114684967))));
        cancelButton.Location = new System.Drawing.Point(6, 6);
        cancelButton.Name = StringTable.ains(1114676547);
        cancelButton.Size = new System.Drawing.Size(84, 24);
        cancelButton.TabIndex = 0;
        cancelButton.Text = StringTable.ains(1114676595);
        cancelButton.Click += new System.EventHandler(OnClearClick);
        // 
        // buttonPanel
        // 
        buttonPanel.Controls.Add(saveButton);
        buttonPanel.Dock = System.Windows.Forms.DockStyle.Right;
        buttonPanel.Location = new System.Drawing.Point(597, 0);
        buttonPanel.Name = StringTable.ains(1114780122);
        buttonPanel.Size = new System.Drawing.Size(286, 36);
        buttonPanel.TabIndex = 2;
        // 
        // saveButton
        // 
        saveButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
        saveButton.Location = new System.Drawing.Point(196, 6);
        saveButton.Name = StringTable.ains(1114686969);
        saveButton.Size = new System.Drawing.Size(84, 24);
        saveButton.TabIndex = 0;
        saveButton.Text = StringTable.ains(1114686952);
        saveButton.Click += new System.EventHandler(OnSaveClick);
        // 
        // closeButton
        // 
        closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114677104))));
        closeButton.Location = new System.Drawing.Point(94, 6);
        closeButton.Name = StringTable.ains(1114677093);
        closeButton.Size = new System.Drawing.Size(84, 24);
        closeButton.TabIndex = 1;
        closeButton.Text = StringTable.ains(1114684971);
        closeButton.Click += new System.EventHandler(OnCloseClick);
        // 
        // footerPanel
        // 
        footerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        footerPanel.Controls.Add(closeButton);
        footerPanel.Controls.Add(buttonPanel);
        footerPanel.Controls.Add(cancelButton);
        footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        footerPanel.Location = new System.Drawing.Point(0, 516);
        footerPanel.Name = StringTable.ains(1114686880);
        footerPanel.Size = new System.Drawing.Size(883, 36);
        footerPanel.TabIndex = 1;
        // 
        // detailsTab
        // 
        detailsTab.Controls.Add(thirdInfoLabel);
        detailsTab.Controls.Add(categoryLookup);
        detailsTab.Controls.Add(lookupLabelB);
        detailsTab.Controls.Add(totalLabel);
        detailsTab.Controls.Add(averageLabel);
        detailsTab.Controls.Add(filterLookup2);
        detailsTab.Controls.Add(countryLookup);
        detailsTab.Controls.Add(lookupLabelE);
        detailsTab.Controls.Add(lookupLabelF);
        detailsTab.Controls.Add(lookupLabelG);
        detailsTab.Controls.Add(filterLookup4);
        detailsTab.Controls.Add(lookupLabelH);
        detailsTab.Controls.Add(filterLookup5);
        detailsTab.Controls.Add(lookupLabelI);
        detailsTab.Controls.Add(lookupLabelJ);
        detailsTab.Controls.Add(lookupLabelK);
        detailsTab.Controls.Add(lookupLabelL);
        detailsTab.Controls.Add(cityLookup);
        detailsTab.Controls.Add(filterLookup7);
        detailsTab.Controls.Add(filterLookup8);
        detailsTab.Controls.Add(lookupLabelM);
        detailsTab.Controls.Add(lookupLabelN);
        detailsTab.Controls.Add(lookupLabelO);
        detailsTab.Controls.Add(lookupLabelP);
        detailsTab.Name = StringTable.ains(1114780378);
        detailsTab.Size = new System.Drawing.Size(734, 510);
        detailsTab.Text = StringTable.ains(1114780364);
        // 
        // thirdInfoLabel
        // 
        thirdInfoLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        thirdInfoLabel.Location = new System.Drawing.Point(288, 200);
        thirdInfoLabel.Name = StringTable.ains(1114780411);
        thirdInfoLabel.Size = new System.Drawing.Size(438, 20);
        thirdInfoLabel.TabIndex = 32;
        thirdInfoLabel.Text = StringTable.ains(1114678098);
        thirdInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // categoryLookup
        // 
        categoryLookup.EditValue = "";
        categoryLookup.Location = new System.Drawing.Point(154, 202);
        categoryLookup.Name = StringTable.ains(1114689775);
        categoryLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        categoryLookup.Properties.NullText = "";
        categoryLookup.Size = new System.Drawing.Size(128, 20);
        categoryLookup.TabIndex = 31;
        categoryLookup.EditValueChanged += new System.EventHandler(UpdateThirdInfoLabel);
        // 
        // lookupLabelB
        // 
        lookupLabelB.Location = new System.Drawing.Point(4, 201);
        lookupLabelB.Name = StringTable.ains(1114780395);
        lookupLabelB.Size = new System.Drawing.Size(144, 20);
        lookupLabelB.TabIndex = 30;
        lookupLabelB.Text = StringTable.ains(1114689667);
        lookupLabelB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // totalLabel
        // 
        totalLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        totalLabel.Location = new System.Drawing.Point(288, 154);
        totalLabel.Name = StringTable.ains(1114780315);
        totalLabel.Size = new System.Drawing.Size(438, 20);
        totalLabel.TabIndex = 26;
        totalLabel.Text = StringTable.ains(1114678098);
        totalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // averageLabel
        // 
        averageLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        averageLabel.Location = new System.Drawing.Point(288, 177);
        averageLabel.Name = StringTable.ains(1114780303);
        averageLabel.Size = new System.Drawing.Size(438, 20);
        averageLabel.TabIndex = 29;
        averageLabel.Text = StringTable.ains(1114678098);
        averageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // filterLookup2
        // 
        filterLookup2.EditValue = "";
        filterLookup2.Location = new System.Drawing.Point(154, 155);
        filterLookup2.Name = StringTable.ains(1114689706);
        filterLookup2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        filterLookup2.Properties.NullText = "";
        filterLookup2.Size = new System.Drawing.Size(128, 20);
        filterLookup2.TabIndex = 25;
        filterLookup2.EditValueChanged += new System.EventHandler(UpdateTotalLabel);
        // 
        // countryLookup
        // 
        countryLookup.EditValue = "";
        countryLookup.Location = new System.Drawing.Point(154, 179);
        countryLookup.Name = StringTable.ains(1114689902);
        countryLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        countryLookup.Properties.NullText = "";
        countryLookup.Size = new System.Drawing.Size(128, 20);
        countryLookup.TabIndex = 28;
        countryLookup.EditValueChanged += new System.EventHandler(UpdateAverageLabel);
        // 
        // lookupLabelE
        // 
        lookupLabelE.Location = new System.Drawing.Point(4, 153);
        lookupLabelE.Name = StringTable.ains(1114780338);
        lookupLabelE.Size = new System.Drawing.Size(144, 20);
        lookupLabelE.TabIndex = 24;
        lookupLabelE.Text = StringTable.ains(1114780504);
        lookupLabelE.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookupLabelF
        // 
        lookupLabelF.Location = new System.Drawing.Point(4, 178);
        lookupLabelF.Name = StringTable.ains(1114780536);
        lookupLabelF.Size = new System.Drawing.Size(144, 20);
        lookupLabelF.TabIndex = 27;
        lookupLabelF.Text = StringTable.ains(1114780533);
        lookupLabelF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookupLabelG
        // 
        lookupLabelG.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        lookupLabelG.Location = new System.Drawing.Point(288, 116);
        lookupLabelG.Name = StringTable.ains(1114780432);
        lookupLabelG.Size = new System.Drawing.Size(438, 20);
        lookupLabelG.TabIndex = 14;
        lookupLabelG.Text = StringTable.ains(1114678098);
        lookupLabelG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // filterLookup4
        // 
        filterLookup4.EditValue = "";
        filterLookup4.Location = new System.Drawing.Point(154, 118);
        filterLookup4.Name = StringTable.ains(1114693189);
        filterLookup4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        filterLookup4.Properties.NullText = "";
        filterLookup4.Size = new System.Drawing.Size(128, 20);
        filterLookup4.TabIndex = 13;
        filterLookup4.EditValueChanged += new System.EventHandler(OnFilterLookup4Changed);
        filterLookup4.Enter += new System.EventHandler(ResetFilterLookups);
        // 
        // lookupLabelH
        // 
        lookupLabelH.Location = new System.Drawing.Point(4, 117);
        lookupLabelH.Name = StringTable.ains(1114692497);
        lookupLabelH.Size = new System.Drawing.Size(144, 20);
        lookupLabelH.TabIndex = 12;
        lookupLabelH.Text = StringTable.ains(1114780420);
        lookupLabelH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // filterLookup5
        // 
        filterLookup5.Location = new System.Drawing.Point(154, 23);
        filterLookup5.Name = StringTable.ains(1114692674);
        filterLookup5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        filterLookup5.Properties.NullText = "";
        filterLookup5.Size = new System.Drawing.Size(128, 20);
        filterLookup5.TabIndex = 1;
        filterLookup5.EditValueChanged += new System.EventHandler(OnFilterLookup5Changed);
        filterLookup5.Enter += new System.EventHandler(ResetFilterLookups);
        // 
        // lookupLabelI
        // 
        lookupLabelI.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        lookupLabelI.Location = new System.Drawing.Point(288, 68);
        lookupLabelI.Name = StringTable.ains(1114780448);
        lookupLabelI.Size = new System.Drawing.Size(438, 20);
        lookupLabelI.TabIndex = 8;
        lookupLabelI.Text = StringTable.ains(1114678098);
        lookupLabelI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lookupLabelJ
        // 
        lookupLabelJ.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        lookupLabelJ.Location = new System.Drawing.Point(288, 93);
        lookupLabelJ.Name = StringTable.ains(1114780630);
        lookupLabelJ.Size = new System.Drawing.Size(438, 20);
        lookupLabelJ.TabIndex = 11;
        lookupLabelJ.Text = StringTable.ains(1114678098);
        lookupLabelJ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lookupLabelK
        // 
        lookupLabelK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        lookupLabelK.Location = new System.Drawing.Point(288, 45);
        lookupLabelK.Name = StringTable.ains(1114780664);
        lookupLabelK.Size = new System.Drawing.Size(438, 20);
        lookupLabelK.TabIndex = 5;
        lookupLabelK.Text = StringTable.ains(1114678098);
        lookupLabelK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lookupLabelL
        // 
        lookupLabelL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        lookupLabelL.Location = new System.Drawing.Point(288, 22);
        lookupLabelL.Name = StringTable.ains(1114780654);
        lookupLabelL.Size = new System.Drawing.Size(438, 20);
        lookupLabelL.TabIndex = 2;
        lookupLabelL.Text = StringTable.ains(1114678098);
        lookupLabelL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // cityLookup
        // 
        cityLookup.EditValue = "";
        cityLookup.Location = new System.Drawing.Point(154, 71);
        cityLookup.Name = StringTable.ains(1114693434);
        cityLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        cityLookup.Properties.NullText = "";
        cityLookup.Size = new System.Drawing.Size(128, 20);
        cityLookup.TabIndex = 7;
        cityLookup.EditValueChanged += new System.EventHandler(OnCityLookupChanged);
        cityLookup.Enter += new System.EventHandler(ResetFilterLookups);
        // 
        // filterLookup7
        // 
        filterLookup7.EditValue = "";
        filterLookup7.Location = new System.Drawing.Point(154, 95);
        filterLookup7.Name = StringTable.ains(1114693626);
        filterLookup7.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        filterLookup7.Properties.NullText = "";
        filterLookup7.Size = new System.Drawing.Size(128, 20);
        filterLookup7.TabIndex = 10;
        filterLookup7.EditValueChanged += new System.EventHandler(OnFilterLookup7Changed);
        filterLookup7.Enter += new System.EventHandler(ResetFilterLookups);
        // 
        // filterLookup8
        // 
        filterLookup8.EditValue = "";
        filterLookup8.Location = new System.Drawing.Point(154, 47);
        filterLookup8.Name = StringTable.ains(1114693600);
        filterLookup8.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        filterLookup8.Properties.NullText = "";
        filterLookup8.Size = new System.Drawing.Size(128, 20);
        filterLookup8.TabIndex = 4;
        filterLookup8.EditValueChanged += new System.EventHandler(OnFilterLookup8Changed);
        filterLookup8.Enter += new System.EventHandler(ResetFilterLookups);
        // 
        // lookupLabelM
        // 
        lookupLabelM.Location = new System.Drawing.Point(4, 69);
        lookupLabelM.Name = StringTable.ains(1114693412);
        lookupLabelM.Size = new System.Drawing.Size(144, 20);
        lookupLabelM.TabIndex = 6;
        lookupLabelM.Text = StringTable.ains(1114693586);
        lookupLabelM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookupLabelN
        // 
        lookupLabelN.Location = new System.Drawing.Point(4, 94);
        lookupLabelN.Name = StringTable.ains(1114693833);
        lookupLabelN.Size = new System.Drawing.Size(144, 20);
        lookupLabelN.TabIndex = 9;
        lookupLabelN.Text = StringTable.ains(1114693562);
        lookupLabelN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookupLabelO
        // 
        lookupLabelO.Location = new System.Drawing.Point(4, 45);
        lookupLabelO.Name = StringTable.ains(1114693549);
        lookupLabelO.Size = new System.Drawing.Size(144, 20);
        lookupLabelO.TabIndex = 3;
        lookupLabelO.Text = StringTable.ains(1114692698);
        lookupLabelO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lookupLabelP
        // 
        lookupLabelP.Location = new System.Drawing.Point(4, 22);
        lookupLabelP.Name = StringTable.ains(1114693770);
        lookupLabelP.Size = new System.Drawing.Size(144, 20);
        lookupLabelP.TabIndex = 0;
        lookupLabelP.Text = StringTable.ains(1114692718);
        lookupLabelP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // DetailsPage
        // 
        DetailsPage.Controls.Add(photoLabel);
        DetailsPage.Controls.Add(photoPanel);
        DetailsPage.Controls.Add(groupLookup);
        DetailsPage.Controls.Add(codeCopyEdit);
        DetailsPage.Controls.Add(nameLabel);
        DetailsPage.Controls.Add(amountEdit);
        DetailsPage.Controls.Add(amountLabel);
        DetailsPage.Name = StringTable.ains(1114780857);
        DetailsPage.Size = new System.Drawing.Size(734, 510);
        DetailsPage.Text = StringTable.ains(1114697066);
        // 
        // photoLabel
        // 
        photoLabel.BackColor = System.Drawing.Color.Transparent;
        photoLabel.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        photoLabel.Location = new System.Drawing.Point(16, 100);
        photoLabel.Name = StringTable.ains(1114692573);
        photoLabel.Size = new System.Drawing.Size(96, 20);
        photoLabel.TabIndex = 7;
        photoLabel.Text = StringTable.ains(1114780843);
        photoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // photoPanel
        // 
        photoPanel.Controls.Add(photoEdit);
        photoPanel.Controls.Add(photoSidePanel);
        photoPanel.Location = new System.Drawing.Point(118, 100);
        photoPanel.Name = StringTable.ains(1114701199);
        photoPanel.Size = new System.Drawing.Size(383, 226);
        photoPanel.TabIndex = 26;
        // 
        // photoEdit
        // 
        photoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
        photoEdit.Location = new System.Drawing.Point(0, 0);
        photoEdit.Name = StringTable.ains(1114781018);
        photoEdit.Properties.NullText = StringTable.ains(1114781000);
        photoEdit.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
        photoEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        photoEdit.Size = new System.Drawing.Size(233, 226);
        photoEdit.TabIndex = 0;
        // 
        // photoSidePanel
        // 
        photoSidePanel.Controls.Add(photoCaption);
        photoSidePanel.Controls.Add(photoBrowseButton);
        photoSidePanel.Controls.Add(photoClearButton);
        photoSidePanel.Dock = System.Windows.Forms.DockStyle.Right;
        photoSidePanel.Location = new System.Drawing.Point(233, 0);
        photoSidePanel.Name = StringTable.ains(1114641690);
        photoSidePanel.Size = new System.Drawing.Size(150, 226);
        photoSidePanel.TabIndex = 1;
        // 
        // photoCaption
        // 
        photoCaption.BackColor = System.Drawing.Color.Transparent;
        photoCaption.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        photoCaption.Location = new System.Drawing.Point(6, 73);
        photoCaption.Name = StringTable.ains(1114692580);
        photoCaption.Size = new System.Drawing.Size(141, 144);
        photoCaption.TabIndex = 2;
        photoCaption.Text = StringTable.ains(1114781044);
        // 
        // photoBrowseButton
        // 
        photoBrowseButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114781086))));
        photoBrowseButton.Location = new System.Drawing.Point(6, 7);
        photoBrowseButton.Name = StringTable.ains(1114781062);
        photoBrowseButton.Size = new System.Drawing.Size(78, 24);
        photoBrowseButton.TabIndex = 0;
        photoBrowseButton.Text = StringTable.ains(1114636335);
        photoBrowseButton.Click += new System.EventHandler(OnBrowsePhotoClick);
        // 
        // photoClearButton
        // 
        photoClearButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114781096))));
        photoClearButton.Location = new System.Drawing.Point(6, 34);
        photoClearButton.Name = StringTable.ains(1114780241);
        photoClearButton.Size = new System.Drawing.Size(78, 24);
        photoClearButton.TabIndex = 1;
        photoClearButton.Text = StringTable.ains(1114780228);
        photoClearButton.Click += new System.EventHandler(OnClearPhotoClick);
        // 
        // groupLookup
        // 
        groupLookup.Location = new System.Drawing.Point(118, 46);
        groupLookup.Name = StringTable.ains(1114780276);
        groupLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        groupLookup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.ains(1114682345), StringTable.ains(1114682345)), new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.ains(1114682340), StringTable.ains(1114682340)) });
        groupLookup.Properties.DisplayMember = StringTable.ains(1114682340);
        groupLookup.Properties.DropDownRows = 10;
        groupLookup.Properties.NullText = "";
        groupLookup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        groupLookup.Properties.ValueMember = StringTable.ains(1114682345);
        groupLookup.Size = new System.Drawing.Size(126, 20);
        groupLookup.TabIndex = 4;
        groupLookup.EditValueChanged += new System.EventHandler(RefreshOnDetailsM);
        // 
        // codeCopyEdit
        // 
        codeCopyEdit.Enabled = false;
        codeCopyEdit.Location = new System.Drawing.Point(178, 18);
        codeCopyEdit.Name = StringTable.ains(1114780257);
        codeCopyEdit.Size = new System.Drawing.Size(66, 20);
        codeCopyEdit.TabIndex = 2;
        // 
        // nameLabel
        // 
        nameLabel.BackColor = System.Drawing.Color.Transparent;
        nameLabel.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        nameLabel.Location = new System.Drawing.Point(16, 18);
        nameLabel.Name = StringTable.ains(1114696205);
        nameLabel.Size = new System.Drawing.Size(96, 20);
        nameLabel.TabIndex = 0;
        nameLabel.Text = StringTable.ains(1114780182);
        nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // amountEdit
        // 
        amountEdit.EditValue = StringTable.ains(1114669486);
        amountEdit.Location = new System.Drawing.Point(118, 18);
        amountEdit.Name = StringTable.ains(1114780220);
        amountEdit.Properties.Appearance.Options.UseTextOptions = true;
        amountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        amountEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114701132);
        amountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        amountEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        amountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        amountEdit.Size = new System.Drawing.Size(54, 20);
        amountEdit.TabIndex = 1;
        amountEdit.EditValueChanged += new System.EventHandler(OnAmountNormalized);
        // 
        // amountLabel
        // 
        amountLabel.BackColor = System.Drawing.Color.Transparent;
        amountLabel.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        amountLabel.Location = new System.Drawing.Point(16, 46);
        amountLabel.Name = StringTable.ains(1114692140);
        amountLabel.Size = new System.Drawing.Size(96, 20);
        amountLabel.TabIndex = 3;
        amountLabel.Text = StringTable.ains(1114780200);
        amountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // GeneralPage
        // 
        GeneralPage.Controls.Add(recordGrid);
        GeneralPage.Controls.Add(gridFooterPanel);
        GeneralPage.Name = StringTable.ains(1114781338);
        GeneralPage.Size = new System.Drawing.Size(734, 510);
        GeneralPage.Text = StringTable.ains(1114781323);
        // 
        // recordGrid
        // 
        recordGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        recordGrid.Location = new System.Drawing.Point(0, 0);
        recordGrid.MainView = itemGridView;
        recordGrid.Name = StringTable.ains(1114781365);
        recordGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { itemStatusRepo, itemTextRepoA, itemTextRepoB, itemTextRepoC, itemTextRepoD, itemTextRepoE });
        recordGrid.Size = new System.Drawing.Size(734, 481);
        recordGrid.TabIndex = 0;
        recordGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { itemGridView, gridDetailView });
        recordGrid.Enter += new System.EventHandler(DisableKeyPreviewF);
        recordGrid.Leave += new System.EventHandler(EnableKeyPreviewF);
        // 
        // itemGridView
        // 
        itemGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { itemColumnA, itemColumnB, itemColumnC, itemColumnD, itemColumnE, itemColumnF, itemColumnG, itemColumnH, itemColumnI });
        itemGridView.GridControl = recordGrid;
        itemGridView.Name = StringTable.ains(1114781346);
        itemGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        itemGridView.OptionsView.ShowGroupPanel = false;
        itemGridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(FixNegativeLinesCell);
        itemGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(DisablePopupMenuC);
        itemGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(grd_Col);
        itemGridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(OnLinesInvalidRow);
        itemGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(ValidateLinesRow);
        // 
        // itemColumnA
        // 
        itemColumnA.Caption = StringTable.ains(1114775881);
        itemColumnA.FieldName = StringTable.ains(1114781523);
        itemColumnA.Name = StringTable.ains(1114781505);
        itemColumnA.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        itemColumnA.OptionsFilter.AllowAutoFilter = false;
        itemColumnA.OptionsFilter.AllowFilter = false;
        itemColumnA.Width = 26;
        // 
        // itemColumnB
        // 
        itemColumnB.Caption = StringTable.ains(1114638846);
        itemColumnB.FieldName = StringTable.ains(1114638846);
        itemColumnB.Name = StringTable.ains(1114781565);
        itemColumnB.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        itemColumnB.OptionsFilter.AllowAutoFilter = false;
        itemColumnB.OptionsFilter.AllowFilter = false;
        itemColumnB.Width = 25;
        // 
        // itemColumnC
        // 
        itemColumnC.Caption = StringTable.ains(1114663675);
        itemColumnC.FieldName = StringTable.ains(1114663675);
        itemColumnC.Name = StringTable.ains(1114781549);
        itemColumnC.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        itemColumnC.OptionsFilter.AllowAutoFilter = false;
        itemColumnC.OptionsFilter.AllowFilter = false;
        itemColumnC.Width = 25;
        // 
        // itemColumnD
        // 
        itemColumnD.Caption = StringTable.ains(1114781471);
        itemColumnD.ColumnEdit = itemStatusRepo;
        itemColumnD.FieldName = StringTable.ains(1114770223);
        itemColumnD.Name = StringTable.ains(1114781497);
        itemColumnD.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        itemColumnD.OptionsFilter.AllowAutoFilter = false;
        itemColumnD.OptionsFilter.AllowFilter = false;
        itemColumnD.Visible = true;
        itemColumnD.VisibleIndex = 0;
        itemColumnD.Width = 150;
        // 
        // itemStatusRepo
        // 
        itemStatusRepo.AutoHeight = false;
        itemStatusRepo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        itemStatusRepo.Name = StringTable.ains(1114781482);
        itemStatusRepo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // itemColumnE
        // 
        itemColumnE.AppearanceHeader.Options.UseTextOptions = true;
        itemColumnE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        itemColumnE.Caption = StringTable.ains(1114781660);
        itemColumnE.ColumnEdit = itemTextRepoA;
        itemColumnE.DisplayFormat.FormatString = StringTable.ains(1114674954);
        itemColumnE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        itemColumnE.FieldName = StringTable.ains(1114698715);
        itemColumnE.Name = StringTable.ains(1114781647);
        itemColumnE.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        itemColumnE.OptionsFilter.AllowAutoFilter = false;
        itemColumnE.OptionsFilter.AllowFilter = false;
        itemColumnE.Width = 96;
        // 
        // itemTextRepoA
        // 
        itemTextRepoA.AutoHeight = false;
        itemTextRepoA.DisplayFormat.FormatString = StringTable.ains(1114674954);
        itemTextRepoA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        itemTextRepoA.Mask.EditMask = StringTable.ains(1114674954);
        itemTextRepoA.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        itemTextRepoA.Name = StringTable.ains(1114781695);
        // 
        // itemColumnF
        // 
        itemColumnF.AppearanceHeader.Options.UseTextOptions = true;
        itemColumnF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        itemColumnF.Caption = StringTable.ains(1114781666);
        itemColumnF.ColumnEdit = itemTextRepoB;
        itemColumnF.DisplayFormat.FormatString = StringTable.ains(1114674954);
        itemColumnF.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        itemColumnF.FieldName = StringTable.ains(1114770398);
        itemColumnF.Name = StringTable.ains(1114781587);
        itemColumnF.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        itemColumnF.OptionsFilter.AllowAutoFilter = false;
        itemColumnF.OptionsFilter.AllowFilter = false;
        itemColumnF.Visible = true;
        itemColumnF.VisibleIndex = 1;
        itemColumnF.Width = 96;
        // 
        // itemTextRepoB
        // 
        itemTextRepoB.AutoHeight = false;
        itemTextRepoB.DisplayFormat.FormatString = StringTable.ains(1114674954);
        itemTextRepoB.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        itemTextRepoB.Mask.EditMask = StringTable.ains(1114674954);
        itemTextRepoB.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        itemTextRepoB.Name = StringTable.ains(1114781569);
        // 
        // itemColumnG
        // 
        itemColumnG.AppearanceHeader.Options.UseTextOptions = true;
        itemColumnG.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        itemColumnG.Caption = StringTable.ains(1114781631);
        itemColumnG.ColumnEdit = itemTextRepoC;
        itemColumnG.DisplayFormat.FormatString = StringTable.ains(1114674954);
        itemColumnG.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        itemColumnG.FieldName = StringTable.ains(1114770377);
        itemColumnG.Name = StringTable.ains(1114781600);
        itemColumnG.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        itemColumnG.OptionsFilter.AllowAutoFilter = false;
        itemColumnG.OptionsFilter.AllowFilter = false;
        itemColumnG.Visible = true;
        itemColumnG.VisibleIndex = 2;
        itemColumnG.Width = 96;
        // 
        // itemTextRepoC
        // 
        itemTextRepoC.AutoHeight = false;
        itemTextRepoC.DisplayFormat.FormatString = StringTable.ains(1114674954);
        itemTextRepoC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        itemTextRepoC.Mask.EditMask = StringTable.ains(1114674954);
        itemTextRepoC.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        itemTextRepoC.Name = StringTable.ains(1114780766);
        // 
        // itemColumnH
        // 
        itemColumnH.AppearanceHeader.Options.UseTextOptions = true;
        itemColumnH.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        itemColumnH.Caption = StringTable.ains(1114780748);
        itemColumnH.ColumnEdit = itemTextRepoD;
        itemColumnH.DisplayFormat.FormatString = StringTable.ains(1114674954);
        itemColumnH.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        itemColumnH.FieldName = StringTable.ains(1114770372);
        itemColumnH.Name = StringTable.ains(1114780797);
        itemColumnH.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        itemColumnH.OptionsFilter.AllowAutoFilter = false;
        itemColumnH.OptionsFilter.AllowFilter = false;
        itemColumnH.Visible = true;
        itemColumnH.VisibleIndex = 3;
        itemColumnH.Width = 96;
        // 
        // itemTextRepoD
        // 
        itemTextRepoD.AutoHeight = false;
        itemTextRepoD.DisplayFormat.FormatString = StringTable.ains(1114674954);
        itemTextRepoD.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        itemTextRepoD.Mask.EditMask = StringTable.ains(1114674954);
        itemTextRepoD.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        itemTextRepoD.Name = StringTable.ains(1114780779);
        // 
        // itemColumnI
        // 
        itemColumnI.AppearanceHeader.Options.UseTextOptions = true;
        itemColumnI.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        itemColumnI.Caption = StringTable.ains(1114780697);
        itemColumnI.ColumnEdit = itemTextRepoE;
        itemColumnI.DisplayFormat.FormatString = StringTable.ains(1114674954);
        itemColumnI.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        itemColumnI.FieldName = StringTable.ains(1114770431);
        itemColumnI.Name = StringTable.ains(1114780682);
        itemColumnI.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        itemColumnI.OptionsFilter.AllowAutoFilter = false;
        itemColumnI.OptionsFilter.AllowFilter = false;
        itemColumnI.Visible = true;
        itemColumnI.VisibleIndex = 4;
        itemColumnI.Width = 110;
        // 
        // itemTextRepoE
        // 
        itemTextRepoE.AutoHeight = false;
        itemTextRepoE.DisplayFormat.FormatString = StringTable.ains(1114674954);
        itemTextRepoE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        itemTextRepoE.Mask.EditMask = StringTable.ains(1114674954);
        itemTextRepoE.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        itemTextRepoE.Name = StringTable.ains(1114780728);
        // 
        // gridDetailView
        // 
        gridDetailView.GridControl = recordGrid;
        gridDetailView.Name = StringTable.ains(1114701215);
        // 
        // gridFooterPanel
        // 
        gridFooterPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        gridFooterPanel.Controls.Add(gridAddButton);
        gridFooterPanel.Controls.Add(gridRemoveButton);
        gridFooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        gridFooterPanel.Location = new System.Drawing.Point(0, 481);
        gridFooterPanel.Name = StringTable.ains(1114685133);
        gridFooterPanel.Size = new System.Drawing.Size(734, 29);
        gridFooterPanel.TabIndex = 7;
        // 
        // gridAddButton
        // 
        gridAddButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114780726))));
        gridAddButton.Location = new System.Drawing.Point(4, 3);
        gridAddButton.Name = StringTable.ains(1114780883);
        gridAddButton.Size = new System.Drawing.Size(118, 23);
        gridAddButton.TabIndex = 1;
        gridAddButton.Text = StringTable.ains(1114780922);
        gridAddButton.Click += new System.EventHandler(OnAddDetailClicked);
        // 
        // gridRemoveButton
        // 
        gridRemoveButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114780911))));
        gridRemoveButton.Location = new System.Drawing.Point(128, 3);
        gridRemoveButton.Name = StringTable.ains(1114780823);
        gridRemoveButton.Size = new System.Drawing.Size(120, 23);
        gridRemoveButton.TabIndex = 2;
        gridRemoveButton.Text = StringTable.ains(1114775485);
        gridRemoveButton.Click += new System.EventHandler(OnDeleteLineClick);
        // 
        // gridTab
        // 
        gridTab.Controls.Add(flagThreeCheck);
        gridTab.Controls.Add(statusLabel);
        gridTab.Controls.Add(activeCheck);
        gridTab.Controls.Add(optionLabelA);
        gridTab.Controls.Add(actionButton);
        gridTab.Controls.Add(optionLabelB);
        gridTab.Controls.Add(secondaryButton);
        gridTab.Controls.Add(optionLabelC);
        gridTab.Controls.Add(placeholderPanel);
        gridTab.Controls.Add(valueLabelG);
        gridTab.Controls.Add(modeRadioGroup);
        gridTab.Controls.Add(categoryComboBox);
        gridTab.Controls.Add(gridControl);
        gridTab.Name = StringTable.ains(1114785063);
        gridTab.Size = new System.Drawing.Size(734, 510);
        gridTab.Text = StringTable.ains(1114784542);
        // 
        // flagThreeCheck
        // 
        flagThreeCheck.Location = new System.Drawing.Point(376, 351);
        flagThreeCheck.Name = StringTable.ains(1114779059);
        flagThreeCheck.Properties.Appearance.Options.UseTextOptions = true;
        flagThreeCheck.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        flagThreeCheck.Properties.Caption = StringTable.ains(1114779041);
        flagThreeCheck.Size = new System.Drawing.Size(216, 31);
        flagThreeCheck.TabIndex = 211;
        flagThreeCheck.CheckedChanged += new System.EventHandler(RefreshOnTaxChange);
        // 
        // statusLabel
        // 
        statusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        statusLabel.Location = new System.Drawing.Point(313, 351);
        statusLabel.Name = StringTable.ains(1114778220);
        statusLabel.Size = new System.Drawing.Size(57, 31);
        statusLabel.TabIndex = 210;
        statusLabel.Text = StringTable.ains(1114778129);
        // 
        // activeCheck
        // 
        activeCheck.Location = new System.Drawing.Point(121, 40);
        activeCheck.Name = StringTable.ains(1114778113);
        activeCheck.Properties.Caption = StringTable.ains(1114778160);
        activeCheck.Size = new System.Drawing.Size(251, 19);
        activeCheck.TabIndex = 3;
        activeCheck.CheckedChanged += new System.EventHandler(RefreshOnDiscountChange);
        // 
        // optionLabelA
        // 
        optionLabelA.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        optionLabelA.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        optionLabelA.Location = new System.Drawing.Point(14, 42);
        optionLabelA.Name = StringTable.ains(1114778284);
        optionLabelA.Size = new System.Drawing.Size(97, 13);
        optionLabelA.TabIndex = 2;
        optionLabelA.Text = StringTable.ains(1114778366);
        // 
        // actionButton
        // 
        actionButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114784569))));
        actionButton.Location = new System.Drawing.Point(181, 351);
        actionButton.Name = StringTable.ains(1114784546);
        actionButton.Size = new System.Drawing.Size(105, 26);
        actionButton.TabIndex = 8;
        actionButton.Text = StringTable.ains(1114776532);
        actionButton.Click += new System.EventHandler(DeletePrimaryRow);
        // 
        // optionLabelB
        // 
        optionLabelB.Appearance.ForeColor = System.Drawing.Color.Red;
        optionLabelB.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        optionLabelB.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        optionLabelB.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        optionLabelB.Location = new System.Drawing.Point(265, 70);
        optionLabelB.Name = StringTable.ains(1114686650);
        optionLabelB.Size = new System.Drawing.Size(333, 28);
        optionLabelB.TabIndex = 6;
        optionLabelB.Text = StringTable.ains(1114776988);
        // 
        // secondaryButton
        // 
        secondaryButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114776169))));
        secondaryButton.Location = new System.Drawing.Point(15, 351);
        secondaryButton.Name = StringTable.ains(1114776086);
        secondaryButton.Size = new System.Drawing.Size(160, 26);
        secondaryButton.TabIndex = 7;
        secondaryButton.Text = StringTable.ains(1114776125);
        secondaryButton.Click += new System.EventHandler(ApplyPriceScaling);
        // 
        // optionLabelC
        // 
        optionLabelC.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        optionLabelC.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        optionLabelC.Location = new System.Drawing.Point(31, 76);
        optionLabelC.Name = StringTable.ains(1114784725);
        optionLabelC.Size = new System.Drawing.Size(81, 13);
        optionLabelC.TabIndex = 4;
        optionLabelC.Text = StringTable.ains(1114776645);
        // 
        // placeholderPanel
        // 
        placeholderPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
        placeholderPanel.Appearance.Options.UseBackColor = true;
        placeholderPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        placeholderPanel.Controls.Add(amountEdit2);
        placeholderPanel.Controls.Add(valueLabelA);
        placeholderPanel.Controls.Add(valueLabelB);
        placeholderPanel.Controls.Add(adjustmentEdit);
        placeholderPanel.Controls.Add(valueEditC);
        placeholderPanel.Controls.Add(valueLabelC);
        placeholderPanel.Controls.Add(valueEditD);
        placeholderPanel.Controls.Add(amountEdit3);
        placeholderPanel.Controls.Add(valueLabelD);
        placeholderPanel.Controls.Add(endAmountEdit);
        placeholderPanel.Controls.Add(valueLabelE);
        placeholderPanel.Controls.Add(rangeTextEdit);
        placeholderPanel.Controls.Add(codeEdit);
        placeholderPanel.Controls.Add(valueLabelF);
        placeholderPanel.Location = new System.Drawing.Point(15, 95);
        placeholderPanel.Name = StringTable.ains(1114784760);
        placeholderPanel.Size = new System.Drawing.Size(595, 105);
        placeholderPanel.TabIndex = 5;
        // 
        // amountEdit2
        // 
        amountEdit2.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        amountEdit2.Location = new System.Drawing.Point(104, 77);
        amountEdit2.Name = StringTable.ains(1114776864);
        amountEdit2.Properties.Appearance.Options.UseTextOptions = true;
        amountEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        amountEdit2.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        amountEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        amountEdit2.Properties.Mask.EditMask = StringTable.ains(1114674954);
        amountEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        amountEdit2.Size = new System.Drawing.Size(140, 20);
        amountEdit2.TabIndex = 203;
        amountEdit2.EditValueChanged += new System.EventHandler(OpeningEditValueChanged);
        // 
        // valueLabelA
        // 
        valueLabelA.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        valueLabelA.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        valueLabelA.Location = new System.Drawing.Point(17, 80);
        valueLabelA.Name = StringTable.ains(1114779901);
        valueLabelA.Size = new System.Drawing.Size(81, 13);
        valueLabelA.TabIndex = 202;
        valueLabelA.Text = StringTable.ains(1114695620);
        // 
        // valueLabelB
        // 
        valueLabelB.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        valueLabelB.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        valueLabelB.Location = new System.Drawing.Point(17, 54);
        valueLabelB.Name = StringTable.ains(1114777030);
        valueLabelB.Size = new System.Drawing.Size(81, 13);
        valueLabelB.TabIndex = 201;
        valueLabelB.Text = StringTable.ains(1114777554);
        // 
        // adjustmentEdit
        // 
        adjustmentEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        adjustmentEdit.Location = new System.Drawing.Point(104, 52);
        adjustmentEdit.Name = StringTable.ains(1114777067);
        adjustmentEdit.Properties.Appearance.Options.UseTextOptions = true;
        adjustmentEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        adjustmentEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        adjustmentEdit.Properties.Mask.EditMask = StringTable.ains(1114642796);
        adjustmentEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        adjustmentEdit.Size = new System.Drawing.Size(140, 20);
        adjustmentEdit.TabIndex = 200;
        adjustmentEdit.EditValueChanged += new System.EventHandler(ClosingEditValueChanged);
        // 
        // valueEditC
        // 
        valueEditC.Location = new System.Drawing.Point(363, 28);
        valueEditC.Name = StringTable.ains(1114776284);
        valueEditC.Properties.MaxLength = 100;
        valueEditC.Size = new System.Drawing.Size(107, 20);
        valueEditC.TabIndex = 9;
        valueEditC.Visible = false;
        // 
        // valueLabelC
        // 
        valueLabelC.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        valueLabelC.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        valueLabelC.Location = new System.Drawing.Point(323, 6);
        valueLabelC.Name = StringTable.ains(1114778313);
        valueLabelC.Size = new System.Drawing.Size(67, 13);
        valueLabelC.TabIndex = 4;
        valueLabelC.Text = StringTable.ains(1114778917);
        // 
        // valueEditD
        // 
        valueEditD.Location = new System.Drawing.Point(250, 28);
        valueEditD.Name = StringTable.ains(1114776261);
        valueEditD.Properties.MaxLength = 100;
        valueEditD.Size = new System.Drawing.Size(107, 20);
        valueEditD.TabIndex = 8;
        valueEditD.Visible = false;
        // 
        // amountEdit3
        // 
        amountEdit3.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        amountEdit3.Location = new System.Drawing.Point(104, 3);
        amountEdit3.Name = StringTable.ains(1114775792);
        amountEdit3.Properties.Appearance.Options.UseTextOptions = true;
        amountEdit3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        amountEdit3.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        amountEdit3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        amountEdit3.Properties.Mask.EditMask = StringTable.ains(1114674954);
        amountEdit3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        amountEdit3.Size = new System.Drawing.Size(140, 20);
        amountEdit3.TabIndex = 1;
        amountEdit3.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(SuppressSpinC);
        amountEdit3.EditValueChanged += new System.EventHandler(NormalizeStartAmount);
        // 
        // valueLabelD
        // 
        valueLabelD.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        valueLabelD.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        valueLabelD.Location = new System.Drawing.Point(304, 6);
        valueLabelD.Name = StringTable.ains(1114777795);
        valueLabelD.Size = new System.Drawing.Size(27, 13);
        valueLabelD.TabIndex = 3;
        valueLabelD.Text = StringTable.ains(1114784749);
        // 
        // endAmountEdit
        // 
        endAmountEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        endAmountEdit.Location = new System.Drawing.Point(396, 3);
        endAmountEdit.Name = StringTable.ains(1114784743);
        endAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
        endAmountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        endAmountEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        endAmountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        endAmountEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        endAmountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        endAmountEdit.Properties.ValidateOnEnterKey = true;
        endAmountEdit.Size = new System.Drawing.Size(125, 20);
        endAmountEdit.TabIndex = 5;
        endAmountEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(SuppressSpinB);
        endAmountEdit.EditValueChanged += new System.EventHandler(NormalizeEndAmount);
        // 
        // valueLabelE
        // 
        valueLabelE.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        valueLabelE.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        valueLabelE.Location = new System.Drawing.Point(16, 6);
        valueLabelE.Name = StringTable.ains(1114641818);
        valueLabelE.Size = new System.Drawing.Size(81, 13);
        valueLabelE.TabIndex = 0;
        valueLabelE.Text = StringTable.ains(1114776336);
        // 
        // rangeTextEdit
        // 
        rangeTextEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        rangeTextEdit.Location = new System.Drawing.Point(249, 3);
        rangeTextEdit.Name = StringTable.ains(1114784660);
        rangeTextEdit.Properties.Appearance.Options.UseTextOptions = true;
        rangeTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        rangeTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        rangeTextEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        rangeTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        rangeTextEdit.Properties.ValidateOnEnterKey = true;
        rangeTextEdit.Size = new System.Drawing.Size(50, 20);
        rangeTextEdit.TabIndex = 2;
        rangeTextEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(SuppressSpinA);
        rangeTextEdit.EditValueChanged += new System.EventHandler(OnDetailsLoaded);
        // 
        // codeEdit
        // 
        codeEdit.Location = new System.Drawing.Point(104, 28);
        codeEdit.Name = StringTable.ains(1114776298);
        codeEdit.Properties.MaxLength = 100;
        codeEdit.Size = new System.Drawing.Size(140, 20);
        codeEdit.TabIndex = 7;
        codeEdit.EditValueChanged += new System.EventHandler(RefreshAndSync);
        // 
        // valueLabelF
        // 
        valueLabelF.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        valueLabelF.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        valueLabelF.Location = new System.Drawing.Point(17, 31);
        valueLabelF.Name = StringTable.ains(1114699878);
        valueLabelF.Size = new System.Drawing.Size(81, 13);
        valueLabelF.TabIndex = 6;
        valueLabelF.Text = StringTable.ains(1114777504);
        // 
        // valueLabelG
        // 
        valueLabelG.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        valueLabelG.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        valueLabelG.Location = new System.Drawing.Point(3, 16);
        valueLabelG.Name = StringTable.ains(1114777041);
        valueLabelG.Size = new System.Drawing.Size(110, 13);
        valueLabelG.TabIndex = 0;
        valueLabelG.Text = StringTable.ains(1114778449);
        // 
        // modeRadioGroup
        // 
        modeRadioGroup.EditValue = StringTable.ains(1114666542);
        modeRadioGroup.Location = new System.Drawing.Point(119, 7);
        modeRadioGroup.Name = StringTable.ains(1114736620);
        modeRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        modeRadioGroup.Properties.Appearance.Options.UseBackColor = true;
        modeRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        modeRadioGroup.Properties.Columns = 4;
        modeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114666542), StringTable.ains(1114736541)), new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114674986), StringTable.ains(1114778469)), new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114675122), StringTable.ains(1114784654)), new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114675074), StringTable.ains(1114778492)) });
        modeRadioGroup.Size = new System.Drawing.Size(518, 32);
        modeRadioGroup.TabIndex = 1;
        modeRadioGroup.SelectedIndexChanged += new System.EventHandler(OnModeChanged);
        // 
        // categoryComboBox
        // 
        categoryComboBox.Location = new System.Drawing.Point(119, 73);
        categoryComboBox.Name = StringTable.ains(1114736638);
        categoryComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        categoryComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        categoryComboBox.Size = new System.Drawing.Size(140, 20);
        categoryComboBox.TabIndex = 5;
        categoryComboBox.SelectedIndexChanged += new System.EventHandler(OnCodeSelectionChanged);
        // 
        // gridControl
        // 
        gridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        gridControl.Location = new System.Drawing.Point(15, 100);
        gridControl.MainView = itemsGridView;
        gridControl.Name = StringTable.ains(1114784681);
        gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { tabTextRepoB, tabTextRepoA, tabTextRepoD, tabTextRepoC });
        gridControl.Size = new System.Drawing.Size(621, 245);
        gridControl.TabIndex = 6;
        gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { itemsGridView, periodGridView });
        // 
        // itemsGridView
        // 
        itemsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { historyColumnA, dataColumn01, dataColumn02, dataColumn03, dataColumn05, dataColumn06, dataColumn07, dataColumn08, dataColumn09, dataColumn10, dataColumn11, dataColumn12, dataColumn13, dataColumn14, dataColumn15, dataColumn16, dataColumn17, dataColumn18, historyColumnR, historyColumnS, historyColumnT, historyColumnU, historyColumnV, dataColumn19, dataColumn04, dataColumn20, dataColumn21, dataColumn22, dataColumn23 });
        itemsGridView.GridControl = gridControl;
        itemsGridView.Name = StringTable.ains(1114783834);
        itemsGridView.OptionsNavigation.EnterMoveNextColumn = true;
        itemsGridView.OptionsNavigation.UseTabKey = false;
        itemsGridView.OptionsSelection.MultiSelect = true;
        itemsGridView.OptionsView.ColumnAutoWidth = false;
        itemsGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        itemsGridView.OptionsView.ShowGroupPanel = false;
        itemsGridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(OnCustomRowCellEdit);
        itemsGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(SuppressPopupMenu);
        itemsGridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(ValidateFocusedCell);
        itemsGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(OnInitNewRow2);
        itemsGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(OnGridCellValueChanged);
        itemsGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(ValidateCodeOnCellChange);
        itemsGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(ValidateEditorOnLeave);
        // 
        // historyColumnA
        // 
        historyColumnA.Caption = StringTable.ains(1114638846);
        historyColumnA.FieldName = StringTable.ains(1114651939);
        historyColumnA.Name = StringTable.ains(1114783820);
        historyColumnA.Width = 86;
        // 
        // dataColumn01
        // 
        dataColumn01.AppearanceHeader.Options.UseTextOptions = true;
        dataColumn01.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dataColumn01.Caption = StringTable.ains(1114663655);
        dataColumn01.ColumnEdit = statusComboRepo;
        dataColumn01.FieldName = StringTable.ains(1114663403);
        dataColumn01.Name = StringTable.ains(1114783856);
        dataColumn01.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn01.OptionsFilter.AllowAutoFilter = false;
        dataColumn01.OptionsFilter.AllowFilter = false;
        dataColumn01.Visible = true;
        dataColumn01.VisibleIndex = 0;
        dataColumn01.Width = 67;
        // 
        // dataColumn02
        // 
        dataColumn02.Caption = StringTable.ains(1114783844);
        dataColumn02.FieldName = StringTable.ains(1114783239);
        dataColumn02.Name = StringTable.ains(1114783765);
        dataColumn02.OptionsColumn.AllowEdit = false;
        dataColumn02.OptionsColumn.AllowFocus = false;
        dataColumn02.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn02.OptionsColumn.ReadOnly = true;
        dataColumn02.OptionsFilter.AllowAutoFilter = false;
        dataColumn02.OptionsFilter.AllowFilter = false;
        dataColumn02.Visible = true;
        dataColumn02.VisibleIndex = 2;
        // 
        // dataColumn03
        // 
        dataColumn03.AppearanceHeader.Options.UseTextOptions = true;
        dataColumn03.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dataColumn03.Caption = StringTable.ains(1114770410);
        dataColumn03.ColumnEdit = codeTextRepo;
        dataColumn03.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        dataColumn03.FieldName = StringTable.ains(1114772204);
        dataColumn03.Name = StringTable.ains(1114783807);
        dataColumn03.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn03.OptionsFilter.AllowAutoFilter = false;
        dataColumn03.OptionsFilter.AllowFilter = false;
        dataColumn03.Visible = true;
        dataColumn03.VisibleIndex = 1;
        dataColumn03.Width = 54;
        // 
        // dataColumn05
        // 
        dataColumn05.AppearanceHeader.Options.UseTextOptions = true;
        dataColumn05.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dataColumn05.Caption = StringTable.ains(1114735976);
        dataColumn05.FieldName = StringTable.ains(1114663370);
        dataColumn05.Name = StringTable.ains(1114783780);
        dataColumn05.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn05.OptionsFilter.AllowAutoFilter = false;
        dataColumn05.OptionsFilter.AllowFilter = false;
        dataColumn05.Visible = true;
        dataColumn05.VisibleIndex = 4;
        dataColumn05.Width = 72;
        // 
        // dataColumn06
        // 
        dataColumn06.AppearanceHeader.Options.UseTextOptions = true;
        dataColumn06.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dataColumn06.Caption = StringTable.ains(1114736413);
        dataColumn06.ColumnEdit = nameTextRepo;
        dataColumn06.FieldName = StringTable.ains(1114666534);
        dataColumn06.Name = StringTable.ains(1114783948);
        dataColumn06.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn06.OptionsFilter.AllowAutoFilter = false;
        dataColumn06.OptionsFilter.AllowFilter = false;
        dataColumn06.Visible = true;
        dataColumn06.VisibleIndex = 5;
        dataColumn06.Width = 78;
        // 
        // dataColumn07
        // 
        dataColumn07.AppearanceHeader.Options.UseTextOptions = true;
        dataColumn07.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dataColumn07.Caption = StringTable.ains(1114785029);
        dataColumn07.ColumnEdit = amountTextRepo;
        dataColumn07.FieldName = StringTable.ains(1114783584);
        dataColumn07.Name = StringTable.ains(1114783999);
        dataColumn07.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn07.OptionsFilter.AllowAutoFilter = false;
        dataColumn07.OptionsFilter.AllowFilter = false;
        dataColumn07.Visible = true;
        dataColumn07.VisibleIndex = 6;
        dataColumn07.Width = 60;
        // 
        // dataColumn08
        // 
        dataColumn08.AppearanceHeader.Options.UseTextOptions = true;
        dataColumn08.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dataColumn08.Caption = StringTable.ains(1114783975);
        dataColumn08.ColumnEdit = quantityTextRepo;
        dataColumn08.FieldName = StringTable.ains(1114783580);
        dataColumn08.Name = StringTable.ains(1114783894);
        dataColumn08.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn08.OptionsFilter.AllowAutoFilter = false;
        dataColumn08.OptionsFilter.AllowFilter = false;
        dataColumn08.Visible = true;
        dataColumn08.VisibleIndex = 7;
        dataColumn08.Width = 60;
        // 
        // dataColumn09
        // 
        dataColumn09.AppearanceHeader.Options.UseTextOptions = true;
        dataColumn09.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dataColumn09.Caption = StringTable.ains(1114783931);
        dataColumn09.ColumnEdit = descriptionTextRepo;
        dataColumn09.FieldName = StringTable.ains(1114783376);
        dataColumn09.Name = StringTable.ains(1114783915);
        dataColumn09.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn09.OptionsFilter.AllowAutoFilter = false;
        dataColumn09.OptionsFilter.AllowFilter = false;
        dataColumn09.Visible = true;
        dataColumn09.VisibleIndex = 8;
        dataColumn09.Width = 80;
        // 
        // dataColumn10
        // 
        dataColumn10.AppearanceHeader.Options.UseTextOptions = true;
        dataColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dataColumn10.Caption = StringTable.ains(1114784080);
        dataColumn10.ColumnEdit = unitPriceTextRepo;
        dataColumn10.FieldName = StringTable.ains(1114783514);
        dataColumn10.Name = StringTable.ains(1114784065);
        dataColumn10.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn10.OptionsFilter.AllowAutoFilter = false;
        dataColumn10.OptionsFilter.AllowFilter = false;
        dataColumn10.Visible = true;
        dataColumn10.VisibleIndex = 9;
        dataColumn10.Width = 60;
        // 
        // dataColumn11
        // 
        dataColumn11.AppearanceHeader.Options.UseTextOptions = true;
        dataColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dataColumn11.Caption = StringTable.ains(1114784105);
        dataColumn11.ColumnEdit = discountTextRepo;
        dataColumn11.FieldName = StringTable.ains(1114783561);
        dataColumn11.Name = StringTable.ains(1114784024);
        dataColumn11.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn11.OptionsFilter.AllowAutoFilter = false;
        dataColumn11.OptionsFilter.AllowFilter = false;
        dataColumn11.Visible = true;
        dataColumn11.VisibleIndex = 10;
        dataColumn11.Width = 60;
        // 
        // dataColumn12
        // 
        dataColumn12.AppearanceHeader.Options.UseTextOptions = true;
        dataColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dataColumn12.Caption = StringTable.ains(1114784013);
        dataColumn12.ColumnEdit = remarkTextRepo;
        dataColumn12.FieldName = StringTable.ains(1114783370);
        dataColumn12.Name = StringTable.ains(1114784062);
        dataColumn12.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn12.OptionsFilter.AllowAutoFilter = false;
        dataColumn12.OptionsFilter.AllowFilter = false;
        dataColumn12.Visible = true;
        dataColumn12.VisibleIndex = 11;
        dataColumn12.Width = 80;
        // 
        // dataColumn13
        // 
        dataColumn13.AppearanceHeader.Options.UseTextOptions = true;
        dataColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dataColumn13.Caption = StringTable.ains(1114784035);
        dataColumn13.ColumnEdit = taxTextRepo;
        dataColumn13.FieldName = StringTable.ains(1114783508);
        dataColumn13.Name = StringTable.ains(1114784212);
        dataColumn13.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn13.OptionsFilter.AllowAutoFilter = false;
        dataColumn13.OptionsFilter.AllowFilter = false;
        dataColumn13.Visible = true;
        dataColumn13.VisibleIndex = 12;
        dataColumn13.Width = 60;
        // 
        // dataColumn14
        // 
        dataColumn14.AppearanceHeader.Options.UseTextOptions = true;
        dataColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dataColumn14.Caption = StringTable.ains(1114784252);
        dataColumn14.ColumnEdit = weightTextRepo;
        dataColumn14.FieldName = StringTable.ains(1114783558);
        dataColumn14.Name = StringTable.ains(1114784235);
        dataColumn14.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn14.OptionsFilter.AllowAutoFilter = false;
        dataColumn14.OptionsFilter.AllowFilter = false;
        dataColumn14.Visible = true;
        dataColumn14.VisibleIndex = 13;
        dataColumn14.Width = 60;
        // 
        // dataColumn15
        // 
        dataColumn15.AppearanceHeader.Options.UseTextOptions = true;
        dataColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dataColumn15.Caption = StringTable.ains(1114784144);
        dataColumn15.ColumnEdit = batchTextRepo;
        dataColumn15.FieldName = StringTable.ains(1114783364);
        dataColumn15.Name = StringTable.ains(1114784129);
        dataColumn15.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn15.OptionsFilter.AllowAutoFilter = false;
        dataColumn15.OptionsFilter.AllowFilter = false;
        dataColumn15.Visible = true;
        dataColumn15.VisibleIndex = 14;
        dataColumn15.Width = 80;
        // 
        // dataColumn16
        // 
        dataColumn16.AppearanceHeader.Options.UseTextOptions = true;
        dataColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dataColumn16.Caption = StringTable.ains(1114784182);
        dataColumn16.ColumnEdit = totalTextRepo;
        dataColumn16.FieldName = StringTable.ains(1114783502);
        dataColumn16.Name = StringTable.ains(1114784167);
        dataColumn16.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn16.OptionsFilter.AllowAutoFilter = false;
        dataColumn16.OptionsFilter.AllowFilter = false;
        dataColumn16.Visible = true;
        dataColumn16.VisibleIndex = 15;
        dataColumn16.Width = 60;
        // 
        // dataColumn17
        // 
        dataColumn17.AppearanceHeader.Options.UseTextOptions = true;
        dataColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dataColumn17.Caption = StringTable.ains(1114787407);
        dataColumn17.ColumnEdit = sizeTextRepo;
        dataColumn17.FieldName = StringTable.ains(1114783603);
        dataColumn17.Name = StringTable.ains(1114787454);
        dataColumn17.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn17.OptionsFilter.AllowAutoFilter = false;
        dataColumn17.OptionsFilter.AllowFilter = false;
        dataColumn17.Visible = true;
        dataColumn17.VisibleIndex = 16;
        dataColumn17.Width = 60;
        // 
        // dataColumn18
        // 
        dataColumn18.AppearanceHeader.Options.UseTextOptions = true;
        dataColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dataColumn18.Caption = StringTable.ains(1114787427);
        dataColumn18.ColumnEdit = colorTextRepo;
        dataColumn18.FieldName = StringTable.ains(1114783422);
        dataColumn18.Name = StringTable.ains(1114787348);
        dataColumn18.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn18.OptionsFilter.AllowAutoFilter = false;
        dataColumn18.OptionsFilter.AllowFilter = false;
        dataColumn18.Visible = true;
        dataColumn18.VisibleIndex = 17;
        dataColumn18.Width = 80;
        // 
        // historyColumnR
        // 
        historyColumnR.Caption = StringTable.ains(1114769330);
        historyColumnR.FieldName = StringTable.ains(1114644440);
        historyColumnR.Name = StringTable.ains(1114787385);
        // 
        // historyColumnS
        // 
        historyColumnS.Caption = StringTable.ains(1114787372);
        historyColumnS.FieldName = StringTable.ains(1114783444);
        historyColumnS.Name = StringTable.ains(1114787366);
        // 
        // historyColumnT
        // 
        historyColumnT.Caption = StringTable.ains(1114787541);
        historyColumnT.FieldName = StringTable.ains(1114783438);
        historyColumnT.Name = StringTable.ains(1114787535);
        // 
        // historyColumnU
        // 
        historyColumnU.Caption = StringTable.ains(1114787582);
        historyColumnU.FieldName = StringTable.ains(1114783480);
        historyColumnU.Name = StringTable.ains(1114787560);
        // 
        // historyColumnV
        // 
        historyColumnV.Caption = StringTable.ains(1114787559);
        historyColumnV.FieldName = StringTable.ains(1114783474);
        historyColumnV.Name = StringTable.ains(1114787473);
        // 
        // dataColumn19
        // 
        dataColumn19.Caption = StringTable.ains(1114775604);
        dataColumn19.ColumnEdit = referenceTextRepo;
        dataColumn19.FieldName = StringTable.ains(1114783266);
        dataColumn19.Name = StringTable.ains(1114787456);
        dataColumn19.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn19.OptionsFilter.AllowAutoFilter = false;
        dataColumn19.OptionsFilter.AllowFilter = false;
        dataColumn19.Visible = true;
        dataColumn19.VisibleIndex = 18;
        // 
        // dataColumn04
        // 
        dataColumn04.AppearanceHeader.Options.UseTextOptions = true;
        dataColumn04.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dataColumn04.Caption = StringTable.ains(1114770329);
        dataColumn04.ColumnEdit = serialTextRepo;
        dataColumn04.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        dataColumn04.FieldName = StringTable.ains(1114783287);
        dataColumn04.Name = StringTable.ains(1114787500);
        dataColumn04.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn04.OptionsFilter.AllowAutoFilter = false;
        dataColumn04.OptionsFilter.AllowFilter = false;
        dataColumn04.Visible = true;
        dataColumn04.VisibleIndex = 3;
        dataColumn04.Width = 45;
        // 
        // dataColumn20
        // 
        dataColumn20.Caption = StringTable.ains(1114787665);
        dataColumn20.ColumnEdit = tabTextRepoA;
        dataColumn20.FieldName = StringTable.ains(1114783544);
        dataColumn20.Name = StringTable.ains(1114787650);
        dataColumn20.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn20.OptionsFilter.AllowAutoFilter = false;
        dataColumn20.OptionsFilter.AllowFilter = false;
        dataColumn20.Visible = true;
        dataColumn20.VisibleIndex = 20;
        dataColumn20.Width = 60;
        // 
        // tabTextRepoA
        // 
        tabTextRepoA.AutoHeight = false;
        tabTextRepoA.Name = StringTable.ains(1114787690);
        // 
        // dataColumn21
        // 
        dataColumn21.Caption = StringTable.ains(1114787687);
        dataColumn21.ColumnEdit = tabTextRepoB;
        dataColumn21.FieldName = StringTable.ains(1114783400);
        dataColumn21.Name = StringTable.ains(1114787607);
        dataColumn21.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn21.OptionsFilter.AllowAutoFilter = false;
        dataColumn21.OptionsFilter.AllowFilter = false;
        dataColumn21.Visible = true;
        dataColumn21.VisibleIndex = 19;
        dataColumn21.Width = 80;
        // 
        // tabTextRepoB
        // 
        tabTextRepoB.AutoHeight = false;
        tabTextRepoB.Name = StringTable.ains(1114787644);
        // 
        // dataColumn22
        // 
        dataColumn22.Caption = StringTable.ains(1114787625);
        dataColumn22.ColumnEdit = tabTextRepoC;
        dataColumn22.FieldName = StringTable.ains(1114783538);
        dataColumn22.Name = StringTable.ains(1114787802);
        dataColumn22.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn22.OptionsFilter.AllowAutoFilter = false;
        dataColumn22.OptionsFilter.AllowFilter = false;
        dataColumn22.Visible = true;
        dataColumn22.VisibleIndex = 22;
        dataColumn22.Width = 60;
        // 
        // tabTextRepoC
        // 
        tabTextRepoC.AutoHeight = false;
        tabTextRepoC.Name = StringTable.ains(1114787778);
        // 
        // dataColumn23
        // 
        dataColumn23.Caption = StringTable.ains(1114787839);
        dataColumn23.ColumnEdit = tabTextRepoD;
        dataColumn23.FieldName = StringTable.ains(1114783394);
        dataColumn23.Name = StringTable.ains(1114787823);
        dataColumn23.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dataColumn23.OptionsFilter.AllowAutoFilter = false;
        dataColumn23.OptionsFilter.AllowFilter = false;
        dataColumn23.Visible = true;
        dataColumn23.VisibleIndex = 21;
        dataColumn23.Width = 80;
        // 
        // tabTextRepoD
        // 
        tabTextRepoD.AutoHeight = false;
        tabTextRepoD.Name = StringTable.ains(1114787732);
        // 
        // periodGridView
        // 
        periodGridView.GridControl = gridControl;
        periodGridView.Name = StringTable.ains(1114641404);
        // 
        // ExtraPage
        // 
        ExtraPage.Controls.Add(detailSplitContainer);
        ExtraPage.Controls.Add(noteEditPanel);
        ExtraPage.Controls.Add(noteSidePanel);
        ExtraPage.Controls.Add(noteFooterPanel);
        ExtraPage.Name = StringTable.ains(1114775778);
        ExtraPage.Size = new System.Drawing.Size(734, 510);
        ExtraPage.Text = StringTable.ains(1114643462);
        // 
        // detailSplitContainer
        // 
        detailSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        detailSplitContainer.Horizontal = false;
        detailSplitContainer.Location = new System.Drawing.Point(0, 35);
        detailSplitContainer.Name = StringTable.ains(1114775703);
        detailSplitContainer.Panel1.Controls.Add(detailGrid);
        detailSplitContainer.Panel1.Controls.Add(detailRefreshButton);
        detailSplitContainer.Panel1.Text = StringTable.ains(1114653220);
        detailSplitContainer.Panel2.Controls.Add(lowerSplitContainer);
        detailSplitContainer.Panel2.Text = StringTable.ains(1114653393);
        detailSplitContainer.Size = new System.Drawing.Size(734, 415);
        detailSplitContainer.SplitterPosition = 147;
        detailSplitContainer.TabIndex = 8;
        detailSplitContainer.Text = StringTable.ains(1114779147);
        // 
        // detailGrid
        // 
        detailGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        detailGrid.Location = new System.Drawing.Point(0, 0);
        detailGrid.MainView = detailGridView;
        detailGrid.Name = StringTable.ains(1114775731);
        detailGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { detailTextRepoA, lookupRepositoryCombo, detailTextRepoB });
        detailGrid.Size = new System.Drawing.Size(633, 146);
        detailGrid.TabIndex = 0;
        detailGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { detailGridView, noteGridViewC });
        detailGrid.Enter += new System.EventHandler(DisableKeyPreviewE);
        detailGrid.Leave += new System.EventHandler(EnableKeyPreviewAndFlush);
        // 
        // detailGridView
        // 
        detailGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { detailColumnA, detailColumnB, detailColumnC, dataColumn24, detailColumnD, detailColumnE, detailColumnF, detailColumnG, detailColumnH });
        detailGridView.GridControl = detailGrid;
        detailGridView.Name = StringTable.ains(1114775716);
        detailGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        detailGridView.OptionsView.ShowGroupPanel = false;
        detailGridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(FixNegativeDetailCell);
        detailGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(DisablePopupMenuB);
        detailGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(OnSelectionChangedLoad);
        detailGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(OnInitNewRow);
        detailGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(OnFocusedRowChangedAllowEdit);
        detailGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(OnDetailCellValueChanged);
        detailGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(OnDetailUnitChanged);
        detailGridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(OnDetailInvalidRow);
        detailGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(ValidateDetailRow);
        detailGridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(RefreshOnDetailRowObjectChange);
        detailGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(ValidateEditorValue);
        // 
        // detailColumnA
        // 
        detailColumnA.Caption = StringTable.ains(1114775881);
        detailColumnA.FieldName = StringTable.ains(1114679833);
        detailColumnA.Name = StringTable.ains(1114775878);
        detailColumnA.Width = 26;
        // 
        // detailColumnB
        // 
        detailColumnB.Caption = StringTable.ains(1114638846);
        detailColumnB.FieldName = StringTable.ains(1114638846);
        detailColumnB.Name = StringTable.ains(1114775926);
        detailColumnB.Width = 25;
        // 
        // detailColumnC
        // 
        detailColumnC.AppearanceHeader.Options.UseTextOptions = true;
        detailColumnC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        detailColumnC.Caption = StringTable.ains(1114663675);
        detailColumnC.FieldName = StringTable.ains(1114663675);
        detailColumnC.Name = StringTable.ains(1114775834);
        detailColumnC.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        detailColumnC.OptionsFilter.AllowAutoFilter = false;
        detailColumnC.OptionsFilter.AllowFilter = false;
        detailColumnC.Width = 25;
        // 
        // detailColumnD
        // 
        detailColumnD.AppearanceHeader.Options.UseTextOptions = true;
        detailColumnD.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        detailColumnD.Caption = StringTable.ains(1114741786);
        detailColumnD.FieldName = StringTable.ains(1114645252);
        detailColumnD.Name = StringTable.ains(1114775862);
        detailColumnD.OptionsColumn.AllowEdit = false;
        detailColumnD.OptionsColumn.AllowFocus = false;
        detailColumnD.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        detailColumnD.OptionsColumn.ReadOnly = true;
        detailColumnD.OptionsFilter.AllowAutoFilter = false;
        detailColumnD.OptionsFilter.AllowFilter = false;
        detailColumnD.Visible = true;
        detailColumnD.VisibleIndex = 1;
        detailColumnD.Width = 150;
        // 
        // detailColumnE
        // 
        detailColumnE.AppearanceHeader.Options.UseTextOptions = true;
        detailColumnE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        detailColumnE.Caption = StringTable.ains(1114698715);
        detailColumnE.ColumnEdit = detailTextRepoA;
        detailColumnE.DisplayFormat.FormatString = StringTable.ains(1114674954);
        detailColumnE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        detailColumnE.FieldName = StringTable.ains(1114698715);
        detailColumnE.Name = StringTable.ains(1114776027);
        detailColumnE.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        detailColumnE.OptionsFilter.AllowAutoFilter = false;
        detailColumnE.OptionsFilter.AllowFilter = false;
        detailColumnE.Visible = true;
        detailColumnE.VisibleIndex = 2;
        detailColumnE.Width = 56;
        // 
        // detailTextRepoA
        // 
        detailTextRepoA.AutoHeight = false;
        detailTextRepoA.DisplayFormat.FormatString = StringTable.ains(1114674954);
        detailTextRepoA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        detailTextRepoA.Mask.EditMask = StringTable.ains(1114674954);
        detailTextRepoA.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        detailTextRepoA.Name = StringTable.ains(1114776007);
        // 
        // detailColumnF
        // 
        detailColumnF.AppearanceHeader.Options.UseTextOptions = true;
        detailColumnF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        detailColumnF.Caption = StringTable.ains(1114663655);
        detailColumnF.ColumnEdit = lookupRepositoryCombo;
        detailColumnF.FieldName = StringTable.ains(1114663655);
        detailColumnF.Name = StringTable.ains(1114737553);
        detailColumnF.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        detailColumnF.OptionsFilter.AllowAutoFilter = false;
        detailColumnF.OptionsFilter.AllowFilter = false;
        detailColumnF.Visible = true;
        detailColumnF.VisibleIndex = 3;
        detailColumnF.Width = 59;
        // 
        // lookupRepositoryCombo
        // 
        lookupRepositoryCombo.AutoHeight = false;
        lookupRepositoryCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        lookupRepositoryCombo.Name = StringTable.ains(1114757561);
        // 
        // detailColumnG
        // 
        detailColumnG.AppearanceHeader.Options.UseTextOptions = true;
        detailColumnG.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        detailColumnG.Caption = StringTable.ains(1114663786);
        detailColumnG.ColumnEdit = detailTextRepoB;
        detailColumnG.FieldName = StringTable.ains(1114663786);
        detailColumnG.Name = StringTable.ains(1114776047);
        detailColumnG.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        detailColumnG.OptionsFilter.AllowAutoFilter = false;
        detailColumnG.OptionsFilter.AllowFilter = false;
        detailColumnG.Visible = true;
        detailColumnG.VisibleIndex = 4;
        // 
        // detailTextRepoB
        // 
        detailTextRepoB.AutoHeight = false;
        detailTextRepoB.Name = StringTable.ains(1114775954);
        // 
        // detailColumnH
        // 
        detailColumnH.AppearanceHeader.Options.UseTextOptions = true;
        detailColumnH.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        detailColumnH.Caption = StringTable.ains(1114637804);
        detailColumnH.FieldName = StringTable.ains(1114637804);
        detailColumnH.Name = StringTable.ains(1114775992);
        detailColumnH.OptionsColumn.AllowEdit = false;
        detailColumnH.OptionsColumn.AllowFocus = false;
        detailColumnH.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        detailColumnH.OptionsColumn.ReadOnly = true;
        detailColumnH.OptionsFilter.AllowAutoFilter = false;
        detailColumnH.OptionsFilter.AllowFilter = false;
        detailColumnH.Visible = true;
        detailColumnH.VisibleIndex = 5;
        detailColumnH.Width = 80;
        // 
        // noteGridViewC
        // 
        noteGridViewC.GridControl = detailGrid;
        noteGridViewC.Name = StringTable.ains(1114787713);
        // 
        // detailRefreshButton
        // 
        detailRefreshButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        detailRefreshButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114775979))));
        detailRefreshButton.Location = new System.Drawing.Point(639, 0);
        detailRefreshButton.Name = StringTable.ains(1114779223);
        detailRefreshButton.Size = new System.Drawing.Size(92, 27);
        detailRefreshButton.TabIndex = 1;
        detailRefreshButton.Text = StringTable.ains(1114779261);
        detailRefreshButton.Click += new System.EventHandler(OnRemoveRowClick);
        // 
        // lowerSplitContainer
        // 
        lowerSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        lowerSplitContainer.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
        lowerSplitContainer.Horizontal = false;
        lowerSplitContainer.Location = new System.Drawing.Point(0, 0);
        lowerSplitContainer.Name = StringTable.ains(1114779246);
        lowerSplitContainer.Panel1.Controls.Add(lowerGrid);
        lowerSplitContainer.Panel1.Controls.Add(lowerAddButton);
        lowerSplitContainer.Panel1.Text = StringTable.ains(1114653220);
        lowerSplitContainer.Panel2.Controls.Add(lowerDeleteButton);
        lowerSplitContainer.Panel2.Controls.Add(summaryGrid);
        lowerSplitContainer.Panel2.Text = StringTable.ains(1114653393);
        lowerSplitContainer.Size = new System.Drawing.Size(734, 263);
        lowerSplitContainer.SplitterPosition = 133;
        lowerSplitContainer.TabIndex = 0;
        lowerSplitContainer.Text = StringTable.ains(1114779147);
        // 
        // lowerGrid
        // 
        lowerGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        lowerGrid.Location = new System.Drawing.Point(0, 0);
        lowerGrid.MainView = entriesGridView;
        lowerGrid.Name = StringTable.ains(1114779176);
        lowerGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { lowerTextRepoA, entryComboBox, lowerTextRepoB });
        lowerGrid.Size = new System.Drawing.Size(633, 132);
        lowerGrid.TabIndex = 7;
        lowerGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { entriesGridView, noteGridViewB });
        lowerGrid.Enter += new System.EventHandler(DisableKeyPreview);
        lowerGrid.Leave += new System.EventHandler(EnableKeyPreview);
        // 
        // entriesGridView
        // 
        entriesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { lowerColumnA, lowerColumnB, lowerColumnC, newRowCodeColumn, lowerColumnD, lowerColumnE, lowerColumnF, lowerColumnG, lowerColumnH });
        entriesGridView.GridControl = lowerGrid;
        entriesGridView.Name = StringTable.ains(1114779355);
        entriesGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        entriesGridView.OptionsView.ShowGroupPanel = false;
        entriesGridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(FixNegativeReserveCell);
        entriesGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(DisableEntryPopupMenu);
        entriesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(SyncEntryComboSelection);
        entriesGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(TrackEntryNewRow);
        entriesGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(ToggleNewRowCodeEditable);
        entriesGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(ApplyEntryCellChange);
        entriesGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(UpdateEntryAmount);
        entriesGridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(SuppressEntryInvalidRowDialog);
        entriesGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(ValidateEntryRow);
        entriesGridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(RefreshOnEntryRowObjectChange);
        entriesGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(ValidateEntryEditor);
        // 
        // lowerColumnA
        // 
        lowerColumnA.Caption = StringTable.ains(1114775881);
        lowerColumnA.FieldName = StringTable.ains(1114679833);
        lowerColumnA.Name = StringTable.ains(1114779330);
        lowerColumnA.Width = 26;
        // 
        // lowerColumnB
        // 
        lowerColumnB.Caption = StringTable.ains(1114638846);
        lowerColumnB.FieldName = StringTable.ains(1114638846);
        lowerColumnB.Name = StringTable.ains(1114779380);
        lowerColumnB.Width = 25;
        // 
        // lowerColumnC
        // 
        lowerColumnC.AppearanceHeader.Options.UseTextOptions = true;
        lowerColumnC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        lowerColumnC.Caption = StringTable.ains(1114663675);
        lowerColumnC.FieldName = StringTable.ains(1114663675);
        lowerColumnC.Name = StringTable.ains(1114779290);
        lowerColumnC.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        lowerColumnC.OptionsFilter.AllowAutoFilter = false;
        lowerColumnC.OptionsFilter.AllowFilter = false;
        lowerColumnC.Width = 25;
        // 
        // lowerColumnD
        // 
        lowerColumnD.AppearanceHeader.Options.UseTextOptions = true;
        lowerColumnD.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        lowerColumnD.Caption = StringTable.ains(1114779266);
        lowerColumnD.FieldName = StringTable.ains(1114645252);
        lowerColumnD.Name = StringTable.ains(1114779296);
        lowerColumnD.OptionsColumn.AllowEdit = false;
        lowerColumnD.OptionsColumn.AllowFocus = false;
        lowerColumnD.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        lowerColumnD.OptionsColumn.ReadOnly = true;
        lowerColumnD.OptionsFilter.AllowAutoFilter = false;
        lowerColumnD.OptionsFilter.AllowFilter = false;
        lowerColumnD.Visible = true;
        lowerColumnD.VisibleIndex = 1;
        lowerColumnD.Width = 150;
        // 
        // lowerColumnE
        // 
        lowerColumnE.AppearanceHeader.Options.UseTextOptions = true;
        lowerColumnE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        lowerColumnE.Caption = StringTable.ains(1114698715);
        lowerColumnE.ColumnEdit = lowerTextRepoA;
        lowerColumnE.DisplayFormat.FormatString = StringTable.ains(1114674954);
        lowerColumnE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        lowerColumnE.FieldName = StringTable.ains(1114698715);
        lowerColumnE.Name = StringTable.ains(1114779464);
        lowerColumnE.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        lowerColumnE.OptionsFilter.AllowAutoFilter = false;
        lowerColumnE.OptionsFilter.AllowFilter = false;
        lowerColumnE.Visible = true;
        lowerColumnE.VisibleIndex = 2;
        lowerColumnE.Width = 56;
        // 
        // lowerTextRepoA
        // 
        lowerTextRepoA.AutoHeight = false;
        lowerTextRepoA.DisplayFormat.FormatString = StringTable.ains(1114674954);
        lowerTextRepoA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        lowerTextRepoA.Mask.EditMask = StringTable.ains(1114674954);
        lowerTextRepoA.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        lowerTextRepoA.Name = StringTable.ains(1114779510);
        // 
        // lowerColumnF
        // 
        lowerColumnF.AppearanceHeader.Options.UseTextOptions = true;
        lowerColumnF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        lowerColumnF.Caption = StringTable.ains(1114663655);
        lowerColumnF.ColumnEdit = entryComboBox;
        lowerColumnF.FieldName = StringTable.ains(1114663655);
        lowerColumnF.Name = StringTable.ains(1114779408);
        lowerColumnF.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        lowerColumnF.OptionsFilter.AllowAutoFilter = false;
        lowerColumnF.OptionsFilter.AllowFilter = false;
        lowerColumnF.Visible = true;
        lowerColumnF.VisibleIndex = 3;
        lowerColumnF.Width = 59;
        // 
        // entryComboBox
        // 
        entryComboBox.AutoHeight = false;
        entryComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        entryComboBox.Name = StringTable.ains(1114779398);
        // 
        // lowerColumnG
        // 
        lowerColumnG.AppearanceHeader.Options.UseTextOptions = true;
        lowerColumnG.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        lowerColumnG.Caption = StringTable.ains(1114663786);
        lowerColumnG.ColumnEdit = lowerTextRepoB;
        lowerColumnG.FieldName = StringTable.ains(1114663786);
        lowerColumnG.Name = StringTable.ains(1114779432);
        lowerColumnG.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        lowerColumnG.OptionsFilter.AllowAutoFilter = false;
        lowerColumnG.OptionsFilter.AllowFilter = false;
        lowerColumnG.Visible = true;
        lowerColumnG.VisibleIndex = 4;
        // 
        // lowerTextRepoB
        // 
        lowerTextRepoB.AutoHeight = false;
        lowerTextRepoB.Name = StringTable.ains(1114779613);
        // 
        // lowerColumnH
        // 
        lowerColumnH.AppearanceHeader.Options.UseTextOptions = true;
        lowerColumnH.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        lowerColumnH.Caption = StringTable.ains(1114637804);
        lowerColumnH.FieldName = StringTable.ains(1114637804);
        lowerColumnH.Name = StringTable.ains(1114779589);
        lowerColumnH.OptionsColumn.AllowEdit = false;
        lowerColumnH.OptionsColumn.AllowFocus = false;
        lowerColumnH.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        lowerColumnH.OptionsColumn.ReadOnly = true;
        lowerColumnH.OptionsFilter.AllowAutoFilter = false;
        lowerColumnH.OptionsFilter.AllowFilter = false;
        lowerColumnH.Visible = true;
        lowerColumnH.VisibleIndex = 5;
        lowerColumnH.Width = 80;
        // 
        // noteGridViewB
        // 
        noteGridViewB.GridControl = lowerGrid;
        noteGridViewB.Name = StringTable.ains(1114787761);
        // 
        // lowerAddButton
        // 
        lowerAddButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        lowerAddButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114779626))));
        lowerAddButton.Location = new System.Drawing.Point(639, 0);
        lowerAddButton.Name = StringTable.ains(1114779528);
        lowerAddButton.Size = new System.Drawing.Size(92, 27);
        lowerAddButton.TabIndex = 4;
        lowerAddButton.Text = StringTable.ains(1114779261);
        lowerAddButton.Click += new System.EventHandler(DeleteEntryRow);
        // 
        // lowerDeleteButton
        // 
        lowerDeleteButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        lowerDeleteButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114779568))));
        lowerDeleteButton.Location = new System.Drawing.Point(639, 0);
        lowerDeleteButton.Name = StringTable.ains(1114778718);
        lowerDeleteButton.Size = new System.Drawing.Size(92, 27);
        lowerDeleteButton.TabIndex = 5;
        lowerDeleteButton.Text = StringTable.ains(1114779261);
        lowerDeleteButton.Click += new System.EventHandler(DeleteRateRow);
        // 
        // summaryGrid
        // 
        summaryGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        summaryGrid.Location = new System.Drawing.Point(0, 0);
        summaryGrid.MainView = balanceGridView;
        summaryGrid.Name = StringTable.ains(1114778694);
        summaryGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { summaryTextRepoA, rateComboBox, summaryTextRepoB });
        summaryGrid.Size = new System.Drawing.Size(633, 101);
        summaryGrid.TabIndex = 6;
        summaryGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { balanceGridView, noteGridViewA });
        summaryGrid.Enter += new System.EventHandler(DisableRateKeyPreview);
        summaryGrid.Leave += new System.EventHandler(EnableRateKeyPreview);
        // 
        // balanceGridView
        // 
        balanceGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { summaryColumnA, summaryColumnB, summaryColumnC, newRowDescriptionColumn, summaryColumnD, summaryColumnE, summaryColumnF, summaryColumnG, summaryColumnH });
        balanceGridView.GridControl = summaryGrid;
        balanceGridView.Name = StringTable.ains(1114778729);
        balanceGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        balanceGridView.OptionsView.ShowGroupPanel = false;
        balanceGridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(FixNegativeBalanceCell);
        balanceGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(DisableRatePopupMenu);
        balanceGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(SyncRateComboSelection);
        balanceGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(TrackRateNewRow);
        balanceGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(ToggleNewRowDescriptionEditable);
        balanceGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(ApplyRateCellChange);
        balanceGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(UpdateRateAmount);
        balanceGridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(SuppressRateInvalidRowDialog);
        balanceGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(ValidateRateRow);
        balanceGridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(RefreshOnRateRowObjectChange);
        balanceGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(ValidateRateEditor);
        // 
        // summaryColumnA
        // 
        summaryColumnA.Caption = StringTable.ains(1114775881);
        summaryColumnA.FieldName = StringTable.ains(1114679833);
        summaryColumnA.Name = StringTable.ains(1114778640);
        summaryColumnA.Width = 26;
        // 
        // summaryColumnB
        // 
        summaryColumnB.Caption = StringTable.ains(1114638846);
        summaryColumnB.FieldName = StringTable.ains(1114638846);
        summaryColumnB.Name = StringTable.ains(1114778626);
        summaryColumnB.Width = 25;
        // 
        // summaryColumnC
        // 
        summaryColumnC.AppearanceHeader.Options.UseTextOptions = true;
        summaryColumnC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        summaryColumnC.Caption = StringTable.ains(1114663675);
        summaryColumnC.FieldName = StringTable.ains(1114663675);
        summaryColumnC.Name = StringTable.ains(1114778664);
        summaryColumnC.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        summaryColumnC.OptionsFilter.AllowAutoFilter = false;
        summaryColumnC.OptionsFilter.AllowFilter = false;
        summaryColumnC.Width = 25;
        // 
        // summaryColumnD
        // 
        summaryColumnD.AppearanceHeader.Options.UseTextOptions = true;
        summaryColumnD.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        summaryColumnD.Caption = StringTable.ains(1114778832);
        summaryColumnD.FieldName = StringTable.ains(1114645252);
        summaryColumnD.Name = StringTable.ains(1114778874);
        summaryColumnD.OptionsColumn.AllowEdit = false;
        summaryColumnD.OptionsColumn.AllowFocus = false;
        summaryColumnD.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        summaryColumnD.OptionsColumn.ReadOnly = true;
        summaryColumnD.OptionsFilter.AllowAutoFilter = false;
        summaryColumnD.OptionsFilter.AllowFilter = false;
        summaryColumnD.Visible = true;
        summaryColumnD.VisibleIndex = 1;
        summaryColumnD.Width = 150;
        // 
        // summaryColumnE
        // 
        summaryColumnE.AppearanceHeader.Options.UseTextOptions = true;
        summaryColumnE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        summaryColumnE.Caption = StringTable.ains(1114698715);
        summaryColumnE.ColumnEdit = summaryTextRepoA;
        summaryColumnE.DisplayFormat.FormatString = StringTable.ains(1114674954);
        summaryColumnE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        summaryColumnE.FieldName = StringTable.ains(1114698715);
        summaryColumnE.Name = StringTable.ains(1114778850);
        summaryColumnE.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        summaryColumnE.OptionsFilter.AllowAutoFilter = false;
        summaryColumnE.OptionsFilter.AllowFilter = false;
        summaryColumnE.Visible = true;
        summaryColumnE.VisibleIndex = 2;
        summaryColumnE.Width = 56;
        // 
        // summaryTextRepoA
        // 
        summaryTextRepoA.AutoHeight = false;
        summaryTextRepoA.DisplayFormat.FormatString = StringTable.ains(1114674954);
        summaryTextRepoA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        summaryTextRepoA.Mask.EditMask = StringTable.ains(1114674954);
        summaryTextRepoA.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        summaryTextRepoA.Name = StringTable.ains(1114773979);
        // 
        // summaryColumnF
        // 
        summaryColumnF.AppearanceHeader.Options.UseTextOptions = true;
        summaryColumnF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        summaryColumnF.Caption = StringTable.ains(1114663655);
        summaryColumnF.ColumnEdit = rateComboBox;
        summaryColumnF.FieldName = StringTable.ains(1114663655);
        summaryColumnF.Name = StringTable.ains(1114778752);
        summaryColumnF.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        summaryColumnF.OptionsFilter.AllowAutoFilter = false;
        summaryColumnF.OptionsFilter.AllowFilter = false;
        summaryColumnF.Visible = true;
        summaryColumnF.VisibleIndex = 3;
        summaryColumnF.Width = 59;
        // 
        // rateComboBox
        // 
        rateComboBox.AutoHeight = false;
        rateComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        rateComboBox.Name = StringTable.ains(1114773957);
        // 
        // summaryColumnG
        // 
        summaryColumnG.AppearanceHeader.Options.UseTextOptions = true;
        summaryColumnG.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        summaryColumnG.Caption = StringTable.ains(1114663786);
        summaryColumnG.ColumnEdit = summaryTextRepoB;
        summaryColumnG.FieldName = StringTable.ains(1114663786);
        summaryColumnG.Name = StringTable.ains(1114778806);
        summaryColumnG.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        summaryColumnG.OptionsFilter.AllowAutoFilter = false;
        summaryColumnG.OptionsFilter.AllowFilter = false;
        summaryColumnG.Visible = true;
        summaryColumnG.VisibleIndex = 4;
        // 
        // summaryTextRepoB
        // 
        summaryTextRepoB.AutoHeight = false;
        summaryTextRepoB.Name = StringTable.ains(1114774007);
        // 
        // summaryColumnH
        // 
        summaryColumnH.AppearanceHeader.Options.UseTextOptions = true;
        summaryColumnH.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        summaryColumnH.Caption = StringTable.ains(1114637804);
        summaryColumnH.FieldName = StringTable.ains(1114637804);
        summaryColumnH.Name = StringTable.ains(1114778971);
        summaryColumnH.OptionsColumn.AllowEdit = false;
        summaryColumnH.OptionsColumn.AllowFocus = false;
        summaryColumnH.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        summaryColumnH.OptionsColumn.ReadOnly = true;
        summaryColumnH.OptionsFilter.AllowAutoFilter = false;
        summaryColumnH.OptionsFilter.AllowFilter = false;
        summaryColumnH.Visible = true;
        summaryColumnH.VisibleIndex = 5;
        summaryColumnH.Width = 80;
        // 
        // noteGridViewA
        // 
        noteGridViewA.GridControl = summaryGrid;
        noteGridViewA.Name = StringTable.ains(1114787745);
        // 
        // noteEditPanel
        // 
        noteEditPanel.Controls.Add(noteViewPanel);
        noteEditPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        noteEditPanel.Location = new System.Drawing.Point(0, 450);
        noteEditPanel.Name = StringTable.ains(1114696549);
        noteEditPanel.Size = new System.Drawing.Size(734, 60);
        noteEditPanel.TabIndex = 4;
        // 
        // noteViewPanel
        // 
        noteViewPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        noteViewPanel.Controls.Add(flagOneCheck);
        noteViewPanel.Controls.Add(noteEditA);
        noteViewPanel.Controls.Add(noteLabelA);
        noteViewPanel.Controls.Add(noteEditB);
        noteViewPanel.Controls.Add(noteLabelB);
        noteViewPanel.Location = new System.Drawing.Point(0, 0);
        noteViewPanel.Name = StringTable.ains(1114653390);
        noteViewPanel.Size = new System.Drawing.Size(633, 60);
        noteViewPanel.TabIndex = 65;
        // 
        // flagOneCheck
        // 
        flagOneCheck.Location = new System.Drawing.Point(10, 7);
        flagOneCheck.Name = StringTable.ains(1114778944);
        flagOneCheck.Properties.Caption = StringTable.ains(1114779004);
        flagOneCheck.Size = new System.Drawing.Size(294, 19);
        flagOneCheck.TabIndex = 68;
        // 
        // noteEditA
        // 
        noteEditA.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        noteEditA.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        noteEditA.Location = new System.Drawing.Point(505, 32);
        noteEditA.Name = StringTable.ains(1114778895);
        noteEditA.Properties.Appearance.Options.UseTextOptions = true;
        noteEditA.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        noteEditA.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        noteEditA.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        noteEditA.Properties.Mask.EditMask = StringTable.ains(1114674954);
        noteEditA.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        noteEditA.Size = new System.Drawing.Size(125, 20);
        noteEditA.TabIndex = 65;
        noteEditA.Visible = false;
        noteEditA.EditValueChanged += new System.EventHandler(RefreshOnDetailsA);
        // 
        // noteLabelA
        // 
        noteLabelA.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        noteLabelA.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        noteLabelA.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        noteLabelA.Location = new System.Drawing.Point(428, 35);
        noteLabelA.Name = StringTable.ains(1114778928);
        noteLabelA.Size = new System.Drawing.Size(71, 13);
        noteLabelA.TabIndex = 66;
        noteLabelA.Text = StringTable.ains(1114778917);
        noteLabelA.Visible = false;
        // 
        // noteEditB
        // 
        noteEditB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        noteEditB.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        noteEditB.Location = new System.Drawing.Point(505, 6);
        noteEditB.Name = StringTable.ains(1114779080);
        noteEditB.Properties.Appearance.Options.UseTextOptions = true;
        noteEditB.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        noteEditB.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        noteEditB.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        noteEditB.Properties.Mask.EditMask = StringTable.ains(1114674954);
        noteEditB.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        noteEditB.Properties.ReadOnly = true;
        noteEditB.Size = new System.Drawing.Size(125, 20);
        noteEditB.TabIndex = 63;
        // 
        // noteLabelB
        // 
        noteLabelB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        noteLabelB.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        noteLabelB.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        noteLabelB.Location = new System.Drawing.Point(332, 9);
        noteLabelB.Name = StringTable.ains(1114757262);
        noteLabelB.Size = new System.Drawing.Size(167, 13);
        noteLabelB.TabIndex = 64;
        noteLabelB.Text = StringTable.ains(1114761108);
        // 
        // noteSidePanel
        // 
        noteSidePanel.Location = new System.Drawing.Point(655, 35);
        noteSidePanel.Name = StringTable.ains(1114696552);
        noteSidePanel.Size = new System.Drawing.Size(50, 424);
        noteSidePanel.TabIndex = 3;
        // 
        // noteFooterPanel
        // 
        noteFooterPanel.Controls.Add(noteLabelC);
        noteFooterPanel.Dock = System.Windows.Forms.DockStyle.Top;
        noteFooterPanel.Location = new System.Drawing.Point(0, 0);
        noteFooterPanel.Name = StringTable.ains(1114696445);
        noteFooterPanel.Size = new System.Drawing.Size(734, 35);
        noteFooterPanel.TabIndex = 2;
        // 
        // noteLabelC
        // 
        noteLabelC.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        noteLabelC.Location = new System.Drawing.Point(12, 11);
        noteLabelC.Name = StringTable.ains(1114757321);
        noteLabelC.Size = new System.Drawing.Size(377, 13);
        noteLabelC.TabIndex = 192;
        noteLabelC.Text = StringTable.ains(1114779135);
        // 
        // fieldsTab
        // 
        fieldsTab.Controls.Add(flagTwoCheck);
        fieldsTab.Controls.Add(extraLabelA);
        fieldsTab.Controls.Add(departmentCombo);
        fieldsTab.Controls.Add(reviewedCheck);
        fieldsTab.Controls.Add(extraButton);
        fieldsTab.Controls.Add(extraLabelB);
        fieldsTab.Controls.Add(secondaryCombo);
        fieldsTab.Controls.Add(extraLabelC);
        fieldsTab.Controls.Add(levelCombo);
        fieldsTab.Controls.Add(InfoPanel);
        fieldsTab.Controls.Add(extraLabelG);
        fieldsTab.Controls.Add(codeEdit2);
        fieldsTab.Controls.Add(extraLabelH);
        fieldsTab.Controls.Add(notifyCheck);
        fieldsTab.Controls.Add(extraLabelI);
        fieldsTab.Controls.Add(allowNewItemsCheck);
        fieldsTab.Controls.Add(extraLabelJ);
        fieldsTab.Controls.Add(titleEdit);
        fieldsTab.Controls.Add(extraLabelK);
        fieldsTab.Controls.Add(genderGroup);
        fieldsTab.Controls.Add(extraLabelL);
        fieldsTab.Controls.Add(secondaryComboEdit);
        fieldsTab.Controls.Add(extraLabelM);
        fieldsTab.Controls.Add(extraLabelN);
        fieldsTab.Controls.Add(extraButtonB);
        fieldsTab.Controls.Add(modeGroup);
        fieldsTab.Controls.Add(statusLabel2);
        fieldsTab.Controls.Add(middleNameEdit);
        fieldsTab.Controls.Add(commentsMemo);
        fieldsTab.Controls.Add(roleCombo);
        fieldsTab.Name = StringTable.ains(1114777092);
        fieldsTab.Size = new System.Drawing.Size(734, 510);
        fieldsTab.Text = StringTable.ains(1114777142);
        // 
        // flagTwoCheck
        // 
        flagTwoCheck.Location = new System.Drawing.Point(97, 318);
        flagTwoCheck.Name = StringTable.ains(1114777126);
        flagTwoCheck.Properties.Caption = StringTable.ains(1114777293);
        flagTwoCheck.Size = new System.Drawing.Size(152, 19);
        flagTwoCheck.TabIndex = 35;
        flagTwoCheck.Visible = false;
        flagTwoCheck.CheckedChanged += new System.EventHandler(RefreshOnDetailsL);
        // 
        // extraLabelA
        // 
        extraLabelA.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        extraLabelA.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        extraLabelA.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        extraLabelA.Location = new System.Drawing.Point(14, 200);
        extraLabelA.Name = StringTable.ains(1114777324);
        extraLabelA.Size = new System.Drawing.Size(78, 13);
        extraLabelA.TabIndex = 16;
        extraLabelA.Text = StringTable.ains(1114777233);
        // 
        // departmentCombo
        // 
        departmentCombo.Location = new System.Drawing.Point(99, 197);
        departmentCombo.Name = StringTable.ains(1114776708);
        departmentCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        departmentCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        departmentCombo.Size = new System.Drawing.Size(109, 20);
        departmentCombo.TabIndex = 17;
        departmentCombo.SelectedIndexChanged += new System.EventHandler(HandleRecalculate);
        // 
        // reviewedCheck
        // 
        reviewedCheck.Location = new System.Drawing.Point(363, 267);
        reviewedCheck.Name = StringTable.ains(1114777220);
        reviewedCheck.Properties.Caption = StringTable.ains(1114777270);
        reviewedCheck.Size = new System.Drawing.Size(94, 19);
        reviewedCheck.TabIndex = 27;
        reviewedCheck.Visible = false;
        reviewedCheck.CheckedChanged += new System.EventHandler(RefreshTotals);
        // 
        // extraButton
        // 
        extraButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114777435))));
        extraButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        extraButton.Location = new System.Drawing.Point(423, 146);
        extraButton.Name = StringTable.ains(1114777408);
        extraButton.Size = new System.Drawing.Size(25, 22);
        extraButton.TabIndex = 11;
        extraButton.Click += new System.EventHandler(OnEditDetailsClick);
        // 
        // extraLabelB
        // 
        extraLabelB.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        extraLabelB.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        extraLabelB.Location = new System.Drawing.Point(255, 151);
        extraLabelB.Name = StringTable.ains(1114777471);
        extraLabelB.Size = new System.Drawing.Size(46, 13);
        extraLabelB.TabIndex = 9;
        extraLabelB.Text = StringTable.ains(1114735704);
        // 
        // secondaryCombo
        // 
        secondaryCombo.Location = new System.Drawing.Point(308, 148);
        secondaryCombo.Name = StringTable.ains(1114735702);
        secondaryCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        secondaryCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        secondaryCombo.Size = new System.Drawing.Size(109, 20);
        secondaryCombo.TabIndex = 10;
        secondaryCombo.SelectedIndexChanged += new System.EventHandler(RefreshOnDetailsE);
        secondaryCombo.Enter += new System.EventHandler(LoadSourceCombo);
        // 
        // extraLabelC
        // 
        extraLabelC.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        extraLabelC.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        extraLabelC.Location = new System.Drawing.Point(482, 151);
        extraLabelC.Name = StringTable.ains(1114676483);
        extraLabelC.Size = new System.Drawing.Size(78, 13);
        extraLabelC.TabIndex = 14;
        extraLabelC.Text = StringTable.ains(1114696450);
        extraLabelC.Visible = false;
        // 
        // levelCombo
        // 
        levelCombo.Location = new System.Drawing.Point(567, 148);
        levelCombo.Name = StringTable.ains(1114696488);
        levelCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        levelCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        levelCombo.Properties.ValidateOnEnterKey = true;
        levelCombo.Size = new System.Drawing.Size(109, 20);
        levelCombo.TabIndex = 15;
        levelCombo.Visible = false;
        levelCombo.EditValueChanged += new System.EventHandler(RefreshOnDetailsT);
        // 
        // InfoPanel
        // 
        InfoPanel.Controls.Add(InfoLabel);
        InfoPanel.Controls.Add(discountEdit);
        InfoPanel.Controls.Add(defaultOwnerCombo);
        InfoPanel.Controls.Add(extraLabelE);
        InfoPanel.Controls.Add(extraLabelF);
        InfoPanel.Controls.Add(defaultCodeEdit);
        InfoPanel.Location = new System.Drawing.Point(3, 351);
        InfoPanel.Name = StringTable.ains(1114777444);
        InfoPanel.Size = new System.Drawing.Size(262, 88);
        InfoPanel.TabIndex = 31;
        // 
        // InfoLabel
        // 
        InfoLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        InfoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        InfoLabel.Location = new System.Drawing.Point(8, 58);
        InfoLabel.Name = StringTable.ains(1114777579);
        InfoLabel.Size = new System.Drawing.Size(81, 13);
        InfoLabel.TabIndex = 4;
        InfoLabel.Text = StringTable.ains(1114777501);
        // 
        // discountEdit
        // 
        discountEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        discountEdit.Location = new System.Drawing.Point(96, 55);
        discountEdit.Name = StringTable.ains(1114777483);
        discountEdit.Properties.Appearance.Options.UseTextOptions = true;
        discountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        discountEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        discountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        discountEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        discountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        discountEdit.Size = new System.Drawing.Size(140, 20);
        discountEdit.TabIndex = 5;
        discountEdit.EditValueChanged += new System.EventHandler(NormalizeDiscount);
        // 
        // defaultOwnerCombo
        // 
        defaultOwnerCombo.Location = new System.Drawing.Point(96, 3);
        defaultOwnerCombo.Name = StringTable.ains(1114777533);
        defaultOwnerCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        defaultOwnerCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        defaultOwnerCombo.Size = new System.Drawing.Size(140, 20);
        defaultOwnerCombo.TabIndex = 1;
        defaultOwnerCombo.SelectedIndexChanged += new System.EventHandler(OnPickerValueCopied);
        defaultOwnerCombo.EditValueChanged += new System.EventHandler(CopyPickerToCode);
        defaultOwnerCombo.Enter += new System.EventHandler(LoadPickerCombo);
        // 
        // extraLabelE
        // 
        extraLabelE.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        extraLabelE.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        extraLabelE.Location = new System.Drawing.Point(9, 32);
        extraLabelE.Name = StringTable.ains(1114699844);
        extraLabelE.Size = new System.Drawing.Size(81, 13);
        extraLabelE.TabIndex = 2;
        extraLabelE.Text = StringTable.ains(1114777504);
        // 
        // extraLabelF
        // 
        extraLabelF.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        extraLabelF.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        extraLabelF.Location = new System.Drawing.Point(8, 6);
        extraLabelF.Name = StringTable.ains(1114776656);
        extraLabelF.Size = new System.Drawing.Size(81, 13);
        extraLabelF.TabIndex = 0;
        extraLabelF.Text = StringTable.ains(1114776645);
        // 
        // defaultCodeEdit
        // 
        defaultCodeEdit.Location = new System.Drawing.Point(96, 29);
        defaultCodeEdit.Name = StringTable.ains(1114776682);
        defaultCodeEdit.Properties.MaxLength = 100;
        defaultCodeEdit.Size = new System.Drawing.Size(140, 20);
        defaultCodeEdit.TabIndex = 3;
        defaultCodeEdit.EditValueChanged += new System.EventHandler(RefreshOnDetailsS);
        // 
        // extraLabelG
        // 
        extraLabelG.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        extraLabelG.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        extraLabelG.Location = new System.Drawing.Point(14, 226);
        extraLabelG.Name = StringTable.ains(1114685154);
        extraLabelG.Size = new System.Drawing.Size(78, 13);
        extraLabelG.TabIndex = 21;
        extraLabelG.Text = StringTable.ains(1114701240);
        // 
        // codeEdit2
        // 
        codeEdit2.Location = new System.Drawing.Point(99, 98);
        codeEdit2.Name = StringTable.ains(1114646624);
        codeEdit2.Properties.MaxLength = 100;
        codeEdit2.Size = new System.Drawing.Size(177, 20);
        codeEdit2.TabIndex = 3;
        codeEdit2.EditValueChanged += new System.EventHandler(RefreshOnDetailsB);
        // 
        // extraLabelH
        // 
        extraLabelH.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        extraLabelH.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        extraLabelH.Location = new System.Drawing.Point(14, 176);
        extraLabelH.Name = StringTable.ains(1114685228);
        extraLabelH.Size = new System.Drawing.Size(78, 13);
        extraLabelH.TabIndex = 12;
        extraLabelH.Text = StringTable.ains(1114776606);
        // 
        // notifyCheck
        // 
        notifyCheck.Location = new System.Drawing.Point(192, 293);
        notifyCheck.Name = StringTable.ains(1114777165);
        notifyCheck.Properties.Caption = StringTable.ains(1114777200);
        notifyCheck.Size = new System.Drawing.Size(128, 19);
        notifyCheck.TabIndex = 28;
        notifyCheck.CheckedChanged += new System.EventHandler(RefreshOnDetailsJ);
        // 
        // extraLabelI
        // 
        extraLabelI.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        extraLabelI.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        extraLabelI.Location = new System.Drawing.Point(14, 370);
        extraLabelI.Name = StringTable.ains(1114700685);
        extraLabelI.Size = new System.Drawing.Size(78, 13);
        extraLabelI.TabIndex = 29;
        extraLabelI.Text = StringTable.ains(1114685307);
        extraLabelI.Visible = false;
        // 
        // allowNewItemsCheck
        // 
        allowNewItemsCheck.Location = new System.Drawing.Point(97, 293);
        allowNewItemsCheck.Name = StringTable.ains(1114777191);
        allowNewItemsCheck.Properties.Caption = StringTable.ains(1114769599);
        allowNewItemsCheck.Size = new System.Drawing.Size(94, 19);
        allowNewItemsCheck.TabIndex = 26;
        allowNewItemsCheck.CheckedChanged += new System.EventHandler(OnNewItemToggled);
        // 
        // extraLabelJ
        // 
        extraLabelJ.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        extraLabelJ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        extraLabelJ.Location = new System.Drawing.Point(14, 149);
        extraLabelJ.Name = StringTable.ains(1114685097);
        extraLabelJ.Size = new System.Drawing.Size(78, 13);
        extraLabelJ.TabIndex = 6;
        extraLabelJ.Text = StringTable.ains(1114641871);
        // 
        // titleEdit
        // 
        titleEdit.Location = new System.Drawing.Point(99, 122);
        titleEdit.Name = StringTable.ains(1114638543);
        titleEdit.Properties.MaxLength = 300;
        titleEdit.Size = new System.Drawing.Size(318, 20);
        titleEdit.TabIndex = 5;
        titleEdit.EditValueChanged += new System.EventHandler(RefreshOnDetailsC);
        // 
        // extraLabelK
        // 
        extraLabelK.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        extraLabelK.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        extraLabelK.Location = new System.Drawing.Point(14, 125);
        extraLabelK.Name = StringTable.ains(1114685431);
        extraLabelK.Size = new System.Drawing.Size(78, 13);
        extraLabelK.TabIndex = 4;
        extraLabelK.Text = StringTable.ains(1114776586);
        // 
        // genderGroup
        // 
        genderGroup.EditValue = StringTable.ains(1114675194);
        genderGroup.Location = new System.Drawing.Point(96, 270);
        genderGroup.Name = StringTable.ains(1114776636);
        genderGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        genderGroup.Properties.Appearance.Options.UseBackColor = true;
        genderGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        genderGroup.Properties.Columns = 2;
        genderGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114675194), StringTable.ains(1114776618)), new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114674954), StringTable.ains(1114776797)) });
        genderGroup.Size = new System.Drawing.Size(321, 23);
        genderGroup.TabIndex = 24;
        genderGroup.SelectedIndexChanged += new System.EventHandler(RefreshOnDetailsH);
        // 
        // extraLabelL
        // 
        extraLabelL.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        extraLabelL.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        extraLabelL.Location = new System.Drawing.Point(14, 101);
        extraLabelL.Name = StringTable.ains(1114685316);
        extraLabelL.Size = new System.Drawing.Size(78, 13);
        extraLabelL.TabIndex = 2;
        extraLabelL.Text = StringTable.ains(1114667466);
        // 
        // secondaryComboEdit
        // 
        secondaryComboEdit.Location = new System.Drawing.Point(99, 146);
        secondaryComboEdit.Name = StringTable.ains(1114700666);
        secondaryComboEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        secondaryComboEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        secondaryComboEdit.Size = new System.Drawing.Size(109, 20);
        secondaryComboEdit.TabIndex = 7;
        secondaryComboEdit.SelectedIndexChanged += new System.EventHandler(RefreshOnDetailsD);
        secondaryComboEdit.Enter += new System.EventHandler(LoadSecondaryCombo);
        // 
        // extraLabelM
        // 
        extraLabelM.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        extraLabelM.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        extraLabelM.Location = new System.Drawing.Point(14, 16);
        extraLabelM.Name = StringTable.ains(1114684504);
        extraLabelM.Size = new System.Drawing.Size(78, 13);
        extraLabelM.TabIndex = 0;
        extraLabelM.Text = StringTable.ains(1114776830);
        // 
        // extraLabelN
        // 
        extraLabelN.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        extraLabelN.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        extraLabelN.Location = new System.Drawing.Point(14, 274);
        extraLabelN.Name = StringTable.ains(1114676699);
        extraLabelN.Size = new System.Drawing.Size(78, 13);
        extraLabelN.TabIndex = 23;
        extraLabelN.Text = StringTable.ains(1114773946);
        // 
        // extraButtonB
        // 
        extraButtonB.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114776800))));
        extraButtonB.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        extraButtonB.Location = new System.Drawing.Point(214, 146);
        extraButtonB.Name = StringTable.ains(1114776725);
        extraButtonB.Size = new System.Drawing.Size(25, 22);
        extraButtonB.TabIndex = 8;
        extraButtonB.Click += new System.EventHandler(OnEditCategoriesClick);
        // 
        // modeGroup
        // 
        modeGroup.EditValue = StringTable.ains(1114776758);
        modeGroup.Location = new System.Drawing.Point(99, 12);
        modeGroup.Name = StringTable.ains(1114684516);
        modeGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        modeGroup.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        modeGroup.Properties.Appearance.Options.UseBackColor = true;
        modeGroup.Properties.Appearance.Options.UseFont = true;
        modeGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        modeGroup.Properties.Columns = 1;
        modeGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114680445), StringTable.ains(1114776739)), new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114674298), StringTable.ains(1114776918)), new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114674290), StringTable.ains(1114776954)), new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114674242), StringTable.ains(1114776856)), new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114675114), StringTable.ains(1114776841)) });
        modeGroup.Size = new System.Drawing.Size(412, 87);
        modeGroup.TabIndex = 1;
        modeGroup.SelectedIndexChanged += new System.EventHandler(OnOwnerModeChanged);
        // 
        // statusLabel2
        // 
        statusLabel2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        statusLabel2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        statusLabel2.Location = new System.Drawing.Point(14, 295);
        statusLabel2.Name = StringTable.ains(1114773934);
        statusLabel2.Size = new System.Drawing.Size(78, 13);
        statusLabel2.TabIndex = 25;
        statusLabel2.Text = StringTable.ains(1114777181);
        // 
        // middleNameEdit
        // 
        middleNameEdit.Location = new System.Drawing.Point(99, 172);
        middleNameEdit.Name = StringTable.ains(1114773919);
        middleNameEdit.Size = new System.Drawing.Size(109, 20);
        middleNameEdit.TabIndex = 13;
        middleNameEdit.EditValueChanged += new System.EventHandler(RefreshOnDetailsF);
        // 
        // commentsMemo
        // 
        commentsMemo.Location = new System.Drawing.Point(99, 223);
        commentsMemo.Name = StringTable.ains(1114701124);
        commentsMemo.Size = new System.Drawing.Size(318, 43);
        commentsMemo.TabIndex = 22;
        commentsMemo.EditValueChanged += new System.EventHandler(RefreshOnDetailsG);
        // 
        // roleCombo
        // 
        roleCombo.Location = new System.Drawing.Point(96, 367);
        roleCombo.Name = StringTable.ains(1114773898);
        roleCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        roleCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        roleCombo.Size = new System.Drawing.Size(109, 20);
        roleCombo.TabIndex = 30;
        roleCombo.Visible = false;
        // 
        // mainTabControl
        // 
        mainTabControl.AppearancePage.Header.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        mainTabControl.AppearancePage.Header.Options.UseFont = true;
        mainTabControl.AppearancePage.HeaderActive.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        mainTabControl.AppearancePage.HeaderActive.Options.UseFont = true;
        mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        mainTabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
        mainTabControl.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
        mainTabControl.Location = new System.Drawing.Point(0, 0);
        mainTabControl.Name = StringTable.ains(1114777110);
        mainTabControl.SelectedTabPage = fieldsTab;
        mainTabControl.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
        mainTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
        mainTabControl.Size = new System.Drawing.Size(883, 516);
        mainTabControl.TabIndex = 0;
        mainTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { fieldsTab, ExtraPage, gridTab, GeneralPage, DetailsPage, detailsTab, finalTabPage });
        mainTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(OnTabPageChanged);
        // 
        // finalTabPage
        // 
        finalTabPage.Controls.Add(currencyCombo);
        finalTabPage.Controls.Add(finalLabelB);
        finalTabPage.Controls.Add(finalLabelC);
        finalTabPage.Controls.Add(dateCombo);
        finalTabPage.Controls.Add(finalLabelD);
        finalTabPage.Controls.Add(finalLabelE);
        finalTabPage.Controls.Add(amountEdit4);
        finalTabPage.Controls.Add(finalLabelF);
        finalTabPage.Controls.Add(finalLabelA);
        finalTabPage.Controls.Add(phoneEdit);
        finalTabPage.Name = StringTable.ains(1114780569);
        finalTabPage.Size = new System.Drawing.Size(734, 510);
        finalTabPage.Text = StringTable.ains(1114780556);
        // 
        // currencyCombo
        // 
        currencyCombo.Location = new System.Drawing.Point(163, 74);
        currencyCombo.Name = StringTable.ains(1114780599);
        currencyCombo.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        currencyCombo.Properties.Appearance.Options.UseFont = true;
        currencyCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        currencyCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        currencyCombo.Size = new System.Drawing.Size(109, 20);
        currencyCombo.TabIndex = 133;
        currencyCombo.EditValueChanged += new System.EventHandler(RefreshOnSelectionChanged);
        // 
        // finalLabelB
        // 
        finalLabelB.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        finalLabelB.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        finalLabelB.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        finalLabelB.Location = new System.Drawing.Point(5, 75);
        finalLabelB.Name = StringTable.ains(1114777822);
        finalLabelB.Size = new System.Drawing.Size(153, 18);
        finalLabelB.TabIndex = 132;
        finalLabelB.Text = StringTable.ains(1114779656);
        // 
        // finalLabelC
        // 
        finalLabelC.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        finalLabelC.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        finalLabelC.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        finalLabelC.Location = new System.Drawing.Point(5, 101);
        finalLabelC.Name = StringTable.ains(1114777389);
        finalLabelC.Size = new System.Drawing.Size(153, 18);
        finalLabelC.TabIndex = 130;
        finalLabelC.Text = StringTable.ains(1114779772);
        // 
        // dateCombo
        // 
        dateCombo.Location = new System.Drawing.Point(163, 22);
        dateCombo.Name = StringTable.ains(1114779697);
        dateCombo.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dateCombo.Properties.Appearance.Options.UseFont = true;
        dateCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dateCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        dateCombo.Size = new System.Drawing.Size(109, 20);
        dateCombo.TabIndex = 129;
        dateCombo.SelectedIndexChanged += new System.EventHandler(UpdateResultFromUnit);
        // 
        // finalLabelD
        // 
        finalLabelD.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        finalLabelD.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        finalLabelD.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        finalLabelD.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        finalLabelD.Location = new System.Drawing.Point(67, 20);
        finalLabelD.Name = StringTable.ains(1114779683);
        finalLabelD.Size = new System.Drawing.Size(91, 24);
        finalLabelD.TabIndex = 128;
        finalLabelD.Text = StringTable.ains(1114779849);
        // 
        // finalLabelE
        // 
        finalLabelE.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        finalLabelE.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        finalLabelE.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        finalLabelE.Location = new System.Drawing.Point(80, 51);
        finalLabelE.Name = StringTable.ains(1114777400);
        finalLabelE.Size = new System.Drawing.Size(78, 13);
        finalLabelE.TabIndex = 125;
        finalLabelE.Text = StringTable.ains(1114779874);
        // 
        // amountEdit4
        // 
        amountEdit4.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        amountEdit4.Location = new System.Drawing.Point(163, 48);
        amountEdit4.Name = StringTable.ains(1114779784);
        amountEdit4.Properties.Appearance.Options.UseTextOptions = true;
        amountEdit4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        amountEdit4.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        amountEdit4.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        amountEdit4.Properties.Mask.EditMask = StringTable.ains(1114674954);
        amountEdit4.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        amountEdit4.Size = new System.Drawing.Size(54, 20);
        amountEdit4.TabIndex = 126;
        // 
        // finalLabelF
        // 
        finalLabelF.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        finalLabelF.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        finalLabelF.Location = new System.Drawing.Point(223, 51);
        finalLabelF.Name = StringTable.ains(1114780578);
        finalLabelF.Size = new System.Drawing.Size(11, 13);
        finalLabelF.TabIndex = 127;
        finalLabelF.Text = StringTable.ains(1114637616);
        // 
        // finalLabelA
        // 
        finalLabelA.Appearance.ForeColor = System.Drawing.Color.Red;
        finalLabelA.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        finalLabelA.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        finalLabelA.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        finalLabelA.Location = new System.Drawing.Point(163, 126);
        finalLabelA.Name = StringTable.ains(1114757481);
        finalLabelA.Size = new System.Drawing.Size(265, 50);
        finalLabelA.TabIndex = 20;
        finalLabelA.Text = StringTable.ains(1114779822);
        // 
        // phoneEdit
        // 
        phoneEdit.Location = new System.Drawing.Point(163, 100);
        phoneEdit.Name = StringTable.ains(1114779916);
        phoneEdit.Properties.LookAndFeel.SkinName = StringTable.ains(1114779955);
        phoneEdit.Properties.MaxLength = 10;
        phoneEdit.Size = new System.Drawing.Size(177, 20);
        phoneEdit.TabIndex = 18;
        phoneEdit.EditValueChanged += new System.EventHandler(RefreshOnRateChanged);
        // 
        // RecordEditForm4
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(883, 552);
        Controls.Add(mainTabControl);
        Controls.Add(footerPanel);
        Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726))));
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.ains(1114786897);
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.ains(1114690404);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnFormClosingConfirm);
        this.Load += new System.EventHandler(OnFormLoad);
        this.Shown += new System.EventHandler(ShowInfoMessage);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(OnFormKeyDown);
        this.Resize += new System.EventHandler(OnSettingsChangedA);
        ((System.ComponentModel.ISupportInitialize)(statusComboRepo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(codeTextRepo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(nameTextRepo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(amountTextRepo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(quantityTextRepo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(descriptionTextRepo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(unitPriceTextRepo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(discountTextRepo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(remarkTextRepo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(taxTextRepo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(weightTextRepo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(batchTextRepo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(totalTextRepo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(sizeTextRepo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(colorTextRepo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(referenceTextRepo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(serialTextRepo)).EndInit();
        buttonPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(footerPanel)).EndInit();
        footerPanel.ResumeLayout(false);
        detailsTab.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(categoryLookup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(filterLookup2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(countryLookup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(filterLookup4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(filterLookup5.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(cityLookup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(filterLookup7.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(filterLookup8.Properties)).EndInit();
        DetailsPage.ResumeLayout(false);
        photoPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(photoEdit.Properties)).EndInit();
        photoSidePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(groupLookup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(codeCopyEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(amountEdit.Properties)).EndInit();
        GeneralPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(recordGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(itemGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(itemStatusRepo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(itemTextRepoA)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(itemTextRepoB)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(itemTextRepoC)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(itemTextRepoD)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(itemTextRepoE)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(gridDetailView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(gridFooterPanel)).EndInit();
        gridFooterPanel.ResumeLayout(false);
        gridTab.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(flagThreeCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(activeCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(placeholderPanel)).EndInit();
        placeholderPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(amountEdit2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(adjustmentEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(valueEditC.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(valueEditD.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(amountEdit3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(endAmountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rangeTextEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(codeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(modeRadioGroup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(categoryComboBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(gridControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(itemsGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(tabTextRepoA)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(tabTextRepoB)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(tabTextRepoC)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(tabTextRepoD)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(periodGridView)).EndInit();
        ExtraPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(detailSplitContainer)).EndInit();
        detailSplitContainer.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(detailGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(detailGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(detailTextRepoA)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(lookupRepositoryCombo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(detailTextRepoB)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(noteGridViewC)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(lowerSplitContainer)).EndInit();
        lowerSplitContainer.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(lowerGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(entriesGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(lowerTextRepoA)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(entryComboBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(lowerTextRepoB)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(noteGridViewB)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(summaryGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(balanceGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(summaryTextRepoA)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rateComboBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(summaryTextRepoB)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(noteGridViewA)).EndInit();
        noteEditPanel.ResumeLayout(false);
        noteViewPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(flagOneCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(noteEditA.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(noteEditB.Properties)).EndInit();
        noteFooterPanel.ResumeLayout(false);
        fieldsTab.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(flagTwoCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(departmentCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(reviewedCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(secondaryCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(levelCombo.Properties)).EndInit();
        InfoPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(discountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(defaultOwnerCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(defaultCodeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(codeEdit2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(notifyCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(allowNewItemsCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(titleEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(genderGroup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(secondaryComboEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(modeGroup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(middleNameEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(commentsMemo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(roleCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(mainTabControl)).EndInit();
        mainTabControl.ResumeLayout(false);
        finalTabPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(currencyCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(dateCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(amountEdit4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(phoneEdit.Properties)).EndInit();
        ResumeLayout(false);
    }
    #endregion
}
