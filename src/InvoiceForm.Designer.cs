using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class InvoiceForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Builds all controls inside BeginInit/EndInit and Suspend/ResumeLayout, so settings apply at
    /// once.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoiceForm));
        accountLookup = new DevExpress.XtraEditors.LookUpEdit();
        editButton2 = new DevExpress.XtraEditors.SimpleButton();
        currencyBox = new DevExpress.XtraEditors.TextEdit();
        adjustmentEdit = new DevExpress.XtraEditors.TextEdit();
        customerLabel = new DevExpress.XtraEditors.LabelControl();
        netAmountEdit = new DevExpress.XtraEditors.TextEdit();
        logoBox = new DevExpress.XtraEditors.PictureEdit();
        cancelButton = new DevExpress.XtraEditors.SimpleButton();
        dateLabel = new DevExpress.XtraEditors.LabelControl();
        totalLabel = new DevExpress.XtraEditors.LabelControl();
        discountLabel = new DevExpress.XtraEditors.LabelControl();
        taxLabel = new DevExpress.XtraEditors.LabelControl();
        addLineButton = new DevExpress.XtraEditors.SimpleButton();
        amountBox = new DevExpress.XtraEditors.TextEdit();
        discountPercentEdit = new DevExpress.XtraEditors.TextEdit();
        taxBox = new DevExpress.XtraEditors.TextEdit();
        freightBox = new DevExpress.XtraEditors.TextEdit();
        grossAmountEdit = new DevExpress.XtraEditors.TextEdit();
        statusBox = new DevExpress.XtraEditors.TextEdit();
        balanceEdit = new DevExpress.XtraEditors.TextEdit();
        referenceBox = new DevExpress.XtraEditors.TextEdit();
        taxCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        documentDate = new DevExpress.XtraEditors.DateEdit();
        searchBox = new DevExpress.XtraEditors.TextEdit();
        dataGrid = new DevExpress.XtraGrid.GridControl();
        gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
        colBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
        colBatch = new DevExpress.XtraGrid.Columns.GridColumn();
        colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        colWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
        colLineNo = new DevExpress.XtraGrid.Columns.GridColumn();
        colUnitCode = new DevExpress.XtraGrid.Columns.GridColumn();
        editableColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        codeEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
        colLocation = new DevExpress.XtraGrid.Columns.GridColumn();
        colVendor = new DevExpress.XtraGrid.Columns.GridColumn();
        colFreight = new DevExpress.XtraGrid.Columns.GridColumn();
        colCustomer = new DevExpress.XtraGrid.Columns.GridColumn();
        customerEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
        colSupplier = new DevExpress.XtraGrid.Columns.GridColumn();
        colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
        amountEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
        statusRepository = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
        priceEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
        quantityEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        colTax = new DevExpress.XtraGrid.Columns.GridColumn();
        colNotes = new DevExpress.XtraGrid.Columns.GridColumn();
        noteEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
        colDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
        discountEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        colTaxRate = new DevExpress.XtraGrid.Columns.GridColumn();
        taxEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        colSubtotal = new DevExpress.XtraGrid.Columns.GridColumn();
        subtotalEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        colMargin = new DevExpress.XtraGrid.Columns.GridColumn();
        colExpiry = new DevExpress.XtraGrid.Columns.GridColumn();
        colWeight = new DevExpress.XtraGrid.Columns.GridColumn();
        colVolume = new DevExpress.XtraGrid.Columns.GridColumn();
        colCost = new DevExpress.XtraGrid.Columns.GridColumn();
        colExtra = new DevExpress.XtraGrid.Columns.GridColumn();
        colRounding = new DevExpress.XtraGrid.Columns.GridColumn();
        colPaid = new DevExpress.XtraGrid.Columns.GridColumn();
        dateEditor = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        colChange = new DevExpress.XtraGrid.Columns.GridColumn();
        topPanel = new DevExpress.XtraEditors.PanelControl();
        saveButton = new DevExpress.XtraEditors.SimpleButton();
        editButton = new DevExpress.XtraEditors.SimpleButton();
        primaryButton = new DevExpress.XtraEditors.SimpleButton();
        headerPanel = new System.Windows.Forms.Panel();
        printButton = new DevExpress.XtraEditors.SimpleButton();
        removeButton = new DevExpress.XtraEditors.SimpleButton();
        refreshTimer = new System.Windows.Forms.Timer(components);
        bottomPanel = new System.Windows.Forms.Panel();
        importButton = new DevExpress.XtraEditors.SimpleButton();
        applyButton = new DevExpress.XtraEditors.SimpleButton();
        noteEdit = new DevExpress.XtraEditors.TextEdit();
        notesLabel = new DevExpress.XtraEditors.LabelControl();
        middlePanel = new System.Windows.Forms.Panel();
        moveUpButton = new DevExpress.XtraEditors.SimpleButton();
        moveLabel = new DevExpress.XtraEditors.LabelControl();
        bankEdit = new DevExpress.XtraEditors.TextEdit();
        remarkBox = new DevExpress.XtraEditors.TextEdit();
        exportButton = new DevExpress.XtraEditors.SimpleButton();
        clearButton = new DevExpress.XtraEditors.SimpleButton();
        lastButton = new DevExpress.XtraEditors.SimpleButton();
        closeButton = new DevExpress.XtraEditors.SimpleButton();
        nextButton = new DevExpress.XtraEditors.SimpleButton();
        firstButton = new DevExpress.XtraEditors.SimpleButton();
        previousButton = new DevExpress.XtraEditors.SimpleButton();
        bonusLabel = new DevExpress.XtraEditors.LabelControl();
        couponLabel = new DevExpress.XtraEditors.LabelControl();
        cashBox = new DevExpress.XtraEditors.TextEdit();
        cardBox = new DevExpress.XtraEditors.TextEdit();
        summaryPanel = new System.Windows.Forms.Panel();
        modeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        statusLabel = new DevExpress.XtraEditors.LabelControl();
        updateButton = new DevExpress.XtraEditors.SimpleButton();
        insertButton = new DevExpress.XtraEditors.SimpleButton();
        codeLabel = new DevExpress.XtraEditors.LabelControl();
        codeBox = new DevExpress.XtraEditors.TextEdit();
        memoBox = new DevExpress.XtraEditors.MemoEdit();
        printPreviewButton = new DevExpress.XtraEditors.SimpleButton();
        modeLabel = new DevExpress.XtraEditors.LabelControl();
        customerLookup = new DevExpress.XtraEditors.LookUpEdit();
        scanButton = new DevExpress.XtraEditors.SimpleButton();
        warehouseLabel = new DevExpress.XtraEditors.LabelControl();
        currencyCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        cashLabel = new DevExpress.XtraEditors.LabelControl();
        cardLabel = new DevExpress.XtraEditors.LabelControl();
        balanceLabel = new DevExpress.XtraEditors.LabelControl();
        changeLabel = new DevExpress.XtraEditors.LabelControl();
        paidLabel = new DevExpress.XtraEditors.LabelControl();
        footerPanel = new System.Windows.Forms.Panel();
        remarkLabel = new DevExpress.XtraEditors.LabelControl();
        voucherLabel = new DevExpress.XtraEditors.LabelControl();
        creditLabel = new DevExpress.XtraEditors.LabelControl();
        taxPanel = new System.Windows.Forms.Panel();
        detailLabel = new DevExpress.XtraEditors.LabelControl();
        detailPanel = new System.Windows.Forms.Panel();
        colBalance = new DevExpress.XtraGrid.Columns.GridColumn();
        colExpiryDate = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)(accountLookup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(currencyBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(adjustmentEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(netAmountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(logoBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(amountBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(discountPercentEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(taxBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(freightBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(grossAmountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(statusBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(balanceEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(referenceBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(taxCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(documentDate.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(documentDate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(searchBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(dataGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(gridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(codeEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(customerEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(amountEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(statusRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(priceEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(quantityEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(noteEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(discountEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(taxEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(subtotalEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(dateEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(dateEditor.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(topPanel)).BeginInit();
        topPanel.SuspendLayout();
        headerPanel.SuspendLayout();
        bottomPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(noteEdit.Properties)).BeginInit();
        middlePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(bankEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(remarkBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(cashBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(cardBox.Properties)).BeginInit();
        summaryPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(modeCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(codeBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(memoBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(customerLookup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(currencyCombo.Properties)).BeginInit();
        footerPanel.SuspendLayout();
        taxPanel.SuspendLayout();
        detailPanel.SuspendLayout();
        base.SuspendLayout();
        // 
        // accountLookup
        // 
        accountLookup.Location = new System.Drawing.Point(283, 9);
        accountLookup.Name = StringTable.ains(1114700555);
        accountLookup.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        accountLookup.Properties.NullText = string.Empty;
        accountLookup.Size = new System.Drawing.Size(96, 20);
        accountLookup.TabIndex = 11;
        accountLookup.EditValueChanged += new System.EventHandler(LoadSelectedRecord);
        accountLookup.Enter += new System.EventHandler(MenuCommand03);
        accountLookup.Validating += new System.ComponentModel.CancelEventHandler(ValidateCategoryChange);
        accountLookup.Validated += new System.EventHandler(CacheCategory);
        // 
        // editButton2
        // 
        editButton2.Location = new System.Drawing.Point(91, 6);
        editButton2.Name = StringTable.ains(1115376830);
        editButton2.Size = new System.Drawing.Size(81, 23);
        editButton2.TabIndex = 1;
        editButton2.TabStop = false;
        editButton2.Text = StringTable.ains(1114986427);
        editButton2.Click += new System.EventHandler(OnEditClick);
        editButton2.Enter += new System.EventHandler(MenuCommand22);
        // 
        // currencyBox
        // 
        currencyBox.Enabled = false;
        currencyBox.Location = new System.Drawing.Point(55, 55);
        currencyBox.Name = StringTable.ains(1114700962);
        currencyBox.Size = new System.Drawing.Size(63, 20);
        currencyBox.TabIndex = 1;
        // 
        // adjustmentEdit
        // 
        adjustmentEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        adjustmentEdit.Location = new System.Drawing.Point(123, 76);
        adjustmentEdit.Name = StringTable.ains(1114760379);
        adjustmentEdit.Properties.Appearance.Options.UseTextOptions = true;
        adjustmentEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        adjustmentEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        adjustmentEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        adjustmentEdit.Properties.EditFormat.FormatString = StringTable.ains(1114674954);
        adjustmentEdit.Properties.EditFormat.FormatType = FormatType.Numeric;
        adjustmentEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        adjustmentEdit.Properties.Mask.MaskType = MaskType.Numeric;
        adjustmentEdit.Size = new System.Drawing.Size(125, 20);
        adjustmentEdit.TabIndex = 5;
        adjustmentEdit.Spin += new SpinEventHandler(SuppressSpinReset);
        adjustmentEdit.EditValueChanged += new System.EventHandler(NormalizeAmount);
        adjustmentEdit.Enter += new System.EventHandler(MenuCommand18);
        // 
        // customerLabel
        // 
        customerLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        customerLabel.AutoSizeMode = LabelAutoSizeMode.None;
        customerLabel.Location = new System.Drawing.Point(296, 9);
        customerLabel.Name = StringTable.ains(1114685431);
        customerLabel.Size = new System.Drawing.Size(60, 13);
        customerLabel.TabIndex = 44;
        customerLabel.Text = StringTable.ains(1115376814);
        // 
        // netAmountEdit
        // 
        netAmountEdit.Location = new System.Drawing.Point(503, 32);
        netAmountEdit.Name = StringTable.ains(1114701136);
        netAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
        netAmountEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        netAmountEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        netAmountEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        netAmountEdit.Properties.Mask.EditMask = StringTable.ains(1114701132);
        netAmountEdit.Properties.Mask.MaskType = MaskType.Numeric;
        netAmountEdit.Properties.ValidateOnEnterKey = true;
        netAmountEdit.Size = new System.Drawing.Size(96, 20);
        netAmountEdit.TabIndex = 19;
        netAmountEdit.EditValueChanged += new System.EventHandler(EnsurePositiveQuantity);
        netAmountEdit.Enter += new System.EventHandler(MenuCommand06);
        // 
        // logoBox
        // 
        logoBox.Location = new System.Drawing.Point(6, 6);
        logoBox.Name = StringTable.ains(1114781018);
        logoBox.Properties.NullText = StringTable.ains(1114781000);
        logoBox.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
        logoBox.Properties.ReadOnly = true;
        logoBox.Properties.SizeMode = PictureSizeMode.Stretch;
        logoBox.Size = new System.Drawing.Size(115, 104);
        logoBox.TabIndex = 0;
        // 
        // cancelButton
        // 
        cancelButton.Location = new System.Drawing.Point(5, 6);
        cancelButton.Name = StringTable.ains(1114641730);
        cancelButton.Size = new System.Drawing.Size(81, 23);
        cancelButton.TabIndex = 0;
        cancelButton.TabStop = false;
        cancelButton.Text = StringTable.ains(1114641783);
        cancelButton.Click += new System.EventHandler(OnDeleteClick);
        cancelButton.Enter += new System.EventHandler(MenuCommand21);
        // 
        // dateLabel
        // 
        dateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        dateLabel.AutoSizeMode = LabelAutoSizeMode.None;
        dateLabel.Location = new System.Drawing.Point(1, 77);
        dateLabel.Name = StringTable.ains(1114685316);
        dateLabel.Size = new System.Drawing.Size(62, 13);
        dateLabel.TabIndex = 32;
        dateLabel.Text = StringTable.ains(1114760364);
        // 
        // totalLabel
        // 
        totalLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        totalLabel.AutoSizeMode = LabelAutoSizeMode.None;
        totalLabel.Location = new System.Drawing.Point(1, 55);
        totalLabel.Name = StringTable.ains(1114684504);
        totalLabel.Size = new System.Drawing.Size(62, 13);
        totalLabel.TabIndex = 31;
        totalLabel.Text = StringTable.ains(1114694053);
        // 
        // discountLabel
        // 
        discountLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        discountLabel.AutoSizeMode = LabelAutoSizeMode.None;
        discountLabel.Location = new System.Drawing.Point(1, 32);
        discountLabel.Name = StringTable.ains(1114676699);
        discountLabel.Size = new System.Drawing.Size(62, 13);
        discountLabel.TabIndex = 30;
        discountLabel.Text = StringTable.ains(1114761187);
        // 
        // taxLabel
        // 
        taxLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        taxLabel.AutoSizeMode = LabelAutoSizeMode.None;
        taxLabel.Location = new System.Drawing.Point(1, 9);
        taxLabel.Name = StringTable.ains(1114676483);
        taxLabel.Size = new System.Drawing.Size(62, 13);
        taxLabel.TabIndex = 29;
        taxLabel.Text = StringTable.ains(1114761108);
        // 
        // addLineButton
        // 
        addLineButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114700601));
        addLineButton.ImageLocation = ImageLocation.MiddleCenter;
        addLineButton.Location = new System.Drawing.Point(385, 7);
        addLineButton.Name = StringTable.ains(1114700591);
        addLineButton.Size = new System.Drawing.Size(27, 23);
        addLineButton.TabIndex = 12;
        addLineButton.TabStop = false;
        addLineButton.Click += new System.EventHandler(CreateNewNumber);
        // 
        // amountBox
        // 
        amountBox.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        amountBox.Location = new System.Drawing.Point(67, 52);
        amountBox.Name = StringTable.ains(1115376284);
        amountBox.Properties.Appearance.Options.UseTextOptions = true;
        amountBox.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        amountBox.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        amountBox.Properties.Mask.EditMask = StringTable.ains(1114674954);
        amountBox.Properties.Mask.MaskType = MaskType.Numeric;
        amountBox.Properties.ValidateOnEnterKey = true;
        amountBox.Size = new System.Drawing.Size(50, 20);
        amountBox.TabIndex = 3;
        amountBox.EditValueChanged += new System.EventHandler(HandleQuantityChanged);
        amountBox.Click += new System.EventHandler(OnAmountChanged);
        amountBox.Enter += new System.EventHandler(MenuCommand15);
        // 
        // discountPercentEdit
        // 
        discountPercentEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        discountPercentEdit.Location = new System.Drawing.Point(67, 29);
        discountPercentEdit.Name = StringTable.ains(1115388256);
        discountPercentEdit.Properties.Appearance.Options.UseTextOptions = true;
        discountPercentEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        discountPercentEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        discountPercentEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        discountPercentEdit.Properties.Mask.MaskType = MaskType.Numeric;
        discountPercentEdit.Properties.ValidateOnEnterKey = true;
        discountPercentEdit.Size = new System.Drawing.Size(50, 20);
        discountPercentEdit.TabIndex = 1;
        discountPercentEdit.Spin += new SpinEventHandler(SuppressSpinUp);
        discountPercentEdit.EditValueChanged += new System.EventHandler(UpdateAmountFromPercent);
        discountPercentEdit.Enter += new System.EventHandler(MenuCommand13);
        // 
        // taxBox
        // 
        taxBox.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        taxBox.Enabled = false;
        taxBox.Location = new System.Drawing.Point(123, 52);
        taxBox.Name = StringTable.ains(1115376486);
        taxBox.Properties.Appearance.Options.UseTextOptions = true;
        taxBox.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        taxBox.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        taxBox.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        taxBox.Properties.Mask.EditMask = StringTable.ains(1114674954);
        taxBox.Properties.Mask.MaskType = MaskType.Numeric;
        taxBox.Size = new System.Drawing.Size(125, 20);
        taxBox.TabIndex = 4;
        // 
        // freightBox
        // 
        freightBox.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        freightBox.Location = new System.Drawing.Point(123, 29);
        freightBox.Name = StringTable.ains(1115388189);
        freightBox.Properties.Appearance.Options.UseTextOptions = true;
        freightBox.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        freightBox.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        freightBox.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        freightBox.Properties.Mask.EditMask = StringTable.ains(1114674954);
        freightBox.Properties.Mask.MaskType = MaskType.Numeric;
        freightBox.Properties.ValidateOnEnterKey = true;
        freightBox.Size = new System.Drawing.Size(125, 20);
        freightBox.TabIndex = 2;
        freightBox.Spin += new SpinEventHandler(SuppressSpinDown);
        freightBox.EditValueChanged += new System.EventHandler(UpdatePercentFromAmount);
        freightBox.Enter += new System.EventHandler(MenuCommand14);
        // 
        // grossAmountEdit
        // 
        grossAmountEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        grossAmountEdit.Enabled = false;
        grossAmountEdit.Location = new System.Drawing.Point(123, 6);
        grossAmountEdit.Name = StringTable.ains(1114645490);
        grossAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
        grossAmountEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        grossAmountEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        grossAmountEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        grossAmountEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        grossAmountEdit.Properties.Mask.MaskType = MaskType.Numeric;
        grossAmountEdit.Size = new System.Drawing.Size(125, 20);
        grossAmountEdit.TabIndex = 0;
        grossAmountEdit.EditValueChanged += new System.EventHandler(HandleRecalcButtonClick);
        // 
        // statusBox
        // 
        statusBox.Enabled = false;
        statusBox.Location = new System.Drawing.Point(55, 32);
        statusBox.Name = StringTable.ains(1114701174);
        statusBox.Size = new System.Drawing.Size(63, 20);
        statusBox.TabIndex = 22;
        // 
        // balanceEdit
        // 
        balanceEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        balanceEdit.Enabled = false;
        balanceEdit.Location = new System.Drawing.Point(359, 6);
        balanceEdit.Name = StringTable.ains(1115376961);
        balanceEdit.Properties.Appearance.Options.UseTextOptions = true;
        balanceEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        balanceEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        balanceEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        balanceEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        balanceEdit.Properties.Mask.MaskType = MaskType.Numeric;
        balanceEdit.Size = new System.Drawing.Size(125, 20);
        balanceEdit.TabIndex = 6;
        // 
        // referenceBox
        // 
        referenceBox.Enabled = false;
        referenceBox.Location = new System.Drawing.Point(55, 9);
        referenceBox.Name = StringTable.ains(1114701154);
        referenceBox.Size = new System.Drawing.Size(63, 20);
        referenceBox.TabIndex = 21;
        // 
        // taxCombo
        // 
        taxCombo.Location = new System.Drawing.Point(503, 9);
        taxCombo.Name = StringTable.ains(1114685293);
        taxCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        taxCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        taxCombo.Properties.ValidateOnEnterKey = true;
        taxCombo.Size = new System.Drawing.Size(96, 20);
        taxCombo.TabIndex = 18;
        taxCombo.SelectedIndexChanged += new System.EventHandler(HandlePriceLookup);
        taxCombo.Enter += new System.EventHandler(MenuCommand05);
        // 
        // documentDate
        // 
        documentDate.EditValue = null;
        documentDate.Location = new System.Drawing.Point(82, 32);
        documentDate.Name = StringTable.ains(1114701085);
        documentDate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        documentDate.Properties.ValidateOnEnterKey = true;
        documentDate.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        documentDate.Size = new System.Drawing.Size(129, 20);
        documentDate.TabIndex = 3;
        documentDate.EditValueChanged += new System.EventHandler(HandleTaxChanged);
        documentDate.Enter += new System.EventHandler(MenuCommand02);
        // 
        // searchBox
        // 
        searchBox.Location = new System.Drawing.Point(82, 9);
        searchBox.Name = StringTable.ains(1114701069);
        searchBox.Properties.MaxLength = 46;
        searchBox.Properties.ValidateOnEnterKey = true;
        searchBox.Size = new System.Drawing.Size(129, 20);
        searchBox.TabIndex = 1;
        searchBox.EditValueChanged += new System.EventHandler(HandleDiscountChanged);
        searchBox.Enter += new System.EventHandler(MenuCommand01);
        searchBox.Leave += new System.EventHandler(CheckSearchMatch);
        // 
        // dataGrid
        // 
        dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        dataGrid.Location = new System.Drawing.Point(0, 0);
        dataGrid.MainView = gridView;
        dataGrid.Name = StringTable.ains(1114686157);
        dataGrid.RepositoryItems.AddRange(new RepositoryItem[] { amountEditor, priceEditor, quantityEditor, customerEditor, noteEditor, statusRepository, codeEditor, discountEditor, taxEditor, subtotalEditor, dateEditor });
        dataGrid.Size = new System.Drawing.Size(746, 173);
        dataGrid.TabIndex = 1;
        dataGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView });
        dataGrid.Enter += new System.EventHandler(MenuCommand11);
        dataGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(HandleGridKeyDown);
        dataGrid.Leave += new System.EventHandler(HandleFormActivated);
        // 
        // gridView
        // 
        gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colRemark, colBarcode, colBatch, colUnitPrice, colWarehouse, colLineNo, colUnitCode, editableColumn, colDescription, colLocation, colVendor, colFreight, colCustomer, colCategory, colSupplier, colQuantity, colUnit, colPrice, colAmount, colTax, colNotes, colStatus, colDiscount, colTaxRate, colSubtotal, colMargin, colExpiry, colWeight, colVolume, colCost, colExtra, colRounding, colPaid, colChange, colBalance, colExpiryDate });
        gridView.GridControl = dataGrid;
        gridView.Name = StringTable.ains(1114686202);
        gridView.OptionsNavigation.AutoMoveRowFocus = false;
        gridView.OptionsNavigation.UseTabKey = false;
        gridView.OptionsSelection.MultiSelect = true;
        gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        gridView.OptionsView.ShowGroupPanel = false;
        gridView.RowCellClick += new RowCellClickEventHandler(HandleRowCellClick);
        gridView.CustomRowCellEdit += new CustomRowCellEditEventHandler(NormalizeCellValues);
        gridView.PopupMenuShowing += new PopupMenuShowingEventHandler(CancelGridPopupMenu);
        gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(OnSelectionChanged);
        gridView.InitNewRow += new InitNewRowEventHandler(InitNewRow);
        gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(UpdateColumnEditability);
        gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(HandleCellValueChanged);
        gridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(UpdateRowTotals);
        gridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(HandleInvalidRowException);
        gridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(ValidateRow);
        gridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(HandleGridRowChanged);
        gridView.ValidatingEditor += new BaseContainerValidateEditorEventHandler(ValidateEditorValue);
        // 
        // colRemark
        // 
        colRemark.Caption = StringTable.ains(1114641807);
        colRemark.FieldName = StringTable.ains(1114679833);
        colRemark.Name = StringTable.ains(1114641855);
        colRemark.Width = 48;
        // 
        // colBarcode
        // 
        colBarcode.Caption = StringTable.ains(1115346733);
        colBarcode.FieldName = StringTable.ains(1115346733);
        colBarcode.Name = StringTable.ains(1115476430);
        colBarcode.Width = 67;
        // 
        // colBatch
        // 
        colBatch.Caption = StringTable.ains(1114641825);
        colBatch.FieldName = StringTable.ains(1114638846);
        colBatch.Name = StringTable.ains(1114640976);
        colBatch.Width = 30;
        // 
        // colUnitPrice
        // 
        colUnitPrice.Caption = StringTable.ains(1114682231);
        colUnitPrice.FieldName = StringTable.ains(1114682231);
        colUnitPrice.Name = StringTable.ains(1115376995);
        // 
        // colWarehouse
        // 
        colWarehouse.Caption = StringTable.ains(1114769599);
        colWarehouse.FieldName = StringTable.ains(1114769599);
        colWarehouse.Name = StringTable.ains(1115377011);
        // 
        // colLineNo
        // 
        colLineNo.AppearanceHeader.Options.UseTextOptions = true;
        colLineNo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colLineNo.Caption = StringTable.ains(1114640960);
        colLineNo.FieldName = StringTable.ains(1114698683);
        colLineNo.Name = StringTable.ains(1114641017);
        colLineNo.OptionsColumn.AllowEdit = false;
        colLineNo.OptionsColumn.AllowFocus = false;
        colLineNo.OptionsColumn.AllowSort = DefaultBoolean.False;
        colLineNo.OptionsColumn.ReadOnly = true;
        colLineNo.OptionsFilter.AllowAutoFilter = false;
        colLineNo.OptionsFilter.AllowFilter = false;
        colLineNo.Visible = true;
        colLineNo.VisibleIndex = 0;
        colLineNo.Width = 23;
        // 
        // colUnitCode
        // 
        colUnitCode.AppearanceHeader.Options.UseTextOptions = true;
        colUnitCode.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colUnitCode.Caption = StringTable.ains(1114686184);
        colUnitCode.FieldName = StringTable.ains(1115303027);
        colUnitCode.Name = StringTable.ains(1115442158);
        colUnitCode.OptionsColumn.AllowEdit = false;
        colUnitCode.OptionsColumn.AllowFocus = false;
        colUnitCode.OptionsColumn.AllowSort = DefaultBoolean.False;
        colUnitCode.OptionsColumn.ReadOnly = true;
        colUnitCode.OptionsColumn.TabStop = false;
        colUnitCode.OptionsFilter.AllowAutoFilter = false;
        colUnitCode.OptionsFilter.AllowFilter = false;
        colUnitCode.Visible = true;
        colUnitCode.VisibleIndex = 1;
        colUnitCode.Width = 55;
        // 
        // editableColumn
        // 
        editableColumn.AppearanceHeader.Options.UseTextOptions = true;
        editableColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        editableColumn.Caption = StringTable.ains(1114737465);
        editableColumn.ColumnEdit = codeEditor;
        editableColumn.FieldName = StringTable.ains(1114663675);
        editableColumn.Name = StringTable.ains(1114737449);
        editableColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        editableColumn.OptionsFilter.AllowAutoFilter = false;
        editableColumn.OptionsFilter.AllowFilter = false;
        editableColumn.Visible = true;
        editableColumn.VisibleIndex = 2;
        editableColumn.Width = 40;
        // 
        // codeEditor
        // 
        codeEditor.AutoHeight = false;
        codeEditor.Name = StringTable.ains(1114757604);
        // 
        // colDescription
        // 
        colDescription.AppearanceHeader.Options.UseTextOptions = true;
        colDescription.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colDescription.Caption = StringTable.ains(1114686122);
        colDescription.FieldName = StringTable.ains(1114645252);
        colDescription.Name = StringTable.ains(1114643526);
        colDescription.OptionsColumn.AllowEdit = false;
        colDescription.OptionsColumn.AllowFocus = false;
        colDescription.OptionsColumn.AllowSort = DefaultBoolean.False;
        colDescription.OptionsColumn.ReadOnly = true;
        colDescription.OptionsFilter.AllowAutoFilter = false;
        colDescription.OptionsFilter.AllowFilter = false;
        colDescription.Visible = true;
        colDescription.VisibleIndex = 3;
        colDescription.Width = 117;
        // 
        // colLocation
        // 
        colLocation.AppearanceHeader.Options.UseTextOptions = true;
        colLocation.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colLocation.Caption = StringTable.ains(1114663572);
        colLocation.FieldName = StringTable.ains(1114663320);
        colLocation.Name = StringTable.ains(1114737602);
        colLocation.OptionsColumn.AllowEdit = false;
        colLocation.OptionsColumn.AllowFocus = false;
        colLocation.OptionsColumn.AllowSort = DefaultBoolean.False;
        colLocation.OptionsFilter.AllowAutoFilter = false;
        colLocation.OptionsFilter.AllowFilter = false;
        colLocation.Visible = true;
        colLocation.VisibleIndex = 4;
        colLocation.Width = 37;
        // 
        // colVendor
        // 
        colVendor.AppearanceHeader.Options.UseTextOptions = true;
        colVendor.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colVendor.Caption = StringTable.ains(1114700467);
        colVendor.FieldName = StringTable.ains(1115415788);
        colVendor.Name = StringTable.ains(1114848252);
        colVendor.OptionsColumn.AllowSort = DefaultBoolean.False;
        colVendor.OptionsFilter.AllowAutoFilter = false;
        colVendor.OptionsFilter.AllowFilter = false;
        colVendor.Visible = true;
        colVendor.VisibleIndex = 5;
        colVendor.Width = 37;
        // 
        // colFreight
        // 
        colFreight.AppearanceHeader.Options.UseTextOptions = true;
        colFreight.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colFreight.Caption = StringTable.ains(1114700248);
        colFreight.FieldName = StringTable.ains(1114676363);
        colFreight.Name = StringTable.ains(1114737590);
        colFreight.OptionsColumn.AllowEdit = false;
        colFreight.OptionsColumn.AllowFocus = false;
        colFreight.OptionsColumn.AllowSort = DefaultBoolean.False;
        colFreight.OptionsFilter.AllowAutoFilter = false;
        colFreight.OptionsFilter.AllowFilter = false;
        colFreight.Visible = true;
        colFreight.VisibleIndex = 6;
        colFreight.Width = 45;
        // 
        // colCustomer
        // 
        colCustomer.AppearanceHeader.Options.UseTextOptions = true;
        colCustomer.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colCustomer.Caption = StringTable.ains(1115376913);
        colCustomer.ColumnEdit = customerEditor;
        colCustomer.FieldName = StringTable.ains(1115372148);
        colCustomer.Name = StringTable.ains(1115376911);
        colCustomer.OptionsColumn.AllowEdit = false;
        colCustomer.OptionsColumn.AllowFocus = false;
        colCustomer.OptionsColumn.ReadOnly = true;
        colCustomer.OptionsFilter.AllowAutoFilter = false;
        colCustomer.OptionsFilter.AllowFilter = false;
        colCustomer.Width = 38;
        // 
        // customerEditor
        // 
        customerEditor.Appearance.Options.UseTextOptions = true;
        customerEditor.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        customerEditor.AutoHeight = false;
        customerEditor.DisplayFormat.FormatString = StringTable.ains(1114674954);
        customerEditor.DisplayFormat.FormatType = FormatType.Numeric;
        customerEditor.Mask.EditMask = StringTable.ains(1114674954);
        customerEditor.Mask.MaskType = MaskType.Numeric;
        customerEditor.Name = StringTable.ains(1114761017);
        // 
        // colCategory
        // 
        colCategory.AppearanceHeader.Options.UseTextOptions = true;
        colCategory.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colCategory.Caption = StringTable.ains(1115442070);
        colCategory.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colCategory.DisplayFormat.FormatType = FormatType.Numeric;
        colCategory.FieldName = StringTable.ains(1114882093);
        colCategory.Name = StringTable.ains(1115442053);
        colCategory.OptionsColumn.AllowEdit = false;
        colCategory.OptionsColumn.AllowFocus = false;
        colCategory.OptionsColumn.AllowSort = DefaultBoolean.False;
        colCategory.OptionsColumn.ReadOnly = true;
        colCategory.OptionsColumn.TabStop = false;
        colCategory.OptionsFilter.AllowAutoFilter = false;
        colCategory.OptionsFilter.AllowFilter = false;
        colCategory.Visible = true;
        colCategory.VisibleIndex = 7;
        colCategory.Width = 49;
        // 
        // colSupplier
        // 
        colSupplier.AppearanceHeader.Options.UseTextOptions = true;
        colSupplier.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colSupplier.Caption = StringTable.ains(1114885263);
        colSupplier.FieldName = StringTable.ains(1114882108);
        colSupplier.Name = StringTable.ains(1115442090);
        colSupplier.OptionsColumn.AllowEdit = false;
        colSupplier.OptionsColumn.AllowFocus = false;
        colSupplier.OptionsColumn.AllowSort = DefaultBoolean.False;
        colSupplier.OptionsColumn.ReadOnly = true;
        colSupplier.OptionsColumn.TabStop = false;
        colSupplier.OptionsFilter.AllowAutoFilter = false;
        colSupplier.OptionsFilter.AllowFilter = false;
        colSupplier.Visible = true;
        colSupplier.VisibleIndex = 8;
        colSupplier.Width = 34;
        // 
        // colQuantity
        // 
        colQuantity.AppearanceHeader.Options.UseTextOptions = true;
        colQuantity.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colQuantity.Caption = StringTable.ains(1114887360);
        colQuantity.ColumnEdit = amountEditor;
        colQuantity.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colQuantity.DisplayFormat.FormatType = FormatType.Numeric;
        colQuantity.FieldName = StringTable.ains(1114698715);
        colQuantity.Name = StringTable.ains(1114737652);
        colQuantity.OptionsColumn.AllowSort = DefaultBoolean.False;
        colQuantity.OptionsFilter.AllowAutoFilter = false;
        colQuantity.OptionsFilter.AllowFilter = false;
        colQuantity.Visible = true;
        colQuantity.VisibleIndex = 9;
        colQuantity.Width = 33;
        // 
        // amountEditor
        // 
        amountEditor.AutoHeight = false;
        amountEditor.Mask.EditMask = StringTable.ains(1114674954);
        amountEditor.Mask.MaskType = MaskType.Numeric;
        amountEditor.Name = StringTable.ains(1114757526);
        // 
        // colUnit
        // 
        colUnit.AppearanceHeader.Options.UseTextOptions = true;
        colUnit.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colUnit.Caption = StringTable.ains(1114663655);
        colUnit.ColumnEdit = statusRepository;
        colUnit.FieldName = StringTable.ains(1114663655);
        colUnit.Name = StringTable.ains(1114737553);
        colUnit.OptionsColumn.AllowSort = DefaultBoolean.False;
        colUnit.OptionsFilter.AllowAutoFilter = false;
        colUnit.OptionsFilter.AllowFilter = false;
        colUnit.Visible = true;
        colUnit.VisibleIndex = 10;
        colUnit.Width = 33;
        // 
        // statusRepository
        // 
        statusRepository.AutoHeight = false;
        statusRepository.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        statusRepository.Name = StringTable.ains(1114757561);
        // 
        // colPrice
        // 
        colPrice.AppearanceHeader.Options.UseTextOptions = true;
        colPrice.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colPrice.Caption = StringTable.ains(1114663786);
        colPrice.ColumnEdit = priceEditor;
        colPrice.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colPrice.DisplayFormat.FormatType = FormatType.Numeric;
        colPrice.FieldName = StringTable.ains(1114663786);
        colPrice.Name = StringTable.ains(1114737540);
        colPrice.OptionsColumn.AllowSort = DefaultBoolean.False;
        colPrice.OptionsFilter.AllowAutoFilter = false;
        colPrice.OptionsFilter.AllowFilter = false;
        colPrice.Visible = true;
        colPrice.VisibleIndex = 11;
        colPrice.Width = 65;
        // 
        // priceEditor
        // 
        priceEditor.AutoHeight = false;
        priceEditor.Mask.EditMask = StringTable.ains(1114674954);
        priceEditor.Mask.MaskType = MaskType.Numeric;
        priceEditor.Name = StringTable.ains(1114757545);
        // 
        // colAmount
        // 
        colAmount.AppearanceHeader.Options.UseTextOptions = true;
        colAmount.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colAmount.Caption = StringTable.ains(1114760798);
        colAmount.ColumnEdit = quantityEditor;
        colAmount.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colAmount.DisplayFormat.FormatType = FormatType.Numeric;
        colAmount.FieldName = StringTable.ains(1114760780);
        colAmount.Name = StringTable.ains(1114760827);
        colAmount.OptionsColumn.AllowSort = DefaultBoolean.False;
        colAmount.OptionsFilter.AllowAutoFilter = false;
        colAmount.OptionsFilter.AllowFilter = false;
        colAmount.Visible = true;
        colAmount.VisibleIndex = 12;
        colAmount.Width = 26;
        // 
        // quantityEditor
        // 
        quantityEditor.AutoHeight = false;
        quantityEditor.Mask.EditMask = StringTable.ains(1114674954);
        quantityEditor.Mask.MaskType = MaskType.Numeric;
        quantityEditor.Name = StringTable.ains(1114760811);
        // 
        // colTax
        // 
        colTax.AppearanceHeader.Options.UseTextOptions = true;
        colTax.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colTax.Caption = StringTable.ains(1114637804);
        colTax.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colTax.DisplayFormat.FormatType = FormatType.Numeric;
        colTax.FieldName = StringTable.ains(1114637804);
        colTax.Name = StringTable.ains(1114760734);
        colTax.OptionsColumn.AllowEdit = false;
        colTax.OptionsColumn.AllowFocus = false;
        colTax.OptionsColumn.AllowSort = DefaultBoolean.False;
        colTax.OptionsColumn.ReadOnly = true;
        colTax.OptionsFilter.AllowAutoFilter = false;
        colTax.OptionsFilter.AllowFilter = false;
        colTax.Visible = true;
        colTax.VisibleIndex = 13;
        colTax.Width = 61;
        // 
        // colNotes
        // 
        colNotes.AppearanceHeader.Options.UseTextOptions = true;
        colNotes.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colNotes.Caption = StringTable.ains(1114760704);
        colNotes.ColumnEdit = noteEditor;
        colNotes.DisplayFormat.FormatString = StringTable.ains(1114760766);
        colNotes.DisplayFormat.FormatType = FormatType.Numeric;
        colNotes.FieldName = StringTable.ains(1114760759);
        colNotes.Name = StringTable.ains(1114760739);
        colNotes.OptionsColumn.AllowEdit = false;
        colNotes.OptionsColumn.AllowSort = DefaultBoolean.False;
        colNotes.OptionsColumn.ReadOnly = true;
        colNotes.OptionsFilter.AllowAutoFilter = false;
        colNotes.OptionsFilter.AllowFilter = false;
        colNotes.OptionsFilter.ImmediateUpdateAutoFilter = false;
        colNotes.Visible = true;
        colNotes.VisibleIndex = 14;
        colNotes.Width = 42;
        // 
        // noteEditor
        // 
        noteEditor.AutoHeight = false;
        noteEditor.Mask.EditMask = StringTable.ains(1114674954);
        noteEditor.Mask.MaskType = MaskType.Numeric;
        noteEditor.Name = StringTable.ains(1114760915);
        // 
        // colStatus
        // 
        colStatus.Caption = StringTable.ains(1115372050);
        colStatus.FieldName = StringTable.ains(1115372050);
        colStatus.Name = StringTable.ains(1115376941);
        // 
        // colDiscount
        // 
        colDiscount.AppearanceHeader.Options.UseTextOptions = true;
        colDiscount.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colDiscount.Caption = StringTable.ains(1114760902);
        colDiscount.ColumnEdit = discountEditor;
        colDiscount.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colDiscount.DisplayFormat.FormatType = FormatType.Numeric;
        colDiscount.FieldName = StringTable.ains(1114760946);
        colDiscount.Name = StringTable.ains(1114760930);
        colDiscount.OptionsColumn.AllowSort = DefaultBoolean.False;
        colDiscount.OptionsFilter.AllowAutoFilter = false;
        colDiscount.OptionsFilter.AllowFilter = false;
        colDiscount.Width = 26;
        // 
        // discountEditor
        // 
        discountEditor.AutoHeight = false;
        discountEditor.Name = StringTable.ains(1114760851);
        // 
        // colTaxRate
        // 
        colTaxRate.AppearanceHeader.Options.UseTextOptions = true;
        colTaxRate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colTaxRate.Caption = StringTable.ains(1114760839);
        colTaxRate.ColumnEdit = taxEditor;
        colTaxRate.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colTaxRate.DisplayFormat.FormatType = FormatType.Numeric;
        colTaxRate.FieldName = StringTable.ains(1114760883);
        colTaxRate.Name = StringTable.ains(1114760867);
        colTaxRate.OptionsColumn.AllowSort = DefaultBoolean.False;
        colTaxRate.OptionsFilter.AllowAutoFilter = false;
        colTaxRate.OptionsFilter.AllowFilter = false;
        colTaxRate.Width = 26;
        // 
        // taxEditor
        // 
        taxEditor.AutoHeight = false;
        taxEditor.Name = StringTable.ains(1114761044);
        // 
        // colSubtotal
        // 
        colSubtotal.AppearanceHeader.Options.UseTextOptions = true;
        colSubtotal.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colSubtotal.Caption = StringTable.ains(1114761080);
        colSubtotal.ColumnEdit = subtotalEditor;
        colSubtotal.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colSubtotal.DisplayFormat.FormatType = FormatType.Numeric;
        colSubtotal.FieldName = StringTable.ains(1114761076);
        colSubtotal.Name = StringTable.ains(1114761060);
        colSubtotal.OptionsColumn.AllowSort = DefaultBoolean.False;
        colSubtotal.OptionsFilter.AllowAutoFilter = false;
        colSubtotal.OptionsFilter.AllowFilter = false;
        colSubtotal.Width = 26;
        // 
        // subtotalEditor
        // 
        subtotalEditor.AutoHeight = false;
        subtotalEditor.Name = StringTable.ains(1114760981);
        // 
        // colMargin
        // 
        colMargin.Caption = StringTable.ains(1115377140);
        colMargin.FieldName = StringTable.ains(1114833634);
        colMargin.Name = StringTable.ains(1115377124);
        // 
        // colExpiry
        // 
        colExpiry.Caption = StringTable.ains(1115441234);
        colExpiry.FieldName = StringTable.ains(1115303243);
        colExpiry.Name = StringTable.ains(1115441220);
        colExpiry.Width = 41;
        // 
        // colWeight
        // 
        colWeight.Caption = StringTable.ains(1114887326);
        colWeight.FieldName = StringTable.ains(1115302935);
        colWeight.Name = StringTable.ains(1115476466);
        colWeight.Width = 41;
        // 
        // colVolume
        // 
        colVolume.Caption = StringTable.ains(1115441260);
        colVolume.FieldName = StringTable.ains(1115303292);
        colVolume.Name = StringTable.ains(1115441170);
        colVolume.Width = 41;
        // 
        // colCost
        // 
        colCost.Caption = StringTable.ains(1115439839);
        colCost.FieldName = StringTable.ains(1115439839);
        colCost.Name = StringTable.ains(1115441213);
        colCost.Width = 39;
        // 
        // colExtra
        // 
        colExtra.Caption = StringTable.ains(1114736399);
        colExtra.FieldName = StringTable.ains(1114737381);
        colExtra.Name = StringTable.ains(1115459875);
        colExtra.OptionsColumn.AllowEdit = false;
        // 
        // colRounding
        // 
        colRounding.Caption = StringTable.ains(1115377033);
        colRounding.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colRounding.DisplayFormat.FormatType = FormatType.Numeric;
        colRounding.FieldName = StringTable.ains(1115372093);
        colRounding.Name = StringTable.ains(1115377084);
        colRounding.OptionsColumn.AllowEdit = false;
        colRounding.OptionsColumn.ReadOnly = true;
        // 
        // colPaid
        // 
        colPaid.AppearanceCell.Options.UseTextOptions = true;
        colPaid.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
        colPaid.AppearanceHeader.Options.UseTextOptions = true;
        colPaid.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colPaid.Caption = StringTable.ains(1114887476);
        colPaid.ColumnEdit = dateEditor;
        colPaid.FieldName = StringTable.ains(1114887458);
        colPaid.Name = StringTable.ains(1115377060);
        colPaid.OptionsColumn.AllowSort = DefaultBoolean.False;
        colPaid.OptionsFilter.AllowAutoFilter = false;
        colPaid.OptionsFilter.AllowFilter = false;
        colPaid.Visible = true;
        colPaid.VisibleIndex = 15;
        // 
        // dateEditor
        // 
        dateEditor.AutoHeight = false;
        dateEditor.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        dateEditor.Name = StringTable.ains(1115376215);
        dateEditor.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        // 
        // colChange
        // 
        colChange.AppearanceHeader.Options.UseTextOptions = true;
        colChange.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colChange.Caption = StringTable.ains(1114887647);
        colChange.FieldName = StringTable.ains(1114771203);
        colChange.Name = StringTable.ains(1115376197);
        colChange.OptionsColumn.AllowSort = DefaultBoolean.False;
        colChange.OptionsFilter.AllowAutoFilter = false;
        colChange.OptionsFilter.AllowFilter = false;
        colChange.Visible = true;
        colChange.VisibleIndex = 16;
        // 
        // topPanel
        // 
        topPanel.BorderStyle = BorderStyles.NoBorder;
        topPanel.Controls.Add(saveButton);
        topPanel.Controls.Add(editButton);
        topPanel.Controls.Add(primaryButton);
        topPanel.Controls.Add(headerPanel);
        topPanel.Controls.Add(removeButton);
        topPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        topPanel.Location = new System.Drawing.Point(0, 106);
        topPanel.Name = StringTable.ains(1114701104);
        topPanel.Size = new System.Drawing.Size(872, 36);
        topPanel.TabIndex = 7;
        // 
        // saveButton
        // 
        saveButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114701097));
        saveButton.Location = new System.Drawing.Point(7, 6);
        saveButton.Name = StringTable.ains(1114701279);
        saveButton.Size = new System.Drawing.Size(84, 24);
        saveButton.TabIndex = 0;
        saveButton.Text = StringTable.ains(1114701263);
        saveButton.Click += new System.EventHandler(NewDocument);
        saveButton.Enter += new System.EventHandler(MenuCommand24);
        // 
        // editButton
        // 
        editButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114686724));
        editButton.Location = new System.Drawing.Point(277, 6);
        editButton.Name = StringTable.ains(1114686761);
        editButton.Size = new System.Drawing.Size(84, 24);
        editButton.TabIndex = 3;
        editButton.Text = StringTable.ains(1114686936);
        editButton.Click += new System.EventHandler(HandleRefreshRequest);
        editButton.Enter += new System.EventHandler(MenuCommand27);
        // 
        // primaryButton
        // 
        primaryButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114677104));
        primaryButton.Location = new System.Drawing.Point(187, 6);
        primaryButton.Name = StringTable.ains(1114677093);
        primaryButton.Size = new System.Drawing.Size(84, 24);
        primaryButton.TabIndex = 2;
        primaryButton.Text = StringTable.ains(1114684971);
        primaryButton.Click += new System.EventHandler(OnDeleteDocumentClick);
        primaryButton.Enter += new System.EventHandler(MenuCommand26);
        // 
        // headerPanel
        // 
        headerPanel.Controls.Add(printButton);
        headerPanel.Dock = System.Windows.Forms.DockStyle.Right;
        headerPanel.Location = new System.Drawing.Point(770, 0);
        headerPanel.Name = StringTable.ains(1114701308);
        headerPanel.Size = new System.Drawing.Size(102, 36);
        headerPanel.TabIndex = 5;
        // 
        // printButton
        // 
        printButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114686932));
        printButton.Location = new System.Drawing.Point(12, 6);
        printButton.Name = StringTable.ains(1114686969);
        printButton.Size = new System.Drawing.Size(84, 24);
        printButton.TabIndex = 0;
        printButton.Text = StringTable.ains(1114686952);
        printButton.Click += new System.EventHandler(OnCloseClick);
        printButton.Enter += new System.EventHandler(MenuCommand28);
        // 
        // removeButton
        // 
        removeButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114684967));
        removeButton.Location = new System.Drawing.Point(97, 6);
        removeButton.Name = StringTable.ains(1114676547);
        removeButton.Size = new System.Drawing.Size(84, 24);
        removeButton.TabIndex = 1;
        removeButton.Text = StringTable.ains(1114676595);
        removeButton.Click += new System.EventHandler(RefreshDetails);
        removeButton.Enter += new System.EventHandler(MenuCommand25);
        // 
        // refreshTimer
        // 
        refreshTimer.Enabled = true;
        refreshTimer.Interval = 1000;
        refreshTimer.Tick += new System.EventHandler(ShowCurrentTime);
        // 
        // bottomPanel
        // 
        bottomPanel.Controls.Add(importButton);
        bottomPanel.Controls.Add(applyButton);
        bottomPanel.Controls.Add(noteEdit);
        bottomPanel.Controls.Add(notesLabel);
        bottomPanel.Controls.Add(middlePanel);
        bottomPanel.Controls.Add(topPanel);
        bottomPanel.Controls.Add(editButton2);
        bottomPanel.Controls.Add(cancelButton);
        bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        bottomPanel.Location = new System.Drawing.Point(0, 277);
        bottomPanel.Name = StringTable.ains(1114701199);
        bottomPanel.Size = new System.Drawing.Size(872, 142);
        bottomPanel.TabIndex = 2;
        // 
        // importButton
        // 
        importButton.Location = new System.Drawing.Point(177, 6);
        importButton.Name = StringTable.ains(1114898090);
        importButton.Size = new System.Drawing.Size(81, 23);
        importButton.TabIndex = 99;
        importButton.TabStop = false;
        importButton.Text = StringTable.ains(1114898265);
        importButton.Click += new System.EventHandler(OpenSelectedDetail);
        // 
        // applyButton
        // 
        applyButton.Location = new System.Drawing.Point(7, 35);
        applyButton.Name = StringTable.ains(1115469931);
        applyButton.Size = new System.Drawing.Size(81, 23);
        applyButton.TabIndex = 98;
        applyButton.TabStop = false;
        applyButton.Text = StringTable.ains(1114986741);
        applyButton.Visible = false;
        applyButton.Click += new System.EventHandler(OnNoOpClick);
        // 
        // noteEdit
        // 
        noteEdit.Location = new System.Drawing.Point(90, 77);
        noteEdit.Name = StringTable.ains(1114641917);
        noteEdit.Size = new System.Drawing.Size(166, 20);
        noteEdit.TabIndex = 10;
        noteEdit.EditValueChanged += new System.EventHandler(HandleFeeChanged);
        noteEdit.Enter += new System.EventHandler(MenuCommand29);
        // 
        // notesLabel
        // 
        notesLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        notesLabel.AutoSizeMode = LabelAutoSizeMode.None;
        notesLabel.Location = new System.Drawing.Point(11, 80);
        notesLabel.Name = StringTable.ains(1114686650);
        notesLabel.Size = new System.Drawing.Size(75, 13);
        notesLabel.TabIndex = 60;
        notesLabel.Text = StringTable.ains(1114701240);
        // 
        // middlePanel
        // 
        middlePanel.Controls.Add(moveUpButton);
        middlePanel.Controls.Add(moveLabel);
        middlePanel.Controls.Add(bankEdit);
        middlePanel.Controls.Add(remarkBox);
        middlePanel.Controls.Add(exportButton);
        middlePanel.Controls.Add(clearButton);
        middlePanel.Controls.Add(lastButton);
        middlePanel.Controls.Add(closeButton);
        middlePanel.Controls.Add(nextButton);
        middlePanel.Controls.Add(firstButton);
        middlePanel.Controls.Add(previousButton);
        middlePanel.Controls.Add(bonusLabel);
        middlePanel.Controls.Add(couponLabel);
        middlePanel.Controls.Add(cashBox);
        middlePanel.Controls.Add(cardBox);
        middlePanel.Controls.Add(balanceEdit);
        middlePanel.Controls.Add(customerLabel);
        middlePanel.Controls.Add(freightBox);
        middlePanel.Controls.Add(grossAmountEdit);
        middlePanel.Controls.Add(taxBox);
        middlePanel.Controls.Add(discountPercentEdit);
        middlePanel.Controls.Add(adjustmentEdit);
        middlePanel.Controls.Add(amountBox);
        middlePanel.Controls.Add(taxLabel);
        middlePanel.Controls.Add(discountLabel);
        middlePanel.Controls.Add(totalLabel);
        middlePanel.Controls.Add(dateLabel);
        middlePanel.Dock = System.Windows.Forms.DockStyle.Right;
        middlePanel.Location = new System.Drawing.Point(349, 0);
        middlePanel.Name = StringTable.ains(1114641690);
        middlePanel.Size = new System.Drawing.Size(523, 106);
        middlePanel.TabIndex = 6;
        // 
        // moveUpButton
        // 
        moveUpButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114700528));
        moveUpButton.Location = new System.Drawing.Point(486, 28);
        moveUpButton.Name = StringTable.ains(1114700443);
        moveUpButton.Size = new System.Drawing.Size(27, 23);
        moveUpButton.TabIndex = 91;
        moveUpButton.TabStop = false;
        moveUpButton.Click += new System.EventHandler(OnEditNoteClicked);
        // 
        // moveLabel
        // 
        moveLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        moveLabel.AutoSizeMode = LabelAutoSizeMode.None;
        moveLabel.Location = new System.Drawing.Point(296, 32);
        moveLabel.Name = StringTable.ains(1114777795);
        moveLabel.Size = new System.Drawing.Size(60, 13);
        moveLabel.TabIndex = 90;
        moveLabel.Text = StringTable.ains(1115475497);
        // 
        // bankEdit
        // 
        bankEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        bankEdit.Location = new System.Drawing.Point(359, 29);
        bankEdit.Name = StringTable.ains(1115475673);
        bankEdit.Properties.Appearance.Options.UseTextOptions = true;
        bankEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        bankEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        bankEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        bankEdit.Properties.EditFormat.FormatString = StringTable.ains(1114674954);
        bankEdit.Properties.EditFormat.FormatType = FormatType.Numeric;
        bankEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        bankEdit.Properties.Mask.MaskType = MaskType.Numeric;
        bankEdit.Size = new System.Drawing.Size(125, 20);
        bankEdit.TabIndex = 89;
        bankEdit.Spin += new SpinEventHandler(SuppressSpinStep);
        bankEdit.EditValueChanged += new System.EventHandler(OnFieldChanged);
        // 
        // remarkBox
        // 
        remarkBox.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        remarkBox.Enabled = false;
        remarkBox.Location = new System.Drawing.Point(67, 6);
        remarkBox.Name = StringTable.ains(1115376267);
        remarkBox.Properties.Appearance.Options.UseTextOptions = true;
        remarkBox.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        remarkBox.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        remarkBox.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        remarkBox.Properties.Mask.EditMask = StringTable.ains(1114674954);
        remarkBox.Properties.Mask.MaskType = MaskType.Numeric;
        remarkBox.Size = new System.Drawing.Size(50, 20);
        remarkBox.TabIndex = 75;
        // 
        // exportButton
        // 
        exportButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115376318));
        exportButton.Location = new System.Drawing.Point(67, 74);
        exportButton.Name = StringTable.ains(1115376295);
        exportButton.Size = new System.Drawing.Size(27, 23);
        exportButton.TabIndex = 70;
        exportButton.TabStop = false;
        exportButton.Click += new System.EventHandler(SelectOptions);
        // 
        // clearButton
        // 
        clearButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115441190));
        clearButton.Location = new System.Drawing.Point(359, 100);
        clearButton.Name = StringTable.ains(1115441344);
        clearButton.Size = new System.Drawing.Size(107, 24);
        clearButton.TabIndex = 69;
        clearButton.Text = StringTable.ains(1115441396);
        clearButton.Visible = false;
        clearButton.Click += new System.EventHandler(SaveRecord);
        // 
        // lastButton
        // 
        lastButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115376406));
        lastButton.Location = new System.Drawing.Point(486, 74);
        lastButton.Name = StringTable.ains(1115376432);
        lastButton.Size = new System.Drawing.Size(27, 23);
        lastButton.TabIndex = 68;
        lastButton.TabStop = false;
        lastButton.Click += new System.EventHandler(EditSettingFive);
        // 
        // closeButton
        // 
        closeButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1114700324));
        closeButton.Location = new System.Drawing.Point(486, 51);
        closeButton.Name = StringTable.ains(1114700493);
        closeButton.Size = new System.Drawing.Size(27, 23);
        closeButton.TabIndex = 67;
        closeButton.TabStop = false;
        closeButton.Click += new System.EventHandler(EditSettingFour);
        // 
        // nextButton
        // 
        nextButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115376420));
        nextButton.Location = new System.Drawing.Point(251, 74);
        nextButton.Name = StringTable.ains(1115376589);
        nextButton.Size = new System.Drawing.Size(27, 23);
        nextButton.TabIndex = 66;
        nextButton.TabStop = false;
        nextButton.Click += new System.EventHandler(EditSettingThree);
        // 
        // firstButton
        // 
        firstButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115376458));
        firstButton.Location = new System.Drawing.Point(251, 51);
        firstButton.Name = StringTable.ains(1115376499);
        firstButton.Size = new System.Drawing.Size(27, 23);
        firstButton.TabIndex = 65;
        firstButton.TabStop = false;
        firstButton.Click += new System.EventHandler(EditSettingTwo);
        // 
        // previousButton
        // 
        previousButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115368201));
        previousButton.Location = new System.Drawing.Point(251, 28);
        previousButton.Name = StringTable.ains(1115368240);
        previousButton.Size = new System.Drawing.Size(27, 23);
        previousButton.TabIndex = 64;
        previousButton.TabStop = false;
        previousButton.Click += new System.EventHandler(EditSettingOne);
        // 
        // bonusLabel
        // 
        bonusLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        bonusLabel.AutoSizeMode = LabelAutoSizeMode.None;
        bonusLabel.Location = new System.Drawing.Point(284, 80);
        bonusLabel.Name = StringTable.ains(1115467773);
        bonusLabel.Size = new System.Drawing.Size(72, 13);
        bonusLabel.TabIndex = 63;
        bonusLabel.Text = StringTable.ains(1115441305);
        // 
        // couponLabel
        // 
        couponLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        couponLabel.AutoSizeMode = LabelAutoSizeMode.None;
        couponLabel.Location = new System.Drawing.Point(296, 55);
        couponLabel.Name = StringTable.ains(1114778284);
        couponLabel.Size = new System.Drawing.Size(60, 13);
        couponLabel.TabIndex = 62;
        couponLabel.Text = StringTable.ains(1114760424);
        // 
        // cashBox
        // 
        cashBox.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        cashBox.Location = new System.Drawing.Point(359, 76);
        cashBox.Name = StringTable.ains(1114760297);
        cashBox.Properties.Appearance.Options.UseTextOptions = true;
        cashBox.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        cashBox.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        cashBox.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        cashBox.Properties.EditFormat.FormatString = StringTable.ains(1114674954);
        cashBox.Properties.EditFormat.FormatType = FormatType.Numeric;
        cashBox.Properties.Mask.EditMask = StringTable.ains(1114674954);
        cashBox.Properties.Mask.MaskType = MaskType.Numeric;
        cashBox.Properties.ReadOnly = true;
        cashBox.Size = new System.Drawing.Size(125, 20);
        cashBox.TabIndex = 8;
        cashBox.EditValueChanged += new System.EventHandler(HandleRecalcRequest);
        cashBox.Enter += new System.EventHandler(MenuCommand34);
        // 
        // cardBox
        // 
        cardBox.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        cardBox.Location = new System.Drawing.Point(359, 52);
        cardBox.Name = StringTable.ains(1114760218);
        cardBox.Properties.Appearance.Options.UseTextOptions = true;
        cardBox.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        cardBox.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        cardBox.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        cardBox.Properties.EditFormat.FormatString = StringTable.ains(1114674954);
        cardBox.Properties.EditFormat.FormatType = FormatType.Numeric;
        cardBox.Properties.Mask.EditMask = StringTable.ains(1114674954);
        cardBox.Properties.Mask.MaskType = MaskType.Numeric;
        cardBox.Size = new System.Drawing.Size(125, 20);
        cardBox.TabIndex = 7;
        cardBox.Spin += new SpinEventHandler(SuppressSpinStep);
        cardBox.EditValueChanged += new System.EventHandler(RecalculateBalance);
        cardBox.Enter += new System.EventHandler(MenuCommand33);
        // 
        // summaryPanel
        // 
        summaryPanel.Controls.Add(modeCombo);
        summaryPanel.Controls.Add(statusLabel);
        summaryPanel.Controls.Add(updateButton);
        summaryPanel.Controls.Add(insertButton);
        summaryPanel.Controls.Add(codeLabel);
        summaryPanel.Controls.Add(codeBox);
        summaryPanel.Controls.Add(memoBox);
        summaryPanel.Controls.Add(printPreviewButton);
        summaryPanel.Controls.Add(modeLabel);
        summaryPanel.Controls.Add(customerLookup);
        summaryPanel.Controls.Add(scanButton);
        summaryPanel.Controls.Add(warehouseLabel);
        summaryPanel.Controls.Add(currencyCombo);
        summaryPanel.Controls.Add(cashLabel);
        summaryPanel.Controls.Add(cardLabel);
        summaryPanel.Controls.Add(balanceLabel);
        summaryPanel.Controls.Add(changeLabel);
        summaryPanel.Controls.Add(paidLabel);
        summaryPanel.Controls.Add(footerPanel);
        summaryPanel.Controls.Add(searchBox);
        summaryPanel.Controls.Add(documentDate);
        summaryPanel.Controls.Add(taxCombo);
        summaryPanel.Controls.Add(accountLookup);
        summaryPanel.Controls.Add(netAmountEdit);
        summaryPanel.Controls.Add(addLineButton);
        summaryPanel.Dock = System.Windows.Forms.DockStyle.Top;
        summaryPanel.Location = new System.Drawing.Point(0, 0);
        summaryPanel.Name = StringTable.ains(1114686948);
        summaryPanel.Size = new System.Drawing.Size(872, 104);
        summaryPanel.TabIndex = 0;
        // 
        // modeCombo
        // 
        modeCombo.Location = new System.Drawing.Point(283, 56);
        modeCombo.Name = StringTable.ains(1114842419);
        modeCombo.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        modeCombo.Properties.Appearance.Options.UseFont = true;
        modeCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        modeCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        modeCombo.Size = new System.Drawing.Size(63, 20);
        modeCombo.TabIndex = 81;
        modeCombo.SelectedIndexChanged += new System.EventHandler(UpdateVisibilityByState);
        modeCombo.EditValueChanged += new System.EventHandler(OnRefreshClicked);
        // 
        // statusLabel
        // 
        statusLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        statusLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        statusLabel.AutoSizeMode = LabelAutoSizeMode.None;
        statusLabel.Location = new System.Drawing.Point(244, 59);
        statusLabel.Name = StringTable.ains(1114776656);
        statusLabel.Size = new System.Drawing.Size(35, 13);
        statusLabel.TabIndex = 82;
        statusLabel.Text = StringTable.ains(1115148718);
        // 
        // updateButton
        // 
        updateButton.ImageLocation = ImageLocation.TopCenter;
        updateButton.Location = new System.Drawing.Point(522, 34);
        updateButton.Name = StringTable.ains(1114735837);
        updateButton.Size = new System.Drawing.Size(127, 23);
        updateButton.TabIndex = 7;
        updateButton.TabStop = false;
        updateButton.Text = StringTable.ains(1115460091);
        updateButton.Visible = false;
        updateButton.Click += new System.EventHandler(HandleCustomerSearch);
        // 
        // insertButton
        // 
        insertButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115460066));
        insertButton.ImageLocation = ImageLocation.MiddleCenter;
        insertButton.Location = new System.Drawing.Point(622, 10);
        insertButton.Name = StringTable.ains(1115459977);
        insertButton.Size = new System.Drawing.Size(27, 23);
        insertButton.TabIndex = 6;
        insertButton.TabStop = false;
        insertButton.Visible = false;
        insertButton.Click += new System.EventHandler(CreateNewCustomer);
        // 
        // codeLabel
        // 
        codeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        codeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        codeLabel.Location = new System.Drawing.Point(455, 15);
        codeLabel.Name = StringTable.ains(1114757321);
        codeLabel.Size = new System.Drawing.Size(63, 13);
        codeLabel.TabIndex = 4;
        codeLabel.Text = StringTable.ains(1115441294);
        codeLabel.Visible = false;
        // 
        // codeBox
        // 
        codeBox.Location = new System.Drawing.Point(522, 12);
        codeBox.Name = StringTable.ains(1115460015);
        codeBox.Properties.MaxLength = 46;
        codeBox.Properties.ValidateOnEnterKey = true;
        codeBox.Size = new System.Drawing.Size(96, 20);
        codeBox.TabIndex = 5;
        codeBox.Visible = false;
        codeBox.EditValueChanged += new System.EventHandler(HandleBlankEvent);
        // 
        // memoBox
        // 
        memoBox.Location = new System.Drawing.Point(459, 11);
        memoBox.Name = StringTable.ains(1115376624);
        memoBox.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
        memoBox.Properties.Appearance.Options.UseBackColor = true;
        memoBox.Properties.BorderStyle = BorderStyles.NoBorder;
        memoBox.Properties.ReadOnly = true;
        memoBox.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
        memoBox.Size = new System.Drawing.Size(190, 78);
        memoBox.TabIndex = 21;
        memoBox.TabStop = false;
        // 
        // printPreviewButton
        // 
        printPreviewButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115457239));
        printPreviewButton.Location = new System.Drawing.Point(385, 30);
        printPreviewButton.Name = StringTable.ains(1115457264);
        printPreviewButton.Size = new System.Drawing.Size(27, 23);
        printPreviewButton.TabIndex = 15;
        printPreviewButton.Click += new System.EventHandler(EditDetails);
        // 
        // modeLabel
        // 
        modeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        modeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        modeLabel.Location = new System.Drawing.Point(219, 35);
        modeLabel.Name = StringTable.ains(1114685154);
        modeLabel.Size = new System.Drawing.Size(62, 13);
        modeLabel.TabIndex = 13;
        modeLabel.Text = StringTable.ains(1114842844);
        modeLabel.Click += new System.EventHandler(HandleIdleEvent);
        // 
        // customerLookup
        // 
        customerLookup.Location = new System.Drawing.Point(283, 32);
        customerLookup.Name = StringTable.ains(1115457153);
        customerLookup.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        customerLookup.Properties.NullText = string.Empty;
        customerLookup.Size = new System.Drawing.Size(96, 20);
        customerLookup.TabIndex = 14;
        customerLookup.EditValueChanged += new System.EventHandler(HandleCustomerChanged);
        // 
        // scanButton
        // 
        scanButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.ains(1115457201));
        scanButton.ImageLocation = ImageLocation.MiddleCenter;
        scanButton.Location = new System.Drawing.Point(414, 30);
        scanButton.Name = StringTable.ains(1115457370);
        scanButton.Size = new System.Drawing.Size(27, 23);
        scanButton.TabIndex = 16;
        scanButton.TabStop = false;
        scanButton.Click += new System.EventHandler(SelectCustomer);
        // 
        // warehouseLabel
        // 
        warehouseLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        warehouseLabel.AutoSizeMode = LabelAutoSizeMode.None;
        warehouseLabel.Location = new System.Drawing.Point(18, 59);
        warehouseLabel.Name = StringTable.ains(1114685228);
        warehouseLabel.Size = new System.Drawing.Size(62, 13);
        warehouseLabel.TabIndex = 8;
        warehouseLabel.Text = StringTable.ains(1115376609);
        // 
        // currencyCombo
        // 
        currencyCombo.Location = new System.Drawing.Point(82, 56);
        currencyCombo.Name = StringTable.ains(1114696488);
        currencyCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        currencyCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        currencyCombo.Properties.ValidateOnEnterKey = true;
        currencyCombo.Size = new System.Drawing.Size(129, 20);
        currencyCombo.TabIndex = 9;
        currencyCombo.SelectedIndexChanged += new System.EventHandler(HandleDeductionChanged);
        // 
        // cashLabel
        // 
        cashLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        cashLabel.AutoSizeMode = LabelAutoSizeMode.None;
        cashLabel.Location = new System.Drawing.Point(467, 35);
        cashLabel.Name = StringTable.ains(1114700690);
        cashLabel.Size = new System.Drawing.Size(33, 13);
        cashLabel.TabIndex = 20;
        cashLabel.Text = StringTable.ains(1114700387);
        // 
        // cardLabel
        // 
        cardLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        cardLabel.AutoSizeMode = LabelAutoSizeMode.None;
        cardLabel.Location = new System.Drawing.Point(436, 12);
        cardLabel.Name = StringTable.ains(1114685248);
        cardLabel.Size = new System.Drawing.Size(63, 13);
        cardLabel.TabIndex = 17;
        cardLabel.Text = StringTable.ains(1114685307);
        // 
        // balanceLabel
        // 
        balanceLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        balanceLabel.AutoSizeMode = LabelAutoSizeMode.None;
        balanceLabel.Location = new System.Drawing.Point(219, 12);
        balanceLabel.Name = StringTable.ains(1114757481);
        balanceLabel.Size = new System.Drawing.Size(62, 13);
        balanceLabel.TabIndex = 10;
        balanceLabel.Text = StringTable.ains(1114699707);
        // 
        // changeLabel
        // 
        changeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        changeLabel.AutoSizeMode = LabelAutoSizeMode.None;
        changeLabel.Location = new System.Drawing.Point(4, 35);
        changeLabel.Name = StringTable.ains(1114700685);
        changeLabel.Size = new System.Drawing.Size(76, 13);
        changeLabel.TabIndex = 2;
        changeLabel.Text = StringTable.ains(1114700721);
        // 
        // paidLabel
        // 
        paidLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        paidLabel.AutoSizeMode = LabelAutoSizeMode.None;
        paidLabel.Location = new System.Drawing.Point(4, 12);
        paidLabel.Name = StringTable.ains(1114685097);
        paidLabel.Size = new System.Drawing.Size(76, 13);
        paidLabel.TabIndex = 0;
        paidLabel.Text = StringTable.ains(1114700705);
        // 
        // footerPanel
        // 
        footerPanel.Controls.Add(remarkLabel);
        footerPanel.Controls.Add(voucherLabel);
        footerPanel.Controls.Add(creditLabel);
        footerPanel.Controls.Add(referenceBox);
        footerPanel.Controls.Add(statusBox);
        footerPanel.Controls.Add(currencyBox);
        footerPanel.Dock = System.Windows.Forms.DockStyle.Right;
        footerPanel.Location = new System.Drawing.Point(746, 0);
        footerPanel.Name = StringTable.ains(1114686880);
        footerPanel.Size = new System.Drawing.Size(126, 104);
        footerPanel.TabIndex = 54;
        // 
        // remarkLabel
        // 
        remarkLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        remarkLabel.AutoSizeMode = LabelAutoSizeMode.None;
        remarkLabel.Location = new System.Drawing.Point(0, 58);
        remarkLabel.Name = StringTable.ains(1114641818);
        remarkLabel.Size = new System.Drawing.Size(51, 13);
        remarkLabel.TabIndex = 66;
        remarkLabel.Text = StringTable.ains(1114699862);
        // 
        // voucherLabel
        // 
        voucherLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        voucherLabel.AutoSizeMode = LabelAutoSizeMode.None;
        voucherLabel.Location = new System.Drawing.Point(0, 35);
        voucherLabel.Name = StringTable.ains(1114699844);
        voucherLabel.Size = new System.Drawing.Size(51, 13);
        voucherLabel.TabIndex = 61;
        voucherLabel.Text = StringTable.ains(1114699881);
        // 
        // creditLabel
        // 
        creditLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        creditLabel.AutoSizeMode = LabelAutoSizeMode.None;
        creditLabel.Location = new System.Drawing.Point(0, 12);
        creditLabel.Name = StringTable.ains(1114699878);
        creditLabel.Size = new System.Drawing.Size(51, 13);
        creditLabel.TabIndex = 60;
        creditLabel.Text = StringTable.ains(1114699787);
        // 
        // taxPanel
        // 
        taxPanel.Controls.Add(detailLabel);
        taxPanel.Controls.Add(logoBox);
        taxPanel.Dock = System.Windows.Forms.DockStyle.Right;
        taxPanel.Location = new System.Drawing.Point(746, 104);
        taxPanel.Name = StringTable.ains(1114780122);
        taxPanel.Size = new System.Drawing.Size(126, 173);
        taxPanel.TabIndex = 9;
        // 
        // detailLabel
        // 
        detailLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        detailLabel.Location = new System.Drawing.Point(10, 116);
        detailLabel.Name = StringTable.ains(1115360706);
        detailLabel.Size = new System.Drawing.Size(4, 13);
        detailLabel.TabIndex = 37;
        detailLabel.Text = StringTable.ains(1114678098);
        // 
        // detailPanel
        // 
        detailPanel.Controls.Add(dataGrid);
        detailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        detailPanel.Location = new System.Drawing.Point(0, 104);
        detailPanel.Name = StringTable.ains(1115457393);
        detailPanel.Size = new System.Drawing.Size(746, 173);
        detailPanel.TabIndex = 1;
        // 
        // colBalance
        // 
        colBalance.Caption = StringTable.ains(1114795800);
        colBalance.FieldName = StringTable.ains(1114887174);
        colBalance.Name = StringTable.ains(1114795800);
        // 
        // colExpiryDate
        // 
        colExpiryDate.Caption = StringTable.ains(1115457335);
        colExpiryDate.FieldName = StringTable.ains(1115372079);
        colExpiryDate.Name = StringTable.ains(1115457335);
        // 
        // InvoiceForm
        // 
        base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(872, 419);
        base.Controls.Add(detailPanel);
        base.Controls.Add(taxPanel);
        base.Controls.Add(summaryPanel);
        base.Controls.Add(bottomPanel);
        base.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.ains(1114676726));
        base.KeyPreview = true;
        base.Name = StringTable.ains(1115441330);
        this.Text = StringTable.ains(1115441314);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(HandleFormClosing);
        this.Load += new System.EventHandler(OnLoadForm);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(HandleFormKeyDown);
        this.Resize += new System.EventHandler(ResizeTextBoxToFit);
        ((System.ComponentModel.ISupportInitialize)(accountLookup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(currencyBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(adjustmentEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(netAmountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(logoBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(amountBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(discountPercentEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(taxBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(freightBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(grossAmountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(statusBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(balanceEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(referenceBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(taxCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(documentDate.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(documentDate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(searchBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(dataGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(gridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(codeEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(customerEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(amountEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(statusRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(priceEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(quantityEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(noteEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(discountEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(taxEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(subtotalEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(dateEditor.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(dateEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(topPanel)).EndInit();
        topPanel.ResumeLayout(false);
        headerPanel.ResumeLayout(false);
        bottomPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(noteEdit.Properties)).EndInit();
        middlePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(bankEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(remarkBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(cashBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(cardBox.Properties)).EndInit();
        summaryPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(modeCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(codeBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(memoBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(customerLookup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(currencyCombo.Properties)).EndInit();
        footerPanel.ResumeLayout(false);
        taxPanel.ResumeLayout(false);
        taxPanel.PerformLayout();
        detailPanel.ResumeLayout(false);
        base.ResumeLayout(false);
    }
}
