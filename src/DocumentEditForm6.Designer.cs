using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

public sealed partial class DocumentEditForm6 : DevExpress.XtraEditors.XtraForm
{

    /// <summary>
    /// Builds and wires every control; BeginInit and SuspendLayout hold back editor and layout
    /// updates until EndInit.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentEditForm6));
        this.sourceLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.lookupButton = new DevExpress.XtraEditors.SimpleButton();
        this.editButton = new DevExpress.XtraEditors.SimpleButton();
        this.userEdit = new DevExpress.XtraEditors.TextEdit();
        this.firstAmountEdit = new DevExpress.XtraEditors.TextEdit();
        this.amountDueLabel = new DevExpress.XtraEditors.LabelControl();
        this.codeEdit = new DevExpress.XtraEditors.TextEdit();
        this.extraAmountEdit = new DevExpress.XtraEditors.TextEdit();
        this.itemPicture = new DevExpress.XtraEditors.PictureEdit();
        this.printButton = new DevExpress.XtraEditors.SimpleButton();
        this.firstAmountLabel = new DevExpress.XtraEditors.LabelControl();
        this.totalLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateLabel = new DevExpress.XtraEditors.LabelControl();
        this.statusLabel2 = new DevExpress.XtraEditors.LabelControl();
        this.loadButton = new DevExpress.XtraEditors.SimpleButton();
        this.discountPercent = new DevExpress.XtraEditors.TextEdit();
        this.ratePercentEdit = new DevExpress.XtraEditors.TextEdit();
        this.adjustmentAmount = new DevExpress.XtraEditors.TextEdit();
        this.rateAmountEdit = new DevExpress.XtraEditors.TextEdit();
        this.subtotalEdit = new DevExpress.XtraEditors.TextEdit();
        this.customerEdit = new DevExpress.XtraEditors.TextEdit();
        this.amountDue = new DevExpress.XtraEditors.TextEdit();
        this.referenceEdit = new DevExpress.XtraEditors.TextEdit();
        this.accountTypeEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        this.documentDate = new DevExpress.XtraEditors.DateEdit();
        this.descriptionEdit = new DevExpress.XtraEditors.TextEdit();
        this.itemGrid = new DevExpress.XtraGrid.GridControl();
        this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.idColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.flagColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.reasonColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.typeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.lineNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.codeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.codeRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.descriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.stockColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.approvedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.batchColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.batchRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.qtyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.qtyRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.costColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.costRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.versionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.uomColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.priceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.priceRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.discountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.discountRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.amountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.extraColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.noteRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.supplierColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.extraQtyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.lotRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.lotColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.serialRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.serialColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.uomRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.userColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.remarksColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.timestampColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.categoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.groupColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.baseAmountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.revisionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dueColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dateRepository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.effectiveColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.tagColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.subTagColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.archiveColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.archiveRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
        this.rejectButton = new DevExpress.XtraEditors.SimpleButton();
        this.appendRowButton = new DevExpress.XtraEditors.SimpleButton();
        this.extraActionButton = new DevExpress.XtraEditors.SimpleButton();
        this.newButton = new DevExpress.XtraEditors.SimpleButton();
        this.processButton = new DevExpress.XtraEditors.SimpleButton();
        this.saveButton = new DevExpress.XtraEditors.SimpleButton();
        this.placeholderButton = new DevExpress.XtraEditors.SimpleButton();
        this.gridPanel = new System.Windows.Forms.Panel();
        this.closeFormButton = new DevExpress.XtraEditors.SimpleButton();
        this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
        this.clockTimer = new System.Windows.Forms.Timer(components);
        this.headerPanel = new System.Windows.Forms.Panel();
        this.cancelNoteButton = new DevExpress.XtraEditors.SimpleButton();
        this.creditStatus = new DevExpress.XtraEditors.ComboBoxEdit();
        this.pickDateButton = new DevExpress.XtraEditors.SimpleButton();
        this.removeButton = new DevExpress.XtraEditors.SimpleButton();
        this.effectiveLabel = new DevExpress.XtraEditors.LabelControl();
        this.printListButton = new DevExpress.XtraEditors.SimpleButton();
        this.detailSearchEdit = new DevExpress.XtraEditors.TextEdit();
        this.historyButton = new DevExpress.XtraEditors.SimpleButton();
        this.noteButton = new DevExpress.XtraEditors.SimpleButton();
        this.noteLabel = new DevExpress.XtraEditors.LabelControl();
        this.addAttachmentButton = new DevExpress.XtraEditors.SimpleButton();
        this.noteEdit = new DevExpress.XtraEditors.TextEdit();
        this.ownerEdit = new DevExpress.XtraEditors.TextEdit();
        this.daysSpin = new DevExpress.XtraEditors.SpinEdit();
        this.valueDate = new DevExpress.XtraEditors.DateEdit();
        this.dueDateLabel = new DevExpress.XtraEditors.LabelControl();
        this.balanceLabel = new DevExpress.XtraEditors.LabelControl();
        this.totalsPanel = new System.Windows.Forms.Panel();
        this.infoLabel = new DevExpress.XtraEditors.LabelControl();
        this.scanButton = new DevExpress.XtraEditors.SimpleButton();
        this.rateLabel = new DevExpress.XtraEditors.LabelControl();
        this.rateEdit = new DevExpress.XtraEditors.TextEdit();
        this.statusLabel = new DevExpress.XtraEditors.LabelControl();
        this.exportPdfButton = new DevExpress.XtraEditors.SimpleButton();
        this.attachmentLabel = new DevExpress.XtraEditors.LabelControl();
        this.advanceAmount = new DevExpress.XtraEditors.TextEdit();
        this.emailButton = new DevExpress.XtraEditors.SimpleButton();
        this.saveAdvanceButton = new DevExpress.XtraEditors.SimpleButton();
        this.paidAmount = new DevExpress.XtraEditors.TextEdit();
        this.paidLabel = new DevExpress.XtraEditors.LabelControl();
        this.netAmount = new DevExpress.XtraEditors.TextEdit();
        this.shortageLabel = new DevExpress.XtraEditors.LabelControl();
        this.shortageAmount = new DevExpress.XtraEditors.TextEdit();
        this.approveButton = new DevExpress.XtraEditors.SimpleButton();
        this.importButton = new DevExpress.XtraEditors.SimpleButton();
        this.viewButton = new DevExpress.XtraEditors.SimpleButton();
        this.pasteButton = new DevExpress.XtraEditors.SimpleButton();
        this.exportButton = new DevExpress.XtraEditors.SimpleButton();
        this.copyButton = new DevExpress.XtraEditors.SimpleButton();
        this.projectLabel = new DevExpress.XtraEditors.LabelControl();
        this.departmentLabel = new DevExpress.XtraEditors.LabelControl();
        this.changeDue = new DevExpress.XtraEditors.TextEdit();
        this.depositAmount = new DevExpress.XtraEditors.TextEdit();
        this.noteMemo = new DevExpress.XtraEditors.MemoEdit();
        this.headerTopPanel = new System.Windows.Forms.Panel();
        this.memoButton = new DevExpress.XtraEditors.SimpleButton();
        this.quickSearchEdit = new DevExpress.XtraEditors.TextEdit();
        this.infoMemo = new DevExpress.XtraEditors.MemoEdit();
        this.searchButton = new DevExpress.XtraEditors.SimpleButton();
        this.addLookupButton = new DevExpress.XtraEditors.SimpleButton();
        this.priorityLabel = new DevExpress.XtraEditors.LabelControl();
        this.warehouseLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        this.ownerLabel = new DevExpress.XtraEditors.LabelControl();
        this.paymentMethodEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        this.vatLabel = new DevExpress.XtraEditors.LabelControl();
        this.exchangeRateLabel = new DevExpress.XtraEditors.LabelControl();
        this.shippingLabel = new DevExpress.XtraEditors.LabelControl();
        this.fromDateLabel = new DevExpress.XtraEditors.LabelControl();
        this.referenceLabel = new DevExpress.XtraEditors.LabelControl();
        this.filterLabel = new DevExpress.XtraEditors.LabelControl();
        this.topPanel = new System.Windows.Forms.Panel();
        this.actionBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.reasonHintLabel = new DevExpress.XtraEditors.LabelControl();
        this.userLabel = new DevExpress.XtraEditors.LabelControl();
        this.customerLabel = new DevExpress.XtraEditors.LabelControl();
        this.insuranceLabel = new DevExpress.XtraEditors.LabelControl();
        this.detailPanel = new System.Windows.Forms.Panel();
        this.pictureLabel = new DevExpress.XtraEditors.LabelControl();
        this.toolbarPanel = new System.Windows.Forms.Panel();
        this.bottomPanel = new System.Windows.Forms.Panel();
        this.detailTabs = new DevExpress.XtraTab.XtraTabControl();
        this.listTab = new DevExpress.XtraTab.XtraTabPage();
        this.summaryPage = new DevExpress.XtraTab.XtraTabPage();
        this.warningLabel = new DevExpress.XtraEditors.LabelControl();
        this.depositAccountEdit = new DevExpress.XtraEditors.TextEdit();
        this.creditAmountEdit = new DevExpress.XtraEditors.TextEdit();
        this.cardNumberEdit = new DevExpress.XtraEditors.TextEdit();
        this.taxCodeEdit = new DevExpress.XtraEditors.TextEdit();
        this.priceGroupEdit = new DevExpress.XtraEditors.TextEdit();
        this.priceInfoEdit = new DevExpress.XtraEditors.TextEdit();
        this.serviceChargeAmount = new DevExpress.XtraEditors.TextEdit();
        ((System.ComponentModel.ISupportInitialize)(this.sourceLookup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.userEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.firstAmountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.extraAmountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemPicture.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountPercent.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ratePercentEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.adjustmentAmount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rateAmountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.subtotalEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.customerEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountDue.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.referenceEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.accountTypeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.documentDate.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.documentDate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.batchRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.qtyRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.costRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryCombo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lotRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.serialRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.uomRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.archiveRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
        this.buttonPanel.SuspendLayout();
        this.gridPanel.SuspendLayout();
        this.headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.creditStatus.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailSearchEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ownerEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.depositAccountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.creditAmountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cardNumberEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.taxCodeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceGroupEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceInfoEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.serviceChargeAmount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.daysSpin.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.valueDate.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.valueDate.Properties)).BeginInit();
        this.totalsPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.rateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.advanceAmount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.paidAmount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.netAmount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.shortageAmount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.changeDue.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.depositAmount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteMemo.Properties)).BeginInit();
        this.headerTopPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.quickSearchEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.infoMemo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.warehouseLookup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.paymentMethodEdit.Properties)).BeginInit();
        this.topPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.actionBox.Properties)).BeginInit();
        this.detailPanel.SuspendLayout();
        this.toolbarPanel.SuspendLayout();
        this.bottomPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.detailTabs)).BeginInit();
        this.detailTabs.SuspendLayout();
        this.SuspendLayout();
        //
        //sourceLookup
        //
        sourceLookup.Location = new System.Drawing.Point(82, 55);
        sourceLookup.Name = StringTable.Get(1114700555);
        (sourceLookup.Properties.Buttons).AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo))});
        sourceLookup.Properties.NullText = string.Empty;
        sourceLookup.Size = new System.Drawing.Size(129, 20);
        sourceLookup.TabIndex = 3;
        {
            sourceLookup.EditValueChanged += OnCodeChanged;
            sourceLookup.Enter += OnEnterHint22;
            sourceLookup.Validated += OnCodeLeave;
        }
        //
        //lookupButton
        //
        lookupButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115376866));
        lookupButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        lookupButton.Location = new System.Drawing.Point(415, 7);
        lookupButton.Name = StringTable.Get(1115376779);
        lookupButton.Size = new System.Drawing.Size(28, 24);
        lookupButton.TabIndex = 10;
        lookupButton.TabStop = false;
        {
            lookupButton.Click += LookupAndApply;
        }
        //
        //editButton
        //
        editButton.Location = new System.Drawing.Point(160, 4);
        editButton.Name = StringTable.Get(1115376830);
        editButton.Size = new System.Drawing.Size(74, 23);
        editButton.TabIndex = 1;
        editButton.TabStop = false;
        editButton.Text = StringTable.Get(1114986427);
        {
            editButton.Click += OnEditClick;
            editButton.Enter += OnEnterHint50D;
        }
        //
        //userEdit
        //
        userEdit.Enabled = false;
        userEdit.Location = new System.Drawing.Point(55, 55);
        userEdit.Name = StringTable.Get(1114700962);
        userEdit.Size = new System.Drawing.Size(63, 20);
        userEdit.TabIndex = 1;
        //
        //firstAmountEdit
        //
        firstAmountEdit.EditValue = (System.Decimal)0M;
        firstAmountEdit.Location = new System.Drawing.Point(129, 75);
        firstAmountEdit.Name = StringTable.Get(1114760379);
        firstAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
        firstAmountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        firstAmountEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        firstAmountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        firstAmountEdit.Properties.EditFormat.FormatString = StringTable.Get(1114674954);
        firstAmountEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        firstAmountEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        firstAmountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        firstAmountEdit.Size = new System.Drawing.Size(119, 20);
        firstAmountEdit.TabIndex = 5;
        {
            firstAmountEdit.EditValueChanged += NormalizeFirstAmount;
            firstAmountEdit.Enter += OnEnterHint44;
        }
        //
        //amountDueLabel
        //
        amountDueLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        amountDueLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        amountDueLabel.Location = new System.Drawing.Point(279, 9);
        amountDueLabel.Name = StringTable.Get(1114685431);
        amountDueLabel.Size = new System.Drawing.Size(60, 13);
        amountDueLabel.TabIndex = 44;
        amountDueLabel.Text = StringTable.Get(1115376814);
        //
        //codeEdit
        //
        codeEdit.Location = new System.Drawing.Point(315, 9);
        codeEdit.Name = StringTable.Get(1115376978);
        codeEdit.Properties.ReadOnly = true;
        codeEdit.Properties.ValidateOnEnterKey = true;
        codeEdit.Size = new System.Drawing.Size(96, 20);
        codeEdit.TabIndex = 6;
        {
            codeEdit.Enter += OnEnterHint49;
            codeEdit.KeyDown += OnLookupKeyDown;
        }
        //
        //extraAmountEdit
        //
        extraAmountEdit.Location = new System.Drawing.Point(347, 78);
        extraAmountEdit.Name = StringTable.Get(1114701136);
        extraAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
        extraAmountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        extraAmountEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        extraAmountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        extraAmountEdit.Properties.Mask.EditMask = StringTable.Get(1114701132);
        extraAmountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        extraAmountEdit.Properties.ValidateOnEnterKey = true;
        extraAmountEdit.Size = new System.Drawing.Size(96, 20);
        extraAmountEdit.TabIndex = 13;
        {
            extraAmountEdit.EditValueChanged += OnRateChanged;
            extraAmountEdit.Enter += OnEnterHint25;
        }
        //
        //itemPicture
        //
        itemPicture.Location = new System.Drawing.Point(6, 6);
        itemPicture.Name = StringTable.Get(1114781018);
        itemPicture.Properties.NullText = StringTable.Get(1114781000);
        itemPicture.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
        itemPicture.Properties.ReadOnly = true;
        itemPicture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        itemPicture.Size = new System.Drawing.Size(115, 104);
        itemPicture.TabIndex = 0;
        //
        //printButton
        //
        printButton.Location = new System.Drawing.Point(6, 4);
        printButton.Name = StringTable.Get(1114641730);
        printButton.Size = new System.Drawing.Size(74, 23);
        printButton.TabIndex = 0;
        printButton.TabStop = false;
        printButton.Text = StringTable.Get(1114641783);
        {
            printButton.Click += OnDeleteClick;
            printButton.Enter += OnEnterHint50C;
        }
        //
        //firstAmountLabel
        //
        firstAmountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        firstAmountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        firstAmountLabel.Location = new System.Drawing.Point(1, 77);
        firstAmountLabel.Name = StringTable.Get(1114685316);
        firstAmountLabel.Size = new System.Drawing.Size(62, 13);
        firstAmountLabel.TabIndex = 32;
        firstAmountLabel.Text = StringTable.Get(1114760364);
        //
        //totalLabel
        //
        totalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        totalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        totalLabel.Location = new System.Drawing.Point(1, 55);
        totalLabel.Name = StringTable.Get(1114684504);
        totalLabel.Size = new System.Drawing.Size(62, 13);
        totalLabel.TabIndex = 31;
        totalLabel.Text = StringTable.Get(1114694053);
        //
        //dateLabel
        //
        dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        dateLabel.Location = new System.Drawing.Point(1, 32);
        dateLabel.Name = StringTable.Get(1114676699);
        dateLabel.Size = new System.Drawing.Size(62, 13);
        dateLabel.TabIndex = 30;
        dateLabel.Text = StringTable.Get(1114761187);
        //
        //statusLabel2
        //
        statusLabel2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        statusLabel2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        statusLabel2.Location = new System.Drawing.Point(1, 9);
        statusLabel2.Name = StringTable.Get(1114676483);
        statusLabel2.Size = new System.Drawing.Size(62, 13);
        statusLabel2.TabIndex = 29;
        statusLabel2.Text = StringTable.Get(1114761108);
        //
        //loadButton
        //
        loadButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114700601));
        loadButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        loadButton.Location = new System.Drawing.Point(244, 54);
        loadButton.Name = StringTable.Get(1114700591);
        loadButton.Size = new System.Drawing.Size(27, 23);
        loadButton.TabIndex = 5;
        loadButton.TabStop = false;
        {
            loadButton.Click += LoadRecord;
        }
        //
        //discountPercent
        //
        discountPercent.EditValue = (System.Decimal)0M;
        discountPercent.Location = new System.Drawing.Point(67, 52);
        discountPercent.Name = StringTable.Get(1115376284);
        discountPercent.Properties.Appearance.Options.UseTextOptions = true;
        discountPercent.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        discountPercent.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        discountPercent.Properties.Mask.EditMask = StringTable.Get(1114674954);
        discountPercent.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        discountPercent.Properties.ValidateOnEnterKey = true;
        discountPercent.Size = new System.Drawing.Size(57, 20);
        discountPercent.TabIndex = 3;
        {
            discountPercent.EditValueChanged += NormalizeAndRecalculate;
            discountPercent.Click += OnEditNote;
            discountPercent.Enter += OnEnterHint43;
        }
        //
        //ratePercentEdit
        //
        ratePercentEdit.EditValue = (System.Decimal)0M;
        ratePercentEdit.Location = new System.Drawing.Point(67, 29);
        ratePercentEdit.Name = StringTable.Get(1115388256);
        ratePercentEdit.Properties.Appearance.Options.UseTextOptions = true;
        ratePercentEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        ratePercentEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        ratePercentEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        ratePercentEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        ratePercentEdit.Properties.ValidateOnEnterKey = true;
        ratePercentEdit.Size = new System.Drawing.Size(57, 20);
        ratePercentEdit.TabIndex = 1;
        {
            ratePercentEdit.EditValueChanged += ComputePercentFromRate;
            ratePercentEdit.Enter += OnEnterHint41;
        }
        //
        //adjustmentAmount
        //
        adjustmentAmount.EditValue = (System.Decimal)0M;
        adjustmentAmount.Enabled = false;
        adjustmentAmount.Location = new System.Drawing.Point(129, 52);
        adjustmentAmount.Name = StringTable.Get(1115376486);
        adjustmentAmount.Properties.Appearance.Options.UseTextOptions = true;
        adjustmentAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        adjustmentAmount.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        adjustmentAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        adjustmentAmount.Properties.Mask.EditMask = StringTable.Get(1114674954);
        adjustmentAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        adjustmentAmount.Size = new System.Drawing.Size(119, 20);
        adjustmentAmount.TabIndex = 4;
        {
            adjustmentAmount.EditValueChanged += RefreshSummary;
        }
        //
        //rateAmountEdit
        //
        rateAmountEdit.EditValue = (System.Decimal)0M;
        rateAmountEdit.Location = new System.Drawing.Point(129, 29);
        rateAmountEdit.Name = StringTable.Get(1115388189);
        rateAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
        rateAmountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        rateAmountEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        rateAmountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        rateAmountEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        rateAmountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        rateAmountEdit.Properties.ValidateOnEnterKey = true;
        rateAmountEdit.Size = new System.Drawing.Size(119, 20);
        rateAmountEdit.TabIndex = 2;
        {
            rateAmountEdit.EditValueChanged += UpdatePercentage;
            rateAmountEdit.Enter += OnEnterHint42;
            rateAmountEdit.KeyPress += HandleKeyPress;
        }
        //
        //subtotalEdit
        //
        subtotalEdit.EditValue = (System.Decimal)0M;
        subtotalEdit.Enabled = false;
        subtotalEdit.Location = new System.Drawing.Point(129, 6);
        subtotalEdit.Name = StringTable.Get(1114645490);
        subtotalEdit.Properties.Appearance.Options.UseTextOptions = true;
        subtotalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        subtotalEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        subtotalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        subtotalEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        subtotalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        subtotalEdit.Size = new System.Drawing.Size(119, 20);
        subtotalEdit.TabIndex = 0;
        {
            subtotalEdit.EditValueChanged += OnStatusClick;
        }
        //
        //customerEdit
        //
        customerEdit.Enabled = false;
        customerEdit.Location = new System.Drawing.Point(55, 32);
        customerEdit.Name = StringTable.Get(1114701174);
        customerEdit.Size = new System.Drawing.Size(63, 20);
        customerEdit.TabIndex = 22;
        //
        //amountDue
        //
        amountDue.EditValue = (System.Decimal)0M;
        amountDue.Enabled = false;
        amountDue.Location = new System.Drawing.Point(342, 6);
        amountDue.Name = StringTable.Get(1115376961);
        amountDue.Properties.Appearance.Options.UseTextOptions = true;
        amountDue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        amountDue.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        amountDue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        amountDue.Properties.Mask.EditMask = StringTable.Get(1114674954);
        amountDue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        amountDue.Size = new System.Drawing.Size(125, 20);
        amountDue.TabIndex = 6;
        //
        //referenceEdit
        //
        referenceEdit.Enabled = false;
        referenceEdit.Location = new System.Drawing.Point(55, 9);
        referenceEdit.Name = StringTable.Get(1114701154);
        referenceEdit.Size = new System.Drawing.Size(63, 20);
        referenceEdit.TabIndex = 21;
        //
        //accountTypeEdit
        //
        accountTypeEdit.Location = new System.Drawing.Point(347, 55);
        accountTypeEdit.Name = StringTable.Get(1114685293);
        (accountTypeEdit.Properties.Buttons).AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo))});
        accountTypeEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        accountTypeEdit.Properties.ValidateOnEnterKey = true;
        accountTypeEdit.Size = new System.Drawing.Size(96, 20);
        accountTypeEdit.TabIndex = 12;
        {
            accountTypeEdit.SelectedIndexChanged += OnAccountTypeChanged;
            accountTypeEdit.Enter += OnEnterHint24;
        }
        //
        //documentDate
        //
        documentDate.EditValue = null;
        documentDate.Location = new System.Drawing.Point(82, 32);
        documentDate.Name = StringTable.Get(1114701085);
        (documentDate.Properties.Buttons).AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo))});
        documentDate.Properties.ValidateOnEnterKey = true;
        (documentDate.Properties.VistaTimeProperties.Buttons).AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{(new DevExpress.XtraEditors.Controls.EditorButton())});
        documentDate.Size = new System.Drawing.Size(129, 20);
        documentDate.TabIndex = 2;
        {
            documentDate.EditValueChanged += OnFieldChanged3;
            documentDate.Enter += OnEnterHint21;
        }
        //
        //descriptionEdit
        //
        descriptionEdit.Location = new System.Drawing.Point(82, 9);
        descriptionEdit.Name = StringTable.Get(1114701069);
        descriptionEdit.Properties.MaxLength = 46;
        descriptionEdit.Properties.ValidateOnEnterKey = true;
        descriptionEdit.Size = new System.Drawing.Size(129, 20);
        descriptionEdit.TabIndex = 0;
        {
            descriptionEdit.EditValueChanged += OnFieldChanged2;
            descriptionEdit.Enter += OnEnterHint20;
            descriptionEdit.Leave += OnInitialTextCheck;
        }
        //
        //itemGrid
        //
        itemGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        itemGrid.Location = new System.Drawing.Point(0, 0);
        itemGrid.MainView = gridView;
        itemGrid.Name = StringTable.Get(1114686157);
        itemGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]{qtyRepository, priceRepository, discountRepository, batchRepository, noteRepository, repositoryCombo, codeRepository, lotRepository, serialRepository, uomRepository, costRepository, dateRepository, archiveRepository});
        itemGrid.Size = new System.Drawing.Size(895, 77);
        itemGrid.TabIndex = 1;
        itemGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]{gridView});
        {
            itemGrid.Enter += OnEnterHint34;
            itemGrid.KeyDown += OnGridKeyDown;
            itemGrid.Leave += OnDetailEnter;
        }
        //
        //gridView
        //
        gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]{idColumn, flagColumn, reasonColumn, typeColumn, lineNumberColumn, codeColumn, descriptionColumn, unitColumn, stockColumn, approvedColumn, batchColumn, qtyColumn, costColumn, versionColumn, uomColumn, priceColumn, discountColumn, amountColumn, extraColumn, supplierColumn, extraQtyColumn, lotColumn, serialColumn, userColumn, remarksColumn, timestampColumn, categoryColumn, groupColumn, baseAmountColumn, revisionColumn, dueColumn, effectiveColumn, tagColumn, subTagColumn, archiveColumn});
        gridView.GridControl = itemGrid;
        gridView.Name = StringTable.Get(1114686202);
        gridView.OptionsNavigation.AutoMoveRowFocus = false;
        gridView.OptionsNavigation.UseTabKey = false;
        gridView.OptionsSelection.MultiSelect = true;
        gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        gridView.OptionsView.ShowGroupPanel = false;
        {
            gridView.RowCellClick += OnRowCellClick;
            gridView.CustomRowCellEdit += OnCustomRowCellEdit;
            gridView.PopupMenuShowing += BlockGridContextMenu;
            gridView.SelectionChanged += OnSelectionChanged;
            gridView.InitNewRow += InitNewRow;
            gridView.FocusedRowChanged += OnFocusedRowChanged;
            gridView.CellValueChanged += RecalculateRowOnCellChange;
            gridView.CellValueChanging += UpdateRowValues;
            gridView.InvalidRowException += OnInvalidRowException;
            gridView.ValidateRow += ValidateRow;
            gridView.RowUpdated += OnRowUpdated;
            gridView.KeyDown += OnSummaryKeyDown;
            gridView.ValidatingEditor += ValidateEditor;
        }
        //
        //idColumn
        //
        idColumn.Caption = StringTable.Get(1114641807);
        idColumn.FieldName = StringTable.Get(1114679833);
        idColumn.Name = StringTable.Get(1114641855);
        idColumn.Width = 40;
        //
        //flagColumn
        //
        flagColumn.Caption = StringTable.Get(1114641825);
        flagColumn.FieldName = StringTable.Get(1114638846);
        flagColumn.Name = StringTable.Get(1114640976);
        flagColumn.Width = 30;
        //
        //reasonColumn
        //
        reasonColumn.Caption = StringTable.Get(1114682231);
        reasonColumn.FieldName = StringTable.Get(1114682231);
        reasonColumn.Name = StringTable.Get(1115376995);
        //
        //typeColumn
        //
        typeColumn.Caption = StringTable.Get(1114769599);
        typeColumn.FieldName = StringTable.Get(1114769599);
        typeColumn.Name = StringTable.Get(1115377011);
        //
        //lineNumberColumn
        //
        lineNumberColumn.AppearanceHeader.Options.UseTextOptions = true;
        lineNumberColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        lineNumberColumn.Caption = StringTable.Get(1114640960);
        lineNumberColumn.FieldName = StringTable.Get(1114698683);
        lineNumberColumn.Name = StringTable.Get(1114641017);
        lineNumberColumn.OptionsColumn.AllowEdit = false;
        lineNumberColumn.OptionsColumn.AllowFocus = false;
        lineNumberColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        lineNumberColumn.OptionsColumn.ReadOnly = true;
        lineNumberColumn.OptionsFilter.AllowAutoFilter = false;
        lineNumberColumn.OptionsFilter.AllowFilter = false;
        lineNumberColumn.Visible = true;
        lineNumberColumn.VisibleIndex = 0;
        lineNumberColumn.Width = 20;
        //
        //codeColumn
        //
        codeColumn.AppearanceHeader.Options.UseTextOptions = true;
        codeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        codeColumn.Caption = StringTable.Get(1114737465);
        codeColumn.ColumnEdit = codeRepository;
        codeColumn.FieldName = StringTable.Get(1114663675);
        codeColumn.Name = StringTable.Get(1114737449);
        codeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        codeColumn.OptionsFilter.AllowAutoFilter = false;
        codeColumn.OptionsFilter.AllowFilter = false;
        codeColumn.Visible = true;
        codeColumn.VisibleIndex = 1;
        codeColumn.Width = 44;
        //
        //codeRepository
        //
        codeRepository.AutoHeight = false;
        codeRepository.Name = StringTable.Get(1114757604);
        //
        //descriptionColumn
        //
        descriptionColumn.AppearanceHeader.Options.UseTextOptions = true;
        descriptionColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        descriptionColumn.Caption = StringTable.Get(1114686122);
        descriptionColumn.FieldName = StringTable.Get(1114645252);
        descriptionColumn.Name = StringTable.Get(1114643526);
        descriptionColumn.OptionsColumn.AllowEdit = false;
        descriptionColumn.OptionsColumn.AllowFocus = false;
        descriptionColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        descriptionColumn.OptionsColumn.ReadOnly = true;
        descriptionColumn.OptionsFilter.AllowAutoFilter = false;
        descriptionColumn.OptionsFilter.AllowFilter = false;
        descriptionColumn.Visible = true;
        descriptionColumn.VisibleIndex = 2;
        descriptionColumn.Width = 131;
        //
        //unitColumn
        //
        unitColumn.AppearanceHeader.Options.UseTextOptions = true;
        unitColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        unitColumn.Caption = StringTable.Get(1114663572);
        unitColumn.FieldName = StringTable.Get(1114663320);
        unitColumn.Name = StringTable.Get(1114737602);
        unitColumn.OptionsColumn.AllowEdit = false;
        unitColumn.OptionsColumn.AllowFocus = false;
        unitColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        unitColumn.OptionsFilter.AllowAutoFilter = false;
        unitColumn.OptionsFilter.AllowFilter = false;
        unitColumn.Visible = true;
        unitColumn.VisibleIndex = 3;
        unitColumn.Width = 44;
        //
        //stockColumn
        //
        stockColumn.AppearanceHeader.Options.UseTextOptions = true;
        stockColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        stockColumn.Caption = StringTable.Get(1114700467);
        stockColumn.FieldName = StringTable.Get(1115415788);
        stockColumn.Name = StringTable.Get(1114848252);
        stockColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        stockColumn.OptionsFilter.AllowAutoFilter = false;
        stockColumn.OptionsFilter.AllowFilter = false;
        stockColumn.Visible = true;
        stockColumn.VisibleIndex = 4;
        stockColumn.Width = 44;
        //
        //approvedColumn
        //
        approvedColumn.AppearanceHeader.Options.UseTextOptions = true;
        approvedColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        approvedColumn.Caption = StringTable.Get(1114700248);
        approvedColumn.FieldName = StringTable.Get(1114676363);
        approvedColumn.Name = StringTable.Get(1114737590);
        approvedColumn.OptionsColumn.AllowEdit = false;
        approvedColumn.OptionsColumn.AllowFocus = false;
        approvedColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        approvedColumn.OptionsFilter.AllowAutoFilter = false;
        approvedColumn.OptionsFilter.AllowFilter = false;
        approvedColumn.Visible = true;
        approvedColumn.VisibleIndex = 5;
        approvedColumn.Width = 45;
        //
        //batchColumn
        //
        batchColumn.AppearanceHeader.Options.UseTextOptions = true;
        batchColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        batchColumn.Caption = StringTable.Get(1115376913);
        batchColumn.ColumnEdit = batchRepository;
        batchColumn.FieldName = StringTable.Get(1115372148);
        batchColumn.Name = StringTable.Get(1115376911);
        batchColumn.OptionsColumn.AllowEdit = false;
        batchColumn.OptionsColumn.AllowFocus = false;
        batchColumn.OptionsColumn.ReadOnly = true;
        batchColumn.OptionsFilter.AllowAutoFilter = false;
        batchColumn.OptionsFilter.AllowFilter = false;
        batchColumn.Visible = true;
        batchColumn.VisibleIndex = 6;
        batchColumn.Width = 37;
        //
        //batchRepository
        //
        batchRepository.Appearance.Options.UseTextOptions = true;
        batchRepository.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        batchRepository.AutoHeight = false;
        batchRepository.DisplayFormat.FormatString = StringTable.Get(1114674954);
        batchRepository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        batchRepository.Mask.EditMask = StringTable.Get(1114674954);
        batchRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        batchRepository.Name = StringTable.Get(1114761017);
        //
        //qtyColumn
        //
        qtyColumn.AppearanceHeader.Options.UseTextOptions = true;
        qtyColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        qtyColumn.Caption = StringTable.Get(1114698715);
        qtyColumn.ColumnEdit = qtyRepository;
        qtyColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        qtyColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        qtyColumn.FieldName = StringTable.Get(1114698715);
        qtyColumn.Name = StringTable.Get(1114737652);
        qtyColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        qtyColumn.OptionsFilter.AllowAutoFilter = false;
        qtyColumn.OptionsFilter.AllowFilter = false;
        qtyColumn.Visible = true;
        qtyColumn.VisibleIndex = 7;
        qtyColumn.Width = 37;
        //
        //qtyRepository
        //
        qtyRepository.AutoHeight = false;
        qtyRepository.Mask.EditMask = StringTable.Get(1114674954);
        qtyRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        qtyRepository.Name = StringTable.Get(1114757526);
        //
        //costColumn
        //
        costColumn.AppearanceHeader.Options.UseTextOptions = true;
        costColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        costColumn.Caption = StringTable.Get(1115438683);
        costColumn.ColumnEdit = costRepository;
        costColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        costColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        costColumn.FieldName = StringTable.Get(1115434656);
        costColumn.Name = StringTable.Get(1115438669);
        costColumn.OptionsColumn.AllowEdit = false;
        costColumn.OptionsColumn.AllowFocus = false;
        costColumn.OptionsColumn.ReadOnly = true;
        costColumn.OptionsFilter.AllowAutoFilter = false;
        costColumn.OptionsFilter.AllowFilter = false;
        costColumn.Visible = true;
        costColumn.VisibleIndex = 8;
        costColumn.Width = 37;
        //
        //costRepository
        //
        costRepository.AutoHeight = false;
        costRepository.Mask.EditMask = StringTable.Get(1114674954);
        costRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        costRepository.Name = StringTable.Get(1115438708);
        //
        //versionColumn
        //
        versionColumn.AppearanceHeader.Options.UseTextOptions = true;
        versionColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        versionColumn.Caption = StringTable.Get(1114887360);
        versionColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        versionColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        versionColumn.FieldName = StringTable.Get(1115372131);
        versionColumn.Name = StringTable.Get(1115472281);
        versionColumn.OptionsColumn.AllowEdit = false;
        versionColumn.OptionsColumn.AllowFocus = false;
        versionColumn.OptionsFilter.AllowAutoFilter = false;
        versionColumn.OptionsFilter.AllowFilter = false;
        versionColumn.Visible = true;
        versionColumn.VisibleIndex = 9;
        versionColumn.Width = 40;
        //
        //uomColumn
        //
        uomColumn.AppearanceHeader.Options.UseTextOptions = true;
        uomColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        uomColumn.Caption = StringTable.Get(1114663655);
        uomColumn.ColumnEdit = repositoryCombo;
        uomColumn.FieldName = StringTable.Get(1114663655);
        uomColumn.Name = StringTable.Get(1114737553);
        uomColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        uomColumn.OptionsFilter.AllowAutoFilter = false;
        uomColumn.OptionsFilter.AllowFilter = false;
        uomColumn.Visible = true;
        uomColumn.VisibleIndex = 10;
        uomColumn.Width = 40;
        //
        //repositoryCombo
        //
        repositoryCombo.AutoHeight = false;
        repositoryCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo))});
        repositoryCombo.Name = StringTable.Get(1114757561);
        //
        //priceColumn
        //
        priceColumn.AppearanceHeader.Options.UseTextOptions = true;
        priceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        priceColumn.Caption = StringTable.Get(1114663786);
        priceColumn.ColumnEdit = priceRepository;
        priceColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        priceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        priceColumn.FieldName = StringTable.Get(1114663786);
        priceColumn.Name = StringTable.Get(1114737540);
        priceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        priceColumn.OptionsFilter.AllowAutoFilter = false;
        priceColumn.OptionsFilter.AllowFilter = false;
        priceColumn.Visible = true;
        priceColumn.VisibleIndex = 11;
        priceColumn.Width = 71;
        //
        //priceRepository
        //
        priceRepository.AutoHeight = false;
        priceRepository.Mask.EditMask = StringTable.Get(1114674954);
        priceRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        priceRepository.Name = StringTable.Get(1114757545);
        //
        //discountColumn
        //
        discountColumn.AppearanceHeader.Options.UseTextOptions = true;
        discountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        discountColumn.Caption = StringTable.Get(1114760798);
        discountColumn.ColumnEdit = discountRepository;
        discountColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        discountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        discountColumn.FieldName = StringTable.Get(1114760780);
        discountColumn.Name = StringTable.Get(1114760827);
        discountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        discountColumn.OptionsFilter.AllowAutoFilter = false;
        discountColumn.OptionsFilter.AllowFilter = false;
        discountColumn.Visible = true;
        discountColumn.VisibleIndex = 12;
        discountColumn.Width = 32;
        //
        //discountRepository
        //
        discountRepository.AutoHeight = false;
        discountRepository.Mask.EditMask = StringTable.Get(1114674954);
        discountRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        discountRepository.Name = StringTable.Get(1114760811);
        //
        //amountColumn
        //
        amountColumn.AppearanceHeader.Options.UseTextOptions = true;
        amountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        amountColumn.Caption = StringTable.Get(1114637804);
        amountColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        amountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        amountColumn.FieldName = StringTable.Get(1114637804);
        amountColumn.Name = StringTable.Get(1114760734);
        amountColumn.OptionsColumn.AllowEdit = false;
        amountColumn.OptionsColumn.AllowFocus = false;
        amountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        amountColumn.OptionsColumn.ReadOnly = true;
        amountColumn.OptionsFilter.AllowAutoFilter = false;
        amountColumn.OptionsFilter.AllowFilter = false;
        amountColumn.Visible = true;
        amountColumn.VisibleIndex = 13;
        amountColumn.Width = 87;
        //
        //extraColumn
        //
        extraColumn.AppearanceHeader.Options.UseTextOptions = true;
        extraColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        extraColumn.Caption = StringTable.Get(1114760704);
        extraColumn.ColumnEdit = noteRepository;
        extraColumn.DisplayFormat.FormatString = StringTable.Get(1114760766);
        extraColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        extraColumn.FieldName = StringTable.Get(1114760759);
        extraColumn.Name = StringTable.Get(1114760739);
        extraColumn.OptionsColumn.AllowEdit = false;
        extraColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        extraColumn.OptionsColumn.ReadOnly = true;
        extraColumn.OptionsFilter.AllowAutoFilter = false;
        extraColumn.OptionsFilter.AllowFilter = false;
        extraColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
        extraColumn.Visible = true;
        extraColumn.VisibleIndex = 14;
        extraColumn.Width = 54;
        //
        //noteRepository
        //
        noteRepository.AutoHeight = false;
        noteRepository.Mask.EditMask = StringTable.Get(1114674954);
        noteRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        noteRepository.Name = StringTable.Get(1114760915);
        //
        //supplierColumn
        //
        supplierColumn.Caption = StringTable.Get(1115372050);
        supplierColumn.FieldName = StringTable.Get(1115372050);
        supplierColumn.Name = StringTable.Get(1115376941);
        //
        //extraQtyColumn
        //
        extraQtyColumn.AppearanceHeader.Options.UseTextOptions = true;
        extraQtyColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        extraQtyColumn.Caption = StringTable.Get(1114760902);
        extraQtyColumn.ColumnEdit = lotRepository;
        extraQtyColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        extraQtyColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        extraQtyColumn.FieldName = StringTable.Get(1114760946);
        extraQtyColumn.Name = StringTable.Get(1114760930);
        extraQtyColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        extraQtyColumn.OptionsFilter.AllowAutoFilter = false;
        extraQtyColumn.OptionsFilter.AllowFilter = false;
        extraQtyColumn.Width = 26;
        //
        //lotRepository
        //
        lotRepository.AutoHeight = false;
        lotRepository.Name = StringTable.Get(1114760851);
        //
        //lotColumn
        //
        lotColumn.AppearanceHeader.Options.UseTextOptions = true;
        lotColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        lotColumn.Caption = StringTable.Get(1114760839);
        lotColumn.ColumnEdit = serialRepository;
        lotColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        lotColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        lotColumn.FieldName = StringTable.Get(1114760883);
        lotColumn.Name = StringTable.Get(1114760867);
        lotColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        lotColumn.OptionsFilter.AllowAutoFilter = false;
        lotColumn.OptionsFilter.AllowFilter = false;
        lotColumn.Width = 26;
        //
        //serialRepository
        //
        serialRepository.AutoHeight = false;
        serialRepository.Name = StringTable.Get(1114761044);
        //
        //serialColumn
        //
        serialColumn.AppearanceHeader.Options.UseTextOptions = true;
        serialColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        serialColumn.Caption = StringTable.Get(1114761080);
        serialColumn.ColumnEdit = uomRepository;
        serialColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        serialColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        serialColumn.FieldName = StringTable.Get(1114761076);
        serialColumn.Name = StringTable.Get(1114761060);
        serialColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        serialColumn.OptionsFilter.AllowAutoFilter = false;
        serialColumn.OptionsFilter.AllowFilter = false;
        serialColumn.Width = 26;
        //
        //uomRepository
        //
        uomRepository.AutoHeight = false;
        uomRepository.Name = StringTable.Get(1114760981);
        //
        //userColumn
        //
        userColumn.Caption = StringTable.Get(1114769580);
        userColumn.FieldName = StringTable.Get(1114769580);
        userColumn.Name = StringTable.Get(1115388171);
        //
        //remarksColumn
        //
        remarksColumn.Caption = StringTable.Get(1115377140);
        remarksColumn.FieldName = StringTable.Get(1114833634);
        remarksColumn.Name = StringTable.Get(1115377124);
        //
        //timestampColumn
        //
        timestampColumn.Caption = StringTable.Get(1115388222);
        timestampColumn.FieldName = StringTable.Get(1114769751);
        timestampColumn.Name = StringTable.Get(1115388205);
        //
        //categoryColumn
        //
        categoryColumn.Caption = StringTable.Get(1114769789);
        categoryColumn.FieldName = StringTable.Get(1114769789);
        categoryColumn.Name = StringTable.Get(1115388357);
        //
        //groupColumn
        //
        groupColumn.Caption = StringTable.Get(1114772287);
        groupColumn.FieldName = StringTable.Get(1114772287);
        groupColumn.Name = StringTable.Get(1115438619);
        //
        //baseAmountColumn
        //
        baseAmountColumn.Caption = StringTable.Get(1115377033);
        baseAmountColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        baseAmountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        baseAmountColumn.FieldName = StringTable.Get(1115372093);
        baseAmountColumn.Name = StringTable.Get(1115479622);
        baseAmountColumn.OptionsColumn.AllowEdit = false;
        baseAmountColumn.OptionsColumn.ReadOnly = true;
        //
        //revisionColumn
        //
        revisionColumn.Caption = StringTable.Get(1115438594);
        revisionColumn.FieldName = StringTable.Get(1115438647);
        revisionColumn.Name = StringTable.Get(1115438811);
        //
        //dueColumn
        //
        dueColumn.AppearanceCell.Options.UseTextOptions = true;
        dueColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dueColumn.AppearanceHeader.Options.UseTextOptions = true;
        dueColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        dueColumn.Caption = StringTable.Get(1114887476);
        dueColumn.ColumnEdit = dateRepository;
        dueColumn.FieldName = StringTable.Get(1114887458);
        dueColumn.Name = StringTable.Get(1115377060);
        dueColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        dueColumn.OptionsFilter.AllowAutoFilter = false;
        dueColumn.OptionsFilter.AllowFilter = false;
        dueColumn.Visible = true;
        dueColumn.VisibleIndex = 15;
        //
        //dateRepository
        //
        dateRepository.AutoHeight = false;
        dateRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo))});
        dateRepository.Name = StringTable.Get(1115376215);
        dateRepository.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{(new DevExpress.XtraEditors.Controls.EditorButton())});
        //
        //effectiveColumn
        //
        effectiveColumn.AppearanceHeader.Options.UseTextOptions = true;
        effectiveColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        effectiveColumn.Caption = StringTable.Get(1114887647);
        effectiveColumn.FieldName = StringTable.Get(1114771203);
        effectiveColumn.Name = StringTable.Get(1115376197);
        effectiveColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        effectiveColumn.OptionsFilter.AllowAutoFilter = false;
        effectiveColumn.OptionsFilter.AllowFilter = false;
        effectiveColumn.Visible = true;
        effectiveColumn.VisibleIndex = 16;
        //
        //tagColumn
        //
        tagColumn.Caption = StringTable.Get(1114795800);
        tagColumn.FieldName = StringTable.Get(1114887174);
        tagColumn.Name = StringTable.Get(1114795800);
        //
        //subTagColumn
        //
        subTagColumn.Caption = StringTable.Get(1115457335);
        subTagColumn.FieldName = StringTable.Get(1115372079);
        subTagColumn.Name = StringTable.Get(1115457335);
        //
        //archiveColumn
        //
        archiveColumn.Caption = StringTable.Get(1115438789);
        archiveColumn.ColumnEdit = archiveRepository;
        archiveColumn.FieldName = StringTable.Get(1115434836);
        archiveColumn.Name = StringTable.Get(1115438789);
        //
        //archiveRepository
        //
        archiveRepository.AutoHeight = false;
        archiveRepository.Mask.EditMask = StringTable.Get(1114674954);
        archiveRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        archiveRepository.Name = StringTable.Get(1115438826);
        //
        //buttonPanel
        //
        buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        buttonPanel.Controls.Add(rejectButton);
        buttonPanel.Controls.Add(appendRowButton);
        buttonPanel.Controls.Add(extraActionButton);
        buttonPanel.Controls.Add(newButton);
        buttonPanel.Controls.Add(processButton);
        buttonPanel.Controls.Add(saveButton);
        buttonPanel.Controls.Add(placeholderButton);
        buttonPanel.Controls.Add(gridPanel);
        buttonPanel.Controls.Add(refreshButton);
        buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        buttonPanel.Location = new System.Drawing.Point(0, 165);
        buttonPanel.Name = StringTable.Get(1114701104);
        buttonPanel.Size = new System.Drawing.Size(1021, 36);
        buttonPanel.TabIndex = 7;
        //
        //rejectButton
        //
        rejectButton.Location = new System.Drawing.Point(484, 6);
        rejectButton.Name = StringTable.Get(1114898090);
        rejectButton.Size = new System.Drawing.Size(81, 23);
        rejectButton.TabIndex = 72;
        rejectButton.TabStop = false;
        rejectButton.Text = StringTable.Get(1114898265);
        rejectButton.Visible = false;
        {
            rejectButton.Click += OnShowDetailClick;
        }
        //
        //appendRowButton
        //
        appendRowButton.Location = new System.Drawing.Point(578, 6);
        appendRowButton.Name = StringTable.Get(1115438738);
        appendRowButton.Size = new System.Drawing.Size(85, 23);
        appendRowButton.TabIndex = 103;
        appendRowButton.TabStop = false;
        appendRowButton.Text = StringTable.Get(1115438725);
        appendRowButton.Visible = false;
        {
            appendRowButton.Click += OnAppendRow;
        }
        //
        //extraActionButton
        //
        extraActionButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115368309));
        extraActionButton.Location = new System.Drawing.Point(367, 6);
        extraActionButton.Name = StringTable.Get(1115368218);
        extraActionButton.Size = new System.Drawing.Size(93, 24);
        extraActionButton.TabIndex = 6;
        extraActionButton.Text = StringTable.Get(1115388405);
        {
            extraActionButton.Click += ReservedHandler;
        }
        //
        //newButton
        //
        newButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114701097));
        newButton.Location = new System.Drawing.Point(7, 6);
        newButton.Name = StringTable.Get(1114701279);
        newButton.Size = new System.Drawing.Size(84, 24);
        newButton.TabIndex = 0;
        newButton.Text = StringTable.Get(1114701263);
        {
            newButton.Click += OnNewClick;
            newButton.Enter += OnEnterClearHint;
        }
        //
        //processButton
        //
        processButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114686724));
        processButton.Location = new System.Drawing.Point(277, 6);
        processButton.Name = StringTable.Get(1114686761);
        processButton.Size = new System.Drawing.Size(84, 24);
        processButton.TabIndex = 3;
        processButton.Text = StringTable.Get(1114686936);
        {
            processButton.Click += OnReportClick;
            processButton.Enter += OnEnterClearHint4;
        }
        //
        //saveButton
        //
        saveButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114677104));
        saveButton.Location = new System.Drawing.Point(187, 6);
        saveButton.Name = StringTable.Get(1114677093);
        saveButton.Size = new System.Drawing.Size(84, 24);
        saveButton.TabIndex = 2;
        saveButton.Text = StringTable.Get(1114684971);
        {
            saveButton.Click += OnDeleteDocumentClick;
            saveButton.Enter += OnEnterClearHint3;
        }
        //
        //placeholderButton
        //
        placeholderButton.Location = new System.Drawing.Point(669, 6);
        placeholderButton.Name = StringTable.Get(1115469931);
        placeholderButton.Size = new System.Drawing.Size(74, 23);
        placeholderButton.TabIndex = 98;
        placeholderButton.TabStop = false;
        placeholderButton.Text = StringTable.Get(1114986741);
        placeholderButton.Visible = false;
        {
            placeholderButton.Click += OnPlaceholderClick;
        }
        //
        //gridPanel
        //
        gridPanel.Controls.Add(closeFormButton);
        gridPanel.Dock = System.Windows.Forms.DockStyle.Right;
        gridPanel.Location = new System.Drawing.Point(919, 0);
        gridPanel.Name = StringTable.Get(1114701308);
        gridPanel.Size = new System.Drawing.Size(102, 36);
        gridPanel.TabIndex = 5;
        //
        //closeFormButton
        //
        closeFormButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114686932));
        closeFormButton.Location = new System.Drawing.Point(12, 6);
        closeFormButton.Name = StringTable.Get(1114686969);
        closeFormButton.Size = new System.Drawing.Size(84, 24);
        closeFormButton.TabIndex = 0;
        closeFormButton.Text = StringTable.Get(1114686952);
        {
            closeFormButton.Click += OnCloseClick;
            closeFormButton.Enter += OnEnterClearHint5;
        }
        //
        //refreshButton
        //
        refreshButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114684967));
        refreshButton.Location = new System.Drawing.Point(97, 6);
        refreshButton.Name = StringTable.Get(1114676547);
        refreshButton.Size = new System.Drawing.Size(84, 24);
        refreshButton.TabIndex = 1;
        refreshButton.Text = StringTable.Get(1114676595);
        {
            refreshButton.Click += OnRefreshClick;
            refreshButton.Enter += OnEnterClearHint2;
        }
        //
        //clockTimer
        //
        clockTimer.Enabled = true;
        clockTimer.Interval = 1000;
        {
            clockTimer.Tick += UpdateClock;
        }
        //
        //headerPanel
        //
        headerPanel.Controls.Add(cancelNoteButton);
        headerPanel.Controls.Add(creditStatus);
        headerPanel.Controls.Add(pickDateButton);
        headerPanel.Controls.Add(removeButton);
        headerPanel.Controls.Add(effectiveLabel);
        headerPanel.Controls.Add(printListButton);
        headerPanel.Controls.Add(detailSearchEdit);
        headerPanel.Controls.Add(historyButton);
        headerPanel.Controls.Add(noteButton);
        headerPanel.Controls.Add(noteLabel);
        headerPanel.Controls.Add(addAttachmentButton);
        headerPanel.Controls.Add(noteEdit);
        headerPanel.Controls.Add(ownerEdit);
        headerPanel.Controls.Add(depositAccountEdit);
        headerPanel.Controls.Add(creditAmountEdit);
        headerPanel.Controls.Add(cardNumberEdit);
        headerPanel.Controls.Add(taxCodeEdit);
        headerPanel.Controls.Add(priceGroupEdit);
        headerPanel.Controls.Add(priceInfoEdit);
        headerPanel.Controls.Add(serviceChargeAmount);
        headerPanel.Controls.Add(daysSpin);
        headerPanel.Controls.Add(valueDate);
        headerPanel.Controls.Add(dueDateLabel);
        headerPanel.Controls.Add(balanceLabel);
        headerPanel.Controls.Add(totalsPanel);
        headerPanel.Controls.Add(buttonPanel);
        headerPanel.Controls.Add(editButton);
        headerPanel.Controls.Add(printButton);
        headerPanel.Controls.Add(noteMemo);
        headerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        headerPanel.Location = new System.Drawing.Point(0, 203);
        headerPanel.Name = StringTable.Get(1114701199);
        headerPanel.Size = new System.Drawing.Size(1021, 201);
        headerPanel.TabIndex = 2;
        //
        //cancelNoteButton
        //
        cancelNoteButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115438762));
        cancelNoteButton.Location = new System.Drawing.Point(352, 56);
        cancelNoteButton.Name = StringTable.Get(1115438931);
        cancelNoteButton.Size = new System.Drawing.Size(27, 23);
        cancelNoteButton.TabIndex = 106;
        cancelNoteButton.TabStop = false;
        {
            cancelNoteButton.Click += OnEditGridLayout;
        }
        //
        //creditStatus
        //
        creditStatus.Location = new System.Drawing.Point(280, 57);
        creditStatus.Name = StringTable.Get(1115438918);
        (creditStatus.Properties.Buttons).AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo))});
        creditStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        creditStatus.Properties.ValidateOnEnterKey = true;
        creditStatus.Size = new System.Drawing.Size(67, 20);
        creditStatus.TabIndex = 105;
        {
            creditStatus.EditValueChanged += OnRefreshClick2;
        }
        //
        //pickDateButton
        //
        pickDateButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115438965));
        pickDateButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        pickDateButton.Location = new System.Drawing.Point(245, 32);
        pickDateButton.Name = StringTable.Get(1115438876);
        pickDateButton.Size = new System.Drawing.Size(27, 23);
        pickDateButton.TabIndex = 75;
        pickDateButton.TabStop = false;
        {
            pickDateButton.Click += OnPickDateClick;
        }
        //
        //removeButton
        //
        removeButton.Location = new System.Drawing.Point(314, 4);
        removeButton.Name = StringTable.Get(1115388391);
        removeButton.Size = new System.Drawing.Size(74, 23);
        removeButton.TabIndex = 104;
        removeButton.TabStop = false;
        removeButton.Text = StringTable.Get(1115388297);
        {
            removeButton.Click += OnRemarkClick;
        }
        //
        //effectiveLabel
        //
        effectiveLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        effectiveLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        effectiveLabel.Location = new System.Drawing.Point(12, 36);
        effectiveLabel.Name = StringTable.Get(1114778928);
        effectiveLabel.Size = new System.Drawing.Size(65, 14);
        effectiveLabel.TabIndex = 74;
        effectiveLabel.Text = StringTable.Get(1115438861);
        //
        //printListButton
        //
        printListButton.Location = new System.Drawing.Point(237, 4);
        printListButton.Name = StringTable.Get(1115438909);
        printListButton.Size = new System.Drawing.Size(74, 23);
        printListButton.TabIndex = 73;
        printListButton.TabStop = false;
        printListButton.Text = StringTable.Get(1115438895);
        {
            printListButton.Click += OnPrintClick;
        }
        //
        //detailSearchEdit
        //
        detailSearchEdit.Location = new System.Drawing.Point(81, 33);
        detailSearchEdit.Name = StringTable.Get(1115439060);
        detailSearchEdit.Properties.MaxLength = 46;
        detailSearchEdit.Properties.ValidateOnEnterKey = true;
        detailSearchEdit.Size = new System.Drawing.Size(160, 20);
        detailSearchEdit.TabIndex = 73;
        {
            detailSearchEdit.KeyDown += OnDetailKeyDown;
        }
        //
        //historyButton
        //
        historyButton.Location = new System.Drawing.Point(83, 4);
        historyButton.Name = StringTable.Get(1115376161);
        historyButton.Size = new System.Drawing.Size(74, 23);
        historyButton.TabIndex = 102;
        historyButton.TabStop = false;
        historyButton.Text = StringTable.Get(1115376337);
        {
            historyButton.Click += OnEditRowClick;
        }
        //
        //noteButton
        //
        noteButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115388345));
        noteButton.Location = new System.Drawing.Point(245, 56);
        noteButton.Name = StringTable.Get(1115388331);
        noteButton.Size = new System.Drawing.Size(27, 23);
        noteButton.TabIndex = 101;
        noteButton.TabStop = false;
        noteButton.ToolTip = StringTable.Get(1115388327);
        {
            noteButton.Click += OnNoteLeave;
        }
        //
        //noteLabel
        //
        noteLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        noteLabel.Location = new System.Drawing.Point(2, 60);
        noteLabel.Name = StringTable.Get(1115457090);
        noteLabel.Size = new System.Drawing.Size(75, 13);
        noteLabel.TabIndex = 100;
        noteLabel.Text = StringTable.Get(1115457150);
        //
        //addAttachmentButton
        //
        addAttachmentButton.Location = new System.Drawing.Point(391, 4);
        addAttachmentButton.Name = StringTable.Get(1115439043);
        addAttachmentButton.Size = new System.Drawing.Size(74, 23);
        addAttachmentButton.TabIndex = 100;
        addAttachmentButton.TabStop = false;
        addAttachmentButton.Text = StringTable.Get(1115439094);
        {
            addAttachmentButton.Click += OnAllocateClick;
        }
        //
        //noteEdit
        //
        noteEdit.Location = new System.Drawing.Point(81, 57);
        noteEdit.Name = StringTable.Get(1115457123);
        noteEdit.Properties.MaxLength = 46;
        noteEdit.Properties.ValidateOnEnterKey = true;
        noteEdit.Size = new System.Drawing.Size(160, 20);
        noteEdit.TabIndex = 99;
        {
            noteEdit.EditValueChanged += OnRefreshRequested;
        }
        //
        //ownerEdit
        //
        ownerEdit.Location = new System.Drawing.Point(247, 81);
        ownerEdit.Name = StringTable.Get(1115368338);
        ownerEdit.Size = new System.Drawing.Size(23, 20);
        ownerEdit.TabIndex = 5;
        ownerEdit.Visible = false;
        {
            ownerEdit.EditValueChanged += OnFieldChanged5;
            ownerEdit.Enter += OnEnterHint47;
        }
        //
        //depositAccountEdit
        //
        depositAccountEdit.Location = new System.Drawing.Point(285, 84);
        depositAccountEdit.Size = new System.Drawing.Size(110, 20);
        depositAccountEdit.TabIndex = 100;
        //
        //creditAmountEdit
        //
        creditAmountEdit.Location = new System.Drawing.Point(285, 107);
        creditAmountEdit.Size = new System.Drawing.Size(110, 20);
        creditAmountEdit.TabIndex = 102;
        //
        //cardNumberEdit
        //
        cardNumberEdit.Location = new System.Drawing.Point(400, 84);
        cardNumberEdit.Size = new System.Drawing.Size(110, 20);
        cardNumberEdit.TabIndex = 101;
        //
        //taxCodeEdit
        //
        taxCodeEdit.Location = new System.Drawing.Point(400, 107);
        taxCodeEdit.Size = new System.Drawing.Size(110, 20);
        taxCodeEdit.TabIndex = 103;
        //
        //priceGroupEdit
        //
        priceGroupEdit.Location = new System.Drawing.Point(400, 33);
        priceGroupEdit.Size = new System.Drawing.Size(110, 20);
        priceGroupEdit.TabIndex = 104;
        //
        //priceInfoEdit
        //
        priceInfoEdit.Location = new System.Drawing.Point(400, 57);
        priceInfoEdit.Size = new System.Drawing.Size(110, 20);
        priceInfoEdit.TabIndex = 105;
        priceInfoEdit.Enabled = false;
        //
        //serviceChargeAmount
        //
        serviceChargeAmount.Location = new System.Drawing.Point(285, 130);
        serviceChargeAmount.Size = new System.Drawing.Size(110, 20);
        serviceChargeAmount.TabIndex = 106;
        //
        //daysSpin
        //
        daysSpin.EditValue = (System.Decimal)1M;
        daysSpin.Location = new System.Drawing.Point(186, 81);
        daysSpin.Name = StringTable.Get(1115376323);
        daysSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{(new DevExpress.XtraEditors.Controls.EditorButton())});
        daysSpin.Properties.DisplayFormat.FormatString = StringTable.Get(1114642796);
        daysSpin.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        daysSpin.Properties.Mask.EditMask = StringTable.Get(1114642796);
        daysSpin.Properties.MaxLength = 3;
        daysSpin.Properties.MaxValue = (System.Decimal)300M;
        daysSpin.Size = new System.Drawing.Size(55, 20);
        daysSpin.TabIndex = 4;
        daysSpin.ValueChanged += ShiftDateForward;
        //
        //valueDate
        //
        valueDate.EditValue = null;
        valueDate.Location = new System.Drawing.Point(81, 81);
        valueDate.Name = StringTable.Get(1115376369);
        valueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo))});
        valueDate.Properties.ValidateOnEnterKey = true;
        valueDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{(new DevExpress.XtraEditors.Controls.EditorButton())});
        valueDate.Size = new System.Drawing.Size(100, 20);
        valueDate.TabIndex = 3;
        {
            valueDate.EditValueChanged += ComputeDayDifference;
            valueDate.Enter += OnEnterHint46;
        }
        //
        //dueDateLabel
        //
        dueDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        dueDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        dueDateLabel.Location = new System.Drawing.Point(2, 84);
        dueDateLabel.Name = StringTable.Get(1115457055);
        dueDateLabel.Size = new System.Drawing.Size(75, 13);
        dueDateLabel.TabIndex = 95;
        dueDateLabel.Text = StringTable.Get(1114842958);
        //
        //balanceLabel
        //
        balanceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        balanceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        balanceLabel.Location = new System.Drawing.Point(2, 107);
        balanceLabel.Name = StringTable.Get(1114686650);
        balanceLabel.Size = new System.Drawing.Size(75, 13);
        balanceLabel.TabIndex = 60;
        balanceLabel.Text = StringTable.Get(1114701240);
        //
        //totalsPanel
        //
        totalsPanel.Controls.Add(infoLabel);
        totalsPanel.Controls.Add(scanButton);
        totalsPanel.Controls.Add(rateLabel);
        totalsPanel.Controls.Add(rateEdit);
        totalsPanel.Controls.Add(statusLabel);
        totalsPanel.Controls.Add(exportPdfButton);
        totalsPanel.Controls.Add(attachmentLabel);
        totalsPanel.Controls.Add(advanceAmount);
        totalsPanel.Controls.Add(emailButton);
        totalsPanel.Controls.Add(saveAdvanceButton);
        totalsPanel.Controls.Add(paidAmount);
        totalsPanel.Controls.Add(paidLabel);
        totalsPanel.Controls.Add(netAmount);
        totalsPanel.Controls.Add(shortageLabel);
        totalsPanel.Controls.Add(shortageAmount);
        totalsPanel.Controls.Add(approveButton);
        totalsPanel.Controls.Add(importButton);
        totalsPanel.Controls.Add(viewButton);
        totalsPanel.Controls.Add(pasteButton);
        totalsPanel.Controls.Add(exportButton);
        totalsPanel.Controls.Add(copyButton);
        totalsPanel.Controls.Add(projectLabel);
        totalsPanel.Controls.Add(departmentLabel);
        totalsPanel.Controls.Add(changeDue);
        totalsPanel.Controls.Add(depositAmount);
        totalsPanel.Controls.Add(amountDue);
        totalsPanel.Controls.Add(amountDueLabel);
        totalsPanel.Controls.Add(rateAmountEdit);
        totalsPanel.Controls.Add(subtotalEdit);
        totalsPanel.Controls.Add(adjustmentAmount);
        totalsPanel.Controls.Add(ratePercentEdit);
        totalsPanel.Controls.Add(firstAmountEdit);
        totalsPanel.Controls.Add(discountPercent);
        totalsPanel.Controls.Add(statusLabel2);
        totalsPanel.Controls.Add(dateLabel);
        totalsPanel.Controls.Add(totalLabel);
        totalsPanel.Controls.Add(firstAmountLabel);
        totalsPanel.Dock = System.Windows.Forms.DockStyle.Right;
        totalsPanel.Location = new System.Drawing.Point(523, 0);
        totalsPanel.Name = StringTable.Get(1114641690);
        totalsPanel.Size = new System.Drawing.Size(498, 165);
        totalsPanel.TabIndex = 6;
        //
        //infoLabel
        //
        infoLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        infoLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        infoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        infoLabel.Location = new System.Drawing.Point(3, 145);
        infoLabel.Name = StringTable.Get(1114637205);
        infoLabel.Size = new System.Drawing.Size(464, 17);
        infoLabel.TabIndex = 105;
        infoLabel.Text = StringTable.Get(1114678098);
        //
        //scanButton
        //
        scanButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115439079));
        scanButton.Location = new System.Drawing.Point(251, 120);
        scanButton.Name = StringTable.Get(1115438977);
        scanButton.Size = new System.Drawing.Size(27, 23);
        scanButton.TabIndex = 115;
        scanButton.TabStop = false;
        {
            scanButton.Click += OnSelectSecondaryTag;
        }
        //
        //rateLabel
        //
        rateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        rateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        rateLabel.Location = new System.Drawing.Point(14, 125);
        rateLabel.Name = StringTable.Get(1115439029);
        rateLabel.Size = new System.Drawing.Size(103, 13);
        rateLabel.TabIndex = 114;
        rateLabel.Text = StringTable.Get(1115438174);
        //
        //rateEdit
        //
        rateEdit.EditValue = (System.Decimal)0M;
        rateEdit.Enabled = false;
        rateEdit.Location = new System.Drawing.Point(124, 122);
        rateEdit.Name = StringTable.Get(1115438201);
        rateEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
        rateEdit.Properties.Appearance.Options.UseBackColor = true;
        rateEdit.Properties.Appearance.Options.UseTextOptions = true;
        rateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        rateEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        rateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        rateEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        rateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        rateEdit.Size = new System.Drawing.Size(125, 20);
        rateEdit.TabIndex = 113;
        //
        //statusLabel
        //
        statusLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25f, System.Drawing.FontStyle.Bold);
        statusLabel.Appearance.ForeColor = System.Drawing.Color.DimGray;
        statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        statusLabel.Location = new System.Drawing.Point(67, 99);
        statusLabel.Name = StringTable.Get(1115438178);
        statusLabel.Size = new System.Drawing.Size(211, 19);
        statusLabel.TabIndex = 101;
        statusLabel.Text = StringTable.Get(1115438098);
        //
        //exportPdfButton
        //
        exportPdfButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114700528));
        exportPdfButton.Location = new System.Drawing.Point(469, 51);
        exportPdfButton.Name = StringTable.Get(1114700443);
        exportPdfButton.Size = new System.Drawing.Size(27, 23);
        exportPdfButton.TabIndex = 88;
        exportPdfButton.TabStop = false;
        {
            exportPdfButton.Click += OnCommentClick;
        }
        //
        //attachmentLabel
        //
        attachmentLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        attachmentLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        attachmentLabel.Location = new System.Drawing.Point(279, 55);
        attachmentLabel.Name = StringTable.Get(1114777795);
        attachmentLabel.Size = new System.Drawing.Size(60, 13);
        attachmentLabel.TabIndex = 87;
        attachmentLabel.Text = StringTable.Get(1115475497);
        //
        //advanceAmount
        //
        advanceAmount.EditValue = (System.Decimal)0M;
        advanceAmount.Location = new System.Drawing.Point(342, 52);
        advanceAmount.Name = StringTable.Get(1115475673);
        advanceAmount.Properties.Appearance.Options.UseTextOptions = true;
        advanceAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        advanceAmount.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        advanceAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        advanceAmount.Properties.EditFormat.FormatString = StringTable.Get(1114674954);
        advanceAmount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        advanceAmount.Properties.Mask.EditMask = StringTable.Get(1114674954);
        advanceAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        advanceAmount.Size = new System.Drawing.Size(125, 20);
        advanceAmount.TabIndex = 86;
        {
            advanceAmount.EditValueChanged += OnResetClick;
            advanceAmount.EditValueChanging += OnEditValueChanging;
            advanceAmount.Enter += OnHelpClick;
            advanceAmount.Validated += OnRevertAmountClick;
        }
        //
        //emailButton
        //
        emailButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115467759));
        emailButton.Location = new System.Drawing.Point(469, 28);
        emailButton.Name = StringTable.Get(1115467660);
        emailButton.Size = new System.Drawing.Size(27, 23);
        emailButton.TabIndex = 82;
        emailButton.TabStop = false;
        {
            emailButton.Click += OnSelectTagClick;
        }
        //
        //saveAdvanceButton
        //
        saveAdvanceButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115438082));
        saveAdvanceButton.Location = new System.Drawing.Point(97, 74);
        saveAdvanceButton.Name = StringTable.Get(1115438125);
        saveAdvanceButton.Size = new System.Drawing.Size(27, 23);
        saveAdvanceButton.TabIndex = 99;
        saveAdvanceButton.TabStop = false;
        saveAdvanceButton.Text = StringTable.Get(1115438290);
        {
            saveAdvanceButton.Click += OnSaveClick2;
        }
        //
        //paidAmount
        //
        paidAmount.EditValue = (System.Decimal)0M;
        paidAmount.Enabled = false;
        paidAmount.Location = new System.Drawing.Point(342, 29);
        paidAmount.Name = StringTable.Get(1115467699);
        paidAmount.Properties.Appearance.Options.UseTextOptions = true;
        paidAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        paidAmount.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        paidAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        paidAmount.Properties.Mask.EditMask = StringTable.Get(1114674954);
        paidAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        paidAmount.Size = new System.Drawing.Size(125, 20);
        paidAmount.TabIndex = 80;
        //
        //paidLabel
        //
        paidLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        paidLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        paidLabel.Location = new System.Drawing.Point(279, 32);
        paidLabel.Name = StringTable.Get(1114757321);
        paidLabel.Size = new System.Drawing.Size(60, 13);
        paidLabel.TabIndex = 81;
        paidLabel.Text = StringTable.Get(1115467684);
        //
        //netAmount
        //
        netAmount.EditValue = (System.Decimal)0M;
        netAmount.Enabled = false;
        netAmount.Location = new System.Drawing.Point(67, 6);
        netAmount.Name = StringTable.Get(1115376267);
        netAmount.Properties.Appearance.Options.UseTextOptions = true;
        netAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        netAmount.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        netAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        netAmount.Properties.Mask.EditMask = StringTable.Get(1114674954);
        netAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        netAmount.Size = new System.Drawing.Size(57, 20);
        netAmount.TabIndex = 73;
        //
        //shortageLabel
        //
        shortageLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        shortageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        shortageLabel.Location = new System.Drawing.Point(279, 125);
        shortageLabel.Name = StringTable.Get(1115467564);
        shortageLabel.Size = new System.Drawing.Size(60, 13);
        shortageLabel.TabIndex = 72;
        shortageLabel.Text = StringTable.Get(1114760331);
        //
        //shortageAmount
        //
        shortageAmount.EditValue = (System.Decimal)0M;
        shortageAmount.Enabled = false;
        shortageAmount.Location = new System.Drawing.Point(342, 122);
        shortageAmount.Name = StringTable.Get(1115467739);
        shortageAmount.Properties.Appearance.Options.UseTextOptions = true;
        shortageAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        shortageAmount.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        shortageAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        shortageAmount.Properties.Mask.EditMask = StringTable.Get(1114674954);
        shortageAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        shortageAmount.Size = new System.Drawing.Size(125, 20);
        shortageAmount.TabIndex = 71;
        //
        //approveButton
        //
        approveButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115376318));
        approveButton.Location = new System.Drawing.Point(67, 74);
        approveButton.Name = StringTable.Get(1115376295);
        approveButton.Size = new System.Drawing.Size(27, 23);
        approveButton.TabIndex = 70;
        approveButton.TabStop = false;
        {
            approveButton.Click += OnOptionClick;
        }
        //
        //importButton
        //
        importButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115376406));
        importButton.Location = new System.Drawing.Point(469, 98);
        importButton.Name = StringTable.Get(1115376432);
        importButton.Size = new System.Drawing.Size(27, 23);
        importButton.TabIndex = 68;
        importButton.TabStop = false;
        {
            importButton.Click += OnVendorLookup;
        }
        //
        //viewButton
        //
        viewButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114700324));
        viewButton.Location = new System.Drawing.Point(469, 75);
        viewButton.Name = StringTable.Get(1114700493);
        viewButton.Size = new System.Drawing.Size(27, 23);
        viewButton.TabIndex = 67;
        viewButton.TabStop = false;
        {
            viewButton.Click += OnTaxCodeLookup;
        }
        //
        //pasteButton
        //
        pasteButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115376420));
        pasteButton.Location = new System.Drawing.Point(251, 74);
        pasteButton.Name = StringTable.Get(1115376589);
        pasteButton.Size = new System.Drawing.Size(27, 23);
        pasteButton.TabIndex = 66;
        pasteButton.TabStop = false;
        {
            pasteButton.Click += OnThirdCodeLookup;
        }
        //
        //exportButton
        //
        exportButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115376458));
        exportButton.Location = new System.Drawing.Point(251, 51);
        exportButton.Name = StringTable.Get(1115376499);
        exportButton.Size = new System.Drawing.Size(27, 23);
        exportButton.TabIndex = 65;
        exportButton.TabStop = false;
        {
            exportButton.Click += OnSecondCodeLookup;
        }
        //
        //copyButton
        //
        copyButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115368201));
        copyButton.Location = new System.Drawing.Point(251, 28);
        copyButton.Name = StringTable.Get(1115368240);
        copyButton.Size = new System.Drawing.Size(27, 23);
        copyButton.TabIndex = 64;
        copyButton.TabStop = false;
        {
            copyButton.Click += OnCustomerCodeLookup;
        }
        //
        //projectLabel
        //
        projectLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        projectLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        projectLabel.Location = new System.Drawing.Point(279, 102);
        projectLabel.Name = StringTable.Get(1115467773);
        projectLabel.Size = new System.Drawing.Size(60, 13);
        projectLabel.TabIndex = 63;
        projectLabel.Text = StringTable.Get(1114760441);
        //
        //departmentLabel
        //
        departmentLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        departmentLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        departmentLabel.Location = new System.Drawing.Point(279, 79);
        departmentLabel.Name = StringTable.Get(1114778284);
        departmentLabel.Size = new System.Drawing.Size(60, 13);
        departmentLabel.TabIndex = 62;
        departmentLabel.Text = StringTable.Get(1115467722);
        //
        //changeDue
        //
        changeDue.EditValue = (System.Decimal)0M;
        changeDue.Enabled = false;
        changeDue.Location = new System.Drawing.Point(342, 99);
        changeDue.Name = StringTable.Get(1114760297);
        changeDue.Properties.Appearance.Options.UseTextOptions = true;
        changeDue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        changeDue.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        changeDue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        changeDue.Properties.EditFormat.FormatString = StringTable.Get(1114674954);
        changeDue.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        changeDue.Properties.Mask.EditMask = StringTable.Get(1114674954);
        changeDue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        changeDue.Size = new System.Drawing.Size(125, 20);
        changeDue.TabIndex = 8;
        {
            changeDue.EditValueChanged += RefreshTotals;
            changeDue.Enter += OnEnterHint48C;
        }
        //
        //depositAmount
        //
        depositAmount.EditValue = (System.Decimal)0M;
        depositAmount.Location = new System.Drawing.Point(342, 76);
        depositAmount.Name = StringTable.Get(1114760218);
        depositAmount.Properties.Appearance.Options.UseTextOptions = true;
        depositAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        depositAmount.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        depositAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        depositAmount.Properties.EditFormat.FormatString = StringTable.Get(1114674954);
        depositAmount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        depositAmount.Properties.Mask.EditMask = StringTable.Get(1114674954);
        depositAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        depositAmount.Size = new System.Drawing.Size(125, 20);
        depositAmount.TabIndex = 7;
        {
            depositAmount.EditValueChanged += RecalculateBalances;
            depositAmount.Enter += OnEnterHint48B;
        }
        //
        //noteMemo
        //
        noteMemo.Location = new System.Drawing.Point(81, 104);
        noteMemo.Name = StringTable.Get(1114641917);
        noteMemo.Size = new System.Drawing.Size(189, 39);
        noteMemo.TabIndex = 10;
        {
            noteMemo.EditValueChanged += OnFieldChanged6;
            noteMemo.Enter += OnEnterHint40B;
        }
        //
        //headerTopPanel
        //
        headerTopPanel.Controls.Add(memoButton);
        headerTopPanel.Controls.Add(quickSearchEdit);
        headerTopPanel.Controls.Add(infoMemo);
        headerTopPanel.Controls.Add(searchButton);
        headerTopPanel.Controls.Add(addLookupButton);
        headerTopPanel.Controls.Add(priorityLabel);
        headerTopPanel.Controls.Add(warehouseLookup);
        headerTopPanel.Controls.Add(closeButton);
        headerTopPanel.Controls.Add(ownerLabel);
        headerTopPanel.Controls.Add(paymentMethodEdit);
        headerTopPanel.Controls.Add(vatLabel);
        headerTopPanel.Controls.Add(exchangeRateLabel);
        headerTopPanel.Controls.Add(shippingLabel);
        headerTopPanel.Controls.Add(fromDateLabel);
        headerTopPanel.Controls.Add(referenceLabel);
        headerTopPanel.Controls.Add(filterLabel);
        headerTopPanel.Controls.Add(topPanel);
        headerTopPanel.Controls.Add(codeEdit);
        headerTopPanel.Controls.Add(descriptionEdit);
        headerTopPanel.Controls.Add(documentDate);
        headerTopPanel.Controls.Add(accountTypeEdit);
        headerTopPanel.Controls.Add(sourceLookup);
        headerTopPanel.Controls.Add(lookupButton);
        headerTopPanel.Controls.Add(extraAmountEdit);
        headerTopPanel.Controls.Add(loadButton);
        headerTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
        headerTopPanel.Location = new System.Drawing.Point(0, 0);
        headerTopPanel.Name = StringTable.Get(1114686948);
        headerTopPanel.Size = new System.Drawing.Size(1021, 104);
        headerTopPanel.TabIndex = 0;
        //
        //memoButton
        //
        memoButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115475705));
        memoButton.Location = new System.Drawing.Point(662, 6);
        memoButton.Name = StringTable.Get(1115475684);
        memoButton.Size = new System.Drawing.Size(81, 23);
        memoButton.TabIndex = 73;
        memoButton.TabStop = false;
        memoButton.Text = StringTable.Get(1114673905);
        {
            memoButton.Click += OnOpenItemReport;
        }
        //
        //quickSearchEdit
        //
        quickSearchEdit.Location = new System.Drawing.Point(82, 55);
        quickSearchEdit.Name = StringTable.Get(1115438277);
        quickSearchEdit.Properties.MaxLength = 46;
        quickSearchEdit.Properties.ValidateOnEnterKey = true;
        quickSearchEdit.Size = new System.Drawing.Size(129, 20);
        quickSearchEdit.TabIndex = 4;
        {
            quickSearchEdit.Enter += OnCancelClick;
            quickSearchEdit.KeyDown += OnQuickSearchKeyDown;
            quickSearchEdit.Leave += OnQuickSearchLeave;
        }
        //
        //infoMemo
        //
        infoMemo.Location = new System.Drawing.Point(449, 5);
        infoMemo.Name = StringTable.Get(1115376624);
        infoMemo.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
        infoMemo.Properties.Appearance.Options.UseBackColor = true;
        infoMemo.Properties.ReadOnly = true;
        infoMemo.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
        infoMemo.Size = new System.Drawing.Size(204, 93);
        infoMemo.TabIndex = 72;
        infoMemo.TabStop = false;
        //
        //searchButton
        //
        searchButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115457033));
        searchButton.Location = new System.Drawing.Point(215, 54);
        searchButton.Name = StringTable.Get(1115457072);
        searchButton.Size = new System.Drawing.Size(27, 23);
        searchButton.TabIndex = 4;
        searchButton.TabStop = false;
        searchButton.ToolTip = StringTable.Get(1115457057);
        {
            searchButton.Click += OnRecalculatePricesClick;
        }
        //
        //addLookupButton
        //
        addLookupButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115457239));
        addLookupButton.Location = new System.Drawing.Point(215, 77);
        addLookupButton.Name = StringTable.Get(1115457264);
        addLookupButton.Size = new System.Drawing.Size(27, 23);
        addLookupButton.TabIndex = 7;
        addLookupButton.TabStop = false;
        addLookupButton.ToolTip = StringTable.Get(1115457251);
        {
            addLookupButton.Click += OnMemberClick;
        }
        //
        //priorityLabel
        //
        priorityLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        priorityLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        priorityLabel.Location = new System.Drawing.Point(4, 81);
        priorityLabel.Name = StringTable.Get(1114685154);
        priorityLabel.Size = new System.Drawing.Size(76, 13);
        priorityLabel.TabIndex = 70;
        priorityLabel.Text = StringTable.Get(1114842844);
        //
        //warehouseLookup
        //
        warehouseLookup.Location = new System.Drawing.Point(82, 78);
        warehouseLookup.Name = StringTable.Get(1115457153);
        (warehouseLookup.Properties.Buttons).AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo))});
        warehouseLookup.Properties.NullText = string.Empty;
        warehouseLookup.Size = new System.Drawing.Size(129, 20);
        warehouseLookup.TabIndex = 5;
        {
            warehouseLookup.EditValueChanged += OnWarehouseChanged;
        }
        //
        //closeButton
        //
        closeButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115457201));
        closeButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        closeButton.Location = new System.Drawing.Point(244, 77);
        closeButton.Name = StringTable.Get(1115457370);
        closeButton.Size = new System.Drawing.Size(27, 23);
        closeButton.TabIndex = 8;
        closeButton.TabStop = false;
        {
            closeButton.Click += OnWarehouseButtonClick;
        }
        //
        //ownerLabel
        //
        ownerLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        ownerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        ownerLabel.Location = new System.Drawing.Point(248, 35);
        ownerLabel.Name = StringTable.Get(1114685228);
        ownerLabel.Size = new System.Drawing.Size(63, 13);
        ownerLabel.TabIndex = 67;
        ownerLabel.Text = StringTable.Get(1115457357);
        //
        //paymentMethodEdit
        //
        paymentMethodEdit.Location = new System.Drawing.Point(315, 32);
        paymentMethodEdit.Name = StringTable.Get(1114696488);
        (paymentMethodEdit.Properties.Buttons).AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo))});
        paymentMethodEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        paymentMethodEdit.Properties.ValidateOnEnterKey = true;
        paymentMethodEdit.Size = new System.Drawing.Size(96, 20);
        paymentMethodEdit.TabIndex = 7;
        {
            paymentMethodEdit.SelectedIndexChanged += OnRelatedChanged;
        }
        //
        //vatLabel
        //
        vatLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        vatLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        vatLabel.Location = new System.Drawing.Point(311, 81);
        vatLabel.Name = StringTable.Get(1114700690);
        vatLabel.Size = new System.Drawing.Size(33, 13);
        vatLabel.TabIndex = 7;
        vatLabel.Text = StringTable.Get(1114700387);
        //
        //exchangeRateLabel
        //
        exchangeRateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        exchangeRateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        exchangeRateLabel.Location = new System.Drawing.Point(280, 58);
        exchangeRateLabel.Name = StringTable.Get(1114685248);
        exchangeRateLabel.Size = new System.Drawing.Size(63, 13);
        exchangeRateLabel.TabIndex = 59;
        exchangeRateLabel.Text = StringTable.Get(1114685307);
        //
        //shippingLabel
        //
        shippingLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        shippingLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        shippingLabel.Location = new System.Drawing.Point(248, 12);
        shippingLabel.Name = StringTable.Get(1114757262);
        shippingLabel.Size = new System.Drawing.Size(63, 13);
        shippingLabel.TabIndex = 58;
        shippingLabel.Text = StringTable.Get(1115376530);
        //
        //fromDateLabel
        //
        fromDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        fromDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        fromDateLabel.Location = new System.Drawing.Point(4, 58);
        fromDateLabel.Name = StringTable.Get(1114757481);
        fromDateLabel.Size = new System.Drawing.Size(76, 13);
        fromDateLabel.TabIndex = 57;
        fromDateLabel.Text = StringTable.Get(1114699707);
        //
        //referenceLabel
        //
        referenceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        referenceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        referenceLabel.Location = new System.Drawing.Point(4, 35);
        referenceLabel.Name = StringTable.Get(1114700685);
        referenceLabel.Size = new System.Drawing.Size(76, 13);
        referenceLabel.TabIndex = 56;
        referenceLabel.Text = StringTable.Get(1114700721);
        //
        //filterLabel
        //
        filterLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        filterLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        filterLabel.Location = new System.Drawing.Point(4, 12);
        filterLabel.Name = StringTable.Get(1114685097);
        filterLabel.Size = new System.Drawing.Size(76, 13);
        filterLabel.TabIndex = 55;
        filterLabel.Text = StringTable.Get(1114700705);
        //
        //topPanel
        //
        topPanel.Controls.Add(actionBox);
        topPanel.Controls.Add(reasonHintLabel);
        topPanel.Controls.Add(userLabel);
        topPanel.Controls.Add(customerLabel);
        topPanel.Controls.Add(insuranceLabel);
        topPanel.Controls.Add(referenceEdit);
        topPanel.Controls.Add(customerEdit);
        topPanel.Controls.Add(userEdit);
        topPanel.Dock = System.Windows.Forms.DockStyle.Right;
        topPanel.Location = new System.Drawing.Point(895, 0);
        topPanel.Name = StringTable.Get(1114686880);
        topPanel.Size = new System.Drawing.Size(126, 104);
        topPanel.TabIndex = 54;
        //
        //actionBox
        //
        actionBox.Location = new System.Drawing.Point(55, 78);
        actionBox.Name = StringTable.Get(1114842419);
        actionBox.Properties.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        actionBox.Properties.Appearance.Options.UseFont = true;
        (actionBox.Properties.Buttons).AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo))});
        actionBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        actionBox.Size = new System.Drawing.Size(63, 20);
        actionBox.TabIndex = 73;
        {
            actionBox.SelectedIndexChanged += OnActionChanged;
            actionBox.EditValueChanged += OnAddRowClick;
        }
        //
        //reasonHintLabel
        //
        reasonHintLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        reasonHintLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        reasonHintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        reasonHintLabel.Location = new System.Drawing.Point(16, 81);
        reasonHintLabel.Name = StringTable.Get(1114777471);
        reasonHintLabel.Size = new System.Drawing.Size(35, 13);
        reasonHintLabel.TabIndex = 74;
        reasonHintLabel.Text = StringTable.Get(1115148718);
        //
        //userLabel
        //
        userLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        userLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        userLabel.Location = new System.Drawing.Point(0, 58);
        userLabel.Name = StringTable.Get(1114641818);
        userLabel.Size = new System.Drawing.Size(51, 13);
        userLabel.TabIndex = 62;
        userLabel.Text = StringTable.Get(1114699862);
        //
        //customerLabel
        //
        customerLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        customerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        customerLabel.Location = new System.Drawing.Point(0, 35);
        customerLabel.Name = StringTable.Get(1114699844);
        customerLabel.Size = new System.Drawing.Size(51, 13);
        customerLabel.TabIndex = 61;
        customerLabel.Text = StringTable.Get(1114699881);
        //
        //insuranceLabel
        //
        insuranceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        insuranceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        insuranceLabel.Location = new System.Drawing.Point(0, 12);
        insuranceLabel.Name = StringTable.Get(1114699878);
        insuranceLabel.Size = new System.Drawing.Size(51, 13);
        insuranceLabel.TabIndex = 60;
        insuranceLabel.Text = StringTable.Get(1114699787);
        //
        //detailPanel
        //
        detailPanel.Controls.Add(pictureLabel);
        detailPanel.Controls.Add(itemPicture);
        detailPanel.Dock = System.Windows.Forms.DockStyle.Right;
        detailPanel.Location = new System.Drawing.Point(895, 104);
        detailPanel.Name = StringTable.Get(1114780122);
        detailPanel.Size = new System.Drawing.Size(126, 99);
        detailPanel.TabIndex = 9;
        //
        //pictureLabel
        //
        pictureLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        pictureLabel.Location = new System.Drawing.Point(10, 116);
        pictureLabel.Name = StringTable.Get(1115360706);
        pictureLabel.Size = new System.Drawing.Size(4, 13);
        pictureLabel.TabIndex = 37;
        pictureLabel.Text = StringTable.Get(1114678098);
        //
        //toolbarPanel
        //
        toolbarPanel.Controls.Add(itemGrid);
        toolbarPanel.Controls.Add(bottomPanel);
        toolbarPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        toolbarPanel.Location = new System.Drawing.Point(0, 104);
        toolbarPanel.Name = StringTable.Get(1115457393);
        toolbarPanel.Size = new System.Drawing.Size(895, 99);
        toolbarPanel.TabIndex = 1;
        //
        //bottomPanel
        //
        bottomPanel.Controls.Add(detailTabs);
        bottomPanel.Controls.Add(warningLabel);
        bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        bottomPanel.Location = new System.Drawing.Point(0, 77);
        bottomPanel.Name = StringTable.Get(1114696445);
        bottomPanel.Size = new System.Drawing.Size(895, 22);
        bottomPanel.TabIndex = 4;
        //
        //detailTabs
        //
        detailTabs.AppearancePage.Header.Font = new System.Drawing.Font(StringTable.Get(1114677807), 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
        detailTabs.AppearancePage.Header.Options.UseFont = true;
        detailTabs.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
        detailTabs.Location = new System.Drawing.Point(0, -9);
        detailTabs.Name = StringTable.Get(1115457386);
        detailTabs.SelectedTabPage = listTab;
        detailTabs.Size = new System.Drawing.Size(288, 30);
        detailTabs.TabIndex = 0;
        (detailTabs.TabPages).AddRange(new DevExpress.XtraTab.XtraTabPage[]{listTab, summaryPage});
        {
            detailTabs.SelectedPageChanged += OnTabChanged;
        }
        //
        //listTab
        //
        listTab.Name = StringTable.Get(1115457307);
        listTab.Size = new System.Drawing.Size(282, 4);
        listTab.Text = StringTable.Get(1115457292);
        //
        //summaryPage
        //
        summaryPage.Name = StringTable.Get(1115457338);
        summaryPage.Size = new System.Drawing.Size(282, 4);
        summaryPage.Text = StringTable.Get(1114760780);
        //
        //warningLabel
        //
        warningLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
        warningLabel.Appearance.ForeColor = System.Drawing.Color.Red;
        warningLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        warningLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        warningLabel.Location = new System.Drawing.Point(187, 0);
        warningLabel.Name = StringTable.Get(1114664242);
        warningLabel.Size = new System.Drawing.Size(476, 21);
        warningLabel.TabIndex = 21;
        warningLabel.Text = StringTable.Get(1114752459);
        //
        //DocumentEditForm6
        //
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(1021, 404);
        base.Controls.Add(toolbarPanel);
        base.Controls.Add(detailPanel);
        base.Controls.Add(headerTopPanel);
        base.Controls.Add(headerPanel);
        base.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.Get(1114676726));
        base.KeyPreview = true;
        base.Name = StringTable.Get(1115438327);
        this.Text = StringTable.Get(1114643557);
        {
            this.FormClosing += OnFormClosingCheck;
            this.FormClosed += OnFormClosed;
            this.Load += HandleFormLoad;
            this.KeyDown += OnFormKeyDown;
            this.Resize += OnFormResize;
        }
        ((System.ComponentModel.ISupportInitialize)(this.sourceLookup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.userEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.firstAmountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.extraAmountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemPicture.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountPercent.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ratePercentEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.adjustmentAmount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rateAmountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.subtotalEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.customerEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountDue.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.referenceEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.accountTypeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.documentDate.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.documentDate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.batchRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.qtyRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.costRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryCombo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lotRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.serialRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.uomRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.archiveRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
        this.buttonPanel.ResumeLayout(false);
        this.gridPanel.ResumeLayout(false);
        this.headerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.creditStatus.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.detailSearchEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ownerEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.depositAccountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.creditAmountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cardNumberEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.taxCodeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceGroupEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceInfoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.serviceChargeAmount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.daysSpin.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.valueDate.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.valueDate.Properties)).EndInit();
        this.totalsPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.rateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.advanceAmount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.paidAmount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.netAmount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.shortageAmount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.changeDue.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.depositAmount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteMemo.Properties)).EndInit();
        this.headerTopPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.quickSearchEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.infoMemo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.warehouseLookup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.paymentMethodEdit.Properties)).EndInit();
        this.topPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.actionBox.Properties)).EndInit();
        this.detailPanel.ResumeLayout(false);
        this.detailPanel.PerformLayout();
        this.toolbarPanel.ResumeLayout(false);
        this.bottomPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.detailTabs)).EndInit();
        this.detailTabs.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    private DevExpress.XtraEditors.SimpleButton addLookupButton;
    private DevExpress.XtraEditors.LabelControl amountDueLabel;
    private DevExpress.XtraEditors.SimpleButton appendRowButton;
    private DevExpress.XtraGrid.Columns.GridColumn archiveColumn;
    private DevExpress.XtraGrid.Columns.GridColumn baseAmountColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit batchRepository;
    private System.Windows.Forms.Timer clockTimer;
    private DevExpress.XtraEditors.SimpleButton closeFormButton;
    private DevExpress.XtraEditors.TextEdit codeEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit costRepository;
    private DevExpress.XtraEditors.LabelControl customerLabel;
    private DevExpress.XtraEditors.SpinEdit daysSpin;
    private DevExpress.XtraEditors.TextEdit detailSearchEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit discountRepository;
    private DevExpress.XtraEditors.SimpleButton extraActionButton;
    private DevExpress.XtraEditors.TextEdit extraAmountEdit;
    private DevExpress.XtraGrid.Columns.GridColumn extraQtyColumn;
    private DevExpress.XtraEditors.TextEdit firstAmountEdit;
    private DevExpress.XtraEditors.LabelControl firstAmountLabel;
    private DevExpress.XtraGrid.Columns.GridColumn flagColumn;
    private DevExpress.XtraGrid.Columns.GridColumn groupColumn;
    private System.Windows.Forms.Panel headerTopPanel;
    private DevExpress.XtraEditors.LabelControl infoLabel;
    private DevExpress.XtraEditors.PictureEdit itemPicture;
    private DevExpress.XtraEditors.SimpleButton loadButton;
    private DevExpress.XtraEditors.SimpleButton noteButton;
    private DevExpress.XtraEditors.TextEdit noteEdit;
    private DevExpress.XtraEditors.MemoEdit noteMemo;
    private DevExpress.XtraEditors.SimpleButton pickDateButton;
    private DevExpress.XtraEditors.LabelControl pictureLabel;
    private DevExpress.XtraEditors.SimpleButton placeholderButton;
    private DevExpress.XtraEditors.SimpleButton printListButton;
    private DevExpress.XtraEditors.SimpleButton processButton;
    private DevExpress.XtraGrid.Columns.GridColumn qtyColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit qtyRepository;
    private DevExpress.XtraEditors.TextEdit rateAmountEdit;
    private DevExpress.XtraEditors.TextEdit ratePercentEdit;
    private DevExpress.XtraEditors.LabelControl referenceLabel;
    private DevExpress.XtraEditors.SimpleButton saveAdvanceButton;
    private DevExpress.XtraEditors.SimpleButton searchButton;
    private DevExpress.XtraEditors.LabelControl shortageLabel;
    private DevExpress.XtraEditors.LookUpEdit sourceLookup;
    private DevExpress.XtraGrid.Columns.GridColumn subTagColumn;
    private DevExpress.XtraEditors.TextEdit subtotalEdit;
    private DevExpress.XtraGrid.Columns.GridColumn tagColumn;
    private System.Windows.Forms.Panel totalsPanel;
    private DevExpress.XtraGrid.Columns.GridColumn uomColumn;
    private DevExpress.XtraEditors.TextEdit userEdit;
    private DevExpress.XtraEditors.LabelControl userLabel;
    private DevExpress.XtraEditors.SimpleButton viewButton;
    private DevExpress.XtraEditors.LabelControl warningLabel;
    private DevExpress.XtraEditors.TextEdit cardNumberEdit;
    private DevExpress.XtraEditors.TextEdit creditAmountEdit;
    private DevExpress.XtraEditors.TextEdit depositAccountEdit;
    private DevExpress.XtraEditors.TextEdit priceGroupEdit;
    private DevExpress.XtraEditors.TextEdit priceInfoEdit;
    private DevExpress.XtraEditors.TextEdit taxCodeEdit;
    private DevExpress.XtraEditors.TextEdit serviceChargeAmount;
}
