using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;

public sealed partial class EntryEditForm4 : DevExpress.XtraEditors.XtraForm
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryEditForm4));
        this.accountLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.browseButton = new DevExpress.XtraEditors.SimpleButton();
        this.printButton = new DevExpress.XtraEditors.SimpleButton();
        this.branchEdit = new DevExpress.XtraEditors.TextEdit();
        this.discountEdit = new DevExpress.XtraEditors.TextEdit();
        this.customerLabel = new DevExpress.XtraEditors.LabelControl();
        this.customerEdit = new DevExpress.XtraEditors.TextEdit();
        this.quantityEdit = new DevExpress.XtraEditors.TextEdit();
        this.logoEdit = new DevExpress.XtraEditors.PictureEdit();
        this.removeButton = new DevExpress.XtraEditors.SimpleButton();
        this.numberLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateLabel = new DevExpress.XtraEditors.LabelControl();
        this.addButton = new DevExpress.XtraEditors.SimpleButton();
        this.priceEdit = new DevExpress.XtraEditors.TextEdit();
        this.remarksEdit = new DevExpress.XtraEditors.TextEdit();
        this.amountEdit = new DevExpress.XtraEditors.TextEdit();
        this.referenceEdit = new DevExpress.XtraEditors.TextEdit();
        this.categoryEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        this.dateEdit = new DevExpress.XtraEditors.DateEdit();
        this.numberEdit = new DevExpress.XtraEditors.TextEdit();
        this.gridControl = new DevExpress.XtraGrid.GridControl();
        this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.lineColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.noteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.accountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.reasonColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.codeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.unitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.taxCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.costColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.projectColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.descriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.discountRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.priceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.itemRepository = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.quantityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.amountRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.lotColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.weightColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.volumeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.stockColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.discountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.percentRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.taxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.priceRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.anchorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.extraColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.quantityRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.sourceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.commentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.batchColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.costCenterColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.marginColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.expiryRepository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.createdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.modifiedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.statusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
        this.editButton = new DevExpress.XtraEditors.SimpleButton();
        this.primaryButton = new DevExpress.XtraEditors.SimpleButton();
        this.secondaryButton = new DevExpress.XtraEditors.SimpleButton();
        this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
        this.contentPanel = new System.Windows.Forms.Panel();
        this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.secondaryView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.summaryView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.refreshTimer = new System.Windows.Forms.Timer(this.components);
        this.headerPanel = new System.Windows.Forms.Panel();
        this.previewButton = new DevExpress.XtraEditors.SimpleButton();
        this.accountLabel = new DevExpress.XtraEditors.LabelControl();
        this.searchButton = new DevExpress.XtraEditors.SimpleButton();
        this.noteEdit = new DevExpress.XtraEditors.TextEdit();
        this.daysSpinEdit = new DevExpress.XtraEditors.SpinEdit();
        this.dueDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.dueDateLabel = new DevExpress.XtraEditors.LabelControl();
        this.descriptionEdit = new DevExpress.XtraEditors.TextEdit();
        this.moveUpButton = new DevExpress.XtraEditors.SimpleButton();
        this.noteLabel = new DevExpress.XtraEditors.LabelControl();
        this.footerPanel = new System.Windows.Forms.Panel();
        this.amountEdit2 = new DevExpress.XtraEditors.TextEdit();
        this.taxableEdit = new DevExpress.XtraEditors.TextEdit();
        this.duplicateButton = new DevExpress.XtraEditors.SimpleButton();
        this.vatAmountEdit = new DevExpress.XtraEditors.TextEdit();
        this.vatAmountLabel = new DevExpress.XtraEditors.LabelControl();
        this.moveDownButton = new DevExpress.XtraEditors.SimpleButton();
        this.totalsPanel = new System.Windows.Forms.Panel();
        this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
        this.warehouseLabel = new DevExpress.XtraEditors.LabelControl();
        this.paymentComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.rateLabel = new DevExpress.XtraEditors.LabelControl();
        this.percentLabel = new DevExpress.XtraEditors.LabelControl();
        this.grossLabel = new DevExpress.XtraEditors.LabelControl();
        this.discountLabel = new DevExpress.XtraEditors.LabelControl();
        this.vatLabel = new DevExpress.XtraEditors.LabelControl();
        this.subtotalLabel = new DevExpress.XtraEditors.LabelControl();
        this.memoPanel = new System.Windows.Forms.Panel();
        this.actionComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.vatTypeLabel = new DevExpress.XtraEditors.LabelControl();
        this.taxableLabel = new DevExpress.XtraEditors.LabelControl();
        this.netLabel = new DevExpress.XtraEditors.LabelControl();
        this.paymentLabel = new DevExpress.XtraEditors.LabelControl();
        this.taxPanel = new System.Windows.Forms.Panel();
        this.imageCaptionLabel = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.accountLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.branchEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.customerEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.logoEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.remarksEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.referenceEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numberEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.unitRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.percentRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.expiryRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.expiryRepository.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
        this.buttonPanel.SuspendLayout();
        this.contentPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.secondaryView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.summaryView)).BeginInit();
        this.headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.noteEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.daysSpinEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).BeginInit();
        this.footerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.taxableEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.vatAmountEdit.Properties)).BeginInit();
        this.totalsPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.paymentComboBox.Properties)).BeginInit();
        this.memoPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.actionComboBox.Properties)).BeginInit();
        this.taxPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // accountLookUp
        // 
        this.accountLookUp.Enabled = false;
        this.accountLookUp.Location = new System.Drawing.Point(82, 55);
        this.accountLookUp.Name = "accountLookUp";
        this.accountLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.accountLookUp.Properties.NullText = "";
        this.accountLookUp.Size = new System.Drawing.Size(129, 20);
        this.accountLookUp.TabIndex = 3;
        this.accountLookUp.EditValueChanged += new System.EventHandler(this.LoadCustomerDetails);
        this.accountLookUp.Enter += new System.EventHandler(this.OpenAboutPage);
        // 
        // browseButton
        // 
        this.browseButton.Image = ((System.Drawing.Image)(resources.GetObject("browseButton.Image")));
        this.browseButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        this.browseButton.Location = new System.Drawing.Point(445, 7);
        this.browseButton.Name = "browseButton";
        this.browseButton.Size = new System.Drawing.Size(28, 24);
        this.browseButton.TabIndex = 6;
        this.browseButton.TabStop = false;
        this.browseButton.Visible = false;
        this.browseButton.Click += new System.EventHandler(this.LookupByCode);
        // 
        // printButton
        // 
        this.printButton.Location = new System.Drawing.Point(10, 6);
        this.printButton.Name = "printButton";
        this.printButton.Size = new System.Drawing.Size(70, 23);
        this.printButton.TabIndex = 2;
        this.printButton.TabStop = false;
        this.printButton.Text = "NULL";
        this.printButton.Visible = false;
        this.printButton.Click += new System.EventHandler(this.OnItemDetailClick);
        this.printButton.Enter += new System.EventHandler(this.OpenItemThirteen);
        // 
        // branchEdit
        // 
        this.branchEdit.Enabled = false;
        this.branchEdit.Location = new System.Drawing.Point(62, 55);
        this.branchEdit.Name = "branchEdit";
        this.branchEdit.Size = new System.Drawing.Size(63, 20);
        this.branchEdit.TabIndex = 1;
        // 
        // discountEdit
        // 
        this.discountEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.discountEdit.Location = new System.Drawing.Point(367, 9);
        this.discountEdit.Name = "discountEdit";
        this.discountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.discountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.discountEdit.Properties.DisplayFormat.FormatString = "# ##0.00";
        this.discountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.discountEdit.Properties.EditFormat.FormatString = "# ##0.00";
        this.discountEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.discountEdit.Properties.Mask.EditMask = "# ##0.00";
        this.discountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.discountEdit.Size = new System.Drawing.Size(125, 20);
        this.discountEdit.TabIndex = 9;
        this.discountEdit.Visible = false;
        this.discountEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.OnSpinSuppressed);
        this.discountEdit.EditValueChanged += new System.EventHandler(this.NormalizeEditValue);
        this.discountEdit.Enter += new System.EventHandler(this.OpenItemNine);
        // 
        // customerLabel
        // 
        this.customerLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.customerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.customerLabel.Location = new System.Drawing.Point(39, 83);
        this.customerLabel.Name = "customerLabel";
        this.customerLabel.Size = new System.Drawing.Size(60, 13);
        this.customerLabel.TabIndex = 11;
        this.customerLabel.Text = "Штрих-код:";
        // 
        // customerEdit
        // 
        this.customerEdit.Location = new System.Drawing.Point(315, 9);
        this.customerEdit.Name = "customerEdit";
        this.customerEdit.Properties.ValidateOnEnterKey = true;
        this.customerEdit.Size = new System.Drawing.Size(124, 20);
        this.customerEdit.TabIndex = 5;
        this.customerEdit.Enter += new System.EventHandler(this.OpenItemOne);
        this.customerEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleLookupKey);
        // 
        // quantityEdit
        // 
        this.quantityEdit.Location = new System.Drawing.Point(315, 78);
        this.quantityEdit.Name = "quantityEdit";
        this.quantityEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.quantityEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.quantityEdit.Properties.DisplayFormat.FormatString = "# ##0.00";
        this.quantityEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.quantityEdit.Properties.Mask.EditMask = "9999999999";
        this.quantityEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.quantityEdit.Properties.ValidateOnEnterKey = true;
        this.quantityEdit.Size = new System.Drawing.Size(96, 20);
        this.quantityEdit.TabIndex = 9;
        this.quantityEdit.EditValueChanged += new System.EventHandler(this.EnsureMinimumQuantity);
        this.quantityEdit.Enter += new System.EventHandler(this.OpenItemThree);
        // 
        // logoEdit
        // 
        this.logoEdit.Location = new System.Drawing.Point(6, 6);
        this.logoEdit.Name = "logoEdit";
        this.logoEdit.Properties.NullText = "Логотип не загружен...";
        this.logoEdit.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
        this.logoEdit.Properties.ReadOnly = true;
        this.logoEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        this.logoEdit.Size = new System.Drawing.Size(115, 104);
        this.logoEdit.TabIndex = 0;
        // 
        // removeButton
        // 
        this.removeButton.Location = new System.Drawing.Point(162, 6);
        this.removeButton.Name = "removeButton";
        this.removeButton.Size = new System.Drawing.Size(70, 23);
        this.removeButton.TabIndex = 0;
        this.removeButton.TabStop = false;
        this.removeButton.Text = "Продажи";
        this.removeButton.Visible = false;
        this.removeButton.Click += new System.EventHandler(this.OnDeleteClick);
        this.removeButton.Enter += new System.EventHandler(this.OpenItemTwelve);
        // 
        // numberLabel
        // 
        this.numberLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.numberLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.numberLabel.Location = new System.Drawing.Point(367, 39);
        this.numberLabel.Name = "numberLabel";
        this.numberLabel.Size = new System.Drawing.Size(60, 13);
        this.numberLabel.TabIndex = 7;
        this.numberLabel.Text = "Кол-во/Скл:";
        this.numberLabel.Visible = false;
        // 
        // dateLabel
        // 
        this.dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dateLabel.Location = new System.Drawing.Point(39, 16);
        this.dateLabel.Name = "dateLabel";
        this.dateLabel.Size = new System.Drawing.Size(60, 13);
        this.dateLabel.TabIndex = 0;
        this.dateLabel.Text = "Штрих-код:";
        // 
        // addButton
        // 
        this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
        this.addButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        this.addButton.Location = new System.Drawing.Point(215, 53);
        this.addButton.Name = "addButton";
        this.addButton.Size = new System.Drawing.Size(28, 24);
        this.addButton.TabIndex = 4;
        this.addButton.TabStop = false;
        this.addButton.Visible = false;
        this.addButton.Click += new System.EventHandler(this.PickRecordFromDialog);
        // 
        // priceEdit
        // 
        this.priceEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.priceEdit.Enabled = false;
        this.priceEdit.Location = new System.Drawing.Point(161, 9);
        this.priceEdit.Name = "priceEdit";
        this.priceEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.priceEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.priceEdit.Properties.DisplayFormat.FormatString = "# ##0.00";
        this.priceEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.priceEdit.Properties.Mask.EditMask = "# ##0.00";
        this.priceEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.priceEdit.Size = new System.Drawing.Size(125, 20);
        this.priceEdit.TabIndex = 2;
        // 
        // remarksEdit
        // 
        this.remarksEdit.Enabled = false;
        this.remarksEdit.Location = new System.Drawing.Point(62, 32);
        this.remarksEdit.Name = "remarksEdit";
        this.remarksEdit.Size = new System.Drawing.Size(63, 20);
        this.remarksEdit.TabIndex = 22;
        // 
        // amountEdit
        // 
        this.amountEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.amountEdit.Enabled = false;
        this.amountEdit.Location = new System.Drawing.Point(161, 80);
        this.amountEdit.Name = "amountEdit";
        this.amountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.amountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.amountEdit.Properties.DisplayFormat.FormatString = "# ##0.00";
        this.amountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountEdit.Properties.Mask.EditMask = "# ##0.00";
        this.amountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.amountEdit.Size = new System.Drawing.Size(125, 20);
        this.amountEdit.TabIndex = 12;
        // 
        // referenceEdit
        // 
        this.referenceEdit.Enabled = false;
        this.referenceEdit.Location = new System.Drawing.Point(62, 9);
        this.referenceEdit.Name = "referenceEdit";
        this.referenceEdit.Size = new System.Drawing.Size(63, 20);
        this.referenceEdit.TabIndex = 21;
        // 
        // categoryEdit
        // 
        this.categoryEdit.Location = new System.Drawing.Point(315, 55);
        this.categoryEdit.Name = "categoryEdit";
        this.categoryEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.categoryEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.categoryEdit.Properties.ValidateOnEnterKey = true;
        this.categoryEdit.Size = new System.Drawing.Size(96, 20);
        this.categoryEdit.TabIndex = 8;
        this.categoryEdit.SelectedIndexChanged += new System.EventHandler(this.ParseAmountFromText);
        this.categoryEdit.Enter += new System.EventHandler(this.OpenItemTwo);
        // 
        // dateEdit
        // 
        this.dateEdit.EditValue = null;
        this.dateEdit.Location = new System.Drawing.Point(82, 32);
        this.dateEdit.Name = "dateEdit";
        this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEdit.Properties.ValidateOnEnterKey = true;
        this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEdit.Size = new System.Drawing.Size(129, 20);
        this.dateEdit.TabIndex = 2;
        this.dateEdit.EditValueChanged += new System.EventHandler(this.OnQuantityChanged);
        this.dateEdit.Enter += new System.EventHandler(this.OpenSupportPage);
        // 
        // numberEdit
        // 
        this.numberEdit.Location = new System.Drawing.Point(82, 9);
        this.numberEdit.Name = "numberEdit";
        this.numberEdit.Properties.MaxLength = 46;
        this.numberEdit.Properties.ValidateOnEnterKey = true;
        this.numberEdit.Size = new System.Drawing.Size(129, 20);
        this.numberEdit.TabIndex = 0;
        this.numberEdit.EditValueChanged += new System.EventHandler(this.OnDateChanged);
        this.numberEdit.Enter += new System.EventHandler(this.OpenManualPage);
        this.numberEdit.Leave += new System.EventHandler(this.OnSearchTextChanged);
        // 
        // gridControl
        // 
        this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridControl.Location = new System.Drawing.Point(0, 106);
        this.gridControl.MainView = this.gridView;
        this.gridControl.Name = "gridControl";
        this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.amountRepository,
        this.percentRepository,
        this.priceRepository,
        this.discountRepository,
        this.quantityRepository,
        this.itemRepository,
        this.unitRepository,
        this.expiryRepository});
        this.gridControl.Size = new System.Drawing.Size(753, 214);
        this.gridControl.TabIndex = 1;
        this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView});
        this.gridControl.Enter += new System.EventHandler(this.OnLeaveKeyPreview);
        this.gridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ForwardKeyDown);
        this.gridControl.Leave += new System.EventHandler(this.OnActivatedRefresh);
        // 
        // gridView
        // 
        this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.lineColumn,
        this.noteColumn,
        this.accountColumn,
        this.reasonColumn,
        this.codeColumn,
        this.nameColumn,
        this.unitColumn,
        this.taxCodeColumn,
        this.costColumn,
        this.projectColumn,
        this.descriptionColumn,
        this.priceColumn,
        this.quantityColumn,
        this.lotColumn,
        this.weightColumn,
        this.volumeColumn,
        this.stockColumn,
        this.discountColumn,
        this.taxColumn,
        this.anchorColumn,
        this.extraColumn,
        this.sourceColumn,
        this.commentColumn,
        this.batchColumn,
        this.costCenterColumn,
        this.marginColumn,
        this.createdColumn,
        this.modifiedColumn,
        this.statusColumn});
        this.gridView.GridControl = this.gridControl;
        this.gridView.Name = "gridView";
        this.gridView.OptionsNavigation.AutoMoveRowFocus = false;
        this.gridView.OptionsNavigation.UseTabKey = false;
        this.gridView.OptionsSelection.MultiSelect = true;
        this.gridView.OptionsView.ShowGroupPanel = false;
        this.gridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.OnRowCellClick);
        this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnCustomRowCellEdit);
        this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnPopupMenuShowing);
        this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.OnSelectionChanged);
        this.gridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.OnInitNewRow);
        this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.RecalculateOnCellChanged);
        this.gridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.UpdateAmountOnCellChanged);
        this.gridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.OnInvalidRowException);
        this.gridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ValidateRow);
        this.gridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.OnRowObjectRefresh);
        this.gridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSearchKeyDown);
        this.gridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.ValidateItemCodeEditor);
        // 
        // lineColumn
        // 
        this.lineColumn.Caption = "№";
        this.lineColumn.FieldName = "POS_ID";
        this.lineColumn.Name = "lineColumn";
        this.lineColumn.Width = 32;
        // 
        // noteColumn
        // 
        this.noteColumn.Caption = "Кол";
        this.noteColumn.FieldName = "SR_ID";
        this.noteColumn.Name = "noteColumn";
        this.noteColumn.Width = 30;
        // 
        // accountColumn
        // 
        this.accountColumn.Caption = "NAME_PRODUCT";
        this.accountColumn.FieldName = "NAME_PRODUCT";
        this.accountColumn.Name = "accountColumn";
        // 
        // reasonColumn
        // 
        this.reasonColumn.Caption = "PRINTING_TEXT";
        this.reasonColumn.FieldName = "PRINTING_TEXT";
        this.reasonColumn.Name = "reasonColumn";
        // 
        // codeColumn
        // 
        this.codeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.codeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.codeColumn.Caption = "4_Регион";
        this.codeColumn.FieldName = "CAGE_NAME";
        this.codeColumn.Name = "codeColumn";
        this.codeColumn.OptionsColumn.AllowEdit = false;
        this.codeColumn.OptionsColumn.AllowFocus = false;
        this.codeColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.codeColumn.OptionsColumn.ReadOnly = true;
        this.codeColumn.OptionsFilter.AllowAutoFilter = false;
        this.codeColumn.OptionsFilter.AllowFilter = false;
        this.codeColumn.Visible = true;
        this.codeColumn.VisibleIndex = 0;
        this.codeColumn.Width = 20;
        // 
        // nameColumn
        // 
        this.nameColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.nameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.nameColumn.Caption = "3_Упаковка";
        this.nameColumn.ColumnEdit = this.unitRepository;
        this.nameColumn.FieldName = "MARKER";
        this.nameColumn.Name = "nameColumn";
        this.nameColumn.OptionsColumn.AllowEdit = false;
        this.nameColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.nameColumn.OptionsColumn.ReadOnly = true;
        this.nameColumn.OptionsFilter.AllowAutoFilter = false;
        this.nameColumn.OptionsFilter.AllowFilter = false;
        this.nameColumn.Visible = true;
        this.nameColumn.VisibleIndex = 1;
        this.nameColumn.Width = 48;
        // 
        // unitRepository
        // 
        this.unitRepository.AutoHeight = false;
        this.unitRepository.Name = "unitRepository";
        // 
        // unitColumn
        // 
        this.unitColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.unitColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.unitColumn.Caption = "Класс";
        this.unitColumn.FieldName = "TYPE_GROUP";
        this.unitColumn.Name = "unitColumn";
        this.unitColumn.OptionsColumn.AllowEdit = false;
        this.unitColumn.OptionsColumn.AllowFocus = false;
        this.unitColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.unitColumn.OptionsColumn.ReadOnly = true;
        this.unitColumn.OptionsFilter.AllowAutoFilter = false;
        this.unitColumn.OptionsFilter.AllowFilter = false;
        this.unitColumn.Visible = true;
        this.unitColumn.VisibleIndex = 2;
        this.unitColumn.Width = 135;
        // 
        // taxCodeColumn
        // 
        this.taxCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.taxCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.taxCodeColumn.Caption = "Сорт";
        this.taxCodeColumn.FieldName = "POS_COUNT";
        this.taxCodeColumn.Name = "taxCodeColumn";
        this.taxCodeColumn.OptionsColumn.AllowEdit = false;
        this.taxCodeColumn.OptionsColumn.AllowFocus = false;
        this.taxCodeColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.taxCodeColumn.OptionsFilter.AllowAutoFilter = false;
        this.taxCodeColumn.OptionsFilter.AllowFilter = false;
        this.taxCodeColumn.Visible = true;
        this.taxCodeColumn.VisibleIndex = 3;
        this.taxCodeColumn.Width = 46;
        // 
        // costColumn
        // 
        this.costColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.costColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.costColumn.Caption = "Группа";
        this.costColumn.FieldName = "GRUPPA";
        this.costColumn.Name = "costColumn";
        this.costColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.costColumn.OptionsFilter.AllowAutoFilter = false;
        this.costColumn.OptionsFilter.AllowFilter = false;
        this.costColumn.Visible = true;
        this.costColumn.VisibleIndex = 4;
        this.costColumn.Width = 46;
        // 
        // projectColumn
        // 
        this.projectColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.projectColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.projectColumn.Caption = "Мярка";
        this.projectColumn.FieldName = "COLDIV";
        this.projectColumn.Name = "projectColumn";
        this.projectColumn.OptionsColumn.AllowEdit = false;
        this.projectColumn.OptionsColumn.AllowFocus = false;
        this.projectColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.projectColumn.OptionsFilter.AllowAutoFilter = false;
        this.projectColumn.OptionsFilter.AllowFilter = false;
        this.projectColumn.Visible = true;
        this.projectColumn.VisibleIndex = 5;
        this.projectColumn.Width = 42;
        // 
        // descriptionColumn
        // 
        this.descriptionColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.descriptionColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.descriptionColumn.Caption = "8_Цена";
        this.descriptionColumn.ColumnEdit = this.discountRepository;
        this.descriptionColumn.FieldName = "POS_PRICE";
        this.descriptionColumn.Name = "descriptionColumn";
        this.descriptionColumn.OptionsColumn.AllowEdit = false;
        this.descriptionColumn.OptionsColumn.AllowFocus = false;
        this.descriptionColumn.OptionsColumn.ReadOnly = true;
        this.descriptionColumn.OptionsFilter.AllowAutoFilter = false;
        this.descriptionColumn.OptionsFilter.AllowFilter = false;
        this.descriptionColumn.Width = 39;
        // 
        // discountRepository
        // 
        this.discountRepository.Appearance.Options.UseTextOptions = true;
        this.discountRepository.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.discountRepository.AutoHeight = false;
        this.discountRepository.DisplayFormat.FormatString = "# ##0.00";
        this.discountRepository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.discountRepository.Mask.EditMask = "# ##0.00";
        this.discountRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.discountRepository.Name = "discountRepository";
        // 
        // priceColumn
        // 
        this.priceColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.priceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.priceColumn.Caption = "GTA";
        this.priceColumn.ColumnEdit = this.itemRepository;
        this.priceColumn.FieldName = "GTA";
        this.priceColumn.Name = "priceColumn";
        this.priceColumn.OptionsColumn.AllowEdit = false;
        this.priceColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.priceColumn.OptionsColumn.ReadOnly = true;
        this.priceColumn.OptionsFilter.AllowAutoFilter = false;
        this.priceColumn.OptionsFilter.AllowFilter = false;
        this.priceColumn.Visible = true;
        this.priceColumn.VisibleIndex = 6;
        this.priceColumn.Width = 31;
        // 
        // itemRepository
        // 
        this.itemRepository.AutoHeight = false;
        this.itemRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.itemRepository.Name = "itemRepository";
        // 
        // quantityColumn
        // 
        this.quantityColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.quantityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.quantityColumn.Caption = "Общий вес";
        this.quantityColumn.ColumnEdit = this.amountRepository;
        this.quantityColumn.DisplayFormat.FormatString = "# ##0.00";
        this.quantityColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.quantityColumn.FieldName = "TOTAL";
        this.quantityColumn.Name = "quantityColumn";
        this.quantityColumn.OptionsColumn.AllowEdit = false;
        this.quantityColumn.OptionsColumn.AllowFocus = false;
        this.quantityColumn.OptionsColumn.ReadOnly = true;
        this.quantityColumn.OptionsFilter.AllowAutoFilter = false;
        this.quantityColumn.OptionsFilter.AllowFilter = false;
        this.quantityColumn.Width = 39;
        // 
        // amountRepository
        // 
        this.amountRepository.AutoHeight = false;
        this.amountRepository.Mask.EditMask = "# ##0.00";
        this.amountRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.amountRepository.Name = "amountRepository";
        // 
        // lotColumn
        // 
        this.lotColumn.Caption = "Сумма";
        this.lotColumn.FieldName = "MARGER";
        this.lotColumn.Name = "lotColumn";
        this.lotColumn.OptionsColumn.AllowEdit = false;
        this.lotColumn.OptionsColumn.AllowFocus = false;
        this.lotColumn.OptionsColumn.ReadOnly = true;
        this.lotColumn.OptionsFilter.AllowAutoFilter = false;
        this.lotColumn.OptionsFilter.AllowFilter = false;
        // 
        // weightColumn
        // 
        this.weightColumn.Caption = "Час ввода";
        this.weightColumn.DisplayFormat.FormatString = "# ##0.00";
        this.weightColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.weightColumn.FieldName = "TIME_TOVAR";
        this.weightColumn.Name = "weightColumn";
        this.weightColumn.OptionsColumn.AllowEdit = false;
        this.weightColumn.OptionsColumn.AllowFocus = false;
        this.weightColumn.OptionsColumn.ReadOnly = true;
        this.weightColumn.OptionsFilter.AllowAutoFilter = false;
        this.weightColumn.OptionsFilter.AllowFilter = false;
        // 
        // volumeColumn
        // 
        this.volumeColumn.Caption = "НДС %";
        this.volumeColumn.DisplayFormat.FormatString = "# ##0.00";
        this.volumeColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.volumeColumn.FieldName = "QR_CODE";
        this.volumeColumn.Name = "volumeColumn";
        this.volumeColumn.OptionsColumn.AllowEdit = false;
        this.volumeColumn.OptionsColumn.AllowFocus = false;
        this.volumeColumn.OptionsColumn.ReadOnly = true;
        this.volumeColumn.OptionsFilter.AllowAutoFilter = false;
        this.volumeColumn.OptionsFilter.AllowFilter = false;
        // 
        // stockColumn
        // 
        this.stockColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.stockColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.stockColumn.Caption = "НДС 6%";
        this.stockColumn.DisplayFormat.FormatString = "# ##0.00";
        this.stockColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.stockColumn.FieldName = "NDS6";
        this.stockColumn.Name = "stockColumn";
        this.stockColumn.OptionsColumn.AllowEdit = false;
        this.stockColumn.OptionsColumn.AllowFocus = false;
        this.stockColumn.OptionsColumn.ReadOnly = true;
        this.stockColumn.OptionsFilter.AllowAutoFilter = false;
        this.stockColumn.OptionsFilter.AllowFilter = false;
        this.stockColumn.Visible = true;
        this.stockColumn.VisibleIndex = 7;
        this.stockColumn.Width = 42;
        // 
        // discountColumn
        // 
        this.discountColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.discountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.discountColumn.Caption = "DISCOUNT_SUM";
        this.discountColumn.ColumnEdit = this.percentRepository;
        this.discountColumn.DisplayFormat.FormatString = "# ##0.00";
        this.discountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.discountColumn.FieldName = "DISCOUNT_SUM";
        this.discountColumn.Name = "discountColumn";
        this.discountColumn.OptionsColumn.AllowEdit = false;
        this.discountColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.discountColumn.OptionsColumn.ReadOnly = true;
        this.discountColumn.OptionsFilter.AllowAutoFilter = false;
        this.discountColumn.OptionsFilter.AllowFilter = false;
        this.discountColumn.Visible = true;
        this.discountColumn.VisibleIndex = 8;
        this.discountColumn.Width = 82;
        // 
        // percentRepository
        // 
        this.percentRepository.AutoHeight = false;
        this.percentRepository.Mask.EditMask = "# ##0.00";
        this.percentRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.percentRepository.Name = "percentRepository";
        // 
        // taxColumn
        // 
        this.taxColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.taxColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.taxColumn.Caption = "Скидка %";
        this.taxColumn.ColumnEdit = this.priceRepository;
        this.taxColumn.DisplayFormat.FormatString = "# ##0.00";
        this.taxColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.taxColumn.FieldName = "DISCOUNT";
        this.taxColumn.Name = "taxColumn";
        this.taxColumn.OptionsColumn.AllowEdit = false;
        this.taxColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.taxColumn.OptionsColumn.ReadOnly = true;
        this.taxColumn.OptionsFilter.AllowAutoFilter = false;
        this.taxColumn.OptionsFilter.AllowFilter = false;
        this.taxColumn.Visible = true;
        this.taxColumn.VisibleIndex = 9;
        this.taxColumn.Width = 32;
        // 
        // priceRepository
        // 
        this.priceRepository.AutoHeight = false;
        this.priceRepository.Mask.EditMask = "# ##0.00";
        this.priceRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.priceRepository.Name = "priceRepository";
        // 
        // anchorColumn
        // 
        this.anchorColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.anchorColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.anchorColumn.Caption = "TOTAL_SUM";
        this.anchorColumn.DisplayFormat.FormatString = "# ##0.00";
        this.anchorColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.anchorColumn.FieldName = "TOTAL_SUM";
        this.anchorColumn.Name = "anchorColumn";
        this.anchorColumn.OptionsColumn.AllowEdit = false;
        this.anchorColumn.OptionsColumn.AllowFocus = false;
        this.anchorColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.anchorColumn.OptionsColumn.ReadOnly = true;
        this.anchorColumn.OptionsFilter.AllowAutoFilter = false;
        this.anchorColumn.OptionsFilter.AllowFilter = false;
        this.anchorColumn.Visible = true;
        this.anchorColumn.VisibleIndex = 10;
        this.anchorColumn.Width = 108;
        // 
        // extraColumn
        // 
        this.extraColumn.Caption = "SUMMARIZE";
        this.extraColumn.ColumnEdit = this.quantityRepository;
        this.extraColumn.DisplayFormat.FormatString = "# ##0.00";
        this.extraColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.extraColumn.FieldName = "SUMMARIZE";
        this.extraColumn.Name = "extraColumn";
        this.extraColumn.OptionsColumn.AllowEdit = false;
        this.extraColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.extraColumn.OptionsColumn.ReadOnly = true;
        this.extraColumn.OptionsFilter.AllowAutoFilter = false;
        this.extraColumn.OptionsFilter.AllowFilter = false;
        this.extraColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
        this.extraColumn.Visible = true;
        this.extraColumn.VisibleIndex = 11;
        this.extraColumn.Width = 27;
        // 
        // quantityRepository
        // 
        this.quantityRepository.AutoHeight = false;
        this.quantityRepository.Mask.EditMask = "# ##0.00";
        this.quantityRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.quantityRepository.Name = "quantityRepository";
        // 
        // sourceColumn
        // 
        this.sourceColumn.Caption = "ART_ID";
        this.sourceColumn.FieldName = "ART_ID";
        this.sourceColumn.Name = "sourceColumn";
        // 
        // commentColumn
        // 
        this.commentColumn.Caption = "gridColumn17";
        this.commentColumn.FieldName = "ID_PROD";
        this.commentColumn.Name = "commentColumn";
        this.commentColumn.Width = 20;
        // 
        // batchColumn
        // 
        this.batchColumn.Caption = "gridColumn18";
        this.batchColumn.FieldName = "COLPACK";
        this.batchColumn.Name = "batchColumn";
        // 
        // costCenterColumn
        // 
        this.costCenterColumn.Caption = "gridColumn19";
        this.costCenterColumn.DisplayFormat.FormatString = "# ##0.00";
        this.costCenterColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.costCenterColumn.FieldName = "PROVERKA";
        this.costCenterColumn.Name = "costCenterColumn";
        this.costCenterColumn.OptionsColumn.AllowEdit = false;
        this.costCenterColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.costCenterColumn.OptionsColumn.ReadOnly = true;
        this.costCenterColumn.OptionsFilter.AllowAutoFilter = false;
        this.costCenterColumn.OptionsFilter.AllowFilter = false;
        this.costCenterColumn.Width = 60;
        // 
        // marginColumn
        // 
        this.marginColumn.AppearanceCell.Options.UseTextOptions = true;
        this.marginColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.marginColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.marginColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.marginColumn.Caption = "SHIFT_NUM";
        this.marginColumn.ColumnEdit = this.expiryRepository;
        this.marginColumn.FieldName = "POS_SHIFT_NUM";
        this.marginColumn.Name = "marginColumn";
        this.marginColumn.OptionsColumn.AllowEdit = false;
        this.marginColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.marginColumn.OptionsColumn.ReadOnly = true;
        this.marginColumn.OptionsFilter.AllowAutoFilter = false;
        this.marginColumn.OptionsFilter.AllowFilter = false;
        this.marginColumn.Visible = true;
        this.marginColumn.VisibleIndex = 12;
        // 
        // expiryRepository
        // 
        this.expiryRepository.AutoHeight = false;
        this.expiryRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.expiryRepository.Name = "expiryRepository";
        this.expiryRepository.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        // 
        // createdColumn
        // 
        this.createdColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.createdColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.createdColumn.Caption = "POS_CHEQUE_NUM";
        this.createdColumn.FieldName = "POS_CHEQUE_NUM";
        this.createdColumn.Name = "createdColumn";
        this.createdColumn.OptionsColumn.AllowEdit = false;
        this.createdColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.createdColumn.OptionsColumn.ReadOnly = true;
        this.createdColumn.OptionsFilter.AllowAutoFilter = false;
        this.createdColumn.OptionsFilter.AllowFilter = false;
        this.createdColumn.Visible = true;
        this.createdColumn.VisibleIndex = 13;
        // 
        // modifiedColumn
        // 
        this.modifiedColumn.Caption = "POS_SPRAVKA";
        this.modifiedColumn.FieldName = "POS_SPRAVKA";
        this.modifiedColumn.Name = "modifiedColumn";
        // 
        // statusColumn
        // 
        this.statusColumn.Caption = "POS_DATE_BUY";
        this.statusColumn.FieldName = "POS_DATE_BUY";
        this.statusColumn.Name = "statusColumn";
        // 
        // buttonPanel
        // 
        this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.buttonPanel.Controls.Add(this.editButton);
        this.buttonPanel.Controls.Add(this.primaryButton);
        this.buttonPanel.Controls.Add(this.secondaryButton);
        this.buttonPanel.Controls.Add(this.deleteButton);
        this.buttonPanel.Controls.Add(this.contentPanel);
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.buttonPanel.Location = new System.Drawing.Point(0, 106);
        this.buttonPanel.Name = "buttonPanel";
        this.buttonPanel.Size = new System.Drawing.Size(879, 36);
        this.buttonPanel.TabIndex = 7;
        // 
        // editButton
        // 
        this.editButton.Image = ((System.Drawing.Image)(resources.GetObject("editButton.Image")));
        this.editButton.Location = new System.Drawing.Point(187, 6);
        this.editButton.Name = "editButton";
        this.editButton.Size = new System.Drawing.Size(84, 24);
        this.editButton.TabIndex = 3;
        this.editButton.Text = "Корректир.";
        this.editButton.Click += new System.EventHandler(this.OpenSearchForm);
        this.editButton.Enter += new System.EventHandler(this.ClearSelectionFour);
        // 
        // primaryButton
        // 
        this.primaryButton.Image = ((System.Drawing.Image)(resources.GetObject("primaryButton.Image")));
        this.primaryButton.Location = new System.Drawing.Point(98, 6);
        this.primaryButton.Name = "primaryButton";
        this.primaryButton.Size = new System.Drawing.Size(84, 24);
        this.primaryButton.TabIndex = 2;
        this.primaryButton.Text = "Выдача";
        this.primaryButton.Click += new System.EventHandler(this.OnDeleteDocumentClick);
        this.primaryButton.Enter += new System.EventHandler(this.ClearSelectionThree);
        // 
        // secondaryButton
        // 
        this.secondaryButton.Image = ((System.Drawing.Image)(resources.GetObject("secondaryButton.Image")));
        this.secondaryButton.Location = new System.Drawing.Point(8, 6);
        this.secondaryButton.Name = "secondaryButton";
        this.secondaryButton.Size = new System.Drawing.Size(84, 24);
        this.secondaryButton.TabIndex = 1;
        this.secondaryButton.Text = "Новый";
        this.secondaryButton.Click += new System.EventHandler(this.OnRefreshClick);
        this.secondaryButton.Enter += new System.EventHandler(this.ClearSelectionTwo);
        // 
        // deleteButton
        // 
        this.deleteButton.Enabled = false;
        this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteButton.Image")));
        this.deleteButton.Location = new System.Drawing.Point(7, 6);
        this.deleteButton.Name = "deleteButton";
        this.deleteButton.Size = new System.Drawing.Size(84, 24);
        this.deleteButton.TabIndex = 0;
        this.deleteButton.Text = "Квитана";
        this.deleteButton.Visible = false;
        this.deleteButton.Click += new System.EventHandler(this.OnEditClick);
        this.deleteButton.Enter += new System.EventHandler(this.ClearSelectionOne);
        // 
        // contentPanel
        // 
        this.contentPanel.Controls.Add(this.cancelButton);
        this.contentPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.contentPanel.Location = new System.Drawing.Point(777, 0);
        this.contentPanel.Name = "contentPanel";
        this.contentPanel.Size = new System.Drawing.Size(102, 36);
        this.contentPanel.TabIndex = 5;
        // 
        // cancelButton
        // 
        this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("cancelButton.Image")));
        this.cancelButton.Location = new System.Drawing.Point(12, 6);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(84, 24);
        this.cancelButton.TabIndex = 0;
        this.cancelButton.Text = "Печать";
        this.cancelButton.Click += new System.EventHandler(this.OnCloseClick);
        this.cancelButton.Enter += new System.EventHandler(this.ClearSelectionFive);
        // 
        // secondaryView
        // 
        this.secondaryView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.secondaryView.Name = "secondaryView";
        this.secondaryView.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.secondaryView.OptionsView.ShowGroupPanel = false;
        // 
        // summaryView
        // 
        this.summaryView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.summaryView.Name = "summaryView";
        this.summaryView.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.summaryView.OptionsView.ShowGroupPanel = false;
        // 
        // refreshTimer
        // 
        this.refreshTimer.Enabled = true;
        this.refreshTimer.Interval = 1000;
        this.refreshTimer.Tick += new System.EventHandler(this.UpdateClockLabel);
        // 
        // headerPanel
        // 
        this.headerPanel.Controls.Add(this.previewButton);
        this.headerPanel.Controls.Add(this.accountLabel);
        this.headerPanel.Controls.Add(this.searchButton);
        this.headerPanel.Controls.Add(this.noteEdit);
        this.headerPanel.Controls.Add(this.daysSpinEdit);
        this.headerPanel.Controls.Add(this.dueDateEdit);
        this.headerPanel.Controls.Add(this.dueDateLabel);
        this.headerPanel.Controls.Add(this.descriptionEdit);
        this.headerPanel.Controls.Add(this.moveUpButton);
        this.headerPanel.Controls.Add(this.noteLabel);
        this.headerPanel.Controls.Add(this.footerPanel);
        this.headerPanel.Controls.Add(this.buttonPanel);
        this.headerPanel.Controls.Add(this.discountEdit);
        this.headerPanel.Controls.Add(this.printButton);
        this.headerPanel.Controls.Add(this.removeButton);
        this.headerPanel.Controls.Add(this.numberLabel);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.headerPanel.Location = new System.Drawing.Point(0, 320);
        this.headerPanel.Name = "headerPanel";
        this.headerPanel.Size = new System.Drawing.Size(879, 142);
        this.headerPanel.TabIndex = 0;
        // 
        // previewButton
        // 
        this.previewButton.Location = new System.Drawing.Point(86, 6);
        this.previewButton.Name = "previewButton";
        this.previewButton.Size = new System.Drawing.Size(70, 23);
        this.previewButton.TabIndex = 1;
        this.previewButton.TabStop = false;
        this.previewButton.Text = "Просмотр";
        this.previewButton.Click += new System.EventHandler(this.SaveSelectedRow);
        // 
        // accountLabel
        // 
        this.accountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.accountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.accountLabel.Location = new System.Drawing.Point(8, 60);
        this.accountLabel.Name = "accountLabel";
        this.accountLabel.Size = new System.Drawing.Size(72, 13);
        this.accountLabel.TabIndex = 6;
        this.accountLabel.Text = "Счёт:";
        // 
        // searchButton
        // 
        this.searchButton.Image = ((System.Drawing.Image)(resources.GetObject("searchButton.Image")));
        this.searchButton.Location = new System.Drawing.Point(334, 7);
        this.searchButton.Name = "searchButton";
        this.searchButton.Size = new System.Drawing.Size(27, 23);
        this.searchButton.TabIndex = 8;
        this.searchButton.Visible = false;
        this.searchButton.Click += new System.EventHandler(this.EditReferenceDialog);
        // 
        // noteEdit
        // 
        this.noteEdit.Location = new System.Drawing.Point(82, 58);
        this.noteEdit.Name = "noteEdit";
        this.noteEdit.Size = new System.Drawing.Size(100, 20);
        this.noteEdit.TabIndex = 7;
        this.noteEdit.EditValueChanged += new System.EventHandler(this.OnDiscountChanged);
        this.noteEdit.Enter += new System.EventHandler(this.OpenItemEighteen);
        // 
        // daysSpinEdit
        // 
        this.daysSpinEdit.EditValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.daysSpinEdit.Location = new System.Drawing.Point(187, 35);
        this.daysSpinEdit.Name = "daysSpinEdit";
        this.daysSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.daysSpinEdit.Properties.DisplayFormat.FormatString = "d";
        this.daysSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.daysSpinEdit.Properties.Mask.EditMask = "d";
        this.daysSpinEdit.Properties.MaxLength = 3;
        this.daysSpinEdit.Properties.MaxValue = new decimal(new int[] {
        300,
        0,
        0,
        0});
        this.daysSpinEdit.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.daysSpinEdit.Size = new System.Drawing.Size(55, 20);
        this.daysSpinEdit.TabIndex = 5;
        this.daysSpinEdit.ValueChanged += new System.EventHandler(this.AddDaysToDate);
        // 
        // dueDateEdit
        // 
        this.dueDateEdit.EditValue = null;
        this.dueDateEdit.Location = new System.Drawing.Point(82, 35);
        this.dueDateEdit.Name = "dueDateEdit";
        this.dueDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dueDateEdit.Properties.ValidateOnEnterKey = true;
        this.dueDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dueDateEdit.Size = new System.Drawing.Size(100, 20);
        this.dueDateEdit.TabIndex = 4;
        this.dueDateEdit.EditValueChanged += new System.EventHandler(this.SetDaysFromDate);
        this.dueDateEdit.Enter += new System.EventHandler(this.OpenItemSeventeen);
        // 
        // dueDateLabel
        // 
        this.dueDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dueDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dueDateLabel.Location = new System.Drawing.Point(3, 38);
        this.dueDateLabel.Name = "dueDateLabel";
        this.dueDateLabel.Size = new System.Drawing.Size(76, 13);
        this.dueDateLabel.TabIndex = 3;
        this.dueDateLabel.Text = "Срок:";
        // 
        // descriptionEdit
        // 
        this.descriptionEdit.Location = new System.Drawing.Point(82, 84);
        this.descriptionEdit.Name = "descriptionEdit";
        this.descriptionEdit.Size = new System.Drawing.Size(189, 20);
        this.descriptionEdit.TabIndex = 9;
        this.descriptionEdit.EditValueChanged += new System.EventHandler(this.OnTaxChanged);
        this.descriptionEdit.Enter += new System.EventHandler(this.OpenItemFifteen);
        // 
        // moveUpButton
        // 
        this.moveUpButton.Image = ((System.Drawing.Image)(resources.GetObject("moveUpButton.Image")));
        this.moveUpButton.Location = new System.Drawing.Point(334, 35);
        this.moveUpButton.Name = "moveUpButton";
        this.moveUpButton.Size = new System.Drawing.Size(27, 23);
        this.moveUpButton.TabIndex = 10;
        this.moveUpButton.Visible = false;
        this.moveUpButton.Click += new System.EventHandler(this.ChooseFirstNote);
        // 
        // noteLabel
        // 
        this.noteLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.noteLabel.Location = new System.Drawing.Point(3, 87);
        this.noteLabel.Name = "noteLabel";
        this.noteLabel.Size = new System.Drawing.Size(75, 13);
        this.noteLabel.TabIndex = 8;
        this.noteLabel.Text = "Примечание:";
        // 
        // footerPanel
        // 
        this.footerPanel.Controls.Add(this.amountEdit2);
        this.footerPanel.Controls.Add(this.taxableEdit);
        this.footerPanel.Controls.Add(this.duplicateButton);
        this.footerPanel.Controls.Add(this.vatAmountEdit);
        this.footerPanel.Controls.Add(this.vatAmountLabel);
        this.footerPanel.Controls.Add(this.moveDownButton);
        this.footerPanel.Controls.Add(this.amountEdit);
        this.footerPanel.Controls.Add(this.customerLabel);
        this.footerPanel.Controls.Add(this.priceEdit);
        this.footerPanel.Controls.Add(this.dateLabel);
        this.footerPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.footerPanel.Location = new System.Drawing.Point(554, 0);
        this.footerPanel.Name = "footerPanel";
        this.footerPanel.Size = new System.Drawing.Size(325, 106);
        this.footerPanel.TabIndex = 6;
        // 
        // amountEdit2
        // 
        this.amountEdit2.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.amountEdit2.Enabled = false;
        this.amountEdit2.Location = new System.Drawing.Point(105, 32);
        this.amountEdit2.Name = "amountEdit2";
        this.amountEdit2.Properties.Appearance.Options.UseTextOptions = true;
        this.amountEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.amountEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountEdit2.Properties.Mask.EditMask = "# ##0.00";
        this.amountEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.amountEdit2.Properties.ValidateOnEnterKey = true;
        this.amountEdit2.Size = new System.Drawing.Size(50, 20);
        this.amountEdit2.TabIndex = 4;
        this.amountEdit2.EditValueChanged += new System.EventHandler(this.RefreshRowsHandler);
        this.amountEdit2.Click += new System.EventHandler(this.AmountEditChanged);
        this.amountEdit2.Enter += new System.EventHandler(this.OpenTotalsAndRecalc);
        // 
        // taxableEdit
        // 
        this.taxableEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.taxableEdit.Enabled = false;
        this.taxableEdit.Location = new System.Drawing.Point(105, 10);
        this.taxableEdit.Name = "taxableEdit";
        this.taxableEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.taxableEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.taxableEdit.Properties.DisplayFormat.FormatString = "# ##0.00";
        this.taxableEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.taxableEdit.Properties.Mask.EditMask = "# ##0.00";
        this.taxableEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.taxableEdit.Size = new System.Drawing.Size(50, 20);
        this.taxableEdit.TabIndex = 1;
        // 
        // duplicateButton
        // 
        this.duplicateButton.Image = ((System.Drawing.Image)(resources.GetObject("duplicateButton.Image")));
        this.duplicateButton.Location = new System.Drawing.Point(289, 30);
        this.duplicateButton.Name = "duplicateButton";
        this.duplicateButton.Size = new System.Drawing.Size(27, 23);
        this.duplicateButton.TabIndex = 6;
        this.duplicateButton.Click += new System.EventHandler(this.ChooseThirdNote);
        // 
        // vatAmountEdit
        // 
        this.vatAmountEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.vatAmountEdit.Enabled = false;
        this.vatAmountEdit.Location = new System.Drawing.Point(161, 32);
        this.vatAmountEdit.Name = "vatAmountEdit";
        this.vatAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.vatAmountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.vatAmountEdit.Properties.DisplayFormat.FormatString = "# ##0.00";
        this.vatAmountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.vatAmountEdit.Properties.Mask.EditMask = "# ##0.00";
        this.vatAmountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.vatAmountEdit.Size = new System.Drawing.Size(125, 20);
        this.vatAmountEdit.TabIndex = 5;
        // 
        // vatAmountLabel
        // 
        this.vatAmountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.vatAmountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.vatAmountLabel.Location = new System.Drawing.Point(39, 35);
        this.vatAmountLabel.Name = "vatAmountLabel";
        this.vatAmountLabel.Size = new System.Drawing.Size(60, 13);
        this.vatAmountLabel.TabIndex = 3;
        this.vatAmountLabel.Text = "НДС:";
        // 
        // moveDownButton
        // 
        this.moveDownButton.Image = ((System.Drawing.Image)(resources.GetObject("moveDownButton.Image")));
        this.moveDownButton.Location = new System.Drawing.Point(289, 78);
        this.moveDownButton.Name = "moveDownButton";
        this.moveDownButton.Size = new System.Drawing.Size(27, 23);
        this.moveDownButton.TabIndex = 13;
        this.moveDownButton.Click += new System.EventHandler(this.ChooseSecondNote);
        // 
        // totalsPanel
        // 
        this.totalsPanel.Controls.Add(this.memoEdit);
        this.totalsPanel.Controls.Add(this.warehouseLabel);
        this.totalsPanel.Controls.Add(this.paymentComboBox);
        this.totalsPanel.Controls.Add(this.rateLabel);
        this.totalsPanel.Controls.Add(this.percentLabel);
        this.totalsPanel.Controls.Add(this.grossLabel);
        this.totalsPanel.Controls.Add(this.discountLabel);
        this.totalsPanel.Controls.Add(this.vatLabel);
        this.totalsPanel.Controls.Add(this.subtotalLabel);
        this.totalsPanel.Controls.Add(this.memoPanel);
        this.totalsPanel.Controls.Add(this.customerEdit);
        this.totalsPanel.Controls.Add(this.numberEdit);
        this.totalsPanel.Controls.Add(this.dateEdit);
        this.totalsPanel.Controls.Add(this.categoryEdit);
        this.totalsPanel.Controls.Add(this.accountLookUp);
        this.totalsPanel.Controls.Add(this.browseButton);
        this.totalsPanel.Controls.Add(this.quantityEdit);
        this.totalsPanel.Controls.Add(this.addButton);
        this.totalsPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.totalsPanel.Location = new System.Drawing.Point(0, 0);
        this.totalsPanel.Name = "totalsPanel";
        this.totalsPanel.Size = new System.Drawing.Size(879, 106);
        this.totalsPanel.TabIndex = 0;
        // 
        // memoEdit
        // 
        this.memoEdit.Location = new System.Drawing.Point(477, 9);
        this.memoEdit.Name = "memoEdit";
        this.memoEdit.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
        this.memoEdit.Properties.Appearance.Options.UseBackColor = true;
        this.memoEdit.Properties.ReadOnly = true;
        this.memoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.memoEdit.Size = new System.Drawing.Size(185, 83);
        this.memoEdit.TabIndex = 73;
        this.memoEdit.TabStop = false;
        // 
        // warehouseLabel
        // 
        this.warehouseLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.warehouseLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.warehouseLabel.Location = new System.Drawing.Point(248, 35);
        this.warehouseLabel.Name = "warehouseLabel";
        this.warehouseLabel.Size = new System.Drawing.Size(63, 13);
        this.warehouseLabel.TabIndex = 67;
        this.warehouseLabel.Text = "Под.Карта:";
        this.warehouseLabel.Visible = false;
        // 
        // paymentComboBox
        // 
        this.paymentComboBox.Location = new System.Drawing.Point(315, 32);
        this.paymentComboBox.Name = "paymentComboBox";
        this.paymentComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.paymentComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.paymentComboBox.Properties.ValidateOnEnterKey = true;
        this.paymentComboBox.Size = new System.Drawing.Size(96, 20);
        this.paymentComboBox.TabIndex = 7;
        this.paymentComboBox.Visible = false;
        this.paymentComboBox.SelectedIndexChanged += new System.EventHandler(this.OnTotalChanged);
        // 
        // rateLabel
        // 
        this.rateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.rateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.rateLabel.Location = new System.Drawing.Point(248, 81);
        this.rateLabel.Name = "rateLabel";
        this.rateLabel.Size = new System.Drawing.Size(63, 13);
        this.rateLabel.TabIndex = 7;
        this.rateLabel.Text = "Чек от РРО";
        // 
        // percentLabel
        // 
        this.percentLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.percentLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.percentLabel.Location = new System.Drawing.Point(248, 58);
        this.percentLabel.Name = "percentLabel";
        this.percentLabel.Size = new System.Drawing.Size(63, 13);
        this.percentLabel.TabIndex = 59;
        this.percentLabel.Text = "Чек приход";
        // 
        // grossLabel
        // 
        this.grossLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.grossLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.grossLabel.Location = new System.Drawing.Point(248, 12);
        this.grossLabel.Name = "grossLabel";
        this.grossLabel.Size = new System.Drawing.Size(63, 13);
        this.grossLabel.TabIndex = 58;
        this.grossLabel.Text = "Кассир    ";
        // 
        // discountLabel
        // 
        this.discountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.discountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.discountLabel.Location = new System.Drawing.Point(4, 58);
        this.discountLabel.Name = "discountLabel";
        this.discountLabel.Size = new System.Drawing.Size(76, 13);
        this.discountLabel.TabIndex = 57;
        this.discountLabel.Text = "Подразделение";
        // 
        // vatLabel
        // 
        this.vatLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.vatLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.vatLabel.Location = new System.Drawing.Point(4, 35);
        this.vatLabel.Name = "vatLabel";
        this.vatLabel.Size = new System.Drawing.Size(76, 13);
        this.vatLabel.TabIndex = 56;
        this.vatLabel.Text = "Выдача до   ";
        // 
        // subtotalLabel
        // 
        this.subtotalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.subtotalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.subtotalLabel.Location = new System.Drawing.Point(4, 12);
        this.subtotalLabel.Name = "subtotalLabel";
        this.subtotalLabel.Size = new System.Drawing.Size(76, 13);
        this.subtotalLabel.TabIndex = 55;
        this.subtotalLabel.Text = "Номер      ";
        // 
        // memoPanel
        // 
        this.memoPanel.Controls.Add(this.actionComboBox);
        this.memoPanel.Controls.Add(this.vatTypeLabel);
        this.memoPanel.Controls.Add(this.taxableLabel);
        this.memoPanel.Controls.Add(this.netLabel);
        this.memoPanel.Controls.Add(this.paymentLabel);
        this.memoPanel.Controls.Add(this.referenceEdit);
        this.memoPanel.Controls.Add(this.remarksEdit);
        this.memoPanel.Controls.Add(this.branchEdit);
        this.memoPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.memoPanel.Location = new System.Drawing.Point(744, 0);
        this.memoPanel.Name = "memoPanel";
        this.memoPanel.Size = new System.Drawing.Size(135, 106);
        this.memoPanel.TabIndex = 54;
        // 
        // actionComboBox
        // 
        this.actionComboBox.Location = new System.Drawing.Point(62, 78);
        this.actionComboBox.Name = "actionComboBox";
        this.actionComboBox.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.actionComboBox.Properties.Appearance.Options.UseFont = true;
        this.actionComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.actionComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.actionComboBox.Size = new System.Drawing.Size(63, 20);
        this.actionComboBox.TabIndex = 79;
        this.actionComboBox.SelectedIndexChanged += new System.EventHandler(this.OnActionChanged);
        this.actionComboBox.EditValueChanged += new System.EventHandler(this.RefreshAndSync);
        // 
        // vatTypeLabel
        // 
        this.vatTypeLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.vatTypeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.vatTypeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.vatTypeLabel.Location = new System.Drawing.Point(20, 81);
        this.vatTypeLabel.Name = "vatTypeLabel";
        this.vatTypeLabel.Size = new System.Drawing.Size(36, 13);
        this.vatTypeLabel.TabIndex = 80;
        this.vatTypeLabel.Text = "Вид";
        // 
        // taxableLabel
        // 
        this.taxableLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.taxableLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.taxableLabel.Location = new System.Drawing.Point(5, 58);
        this.taxableLabel.Name = "taxableLabel";
        this.taxableLabel.Size = new System.Drawing.Size(51, 13);
        this.taxableLabel.TabIndex = 63;
        this.taxableLabel.Text = "Облаг.";
        // 
        // netLabel
        // 
        this.netLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.netLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.netLabel.Location = new System.Drawing.Point(5, 35);
        this.netLabel.Name = "netLabel";
        this.netLabel.Size = new System.Drawing.Size(51, 13);
        this.netLabel.TabIndex = 61;
        this.netLabel.Text = "Вид скидки";
        // 
        // paymentLabel
        // 
        this.paymentLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.paymentLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.paymentLabel.Location = new System.Drawing.Point(5, 12);
        this.paymentLabel.Name = "paymentLabel";
        this.paymentLabel.Size = new System.Drawing.Size(51, 13);
        this.paymentLabel.TabIndex = 60;
        this.paymentLabel.Text = "Вид оплаты";
        // 
        // taxPanel
        // 
        this.taxPanel.Controls.Add(this.imageCaptionLabel);
        this.taxPanel.Controls.Add(this.logoEdit);
        this.taxPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.taxPanel.Location = new System.Drawing.Point(753, 106);
        this.taxPanel.Name = "taxPanel";
        this.taxPanel.Size = new System.Drawing.Size(126, 214);
        this.taxPanel.TabIndex = 9;
        // 
        // imageCaptionLabel
        // 
        this.imageCaptionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.imageCaptionLabel.Location = new System.Drawing.Point(10, 116);
        this.imageCaptionLabel.Name = "imageCaptionLabel";
        this.imageCaptionLabel.Size = new System.Drawing.Size(4, 13);
        this.imageCaptionLabel.TabIndex = 37;
        this.imageCaptionLabel.Text = ".";
        // 
        // EntryEditForm4
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(879, 462);
        this.Controls.Add(this.gridControl);
        this.Controls.Add(this.taxPanel);
        this.Controls.Add(this.totalsPanel);
        this.Controls.Add(this.headerPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MinimumSize = new System.Drawing.Size(680, 380);
        this.Name = "EntryEditForm4";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Продажа товара";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmFormClosing);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleFunctionKeys);
        this.Resize += new System.EventHandler(this.ResizeNotesMemo);
        ((System.ComponentModel.ISupportInitialize)(this.accountLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.branchEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.customerEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.logoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.remarksEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.referenceEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numberEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.unitRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.percentRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.expiryRepository.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.expiryRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
        this.buttonPanel.ResumeLayout(false);
        this.contentPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.secondaryView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.summaryView)).EndInit();
        this.headerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.noteEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.daysSpinEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).EndInit();
        this.footerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.taxableEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.vatAmountEdit.Properties)).EndInit();
        this.totalsPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.paymentComboBox.Properties)).EndInit();
        this.memoPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.actionComboBox.Properties)).EndInit();
        this.taxPanel.ResumeLayout(false);
        this.taxPanel.PerformLayout();
        this.ResumeLayout(false);

    }
}
