using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class RecordEditForm3 : XtraForm
{
    /// <summary>
    /// Builds all controls; each BeginInit or SuspendLayout needs its matching EndInit or
    /// ResumeLayout.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordEditForm3));
        this.accountEdit = new DevExpress.XtraEditors.LookUpEdit();
        this.settingsEdit = new DevExpress.XtraEditors.TextEdit();
        this.quantityEdit = new DevExpress.XtraEditors.TextEdit();
        this.photoEdit = new DevExpress.XtraEditors.PictureEdit();
        this.searchButton = new DevExpress.XtraEditors.SimpleButton();
        this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
        this.addButton = new DevExpress.XtraEditors.SimpleButton();
        this.operatorEdit = new DevExpress.XtraEditors.TextEdit();
        this.referenceEdit = new DevExpress.XtraEditors.TextEdit();
        this.typeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.dateEdit = new DevExpress.XtraEditors.DateEdit();
        this.codeEdit = new DevExpress.XtraEditors.TextEdit();
        this.itemsGrid = new DevExpress.XtraGrid.GridControl();
        this.itemsView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.indexColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.flagColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.keyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.lookupColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.numberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.itemColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.codeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.ownerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.articleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.sortColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.noteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.noteRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.typeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.typeRepository = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.priceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.priceRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.discountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.discountRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.totalColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.amountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.amountRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.statusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.createdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.modifiedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.approvedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.ratingColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dateRepository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.commentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.transactionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.categoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.labelColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.optionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.remarkColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.extraColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.batchColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.expiryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.detailColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.timeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.argu = new DevExpress.XtraGrid.Columns.GridColumn();
        this.quantityRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.codeRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.percentRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.optionsPanel = new System.Windows.Forms.Panel();
        this.footerPanel = new System.Windows.Forms.Panel();
        this.printCountEdit = new DevExpress.XtraEditors.TextEdit();
        this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
        this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
        this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.modeButton = new DevExpress.XtraEditors.SimpleButton();
        this.closePanel = new System.Windows.Forms.Panel();
        this.optionButton = new DevExpress.XtraEditors.SimpleButton();
        this.submitButton = new DevExpress.XtraEditors.SimpleButton();
        this.secondaryView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.tertiaryView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.clockTimer = new System.Windows.Forms.Timer(this.components);
        this.bottomPanel = new System.Windows.Forms.Panel();
        this.clearButton = new DevExpress.XtraEditors.SimpleButton();
        this.confirmButton = new DevExpress.XtraEditors.SimpleButton();
        this.importButton = new DevExpress.XtraEditors.SimpleButton();
        this.memoLabel = new DevExpress.XtraEditors.LabelControl();
        this.rightPanel = new System.Windows.Forms.Panel();
        this.totalCostLabel = new DevExpress.XtraEditors.LabelControl();
        this.subtotalLabel = new DevExpress.XtraEditors.LabelControl();
        this.totalCostEdit = new DevExpress.XtraEditors.TextEdit();
        this.subtotalEdit = new DevExpress.XtraEditors.TextEdit();
        this.totalQuantityEdit = new DevExpress.XtraEditors.TextEdit();
        this.headerPanel = new System.Windows.Forms.Panel();
        this.notesMemo = new DevExpress.XtraEditors.MemoEdit();
        this.browseButton = new DevExpress.XtraEditors.SimpleButton();
        this.ownerLabel = new DevExpress.XtraEditors.LabelControl();
        this.roleCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.categoryLabel = new DevExpress.XtraEditors.LabelControl();
        this.choiceCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.typeCaptionLabel = new DevExpress.XtraEditors.LabelControl();
        this.typeLabel = new DevExpress.XtraEditors.LabelControl();
        this.accountLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateLabel = new DevExpress.XtraEditors.LabelControl();
        this.codeLabel = new DevExpress.XtraEditors.LabelControl();
        this.infoPanel = new System.Windows.Forms.Panel();
        this.actionCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.branchLabel = new DevExpress.XtraEditors.LabelControl();
        this.noteLabel = new DevExpress.XtraEditors.LabelControl();
        this.quantityLabel = new DevExpress.XtraEditors.LabelControl();
        this.priceLabel = new DevExpress.XtraEditors.LabelControl();
        this.photoPanel = new System.Windows.Forms.Panel();
        this.statusLabel = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.accountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.settingsEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.photoEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.operatorEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.referenceEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.typeCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemsView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.unitRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.typeRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
        this.buttonPanel.SuspendLayout();
        this.closePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.secondaryView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tertiaryView)).BeginInit();
        this.bottomPanel.SuspendLayout();
        this.rightPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.totalCostEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.subtotalEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.totalQuantityEdit.Properties)).BeginInit();
        this.headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.notesMemo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.roleCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.choiceCombo.Properties)).BeginInit();
        this.infoPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.actionCombo.Properties)).BeginInit();
        this.photoPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // accountEdit
        // 
        this.accountEdit.Location = new System.Drawing.Point(82, 55);
        this.accountEdit.Name = StringTable.ains(1114700555);
        this.accountEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.accountEdit.Properties.NullText = string.Empty;
        this.accountEdit.Size = new System.Drawing.Size(129, 20);
        this.accountEdit.TabIndex = 3;
        this.accountEdit.Enter += new System.EventHandler(this.OpenThirdModule);
        this.accountEdit.Validated += new System.EventHandler(this.SyncAccountText);
        // 
        // settingsEdit
        // 
        this.settingsEdit.Enabled = false;
        this.settingsEdit.Location = new System.Drawing.Point(64, 55);
        this.settingsEdit.Name = StringTable.ains(1114700962);
        this.settingsEdit.Size = new System.Drawing.Size(63, 20);
        this.settingsEdit.TabIndex = 1;
        // 
        // quantityEdit
        // 
        this.quantityEdit.Location = new System.Drawing.Point(536, 32);
        this.quantityEdit.Name = StringTable.ains(1114701136);
        this.quantityEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.quantityEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.quantityEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.quantityEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.quantityEdit.Properties.Mask.EditMask = StringTable.ains(1114701132);
        this.quantityEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.quantityEdit.Properties.ValidateOnEnterKey = true;
        this.quantityEdit.Size = new System.Drawing.Size(96, 20);
        this.quantityEdit.TabIndex = 12;
        this.quantityEdit.EditValueChanged += new System.EventHandler(this.OnConfirmQuantity);
        this.quantityEdit.Enter += new System.EventHandler(this.OpenSixthModule);
        // 
        // photoEdit
        // 
        this.photoEdit.Location = new System.Drawing.Point(6, 6);
        this.photoEdit.Name = StringTable.ains(1114781018);
        this.photoEdit.Properties.NullText = StringTable.ains(1114781000);
        this.photoEdit.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
        this.photoEdit.Properties.ReadOnly = true;
        this.photoEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        this.photoEdit.Size = new System.Drawing.Size(115, 104);
        this.photoEdit.TabIndex = 0;
        // 
        // searchButton
        // 
        this.searchButton.Location = new System.Drawing.Point(5, 6);
        this.searchButton.Name = StringTable.ains(1114641730);
        this.searchButton.Size = new System.Drawing.Size(69, 23);
        this.searchButton.TabIndex = 0;
        this.searchButton.TabStop = false;
        this.searchButton.Text = StringTable.ains(1114641783);
        this.searchButton.Click += new System.EventHandler(this.OnDeleteRowClick);
        this.searchButton.Enter += new System.EventHandler(this.OpenAuditFromContext);
        // 
        // memoEdit
        // 
        this.memoEdit.Location = new System.Drawing.Point(78, 38);
        this.memoEdit.Name = StringTable.ains(1114701124);
        this.memoEdit.Properties.ValidateOnEnterKey = true;
        this.memoEdit.Size = new System.Drawing.Size(192, 37);
        this.memoEdit.TabIndex = 7;
        this.memoEdit.EditValueChanged += new System.EventHandler(this.OnRefreshRequested);
        this.memoEdit.Enter += new System.EventHandler(this.OpenSeventhModule);
        // 
        // addButton
        // 
        this.addButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115470783))));
        this.addButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.addButton.Location = new System.Drawing.Point(243, 54);
        this.addButton.Name = StringTable.ains(1115469913);
        this.addButton.Size = new System.Drawing.Size(27, 23);
        this.addButton.TabIndex = 5;
        this.addButton.TabStop = false;
        this.addButton.Click += new System.EventHandler(this.PickAccount);
        // 
        // operatorEdit
        // 
        this.operatorEdit.Enabled = false;
        this.operatorEdit.Location = new System.Drawing.Point(64, 32);
        this.operatorEdit.Name = StringTable.ains(1114701174);
        this.operatorEdit.Size = new System.Drawing.Size(63, 20);
        this.operatorEdit.TabIndex = 22;
        this.operatorEdit.TabStop = false;
        // 
        // referenceEdit
        // 
        this.referenceEdit.Enabled = false;
        this.referenceEdit.Location = new System.Drawing.Point(64, 9);
        this.referenceEdit.Name = StringTable.ains(1114701154);
        this.referenceEdit.Size = new System.Drawing.Size(63, 20);
        this.referenceEdit.TabIndex = 21;
        this.referenceEdit.TabStop = false;
        // 
        // typeCombo
        // 
        this.typeCombo.Location = new System.Drawing.Point(536, 9);
        this.typeCombo.Name = StringTable.ains(1114685293);
        this.typeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.typeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.typeCombo.Properties.ValidateOnEnterKey = true;
        this.typeCombo.Size = new System.Drawing.Size(96, 20);
        this.typeCombo.TabIndex = 11;
        this.typeCombo.SelectedIndexChanged += new System.EventHandler(this.LoadPriceFromCatalog);
        this.typeCombo.Enter += new System.EventHandler(this.OpenFifthModule);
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
        this.dateEdit.Size = new System.Drawing.Size(129, 20);
        this.dateEdit.TabIndex = 2;
        this.dateEdit.EditValueChanged += new System.EventHandler(this.OnRecalcRequested);
        this.dateEdit.Enter += new System.EventHandler(this.OpenSecondModule);
        // 
        // codeEdit
        // 
        this.codeEdit.Location = new System.Drawing.Point(82, 9);
        this.codeEdit.Name = StringTable.ains(1114701069);
        this.codeEdit.Properties.MaxLength = 46;
        this.codeEdit.Properties.ValidateOnEnterKey = true;
        this.codeEdit.Size = new System.Drawing.Size(129, 20);
        this.codeEdit.TabIndex = 0;
        this.codeEdit.EditValueChanged += new System.EventHandler(this.OnTotalsRequested);
        this.codeEdit.Enter += new System.EventHandler(this.OpenFirstModule);
        this.codeEdit.Leave += new System.EventHandler(this.CheckSearchText);
        // 
        // itemsGrid
        // 
        this.itemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.itemsGrid.Location = new System.Drawing.Point(0, 104);
        this.itemsGrid.MainView = this.itemsView;
        this.itemsGrid.Name = StringTable.ains(1114686157);
        this.itemsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.unitRepository,
            this.priceRepository,
            this.discountRepository,
            this.amountRepository,
            this.typeRepository,
            this.noteRepository,
            this.dateRepository,
            this.quantityRepository,
            this.codeRepository,
            this.percentRepository});
        this.itemsGrid.Size = new System.Drawing.Size(649, 225);
        this.itemsGrid.TabIndex = 2;
        this.itemsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.itemsView});
        this.itemsGrid.Enter += new System.EventHandler(this.SuspendKeyPreviewAndOpen);
        this.itemsGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleDeleteKey);
        this.itemsGrid.Leave += new System.EventHandler(this.ResumeKeyPreview);
        // 
        // itemsView
        // 
        this.itemsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.indexColumn,
            this.flagColumn,
            this.keyColumn,
            this.lookupColumn,
            this.numberColumn,
            this.itemColumn,
            this.codeColumn,
            this.ownerColumn,
            this.articleColumn,
            this.sortColumn,
            this.unitColumn,
            this.noteColumn,
            this.typeColumn,
            this.priceColumn,
            this.discountColumn,
            this.totalColumn,
            this.amountColumn,
            this.statusColumn,
            this.createdColumn,
            this.modifiedColumn,
            this.approvedColumn,
            this.ratingColumn,
            this.dateColumn,
            this.commentColumn,
            this.transactionColumn,
            this.categoryColumn,
            this.labelColumn,
            this.optionColumn,
            this.remarkColumn,
            this.extraColumn,
            this.batchColumn,
            this.expiryColumn,
            this.detailColumn,
            this.timeColumn,
            this.argu});
        this.itemsView.GridControl = this.itemsGrid;
        this.itemsView.Name = StringTable.ains(1114686202);
        this.itemsView.OptionsNavigation.AutoMoveRowFocus = false;
        this.itemsView.OptionsNavigation.UseTabKey = false;
        this.itemsView.OptionsSelection.MultiSelect = true;
        this.itemsView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        this.itemsView.OptionsView.ShowGroupPanel = false;
        this.itemsView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.NormalizeCellValues);
        this.itemsView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.BlockGridPopupMenu);
        this.itemsView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.OnSelectionChanged);
        this.itemsView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.CancelEditIfNonZero);
        this.itemsView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.OnInitNewRow);
        this.itemsView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.UpdateKeyColumnEditable);
        this.itemsView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnCellValueChanged);
        this.itemsView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.RefreshRowTotals);
        this.itemsView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.SuppressInvalidRowError);
        this.itemsView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.OnValidateRow);
        this.itemsView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.RefreshAfterRowChange);
        this.itemsView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleNextKeyDown);
        this.itemsView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.OnValidateEditor);
        // 
        // indexColumn
        // 
        this.indexColumn.Caption = StringTable.ains(1114641807);
        this.indexColumn.FieldName = StringTable.ains(1114679833);
        this.indexColumn.Name = StringTable.ains(1114641855);
        this.indexColumn.OptionsColumn.AllowFocus = false;
        this.indexColumn.Width = 32;
        // 
        // flagColumn
        // 
        this.flagColumn.Caption = StringTable.ains(1114641825);
        this.flagColumn.FieldName = StringTable.ains(1114638846);
        this.flagColumn.Name = StringTable.ains(1114640976);
        this.flagColumn.OptionsColumn.AllowFocus = false;
        this.flagColumn.Width = 30;
        // 
        // keyColumn
        // 
        this.keyColumn.Caption = StringTable.ains(1114682231);
        this.keyColumn.FieldName = StringTable.ains(1114682231);
        this.keyColumn.Name = StringTable.ains(1115376995);
        // 
        // lookupColumn
        // 
        this.lookupColumn.Caption = StringTable.ains(1114769599);
        this.lookupColumn.FieldName = StringTable.ains(1114769599);
        this.lookupColumn.Name = StringTable.ains(1115377011);
        this.lookupColumn.OptionsColumn.AllowFocus = false;
        // 
        // numberColumn
        // 
        this.numberColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.numberColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.numberColumn.Caption = StringTable.ains(1114640960);
        this.numberColumn.FieldName = StringTable.ains(1114698683);
        this.numberColumn.Name = StringTable.ains(1114641017);
        this.numberColumn.OptionsColumn.AllowEdit = false;
        this.numberColumn.OptionsColumn.AllowFocus = false;
        this.numberColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.numberColumn.OptionsColumn.ReadOnly = true;
        this.numberColumn.OptionsFilter.AllowAutoFilter = false;
        this.numberColumn.OptionsFilter.AllowFilter = false;
        this.numberColumn.Visible = true;
        this.numberColumn.VisibleIndex = 0;
        this.numberColumn.Width = 23;
        // 
        // itemColumn
        // 
        this.itemColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.itemColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.itemColumn.Caption = StringTable.ains(1114737465);
        this.itemColumn.FieldName = StringTable.ains(1114663675);
        this.itemColumn.Name = StringTable.ains(1114737449);
        this.itemColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.itemColumn.OptionsFilter.AllowAutoFilter = false;
        this.itemColumn.OptionsFilter.AllowFilter = false;
        this.itemColumn.Visible = true;
        this.itemColumn.VisibleIndex = 1;
        this.itemColumn.Width = 64;
        // 
        // codeColumn
        // 
        this.codeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.codeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.codeColumn.Caption = StringTable.ains(1114686122);
        this.codeColumn.FieldName = StringTable.ains(1114645252);
        this.codeColumn.Name = StringTable.ains(1114643526);
        this.codeColumn.OptionsColumn.AllowEdit = false;
        this.codeColumn.OptionsColumn.AllowFocus = false;
        this.codeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.codeColumn.OptionsColumn.ReadOnly = true;
        this.codeColumn.OptionsFilter.AllowAutoFilter = false;
        this.codeColumn.OptionsFilter.AllowFilter = false;
        this.codeColumn.Visible = true;
        this.codeColumn.VisibleIndex = 2;
        this.codeColumn.Width = 177;
        // 
        // ownerColumn
        // 
        this.ownerColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.ownerColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.ownerColumn.Caption = StringTable.ains(1114663572);
        this.ownerColumn.FieldName = StringTable.ains(1114663320);
        this.ownerColumn.Name = StringTable.ains(1114737602);
        this.ownerColumn.OptionsColumn.AllowEdit = false;
        this.ownerColumn.OptionsColumn.AllowFocus = false;
        this.ownerColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.ownerColumn.OptionsFilter.AllowAutoFilter = false;
        this.ownerColumn.OptionsFilter.AllowFilter = false;
        this.ownerColumn.Visible = true;
        this.ownerColumn.VisibleIndex = 3;
        this.ownerColumn.Width = 76;
        // 
        // articleColumn
        // 
        this.articleColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.articleColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.articleColumn.Caption = StringTable.ains(1114700467);
        this.articleColumn.FieldName = StringTable.ains(1115415788);
        this.articleColumn.Name = StringTable.ains(1114848252);
        this.articleColumn.OptionsColumn.AllowIncrementalSearch = false;
        this.articleColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.articleColumn.OptionsFilter.AllowAutoFilter = false;
        this.articleColumn.OptionsFilter.AllowFilter = false;
        this.articleColumn.Visible = true;
        this.articleColumn.VisibleIndex = 4;
        this.articleColumn.Width = 76;
        // 
        // sortColumn
        // 
        this.sortColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.sortColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.sortColumn.Caption = StringTable.ains(1114700248);
        this.sortColumn.FieldName = StringTable.ains(1114676363);
        this.sortColumn.Name = StringTable.ains(1114737590);
        this.sortColumn.OptionsColumn.AllowEdit = false;
        this.sortColumn.OptionsColumn.AllowFocus = false;
        this.sortColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.sortColumn.OptionsFilter.AllowAutoFilter = false;
        this.sortColumn.OptionsFilter.AllowFilter = false;
        this.sortColumn.Visible = true;
        this.sortColumn.VisibleIndex = 5;
        this.sortColumn.Width = 45;
        // 
        // unitColumn
        // 
        this.unitColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.unitColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.unitColumn.Caption = StringTable.ains(1114698715);
        this.unitColumn.ColumnEdit = this.unitRepository;
        this.unitColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.unitColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.unitColumn.FieldName = StringTable.ains(1114698715);
        this.unitColumn.Name = StringTable.ains(1114737652);
        this.unitColumn.OptionsColumn.AllowIncrementalSearch = false;
        this.unitColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.unitColumn.OptionsFilter.AllowAutoFilter = false;
        this.unitColumn.OptionsFilter.AllowFilter = false;
        this.unitColumn.Visible = true;
        this.unitColumn.VisibleIndex = 6;
        this.unitColumn.Width = 44;
        // 
        // unitRepository
        // 
        this.unitRepository.AutoHeight = false;
        this.unitRepository.Mask.EditMask = StringTable.ains(1114674954);
        this.unitRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.unitRepository.Name = StringTable.ains(1114757526);
        // 
        // noteColumn
        // 
        this.noteColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.noteColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.noteColumn.Caption = StringTable.ains(1115524241);
        this.noteColumn.ColumnEdit = this.noteRepository;
        this.noteColumn.FieldName = StringTable.ains(1115466156);
        this.noteColumn.Name = StringTable.ains(1115469232);
        this.noteColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.noteColumn.OptionsFilter.AllowAutoFilter = false;
        this.noteColumn.OptionsFilter.AllowFilter = false;
        this.noteColumn.Visible = true;
        this.noteColumn.VisibleIndex = 7;
        this.noteColumn.Width = 41;
        // 
        // noteRepository
        // 
        this.noteRepository.AutoHeight = false;
        this.noteRepository.Name = StringTable.ains(1115469222);
        // 
        // typeColumn
        // 
        this.typeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.typeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.typeColumn.Caption = StringTable.ains(1114663655);
        this.typeColumn.ColumnEdit = this.typeRepository;
        this.typeColumn.FieldName = StringTable.ains(1114663655);
        this.typeColumn.Name = StringTable.ains(1114737553);
        this.typeColumn.OptionsColumn.AllowIncrementalSearch = false;
        this.typeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.typeColumn.OptionsFilter.AllowAutoFilter = false;
        this.typeColumn.OptionsFilter.AllowFilter = false;
        this.typeColumn.Visible = true;
        this.typeColumn.VisibleIndex = 8;
        this.typeColumn.Width = 36;
        // 
        // typeRepository
        // 
        this.typeRepository.AutoHeight = false;
        this.typeRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.typeRepository.Name = StringTable.ains(1114757561);
        // 
        // priceColumn
        // 
        this.priceColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.priceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.priceColumn.Caption = StringTable.ains(1114663786);
        this.priceColumn.ColumnEdit = this.priceRepository;
        this.priceColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.priceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.priceColumn.FieldName = StringTable.ains(1114663786);
        this.priceColumn.Name = StringTable.ains(1114737540);
        this.priceColumn.OptionsColumn.AllowIncrementalSearch = false;
        this.priceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.priceColumn.OptionsFilter.AllowAutoFilter = false;
        this.priceColumn.OptionsFilter.AllowFilter = false;
        this.priceColumn.Width = 47;
        // 
        // priceRepository
        // 
        this.priceRepository.AutoHeight = false;
        this.priceRepository.Mask.EditMask = StringTable.ains(1114674954);
        this.priceRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.priceRepository.Name = StringTable.ains(1114757545);
        // 
        // discountColumn
        // 
        this.discountColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.discountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.discountColumn.Caption = StringTable.ains(1114760798);
        this.discountColumn.ColumnEdit = this.discountRepository;
        this.discountColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.discountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.discountColumn.FieldName = StringTable.ains(1114760780);
        this.discountColumn.Name = StringTable.ains(1114760827);
        this.discountColumn.OptionsColumn.AllowIncrementalSearch = false;
        this.discountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.discountColumn.OptionsFilter.AllowAutoFilter = false;
        this.discountColumn.OptionsFilter.AllowFilter = false;
        this.discountColumn.Width = 30;
        // 
        // discountRepository
        // 
        this.discountRepository.AutoHeight = false;
        this.discountRepository.Mask.EditMask = StringTable.ains(1114674954);
        this.discountRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.discountRepository.Name = StringTable.ains(1114760811);
        // 
        // totalColumn
        // 
        this.totalColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.totalColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.totalColumn.Caption = StringTable.ains(1114637804);
        this.totalColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.totalColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.totalColumn.FieldName = StringTable.ains(1114637804);
        this.totalColumn.Name = StringTable.ains(1114760734);
        this.totalColumn.OptionsColumn.AllowEdit = false;
        this.totalColumn.OptionsColumn.AllowFocus = false;
        this.totalColumn.OptionsColumn.AllowIncrementalSearch = false;
        this.totalColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.totalColumn.OptionsColumn.ReadOnly = true;
        this.totalColumn.OptionsFilter.AllowAutoFilter = false;
        this.totalColumn.OptionsFilter.AllowFilter = false;
        this.totalColumn.Width = 70;
        // 
        // amountColumn
        // 
        this.amountColumn.Caption = StringTable.ains(1114760704);
        this.amountColumn.ColumnEdit = this.amountRepository;
        this.amountColumn.DisplayFormat.FormatString = StringTable.ains(1114760766);
        this.amountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountColumn.FieldName = StringTable.ains(1114760759);
        this.amountColumn.Name = StringTable.ains(1114760739);
        this.amountColumn.OptionsColumn.AllowIncrementalSearch = false;
        this.amountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.amountColumn.OptionsFilter.AllowAutoFilter = false;
        this.amountColumn.OptionsFilter.AllowFilter = false;
        this.amountColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
        this.amountColumn.Width = 30;
        // 
        // amountRepository
        // 
        this.amountRepository.AutoHeight = false;
        this.amountRepository.Name = StringTable.ains(1114760915);
        // 
        // statusColumn
        // 
        this.statusColumn.Caption = StringTable.ains(1115372050);
        this.statusColumn.FieldName = StringTable.ains(1115372050);
        this.statusColumn.Name = StringTable.ains(1115376941);
        this.statusColumn.OptionsColumn.AllowFocus = false;
        // 
        // createdColumn
        // 
        this.createdColumn.Caption = StringTable.ains(1115377140);
        this.createdColumn.FieldName = StringTable.ains(1114833634);
        this.createdColumn.Name = StringTable.ains(1115377124);
        // 
        // modifiedColumn
        // 
        this.modifiedColumn.Caption = StringTable.ains(1115388222);
        this.modifiedColumn.FieldName = StringTable.ains(1114769751);
        this.modifiedColumn.Name = StringTable.ains(1115388205);
        // 
        // approvedColumn
        // 
        this.approvedColumn.Caption = StringTable.ains(1115469950);
        this.approvedColumn.FieldName = StringTable.ains(1114769789);
        this.approvedColumn.Name = StringTable.ains(1115388357);
        // 
        // ratingColumn
        // 
        this.ratingColumn.Caption = StringTable.ains(1115377033);
        this.ratingColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.ratingColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.ratingColumn.FieldName = StringTable.ains(1115372093);
        this.ratingColumn.Name = StringTable.ains(1115377084);
        this.ratingColumn.OptionsColumn.AllowEdit = false;
        this.ratingColumn.OptionsColumn.ReadOnly = true;
        // 
        // dateColumn
        // 
        this.dateColumn.AppearanceCell.Options.UseTextOptions = true;
        this.dateColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dateColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.dateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dateColumn.Caption = StringTable.ains(1114887476);
        this.dateColumn.ColumnEdit = this.dateRepository;
        this.dateColumn.FieldName = StringTable.ains(1114887458);
        this.dateColumn.Name = StringTable.ains(1115377060);
        this.dateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.dateColumn.OptionsFilter.AllowAutoFilter = false;
        this.dateColumn.OptionsFilter.AllowFilter = false;
        this.dateColumn.Visible = true;
        this.dateColumn.VisibleIndex = 9;
        // 
        // dateRepository
        // 
        this.dateRepository.AutoHeight = false;
        this.dateRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateRepository.Name = StringTable.ains(1115376215);
        this.dateRepository.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        // 
        // transactionColumn
        this.transactionColumn.Name = "transactionColumn";
        // 
        // categoryColumn
        this.categoryColumn.Name = "categoryColumn";
        // 
        // labelColumn
        this.labelColumn.Name = "labelColumn";
        // 
        // optionColumn
        this.optionColumn.Name = "optionColumn";
        // 
        // remarkColumn
        this.remarkColumn.Name = "remarkColumn";
        // 
        // extraColumn
        this.extraColumn.Name = "extraColumn";
        // 
        // batchColumn
        this.batchColumn.Name = "batchColumn";
        // 
        // expiryColumn
        this.expiryColumn.Name = "expiryColumn";
        // 
        // detailColumn
        this.detailColumn.Name = "detailColumn";
        // 
        // timeColumn
        this.timeColumn.Name = "timeColumn";
        // 
        // argu
        this.argu.Name = "argu";
        // 
        // quantityRepository
        this.quantityRepository.AutoHeight = false;
        this.quantityRepository.Name = "quantityRepository";
        // 
        // codeRepository
        this.codeRepository.AutoHeight = false;
        this.codeRepository.Name = "codeRepository";
        // 
        // percentRepository
        this.percentRepository.AutoHeight = false;
        this.percentRepository.Name = "percentRepository";
        // 
        // optionsPanel
        this.optionsPanel.Location = new System.Drawing.Point(560, 4);
        this.optionsPanel.Name = "optionsPanel";
        this.optionsPanel.Size = new System.Drawing.Size(80, 24);
        // 
        // footerPanel
        this.footerPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.footerPanel.Name = "footerPanel";
        this.footerPanel.Size = new System.Drawing.Size(8, 60);
        // 
        // printCountEdit
        this.printCountEdit.Location = new System.Drawing.Point(4, 4);
        this.printCountEdit.Name = "arho";
        this.printCountEdit.Size = new System.Drawing.Size(60, 20);
        this.printCountEdit.Visible = false;
        // 
        // commentColumn
        // 
        this.commentColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.commentColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.commentColumn.Caption = StringTable.ains(1114887647);
        this.commentColumn.FieldName = StringTable.ains(1114771203);
        this.commentColumn.Name = StringTable.ains(1115376197);
        this.commentColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.commentColumn.OptionsFilter.AllowAutoFilter = false;
        this.commentColumn.OptionsFilter.AllowFilter = false;
        this.commentColumn.Visible = true;
        this.commentColumn.VisibleIndex = 10;
        // 
        // buttonPanel
        // 
        this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.buttonPanel.Controls.Add(this.deleteButton);
        this.buttonPanel.Controls.Add(this.cancelButton);
        this.buttonPanel.Controls.Add(this.modeButton);
        this.buttonPanel.Controls.Add(this.closePanel);
        this.buttonPanel.Controls.Add(this.submitButton);
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.buttonPanel.Location = new System.Drawing.Point(0, 82);
        this.buttonPanel.Name = StringTable.ains(1114701104);
        this.buttonPanel.Size = new System.Drawing.Size(775, 36);
        this.buttonPanel.TabIndex = 4;
        // 
        // deleteButton
        // 
        this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114701097))));
        this.deleteButton.Location = new System.Drawing.Point(7, 6);
        this.deleteButton.Name = StringTable.ains(1114701279);
        this.deleteButton.Size = new System.Drawing.Size(84, 24);
        this.deleteButton.TabIndex = 0;
        this.deleteButton.Text = StringTable.ains(1114701263);
        this.deleteButton.Click += new System.EventHandler(this.OnCancelClick);
        this.deleteButton.Enter += new System.EventHandler(this.ClearModuleOne);
        // 
        // cancelButton
        // 
        this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686724))));
        this.cancelButton.Location = new System.Drawing.Point(277, 6);
        this.cancelButton.Name = StringTable.ains(1114686761);
        this.cancelButton.Size = new System.Drawing.Size(84, 24);
        this.cancelButton.TabIndex = 3;
        this.cancelButton.Text = StringTable.ains(1114686936);
        this.cancelButton.Click += new System.EventHandler(this.OpenNotes);
        this.cancelButton.Enter += new System.EventHandler(this.ClearModuleFour);
        // 
        // modeButton
        // 
        this.modeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114677104))));
        this.modeButton.Location = new System.Drawing.Point(187, 6);
        this.modeButton.Name = StringTable.ains(1114677093);
        this.modeButton.Size = new System.Drawing.Size(84, 24);
        this.modeButton.TabIndex = 2;
        this.modeButton.Text = StringTable.ains(1114684971);
        this.modeButton.Click += new System.EventHandler(this.OnSaveClick);
        this.modeButton.Enter += new System.EventHandler(this.ClearModuleThree);
        // 
        // closePanel
        // 
        this.closePanel.Controls.Add(this.optionButton);
        this.closePanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.closePanel.Location = new System.Drawing.Point(673, 0);
        this.closePanel.Name = StringTable.ains(1114701308);
        this.closePanel.Size = new System.Drawing.Size(102, 36);
        this.closePanel.TabIndex = 4;
        // 
        // optionButton
        // 
        this.optionButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.optionButton.Location = new System.Drawing.Point(12, 6);
        this.optionButton.Name = StringTable.ains(1114686969);
        this.optionButton.Size = new System.Drawing.Size(84, 24);
        this.optionButton.TabIndex = 0;
        this.optionButton.Text = StringTable.ains(1114686952);
        this.optionButton.Click += new System.EventHandler(this.OnCloseClick);
        this.optionButton.Enter += new System.EventHandler(this.ClearModuleFive);
        // 
        // submitButton
        // 
        this.submitButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114684967))));
        this.submitButton.Location = new System.Drawing.Point(97, 6);
        this.submitButton.Name = StringTable.ains(1114676547);
        this.submitButton.Size = new System.Drawing.Size(84, 24);
        this.submitButton.TabIndex = 1;
        this.submitButton.Text = StringTable.ains(1114676595);
        this.submitButton.Click += new System.EventHandler(this.OnFormLoad2);
        this.submitButton.Enter += new System.EventHandler(this.ClearModuleTwo);
        // 
        // secondaryView
        // 
        this.secondaryView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.secondaryView.Name = StringTable.ains(1114701301);
        this.secondaryView.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.secondaryView.OptionsView.ShowGroupPanel = false;
        // 
        // tertiaryView
        // 
        this.tertiaryView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.tertiaryView.Name = StringTable.ains(1114701215);
        this.tertiaryView.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.tertiaryView.OptionsView.ShowGroupPanel = false;
        // 
        // clockTimer
        // 
        this.clockTimer.Enabled = true;
        this.clockTimer.Interval = 1000;
        this.clockTimer.Tick += new System.EventHandler(this.UpdateClock);
        // 
        // bottomPanel
        // 
        this.bottomPanel.Controls.Add(this.clearButton);
        this.bottomPanel.Controls.Add(this.footerPanel);
        this.bottomPanel.Controls.Add(this.printCountEdit);
        this.bottomPanel.Controls.Add(this.confirmButton);
        this.bottomPanel.Controls.Add(this.importButton);
        this.bottomPanel.Controls.Add(this.memoLabel);
        this.bottomPanel.Controls.Add(this.rightPanel);
        this.bottomPanel.Controls.Add(this.buttonPanel);
        this.bottomPanel.Controls.Add(this.searchButton);
        this.bottomPanel.Controls.Add(this.memoEdit);
        this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.bottomPanel.Location = new System.Drawing.Point(0, 329);
        this.bottomPanel.Name = StringTable.ains(1114701199);
        this.bottomPanel.Size = new System.Drawing.Size(775, 118);
        this.bottomPanel.TabIndex = 3;
        // 
        // clearButton
        // 
        this.clearButton.Location = new System.Drawing.Point(305, 6);
        this.clearButton.Name = StringTable.ains(1115376161);
        this.clearButton.Size = new System.Drawing.Size(74, 23);
        this.clearButton.TabIndex = 1;
        this.clearButton.TabStop = false;
        this.clearButton.Text = StringTable.ains(1115376337);
        this.clearButton.Click += new System.EventHandler(this.EditSelectedRecord);
        // 
        // confirmButton
        // 
        this.confirmButton.Location = new System.Drawing.Point(80, 6);
        this.confirmButton.Name = StringTable.ains(1115469931);
        this.confirmButton.Size = new System.Drawing.Size(69, 23);
        this.confirmButton.TabIndex = 2;
        this.confirmButton.TabStop = false;
        this.confirmButton.Text = StringTable.ains(1114986741);
        this.confirmButton.Visible = false;
        this.confirmButton.Click += new System.EventHandler(this.AddItemLine);
        // 
        // importButton
        // 
        this.importButton.Location = new System.Drawing.Point(230, 6);
        this.importButton.Name = StringTable.ains(1114898090);
        this.importButton.Size = new System.Drawing.Size(69, 23);
        this.importButton.TabIndex = 3;
        this.importButton.TabStop = false;
        this.importButton.Text = StringTable.ains(1114898265);
        this.importButton.Click += new System.EventHandler(this.OpenDetailForm);
        // 
        // memoLabel
        // 
        this.memoLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.memoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.memoLabel.Location = new System.Drawing.Point(-1, 40);
        this.memoLabel.Name = StringTable.ains(1114686650);
        this.memoLabel.Size = new System.Drawing.Size(76, 13);
        this.memoLabel.TabIndex = 6;
        this.memoLabel.Text = StringTable.ains(1114701240);
        // 
        // rightPanel
        // 
        this.rightPanel.Controls.Add(this.totalCostLabel);
        this.rightPanel.Controls.Add(this.subtotalLabel);
        this.rightPanel.Controls.Add(this.totalCostEdit);
        this.rightPanel.Controls.Add(this.subtotalEdit);
        this.rightPanel.Controls.Add(this.totalQuantityEdit);
        this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.rightPanel.Location = new System.Drawing.Point(536, 0);
        this.rightPanel.Name = StringTable.ains(1114641690);
        this.rightPanel.Size = new System.Drawing.Size(239, 82);
        this.rightPanel.TabIndex = 3;
        // 
        // totalCostLabel
        // 
        this.totalCostLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.totalCostLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.totalCostLabel.Location = new System.Drawing.Point(14, 36);
        this.totalCostLabel.Name = StringTable.ains(1114778928);
        this.totalCostLabel.Size = new System.Drawing.Size(87, 13);
        this.totalCostLabel.TabIndex = 2;
        this.totalCostLabel.Text = StringTable.ains(1115524226);
        // 
        // subtotalLabel
        // 
        this.subtotalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.subtotalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.subtotalLabel.Location = new System.Drawing.Point(14, 12);
        this.subtotalLabel.Name = StringTable.ains(1114757321);
        this.subtotalLabel.Size = new System.Drawing.Size(87, 13);
        this.subtotalLabel.TabIndex = 0;
        this.subtotalLabel.Text = StringTable.ains(1115468350);
        // 
        // totalCostEdit
        // 
        this.totalCostEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
        this.totalCostEdit.Enabled = false;
        this.totalCostEdit.Location = new System.Drawing.Point(107, 32);
        this.totalCostEdit.Name = StringTable.ains(1115468325);
        this.totalCostEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.totalCostEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.totalCostEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.totalCostEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.totalCostEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.totalCostEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.totalCostEdit.Size = new System.Drawing.Size(123, 20);
        this.totalCostEdit.TabIndex = 3;
        // 
        // subtotalEdit
        // 
        this.subtotalEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
        this.subtotalEdit.Enabled = false;
        this.subtotalEdit.Location = new System.Drawing.Point(107, 9);
        this.subtotalEdit.Name = StringTable.ains(1115376267);
        this.subtotalEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.subtotalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.subtotalEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.subtotalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.subtotalEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.subtotalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.subtotalEdit.Size = new System.Drawing.Size(123, 20);
        this.subtotalEdit.TabIndex = 1;
        // 
        // totalQuantityEdit
        // 
        this.totalQuantityEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
        this.totalQuantityEdit.Enabled = false;
        this.totalQuantityEdit.Location = new System.Drawing.Point(107, 55);
        this.totalQuantityEdit.Name = StringTable.ains(1114645490);
        this.totalQuantityEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.totalQuantityEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.totalQuantityEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.totalQuantityEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.totalQuantityEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
        this.totalQuantityEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.totalQuantityEdit.Size = new System.Drawing.Size(123, 20);
        this.totalQuantityEdit.TabIndex = 14;
        // 
        // headerPanel
        // 
        this.headerPanel.Controls.Add(this.notesMemo);
        this.headerPanel.Controls.Add(this.optionsPanel);
        this.headerPanel.Controls.Add(this.addButton);
        this.headerPanel.Controls.Add(this.browseButton);
        this.headerPanel.Controls.Add(this.ownerLabel);
        this.headerPanel.Controls.Add(this.roleCombo);
        this.headerPanel.Controls.Add(this.categoryLabel);
        this.headerPanel.Controls.Add(this.choiceCombo);
        this.headerPanel.Controls.Add(this.typeCaptionLabel);
        this.headerPanel.Controls.Add(this.typeLabel);
        this.headerPanel.Controls.Add(this.accountLabel);
        this.headerPanel.Controls.Add(this.dateLabel);
        this.headerPanel.Controls.Add(this.codeLabel);
        this.headerPanel.Controls.Add(this.infoPanel);
        this.headerPanel.Controls.Add(this.codeEdit);
        this.headerPanel.Controls.Add(this.dateEdit);
        this.headerPanel.Controls.Add(this.typeCombo);
        this.headerPanel.Controls.Add(this.accountEdit);
        this.headerPanel.Controls.Add(this.quantityEdit);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.headerPanel.Location = new System.Drawing.Point(0, 0);
        this.headerPanel.Name = StringTable.ains(1114686948);
        this.headerPanel.Size = new System.Drawing.Size(775, 104);
        this.headerPanel.TabIndex = 0;
        // 
        // notesMemo
        // 
        this.notesMemo.Location = new System.Drawing.Point(464, 8);
        this.notesMemo.Name = StringTable.ains(1115376624);
        this.notesMemo.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
        this.notesMemo.Properties.Appearance.Options.UseBackColor = true;
        this.notesMemo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.notesMemo.Properties.ReadOnly = true;
        this.notesMemo.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.notesMemo.Size = new System.Drawing.Size(170, 90);
        this.notesMemo.TabIndex = 75;
        this.notesMemo.TabStop = false;
        // 
        // browseButton
        // 
        this.browseButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115457033))));
        this.browseButton.Location = new System.Drawing.Point(215, 54);
        this.browseButton.Name = StringTable.ains(1115457072);
        this.browseButton.Size = new System.Drawing.Size(27, 23);
        this.browseButton.TabIndex = 4;
        this.browseButton.TabStop = false;
        this.browseButton.ToolTip = StringTable.ains(1115457057);
        this.browseButton.Click += new System.EventHandler(this.HandleNoOpChange);
        // 
        // ownerLabel
        // 
        this.ownerLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.ownerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.ownerLabel.Location = new System.Drawing.Point(248, 35);
        this.ownerLabel.Name = StringTable.ains(1114685228);
        this.ownerLabel.Size = new System.Drawing.Size(63, 13);
        this.ownerLabel.TabIndex = 65;
        this.ownerLabel.Text = StringTable.ains(1115457357);
        // 
        // roleCombo
        // 
        this.roleCombo.Location = new System.Drawing.Point(315, 32);
        this.roleCombo.Name = StringTable.ains(1114696488);
        this.roleCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.roleCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.roleCombo.Properties.ValidateOnEnterKey = true;
        this.roleCombo.Size = new System.Drawing.Size(143, 20);
        this.roleCombo.TabIndex = 10;
        this.roleCombo.SelectedIndexChanged += new System.EventHandler(this.OnRecomputeRequested);
        // 
        // categoryLabel
        // 
        this.categoryLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.categoryLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.categoryLabel.Location = new System.Drawing.Point(248, 12);
        this.categoryLabel.Name = StringTable.ains(1114685154);
        this.categoryLabel.Size = new System.Drawing.Size(63, 13);
        this.categoryLabel.TabIndex = 63;
        this.categoryLabel.Text = StringTable.ains(1114641871);
        // 
        // choiceCombo
        // 
        this.choiceCombo.Location = new System.Drawing.Point(315, 9);
        this.choiceCombo.Name = StringTable.ains(1115468440);
        this.choiceCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.choiceCombo.Properties.ReadOnly = true;
        this.choiceCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.choiceCombo.Properties.ValidateOnEnterKey = true;
        this.choiceCombo.Size = new System.Drawing.Size(143, 20);
        this.choiceCombo.TabIndex = 9;
        this.choiceCombo.Enter += new System.EventHandler(this.OpenLastModule);
        // 
        // typeCaptionLabel
        // 
        this.typeCaptionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.typeCaptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.typeCaptionLabel.Location = new System.Drawing.Point(500, 35);
        this.typeCaptionLabel.Name = StringTable.ains(1114700690);
        this.typeCaptionLabel.Size = new System.Drawing.Size(33, 13);
        this.typeCaptionLabel.TabIndex = 60;
        this.typeCaptionLabel.Text = StringTable.ains(1114700387);
        // 
        // typeLabel
        // 
        this.typeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.typeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.typeLabel.Location = new System.Drawing.Point(469, 12);
        this.typeLabel.Name = StringTable.ains(1114685248);
        this.typeLabel.Size = new System.Drawing.Size(63, 13);
        this.typeLabel.TabIndex = 59;
        this.typeLabel.Text = StringTable.ains(1114685307);
        // 
        // accountLabel
        // 
        this.accountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.accountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.accountLabel.Location = new System.Drawing.Point(4, 58);
        this.accountLabel.Name = StringTable.ains(1114757481);
        this.accountLabel.Size = new System.Drawing.Size(76, 13);
        this.accountLabel.TabIndex = 57;
        this.accountLabel.Text = StringTable.ains(1114699707);
        // 
        // dateLabel
        // 
        this.dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dateLabel.Location = new System.Drawing.Point(4, 35);
        this.dateLabel.Name = StringTable.ains(1114700685);
        this.dateLabel.Size = new System.Drawing.Size(76, 13);
        this.dateLabel.TabIndex = 56;
        this.dateLabel.Text = StringTable.ains(1114700721);
        // 
        // codeLabel
        // 
        this.codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.codeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.codeLabel.Location = new System.Drawing.Point(4, 12);
        this.codeLabel.Name = StringTable.ains(1114685097);
        this.codeLabel.Size = new System.Drawing.Size(76, 13);
        this.codeLabel.TabIndex = 55;
        this.codeLabel.Text = StringTable.ains(1114700705);
        // 
        // infoPanel
        // 
        this.infoPanel.Controls.Add(this.actionCombo);
        this.infoPanel.Controls.Add(this.branchLabel);
        this.infoPanel.Controls.Add(this.noteLabel);
        this.infoPanel.Controls.Add(this.quantityLabel);
        this.infoPanel.Controls.Add(this.priceLabel);
        this.infoPanel.Controls.Add(this.referenceEdit);
        this.infoPanel.Controls.Add(this.operatorEdit);
        this.infoPanel.Controls.Add(this.settingsEdit);
        this.infoPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.infoPanel.Location = new System.Drawing.Point(640, 0);
        this.infoPanel.Name = StringTable.ains(1114686880);
        this.infoPanel.Size = new System.Drawing.Size(135, 104);
        this.infoPanel.TabIndex = 11;
        // 
        // actionCombo
        // 
        this.actionCombo.Location = new System.Drawing.Point(64, 78);
        this.actionCombo.Name = StringTable.ains(1114842419);
        this.actionCombo.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.actionCombo.Properties.Appearance.Options.UseFont = true;
        this.actionCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.actionCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.actionCombo.Size = new System.Drawing.Size(63, 20);
        this.actionCombo.TabIndex = 73;
        this.actionCombo.SelectedIndexChanged += new System.EventHandler(this.HandleNoOpRefresh);
        this.actionCombo.EditValueChanged += new System.EventHandler(this.RefreshAfterEdit);
        // 
        // branchLabel
        // 
        this.branchLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.branchLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.branchLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.branchLabel.Location = new System.Drawing.Point(25, 81);
        this.branchLabel.Name = StringTable.ains(1114777030);
        this.branchLabel.Size = new System.Drawing.Size(33, 13);
        this.branchLabel.TabIndex = 74;
        this.branchLabel.Text = StringTable.ains(1115148718);
        // 
        // noteLabel
        // 
        this.noteLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.noteLabel.Location = new System.Drawing.Point(11, 58);
        this.noteLabel.Name = StringTable.ains(1114641818);
        this.noteLabel.Size = new System.Drawing.Size(47, 13);
        this.noteLabel.TabIndex = 67;
        this.noteLabel.Text = StringTable.ains(1114699862);
        // 
        // quantityLabel
        // 
        this.quantityLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.quantityLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.quantityLabel.Location = new System.Drawing.Point(9, 35);
        this.quantityLabel.Name = StringTable.ains(1114699844);
        this.quantityLabel.Size = new System.Drawing.Size(49, 13);
        this.quantityLabel.TabIndex = 61;
        this.quantityLabel.Text = StringTable.ains(1114699881);
        // 
        // priceLabel
        // 
        this.priceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.priceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.priceLabel.Location = new System.Drawing.Point(9, 12);
        this.priceLabel.Name = StringTable.ains(1114699878);
        this.priceLabel.Size = new System.Drawing.Size(49, 13);
        this.priceLabel.TabIndex = 60;
        this.priceLabel.Text = StringTable.ains(1114699787);
        // 
        // photoPanel
        // 
        this.photoPanel.Controls.Add(this.statusLabel);
        this.photoPanel.Controls.Add(this.photoEdit);
        this.photoPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.photoPanel.Location = new System.Drawing.Point(649, 104);
        this.photoPanel.Name = StringTable.ains(1114780122);
        this.photoPanel.Size = new System.Drawing.Size(126, 225);
        this.photoPanel.TabIndex = 9;
        // 
        // statusLabel
        // 
        this.statusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.statusLabel.Location = new System.Drawing.Point(10, 116);
        this.statusLabel.Name = StringTable.ains(1115360706);
        this.statusLabel.Size = new System.Drawing.Size(4, 13);
        this.statusLabel.TabIndex = 37;
        this.statusLabel.Text = StringTable.ains(1114678098);
        // 
        // RecordEditForm3
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(775, 447);
        this.Controls.Add(this.itemsGrid);
        this.Controls.Add(this.photoPanel);
        this.Controls.Add(this.headerPanel);
        this.Controls.Add(this.bottomPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.KeyPreview = true;
        this.Name = StringTable.ains(1115524267);
        this.Text = StringTable.ains(1115018942);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleShortcutKeys);
        this.Resize += new System.EventHandler(this.ResizeSummaryMemo);
        ((System.ComponentModel.ISupportInitialize)(this.accountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.settingsEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.photoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.operatorEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.referenceEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.typeCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemsGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemsView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.unitRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.typeRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.discountRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
        this.buttonPanel.ResumeLayout(false);
        this.closePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.secondaryView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tertiaryView)).EndInit();
        this.bottomPanel.ResumeLayout(false);
        this.rightPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.totalCostEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.subtotalEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.totalQuantityEdit.Properties)).EndInit();
        this.headerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.notesMemo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.roleCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.choiceCombo.Properties)).EndInit();
        this.infoPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.actionCombo.Properties)).EndInit();
        this.photoPanel.ResumeLayout(false);
        this.photoPanel.PerformLayout();
        this.ResumeLayout(false);

    }
    private DevExpress.XtraGrid.Columns.GridColumn amountColumn;
    private DevExpress.XtraGrid.Columns.GridColumn articleColumn;
    private System.Windows.Forms.Panel bottomPanel;
    private DevExpress.XtraEditors.LabelControl categoryLabel;
    private System.Windows.Forms.Panel closePanel;
    private DevExpress.XtraGrid.Columns.GridColumn commentColumn;
    private DevExpress.XtraGrid.Columns.GridColumn discountColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit discountRepository;
    private DevExpress.XtraGrid.Columns.GridColumn indexColumn;
    private System.Windows.Forms.Panel infoPanel;
    private DevExpress.XtraGrid.Columns.GridColumn keyColumn;
    private DevExpress.XtraEditors.LabelControl memoLabel;
    private DevExpress.XtraGrid.Columns.GridColumn noteColumn;
    private DevExpress.XtraGrid.Columns.GridColumn numberColumn;
    private System.Windows.Forms.Panel photoPanel;
    private DevExpress.XtraGrid.Columns.GridColumn priceColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit priceRepository;
    private DevExpress.XtraGrid.Columns.GridColumn totalColumn;
    private DevExpress.XtraGrid.Columns.GridColumn typeColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit unitRepository;
    private DevExpress.XtraGrid.Columns.GridColumn argu;
    private DevExpress.XtraEditors.TextEdit printCountEdit;
}
