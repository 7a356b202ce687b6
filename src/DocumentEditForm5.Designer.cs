using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

public sealed partial class DocumentEditForm5 : DevExpress.XtraEditors.XtraForm {
    /// <summary>
    /// Builds every control; each BeginInit and SuspendLayout must be matched by its EndInit or
    /// ResumeLayout.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentEditForm5));
        this.customerLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.lookupButton = new DevExpress.XtraEditors.SimpleButton();
        this.nameEdit = new DevExpress.XtraEditors.TextEdit();
        this.costEdit = new DevExpress.XtraEditors.TextEdit();
        this.barcodeLabel = new DevExpress.XtraEditors.LabelControl();
        this.barcodeEdit = new DevExpress.XtraEditors.TextEdit();
        this.quantityEdit = new DevExpress.XtraEditors.TextEdit();
        this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
        this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.dateLabel = new DevExpress.XtraEditors.LabelControl();
        this.numberLabel = new DevExpress.XtraEditors.LabelControl();
        this.statusLabel = new DevExpress.XtraEditors.LabelControl();
        this.referenceLabel = new DevExpress.XtraEditors.LabelControl();
        this.saveButton = new DevExpress.XtraEditors.SimpleButton();
        this.discountEdit = new DevExpress.XtraEditors.TextEdit();
        this.amountEdit = new DevExpress.XtraEditors.TextEdit();
        this.freightEdit = new DevExpress.XtraEditors.TextEdit();
        this.discountAmount = new DevExpress.XtraEditors.TextEdit();
        this.grossAmount = new DevExpress.XtraEditors.TextEdit();
        this.currencyEdit = new DevExpress.XtraEditors.TextEdit();
        this.marginEdit = new DevExpress.XtraEditors.TextEdit();
        this.currentTime = new DevExpress.XtraEditors.TextEdit();
        this.statusCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.documentDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.documentNumberEdit = new DevExpress.XtraEditors.TextEdit();
        this.itemGrid = new DevExpress.XtraGrid.GridControl();
        this.itemGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colLineNo = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoCodeEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRef = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colTax = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCreated = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSupplier = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoNoteEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colMargin = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCost = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colStock = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoDescriptionEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
        this.itemComboRepository = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.colOrder = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoQuantityEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colAllowance = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoPriceEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.anchorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colA = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoUnitEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colB = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoWarehouseEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.amountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoSupplierEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colShip = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colBatch = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colExpiry = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colComment = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colFlag = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colModified = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colOwner = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.colApproved = new DevExpress.XtraGrid.Columns.GridColumn();
        this.topPanel = new DevExpress.XtraEditors.PanelControl();
        this.browseButton = new DevExpress.XtraEditors.SimpleButton();
        this.newButton = new DevExpress.XtraEditors.SimpleButton();
        this.confirmButton = new DevExpress.XtraEditors.SimpleButton();
        this.bodyPanel = new System.Windows.Forms.Panel();
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
        this.pollTimer = new System.Windows.Forms.Timer(this.components);
        this.leftPanel = new System.Windows.Forms.Panel();
        this.reloadButton = new DevExpress.XtraEditors.SimpleButton();
        this.hiddenButton = new DevExpress.XtraEditors.SimpleButton();
        this.referenceEdit = new DevExpress.XtraEditors.TextEdit();
        this.daysSpin = new DevExpress.XtraEditors.SpinEdit();
        this.dueDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.dueDateLabel = new DevExpress.XtraEditors.LabelControl();
        this.barcodeInput = new DevExpress.XtraEditors.TextEdit();
        this.paidLabel = new DevExpress.XtraEditors.LabelControl();
        this.rightPanel = new System.Windows.Forms.Panel();
        this.searchLabel = new DevExpress.XtraEditors.LabelControl();
        this.feeEdit = new DevExpress.XtraEditors.TextEdit();
        this.resultLabel = new DevExpress.XtraEditors.LabelControl();
        this.exportLabel = new DevExpress.XtraEditors.LabelControl();
        this.exportPathEdit = new DevExpress.XtraEditors.TextEdit();
        this.advancePaid = new DevExpress.XtraEditors.TextEdit();
        this.clearButton = new DevExpress.XtraEditors.SimpleButton();
        this.downButton = new DevExpress.XtraEditors.SimpleButton();
        this.grossWeightLabel = new DevExpress.XtraEditors.LabelControl();
        this.netWeightLabel = new DevExpress.XtraEditors.LabelControl();
        this.balanceDue2 = new DevExpress.XtraEditors.TextEdit();
        this.attachButton = new DevExpress.XtraEditors.SimpleButton();
        this.contactEdit = new DevExpress.XtraEditors.TextEdit();
        this.contactLabel = new DevExpress.XtraEditors.LabelControl();
        this.okButton = new DevExpress.XtraEditors.SimpleButton();
        this.editButton = new DevExpress.XtraEditors.SimpleButton();
        this.deleteButton2 = new DevExpress.XtraEditors.SimpleButton();
        this.attachmentEdit = new DevExpress.XtraEditors.TextEdit();
        this.addButton = new DevExpress.XtraEditors.SimpleButton();
        this.summaryPanel = new System.Windows.Forms.Panel();
        this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
        this.closeButton2 = new DevExpress.XtraEditors.SimpleButton();
        this.typeLabel = new DevExpress.XtraEditors.LabelControl();
        this.typeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.discountLabel = new DevExpress.XtraEditors.LabelControl();
        this.marginLabel = new DevExpress.XtraEditors.LabelControl();
        this.costLabel = new DevExpress.XtraEditors.LabelControl();
        this.taxLabel = new DevExpress.XtraEditors.LabelControl();
        this.freightLabel = new DevExpress.XtraEditors.LabelControl();
        this.amountLabel = new DevExpress.XtraEditors.LabelControl();
        this.footerPanel = new System.Windows.Forms.Panel();
        this.actionCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.sourceLabel = new DevExpress.XtraEditors.LabelControl();
        this.attachmentLabel = new DevExpress.XtraEditors.LabelControl();
        this.profitLabel = new DevExpress.XtraEditors.LabelControl();
        this.balanceLabel = new DevExpress.XtraEditors.LabelControl();
        this.warningPanel = new System.Windows.Forms.Panel();
        this.statusLabel2 = new DevExpress.XtraEditors.LabelControl();
        this.filterPanel = new System.Windows.Forms.Panel();
        this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colSerial = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)(this.customerLookup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.costEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barcodeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.freightEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountAmount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grossAmount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.currencyEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.marginEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.currentTime.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.documentDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.documentDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.documentNumberEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoCodeEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoNoteEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoDescriptionEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemComboRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoQuantityEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoPriceEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoTextEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoUnitEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoWarehouseEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoSupplierEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoDateEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoDateEdit.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.topPanel)).BeginInit();
        this.topPanel.SuspendLayout();
        this.bodyPanel.SuspendLayout();
        this.leftPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.referenceEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.daysSpin.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.barcodeInput.Properties)).BeginInit();
        this.rightPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.feeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.exportPathEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.advancePaid.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.balanceDue2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.contactEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.attachmentEdit.Properties)).BeginInit();
        this.summaryPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.typeCombo.Properties)).BeginInit();
        this.footerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.actionCombo.Properties)).BeginInit();
        this.warningPanel.SuspendLayout();
        this.filterPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // customerLookup
        // 
        this.customerLookup.Enabled = false;
        this.customerLookup.Location = new System.Drawing.Point(82, 55);
        this.customerLookup.Name = StringTable.Get(1114700555);
        this.customerLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.customerLookup.Properties.NullText = string.Empty;
        this.customerLookup.Size = new System.Drawing.Size(129, 20);
        this.customerLookup.TabIndex = 3;
        this.customerLookup.EditValueChanged += new System.EventHandler(this.OnCustomerChanged);
        this.customerLookup.Enter += new System.EventHandler(this.OpenReportThree);
        this.customerLookup.Validated += new System.EventHandler(this.OnCustomerTextLeave);
        // 
        // lookupButton
        // 
        this.lookupButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115376866))));
        this.lookupButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.lookupButton.Location = new System.Drawing.Point(457, 28);
        this.lookupButton.Name = StringTable.Get(1115376779);
        this.lookupButton.Size = new System.Drawing.Size(28, 24);
        this.lookupButton.TabIndex = 10;
        this.lookupButton.TabStop = false;
        this.lookupButton.Visible = false;
        this.lookupButton.Click += new System.EventHandler(this.OnSummaryClick);
        // 
        // nameEdit
        // 
        this.nameEdit.Enabled = false;
        this.nameEdit.Location = new System.Drawing.Point(55, 55);
        this.nameEdit.Name = StringTable.Get(1114700962);
        this.nameEdit.Size = new System.Drawing.Size(63, 20);
        this.nameEdit.TabIndex = 1;
        // 
        // costEdit
        // 
        this.costEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.costEdit.Location = new System.Drawing.Point(128, 75);
        this.costEdit.Name = StringTable.Get(1114760379);
        this.costEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.costEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.costEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.costEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.costEdit.Properties.EditFormat.FormatString = StringTable.Get(1114674954);
        this.costEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.costEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.costEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.costEdit.Size = new System.Drawing.Size(125, 20);
        this.costEdit.TabIndex = 5;
        this.costEdit.EditValueChanged += new System.EventHandler(this.OnQuantityChanged);
        this.costEdit.Enter += new System.EventHandler(this.OpenFifteen);
        // 
        // barcodeLabel
        // 
        this.barcodeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.barcodeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.barcodeLabel.Location = new System.Drawing.Point(279, 9);
        this.barcodeLabel.Name = StringTable.Get(1114685431);
        this.barcodeLabel.Size = new System.Drawing.Size(60, 13);
        this.barcodeLabel.TabIndex = 44;
        this.barcodeLabel.Text = StringTable.Get(1115376814);
        // 
        // barcodeEdit
        // 
        this.barcodeEdit.Location = new System.Drawing.Point(320, 32);
        this.barcodeEdit.Name = StringTable.Get(1115376978);
        this.barcodeEdit.Properties.ReadOnly = true;
        this.barcodeEdit.Properties.ValidateOnEnterKey = true;
        this.barcodeEdit.Size = new System.Drawing.Size(131, 20);
        this.barcodeEdit.TabIndex = 9;
        this.barcodeEdit.Enter += new System.EventHandler(this.OpenReportFour);
        // 
        // quantityEdit
        // 
        this.quantityEdit.Location = new System.Drawing.Point(580, 74);
        this.quantityEdit.Name = StringTable.Get(1114701136);
        this.quantityEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.quantityEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.quantityEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.quantityEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.quantityEdit.Properties.Mask.EditMask = StringTable.Get(1114701132);
        this.quantityEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.quantityEdit.Properties.ValidateOnEnterKey = true;
        this.quantityEdit.Size = new System.Drawing.Size(96, 20);
        this.quantityEdit.TabIndex = 13;
        this.quantityEdit.EditValueChanged += new System.EventHandler(this.OnUnitPriceLeave);
        this.quantityEdit.Enter += new System.EventHandler(this.OpenReportSix);
        // 
        // pictureEdit
        // 
        this.pictureEdit.Location = new System.Drawing.Point(6, 6);
        this.pictureEdit.Name = StringTable.Get(1114781018);
        this.pictureEdit.Properties.NullText = StringTable.Get(1114781000);
        this.pictureEdit.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
        this.pictureEdit.Properties.ReadOnly = true;
        this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        this.pictureEdit.Size = new System.Drawing.Size(115, 104);
        this.pictureEdit.TabIndex = 0;
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(6, 6);
        this.cancelButton.Name = StringTable.Get(1114641730);
        this.cancelButton.Size = new System.Drawing.Size(74, 23);
        this.cancelButton.TabIndex = 0;
        this.cancelButton.TabStop = false;
        this.cancelButton.Text = StringTable.Get(1114641783);
        this.cancelButton.Click += new System.EventHandler(this.DeleteSelectedRow);
        this.cancelButton.Enter += new System.EventHandler(this.OpenEighteen);
        // 
        // dateLabel
        // 
        this.dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dateLabel.Location = new System.Drawing.Point(6, 77);
        this.dateLabel.Name = StringTable.Get(1114685316);
        this.dateLabel.Size = new System.Drawing.Size(62, 13);
        this.dateLabel.TabIndex = 32;
        this.dateLabel.Text = StringTable.Get(1114760364);
        // 
        // numberLabel
        // 
        this.numberLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.numberLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.numberLabel.Location = new System.Drawing.Point(6, 55);
        this.numberLabel.Name = StringTable.Get(1114684504);
        this.numberLabel.Size = new System.Drawing.Size(62, 13);
        this.numberLabel.TabIndex = 31;
        this.numberLabel.Text = StringTable.Get(1114694053);
        // 
        // statusLabel
        // 
        this.statusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.statusLabel.Location = new System.Drawing.Point(6, 55);
        this.statusLabel.Name = StringTable.Get(1114676699);
        this.statusLabel.Size = new System.Drawing.Size(62, 13);
        this.statusLabel.TabIndex = 30;
        this.statusLabel.Text = StringTable.Get(1114761187);
        this.statusLabel.Visible = false;
        // 
        // referenceLabel
        // 
        this.referenceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.referenceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.referenceLabel.Location = new System.Drawing.Point(1, 9);
        this.referenceLabel.Name = StringTable.Get(1114676483);
        this.referenceLabel.Size = new System.Drawing.Size(62, 13);
        this.referenceLabel.TabIndex = 29;
        this.referenceLabel.Text = StringTable.Get(1115387033);
        // 
        // saveButton
        // 
        this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114700601))));
        this.saveButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.saveButton.Location = new System.Drawing.Point(244, 54);
        this.saveButton.Name = StringTable.Get(1114700591);
        this.saveButton.Size = new System.Drawing.Size(27, 23);
        this.saveButton.TabIndex = 5;
        this.saveButton.TabStop = false;
        this.saveButton.Visible = false;
        this.saveButton.Click += new System.EventHandler(this.OnCustomerLookupOpen);
        // 
        // discountEdit
        // 
        this.discountEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.discountEdit.Location = new System.Drawing.Point(72, 52);
        this.discountEdit.Name = StringTable.Get(1115376284);
        this.discountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.discountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.discountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.discountEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.discountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.discountEdit.Properties.ValidateOnEnterKey = true;
        this.discountEdit.Size = new System.Drawing.Size(50, 20);
        this.discountEdit.TabIndex = 3;
        this.discountEdit.EditValueChanged += new System.EventHandler(this.OnServiceFeeChanged);
        this.discountEdit.Click += new System.EventHandler(this.OnPendingNoteEdit);
        this.discountEdit.Enter += new System.EventHandler(this.OnSaveAndRefresh);
        // 
        // amountEdit
        // 
        this.amountEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.amountEdit.Location = new System.Drawing.Point(72, 52);
        this.amountEdit.Name = StringTable.Get(1115388256);
        this.amountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.amountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.amountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.amountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.amountEdit.Properties.ValidateOnEnterKey = true;
        this.amountEdit.Size = new System.Drawing.Size(50, 20);
        this.amountEdit.TabIndex = 1;
        this.amountEdit.Visible = false;
        this.amountEdit.EditValueChanged += new System.EventHandler(this.OnDiscountPercentChanged);
        this.amountEdit.Enter += new System.EventHandler(this.OpenEleven);
        // 
        // freightEdit
        // 
        this.freightEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.freightEdit.Enabled = false;
        this.freightEdit.Location = new System.Drawing.Point(128, 52);
        this.freightEdit.Name = StringTable.Get(1115376486);
        this.freightEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.freightEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.freightEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.freightEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.freightEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.freightEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.freightEdit.Size = new System.Drawing.Size(125, 20);
        this.freightEdit.TabIndex = 4;
        // 
        // discountAmount
        // 
        this.discountAmount.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.discountAmount.Location = new System.Drawing.Point(128, 52);
        this.discountAmount.Name = StringTable.Get(1115388189);
        this.discountAmount.Properties.Appearance.Options.UseTextOptions = true;
        this.discountAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.discountAmount.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.discountAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.discountAmount.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.discountAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.discountAmount.Properties.ValidateOnEnterKey = true;
        this.discountAmount.Size = new System.Drawing.Size(125, 20);
        this.discountAmount.TabIndex = 2;
        this.discountAmount.Visible = false;
        this.discountAmount.EditValueChanged += new System.EventHandler(this.OnDiscountAmountChanged);
        this.discountAmount.Enter += new System.EventHandler(this.OpenTwelve);
        // 
        // grossAmount
        // 
        this.grossAmount.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.grossAmount.Enabled = false;
        this.grossAmount.Location = new System.Drawing.Point(128, 29);
        this.grossAmount.Name = StringTable.Get(1114645490);
        this.grossAmount.Properties.Appearance.Options.UseTextOptions = true;
        this.grossAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.grossAmount.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.grossAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.grossAmount.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.grossAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.grossAmount.Size = new System.Drawing.Size(125, 20);
        this.grossAmount.TabIndex = 0;
        this.grossAmount.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
        // 
        // currencyEdit
        // 
        this.currencyEdit.Enabled = false;
        this.currencyEdit.Location = new System.Drawing.Point(55, 32);
        this.currencyEdit.Name = StringTable.Get(1114701174);
        this.currencyEdit.Size = new System.Drawing.Size(63, 20);
        this.currencyEdit.TabIndex = 22;
        // 
        // marginEdit
        // 
        this.marginEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.marginEdit.Enabled = false;
        this.marginEdit.Location = new System.Drawing.Point(342, 6);
        this.marginEdit.Name = StringTable.Get(1115376961);
        this.marginEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.marginEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.marginEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.marginEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.marginEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.marginEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.marginEdit.Size = new System.Drawing.Size(125, 20);
        this.marginEdit.TabIndex = 6;
        // 
        // currentTime
        // 
        this.currentTime.Enabled = false;
        this.currentTime.Location = new System.Drawing.Point(55, 9);
        this.currentTime.Name = StringTable.Get(1114701154);
        this.currentTime.Size = new System.Drawing.Size(63, 20);
        this.currentTime.TabIndex = 21;
        // 
        // statusCombo
        // 
        this.statusCombo.Location = new System.Drawing.Point(580, 51);
        this.statusCombo.Name = StringTable.Get(1114685293);
        this.statusCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.statusCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.statusCombo.Properties.ValidateOnEnterKey = true;
        this.statusCombo.Size = new System.Drawing.Size(96, 20);
        this.statusCombo.TabIndex = 12;
        this.statusCombo.SelectedIndexChanged += new System.EventHandler(this.ExpandRateSelection);
        this.statusCombo.Enter += new System.EventHandler(this.OpenReportFive);
        // 
        // documentDateEdit
        // 
        this.documentDateEdit.EditValue = null;
        this.documentDateEdit.Location = new System.Drawing.Point(82, 32);
        this.documentDateEdit.Name = StringTable.Get(1114701085);
        this.documentDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.documentDateEdit.Properties.ValidateOnEnterKey = true;
        this.documentDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.documentDateEdit.Size = new System.Drawing.Size(129, 20);
        this.documentDateEdit.TabIndex = 2;
        this.documentDateEdit.EditValueChanged += new System.EventHandler(this.OnNotesChanged);
        this.documentDateEdit.Enter += new System.EventHandler(this.OpenReportTwo);
        // 
        // documentNumberEdit
        // 
        this.documentNumberEdit.Location = new System.Drawing.Point(82, 9);
        this.documentNumberEdit.Name = StringTable.Get(1114701069);
        this.documentNumberEdit.Properties.MaxLength = 46;
        this.documentNumberEdit.Properties.ValidateOnEnterKey = true;
        this.documentNumberEdit.Size = new System.Drawing.Size(129, 20);
        this.documentNumberEdit.TabIndex = 0;
        this.documentNumberEdit.EditValueChanged += new System.EventHandler(this.OnRateChanged);
        this.documentNumberEdit.Enter += new System.EventHandler(this.OpenReportOne);
        this.documentNumberEdit.Leave += new System.EventHandler(this.OnFilterTextChanged);
        // 
        // itemGrid
        // 
        this.itemGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.itemGrid.Location = new System.Drawing.Point(0, 0);
        this.itemGrid.MainView = this.itemGridView;
        this.itemGrid.Name = StringTable.Get(1114686157);
        this.itemGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repoDescriptionEdit,
        this.repoQuantityEdit,
        this.repoPriceEdit,
        this.repoNoteEdit,
        this.repoTextEdit,
        this.itemComboRepository,
        this.repoCodeEdit,
        this.repoUnitEdit,
        this.repoWarehouseEdit,
        this.repoSupplierEdit,
        this.repoDateEdit});
        this.itemGrid.Size = new System.Drawing.Size(701, 218);
        this.itemGrid.TabIndex = 1;
        this.itemGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.itemGridView});
        this.itemGrid.Click += new System.EventHandler(this.OnPlaceholderClick);
        this.itemGrid.Enter += new System.EventHandler(this.OnExitToMenu);
        this.itemGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnDeleteKeyDown);
        this.itemGrid.Leave += new System.EventHandler(this.OnFormActivated);
        // 
        // itemGridView
        // 
        this.itemGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colNote,
        this.colDate,
        this.colStatus,
        this.colCategory,
        this.colLineNo,
        this.colItemCode,
        this.colDescription,
        this.colRef,
        this.colTax,
        this.colCreated,
        this.colSupplier,
        this.colPrice,
        this.colMargin,
        this.colCost,
        this.colStock,
        this.colTotal,
        this.colQuantity,
        this.colUnit,
        this.colOrder,
        this.colUnitPrice,
        this.colAllowance,
        this.anchorColumn,
        this.colDiscount,
        this.colWarehouse,
        this.colA,
        this.colB,
        this.amountColumn,
        this.colCode,
        this.colName,
        this.colShip,
        this.colBatch,
        this.colExpiry,
        this.colComment,
        this.colFlag,
        this.colModified,
        this.colOwner,
        this.colApproved,
        this.colRemark,
        this.colSerial});
        this.itemGridView.GridControl = this.itemGrid;
        this.itemGridView.Name = StringTable.Get(1114686202);
        this.itemGridView.OptionsNavigation.AutoMoveRowFocus = false;
        this.itemGridView.OptionsNavigation.UseTabKey = false;
        this.itemGridView.OptionsSelection.MultiSelect = true;
        this.itemGridView.OptionsView.ShowGroupPanel = false;
        this.itemGridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.OnRowCellClick);
        this.itemGridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnCustomRowCellEdit);
        this.itemGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnPopupMenuShowing);
        this.itemGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.LoadSelectedRow);
        this.itemGridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.OnInitNewRow);
        this.itemGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnFocusedRowChanged);
        this.itemGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.RecalculateCellValue);
        this.itemGridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnItemCellValueChanged);
        this.itemGridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.OnInvalidRow);
        this.itemGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ValidateEditedRow);
        this.itemGridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.OnRowObjectChanged);
        this.itemGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnNextKeyDown);
        this.itemGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.OnItemValidating);
        // 
        // colNote
        // 
        this.colNote.Caption = StringTable.Get(1114641807);
        this.colNote.FieldName = StringTable.Get(1114679833);
        this.colNote.Name = StringTable.Get(1114641855);
        this.colNote.Width = 32;
        // 
        // colDate
        // 
        this.colDate.Caption = StringTable.Get(1114641825);
        this.colDate.FieldName = StringTable.Get(1114638846);
        this.colDate.Name = StringTable.Get(1114640976);
        this.colDate.Width = 30;
        // 
        // colStatus
        // 
        this.colStatus.Caption = StringTable.Get(1114682231);
        this.colStatus.FieldName = StringTable.Get(1114682231);
        this.colStatus.Name = StringTable.Get(1115376995);
        // 
        // colCategory
        // 
        this.colCategory.Caption = StringTable.Get(1114769599);
        this.colCategory.FieldName = StringTable.Get(1114769599);
        this.colCategory.Name = StringTable.Get(1115377011);
        // 
        // colLineNo
        // 
        this.colLineNo.AppearanceHeader.Options.UseTextOptions = true;
        this.colLineNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colLineNo.Caption = StringTable.Get(1114640960);
        this.colLineNo.FieldName = StringTable.Get(1114698683);
        this.colLineNo.Name = StringTable.Get(1114641017);
        this.colLineNo.OptionsColumn.AllowEdit = false;
        this.colLineNo.OptionsColumn.AllowFocus = false;
        this.colLineNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colLineNo.OptionsColumn.ReadOnly = true;
        this.colLineNo.OptionsFilter.AllowAutoFilter = false;
        this.colLineNo.OptionsFilter.AllowFilter = false;
        this.colLineNo.Visible = true;
        this.colLineNo.VisibleIndex = 0;
        this.colLineNo.Width = 20;
        // 
        // colItemCode
        // 
        this.colItemCode.AppearanceHeader.Options.UseTextOptions = true;
        this.colItemCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colItemCode.Caption = StringTable.Get(1114737465);
        this.colItemCode.ColumnEdit = this.repoCodeEdit;
        this.colItemCode.FieldName = StringTable.Get(1114663675);
        this.colItemCode.Name = StringTable.Get(1114737449);
        this.colItemCode.OptionsColumn.AllowEdit = false;
        this.colItemCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colItemCode.OptionsFilter.AllowAutoFilter = false;
        this.colItemCode.OptionsFilter.AllowFilter = false;
        this.colItemCode.Visible = true;
        this.colItemCode.VisibleIndex = 1;
        this.colItemCode.Width = 22;
        // 
        // repoCodeEdit
        // 
        this.repoCodeEdit.AutoHeight = false;
        this.repoCodeEdit.Name = StringTable.Get(1114757604);
        // 
        // colDescription
        // 
        this.colDescription.AppearanceHeader.Options.UseTextOptions = true;
        this.colDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colDescription.Caption = StringTable.Get(1114686122);
        this.colDescription.FieldName = StringTable.Get(1114645252);
        this.colDescription.Name = StringTable.Get(1114643526);
        this.colDescription.OptionsColumn.AllowEdit = false;
        this.colDescription.OptionsColumn.AllowFocus = false;
        this.colDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colDescription.OptionsColumn.ReadOnly = true;
        this.colDescription.OptionsFilter.AllowAutoFilter = false;
        this.colDescription.OptionsFilter.AllowFilter = false;
        this.colDescription.Visible = true;
        this.colDescription.VisibleIndex = 2;
        this.colDescription.Width = 94;
        // 
        // colRef
        // 
        this.colRef.AppearanceHeader.Options.UseTextOptions = true;
        this.colRef.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colRef.Caption = StringTable.Get(1114663572);
        this.colRef.FieldName = StringTable.Get(1114663320);
        this.colRef.Name = StringTable.Get(1114737602);
        this.colRef.OptionsColumn.AllowEdit = false;
        this.colRef.OptionsColumn.AllowFocus = false;
        this.colRef.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colRef.OptionsFilter.AllowAutoFilter = false;
        this.colRef.OptionsFilter.AllowFilter = false;
        this.colRef.Visible = true;
        this.colRef.VisibleIndex = 3;
        this.colRef.Width = 39;
        // 
        // colTax
        // 
        this.colTax.AppearanceHeader.Options.UseTextOptions = true;
        this.colTax.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colTax.Caption = StringTable.Get(1114700467);
        this.colTax.FieldName = StringTable.Get(1115415788);
        this.colTax.Name = StringTable.Get(1114848252);
        this.colTax.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colTax.OptionsFilter.AllowAutoFilter = false;
        this.colTax.OptionsFilter.AllowFilter = false;
        this.colTax.Visible = true;
        this.colTax.VisibleIndex = 4;
        this.colTax.Width = 39;
        // 
        // colCreated
        // 
        this.colCreated.AppearanceHeader.Options.UseTextOptions = true;
        this.colCreated.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colCreated.Caption = StringTable.Get(1114700248);
        this.colCreated.FieldName = StringTable.Get(1114676363);
        this.colCreated.Name = StringTable.Get(1114737590);
        this.colCreated.OptionsColumn.AllowEdit = false;
        this.colCreated.OptionsColumn.AllowFocus = false;
        this.colCreated.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colCreated.OptionsFilter.AllowAutoFilter = false;
        this.colCreated.OptionsFilter.AllowFilter = false;
        this.colCreated.Visible = true;
        this.colCreated.VisibleIndex = 5;
        this.colCreated.Width = 32;
        // 
        // colSupplier
        // 
        this.colSupplier.AppearanceHeader.Options.UseTextOptions = true;
        this.colSupplier.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colSupplier.Caption = StringTable.Get(1115376913);
        this.colSupplier.ColumnEdit = this.repoNoteEdit;
        this.colSupplier.FieldName = StringTable.Get(1115372148);
        this.colSupplier.Name = StringTable.Get(1115376911);
        this.colSupplier.OptionsColumn.AllowEdit = false;
        this.colSupplier.OptionsColumn.AllowFocus = false;
        this.colSupplier.OptionsColumn.ReadOnly = true;
        this.colSupplier.OptionsFilter.AllowAutoFilter = false;
        this.colSupplier.OptionsFilter.AllowFilter = false;
        this.colSupplier.Width = 45;
        // 
        // repoNoteEdit
        // 
        this.repoNoteEdit.Appearance.Options.UseTextOptions = true;
        this.repoNoteEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.repoNoteEdit.AutoHeight = false;
        this.repoNoteEdit.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.repoNoteEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.repoNoteEdit.Mask.EditMask = StringTable.Get(1114674954);
        this.repoNoteEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repoNoteEdit.Name = StringTable.Get(1114761017);
        // 
        // colPrice
        // 
        this.colPrice.AppearanceHeader.Options.UseTextOptions = true;
        this.colPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colPrice.Caption = StringTable.Get(1115382345);
        this.colPrice.FieldName = StringTable.Get(1115462926);
        this.colPrice.Name = StringTable.Get(1115464160);
        this.colPrice.OptionsColumn.AllowEdit = false;
        this.colPrice.OptionsColumn.AllowFocus = false;
        this.colPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colPrice.OptionsColumn.ReadOnly = true;
        this.colPrice.OptionsColumn.TabStop = false;
        this.colPrice.OptionsFilter.AllowAutoFilter = false;
        this.colPrice.OptionsFilter.AllowFilter = false;
        this.colPrice.Visible = true;
        this.colPrice.VisibleIndex = 6;
        this.colPrice.Width = 39;
        // 
        // colMargin
        // 
        this.colMargin.AppearanceHeader.Options.UseTextOptions = true;
        this.colMargin.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colMargin.Caption = StringTable.Get(1114663655);
        this.colMargin.FieldName = StringTable.Get(1114663655);
        this.colMargin.Name = StringTable.Get(1115464073);
        this.colMargin.OptionsColumn.AllowEdit = false;
        this.colMargin.OptionsColumn.AllowFocus = false;
        this.colMargin.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colMargin.OptionsColumn.ReadOnly = true;
        this.colMargin.OptionsColumn.TabStop = false;
        this.colMargin.OptionsFilter.AllowAutoFilter = false;
        this.colMargin.OptionsFilter.AllowFilter = false;
        this.colMargin.Visible = true;
        this.colMargin.VisibleIndex = 7;
        this.colMargin.Width = 38;
        // 
        // colCost
        // 
        this.colCost.AppearanceHeader.Options.UseTextOptions = true;
        this.colCost.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colCost.Caption = StringTable.Get(1114887360);
        this.colCost.FieldName = StringTable.Get(1115462960);
        this.colCost.Name = StringTable.Get(1115464114);
        this.colCost.OptionsColumn.AllowEdit = false;
        this.colCost.OptionsColumn.AllowFocus = false;
        this.colCost.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colCost.OptionsColumn.ReadOnly = true;
        this.colCost.OptionsColumn.TabStop = false;
        this.colCost.OptionsFilter.AllowAutoFilter = false;
        this.colCost.OptionsFilter.AllowFilter = false;
        this.colCost.Visible = true;
        this.colCost.VisibleIndex = 8;
        this.colCost.Width = 38;
        // 
        // colStock
        // 
        this.colStock.AppearanceHeader.Options.UseTextOptions = true;
        this.colStock.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colStock.Caption = StringTable.Get(1115467353);
        this.colStock.FieldName = StringTable.Get(1115462939);
        this.colStock.Name = StringTable.Get(1115467340);
        this.colStock.OptionsColumn.AllowEdit = false;
        this.colStock.OptionsColumn.AllowFocus = false;
        this.colStock.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colStock.OptionsColumn.TabStop = false;
        this.colStock.OptionsFilter.AllowAutoFilter = false;
        this.colStock.OptionsFilter.AllowFilter = false;
        this.colStock.Width = 76;
        // 
        // colTotal
        // 
        this.colTotal.AppearanceHeader.Options.UseTextOptions = true;
        this.colTotal.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colTotal.Caption = StringTable.Get(1115467381);
        this.colTotal.FieldName = StringTable.Get(1114913713);
        this.colTotal.Name = StringTable.Get(1115467366);
        this.colTotal.OptionsColumn.AllowEdit = false;
        this.colTotal.OptionsColumn.AllowFocus = false;
        this.colTotal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colTotal.OptionsColumn.ReadOnly = true;
        this.colTotal.OptionsColumn.TabStop = false;
        this.colTotal.OptionsFilter.AllowAutoFilter = false;
        this.colTotal.OptionsFilter.AllowFilter = false;
        this.colTotal.Visible = true;
        this.colTotal.VisibleIndex = 9;
        this.colTotal.Width = 35;
        // 
        // colQuantity
        // 
        this.colQuantity.AppearanceHeader.Options.UseTextOptions = true;
        this.colQuantity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colQuantity.Caption = StringTable.Get(1114887542);
        this.colQuantity.ColumnEdit = this.repoDescriptionEdit;
        this.colQuantity.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colQuantity.FieldName = StringTable.Get(1114698715);
        this.colQuantity.Name = StringTable.Get(1114737652);
        this.colQuantity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colQuantity.OptionsFilter.AllowAutoFilter = false;
        this.colQuantity.OptionsFilter.AllowFilter = false;
        this.colQuantity.Visible = true;
        this.colQuantity.VisibleIndex = 10;
        this.colQuantity.Width = 27;
        // 
        // repoDescriptionEdit
        // 
        this.repoDescriptionEdit.AutoHeight = false;
        this.repoDescriptionEdit.Mask.EditMask = StringTable.Get(1114674954);
        this.repoDescriptionEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repoDescriptionEdit.Name = StringTable.Get(1114757526);
        // 
        // colUnit
        // 
        this.colUnit.AppearanceHeader.Options.UseTextOptions = true;
        this.colUnit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colUnit.Caption = StringTable.Get(1115467278);
        this.colUnit.ColumnEdit = this.itemComboRepository;
        this.colUnit.FieldName = StringTable.Get(1114663655);
        this.colUnit.Name = StringTable.Get(1114737553);
        this.colUnit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colUnit.OptionsFilter.AllowAutoFilter = false;
        this.colUnit.OptionsFilter.AllowFilter = false;
        this.colUnit.Width = 76;
        // 
        // itemComboRepository
        // 
        this.itemComboRepository.AutoHeight = false;
        this.itemComboRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.itemComboRepository.Name = StringTable.Get(1114757561);
        // 
        // colOrder
        // 
        this.colOrder.AppearanceHeader.Options.UseTextOptions = true;
        this.colOrder.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colOrder.Caption = StringTable.Get(1115467314);
        this.colOrder.FieldName = StringTable.Get(1115462947);
        this.colOrder.Name = StringTable.Get(1115467300);
        this.colOrder.OptionsColumn.AllowEdit = false;
        this.colOrder.OptionsColumn.AllowFocus = false;
        this.colOrder.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colOrder.OptionsColumn.ReadOnly = true;
        this.colOrder.OptionsColumn.TabStop = false;
        this.colOrder.OptionsFilter.AllowAutoFilter = false;
        this.colOrder.OptionsFilter.AllowFilter = false;
        this.colOrder.Width = 66;
        // 
        // colUnitPrice
        // 
        this.colUnitPrice.AppearanceHeader.Options.UseTextOptions = true;
        this.colUnitPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colUnitPrice.Caption = StringTable.Get(1114663786);
        this.colUnitPrice.ColumnEdit = this.repoQuantityEdit;
        this.colUnitPrice.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.colUnitPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colUnitPrice.FieldName = StringTable.Get(1114663786);
        this.colUnitPrice.Name = StringTable.Get(1114737540);
        this.colUnitPrice.OptionsColumn.AllowEdit = false;
        this.colUnitPrice.OptionsColumn.AllowFocus = false;
        this.colUnitPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colUnitPrice.OptionsColumn.ReadOnly = true;
        this.colUnitPrice.OptionsColumn.TabStop = false;
        this.colUnitPrice.OptionsFilter.AllowAutoFilter = false;
        this.colUnitPrice.OptionsFilter.AllowFilter = false;
        this.colUnitPrice.Visible = true;
        this.colUnitPrice.VisibleIndex = 11;
        this.colUnitPrice.Width = 27;
        // 
        // repoQuantityEdit
        // 
        this.repoQuantityEdit.AutoHeight = false;
        this.repoQuantityEdit.Mask.EditMask = StringTable.Get(1114674954);
        this.repoQuantityEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repoQuantityEdit.Name = StringTable.Get(1114757545);
        // 
        // colAllowance
        // 
        this.colAllowance.AppearanceHeader.Options.UseTextOptions = true;
        this.colAllowance.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colAllowance.Caption = StringTable.Get(1114760798);
        this.colAllowance.ColumnEdit = this.repoPriceEdit;
        this.colAllowance.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.colAllowance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colAllowance.FieldName = StringTable.Get(1114760780);
        this.colAllowance.Name = StringTable.Get(1114760827);
        this.colAllowance.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colAllowance.OptionsFilter.AllowAutoFilter = false;
        this.colAllowance.OptionsFilter.AllowFilter = false;
        this.colAllowance.Visible = true;
        this.colAllowance.VisibleIndex = 12;
        this.colAllowance.Width = 20;
        // 
        // repoPriceEdit
        // 
        this.repoPriceEdit.AutoHeight = false;
        this.repoPriceEdit.Mask.EditMask = StringTable.Get(1114674954);
        this.repoPriceEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repoPriceEdit.Name = StringTable.Get(1114760811);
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
        this.anchorColumn.Width = 71;
        // 
        // colDiscount
        // 
        this.colDiscount.AppearanceHeader.Options.UseTextOptions = true;
        this.colDiscount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colDiscount.Caption = StringTable.Get(1114760704);
        this.colDiscount.ColumnEdit = this.repoTextEdit;
        this.colDiscount.DisplayFormat.FormatString = StringTable.Get(1114760766);
        this.colDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colDiscount.FieldName = StringTable.Get(1114760759);
        this.colDiscount.Name = StringTable.Get(1114760739);
        this.colDiscount.OptionsColumn.AllowEdit = false;
        this.colDiscount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colDiscount.OptionsColumn.ReadOnly = true;
        this.colDiscount.OptionsFilter.AllowAutoFilter = false;
        this.colDiscount.OptionsFilter.AllowFilter = false;
        this.colDiscount.OptionsFilter.ImmediateUpdateAutoFilter = false;
        this.colDiscount.Visible = true;
        this.colDiscount.VisibleIndex = 14;
        this.colDiscount.Width = 24;
        // 
        // repoTextEdit
        // 
        this.repoTextEdit.AutoHeight = false;
        this.repoTextEdit.Mask.EditMask = StringTable.Get(1114674954);
        this.repoTextEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repoTextEdit.Name = StringTable.Get(1114760915);
        // 
        // colWarehouse
        // 
        this.colWarehouse.Caption = StringTable.Get(1115372050);
        this.colWarehouse.FieldName = StringTable.Get(1115372050);
        this.colWarehouse.Name = StringTable.Get(1115376941);
        // 
        // colA
        // 
        this.colA.AppearanceHeader.Options.UseTextOptions = true;
        this.colA.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colA.Caption = StringTable.Get(1114760902);
        this.colA.ColumnEdit = this.repoUnitEdit;
        this.colA.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.colA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colA.FieldName = StringTable.Get(1114760946);
        this.colA.Name = StringTable.Get(1114760930);
        this.colA.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colA.OptionsFilter.AllowAutoFilter = false;
        this.colA.OptionsFilter.AllowFilter = false;
        this.colA.Width = 26;
        // 
        // repoUnitEdit
        // 
        this.repoUnitEdit.AutoHeight = false;
        this.repoUnitEdit.Name = StringTable.Get(1114760851);
        // 
        // colB
        // 
        this.colB.AppearanceHeader.Options.UseTextOptions = true;
        this.colB.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colB.Caption = StringTable.Get(1114760839);
        this.colB.ColumnEdit = this.repoWarehouseEdit;
        this.colB.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.colB.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colB.FieldName = StringTable.Get(1114760883);
        this.colB.Name = StringTable.Get(1114760867);
        this.colB.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colB.OptionsFilter.AllowAutoFilter = false;
        this.colB.OptionsFilter.AllowFilter = false;
        this.colB.Width = 26;
        // 
        // repoWarehouseEdit
        // 
        this.repoWarehouseEdit.AutoHeight = false;
        this.repoWarehouseEdit.Name = StringTable.Get(1114761044);
        // 
        // amountColumn
        // 
        this.amountColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.amountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.amountColumn.Caption = StringTable.Get(1114761080);
        this.amountColumn.ColumnEdit = this.repoSupplierEdit;
        this.amountColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.amountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountColumn.FieldName = StringTable.Get(1114761076);
        this.amountColumn.Name = StringTable.Get(1114761060);
        this.amountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.amountColumn.OptionsFilter.AllowAutoFilter = false;
        this.amountColumn.OptionsFilter.AllowFilter = false;
        this.amountColumn.Width = 26;
        // 
        // repoSupplierEdit
        // 
        this.repoSupplierEdit.AutoHeight = false;
        this.repoSupplierEdit.Name = StringTable.Get(1114760981);
        // 
        // colCode
        // 
        this.colCode.Caption = StringTable.Get(1114769580);
        this.colCode.FieldName = StringTable.Get(1114769580);
        this.colCode.Name = StringTable.Get(1115388171);
        // 
        // colName
        // 
        this.colName.Caption = StringTable.Get(1115377140);
        this.colName.FieldName = StringTable.Get(1114833634);
        this.colName.Name = StringTable.Get(1115377124);
        // 
        // colShip
        // 
        this.colShip.Caption = StringTable.Get(1115467468);
        this.colShip.FieldName = StringTable.Get(1115462986);
        this.colShip.Name = StringTable.Get(1115467519);
        this.colShip.OptionsColumn.AllowEdit = false;
        this.colShip.OptionsColumn.AllowFocus = false;
        this.colShip.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colShip.OptionsColumn.ReadOnly = true;
        this.colShip.OptionsColumn.TabStop = false;
        this.colShip.OptionsFilter.AllowAutoFilter = false;
        this.colShip.OptionsFilter.AllowFilter = false;
        // 
        // colBatch
        // 
        this.colBatch.Caption = StringTable.Get(1115467493);
        this.colBatch.FieldName = StringTable.Get(1115463033);
        this.colBatch.Name = StringTable.Get(1115467400);
        this.colBatch.OptionsColumn.AllowEdit = false;
        this.colBatch.OptionsColumn.AllowFocus = false;
        this.colBatch.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colBatch.OptionsColumn.ReadOnly = true;
        this.colBatch.OptionsColumn.TabStop = false;
        this.colBatch.OptionsFilter.AllowAutoFilter = false;
        this.colBatch.OptionsFilter.AllowFilter = false;
        // 
        // colExpiry
        // 
        this.colExpiry.Caption = StringTable.Get(1115467455);
        this.colExpiry.FieldName = StringTable.Get(1115463124);
        this.colExpiry.Name = StringTable.Get(1115467430);
        this.colExpiry.Width = 94;
        // 
        // colComment
        // 
        this.colComment.Caption = StringTable.Get(1115387144);
        this.colComment.FieldName = StringTable.Get(1115387144);
        this.colComment.Name = StringTable.Get(1115467586);
        // 
        // colFlag
        // 
        this.colFlag.Caption = StringTable.Get(1115467625);
        this.colFlag.FieldName = StringTable.Get(1114887505);
        this.colFlag.Name = StringTable.Get(1115467545);
        // 
        // colModified
        // 
        this.colModified.Caption = StringTable.Get(1115377033);
        this.colModified.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.colModified.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colModified.FieldName = StringTable.Get(1115372093);
        this.colModified.Name = StringTable.Get(1115377084);
        this.colModified.OptionsColumn.AllowEdit = false;
        this.colModified.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colModified.OptionsColumn.ReadOnly = true;
        this.colModified.OptionsFilter.AllowAutoFilter = false;
        this.colModified.OptionsFilter.AllowFilter = false;
        this.colModified.Width = 60;
        // 
        // colOwner
        // 
        this.colOwner.AppearanceCell.Options.UseTextOptions = true;
        this.colOwner.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colOwner.AppearanceHeader.Options.UseTextOptions = true;
        this.colOwner.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colOwner.Caption = StringTable.Get(1114887476);
        this.colOwner.ColumnEdit = this.repoDateEdit;
        this.colOwner.FieldName = StringTable.Get(1114887458);
        this.colOwner.Name = StringTable.Get(1115377060);
        this.colOwner.OptionsColumn.AllowEdit = false;
        this.colOwner.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
        this.colOwner.OptionsColumn.ReadOnly = true;
        this.colOwner.OptionsFilter.AllowAutoFilter = false;
        this.colOwner.OptionsFilter.AllowFilter = false;
        this.colOwner.Visible = true;
        this.colOwner.VisibleIndex = 15;
        this.colOwner.Width = 55;
        // 
        // repoDateEdit
        // 
        this.repoDateEdit.AutoHeight = false;
        this.repoDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repoDateEdit.Name = StringTable.Get(1115376215);
        this.repoDateEdit.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        // 
        // colApproved
        // 
        this.colApproved.AppearanceHeader.Options.UseTextOptions = true;
        this.colApproved.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colApproved.Caption = StringTable.Get(1114887647);
        this.colApproved.FieldName = StringTable.Get(1114771203);
        this.colApproved.Name = StringTable.Get(1115376197);
        this.colApproved.OptionsColumn.AllowEdit = false;
        this.colApproved.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
        this.colApproved.OptionsColumn.ReadOnly = true;
        this.colApproved.OptionsFilter.AllowAutoFilter = false;
        this.colApproved.OptionsFilter.AllowFilter = false;
        this.colApproved.Visible = true;
        this.colApproved.VisibleIndex = 16;
        this.colApproved.Width = 63;
        // 
        // topPanel
        // 
        this.topPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.topPanel.Controls.Add(this.browseButton);
        this.topPanel.Controls.Add(this.newButton);
        this.topPanel.Controls.Add(this.confirmButton);
        this.topPanel.Controls.Add(this.bodyPanel);
        this.topPanel.Controls.Add(this.deleteButton);
        this.topPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.topPanel.Location = new System.Drawing.Point(0, 103);
        this.topPanel.Name = StringTable.Get(1114701104);
        this.topPanel.Size = new System.Drawing.Size(827, 36);
        this.topPanel.TabIndex = 7;
        // 
        // browseButton
        // 
        this.browseButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115368309))));
        this.browseButton.Location = new System.Drawing.Point(273, 6);
        this.browseButton.Name = StringTable.Get(1115368218);
        this.browseButton.Size = new System.Drawing.Size(93, 24);
        this.browseButton.TabIndex = 6;
        this.browseButton.Text = StringTable.Get(1115388405);
        this.browseButton.Click += new System.EventHandler(this.OnBlankAction3);
        // 
        // newButton
        // 
        this.newButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686724))));
        this.newButton.Location = new System.Drawing.Point(183, 6);
        this.newButton.Name = StringTable.Get(1114686761);
        this.newButton.Size = new System.Drawing.Size(84, 24);
        this.newButton.TabIndex = 3;
        this.newButton.Text = StringTable.Get(1114686936);
        this.newButton.Click += new System.EventHandler(this.OnOpenItemPicker);
        this.newButton.Enter += new System.EventHandler(this.OnClearMenuFour);
        // 
        // confirmButton
        // 
        this.confirmButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114677104))));
        this.confirmButton.Location = new System.Drawing.Point(93, 6);
        this.confirmButton.Name = StringTable.Get(1114677093);
        this.confirmButton.Size = new System.Drawing.Size(84, 24);
        this.confirmButton.TabIndex = 2;
        this.confirmButton.Text = StringTable.Get(1114684971);
        this.confirmButton.Click += new System.EventHandler(this.OnDeleteDocumentClick);
        this.confirmButton.Enter += new System.EventHandler(this.OnClearMenuThree);
        // 
        // bodyPanel
        // 
        this.bodyPanel.Controls.Add(this.closeButton);
        this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.bodyPanel.Location = new System.Drawing.Point(725, 0);
        this.bodyPanel.Name = StringTable.Get(1114701308);
        this.bodyPanel.Size = new System.Drawing.Size(102, 36);
        this.bodyPanel.TabIndex = 5;
        // 
        // closeButton
        // 
        this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686932))));
        this.closeButton.Location = new System.Drawing.Point(12, 6);
        this.closeButton.Name = StringTable.Get(1114686969);
        this.closeButton.Size = new System.Drawing.Size(84, 24);
        this.closeButton.TabIndex = 0;
        this.closeButton.Text = StringTable.Get(1114686952);
        this.closeButton.Click += new System.EventHandler(this.CloseButtonClick);
        this.closeButton.Enter += new System.EventHandler(this.OnClearMenuFive);
        // 
        // deleteButton
        // 
        this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114684967))));
        this.deleteButton.Location = new System.Drawing.Point(3, 6);
        this.deleteButton.Name = StringTable.Get(1114676547);
        this.deleteButton.Size = new System.Drawing.Size(84, 24);
        this.deleteButton.TabIndex = 1;
        this.deleteButton.Text = StringTable.Get(1114676595);
        this.deleteButton.Click += new System.EventHandler(this.ReloadData);
        this.deleteButton.Enter += new System.EventHandler(this.OnClearMenuTwo);
        // 
        // pollTimer
        // 
        this.pollTimer.Enabled = true;
        this.pollTimer.Interval = 1000;
        this.pollTimer.Tick += new System.EventHandler(this.OnClockTick);
        // 
        // leftPanel
        // 
        this.leftPanel.Controls.Add(this.reloadButton);
        this.leftPanel.Controls.Add(this.hiddenButton);
        this.leftPanel.Controls.Add(this.referenceEdit);
        this.leftPanel.Controls.Add(this.daysSpin);
        this.leftPanel.Controls.Add(this.dueDateEdit);
        this.leftPanel.Controls.Add(this.dueDateLabel);
        this.leftPanel.Controls.Add(this.barcodeInput);
        this.leftPanel.Controls.Add(this.paidLabel);
        this.leftPanel.Controls.Add(this.rightPanel);
        this.leftPanel.Controls.Add(this.topPanel);
        this.leftPanel.Controls.Add(this.cancelButton);
        this.leftPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.leftPanel.Location = new System.Drawing.Point(0, 322);
        this.leftPanel.Name = StringTable.Get(1114701199);
        this.leftPanel.Size = new System.Drawing.Size(827, 139);
        this.leftPanel.TabIndex = 2;
        // 
        // reloadButton
        // 
        this.reloadButton.Location = new System.Drawing.Point(86, 6);
        this.reloadButton.Name = StringTable.Get(1115376830);
        this.reloadButton.Size = new System.Drawing.Size(74, 23);
        this.reloadButton.TabIndex = 103;
        this.reloadButton.TabStop = false;
        this.reloadButton.Text = StringTable.Get(1114986427);
        this.reloadButton.Click += new System.EventHandler(this.OnOpenDetail);
        // 
        // hiddenButton
        // 
        this.hiddenButton.Location = new System.Drawing.Point(168, 6);
        this.hiddenButton.Name = StringTable.Get(1115376161);
        this.hiddenButton.Size = new System.Drawing.Size(74, 23);
        this.hiddenButton.TabIndex = 102;
        this.hiddenButton.TabStop = false;
        this.hiddenButton.Text = StringTable.Get(1115376337);
        this.hiddenButton.Click += new System.EventHandler(this.OnSaveClick);
        // 
        // referenceEdit
        // 
        this.referenceEdit.Location = new System.Drawing.Point(248, 38);
        this.referenceEdit.Name = StringTable.Get(1115368338);
        this.referenceEdit.Size = new System.Drawing.Size(23, 20);
        this.referenceEdit.TabIndex = 5;
        this.referenceEdit.Visible = false;
        this.referenceEdit.EditValueChanged += new System.EventHandler(this.OnAdvanceChanged);
        this.referenceEdit.Enter += new System.EventHandler(this.OpenTwentyFour);
        // 
        // daysSpin
        // 
        this.daysSpin.EditValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.daysSpin.Location = new System.Drawing.Point(187, 38);
        this.daysSpin.Name = StringTable.Get(1115376323);
        this.daysSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.daysSpin.Properties.DisplayFormat.FormatString = StringTable.Get(1114642796);
        this.daysSpin.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.daysSpin.Properties.Mask.EditMask = StringTable.Get(1114642796);
        this.daysSpin.Properties.MaxLength = 3;
        this.daysSpin.Properties.MaxValue = new decimal(new int[] {
        300,
        0,
        0,
        0});
        this.daysSpin.Size = new System.Drawing.Size(55, 20);
        this.daysSpin.TabIndex = 4;
        this.daysSpin.ValueChanged += new System.EventHandler(this.OnDueDateFromDays);
        // 
        // dueDateEdit
        // 
        this.dueDateEdit.EditValue = null;
        this.dueDateEdit.Location = new System.Drawing.Point(82, 38);
        this.dueDateEdit.Name = StringTable.Get(1115376369);
        this.dueDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dueDateEdit.Properties.ValidateOnEnterKey = true;
        this.dueDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dueDateEdit.Size = new System.Drawing.Size(100, 20);
        this.dueDateEdit.TabIndex = 3;
        this.dueDateEdit.EditValueChanged += new System.EventHandler(this.OnDueDaysFromDates);
        this.dueDateEdit.Enter += new System.EventHandler(this.OpenTwentyThree);
        // 
        // dueDateLabel
        // 
        this.dueDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dueDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dueDateLabel.Location = new System.Drawing.Point(3, 41);
        this.dueDateLabel.Name = StringTable.Get(1115457055);
        this.dueDateLabel.Size = new System.Drawing.Size(75, 13);
        this.dueDateLabel.TabIndex = 95;
        this.dueDateLabel.Text = StringTable.Get(1114842958);
        // 
        // barcodeInput
        // 
        this.barcodeInput.Location = new System.Drawing.Point(82, 63);
        this.barcodeInput.Name = StringTable.Get(1114641917);
        this.barcodeInput.Size = new System.Drawing.Size(189, 20);
        this.barcodeInput.TabIndex = 10;
        this.barcodeInput.EditValueChanged += new System.EventHandler(this.OnWithheldChanged);
        this.barcodeInput.Enter += new System.EventHandler(this.OpenTwentyOne);
        // 
        // paidLabel
        // 
        this.paidLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.paidLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.paidLabel.Location = new System.Drawing.Point(3, 66);
        this.paidLabel.Name = StringTable.Get(1114686650);
        this.paidLabel.Size = new System.Drawing.Size(75, 13);
        this.paidLabel.TabIndex = 60;
        this.paidLabel.Text = StringTable.Get(1114701240);
        // 
        // rightPanel
        // 
        this.rightPanel.Controls.Add(this.searchLabel);
        this.rightPanel.Controls.Add(this.feeEdit);
        this.rightPanel.Controls.Add(this.resultLabel);
        this.rightPanel.Controls.Add(this.exportLabel);
        this.rightPanel.Controls.Add(this.exportPathEdit);
        this.rightPanel.Controls.Add(this.advancePaid);
        this.rightPanel.Controls.Add(this.clearButton);
        this.rightPanel.Controls.Add(this.downButton);
        this.rightPanel.Controls.Add(this.grossWeightLabel);
        this.rightPanel.Controls.Add(this.netWeightLabel);
        this.rightPanel.Controls.Add(this.balanceDue2);
        this.rightPanel.Controls.Add(this.attachButton);
        this.rightPanel.Controls.Add(this.contactEdit);
        this.rightPanel.Controls.Add(this.contactLabel);
        this.rightPanel.Controls.Add(this.okButton);
        this.rightPanel.Controls.Add(this.editButton);
        this.rightPanel.Controls.Add(this.deleteButton2);
        this.rightPanel.Controls.Add(this.freightEdit);
        this.rightPanel.Controls.Add(this.costEdit);
        this.rightPanel.Controls.Add(this.discountEdit);
        this.rightPanel.Controls.Add(this.numberLabel);
        this.rightPanel.Controls.Add(this.dateLabel);
        this.rightPanel.Controls.Add(this.attachmentEdit);
        this.rightPanel.Controls.Add(this.addButton);
        this.rightPanel.Controls.Add(this.marginEdit);
        this.rightPanel.Controls.Add(this.barcodeLabel);
        this.rightPanel.Controls.Add(this.discountAmount);
        this.rightPanel.Controls.Add(this.grossAmount);
        this.rightPanel.Controls.Add(this.amountEdit);
        this.rightPanel.Controls.Add(this.referenceLabel);
        this.rightPanel.Controls.Add(this.statusLabel);
        this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.rightPanel.Location = new System.Drawing.Point(329, 0);
        this.rightPanel.Name = StringTable.Get(1114641690);
        this.rightPanel.Size = new System.Drawing.Size(498, 103);
        this.rightPanel.TabIndex = 6;
        // 
        // searchLabel
        // 
        this.searchLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.searchLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.searchLabel.Location = new System.Drawing.Point(138, 9);
        this.searchLabel.Name = StringTable.Get(1114777795);
        this.searchLabel.Size = new System.Drawing.Size(50, 13);
        this.searchLabel.TabIndex = 84;
        this.searchLabel.Text = StringTable.Get(1115467533);
        // 
        // feeEdit
        // 
        this.feeEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.feeEdit.Enabled = false;
        this.feeEdit.Location = new System.Drawing.Point(72, 6);
        this.feeEdit.Name = StringTable.Get(1115467579);
        this.feeEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.feeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.feeEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.feeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.feeEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.feeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.feeEdit.Size = new System.Drawing.Size(60, 20);
        this.feeEdit.TabIndex = 83;
        // 
        // resultLabel
        // 
        this.resultLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.resultLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.resultLabel.Location = new System.Drawing.Point(6, 32);
        this.resultLabel.Name = StringTable.Get(1114685154);
        this.resultLabel.Size = new System.Drawing.Size(62, 13);
        this.resultLabel.TabIndex = 83;
        this.resultLabel.Text = StringTable.Get(1114761108);
        // 
        // exportLabel
        // 
        this.exportLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.exportLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.exportLabel.Location = new System.Drawing.Point(279, 78);
        this.exportLabel.Name = StringTable.Get(1115467564);
        this.exportLabel.Size = new System.Drawing.Size(60, 13);
        this.exportLabel.TabIndex = 72;
        this.exportLabel.Text = StringTable.Get(1114760331);
        // 
        // exportPathEdit
        // 
        this.exportPathEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.exportPathEdit.Enabled = false;
        this.exportPathEdit.Location = new System.Drawing.Point(342, 75);
        this.exportPathEdit.Name = StringTable.Get(1115467739);
        this.exportPathEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.exportPathEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.exportPathEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.exportPathEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.exportPathEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.exportPathEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.exportPathEdit.Size = new System.Drawing.Size(125, 20);
        this.exportPathEdit.TabIndex = 71;
        // 
        // advancePaid
        // 
        this.advancePaid.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.advancePaid.Location = new System.Drawing.Point(342, 52);
        this.advancePaid.Name = StringTable.Get(1114760218);
        this.advancePaid.Properties.Appearance.Options.UseTextOptions = true;
        this.advancePaid.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.advancePaid.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.advancePaid.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.advancePaid.Properties.EditFormat.FormatString = StringTable.Get(1114674954);
        this.advancePaid.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.advancePaid.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.advancePaid.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.advancePaid.Size = new System.Drawing.Size(125, 20);
        this.advancePaid.TabIndex = 7;
        this.advancePaid.Visible = false;
        this.advancePaid.EditValueChanged += new System.EventHandler(this.RecalculateBalance);
        this.advancePaid.Enter += new System.EventHandler(this.OpenTwentyFive);
        // 
        // clearButton
        // 
        this.clearButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114700324))));
        this.clearButton.Location = new System.Drawing.Point(469, 51);
        this.clearButton.Name = StringTable.Get(1114700493);
        this.clearButton.Size = new System.Drawing.Size(27, 23);
        this.clearButton.TabIndex = 67;
        this.clearButton.TabStop = false;
        this.clearButton.Visible = false;
        this.clearButton.Click += new System.EventHandler(this.EditCustomText3);
        // 
        // downButton
        // 
        this.downButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115376406))));
        this.downButton.Location = new System.Drawing.Point(469, 28);
        this.downButton.Name = StringTable.Get(1115376432);
        this.downButton.Size = new System.Drawing.Size(27, 23);
        this.downButton.TabIndex = 68;
        this.downButton.TabStop = false;
        this.downButton.Click += new System.EventHandler(this.EditCustomText4);
        // 
        // grossWeightLabel
        // 
        this.grossWeightLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.grossWeightLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.grossWeightLabel.Location = new System.Drawing.Point(279, 55);
        this.grossWeightLabel.Name = StringTable.Get(1114778284);
        this.grossWeightLabel.Size = new System.Drawing.Size(60, 13);
        this.grossWeightLabel.TabIndex = 62;
        this.grossWeightLabel.Text = StringTable.Get(1115467722);
        this.grossWeightLabel.Visible = false;
        // 
        // netWeightLabel
        // 
        this.netWeightLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.netWeightLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.netWeightLabel.Location = new System.Drawing.Point(279, 32);
        this.netWeightLabel.Name = StringTable.Get(1115467773);
        this.netWeightLabel.Size = new System.Drawing.Size(60, 13);
        this.netWeightLabel.TabIndex = 63;
        this.netWeightLabel.Text = StringTable.Get(1114760441);
        // 
        // balanceDue2
        // 
        this.balanceDue2.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.balanceDue2.Enabled = false;
        this.balanceDue2.Location = new System.Drawing.Point(342, 29);
        this.balanceDue2.Name = StringTable.Get(1114760297);
        this.balanceDue2.Properties.Appearance.Options.UseTextOptions = true;
        this.balanceDue2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.balanceDue2.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.balanceDue2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.balanceDue2.Properties.EditFormat.FormatString = StringTable.Get(1114674954);
        this.balanceDue2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.balanceDue2.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.balanceDue2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.balanceDue2.Size = new System.Drawing.Size(125, 20);
        this.balanceDue2.TabIndex = 8;
        this.balanceDue2.EditValueChanged += new System.EventHandler(this.OnAmountEdited);
        this.balanceDue2.Enter += new System.EventHandler(this.OpenTwentySix);
        // 
        // attachButton
        // 
        this.attachButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115467759))));
        this.attachButton.Location = new System.Drawing.Point(469, 51);
        this.attachButton.Name = StringTable.Get(1115467660);
        this.attachButton.Size = new System.Drawing.Size(27, 23);
        this.attachButton.TabIndex = 82;
        this.attachButton.TabStop = false;
        this.attachButton.Visible = false;
        this.attachButton.Click += new System.EventHandler(this.OnBlankAction4);
        // 
        // contactEdit
        // 
        this.contactEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.contactEdit.Enabled = false;
        this.contactEdit.Location = new System.Drawing.Point(342, 52);
        this.contactEdit.Name = StringTable.Get(1115467699);
        this.contactEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.contactEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.contactEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.contactEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.contactEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.contactEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.contactEdit.Size = new System.Drawing.Size(125, 20);
        this.contactEdit.TabIndex = 80;
        this.contactEdit.Visible = false;
        // 
        // contactLabel
        // 
        this.contactLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.contactLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.contactLabel.Location = new System.Drawing.Point(279, 55);
        this.contactLabel.Name = StringTable.Get(1114757321);
        this.contactLabel.Size = new System.Drawing.Size(60, 13);
        this.contactLabel.TabIndex = 81;
        this.contactLabel.Text = StringTable.Get(1115467684);
        this.contactLabel.Visible = false;
        // 
        // okButton
        // 
        this.okButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115376318))));
        this.okButton.Location = new System.Drawing.Point(72, 74);
        this.okButton.Name = StringTable.Get(1115376295);
        this.okButton.Size = new System.Drawing.Size(27, 23);
        this.okButton.TabIndex = 70;
        this.okButton.TabStop = false;
        this.okButton.Click += new System.EventHandler(this.EditReportFilter);
        // 
        // editButton
        // 
        this.editButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115376420))));
        this.editButton.Location = new System.Drawing.Point(256, 74);
        this.editButton.Name = StringTable.Get(1115376589);
        this.editButton.Size = new System.Drawing.Size(27, 23);
        this.editButton.TabIndex = 66;
        this.editButton.TabStop = false;
        this.editButton.Click += new System.EventHandler(this.EditCustomText2);
        // 
        // deleteButton2
        // 
        this.deleteButton2.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115376458))));
        this.deleteButton2.Location = new System.Drawing.Point(256, 51);
        this.deleteButton2.Name = StringTable.Get(1115376499);
        this.deleteButton2.Size = new System.Drawing.Size(27, 23);
        this.deleteButton2.TabIndex = 65;
        this.deleteButton2.TabStop = false;
        this.deleteButton2.Click += new System.EventHandler(this.EditCustomText1);
        // 
        // attachmentEdit
        // 
        this.attachmentEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.attachmentEdit.Enabled = false;
        this.attachmentEdit.Location = new System.Drawing.Point(194, 5);
        this.attachmentEdit.Name = StringTable.Get(1115376267);
        this.attachmentEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.attachmentEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.attachmentEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.attachmentEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.attachmentEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.attachmentEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.attachmentEdit.Size = new System.Drawing.Size(59, 20);
        this.attachmentEdit.TabIndex = 73;
        // 
        // addButton
        // 
        this.addButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115368201))));
        this.addButton.Location = new System.Drawing.Point(256, 51);
        this.addButton.Name = StringTable.Get(1115368240);
        this.addButton.Size = new System.Drawing.Size(27, 23);
        this.addButton.TabIndex = 64;
        this.addButton.TabStop = false;
        this.addButton.Visible = false;
        this.addButton.Click += new System.EventHandler(this.OnBlankAction);
        // 
        // summaryPanel
        // 
        this.summaryPanel.Controls.Add(this.memoEdit);
        this.summaryPanel.Controls.Add(this.closeButton2);
        this.summaryPanel.Controls.Add(this.typeLabel);
        this.summaryPanel.Controls.Add(this.typeCombo);
        this.summaryPanel.Controls.Add(this.discountLabel);
        this.summaryPanel.Controls.Add(this.marginLabel);
        this.summaryPanel.Controls.Add(this.costLabel);
        this.summaryPanel.Controls.Add(this.taxLabel);
        this.summaryPanel.Controls.Add(this.freightLabel);
        this.summaryPanel.Controls.Add(this.amountLabel);
        this.summaryPanel.Controls.Add(this.footerPanel);
        this.summaryPanel.Controls.Add(this.barcodeEdit);
        this.summaryPanel.Controls.Add(this.documentNumberEdit);
        this.summaryPanel.Controls.Add(this.documentDateEdit);
        this.summaryPanel.Controls.Add(this.statusCombo);
        this.summaryPanel.Controls.Add(this.customerLookup);
        this.summaryPanel.Controls.Add(this.lookupButton);
        this.summaryPanel.Controls.Add(this.quantityEdit);
        this.summaryPanel.Controls.Add(this.saveButton);
        this.summaryPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.summaryPanel.Location = new System.Drawing.Point(0, 0);
        this.summaryPanel.Name = StringTable.Get(1114686948);
        this.summaryPanel.Size = new System.Drawing.Size(827, 104);
        this.summaryPanel.TabIndex = 0;
        // 
        // memoEdit
        // 
        this.memoEdit.Location = new System.Drawing.Point(491, 5);
        this.memoEdit.Name = StringTable.Get(1115376624);
        this.memoEdit.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
        this.memoEdit.Properties.Appearance.Options.UseBackColor = true;
        this.memoEdit.Properties.ReadOnly = true;
        this.memoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.memoEdit.Size = new System.Drawing.Size(204, 93);
        this.memoEdit.TabIndex = 72;
        this.memoEdit.TabStop = false;
        // 
        // closeButton2
        // 
        this.closeButton2.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115457033))));
        this.closeButton2.Location = new System.Drawing.Point(215, 54);
        this.closeButton2.Name = StringTable.Get(1115457072);
        this.closeButton2.Size = new System.Drawing.Size(27, 23);
        this.closeButton2.TabIndex = 4;
        this.closeButton2.TabStop = false;
        this.closeButton2.ToolTip = StringTable.Get(1115457057);
        this.closeButton2.Visible = false;
        this.closeButton2.Click += new System.EventHandler(this.OnBlankAction2);
        // 
        // typeLabel
        // 
        this.typeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.typeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.typeLabel.Location = new System.Drawing.Point(253, 12);
        this.typeLabel.Name = StringTable.Get(1114685228);
        this.typeLabel.Size = new System.Drawing.Size(63, 13);
        this.typeLabel.TabIndex = 67;
        this.typeLabel.Text = StringTable.Get(1115457357);
        // 
        // typeCombo
        // 
        this.typeCombo.Enabled = false;
        this.typeCombo.Location = new System.Drawing.Point(320, 9);
        this.typeCombo.Name = StringTable.Get(1114696488);
        this.typeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.typeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.typeCombo.Properties.ValidateOnEnterKey = true;
        this.typeCombo.Size = new System.Drawing.Size(131, 20);
        this.typeCombo.TabIndex = 11;
        this.typeCombo.SelectedIndexChanged += new System.EventHandler(this.OnShortageChanged);
        // 
        // discountLabel
        // 
        this.discountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.discountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.discountLabel.Location = new System.Drawing.Point(544, 77);
        this.discountLabel.Name = StringTable.Get(1114700690);
        this.discountLabel.Size = new System.Drawing.Size(33, 13);
        this.discountLabel.TabIndex = 7;
        this.discountLabel.Text = StringTable.Get(1114700387);
        // 
        // marginLabel
        // 
        this.marginLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.marginLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.marginLabel.Location = new System.Drawing.Point(513, 54);
        this.marginLabel.Name = StringTable.Get(1114685248);
        this.marginLabel.Size = new System.Drawing.Size(63, 13);
        this.marginLabel.TabIndex = 59;
        this.marginLabel.Text = StringTable.Get(1114685307);
        // 
        // costLabel
        // 
        this.costLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.costLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.costLabel.Location = new System.Drawing.Point(229, 35);
        this.costLabel.Name = StringTable.Get(1114757262);
        this.costLabel.Size = new System.Drawing.Size(87, 13);
        this.costLabel.TabIndex = 58;
        this.costLabel.Text = StringTable.Get(1115466834);
        // 
        // taxLabel
        // 
        this.taxLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.taxLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.taxLabel.Location = new System.Drawing.Point(4, 58);
        this.taxLabel.Name = StringTable.Get(1114757481);
        this.taxLabel.Size = new System.Drawing.Size(76, 13);
        this.taxLabel.TabIndex = 57;
        this.taxLabel.Text = StringTable.Get(1114699707);
        // 
        // freightLabel
        // 
        this.freightLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.freightLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.freightLabel.Location = new System.Drawing.Point(4, 35);
        this.freightLabel.Name = StringTable.Get(1114700685);
        this.freightLabel.Size = new System.Drawing.Size(76, 13);
        this.freightLabel.TabIndex = 56;
        this.freightLabel.Text = StringTable.Get(1114700721);
        // 
        // amountLabel
        // 
        this.amountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.amountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.amountLabel.Location = new System.Drawing.Point(4, 12);
        this.amountLabel.Name = StringTable.Get(1114685097);
        this.amountLabel.Size = new System.Drawing.Size(76, 13);
        this.amountLabel.TabIndex = 55;
        this.amountLabel.Text = StringTable.Get(1114700705);
        // 
        // footerPanel
        // 
        this.footerPanel.Controls.Add(this.actionCombo);
        this.footerPanel.Controls.Add(this.sourceLabel);
        this.footerPanel.Controls.Add(this.attachmentLabel);
        this.footerPanel.Controls.Add(this.profitLabel);
        this.footerPanel.Controls.Add(this.balanceLabel);
        this.footerPanel.Controls.Add(this.currentTime);
        this.footerPanel.Controls.Add(this.currencyEdit);
        this.footerPanel.Controls.Add(this.nameEdit);
        this.footerPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.footerPanel.Location = new System.Drawing.Point(701, 0);
        this.footerPanel.Name = StringTable.Get(1114686880);
        this.footerPanel.Size = new System.Drawing.Size(126, 104);
        this.footerPanel.TabIndex = 54;
        // 
        // actionCombo
        // 
        this.actionCombo.Location = new System.Drawing.Point(55, 78);
        this.actionCombo.Name = StringTable.Get(1114842419);
        this.actionCombo.Properties.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.actionCombo.Properties.Appearance.Options.UseFont = true;
        this.actionCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.actionCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.actionCombo.Size = new System.Drawing.Size(63, 20);
        this.actionCombo.TabIndex = 73;
        this.actionCombo.SelectedIndexChanged += new System.EventHandler(this.OnActionChanged);
        this.actionCombo.EditValueChanged += new System.EventHandler(this.OnReloadClick);
        // 
        // sourceLabel
        // 
        this.sourceLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.sourceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.sourceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.sourceLabel.Location = new System.Drawing.Point(16, 81);
        this.sourceLabel.Name = StringTable.Get(1114777471);
        this.sourceLabel.Size = new System.Drawing.Size(35, 13);
        this.sourceLabel.TabIndex = 74;
        this.sourceLabel.Text = StringTable.Get(1115148718);
        // 
        // attachmentLabel
        // 
        this.attachmentLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.attachmentLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.attachmentLabel.Location = new System.Drawing.Point(0, 58);
        this.attachmentLabel.Name = StringTable.Get(1114641818);
        this.attachmentLabel.Size = new System.Drawing.Size(51, 13);
        this.attachmentLabel.TabIndex = 62;
        this.attachmentLabel.Text = StringTable.Get(1114699862);
        // 
        // profitLabel
        // 
        this.profitLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.profitLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.profitLabel.Location = new System.Drawing.Point(0, 35);
        this.profitLabel.Name = StringTable.Get(1114699844);
        this.profitLabel.Size = new System.Drawing.Size(51, 13);
        this.profitLabel.TabIndex = 61;
        this.profitLabel.Text = StringTable.Get(1114699881);
        // 
        // balanceLabel
        // 
        this.balanceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.balanceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.balanceLabel.Location = new System.Drawing.Point(0, 12);
        this.balanceLabel.Name = StringTable.Get(1114699878);
        this.balanceLabel.Size = new System.Drawing.Size(51, 13);
        this.balanceLabel.TabIndex = 60;
        this.balanceLabel.Text = StringTable.Get(1114699787);
        // 
        // warningPanel
        // 
        this.warningPanel.Controls.Add(this.statusLabel2);
        this.warningPanel.Controls.Add(this.pictureEdit);
        this.warningPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.warningPanel.Location = new System.Drawing.Point(701, 104);
        this.warningPanel.Name = StringTable.Get(1114780122);
        this.warningPanel.Size = new System.Drawing.Size(126, 218);
        this.warningPanel.TabIndex = 9;
        // 
        // statusLabel2
        // 
        this.statusLabel2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.statusLabel2.Location = new System.Drawing.Point(10, 116);
        this.statusLabel2.Name = StringTable.Get(1115360706);
        this.statusLabel2.Size = new System.Drawing.Size(4, 13);
        this.statusLabel2.TabIndex = 37;
        this.statusLabel2.Text = StringTable.Get(1114678098);
        // 
        // filterPanel
        // 
        this.filterPanel.Controls.Add(this.itemGrid);
        this.filterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.filterPanel.Location = new System.Drawing.Point(0, 104);
        this.filterPanel.Name = StringTable.Get(1115457393);
        this.filterPanel.Size = new System.Drawing.Size(701, 218);
        this.filterPanel.TabIndex = 1;
        // 
        // colRemark
        // 
        this.colRemark.Caption = StringTable.Get(1114795800);
        this.colRemark.FieldName = StringTable.Get(1114887174);
        this.colRemark.Name = StringTable.Get(1114795800);
        // 
        // colSerial
        // 
        this.colSerial.Caption = StringTable.Get(1115457335);
        this.colSerial.FieldName = StringTable.Get(1115372079);
        this.colSerial.Name = StringTable.Get(1115457335);
        // 
        // DocumentEditForm5
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(827, 461);
        this.Controls.Add(this.filterPanel);
        this.Controls.Add(this.warningPanel);
        this.Controls.Add(this.summaryPanel);
        this.Controls.Add(this.leftPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(1114676726))));
        this.KeyPreview = true;
        this.Name = StringTable.Get(1115466823);
        this.Text = StringTable.Get(1115466862);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
        this.Resize += new System.EventHandler(this.OnNotesResize);
        ((System.ComponentModel.ISupportInitialize)(this.customerLookup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.costEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barcodeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.freightEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountAmount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grossAmount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.currencyEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.marginEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.currentTime.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.documentDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.documentDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.documentNumberEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemGridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoCodeEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoNoteEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoDescriptionEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemComboRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoQuantityEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoPriceEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoTextEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoUnitEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoWarehouseEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoSupplierEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoDateEdit.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoDateEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.topPanel)).EndInit();
        this.topPanel.ResumeLayout(false);
        this.bodyPanel.ResumeLayout(false);
        this.leftPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.referenceEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.daysSpin.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.barcodeInput.Properties)).EndInit();
        this.rightPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.feeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.exportPathEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.advancePaid.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.balanceDue2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.contactEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.attachmentEdit.Properties)).EndInit();
        this.summaryPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.typeCombo.Properties)).EndInit();
        this.footerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.actionCombo.Properties)).EndInit();
        this.warningPanel.ResumeLayout(false);
        this.warningPanel.PerformLayout();
        this.filterPanel.ResumeLayout(false);
        this.ResumeLayout(false);

    }

}
