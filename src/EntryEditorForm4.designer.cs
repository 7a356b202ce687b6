public sealed partial class EntryEditorForm4 : DevExpress.XtraEditors.XtraForm
{
	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryEditorForm4));
		this.accountLookup = new DevExpress.XtraEditors.LookUpEdit();
		this.browseButton = new DevExpress.XtraEditors.SimpleButton();
		this.actionButton = new DevExpress.XtraEditors.SimpleButton();
		this.codeBox = new DevExpress.XtraEditors.TextEdit();
		this.descriptionEdit = new DevExpress.XtraEditors.TextEdit();
		this.factorBox = new DevExpress.XtraEditors.TextEdit();
		this.imageEdit = new DevExpress.XtraEditors.PictureEdit();
		this.removeButton = new DevExpress.XtraEditors.SimpleButton();
		this.infoLabel = new DevExpress.XtraEditors.LabelControl();
		this.addButton = new DevExpress.XtraEditors.SimpleButton();
		this.amountEdit = new DevExpress.XtraEditors.TextEdit();
		this.categoryEdit = new DevExpress.XtraEditors.TextEdit();
		this.codeEdit2 = new DevExpress.XtraEditors.TextEdit();
		this.categoryCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		this.dateEdit = new DevExpress.XtraEditors.DateEdit();
		this.codeEdit = new DevExpress.XtraEditors.TextEdit();
		this.detailGrid = new DevExpress.XtraGrid.GridControl();
		this.detailGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.lineNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.itemTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.groupColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.remarkColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.dateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.editableColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.remarkRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.codeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.taxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.discountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.shippingColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.descriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.descriptionRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.quantityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.itemCodeRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.priceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.categoryRepository = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
		this.totalColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.quantityRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.noteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.priceRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.statusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.approvalColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.referenceRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.customerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.extraColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.paymentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.deliveryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.createdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.createdDateRepository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
		this.modifiedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.topPanel = new DevExpress.XtraEditors.PanelControl();
		this.exportButton = new DevExpress.XtraEditors.SimpleButton();
		this.saveButton = new DevExpress.XtraEditors.SimpleButton();
		this.editButton = new DevExpress.XtraEditors.SimpleButton();
		this.detailsButton = new DevExpress.XtraEditors.SimpleButton();
		this.headerPanel = new System.Windows.Forms.Panel();
		this.secondaryButton = new DevExpress.XtraEditors.SimpleButton();
		this.closeButton = new DevExpress.XtraEditors.SimpleButton();
		this.auxGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.summaryGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.refreshTimer = new System.Windows.Forms.Timer(this.components);
		this.filterPanel = new System.Windows.Forms.Panel();
		this.confirmButton = new DevExpress.XtraEditors.SimpleButton();
		this.noteEdit = new DevExpress.XtraEditors.TextEdit();
		this.taxLabel = new DevExpress.XtraEditors.LabelControl();
		this.detailPanel = new System.Windows.Forms.Panel();
		this.totalValueEdit = new DevExpress.XtraEditors.TextEdit();
		this.totalValueLabel = new DevExpress.XtraEditors.LabelControl();
		this.totalQuantityEdit = new DevExpress.XtraEditors.TextEdit();
		this.buttonPanel = new System.Windows.Forms.Panel();
		this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
		this.referenceLabel = new DevExpress.XtraEditors.LabelControl();
		this.categoryComboEdit = new DevExpress.XtraEditors.ComboBoxEdit();
		this.priceLabel = new DevExpress.XtraEditors.LabelControl();
		this.noteLabel = new DevExpress.XtraEditors.LabelControl();
		this.statusLabel = new DevExpress.XtraEditors.LabelControl();
		this.codeLabel = new DevExpress.XtraEditors.LabelControl();
		this.quantityLabel = new DevExpress.XtraEditors.LabelControl();
		this.dateLabel = new DevExpress.XtraEditors.LabelControl();
		this.sidePanel = new System.Windows.Forms.Panel();
		this.distributionModeBox = new DevExpress.XtraEditors.ComboBoxEdit();
		this.paymentLabel = new DevExpress.XtraEditors.LabelControl();
		this.quantityTotalLabel = new DevExpress.XtraEditors.LabelControl();
		this.totalLabel = new DevExpress.XtraEditors.LabelControl();
		this.discountLabel = new DevExpress.XtraEditors.LabelControl();
		this.progressLabel = new DevExpress.XtraEditors.LabelControl();
		this.auxPanel = new System.Windows.Forms.Panel();
		this.infoLabel2 = new DevExpress.XtraEditors.LabelControl();
		((System.ComponentModel.ISupportInitialize)(this.accountLookup.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.codeBox.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.factorBox.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.imageEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.categoryEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.codeEdit2.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.categoryCombo.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.detailGrid)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.detailGridView)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.remarkRepository)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.descriptionRepository)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.itemCodeRepository)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.categoryRepository)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.quantityRepository)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.priceRepository)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.referenceRepository)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.createdDateRepository)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.createdDateRepository.VistaTimeProperties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.topPanel)).BeginInit();
		this.topPanel.SuspendLayout();
		this.headerPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.auxGridView)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.summaryGridView)).BeginInit();
		this.filterPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.noteEdit.Properties)).BeginInit();
		this.detailPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.totalValueEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.totalQuantityEdit.Properties)).BeginInit();
		this.buttonPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.categoryComboEdit.Properties)).BeginInit();
		this.sidePanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.distributionModeBox.Properties)).BeginInit();
		this.auxPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// accountLookup
		// 
		this.accountLookup.Location = new System.Drawing.Point(82, 55);
		this.accountLookup.Name = StringTable.ains(1114700555);
		this.accountLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.accountLookup.Properties.NullText =  string.Empty;
		this.accountLookup.Size = new System.Drawing.Size(129, 20);
		this.accountLookup.TabIndex = 3;
		this.accountLookup.EditValueChanged += new System.EventHandler(this.OnItemSelectionChanged);
		this.accountLookup.Enter += new System.EventHandler(this.OpenHelpIndex);
		// 
		// browseButton
		// 
		this.browseButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115376866))));
		this.browseButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		this.browseButton.Location = new System.Drawing.Point(415, 7);
		this.browseButton.Name = StringTable.ains(1115376779);
		this.browseButton.Size = new System.Drawing.Size(28, 24);
		this.browseButton.TabIndex = 6;
		this.browseButton.TabStop = false;
		this.browseButton.Click += new System.EventHandler(this.SearchByCode);
		// 
		// actionButton
		// 
		this.actionButton.Location = new System.Drawing.Point(153, 6);
		this.actionButton.Name = StringTable.ains(1115376830);
		this.actionButton.Size = new System.Drawing.Size(67, 23);
		this.actionButton.TabIndex = 2;
		this.actionButton.TabStop = false;
		this.actionButton.Text = StringTable.ains(1114986427);
		this.actionButton.Click += new System.EventHandler(this.OpenSelectedRecord);
		this.actionButton.Enter += new System.EventHandler(this.OpenHelpContext);
		// 
		// codeBox
		// 
		this.codeBox.Enabled = false;
		this.codeBox.Location = new System.Drawing.Point(52, 55);
		this.codeBox.Name = StringTable.ains(1114700962);
		this.codeBox.Size = new System.Drawing.Size(63, 20);
		this.codeBox.TabIndex = 1;
		// 
		// descriptionEdit
		// 
		this.descriptionEdit.Location = new System.Drawing.Point(315, 9);
		this.descriptionEdit.Name = StringTable.ains(1115376978);
		this.descriptionEdit.Properties.ReadOnly = true;
		this.descriptionEdit.Properties.ValidateOnEnterKey = true;
		this.descriptionEdit.Size = new System.Drawing.Size(96, 20);
		this.descriptionEdit.TabIndex = 5;
		this.descriptionEdit.Enter += new System.EventHandler(this.OpenHelpSearch);
		this.descriptionEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleSearchKey);
		// 
		// factorBox
		// 
		this.factorBox.Location = new System.Drawing.Point(315, 78);
		this.factorBox.Name = StringTable.ains(1114701136);
		this.factorBox.Properties.Appearance.Options.UseTextOptions = true;
		this.factorBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.factorBox.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.factorBox.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.factorBox.Properties.ValidateOnEnterKey = true;
		this.factorBox.Size = new System.Drawing.Size(96, 20);
		this.factorBox.TabIndex = 9;
		this.factorBox.EditValueChanged += new System.EventHandler(this.ValidateQuantity);
		this.factorBox.Enter += new System.EventHandler(this.OpenHelpGlossary);
		// 
		// imageEdit
		// 
		this.imageEdit.Location = new System.Drawing.Point(6, 6);
		this.imageEdit.Name = StringTable.ains(1114781018);
		this.imageEdit.Properties.NullText = StringTable.ains(1114781000);
		this.imageEdit.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
		this.imageEdit.Properties.ReadOnly = true;
		this.imageEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
		this.imageEdit.Size = new System.Drawing.Size(115, 104);
		this.imageEdit.TabIndex = 0;
		// 
		// removeButton
		// 
		this.removeButton.Location = new System.Drawing.Point(80, 6);
		this.removeButton.Name = StringTable.ains(1114641730);
		this.removeButton.Size = new System.Drawing.Size(67, 23);
		this.removeButton.TabIndex = 0;
		this.removeButton.TabStop = false;
		this.removeButton.Text = StringTable.ains(1114641783);
		this.removeButton.Click += new System.EventHandler(this.DeleteSelectedRow);
		this.removeButton.Enter += new System.EventHandler(this.OpenHelpTips);
		// 
		// infoLabel
		// 
		this.infoLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.infoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.infoLabel.Location = new System.Drawing.Point(102, 34);
		this.infoLabel.Name = StringTable.ains(1114676483);
		this.infoLabel.Size = new System.Drawing.Size(114, 13);
		this.infoLabel.TabIndex = 29;
		this.infoLabel.Text = StringTable.ains(1115526267);
		// 
		// addButton
		// 
		this.addButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114700601))));
		this.addButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		this.addButton.Location = new System.Drawing.Point(215, 53);
		this.addButton.Name = StringTable.ains(1114700591);
		this.addButton.Size = new System.Drawing.Size(28, 24);
		this.addButton.TabIndex = 4;
		this.addButton.TabStop = false;
		this.addButton.Click += new System.EventHandler(this.PickLinkedItem);
		// 
		// amountEdit
		// 
		this.amountEdit.EditValue = new decimal(new int[] {
						0,
						0,
						0,
						0});
		this.amountEdit.Enabled = false;
		this.amountEdit.Location = new System.Drawing.Point(24, 31);
		this.amountEdit.Name = StringTable.ains(1114645490);
		this.amountEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.amountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.amountEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
		this.amountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.amountEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
		this.amountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.amountEdit.Size = new System.Drawing.Size(48, 20);
		this.amountEdit.TabIndex = 0;
		// 
		// categoryEdit
		// 
		this.categoryEdit.Enabled = false;
		this.categoryEdit.Location = new System.Drawing.Point(52, 32);
		this.categoryEdit.Name = StringTable.ains(1114701174);
		this.categoryEdit.Size = new System.Drawing.Size(63, 20);
		this.categoryEdit.TabIndex = 1;
		// 
		// codeEdit2
		// 
		this.codeEdit2.Enabled = false;
		this.codeEdit2.Location = new System.Drawing.Point(52, 9);
		this.codeEdit2.Name = StringTable.ains(1114701154);
		this.codeEdit2.Size = new System.Drawing.Size(63, 20);
		this.codeEdit2.TabIndex = 0;
		// 
		// categoryCombo
		// 
		this.categoryCombo.Location = new System.Drawing.Point(315, 55);
		this.categoryCombo.Name = StringTable.ains(1114685293);
		this.categoryCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.categoryCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
		this.categoryCombo.Properties.ValidateOnEnterKey = true;
		this.categoryCombo.Size = new System.Drawing.Size(96, 20);
		this.categoryCombo.TabIndex = 8;
		this.categoryCombo.SelectedIndexChanged += new System.EventHandler(this.UpdateRateFromCombo);
		this.categoryCombo.Enter += new System.EventHandler(this.OpenHelpExamples);
		// 
		// dateEdit
		// 
		this.dateEdit.EditValue = null;
		this.dateEdit.Location = new System.Drawing.Point(82, 32);
		this.dateEdit.Name = StringTable.ains(1114701085);
		this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.dateEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114797798);
		this.dateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
		this.dateEdit.Properties.EditFormat.FormatString = StringTable.ains(1114797798);
		this.dateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
		this.dateEdit.Properties.Mask.EditMask = StringTable.ains(1114797798);
		this.dateEdit.Properties.ValidateOnEnterKey = true;
		this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton()});
		this.dateEdit.Size = new System.Drawing.Size(129, 20);
		this.dateEdit.TabIndex = 2;
		this.dateEdit.EditValueChanged += new System.EventHandler(this.OnSettingsChanged);
		this.dateEdit.Enter += new System.EventHandler(this.OpenHelpDetails);
		// 
		// codeEdit
		// 
		this.codeEdit.Location = new System.Drawing.Point(82, 9);
		this.codeEdit.Name = StringTable.ains(1114701069);
		this.codeEdit.Properties.MaxLength = 46;
		this.codeEdit.Properties.ValidateOnEnterKey = true;
		this.codeEdit.Size = new System.Drawing.Size(129, 20);
		this.codeEdit.TabIndex = 0;
		this.codeEdit.EditValueChanged += new System.EventHandler(this.OnRecalcRequested);
		this.codeEdit.Enter += new System.EventHandler(this.OpenHelpOverview);
		this.codeEdit.Leave += new System.EventHandler(this.CheckCodeUnchanged);
		// 
		// detailGrid
		// 
		this.detailGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.detailGrid.Location = new System.Drawing.Point(0, 104);
		this.detailGrid.MainView = this.detailGridView;
		this.detailGrid.Name = StringTable.ains(1114686157);
		this.detailGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
						this.itemCodeRepository,
						this.quantityRepository,
						this.priceRepository,
						this.descriptionRepository,
						this.referenceRepository,
						this.categoryRepository,
						this.remarkRepository,
						this.createdDateRepository});
		this.detailGrid.Size = new System.Drawing.Size(649, 247);
		this.detailGrid.TabIndex = 1;
		this.detailGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
						this.detailGridView});
		this.detailGrid.Enter += new System.EventHandler(this.OnDeactivateKeyPreview);
		this.detailGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleGridKey);
		this.detailGrid.Leave += new System.EventHandler(this.OnActivateKeyPreview);
		// 
		// detailGridView
		// 
		this.detailGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
						this.lineNumberColumn,
						this.itemTypeColumn,
						this.groupColumn,
						this.remarkColumn,
						this.dateColumn,
						this.editableColumn,
						this.codeColumn,
						this.taxColumn,
						this.discountColumn,
						this.shippingColumn,
						this.descriptionColumn,
						this.quantityColumn,
						this.priceColumn,
						this.totalColumn,
						this.noteColumn,
						this.statusColumn,
						this.approvalColumn,
						this.customerColumn,
						this.extraColumn,
						this.paymentColumn,
						this.deliveryColumn,
						this.createdColumn,
						this.modifiedColumn});
		this.detailGridView.GridControl = this.detailGrid;
		this.detailGridView.Name = StringTable.ains(1114686202);
		this.detailGridView.OptionsNavigation.AutoMoveRowFocus = false;
		this.detailGridView.OptionsNavigation.UseTabKey = false;
		this.detailGridView.OptionsSelection.MultiSelect = true;
		this.detailGridView.OptionsView.ShowGroupPanel = false;
		this.detailGridView.CustomRowCellEdit += this.NormalizeCellValue;
		this.detailGridView.PopupMenuShowing += this.SuppressGridPopup;
		this.detailGridView.SelectionChanged += this.OnSelectionChanged;
		this.detailGridView.InitNewRow += this.OnInitNewRow;
		this.detailGridView.FocusedRowChanged += this.UpdateKeyColumnEditable;
		this.detailGridView.CellValueChanged += this.OnCellValueChanged;
		this.detailGridView.CellValueChanging += this.OnAmountCellChanged;
		this.detailGridView.InvalidRowException += this.HandleInvalidRow;
		this.detailGridView.ValidateRow += this.OnValidateRow;
		this.detailGridView.RowUpdated += this.SearchOnRowObject;
		this.detailGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleNextKey);
		this.detailGridView.ValidatingEditor += this.OnValidateEditor;
		// 
		// lineNumberColumn
		// 
		this.lineNumberColumn.Caption = StringTable.ains(1114641807);
		this.lineNumberColumn.FieldName = StringTable.ains(1114679833);
		this.lineNumberColumn.Name = StringTable.ains(1114641855);
		this.lineNumberColumn.OptionsColumn.AllowEdit = false;
		this.lineNumberColumn.OptionsColumn.ReadOnly = true;
		this.lineNumberColumn.Width = 32;
		// 
		// itemTypeColumn
		// 
		this.itemTypeColumn.Caption = StringTable.ains(1114641825);
		this.itemTypeColumn.FieldName = StringTable.ains(1114638846);
		this.itemTypeColumn.Name = StringTable.ains(1114640976);
		this.itemTypeColumn.Width = 30;
		// 
		// groupColumn
		// 
		this.groupColumn.Caption = StringTable.ains(1114769599);
		this.groupColumn.FieldName = StringTable.ains(1114769599);
		this.groupColumn.Name = StringTable.ains(1115377011);
		// 
		// remarkColumn
		// 
		this.remarkColumn.Caption = StringTable.ains(1114682231);
		this.remarkColumn.FieldName = StringTable.ains(1114682231);
		this.remarkColumn.Name = StringTable.ains(1115376995);
		// 
		// dateColumn
		// 
		this.dateColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.dateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.dateColumn.Caption = StringTable.ains(1114640960);
		this.dateColumn.FieldName = StringTable.ains(1114698683);
		this.dateColumn.Name = StringTable.ains(1114641017);
		this.dateColumn.OptionsColumn.AllowEdit = false;
		this.dateColumn.OptionsColumn.AllowFocus = false;
		this.dateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.dateColumn.OptionsColumn.ReadOnly = true;
		this.dateColumn.OptionsFilter.AllowAutoFilter = false;
		this.dateColumn.OptionsFilter.AllowFilter = false;
		this.dateColumn.Visible = true;
		this.dateColumn.VisibleIndex = 0;
		this.dateColumn.Width = 20;
		// 
		// editableColumn
		// 
		this.editableColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.editableColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.editableColumn.Caption = StringTable.ains(1114737465);
		this.editableColumn.ColumnEdit = this.remarkRepository;
		this.editableColumn.FieldName = StringTable.ains(1114663675);
		this.editableColumn.Name = StringTable.ains(1114737449);
		this.editableColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.editableColumn.OptionsFilter.AllowAutoFilter = false;
		this.editableColumn.OptionsFilter.AllowFilter = false;
		this.editableColumn.Visible = true;
		this.editableColumn.VisibleIndex = 1;
		this.editableColumn.Width = 45;
		// 
		// remarkRepository
		// 
		this.remarkRepository.AutoHeight = false;
		this.remarkRepository.Name = StringTable.ains(1114757604);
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
		this.codeColumn.Width = 127;
		// 
		// taxColumn
		// 
		this.taxColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.taxColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.taxColumn.Caption = StringTable.ains(1114663572);
		this.taxColumn.FieldName = StringTable.ains(1114663320);
		this.taxColumn.Name = StringTable.ains(1114737602);
		this.taxColumn.OptionsColumn.AllowEdit = false;
		this.taxColumn.OptionsColumn.AllowFocus = false;
		this.taxColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.taxColumn.OptionsFilter.AllowAutoFilter = false;
		this.taxColumn.OptionsFilter.AllowFilter = false;
		this.taxColumn.Visible = true;
		this.taxColumn.VisibleIndex = 3;
		this.taxColumn.Width = 44;
		// 
		// discountColumn
		// 
		this.discountColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.discountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.discountColumn.Caption = StringTable.ains(1114700467);
		this.discountColumn.FieldName = StringTable.ains(1115415788);
		this.discountColumn.Name = StringTable.ains(1114848252);
		this.discountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.discountColumn.OptionsFilter.AllowAutoFilter = false;
		this.discountColumn.OptionsFilter.AllowFilter = false;
		this.discountColumn.Visible = true;
		this.discountColumn.VisibleIndex = 4;
		this.discountColumn.Width = 44;
		// 
		// shippingColumn
		// 
		this.shippingColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.shippingColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.shippingColumn.Caption = StringTable.ains(1114700248);
		this.shippingColumn.FieldName = StringTable.ains(1114676363);
		this.shippingColumn.Name = StringTable.ains(1114737590);
		this.shippingColumn.OptionsColumn.AllowEdit = false;
		this.shippingColumn.OptionsColumn.AllowFocus = false;
		this.shippingColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.shippingColumn.OptionsFilter.AllowAutoFilter = false;
		this.shippingColumn.OptionsFilter.AllowFilter = false;
		this.shippingColumn.Visible = true;
		this.shippingColumn.VisibleIndex = 5;
		this.shippingColumn.Width = 45;
		// 
		// descriptionColumn
		// 
		this.descriptionColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.descriptionColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.descriptionColumn.Caption = StringTable.ains(1115376913);
		this.descriptionColumn.ColumnEdit = this.descriptionRepository;
		this.descriptionColumn.FieldName = StringTable.ains(1115372148);
		this.descriptionColumn.Name = StringTable.ains(1115376911);
		this.descriptionColumn.OptionsColumn.AllowEdit = false;
		this.descriptionColumn.OptionsColumn.AllowFocus = false;
		this.descriptionColumn.OptionsColumn.ReadOnly = true;
		this.descriptionColumn.OptionsFilter.AllowAutoFilter = false;
		this.descriptionColumn.OptionsFilter.AllowFilter = false;
		this.descriptionColumn.Visible = true;
		this.descriptionColumn.VisibleIndex = 6;
		this.descriptionColumn.Width = 34;
		// 
		// descriptionRepository
		// 
		this.descriptionRepository.Appearance.Options.UseTextOptions = true;
		this.descriptionRepository.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.descriptionRepository.AutoHeight = false;
		this.descriptionRepository.DisplayFormat.FormatString = StringTable.ains(1114674954);
		this.descriptionRepository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.descriptionRepository.Mask.EditMask = StringTable.ains(1114674954);
		this.descriptionRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.descriptionRepository.Name = StringTable.ains(1114761017);
		// 
		// quantityColumn
		// 
		this.quantityColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.quantityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.quantityColumn.Caption = StringTable.ains(1115526245);
		this.quantityColumn.ColumnEdit = this.itemCodeRepository;
		this.quantityColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
		this.quantityColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.quantityColumn.FieldName = StringTable.ains(1114698715);
		this.quantityColumn.Name = StringTable.ains(1114737652);
		this.quantityColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.quantityColumn.OptionsFilter.AllowAutoFilter = false;
		this.quantityColumn.OptionsFilter.AllowFilter = false;
		this.quantityColumn.Visible = true;
		this.quantityColumn.VisibleIndex = 7;
		this.quantityColumn.Width = 34;
		// 
		// itemCodeRepository
		// 
		this.itemCodeRepository.AutoHeight = false;
		this.itemCodeRepository.Mask.EditMask = StringTable.ains(1114674954);
		this.itemCodeRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.itemCodeRepository.Name = StringTable.ains(1114757526);
		// 
		// priceColumn
		// 
		this.priceColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.priceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.priceColumn.Caption = StringTable.ains(1114663655);
		this.priceColumn.ColumnEdit = this.categoryRepository;
		this.priceColumn.FieldName = StringTable.ains(1114663655);
		this.priceColumn.Name = StringTable.ains(1114737553);
		this.priceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.priceColumn.OptionsFilter.AllowAutoFilter = false;
		this.priceColumn.OptionsFilter.AllowFilter = false;
		this.priceColumn.Visible = true;
		this.priceColumn.VisibleIndex = 8;
		this.priceColumn.Width = 29;
		// 
		// categoryRepository
		// 
		this.categoryRepository.AutoHeight = false;
		this.categoryRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.categoryRepository.Name = StringTable.ains(1114757561);
		// 
		// totalColumn
		// 
		this.totalColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.totalColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.totalColumn.Caption = StringTable.ains(1114663786);
		this.totalColumn.ColumnEdit = this.quantityRepository;
		this.totalColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
		this.totalColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.totalColumn.FieldName = StringTable.ains(1114663786);
		this.totalColumn.Name = StringTable.ains(1114737540);
		this.totalColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.totalColumn.OptionsFilter.AllowAutoFilter = false;
		this.totalColumn.OptionsFilter.AllowFilter = false;
		this.totalColumn.Visible = true;
		this.totalColumn.VisibleIndex = 9;
		this.totalColumn.Width = 51;
		// 
		// quantityRepository
		// 
		this.quantityRepository.AutoHeight = false;
		this.quantityRepository.Mask.EditMask = StringTable.ains(1114674954);
		this.quantityRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.quantityRepository.Name = StringTable.ains(1114757545);
		// 
		// noteColumn
		// 
		this.noteColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.noteColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.noteColumn.Caption = StringTable.ains(1114760798);
		this.noteColumn.ColumnEdit = this.priceRepository;
		this.noteColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
		this.noteColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.noteColumn.FieldName = StringTable.ains(1114760780);
		this.noteColumn.Name = StringTable.ains(1114760827);
		this.noteColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.noteColumn.OptionsFilter.AllowAutoFilter = false;
		this.noteColumn.OptionsFilter.AllowFilter = false;
		this.noteColumn.Visible = true;
		this.noteColumn.VisibleIndex = 10;
		this.noteColumn.Width = 27;
		// 
		// priceRepository
		// 
		this.priceRepository.AutoHeight = false;
		this.priceRepository.Mask.EditMask = StringTable.ains(1114674954);
		this.priceRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.priceRepository.Name = StringTable.ains(1114760811);
		// 
		// statusColumn
		// 
		this.statusColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.statusColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.statusColumn.Caption = StringTable.ains(1114637804);
		this.statusColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
		this.statusColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.statusColumn.FieldName = StringTable.ains(1114637804);
		this.statusColumn.Name = StringTable.ains(1114760734);
		this.statusColumn.OptionsColumn.AllowEdit = false;
		this.statusColumn.OptionsColumn.AllowFocus = false;
		this.statusColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.statusColumn.OptionsColumn.ReadOnly = true;
		this.statusColumn.OptionsFilter.AllowAutoFilter = false;
		this.statusColumn.OptionsFilter.AllowFilter = false;
		this.statusColumn.Visible = true;
		this.statusColumn.VisibleIndex = 11;
		this.statusColumn.Width = 77;
		// 
		// approvalColumn
		// 
		this.approvalColumn.Caption = StringTable.ains(1114760704);
		this.approvalColumn.ColumnEdit = this.referenceRepository;
		this.approvalColumn.DisplayFormat.FormatString = StringTable.ains(1114760766);
		this.approvalColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.approvalColumn.FieldName = StringTable.ains(1114760759);
		this.approvalColumn.Name = StringTable.ains(1114760739);
		this.approvalColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.approvalColumn.OptionsFilter.AllowAutoFilter = false;
		this.approvalColumn.OptionsFilter.AllowFilter = false;
		this.approvalColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
		this.approvalColumn.Visible = true;
		this.approvalColumn.VisibleIndex = 12;
		this.approvalColumn.Width = 27;
		// 
		// referenceRepository
		// 
		this.referenceRepository.AutoHeight = false;
		this.referenceRepository.Mask.EditMask = StringTable.ains(1114674954);
		this.referenceRepository.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.referenceRepository.Name = StringTable.ains(1114760915);
		// 
		// customerColumn
		// 
		this.customerColumn.Caption = StringTable.ains(1115372050);
		this.customerColumn.FieldName = StringTable.ains(1115372050);
		this.customerColumn.Name = StringTable.ains(1115376941);
		// 
		// extraColumn
		// 
		this.extraColumn.Caption = StringTable.ains(1115472270);
		this.extraColumn.FieldName = StringTable.ains(1115372032);
		this.extraColumn.Name = StringTable.ains(1115377089);
		this.extraColumn.Width = 30;
		// 
		// paymentColumn
		// 
		this.paymentColumn.Caption = StringTable.ains(1115377140);
		this.paymentColumn.FieldName = StringTable.ains(1114833634);
		this.paymentColumn.Name = StringTable.ains(1115377124);
		// 
		// deliveryColumn
		// 
		this.deliveryColumn.Caption = StringTable.ains(1115377033);
		this.deliveryColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
		this.deliveryColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.deliveryColumn.FieldName = StringTable.ains(1115372093);
		this.deliveryColumn.Name = StringTable.ains(1115377084);
		this.deliveryColumn.OptionsColumn.AllowEdit = false;
		this.deliveryColumn.OptionsColumn.ReadOnly = true;
		// 
		// createdColumn
		// 
		this.createdColumn.AppearanceCell.Options.UseTextOptions = true;
		this.createdColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.createdColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.createdColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.createdColumn.Caption = StringTable.ains(1114887476);
		this.createdColumn.ColumnEdit = this.createdDateRepository;
		this.createdColumn.FieldName = StringTable.ains(1114887458);
		this.createdColumn.Name = StringTable.ains(1115377060);
		this.createdColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.createdColumn.OptionsFilter.AllowAutoFilter = false;
		this.createdColumn.OptionsFilter.AllowFilter = false;
		this.createdColumn.Visible = true;
		this.createdColumn.VisibleIndex = 13;
		// 
		// createdDateRepository
		// 
		this.createdDateRepository.AutoHeight = false;
		this.createdDateRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.createdDateRepository.Name = StringTable.ains(1115376215);
		this.createdDateRepository.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton()});
		// 
		// modifiedColumn
		// 
		this.modifiedColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.modifiedColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.modifiedColumn.Caption = StringTable.ains(1114887647);
		this.modifiedColumn.FieldName = StringTable.ains(1114771203);
		this.modifiedColumn.Name = StringTable.ains(1115376197);
		this.modifiedColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.modifiedColumn.OptionsFilter.AllowAutoFilter = false;
		this.modifiedColumn.OptionsFilter.AllowFilter = false;
		this.modifiedColumn.Visible = true;
		this.modifiedColumn.VisibleIndex = 14;
		// 
		// topPanel
		// 
		this.topPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.topPanel.Controls.Add(this.exportButton);
		this.topPanel.Controls.Add(this.saveButton);
		this.topPanel.Controls.Add(this.editButton);
		this.topPanel.Controls.Add(this.detailsButton);
		this.topPanel.Controls.Add(this.headerPanel);
		this.topPanel.Controls.Add(this.closeButton);
		this.topPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.topPanel.Location = new System.Drawing.Point(0, 63);
		this.topPanel.Name = StringTable.ains(1114701104);
		this.topPanel.Size = new System.Drawing.Size(775, 36);
		this.topPanel.TabIndex = 7;
		// 
		// exportButton
		// 
		this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115376159))));
		this.exportButton.Location = new System.Drawing.Point(367, 6);
		this.exportButton.Name = StringTable.ains(1115376187);
		this.exportButton.Size = new System.Drawing.Size(127, 24);
		this.exportButton.TabIndex = 6;
		this.exportButton.Text = StringTable.ains(1114736965);
		this.exportButton.Click += new System.EventHandler(this.OpenSearchForm);
		// 
		// saveButton
		// 
		this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114701097))));
		this.saveButton.Location = new System.Drawing.Point(7, 6);
		this.saveButton.Name = StringTable.ains(1114701279);
		this.saveButton.Size = new System.Drawing.Size(84, 24);
		this.saveButton.TabIndex = 0;
		this.saveButton.Text = StringTable.ains(1114701263);
		this.saveButton.Click += new System.EventHandler(this.ReopenButtonClick);
		this.saveButton.Enter += new System.EventHandler(this.ResetHelpContext);
		// 
		// editButton
		// 
		this.editButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686724))));
		this.editButton.Location = new System.Drawing.Point(277, 6);
		this.editButton.Name = StringTable.ains(1114686761);
		this.editButton.Size = new System.Drawing.Size(84, 24);
		this.editButton.TabIndex = 3;
		this.editButton.Text = StringTable.ains(1114686936);
		this.editButton.Click += new System.EventHandler(this.OpenDetailDialog);
		this.editButton.Enter += new System.EventHandler(this.ResetHelpLink);
		// 
		// detailsButton
		// 
		this.detailsButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114677104))));
		this.detailsButton.Location = new System.Drawing.Point(187, 6);
		this.detailsButton.Name = StringTable.ains(1114677093);
		this.detailsButton.Size = new System.Drawing.Size(84, 24);
		this.detailsButton.TabIndex = 2;
		this.detailsButton.Text = StringTable.ains(1114684971);
		this.detailsButton.Click += new System.EventHandler(this.SaveButtonClick);
		this.detailsButton.Enter += new System.EventHandler(this.ResetHelpPanel);
		// 
		// headerPanel
		// 
		this.headerPanel.Controls.Add(this.secondaryButton);
		this.headerPanel.Dock = System.Windows.Forms.DockStyle.Right;
		this.headerPanel.Location = new System.Drawing.Point(673, 0);
		this.headerPanel.Name = StringTable.ains(1114701308);
		this.headerPanel.Size = new System.Drawing.Size(102, 36);
		this.headerPanel.TabIndex = 5;
		// 
		// secondaryButton
		// 
		this.secondaryButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
		this.secondaryButton.Location = new System.Drawing.Point(11, 6);
		this.secondaryButton.Name = StringTable.ains(1114686969);
		this.secondaryButton.Size = new System.Drawing.Size(84, 24);
		this.secondaryButton.TabIndex = 0;
		this.secondaryButton.Text = StringTable.ains(1114686952);
		this.secondaryButton.Click += new System.EventHandler(this.CloseButtonClick);
		this.secondaryButton.Enter += new System.EventHandler(this.ResetHelpPage);
		// 
		// closeButton
		// 
		this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114684967))));
		this.closeButton.Location = new System.Drawing.Point(97, 6);
		this.closeButton.Name = StringTable.ains(1114676547);
		this.closeButton.Size = new System.Drawing.Size(84, 24);
		this.closeButton.TabIndex = 1;
		this.closeButton.Text = StringTable.ains(1114676595);
		this.closeButton.Click += new System.EventHandler(this.PrintButtonClick);
		this.closeButton.Enter += new System.EventHandler(this.ResetHelpSection);
		// 
		// auxGridView
		// 
		this.auxGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
		this.auxGridView.Name = StringTable.ains(1114701301);
		this.auxGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
		this.auxGridView.OptionsView.ShowGroupPanel = false;
		// 
		// summaryGridView
		// 
		this.summaryGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
		this.summaryGridView.Name = StringTable.ains(1114701215);
		this.summaryGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
		this.summaryGridView.OptionsView.ShowGroupPanel = false;
		// 
		// refreshTimer
		// 
		this.refreshTimer.Enabled = true;
		this.refreshTimer.Interval = 1000;
		this.refreshTimer.Tick += new System.EventHandler(this.ShowCurrentDate);
		// 
		// filterPanel
		// 
		this.filterPanel.Controls.Add(this.confirmButton);
		this.filterPanel.Controls.Add(this.noteEdit);
		this.filterPanel.Controls.Add(this.taxLabel);
		this.filterPanel.Controls.Add(this.detailPanel);
		this.filterPanel.Controls.Add(this.topPanel);
		this.filterPanel.Controls.Add(this.actionButton);
		this.filterPanel.Controls.Add(this.removeButton);
		this.filterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.filterPanel.Location = new System.Drawing.Point(0, 351);
		this.filterPanel.Name = StringTable.ains(1114701199);
		this.filterPanel.Size = new System.Drawing.Size(775, 99);
		this.filterPanel.TabIndex = 2;
		// 
		// confirmButton
		// 
		this.confirmButton.Location = new System.Drawing.Point(7, 6);
		this.confirmButton.Name = StringTable.ains(1115376161);
		this.confirmButton.Size = new System.Drawing.Size(67, 23);
		this.confirmButton.TabIndex = 1;
		this.confirmButton.TabStop = false;
		this.confirmButton.Text = StringTable.ains(1115376337);
		this.confirmButton.Click += new System.EventHandler(this.SaveRowDetails);
		// 
		// noteEdit
		// 
		this.noteEdit.Location = new System.Drawing.Point(82, 35);
		this.noteEdit.Name = StringTable.ains(1114641917);
		this.noteEdit.Size = new System.Drawing.Size(189, 20);
		this.noteEdit.TabIndex = 9;
		this.noteEdit.EditValueChanged += new System.EventHandler(this.OnMemoChanged);
		this.noteEdit.Enter += new System.EventHandler(this.OpenHelpNewRecord);
		// 
		// taxLabel
		// 
		this.taxLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.taxLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.taxLabel.Location = new System.Drawing.Point(3, 38);
		this.taxLabel.Name = StringTable.ains(1114686650);
		this.taxLabel.Size = new System.Drawing.Size(75, 13);
		this.taxLabel.TabIndex = 8;
		this.taxLabel.Text = StringTable.ains(1114701240);
		// 
		// detailPanel
		// 
		this.detailPanel.Controls.Add(this.totalValueEdit);
		this.detailPanel.Controls.Add(this.totalValueLabel);
		this.detailPanel.Controls.Add(this.totalQuantityEdit);
		this.detailPanel.Controls.Add(this.amountEdit);
		this.detailPanel.Controls.Add(this.infoLabel);
		this.detailPanel.Dock = System.Windows.Forms.DockStyle.Right;
		this.detailPanel.Location = new System.Drawing.Point(500, 0);
		this.detailPanel.Name = StringTable.ains(1114641690);
		this.detailPanel.Size = new System.Drawing.Size(275, 63);
		this.detailPanel.TabIndex = 6;
		// 
		// totalValueEdit
		// 
		this.totalValueEdit.EditValue = new decimal(new int[] {
						0,
						0,
						0,
						0});
		this.totalValueEdit.Enabled = false;
		this.totalValueEdit.Location = new System.Drawing.Point(218, 6);
		this.totalValueEdit.Name = StringTable.ains(1115526154);
		this.totalValueEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.totalValueEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.totalValueEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
		this.totalValueEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.totalValueEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
		this.totalValueEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.totalValueEdit.Size = new System.Drawing.Size(50, 20);
		this.totalValueEdit.TabIndex = 78;
		// 
		// totalValueLabel
		// 
		this.totalValueLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.totalValueLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.totalValueLabel.Location = new System.Drawing.Point(102, 9);
		this.totalValueLabel.Name = StringTable.ains(1114676699);
		this.totalValueLabel.Size = new System.Drawing.Size(114, 13);
		this.totalValueLabel.TabIndex = 77;
		this.totalValueLabel.Text = StringTable.ains(1115526207);
		// 
		// totalQuantityEdit
		// 
		this.totalQuantityEdit.EditValue = new decimal(new int[] {
						0,
						0,
						0,
						0});
		this.totalQuantityEdit.Enabled = false;
		this.totalQuantityEdit.Location = new System.Drawing.Point(218, 31);
		this.totalQuantityEdit.Name = StringTable.ains(1115376267);
		this.totalQuantityEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.totalQuantityEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.totalQuantityEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
		this.totalQuantityEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.totalQuantityEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
		this.totalQuantityEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.totalQuantityEdit.Size = new System.Drawing.Size(50, 20);
		this.totalQuantityEdit.TabIndex = 76;
		// 
		// buttonPanel
		// 
		this.buttonPanel.Controls.Add(this.memoEdit);
		this.buttonPanel.Controls.Add(this.referenceLabel);
		this.buttonPanel.Controls.Add(this.categoryComboEdit);
		this.buttonPanel.Controls.Add(this.priceLabel);
		this.buttonPanel.Controls.Add(this.noteLabel);
		this.buttonPanel.Controls.Add(this.statusLabel);
		this.buttonPanel.Controls.Add(this.codeLabel);
		this.buttonPanel.Controls.Add(this.quantityLabel);
		this.buttonPanel.Controls.Add(this.dateLabel);
		this.buttonPanel.Controls.Add(this.sidePanel);
		this.buttonPanel.Controls.Add(this.descriptionEdit);
		this.buttonPanel.Controls.Add(this.codeEdit);
		this.buttonPanel.Controls.Add(this.dateEdit);
		this.buttonPanel.Controls.Add(this.categoryCombo);
		this.buttonPanel.Controls.Add(this.accountLookup);
		this.buttonPanel.Controls.Add(this.browseButton);
		this.buttonPanel.Controls.Add(this.factorBox);
		this.buttonPanel.Controls.Add(this.addButton);
		this.buttonPanel.Controls.Add(this.progressLabel);
		this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.buttonPanel.Location = new System.Drawing.Point(0, 0);
		this.buttonPanel.Name = StringTable.ains(1114686948);
		this.buttonPanel.Size = new System.Drawing.Size(775, 104);
		this.buttonPanel.TabIndex = 0;
		// 
		// memoEdit
		// 
		this.memoEdit.Location = new System.Drawing.Point(449, 8);
		this.memoEdit.Name = StringTable.ains(1115376624);
		this.memoEdit.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
		this.memoEdit.Properties.Appearance.Options.UseBackColor = true;
		this.memoEdit.Properties.ReadOnly = true;
		this.memoEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.memoEdit.Size = new System.Drawing.Size(194, 90);
		this.memoEdit.TabIndex = 73;
		this.memoEdit.TabStop = false;
		// 
		// referenceLabel
		// 
		this.referenceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.referenceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.referenceLabel.Location = new System.Drawing.Point(248, 35);
		this.referenceLabel.Name = StringTable.ains(1114685228);
		this.referenceLabel.Size = new System.Drawing.Size(63, 13);
		this.referenceLabel.TabIndex = 67;
		this.referenceLabel.Text = StringTable.ains(1115376609);
		// 
		// categoryComboEdit
		// 
		this.categoryComboEdit.Location = new System.Drawing.Point(315, 32);
		this.categoryComboEdit.Name = StringTable.ains(1114696488);
		this.categoryComboEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.categoryComboEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
		this.categoryComboEdit.Properties.ValidateOnEnterKey = true;
		this.categoryComboEdit.Size = new System.Drawing.Size(96, 20);
		this.categoryComboEdit.TabIndex = 7;
		this.categoryComboEdit.SelectedIndexChanged += new System.EventHandler(this.OnTypeChanged);
		// 
		// priceLabel
		// 
		this.priceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.priceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.priceLabel.Location = new System.Drawing.Point(278, 81);
		this.priceLabel.Name = StringTable.ains(1114700690);
		this.priceLabel.Size = new System.Drawing.Size(33, 13);
		this.priceLabel.TabIndex = 7;
		this.priceLabel.Text = StringTable.ains(1114700387);
		// 
		// noteLabel
		// 
		this.noteLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.noteLabel.Location = new System.Drawing.Point(248, 58);
		this.noteLabel.Name = StringTable.ains(1114685248);
		this.noteLabel.Size = new System.Drawing.Size(63, 13);
		this.noteLabel.TabIndex = 59;
		this.noteLabel.Text = StringTable.ains(1114685307);
		// 
		// statusLabel
		// 
		this.statusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.statusLabel.Location = new System.Drawing.Point(248, 12);
		this.statusLabel.Name = StringTable.ains(1115475593);
		this.statusLabel.Size = new System.Drawing.Size(63, 13);
		this.statusLabel.TabIndex = 58;
		this.statusLabel.Text = StringTable.ains(1115376530);
		// 
		// codeLabel
		// 
		this.codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.codeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.codeLabel.Location = new System.Drawing.Point(4, 58);
		this.codeLabel.Name = StringTable.ains(1114700573);
		this.codeLabel.Size = new System.Drawing.Size(76, 13);
		this.codeLabel.TabIndex = 57;
		this.codeLabel.Text = StringTable.ains(1114699707);
		// 
		// quantityLabel
		// 
		this.quantityLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.quantityLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.quantityLabel.Location = new System.Drawing.Point(4, 35);
		this.quantityLabel.Name = StringTable.ains(1114700685);
		this.quantityLabel.Size = new System.Drawing.Size(76, 13);
		this.quantityLabel.TabIndex = 56;
		this.quantityLabel.Text = StringTable.ains(1114700721);
		// 
		// dateLabel
		// 
		this.dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.dateLabel.Location = new System.Drawing.Point(4, 12);
		this.dateLabel.Name = StringTable.ains(1114685097);
		this.dateLabel.Size = new System.Drawing.Size(76, 13);
		this.dateLabel.TabIndex = 55;
		this.dateLabel.Text = StringTable.ains(1114700705);
		// 
		// sidePanel
		// 
		this.sidePanel.Controls.Add(this.distributionModeBox);
		this.sidePanel.Controls.Add(this.paymentLabel);
		this.sidePanel.Controls.Add(this.quantityTotalLabel);
		this.sidePanel.Controls.Add(this.totalLabel);
		this.sidePanel.Controls.Add(this.discountLabel);
		this.sidePanel.Controls.Add(this.codeEdit2);
		this.sidePanel.Controls.Add(this.categoryEdit);
		this.sidePanel.Controls.Add(this.codeBox);
		this.sidePanel.Dock = System.Windows.Forms.DockStyle.Right;
		this.sidePanel.Location = new System.Drawing.Point(649, 0);
		this.sidePanel.Name = StringTable.ains(1114686880);
		this.sidePanel.Size = new System.Drawing.Size(126, 104);
		this.sidePanel.TabIndex = 10;
		// 
		// distributionModeBox
		// 
		this.distributionModeBox.Location = new System.Drawing.Point(52, 78);
		this.distributionModeBox.Name = StringTable.ains(1114842419);
		this.distributionModeBox.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.distributionModeBox.Properties.Appearance.Options.UseFont = true;
		this.distributionModeBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
						new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.distributionModeBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
		this.distributionModeBox.Size = new System.Drawing.Size(63, 20);
		this.distributionModeBox.TabIndex = 77;
		this.distributionModeBox.SelectedIndexChanged += new System.EventHandler(this.OnTypeComboChanged);
		this.distributionModeBox.EditValueChanged += new System.EventHandler(this.OnSearchAndRefresh);
		// 
		// paymentLabel
		// 
		this.paymentLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.paymentLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.paymentLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.paymentLabel.Location = new System.Drawing.Point(10, 81);
		this.paymentLabel.Name = StringTable.ains(1114776656);
		this.paymentLabel.Size = new System.Drawing.Size(36, 13);
		this.paymentLabel.TabIndex = 78;
		this.paymentLabel.Text = StringTable.ains(1115148718);
		// 
		// quantityTotalLabel
		// 
		this.quantityTotalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.quantityTotalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.quantityTotalLabel.Location = new System.Drawing.Point(3, 58);
		this.quantityTotalLabel.Name = StringTable.ains(1114685154);
		this.quantityTotalLabel.Size = new System.Drawing.Size(43, 13);
		this.quantityTotalLabel.TabIndex = 62;
		this.quantityTotalLabel.Text = StringTable.ains(1114699862);
		// 
		// totalLabel
		// 
		this.totalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.totalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.totalLabel.Location = new System.Drawing.Point(3, 35);
		this.totalLabel.Name = StringTable.ains(1114699844);
		this.totalLabel.Size = new System.Drawing.Size(43, 13);
		this.totalLabel.TabIndex = 61;
		this.totalLabel.Text = StringTable.ains(1114699881);
		// 
		// discountLabel
		// 
		this.discountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.discountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.discountLabel.Location = new System.Drawing.Point(3, 12);
		this.discountLabel.Name = StringTable.ains(1114699878);
		this.discountLabel.Size = new System.Drawing.Size(43, 13);
		this.discountLabel.TabIndex = 60;
		this.discountLabel.Text = StringTable.ains(1114699787);
		// 
		// progressLabel
		// 
		this.progressLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.progressLabel.Appearance.ForeColor = System.Drawing.Color.Red;
		this.progressLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		this.progressLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.progressLabel.Location = new System.Drawing.Point(8, 80);
		this.progressLabel.Name = StringTable.ains(1114664242);
		this.progressLabel.Size = new System.Drawing.Size(476, 21);
		this.progressLabel.TabIndex = 74;
		this.progressLabel.Text = StringTable.ains(1114752459);
		// 
		// auxPanel
		// 
		this.auxPanel.Controls.Add(this.infoLabel2);
		this.auxPanel.Controls.Add(this.imageEdit);
		this.auxPanel.Dock = System.Windows.Forms.DockStyle.Right;
		this.auxPanel.Location = new System.Drawing.Point(649, 104);
		this.auxPanel.Name = StringTable.ains(1114780122);
		this.auxPanel.Size = new System.Drawing.Size(126, 247);
		this.auxPanel.TabIndex = 9;
		// 
		// infoLabel2
		// 
		this.infoLabel2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.infoLabel2.Location = new System.Drawing.Point(10, 116);
		this.infoLabel2.Name = StringTable.ains(1115360706);
		this.infoLabel2.Size = new System.Drawing.Size(4, 13);
		this.infoLabel2.TabIndex = 37;
		this.infoLabel2.Text = StringTable.ains(1114678098);
		// 
		// EntryEditorForm4
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(775, 450);
		this.Controls.Add(this.detailGrid);
		this.Controls.Add(this.auxPanel);
		this.Controls.Add(this.buttonPanel);
		this.Controls.Add(this.filterPanel);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726))));
		this.KeyPreview = true;
		this.Name = StringTable.ains(1115526363);
		this.Text = StringTable.ains(1115019094);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmClose);
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReleaseSession);
		this.Load += new System.EventHandler(this.InitializeView);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleEditorKeyDown);
		this.Resize += new System.EventHandler(this.ResizeSummaryMemo);
		((System.ComponentModel.ISupportInitialize)(this.accountLookup.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.codeBox.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.factorBox.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.imageEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.categoryEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.codeEdit2.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.categoryCombo.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.detailGrid)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.detailGridView)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.remarkRepository)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.descriptionRepository)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.itemCodeRepository)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.categoryRepository)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.quantityRepository)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.priceRepository)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.referenceRepository)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.createdDateRepository.VistaTimeProperties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.createdDateRepository)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.topPanel)).EndInit();
		this.topPanel.ResumeLayout(false);
		this.headerPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.auxGridView)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.summaryGridView)).EndInit();
		this.filterPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.noteEdit.Properties)).EndInit();
		this.detailPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.totalValueEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.totalQuantityEdit.Properties)).EndInit();
		this.buttonPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.categoryComboEdit.Properties)).EndInit();
		this.sidePanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.distributionModeBox.Properties)).EndInit();
		this.auxPanel.ResumeLayout(false);
		this.auxPanel.PerformLayout();
		this.ResumeLayout(false);
	}
	#endregion
}
