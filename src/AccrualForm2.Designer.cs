using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class AccrualForm2 : XtraForm
{
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(AccrualForm2));
		this.branchLookup = new DevExpress.XtraEditors.LookUpEdit();
		this.clearButton = new DevExpress.XtraEditors.SimpleButton();
		this.socketEdit = new DevExpress.XtraEditors.TextEdit();
		this.recordDate1Edit = new DevExpress.XtraEditors.TextEdit();
		this.recordNoLabel = new DevExpress.XtraEditors.LabelControl();
		this.amountEdit = new DevExpress.XtraEditors.TextEdit();
		this.logoEdit = new DevExpress.XtraEditors.PictureEdit();
		this.saveButton2 = new DevExpress.XtraEditors.SimpleButton();
		this.dateLabel = new DevExpress.XtraEditors.LabelControl();
		this.nameLabel = new DevExpress.XtraEditors.LabelControl();
		this.codeLabel = new DevExpress.XtraEditors.LabelControl();
		this.totalLabel = new DevExpress.XtraEditors.LabelControl();
		this.saveButton = new DevExpress.XtraEditors.SimpleButton();
		this.balanceBox = new DevExpress.XtraEditors.TextEdit();
		this.amountBox = new DevExpress.XtraEditors.TextEdit();
		this.discountAmountEdit = new DevExpress.XtraEditors.TextEdit();
		this.advanceEdit = new DevExpress.XtraEditors.TextEdit();
		this.grossTotalEdit = new DevExpress.XtraEditors.TextEdit();
		this.currencyEdit = new DevExpress.XtraEditors.TextEdit();
		this.recordDate2Edit = new DevExpress.XtraEditors.TextEdit();
		this.codeEdit = new DevExpress.XtraEditors.TextEdit();
		this.currencyCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		this.workDateEdit = new DevExpress.XtraEditors.DateEdit();
		this.docNoEdit = new DevExpress.XtraEditors.TextEdit();
		this.itemGrid = new DevExpress.XtraGrid.GridControl();
		this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.workIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.noteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.sortColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.vehicleIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.groupCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.idColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.codeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.socketRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.codeColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
		this.taxCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.qtyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.checkIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.startTimeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.endTimeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.quantityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.quantityRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.unitPriceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.statusRepository = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
		this.discountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.discountRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.taxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.taxRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.discountColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
		this.durationColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.durationRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.processColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.updateTimeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.locationColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.remark3Column = new DevExpress.XtraGrid.Columns.GridColumn();
		this.hasReferColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.stockGroupColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.refSocketColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.completedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.otherColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.createdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.dateRepository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
		this.inDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.colDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.detDocNoColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.timeRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		this.topPanel = new DevExpress.XtraEditors.PanelControl();
		this.deleteLineButton = new DevExpress.XtraEditors.SimpleButton();
		this.editLineButton = new DevExpress.XtraEditors.SimpleButton();
		this.primaryButton = new DevExpress.XtraEditors.SimpleButton();
		this.mainPanel = new System.Windows.Forms.Panel();
		this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
		this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
		this.loadInvoiceButton = new DevExpress.XtraEditors.SimpleButton();
		this.extraView = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.detailView = new DevExpress.XtraGrid.Views.Grid.GridView();
		this.clockTimer = new System.Windows.Forms.Timer(this.components);
		this.bottomPanel = new System.Windows.Forms.Panel();
		this.problemEdit = new DevExpress.XtraEditors.TextEdit();
		this.problemLabel = new DevExpress.XtraEditors.LabelControl();
		this.detailPanel2 = new System.Windows.Forms.Panel();
		this.allocLabel = new DevExpress.XtraEditors.LabelControl();
		this.currencySearchButton = new DevExpress.XtraEditors.SimpleButton();
		this.reopenDateLabel = new DevExpress.XtraEditors.LabelControl();
		this.reopenDateEdit = new DevExpress.XtraEditors.TextEdit();
		this.decNoEdit = new DevExpress.XtraEditors.TextEdit();
		this.colDateButton = new DevExpress.XtraEditors.SimpleButton();
		this.confirmButton = new DevExpress.XtraEditors.SimpleButton();
		this.reopenReasonButton = new DevExpress.XtraEditors.SimpleButton();
		this.cardDateButton = new DevExpress.XtraEditors.SimpleButton();
		this.approveDateButton = new DevExpress.XtraEditors.SimpleButton();
		this.dispButton = new DevExpress.XtraEditors.SimpleButton();
		this.disapproveLabel = new DevExpress.XtraEditors.LabelControl();
		this.rateCaption = new DevExpress.XtraEditors.LabelControl();
		this.cardDateEdit = new DevExpress.XtraEditors.TextEdit();
		this.creditEdit = new DevExpress.XtraEditors.TextEdit();
		this.headerPanel = new System.Windows.Forms.Panel();
		this.findButton = new DevExpress.XtraEditors.SimpleButton();
		this.invoiceDateButton = new DevExpress.XtraEditors.SimpleButton();
		this.invoiceDateLabel = new DevExpress.XtraEditors.LabelControl();
		this.codeNameBox = new DevExpress.XtraEditors.TextEdit();
		this.remarksEdit = new DevExpress.XtraEditors.MemoEdit();
		this.endTimeLabel2 = new DevExpress.XtraEditors.LabelControl();
		this.itemCountCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		this.workshopLabel = new DevExpress.XtraEditors.LabelControl();
		this.arrivalTimeLabel = new DevExpress.XtraEditors.LabelControl();
		this.taxLabel = new DevExpress.XtraEditors.LabelControl();
		this.serviceDateLabel = new DevExpress.XtraEditors.LabelControl();
		this.vehiclePanel = new System.Windows.Forms.Panel();
		this.actionCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		this.socketNoLabel = new DevExpress.XtraEditors.LabelControl();
		this.remarksLabel = new DevExpress.XtraEditors.LabelControl();
		this.plateNoLabel = new DevExpress.XtraEditors.LabelControl();
		this.modelNoLabel = new DevExpress.XtraEditors.LabelControl();
		this.inchargeLabel = new DevExpress.XtraEditors.LabelControl();
		this.imagePanel = new System.Windows.Forms.Panel();
		this.creditLabel = new DevExpress.XtraEditors.LabelControl();
		this.referenceEdit = new DevExpress.XtraEditors.TextEdit();
		this.browseButton = new DevExpress.XtraEditors.SimpleButton();
		this.lineNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.batchColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		this.secondPriceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
		((System.ComponentModel.ISupportInitialize)this.branchLookup.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.socketEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.recordDate1Edit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.amountEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.logoEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.balanceBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.amountBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.discountAmountEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.advanceEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.grossTotalEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.currencyEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.recordDate2Edit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.codeEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.currencyCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.workDateEdit.Properties.VistaTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.workDateEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.docNoEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.itemGrid).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.gridView).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.socketRepository).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.quantityRepository).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.statusRepository).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.discountRepository).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.taxRepository).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.durationRepository).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.dateRepository).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.dateRepository.VistaTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.timeRepository).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.topPanel).BeginInit();
		this.topPanel.SuspendLayout();
		this.mainPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.extraView).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.detailView).BeginInit();
		this.bottomPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.problemEdit.Properties).BeginInit();
		this.detailPanel2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.reopenDateEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.decNoEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.cardDateEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.creditEdit.Properties).BeginInit();
		this.headerPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.codeNameBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.remarksEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.itemCountCombo.Properties).BeginInit();
		this.vehiclePanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.actionCombo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.referenceEdit.Properties).BeginInit();
		this.imagePanel.SuspendLayout();
		base.SuspendLayout();
		this.referenceEdit.Location = new System.Drawing.Point(250, 78);
		this.referenceEdit.Name = "referenceEdit";
		this.referenceEdit.Size = new System.Drawing.Size(140, 20);
		this.referenceEdit.TabIndex = 20;
		this.browseButton.Location = new System.Drawing.Point(672, 10);
		this.browseButton.Name = "browseButton";
		this.browseButton.Size = new System.Drawing.Size(27, 23);
		this.browseButton.TabIndex = 22;
		this.browseButton.TabStop = false;
		this.lineNumberColumn.Name = "lineNumberColumn";
		this.batchColumn.Name = "batchColumn";
		this.secondPriceColumn.Name = "secondPriceColumn";
		this.branchLookup.Location = new System.Drawing.Point(82, 78);
		this.branchLookup.Name = "lke_Branch";
		this.branchLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.branchLookup.Properties.NullText = string.Empty;
		this.branchLookup.Size = new System.Drawing.Size(129, 20);
		this.branchLookup.TabIndex = 7;
		this.branchLookup.EditValueChanged += new System.EventHandler(this.LoadRecordFields);
		this.branchLookup.Enter += new System.EventHandler(this.OpenReportThree);
		this.branchLookup.Validating += new System.ComponentModel.CancelEventHandler(this.OnClosingNoOp);
		this.branchLookup.Validated += new System.EventHandler(this.CaptureUnit);
		this.clearButton.Location = new System.Drawing.Point(90, 6);
		this.clearButton.Name = "btnClear";
		this.clearButton.Size = new System.Drawing.Size(81, 23);
		this.clearButton.TabIndex = 1;
		this.clearButton.TabStop = false;
		this.clearButton.Text = "Clear";
		this.clearButton.Click += new System.EventHandler(this.EditClick);
		this.clearButton.Enter += new System.EventHandler(this.OpenReportTwentyThree);
		this.socketEdit.Enabled = false;
		this.socketEdit.Location = new System.Drawing.Point(70, 55);
		this.socketEdit.Name = "txt_Socket";
		this.socketEdit.Size = new System.Drawing.Size(63, 20);
		this.socketEdit.TabIndex = 1;
		this.recordDate1Edit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.recordDate1Edit.Location = new System.Drawing.Point(123, 76);
		this.recordDate1Edit.Name = "dteRecDate1";
		this.recordDate1Edit.Properties.Appearance.Options.UseTextOptions = true;
		this.recordDate1Edit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.recordDate1Edit.Properties.DisplayFormat.FormatString = "HH:mm";
		this.recordDate1Edit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		this.recordDate1Edit.Properties.EditFormat.FormatString = "HH:mm";
		this.recordDate1Edit.Properties.EditFormat.FormatType = FormatType.Numeric;
		this.recordDate1Edit.Properties.Mask.EditMask = "HH:mm";
		this.recordDate1Edit.Properties.Mask.MaskType = MaskType.Numeric;
		this.recordDate1Edit.Size = new System.Drawing.Size(116, 20);
		this.recordDate1Edit.TabIndex = 7;
		this.recordDate1Edit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.CancelSpinPrevious);
		this.recordDate1Edit.EditValueChanged += new System.EventHandler(this.ClampAbsoluteAmount);
		this.recordDate1Edit.Enter += new System.EventHandler(this.OpenReportEighteen);
		this.recordNoLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.recordNoLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.recordNoLabel.Location = new System.Drawing.Point(279, 9);
		this.recordNoLabel.Name = "lblNo";
		this.recordNoLabel.Size = new System.Drawing.Size(60, 13);
		this.recordNoLabel.TabIndex = 44;
		this.recordNoLabel.Text = "Record No.";
		this.amountEdit.Location = new System.Drawing.Point(469, 51);
		this.amountEdit.Name = "lke_TaxCode";
		this.amountEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.amountEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.amountEdit.Properties.DisplayFormat.FormatString = "HH:mm";
		this.amountEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		this.amountEdit.Properties.Mask.EditMask = "HH:mm";
		this.amountEdit.Properties.Mask.MaskType = MaskType.Numeric;
		this.amountEdit.Properties.ValidateOnEnterKey = true;
		this.amountEdit.Size = new System.Drawing.Size(96, 20);
		this.amountEdit.TabIndex = 7;
		this.amountEdit.EditValueChanged += new System.EventHandler(this.EnsurePositiveQuantity);
		this.amountEdit.Enter += new System.EventHandler(this.OpenReportSix);
		this.logoEdit.Location = new System.Drawing.Point(6, 6);
		this.logoEdit.Name = "pic_Logo";
		this.logoEdit.Properties.NullText = "No Image";
		this.logoEdit.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
		this.logoEdit.Properties.ReadOnly = true;
		this.logoEdit.Properties.SizeMode = PictureSizeMode.Stretch;
		this.logoEdit.Size = new System.Drawing.Size(115, 104);
		this.logoEdit.TabIndex = 0;
		this.saveButton2.Location = new System.Drawing.Point(5, 6);
		this.saveButton2.Name = "btnNew";
		this.saveButton2.Size = new System.Drawing.Size(81, 23);
		this.saveButton2.TabIndex = 0;
		this.saveButton2.TabStop = false;
		this.saveButton2.Text = "New";
		this.saveButton2.Click += new System.EventHandler(this.DeleteClick);
		this.saveButton2.Enter += new System.EventHandler(this.OpenReportTwentyTwo);
		this.dateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.dateLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.dateLabel.Location = new System.Drawing.Point(1, 77);
		this.dateLabel.Name = "lblEndTime";
		this.dateLabel.Size = new System.Drawing.Size(62, 13);
		this.dateLabel.TabIndex = 32;
		this.dateLabel.Text = "End Time...";
		this.nameLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.nameLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.nameLabel.Location = new System.Drawing.Point(1, 55);
		this.nameLabel.Name = "lblSocket";
		this.nameLabel.Size = new System.Drawing.Size(62, 13);
		this.nameLabel.TabIndex = 31;
		this.nameLabel.Text = "Pending Job";
		this.codeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.codeLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.codeLabel.Location = new System.Drawing.Point(1, 32);
		this.codeLabel.Name = "lblJobNo";
		this.codeLabel.Size = new System.Drawing.Size(62, 13);
		this.codeLabel.TabIndex = 30;
		this.codeLabel.Text = "New Job No.";
		this.totalLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.totalLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.totalLabel.Location = new System.Drawing.Point(3, 9);
		this.totalLabel.Name = "lblDate";
		this.totalLabel.Size = new System.Drawing.Size(59, 13);
		this.totalLabel.TabIndex = 29;
		this.totalLabel.Text = "Work Date";
		this.saveButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnStaff.Image");
		this.saveButton.ImageLocation = ImageLocation.MiddleLeft;
		this.saveButton.Location = new System.Drawing.Point(217, 76);
		this.saveButton.Name = "btn_Supplier";
		this.saveButton.Size = new System.Drawing.Size(28, 24);
		this.saveButton.TabIndex = 8;
		this.saveButton.TabStop = false;
		this.saveButton.Click += new System.EventHandler(this.SelectFromDialog);
		this.balanceBox.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.balanceBox.Location = new System.Drawing.Point(67, 52);
		this.balanceBox.Name = "dteRecDate";
		this.balanceBox.Properties.Appearance.Options.UseTextOptions = true;
		this.balanceBox.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.balanceBox.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		this.balanceBox.Properties.Mask.EditMask = "HH:mm";
		this.balanceBox.Properties.Mask.MaskType = MaskType.Numeric;
		this.balanceBox.Properties.ValidateOnEnterKey = true;
		this.balanceBox.Size = new System.Drawing.Size(50, 20);
		this.balanceBox.TabIndex = 4;
		this.balanceBox.EditValueChanged += new System.EventHandler(this.ClampAbsoluteRate);
		this.balanceBox.Click += new System.EventHandler(this.ApplyAmount);
		this.balanceBox.Enter += new System.EventHandler(this.OpenReportFifteenAndRefresh);
		this.amountBox.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.amountBox.Location = new System.Drawing.Point(123, 29);
		this.amountBox.Name = "dteRecTime";
		this.amountBox.Properties.Appearance.Options.UseTextOptions = true;
		this.amountBox.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.amountBox.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		this.amountBox.Properties.Mask.EditMask = "HH:mm";
		this.amountBox.Properties.Mask.MaskType = MaskType.Numeric;
		this.amountBox.Properties.ValidateOnEnterKey = true;
		this.amountBox.Size = new System.Drawing.Size(116, 20);
		this.amountBox.TabIndex = 1;
		this.amountBox.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.CancelSpinUp);
		this.amountBox.EditValueChanged += new System.EventHandler(this.HandleRecalcUnlessSuppressed);
		this.amountBox.Enter += new System.EventHandler(this.OpenReportThirteen);
		this.discountAmountEdit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.discountAmountEdit.Enabled = false;
		this.discountAmountEdit.Location = new System.Drawing.Point(123, 52);
		this.discountAmountEdit.Name = "dteRecTime1";
		this.discountAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.discountAmountEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.discountAmountEdit.Properties.DisplayFormat.FormatString = "HH:mm";
		this.discountAmountEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		this.discountAmountEdit.Properties.Mask.EditMask = "HH:mm";
		this.discountAmountEdit.Properties.Mask.MaskType = MaskType.Numeric;
		this.discountAmountEdit.Size = new System.Drawing.Size(116, 20);
		this.discountAmountEdit.TabIndex = 5;
		this.discountAmountEdit.EditValueChanged += new System.EventHandler(this.OnPlaceholderEvent);
		this.advanceEdit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.advanceEdit.Location = new System.Drawing.Point(243, 29);
		this.advanceEdit.Name = "dteDeletedID";
		this.advanceEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.advanceEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.advanceEdit.Properties.DisplayFormat.FormatString = "HH:mm";
		this.advanceEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		this.advanceEdit.Properties.Mask.EditMask = "HH:mm";
		this.advanceEdit.Properties.Mask.MaskType = MaskType.Numeric;
		this.advanceEdit.Properties.ValidateOnEnterKey = true;
		this.advanceEdit.Size = new System.Drawing.Size(26, 20);
		this.advanceEdit.TabIndex = 2;
		this.advanceEdit.Visible = false;
		this.advanceEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.CancelSpinDown);
		this.advanceEdit.Enter += new System.EventHandler(this.OpenReportFourteen);
		this.grossTotalEdit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.grossTotalEdit.Enabled = false;
		this.grossTotalEdit.Location = new System.Drawing.Point(123, 6);
		this.grossTotalEdit.Name = "dteIDNo";
		this.grossTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.grossTotalEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.grossTotalEdit.Properties.DisplayFormat.FormatString = "HH:mm";
		this.grossTotalEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		this.grossTotalEdit.Properties.Mask.EditMask = "HH:mm";
		this.grossTotalEdit.Properties.Mask.MaskType = MaskType.Numeric;
		this.grossTotalEdit.Size = new System.Drawing.Size(116, 20);
		this.grossTotalEdit.TabIndex = 0;
		this.grossTotalEdit.EditValueChanged += new System.EventHandler(this.RefreshGrid);
		this.currencyEdit.Enabled = false;
		this.currencyEdit.Location = new System.Drawing.Point(70, 32);
		this.currencyEdit.Name = "txtPlateNo";
		this.currencyEdit.Size = new System.Drawing.Size(63, 20);
		this.currencyEdit.TabIndex = 22;
		this.recordDate2Edit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.recordDate2Edit.Enabled = false;
		this.recordDate2Edit.Location = new System.Drawing.Point(342, 6);
		this.recordDate2Edit.Name = "dteRecDate2";
		this.recordDate2Edit.Properties.Appearance.Options.UseTextOptions = true;
		this.recordDate2Edit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.recordDate2Edit.Properties.DisplayFormat.FormatString = "HH:mm";
		this.recordDate2Edit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		this.recordDate2Edit.Properties.Mask.EditMask = "HH:mm";
		this.recordDate2Edit.Properties.Mask.MaskType = MaskType.Numeric;
		this.recordDate2Edit.Size = new System.Drawing.Size(125, 20);
		this.recordDate2Edit.TabIndex = 9;
		this.codeEdit.Enabled = false;
		this.codeEdit.Location = new System.Drawing.Point(70, 9);
		this.codeEdit.Name = "txt_SupName";
		this.codeEdit.Size = new System.Drawing.Size(63, 20);
		this.codeEdit.TabIndex = 21;
		this.currencyCombo.Location = new System.Drawing.Point(469, 28);
		this.currencyCombo.Name = "lke_Currency";
		this.currencyCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.currencyCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.currencyCombo.Properties.ValidateOnEnterKey = true;
		this.currencyCombo.Size = new System.Drawing.Size(96, 20);
		this.currencyCombo.TabIndex = 6;
		this.currencyCombo.SelectedIndexChanged += new System.EventHandler(this.ParseAndApplyInput);
		this.currencyCombo.Enter += new System.EventHandler(this.OpenReportFive);
		this.workDateEdit.EditValue = null;
		this.workDateEdit.Location = new System.Drawing.Point(82, 32);
		this.workDateEdit.Name = "dte_WorkDate";
		this.workDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.workDateEdit.Properties.ValidateOnEnterKey = true;
		this.workDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		this.workDateEdit.Size = new System.Drawing.Size(129, 20);
		this.workDateEdit.TabIndex = 3;
		this.workDateEdit.EditValueChanged += new System.EventHandler(this.RefreshOnChangeTwo);
		this.workDateEdit.Enter += new System.EventHandler(this.OpenReportTwo);
		this.docNoEdit.Location = new System.Drawing.Point(82, 9);
		this.docNoEdit.Name = "txt_DocNo";
		this.docNoEdit.Properties.MaxLength = 46;
		this.docNoEdit.Properties.ValidateOnEnterKey = true;
		this.docNoEdit.Size = new System.Drawing.Size(129, 20);
		this.docNoEdit.TabIndex = 1;
		this.docNoEdit.EditValueChanged += new System.EventHandler(this.RefreshOnChangeOne);
		this.docNoEdit.Enter += new System.EventHandler(this.OpenReportOne);
		this.docNoEdit.Leave += new System.EventHandler(this.CheckCode);
		this.itemGrid.Dock = DockStyle.Fill;
		this.itemGrid.Location = new System.Drawing.Point(0, 106);
		this.itemGrid.MainView = this.gridView;
		this.itemGrid.Name = "gri_Detail";
		this.itemGrid.RepositoryItems.AddRange(new RepositoryItem[]
		{
			this.quantityRepository,
			this.discountRepository,
			this.taxRepository,
			this.timeRepository,
			this.durationRepository,
			this.socketRepository,
			this.statusRepository,
			this.dateRepository
		});
		this.itemGrid.Size = new System.Drawing.Size(718, 212);
		this.itemGrid.TabIndex = 1;
		this.itemGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
		{
			this.gridView
		});
		this.itemGrid.Enter += new System.EventHandler(this.OpenReportElevenLocked);
		this.itemGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleDeleteKey);
		this.itemGrid.Leave += new System.EventHandler(this.OnActivatedRefresh);
		this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
		{
			this.workIdColumn,
			this.noteColumn,
			this.sortColumn,
			this.vehicleIdColumn,
			this.groupCodeColumn,
			this.idColumn,
			this.codeColumn,
			this.codeColumn2,
			this.taxCodeColumn,
			this.qtyColumn,
			this.checkIdColumn,
			this.startTimeColumn,
			this.endTimeColumn,
			this.quantityColumn,
			this.unitPriceColumn,
			this.discountColumn,
			this.taxColumn,
			this.discountColumn2,
			this.durationColumn,
			this.processColumn,
			this.updateTimeColumn,
			this.locationColumn,
			this.remark3Column,
			this.hasReferColumn,
			this.stockGroupColumn,
			this.refSocketColumn,
			this.completedColumn,
			this.otherColumn,
			this.createdColumn,
			this.inDateColumn,
			this.colDateColumn,
			this.detDocNoColumn,
			this.lineNumberColumn,
			this.batchColumn,
			this.secondPriceColumn
		});
		this.gridView.GridControl = this.itemGrid;
		this.gridView.Name = "gri_Detail_View";
		this.gridView.OptionsNavigation.AutoMoveRowFocus = false;
		this.gridView.OptionsNavigation.UseTabKey = false;
		this.gridView.OptionsSelection.MultiSelect = true;
		this.gridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
		this.gridView.OptionsView.ShowGroupPanel = false;
		this.gridView.RowCellClick += new RowCellClickEventHandler(this.OnRowCellClick);
		this.gridView.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.OnCustomRowCellEdit);
		this.gridView.PopupMenuShowing += new PopupMenuShowingEventHandler(this.BlockPopupMenu);
		this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.OnSelectionChanged);
		this.gridView.InitNewRow += new InitNewRowEventHandler(this.OnInitNewRow);
		this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnFocusedRowChanged);
		this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.HandleCellValueChanged);
		this.gridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnCellValueChanged);
		this.gridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.HandleInvalidRow);
		this.gridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.HandleValidateRow);
		this.gridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.OnRowObjectChanged);
		this.gridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FocusNextOnPageDown);
		this.gridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.OnValidateEditor);
		this.workIdColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.workIdColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.workIdColumn.Caption = "Work ID";
		this.workIdColumn.FieldName = "Work_ID";
		this.workIdColumn.Name = "Work_ID";
		this.workIdColumn.OptionsColumn.AllowEdit = false;
		this.workIdColumn.OptionsColumn.AllowFocus = false;
		this.workIdColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.workIdColumn.OptionsColumn.ReadOnly = true;
		this.workIdColumn.OptionsColumn.TabStop = false;
		this.workIdColumn.OptionsFilter.AllowAutoFilter = false;
		this.workIdColumn.OptionsFilter.AllowFilter = false;
		this.workIdColumn.Width = 56;
		this.noteColumn.Caption = "Job No.";
		this.noteColumn.FieldName = "Remark";
		this.noteColumn.Name = "Remark";
		this.noteColumn.Width = 32;
		this.sortColumn.Caption = "Plate No.";
		this.sortColumn.FieldName = "AccName";
		this.sortColumn.Name = "AccName";
		this.sortColumn.Width = 30;
		this.vehicleIdColumn.Caption = "Veh_ID";
		this.vehicleIdColumn.FieldName = "Veh_ID";
		this.vehicleIdColumn.Name = "Veh_ID";
		this.vehicleIdColumn.OptionsColumn.AllowEdit = false;
		this.vehicleIdColumn.OptionsColumn.AllowFocus = false;
		this.groupCodeColumn.Caption = "Group_Code";
		this.groupCodeColumn.FieldName = "Group_Code";
		this.groupCodeColumn.Name = "Group_Code";
		this.idColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.idColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.idColumn.Caption = "No.";
		this.idColumn.FieldName = "iNo";
		this.idColumn.Name = "iNo";
		this.idColumn.OptionsColumn.AllowEdit = false;
		this.idColumn.OptionsColumn.AllowFocus = false;
		this.idColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.idColumn.OptionsColumn.ReadOnly = true;
		this.idColumn.OptionsFilter.AllowAutoFilter = false;
		this.idColumn.OptionsFilter.AllowFilter = false;
		this.idColumn.Visible = true;
		this.idColumn.VisibleIndex = 0;
		this.idColumn.Width = 23;
		this.codeColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.codeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.codeColumn.Caption = "Sock.";
		this.codeColumn.ColumnEdit = this.socketRepository;
		this.codeColumn.FieldName = "Socket";
		this.codeColumn.Name = "Socket";
		this.codeColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.codeColumn.OptionsFilter.AllowAutoFilter = false;
		this.codeColumn.OptionsFilter.AllowFilter = false;
		this.codeColumn.Visible = true;
		this.codeColumn.VisibleIndex = 1;
		this.codeColumn.Width = 48;
		this.socketRepository.AutoHeight = false;
		this.socketRepository.Name = "repositoryItemTextEdit8";
		this.codeColumn2.AppearanceHeader.Options.UseTextOptions = true;
		this.codeColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.codeColumn2.Caption = "Pending Order";
		this.codeColumn2.FieldName = "Remark2";
		this.codeColumn2.Name = "Remark2";
		this.codeColumn2.OptionsColumn.AllowEdit = false;
		this.codeColumn2.OptionsColumn.AllowFocus = false;
		this.codeColumn2.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.codeColumn2.OptionsColumn.ReadOnly = true;
		this.codeColumn2.OptionsFilter.AllowAutoFilter = false;
		this.codeColumn2.OptionsFilter.AllowFilter = false;
		this.codeColumn2.Visible = true;
		this.codeColumn2.VisibleIndex = 2;
		this.codeColumn2.Width = 134;
		this.taxCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.taxCodeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.taxCodeColumn.Caption = "Price Tag";
		this.taxCodeColumn.FieldName = "Price_Tag";
		this.taxCodeColumn.Name = "Price_Tag";
		this.taxCodeColumn.OptionsColumn.AllowEdit = false;
		this.taxCodeColumn.OptionsColumn.AllowFocus = false;
		this.taxCodeColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.taxCodeColumn.OptionsFilter.AllowAutoFilter = false;
		this.taxCodeColumn.OptionsFilter.AllowFilter = false;
		this.taxCodeColumn.Visible = true;
		this.taxCodeColumn.VisibleIndex = 3;
		this.taxCodeColumn.Width = 44;
		this.qtyColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.qtyColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.qtyColumn.Caption = "Qty";
		this.qtyColumn.FieldName = "iQty";
		this.qtyColumn.Name = "iQty";
		this.qtyColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.qtyColumn.OptionsFilter.AllowAutoFilter = false;
		this.qtyColumn.OptionsFilter.AllowFilter = false;
		this.qtyColumn.Visible = true;
		this.qtyColumn.VisibleIndex = 4;
		this.qtyColumn.Width = 44;
		this.checkIdColumn.Caption = "Det. Status";
		this.checkIdColumn.FieldName = "CheckID";
		this.checkIdColumn.Name = "CheckID";
		this.checkIdColumn.OptionsColumn.AllowEdit = false;
		this.checkIdColumn.OptionsColumn.AllowFocus = false;
		this.checkIdColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.checkIdColumn.OptionsFilter.AllowAutoFilter = false;
		this.checkIdColumn.OptionsFilter.AllowFilter = false;
		this.checkIdColumn.Visible = true;
		this.checkIdColumn.VisibleIndex = 5;
		this.checkIdColumn.Width = 37;
		this.startTimeColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.startTimeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.startTimeColumn.Caption = "Start Time";
		this.startTimeColumn.DisplayFormat.FormatString = "HH:mm";
		this.startTimeColumn.DisplayFormat.FormatType = FormatType.Numeric;
		this.startTimeColumn.FieldName = "SalesmanID";
		this.startTimeColumn.Name = "SalesmanID";
		this.startTimeColumn.OptionsColumn.AllowEdit = false;
		this.startTimeColumn.OptionsColumn.AllowFocus = false;
		this.startTimeColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.startTimeColumn.OptionsColumn.ReadOnly = true;
		this.startTimeColumn.OptionsColumn.TabStop = false;
		this.startTimeColumn.OptionsFilter.AllowAutoFilter = false;
		this.startTimeColumn.OptionsFilter.AllowFilter = false;
		this.startTimeColumn.Width = 42;
		this.endTimeColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.endTimeColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.endTimeColumn.Caption = "End Time";
		this.endTimeColumn.FieldName = "Exp_Date";
		this.endTimeColumn.Name = "Exp_Date";
		this.endTimeColumn.OptionsColumn.AllowEdit = false;
		this.endTimeColumn.OptionsColumn.AllowFocus = false;
		this.endTimeColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.endTimeColumn.OptionsColumn.ReadOnly = true;
		this.endTimeColumn.OptionsColumn.TabStop = false;
		this.endTimeColumn.OptionsFilter.AllowAutoFilter = false;
		this.endTimeColumn.OptionsFilter.AllowFilter = false;
		this.endTimeColumn.Width = 27;
		this.quantityColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.quantityColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.quantityColumn.Caption = "Col_Time";
		this.quantityColumn.ColumnEdit = this.quantityRepository;
		this.quantityColumn.DisplayFormat.FormatString = "HH:mm";
		this.quantityColumn.DisplayFormat.FormatType = FormatType.Numeric;
		this.quantityColumn.FieldName = "Col_Time";
		this.quantityColumn.Name = "Col_Time";
		this.quantityColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.quantityColumn.OptionsFilter.AllowAutoFilter = false;
		this.quantityColumn.OptionsFilter.AllowFilter = false;
		this.quantityColumn.Visible = true;
		this.quantityColumn.VisibleIndex = 6;
		this.quantityColumn.Width = 50;
		this.quantityRepository.AutoHeight = false;
		this.quantityRepository.Mask.EditMask = "HH:mm";
		this.quantityRepository.Mask.MaskType = MaskType.Numeric;
		this.quantityRepository.Name = "repositoryItemTextEdit1";
		this.unitPriceColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.unitPriceColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.unitPriceColumn.Caption = "Status";
		this.unitPriceColumn.ColumnEdit = this.statusRepository;
		this.unitPriceColumn.FieldName = "Status";
		this.unitPriceColumn.Name = "Status";
		this.unitPriceColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.unitPriceColumn.OptionsFilter.AllowAutoFilter = false;
		this.unitPriceColumn.OptionsFilter.AllowFilter = false;
		this.unitPriceColumn.Visible = true;
		this.unitPriceColumn.VisibleIndex = 7;
		this.unitPriceColumn.Width = 40;
		this.statusRepository.AutoHeight = false;
		this.statusRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.statusRepository.Name = "repositoryItemComboBox1";
		this.discountColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.discountColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.discountColumn.Caption = "Notes";
		this.discountColumn.ColumnEdit = this.discountRepository;
		this.discountColumn.DisplayFormat.FormatString = "HH:mm";
		this.discountColumn.DisplayFormat.FormatType = FormatType.Numeric;
		this.discountColumn.FieldName = "Notes";
		this.discountColumn.Name = "Notes";
		this.discountColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.discountColumn.OptionsFilter.AllowAutoFilter = false;
		this.discountColumn.OptionsFilter.AllowFilter = false;
		this.discountColumn.Visible = true;
		this.discountColumn.VisibleIndex = 8;
		this.discountColumn.Width = 73;
		this.discountRepository.AutoHeight = false;
		this.discountRepository.Mask.EditMask = "HH:mm";
		this.discountRepository.Mask.MaskType = MaskType.Numeric;
		this.discountRepository.Name = "repositoryItemTextEdit2";
		this.taxColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.taxColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.taxColumn.Caption = "Plan Status";
		this.taxColumn.ColumnEdit = this.taxRepository;
		this.taxColumn.DisplayFormat.FormatString = "HH:mm";
		this.taxColumn.DisplayFormat.FormatType = FormatType.Numeric;
		this.taxColumn.FieldName = "PlanStatus";
		this.taxColumn.Name = "PlanStatus";
		this.taxColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.taxColumn.OptionsFilter.AllowAutoFilter = false;
		this.taxColumn.OptionsFilter.AllowFilter = false;
		this.taxColumn.Visible = true;
		this.taxColumn.VisibleIndex = 9;
		this.taxColumn.Width = 32;
		this.taxRepository.AutoHeight = false;
		this.taxRepository.Mask.EditMask = "HH:mm";
		this.taxRepository.Mask.MaskType = MaskType.Numeric;
		this.taxRepository.Name = "repositoryItemTextEdit3";
		this.discountColumn2.AppearanceHeader.Options.UseTextOptions = true;
		this.discountColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.discountColumn2.Caption = "Description";
		this.discountColumn2.DisplayFormat.FormatString = "HH:mm";
		this.discountColumn2.DisplayFormat.FormatType = FormatType.Numeric;
		this.discountColumn2.FieldName = "Description";
		this.discountColumn2.Name = "Description";
		this.discountColumn2.OptionsColumn.AllowEdit = false;
		this.discountColumn2.OptionsColumn.AllowFocus = false;
		this.discountColumn2.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.discountColumn2.OptionsColumn.ReadOnly = true;
		this.discountColumn2.OptionsFilter.AllowAutoFilter = false;
		this.discountColumn2.OptionsFilter.AllowFilter = false;
		this.discountColumn2.Visible = true;
		this.discountColumn2.VisibleIndex = 10;
		this.discountColumn2.Width = 119;
		this.durationColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.durationColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.durationColumn.Caption = "Garage Time";
		this.durationColumn.ColumnEdit = this.durationRepository;
		this.durationColumn.DisplayFormat.FormatString = "HH:mm";
		this.durationColumn.DisplayFormat.FormatType = FormatType.Numeric;
		this.durationColumn.FieldName = "Duration";
		this.durationColumn.Name = "Duration";
		this.durationColumn.OptionsColumn.AllowEdit = false;
		this.durationColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.durationColumn.OptionsColumn.ReadOnly = true;
		this.durationColumn.OptionsFilter.AllowAutoFilter = false;
		this.durationColumn.OptionsFilter.AllowFilter = false;
		this.durationColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
		this.durationColumn.Visible = true;
		this.durationColumn.VisibleIndex = 11;
		this.durationColumn.Width = 56;
		this.durationRepository.AutoHeight = false;
		this.durationRepository.Mask.EditMask = "HH:mm";
		this.durationRepository.Mask.MaskType = MaskType.Numeric;
		this.durationRepository.Name = "repositoryItemTextEdit4";
		this.processColumn.Caption = "iProcess";
		this.processColumn.FieldName = "iProcess";
		this.processColumn.Name = "iProcess";
		this.updateTimeColumn.Caption = "Col_UpdateTime";
		this.updateTimeColumn.FieldName = "Col_UpdateTime";
		this.updateTimeColumn.Name = "col_UpdateTime";
		this.locationColumn.Caption = "Info_JRDate";
		this.locationColumn.FieldName = "LocationID";
		this.locationColumn.Name = "Info_JRDate";
		this.remark3Column.Caption = "Remark3";
		this.remark3Column.FieldName = "Remark3";
		this.remark3Column.Name = "Remark3";
		this.hasReferColumn.Caption = "HasRefer";
		this.hasReferColumn.FieldName = "HasRefer";
		this.hasReferColumn.Name = "HasRefer";
		this.stockGroupColumn.Caption = "StockGroup";
		this.stockGroupColumn.FieldName = "StockGroup";
		this.stockGroupColumn.Name = "StockGroup";
		this.refSocketColumn.Caption = "RefSocket";
		this.refSocketColumn.FieldName = "RefSocket";
		this.refSocketColumn.Name = "RefSocket";
		this.completedColumn.Caption = "Completed";
		this.completedColumn.DisplayFormat.FormatString = "HH:mm";
		this.completedColumn.DisplayFormat.FormatType = FormatType.Numeric;
		this.completedColumn.FieldName = "Completed";
		this.completedColumn.Name = "Completed";
		this.completedColumn.OptionsColumn.AllowEdit = false;
		this.completedColumn.OptionsColumn.ReadOnly = true;
		this.otherColumn.Caption = "TOther";
		this.otherColumn.FieldName = "TOther";
		this.otherColumn.Name = "TOther";
		this.createdColumn.AppearanceCell.Options.UseTextOptions = true;
		this.createdColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
		this.createdColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.createdColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.createdColumn.Caption = "Pending From";
		this.createdColumn.ColumnEdit = this.dateRepository;
		this.createdColumn.FieldName = "iDate";
		this.createdColumn.Name = "iDate";
		this.createdColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.createdColumn.OptionsFilter.AllowAutoFilter = false;
		this.createdColumn.OptionsFilter.AllowFilter = false;
		this.createdColumn.Visible = true;
		this.createdColumn.VisibleIndex = 12;
		this.dateRepository.AutoHeight = false;
		this.dateRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.dateRepository.Name = "repositoryItemDateEdit1";
		this.dateRepository.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		this.inDateColumn.AppearanceHeader.Options.UseTextOptions = true;
		this.inDateColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		this.inDateColumn.Caption = "In Date";
		this.inDateColumn.FieldName = "D_Date";
		this.inDateColumn.Name = "D_Date";
		this.inDateColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		this.inDateColumn.OptionsFilter.AllowAutoFilter = false;
		this.inDateColumn.OptionsFilter.AllowFilter = false;
		this.inDateColumn.Visible = true;
		this.inDateColumn.VisibleIndex = 13;
		this.colDateColumn.Caption = "Col. Date";
		this.colDateColumn.FieldName = "iInvDte";
		this.colDateColumn.Name = "iInvDte";
		this.detDocNoColumn.Caption = "Det_Docno";
		this.detDocNoColumn.FieldName = "Det_Docno";
		this.detDocNoColumn.Name = "Det_Docno";
		this.timeRepository.Appearance.Options.UseTextOptions = true;
		this.timeRepository.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.timeRepository.AutoHeight = false;
		this.timeRepository.DisplayFormat.FormatString = "HH:mm";
		this.timeRepository.DisplayFormat.FormatType = FormatType.Numeric;
		this.timeRepository.Mask.EditMask = "HH:mm";
		this.timeRepository.Mask.MaskType = MaskType.Numeric;
		this.timeRepository.Name = "repositoryItemTextEdit5";
		this.topPanel.BorderStyle = BorderStyles.NoBorder;
		this.topPanel.Controls.Add(this.deleteLineButton);
		this.topPanel.Controls.Add(this.editLineButton);
		this.topPanel.Controls.Add(this.primaryButton);
		this.topPanel.Controls.Add(this.mainPanel);
		this.topPanel.Controls.Add(this.cancelButton);
		this.topPanel.Controls.Add(this.loadInvoiceButton);
		this.topPanel.Dock = DockStyle.Bottom;
		this.topPanel.Location = new System.Drawing.Point(0, 104);
		this.topPanel.Name = "panelControl1";
		this.topPanel.Size = new System.Drawing.Size(844, 36);
		this.topPanel.TabIndex = 4;
		this.deleteLineButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnRef.Image");
		this.deleteLineButton.Location = new System.Drawing.Point(7, 6);
		this.deleteLineButton.Name = "btnRef";
		this.deleteLineButton.Size = new System.Drawing.Size(84, 24);
		this.deleteLineButton.TabIndex = 0;
		this.deleteLineButton.Text = "Button1";
		this.deleteLineButton.Click += new System.EventHandler(this.StartNewRecord);
		this.deleteLineButton.Enter += new System.EventHandler(this.ClearListingA);
		this.editLineButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnAccept.Image");
		this.editLineButton.Location = new System.Drawing.Point(277, 6);
		this.editLineButton.Name = "btnAccept";
		this.editLineButton.Size = new System.Drawing.Size(84, 24);
		this.editLineButton.TabIndex = 3;
		this.editLineButton.Text = "Save [F8]";
		this.editLineButton.Click += new System.EventHandler(this.OpenDetailDialog);
		this.editLineButton.Enter += new System.EventHandler(this.ClearListingD);
		this.primaryButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnCancel.Image");
		this.primaryButton.Location = new System.Drawing.Point(187, 6);
		this.primaryButton.Name = "btnCancel";
		this.primaryButton.Size = new System.Drawing.Size(84, 24);
		this.primaryButton.TabIndex = 2;
		this.primaryButton.Text = "Cancel [F5]";
		this.primaryButton.Click += new System.EventHandler(this.OnDeleteDocumentClick);
		this.primaryButton.Enter += new System.EventHandler(this.ClearListingC);
		this.mainPanel.Controls.Add(this.refreshButton);
		this.mainPanel.Dock = DockStyle.Right;
		this.mainPanel.Location = new System.Drawing.Point(742, 0);
		this.mainPanel.Name = "panel2";
		this.mainPanel.Size = new System.Drawing.Size(102, 36);
		this.mainPanel.TabIndex = 4;
		this.refreshButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnNext.Image");
		this.refreshButton.Location = new System.Drawing.Point(12, 6);
		this.refreshButton.Name = "btnNext";
		this.refreshButton.Size = new System.Drawing.Size(84, 24);
		this.refreshButton.TabIndex = 0;
		this.refreshButton.Text = "Refresh";
		this.refreshButton.Click += new System.EventHandler(this.CloseClick);
		this.refreshButton.Enter += new System.EventHandler(this.ClearListingE);
		this.cancelButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnLast.Image");
		this.cancelButton.Location = new System.Drawing.Point(97, 6);
		this.cancelButton.Name = "btnLast";
		this.cancelButton.Size = new System.Drawing.Size(84, 24);
		this.cancelButton.TabIndex = 1;
		this.cancelButton.Text = "GRN";
		this.cancelButton.Click += new System.EventHandler(this.ExportPending);
		this.cancelButton.Enter += new System.EventHandler(this.ClearListingB);
		this.loadInvoiceButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnAccept1.Image");
		this.loadInvoiceButton.Location = new System.Drawing.Point(367, 6);
		this.loadInvoiceButton.Name = "btnInvData";
		this.loadInvoiceButton.Size = new System.Drawing.Size(107, 24);
		this.loadInvoiceButton.TabIndex = 14;
		this.loadInvoiceButton.Text = "Load Invoice";
		this.loadInvoiceButton.Click += new System.EventHandler(this.SaveOrderLine);
		this.extraView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
		this.extraView.Name = "gri_Detail_View";
		this.extraView.OptionsSelection.EnableAppearanceFocusedCell = false;
		this.extraView.OptionsView.ShowGroupPanel = false;
		this.detailView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
		this.detailView.Name = "gri_Detail_View";
		this.detailView.OptionsSelection.EnableAppearanceFocusedCell = false;
		this.detailView.OptionsView.ShowGroupPanel = false;
		this.clockTimer.Enabled = true;
		this.clockTimer.Interval = 1000;
		this.clockTimer.Tick += new System.EventHandler(this.ShowCurrentTime);
		this.bottomPanel.Controls.Add(this.problemEdit);
		this.bottomPanel.Controls.Add(this.problemLabel);
		this.bottomPanel.Controls.Add(this.detailPanel2);
		this.bottomPanel.Controls.Add(this.topPanel);
		this.bottomPanel.Controls.Add(this.clearButton);
		this.bottomPanel.Controls.Add(this.saveButton2);
		this.bottomPanel.Dock = DockStyle.Bottom;
		this.bottomPanel.Location = new System.Drawing.Point(0, 318);
		this.bottomPanel.Name = "panel1";
		this.bottomPanel.Size = new System.Drawing.Size(844, 140);
		this.bottomPanel.TabIndex = 2;
		this.problemEdit.Location = new System.Drawing.Point(82, 36);
		this.problemEdit.Name = "txt_Remark";
		this.problemEdit.Size = new System.Drawing.Size(189, 20);
		this.problemEdit.TabIndex = 2;
		this.problemEdit.EditValueChanged += new System.EventHandler(this.RefreshOnChangeFive);
		this.problemEdit.Enter += new System.EventHandler(this.OpenReportTwentyFive);
		this.problemLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.problemLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.problemLabel.Location = new System.Drawing.Point(3, 39);
		this.problemLabel.Name = "labelControl6";
		this.problemLabel.Size = new System.Drawing.Size(75, 13);
		this.problemLabel.TabIndex = 60;
		this.problemLabel.Text = "Problem Description";
		this.detailPanel2.Controls.Add(this.allocLabel);
		this.detailPanel2.Controls.Add(this.currencySearchButton);
		this.detailPanel2.Controls.Add(this.reopenDateLabel);
		this.detailPanel2.Controls.Add(this.reopenDateEdit);
		this.detailPanel2.Controls.Add(this.decNoEdit);
		this.detailPanel2.Controls.Add(this.colDateButton);
		this.detailPanel2.Controls.Add(this.confirmButton);
		this.detailPanel2.Controls.Add(this.reopenReasonButton);
		this.detailPanel2.Controls.Add(this.cardDateButton);
		this.detailPanel2.Controls.Add(this.approveDateButton);
		this.detailPanel2.Controls.Add(this.dispButton);
		this.detailPanel2.Controls.Add(this.disapproveLabel);
		this.detailPanel2.Controls.Add(this.rateCaption);
		this.detailPanel2.Controls.Add(this.cardDateEdit);
		this.detailPanel2.Controls.Add(this.creditEdit);
		this.detailPanel2.Controls.Add(this.recordDate2Edit);
		this.detailPanel2.Controls.Add(this.recordNoLabel);
		this.detailPanel2.Controls.Add(this.advanceEdit);
		this.detailPanel2.Controls.Add(this.grossTotalEdit);
		this.detailPanel2.Controls.Add(this.discountAmountEdit);
		this.detailPanel2.Controls.Add(this.amountBox);
		this.detailPanel2.Controls.Add(this.recordDate1Edit);
		this.detailPanel2.Controls.Add(this.balanceBox);
		this.detailPanel2.Controls.Add(this.totalLabel);
		this.detailPanel2.Controls.Add(this.codeLabel);
		this.detailPanel2.Controls.Add(this.nameLabel);
		this.detailPanel2.Controls.Add(this.dateLabel);
		this.detailPanel2.Dock = DockStyle.Right;
		this.detailPanel2.Location = new System.Drawing.Point(346, 0);
		this.detailPanel2.Name = "panel8";
		this.detailPanel2.Size = new System.Drawing.Size(498, 104);
		this.detailPanel2.TabIndex = 3;
		this.allocLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
		this.allocLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.allocLabel.Location = new System.Drawing.Point(67, 32);
		this.allocLabel.Name = "lblAlloc";
		this.allocLabel.Size = new System.Drawing.Size(48, 13);
		this.allocLabel.TabIndex = 84;
		this.allocLabel.Text = "Start Date";
		this.currencySearchButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnStaff1.Image");
		this.currencySearchButton.Location = new System.Drawing.Point(469, 28);
		this.currencySearchButton.Name = "btn_CurrSearch";
		this.currencySearchButton.Size = new System.Drawing.Size(27, 23);
		this.currencySearchButton.TabIndex = 85;
		this.currencySearchButton.TabStop = false;
		this.currencySearchButton.Click += new System.EventHandler(this.EditRate);
		this.reopenDateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.reopenDateLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.reopenDateLabel.Location = new System.Drawing.Point(279, 32);
		this.reopenDateLabel.Name = "lblNo2";
		this.reopenDateLabel.Size = new System.Drawing.Size(60, 13);
		this.reopenDateLabel.TabIndex = 84;
		this.reopenDateLabel.Text = "ReOpen Date";
		this.reopenDateEdit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.reopenDateEdit.Location = new System.Drawing.Point(342, 29);
		this.reopenDateEdit.Name = "txtReopenDate";
		this.reopenDateEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.reopenDateEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.reopenDateEdit.Properties.DisplayFormat.FormatString = "HH:mm";
		this.reopenDateEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		this.reopenDateEdit.Properties.EditFormat.FormatString = "HH:mm";
		this.reopenDateEdit.Properties.EditFormat.FormatType = FormatType.Numeric;
		this.reopenDateEdit.Properties.Mask.EditMask = "HH:mm";
		this.reopenDateEdit.Properties.Mask.MaskType = MaskType.Numeric;
		this.reopenDateEdit.Size = new System.Drawing.Size(125, 20);
		this.reopenDateEdit.TabIndex = 83;
		this.reopenDateEdit.EditValueChanged += new System.EventHandler(this.MarkDirtyAndRecalc);
		this.reopenDateEdit.Enter += new System.EventHandler(this.OpenHelpPage);
		this.decNoEdit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.decNoEdit.Enabled = false;
		this.decNoEdit.Location = new System.Drawing.Point(67, 6);
		this.decNoEdit.Name = "dteDecNo";
		this.decNoEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.decNoEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.decNoEdit.Properties.DisplayFormat.FormatString = "HH:mm";
		this.decNoEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		this.decNoEdit.Properties.Mask.EditMask = "HH:mm";
		this.decNoEdit.Properties.Mask.MaskType = MaskType.Numeric;
		this.decNoEdit.Size = new System.Drawing.Size(50, 20);
		this.decNoEdit.TabIndex = 77;
		this.colDateButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnFIni.Image");
		this.colDateButton.Location = new System.Drawing.Point(67, 74);
		this.colDateButton.Name = "btnRColDate4";
		this.colDateButton.Size = new System.Drawing.Size(27, 23);
		this.colDateButton.TabIndex = 70;
		this.colDateButton.TabStop = false;
		this.colDateButton.Click += new System.EventHandler(this.EditFilter);
		this.confirmButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnLast7.Image");
		this.confirmButton.Location = new System.Drawing.Point(469, 74);
		this.confirmButton.Name = "btnRejectReason";
		this.confirmButton.Size = new System.Drawing.Size(27, 23);
		this.confirmButton.TabIndex = 13;
		this.confirmButton.TabStop = false;
		this.confirmButton.Click += new System.EventHandler(this.EditNoteFive);
		this.reopenReasonButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnOpenLink.Image");
		this.reopenReasonButton.Location = new System.Drawing.Point(469, 51);
		this.reopenReasonButton.Name = "btnReopenReason";
		this.reopenReasonButton.Size = new System.Drawing.Size(27, 23);
		this.reopenReasonButton.TabIndex = 11;
		this.reopenReasonButton.TabStop = false;
		this.reopenReasonButton.Click += new System.EventHandler(this.EditNoteFour);
		this.cardDateButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnRColDate3.Image");
		this.cardDateButton.Location = new System.Drawing.Point(243, 74);
		this.cardDateButton.Name = "btnRCardDate";
		this.cardDateButton.Size = new System.Drawing.Size(27, 23);
		this.cardDateButton.TabIndex = 8;
		this.cardDateButton.TabStop = false;
		this.cardDateButton.Click += new System.EventHandler(this.EditNoteThree);
		this.approveDateButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnRCommitDate.Image");
		this.approveDateButton.Location = new System.Drawing.Point(243, 51);
		this.approveDateButton.Name = "btnRApproveDate";
		this.approveDateButton.Size = new System.Drawing.Size(27, 23);
		this.approveDateButton.TabIndex = 6;
		this.approveDateButton.TabStop = false;
		this.approveDateButton.Click += new System.EventHandler(this.EditNoteTwo);
		this.dispButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnRPrice.Image");
		this.dispButton.Location = new System.Drawing.Point(243, 28);
		this.dispButton.Name = "btnRDisp";
		this.dispButton.Size = new System.Drawing.Size(27, 23);
		this.dispButton.TabIndex = 3;
		this.dispButton.TabStop = false;
		this.dispButton.Visible = false;
		this.dispButton.Click += new System.EventHandler(this.EditNoteOne);
		this.disapproveLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.disapproveLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.disapproveLabel.Location = new System.Drawing.Point(264, 80);
		this.disapproveLabel.Name = "lblRColDate4";
		this.disapproveLabel.Size = new System.Drawing.Size(75, 13);
		this.disapproveLabel.TabIndex = 63;
		this.disapproveLabel.Text = "Q. Disapprove";
		this.rateCaption.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.rateCaption.AutoSizeMode = LabelAutoSizeMode.None;
		this.rateCaption.Location = new System.Drawing.Point(279, 55);
		this.rateCaption.Name = "lblReopenReason";
		this.rateCaption.Size = new System.Drawing.Size(60, 13);
		this.rateCaption.TabIndex = 62;
		this.rateCaption.Text = "Reopen Reas.";
		this.cardDateEdit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.cardDateEdit.Location = new System.Drawing.Point(342, 76);
		this.cardDateEdit.Name = "dteRCardDate";
		this.cardDateEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.cardDateEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.cardDateEdit.Properties.DisplayFormat.FormatString = "HH:mm";
		this.cardDateEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		this.cardDateEdit.Properties.EditFormat.FormatString = "HH:mm";
		this.cardDateEdit.Properties.EditFormat.FormatType = FormatType.Numeric;
		this.cardDateEdit.Properties.Mask.EditMask = "HH:mm";
		this.cardDateEdit.Properties.Mask.MaskType = MaskType.Numeric;
		this.cardDateEdit.Properties.ReadOnly = true;
		this.cardDateEdit.Size = new System.Drawing.Size(125, 20);
		this.cardDateEdit.TabIndex = 12;
		this.cardDateEdit.EditValueChanged += new System.EventHandler(this.RefreshAmounts);
		this.cardDateEdit.Enter += new System.EventHandler(this.OpenReportThirty);
		this.creditEdit.EditValue = new decimal(new int[]
		{
			0,
			0,
			0,
			0
		});
		this.creditEdit.Location = new System.Drawing.Point(342, 52);
		this.creditEdit.Name = "dteRApproveDate";
		this.creditEdit.Properties.Appearance.Options.UseTextOptions = true;
		this.creditEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.creditEdit.Properties.DisplayFormat.FormatString = "HH:mm";
		this.creditEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		this.creditEdit.Properties.EditFormat.FormatString = "HH:mm";
		this.creditEdit.Properties.EditFormat.FormatType = FormatType.Numeric;
		this.creditEdit.Properties.Mask.EditMask = "HH:mm";
		this.creditEdit.Properties.Mask.MaskType = MaskType.Numeric;
		this.creditEdit.Size = new System.Drawing.Size(125, 20);
		this.creditEdit.TabIndex = 10;
		this.creditEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.CancelSpinNext);
		this.creditEdit.EditValueChanged += new System.EventHandler(this.RefreshTotals);
		this.creditEdit.Enter += new System.EventHandler(this.OpenReportTwentyNine);
		this.headerPanel.Controls.Add(this.findButton);
		this.headerPanel.Controls.Add(this.invoiceDateButton);
		this.headerPanel.Controls.Add(this.invoiceDateLabel);
		this.headerPanel.Controls.Add(this.codeNameBox);
		this.headerPanel.Controls.Add(this.remarksEdit);
		this.headerPanel.Controls.Add(this.saveButton);
		this.headerPanel.Controls.Add(this.endTimeLabel2);
		this.headerPanel.Controls.Add(this.itemCountCombo);
		this.headerPanel.Controls.Add(this.workshopLabel);
		this.headerPanel.Controls.Add(this.arrivalTimeLabel);
		this.headerPanel.Controls.Add(this.taxLabel);
		this.headerPanel.Controls.Add(this.serviceDateLabel);
		this.headerPanel.Controls.Add(this.vehiclePanel);
		this.headerPanel.Controls.Add(this.docNoEdit);
		this.headerPanel.Controls.Add(this.workDateEdit);
		this.headerPanel.Controls.Add(this.currencyCombo);
		this.headerPanel.Controls.Add(this.branchLookup);
		this.headerPanel.Controls.Add(this.amountEdit);
		this.headerPanel.Controls.Add(this.inchargeLabel);
		this.headerPanel.Controls.Add(this.referenceEdit);
		this.headerPanel.Controls.Add(this.browseButton);
		this.headerPanel.Dock = DockStyle.Top;
		this.headerPanel.Location = new System.Drawing.Point(0, 0);
		this.headerPanel.Name = "panel4";
		this.headerPanel.Size = new System.Drawing.Size(844, 106);
		this.headerPanel.TabIndex = 0;
		this.findButton.ImageLocation = ImageLocation.MiddleCenter;
		this.findButton.Location = new System.Drawing.Point(298, 34);
		this.findButton.Name = "btnFind";
		this.findButton.Size = new System.Drawing.Size(127, 23);
		this.findButton.TabIndex = 79;
		this.findButton.TabStop = false;
		this.findButton.Text = "Select Vehicle";
		this.findButton.Visible = false;
		this.findButton.Click += new System.EventHandler(this.OpenItemPicker);
		this.invoiceDateButton.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnFJnot.Image");
		this.invoiceDateButton.ImageLocation = ImageLocation.MiddleLeft;
		this.invoiceDateButton.Location = new System.Drawing.Point(398, 10);
		this.invoiceDateButton.Name = "btnFInvDate";
		this.invoiceDateButton.Size = new System.Drawing.Size(27, 23);
		this.invoiceDateButton.TabIndex = 78;
		this.invoiceDateButton.TabStop = false;
		this.invoiceDateButton.Visible = false;
		this.invoiceDateButton.Click += new System.EventHandler(this.CreateFromTemplate);
		this.invoiceDateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.invoiceDateLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.invoiceDateLabel.Location = new System.Drawing.Point(231, 15);
		this.invoiceDateLabel.Name = "labelControl3";
		this.invoiceDateLabel.Size = new System.Drawing.Size(63, 13);
		this.invoiceDateLabel.TabIndex = 76;
		this.invoiceDateLabel.Text = "Invoice Date";
		this.invoiceDateLabel.Visible = false;
		this.codeNameBox.Location = new System.Drawing.Point(298, 12);
		this.codeNameBox.Name = "txtInvoiceNo";
		this.codeNameBox.Properties.MaxLength = 46;
		this.codeNameBox.Properties.ValidateOnEnterKey = true;
		this.codeNameBox.Size = new System.Drawing.Size(96, 20);
		this.codeNameBox.TabIndex = 77;
		this.codeNameBox.Visible = false;
		this.codeNameBox.EditValueChanged += new System.EventHandler(this.ReloadAndRefresh);
		this.remarksEdit.Location = new System.Drawing.Point(262, 12);
		this.remarksEdit.Name = "rem2";
		this.remarksEdit.Properties.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
		this.remarksEdit.Properties.Appearance.Options.UseBackColor = true;
		this.remarksEdit.Properties.BorderStyle = BorderStyles.NoBorder;
		this.remarksEdit.Properties.ReadOnly = true;
		this.remarksEdit.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
		this.remarksEdit.Size = new System.Drawing.Size(254, 86);
		this.remarksEdit.TabIndex = 75;
		this.remarksEdit.TabStop = false;
		this.endTimeLabel2.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.endTimeLabel2.AutoSizeMode = LabelAutoSizeMode.None;
		this.endTimeLabel2.Location = new System.Drawing.Point(22, 58);
		this.endTimeLabel2.Name = "lblEndTime4";
		this.endTimeLabel2.Size = new System.Drawing.Size(56, 13);
		this.endTimeLabel2.TabIndex = 4;
		this.endTimeLabel2.Text = "End Time...";
		this.itemCountCombo.Location = new System.Drawing.Point(82, 55);
		this.itemCountCombo.Name = "lke_EndTime";
		this.itemCountCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.itemCountCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.itemCountCombo.Properties.ValidateOnEnterKey = true;
		this.itemCountCombo.Size = new System.Drawing.Size(129, 20);
		this.itemCountCombo.TabIndex = 5;
		this.itemCountCombo.SelectedIndexChanged += new System.EventHandler(this.ResetAndRefresh);
		this.workshopLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.workshopLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.workshopLabel.Location = new System.Drawing.Point(402, 31);
		this.workshopLabel.Name = "lblJobTimeF";
		this.workshopLabel.Size = new System.Drawing.Size(63, 13);
		this.workshopLabel.TabIndex = 59;
		this.workshopLabel.Text = "Job Workshop";
		this.arrivalTimeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.arrivalTimeLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.arrivalTimeLabel.Location = new System.Drawing.Point(22, 81);
		this.arrivalTimeLabel.Name = "lblEndTime3";
		this.arrivalTimeLabel.Size = new System.Drawing.Size(56, 13);
		this.arrivalTimeLabel.TabIndex = 6;
		this.arrivalTimeLabel.Text = "Arrival Time";
		this.taxLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.taxLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.taxLabel.Location = new System.Drawing.Point(4, 35);
		this.taxLabel.Name = "lblSerTime";
		this.taxLabel.Size = new System.Drawing.Size(76, 13);
		this.taxLabel.TabIndex = 2;
		this.taxLabel.Text = "Job Serv. Time...";
		this.serviceDateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.serviceDateLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.serviceDateLabel.Location = new System.Drawing.Point(4, 12);
		this.serviceDateLabel.Name = "lblRemark";
		this.serviceDateLabel.Size = new System.Drawing.Size(76, 13);
		this.serviceDateLabel.TabIndex = 0;
		this.serviceDateLabel.Text = "Job Serv. Date...";
		this.vehiclePanel.Controls.Add(this.actionCombo);
		this.vehiclePanel.Controls.Add(this.socketNoLabel);
		this.vehiclePanel.Controls.Add(this.remarksLabel);
		this.vehiclePanel.Controls.Add(this.plateNoLabel);
		this.vehiclePanel.Controls.Add(this.modelNoLabel);
		this.vehiclePanel.Controls.Add(this.codeEdit);
		this.vehiclePanel.Controls.Add(this.currencyEdit);
		this.vehiclePanel.Controls.Add(this.socketEdit);
		this.vehiclePanel.Dock = DockStyle.Right;
		this.vehiclePanel.Location = new System.Drawing.Point(703, 0);
		this.vehiclePanel.Name = "panel6";
		this.vehiclePanel.Size = new System.Drawing.Size(141, 106);
		this.vehiclePanel.TabIndex = 8;
		this.actionCombo.Location = new System.Drawing.Point(70, 77);
		this.actionCombo.Name = "cob_Sock4";
		this.actionCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.actionCombo.Properties.Appearance.Options.UseFont = true;
		this.actionCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.actionCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		this.actionCombo.Size = new System.Drawing.Size(63, 20);
		this.actionCombo.TabIndex = 79;
		this.actionCombo.SelectedIndexChanged += new System.EventHandler(this.UpdateSourceMode);
		this.actionCombo.EditValueChanged += new System.EventHandler(this.ResetView);
		this.socketNoLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.socketNoLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.socketNoLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.socketNoLabel.Location = new System.Drawing.Point(29, 80);
		this.socketNoLabel.Name = "lbRSock";
		this.socketNoLabel.Size = new System.Drawing.Size(35, 13);
		this.socketNoLabel.TabIndex = 80;
		this.socketNoLabel.Text = "Sock. No";
		this.remarksLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.remarksLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.remarksLabel.Location = new System.Drawing.Point(13, 58);
		this.remarksLabel.Name = "lblEndTime1";
		this.remarksLabel.Size = new System.Drawing.Size(51, 13);
		this.remarksLabel.TabIndex = 63;
		this.remarksLabel.Text = "Reg. Date";
		this.plateNoLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.plateNoLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.plateNoLabel.Location = new System.Drawing.Point(9, 35);
		this.plateNoLabel.Name = "lblPlateNo";
		this.plateNoLabel.Size = new System.Drawing.Size(55, 13);
		this.plateNoLabel.TabIndex = 61;
		this.plateNoLabel.Text = "Plate No...";
		this.modelNoLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.modelNoLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.modelNoLabel.Location = new System.Drawing.Point(9, 12);
		this.modelNoLabel.Name = "lblStartDate1";
		this.modelNoLabel.Size = new System.Drawing.Size(55, 13);
		this.modelNoLabel.TabIndex = 60;
		this.modelNoLabel.Text = "Model No...";
		this.inchargeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.inchargeLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.inchargeLabel.Location = new System.Drawing.Point(402, 54);
		this.inchargeLabel.Name = "labelControl2";
		this.inchargeLabel.Size = new System.Drawing.Size(63, 13);
		this.inchargeLabel.TabIndex = 60;
		this.inchargeLabel.Text = "Incharge ID.";
		this.imagePanel.Controls.Add(this.creditLabel);
		this.imagePanel.Controls.Add(this.logoEdit);
		this.imagePanel.Dock = DockStyle.Right;
		this.imagePanel.Location = new System.Drawing.Point(718, 106);
		this.imagePanel.Name = "panel3";
		this.imagePanel.Size = new System.Drawing.Size(126, 212);
		this.imagePanel.TabIndex = 9;
		this.creditLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.creditLabel.Location = new System.Drawing.Point(10, 116);
		this.creditLabel.Name = "labelControl1";
		this.creditLabel.Size = new System.Drawing.Size(4, 13);
		this.creditLabel.TabIndex = 37;
		this.creditLabel.Text = "Cr.";
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(844, 458);
		base.Controls.Add(this.itemGrid);
		base.Controls.Add(this.imagePanel);
		base.Controls.Add(this.headerPanel);
		base.Controls.Add(this.bottomPanel);
		base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
		base.KeyPreview = true;
		base.Name = "PS";
		this.Text = "Workshop Detail";
		base.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
		base.Load += new System.EventHandler(this.OnFormLoad);
		base.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleShortcutKeys);
		base.Resize += new System.EventHandler(this.ResizeInputToForm);
		((System.ComponentModel.ISupportInitialize)this.branchLookup.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.socketEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.recordDate1Edit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.amountEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.logoEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.balanceBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.amountBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.discountAmountEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.advanceEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.grossTotalEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.currencyEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.recordDate2Edit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.codeEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.currencyCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.workDateEdit.Properties.VistaTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.workDateEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.docNoEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.itemGrid).EndInit();
		((System.ComponentModel.ISupportInitialize)this.gridView).EndInit();
		((System.ComponentModel.ISupportInitialize)this.socketRepository).EndInit();
		((System.ComponentModel.ISupportInitialize)this.quantityRepository).EndInit();
		((System.ComponentModel.ISupportInitialize)this.statusRepository).EndInit();
		((System.ComponentModel.ISupportInitialize)this.discountRepository).EndInit();
		((System.ComponentModel.ISupportInitialize)this.taxRepository).EndInit();
		((System.ComponentModel.ISupportInitialize)this.durationRepository).EndInit();
		((System.ComponentModel.ISupportInitialize)this.dateRepository.VistaTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.dateRepository).EndInit();
		((System.ComponentModel.ISupportInitialize)this.timeRepository).EndInit();
		((System.ComponentModel.ISupportInitialize)this.topPanel).EndInit();
		this.topPanel.ResumeLayout(false);
		this.mainPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.extraView).EndInit();
		((System.ComponentModel.ISupportInitialize)this.detailView).EndInit();
		this.bottomPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.problemEdit.Properties).EndInit();
		this.detailPanel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.reopenDateEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.decNoEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.cardDateEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.creditEdit.Properties).EndInit();
		this.headerPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.codeNameBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.remarksEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.itemCountCombo.Properties).EndInit();
		this.vehiclePanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.actionCombo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.referenceEdit.Properties).EndInit();
		this.imagePanel.ResumeLayout(false);
		this.imagePanel.PerformLayout();
		base.ResumeLayout(false);
	}
	private DevExpress.XtraEditors.LabelControl allocLabel;
	private DevExpress.XtraEditors.SimpleButton approveDateButton;
	private DevExpress.XtraEditors.LabelControl arrivalTimeLabel;
	private DevExpress.XtraEditors.LookUpEdit branchLookup;
	private DevExpress.XtraEditors.SimpleButton cardDateButton;
	private DevExpress.XtraEditors.TextEdit cardDateEdit;
	private DevExpress.XtraGrid.Columns.GridColumn checkIdColumn;
	private DevExpress.XtraEditors.SimpleButton clearButton;
	private System.Windows.Forms.Timer clockTimer;
	private DevExpress.XtraEditors.SimpleButton colDateButton;
	private DevExpress.XtraGrid.Columns.GridColumn colDateColumn;
	private DevExpress.XtraGrid.Columns.GridColumn completedColumn;
	private DevExpress.XtraEditors.ComboBoxEdit currencyCombo;
	private DevExpress.XtraEditors.SimpleButton currencySearchButton;
	private DevExpress.XtraEditors.TextEdit decNoEdit;
	private DevExpress.XtraGrid.Columns.GridColumn detDocNoColumn;
	private DevExpress.XtraEditors.LabelControl disapproveLabel;
	private DevExpress.XtraEditors.SimpleButton dispButton;
	private DevExpress.XtraEditors.TextEdit docNoEdit;
	private DevExpress.XtraGrid.Columns.GridColumn durationColumn;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit durationRepository;
	private DevExpress.XtraGrid.Columns.GridColumn endTimeColumn;
	private DevExpress.XtraEditors.LabelControl endTimeLabel2;
	private DevExpress.XtraGrid.Views.Grid.GridView extraView;
	private DevExpress.XtraEditors.SimpleButton findButton;
	private DevExpress.XtraGrid.Views.Grid.GridView gridView;
	private DevExpress.XtraGrid.Columns.GridColumn groupCodeColumn;
	private DevExpress.XtraGrid.Columns.GridColumn hasReferColumn;
	private System.Windows.Forms.Panel headerPanel;
	private System.Windows.Forms.Panel imagePanel;
	private DevExpress.XtraGrid.Columns.GridColumn inDateColumn;
	private DevExpress.XtraEditors.LabelControl inchargeLabel;
	private DevExpress.XtraEditors.SimpleButton invoiceDateButton;
	private DevExpress.XtraEditors.LabelControl invoiceDateLabel;
	private DevExpress.XtraEditors.SimpleButton loadInvoiceButton;
	private DevExpress.XtraGrid.Columns.GridColumn locationColumn;
	private DevExpress.XtraEditors.LabelControl modelNoLabel;
	private DevExpress.XtraGrid.Columns.GridColumn otherColumn;
	private DevExpress.XtraEditors.LabelControl plateNoLabel;
	private DevExpress.XtraEditors.TextEdit problemEdit;
	private DevExpress.XtraEditors.LabelControl problemLabel;
	private DevExpress.XtraGrid.Columns.GridColumn processColumn;
	private DevExpress.XtraGrid.Columns.GridColumn qtyColumn;
	private DevExpress.XtraEditors.TextEdit recordDate1Edit;
	private DevExpress.XtraEditors.TextEdit recordDate2Edit;
	private DevExpress.XtraEditors.LabelControl recordNoLabel;
	private DevExpress.XtraGrid.Columns.GridColumn refSocketColumn;
	private DevExpress.XtraEditors.SimpleButton refreshButton;
	private DevExpress.XtraGrid.Columns.GridColumn remark3Column;
	private DevExpress.XtraEditors.TextEdit reopenDateEdit;
	private DevExpress.XtraEditors.LabelControl reopenDateLabel;
	private DevExpress.XtraEditors.SimpleButton reopenReasonButton;
	private DevExpress.XtraEditors.LabelControl serviceDateLabel;
	private DevExpress.XtraEditors.TextEdit socketEdit;
	private DevExpress.XtraEditors.LabelControl socketNoLabel;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit socketRepository;
	private DevExpress.XtraGrid.Columns.GridColumn startTimeColumn;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox statusRepository;
	private DevExpress.XtraGrid.Columns.GridColumn stockGroupColumn;
	private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit timeRepository;
	private DevExpress.XtraGrid.Columns.GridColumn updateTimeColumn;
	private DevExpress.XtraGrid.Columns.GridColumn vehicleIdColumn;
	private System.Windows.Forms.Panel vehiclePanel;
	private DevExpress.XtraEditors.DateEdit workDateEdit;
	private DevExpress.XtraGrid.Columns.GridColumn workIdColumn;
	private DevExpress.XtraEditors.LabelControl workshopLabel;
	private DevExpress.XtraEditors.SimpleButton browseButton;
}
