using System;
using System.Windows.Forms;

partial class RecordEditorForm
{
    private DevExpress.XtraEditors.RadioGroup ActionGroup;
    private DevExpress.XtraEditors.CheckEdit ActiveCheck;
    private DevExpress.XtraEditors.CheckEdit ConfirmCheck;
    private DevExpress.XtraEditors.CheckEdit ExcludeItemsCheck;
    private DevExpress.XtraEditors.CheckEdit IncludeItemsCheck;
    private DevExpress.XtraEditors.CheckEdit ShowAllCheck;
    private DevExpress.XtraTab.XtraTabPage DetailsTab;
    private DevExpress.XtraTab.XtraTabPage GeneralTab;
    private DevExpress.XtraTab.XtraTabPage AdvancedTab;
    private DevExpress.XtraTab.XtraTabPage OptionsTab;
    private DevExpress.XtraTab.XtraTabPage GridTab;
    private DevExpress.XtraEditors.TextEdit AmountText;
    private DevExpress.XtraEditors.TextEdit ReferenceText;
    private DevExpress.XtraEditors.TextEdit SourceText;
    private DevExpress.XtraEditors.TextEdit ValueText;
    private DevExpress.XtraEditors.SimpleButton BrowseButton;
    private DevExpress.XtraEditors.SimpleButton RunButton;
    private DevExpress.XtraEditors.SimpleButton deletePendingButton;
    private DevExpress.XtraEditors.SimpleButton deleteComponentButton;
    private DevExpress.XtraEditors.SimpleButton deleteDetailButton;
    private DevExpress.XtraEditors.LookUpEdit ProfileLookup;
    private DevExpress.XtraEditors.LookUpEdit ChannelLookup;
    private DevExpress.XtraEditors.LookUpEdit TargetLookup;
    private DevExpress.XtraEditors.LookUpEdit ExtraLookup;
    private DevExpress.XtraEditors.LookUpEdit FilterLookup;
    private DevExpress.XtraEditors.LookUpEdit CategoryLookup;
    private DevExpress.XtraEditors.LookUpEdit TypeLookup;
    private DevExpress.XtraEditors.LookUpEdit RegionLookup;
    private DevExpress.XtraEditors.LookUpEdit SourceLookup;
    private DevExpress.XtraEditors.LabelControl TitleLabel;
    private DevExpress.XtraEditors.LabelControl NoteLabel;
    private DevExpress.XtraEditors.LabelControl ErrorLabel;
    private DevExpress.XtraEditors.PanelControl MessagePanel;
    private DevExpress.XtraGrid.GridControl ResultsGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView resultsView;
    private DevExpress.XtraEditors.ComboBoxEdit ScheduleCombo;
    private DevExpress.XtraEditors.ComboBoxEdit UnitCombo;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.headerPanel = new DevExpress.XtraEditors.PanelControl();
        this.typeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
        this.codeTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.categoryComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.addCategoryButton = new DevExpress.XtraEditors.SimpleButton();
        this.regionRadioGroup = new DevExpress.XtraEditors.RadioGroup();
        this.noteMemoEdit = new DevExpress.XtraEditors.MemoEdit();
        this.buttonPanel = new System.Windows.Forms.Panel();
        this.previewButton = new DevExpress.XtraEditors.SimpleButton();
        this.printButton = new DevExpress.XtraEditors.SimpleButton();
        this.slipButton = new DevExpress.XtraEditors.SimpleButton();
        this.imagePictureEdit = new DevExpress.XtraEditors.PictureEdit();
        this.browseImageButton = new DevExpress.XtraEditors.SimpleButton();
        this.clearImageButton = new DevExpress.XtraEditors.SimpleButton();
        this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.tabControl = new DevExpress.XtraTab.XtraTabControl();
        this.generalTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.itemTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.priceTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.unitLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
        this.priceTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.priceLabel = new System.Windows.Forms.Label();
        this.markupTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.markupLabel = new System.Windows.Forms.Label();
        this.itemGrid = new DevExpress.XtraGrid.GridControl();
        this.itemGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.itemCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.itemNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.itemUnitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.itemQuantityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.itemPriceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.itemCostColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.itemAmountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.itemPanel = new DevExpress.XtraEditors.PanelControl();
        this.addItemButton = new DevExpress.XtraEditors.SimpleButton();
        this.itemTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.itemTypeRepositoryComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.itemNoteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.itemNoteRepositoryTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.itemQuantityRepositoryTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.itemPriceRepositoryTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.itemCostRepositoryTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.itemAmountRepositoryTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.removeItemButton = new DevExpress.XtraEditors.SimpleButton();
        this.componentTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.componentGrid = new DevExpress.XtraGrid.GridControl();
        this.componentGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.componentCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.componentNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.componentQuantityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.componentPercentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.addComponentButton = new DevExpress.XtraEditors.SimpleButton();
        this.componentNoteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.accountTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.accountLabel1 = new System.Windows.Forms.Label();
        this.accountLabel2 = new System.Windows.Forms.Label();
        this.accountLabel3 = new System.Windows.Forms.Label();
        this.accountLabel4 = new System.Windows.Forms.Label();
        this.accountLookUpEdit4 = new DevExpress.XtraEditors.LookUpEdit();
        this.accountLookUpEdit3 = new DevExpress.XtraEditors.LookUpEdit();
        this.accountLookUpEdit2 = new DevExpress.XtraEditors.LookUpEdit();
        this.accountLabel5 = new System.Windows.Forms.Label();
        this.accountLabel6 = new System.Windows.Forms.Label();
        this.accountLabel7 = new System.Windows.Forms.Label();
        this.accountLabel8 = new System.Windows.Forms.Label();
        this.optionCheckEdit1 = new DevExpress.XtraEditors.CheckEdit();
        this.optionCheckEdit2 = new DevExpress.XtraEditors.CheckEdit();
        this.captionLabel1 = new DevExpress.XtraEditors.LabelControl();
        this.captionLabel2 = new DevExpress.XtraEditors.LabelControl();
        this.codeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.descriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.captionLabel3 = new DevExpress.XtraEditors.LabelControl();
        this.captionLabel4 = new DevExpress.XtraEditors.LabelControl();
        this.captionLabel5 = new DevExpress.XtraEditors.LabelControl();
        this.captionLabel6 = new DevExpress.XtraEditors.LabelControl();
        this.captionLabel7 = new DevExpress.XtraEditors.LabelControl();
        this.captionLabel8 = new DevExpress.XtraEditors.LabelControl();
        this.captionLabel9 = new DevExpress.XtraEditors.LabelControl();
        this.ratePanel = new System.Windows.Forms.Panel();
        this.limitPanel = new System.Windows.Forms.Panel();
        this.captionLabel10 = new DevExpress.XtraEditors.LabelControl();
        this.groupComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.amountTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.captionLabel11 = new DevExpress.XtraEditors.LabelControl();
        this.periodRadioGroup = new DevExpress.XtraEditors.RadioGroup();
        this.captionLabel12 = new DevExpress.XtraEditors.LabelControl();
        this.periodPanel = new System.Windows.Forms.Panel();
        this.captionLabel13 = new DevExpress.XtraEditors.LabelControl();
        this.maximumTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.minimumTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.captionLabel14 = new DevExpress.XtraEditors.LabelControl();
        this.firstDetailGrid = new DevExpress.XtraGrid.GridControl();
        this.firstDetailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.firstDetailColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.firstDetailColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.firstDetailColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.firstDetailColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.firstDetailRepositoryTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.firstDetailColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.firstDetailRepositoryTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.firstDetailRepositoryTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.addDetailButton = new DevExpress.XtraEditors.SimpleButton();
        this.secondDetailGrid = new DevExpress.XtraGrid.GridControl();
        this.secondDetailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.secondDetailColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.secondDetailColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.secondDetailRepositoryTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.secondDetailColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.secondDetailRepositoryTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.secondDetailColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.secondDetailRepositoryTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.secondDetailColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.infoTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.infoLabel = new System.Windows.Forms.Label();
        this.infoPanel = new System.Windows.Forms.Panel();
        this.detailPanel = new System.Windows.Forms.Panel();
        this.captionLabel15 = new DevExpress.XtraEditors.LabelControl();
        this.extraColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.summaryPanel = new System.Windows.Forms.Panel();
        this.extraColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.extraColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.rateTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.captionLabel16 = new DevExpress.XtraEditors.LabelControl();
        this.thirdDetailGrid = new DevExpress.XtraGrid.GridControl();
        this.thirdDetailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.thirdDetailColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.thirdDetailColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.thirdDetailColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.thirdDetailRepositoryTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.thirdDetailColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.thirdDetailRepositoryTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.thirdDetailColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.thirdDetailRepositoryComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.serviceTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.serviceGrid = new DevExpress.XtraGrid.GridControl();
        this.serviceGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.serviceColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.serviceColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.serviceRepositoryTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.serviceColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.serviceRepositoryComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.addServiceButton = new DevExpress.XtraEditors.SimpleButton();
        this.captionLabel17 = new DevExpress.XtraEditors.LabelControl();
        this.extraColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.noteLabel = new DevExpress.XtraEditors.LabelControl();
        this.firstNoteTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.captionLabel18 = new DevExpress.XtraEditors.LabelControl();
        this.extraColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.secondNoteTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.thirdNoteTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.extraColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.extraRepositoryTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.captionLabel19 = new DevExpress.XtraEditors.LabelControl();
        this.accountLookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
        this.captionLabel20 = new DevExpress.XtraEditors.LabelControl();
        this.fourthNoteTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.subGroupComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.captionLabel21 = new DevExpress.XtraEditors.LabelControl();
        this.accountPanel = new System.Windows.Forms.Panel();
        this.accountLabel9 = new System.Windows.Forms.Label();
        this.accountLookUpEdit5 = new DevExpress.XtraEditors.LookUpEdit();
        this.accountLabel10 = new System.Windows.Forms.Label();
        this.accountLabel11 = new System.Windows.Forms.Label();
        this.serviceColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.serviceRepositoryComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.serviceColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.serviceRepositoryComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.captionLabel22 = new DevExpress.XtraEditors.LabelControl();
        this.showReportButton = new DevExpress.XtraEditors.SimpleButton();
        this.notePanel = new System.Windows.Forms.Panel();
        this.captionLabel23 = new DevExpress.XtraEditors.LabelControl();
        this.selectionComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.captionLabel24 = new DevExpress.XtraEditors.LabelControl();
        this.thresholdTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.captionLabel25 = new DevExpress.XtraEditors.LabelControl();
        this.captionLabel26 = new DevExpress.XtraEditors.LabelControl();
        this.kindComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.addTypeButton = new DevExpress.XtraEditors.SimpleButton();
        this.optionCheckEdit3 = new DevExpress.XtraEditors.CheckEdit();
        this.modeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.historyGrid = new DevExpress.XtraGrid.GridControl();
        this.historyGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.historyColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.historyColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.historyColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.historyColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.historyColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.historyColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.historyColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.historyColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.secondHistoryGrid = new DevExpress.XtraGrid.GridControl();
        this.secondHistoryGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.secondHistoryColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.secondHistoryColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.secondHistoryColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.secondHistoryColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.secondHistoryColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.secondHistoryColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.secondHistoryColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.secondHistoryColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.actionButton1 = new DevExpress.XtraEditors.SimpleButton();
        this.actionButton2 = new DevExpress.XtraEditors.SimpleButton();
        this.captionLabel27 = new DevExpress.XtraEditors.LabelControl();
        this.quantityTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.mainSplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
        this.infoSplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
        this.extraRepositoryTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.extraRepositoryComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.extraRepositoryTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.extraRepositoryTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.extraRepositoryComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.extraRepositoryTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.accountLabel12 = new System.Windows.Forms.Label();
        this.accountLookUpEdit8 = new DevExpress.XtraEditors.LookUpEdit();
        this.accountLabel13 = new System.Windows.Forms.Label();
        this.accountLabel14 = new System.Windows.Forms.Label();
        this.accountLabel15 = new System.Windows.Forms.Label();
        this.accountLookUpEdit6 = new DevExpress.XtraEditors.LookUpEdit();
        this.accountLookUpEdit7 = new DevExpress.XtraEditors.LookUpEdit();
        this.accountLabel16 = new System.Windows.Forms.Label();
        this.accountLabel17 = new System.Windows.Forms.Label();
        this.extraColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.extraRepositoryTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.captionLabel28 = new DevExpress.XtraEditors.LabelControl();
        this.countTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.optionCheckEdit4 = new DevExpress.XtraEditors.CheckEdit();
        this.captionLabel29 = new DevExpress.XtraEditors.LabelControl();
        this.captionLabel30 = new DevExpress.XtraEditors.LabelControl();
        this.discountTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.extraColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.extraRepositoryTextEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.captionLabel31 = new DevExpress.XtraEditors.LabelControl();
        this.extraRepositoryTextEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.extraRepositoryComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.extraRepositoryTextEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.firstDefaultTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.captionLabel32 = new DevExpress.XtraEditors.LabelControl();
        this.captionLabel33 = new DevExpress.XtraEditors.LabelControl();
        this.secondDefaultTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.optionCheckEdit5 = new DevExpress.XtraEditors.CheckEdit();
        this.optionCheckEdit6 = new DevExpress.XtraEditors.CheckEdit();
        this.optionCheckEdit7 = new DevExpress.XtraEditors.CheckEdit();
        this.captionLabel34 = new DevExpress.XtraEditors.LabelControl();
        this.extraColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.extraColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.extraColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.extraTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.captionLabel35 = new DevExpress.XtraEditors.LabelControl();
        this.choiceTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.choiceComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.captionLabel36 = new DevExpress.XtraEditors.LabelControl();
        this.captionLabel37 = new DevExpress.XtraEditors.LabelControl();
        this.balanceTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.captionLabel38 = new DevExpress.XtraEditors.LabelControl();
        this.captionLabel39 = new DevExpress.XtraEditors.LabelControl();
        this.captionLabel40 = new DevExpress.XtraEditors.LabelControl();
        this.yesNoComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.addButton = new DevExpress.XtraEditors.SimpleButton();
        this.balanceEdit = new DevExpress.XtraEditors.TextEdit();
        this.balanceView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.bankCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.categoryCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.categoryRepository = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.cityLabel = new DevExpress.XtraEditors.LabelControl();
        this.codeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.codeEdit = new DevExpress.XtraEditors.TextEdit();
        this.componentComboEditor = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.componentCostColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.componentUnitComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.copyDetailEdit = new DevExpress.XtraEditors.TextEdit();
        this.copyGrossEdit = new DevExpress.XtraEditors.TextEdit();
        this.copyPartCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.copyQuantityEdit = new DevExpress.XtraEditors.TextEdit();
        this.costGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.countryLabel = new DevExpress.XtraEditors.LabelControl();
        this.detailComboEditor = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.detailEdit = new DevExpress.XtraEditors.TextEdit();
        this.detailGrid = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.discountEdit = new DevExpress.XtraEditors.TextEdit();
        this.displayEdit = new DevExpress.XtraEditors.TextEdit();
        this.firstCaptionLabel = new DevExpress.XtraEditors.LabelControl();
        this.generalTab = new DevExpress.XtraTab.XtraTabPage();
        this.gradeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.grandTotalEdit = new DevExpress.XtraEditors.TextEdit();
        this.inputPanel = new DevExpress.XtraEditors.PanelControl();
        this.itemComboEditor = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.itemDetailView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.itemGridControl = new DevExpress.XtraGrid.GridControl();
        this.itemsGrid = new DevExpress.XtraGrid.GridControl();
        this.keyEdit = new DevExpress.XtraEditors.TextEdit();
        this.kindGroup = new DevExpress.XtraEditors.RadioGroup();
        this.leftDetailGrid = new DevExpress.XtraGrid.GridControl();
        this.lockCheck = new DevExpress.XtraEditors.CheckEdit();
        this.lookupView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.mainGridControl = new DevExpress.XtraGrid.GridControl();
        this.mainTabControl = new DevExpress.XtraTab.XtraTabControl();
        this.mainView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.markupEdit = new DevExpress.XtraEditors.TextEdit();
        this.middleDetailGrid = new DevExpress.XtraGrid.GridControl();
        this.mirrorBalanceEdit = new DevExpress.XtraEditors.TextEdit();
        this.modeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.nameEdit = new DevExpress.XtraEditors.TextEdit();
        this.notesMemo = new DevExpress.XtraEditors.MemoEdit();
        this.pendingGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.photoEdit = new DevExpress.XtraEditors.PictureEdit();
        this.priceComboEditor = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.modeCaptionLabel = new DevExpress.XtraEditors.LabelControl();
        this.quantityEdit = new DevExpress.XtraEditors.TextEdit();
        this.referenceEdit = new DevExpress.XtraEditors.TextEdit();
        this.regionLabel = new DevExpress.XtraEditors.LabelControl();
        this.remarkEdit = new DevExpress.XtraEditors.TextEdit();
        this.rightDetailGrid = new DevExpress.XtraGrid.GridControl();
        this.saveButton = new DevExpress.XtraEditors.SimpleButton();
        this.saveCloseButton = new DevExpress.XtraEditors.SimpleButton();
        this.secondCaptionLabel = new DevExpress.XtraEditors.LabelControl();
        this.serviceComboEditor = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.serviceGridControl = new DevExpress.XtraGrid.GridControl();
        this.settingsTab = new DevExpress.XtraTab.XtraTabPage();
        this.sourceCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.stateLabel = new DevExpress.XtraEditors.LabelControl();
        this.statusGroup = new DevExpress.XtraEditors.RadioGroup();
        this.taxCheck = new DevExpress.XtraEditors.CheckEdit();
        this.thirdCaptionLabel = new DevExpress.XtraEditors.LabelControl();
        this.titleEdit = new DevExpress.XtraEditors.TextEdit();
        this.typeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.unitComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.zoneLabel = new DevExpress.XtraEditors.LabelControl();
        this.ActionGroup = new DevExpress.XtraEditors.RadioGroup();
        this.ActiveCheck = new DevExpress.XtraEditors.CheckEdit();
        this.ConfirmCheck = new DevExpress.XtraEditors.CheckEdit();
        this.ExcludeItemsCheck = new DevExpress.XtraEditors.CheckEdit();
        this.IncludeItemsCheck = new DevExpress.XtraEditors.CheckEdit();
        this.ShowAllCheck = new DevExpress.XtraEditors.CheckEdit();
        this.DetailsTab = new DevExpress.XtraTab.XtraTabPage();
        this.GeneralTab = new DevExpress.XtraTab.XtraTabPage();
        this.AdvancedTab = new DevExpress.XtraTab.XtraTabPage();
        this.OptionsTab = new DevExpress.XtraTab.XtraTabPage();
        this.GridTab = new DevExpress.XtraTab.XtraTabPage();
        this.AmountText = new DevExpress.XtraEditors.TextEdit();
        this.ReferenceText = new DevExpress.XtraEditors.TextEdit();
        this.SourceText = new DevExpress.XtraEditors.TextEdit();
        this.ValueText = new DevExpress.XtraEditors.TextEdit();
        this.BrowseButton = new DevExpress.XtraEditors.SimpleButton();
        this.RunButton = new DevExpress.XtraEditors.SimpleButton();
        this.deletePendingButton = new DevExpress.XtraEditors.SimpleButton();
        this.deleteComponentButton = new DevExpress.XtraEditors.SimpleButton();
        this.deleteDetailButton = new DevExpress.XtraEditors.SimpleButton();
        this.ProfileLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.ChannelLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.TargetLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.ExtraLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.FilterLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.CategoryLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.TypeLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.RegionLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.SourceLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.TitleLabel = new DevExpress.XtraEditors.LabelControl();
        this.NoteLabel = new DevExpress.XtraEditors.LabelControl();
        this.ErrorLabel = new DevExpress.XtraEditors.LabelControl();
        this.MessagePanel = new DevExpress.XtraEditors.PanelControl();
        this.ResultsGrid = new DevExpress.XtraGrid.GridControl();
        this.resultsView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.ScheduleCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.UnitCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemPanel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.componentGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.componentGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.firstDetailGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.firstDetailGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondDetailGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondDetailGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.thirdDetailGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.thirdDetailGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.serviceGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.serviceGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondHistoryGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondHistoryGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.balanceView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.costGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.inputPanel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemDetailView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemGridControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.leftDetailGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mainGridControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mainView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.middleDetailGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pendingGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rightDetailGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.serviceGridControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.MessagePanel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ResultsGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.resultsView)).BeginInit();
        this.headerPanel.SuspendLayout();
        this.buttonPanel.SuspendLayout();
        this.itemPanel.SuspendLayout();
        this.itemTabPage.SuspendLayout();
        this.componentTabPage.SuspendLayout();
        this.serviceTabPage.SuspendLayout();
        this.infoTabPage.SuspendLayout();
        this.infoPanel.SuspendLayout();
        this.notePanel.SuspendLayout();
        this.extraTabPage.SuspendLayout();
        this.DetailsTab.SuspendLayout();
        this.GeneralTab.SuspendLayout();
        this.AdvancedTab.SuspendLayout();
        this.OptionsTab.SuspendLayout();
        this.GridTab.SuspendLayout();
        this.generalTab.SuspendLayout();
        this.settingsTab.SuspendLayout();
        this.MessagePanel.SuspendLayout();
        this.accountPanel.SuspendLayout();
        this.accountTabPage.SuspendLayout();
        this.ratePanel.SuspendLayout();
        this.limitPanel.SuspendLayout();
        this.periodPanel.SuspendLayout();
        this.priceTabPage.SuspendLayout();
        this.generalTabPage.SuspendLayout();
        this.detailPanel.SuspendLayout();
        this.tabControl.SuspendLayout();
        this.mainTabControl.SuspendLayout();
        this.SuspendLayout();
        // 
        // tabControl
        // 
        this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl.Location = new System.Drawing.Point(0, 90);
        this.tabControl.Size = new System.Drawing.Size(800, 470);
        this.tabControl.TabIndex = 1;
        this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.generalTabPage,
            this.itemTabPage,
            this.priceTabPage,
            this.componentTabPage,
            this.accountTabPage,
            this.serviceTabPage,
            this.infoTabPage,
            this.extraTabPage});
        this.tabControl.SelectedTabPage = this.generalTabPage;
        // 
        // mainTabControl
        // 
        this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainTabControl.TabIndex = 0;
        this.mainTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.generalTab,
            this.settingsTab,
            this.DetailsTab,
            this.GeneralTab,
            this.AdvancedTab,
            this.OptionsTab,
            this.GridTab});
        this.mainTabControl.SelectedTabPage = this.generalTab;
        // 
        // mainSplitContainer
        // 
        this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainSplitContainer.Panel1.Controls.Add(this.infoPanel);
        this.mainSplitContainer.Panel2.Controls.Add(this.infoSplitContainer);
        this.mainSplitContainer.SplitterPosition = 380;
        this.mainSplitContainer.TabIndex = 0;
        // 
        // infoSplitContainer
        // 
        this.infoSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.infoSplitContainer.Panel1.Controls.Add(this.notePanel);
        this.infoSplitContainer.Panel2.Controls.Add(this.summaryPanel);
        this.infoSplitContainer.SplitterPosition = 380;
        this.infoSplitContainer.TabIndex = 0;
        // 
        // headerPanel
        // 
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.headerPanel.Location = new System.Drawing.Point(0, 0);
        this.headerPanel.Size = new System.Drawing.Size(800, 90);
        this.headerPanel.TabIndex = 0;
        // 
        // buttonPanel
        // 
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.buttonPanel.Location = new System.Drawing.Point(0, 560);
        this.buttonPanel.Size = new System.Drawing.Size(800, 40);
        this.buttonPanel.TabIndex = 2;
        // 
        // generalTabPage
        // 
        this.generalTabPage.AutoScroll = true;
        this.generalTabPage.Size = new System.Drawing.Size(794, 444);
        // 
        // itemTabPage
        // 
        this.itemTabPage.AutoScroll = true;
        this.itemTabPage.Size = new System.Drawing.Size(794, 444);
        // 
        // priceTabPage
        // 
        this.priceTabPage.AutoScroll = true;
        this.priceTabPage.Size = new System.Drawing.Size(794, 444);
        // 
        // componentTabPage
        // 
        this.componentTabPage.AutoScroll = true;
        this.componentTabPage.Size = new System.Drawing.Size(794, 444);
        // 
        // accountTabPage
        // 
        this.accountTabPage.AutoScroll = true;
        this.accountTabPage.Size = new System.Drawing.Size(794, 444);
        // 
        // serviceTabPage
        // 
        this.serviceTabPage.AutoScroll = true;
        this.serviceTabPage.Size = new System.Drawing.Size(794, 444);
        // 
        // infoTabPage
        // 
        this.infoTabPage.AutoScroll = true;
        this.infoTabPage.Size = new System.Drawing.Size(794, 444);
        // 
        // extraTabPage
        // 
        this.extraTabPage.AutoScroll = true;
        this.extraTabPage.Size = new System.Drawing.Size(794, 444);
        // 
        // generalTab
        // 
        this.generalTab.AutoScroll = true;
        this.generalTab.Size = new System.Drawing.Size(794, 444);
        // 
        // settingsTab
        // 
        this.settingsTab.AutoScroll = true;
        this.settingsTab.Size = new System.Drawing.Size(794, 444);
        // 
        // DetailsTab
        // 
        this.DetailsTab.AutoScroll = true;
        this.DetailsTab.Size = new System.Drawing.Size(794, 444);
        // 
        // GeneralTab
        // 
        this.GeneralTab.AutoScroll = true;
        this.GeneralTab.Size = new System.Drawing.Size(794, 444);
        // 
        // AdvancedTab
        // 
        this.AdvancedTab.AutoScroll = true;
        this.AdvancedTab.Size = new System.Drawing.Size(794, 444);
        // 
        // OptionsTab
        // 
        this.OptionsTab.AutoScroll = true;
        this.OptionsTab.Size = new System.Drawing.Size(794, 444);
        // 
        // GridTab
        // 
        this.GridTab.AutoScroll = true;
        this.GridTab.Size = new System.Drawing.Size(794, 444);
        // 
        // TitleLabel
        // 
        this.TitleLabel.Name = "TitleLabel";
        this.TitleLabel.Location = new System.Drawing.Point(8, 8);
        this.TitleLabel.Size = new System.Drawing.Size(240, 20);
        this.TitleLabel.TabIndex = 0;
        // 
        // typeRadioGroup
        // 
        this.typeRadioGroup.Name = "typeRadioGroup";
        this.typeRadioGroup.Location = new System.Drawing.Point(264, 8);
        this.typeRadioGroup.Size = new System.Drawing.Size(240, 28);
        this.typeRadioGroup.TabIndex = 1;
        // 
        // kindGroup
        // 
        this.kindGroup.Name = "kindGroup";
        this.kindGroup.Location = new System.Drawing.Point(520, 8);
        this.kindGroup.Size = new System.Drawing.Size(240, 28);
        this.kindGroup.TabIndex = 2;
        // 
        // statusGroup
        // 
        this.statusGroup.Name = "statusGroup";
        this.statusGroup.Location = new System.Drawing.Point(8, 42);
        this.statusGroup.Size = new System.Drawing.Size(240, 28);
        this.statusGroup.TabIndex = 3;
        // 
        // captionLabel1
        // 
        this.captionLabel1.Name = "captionLabel1";
        this.captionLabel1.Location = new System.Drawing.Point(264, 42);
        this.captionLabel1.Size = new System.Drawing.Size(240, 20);
        this.captionLabel1.TabIndex = 4;
        // 
        // codeTextEdit
        // 
        this.codeTextEdit.Name = "codeTextEdit";
        this.codeTextEdit.Location = new System.Drawing.Point(520, 42);
        this.codeTextEdit.Size = new System.Drawing.Size(240, 20);
        this.codeTextEdit.TabIndex = 5;
        // 
        // captionLabel2
        // 
        this.captionLabel2.Name = "captionLabel2";
        this.captionLabel2.Location = new System.Drawing.Point(8, 76);
        this.captionLabel2.Size = new System.Drawing.Size(240, 20);
        this.captionLabel2.TabIndex = 6;
        // 
        // nameTextEdit
        // 
        this.nameTextEdit.Name = "nameTextEdit";
        this.nameTextEdit.Location = new System.Drawing.Point(264, 76);
        this.nameTextEdit.Size = new System.Drawing.Size(240, 20);
        this.nameTextEdit.TabIndex = 7;
        // 
        // titleEdit
        // 
        this.titleEdit.Name = "titleEdit";
        this.titleEdit.Location = new System.Drawing.Point(520, 76);
        this.titleEdit.Size = new System.Drawing.Size(240, 20);
        this.titleEdit.TabIndex = 8;
        // 
        // nameEdit
        // 
        this.nameEdit.Name = "nameEdit";
        this.nameEdit.Location = new System.Drawing.Point(8, 102);
        this.nameEdit.Size = new System.Drawing.Size(240, 20);
        this.nameEdit.TabIndex = 9;
        // 
        // categoryComboBox
        // 
        this.categoryComboBox.Name = "categoryComboBox";
        this.categoryComboBox.Location = new System.Drawing.Point(264, 102);
        this.categoryComboBox.Size = new System.Drawing.Size(240, 20);
        this.categoryComboBox.TabIndex = 10;
        // 
        // addCategoryButton
        // 
        this.addCategoryButton.Name = "addCategoryButton";
        this.addCategoryButton.Location = new System.Drawing.Point(520, 102);
        this.addCategoryButton.Size = new System.Drawing.Size(100, 25);
        this.addCategoryButton.TabIndex = 11;
        // 
        // categoryCombo
        // 
        this.categoryCombo.Name = "categoryCombo";
        this.categoryCombo.Location = new System.Drawing.Point(8, 133);
        this.categoryCombo.Size = new System.Drawing.Size(240, 20);
        this.categoryCombo.TabIndex = 12;
        // 
        // typeCombo
        // 
        this.typeCombo.Name = "typeCombo";
        this.typeCombo.Location = new System.Drawing.Point(264, 133);
        this.typeCombo.Size = new System.Drawing.Size(240, 20);
        this.typeCombo.TabIndex = 13;
        // 
        // gradeCombo
        // 
        this.gradeCombo.Name = "gradeCombo";
        this.gradeCombo.Location = new System.Drawing.Point(520, 133);
        this.gradeCombo.Size = new System.Drawing.Size(240, 20);
        this.gradeCombo.TabIndex = 14;
        // 
        // regionRadioGroup
        // 
        this.regionRadioGroup.Name = "regionRadioGroup";
        this.regionRadioGroup.Location = new System.Drawing.Point(8, 159);
        this.regionRadioGroup.Size = new System.Drawing.Size(240, 28);
        this.regionRadioGroup.TabIndex = 15;
        // 
        // codeComboBox
        // 
        this.codeComboBox.Name = "codeComboBox";
        this.codeComboBox.Location = new System.Drawing.Point(264, 159);
        this.codeComboBox.Size = new System.Drawing.Size(240, 20);
        this.codeComboBox.TabIndex = 16;
        // 
        // descriptionTextEdit
        // 
        this.descriptionTextEdit.Name = "descriptionTextEdit";
        this.descriptionTextEdit.Location = new System.Drawing.Point(520, 159);
        this.descriptionTextEdit.Size = new System.Drawing.Size(240, 20);
        this.descriptionTextEdit.TabIndex = 17;
        // 
        // NoteLabel
        // 
        this.NoteLabel.Name = "NoteLabel";
        this.NoteLabel.Location = new System.Drawing.Point(8, 193);
        this.NoteLabel.Size = new System.Drawing.Size(240, 20);
        this.NoteLabel.TabIndex = 18;
        // 
        // saveButton
        // 
        this.saveButton.Name = "saveButton";
        this.saveButton.Location = new System.Drawing.Point(8, 8);
        this.saveButton.Size = new System.Drawing.Size(100, 25);
        this.saveButton.TabIndex = 0;
        // 
        // saveCloseButton
        // 
        this.saveCloseButton.Name = "saveCloseButton";
        this.saveCloseButton.Location = new System.Drawing.Point(264, 8);
        this.saveCloseButton.Size = new System.Drawing.Size(100, 25);
        this.saveCloseButton.TabIndex = 1;
        // 
        // previewButton
        // 
        this.previewButton.Name = "previewButton";
        this.previewButton.Location = new System.Drawing.Point(520, 8);
        this.previewButton.Size = new System.Drawing.Size(100, 25);
        this.previewButton.TabIndex = 2;
        // 
        // printButton
        // 
        this.printButton.Name = "printButton";
        this.printButton.Location = new System.Drawing.Point(8, 39);
        this.printButton.Size = new System.Drawing.Size(100, 25);
        this.printButton.TabIndex = 3;
        // 
        // slipButton
        // 
        this.slipButton.Name = "slipButton";
        this.slipButton.Location = new System.Drawing.Point(264, 39);
        this.slipButton.Size = new System.Drawing.Size(100, 25);
        this.slipButton.TabIndex = 4;
        // 
        // showReportButton
        // 
        this.showReportButton.Name = "showReportButton";
        this.showReportButton.Location = new System.Drawing.Point(520, 39);
        this.showReportButton.Size = new System.Drawing.Size(100, 25);
        this.showReportButton.TabIndex = 5;
        // 
        // actionButton1
        // 
        this.actionButton1.Name = "actionButton1";
        this.actionButton1.Location = new System.Drawing.Point(8, 70);
        this.actionButton1.Size = new System.Drawing.Size(100, 25);
        this.actionButton1.TabIndex = 6;
        // 
        // actionButton2
        // 
        this.actionButton2.Name = "actionButton2";
        this.actionButton2.Location = new System.Drawing.Point(264, 70);
        this.actionButton2.Size = new System.Drawing.Size(100, 25);
        this.actionButton2.TabIndex = 7;
        // 
        // RunButton
        // 
        this.RunButton.Name = "RunButton";
        this.RunButton.Location = new System.Drawing.Point(520, 70);
        this.RunButton.Size = new System.Drawing.Size(100, 25);
        this.RunButton.TabIndex = 8;
        // 
        // BrowseButton
        // 
        this.BrowseButton.Name = "BrowseButton";
        this.BrowseButton.Location = new System.Drawing.Point(8, 101);
        this.BrowseButton.Size = new System.Drawing.Size(100, 25);
        this.BrowseButton.TabIndex = 9;
        // 
        // addItemButton
        // 
        this.addItemButton.Name = "addItemButton";
        this.addItemButton.Location = new System.Drawing.Point(8, 8);
        this.addItemButton.Size = new System.Drawing.Size(100, 25);
        this.addItemButton.TabIndex = 0;
        // 
        // removeItemButton
        // 
        this.removeItemButton.Name = "removeItemButton";
        this.removeItemButton.Location = new System.Drawing.Point(264, 8);
        this.removeItemButton.Size = new System.Drawing.Size(100, 25);
        this.removeItemButton.TabIndex = 1;
        // 
        // itemPanel
        // 
        this.itemPanel.Name = "itemPanel";
        this.itemPanel.Location = new System.Drawing.Point(8, 8);
        this.itemPanel.Size = new System.Drawing.Size(760, 70);
        this.itemPanel.TabIndex = 0;
        // 
        // itemGrid
        // 
        this.itemGrid.Name = "itemGrid";
        this.itemGrid.Location = new System.Drawing.Point(8, 84);
        this.itemGrid.Size = new System.Drawing.Size(760, 220);
        this.itemGrid.TabIndex = 1;
        // 
        // addComponentButton
        // 
        this.addComponentButton.Name = "addComponentButton";
        this.addComponentButton.Location = new System.Drawing.Point(8, 8);
        this.addComponentButton.Size = new System.Drawing.Size(100, 25);
        this.addComponentButton.TabIndex = 0;
        // 
        // componentGrid
        // 
        this.componentGrid.Name = "componentGrid";
        this.componentGrid.Location = new System.Drawing.Point(8, 39);
        this.componentGrid.Size = new System.Drawing.Size(760, 220);
        this.componentGrid.TabIndex = 1;
        // 
        // addServiceButton
        // 
        this.addServiceButton.Name = "addServiceButton";
        this.addServiceButton.Location = new System.Drawing.Point(8, 8);
        this.addServiceButton.Size = new System.Drawing.Size(100, 25);
        this.addServiceButton.TabIndex = 0;
        // 
        // serviceGrid
        // 
        this.serviceGrid.Name = "serviceGrid";
        this.serviceGrid.Location = new System.Drawing.Point(8, 39);
        this.serviceGrid.Size = new System.Drawing.Size(760, 220);
        this.serviceGrid.TabIndex = 1;
        // 
        // historyGrid
        // 
        this.historyGrid.Name = "historyGrid";
        this.historyGrid.Location = new System.Drawing.Point(8, 265);
        this.historyGrid.Size = new System.Drawing.Size(760, 220);
        this.historyGrid.TabIndex = 2;
        // 
        // secondHistoryGrid
        // 
        this.secondHistoryGrid.Name = "secondHistoryGrid";
        this.secondHistoryGrid.Location = new System.Drawing.Point(8, 491);
        this.secondHistoryGrid.Size = new System.Drawing.Size(760, 220);
        this.secondHistoryGrid.TabIndex = 3;
        // 
        // infoPanel
        // 
        this.infoPanel.Name = "infoPanel";
        this.infoPanel.Location = new System.Drawing.Point(8, 8);
        this.infoPanel.Size = new System.Drawing.Size(760, 130);
        this.infoPanel.TabIndex = 0;
        // 
        // infoSplitContainer
        // 
        this.infoSplitContainer.Name = "infoSplitContainer";
        this.infoSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.infoSplitContainer.TabIndex = 0;
        // 
        // notePanel
        // 
        this.notePanel.Name = "notePanel";
        this.notePanel.Location = new System.Drawing.Point(8, 8);
        this.notePanel.Size = new System.Drawing.Size(760, 130);
        this.notePanel.TabIndex = 0;
        // 
        // summaryPanel
        // 
        this.summaryPanel.Name = "summaryPanel";
        this.summaryPanel.Location = new System.Drawing.Point(8, 8);
        this.summaryPanel.Size = new System.Drawing.Size(760, 70);
        this.summaryPanel.TabIndex = 0;
        // 
        // mainSplitContainer
        // 
        this.mainSplitContainer.Name = "mainSplitContainer";
        this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainSplitContainer.TabIndex = 0;
        // 
        // infoLabel
        // 
        this.infoLabel.Name = "infoLabel";
        this.infoLabel.Location = new System.Drawing.Point(8, 8);
        this.infoLabel.Size = new System.Drawing.Size(240, 20);
        this.infoLabel.TabIndex = 0;
        // 
        // imagePictureEdit
        // 
        this.imagePictureEdit.Name = "imagePictureEdit";
        this.imagePictureEdit.Location = new System.Drawing.Point(264, 8);
        this.imagePictureEdit.Size = new System.Drawing.Size(240, 80);
        this.imagePictureEdit.TabIndex = 1;
        // 
        // browseImageButton
        // 
        this.browseImageButton.Name = "browseImageButton";
        this.browseImageButton.Location = new System.Drawing.Point(520, 8);
        this.browseImageButton.Size = new System.Drawing.Size(100, 25);
        this.browseImageButton.TabIndex = 2;
        // 
        // clearImageButton
        // 
        this.clearImageButton.Name = "clearImageButton";
        this.clearImageButton.Location = new System.Drawing.Point(8, 94);
        this.clearImageButton.Size = new System.Drawing.Size(100, 25);
        this.clearImageButton.TabIndex = 3;
        // 
        // photoEdit
        // 
        this.photoEdit.Name = "photoEdit";
        this.photoEdit.Location = new System.Drawing.Point(264, 94);
        this.photoEdit.Size = new System.Drawing.Size(240, 80);
        this.photoEdit.TabIndex = 4;
        // 
        // noteLabel
        // 
        this.noteLabel.Name = "noteLabel";
        this.noteLabel.Location = new System.Drawing.Point(8, 8);
        this.noteLabel.Size = new System.Drawing.Size(240, 20);
        this.noteLabel.TabIndex = 0;
        // 
        // firstNoteTextEdit
        // 
        this.firstNoteTextEdit.Name = "firstNoteTextEdit";
        this.firstNoteTextEdit.Location = new System.Drawing.Point(264, 8);
        this.firstNoteTextEdit.Size = new System.Drawing.Size(240, 20);
        this.firstNoteTextEdit.TabIndex = 1;
        // 
        // secondNoteTextEdit
        // 
        this.secondNoteTextEdit.Name = "secondNoteTextEdit";
        this.secondNoteTextEdit.Location = new System.Drawing.Point(520, 8);
        this.secondNoteTextEdit.Size = new System.Drawing.Size(240, 20);
        this.secondNoteTextEdit.TabIndex = 2;
        // 
        // thirdNoteTextEdit
        // 
        this.thirdNoteTextEdit.Name = "thirdNoteTextEdit";
        this.thirdNoteTextEdit.Location = new System.Drawing.Point(8, 34);
        this.thirdNoteTextEdit.Size = new System.Drawing.Size(240, 20);
        this.thirdNoteTextEdit.TabIndex = 3;
        // 
        // fourthNoteTextEdit
        // 
        this.fourthNoteTextEdit.Name = "fourthNoteTextEdit";
        this.fourthNoteTextEdit.Location = new System.Drawing.Point(264, 34);
        this.fourthNoteTextEdit.Size = new System.Drawing.Size(240, 20);
        this.fourthNoteTextEdit.TabIndex = 4;
        // 
        // noteMemoEdit
        // 
        this.noteMemoEdit.Name = "noteMemoEdit";
        this.noteMemoEdit.Location = new System.Drawing.Point(520, 34);
        this.noteMemoEdit.Size = new System.Drawing.Size(240, 80);
        this.noteMemoEdit.TabIndex = 5;
        // 
        // notesMemo
        // 
        this.notesMemo.Name = "notesMemo";
        this.notesMemo.Location = new System.Drawing.Point(8, 120);
        this.notesMemo.Size = new System.Drawing.Size(240, 80);
        this.notesMemo.TabIndex = 6;
        // 
        // remarkEdit
        // 
        this.remarkEdit.Name = "remarkEdit";
        this.remarkEdit.Location = new System.Drawing.Point(264, 120);
        this.remarkEdit.Size = new System.Drawing.Size(240, 20);
        this.remarkEdit.TabIndex = 7;
        // 
        // mainTabControl
        // 
        this.mainTabControl.Name = "mainTabControl";
        this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainTabControl.TabIndex = 0;
        // 
        // addDetailButton
        // 
        this.addDetailButton.Name = "addDetailButton";
        this.addDetailButton.Location = new System.Drawing.Point(8, 8);
        this.addDetailButton.Size = new System.Drawing.Size(100, 25);
        this.addDetailButton.TabIndex = 0;
        // 
        // firstDetailGrid
        // 
        this.firstDetailGrid.Name = "firstDetailGrid";
        this.firstDetailGrid.Location = new System.Drawing.Point(8, 39);
        this.firstDetailGrid.Size = new System.Drawing.Size(760, 220);
        this.firstDetailGrid.TabIndex = 1;
        // 
        // secondDetailGrid
        // 
        this.secondDetailGrid.Name = "secondDetailGrid";
        this.secondDetailGrid.Location = new System.Drawing.Point(8, 8);
        this.secondDetailGrid.Size = new System.Drawing.Size(760, 220);
        this.secondDetailGrid.TabIndex = 0;
        // 
        // thirdDetailGrid
        // 
        this.thirdDetailGrid.Name = "thirdDetailGrid";
        this.thirdDetailGrid.Location = new System.Drawing.Point(8, 8);
        this.thirdDetailGrid.Size = new System.Drawing.Size(760, 220);
        this.thirdDetailGrid.TabIndex = 0;
        // 
        // leftDetailGrid
        // 
        this.leftDetailGrid.Name = "leftDetailGrid";
        this.leftDetailGrid.Location = new System.Drawing.Point(8, 8);
        this.leftDetailGrid.Size = new System.Drawing.Size(760, 220);
        this.leftDetailGrid.TabIndex = 0;
        // 
        // middleDetailGrid
        // 
        this.middleDetailGrid.Name = "middleDetailGrid";
        this.middleDetailGrid.Location = new System.Drawing.Point(8, 234);
        this.middleDetailGrid.Size = new System.Drawing.Size(760, 220);
        this.middleDetailGrid.TabIndex = 1;
        // 
        // rightDetailGrid
        // 
        this.rightDetailGrid.Name = "rightDetailGrid";
        this.rightDetailGrid.Location = new System.Drawing.Point(8, 460);
        this.rightDetailGrid.Size = new System.Drawing.Size(760, 220);
        this.rightDetailGrid.TabIndex = 2;
        // 
        // ResultsGrid
        // 
        this.ResultsGrid.Name = "ResultsGrid";
        this.ResultsGrid.Location = new System.Drawing.Point(8, 8);
        this.ResultsGrid.Size = new System.Drawing.Size(760, 220);
        this.ResultsGrid.TabIndex = 0;
        // 
        // itemsGrid
        // 
        this.itemsGrid.Name = "itemsGrid";
        this.itemsGrid.Location = new System.Drawing.Point(8, 234);
        this.itemsGrid.Size = new System.Drawing.Size(760, 220);
        this.itemsGrid.TabIndex = 1;
        // 
        // deletePendingButton
        // 
        this.deletePendingButton.Name = "deletePendingButton";
        this.deletePendingButton.Location = new System.Drawing.Point(8, 686);
        this.deletePendingButton.Size = new System.Drawing.Size(100, 25);
        this.deletePendingButton.TabIndex = 3;
        // 
        // deleteComponentButton
        // 
        this.deleteComponentButton.Name = "deleteComponentButton";
        this.deleteComponentButton.Location = new System.Drawing.Point(114, 686);
        this.deleteComponentButton.Size = new System.Drawing.Size(100, 25);
        this.deleteComponentButton.TabIndex = 4;
        // 
        // deleteDetailButton
        // 
        this.deleteDetailButton.Name = "deleteDetailButton";
        this.deleteDetailButton.Location = new System.Drawing.Point(8, 460);
        this.deleteDetailButton.Size = new System.Drawing.Size(100, 25);
        this.deleteDetailButton.TabIndex = 2;
        // 
        // put
        // 
        this.modeCaptionLabel.Name = "put";
        this.modeCaptionLabel.Location = new System.Drawing.Point(8, 8);
        this.modeCaptionLabel.Size = new System.Drawing.Size(240, 20);
        this.modeCaptionLabel.TabIndex = 0;
        // 
        // addButton
        // 
        this.addButton.Name = "addButton";
        this.addButton.Location = new System.Drawing.Point(264, 8);
        this.addButton.Size = new System.Drawing.Size(100, 25);
        this.addButton.TabIndex = 1;
        // 
        // lockCheck
        // 
        this.lockCheck.Name = "lockCheck";
        this.lockCheck.Location = new System.Drawing.Point(520, 8);
        this.lockCheck.Size = new System.Drawing.Size(240, 20);
        this.lockCheck.TabIndex = 2;
        // 
        // inputPanel
        // 
        this.inputPanel.Name = "inputPanel";
        this.inputPanel.Location = new System.Drawing.Point(8, 39);
        this.inputPanel.Size = new System.Drawing.Size(760, 70);
        this.inputPanel.TabIndex = 3;
        // 
        // itemGridControl
        // 
        this.itemGridControl.Name = "itemGridControl";
        this.itemGridControl.Location = new System.Drawing.Point(8, 115);
        this.itemGridControl.Size = new System.Drawing.Size(760, 220);
        this.itemGridControl.TabIndex = 4;
        // 
        // mainGridControl
        // 
        this.mainGridControl.Name = "mainGridControl";
        this.mainGridControl.Location = new System.Drawing.Point(8, 341);
        this.mainGridControl.Size = new System.Drawing.Size(760, 220);
        this.mainGridControl.TabIndex = 5;
        // 
        // serviceGridControl
        // 
        this.serviceGridControl.Name = "serviceGridControl";
        this.serviceGridControl.Location = new System.Drawing.Point(8, 567);
        this.serviceGridControl.Size = new System.Drawing.Size(760, 220);
        this.serviceGridControl.TabIndex = 6;
        // 
        // ActionGroup
        // 
        this.ActionGroup.Name = "ActionGroup";
        this.ActionGroup.Location = new System.Drawing.Point(8, 8);
        this.ActionGroup.Size = new System.Drawing.Size(240, 28);
        this.ActionGroup.TabIndex = 0;
        // 
        // ShowAllCheck
        // 
        this.ShowAllCheck.Name = "ShowAllCheck";
        this.ShowAllCheck.Location = new System.Drawing.Point(264, 8);
        this.ShowAllCheck.Size = new System.Drawing.Size(240, 20);
        this.ShowAllCheck.TabIndex = 1;
        // 
        // ExcludeItemsCheck
        // 
        this.ExcludeItemsCheck.Name = "ExcludeItemsCheck";
        this.ExcludeItemsCheck.Location = new System.Drawing.Point(520, 8);
        this.ExcludeItemsCheck.Size = new System.Drawing.Size(240, 20);
        this.ExcludeItemsCheck.TabIndex = 2;
        // 
        // IncludeItemsCheck
        // 
        this.IncludeItemsCheck.Name = "IncludeItemsCheck";
        this.IncludeItemsCheck.Location = new System.Drawing.Point(8, 42);
        this.IncludeItemsCheck.Size = new System.Drawing.Size(240, 20);
        this.IncludeItemsCheck.TabIndex = 3;
        // 
        // ActiveCheck
        // 
        this.ActiveCheck.Name = "ActiveCheck";
        this.ActiveCheck.Location = new System.Drawing.Point(264, 42);
        this.ActiveCheck.Size = new System.Drawing.Size(240, 20);
        this.ActiveCheck.TabIndex = 4;
        // 
        // ConfirmCheck
        // 
        this.ConfirmCheck.Name = "ConfirmCheck";
        this.ConfirmCheck.Location = new System.Drawing.Point(520, 42);
        this.ConfirmCheck.Size = new System.Drawing.Size(240, 20);
        this.ConfirmCheck.TabIndex = 5;
        // 
        // taxCheck
        // 
        this.taxCheck.Name = "taxCheck";
        this.taxCheck.Location = new System.Drawing.Point(8, 68);
        this.taxCheck.Size = new System.Drawing.Size(240, 20);
        this.taxCheck.TabIndex = 6;
        // 
        // UnitCombo
        // 
        this.UnitCombo.Name = "UnitCombo";
        this.UnitCombo.Location = new System.Drawing.Point(264, 68);
        this.UnitCombo.Size = new System.Drawing.Size(240, 20);
        this.UnitCombo.TabIndex = 7;
        // 
        // AmountText
        // 
        this.AmountText.Name = "AmountText";
        this.AmountText.Location = new System.Drawing.Point(520, 68);
        this.AmountText.Size = new System.Drawing.Size(240, 20);
        this.AmountText.TabIndex = 8;
        // 
        // ScheduleCombo
        // 
        this.ScheduleCombo.Name = "ScheduleCombo";
        this.ScheduleCombo.Location = new System.Drawing.Point(8, 94);
        this.ScheduleCombo.Size = new System.Drawing.Size(240, 20);
        this.ScheduleCombo.TabIndex = 9;
        // 
        // ReferenceText
        // 
        this.ReferenceText.Name = "ReferenceText";
        this.ReferenceText.Location = new System.Drawing.Point(264, 94);
        this.ReferenceText.Size = new System.Drawing.Size(240, 20);
        this.ReferenceText.TabIndex = 10;
        // 
        // SourceText
        // 
        this.SourceText.Name = "SourceText";
        this.SourceText.Location = new System.Drawing.Point(520, 94);
        this.SourceText.Size = new System.Drawing.Size(240, 20);
        this.SourceText.TabIndex = 11;
        // 
        // SourceLookup
        // 
        this.SourceLookup.Name = "SourceLookup";
        this.SourceLookup.Location = new System.Drawing.Point(8, 120);
        this.SourceLookup.Size = new System.Drawing.Size(240, 20);
        this.SourceLookup.TabIndex = 12;
        // 
        // ProfileLookup
        // 
        this.ProfileLookup.Name = "ProfileLookup";
        this.ProfileLookup.Location = new System.Drawing.Point(264, 120);
        this.ProfileLookup.Size = new System.Drawing.Size(240, 20);
        this.ProfileLookup.TabIndex = 13;
        // 
        // ChannelLookup
        // 
        this.ChannelLookup.Name = "ChannelLookup";
        this.ChannelLookup.Location = new System.Drawing.Point(520, 120);
        this.ChannelLookup.Size = new System.Drawing.Size(240, 20);
        this.ChannelLookup.TabIndex = 14;
        // 
        // TargetLookup
        // 
        this.TargetLookup.Name = "TargetLookup";
        this.TargetLookup.Location = new System.Drawing.Point(8, 146);
        this.TargetLookup.Size = new System.Drawing.Size(240, 20);
        this.TargetLookup.TabIndex = 15;
        // 
        // ExtraLookup
        // 
        this.ExtraLookup.Name = "ExtraLookup";
        this.ExtraLookup.Location = new System.Drawing.Point(264, 146);
        this.ExtraLookup.Size = new System.Drawing.Size(240, 20);
        this.ExtraLookup.TabIndex = 16;
        // 
        // FilterLookup
        // 
        this.FilterLookup.Name = "FilterLookup";
        this.FilterLookup.Location = new System.Drawing.Point(520, 146);
        this.FilterLookup.Size = new System.Drawing.Size(240, 20);
        this.FilterLookup.TabIndex = 17;
        // 
        // CategoryLookup
        // 
        this.CategoryLookup.Name = "CategoryLookup";
        this.CategoryLookup.Location = new System.Drawing.Point(8, 172);
        this.CategoryLookup.Size = new System.Drawing.Size(240, 20);
        this.CategoryLookup.TabIndex = 18;
        // 
        // TypeLookup
        // 
        this.TypeLookup.Name = "TypeLookup";
        this.TypeLookup.Location = new System.Drawing.Point(264, 172);
        this.TypeLookup.Size = new System.Drawing.Size(240, 20);
        this.TypeLookup.TabIndex = 19;
        // 
        // RegionLookup
        // 
        this.RegionLookup.Name = "RegionLookup";
        this.RegionLookup.Location = new System.Drawing.Point(520, 172);
        this.RegionLookup.Size = new System.Drawing.Size(240, 20);
        this.RegionLookup.TabIndex = 20;
        // 
        // firstCaptionLabel
        // 
        this.firstCaptionLabel.Name = "firstCaptionLabel";
        this.firstCaptionLabel.Location = new System.Drawing.Point(8, 198);
        this.firstCaptionLabel.Size = new System.Drawing.Size(240, 20);
        this.firstCaptionLabel.TabIndex = 21;
        // 
        // secondCaptionLabel
        // 
        this.secondCaptionLabel.Name = "secondCaptionLabel";
        this.secondCaptionLabel.Location = new System.Drawing.Point(264, 198);
        this.secondCaptionLabel.Size = new System.Drawing.Size(240, 20);
        this.secondCaptionLabel.TabIndex = 22;
        // 
        // thirdCaptionLabel
        // 
        this.thirdCaptionLabel.Name = "thirdCaptionLabel";
        this.thirdCaptionLabel.Location = new System.Drawing.Point(520, 198);
        this.thirdCaptionLabel.Size = new System.Drawing.Size(240, 20);
        this.thirdCaptionLabel.TabIndex = 23;
        // 
        // MessagePanel
        // 
        this.MessagePanel.Name = "MessagePanel";
        this.MessagePanel.Location = new System.Drawing.Point(8, 224);
        this.MessagePanel.Size = new System.Drawing.Size(760, 70);
        this.MessagePanel.TabIndex = 24;
        // 
        // ErrorLabel
        // 
        this.ErrorLabel.Name = "ErrorLabel";
        this.ErrorLabel.Location = new System.Drawing.Point(8, 8);
        this.ErrorLabel.Size = new System.Drawing.Size(240, 20);
        this.ErrorLabel.TabIndex = 0;
        // 
        // ValueText
        // 
        this.ValueText.Name = "ValueText";
        this.ValueText.Location = new System.Drawing.Point(264, 8);
        this.ValueText.Size = new System.Drawing.Size(240, 20);
        this.ValueText.TabIndex = 1;
        // 
        // accountLabel1
        // 
        this.accountLabel1.Name = "accountLabel1";
        this.accountLabel1.Location = new System.Drawing.Point(8, 8);
        this.accountLabel1.Size = new System.Drawing.Size(240, 20);
        this.accountLabel1.TabIndex = 0;
        // 
        // accountLabel2
        // 
        this.accountLabel2.Name = "accountLabel2";
        this.accountLabel2.Location = new System.Drawing.Point(264, 8);
        this.accountLabel2.Size = new System.Drawing.Size(240, 20);
        this.accountLabel2.TabIndex = 1;
        // 
        // accountLabel3
        // 
        this.accountLabel3.Name = "accountLabel3";
        this.accountLabel3.Location = new System.Drawing.Point(520, 8);
        this.accountLabel3.Size = new System.Drawing.Size(240, 20);
        this.accountLabel3.TabIndex = 2;
        // 
        // accountLabel4
        // 
        this.accountLabel4.Name = "accountLabel4";
        this.accountLabel4.Location = new System.Drawing.Point(8, 34);
        this.accountLabel4.Size = new System.Drawing.Size(240, 20);
        this.accountLabel4.TabIndex = 3;
        // 
        // accountLookUpEdit4
        // 
        this.accountLookUpEdit4.Name = "accountLookUpEdit4";
        this.accountLookUpEdit4.Location = new System.Drawing.Point(264, 34);
        this.accountLookUpEdit4.Size = new System.Drawing.Size(240, 20);
        this.accountLookUpEdit4.TabIndex = 4;
        // 
        // accountLookUpEdit3
        // 
        this.accountLookUpEdit3.Name = "accountLookUpEdit3";
        this.accountLookUpEdit3.Location = new System.Drawing.Point(520, 34);
        this.accountLookUpEdit3.Size = new System.Drawing.Size(240, 20);
        this.accountLookUpEdit3.TabIndex = 5;
        // 
        // accountLookUpEdit2
        // 
        this.accountLookUpEdit2.Name = "accountLookUpEdit2";
        this.accountLookUpEdit2.Location = new System.Drawing.Point(8, 60);
        this.accountLookUpEdit2.Size = new System.Drawing.Size(240, 20);
        this.accountLookUpEdit2.TabIndex = 6;
        // 
        // accountLabel5
        // 
        this.accountLabel5.Name = "accountLabel5";
        this.accountLabel5.Location = new System.Drawing.Point(264, 60);
        this.accountLabel5.Size = new System.Drawing.Size(240, 20);
        this.accountLabel5.TabIndex = 7;
        // 
        // accountLabel6
        // 
        this.accountLabel6.Name = "accountLabel6";
        this.accountLabel6.Location = new System.Drawing.Point(520, 60);
        this.accountLabel6.Size = new System.Drawing.Size(240, 20);
        this.accountLabel6.TabIndex = 8;
        // 
        // accountLabel7
        // 
        this.accountLabel7.Name = "accountLabel7";
        this.accountLabel7.Location = new System.Drawing.Point(8, 86);
        this.accountLabel7.Size = new System.Drawing.Size(240, 20);
        this.accountLabel7.TabIndex = 9;
        // 
        // accountLabel8
        // 
        this.accountLabel8.Name = "accountLabel8";
        this.accountLabel8.Location = new System.Drawing.Point(264, 86);
        this.accountLabel8.Size = new System.Drawing.Size(240, 20);
        this.accountLabel8.TabIndex = 10;
        // 
        // accountLookUpEdit1
        // 
        this.accountLookUpEdit1.Name = "accountLookUpEdit1";
        this.accountLookUpEdit1.Location = new System.Drawing.Point(520, 86);
        this.accountLookUpEdit1.Size = new System.Drawing.Size(240, 20);
        this.accountLookUpEdit1.TabIndex = 11;
        // 
        // accountLabel9
        // 
        this.accountLabel9.Name = "accountLabel9";
        this.accountLabel9.Location = new System.Drawing.Point(8, 112);
        this.accountLabel9.Size = new System.Drawing.Size(240, 20);
        this.accountLabel9.TabIndex = 12;
        // 
        // accountLookUpEdit5
        // 
        this.accountLookUpEdit5.Name = "accountLookUpEdit5";
        this.accountLookUpEdit5.Location = new System.Drawing.Point(264, 112);
        this.accountLookUpEdit5.Size = new System.Drawing.Size(240, 20);
        this.accountLookUpEdit5.TabIndex = 13;
        // 
        // accountLabel10
        // 
        this.accountLabel10.Name = "accountLabel10";
        this.accountLabel10.Location = new System.Drawing.Point(520, 112);
        this.accountLabel10.Size = new System.Drawing.Size(240, 20);
        this.accountLabel10.TabIndex = 14;
        // 
        // accountLabel11
        // 
        this.accountLabel11.Name = "accountLabel11";
        this.accountLabel11.Location = new System.Drawing.Point(8, 138);
        this.accountLabel11.Size = new System.Drawing.Size(240, 20);
        this.accountLabel11.TabIndex = 15;
        // 
        // accountLabel12
        // 
        this.accountLabel12.Name = "accountLabel12";
        this.accountLabel12.Location = new System.Drawing.Point(264, 138);
        this.accountLabel12.Size = new System.Drawing.Size(240, 20);
        this.accountLabel12.TabIndex = 16;
        // 
        // accountLookUpEdit8
        // 
        this.accountLookUpEdit8.Name = "accountLookUpEdit8";
        this.accountLookUpEdit8.Location = new System.Drawing.Point(520, 138);
        this.accountLookUpEdit8.Size = new System.Drawing.Size(240, 20);
        this.accountLookUpEdit8.TabIndex = 17;
        // 
        // accountLabel13
        // 
        this.accountLabel13.Name = "accountLabel13";
        this.accountLabel13.Location = new System.Drawing.Point(8, 164);
        this.accountLabel13.Size = new System.Drawing.Size(240, 20);
        this.accountLabel13.TabIndex = 18;
        // 
        // accountLabel14
        // 
        this.accountLabel14.Name = "accountLabel14";
        this.accountLabel14.Location = new System.Drawing.Point(264, 164);
        this.accountLabel14.Size = new System.Drawing.Size(240, 20);
        this.accountLabel14.TabIndex = 19;
        // 
        // accountLabel15
        // 
        this.accountLabel15.Name = "accountLabel15";
        this.accountLabel15.Location = new System.Drawing.Point(520, 164);
        this.accountLabel15.Size = new System.Drawing.Size(240, 20);
        this.accountLabel15.TabIndex = 20;
        // 
        // accountLookUpEdit6
        // 
        this.accountLookUpEdit6.Name = "accountLookUpEdit6";
        this.accountLookUpEdit6.Location = new System.Drawing.Point(8, 190);
        this.accountLookUpEdit6.Size = new System.Drawing.Size(240, 20);
        this.accountLookUpEdit6.TabIndex = 21;
        // 
        // accountLookUpEdit7
        // 
        this.accountLookUpEdit7.Name = "accountLookUpEdit7";
        this.accountLookUpEdit7.Location = new System.Drawing.Point(264, 190);
        this.accountLookUpEdit7.Size = new System.Drawing.Size(240, 20);
        this.accountLookUpEdit7.TabIndex = 22;
        // 
        // accountLabel16
        // 
        this.accountLabel16.Name = "accountLabel16";
        this.accountLabel16.Location = new System.Drawing.Point(520, 190);
        this.accountLabel16.Size = new System.Drawing.Size(240, 20);
        this.accountLabel16.TabIndex = 23;
        // 
        // accountLabel17
        // 
        this.accountLabel17.Name = "accountLabel17";
        this.accountLabel17.Location = new System.Drawing.Point(8, 216);
        this.accountLabel17.Size = new System.Drawing.Size(240, 20);
        this.accountLabel17.TabIndex = 24;
        // 
        // accountPanel
        // 
        this.accountPanel.Name = "accountPanel";
        this.accountPanel.Location = new System.Drawing.Point(8, 8);
        this.accountPanel.Size = new System.Drawing.Size(760, 130);
        this.accountPanel.TabIndex = 0;
        // 
        // priceTextEdit
        // 
        this.priceTextEdit.Name = "priceTextEdit";
        this.priceTextEdit.Location = new System.Drawing.Point(8, 8);
        this.priceTextEdit.Size = new System.Drawing.Size(240, 20);
        this.priceTextEdit.TabIndex = 0;
        // 
        // priceLabel
        // 
        this.priceLabel.Name = "priceLabel";
        this.priceLabel.Location = new System.Drawing.Point(264, 8);
        this.priceLabel.Size = new System.Drawing.Size(240, 20);
        this.priceLabel.TabIndex = 1;
        // 
        // markupTextEdit
        // 
        this.markupTextEdit.Name = "markupTextEdit";
        this.markupTextEdit.Location = new System.Drawing.Point(520, 8);
        this.markupTextEdit.Size = new System.Drawing.Size(240, 20);
        this.markupTextEdit.TabIndex = 2;
        // 
        // markupLabel
        // 
        this.markupLabel.Name = "markupLabel";
        this.markupLabel.Location = new System.Drawing.Point(8, 34);
        this.markupLabel.Size = new System.Drawing.Size(240, 20);
        this.markupLabel.TabIndex = 3;
        // 
        // rateTextEdit
        // 
        this.rateTextEdit.Name = "rateTextEdit";
        this.rateTextEdit.Location = new System.Drawing.Point(264, 34);
        this.rateTextEdit.Size = new System.Drawing.Size(240, 20);
        this.rateTextEdit.TabIndex = 4;
        // 
        // discountTextEdit
        // 
        this.discountTextEdit.Name = "discountTextEdit";
        this.discountTextEdit.Location = new System.Drawing.Point(520, 34);
        this.discountTextEdit.Size = new System.Drawing.Size(240, 20);
        this.discountTextEdit.TabIndex = 5;
        // 
        // discountEdit
        // 
        this.discountEdit.Name = "discountEdit";
        this.discountEdit.Location = new System.Drawing.Point(8, 60);
        this.discountEdit.Size = new System.Drawing.Size(240, 20);
        this.discountEdit.TabIndex = 6;
        // 
        // markupEdit
        // 
        this.markupEdit.Name = "markupEdit";
        this.markupEdit.Location = new System.Drawing.Point(264, 60);
        this.markupEdit.Size = new System.Drawing.Size(240, 20);
        this.markupEdit.TabIndex = 7;
        // 
        // amountTextEdit
        // 
        this.amountTextEdit.Name = "amountTextEdit";
        this.amountTextEdit.Location = new System.Drawing.Point(8, 8);
        this.amountTextEdit.Size = new System.Drawing.Size(240, 20);
        this.amountTextEdit.TabIndex = 0;
        // 
        // maximumTextEdit
        // 
        this.maximumTextEdit.Name = "maximumTextEdit";
        this.maximumTextEdit.Location = new System.Drawing.Point(264, 8);
        this.maximumTextEdit.Size = new System.Drawing.Size(240, 20);
        this.maximumTextEdit.TabIndex = 1;
        // 
        // minimumTextEdit
        // 
        this.minimumTextEdit.Name = "minimumTextEdit";
        this.minimumTextEdit.Location = new System.Drawing.Point(520, 8);
        this.minimumTextEdit.Size = new System.Drawing.Size(240, 20);
        this.minimumTextEdit.TabIndex = 2;
        // 
        // thresholdTextEdit
        // 
        this.thresholdTextEdit.Name = "thresholdTextEdit";
        this.thresholdTextEdit.Location = new System.Drawing.Point(8, 34);
        this.thresholdTextEdit.Size = new System.Drawing.Size(240, 20);
        this.thresholdTextEdit.TabIndex = 3;
        // 
        // periodRadioGroup
        // 
        this.periodRadioGroup.Name = "periodRadioGroup";
        this.periodRadioGroup.Location = new System.Drawing.Point(8, 8);
        this.periodRadioGroup.Size = new System.Drawing.Size(240, 28);
        this.periodRadioGroup.TabIndex = 0;
        // 
        // ratePanel
        // 
        this.ratePanel.Name = "ratePanel";
        this.ratePanel.Location = new System.Drawing.Point(8, 8);
        this.ratePanel.Size = new System.Drawing.Size(760, 70);
        this.ratePanel.TabIndex = 0;
        // 
        // limitPanel
        // 
        this.limitPanel.Name = "limitPanel";
        this.limitPanel.Location = new System.Drawing.Point(8, 84);
        this.limitPanel.Size = new System.Drawing.Size(760, 70);
        this.limitPanel.TabIndex = 1;
        // 
        // periodPanel
        // 
        this.periodPanel.Name = "periodPanel";
        this.periodPanel.Location = new System.Drawing.Point(8, 160);
        this.periodPanel.Size = new System.Drawing.Size(760, 70);
        this.periodPanel.TabIndex = 2;
        // 
        // modeComboBox
        // 
        this.modeComboBox.Name = "modeComboBox";
        this.modeComboBox.Location = new System.Drawing.Point(8, 236);
        this.modeComboBox.Size = new System.Drawing.Size(240, 20);
        this.modeComboBox.TabIndex = 3;
        // 
        // quantityTextEdit
        // 
        this.quantityTextEdit.Name = "quantityTextEdit";
        this.quantityTextEdit.Location = new System.Drawing.Point(264, 236);
        this.quantityTextEdit.Size = new System.Drawing.Size(240, 20);
        this.quantityTextEdit.TabIndex = 4;
        // 
        // countTextEdit
        // 
        this.countTextEdit.Name = "countTextEdit";
        this.countTextEdit.Location = new System.Drawing.Point(520, 236);
        this.countTextEdit.Size = new System.Drawing.Size(240, 20);
        this.countTextEdit.TabIndex = 5;
        // 
        // balanceTextEdit
        // 
        this.balanceTextEdit.Name = "balanceTextEdit";
        this.balanceTextEdit.Location = new System.Drawing.Point(8, 262);
        this.balanceTextEdit.Size = new System.Drawing.Size(240, 20);
        this.balanceTextEdit.TabIndex = 6;
        // 
        // balanceEdit
        // 
        this.balanceEdit.Name = "balanceEdit";
        this.balanceEdit.Location = new System.Drawing.Point(264, 262);
        this.balanceEdit.Size = new System.Drawing.Size(240, 20);
        this.balanceEdit.TabIndex = 7;
        // 
        // bankCombo
        // 
        this.bankCombo.Name = "bankCombo";
        this.bankCombo.Location = new System.Drawing.Point(520, 262);
        this.bankCombo.Size = new System.Drawing.Size(240, 20);
        this.bankCombo.TabIndex = 8;
        // 
        // codeEdit
        // 
        this.codeEdit.Name = "codeEdit";
        this.codeEdit.Location = new System.Drawing.Point(8, 288);
        this.codeEdit.Size = new System.Drawing.Size(240, 20);
        this.codeEdit.TabIndex = 9;
        // 
        // copyDetailEdit
        // 
        this.copyDetailEdit.Name = "copyDetailEdit";
        this.copyDetailEdit.Location = new System.Drawing.Point(264, 288);
        this.copyDetailEdit.Size = new System.Drawing.Size(240, 20);
        this.copyDetailEdit.TabIndex = 10;
        // 
        // copyGrossEdit
        // 
        this.copyGrossEdit.Name = "copyGrossEdit";
        this.copyGrossEdit.Location = new System.Drawing.Point(520, 288);
        this.copyGrossEdit.Size = new System.Drawing.Size(240, 20);
        this.copyGrossEdit.TabIndex = 11;
        // 
        // copyPartCombo
        // 
        this.copyPartCombo.Name = "copyPartCombo";
        this.copyPartCombo.Location = new System.Drawing.Point(8, 314);
        this.copyPartCombo.Size = new System.Drawing.Size(240, 20);
        this.copyPartCombo.TabIndex = 12;
        // 
        // copyQuantityEdit
        // 
        this.copyQuantityEdit.Name = "copyQuantityEdit";
        this.copyQuantityEdit.Location = new System.Drawing.Point(264, 314);
        this.copyQuantityEdit.Size = new System.Drawing.Size(240, 20);
        this.copyQuantityEdit.TabIndex = 13;
        // 
        // countryLabel
        // 
        this.countryLabel.Name = "countryLabel";
        this.countryLabel.Location = new System.Drawing.Point(520, 314);
        this.countryLabel.Size = new System.Drawing.Size(240, 20);
        this.countryLabel.TabIndex = 14;
        // 
        // detailEdit
        // 
        this.detailEdit.Name = "detailEdit";
        this.detailEdit.Location = new System.Drawing.Point(8, 340);
        this.detailEdit.Size = new System.Drawing.Size(240, 20);
        this.detailEdit.TabIndex = 15;
        // 
        // displayEdit
        // 
        this.displayEdit.Name = "displayEdit";
        this.displayEdit.Location = new System.Drawing.Point(264, 340);
        this.displayEdit.Size = new System.Drawing.Size(240, 20);
        this.displayEdit.TabIndex = 16;
        // 
        // grandTotalEdit
        // 
        this.grandTotalEdit.Name = "grandTotalEdit";
        this.grandTotalEdit.Location = new System.Drawing.Point(520, 340);
        this.grandTotalEdit.Size = new System.Drawing.Size(240, 20);
        this.grandTotalEdit.TabIndex = 17;
        // 
        // keyEdit
        // 
        this.keyEdit.Name = "keyEdit";
        this.keyEdit.Location = new System.Drawing.Point(8, 366);
        this.keyEdit.Size = new System.Drawing.Size(240, 20);
        this.keyEdit.TabIndex = 18;
        // 
        // mirrorBalanceEdit
        // 
        this.mirrorBalanceEdit.Name = "mirrorBalanceEdit";
        this.mirrorBalanceEdit.Location = new System.Drawing.Point(264, 366);
        this.mirrorBalanceEdit.Size = new System.Drawing.Size(240, 20);
        this.mirrorBalanceEdit.TabIndex = 19;
        // 
        // modeCombo
        // 
        this.modeCombo.Name = "modeCombo";
        this.modeCombo.Location = new System.Drawing.Point(520, 366);
        this.modeCombo.Size = new System.Drawing.Size(240, 20);
        this.modeCombo.TabIndex = 20;
        // 
        // quantityEdit
        // 
        this.quantityEdit.Name = "quantityEdit";
        this.quantityEdit.Location = new System.Drawing.Point(8, 392);
        this.quantityEdit.Size = new System.Drawing.Size(240, 20);
        this.quantityEdit.TabIndex = 21;
        // 
        // referenceEdit
        // 
        this.referenceEdit.Name = "referenceEdit";
        this.referenceEdit.Location = new System.Drawing.Point(264, 392);
        this.referenceEdit.Size = new System.Drawing.Size(240, 20);
        this.referenceEdit.TabIndex = 22;
        // 
        // sourceCombo
        // 
        this.sourceCombo.Name = "sourceCombo";
        this.sourceCombo.Location = new System.Drawing.Point(520, 392);
        this.sourceCombo.Size = new System.Drawing.Size(240, 20);
        this.sourceCombo.TabIndex = 23;
        // 
        // captionLabel3
        // 
        this.captionLabel3.Name = "captionLabel3";
        this.captionLabel3.Location = new System.Drawing.Point(8, 8);
        this.captionLabel3.Size = new System.Drawing.Size(240, 20);
        this.captionLabel3.TabIndex = 0;
        // 
        // captionLabel4
        // 
        this.captionLabel4.Name = "captionLabel4";
        this.captionLabel4.Location = new System.Drawing.Point(264, 8);
        this.captionLabel4.Size = new System.Drawing.Size(240, 20);
        this.captionLabel4.TabIndex = 1;
        // 
        // captionLabel5
        // 
        this.captionLabel5.Name = "captionLabel5";
        this.captionLabel5.Location = new System.Drawing.Point(520, 8);
        this.captionLabel5.Size = new System.Drawing.Size(240, 20);
        this.captionLabel5.TabIndex = 2;
        // 
        // captionLabel6
        // 
        this.captionLabel6.Name = "captionLabel6";
        this.captionLabel6.Location = new System.Drawing.Point(8, 34);
        this.captionLabel6.Size = new System.Drawing.Size(240, 20);
        this.captionLabel6.TabIndex = 3;
        // 
        // captionLabel7
        // 
        this.captionLabel7.Name = "captionLabel7";
        this.captionLabel7.Location = new System.Drawing.Point(264, 34);
        this.captionLabel7.Size = new System.Drawing.Size(240, 20);
        this.captionLabel7.TabIndex = 4;
        // 
        // captionLabel8
        // 
        this.captionLabel8.Name = "captionLabel8";
        this.captionLabel8.Location = new System.Drawing.Point(520, 34);
        this.captionLabel8.Size = new System.Drawing.Size(240, 20);
        this.captionLabel8.TabIndex = 5;
        // 
        // captionLabel9
        // 
        this.captionLabel9.Name = "captionLabel9";
        this.captionLabel9.Location = new System.Drawing.Point(8, 60);
        this.captionLabel9.Size = new System.Drawing.Size(240, 20);
        this.captionLabel9.TabIndex = 6;
        // 
        // captionLabel10
        // 
        this.captionLabel10.Name = "captionLabel10";
        this.captionLabel10.Location = new System.Drawing.Point(264, 60);
        this.captionLabel10.Size = new System.Drawing.Size(240, 20);
        this.captionLabel10.TabIndex = 7;
        // 
        // captionLabel11
        // 
        this.captionLabel11.Name = "captionLabel11";
        this.captionLabel11.Location = new System.Drawing.Point(520, 60);
        this.captionLabel11.Size = new System.Drawing.Size(240, 20);
        this.captionLabel11.TabIndex = 8;
        // 
        // captionLabel12
        // 
        this.captionLabel12.Name = "captionLabel12";
        this.captionLabel12.Location = new System.Drawing.Point(8, 86);
        this.captionLabel12.Size = new System.Drawing.Size(240, 20);
        this.captionLabel12.TabIndex = 9;
        // 
        // captionLabel13
        // 
        this.captionLabel13.Name = "captionLabel13";
        this.captionLabel13.Location = new System.Drawing.Point(264, 86);
        this.captionLabel13.Size = new System.Drawing.Size(240, 20);
        this.captionLabel13.TabIndex = 10;
        // 
        // captionLabel14
        // 
        this.captionLabel14.Name = "captionLabel14";
        this.captionLabel14.Location = new System.Drawing.Point(520, 86);
        this.captionLabel14.Size = new System.Drawing.Size(240, 20);
        this.captionLabel14.TabIndex = 11;
        // 
        // captionLabel15
        // 
        this.captionLabel15.Name = "captionLabel15";
        this.captionLabel15.Location = new System.Drawing.Point(8, 112);
        this.captionLabel15.Size = new System.Drawing.Size(240, 20);
        this.captionLabel15.TabIndex = 12;
        // 
        // captionLabel16
        // 
        this.captionLabel16.Name = "captionLabel16";
        this.captionLabel16.Location = new System.Drawing.Point(264, 112);
        this.captionLabel16.Size = new System.Drawing.Size(240, 20);
        this.captionLabel16.TabIndex = 13;
        // 
        // captionLabel17
        // 
        this.captionLabel17.Name = "captionLabel17";
        this.captionLabel17.Location = new System.Drawing.Point(520, 112);
        this.captionLabel17.Size = new System.Drawing.Size(240, 20);
        this.captionLabel17.TabIndex = 14;
        // 
        // captionLabel18
        // 
        this.captionLabel18.Name = "captionLabel18";
        this.captionLabel18.Location = new System.Drawing.Point(8, 138);
        this.captionLabel18.Size = new System.Drawing.Size(240, 20);
        this.captionLabel18.TabIndex = 15;
        // 
        // captionLabel19
        // 
        this.captionLabel19.Name = "captionLabel19";
        this.captionLabel19.Location = new System.Drawing.Point(264, 138);
        this.captionLabel19.Size = new System.Drawing.Size(240, 20);
        this.captionLabel19.TabIndex = 16;
        // 
        // captionLabel20
        // 
        this.captionLabel20.Name = "captionLabel20";
        this.captionLabel20.Location = new System.Drawing.Point(520, 138);
        this.captionLabel20.Size = new System.Drawing.Size(240, 20);
        this.captionLabel20.TabIndex = 17;
        // 
        // captionLabel21
        // 
        this.captionLabel21.Name = "captionLabel21";
        this.captionLabel21.Location = new System.Drawing.Point(8, 164);
        this.captionLabel21.Size = new System.Drawing.Size(240, 20);
        this.captionLabel21.TabIndex = 18;
        // 
        // captionLabel22
        // 
        this.captionLabel22.Name = "captionLabel22";
        this.captionLabel22.Location = new System.Drawing.Point(264, 164);
        this.captionLabel22.Size = new System.Drawing.Size(240, 20);
        this.captionLabel22.TabIndex = 19;
        // 
        // captionLabel23
        // 
        this.captionLabel23.Name = "captionLabel23";
        this.captionLabel23.Location = new System.Drawing.Point(520, 164);
        this.captionLabel23.Size = new System.Drawing.Size(240, 20);
        this.captionLabel23.TabIndex = 20;
        // 
        // captionLabel24
        // 
        this.captionLabel24.Name = "captionLabel24";
        this.captionLabel24.Location = new System.Drawing.Point(8, 190);
        this.captionLabel24.Size = new System.Drawing.Size(240, 20);
        this.captionLabel24.TabIndex = 21;
        // 
        // captionLabel25
        // 
        this.captionLabel25.Name = "captionLabel25";
        this.captionLabel25.Location = new System.Drawing.Point(264, 190);
        this.captionLabel25.Size = new System.Drawing.Size(240, 20);
        this.captionLabel25.TabIndex = 22;
        // 
        // captionLabel26
        // 
        this.captionLabel26.Name = "captionLabel26";
        this.captionLabel26.Location = new System.Drawing.Point(520, 190);
        this.captionLabel26.Size = new System.Drawing.Size(240, 20);
        this.captionLabel26.TabIndex = 23;
        // 
        // captionLabel27
        // 
        this.captionLabel27.Name = "captionLabel27";
        this.captionLabel27.Location = new System.Drawing.Point(8, 216);
        this.captionLabel27.Size = new System.Drawing.Size(240, 20);
        this.captionLabel27.TabIndex = 24;
        // 
        // captionLabel28
        // 
        this.captionLabel28.Name = "captionLabel28";
        this.captionLabel28.Location = new System.Drawing.Point(264, 216);
        this.captionLabel28.Size = new System.Drawing.Size(240, 20);
        this.captionLabel28.TabIndex = 25;
        // 
        // captionLabel29
        // 
        this.captionLabel29.Name = "captionLabel29";
        this.captionLabel29.Location = new System.Drawing.Point(520, 216);
        this.captionLabel29.Size = new System.Drawing.Size(240, 20);
        this.captionLabel29.TabIndex = 26;
        // 
        // captionLabel30
        // 
        this.captionLabel30.Name = "captionLabel30";
        this.captionLabel30.Location = new System.Drawing.Point(8, 242);
        this.captionLabel30.Size = new System.Drawing.Size(240, 20);
        this.captionLabel30.TabIndex = 27;
        // 
        // captionLabel31
        // 
        this.captionLabel31.Name = "captionLabel31";
        this.captionLabel31.Location = new System.Drawing.Point(264, 242);
        this.captionLabel31.Size = new System.Drawing.Size(240, 20);
        this.captionLabel31.TabIndex = 28;
        // 
        // captionLabel32
        // 
        this.captionLabel32.Name = "captionLabel32";
        this.captionLabel32.Location = new System.Drawing.Point(520, 242);
        this.captionLabel32.Size = new System.Drawing.Size(240, 20);
        this.captionLabel32.TabIndex = 29;
        // 
        // captionLabel33
        // 
        this.captionLabel33.Name = "captionLabel33";
        this.captionLabel33.Location = new System.Drawing.Point(8, 268);
        this.captionLabel33.Size = new System.Drawing.Size(240, 20);
        this.captionLabel33.TabIndex = 30;
        // 
        // captionLabel34
        // 
        this.captionLabel34.Name = "captionLabel34";
        this.captionLabel34.Location = new System.Drawing.Point(264, 268);
        this.captionLabel34.Size = new System.Drawing.Size(240, 20);
        this.captionLabel34.TabIndex = 31;
        // 
        // captionLabel35
        // 
        this.captionLabel35.Name = "captionLabel35";
        this.captionLabel35.Location = new System.Drawing.Point(520, 268);
        this.captionLabel35.Size = new System.Drawing.Size(240, 20);
        this.captionLabel35.TabIndex = 32;
        // 
        // captionLabel36
        // 
        this.captionLabel36.Name = "captionLabel36";
        this.captionLabel36.Location = new System.Drawing.Point(8, 294);
        this.captionLabel36.Size = new System.Drawing.Size(240, 20);
        this.captionLabel36.TabIndex = 33;
        // 
        // captionLabel37
        // 
        this.captionLabel37.Name = "captionLabel37";
        this.captionLabel37.Location = new System.Drawing.Point(264, 294);
        this.captionLabel37.Size = new System.Drawing.Size(240, 20);
        this.captionLabel37.TabIndex = 34;
        // 
        // captionLabel38
        // 
        this.captionLabel38.Name = "captionLabel38";
        this.captionLabel38.Location = new System.Drawing.Point(520, 294);
        this.captionLabel38.Size = new System.Drawing.Size(240, 20);
        this.captionLabel38.TabIndex = 35;
        // 
        // captionLabel39
        // 
        this.captionLabel39.Name = "captionLabel39";
        this.captionLabel39.Location = new System.Drawing.Point(8, 320);
        this.captionLabel39.Size = new System.Drawing.Size(240, 20);
        this.captionLabel39.TabIndex = 36;
        // 
        // captionLabel40
        // 
        this.captionLabel40.Name = "captionLabel40";
        this.captionLabel40.Location = new System.Drawing.Point(264, 320);
        this.captionLabel40.Size = new System.Drawing.Size(240, 20);
        this.captionLabel40.TabIndex = 37;
        // 
        // unitLookUpEdit
        // 
        this.unitLookUpEdit.Name = "unitLookUpEdit";
        this.unitLookUpEdit.Location = new System.Drawing.Point(520, 320);
        this.unitLookUpEdit.Size = new System.Drawing.Size(240, 20);
        this.unitLookUpEdit.TabIndex = 38;
        // 
        // optionCheckEdit1
        // 
        this.optionCheckEdit1.Name = "optionCheckEdit1";
        this.optionCheckEdit1.Location = new System.Drawing.Point(8, 346);
        this.optionCheckEdit1.Size = new System.Drawing.Size(240, 20);
        this.optionCheckEdit1.TabIndex = 39;
        // 
        // optionCheckEdit2
        // 
        this.optionCheckEdit2.Name = "optionCheckEdit2";
        this.optionCheckEdit2.Location = new System.Drawing.Point(264, 346);
        this.optionCheckEdit2.Size = new System.Drawing.Size(240, 20);
        this.optionCheckEdit2.TabIndex = 40;
        // 
        // groupComboBox
        // 
        this.groupComboBox.Name = "groupComboBox";
        this.groupComboBox.Location = new System.Drawing.Point(520, 346);
        this.groupComboBox.Size = new System.Drawing.Size(240, 20);
        this.groupComboBox.TabIndex = 41;
        // 
        // subGroupComboBox
        // 
        this.subGroupComboBox.Name = "subGroupComboBox";
        this.subGroupComboBox.Location = new System.Drawing.Point(8, 372);
        this.subGroupComboBox.Size = new System.Drawing.Size(240, 20);
        this.subGroupComboBox.TabIndex = 42;
        // 
        // selectionComboBox
        // 
        this.selectionComboBox.Name = "selectionComboBox";
        this.selectionComboBox.Location = new System.Drawing.Point(264, 372);
        this.selectionComboBox.Size = new System.Drawing.Size(240, 20);
        this.selectionComboBox.TabIndex = 43;
        // 
        // kindComboBox
        // 
        this.kindComboBox.Name = "kindComboBox";
        this.kindComboBox.Location = new System.Drawing.Point(520, 372);
        this.kindComboBox.Size = new System.Drawing.Size(240, 20);
        this.kindComboBox.TabIndex = 44;
        // 
        // addTypeButton
        // 
        this.addTypeButton.Name = "addTypeButton";
        this.addTypeButton.Location = new System.Drawing.Point(8, 398);
        this.addTypeButton.Size = new System.Drawing.Size(100, 25);
        this.addTypeButton.TabIndex = 45;
        // 
        // optionCheckEdit3
        // 
        this.optionCheckEdit3.Name = "optionCheckEdit3";
        this.optionCheckEdit3.Location = new System.Drawing.Point(264, 398);
        this.optionCheckEdit3.Size = new System.Drawing.Size(240, 20);
        this.optionCheckEdit3.TabIndex = 46;
        // 
        // optionCheckEdit4
        // 
        this.optionCheckEdit4.Name = "optionCheckEdit4";
        this.optionCheckEdit4.Location = new System.Drawing.Point(520, 398);
        this.optionCheckEdit4.Size = new System.Drawing.Size(240, 20);
        this.optionCheckEdit4.TabIndex = 47;
        // 
        // firstDefaultTextEdit
        // 
        this.firstDefaultTextEdit.Name = "firstDefaultTextEdit";
        this.firstDefaultTextEdit.Location = new System.Drawing.Point(8, 429);
        this.firstDefaultTextEdit.Size = new System.Drawing.Size(240, 20);
        this.firstDefaultTextEdit.TabIndex = 48;
        // 
        // secondDefaultTextEdit
        // 
        this.secondDefaultTextEdit.Name = "secondDefaultTextEdit";
        this.secondDefaultTextEdit.Location = new System.Drawing.Point(264, 429);
        this.secondDefaultTextEdit.Size = new System.Drawing.Size(240, 20);
        this.secondDefaultTextEdit.TabIndex = 49;
        // 
        // optionCheckEdit5
        // 
        this.optionCheckEdit5.Name = "optionCheckEdit5";
        this.optionCheckEdit5.Location = new System.Drawing.Point(520, 429);
        this.optionCheckEdit5.Size = new System.Drawing.Size(240, 20);
        this.optionCheckEdit5.TabIndex = 50;
        // 
        // optionCheckEdit6
        // 
        this.optionCheckEdit6.Name = "optionCheckEdit6";
        this.optionCheckEdit6.Location = new System.Drawing.Point(8, 455);
        this.optionCheckEdit6.Size = new System.Drawing.Size(240, 20);
        this.optionCheckEdit6.TabIndex = 51;
        // 
        // optionCheckEdit7
        // 
        this.optionCheckEdit7.Name = "optionCheckEdit7";
        this.optionCheckEdit7.Location = new System.Drawing.Point(264, 455);
        this.optionCheckEdit7.Size = new System.Drawing.Size(240, 20);
        this.optionCheckEdit7.TabIndex = 52;
        // 
        // choiceTextEdit
        // 
        this.choiceTextEdit.Name = "choiceTextEdit";
        this.choiceTextEdit.Location = new System.Drawing.Point(520, 455);
        this.choiceTextEdit.Size = new System.Drawing.Size(240, 20);
        this.choiceTextEdit.TabIndex = 53;
        // 
        // choiceComboBox
        // 
        this.choiceComboBox.Name = "choiceComboBox";
        this.choiceComboBox.Location = new System.Drawing.Point(8, 481);
        this.choiceComboBox.Size = new System.Drawing.Size(240, 20);
        this.choiceComboBox.TabIndex = 54;
        // 
        // yesNoComboBox
        // 
        this.yesNoComboBox.Name = "yesNoComboBox";
        this.yesNoComboBox.Location = new System.Drawing.Point(264, 481);
        this.yesNoComboBox.Size = new System.Drawing.Size(240, 20);
        this.yesNoComboBox.TabIndex = 55;
        // 
        // cityLabel
        // 
        this.cityLabel.Name = "cityLabel";
        this.cityLabel.Location = new System.Drawing.Point(520, 481);
        this.cityLabel.Size = new System.Drawing.Size(240, 20);
        this.cityLabel.TabIndex = 56;
        // 
        // regionLabel
        // 
        this.regionLabel.Name = "regionLabel";
        this.regionLabel.Location = new System.Drawing.Point(8, 507);
        this.regionLabel.Size = new System.Drawing.Size(240, 20);
        this.regionLabel.TabIndex = 57;
        // 
        // stateLabel
        // 
        this.stateLabel.Name = "stateLabel";
        this.stateLabel.Location = new System.Drawing.Point(264, 507);
        this.stateLabel.Size = new System.Drawing.Size(240, 20);
        this.stateLabel.TabIndex = 58;
        // 
        // zoneLabel
        // 
        this.zoneLabel.Name = "zoneLabel";
        this.zoneLabel.Location = new System.Drawing.Point(520, 507);
        this.zoneLabel.Size = new System.Drawing.Size(240, 20);
        this.zoneLabel.TabIndex = 59;
        // 
        // detailPanel
        // 
        this.detailPanel.Name = "detailPanel";
        this.detailPanel.Location = new System.Drawing.Point(8, 533);
        this.detailPanel.Size = new System.Drawing.Size(760, 70);
        this.detailPanel.TabIndex = 60;
        // 
        // kindGroup items
        // 
        this.kindGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("STN", "STN"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("PO", "PO"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("01-GUDANG JADI", "01-GUDANG JADI"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("01-Import", "01-Import"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("01-Produksi", "01-Produksi")});
        this.kindGroup.EditValue = "STN";
        // 
        // ActionGroup items
        // 
        this.ActionGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("0", "0"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("1", "1"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("2", "2"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("3", "3")});
        this.ActionGroup.EditValue = "0";
        // 
        // ErrorLabel, ValueText
        // 
        this.ErrorLabel.Visible = false;
        this.ValueText.Visible = false;
        this.MessagePanel.Visible = false;
        // 
        // itemGrid / itemGridView
        // 
        this.itemGrid.MainView = this.itemGridView;
        this.itemGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.itemGridView});
        this.itemGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.itemTypeRepositoryComboBox,
            this.itemNoteRepositoryTextEdit,
            this.itemQuantityRepositoryTextEdit,
            this.itemPriceRepositoryTextEdit,
            this.itemCostRepositoryTextEdit,
            this.itemAmountRepositoryTextEdit,
            this.extraRepositoryTextEdit1,
            this.extraRepositoryTextEdit2,
            this.extraRepositoryComboBox1,
            this.extraRepositoryTextEdit3,
            this.extraRepositoryTextEdit4,
            this.extraRepositoryComboBox2,
            this.extraRepositoryTextEdit5,
            this.extraRepositoryTextEdit6,
            this.extraRepositoryTextEdit7,
            this.extraRepositoryTextEdit8,
            this.extraRepositoryComboBox3,
            this.extraRepositoryTextEdit9,
            this.unitComboBox});
        this.itemGridView.GridControl = this.itemGrid;
        this.itemGridView.OptionsView.ShowGroupPanel = false;
        // 
        // componentGrid / resultsView
        // 
        this.componentGrid.MainView = this.resultsView;
        this.componentGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.resultsView});
        this.resultsView.GridControl = this.componentGrid;
        this.resultsView.OptionsView.ShowGroupPanel = false;
        // 
        // firstDetailGrid / firstDetailGridView
        // 
        this.firstDetailGrid.MainView = this.firstDetailGridView;
        this.firstDetailGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.firstDetailGridView});
        this.firstDetailGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.firstDetailRepositoryTextEdit1,
            this.firstDetailRepositoryTextEdit2,
            this.firstDetailRepositoryTextEdit3});
        this.firstDetailGridView.GridControl = this.firstDetailGrid;
        this.firstDetailGridView.OptionsView.ShowGroupPanel = false;
        // 
        // secondDetailGrid / secondDetailGridView
        // 
        this.secondDetailGrid.MainView = this.secondDetailGridView;
        this.secondDetailGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.secondDetailGridView});
        this.secondDetailGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.secondDetailRepositoryTextEdit1,
            this.secondDetailRepositoryTextEdit2,
            this.secondDetailRepositoryTextEdit3});
        this.secondDetailGridView.GridControl = this.secondDetailGrid;
        this.secondDetailGridView.OptionsView.ShowGroupPanel = false;
        // 
        // thirdDetailGrid / thirdDetailGridView
        // 
        this.thirdDetailGrid.MainView = this.thirdDetailGridView;
        this.thirdDetailGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.thirdDetailGridView});
        this.thirdDetailGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.thirdDetailRepositoryTextEdit1,
            this.thirdDetailRepositoryTextEdit2,
            this.thirdDetailRepositoryComboBox});
        this.thirdDetailGridView.GridControl = this.thirdDetailGrid;
        this.thirdDetailGridView.OptionsView.ShowGroupPanel = false;
        // 
        // serviceGrid / serviceGridView
        // 
        this.serviceGrid.MainView = this.serviceGridView;
        this.serviceGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.serviceGridView});
        this.serviceGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.serviceRepositoryTextEdit,
            this.serviceRepositoryComboBox1,
            this.serviceRepositoryComboBox2,
            this.serviceRepositoryComboBox3,
            this.serviceComboEditor});
        this.serviceGridView.GridControl = this.serviceGrid;
        this.serviceGridView.OptionsView.ShowGroupPanel = false;
        // 
        // historyGrid / historyGridView
        // 
        this.historyGrid.MainView = this.historyGridView;
        this.historyGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.historyGridView});
        this.historyGridView.GridControl = this.historyGrid;
        this.historyGridView.OptionsView.ShowGroupPanel = false;
        // 
        // secondHistoryGrid / secondHistoryGridView
        // 
        this.secondHistoryGrid.MainView = this.secondHistoryGridView;
        this.secondHistoryGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.secondHistoryGridView});
        this.secondHistoryGridView.GridControl = this.secondHistoryGrid;
        this.secondHistoryGridView.OptionsView.ShowGroupPanel = false;
        // 
        // itemsGrid / detailGrid
        // 
        this.itemsGrid.MainView = this.detailGrid;
        this.itemsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.detailGrid});
        this.itemsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.categoryRepository});
        this.detailGrid.GridControl = this.itemsGrid;
        this.detailGrid.OptionsView.ShowGroupPanel = false;
        // 
        // leftDetailGrid / balanceView
        // 
        this.leftDetailGrid.MainView = this.balanceView;
        this.leftDetailGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.balanceView});
        this.leftDetailGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.detailComboEditor});
        this.balanceView.GridControl = this.leftDetailGrid;
        this.balanceView.OptionsView.ShowGroupPanel = false;
        // 
        // middleDetailGrid / pendingGridView
        // 
        this.middleDetailGrid.MainView = this.pendingGridView;
        this.middleDetailGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.pendingGridView});
        this.middleDetailGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.priceComboEditor});
        this.pendingGridView.GridControl = this.middleDetailGrid;
        this.pendingGridView.OptionsView.ShowGroupPanel = false;
        // 
        // rightDetailGrid / componentGridView
        // 
        this.rightDetailGrid.MainView = this.componentGridView;
        this.rightDetailGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.componentGridView});
        this.rightDetailGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.componentComboEditor,
            this.componentUnitComboBox});
        this.componentGridView.GridControl = this.rightDetailGrid;
        this.componentGridView.OptionsView.ShowGroupPanel = false;
        // 
        // mainGridControl / costGrid
        // 
        this.mainGridControl.MainView = this.costGrid;
        this.mainGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.costGrid});
        this.costGrid.GridControl = this.mainGridControl;
        this.costGrid.OptionsView.ShowGroupPanel = false;
        // 
        // serviceGridControl / mainView
        // 
        this.serviceGridControl.MainView = this.mainView;
        this.serviceGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mainView});
        this.mainView.GridControl = this.serviceGridControl;
        this.mainView.OptionsView.ShowGroupPanel = false;
        // 
        // itemGridControl / itemDetailView
        // 
        this.itemGridControl.MainView = this.itemDetailView;
        this.itemGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.itemDetailView});
        this.itemGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.itemComboEditor});
        this.itemDetailView.GridControl = this.itemGridControl;
        this.itemDetailView.OptionsView.ShowGroupPanel = false;
        // 
        // ResultsGrid / lookupView
        // 
        this.ResultsGrid.MainView = this.lookupView;
        this.ResultsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.lookupView});
        this.lookupView.GridControl = this.ResultsGrid;
        this.lookupView.OptionsView.ShowGroupPanel = false;
        this.headerPanel.Controls.Add(this.NoteLabel);
        this.headerPanel.Controls.Add(this.descriptionTextEdit);
        this.headerPanel.Controls.Add(this.codeComboBox);
        this.headerPanel.Controls.Add(this.regionRadioGroup);
        this.headerPanel.Controls.Add(this.gradeCombo);
        this.headerPanel.Controls.Add(this.typeCombo);
        this.headerPanel.Controls.Add(this.categoryCombo);
        this.headerPanel.Controls.Add(this.addCategoryButton);
        this.headerPanel.Controls.Add(this.categoryComboBox);
        this.headerPanel.Controls.Add(this.nameEdit);
        this.headerPanel.Controls.Add(this.titleEdit);
        this.headerPanel.Controls.Add(this.nameTextEdit);
        this.headerPanel.Controls.Add(this.captionLabel2);
        this.headerPanel.Controls.Add(this.codeTextEdit);
        this.headerPanel.Controls.Add(this.captionLabel1);
        this.headerPanel.Controls.Add(this.statusGroup);
        this.headerPanel.Controls.Add(this.kindGroup);
        this.headerPanel.Controls.Add(this.typeRadioGroup);
        this.headerPanel.Controls.Add(this.TitleLabel);
        this.buttonPanel.Controls.Add(this.BrowseButton);
        this.buttonPanel.Controls.Add(this.RunButton);
        this.buttonPanel.Controls.Add(this.actionButton2);
        this.buttonPanel.Controls.Add(this.actionButton1);
        this.buttonPanel.Controls.Add(this.showReportButton);
        this.buttonPanel.Controls.Add(this.slipButton);
        this.buttonPanel.Controls.Add(this.printButton);
        this.buttonPanel.Controls.Add(this.previewButton);
        this.buttonPanel.Controls.Add(this.saveCloseButton);
        this.buttonPanel.Controls.Add(this.saveButton);
        this.itemPanel.Controls.Add(this.removeItemButton);
        this.itemPanel.Controls.Add(this.addItemButton);
        this.itemTabPage.Controls.Add(this.itemGrid);
        this.itemTabPage.Controls.Add(this.itemPanel);
        this.componentTabPage.Controls.Add(this.componentGrid);
        this.componentTabPage.Controls.Add(this.addComponentButton);
        this.serviceTabPage.Controls.Add(this.secondHistoryGrid);
        this.serviceTabPage.Controls.Add(this.historyGrid);
        this.serviceTabPage.Controls.Add(this.serviceGrid);
        this.serviceTabPage.Controls.Add(this.addServiceButton);
        this.infoTabPage.Controls.Add(this.mainSplitContainer);
        this.infoPanel.Controls.Add(this.photoEdit);
        this.infoPanel.Controls.Add(this.clearImageButton);
        this.infoPanel.Controls.Add(this.browseImageButton);
        this.infoPanel.Controls.Add(this.imagePictureEdit);
        this.infoPanel.Controls.Add(this.infoLabel);
        this.notePanel.Controls.Add(this.remarkEdit);
        this.notePanel.Controls.Add(this.notesMemo);
        this.notePanel.Controls.Add(this.noteMemoEdit);
        this.notePanel.Controls.Add(this.fourthNoteTextEdit);
        this.notePanel.Controls.Add(this.thirdNoteTextEdit);
        this.notePanel.Controls.Add(this.secondNoteTextEdit);
        this.notePanel.Controls.Add(this.firstNoteTextEdit);
        this.notePanel.Controls.Add(this.noteLabel);
        this.extraTabPage.Controls.Add(this.mainTabControl);
        this.DetailsTab.Controls.Add(this.firstDetailGrid);
        this.DetailsTab.Controls.Add(this.addDetailButton);
        this.GeneralTab.Controls.Add(this.secondDetailGrid);
        this.AdvancedTab.Controls.Add(this.thirdDetailGrid);
        this.OptionsTab.Controls.Add(this.rightDetailGrid);
        this.OptionsTab.Controls.Add(this.middleDetailGrid);
        this.OptionsTab.Controls.Add(this.leftDetailGrid);
        this.OptionsTab.Controls.Add(this.deletePendingButton);
        this.OptionsTab.Controls.Add(this.deleteComponentButton);
        this.GridTab.Controls.Add(this.deleteDetailButton);
        this.GridTab.Controls.Add(this.itemsGrid);
        this.GridTab.Controls.Add(this.ResultsGrid);
        this.generalTab.Controls.Add(this.serviceGridControl);
        this.generalTab.Controls.Add(this.mainGridControl);
        this.generalTab.Controls.Add(this.itemGridControl);
        this.generalTab.Controls.Add(this.inputPanel);
        this.generalTab.Controls.Add(this.lockCheck);
        this.generalTab.Controls.Add(this.addButton);
        this.generalTab.Controls.Add(this.modeCaptionLabel);
        this.settingsTab.Controls.Add(this.MessagePanel);
        this.settingsTab.Controls.Add(this.thirdCaptionLabel);
        this.settingsTab.Controls.Add(this.secondCaptionLabel);
        this.settingsTab.Controls.Add(this.firstCaptionLabel);
        this.settingsTab.Controls.Add(this.RegionLookup);
        this.settingsTab.Controls.Add(this.TypeLookup);
        this.settingsTab.Controls.Add(this.CategoryLookup);
        this.settingsTab.Controls.Add(this.FilterLookup);
        this.settingsTab.Controls.Add(this.ExtraLookup);
        this.settingsTab.Controls.Add(this.TargetLookup);
        this.settingsTab.Controls.Add(this.ChannelLookup);
        this.settingsTab.Controls.Add(this.ProfileLookup);
        this.settingsTab.Controls.Add(this.SourceLookup);
        this.settingsTab.Controls.Add(this.SourceText);
        this.settingsTab.Controls.Add(this.ReferenceText);
        this.settingsTab.Controls.Add(this.ScheduleCombo);
        this.settingsTab.Controls.Add(this.AmountText);
        this.settingsTab.Controls.Add(this.UnitCombo);
        this.settingsTab.Controls.Add(this.taxCheck);
        this.settingsTab.Controls.Add(this.ConfirmCheck);
        this.settingsTab.Controls.Add(this.ActiveCheck);
        this.settingsTab.Controls.Add(this.IncludeItemsCheck);
        this.settingsTab.Controls.Add(this.ExcludeItemsCheck);
        this.settingsTab.Controls.Add(this.ShowAllCheck);
        this.settingsTab.Controls.Add(this.ActionGroup);
        this.MessagePanel.Controls.Add(this.ValueText);
        this.MessagePanel.Controls.Add(this.ErrorLabel);
        this.accountPanel.Controls.Add(this.accountLabel17);
        this.accountPanel.Controls.Add(this.accountLabel16);
        this.accountPanel.Controls.Add(this.accountLookUpEdit7);
        this.accountPanel.Controls.Add(this.accountLookUpEdit6);
        this.accountPanel.Controls.Add(this.accountLabel15);
        this.accountPanel.Controls.Add(this.accountLabel14);
        this.accountPanel.Controls.Add(this.accountLabel13);
        this.accountPanel.Controls.Add(this.accountLookUpEdit8);
        this.accountPanel.Controls.Add(this.accountLabel12);
        this.accountPanel.Controls.Add(this.accountLabel11);
        this.accountPanel.Controls.Add(this.accountLabel10);
        this.accountPanel.Controls.Add(this.accountLookUpEdit5);
        this.accountPanel.Controls.Add(this.accountLabel9);
        this.accountPanel.Controls.Add(this.accountLookUpEdit1);
        this.accountPanel.Controls.Add(this.accountLabel8);
        this.accountPanel.Controls.Add(this.accountLabel7);
        this.accountPanel.Controls.Add(this.accountLabel6);
        this.accountPanel.Controls.Add(this.accountLabel5);
        this.accountPanel.Controls.Add(this.accountLookUpEdit2);
        this.accountPanel.Controls.Add(this.accountLookUpEdit3);
        this.accountPanel.Controls.Add(this.accountLookUpEdit4);
        this.accountPanel.Controls.Add(this.accountLabel4);
        this.accountPanel.Controls.Add(this.accountLabel3);
        this.accountPanel.Controls.Add(this.accountLabel2);
        this.accountPanel.Controls.Add(this.accountLabel1);
        this.accountTabPage.Controls.Add(this.accountPanel);
        this.ratePanel.Controls.Add(this.markupEdit);
        this.ratePanel.Controls.Add(this.discountEdit);
        this.ratePanel.Controls.Add(this.discountTextEdit);
        this.ratePanel.Controls.Add(this.rateTextEdit);
        this.ratePanel.Controls.Add(this.markupLabel);
        this.ratePanel.Controls.Add(this.markupTextEdit);
        this.ratePanel.Controls.Add(this.priceLabel);
        this.ratePanel.Controls.Add(this.priceTextEdit);
        this.limitPanel.Controls.Add(this.thresholdTextEdit);
        this.limitPanel.Controls.Add(this.minimumTextEdit);
        this.limitPanel.Controls.Add(this.maximumTextEdit);
        this.limitPanel.Controls.Add(this.amountTextEdit);
        this.periodPanel.Controls.Add(this.periodRadioGroup);
        this.priceTabPage.Controls.Add(this.sourceCombo);
        this.priceTabPage.Controls.Add(this.referenceEdit);
        this.priceTabPage.Controls.Add(this.quantityEdit);
        this.priceTabPage.Controls.Add(this.modeCombo);
        this.priceTabPage.Controls.Add(this.mirrorBalanceEdit);
        this.priceTabPage.Controls.Add(this.keyEdit);
        this.priceTabPage.Controls.Add(this.grandTotalEdit);
        this.priceTabPage.Controls.Add(this.displayEdit);
        this.priceTabPage.Controls.Add(this.detailEdit);
        this.priceTabPage.Controls.Add(this.countryLabel);
        this.priceTabPage.Controls.Add(this.copyQuantityEdit);
        this.priceTabPage.Controls.Add(this.copyPartCombo);
        this.priceTabPage.Controls.Add(this.copyGrossEdit);
        this.priceTabPage.Controls.Add(this.copyDetailEdit);
        this.priceTabPage.Controls.Add(this.codeEdit);
        this.priceTabPage.Controls.Add(this.bankCombo);
        this.priceTabPage.Controls.Add(this.balanceEdit);
        this.priceTabPage.Controls.Add(this.balanceTextEdit);
        this.priceTabPage.Controls.Add(this.countTextEdit);
        this.priceTabPage.Controls.Add(this.quantityTextEdit);
        this.priceTabPage.Controls.Add(this.modeComboBox);
        this.priceTabPage.Controls.Add(this.periodPanel);
        this.priceTabPage.Controls.Add(this.limitPanel);
        this.priceTabPage.Controls.Add(this.ratePanel);
        this.generalTabPage.Controls.Add(this.detailPanel);
        this.generalTabPage.Controls.Add(this.zoneLabel);
        this.generalTabPage.Controls.Add(this.stateLabel);
        this.generalTabPage.Controls.Add(this.regionLabel);
        this.generalTabPage.Controls.Add(this.cityLabel);
        this.generalTabPage.Controls.Add(this.yesNoComboBox);
        this.generalTabPage.Controls.Add(this.choiceComboBox);
        this.generalTabPage.Controls.Add(this.choiceTextEdit);
        this.generalTabPage.Controls.Add(this.optionCheckEdit7);
        this.generalTabPage.Controls.Add(this.optionCheckEdit6);
        this.generalTabPage.Controls.Add(this.optionCheckEdit5);
        this.generalTabPage.Controls.Add(this.secondDefaultTextEdit);
        this.generalTabPage.Controls.Add(this.firstDefaultTextEdit);
        this.generalTabPage.Controls.Add(this.optionCheckEdit4);
        this.generalTabPage.Controls.Add(this.optionCheckEdit3);
        this.generalTabPage.Controls.Add(this.addTypeButton);
        this.generalTabPage.Controls.Add(this.kindComboBox);
        this.generalTabPage.Controls.Add(this.selectionComboBox);
        this.generalTabPage.Controls.Add(this.subGroupComboBox);
        this.generalTabPage.Controls.Add(this.groupComboBox);
        this.generalTabPage.Controls.Add(this.optionCheckEdit2);
        this.generalTabPage.Controls.Add(this.optionCheckEdit1);
        this.generalTabPage.Controls.Add(this.unitLookUpEdit);
        this.generalTabPage.Controls.Add(this.captionLabel40);
        this.generalTabPage.Controls.Add(this.captionLabel39);
        this.generalTabPage.Controls.Add(this.captionLabel38);
        this.generalTabPage.Controls.Add(this.captionLabel37);
        this.generalTabPage.Controls.Add(this.captionLabel36);
        this.generalTabPage.Controls.Add(this.captionLabel35);
        this.generalTabPage.Controls.Add(this.captionLabel34);
        this.generalTabPage.Controls.Add(this.captionLabel33);
        this.generalTabPage.Controls.Add(this.captionLabel32);
        this.generalTabPage.Controls.Add(this.captionLabel31);
        this.generalTabPage.Controls.Add(this.captionLabel30);
        this.generalTabPage.Controls.Add(this.captionLabel29);
        this.generalTabPage.Controls.Add(this.captionLabel28);
        this.generalTabPage.Controls.Add(this.captionLabel27);
        this.generalTabPage.Controls.Add(this.captionLabel26);
        this.generalTabPage.Controls.Add(this.captionLabel25);
        this.generalTabPage.Controls.Add(this.captionLabel24);
        this.generalTabPage.Controls.Add(this.captionLabel23);
        this.generalTabPage.Controls.Add(this.captionLabel22);
        this.generalTabPage.Controls.Add(this.captionLabel21);
        this.generalTabPage.Controls.Add(this.captionLabel20);
        this.generalTabPage.Controls.Add(this.captionLabel19);
        this.generalTabPage.Controls.Add(this.captionLabel18);
        this.generalTabPage.Controls.Add(this.captionLabel17);
        this.generalTabPage.Controls.Add(this.captionLabel16);
        this.generalTabPage.Controls.Add(this.captionLabel15);
        this.generalTabPage.Controls.Add(this.captionLabel14);
        this.generalTabPage.Controls.Add(this.captionLabel13);
        this.generalTabPage.Controls.Add(this.captionLabel12);
        this.generalTabPage.Controls.Add(this.captionLabel11);
        this.generalTabPage.Controls.Add(this.captionLabel10);
        this.generalTabPage.Controls.Add(this.captionLabel9);
        this.generalTabPage.Controls.Add(this.captionLabel8);
        this.generalTabPage.Controls.Add(this.captionLabel7);
        this.generalTabPage.Controls.Add(this.captionLabel6);
        this.generalTabPage.Controls.Add(this.captionLabel5);
        this.generalTabPage.Controls.Add(this.captionLabel4);
        this.generalTabPage.Controls.Add(this.captionLabel3);
        // 
        // RecordEditorForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(800, 600);
        this.Controls.Add(this.tabControl);
        this.Controls.Add(this.buttonPanel);
        this.Controls.Add(this.headerPanel);
        this.KeyPreview = true;
        this.Name = "RecordEditorForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleShortcutKeys);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmSaveOnClose);
        this.saveButton.Click += new System.EventHandler(this.OnSaveClicked);
        this.addCategoryButton.Click += new System.EventHandler(this.OnAddCategoryClicked);
        this.addTypeButton.Click += new System.EventHandler(this.OnAddTypeClicked);
        this.showReportButton.Click += new System.EventHandler(this.OnShowReportClicked);
        this.browseImageButton.Click += new System.EventHandler(this.OnBrowseImageClicked);
        this.clearImageButton.Click += new System.EventHandler(this.OnClearImageClicked);
        this.UnitCombo.SelectedIndexChanged += new System.EventHandler(this.OnUnitChanged);
        this.CategoryLookup.EditValueChanged += new System.EventHandler(this.UpdateFirstLookupCaption);
        this.TypeLookup.EditValueChanged += new System.EventHandler(this.UpdateSecondLookupCaption);
        this.RegionLookup.EditValueChanged += new System.EventHandler(this.UpdateThirdLookupCaption);
        this.balanceView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.ValidateItemEditor);
        this.balanceView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.NormalizeBalanceAmounts);
        this.balanceView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.SyncComboOnSelection);
        this.balanceView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ValidateItemRow2);
        this.componentGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.ValidateComponentEditor);
        this.componentGridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.NormalizeTotalsAmounts);
        this.componentGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.SyncComponentComboOnSelection);
        this.componentGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ValidateComponentRow);
        this.costGrid.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.RecalculateRowPercentChange);
        this.costGrid.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.ClampNegativeComponentCells);
        this.costGrid.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.UpdateSaveButtonForMasterView);
        this.costGrid.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ValidateRequiredFields);
        this.detailGrid.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnCellValueChanged);
        this.detailGrid.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.NormalizeDetailAmounts);
        this.detailGrid.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.OnValidateRow);
        this.itemDetailView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.ValidateUniqueEntry);
        this.itemDetailView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.SyncRowStatusOnCellChange);
        this.itemDetailView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.NormalizeSecondaryAmounts);
        this.itemDetailView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ValidateRequiredColumn);
        this.lookupView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.ValidateEditorMatchesRow);
        this.lookupView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.ClampNegativeItemCells);
        this.lookupView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ValidateRowTextMatch);
        this.mainView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnServiceGridCellChanged);
        this.mainView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.NormalizeMainAmounts);
        this.mainView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.UpdateSaveButtonForMainView);
        this.mainView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ValidatePairedFields);
        this.pendingGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.ValidateLookupEditValue);
        this.pendingGridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.NormalizeSummaryAmounts);
        this.pendingGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.OnGridSelectionChanged);
        this.pendingGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ValidateItemRow);
        this.pendingGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnItemCellValueChanged);
        this.pendingGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnMarkupCellValueChanged);
        this.pendingGridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.RefreshTotalsOnRowChange);
        this.pendingGridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.SuppressInvalidItemRowError);
        this.pendingGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.UpdateEditableOnFocusedRow);
        this.pendingGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockPopupMenuOne);
        this.detailGrid.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.SuppressInvalidRowError);
        this.detailGrid.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockPopupMenuTwo);
        this.itemDetailView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.SuppressInvalidServiceRowError);
        this.itemDetailView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.OpenPtkOnFieldFocus);
        this.itemDetailView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockPopupMenuThree);
        this.mainView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockPopupMenuFour);
        this.costGrid.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockPopupMenuFive);
        this.lookupView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.SuppressNewRowErrorDialog);
        this.lookupView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockPopupMenuSix);
        this.balanceView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.RecalculateItemRow);
        this.balanceView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.SetItemCostEditable);
        this.balanceView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.MarkNewItemRowPending);
        this.balanceView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockItemPopupMenu);
        this.balanceView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.RefreshAfterRowChange);
        this.balanceView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.ForceItemInvalidRowDialog);
        this.componentGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.RecalculateComponentRow);
        this.componentGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.UpdateComponentAmount);
        this.componentGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.SetComponentCostEditable);
        this.componentGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.MarkNewComponentRowPending);
        this.componentGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockComponentPopupMenu);
        this.componentGridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.RefreshAfterRowSave);
        this.componentGridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.ForceComponentInvalidRowDialog);
        this.leftDetailGrid.Enter += new System.EventHandler(this.DisableKeyPreview2);
        this.leftDetailGrid.Leave += new System.EventHandler(this.ActivateFormKeys);
        this.rightDetailGrid.Enter += new System.EventHandler(this.DisableKeyPreviewOnHide);
        this.rightDetailGrid.Leave += new System.EventHandler(this.ActivateFormKeysOnShown);
        this.ProfileLookup.EditValueChanged += new System.EventHandler(this.UpdateCountryLabel);
        this.ChannelLookup.EditValueChanged += new System.EventHandler(this.UpdateStateLabel);
        this.TargetLookup.EditValueChanged += new System.EventHandler(this.UpdateCityLabel);
        this.ExtraLookup.EditValueChanged += new System.EventHandler(this.UpdateRegionLabel);
        this.FilterLookup.EditValueChanged += new System.EventHandler(this.UpdateZoneLabel);
        this.SourceLookup.EditValueChanged += new System.EventHandler(this.RecalculateOnLookupChange);
        this.ReferenceText.EditValueChanged += new System.EventHandler(this.NormalizeMarkupAndRecalc);
        this.markupEdit.EditValueChanged += new System.EventHandler(this.RecalcPriceOnEdit);
        this.balanceEdit.EditValueChanged += new System.EventHandler(this.NormalizeAndComputeMarkup);
        this.SourceText.EditValueChanged += new System.EventHandler(this.NormalizeAmountToAbsolute);
        this.ValueText.EditValueChanged += new System.EventHandler(this.NormalizeBaseAmount);
        this.quantityEdit.EditValueChanged += new System.EventHandler(this.NormalizeThirdAmount);
        this.AmountText.EditValueChanged += new System.EventHandler(this.NormalizeFifthAmount);
        this.discountEdit.EditValueChanged += new System.EventHandler(this.NormalizeFourthAmount);
        this.kindGroup.SelectedIndexChanged += new System.EventHandler(this.ReloadAndRefresh);
        this.ActionGroup.SelectedIndexChanged += new System.EventHandler(this.RefreshModeView);
        this.modeCombo.EditValueChanged += new System.EventHandler(this.CopyComboSelection);
        this.taxCheck.CheckedChanged += new System.EventHandler(this.HandleRecalcRequest);
        this.gradeCombo.Enter += new System.EventHandler(this.ShowPvcPicker);
        this.categoryCombo.Enter += new System.EventHandler(this.ShowPolPicker);
        this.addButton.Click += new System.EventHandler(this.DeleteSelectedModeRow);
        this.removeItemButton.Click += new System.EventHandler(this.DeleteItemRow);
        this.titleEdit.EditValueChanged += new System.EventHandler(this.RefreshAfterUpdateOne);
        this.nameEdit.EditValueChanged += new System.EventHandler(this.RefreshAfterUpdateTwo);
        this.remarkEdit.EditValueChanged += new System.EventHandler(this.RefreshAfterUpdateThree);
        this.notesMemo.EditValueChanged += new System.EventHandler(this.RefreshAfterUpdateFour);
        this.referenceEdit.EditValueChanged += new System.EventHandler(this.RefreshAfterUpdateFive);
        this.sourceCombo.SelectedIndexChanged += new System.EventHandler(this.RefreshAfterUpdateSix);
        this.categoryCombo.SelectedIndexChanged += new System.EventHandler(this.RefreshAfterUpdateSeven);
        this.typeCombo.SelectedIndexChanged += new System.EventHandler(this.RefreshAfterUpdateEight);
        this.gradeCombo.SelectedIndexChanged += new System.EventHandler(this.RefreshAfterUpdateNine);
        this.bankCombo.SelectedIndexChanged += new System.EventHandler(this.RefreshAfterUpdateTen);
        this.ScheduleCombo.SelectedIndexChanged += new System.EventHandler(this.RefreshAfterEditEleven);
        this.statusGroup.SelectedIndexChanged += new System.EventHandler(this.RefreshAfterEditTwelve);
        this.balanceView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.ApplyPriceOnFieldChange);
        this.pendingGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.OnNewRowInitialized);
        this.middleDetailGrid.Enter += new System.EventHandler(this.DisableKeyPreview);
        this.middleDetailGrid.Leave += new System.EventHandler(this.EnableKeyPreviewAndFlush);
        this.costGrid.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.SuppressRowErrorDialog);
        this.mainView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.SuppressPairedRowErrorDialog);
        this.lookupView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.MarkRowStatusOnCellChange);
        this.lookupView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.ValidateLookupCellChange);
        this.deleteDetailButton.Click += new System.EventHandler(this.DeleteSelectedItem);
        this.deletePendingButton.Click += new System.EventHandler(this.DeleteSelectedPendingRow);
        this.deleteComponentButton.Click += new System.EventHandler(this.DeleteComponentRow);
        this.BrowseButton.Click += new System.EventHandler(this.DeleteSelectedRow);
        this.RunButton.Click += new System.EventHandler(this.AllocateAmountByWeight);
        this.balanceView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.OpenPtsOnFieldFocus);
        this.pendingGridView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.OpenPuqOnFieldFocus);
        this.componentGridView.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.OpenPusOnFieldFocus);
        this.leftDetailGrid.Enter += new System.EventHandler(this.BeginPtsEntry);
        this.leftDetailGrid.Leave += new System.EventHandler(this.EndPtsEntry);
        this.middleDetailGrid.Enter += new System.EventHandler(this.BeginPuqEntry);
        this.middleDetailGrid.Leave += new System.EventHandler(this.EndPuqEntry);
        this.rightDetailGrid.Enter += new System.EventHandler(this.BeginPusEntry);
        this.rightDetailGrid.Leave += new System.EventHandler(this.EndPusEntry);
        this.itemGridControl.Enter += new System.EventHandler(this.BeginPtkEntry);
        this.itemGridControl.Leave += new System.EventHandler(this.EndPtkEntry);
        this.lookupView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.RefreshAfterNewRow);
        this.modeCombo.EditValueChanged += new System.EventHandler(this.RevertEditIfRejected);
        this.modeCombo.Enter += new System.EventHandler(this.ShowPrlEditor);
        this.ExcludeItemsCheck.CheckedChanged += new System.EventHandler(this.ToggleDependentControls);
        this.copyPartCombo.EditValueChanged += new System.EventHandler(this.CopyEditValueToTarget);
        this.copyPartCombo.Enter += new System.EventHandler(this.ShowPuiEditor);
        this.copyQuantityEdit.EditValueChanged += new System.EventHandler(this.MakeEndAmountPositive);
        this.copyGrossEdit.EditValueChanged += new System.EventHandler(this.MakeStartAmountPositive);
        this.ShowAllCheck.CheckedChanged += new System.EventHandler(this.RefreshAfterEditOne);
        this.IncludeItemsCheck.CheckedChanged += new System.EventHandler(this.RefreshAfterEditTwo);
        this.ActiveCheck.CheckedChanged += new System.EventHandler(this.RefreshAfterEditThree);
        this.ConfirmCheck.CheckedChanged += new System.EventHandler(this.RefreshAfterEditFour);
        this.lockCheck.CheckedChanged += new System.EventHandler(this.RefreshAfterEditFive);
        this.detailEdit.EditValueChanged += new System.EventHandler(this.RefreshAfterEditSix);
        this.copyDetailEdit.EditValueChanged += new System.EventHandler(this.RefreshAfterEditSeven);
        ((System.ComponentModel.ISupportInitialize)(this.resultsView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ResultsGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.MessagePanel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.serviceGridControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rightDetailGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pendingGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.middleDetailGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mainView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mainGridControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.leftDetailGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemGridControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemDetailView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.inputPanel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.costGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.balanceView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondHistoryGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondHistoryGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.serviceGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.serviceGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.thirdDetailGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.thirdDetailGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondDetailGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondDetailGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.firstDetailGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.firstDetailGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.componentGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.componentGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemPanel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).EndInit();
        this.headerPanel.ResumeLayout(false);
        this.buttonPanel.ResumeLayout(false);
        this.itemPanel.ResumeLayout(false);
        this.itemTabPage.ResumeLayout(false);
        this.componentTabPage.ResumeLayout(false);
        this.serviceTabPage.ResumeLayout(false);
        this.infoTabPage.ResumeLayout(false);
        this.infoPanel.ResumeLayout(false);
        this.notePanel.ResumeLayout(false);
        this.extraTabPage.ResumeLayout(false);
        this.DetailsTab.ResumeLayout(false);
        this.GeneralTab.ResumeLayout(false);
        this.AdvancedTab.ResumeLayout(false);
        this.OptionsTab.ResumeLayout(false);
        this.GridTab.ResumeLayout(false);
        this.generalTab.ResumeLayout(false);
        this.settingsTab.ResumeLayout(false);
        this.MessagePanel.ResumeLayout(false);
        this.accountPanel.ResumeLayout(false);
        this.accountTabPage.ResumeLayout(false);
        this.ratePanel.ResumeLayout(false);
        this.limitPanel.ResumeLayout(false);
        this.periodPanel.ResumeLayout(false);
        this.priceTabPage.ResumeLayout(false);
        this.generalTabPage.ResumeLayout(false);
        this.detailPanel.ResumeLayout(false);
        this.tabControl.ResumeLayout(false);
        this.mainTabControl.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion
}
