public sealed partial class ScheduleEditorForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleEditorForm));
        this.lblLfr = new DevExpress.XtraEditors.LabelControl();
        this.cboLfr = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblLfn = new DevExpress.XtraEditors.LabelControl();
        this.cboLfn = new DevExpress.XtraEditors.ComboBoxEdit();
        this.dteEnd = new DevExpress.XtraEditors.DateEdit();
        this.dteStart = new DevExpress.XtraEditors.DateEdit();
        this.lblDateRange = new DevExpress.XtraEditors.LabelControl();
        this.lblDateTo = new DevExpress.XtraEditors.LabelControl();
        this.btnClose = new DevExpress.XtraEditors.SimpleButton();
        this.btnSave = new DevExpress.XtraEditors.SimpleButton();
        this.tmeStart = new DevExpress.XtraEditors.TimeEdit();
        this.lblTimeTo = new DevExpress.XtraEditors.LabelControl();
        this.tmeEnd = new DevExpress.XtraEditors.TimeEdit();
        this.lblTimeRange = new DevExpress.XtraEditors.LabelControl();
        this.rdoScheduleType = new DevExpress.XtraEditors.RadioGroup();
        this.lblScheduleType = new DevExpress.XtraEditors.LabelControl();
        this.chkDay1 = new DevExpress.XtraEditors.CheckEdit();
        this.lblWeekDays = new DevExpress.XtraEditors.LabelControl();
        this.chkDay2 = new DevExpress.XtraEditors.CheckEdit();
        this.chkDay3 = new DevExpress.XtraEditors.CheckEdit();
        this.chkDay4 = new DevExpress.XtraEditors.CheckEdit();
        this.chkDay5 = new DevExpress.XtraEditors.CheckEdit();
        this.chkDay6 = new DevExpress.XtraEditors.CheckEdit();
        this.chkDay7 = new DevExpress.XtraEditors.CheckEdit();
        this.lblApplyScope = new DevExpress.XtraEditors.LabelControl();
        this.rdoApplyScope = new DevExpress.XtraEditors.RadioGroup();
        this.btnAddItems = new DevExpress.XtraEditors.SimpleButton();
        this.gridItems = new DevExpress.XtraGrid.GridControl();
        this.viewItems = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colScheduleCode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colItemName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAmount1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colKey2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colKey3 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colKey3Name = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAmount2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCategory = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRowState = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colFlag1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoCheckFlag1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.colFlag2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoCheckFlag2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoComboItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.repoNumber1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.repoNumber2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.repoNumber3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.repoNumber4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.repoNumber5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.pnlHeader = new System.Windows.Forms.Panel();
        this.lblPriority = new DevExpress.XtraEditors.LabelControl();
        this.spnPriority = new DevExpress.XtraEditors.SpinEdit();
        this.chkActive = new DevExpress.XtraEditors.CheckEdit();
        this.txtCode = new DevExpress.XtraEditors.TextEdit();
        this.lblCode = new DevExpress.XtraEditors.LabelControl();
        this.pnlFooter = new System.Windows.Forms.Panel();
        this.lblHint = new DevExpress.XtraEditors.LabelControl();
        this.btnDeleteItems = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.cboLfr.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboLfn.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteEnd.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteEnd.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteStart.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteStart.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tmeStart.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tmeEnd.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rdoScheduleType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkDay1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkDay2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkDay3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkDay4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkDay5.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkDay6.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkDay7.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rdoApplyScope.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewItems)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoCheckFlag1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoCheckFlag2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoComboItem)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoNumber1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoNumber2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoNumber3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoNumber4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoNumber5)).BeginInit();
        this.pnlHeader.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spnPriority.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkActive.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).BeginInit();
        this.pnlFooter.SuspendLayout();
        this.SuspendLayout();
        // 
        // lblLfr
        // 
        this.lblLfr.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblLfr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblLfr.Location = new System.Drawing.Point(240, 190);
        this.lblLfr.Name = StringTable.Get(1114676483);
        this.lblLfr.Size = new System.Drawing.Size(76, 13);
        this.lblLfr.TabIndex = 14;
        this.lblLfr.Text = StringTable.Get(1114735704);
        // 
        // cboLfr
        // 
        this.cboLfr.Location = new System.Drawing.Point(322, 188);
        this.cboLfr.Name = StringTable.Get(1114735702);
        this.cboLfr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboLfr.Size = new System.Drawing.Size(123, 20);
        this.cboLfr.TabIndex = 15;
        // 
        // lblLfn
        // 
        this.lblLfn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblLfn.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblLfn.Location = new System.Drawing.Point(8, 191);
        this.lblLfn.Name = StringTable.Get(1114686650);
        this.lblLfn.Size = new System.Drawing.Size(94, 13);
        this.lblLfn.TabIndex = 11;
        this.lblLfn.Text = StringTable.Get(1114641871);
        // 
        // cboLfn
        // 
        this.cboLfn.Location = new System.Drawing.Point(110, 189);
        this.cboLfn.Name = StringTable.Get(1114700666);
        this.cboLfn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboLfn.Size = new System.Drawing.Size(123, 20);
        this.cboLfn.TabIndex = 12;
        // 
        // dteEnd
        // 
        this.dteEnd.EditValue = null;
        this.dteEnd.Location = new System.Drawing.Point(322, 66);
        this.dteEnd.Name = StringTable.Get(1114686818);
        this.dteEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dteEnd.Properties.DisplayFormat.FormatString = StringTable.Get(1114797798);
        this.dteEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        this.dteEnd.Properties.Mask.EditMask = StringTable.Get(1114797798);
        this.dteEnd.Properties.ValidateOnEnterKey = true;
        this.dteEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dteEnd.Size = new System.Drawing.Size(123, 20);
        this.dteEnd.TabIndex = 9;
        // 
        // dteStart
        // 
        this.dteStart.EditValue = null;
        this.dteStart.Location = new System.Drawing.Point(110, 66);
        this.dteStart.Name = StringTable.Get(1114686740);
        this.dteStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dteStart.Properties.DisplayFormat.FormatString = StringTable.Get(1114797798);
        this.dteStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        this.dteStart.Properties.Mask.EditMask = StringTable.Get(1114797798);
        this.dteStart.Properties.ValidateOnEnterKey = true;
        this.dteStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dteStart.Size = new System.Drawing.Size(123, 20);
        this.dteStart.TabIndex = 7;
        // 
        // lblDateRange
        // 
        this.lblDateRange.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblDateRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDateRange.Location = new System.Drawing.Point(8, 69);
        this.lblDateRange.Name = StringTable.Get(1114676699);
        this.lblDateRange.Size = new System.Drawing.Size(94, 13);
        this.lblDateRange.TabIndex = 6;
        this.lblDateRange.Text = StringTable.Get(1114798001);
        // 
        // lblDateTo
        // 
        this.lblDateTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblDateTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDateTo.Location = new System.Drawing.Point(258, 69);
        this.lblDateTo.Name = StringTable.Get(1114684504);
        this.lblDateTo.Size = new System.Drawing.Size(37, 13);
        this.lblDateTo.TabIndex = 8;
        this.lblDateTo.Text = StringTable.Get(1114686796);
        // 
        // btnClose
        // 
        this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686932))));
        this.btnClose.Location = new System.Drawing.Point(672, 7);
        this.btnClose.Name = StringTable.Get(1114686969);
        this.btnClose.Size = new System.Drawing.Size(84, 24);
        this.btnClose.TabIndex = 2;
        this.btnClose.Text = StringTable.Get(1114686952);
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // btnSave
        // 
        this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114684967))));
        this.btnSave.Location = new System.Drawing.Point(582, 7);
        this.btnSave.Name = StringTable.Get(1114676547);
        this.btnSave.Size = new System.Drawing.Size(84, 24);
        this.btnSave.TabIndex = 1;
        this.btnSave.Text = StringTable.Get(1114676595);
        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // tmeStart
        // 
        this.tmeStart.EditValue = new System.DateTime(2014, 3, 17, 0, 0, 0, 0);
        this.tmeStart.Location = new System.Drawing.Point(110, 93);
        this.tmeStart.Name = StringTable.Get(1114797145);
        this.tmeStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.tmeStart.Size = new System.Drawing.Size(123, 20);
        this.tmeStart.TabIndex = 11;
        // 
        // lblTimeTo
        // 
        this.lblTimeTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblTimeTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblTimeTo.Location = new System.Drawing.Point(258, 96);
        this.lblTimeTo.Name = StringTable.Get(1114685316);
        this.lblTimeTo.Size = new System.Drawing.Size(37, 13);
        this.lblTimeTo.TabIndex = 12;
        this.lblTimeTo.Text = StringTable.Get(1114686796);
        // 
        // tmeEnd
        // 
        this.tmeEnd.EditValue = new System.DateTime(2014, 3, 17, 0, 0, 0, 0);
        this.tmeEnd.Location = new System.Drawing.Point(322, 93);
        this.tmeEnd.Name = StringTable.Get(1114797142);
        this.tmeEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.tmeEnd.Size = new System.Drawing.Size(123, 20);
        this.tmeEnd.TabIndex = 13;
        // 
        // lblTimeRange
        // 
        this.lblTimeRange.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblTimeRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblTimeRange.Location = new System.Drawing.Point(8, 96);
        this.lblTimeRange.Name = StringTable.Get(1114685431);
        this.lblTimeRange.Size = new System.Drawing.Size(94, 13);
        this.lblTimeRange.TabIndex = 10;
        this.lblTimeRange.Text = StringTable.Get(1114797125);
        // 
        // rdoScheduleType
        // 
        this.rdoScheduleType.EditValue = StringTable.Get(1114680445);
        this.rdoScheduleType.Location = new System.Drawing.Point(107, 39);
        this.rdoScheduleType.Name = StringTable.Get(1114797174);
        this.rdoScheduleType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.rdoScheduleType.Properties.Appearance.Options.UseBackColor = true;
        this.rdoScheduleType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.rdoScheduleType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114680445), StringTable.Get(1114797159)),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114674242), StringTable.Get(1114797068)),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114674298), StringTable.Get(1114797096))});
        this.rdoScheduleType.Size = new System.Drawing.Size(433, 24);
        this.rdoScheduleType.TabIndex = 5;
        this.rdoScheduleType.SelectedIndexChanged += new System.EventHandler(this.rdoScheduleType_SelectedIndexChanged);
        // 
        // lblScheduleType
        // 
        this.lblScheduleType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblScheduleType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblScheduleType.Location = new System.Drawing.Point(8, 44);
        this.lblScheduleType.Name = StringTable.Get(1114685097);
        this.lblScheduleType.Size = new System.Drawing.Size(94, 13);
        this.lblScheduleType.TabIndex = 4;
        this.lblScheduleType.Text = StringTable.Get(1114885329);
        // 
        // chkDay1
        // 
        this.chkDay1.Location = new System.Drawing.Point(108, 119);
        this.chkDay1.Name = StringTable.Get(1114794017);
        this.chkDay1.Properties.Caption = StringTable.Get(1114797305);
        this.chkDay1.Size = new System.Drawing.Size(59, 19);
        this.chkDay1.TabIndex = 15;
        // 
        // lblWeekDays
        // 
        this.lblWeekDays.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblWeekDays.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblWeekDays.Location = new System.Drawing.Point(8, 121);
        this.lblWeekDays.Name = StringTable.Get(1114685154);
        this.lblWeekDays.Size = new System.Drawing.Size(94, 13);
        this.lblWeekDays.TabIndex = 14;
        this.lblWeekDays.Text = StringTable.Get(1114797301);
        // 
        // chkDay2
        // 
        this.chkDay2.Location = new System.Drawing.Point(168, 119);
        this.chkDay2.Name = StringTable.Get(1114794202);
        this.chkDay2.Properties.Caption = StringTable.Get(1114797210);
        this.chkDay2.Size = new System.Drawing.Size(59, 19);
        this.chkDay2.TabIndex = 16;
        // 
        // chkDay3
        // 
        this.chkDay3.Location = new System.Drawing.Point(227, 119);
        this.chkDay3.Name = StringTable.Get(1114794195);
        this.chkDay3.Properties.Caption = StringTable.Get(1114797207);
        this.chkDay3.Size = new System.Drawing.Size(59, 19);
        this.chkDay3.TabIndex = 17;
        // 
        // chkDay4
        // 
        this.chkDay4.Location = new System.Drawing.Point(290, 119);
        this.chkDay4.Name = StringTable.Get(1114794188);
        this.chkDay4.Properties.Caption = StringTable.Get(1114797186);
        this.chkDay4.Size = new System.Drawing.Size(59, 19);
        this.chkDay4.TabIndex = 18;
        // 
        // chkDay5
        // 
        this.chkDay5.Location = new System.Drawing.Point(348, 119);
        this.chkDay5.Name = StringTable.Get(1114794181);
        this.chkDay5.Properties.Caption = StringTable.Get(1114797246);
        this.chkDay5.Size = new System.Drawing.Size(59, 19);
        this.chkDay5.TabIndex = 19;
        // 
        // chkDay6
        // 
        this.chkDay6.Location = new System.Drawing.Point(407, 119);
        this.chkDay6.Name = StringTable.Get(1114794238);
        this.chkDay6.Properties.Caption = StringTable.Get(1114797226);
        this.chkDay6.Size = new System.Drawing.Size(59, 19);
        this.chkDay6.TabIndex = 20;
        // 
        // chkDay7
        // 
        this.chkDay7.Location = new System.Drawing.Point(465, 119);
        this.chkDay7.Name = StringTable.Get(1114794231);
        this.chkDay7.Properties.Caption = StringTable.Get(1114797222);
        this.chkDay7.Size = new System.Drawing.Size(59, 19);
        this.chkDay7.TabIndex = 21;
        // 
        // lblApplyScope
        // 
        this.lblApplyScope.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblApplyScope.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblApplyScope.Location = new System.Drawing.Point(8, 163);
        this.lblApplyScope.Name = StringTable.Get(1114685228);
        this.lblApplyScope.Size = new System.Drawing.Size(94, 13);
        this.lblApplyScope.TabIndex = 42;
        this.lblApplyScope.Text = StringTable.Get(1114797395);
        // 
        // rdoApplyScope
        // 
        this.rdoApplyScope.EditValue = StringTable.Get(1114680445);
        this.rdoApplyScope.Location = new System.Drawing.Point(107, 159);
        this.rdoApplyScope.Name = StringTable.Get(1114797433);
        this.rdoApplyScope.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.rdoApplyScope.Properties.Appearance.Options.UseBackColor = true;
        this.rdoApplyScope.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.rdoApplyScope.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114680445), StringTable.Get(1114797421)),
        new DevExpress.XtraEditors.Controls.RadioGroupItem(StringTable.Get(1114674242), StringTable.Get(1114797330))});
        this.rdoApplyScope.Size = new System.Drawing.Size(229, 24);
        this.rdoApplyScope.TabIndex = 43;
        this.rdoApplyScope.SelectedIndexChanged += new System.EventHandler(this.rdoApplyScope_SelectedIndexChanged);
        // 
        // btnAddItems
        // 
        this.btnAddItems.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnAddItems.Appearance.Options.UseFont = true;
        this.btnAddItems.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114735668))));
        this.btnAddItems.Location = new System.Drawing.Point(577, 44);
        this.btnAddItems.Name = StringTable.Get(1114735837);
        this.btnAddItems.Size = new System.Drawing.Size(157, 54);
        this.btnAddItems.TabIndex = 22;
        this.btnAddItems.Text = StringTable.Get(1114797318);
        this.btnAddItems.Click += new System.EventHandler(this.btnAddItems_Click);
        // 
        // gridItems
        // 
        this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridItems.Location = new System.Drawing.Point(0, 152);
        this.gridItems.MainView = this.viewItems;
        this.gridItems.Name = StringTable.Get(1114686157);
        this.gridItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repoComboItem,
        this.repoNumber1,
        this.repoNumber2,
        this.repoNumber3,
        this.repoNumber4,
        this.repoNumber5,
        this.repoCheckFlag1,
        this.repoCheckFlag2});
        this.gridItems.Size = new System.Drawing.Size(764, 251);
        this.gridItems.TabIndex = 1;
        this.gridItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.viewItems});
        // 
        // viewItems
        // 
        this.viewItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colScheduleCode,
        this.colItemCode,
        this.colItemName,
        this.colAmount1,
        this.colKey2,
        this.colKey3,
        this.colKey3Name,
        this.colAmount2,
        this.colCategory,
        this.colRowState,
        this.colFlag1,
        this.colFlag2,
        this.colNote});
        this.viewItems.GridControl = this.gridItems;
        this.viewItems.Name = StringTable.Get(1114686202);
        this.viewItems.OptionsView.ShowGroupPanel = false;
        this.viewItems.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.viewItems_PopupMenuShowing);
        this.viewItems.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.viewItems_CellValueChanged);
        // 
        // colScheduleCode
        // 
        this.colScheduleCode.AppearanceHeader.Options.UseTextOptions = true;
        this.colScheduleCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colScheduleCode.Caption = StringTable.Get(1114885368);
        this.colScheduleCode.FieldName = StringTable.Get(1114749314);
        this.colScheduleCode.Name = StringTable.Get(1114781505);
        this.colScheduleCode.OptionsColumn.AllowEdit = false;
        this.colScheduleCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colScheduleCode.OptionsColumn.ReadOnly = true;
        this.colScheduleCode.OptionsFilter.AllowAutoFilter = false;
        this.colScheduleCode.OptionsFilter.AllowFilter = false;
        this.colScheduleCode.Width = 55;
        // 
        // colItemCode
        // 
        this.colItemCode.AppearanceHeader.Options.UseTextOptions = true;
        this.colItemCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colItemCode.Caption = StringTable.Get(1114737465);
        this.colItemCode.FieldName = StringTable.Get(1114663675);
        this.colItemCode.Name = StringTable.Get(1114737449);
        this.colItemCode.OptionsColumn.AllowEdit = false;
        this.colItemCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colItemCode.OptionsFilter.AllowAutoFilter = false;
        this.colItemCode.OptionsFilter.AllowFilter = false;
        this.colItemCode.Visible = true;
        this.colItemCode.VisibleIndex = 0;
        this.colItemCode.Width = 93;
        // 
        // colItemName
        // 
        this.colItemName.AppearanceHeader.Options.UseTextOptions = true;
        this.colItemName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colItemName.Caption = StringTable.Get(1114741786);
        this.colItemName.FieldName = StringTable.Get(1114645252);
        this.colItemName.Name = StringTable.Get(1114775862);
        this.colItemName.OptionsColumn.AllowEdit = false;
        this.colItemName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colItemName.OptionsFilter.AllowAutoFilter = false;
        this.colItemName.OptionsFilter.AllowFilter = false;
        this.colItemName.Visible = true;
        this.colItemName.VisibleIndex = 1;
        this.colItemName.Width = 180;
        // 
        // colAmount1
        // 
        this.colAmount1.AppearanceHeader.Options.UseTextOptions = true;
        this.colAmount1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colAmount1.Caption = StringTable.Get(1114885353);
        this.colAmount1.FieldName = StringTable.Get(1114882093);
        this.colAmount1.Name = StringTable.Get(1114885275);
        this.colAmount1.OptionsColumn.AllowEdit = false;
        this.colAmount1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colAmount1.OptionsFilter.AllowAutoFilter = false;
        this.colAmount1.OptionsFilter.AllowFilter = false;
        this.colAmount1.Visible = true;
        this.colAmount1.VisibleIndex = 2;
        // 
        // colKey2
        // 
        this.colKey2.AppearanceHeader.Options.UseTextOptions = true;
        this.colKey2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colKey2.Caption = StringTable.Get(1114885263);
        this.colKey2.FieldName = StringTable.Get(1114882108);
        this.colKey2.Name = StringTable.Get(1114885297);
        this.colKey2.OptionsColumn.AllowEdit = false;
        this.colKey2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colKey2.OptionsFilter.AllowAutoFilter = false;
        this.colKey2.OptionsFilter.AllowFilter = false;
        this.colKey2.Visible = true;
        this.colKey2.VisibleIndex = 3;
        // 
        // colKey3
        // 
        this.colKey3.AppearanceCell.Options.UseTextOptions = true;
        this.colKey3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colKey3.AppearanceHeader.Options.UseTextOptions = true;
        this.colKey3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colKey3.Caption = StringTable.Get(1114885464);
        this.colKey3.FieldName = StringTable.Get(1114882270);
        this.colKey3.Name = StringTable.Get(1114885455);
        this.colKey3.OptionsColumn.AllowEdit = false;
        this.colKey3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colKey3.OptionsFilter.AllowAutoFilter = false;
        this.colKey3.OptionsFilter.AllowFilter = false;
        this.colKey3.Visible = true;
        this.colKey3.VisibleIndex = 4;
        this.colKey3.Width = 93;
        // 
        // colKey3Name
        // 
        this.colKey3Name.Caption = StringTable.Get(1114885494);
        this.colKey3Name.FieldName = StringTable.Get(1114882255);
        this.colKey3Name.Name = StringTable.Get(1114885405);
        this.colKey3Name.OptionsColumn.AllowEdit = false;
        this.colKey3Name.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colKey3Name.OptionsFilter.AllowAutoFilter = false;
        this.colKey3Name.OptionsFilter.AllowFilter = false;
        this.colKey3Name.Visible = true;
        this.colKey3Name.VisibleIndex = 5;
        this.colKey3Name.Width = 180;
        // 
        // colAmount2
        // 
        this.colAmount2.AppearanceHeader.Options.UseTextOptions = true;
        this.colAmount2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colAmount2.Caption = StringTable.Get(1114885380);
        this.colAmount2.FieldName = StringTable.Get(1114882275);
        this.colAmount2.Name = StringTable.Get(1114885416);
        this.colAmount2.OptionsColumn.AllowEdit = false;
        this.colAmount2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colAmount2.OptionsFilter.AllowAutoFilter = false;
        this.colAmount2.OptionsFilter.AllowFilter = false;
        this.colAmount2.Visible = true;
        this.colAmount2.VisibleIndex = 6;
        // 
        // colCategory
        // 
        this.colCategory.AppearanceHeader.Options.UseTextOptions = true;
        this.colCategory.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colCategory.Caption = StringTable.Get(1114885598);
        this.colCategory.FieldName = StringTable.Get(1114882288);
        this.colCategory.Name = StringTable.Get(1114885570);
        this.colCategory.OptionsColumn.AllowEdit = false;
        this.colCategory.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colCategory.OptionsFilter.AllowAutoFilter = false;
        this.colCategory.OptionsFilter.AllowFilter = false;
        this.colCategory.Visible = true;
        this.colCategory.VisibleIndex = 7;
        // 
        // colRowState
        // 
        this.colRowState.Caption = StringTable.Get(1114638846);
        this.colRowState.FieldName = StringTable.Get(1114638846);
        this.colRowState.Name = StringTable.Get(1114797510);
        // 
        // colFlag1
        // 
        this.colFlag1.Caption = StringTable.Get(1114885611);
        this.colFlag1.ColumnEdit = this.repoCheckFlag1;
        this.colFlag1.FieldName = StringTable.Get(1114882183);
        this.colFlag1.Name = StringTable.Get(1114885521);
        this.colFlag1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colFlag1.OptionsFilter.AllowAutoFilter = false;
        this.colFlag1.OptionsFilter.AllowFilter = false;
        this.colFlag1.Visible = true;
        this.colFlag1.VisibleIndex = 8;
        // 
        // repoCheckFlag1
        // 
        this.repoCheckFlag1.AutoHeight = false;
        this.repoCheckFlag1.Name = StringTable.Get(1114885511);
        // 
        // colFlag2
        // 
        this.colFlag2.Caption = StringTable.Get(1114885547);
        this.colFlag2.ColumnEdit = this.repoCheckFlag2;
        this.colFlag2.FieldName = StringTable.Get(1114882231);
        this.colFlag2.Name = StringTable.Get(1114884691);
        this.colFlag2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colFlag2.OptionsFilter.AllowAutoFilter = false;
        this.colFlag2.OptionsFilter.AllowFilter = false;
        this.colFlag2.Visible = true;
        this.colFlag2.VisibleIndex = 9;
        // 
        // repoCheckFlag2
        // 
        this.repoCheckFlag2.AutoHeight = false;
        this.repoCheckFlag2.Name = StringTable.Get(1114884677);
        // 
        // colNote
        // 
        this.colNote.Caption = StringTable.Get(1114884725);
        this.colNote.FieldName = StringTable.Get(1114882211);
        this.colNote.Name = StringTable.Get(1114884711);
        this.colNote.OptionsColumn.AllowEdit = false;
        this.colNote.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colNote.OptionsFilter.AllowAutoFilter = false;
        this.colNote.OptionsFilter.AllowFilter = false;
        this.colNote.Visible = true;
        this.colNote.VisibleIndex = 10;
        // 
        // repoComboItem
        // 
        this.repoComboItem.AutoHeight = false;
        this.repoComboItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repoComboItem.Name = StringTable.Get(1114781482);
        this.repoComboItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        // 
        // repoNumber1
        // 
        this.repoNumber1.AutoHeight = false;
        this.repoNumber1.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.repoNumber1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.repoNumber1.Mask.EditMask = StringTable.Get(1114674954);
        this.repoNumber1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repoNumber1.Name = StringTable.Get(1114781695);
        // 
        // repoNumber2
        // 
        this.repoNumber2.AutoHeight = false;
        this.repoNumber2.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.repoNumber2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.repoNumber2.Mask.EditMask = StringTable.Get(1114674954);
        this.repoNumber2.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repoNumber2.Name = StringTable.Get(1114781569);
        // 
        // repoNumber3
        // 
        this.repoNumber3.AutoHeight = false;
        this.repoNumber3.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.repoNumber3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.repoNumber3.Mask.EditMask = StringTable.Get(1114674954);
        this.repoNumber3.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repoNumber3.Name = StringTable.Get(1114780766);
        // 
        // repoNumber4
        // 
        this.repoNumber4.AutoHeight = false;
        this.repoNumber4.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.repoNumber4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.repoNumber4.Mask.EditMask = StringTable.Get(1114674954);
        this.repoNumber4.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repoNumber4.Name = StringTable.Get(1114780779);
        // 
        // repoNumber5
        // 
        this.repoNumber5.AutoHeight = false;
        this.repoNumber5.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.repoNumber5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.repoNumber5.Mask.EditMask = StringTable.Get(1114674954);
        this.repoNumber5.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.repoNumber5.Name = StringTable.Get(1114780728);
        // 
        // pnlHeader
        // 
        this.pnlHeader.Controls.Add(this.lblPriority);
        this.pnlHeader.Controls.Add(this.spnPriority);
        this.pnlHeader.Controls.Add(this.chkActive);
        this.pnlHeader.Controls.Add(this.txtCode);
        this.pnlHeader.Controls.Add(this.lblCode);
        this.pnlHeader.Controls.Add(this.lblScheduleType);
        this.pnlHeader.Controls.Add(this.cboLfn);
        this.pnlHeader.Controls.Add(this.btnAddItems);
        this.pnlHeader.Controls.Add(this.lblLfn);
        this.pnlHeader.Controls.Add(this.rdoApplyScope);
        this.pnlHeader.Controls.Add(this.cboLfr);
        this.pnlHeader.Controls.Add(this.lblApplyScope);
        this.pnlHeader.Controls.Add(this.lblLfr);
        this.pnlHeader.Controls.Add(this.chkDay7);
        this.pnlHeader.Controls.Add(this.lblDateRange);
        this.pnlHeader.Controls.Add(this.chkDay6);
        this.pnlHeader.Controls.Add(this.dteStart);
        this.pnlHeader.Controls.Add(this.chkDay5);
        this.pnlHeader.Controls.Add(this.dteEnd);
        this.pnlHeader.Controls.Add(this.chkDay4);
        this.pnlHeader.Controls.Add(this.lblDateTo);
        this.pnlHeader.Controls.Add(this.chkDay3);
        this.pnlHeader.Controls.Add(this.tmeStart);
        this.pnlHeader.Controls.Add(this.chkDay2);
        this.pnlHeader.Controls.Add(this.lblTimeTo);
        this.pnlHeader.Controls.Add(this.lblWeekDays);
        this.pnlHeader.Controls.Add(this.tmeEnd);
        this.pnlHeader.Controls.Add(this.chkDay1);
        this.pnlHeader.Controls.Add(this.lblTimeRange);
        this.pnlHeader.Controls.Add(this.rdoScheduleType);
        this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlHeader.Location = new System.Drawing.Point(0, 0);
        this.pnlHeader.Name = StringTable.Get(1114696445);
        this.pnlHeader.Size = new System.Drawing.Size(764, 152);
        this.pnlHeader.TabIndex = 1;
        // 
        // lblPriority
        // 
        this.lblPriority.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblPriority.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblPriority.Location = new System.Drawing.Point(397, 16);
        this.lblPriority.Name = StringTable.Get(1114641818);
        this.lblPriority.Size = new System.Drawing.Size(94, 13);
        this.lblPriority.TabIndex = 2;
        this.lblPriority.Text = StringTable.Get(1114797488);
        // 
        // spnPriority
        // 
        this.spnPriority.EditValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.spnPriority.Location = new System.Drawing.Point(497, 14);
        this.spnPriority.Name = StringTable.Get(1114797474);
        this.spnPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.spnPriority.Properties.MaxValue = new decimal(new int[] {
        300,
        0,
        0,
        0});
        this.spnPriority.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.spnPriority.Size = new System.Drawing.Size(65, 20);
        this.spnPriority.TabIndex = 3;
        // 
        // chkActive
        // 
        this.chkActive.Location = new System.Drawing.Point(241, 14);
        this.chkActive.Name = StringTable.Get(1114757923);
        this.chkActive.Properties.Caption = StringTable.Get(1114884619);
        this.chkActive.Size = new System.Drawing.Size(128, 19);
        this.chkActive.TabIndex = 1;
        // 
        // txtCode
        // 
        this.txtCode.Location = new System.Drawing.Point(110, 14);
        this.txtCode.Name = StringTable.Get(1114796665);
        this.txtCode.Size = new System.Drawing.Size(123, 20);
        this.txtCode.TabIndex = 0;
        // 
        // lblCode
        // 
        this.lblCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblCode.Location = new System.Drawing.Point(8, 17);
        this.lblCode.Name = StringTable.Get(1114700685);
        this.lblCode.Size = new System.Drawing.Size(94, 13);
        this.lblCode.TabIndex = 0;
        this.lblCode.Text = StringTable.Get(1114884671);
        // 
        // pnlFooter
        // 
        this.pnlFooter.Controls.Add(this.lblHint);
        this.pnlFooter.Controls.Add(this.btnDeleteItems);
        this.pnlFooter.Controls.Add(this.btnClose);
        this.pnlFooter.Controls.Add(this.btnSave);
        this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlFooter.Location = new System.Drawing.Point(0, 403);
        this.pnlFooter.Name = StringTable.Get(1114686880);
        this.pnlFooter.Size = new System.Drawing.Size(764, 38);
        this.pnlFooter.TabIndex = 2;
        // 
        // lblHint
        // 
        this.lblHint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblHint.Location = new System.Drawing.Point(123, 13);
        this.lblHint.Name = StringTable.Get(1114757481);
        this.lblHint.Size = new System.Drawing.Size(312, 13);
        this.lblHint.TabIndex = 3;
        this.lblHint.Text = StringTable.Get(1114884644);
        // 
        // btnDeleteItems
        // 
        this.btnDeleteItems.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114796580))));
        this.btnDeleteItems.Location = new System.Drawing.Point(8, 6);
        this.btnDeleteItems.Name = StringTable.Get(1114796750);
        this.btnDeleteItems.Size = new System.Drawing.Size(94, 24);
        this.btnDeleteItems.TabIndex = 0;
        this.btnDeleteItems.Text = StringTable.Get(1114796786);
        this.btnDeleteItems.Click += new System.EventHandler(this.btnDeleteItems_Click);
        // 
        // ScheduleEditorForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(764, 441);
        this.Controls.Add(this.gridItems);
        this.Controls.Add(this.pnlFooter);
        this.Controls.Add(this.pnlHeader);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(1114676726))));
        this.KeyPreview = true;
        this.MinimumSize = new System.Drawing.Size(780, 479);
        this.Name = StringTable.Get(1114884841);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.Get(1114884766);
        this.Load += new System.EventHandler(this.ScheduleEditorForm_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScheduleEditorForm_KeyDown);
        ((System.ComponentModel.ISupportInitialize)(this.cboLfr.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboLfn.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteEnd.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteEnd.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteStart.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteStart.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tmeStart.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tmeEnd.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rdoScheduleType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkDay1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkDay2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkDay3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkDay4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkDay5.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkDay6.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkDay7.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rdoApplyScope.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewItems)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoCheckFlag1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoCheckFlag2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoComboItem)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoNumber1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoNumber2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoNumber3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoNumber4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoNumber5)).EndInit();
        this.pnlHeader.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.spnPriority.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkActive.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtCode.Properties)).EndInit();
        this.pnlFooter.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton btnClose;
    private DevExpress.XtraEditors.SimpleButton btnSave;
    private DevExpress.XtraEditors.LabelControl lblLfr;
    private DevExpress.XtraEditors.ComboBoxEdit cboLfr;
    private DevExpress.XtraEditors.LabelControl lblLfn;
    private DevExpress.XtraEditors.ComboBoxEdit cboLfn;
    private DevExpress.XtraEditors.DateEdit dteEnd;
    private DevExpress.XtraEditors.DateEdit dteStart;
    private DevExpress.XtraEditors.LabelControl lblDateRange;
    private DevExpress.XtraEditors.LabelControl lblDateTo;
    private DevExpress.XtraEditors.TimeEdit tmeStart;
    private DevExpress.XtraEditors.LabelControl lblTimeTo;
    private DevExpress.XtraEditors.TimeEdit tmeEnd;
    private DevExpress.XtraEditors.LabelControl lblTimeRange;
    private DevExpress.XtraEditors.RadioGroup rdoScheduleType;
    private DevExpress.XtraEditors.LabelControl lblScheduleType;
    private DevExpress.XtraEditors.CheckEdit chkDay1;
    private DevExpress.XtraEditors.LabelControl lblWeekDays;
    private DevExpress.XtraEditors.CheckEdit chkDay2;
    private DevExpress.XtraEditors.CheckEdit chkDay3;
    private DevExpress.XtraEditors.CheckEdit chkDay4;
    private DevExpress.XtraEditors.CheckEdit chkDay5;
    private DevExpress.XtraEditors.CheckEdit chkDay6;
    private DevExpress.XtraEditors.CheckEdit chkDay7;
    private DevExpress.XtraEditors.LabelControl lblApplyScope;
    private DevExpress.XtraEditors.RadioGroup rdoApplyScope;
    private DevExpress.XtraEditors.SimpleButton btnAddItems;
    private DevExpress.XtraGrid.GridControl gridItems;
    private DevExpress.XtraGrid.Views.Grid.GridView viewItems;
    private DevExpress.XtraGrid.Columns.GridColumn colScheduleCode;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repoComboItem;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoNumber1;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoNumber2;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoNumber3;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoNumber4;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoNumber5;
    private System.Windows.Forms.Panel pnlHeader;
    private System.Windows.Forms.Panel pnlFooter;
    private DevExpress.XtraGrid.Columns.GridColumn colItemCode;
    private DevExpress.XtraGrid.Columns.GridColumn colItemName;
    private DevExpress.XtraGrid.Columns.GridColumn colKey2;
    private DevExpress.XtraGrid.Columns.GridColumn colAmount1;
    private DevExpress.XtraGrid.Columns.GridColumn colCategory;
    private DevExpress.XtraGrid.Columns.GridColumn colAmount2;
    private DevExpress.XtraGrid.Columns.GridColumn colKey3;
    private DevExpress.XtraEditors.SimpleButton btnDeleteItems;
    private DevExpress.XtraEditors.LabelControl lblCode;
    private DevExpress.XtraEditors.TextEdit txtCode;
    private DevExpress.XtraEditors.LabelControl lblHint;
    private DevExpress.XtraEditors.CheckEdit chkActive;
    private DevExpress.XtraGrid.Columns.GridColumn colRowState;
    private DevExpress.XtraEditors.LabelControl lblPriority;
    private DevExpress.XtraEditors.SpinEdit spnPriority;
    private DevExpress.XtraGrid.Columns.GridColumn colKey3Name;
    private DevExpress.XtraGrid.Columns.GridColumn colFlag1;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoCheckFlag1;
    private DevExpress.XtraGrid.Columns.GridColumn colFlag2;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repoCheckFlag2;
    private DevExpress.XtraGrid.Columns.GridColumn colNote;
}
