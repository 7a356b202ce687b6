sealed partial class DataEntryForm : DevExpress.XtraEditors.XtraForm
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataEntryForm));
        this.codeLabel = new DevExpress.XtraEditors.LabelControl();
        this.codeLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.pickButton = new DevExpress.XtraEditors.SimpleButton();
        this.topPanel = new System.Windows.Forms.Panel();
        this.modeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
        this.periodLabel = new DevExpress.XtraEditors.LabelControl();
        this.gridControl = new DevExpress.XtraGrid.GridControl();
        this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.originalKeyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.flagColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.codeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.startDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.dateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        this.endDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.partnerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.partnerLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.unitColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.priceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.priceEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.secondPriceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.secondPriceEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.sourceColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.bottomPanel = new System.Windows.Forms.Panel();
        this.clearButton = new DevExpress.XtraEditors.SimpleButton();
        this.warningLabel = new DevExpress.XtraEditors.LabelControl();
        this.deleteButton = new DevExpress.XtraEditors.SimpleButton();
        this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
        this.importButton = new DevExpress.XtraEditors.SimpleButton();
        this.reloadButton = new DevExpress.XtraEditors.SimpleButton();
        this.closePanel = new System.Windows.Forms.Panel();
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        this.saveButton = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.codeLookUp.Properties)).BeginInit();
        this.topPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.modeRadioGroup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.partnerLookUp)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceEdit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondPriceEdit)).BeginInit();
        this.bottomPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
        this.buttonPanel.SuspendLayout();
        this.closePanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // codeLabel
        // 
        this.codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.codeLabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.None));
        this.codeLabel.Location = new System.Drawing.Point(12, 15);
        this.codeLabel.Name = StringTable.ains(1114757481);
        this.codeLabel.Size = new System.Drawing.Size(58, 13);
        this.codeLabel.TabIndex = 1;
        this.codeLabel.Text = StringTable.ains(1114698961);
        // 
        // codeLookUp
        // 
        this.codeLookUp.Location = new System.Drawing.Point(72, 12);
        this.codeLookUp.Name = StringTable.ains(1114700555);
        this.codeLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.codeLookUp.Properties.NullText = "";
        this.codeLookUp.Size = new System.Drawing.Size(129, 20);
        this.codeLookUp.TabIndex = 2;
        this.codeLookUp.EditValueChanged += new System.EventHandler(this.codeLookUp_EditValueChanged);
        // 
        // pickButton
        // 
        this.pickButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114700601))));
        this.pickButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.pickButton.Location = new System.Drawing.Point(205, 10);
        this.pickButton.Name = StringTable.ains(1114700591);
        this.pickButton.Size = new System.Drawing.Size(28, 24);
        this.pickButton.TabIndex = 3;
        this.pickButton.TabStop = false;
        this.pickButton.Click += new System.EventHandler(this.pickButton_Click);
        // 
        // topPanel
        // 
        this.topPanel.Controls.Add(this.modeRadioGroup);
        this.topPanel.Controls.Add(this.periodLabel);
        this.topPanel.Controls.Add(this.codeLookUp);
        this.topPanel.Controls.Add(this.codeLabel);
        this.topPanel.Controls.Add(this.pickButton);
        this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.topPanel.Location = new System.Drawing.Point(0, 0);
        this.topPanel.Name = StringTable.ains(1114686948);
        this.topPanel.Size = new System.Drawing.Size(781, 64);
        this.topPanel.TabIndex = 0;
        // 
        // modeRadioGroup
        // 
        this.modeRadioGroup.EditValue = StringTable.ains(1114677674);
        this.modeRadioGroup.Location = new System.Drawing.Point(72, 37);
        this.modeRadioGroup.Name = StringTable.ains(1115468195);
        this.modeRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.modeRadioGroup.Properties.Appearance.Options.UseBackColor = true;
        this.modeRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.modeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                    new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114677674), StringTable.ains(1114692665)),
                    new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.ains(1114679390), StringTable.ains(1115019136))});
        this.modeRadioGroup.Size = new System.Drawing.Size(312, 21);
        this.modeRadioGroup.TabIndex = 6;
        this.modeRadioGroup.SelectedIndexChanged += new System.EventHandler(this.modeRadioGroup_SelectedIndexChanged);
        // 
        // periodLabel
        // 
        this.periodLabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.None));
        this.periodLabel.Location = new System.Drawing.Point(244, 16);
        this.periodLabel.Name = StringTable.ains(1114691661);
        this.periodLabel.Size = new System.Drawing.Size(499, 13);
        this.periodLabel.TabIndex = 0;
        this.periodLabel.Text = StringTable.ains(1114678098);
        // 
        // gridControl
        // 
        this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridControl.Location = new System.Drawing.Point(0, 64);
        this.gridControl.MainView = this.gridView;
        this.gridControl.Name = StringTable.ains(1114686157);
        this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.secondPriceEdit,
        this.partnerLookUp,
        this.priceEdit,
        this.dateEdit});
        this.gridControl.Size = new System.Drawing.Size(781, 249);
        this.gridControl.TabIndex = 1;
        this.gridControl.TabStop = false;
        this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView});
        // 
        // gridView
        // 
        this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.originalKeyColumn,
        this.flagColumn,
        this.codeColumn,
        this.startDateColumn,
        this.endDateColumn,
        this.partnerColumn,
        this.unitColumn,
        this.priceColumn,
        this.secondPriceColumn,
        this.sourceColumn});
        this.gridView.GridControl = this.gridControl;
        this.gridView.Name = StringTable.ains(1114686202);
        this.gridView.OptionsSelection.MultiSelect = true;
        this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        this.gridView.OptionsView.ShowGroupPanel = false;
        this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
        this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
        this.gridView.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanging);
        this.gridView.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gridView_InvalidRowException);
        this.gridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView_ValidateRow);
        this.gridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridView_ValidatingEditor);
        this.gridView.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridView_InitNewRow);
        this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
        // 
        // originalKeyColumn
        // 
        this.originalKeyColumn.Caption = StringTable.ains(1114641807);
        this.originalKeyColumn.FieldName = StringTable.ains(1114644440);
        this.originalKeyColumn.Name = StringTable.ains(1114641855);
        this.originalKeyColumn.Width = 32;
        // 
        // flagColumn
        // 
        this.flagColumn.Caption = StringTable.ains(1114641825);
        this.flagColumn.FieldName = StringTable.ains(1114651939);
        this.flagColumn.Name = StringTable.ains(1114640976);
        this.flagColumn.Width = 30;
        // 
        // codeColumn
        // 
        this.codeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.codeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.codeColumn.Caption = StringTable.ains(1114686184);
        this.codeColumn.FieldName = StringTable.ains(1114684745);
        this.codeColumn.Name = StringTable.ains(1114644452);
        this.codeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.codeColumn.OptionsFilter.AllowAutoFilter = false;
        this.codeColumn.OptionsFilter.AllowFilter = false;
        this.codeColumn.Visible = true;
        this.codeColumn.VisibleIndex = 0;
        this.codeColumn.Width = 140;
        // 
        // startDateColumn
        // 
        this.startDateColumn.AppearanceCell.Options.UseTextOptions = true;
        this.startDateColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.startDateColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.startDateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.startDateColumn.Caption = StringTable.ains(1114686090);
        this.startDateColumn.ColumnEdit = this.dateEdit;
        this.startDateColumn.FieldName = StringTable.ains(1114679850);
        this.startDateColumn.Name = StringTable.ains(1114644374);
        this.startDateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.startDateColumn.OptionsFilter.AllowAutoFilter = false;
        this.startDateColumn.OptionsFilter.AllowFilter = false;
        this.startDateColumn.Visible = true;
        this.startDateColumn.VisibleIndex = 1;
        this.startDateColumn.Width = 94;
        // 
        // dateEdit
        // 
        this.dateEdit.AutoHeight = false;
        this.dateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEdit.Name = StringTable.ains(1115376215);
        this.dateEdit.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        // 
        // endDateColumn
        // 
        this.endDateColumn.AppearanceCell.Options.UseTextOptions = true;
        this.endDateColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.endDateColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.endDateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.endDateColumn.Caption = StringTable.ains(1115367953);
        this.endDateColumn.ColumnEdit = this.dateEdit;
        this.endDateColumn.FieldName = StringTable.ains(1114955595);
        this.endDateColumn.Name = StringTable.ains(1115367938);
        this.endDateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.endDateColumn.OptionsFilter.AllowAutoFilter = false;
        this.endDateColumn.OptionsFilter.AllowFilter = false;
        this.endDateColumn.Visible = true;
        this.endDateColumn.VisibleIndex = 2;
        this.endDateColumn.Width = 98;
        // 
        // partnerColumn
        // 
        this.partnerColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.partnerColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.partnerColumn.Caption = StringTable.ains(1114680598);
        this.partnerColumn.ColumnEdit = this.partnerLookUp;
        this.partnerColumn.FieldName = StringTable.ains(1114654508);
        this.partnerColumn.Name = StringTable.ains(1115597144);
        this.partnerColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.partnerColumn.OptionsFilter.AllowAutoFilter = false;
        this.partnerColumn.OptionsFilter.AllowFilter = false;
        this.partnerColumn.Visible = true;
        this.partnerColumn.VisibleIndex = 3;
        this.partnerColumn.Width = 132;
        // 
        // partnerLookUp
        // 
        this.partnerLookUp.AutoHeight = false;
        this.partnerLookUp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.partnerLookUp.Name = StringTable.ains(1115597128);
        this.partnerLookUp.NullText = "";
        // 
        // unitColumn
        // 
        this.unitColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.unitColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.unitColumn.Caption = StringTable.ains(1114689368);
        this.unitColumn.FieldName = StringTable.ains(1114681173);
        this.unitColumn.Name = StringTable.ains(1115367988);
        this.unitColumn.OptionsColumn.AllowEdit = false;
        this.unitColumn.OptionsColumn.AllowFocus = false;
        this.unitColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.unitColumn.OptionsFilter.AllowAutoFilter = false;
        this.unitColumn.OptionsFilter.AllowFilter = false;
        this.unitColumn.Visible = true;
        this.unitColumn.VisibleIndex = 4;
        this.unitColumn.Width = 79;
        // 
        // priceColumn
        // 
        this.priceColumn.AppearanceCell.Options.UseTextOptions = true;
        this.priceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.priceColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.priceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.priceColumn.Caption = StringTable.ains(1114698528);
        this.priceColumn.ColumnEdit = this.priceEdit;
        this.priceColumn.FieldName = StringTable.ains(1114680047);
        this.priceColumn.Name = StringTable.ains(1114641227);
        this.priceColumn.OptionsColumn.AllowEdit = false;
        this.priceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.priceColumn.OptionsColumn.ReadOnly = true;
        this.priceColumn.OptionsFilter.AllowAutoFilter = false;
        this.priceColumn.OptionsFilter.AllowFilter = false;
        this.priceColumn.Visible = true;
        this.priceColumn.VisibleIndex = 5;
        this.priceColumn.Width = 70;
        // 
        // priceEdit
        // 
        this.priceEdit.AutoHeight = false;
        this.priceEdit.Name = StringTable.ains(1114641276);
        // 
        // secondPriceColumn
        // 
        this.secondPriceColumn.AppearanceCell.Options.UseTextOptions = true;
        this.secondPriceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.secondPriceColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.secondPriceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.secondPriceColumn.Caption = StringTable.ains(1114698715);
        this.secondPriceColumn.ColumnEdit = this.secondPriceEdit;
        this.secondPriceColumn.FieldName = StringTable.ains(1114955536);
        this.secondPriceColumn.Name = StringTable.ains(1115597179);
        this.secondPriceColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.secondPriceColumn.OptionsFilter.AllowAutoFilter = false;
        this.secondPriceColumn.OptionsFilter.AllowFilter = false;
        this.secondPriceColumn.Visible = true;
        this.secondPriceColumn.VisibleIndex = 6;
        this.secondPriceColumn.Width = 147;
        // 
        // secondPriceEdit
        // 
        this.secondPriceEdit.AutoHeight = false;
        this.secondPriceEdit.DisplayFormat.FormatString = StringTable.ains(1114674954);
        this.secondPriceEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.secondPriceEdit.Mask.EditMask = StringTable.ains(1114674954);
        this.secondPriceEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.secondPriceEdit.Name = StringTable.ains(1115597153);
        // 
        // sourceColumn
        // 
        this.sourceColumn.Caption = StringTable.ains(1114682231);
        this.sourceColumn.FieldName = StringTable.ains(1114687429);
        this.sourceColumn.Name = StringTable.ains(1114982043);
        // 
        // bottomPanel
        // 
        this.bottomPanel.Controls.Add(this.clearButton);
        this.bottomPanel.Controls.Add(this.warningLabel);
        this.bottomPanel.Controls.Add(this.deleteButton);
        this.bottomPanel.Controls.Add(this.buttonPanel);
        this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.bottomPanel.Location = new System.Drawing.Point(0, 313);
        this.bottomPanel.Name = StringTable.ains(1114686880);
        this.bottomPanel.Size = new System.Drawing.Size(781, 70);
        this.bottomPanel.TabIndex = 62;
        // 
        // clearButton
        // 
        this.clearButton.Location = new System.Drawing.Point(96, 3);
        this.clearButton.Name = StringTable.ains(1115597076);
        this.clearButton.Size = new System.Drawing.Size(120, 23);
        this.clearButton.TabIndex = 1;
        this.clearButton.TabStop = false;
        this.clearButton.Text = StringTable.ains(1115597112);
        this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
        // 
        // warningLabel
        // 
        this.warningLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.warningLabel.Appearance.ForeColor = System.Drawing.Color.Firebrick;
        this.warningLabel.AutoSizeMode = ((DevExpress.XtraEditors.LabelAutoSizeMode)(DevExpress.XtraEditors.LabelAutoSizeMode.None));
        this.warningLabel.Location = new System.Drawing.Point(222, 8);
        this.warningLabel.Name = StringTable.ains(1114694202);
        this.warningLabel.Size = new System.Drawing.Size(506, 13);
        this.warningLabel.TabIndex = 2;
        this.warningLabel.Text = StringTable.ains(1114678098);
        this.warningLabel.Visible = false;
        // 
        // deleteButton
        // 
        this.deleteButton.Location = new System.Drawing.Point(6, 3);
        this.deleteButton.Name = StringTable.ains(1114641730);
        this.deleteButton.Size = new System.Drawing.Size(81, 23);
        this.deleteButton.TabIndex = 0;
        this.deleteButton.TabStop = false;
        this.deleteButton.Text = StringTable.ains(1114641783);
        this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
        // 
        // buttonPanel
        // 
        this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.buttonPanel.Controls.Add(this.importButton);
        this.buttonPanel.Controls.Add(this.reloadButton);
        this.buttonPanel.Controls.Add(this.closePanel);
        this.buttonPanel.Controls.Add(this.saveButton);
        this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.buttonPanel.Location = new System.Drawing.Point(0, 34);
        this.buttonPanel.Name = StringTable.ains(1114701104);
        this.buttonPanel.Size = new System.Drawing.Size(781, 36);
        this.buttonPanel.TabIndex = 5;
        // 
        // importButton
        // 
        this.importButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114795027))));
        this.importButton.Location = new System.Drawing.Point(244, 6);
        this.importButton.Name = StringTable.ains(1114795065);
        this.importButton.Size = new System.Drawing.Size(102, 24);
        this.importButton.TabIndex = 2;
        this.importButton.Text = StringTable.ains(1114795049);
        this.importButton.Click += new System.EventHandler(this.importButton_Click);
        // 
        // reloadButton
        // 
        this.reloadButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114677104))));
        this.reloadButton.Location = new System.Drawing.Point(96, 6);
        this.reloadButton.Name = StringTable.ains(1114677093);
        this.reloadButton.Size = new System.Drawing.Size(84, 24);
        this.reloadButton.TabIndex = 1;
        this.reloadButton.Text = StringTable.ains(1114684971);
        this.reloadButton.Click += new System.EventHandler(this.reloadButton_Click);
        // 
        // closePanel
        // 
        this.closePanel.Controls.Add(this.closeButton);
        this.closePanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.closePanel.Location = new System.Drawing.Point(679, 0);
        this.closePanel.Name = StringTable.ains(1114701308);
        this.closePanel.Size = new System.Drawing.Size(102, 36);
        this.closePanel.TabIndex = 3;
        // 
        // closeButton
        // 
        this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.closeButton.Location = new System.Drawing.Point(12, 6);
        this.closeButton.Name = StringTable.ains(1114686969);
        this.closeButton.Size = new System.Drawing.Size(84, 24);
        this.closeButton.TabIndex = 0;
        this.closeButton.Text = StringTable.ains(1114686952);
        this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
        // 
        // saveButton
        // 
        this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114684967))));
        this.saveButton.Location = new System.Drawing.Point(6, 6);
        this.saveButton.Name = StringTable.ains(1114676547);
        this.saveButton.Size = new System.Drawing.Size(84, 24);
        this.saveButton.TabIndex = 0;
        this.saveButton.Text = StringTable.ains(1114676595);
        this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
        // 
        // DataEntryForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(781, 383);
        this.Controls.Add(this.gridControl);
        this.Controls.Add(this.bottomPanel);
        this.Controls.Add(this.topPanel);
        this.Name = StringTable.ains(1115597089);
        this.Text = StringTable.ains(1115597267);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataEntryForm_FormClosing);
        this.Load += new System.EventHandler(this.DataEntryForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.codeLookUp.Properties)).EndInit();
        this.topPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.modeRadioGroup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.partnerLookUp)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.priceEdit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.secondPriceEdit)).EndInit();
        this.bottomPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
        this.buttonPanel.ResumeLayout(false);
        this.closePanel.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion

    private DevExpress.XtraEditors.LabelControl codeLabel;
    private DevExpress.XtraEditors.LookUpEdit codeLookUp;
    private DevExpress.XtraEditors.SimpleButton pickButton;
    private System.Windows.Forms.Panel topPanel;
    private DevExpress.XtraGrid.GridControl gridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    private DevExpress.XtraGrid.Columns.GridColumn originalKeyColumn;
    private DevExpress.XtraGrid.Columns.GridColumn flagColumn;
    private DevExpress.XtraGrid.Columns.GridColumn startDateColumn;
    private DevExpress.XtraGrid.Columns.GridColumn endDateColumn;
    private DevExpress.XtraGrid.Columns.GridColumn unitColumn;
    private DevExpress.XtraGrid.Columns.GridColumn priceColumn;
    private DevExpress.XtraGrid.Columns.GridColumn secondPriceColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit secondPriceEdit;
    private System.Windows.Forms.Panel bottomPanel;
    private DevExpress.XtraEditors.PanelControl buttonPanel;
    private DevExpress.XtraEditors.SimpleButton reloadButton;
    private System.Windows.Forms.Panel closePanel;
    private DevExpress.XtraEditors.SimpleButton closeButton;
    private DevExpress.XtraEditors.SimpleButton saveButton;
    private DevExpress.XtraGrid.Columns.GridColumn codeColumn;
    private DevExpress.XtraEditors.LabelControl periodLabel;
    private DevExpress.XtraGrid.Columns.GridColumn partnerColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit partnerLookUp;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit priceEdit;
    private DevExpress.XtraEditors.SimpleButton deleteButton;
    private DevExpress.XtraEditors.LabelControl warningLabel;
    private DevExpress.XtraEditors.SimpleButton importButton;
    private DevExpress.XtraEditors.SimpleButton clearButton;
    private DevExpress.XtraEditors.RadioGroup modeRadioGroup;
    private DevExpress.XtraGrid.Columns.GridColumn sourceColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit dateEdit;
}
