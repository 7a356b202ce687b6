using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using System.Drawing;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
public sealed partial class DocumentEditForm3 : XtraForm
{
	/// <summary>
	/// Builds every control; BeginInit/EndInit and SuspendLayout defer updates until all properties
	/// are set.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(DocumentEditForm3));
		this.customerLookUp = new DevExpress.XtraEditors.LookUpEdit();
		this.descriptionEdit = new DevExpress.XtraEditors.TextEdit();
		this.amountTextBox = new DevExpress.XtraEditors.TextEdit();
		this.photoEdit = new DevExpress.XtraEditors.PictureEdit();
		this.importButton = new DevExpress.XtraEditors.SimpleButton();
		this.notesMemo = new DevExpress.XtraEditors.MemoEdit();
		this.dateLabel = new DevExpress.XtraEditors.LabelControl();
		this.quantityLabel = new DevExpress.XtraEditors.LabelControl();
		this.priceLabel = new DevExpress.XtraEditors.LabelControl();
		this.totalLabel = new DevExpress.XtraEditors.LabelControl();
		this.addButton = new DevExpress.XtraEditors.SimpleButton();
		this.SurchargePercentEdit = new DevExpress.XtraEditors.TextEdit();
		this.DiscountPercentEdit = new DevExpress.XtraEditors.TextEdit();
		this.SurchargeAmountEdit = new DevExpress.XtraEditors.TextEdit();
		this.DeductionEdit = new DevExpress.XtraEditors.TextEdit();
		this.GrossTotalEdit = new DevExpress.XtraEditors.TextEdit();
		this.currencyEdit = new DevExpress.XtraEditors.TextEdit();
		this.referenceEdit = new DevExpress.XtraEditors.TextEdit();
		this.regionComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
		this.documentDate = new DevExpress.XtraEditors.DateEdit();
		this.NameEdit = new DevExpress.XtraEditors.TextEdit();
		this.ItemsGrid = new DevExpress.XtraGrid.GridControl();
		this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.lotColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.expiryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.lineStatusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.statusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.codeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.editableColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.unitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.batchColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.locationColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.trackColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.qtyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.quantityEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.amountColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
		this.unitCostEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.priceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.comboRepository = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
		this.discountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.priceEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.taxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.codeEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.amountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.commentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.noteEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.supplierColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.expiryDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.serialColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.packColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.reasonColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.rowNoColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.createdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.dateEditor = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
		this.modifiedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
		this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
		this.editButton = new DevExpress.XtraEditors.SimpleButton();
		this.primaryButton = new DevExpress.XtraEditors.SimpleButton();
		this.gridHostPanel = new System.Windows.Forms.Panel();
		this.secondaryButton = new DevExpress.XtraEditors.SimpleButton();
		this.closeButton = new DevExpress.XtraEditors.SimpleButton();
		this.linkView = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.summaryView = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.refreshTimer = new System.Windows.Forms.Timer(this.components);
		this.headerPanel = new System.Windows.Forms.Panel();
		this.confirmButton = new DevExpress.XtraEditors.SimpleButton();
		this.printButton = new DevExpress.XtraEditors.SimpleButton();
		this.detachButton = new DevExpress.XtraEditors.SimpleButton();
		this.subtotalLabel = new DevExpress.XtraEditors.LabelControl();
		this.expiryLabel = new DevExpress.XtraEditors.LabelControl();
		this.dateBox = new DevExpress.XtraEditors.DateEdit();
		this.detailPanel = new System.Windows.Forms.Panel();
		this.unmergeButton = new DevExpress.XtraEditors.SimpleButton();
		this.scanButton = new DevExpress.XtraEditors.SimpleButton();
		this.BalanceEdit = new DevExpress.XtraEditors.TextEdit();
		this.weightLabel = new DevExpress.XtraEditors.LabelControl();
		this.PaidEdit = new DevExpress.XtraEditors.TextEdit();
		this.volumeLabel = new DevExpress.XtraEditors.LabelControl();
		this.bonusLabel = new DevExpress.XtraEditors.LabelControl();
		this.periodLabel = new DevExpress.XtraEditors.LabelControl();
		this.WeightEdit = new DevExpress.XtraEditors.TextEdit();
		this.QuantityEdit = new DevExpress.XtraEditors.TextEdit();
		this.attachButton = new DevExpress.XtraEditors.SimpleButton();
		this.AdditionalEdit = new DevExpress.XtraEditors.TextEdit();
		this.freightLabel = new DevExpress.XtraEditors.LabelControl();
		this.GrandTotalEdit = new DevExpress.XtraEditors.TextEdit();
		this.footerPanel = new System.Windows.Forms.Panel();
		this.mergeButton = new DevExpress.XtraEditors.SimpleButton();
		this.codeSearchBox = new DevExpress.XtraEditors.TextEdit();
		this.notesMemo2 = new DevExpress.XtraEditors.MemoEdit();
		this.reserveButton = new DevExpress.XtraEditors.SimpleButton();
		this.clearButton = new DevExpress.XtraEditors.SimpleButton();
		this.termsLabel = new DevExpress.XtraEditors.LabelControl();
		this.clientLookup = new DevExpress.XtraEditors.LookUpEdit();
		this.pickButton = new DevExpress.XtraEditors.SimpleButton();
		this.typeLabel = new DevExpress.XtraEditors.LabelControl();
		this.termsCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		this.valueDateLabel = new DevExpress.XtraEditors.LabelControl();
		this.typeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		this.taxLabel = new DevExpress.XtraEditors.LabelControl();
		this.fxLabel = new DevExpress.XtraEditors.LabelControl();
		this.currencyLabel = new DevExpress.XtraEditors.LabelControl();
		this.rateLabel = new DevExpress.XtraEditors.LabelControl();
		this.supplierLabel = new DevExpress.XtraEditors.LabelControl();
		this.detailsPanel = new System.Windows.Forms.Panel();
		this.SurchargeModeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		this.priorityLabel = new DevExpress.XtraEditors.LabelControl();
		this.depositLabel = new DevExpress.XtraEditors.LabelControl();
		this.notesLabel = new DevExpress.XtraEditors.LabelControl();
		this.lotLabel = new DevExpress.XtraEditors.LabelControl();
		this.auditPanel = new System.Windows.Forms.Panel();
		this.detailLabel = new DevExpress.XtraEditors.LabelControl();
		this.sortColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.groupColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		((System.ComponentModel.ISupportInitialize)this.customerLookUp.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.descriptionEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.amountTextBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.photoEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.notesMemo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.SurchargePercentEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.DiscountPercentEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.SurchargeAmountEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.DeductionEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.GrossTotalEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.currencyEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.referenceEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.regionComboBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.documentDate.Properties.VistaTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.documentDate.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.NameEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.ItemsGrid).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.gridView).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.quantityEditor).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.unitCostEditor).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.comboRepository).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.priceEditor).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.codeEditor).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.noteEditor).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.dateEditor).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.dateEditor.VistaTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.buttonPanel).BeginInit();
		this.buttonPanel.SuspendLayout();
		this.gridHostPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.linkView).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.summaryView).BeginInit();
		this.headerPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.dateBox.Properties.VistaTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.dateBox.Properties).BeginInit();
		this.detailPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.BalanceEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.PaidEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.WeightEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.QuantityEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.AdditionalEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.GrandTotalEdit.Properties).BeginInit();
		this.footerPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.codeSearchBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.notesMemo2.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.clientLookup.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.termsCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.typeCombo.Properties).BeginInit();
		this.detailsPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.SurchargeModeCombo.Properties).BeginInit();
		this.auditPanel.SuspendLayout();
		base.SuspendLayout();
		this.customerLookUp.Location = new System.Drawing.Point(82, 55);
		this.customerLookUp.Name = "kkr";
		this.customerLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.customerLookUp.Properties.NullText = string.Empty;
		this.customerLookUp.Size = new System.Drawing.Size(129, 20);
		this.customerLookUp.TabIndex = 3;
		this.customerLookUp.EditValueChanged += new System.EventHandler(this.OnLoadRecord);
		this.customerLookUp.Enter += new System.EventHandler(this.OnEditMenuClick);
		this.customerLookUp.Validated += new System.EventHandler(this.OnCustomerSelectionChanged);
		this.descriptionEdit.Enabled = false;
		this.descriptionEdit.Location = new System.Drawing.Point(64, 55);
		this.descriptionEdit.Name = "kkz";
		this.descriptionEdit.Size = new System.Drawing.Size(63, 20);
		this.descriptionEdit.TabIndex = 1;
		this.amountTextBox.Location = new System.Drawing.Point(315, 78);
		this.amountTextBox.Name = "kkv";
		this.amountTextBox.Properties.Appearance.Options.UseTextOptions = true;
		this.amountTextBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.amountTextBox.Properties.DisplayFormat.FormatString = "n2";
		this.amountTextBox.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.amountTextBox.Properties.Mask.EditMask = "n2";
		this.amountTextBox.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.amountTextBox.Properties.ValidateOnEnterKey = true;
		this.amountTextBox.Size = new System.Drawing.Size(96, 20);
		this.amountTextBox.TabIndex = 12;
		this.amountTextBox.EditValueChanged += new System.EventHandler(this.OnQuantityLeave);
		this.amountTextBox.Enter += new System.EventHandler(this.OnCloseMenuClick);
		this.photoEdit.Location = new System.Drawing.Point(6, 6);
		this.photoEdit.Name = "kks";
		this.photoEdit.Properties.NullText = "Pic1";
		this.photoEdit.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
		this.photoEdit.Properties.ReadOnly = true;
		this.photoEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
		this.photoEdit.Size = new System.Drawing.Size(115, 104);
		this.photoEdit.TabIndex = 0;
		this.importButton.Location = new System.Drawing.Point(5, 6);
		this.importButton.Name = "knb";
		this.importButton.Size = new System.Drawing.Size(69, 23);
		this.importButton.TabIndex = 0;
		this.importButton.TabStop = false;
		this.importButton.Text = "Move";
		this.importButton.Click += new System.EventHandler(this.DeleteSelectedRow);
		this.importButton.Enter += new System.EventHandler(this.OnCutMenuClick);
		this.notesMemo.Location = new System.Drawing.Point(78, 59);
		this.notesMemo.Name = "kkw";
		this.notesMemo.Properties.ValidateOnEnterKey = true;
		this.notesMemo.Size = new System.Drawing.Size(192, 37);
		this.notesMemo.TabIndex = 7;
		this.notesMemo.EditValueChanged += new System.EventHandler(this.OnLookupChanged);
		this.notesMemo.Enter += new System.EventHandler(this.OnHelpMenuClick);
		this.dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.dateLabel.Location = new System.Drawing.Point(243, 36);
		this.dateLabel.Name = "kml";
		this.dateLabel.Size = new System.Drawing.Size(66, 13);
		this.dateLabel.TabIndex = 15;
		this.dateLabel.Text = "Total Received";
		this.quantityLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.quantityLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.quantityLabel.Location = new System.Drawing.Point(1, 77);
		this.quantityLabel.Name = "kmm";
		this.quantityLabel.Size = new System.Drawing.Size(66, 13);
		this.quantityLabel.TabIndex = 7;
		this.quantityLabel.Text = "Warehouse";
		this.priceLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.priceLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.priceLabel.Location = new System.Drawing.Point(1, 55);
		this.priceLabel.Name = "kmn";
		this.priceLabel.Size = new System.Drawing.Size(66, 13);
		this.priceLabel.TabIndex = 4;
		this.priceLabel.Text = "Supplier";
		this.totalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.totalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.totalLabel.Location = new System.Drawing.Point(243, 9);
		this.totalLabel.Name = "kmo";
		this.totalLabel.Size = new System.Drawing.Size(66, 13);
		this.totalLabel.TabIndex = 13;
		this.totalLabel.Text = "S.O. Total";
		this.addButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("kmx.Image");
		this.addButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		this.addButton.Location = new System.Drawing.Point(243, 54);
		this.addButton.Name = "kmx";
		this.addButton.Size = new System.Drawing.Size(27, 23);
		this.addButton.TabIndex = 5;
		this.addButton.TabStop = false;
		this.addButton.Click += new System.EventHandler(this.OnLookupClick);
		this.SurchargePercentEdit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.SurchargePercentEdit.Location = new System.Drawing.Point(71, 74);
		this.SurchargePercentEdit.Name = "kms";
		this.SurchargePercentEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.SurchargePercentEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.SurchargePercentEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.SurchargePercentEdit.Properties.Mask.EditMask = "n2";
		this.SurchargePercentEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.SurchargePercentEdit.Properties.ValidateOnEnterKey = true;
		this.SurchargePercentEdit.Size = new System.Drawing.Size(50, 20);
		this.SurchargePercentEdit.TabIndex = 8;
		this.SurchargePercentEdit.EditValueChanged += new System.EventHandler(this.OnBaseAmountChanged);
		this.SurchargePercentEdit.Click += new System.EventHandler(this.OnAmountEdit);
		this.SurchargePercentEdit.Enter += new System.EventHandler(this.OnRefreshMenuClick);
		this.DiscountPercentEdit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.DiscountPercentEdit.Location = new System.Drawing.Point(71, 51);
		this.DiscountPercentEdit.Name = "kmq";
		this.DiscountPercentEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.DiscountPercentEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.DiscountPercentEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.DiscountPercentEdit.Properties.Mask.EditMask = "n2";
		this.DiscountPercentEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.DiscountPercentEdit.Properties.ValidateOnEnterKey = true;
		this.DiscountPercentEdit.Size = new System.Drawing.Size(50, 20);
		this.DiscountPercentEdit.TabIndex = 5;
		this.DiscountPercentEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.OnSpinUp);
		this.DiscountPercentEdit.EditValueChanged += new System.EventHandler(this.OnPercentChanged);
		this.DiscountPercentEdit.Enter += new System.EventHandler(this.OnAboutMenuClick);
		this.SurchargeAmountEdit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.SurchargeAmountEdit.Enabled = false;
		this.SurchargeAmountEdit.Location = new System.Drawing.Point(127, 74);
		this.SurchargeAmountEdit.Name = "kmt";
		this.SurchargeAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.SurchargeAmountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.SurchargeAmountEdit.Properties.DisplayFormat.FormatString = "n2";
		this.SurchargeAmountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.SurchargeAmountEdit.Properties.Mask.EditMask = "n2";
		this.SurchargeAmountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.SurchargeAmountEdit.Size = new System.Drawing.Size(108, 20);
		this.SurchargeAmountEdit.TabIndex = 9;
		this.DeductionEdit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.DeductionEdit.Location = new System.Drawing.Point(127, 51);
		this.DeductionEdit.Name = "kmr";
		this.DeductionEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.DeductionEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.DeductionEdit.Properties.DisplayFormat.FormatString = "n2";
		this.DeductionEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.DeductionEdit.Properties.Mask.EditMask = "n2";
		this.DeductionEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.DeductionEdit.Properties.ValidateOnEnterKey = true;
		this.DeductionEdit.Size = new System.Drawing.Size(108, 20);
		this.DeductionEdit.TabIndex = 6;
		this.DeductionEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.OnSpinDown);
		this.DeductionEdit.EditValueChanged += new System.EventHandler(this.OnAmountChanged);
		this.DeductionEdit.Enter += new System.EventHandler(this.OnSettingsMenuClick);
		this.GrossTotalEdit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.GrossTotalEdit.Enabled = false;
		this.GrossTotalEdit.Location = new System.Drawing.Point(313, 5);
		this.GrossTotalEdit.Name = "kmp";
		this.GrossTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.GrossTotalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.GrossTotalEdit.Properties.DisplayFormat.FormatString = "n2";
		this.GrossTotalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.GrossTotalEdit.Properties.Mask.EditMask = "n2";
		this.GrossTotalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.GrossTotalEdit.Size = new System.Drawing.Size(125, 20);
		this.GrossTotalEdit.TabIndex = 14;
		this.GrossTotalEdit.EditValueChanged += new System.EventHandler(this.OnFormShown);
		this.currencyEdit.Enabled = false;
		this.currencyEdit.Location = new System.Drawing.Point(64, 32);
		this.currencyEdit.Name = "kkx";
		this.currencyEdit.Size = new System.Drawing.Size(63, 20);
		this.currencyEdit.TabIndex = 22;
		this.currencyEdit.TabStop = false;
		this.referenceEdit.Enabled = false;
		this.referenceEdit.Location = new System.Drawing.Point(64, 9);
		this.referenceEdit.Name = "kky";
		this.referenceEdit.Size = new System.Drawing.Size(63, 20);
		this.referenceEdit.TabIndex = 21;
		this.referenceEdit.TabStop = false;
		this.regionComboBox.Location = new System.Drawing.Point(315, 55);
		this.regionComboBox.Name = "kmh";
		this.regionComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.regionComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.regionComboBox.Properties.ValidateOnEnterKey = true;
		this.regionComboBox.Size = new System.Drawing.Size(96, 20);
		this.regionComboBox.TabIndex = 11;
		this.regionComboBox.SelectedIndexChanged += new System.EventHandler(this.UpdateRateFromText);
		this.regionComboBox.Enter += new System.EventHandler(this.OnPreviewMenuClick);
		this.documentDate.EditValue = null;
		this.documentDate.Location = new System.Drawing.Point(82, 32);
		this.documentDate.Name = "kmb";
		this.documentDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.documentDate.Properties.ValidateOnEnterKey = true;
		this.documentDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		this.documentDate.Size = new System.Drawing.Size(129, 20);
		this.documentDate.TabIndex = 2;
		this.documentDate.EditValueChanged += new System.EventHandler(this.OnRateEditValueChanged);
		this.documentDate.Enter += new System.EventHandler(this.OnExportMenuClick);
		this.NameEdit.Location = new System.Drawing.Point(82, 9);
		this.NameEdit.Name = "kmc";
		this.NameEdit.Properties.MaxLength = 46;
		this.NameEdit.Properties.ValidateOnEnterKey = true;
		this.NameEdit.Size = new System.Drawing.Size(129, 20);
		this.NameEdit.TabIndex = 0;
		this.NameEdit.EditValueChanged += new System.EventHandler(this.OnSaveRequested);
		this.NameEdit.Enter += new System.EventHandler(this.OnReportMenuClick);
		this.NameEdit.Leave += new System.EventHandler(this.OnSearchTextChanged);
		this.ItemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.ItemsGrid.Location = new System.Drawing.Point(0, 104);
		this.ItemsGrid.MainView = this.gridView;
		this.ItemsGrid.Name = "klx";
		this.ItemsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
		{
			this.quantityEditor,
			this.priceEditor,
			this.codeEditor,
			this.noteEditor,
			this.comboRepository,
			this.unitCostEditor,
			this.dateEditor
		});
		this.ItemsGrid.Size = new System.Drawing.Size(752, 241);
		this.ItemsGrid.TabIndex = 2;
		this.ItemsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
		{
			this.gridView
		});
		this.ItemsGrid.Enter += new System.EventHandler(this.OnDetailsEnter);
		this.ItemsGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnGridKeyDown);
		this.ItemsGrid.Leave += new System.EventHandler(this.OnDetailsLeave);
		this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
		{
			this.lotColumn,
			this.expiryColumn,
			this.lineStatusColumn,
			this.statusColumn,
			this.codeColumn,
			this.editableColumn,
			this.unitColumn,
			this.batchColumn,
			this.locationColumn,
			this.trackColumn,
			this.qtyColumn,
			this.amountColumn2,
			this.priceColumn,
			this.discountColumn,
			this.taxColumn,
			this.amountColumn,
			this.commentColumn,
			this.supplierColumn,
			this.expiryDateColumn,
			this.serialColumn,
			this.packColumn,
			this.reasonColumn,
			this.rowNoColumn,
			this.createdColumn,
			this.modifiedColumn,
			this.sortColumn,
			this.groupColumn
		});
		this.gridView.GridControl = this.ItemsGrid;
		this.gridView.Name = "kly";
		this.gridView.OptionsNavigation.AutoMoveRowFocus = false;
		this.gridView.OptionsNavigation.UseTabKey = false;
		this.gridView.OptionsSelection.MultiSelect = true;
		this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
		this.gridView.OptionsView.ShowGroupPanel = false;
		this.gridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.OnRowCellClick);
		this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.OnCustomRowCellEdit);
		this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnPopupMenuShowing);
		this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.OnSelectionChanged);
		this.gridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.OnGridFocusedColumnChanging);
		this.gridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.OnInitNewRow);
		this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnFocusedRowChanged);
		this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.HandleCellValueChanged);
		this.gridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnCellValueChanged);
		this.gridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.OnInvalidRowException);
		this.gridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.OnValidateRow);
		this.gridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.OnRowObjectChanged);
		this.gridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnDateKeyDown);
		this.gridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.OnEditorValidating);
		this.lotColumn.Caption = "Item No.";
		this.lotColumn.FieldName = "del5";
		this.lotColumn.Name = "knc";
		this.lotColumn.OptionsColumn.AllowFocus = false;
		this.lotColumn.Width = 32;
		this.expiryColumn.Caption = "Qty.";
		this.expiryColumn.FieldName = "del2";
		this.expiryColumn.Name = "knd";
		this.expiryColumn.OptionsColumn.AllowFocus = false;
		this.expiryColumn.Width = 30;
		this.lineStatusColumn.Caption = "intuomNo";
		this.lineStatusColumn.FieldName = "intuomNo";
		this.lineStatusColumn.Name = "kow";
		this.statusColumn.Caption = "intGLno";
		this.statusColumn.FieldName = "intGLno";
		this.statusColumn.Name = "knl";
		this.statusColumn.OptionsColumn.AllowFocus = false;
		this.codeColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.codeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.codeColumn.Caption = "Code";
		this.codeColumn.FieldName = "ItemNo";
		this.codeColumn.Name = "kmp";
		this.codeColumn.OptionsColumn.AllowEdit = false;
		this.codeColumn.OptionsColumn.AllowFocus = false;
		this.codeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.codeColumn.OptionsColumn.ReadOnly = true;
		this.codeColumn.OptionsFilter.AllowAutoFilter = false;
		this.codeColumn.OptionsFilter.AllowFilter = false;
		this.codeColumn.Visible = true;
		this.codeColumn.VisibleIndex = 0;
		this.codeColumn.Width = 20;
		this.editableColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.editableColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.editableColumn.Caption = "Barcode";
		this.editableColumn.FieldName = "Barcode";
		this.editableColumn.Name = "kmq";
		this.editableColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.editableColumn.OptionsFilter.AllowAutoFilter = false;
		this.editableColumn.OptionsFilter.AllowFilter = false;
		this.editableColumn.Visible = true;
		this.editableColumn.VisibleIndex = 1;
		this.editableColumn.Width = 56;
		this.unitColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.unitColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.unitColumn.Caption = "Description";
		this.unitColumn.FieldName = "ItemDesc";
		this.unitColumn.Name = "kmr";
		this.unitColumn.OptionsColumn.AllowEdit = false;
		this.unitColumn.OptionsColumn.AllowFocus = false;
		this.unitColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.unitColumn.OptionsColumn.ReadOnly = true;
		this.unitColumn.OptionsFilter.AllowAutoFilter = false;
		this.unitColumn.OptionsFilter.AllowFilter = false;
		this.unitColumn.Visible = true;
		this.unitColumn.VisibleIndex = 2;
		this.unitColumn.Width = 154;
		this.batchColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.batchColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.batchColumn.Caption = "MGrp";
		this.batchColumn.FieldName = "MerGrp";
		this.batchColumn.Name = "kpk";
		this.batchColumn.OptionsColumn.AllowEdit = false;
		this.batchColumn.OptionsColumn.AllowFocus = false;
		this.batchColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.batchColumn.OptionsFilter.AllowAutoFilter = false;
		this.batchColumn.OptionsFilter.AllowFilter = false;
		this.batchColumn.Visible = true;
		this.batchColumn.VisibleIndex = 3;
		this.batchColumn.Width = 66;
		this.locationColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.locationColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.locationColumn.Caption = "Warehouse";
		this.locationColumn.FieldName = "Warehouse";
		this.locationColumn.Name = "kpl";
		this.locationColumn.OptionsColumn.AllowIncrementalSearch = false;
		this.locationColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.locationColumn.OptionsFilter.AllowAutoFilter = false;
		this.locationColumn.OptionsFilter.AllowFilter = false;
		this.locationColumn.Visible = true;
		this.locationColumn.VisibleIndex = 4;
		this.locationColumn.Width = 66;
		this.trackColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.trackColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.trackColumn.Caption = "Batch";
		this.trackColumn.FieldName = "BatchNo";
		this.trackColumn.Name = "kps";
		this.trackColumn.OptionsColumn.AllowEdit = false;
		this.trackColumn.OptionsColumn.AllowFocus = false;
		this.trackColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.trackColumn.OptionsFilter.AllowAutoFilter = false;
		this.trackColumn.OptionsFilter.AllowFilter = false;
		this.trackColumn.Visible = true;
		this.trackColumn.VisibleIndex = 5;
		this.trackColumn.Width = 45;
		this.qtyColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.qtyColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.qtyColumn.Caption = "Qty_F";
		this.qtyColumn.ColumnEdit = this.quantityEditor;
		this.qtyColumn.DisplayFormat.FormatString = "n2";
		this.qtyColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.qtyColumn.FieldName = "Qty_F";
		this.qtyColumn.Name = "kms";
		this.qtyColumn.OptionsColumn.AllowIncrementalSearch = false;
		this.qtyColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.qtyColumn.OptionsFilter.AllowAutoFilter = false;
		this.qtyColumn.OptionsFilter.AllowFilter = false;
		this.qtyColumn.Visible = true;
		this.qtyColumn.VisibleIndex = 6;
		this.qtyColumn.Width = 38;
		this.quantityEditor.AutoHeight = false;
		this.quantityEditor.Mask.EditMask = "n2";
		this.quantityEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.quantityEditor.Name = "knh";
		this.amountColumn2.AppearanceHeader.Options.UseTextOptions = true;
		this.amountColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.amountColumn2.Caption = "Remark";
		this.amountColumn2.ColumnEdit = this.unitCostEditor;
		this.amountColumn2.FieldName = "Remark_H";
		this.amountColumn2.Name = "kos";
		this.amountColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.amountColumn2.OptionsFilter.AllowAutoFilter = false;
		this.amountColumn2.OptionsFilter.AllowFilter = false;
		this.amountColumn2.Visible = true;
		this.amountColumn2.VisibleIndex = 7;
		this.amountColumn2.Width = 36;
		this.unitCostEditor.AutoHeight = false;
		this.unitCostEditor.Name = "kot";
		this.priceColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.priceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.priceColumn.Caption = "Uom_Bq";
		this.priceColumn.ColumnEdit = this.comboRepository;
		this.priceColumn.FieldName = "Uom_Bq";
		this.priceColumn.Name = "kmt";
		this.priceColumn.OptionsColumn.AllowIncrementalSearch = false;
		this.priceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.priceColumn.OptionsFilter.AllowAutoFilter = false;
		this.priceColumn.OptionsFilter.AllowFilter = false;
		this.priceColumn.Visible = true;
		this.priceColumn.VisibleIndex = 8;
		this.priceColumn.Width = 32;
		this.comboRepository.AutoHeight = false;
		this.comboRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.comboRepository.Name = "kol";
		this.discountColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.discountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.discountColumn.Caption = "UCost";
		this.discountColumn.ColumnEdit = this.priceEditor;
		this.discountColumn.DisplayFormat.FormatString = "n2";
		this.discountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.discountColumn.FieldName = "UCost";
		this.discountColumn.Name = "kmu";
		this.discountColumn.OptionsColumn.AllowIncrementalSearch = false;
		this.discountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.discountColumn.OptionsFilter.AllowAutoFilter = false;
		this.discountColumn.OptionsFilter.AllowFilter = false;
		this.discountColumn.Visible = true;
		this.discountColumn.VisibleIndex = 9;
		this.discountColumn.Width = 48;
		this.priceEditor.AutoHeight = false;
		this.priceEditor.Mask.EditMask = "n2";
		this.priceEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.priceEditor.Name = "kni";
		this.taxColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.taxColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.taxColumn.Caption = "Selling";
		this.taxColumn.ColumnEdit = this.codeEditor;
		this.taxColumn.DisplayFormat.FormatString = "n2";
		this.taxColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.taxColumn.FieldName = "UPrice";
		this.taxColumn.Name = "kmv";
		this.taxColumn.OptionsColumn.AllowIncrementalSearch = false;
		this.taxColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.taxColumn.OptionsFilter.AllowAutoFilter = false;
		this.taxColumn.OptionsFilter.AllowFilter = false;
		this.taxColumn.Visible = true;
		this.taxColumn.VisibleIndex = 10;
		this.taxColumn.Width = 31;
		this.codeEditor.AutoHeight = false;
		this.codeEditor.Mask.EditMask = "n2";
		this.codeEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.codeEditor.Name = "knj";
		this.amountColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.amountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.amountColumn.Caption = "IAmt";
		this.amountColumn.DisplayFormat.FormatString = "n2";
		this.amountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.amountColumn.FieldName = "IAmt";
		this.amountColumn.Name = "kmw";
		this.amountColumn.OptionsColumn.AllowEdit = false;
		this.amountColumn.OptionsColumn.AllowFocus = false;
		this.amountColumn.OptionsColumn.AllowIncrementalSearch = false;
		this.amountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.amountColumn.OptionsColumn.ReadOnly = true;
		this.amountColumn.OptionsFilter.AllowAutoFilter = false;
		this.amountColumn.OptionsFilter.AllowFilter = false;
		this.amountColumn.Visible = true;
		this.amountColumn.VisibleIndex = 11;
		this.amountColumn.Width = 72;
		this.commentColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.commentColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.commentColumn.Caption = "FOC";
		this.commentColumn.ColumnEdit = this.noteEditor;
		this.commentColumn.DisplayFormat.FormatString = "#,#0;(#,#0); ";
		this.commentColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.commentColumn.FieldName = "FOC_F";
		this.commentColumn.Name = "koc";
		this.commentColumn.OptionsColumn.AllowEdit = false;
		this.commentColumn.OptionsColumn.AllowIncrementalSearch = false;
		this.commentColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.commentColumn.OptionsColumn.ReadOnly = true;
		this.commentColumn.OptionsFilter.AllowAutoFilter = false;
		this.commentColumn.OptionsFilter.AllowFilter = false;
		this.commentColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
		this.commentColumn.Visible = true;
		this.commentColumn.VisibleIndex = 12;
		this.commentColumn.Width = 31;
		this.noteEditor.AutoHeight = false;
		this.noteEditor.Name = "koi";
		this.supplierColumn.Caption = "ReturnQty1";
		this.supplierColumn.FieldName = "ReturnQty1";
		this.supplierColumn.Name = "knn";
		this.supplierColumn.OptionsColumn.AllowFocus = false;
		this.expiryDateColumn.Caption = "S.O";
		this.expiryDateColumn.FieldName = "dirSOPDocNo";
		this.expiryDateColumn.Name = "kpo";
		this.serialColumn.Caption = "_NVEMsg";
		this.serialColumn.FieldName = "_LocNVEMessage";
		this.serialColumn.Name = "kpq";
		this.packColumn.Caption = "_NVEMessage";
		this.packColumn.FieldName = "NVEMessage";
		this.packColumn.Name = "kpr";
		this.reasonColumn.Caption = "icatcNo";
		this.reasonColumn.DisplayFormat.FormatString = "n2";
		this.reasonColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.reasonColumn.FieldName = "LocNVEIndex";
		this.reasonColumn.Name = "kpt";
		this.reasonColumn.OptionsColumn.AllowEdit = false;
		this.reasonColumn.OptionsColumn.ReadOnly = true;
		this.rowNoColumn.Caption = "_ieatcNo";
		this.rowNoColumn.FieldName = "NVEIndex";
		this.rowNoColumn.Name = "kpv";
		this.createdColumn.AppearanceCell.Options.UseTextOptions = true;
		this.createdColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.createdColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.createdColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.createdColumn.Caption = "Expiry";
		this.createdColumn.ColumnEdit = this.dateEditor;
		this.createdColumn.FieldName = "Expiry";
		this.createdColumn.Name = "kpw";
		this.createdColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.createdColumn.OptionsFilter.AllowAutoFilter = false;
		this.createdColumn.OptionsFilter.AllowFilter = false;
		this.createdColumn.Visible = true;
		this.createdColumn.VisibleIndex = 13;
		this.dateEditor.AutoHeight = false;
		this.dateEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.dateEditor.Name = "kpx";
		this.dateEditor.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		this.modifiedColumn.AppearanceCell.Options.UseTextOptions = true;
		this.modifiedColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.modifiedColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.modifiedColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.modifiedColumn.Caption = "Warranty";
		this.modifiedColumn.FieldName = "Warranty";
		this.modifiedColumn.Name = "kpy";
		this.modifiedColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		this.modifiedColumn.OptionsFilter.AllowAutoFilter = false;
		this.modifiedColumn.OptionsFilter.AllowFilter = false;
		this.modifiedColumn.Visible = true;
		this.modifiedColumn.VisibleIndex = 14;
		this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.buttonPanel.Controls.Add(this.deleteButton);
		this.buttonPanel.Controls.Add(this.editButton);
		this.buttonPanel.Controls.Add(this.primaryButton);
		this.buttonPanel.Controls.Add(this.gridHostPanel);
		this.buttonPanel.Controls.Add(this.closeButton);
		this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.buttonPanel.Location = new System.Drawing.Point(0, 138);
		this.buttonPanel.Name = "kkt";
		this.buttonPanel.Size = new System.Drawing.Size(878, 36);
		this.buttonPanel.TabIndex = 4;
		this.deleteButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("kmz.Image");
		this.deleteButton.Location = new System.Drawing.Point(7, 6);
		this.deleteButton.Name = "kkb";
		this.deleteButton.Size = new System.Drawing.Size(84, 24);
		this.deleteButton.TabIndex = 0;
		this.deleteButton.Text = "New";
		this.deleteButton.Click += new System.EventHandler(this.OnConfirmClick);
		this.deleteButton.Enter += new System.EventHandler(this.OnSortMenuClick);
		this.editButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("kmy.Image");
		this.editButton.Location = new System.Drawing.Point(277, 6);
		this.editButton.Name = "kka";
		this.editButton.Size = new System.Drawing.Size(84, 24);
		this.editButton.TabIndex = 3;
		this.editButton.Text = "Delete";
		this.editButton.Click += new System.EventHandler(this.OnShowDetails);
		this.editButton.Enter += new System.EventHandler(this.OnTotalsMenuClick);
		this.primaryButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("klu.Image");
		this.primaryButton.Location = new System.Drawing.Point(187, 6);
		this.primaryButton.Name = "klu";
		this.primaryButton.Size = new System.Drawing.Size(84, 24);
		this.primaryButton.TabIndex = 2;
		this.primaryButton.Text = "Undo";
		this.primaryButton.Click += new System.EventHandler(this.OnDeleteDocumentClick);
		this.primaryButton.Enter += new System.EventHandler(this.OnGroupMenuClick);
		this.gridHostPanel.Controls.Add(this.secondaryButton);
		this.gridHostPanel.Dock = System.Windows.Forms.DockStyle.Right;
		this.gridHostPanel.Location = new System.Drawing.Point(776, 0);
		this.gridHostPanel.Name = "klt";
		this.gridHostPanel.Size = new System.Drawing.Size(102, 36);
		this.gridHostPanel.TabIndex = 4;
		this.secondaryButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("klv.Image");
		this.secondaryButton.Location = new System.Drawing.Point(12, 6);
		this.secondaryButton.Name = "klv";
		this.secondaryButton.Size = new System.Drawing.Size(84, 24);
		this.secondaryButton.TabIndex = 0;
		this.secondaryButton.Text = "Logout";
		this.secondaryButton.Click += new System.EventHandler(this.OnCloseClick);
		this.secondaryButton.Enter += new System.EventHandler(this.OnExportPdfClick);
		this.closeButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("klw.Image");
		this.closeButton.Location = new System.Drawing.Point(97, 6);
		this.closeButton.Name = "klw";
		this.closeButton.Size = new System.Drawing.Size(84, 24);
		this.closeButton.TabIndex = 1;
		this.closeButton.Text = "Save";
		this.closeButton.Click += new System.EventHandler(this.OnRefreshClick);
		this.closeButton.Enter += new System.EventHandler(this.OnFilterMenuClick);
		this.linkView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
		this.linkView.Name = "klz";
		this.linkView.OptionsSelection.EnableAppearanceFocusedCell = false;
		this.linkView.OptionsView.ShowGroupPanel = false;
		this.summaryView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
		this.summaryView.Name = "kma";
		this.summaryView.OptionsSelection.EnableAppearanceFocusedCell = false;
		this.summaryView.OptionsView.ShowGroupPanel = false;
		this.refreshTimer.Enabled = true;
		this.refreshTimer.Interval = 1000;
		this.refreshTimer.Tick += new System.EventHandler(this.OnClockTick);
		this.headerPanel.Controls.Add(this.confirmButton);
		this.headerPanel.Controls.Add(this.printButton);
		this.headerPanel.Controls.Add(this.detachButton);
		this.headerPanel.Controls.Add(this.subtotalLabel);
		this.headerPanel.Controls.Add(this.expiryLabel);
		this.headerPanel.Controls.Add(this.dateBox);
		this.headerPanel.Controls.Add(this.detailPanel);
		this.headerPanel.Controls.Add(this.buttonPanel);
		this.headerPanel.Controls.Add(this.importButton);
		this.headerPanel.Controls.Add(this.notesMemo);
		this.headerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.headerPanel.Location = new System.Drawing.Point(0, 345);
		this.headerPanel.Name = "kkp";
		this.headerPanel.Size = new System.Drawing.Size(878, 174);
		this.headerPanel.TabIndex = 3;
		this.confirmButton.Location = new System.Drawing.Point(233, 6);
		this.confirmButton.Name = "kpp";
		this.confirmButton.Size = new System.Drawing.Size(69, 23);
		this.confirmButton.TabIndex = 105;
		this.confirmButton.TabStop = false;
		this.confirmButton.Text = "Details";
		this.confirmButton.Click += new System.EventHandler(this.RecalculateSelectedRow);
		this.printButton.Location = new System.Drawing.Point(78, 6);
		this.printButton.Name = "kpj";
		this.printButton.Size = new System.Drawing.Size(74, 23);
		this.printButton.TabIndex = 1;
		this.printButton.TabStop = false;
		this.printButton.Text = "More1";
		this.printButton.Click += new System.EventHandler(this.OnLineUpdate);
		this.detachButton.Location = new System.Drawing.Point(158, 6);
		this.detachButton.Name = "kov";
		this.detachButton.Size = new System.Drawing.Size(69, 23);
		this.detachButton.TabIndex = 3;
		this.detachButton.TabStop = false;
		this.detachButton.Text = "Dragging";
		this.detachButton.Click += new System.EventHandler(this.OnDetailsOpen);
		this.subtotalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.subtotalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.subtotalLabel.Location = new System.Drawing.Point(3, 38);
		this.subtotalLabel.Name = "koe";
		this.subtotalLabel.Size = new System.Drawing.Size(73, 13);
		this.subtotalLabel.TabIndex = 4;
		this.subtotalLabel.Text = "Bill Cut Time:";
		this.expiryLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.expiryLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.expiryLabel.Location = new System.Drawing.Point(-1, 61);
		this.expiryLabel.Name = "kob";
		this.expiryLabel.Size = new System.Drawing.Size(76, 13);
		this.expiryLabel.TabIndex = 6;
		this.expiryLabel.Text = "GRN Remark";
		this.dateBox.EditValue = null;
		this.dateBox.Location = new System.Drawing.Point(78, 35);
		this.dateBox.Name = "kof";
		this.dateBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.dateBox.Properties.ValidateOnEnterKey = true;
		this.dateBox.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		this.dateBox.Size = new System.Drawing.Size(129, 20);
		this.dateBox.TabIndex = 5;
		this.dateBox.EditValueChanged += new System.EventHandler(this.OnCommentChanged);
		this.dateBox.Enter += new System.EventHandler(this.OnExportExcelClick);
		this.detailPanel.Controls.Add(this.unmergeButton);
		this.detailPanel.Controls.Add(this.scanButton);
		this.detailPanel.Controls.Add(this.BalanceEdit);
		this.detailPanel.Controls.Add(this.weightLabel);
		this.detailPanel.Controls.Add(this.PaidEdit);
		this.detailPanel.Controls.Add(this.volumeLabel);
		this.detailPanel.Controls.Add(this.bonusLabel);
		this.detailPanel.Controls.Add(this.periodLabel);
		this.detailPanel.Controls.Add(this.WeightEdit);
		this.detailPanel.Controls.Add(this.QuantityEdit);
		this.detailPanel.Controls.Add(this.attachButton);
		this.detailPanel.Controls.Add(this.AdditionalEdit);
		this.detailPanel.Controls.Add(this.freightLabel);
		this.detailPanel.Controls.Add(this.GrandTotalEdit);
		this.detailPanel.Controls.Add(this.DeductionEdit);
		this.detailPanel.Controls.Add(this.GrossTotalEdit);
		this.detailPanel.Controls.Add(this.SurchargeAmountEdit);
		this.detailPanel.Controls.Add(this.DiscountPercentEdit);
		this.detailPanel.Controls.Add(this.SurchargePercentEdit);
		this.detailPanel.Controls.Add(this.totalLabel);
		this.detailPanel.Controls.Add(this.priceLabel);
		this.detailPanel.Controls.Add(this.quantityLabel);
		this.detailPanel.Controls.Add(this.dateLabel);
		this.detailPanel.Dock = System.Windows.Forms.DockStyle.Right;
		this.detailPanel.Location = new System.Drawing.Point(403, 0);
		this.detailPanel.Name = "knp";
		this.detailPanel.Size = new System.Drawing.Size(475, 138);
		this.detailPanel.TabIndex = 3;
		this.unmergeButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("kqa.Image");
		this.unmergeButton.Location = new System.Drawing.Point(97, 96);
		this.unmergeButton.Name = "kqa";
		this.unmergeButton.Size = new System.Drawing.Size(27, 23);
		this.unmergeButton.TabIndex = 100;
		this.unmergeButton.TabStop = false;
		this.unmergeButton.Text = "x";
		this.unmergeButton.Click += new System.EventHandler(this.OnSave);
		this.scanButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("kpd.Image");
		this.scanButton.Location = new System.Drawing.Point(441, 55);
		this.scanButton.Name = "kpd";
		this.scanButton.Size = new System.Drawing.Size(27, 23);
		this.scanButton.TabIndex = 19;
		this.scanButton.TabStop = false;
		this.scanButton.Click += new System.EventHandler(this.OnCategoryEdit);
		this.BalanceEdit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.BalanceEdit.Enabled = false;
		this.BalanceEdit.Location = new System.Drawing.Point(313, 79);
		this.BalanceEdit.Name = "kpe";
		this.BalanceEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.BalanceEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.BalanceEdit.Properties.DisplayFormat.FormatString = "n2";
		this.BalanceEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.BalanceEdit.Properties.Mask.EditMask = "n2";
		this.BalanceEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.BalanceEdit.Size = new System.Drawing.Size(125, 20);
		this.BalanceEdit.TabIndex = 21;
		this.weightLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.weightLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.weightLabel.Location = new System.Drawing.Point(243, 82);
		this.weightLabel.Name = "kpf";
		this.weightLabel.Size = new System.Drawing.Size(66, 13);
		this.weightLabel.TabIndex = 20;
		this.weightLabel.Text = "Freight Cost";
		this.PaidEdit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.PaidEdit.Location = new System.Drawing.Point(313, 56);
		this.PaidEdit.Name = "kpg";
		this.PaidEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.PaidEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.PaidEdit.Properties.DisplayFormat.FormatString = "n2";
		this.PaidEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.PaidEdit.Properties.Mask.EditMask = "n2";
		this.PaidEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.PaidEdit.Size = new System.Drawing.Size(125, 20);
		this.PaidEdit.TabIndex = 18;
		this.PaidEdit.EditValueChanged += new System.EventHandler(this.OnDiscountChanged);
		this.volumeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.volumeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.volumeLabel.Location = new System.Drawing.Point(243, 60);
		this.volumeLabel.Name = "kph";
		this.volumeLabel.Size = new System.Drawing.Size(66, 13);
		this.volumeLabel.TabIndex = 17;
		this.volumeLabel.Text = "Disc. Amount";
		this.bonusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.bonusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.bonusLabel.Location = new System.Drawing.Point(34, 33);
		this.bonusLabel.Name = "kpb";
		this.bonusLabel.Size = new System.Drawing.Size(87, 13);
		this.bonusLabel.TabIndex = 2;
		this.bonusLabel.Text = "Order Discount %:";
		this.periodLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.periodLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.periodLabel.Location = new System.Drawing.Point(34, 9);
		this.periodLabel.Name = "kpc";
		this.periodLabel.Size = new System.Drawing.Size(87, 13);
		this.periodLabel.TabIndex = 0;
		this.periodLabel.Text = "Order Discount $:";
		this.WeightEdit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.WeightEdit.Enabled = false;
		this.WeightEdit.Location = new System.Drawing.Point(127, 28);
		this.WeightEdit.Name = "kpa";
		this.WeightEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.WeightEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.WeightEdit.Properties.DisplayFormat.FormatString = "n2";
		this.WeightEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.WeightEdit.Properties.Mask.EditMask = "n2";
		this.WeightEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.WeightEdit.Size = new System.Drawing.Size(108, 20);
		this.WeightEdit.TabIndex = 3;
		this.QuantityEdit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.QuantityEdit.Enabled = false;
		this.QuantityEdit.Location = new System.Drawing.Point(127, 5);
		this.QuantityEdit.Name = "koy";
		this.QuantityEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.QuantityEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.QuantityEdit.Properties.DisplayFormat.FormatString = "n2";
		this.QuantityEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.QuantityEdit.Properties.Mask.EditMask = "n2";
		this.QuantityEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.QuantityEdit.Size = new System.Drawing.Size(108, 20);
		this.QuantityEdit.TabIndex = 1;
		this.attachButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("kou.Image");
		this.attachButton.Location = new System.Drawing.Point(69, 96);
		this.attachButton.Name = "kou";
		this.attachButton.Size = new System.Drawing.Size(27, 23);
		this.attachButton.TabIndex = 11;
		this.attachButton.TabStop = false;
		this.attachButton.Click += new System.EventHandler(this.OnReferenceEdit);
		this.AdditionalEdit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.AdditionalEdit.Location = new System.Drawing.Point(127, 97);
		this.AdditionalEdit.Name = "koq";
		this.AdditionalEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.AdditionalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.AdditionalEdit.Properties.DisplayFormat.FormatString = "n2";
		this.AdditionalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.AdditionalEdit.Properties.EditFormat.FormatString = "n2";
		this.AdditionalEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.AdditionalEdit.Properties.Mask.EditMask = "n2";
		this.AdditionalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.AdditionalEdit.Size = new System.Drawing.Size(108, 20);
		this.AdditionalEdit.TabIndex = 12;
		this.AdditionalEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.OnSpinChanged);
		this.AdditionalEdit.EditValueChanged += new System.EventHandler(this.OnQuantityChanged);
		this.freightLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.freightLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.freightLabel.Location = new System.Drawing.Point(2, 101);
		this.freightLabel.Name = "kor";
		this.freightLabel.Size = new System.Drawing.Size(66, 13);
		this.freightLabel.TabIndex = 10;
		this.freightLabel.Text = "Credit Amount";
		this.GrandTotalEdit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.GrandTotalEdit.Enabled = false;
		this.GrandTotalEdit.Location = new System.Drawing.Point(313, 33);
		this.GrandTotalEdit.Name = "kod";
		this.GrandTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.GrandTotalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.GrandTotalEdit.Properties.DisplayFormat.FormatString = "n2";
		this.GrandTotalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		this.GrandTotalEdit.Properties.Mask.EditMask = "n2";
		this.GrandTotalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		this.GrandTotalEdit.Size = new System.Drawing.Size(125, 20);
		this.GrandTotalEdit.TabIndex = 16;
		this.footerPanel.Controls.Add(this.mergeButton);
		this.footerPanel.Controls.Add(this.codeSearchBox);
		this.footerPanel.Controls.Add(this.notesMemo2);
		this.footerPanel.Controls.Add(this.addButton);
		this.footerPanel.Controls.Add(this.reserveButton);
		this.footerPanel.Controls.Add(this.clearButton);
		this.footerPanel.Controls.Add(this.termsLabel);
		this.footerPanel.Controls.Add(this.clientLookup);
		this.footerPanel.Controls.Add(this.pickButton);
		this.footerPanel.Controls.Add(this.typeLabel);
		this.footerPanel.Controls.Add(this.termsCombo);
		this.footerPanel.Controls.Add(this.valueDateLabel);
		this.footerPanel.Controls.Add(this.typeCombo);
		this.footerPanel.Controls.Add(this.taxLabel);
		this.footerPanel.Controls.Add(this.fxLabel);
		this.footerPanel.Controls.Add(this.currencyLabel);
		this.footerPanel.Controls.Add(this.rateLabel);
		this.footerPanel.Controls.Add(this.supplierLabel);
		this.footerPanel.Controls.Add(this.detailsPanel);
		this.footerPanel.Controls.Add(this.NameEdit);
		this.footerPanel.Controls.Add(this.documentDate);
		this.footerPanel.Controls.Add(this.regionComboBox);
		this.footerPanel.Controls.Add(this.customerLookUp);
		this.footerPanel.Controls.Add(this.amountTextBox);
		this.footerPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.footerPanel.Location = new System.Drawing.Point(0, 0);
		this.footerPanel.Name = "knq";
		this.footerPanel.Size = new System.Drawing.Size(878, 104);
		this.footerPanel.TabIndex = 0;
		this.mergeButton.Location = new System.Drawing.Point(640, 8);
		this.mergeButton.Name = "kpz";
		this.mergeButton.Size = new System.Drawing.Size(81, 23);
		this.mergeButton.TabIndex = 76;
		this.mergeButton.TabStop = false;
		this.mergeButton.Text = "Search";
		this.mergeButton.Click += new System.EventHandler(this.OnReportOpen);
		this.codeSearchBox.Location = new System.Drawing.Point(82, 55);
		this.codeSearchBox.Name = "kpu";
		this.codeSearchBox.Properties.MaxLength = 46;
		this.codeSearchBox.Properties.ValidateOnEnterKey = true;
		this.codeSearchBox.Size = new System.Drawing.Size(129, 20);
		this.codeSearchBox.TabIndex = 4;
		this.codeSearchBox.Enter += new System.EventHandler(this.OnCustomerPick);
		this.codeSearchBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnCodeSearchKeyDown);
		this.codeSearchBox.Leave += new System.EventHandler(this.OnCodeSearchLeave);
		this.notesMemo2.Location = new System.Drawing.Point(464, 8);
		this.notesMemo2.Name = "kpi";
		this.notesMemo2.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
		this.notesMemo2.Properties.Appearance.Options.UseBackColor = true;
		this.notesMemo2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		this.notesMemo2.Properties.ReadOnly = true;
		this.notesMemo2.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.notesMemo2.Size = new System.Drawing.Size(170, 90);
		this.notesMemo2.TabIndex = 75;
		this.notesMemo2.TabStop = false;
		this.reserveButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("kox.Image");
		this.reserveButton.Location = new System.Drawing.Point(215, 54);
		this.reserveButton.Name = "kox";
		this.reserveButton.Size = new System.Drawing.Size(27, 23);
		this.reserveButton.TabIndex = 4;
		this.reserveButton.TabStop = false;
		this.reserveButton.ToolTip = "Add Supplier";
		this.reserveButton.Click += new System.EventHandler(this.OnRecalculateClick);
		this.clearButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("kop.Image");
		this.clearButton.Location = new System.Drawing.Point(215, 78);
		this.clearButton.Name = "kop";
		this.clearButton.Size = new System.Drawing.Size(27, 23);
		this.clearButton.TabIndex = 7;
		this.clearButton.TabStop = false;
		this.clearButton.Click += new System.EventHandler(this.OnItemEdit);
		this.termsLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.termsLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.termsLabel.Location = new System.Drawing.Point(4, 81);
		this.termsLabel.Name = "kom";
		this.termsLabel.Size = new System.Drawing.Size(76, 13);
		this.termsLabel.TabIndex = 73;
		this.termsLabel.Text = "Destroy Acc.";
		this.clientLookup.Location = new System.Drawing.Point(82, 78);
		this.clientLookup.Name = "kon";
		this.clientLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.clientLookup.Properties.NullText = string.Empty;
		this.clientLookup.Size = new System.Drawing.Size(129, 20);
		this.clientLookup.TabIndex = 6;
		this.clientLookup.EditValueChanged += new System.EventHandler(this.OnCustomerChanged);
		this.pickButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("koo.Image");
		this.pickButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		this.pickButton.Location = new System.Drawing.Point(243, 78);
		this.pickButton.Name = "koo";
		this.pickButton.Size = new System.Drawing.Size(27, 23);
		this.pickButton.TabIndex = 8;
		this.pickButton.TabStop = false;
		this.pickButton.Click += new System.EventHandler(this.OnCustomerBrowse);
		this.typeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.typeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.typeLabel.Location = new System.Drawing.Point(248, 35);
		this.typeLabel.Name = "koj";
		this.typeLabel.Size = new System.Drawing.Size(63, 13);
		this.typeLabel.TabIndex = 65;
		this.typeLabel.Text = "S.O. Branch";
		this.termsCombo.Location = new System.Drawing.Point(315, 32);
		this.termsCombo.Name = "kok";
		this.termsCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.termsCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.termsCombo.Properties.ValidateOnEnterKey = true;
		this.termsCombo.Size = new System.Drawing.Size(143, 20);
		this.termsCombo.TabIndex = 10;
		this.termsCombo.SelectedIndexChanged += new System.EventHandler(this.OnReferenceChanged);
		this.valueDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.valueDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.valueDateLabel.Location = new System.Drawing.Point(248, 12);
		this.valueDateLabel.Name = "kog";
		this.valueDateLabel.Size = new System.Drawing.Size(63, 13);
		this.valueDateLabel.TabIndex = 63;
		this.valueDateLabel.Text = "Currency";
		this.typeCombo.Location = new System.Drawing.Point(315, 9);
		this.typeCombo.Name = "koh";
		this.typeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.typeCombo.Properties.ReadOnly = true;
		this.typeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.typeCombo.Properties.ValidateOnEnterKey = true;
		this.typeCombo.Size = new System.Drawing.Size(143, 20);
		this.typeCombo.TabIndex = 9;
		this.typeCombo.Enter += new System.EventHandler(this.OnMailMenuClick);
		this.taxLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.taxLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.taxLabel.Location = new System.Drawing.Point(279, 81);
		this.taxLabel.Name = "knx";
		this.taxLabel.Size = new System.Drawing.Size(33, 13);
		this.taxLabel.TabIndex = 60;
		this.taxLabel.Text = "Status";
		this.fxLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.fxLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.fxLabel.Location = new System.Drawing.Point(248, 58);
		this.fxLabel.Name = "kny";
		this.fxLabel.Size = new System.Drawing.Size(63, 13);
		this.fxLabel.TabIndex = 59;
		this.fxLabel.Text = "Postage Acc.";
		this.currencyLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.currencyLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.currencyLabel.Location = new System.Drawing.Point(4, 58);
		this.currencyLabel.Name = "knv";
		this.currencyLabel.Size = new System.Drawing.Size(76, 13);
		this.currencyLabel.TabIndex = 57;
		this.currencyLabel.Text = "Warehouse";
		this.rateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.rateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.rateLabel.Location = new System.Drawing.Point(4, 35);
		this.rateLabel.Name = "knw";
		this.rateLabel.Size = new System.Drawing.Size(76, 13);
		this.rateLabel.TabIndex = 56;
		this.rateLabel.Text = "Supplier";
		this.supplierLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.supplierLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.supplierLabel.Location = new System.Drawing.Point(4, 12);
		this.supplierLabel.Name = "knu";
		this.supplierLabel.Size = new System.Drawing.Size(76, 13);
		this.supplierLabel.TabIndex = 55;
		this.supplierLabel.Text = "GRN No.";
		this.detailsPanel.Controls.Add(this.SurchargeModeCombo);
		this.detailsPanel.Controls.Add(this.priorityLabel);
		this.detailsPanel.Controls.Add(this.depositLabel);
		this.detailsPanel.Controls.Add(this.notesLabel);
		this.detailsPanel.Controls.Add(this.lotLabel);
		this.detailsPanel.Controls.Add(this.referenceEdit);
		this.detailsPanel.Controls.Add(this.currencyEdit);
		this.detailsPanel.Controls.Add(this.descriptionEdit);
		this.detailsPanel.Dock = System.Windows.Forms.DockStyle.Right;
		this.detailsPanel.Location = new System.Drawing.Point(743, 0);
		this.detailsPanel.Name = "knt";
		this.detailsPanel.Size = new System.Drawing.Size(135, 104);
		this.detailsPanel.TabIndex = 11;
		this.SurchargeModeCombo.Location = new System.Drawing.Point(64, 78);
		this.SurchargeModeCombo.Name = "kpm";
		this.SurchargeModeCombo.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.SurchargeModeCombo.Properties.Appearance.Options.UseFont = true;
		this.SurchargeModeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.SurchargeModeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.SurchargeModeCombo.Size = new System.Drawing.Size(63, 20);
		this.SurchargeModeCombo.TabIndex = 73;
		this.SurchargeModeCombo.SelectedIndexChanged += new System.EventHandler(this.OnTypeChanged);
		this.SurchargeModeCombo.EditValueChanged += new System.EventHandler(this.OnRefreshClick2);
		this.priorityLabel.Appearance.Font = new System.Drawing.Font("Calibri", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.priorityLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.priorityLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.priorityLabel.Location = new System.Drawing.Point(25, 81);
		this.priorityLabel.Name = "kpn";
		this.priorityLabel.Size = new System.Drawing.Size(33, 13);
		this.priorityLabel.TabIndex = 74;
		this.priorityLabel.Text = "Cust A/c";
		this.depositLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.depositLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.depositLabel.Location = new System.Drawing.Point(11, 58);
		this.depositLabel.Name = "koz";
		this.depositLabel.Size = new System.Drawing.Size(47, 13);
		this.depositLabel.TabIndex = 67;
		this.depositLabel.Text = "Type";
		this.notesLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.notesLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.notesLabel.Location = new System.Drawing.Point(9, 35);
		this.notesLabel.Name = "knz";
		this.notesLabel.Size = new System.Drawing.Size(49, 13);
		this.notesLabel.TabIndex = 61;
		this.notesLabel.Text = "GRN Ref.";
		this.lotLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.lotLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lotLabel.Location = new System.Drawing.Point(9, 12);
		this.lotLabel.Name = "koa";
		this.lotLabel.Size = new System.Drawing.Size(49, 13);
		this.lotLabel.TabIndex = 60;
		this.lotLabel.Text = "GRN Date";
		this.auditPanel.Controls.Add(this.detailLabel);
		this.auditPanel.Controls.Add(this.photoEdit);
		this.auditPanel.Dock = System.Windows.Forms.DockStyle.Right;
		this.auditPanel.Location = new System.Drawing.Point(752, 104);
		this.auditPanel.Name = "knr";
		this.auditPanel.Size = new System.Drawing.Size(126, 241);
		this.auditPanel.TabIndex = 9;
		this.detailLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.detailLabel.Location = new System.Drawing.Point(10, 116);
		this.detailLabel.Name = "kns";
		this.detailLabel.Size = new System.Drawing.Size(4, 13);
		this.detailLabel.TabIndex = 37;
		this.detailLabel.Text = "...";
		this.sortColumn.Caption = "igfno";
		this.sortColumn.FieldName = "igfno";
		this.sortColumn.Name = "igfno";
		this.groupColumn.Caption = "NvePrintRef";
		this.groupColumn.FieldName = "NvePrintRef";
		this.groupColumn.Name = "NvePrintRef";
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(878, 519);
		base.Controls.Add(this.ItemsGrid);
		base.Controls.Add(this.auditPanel);
		base.Controls.Add(this.footerPanel);
		base.Controls.Add(this.headerPanel);
		base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
		base.KeyPreview = true;
		base.Name = "hj";
		this.Text = "bravaDor 5.0 Receiving Form";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
		base.Load += new System.EventHandler(this.OnFormLoad);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFormKeyDown);
		base.Resize += new System.EventHandler(this.OnLayoutResize);
		((System.ComponentModel.ISupportInitialize)this.customerLookUp.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.descriptionEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.amountTextBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.photoEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.notesMemo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.SurchargePercentEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.DiscountPercentEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.SurchargeAmountEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.DeductionEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.GrossTotalEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.currencyEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.referenceEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.regionComboBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.documentDate.Properties.VistaTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.documentDate.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.NameEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.ItemsGrid).EndInit();
		((System.ComponentModel.ISupportInitialize)this.gridView).EndInit();
		((System.ComponentModel.ISupportInitialize)this.quantityEditor).EndInit();
		((System.ComponentModel.ISupportInitialize)this.unitCostEditor).EndInit();
		((System.ComponentModel.ISupportInitialize)this.comboRepository).EndInit();
		((System.ComponentModel.ISupportInitialize)this.priceEditor).EndInit();
		((System.ComponentModel.ISupportInitialize)this.codeEditor).EndInit();
		((System.ComponentModel.ISupportInitialize)this.noteEditor).EndInit();
		((System.ComponentModel.ISupportInitialize)this.dateEditor.VistaTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.dateEditor).EndInit();
		((System.ComponentModel.ISupportInitialize)this.buttonPanel).EndInit();
		this.buttonPanel.ResumeLayout(false);
		this.gridHostPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.linkView).EndInit();
		((System.ComponentModel.ISupportInitialize)this.summaryView).EndInit();
		this.headerPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.dateBox.Properties.VistaTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.dateBox.Properties).EndInit();
		this.detailPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.BalanceEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.PaidEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.WeightEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.QuantityEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.AdditionalEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.GrandTotalEdit.Properties).EndInit();
		this.footerPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.codeSearchBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.notesMemo2.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.clientLookup.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.termsCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.typeCombo.Properties).EndInit();
		this.detailsPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.SurchargeModeCombo.Properties).EndInit();
		this.auditPanel.ResumeLayout(false);
		this.auditPanel.PerformLayout();
		base.ResumeLayout(false);
	}
}
