using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using System.Drawing;

public sealed partial class CalculationForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Settings sit between BeginInit/EndInit and SuspendLayout/ResumeLayout, so layout runs once
    /// at the end.
    /// </summary>
    void InitializeComponent(){
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalculationForm));
        this.customerLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
        this.codeEdit2 = new DevExpress.XtraEditors.TextEdit();
        this.adjustmentEdit = new DevExpress.XtraEditors.TextEdit();
        this.rateEdit = new DevExpress.XtraEditors.TextEdit();
        this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
        this.addButton = new DevExpress.XtraEditors.SimpleButton();
        this.paymentCaption = new DevExpress.XtraEditors.LabelControl();
        this.quantityCaption = new DevExpress.XtraEditors.LabelControl();
        this.noteCaption = new DevExpress.XtraEditors.LabelControl();
        this.titleLabel = new DevExpress.XtraEditors.LabelControl();
        this.printButton = new DevExpress.XtraEditors.SimpleButton();
        this.commissionPercentEdit = new DevExpress.XtraEditors.TextEdit();
        this.amountEdit = new DevExpress.XtraEditors.TextEdit();
        this.commissionEdit = new DevExpress.XtraEditors.TextEdit();
        this.amountEdit2 = new DevExpress.XtraEditors.TextEdit();
        this.baseEdit = new DevExpress.XtraEditors.TextEdit();
        this.codeTextBox = new DevExpress.XtraEditors.TextEdit();
        this.percentEdit = new DevExpress.XtraEditors.TextEdit();
        this.timeEdit = new DevExpress.XtraEditors.TextEdit();
        this.categoryCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.dateEdit = new DevExpress.XtraEditors.DateEdit();
        this.codeEdit = new DevExpress.XtraEditors.TextEdit();
        this.itemGrid = new DevExpress.XtraGrid.GridControl();
        this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.ownerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.createdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.historyIdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.sequenceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.idColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.valueEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.dateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.approverColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.linePriceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.approvedOnColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.lineColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.remarksEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.taxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.codeEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.codeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.typeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.nameEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.amountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.amountEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.anchorColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.extraColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.noteEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.flagColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.historyDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.historyNoteEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.historyUserColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.historyCodeEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.historyActionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.historyAmountEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.levelColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.reviewerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.commentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.verdictColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.lineDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.lineCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.lineNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.lineQtyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.attachNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.attachSizeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.attachTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.attachDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.contactNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.contactPhoneColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridDateEditor = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.taxDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.archiveDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.archiveByColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
        this.validateButton = new DevExpress.XtraEditors.SimpleButton();
        this.importButton = new DevExpress.XtraEditors.SimpleButton();
        this.removeLineButton = new DevExpress.XtraEditors.SimpleButton();
        this.addButton2 = new DevExpress.XtraEditors.SimpleButton();
        this.editButton2 = new DevExpress.XtraEditors.SimpleButton();
        this.primaryActionButton = new DevExpress.XtraEditors.SimpleButton();
        this.contentPanel = new System.Windows.Forms.Panel();
        this.secondaryButton = new DevExpress.XtraEditors.SimpleButton();
        this.submitButton = new DevExpress.XtraEditors.SimpleButton();
        this.refreshTimer = new System.Windows.Forms.Timer(this.components);
        this.topPanel = new System.Windows.Forms.Panel();
        this.statusComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.archiveButton = new DevExpress.XtraEditors.SimpleButton();
        this.archiveLabel = new DevExpress.XtraEditors.LabelControl();
        this.bankNameEdit = new DevExpress.XtraEditors.TextEdit();
        this.leftPanel = new System.Windows.Forms.Panel();
        this.downloadButton = new DevExpress.XtraEditors.SimpleButton();
        this.downloadLabel = new DevExpress.XtraEditors.LabelControl();
        this.amountEdit3 = new DevExpress.XtraEditors.TextEdit();
        this.statusLabel2 = new DevExpress.XtraEditors.LabelControl();
        this.attachButton = new DevExpress.XtraEditors.SimpleButton();
        this.printPreviewButton = new DevExpress.XtraEditors.SimpleButton();
        this.quantityEdit2 = new DevExpress.XtraEditors.TextEdit();
        this.moveUpButton = new DevExpress.XtraEditors.SimpleButton();
        this.undoButton = new DevExpress.XtraEditors.SimpleButton();
        this.applyButton = new DevExpress.XtraEditors.SimpleButton();
        this.browseButton = new DevExpress.XtraEditors.SimpleButton();
        this.typeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.approvalLabel = new DevExpress.XtraEditors.LabelControl();
        this.categoryCombo2 = new DevExpress.XtraEditors.ComboBoxEdit();
        this.descriptionEdit = new DevExpress.XtraEditors.TextEdit();
        this.hintLabel = new DevExpress.XtraEditors.LabelControl();
        this.rateLabel = new DevExpress.XtraEditors.LabelControl();
        this.approveButton = new DevExpress.XtraEditors.SimpleButton();
        this.editButton = new DevExpress.XtraEditors.SimpleButton();
        this.approveButton2 = new DevExpress.XtraEditors.SimpleButton();
        this.moveDownButton = new DevExpress.XtraEditors.SimpleButton();
        this.addLineButton = new DevExpress.XtraEditors.SimpleButton();
        this.customerLabel = new DevExpress.XtraEditors.LabelControl();
        this.ownerLookup = new DevExpress.XtraEditors.LookUpEdit();
        this.resetButton = new DevExpress.XtraEditors.SimpleButton();
        this.rightPanel = new System.Windows.Forms.Panel();
        this.searchEdit = new DevExpress.XtraEditors.TextEdit();
        this.duplicateButton = new DevExpress.XtraEditors.SimpleButton();
        this.codeEdit3 = new DevExpress.XtraEditors.TextEdit();
        this.linesCaption = new DevExpress.XtraEditors.LabelControl();
        this.totalsCaption = new DevExpress.XtraEditors.LabelControl();
        this.quantityEdit = new DevExpress.XtraEditors.TextEdit();
        this.ownerLabel = new DevExpress.XtraEditors.LabelControl();
        this.totalLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateLabel = new DevExpress.XtraEditors.LabelControl();
        this.statusLabel3 = new DevExpress.XtraEditors.LabelControl();
        this.codeLabel = new DevExpress.XtraEditors.LabelControl();
        this.statusMessageLabel = new DevExpress.XtraEditors.LabelControl();
        this.picturePanel = new System.Windows.Forms.Panel();
        this.statusLabel = new DevExpress.XtraEditors.LabelControl();
        this.filterPanel = new System.Windows.Forms.Panel();
        this.actionPanel = new System.Windows.Forms.Panel();
        this.detailTabs = new DevExpress.XtraTab.XtraTabControl();
        this.generalTab = new DevExpress.XtraTab.XtraTabPage();
        this.specialTabPage = new DevExpress.XtraTab.XtraTabPage();
        this.archiveStatusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.archiveNoteEditor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.branchEdit = new DevExpress.XtraEditors.TextEdit();
        this.programEdit = new DevExpress.XtraEditors.TextEdit();
        this.rateCodeEdit = new DevExpress.XtraEditors.TextEdit();
        this.modeEdit = new DevExpress.XtraEditors.TextEdit();
        this.totalEdit = new DevExpress.XtraEditors.TextEdit();
        this.costButton = new DevExpress.XtraEditors.SimpleButton();
        this.marginButton = new DevExpress.XtraEditors.SimpleButton();
        this.clearButton = new DevExpress.XtraEditors.SimpleButton();
        this.historyButton = new DevExpress.XtraEditors.SimpleButton();
        this.historyLabel = new DevExpress.XtraEditors.LabelControl();
        this.unitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.rangeColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.rangeColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.rangeColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.rangeColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.countColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.priceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.quantityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.bonusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.discountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.selectionColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.selectionColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.selectionColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.rangeTotalColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.rangeTotalColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)(this.customerLookup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.adjustmentEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.commissionPercentEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.commissionEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.baseEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeTextBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.percentEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.valueEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.remarksEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryCombo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyNoteEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyCodeEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyAmountEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridDateEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridDateEditor.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
        this.buttonPanel.SuspendLayout();
        this.contentPanel.SuspendLayout();
        this.topPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.statusComboBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bankNameEdit.Properties)).BeginInit();
        this.leftPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityEdit2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.typeCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryCombo2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ownerLookup.Properties)).BeginInit();
        this.rightPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.searchEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityEdit.Properties)).BeginInit();
        this.picturePanel.SuspendLayout();
        this.filterPanel.SuspendLayout();
        this.actionPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.detailTabs)).BeginInit();
        this.detailTabs.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.archiveNoteEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.branchEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.programEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rateCodeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.modeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.totalEdit.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // customerLookup
        // 
        this.customerLookup.Location = new System.Drawing.Point(82, 57);
        this.customerLookup.Name = "customerLookup";
        this.customerLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.customerLookup.Properties.NullText = "";
        this.customerLookup.Size = new System.Drawing.Size(149, 20);
        this.customerLookup.TabIndex = 8;
        this.customerLookup.EditValueChanged += new System.EventHandler(this.OnItemChanged);
        this.customerLookup.Enter += new System.EventHandler(this.OpenPanelSxShowEditor);
        this.customerLookup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShowSearchOnF3);
        this.customerLookup.Validated += new System.EventHandler(this.ApplyIfTextChanged);
        // 
        // deleteButton
        // 
        this.deleteButton.Location = new System.Drawing.Point(157, 4);
        this.deleteButton.Name = "deleteButton";
        this.deleteButton.Size = new System.Drawing.Size(74, 23);
        this.deleteButton.TabIndex = 2;
        this.deleteButton.TabStop = false;
        this.deleteButton.Text = "Refresh";
        this.deleteButton.Click += new System.EventHandler(this.OpenEditor);
        this.deleteButton.Enter += new System.EventHandler(this.OpenPanelTzThird);
        // 
        // codeEdit2
        // 
        this.codeEdit2.Enabled = false;
        this.codeEdit2.Location = new System.Drawing.Point(196, 9);
        this.codeEdit2.Name = "codeEdit2";
        this.codeEdit2.Size = new System.Drawing.Size(35, 20);
        this.codeEdit2.TabIndex = 2;
        // 
        // adjustmentEdit
        // 
        this.adjustmentEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.adjustmentEdit.Location = new System.Drawing.Point(127, 53);
        this.adjustmentEdit.Name = "adjustmentEdit";
        this.adjustmentEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.adjustmentEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.adjustmentEdit.Properties.DisplayFormat.FormatString = "n2";
        this.adjustmentEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.adjustmentEdit.Properties.EditFormat.FormatString = "n2";
        this.adjustmentEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.adjustmentEdit.Properties.Mask.EditMask = "n2";
        this.adjustmentEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.adjustmentEdit.Size = new System.Drawing.Size(125, 20);
        this.adjustmentEdit.TabIndex = 13;
        this.adjustmentEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.SuppressSpinPageDown);
        this.adjustmentEdit.EditValueChanged += new System.EventHandler(this.OnMarkupChanged);
        this.adjustmentEdit.Enter += new System.EventHandler(this.OpenPanelTt);
        // 
        // rateEdit
        // 
        this.rateEdit.Location = new System.Drawing.Point(396, 38);
        this.rateEdit.Name = "rateEdit";
        this.rateEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.rateEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.rateEdit.Properties.DisplayFormat.FormatString = "n2";
        this.rateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.rateEdit.Properties.Mask.EditMask = "n2";
        this.rateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.rateEdit.Properties.ValidateOnEnterKey = true;
        this.rateEdit.Size = new System.Drawing.Size(68, 20);
        this.rateEdit.TabIndex = 23;
        this.rateEdit.EditValueChanged += new System.EventHandler(this.ValidateQuantity);
        this.rateEdit.Enter += new System.EventHandler(this.OpenPanelTa);
        // 
        // pictureEdit
        // 
        this.pictureEdit.Location = new System.Drawing.Point(6, 6);
        this.pictureEdit.Name = "pictureEdit";
        this.pictureEdit.Properties.NullText = "No Picture";
        this.pictureEdit.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
        this.pictureEdit.Properties.ReadOnly = true;
        this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
        this.pictureEdit.Size = new System.Drawing.Size(115, 104);
        this.pictureEdit.TabIndex = 0;
        // 
        // addButton
        // 
        this.addButton.Location = new System.Drawing.Point(7, 4);
        this.addButton.Name = "addButton";
        this.addButton.Size = new System.Drawing.Size(74, 23);
        this.addButton.TabIndex = 0;
        this.addButton.TabStop = false;
        this.addButton.Text = "&New Bil";
        this.addButton.Click += new System.EventHandler(this.DeleteRecord);
        this.addButton.Enter += new System.EventHandler(this.OpenPanelTzSecond);
        // 
        // paymentCaption
        // 
        this.paymentCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.paymentCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.paymentCaption.Location = new System.Drawing.Point(5, 54);
        this.paymentCaption.Name = "paymentCaption";
        this.paymentCaption.Size = new System.Drawing.Size(62, 13);
        this.paymentCaption.TabIndex = 11;
        this.paymentCaption.Text = "Jumlah Byr";
        // 
        // quantityCaption
        // 
        this.quantityCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.quantityCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.quantityCaption.Location = new System.Drawing.Point(5, 32);
        this.quantityCaption.Name = "quantityCaption";
        this.quantityCaption.Size = new System.Drawing.Size(62, 13);
        this.quantityCaption.TabIndex = 7;
        this.quantityCaption.Text = "Jumlah Proj.";
        // 
        // noteCaption
        // 
        this.noteCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.noteCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.noteCaption.Location = new System.Drawing.Point(5, 9);
        this.noteCaption.Name = "noteCaption";
        this.noteCaption.Size = new System.Drawing.Size(62, 13);
        this.noteCaption.TabIndex = 3;
        this.noteCaption.Text = "Jumlah Kos";
        // 
        // titleLabel
        // 
        this.titleLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.titleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.titleLabel.Location = new System.Drawing.Point(287, 9);
        this.titleLabel.Name = "titleLabel";
        this.titleLabel.Size = new System.Drawing.Size(62, 13);
        this.titleLabel.TabIndex = 0;
        this.titleLabel.Text = "Pendaftaran";
        // 
        // printButton
        // 
        this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("cox.Image")));
        this.printButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.printButton.Location = new System.Drawing.Point(266, 56);
        this.printButton.Name = "printButton";
        this.printButton.Size = new System.Drawing.Size(27, 23);
        this.printButton.TabIndex = 10;
        this.printButton.TabStop = false;
        this.printButton.Click += new System.EventHandler(this.SelectLookupItem);
        // 
        // commissionPercentEdit
        // 
        this.commissionPercentEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.commissionPercentEdit.Location = new System.Drawing.Point(71, 29);
        this.commissionPercentEdit.Name = "commissionPercentEdit";
        this.commissionPercentEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.commissionPercentEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.commissionPercentEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.commissionPercentEdit.Properties.Mask.EditMask = "n2";
        this.commissionPercentEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.commissionPercentEdit.Properties.ValidateOnEnterKey = true;
        this.commissionPercentEdit.Size = new System.Drawing.Size(50, 20);
        this.commissionPercentEdit.TabIndex = 8;
        this.commissionPercentEdit.EditValueChanged += new System.EventHandler(this.OnDiscountChanged);
        this.commissionPercentEdit.Click += new System.EventHandler(this.EditPriceFromMenu);
        this.commissionPercentEdit.Enter += new System.EventHandler(this.OpenPanelTsRefresh);
        // 
        // amountEdit
        // 
        this.amountEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.amountEdit.Location = new System.Drawing.Point(71, 6);
        this.amountEdit.Name = "amountEdit";
        this.amountEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.amountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.amountEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountEdit.Properties.Mask.EditMask = "n2";
        this.amountEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.amountEdit.Properties.ValidateOnEnterKey = true;
        this.amountEdit.Size = new System.Drawing.Size(50, 20);
        this.amountEdit.TabIndex = 4;
        this.amountEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.SuppressSpinDown);
        this.amountEdit.EditValueChanged += new System.EventHandler(this.OnPercentChanged);
        this.amountEdit.Enter += new System.EventHandler(this.OpenPanelTq);
        // 
        // commissionEdit
        // 
        this.commissionEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.commissionEdit.Enabled = false;
        this.commissionEdit.Location = new System.Drawing.Point(127, 29);
        this.commissionEdit.Name = "commissionEdit";
        this.commissionEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.commissionEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.commissionEdit.Properties.DisplayFormat.FormatString = "n2";
        this.commissionEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.commissionEdit.Properties.Mask.EditMask = "n2";
        this.commissionEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.commissionEdit.Size = new System.Drawing.Size(125, 20);
        this.commissionEdit.TabIndex = 9;
        // 
        // amountEdit2
        // 
        this.amountEdit2.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.amountEdit2.Location = new System.Drawing.Point(127, 6);
        this.amountEdit2.Name = "amountEdit2";
        this.amountEdit2.Properties.Appearance.Options.UseTextOptions = true;
        this.amountEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.amountEdit2.Properties.DisplayFormat.FormatString = "n2";
        this.amountEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountEdit2.Properties.Mask.EditMask = "n2";
        this.amountEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.amountEdit2.Properties.ValidateOnEnterKey = true;
        this.amountEdit2.Size = new System.Drawing.Size(125, 20);
        this.amountEdit2.TabIndex = 5;
        this.amountEdit2.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.SuppressSpinPageUp);
        this.amountEdit2.EditValueChanged += new System.EventHandler(this.OnAmountChanged);
        this.amountEdit2.Enter += new System.EventHandler(this.OpenPanelTr);
        this.amountEdit2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.HandleKeyPress);
        // 
        // baseEdit
        // 
        this.baseEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.baseEdit.Enabled = false;
        this.baseEdit.Location = new System.Drawing.Point(409, 6);
        this.baseEdit.Name = "baseEdit";
        this.baseEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.baseEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.baseEdit.Properties.DisplayFormat.FormatString = "n2";
        this.baseEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.baseEdit.Properties.Mask.EditMask = "n2";
        this.baseEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.baseEdit.Size = new System.Drawing.Size(125, 20);
        this.baseEdit.TabIndex = 2;
        this.baseEdit.EditValueChanged += new System.EventHandler(this.CheckPendingAmount);
        // 
        // codeTextBox
        // 
        this.codeTextBox.Enabled = false;
        this.codeTextBox.Location = new System.Drawing.Point(237, 9);
        this.codeTextBox.Name = "codeTextBox";
        this.codeTextBox.Size = new System.Drawing.Size(63, 20);
        this.codeTextBox.TabIndex = 3;
        // 
        // percentEdit
        // 
        this.percentEdit.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.percentEdit.Enabled = false;
        this.percentEdit.Location = new System.Drawing.Point(351, 5);
        this.percentEdit.Name = "percentEdit";
        this.percentEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
        this.percentEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.percentEdit.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
        this.percentEdit.Properties.Appearance.Options.UseBackColor = true;
        this.percentEdit.Properties.Appearance.Options.UseFont = true;
        this.percentEdit.Properties.Appearance.Options.UseForeColor = true;
        this.percentEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.percentEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.percentEdit.Properties.AutoHeight = false;
        this.percentEdit.Properties.DisplayFormat.FormatString = "n2";
        this.percentEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.percentEdit.Properties.Mask.EditMask = "n2";
        this.percentEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.percentEdit.Size = new System.Drawing.Size(427, 96);
        this.percentEdit.TabIndex = 20;
        // 
        // timeEdit
        // 
        this.timeEdit.Enabled = false;
        this.timeEdit.Location = new System.Drawing.Point(237, 33);
        this.timeEdit.Name = "timeEdit";
        this.timeEdit.Size = new System.Drawing.Size(63, 20);
        this.timeEdit.TabIndex = 6;
        // 
        // categoryCombo
        // 
        this.categoryCombo.Location = new System.Drawing.Point(417, 12);
        this.categoryCombo.Name = "categoryCombo";
        this.categoryCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.categoryCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.categoryCombo.Properties.ValidateOnEnterKey = true;
        this.categoryCombo.Size = new System.Drawing.Size(149, 20);
        this.categoryCombo.TabIndex = 21;
        this.categoryCombo.SelectedIndexChanged += new System.EventHandler(this.LoadRateFromCode);
        this.categoryCombo.Enter += new System.EventHandler(this.OpenPanelSz);
        // 
        // dateEdit
        // 
        this.dateEdit.EditValue = null;
        this.dateEdit.Location = new System.Drawing.Point(82, 33);
        this.dateEdit.Name = "dateEdit";
        this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEdit.Properties.ValidateOnEnterKey = true;
        this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEdit.Size = new System.Drawing.Size(149, 20);
        this.dateEdit.TabIndex = 5;
        this.dateEdit.EditValueChanged += new System.EventHandler(this.OnFieldLeave);
        this.dateEdit.Enter += new System.EventHandler(this.OpenPanelSw);
        // 
        // codeEdit
        // 
        this.codeEdit.Location = new System.Drawing.Point(82, 9);
        this.codeEdit.Name = "codeEdit";
        this.codeEdit.Properties.MaxLength = 46;
        this.codeEdit.Properties.ValidateOnEnterKey = true;
        this.codeEdit.Size = new System.Drawing.Size(110, 20);
        this.codeEdit.TabIndex = 1;
        this.codeEdit.EditValueChanged += new System.EventHandler(this.OnFieldEnter);
        this.codeEdit.Enter += new System.EventHandler(this.OpenPanelSv);
        // 
        // itemGrid
        // 
        this.itemGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.itemGrid.Location = new System.Drawing.Point(0, 0);
        this.itemGrid.MainView = this.gridView;
        this.itemGrid.Name = "itemGrid";
        this.itemGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.codeEditor,
        this.nameEditor,
        this.amountEditor,
        this.remarksEditor,
        this.noteEditor,
        this.repositoryCombo,
        this.valueEditor,
        this.historyNoteEditor,
        this.historyCodeEditor,
        this.historyAmountEditor,
        this.gridDateEditor,
        this.archiveNoteEditor});
        this.itemGrid.Size = new System.Drawing.Size(786, 167);
        this.itemGrid.TabIndex = 0;
        this.itemGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView});
        this.itemGrid.Enter += new System.EventHandler(this.OpenPanelTiDisablePreview);
        this.itemGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleDeleteKey);
        this.itemGrid.Leave += new System.EventHandler(this.OnFormActivatedRefresh);
        // 
        // gridView
        // 
        this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.ownerColumn,
        this.createdColumn,
        this.historyIdColumn,
        this.sequenceColumn,
        this.idColumn,
        this.nameColumn,
        this.dateColumn,
        this.approverColumn,
        this.linePriceColumn,
        this.approvedOnColumn,
        this.lineColumn,
        this.taxColumn,
        this.codeColumn,
        this.typeColumn,
        this.amountColumn,
        this.anchorColumn,
        this.extraColumn,
        this.flagColumn,
        this.historyDateColumn,
        this.historyUserColumn,
        this.historyActionColumn,
        this.levelColumn,
        this.reviewerColumn,
        this.commentColumn,
        this.verdictColumn,
        this.lineDateColumn,
        this.lineCodeColumn,
        this.lineNameColumn,
        this.lineQtyColumn,
        this.attachNameColumn,
        this.attachSizeColumn,
        this.attachTypeColumn,
        this.attachDateColumn,
        this.contactNameColumn,
        this.contactPhoneColumn,
        this.taxDateColumn,
        this.archiveDateColumn,
        this.archiveByColumn,
        this.archiveStatusColumn,
        this.unitColumn,
        this.rangeColumn1,
        this.rangeColumn2,
        this.rangeColumn3,
        this.rangeColumn4,
        this.countColumn,
        this.priceColumn,
        this.quantityColumn,
        this.bonusColumn,
        this.discountColumn,
        this.selectionColumn1,
        this.selectionColumn2,
        this.selectionColumn3,
        this.rangeTotalColumn,
        this.rangeTotalColumn2});
        this.gridView.GridControl = this.itemGrid;
        this.gridView.Name = "gridView";
        this.gridView.OptionsNavigation.AutoMoveRowFocus = false;
        this.gridView.OptionsNavigation.UseTabKey = false;
        this.gridView.OptionsSelection.MultiSelect = true;
        this.gridView.OptionsView.ShowGroupPanel = false;
        this.gridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.OnRowCellClick);
        this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.HandleCustomRowCellEdit);
        this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.SuppressGridMenu);
        this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.HandleSelectionChanged);
        this.gridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.CancelFocusedColumnChange);
        this.gridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.OnInitNewRow);
        this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.HandleCellValueChanged);
        this.gridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnCellValueChanged);
        this.gridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.SuppressInvalidRowError);
        this.gridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ValidateRow);
        this.gridView.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.UpdateTotalDisplay);
        this.gridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleEmptyKeyDown);
        this.gridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.ValidateEditor);
        // 
        // ownerColumn
        // 
        this.ownerColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ownerColumn.AppearanceCell.Options.UseFont = true;
        this.ownerColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ownerColumn.AppearanceHeader.Options.UseFont = true;
        this.ownerColumn.Caption = "Bil";
        this.ownerColumn.FieldName = "arKodProj";
        this.ownerColumn.Name = "ownerColumn";
        this.ownerColumn.Width = 32;
        // 
        // createdColumn
        // 
        this.createdColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.createdColumn.AppearanceCell.Options.UseFont = true;
        this.createdColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.createdColumn.AppearanceHeader.Options.UseFont = true;
        this.createdColumn.Caption = "Jenis";
        this.createdColumn.FieldName = "arKodJenis";
        this.createdColumn.Name = "createdColumn";
        this.createdColumn.Width = 30;
        // 
        // historyIdColumn
        // 
        this.historyIdColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.historyIdColumn.AppearanceCell.Options.UseFont = true;
        this.historyIdColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.historyIdColumn.AppearanceHeader.Options.UseFont = true;
        this.historyIdColumn.Caption = "arKodJeniNo";
        this.historyIdColumn.FieldName = "arKodJeniNo";
        this.historyIdColumn.Name = "historyIdColumn";
        // 
        // sequenceColumn
        // 
        this.sequenceColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.sequenceColumn.AppearanceCell.Options.UseFont = true;
        this.sequenceColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.sequenceColumn.AppearanceHeader.Options.UseFont = true;
        this.sequenceColumn.Caption = "arKodAkaun";
        this.sequenceColumn.FieldName = "arKodAkaun";
        this.sequenceColumn.Name = "sequenceColumn";
        // 
        // idColumn
        // 
        this.idColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.idColumn.AppearanceCell.Options.UseFont = true;
        this.idColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.idColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.idColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.idColumn.Caption = "No.";
        this.idColumn.FieldName = "bilKaunter";
        this.idColumn.Name = "idColumn";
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
        // nameColumn
        // 
        this.nameColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.nameColumn.AppearanceCell.Options.UseFont = true;
        this.nameColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.nameColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.nameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.nameColumn.Caption = "Tkh Rech";
        this.nameColumn.ColumnEdit = this.valueEditor;
        this.nameColumn.FieldName = "bilTarikhDok";
        this.nameColumn.Name = "nameColumn";
        this.nameColumn.OptionsColumn.AllowEdit = false;
        this.nameColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.nameColumn.OptionsFilter.AllowAutoFilter = false;
        this.nameColumn.OptionsFilter.AllowFilter = false;
        this.nameColumn.Visible = true;
        this.nameColumn.VisibleIndex = 1;
        this.nameColumn.Width = 44;
        // 
        // valueEditor
        // 
        this.valueEditor.AutoHeight = false;
        this.valueEditor.Name = "valueEditor";
        // 
        // dateColumn
        // 
        this.dateColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.dateColumn.AppearanceCell.Options.UseFont = true;
        this.dateColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.dateColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.dateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dateColumn.Caption = "Pelanggan";
        this.dateColumn.FieldName = "txtNoPelanggan";
        this.dateColumn.Name = "dateColumn";
        this.dateColumn.OptionsColumn.AllowEdit = false;
        this.dateColumn.OptionsColumn.AllowFocus = false;
        this.dateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.dateColumn.OptionsColumn.ReadOnly = true;
        this.dateColumn.OptionsFilter.AllowAutoFilter = false;
        this.dateColumn.OptionsFilter.AllowFilter = false;
        this.dateColumn.Visible = true;
        this.dateColumn.VisibleIndex = 2;
        this.dateColumn.Width = 126;
        // 
        // approverColumn
        // 
        this.approverColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.approverColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.approverColumn.Caption = "Kod Jeni";
        this.approverColumn.FieldName = "arKodJenis";
        this.approverColumn.Name = "approverColumn";
        this.approverColumn.OptionsColumn.AllowEdit = false;
        this.approverColumn.OptionsColumn.AllowFocus = false;
        this.approverColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.approverColumn.OptionsFilter.AllowAutoFilter = false;
        this.approverColumn.OptionsFilter.AllowFilter = false;
        this.approverColumn.Visible = true;
        this.approverColumn.VisibleIndex = 3;
        this.approverColumn.Width = 41;
        // 
        // linePriceColumn
        // 
        this.linePriceColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.linePriceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.linePriceColumn.Caption = "Kod Agen";
        this.linePriceColumn.FieldName = "txtJenSyr";
        this.linePriceColumn.Name = "linePriceColumn";
        this.linePriceColumn.OptionsColumn.AllowEdit = false;
        this.linePriceColumn.OptionsColumn.AllowFocus = false;
        this.linePriceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.linePriceColumn.OptionsFilter.AllowAutoFilter = false;
        this.linePriceColumn.OptionsFilter.AllowFilter = false;
        this.linePriceColumn.Visible = true;
        this.linePriceColumn.VisibleIndex = 4;
        this.linePriceColumn.Width = 41;
        // 
        // approvedOnColumn
        // 
        this.approvedOnColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.approvedOnColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.approvedOnColumn.Caption = "Kod Projek";
        this.approvedOnColumn.FieldName = "txtKodPcp";
        this.approvedOnColumn.Name = "approvedOnColumn";
        this.approvedOnColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.approvedOnColumn.OptionsFilter.AllowAutoFilter = false;
        this.approvedOnColumn.OptionsFilter.AllowFilter = false;
        this.approvedOnColumn.Visible = true;
        this.approvedOnColumn.VisibleIndex = 5;
        this.approvedOnColumn.Width = 41;
        // 
        // lineColumn
        // 
        this.lineColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lineColumn.AppearanceCell.Options.UseFont = true;
        this.lineColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lineColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.lineColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lineColumn.Caption = "NoProj";
        this.lineColumn.ColumnEdit = this.remarksEditor;
        this.lineColumn.FieldName = "NoProj";
        this.lineColumn.Name = "lineColumn";
        this.lineColumn.OptionsColumn.AllowEdit = false;
        this.lineColumn.OptionsColumn.AllowFocus = false;
        this.lineColumn.OptionsColumn.ReadOnly = true;
        this.lineColumn.OptionsFilter.AllowAutoFilter = false;
        this.lineColumn.OptionsFilter.AllowFilter = false;
        this.lineColumn.Width = 38;
        // 
        // remarksEditor
        // 
        this.remarksEditor.Appearance.Options.UseTextOptions = true;
        this.remarksEditor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.remarksEditor.AutoHeight = false;
        this.remarksEditor.DisplayFormat.FormatString = "n2";
        this.remarksEditor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.remarksEditor.Mask.EditMask = "n2";
        this.remarksEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.remarksEditor.Name = "remarksEditor";
        // 
        // taxColumn
        // 
        this.taxColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.taxColumn.AppearanceCell.Options.UseFont = true;
        this.taxColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.taxColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.taxColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.taxColumn.Caption = "arCukai";
        this.taxColumn.ColumnEdit = this.codeEditor;
        this.taxColumn.DisplayFormat.FormatString = "n2";
        this.taxColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.taxColumn.FieldName = "arCukai";
        this.taxColumn.Name = "taxColumn";
        this.taxColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.taxColumn.OptionsFilter.AllowAutoFilter = false;
        this.taxColumn.OptionsFilter.AllowFilter = false;
        this.taxColumn.Visible = true;
        this.taxColumn.VisibleIndex = 6;
        this.taxColumn.Width = 40;
        // 
        // codeEditor
        // 
        this.codeEditor.AutoHeight = false;
        this.codeEditor.Mask.EditMask = "n2";
        this.codeEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.codeEditor.Name = "codeEditor";
        // 
        // codeColumn
        // 
        this.codeColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.codeColumn.AppearanceCell.Options.UseFont = true;
        this.codeColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.codeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.codeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.codeColumn.Caption = "arCaraBayar";
        this.codeColumn.ColumnEdit = this.repositoryCombo;
        this.codeColumn.FieldName = "arCaraBayar";
        this.codeColumn.Name = "codeColumn";
        this.codeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.codeColumn.OptionsFilter.AllowAutoFilter = false;
        this.codeColumn.OptionsFilter.AllowFilter = false;
        this.codeColumn.Visible = true;
        this.codeColumn.VisibleIndex = 8;
        this.codeColumn.Width = 40;
        // 
        // repositoryCombo
        // 
        this.repositoryCombo.AutoHeight = false;
        this.repositoryCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryCombo.Name = "repositoryCombo";
        // 
        // typeColumn
        // 
        this.typeColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.typeColumn.AppearanceCell.Options.UseFont = true;
        this.typeColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.typeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.typeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.typeColumn.Caption = "arPngKrj";
        this.typeColumn.ColumnEdit = this.nameEditor;
        this.typeColumn.DisplayFormat.FormatString = "n2";
        this.typeColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.typeColumn.FieldName = "arPngKrj";
        this.typeColumn.Name = "typeColumn";
        this.typeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.typeColumn.OptionsFilter.AllowAutoFilter = false;
        this.typeColumn.OptionsFilter.AllowFilter = false;
        this.typeColumn.Visible = true;
        this.typeColumn.VisibleIndex = 9;
        this.typeColumn.Width = 69;
        // 
        // nameEditor
        // 
        this.nameEditor.AutoHeight = false;
        this.nameEditor.Mask.EditMask = "n2";
        this.nameEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.nameEditor.Name = "nameEditor";
        // 
        // amountColumn
        // 
        this.amountColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.amountColumn.AppearanceCell.Options.UseFont = true;
        this.amountColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.amountColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.amountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.amountColumn.Caption = "Jumlah";
        this.amountColumn.ColumnEdit = this.amountEditor;
        this.amountColumn.DisplayFormat.FormatString = "n2";
        this.amountColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountColumn.FieldName = "arJumlah";
        this.amountColumn.Name = "amountColumn";
        this.amountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.amountColumn.OptionsFilter.AllowAutoFilter = false;
        this.amountColumn.OptionsFilter.AllowFilter = false;
        this.amountColumn.Visible = true;
        this.amountColumn.VisibleIndex = 10;
        this.amountColumn.Width = 31;
        // 
        // amountEditor
        // 
        this.amountEditor.AutoHeight = false;
        this.amountEditor.Mask.EditMask = "n2";
        this.amountEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.amountEditor.Name = "amountEditor";
        // 
        // anchorColumn
        // 
        this.anchorColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.anchorColumn.AppearanceCell.Options.UseFont = true;
        this.anchorColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.anchorColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.anchorColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.anchorColumn.Caption = "InStock";
        this.anchorColumn.DisplayFormat.FormatString = "n2";
        this.anchorColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.anchorColumn.FieldName = "InStock";
        this.anchorColumn.Name = "anchorColumn";
        this.anchorColumn.OptionsColumn.AllowEdit = false;
        this.anchorColumn.OptionsColumn.AllowFocus = false;
        this.anchorColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.anchorColumn.OptionsColumn.ReadOnly = true;
        this.anchorColumn.OptionsFilter.AllowAutoFilter = false;
        this.anchorColumn.OptionsFilter.AllowFilter = false;
        this.anchorColumn.Visible = true;
        this.anchorColumn.VisibleIndex = 11;
        this.anchorColumn.Width = 90;
        // 
        // extraColumn
        // 
        this.extraColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.extraColumn.AppearanceCell.Options.UseFont = true;
        this.extraColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.extraColumn.Caption = "HToHang";
        this.extraColumn.ColumnEdit = this.noteEditor;
        this.extraColumn.DisplayFormat.FormatString = "c";
        this.extraColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.extraColumn.FieldName = "HToHang";
        this.extraColumn.Name = "extraColumn";
        this.extraColumn.OptionsColumn.AllowEdit = false;
        this.extraColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.extraColumn.OptionsColumn.ReadOnly = true;
        this.extraColumn.OptionsFilter.AllowAutoFilter = false;
        this.extraColumn.OptionsFilter.AllowFilter = false;
        this.extraColumn.OptionsFilter.ImmediateUpdateAutoFilter = false;
        this.extraColumn.Visible = true;
        this.extraColumn.VisibleIndex = 12;
        this.extraColumn.Width = 32;
        // 
        // noteEditor
        // 
        this.noteEditor.AutoHeight = false;
        this.noteEditor.Mask.EditMask = "n2";
        this.noteEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.noteEditor.Name = "noteEditor";
        // 
        // flagColumn
        // 
        this.flagColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.flagColumn.AppearanceCell.Options.UseFont = true;
        this.flagColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.flagColumn.AppearanceHeader.Options.UseFont = true;
        this.flagColumn.Caption = "Monle";
        this.flagColumn.FieldName = "Monle";
        this.flagColumn.Name = "flagColumn";
        // 
        // historyDateColumn
        // 
        this.historyDateColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.historyDateColumn.AppearanceCell.Options.UseFont = true;
        this.historyDateColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.historyDateColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.historyDateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.historyDateColumn.Caption = "Amt Lot";
        this.historyDateColumn.ColumnEdit = this.historyNoteEditor;
        this.historyDateColumn.DisplayFormat.FormatString = "n2";
        this.historyDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.historyDateColumn.FieldName = "jumlahLot";
        this.historyDateColumn.Name = "historyDateColumn";
        this.historyDateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.historyDateColumn.OptionsFilter.AllowAutoFilter = false;
        this.historyDateColumn.OptionsFilter.AllowFilter = false;
        this.historyDateColumn.Width = 26;
        // 
        // historyNoteEditor
        // 
        this.historyNoteEditor.AutoHeight = false;
        this.historyNoteEditor.Name = "historyNoteEditor";
        // 
        // historyUserColumn
        // 
        this.historyUserColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.historyUserColumn.AppearanceCell.Options.UseFont = true;
        this.historyUserColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.historyUserColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.historyUserColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.historyUserColumn.Caption = "Bing";
        this.historyUserColumn.ColumnEdit = this.historyCodeEditor;
        this.historyUserColumn.DisplayFormat.FormatString = "n2";
        this.historyUserColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.historyUserColumn.FieldName = "bingKosong";
        this.historyUserColumn.Name = "historyUserColumn";
        this.historyUserColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.historyUserColumn.OptionsFilter.AllowAutoFilter = false;
        this.historyUserColumn.OptionsFilter.AllowFilter = false;
        this.historyUserColumn.Width = 26;
        // 
        // historyCodeEditor
        // 
        this.historyCodeEditor.AutoHeight = false;
        this.historyCodeEditor.Name = "historyCodeEditor";
        // 
        // historyActionColumn
        // 
        this.historyActionColumn.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.historyActionColumn.AppearanceCell.Options.UseFont = true;
        this.historyActionColumn.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.historyActionColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.historyActionColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.historyActionColumn.Caption = "Tank";
        this.historyActionColumn.ColumnEdit = this.historyAmountEditor;
        this.historyActionColumn.DisplayFormat.FormatString = "n2";
        this.historyActionColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.historyActionColumn.FieldName = "tankKosong";
        this.historyActionColumn.Name = "historyActionColumn";
        this.historyActionColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.historyActionColumn.OptionsFilter.AllowAutoFilter = false;
        this.historyActionColumn.OptionsFilter.AllowFilter = false;
        this.historyActionColumn.Width = 26;
        // 
        // historyAmountEditor
        // 
        this.historyAmountEditor.AutoHeight = false;
        this.historyAmountEditor.Name = "historyAmountEditor";
        // 
        // levelColumn
        // 
        this.levelColumn.Caption = "Kod_Akaun";
        this.levelColumn.FieldName = "Kod_Akaun";
        this.levelColumn.Name = "levelColumn";
        // 
        // reviewerColumn
        // 
        this.reviewerColumn.Caption = "NoPelanggan";
        this.reviewerColumn.FieldName = "NoPelanggan";
        this.reviewerColumn.Name = "reviewerColumn";
        // 
        // commentColumn
        // 
        this.commentColumn.Caption = "NoPenjual";
        this.commentColumn.FieldName = "NoPenjual";
        this.commentColumn.Name = "commentColumn";
        // 
        // verdictColumn
        // 
        this.verdictColumn.Caption = "NoAgen";
        this.verdictColumn.FieldName = "NoAgen";
        this.verdictColumn.Name = "verdictColumn";
        // 
        // lineDateColumn
        // 
        this.lineDateColumn.Caption = "No_Rujukan";
        this.lineDateColumn.FieldName = "No_Rujukan";
        this.lineDateColumn.Name = "lineDateColumn";
        // 
        // lineCodeColumn
        // 
        this.lineCodeColumn.Caption = "KodCaraByr";
        this.lineCodeColumn.FieldName = "KodCaraByr";
        this.lineCodeColumn.Name = "lineCodeColumn";
        // 
        // lineNameColumn
        // 
        this.lineNameColumn.Caption = "KodCukai";
        this.lineNameColumn.FieldName = "KodCukai";
        this.lineNameColumn.Name = "lineNameColumn";
        // 
        // lineQtyColumn
        // 
        this.lineQtyColumn.Caption = "KodKawasan";
        this.lineQtyColumn.FieldName = "KodKawasan";
        this.lineQtyColumn.Name = "lineQtyColumn";
        // 
        // attachNameColumn
        // 
        this.attachNameColumn.Caption = "arSiri";
        this.attachNameColumn.FieldName = "arSiri";
        this.attachNameColumn.Name = "attachNameColumn";
        // 
        // attachSizeColumn
        // 
        this.attachSizeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.attachSizeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.attachSizeColumn.Caption = "Kuantiti";
        this.attachSizeColumn.DisplayFormat.FormatString = "n2";
        this.attachSizeColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.attachSizeColumn.FieldName = "txtKuantiti";
        this.attachSizeColumn.Name = "attachSizeColumn";
        this.attachSizeColumn.OptionsColumn.AllowEdit = false;
        this.attachSizeColumn.OptionsColumn.AllowFocus = false;
        this.attachSizeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.attachSizeColumn.OptionsFilter.AllowAutoFilter = false;
        this.attachSizeColumn.OptionsFilter.AllowFilter = false;
        this.attachSizeColumn.Visible = true;
        this.attachSizeColumn.VisibleIndex = 7;
        this.attachSizeColumn.Width = 40;
        // 
        // attachTypeColumn
        // 
        this.attachTypeColumn.Caption = "Ids";
        this.attachTypeColumn.DisplayFormat.FormatString = "n2";
        this.attachTypeColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.attachTypeColumn.FieldName = "txtIds";
        this.attachTypeColumn.Name = "attachTypeColumn";
        this.attachTypeColumn.OptionsColumn.AllowEdit = false;
        this.attachTypeColumn.OptionsColumn.ReadOnly = true;
        // 
        // attachDateColumn
        // 
        this.attachDateColumn.Caption = "KodInDokAktif";
        this.attachDateColumn.FieldName = "KodInDokAktif";
        this.attachDateColumn.Name = "attachDateColumn";
        // 
        // contactNameColumn
        // 
        this.contactNameColumn.Caption = "Adjusted";
        this.contactNameColumn.FieldName = "Adjusted";
        this.contactNameColumn.Name = "contactNameColumn";
        // 
        // contactPhoneColumn
        // 
        this.contactPhoneColumn.AppearanceCell.Options.UseTextOptions = true;
        this.contactPhoneColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.contactPhoneColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.contactPhoneColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.contactPhoneColumn.Caption = "Tarikh Persediaan";
        this.contactPhoneColumn.ColumnEdit = this.gridDateEditor;
        this.contactPhoneColumn.FieldName = "txtTarikhPersediaan";
        this.contactPhoneColumn.Name = "contactPhoneColumn";
        this.contactPhoneColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.contactPhoneColumn.OptionsFilter.AllowAutoFilter = false;
        this.contactPhoneColumn.OptionsFilter.AllowFilter = false;
        this.contactPhoneColumn.Visible = true;
        this.contactPhoneColumn.VisibleIndex = 13;
        // 
        // gridDateEditor
        // 
        this.gridDateEditor.AutoHeight = false;
        this.gridDateEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.gridDateEditor.Name = "gridDateEditor";
        this.gridDateEditor.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        // 
        // taxDateColumn
        // 
        this.taxDateColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.taxDateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.taxDateColumn.Caption = "Tarikh Cukai";
        this.taxDateColumn.FieldName = "txtTarikhCukai";
        this.taxDateColumn.Name = "taxDateColumn";
        this.taxDateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.taxDateColumn.OptionsFilter.AllowAutoFilter = false;
        this.taxDateColumn.OptionsFilter.AllowFilter = false;
        this.taxDateColumn.Visible = true;
        this.taxDateColumn.VisibleIndex = 14;
        // 
        // archiveDateColumn
        // 
        this.archiveDateColumn.Caption = "Username";
        this.archiveDateColumn.FieldName = "arUsername";
        this.archiveDateColumn.Name = "archiveDateColumn";
        // 
        // archiveByColumn
        // 
        this.archiveByColumn.Caption = "arjumlahtertakluk";
        this.archiveByColumn.FieldName = "arjumlahtertakluk";
        this.archiveByColumn.Name = "arjumlahtertakluk";
        // 
        // buttonPanel
        // 
        this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.buttonPanel.Controls.Add(this.validateButton);
        this.buttonPanel.Controls.Add(this.importButton);
        this.buttonPanel.Controls.Add(this.removeLineButton);
        this.buttonPanel.Controls.Add(this.addButton2);
        this.buttonPanel.Controls.Add(this.editButton2);
        this.buttonPanel.Controls.Add(this.primaryActionButton);
        this.buttonPanel.Controls.Add(this.contentPanel);
        this.buttonPanel.Controls.Add(this.submitButton);
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.buttonPanel.Location = new System.Drawing.Point(0, 99);
        this.buttonPanel.Name = "buttonPanel";
        this.buttonPanel.Size = new System.Drawing.Size(912, 36);
        this.buttonPanel.TabIndex = 1;
        // 
        // validateButton
        // 
        this.validateButton.Image = ((System.Drawing.Image)(resources.GetObject("crm.Image")));
        this.validateButton.Location = new System.Drawing.Point(571, 6);
        this.validateButton.Name = "validateButton";
        this.validateButton.Size = new System.Drawing.Size(116, 24);
        this.validateButton.TabIndex = 6;
        this.validateButton.Text = "&Padam Item";
        this.validateButton.Click += new System.EventHandler(this.ImportSelected);
        // 
        // importButton
        // 
        this.importButton.Image = ((System.Drawing.Image)(resources.GetObject("crl.Image")));
        this.importButton.Location = new System.Drawing.Point(469, 6);
        this.importButton.Name = "importButton";
        this.importButton.Size = new System.Drawing.Size(97, 24);
        this.importButton.TabIndex = 5;
        this.importButton.Text = "&Paparan Bayar";
        this.importButton.Click += new System.EventHandler(this.SaveClick);
        // 
        // removeLineButton
        // 
        this.removeLineButton.Image = ((System.Drawing.Image)(resources.GetObject("crc.Image")));
        this.removeLineButton.Location = new System.Drawing.Point(367, 6);
        this.removeLineButton.Name = "removeLineButton";
        this.removeLineButton.Size = new System.Drawing.Size(97, 24);
        this.removeLineButton.TabIndex = 4;
        this.removeLineButton.Text = "&Tambah Item";
        this.removeLineButton.Click += new System.EventHandler(this.SaveCurrentRecord);
        // 
        // addButton2
        // 
        this.addButton2.Image = ((System.Drawing.Image)(resources.GetObject("coz.Image")));
        this.addButton2.Location = new System.Drawing.Point(7, 6);
        this.addButton2.Name = "addButton2";
        this.addButton2.Size = new System.Drawing.Size(84, 24);
        this.addButton2.TabIndex = 0;
        this.addButton2.Text = "Satu Muka";
        this.addButton2.Click += new System.EventHandler(this.OnNewClick);
        this.addButton2.Enter += new System.EventHandler(this.OpenBlankPanelA);
        // 
        // editButton2
        // 
        this.editButton2.Image = ((System.Drawing.Image)(resources.GetObject("coy.Image")));
        this.editButton2.Location = new System.Drawing.Point(277, 6);
        this.editButton2.Name = "editButton2";
        this.editButton2.Size = new System.Drawing.Size(84, 24);
        this.editButton2.TabIndex = 3;
        this.editButton2.Text = "&Simpan";
        this.editButton2.Click += new System.EventHandler(this.OnOpenClick);
        this.editButton2.Enter += new System.EventHandler(this.OpenBlankPanelD);
        // 
        // primaryActionButton
        // 
        this.primaryActionButton.Image = ((System.Drawing.Image)(resources.GetObject("cnv.Image")));
        this.primaryActionButton.Location = new System.Drawing.Point(187, 6);
        this.primaryActionButton.Name = "primaryActionButton";
        this.primaryActionButton.Size = new System.Drawing.Size(84, 24);
        this.primaryActionButton.TabIndex = 2;
        this.primaryActionButton.Text = "&Buang";
        this.primaryActionButton.Click += new System.EventHandler(this.OnSaveClick);
        this.primaryActionButton.Enter += new System.EventHandler(this.OpenBlankPanelC);
        // 
        // contentPanel
        // 
        this.contentPanel.Controls.Add(this.secondaryButton);
        this.contentPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.contentPanel.Location = new System.Drawing.Point(810, 0);
        this.contentPanel.Name = "contentPanel";
        this.contentPanel.Size = new System.Drawing.Size(102, 36);
        this.contentPanel.TabIndex = 7;
        // 
        // secondaryButton
        // 
        this.secondaryButton.Image = ((System.Drawing.Image)(resources.GetObject("cnw.Image")));
        this.secondaryButton.Location = new System.Drawing.Point(12, 6);
        this.secondaryButton.Name = "secondaryButton";
        this.secondaryButton.Size = new System.Drawing.Size(84, 24);
        this.secondaryButton.TabIndex = 0;
        this.secondaryButton.Text = "Keluar";
        this.secondaryButton.Click += new System.EventHandler(this.OnCloseClick);
        this.secondaryButton.Enter += new System.EventHandler(this.OpenBlankPanelE);
        // 
        // submitButton
        // 
        this.submitButton.Image = ((System.Drawing.Image)(resources.GetObject("cnx.Image")));
        this.submitButton.Location = new System.Drawing.Point(97, 6);
        this.submitButton.Name = "submitButton";
        this.submitButton.Size = new System.Drawing.Size(84, 24);
        this.submitButton.TabIndex = 1;
        this.submitButton.Text = "&Bersih";
        this.submitButton.Click += new System.EventHandler(this.OnGenerateClick);
        this.submitButton.Enter += new System.EventHandler(this.OpenBlankPanelB);
        // 
        // refreshTimer
        // 
        this.refreshTimer.Enabled = true;
        this.refreshTimer.Interval = 1000;
        this.refreshTimer.Tick += new System.EventHandler(this.ShowCurrentTime);
        // 
        // topPanel
        // 
        this.topPanel.Controls.Add(this.statusComboBox);
        this.topPanel.Controls.Add(this.archiveButton);
        this.topPanel.Controls.Add(this.archiveLabel);
        this.topPanel.Controls.Add(this.bankNameEdit);
        this.topPanel.Controls.Add(this.leftPanel);
        this.topPanel.Controls.Add(this.typeCombo);
        this.topPanel.Controls.Add(this.approvalLabel);
        this.topPanel.Controls.Add(this.buttonPanel);
        this.topPanel.Controls.Add(this.categoryCombo2);
        this.topPanel.Controls.Add(this.descriptionEdit);
        this.topPanel.Controls.Add(this.hintLabel);
        this.topPanel.Controls.Add(this.rateLabel);
        this.topPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.topPanel.Location = new System.Drawing.Point(0, 335);
        this.topPanel.Name = "topPanel";
        this.topPanel.Size = new System.Drawing.Size(912, 135);
        this.topPanel.TabIndex = 2;
        // 
        // statusComboBox
        // 
        this.statusComboBox.Location = new System.Drawing.Point(184, 25);
        this.statusComboBox.Name = "statusComboBox";
        this.statusComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.statusComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.statusComboBox.Properties.ValidateOnEnterKey = true;
        this.statusComboBox.Size = new System.Drawing.Size(67, 20);
        this.statusComboBox.TabIndex = 106;
        this.statusComboBox.Visible = false;
        // 
        // archiveButton
        // 
        this.archiveButton.Image = ((System.Drawing.Image)(resources.GetObject("cst.Image")));
        this.archiveButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.archiveButton.Location = new System.Drawing.Point(246, 2);
        this.archiveButton.Name = "archiveButton";
        this.archiveButton.Size = new System.Drawing.Size(27, 23);
        this.archiveButton.TabIndex = 78;
        this.archiveButton.TabStop = false;
        this.archiveButton.Click += new System.EventHandler(this.PickTextValue);
        // 
        // archiveLabel
        // 
        this.archiveLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.archiveLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.archiveLabel.Location = new System.Drawing.Point(13, 6);
        this.archiveLabel.Name = "archiveLabel";
        this.archiveLabel.Size = new System.Drawing.Size(65, 14);
        this.archiveLabel.TabIndex = 77;
        this.archiveLabel.Text = "Nama Bank";
        // 
        // bankNameEdit
        // 
        this.bankNameEdit.Location = new System.Drawing.Point(82, 3);
        this.bankNameEdit.Name = "bankNameEdit";
        this.bankNameEdit.Properties.MaxLength = 46;
        this.bankNameEdit.Properties.ValidateOnEnterKey = true;
        this.bankNameEdit.Size = new System.Drawing.Size(160, 20);
        this.bankNameEdit.TabIndex = 76;
        // 
        // leftPanel
        // 
        this.leftPanel.Controls.Add(this.downloadButton);
        this.leftPanel.Controls.Add(this.downloadLabel);
        this.leftPanel.Controls.Add(this.amountEdit3);
        this.leftPanel.Controls.Add(this.statusLabel2);
        this.leftPanel.Controls.Add(this.attachButton);
        this.leftPanel.Controls.Add(this.printPreviewButton);
        this.leftPanel.Controls.Add(this.quantityEdit2);
        this.leftPanel.Controls.Add(this.moveUpButton);
        this.leftPanel.Controls.Add(this.undoButton);
        this.leftPanel.Controls.Add(this.applyButton);
        this.leftPanel.Controls.Add(this.browseButton);
        this.leftPanel.Controls.Add(this.amountEdit2);
        this.leftPanel.Controls.Add(this.baseEdit);
        this.leftPanel.Controls.Add(this.commissionEdit);
        this.leftPanel.Controls.Add(this.amountEdit);
        this.leftPanel.Controls.Add(this.adjustmentEdit);
        this.leftPanel.Controls.Add(this.commissionPercentEdit);
        this.leftPanel.Controls.Add(this.titleLabel);
        this.leftPanel.Controls.Add(this.noteCaption);
        this.leftPanel.Controls.Add(this.quantityCaption);
        this.leftPanel.Controls.Add(this.paymentCaption);
        this.leftPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.leftPanel.Location = new System.Drawing.Point(372, 0);
        this.leftPanel.Name = "leftPanel";
        this.leftPanel.Size = new System.Drawing.Size(540, 99);
        this.leftPanel.TabIndex = 0;
        // 
        // downloadButton
        // 
        this.downloadButton.Image = ((System.Drawing.Image)(resources.GetObject("csm.Image")));
        this.downloadButton.Location = new System.Drawing.Point(507, 28);
        this.downloadButton.Name = "downloadButton";
        this.downloadButton.Size = new System.Drawing.Size(27, 23);
        this.downloadButton.TabIndex = 118;
        this.downloadButton.TabStop = false;
        this.downloadButton.Click += new System.EventHandler(this.EditDescription);
        // 
        // downloadLabel
        // 
        this.downloadLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.downloadLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.downloadLabel.Location = new System.Drawing.Point(300, 32);
        this.downloadLabel.Name = "downloadLabel";
        this.downloadLabel.Size = new System.Drawing.Size(103, 13);
        this.downloadLabel.TabIndex = 117;
        this.downloadLabel.Text = "Bayaran Caj Overstay";
        // 
        // amountEdit3
        // 
        this.amountEdit3.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.amountEdit3.Enabled = false;
        this.amountEdit3.Location = new System.Drawing.Point(409, 29);
        this.amountEdit3.Name = "amountEdit3";
        this.amountEdit3.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
        this.amountEdit3.Properties.Appearance.Options.UseBackColor = true;
        this.amountEdit3.Properties.Appearance.Options.UseTextOptions = true;
        this.amountEdit3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.amountEdit3.Properties.DisplayFormat.FormatString = "n2";
        this.amountEdit3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.amountEdit3.Properties.Mask.EditMask = "n2";
        this.amountEdit3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.amountEdit3.Size = new System.Drawing.Size(96, 20);
        this.amountEdit3.TabIndex = 116;
        // 
        // statusLabel2
        // 
        this.statusLabel2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.statusLabel2.Appearance.ForeColor = System.Drawing.Color.DimGray;
        this.statusLabel2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.statusLabel2.Location = new System.Drawing.Point(383, 56);
        this.statusLabel2.Name = "statusLabel2";
        this.statusLabel2.Size = new System.Drawing.Size(151, 19);
        this.statusLabel2.TabIndex = 103;
        this.statusLabel2.Text = "Diskaun Peratus Semua Item";
        // 
        // attachButton
        // 
        this.attachButton.Location = new System.Drawing.Point(308, 51);
        this.attachButton.Name = "attachButton";
        this.attachButton.Size = new System.Drawing.Size(69, 23);
        this.attachButton.TabIndex = 102;
        this.attachButton.TabStop = false;
        this.attachButton.Text = "0.00 %";
        this.attachButton.Click += new System.EventHandler(this.PostRecord);
        // 
        // printPreviewButton
        // 
        this.printPreviewButton.Image = ((System.Drawing.Image)(resources.GetObject("crz.Image")));
        this.printPreviewButton.Location = new System.Drawing.Point(97, 51);
        this.printPreviewButton.Name = "printPreviewButton";
        this.printPreviewButton.Size = new System.Drawing.Size(28, 23);
        this.printPreviewButton.TabIndex = 15;
        this.printPreviewButton.TabStop = false;
        this.printPreviewButton.Text = "Caj Penghantaran";
        this.printPreviewButton.ToolTip = "Caj Penghantaran";
        this.printPreviewButton.Click += new System.EventHandler(this.SaveRecord);
        // 
        // quantityEdit2
        // 
        this.quantityEdit2.EditValue = new decimal(new int[] {
        0,
        0,
        0,
        0});
        this.quantityEdit2.Enabled = false;
        this.quantityEdit2.Location = new System.Drawing.Point(353, 6);
        this.quantityEdit2.Name = "quantityEdit2";
        this.quantityEdit2.Properties.Appearance.Options.UseTextOptions = true;
        this.quantityEdit2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.quantityEdit2.Properties.DisplayFormat.FormatString = "n2";
        this.quantityEdit2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.quantityEdit2.Properties.Mask.EditMask = "n2";
        this.quantityEdit2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.quantityEdit2.Size = new System.Drawing.Size(50, 20);
        this.quantityEdit2.TabIndex = 1;
        // 
        // moveUpButton
        // 
        this.moveUpButton.Image = ((System.Drawing.Image)(resources.GetObject("crh.Image")));
        this.moveUpButton.Location = new System.Drawing.Point(70, 51);
        this.moveUpButton.Name = "moveUpButton";
        this.moveUpButton.Size = new System.Drawing.Size(27, 23);
        this.moveUpButton.TabIndex = 12;
        this.moveUpButton.TabStop = false;
        this.moveUpButton.Click += new System.EventHandler(this.EditRemarksDialog);
        // 
        // undoButton
        // 
        this.undoButton.Image = ((System.Drawing.Image)(resources.GetObject("cqf.Image")));
        this.undoButton.Location = new System.Drawing.Point(255, 51);
        this.undoButton.Name = "undoButton";
        this.undoButton.Size = new System.Drawing.Size(27, 23);
        this.undoButton.TabIndex = 14;
        this.undoButton.TabStop = false;
        this.undoButton.Click += new System.EventHandler(this.EditCiwField);
        // 
        // applyButton
        // 
        this.applyButton.Image = ((System.Drawing.Image)(resources.GetObject("cqg.Image")));
        this.applyButton.Location = new System.Drawing.Point(255, 28);
        this.applyButton.Name = "applyButton";
        this.applyButton.Size = new System.Drawing.Size(27, 23);
        this.applyButton.TabIndex = 10;
        this.applyButton.TabStop = false;
        this.applyButton.Click += new System.EventHandler(this.EditCivField);
        // 
        // browseButton
        // 
        this.browseButton.Image = ((System.Drawing.Image)(resources.GetObject("cqe.Image")));
        this.browseButton.Location = new System.Drawing.Point(255, 5);
        this.browseButton.Name = "browseButton";
        this.browseButton.Size = new System.Drawing.Size(27, 23);
        this.browseButton.TabIndex = 6;
        this.browseButton.TabStop = false;
        this.browseButton.Click += new System.EventHandler(this.EditCiuField);
        // 
        // typeCombo
        // 
        this.typeCombo.EditValue = "CBDYR";
        this.typeCombo.Location = new System.Drawing.Point(82, 25);
        this.typeCombo.Name = "typeCombo";
        this.typeCombo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.typeCombo.Properties.Appearance.Options.UseFont = true;
        this.typeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.typeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.typeCombo.Size = new System.Drawing.Size(96, 20);
        this.typeCombo.TabIndex = 7;
        this.typeCombo.SelectedIndexChanged += new System.EventHandler(this.UpdateFieldVisibility);
        this.typeCombo.EditValueChanged += new System.EventHandler(this.RefreshAll);
        // 
        // approvalLabel
        // 
        this.approvalLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.approvalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.approvalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.approvalLabel.Location = new System.Drawing.Point(7, 28);
        this.approvalLabel.Name = "approvalLabel";
        this.approvalLabel.Size = new System.Drawing.Size(71, 13);
        this.approvalLabel.TabIndex = 6;
        this.approvalLabel.Text = "Nama Pelanggan";
        // 
        // categoryCombo2
        // 
        this.categoryCombo2.Location = new System.Drawing.Point(82, 48);
        this.categoryCombo2.Name = "categoryCombo2";
        this.categoryCombo2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.categoryCombo2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.categoryCombo2.Properties.ValidateOnEnterKey = true;
        this.categoryCombo2.Size = new System.Drawing.Size(96, 20);
        this.categoryCombo2.TabIndex = 9;
        this.categoryCombo2.SelectedIndexChanged += new System.EventHandler(this.OnClearClick);
        this.categoryCombo2.Enter += new System.EventHandler(this.OpenPanelUe);
        // 
        // descriptionEdit
        // 
        this.descriptionEdit.Location = new System.Drawing.Point(82, 71);
        this.descriptionEdit.Name = "descriptionEdit";
        this.descriptionEdit.Size = new System.Drawing.Size(191, 20);
        this.descriptionEdit.TabIndex = 11;
        this.descriptionEdit.EditValueChanged += new System.EventHandler(this.OnNoteChanged);
        this.descriptionEdit.Enter += new System.EventHandler(this.OpenPanelTpAlt);
        // 
        // hintLabel
        // 
        this.hintLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.hintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.hintLabel.Location = new System.Drawing.Point(15, 51);
        this.hintLabel.Name = "hintLabel";
        this.hintLabel.Size = new System.Drawing.Size(63, 13);
        this.hintLabel.TabIndex = 8;
        this.hintLabel.Text = "Kod Agensi";
        // 
        // rateLabel
        // 
        this.rateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.rateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.rateLabel.Location = new System.Drawing.Point(3, 74);
        this.rateLabel.Name = "rateLabel";
        this.rateLabel.Size = new System.Drawing.Size(75, 13);
        this.rateLabel.TabIndex = 10;
        this.rateLabel.Text = "No. Kenderaan";
        // 
        // approveButton
        // 
        this.approveButton.Location = new System.Drawing.Point(382, 4);
        this.approveButton.Name = "approveButton";
        this.approveButton.Size = new System.Drawing.Size(74, 23);
        this.approveButton.TabIndex = 5;
        this.approveButton.TabStop = false;
        this.approveButton.Text = "P&aparan";
        this.approveButton.Click += new System.EventHandler(this.PostSelectedRow);
        // 
        // editButton
        // 
        this.editButton.Location = new System.Drawing.Point(82, 4);
        this.editButton.Name = "editButton";
        this.editButton.Size = new System.Drawing.Size(74, 23);
        this.editButton.TabIndex = 1;
        this.editButton.TabStop = false;
        this.editButton.Text = "Cari";
        this.editButton.Click += new System.EventHandler(this.EditSelectedRow);
        // 
        // approveButton2
        // 
        this.approveButton2.Location = new System.Drawing.Point(307, 4);
        this.approveButton2.Name = "approveButton2";
        this.approveButton2.Size = new System.Drawing.Size(74, 23);
        this.approveButton2.TabIndex = 4;
        this.approveButton2.TabStop = false;
        this.approveButton2.Text = "&Bill Tertangguh";
        this.approveButton2.Click += new System.EventHandler(this.ShowNavigator);
        // 
        // moveDownButton
        // 
        this.moveDownButton.Location = new System.Drawing.Point(232, 4);
        this.moveDownButton.Name = "moveDownButton";
        this.moveDownButton.Size = new System.Drawing.Size(74, 23);
        this.moveDownButton.TabIndex = 3;
        this.moveDownButton.TabStop = false;
        this.moveDownButton.Text = "Bil Rekod";
        this.moveDownButton.Click += new System.EventHandler(this.OpenSelectedRowDetail);
        // 
        // addLineButton
        // 
        this.addLineButton.Image = ((System.Drawing.Image)(resources.GetObject("crb.Image")));
        this.addLineButton.Location = new System.Drawing.Point(237, 80);
        this.addLineButton.Name = "addLineButton";
        this.addLineButton.Size = new System.Drawing.Size(27, 23);
        this.addLineButton.TabIndex = 13;
        this.addLineButton.TabStop = false;
        this.addLineButton.Click += new System.EventHandler(this.EditRecordDialog);
        // 
        // customerLabel
        // 
        this.customerLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.customerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.customerLabel.Location = new System.Drawing.Point(4, 84);
        this.customerLabel.Name = "customerLabel";
        this.customerLabel.Size = new System.Drawing.Size(76, 13);
        this.customerLabel.TabIndex = 11;
        this.customerLabel.Text = "No. Bekas / Tong";
        // 
        // ownerLookup
        // 
        this.ownerLookup.Location = new System.Drawing.Point(82, 81);
        this.ownerLookup.Name = "ownerLookup";
        this.ownerLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.ownerLookup.Properties.NullText = "";
        this.ownerLookup.Size = new System.Drawing.Size(149, 20);
        this.ownerLookup.TabIndex = 12;
        this.ownerLookup.EditValueChanged += new System.EventHandler(this.OnLookupValueChanged);
        this.ownerLookup.Enter += new System.EventHandler(this.OpenPanelSy);
        this.ownerLookup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShowLookupOnF3);
        // 
        // resetButton
        // 
        this.resetButton.Image = ((System.Drawing.Image)(resources.GetObject("cqo.Image")));
        this.resetButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.resetButton.Location = new System.Drawing.Point(266, 80);
        this.resetButton.Name = "resetButton";
        this.resetButton.Size = new System.Drawing.Size(27, 23);
        this.resetButton.TabIndex = 14;
        this.resetButton.TabStop = false;
        this.resetButton.Click += new System.EventHandler(this.OpenLookupDialog);
        // 
        // rightPanel
        // 
        this.rightPanel.Controls.Add(this.searchEdit);
        this.rightPanel.Controls.Add(this.duplicateButton);
        this.rightPanel.Controls.Add(this.codeEdit3);
        this.rightPanel.Controls.Add(this.linesCaption);
        this.rightPanel.Controls.Add(this.totalsCaption);
        this.rightPanel.Controls.Add(this.quantityEdit);
        this.rightPanel.Controls.Add(this.percentEdit);
        this.rightPanel.Controls.Add(this.ownerLabel);
        this.rightPanel.Controls.Add(this.addLineButton);
        this.rightPanel.Controls.Add(this.totalLabel);
        this.rightPanel.Controls.Add(this.dateLabel);
        this.rightPanel.Controls.Add(this.customerLabel);
        this.rightPanel.Controls.Add(this.statusLabel3);
        this.rightPanel.Controls.Add(this.codeLabel);
        this.rightPanel.Controls.Add(this.ownerLookup);
        this.rightPanel.Controls.Add(this.resetButton);
        this.rightPanel.Controls.Add(this.codeEdit);
        this.rightPanel.Controls.Add(this.codeTextBox);
        this.rightPanel.Controls.Add(this.timeEdit);
        this.rightPanel.Controls.Add(this.dateEdit);
        this.rightPanel.Controls.Add(this.categoryCombo);
        this.rightPanel.Controls.Add(this.customerLookup);
        this.rightPanel.Controls.Add(this.codeEdit2);
        this.rightPanel.Controls.Add(this.rateEdit);
        this.rightPanel.Controls.Add(this.printButton);
        this.rightPanel.Controls.Add(this.statusMessageLabel);
        this.rightPanel.Controls.Add(this.branchEdit);
        this.rightPanel.Controls.Add(this.programEdit);
        this.rightPanel.Controls.Add(this.rateCodeEdit);
        this.rightPanel.Controls.Add(this.modeEdit);
        this.rightPanel.Controls.Add(this.totalEdit);
        this.rightPanel.Controls.Add(this.costButton);
        this.rightPanel.Controls.Add(this.marginButton);
        this.rightPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.rightPanel.Location = new System.Drawing.Point(0, 0);
        this.rightPanel.Name = "rightPanel";
        this.rightPanel.Size = new System.Drawing.Size(912, 138);
        this.rightPanel.TabIndex = 0;
        // 
        // searchEdit
        // 
        this.searchEdit.Location = new System.Drawing.Point(82, 57);
        this.searchEdit.Name = "searchEdit";
        this.searchEdit.Properties.MaxLength = 46;
        this.searchEdit.Properties.ValidateOnEnterKey = true;
        this.searchEdit.Size = new System.Drawing.Size(149, 20);
        this.searchEdit.TabIndex = 9;
        this.searchEdit.Enter += new System.EventHandler(this.HandleSaveClick);
        this.searchEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleLookupKeyDown);
        this.searchEdit.Leave += new System.EventHandler(this.HideSearchBox);
        // 
        // duplicateButton
        // 
        this.duplicateButton.Image = ((System.Drawing.Image)(resources.GetObject("crj.Image")));
        this.duplicateButton.Location = new System.Drawing.Point(237, 56);
        this.duplicateButton.Name = "duplicateButton";
        this.duplicateButton.Size = new System.Drawing.Size(27, 23);
        this.duplicateButton.TabIndex = 9;
        this.duplicateButton.TabStop = false;
        this.duplicateButton.ToolTip = "Maklumat Pelanggan";
        this.duplicateButton.Click += new System.EventHandler(this.OnApplyClicked);
        // 
        // codeEdit3
        // 
        this.codeEdit3.Location = new System.Drawing.Point(224, 112);
        this.codeEdit3.Name = "codeEdit3";
        this.codeEdit3.Properties.MaxLength = 46;
        this.codeEdit3.Properties.ValidateOnEnterKey = true;
        this.codeEdit3.Size = new System.Drawing.Size(265, 20);
        this.codeEdit3.TabIndex = 19;
        this.codeEdit3.Enter += new System.EventHandler(this.DisableKeyPreviewOpenPanelTb);
        this.codeEdit3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleSearchKeyDown);
        this.codeEdit3.Leave += new System.EventHandler(this.RestoreKeyPreview);
        // 
        // linesCaption
        // 
        this.linesCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.linesCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.linesCaption.Location = new System.Drawing.Point(155, 115);
        this.linesCaption.Name = "linesCaption";
        this.linesCaption.Size = new System.Drawing.Size(63, 13);
        this.linesCaption.TabIndex = 17;
        this.linesCaption.Text = "No. Emel Plg.";
        // 
        // totalsCaption
        // 
        this.totalsCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.totalsCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.totalsCaption.Location = new System.Drawing.Point(15, 115);
        this.totalsCaption.Name = "totalsCaption";
        this.totalsCaption.Size = new System.Drawing.Size(63, 13);
        this.totalsCaption.TabIndex = 15;
        this.totalsCaption.Text = "No. Akaun Plg.";
        // 
        // quantityEdit
        // 
        this.quantityEdit.Location = new System.Drawing.Point(82, 112);
        this.quantityEdit.Name = "quantityEdit";
        this.quantityEdit.Properties.Appearance.Options.UseTextOptions = true;
        this.quantityEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.quantityEdit.Properties.MaxLength = 46;
        this.quantityEdit.Properties.ValidateOnEnterKey = true;
        this.quantityEdit.Size = new System.Drawing.Size(68, 20);
        this.quantityEdit.TabIndex = 16;
        this.quantityEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.SuppressSpinUp);
        this.quantityEdit.Enter += new System.EventHandler(this.OpenPanelTcAlt);
        // 
        // ownerLabel
        // 
        this.ownerLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.ownerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.ownerLabel.Location = new System.Drawing.Point(357, 42);
        this.ownerLabel.Name = "ownerLabel";
        this.ownerLabel.Size = new System.Drawing.Size(33, 13);
        this.ownerLabel.TabIndex = 24;
        this.ownerLabel.Text = "Status";
        // 
        // totalLabel
        // 
        this.totalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.totalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.totalLabel.Location = new System.Drawing.Point(350, 15);
        this.totalLabel.Name = "totalLabel";
        this.totalLabel.Size = new System.Drawing.Size(63, 13);
        this.totalLabel.TabIndex = 22;
        this.totalLabel.Text = "Cara Bayaran";
        // 
        // dateLabel
        // 
        this.dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dateLabel.Location = new System.Drawing.Point(4, 60);
        this.dateLabel.Name = "dateLabel";
        this.dateLabel.Size = new System.Drawing.Size(76, 13);
        this.dateLabel.TabIndex = 7;
        this.dateLabel.Text = "Poskod / Bandar";
        // 
        // statusLabel3
        // 
        this.statusLabel3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.statusLabel3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.statusLabel3.Location = new System.Drawing.Point(4, 36);
        this.statusLabel3.Name = "statusLabel3";
        this.statusLabel3.Size = new System.Drawing.Size(76, 13);
        this.statusLabel3.TabIndex = 4;
        this.statusLabel3.Text = "Tarikh Transaksi";
        // 
        // codeLabel
        // 
        this.codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.codeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.codeLabel.Location = new System.Drawing.Point(4, 12);
        this.codeLabel.Name = "codeLabel";
        this.codeLabel.Size = new System.Drawing.Size(76, 13);
        this.codeLabel.TabIndex = 0;
        this.codeLabel.Text = "Nombor Transaksi";
        // 
        // statusMessageLabel
        // 
        this.statusMessageLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.statusMessageLabel.Appearance.ForeColor = System.Drawing.Color.Red;
        this.statusMessageLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.statusMessageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.statusMessageLabel.Location = new System.Drawing.Point(356, 111);
        this.statusMessageLabel.Name = "statusMessageLabel";
        this.statusMessageLabel.Size = new System.Drawing.Size(422, 21);
        this.statusMessageLabel.TabIndex = 22;
        this.statusMessageLabel.Text = "PENJIMATAN 0%";
        // 
        // picturePanel
        // 
        this.picturePanel.Controls.Add(this.statusLabel);
        this.picturePanel.Controls.Add(this.pictureEdit);
        this.picturePanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.picturePanel.Location = new System.Drawing.Point(786, 138);
        this.picturePanel.Name = "picturePanel";
        this.picturePanel.Size = new System.Drawing.Size(126, 197);
        this.picturePanel.TabIndex = 1;
        // 
        // statusLabel
        // 
        this.statusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.statusLabel.Location = new System.Drawing.Point(10, 116);
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Size = new System.Drawing.Size(4, 13);
        this.statusLabel.TabIndex = 37;
        this.statusLabel.Text = "txt";
        // 
        // filterPanel
        // 
        this.filterPanel.Controls.Add(this.itemGrid);
        this.filterPanel.Controls.Add(this.actionPanel);
        this.filterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.filterPanel.Location = new System.Drawing.Point(0, 138);
        this.filterPanel.Name = "filterPanel";
        this.filterPanel.Size = new System.Drawing.Size(786, 197);
        this.filterPanel.TabIndex = 1;
        // 
        // actionPanel
        // 
        this.actionPanel.Controls.Add(this.detailTabs);
        this.actionPanel.Controls.Add(this.approveButton);
        this.actionPanel.Controls.Add(this.addButton);
        this.actionPanel.Controls.Add(this.deleteButton);
        this.actionPanel.Controls.Add(this.moveDownButton);
        this.actionPanel.Controls.Add(this.editButton);
        this.actionPanel.Controls.Add(this.approveButton2);
        this.actionPanel.Controls.Add(this.clearButton);
        this.actionPanel.Controls.Add(this.historyButton);
        this.actionPanel.Controls.Add(this.historyLabel);
        this.actionPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.actionPanel.Location = new System.Drawing.Point(0, 167);
        this.actionPanel.Name = "actionPanel";
        this.actionPanel.Size = new System.Drawing.Size(786, 30);
        this.actionPanel.TabIndex = 4;
        this.actionPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnGridPaint);
        // 
        // detailTabs
        // 
        this.detailTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.detailTabs.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.detailTabs.AppearancePage.Header.Options.UseFont = true;
        this.detailTabs.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
        this.detailTabs.Location = new System.Drawing.Point(665, 0);
        this.detailTabs.Name = "detailTabs";
        this.detailTabs.SelectedTabPage = this.generalTab;
        this.detailTabs.Size = new System.Drawing.Size(118, 21);
        this.detailTabs.TabIndex = 0;
        this.detailTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.generalTab,
        this.specialTabPage});
        this.detailTabs.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.OnTabPageChanged);
        // 
        // generalTab
        // 
        this.generalTab.Name = "generalTab";
        this.generalTab.Size = new System.Drawing.Size(112, 0);
        this.generalTab.Text = "Semua";
        // 
        // specialTabPage
        // 
        this.specialTabPage.Name = "specialTabPage";
        this.specialTabPage.Size = new System.Drawing.Size(112, 0);
        this.specialTabPage.Text = "arJumlah";
        // 
        // branchEdit
        // 
        this.branchEdit.Location = new System.Drawing.Point(785, 9);
        this.branchEdit.Name = "branchEdit";
        this.branchEdit.Size = new System.Drawing.Size(120, 20);
        this.branchEdit.TabIndex = 24;
        // 
        // programEdit
        // 
        this.programEdit.Location = new System.Drawing.Point(785, 33);
        this.programEdit.Name = "programEdit";
        this.programEdit.Size = new System.Drawing.Size(120, 20);
        this.programEdit.TabIndex = 25;
        // 
        // rateCodeEdit
        // 
        this.rateCodeEdit.Location = new System.Drawing.Point(785, 57);
        this.rateCodeEdit.Name = "rateCodeEdit";
        this.rateCodeEdit.Size = new System.Drawing.Size(120, 20);
        this.rateCodeEdit.TabIndex = 26;
        // 
        // modeEdit
        // 
        this.modeEdit.Location = new System.Drawing.Point(785, 81);
        this.modeEdit.Name = "modeEdit";
        this.modeEdit.Size = new System.Drawing.Size(120, 20);
        this.modeEdit.TabIndex = 27;
        // 
        // totalEdit
        // 
        this.totalEdit.Location = new System.Drawing.Point(785, 112);
        this.totalEdit.Name = "totalEdit";
        this.totalEdit.Size = new System.Drawing.Size(120, 20);
        this.totalEdit.TabIndex = 28;
        // 
        // costButton
        // 
        this.costButton.Location = new System.Drawing.Point(470, 37);
        this.costButton.Name = "costButton";
        this.costButton.Size = new System.Drawing.Size(27, 23);
        this.costButton.TabIndex = 29;
        this.costButton.TabStop = false;
        this.costButton.Click += new System.EventHandler(this.EditCixField);
        // 
        // marginButton
        // 
        this.marginButton.Location = new System.Drawing.Point(499, 37);
        this.marginButton.Name = "marginButton";
        this.marginButton.Size = new System.Drawing.Size(27, 23);
        this.marginButton.TabIndex = 30;
        this.marginButton.TabStop = false;
        this.marginButton.Click += new System.EventHandler(this.EditCiyField);
        // 
        // clearButton
        // 
        this.clearButton.Location = new System.Drawing.Point(457, 4);
        this.clearButton.Name = "clearButton";
        this.clearButton.Size = new System.Drawing.Size(74, 23);
        this.clearButton.TabIndex = 6;
        this.clearButton.TabStop = false;
        // 
        // historyButton
        // 
        this.historyButton.Location = new System.Drawing.Point(532, 4);
        this.historyButton.Name = "historyButton";
        this.historyButton.Size = new System.Drawing.Size(74, 23);
        this.historyButton.TabIndex = 7;
        this.historyButton.TabStop = false;
        // 
        // historyLabel
        // 
        this.historyLabel.Location = new System.Drawing.Point(610, 8);
        this.historyLabel.Name = "historyLabel";
        this.historyLabel.Size = new System.Drawing.Size(50, 13);
        this.historyLabel.TabIndex = 8;
        // 
        // unitColumn
        // 
        this.unitColumn.FieldName = StringTable.Get(1114663655);
        this.unitColumn.Name = "unitColumn";
        // 
        // rangeColumn1
        // 
        this.rangeColumn1.Name = "rangeColumn1";
        // 
        // rangeColumn2
        // 
        this.rangeColumn2.Name = "rangeColumn2";
        // 
        // rangeColumn3
        // 
        this.rangeColumn3.Name = "rangeColumn3";
        // 
        // rangeColumn4
        // 
        this.rangeColumn4.Name = "rangeColumn4";
        // 
        // countColumn
        // 
        this.countColumn.Name = "countColumn";
        // 
        // priceColumn
        // 
        this.priceColumn.FieldName = StringTable.Get(1114663786);
        this.priceColumn.Name = "priceColumn";
        // 
        // quantityColumn
        // 
        this.quantityColumn.FieldName = StringTable.Get(1114698715);
        this.quantityColumn.Name = "quantityColumn";
        // 
        // bonusColumn
        // 
        this.bonusColumn.Name = "bonusColumn";
        // 
        // discountColumn
        // 
        this.discountColumn.FieldName = StringTable.Get(1114760780);
        this.discountColumn.Name = "discountColumn";
        // 
        // selectionColumn1
        // 
        this.selectionColumn1.FieldName = StringTable.Get(1114760946);
        this.selectionColumn1.Name = "selectionColumn1";
        // 
        // selectionColumn2
        // 
        this.selectionColumn2.FieldName = StringTable.Get(1114760883);
        this.selectionColumn2.Name = "selectionColumn2";
        // 
        // selectionColumn3
        // 
        this.selectionColumn3.FieldName = StringTable.Get(1114761076);
        this.selectionColumn3.Name = "selectionColumn3";
        // 
        // rangeTotalColumn
        // 
        this.rangeTotalColumn.Name = "rangeTotalColumn";
        // 
        // rangeTotalColumn2
        // 
        this.rangeTotalColumn2.Name = "rangeTotalColumn2";
        // 
        // archiveStatusColumn
        // 
        this.archiveStatusColumn.Caption = "Agent Comm";
        this.archiveStatusColumn.ColumnEdit = this.archiveNoteEditor;
        this.archiveStatusColumn.FieldName = "commissionAmount";
        this.archiveStatusColumn.Name = "Agent Comm";
        // 
        // archiveNoteEditor
        // 
        this.archiveNoteEditor.AutoHeight = false;
        this.archiveNoteEditor.Mask.EditMask = "n2";
        this.archiveNoteEditor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.archiveNoteEditor.Name = "archiveNoteEditor";
        // 
        // CalculationForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(912, 470);
        this.Controls.Add(this.filterPanel);
        this.Controls.Add(this.picturePanel);
        this.Controls.Add(this.rightPanel);
        this.Controls.Add(this.topPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.Name = "CalculationForm";
        this.Text = "Bil Jualan";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ValidateOnClosing);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.Shown += new System.EventHandler(this.FocusSearchOnce);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown);
        this.Resize += new System.EventHandler(this.ResizeLayoutControls);
        ((System.ComponentModel.ISupportInitialize)(this.customerLookup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.adjustmentEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.commissionPercentEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.commissionEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.baseEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeTextBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.percentEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.valueEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.remarksEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryCombo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.amountEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.noteEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyNoteEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyCodeEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.historyAmountEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridDateEditor.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridDateEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
        this.buttonPanel.ResumeLayout(false);
        this.contentPanel.ResumeLayout(false);
        this.topPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.statusComboBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bankNameEdit.Properties)).EndInit();
        this.leftPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.amountEdit3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityEdit2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.typeCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.categoryCombo2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.descriptionEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ownerLookup.Properties)).EndInit();
        this.rightPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.searchEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeEdit3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.quantityEdit.Properties)).EndInit();
        this.picturePanel.ResumeLayout(false);
        this.picturePanel.PerformLayout();
        this.filterPanel.ResumeLayout(false);
        this.actionPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.detailTabs)).EndInit();
        this.detailTabs.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.archiveNoteEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.branchEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.programEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rateCodeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.modeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.totalEdit.Properties)).EndInit();
        this.ResumeLayout(false);

    }
    private DevExpress.XtraEditors.TextEdit bankNameEdit;
    private DevExpress.XtraEditors.PanelControl buttonPanel;
    private DevExpress.XtraEditors.LabelControl paymentCaption;
    private System.Windows.Forms.Panel picturePanel;
    private DevExpress.XtraGrid.Columns.GridColumn taxColumn;
    private DevExpress.XtraGrid.Columns.GridColumn taxDateColumn;
    private DevExpress.XtraGrid.Columns.GridColumn bonusColumn;
    private DevExpress.XtraEditors.TextEdit branchEdit;
    private DevExpress.XtraEditors.SimpleButton clearButton;
    private DevExpress.XtraEditors.SimpleButton costButton;
    private DevExpress.XtraGrid.Columns.GridColumn countColumn;
    private DevExpress.XtraGrid.Columns.GridColumn discountColumn;
    private DevExpress.XtraEditors.SimpleButton historyButton;
    private DevExpress.XtraEditors.LabelControl historyLabel;
    private DevExpress.XtraEditors.SimpleButton marginButton;
    private DevExpress.XtraEditors.TextEdit modeEdit;
    private DevExpress.XtraGrid.Columns.GridColumn priceColumn;
    private DevExpress.XtraEditors.TextEdit programEdit;
    private DevExpress.XtraGrid.Columns.GridColumn quantityColumn;
    private DevExpress.XtraGrid.Columns.GridColumn rangeColumn1;
    private DevExpress.XtraGrid.Columns.GridColumn rangeColumn2;
    private DevExpress.XtraGrid.Columns.GridColumn rangeColumn3;
    private DevExpress.XtraGrid.Columns.GridColumn rangeColumn4;
    private DevExpress.XtraGrid.Columns.GridColumn rangeTotalColumn;
    private DevExpress.XtraGrid.Columns.GridColumn rangeTotalColumn2;
    private DevExpress.XtraEditors.TextEdit rateCodeEdit;
    private DevExpress.XtraGrid.Columns.GridColumn selectionColumn1;
    private DevExpress.XtraGrid.Columns.GridColumn selectionColumn2;
    private DevExpress.XtraGrid.Columns.GridColumn selectionColumn3;
    private DevExpress.XtraEditors.TextEdit totalEdit;
    private DevExpress.XtraGrid.Columns.GridColumn unitColumn;
}
