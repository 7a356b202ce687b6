using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;

public sealed class MonthlyLedgerForm : DevExpress.XtraEditors.XtraForm
{
    private QueryRunner _query;
    private FeeCalculator _feeCalculator;
    private AppDataService _dataService;
    private PriceCalculator3 _priceCalculator;
    private decimal _currentBalance;
    private decimal _baseBalance;
    private DataTable _ledgerTable;
    private PermissionChecker _permissions;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl labelAccount;
    private DevExpress.XtraEditors.LookUpEdit lookUpAccount;
    private DevExpress.XtraEditors.SimpleButton buttonFindAccount;
    private DevExpress.XtraEditors.DateEdit dateTo;
    private DevExpress.XtraEditors.LabelControl labelTo;
    private DevExpress.XtraEditors.LabelControl labelPeriod;
    private DevExpress.XtraEditors.DateEdit dateFrom;
    private DevExpress.XtraEditors.SimpleButton buttonShow;
    private DevExpress.XtraEditors.PanelControl panelBottom;
    private DevExpress.XtraEditors.SimpleButton buttonClose;
    private DevExpress.XtraEditors.PanelControl panelTop;
    private DevExpress.XtraGrid.GridControl gridLedger;
    private DevExpress.XtraGrid.Views.Grid.GridView gridViewLedger;
    private DevExpress.XtraGrid.Columns.GridColumn colDocumentNo;
    private DevExpress.XtraGrid.Columns.GridColumn colDate;
    private DevExpress.XtraGrid.Columns.GridColumn colAmount;
    private DevExpress.XtraGrid.Columns.GridColumn colOriginalAmount;
    private DevExpress.XtraEditors.SimpleButton buttonExport;
    private DevExpress.XtraEditors.SimpleButton buttonLoadDocument;
    private DevExpress.XtraEditors.SimpleButton buttonAllocate;
    private DevExpress.XtraEditors.TextEdit textBalance;
    private DevExpress.XtraEditors.LabelControl labelBalance;
    private DevExpress.XtraGrid.Columns.GridColumn colType;
    private DevExpress.XtraEditors.SimpleButton buttonDelete;
    private DevExpress.XtraGrid.Columns.GridColumn colRemark;
    private string _documentNo = string.Empty;
    private string _reference = string.Empty;

    public MonthlyLedgerForm()
    {
        InitializeComponent();
        _query = new QueryRunner(ConfigValues.Session);
        _feeCalculator = new FeeCalculator();
        _dataService = new AppDataService(ConfigValues.Session);
        _priceCalculator = new PriceCalculator3(ConfigValues.Session);
        _permissions = new PermissionChecker();
    }

    private void CreateLedgerTable()
    {
        _ledgerTable = null;
        _ledgerTable = new DataTable(StringTable.Get(1115449712));
        _ledgerTable.Columns.Add(StringTable.Get(1114684745));
        _ledgerTable.Columns.Add(StringTable.Get(1114687429));
        _ledgerTable.Columns.Add(StringTable.Get(1114679850));

        _ledgerTable.Columns.Add(StringTable.Get(1114982423), typeof(decimal));
        _ledgerTable.Columns.Add(StringTable.Get(1114858985), typeof(decimal));
        _ledgerTable.Columns.Add(StringTable.Get(1114680024));
    }

    private void MonthlyLedgerForm_Load(object sender, System.EventArgs e)
    {
        InitializeForm();
    }

    private void InitializeForm()
    {
        CreateLedgerTable();


        DateTime firstDay = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        DateTime lastDay = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        lastDay = lastDay.AddMonths(1).AddSeconds(-1);


        dateFrom.EditValue = firstDay;
        dateTo.EditValue = lastDay;

        _dataService.SetupLookUpFiltered(lookUpAccount, StringTable.Get(1114699693));
        ValueConverter.FormatAmountColumn(colOriginalAmount);
        ValueConverter.FormatAmountColumn(colAmount);

        ValueConverter.FormatAmountEdit(textBalance, false);
        ValueConverter.ApplyGridStyle(gridViewLedger);
        ValueConverter.ApplyColumnStyle(colAmount);
        ValueConverter.ApplyColumnStyle(colDocumentNo);
        ValueConverter.ApplyColumnStyle(colType);
        ValueConverter.ApplyColumnStyle(colDate);
        ValueConverter.ApplyColumnStyle(colOriginalAmount);
    }

