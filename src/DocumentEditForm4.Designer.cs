using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SQLite;

public sealed partial class DocumentEditForm4 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Controls.Add order sets docking priority; the grid fills the remaining space.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentEditForm4));
        this.customerLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.descriptionEdit = new DevExpress.XtraEditors.TextEdit();
        this.discountEdit2 = new DevExpress.XtraEditors.TextEdit();
        this.imageEdit = new DevExpress.XtraEditors.PictureEdit();
        this.searchButton = new DevExpress.XtraEditors.SimpleButton();
        this.notesEdit = new DevExpress.XtraEditors.MemoEdit();
        this.totalLabel = new DevExpress.XtraEditors.LabelControl();
        this.quantityLabel = new DevExpress.XtraEditors.LabelControl();
        this.valueLabel = new DevExpress.XtraEditors.LabelControl();
        this.addButton = new DevExpress.XtraEditors.SimpleButton();
        this.amountEdit = new DevExpress.XtraEditors.TextEdit();
        this.taxAmountEdit = new DevExpress.XtraEditors.TextEdit();
        this.discountEdit = new DevExpress.XtraEditors.TextEdit();
        this.referenceEdit = new DevExpress.XtraEditors.TextEdit();
        this.customerCodeEdit = new DevExpress.XtraEditors.TextEdit();
        this.documentTypeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.documentDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.codeEdit = new DevExpress.XtraEditors.TextEdit();
        this.grid = new DevExpress.XtraGrid.GridControl();
        this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.lotColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.expiryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.remarksColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.codeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.descriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitPriceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.vatColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dueColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.quantityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.codeRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.lineNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.amountRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.priceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.itemRepository = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.discountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.descriptionRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.taxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.totalColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.batchColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.priceRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.supplierColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.grossColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.commentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dateRepository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.rowStatusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.costColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.weightColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.lastColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.quantityRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.topPanel = new DevExpress.XtraEditors.PanelControl();
        this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
        this.editButton = new DevExpress.XtraEditors.SimpleButton();
        this.actionButton = new DevExpress.XtraEditors.SimpleButton();
        this.mainPanel = new System.Windows.Forms.Panel();
        this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.printButton = new DevExpress.XtraEditors.SimpleButton();
        this.summaryView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.taxView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.refreshTimer = new System.Windows.Forms.Timer(this.components);
        this.leftPanel = new System.Windows.Forms.Panel();
        this.importButton = new DevExpress.XtraEditors.SimpleButton();
        this.netTotalLabel = new DevExpress.XtraEditors.LabelControl();
        this.notesLabel = new DevExpress.XtraEditors.LabelControl();
        this.dueDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.rightPanel = new System.Windows.Forms.Panel();
        this.warehouseCaption = new DevExpress.XtraEditors.LabelControl();
        this.customerCaption = new DevExpress.XtraEditors.LabelControl();
        this.balanceEdit = new DevExpress.XtraEditors.TextEdit();
        this.grossTotalEdit = new DevExpress.XtraEditors.TextEdit();
        this.netTotalEdit = new DevExpress.XtraEditors.TextEdit();
        this.footerPanel = new System.Windows.Forms.Panel();
        this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
        this.printPreviewButton = new DevExpress.XtraEditors.SimpleButton();
        this.statusLabel = new DevExpress.XtraEditors.LabelControl();
        this.ownerEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        this.dueDateLabel = new DevExpress.XtraEditors.LabelControl();
        this.categoryEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        this.warehouseLabel = new DevExpress.XtraEditors.LabelControl();
        this.customerLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateLabel = new DevExpress.XtraEditors.LabelControl();
        this.typeLabel = new DevExpress.XtraEditors.LabelControl();
        this.numberLabel = new DevExpress.XtraEditors.LabelControl();
        this.linePanel = new System.Windows.Forms.Panel();
        this.channelEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        this.discountTypeLabel = new DevExpress.XtraEditors.LabelControl();
        this.grossTotalLabel = new DevExpress.XtraEditors.LabelControl();
        this.taxLabel = new DevExpress.XtraEditors.LabelControl();
        this.discountLabel = new DevExpress.XtraEditors.LabelControl();
        this.summaryPanel = new System.Windows.Forms.Panel();
        this.imageLabel = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.customerLookup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountEdit2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.notesEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.taxAmountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.referenceEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.customerCodeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.documentTypeCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.documentDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.documentDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.unitRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.topPanel)).BeginInit();
        this.topPanel.SuspendLayout();
        this.mainPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.summaryView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.taxView)).BeginInit();
        this.leftPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties)).BeginInit();
        this.rightPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.balanceEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grossTotalEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.netTotalEdit.Properties)).BeginInit();
        this.footerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ownerEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryEdit.Properties)).BeginInit();
        this.linePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.channelEdit.Properties)).BeginInit();
        this.summaryPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // customerLookup
        // 
        this.customerLookup.Location = new System.Drawing.Point(82, 55);
        this.customerLookup.Name = "customerLookup";
        this.customerLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
                                                                                                  });
        this.customerLookup.Properties.NullText = string.Empty;
        this.customerLookup.Size = new System.Drawing.Size(129, 20);
        this.customerLookup.TabIndex = 3;
        this.customerLookup.EditValueChanged += new System.EventHandler(this.LoadSelectedEntry);
        this.customerLookup.Enter += new System.EventHandler(this.RunMenuCommand3);
        // 
        // descriptionEdit
        // 
        this.descriptionEdit.Enabled = false;
        this.descriptionEdit.Location = new System.Drawing.Point(64, 55);
        this.descriptionEdit.Name = "descriptionEdit";
        this.descriptionEdit.Size = new System.Drawing.Size(63, 20);
        this.descriptionEdit.TabIndex = 1;
        // 
        // discountEdit2
        // 
        this.discountEdit2.Location = new System.Drawing.Point(285, 81);
        this.discountEdit2.Name = "discountEdit2";
        this.discountEdit2.Properties.Appearance.Options.UseTextOptions = true;
        this.discountEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.discountEdit2.Properties.DisplayFormat.FormatString = "c2";
        this.discountEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.discountEdit2.Properties.Mask.EditMask = "c2";
        this.discountEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.discountEdit2.Properties.ValidateOnEnterKey = true;
        this.discountEdit2.Size = new System.Drawing.Size(96, 20);
        this.discountEdit2.TabIndex = 8;
        this.discountEdit2.EditValueChanged += new System.EventHandler(this.EnsurePositiveQuantity);
        this.discountEdit2.Enter += new System.EventHandler(this.RunMenuCommand6);
        // 
        // imageEdit
        // 
        this.imageEdit.Location = new System.Drawing.Point(6, 6);
        this.imageEdit.Name = "imageEdit";
        this.imageEdit.Properties.NullText = "____.__/__ \r____\r____";
        this.imageEdit.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
        this.imageEdit.Properties.ReadOnly = true;
        this.imageEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        this.imageEdit.Size = new System.Drawing.Size(115, 104);
        this.imageEdit.TabIndex = 0;
        // 
        // searchButton
        // 
        this.searchButton.Location = new System.Drawing.Point(5, 6);
        this.searchButton.Name = "searchButton";
        this.searchButton.Size = new System.Drawing.Size(74, 23);
        this.searchButton.TabIndex = 0;
        this.searchButton.TabStop = false;
        this.searchButton.Text = "롤백(&R)";
        this.searchButton.Click += new System.EventHandler(this.OnDeleteClick);
        this.searchButton.Enter += new System.EventHandler(this.RunCommandJ);
        // 
        // notesEdit
        // 
        this.notesEdit.Location = new System.Drawing.Point(79, 58);
        this.notesEdit.Name = "notesEdit";
        this.notesEdit.Properties.ValidateOnEnterKey = true;
        this.notesEdit.Size = new System.Drawing.Size(192, 37);
        this.notesEdit.TabIndex = 2;
        this.notesEdit.EditValueChanged += new System.EventHandler(this.RefreshOnCurrencyChange);
        this.notesEdit.Enter += new System.EventHandler(this.RunCommandA);
        // 
        // totalLabel
        // 
        this.totalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.totalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.totalLabel.Location = new System.Drawing.Point(237, 78);
        this.totalLabel.Name = "totalLabel";
        this.totalLabel.Size = new System.Drawing.Size(78, 13);
        this.totalLabel.TabIndex = 9;
        this.totalLabel.Text = "세부정책-부스타운";
        // 
        // quantityLabel
        // 
        this.quantityLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.quantityLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.quantityLabel.Location = new System.Drawing.Point(239, 53);
        this.quantityLabel.Name = "quantityLabel";
        this.quantityLabel.Size = new System.Drawing.Size(76, 13);
        this.quantityLabel.TabIndex = 6;
        this.quantityLabel.Text = "세부정책-단말";
        // 
        // valueLabel
        // 
        this.valueLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.valueLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.valueLabel.Location = new System.Drawing.Point(237, 9);
        this.valueLabel.Name = "valueLabel";
        this.valueLabel.Size = new System.Drawing.Size(78, 13);
        this.valueLabel.TabIndex = 4;
        this.valueLabel.Text = "집계정책적용일";
        // 
        // addButton
        // 
        this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("qmm.Image")));
        this.addButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.addButton.Location = new System.Drawing.Point(215, 53);
        this.addButton.Name = "addButton";
        this.addButton.Size = new System.Drawing.Size(28, 24);
        this.addButton.TabIndex = 4;
        this.addButton.TabStop = false;
        this.addButton.Click += new System.EventHandler(this.SelectAccountFromDialog);
        // 
        // amountEdit
        // 
        this.amountEdit.EditValue = ((object)(new decimal(new int[] {
        0,
        0,
        0,
        0})));
        this.amountEdit.Location = new System.Drawing.Point(323, 52);
        this.amountEdit.Name = "amountEdit";
        this.amountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.amountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.amountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountEdit.Properties.Mask.EditMask = "c2";
        this.amountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.amountEdit.Properties.ValidateOnEnterKey = true;
        this.amountEdit.Size = new System.Drawing.Size(50, 20);
        this.amountEdit.TabIndex = 7;
        this.amountEdit.EditValueChanged += new System.EventHandler(this.NormalizeAbsoluteAmount);
        this.amountEdit.Click += new System.EventHandler(this.HandleAmountChanged);
        this.amountEdit.Enter += new System.EventHandler(this.RunCommandD);
        // 
        // taxAmountEdit
        // 
        this.taxAmountEdit.EditValue = ((object)(new decimal(new int[] {
        0,
        0,
        0,
        0})));
        this.taxAmountEdit.Enabled = false;
        this.taxAmountEdit.Location = new System.Drawing.Point(378, 52);
        this.taxAmountEdit.Name = "taxAmountEdit";
        this.taxAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.taxAmountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.taxAmountEdit.Properties.DisplayFormat.FormatString = "c2";
        this.taxAmountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.taxAmountEdit.Properties.Mask.EditMask = "c2";
        this.taxAmountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.taxAmountEdit.Size = new System.Drawing.Size(84, 20);
        this.taxAmountEdit.TabIndex = 8;
        // 
        // discountEdit
        // 
        this.discountEdit.EditValue = ((object)(new decimal(new int[] {
        0,
        0,
        0,
        0})));
        this.discountEdit.Enabled = false;
        this.discountEdit.Location = new System.Drawing.Point(323, 6);
        this.discountEdit.Name = "discountEdit";
        this.discountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.discountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.discountEdit.Properties.DisplayFormat.FormatString = "c2";
        this.discountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.discountEdit.Properties.Mask.EditMask = "c2";
        this.discountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.discountEdit.Size = new System.Drawing.Size(139, 20);
        this.discountEdit.TabIndex = 5;
        this.discountEdit.EditValueChanged += new System.EventHandler(this.NoOpHandler);
        // 
        // referenceEdit
        // 
        this.referenceEdit.Enabled = false;
        this.referenceEdit.Location = new System.Drawing.Point(64, 32);
        this.referenceEdit.Name = "referenceEdit";
        this.referenceEdit.Size = new System.Drawing.Size(63, 20);
        this.referenceEdit.TabIndex = 22;
        this.referenceEdit.TabStop = false;
        // 
        // customerCodeEdit
        // 
        this.customerCodeEdit.Enabled = false;
        this.customerCodeEdit.Location = new System.Drawing.Point(64, 9);
        this.customerCodeEdit.Name = "customerCodeEdit";
        this.customerCodeEdit.Size = new System.Drawing.Size(63, 20);
        this.customerCodeEdit.TabIndex = 21;
        this.customerCodeEdit.TabStop = false;
        // 
        // documentTypeCombo
        // 
        this.documentTypeCombo.Location = new System.Drawing.Point(115, 81);
        this.documentTypeCombo.Name = "documentTypeCombo";
        this.documentTypeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
                                                                                                 });
        this.documentTypeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.documentTypeCombo.Properties.ValidateOnEnterKey = true;
        this.documentTypeCombo.Size = new System.Drawing.Size(96, 20);
        this.documentTypeCombo.TabIndex = 7;
        this.documentTypeCombo.SelectedIndexChanged += new System.EventHandler(this.ApplyLookupValue);
        this.documentTypeCombo.Enter += new System.EventHandler(this.RunMenuCommand5);
        // 
        // documentDateEdit
        // 
        this.documentDateEdit.EditValue = null;
        this.documentDateEdit.Location = new System.Drawing.Point(82, 32);
        this.documentDateEdit.Name = "documentDateEdit";
        this.documentDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
                                                                                                 });
        this.documentDateEdit.Properties.ValidateOnEnterKey = true;
        this.documentDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.documentDateEdit.Size = new System.Drawing.Size(129, 20);
        this.documentDateEdit.TabIndex = 2;
        this.documentDateEdit.EditValueChanged += new System.EventHandler(this.RefreshSummaryOnChange);
        this.documentDateEdit.Enter += new System.EventHandler(this.RunMenuCommand2);
        // 
        // codeEdit
        // 
        this.codeEdit.Location = new System.Drawing.Point(82, 9);
        this.codeEdit.Name = "codeEdit";
        this.codeEdit.Properties.MaxLength = 46;
        this.codeEdit.Properties.ValidateOnEnterKey = true;
        this.codeEdit.Size = new System.Drawing.Size(129, 20);
        this.codeEdit.TabIndex = 0;
        this.codeEdit.EditValueChanged += new System.EventHandler(this.RefreshSummary);
        this.codeEdit.Enter += new System.EventHandler(this.RunMenuCommand1);
        this.codeEdit.Leave += new System.EventHandler(this.CheckLabelMatchesKey);
        // 
        // grid
        // 
        this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grid.Location = new System.Drawing.Point(0, 104);
        this.grid.MainView = this.gridView;
        this.grid.Name = "grid";
        this.grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.codeRepository,
        this.descriptionRepository,
        this.unitRepository,
        this.quantityRepository,
        this.priceRepository,
        this.itemRepository,
        this.amountRepository,
        this.dateRepository});
        this.grid.Size = new System.Drawing.Size(649, 195);
        this.grid.TabIndex = 2;
        this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView});
        this.grid.Enter += new System.EventHandler(this.SuspendKeyPreview);
        this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleEditKeyDown);
        this.grid.Leave += new System.EventHandler(this.ResumeKeyPreview);
        // 
        // gridView
        // 
        this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.lotColumn,
        this.expiryColumn,
        this.remarksColumn,
        this.codeColumn,
        this.descriptionColumn,
        this.unitColumn,
        this.unitPriceColumn,
        this.vatColumn,
        this.dueColumn,
        this.quantityColumn,
        this.lineNumberColumn,
        this.priceColumn,
        this.discountColumn,
        this.taxColumn,
        this.totalColumn,
        this.batchColumn,
        this.supplierColumn,
        this.grossColumn,
        this.commentColumn,
        this.dateColumn,
        this.rowStatusColumn,
        this.costColumn,
        this.weightColumn,
        this.lastColumn});
        this.gridView.GridControl = this.grid;
        this.gridView.Name = "gridView";
        this.gridView.OptionsNavigation.AutoMoveRowFocus = false;
        this.gridView.OptionsNavigation.UseTabKey = false;
        this.gridView.OptionsSelection.MultiSelect = true;
        this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        this.gridView.OptionsView.ShowGroupPanel = false;
        this.gridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.HandleRowCellClick);
        this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.NormalizeCellValue);
        this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.CancelPopupMenu);
        this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.OnRowSelectionChanged);
        this.gridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.PrepareNewRow);
        this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.UpdateAllowEditOnFocus);
        this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnCellValueChanged);
        this.gridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.CalculateAmountOnCellChanged);
        this.gridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.SuppressInvalidRowError);
        this.gridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ValidateGridRow);
        this.gridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.OpenDetailsOnRowObject);
        this.gridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MoveFocusOnNextKey);
        this.gridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.ValidateEditorValue);
        // 
        // lotColumn
        // 
        this.lotColumn.Caption = "NO";
        this.lotColumn.FieldName = "SORT_NO";
        this.lotColumn.Name = "lotColumn";
        this.lotColumn.OptionsColumn.AllowFocus = false;
        this.lotColumn.Width = 32;
        // 
        // expiryColumn
        // 
        this.expiryColumn.Caption = "ID";
        this.expiryColumn.FieldName = "KEY_NAME";
        this.expiryColumn.Name = "expiryColumn";
        this.expiryColumn.OptionsColumn.AllowFocus = false;
        this.expiryColumn.Width = 30;
        // 
        // remarksColumn
        // 
        this.remarksColumn.Caption = "DEVICE_ID";
        this.remarksColumn.FieldName = "DEVICE_ID";
        this.remarksColumn.Name = "remarksColumn";
        this.remarksColumn.OptionsColumn.AllowFocus = false;
        // 
        // codeColumn
        // 
        this.codeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.codeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.codeColumn.Caption = "Ser.";
        this.codeColumn.FieldName = "SEQ_NO";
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
        // descriptionColumn
        // 
        this.descriptionColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.descriptionColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.descriptionColumn.Caption = "사업자번호";
        this.descriptionColumn.FieldName = "COMPANY_NO";
        this.descriptionColumn.Name = "descriptionColumn";
        this.descriptionColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.descriptionColumn.OptionsFilter.AllowAutoFilter = false;
        this.descriptionColumn.OptionsFilter.AllowFilter = false;
        this.descriptionColumn.Visible = true;
        this.descriptionColumn.VisibleIndex = 1;
        this.descriptionColumn.Width = 44;
        // 
        // unitColumn
        // 
        this.unitColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.unitColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.unitColumn.Caption = "상호명";
        this.unitColumn.FieldName = "COMPANY_NAME";
        this.unitColumn.Name = "unitColumn";
        this.unitColumn.OptionsColumn.AllowEdit = false;
        this.unitColumn.OptionsColumn.AllowFocus = false;
        this.unitColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.unitColumn.OptionsColumn.ReadOnly = true;
        this.unitColumn.OptionsFilter.AllowAutoFilter = false;
        this.unitColumn.OptionsFilter.AllowFilter = false;
        this.unitColumn.Visible = true;
        this.unitColumn.VisibleIndex = 2;
        this.unitColumn.Width = 111;
        // 
        // unitPriceColumn
        // 
        this.unitPriceColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.unitPriceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.unitPriceColumn.Caption = "MOM2";
        this.unitPriceColumn.FieldName = "UNL_MOM2";
        this.unitPriceColumn.Name = "unitPriceColumn";
        this.unitPriceColumn.OptionsColumn.AllowEdit = false;
        this.unitPriceColumn.OptionsColumn.AllowFocus = false;
        this.unitPriceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.unitPriceColumn.OptionsFilter.AllowAutoFilter = false;
        this.unitPriceColumn.OptionsFilter.AllowFilter = false;
        this.unitPriceColumn.Visible = true;
        this.unitPriceColumn.VisibleIndex = 3;
        this.unitPriceColumn.Width = 45;
        // 
        // vatColumn
        // 
        this.vatColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.vatColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.vatColumn.Caption = "MOM4";
        this.vatColumn.FieldName = "UNL_MOM4";
        this.vatColumn.Name = "vatColumn";
        this.vatColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.vatColumn.OptionsFilter.AllowAutoFilter = false;
        this.vatColumn.OptionsFilter.AllowFilter = false;
        this.vatColumn.Visible = true;
        this.vatColumn.VisibleIndex = 4;
        this.vatColumn.Width = 45;
        // 
        // dueColumn
        // 
        this.dueColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.dueColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dueColumn.Caption = "MNO3";
        this.dueColumn.FieldName = "UNL_MNO3";
        this.dueColumn.Name = "dueColumn";
        this.dueColumn.OptionsColumn.AllowEdit = false;
        this.dueColumn.OptionsColumn.AllowFocus = false;
        this.dueColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.dueColumn.OptionsFilter.AllowAutoFilter = false;
        this.dueColumn.OptionsFilter.AllowFilter = false;
        this.dueColumn.Visible = true;
        this.dueColumn.VisibleIndex = 5;
        this.dueColumn.Width = 45;
        // 
        // quantityColumn
        // 
        this.quantityColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.quantityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.quantityColumn.Caption = "판매처";
        this.quantityColumn.ColumnEdit = this.codeRepository;
        this.quantityColumn.DisplayFormat.FormatString = "c2";
        this.quantityColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.quantityColumn.FieldName = "MAIN_WS";
        this.quantityColumn.Name = "quantityColumn";
        this.quantityColumn.OptionsColumn.AllowIncrementalSearch = false;
        this.quantityColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.quantityColumn.OptionsFilter.AllowAutoFilter = false;
        this.quantityColumn.OptionsFilter.AllowFilter = false;
        this.quantityColumn.Visible = true;
        this.quantityColumn.VisibleIndex = 6;
        this.quantityColumn.Width = 37;
        // 
        // codeRepository
        // 
        this.codeRepository.AutoHeight = false;
        this.codeRepository.Mask.EditMask = "c2";
        this.codeRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.codeRepository.Name = "codeRepository";
        // 
        // lineNumberColumn
        // 
        this.lineNumberColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.lineNumberColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lineNumberColumn.Caption = "매입처";
        this.lineNumberColumn.ColumnEdit = this.amountRepository;
        this.lineNumberColumn.FieldName = "RESUPP_CODE";
        this.lineNumberColumn.Name = "lineNumberColumn";
        this.lineNumberColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.lineNumberColumn.OptionsFilter.AllowAutoFilter = false;
        this.lineNumberColumn.OptionsFilter.AllowFilter = false;
        this.lineNumberColumn.Visible = true;
        this.lineNumberColumn.VisibleIndex = 7;
        this.lineNumberColumn.Width = 35;
        // 
        // amountRepository
        // 
        this.amountRepository.AutoHeight = false;
        this.amountRepository.Name = "amountRepository";
        // 
        // priceColumn
        // 
        this.priceColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.priceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.priceColumn.Caption = "BALJU_CODE";
        this.priceColumn.ColumnEdit = this.itemRepository;
        this.priceColumn.FieldName = "BALJU_CODE";
        this.priceColumn.Name = "priceColumn";
        this.priceColumn.OptionsColumn.AllowIncrementalSearch = false;
        this.priceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.priceColumn.OptionsFilter.AllowAutoFilter = false;
        this.priceColumn.OptionsFilter.AllowFilter = false;
        this.priceColumn.Visible = true;
        this.priceColumn.VisibleIndex = 8;
        this.priceColumn.Width = 36;
        // 
        // itemRepository
        // 
        this.itemRepository.AutoHeight = false;
        this.itemRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.itemRepository.Name = "itemRepository";
        // 
        // discountColumn
        // 
        this.discountColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.discountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.discountColumn.Caption = "PA_UNL";
        this.discountColumn.ColumnEdit = this.descriptionRepository;
        this.discountColumn.DisplayFormat.FormatString = "c2";
        this.discountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.discountColumn.FieldName = "PA_UNL";
        this.discountColumn.Name = "discountColumn";
        this.discountColumn.OptionsColumn.AllowIncrementalSearch = false;
        this.discountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.discountColumn.OptionsFilter.AllowAutoFilter = false;
        this.discountColumn.OptionsFilter.AllowFilter = false;
        this.discountColumn.Visible = true;
        this.discountColumn.VisibleIndex = 9;
        this.discountColumn.Width = 62;
        // 
        // descriptionRepository
        // 
        this.descriptionRepository.AutoHeight = false;
        this.descriptionRepository.Mask.EditMask = "c2";
        this.descriptionRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.descriptionRepository.Name = "descriptionRepository";
        // 
        // taxColumn
        // 
        this.taxColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.taxColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.taxColumn.Caption = "ET 세부정책";
        this.taxColumn.ColumnEdit = this.unitRepository;
        this.taxColumn.DisplayFormat.FormatString = "c2";
        this.taxColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.taxColumn.FieldName = "ET_UNL";
        this.taxColumn.Name = "taxColumn";
        this.taxColumn.OptionsColumn.AllowIncrementalSearch = false;
        this.taxColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.taxColumn.OptionsFilter.AllowAutoFilter = false;
        this.taxColumn.OptionsFilter.AllowFilter = false;
        this.taxColumn.Visible = true;
        this.taxColumn.VisibleIndex = 10;
        this.taxColumn.Width = 27;
        // 
        // unitRepository
        // 
        this.unitRepository.AutoHeight = false;
        this.unitRepository.Mask.EditMask = "c2";
        this.unitRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.unitRepository.Name = "unitRepository";
        // 
        // totalColumn
        // 
        this.totalColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.totalColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.totalColumn.Caption = "ACTIVE_DOL";
        this.totalColumn.DisplayFormat.FormatString = "c2";
        this.totalColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.totalColumn.FieldName = "ACTIVE_DOL";
        this.totalColumn.Name = "totalColumn";
        this.totalColumn.OptionsColumn.AllowEdit = false;
        this.totalColumn.OptionsColumn.AllowFocus = false;
        this.totalColumn.OptionsColumn.AllowIncrementalSearch = false;
        this.totalColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.totalColumn.OptionsColumn.ReadOnly = true;
        this.totalColumn.OptionsFilter.AllowAutoFilter = false;
        this.totalColumn.OptionsFilter.AllowFilter = false;
        this.totalColumn.Visible = true;
        this.totalColumn.VisibleIndex = 11;
        this.totalColumn.Width = 72;
        // 
        // batchColumn
        // 
        this.batchColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.batchColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.batchColumn.Caption = "ET 부스타운";
        this.batchColumn.ColumnEdit = this.priceRepository;
        this.batchColumn.DisplayFormat.FormatString = "c4";
        this.batchColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.batchColumn.FieldName = "BS_ET_UNL";
        this.batchColumn.Name = "batchColumn";
        this.batchColumn.OptionsColumn.AllowEdit = false;
        this.batchColumn.OptionsColumn.AllowIncrementalSearch = false;
        this.batchColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.batchColumn.OptionsColumn.ReadOnly = true;
        this.batchColumn.OptionsFilter.AllowAutoFilter = false;
        this.batchColumn.OptionsFilter.AllowFilter = false;
        this.batchColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
        this.batchColumn.Visible = true;
        this.batchColumn.VisibleIndex = 12;
        this.batchColumn.Width = 27;
        // 
        // priceRepository
        // 
        this.priceRepository.AutoHeight = false;
        this.priceRepository.Name = "priceRepository";
        // 
        // supplierColumn
        // 
        this.supplierColumn.Caption = "_SHORT_NAME";
        this.supplierColumn.FieldName = "_SHORT_NAME";
        this.supplierColumn.Name = "supplierColumn";
        this.supplierColumn.OptionsColumn.AllowFocus = false;
        // 
        // grossColumn
        // 
        this.grossColumn.Caption = "TR_VOL";
        this.grossColumn.FieldName = "TR_VOL";
        this.grossColumn.Name = "grossColumn";
        // 
        // commentColumn
        // 
        this.commentColumn.Caption = "_TR_VOL";
        this.commentColumn.DisplayFormat.FormatString = "c2";
        this.commentColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.commentColumn.FieldName = "_TR_VOL";
        this.commentColumn.Name = "commentColumn";
        this.commentColumn.OptionsColumn.AllowEdit = false;
        this.commentColumn.OptionsColumn.ReadOnly = true;
        // 
        // dateColumn
        // 
        this.dateColumn.AppearanceCell.Options.UseTextOptions = true;
        this.dateColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dateColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.dateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dateColumn.Caption = "단말별 적용일";
        this.dateColumn.ColumnEdit = this.dateRepository;
        this.dateColumn.FieldName = "EXP_UNL_DATE";
        this.dateColumn.Name = "dateColumn";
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
        this.dateRepository.Name = "dateRepository";
        this.dateRepository.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        // 
        // rowStatusColumn
        // 
        this.rowStatusColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.rowStatusColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.rowStatusColumn.Caption = "집계정책 마지막 적용일";
        this.rowStatusColumn.FieldName = "GATHER_UNL_DATE";
        this.rowStatusColumn.Name = "rowStatusColumn";
        this.rowStatusColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.rowStatusColumn.OptionsFilter.AllowAutoFilter = false;
        this.rowStatusColumn.OptionsFilter.AllowFilter = false;
        this.rowStatusColumn.Visible = true;
        this.rowStatusColumn.VisibleIndex = 14;
        // 
        // costColumn
        // 
        this.costColumn.Caption = "TO_ISU_SNO";
        this.costColumn.FieldNameSortGroup = "TO_ISU";
        this.costColumn.Name = "costColumn";
        // 
        // weightColumn
        // 
        this.weightColumn.Caption = "OSNO";
        this.weightColumn.FieldName = "OSNO";
        this.weightColumn.Name = "weightColumn";
        // 
        // lastColumn
        // 
        this.lastColumn.Caption = "_SHORT";
        this.lastColumn.FieldName = "_SHORT";
        this.lastColumn.Name = "lastColumn";
        // 
        // quantityRepository
        // 
        this.quantityRepository.Appearance.Options.UseTextOptions = true;
        this.quantityRepository.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.quantityRepository.AutoHeight = false;
        this.quantityRepository.DisplayFormat.FormatString = "c2";
        this.quantityRepository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.quantityRepository.Mask.EditMask = "c2";
        this.quantityRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.quantityRepository.Name = "quantityRepository";
        // 
        // topPanel
        // 
        this.topPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.topPanel.Controls.Add(this.deleteButton);
        this.topPanel.Controls.Add(this.editButton);
        this.topPanel.Controls.Add(this.actionButton);
        this.topPanel.Controls.Add(this.mainPanel);
        this.topPanel.Controls.Add(this.printButton);
        this.topPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.topPanel.Location = new System.Drawing.Point(0, 101);
        this.topPanel.Name = "topPanel";
        this.topPanel.Size = new System.Drawing.Size(775, 36);
        this.topPanel.TabIndex = 4;
        // 
        // deleteButton
        // 
        this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("qmo.Image")));
        this.deleteButton.Location = new System.Drawing.Point(7, 6);
        this.deleteButton.Name = "deleteButton";
        this.deleteButton.Size = new System.Drawing.Size(84, 24);
        this.deleteButton.TabIndex = 0;
        this.deleteButton.Text = "UP(Ctrl+ U)";
        this.deleteButton.Click += new System.EventHandler(this.OnNewClick);
        this.deleteButton.Enter += new System.EventHandler(this.RunEmptyCommandM);
        // 
        // editButton
        // 
        this.editButton.Image = ((System.Drawing.Image)(resources.GetObject("qmn.Image")));
        this.editButton.Location = new System.Drawing.Point(277, 6);
        this.editButton.Name = "editButton";
        this.editButton.Size = new System.Drawing.Size(84, 24);
        this.editButton.TabIndex = 3;
        this.editButton.Text = "복사(&C)";
        this.editButton.Click += new System.EventHandler(this.OpenDetailsDialog);
        this.editButton.Enter += new System.EventHandler(this.RunEmptyCommandP);
        // 
        // actionButton
        // 
        this.actionButton.Image = ((System.Drawing.Image)(resources.GetObject("qlm.Image")));
        this.actionButton.Location = new System.Drawing.Point(187, 6);
        this.actionButton.Name = "actionButton";
        this.actionButton.Size = new System.Drawing.Size(84, 24);
        this.actionButton.TabIndex = 2;
        this.actionButton.Text = "삭제(&D)";
        this.actionButton.Click += new System.EventHandler(this.OnSaveClick);
        this.actionButton.Enter += new System.EventHandler(this.RunEmptyCommandO);
        // 
        // mainPanel
        // 
        this.mainPanel.Controls.Add(this.cancelButton);
        this.mainPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.mainPanel.Location = new System.Drawing.Point(673, 0);
        this.mainPanel.Name = "mainPanel";
        this.mainPanel.Size = new System.Drawing.Size(102, 36);
        this.mainPanel.TabIndex = 4;
        // 
        // cancelButton
        // 
        this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("qln.Image")));
        this.cancelButton.Location = new System.Drawing.Point(12, 6);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(84, 24);
        this.cancelButton.TabIndex = 0;
        this.cancelButton.Text = "종료(Esc)";
        this.cancelButton.Click += new System.EventHandler(this.OnCloseClick);
        this.cancelButton.Enter += new System.EventHandler(this.RunEmptyCommandQ);
        // 
        // printButton
        // 
        this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("qlo.Image")));
        this.printButton.Location = new System.Drawing.Point(97, 6);
        this.printButton.Name = "printButton";
        this.printButton.Size = new System.Drawing.Size(84, 24);
        this.printButton.TabIndex = 1;
        this.printButton.Text = "저장(Ctrl+ S)";
        this.printButton.Click += new System.EventHandler(this.OnRefreshClick);
        this.printButton.Enter += new System.EventHandler(this.RunEmptyCommandN);
        // 
        // summaryView
        // 
        this.summaryView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.summaryView.Name = "summaryView";
        this.summaryView.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.summaryView.OptionsView.ShowGroupPanel = false;
        // 
        // taxView
        // 
        this.taxView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.taxView.Name = "taxView";
        this.taxView.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.taxView.OptionsView.ShowGroupPanel = false;
        // 
        // refreshTimer
        // 
        this.refreshTimer.Enabled = true;
        this.refreshTimer.Interval = 1000;
        this.refreshTimer.Tick += new System.EventHandler(this.ShowCurrentTime);
        // 
        // leftPanel
        // 
        this.leftPanel.Controls.Add(this.importButton);
        this.leftPanel.Controls.Add(this.netTotalLabel);
        this.leftPanel.Controls.Add(this.notesLabel);
        this.leftPanel.Controls.Add(this.dueDateEdit);
        this.leftPanel.Controls.Add(this.rightPanel);
        this.leftPanel.Controls.Add(this.topPanel);
        this.leftPanel.Controls.Add(this.searchButton);
        this.leftPanel.Controls.Add(this.notesEdit);
        this.leftPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.leftPanel.Location = new System.Drawing.Point(0, 299);
        this.leftPanel.Name = "leftPanel";
        this.leftPanel.Size = new System.Drawing.Size(775, 137);
        this.leftPanel.TabIndex = 3;
        // 
        // importButton
        // 
        this.importButton.Location = new System.Drawing.Point(84, 6);
        this.importButton.Name = "importButton";
        this.importButton.Size = new System.Drawing.Size(74, 23);
        this.importButton.TabIndex = 61;
        this.importButton.TabStop = false;
        this.importButton.Text = "취소(&C)";
        this.importButton.Click += new System.EventHandler(this.EditSelectedRow);
        // 
        // netTotalLabel
        // 
        this.netTotalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.netTotalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.netTotalLabel.Location = new System.Drawing.Point(4, 37);
        this.netTotalLabel.Name = "netTotalLabel";
        this.netTotalLabel.Size = new System.Drawing.Size(73, 13);
        this.netTotalLabel.TabIndex = 58;
        this.netTotalLabel.Text = "Expiration Date";
        // 
        // notesLabel
        // 
        this.notesLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.notesLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.notesLabel.Location = new System.Drawing.Point(0, 60);
        this.notesLabel.Name = "notesLabel";
        this.notesLabel.Size = new System.Drawing.Size(76, 13);
        this.notesLabel.TabIndex = 60;
        this.notesLabel.Text = "유료가맹점일자";
        // 
        // dueDateEdit
        // 
        this.dueDateEdit.EditValue = null;
        this.dueDateEdit.Location = new System.Drawing.Point(79, 34);
        this.dueDateEdit.Name = "dueDateEdit";
        this.dueDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
                                                                                                 });
        this.dueDateEdit.Properties.ValidateOnEnterKey = true;
        this.dueDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dueDateEdit.Size = new System.Drawing.Size(129, 20);
        this.dueDateEdit.TabIndex = 1;
        this.dueDateEdit.EditValueChanged += new System.EventHandler(this.RefreshOnRateChange);
        this.dueDateEdit.Enter += new System.EventHandler(this.RunEmptyCommandR);
        // 
        // rightPanel
        // 
        this.rightPanel.Controls.Add(this.warehouseCaption);
        this.rightPanel.Controls.Add(this.customerCaption);
        this.rightPanel.Controls.Add(this.balanceEdit);
        this.rightPanel.Controls.Add(this.grossTotalEdit);
        this.rightPanel.Controls.Add(this.netTotalEdit);
        this.rightPanel.Controls.Add(this.discountEdit);
        this.rightPanel.Controls.Add(this.taxAmountEdit);
        this.rightPanel.Controls.Add(this.amountEdit);
        this.rightPanel.Controls.Add(this.valueLabel);
        this.rightPanel.Controls.Add(this.quantityLabel);
        this.rightPanel.Controls.Add(this.totalLabel);
        this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.rightPanel.Location = new System.Drawing.Point(277, 0);
        this.rightPanel.Name = "rightPanel";
        this.rightPanel.Size = new System.Drawing.Size(498, 101);
        this.rightPanel.TabIndex = 3;
        // 
        // warehouseCaption
        // 
        this.warehouseCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.warehouseCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.warehouseCaption.Location = new System.Drawing.Point(33, 33);
        this.warehouseCaption.Name = "warehouseCaption";
        this.warehouseCaption.Size = new System.Drawing.Size(87, 13);
        this.warehouseCaption.TabIndex = 2;
        this.warehouseCaption.Text = "PA/ET 실적조회Year";
        // 
        // customerCaption
        // 
        this.customerCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.customerCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.customerCaption.Location = new System.Drawing.Point(33, 9);
        this.customerCaption.Name = "customerCaption";
        this.customerCaption.Size = new System.Drawing.Size(87, 13);
        this.customerCaption.TabIndex = 0;
        this.customerCaption.Text = "PA 가동일수계산";
        // 
        // balanceEdit
        // 
        this.balanceEdit.EditValue = ((object)(new decimal(new int[] {
        0,
        0,
        0,
        0})));
        this.balanceEdit.Enabled = false;
        this.balanceEdit.Location = new System.Drawing.Point(126, 29);
        this.balanceEdit.Name = "balanceEdit";
        this.balanceEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.balanceEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.balanceEdit.Properties.DisplayFormat.FormatString = "c2";
        this.balanceEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.balanceEdit.Properties.Mask.EditMask = "c2";
        this.balanceEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.balanceEdit.Size = new System.Drawing.Size(105, 20);
        this.balanceEdit.TabIndex = 3;
        // 
        // grossTotalEdit
        // 
        this.grossTotalEdit.EditValue = ((object)(new decimal(new int[] {
        0,
        0,
        0,
        0})));
        this.grossTotalEdit.Enabled = false;
        this.grossTotalEdit.Location = new System.Drawing.Point(126, 6);
        this.grossTotalEdit.Name = "grossTotalEdit";
        this.grossTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.grossTotalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.grossTotalEdit.Properties.DisplayFormat.FormatString = "c2";
        this.grossTotalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.grossTotalEdit.Properties.Mask.EditMask = "c2";
        this.grossTotalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.grossTotalEdit.Size = new System.Drawing.Size(105, 20);
        this.grossTotalEdit.TabIndex = 1;
        // 
        // netTotalEdit
        // 
        this.netTotalEdit.EditValue = ((object)(new decimal(new int[] {
        0,
        0,
        0,
        0})));
        this.netTotalEdit.Enabled = false;
        this.netTotalEdit.Location = new System.Drawing.Point(323, 75);
        this.netTotalEdit.Name = "netTotalEdit";
        this.netTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.netTotalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.netTotalEdit.Properties.DisplayFormat.FormatString = "c2";
        this.netTotalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.netTotalEdit.Properties.Mask.EditMask = "c2";
        this.netTotalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.netTotalEdit.Size = new System.Drawing.Size(139, 20);
        this.netTotalEdit.TabIndex = 10;
        // 
        // footerPanel
        // 
        this.footerPanel.Controls.Add(this.memoEdit);
        this.footerPanel.Controls.Add(this.printPreviewButton);
        this.footerPanel.Controls.Add(this.statusLabel);
        this.footerPanel.Controls.Add(this.ownerEdit);
        this.footerPanel.Controls.Add(this.dueDateLabel);
        this.footerPanel.Controls.Add(this.categoryEdit);
        this.footerPanel.Controls.Add(this.warehouseLabel);
        this.footerPanel.Controls.Add(this.customerLabel);
        this.footerPanel.Controls.Add(this.dateLabel);
        this.footerPanel.Controls.Add(this.typeLabel);
        this.footerPanel.Controls.Add(this.numberLabel);
        this.footerPanel.Controls.Add(this.linePanel);
        this.footerPanel.Controls.Add(this.codeEdit);
        this.footerPanel.Controls.Add(this.documentDateEdit);
        this.footerPanel.Controls.Add(this.documentTypeCombo);
        this.footerPanel.Controls.Add(this.customerLookup);
        this.footerPanel.Controls.Add(this.discountEdit2);
        this.footerPanel.Controls.Add(this.addButton);
        this.footerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.footerPanel.Location = new System.Drawing.Point(0, 0);
        this.footerPanel.Name = "footerPanel";
        this.footerPanel.Size = new System.Drawing.Size(775, 104);
        this.footerPanel.TabIndex = 0;
        // 
        // memoEdit
        // 
        this.memoEdit.Location = new System.Drawing.Point(411, 7);
        this.memoEdit.Name = "memoEdit";
        this.memoEdit.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
        this.memoEdit.Properties.Appearance.Options.UseBackColor = true;
        this.memoEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.memoEdit.Properties.ReadOnly = true;
        this.memoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.memoEdit.Size = new System.Drawing.Size(223, 90);
        this.memoEdit.TabIndex = 74;
        this.memoEdit.TabStop = false;
        // 
        // printPreviewButton
        // 
        this.printPreviewButton.Image = ((System.Drawing.Image)(resources.GetObject("qog.Image")));
        this.printPreviewButton.Location = new System.Drawing.Point(253, 54);
        this.printPreviewButton.Name = "printPreviewButton";
        this.printPreviewButton.Size = new System.Drawing.Size(152, 23);
        this.printPreviewButton.TabIndex = 66;
        this.printPreviewButton.TabStop = false;
        this.printPreviewButton.Text = "Export Unl Sort SET.";
        this.printPreviewButton.Click += new System.EventHandler(this.SubmitImportDialog);
        // 
        // statusLabel
        // 
        this.statusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.statusLabel.Location = new System.Drawing.Point(242, 35);
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Size = new System.Drawing.Size(63, 13);
        this.statusLabel.TabIndex = 65;
        this.statusLabel.Text = "Export_Way";
        // 
        // ownerEdit
        // 
        this.ownerEdit.Location = new System.Drawing.Point(309, 32);
        this.ownerEdit.Name = "ownerEdit";
        this.ownerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
                                                                                                 });
        this.ownerEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.ownerEdit.Properties.ValidateOnEnterKey = true;
        this.ownerEdit.Size = new System.Drawing.Size(96, 20);
        this.ownerEdit.TabIndex = 6;
        this.ownerEdit.SelectedIndexChanged += new System.EventHandler(this.RefreshOnTotalChange);
        // 
        // dueDateLabel
        // 
        this.dueDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dueDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dueDateLabel.Location = new System.Drawing.Point(242, 12);
        this.dueDateLabel.Name = "dueDateLabel";
        this.dueDateLabel.Size = new System.Drawing.Size(63, 13);
        this.dueDateLabel.TabIndex = 63;
        this.dueDateLabel.Text = "작업종류코드";
        // 
        // categoryEdit
        // 
        this.categoryEdit.Location = new System.Drawing.Point(309, 9);
        this.categoryEdit.Name = "categoryEdit";
        this.categoryEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
                                                                                                 });
        this.categoryEdit.Properties.ReadOnly = true;
        this.categoryEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.categoryEdit.Properties.ValidateOnEnterKey = true;
        this.categoryEdit.Size = new System.Drawing.Size(96, 20);
        this.categoryEdit.TabIndex = 5;
        this.categoryEdit.Enter += new System.EventHandler(this.RunCommandS);
        // 
        // warehouseLabel
        // 
        this.warehouseLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.warehouseLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.warehouseLabel.Location = new System.Drawing.Point(216, 84);
        this.warehouseLabel.Name = "warehouseLabel";
        this.warehouseLabel.Size = new System.Drawing.Size(63, 13);
        this.warehouseLabel.TabIndex = 60;
        this.warehouseLabel.Text = "정책적용일자";
        // 
        // customerLabel
        // 
        this.customerLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.customerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.customerLabel.Location = new System.Drawing.Point(48, 84);
        this.customerLabel.Name = "customerLabel";
        this.customerLabel.Size = new System.Drawing.Size(63, 13);
        this.customerLabel.TabIndex = 59;
        this.customerLabel.Text = "80자 미만만!";
        // 
        // dateLabel
        // 
        this.dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dateLabel.Location = new System.Drawing.Point(4, 58);
        this.dateLabel.Name = "dateLabel";
        this.dateLabel.Size = new System.Drawing.Size(76, 13);
        this.dateLabel.TabIndex = 57;
        this.dateLabel.Text = "Expiration Status";
        // 
        // typeLabel
        // 
        this.typeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.typeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.typeLabel.Location = new System.Drawing.Point(4, 35);
        this.typeLabel.Name = "typeLabel";
        this.typeLabel.Size = new System.Drawing.Size(76, 13);
        this.typeLabel.TabIndex = 56;
        this.typeLabel.Text = "Export Unl.";
        // 
        // numberLabel
        // 
        this.numberLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.numberLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.numberLabel.Location = new System.Drawing.Point(4, 12);
        this.numberLabel.Name = "numberLabel";
        this.numberLabel.Size = new System.Drawing.Size(76, 13);
        this.numberLabel.TabIndex = 55;
        this.numberLabel.Text = "Device ID";
        // 
        // linePanel
        // 
        this.linePanel.Controls.Add(this.channelEdit);
        this.linePanel.Controls.Add(this.discountTypeLabel);
        this.linePanel.Controls.Add(this.grossTotalLabel);
        this.linePanel.Controls.Add(this.taxLabel);
        this.linePanel.Controls.Add(this.discountLabel);
        this.linePanel.Controls.Add(this.customerCodeEdit);
        this.linePanel.Controls.Add(this.referenceEdit);
        this.linePanel.Controls.Add(this.descriptionEdit);
        this.linePanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.linePanel.Location = new System.Drawing.Point(640, 0);
        this.linePanel.Name = "linePanel";
        this.linePanel.Size = new System.Drawing.Size(135, 104);
        this.linePanel.TabIndex = 11;
        // 
        // channelEdit
        // 
        this.channelEdit.Location = new System.Drawing.Point(64, 77);
        this.channelEdit.Name = "channelEdit";
        this.channelEdit.Properties.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.channelEdit.Properties.Appearance.Options.UseFont = true;
        this.channelEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
                                                                                                 });
        this.channelEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.channelEdit.Size = new System.Drawing.Size(63, 20);
        this.channelEdit.TabIndex = 79;
        this.channelEdit.SelectedIndexChanged += new System.EventHandler(this.UpdateEditorVisibility);
        // 
        // discountTypeLabel
        // 
        this.discountTypeLabel.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.discountTypeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.discountTypeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.discountTypeLabel.Location = new System.Drawing.Point(22, 80);
        this.discountTypeLabel.Name = "discountTypeLabel";
        this.discountTypeLabel.Size = new System.Drawing.Size(36, 13);
        this.discountTypeLabel.TabIndex = 80;
        this.discountTypeLabel.Text = "OP : ";
        // 
        // grossTotalLabel
        // 
        this.grossTotalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.grossTotalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.grossTotalLabel.Location = new System.Drawing.Point(11, 58);
        this.grossTotalLabel.Name = "grossTotalLabel";
        this.grossTotalLabel.Size = new System.Drawing.Size(47, 13);
        this.grossTotalLabel.TabIndex = 66;
        this.grossTotalLabel.Text = "PA versin";
        // 
        // taxLabel
        // 
        this.taxLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.taxLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.taxLabel.Location = new System.Drawing.Point(9, 35);
        this.taxLabel.Name = "taxLabel";
        this.taxLabel.Size = new System.Drawing.Size(49, 13);
        this.taxLabel.TabIndex = 61;
        this.taxLabel.Text = "단말 버전";
        // 
        // discountLabel
        // 
        this.discountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.discountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.discountLabel.Location = new System.Drawing.Point(9, 12);
        this.discountLabel.Name = "discountLabel";
        this.discountLabel.Size = new System.Drawing.Size(49, 13);
        this.discountLabel.TabIndex = 60;
        this.discountLabel.Text = "단말 금액";
        // 
        // summaryPanel
        // 
        this.summaryPanel.Controls.Add(this.imageLabel);
        this.summaryPanel.Controls.Add(this.imageEdit);
        this.summaryPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.summaryPanel.Location = new System.Drawing.Point(649, 104);
        this.summaryPanel.Name = "summaryPanel";
        this.summaryPanel.Size = new System.Drawing.Size(126, 195);
        this.summaryPanel.TabIndex = 9;
        // 
        // imageLabel
        // 
        this.imageLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.imageLabel.Location = new System.Drawing.Point(10, 116);
        this.imageLabel.Name = "imageLabel";
        this.imageLabel.Size = new System.Drawing.Size(4, 13);
        this.imageLabel.TabIndex = 37;
        this.imageLabel.Text = "tags";
        // 
        // DocumentEditForm4
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(775, 436);
        this.Controls.Add(this.grid);
        this.Controls.Add(this.summaryPanel);
        this.Controls.Add(this.footerPanel);
        this.Controls.Add(this.leftPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.Name = "ExportUnlSuccess";
        this.Text = "Export Unl정책 설정";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmFormClosing);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleFormKeyDown);
        this.Resize += new System.EventHandler(this.UpdateGridWidth);
        ((System.ComponentModel.ISupportInitialize)(this.customerLookup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountEdit2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.notesEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.taxAmountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.referenceEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.customerCodeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.documentTypeCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.documentDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.documentDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.unitRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.topPanel)).EndInit();
        this.topPanel.ResumeLayout(false);
        this.mainPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.summaryView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.taxView)).EndInit();
        this.leftPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dueDateEdit.Properties)).EndInit();
        this.rightPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.balanceEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grossTotalEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.netTotalEdit.Properties)).EndInit();
        this.footerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ownerEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryEdit.Properties)).EndInit();
        this.linePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.channelEdit.Properties)).EndInit();
        this.summaryPanel.ResumeLayout(false);
        this.summaryPanel.PerformLayout();
        this.ResumeLayout(false);

    }
}
