public sealed partial class DocumentEditForm : DevExpress.XtraEditors.XtraForm
{
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentEditForm));
            this.customerLookUp = new DevExpress.XtraEditors.LookUpEdit();
            this.codeEdit = new DevExpress.XtraEditors.TextEdit();
            this.amountEdit = new DevExpress.XtraEditors.TextEdit();
            this.imagePicture = new DevExpress.XtraEditors.PictureEdit();
            this.exportButton = new DevExpress.XtraEditors.SimpleButton();
            this.noteMemo = new DevExpress.XtraEditors.MemoEdit();
            this.numberLabel = new DevExpress.XtraEditors.LabelControl();
            this.dateLabel = new DevExpress.XtraEditors.LabelControl();
            this.categoryLabel = new DevExpress.XtraEditors.LabelControl();
            this.addItemButton = new DevExpress.XtraEditors.SimpleButton();
            this.manualAmountEdit = new DevExpress.XtraEditors.TextEdit();
            this.amountInput = new DevExpress.XtraEditors.TextEdit();
            this.currencyEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.currencyEdit = new DevExpress.XtraEditors.TextEdit();
            this.dateStampEdit = new DevExpress.XtraEditors.TextEdit();
            this.categoryCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateInput = new DevExpress.XtraEditors.DateEdit();
            this.documentNumberEdit = new DevExpress.XtraEditors.TextEdit();
            this.itemsGrid = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rowNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.remarkColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.accountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.discountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.codeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.editColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.unitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.vendorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.projectColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.taxCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.quantityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.quantityRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.branchColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.branchRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.priceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.codeRepository = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.amountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.priceRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.taxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amountRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.anchorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.extraColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.noteRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.customerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.warehouseColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.costColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.marginColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.weightColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateRepository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.dueColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.statusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
            this.confirmButton = new DevExpress.XtraEditors.SimpleButton();
            this.deleteItemButton = new DevExpress.XtraEditors.SimpleButton();
            this.confirmButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.primaryActionButton = new DevExpress.XtraEditors.SimpleButton();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.addButton = new DevExpress.XtraEditors.SimpleButton();
            this.summaryGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.discountGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.leftPanel = new System.Windows.Forms.Panel();
            this.importButton = new DevExpress.XtraEditors.SimpleButton();
            this.copyButton = new DevExpress.XtraEditors.SimpleButton();
            this.previewButton = new DevExpress.XtraEditors.SimpleButton();
            this.discountValueLabel = new DevExpress.XtraEditors.LabelControl();
            this.cancelLabel = new DevExpress.XtraEditors.LabelControl();
            this.dueDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.shippingLabel = new DevExpress.XtraEditors.LabelControl();
            this.commentLabel = new DevExpress.XtraEditors.LabelControl();
            this.grossEdit = new DevExpress.XtraEditors.TextEdit();
            this.netEdit = new DevExpress.XtraEditors.TextEdit();
            this.printButton = new DevExpress.XtraEditors.SimpleButton();
            this.adjustmentEdit = new DevExpress.XtraEditors.TextEdit();
            this.bonusLabel = new DevExpress.XtraEditors.LabelControl();
            this.amountEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.footerPanel = new System.Windows.Forms.Panel();
            this.commentMemo = new DevExpress.XtraEditors.MemoEdit();
            this.attachButton = new DevExpress.XtraEditors.SimpleButton();
            this.secondActionButton = new DevExpress.XtraEditors.SimpleButton();
            this.lookupLabel = new DevExpress.XtraEditors.LabelControl();
            this.branchLookUp = new DevExpress.XtraEditors.LookUpEdit();
            this.firstActionButton = new DevExpress.XtraEditors.SimpleButton();
            this.stageLabel = new DevExpress.XtraEditors.LabelControl();
            this.ledgerEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dueDateLabel = new DevExpress.XtraEditors.LabelControl();
            this.directionInput = new DevExpress.XtraEditors.ComboBoxEdit();
            this.reserveLabel = new DevExpress.XtraEditors.LabelControl();
            this.deliveryLabel = new DevExpress.XtraEditors.LabelControl();
            this.taxLabel = new DevExpress.XtraEditors.LabelControl();
            this.totalLabel = new DevExpress.XtraEditors.LabelControl();
            this.discountLabel = new DevExpress.XtraEditors.LabelControl();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.modeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.unitLabel = new DevExpress.XtraEditors.LabelControl();
            this.taxRateLabel = new DevExpress.XtraEditors.LabelControl();
            this.paymentLabel = new DevExpress.XtraEditors.LabelControl();
            this.noteLabel = new DevExpress.XtraEditors.LabelControl();
            this.summaryPanel = new System.Windows.Forms.Panel();
            this.infoLabel = new DevExpress.XtraEditors.LabelControl();
            this.lotColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.expiryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.customerLookUp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePicture.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manualAmountEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountInput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStampEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateInput.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateInput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentNumberEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quantityRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.branchRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRepository.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.summaryGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountGridView)).BeginInit();
            this.leftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties)).BeginInit();
            this.rightPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grossEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.netEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adjustmentEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountEdit2.Properties)).BeginInit();
            this.footerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.commentMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.branchLookUp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledgerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.directionInput.Properties)).BeginInit();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modeComboBox.Properties)).BeginInit();
            this.summaryPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // customerLookUp
            // 
            this.customerLookUp.Location = new System.Drawing.Point(82, 55);
            this.customerLookUp.Name = "cbo_LastNo";
            this.customerLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.customerLookUp.Properties.NullText = "";
            this.customerLookUp.Size = new System.Drawing.Size(129, 20);
            this.customerLookUp.TabIndex = 3;
            this.customerLookUp.EditValueChanged += new System.EventHandler(this.OnItemCodeChanged);
            this.customerLookUp.Enter += new System.EventHandler(this.OnHelpReportsClick);
            this.customerLookUp.Validated += new System.EventHandler(this.OnSearchTextLeave);
            // 
            // codeEdit
            // 
            this.codeEdit.Enabled = false;
            this.codeEdit.Location = new System.Drawing.Point(64, 55);
            this.codeEdit.Name = "txt_SK";
            this.codeEdit.Size = new System.Drawing.Size(63, 20);
            this.codeEdit.TabIndex = 1;
            // 
            // amountEdit
            // 
            this.amountEdit.Location = new System.Drawing.Point(315, 78);
            this.amountEdit.Name = "txt_SONO";
            this.amountEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.amountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.amountEdit.Properties.DisplayFormat.FormatString = "n0";
            this.amountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.amountEdit.Properties.Mask.EditMask = "n0";
            this.amountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.amountEdit.Properties.ValidateOnEnterKey = true;
            this.amountEdit.Size = new System.Drawing.Size(96, 20);
            this.amountEdit.TabIndex = 12;
            this.amountEdit.EditValueChanged += new System.EventHandler(this.OnQuantityLeave);
            this.amountEdit.Enter += new System.EventHandler(this.OnHelpAboutClick);
            // 
            // imagePicture
            // 
            this.imagePicture.Location = new System.Drawing.Point(6, 6);
            this.imagePicture.Name = "pic";
            this.imagePicture.Properties.NullText = "no image";
            this.imagePicture.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.imagePicture.Properties.ReadOnly = true;
            this.imagePicture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.imagePicture.Size = new System.Drawing.Size(115, 104);
            this.imagePicture.TabIndex = 0;
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(5, 6);
            this.exportButton.Name = "simpleButton1";
            this.exportButton.Size = new System.Drawing.Size(69, 23);
            this.exportButton.TabIndex = 0;
            this.exportButton.TabStop = false;
            this.exportButton.Text = "&Danh Mục";
            this.exportButton.Click += new System.EventHandler(this.OnDeleteRowClick);
            this.exportButton.Enter += new System.EventHandler(this.OnFieldCEnter);
            // 
            // noteMemo
            // 
            this.noteMemo.Location = new System.Drawing.Point(78, 59);
            this.noteMemo.Name = "memoEdit1";
            this.noteMemo.Properties.ValidateOnEnterKey = true;
            this.noteMemo.Size = new System.Drawing.Size(192, 37);
            this.noteMemo.TabIndex = 7;
            this.noteMemo.EditValueChanged += new System.EventHandler(this.OnDiscountChanged);
            this.noteMemo.Enter += new System.EventHandler(this.OnMenuNewClick);
            // 
            // numberLabel
            // 
            this.numberLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.numberLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.numberLabel.Location = new System.Drawing.Point(233, 80);
            this.numberLabel.Name = "labelControl7";
            this.numberLabel.Size = new System.Drawing.Size(66, 13);
            this.numberLabel.TabIndex = 12;
            this.numberLabel.Text = "Số Lượng Xuất";
            // 
            // dateLabel
            // 
            this.dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.dateLabel.Location = new System.Drawing.Point(233, 57);
            this.dateLabel.Name = "labelControl8";
            this.dateLabel.Size = new System.Drawing.Size(66, 13);
            this.dateLabel.TabIndex = 9;
            this.dateLabel.Text = "Đơn Giá Nhập";
            // 
            // categoryLabel
            // 
            this.categoryLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.categoryLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.categoryLabel.Location = new System.Drawing.Point(233, 11);
            this.categoryLabel.Name = "labelControl9";
            this.categoryLabel.Size = new System.Drawing.Size(66, 13);
            this.categoryLabel.TabIndex = 7;
            this.categoryLabel.Text = "Mã vạch sản phẩm";
            // 
            // addItemButton
            // 
            this.addItemButton.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton2.Image")));
            this.addItemButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.addItemButton.Location = new System.Drawing.Point(243, 54);
            this.addItemButton.Name = "simpleButton2";
            this.addItemButton.Size = new System.Drawing.Size(27, 23);
            this.addItemButton.TabIndex = 5;
            this.addItemButton.TabStop = false;
            this.addItemButton.Click += new System.EventHandler(this.OnItemPickerClick);
            // 
            // manualAmountEdit
            // 
            this.manualAmountEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.manualAmountEdit.Location = new System.Drawing.Point(303, 54);
            this.manualAmountEdit.Name = "txtSONP";
            this.manualAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.manualAmountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.manualAmountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.manualAmountEdit.Properties.Mask.EditMask = "n0";
            this.manualAmountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.manualAmountEdit.Properties.ValidateOnEnterKey = true;
            this.manualAmountEdit.Size = new System.Drawing.Size(50, 20);
            this.manualAmountEdit.TabIndex = 10;
            this.manualAmountEdit.EditValueChanged += new System.EventHandler(this.OnAmountLeave);
            this.manualAmountEdit.Click += new System.EventHandler(this.EditManualAmount);
            this.manualAmountEdit.Enter += new System.EventHandler(this.OnMenuRefreshClick);
            // 
            // amountInput
            // 
            this.amountInput.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.amountInput.Enabled = false;
            this.amountInput.Location = new System.Drawing.Point(359, 54);
            this.amountInput.Name = "TextEdit2";
            this.amountInput.Properties.Appearance.Options.UseTextOptions = true;
            this.amountInput.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.amountInput.Properties.DisplayFormat.FormatString = "n0";
            this.amountInput.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.amountInput.Properties.Mask.EditMask = "n0";
            this.amountInput.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.amountInput.Size = new System.Drawing.Size(108, 20);
            this.amountInput.TabIndex = 11;
            // 
            // currencyEdit2
            // 
            this.currencyEdit2.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.currencyEdit2.Enabled = false;
            this.currencyEdit2.Location = new System.Drawing.Point(303, 8);
            this.currencyEdit2.Name = "TextEdit3";
            this.currencyEdit2.Properties.Appearance.Options.UseTextOptions = true;
            this.currencyEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.currencyEdit2.Properties.DisplayFormat.FormatString = "n0";
            this.currencyEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.currencyEdit2.Properties.Mask.EditMask = "n0";
            this.currencyEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.currencyEdit2.Size = new System.Drawing.Size(164, 20);
            this.currencyEdit2.TabIndex = 8;
            this.currencyEdit2.EditValueChanged += new System.EventHandler(this.OnCustomerClear);
            // 
            // currencyEdit
            // 
            this.currencyEdit.Enabled = false;
            this.currencyEdit.Location = new System.Drawing.Point(64, 32);
            this.currencyEdit.Name = "txtP";
            this.currencyEdit.Size = new System.Drawing.Size(63, 20);
            this.currencyEdit.TabIndex = 22;
            this.currencyEdit.TabStop = false;
            // 
            // dateStampEdit
            // 
            this.dateStampEdit.Enabled = false;
            this.dateStampEdit.Location = new System.Drawing.Point(64, 9);
            this.dateStampEdit.Name = "TextEdit5";
            this.dateStampEdit.Size = new System.Drawing.Size(63, 20);
            this.dateStampEdit.TabIndex = 21;
            this.dateStampEdit.TabStop = false;
            // 
            // categoryCombo
            // 
            this.categoryCombo.Location = new System.Drawing.Point(315, 55);
            this.categoryCombo.Name = "ComboBoxEdit1";
            this.categoryCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.categoryCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.categoryCombo.Properties.ValidateOnEnterKey = true;
            this.categoryCombo.Size = new System.Drawing.Size(96, 20);
            this.categoryCombo.TabIndex = 11;
            this.categoryCombo.SelectedIndexChanged += new System.EventHandler(this.LoadUnitPrice);
            this.categoryCombo.Enter += new System.EventHandler(this.OnHelpExportClick);
            // 
            // dateInput
            // 
            this.dateInput.EditValue = null;
            this.dateInput.Location = new System.Drawing.Point(82, 32);
            this.dateInput.Name = "dt_mdt";
            this.dateInput.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateInput.Properties.ValidateOnEnterKey = true;
            this.dateInput.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateInput.Size = new System.Drawing.Size(129, 20);
            this.dateInput.TabIndex = 2;
            this.dateInput.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
            this.dateInput.Enter += new System.EventHandler(this.OnHelpSetupClick);
            // 
            // documentNumberEdit
            // 
            this.documentNumberEdit.Location = new System.Drawing.Point(82, 9);
            this.documentNumberEdit.Name = "txt_BISNM";
            this.documentNumberEdit.Properties.MaxLength = 46;
            this.documentNumberEdit.Properties.ValidateOnEnterKey = true;
            this.documentNumberEdit.Size = new System.Drawing.Size(129, 20);
            this.documentNumberEdit.TabIndex = 0;
            this.documentNumberEdit.EditValueChanged += new System.EventHandler(this.OnSaveAndClose);
            this.documentNumberEdit.Enter += new System.EventHandler(this.OnHelpIntroClick);
            this.documentNumberEdit.Leave += new System.EventHandler(this.MatchSearchText);
            // 
            // itemsGrid
            // 
            this.itemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemsGrid.Location = new System.Drawing.Point(0, 104);
            this.itemsGrid.MainView = this.gridView;
            this.itemsGrid.Name = "grd_Detail";
            this.itemsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.quantityRepository,
            this.priceRepository,
            this.amountRepository,
            this.noteRepository,
            this.codeRepository,
            this.branchRepository,
            this.dateRepository});
            this.itemsGrid.Size = new System.Drawing.Size(668, 153);
            this.itemsGrid.TabIndex = 2;
            this.itemsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.itemsGrid.Enter += new System.EventHandler(this.OnDialogEnter);
            this.itemsGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnGridKeyDown);
            this.itemsGrid.Leave += new System.EventHandler(this.OnDialogLeave);
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.rowNumberColumn,
            this.remarkColumn,
            this.accountColumn,
            this.discountColumn,
            this.codeColumn,
            this.editColumn,
            this.unitColumn,
            this.vendorColumn,
            this.projectColumn,
            this.taxCodeColumn,
            this.quantityColumn,
            this.branchColumn,
            this.priceColumn,
            this.amountColumn,
            this.taxColumn,
            this.anchorColumn,
            this.extraColumn,
            this.customerColumn,
            this.warehouseColumn,
            this.costColumn,
            this.marginColumn,
            this.weightColumn,
            this.dateColumn,
            this.dueColumn,
            this.statusColumn,
            this.lotColumn,
            this.expiryColumn});
            this.gridView.GridControl = this.itemsGrid;
            this.gridView.Name = "Grid_View";
            this.gridView.OptionsNavigation.AutoMoveRowFocus = false;
            this.gridView.OptionsNavigation.UseTabKey = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.HandleRowCellClick);
            this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.NormalizeCellEdit);
            this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.SuppressPopupMenu);
            this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.OnGridSelectionChanged);
            this.gridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.OnInitNewRow);
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.UpdateColumnEditing);
            this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnCellValueChanged);
            this.gridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnItemCellValueChanged);
            this.gridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.OnInvalidRowException);
            this.gridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.OnValidateRow);
            this.gridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.OnRowObjectChanged);
            this.gridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnDateKeyDown);
            this.gridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.OnEditorValidating);
            // 
            // rowNumberColumn
            // 
            this.rowNumberColumn.Caption = "STT";
            this.rowNumberColumn.FieldName = "SOURUT";
            this.rowNumberColumn.Name = "Col_SOURUT";
            this.rowNumberColumn.OptionsColumn.AllowFocus = false;
            this.rowNumberColumn.Width = 32;
            // 
            // remarkColumn
            // 
            this.remarkColumn.Caption = "STT";
            this.remarkColumn.FieldName = "STT_HIEN_THI";
            this.remarkColumn.Name = "Col_STT";
            this.remarkColumn.OptionsColumn.AllowFocus = false;
            this.remarkColumn.Width = 30;
            // 
            // accountColumn
            // 
            this.accountColumn.Caption = "ID1";
            this.accountColumn.FieldName = "ID1";
            this.accountColumn.Name = "gridColumn1";
            // 
            // discountColumn
            // 
            this.discountColumn.Caption = StringTable.ains(1114769599);
            this.discountColumn.FieldName = StringTable.ains(1114769599);
            this.discountColumn.Name = StringTable.ains(1115377011);
            this.discountColumn.OptionsColumn.AllowFocus = false;
            // 
            // codeColumn
            // 
            this.codeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.codeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.codeColumn.Caption = "Mã Hàng";
            this.codeColumn.FieldName = "MAVT";
            this.codeColumn.Name = "col_Barcode";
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
            // editColumn
            // 
            this.editColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.editColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.editColumn.Caption = "Bar Code";
            this.editColumn.FieldName = "CODE";
            this.editColumn.Name = "gridColumn4";
            this.editColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.editColumn.OptionsFilter.AllowAutoFilter = false;
            this.editColumn.OptionsFilter.AllowFilter = false;
            this.editColumn.Visible = true;
            this.editColumn.VisibleIndex = 1;
            this.editColumn.Width = 49;
            // 
            // unitColumn
            // 
            this.unitColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.unitColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.unitColumn.Caption = "Tên hàng";
            this.unitColumn.FieldName = "TENVT";
            this.unitColumn.Name = "col_TENMAVACH";
            this.unitColumn.OptionsColumn.AllowEdit = false;
            this.unitColumn.OptionsColumn.AllowFocus = false;
            this.unitColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.unitColumn.OptionsColumn.ReadOnly = true;
            this.unitColumn.OptionsFilter.AllowAutoFilter = false;
            this.unitColumn.OptionsFilter.AllowFilter = false;
            this.unitColumn.Visible = true;
            this.unitColumn.VisibleIndex = 2;
            this.unitColumn.Width = 137;
            // 
            // vendorColumn
            // 
            this.vendorColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.vendorColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.vendorColumn.Caption = "NSX";
            this.vendorColumn.FieldName = "MAVT_TEXT1";
            this.vendorColumn.Name = "gridColumn7";
            this.vendorColumn.OptionsColumn.AllowEdit = false;
            this.vendorColumn.OptionsColumn.AllowFocus = false;
            this.vendorColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.vendorColumn.OptionsFilter.AllowAutoFilter = false;
            this.vendorColumn.OptionsFilter.AllowFilter = false;
            this.vendorColumn.Visible = true;
            this.vendorColumn.VisibleIndex = 3;
            this.vendorColumn.Width = 58;
            // 
            // projectColumn
            // 
            this.projectColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.projectColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.projectColumn.Caption = "Bảo hành";
            this.projectColumn.FieldName = "TG_BH";
            this.projectColumn.Name = "Col_TG";
            this.projectColumn.OptionsColumn.AllowIncrementalSearch = false;
            this.projectColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.projectColumn.OptionsFilter.AllowAutoFilter = false;
            this.projectColumn.OptionsFilter.AllowFilter = false;
            this.projectColumn.Visible = true;
            this.projectColumn.VisibleIndex = 4;
            this.projectColumn.Width = 58;
            // 
            // taxCodeColumn
            // 
            this.taxCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.taxCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.taxCodeColumn.Caption = "HSD";
            this.taxCodeColumn.FieldName = "HSD";
            this.taxCodeColumn.Name = "Col_GK";
            this.taxCodeColumn.OptionsColumn.AllowEdit = false;
            this.taxCodeColumn.OptionsColumn.AllowFocus = false;
            this.taxCodeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.taxCodeColumn.OptionsFilter.AllowAutoFilter = false;
            this.taxCodeColumn.OptionsFilter.AllowFilter = false;
            this.taxCodeColumn.Visible = true;
            this.taxCodeColumn.VisibleIndex = 5;
            this.taxCodeColumn.Width = 45;
            // 
            // quantityColumn
            // 
            this.quantityColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.quantityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.quantityColumn.Caption = "Col_SLKM";
            this.quantityColumn.ColumnEdit = this.quantityRepository;
            this.quantityColumn.DisplayFormat.FormatString = "n0";
            this.quantityColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.quantityColumn.FieldName = "Col_SLKM";
            this.quantityColumn.Name = "Col_SLKM";
            this.quantityColumn.OptionsColumn.AllowIncrementalSearch = false;
            this.quantityColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.quantityColumn.OptionsFilter.AllowAutoFilter = false;
            this.quantityColumn.OptionsFilter.AllowFilter = false;
            this.quantityColumn.Visible = true;
            this.quantityColumn.VisibleIndex = 6;
            this.quantityColumn.Width = 34;
            // 
            // quantityRepository
            // 
            this.quantityRepository.AutoHeight = false;
            this.quantityRepository.Mask.EditMask = "n0";
            this.quantityRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.quantityRepository.Name = "RepositoryItemTextEdit1";
            // 
            // branchColumn
            // 
            this.branchColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.branchColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.branchColumn.Caption = "TG";
            this.branchColumn.ColumnEdit = this.branchRepository;
            this.branchColumn.FieldName = "COL_TG";
            this.branchColumn.Name = "col_NV";
            this.branchColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.branchColumn.OptionsFilter.AllowAutoFilter = false;
            this.branchColumn.OptionsFilter.AllowFilter = false;
            this.branchColumn.Visible = true;
            this.branchColumn.VisibleIndex = 7;
            this.branchColumn.Width = 32;
            // 
            // branchRepository
            // 
            this.branchRepository.AutoHeight = false;
            this.branchRepository.Name = "RepositoryItemTextEdit3";
            // 
            // priceColumn
            // 
            this.priceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.priceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.priceColumn.Caption = "COL_NV";
            this.priceColumn.ColumnEdit = this.codeRepository;
            this.priceColumn.FieldName = "COL_NV";
            this.priceColumn.Name = "col_THANHTIEN";
            this.priceColumn.OptionsColumn.AllowIncrementalSearch = false;
            this.priceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.priceColumn.OptionsFilter.AllowAutoFilter = false;
            this.priceColumn.OptionsFilter.AllowFilter = false;
            this.priceColumn.Visible = true;
            this.priceColumn.VisibleIndex = 8;
            this.priceColumn.Width = 28;
            // 
            // codeRepository
            // 
            this.codeRepository.AutoHeight = false;
            this.codeRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.codeRepository.Name = "RepositoryItemComboBox1";
            // 
            // amountColumn
            // 
            this.amountColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.amountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.amountColumn.Caption = "SO_LUONG";
            this.amountColumn.ColumnEdit = this.priceRepository;
            this.amountColumn.DisplayFormat.FormatString = "n0";
            this.amountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.amountColumn.FieldName = "SO_LUONG";
            this.amountColumn.Name = "col_SOLUONG";
            this.amountColumn.OptionsColumn.AllowIncrementalSearch = false;
            this.amountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.amountColumn.OptionsFilter.AllowAutoFilter = false;
            this.amountColumn.OptionsFilter.AllowFilter = false;
            this.amountColumn.Visible = true;
            this.amountColumn.VisibleIndex = 9;
            this.amountColumn.Width = 43;
            // 
            // priceRepository
            // 
            this.priceRepository.AutoHeight = false;
            this.priceRepository.Mask.EditMask = "n0";
            this.priceRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.priceRepository.Name = "RepositoryItemTextEdit4";
            // 
            // taxColumn
            // 
            this.taxColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.taxColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.taxColumn.Caption = "Đơn giá";
            this.taxColumn.ColumnEdit = this.amountRepository;
            this.taxColumn.DisplayFormat.FormatString = "n0";
            this.taxColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.taxColumn.FieldName = "DON_GIA";
            this.taxColumn.Name = "Col_DGXUAT";
            this.taxColumn.OptionsColumn.AllowIncrementalSearch = false;
            this.taxColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.taxColumn.OptionsFilter.AllowAutoFilter = false;
            this.taxColumn.OptionsFilter.AllowFilter = false;
            this.taxColumn.Visible = true;
            this.taxColumn.VisibleIndex = 10;
            this.taxColumn.Width = 27;
            // 
            // amountRepository
            // 
            this.amountRepository.AutoHeight = false;
            this.amountRepository.Mask.EditMask = "n0";
            this.amountRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.amountRepository.Name = "RepositoryItemTextEdit2";
            // 
            // anchorColumn
            // 
            this.anchorColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.anchorColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.anchorColumn.Caption = "THANH_TIEN";
            this.anchorColumn.DisplayFormat.FormatString = "n0";
            this.anchorColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.anchorColumn.FieldName = "THANH_TIEN";
            this.anchorColumn.Name = "col_TGTRAHANG";
            this.anchorColumn.OptionsColumn.AllowEdit = false;
            this.anchorColumn.OptionsColumn.AllowFocus = false;
            this.anchorColumn.OptionsColumn.AllowIncrementalSearch = false;
            this.anchorColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.anchorColumn.OptionsColumn.ReadOnly = true;
            this.anchorColumn.OptionsFilter.AllowAutoFilter = false;
            this.anchorColumn.OptionsFilter.AllowFilter = false;
            this.anchorColumn.Visible = true;
            this.anchorColumn.VisibleIndex = 11;
            this.anchorColumn.Width = 64;
            // 
            // extraColumn
            // 
            this.extraColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.extraColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.extraColumn.Caption = "Ghi Chú";
            this.extraColumn.ColumnEdit = this.noteRepository;
            this.extraColumn.DisplayFormat.FormatString = StringTable.ains(1114760766);
            this.extraColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.extraColumn.FieldName = "GHICHU";
            this.extraColumn.Name = "gridColumn5";
            this.extraColumn.OptionsColumn.AllowEdit = false;
            this.extraColumn.OptionsColumn.AllowIncrementalSearch = false;
            this.extraColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.extraColumn.OptionsColumn.ReadOnly = true;
            this.extraColumn.OptionsFilter.AllowAutoFilter = false;
            this.extraColumn.OptionsFilter.AllowFilter = false;
            this.extraColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.extraColumn.Visible = true;
            this.extraColumn.VisibleIndex = 12;
            this.extraColumn.Width = 27;
            // 
            // noteRepository
            // 
            this.noteRepository.AutoHeight = false;
            this.noteRepository.Name = "RepositoryItemTextEdit9";
            // 
            // customerColumn
            // 
            this.customerColumn.Caption = "COL_DGLK";
            this.customerColumn.FieldName = "COL_DGLK";
            this.customerColumn.Name = "col_GIATRIKM";
            this.customerColumn.OptionsColumn.AllowFocus = false;
            // 
            // warehouseColumn
            // 
            this.warehouseColumn.Caption = "Thoi gian";
            this.warehouseColumn.FieldName = "THOIGIAN";
            this.warehouseColumn.Name = "Col_TG1";
            // 
            // costColumn
            // 
            this.costColumn.Caption = "DGNHAP";
            this.costColumn.FieldName = "COL_DGNHAP";
            this.costColumn.Name = "Col_DGBAN";
            // 
            // marginColumn
            // 
            this.marginColumn.Caption = "GiaVon";
            this.marginColumn.FieldName = "GIA_VON";
            this.marginColumn.Name = "Col_DGBAN1";
            // 
            // weightColumn
            // 
            this.weightColumn.Caption = "TL";
            this.weightColumn.DisplayFormat.FormatString = "n0";
            this.weightColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.weightColumn.FieldName = "TRONGLUONG";
            this.weightColumn.Name = "gridColumn6";
            this.weightColumn.OptionsColumn.AllowEdit = false;
            this.weightColumn.OptionsColumn.ReadOnly = true;
            // 
            // dateColumn
            // 
            this.dateColumn.AppearanceCell.Options.UseTextOptions = true;
            this.dateColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dateColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.dateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dateColumn.Caption = "Ngày hết hạn";
            this.dateColumn.ColumnEdit = this.dateRepository;
            this.dateColumn.FieldName = StringTable.ains(1114887458);
            this.dateColumn.Name = "col_Ngayhethan";
            this.dateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.dateColumn.OptionsFilter.AllowAutoFilter = false;
            this.dateColumn.OptionsFilter.AllowFilter = false;
            this.dateColumn.Visible = true;
            this.dateColumn.VisibleIndex = 13;
            // 
            // dateRepository
            // 
            this.dateRepository.AutoHeight = false;
            this.dateRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateRepository.Name = "RepositoryItemDateEdit1";
            this.dateRepository.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // dueColumn
            // 
            this.dueColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.dueColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dueColumn.Caption = "Số lượng còn lại";
            this.dueColumn.FieldName = "SO_LUONG_TEN";
            this.dueColumn.Name = "col_soluongconlai";
            this.dueColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.dueColumn.OptionsFilter.AllowAutoFilter = false;
            this.dueColumn.OptionsFilter.AllowFilter = false;
            this.dueColumn.Visible = true;
            this.dueColumn.VisibleIndex = 14;
            // 
            // statusColumn
            // 
            this.statusColumn.Caption = "Các lần bảo hành";
            this.statusColumn.FieldNameSortGroup = "SIPHI";
            this.statusColumn.Name = "col_siChei";
            // 
            // buttonPanel
            // 
            this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonPanel.Controls.Add(this.confirmButton);
            this.buttonPanel.Controls.Add(this.deleteItemButton);
            this.buttonPanel.Controls.Add(this.confirmButton2);
            this.buttonPanel.Controls.Add(this.primaryActionButton);
            this.buttonPanel.Controls.Add(this.contentPanel);
            this.buttonPanel.Controls.Add(this.addButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 105);
            this.buttonPanel.Name = "PanelControl11";
            this.buttonPanel.Size = new System.Drawing.Size(794, 36);
            this.buttonPanel.TabIndex = 4;
            // 
            // confirmButton
            // 
            this.confirmButton.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Them.Image")));
            this.confirmButton.Location = new System.Drawing.Point(7, 6);
            this.confirmButton.Name = "cmd_Them";
            this.confirmButton.Size = new System.Drawing.Size(84, 24);
            this.confirmButton.TabIndex = 0;
            this.confirmButton.Text = "&Thêm";
            this.confirmButton.Click += new System.EventHandler(this.OnEditClick);
            this.confirmButton.Enter += new System.EventHandler(this.OnFieldFEnter);
            // 
            // deleteItemButton
            // 
            this.deleteItemButton.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Xoa.Image")));
            this.deleteItemButton.Location = new System.Drawing.Point(277, 6);
            this.deleteItemButton.Name = "cmd_Xoa";
            this.deleteItemButton.Size = new System.Drawing.Size(84, 24);
            this.deleteItemButton.TabIndex = 3;
            this.deleteItemButton.Text = "&Xóa";
            this.deleteItemButton.Click += new System.EventHandler(this.OpenItemDetails);
            this.deleteItemButton.Enter += new System.EventHandler(this.OnFieldIEnter);
            // 
            // confirmButton2
            // 
            this.confirmButton2.Location = new System.Drawing.Point(389, 7);
            this.confirmButton2.Name = "cmd_Clear";
            this.confirmButton2.Size = new System.Drawing.Size(69, 23);
            this.confirmButton2.TabIndex = 2;
            this.confirmButton2.TabStop = false;
            this.confirmButton2.Text = "&Tạo Mới";
            this.confirmButton2.Visible = false;
            this.confirmButton2.Click += new System.EventHandler(this.HandleIdleEventFour);
            // 
            // primaryActionButton
            // 
            this.primaryActionButton.Image = ((System.Drawing.Image)(resources.GetObject("cmd_Tra_Hang.Image")));
            this.primaryActionButton.Location = new System.Drawing.Point(187, 6);
            this.primaryActionButton.Name = "cmd_Tra_Hang";
            this.primaryActionButton.Size = new System.Drawing.Size(84, 24);
            this.primaryActionButton.TabIndex = 2;
            this.primaryActionButton.Text = "&Kích hoạt";
            this.primaryActionButton.Click += new System.EventHandler(this.OnDeleteDocumentClick);
            this.primaryActionButton.Enter += new System.EventHandler(this.OnFieldHEnter);
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.cancelButton);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.contentPanel.Location = new System.Drawing.Point(692, 0);
            this.contentPanel.Name = "Panel1";
            this.contentPanel.Size = new System.Drawing.Size(102, 36);
            this.contentPanel.TabIndex = 4;
            // 
            // cancelButton
            // 
            this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("cmdExit.Image")));
            this.cancelButton.Location = new System.Drawing.Point(12, 6);
            this.cancelButton.Name = "cmdExit";
            this.cancelButton.Size = new System.Drawing.Size(84, 24);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "&Thoát";
            this.cancelButton.Click += new System.EventHandler(this.OnCloseClick);
            this.cancelButton.Enter += new System.EventHandler(this.OnFieldJEnter);
            // 
            // addButton
            // 
            this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("cmd_InTemp.Image")));
            this.addButton.Location = new System.Drawing.Point(97, 6);
            this.addButton.Name = "cmd_InTemp";
            this.addButton.Size = new System.Drawing.Size(84, 24);
            this.addButton.TabIndex = 1;
            this.addButton.Text = "&In";
            this.addButton.Click += new System.EventHandler(this.OnRefreshClick);
            this.addButton.Enter += new System.EventHandler(this.OnFieldGEnter);
            // 
            // summaryGridView
            // 
            this.summaryGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.summaryGridView.Name = StringTable.ains(1114701301);
            this.summaryGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.summaryGridView.OptionsView.ShowGroupPanel = false;
            // 
            // discountGridView
            // 
            this.discountGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.discountGridView.Name = StringTable.ains(1114701215);
            this.discountGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.discountGridView.OptionsView.ShowGroupPanel = false;
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 1000;
            this.refreshTimer.Tick += new System.EventHandler(this.UpdateClock);
            // 
            // leftPanel
            // 
            this.leftPanel.Controls.Add(this.importButton);
            this.leftPanel.Controls.Add(this.copyButton);
            this.leftPanel.Controls.Add(this.previewButton);
            this.leftPanel.Controls.Add(this.discountValueLabel);
            this.leftPanel.Controls.Add(this.cancelLabel);
            this.leftPanel.Controls.Add(this.dueDateEdit);
            this.leftPanel.Controls.Add(this.rightPanel);
            this.leftPanel.Controls.Add(this.buttonPanel);
            this.leftPanel.Controls.Add(this.exportButton);
            this.leftPanel.Controls.Add(this.noteMemo);
            this.leftPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.leftPanel.Location = new System.Drawing.Point(0, 257);
            this.leftPanel.Name = "Panel9";
            this.leftPanel.Size = new System.Drawing.Size(794, 141);
            this.leftPanel.TabIndex = 3;
            // 
            // importButton
            // 
            this.importButton.Location = new System.Drawing.Point(233, 6);
            this.importButton.Name = "cmd_in";
            this.importButton.Size = new System.Drawing.Size(69, 23);
            this.importButton.TabIndex = 105;
            this.importButton.TabStop = false;
            this.importButton.Text = "In Hóa_đơn";
            this.importButton.Click += new System.EventHandler(this.UpdateSelectedRow);
            // 
            // copyButton
            // 
            this.copyButton.Location = new System.Drawing.Point(78, 6);
            this.copyButton.Name = "cmdNext_Ban";
            this.copyButton.Size = new System.Drawing.Size(74, 23);
            this.copyButton.TabIndex = 1;
            this.copyButton.TabStop = false;
            this.copyButton.Text = "&Next";
            this.copyButton.Click += new System.EventHandler(this.AddRecord);
            // 
            // previewButton
            // 
            this.previewButton.Location = new System.Drawing.Point(158, 6);
            this.previewButton.Name = "cmdBack_Ban";
            this.previewButton.Size = new System.Drawing.Size(69, 23);
            this.previewButton.TabIndex = 3;
            this.previewButton.TabStop = false;
            this.previewButton.Text = "&Back";
            this.previewButton.Click += new System.EventHandler(this.OnHistoryClick);
            // 
            // discountValueLabel
            // 
            this.discountValueLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.discountValueLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.discountValueLabel.Location = new System.Drawing.Point(3, 38);
            this.discountValueLabel.Name = StringTable.ains(1114685431);
            this.discountValueLabel.Size = new System.Drawing.Size(73, 13);
            this.discountValueLabel.TabIndex = 4;
            this.discountValueLabel.Text = StringTable.ains(1115199970);
            // 
            // cancelLabel
            // 
            this.cancelLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cancelLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.cancelLabel.Location = new System.Drawing.Point(-1, 61);
            this.cancelLabel.Name = StringTable.ains(1114686650);
            this.cancelLabel.Size = new System.Drawing.Size(76, 13);
            this.cancelLabel.TabIndex = 6;
            this.cancelLabel.Text = StringTable.ains(1114701240);
            // 
            // dueDateEdit
            // 
            this.dueDateEdit.EditValue = null;
            this.dueDateEdit.Location = new System.Drawing.Point(78, 35);
            this.dueDateEdit.Name = "deNgayHoaDon";
            this.dueDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dueDateEdit.Properties.ValidateOnEnterKey = true;
            this.dueDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dueDateEdit.Size = new System.Drawing.Size(129, 20);
            this.dueDateEdit.TabIndex = 5;
            this.dueDateEdit.EditValueChanged += new System.EventHandler(this.OnTaxChanged);
            this.dueDateEdit.Enter += new System.EventHandler(this.OnFieldKEnter);
            // 
            // rightPanel
            // 
            this.rightPanel.Controls.Add(this.shippingLabel);
            this.rightPanel.Controls.Add(this.commentLabel);
            this.rightPanel.Controls.Add(this.grossEdit);
            this.rightPanel.Controls.Add(this.netEdit);
            this.rightPanel.Controls.Add(this.printButton);
            this.rightPanel.Controls.Add(this.adjustmentEdit);
            this.rightPanel.Controls.Add(this.bonusLabel);
            this.rightPanel.Controls.Add(this.amountEdit2);
            this.rightPanel.Controls.Add(this.currencyEdit2);
            this.rightPanel.Controls.Add(this.amountInput);
            this.rightPanel.Controls.Add(this.manualAmountEdit);
            this.rightPanel.Controls.Add(this.categoryLabel);
            this.rightPanel.Controls.Add(this.dateLabel);
            this.rightPanel.Controls.Add(this.numberLabel);
            this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightPanel.Location = new System.Drawing.Point(319, 0);
            this.rightPanel.Name = "Panel8";
            this.rightPanel.Size = new System.Drawing.Size(475, 105);
            this.rightPanel.TabIndex = 0;
            // 
            // shippingLabel
            // 
            this.shippingLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.shippingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.shippingLabel.Location = new System.Drawing.Point(22, 36);
            this.shippingLabel.Name = StringTable.ains(1114778928);
            this.shippingLabel.Size = new System.Drawing.Size(87, 13);
            this.shippingLabel.TabIndex = 2;
            this.shippingLabel.Text = StringTable.ains(1115468309);
            // 
            // commentLabel
            // 
            this.commentLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.commentLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.commentLabel.Location = new System.Drawing.Point(22, 12);
            this.commentLabel.Name = StringTable.ains(1114757321);
            this.commentLabel.Size = new System.Drawing.Size(87, 13);
            this.commentLabel.TabIndex = 0;
            this.commentLabel.Text = StringTable.ains(1115468350);
            // 
            // grossEdit
            // 
            this.grossEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.grossEdit.Enabled = false;
            this.grossEdit.Location = new System.Drawing.Point(115, 31);
            this.grossEdit.Name = StringTable.ains(1115468325);
            this.grossEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.grossEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.grossEdit.Properties.DisplayFormat.FormatString = "n0";
            this.grossEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grossEdit.Properties.Mask.EditMask = "n0";
            this.grossEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.grossEdit.Size = new System.Drawing.Size(108, 20);
            this.grossEdit.TabIndex = 3;
            // 
            // netEdit
            // 
            this.netEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.netEdit.Enabled = false;
            this.netEdit.Location = new System.Drawing.Point(115, 8);
            this.netEdit.Name = StringTable.ains(1115376267);
            this.netEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.netEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.netEdit.Properties.DisplayFormat.FormatString = "n0";
            this.netEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.netEdit.Properties.Mask.EditMask = "n0";
            this.netEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.netEdit.Size = new System.Drawing.Size(108, 20);
            this.netEdit.TabIndex = 1;
            // 
            // printButton
            // 
            this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton3.Image")));
            this.printButton.Location = new System.Drawing.Point(71, 57);
            this.printButton.Name = "simpleButton3";
            this.printButton.Size = new System.Drawing.Size(27, 23);
            this.printButton.TabIndex = 5;
            this.printButton.TabStop = false;
            this.printButton.Click += new System.EventHandler(this.OnOwnerPickerClick);
            // 
            // adjustmentEdit
            // 
            this.adjustmentEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.adjustmentEdit.Location = new System.Drawing.Point(115, 57);
            this.adjustmentEdit.Name = StringTable.ains(1114760379);
            this.adjustmentEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.adjustmentEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.adjustmentEdit.Properties.DisplayFormat.FormatString = "n0";
            this.adjustmentEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.adjustmentEdit.Properties.EditFormat.FormatString = "n0";
            this.adjustmentEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.adjustmentEdit.Properties.Mask.EditMask = "n0";
            this.adjustmentEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.adjustmentEdit.Size = new System.Drawing.Size(108, 20);
            this.adjustmentEdit.TabIndex = 6;
            this.adjustmentEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.OnSpinDownHandled);
            this.adjustmentEdit.EditValueChanged += new System.EventHandler(this.OnQuantityChanged);
            // 
            // bonusLabel
            // 
            this.bonusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bonusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.bonusLabel.Location = new System.Drawing.Point(1, 61);
            this.bonusLabel.Name = StringTable.ains(1114777795);
            this.bonusLabel.Size = new System.Drawing.Size(66, 13);
            this.bonusLabel.TabIndex = 4;
            this.bonusLabel.Text = StringTable.ains(1114760364);
            // 
            // amountEdit2
            // 
            this.amountEdit2.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.amountEdit2.Enabled = false;
            this.amountEdit2.Location = new System.Drawing.Point(303, 77);
            this.amountEdit2.Name = StringTable.ains(1115376961);
            this.amountEdit2.Properties.Appearance.Options.UseTextOptions = true;
            this.amountEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.amountEdit2.Properties.DisplayFormat.FormatString = "n0";
            this.amountEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.amountEdit2.Properties.Mask.EditMask = "n0";
            this.amountEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.amountEdit2.Size = new System.Drawing.Size(164, 20);
            this.amountEdit2.TabIndex = 13;
            // 
            // footerPanel
            // 
            this.footerPanel.Controls.Add(this.commentMemo);
            this.footerPanel.Controls.Add(this.addItemButton);
            this.footerPanel.Controls.Add(this.attachButton);
            this.footerPanel.Controls.Add(this.secondActionButton);
            this.footerPanel.Controls.Add(this.lookupLabel);
            this.footerPanel.Controls.Add(this.branchLookUp);
            this.footerPanel.Controls.Add(this.firstActionButton);
            this.footerPanel.Controls.Add(this.stageLabel);
            this.footerPanel.Controls.Add(this.ledgerEdit);
            this.footerPanel.Controls.Add(this.dueDateLabel);
            this.footerPanel.Controls.Add(this.directionInput);
            this.footerPanel.Controls.Add(this.reserveLabel);
            this.footerPanel.Controls.Add(this.deliveryLabel);
            this.footerPanel.Controls.Add(this.taxLabel);
            this.footerPanel.Controls.Add(this.totalLabel);
            this.footerPanel.Controls.Add(this.discountLabel);
            this.footerPanel.Controls.Add(this.bottomPanel);
            this.footerPanel.Controls.Add(this.documentNumberEdit);
            this.footerPanel.Controls.Add(this.dateInput);
            this.footerPanel.Controls.Add(this.categoryCombo);
            this.footerPanel.Controls.Add(this.customerLookUp);
            this.footerPanel.Controls.Add(this.amountEdit);
            this.footerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.footerPanel.Location = new System.Drawing.Point(0, 0);
            this.footerPanel.Name = StringTable.ains(1114686948);
            this.footerPanel.Size = new System.Drawing.Size(794, 104);
            this.footerPanel.TabIndex = 0;
            // 
            // commentMemo
            // 
            this.commentMemo.Location = new System.Drawing.Point(464, 8);
            this.commentMemo.Name = StringTable.ains(1115376624);
            this.commentMemo.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.commentMemo.Properties.Appearance.Options.UseBackColor = true;
            this.commentMemo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.commentMemo.Properties.ReadOnly = true;
            this.commentMemo.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.commentMemo.Size = new System.Drawing.Size(170, 90);
            this.commentMemo.TabIndex = 75;
            this.commentMemo.TabStop = false;
            // 
            // attachButton
            // 
            this.attachButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115457033))));
            this.attachButton.Location = new System.Drawing.Point(215, 54);
            this.attachButton.Name = StringTable.ains(1115457072);
            this.attachButton.Size = new System.Drawing.Size(27, 23);
            this.attachButton.TabIndex = 4;
            this.attachButton.TabStop = false;
            this.attachButton.ToolTip = StringTable.ains(1115457057);
            this.attachButton.Click += new System.EventHandler(this.OnRecalculateClick);
            // 
            // secondActionButton
            // 
            this.secondActionButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115457239))));
            this.secondActionButton.Location = new System.Drawing.Point(215, 78);
            this.secondActionButton.Name = StringTable.ains(1115457264);
            this.secondActionButton.Size = new System.Drawing.Size(27, 23);
            this.secondActionButton.TabIndex = 7;
            this.secondActionButton.TabStop = false;
            this.secondActionButton.Click += new System.EventHandler(this.OnContactEditClick);
            // 
            // lookupLabel
            // 
            this.lookupLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lookupLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lookupLabel.Location = new System.Drawing.Point(4, 81);
            this.lookupLabel.Name = "labelControl12";
            this.lookupLabel.Size = new System.Drawing.Size(76, 13);
            this.lookupLabel.TabIndex = 73;
            this.lookupLabel.Text = "Thanh toán";
            // 
            // branchLookUp
            // 
            this.branchLookUp.Location = new System.Drawing.Point(82, 78);
            this.branchLookUp.Name = "ComboBoxEdit3";
            this.branchLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.branchLookUp.Properties.NullText = "";
            this.branchLookUp.Size = new System.Drawing.Size(129, 20);
            this.branchLookUp.TabIndex = 6;
            this.branchLookUp.EditValueChanged += new System.EventHandler(this.OnCustomerChanged);
            // 
            // firstActionButton
            // 
            this.firstActionButton.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton4.Image")));
            this.firstActionButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.firstActionButton.Location = new System.Drawing.Point(243, 78);
            this.firstActionButton.Name = "simpleButton4";
            this.firstActionButton.Size = new System.Drawing.Size(27, 23);
            this.firstActionButton.TabIndex = 8;
            this.firstActionButton.TabStop = false;
            this.firstActionButton.Click += new System.EventHandler(this.OnCustomerPickerClick);
            // 
            // stageLabel
            // 
            this.stageLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.stageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.stageLabel.Location = new System.Drawing.Point(248, 35);
            this.stageLabel.Name = "labelControl6";
            this.stageLabel.Size = new System.Drawing.Size(63, 13);
            this.stageLabel.TabIndex = 65;
            this.stageLabel.Text = "Lý do";
            // 
            // ledgerEdit
            // 
            this.ledgerEdit.Location = new System.Drawing.Point(315, 32);
            this.ledgerEdit.Name = "txtLyDoTra";
            this.ledgerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ledgerEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ledgerEdit.Properties.ValidateOnEnterKey = true;
            this.ledgerEdit.Size = new System.Drawing.Size(143, 20);
            this.ledgerEdit.TabIndex = 10;
            this.ledgerEdit.SelectedIndexChanged += new System.EventHandler(this.OnUnitChanged);
            // 
            // dueDateLabel
            // 
            this.dueDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dueDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.dueDateLabel.Location = new System.Drawing.Point(248, 12);
            this.dueDateLabel.Name = StringTable.ains(1114685154);
            this.dueDateLabel.Size = new System.Drawing.Size(63, 13);
            this.dueDateLabel.TabIndex = 63;
            this.dueDateLabel.Text = StringTable.ains(1114641871);
            // 
            // directionInput
            // 
            this.directionInput.Location = new System.Drawing.Point(315, 9);
            this.directionInput.Name = "ComboBoxEdit2";
            this.directionInput.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.directionInput.Properties.ReadOnly = true;
            this.directionInput.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.directionInput.Properties.ValidateOnEnterKey = true;
            this.directionInput.Size = new System.Drawing.Size(143, 20);
            this.directionInput.TabIndex = 9;
            this.directionInput.Enter += new System.EventHandler(this.OnHelpTopicClick);
            // 
            // reserveLabel
            // 
            this.reserveLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.reserveLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.reserveLabel.Location = new System.Drawing.Point(279, 81);
            this.reserveLabel.Name = "labelControl10";
            this.reserveLabel.Size = new System.Drawing.Size(33, 13);
            this.reserveLabel.TabIndex = 60;
            this.reserveLabel.Text = "SĐT";
            // 
            // deliveryLabel
            // 
            this.deliveryLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.deliveryLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.deliveryLabel.Location = new System.Drawing.Point(248, 58);
            this.deliveryLabel.Name = StringTable.ains(1114685248);
            this.deliveryLabel.Size = new System.Drawing.Size(63, 13);
            this.deliveryLabel.TabIndex = 59;
            this.deliveryLabel.Text = StringTable.ains(1114685307);
            // 
            // taxLabel
            // 
            this.taxLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.taxLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.taxLabel.Location = new System.Drawing.Point(4, 58);
            this.taxLabel.Name = StringTable.ains(1114757481);
            this.taxLabel.Size = new System.Drawing.Size(76, 13);
            this.taxLabel.TabIndex = 57;
            this.taxLabel.Text = StringTable.ains(1114699707);
            // 
            // totalLabel
            // 
            this.totalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.totalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.totalLabel.Location = new System.Drawing.Point(4, 35);
            this.totalLabel.Name = StringTable.ains(1114700685);
            this.totalLabel.Size = new System.Drawing.Size(76, 13);
            this.totalLabel.TabIndex = 56;
            this.totalLabel.Text = StringTable.ains(1114700721);
            // 
            // discountLabel
            // 
            this.discountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.discountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.discountLabel.Location = new System.Drawing.Point(4, 12);
            this.discountLabel.Name = StringTable.ains(1114685097);
            this.discountLabel.Size = new System.Drawing.Size(76, 13);
            this.discountLabel.TabIndex = 55;
            this.discountLabel.Text = StringTable.ains(1114700705);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.modeComboBox);
            this.bottomPanel.Controls.Add(this.unitLabel);
            this.bottomPanel.Controls.Add(this.taxRateLabel);
            this.bottomPanel.Controls.Add(this.paymentLabel);
            this.bottomPanel.Controls.Add(this.noteLabel);
            this.bottomPanel.Controls.Add(this.dateStampEdit);
            this.bottomPanel.Controls.Add(this.currencyEdit);
            this.bottomPanel.Controls.Add(this.codeEdit);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.bottomPanel.Location = new System.Drawing.Point(659, 0);
            this.bottomPanel.Name = "Panel7";
            this.bottomPanel.Size = new System.Drawing.Size(135, 104);
            this.bottomPanel.TabIndex = 11;
            // 
            // modeComboBox
            // 
            this.modeComboBox.Location = new System.Drawing.Point(64, 78);
            this.modeComboBox.Name = "ComboBoxEdit4";
            this.modeComboBox.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modeComboBox.Properties.Appearance.Options.UseFont = true;
            this.modeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.modeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.modeComboBox.Size = new System.Drawing.Size(63, 20);
            this.modeComboBox.TabIndex = 73;
            this.modeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnModeChanged);
            this.modeComboBox.EditValueChanged += new System.EventHandler(this.ReloadAndRefresh);
            // 
            // unitLabel
            // 
            this.unitLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unitLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.unitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.unitLabel.Location = new System.Drawing.Point(25, 81);
            this.unitLabel.Name = "labelControl16";
            this.unitLabel.Size = new System.Drawing.Size(33, 13);
            this.unitLabel.TabIndex = 74;
            this.unitLabel.Text = "Ngày";
            // 
            // taxRateLabel
            // 
            this.taxRateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.taxRateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.taxRateLabel.Location = new System.Drawing.Point(11, 58);
            this.taxRateLabel.Name = StringTable.ains(1114641818);
            this.taxRateLabel.Size = new System.Drawing.Size(47, 13);
            this.taxRateLabel.TabIndex = 67;
            this.taxRateLabel.Text = StringTable.ains(1114699862);
            // 
            // paymentLabel
            // 
            this.paymentLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.paymentLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.paymentLabel.Location = new System.Drawing.Point(9, 35);
            this.paymentLabel.Name = StringTable.ains(1114699844);
            this.paymentLabel.Size = new System.Drawing.Size(49, 13);
            this.paymentLabel.TabIndex = 61;
            this.paymentLabel.Text = StringTable.ains(1114699881);
            // 
            // noteLabel
            // 
            this.noteLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.noteLabel.Location = new System.Drawing.Point(9, 12);
            this.noteLabel.Name = StringTable.ains(1114699878);
            this.noteLabel.Size = new System.Drawing.Size(49, 13);
            this.noteLabel.TabIndex = 60;
            this.noteLabel.Text = StringTable.ains(1114699787);
            // 
            // summaryPanel
            // 
            this.summaryPanel.Controls.Add(this.infoLabel);
            this.summaryPanel.Controls.Add(this.imagePicture);
            this.summaryPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.summaryPanel.Location = new System.Drawing.Point(668, 104);
            this.summaryPanel.Name = StringTable.ains(1114780122);
            this.summaryPanel.Size = new System.Drawing.Size(126, 153);
            this.summaryPanel.TabIndex = 9;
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
            // lotColumn
            // 
            this.lotColumn.Caption = StringTable.ains(1114795800);
            this.lotColumn.FieldName = StringTable.ains(1114887174);
            this.lotColumn.Name = StringTable.ains(1114795800);
            // 
            // expiryColumn
            // 
            this.expiryColumn.Caption = StringTable.ains(1115457335);
            this.expiryColumn.FieldName = StringTable.ains(1115372079);
            this.expiryColumn.Name = StringTable.ains(1115457335);
            // 
            // DocumentEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 398);
            this.Controls.Add(this.itemsGrid);
            this.Controls.Add(this.summaryPanel);
            this.Controls.Add(this.footerPanel);
            this.Controls.Add(this.leftPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "DocumentEditForm";
            this.Text = "Danh sách mã vạch";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFormKeyDown);
            this.Resize += new System.EventHandler(this.ResizeNotesMemo);
            ((System.ComponentModel.ISupportInitialize)(this.customerLookUp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagePicture.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manualAmountEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountInput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStampEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateInput.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateInput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentNumberEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quantityRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.branchRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRepository.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.summaryGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountGridView)).EndInit();
            this.leftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties)).EndInit();
            this.rightPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grossEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.netEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adjustmentEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountEdit2.Properties)).EndInit();
            this.footerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.commentMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.branchLookUp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledgerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.directionInput.Properties)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.modeComboBox.Properties)).EndInit();
            this.summaryPanel.ResumeLayout(false);
            this.summaryPanel.PerformLayout();
            this.ResumeLayout(false);

		}
}
