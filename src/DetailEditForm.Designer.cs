public sealed partial class DetailEditForm : DevExpress.XtraEditors.XtraForm
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailEditForm));
        this.lookupEdit = new DevExpress.XtraEditors.LookUpEdit();
        this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
        this.copyButton = new DevExpress.XtraEditors.SimpleButton();
        this.descriptionEdit = new DevExpress.XtraEditors.TextEdit();
        this.averageEdit = new DevExpress.XtraEditors.TextEdit();
        this.addressLabel = new DevExpress.XtraEditors.LabelControl();
        this.transferNoEdit = new DevExpress.XtraEditors.TextEdit();
        this.advanceEdit = new DevExpress.XtraEditors.TextEdit();
        this.photoEdit = new DevExpress.XtraEditors.PictureEdit();
        this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.grossLabel = new DevExpress.XtraEditors.LabelControl();
        this.codeLabel = new DevExpress.XtraEditors.LabelControl();
        this.requesterLabel = new DevExpress.XtraEditors.LabelControl();
        this.balanceLabel = new DevExpress.XtraEditors.LabelControl();
        this.searchButton = new DevExpress.XtraEditors.SimpleButton();
        this.amountEdit = new DevExpress.XtraEditors.TextEdit();
        this.quantityEdit = new DevExpress.XtraEditors.TextEdit();
        this.totalEdit = new DevExpress.XtraEditors.TextEdit();
        this.valueEdit = new DevExpress.XtraEditors.TextEdit();
        this.sumEdit = new DevExpress.XtraEditors.TextEdit();
        this.requestNoEdit = new DevExpress.XtraEditors.TextEdit();
        this.rateEdit = new DevExpress.XtraEditors.TextEdit();
        this.stateEdit = new DevExpress.XtraEditors.TextEdit();
        this.locationComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.dateEdit = new DevExpress.XtraEditors.DateEdit();
        this.numberEdit = new DevExpress.XtraEditors.TextEdit();
        this.gridControl = new DevExpress.XtraGrid.GridControl();
        this.detailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.sortColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.idColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.ptCountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.codeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
        this.remarkRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.strengthColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.sourceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colFreight = new DevExpress.XtraGrid.Columns.GridColumn();
        this.packingColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.amountRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.codeColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.codeRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colInsurance = new DevExpress.XtraGrid.Columns.GridColumn();
        this.adminColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.paymentRepository = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.colBaseCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.nameRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colSurcharge = new DevExpress.XtraGrid.Columns.GridColumn();
        this.priceRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.remarkColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.realAmountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.quantityRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.customerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.stampColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.reportIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.nonCoverColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.valueRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.batchColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.percentRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.realPartyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.akfo = new DevExpress.XtraGrid.Columns.GridColumn();
        this.akfr = new DevExpress.XtraGrid.Columns.GridColumn();
        this.akgh = new DevExpress.XtraGrid.Columns.GridColumn();
        this.akhe = new DevExpress.XtraGrid.Columns.GridColumn();
        this.akiv = new DevExpress.XtraGrid.Columns.GridColumn();
        this.akix = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.itemNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colGrossValue = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dateRepository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.colNetValue = new DevExpress.XtraGrid.Columns.GridColumn();
        this.noteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.statusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
        this.mainPanel = new DevExpress.XtraEditors.PanelControl();
        this.commentEdit = new DevExpress.XtraEditors.TextEdit();
        this.ownerEdit = new DevExpress.XtraEditors.TextEdit();
        this.otherTaxEdit = new DevExpress.XtraEditors.TextEdit();
        this.feeEdit = new DevExpress.XtraEditors.TextEdit();
        this.settlementTypeEdit = new DevExpress.XtraEditors.TextEdit();
        this.itemTypeEdit = new DevExpress.XtraEditors.TextEdit();
        this.profitRateEdit = new DevExpress.XtraEditors.TextEdit();
        this.confirmButton = new DevExpress.XtraEditors.SimpleButton();
        this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
        this.removeButton = new DevExpress.XtraEditors.SimpleButton();
        this.printButton = new DevExpress.XtraEditors.SimpleButton();
        this.savePanel = new System.Windows.Forms.Panel();
        this.saveButton = new DevExpress.XtraEditors.SimpleButton();
        this.abortButton = new DevExpress.XtraEditors.SimpleButton();
        this.auxGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.itemGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.clockTimer = new System.Windows.Forms.Timer(this.components);
        this.headerPanel = new System.Windows.Forms.Panel();
        this.generateButton = new DevExpress.XtraEditors.SimpleButton();
        this.codeEdit = new DevExpress.XtraEditors.TextEdit();
        this.overLabel = new DevExpress.XtraEditors.LabelControl();
        this.clearButton = new DevExpress.XtraEditors.SimpleButton();
        this.agentButton = new DevExpress.XtraEditors.SimpleButton();
        this.extraEdit = new DevExpress.XtraEditors.TextEdit();
        this.daysSpinEdit = new DevExpress.XtraEditors.SpinEdit();
        this.dueDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.dueDateLabel = new DevExpress.XtraEditors.LabelControl();
        this.notesEdit = new DevExpress.XtraEditors.TextEdit();
        this.statusLabel2 = new DevExpress.XtraEditors.LabelControl();
        this.footerPanel = new System.Windows.Forms.Panel();
        this.internalLabel = new DevExpress.XtraEditors.LabelControl();
        this.addItemButton = new DevExpress.XtraEditors.SimpleButton();
        this.adjustEdit = new DevExpress.XtraEditors.TextEdit();
        this.adjustLabel = new DevExpress.XtraEditors.LabelControl();
        this.linkButton = new DevExpress.XtraEditors.SimpleButton();
        this.filterLabel = new DevExpress.XtraEditors.LabelControl();
        this.adjustmentEdit = new DevExpress.XtraEditors.TextEdit();
        this.categorySixButton = new DevExpress.XtraEditors.SimpleButton();
        this.discountTotalEdit = new DevExpress.XtraEditors.TextEdit();
        this.discountLabel = new DevExpress.XtraEditors.LabelControl();
        this.countEdit = new DevExpress.XtraEditors.TextEdit();
        this.calculateButton = new DevExpress.XtraEditors.SimpleButton();
        this.exportButton = new DevExpress.XtraEditors.SimpleButton();
        this.helpButton = new DevExpress.XtraEditors.SimpleButton();
        this.editRowButton = new DevExpress.XtraEditors.SimpleButton();
        this.deleteRowButton = new DevExpress.XtraEditors.SimpleButton();
        this.addRowButton = new DevExpress.XtraEditors.SimpleButton();
        this.paidLabel = new DevExpress.XtraEditors.LabelControl();
        this.changeLabel = new DevExpress.XtraEditors.LabelControl();
        this.changeEdit = new DevExpress.XtraEditors.TextEdit();
        this.paidEdit = new DevExpress.XtraEditors.TextEdit();
        this.topPanel = new System.Windows.Forms.Panel();
        this.importButton = new DevExpress.XtraEditors.SimpleButton();
        this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
        this.paymentLabel = new DevExpress.XtraEditors.LabelControl();
        this.accountComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.referenceLabel = new DevExpress.XtraEditors.LabelControl();
        this.contactLabel = new DevExpress.XtraEditors.LabelControl();
        this.captionLabel = new DevExpress.XtraEditors.LabelControl();
        this.typeLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateLabel = new DevExpress.XtraEditors.LabelControl();
        this.dueLabel = new DevExpress.XtraEditors.LabelControl();
        this.infoPanel = new System.Windows.Forms.Panel();
        this.typeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.noteLabel = new DevExpress.XtraEditors.LabelControl();
        this.secondCopyLabel = new DevExpress.XtraEditors.LabelControl();
        this.vatLabel = new DevExpress.XtraEditors.LabelControl();
        this.balanceLabel2 = new DevExpress.XtraEditors.LabelControl();
        this.memoLabel = new DevExpress.XtraEditors.LabelControl();
        this.photoPanel = new System.Windows.Forms.Panel();
        this.statusLabel = new DevExpress.XtraEditors.LabelControl();
        this.bottomPanel = new System.Windows.Forms.Panel();
        this.tabControl = new DevExpress.XtraTab.XtraTabControl();
        this.generalTab = new DevExpress.XtraTab.XtraTabPage();
        this.historyTab = new DevExpress.XtraTab.XtraTabPage();
        ((System.ComponentModel.ISupportInitialize)(this.lookupEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.averageEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.transferNoEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.advanceEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.photoEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.totalEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.valueEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sumEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.requestNoEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.stateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.locationComboBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numberEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.remarkRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.paymentRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.valueRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.percentRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.unitRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
        this.buttonPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
        this.mainPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.commentEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ownerEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.otherTaxEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.feeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.settlementTypeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemTypeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.profitRateEdit.Properties)).BeginInit();
        this.savePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.auxGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemGridView)).BeginInit();
        this.headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.extraEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.daysSpinEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.notesEdit.Properties)).BeginInit();
        this.footerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.adjustEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.adjustmentEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountTotalEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.countEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.changeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.paidEdit.Properties)).BeginInit();
        this.topPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.accountComboBox.Properties)).BeginInit();
        this.infoPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.typeComboBox.Properties)).BeginInit();
        this.photoPanel.SuspendLayout();
        this.bottomPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
        this.tabControl.SuspendLayout();
        this.SuspendLayout();
        // 
        // lookupEdit
        // 
        this.lookupEdit.Location = new System.Drawing.Point(82, 55);
        this.lookupEdit.Name = "lookupEdit";
        this.lookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookupEdit.Properties.NullText = "";
        this.lookupEdit.Size = new System.Drawing.Size(129, 20);
        this.lookupEdit.TabIndex = 5;
        this.lookupEdit.EditValueChanged += new System.EventHandler(this.LoadRecordDetails);
        this.lookupEdit.Enter += new System.EventHandler(this.OnPrintClick);
        // 
        // refreshButton
        // 
        this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject("refreshButton.Image")));
        this.refreshButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.refreshButton.Location = new System.Drawing.Point(415, 7);
        this.refreshButton.Name = "refreshButton";
        this.refreshButton.Size = new System.Drawing.Size(28, 24);
        this.refreshButton.TabIndex = 10;
        this.refreshButton.TabStop = false;
        this.refreshButton.Click += new System.EventHandler(this.OnSearchRequested);
        // 
        // copyButton
        // 
        this.copyButton.Location = new System.Drawing.Point(145, 6);
        this.copyButton.Name = "copyButton";
        this.copyButton.Size = new System.Drawing.Size(67, 23);
        this.copyButton.TabIndex = 2;
        this.copyButton.TabStop = false;
        this.copyButton.Text = "..";
        this.copyButton.Click += new System.EventHandler(this.EditSelectedRow);
        this.copyButton.Enter += new System.EventHandler(this.OnFindMenuClick);
        // 
        // descriptionEdit
        // 
        this.descriptionEdit.Enabled = false;
        this.descriptionEdit.Location = new System.Drawing.Point(52, 55);
        this.descriptionEdit.Name = "descriptionEdit";
        this.descriptionEdit.Size = new System.Drawing.Size(63, 20);
        this.descriptionEdit.TabIndex = 5;
        // 
        // averageEdit
        // 
        this.averageEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.averageEdit.Location = new System.Drawing.Point(144, 99);
        this.averageEdit.Name = "averageEdit";
        this.averageEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.averageEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.averageEdit.Properties.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.averageEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.averageEdit.Properties.EditFormat.FormatString = "#,##0;(#,##0)";
        this.averageEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.averageEdit.Properties.Mask.EditMask = "#,##0;(#,##0)";
        this.averageEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.averageEdit.Size = new System.Drawing.Size(125, 20);
        this.averageEdit.TabIndex = 13;
        this.averageEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.OnSpinEditHandled);
        this.averageEdit.EditValueChanged += new System.EventHandler(this.NormalizeAmountEdit);
        this.averageEdit.Enter += new System.EventHandler(this.OnCopyMenuClick);
        // 
        // addressLabel
        // 
        this.addressLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.addressLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.addressLabel.Location = new System.Drawing.Point(300, 10);
        this.addressLabel.Name = "addressLabel";
        this.addressLabel.Size = new System.Drawing.Size(60, 13);
        this.addressLabel.TabIndex = 15;
        this.addressLabel.Text = "การรักษา :";
        // 
        // transferNoEdit
        // 
        this.transferNoEdit.Location = new System.Drawing.Point(315, 9);
        this.transferNoEdit.Name = "transferNoEdit";
        this.transferNoEdit.Properties.ReadOnly = true;
        this.transferNoEdit.Properties.ValidateOnEnterKey = true;
        this.transferNoEdit.Size = new System.Drawing.Size(96, 20);
        this.transferNoEdit.TabIndex = 9;
        this.transferNoEdit.Enter += new System.EventHandler(this.OnExportClick);
        this.transferNoEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnF3KeyDown);
        // 
        // advanceEdit
        // 
        this.advanceEdit.Location = new System.Drawing.Point(315, 78);
        this.advanceEdit.Name = "advanceEdit";
        this.advanceEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.advanceEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.advanceEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.advanceEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.advanceEdit.Properties.ValidateOnEnterKey = true;
        this.advanceEdit.Size = new System.Drawing.Size(96, 20);
        this.advanceEdit.TabIndex = 16;
        this.advanceEdit.EditValueChanged += new System.EventHandler(this.OnQuantityLeave);
        this.advanceEdit.Enter += new System.EventHandler(this.OnSettingsClick);
        // 
        // photoEdit
        // 
        this.photoEdit.Location = new System.Drawing.Point(6, 6);
        this.photoEdit.Name = "photoEdit";
        this.photoEdit.Properties.NullText = "(no image)";
        this.photoEdit.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
        this.photoEdit.Properties.ReadOnly = true;
        this.photoEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        this.photoEdit.Size = new System.Drawing.Size(115, 104);
        this.photoEdit.TabIndex = 0;
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(5, 6);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(67, 23);
        this.cancelButton.TabIndex = 0;
        this.cancelButton.TabStop = false;
        this.cancelButton.Text = "แก้ไข";
        this.cancelButton.Click += new System.EventHandler(this.DeleteSelectedRow);
        this.cancelButton.Enter += new System.EventHandler(this.OnRedoMenuClick);
        // 
        // grossLabel
        // 
        this.grossLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.grossLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.grossLabel.Location = new System.Drawing.Point(22, 101);
        this.grossLabel.Name = "grossLabel";
        this.grossLabel.Size = new System.Drawing.Size(62, 13);
        this.grossLabel.TabIndex = 11;
        this.grossLabel.Text = "เฉลี่ยรายคน";
        // 
        // codeLabel
        // 
        this.codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.codeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.codeLabel.Location = new System.Drawing.Point(22, 79);
        this.codeLabel.Name = "codeLabel";
        this.codeLabel.Size = new System.Drawing.Size(62, 13);
        this.codeLabel.TabIndex = 7;
        this.codeLabel.Text = "ผู้รับการรักษา :";
        // 
        // requesterLabel
        // 
        this.requesterLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.requesterLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.requesterLabel.Location = new System.Drawing.Point(22, 33);
        this.requesterLabel.Name = "requesterLabel";
        this.requesterLabel.Size = new System.Drawing.Size(62, 13);
        this.requesterLabel.TabIndex = 3;
        this.requesterLabel.Text = "ผู้เบิก/ ที่อยู่ :";
        // 
        // balanceLabel
        // 
        this.balanceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.balanceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.balanceLabel.Location = new System.Drawing.Point(24, 10);
        this.balanceLabel.Name = "balanceLabel";
        this.balanceLabel.Size = new System.Drawing.Size(62, 13);
        this.balanceLabel.TabIndex = 0;
        this.balanceLabel.Text = "ใบเสร็จ / HN :";
        // 
        // searchButton
        // 
        this.searchButton.Image = ((System.Drawing.Image)(resources.GetObject("searchButton.Image")));
        this.searchButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.searchButton.Location = new System.Drawing.Point(215, 53);
        this.searchButton.Name = "searchButton";
        this.searchButton.Size = new System.Drawing.Size(28, 24);
        this.searchButton.TabIndex = 6;
        this.searchButton.TabStop = false;
        this.searchButton.Click += new System.EventHandler(this.LookupLinkedRecord);
        // 
        // amountEdit
        // 
        this.amountEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.amountEdit.Location = new System.Drawing.Point(88, 76);
        this.amountEdit.Name = "amountEdit";
        this.amountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.amountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.amountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountEdit.Properties.Mask.EditMask = "#,##0;(#,##0)";
        this.amountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.amountEdit.Properties.ValidateOnEnterKey = true;
        this.amountEdit.Size = new System.Drawing.Size(50, 20);
        this.amountEdit.TabIndex = 8;
        this.amountEdit.EditValueChanged += new System.EventHandler(this.NormalizeRateEdit);
        this.amountEdit.Click += new System.EventHandler(this.OnEditAmountClick);
        this.amountEdit.Enter += new System.EventHandler(this.OnCloseMenuClick);
        // 
        // quantityEdit
        // 
        this.quantityEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.quantityEdit.Location = new System.Drawing.Point(88, 53);
        this.quantityEdit.Name = "quantityEdit";
        this.quantityEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.quantityEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.quantityEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.quantityEdit.Properties.Mask.EditMask = "#,##0;(#,##0)";
        this.quantityEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.quantityEdit.Properties.ValidateOnEnterKey = true;
        this.quantityEdit.Size = new System.Drawing.Size(50, 20);
        this.quantityEdit.TabIndex = 6;
        this.quantityEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.OnSpinUpHandled);
        this.quantityEdit.EditValueChanged += new System.EventHandler(this.RecalculateTax);
        this.quantityEdit.Enter += new System.EventHandler(this.OnAboutClick);
        // 
        // totalEdit
        // 
        this.totalEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.totalEdit.Enabled = false;
        this.totalEdit.Location = new System.Drawing.Point(144, 76);
        this.totalEdit.Name = "totalEdit";
        this.totalEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.totalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.totalEdit.Properties.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.totalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.totalEdit.Properties.Mask.EditMask = "#,##0;(#,##0)";
        this.totalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.totalEdit.Size = new System.Drawing.Size(125, 20);
        this.totalEdit.TabIndex = 9;
        this.totalEdit.EditValueChanged += new System.EventHandler(this.OnRecalcRequested);
        // 
        // valueEdit
        // 
        this.valueEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.valueEdit.Location = new System.Drawing.Point(144, 53);
        this.valueEdit.Name = "valueEdit";
        this.valueEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.valueEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.valueEdit.Properties.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.valueEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.valueEdit.Properties.Mask.EditMask = "#,##0;(#,##0)";
        this.valueEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.valueEdit.Properties.ValidateOnEnterKey = true;
        this.valueEdit.Size = new System.Drawing.Size(125, 20);
        this.valueEdit.TabIndex = 7;
        this.valueEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.OnSpinDownHandled);
        this.valueEdit.EditValueChanged += new System.EventHandler(this.RecalculatePercent);
        this.valueEdit.Enter += new System.EventHandler(this.OnLogClick);
        // 
        // sumEdit
        // 
        this.sumEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.sumEdit.Enabled = false;
        this.sumEdit.Location = new System.Drawing.Point(144, 7);
        this.sumEdit.Name = "sumEdit";
        this.sumEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.sumEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.sumEdit.Properties.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.sumEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.sumEdit.Properties.Mask.EditMask = "#,##0;(#,##0)";
        this.sumEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.sumEdit.Size = new System.Drawing.Size(125, 20);
        this.sumEdit.TabIndex = 2;
        this.sumEdit.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
        // 
        // requestNoEdit
        // 
        this.requestNoEdit.Enabled = false;
        this.requestNoEdit.Location = new System.Drawing.Point(52, 32);
        this.requestNoEdit.Name = "requestNoEdit";
        this.requestNoEdit.Size = new System.Drawing.Size(63, 20);
        this.requestNoEdit.TabIndex = 3;
        // 
        // rateEdit
        // 
        this.rateEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.rateEdit.Enabled = false;
        this.rateEdit.Location = new System.Drawing.Point(363, 7);
        this.rateEdit.Name = "rateEdit";
        this.rateEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.rateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.rateEdit.Properties.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.rateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.rateEdit.Properties.Mask.EditMask = "#,##0;(#,##0)";
        this.rateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.rateEdit.Size = new System.Drawing.Size(125, 20);
        this.rateEdit.TabIndex = 16;
        // 
        // stateEdit
        // 
        this.stateEdit.Enabled = false;
        this.stateEdit.Location = new System.Drawing.Point(52, 9);
        this.stateEdit.Name = "stateEdit";
        this.stateEdit.Size = new System.Drawing.Size(63, 20);
        this.stateEdit.TabIndex = 1;
        // 
        // locationComboBox
        // 
        this.locationComboBox.Location = new System.Drawing.Point(315, 55);
        this.locationComboBox.Name = "locationComboBox";
        this.locationComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.locationComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.locationComboBox.Properties.ValidateOnEnterKey = true;
        this.locationComboBox.Size = new System.Drawing.Size(96, 20);
        this.locationComboBox.TabIndex = 14;
        this.locationComboBox.SelectedIndexChanged += new System.EventHandler(this.ResolveCodeFromText);
        this.locationComboBox.Enter += new System.EventHandler(this.OnRefreshClick);
        // 
        // dateEdit
        // 
        this.dateEdit.EditValue = null;
        this.dateEdit.Location = new System.Drawing.Point(82, 32);
        this.dateEdit.Name = "dateEdit";
        this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
        this.dateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        this.dateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy";
        this.dateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        this.dateEdit.Properties.Mask.EditMask = "dd/MM/yyyy";
        this.dateEdit.Properties.ValidateOnEnterKey = true;
        this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEdit.Size = new System.Drawing.Size(129, 20);
        this.dateEdit.TabIndex = 3;
        this.dateEdit.EditValueChanged += new System.EventHandler(this.OnDiscountChanged);
        this.dateEdit.Enter += new System.EventHandler(this.OnViewDetailClick);
        // 
        // numberEdit
        // 
        this.numberEdit.Location = new System.Drawing.Point(82, 9);
        this.numberEdit.Name = "numberEdit";
        this.numberEdit.Properties.MaxLength = 46;
        this.numberEdit.Properties.ValidateOnEnterKey = true;
        this.numberEdit.Size = new System.Drawing.Size(129, 20);
        this.numberEdit.TabIndex = 1;
        this.numberEdit.EditValueChanged += new System.EventHandler(this.OnFieldTextChanged);
        this.numberEdit.Enter += new System.EventHandler(this.OnViewSummaryClick);
        this.numberEdit.Leave += new System.EventHandler(this.CompareSearchText);
        // 
        // gridControl
        // 
        this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridControl.Location = new System.Drawing.Point(0, 104);
        this.gridControl.MainView = this.detailGridView;
        this.gridControl.Name = "gridControl";
        this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.codeRepository,
        this.nameRepository,
        this.priceRepository,
        this.amountRepository,
        this.quantityRepository,
        this.paymentRepository,
        this.remarkRepository,
        this.valueRepository,
        this.percentRepository,
        this.unitRepository,
        this.dateRepository});
        this.gridControl.Size = new System.Drawing.Size(739, 136);
        this.gridControl.TabIndex = 1;
        this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.detailGridView});
        this.gridControl.Enter += new System.EventHandler(this.OnFormDeactivate);
        this.gridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDownDispatch);
        this.gridControl.Leave += new System.EventHandler(this.OnFormActivate);
        // 
        // detailGridView
        // 
        this.detailGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.sortColumn,
        this.idColumn,
        this.ptCountColumn,
        this.unitColumn,
        this.codeColumn,
        this.colUnit,
        this.colCode,
        this.strengthColumn,
        this.sourceColumn,
        this.colFreight,
        this.packingColumn,
        this.codeColumn2,
        this.colInsurance,
        this.adminColumn,
        this.colBaseCost,
        this.colSurcharge,
        this.remarkColumn,
        this.realAmountColumn,
        this.customerColumn,
        this.stampColumn,
        this.reportIdColumn,
        this.nonCoverColumn,
        this.batchColumn,
        this.realPartyColumn,
        this.akfo,
        this.akfr,
        this.akgh,
        this.akhe,
        this.akiv,
        this.akix,
        this.itemNameColumn,
        this.colGrossValue,
        this.colNetValue,
        this.noteColumn,
        this.statusColumn});
        this.detailGridView.GridControl = this.gridControl;
        this.detailGridView.Name = "detailGridView";
        this.detailGridView.OptionsNavigation.AutoMoveRowFocus = false;
        this.detailGridView.OptionsNavigation.UseTabKey = false;
        this.detailGridView.OptionsSelection.MultiSelect = true;
        this.detailGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        this.detailGridView.OptionsView.ShowGroupPanel = false;
        this.detailGridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.OnRowCellClick);
        this.detailGridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.NormalizeCellValue);
        this.detailGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnPopupMenuShowing);
        this.detailGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.ApplyModeState);
        this.detailGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.OnInitNewRow);
        this.detailGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnFocusedRowChanged);
        this.detailGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnGridCellValueChanged);
        this.detailGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnCellValueChanged);
        this.detailGridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.OnInvalidRowException);
        this.detailGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.OnValidateRow);
        this.detailGridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.OnRowObjectChanged);
        this.detailGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnNextKeyDown);
        this.detailGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.OnValidateEditor);
        // 
        // sortColumn
        // 
        this.sortColumn.Caption = "ลำดับ";
        this.sortColumn.FieldName = "itemno";
        this.sortColumn.Name = "sortColumn";
        this.sortColumn.Width = 40;
        // 
        // idColumn
        // 
        this.idColumn.Caption = "เลือก";
        this.idColumn.FieldName = "label_1";
        this.idColumn.Name = "idColumn";
        this.idColumn.Width = 30;
        // 
        // ptCountColumn
        // 
        this.ptCountColumn.Caption = "PTCountID";
        this.ptCountColumn.FieldName = "PTCountID";
        this.ptCountColumn.Name = "ptCountColumn";
        // 
        // unitColumn
        // 
        this.unitColumn.Caption = "SLIPID";
        this.unitColumn.FieldName = "SLIPID";
        this.unitColumn.Name = "unitColumn";
        // 
        // codeColumn
        // 
        this.codeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.codeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.codeColumn.Caption = "วัน";
        this.codeColumn.FieldName = "Date";
        this.codeColumn.Name = "codeColumn";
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
        // colUnit
        // 
        this.colUnit.AppearanceHeader.Options.UseTextOptions = true;
        this.colUnit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colUnit.Caption = "หน่วยนับ";
        this.colUnit.ColumnEdit = this.remarkRepository;
        this.colUnit.FieldName = "Unit";
        this.colUnit.Name = "colUnit";
        this.colUnit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colUnit.OptionsFilter.AllowAutoFilter = false;
        this.colUnit.OptionsFilter.AllowFilter = false;
        this.colUnit.Visible = true;
        this.colUnit.VisibleIndex = 1;
        this.colUnit.Width = 47;
        // 
        // remarkRepository
        // 
        this.remarkRepository.AutoHeight = false;
        this.remarkRepository.Name = "remarkRepository";
        // 
        // colCode
        // 
        this.colCode.AppearanceHeader.Options.UseTextOptions = true;
        this.colCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colCode.Caption = "รายการ";
        this.colCode.FieldName = "Medicine";
        this.colCode.Name = "colCode";
        this.colCode.OptionsColumn.AllowEdit = false;
        this.colCode.OptionsColumn.AllowFocus = false;
        this.colCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colCode.OptionsColumn.ReadOnly = true;
        this.colCode.OptionsFilter.AllowAutoFilter = false;
        this.colCode.OptionsFilter.AllowFilter = false;
        this.colCode.Visible = true;
        this.colCode.VisibleIndex = 2;
        this.colCode.Width = 130;
        // 
        // strengthColumn
        // 
        this.strengthColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.strengthColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.strengthColumn.Caption = "ความแรง";
        this.strengthColumn.FieldName = "Strength";
        this.strengthColumn.Name = "strengthColumn";
        this.strengthColumn.OptionsColumn.AllowEdit = false;
        this.strengthColumn.OptionsColumn.AllowFocus = false;
        this.strengthColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.strengthColumn.OptionsFilter.AllowAutoFilter = false;
        this.strengthColumn.OptionsFilter.AllowFilter = false;
        this.strengthColumn.Visible = true;
        this.strengthColumn.VisibleIndex = 3;
        this.strengthColumn.Width = 45;
        // 
        // sourceColumn
        // 
        this.sourceColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.sourceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.sourceColumn.Caption = "แหล่งจ่าย";
        this.sourceColumn.FieldName = "จ่าย";
        this.sourceColumn.Name = "sourceColumn";
        this.sourceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.sourceColumn.OptionsFilter.AllowAutoFilter = false;
        this.sourceColumn.OptionsFilter.AllowFilter = false;
        this.sourceColumn.Visible = true;
        this.sourceColumn.VisibleIndex = 4;
        this.sourceColumn.Width = 45;
        // 
        // colFreight
        // 
        this.colFreight.AppearanceHeader.Options.UseTextOptions = true;
        this.colFreight.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colFreight.Caption = "คงเหลือ";
        this.colFreight.FieldName = "Balance";
        this.colFreight.Name = "colFreight";
        this.colFreight.OptionsColumn.AllowEdit = false;
        this.colFreight.OptionsColumn.AllowFocus = false;
        this.colFreight.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colFreight.OptionsFilter.AllowAutoFilter = false;
        this.colFreight.OptionsFilter.AllowFilter = false;
        this.colFreight.Visible = true;
        this.colFreight.VisibleIndex = 5;
        this.colFreight.Width = 50;
        // 
        // packingColumn
        // 
        this.packingColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.packingColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.packingColumn.Caption = "จำนวนที่กำหนด";
        this.packingColumn.ColumnEdit = this.amountRepository;
        this.packingColumn.FieldName = "PACKING";
        this.packingColumn.Name = "packingColumn";
        this.packingColumn.OptionsColumn.AllowEdit = false;
        this.packingColumn.OptionsColumn.AllowFocus = false;
        this.packingColumn.OptionsColumn.ReadOnly = true;
        this.packingColumn.OptionsFilter.AllowAutoFilter = false;
        this.packingColumn.OptionsFilter.AllowFilter = false;
        this.packingColumn.Visible = true;
        this.packingColumn.VisibleIndex = 6;
        this.packingColumn.Width = 38;
        // 
        // amountRepository
        // 
        this.amountRepository.Appearance.Options.UseTextOptions = true;
        this.amountRepository.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.amountRepository.AutoHeight = false;
        this.amountRepository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountRepository.Mask.EditMask = "#,##0;(#,##0)";
        this.amountRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.amountRepository.Name = "amountRepository";
        // 
        // codeColumn2
        // 
        this.codeColumn2.AppearanceHeader.Options.UseTextOptions = true;
        this.codeColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.codeColumn2.Caption = "Quantity";
        this.codeColumn2.ColumnEdit = this.codeRepository;
        this.codeColumn2.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.codeColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.codeColumn2.FieldName = "Quantity";
        this.codeColumn2.Name = "codeColumn2";
        this.codeColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.codeColumn2.OptionsFilter.AllowAutoFilter = false;
        this.codeColumn2.OptionsFilter.AllowFilter = false;
        this.codeColumn2.Visible = true;
        this.codeColumn2.VisibleIndex = 7;
        this.codeColumn2.Width = 38;
        // 
        // codeRepository
        // 
        this.codeRepository.AutoHeight = false;
        this.codeRepository.Mask.EditMask = "#,##0;(#,##0)";
        this.codeRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.codeRepository.Name = "codeRepository";
        // 
        // colInsurance
        // 
        this.colInsurance.AppearanceHeader.Options.UseTextOptions = true;
        this.colInsurance.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colInsurance.Caption = "เกรน";
        this.colInsurance.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.colInsurance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colInsurance.FieldName = "Gren";
        this.colInsurance.Name = "colInsurance";
        this.colInsurance.OptionsColumn.AllowEdit = false;
        this.colInsurance.OptionsColumn.AllowFocus = false;
        this.colInsurance.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colInsurance.OptionsFilter.AllowAutoFilter = false;
        this.colInsurance.OptionsFilter.AllowFilter = false;
        this.colInsurance.Visible = true;
        this.colInsurance.VisibleIndex = 8;
        this.colInsurance.Width = 40;
        // 
        // adminColumn
        // 
        this.adminColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.adminColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.adminColumn.Caption = "Admin";
        this.adminColumn.ColumnEdit = this.paymentRepository;
        this.adminColumn.FieldName = "Admin";
        this.adminColumn.Name = "adminColumn";
        this.adminColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.adminColumn.OptionsFilter.AllowAutoFilter = false;
        this.adminColumn.OptionsFilter.AllowFilter = false;
        this.adminColumn.Visible = true;
        this.adminColumn.VisibleIndex = 9;
        this.adminColumn.Width = 33;
        // 
        // paymentRepository
        // 
        this.paymentRepository.AutoHeight = false;
        this.paymentRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.paymentRepository.Name = "paymentRepository";
        // 
        // colBaseCost
        // 
        this.colBaseCost.AppearanceHeader.Options.UseTextOptions = true;
        this.colBaseCost.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colBaseCost.Caption = "Amount";
        this.colBaseCost.ColumnEdit = this.nameRepository;
        this.colBaseCost.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.colBaseCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colBaseCost.FieldName = "Amount";
        this.colBaseCost.Name = "colBaseCost";
        this.colBaseCost.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colBaseCost.OptionsFilter.AllowAutoFilter = false;
        this.colBaseCost.OptionsFilter.AllowFilter = false;
        this.colBaseCost.Visible = true;
        this.colBaseCost.VisibleIndex = 10;
        this.colBaseCost.Width = 62;
        // 
        // nameRepository
        // 
        this.nameRepository.AutoHeight = false;
        this.nameRepository.Mask.EditMask = "#,##0;(#,##0)";
        this.nameRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.nameRepository.Name = "nameRepository";
        // 
        // colSurcharge
        // 
        this.colSurcharge.AppearanceHeader.Options.UseTextOptions = true;
        this.colSurcharge.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colSurcharge.Caption = "ราคาต่อหน่วย";
        this.colSurcharge.ColumnEdit = this.priceRepository;
        this.colSurcharge.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.colSurcharge.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colSurcharge.FieldName = "AmtUnit";
        this.colSurcharge.Name = "colSurcharge";
        this.colSurcharge.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colSurcharge.OptionsFilter.AllowAutoFilter = false;
        this.colSurcharge.OptionsFilter.AllowFilter = false;
        this.colSurcharge.Visible = true;
        this.colSurcharge.VisibleIndex = 11;
        this.colSurcharge.Width = 31;
        // 
        // priceRepository
        // 
        this.priceRepository.AutoHeight = false;
        this.priceRepository.Mask.EditMask = "#,##0;(#,##0)";
        this.priceRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.priceRepository.Name = "priceRepository";
        // 
        // remarkColumn
        // 
        this.remarkColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.remarkColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.remarkColumn.Caption = "Remark";
        this.remarkColumn.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.remarkColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.remarkColumn.FieldName = "Remark";
        this.remarkColumn.Name = "remarkColumn";
        this.remarkColumn.OptionsColumn.AllowEdit = false;
        this.remarkColumn.OptionsColumn.AllowFocus = false;
        this.remarkColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.remarkColumn.OptionsColumn.ReadOnly = true;
        this.remarkColumn.OptionsFilter.AllowAutoFilter = false;
        this.remarkColumn.OptionsFilter.AllowFilter = false;
        this.remarkColumn.Visible = true;
        this.remarkColumn.VisibleIndex = 12;
        this.remarkColumn.Width = 81;
        // 
        // realAmountColumn
        // 
        this.realAmountColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.realAmountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.realAmountColumn.Caption = "ñ";
        this.realAmountColumn.ColumnEdit = this.quantityRepository;
        this.realAmountColumn.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.realAmountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.realAmountColumn.FieldName = "RealAmt";
        this.realAmountColumn.Name = "realAmountColumn";
        this.realAmountColumn.OptionsColumn.AllowEdit = false;
        this.realAmountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.realAmountColumn.OptionsColumn.ReadOnly = true;
        this.realAmountColumn.OptionsFilter.AllowAutoFilter = false;
        this.realAmountColumn.OptionsFilter.AllowFilter = false;
        this.realAmountColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
        this.realAmountColumn.Visible = true;
        this.realAmountColumn.VisibleIndex = 13;
        this.realAmountColumn.Width = 62;
        // 
        // quantityRepository
        // 
        this.quantityRepository.AutoHeight = false;
        this.quantityRepository.Mask.EditMask = "#,##0;(#,##0)";
        this.quantityRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.quantityRepository.Name = "quantityRepository";
        // 
        // customerColumn
        // 
        this.customerColumn.Caption = "GID";
        this.customerColumn.FieldName = "GID";
        this.customerColumn.Name = "customerColumn";
        // 
        // stampColumn
        // 
        this.stampColumn.Caption = "ÀÒÇÐè";
        this.stampColumn.FieldName = "Stamp";
        this.stampColumn.Name = "stampColumn";
        this.stampColumn.Width = 30;
        // 
        // reportIdColumn
        // 
        this.reportIdColumn.Caption = "amt_report";
        this.reportIdColumn.FieldName = "ID_Report";
        this.reportIdColumn.Name = "reportIdColumn";
        // 
        // nonCoverColumn
        // 
        this.nonCoverColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.nonCoverColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.nonCoverColumn.Caption = "ê§è  úÒ×Í";
        this.nonCoverColumn.ColumnEdit = this.valueRepository;
        this.nonCoverColumn.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.nonCoverColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.nonCoverColumn.FieldName = "Non_Cover";
        this.nonCoverColumn.Name = "nonCoverColumn";
        this.nonCoverColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.nonCoverColumn.OptionsFilter.AllowAutoFilter = false;
        this.nonCoverColumn.OptionsFilter.AllowFilter = false;
        this.nonCoverColumn.Width = 26;
        // 
        // valueRepository
        // 
        this.valueRepository.AutoHeight = false;
        this.valueRepository.Mask.EditMask = "#,##0;(#,##0)";
        this.valueRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.valueRepository.Name = "valueRepository";
        // 
        // batchColumn
        // 
        this.batchColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.batchColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.batchColumn.Caption = "¨èÒ·";
        this.batchColumn.ColumnEdit = this.percentRepository;
        this.batchColumn.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.batchColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.batchColumn.FieldName = "OPDCur";
        this.batchColumn.Name = "batchColumn";
        this.batchColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.batchColumn.OptionsFilter.AllowAutoFilter = false;
        this.batchColumn.OptionsFilter.AllowFilter = false;
        this.batchColumn.Width = 26;
        // 
        // percentRepository
        // 
        this.percentRepository.AutoHeight = false;
        this.percentRepository.Mask.EditMask = "#,##0;(#,##0)";
        this.percentRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.percentRepository.Name = "percentRepository";
        // 
        // realPartyColumn
        // 
        this.realPartyColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.realPartyColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.realPartyColumn.Caption = "á¾·Â";
        this.realPartyColumn.ColumnEdit = this.unitRepository;
        this.realPartyColumn.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.realPartyColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.realPartyColumn.FieldName = "RealPty";
        this.realPartyColumn.Name = "realPartyColumn";
        this.realPartyColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.realPartyColumn.OptionsFilter.AllowAutoFilter = false;
        this.realPartyColumn.OptionsFilter.AllowFilter = false;
        this.realPartyColumn.Width = 26;
        // 
        // unitRepository
        // 
        this.unitRepository.AutoHeight = false;
        this.unitRepository.Mask.EditMask = "#,##0;(#,##0)";
        this.unitRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.unitRepository.Name = "unitRepository";
        // 
        // itemNameColumn
        // 
        this.itemNameColumn.Caption = "รวมสุทธิ";
        this.itemNameColumn.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.itemNameColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.itemNameColumn.FieldName = "Total";
        this.itemNameColumn.Name = "itemNameColumn";
        this.itemNameColumn.OptionsColumn.AllowEdit = false;
        this.itemNameColumn.OptionsColumn.ReadOnly = true;
        // 
        // colGrossValue
        // 
        this.colGrossValue.AppearanceCell.Options.UseTextOptions = true;
        this.colGrossValue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colGrossValue.AppearanceHeader.Options.UseTextOptions = true;
        this.colGrossValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colGrossValue.Caption = "วันสิ้นอายุ";
        this.colGrossValue.ColumnEdit = this.dateRepository;
        this.colGrossValue.FieldName = "date_exp";
        this.colGrossValue.Name = "colGrossValue";
        this.colGrossValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colGrossValue.OptionsFilter.AllowAutoFilter = false;
        this.colGrossValue.OptionsFilter.AllowFilter = false;
        this.colGrossValue.Visible = true;
        this.colGrossValue.VisibleIndex = 14;
        // 
        // dateRepository
        // 
        this.dateRepository.AutoHeight = false;
        this.dateRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateRepository.Name = "dateRepository";
        this.dateRepository.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        // 
        // colNetValue
        // 
        this.colNetValue.AppearanceHeader.Options.UseTextOptions = true;
        this.colNetValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colNetValue.Caption = "เลขที่ล็อต";
        this.colNetValue.FieldName = "lotno";
        this.colNetValue.Name = "colNetValue";
        this.colNetValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colNetValue.OptionsFilter.AllowAutoFilter = false;
        this.colNetValue.OptionsFilter.AllowFilter = false;
        this.colNetValue.Visible = true;
        this.colNetValue.VisibleIndex = 15;
        // 
        // noteColumn
        // 
        this.noteColumn.Caption = "คืน";
        this.noteColumn.FieldName = "return";
        this.noteColumn.Name = "noteColumn";
        // 
        // statusColumn
        // 
        this.statusColumn.Caption = "ช่อง";
        this.statusColumn.FieldName = "Pocket";
        this.statusColumn.Name = "ช่อง";
        // 
        // mainPanel
        // 
        this.mainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.mainPanel.Controls.Add(this.commentEdit);
        this.mainPanel.Controls.Add(this.ownerEdit);
        this.mainPanel.Controls.Add(this.otherTaxEdit);
        this.mainPanel.Controls.Add(this.feeEdit);
        this.mainPanel.Controls.Add(this.settlementTypeEdit);
        this.mainPanel.Controls.Add(this.itemTypeEdit);
        this.mainPanel.Controls.Add(this.profitRateEdit);
        this.mainPanel.Location = new System.Drawing.Point(0, 0);
        this.mainPanel.Name = "mainPanel";
        this.mainPanel.Size = new System.Drawing.Size(490, 24);
        this.mainPanel.TabIndex = 7;
        this.mainPanel.Visible = false;
        // 
        // commentEdit
        // 
        this.commentEdit.Location = new System.Drawing.Point(3, 2);
        this.commentEdit.Name = "commentEdit";
        this.commentEdit.Size = new System.Drawing.Size(63, 20);
        this.commentEdit.TabIndex = 0;
        // 
        // ownerEdit
        // 
        this.ownerEdit.Location = new System.Drawing.Point(72, 2);
        this.ownerEdit.Name = "ownerEdit";
        this.ownerEdit.Size = new System.Drawing.Size(63, 20);
        this.ownerEdit.TabIndex = 1;
        // 
        // otherTaxEdit
        // 
        this.otherTaxEdit.Location = new System.Drawing.Point(141, 2);
        this.otherTaxEdit.Name = "otherTaxEdit";
        this.otherTaxEdit.Size = new System.Drawing.Size(63, 20);
        this.otherTaxEdit.TabIndex = 2;
        // 
        // feeEdit
        // 
        this.feeEdit.Location = new System.Drawing.Point(210, 2);
        this.feeEdit.Name = "feeEdit";
        this.feeEdit.Size = new System.Drawing.Size(63, 20);
        this.feeEdit.TabIndex = 3;
        // 
        // settlementTypeEdit
        // 
        this.settlementTypeEdit.Location = new System.Drawing.Point(279, 2);
        this.settlementTypeEdit.Name = "settlementTypeEdit";
        this.settlementTypeEdit.Size = new System.Drawing.Size(63, 20);
        this.settlementTypeEdit.TabIndex = 4;
        // 
        // itemTypeEdit
        // 
        this.itemTypeEdit.Location = new System.Drawing.Point(348, 2);
        this.itemTypeEdit.Name = "itemTypeEdit";
        this.itemTypeEdit.Size = new System.Drawing.Size(63, 20);
        this.itemTypeEdit.TabIndex = 5;
        // 
        // profitRateEdit
        // 
        this.profitRateEdit.Location = new System.Drawing.Point(417, 2);
        this.profitRateEdit.Name = "profitRateEdit";
        this.profitRateEdit.Size = new System.Drawing.Size(63, 20);
        this.profitRateEdit.TabIndex = 6;
        // 
        // akfo
        // 
        this.akfo.Name = "akfo";
        this.akfo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        // 
        // akfr
        // 
        this.akfr.Name = "akfr";
        this.akfr.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        // 
        // akgh
        // 
        this.akgh.Name = "akgh";
        this.akgh.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        // 
        // akhe
        // 
        this.akhe.Name = "akhe";
        this.akhe.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        // 
        // akiv
        // 
        this.akiv.Name = "akiv";
        this.akiv.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        // 
        // akix
        // 
        this.akix.Name = "akix";
        this.akix.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        // 
        // buttonPanel
        // 
        this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.buttonPanel.Controls.Add(this.confirmButton);
        this.buttonPanel.Controls.Add(this.deleteButton);
        this.buttonPanel.Controls.Add(this.removeButton);
        this.buttonPanel.Controls.Add(this.printButton);
        this.buttonPanel.Controls.Add(this.savePanel);
        this.buttonPanel.Controls.Add(this.abortButton);
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.buttonPanel.Location = new System.Drawing.Point(0, 127);
        this.buttonPanel.Name = "buttonPanel";
        this.buttonPanel.Size = new System.Drawing.Size(865, 36);
        this.buttonPanel.TabIndex = 11;
        // 
        // confirmButton
        // 
        this.confirmButton.Image = ((System.Drawing.Image)(resources.GetObject("confirmButton.Image")));
        this.confirmButton.Location = new System.Drawing.Point(367, 6);
        this.confirmButton.Name = "confirmButton";
        this.confirmButton.Size = new System.Drawing.Size(117, 24);
        this.confirmButton.TabIndex = 4;
        this.confirmButton.Text = "ยืนยันรายการ";
        this.confirmButton.Click += new System.EventHandler(this.ShowSearchDialog);
        // 
        // deleteButton
        // 
        this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteButton.Image")));
        this.deleteButton.Location = new System.Drawing.Point(7, 6);
        this.deleteButton.Name = "deleteButton";
        this.deleteButton.Size = new System.Drawing.Size(84, 24);
        this.deleteButton.TabIndex = 0;
        this.deleteButton.Text = "เพิ่มรายการ";
        this.deleteButton.Click += new System.EventHandler(this.RevertClicked);
        this.deleteButton.Enter += new System.EventHandler(this.OnClearLogClick);
        // 
        // removeButton
        // 
        this.removeButton.Image = ((System.Drawing.Image)(resources.GetObject("removeButton.Image")));
        this.removeButton.Location = new System.Drawing.Point(277, 6);
        this.removeButton.Name = "removeButton";
        this.removeButton.Size = new System.Drawing.Size(84, 24);
        this.removeButton.TabIndex = 3;
        this.removeButton.Text = "ลบรายการ";
        this.removeButton.Click += new System.EventHandler(this.OpenReportDialog);
        this.removeButton.Enter += new System.EventHandler(this.OnClearFilterClick);
        // 
        // printButton
        // 
        this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("printButton.Image")));
        this.printButton.Location = new System.Drawing.Point(187, 6);
        this.printButton.Name = "printButton";
        this.printButton.Size = new System.Drawing.Size(84, 24);
        this.printButton.TabIndex = 2;
        this.printButton.Text = "พิมพ์";
        this.printButton.Click += new System.EventHandler(this.SaveClicked);
        this.printButton.Enter += new System.EventHandler(this.OnEmptyLogClick);
        // 
        // savePanel
        // 
        this.savePanel.Controls.Add(this.saveButton);
        this.savePanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.savePanel.Location = new System.Drawing.Point(763, 0);
        this.savePanel.Name = "savePanel";
        this.savePanel.Size = new System.Drawing.Size(102, 36);
        this.savePanel.TabIndex = 5;
        // 
        // saveButton
        // 
        this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject("saveButton.Image")));
        this.saveButton.Location = new System.Drawing.Point(11, 6);
        this.saveButton.Name = "saveButton";
        this.saveButton.Size = new System.Drawing.Size(84, 24);
        this.saveButton.TabIndex = 0;
        this.saveButton.Text = "บันทึก";
        this.saveButton.Click += new System.EventHandler(this.CloseForm);
        this.saveButton.Enter += new System.EventHandler(this.OnClearSearchClick);
        // 
        // abortButton
        // 
        this.abortButton.Image = ((System.Drawing.Image)(resources.GetObject("abortButton.Image")));
        this.abortButton.Location = new System.Drawing.Point(97, 6);
        this.abortButton.Name = "abortButton";
        this.abortButton.Size = new System.Drawing.Size(84, 24);
        this.abortButton.TabIndex = 1;
        this.abortButton.Text = "ยกเลิก";
        this.abortButton.Click += new System.EventHandler(this.ExportDetails);
        this.abortButton.Enter += new System.EventHandler(this.OnResetClick);
        // 
        // auxGridView
        // 
        this.auxGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.auxGridView.Name = "auxGridView";
        this.auxGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.auxGridView.OptionsView.ShowGroupPanel = false;
        // 
        // itemGridView
        // 
        this.itemGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.itemGridView.Name = "itemGridView";
        this.itemGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.itemGridView.OptionsView.ShowGroupPanel = false;
        // 
        // clockTimer
        // 
        this.clockTimer.Enabled = true;
        this.clockTimer.Interval = 1000;
        this.clockTimer.Tick += new System.EventHandler(this.UpdateClockText);
        // 
        // headerPanel
        // 
        this.headerPanel.Controls.Add(this.generateButton);
        this.headerPanel.Controls.Add(this.codeEdit);
        this.headerPanel.Controls.Add(this.overLabel);
        this.headerPanel.Controls.Add(this.clearButton);
        this.headerPanel.Controls.Add(this.agentButton);
        this.headerPanel.Controls.Add(this.extraEdit);
        this.headerPanel.Controls.Add(this.daysSpinEdit);
        this.headerPanel.Controls.Add(this.dueDateEdit);
        this.headerPanel.Controls.Add(this.dueDateLabel);
        this.headerPanel.Controls.Add(this.notesEdit);
        this.headerPanel.Controls.Add(this.statusLabel2);
        this.headerPanel.Controls.Add(this.footerPanel);
        this.headerPanel.Controls.Add(this.buttonPanel);
        this.headerPanel.Controls.Add(this.copyButton);
        this.headerPanel.Controls.Add(this.cancelButton);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.headerPanel.Location = new System.Drawing.Point(0, 263);
        this.headerPanel.Name = "headerPanel";
        this.headerPanel.Size = new System.Drawing.Size(865, 163);
        this.headerPanel.TabIndex = 2;
        // 
        // generateButton
        // 
        this.generateButton.Image = ((System.Drawing.Image)(resources.GetObject("generateButton.Image")));
        this.generateButton.Location = new System.Drawing.Point(248, 38);
        this.generateButton.Name = "generateButton";
        this.generateButton.Size = new System.Drawing.Size(27, 23);
        this.generateButton.TabIndex = 103;
        this.generateButton.TabStop = false;
        this.generateButton.ToolTip = StringTable.ains(1115388327);
        this.generateButton.Visible = false;
        this.generateButton.Click += new System.EventHandler(this.GenerateItemCode);
        // 
        // codeEdit
        // 
        this.codeEdit.Location = new System.Drawing.Point(82, 41);
        this.codeEdit.Name = "codeEdit";
        this.codeEdit.Properties.MaxLength = 46;
        this.codeEdit.Properties.ValidateOnEnterKey = true;
        this.codeEdit.Size = new System.Drawing.Size(160, 20);
        this.codeEdit.TabIndex = 102;
        this.codeEdit.EditValueChanged += new System.EventHandler(this.RefreshGrid);
        // 
        // overLabel
        // 
        this.overLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.overLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.overLabel.Location = new System.Drawing.Point(3, 43);
        this.overLabel.Name = "overLabel";
        this.overLabel.Size = new System.Drawing.Size(75, 13);
        this.overLabel.TabIndex = 101;
        this.overLabel.Text = StringTable.ains(1115457150);
        // 
        // clearButton
        // 
        this.clearButton.Location = new System.Drawing.Point(75, 6);
        this.clearButton.Name = "clearButton";
        this.clearButton.Size = new System.Drawing.Size(67, 23);
        this.clearButton.TabIndex = 1;
        this.clearButton.TabStop = false;
        this.clearButton.Text = "ลบ..";
        this.clearButton.Click += new System.EventHandler(this.SaveRow);
        // 
        // agentButton
        // 
        this.agentButton.Location = new System.Drawing.Point(215, 6);
        this.agentButton.Name = "agentButton";
        this.agentButton.Size = new System.Drawing.Size(88, 23);
        this.agentButton.TabIndex = 3;
        this.agentButton.TabStop = false;
        this.agentButton.Text = "ตัวแทนจำหน่าย";
        this.agentButton.Click += new System.EventHandler(this.OnViewItemClick);
        // 
        // extraEdit
        // 
        this.extraEdit.Location = new System.Drawing.Point(248, 67);
        this.extraEdit.Name = "extraEdit";
        this.extraEdit.Size = new System.Drawing.Size(23, 20);
        this.extraEdit.TabIndex = 7;
        this.extraEdit.Visible = false;
        this.extraEdit.EditValueChanged += new System.EventHandler(this.OnAmountChanged);
        this.extraEdit.Enter += new System.EventHandler(this.OnPrintSetupClick);
        // 
        // daysSpinEdit
        // 
        this.daysSpinEdit.EditValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.daysSpinEdit.Location = new System.Drawing.Point(187, 67);
        this.daysSpinEdit.Name = "daysSpinEdit";
        this.daysSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.daysSpinEdit.Properties.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.daysSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.daysSpinEdit.Properties.Mask.EditMask = "#,##0;(#,##0)";
        this.daysSpinEdit.Properties.MaxLength = 3;
        this.daysSpinEdit.Properties.MaxValue = new decimal(new int[] {
        300,
        0,
        0,
        0});
        this.daysSpinEdit.Size = new System.Drawing.Size(55, 20);
        this.daysSpinEdit.TabIndex = 6;
        this.daysSpinEdit.ValueChanged += new System.EventHandler(this.ShiftDateForward);
        // 
        // dueDateEdit
        // 
        this.dueDateEdit.EditValue = null;
        this.dueDateEdit.Location = new System.Drawing.Point(82, 67);
        this.dueDateEdit.Name = "dueDateEdit";
        this.dueDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dueDateEdit.Properties.ValidateOnEnterKey = true;
        this.dueDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dueDateEdit.Size = new System.Drawing.Size(100, 20);
        this.dueDateEdit.TabIndex = 5;
        this.dueDateEdit.EditValueChanged += new System.EventHandler(this.ComputeDayOffset);
        this.dueDateEdit.Enter += new System.EventHandler(this.OnPrintPreviewClick);
        // 
        // dueDateLabel
        // 
        this.dueDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dueDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dueDateLabel.Location = new System.Drawing.Point(3, 70);
        this.dueDateLabel.Name = "dueDateLabel";
        this.dueDateLabel.Size = new System.Drawing.Size(76, 13);
        this.dueDateLabel.TabIndex = 4;
        this.dueDateLabel.Text = "มูลค่าตัด In Pkg :";
        // 
        // notesEdit
        // 
        this.notesEdit.Location = new System.Drawing.Point(82, 93);
        this.notesEdit.Name = "notesEdit";
        this.notesEdit.Size = new System.Drawing.Size(189, 20);
        this.notesEdit.TabIndex = 9;
        this.notesEdit.EditValueChanged += new System.EventHandler(this.OnTaxRateChanged);
        this.notesEdit.Enter += new System.EventHandler(this.OnPreviewClick);
        // 
        // statusLabel2
        // 
        this.statusLabel2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.statusLabel2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.statusLabel2.Location = new System.Drawing.Point(3, 96);
        this.statusLabel2.Name = "statusLabel2";
        this.statusLabel2.Size = new System.Drawing.Size(75, 13);
        this.statusLabel2.TabIndex = 8;
        this.statusLabel2.Text = "หมายเหตุ :";
        // 
        // footerPanel
        // 
        this.footerPanel.Controls.Add(this.internalLabel);
        this.footerPanel.Controls.Add(this.addItemButton);
        this.footerPanel.Controls.Add(this.adjustEdit);
        this.footerPanel.Controls.Add(this.adjustLabel);
        this.footerPanel.Controls.Add(this.linkButton);
        this.footerPanel.Controls.Add(this.filterLabel);
        this.footerPanel.Controls.Add(this.adjustmentEdit);
        this.footerPanel.Controls.Add(this.categorySixButton);
        this.footerPanel.Controls.Add(this.discountTotalEdit);
        this.footerPanel.Controls.Add(this.valueEdit);
        this.footerPanel.Controls.Add(this.discountLabel);
        this.footerPanel.Controls.Add(this.countEdit);
        this.footerPanel.Controls.Add(this.quantityEdit);
        this.footerPanel.Controls.Add(this.calculateButton);
        this.footerPanel.Controls.Add(this.exportButton);
        this.footerPanel.Controls.Add(this.helpButton);
        this.footerPanel.Controls.Add(this.editRowButton);
        this.footerPanel.Controls.Add(this.deleteRowButton);
        this.footerPanel.Controls.Add(this.addRowButton);
        this.footerPanel.Controls.Add(this.paidLabel);
        this.footerPanel.Controls.Add(this.changeLabel);
        this.footerPanel.Controls.Add(this.changeEdit);
        this.footerPanel.Controls.Add(this.paidEdit);
        this.footerPanel.Controls.Add(this.rateEdit);
        this.footerPanel.Controls.Add(this.addressLabel);
        this.footerPanel.Controls.Add(this.sumEdit);
        this.footerPanel.Controls.Add(this.totalEdit);
        this.footerPanel.Controls.Add(this.averageEdit);
        this.footerPanel.Controls.Add(this.amountEdit);
        this.footerPanel.Controls.Add(this.balanceLabel);
        this.footerPanel.Controls.Add(this.requesterLabel);
        this.footerPanel.Controls.Add(this.codeLabel);
        this.footerPanel.Controls.Add(this.grossLabel);
        this.footerPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.footerPanel.Location = new System.Drawing.Point(342, 0);
        this.footerPanel.Name = "footerPanel";
        this.footerPanel.Size = new System.Drawing.Size(523, 127);
        this.footerPanel.TabIndex = 10;
        // 
        // internalLabel
        // 
        this.internalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.internalLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.internalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.internalLabel.Location = new System.Drawing.Point(4, 54);
        this.internalLabel.Name = "internalLabel";
        this.internalLabel.Size = new System.Drawing.Size(82, 17);
        this.internalLabel.TabIndex = 72;
        this.internalLabel.Text = StringTable.ains(1115475528);
        // 
        // addItemButton
        // 
        this.addItemButton.Image = ((System.Drawing.Image)(resources.GetObject("addItemButton.Image")));
        this.addItemButton.Location = new System.Drawing.Point(272, 51);
        this.addItemButton.Name = "addItemButton";
        this.addItemButton.Size = new System.Drawing.Size(27, 23);
        this.addItemButton.TabIndex = 71;
        this.addItemButton.TabStop = false;
        this.addItemButton.Click += new System.EventHandler(this.EditTemplate);
        // 
        // adjustEdit
        // 
        this.adjustEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.adjustEdit.Location = new System.Drawing.Point(144, 30);
        this.adjustEdit.Name = "adjustEdit";
        this.adjustEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.adjustEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.adjustEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.adjustEdit.Properties.Mask.EditMask = "#,##0;(#,##0)";
        this.adjustEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.adjustEdit.Properties.ValidateOnEnterKey = true;
        this.adjustEdit.Size = new System.Drawing.Size(125, 20);
        this.adjustEdit.TabIndex = 5;
        this.adjustEdit.EditValueChanged += new System.EventHandler(this.RecalculateRows);
        this.adjustEdit.Enter += new System.EventHandler(this.OpenHelpSection);
        this.adjustEdit.Leave += new System.EventHandler(this.WarnAmountChanged);
        // 
        // adjustLabel
        // 
        this.adjustLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.adjustLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.adjustLabel.Location = new System.Drawing.Point(90, 33);
        this.adjustLabel.Name = "adjustLabel";
        this.adjustLabel.Size = new System.Drawing.Size(48, 13);
        this.adjustLabel.TabIndex = 4;
        this.adjustLabel.Text = StringTable.ains(1115475519);
        // 
        // linkButton
        // 
        this.linkButton.Image = ((System.Drawing.Image)(resources.GetObject("linkButton.Image")));
        this.linkButton.Location = new System.Drawing.Point(490, 52);
        this.linkButton.Name = "linkButton";
        this.linkButton.Size = new System.Drawing.Size(27, 23);
        this.linkButton.TabIndex = 22;
        this.linkButton.TabStop = false;
        this.linkButton.Click += new System.EventHandler(this.EditLinkPath);
        // 
        // filterLabel
        // 
        this.filterLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.filterLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.filterLabel.Location = new System.Drawing.Point(300, 56);
        this.filterLabel.Name = "filterLabel";
        this.filterLabel.Size = new System.Drawing.Size(60, 13);
        this.filterLabel.TabIndex = 20;
        this.filterLabel.Text = StringTable.ains(1115475497);
        // 
        // adjustmentEdit
        // 
        this.adjustmentEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.adjustmentEdit.Location = new System.Drawing.Point(363, 53);
        this.adjustmentEdit.Name = "adjustmentEdit";
        this.adjustmentEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.adjustmentEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.adjustmentEdit.Properties.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.adjustmentEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.adjustmentEdit.Properties.EditFormat.FormatString = "#,##0;(#,##0)";
        this.adjustmentEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.adjustmentEdit.Properties.Mask.EditMask = "#,##0;(#,##0)";
        this.adjustmentEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.adjustmentEdit.Size = new System.Drawing.Size(125, 20);
        this.adjustmentEdit.TabIndex = 21;
        this.adjustmentEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.SuppressSpin);
        this.adjustmentEdit.EditValueChanged += new System.EventHandler(this.OnRefreshClick2);
        this.adjustmentEdit.Enter += new System.EventHandler(this.OpenHelpTopic);
        this.adjustmentEdit.Validated += new System.EventHandler(this.ValidateAdjustment);
        // 
        // categorySixButton
        // 
        this.categorySixButton.Image = ((System.Drawing.Image)(resources.GetObject("categorySixButton.Image")));
        this.categorySixButton.Location = new System.Drawing.Point(490, 29);
        this.categorySixButton.Name = "categorySixButton";
        this.categorySixButton.Size = new System.Drawing.Size(27, 23);
        this.categorySixButton.TabIndex = 19;
        this.categorySixButton.TabStop = false;
        this.categorySixButton.Click += new System.EventHandler(this.OnPickCategorySixClick);
        // 
        // discountTotalEdit
        // 
        this.discountTotalEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.discountTotalEdit.Enabled = false;
        this.discountTotalEdit.Location = new System.Drawing.Point(363, 30);
        this.discountTotalEdit.Name = "discountTotalEdit";
        this.discountTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.discountTotalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.discountTotalEdit.Properties.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.discountTotalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.discountTotalEdit.Properties.Mask.EditMask = "#,##0;(#,##0)";
        this.discountTotalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.discountTotalEdit.Size = new System.Drawing.Size(125, 20);
        this.discountTotalEdit.TabIndex = 18;
        this.discountTotalEdit.EditValueChanged += new System.EventHandler(this.HandleNoOp);
        // 
        // discountLabel
        // 
        this.discountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.discountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.discountLabel.Location = new System.Drawing.Point(300, 33);
        this.discountLabel.Name = "discountLabel";
        this.discountLabel.Size = new System.Drawing.Size(60, 13);
        this.discountLabel.TabIndex = 17;
        this.discountLabel.Text = StringTable.ains(1115475659);
        // 
        // countEdit
        // 
        this.countEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.countEdit.Enabled = false;
        this.countEdit.Location = new System.Drawing.Point(88, 7);
        this.countEdit.Name = "countEdit";
        this.countEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.countEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.countEdit.Properties.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.countEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.countEdit.Properties.Mask.EditMask = "#,##0;(#,##0)";
        this.countEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.countEdit.Size = new System.Drawing.Size(50, 20);
        this.countEdit.TabIndex = 1;
        // 
        // calculateButton
        // 
        this.calculateButton.Image = ((System.Drawing.Image)(resources.GetObject("calculateButton.Image")));
        this.calculateButton.Location = new System.Drawing.Point(88, 97);
        this.calculateButton.Name = "calculateButton";
        this.calculateButton.Size = new System.Drawing.Size(27, 23);
        this.calculateButton.TabIndex = 12;
        this.calculateButton.TabStop = false;
        this.calculateButton.Click += new System.EventHandler(this.OnEditDetailsClick);
        // 
        // exportButton
        // 
        this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("exportButton.Image")));
        this.exportButton.Location = new System.Drawing.Point(490, 98);
        this.exportButton.Name = "exportButton";
        this.exportButton.Size = new System.Drawing.Size(27, 23);
        this.exportButton.TabIndex = 28;
        this.exportButton.TabStop = false;
        this.exportButton.Click += new System.EventHandler(this.OnPickCategoryFiveClick);
        // 
        // helpButton
        // 
        this.helpButton.Image = ((System.Drawing.Image)(resources.GetObject("helpButton.Image")));
        this.helpButton.Location = new System.Drawing.Point(490, 75);
        this.helpButton.Name = "helpButton";
        this.helpButton.Size = new System.Drawing.Size(27, 23);
        this.helpButton.TabIndex = 25;
        this.helpButton.TabStop = false;
        this.helpButton.Click += new System.EventHandler(this.OnPickCategoryFourClick);
        // 
        // editRowButton
        // 
        this.editRowButton.Image = ((System.Drawing.Image)(resources.GetObject("editRowButton.Image")));
        this.editRowButton.Location = new System.Drawing.Point(272, 97);
        this.editRowButton.Name = "editRowButton";
        this.editRowButton.Size = new System.Drawing.Size(27, 23);
        this.editRowButton.TabIndex = 14;
        this.editRowButton.TabStop = false;
        this.editRowButton.Click += new System.EventHandler(this.OnPickCategoryThreeClick);
        // 
        // deleteRowButton
        // 
        this.deleteRowButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteRowButton.Image")));
        this.deleteRowButton.Location = new System.Drawing.Point(272, 74);
        this.deleteRowButton.Name = "deleteRowButton";
        this.deleteRowButton.Size = new System.Drawing.Size(27, 23);
        this.deleteRowButton.TabIndex = 10;
        this.deleteRowButton.TabStop = false;
        this.deleteRowButton.Click += new System.EventHandler(this.OnPickCategoryTwoClick);
        // 
        // addRowButton
        // 
        this.addRowButton.Image = ((System.Drawing.Image)(resources.GetObject("addRowButton.Image")));
        this.addRowButton.Location = new System.Drawing.Point(272, 28);
        this.addRowButton.Name = "addRowButton";
        this.addRowButton.Size = new System.Drawing.Size(27, 23);
        this.addRowButton.TabIndex = 64;
        this.addRowButton.TabStop = false;
        this.addRowButton.Visible = false;
        this.addRowButton.Click += new System.EventHandler(this.OnPickCategoryOneClick);
        // 
        // paidLabel
        // 
        this.paidLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.paidLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.paidLabel.Location = new System.Drawing.Point(300, 102);
        this.paidLabel.Name = "paidLabel";
        this.paidLabel.Size = new System.Drawing.Size(60, 13);
        this.paidLabel.TabIndex = 26;
        this.paidLabel.Text = StringTable.ains(1114760441);
        // 
        // changeLabel
        // 
        this.changeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.changeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.changeLabel.Location = new System.Drawing.Point(300, 79);
        this.changeLabel.Name = "changeLabel";
        this.changeLabel.Size = new System.Drawing.Size(60, 13);
        this.changeLabel.TabIndex = 23;
        this.changeLabel.Text = StringTable.ains(1115467722);
        // 
        // changeEdit
        // 
        this.changeEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.changeEdit.Enabled = false;
        this.changeEdit.Location = new System.Drawing.Point(363, 99);
        this.changeEdit.Name = "changeEdit";
        this.changeEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.changeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.changeEdit.Properties.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.changeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.changeEdit.Properties.EditFormat.FormatString = "#,##0;(#,##0)";
        this.changeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.changeEdit.Properties.Mask.EditMask = "#,##0;(#,##0)";
        this.changeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.changeEdit.Size = new System.Drawing.Size(125, 20);
        this.changeEdit.TabIndex = 27;
        this.changeEdit.EditValueChanged += new System.EventHandler(this.OnInputChanged);
        this.changeEdit.Enter += new System.EventHandler(this.OnPageSetupAltClick);
        // 
        // paidEdit
        // 
        this.paidEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.paidEdit.Location = new System.Drawing.Point(363, 76);
        this.paidEdit.Name = "paidEdit";
        this.paidEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.paidEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.paidEdit.Properties.DisplayFormat.FormatString = "#,##0;(#,##0)";
        this.paidEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.paidEdit.Properties.EditFormat.FormatString = "#,##0;(#,##0)";
        this.paidEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.paidEdit.Properties.Mask.EditMask = "#,##0;(#,##0)";
        this.paidEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.paidEdit.Size = new System.Drawing.Size(125, 20);
        this.paidEdit.TabIndex = 24;
        this.paidEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.OnSpinCommitHandled);
        this.paidEdit.EditValueChanged += new System.EventHandler(this.RecalculateBalance);
        this.paidEdit.Enter += new System.EventHandler(this.OnPageSetupClick);
        // 
        // topPanel
        // 
        this.topPanel.Controls.Add(this.importButton);
        this.topPanel.Controls.Add(this.memoEdit);
        this.topPanel.Controls.Add(this.paymentLabel);
        this.topPanel.Controls.Add(this.accountComboBox);
        this.topPanel.Controls.Add(this.referenceLabel);
        this.topPanel.Controls.Add(this.contactLabel);
        this.topPanel.Controls.Add(this.captionLabel);
        this.topPanel.Controls.Add(this.typeLabel);
        this.topPanel.Controls.Add(this.dateLabel);
        this.topPanel.Controls.Add(this.dueLabel);
        this.topPanel.Controls.Add(this.infoPanel);
        this.topPanel.Controls.Add(this.transferNoEdit);
        this.topPanel.Controls.Add(this.numberEdit);
        this.topPanel.Controls.Add(this.dateEdit);
        this.topPanel.Controls.Add(this.locationComboBox);
        this.topPanel.Controls.Add(this.lookupEdit);
        this.topPanel.Controls.Add(this.refreshButton);
        this.topPanel.Controls.Add(this.advanceEdit);
        this.topPanel.Controls.Add(this.searchButton);
        this.topPanel.Controls.Add(this.memoLabel);
        this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.topPanel.Location = new System.Drawing.Point(0, 0);
        this.topPanel.Name = "topPanel";
        this.topPanel.Size = new System.Drawing.Size(865, 104);
        this.topPanel.TabIndex = 0;
        // 
        // importButton
        // 
        this.importButton.Image = ((System.Drawing.Image)(resources.GetObject("importButton.Image")));
        this.importButton.Location = new System.Drawing.Point(649, 7);
        this.importButton.Name = "importButton";
        this.importButton.Size = new System.Drawing.Size(81, 23);
        this.importButton.TabIndex = 74;
        this.importButton.TabStop = false;
        this.importButton.Text = StringTable.ains(1114673905);
        this.importButton.Click += new System.EventHandler(this.PrintReport);
        // 
        // memoEdit
        // 
        this.memoEdit.Location = new System.Drawing.Point(449, 8);
        this.memoEdit.Name = "memoEdit";
        this.memoEdit.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
        this.memoEdit.Properties.Appearance.Options.UseBackColor = true;
        this.memoEdit.Properties.ReadOnly = true;
        this.memoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.memoEdit.Size = new System.Drawing.Size(194, 90);
        this.memoEdit.TabIndex = 17;
        this.memoEdit.TabStop = false;
        // 
        // paymentLabel
        // 
        this.paymentLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.paymentLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.paymentLabel.Location = new System.Drawing.Point(248, 35);
        this.paymentLabel.Name = "paymentLabel";
        this.paymentLabel.Size = new System.Drawing.Size(63, 13);
        this.paymentLabel.TabIndex = 11;
        this.paymentLabel.Text = "วันที่โอน :";
        // 
        // accountComboBox
        // 
        this.accountComboBox.Location = new System.Drawing.Point(315, 32);
        this.accountComboBox.Name = "accountComboBox";
        this.accountComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.accountComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.accountComboBox.Properties.ValidateOnEnterKey = true;
        this.accountComboBox.Size = new System.Drawing.Size(96, 20);
        this.accountComboBox.TabIndex = 12;
        this.accountComboBox.SelectedIndexChanged += new System.EventHandler(this.OnRemarkChanged);
        // 
        // referenceLabel
        // 
        this.referenceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.referenceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.referenceLabel.Location = new System.Drawing.Point(278, 81);
        this.referenceLabel.Name = "referenceLabel";
        this.referenceLabel.Size = new System.Drawing.Size(33, 13);
        this.referenceLabel.TabIndex = 15;
        this.referenceLabel.Text = "ชื่อ :";
        // 
        // contactLabel
        // 
        this.contactLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.contactLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.contactLabel.Location = new System.Drawing.Point(248, 58);
        this.contactLabel.Name = "contactLabel";
        this.contactLabel.Size = new System.Drawing.Size(63, 13);
        this.contactLabel.TabIndex = 13;
        this.contactLabel.Text = "ที่อยู่ :";
        // 
        // captionLabel
        // 
        this.captionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.captionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.captionLabel.Location = new System.Drawing.Point(248, 12);
        this.captionLabel.Name = "captionLabel";
        this.captionLabel.Size = new System.Drawing.Size(63, 13);
        this.captionLabel.TabIndex = 8;
        this.captionLabel.Text = "เลขที่โอน :";
        // 
        // typeLabel
        // 
        this.typeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.typeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.typeLabel.Location = new System.Drawing.Point(4, 58);
        this.typeLabel.Name = "typeLabel";
        this.typeLabel.Size = new System.Drawing.Size(76, 13);
        this.typeLabel.TabIndex = 4;
        this.typeLabel.Text = "จำนวน Pkg/V :";
        // 
        // dateLabel
        // 
        this.dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dateLabel.Location = new System.Drawing.Point(4, 35);
        this.dateLabel.Name = "dateLabel";
        this.dateLabel.Size = new System.Drawing.Size(76, 13);
        this.dateLabel.TabIndex = 2;
        this.dateLabel.Text = "มูลค่า Pkg/V :";
        // 
        // dueLabel
        // 
        this.dueLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dueLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dueLabel.Location = new System.Drawing.Point(4, 12);
        this.dueLabel.Name = "dueLabel";
        this.dueLabel.Size = new System.Drawing.Size(76, 13);
        this.dueLabel.TabIndex = 0;
        this.dueLabel.Text = "เลขที่ กำกับ GR :";
        // 
        // infoPanel
        // 
        this.infoPanel.Controls.Add(this.typeComboBox);
        this.infoPanel.Controls.Add(this.noteLabel);
        this.infoPanel.Controls.Add(this.secondCopyLabel);
        this.infoPanel.Controls.Add(this.vatLabel);
        this.infoPanel.Controls.Add(this.balanceLabel2);
        this.infoPanel.Controls.Add(this.stateEdit);
        this.infoPanel.Controls.Add(this.requestNoEdit);
        this.infoPanel.Controls.Add(this.descriptionEdit);
        this.infoPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.infoPanel.Location = new System.Drawing.Point(739, 0);
        this.infoPanel.Name = "infoPanel";
        this.infoPanel.Size = new System.Drawing.Size(126, 104);
        this.infoPanel.TabIndex = 18;
        // 
        // typeComboBox
        // 
        this.typeComboBox.Location = new System.Drawing.Point(52, 78);
        this.typeComboBox.Name = "typeComboBox";
        this.typeComboBox.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.typeComboBox.Properties.Appearance.Options.UseFont = true;
        this.typeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.typeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.typeComboBox.Size = new System.Drawing.Size(63, 20);
        this.typeComboBox.TabIndex = 7;
        this.typeComboBox.SelectedIndexChanged += new System.EventHandler(this.UpdateColumnVisibility);
        this.typeComboBox.EditValueChanged += new System.EventHandler(this.ReloadData);
        // 
        // noteLabel
        // 
        this.noteLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.noteLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.noteLabel.Location = new System.Drawing.Point(10, 81);
        this.noteLabel.Name = "noteLabel";
        this.noteLabel.Size = new System.Drawing.Size(36, 13);
        this.noteLabel.TabIndex = 6;
        this.noteLabel.Text = "หมายเหตุ :";
        // 
        // secondCopyLabel
        // 
        this.secondCopyLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.secondCopyLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.secondCopyLabel.Location = new System.Drawing.Point(3, 58);
        this.secondCopyLabel.Name = "secondCopyLabel";
        this.secondCopyLabel.Size = new System.Drawing.Size(43, 13);
        this.secondCopyLabel.TabIndex = 4;
        this.secondCopyLabel.Text = "คัดไว้สอง :";
        // 
        // vatLabel
        // 
        this.vatLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.vatLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.vatLabel.Location = new System.Drawing.Point(3, 35);
        this.vatLabel.Name = "vatLabel";
        this.vatLabel.Size = new System.Drawing.Size(43, 13);
        this.vatLabel.TabIndex = 2;
        this.vatLabel.Text = "เลขที่เบิก :";
        // 
        // balanceLabel2
        // 
        this.balanceLabel2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.balanceLabel2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.balanceLabel2.Location = new System.Drawing.Point(3, 12);
        this.balanceLabel2.Name = "balanceLabel2";
        this.balanceLabel2.Size = new System.Drawing.Size(43, 13);
        this.balanceLabel2.TabIndex = 0;
        this.balanceLabel2.Text = "สถานะ :";
        // 
        // memoLabel
        // 
        this.memoLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.memoLabel.Appearance.ForeColor = System.Drawing.Color.Red;
        this.memoLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.memoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.memoLabel.Location = new System.Drawing.Point(8, 80);
        this.memoLabel.Name = "memoLabel";
        this.memoLabel.Size = new System.Drawing.Size(476, 21);
        this.memoLabel.TabIndex = 7;
        this.memoLabel.Text = "*** กรุณากรอกจำนวน Vacine ***";
        // 
        // photoPanel
        // 
        this.photoPanel.Controls.Add(this.statusLabel);
        this.photoPanel.Controls.Add(this.photoEdit);
        this.photoPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.photoPanel.Location = new System.Drawing.Point(739, 104);
        this.photoPanel.Name = "photoPanel";
        this.photoPanel.Size = new System.Drawing.Size(126, 159);
        this.photoPanel.TabIndex = 1;
        // 
        // statusLabel
        // 
        this.statusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.statusLabel.Location = new System.Drawing.Point(10, 116);
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Size = new System.Drawing.Size(4, 13);
        this.statusLabel.TabIndex = 0;
        this.statusLabel.Text = "รูป :";
        // 
        // bottomPanel
        // 
        this.bottomPanel.Controls.Add(this.tabControl);
        this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.bottomPanel.Location = new System.Drawing.Point(0, 240);
        this.bottomPanel.Name = "bottomPanel";
        this.bottomPanel.Size = new System.Drawing.Size(739, 23);
        this.bottomPanel.TabIndex = 6;
        // 
        // tabControl
        // 
        this.tabControl.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tabControl.AppearancePage.Header.Options.UseFont = true;
        this.tabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
        this.tabControl.Location = new System.Drawing.Point(0, -6);
        this.tabControl.Name = "tabControl";
        this.tabControl.SelectedTabPage = this.generalTab;
        this.tabControl.Size = new System.Drawing.Size(288, 27);
        this.tabControl.TabIndex = 0;
        this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.generalTab,
        this.historyTab});
        this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.OnTabPageChanged);
        // 
        // generalTab
        // 
        this.generalTab.Name = "generalTab";
        this.generalTab.Size = new System.Drawing.Size(282, 1);
        this.generalTab.Text = "รายการยา";
        // 
        // historyTab
        // 
        this.historyTab.Name = "historyTab";
        this.historyTab.Size = new System.Drawing.Size(282, 1);
        this.historyTab.Text = "AmtUnit";
        // 
        // DetailEditForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(865, 426);
        this.Controls.Add(this.gridControl);
        this.Controls.Add(this.bottomPanel);
        this.Controls.Add(this.photoPanel);
        this.Controls.Add(this.topPanel);
        this.Controls.Add(this.headerPanel);
        this.Controls.Add(this.mainPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.Name = "DetailEditForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "สั่งจ่ายยา";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
        this.Load += new System.EventHandler(this.ApplyModeState);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFormKeyDown);
        this.Resize += new System.EventHandler(this.OnResize);
        ((System.ComponentModel.ISupportInitialize)(this.lookupEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.averageEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.transferNoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.advanceEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.photoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.totalEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.valueEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sumEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.requestNoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.stateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.locationComboBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numberEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.remarkRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.paymentRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.valueRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.percentRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.unitRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
        this.buttonPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.commentEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ownerEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.otherTaxEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.feeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.settlementTypeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemTypeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.profitRateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
        this.mainPanel.ResumeLayout(false);
        this.savePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.auxGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemGridView)).EndInit();
        this.headerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.extraEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.daysSpinEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.notesEdit.Properties)).EndInit();
        this.footerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.adjustEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.adjustmentEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountTotalEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.countEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.changeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.paidEdit.Properties)).EndInit();
        this.topPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.accountComboBox.Properties)).EndInit();
        this.infoPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.typeComboBox.Properties)).EndInit();
        this.photoPanel.ResumeLayout(false);
        this.photoPanel.PerformLayout();
        this.bottomPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
        this.tabControl.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    private DevExpress.XtraEditors.TextEdit adjustmentEdit;
    private DevExpress.XtraGrid.Views.Grid.GridView auxGridView;
    private DevExpress.XtraEditors.TextEdit discountTotalEdit;
    private DevExpress.XtraGrid.GridControl gridControl;
    private DevExpress.XtraEditors.TextEdit requestNoEdit;
    private System.Windows.Forms.Panel savePanel;
    private DevExpress.XtraEditors.TextEdit stateEdit;
    private DevExpress.XtraTab.XtraTabControl tabControl;
    private DevExpress.XtraGrid.Columns.GridColumn akfo;
    private DevExpress.XtraGrid.Columns.GridColumn akfr;
    private DevExpress.XtraGrid.Columns.GridColumn akgh;
    private DevExpress.XtraGrid.Columns.GridColumn akhe;
    private DevExpress.XtraGrid.Columns.GridColumn akiv;
    private DevExpress.XtraGrid.Columns.GridColumn akix;
    private DevExpress.XtraEditors.TextEdit itemTypeEdit;
    private DevExpress.XtraEditors.TextEdit profitRateEdit;
    private DevExpress.XtraEditors.TextEdit settlementTypeEdit;
}
