using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class ItemEntryForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Builds and wires every control; BeginInit/EndInit and SuspendLayout hold changes until setup
    /// completes.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemEntryForm));
        this.editButton = new DevExpress.XtraEditors.SimpleButton();
        this.progressiveEdit = new DevExpress.XtraEditors.TextEdit();
        this.chargeEdit = new DevExpress.XtraEditors.TextEdit();
        this.discountCaption = new DevExpress.XtraEditors.LabelControl();
        this.amountEdit = new DevExpress.XtraEditors.TextEdit();
        this.itemPicture = new DevExpress.XtraEditors.PictureEdit();
        this.printTestButton = new DevExpress.XtraEditors.SimpleButton();
        this.chargeLabel = new DevExpress.XtraEditors.LabelControl();
        this.taxLabel = new DevExpress.XtraEditors.LabelControl();
        this.totalLabel = new DevExpress.XtraEditors.LabelControl();
        this.addItemButton = new DevExpress.XtraEditors.SimpleButton();
        this.commissionEdit = new DevExpress.XtraEditors.TextEdit();
        this.totalEdit = new DevExpress.XtraEditors.TextEdit();
        this.currencyEdit = new DevExpress.XtraEditors.TextEdit();
        this.prepaidEdit = new DevExpress.XtraEditors.TextEdit();
        this.clockEdit = new DevExpress.XtraEditors.TextEdit();
        this.modeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.dateEdit = new DevExpress.XtraEditors.DateEdit();
        this.codeEdit = new DevExpress.XtraEditors.TextEdit();
        this.entryGrid = new DevExpress.XtraGrid.GridControl();
        this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.dateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.referenceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.accountIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.cardIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.itemCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.pinColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.keyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.carrierRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.vatColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.costColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.labelColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.locationColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.unitPriceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.costRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.discountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.itemCodeRepository = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.lineTotalColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.noteRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.taxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.sourceRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.anchorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.postageColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.descriptionRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.weightClassColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.warehouseColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.lotColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.deliveryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.supplierColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.reviewColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dateRepository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.dueDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.courierTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.classColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.amountRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.headerPanel = new DevExpress.XtraEditors.PanelControl();
        this.confirmButton = new DevExpress.XtraEditors.SimpleButton();
        this.editItemButton = new DevExpress.XtraEditors.SimpleButton();
        this.actionButton = new DevExpress.XtraEditors.SimpleButton();
        this.bottomPanel = new System.Windows.Forms.Panel();
        this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
        this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
        this.detailsView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.summaryView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.refreshTimer = new System.Windows.Forms.Timer(this.components);
        this.footerPanel = new System.Windows.Forms.Panel();
        this.noteEdit = new DevExpress.XtraEditors.TextEdit();
        this.noteLabel = new DevExpress.XtraEditors.LabelControl();
        this.rightPanel = new System.Windows.Forms.Panel();
        this.discountRateEdit = new DevExpress.XtraEditors.TextEdit();
        this.pickButton = new DevExpress.XtraEditors.SimpleButton();
        this.extraButton = new DevExpress.XtraEditors.SimpleButton();
        this.periodButton = new DevExpress.XtraEditors.SimpleButton();
        this.copyButton = new DevExpress.XtraEditors.SimpleButton();
        this.topPanel = new System.Windows.Forms.Panel();
        this.discountTypeEdit = new DevExpress.XtraEditors.ComboBoxEdit();
        this.discountTypeLabel = new DevExpress.XtraEditors.LabelControl();
        this.accountEdit = new DevExpress.XtraEditors.LookUpEdit();
        this.periodLabel = new DevExpress.XtraEditors.LabelControl();
        this.accountCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.statusLabel = new DevExpress.XtraEditors.LabelControl();
        this.operatorLabel = new DevExpress.XtraEditors.LabelControl();
        this.processLabel = new DevExpress.XtraEditors.LabelControl();
        this.codeLabel = new DevExpress.XtraEditors.LabelControl();
        this.createdLabel = new DevExpress.XtraEditors.LabelControl();
        this.infoPanel = new System.Windows.Forms.Panel();
        this.progressiveLabel = new DevExpress.XtraEditors.LabelControl();
        this.seriesLabel = new DevExpress.XtraEditors.LabelControl();
        this.officeLabel = new DevExpress.XtraEditors.LabelControl();
        this.picturePanel = new System.Windows.Forms.Panel();
        this.logoLabel = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)(this.progressiveEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chargeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemPicture.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.commissionEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.totalEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.currencyEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.prepaidEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.clockEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.modeCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.entryGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.carrierRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.costRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemCodeRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sourceRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountRepository)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).BeginInit();
        this.headerPanel.SuspendLayout();
        this.bottomPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.detailsView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.summaryView)).BeginInit();
        this.footerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.noteEdit.Properties)).BeginInit();
        this.rightPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.discountRateEdit.Properties)).BeginInit();
        this.topPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.discountTypeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.accountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.accountCombo.Properties)).BeginInit();
        this.infoPanel.SuspendLayout();
        this.picturePanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // editButton
        // 
        this.editButton.Location = new System.Drawing.Point(90, 6);
        this.editButton.Name = "editButton";
        this.editButton.Size = new System.Drawing.Size(81, 23);
        this.editButton.TabIndex = 1;
        this.editButton.TabStop = false;
        this.editButton.Text = "editButton";
        this.editButton.Click += new System.EventHandler(this.OnAddItemClick);
        this.editButton.Enter += new System.EventHandler(this.ShowHelpTax);
        // 
        // progressiveEdit
        // 
        this.progressiveEdit.Enabled = false;
        this.progressiveEdit.Location = new System.Drawing.Point(70, 55);
        this.progressiveEdit.Name = "progressiveEdit";
        this.progressiveEdit.Size = new System.Drawing.Size(63, 20);
        this.progressiveEdit.TabIndex = 1;
        // 
        // chargeEdit
        // 
        this.chargeEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.chargeEdit.Location = new System.Drawing.Point(343, 53);
        this.chargeEdit.Name = "chargeEdit";
        this.chargeEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.chargeEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.chargeEdit.Properties.DisplayFormat.FormatString = "c";
        this.chargeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.chargeEdit.Properties.EditFormat.FormatString = "c";
        this.chargeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.chargeEdit.Properties.Mask.EditMask = "c";
        this.chargeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.chargeEdit.Size = new System.Drawing.Size(116, 20);
        this.chargeEdit.TabIndex = 8;
        this.chargeEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.SuppressSpinPrior);
        this.chargeEdit.EditValueChanged += new System.EventHandler(this.OnAmountChanged);
        this.chargeEdit.Enter += new System.EventHandler(this.ShowHelpRemarks);
        // 
        // discountCaption
        // 
        this.discountCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.discountCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.discountCaption.Location = new System.Drawing.Point(223, 80);
        this.discountCaption.Name = "discountCaption";
        this.discountCaption.Size = new System.Drawing.Size(60, 13);
        this.discountCaption.TabIndex = 10;
        this.discountCaption.Text = "Corrispondenti";
        // 
        // amountEdit
        // 
        this.amountEdit.Location = new System.Drawing.Point(495, 32);
        this.amountEdit.Name = "amountEdit";
        this.amountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.amountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.amountEdit.Properties.DisplayFormat.FormatString = "c";
        this.amountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountEdit.Properties.Mask.EditMask = "c";
        this.amountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.amountEdit.Properties.ValidateOnEnterKey = true;
        this.amountEdit.Size = new System.Drawing.Size(96, 20);
        this.amountEdit.TabIndex = 6;
        this.amountEdit.EditValueChanged += new System.EventHandler(this.ValidateAmount);
        this.amountEdit.Enter += new System.EventHandler(this.ShowHelpSummary);
        // 
        // itemPicture
        // 
        this.itemPicture.Location = new System.Drawing.Point(6, 6);
        this.itemPicture.Name = "itemPicture";
        this.itemPicture.Properties.NullText = "nessuna immagine presente";
        this.itemPicture.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
        this.itemPicture.Properties.ReadOnly = true;
        this.itemPicture.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        this.itemPicture.Size = new System.Drawing.Size(115, 104);
        this.itemPicture.TabIndex = 0;
        // 
        // printTestButton
        // 
        this.printTestButton.Location = new System.Drawing.Point(5, 6);
        this.printTestButton.Name = "printTestButton";
        this.printTestButton.Size = new System.Drawing.Size(81, 23);
        this.printTestButton.TabIndex = 0;
        this.printTestButton.TabStop = false;
        this.printTestButton.Text = "Prova stampa";
        this.printTestButton.Click += new System.EventHandler(this.OnDeleteClick);
        this.printTestButton.Enter += new System.EventHandler(this.ShowHelpOptions);
        // 
        // chargeLabel
        // 
        this.chargeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.chargeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.chargeLabel.Location = new System.Drawing.Point(221, 54);
        this.chargeLabel.Name = "chargeLabel";
        this.chargeLabel.Size = new System.Drawing.Size(62, 13);
        this.chargeLabel.TabIndex = 6;
        this.chargeLabel.Text = "Affrancatura";
        // 
        // taxLabel
        // 
        this.taxLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.taxLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.taxLabel.Location = new System.Drawing.Point(221, 32);
        this.taxLabel.Name = "taxLabel";
        this.taxLabel.Size = new System.Drawing.Size(62, 13);
        this.taxLabel.TabIndex = 2;
        this.taxLabel.Text = "Imposta postale";
        // 
        // totalLabel
        // 
        this.totalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.totalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.totalLabel.Location = new System.Drawing.Point(221, 12);
        this.totalLabel.Name = "totalLabel";
        this.totalLabel.Size = new System.Drawing.Size(62, 13);
        this.totalLabel.TabIndex = 0;
        this.totalLabel.Text = "Costi corrieri";
        // 
        // addItemButton
        // 
        this.addItemButton.Image = ((System.Drawing.Image)(resources.GetObject("akrp.Image")));
        this.addItemButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.addItemButton.Location = new System.Drawing.Point(215, 53);
        this.addItemButton.Name = "addItemButton";
        this.addItemButton.Size = new System.Drawing.Size(28, 24);
        this.addItemButton.TabIndex = 3;
        this.addItemButton.TabStop = false;
        this.addItemButton.Click += new System.EventHandler(this.SelectCode);
        // 
        // commissionEdit
        // 
        this.commissionEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.commissionEdit.Enabled = false;
        this.commissionEdit.Location = new System.Drawing.Point(343, 29);
        this.commissionEdit.Name = "commissionEdit";
        this.commissionEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.commissionEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.commissionEdit.Properties.DisplayFormat.FormatString = "c";
        this.commissionEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.commissionEdit.Properties.Mask.EditMask = "c";
        this.commissionEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.commissionEdit.Size = new System.Drawing.Size(116, 20);
        this.commissionEdit.TabIndex = 4;
        // 
        // totalEdit
        // 
        this.totalEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.totalEdit.Enabled = false;
        this.totalEdit.Location = new System.Drawing.Point(343, 6);
        this.totalEdit.Name = "totalEdit";
        this.totalEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.totalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.totalEdit.Properties.DisplayFormat.FormatString = "c";
        this.totalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.totalEdit.Properties.Mask.EditMask = "c";
        this.totalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.totalEdit.Size = new System.Drawing.Size(116, 20);
        this.totalEdit.TabIndex = 1;
        this.totalEdit.EditValueChanged += new System.EventHandler(this.OnNoopHandler);
        // 
        // currencyEdit
        // 
        this.currencyEdit.Enabled = false;
        this.currencyEdit.Location = new System.Drawing.Point(70, 32);
        this.currencyEdit.Name = "currencyEdit";
        this.currencyEdit.Size = new System.Drawing.Size(63, 20);
        this.currencyEdit.TabIndex = 22;
        // 
        // prepaidEdit
        // 
        this.prepaidEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.prepaidEdit.Enabled = false;
        this.prepaidEdit.Location = new System.Drawing.Point(343, 77);
        this.prepaidEdit.Name = "prepaidEdit";
        this.prepaidEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.prepaidEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.prepaidEdit.Properties.DisplayFormat.FormatString = "c";
        this.prepaidEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.prepaidEdit.Properties.Mask.EditMask = "c";
        this.prepaidEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.prepaidEdit.Size = new System.Drawing.Size(116, 20);
        this.prepaidEdit.TabIndex = 11;
        // 
        // clockEdit
        // 
        this.clockEdit.Enabled = false;
        this.clockEdit.Location = new System.Drawing.Point(70, 9);
        this.clockEdit.Name = "clockEdit";
        this.clockEdit.Size = new System.Drawing.Size(63, 20);
        this.clockEdit.TabIndex = 21;
        // 
        // modeCombo
        // 
        this.modeCombo.Location = new System.Drawing.Point(495, 9);
        this.modeCombo.Name = "modeCombo";
        this.modeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.modeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.modeCombo.Properties.ValidateOnEnterKey = true;
        this.modeCombo.Size = new System.Drawing.Size(96, 20);
        this.modeCombo.TabIndex = 5;
        this.modeCombo.SelectedIndexChanged += new System.EventHandler(this.ApplyRate);
        this.modeCombo.Enter += new System.EventHandler(this.ShowHelpPeriod);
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
        this.dateEdit.TabIndex = 1;
        this.dateEdit.EditValueChanged += new System.EventHandler(this.RefreshAfterEdit);
        this.dateEdit.Enter += new System.EventHandler(this.ShowHelpDetail);
        // 
        // codeEdit
        // 
        this.codeEdit.Location = new System.Drawing.Point(82, 9);
        this.codeEdit.Name = "codeEdit";
        this.codeEdit.Properties.MaxLength = 46;
        this.codeEdit.Properties.ValidateOnEnterKey = true;
        this.codeEdit.Size = new System.Drawing.Size(129, 20);
        this.codeEdit.TabIndex = 0;
        this.codeEdit.EditValueChanged += new System.EventHandler(this.RefreshAfterRateChange);
        this.codeEdit.Enter += new System.EventHandler(this.ShowHelpOverview);
        this.codeEdit.Leave += new System.EventHandler(this.CheckSearchKey);
        // 
        // entryGrid
        // 
        this.entryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.entryGrid.Location = new System.Drawing.Point(0, 81);
        this.entryGrid.MainView = this.gridView;
        this.entryGrid.Name = "entryGrid";
        this.entryGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.costRepository,
        this.noteRepository,
        this.sourceRepository,
        this.amountRepository,
        this.descriptionRepository,
        this.carrierRepository,
        this.itemCodeRepository,
        this.dateRepository});
        this.entryGrid.Size = new System.Drawing.Size(633, 196);
        this.entryGrid.TabIndex = 1;
        this.entryGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView});
        this.entryGrid.Enter += new System.EventHandler(this.DisablePreviewAndShowHelp);
        this.entryGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleDeleteKey);
        this.entryGrid.Leave += new System.EventHandler(this.OnFormActivated);
        // 
        // gridView
        // 
        this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.dateColumn,
        this.referenceColumn,
        this.accountIdColumn,
        this.cardIdColumn,
        this.itemCodeColumn,
        this.pinColumn,
        this.keyColumn,
        this.nameColumn,
        this.vatColumn,
        this.unitColumn,
        this.costColumn,
        this.labelColumn,
        this.locationColumn,
        this.unitPriceColumn,
        this.discountColumn,
        this.lineTotalColumn,
        this.taxColumn,
        this.anchorColumn,
        this.postageColumn,
        this.weightClassColumn,
        this.warehouseColumn,
        this.lotColumn,
        this.deliveryColumn,
        this.supplierColumn,
        this.reviewColumn,
        this.dueDateColumn,
        this.courierTypeColumn,
        this.classColumn});
        this.gridView.GridControl = this.entryGrid;
        this.gridView.Name = "gridView";
        this.gridView.OptionsNavigation.AutoMoveRowFocus = false;
        this.gridView.OptionsNavigation.UseTabKey = false;
        this.gridView.OptionsSelection.MultiSelect = true;
        this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        this.gridView.OptionsView.ShowGroupPanel = false;
        this.gridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.HandleRowCellClick);
        this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.NormalizeCellValue);
        this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.DisablePopupMenu);
        this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.OnSelectionChanged);
        this.gridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.HandleInitNewRow);
        this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.UpdateColumnEditing);
        this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnCellValueChanged);
        this.gridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.RecalculateRow);
        this.gridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.OnInvalidRow);
        this.gridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.OnValidateRow);
        this.gridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.RefreshOnRowObject);
        this.gridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FocusSearchOnNext);
        this.gridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.ValidateGridCell);
        // 
        // dateColumn
        // 
        this.dateColumn.Caption = "ID";
        this.dateColumn.FieldName = "id_spedizione";
        this.dateColumn.Name = "dateColumn";
        this.dateColumn.Width = 32;
        // 
        // referenceColumn
        // 
        this.referenceColumn.Caption = "IDC";
        this.referenceColumn.FieldName = "idc";
        this.referenceColumn.Name = "referenceColumn";
        this.referenceColumn.Width = 30;
        // 
        // accountIdColumn
        // 
        this.accountIdColumn.Caption = "ID Account";
        this.accountIdColumn.FieldName = "ID Account";
        this.accountIdColumn.Name = "accountIdColumn";
        this.accountIdColumn.OptionsColumn.AllowEdit = false;
        this.accountIdColumn.OptionsColumn.AllowFocus = false;
        // 
        // cardIdColumn
        // 
        this.cardIdColumn.Caption = "ID Card";
        this.cardIdColumn.FieldName = "ID Card";
        this.cardIdColumn.Name = "cardIdColumn";
        // 
        // itemCodeColumn
        // 
        this.itemCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.itemCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.itemCodeColumn.Caption = "IDM";
        this.itemCodeColumn.FieldName = "Documento";
        this.itemCodeColumn.Name = "itemCodeColumn";
        this.itemCodeColumn.OptionsColumn.AllowEdit = false;
        this.itemCodeColumn.OptionsColumn.AllowFocus = false;
        this.itemCodeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.itemCodeColumn.OptionsColumn.ReadOnly = true;
        this.itemCodeColumn.OptionsFilter.AllowAutoFilter = false;
        this.itemCodeColumn.OptionsFilter.AllowFilter = false;
        this.itemCodeColumn.Visible = true;
        this.itemCodeColumn.VisibleIndex = 0;
        this.itemCodeColumn.Width = 25;
        // 
        // pinColumn
        // 
        this.pinColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.pinColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.pinColumn.Caption = "PIN";
        this.pinColumn.FieldName = "cod_pin";
        this.pinColumn.Name = "pinColumn";
        this.pinColumn.OptionsColumn.AllowEdit = false;
        this.pinColumn.OptionsColumn.AllowFocus = false;
        this.pinColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.pinColumn.OptionsColumn.ReadOnly = true;
        this.pinColumn.OptionsFilter.AllowAutoFilter = false;
        this.pinColumn.OptionsFilter.AllowFilter = false;
        this.pinColumn.Visible = true;
        this.pinColumn.VisibleIndex = 1;
        this.pinColumn.Width = 64;
        // 
        // keyColumn
        // 
        this.keyColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.keyColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.keyColumn.Caption = "Corriere";
        this.keyColumn.ColumnEdit = this.carrierRepository;
        this.keyColumn.FieldName = "cod_corriere";
        this.keyColumn.Name = "keyColumn";
        this.keyColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.keyColumn.OptionsFilter.AllowAutoFilter = false;
        this.keyColumn.OptionsFilter.AllowFilter = false;
        this.keyColumn.Visible = true;
        this.keyColumn.VisibleIndex = 2;
        this.keyColumn.Width = 46;
        // 
        // carrierRepository
        // 
        this.carrierRepository.AutoHeight = false;
        this.carrierRepository.Name = "carrierRepository";
        // 
        // nameColumn
        // 
        this.nameColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.nameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.nameColumn.Caption = "Codice";
        this.nameColumn.FieldName = "cod_spedizione";
        this.nameColumn.Name = "nameColumn";
        this.nameColumn.OptionsColumn.AllowEdit = false;
        this.nameColumn.OptionsColumn.AllowFocus = false;
        this.nameColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.nameColumn.OptionsColumn.ReadOnly = true;
        this.nameColumn.OptionsFilter.AllowAutoFilter = false;
        this.nameColumn.OptionsFilter.AllowFilter = false;
        this.nameColumn.Visible = true;
        this.nameColumn.VisibleIndex = 3;
        this.nameColumn.Width = 132;
        // 
        // vatColumn
        // 
        this.vatColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.vatColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.vatColumn.Caption = "Data";
        this.vatColumn.FieldName = "data_c_spedizione";
        this.vatColumn.Name = "vatColumn";
        this.vatColumn.OptionsColumn.AllowEdit = false;
        this.vatColumn.OptionsColumn.AllowFocus = false;
        this.vatColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.vatColumn.OptionsFilter.AllowAutoFilter = false;
        this.vatColumn.OptionsFilter.AllowFilter = false;
        this.vatColumn.Visible = true;
        this.vatColumn.VisibleIndex = 4;
        this.vatColumn.Width = 41;
        // 
        // unitColumn
        // 
        this.unitColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.unitColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.unitColumn.Caption = "Spedito da";
        this.unitColumn.FieldName = "cod_ufficio";
        this.unitColumn.Name = "unitColumn";
        this.unitColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.unitColumn.OptionsFilter.AllowAutoFilter = false;
        this.unitColumn.OptionsFilter.AllowFilter = false;
        this.unitColumn.Visible = true;
        this.unitColumn.VisibleIndex = 5;
        this.unitColumn.Width = 41;
        // 
        // costColumn
        // 
        this.costColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.costColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.costColumn.Caption = "Recapito";
        this.costColumn.FieldName = "cod_destinazione";
        this.costColumn.Name = "costColumn";
        this.costColumn.OptionsColumn.AllowEdit = false;
        this.costColumn.OptionsColumn.AllowFocus = false;
        this.costColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.costColumn.OptionsFilter.AllowAutoFilter = false;
        this.costColumn.OptionsFilter.AllowFilter = false;
        this.costColumn.Visible = true;
        this.costColumn.VisibleIndex = 6;
        this.costColumn.Width = 45;
        // 
        // labelColumn
        // 
        this.labelColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.labelColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelColumn.Caption = "IDE";
        this.labelColumn.FieldName = "cod_etichetta";
        this.labelColumn.Name = "labelColumn";
        this.labelColumn.OptionsColumn.AllowEdit = false;
        this.labelColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.labelColumn.OptionsFilter.AllowAutoFilter = false;
        this.labelColumn.OptionsFilter.AllowFilter = false;
        this.labelColumn.Visible = true;
        this.labelColumn.VisibleIndex = 7;
        this.labelColumn.Width = 46;
        // 
        // locationColumn
        // 
        this.locationColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.locationColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.locationColumn.Caption = "PostageAmount";
        this.locationColumn.FieldName = "Num lettere";
        this.locationColumn.Name = "locationColumn";
        this.locationColumn.OptionsColumn.AllowEdit = false;
        this.locationColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.locationColumn.OptionsFilter.AllowAutoFilter = false;
        this.locationColumn.OptionsFilter.AllowFilter = false;
        this.locationColumn.Visible = true;
        this.locationColumn.VisibleIndex = 8;
        this.locationColumn.Width = 44;
        // 
        // unitPriceColumn
        // 
        this.unitPriceColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.unitPriceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.unitPriceColumn.Caption = "Costo Spedizione";
        this.unitPriceColumn.ColumnEdit = this.costRepository;
        this.unitPriceColumn.DisplayFormat.FormatString = "c";
        this.unitPriceColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.unitPriceColumn.FieldName = "costo_spedizione";
        this.unitPriceColumn.Name = "unitPriceColumn";
        this.unitPriceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.unitPriceColumn.OptionsFilter.AllowAutoFilter = false;
        this.unitPriceColumn.OptionsFilter.AllowFilter = false;
        this.unitPriceColumn.Visible = true;
        this.unitPriceColumn.VisibleIndex = 9;
        this.unitPriceColumn.Width = 42;
        // 
        // costRepository
        // 
        this.costRepository.AutoHeight = false;
        this.costRepository.Mask.EditMask = "c";
        this.costRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.costRepository.Name = "costRepository";
        // 
        // discountColumn
        // 
        this.discountColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.discountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.discountColumn.Caption = "PostageAmount";
        this.discountColumn.ColumnEdit = this.itemCodeRepository;
        this.discountColumn.FieldName = "PostageAmount";
        this.discountColumn.Name = "discountColumn";
        this.discountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.discountColumn.OptionsFilter.AllowAutoFilter = false;
        this.discountColumn.OptionsFilter.AllowFilter = false;
        this.discountColumn.Visible = true;
        this.discountColumn.VisibleIndex = 10;
        this.discountColumn.Width = 42;
        // 
        // itemCodeRepository
        // 
        this.itemCodeRepository.AutoHeight = false;
        this.itemCodeRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.itemCodeRepository.Name = "itemCodeRepository";
        // 
        // lineTotalColumn
        // 
        this.lineTotalColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.lineTotalColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lineTotalColumn.Caption = "imposta_postare";
        this.lineTotalColumn.ColumnEdit = this.noteRepository;
        this.lineTotalColumn.DisplayFormat.FormatString = "c";
        this.lineTotalColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.lineTotalColumn.FieldName = "imposta_postare";
        this.lineTotalColumn.Name = "lineTotalColumn";
        this.lineTotalColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.lineTotalColumn.OptionsFilter.AllowAutoFilter = false;
        this.lineTotalColumn.OptionsFilter.AllowFilter = false;
        this.lineTotalColumn.Visible = true;
        this.lineTotalColumn.VisibleIndex = 11;
        this.lineTotalColumn.Width = 53;
        // 
        // noteRepository
        // 
        this.noteRepository.AutoHeight = false;
        this.noteRepository.Mask.EditMask = "c";
        this.noteRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.noteRepository.Name = "noteRepository";
        // 
        // taxColumn
        // 
        this.taxColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.taxColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.taxColumn.Caption = "Sorgente";
        this.taxColumn.ColumnEdit = this.sourceRepository;
        this.taxColumn.DisplayFormat.FormatString = "c";
        this.taxColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.taxColumn.FieldName = "AffrancaturaMachineCodeSource";
        this.taxColumn.Name = "taxColumn";
        this.taxColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.taxColumn.OptionsFilter.AllowAutoFilter = false;
        this.taxColumn.OptionsFilter.AllowFilter = false;
        this.taxColumn.Visible = true;
        this.taxColumn.VisibleIndex = 12;
        this.taxColumn.Width = 24;
        // 
        // sourceRepository
        // 
        this.sourceRepository.AutoHeight = false;
        this.sourceRepository.Mask.EditMask = "c";
        this.sourceRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.sourceRepository.Name = "sourceRepository";
        // 
        // anchorColumn
        // 
        this.anchorColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.anchorColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.anchorColumn.Caption = "AffrancaturaMachineCode";
        this.anchorColumn.DisplayFormat.FormatString = "c";
        this.anchorColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.anchorColumn.FieldName = "AffrancaturaMachineCode";
        this.anchorColumn.Name = "anchorColumn";
        this.anchorColumn.OptionsColumn.AllowEdit = false;
        this.anchorColumn.OptionsColumn.AllowFocus = false;
        this.anchorColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.anchorColumn.OptionsColumn.ReadOnly = true;
        this.anchorColumn.OptionsFilter.AllowAutoFilter = false;
        this.anchorColumn.OptionsFilter.AllowFilter = false;
        this.anchorColumn.Visible = true;
        this.anchorColumn.VisibleIndex = 13;
        this.anchorColumn.Width = 86;
        // 
        // postageColumn
        // 
        this.postageColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.postageColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.postageColumn.Caption = "Affrancatura";
        this.postageColumn.ColumnEdit = this.descriptionRepository;
        this.postageColumn.DisplayFormat.FormatString = "c";
        this.postageColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.postageColumn.FieldName = "ImportoAffrancatura";
        this.postageColumn.Name = "postageColumn";
        this.postageColumn.OptionsColumn.AllowEdit = false;
        this.postageColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.postageColumn.OptionsColumn.ReadOnly = true;
        this.postageColumn.OptionsFilter.AllowAutoFilter = false;
        this.postageColumn.OptionsFilter.AllowFilter = false;
        this.postageColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
        this.postageColumn.Visible = true;
        this.postageColumn.VisibleIndex = 14;
        this.postageColumn.Width = 29;
        // 
        // descriptionRepository
        // 
        this.descriptionRepository.AutoHeight = false;
        this.descriptionRepository.Mask.EditMask = "c";
        this.descriptionRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.descriptionRepository.Name = "descriptionRepository";
        // 
        // weightClassColumn
        // 
        this.weightClassColumn.Caption = "C_peso";
        this.weightClassColumn.FieldName = "C_peso";
        this.weightClassColumn.Name = "weightClassColumn";
        // 
        // warehouseColumn
        // 
        this.warehouseColumn.Caption = "PostageAmountPrinted";
        this.warehouseColumn.FieldName = "PostageAmountPrinted";
        this.warehouseColumn.Name = "warehouseColumn";
        // 
        // lotColumn
        // 
        this.lotColumn.Caption = "TransmissionNumber";
        this.lotColumn.FieldName = "TransmissionNumber";
        this.lotColumn.Name = "lotColumn";
        // 
        // deliveryColumn
        // 
        this.deliveryColumn.Caption = "Can_consegna";
        this.deliveryColumn.FieldName = "Can_consegna";
        this.deliveryColumn.Name = "deliveryColumn";
        this.deliveryColumn.OptionsColumn.AllowEdit = false;
        this.deliveryColumn.Width = 91;
        // 
        // supplierColumn
        // 
        this.supplierColumn.Caption = "Peso";
        this.supplierColumn.DisplayFormat.FormatString = "c";
        this.supplierColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.supplierColumn.FieldName = "peso";
        this.supplierColumn.Name = "supplierColumn";
        this.supplierColumn.OptionsColumn.AllowEdit = false;
        this.supplierColumn.OptionsColumn.ReadOnly = true;
        // 
        // reviewColumn
        // 
        this.reviewColumn.AppearanceCell.Options.UseTextOptions = true;
        this.reviewColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.reviewColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.reviewColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.reviewColumn.Caption = "PaymentDate";
        this.reviewColumn.ColumnEdit = this.dateRepository;
        this.reviewColumn.FieldName = "PaymentDate";
        this.reviewColumn.Name = "reviewColumn";
        this.reviewColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.reviewColumn.OptionsFilter.AllowAutoFilter = false;
        this.reviewColumn.OptionsFilter.AllowFilter = false;
        this.reviewColumn.Visible = true;
        this.reviewColumn.VisibleIndex = 15;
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
        // dueDateColumn
        // 
        this.dueDateColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.dueDateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dueDateColumn.Caption = "LockingSeal";
        this.dueDateColumn.FieldName = "LockingSeal";
        this.dueDateColumn.Name = "dueDateColumn";
        this.dueDateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.dueDateColumn.OptionsFilter.AllowAutoFilter = false;
        this.dueDateColumn.OptionsFilter.AllowFilter = false;
        this.dueDateColumn.Visible = true;
        this.dueDateColumn.VisibleIndex = 16;
        // 
        // courierTypeColumn
        // 
        this.courierTypeColumn.Caption = "CourierType";
        this.courierTypeColumn.FieldName = "CourierType";
        this.courierTypeColumn.Name = "courierTypeColumn";
        // 
        // classColumn
        // 
        this.classColumn.Caption = "IRTS Class";
        this.classColumn.FieldName = "IRTS Class";
        this.classColumn.Name = "classColumn";
        // 
        // amountRepository
        // 
        this.amountRepository.Appearance.Options.UseTextOptions = true;
        this.amountRepository.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.amountRepository.AutoHeight = false;
        this.amountRepository.DisplayFormat.FormatString = "c";
        this.amountRepository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountRepository.Mask.EditMask = "c";
        this.amountRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.amountRepository.Name = "amountRepository";
        // 
        // headerPanel
        // 
        this.headerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.headerPanel.Controls.Add(this.confirmButton);
        this.headerPanel.Controls.Add(this.editItemButton);
        this.headerPanel.Controls.Add(this.actionButton);
        this.headerPanel.Controls.Add(this.bottomPanel);
        this.headerPanel.Controls.Add(this.deleteButton);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.headerPanel.Location = new System.Drawing.Point(0, 106);
        this.headerPanel.Name = "headerPanel";
        this.headerPanel.Size = new System.Drawing.Size(759, 36);
        this.headerPanel.TabIndex = 4;
        // 
        // confirmButton
        // 
        this.confirmButton.Image = ((System.Drawing.Image)(resources.GetObject("akrr.Image")));
        this.confirmButton.Location = new System.Drawing.Point(7, 6);
        this.confirmButton.Name = "confirmButton";
        this.confirmButton.Size = new System.Drawing.Size(84, 24);
        this.confirmButton.TabIndex = 0;
        this.confirmButton.Text = "Duplica";
        this.confirmButton.Click += new System.EventHandler(this.OnSaveClick);
        this.confirmButton.Enter += new System.EventHandler(this.ClearHelpText);
        // 
        // editItemButton
        // 
        this.editItemButton.Image = ((System.Drawing.Image)(resources.GetObject("akrq.Image")));
        this.editItemButton.Location = new System.Drawing.Point(277, 6);
        this.editItemButton.Name = "editItemButton";
        this.editItemButton.Size = new System.Drawing.Size(84, 24);
        this.editItemButton.TabIndex = 3;
        this.editItemButton.Text = "Conferma";
        this.editItemButton.Click += new System.EventHandler(this.ShowReport);
        this.editItemButton.Enter += new System.EventHandler(this.ClearHelpNotes);
        // 
        // actionButton
        // 
        this.actionButton.Image = ((System.Drawing.Image)(resources.GetObject("akqp.Image")));
        this.actionButton.Location = new System.Drawing.Point(187, 6);
        this.actionButton.Name = "actionButton";
        this.actionButton.Size = new System.Drawing.Size(84, 24);
        this.actionButton.TabIndex = 2;
        this.actionButton.Text = "Aggiungi";
        this.actionButton.Click += new System.EventHandler(this.OnDeleteDocumentClick);
        this.actionButton.Enter += new System.EventHandler(this.ClearHelpSummary);
        // 
        // bottomPanel
        // 
        this.bottomPanel.Controls.Add(this.cancelButton);
        this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.bottomPanel.Location = new System.Drawing.Point(657, 0);
        this.bottomPanel.Name = "bottomPanel";
        this.bottomPanel.Size = new System.Drawing.Size(102, 36);
        this.bottomPanel.TabIndex = 4;
        // 
        // cancelButton
        // 
        this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("akqq.Image")));
        this.cancelButton.Location = new System.Drawing.Point(12, 6);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(84, 24);
        this.cancelButton.TabIndex = 0;
        this.cancelButton.Text = "Chiudi";
        this.cancelButton.Click += new System.EventHandler(this.OnCloseClick);
        this.cancelButton.Enter += new System.EventHandler(this.ClearHelpFooter);
        // 
        // deleteButton
        // 
        this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("akqr.Image")));
        this.deleteButton.Location = new System.Drawing.Point(97, 6);
        this.deleteButton.Name = "deleteButton";
        this.deleteButton.Size = new System.Drawing.Size(84, 24);
        this.deleteButton.TabIndex = 1;
        this.deleteButton.Text = "Cancella";
        this.deleteButton.Click += new System.EventHandler(this.OnRefreshClick);
        this.deleteButton.Enter += new System.EventHandler(this.ClearHelpPeriod);
        // 
        // detailsView
        // 
        this.detailsView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
        this.detailsView.Name = "detailsView";
        this.detailsView.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.detailsView.OptionsView.ShowGroupPanel = false;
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
        this.refreshTimer.Tick += new System.EventHandler(this.OnClockTick);
        // 
        // footerPanel
        // 
        this.footerPanel.Controls.Add(this.noteEdit);
        this.footerPanel.Controls.Add(this.noteLabel);
        this.footerPanel.Controls.Add(this.rightPanel);
        this.footerPanel.Controls.Add(this.headerPanel);
        this.footerPanel.Controls.Add(this.editButton);
        this.footerPanel.Controls.Add(this.printTestButton);
        this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.footerPanel.Location = new System.Drawing.Point(0, 277);
        this.footerPanel.Name = "footerPanel";
        this.footerPanel.Size = new System.Drawing.Size(759, 142);
        this.footerPanel.TabIndex = 2;
        // 
        // noteEdit
        // 
        this.noteEdit.Location = new System.Drawing.Point(82, 36);
        this.noteEdit.Name = "noteEdit";
        this.noteEdit.Size = new System.Drawing.Size(189, 20);
        this.noteEdit.TabIndex = 2;
        this.noteEdit.EditValueChanged += new System.EventHandler(this.RefreshAfterSelection);
        this.noteEdit.Enter += new System.EventHandler(this.ShowHelpTotalsAlt);
        // 
        // noteLabel
        // 
        this.noteLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.noteLabel.Location = new System.Drawing.Point(3, 39);
        this.noteLabel.Name = "noteLabel";
        this.noteLabel.Size = new System.Drawing.Size(75, 13);
        this.noteLabel.TabIndex = 60;
        this.noteLabel.Text = "Nome Stazione";
        // 
        // rightPanel
        // 
        this.rightPanel.Controls.Add(this.discountRateEdit);
        this.rightPanel.Controls.Add(this.pickButton);
        this.rightPanel.Controls.Add(this.extraButton);
        this.rightPanel.Controls.Add(this.periodButton);
        this.rightPanel.Controls.Add(this.copyButton);
        this.rightPanel.Controls.Add(this.prepaidEdit);
        this.rightPanel.Controls.Add(this.discountCaption);
        this.rightPanel.Controls.Add(this.totalEdit);
        this.rightPanel.Controls.Add(this.commissionEdit);
        this.rightPanel.Controls.Add(this.chargeEdit);
        this.rightPanel.Controls.Add(this.totalLabel);
        this.rightPanel.Controls.Add(this.taxLabel);
        this.rightPanel.Controls.Add(this.chargeLabel);
        this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.rightPanel.Location = new System.Drawing.Point(261, 0);
        this.rightPanel.Name = "rightPanel";
        this.rightPanel.Size = new System.Drawing.Size(498, 106);
        this.rightPanel.TabIndex = 1;
        // 
        // discountRateEdit
        // 
        this.discountRateEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.discountRateEdit.Location = new System.Drawing.Point(287, 29);
        this.discountRateEdit.Name = "discountRateEdit";
        this.discountRateEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.discountRateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.discountRateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.discountRateEdit.Properties.Mask.EditMask = "c";
        this.discountRateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.discountRateEdit.Properties.ValidateOnEnterKey = true;
        this.discountRateEdit.Size = new System.Drawing.Size(50, 20);
        this.discountRateEdit.TabIndex = 3;
        this.discountRateEdit.EditValueChanged += new System.EventHandler(this.ApplyFactorAbs);
        this.discountRateEdit.Click += new System.EventHandler(this.EditNote);
        this.discountRateEdit.Enter += new System.EventHandler(this.ShowHelpAndRefresh);
        // 
        // pickButton
        // 
        this.pickButton.Image = ((System.Drawing.Image)(resources.GetObject("aktg.Image")));
        this.pickButton.Location = new System.Drawing.Point(287, 51);
        this.pickButton.Name = "pickButton";
        this.pickButton.Size = new System.Drawing.Size(27, 23);
        this.pickButton.TabIndex = 7;
        this.pickButton.TabStop = false;
        this.pickButton.Click += new System.EventHandler(this.EditReference);
        // 
        // extraButton
        // 
        this.extraButton.Image = ((System.Drawing.Image)(resources.GetObject("akta.Image")));
        this.extraButton.Location = new System.Drawing.Point(463, 76);
        this.extraButton.Name = "extraButton";
        this.extraButton.Size = new System.Drawing.Size(27, 23);
        this.extraButton.TabIndex = 12;
        this.extraButton.TabStop = false;
        this.extraButton.Visible = false;
        this.extraButton.Click += new System.EventHandler(this.OnEmptyHandler);
        // 
        // periodButton
        // 
        this.periodButton.Image = ((System.Drawing.Image)(resources.GetObject("aksy.Image")));
        this.periodButton.Location = new System.Drawing.Point(463, 51);
        this.periodButton.Name = "periodButton";
        this.periodButton.Size = new System.Drawing.Size(27, 23);
        this.periodButton.TabIndex = 9;
        this.periodButton.TabStop = false;
        this.periodButton.Click += new System.EventHandler(this.EditPeriodFilter);
        // 
        // copyButton
        // 
        this.copyButton.Image = ((System.Drawing.Image)(resources.GetObject("aksz.Image")));
        this.copyButton.Location = new System.Drawing.Point(463, 28);
        this.copyButton.Name = "copyButton";
        this.copyButton.Size = new System.Drawing.Size(27, 23);
        this.copyButton.TabIndex = 5;
        this.copyButton.TabStop = false;
        this.copyButton.Click += new System.EventHandler(this.EditBranchFilter);
        // 
        // topPanel
        // 
        this.topPanel.Controls.Add(this.discountTypeEdit);
        this.topPanel.Controls.Add(this.discountTypeLabel);
        this.topPanel.Controls.Add(this.accountEdit);
        this.topPanel.Controls.Add(this.periodLabel);
        this.topPanel.Controls.Add(this.accountCombo);
        this.topPanel.Controls.Add(this.statusLabel);
        this.topPanel.Controls.Add(this.operatorLabel);
        this.topPanel.Controls.Add(this.processLabel);
        this.topPanel.Controls.Add(this.codeLabel);
        this.topPanel.Controls.Add(this.createdLabel);
        this.topPanel.Controls.Add(this.infoPanel);
        this.topPanel.Controls.Add(this.codeEdit);
        this.topPanel.Controls.Add(this.dateEdit);
        this.topPanel.Controls.Add(this.modeCombo);
        this.topPanel.Controls.Add(this.amountEdit);
        this.topPanel.Controls.Add(this.addItemButton);
        this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.topPanel.Location = new System.Drawing.Point(0, 0);
        this.topPanel.Name = "topPanel";
        this.topPanel.Size = new System.Drawing.Size(759, 81);
        this.topPanel.TabIndex = 0;
        // 
        // discountTypeEdit
        // 
        this.discountTypeEdit.Location = new System.Drawing.Point(315, 32);
        this.discountTypeEdit.Name = "discountTypeEdit";
        this.discountTypeEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.discountTypeEdit.Properties.Appearance.Options.UseFont = true;
        this.discountTypeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.discountTypeEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.discountTypeEdit.Size = new System.Drawing.Size(96, 20);
        this.discountTypeEdit.TabIndex = 81;
        this.discountTypeEdit.SelectedIndexChanged += new System.EventHandler(this.UpdateModeLayout);
        this.discountTypeEdit.EditValueChanged += new System.EventHandler(this.RefreshOnSave);
        // 
        // discountTypeLabel
        // 
        this.discountTypeLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.discountTypeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.discountTypeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.discountTypeLabel.Location = new System.Drawing.Point(276, 35);
        this.discountTypeLabel.Name = "discountTypeLabel";
        this.discountTypeLabel.Size = new System.Drawing.Size(35, 13);
        this.discountTypeLabel.TabIndex = 82;
        this.discountTypeLabel.Text = "Anno.Ser";
        // 
        // accountEdit
        // 
        this.accountEdit.Location = new System.Drawing.Point(82, 55);
        this.accountEdit.Name = "accountEdit";
        this.accountEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.accountEdit.Properties.NullText = "";
        this.accountEdit.Size = new System.Drawing.Size(129, 20);
        this.accountEdit.TabIndex = 2;
        this.accountEdit.EditValueChanged += new System.EventHandler(this.LoadCode);
        this.accountEdit.Enter += new System.EventHandler(this.ShowHelpRates);
        this.accountEdit.Validating += new System.ComponentModel.CancelEventHandler(this.ConfirmCodeChange);
        this.accountEdit.Validated += new System.EventHandler(this.SaveCode);
        // 
        // periodLabel
        // 
        this.periodLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.periodLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.periodLabel.Location = new System.Drawing.Point(248, 12);
        this.periodLabel.Name = "periodLabel";
        this.periodLabel.Size = new System.Drawing.Size(63, 13);
        this.periodLabel.TabIndex = 69;
        this.periodLabel.Text = "Id. Apparato";
        // 
        // accountCombo
        // 
        this.accountCombo.Location = new System.Drawing.Point(315, 9);
        this.accountCombo.Name = "accountCombo";
        this.accountCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.accountCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.accountCombo.Properties.ValidateOnEnterKey = true;
        this.accountCombo.Size = new System.Drawing.Size(96, 20);
        this.accountCombo.TabIndex = 4;
        this.accountCombo.SelectedIndexChanged += new System.EventHandler(this.ClearFilter);
        // 
        // statusLabel
        // 
        this.statusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.statusLabel.Location = new System.Drawing.Point(428, 35);
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Size = new System.Drawing.Size(63, 13);
        this.statusLabel.TabIndex = 60;
        this.statusLabel.Text = "Ora inizio (P)";
        // 
        // operatorLabel
        // 
        this.operatorLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.operatorLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.operatorLabel.Location = new System.Drawing.Point(428, 12);
        this.operatorLabel.Name = "operatorLabel";
        this.operatorLabel.Size = new System.Drawing.Size(63, 13);
        this.operatorLabel.TabIndex = 59;
        this.operatorLabel.Text = "Id. Operatore";
        // 
        // processLabel
        // 
        this.processLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.processLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.processLabel.Location = new System.Drawing.Point(4, 58);
        this.processLabel.Name = "processLabel";
        this.processLabel.Size = new System.Drawing.Size(76, 13);
        this.processLabel.TabIndex = 57;
        this.processLabel.Text = "Id. Elaborazione";
        // 
        // codeLabel
        // 
        this.codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.codeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.codeLabel.Location = new System.Drawing.Point(4, 35);
        this.codeLabel.Name = "codeLabel";
        this.codeLabel.Size = new System.Drawing.Size(76, 13);
        this.codeLabel.TabIndex = 56;
        this.codeLabel.Text = "Data StampaDB";
        // 
        // createdLabel
        // 
        this.createdLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.createdLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.createdLabel.Location = new System.Drawing.Point(4, 12);
        this.createdLabel.Name = "createdLabel";
        this.createdLabel.Size = new System.Drawing.Size(76, 13);
        this.createdLabel.TabIndex = 55;
        this.createdLabel.Text = "Data Creazione";
        // 
        // infoPanel
        // 
        this.infoPanel.Controls.Add(this.progressiveLabel);
        this.infoPanel.Controls.Add(this.seriesLabel);
        this.infoPanel.Controls.Add(this.officeLabel);
        this.infoPanel.Controls.Add(this.clockEdit);
        this.infoPanel.Controls.Add(this.currencyEdit);
        this.infoPanel.Controls.Add(this.progressiveEdit);
        this.infoPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.infoPanel.Location = new System.Drawing.Point(618, 0);
        this.infoPanel.Name = "infoPanel";
        this.infoPanel.Size = new System.Drawing.Size(141, 81);
        this.infoPanel.TabIndex = 8;
        // 
        // progressiveLabel
        // 
        this.progressiveLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.progressiveLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.progressiveLabel.Location = new System.Drawing.Point(13, 58);
        this.progressiveLabel.Name = "progressiveLabel";
        this.progressiveLabel.Size = new System.Drawing.Size(51, 13);
        this.progressiveLabel.TabIndex = 65;
        this.progressiveLabel.Text = "Progressivo";
        // 
        // seriesLabel
        // 
        this.seriesLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.seriesLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.seriesLabel.Location = new System.Drawing.Point(9, 35);
        this.seriesLabel.Name = "seriesLabel";
        this.seriesLabel.Size = new System.Drawing.Size(55, 13);
        this.seriesLabel.TabIndex = 61;
        this.seriesLabel.Text = "Anno-Serie";
        // 
        // officeLabel
        // 
        this.officeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.officeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.officeLabel.Location = new System.Drawing.Point(9, 12);
        this.officeLabel.Name = "officeLabel";
        this.officeLabel.Size = new System.Drawing.Size(55, 13);
        this.officeLabel.TabIndex = 60;
        this.officeLabel.Text = "ID Ufficio P.";
        // 
        // picturePanel
        // 
        this.picturePanel.Controls.Add(this.logoLabel);
        this.picturePanel.Controls.Add(this.itemPicture);
        this.picturePanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.picturePanel.Location = new System.Drawing.Point(633, 81);
        this.picturePanel.Name = "picturePanel";
        this.picturePanel.Size = new System.Drawing.Size(126, 196);
        this.picturePanel.TabIndex = 9;
        // 
        // logoLabel
        // 
        this.logoLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.logoLabel.Location = new System.Drawing.Point(10, 116);
        this.logoLabel.Name = "logoLabel";
        this.logoLabel.Size = new System.Drawing.Size(4, 13);
        this.logoLabel.TabIndex = 37;
        this.logoLabel.Text = "Logo";
        // 
        // ItemEntryForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(759, 419);
        this.Controls.Add(this.entryGrid);
        this.Controls.Add(this.picturePanel);
        this.Controls.Add(this.topPanel);
        this.Controls.Add(this.footerPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.Name = "ItemEntryForm";
        this.Text = "Blank";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleGridKeys);
        this.Resize += new System.EventHandler(this.NoAction);
        ((System.ComponentModel.ISupportInitialize)(this.progressiveEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chargeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemPicture.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.commissionEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.totalEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.currencyEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.prepaidEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.clockEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.modeCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.entryGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.carrierRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.costRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemCodeRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sourceRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountRepository)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.headerPanel)).EndInit();
        this.headerPanel.ResumeLayout(false);
        this.bottomPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.detailsView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.summaryView)).EndInit();
        this.footerPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.noteEdit.Properties)).EndInit();
        this.rightPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.discountRateEdit.Properties)).EndInit();
        this.topPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.discountTypeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.accountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.accountCombo.Properties)).EndInit();
        this.infoPanel.ResumeLayout(false);
        this.picturePanel.ResumeLayout(false);
        this.picturePanel.PerformLayout();
        this.ResumeLayout(false);
    }
    private DevExpress.XtraEditors.ComboBoxEdit accountCombo;
    private DevExpress.XtraEditors.LookUpEdit accountEdit;
    private DevExpress.XtraGrid.Columns.GridColumn accountIdColumn;
    private DevExpress.XtraEditors.SimpleButton actionButton;
    private DevExpress.XtraEditors.SimpleButton addItemButton;
    private DevExpress.XtraEditors.TextEdit amountEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit amountRepository;
    private DevExpress.XtraGrid.Columns.GridColumn anchorColumn;
    private System.Windows.Forms.Panel bottomPanel;
    private DevExpress.XtraEditors.SimpleButton cancelButton;
    private DevExpress.XtraGrid.Columns.GridColumn cardIdColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit carrierRepository;
    private DevExpress.XtraEditors.TextEdit chargeEdit;
    private DevExpress.XtraEditors.LabelControl chargeLabel;
    private DevExpress.XtraGrid.Columns.GridColumn classColumn;
    private DevExpress.XtraEditors.TextEdit clockEdit;
    private DevExpress.XtraEditors.TextEdit codeEdit;
    private DevExpress.XtraEditors.LabelControl codeLabel;
    private DevExpress.XtraEditors.TextEdit commissionEdit;
    private DevExpress.XtraEditors.SimpleButton confirmButton;
    private DevExpress.XtraEditors.SimpleButton copyButton;
    private DevExpress.XtraGrid.Columns.GridColumn costColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit costRepository;
    private DevExpress.XtraGrid.Columns.GridColumn courierTypeColumn;
    private DevExpress.XtraEditors.LabelControl createdLabel;
    private DevExpress.XtraEditors.TextEdit currencyEdit;
    private DevExpress.XtraGrid.Columns.GridColumn dateColumn;
    private DevExpress.XtraEditors.DateEdit dateEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit dateRepository;
    private DevExpress.XtraEditors.SimpleButton deleteButton;
    private DevExpress.XtraGrid.Columns.GridColumn deliveryColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit descriptionRepository;
    private DevExpress.XtraGrid.Views.Grid.GridView detailsView;
    private DevExpress.XtraEditors.LabelControl discountCaption;
    private DevExpress.XtraGrid.Columns.GridColumn discountColumn;
    private DevExpress.XtraEditors.TextEdit discountRateEdit;
    private DevExpress.XtraEditors.ComboBoxEdit discountTypeEdit;
    private DevExpress.XtraEditors.LabelControl discountTypeLabel;
    private DevExpress.XtraGrid.Columns.GridColumn dueDateColumn;
    private DevExpress.XtraEditors.SimpleButton editButton;
    private DevExpress.XtraEditors.SimpleButton editItemButton;
    private DevExpress.XtraGrid.GridControl entryGrid;
    private DevExpress.XtraEditors.SimpleButton extraButton;
    private System.Windows.Forms.Panel footerPanel;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    private DevExpress.XtraEditors.PanelControl headerPanel;
    private System.Windows.Forms.Panel infoPanel;
    private DevExpress.XtraGrid.Columns.GridColumn itemCodeColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox itemCodeRepository;
    private DevExpress.XtraEditors.PictureEdit itemPicture;
    private DevExpress.XtraGrid.Columns.GridColumn keyColumn;
    private DevExpress.XtraGrid.Columns.GridColumn labelColumn;
    private DevExpress.XtraGrid.Columns.GridColumn lineTotalColumn;
    private DevExpress.XtraGrid.Columns.GridColumn locationColumn;
    private DevExpress.XtraEditors.LabelControl logoLabel;
    private DevExpress.XtraGrid.Columns.GridColumn lotColumn;
    private DevExpress.XtraEditors.ComboBoxEdit modeCombo;
    private DevExpress.XtraGrid.Columns.GridColumn nameColumn;
    private DevExpress.XtraEditors.TextEdit noteEdit;
    private DevExpress.XtraEditors.LabelControl noteLabel;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit noteRepository;
    private DevExpress.XtraEditors.LabelControl officeLabel;
    private DevExpress.XtraEditors.LabelControl operatorLabel;
    private DevExpress.XtraEditors.SimpleButton periodButton;
    private DevExpress.XtraEditors.LabelControl periodLabel;
    private DevExpress.XtraEditors.SimpleButton pickButton;
    private System.Windows.Forms.Panel picturePanel;
    private DevExpress.XtraGrid.Columns.GridColumn pinColumn;
    private DevExpress.XtraGrid.Columns.GridColumn postageColumn;
    private DevExpress.XtraEditors.TextEdit prepaidEdit;
    private DevExpress.XtraEditors.SimpleButton printTestButton;
    private DevExpress.XtraEditors.LabelControl processLabel;
    private DevExpress.XtraEditors.TextEdit progressiveEdit;
    private DevExpress.XtraEditors.LabelControl progressiveLabel;
    private DevExpress.XtraGrid.Columns.GridColumn referenceColumn;
    private System.Windows.Forms.Timer refreshTimer;
    private DevExpress.XtraGrid.Columns.GridColumn reviewColumn;
    private System.Windows.Forms.Panel rightPanel;
    private DevExpress.XtraEditors.LabelControl seriesLabel;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit sourceRepository;
    private DevExpress.XtraEditors.LabelControl statusLabel;
    private DevExpress.XtraGrid.Views.Grid.GridView summaryView;
    private DevExpress.XtraGrid.Columns.GridColumn supplierColumn;
    private DevExpress.XtraGrid.Columns.GridColumn taxColumn;
    private DevExpress.XtraEditors.LabelControl taxLabel;
    private System.Windows.Forms.Panel topPanel;
    private DevExpress.XtraEditors.TextEdit totalEdit;
    private DevExpress.XtraEditors.LabelControl totalLabel;
    private DevExpress.XtraGrid.Columns.GridColumn unitColumn;
    private DevExpress.XtraGrid.Columns.GridColumn unitPriceColumn;
    private DevExpress.XtraGrid.Columns.GridColumn vatColumn;
    private DevExpress.XtraGrid.Columns.GridColumn warehouseColumn;
    private DevExpress.XtraGrid.Columns.GridColumn weightClassColumn;
}
