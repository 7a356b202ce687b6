public sealed partial class DocumentEditorForm : DevExpress.XtraEditors.XtraForm
{
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentEditorForm));
        this.accountLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.actionButton = new DevExpress.XtraEditors.SimpleButton();
        this.codeEdit = new DevExpress.XtraEditors.TextEdit();
        this.advanceEdit = new DevExpress.XtraEditors.TextEdit();
        this.noteLabel = new DevExpress.XtraEditors.LabelControl();
        this.amountEdit = new DevExpress.XtraEditors.TextEdit();
        this.picture = new DevExpress.XtraEditors.PictureEdit();
        this.saveLineButton = new DevExpress.XtraEditors.SimpleButton();
        this.dateLabel = new DevExpress.XtraEditors.LabelControl();
        this.codeLabel = new DevExpress.XtraEditors.LabelControl();
        this.typeLabel = new DevExpress.XtraEditors.LabelControl();
        this.totalLabel = new DevExpress.XtraEditors.LabelControl();
        this.saveButton = new DevExpress.XtraEditors.SimpleButton();
        this.maxEdit = new DevExpress.XtraEditors.TextEdit();
        this.baseAmountEdit = new DevExpress.XtraEditors.TextEdit();
        this.discountEdit2 = new DevExpress.XtraEditors.TextEdit();
        this.roundingEdit = new DevExpress.XtraEditors.TextEdit();
        this.grossTotalEdit = new DevExpress.XtraEditors.TextEdit();
        this.typeEdit = new DevExpress.XtraEditors.TextEdit();
        this.discountEdit = new DevExpress.XtraEditors.TextEdit();
        this.codeEdit2 = new DevExpress.XtraEditors.TextEdit();
        this.typeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.dateEdit = new DevExpress.XtraEditors.DateEdit();
        this.referenceEdit = new DevExpress.XtraEditors.TextEdit();
        this.entryGrid = new DevExpress.XtraGrid.GridControl();
        this.entryView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.remarkColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.lineNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.lineCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitCostColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.checkColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.idColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.amountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.weightRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.unitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.modifiedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.approvedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.sequenceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.vatColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.currencyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.selectColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.priceRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.descriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.lookupCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.quantityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.taxRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.priceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.discountRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.anchorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.qtyRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.supplierColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.createdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.rowColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.rateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.baseColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.shippingColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.insuranceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.roundingColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.auxiliaryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.batchColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.expiryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.issuedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dueColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.noteRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.dateRepository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.topPanel = new DevExpress.XtraEditors.PanelControl();
        this.deleteItemButton = new DevExpress.XtraEditors.SimpleButton();
        this.editItemButton = new DevExpress.XtraEditors.SimpleButton();
        this.primaryButton = new DevExpress.XtraEditors.SimpleButton();
        this.contentPanel = new System.Windows.Forms.Panel();
        this.exportButton = new DevExpress.XtraEditors.SimpleButton();
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        this.toggleButton = new DevExpress.XtraEditors.SimpleButton();
        this.historyView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.linesView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.refreshTimer = new System.Windows.Forms.Timer(this.components);
        this.headerPanel = new System.Windows.Forms.Panel();
        this.descriptionText = new DevExpress.XtraEditors.TextEdit();
        this.remarkLabel = new DevExpress.XtraEditors.LabelControl();
        this.footerPanel = new System.Windows.Forms.Panel();
        this.balanceLabel = new DevExpress.XtraEditors.LabelControl();
        this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.reasonLabel = new DevExpress.XtraEditors.LabelControl();
        this.creditEdit = new DevExpress.XtraEditors.TextEdit();
        this.totalTaxEdit = new DevExpress.XtraEditors.TextEdit();
        this.exitButton = new DevExpress.XtraEditors.SimpleButton();
        this.copyButton = new DevExpress.XtraEditors.SimpleButton();
        this.reopenButton = new DevExpress.XtraEditors.SimpleButton();
        this.moveDownButton = new DevExpress.XtraEditors.SimpleButton();
        this.sortButton = new DevExpress.XtraEditors.SimpleButton();
        this.moveUpButton = new DevExpress.XtraEditors.SimpleButton();
        this.batchLabelText = new DevExpress.XtraEditors.LabelControl();
        this.expiryLabelText = new DevExpress.XtraEditors.LabelControl();
        this.paidEdit = new DevExpress.XtraEditors.TextEdit();
        this.changeEdit = new DevExpress.XtraEditors.TextEdit();
        this.summaryPanel = new System.Windows.Forms.Panel();
        this.directionEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        this.priorityLabel = new DevExpress.XtraEditors.LabelControl();
        this.enableCheck = new DevExpress.XtraEditors.CheckEdit();
        this.approveButton = new DevExpress.XtraEditors.SimpleButton();
        this.rejectButton = new DevExpress.XtraEditors.SimpleButton();
        this.approverLabel = new DevExpress.XtraEditors.LabelControl();
        this.descriptionEdit = new DevExpress.XtraEditors.TextEdit();
        this.commentMemo = new DevExpress.XtraEditors.MemoEdit();
        this.routeLabel = new DevExpress.XtraEditors.LabelControl();
        this.accountEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        this.serialLabel = new DevExpress.XtraEditors.LabelControl();
        this.locationLabel = new DevExpress.XtraEditors.LabelControl();
        this.batchLabel = new DevExpress.XtraEditors.LabelControl();
        this.warehouseLabel = new DevExpress.XtraEditors.LabelControl();
        this.detailPanel = new System.Windows.Forms.Panel();
        this.commentLabel = new DevExpress.XtraEditors.LabelControl();
        this.ownerLabel = new DevExpress.XtraEditors.LabelControl();
        this.statusLabel = new DevExpress.XtraEditors.LabelControl();
        this.expiryLabel = new DevExpress.XtraEditors.LabelControl();
        this.auditPanel = new System.Windows.Forms.Panel();
        this.captionLabel = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.accountLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.advanceEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picture.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.maxEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.baseAmountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountEdit2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.roundingEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grossTotalEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.typeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.typeCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.referenceEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.entryGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.entryView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.weightRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupCombo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.taxRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.qtyRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.topPanel)).BeginInit();
        this.topPanel.SuspendLayout();
        this.contentPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.historyView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.linesView)).BeginInit();
        this.headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionText.Properties)).BeginInit();
        this.footerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.creditEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.totalTaxEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.paidEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.changeEdit.Properties)).BeginInit();
        this.summaryPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.directionEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.enableCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.commentMemo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.accountEdit.Properties)).BeginInit();
        this.detailPanel.SuspendLayout();
        this.auditPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // accountLookUp
        // 
        this.accountLookUp.Location = new System.Drawing.Point(82, 78);
        this.accountLookUp.Name = StringTable.Get(1114700555);
        this.accountLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.accountLookUp.Properties.NullText = "";
        this.accountLookUp.Size = new System.Drawing.Size(129, 20);
        this.accountLookUp.TabIndex = 7;
        this.accountLookUp.EditValueChanged += new System.EventHandler(this.OnAccountLookUpValueChanged);
        this.accountLookUp.Enter += new System.EventHandler(this.OpenThirdDocument);
        this.accountLookUp.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateAccountChange);
        this.accountLookUp.Validated += new System.EventHandler(this.RememberAccount);
        // 
        // actionButton
        // 
        this.actionButton.Location = new System.Drawing.Point(90, 6);
        this.actionButton.Name = StringTable.Get(1115376830);
        this.actionButton.Size = new System.Drawing.Size(81, 23);
        this.actionButton.TabIndex = 1;
        this.actionButton.TabStop = false;
        this.actionButton.Text = StringTable.Get(1114986427);
        this.actionButton.Click += new System.EventHandler(this.EditSelectedLine);
        this.actionButton.Enter += new System.EventHandler(this.OpenTwentySecondDocument);
        // 
        // codeEdit
        // 
        this.codeEdit.Enabled = false;
        this.codeEdit.Location = new System.Drawing.Point(70, 55);
        this.codeEdit.Name = StringTable.Get(1114700962);
        this.codeEdit.Size = new System.Drawing.Size(63, 20);
        this.codeEdit.TabIndex = 5;
        // 
        // advanceEdit
        // 
        this.advanceEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.advanceEdit.Location = new System.Drawing.Point(123, 76);
        this.advanceEdit.Name = StringTable.Get(1114760379);
        this.advanceEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.advanceEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.advanceEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.advanceEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.advanceEdit.Properties.EditFormat.FormatString = StringTable.Get(1114674954);
        this.advanceEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.advanceEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.advanceEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.advanceEdit.Size = new System.Drawing.Size(116, 20);
        this.advanceEdit.TabIndex = 13;
        this.advanceEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.HandleSpinFourth);
        this.advanceEdit.EditValueChanged += new System.EventHandler(this.OnAdvanceEditValueChanged);
        this.advanceEdit.Enter += new System.EventHandler(this.OpenEighteenthDocument);
        // 
        // noteLabel
        // 
        this.noteLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.noteLabel.Location = new System.Drawing.Point(279, 9);
        this.noteLabel.Name = StringTable.Get(1114685431);
        this.noteLabel.Size = new System.Drawing.Size(60, 13);
        this.noteLabel.TabIndex = 15;
        this.noteLabel.Text = StringTable.Get(1115376814);
        // 
        // amountEdit
        // 
        this.amountEdit.Location = new System.Drawing.Point(469, 51);
        this.amountEdit.Name = StringTable.Get(1114701136);
        this.amountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.amountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.amountEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.amountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountEdit.Properties.Mask.EditMask = StringTable.Get(1114701132);
        this.amountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.amountEdit.Properties.ValidateOnEnterKey = true;
        this.amountEdit.Size = new System.Drawing.Size(96, 20);
        this.amountEdit.TabIndex = 17;
        this.amountEdit.EditValueChanged += new System.EventHandler(this.OnAmountEditValueChanged);
        this.amountEdit.Enter += new System.EventHandler(this.OpenSixthDocument);
        // 
        // picture
        // 
        this.picture.Location = new System.Drawing.Point(6, 6);
        this.picture.Name = StringTable.Get(1114781018);
        this.picture.Properties.NullText = StringTable.Get(1114781000);
        this.picture.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
        this.picture.Properties.ReadOnly = true;
        this.picture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        this.picture.Size = new System.Drawing.Size(115, 104);
        this.picture.TabIndex = 0;
        // 
        // saveLineButton
        // 
        this.saveLineButton.Location = new System.Drawing.Point(5, 6);
        this.saveLineButton.Name = StringTable.Get(1114641730);
        this.saveLineButton.Size = new System.Drawing.Size(81, 23);
        this.saveLineButton.TabIndex = 0;
        this.saveLineButton.TabStop = false;
        this.saveLineButton.Text = StringTable.Get(1114641783);
        this.saveLineButton.Click += new System.EventHandler(this.DeleteSelectedRow);
        this.saveLineButton.Enter += new System.EventHandler(this.OpenTwentyFirstDocument);
        // 
        // dateLabel
        // 
        this.dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dateLabel.Location = new System.Drawing.Point(1, 77);
        this.dateLabel.Name = StringTable.Get(1114685316);
        this.dateLabel.Size = new System.Drawing.Size(62, 13);
        this.dateLabel.TabIndex = 11;
        this.dateLabel.Text = StringTable.Get(1114760364);
        // 
        // codeLabel
        // 
        this.codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.codeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.codeLabel.Location = new System.Drawing.Point(1, 55);
        this.codeLabel.Name = StringTable.Get(1114684504);
        this.codeLabel.Size = new System.Drawing.Size(62, 13);
        this.codeLabel.TabIndex = 7;
        this.codeLabel.Text = StringTable.Get(1114694053);
        // 
        // typeLabel
        // 
        this.typeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.typeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.typeLabel.Location = new System.Drawing.Point(1, 32);
        this.typeLabel.Name = StringTable.Get(1114676699);
        this.typeLabel.Size = new System.Drawing.Size(62, 13);
        this.typeLabel.TabIndex = 3;
        this.typeLabel.Text = StringTable.Get(1114761187);
        // 
        // totalLabel
        // 
        this.totalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.totalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.totalLabel.Location = new System.Drawing.Point(3, 9);
        this.totalLabel.Name = StringTable.Get(1114676483);
        this.totalLabel.Size = new System.Drawing.Size(59, 13);
        this.totalLabel.TabIndex = 0;
        this.totalLabel.Text = StringTable.Get(1114761108);
        // 
        // saveButton
        // 
        this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114700601))));
        this.saveButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.saveButton.Location = new System.Drawing.Point(217, 76);
        this.saveButton.Name = StringTable.Get(1114700591);
        this.saveButton.Size = new System.Drawing.Size(28, 24);
        this.saveButton.TabIndex = 8;
        this.saveButton.TabStop = false;
        this.saveButton.Click += new System.EventHandler(this.OnAccountLookUpButtonClick);
        // 
        // maxEdit
        // 
        this.maxEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.maxEdit.Location = new System.Drawing.Point(67, 52);
        this.maxEdit.Name = StringTable.Get(1115376284);
        this.maxEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.maxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.maxEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.maxEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.maxEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.maxEdit.Properties.ValidateOnEnterKey = true;
        this.maxEdit.Size = new System.Drawing.Size(50, 20);
        this.maxEdit.TabIndex = 8;
        this.maxEdit.EditValueChanged += new System.EventHandler(this.OnMaxEditValueChanged);
        this.maxEdit.Click += new System.EventHandler(this.OnAmountChanged);
        this.maxEdit.Enter += new System.EventHandler(this.OpenFifteenthDocument);
        // 
        // baseAmountEdit
        // 
        this.baseAmountEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.baseAmountEdit.Location = new System.Drawing.Point(123, 29);
        this.baseAmountEdit.Name = StringTable.Get(1115388256);
        this.baseAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.baseAmountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.baseAmountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.baseAmountEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.baseAmountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.baseAmountEdit.Properties.ValidateOnEnterKey = true;
        this.baseAmountEdit.Size = new System.Drawing.Size(116, 20);
        this.baseAmountEdit.TabIndex = 5;
        this.baseAmountEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.HandleSpinFirst);
        this.baseAmountEdit.EditValueChanged += new System.EventHandler(this.OnBaseAmountEditValueChanged);
        this.baseAmountEdit.Enter += new System.EventHandler(this.OpenThirteenthDocument);
        // 
        // discountEdit2
        // 
        this.discountEdit2.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.discountEdit2.Enabled = false;
        this.discountEdit2.Location = new System.Drawing.Point(123, 52);
        this.discountEdit2.Name = StringTable.Get(1115376486);
        this.discountEdit2.Properties.Appearance.Options.UseTextOptions = true;
        this.discountEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.discountEdit2.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.discountEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.discountEdit2.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.discountEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.discountEdit2.Size = new System.Drawing.Size(116, 20);
        this.discountEdit2.TabIndex = 9;
        this.discountEdit2.EditValueChanged += new System.EventHandler(this.OnEmptyHandlerTwo);
        // 
        // roundingEdit
        // 
        this.roundingEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.roundingEdit.Location = new System.Drawing.Point(243, 29);
        this.roundingEdit.Name = StringTable.Get(1115388189);
        this.roundingEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.roundingEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.roundingEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.roundingEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.roundingEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.roundingEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.roundingEdit.Properties.ValidateOnEnterKey = true;
        this.roundingEdit.Size = new System.Drawing.Size(26, 20);
        this.roundingEdit.TabIndex = 2;
        this.roundingEdit.Visible = false;
        this.roundingEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.HandleSpinSecond);
        this.roundingEdit.Enter += new System.EventHandler(this.OpenFourteenthDocument);
        // 
        // grossTotalEdit
        // 
        this.grossTotalEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.grossTotalEdit.Enabled = false;
        this.grossTotalEdit.Location = new System.Drawing.Point(123, 6);
        this.grossTotalEdit.Name = StringTable.Get(1114645490);
        this.grossTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.grossTotalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.grossTotalEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.grossTotalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.grossTotalEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.grossTotalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.grossTotalEdit.Size = new System.Drawing.Size(116, 20);
        this.grossTotalEdit.TabIndex = 2;
        this.grossTotalEdit.EditValueChanged += new System.EventHandler(this.OnRefreshClick);
        // 
        // typeEdit
        // 
        this.typeEdit.Enabled = false;
        this.typeEdit.Location = new System.Drawing.Point(70, 32);
        this.typeEdit.Name = StringTable.Get(1114701174);
        this.typeEdit.Size = new System.Drawing.Size(63, 20);
        this.typeEdit.TabIndex = 3;
        // 
        // discountEdit
        // 
        this.discountEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.discountEdit.Enabled = false;
        this.discountEdit.Location = new System.Drawing.Point(342, 6);
        this.discountEdit.Name = StringTable.Get(1115376961);
        this.discountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.discountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.discountEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.discountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.discountEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.discountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.discountEdit.Size = new System.Drawing.Size(125, 20);
        this.discountEdit.TabIndex = 16;
        // 
        // codeEdit2
        // 
        this.codeEdit2.Enabled = false;
        this.codeEdit2.Location = new System.Drawing.Point(70, 9);
        this.codeEdit2.Name = StringTable.Get(1114701154);
        this.codeEdit2.Size = new System.Drawing.Size(63, 20);
        this.codeEdit2.TabIndex = 1;
        // 
        // typeCombo
        // 
        this.typeCombo.Location = new System.Drawing.Point(469, 28);
        this.typeCombo.Name = StringTable.Get(1114685293);
        this.typeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.typeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.typeCombo.Properties.ValidateOnEnterKey = true;
        this.typeCombo.Size = new System.Drawing.Size(96, 20);
        this.typeCombo.TabIndex = 16;
        this.typeCombo.SelectedIndexChanged += new System.EventHandler(this.OnTypeComboValueChanged);
        this.typeCombo.Enter += new System.EventHandler(this.OpenFifthDocument);
        // 
        // dateEdit
        // 
        this.dateEdit.EditValue = null;
        this.dateEdit.Location = new System.Drawing.Point(82, 32);
        this.dateEdit.Name = StringTable.Get(1114701085);
        this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEdit.Properties.ValidateOnEnterKey = true;
        this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEdit.Size = new System.Drawing.Size(129, 20);
        this.dateEdit.TabIndex = 3;
        this.dateEdit.EditValueChanged += new System.EventHandler(this.OnFieldChanged1);
        this.dateEdit.Enter += new System.EventHandler(this.OpenSecondDocument);
        // 
        // referenceEdit
        // 
        this.referenceEdit.Location = new System.Drawing.Point(82, 9);
        this.referenceEdit.Name = StringTable.Get(1114701069);
        this.referenceEdit.Properties.MaxLength = 46;
        this.referenceEdit.Properties.ValidateOnEnterKey = true;
        this.referenceEdit.Size = new System.Drawing.Size(129, 20);
        this.referenceEdit.TabIndex = 1;
        this.referenceEdit.EditValueChanged += new System.EventHandler(this.OnFieldChanged2);
        this.referenceEdit.Enter += new System.EventHandler(this.OpenFirstDocument);
        this.referenceEdit.Leave += new System.EventHandler(this.CompareReference);
        // 
        // entryGrid
        // 
        this.entryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.entryGrid.Location = new System.Drawing.Point(0, 125);
        this.entryGrid.MainView = this.entryView;
        this.entryGrid.Name = StringTable.Get(1114686157);
        this.entryGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.priceRepository,
        this.taxRepository,
        this.discountRepository,
        this.noteRepository,
        this.qtyRepository,
        this.weightRepository,
        this.lookupCombo,
        this.dateRepository});
        this.entryGrid.Size = new System.Drawing.Size(718, 193);
        this.entryGrid.TabIndex = 1;
        this.entryGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.entryView});
        this.entryGrid.Enter += new System.EventHandler(this.OpenEleventhDocument);
        this.entryGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnEntryGridKeyDown);
        this.entryGrid.Leave += new System.EventHandler(this.OnFormActivated);
        // 
        // entryView
        // 
        this.entryView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.remarkColumn,
        this.lineNumberColumn,
        this.lineCodeColumn,
        this.unitCostColumn,
        this.checkColumn,
        this.idColumn,
        this.amountColumn,
        this.unitColumn,
        this.modifiedColumn,
        this.approvedColumn,
        this.sequenceColumn,
        this.vatColumn,
        this.currencyColumn,
        this.selectColumn,
        this.descriptionColumn,
        this.quantityColumn,
        this.priceColumn,
        this.anchorColumn,
        this.detailColumn,
        this.supplierColumn,
        this.createdColumn,
        this.rowColumn,
        this.rateColumn,
        this.baseColumn,
        this.shippingColumn,
        this.insuranceColumn,
        this.roundingColumn,
        this.auxiliaryColumn,
        this.batchColumn,
        this.expiryColumn,
        this.issuedColumn,
        this.dueColumn});
        this.entryView.GridControl = this.entryGrid;
        this.entryView.Name = StringTable.Get(1114686202);
        this.entryView.OptionsNavigation.AutoMoveRowFocus = false;
        this.entryView.OptionsNavigation.UseTabKey = false;
        this.entryView.OptionsSelection.MultiSelect = true;
        this.entryView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        this.entryView.OptionsView.ShowGroupPanel = false;
        this.entryView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.OnRowCellClick);
        this.entryView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.NormalizeCellValue);
        this.entryView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockPopupMenu);
        this.entryView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.OnSelectionChanged);
        this.entryView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.OnInitNewRow);
        this.entryView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.UpdateEditableColumn);
        this.entryView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnEntryCellValueChanged);
        this.entryView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnCellValueChanged2);
        this.entryView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.OnEntryInvalidRowException);
        this.entryView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.OnEntryValidateRow);
        this.entryView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.OnRowObjectChanged);
        this.entryView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FocusDescriptionOnNext);
        this.entryView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.ValidateEditorValue);
        // 
        // remarkColumn
        // 
        this.remarkColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.remarkColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.remarkColumn.Caption = StringTable.Get(1114686184);
        this.remarkColumn.FieldName = StringTable.Get(1115303027);
        this.remarkColumn.Name = StringTable.Get(1115381513);
        this.remarkColumn.OptionsColumn.AllowEdit = false;
        this.remarkColumn.OptionsColumn.AllowFocus = false;
        this.remarkColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.remarkColumn.OptionsColumn.ReadOnly = true;
        this.remarkColumn.OptionsColumn.TabStop = false;
        this.remarkColumn.OptionsFilter.AllowAutoFilter = false;
        this.remarkColumn.OptionsFilter.AllowFilter = false;
        this.remarkColumn.Visible = true;
        this.remarkColumn.VisibleIndex = 1;
        this.remarkColumn.Width = 56;
        // 
        // lineNumberColumn
        // 
        this.lineNumberColumn.Caption = StringTable.Get(1114641807);
        this.lineNumberColumn.FieldName = StringTable.Get(1114679833);
        this.lineNumberColumn.Name = StringTable.Get(1114641855);
        this.lineNumberColumn.Width = 32;
        // 
        // lineCodeColumn
        // 
        this.lineCodeColumn.Caption = StringTable.Get(1114641825);
        this.lineCodeColumn.FieldName = StringTable.Get(1114638846);
        this.lineCodeColumn.Name = StringTable.Get(1114640976);
        this.lineCodeColumn.Width = 30;
        // 
        // unitCostColumn
        // 
        this.unitCostColumn.Caption = StringTable.Get(1114769599);
        this.unitCostColumn.FieldName = StringTable.Get(1114769599);
        this.unitCostColumn.Name = StringTable.Get(1115377011);
        this.unitCostColumn.OptionsColumn.AllowEdit = false;
        this.unitCostColumn.OptionsColumn.AllowFocus = false;
        // 
        // checkColumn
        // 
        this.checkColumn.Caption = StringTable.Get(1114682231);
        this.checkColumn.FieldName = StringTable.Get(1114682231);
        this.checkColumn.Name = StringTable.Get(1115376995);
        // 
        // idColumn
        // 
        this.idColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.idColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.idColumn.Caption = StringTable.Get(1114640960);
        this.idColumn.FieldName = StringTable.Get(1114698683);
        this.idColumn.Name = StringTable.Get(1114641017);
        this.idColumn.OptionsColumn.AllowEdit = false;
        this.idColumn.OptionsColumn.AllowFocus = false;
        this.idColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.idColumn.OptionsColumn.ReadOnly = true;
        this.idColumn.OptionsFilter.AllowAutoFilter = false;
        this.idColumn.OptionsFilter.AllowFilter = false;
        this.idColumn.Visible = true;
        this.idColumn.VisibleIndex = 0;
        this.idColumn.Width = 20;
        // 
        // amountColumn
        // 
        this.amountColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.amountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.amountColumn.Caption = StringTable.Get(1114737465);
        this.amountColumn.ColumnEdit = this.weightRepository;
        this.amountColumn.FieldName = StringTable.Get(1114663675);
        this.amountColumn.Name = StringTable.Get(1114737449);
        this.amountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.amountColumn.OptionsFilter.AllowAutoFilter = false;
        this.amountColumn.OptionsFilter.AllowFilter = false;
        this.amountColumn.Visible = true;
        this.amountColumn.VisibleIndex = 2;
        this.amountColumn.Width = 41;
        // 
        // weightRepository
        // 
        this.weightRepository.AutoHeight = false;
        this.weightRepository.Name = StringTable.Get(1114757604);
        // 
        // unitColumn
        // 
        this.unitColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.unitColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.unitColumn.Caption = StringTable.Get(1114686122);
        this.unitColumn.FieldName = StringTable.Get(1114645252);
        this.unitColumn.Name = StringTable.Get(1114643526);
        this.unitColumn.OptionsColumn.AllowEdit = false;
        this.unitColumn.OptionsColumn.AllowFocus = false;
        this.unitColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.unitColumn.OptionsColumn.ReadOnly = true;
        this.unitColumn.OptionsFilter.AllowAutoFilter = false;
        this.unitColumn.OptionsFilter.AllowFilter = false;
        this.unitColumn.Visible = true;
        this.unitColumn.VisibleIndex = 3;
        this.unitColumn.Width = 113;
        // 
        // modifiedColumn
        // 
        this.modifiedColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.modifiedColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.modifiedColumn.Caption = StringTable.Get(1114663572);
        this.modifiedColumn.FieldName = StringTable.Get(1114663320);
        this.modifiedColumn.Name = StringTable.Get(1114737602);
        this.modifiedColumn.OptionsColumn.AllowEdit = false;
        this.modifiedColumn.OptionsColumn.AllowFocus = false;
        this.modifiedColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.modifiedColumn.OptionsFilter.AllowAutoFilter = false;
        this.modifiedColumn.OptionsFilter.AllowFilter = false;
        this.modifiedColumn.Visible = true;
        this.modifiedColumn.VisibleIndex = 4;
        this.modifiedColumn.Width = 37;
        // 
        // approvedColumn
        // 
        this.approvedColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.approvedColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.approvedColumn.Caption = StringTable.Get(1114700467);
        this.approvedColumn.FieldName = StringTable.Get(1115415788);
        this.approvedColumn.Name = StringTable.Get(1114848252);
        this.approvedColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.approvedColumn.OptionsFilter.AllowAutoFilter = false;
        this.approvedColumn.OptionsFilter.AllowFilter = false;
        this.approvedColumn.Visible = true;
        this.approvedColumn.VisibleIndex = 5;
        this.approvedColumn.Width = 37;
        // 
        // sequenceColumn
        // 
        this.sequenceColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.sequenceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.sequenceColumn.Caption = StringTable.Get(1114700248);
        this.sequenceColumn.FieldName = StringTable.Get(1114676363);
        this.sequenceColumn.Name = StringTable.Get(1114737590);
        this.sequenceColumn.OptionsColumn.AllowEdit = false;
        this.sequenceColumn.OptionsColumn.AllowFocus = false;
        this.sequenceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.sequenceColumn.OptionsFilter.AllowAutoFilter = false;
        this.sequenceColumn.OptionsFilter.AllowFilter = false;
        this.sequenceColumn.Visible = true;
        this.sequenceColumn.VisibleIndex = 6;
        // 
        // vatColumn
        // 
        this.vatColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.vatColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.vatColumn.Caption = StringTable.Get(1115476253);
        this.vatColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.vatColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.vatColumn.FieldName = StringTable.Get(1115379690);
        this.vatColumn.Name = StringTable.Get(1115476236);
        this.vatColumn.OptionsColumn.AllowEdit = false;
        this.vatColumn.OptionsColumn.AllowFocus = false;
        this.vatColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.vatColumn.OptionsColumn.ReadOnly = true;
        this.vatColumn.OptionsColumn.TabStop = false;
        this.vatColumn.OptionsFilter.AllowAutoFilter = false;
        this.vatColumn.OptionsFilter.AllowFilter = false;
        this.vatColumn.Visible = true;
        this.vatColumn.VisibleIndex = 7;
        this.vatColumn.Width = 42;
        // 
        // currencyColumn
        // 
        this.currencyColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.currencyColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.currencyColumn.Caption = StringTable.Get(1115476276);
        this.currencyColumn.FieldName = StringTable.Get(1115379611);
        this.currencyColumn.Name = StringTable.Get(1115476262);
        this.currencyColumn.OptionsColumn.AllowEdit = false;
        this.currencyColumn.OptionsColumn.AllowFocus = false;
        this.currencyColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.currencyColumn.OptionsColumn.ReadOnly = true;
        this.currencyColumn.OptionsColumn.TabStop = false;
        this.currencyColumn.OptionsFilter.AllowAutoFilter = false;
        this.currencyColumn.OptionsFilter.AllowFilter = false;
        this.currencyColumn.Visible = true;
        this.currencyColumn.VisibleIndex = 8;
        this.currencyColumn.Width = 27;
        // 
        // selectColumn
        // 
        this.selectColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.selectColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.selectColumn.Caption = StringTable.Get(1114698715);
        this.selectColumn.ColumnEdit = this.priceRepository;
        this.selectColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.selectColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.selectColumn.FieldName = StringTable.Get(1114698715);
        this.selectColumn.Name = StringTable.Get(1114737652);
        this.selectColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.selectColumn.OptionsFilter.AllowAutoFilter = false;
        this.selectColumn.OptionsFilter.AllowFilter = false;
        this.selectColumn.Visible = true;
        this.selectColumn.VisibleIndex = 9;
        this.selectColumn.Width = 36;
        // 
        // priceRepository
        // 
        this.priceRepository.AutoHeight = false;
        this.priceRepository.Mask.EditMask = StringTable.Get(1114674954);
        this.priceRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.priceRepository.Name = StringTable.Get(1114757526);
        // 
        // descriptionColumn
        // 
        this.descriptionColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.descriptionColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.descriptionColumn.Caption = StringTable.Get(1114663655);
        this.descriptionColumn.ColumnEdit = this.lookupCombo;
        this.descriptionColumn.FieldName = StringTable.Get(1114663655);
        this.descriptionColumn.Name = StringTable.Get(1114737553);
        this.descriptionColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.descriptionColumn.OptionsFilter.AllowAutoFilter = false;
        this.descriptionColumn.OptionsFilter.AllowFilter = false;
        this.descriptionColumn.Visible = true;
        this.descriptionColumn.VisibleIndex = 10;
        this.descriptionColumn.Width = 30;
        // 
        // lookupCombo
        // 
        this.lookupCombo.AutoHeight = false;
        this.lookupCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookupCombo.Name = StringTable.Get(1114757561);
        // 
        // quantityColumn
        // 
        this.quantityColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.quantityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.quantityColumn.Caption = StringTable.Get(1114663786);
        this.quantityColumn.ColumnEdit = this.taxRepository;
        this.quantityColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.quantityColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.quantityColumn.FieldName = StringTable.Get(1114663786);
        this.quantityColumn.Name = StringTable.Get(1114737540);
        this.quantityColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.quantityColumn.OptionsFilter.AllowAutoFilter = false;
        this.quantityColumn.OptionsFilter.AllowFilter = false;
        this.quantityColumn.Visible = true;
        this.quantityColumn.VisibleIndex = 11;
        this.quantityColumn.Width = 53;
        // 
        // taxRepository
        // 
        this.taxRepository.AutoHeight = false;
        this.taxRepository.Mask.EditMask = StringTable.Get(1114674954);
        this.taxRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.taxRepository.Name = StringTable.Get(1114757545);
        // 
        // priceColumn
        // 
        this.priceColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.priceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.priceColumn.Caption = StringTable.Get(1114760798);
        this.priceColumn.ColumnEdit = this.discountRepository;
        this.priceColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.priceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.priceColumn.FieldName = StringTable.Get(1114760780);
        this.priceColumn.Name = StringTable.Get(1114760827);
        this.priceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.priceColumn.OptionsFilter.AllowAutoFilter = false;
        this.priceColumn.OptionsFilter.AllowFilter = false;
        this.priceColumn.Visible = true;
        this.priceColumn.VisibleIndex = 12;
        this.priceColumn.Width = 24;
        // 
        // discountRepository
        // 
        this.discountRepository.AutoHeight = false;
        this.discountRepository.Mask.EditMask = StringTable.Get(1114674954);
        this.discountRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.discountRepository.Name = StringTable.Get(1114760811);
        // 
        // anchorColumn
        // 
        this.anchorColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.anchorColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.anchorColumn.Caption = StringTable.Get(1114637804);
        this.anchorColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.anchorColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.anchorColumn.FieldName = StringTable.Get(1114637804);
        this.anchorColumn.Name = StringTable.Get(1114760734);
        this.anchorColumn.OptionsColumn.AllowEdit = false;
        this.anchorColumn.OptionsColumn.AllowFocus = false;
        this.anchorColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.anchorColumn.OptionsColumn.ReadOnly = true;
        this.anchorColumn.OptionsFilter.AllowAutoFilter = false;
        this.anchorColumn.OptionsFilter.AllowFilter = false;
        this.anchorColumn.Visible = true;
        this.anchorColumn.VisibleIndex = 13;
        this.anchorColumn.Width = 87;
        // 
        // detailColumn
        // 
        this.detailColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.detailColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.detailColumn.Caption = StringTable.Get(1114760704);
        this.detailColumn.ColumnEdit = this.qtyRepository;
        this.detailColumn.DisplayFormat.FormatString = StringTable.Get(1114760766);
        this.detailColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.detailColumn.FieldName = StringTable.Get(1114760759);
        this.detailColumn.Name = StringTable.Get(1114760739);
        this.detailColumn.OptionsColumn.AllowEdit = false;
        this.detailColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.detailColumn.OptionsColumn.ReadOnly = true;
        this.detailColumn.OptionsFilter.AllowAutoFilter = false;
        this.detailColumn.OptionsFilter.AllowFilter = false;
        this.detailColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
        this.detailColumn.Visible = true;
        this.detailColumn.VisibleIndex = 14;
        this.detailColumn.Width = 33;
        // 
        // qtyRepository
        // 
        this.qtyRepository.AutoHeight = false;
        this.qtyRepository.Mask.EditMask = StringTable.Get(1114674954);
        this.qtyRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.qtyRepository.Name = StringTable.Get(1114760915);
        // 
        // supplierColumn
        // 
        this.supplierColumn.Caption = StringTable.Get(1115372050);
        this.supplierColumn.FieldName = StringTable.Get(1115372050);
        this.supplierColumn.Name = StringTable.Get(1115376941);
        // 
        // createdColumn
        // 
        this.createdColumn.Caption = StringTable.Get(1115346733);
        this.createdColumn.FieldName = StringTable.Get(1115346733);
        this.createdColumn.Name = StringTable.Get(1115476430);
        // 
        // rowColumn
        // 
        this.rowColumn.Caption = StringTable.Get(1115377140);
        this.rowColumn.FieldName = StringTable.Get(1114833634);
        this.rowColumn.Name = StringTable.Get(1115377124);
        // 
        // rateColumn
        // 
        this.rateColumn.Caption = StringTable.Get(1114887326);
        this.rateColumn.FieldName = StringTable.Get(1115302935);
        this.rateColumn.Name = StringTable.Get(1115476466);
        // 
        // baseColumn
        // 
        this.baseColumn.Caption = StringTable.Get(1115302968);
        this.baseColumn.FieldName = StringTable.Get(1115302968);
        this.baseColumn.Name = StringTable.Get(1115476378);
        // 
        // shippingColumn
        // 
        this.shippingColumn.Caption = StringTable.Get(1115476353);
        this.shippingColumn.FieldName = StringTable.Get(1115302952);
        this.shippingColumn.Name = StringTable.Get(1115476404);
        // 
        // insuranceColumn
        // 
        this.insuranceColumn.Caption = StringTable.Get(1115474565);
        this.insuranceColumn.FieldName = StringTable.Get(1115474565);
        this.insuranceColumn.Name = StringTable.Get(1115479646);
        // 
        // roundingColumn
        // 
        this.roundingColumn.Caption = StringTable.Get(1115372093);
        this.roundingColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.roundingColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.roundingColumn.FieldName = StringTable.Get(1115372093);
        this.roundingColumn.Name = StringTable.Get(1115479622);
        this.roundingColumn.OptionsColumn.AllowEdit = false;
        this.roundingColumn.OptionsColumn.ReadOnly = true;
        // 
        // auxiliaryColumn
        // 
        this.auxiliaryColumn.Caption = StringTable.Get(1115379596);
        this.auxiliaryColumn.FieldName = StringTable.Get(1115379596);
        this.auxiliaryColumn.Name = StringTable.Get(1115381640);
        // 
        // batchColumn
        // 
        this.batchColumn.AppearanceCell.Options.UseTextOptions = true;
        this.batchColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.batchColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.batchColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.batchColumn.Caption = StringTable.Get(1114887476);
        this.batchColumn.FieldName = StringTable.Get(1114887458);
        this.batchColumn.Name = StringTable.Get(1115377060);
        this.batchColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.batchColumn.OptionsFilter.AllowAutoFilter = false;
        this.batchColumn.OptionsFilter.AllowFilter = false;
        this.batchColumn.Visible = true;
        this.batchColumn.VisibleIndex = 15;
        // 
        // expiryColumn
        // 
        this.expiryColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.expiryColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.expiryColumn.Caption = StringTable.Get(1114887647);
        this.expiryColumn.FieldName = StringTable.Get(1114771203);
        this.expiryColumn.Name = StringTable.Get(1115376197);
        this.expiryColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.expiryColumn.OptionsFilter.AllowAutoFilter = false;
        this.expiryColumn.OptionsFilter.AllowFilter = false;
        this.expiryColumn.Visible = true;
        this.expiryColumn.VisibleIndex = 16;
        // 
        // issuedColumn
        // 
        this.issuedColumn.Caption = StringTable.Get(1114795894);
        this.issuedColumn.FieldName = StringTable.Get(1114887174);
        this.issuedColumn.Name = StringTable.Get(1114795800);
        // 
        // dueColumn
        // 
        this.dueColumn.Caption = StringTable.Get(1115372079);
        this.dueColumn.FieldName = StringTable.Get(1115372079);
        this.dueColumn.Name = StringTable.Get(1115376234);
        // 
        // noteRepository
        // 
        this.noteRepository.Appearance.Options.UseTextOptions = true;
        this.noteRepository.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.noteRepository.AutoHeight = false;
        this.noteRepository.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.noteRepository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.noteRepository.Mask.EditMask = StringTable.Get(1114674954);
        this.noteRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.noteRepository.Name = StringTable.Get(1114761017);
        // 
        // dateRepository
        // 
        this.dateRepository.AutoHeight = false;
        this.dateRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateRepository.Name = StringTable.Get(1115376215);
        this.dateRepository.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        // 
        // topPanel
        // 
        this.topPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.topPanel.Controls.Add(this.deleteItemButton);
        this.topPanel.Controls.Add(this.editItemButton);
        this.topPanel.Controls.Add(this.primaryButton);
        this.topPanel.Controls.Add(this.contentPanel);
        this.topPanel.Controls.Add(this.closeButton);
        this.topPanel.Controls.Add(this.toggleButton);
        this.topPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.topPanel.Location = new System.Drawing.Point(0, 104);
        this.topPanel.Name = StringTable.Get(1114701104);
        this.topPanel.Size = new System.Drawing.Size(844, 36);
        this.topPanel.TabIndex = 5;
        // 
        // deleteItemButton
        // 
        this.deleteItemButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114701097))));
        this.deleteItemButton.Location = new System.Drawing.Point(7, 6);
        this.deleteItemButton.Name = StringTable.Get(1114701279);
        this.deleteItemButton.Size = new System.Drawing.Size(84, 24);
        this.deleteItemButton.TabIndex = 0;
        this.deleteItemButton.Text = StringTable.Get(1114701263);
        this.deleteItemButton.Click += new System.EventHandler(this.NewDocumentClick);
        this.deleteItemButton.Enter += new System.EventHandler(this.ClearFirstPage);
        // 
        // editItemButton
        // 
        this.editItemButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686724))));
        this.editItemButton.Location = new System.Drawing.Point(277, 6);
        this.editItemButton.Name = StringTable.Get(1114686761);
        this.editItemButton.Size = new System.Drawing.Size(84, 24);
        this.editItemButton.TabIndex = 3;
        this.editItemButton.Text = StringTable.Get(1114686936);
        this.editItemButton.Click += new System.EventHandler(this.PrintButtonClick);
        this.editItemButton.Enter += new System.EventHandler(this.ClearFourthPage);
        // 
        // primaryButton
        // 
        this.primaryButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114677104))));
        this.primaryButton.Location = new System.Drawing.Point(187, 6);
        this.primaryButton.Name = StringTable.Get(1114677093);
        this.primaryButton.Size = new System.Drawing.Size(84, 24);
        this.primaryButton.TabIndex = 2;
        this.primaryButton.Text = StringTable.Get(1114684971);
        this.primaryButton.Click += new System.EventHandler(this.SaveButtonClick);
        this.primaryButton.Enter += new System.EventHandler(this.ClearThirdPage);
        // 
        // contentPanel
        // 
        this.contentPanel.Controls.Add(this.exportButton);
        this.contentPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.contentPanel.Location = new System.Drawing.Point(742, 0);
        this.contentPanel.Name = StringTable.Get(1114701308);
        this.contentPanel.Size = new System.Drawing.Size(102, 36);
        this.contentPanel.TabIndex = 5;
        // 
        // exportButton
        // 
        this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686932))));
        this.exportButton.Location = new System.Drawing.Point(12, 6);
        this.exportButton.Name = StringTable.Get(1114686969);
        this.exportButton.Size = new System.Drawing.Size(84, 24);
        this.exportButton.TabIndex = 0;
        this.exportButton.Text = StringTable.Get(1114686952);
        this.exportButton.Click += new System.EventHandler(this.CloseButtonClick);
        this.exportButton.Enter += new System.EventHandler(this.ClearFifthPage);
        // 
        // closeButton
        // 
        this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114684967))));
        this.closeButton.Location = new System.Drawing.Point(97, 6);
        this.closeButton.Name = StringTable.Get(1114676547);
        this.closeButton.Size = new System.Drawing.Size(84, 24);
        this.closeButton.TabIndex = 1;
        this.closeButton.Text = StringTable.Get(1114676595);
        this.closeButton.Click += new System.EventHandler(this.SyncSummary);
        this.closeButton.Enter += new System.EventHandler(this.ClearSecondPage);
        // 
        // toggleButton
        // 
        this.toggleButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115479663))));
        this.toggleButton.Location = new System.Drawing.Point(367, 6);
        this.toggleButton.Name = StringTable.Get(1115479560);
        this.toggleButton.Size = new System.Drawing.Size(107, 24);
        this.toggleButton.TabIndex = 4;
        this.toggleButton.Text = StringTable.Get(1115479611);
        this.toggleButton.Visible = false;
        this.toggleButton.Click += new System.EventHandler(this.SaveEntry);
        // 
        // historyView
        // 
        this.historyView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.historyView.Name = StringTable.Get(1114701301);
        this.historyView.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.historyView.OptionsView.ShowGroupPanel = false;
        // 
        // linesView
        // 
        this.linesView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.linesView.Name = StringTable.Get(1114701215);
        this.linesView.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.linesView.OptionsView.ShowGroupPanel = false;
        // 
        // refreshTimer
        // 
        this.refreshTimer.Enabled = true;
        this.refreshTimer.Interval = 1000;
        this.refreshTimer.Tick += new System.EventHandler(this.SetCurrentTimestamp);
        // 
        // headerPanel
        // 
        this.headerPanel.Controls.Add(this.descriptionText);
        this.headerPanel.Controls.Add(this.remarkLabel);
        this.headerPanel.Controls.Add(this.footerPanel);
        this.headerPanel.Controls.Add(this.topPanel);
        this.headerPanel.Controls.Add(this.actionButton);
        this.headerPanel.Controls.Add(this.saveLineButton);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.headerPanel.Location = new System.Drawing.Point(0, 318);
        this.headerPanel.Name = StringTable.Get(1114701199);
        this.headerPanel.Size = new System.Drawing.Size(844, 140);
        this.headerPanel.TabIndex = 3;
        // 
        // descriptionText
        // 
        this.descriptionText.Location = new System.Drawing.Point(82, 36);
        this.descriptionText.Name = StringTable.Get(1114641917);
        this.descriptionText.Size = new System.Drawing.Size(189, 20);
        this.descriptionText.TabIndex = 3;
        this.descriptionText.EditValueChanged += new System.EventHandler(this.OnFieldChanged3);
        this.descriptionText.Enter += new System.EventHandler(this.OpenTwentyFourthDocument);
        // 
        // remarkLabel
        // 
        this.remarkLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.remarkLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.remarkLabel.Location = new System.Drawing.Point(3, 39);
        this.remarkLabel.Name = StringTable.Get(1114686650);
        this.remarkLabel.Size = new System.Drawing.Size(75, 13);
        this.remarkLabel.TabIndex = 2;
        this.remarkLabel.Text = StringTable.Get(1114701240);
        // 
        // footerPanel
        // 
        this.footerPanel.Controls.Add(this.balanceLabel);
        this.footerPanel.Controls.Add(this.cancelButton);
        this.footerPanel.Controls.Add(this.reasonLabel);
        this.footerPanel.Controls.Add(this.creditEdit);
        this.footerPanel.Controls.Add(this.totalTaxEdit);
        this.footerPanel.Controls.Add(this.exitButton);
        this.footerPanel.Controls.Add(this.copyButton);
        this.footerPanel.Controls.Add(this.reopenButton);
        this.footerPanel.Controls.Add(this.moveDownButton);
        this.footerPanel.Controls.Add(this.sortButton);
        this.footerPanel.Controls.Add(this.moveUpButton);
        this.footerPanel.Controls.Add(this.batchLabelText);
        this.footerPanel.Controls.Add(this.expiryLabelText);
        this.footerPanel.Controls.Add(this.paidEdit);
        this.footerPanel.Controls.Add(this.changeEdit);
        this.footerPanel.Controls.Add(this.discountEdit);
        this.footerPanel.Controls.Add(this.noteLabel);
        this.footerPanel.Controls.Add(this.roundingEdit);
        this.footerPanel.Controls.Add(this.grossTotalEdit);
        this.footerPanel.Controls.Add(this.discountEdit2);
        this.footerPanel.Controls.Add(this.baseAmountEdit);
        this.footerPanel.Controls.Add(this.advanceEdit);
        this.footerPanel.Controls.Add(this.maxEdit);
        this.footerPanel.Controls.Add(this.totalLabel);
        this.footerPanel.Controls.Add(this.typeLabel);
        this.footerPanel.Controls.Add(this.codeLabel);
        this.footerPanel.Controls.Add(this.dateLabel);
        this.footerPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.footerPanel.Location = new System.Drawing.Point(346, 0);
        this.footerPanel.Name = StringTable.Get(1114641690);
        this.footerPanel.Size = new System.Drawing.Size(498, 104);
        this.footerPanel.TabIndex = 4;
        // 
        // balanceLabel
        // 
        this.balanceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.balanceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.balanceLabel.Location = new System.Drawing.Point(67, 32);
        this.balanceLabel.Name = StringTable.Get(1114757262);
        this.balanceLabel.Size = new System.Drawing.Size(48, 13);
        this.balanceLabel.TabIndex = 4;
        this.balanceLabel.Text = StringTable.Get(1115475519);
        // 
        // cancelButton
        // 
        this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114700528))));
        this.cancelButton.Location = new System.Drawing.Point(469, 28);
        this.cancelButton.Name = StringTable.Get(1114700443);
        this.cancelButton.Size = new System.Drawing.Size(27, 23);
        this.cancelButton.TabIndex = 19;
        this.cancelButton.TabStop = false;
        this.cancelButton.Click += new System.EventHandler(this.RunReport);
        // 
        // reasonLabel
        // 
        this.reasonLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.reasonLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.reasonLabel.Location = new System.Drawing.Point(279, 32);
        this.reasonLabel.Name = StringTable.Get(1114641818);
        this.reasonLabel.Size = new System.Drawing.Size(60, 13);
        this.reasonLabel.TabIndex = 17;
        this.reasonLabel.Text = StringTable.Get(1115475497);
        // 
        // creditEdit
        // 
        this.creditEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.creditEdit.Location = new System.Drawing.Point(342, 29);
        this.creditEdit.Name = StringTable.Get(1115475673);
        this.creditEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.creditEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.creditEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.creditEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.creditEdit.Properties.EditFormat.FormatString = StringTable.Get(1114674954);
        this.creditEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.creditEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.creditEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.creditEdit.Size = new System.Drawing.Size(125, 20);
        this.creditEdit.TabIndex = 18;
        this.creditEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.HandleSpinThird);
        this.creditEdit.EditValueChanged += new System.EventHandler(this.OnReportOptionChanged);
        this.creditEdit.Enter += new System.EventHandler(this.HandleFormActivated);
        // 
        // totalTaxEdit
        // 
        this.totalTaxEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.totalTaxEdit.Enabled = false;
        this.totalTaxEdit.Location = new System.Drawing.Point(67, 6);
        this.totalTaxEdit.Name = StringTable.Get(1115376267);
        this.totalTaxEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.totalTaxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.totalTaxEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.totalTaxEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.totalTaxEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.totalTaxEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.totalTaxEdit.Size = new System.Drawing.Size(50, 20);
        this.totalTaxEdit.TabIndex = 1;
        // 
        // exitButton
        // 
        this.exitButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115376318))));
        this.exitButton.Location = new System.Drawing.Point(67, 74);
        this.exitButton.Name = StringTable.Get(1115376295);
        this.exitButton.Size = new System.Drawing.Size(27, 23);
        this.exitButton.TabIndex = 12;
        this.exitButton.TabStop = false;
        this.exitButton.Click += new System.EventHandler(this.EditSearchCriteria);
        // 
        // copyButton
        // 
        this.copyButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115376406))));
        this.copyButton.Location = new System.Drawing.Point(469, 74);
        this.copyButton.Name = StringTable.Get(1115376432);
        this.copyButton.Size = new System.Drawing.Size(27, 23);
        this.copyButton.TabIndex = 26;
        this.copyButton.TabStop = false;
        this.copyButton.Click += new System.EventHandler(this.PickProjectFilter);
        // 
        // reopenButton
        // 
        this.reopenButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114700324))));
        this.reopenButton.Location = new System.Drawing.Point(469, 51);
        this.reopenButton.Name = StringTable.Get(1114700493);
        this.reopenButton.Size = new System.Drawing.Size(27, 23);
        this.reopenButton.TabIndex = 22;
        this.reopenButton.TabStop = false;
        this.reopenButton.Click += new System.EventHandler(this.PickDepartmentFilter);
        // 
        // moveDownButton
        // 
        this.moveDownButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115376420))));
        this.moveDownButton.Location = new System.Drawing.Point(243, 74);
        this.moveDownButton.Name = StringTable.Get(1115376589);
        this.moveDownButton.Size = new System.Drawing.Size(27, 23);
        this.moveDownButton.TabIndex = 14;
        this.moveDownButton.TabStop = false;
        this.moveDownButton.Click += new System.EventHandler(this.PickToFilter);
        // 
        // sortButton
        // 
        this.sortButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115376458))));
        this.sortButton.Location = new System.Drawing.Point(243, 51);
        this.sortButton.Name = StringTable.Get(1115376499);
        this.sortButton.Size = new System.Drawing.Size(27, 23);
        this.sortButton.TabIndex = 10;
        this.sortButton.TabStop = false;
        this.sortButton.Click += new System.EventHandler(this.PickFromFilter);
        // 
        // moveUpButton
        // 
        this.moveUpButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115368201))));
        this.moveUpButton.Location = new System.Drawing.Point(243, 28);
        this.moveUpButton.Name = StringTable.Get(1115368240);
        this.moveUpButton.Size = new System.Drawing.Size(27, 23);
        this.moveUpButton.TabIndex = 6;
        this.moveUpButton.TabStop = false;
        this.moveUpButton.Visible = false;
        this.moveUpButton.Click += new System.EventHandler(this.PickDateFilter);
        // 
        // batchLabelText
        // 
        this.batchLabelText.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.batchLabelText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.batchLabelText.Location = new System.Drawing.Point(264, 80);
        this.batchLabelText.Name = StringTable.Get(1115467773);
        this.batchLabelText.Size = new System.Drawing.Size(75, 13);
        this.batchLabelText.TabIndex = 23;
        this.batchLabelText.Text = StringTable.Get(1115479599);
        // 
        // expiryLabelText
        // 
        this.expiryLabelText.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.expiryLabelText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.expiryLabelText.Location = new System.Drawing.Point(279, 55);
        this.expiryLabelText.Name = StringTable.Get(1114778284);
        this.expiryLabelText.Size = new System.Drawing.Size(60, 13);
        this.expiryLabelText.TabIndex = 20;
        this.expiryLabelText.Text = StringTable.Get(1115479762);
        // 
        // paidEdit
        // 
        this.paidEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.paidEdit.Location = new System.Drawing.Point(342, 76);
        this.paidEdit.Name = StringTable.Get(1114760297);
        this.paidEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.paidEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.paidEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.paidEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.paidEdit.Properties.EditFormat.FormatString = StringTable.Get(1114674954);
        this.paidEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.paidEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.paidEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.paidEdit.Properties.ReadOnly = true;
        this.paidEdit.Size = new System.Drawing.Size(125, 20);
        this.paidEdit.TabIndex = 25;
        this.paidEdit.EditValueChanged += new System.EventHandler(this.OnFieldChanged4);
        this.paidEdit.Enter += new System.EventHandler(this.OpenTwentyNinthDocument);
        // 
        // changeEdit
        // 
        this.changeEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.changeEdit.Location = new System.Drawing.Point(342, 52);
        this.changeEdit.Name = StringTable.Get(1114760218);
        this.changeEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.changeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.changeEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.changeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.changeEdit.Properties.EditFormat.FormatString = StringTable.Get(1114674954);
        this.changeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.changeEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.changeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.changeEdit.Size = new System.Drawing.Size(125, 20);
        this.changeEdit.TabIndex = 21;
        this.changeEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.HandleSpinThird);
        this.changeEdit.EditValueChanged += new System.EventHandler(this.OnPaymentValueChanged);
        this.changeEdit.Enter += new System.EventHandler(this.OpenTwentyEighthDocument);
        // 
        // summaryPanel
        // 
        this.summaryPanel.Controls.Add(this.directionEdit);
        this.summaryPanel.Controls.Add(this.priorityLabel);
        this.summaryPanel.Controls.Add(this.enableCheck);
        this.summaryPanel.Controls.Add(this.approveButton);
        this.summaryPanel.Controls.Add(this.rejectButton);
        this.summaryPanel.Controls.Add(this.approverLabel);
        this.summaryPanel.Controls.Add(this.descriptionEdit);
        this.summaryPanel.Controls.Add(this.commentMemo);
        this.summaryPanel.Controls.Add(this.saveButton);
        this.summaryPanel.Controls.Add(this.routeLabel);
        this.summaryPanel.Controls.Add(this.accountEdit);
        this.summaryPanel.Controls.Add(this.serialLabel);
        this.summaryPanel.Controls.Add(this.locationLabel);
        this.summaryPanel.Controls.Add(this.batchLabel);
        this.summaryPanel.Controls.Add(this.warehouseLabel);
        this.summaryPanel.Controls.Add(this.detailPanel);
        this.summaryPanel.Controls.Add(this.referenceEdit);
        this.summaryPanel.Controls.Add(this.dateEdit);
        this.summaryPanel.Controls.Add(this.typeCombo);
        this.summaryPanel.Controls.Add(this.accountLookUp);
        this.summaryPanel.Controls.Add(this.amountEdit);
        this.summaryPanel.Controls.Add(this.expiryLabel);
        this.summaryPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.summaryPanel.Location = new System.Drawing.Point(0, 0);
        this.summaryPanel.Name = StringTable.Get(1114686948);
        this.summaryPanel.Size = new System.Drawing.Size(844, 125);
        this.summaryPanel.TabIndex = 0;
        // 
        // directionEdit
        // 
        this.directionEdit.Location = new System.Drawing.Point(298, 78);
        this.directionEdit.Name = StringTable.Get(1114842419);
        this.directionEdit.Properties.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.directionEdit.Properties.Appearance.Options.UseFont = true;
        this.directionEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.directionEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.directionEdit.Size = new System.Drawing.Size(96, 20);
        this.directionEdit.TabIndex = 7;
        this.directionEdit.SelectedIndexChanged += new System.EventHandler(this.UpdateDetailVisibility);
        this.directionEdit.EditValueChanged += new System.EventHandler(this.RefreshAndReload);
        // 
        // priorityLabel
        // 
        this.priorityLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.priorityLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.priorityLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.priorityLabel.Location = new System.Drawing.Point(257, 81);
        this.priorityLabel.Name = StringTable.Get(1114776656);
        this.priorityLabel.Size = new System.Drawing.Size(35, 13);
        this.priorityLabel.TabIndex = 6;
        this.priorityLabel.Text = StringTable.Get(1115148718);
        // 
        // enableCheck
        // 
        this.enableCheck.Location = new System.Drawing.Point(80, 102);
        this.enableCheck.Name = StringTable.Get(1115479745);
        this.enableCheck.Properties.Caption = StringTable.Get(1115479799);
        this.enableCheck.Size = new System.Drawing.Size(191, 19);
        this.enableCheck.TabIndex = 117;
        this.enableCheck.CheckedChanged += new System.EventHandler(this.ToggleButtonVisibility);
        // 
        // approveButton
        // 
        this.approveButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        this.approveButton.Location = new System.Drawing.Point(298, 34);
        this.approveButton.Name = StringTable.Get(1114735837);
        this.approveButton.Size = new System.Drawing.Size(127, 23);
        this.approveButton.TabIndex = 13;
        this.approveButton.TabStop = false;
        this.approveButton.Text = StringTable.Get(1115460091);
        this.approveButton.Visible = false;
        this.approveButton.Click += new System.EventHandler(this.LookUpByCode);
        // 
        // rejectButton
        // 
        this.rejectButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115479710))));
        this.rejectButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.rejectButton.Location = new System.Drawing.Point(398, 10);
        this.rejectButton.Name = StringTable.Get(1115479685);
        this.rejectButton.Size = new System.Drawing.Size(27, 23);
        this.rejectButton.TabIndex = 12;
        this.rejectButton.TabStop = false;
        this.rejectButton.Visible = false;
        this.rejectButton.Click += new System.EventHandler(this.PickAccountFromList);
        // 
        // approverLabel
        // 
        this.approverLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.approverLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.approverLabel.Location = new System.Drawing.Point(231, 15);
        this.approverLabel.Name = StringTable.Get(1114757321);
        this.approverLabel.Size = new System.Drawing.Size(63, 13);
        this.approverLabel.TabIndex = 9;
        this.approverLabel.Text = StringTable.Get(1115479734);
        this.approverLabel.Visible = false;
        // 
        // descriptionEdit
        // 
        this.descriptionEdit.Location = new System.Drawing.Point(298, 12);
        this.descriptionEdit.Name = StringTable.Get(1115479898);
        this.descriptionEdit.Properties.MaxLength = 46;
        this.descriptionEdit.Properties.ValidateOnEnterKey = true;
        this.descriptionEdit.Size = new System.Drawing.Size(96, 20);
        this.descriptionEdit.TabIndex = 11;
        this.descriptionEdit.Visible = false;
        this.descriptionEdit.EditValueChanged += new System.EventHandler(this.OnEmptyHandler);
        // 
        // commentMemo
        // 
        this.commentMemo.Location = new System.Drawing.Point(431, 11);
        this.commentMemo.Name = StringTable.Get(1115376624);
        this.commentMemo.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
        this.commentMemo.Properties.Appearance.Options.UseBackColor = true;
        this.commentMemo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.commentMemo.Properties.ReadOnly = true;
        this.commentMemo.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.commentMemo.Size = new System.Drawing.Size(266, 86);
        this.commentMemo.TabIndex = 10;
        this.commentMemo.TabStop = false;
        // 
        // routeLabel
        // 
        this.routeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.routeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.routeLabel.Location = new System.Drawing.Point(22, 58);
        this.routeLabel.Name = StringTable.Get(1114685228);
        this.routeLabel.Size = new System.Drawing.Size(56, 13);
        this.routeLabel.TabIndex = 4;
        this.routeLabel.Text = StringTable.Get(1115011925);
        // 
        // accountEdit
        // 
        this.accountEdit.Location = new System.Drawing.Point(82, 55);
        this.accountEdit.Name = StringTable.Get(1114696488);
        this.accountEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.accountEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.accountEdit.Properties.ValidateOnEnterKey = true;
        this.accountEdit.Size = new System.Drawing.Size(129, 20);
        this.accountEdit.TabIndex = 5;
        this.accountEdit.SelectedIndexChanged += new System.EventHandler(this.OnLogRefreshRequested);
        // 
        // serialLabel
        // 
        this.serialLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.serialLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.serialLabel.Location = new System.Drawing.Point(402, 31);
        this.serialLabel.Name = StringTable.Get(1114685248);
        this.serialLabel.Size = new System.Drawing.Size(63, 13);
        this.serialLabel.TabIndex = 14;
        this.serialLabel.Text = StringTable.Get(1114685307);
        // 
        // locationLabel
        // 
        this.locationLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.locationLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.locationLabel.Location = new System.Drawing.Point(22, 81);
        this.locationLabel.Name = StringTable.Get(1114757481);
        this.locationLabel.Size = new System.Drawing.Size(56, 13);
        this.locationLabel.TabIndex = 6;
        this.locationLabel.Text = StringTable.Get(1114698961);
        // 
        // batchLabel
        // 
        this.batchLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.batchLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.batchLabel.Location = new System.Drawing.Point(4, 35);
        this.batchLabel.Name = StringTable.Get(1114700685);
        this.batchLabel.Size = new System.Drawing.Size(76, 13);
        this.batchLabel.TabIndex = 2;
        this.batchLabel.Text = StringTable.Get(1114700721);
        // 
        // warehouseLabel
        // 
        this.warehouseLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.warehouseLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.warehouseLabel.Location = new System.Drawing.Point(4, 12);
        this.warehouseLabel.Name = StringTable.Get(1114685097);
        this.warehouseLabel.Size = new System.Drawing.Size(76, 13);
        this.warehouseLabel.TabIndex = 0;
        this.warehouseLabel.Text = StringTable.Get(1114700705);
        // 
        // detailPanel
        // 
        this.detailPanel.Controls.Add(this.commentLabel);
        this.detailPanel.Controls.Add(this.ownerLabel);
        this.detailPanel.Controls.Add(this.statusLabel);
        this.detailPanel.Controls.Add(this.codeEdit2);
        this.detailPanel.Controls.Add(this.typeEdit);
        this.detailPanel.Controls.Add(this.codeEdit);
        this.detailPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.detailPanel.Location = new System.Drawing.Point(703, 0);
        this.detailPanel.Name = StringTable.Get(1114686880);
        this.detailPanel.Size = new System.Drawing.Size(141, 125);
        this.detailPanel.TabIndex = 18;
        // 
        // commentLabel
        // 
        this.commentLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.commentLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.commentLabel.Location = new System.Drawing.Point(13, 58);
        this.commentLabel.Name = StringTable.Get(1114685154);
        this.commentLabel.Size = new System.Drawing.Size(51, 13);
        this.commentLabel.TabIndex = 4;
        this.commentLabel.Text = StringTable.Get(1114699862);
        // 
        // ownerLabel
        // 
        this.ownerLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.ownerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.ownerLabel.Location = new System.Drawing.Point(9, 35);
        this.ownerLabel.Name = StringTable.Get(1114699844);
        this.ownerLabel.Size = new System.Drawing.Size(55, 13);
        this.ownerLabel.TabIndex = 2;
        this.ownerLabel.Text = StringTable.Get(1114699881);
        // 
        // statusLabel
        // 
        this.statusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.statusLabel.Location = new System.Drawing.Point(9, 12);
        this.statusLabel.Name = StringTable.Get(1114699878);
        this.statusLabel.Size = new System.Drawing.Size(55, 13);
        this.statusLabel.TabIndex = 0;
        this.statusLabel.Text = StringTable.Get(1114699787);
        // 
        // expiryLabel
        // 
        this.expiryLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.expiryLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.expiryLabel.Location = new System.Drawing.Point(402, 54);
        this.expiryLabel.Name = StringTable.Get(1114700690);
        this.expiryLabel.Size = new System.Drawing.Size(63, 13);
        this.expiryLabel.TabIndex = 15;
        this.expiryLabel.Text = StringTable.Get(1114700387);
        // 
        // auditPanel
        // 
        this.auditPanel.Controls.Add(this.captionLabel);
        this.auditPanel.Controls.Add(this.picture);
        this.auditPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.auditPanel.Location = new System.Drawing.Point(718, 125);
        this.auditPanel.Name = StringTable.Get(1114780122);
        this.auditPanel.Size = new System.Drawing.Size(126, 193);
        this.auditPanel.TabIndex = 2;
        // 
        // captionLabel
        // 
        this.captionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.captionLabel.Location = new System.Drawing.Point(10, 116);
        this.captionLabel.Name = StringTable.Get(1115360706);
        this.captionLabel.Size = new System.Drawing.Size(4, 13);
        this.captionLabel.TabIndex = 1;
        this.captionLabel.Text = StringTable.Get(1114678098);
        // 
        // DocumentEditorForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(844, 458);
        this.Controls.Add(this.entryGrid);
        this.Controls.Add(this.auditPanel);
        this.Controls.Add(this.summaryPanel);
        this.Controls.Add(this.headerPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(1114676726))));
        this.KeyPreview = true;
        this.Name = StringTable.Get(1115479881);
        this.Text = StringTable.Get(1115018354);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleFormKeyDown);
        this.Resize += new System.EventHandler(this.OnFormResize);
        ((System.ComponentModel.ISupportInitialize)(this.accountLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.advanceEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picture.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.maxEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.baseAmountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountEdit2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.roundingEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grossTotalEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.typeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.typeCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.referenceEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.entryGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.entryView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.weightRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupCombo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.taxRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.qtyRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.topPanel)).EndInit();
        this.topPanel.ResumeLayout(false);
        this.contentPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.historyView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.linesView)).EndInit();
        this.headerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.descriptionText.Properties)).EndInit();
        this.footerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.creditEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.totalTaxEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.paidEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.changeEdit.Properties)).EndInit();
        this.summaryPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.directionEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.enableCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.commentMemo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.accountEdit.Properties)).EndInit();
        this.detailPanel.ResumeLayout(false);
        this.auditPanel.ResumeLayout(false);
        this.auditPanel.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion
    private DevExpress.XtraGrid.Columns.GridColumn auxiliaryColumn;
}
