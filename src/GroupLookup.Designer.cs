partial class GroupLookup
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupLookup));
        this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
        this.pnlFilter = new DevExpress.XtraEditors.PanelControl();
        this.dtStart = new DevExpress.XtraEditors.DateEdit();
        this.dtEnd = new DevExpress.XtraEditors.DateEdit();
        this.lblDateSeparator = new System.Windows.Forms.Label();
        this.lblDateRange = new System.Windows.Forms.Label();
        this.cmbStatus = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblStatus = new System.Windows.Forms.Label();
        this.lblBranch = new System.Windows.Forms.Label();
        this.cmbBranch = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblDaysSuffix = new System.Windows.Forms.Label();
        this.cmbDays = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblDays = new System.Windows.Forms.Label();
        this.btnSortDescending = new DevExpress.XtraEditors.CheckButton();
        this.btnSortAscending = new DevExpress.XtraEditors.CheckButton();
        this.cmbSortBy = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblSortBy = new System.Windows.Forms.Label();
        this.btnClear = new DevExpress.XtraEditors.SimpleButton();
        this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
        this.lblRecordCount = new System.Windows.Forms.Label();
        this.txtSearch = new DevExpress.XtraEditors.TextEdit();
        this.lblSearch = new System.Windows.Forms.Label();
        this.lblPage = new System.Windows.Forms.Label();
        this.gridRecords = new DevExpress.XtraGrid.GridControl();
        this.viewRecords = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
        this.btnStatus = new DevExpress.XtraEditors.DropDownButton();
        this.pnlSelect = new System.Windows.Forms.Panel();
        this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
        this.btnClose = new DevExpress.XtraEditors.SimpleButton();
        this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
        this.btnNew = new DevExpress.XtraEditors.SimpleButton();
        this.btnNextPage = new DevExpress.XtraEditors.SimpleButton();
        this.btnPrevPage = new DevExpress.XtraEditors.SimpleButton();
        this.pnlGrid = new DevExpress.XtraEditors.PanelControl();
        this.pnlMain = new DevExpress.XtraEditors.PanelControl();
        ((System.ComponentModel.ISupportInitialize)(this.pnlFilter)).BeginInit();
        this.pnlFilter.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dtStart.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtStart.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbStatus.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbBranch.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbDays.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbSortBy.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridRecords)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewRecords)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
        this.pnlButtons.SuspendLayout();
        this.pnlSelect.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).BeginInit();
        this.pnlGrid.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).BeginInit();
        this.pnlMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnEdit
        // 
        this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114689039))));
        this.btnEdit.Location = new System.Drawing.Point(246, 5);
        this.btnEdit.Name = StringTable.Get(1114689075);
        this.btnEdit.Size = new System.Drawing.Size(84, 24);
        this.btnEdit.TabIndex = 3;
        this.btnEdit.Text = StringTable.Get(1114637010);
        this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
        // 
        // pnlFilter
        // 
        this.pnlFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.pnlFilter.Controls.Add(this.dtStart);
        this.pnlFilter.Controls.Add(this.dtEnd);
        this.pnlFilter.Controls.Add(this.lblDateSeparator);
        this.pnlFilter.Controls.Add(this.lblDateRange);
        this.pnlFilter.Controls.Add(this.cmbStatus);
        this.pnlFilter.Controls.Add(this.lblStatus);
        this.pnlFilter.Controls.Add(this.lblBranch);
        this.pnlFilter.Controls.Add(this.cmbBranch);
        this.pnlFilter.Controls.Add(this.lblDaysSuffix);
        this.pnlFilter.Controls.Add(this.cmbDays);
        this.pnlFilter.Controls.Add(this.lblDays);
        this.pnlFilter.Controls.Add(this.btnSortDescending);
        this.pnlFilter.Controls.Add(this.btnSortAscending);
        this.pnlFilter.Controls.Add(this.cmbSortBy);
        this.pnlFilter.Controls.Add(this.lblSortBy);
        this.pnlFilter.Controls.Add(this.btnClear);
        this.pnlFilter.Controls.Add(this.btnSearch);
        this.pnlFilter.Controls.Add(this.lblRecordCount);
        this.pnlFilter.Controls.Add(this.txtSearch);
        this.pnlFilter.Controls.Add(this.lblSearch);
        this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlFilter.Location = new System.Drawing.Point(0, 0);
        this.pnlFilter.Name = StringTable.Get(1114685133);
        this.pnlFilter.Size = new System.Drawing.Size(863, 95);
        this.pnlFilter.TabIndex = 0;
        // 
        // dtStart
        // 
        this.dtStart.EditValue = null;
        this.dtStart.Location = new System.Drawing.Point(458, 40);
        this.dtStart.Name = StringTable.Get(1114686740);
        this.dtStart.Properties.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.dtStart.Properties.Appearance.Options.UseFont = true;
        this.dtStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dtStart.Properties.ValidateOnEnterKey = true;
        this.dtStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dtStart.Size = new System.Drawing.Size(118, 20);
        this.dtStart.TabIndex = 69;
        this.dtStart.EditValueChanged += new System.EventHandler(this.dtStart_EditValueChanged);
        // 
        // dtEnd
        // 
        this.dtEnd.EditValue = null;
        this.dtEnd.Location = new System.Drawing.Point(612, 40);
        this.dtEnd.Name = StringTable.Get(1114686818);
        this.dtEnd.Properties.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.dtEnd.Properties.Appearance.Options.UseFont = true;
        this.dtEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dtEnd.Properties.ValidateOnEnterKey = true;
        this.dtEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dtEnd.Size = new System.Drawing.Size(118, 20);
        this.dtEnd.TabIndex = 72;
        this.dtEnd.EditValueChanged += new System.EventHandler(this.dtEnd_EditValueChanged);
        // 
        // lblDateSeparator
        // 
        this.lblDateSeparator.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblDateSeparator.Location = new System.Drawing.Point(582, 40);
        this.lblDateSeparator.Name = StringTable.Get(1114693549);
        this.lblDateSeparator.Size = new System.Drawing.Size(26, 18);
        this.lblDateSeparator.TabIndex = 71;
        this.lblDateSeparator.Text = StringTable.Get(1114686796);
        this.lblDateSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lblDateRange
        // 
        this.lblDateRange.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblDateRange.Location = new System.Drawing.Point(331, 40);
        this.lblDateRange.Name = StringTable.Get(1114692412);
        this.lblDateRange.Size = new System.Drawing.Size(121, 18);
        this.lblDateRange.TabIndex = 70;
        this.lblDateRange.Text = StringTable.Get(1114686639);
        this.lblDateRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cmbStatus
        // 
        this.cmbStatus.Location = new System.Drawing.Point(165, 187);
        this.cmbStatus.Name = StringTable.Get(1114637006);
        this.cmbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cmbStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cmbStatus.Size = new System.Drawing.Size(84, 20);
        this.cmbStatus.TabIndex = 21;
        this.cmbStatus.Visible = false;
        this.cmbStatus.SelectedIndexChanged += new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
        // 
        // lblStatus
        // 
        this.lblStatus.Location = new System.Drawing.Point(35, 187);
        this.lblStatus.Name = StringTable.Get(1114637052);
        this.lblStatus.Size = new System.Drawing.Size(133, 18);
        this.lblStatus.TabIndex = 20;
        this.lblStatus.Text = StringTable.Get(1114637038);
        this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.lblStatus.Visible = false;
        // 
        // lblBranch
        // 
        this.lblBranch.Location = new System.Drawing.Point(12, 37);
        this.lblBranch.Name = StringTable.Get(1114692580);
        this.lblBranch.Size = new System.Drawing.Size(96, 18);
        this.lblBranch.TabIndex = 4;
        this.lblBranch.Text = StringTable.Get(1114882656);
        this.lblBranch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // cmbBranch
        // 
        this.cmbBranch.Location = new System.Drawing.Point(114, 37);
        this.cmbBranch.Name = StringTable.Get(1114696488);
        this.cmbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cmbBranch.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cmbBranch.Properties.ValidateOnEnterKey = true;
        this.cmbBranch.Size = new System.Drawing.Size(150, 20);
        this.cmbBranch.TabIndex = 5;
        this.cmbBranch.SelectedIndexChanged += new System.EventHandler(this.cmbBranch_SelectedIndexChanged);
        // 
        // lblDaysSuffix
        // 
        this.lblDaysSuffix.Location = new System.Drawing.Point(215, 164);
        this.lblDaysSuffix.Name = StringTable.Get(1114692529);
        this.lblDaysSuffix.Size = new System.Drawing.Size(133, 18);
        this.lblDaysSuffix.TabIndex = 8;
        this.lblDaysSuffix.Text = StringTable.Get(1114636941);
        this.lblDaysSuffix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // cmbDays
        // 
        this.cmbDays.Location = new System.Drawing.Point(165, 164);
        this.cmbDays.Name = StringTable.Get(1114636977);
        this.cmbDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cmbDays.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cmbDays.Size = new System.Drawing.Size(44, 20);
        this.cmbDays.TabIndex = 7;
        this.cmbDays.SelectedIndexChanged += new System.EventHandler(this.cmbDays_SelectedIndexChanged);
        this.cmbDays.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDays_KeyDown);
        // 
        // lblDays
        // 
        this.lblDays.Location = new System.Drawing.Point(32, 164);
        this.lblDays.Name = StringTable.Get(1114692497);
        this.lblDays.Size = new System.Drawing.Size(136, 18);
        this.lblDays.TabIndex = 6;
        this.lblDays.Text = StringTable.Get(1114636973);
        this.lblDays.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // btnSortDescending
        // 
        this.btnSortDescending.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114637131))));
        this.btnSortDescending.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnSortDescending.Location = new System.Drawing.Point(295, 59);
        this.btnSortDescending.Name = StringTable.Get(1114637170);
        this.btnSortDescending.Size = new System.Drawing.Size(27, 25);
        this.btnSortDescending.TabIndex = 12;
        this.btnSortDescending.CheckedChanged += new System.EventHandler(this.btnSortDescending_CheckedChanged);
        // 
        // btnSortAscending
        // 
        this.btnSortAscending.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114637155))));
        this.btnSortAscending.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnSortAscending.Location = new System.Drawing.Point(268, 59);
        this.btnSortAscending.Name = StringTable.Get(1114637065);
        this.btnSortAscending.Size = new System.Drawing.Size(27, 25);
        this.btnSortAscending.TabIndex = 11;
        this.btnSortAscending.CheckedChanged += new System.EventHandler(this.btnSortAscending_CheckedChanged);
        // 
        // cmbSortBy
        // 
        this.cmbSortBy.Location = new System.Drawing.Point(114, 62);
        this.cmbSortBy.Name = StringTable.Get(1114637113);
        this.cmbSortBy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cmbSortBy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cmbSortBy.Size = new System.Drawing.Size(150, 20);
        this.cmbSortBy.TabIndex = 10;
        this.cmbSortBy.SelectedIndexChanged += new System.EventHandler(this.cmbSortBy_SelectedIndexChanged);
        this.cmbSortBy.Enter += new System.EventHandler(this.cmbSortBy_Enter);
        this.cmbSortBy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSortBy_KeyDown);
        // 
        // lblSortBy
        // 
        this.lblSortBy.Location = new System.Drawing.Point(12, 62);
        this.lblSortBy.Name = StringTable.Get(1114693770);
        this.lblSortBy.Size = new System.Drawing.Size(96, 18);
        this.lblSortBy.TabIndex = 9;
        this.lblSortBy.Text = StringTable.Get(1114637109);
        this.lblSortBy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // btnClear
        // 
        this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114637275))));
        this.btnClear.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnClear.Location = new System.Drawing.Point(693, 10);
        this.btnClear.Name = StringTable.Get(1114637250);
        this.btnClear.Size = new System.Drawing.Size(42, 24);
        this.btnClear.TabIndex = 3;
        this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
        // 
        // btnSearch
        // 
        this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114637299))));
        this.btnSearch.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnSearch.Location = new System.Drawing.Point(648, 10);
        this.btnSearch.Name = StringTable.Get(1114637287);
        this.btnSearch.Size = new System.Drawing.Size(42, 24);
        this.btnSearch.TabIndex = 2;
        this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
        // 
        // lblRecordCount
        // 
        this.lblRecordCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.lblRecordCount.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblRecordCount.Location = new System.Drawing.Point(586, 66);
        this.lblRecordCount.Name = StringTable.Get(1114637205);
        this.lblRecordCount.Size = new System.Drawing.Size(265, 18);
        this.lblRecordCount.TabIndex = 13;
        this.lblRecordCount.Text = StringTable.Get(1114637728);
        this.lblRecordCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // txtSearch
        // 
        this.txtSearch.Location = new System.Drawing.Point(114, 12);
        this.txtSearch.Name = StringTable.Get(1114637185);
        this.txtSearch.Size = new System.Drawing.Size(530, 20);
        this.txtSearch.TabIndex = 1;
        this.txtSearch.Enter += new System.EventHandler(this.txtSearch_Enter);
        this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
        // 
        // lblSearch
        // 
        this.lblSearch.Location = new System.Drawing.Point(12, 12);
        this.lblSearch.Name = StringTable.Get(1114692573);
        this.lblSearch.Size = new System.Drawing.Size(96, 18);
        this.lblSearch.TabIndex = 0;
        this.lblSearch.Text = StringTable.Get(1114637234);
        this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblPage
        // 
        this.lblPage.Location = new System.Drawing.Point(39, 10);
        this.lblPage.Name = StringTable.Get(1114637221);
        this.lblPage.Size = new System.Drawing.Size(72, 18);
        this.lblPage.TabIndex = 1;
        this.lblPage.Text = StringTable.Get(1114636373);
        this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // gridRecords
        // 
        this.gridRecords.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridRecords.Location = new System.Drawing.Point(0, 0);
        this.gridRecords.MainView = this.viewRecords;
        this.gridRecords.Name = StringTable.Get(1114686157);
        this.gridRecords.Size = new System.Drawing.Size(863, 342);
        this.gridRecords.TabIndex = 1;
        this.gridRecords.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.viewRecords});
        this.gridRecords.Click += new System.EventHandler(this.gridRecords_Click);
        this.gridRecords.DoubleClick += new System.EventHandler(this.gridRecords_DoubleClick);
        this.gridRecords.Enter += new System.EventHandler(this.gridRecords_Enter);
        this.gridRecords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridRecords_KeyDown);
        // 
        // viewRecords
        // 
        this.viewRecords.GridControl = this.gridRecords;
        this.viewRecords.Name = StringTable.Get(1114686202);
        this.viewRecords.OptionsView.ColumnAutoWidth = false;
        this.viewRecords.OptionsView.ShowGroupPanel = false;
        this.viewRecords.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.viewRecords_PopupMenuShowing);
        this.viewRecords.MouseUp += new System.Windows.Forms.MouseEventHandler(this.viewRecords_MouseUp);
        // 
        // pnlButtons
        // 
        this.pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.pnlButtons.Controls.Add(this.btnStatus);
        this.pnlButtons.Controls.Add(this.lblPage);
        this.pnlButtons.Controls.Add(this.btnEdit);
        this.pnlButtons.Controls.Add(this.pnlSelect);
        this.pnlButtons.Controls.Add(this.btnDelete);
        this.pnlButtons.Controls.Add(this.btnNew);
        this.pnlButtons.Controls.Add(this.btnNextPage);
        this.pnlButtons.Controls.Add(this.btnPrevPage);
        this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlButtons.Location = new System.Drawing.Point(0, 342);
        this.pnlButtons.Name = StringTable.Get(1114686880);
        this.pnlButtons.Size = new System.Drawing.Size(863, 36);
        this.pnlButtons.TabIndex = 0;
        // 
        // btnStatus
        // 
        this.btnStatus.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114636357))));
        this.btnStatus.Location = new System.Drawing.Point(426, 5);
        this.btnStatus.Name = StringTable.Get(1114636392);
        this.btnStatus.Size = new System.Drawing.Size(136, 24);
        this.btnStatus.TabIndex = 20;
        this.btnStatus.Text = StringTable.Get(1114636389);
        this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
        // 
        // pnlSelect
        // 
        this.pnlSelect.Controls.Add(this.btnSelect);
        this.pnlSelect.Controls.Add(this.btnClose);
        this.pnlSelect.Dock = System.Windows.Forms.DockStyle.Right;
        this.pnlSelect.Location = new System.Drawing.Point(677, 0);
        this.pnlSelect.Name = StringTable.Get(1114696445);
        this.pnlSelect.Size = new System.Drawing.Size(186, 36);
        this.pnlSelect.TabIndex = 5;
        // 
        // btnSelect
        // 
        this.btnSelect.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114636299))));
        this.btnSelect.Location = new System.Drawing.Point(6, 6);
        this.btnSelect.Name = StringTable.Get(1114636336);
        this.btnSelect.Size = new System.Drawing.Size(84, 24);
        this.btnSelect.TabIndex = 0;
        this.btnSelect.Text = StringTable.Get(1114636335);
        this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
        // 
        // btnClose
        // 
        this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686932))));
        this.btnClose.Location = new System.Drawing.Point(96, 6);
        this.btnClose.Name = StringTable.Get(1114686969);
        this.btnClose.Size = new System.Drawing.Size(84, 24);
        this.btnClose.TabIndex = 1;
        this.btnClose.Text = StringTable.Get(1114686952);
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // btnDelete
        // 
        this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114676797))));
        this.btnDelete.Location = new System.Drawing.Point(336, 5);
        this.btnDelete.Name = StringTable.Get(1114676770);
        this.btnDelete.Size = new System.Drawing.Size(84, 24);
        this.btnDelete.TabIndex = 4;
        this.btnDelete.Text = StringTable.Get(1114636507);
        this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
        // 
        // btnNew
        // 
        this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114689233))));
        this.btnNew.Location = new System.Drawing.Point(156, 5);
        this.btnNew.Name = StringTable.Get(1114689221);
        this.btnNew.Size = new System.Drawing.Size(84, 24);
        this.btnNew.TabIndex = 2;
        this.btnNew.Text = StringTable.Get(1114636488);
        this.btnNew.Visible = false;
        this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
        // 
        // btnNextPage
        // 
        this.btnNextPage.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114636486))));
        this.btnNextPage.Location = new System.Drawing.Point(114, 6);
        this.btnNextPage.Name = StringTable.Get(1114636525);
        this.btnNextPage.Size = new System.Drawing.Size(30, 23);
        this.btnNextPage.TabIndex = 1;
        this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
        // 
        // btnPrevPage
        // 
        this.btnPrevPage.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114636446))));
        this.btnPrevPage.Location = new System.Drawing.Point(6, 6);
        this.btnPrevPage.Name = StringTable.Get(1114636421);
        this.btnPrevPage.Size = new System.Drawing.Size(30, 23);
        this.btnPrevPage.TabIndex = 0;
        this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
        // 
        // pnlGrid
        // 
        this.pnlGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.pnlGrid.Controls.Add(this.gridRecords);
        this.pnlGrid.Controls.Add(this.pnlButtons);
        this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlGrid.Location = new System.Drawing.Point(0, 95);
        this.pnlGrid.Name = StringTable.Get(1114636470);
        this.pnlGrid.Size = new System.Drawing.Size(863, 378);
        this.pnlGrid.TabIndex = 1;
        // 
        // pnlMain
        // 
        this.pnlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.pnlMain.Controls.Add(this.pnlGrid);
        this.pnlMain.Controls.Add(this.pnlFilter);
        this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlMain.Location = new System.Drawing.Point(0, 0);
        this.pnlMain.Name = StringTable.Get(1114636634);
        this.pnlMain.Size = new System.Drawing.Size(863, 473);
        this.pnlMain.TabIndex = 0;
        // 
        // GroupLookup
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(863, 473);
        this.Controls.Add(this.pnlMain);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(1114676726))));
        this.KeyPreview = true;
        this.Name = StringTable.Get(1115462211);
        this.Text = StringTable.Get(1115466124);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GroupLookup_FormClosing);
        this.Load += new System.EventHandler(this.GroupLookup_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GroupLookup_KeyDown);
        this.Resize += new System.EventHandler(this.GroupLookup_Resize);
        ((System.ComponentModel.ISupportInitialize)(this.pnlFilter)).EndInit();
        this.pnlFilter.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dtStart.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtStart.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbStatus.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbBranch.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbDays.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbSortBy.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridRecords)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewRecords)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
        this.pnlButtons.ResumeLayout(false);
        this.pnlSelect.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).EndInit();
        this.pnlGrid.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pnlMain)).EndInit();
        this.pnlMain.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton btnEdit;
    private DevExpress.XtraEditors.PanelControl pnlFilter;
    private DevExpress.XtraEditors.ComboBoxEdit cmbSortBy;
    private System.Windows.Forms.Label lblSortBy;
    private DevExpress.XtraEditors.SimpleButton btnClear;
    private DevExpress.XtraEditors.SimpleButton btnSearch;
    private System.Windows.Forms.Label lblRecordCount;
    private DevExpress.XtraEditors.TextEdit txtSearch;
    private System.Windows.Forms.Label lblSearch;
    private System.Windows.Forms.Label lblPage;
    private DevExpress.XtraGrid.GridControl gridRecords;
    private DevExpress.XtraGrid.Views.Grid.GridView viewRecords;
    private DevExpress.XtraEditors.PanelControl pnlButtons;
    private System.Windows.Forms.Panel pnlSelect;
    private DevExpress.XtraEditors.SimpleButton btnSelect;
    private DevExpress.XtraEditors.SimpleButton btnClose;
    private DevExpress.XtraEditors.SimpleButton btnDelete;
    private DevExpress.XtraEditors.SimpleButton btnNew;
    private DevExpress.XtraEditors.SimpleButton btnNextPage;
    private DevExpress.XtraEditors.SimpleButton btnPrevPage;
    private DevExpress.XtraEditors.PanelControl pnlGrid;
    private DevExpress.XtraEditors.PanelControl pnlMain;
    private DevExpress.XtraEditors.CheckButton btnSortAscending;
    private DevExpress.XtraEditors.CheckButton btnSortDescending;
    private DevExpress.XtraEditors.ComboBoxEdit cmbDays;
    private System.Windows.Forms.Label lblDays;
    private System.Windows.Forms.Label lblDaysSuffix;
    private System.Windows.Forms.Label lblBranch;
    private DevExpress.XtraEditors.ComboBoxEdit cmbBranch;
    private DevExpress.XtraEditors.ComboBoxEdit cmbStatus;
    private System.Windows.Forms.Label lblStatus;
    private DevExpress.XtraEditors.DateEdit dtStart;
    private DevExpress.XtraEditors.DateEdit dtEnd;
    private System.Windows.Forms.Label lblDateSeparator;
    private System.Windows.Forms.Label lblDateRange;
    private DevExpress.XtraEditors.DropDownButton btnStatus;
}
