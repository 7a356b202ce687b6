using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

public sealed partial class DateFilterForm : DevExpress.XtraEditors.XtraForm {

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateFilterForm));
        this.itemLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
        this.referenceLookupButton = new DevExpress.XtraEditors.SimpleButton();
        this.extraInfoEdit = new DevExpress.XtraEditors.TextEdit();
        this.lookupCodeEdit = new DevExpress.XtraEditors.TextEdit();
        this.rateEdit2 = new DevExpress.XtraEditors.TextEdit();
        this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
        this.copyButton = new DevExpress.XtraEditors.SimpleButton();
        this.rateLabel = new DevExpress.XtraEditors.LabelControl();
        this.editButton = new DevExpress.XtraEditors.SimpleButton();
        this.rateEdit = new DevExpress.XtraEditors.TextEdit();
        this.statusTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.clockEdit = new DevExpress.XtraEditors.TextEdit();
        this.priceTypeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.dateEdit = new DevExpress.XtraEditors.DateEdit();
        this.codeEdit = new DevExpress.XtraEditors.TextEdit();
        this.gridControl = new DevExpress.XtraGrid.GridControl();
        this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.keyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.taxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.groupColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.sourceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.idColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.editableColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryEditableEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.itemColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.quantityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.measureColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.noteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryNoteEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.codeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryCodeEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.discountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryDiscountEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.unitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryUnitComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.priceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryPriceEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.vatColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryVatEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.totalColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.promotionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryPromotionEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.customerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.referenceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.statusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.typeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.flagColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.netColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.invoiceDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
        this.printButton = new DevExpress.XtraEditors.SimpleButton();
        this.reportButton = new DevExpress.XtraEditors.SimpleButton();
        this.saveButton = new DevExpress.XtraEditors.SimpleButton();
        this.closePanel = new System.Windows.Forms.Panel();
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        this.addButton = new DevExpress.XtraEditors.SimpleButton();
        this.refreshTimer = new System.Windows.Forms.Timer(this.components);
        this.lowerPanel = new System.Windows.Forms.Panel();
        this.saveLineButton = new DevExpress.XtraEditors.SimpleButton();
        this.editLineButton = new DevExpress.XtraEditors.SimpleButton();
        this.remarkEdit = new DevExpress.XtraEditors.TextEdit();
        this.remarkLabel = new DevExpress.XtraEditors.LabelControl();
        this.totalsPanel = new System.Windows.Forms.Panel();
        this.taxTotalEdit = new DevExpress.XtraEditors.TextEdit();
        this.taxTotalLabel = new DevExpress.XtraEditors.LabelControl();
        this.subtotalEdit = new DevExpress.XtraEditors.TextEdit();
        this.bottomPanel = new System.Windows.Forms.Panel();
        this.infoMemoEdit = new DevExpress.XtraEditors.MemoEdit();
        this.statusFilterLabel = new DevExpress.XtraEditors.LabelControl();
        this.statusFilterComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.referenceLabel = new DevExpress.XtraEditors.LabelControl();
        this.amountLabel = new DevExpress.XtraEditors.LabelControl();
        this.lookupCodeLabel = new DevExpress.XtraEditors.LabelControl();
        this.numberLabel = new DevExpress.XtraEditors.LabelControl();
        this.typeLabel = new DevExpress.XtraEditors.LabelControl();
        this.codeLabel = new DevExpress.XtraEditors.LabelControl();
        this.infoPanel = new System.Windows.Forms.Panel();
        this.modeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.modeLabel = new DevExpress.XtraEditors.LabelControl();
        this.extraInfoLabel = new DevExpress.XtraEditors.LabelControl();
        this.customerLabel = new DevExpress.XtraEditors.LabelControl();
        this.clockLabel = new DevExpress.XtraEditors.LabelControl();
        this.footerPanel = new System.Windows.Forms.Panel();
        this.pictureCaptionLabel = new DevExpress.XtraEditors.LabelControl();
        this.gridPanel = new System.Windows.Forms.Panel();
        this.messagePanel = new System.Windows.Forms.Panel();
        this.messageLabel = new DevExpress.XtraEditors.LabelControl();
        this.quickEntryEdit = new DevExpress.XtraEditors.TextEdit();
        this.postingDateCheck = new DevExpress.XtraEditors.CheckEdit();
        this.stockColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.weightColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.volumeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.documentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryQuantityEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.repositoryAmountEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.repositoryRemarkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.repositoryStockEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        ((System.ComponentModel.ISupportInitialize)(this.itemLookUpEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.extraInfoEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupCodeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rateEdit2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusTextEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.clockEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceTypeComboBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryEditableEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryNoteEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryCodeEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryDiscountEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryUnitComboBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryPriceEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryVatEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryPromotionEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryDateEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryDateEdit.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
        this.buttonPanel.SuspendLayout();
        this.closePanel.SuspendLayout();
        this.lowerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.remarkEdit.Properties)).BeginInit();
        this.totalsPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.taxTotalEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.subtotalEdit.Properties)).BeginInit();
        this.bottomPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.infoMemoEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.quickEntryEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.postingDateCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryQuantityEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryAmountEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryRemarkEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryStockEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusFilterComboBox.Properties)).BeginInit();
        this.infoPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.modeComboBox.Properties)).BeginInit();
        this.footerPanel.SuspendLayout();
        this.gridPanel.SuspendLayout();
        this.messagePanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // itemLookUpEdit
        // 
        this.itemLookUpEdit.Location = new System.Drawing.Point(82, 55);
        this.itemLookUpEdit.Name = StringTable.Get(1114700555);
        this.itemLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.itemLookUpEdit.Properties.NullText = string.Empty;
        this.itemLookUpEdit.Size = new System.Drawing.Size(129, 20);
        this.itemLookUpEdit.TabIndex = 3;
        this.itemLookUpEdit.EditValueChanged += new System.EventHandler(this.OnItemSelectionChanged);
        this.itemLookUpEdit.Enter += new System.EventHandler(this.OnUnitHintClick);
        this.itemLookUpEdit.Validated += new System.EventHandler(this.OnItemTextLeave);
        // 
        // referenceLookupButton
        // 
        this.referenceLookupButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115376866))));
        this.referenceLookupButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.referenceLookupButton.Location = new System.Drawing.Point(415, 7);
        this.referenceLookupButton.Name = StringTable.Get(1115376779);
        this.referenceLookupButton.Size = new System.Drawing.Size(28, 24);
        this.referenceLookupButton.TabIndex = 10;
        this.referenceLookupButton.TabStop = false;
        this.referenceLookupButton.Click += new System.EventHandler(this.OnReferenceLookupClick);
        // 
        // extraInfoEdit
        // 
        this.extraInfoEdit.Enabled = false;
        this.extraInfoEdit.Location = new System.Drawing.Point(55, 55);
        this.extraInfoEdit.Name = StringTable.Get(1114700962);
        this.extraInfoEdit.Size = new System.Drawing.Size(63, 20);
        this.extraInfoEdit.TabIndex = 1;
        // 
        // lookupCodeEdit
        // 
        this.lookupCodeEdit.Location = new System.Drawing.Point(315, 9);
        this.lookupCodeEdit.Name = StringTable.Get(1115376978);
        this.lookupCodeEdit.Properties.ReadOnly = true;
        this.lookupCodeEdit.Properties.ValidateOnEnterKey = true;
        this.lookupCodeEdit.Size = new System.Drawing.Size(96, 20);
        this.lookupCodeEdit.TabIndex = 9;
        this.lookupCodeEdit.Enter += new System.EventHandler(this.OnPriceHintClick);
        this.lookupCodeEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnLookupKeyDown);
        // 
        // rateEdit2
        // 
        this.rateEdit2.Location = new System.Drawing.Point(347, 78);
        this.rateEdit2.Name = StringTable.Get(1114701136);
        this.rateEdit2.Properties.Appearance.Options.UseTextOptions = true;
        this.rateEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.rateEdit2.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.rateEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.rateEdit2.Properties.Mask.EditMask = StringTable.Get(1114701132);
        this.rateEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.rateEdit2.Properties.ValidateOnEnterKey = true;
        this.rateEdit2.Size = new System.Drawing.Size(96, 20);
        this.rateEdit2.TabIndex = 13;
        this.rateEdit2.EditValueChanged += new System.EventHandler(this.OnQuantityLeave);
        this.rateEdit2.Enter += new System.EventHandler(this.OnDiscountHintClick);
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
        // copyButton
        // 
        this.copyButton.Location = new System.Drawing.Point(6, 6);
        this.copyButton.Name = StringTable.Get(1114641730);
        this.copyButton.Size = new System.Drawing.Size(74, 23);
        this.copyButton.TabIndex = 0;
        this.copyButton.TabStop = false;
        this.copyButton.Text = StringTable.Get(1114641783);
        this.copyButton.Click += new System.EventHandler(this.OnDeleteClicked);
        this.copyButton.Enter += new System.EventHandler(this.OnLotHintClick);
        // 
        // rateLabel
        // 
        this.rateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.rateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.rateLabel.Location = new System.Drawing.Point(374, 8);
        this.rateLabel.Name = StringTable.Get(1114676483);
        this.rateLabel.Size = new System.Drawing.Size(62, 13);
        this.rateLabel.TabIndex = 29;
        this.rateLabel.Text = StringTable.Get(1114761108);
        // 
        // editButton
        // 
        this.editButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115470783))));
        this.editButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.editButton.Location = new System.Drawing.Point(216, 54);
        this.editButton.Name = StringTable.Get(1115469913);
        this.editButton.Size = new System.Drawing.Size(27, 23);
        this.editButton.TabIndex = 5;
        this.editButton.TabStop = false;
        this.editButton.Click += new System.EventHandler(this.OnLookupButtonClick);
        // 
        // rateEdit
        // 
        this.rateEdit.EditValue = new decimal(new int[] {0,
        0,
        0,
        0});
        this.rateEdit.Enabled = false;
        this.rateEdit.Location = new System.Drawing.Point(8, 6);
        this.rateEdit.Name = StringTable.Get(1114645490);
        this.rateEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.rateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.rateEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.rateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.rateEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.rateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.rateEdit.Size = new System.Drawing.Size(125, 20);
        this.rateEdit.TabIndex = 0;
        // 
        // statusTextEdit
        // 
        this.statusTextEdit.Enabled = false;
        this.statusTextEdit.Location = new System.Drawing.Point(55, 32);
        this.statusTextEdit.Name = StringTable.Get(1114701174);
        this.statusTextEdit.Size = new System.Drawing.Size(63, 20);
        this.statusTextEdit.TabIndex = 22;
        // 
        // clockEdit
        // 
        this.clockEdit.Enabled = false;
        this.clockEdit.Location = new System.Drawing.Point(55, 9);
        this.clockEdit.Name = StringTable.Get(1114701154);
        this.clockEdit.Size = new System.Drawing.Size(63, 20);
        this.clockEdit.TabIndex = 21;
        // 
        // priceTypeComboBox
        // 
        this.priceTypeComboBox.Location = new System.Drawing.Point(347, 55);
        this.priceTypeComboBox.Name = StringTable.Get(1114685293);
        this.priceTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.priceTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.priceTypeComboBox.Properties.ValidateOnEnterKey = true;
        this.priceTypeComboBox.Size = new System.Drawing.Size(96, 20);
        this.priceTypeComboBox.TabIndex = 12;
        this.priceTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnPriceLookupClick);
        this.priceTypeComboBox.Enter += new System.EventHandler(this.OnTaxHintClick);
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
        this.dateEdit.TabIndex = 2;
        this.dateEdit.EditValueChanged += new System.EventHandler(this.OnQuantityChanged);
        this.dateEdit.Enter += new System.EventHandler(this.OnCodeHintClick);
        // 
        // codeEdit
        // 
        this.codeEdit.Location = new System.Drawing.Point(82, 9);
        this.codeEdit.Name = StringTable.Get(1114701069);
        this.codeEdit.Properties.MaxLength = 46;
        this.codeEdit.Properties.ValidateOnEnterKey = true;
        this.codeEdit.Size = new System.Drawing.Size(129, 20);
        this.codeEdit.TabIndex = 0;
        this.codeEdit.EditValueChanged += new System.EventHandler(this.OnFilterChanged);
        this.codeEdit.Enter += new System.EventHandler(this.OnNameHintClick);
        this.codeEdit.Leave += new System.EventHandler(this.MatchTextFilter);
        // 
        // gridControl
        // 
        this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridControl.Location = new System.Drawing.Point(0, 0);
        this.gridControl.MainView = this.gridView;
        this.gridControl.Name = StringTable.Get(1114686157);
        this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryCodeEdit,
        this.repositoryPriceEdit,
        this.repositoryVatEdit,
        this.repositoryNoteEdit,
        this.repositoryPromotionEdit,
        this.repositoryUnitComboBox,
        this.repositoryEditableEdit,
        this.repositoryDiscountEdit,
        this.repositoryDateEdit,
        this.repositoryQuantityEdit,
        this.repositoryAmountEdit,
        this.repositoryRemarkEdit,
        this.repositoryStockEdit});
        this.gridControl.Size = new System.Drawing.Size(738, 158);
        this.gridControl.TabIndex = 1;
        this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView});
        this.gridControl.Enter += new System.EventHandler(this.OnSummaryEnter);
        this.gridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnReferenceKeyDown);
        this.gridControl.Leave += new System.EventHandler(this.OnFormActivated);
        // 
        // gridView
        // 
        this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.keyColumn,
        this.taxColumn,
        this.groupColumn,
        this.sourceColumn,
        this.idColumn,
        this.editableColumn,
        this.nameColumn,
        this.itemColumn,
        this.quantityColumn,
        this.measureColumn,
        this.noteColumn,
        this.codeColumn,
        this.discountColumn,
        this.unitColumn,
        this.priceColumn,
        this.vatColumn,
        this.totalColumn,
        this.promotionColumn,
        this.customerColumn,
        this.referenceColumn,
        this.statusColumn,
        this.typeColumn,
        this.flagColumn,
        this.netColumn,
        this.dateColumn,
        this.invoiceDateColumn,
        this.stockColumn,
        this.weightColumn,
        this.volumeColumn,
        this.documentColumn});
        this.gridView.GridControl = this.gridControl;
        this.gridView.Name = StringTable.Get(1114686202);
        this.gridView.OptionsNavigation.AutoMoveRowFocus = false;
        this.gridView.OptionsNavigation.UseTabKey = false;
        this.gridView.OptionsSelection.MultiSelect = true;
        this.gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        this.gridView.OptionsView.ShowGroupPanel = false;
        this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.NormalizeNegativeCells);
        this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnPopupMenuShowing);
        this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.OnSelectionChanged);
        this.gridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.ValidateFocusedCell);
        this.gridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.OnInitNewRow);
        this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.UpdateColumnEditability);
        this.gridView.CellValueChanged += new CellValueChangedEventHandler(this.HandleRowChange);
        this.gridView.CellValueChanging += new CellValueChangedEventHandler(this.OnItemCellValueChanged);
        this.gridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.OnInvalidRow);
        this.gridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.HandleRowChange);
        this.gridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.OnRowObjectChanged);
        this.gridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnGridKeyDown);
        this.gridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.OnGridEditorValidating);
        // 
        // keyColumn
        // 
        this.keyColumn.Caption = StringTable.Get(1114641807);
        this.keyColumn.FieldName = StringTable.Get(1114679833);
        this.keyColumn.Name = StringTable.Get(1114641855);
        this.keyColumn.Width = 32;
        // 
        // taxColumn
        // 
        this.taxColumn.Caption = StringTable.Get(1114641825);
        this.taxColumn.FieldName = StringTable.Get(1114638846);
        this.taxColumn.Name = StringTable.Get(1114640976);
        this.taxColumn.Width = 30;
        // 
        // groupColumn
        // 
        this.groupColumn.Caption = StringTable.Get(1114682231);
        this.groupColumn.FieldName = StringTable.Get(1114682231);
        this.groupColumn.Name = StringTable.Get(1115376995);
        // 
        // sourceColumn
        // 
        this.sourceColumn.Caption = StringTable.Get(1114769599);
        this.sourceColumn.FieldName = StringTable.Get(1114769599);
        this.sourceColumn.Name = StringTable.Get(1115377011);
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
        // editableColumn
        // 
        this.editableColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.editableColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.editableColumn.Caption = StringTable.Get(1114737465);
        this.editableColumn.ColumnEdit = this.repositoryEditableEdit;
        this.editableColumn.FieldName = StringTable.Get(1114663675);
        this.editableColumn.Name = StringTable.Get(1114737449);
        this.editableColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.editableColumn.OptionsFilter.AllowAutoFilter = false;
        this.editableColumn.OptionsFilter.AllowFilter = false;
        this.editableColumn.Visible = true;
        this.editableColumn.VisibleIndex = 1;
        this.editableColumn.Width = 45;
        // 
        // repositoryEditableEdit
        // 
        this.repositoryEditableEdit.AutoHeight = false;
        this.repositoryEditableEdit.Name = StringTable.Get(1114757604);
        // 
        // nameColumn
        // 
        this.nameColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.nameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.nameColumn.Caption = StringTable.Get(1114686122);
        this.nameColumn.FieldName = StringTable.Get(1114645252);
        this.nameColumn.Name = StringTable.Get(1114643526);
        this.nameColumn.OptionsColumn.AllowEdit = false;
        this.nameColumn.OptionsColumn.AllowFocus = false;
        this.nameColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.nameColumn.OptionsColumn.ReadOnly = true;
        this.nameColumn.OptionsFilter.AllowAutoFilter = false;
        this.nameColumn.OptionsFilter.AllowFilter = false;
        this.nameColumn.Visible = true;
        this.nameColumn.VisibleIndex = 2;
        this.nameColumn.Width = 128;
        // 
        // itemColumn
        // 
        this.itemColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.itemColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.itemColumn.Caption = StringTable.Get(1114663572);
        this.itemColumn.FieldName = StringTable.Get(1114663320);
        this.itemColumn.Name = StringTable.Get(1114737602);
        this.itemColumn.OptionsColumn.AllowEdit = false;
        this.itemColumn.OptionsColumn.AllowFocus = false;
        this.itemColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.itemColumn.OptionsFilter.AllowAutoFilter = false;
        this.itemColumn.OptionsFilter.AllowFilter = false;
        this.itemColumn.Visible = true;
        this.itemColumn.VisibleIndex = 3;
        this.itemColumn.Width = 43;
        // 
        // quantityColumn
        // 
        this.quantityColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.quantityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.quantityColumn.Caption = StringTable.Get(1114700467);
        this.quantityColumn.FieldName = StringTable.Get(1115415788);
        this.quantityColumn.Name = StringTable.Get(1114848252);
        this.quantityColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.quantityColumn.OptionsFilter.AllowAutoFilter = false;
        this.quantityColumn.OptionsFilter.AllowFilter = false;
        this.quantityColumn.Visible = true;
        this.quantityColumn.VisibleIndex = 4;
        this.quantityColumn.Width = 43;
        // 
        // measureColumn
        // 
        this.measureColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.measureColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.measureColumn.Caption = StringTable.Get(1114700248);
        this.measureColumn.FieldName = StringTable.Get(1114676363);
        this.measureColumn.Name = StringTable.Get(1114737590);
        this.measureColumn.OptionsColumn.AllowEdit = false;
        this.measureColumn.OptionsColumn.AllowFocus = false;
        this.measureColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.measureColumn.OptionsFilter.AllowAutoFilter = false;
        this.measureColumn.OptionsFilter.AllowFilter = false;
        this.measureColumn.Visible = true;
        this.measureColumn.VisibleIndex = 5;
        this.measureColumn.Width = 45;
        // 
        // noteColumn
        // 
        this.noteColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.noteColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.noteColumn.Caption = StringTable.Get(1115376913);
        this.noteColumn.ColumnEdit = this.repositoryNoteEdit;
        this.noteColumn.FieldName = StringTable.Get(1115372148);
        this.noteColumn.Name = StringTable.Get(1115376911);
        this.noteColumn.OptionsColumn.AllowEdit = false;
        this.noteColumn.OptionsColumn.AllowFocus = false;
        this.noteColumn.OptionsColumn.ReadOnly = true;
        this.noteColumn.OptionsFilter.AllowAutoFilter = false;
        this.noteColumn.OptionsFilter.AllowFilter = false;
        this.noteColumn.Visible = true;
        this.noteColumn.VisibleIndex = 6;
        this.noteColumn.Width = 40;
        // 
        // repositoryNoteEdit
        // 
        this.repositoryNoteEdit.Appearance.Options.UseTextOptions = true;
        this.repositoryNoteEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.repositoryNoteEdit.AutoHeight = false;
        this.repositoryNoteEdit.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.repositoryNoteEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.repositoryNoteEdit.Mask.EditMask = StringTable.Get(1114674954);
        this.repositoryNoteEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repositoryNoteEdit.Name = StringTable.Get(1114761017);
        // 
        // codeColumn
        // 
        this.codeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.codeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.codeColumn.Caption = StringTable.Get(1114698715);
        this.codeColumn.ColumnEdit = this.repositoryCodeEdit;
        this.codeColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.codeColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.codeColumn.FieldName = StringTable.Get(1114698715);
        this.codeColumn.Name = StringTable.Get(1114737652);
        this.codeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.codeColumn.OptionsFilter.AllowAutoFilter = false;
        this.codeColumn.OptionsFilter.AllowFilter = false;
        this.codeColumn.Visible = true;
        this.codeColumn.VisibleIndex = 7;
        this.codeColumn.Width = 40;
        // 
        // repositoryCodeEdit
        // 
        this.repositoryCodeEdit.AutoHeight = false;
        this.repositoryCodeEdit.Mask.EditMask = StringTable.Get(1114674954);
        this.repositoryCodeEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repositoryCodeEdit.Name = StringTable.Get(1114757526);
        // 
        // discountColumn
        // 
        this.discountColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.discountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.discountColumn.Caption = StringTable.Get(1115438683);
        this.discountColumn.ColumnEdit = this.repositoryDiscountEdit;
        this.discountColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.discountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.discountColumn.FieldName = StringTable.Get(1115434656);
        this.discountColumn.Name = StringTable.Get(1115438669);
        this.discountColumn.OptionsColumn.AllowEdit = false;
        this.discountColumn.OptionsColumn.AllowFocus = false;
        this.discountColumn.OptionsColumn.AllowIncrementalSearch = false;
        this.discountColumn.OptionsColumn.ReadOnly = true;
        this.discountColumn.OptionsFilter.AllowAutoFilter = false;
        this.discountColumn.OptionsFilter.AllowFilter = false;
        this.discountColumn.Visible = true;
        this.discountColumn.VisibleIndex = 8;
        this.discountColumn.Width = 39;
        // 
        // repositoryDiscountEdit
        // 
        this.repositoryDiscountEdit.AutoHeight = false;
        this.repositoryDiscountEdit.Mask.EditMask = StringTable.Get(1114674954);
        this.repositoryDiscountEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repositoryDiscountEdit.Name = StringTable.Get(1115438708);
        // 
        // unitColumn
        // 
        this.unitColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.unitColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.unitColumn.Caption = StringTable.Get(1114663655);
        this.unitColumn.ColumnEdit = this.repositoryUnitComboBox;
        this.unitColumn.FieldName = StringTable.Get(1114663655);
        this.unitColumn.Name = StringTable.Get(1114737553);
        this.unitColumn.OptionsColumn.AllowIncrementalSearch = false;
        this.unitColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.unitColumn.OptionsFilter.AllowAutoFilter = false;
        this.unitColumn.OptionsFilter.AllowFilter = false;
        this.unitColumn.Visible = true;
        this.unitColumn.VisibleIndex = 9;
        this.unitColumn.Width = 38;
        // 
        // repositoryUnitComboBox
        // 
        this.repositoryUnitComboBox.AutoHeight = false;
        this.repositoryUnitComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryUnitComboBox.Name = StringTable.Get(1114757561);
        // 
        // priceColumn
        // 
        this.priceColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.priceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.priceColumn.Caption = StringTable.Get(1114663786);
        this.priceColumn.ColumnEdit = this.repositoryPriceEdit;
        this.priceColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.priceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.priceColumn.FieldName = StringTable.Get(1114663786);
        this.priceColumn.Name = StringTable.Get(1114737540);
        this.priceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.priceColumn.OptionsFilter.AllowAutoFilter = false;
        this.priceColumn.OptionsFilter.AllowFilter = false;
        this.priceColumn.Visible = true;
        this.priceColumn.VisibleIndex = 10;
        this.priceColumn.Width = 69;
        // 
        // repositoryPriceEdit
        // 
        this.repositoryPriceEdit.AutoHeight = false;
        this.repositoryPriceEdit.Mask.EditMask = StringTable.Get(1114674954);
        this.repositoryPriceEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repositoryPriceEdit.Name = StringTable.Get(1114757545);
        // 
        // vatColumn
        // 
        this.vatColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.vatColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.vatColumn.Caption = StringTable.Get(1114760798);
        this.vatColumn.ColumnEdit = this.repositoryVatEdit;
        this.vatColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.vatColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.vatColumn.FieldName = StringTable.Get(1114760780);
        this.vatColumn.Name = StringTable.Get(1114760827);
        this.vatColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.vatColumn.OptionsFilter.AllowAutoFilter = false;
        this.vatColumn.OptionsFilter.AllowFilter = false;
        this.vatColumn.Visible = true;
        this.vatColumn.VisibleIndex = 11;
        this.vatColumn.Width = 30;
        // 
        // repositoryVatEdit
        // 
        this.repositoryVatEdit.AutoHeight = false;
        this.repositoryVatEdit.Mask.EditMask = StringTable.Get(1114674954);
        this.repositoryVatEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repositoryVatEdit.Name = StringTable.Get(1114760811);
        // 
        // totalColumn
        // 
        this.totalColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.totalColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.totalColumn.Caption = StringTable.Get(1114637804);
        this.totalColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.totalColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.totalColumn.FieldName = StringTable.Get(1114637804);
        this.totalColumn.Name = StringTable.Get(1114760734);
        this.totalColumn.OptionsColumn.AllowEdit = false;
        this.totalColumn.OptionsColumn.AllowFocus = false;
        this.totalColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.totalColumn.OptionsColumn.ReadOnly = true;
        this.totalColumn.OptionsFilter.AllowAutoFilter = false;
        this.totalColumn.OptionsFilter.AllowFilter = false;
        this.totalColumn.Visible = true;
        this.totalColumn.VisibleIndex = 12;
        this.totalColumn.Width = 90;
        // 
        // promotionColumn
        // 
        this.promotionColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.promotionColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.promotionColumn.Caption = StringTable.Get(1114760704);
        this.promotionColumn.ColumnEdit = this.repositoryPromotionEdit;
        this.promotionColumn.DisplayFormat.FormatString = StringTable.Get(1114760766);
        this.promotionColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.promotionColumn.FieldName = StringTable.Get(1114760759);
        this.promotionColumn.Name = StringTable.Get(1114760739);
        this.promotionColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.promotionColumn.OptionsFilter.AllowAutoFilter = false;
        this.promotionColumn.OptionsFilter.AllowFilter = false;
        this.promotionColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
        this.promotionColumn.Visible = true;
        this.promotionColumn.VisibleIndex = 13;
        this.promotionColumn.Width = 50;
        // 
        // repositoryPromotionEdit
        // 
        this.repositoryPromotionEdit.AutoHeight = false;
        this.repositoryPromotionEdit.Mask.EditMask = StringTable.Get(1114674954);
        this.repositoryPromotionEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repositoryPromotionEdit.Name = StringTable.Get(1114760915);
        // 
        // customerColumn
        // 
        this.customerColumn.Caption = StringTable.Get(1115372050);
        this.customerColumn.FieldName = StringTable.Get(1115372050);
        this.customerColumn.Name = StringTable.Get(1115376941);
        // 
        // referenceColumn
        // 
        this.referenceColumn.Caption = StringTable.Get(1114769580);
        this.referenceColumn.FieldName = StringTable.Get(1114769580);
        this.referenceColumn.Name = StringTable.Get(1115388171);
        // 
        // statusColumn
        // 
        this.statusColumn.Caption = StringTable.Get(1115377140);
        this.statusColumn.FieldName = StringTable.Get(1114833634);
        this.statusColumn.Name = StringTable.Get(1115377124);
        // 
        // typeColumn
        // 
        this.typeColumn.Caption = StringTable.Get(1115388222);
        this.typeColumn.FieldName = StringTable.Get(1114769751);
        this.typeColumn.Name = StringTable.Get(1115388205);
        // 
        // flagColumn
        // 
        this.flagColumn.Caption = StringTable.Get(1114769789);
        this.flagColumn.FieldName = StringTable.Get(1114769789);
        this.flagColumn.Name = StringTable.Get(1115388357);
        // 
        // netColumn
        // 
        this.netColumn.Caption = StringTable.Get(1115377033);
        this.netColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.netColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.netColumn.FieldName = StringTable.Get(1115372093);
        this.netColumn.Name = StringTable.Get(1115377084);
        this.netColumn.OptionsColumn.AllowEdit = false;
        this.netColumn.OptionsColumn.ReadOnly = true;
        // 
        // dateColumn
        // 
        this.dateColumn.AppearanceCell.Options.UseTextOptions = true;
        this.dateColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dateColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.dateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dateColumn.Caption = StringTable.Get(1114887476);
        this.dateColumn.ColumnEdit = this.repositoryDateEdit;
        this.dateColumn.FieldName = StringTable.Get(1114887458);
        this.dateColumn.Name = StringTable.Get(1115377060);
        this.dateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.dateColumn.OptionsFilter.AllowAutoFilter = false;
        this.dateColumn.OptionsFilter.AllowFilter = false;
        this.dateColumn.Visible = true;
        this.dateColumn.VisibleIndex = 14;
        // 
        // repositoryDateEdit
        // 
        this.repositoryDateEdit.AutoHeight = false;
        this.repositoryDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryDateEdit.Name = StringTable.Get(1115376215);
        this.repositoryDateEdit.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        // 
        // invoiceDateColumn
        // 
        this.invoiceDateColumn.AppearanceCell.Options.UseTextOptions = true;
        this.invoiceDateColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.invoiceDateColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.invoiceDateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.invoiceDateColumn.Caption = StringTable.Get(1114887647);
        this.invoiceDateColumn.FieldName = StringTable.Get(1114771203);
        this.invoiceDateColumn.Name = StringTable.Get(1115376197);
        this.invoiceDateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.invoiceDateColumn.OptionsFilter.AllowAutoFilter = false;
        this.invoiceDateColumn.OptionsFilter.AllowFilter = false;
        this.invoiceDateColumn.Visible = true;
        this.invoiceDateColumn.VisibleIndex = 15;
        // 
        // stockColumn
        // 
        this.stockColumn.ColumnEdit = this.repositoryStockEdit;
        this.stockColumn.OptionsColumn.AllowEdit = false;
        this.stockColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        // 
        // weightColumn
        // 
        this.weightColumn.OptionsColumn.AllowEdit = false;
        this.weightColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        // 
        // volumeColumn
        // 
        this.volumeColumn.OptionsColumn.AllowEdit = false;
        this.volumeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        // 
        // documentColumn
        // 
        this.documentColumn.OptionsColumn.AllowEdit = false;
        this.documentColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        // 
        // repositoryQuantityEdit
        // 
        this.repositoryQuantityEdit.AutoHeight = false;
        // 
        // repositoryAmountEdit
        // 
        this.repositoryAmountEdit.AutoHeight = false;
        // 
        // repositoryRemarkEdit
        // 
        this.repositoryRemarkEdit.AutoHeight = false;
        // 
        // repositoryStockEdit
        // 
        this.repositoryStockEdit.AutoHeight = false;
        // 
        // buttonPanel
        // 
        this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.buttonPanel.Controls.Add(this.printButton);
        this.buttonPanel.Controls.Add(this.reportButton);
        this.buttonPanel.Controls.Add(this.saveButton);
        this.buttonPanel.Controls.Add(this.closePanel);
        this.buttonPanel.Controls.Add(this.addButton);
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.buttonPanel.Location = new System.Drawing.Point(0, 64);
        this.buttonPanel.Name = StringTable.Get(1114701104);
        this.buttonPanel.Size = new System.Drawing.Size(864, 36);
        this.buttonPanel.TabIndex = 7;
        // 
        // printButton
        // 
        this.printButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114701097))));
        this.printButton.Location = new System.Drawing.Point(7, 6);
        this.printButton.Name = StringTable.Get(1114701279);
        this.printButton.Size = new System.Drawing.Size(84, 24);
        this.printButton.TabIndex = 0;
        this.printButton.Text = StringTable.Get(1114701263);
        this.printButton.Click += new System.EventHandler(this.OnEditClicked);
        this.printButton.Enter += new System.EventHandler(this.OnBlankHintOne);
        // 
        // reportButton
        // 
        this.reportButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686724))));
        this.reportButton.Location = new System.Drawing.Point(277, 6);
        this.reportButton.Name = StringTable.Get(1114686761);
        this.reportButton.Size = new System.Drawing.Size(84, 24);
        this.reportButton.TabIndex = 3;
        this.reportButton.Text = StringTable.Get(1114686936);
        this.reportButton.Click += new System.EventHandler(this.OnReportButtonClick);
        this.reportButton.Enter += new System.EventHandler(this.OnBlankHintFour);
        // 
        // saveButton
        // 
        this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114677104))));
        this.saveButton.Location = new System.Drawing.Point(187, 6);
        this.saveButton.Name = StringTable.Get(1114677093);
        this.saveButton.Size = new System.Drawing.Size(84, 24);
        this.saveButton.TabIndex = 2;
        this.saveButton.Text = StringTable.Get(1114684971);
        this.saveButton.Click += new System.EventHandler(this.OnDeleteDocumentClick);
        this.saveButton.Enter += new System.EventHandler(this.OnBlankHintThree);
        // 
        // closePanel
        // 
        this.closePanel.Controls.Add(this.closeButton);
        this.closePanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.closePanel.Location = new System.Drawing.Point(762, 0);
        this.closePanel.Name = StringTable.Get(1114701308);
        this.closePanel.Size = new System.Drawing.Size(102, 36);
        this.closePanel.TabIndex = 5;
        // 
        // closeButton
        // 
        this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686932))));
        this.closeButton.Location = new System.Drawing.Point(12, 6);
        this.closeButton.Name = StringTable.Get(1114686969);
        this.closeButton.Size = new System.Drawing.Size(84, 24);
        this.closeButton.TabIndex = 0;
        this.closeButton.Text = StringTable.Get(1114686952);
        this.closeButton.Click += new System.EventHandler(this.OnCloseClicked);
        this.closeButton.Enter += new System.EventHandler(this.OnBlankHintFive);
        // 
        // addButton
        // 
        this.addButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114684967))));
        this.addButton.Location = new System.Drawing.Point(97, 6);
        this.addButton.Name = StringTable.Get(1114676547);
        this.addButton.Size = new System.Drawing.Size(84, 24);
        this.addButton.TabIndex = 1;
        this.addButton.Text = StringTable.Get(1114676595);
        this.addButton.Click += new System.EventHandler(this.RefreshAll);
        this.addButton.Enter += new System.EventHandler(this.OnBlankHintTwo);
        // 
        // refreshTimer
        // 
        this.refreshTimer.Enabled = true;
        this.refreshTimer.Interval = 1000;
        this.refreshTimer.Tick += new System.EventHandler(this.OnClockTick);
        // 
        // lowerPanel
        // 
        this.lowerPanel.Controls.Add(this.saveLineButton);
        this.lowerPanel.Controls.Add(this.editLineButton);
        this.lowerPanel.Controls.Add(this.remarkEdit);
        this.lowerPanel.Controls.Add(this.remarkLabel);
        this.lowerPanel.Controls.Add(this.totalsPanel);
        this.lowerPanel.Controls.Add(this.buttonPanel);
        this.lowerPanel.Controls.Add(this.copyButton);
        this.lowerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.lowerPanel.Location = new System.Drawing.Point(0, 284);
        this.lowerPanel.Name = StringTable.Get(1114701199);
        this.lowerPanel.Size = new System.Drawing.Size(864, 100);
        this.lowerPanel.TabIndex = 2;
        // 
        // saveLineButton
        // 
        this.saveLineButton.Location = new System.Drawing.Point(166, 6);
        this.saveLineButton.Name = StringTable.Get(1115376161);
        this.saveLineButton.Size = new System.Drawing.Size(74, 23);
        this.saveLineButton.TabIndex = 102;
        this.saveLineButton.TabStop = false;
        this.saveLineButton.Text = StringTable.Get(1115376337);
        this.saveLineButton.Click += new System.EventHandler(this.OnSaveClick);
        // 
        // editLineButton
        // 
        this.editLineButton.Location = new System.Drawing.Point(86, 6);
        this.editLineButton.Name = StringTable.Get(1115469931);
        this.editLineButton.Size = new System.Drawing.Size(74, 23);
        this.editLineButton.TabIndex = 98;
        this.editLineButton.TabStop = false;
        this.editLineButton.Text = StringTable.Get(1114986741);
        this.editLineButton.Click += new System.EventHandler(this.OnEditLineClicked);
        // 
        // remarkEdit
        // 
        this.remarkEdit.Location = new System.Drawing.Point(85, 35);
        this.remarkEdit.Name = StringTable.Get(1114641917);
        this.remarkEdit.Size = new System.Drawing.Size(189, 20);
        this.remarkEdit.TabIndex = 10;
        this.remarkEdit.EditValueChanged += new System.EventHandler(this.OnStatusChanged);
        this.remarkEdit.Enter += new System.EventHandler(this.OnReplyHintClick);
        // 
        // remarkLabel
        // 
        this.remarkLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.remarkLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.remarkLabel.Location = new System.Drawing.Point(6, 38);
        this.remarkLabel.Name = StringTable.Get(1114686650);
        this.remarkLabel.Size = new System.Drawing.Size(75, 13);
        this.remarkLabel.TabIndex = 60;
        this.remarkLabel.Text = StringTable.Get(1114701240);
        // 
        // totalsPanel
        // 
        this.totalsPanel.Controls.Add(this.taxTotalEdit);
        this.totalsPanel.Controls.Add(this.taxTotalLabel);
        this.totalsPanel.Controls.Add(this.subtotalEdit);
        this.totalsPanel.Controls.Add(this.rateEdit);
        this.totalsPanel.Controls.Add(this.rateLabel);
        this.totalsPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.totalsPanel.Location = new System.Drawing.Point(366, 0);
        this.totalsPanel.Name = StringTable.Get(1114641690);
        this.totalsPanel.Size = new System.Drawing.Size(498, 64);
        this.totalsPanel.TabIndex = 6;
        // 
        // taxTotalEdit
        // 
        this.taxTotalEdit.EditValue = new decimal(new int[] {0,
        0,
        0,
        0});
        this.taxTotalEdit.Enabled = false;
        this.taxTotalEdit.Location = new System.Drawing.Point(440, 31);
        this.taxTotalEdit.Name = StringTable.Get(1115527933);
        this.taxTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.taxTotalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.taxTotalEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.taxTotalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.taxTotalEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.taxTotalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.taxTotalEdit.Size = new System.Drawing.Size(50, 20);
        this.taxTotalEdit.TabIndex = 75;
        // 
        // taxTotalLabel
        // 
        this.taxTotalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.taxTotalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.taxTotalLabel.Location = new System.Drawing.Point(374, 34);
        this.taxTotalLabel.Name = StringTable.Get(1114676699);
        this.taxTotalLabel.Size = new System.Drawing.Size(62, 13);
        this.taxTotalLabel.TabIndex = 74;
        this.taxTotalLabel.Text = StringTable.Get(1115527919);
        // 
        // subtotalEdit
        // 
        this.subtotalEdit.EditValue = new decimal(new int[] {0,
        0,
        0,
        0});
        this.subtotalEdit.Enabled = false;
        this.subtotalEdit.Location = new System.Drawing.Point(440, 5);
        this.subtotalEdit.Name = StringTable.Get(1115376267);
        this.subtotalEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.subtotalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.subtotalEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.subtotalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.subtotalEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.subtotalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.subtotalEdit.Size = new System.Drawing.Size(50, 20);
        this.subtotalEdit.TabIndex = 73;
        // 
        // bottomPanel
        // 
        this.bottomPanel.Controls.Add(this.infoMemoEdit);
        this.bottomPanel.Controls.Add(this.statusFilterLabel);
        this.bottomPanel.Controls.Add(this.statusFilterComboBox);
        this.bottomPanel.Controls.Add(this.referenceLabel);
        this.bottomPanel.Controls.Add(this.amountLabel);
        this.bottomPanel.Controls.Add(this.lookupCodeLabel);
        this.bottomPanel.Controls.Add(this.numberLabel);
        this.bottomPanel.Controls.Add(this.typeLabel);
        this.bottomPanel.Controls.Add(this.codeLabel);
        this.bottomPanel.Controls.Add(this.infoPanel);
        this.bottomPanel.Controls.Add(this.lookupCodeEdit);
        this.bottomPanel.Controls.Add(this.codeEdit);
        this.bottomPanel.Controls.Add(this.dateEdit);
        this.bottomPanel.Controls.Add(this.priceTypeComboBox);
        this.bottomPanel.Controls.Add(this.itemLookUpEdit);
        this.bottomPanel.Controls.Add(this.referenceLookupButton);
        this.bottomPanel.Controls.Add(this.rateEdit2);
        this.bottomPanel.Controls.Add(this.editButton);
        this.bottomPanel.Controls.Add(this.quickEntryEdit);
        this.bottomPanel.Controls.Add(this.postingDateCheck);
        this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.bottomPanel.Location = new System.Drawing.Point(0, 0);
        this.bottomPanel.Name = StringTable.Get(1114686948);
        this.bottomPanel.Size = new System.Drawing.Size(864, 104);
        this.bottomPanel.TabIndex = 0;
        // 
        // quickEntryEdit
        // 
        this.quickEntryEdit.Location = new System.Drawing.Point(82, 78);
        this.quickEntryEdit.Size = new System.Drawing.Size(129, 20);
        this.quickEntryEdit.TabIndex = 19;
        // 
        // postingDateCheck
        // 
        this.postingDateCheck.Location = new System.Drawing.Point(659, 78);
        this.postingDateCheck.Size = new System.Drawing.Size(75, 19);
        this.postingDateCheck.TabIndex = 20;
        // 
        // infoMemoEdit
        // 
        this.infoMemoEdit.Location = new System.Drawing.Point(449, 5);
        this.infoMemoEdit.Name = StringTable.Get(1115376624);
        this.infoMemoEdit.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
        this.infoMemoEdit.Properties.Appearance.Options.UseBackColor = true;
        this.infoMemoEdit.Properties.ReadOnly = true;
        this.infoMemoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
        this.infoMemoEdit.Size = new System.Drawing.Size(204, 93);
        this.infoMemoEdit.TabIndex = 72;
        this.infoMemoEdit.TabStop = false;
        // 
        // statusFilterLabel
        // 
        this.statusFilterLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.statusFilterLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.statusFilterLabel.Location = new System.Drawing.Point(248, 35);
        this.statusFilterLabel.Name = StringTable.Get(1114685228);
        this.statusFilterLabel.Size = new System.Drawing.Size(63, 13);
        this.statusFilterLabel.TabIndex = 67;
        this.statusFilterLabel.Text = StringTable.Get(1115457357);
        // 
        // statusFilterComboBox
        // 
        this.statusFilterComboBox.Location = new System.Drawing.Point(315, 32);
        this.statusFilterComboBox.Name = StringTable.Get(1114696488);
        this.statusFilterComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.statusFilterComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.statusFilterComboBox.Properties.ValidateOnEnterKey = true;
        this.statusFilterComboBox.Size = new System.Drawing.Size(96, 20);
        this.statusFilterComboBox.TabIndex = 11;
        this.statusFilterComboBox.SelectedIndexChanged += new System.EventHandler(this.OnClearFilterClick);
        // 
        // referenceLabel
        // 
        this.referenceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.referenceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.referenceLabel.Location = new System.Drawing.Point(311, 81);
        this.referenceLabel.Name = StringTable.Get(1114700690);
        this.referenceLabel.Size = new System.Drawing.Size(33, 13);
        this.referenceLabel.TabIndex = 7;
        this.referenceLabel.Text = StringTable.Get(1114700387);
        // 
        // amountLabel
        // 
        this.amountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.amountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.amountLabel.Location = new System.Drawing.Point(280, 58);
        this.amountLabel.Name = StringTable.Get(1114685248);
        this.amountLabel.Size = new System.Drawing.Size(63, 13);
        this.amountLabel.TabIndex = 59;
        this.amountLabel.Text = StringTable.Get(1114685307);
        // 
        // lookupCodeLabel
        // 
        this.lookupCodeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lookupCodeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lookupCodeLabel.Location = new System.Drawing.Point(248, 12);
        this.lookupCodeLabel.Name = StringTable.Get(1114757262);
        this.lookupCodeLabel.Size = new System.Drawing.Size(63, 13);
        this.lookupCodeLabel.TabIndex = 58;
        this.lookupCodeLabel.Text = StringTable.Get(1115376530);
        // 
        // numberLabel
        // 
        this.numberLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.numberLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.numberLabel.Location = new System.Drawing.Point(4, 58);
        this.numberLabel.Name = StringTable.Get(1114757481);
        this.numberLabel.Size = new System.Drawing.Size(76, 13);
        this.numberLabel.TabIndex = 57;
        this.numberLabel.Text = StringTable.Get(1114699707);
        // 
        // typeLabel
        // 
        this.typeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.typeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.typeLabel.Location = new System.Drawing.Point(4, 35);
        this.typeLabel.Name = StringTable.Get(1114700685);
        this.typeLabel.Size = new System.Drawing.Size(76, 13);
        this.typeLabel.TabIndex = 56;
        this.typeLabel.Text = StringTable.Get(1114700721);
        // 
        // codeLabel
        // 
        this.codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.codeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.codeLabel.Location = new System.Drawing.Point(4, 12);
        this.codeLabel.Name = StringTable.Get(1114685097);
        this.codeLabel.Size = new System.Drawing.Size(76, 13);
        this.codeLabel.TabIndex = 55;
        this.codeLabel.Text = StringTable.Get(1114700705);
        // 
        // infoPanel
        // 
        this.infoPanel.Controls.Add(this.modeComboBox);
        this.infoPanel.Controls.Add(this.modeLabel);
        this.infoPanel.Controls.Add(this.extraInfoLabel);
        this.infoPanel.Controls.Add(this.customerLabel);
        this.infoPanel.Controls.Add(this.clockLabel);
        this.infoPanel.Controls.Add(this.clockEdit);
        this.infoPanel.Controls.Add(this.statusTextEdit);
        this.infoPanel.Controls.Add(this.extraInfoEdit);
        this.infoPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.infoPanel.Location = new System.Drawing.Point(738, 0);
        this.infoPanel.Name = StringTable.Get(1114686880);
        this.infoPanel.Size = new System.Drawing.Size(126, 104);
        this.infoPanel.TabIndex = 54;
        // 
        // modeComboBox
        // 
        this.modeComboBox.Location = new System.Drawing.Point(55, 78);
        this.modeComboBox.Name = StringTable.Get(1114842419);
        this.modeComboBox.Properties.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.modeComboBox.Properties.Appearance.Options.UseFont = true;
        this.modeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.modeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.modeComboBox.Size = new System.Drawing.Size(63, 20);
        this.modeComboBox.TabIndex = 73;
        this.modeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnPlaceholderA);
        this.modeComboBox.EditValueChanged += new System.EventHandler(this.OnPlaceholderB);
        // 
        // modeLabel
        // 
        this.modeLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.modeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.modeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.modeLabel.Location = new System.Drawing.Point(16, 81);
        this.modeLabel.Name = StringTable.Get(1114777471);
        this.modeLabel.Size = new System.Drawing.Size(35, 13);
        this.modeLabel.TabIndex = 74;
        this.modeLabel.Text = StringTable.Get(1115148718);
        // 
        // extraInfoLabel
        // 
        this.extraInfoLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.extraInfoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.extraInfoLabel.Location = new System.Drawing.Point(0, 58);
        this.extraInfoLabel.Name = StringTable.Get(1114641818);
        this.extraInfoLabel.Size = new System.Drawing.Size(51, 13);
        this.extraInfoLabel.TabIndex = 62;
        this.extraInfoLabel.Text = StringTable.Get(1114699862);
        // 
        // customerLabel
        // 
        this.customerLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.customerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.customerLabel.Location = new System.Drawing.Point(0, 35);
        this.customerLabel.Name = StringTable.Get(1114699844);
        this.customerLabel.Size = new System.Drawing.Size(51, 13);
        this.customerLabel.TabIndex = 61;
        this.customerLabel.Text = StringTable.Get(1114699881);
        // 
        // clockLabel
        // 
        this.clockLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.clockLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.clockLabel.Location = new System.Drawing.Point(0, 12);
        this.clockLabel.Name = StringTable.Get(1114699878);
        this.clockLabel.Size = new System.Drawing.Size(51, 13);
        this.clockLabel.TabIndex = 60;
        this.clockLabel.Text = StringTable.Get(1114699787);
        // 
        // footerPanel
        // 
        this.footerPanel.Controls.Add(this.pictureCaptionLabel);
        this.footerPanel.Controls.Add(this.pictureEdit);
        this.footerPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.footerPanel.Location = new System.Drawing.Point(738, 104);
        this.footerPanel.Name = StringTable.Get(1114780122);
        this.footerPanel.Size = new System.Drawing.Size(126, 180);
        this.footerPanel.TabIndex = 9;
        // 
        // pictureCaptionLabel
        // 
        this.pictureCaptionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.pictureCaptionLabel.Location = new System.Drawing.Point(10, 116);
        this.pictureCaptionLabel.Name = StringTable.Get(1115360706);
        this.pictureCaptionLabel.Size = new System.Drawing.Size(4, 13);
        this.pictureCaptionLabel.TabIndex = 37;
        this.pictureCaptionLabel.Text = StringTable.Get(1114678098);
        // 
        // gridPanel
        // 
        this.gridPanel.Controls.Add(this.gridControl);
        this.gridPanel.Controls.Add(this.messagePanel);
        this.gridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridPanel.Location = new System.Drawing.Point(0, 104);
        this.gridPanel.Name = StringTable.Get(1115457393);
        this.gridPanel.Size = new System.Drawing.Size(738, 180);
        this.gridPanel.TabIndex = 1;
        // 
        // messagePanel
        // 
        this.messagePanel.Controls.Add(this.messageLabel);
        this.messagePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.messagePanel.Location = new System.Drawing.Point(0, 158);
        this.messagePanel.Name = StringTable.Get(1114696445);
        this.messagePanel.Size = new System.Drawing.Size(738, 22);
        this.messagePanel.TabIndex = 4;
        // 
        // messageLabel
        // 
        this.messageLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.messageLabel.Appearance.ForeColor = System.Drawing.Color.Red;
        this.messageLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.messageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.messageLabel.Location = new System.Drawing.Point(294, 0);
        this.messageLabel.Name = StringTable.Get(1114664242);
        this.messageLabel.Size = new System.Drawing.Size(476, 21);
        this.messageLabel.TabIndex = 21;
        this.messageLabel.Text = StringTable.Get(1114752459);
        // 
        // DateFilterForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(864, 384);
        this.Controls.Add(this.gridPanel);
        this.Controls.Add(this.footerPanel);
        this.Controls.Add(this.bottomPanel);
        this.Controls.Add(this.lowerPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(1114676726))));
        this.KeyPreview = true;
        this.Name = StringTable.Get(1115527827);
        this.Text = StringTable.Get(1115525745);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
        this.Load += new System.EventHandler(this.HandleFormLoad);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnEditorKeyDown);
        this.Resize += new System.EventHandler(this.OnFormResize);
        ((System.ComponentModel.ISupportInitialize)(this.itemLookUpEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.extraInfoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupCodeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rateEdit2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusTextEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.clockEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceTypeComboBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryEditableEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryNoteEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryCodeEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryDiscountEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryUnitComboBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryPriceEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryVatEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryPromotionEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryDateEdit.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryDateEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
        this.buttonPanel.ResumeLayout(false);
        this.closePanel.ResumeLayout(false);
        this.lowerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.remarkEdit.Properties)).EndInit();
        this.totalsPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.taxTotalEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.subtotalEdit.Properties)).EndInit();
        this.bottomPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.infoMemoEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.quickEntryEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.postingDateCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryQuantityEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryAmountEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryRemarkEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryStockEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusFilterComboBox.Properties)).EndInit();
        this.infoPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.modeComboBox.Properties)).EndInit();
        this.footerPanel.ResumeLayout(false);
        this.footerPanel.PerformLayout();
        this.gridPanel.ResumeLayout(false);
        this.messagePanel.ResumeLayout(false);
        this.ResumeLayout(false);


    }

    #endregion
    private DevExpress.XtraEditors.LabelControl clockLabel;
    private System.Windows.Forms.Panel closePanel;
    private DevExpress.XtraGrid.Columns.GridColumn codeColumn;
    private DevExpress.XtraEditors.LabelControl codeLabel;
    private DevExpress.XtraGrid.Columns.GridColumn dateColumn;
    private DevExpress.XtraEditors.SimpleButton editLineButton;
    private DevExpress.XtraEditors.TextEdit extraInfoEdit;
    private DevExpress.XtraEditors.LabelControl extraInfoLabel;
    private DevExpress.XtraGrid.Columns.GridColumn flagColumn;
    private DevExpress.XtraGrid.Columns.GridColumn groupColumn;
    private DevExpress.XtraEditors.MemoEdit infoMemoEdit;
    private System.Windows.Forms.Panel infoPanel;
    private DevExpress.XtraGrid.Columns.GridColumn invoiceDateColumn;
    private DevExpress.XtraGrid.Columns.GridColumn itemColumn;
    private DevExpress.XtraEditors.LookUpEdit itemLookUpEdit;
    private DevExpress.XtraGrid.Columns.GridColumn keyColumn;
    private DevExpress.XtraEditors.TextEdit lookupCodeEdit;
    private DevExpress.XtraEditors.LabelControl lookupCodeLabel;
    private System.Windows.Forms.Panel lowerPanel;
    private DevExpress.XtraGrid.Columns.GridColumn measureColumn;
    private DevExpress.XtraEditors.LabelControl messageLabel;
    private System.Windows.Forms.Panel messagePanel;
    private DevExpress.XtraEditors.ComboBoxEdit modeComboBox;
    private DevExpress.XtraEditors.LabelControl modeLabel;
    private DevExpress.XtraGrid.Columns.GridColumn noteColumn;
    private DevExpress.XtraEditors.LabelControl pictureCaptionLabel;
    private DevExpress.XtraEditors.ComboBoxEdit priceTypeComboBox;
    private DevExpress.XtraGrid.Columns.GridColumn promotionColumn;
    private DevExpress.XtraGrid.Columns.GridColumn referenceColumn;
    private DevExpress.XtraEditors.SimpleButton referenceLookupButton;
    private DevExpress.XtraEditors.SimpleButton reportButton;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryDiscountEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryEditableEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryPriceEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryPromotionEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryUnitComboBox;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryVatEdit;
    private DevExpress.XtraEditors.SimpleButton saveLineButton;
    private DevExpress.XtraGrid.Columns.GridColumn statusColumn;
    private DevExpress.XtraEditors.ComboBoxEdit statusFilterComboBox;
    private DevExpress.XtraEditors.LabelControl statusFilterLabel;
    private DevExpress.XtraEditors.TextEdit subtotalEdit;
    private DevExpress.XtraGrid.Columns.GridColumn totalColumn;
    private System.Windows.Forms.Panel totalsPanel;
    private DevExpress.XtraGrid.Columns.GridColumn typeColumn;
    private DevExpress.XtraEditors.TextEdit quickEntryEdit;
}
