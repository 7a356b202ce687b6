namespace quanonia
{
    sealed partial class ReportForm29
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm29));
            panelBottom = new DevExpress.XtraEditors.PanelControl();
            btnPrintDetail = new DevExpress.XtraEditors.SimpleButton();
            btnPrintSummary = new DevExpress.XtraEditors.SimpleButton();
            txtPeriodBalance = new DevExpress.XtraEditors.TextEdit();
            lblPeriodBalance = new DevExpress.XtraEditors.LabelControl();
            txtEndingBalance = new DevExpress.XtraEditors.TextEdit();
            lblEndingBalance = new DevExpress.XtraEditors.LabelControl();
            txtTotalCredit = new DevExpress.XtraEditors.TextEdit();
            lblTotalCredit = new DevExpress.XtraEditors.LabelControl();
            txtTotalDebit = new DevExpress.XtraEditors.TextEdit();
            lblTotalDebit = new DevExpress.XtraEditors.LabelControl();
            panelClose = new System.Windows.Forms.Panel();
            btnClose = new DevExpress.XtraEditors.SimpleButton();
            panelTop = new DevExpress.XtraEditors.PanelControl();
            lblPeriod = new DevExpress.XtraEditors.LabelControl();
            spnYear = new DevExpress.XtraEditors.SpinEdit();
            cboMonth = new DevExpress.XtraEditors.ComboBoxEdit();
            lblBranch = new DevExpress.XtraEditors.LabelControl();
            cboBranch = new DevExpress.XtraEditors.ComboBoxEdit();
            cboLedgerType = new DevExpress.XtraEditors.ComboBoxEdit();
            lblLedgerType = new DevExpress.XtraEditors.LabelControl();
            lblAccount = new DevExpress.XtraEditors.LabelControl();
            lookUpParty = new DevExpress.XtraEditors.LookUpEdit();
            btnSearch = new DevExpress.XtraEditors.SimpleButton();
            btnProcess = new DevExpress.XtraEditors.SimpleButton();
            gridLedger = new DevExpress.XtraGrid.GridControl();
            gridViewLedger = new DevExpress.XtraGrid.Views.Grid.GridView();
            colNomor = new DevExpress.XtraGrid.Columns.GridColumn();
            colTunai = new DevExpress.XtraGrid.Columns.GridColumn();
            colTglBukti = new DevExpress.XtraGrid.Columns.GridColumn();
            colJenisTrn = new DevExpress.XtraGrid.Columns.GridColumn();
            colCabang = new DevExpress.XtraGrid.Columns.GridColumn();
            colKetTrn = new DevExpress.XtraGrid.Columns.GridColumn();
            colDebet = new DevExpress.XtraGrid.Columns.GridColumn();
            colKredit = new DevExpress.XtraGrid.Columns.GridColumn();
            colSaldo = new DevExpress.XtraGrid.Columns.GridColumn();
            colUserId = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)panelBottom).BeginInit();
            panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtPeriodBalance.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtEndingBalance.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTotalCredit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTotalDebit.Properties).BeginInit();
            panelClose.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelTop).BeginInit();
            panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spnYear.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboMonth.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboBranch.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboLedgerType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpParty.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridLedger).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewLedger).BeginInit();
            SuspendLayout();
            // 
            // panelBottom
            // 
            panelBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelBottom.Controls.Add(btnPrintDetail);
            panelBottom.Controls.Add(btnPrintSummary);
            panelBottom.Controls.Add(txtPeriodBalance);
            panelBottom.Controls.Add(lblPeriodBalance);
            panelBottom.Controls.Add(txtEndingBalance);
            panelBottom.Controls.Add(lblEndingBalance);
            panelBottom.Controls.Add(txtTotalCredit);
            panelBottom.Controls.Add(lblTotalCredit);
            panelBottom.Controls.Add(txtTotalDebit);
            panelBottom.Controls.Add(lblTotalDebit);
            panelBottom.Controls.Add(panelClose);
            panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelBottom.Location = new System.Drawing.Point(0, 409);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new System.Drawing.Size(714, 65);
            panelBottom.TabIndex = 2;
            // 
            // btnPrintDetail
            // 
            btnPrintDetail.Image = iResLib.Properties.Resources.design_16;
            btnPrintDetail.Location = new System.Drawing.Point(472, 34);
            btnPrintDetail.Name = "btnPrintDetail";
            btnPrintDetail.Size = new System.Drawing.Size(84, 24);
            btnPrintDetail.TabIndex = 32;
            btnPrintDetail.Text = "Cetak Detil";
            btnPrintDetail.Click += new System.EventHandler(btnPrintDetail_Click);
            // 
            // btnPrintSummary
            // 
            btnPrintSummary.Image = iResLib.Properties.Resources.printer;
            btnPrintSummary.Location = new System.Drawing.Point(382, 34);
            btnPrintSummary.Name = "btnPrintSummary";
            btnPrintSummary.Size = new System.Drawing.Size(84, 24);
            btnPrintSummary.TabIndex = 31;
            btnPrintSummary.Text = "Cetak Rekap";
            btnPrintSummary.Click += new System.EventHandler(btnPrintSummary_Click);
            // 
            // txtPeriodBalance
            // 
            txtPeriodBalance.Location = new System.Drawing.Point(281, 9);
            txtPeriodBalance.Name = "txtPeriodBalance";
            txtPeriodBalance.Properties.Appearance.Options.UseTextOptions = true;
            txtPeriodBalance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtPeriodBalance.Properties.MaxLength = 100;
            txtPeriodBalance.Properties.ReadOnly = true;
            txtPeriodBalance.Size = new System.Drawing.Size(87, 20);
            txtPeriodBalance.TabIndex = 29;
            // 
            // lblPeriodBalance
            // 
            lblPeriodBalance.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblPeriodBalance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblPeriodBalance.Location = new System.Drawing.Point(200, 11);
            lblPeriodBalance.Name = "lblPeriodBalance";
            lblPeriodBalance.Size = new System.Drawing.Size(75, 13);
            lblPeriodBalance.TabIndex = 30;
            lblPeriodBalance.Text = "Saldo Periode";
            // 
            // txtEndingBalance
            // 
            txtEndingBalance.Location = new System.Drawing.Point(281, 35);
            txtEndingBalance.Name = "txtEndingBalance";
            txtEndingBalance.Properties.Appearance.Options.UseTextOptions = true;
            txtEndingBalance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtEndingBalance.Properties.MaxLength = 100;
            txtEndingBalance.Properties.ReadOnly = true;
            txtEndingBalance.Size = new System.Drawing.Size(87, 20);
            txtEndingBalance.TabIndex = 2;
            // 
            // lblEndingBalance
            // 
            lblEndingBalance.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblEndingBalance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblEndingBalance.Location = new System.Drawing.Point(200, 37);
            lblEndingBalance.Name = "lblEndingBalance";
            lblEndingBalance.Size = new System.Drawing.Size(75, 13);
            lblEndingBalance.TabIndex = 28;
            lblEndingBalance.Text = "Saldo Akhir";
            // 
            // txtTotalCredit
            // 
            txtTotalCredit.Location = new System.Drawing.Point(104, 34);
            txtTotalCredit.Name = "txtTotalCredit";
            txtTotalCredit.Properties.Appearance.Options.UseTextOptions = true;
            txtTotalCredit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtTotalCredit.Properties.MaxLength = 100;
            txtTotalCredit.Properties.ReadOnly = true;
            txtTotalCredit.Size = new System.Drawing.Size(87, 20);
            txtTotalCredit.TabIndex = 1;
            // 
            // lblTotalCredit
            // 
            lblTotalCredit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblTotalCredit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblTotalCredit.Location = new System.Drawing.Point(17, 36);
            lblTotalCredit.Name = "lblTotalCredit";
            lblTotalCredit.Size = new System.Drawing.Size(81, 13);
            lblTotalCredit.TabIndex = 26;
            lblTotalCredit.Text = "Total Kredit";
            // 
            // txtTotalDebit
            // 
            txtTotalDebit.Location = new System.Drawing.Point(104, 9);
            txtTotalDebit.Name = "txtTotalDebit";
            txtTotalDebit.Properties.Appearance.Options.UseTextOptions = true;
            txtTotalDebit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtTotalDebit.Properties.MaxLength = 100;
            txtTotalDebit.Properties.ReadOnly = true;
            txtTotalDebit.Size = new System.Drawing.Size(87, 20);
            txtTotalDebit.TabIndex = 0;
            // 
            // lblTotalDebit
            // 
            lblTotalDebit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblTotalDebit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblTotalDebit.Location = new System.Drawing.Point(17, 11);
            lblTotalDebit.Name = "lblTotalDebit";
            lblTotalDebit.Size = new System.Drawing.Size(81, 13);
            lblTotalDebit.TabIndex = 23;
            lblTotalDebit.Text = "Total Debet";
            // 
            // panelClose
            // 
            panelClose.Controls.Add(btnClose);
            panelClose.Dock = System.Windows.Forms.DockStyle.Right;
            panelClose.Location = new System.Drawing.Point(614, 0);
            panelClose.Name = "panelClose";
            panelClose.Size = new System.Drawing.Size(100, 65);
            panelClose.TabIndex = 3;
            // 
            // btnClose
            // 
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.Image = iResLib.Properties.Resources.Tutup_16;
            btnClose.Location = new System.Drawing.Point(10, 35);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(84, 24);
            btnClose.TabIndex = 0;
            btnClose.Text = "Keluar";
            btnClose.Click += new System.EventHandler(btnClose_Click);
            // 
            // panelTop
            // 
            panelTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelTop.Controls.Add(lblPeriod);
            panelTop.Controls.Add(spnYear);
            panelTop.Controls.Add(cboMonth);
            panelTop.Controls.Add(lblBranch);
            panelTop.Controls.Add(cboBranch);
            panelTop.Controls.Add(cboLedgerType);
            panelTop.Controls.Add(lblLedgerType);
            panelTop.Controls.Add(lblAccount);
            panelTop.Controls.Add(lookUpParty);
            panelTop.Controls.Add(btnSearch);
            panelTop.Controls.Add(btnProcess);
            panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            panelTop.Location = new System.Drawing.Point(0, 0);
            panelTop.Name = "panelTop";
            panelTop.Size = new System.Drawing.Size(714, 72);
            panelTop.TabIndex = 0;
            // 
            // lblPeriod
            // 
            lblPeriod.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblPeriod.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblPeriod.Location = new System.Drawing.Point(278, 15);
            lblPeriod.Name = "lblPeriod";
            lblPeriod.Size = new System.Drawing.Size(75, 13);
            lblPeriod.TabIndex = 91;
            lblPeriod.Text = "Tahun";
            // 
            // spnYear
            // 
            spnYear.EditValue = new decimal(new int[] { 2000, 0, 0, 0 });
            spnYear.Location = new System.Drawing.Point(488, 12);
            spnYear.Name = "spnYear";
            spnYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spnYear.Properties.DisplayFormat.FormatString = "0000";
            spnYear.Properties.Mask.EditMask = "0000";
            spnYear.Properties.MaxLength = 4;
            spnYear.Properties.MaxValue = new decimal(new int[] { 2100, 0, 0, 0 });
            spnYear.Properties.MinValue = new decimal(new int[] { 2000, 0, 0, 0 });
            spnYear.Size = new System.Drawing.Size(57, 20);
            spnYear.TabIndex = 90;
            spnYear.EditValueChanged += new System.EventHandler(spnYear_EditValueChanged);
            // 
            // cboMonth
            // 
            cboMonth.Location = new System.Drawing.Point(359, 12);
            cboMonth.Name = "cboMonth";
            cboMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboMonth.Properties.DropDownRows = 13;
            cboMonth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cboMonth.Properties.ValidateOnEnterKey = true;
            cboMonth.Size = new System.Drawing.Size(123, 20);
            cboMonth.TabIndex = 89;
            cboMonth.EditValueChanged += new System.EventHandler(cboMonth_EditValueChanged);
            // 
            // lblBranch
            // 
            lblBranch.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblBranch.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblBranch.Location = new System.Drawing.Point(286, 41);
            lblBranch.Name = "lblBranch";
            lblBranch.Size = new System.Drawing.Size(67, 13);
            lblBranch.TabIndex = 88;
            lblBranch.Text = "Cabang";
            // 
            // cboBranch
            // 
            cboBranch.Location = new System.Drawing.Point(359, 38);
            cboBranch.Name = "cboBranch";
            cboBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboBranch.Size = new System.Drawing.Size(123, 20);
            cboBranch.TabIndex = 87;
            cboBranch.EditValueChanged += new System.EventHandler(cboBranch_EditValueChanged);
            // 
            // cboLedgerType
            // 
            cboLedgerType.Location = new System.Drawing.Point(104, 12);
            cboLedgerType.Name = "cboLedgerType";
            cboLedgerType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboLedgerType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cboLedgerType.Size = new System.Drawing.Size(129, 20);
            cboLedgerType.TabIndex = 85;
            cboLedgerType.SelectedIndexChanged += new System.EventHandler(cboLedgerType_SelectedIndexChanged);
            // 
            // lblLedgerType
            // 
            lblLedgerType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblLedgerType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblLedgerType.Location = new System.Drawing.Point(24, 15);
            lblLedgerType.Name = "lblLedgerType";
            lblLedgerType.Size = new System.Drawing.Size(76, 13);
            lblLedgerType.TabIndex = 86;
            lblLedgerType.Text = "Buku Besar";
            // 
            // lblAccount
            // 
            lblAccount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblAccount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblAccount.Location = new System.Drawing.Point(24, 41);
            lblAccount.Name = "lblAccount";
            lblAccount.Size = new System.Drawing.Size(76, 13);
            lblAccount.TabIndex = 84;
            lblAccount.Text = "1   Kas";
            // 
            // lookUpParty
            // 
            lookUpParty.Location = new System.Drawing.Point(104, 38);
            lookUpParty.Name = "lookUpParty";
            lookUpParty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookUpParty.Properties.NullText = "";
            lookUpParty.Size = new System.Drawing.Size(129, 20);
            lookUpParty.TabIndex = 82;
            lookUpParty.EditValueChanged += new System.EventHandler(lookUpParty_EditValueChanged);
            // 
            // btnSearch
            // 
            btnSearch.Image = iResLib.Properties.Resources.magnifier;
            btnSearch.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            btnSearch.Location = new System.Drawing.Point(237, 36);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new System.Drawing.Size(28, 24);
            btnSearch.TabIndex = 83;
            btnSearch.TabStop = false;
            btnSearch.Click += new System.EventHandler(btnSearch_Click);
            // 
            // btnProcess
            // 
            btnProcess.Image = iResLib.Properties.Resources.setting;
            btnProcess.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            btnProcess.Location = new System.Drawing.Point(488, 36);
            btnProcess.Name = "btnProcess";
            btnProcess.Size = new System.Drawing.Size(71, 24);
            btnProcess.TabIndex = 5;
            btnProcess.Text = "Proses";
            btnProcess.Click += new System.EventHandler(btnProcess_Click);
            // 
            // gridLedger
            // 
            gridLedger.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLedger.Location = new System.Drawing.Point(0, 72);
            gridLedger.MainView = gridViewLedger;
            gridLedger.Name = "gridLedger";
            gridLedger.Size = new System.Drawing.Size(714, 337);
            gridLedger.TabIndex = 1;
            gridLedger.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewLedger });
            // 
            // gridViewLedger
            // 
            gridViewLedger.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colNomor, colTunai, colTglBukti, colJenisTrn, colCabang, colKetTrn, colDebet, colKredit, colSaldo, colUserId });
            gridViewLedger.GridControl = gridLedger;
            gridViewLedger.Name = "gridViewLedger";
            gridViewLedger.OptionsView.ShowGroupPanel = false;
            gridViewLedger.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(gridViewLedger_PopupMenuShowing);
            // 
            // colNomor
            // 
            colNomor.AppearanceHeader.Options.UseTextOptions = true;
            colNomor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colNomor.Caption = "Tgl Bukti";
            colNomor.FieldName = "NOMOR";
            colNomor.Name = "colNomor";
            colNomor.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colNomor.OptionsColumn.ReadOnly = true;
            colNomor.OptionsFilter.AllowAutoFilter = false;
            colNomor.OptionsFilter.AllowFilter = false;
            colNomor.Visible = true;
            colNomor.VisibleIndex = 0;
            colNomor.Width = 85;
            // 
            // colTunai
            // 
            colTunai.AppearanceHeader.Options.UseTextOptions = true;
            colTunai.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colTunai.Caption = "Ref";
            colTunai.FieldName = "TUNAI_";
            colTunai.Name = "colTunai";
            colTunai.OptionsColumn.AllowEdit = false;
            colTunai.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colTunai.OptionsColumn.ReadOnly = true;
            colTunai.OptionsFilter.AllowAutoFilter = false;
            colTunai.OptionsFilter.AllowFilter = false;
            colTunai.Visible = true;
            colTunai.VisibleIndex = 1;
            colTunai.Width = 41;
            // 
            // colTglBukti
            // 
            colTglBukti.AppearanceHeader.Options.UseTextOptions = true;
            colTglBukti.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colTglBukti.Caption = "No Bukti";
            colTglBukti.DisplayFormat.FormatString = "D";
            colTglBukti.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            colTglBukti.FieldName = "TGL_BUKTI";
            colTglBukti.Name = "colTglBukti";
            colTglBukti.OptionsColumn.AllowEdit = false;
            colTglBukti.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colTglBukti.OptionsColumn.ReadOnly = true;
            colTglBukti.OptionsFilter.AllowAutoFilter = false;
            colTglBukti.OptionsFilter.AllowFilter = false;
            colTglBukti.Visible = true;
            colTglBukti.VisibleIndex = 2;
            colTglBukti.Width = 102;
            // 
            // colJenisTrn
            // 
            colJenisTrn.AppearanceHeader.Options.UseTextOptions = true;
            colJenisTrn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colJenisTrn.Caption = "Jenis";
            colJenisTrn.FieldName = "JENIS_TRN";
            colJenisTrn.Name = "colJenisTrn";
            colJenisTrn.OptionsColumn.AllowEdit = false;
            colJenisTrn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colJenisTrn.OptionsColumn.ReadOnly = true;
            colJenisTrn.OptionsFilter.AllowAutoFilter = false;
            colJenisTrn.OptionsFilter.AllowFilter = false;
            colJenisTrn.Visible = true;
            colJenisTrn.VisibleIndex = 3;
            colJenisTrn.Width = 20;
            // 
            // colCabang
            // 
            colCabang.AppearanceHeader.Options.UseTextOptions = true;
            colCabang.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colCabang.Caption = "C";
            colCabang.FieldName = "CABANG";
            colCabang.Name = "colCabang";
            colCabang.OptionsColumn.AllowEdit = false;
            colCabang.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colCabang.OptionsColumn.ReadOnly = true;
            colCabang.OptionsFilter.AllowAutoFilter = false;
            colCabang.OptionsFilter.AllowFilter = false;
            colCabang.Visible = true;
            colCabang.VisibleIndex = 4;
            colCabang.Width = 25;
            // 
            // colKetTrn
            // 
            colKetTrn.AppearanceHeader.Options.UseTextOptions = true;
            colKetTrn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colKetTrn.Caption = "Keterangan";
            colKetTrn.FieldName = "KET_TRN";
            colKetTrn.Name = "colKetTrn";
            colKetTrn.OptionsColumn.AllowEdit = false;
            colKetTrn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colKetTrn.OptionsColumn.ReadOnly = true;
            colKetTrn.OptionsFilter.AllowAutoFilter = false;
            colKetTrn.OptionsFilter.AllowFilter = false;
            colKetTrn.Visible = true;
            colKetTrn.VisibleIndex = 5;
            colKetTrn.Width = 137;
            // 
            // colDebet
            // 
            colDebet.AppearanceHeader.Options.UseTextOptions = true;
            colDebet.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colDebet.Caption = "Debet";
            colDebet.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colDebet.FieldName = "DEBET";
            colDebet.Name = "colDebet";
            colDebet.OptionsColumn.AllowEdit = false;
            colDebet.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colDebet.OptionsColumn.ReadOnly = true;
            colDebet.OptionsFilter.AllowAutoFilter = false;
            colDebet.OptionsFilter.AllowFilter = false;
            colDebet.Visible = true;
            colDebet.VisibleIndex = 6;
            colDebet.Width = 55;
            // 
            // colKredit
            // 
            colKredit.AppearanceHeader.Options.UseTextOptions = true;
            colKredit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colKredit.Caption = "Kredit";
            colKredit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colKredit.FieldName = "KREDIT";
            colKredit.Name = "colKredit";
            colKredit.OptionsColumn.AllowEdit = false;
            colKredit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colKredit.OptionsColumn.ReadOnly = true;
            colKredit.OptionsFilter.AllowAutoFilter = false;
            colKredit.OptionsFilter.AllowFilter = false;
            colKredit.Visible = true;
            colKredit.VisibleIndex = 7;
            colKredit.Width = 55;
            // 
            // colSaldo
            // 
            colSaldo.AppearanceHeader.Options.UseTextOptions = true;
            colSaldo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colSaldo.Caption = "Saldo";
            colSaldo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colSaldo.FieldName = "Saldo";
            colSaldo.Name = "colSaldo";
            colSaldo.OptionsColumn.AllowEdit = false;
            colSaldo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colSaldo.OptionsColumn.ReadOnly = true;
            colSaldo.OptionsFilter.AllowAutoFilter = false;
            colSaldo.OptionsFilter.AllowFilter = false;
            colSaldo.Visible = true;
            colSaldo.VisibleIndex = 8;
            colSaldo.Width = 74;
            // 
            // colUserId
            // 
            colUserId.AppearanceHeader.Options.UseTextOptions = true;
            colUserId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colUserId.Caption = "User ID";
            colUserId.FieldName = "USER_ID";
            colUserId.Name = "colUserId";
            colUserId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            colUserId.OptionsColumn.ReadOnly = true;
            colUserId.OptionsFilter.AllowAutoFilter = false;
            colUserId.OptionsFilter.AllowFilter = false;
            colUserId.Visible = true;
            colUserId.VisibleIndex = 9;
            colUserId.Width = 61;
            // 
            // ReportForm29
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(714, 474);
            Controls.Add(gridLedger);
            Controls.Add(panelTop);
            Controls.Add(panelBottom);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "ReportForm29";
            Text = "      Daftar Buku Besar Pembantu";
            Load += new System.EventHandler(ReportForm29_Load);
            ((System.ComponentModel.ISupportInitialize)panelBottom).EndInit();
            panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)txtPeriodBalance.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtEndingBalance.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTotalCredit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTotalDebit.Properties).EndInit();
            panelClose.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelTop).EndInit();
            panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spnYear.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboMonth.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboBranch.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboLedgerType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpParty.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridLedger).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewLedger).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelBottom;
        private System.Windows.Forms.Panel panelClose;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraGrid.GridControl gridLedger;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLedger;
        private DevExpress.XtraGrid.Columns.GridColumn colNomor;
        private DevExpress.XtraGrid.Columns.GridColumn colTglBukti;
        private DevExpress.XtraGrid.Columns.GridColumn colJenisTrn;
        private DevExpress.XtraGrid.Columns.GridColumn colKetTrn;
        private DevExpress.XtraGrid.Columns.GridColumn colDebet;
        private DevExpress.XtraGrid.Columns.GridColumn colKredit;
        private DevExpress.XtraGrid.Columns.GridColumn colSaldo;
        private DevExpress.XtraEditors.SimpleButton btnProcess;
        private DevExpress.XtraGrid.Columns.GridColumn colTunai;
        private DevExpress.XtraEditors.TextEdit txtEndingBalance;
        private DevExpress.XtraEditors.LabelControl lblEndingBalance;
        private DevExpress.XtraEditors.TextEdit txtPeriodBalance;
        private DevExpress.XtraEditors.LabelControl lblPeriodBalance;
        private DevExpress.XtraEditors.SimpleButton btnPrintDetail;
        private DevExpress.XtraEditors.SimpleButton btnPrintSummary;
        private DevExpress.XtraGrid.Columns.GridColumn colUserId;
        private DevExpress.XtraEditors.LabelControl lblAccount;
        private DevExpress.XtraEditors.LookUpEdit lookUpParty;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private DevExpress.XtraEditors.TextEdit txtTotalCredit;
        private DevExpress.XtraEditors.LabelControl lblTotalCredit;
        private DevExpress.XtraEditors.TextEdit txtTotalDebit;
        private DevExpress.XtraEditors.LabelControl lblTotalDebit;
        private DevExpress.XtraEditors.ComboBoxEdit cboLedgerType;
        private DevExpress.XtraEditors.LabelControl lblLedgerType;
        private DevExpress.XtraEditors.LabelControl lblBranch;
        private DevExpress.XtraEditors.ComboBoxEdit cboBranch;
        private DevExpress.XtraEditors.LabelControl lblPeriod;
        private DevExpress.XtraEditors.SpinEdit spnYear;
        private DevExpress.XtraEditors.ComboBoxEdit cboMonth;
        private DevExpress.XtraGrid.Columns.GridColumn colCabang;

    }
}
