using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;

partial class DocumentEditForm2 {

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentEditForm2));
        this.customerLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
        this.actionButton = new DevExpress.XtraEditors.SimpleButton();
        this.descriptionEdit = new DevExpress.XtraEditors.TextEdit();
        this.amountEdit2 = new DevExpress.XtraEditors.TextEdit();
        this.referenceLabel = new DevExpress.XtraEditors.LabelControl();
        this.referenceEdit = new DevExpress.XtraEditors.TextEdit();
        this.amountEdit = new DevExpress.XtraEditors.TextEdit();
        this.imageEdit = new DevExpress.XtraEditors.PictureEdit();
        this.copyButton = new DevExpress.XtraEditors.SimpleButton();
        this.warningLabel = new DevExpress.XtraEditors.LabelControl();
        this.infoLabel = new DevExpress.XtraEditors.LabelControl();
        this.addItemButton = new DevExpress.XtraEditors.SimpleButton();
        this.baseAmountEdit = new DevExpress.XtraEditors.TextEdit();
        this.statusEdit = new DevExpress.XtraEditors.TextEdit();
        this.feeEdit = new DevExpress.XtraEditors.TextEdit();
        this.codeEdit2 = new DevExpress.XtraEditors.TextEdit();
        this.categoryEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        this.dateEdit = new DevExpress.XtraEditors.DateEdit();
        this.codeEdit = new DevExpress.XtraEditors.TextEdit();
        this.itemsGrid = new DevExpress.XtraGrid.GridControl();
        this.itemsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.remarkColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.ratioColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.extraColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.vatColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.codeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.descriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.percentRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.unitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.pageColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.sortColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.reasonColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.amountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.priceRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.quantityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.codeRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.priceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.lookupRepository = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.discountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.descriptionRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.taxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.anchorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.commentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.amountRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.ownerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.rateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.vendorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dueColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.statusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dateRepository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.updatedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.creatorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.stampColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.topPanel = new DevExpress.XtraEditors.PanelControl();
        this.postButton = new DevExpress.XtraEditors.SimpleButton();
        this.deleteItemButton = new DevExpress.XtraEditors.SimpleButton();
        this.editItemButton = new DevExpress.XtraEditors.SimpleButton();
        this.primaryButton = new DevExpress.XtraEditors.SimpleButton();
        this.headerPanel = new System.Windows.Forms.Panel();
        this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.saveButton = new DevExpress.XtraEditors.SimpleButton();
        this.secondaryGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.summaryGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.refreshTimer = new System.Windows.Forms.Timer(this.components);
        this.leftPanel = new System.Windows.Forms.Panel();
        this.findButton = new DevExpress.XtraEditors.SimpleButton();
        this.shipmentLabel = new DevExpress.XtraEditors.LabelControl();
        this.categoryEdit2 = new DevExpress.XtraEditors.TextEdit();
        this.daysSpin = new DevExpress.XtraEditors.SpinEdit();
        this.dueDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.dueDateLabel = new DevExpress.XtraEditors.LabelControl();
        this.noteEdit = new DevExpress.XtraEditors.TextEdit();
        this.noteLabel = new DevExpress.XtraEditors.LabelControl();
        this.rightPanel = new System.Windows.Forms.Panel();
        this.amountEdit3 = new DevExpress.XtraEditors.TextEdit();
        this.discountEdit = new DevExpress.XtraEditors.TextEdit();
        this.exportButton = new DevExpress.XtraEditors.SimpleButton();
        this.secondaryFilterButton = new DevExpress.XtraEditors.SimpleButton();
        this.interestEdit = new DevExpress.XtraEditors.TextEdit();
        this.taxAmountLabel = new DevExpress.XtraEditors.LabelControl();
        this.applyButton = new DevExpress.XtraEditors.SimpleButton();
        this.confirmButton = new DevExpress.XtraEditors.SimpleButton();
        this.auxiliaryButton = new DevExpress.XtraEditors.SimpleButton();
        this.middlePanel = new System.Windows.Forms.Panel();
        this.commentEdit = new DevExpress.XtraEditors.MemoEdit();
        this.typeLabel = new DevExpress.XtraEditors.LabelControl();
        this.paymentCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.taxRateLabel = new DevExpress.XtraEditors.LabelControl();
        this.discountRateLabel = new DevExpress.XtraEditors.LabelControl();
        this.shippingLabel = new DevExpress.XtraEditors.LabelControl();
        this.discountLabel = new DevExpress.XtraEditors.LabelControl();
        this.taxLabel = new DevExpress.XtraEditors.LabelControl();
        this.subtotalLabel = new DevExpress.XtraEditors.LabelControl();
        this.sidePanel = new System.Windows.Forms.Panel();
        this.actionComboEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        this.discountTypeLabel = new DevExpress.XtraEditors.LabelControl();
        this.discountAmountLabel = new DevExpress.XtraEditors.LabelControl();
        this.roundingLabel = new DevExpress.XtraEditors.LabelControl();
        this.grandTotalLabel = new DevExpress.XtraEditors.LabelControl();
        this.footerPanel = new System.Windows.Forms.Panel();
        this.detailLabel = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.customerLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.referenceEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.baseAmountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.feeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemsGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.percentRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.unitRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.topPanel)).BeginInit();
        this.topPanel.SuspendLayout();
        this.headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.secondaryGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.summaryGridView)).BeginInit();
        this.leftPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.categoryEdit2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.daysSpin.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteEdit.Properties)).BeginInit();
        this.rightPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.interestEdit.Properties)).BeginInit();
        this.middlePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.commentEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.paymentCombo.Properties)).BeginInit();
        this.sidePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.actionComboEdit.Properties)).BeginInit();
        this.footerPanel.SuspendLayout();
        this.SuspendLayout();
         
        customerLookUp.Location = new System.Drawing.Point(82, 55);
        customerLookUp.Name = StringTable.ains(1114700555);
        customerLookUp.Properties.Buttons.AddRange(new EditorButton[] { 
        new EditorButton(ButtonPredefines.Combo)});
        customerLookUp.Properties.NullText = "";
        customerLookUp.Size = new System.Drawing.Size(129, 20);
        customerLookUp.TabIndex = 3;
        customerLookUp.EditValueChanged += new System.EventHandler(LoadItemDetails);
        customerLookUp.Enter += new System.EventHandler(ShowInfoCodes);
         
        deleteButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115376866))));
        deleteButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        deleteButton.Location = new System.Drawing.Point(415, 7);
        deleteButton.Name = StringTable.ains(1115376779);
        deleteButton.Size = new System.Drawing.Size(28, 24);
        deleteButton.TabIndex = 6;
        deleteButton.TabStop = false;
        deleteButton.Click += new System.EventHandler(LookupCode);
         
        actionButton.Location = new System.Drawing.Point(157, 6);
        actionButton.Name = StringTable.ains(1115376830);
        actionButton.Size = new System.Drawing.Size(70, 23);
        actionButton.TabIndex = 2;
        actionButton.TabStop = false;
        actionButton.Text = StringTable.ains(1114986427);
        actionButton.Click += new System.EventHandler(AddLine);
        actionButton.Enter += new System.EventHandler(ShowInfoFooterNote);
         
        descriptionEdit.Enabled = false;
        descriptionEdit.Location = new System.Drawing.Point(62, 55);
        descriptionEdit.Name = StringTable.ains(1114700962);
        descriptionEdit.Size = new System.Drawing.Size(63, 20);
        descriptionEdit.TabIndex = 1;
         
        amountEdit2.EditValue = new decimal(new int[] { 0, 0, 0, 0});
        amountEdit2.Location = new System.Drawing.Point(161, 56);
        amountEdit2.Name = StringTable.ains(1114760379);
        amountEdit2.Properties.Appearance.Options.UseTextOptions = true;
        amountEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        amountEdit2.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        amountEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        amountEdit2.Properties.EditFormat.FormatString = StringTable.ains(1114674954);
        amountEdit2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        amountEdit2.Properties.Mask.EditMask = StringTable.ains(1114674954);
        amountEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        amountEdit2.Size = new System.Drawing.Size(125, 20);
        amountEdit2.TabIndex = 9;
        amountEdit2.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(HandleSpinEdit);
        amountEdit2.EditValueChanged += new System.EventHandler(OnAmountLeave);
        amountEdit2.Enter += new System.EventHandler(ShowInfoTip);
         
        referenceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        referenceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        referenceLabel.Location = new System.Drawing.Point(39, 83);
        referenceLabel.Name = StringTable.ains(1114685431);
        referenceLabel.Size = new System.Drawing.Size(60, 13);
        referenceLabel.TabIndex = 11;
        referenceLabel.Text = StringTable.ains(1115376814);
         
        referenceEdit.Location = new System.Drawing.Point(315, 9);
        referenceEdit.Name = StringTable.ains(1115376978);
        referenceEdit.Properties.ValidateOnEnterKey = true;
        referenceEdit.Size = new System.Drawing.Size(96, 20);
        referenceEdit.TabIndex = 5;
        referenceEdit.Enter += new System.EventHandler(ShowInfoTotals);
        referenceEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(HandleLookupKey);
         
        amountEdit.Location = new System.Drawing.Point(315, 78);
        amountEdit.Name = StringTable.ains(1114701136);
        amountEdit.Properties.Appearance.Options.UseTextOptions = true;
        amountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        amountEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        amountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        amountEdit.Properties.Mask.EditMask = StringTable.ains(1114701132);
        amountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        amountEdit.Properties.ValidateOnEnterKey = true;
        amountEdit.Size = new System.Drawing.Size(96, 20);
        amountEdit.TabIndex = 9;
        amountEdit.EditValueChanged += new System.EventHandler(EnsureMinimumQuantity);
        amountEdit.Enter += new System.EventHandler(ShowInfoRules);
         
        imageEdit.Location = new System.Drawing.Point(6, 6);
        imageEdit.Name = StringTable.ains(1114781018);
        imageEdit.Properties.NullText = StringTable.ains(1114781000);
        imageEdit.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
        imageEdit.Properties.ReadOnly = true;
        imageEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        imageEdit.Size = new System.Drawing.Size(115, 104);
        imageEdit.TabIndex = 0;
         
        copyButton.Location = new System.Drawing.Point(5, 6);
        copyButton.Name = StringTable.ains(1114641730);
        copyButton.Size = new System.Drawing.Size(70, 23);
        copyButton.TabIndex = 0;
        copyButton.TabStop = false;
        copyButton.Text = StringTable.ains(1114641783);
        copyButton.Click += new System.EventHandler(DeleteSelectedRow);
        copyButton.Enter += new System.EventHandler(ShowInfoSubtitle);
         
        warningLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        warningLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        warningLabel.Location = new System.Drawing.Point(39, 58);
        warningLabel.Name = StringTable.ains(1114685316);
        warningLabel.Size = new System.Drawing.Size(60, 13);
        warningLabel.TabIndex = 7;
        warningLabel.Text = StringTable.ains(1114760364);
         
        infoLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        infoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        infoLabel.Location = new System.Drawing.Point(39, 16);
        infoLabel.Name = StringTable.ains(1114676483);
        infoLabel.Size = new System.Drawing.Size(60, 13);
        infoLabel.TabIndex = 0;
        infoLabel.Text = StringTable.ains(1114761108);
         
        addItemButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114700601))));
        addItemButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        addItemButton.Location = new System.Drawing.Point(215, 53);
        addItemButton.Name = StringTable.ains(1114700591);
        addItemButton.Size = new System.Drawing.Size(28, 24);
        addItemButton.TabIndex = 4;
        addItemButton.TabStop = false;
        addItemButton.Click += new System.EventHandler(SelectProduct);
         
        baseAmountEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0});
        baseAmountEdit.Enabled = false;
        baseAmountEdit.Location = new System.Drawing.Point(161, 9);
        baseAmountEdit.Name = StringTable.ains(1114645490);
        baseAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
        baseAmountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        baseAmountEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        baseAmountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        baseAmountEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        baseAmountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        baseAmountEdit.Size = new System.Drawing.Size(125, 20);
        baseAmountEdit.TabIndex = 2;
         
        statusEdit.Enabled = false;
        statusEdit.Location = new System.Drawing.Point(62, 32);
        statusEdit.Name = StringTable.ains(1114701174);
        statusEdit.Size = new System.Drawing.Size(63, 20);
        statusEdit.TabIndex = 22;
         
        feeEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0});
        feeEdit.Enabled = false;
        feeEdit.Location = new System.Drawing.Point(161, 80);
        feeEdit.Name = StringTable.ains(1115376961);
        feeEdit.Properties.Appearance.Options.UseTextOptions = true;
        feeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        feeEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        feeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        feeEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        feeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        feeEdit.Size = new System.Drawing.Size(125, 20);
        feeEdit.TabIndex = 12;
         
        codeEdit2.Enabled = false;
        codeEdit2.Location = new System.Drawing.Point(62, 9);
        codeEdit2.Name = StringTable.ains(1114701154);
        codeEdit2.Size = new System.Drawing.Size(63, 20);
        codeEdit2.TabIndex = 21;
         
        categoryEdit.Location = new System.Drawing.Point(315, 55);
        categoryEdit.Name = StringTable.ains(1114685293);
        categoryEdit.Properties.Buttons.AddRange(new EditorButton[] { 
        new EditorButton(ButtonPredefines.Combo)});
        categoryEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        categoryEdit.Properties.ValidateOnEnterKey = true;
        categoryEdit.Size = new System.Drawing.Size(96, 20);
        categoryEdit.TabIndex = 8;
        categoryEdit.SelectedIndexChanged += new System.EventHandler(FillFromCategory);
        categoryEdit.Enter += new System.EventHandler(ShowInfoNotes);
         
        dateEdit.EditValue = null;
        dateEdit.Location = new System.Drawing.Point(82, 32);
        dateEdit.Name = StringTable.ains(1114701085);
        dateEdit.Properties.Buttons.AddRange(new EditorButton[] { 
        new EditorButton(ButtonPredefines.Combo)});
        dateEdit.Properties.ValidateOnEnterKey = true;
        dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { 
        new EditorButton()});
        dateEdit.Size = new System.Drawing.Size(129, 20);
        dateEdit.TabIndex = 2;
        dateEdit.EditValueChanged += new System.EventHandler(OnCategoryChanged);
        dateEdit.Enter += new System.EventHandler(ShowInfoDates);
         
        codeEdit.Location = new System.Drawing.Point(82, 9);
        codeEdit.Name = StringTable.ains(1114701069);
        codeEdit.Properties.MaxLength = 46;
        codeEdit.Properties.ValidateOnEnterKey = true;
        codeEdit.Size = new System.Drawing.Size(129, 20);
        codeEdit.TabIndex = 0;
        codeEdit.EditValueChanged += new System.EventHandler(OnDateChanged);
        codeEdit.Enter += new System.EventHandler(ShowInfoGeneral);
        codeEdit.Leave += new System.EventHandler(CheckTitleMatches);
         
        itemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        itemsGrid.Location = new System.Drawing.Point(0, 106);
        itemsGrid.MainView = this.itemsGridView;
        itemsGrid.Name = StringTable.ains(1114686157);
        itemsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.codeRepository,
        this.descriptionRepository,
        this.unitRepository,
        this.priceRepository,
        this.amountRepository,
        this.lookupRepository,
        this.percentRepository,
        this.dateRepository});
        itemsGrid.Size = new System.Drawing.Size(649, 171);
        itemsGrid.TabIndex = 1;
        itemsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.itemsGridView});
        itemsGrid.Enter += new System.EventHandler(OnFormDeactivate);
        itemsGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(HandleDeleteKey);
        itemsGrid.Leave += new System.EventHandler(OnFormActivate);
         
        itemsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.remarkColumn,
        this.ratioColumn,
        this.extraColumn,
        this.vatColumn,
        this.codeColumn,
        this.descriptionColumn,
        this.unitColumn,
        this.pageColumn,
        this.sortColumn,
        this.reasonColumn,
        this.amountColumn,
        this.quantityColumn,
        this.priceColumn,
        this.discountColumn,
        this.taxColumn,
        this.anchorColumn,
        this.commentColumn,
        this.ownerColumn,
        this.rateColumn,
        this.vendorColumn,
        this.dueColumn,
        this.statusColumn,
        this.updatedColumn,
        this.creatorColumn,
        this.stampColumn});
        itemsGridView.GridControl = this.itemsGrid;
        itemsGridView.Name = StringTable.ains(1114686202);
        itemsGridView.OptionsNavigation.AutoMoveRowFocus = false;
        itemsGridView.OptionsNavigation.UseTabKey = false;
        itemsGridView.OptionsSelection.MultiSelect = true;
        itemsGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        itemsGridView.OptionsView.ShowGroupPanel = false;
        itemsGridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(HandleGridRowCellClick);
        itemsGridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(HandleCustomRowCellEdit);
        itemsGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(HandlePopupMenu);
        itemsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(OnSelectionChanged);
        itemsGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(HandleInitNewRow);
        itemsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(HandleFocusedRowChanged);
        itemsGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(OnCellValueChanged);
        itemsGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(RecalculateRowOnEdit);
        itemsGridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(HandleInvalidRow);
        itemsGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(OnValidateRow);
        itemsGridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(HandleRowObjectChanged);
        itemsGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(HandleNextKey);
        itemsGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(ValidateEditorValue);
         
        remarkColumn.Caption = StringTable.ains(1114641807);
        remarkColumn.FieldName = StringTable.ains(1114679833);
        remarkColumn.Name = StringTable.ains(1114641855);
        remarkColumn.Width = 32;
         
        ratioColumn.Caption = StringTable.ains(1114641825);
        ratioColumn.FieldName = StringTable.ains(1114638846);
        ratioColumn.Name = StringTable.ains(1114640976);
        ratioColumn.Width = 30;
         
        extraColumn.Caption = StringTable.ains(1114769599);
        extraColumn.FieldName = StringTable.ains(1114769599);
        extraColumn.Name = StringTable.ains(1115377011);
         
        vatColumn.Caption = StringTable.ains(1114682231);
        vatColumn.FieldName = StringTable.ains(1114682231);
        vatColumn.Name = StringTable.ains(1115376995);
         
        codeColumn.AppearanceHeader.Options.UseTextOptions = true;
        codeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        codeColumn.Caption = StringTable.ains(1114640960);
        codeColumn.FieldName = StringTable.ains(1114698683);
        codeColumn.Name = StringTable.ains(1114641017);
        codeColumn.OptionsColumn.AllowEdit = false;
        codeColumn.OptionsColumn.AllowFocus = false;
        codeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        codeColumn.OptionsColumn.ReadOnly = true;
        codeColumn.OptionsFilter.AllowAutoFilter = false;
        codeColumn.OptionsFilter.AllowFilter = false;
        codeColumn.Visible = true;
        codeColumn.VisibleIndex = 0;
        codeColumn.Width = 20;
         
        descriptionColumn.AppearanceHeader.Options.UseTextOptions = true;
        descriptionColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        descriptionColumn.Caption = StringTable.ains(1114737465);
        descriptionColumn.ColumnEdit = this.percentRepository;
        descriptionColumn.FieldName = StringTable.ains(1114663675);
        descriptionColumn.Name = StringTable.ains(1114737449);
        descriptionColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        descriptionColumn.OptionsFilter.AllowAutoFilter = false;
        descriptionColumn.OptionsFilter.AllowFilter = false;
        descriptionColumn.Visible = true;
        descriptionColumn.VisibleIndex = 1;
        descriptionColumn.Width = 45;
         
        percentRepository.AutoHeight = false;
        percentRepository.Name = StringTable.ains(1114757604);
         
        unitColumn.AppearanceHeader.Options.UseTextOptions = true;
        unitColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        unitColumn.Caption = StringTable.ains(1114686122);
        unitColumn.FieldName = StringTable.ains(1114645252);
        unitColumn.Name = StringTable.ains(1114643526);
        unitColumn.OptionsColumn.AllowEdit = false;
        unitColumn.OptionsColumn.AllowFocus = false;
        unitColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        unitColumn.OptionsColumn.ReadOnly = true;
        unitColumn.OptionsFilter.AllowAutoFilter = false;
        unitColumn.OptionsFilter.AllowFilter = false;
        unitColumn.Visible = true;
        unitColumn.VisibleIndex = 2;
        unitColumn.Width = 124;
         
        pageColumn.AppearanceHeader.Options.UseTextOptions = true;
        pageColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        pageColumn.Caption = StringTable.ains(1114663572);
        pageColumn.FieldName = StringTable.ains(1114663320);
        pageColumn.Name = StringTable.ains(1114737602);
        pageColumn.OptionsColumn.AllowEdit = false;
        pageColumn.OptionsColumn.AllowFocus = false;
        pageColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        pageColumn.OptionsFilter.AllowAutoFilter = false;
        pageColumn.OptionsFilter.AllowFilter = false;
        pageColumn.Visible = true;
        pageColumn.VisibleIndex = 3;
        pageColumn.Width = 43;
         
        sortColumn.AppearanceHeader.Options.UseTextOptions = true;
        sortColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        sortColumn.Caption = StringTable.ains(1114700467);
        sortColumn.FieldName = StringTable.ains(1115415788);
        sortColumn.Name = StringTable.ains(1114848252);
        sortColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        sortColumn.OptionsFilter.AllowAutoFilter = false;
        sortColumn.OptionsFilter.AllowFilter = false;
        sortColumn.Visible = true;
        sortColumn.VisibleIndex = 4;
        sortColumn.Width = 43;
         
        reasonColumn.AppearanceHeader.Options.UseTextOptions = true;
        reasonColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        reasonColumn.Caption = StringTable.ains(1114700248);
        reasonColumn.FieldName = StringTable.ains(1114676363);
        reasonColumn.Name = StringTable.ains(1114737590);
        reasonColumn.OptionsColumn.AllowEdit = false;
        reasonColumn.OptionsColumn.AllowFocus = false;
        reasonColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        reasonColumn.OptionsFilter.AllowAutoFilter = false;
        reasonColumn.OptionsFilter.AllowFilter = false;
        reasonColumn.Visible = true;
        reasonColumn.VisibleIndex = 5;
        reasonColumn.Width = 45;
         
        amountColumn.AppearanceHeader.Options.UseTextOptions = true;
        amountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        amountColumn.Caption = StringTable.ains(1115376913);
        amountColumn.ColumnEdit = this.priceRepository;
        amountColumn.FieldName = StringTable.ains(1115372148);
        amountColumn.Name = StringTable.ains(1115376911);
        amountColumn.OptionsColumn.AllowEdit = false;
        amountColumn.OptionsColumn.AllowFocus = false;
        amountColumn.OptionsColumn.ReadOnly = true;
        amountColumn.OptionsFilter.AllowAutoFilter = false;
        amountColumn.OptionsFilter.AllowFilter = false;
        amountColumn.Visible = true;
        amountColumn.VisibleIndex = 6;
        amountColumn.Width = 33;
         
        priceRepository.Appearance.Options.UseTextOptions = true;
        priceRepository.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        priceRepository.AutoHeight = false;
        priceRepository.DisplayFormat.FormatString = StringTable.ains(1114674954);
        priceRepository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        priceRepository.Mask.EditMask = StringTable.ains(1114674954);
        priceRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        priceRepository.Name = StringTable.ains(1114761017);
         
        quantityColumn.AppearanceHeader.Options.UseTextOptions = true;
        quantityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        quantityColumn.Caption = StringTable.ains(1114698715);
        quantityColumn.ColumnEdit = this.codeRepository;
        quantityColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
        quantityColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        quantityColumn.FieldName = StringTable.ains(1114698715);
        quantityColumn.Name = StringTable.ains(1114737652);
        quantityColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        quantityColumn.OptionsFilter.AllowAutoFilter = false;
        quantityColumn.OptionsFilter.AllowFilter = false;
        quantityColumn.Visible = true;
        quantityColumn.VisibleIndex = 7;
        quantityColumn.Width = 33;
         
        codeRepository.AutoHeight = false;
        codeRepository.Mask.EditMask = StringTable.ains(1114674954);
        codeRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        codeRepository.Name = StringTable.ains(1114757526);
         
        priceColumn.AppearanceHeader.Options.UseTextOptions = true;
        priceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        priceColumn.Caption = StringTable.ains(1114663655);
        priceColumn.ColumnEdit = this.lookupRepository;
        priceColumn.FieldName = StringTable.ains(1114663655);
        priceColumn.Name = StringTable.ains(1114737553);
        priceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        priceColumn.OptionsFilter.AllowAutoFilter = false;
        priceColumn.OptionsFilter.AllowFilter = false;
        priceColumn.Visible = true;
        priceColumn.VisibleIndex = 8;
        priceColumn.Width = 29;
         
        lookupRepository.AutoHeight = false;
        lookupRepository.Buttons.AddRange(new EditorButton[] { 
        new EditorButton(ButtonPredefines.Combo)});
        lookupRepository.Name = StringTable.ains(1114757561);
         
        discountColumn.AppearanceHeader.Options.UseTextOptions = true;
        discountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        discountColumn.Caption = StringTable.ains(1114663786);
        discountColumn.ColumnEdit = this.descriptionRepository;
        discountColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
        discountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        discountColumn.FieldName = StringTable.ains(1114663786);
        discountColumn.Name = StringTable.ains(1114737540);
        discountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        discountColumn.OptionsFilter.AllowAutoFilter = false;
        discountColumn.OptionsFilter.AllowFilter = false;
        discountColumn.Visible = true;
        discountColumn.VisibleIndex = 9;
        discountColumn.Width = 50;
         
        descriptionRepository.AutoHeight = false;
        descriptionRepository.Mask.EditMask = StringTable.ains(1114674954);
        descriptionRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        descriptionRepository.Name = StringTable.ains(1114757545);
         
        taxColumn.AppearanceHeader.Options.UseTextOptions = true;
        taxColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        taxColumn.Caption = StringTable.ains(1114760798);
        taxColumn.ColumnEdit = this.unitRepository;
        taxColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
        taxColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        taxColumn.FieldName = StringTable.ains(1114760780);
        taxColumn.Name = StringTable.ains(1114760827);
        taxColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        taxColumn.OptionsFilter.AllowAutoFilter = false;
        taxColumn.OptionsFilter.AllowFilter = false;
        taxColumn.Visible = true;
        taxColumn.VisibleIndex = 10;
        taxColumn.Width = 32;
         
        unitRepository.AutoHeight = false;
        unitRepository.Mask.EditMask = StringTable.ains(1114674954);
        unitRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        unitRepository.Name = StringTable.ains(1114760811);
         
        anchorColumn.AppearanceHeader.Options.UseTextOptions = true;
        anchorColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        anchorColumn.Caption = StringTable.ains(1114637804);
        anchorColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
        anchorColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        anchorColumn.FieldName = StringTable.ains(1114637804);
        anchorColumn.Name = StringTable.ains(1114760734);
        anchorColumn.OptionsColumn.AllowEdit = false;
        anchorColumn.OptionsColumn.AllowFocus = false;
        anchorColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        anchorColumn.OptionsColumn.ReadOnly = true;
        anchorColumn.OptionsFilter.AllowAutoFilter = false;
        anchorColumn.OptionsFilter.AllowFilter = false;
        anchorColumn.Visible = true;
        anchorColumn.VisibleIndex = 11;
        anchorColumn.Width = 93;
         
        commentColumn.AppearanceHeader.Options.UseTextOptions = true;
        commentColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        commentColumn.Caption = StringTable.ains(1115376947);
        commentColumn.ColumnEdit = this.amountRepository;
        commentColumn.DisplayFormat.FormatString = StringTable.ains(1114760766);
        commentColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        commentColumn.FieldName = StringTable.ains(1114760759);
        commentColumn.Name = StringTable.ains(1114760739);
        commentColumn.OptionsColumn.AllowEdit = false;
        commentColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        commentColumn.OptionsColumn.ReadOnly = true;
        commentColumn.OptionsFilter.AllowAutoFilter = false;
        commentColumn.OptionsFilter.AllowFilter = false;
        commentColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
        commentColumn.Visible = true;
        commentColumn.VisibleIndex = 12;
        commentColumn.Width = 20;
         
        amountRepository.AutoHeight = false;
        amountRepository.Mask.EditMask = StringTable.ains(1114674954);
        amountRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        amountRepository.Name = StringTable.ains(1114760915);
         
        ownerColumn.Caption = StringTable.ains(1115372050);
        ownerColumn.FieldName = StringTable.ains(1115372050);
        ownerColumn.Name = StringTable.ains(1115376941);
         
        rateColumn.Caption = StringTable.ains(1115377118);
        rateColumn.FieldName = StringTable.ains(1115372032);
        rateColumn.Name = StringTable.ains(1115377089);
        rateColumn.Width = 20;
         
        vendorColumn.Caption = StringTable.ains(1115377140);
        vendorColumn.FieldName = StringTable.ains(1114833634);
        vendorColumn.Name = StringTable.ains(1115377124);
         
        dueColumn.Caption = StringTable.ains(1115377033);
        dueColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
        dueColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        dueColumn.FieldName = StringTable.ains(1115372093);
        dueColumn.Name = StringTable.ains(1115377084);
        dueColumn.OptionsColumn.AllowEdit = false;
        dueColumn.OptionsColumn.ReadOnly = true;
         
        statusColumn.AppearanceCell.Options.UseTextOptions = true;
        statusColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        statusColumn.AppearanceHeader.Options.UseTextOptions = true;
        statusColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        statusColumn.Caption = StringTable.ains(1114887476);
        statusColumn.ColumnEdit = this.dateRepository;
        statusColumn.FieldName = StringTable.ains(1114887458);
        statusColumn.Name = StringTable.ains(1115377060);
        statusColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        statusColumn.OptionsFilter.AllowAutoFilter = false;
        statusColumn.OptionsFilter.AllowFilter = false;
        statusColumn.Visible = true;
        statusColumn.VisibleIndex = 13;
         
        dateRepository.AutoHeight = false;
        dateRepository.Buttons.AddRange(new EditorButton[] { 
        new EditorButton(ButtonPredefines.Combo)});
        dateRepository.Name = StringTable.ains(1115376215);
        dateRepository.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { 
        new EditorButton()});
         
        updatedColumn.AppearanceHeader.Options.UseTextOptions = true;
        updatedColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        updatedColumn.Caption = StringTable.ains(1114887647);
        updatedColumn.FieldName = StringTable.ains(1114771203);
        updatedColumn.Name = StringTable.ains(1115376197);
        updatedColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        updatedColumn.OptionsFilter.AllowAutoFilter = false;
        updatedColumn.OptionsFilter.AllowFilter = false;
        updatedColumn.Visible = true;
        updatedColumn.VisibleIndex = 14;
         
        creatorColumn.Caption = StringTable.ains(1114795894);
        creatorColumn.FieldName = StringTable.ains(1114887174);
        creatorColumn.Name = StringTable.ains(1114795800);
         
        stampColumn.Caption = StringTable.ains(1115372079);
        stampColumn.FieldName = StringTable.ains(1115372079);
        stampColumn.Name = StringTable.ains(1115376234);
         
        topPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        topPanel.Controls.Add(this.postButton);
        topPanel.Controls.Add(this.deleteItemButton);
        topPanel.Controls.Add(this.editItemButton);
        topPanel.Controls.Add(this.primaryButton);
        topPanel.Controls.Add(this.headerPanel);
        topPanel.Controls.Add(this.saveButton);
        topPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        topPanel.Location = new System.Drawing.Point(0, 106);
        topPanel.Name = StringTable.ains(1114701104);
        topPanel.Size = new System.Drawing.Size(775, 36);
        topPanel.TabIndex = 7;
         
        postButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115376159))));
        postButton.Location = new System.Drawing.Point(367, 6);
        postButton.Name = StringTable.ains(1115376187);
        postButton.Size = new System.Drawing.Size(117, 24);
        postButton.TabIndex = 6;
        postButton.Text = StringTable.ains(1114736965);
        postButton.Click += new System.EventHandler(ShowDetails);
         
        deleteItemButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114701097))));
        deleteItemButton.Location = new System.Drawing.Point(7, 6);
        deleteItemButton.Name = StringTable.ains(1114701279);
        deleteItemButton.Size = new System.Drawing.Size(84, 24);
        deleteItemButton.TabIndex = 0;
        deleteItemButton.Text = StringTable.ains(1114701263);
        deleteItemButton.Click += new System.EventHandler(ConfirmEdit);
        deleteItemButton.Enter += new System.EventHandler(ClearInfoMessage);
         
        editItemButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686724))));
        editItemButton.Location = new System.Drawing.Point(277, 6);
        editItemButton.Name = StringTable.ains(1114686761);
        editItemButton.Size = new System.Drawing.Size(84, 24);
        editItemButton.TabIndex = 3;
        editItemButton.Text = StringTable.ains(1114686936);
        editItemButton.Click += new System.EventHandler(OpenPrintPreview);
        editItemButton.Enter += new System.EventHandler(ClearInfoHint);
         
        primaryButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114677104))));
        primaryButton.Location = new System.Drawing.Point(187, 6);
        primaryButton.Name = StringTable.ains(1114677093);
        primaryButton.Size = new System.Drawing.Size(84, 24);
        primaryButton.TabIndex = 2;
        primaryButton.Text = StringTable.ains(1114684971);
        primaryButton.Click += new System.EventHandler(OnDeleteDocumentClick);
        primaryButton.Enter += new System.EventHandler(ClearInfoSubtitle);
         
        headerPanel.Controls.Add(this.cancelButton);
        headerPanel.Dock = System.Windows.Forms.DockStyle.Right;
        headerPanel.Location = new System.Drawing.Point(673, 0);
        headerPanel.Name = StringTable.ains(1114701308);
        headerPanel.Size = new System.Drawing.Size(102, 36);
        headerPanel.TabIndex = 5;
         
        cancelButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
        cancelButton.Location = new System.Drawing.Point(12, 6);
        cancelButton.Name = StringTable.ains(1114686969);
        cancelButton.Size = new System.Drawing.Size(84, 24);
        cancelButton.TabIndex = 0;
        cancelButton.Text = StringTable.ains(1114686952);
        cancelButton.Click += new System.EventHandler(CloseForm);
        cancelButton.Enter += new System.EventHandler(ClearInfoFooter);
         
        saveButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114684967))));
        saveButton.Location = new System.Drawing.Point(97, 6);
        saveButton.Name = StringTable.ains(1114676547);
        saveButton.Size = new System.Drawing.Size(84, 24);
        saveButton.TabIndex = 1;
        saveButton.Text = StringTable.ains(1114676595);
        saveButton.Click += new System.EventHandler(OnRefreshClicked);
        saveButton.Enter += new System.EventHandler(ClearInfoTitle);
         
        secondaryGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        secondaryGridView.Name = StringTable.ains(1114701301);
        secondaryGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
        secondaryGridView.OptionsView.ShowGroupPanel = false;
         
        summaryGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        summaryGridView.Name = StringTable.ains(1114701215);
        summaryGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
        summaryGridView.OptionsView.ShowGroupPanel = false;
        this.refreshTimer.Enabled = true;
        this.refreshTimer.Interval = 1000;
        this.refreshTimer.Tick += new System.EventHandler(UpdateTimeStamp);
         
        leftPanel.Controls.Add(this.findButton);
        leftPanel.Controls.Add(this.shipmentLabel);
        leftPanel.Controls.Add(this.categoryEdit2);
        leftPanel.Controls.Add(this.daysSpin);
        leftPanel.Controls.Add(this.dueDateEdit);
        leftPanel.Controls.Add(this.dueDateLabel);
        leftPanel.Controls.Add(this.noteEdit);
        leftPanel.Controls.Add(this.noteLabel);
        leftPanel.Controls.Add(this.rightPanel);
        leftPanel.Controls.Add(this.topPanel);
        leftPanel.Controls.Add(this.actionButton);
        leftPanel.Controls.Add(this.copyButton);
        leftPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        leftPanel.Location = new System.Drawing.Point(0, 277);
        leftPanel.Name = StringTable.ains(1114701199);
        leftPanel.Size = new System.Drawing.Size(775, 142);
        leftPanel.TabIndex = 0;
         
        findButton.Location = new System.Drawing.Point(81, 6);
        findButton.Name = StringTable.ains(1115376161);
        findButton.Size = new System.Drawing.Size(70, 23);
        findButton.TabIndex = 1;
        findButton.TabStop = false;
        findButton.Text = StringTable.ains(1115376337);
        findButton.Click += new System.EventHandler(SaveCurrentRow);
         
        shipmentLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        shipmentLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        shipmentLabel.Location = new System.Drawing.Point(8, 60);
        shipmentLabel.Name = StringTable.ains(1114777030);
        shipmentLabel.Size = new System.Drawing.Size(72, 13);
        shipmentLabel.TabIndex = 6;
        shipmentLabel.Text = StringTable.ains(1115368420);
         
        categoryEdit2.Location = new System.Drawing.Point(82, 58);
        categoryEdit2.Name = StringTable.ains(1115368338);
        categoryEdit2.Size = new System.Drawing.Size(100, 20);
        categoryEdit2.TabIndex = 7;
        categoryEdit2.EditValueChanged += new System.EventHandler(OnDiscountChanged);
        categoryEdit2.Enter += new System.EventHandler(ShowInfoDiscount);
         
        daysSpin.EditValue = new decimal(new int[] { 1, 0, 0, 0});
        daysSpin.Location = new System.Drawing.Point(187, 35);
        daysSpin.Name = StringTable.ains(1115376323);
        daysSpin.Properties.Buttons.AddRange(new EditorButton[] { 
        new EditorButton()});
        daysSpin.Properties.DisplayFormat.FormatString = StringTable.ains(1114642796);
        daysSpin.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        daysSpin.Properties.Mask.EditMask = StringTable.ains(1114642796);
        daysSpin.Properties.MaxLength = 3;
        daysSpin.Properties.MaxValue = new decimal(new int[] { 300, 0, 0, 0});
        daysSpin.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0});
        daysSpin.Size = new System.Drawing.Size(55, 20);
        daysSpin.TabIndex = 5;
        daysSpin.ValueChanged += new System.EventHandler(AddDaysToEndDate);
         
        dueDateEdit.EditValue = null;
        dueDateEdit.Location = new System.Drawing.Point(82, 35);
        dueDateEdit.Name = StringTable.ains(1115376369);
        dueDateEdit.Properties.Buttons.AddRange(new EditorButton[] { 
        new EditorButton(ButtonPredefines.Combo)});
        dueDateEdit.Properties.ValidateOnEnterKey = true;
        dueDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { 
        new EditorButton()});
        dueDateEdit.Size = new System.Drawing.Size(100, 20);
        dueDateEdit.TabIndex = 4;
        dueDateEdit.EditValueChanged += new System.EventHandler(CalculateDuration);
        dueDateEdit.Enter += new System.EventHandler(ShowInfoTax);
         
        dueDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        dueDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        dueDateLabel.Location = new System.Drawing.Point(3, 38);
        dueDateLabel.Name = StringTable.ains(1115376354);
        dueDateLabel.Size = new System.Drawing.Size(76, 13);
        dueDateLabel.TabIndex = 3;
        dueDateLabel.Text = StringTable.ains(1114842958);
         
        noteEdit.Location = new System.Drawing.Point(82, 84);
        noteEdit.Name = StringTable.ains(1114641917);
        noteEdit.Size = new System.Drawing.Size(189, 20);
        noteEdit.TabIndex = 9;
        noteEdit.EditValueChanged += new System.EventHandler(OnNotesChanged);
        noteEdit.Enter += new System.EventHandler(ShowInfoPrice);
         
        noteLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        noteLabel.Location = new System.Drawing.Point(3, 87);
        noteLabel.Name = StringTable.ains(1114686650);
        noteLabel.Size = new System.Drawing.Size(75, 13);
        noteLabel.TabIndex = 8;
        noteLabel.Text = StringTable.ains(1114701240);
         
        rightPanel.Controls.Add(this.amountEdit3);
        rightPanel.Controls.Add(this.discountEdit);
        rightPanel.Controls.Add(this.exportButton);
        rightPanel.Controls.Add(this.secondaryFilterButton);
        rightPanel.Controls.Add(this.interestEdit);
        rightPanel.Controls.Add(this.taxAmountLabel);
        rightPanel.Controls.Add(this.applyButton);
        rightPanel.Controls.Add(this.confirmButton);
        rightPanel.Controls.Add(this.auxiliaryButton);
        rightPanel.Controls.Add(this.feeEdit);
        rightPanel.Controls.Add(this.referenceLabel);
        rightPanel.Controls.Add(this.baseAmountEdit);
        rightPanel.Controls.Add(this.amountEdit2);
        rightPanel.Controls.Add(this.infoLabel);
        rightPanel.Controls.Add(this.warningLabel);
        rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
        rightPanel.Location = new System.Drawing.Point(450, 0);
        rightPanel.Name = StringTable.ains(1114641690);
        rightPanel.Size = new System.Drawing.Size(325, 106);
        rightPanel.TabIndex = 6;
         
        amountEdit3.EditValue = new decimal(new int[] { 0, 0, 0, 0});
        amountEdit3.Location = new System.Drawing.Point(105, 32);
        amountEdit3.Name = StringTable.ains(1115376284);
        amountEdit3.Properties.Appearance.Options.UseTextOptions = true;
        amountEdit3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        amountEdit3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        amountEdit3.Properties.Mask.EditMask = StringTable.ains(1114674954);
        amountEdit3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        amountEdit3.Properties.ValidateOnEnterKey = true;
        amountEdit3.Size = new System.Drawing.Size(50, 20);
        amountEdit3.TabIndex = 4;
        amountEdit3.EditValueChanged += new System.EventHandler(OnPriceLeave);
        amountEdit3.Click += new System.EventHandler(ApplyAmount);
        amountEdit3.Enter += new System.EventHandler(ShowInfoAndReload);
         
        discountEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0});
        discountEdit.Enabled = false;
        discountEdit.Location = new System.Drawing.Point(105, 10);
        discountEdit.Name = StringTable.ains(1115376267);
        discountEdit.Properties.Appearance.Options.UseTextOptions = true;
        discountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        discountEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        discountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        discountEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        discountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        discountEdit.Size = new System.Drawing.Size(50, 20);
        discountEdit.TabIndex = 1;
         
        exportButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115376318))));
        exportButton.Location = new System.Drawing.Point(128, 54);
        exportButton.Name = StringTable.ains(1115376295);
        exportButton.Size = new System.Drawing.Size(27, 23);
        exportButton.TabIndex = 8;
        exportButton.Click += new System.EventHandler(OnSecondaryFilterCleared);
         
        secondaryFilterButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115376458))));
        secondaryFilterButton.Location = new System.Drawing.Point(289, 30);
        secondaryFilterButton.Name = StringTable.ains(1115376499);
        secondaryFilterButton.Size = new System.Drawing.Size(27, 23);
        secondaryFilterButton.TabIndex = 6;
        secondaryFilterButton.Click += new System.EventHandler(EditSecondaryFilter);
         
        interestEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0});
        interestEdit.Enabled = false;
        interestEdit.Location = new System.Drawing.Point(161, 32);
        interestEdit.Name = StringTable.ains(1115376486);
        interestEdit.Properties.Appearance.Options.UseTextOptions = true;
        interestEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        interestEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        interestEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        interestEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        interestEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        interestEdit.Size = new System.Drawing.Size(125, 20);
        interestEdit.TabIndex = 5;
         
        taxAmountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        taxAmountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        taxAmountLabel.Location = new System.Drawing.Point(39, 35);
        taxAmountLabel.Name = StringTable.ains(1114684504);
        taxAmountLabel.Size = new System.Drawing.Size(60, 13);
        taxAmountLabel.TabIndex = 3;
        taxAmountLabel.Text = StringTable.ains(1114694053);
         
        applyButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115376406))));
        applyButton.Location = new System.Drawing.Point(289, 78);
        applyButton.Name = StringTable.ains(1115376432);
        applyButton.Size = new System.Drawing.Size(27, 23);
        applyButton.TabIndex = 13;
        applyButton.Visible = false;
        applyButton.Click += new System.EventHandler(OnFilterCleared);
         
        confirmButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115376420))));
        confirmButton.Location = new System.Drawing.Point(289, 54);
        confirmButton.Name = StringTable.ains(1115376589);
        confirmButton.Size = new System.Drawing.Size(27, 23);
        confirmButton.TabIndex = 10;
        confirmButton.Click += new System.EventHandler(EditFilterText);
         
        auxiliaryButton.Location = new System.Drawing.Point(289, 30);
        auxiliaryButton.Name = "auxiliaryButton";
        auxiliaryButton.Size = new System.Drawing.Size(27, 23);
        auxiliaryButton.TabIndex = 9;
         
        middlePanel.Controls.Add(this.commentEdit);
        middlePanel.Controls.Add(this.typeLabel);
        middlePanel.Controls.Add(this.paymentCombo);
        middlePanel.Controls.Add(this.taxRateLabel);
        middlePanel.Controls.Add(this.discountRateLabel);
        middlePanel.Controls.Add(this.shippingLabel);
        middlePanel.Controls.Add(this.discountLabel);
        middlePanel.Controls.Add(this.taxLabel);
        middlePanel.Controls.Add(this.subtotalLabel);
        middlePanel.Controls.Add(this.sidePanel);
        middlePanel.Controls.Add(this.referenceEdit);
        middlePanel.Controls.Add(this.codeEdit);
        middlePanel.Controls.Add(this.dateEdit);
        middlePanel.Controls.Add(this.categoryEdit);
        middlePanel.Controls.Add(this.customerLookUp);
        middlePanel.Controls.Add(this.deleteButton);
        middlePanel.Controls.Add(this.amountEdit);
        middlePanel.Controls.Add(this.addItemButton);
        middlePanel.Dock = System.Windows.Forms.DockStyle.Top;
        middlePanel.Location = new System.Drawing.Point(0, 0);
        middlePanel.Name = StringTable.ains(1114686948);
        middlePanel.Size = new System.Drawing.Size(775, 106);
        middlePanel.TabIndex = 0;
         
        commentEdit.Location = new System.Drawing.Point(449, 9);
        commentEdit.Name = StringTable.ains(1115376624);
        commentEdit.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
        commentEdit.Properties.Appearance.Options.UseBackColor = true;
        commentEdit.Properties.ReadOnly = true;
        commentEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
        commentEdit.Size = new System.Drawing.Size(185, 83);
        commentEdit.TabIndex = 73;
        commentEdit.TabStop = false;
         
        typeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        typeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        typeLabel.Location = new System.Drawing.Point(248, 35);
        typeLabel.Name = StringTable.ains(1114685228);
        typeLabel.Size = new System.Drawing.Size(63, 13);
        typeLabel.TabIndex = 67;
        typeLabel.Text = StringTable.ains(1115376609);
         
        paymentCombo.Location = new System.Drawing.Point(315, 32);
        paymentCombo.Name = StringTable.ains(1114696488);
        paymentCombo.Properties.Buttons.AddRange(new EditorButton[] { 
        new EditorButton(ButtonPredefines.Combo)});
        paymentCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        paymentCombo.Properties.ValidateOnEnterKey = true;
        paymentCombo.Size = new System.Drawing.Size(96, 20);
        paymentCombo.TabIndex = 7;
        paymentCombo.SelectedIndexChanged += new System.EventHandler(OnRemarksChanged);
         
        taxRateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        taxRateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        taxRateLabel.Location = new System.Drawing.Point(248, 81);
        taxRateLabel.Name = StringTable.ains(1114700690);
        taxRateLabel.Size = new System.Drawing.Size(63, 13);
        taxRateLabel.TabIndex = 7;
        taxRateLabel.Text = StringTable.ains(1114700387);
         
        discountRateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        discountRateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        discountRateLabel.Location = new System.Drawing.Point(248, 58);
        discountRateLabel.Name = StringTable.ains(1114685248);
        discountRateLabel.Size = new System.Drawing.Size(63, 13);
        discountRateLabel.TabIndex = 59;
        discountRateLabel.Text = StringTable.ains(1114685307);
         
        shippingLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        shippingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        shippingLabel.Location = new System.Drawing.Point(248, 12);
        shippingLabel.Name = StringTable.ains(1114757262);
        shippingLabel.Size = new System.Drawing.Size(63, 13);
        shippingLabel.TabIndex = 58;
        shippingLabel.Text = StringTable.ains(1115376530);
         
        discountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        discountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        discountLabel.Location = new System.Drawing.Point(4, 58);
        discountLabel.Name = StringTable.ains(1114757481);
        discountLabel.Size = new System.Drawing.Size(76, 13);
        discountLabel.TabIndex = 57;
        discountLabel.Text = StringTable.ains(1114698961);
         
        taxLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        taxLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        taxLabel.Location = new System.Drawing.Point(4, 35);
        taxLabel.Name = StringTable.ains(1114700685);
        taxLabel.Size = new System.Drawing.Size(76, 13);
        taxLabel.TabIndex = 56;
        taxLabel.Text = StringTable.ains(1114700721);
         
        subtotalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        subtotalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        subtotalLabel.Location = new System.Drawing.Point(4, 12);
        subtotalLabel.Name = StringTable.ains(1114685097);
        subtotalLabel.Size = new System.Drawing.Size(76, 13);
        subtotalLabel.TabIndex = 55;
        subtotalLabel.Text = StringTable.ains(1114700705);
         
        sidePanel.Controls.Add(this.actionComboEdit);
        sidePanel.Controls.Add(this.discountTypeLabel);
        sidePanel.Controls.Add(this.discountAmountLabel);
        sidePanel.Controls.Add(this.roundingLabel);
        sidePanel.Controls.Add(this.grandTotalLabel);
        sidePanel.Controls.Add(this.codeEdit2);
        sidePanel.Controls.Add(this.statusEdit);
        sidePanel.Controls.Add(this.descriptionEdit);
        sidePanel.Dock = System.Windows.Forms.DockStyle.Right;
        sidePanel.Location = new System.Drawing.Point(640, 0);
        sidePanel.Name = StringTable.ains(1114686880);
        sidePanel.Size = new System.Drawing.Size(135, 106);
        sidePanel.TabIndex = 54;
         
        actionComboEdit.Location = new System.Drawing.Point(62, 78);
        actionComboEdit.Name = StringTable.ains(1114842419);
        actionComboEdit.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        actionComboEdit.Properties.Appearance.Options.UseFont = true;
        actionComboEdit.Properties.Buttons.AddRange(new EditorButton[] { 
        new EditorButton(ButtonPredefines.Combo)});
        actionComboEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        actionComboEdit.Size = new System.Drawing.Size(63, 20);
        actionComboEdit.TabIndex = 79;
        actionComboEdit.SelectedIndexChanged += new System.EventHandler(UpdateActionLayout);
        actionComboEdit.EditValueChanged += new System.EventHandler(OnRefreshRequested);
         
        discountTypeLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        discountTypeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        discountTypeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        discountTypeLabel.Location = new System.Drawing.Point(20, 81);
        discountTypeLabel.Name = StringTable.ains(1114776656);
        discountTypeLabel.Size = new System.Drawing.Size(36, 13);
        discountTypeLabel.TabIndex = 80;
        discountTypeLabel.Text = StringTable.ains(1115148718);
         
        discountAmountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        discountAmountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        discountAmountLabel.Location = new System.Drawing.Point(5, 58);
        discountAmountLabel.Name = StringTable.ains(1114641818);
        discountAmountLabel.Size = new System.Drawing.Size(51, 13);
        discountAmountLabel.TabIndex = 63;
        discountAmountLabel.Text = StringTable.ains(1114699862);
         
        roundingLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        roundingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        roundingLabel.Location = new System.Drawing.Point(5, 35);
        roundingLabel.Name = StringTable.ains(1114699844);
        roundingLabel.Size = new System.Drawing.Size(51, 13);
        roundingLabel.TabIndex = 61;
        roundingLabel.Text = StringTable.ains(1114699881);
         
        grandTotalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        grandTotalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        grandTotalLabel.Location = new System.Drawing.Point(5, 12);
        grandTotalLabel.Name = StringTable.ains(1114699878);
        grandTotalLabel.Size = new System.Drawing.Size(51, 13);
        grandTotalLabel.TabIndex = 60;
        grandTotalLabel.Text = StringTable.ains(1114699787);
         
        footerPanel.Controls.Add(this.detailLabel);
        footerPanel.Controls.Add(this.imageEdit);
        footerPanel.Dock = System.Windows.Forms.DockStyle.Right;
        footerPanel.Location = new System.Drawing.Point(649, 106);
        footerPanel.Name = StringTable.ains(1114780122);
        footerPanel.Size = new System.Drawing.Size(126, 171);
        footerPanel.TabIndex = 9;
         
        detailLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        detailLabel.Location = new System.Drawing.Point(10, 116);
        detailLabel.Name = StringTable.ains(1115360706);
        detailLabel.Size = new System.Drawing.Size(4, 13);
        detailLabel.TabIndex = 37;
        detailLabel.Text = StringTable.ains(1114678098);
         
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(775, 419);
        this.Controls.Add(this.itemsGrid);
        this.Controls.Add(this.footerPanel);
        this.Controls.Add(this.middlePanel);
        this.Controls.Add(this.leftPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.KeyPreview = true;
        this.Name = StringTable.ains(1115376514);
        this.Text = StringTable.ains(1114777200);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(HandleFormClosing);
        this.Load += new System.EventHandler(HandleLoad);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(HandleKeyDown);
        this.Resize += new System.EventHandler(ResizeRemarksMemo);
        ((System.ComponentModel.ISupportInitialize)(this.customerLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.referenceEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.baseAmountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.feeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemsGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.percentRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.unitRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.topPanel)).EndInit();
        this.topPanel.ResumeLayout(false);
        this.headerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.secondaryGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.summaryGridView)).EndInit();
        this.leftPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.categoryEdit2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.daysSpin.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteEdit.Properties)).EndInit();
        this.rightPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.interestEdit.Properties)).EndInit();
        this.middlePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.commentEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.paymentCombo.Properties)).EndInit();
        this.sidePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.actionComboEdit.Properties)).EndInit();
        this.footerPanel.ResumeLayout(false);
        this.footerPanel.PerformLayout();
        this.ResumeLayout(false);

    }
    private DevExpress.XtraEditors.SimpleButton secondaryFilterButton;
}