    private void LoadLedger()
    {
        string sql;
        DataRow newRow;
        decimal balance;
        balance = 0;
        DataTable result;
        DataRow openingRow;
        decimal carriedTotal;
        carriedTotal = 0;

        if (Convert.ToString(lookUpAccount.EditValue).Trim().Equals(string.Empty))
        {

            MessageBox.Show(StringTable.Get(1115449696), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            lookUpAccount.Focus();
            return;

        }

        CreateLedgerTable();

        sql = string.Empty;
        result = null;

        int selectedRow;
        DateTime periodFrom;
        DateTime periodTo;
        decimal carried, received;
        DateTime periodStart = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);

        periodFrom = dateFrom.DateTime;
        periodTo = dateTo.DateTime;

        sql = StringTable.Get(1114852970);
        _query.SetCommand(sql);
        _query.AddParameter(StringTable.Get(1114853208), lookUpAccount.EditValue);
        _query.AddParameter(StringTable.Get(1114853203), periodStart);

        result = null;
        if (_query.Fill(StringTable.Get(1114853185), ref result, true) > 0)
        {
            return;
        }
        foreach (DataRow row in result.Rows)
        {
            carried = ValueConverter.ToDecimal(row[StringTable.Get(1114682804)]);
            carriedTotal += carried;
        }

        sql = StringTable.Get(1115449613);
        _query.SetCommand(sql);
        _query.AddParameter(StringTable.Get(1114853208), lookUpAccount.EditValue);
        _query.AddParameter(StringTable.Get(1114853203), periodFrom);

        result = null;
        if (_query.Fill(StringTable.Get(1114853185), ref result, true) > 0)
        {
            return;
        }
        foreach (DataRow row in result.Rows)
        {
            received = ValueConverter.ToDecimal(row[StringTable.Get(1114682804)]);
            carriedTotal += received;
            balance = carriedTotal;

            openingRow = _ledgerTable.NewRow();
            openingRow[StringTable.Get(1114684745)] = StringTable.Get(1114683892);
            openingRow[StringTable.Get(1114679850)] = dateFrom.DateTime;
            openingRow[StringTable.Get(1114687429)] = StringTable.Get(1114639127);
            openingRow[StringTable.Get(1114858985)] = balance;
            _ledgerTable.Rows.Add(openingRow);
        }

        sql = StringTable.Get(1115453177);
        sql = StringTable.Get(1115253173) + sql + StringTable.Get(1115452480);

        _query.SetCommand(sql);
        _query.AddParameter(StringTable.Get(1114956644), periodFrom);
        _query.AddParameter(StringTable.Get(1115030510), periodTo);
        _query.AddParameter(StringTable.Get(1114853208), lookUpAccount.EditValue);
        _query.AddParameter(StringTable.Get(1115423041), _documentNo);

        result = null;
        if (_query.Fill(StringTable.Get(1114875444), ref result, true) > 0)
        {
            return;
        }


        foreach (DataRow sourceRow in result.Rows)
        {

            newRow = _ledgerTable.NewRow();
            newRow[StringTable.Get(1114684745)] = ValueConverter.ToText(sourceRow[StringTable.Get(1114684745)]);
            newRow[StringTable.Get(1114687429)] = ValueConverter.ToText(sourceRow[StringTable.Get(1114687429)]);
            newRow[StringTable.Get(1114679850)] = ValueConverter.ToText(sourceRow[StringTable.Get(1114679850)]);
            newRow[StringTable.Get(1114982423)] = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114982423)]);
            newRow[StringTable.Get(1114858985)] = ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114858985)]);
            newRow[StringTable.Get(1114680024)] = ValueConverter.ToText(sourceRow[StringTable.Get(1114680024)]);

            _ledgerTable.Rows.Add(newRow);
            balance += ValueConverter.ToDecimal(sourceRow[StringTable.Get(1114858985)]);
        }

        {
            selectedRow = -1;
            try
            {
                selectedRow = gridViewLedger.GetSelectedRows()[0];
            }
            catch (Exception) { }

            gridViewLedger.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            gridViewLedger.OptionsSelection.MultiSelect = true;

            gridLedger.DataSource = _ledgerTable;

            gridViewLedger.ClearSelection();
            gridViewLedger.SelectRow(selectedRow);

            _baseBalance = balance;
            _currentBalance = balance;

            textBalance.EditValue = balance;
        }
    }

    private void ExportLedger()
    {
    }

    private void buttonFindAccount_Click(object sender, System.EventArgs e)
    {
        LookupDialog dialog = new LookupDialog();

        if (dialog.Run() == 1)
        {
            _dataService.SetupLookUpFiltered(lookUpAccount, StringTable.Get(1114699693));
            lookUpAccount.EditValue = dialog.GetSelectedCode();
            return;
        }

        lookUpAccount.EditValue = string.Empty;
    }

    private void buttonShow_Click(object sender, System.EventArgs e)
    {
        _documentNo = string.Empty;
        _reference = string.Empty;

        _currentBalance = 0;
        _baseBalance = 0;

        SetExportEnabled(true);
        SetAllocateEnabled(!Convert.ToString(lookUpAccount.EditValue).Trim().Equals(string.Empty));
        LoadLedger();
    }


    private void buttonExport_Click(object sender, System.EventArgs e)
    {
        ExportLedger();
    }

    private void buttonClose_Click(object sender, System.EventArgs e)
    {
        base.Close();
    }

    private void gridViewLedger_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void buttonAllocate_Click(object sender, System.EventArgs e)
    {

        string approvalNote;

        if (!_permissions.Check(StringTable.Get(1115435183), PermissionChecker.AccessLevel.Open, true, out approvalNote))
        {
            return;
        }


        bool allowOverride = _permissions.Check(StringTable.Get(1115435325), PermissionChecker.AccessLevel.Special, false);
        AllocationRequest request = new AllocationRequest();

        request.SetReference(_reference);
        request.SetAccount(lookUpAccount.EditValue.ToString());
        request.SetDateFrom(dateFrom.DateTime);
        request.SetDateTo(dateTo.DateTime);
        request.SetBalance(_currentBalance);
        request.SetAllowOverride(allowOverride);
        request.SetBaseBalance(_baseBalance);
        request.ApprovalNote = approvalNote;

        if (request.Run() == 1)
        {
            SetExportEnabled(false);

            _documentNo = request.GetDocumentNo();
            _reference = request.GetReference();

            textBalance.EditValue = request.GetAmount();
            _currentBalance = ValueConverter.ToAmount(textBalance.EditValue);
            LoadLedger();
        }
    }

    private void buttonLoadDocument_Click(object sender, System.EventArgs e)
    {
        if (Convert.ToString(lookUpAccount.EditValue).Trim().Equals(string.Empty))
        {

            MessageBox.Show(StringTable.Get(1115449696), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            lookUpAccount.Focus();
            return;

        }

        DocumentLocator locator = new DocumentLocator(lookUpAccount.EditValue.ToString());

        if (locator.Count() <= 0)
        {
            MessageBox.Show(StringTable.Get(1115452517), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);


            locator = null;

            return;
        }

        if (locator.Run() == 1)
        {
            _documentNo = locator.GetDocumentNo().Trim();
            _reference = locator.GetReference().Trim();

            _baseBalance = 0;

            dateFrom.EditValue = locator.GetDateFrom();
            dateTo.EditValue = locator.GetDateTo();
            lookUpAccount.EditValue = locator.GetAccount();


            if (_documentNo.Equals(string.Empty))
            {
                return;
            }


            SetExportEnabled(false);
            SetAllocateEnabled(true);

            LoadLedger();
        }
    }

    private void SetExportEnabled(bool enabled)
    {
        buttonExport.Enabled = enabled;
    }

    private void SetAllocateEnabled(bool enabled)
    {
        buttonAllocate.Enabled = enabled;
    }

    private void dateFrom_EditValueChanged(object sender, System.EventArgs e)
    {
        SetAllocateEnabled(false);
    }

    private void dateTo_EditValueChanged(object sender, System.EventArgs e)
    {
        SetAllocateEnabled(false);
    }

    private void lookUpAccount_EditValueChanged(object sender, System.EventArgs e)
    {
        SetAllocateEnabled(false);
    }

    private void buttonDelete_Click(object sender, System.EventArgs e)
    {
        int rowHandle = -1;

        string documentNo = string.Empty;
        string entryType = string.Empty;

        string message = string.Empty;



        try
        {
            rowHandle = gridViewLedger.GetSelectedRows()[0];
            documentNo = gridViewLedger.GetRowCellValue(rowHandle, StringTable.Get(1114684745)).ToString();
            entryType = gridViewLedger.GetRowCellValue(rowHandle, StringTable.Get(1114687429)).ToString();
        }
        catch (Exception)
        {
            message = StringTable.Get(1115452419);

            MessageBox.Show(
                message,
                AppInfo.Title,
                MessageBoxButtons.OK, MessageBoxIcon.Error);

            return;
        }


        string approvalNote;
        if (!_permissions.Check(StringTable.Get(1115435325), PermissionChecker.AccessLevel.Delete, true, out approvalNote))
        {
            return;
        }


        if (!entryType.Equals(StringTable.Get(1114752252)))
        {
            message = StringTable.Get(1115452637);
            MessageBox.Show(
                message,
                AppInfo.Title,
                MessageBoxButtons.OK, MessageBoxIcon.Error);

            return;
        }

        SessionStateHolder approval = new SessionStateHolder(ConfigValues.Session);


        if (approval.RequestApproval(this, StringTable.Get(1114752252), ValueConverter.EditMode.Delete, documentNo)
            == SessionStateHolder.ApprovalResult.Rejected)
        {
            return;
        }


        message = string.Format(StringTable.Get(1115452562), documentNo);
        if (System.Windows.Forms.MessageBox.Show(message,
            AppInfo.Title,
            System.Windows.Forms.MessageBoxButtons.YesNo,
            System.Windows.Forms.MessageBoxIcon.Question)
            == System.Windows.Forms.DialogResult.Yes)
        {
            try
            {
                _query.SetCommand(QueryRunner.CommandKind.Delete, StringTable.Get(1114752347));
                _query.AddCondition(
                    StringTable.Get(1114684745),
                    StringTable.Get(1114673589),
                    documentNo,
                    string.Empty);
                if (_query.Execute() == 0)
                {
                    NoOpHelper.WriteAudit(
                        NoOpHelper.AuditAction.Delete,
                        string.Empty,
                        StringTable.Get(1115452582),
                        string.Empty,
                        documentNo,
                        NoOpHelper.AuditSource.Form,
                        PermissionChecker.ChildSettings,
                        AppSettings.UserId,
                        ValueConverter.GetMachineName(),
                        AppSettings.CompanyCode,
                        DateTime.Now,
                        AppInfo.AppName,
                        Application.ProductVersion,
                        approvalNote);



                    if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Enterprise)
                    {
                        approval.ReleaseApproval(
                            StringTable.Get(1114752252),
                            ValueConverter.EditMode.Delete,
                            documentNo,
                            string.Empty);
                    }
                }

                gridViewLedger.DeleteRow(rowHandle);

                LoadLedger();
            }
            catch (DatabaseException ex)
            {
                message = string.Format(StringTable.Get(1114832616), ex.GetErrorCode(), ex.Message);

                ErrorReporter.Report(StringTable.Get(1114832524), message);
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthlyLedgerForm));
        this.labelAccount = new DevExpress.XtraEditors.LabelControl();
        this.lookUpAccount = new DevExpress.XtraEditors.LookUpEdit();
        this.dateTo = new DevExpress.XtraEditors.DateEdit();
        this.labelTo = new DevExpress.XtraEditors.LabelControl();
        this.labelPeriod = new DevExpress.XtraEditors.LabelControl();
        this.dateFrom = new DevExpress.XtraEditors.DateEdit();
        this.buttonFindAccount = new DevExpress.XtraEditors.SimpleButton();
        this.buttonShow = new DevExpress.XtraEditors.SimpleButton();
        this.panelBottom = new DevExpress.XtraEditors.PanelControl();
        this.buttonDelete = new DevExpress.XtraEditors.SimpleButton();
        this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
        this.textBalance = new DevExpress.XtraEditors.TextEdit();
        this.labelBalance = new DevExpress.XtraEditors.LabelControl();
        this.buttonAllocate = new DevExpress.XtraEditors.SimpleButton();
        this.buttonExport = new DevExpress.XtraEditors.SimpleButton();
        this.panelTop = new DevExpress.XtraEditors.PanelControl();
        this.buttonLoadDocument = new DevExpress.XtraEditors.SimpleButton();
        this.gridLedger = new DevExpress.XtraGrid.GridControl();
        this.gridViewLedger = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colDocumentNo = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colOriginalAmount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)(this.lookUpAccount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
        this.panelBottom.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.textBalance.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
        this.panelTop.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gridLedger)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridViewLedger)).BeginInit();
        this.SuspendLayout();
        // 
        // labelAccount
        // 
        this.labelAccount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelAccount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelAccount.Location = new System.Drawing.Point(5, 41);
        this.labelAccount.Name = StringTable.Get(1114757481);
        this.labelAccount.Size = new System.Drawing.Size(92, 13);
        this.labelAccount.TabIndex = 4;
        this.labelAccount.Text = StringTable.Get(1114699707);
        // 
        // lookUpAccount
        // 
        this.lookUpAccount.Location = new System.Drawing.Point(103, 38);
        this.lookUpAccount.Name = StringTable.Get(1114700555);
        this.lookUpAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookUpAccount.Properties.NullText = string.Empty;
        this.lookUpAccount.Size = new System.Drawing.Size(100, 20);
        this.lookUpAccount.TabIndex = 5;
        this.lookUpAccount.EditValueChanged += new System.EventHandler(this.lookUpAccount_EditValueChanged);
        // 
        // dateTo
        // 
        this.dateTo.EditValue = null;
        this.dateTo.Location = new System.Drawing.Point(226, 12);
        this.dateTo.Name = StringTable.Get(1114686818);
        this.dateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateTo.Size = new System.Drawing.Size(100, 20);
        this.dateTo.TabIndex = 3;
        this.dateTo.EditValueChanged += new System.EventHandler(this.dateTo_EditValueChanged);
        // 
        // labelTo
        // 
        this.labelTo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.labelTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelTo.Location = new System.Drawing.Point(209, 15);
        this.labelTo.Name = StringTable.Get(1114685431);
        this.labelTo.Size = new System.Drawing.Size(29, 16);
        this.labelTo.TabIndex = 2;
        this.labelTo.Text = StringTable.Get(1114686796);
        // 
        // labelPeriod
        // 
        this.labelPeriod.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelPeriod.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelPeriod.Location = new System.Drawing.Point(5, 16);
        this.labelPeriod.Name = StringTable.Get(1114684504);
        this.labelPeriod.Size = new System.Drawing.Size(92, 13);
        this.labelPeriod.TabIndex = 0;
        this.labelPeriod.Text = StringTable.Get(1115452749);
        // 
        // dateFrom
        // 
        this.dateFrom.EditValue = null;
        this.dateFrom.Location = new System.Drawing.Point(103, 12);
        this.dateFrom.Name = StringTable.Get(1114686740);
        this.dateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateFrom.Size = new System.Drawing.Size(100, 20);
        this.dateFrom.TabIndex = 1;
        this.dateFrom.EditValueChanged += new System.EventHandler(this.dateFrom_EditValueChanged);
        // 
        // buttonFindAccount
        // 
        this.buttonFindAccount.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114700601))));
        this.buttonFindAccount.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        this.buttonFindAccount.Location = new System.Drawing.Point(209, 37);
        this.buttonFindAccount.Name = StringTable.Get(1114700591);
        this.buttonFindAccount.Size = new System.Drawing.Size(27, 23);
        this.buttonFindAccount.TabIndex = 6;
        this.buttonFindAccount.TabStop = false;
        this.buttonFindAccount.Click += new System.EventHandler(this.buttonFindAccount_Click);
        // 
        // buttonShow
        // 
        this.buttonShow.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114663999))));
        this.buttonShow.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.buttonShow.Location = new System.Drawing.Point(255, 37);
        this.buttonShow.Name = StringTable.Get(1114642899);
        this.buttonShow.Size = new System.Drawing.Size(71, 24);
        this.buttonShow.TabIndex = 7;
        this.buttonShow.Text = StringTable.Get(1114686899);
        this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
        // 
        // panelBottom
        // 
        this.panelBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelBottom.Controls.Add(this.buttonDelete);
        this.panelBottom.Controls.Add(this.buttonClose);
        this.panelBottom.Controls.Add(this.textBalance);
        this.panelBottom.Controls.Add(this.labelBalance);
        this.panelBottom.Controls.Add(this.buttonAllocate);
        this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panelBottom.Location = new System.Drawing.Point(0, 317);
        this.panelBottom.Name = StringTable.Get(1114686880);
        this.panelBottom.Size = new System.Drawing.Size(695, 62);
        this.panelBottom.TabIndex = 0;
        // 
        // buttonDelete
        // 
        this.buttonDelete.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115452787))));
        this.buttonDelete.Location = new System.Drawing.Point(409, 10);
        this.buttonDelete.Name = StringTable.Get(1115452701);
        this.buttonDelete.Size = new System.Drawing.Size(143, 30);
        this.buttonDelete.TabIndex = 4;
        this.buttonDelete.Text = StringTable.Get(1115452673);
        this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
        // 
        // buttonClose
        // 
        this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.buttonClose.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686932))));
        this.buttonClose.Location = new System.Drawing.Point(600, 23);
        this.buttonClose.Name = StringTable.Get(1114686969);
        this.buttonClose.Size = new System.Drawing.Size(84, 30);
        this.buttonClose.TabIndex = 6;
        this.buttonClose.Text = StringTable.Get(1114686952);
        this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
        // 
        // textBalance
        // 
        this.textBalance.EditValue = 0m;
        this.textBalance.Enabled = false;
        this.textBalance.Location = new System.Drawing.Point(103, 7);
        this.textBalance.Name = StringTable.Get(1115452713);
        this.textBalance.Properties.Appearance.BackColor = System.Drawing.Color.White;
        this.textBalance.Properties.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.textBalance.Properties.Appearance.Options.UseBackColor = true;
        this.textBalance.Properties.Appearance.Options.UseFont = true;
        this.textBalance.Properties.Appearance.Options.UseTextOptions = true;
        this.textBalance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.textBalance.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.textBalance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.textBalance.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.textBalance.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.textBalance.Properties.ReadOnly = true;
        this.textBalance.Size = new System.Drawing.Size(181, 36);
        this.textBalance.TabIndex = 2;
        this.textBalance.TabStop = false;
        // 
        // labelBalance
        // 
        this.labelBalance.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelBalance.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelBalance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelBalance.Location = new System.Drawing.Point(3, 6);
        this.labelBalance.Name = StringTable.Get(1114676699);
        this.labelBalance.Size = new System.Drawing.Size(94, 18);
        this.labelBalance.TabIndex = 9;
        this.labelBalance.Text = StringTable.Get(1115452890);
        // 
        // buttonAllocate
        // 
        this.buttonAllocate.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115452877))));
        this.buttonAllocate.Location = new System.Drawing.Point(299, 10);
        this.buttonAllocate.Name = StringTable.Get(1115452919);
        this.buttonAllocate.Size = new System.Drawing.Size(104, 30);
        this.buttonAllocate.TabIndex = 3;
        this.buttonAllocate.Text = StringTable.Get(1115452827);
        this.buttonAllocate.Click += new System.EventHandler(this.buttonAllocate_Click);
        // 
        // buttonExport
        // 
        this.buttonExport.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.buttonExport.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1115020343))));
        this.buttonExport.Location = new System.Drawing.Point(454, 37);
        this.buttonExport.Name = StringTable.Get(1115020508);
        this.buttonExport.Size = new System.Drawing.Size(98, 24);
        this.buttonExport.TabIndex = 5;
        this.buttonExport.Text = StringTable.Get(1115480511);
        this.buttonExport.Visible = false;
        this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
        // 
        // panelTop
        // 
        this.panelTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelTop.Controls.Add(this.dateFrom);
        this.panelTop.Controls.Add(this.buttonFindAccount);
        this.panelTop.Controls.Add(this.buttonLoadDocument);
        this.panelTop.Controls.Add(this.buttonShow);
        this.panelTop.Controls.Add(this.lookUpAccount);
        this.panelTop.Controls.Add(this.buttonExport);
        this.panelTop.Controls.Add(this.dateTo);
        this.panelTop.Controls.Add(this.labelAccount);
        this.panelTop.Controls.Add(this.labelTo);
        this.panelTop.Controls.Add(this.labelPeriod);
        this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelTop.Location = new System.Drawing.Point(0, 0);
        this.panelTop.Name = StringTable.Get(1114686948);
        this.panelTop.Size = new System.Drawing.Size(695, 72);
        this.panelTop.TabIndex = 0;
        // 
        // buttonLoadDocument
        // 
        this.buttonLoadDocument.Location = new System.Drawing.Point(332, 37);
        this.buttonLoadDocument.Name = StringTable.Get(1115452813);
        this.buttonLoadDocument.Size = new System.Drawing.Size(116, 24);
        this.buttonLoadDocument.TabIndex = 8;
        this.buttonLoadDocument.Text = StringTable.Get(1115452852);
        this.buttonLoadDocument.Visible = false;
        this.buttonLoadDocument.Click += new System.EventHandler(this.buttonLoadDocument_Click);
        // 
        // gridLedger
        // 
        this.gridLedger.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridLedger.Location = new System.Drawing.Point(0, 72);
        this.gridLedger.MainView = this.gridViewLedger;
        this.gridLedger.Name = StringTable.Get(1114686157);
        this.gridLedger.Size = new System.Drawing.Size(695, 245);
        this.gridLedger.TabIndex = 1;
        this.gridLedger.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewLedger});
        // 
        // gridViewLedger
        // 
        this.gridViewLedger.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDocumentNo,
            this.colType,
            this.colDate,
            this.colOriginalAmount,
            this.colAmount,
            this.colRemark});
        this.gridViewLedger.GridControl = this.gridLedger;
        this.gridViewLedger.Name = StringTable.Get(1114686202);
        this.gridViewLedger.OptionsView.ShowGroupPanel = false;
        this.gridViewLedger.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewLedger_PopupMenuShowing);
        // 
        // colDocumentNo
        // 
        this.colDocumentNo.AppearanceHeader.Options.UseTextOptions = true;
        this.colDocumentNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colDocumentNo.Caption = StringTable.Get(1114686184);
        this.colDocumentNo.FieldName = StringTable.Get(1114684745);
        this.colDocumentNo.Name = StringTable.Get(1114686107);
        this.colDocumentNo.OptionsColumn.AllowEdit = false;
        this.colDocumentNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colDocumentNo.OptionsColumn.ReadOnly = true;
        this.colDocumentNo.OptionsFilter.AllowAutoFilter = false;
        this.colDocumentNo.OptionsFilter.AllowFilter = false;
        this.colDocumentNo.Visible = true;
        this.colDocumentNo.VisibleIndex = 0;
        this.colDocumentNo.Width = 104;
        // 
        // colType
        // 
        this.colType.AppearanceHeader.Options.UseTextOptions = true;
        this.colType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colType.Caption = StringTable.Get(1115451995);
        this.colType.FieldName = StringTable.Get(1114687429);
        this.colType.Name = StringTable.Get(1115451968);
        this.colType.OptionsColumn.AllowEdit = false;
        this.colType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colType.OptionsFilter.AllowAutoFilter = false;
        this.colType.OptionsFilter.AllowFilter = false;
        this.colType.Visible = true;
        this.colType.VisibleIndex = 1;
        // 
        // colDate
        // 
        this.colDate.AppearanceHeader.Options.UseTextOptions = true;
        this.colDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colDate.Caption = StringTable.Get(1114686090);
        this.colDate.DisplayFormat.FormatString = StringTable.Get(1114675090);
        this.colDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        this.colDate.FieldName = StringTable.Get(1114679850);
        this.colDate.Name = StringTable.Get(1114686136);
        this.colDate.OptionsColumn.AllowEdit = false;
        this.colDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colDate.OptionsColumn.ReadOnly = true;
        this.colDate.OptionsFilter.AllowAutoFilter = false;
        this.colDate.OptionsFilter.AllowFilter = false;
        this.colDate.Visible = true;
        this.colDate.VisibleIndex = 2;
        this.colDate.Width = 125;
        // 
        // colOriginalAmount
        // 
        this.colOriginalAmount.AppearanceHeader.Options.UseTextOptions = true;
        this.colOriginalAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colOriginalAmount.Caption = StringTable.Get(1115452020);
        this.colOriginalAmount.FieldName = StringTable.Get(1114982423);
        this.colOriginalAmount.Name = StringTable.Get(1114760734);
        this.colOriginalAmount.OptionsColumn.AllowEdit = false;
        this.colOriginalAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colOriginalAmount.OptionsColumn.ReadOnly = true;
        this.colOriginalAmount.OptionsFilter.AllowAutoFilter = false;
        this.colOriginalAmount.OptionsFilter.AllowFilter = false;
        this.colOriginalAmount.Visible = true;
        this.colOriginalAmount.VisibleIndex = 3;
        this.colOriginalAmount.Width = 138;
        // 
        // colAmount
        // 
        this.colAmount.AppearanceHeader.Options.UseTextOptions = true;
        this.colAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colAmount.Caption = StringTable.Get(1115451930);
        this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.colAmount.FieldName = StringTable.Get(1114858985);
        this.colAmount.Name = StringTable.Get(1115451904);
        this.colAmount.OptionsColumn.AllowEdit = false;
        this.colAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colAmount.OptionsColumn.ReadOnly = true;
        this.colAmount.OptionsFilter.AllowAutoFilter = false;
        this.colAmount.OptionsFilter.AllowFilter = false;
        this.colAmount.Visible = true;
        this.colAmount.VisibleIndex = 4;
        this.colAmount.Width = 146;
        // 
        // colRemark
        // 
        this.colRemark.Caption = StringTable.Get(1114686122);
        this.colRemark.FieldName = StringTable.Get(1114680024);
        this.colRemark.Name = StringTable.Get(1115451954);
        this.colRemark.OptionsColumn.AllowEdit = false;
        this.colRemark.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colRemark.OptionsColumn.ReadOnly = true;
        this.colRemark.OptionsFilter.AllowAutoFilter = false;
        this.colRemark.OptionsFilter.AllowFilter = false;
        this.colRemark.Visible = true;
        this.colRemark.VisibleIndex = 5;
        this.colRemark.Width = 150;
        // 
        // MonthlyLedgerForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(695, 379);
        this.Controls.Add(this.gridLedger);
        this.Controls.Add(this.panelTop);
        this.Controls.Add(this.panelBottom);
        this.Name = StringTable.Get(1115451939);
        this.Text = StringTable.Get(1115451930);
        this.Load += new System.EventHandler(this.MonthlyLedgerForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.lookUpAccount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
        this.panelBottom.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.textBalance.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
        this.panelTop.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gridLedger)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridViewLedger)).EndInit();
        this.ResumeLayout(false);
    }
}
