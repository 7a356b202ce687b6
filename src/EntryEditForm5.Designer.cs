using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class EntryEditForm5 : DevExpress.XtraEditors.XtraForm
{
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryEditForm5));
        this.customerLookUp = new LookUpEdit();
        this.editRowButton = new SimpleButton();
        this.descriptionEdit = new TextEdit();
        this.deductionEdit = new TextEdit();
        this.unitPriceEdit = new TextEdit();
        this.itemPicture = new PictureEdit();
        this.cancelButton = new SimpleButton();
        this.dateLabel = new LabelControl();
        this.discountLabel = new LabelControl();
        this.typeLabel = new LabelControl();
        this.addButton = new SimpleButton();
        this.contactSelectButton = new SimpleButton();
        this.categoryButton = new SimpleButton();
        this.voucherEdit = new TextEdit();
        this.termsEdit = new TextEdit();
        this.accessEdit = new TextEdit();
        this.batchButton = new SimpleButton();
        this.searchButton = new SimpleButton();
        this.pickButton = new SimpleButton();
        this.scanButton = new SimpleButton();
        this.addRowButton = new SimpleButton();
        this.clearRowsButton = new SimpleButton();
        this.importRowsButton = new SimpleButton();
        this.attachLabel = new LabelControl();
        this.optionPanel = new PanelControl();
        this.discountEdit = new TextEdit();
        this.feeEdit = new TextEdit();
        this.discountAmountEdit = new TextEdit();
        this.amountEdit = new TextEdit();
        this.totalAmountEdit = new TextEdit();
        this.codeTextEdit = new TextEdit();
        this.quantityEdit = new TextEdit();
        this.dateTextEdit = new TextEdit();
        this.categoryCombo = new ComboBoxEdit();
        this.dateEdit = new DateEdit();
        this.referenceEdit = new TextEdit();
        this.itemGrid = new GridControl();
        this.gridView = new GridView();
        this.idColumn = new GridColumn();
        this.lineIdColumn = new GridColumn();
        this.lineTotalColumn = new GridColumn();
        this.vendorColumn = new GridColumn();
        this.codeColumn = new GridColumn();
        this.editableColumn = new GridColumn();
        this.editableRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.nameColumn = new GridColumn();
        this.documentColumn = new GridColumn();
        this.referenceDocumentColumn = new GridColumn();
        this.quantityColumn = new GridColumn();
        this.sequenceColumn = new GridColumn();
        this.quantityRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.amountColumn = new GridColumn();
        this.codeRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.typeColumn = new GridColumn();
        this.statusRepository = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.noteColumn = new GridColumn();
        this.nameRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.statusColumn = new GridColumn();
        this.amountRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.referenceColumn = new GridColumn();
        this.serialColumn = new GridColumn();
        this.percentRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.groupColumn = new GridColumn();
        this.itemColumn = new GridColumn();
        this.unitRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.quantityDetailColumn = new GridColumn();
        this.taxRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.priceColumn = new GridColumn();
        this.discountRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colorColumn = new GridColumn();
        this.sizeColumn = new GridColumn();
        this.weightColumn = new GridColumn();
        this.listRepository = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.remarkColumn = new GridColumn();
        this.fromDateColumn = new GridColumn();
        this.toDateColumn = new GridColumn();
        this.discountColumn = new GridColumn();
        this.taxColumn = new GridColumn();
        this.dateRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.expiryColumn = new GridColumn();
        this.batchColumn = new GridColumn();
        this.lotColumn = new GridColumn();
        this.returnRateColumn = new GridColumn();
        this.returnFeeColumn = new GridColumn();
        this.returnTaxColumn = new GridColumn();
        this.topPanel = new PanelControl();
        this.backButton = new SimpleButton();
        this.saveButton = new SimpleButton();
        this.editButton = new SimpleButton();
        this.refreshButton = new SimpleButton();
        this.closePanel = new Panel();
        this.closeButton = new SimpleButton();
        this.clearButton = new SimpleButton();
        this.refreshTimer = new System.Windows.Forms.Timer(this.components);
        this.bottomPanel = new Panel();
        this.printButton = new SimpleButton();
        this.returnButton = new SimpleButton();
        this.pricingTypeCombo = new ComboBoxEdit();
        this.paymentLabel = new LabelControl();
        this.rejectButton = new SimpleButton();
        this.approveButton = new SimpleButton();
        this.previousButton = new SimpleButton();
        this.printPreviewButton = new SimpleButton();
        this.exportButton = new SimpleButton();
        this.costButton = new SimpleButton();
        this.unitLabel = new LabelControl();
        this.memoEdit = new TextEdit();
        this.categoryLookUp = new LookUpEdit();
        this.applyButton = new SimpleButton();
        this.memoLabel = new LabelControl();
        this.summaryPanel = new Panel();
        this.websiteEdit = new TextEdit();
        this.baseAmountEdit = new TextEdit();
        this.countryLabel = new LabelControl();
        this.zipEdit = new TextEdit();
        this.zipLabel = new LabelControl();
        this.copyButton = new SimpleButton();
        this.offsetEdit = new TextEdit();
        this.feeEdit2 = new TextEdit();
        this.cityLabel = new LabelControl();
        this.reasonEdit = new TextEdit();
        this.nextButton = new SimpleButton();
        this.totalButton = new SimpleButton();
        this.discountButton = new SimpleButton();
        this.rateLabel = new LabelControl();
        this.methodEdit = new ComboBoxEdit();
        this.headerPanel = new Panel();
        this.contactEdit = new TextEdit();
        this.searchCodeEdit = new TextEdit();
        this.searchCodeLabel = new LabelControl();
        this.weightLabel = new LabelControl();
        this.searchValueEdit = new TextEdit();
        this.confirmButton = new SimpleButton();
        this.batchCodeEdit = new TextEdit();
        this.dueLabel = new LabelControl();
        this.overdueLabel = new LabelControl();
        this.batchQuantityEdit = new TextEdit();
        this.statusLabel = new LabelControl();
        this.categoryLabel = new LabelControl();
        this.customerLabel = new LabelControl();
        this.hintLabel = new LabelControl();
        this.subtitleLabel = new LabelControl();
        this.reasonLabel = new LabelControl();
        this.rightPanel = new Panel();
        this.infoLabel = new LabelControl();
        this.toolbarPanel = new Panel();
        this.buttonPanel = new Panel();
        this.tabControl = new DevExpress.XtraTab.XtraTabControl();
        this.salesTab = new DevExpress.XtraTab.XtraTabPage();
        this.historyTab = new DevExpress.XtraTab.XtraTabPage();
        ((System.ComponentModel.ISupportInitialize)(this.customerLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.deductionEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.unitPriceEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemPicture.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.feeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountAmountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.totalAmountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeTextEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateTextEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.referenceEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.editableRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.percentRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.unitRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.taxRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.listRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepositoryItem)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepositoryItem.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.topPanel)).BeginInit();
        this.topPanel.SuspendLayout();
        this.closePanel.SuspendLayout();
        this.bottomPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pricingTypeCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryLookUp.Properties)).BeginInit();
        this.summaryPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.websiteEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.baseAmountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.zipEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.offsetEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.feeEdit2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.reasonEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.methodEdit.Properties)).BeginInit();
        this.headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.contactEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.searchCodeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.searchValueEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.batchCodeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.batchQuantityEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.voucherEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.termsEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.accessEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.optionPanel)).BeginInit();
        this.rightPanel.SuspendLayout();
        this.toolbarPanel.SuspendLayout();
        this.buttonPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
        this.tabControl.SuspendLayout();
        this.SuspendLayout();
        //
        // customerLookUp
        //
        this.customerLookUp.Location = new System.Drawing.Point(82, 55);
        this.customerLookUp.Name = StringTable.ains(1114700555);
        this.customerLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.customerLookUp.Properties.NullText = "";
        this.customerLookUp.Size = new System.Drawing.Size(149, 20);
        this.customerLookUp.TabIndex = 8;
        this.customerLookUp.EditValueChanged += new System.EventHandler(this.OnAccountCodeChanged);
        this.customerLookUp.Enter += new System.EventHandler(this.OnAccountEditorEnter);
        this.customerLookUp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnAccountKeyDown);
        this.customerLookUp.Validated += new System.EventHandler(this.OnCustomerChanged);
        //
        // editRowButton
        //
        this.editRowButton.Location = new System.Drawing.Point(156, 6);
        this.editRowButton.Name = StringTable.ains(1115376830);
        this.editRowButton.Size = new System.Drawing.Size(70, 23);
        this.editRowButton.TabIndex = 2;
        this.editRowButton.TabStop = false;
        this.editRowButton.Text = StringTable.ains(1114986427);
        this.editRowButton.Click += new System.EventHandler(this.EditRowClick);
        this.editRowButton.Enter += new System.EventHandler(this.OnEditorEnter22);
        //
        // descriptionEdit
        //
        this.descriptionEdit.Enabled = false;
        this.descriptionEdit.Location = new System.Drawing.Point(196, 9);
        this.descriptionEdit.Name = StringTable.ains(1114700962);
        this.descriptionEdit.Size = new System.Drawing.Size(35, 20);
        this.descriptionEdit.TabIndex = 2;
        //
        // deductionEdit
        //
        this.deductionEdit.EditValue = ((decimal)(new decimal(new int[] {
        0,
        0,
        0,
        0})));
        this.deductionEdit.Location = new System.Drawing.Point(385, 79);
        this.deductionEdit.Name = StringTable.ains(1114760379);
        this.deductionEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.deductionEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.deductionEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.deductionEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.deductionEdit.Properties.EditFormat.FormatString = StringTable.ains(1114674954);
        this.deductionEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.deductionEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.deductionEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.deductionEdit.Size = new System.Drawing.Size(100, 20);
        this.deductionEdit.TabIndex = 12;
        this.deductionEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.OnPriceSpin);
        this.deductionEdit.EditValueChanged += new System.EventHandler(this.OnQuantityChanged);
        this.deductionEdit.Enter += new System.EventHandler(this.OnEditorEnter12);
        //
        // unitPriceEdit
        //
        this.unitPriceEdit.Location = new System.Drawing.Point(421, 12);
        this.unitPriceEdit.Name = StringTable.ains(1114701136);
        this.unitPriceEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.unitPriceEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.unitPriceEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.unitPriceEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.unitPriceEdit.Properties.Mask.EditMask = StringTable.ains(1114701132);
        this.unitPriceEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.unitPriceEdit.Properties.ValidateOnEnterKey = true;
        this.unitPriceEdit.Size = new System.Drawing.Size(68, 20);
        this.unitPriceEdit.TabIndex = 14;
        this.unitPriceEdit.EditValueChanged += new System.EventHandler(this.OnRateEditChanged);
        this.unitPriceEdit.Enter += new System.EventHandler(this.OnEditorEnter5);
        //
        // itemPicture
        //
        this.itemPicture.Location = new System.Drawing.Point(6, 6);
        this.itemPicture.Name = StringTable.ains(1114781018);
        this.itemPicture.Properties.NullText = StringTable.ains(1114781000);
        this.itemPicture.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
        this.itemPicture.Properties.ReadOnly = true;
        this.itemPicture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        this.itemPicture.Size = new System.Drawing.Size(115, 104);
        this.itemPicture.TabIndex = 0;
        //
        // cancelButton
        //
        this.cancelButton.Location = new System.Drawing.Point(5, 6);
        this.cancelButton.Name = StringTable.ains(1114641730);
        this.cancelButton.Size = new System.Drawing.Size(70, 23);
        this.cancelButton.TabIndex = 0;
        this.cancelButton.TabStop = false;
        this.cancelButton.Text = StringTable.ains(1114641783);
        this.cancelButton.Click += new System.EventHandler(this.DeleteRowClick);
        this.cancelButton.Enter += new System.EventHandler(this.OnEditorEnter23);
        //
        // dateLabel
        //
        this.dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dateLabel.Location = new System.Drawing.Point(245, 80);
        this.dateLabel.Name = StringTable.ains(1114685316);
        this.dateLabel.Size = new System.Drawing.Size(80, 13);
        this.dateLabel.TabIndex = 10;
        this.dateLabel.Text = StringTable.ains(1114760364);
        //
        // discountLabel
        //
        this.discountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.discountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.discountLabel.Location = new System.Drawing.Point(245, 12);
        this.discountLabel.Name = StringTable.ains(1114684504);
        this.discountLabel.Size = new System.Drawing.Size(80, 13);
        this.discountLabel.TabIndex = 6;
        this.discountLabel.Text = StringTable.ains(1115522699);
        //
        // typeLabel
        //
        this.typeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.typeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.typeLabel.Location = new System.Drawing.Point(245, 58);
        this.typeLabel.Name = StringTable.ains(1114676483);
        this.typeLabel.Size = new System.Drawing.Size(80, 13);
        this.typeLabel.TabIndex = 0;
        this.typeLabel.Text = StringTable.ains(1115522751);
        //
        // addButton
        //
        this.addButton.Image = ((Image)(resources.GetObject(StringTable.ains(1114700601))));
        this.addButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.addButton.Location = new System.Drawing.Point(266, 54);
        this.addButton.Name = StringTable.ains(1114700591);
        this.addButton.Size = new System.Drawing.Size(27, 23);
        this.addButton.TabIndex = 10;
        this.addButton.TabStop = false;
        this.addButton.Click += new System.EventHandler(this.OnAccountSelectClick);
        //
        // contactSelectButton
        //
        this.contactSelectButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.contactSelectButton.Location = new System.Drawing.Point(295, 54);
        this.contactSelectButton.Size = new System.Drawing.Size(27, 23);
        this.contactSelectButton.TabIndex = 11;
        this.contactSelectButton.TabStop = false;
        this.contactSelectButton.Click += new System.EventHandler(this.OnContactSelectClick);
        //
        // discountEdit
        //
        this.discountEdit.EditValue = ((decimal)(new decimal(new int[] {
        0,
        0,
        0,
        0})));
        this.discountEdit.Location = new System.Drawing.Point(329, 9);
        this.discountEdit.Name = StringTable.ains(1115522735);
        this.discountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.discountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.discountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.discountEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.discountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.discountEdit.Properties.ValidateOnEnterKey = true;
        this.discountEdit.Size = new System.Drawing.Size(50, 20);
        this.discountEdit.TabIndex = 7;
        this.discountEdit.EditValueChanged += new System.EventHandler(this.OnDiscountChanged);
        this.discountEdit.Click += new System.EventHandler(this.OnEditDiscountClick);
        this.discountEdit.Enter += new System.EventHandler(this.OnDiscountEditorEnter);
        //
        // feeEdit
        //
        this.feeEdit.EditValue = ((decimal)(new decimal(new int[] {
        0,
        0,
        0,
        0})));
        this.feeEdit.Location = new System.Drawing.Point(319, 59);
        this.feeEdit.Name = StringTable.ains(1115388256);
        this.feeEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.feeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.feeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.feeEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.feeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.feeEdit.Properties.ValidateOnEnterKey = true;
        this.feeEdit.Size = new System.Drawing.Size(50, 20);
        this.feeEdit.TabIndex = 4;
        this.feeEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.OnDiscountSpin);
        this.feeEdit.EditValueChanged += new System.EventHandler(this.OnPercentChanged);
        this.feeEdit.Enter += new System.EventHandler(this.OnEditorEnter10);
        //
        // discountAmountEdit
        //
        this.discountAmountEdit.EditValue = ((decimal)(new decimal(new int[] {
        0,
        0,
        0,
        0})));
        this.discountAmountEdit.Enabled = false;
        this.discountAmountEdit.Location = new System.Drawing.Point(385, 9);
        this.discountAmountEdit.Name = StringTable.ains(1115522896);
        this.discountAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.discountAmountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.discountAmountEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.discountAmountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.discountAmountEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.discountAmountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.discountAmountEdit.Size = new System.Drawing.Size(100, 20);
        this.discountAmountEdit.TabIndex = 8;
        //
        // amountEdit
        //
        this.amountEdit.EditValue = ((decimal)(new decimal(new int[] {
        0,
        0,
        0,
        0})));
        this.amountEdit.Location = new System.Drawing.Point(277, 59);
        this.amountEdit.Name = StringTable.ains(1115388189);
        this.amountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.amountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.amountEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.amountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.amountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.amountEdit.Properties.ValidateOnEnterKey = true;
        this.amountEdit.Size = new System.Drawing.Size(50, 20);
        this.amountEdit.TabIndex = 5;
        this.amountEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.OnMarkupSpin);
        this.amountEdit.EditValueChanged += new System.EventHandler(this.OnAmountChanged);
        this.amountEdit.Enter += new System.EventHandler(this.OnEditorEnter11);
        //
        // totalAmountEdit
        //
        this.totalAmountEdit.EditValue = ((decimal)(new decimal(new int[] {
        0,
        0,
        0,
        0})));
        this.totalAmountEdit.Enabled = false;
        this.totalAmountEdit.Location = new System.Drawing.Point(385, 55);
        this.totalAmountEdit.Name = StringTable.ains(1114645490);
        this.totalAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.totalAmountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.totalAmountEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.totalAmountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.totalAmountEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.totalAmountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.totalAmountEdit.Size = new System.Drawing.Size(100, 20);
        this.totalAmountEdit.TabIndex = 2;
        this.totalAmountEdit.EditValueChanged += new System.EventHandler(this.OnReloadClick);
        //
        // codeTextEdit
        //
        this.codeTextEdit.Enabled = false;
        this.codeTextEdit.Location = new System.Drawing.Point(237, 9);
        this.codeTextEdit.Name = StringTable.ains(1114701174);
        this.codeTextEdit.Size = new System.Drawing.Size(63, 20);
        this.codeTextEdit.TabIndex = 3;
        //
        // quantityEdit
        //
        this.quantityEdit.EditValue = ((decimal)(new decimal(new int[] {
        0,
        0,
        0,
        0})));
        this.quantityEdit.Enabled = false;
        this.quantityEdit.Location = new System.Drawing.Point(351, 5);
        this.quantityEdit.Name = StringTable.ains(1115376961);
        this.quantityEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
        this.quantityEdit.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.quantityEdit.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
        this.quantityEdit.Properties.Appearance.Options.UseBackColor = true;
        this.quantityEdit.Properties.Appearance.Options.UseFont = true;
        this.quantityEdit.Properties.Appearance.Options.UseForeColor = true;
        this.quantityEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.quantityEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.quantityEdit.Properties.AutoHeight = false;
        this.quantityEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.quantityEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.quantityEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.quantityEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.quantityEdit.Size = new System.Drawing.Size(427, 72);
        this.quantityEdit.TabIndex = 19;
        //
        // dateTextEdit
        //
        this.dateTextEdit.Enabled = false;
        this.dateTextEdit.Location = new System.Drawing.Point(237, 32);
        this.dateTextEdit.Name = StringTable.ains(1114701154);
        this.dateTextEdit.Size = new System.Drawing.Size(63, 20);
        this.dateTextEdit.TabIndex = 6;
        //
        // categoryCombo
        //
        this.categoryCombo.Location = new System.Drawing.Point(436, 38);
        this.categoryCombo.Name = StringTable.ains(1114685293);
        this.categoryCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.categoryCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.categoryCombo.Properties.ValidateOnEnterKey = true;
        this.categoryCombo.Size = new System.Drawing.Size(83, 20);
        this.categoryCombo.TabIndex = 12;
        this.categoryCombo.SelectedIndexChanged += new System.EventHandler(this.OnCategoryChanged);
        this.categoryCombo.Enter += new System.EventHandler(this.OnEditorEnter3);
        //
        // dateEdit
        //
        this.dateEdit.EditValue = null;
        this.dateEdit.Location = new System.Drawing.Point(82, 32);
        this.dateEdit.Name = StringTable.ains(1114701085);
        this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEdit.Properties.ValidateOnEnterKey = true;
        this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEdit.Size = new System.Drawing.Size(149, 20);
        this.dateEdit.TabIndex = 5;
        this.dateEdit.EditValueChanged += new System.EventHandler(this.OnEditorValueChanged4);
        this.dateEdit.Enter += new System.EventHandler(this.OnEditorEnter2);
        //
        // referenceEdit
        //
        this.referenceEdit.Location = new System.Drawing.Point(82, 9);
        this.referenceEdit.Name = StringTable.ains(1114701069);
        this.referenceEdit.Properties.MaxLength = 46;
        this.referenceEdit.Properties.ValidateOnEnterKey = true;
        this.referenceEdit.Size = new System.Drawing.Size(110, 20);
        this.referenceEdit.TabIndex = 1;
        this.referenceEdit.EditValueChanged += new System.EventHandler(this.OnEditorValueChanged5);
        this.referenceEdit.Enter += new System.EventHandler(this.OnEditorEnter1);
        this.referenceEdit.Leave += new System.EventHandler(this.OnReferenceLeave);
        //
        // itemGrid
        //
        this.itemGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.itemGrid.Location = new System.Drawing.Point(0, 0);
        this.itemGrid.MainView = this.gridView;
        this.itemGrid.Name = StringTable.ains(1114686157);
        this.itemGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.codeRepository,
        this.nameRepository,
        this.amountRepository,
        this.quantityRepository,
        this.percentRepository,
        this.statusRepository,
        this.editableRepository,
        this.unitRepository,
        this.taxRepository,
        this.discountRepository,
        this.listRepository,
        this.dateRepositoryItem});
        this.itemGrid.Size = new System.Drawing.Size(765, 180);
        this.itemGrid.TabIndex = 0;
        this.itemGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView});
        this.itemGrid.Enter += new System.EventHandler(this.OnGridEnter);
        this.itemGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnGridKeyDown);
        this.itemGrid.Leave += new System.EventHandler(this.OnGridLeave);
        //
        // gridView
        //
        this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.idColumn,
        this.lineIdColumn,
        this.lineTotalColumn,
        this.vendorColumn,
        this.codeColumn,
        this.editableColumn,
        this.nameColumn,
        this.documentColumn,
        this.referenceDocumentColumn,
        this.quantityColumn,
        this.sequenceColumn,
        this.amountColumn,
        this.typeColumn,
        this.noteColumn,
        this.statusColumn,
        this.referenceColumn,
        this.serialColumn,
        this.groupColumn,
        this.itemColumn,
        this.quantityDetailColumn,
        this.priceColumn,
        this.colorColumn,
        this.sizeColumn,
        this.weightColumn,
        this.remarkColumn,
        this.fromDateColumn,
        this.toDateColumn,
        this.discountColumn,
        this.taxColumn,
        this.expiryColumn,
        this.batchColumn,
        this.lotColumn,
        this.returnRateColumn,
        this.returnFeeColumn,
        this.returnTaxColumn});
        this.gridView.GridControl = this.itemGrid;
        this.gridView.Name = StringTable.ains(1114686202);
        this.gridView.OptionsNavigation.AutoMoveRowFocus = false;
        this.gridView.OptionsNavigation.UseTabKey = false;
        this.gridView.OptionsSelection.MultiSelect = true;
        this.gridView.OptionsView.ShowGroupPanel = false;
        this.gridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.OnRowCellClick);
        this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.ValidateCellValue);
        this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnPopupMenuShowing);
        this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.SelectedRowChanged);
        this.gridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.OnInitNewRow);
        this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.UpdateEditability);
        this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnCellValueChanged);
        this.gridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnRowCellChanged);
        this.gridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.OnGridInvalidRowException);
        this.gridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ValidateRow);
        this.gridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.OnGridRowUpdated);
        this.gridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnDetailKeyDown);
        this.gridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.ValidateEditor);
        //
        // idColumn
        //
        this.idColumn.AppearanceCell.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.idColumn.AppearanceCell.Options.UseFont = true;
        this.idColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.idColumn.AppearanceHeader.Options.UseFont = true;
        this.idColumn.Caption = StringTable.ains(1114641807);
        this.idColumn.FieldName = StringTable.ains(1114679833);
        this.idColumn.Name = StringTable.ains(1114641855);
        this.idColumn.Width = 32;
        //
        // lineIdColumn
        //
        this.lineIdColumn.AppearanceCell.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lineIdColumn.AppearanceCell.Options.UseFont = true;
        this.lineIdColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lineIdColumn.AppearanceHeader.Options.UseFont = true;
        this.lineIdColumn.Caption = StringTable.ains(1114641825);
        this.lineIdColumn.FieldName = StringTable.ains(1114638846);
        this.lineIdColumn.Name = StringTable.ains(1114640976);
        this.lineIdColumn.Width = 30;
        //
        // lineTotalColumn
        //
        this.lineTotalColumn.AppearanceCell.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lineTotalColumn.AppearanceCell.Options.UseFont = true;
        this.lineTotalColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lineTotalColumn.AppearanceHeader.Options.UseFont = true;
        this.lineTotalColumn.Caption = StringTable.ains(1114682231);
        this.lineTotalColumn.FieldName = StringTable.ains(1114682231);
        this.lineTotalColumn.Name = StringTable.ains(1115376995);
        //
        // vendorColumn
        //
        this.vendorColumn.AppearanceCell.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.vendorColumn.AppearanceCell.Options.UseFont = true;
        this.vendorColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.vendorColumn.AppearanceHeader.Options.UseFont = true;
        this.vendorColumn.Caption = StringTable.ains(1114769599);
        this.vendorColumn.FieldName = StringTable.ains(1114769599);
        this.vendorColumn.Name = StringTable.ains(1115377011);
        //
        // codeColumn
        //
        this.codeColumn.AppearanceCell.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.codeColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.codeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.codeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.codeColumn.Caption = StringTable.ains(1114640960);
        this.codeColumn.FieldName = StringTable.ains(1114698683);
        this.codeColumn.Name = StringTable.ains(1114641017);
        this.codeColumn.OptionsColumn.AllowEdit = false;
        this.codeColumn.OptionsColumn.AllowFocus = false;
        this.codeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.codeColumn.OptionsColumn.ReadOnly = true;
        this.codeColumn.OptionsFilter.AllowAutoFilter = false;
        this.codeColumn.OptionsFilter.AllowFilter = false;
        this.codeColumn.Visible = true;
        this.codeColumn.VisibleIndex = 0;
        this.codeColumn.Width = 20;
        //
        // editableColumn
        //
        this.editableColumn.AppearanceCell.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.editableColumn.AppearanceCell.Options.UseFont = true;
        this.editableColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.editableColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.editableColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.editableColumn.Caption = StringTable.ains(1114737465);
        this.editableColumn.ColumnEdit = this.editableRepository;
        this.editableColumn.FieldName = StringTable.ains(1114663675);
        this.editableColumn.Name = StringTable.ains(1114737449);
        this.editableColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.editableColumn.OptionsFilter.AllowAutoFilter = false;
        this.editableColumn.OptionsFilter.AllowFilter = false;
        this.editableColumn.Visible = true;
        this.editableColumn.VisibleIndex = 1;
        this.editableColumn.Width = 51;
        //
        // editableRepository
        //
        this.editableRepository.AutoHeight = false;
        this.editableRepository.Name = StringTable.ains(1114757604);
        //
        // nameColumn
        //
        this.nameColumn.AppearanceCell.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.nameColumn.AppearanceCell.Options.UseFont = true;
        this.nameColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.nameColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.nameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.nameColumn.Caption = StringTable.ains(1114686122);
        this.nameColumn.FieldName = StringTable.ains(1114645252);
        this.nameColumn.Name = StringTable.ains(1114643526);
        this.nameColumn.OptionsColumn.AllowEdit = false;
        this.nameColumn.OptionsColumn.AllowFocus = false;
        this.nameColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.nameColumn.OptionsColumn.ReadOnly = true;
        this.nameColumn.OptionsFilter.AllowAutoFilter = false;
        this.nameColumn.OptionsFilter.AllowFilter = false;
        this.nameColumn.Visible = true;
        this.nameColumn.VisibleIndex = 2;
        this.nameColumn.Width = 134;
        //
        // documentColumn
        //
        this.documentColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.documentColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.documentColumn.Caption = StringTable.ains(1114663572);
        this.documentColumn.FieldName = StringTable.ains(1114663320);
        this.documentColumn.Name = StringTable.ains(1114737602);
        this.documentColumn.OptionsColumn.AllowEdit = false;
        this.documentColumn.OptionsColumn.AllowFocus = false;
        this.documentColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.documentColumn.OptionsFilter.AllowAutoFilter = false;
        this.documentColumn.OptionsFilter.AllowFilter = false;
        this.documentColumn.Visible = true;
        this.documentColumn.VisibleIndex = 3;
        this.documentColumn.Width = 45;
        //
        // referenceDocumentColumn
        //
        this.referenceDocumentColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.referenceDocumentColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.referenceDocumentColumn.Caption = StringTable.ains(1114700467);
        this.referenceDocumentColumn.FieldName = StringTable.ains(1115415788);
        this.referenceDocumentColumn.Name = StringTable.ains(1114848252);
        this.referenceDocumentColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.referenceDocumentColumn.OptionsFilter.AllowAutoFilter = false;
        this.referenceDocumentColumn.OptionsFilter.AllowFilter = false;
        this.referenceDocumentColumn.Visible = true;
        this.referenceDocumentColumn.VisibleIndex = 4;
        this.referenceDocumentColumn.Width = 45;
        //
        // quantityColumn
        //
        this.quantityColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.quantityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.quantityColumn.Caption = StringTable.ains(1114700248);
        this.quantityColumn.FieldName = StringTable.ains(1115452156);
        this.quantityColumn.Name = StringTable.ains(1115522882);
        this.quantityColumn.OptionsColumn.AllowEdit = false;
        this.quantityColumn.OptionsColumn.AllowFocus = false;
        this.quantityColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.quantityColumn.OptionsFilter.AllowAutoFilter = false;
        this.quantityColumn.OptionsFilter.AllowFilter = false;
        this.quantityColumn.Visible = true;
        this.quantityColumn.VisibleIndex = 5;
        //
        // sequenceColumn
        //
        this.sequenceColumn.AppearanceCell.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.sequenceColumn.AppearanceCell.Options.UseFont = true;
        this.sequenceColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.sequenceColumn.AppearanceHeader.Options.UseFont = true;
        this.sequenceColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.sequenceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.sequenceColumn.Caption = StringTable.ains(1115376913);
        this.sequenceColumn.ColumnEdit = this.quantityRepository;
        this.sequenceColumn.FieldName = StringTable.ains(1115372148);
        this.sequenceColumn.Name = StringTable.ains(1115376911);
        this.sequenceColumn.OptionsColumn.AllowEdit = false;
        this.sequenceColumn.OptionsColumn.AllowFocus = false;
        this.sequenceColumn.OptionsColumn.ReadOnly = true;
        this.sequenceColumn.OptionsFilter.AllowAutoFilter = false;
        this.sequenceColumn.OptionsFilter.AllowFilter = false;
        this.sequenceColumn.Width = 38;
        //
        // quantityRepository
        //
        this.quantityRepository.Appearance.Options.UseTextOptions = true;
        this.quantityRepository.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.quantityRepository.AutoHeight = false;
        this.quantityRepository.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.quantityRepository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.quantityRepository.Mask.EditMask = StringTable.ains(1114674954);
        this.quantityRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.quantityRepository.Name = StringTable.ains(1114761017);
        //
        // amountColumn
        //
        this.amountColumn.AppearanceCell.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.amountColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.amountColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.amountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.amountColumn.Caption = StringTable.ains(1114698715);
        this.amountColumn.ColumnEdit = this.codeRepository;
        this.amountColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.amountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountColumn.FieldName = StringTable.ains(1114698715);
        this.amountColumn.Name = StringTable.ains(1114737652);
        this.amountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.amountColumn.OptionsFilter.AllowAutoFilter = false;
        this.amountColumn.OptionsFilter.AllowFilter = false;
        this.amountColumn.Visible = true;
        this.amountColumn.VisibleIndex = 6;
        this.amountColumn.Width = 47;
        //
        // codeRepository
        //
        this.codeRepository.AutoHeight = false;
        this.codeRepository.Mask.EditMask = StringTable.ains(1114674954);
        this.codeRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.codeRepository.Name = StringTable.ains(1114757526);
        //
        // typeColumn
        //
        this.typeColumn.AppearanceCell.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.typeColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.typeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.typeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.typeColumn.Caption = StringTable.ains(1114663655);
        this.typeColumn.ColumnEdit = this.statusRepository;
        this.typeColumn.FieldName = StringTable.ains(1114663655);
        this.typeColumn.Name = StringTable.ains(1114737553);
        this.typeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.typeColumn.OptionsFilter.AllowAutoFilter = false;
        this.typeColumn.OptionsFilter.AllowFilter = false;
        this.typeColumn.Visible = true;
        this.typeColumn.VisibleIndex = 7;
        this.typeColumn.Width = 40;
        //
        // statusRepository
        //
        this.statusRepository.AutoHeight = false;
        this.statusRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.statusRepository.Name = StringTable.ains(1114757561);
        //
        // noteColumn
        //
        this.noteColumn.AppearanceCell.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.noteColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.noteColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.noteColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.noteColumn.Caption = StringTable.ains(1115522930);
        this.noteColumn.ColumnEdit = this.nameRepository;
        this.noteColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.noteColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.noteColumn.FieldName = StringTable.ains(1114663786);
        this.noteColumn.Name = StringTable.ains(1114737540);
        this.noteColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.noteColumn.OptionsFilter.AllowAutoFilter = false;
        this.noteColumn.OptionsFilter.AllowFilter = false;
        this.noteColumn.Visible = true;
        this.noteColumn.VisibleIndex = 8;
        this.noteColumn.Width = 70;
        //
        // nameRepository
        //
        this.nameRepository.AutoHeight = false;
        this.nameRepository.Mask.EditMask = StringTable.ains(1114674954);
        this.nameRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.nameRepository.Name = StringTable.ains(1114757545);
        //
        // statusColumn
        //
        this.statusColumn.AppearanceCell.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.statusColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.statusColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.statusColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.statusColumn.Caption = StringTable.ains(1114760798);
        this.statusColumn.ColumnEdit = this.amountRepository;
        this.statusColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.statusColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.statusColumn.FieldName = StringTable.ains(1114760780);
        this.statusColumn.Name = StringTable.ains(1114760827);
        this.statusColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.statusColumn.OptionsFilter.AllowAutoFilter = false;
        this.statusColumn.OptionsFilter.AllowFilter = false;
        this.statusColumn.Visible = true;
        this.statusColumn.VisibleIndex = 9;
        this.statusColumn.Width = 30;
        //
        // amountRepository
        //
        this.amountRepository.AutoHeight = false;
        this.amountRepository.Mask.EditMask = StringTable.ains(1114674954);
        this.amountRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.amountRepository.Name = StringTable.ains(1114760811);
        //
        // referenceColumn
        //
        this.referenceColumn.AppearanceCell.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.referenceColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.referenceColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.referenceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.referenceColumn.Caption = StringTable.ains(1114637804);
        this.referenceColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.referenceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.referenceColumn.FieldName = StringTable.ains(1114637804);
        this.referenceColumn.Name = StringTable.ains(1114760734);
        this.referenceColumn.OptionsColumn.AllowEdit = false;
        this.referenceColumn.OptionsColumn.AllowFocus = false;
        this.referenceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.referenceColumn.OptionsColumn.ReadOnly = true;
        this.referenceColumn.OptionsFilter.AllowAutoFilter = false;
        this.referenceColumn.OptionsFilter.AllowFilter = false;
        this.referenceColumn.Visible = true;
        this.referenceColumn.VisibleIndex = 10;
        this.referenceColumn.Width = 82;
        //
        // serialColumn
        //
        this.serialColumn.AppearanceCell.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.serialColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.serialColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.serialColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.serialColumn.Caption = StringTable.ains(1114760704);
        this.serialColumn.ColumnEdit = this.percentRepository;
        this.serialColumn.DisplayFormat.FormatString = StringTable.ains(1114760766);
        this.serialColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.serialColumn.FieldName = StringTable.ains(1114760759);
        this.serialColumn.Name = StringTable.ains(1114760739);
        this.serialColumn.OptionsColumn.AllowEdit = false;
        this.serialColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.serialColumn.OptionsColumn.ReadOnly = true;
        this.serialColumn.OptionsFilter.AllowAutoFilter = false;
        this.serialColumn.OptionsFilter.AllowFilter = false;
        this.serialColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
        this.serialColumn.Visible = true;
        this.serialColumn.VisibleIndex = 11;
        this.serialColumn.Width = 51;
        //
        // percentRepository
        //
        this.percentRepository.AutoHeight = false;
        this.percentRepository.Mask.EditMask = StringTable.ains(1114674954);
        this.percentRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.percentRepository.Name = StringTable.ains(1114760915);
        //
        // groupColumn
        //
        this.groupColumn.AppearanceCell.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.groupColumn.AppearanceCell.Options.UseFont = true;
        this.groupColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.groupColumn.AppearanceHeader.Options.UseFont = true;
        this.groupColumn.Caption = StringTable.ains(1115372050);
        this.groupColumn.FieldName = StringTable.ains(1115372050);
        this.groupColumn.Name = StringTable.ains(1115376941);
        //
        // itemColumn
        //
        this.itemColumn.AppearanceCell.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.itemColumn.AppearanceCell.Options.UseFont = true;
        this.itemColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.itemColumn.AppearanceHeader.Options.UseFont = true;
        this.itemColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.itemColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.itemColumn.Caption = StringTable.ains(1114760902);
        this.itemColumn.ColumnEdit = this.unitRepository;
        this.itemColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.itemColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.itemColumn.FieldName = StringTable.ains(1114760946);
        this.itemColumn.Name = StringTable.ains(1114760930);
        this.itemColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.itemColumn.OptionsFilter.AllowAutoFilter = false;
        this.itemColumn.OptionsFilter.AllowFilter = false;
        this.itemColumn.Width = 26;
        //
        // unitRepository
        //
        this.unitRepository.AutoHeight = false;
        this.unitRepository.Name = StringTable.ains(1114760851);
        //
        // quantityDetailColumn
        //
        this.quantityDetailColumn.AppearanceCell.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.quantityDetailColumn.AppearanceCell.Options.UseFont = true;
        this.quantityDetailColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.quantityDetailColumn.AppearanceHeader.Options.UseFont = true;
        this.quantityDetailColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.quantityDetailColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.quantityDetailColumn.Caption = StringTable.ains(1114760839);
        this.quantityDetailColumn.ColumnEdit = this.taxRepository;
        this.quantityDetailColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.quantityDetailColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.quantityDetailColumn.FieldName = StringTable.ains(1114760883);
        this.quantityDetailColumn.Name = StringTable.ains(1114760867);
        this.quantityDetailColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.quantityDetailColumn.OptionsFilter.AllowAutoFilter = false;
        this.quantityDetailColumn.OptionsFilter.AllowFilter = false;
        this.quantityDetailColumn.Width = 26;
        //
        // taxRepository
        //
        this.taxRepository.AutoHeight = false;
        this.taxRepository.Name = StringTable.ains(1114761044);
        //
        // priceColumn
        //
        this.priceColumn.AppearanceCell.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.priceColumn.AppearanceCell.Options.UseFont = true;
        this.priceColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.priceColumn.AppearanceHeader.Options.UseFont = true;
        this.priceColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.priceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.priceColumn.Caption = StringTable.ains(1114761080);
        this.priceColumn.ColumnEdit = this.discountRepository;
        this.priceColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.priceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.priceColumn.FieldName = StringTable.ains(1114761076);
        this.priceColumn.Name = StringTable.ains(1114761060);
        this.priceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.priceColumn.OptionsFilter.AllowAutoFilter = false;
        this.priceColumn.OptionsFilter.AllowFilter = false;
        this.priceColumn.Width = 26;
        //
        // discountRepository
        //
        this.discountRepository.AutoHeight = false;
        this.discountRepository.Name = StringTable.ains(1114760981);
        //
        // colorColumn
        //
        this.colorColumn.Caption = StringTable.ains(1114769580);
        this.colorColumn.FieldName = StringTable.ains(1114769580);
        this.colorColumn.Name = StringTable.ains(1115388171);
        //
        // sizeColumn
        //
        this.sizeColumn.Caption = StringTable.ains(1115377140);
        this.sizeColumn.FieldName = StringTable.ains(1114833634);
        this.sizeColumn.Name = StringTable.ains(1115377124);
        //
        // weightColumn
        //
        this.weightColumn.AppearanceCell.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.weightColumn.AppearanceCell.Options.UseFont = true;
        this.weightColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.weightColumn.AppearanceHeader.Options.UseFont = true;
        this.weightColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.weightColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.weightColumn.Caption = StringTable.ains(1114700248);
        this.weightColumn.ColumnEdit = this.listRepository;
        this.weightColumn.FieldName = StringTable.ains(1114700248);
        this.weightColumn.Name = StringTable.ains(1114737590);
        this.weightColumn.OptionsColumn.AllowEdit = false;
        this.weightColumn.OptionsColumn.AllowFocus = false;
        this.weightColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.weightColumn.OptionsColumn.ReadOnly = true;
        this.weightColumn.OptionsFilter.AllowAutoFilter = false;
        this.weightColumn.OptionsFilter.AllowFilter = false;
        this.weightColumn.Width = 42;
        //
        // listRepository
        //
        this.listRepository.AutoHeight = false;
        this.listRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.listRepository.Name = StringTable.ains(1115522841);
        //
        // remarkColumn
        //
        this.remarkColumn.AppearanceHeader.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.remarkColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.remarkColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.remarkColumn.Caption = StringTable.ains(1115522826);
        this.remarkColumn.FieldName = StringTable.ains(1115452139);
        this.remarkColumn.Name = StringTable.ains(1115522875);
        this.remarkColumn.OptionsColumn.AllowEdit = false;
        this.remarkColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.remarkColumn.OptionsFilter.AllowAutoFilter = false;
        this.remarkColumn.OptionsFilter.AllowFilter = false;
        this.remarkColumn.Visible = true;
        this.remarkColumn.VisibleIndex = 12;
        this.remarkColumn.Width = 101;
        //
        // fromDateColumn
        //
        this.fromDateColumn.Caption = StringTable.ains(1115388222);
        this.fromDateColumn.FieldName = StringTable.ains(1114769751);
        this.fromDateColumn.Name = StringTable.ains(1115388205);
        //
        // toDateColumn
        //
        this.toDateColumn.Caption = StringTable.ains(1115522848);
        this.toDateColumn.FieldName = StringTable.ains(1114769789);
        this.toDateColumn.Name = StringTable.ains(1115388357);
        //
        // discountColumn
        //
        this.discountColumn.Caption = StringTable.ains(1115377033);
        this.discountColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.discountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.discountColumn.FieldName = StringTable.ains(1115372093);
        this.discountColumn.Name = StringTable.ains(1115377084);
        this.discountColumn.OptionsColumn.AllowEdit = false;
        this.discountColumn.OptionsColumn.ReadOnly = true;
        //
        // taxColumn
        //
        this.taxColumn.AppearanceCell.Options.UseTextOptions = true;
        this.taxColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.taxColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.taxColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.taxColumn.Caption = StringTable.ains(1114887476);
        this.taxColumn.ColumnEdit = this.dateRepositoryItem;
        this.taxColumn.FieldName = StringTable.ains(1114887458);
        this.taxColumn.Name = StringTable.ains(1115377060);
        this.taxColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.taxColumn.OptionsFilter.AllowAutoFilter = false;
        this.taxColumn.OptionsFilter.AllowFilter = false;
        this.taxColumn.Visible = true;
        this.taxColumn.VisibleIndex = 13;
        //
        // dateRepositoryItem
        //
        this.dateRepositoryItem.AutoHeight = false;
        this.dateRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateRepositoryItem.Name = StringTable.ains(1115376215);
        this.dateRepositoryItem.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        //
        // expiryColumn
        //
        this.expiryColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.expiryColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.expiryColumn.Caption = StringTable.ains(1114887647);
        this.expiryColumn.FieldName = StringTable.ains(1114771203);
        this.expiryColumn.Name = StringTable.ains(1115376197);
        this.expiryColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.expiryColumn.OptionsFilter.AllowAutoFilter = false;
        this.expiryColumn.OptionsFilter.AllowFilter = false;
        this.expiryColumn.Visible = true;
        this.expiryColumn.VisibleIndex = 14;
        //
        // batchColumn
        //
        this.batchColumn.Caption = StringTable.ains(1114795800);
        this.batchColumn.FieldName = StringTable.ains(1114887174);
        this.batchColumn.Name = StringTable.ains(1114795800);
        //
        // lotColumn
        //
        this.lotColumn.Caption = StringTable.ains(1115457335);
        this.lotColumn.FieldName = StringTable.ains(1115372079);
        this.lotColumn.Name = StringTable.ains(1115457335);
        //
        // topPanel
        //
        this.topPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.topPanel.Controls.Add(this.backButton);
        this.topPanel.Controls.Add(this.saveButton);
        this.topPanel.Controls.Add(this.editButton);
        this.topPanel.Controls.Add(this.refreshButton);
        this.topPanel.Controls.Add(this.closePanel);
        this.topPanel.Controls.Add(this.clearButton);
        this.topPanel.Controls.Add(this.addRowButton);
        this.topPanel.Controls.Add(this.clearRowsButton);
        this.topPanel.Controls.Add(this.importRowsButton);
        this.topPanel.Controls.Add(this.attachLabel);
        this.topPanel.Controls.Add(this.optionPanel);
        this.topPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.topPanel.Location = new System.Drawing.Point(0, 107);
        this.topPanel.Name = StringTable.ains(1114701104);
        this.topPanel.Size = new System.Drawing.Size(891, 36);
        this.topPanel.TabIndex = 1;
        //
        // backButton
        //
        this.backButton.Image = ((Image)(resources.GetObject(StringTable.ains(1115368309))));
        this.backButton.Location = new System.Drawing.Point(367, 6);
        this.backButton.Name = StringTable.ains(1115368218);
        this.backButton.Size = new System.Drawing.Size(97, 24);
        this.backButton.TabIndex = 4;
        this.backButton.Text = StringTable.ains(1115388405);
        this.backButton.Click += new System.EventHandler(this.SaveOrder);
        //
        // saveButton
        //
        this.saveButton.Image = ((Image)(resources.GetObject(StringTable.ains(1114701097))));
        this.saveButton.Location = new System.Drawing.Point(7, 6);
        this.saveButton.Name = StringTable.ains(1114701279);
        this.saveButton.Size = new System.Drawing.Size(84, 24);
        this.saveButton.TabIndex = 0;
        this.saveButton.Text = StringTable.ains(1114701263);
        this.saveButton.Click += new System.EventHandler(this.BeginNewRecord);
        this.saveButton.Enter += new System.EventHandler(this.OnEditorEnter15);
        //
        // editButton
        //
        this.editButton.Image = ((Image)(resources.GetObject(StringTable.ains(1114686724))));
        this.editButton.Location = new System.Drawing.Point(277, 6);
        this.editButton.Name = StringTable.ains(1114686761);
        this.editButton.Size = new System.Drawing.Size(84, 24);
        this.editButton.TabIndex = 3;
        this.editButton.Text = StringTable.ains(1114686936);
        this.editButton.Click += new System.EventHandler(this.OnPrintClick);
        this.editButton.Enter += new System.EventHandler(this.OnEditorEnter16);
        //
        // refreshButton
        //
        this.refreshButton.Image = ((Image)(resources.GetObject(StringTable.ains(1114677104))));
        this.refreshButton.Location = new System.Drawing.Point(187, 6);
        this.refreshButton.Name = StringTable.ains(1114677093);
        this.refreshButton.Size = new System.Drawing.Size(84, 24);
        this.refreshButton.TabIndex = 2;
        this.refreshButton.Text = StringTable.ains(1114684971);
        this.refreshButton.Click += new System.EventHandler(this.OnDeleteDocumentClick);
        this.refreshButton.Enter += new System.EventHandler(this.OnEditorEnter17);
        //
        // closePanel
        //
        this.closePanel.Controls.Add(this.closeButton);
        this.closePanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.closePanel.Location = new System.Drawing.Point(789, 0);
        this.closePanel.Name = StringTable.ains(1114701308);
        this.closePanel.Size = new System.Drawing.Size(102, 36);
        this.closePanel.TabIndex = 0;
        //
        // closeButton
        //
        this.closeButton.Image = ((Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.closeButton.Location = new System.Drawing.Point(12, 6);
        this.closeButton.Name = StringTable.ains(1114686969);
        this.closeButton.Size = new System.Drawing.Size(84, 24);
        this.closeButton.TabIndex = 0;
        this.closeButton.Text = StringTable.ains(1114686952);
        this.closeButton.Click += new System.EventHandler(this.CloseButtonClick);
        this.closeButton.Enter += new System.EventHandler(this.OnEditorEnter18);
        //
        // clearButton
        //
        this.clearButton.Image = ((Image)(resources.GetObject(StringTable.ains(1114684967))));
        this.clearButton.Location = new System.Drawing.Point(97, 6);
        this.clearButton.Name = StringTable.ains(1114676547);
        this.clearButton.Size = new System.Drawing.Size(84, 24);
        this.clearButton.TabIndex = 1;
        this.clearButton.Text = StringTable.ains(1114676595);
        this.clearButton.Click += new System.EventHandler(this.CloseForm);
        this.clearButton.Enter += new System.EventHandler(this.OnEditorEnter19);
        //
        // refreshTimer
        //
        this.refreshTimer.Enabled = true;
        this.refreshTimer.Interval = 1000;
        this.refreshTimer.Tick += new System.EventHandler(this.OnSetDateClick);
        //
        // bottomPanel
        //
        this.bottomPanel.Controls.Add(this.printButton);
        this.bottomPanel.Controls.Add(this.returnButton);
        this.bottomPanel.Controls.Add(this.pricingTypeCombo);
        this.bottomPanel.Controls.Add(this.paymentLabel);
        this.bottomPanel.Controls.Add(this.rejectButton);
        this.bottomPanel.Controls.Add(this.approveButton);
        this.bottomPanel.Controls.Add(this.previousButton);
        this.bottomPanel.Controls.Add(this.printPreviewButton);
        this.bottomPanel.Controls.Add(this.exportButton);
        this.bottomPanel.Controls.Add(this.costButton);
        this.bottomPanel.Controls.Add(this.amountEdit);
        this.bottomPanel.Controls.Add(this.unitLabel);
        this.bottomPanel.Controls.Add(this.memoEdit);
        this.bottomPanel.Controls.Add(this.feeEdit);
        this.bottomPanel.Controls.Add(this.categoryLookUp);
        this.bottomPanel.Controls.Add(this.applyButton);
        this.bottomPanel.Controls.Add(this.memoLabel);
        this.bottomPanel.Controls.Add(this.summaryPanel);
        this.bottomPanel.Controls.Add(this.rateLabel);
        this.bottomPanel.Controls.Add(this.topPanel);
        this.bottomPanel.Controls.Add(this.methodEdit);
        this.bottomPanel.Controls.Add(this.editRowButton);
        this.bottomPanel.Controls.Add(this.cancelButton);
        this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.bottomPanel.Location = new System.Drawing.Point(0, 344);
        this.bottomPanel.Name = StringTable.ains(1114701199);
        this.bottomPanel.Size = new System.Drawing.Size(891, 143);
        this.bottomPanel.TabIndex = 2;
        //
        // printButton
        //
        this.printButton.Location = new System.Drawing.Point(209, 57);
        this.printButton.Name = StringTable.ains(1115388391);
        this.printButton.Size = new System.Drawing.Size(29, 23);
        this.printButton.TabIndex = 106;
        this.printButton.TabStop = false;
        this.printButton.Text = StringTable.ains(1115388297);
        this.printButton.Click += new System.EventHandler(this.SubmitSelectedRow);
        //
        // returnButton
        //
        this.returnButton.Location = new System.Drawing.Point(244, 57);
        this.returnButton.Name = StringTable.ains(1115438738);
        this.returnButton.Size = new System.Drawing.Size(27, 23);
        this.returnButton.TabIndex = 104;
        this.returnButton.TabStop = false;
        this.returnButton.Text = StringTable.ains(1115438725);
        this.returnButton.Click += new System.EventHandler(this.AddOrUpdateLine);
        //
        // pricingTypeCombo
        //
        this.pricingTypeCombo.Location = new System.Drawing.Point(298, 37);
        this.pricingTypeCombo.Name = StringTable.ains(1114842419);
        this.pricingTypeCombo.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.pricingTypeCombo.Properties.Appearance.Options.UseFont = true;
        this.pricingTypeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.pricingTypeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.pricingTypeCombo.Size = new System.Drawing.Size(63, 20);
        this.pricingTypeCombo.TabIndex = 75;
        this.pricingTypeCombo.SelectedIndexChanged += new System.EventHandler(this.OnPricingTypeChanged);
        this.pricingTypeCombo.EditValueChanged += new System.EventHandler(this.OnResetClick);
        //
        // paymentLabel
        //
        this.paymentLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.paymentLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.paymentLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.paymentLabel.Location = new System.Drawing.Point(259, 40);
        this.paymentLabel.Name = StringTable.ains(1114777471);
        this.paymentLabel.Size = new System.Drawing.Size(35, 13);
        this.paymentLabel.TabIndex = 76;
        this.paymentLabel.Text = StringTable.ains(1115148718);
        //
        // rejectButton
        //
        this.rejectButton.Location = new System.Drawing.Point(78, 6);
        this.rejectButton.Name = StringTable.ains(1115376161);
        this.rejectButton.Size = new System.Drawing.Size(74, 23);
        this.rejectButton.TabIndex = 1;
        this.rejectButton.TabStop = false;
        this.rejectButton.Text = StringTable.ains(1115376337);
        this.rejectButton.Click += new System.EventHandler(this.OnEditRowClick);
        //
        // approveButton
        //
        this.approveButton.Location = new System.Drawing.Point(303, 6);
        this.approveButton.Name = StringTable.ains(1115438909);
        this.approveButton.Size = new System.Drawing.Size(81, 23);
        this.approveButton.TabIndex = 5;
        this.approveButton.TabStop = false;
        this.approveButton.Text = StringTable.ains(1115438895);
        this.approveButton.Click += new System.EventHandler(this.OnExitClick);
        //
        // previousButton
        //
        this.previousButton.Location = new System.Drawing.Point(230, 6);
        this.previousButton.Name = StringTable.ains(1114898090);
        this.previousButton.Size = new System.Drawing.Size(70, 23);
        this.previousButton.TabIndex = 4;
        this.previousButton.TabStop = false;
        this.previousButton.Text = StringTable.ains(1114898265);
        this.previousButton.Click += new System.EventHandler(this.OnOpenItemDetail);
        //
        // printPreviewButton
        //
        this.printPreviewButton.Image = ((Image)(resources.GetObject(StringTable.ains(1115457239))));
        this.printPreviewButton.Location = new System.Drawing.Point(182, 34);
        this.printPreviewButton.Name = StringTable.ains(1115457264);
        this.printPreviewButton.Size = new System.Drawing.Size(27, 23);
        this.printPreviewButton.TabIndex = 8;
        this.printPreviewButton.TabStop = false;
        this.printPreviewButton.Click += new System.EventHandler(this.OnCustomerLookupClick);
        //
        // exportButton
        //
        this.exportButton.Image = ((Image)(resources.GetObject(StringTable.ains(1115368201))));
        this.exportButton.Location = new System.Drawing.Point(375, 56);
        this.exportButton.Name = StringTable.ains(1115368240);
        this.exportButton.Size = new System.Drawing.Size(27, 23);
        this.exportButton.TabIndex = 64;
        this.exportButton.TabStop = false;
        this.exportButton.Click += new System.EventHandler(this.OnLookup3Click);
        //
        // costButton
        //
        this.costButton.Location = new System.Drawing.Point(303, 6);
        this.costButton.Name = StringTable.ains(1115469931);
        this.costButton.Size = new System.Drawing.Size(70, 23);
        this.costButton.TabIndex = 3;
        this.costButton.TabStop = false;
        this.costButton.Text = StringTable.ains(1114986741);
        this.costButton.Click += new System.EventHandler(this.ApplyRowCost);
        //
        // unitLabel
        //
        this.unitLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.unitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.unitLabel.Location = new System.Drawing.Point(4, 39);
        this.unitLabel.Name = StringTable.ains(1114685154);
        this.unitLabel.Size = new System.Drawing.Size(76, 13);
        this.unitLabel.TabIndex = 6;
        this.unitLabel.Text = StringTable.ains(1114842844);
        //
        // memoEdit
        //
        this.memoEdit.Location = new System.Drawing.Point(82, 82);
        this.memoEdit.Name = StringTable.ains(1114641917);
        this.memoEdit.Size = new System.Drawing.Size(279, 20);
        this.memoEdit.TabIndex = 13;
        this.memoEdit.EditValueChanged += new System.EventHandler(this.OnEditorValueChanged2);
        this.memoEdit.Enter += new System.EventHandler(this.OnEditorEnter9);
        //
        // categoryLookUp
        //
        this.categoryLookUp.Location = new System.Drawing.Point(82, 36);
        this.categoryLookUp.Name = StringTable.ains(1115457153);
        this.categoryLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.categoryLookUp.Properties.NullText = "";
        this.categoryLookUp.Size = new System.Drawing.Size(96, 20);
        this.categoryLookUp.TabIndex = 7;
        this.categoryLookUp.EditValueChanged += new System.EventHandler(this.OnContactChanged);
        this.categoryLookUp.Enter += new System.EventHandler(this.OnEditorEnter6);
        this.categoryLookUp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnContactKeyDown);
        //
        // applyButton
        //
        this.applyButton.Image = ((Image)(resources.GetObject(StringTable.ains(1115457201))));
        this.applyButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.applyButton.Location = new System.Drawing.Point(211, 34);
        this.applyButton.Name = StringTable.ains(1115457370);
        this.applyButton.Size = new System.Drawing.Size(27, 23);
        this.applyButton.TabIndex = 9;
        this.applyButton.TabStop = false;
        this.applyButton.Click += new System.EventHandler(this.OnUnitLookupClick);
        //
        // memoLabel
        //
        this.memoLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.memoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.memoLabel.Location = new System.Drawing.Point(3, 85);
        this.memoLabel.Name = StringTable.ains(1114686650);
        this.memoLabel.Size = new System.Drawing.Size(75, 13);
        this.memoLabel.TabIndex = 12;
        this.memoLabel.Text = StringTable.ains(1114701240);
        //
        // summaryPanel
        //
        this.summaryPanel.Controls.Add(this.websiteEdit);
        this.summaryPanel.Controls.Add(this.baseAmountEdit);
        this.summaryPanel.Controls.Add(this.countryLabel);
        this.summaryPanel.Controls.Add(this.zipEdit);
        this.summaryPanel.Controls.Add(this.zipLabel);
        this.summaryPanel.Controls.Add(this.copyButton);
        this.summaryPanel.Controls.Add(this.offsetEdit);
        this.summaryPanel.Controls.Add(this.feeEdit2);
        this.summaryPanel.Controls.Add(this.cityLabel);
        this.summaryPanel.Controls.Add(this.reasonEdit);
        this.summaryPanel.Controls.Add(this.nextButton);
        this.summaryPanel.Controls.Add(this.totalButton);
        this.summaryPanel.Controls.Add(this.discountButton);
        this.summaryPanel.Controls.Add(this.totalAmountEdit);
        this.summaryPanel.Controls.Add(this.discountAmountEdit);
        this.summaryPanel.Controls.Add(this.deductionEdit);
        this.summaryPanel.Controls.Add(this.discountEdit);
        this.summaryPanel.Controls.Add(this.typeLabel);
        this.summaryPanel.Controls.Add(this.discountLabel);
        this.summaryPanel.Controls.Add(this.dateLabel);
        this.summaryPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.summaryPanel.Location = new System.Drawing.Point(367, 0);
        this.summaryPanel.Name = StringTable.ains(1114641690);
        this.summaryPanel.Size = new System.Drawing.Size(524, 107);
        this.summaryPanel.TabIndex = 13;
        //
        // websiteEdit
        //
        this.websiteEdit.EditValue = ((decimal)(new decimal(new int[] {
        0,
        0,
        0,
        0})));
        this.websiteEdit.Enabled = false;
        this.websiteEdit.Location = new System.Drawing.Point(90, 32);
        this.websiteEdit.Name = StringTable.ains(1115523025);
        this.websiteEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.websiteEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.websiteEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.websiteEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.websiteEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.websiteEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.websiteEdit.Size = new System.Drawing.Size(50, 20);
        this.websiteEdit.TabIndex = 73;
        //
        // baseAmountEdit
        //
        this.baseAmountEdit.EditValue = ((decimal)(new decimal(new int[] {
        0,
        0,
        0,
        0})));
        this.baseAmountEdit.Enabled = false;
        this.baseAmountEdit.Location = new System.Drawing.Point(147, 32);
        this.baseAmountEdit.Name = StringTable.ains(1115523015);
        this.baseAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.baseAmountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.baseAmountEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.baseAmountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.baseAmountEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.baseAmountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.baseAmountEdit.Size = new System.Drawing.Size(100, 20);
        this.baseAmountEdit.TabIndex = 72;
        //
        // countryLabel
        //
        this.countryLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.countryLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.countryLabel.Location = new System.Drawing.Point(8, 33);
        this.countryLabel.Name = StringTable.ains(1114699878);
        this.countryLabel.Size = new System.Drawing.Size(76, 13);
        this.countryLabel.TabIndex = 71;
        this.countryLabel.Text = StringTable.ains(1114642614);
        //
        // zipEdit
        //
        this.zipEdit.EditValue = ((decimal)(new decimal(new int[] {
        0,
        0,
        0,
        0})));
        this.zipEdit.Enabled = false;
        this.zipEdit.Location = new System.Drawing.Point(147, 9);
        this.zipEdit.Name = StringTable.ains(1115523051);
        this.zipEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.zipEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.zipEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.zipEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.zipEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.zipEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.zipEdit.Size = new System.Drawing.Size(100, 20);
        this.zipEdit.TabIndex = 70;
        //
        // zipLabel
        //
        this.zipLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.zipLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.zipLabel.Location = new System.Drawing.Point(8, 10);
        this.zipLabel.Name = StringTable.ains(1114676699);
        this.zipLabel.Size = new System.Drawing.Size(76, 13);
        this.zipLabel.TabIndex = 69;
        this.zipLabel.Text = StringTable.ains(1114642763);
        //
        // copyButton
        //
        this.copyButton.Image = ((Image)(resources.GetObject(StringTable.ains(1115522974))));
        this.copyButton.Location = new System.Drawing.Point(489, 31);
        this.copyButton.Name = StringTable.ains(1115523002);
        this.copyButton.Size = new System.Drawing.Size(27, 23);
        this.copyButton.TabIndex = 68;
        this.copyButton.TabStop = false;
        this.copyButton.Click += new System.EventHandler(this.OnLookup2Click);
        //
        // offsetEdit
        //
        this.offsetEdit.EditValue = ((decimal)(new decimal(new int[] {
        0,
        0,
        0,
        0})));
        this.offsetEdit.Enabled = false;
        this.offsetEdit.Location = new System.Drawing.Point(385, 32);
        this.offsetEdit.Name = StringTable.ains(1115522976);
        this.offsetEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.offsetEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.offsetEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.offsetEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.offsetEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.offsetEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.offsetEdit.Size = new System.Drawing.Size(100, 20);
        this.offsetEdit.TabIndex = 67;
        //
        // feeEdit2
        //
        this.feeEdit2.EditValue = ((decimal)(new decimal(new int[] {
        0,
        0,
        0,
        0})));
        this.feeEdit2.Location = new System.Drawing.Point(329, 32);
        this.feeEdit2.Name = StringTable.ains(1115522131);
        this.feeEdit2.Properties.Appearance.Options.UseTextOptions = true;
        this.feeEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.feeEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.feeEdit2.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.feeEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.feeEdit2.Properties.ValidateOnEnterKey = true;
        this.feeEdit2.Size = new System.Drawing.Size(50, 20);
        this.feeEdit2.TabIndex = 66;
        this.feeEdit2.EditValueChanged += new System.EventHandler(this.OnFeeChanged);
        this.feeEdit2.Click += new System.EventHandler(this.OnEditLeadTimeClick);
        this.feeEdit2.Enter += new System.EventHandler(this.OnLeadTimeMenuClick);
        //
        // cityLabel
        //
        this.cityLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.cityLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.cityLabel.Location = new System.Drawing.Point(245, 35);
        this.cityLabel.Name = StringTable.ains(1114699844);
        this.cityLabel.Size = new System.Drawing.Size(80, 13);
        this.cityLabel.TabIndex = 65;
        this.cityLabel.Text = StringTable.ains(1115522117);
        //
        // reasonEdit
        //
        this.reasonEdit.EditValue = ((decimal)(new decimal(new int[] {
        0,
        0,
        0,
        0})));
        this.reasonEdit.Enabled = false;
        this.reasonEdit.Location = new System.Drawing.Point(90, 9);
        this.reasonEdit.Name = StringTable.ains(1115522154);
        this.reasonEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.reasonEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.reasonEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.reasonEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.reasonEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.reasonEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.reasonEdit.Size = new System.Drawing.Size(50, 20);
        this.reasonEdit.TabIndex = 1;
        //
        // nextButton
        //
        this.nextButton.Image = ((Image)(resources.GetObject(StringTable.ains(1115376318))));
        this.nextButton.Location = new System.Drawing.Point(329, 77);
        this.nextButton.Name = StringTable.ains(1115376295);
        this.nextButton.Size = new System.Drawing.Size(27, 23);
        this.nextButton.TabIndex = 11;
        this.nextButton.TabStop = false;
        this.nextButton.Click += new System.EventHandler(this.OnPickWorkCenter);
        //
        // totalButton
        //
        this.totalButton.Image = ((Image)(resources.GetObject(StringTable.ains(1115376420))));
        this.totalButton.Location = new System.Drawing.Point(489, 77);
        this.totalButton.Name = StringTable.ains(1115376589);
        this.totalButton.Size = new System.Drawing.Size(27, 23);
        this.totalButton.TabIndex = 13;
        this.totalButton.TabStop = false;
        this.totalButton.Click += new System.EventHandler(this.OnLookup4Click);
        //
        // discountButton
        //
        this.discountButton.Image = ((Image)(resources.GetObject(StringTable.ains(1115522079))));
        this.discountButton.Location = new System.Drawing.Point(489, 8);
        this.discountButton.Name = StringTable.ains(1115522106);
        this.discountButton.Size = new System.Drawing.Size(27, 23);
        this.discountButton.TabIndex = 9;
        this.discountButton.TabStop = false;
        this.discountButton.Click += new System.EventHandler(this.OnLookup1Click);
        //
        // rateLabel
        //
        this.rateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.rateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.rateLabel.Location = new System.Drawing.Point(15, 62);
        this.rateLabel.Name = StringTable.ains(1114685228);
        this.rateLabel.Size = new System.Drawing.Size(63, 13);
        this.rateLabel.TabIndex = 10;
        this.rateLabel.Text = StringTable.ains(1115457357);
        //
        // methodEdit
        //
        this.methodEdit.Location = new System.Drawing.Point(82, 59);
        this.methodEdit.Name = StringTable.ains(1114696488);
        this.methodEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.methodEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.methodEdit.Properties.ValidateOnEnterKey = true;
        this.methodEdit.Size = new System.Drawing.Size(96, 20);
        this.methodEdit.TabIndex = 11;
        this.methodEdit.SelectedIndexChanged += new System.EventHandler(this.OnReturnSourceChanged);
        this.methodEdit.Enter += new System.EventHandler(this.OnEditorEnter4);
        //
        // categoryButton
        //
        this.categoryButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.categoryButton.Location = new System.Drawing.Point(521, 37);
        this.categoryButton.Size = new System.Drawing.Size(27, 23);
        this.categoryButton.TabIndex = 25;
        this.categoryButton.TabStop = false;
        //
        // voucherEdit
        //
        this.voucherEdit.Location = new System.Drawing.Point(300, 32);
        this.voucherEdit.Properties.ValidateOnEnterKey = true;
        this.voucherEdit.Size = new System.Drawing.Size(48, 20);
        this.voucherEdit.TabIndex = 26;
        //
        // termsEdit
        //
        this.termsEdit.Location = new System.Drawing.Point(300, 9);
        this.termsEdit.Properties.ValidateOnEnterKey = true;
        this.termsEdit.Size = new System.Drawing.Size(48, 20);
        this.termsEdit.TabIndex = 27;
        //
        // accessEdit
        //
        this.accessEdit.Location = new System.Drawing.Point(237, 137);
        this.accessEdit.Properties.ValidateOnEnterKey = true;
        this.accessEdit.Size = new System.Drawing.Size(63, 20);
        this.accessEdit.TabIndex = 28;
        this.accessEdit.Visible = false;
        //
        // batchButton
        //
        this.batchButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.batchButton.Location = new System.Drawing.Point(491, 86);
        this.batchButton.Size = new System.Drawing.Size(27, 23);
        this.batchButton.TabIndex = 29;
        this.batchButton.TabStop = false;
        //
        // searchButton
        //
        this.searchButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.searchButton.Location = new System.Drawing.Point(491, 111);
        this.searchButton.Size = new System.Drawing.Size(27, 23);
        this.searchButton.TabIndex = 30;
        this.searchButton.TabStop = false;
        //
        // pickButton
        //
        this.pickButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.pickButton.Location = new System.Drawing.Point(520, 86);
        this.pickButton.Size = new System.Drawing.Size(27, 23);
        this.pickButton.TabIndex = 31;
        this.pickButton.TabStop = false;
        //
        // scanButton
        //
        this.scanButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.scanButton.Location = new System.Drawing.Point(520, 111);
        this.scanButton.Size = new System.Drawing.Size(27, 23);
        this.scanButton.TabIndex = 32;
        this.scanButton.TabStop = false;
        //
        // addRowButton
        //
        this.addRowButton.Location = new System.Drawing.Point(457, 6);
        this.addRowButton.Size = new System.Drawing.Size(70, 23);
        this.addRowButton.TabIndex = 14;
        this.addRowButton.TabStop = false;
        //
        // clearRowsButton
        //
        this.clearRowsButton.Location = new System.Drawing.Point(530, 6);
        this.clearRowsButton.Size = new System.Drawing.Size(70, 23);
        this.clearRowsButton.TabIndex = 15;
        this.clearRowsButton.TabStop = false;
        //
        // importRowsButton
        //
        this.importRowsButton.Location = new System.Drawing.Point(603, 6);
        this.importRowsButton.Size = new System.Drawing.Size(70, 23);
        this.importRowsButton.TabIndex = 16;
        this.importRowsButton.TabStop = false;
        //
        // attachLabel
        //
        this.attachLabel.Location = new System.Drawing.Point(677, 11);
        this.attachLabel.Size = new System.Drawing.Size(50, 13);
        this.attachLabel.TabIndex = 17;
        //
        // optionPanel
        //
        this.optionPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.optionPanel.Location = new System.Drawing.Point(730, 6);
        this.optionPanel.Size = new System.Drawing.Size(55, 23);
        this.optionPanel.TabIndex = 18;
        //
        // returnRateColumn
        //
        this.returnRateColumn.OptionsColumn.ReadOnly = true;
        //
        // returnFeeColumn
        //
        this.returnFeeColumn.OptionsColumn.ReadOnly = true;
        //
        // returnTaxColumn
        //
        this.returnTaxColumn.OptionsColumn.ReadOnly = true;
        //
        // headerPanel
        //
        this.headerPanel.Controls.Add(this.contactEdit);
        this.headerPanel.Controls.Add(this.searchCodeEdit);
        this.headerPanel.Controls.Add(this.searchCodeLabel);
        this.headerPanel.Controls.Add(this.weightLabel);
        this.headerPanel.Controls.Add(this.searchValueEdit);
        this.headerPanel.Controls.Add(this.confirmButton);
        this.headerPanel.Controls.Add(this.batchCodeEdit);
        this.headerPanel.Controls.Add(this.dueLabel);
        this.headerPanel.Controls.Add(this.overdueLabel);
        this.headerPanel.Controls.Add(this.batchQuantityEdit);
        this.headerPanel.Controls.Add(this.quantityEdit);
        this.headerPanel.Controls.Add(this.statusLabel);
        this.headerPanel.Controls.Add(this.categoryLabel);
        this.headerPanel.Controls.Add(this.customerLabel);
        this.headerPanel.Controls.Add(this.hintLabel);
        this.headerPanel.Controls.Add(this.subtitleLabel);
        this.headerPanel.Controls.Add(this.referenceEdit);
        this.headerPanel.Controls.Add(this.codeTextEdit);
        this.headerPanel.Controls.Add(this.dateTextEdit);
        this.headerPanel.Controls.Add(this.dateEdit);
        this.headerPanel.Controls.Add(this.categoryCombo);
        this.headerPanel.Controls.Add(this.customerLookUp);
        this.headerPanel.Controls.Add(this.descriptionEdit);
        this.headerPanel.Controls.Add(this.unitPriceEdit);
        this.headerPanel.Controls.Add(this.addButton);
        this.headerPanel.Controls.Add(this.contactSelectButton);
        this.headerPanel.Controls.Add(this.categoryButton);
        this.headerPanel.Controls.Add(this.voucherEdit);
        this.headerPanel.Controls.Add(this.termsEdit);
        this.headerPanel.Controls.Add(this.accessEdit);
        this.headerPanel.Controls.Add(this.batchButton);
        this.headerPanel.Controls.Add(this.searchButton);
        this.headerPanel.Controls.Add(this.pickButton);
        this.headerPanel.Controls.Add(this.scanButton);
        this.headerPanel.Controls.Add(this.reasonLabel);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.headerPanel.Location = new System.Drawing.Point(0, 0);
        this.headerPanel.Name = StringTable.ains(1114686948);
        this.headerPanel.Size = new System.Drawing.Size(891, 142);
        this.headerPanel.TabIndex = 0;
        //
        // contactEdit
        //
        this.contactEdit.Location = new System.Drawing.Point(82, 55);
        this.contactEdit.Name = StringTable.ains(1115438277);
        this.contactEdit.Properties.MaxLength = 46;
        this.contactEdit.Properties.ValidateOnEnterKey = true;
        this.contactEdit.Size = new System.Drawing.Size(149, 20);
        this.contactEdit.TabIndex = 9;
        this.contactEdit.Visible = false;
        this.contactEdit.Enter += new System.EventHandler(this.OnEditorEnter7);
        this.contactEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnQuickCodeKeyDown);
        this.contactEdit.Leave += new System.EventHandler(this.OnQuickCodeLeave);
        //
        // searchCodeEdit
        //
        this.searchCodeEdit.Location = new System.Drawing.Point(224, 112);
        this.searchCodeEdit.Name = StringTable.ains(1115522095);
        this.searchCodeEdit.Properties.MaxLength = 46;
        this.searchCodeEdit.Properties.ValidateOnEnterKey = true;
        this.searchCodeEdit.Size = new System.Drawing.Size(265, 20);
        this.searchCodeEdit.TabIndex = 24;
        this.searchCodeEdit.Enter += new System.EventHandler(this.OnFormDeactivate);
        this.searchCodeEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnQuantityKeyDown);
        this.searchCodeEdit.Leave += new System.EventHandler(this.OnFormActivate);
        //
        // searchCodeLabel
        //
        this.searchCodeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.searchCodeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.searchCodeLabel.Location = new System.Drawing.Point(155, 115);
        this.searchCodeLabel.Name = StringTable.ains(1114641818);
        this.searchCodeLabel.Size = new System.Drawing.Size(63, 13);
        this.searchCodeLabel.TabIndex = 23;
        this.searchCodeLabel.Text = StringTable.ains(1114667466);
        //
        // weightLabel
        //
        this.weightLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.weightLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.weightLabel.Location = new System.Drawing.Point(15, 115);
        this.weightLabel.Name = StringTable.ains(1114757321);
        this.weightLabel.Size = new System.Drawing.Size(63, 13);
        this.weightLabel.TabIndex = 21;
        this.weightLabel.Text = StringTable.ains(1115522258);
        //
        // searchValueEdit
        //
        this.searchValueEdit.Location = new System.Drawing.Point(82, 112);
        this.searchValueEdit.Name = StringTable.ains(1115522245);
        this.searchValueEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.searchValueEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.searchValueEdit.Properties.MaxLength = 46;
        this.searchValueEdit.Properties.ValidateOnEnterKey = true;
        this.searchValueEdit.Size = new System.Drawing.Size(68, 20);
        this.searchValueEdit.TabIndex = 22;
        this.searchValueEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.OnLeadTimeSpin);
        this.searchValueEdit.Enter += new System.EventHandler(this.OnHelpClick);
        //
        // confirmButton
        //
        this.confirmButton.Image = ((Image)(resources.GetObject(StringTable.ains(1115457033))));
        this.confirmButton.Location = new System.Drawing.Point(237, 54);
        this.confirmButton.Name = StringTable.ains(1115457072);
        this.confirmButton.Size = new System.Drawing.Size(27, 23);
        this.confirmButton.TabIndex = 9;
        this.confirmButton.TabStop = false;
        this.confirmButton.ToolTip = StringTable.ains(1115457057);
        this.confirmButton.Click += new System.EventHandler(this.OnRecalculateClick);
        //
        // batchCodeEdit
        //
        this.batchCodeEdit.Location = new System.Drawing.Point(224, 87);
        this.batchCodeEdit.Name = StringTable.ains(1114667499);
        this.batchCodeEdit.Properties.MaxLength = 46;
        this.batchCodeEdit.Properties.ValidateOnEnterKey = true;
        this.batchCodeEdit.Size = new System.Drawing.Size(265, 20);
        this.batchCodeEdit.TabIndex = 18;
        this.batchCodeEdit.Enter += new System.EventHandler(this.OnEditorEnter8);
        this.batchCodeEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSearchKeyDown);
        this.batchCodeEdit.Leave += new System.EventHandler(this.OnEditorLeave2);
        //
        // dueLabel
        //
        this.dueLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dueLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dueLabel.Location = new System.Drawing.Point(155, 90);
        this.dueLabel.Name = StringTable.ains(1114757262);
        this.dueLabel.Size = new System.Drawing.Size(63, 13);
        this.dueLabel.TabIndex = 17;
        this.dueLabel.Text = StringTable.ains(1114667466);
        //
        // overdueLabel
        //
        this.overdueLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.overdueLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.overdueLabel.Location = new System.Drawing.Point(15, 90);
        this.overdueLabel.Name = StringTable.ains(1114685431);
        this.overdueLabel.Size = new System.Drawing.Size(63, 13);
        this.overdueLabel.TabIndex = 15;
        this.overdueLabel.Text = StringTable.ains(1115522294);
        //
        // batchQuantityEdit
        //
        this.batchQuantityEdit.Location = new System.Drawing.Point(82, 87);
        this.batchQuantityEdit.Name = StringTable.ains(1114700750);
        this.batchQuantityEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.batchQuantityEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.batchQuantityEdit.Properties.MaxLength = 46;
        this.batchQuantityEdit.Properties.ValidateOnEnterKey = true;
        this.batchQuantityEdit.Size = new System.Drawing.Size(68, 20);
        this.batchQuantityEdit.TabIndex = 16;
        this.batchQuantityEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.OnQuantitySpin);
        this.batchQuantityEdit.Enter += new System.EventHandler(this.OnEditorEnter13);
        //
        // statusLabel
        //
        this.statusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.statusLabel.Location = new System.Drawing.Point(382, 16);
        this.statusLabel.Name = StringTable.ains(1114700690);
        this.statusLabel.Size = new System.Drawing.Size(33, 13);
        this.statusLabel.TabIndex = 13;
        this.statusLabel.Text = StringTable.ains(1114700387);
        //
        // categoryLabel
        //
        this.categoryLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.categoryLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.categoryLabel.Location = new System.Drawing.Point(369, 41);
        this.categoryLabel.Name = StringTable.ains(1114685248);
        this.categoryLabel.Size = new System.Drawing.Size(63, 13);
        this.categoryLabel.TabIndex = 11;
        this.categoryLabel.Text = StringTable.ains(1114685307);
        //
        // customerLabel
        //
        this.customerLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.customerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.customerLabel.Location = new System.Drawing.Point(4, 58);
        this.customerLabel.Name = StringTable.ains(1114757481);
        this.customerLabel.Size = new System.Drawing.Size(76, 13);
        this.customerLabel.TabIndex = 7;
        this.customerLabel.Text = StringTable.ains(1114699707);
        //
        // hintLabel
        //
        this.hintLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.hintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.hintLabel.Location = new System.Drawing.Point(4, 35);
        this.hintLabel.Name = StringTable.ains(1114700685);
        this.hintLabel.Size = new System.Drawing.Size(76, 13);
        this.hintLabel.TabIndex = 4;
        this.hintLabel.Text = StringTable.ains(1114700721);
        //
        // subtitleLabel
        //
        this.subtitleLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.subtitleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.subtitleLabel.Location = new System.Drawing.Point(4, 12);
        this.subtitleLabel.Name = StringTable.ains(1114685097);
        this.subtitleLabel.Size = new System.Drawing.Size(76, 13);
        this.subtitleLabel.TabIndex = 0;
        this.subtitleLabel.Text = StringTable.ains(1114700705);
        //
        // reasonLabel
        //
        this.reasonLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.reasonLabel.Appearance.ForeColor = System.Drawing.Color.Red;
        this.reasonLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.reasonLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.reasonLabel.Location = new System.Drawing.Point(351, 85);
        this.reasonLabel.Name = StringTable.ains(1114664242);
        this.reasonLabel.Size = new System.Drawing.Size(422, 21);
        this.reasonLabel.TabIndex = 20;
        this.reasonLabel.Text = StringTable.ains(1114752459);
        //
        // rightPanel
        //
        this.rightPanel.Controls.Add(this.infoLabel);
        this.rightPanel.Controls.Add(this.itemPicture);
        this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.rightPanel.Location = new System.Drawing.Point(765, 142);
        this.rightPanel.Name = StringTable.ains(1114780122);
        this.rightPanel.Size = new System.Drawing.Size(126, 202);
        this.rightPanel.TabIndex = 1;
        //
        // infoLabel
        //
        this.infoLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.infoLabel.Location = new System.Drawing.Point(10, 116);
        this.infoLabel.Name = StringTable.ains(1115360706);
        this.infoLabel.Size = new System.Drawing.Size(4, 13);
        this.infoLabel.TabIndex = 37;
        this.infoLabel.Text = StringTable.ains(1114678098);
        //
        // toolbarPanel
        //
        this.toolbarPanel.Controls.Add(this.itemGrid);
        this.toolbarPanel.Controls.Add(this.buttonPanel);
        this.toolbarPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.toolbarPanel.Location = new System.Drawing.Point(0, 142);
        this.toolbarPanel.Name = StringTable.ains(1115457393);
        this.toolbarPanel.Size = new System.Drawing.Size(765, 202);
        this.toolbarPanel.TabIndex = 1;
        //
        // buttonPanel
        //
        this.buttonPanel.Controls.Add(this.tabControl);
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.buttonPanel.Location = new System.Drawing.Point(0, 180);
        this.buttonPanel.Name = StringTable.ains(1114696445);
        this.buttonPanel.Size = new System.Drawing.Size(765, 22);
        this.buttonPanel.TabIndex = 4;
        //
        // tabs
        //
        this.tabControl.AppearancePage.Header.Font = new System.Drawing.Font(StringTable.ains(1114677807), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tabControl.AppearancePage.Header.Options.UseFont = true;
        this.tabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
        this.tabControl.Location = new System.Drawing.Point(0, -9);
        this.tabControl.Name = StringTable.ains(1115457386);
        this.tabControl.SelectedTabPage = this.salesTab;
        this.tabControl.Size = new System.Drawing.Size(288, 30);
        this.tabControl.TabIndex = 0;
        this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.salesTab,
        this.historyTab});
        this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.OnTabPageChanged);
        //
        // salesTab
        //
        this.salesTab.Name = StringTable.ains(1115457307);
        this.salesTab.Size = new System.Drawing.Size(282, 4);
        this.salesTab.Text = StringTable.ains(1115457292);
        //
        // historyTab
        //
        this.historyTab.Name = StringTable.ains(1115457338);
        this.historyTab.Size = new System.Drawing.Size(282, 4);
        this.historyTab.Text = StringTable.ains(1114760780);
        //
        // EntryEditForm5
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(891, 487);
        this.Controls.Add(this.toolbarPanel);
        this.Controls.Add(this.rightPanel);
        this.Controls.Add(this.headerPanel);
        this.Controls.Add(this.bottomPanel);
        this.Icon = ((Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.KeyPreview = true;
        this.Name = StringTable.ains(1115522200);
        this.Text = StringTable.ains(1114865307);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        this.Load += new System.EventHandler(this.Refresh);
        this.Shown += new System.EventHandler(this.OnQuantityEnter);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnEditorKeyDown);
        this.Resize += new System.EventHandler(this.OnPanelResize);
        ((System.ComponentModel.ISupportInitialize)(this.customerLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.deductionEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.unitPriceEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemPicture.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.feeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountAmountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.totalAmountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeTextEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateTextEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.referenceEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.editableRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.percentRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.unitRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.taxRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.listRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepositoryItem.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepositoryItem)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.topPanel)).EndInit();
        this.topPanel.ResumeLayout(false);
        this.closePanel.ResumeLayout(false);
        this.bottomPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pricingTypeCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryLookUp.Properties)).EndInit();
        this.summaryPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.websiteEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.baseAmountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.zipEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.offsetEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.feeEdit2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.reasonEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.methodEdit.Properties)).EndInit();
        this.headerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.contactEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.searchCodeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.searchValueEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.batchCodeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.batchQuantityEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.voucherEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.termsEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.accessEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.optionPanel)).EndInit();
        this.rightPanel.ResumeLayout(false);
        this.rightPanel.PerformLayout();
        this.toolbarPanel.ResumeLayout(false);
        this.buttonPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
        this.tabControl.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion
    private SimpleButton clearButton;
    private Panel closePanel;
    private TextEdit codeTextEdit;
    private SimpleButton costButton;
    private LabelControl customerLabel;
    private LookUpEdit customerLookUp;
    private DateEdit dateEdit;
    private TextEdit discountAmountEdit;
    private SimpleButton discountButton;
    private TextEdit discountEdit;
    private LabelControl discountLabel;
    private SimpleButton editRowButton;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit editableRepository;
    private GridColumn groupColumn;
    private Panel headerPanel;
    private GridColumn idColumn;
    private GridColumn lineIdColumn;
    private LabelControl memoLabel;
    private ComboBoxEdit pricingTypeCombo;
    private LabelControl searchCodeLabel;
    private Panel summaryPanel;
    private TextEdit totalAmountEdit;
    private SimpleButton totalButton;
    private TextEdit unitPriceEdit;
    private DevExpress.XtraEditors.TextEdit accessEdit;
    private DevExpress.XtraEditors.SimpleButton addRowButton;
    private DevExpress.XtraEditors.SimpleButton contactSelectButton;
    private DevExpress.XtraEditors.LabelControl attachLabel;
    private DevExpress.XtraEditors.SimpleButton batchButton;
    private DevExpress.XtraEditors.SimpleButton categoryButton;
    private DevExpress.XtraEditors.SimpleButton clearRowsButton;
    private DevExpress.XtraEditors.SimpleButton importRowsButton;
    private DevExpress.XtraEditors.PanelControl optionPanel;
    private DevExpress.XtraEditors.SimpleButton pickButton;
    private DevExpress.XtraGrid.Columns.GridColumn returnFeeColumn;
    private DevExpress.XtraGrid.Columns.GridColumn returnRateColumn;
    private DevExpress.XtraGrid.Columns.GridColumn returnTaxColumn;
    private DevExpress.XtraEditors.SimpleButton scanButton;
    private DevExpress.XtraEditors.SimpleButton searchButton;
    private DevExpress.XtraEditors.TextEdit termsEdit;
    private DevExpress.XtraEditors.TextEdit voucherEdit;
}
