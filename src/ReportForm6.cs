/*
 * Lists the documents of one of three kinds, chosen by the constructor argument, lets the user
 * tick rows and set dates in a grid, and writes the ticked rows back with journal entries.
 * SetupForm runs on Load and fills the per-kind lookup, captions, target table and account codes.
 * LoadList then builds a query from the same kind plus the account and search filters, binds the
 * result and totals the amount column. TransferDocuments walks the bound rows, queues every update
 * and journal line on one RecordWriter3, executes them once, then logs and reloads. The editMode
 * and filterChanged fields carry state between grid edits, filter changes, the print buttons and
 * the close prompt.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed class ReportForm6 : XtraForm
{
    #region private değişkenler
    private QueryRunner queryRunner;
    private AppDataService appData;
    private JournalWriter3 journalWriter;
    private ReportService reportService;
    private PriceCalculator3 priceCalculator;
    private PermissionChecker permissionChecker;

    /// <summary>
    /// Starts as Browse. MarkChanged sets it to Update, and a successful TransferDocuments sets it
    /// back to Browse. The permission check, the Refresh prompt and the close prompt all read it.
    /// </summary>
    private ValueConverter.EditMode editMode;
    /// <summary>
    /// Set to true by changes to the account, the search text or the all box. Only a LoadList that
    /// binds a result sets it back to false. Print and design refuse while it is true, so a report
    /// never shows filters the grid has not applied.
    /// </summary>
    private bool filterChanged;

    /// <summary>
    /// Compared against three StringTable values. Any other value leaves every per-kind field below
    /// at its empty default.
    /// </summary>
    private string documentType = string.Empty;
    private string reportName = string.Empty;
    private string targetTable = string.Empty;
    private string reportCaption = string.Empty;

    /// <summary>
    /// The last query result. It is set to null before each fill, and PrepareReportData and the
    /// print handlers treat null as nothing listed.
    /// </summary>
    private System.Data.DataTable listTable;

    /// <summary>
    /// PrepareReportData clears and refills this with the list table and a header table, and it is
    /// then handed to the report dialog or the designer window.
    /// </summary>
    DataSet reportData = new DataSet(StringTable.Get(1114684547));
    private string moduleName = string.Empty;
    /// <summary>
    /// Used only by the third kind's WriteTransferLines call.
    /// </summary>
    private string accountCode = string.Empty;
    /// <summary>
    /// SetupForm reads this from journal settings, but TransferDocuments overwrites it from each
    /// row. The settings value therefore lasts only until the first transfer.
    /// </summary>
    private string counterAccountCode = string.Empty;
    #endregion

    /// <summary>
    /// Set by the caller and passed only to the audit log call after a transfer.
    /// </summary>
    public string CurrentUser = string.Empty;

    #region constructor
    //constructor
    public ReportForm6(string documentType)
    {
        InitializeComponent();

        // Only the helper services are created here. The controls are set up and the first query
        // runs in the Load handler.
        queryRunner = new QueryRunner(ConfigValues.Session);
        this.documentType = documentType;
        appData = new AppDataService(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        editMode = ValueConverter.EditMode.Browse;
        permissionChecker = new PermissionChecker();

        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        reportService = new ReportService();
    }
    #endregion

    /// <summary>
    /// Per-kind configuration for the form. It must run before LoadList and TransferDocuments,
    /// which read targetTable, moduleName and reportCaption and branch on the same documentType
    /// values.
    /// </summary>
    private void SetupForm()
    {
        ValueConverter.FormatAmountColumn(colAmount);
        ValueConverter.FormatAmountEdit(txtTotal, true);

        if (documentType.Equals(StringTable.Get(1114913686)))
        {
            appData.SetupLookUpFiltered(cbxAccount, StringTable.Get(1114698946));
            lblAccount.Text = StringTable.Get(1114698961);
            colAccountName.Caption = StringTable.Get(1115604911);

            this.Text = StringTable.Get(1115604051);

            targetTable = StringTable.Get(1114913786);
            reportCaption = StringTable.Get(1114642658);

            moduleName = StringTable.Get(1115604073);

            accountCode = journalWriter.FindIisValue(StringTable.Get(1114687574));
            counterAccountCode = journalWriter.FindIisValue(StringTable.Get(1114687508));
        }
        else if (documentType.Equals(StringTable.Get(1114913729)))
        {
            appData.SetupLookUpFiltered(cbxAccount, StringTable.Get(1114699693));
            lblAccount.Text = StringTable.Get(1114699707);
            colAccountName.Caption = StringTable.Get(1115604069);

            this.Text = StringTable.Get(1115603978);

            targetTable = StringTable.Get(1114744044);
            reportCaption = StringTable.Get(1114643803);

            moduleName = StringTable.Get(1115390424);

            accountCode = journalWriter.FindIisValue(StringTable.Get(1114691269));
            counterAccountCode = journalWriter.FindIisValue(StringTable.Get(1114691203));
        }
        else if (documentType.Equals(StringTable.Get(1115017960)))
        {
            appData.SetupLookUpFiltered(cbxAccount, StringTable.Get(1114840329));
            lblAccount.Text = StringTable.Get(1114842844);
            colAccountName.Caption = StringTable.Get(1115444282);

            this.Text = StringTable.Get(1115604001);

            targetTable = StringTable.Get(1114744388);
            reportCaption = StringTable.Get(1114912565);

            moduleName = StringTable.Get(1115604221);

            accountCode = journalWriter.FindIisValue(StringTable.Get(1114691422));
            counterAccountCode = journalWriter.FindIisValue(StringTable.Get(1114691203));
        }

        // With no account chosen and the all box unchecked, the LoadList call in Load clears the
        // grid instead of querying.
        cbxAccount.EditValue = string.Empty;

        reportName = StringTable.Get(1115604201);
        // The design button is hidden, but its click handler stays wired.
        btnReportDesign.Visible = false;
        chkAll.Checked = false;
    }

    //cari listesini oluştur
    private void LoadList()
    {
        // Each kind builds its query from a base part, an optional account clause and a closing
        // part.
        string query = string.Empty;

        // Convert.ToString turns null into an empty string, so both null and "" mean no account.
        // With no account and all unchecked, the grid is cleared but listTable, the total and
        // filterChanged are left unchanged.
        if (Convert.ToString(cbxAccount.EditValue).Equals(string.Empty) && !chkAll.Checked)
        {
            gridControl.DataSource = null;
            return;
        }

        if (documentType.Equals(StringTable.Get(1114913686)))
        {
            query = StringTable.Get(1115604124);

            // The account clause is appended only when an account is chosen. Both parameters are
            // still added below, whether or not the query uses them.
            if (!Convert.ToString(cbxAccount.EditValue).Equals(string.Empty))
            {
                query += StringTable.Get(1115603556);
            }

            query += StringTable.Get(1115603509);
        }
        else if (documentType.Equals(StringTable.Get(1114913729)))
        {
            query = StringTable.Get(1115603606);

            if (!Convert.ToString(cbxAccount.EditValue).Equals(string.Empty))
            {
                query += StringTable.Get(1115602961);
            }

            query += StringTable.Get(1115602979);
        }
        else if (documentType.Equals(StringTable.Get(1115017960)))
        {
            query = StringTable.Get(1115603078);

            if (!Convert.ToString(cbxAccount.EditValue).Equals(string.Empty))
            {
                query += StringTable.Get(1115606584);
            }

            query += StringTable.Get(1115606732);
        }

        queryRunner.SetCommand(query);
        queryRunner.AddParameter(StringTable.Get(1115048078), cbxAccount.EditValue);
        // The search text is wrapped on both sides with the same StringTable value before it is
        // bound.
        queryRunner.AddParameter(StringTable.Get(1115606691), StringTable.Get(1114637616) + txtSearch.Text + StringTable.Get(1114637616));

        listTable = null;
        // A nonzero FillTable result is treated as failure. The early return keeps the previous
        // grid data and total, and leaves filterChanged set.
        if (queryRunner.FillTable(StringTable.Get(1115606864), ref listTable, true) > 0)
        {
            return;
        }

        gridControl.DataSource = listTable;

        // The grid now matches the filters, so printing is allowed again.
        filterChanged = false;

        CalculateTotal();
    }

    private void CalculateTotal()
    {
        // Reads the bound grid table, so this must follow a bind. Example: amounts of 100.50 and
        // 20 give a total of 120.50, and no rows give 0.
        DataTable table = (System.Data.DataTable)gridControl.DataSource;

        decimal total = new decimal();

        foreach (System.Data.DataRow row in table.Rows)
        {
            total += ValueConverter.ToDecimalValue(row[StringTable.Get(1114915844)]);
        }

        txtTotal.EditValue = total;
    }

    private void TransferDocuments()
    {
        // Permission is checked only when the grid has edits (Update). In Browse, or for a kind
        // outside the three, the transfer goes ahead without a check.
        if (documentType.Equals(StringTable.Get(1114913686))) ////fatura ise
        {
            if ((editMode == ValueConverter.EditMode.Update) && !permissionChecker.CheckPermission(StringTable.Get(1115478831), PermissionChecker.AccessLevel.Update, true))
            {
                return;
            }
        }
        else if (documentType.Equals(StringTable.Get(1114913729))) ////satış faturası ise
        {
            if ((editMode == ValueConverter.EditMode.Update) && !permissionChecker.CheckPermission(StringTable.Get(1115487739), PermissionChecker.AccessLevel.Update, true))
            {
                return;
            }
        }
        else if (documentType.Equals(StringTable.Get(1115017960)) && (editMode == ValueConverter.EditMode.Update) && !permissionChecker.CheckPermission(StringTable.Get(1115482774), PermissionChecker.AccessLevel.Update, true)) ////sipariş ise
        {
            return;
        }

        string errorText = string.Empty;
        string documentNo = string.Empty;

        string reference = string.Empty;
        string accountNo = string.Empty;

        System.Data.DataTable table = (System.Data.DataTable)gridControl.DataSource;

        bool transfer = false;

        decimal amount = new decimal();

        // A null table and an empty table show the same message.
        if (table == null)
        {
            MessageBox.Show(string.Format(StringTable.Get(1115606848)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        if (table.Rows.Count <= 0)
        {
            MessageBox.Show(string.Format(StringTable.Get(1115606848)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // A single writer collects every row's update and journal lines. Nothing reaches storage
        // until Execute runs after the loop.
        RecordWriter3 writer = new RecordWriter3();

        foreach (System.Data.DataRow row in table.Rows)
        {
            // Line numbering restarts at 1 for each document row and is advanced by reference
            // through that row's journal calls.
            int lineNo = 1;

            transfer = false;

            documentNo = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
            accountNo = ValueConverter.ToText(row[StringTable.Get(1114749296)]);

            // The tick is copied as it stands, so unticked rows also get an update record that
            // writes false.
            if (ValueConverter.ToBool(row[StringTable.Get(1114916057)])) { transfer = true; }

            amount = ValueConverter.ToDecimal(row[StringTable.Get(1114915844)]);
            // This replaces the SetupForm value of the field for this row and every later call
            // that uses it.
            counterAccountCode = ValueConverter.ToText(row[StringTable.Get(1114915942)]);
            reference = ValueConverter.ToText(row[StringTable.Get(1114680024)]);

            DateTime date = ValueConverter.ToDate(row[StringTable.Get(1114679850)]);

            // Only the first two kinds fetch document lines. The third kind goes straight to the
            // header update.
            if (documentType.Equals(StringTable.Get(1114913686)) || documentType.Equals(StringTable.Get(1114913729)))
            {
                string query = string.Empty;
                if (documentType.Equals(StringTable.Get(1114913686))) { query = StringTable.Get(1115606809); }
                else
                {
                    query = StringTable.Get(1115606253);
                    query += StringTable.Get(1115605610);
                }

                System.Data.DataTable lines = null;

                queryRunner.SetCommand(query);
                queryRunner.AddParameter(StringTable.Get(1114735336), documentNo);

                // A failure here returns from the whole method before Execute, so nothing queued
                // so far is written and editMode is unchanged.
                if (queryRunner.FillTable(StringTable.Get(1115605990), ref lines, true) > 0)
                {
                    return;
                }

                foreach (System.Data.DataRow line in lines.Rows)
                {
                    string lineDocumentNo = ValueConverter.ToText(line[StringTable.Get(1114915258)]);
                    string lineReference = ValueConverter.ToText(line[StringTable.Get(1114680024)]);
                    string stockCode = ValueConverter.ToText(line[StringTable.Get(1114654508)]);
                    string unit = ValueConverter.ToText(line[StringTable.Get(1114915965)]);

                    decimal quantity = ValueConverter.ToDecimal(line[StringTable.Get(1114955630)]);
                    decimal price = ValueConverter.ToDecimal(line[StringTable.Get(1114955644)]);

                    // Built as a prefix, then the line's document number, a separator and the
                    // line's reference.
                    string description = StringTable.Get(1114918473) + lineDocumentNo + StringTable.Get(1114670877) + lineReference;

                    if (transfer) ////stokdan al
                    {
                        if (documentType.Equals(StringTable.Get(1114913686))) ////fatura ise
                        {
                            journalWriter.WriteAccrualLinesA(documentNo, date, stockCode, decimal.Zero, quantity, description, accountNo, JournalWriter3.SettingKeyOne, StringTable.Get(1114675082), unit, ref writer, ref lineNo);
                        }
                        else if (documentType.Equals(StringTable.Get(1114913729))) ////satış faturası ise
                        {
                            string warehouse = ValueConverter.ToText(line[StringTable.Get(1114700244)]);
                            journalWriter.WriteAccrualLinesA(documentNo, date, stockCode, decimal.Zero, quantity, description, accountNo, JournalWriter3.SettingKeyTwo, StringTable.Get(1114674946), unit, ref writer, ref lineNo);
                            // The second kind also queues a balance entry for each line, using
                            // that line's warehouse, price and quantity.
                            reportService.WriteBalanceReport(lineDocumentNo, warehouse, price, quantity, ref writer);
                        }
                    }
                }
            }

            // An Update on targetTable, matched to this row by document number, is queued for
            // every row, ticked or not.
            writer.BeginRecord(RecordWriter3.BatchAction.Update, targetTable);
            writer.SetValue(StringTable.Get(1114916057), transfer);

            // Ticked rows also get a false flag and the row's date from the editable date column.
            if (transfer)
            {
                writer.SetValue(StringTable.Get(1114700156), false);
                writer.SetValue(StringTable.Get(1115365459), date);
            }

            writer.AddCondition(StringTable.Get(1114684745), StringTable.Get(1114673589), documentNo, string.Empty);
            writer.EndRecord();

            // After the line entries and the header update, ticked rows get summary journal lines
            // built from the row's amount, reference and counter account. The third kind uses
            // WriteTransferLines with the accountCode from SetupForm.
            if (transfer) ////stokdan al
            {
                if (documentType.Equals(StringTable.Get(1114913686)))
                {
                    journalWriter.WriteAccrualLinesB(documentNo, date, counterAccountCode, string.Empty, amount, decimal.Zero, reference, accountNo, JournalWriter3.SettingKeyOne, StringTable.Get(1114675082), string.Empty, ref writer, ref lineNo);
                }
                else if (documentType.Equals(StringTable.Get(1114913729)))
                {
                    journalWriter.WriteAccrualLinesB(documentNo, date, counterAccountCode, string.Empty, amount, decimal.Zero, reference, accountNo, JournalWriter3.SettingKeyTwo, StringTable.Get(1114674946), string.Empty, ref writer, ref lineNo);
                }
                else if (documentType.Equals(StringTable.Get(1115017960)))
                {
                    journalWriter.WriteTransferLines(documentNo, date, string.Empty, counterAccountCode, accountCode, amount, decimal.Zero, reference, accountNo, JournalWriter3.SettingKeyTwo, StringTable.Get(1114674946), ref writer);
                }
            }
        }

        // Executes everything queued, once. A nonzero result shows errorText and returns with
        // editMode still Update, so Refresh and Close keep prompting.
        int result = writer.Execute(out errorText);

        writer = null;

        if (result != 0)
        {
            ErrorReporter.Show(string.Format(StringTable.Get(1115605941)), errorText);

            return;
        }

        ////log kaydı
        NoOpHelper.WriteLog(NoOpHelper.AuditAction.Transfer, string.Empty, StringTable.Get(1115605904), string.Empty, documentNo, NoOpHelper.AuditSource.Form, PermissionChecker.ChildSettings, AppSettings.UserName, ValueConverter.GetMachineAddress(), AppSettings.MachineName, DateTime.Now, AppInfo.AppName, Application.ProductVersion, CurrentUser);

        // For the second and third kinds' target tables, and only under an Enterprise license,
        // session state is saved for each ticked row. The ticks are read from the table still
        // bound to the grid, before the reload.
        if (targetTable.Equals(StringTable.Get(1114744044)))
        {
            if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Enterprise)
            {
                foreach (System.Data.DataRow stateRow in table.Rows)
                {
                    string stateDocumentNo = ValueConverter.ToText(stateRow[StringTable.Get(1114684745)]);

                    if (ValueConverter.ToBool(stateRow[StringTable.Get(1114916057)]))
                    {
                        SessionStateHolder state = new SessionStateHolder(ConfigValues.Session);
                        state.SaveState(moduleName, ValueConverter.EditMode.Insert, stateDocumentNo, stateDocumentNo);
                    }
                }
            }
        }
        else if (targetTable.Equals(StringTable.Get(1114744388)))
        {
            if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Enterprise)
            {
                foreach (System.Data.DataRow stateRow in table.Rows)
                {
                    string stateDocumentNo = ValueConverter.ToText(stateRow[StringTable.Get(1114684745)]);

                    if (ValueConverter.ToBool(stateRow[StringTable.Get(1114916057)]))
                    {
                        SessionStateHolder state = new SessionStateHolder(ConfigValues.Session);
                        state.SaveState(moduleName, ValueConverter.EditMode.Insert, stateDocumentNo, stateDocumentNo);
                    }
                }
            }
        }

        MessageBox.Show(string.Format(StringTable.Get(1114839215)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        // Reset before the reload, so the next Refresh or Close does not prompt for edits that are
        // already written.
        editMode = ValueConverter.EditMode.Browse;

        LoadList();
    }

    /// <summary>
    /// Builds the data set shared by print and design.
    /// </summary>
    private void PrepareReportData()
    {
        // Clearing first matters because a DataSet throws when it is asked to add a table it
        // already holds, and a second print would do that.
        reportData.Tables.Clear();

        if (listTable == null)
        {
            MessageBox.Show(StringTable.Get(1115605072), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        // This is the same table instance the grid is bound to, not a copy.
        reportData.Tables.Add(listTable);

        System.Data.DataTable headerTable = null;
        EntryTable entries = new EntryTable();
        // Header values come from the controls as they are now: the form caption, the account's
        // display text, the search text and the per-kind caption.
        entries.UpdateField(StringTable.Get(1114686718), this.Text);
        entries.UpdateField(StringTable.Get(1114642558), cbxAccount.Text);
        entries.UpdateField(StringTable.Get(1114642528), txtSearch.Text);
        entries.UpdateField(StringTable.Get(1115077020), reportCaption);

        headerTable = entries.GetTable();
        reportData.Tables.Add(headerTable);
    }

    private void ReportForm6_Load(object sender, EventArgs e)
    {
        ValueConverter.ApplyGridStyle(gridView);
        // SetupForm must come before LoadList, because the lookup, the per-kind fields and the
        // empty account have to be in place first.
        SetupForm();
        LoadList();
    }

    private void btnClear_Click(object sender, EventArgs e)
    {
        txtSearch.EditValue = string.Empty;
        // Clearing an account that was chosen triggers its change handler, which reloads. Clearing
        // the search text only marks the filter as changed.
        cbxAccount.EditValue = string.Empty;
    }

    private void btnList_Click(object sender, EventArgs e)
    {
        LoadList();
    }

    private void ReportForm6_KeyDown(object sender, KeyEventArgs e)
    {
        // Return is forwarded as a key sequence through SendKeys, and the switch below still runs.
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringTable.Get(1114684991));
        }

        switch (e.KeyCode)
        {
            case Keys.F11:
                {
                    e.Handled = true;
                    if (btnTransfer.Enabled)
                    {
                        // The handlers are called with null sender and args, which none of them
                        // reads.
                        btnTransfer_Click(null, null);
                    }
                    break;
                }

            case Keys.F12:
                {
                    e.Handled = true;
                    if (btnRefresh.Enabled)
                    {
                        btnRefresh_Click(null, null);
                    }
                    break;
                }

            case Keys.End:
                {
                    if (e.Control)
                    {
                        btnClose_Click(null, null);
                    }
                    break;
                }

            // Page Down moves focus between the grid and the transfer button.
            case Keys.Next:
                {
                    if (!gridControl.Focused)
                    {
                        gridControl.Focus();
                    }
                    else
                    {
                        btnTransfer.Focus();
                    }
                    break;
                }

            case Keys.Prior:
                {
                    cbxAccount.Focus();
                    break;
                }

            default:
                break;
        }
    }

    private void btnTransfer_Click(object sender, EventArgs e)
    {
        TransferDocuments();
    }

    private void btnRefresh_Click(object sender, EventArgs e)
    {
        if (editMode == ValueConverter.EditMode.Update || editMode == ValueConverter.EditMode.Delete)
        {
            // Answering No keeps the unsaved grid edits. Any other answer reloads and discards
            // them.
            if (MessageBox.Show(string.Format(StringTable.Get(1115605110)), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }

        LoadList();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void gridControl_Enter(object sender, EventArgs e)
    {
        // While the grid has focus, form-level key preview is turned off. gridControl_KeyDown
        // forwards keys to the form handler itself, so this stops the same key from being handled
        // twice.
        this.KeyPreview = false;
    }

    private void gridControl_Leave(object sender, EventArgs e)
    {
        this.KeyPreview = true;
    }

    private void ReportForm6_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Yes and Cancel both keep the form open, and only No lets it close.
        if (editMode == ValueConverter.EditMode.Update || editMode == ValueConverter.EditMode.Insert)
        {
            var answer = MessageBox.Show(string.Format(StringTable.Get(1114793021)), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (answer == DialogResult.Yes)
            {
                e.Cancel = true;
            }
            else if (answer == DialogResult.Cancel) ////iptal
            {
                e.Cancel = true;
            }
        }
    }

    private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        // Only edits to the transfer and date columns mark the grid as changed. Edits in the
        // editable reference column leave editMode as it is.
        if (e.Column.FieldName.Equals(StringTable.Get(1114916057)))
        {
            MarkChanged();
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114679850)))
        {
            MarkChanged();
        }
    }

    private void MarkChanged()
    {
        editMode = ValueConverter.EditMode.Update;
    }

    private void gridControl_KeyDown(object sender, KeyEventArgs e)
    {
        ReportForm6_KeyDown(sender, e);
    }

    private void cbxAccount_EditValueChanged(object sender, EventArgs e)
    {
        filterChanged = true;
        // An account change reloads at once, while a search change waits for the List button.
        LoadList();
    }

    private void txtSearch_EditValueChanged(object sender, EventArgs e)
    {
        filterChanged = true;
    }

    private void btnPrint_Click(object sender, EventArgs e)
    {
        // The user is sent to the List button, so the report is built from filters the grid has
        // applied.
        if (filterChanged)
        {
            MessageBox.Show(StringTable.Get(1115604996), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            btnList.Focus();
            return;
        }

        PrepareReportData();

        // PrepareReportData has already shown its message in this case.
        if (listTable == null)
        {
            return;
        }

        if (listTable.Rows.Count <= 0)
        {
            MessageBox.Show(StringTable.Get(1115605201), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        ReportDialog dialog = new ReportDialog(string.Empty, moduleName);
        dialog.SetReportData(reportData);

        if (documentType.Equals(StringTable.Get(1114913686)))
        {
            dialog.SetFileName(StringTable.Get(1115471898));
        }
        else if (documentType.Equals(StringTable.Get(1114913729)))
        {
            dialog.SetFileName(StringTable.Get(1115484488));
        }
        else if (documentType.Equals(StringTable.Get(1115017960)))
        {
            // The second and third kinds share the same report file.
            dialog.SetFileName(StringTable.Get(1115484488));
        }

        dialog.ShowDialog();
    }

    private void btnReportDesign_Click(object sender, EventArgs e)
    {
        // The file name comes from reportName, which SetupForm sets.
        string fileName = reportName;

        if (filterChanged)
        {
            MessageBox.Show(StringTable.Get(1115604996), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            btnList.Focus();
            return;
        }

        PrepareReportData();

        if (listTable == null)
        {
            return;
        }

        // The path is the startup folder, a StringTable piece, the name and the configured
        // extension. Unlike print, an empty list still opens.
        ControlBinder.ShowReportWindow(Application.StartupPath + StringTable.Get(1114642675) + fileName + AppSettings.ReportExtension, reportData);
    }

    private void gridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void chkAll_CheckedChanged(object sender, EventArgs e)
    {
        filterChanged = true;

        // If an account was chosen, clearing it fires cbxAccount_EditValueChanged, so the list can
        // load twice in this handler.
        cbxAccount.EditValue = string.Empty;
        LoadList();
    }

    protected override void Dispose(bool disposing)
    {
        // InitializeComponent never assigns components, so the null check keeps this from
        // throwing.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm6));
        this.topPanel = new System.Windows.Forms.Panel();
        this.lblAll = new DevExpress.XtraEditors.LabelControl();
        this.chkAll = new DevExpress.XtraEditors.CheckEdit();
        this.btnClear = new DevExpress.XtraEditors.SimpleButton();
        this.btnList = new DevExpress.XtraEditors.SimpleButton();
        this.lblSearch = new DevExpress.XtraEditors.LabelControl();
        this.txtSearch = new DevExpress.XtraEditors.TextEdit();
        this.lblAccount = new DevExpress.XtraEditors.LabelControl();
        this.cbxAccount = new DevExpress.XtraEditors.LookUpEdit();
        this.bottomPanel = new System.Windows.Forms.Panel();
        this.btnReportDesign = new DevExpress.XtraEditors.SimpleButton();
        this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
        this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
        this.totalPanel = new System.Windows.Forms.Panel();
        this.btnClose = new DevExpress.XtraEditors.SimpleButton();
        this.txtTotal = new DevExpress.XtraEditors.TextEdit();
        this.lblTotal = new DevExpress.XtraEditors.LabelControl();
        this.btnTransfer = new DevExpress.XtraEditors.SimpleButton();
        this.gridControl = new DevExpress.XtraGrid.GridControl();
        this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colDocumentNo = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAccountCode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAccountName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDetail = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colReference = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colTransfer = new DevExpress.XtraGrid.Columns.GridColumn();
        this.chkTransferEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
        this.topPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.chkAll.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbxAccount.Properties)).BeginInit();
        this.bottomPanel.SuspendLayout();
        this.totalPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkTransferEdit)).BeginInit();
        this.SuspendLayout();
        //
        //topPanel
        //
        this.topPanel.Controls.Add(this.lblAll);
        this.topPanel.Controls.Add(this.chkAll);
        this.topPanel.Controls.Add(this.btnClear);
        this.topPanel.Controls.Add(this.btnList);
        this.topPanel.Controls.Add(this.lblSearch);
        this.topPanel.Controls.Add(this.txtSearch);
        this.topPanel.Controls.Add(this.lblAccount);
        this.topPanel.Controls.Add(this.cbxAccount);
        this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.topPanel.Location = new System.Drawing.Point(0, 0);
        this.topPanel.Name = StringTable.Get(1114696445);
        this.topPanel.Size = new System.Drawing.Size(815, 73);
        this.topPanel.TabIndex = 0;
        //
        //lblAll
        //
        this.lblAll.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblAll.Location = new System.Drawing.Point(307, 15);
        this.lblAll.Name = StringTable.Get(1114676699);
        this.lblAll.Size = new System.Drawing.Size(76, 13);
        this.lblAll.TabIndex = 9;
        this.lblAll.Text = StringTable.Get(1115605237);
        //
        //chkAll
        //
        this.chkAll.Location = new System.Drawing.Point(285, 13);
        this.chkAll.Name = StringTable.Get(1115605144);
        this.chkAll.Properties.AutoHeight = false;
        this.chkAll.Properties.Caption = string.Empty;
        this.chkAll.Size = new System.Drawing.Size(30, 19);
        this.chkAll.TabIndex = 8;
        this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
        //
        //btnClear
        //
        this.btnClear.Image = (System.Drawing.Image)(resources.GetObject(StringTable.Get(1114637275)));
        this.btnClear.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        this.btnClear.Location = new System.Drawing.Point(495, 36);
        this.btnClear.Name = StringTable.Get(1114637250);
        this.btnClear.Size = new System.Drawing.Size(42, 24);
        this.btnClear.TabIndex = 5;
        this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
        //
        //btnList
        //
        this.btnList.Image = (System.Drawing.Image)(resources.GetObject(StringTable.Get(1114637299)));
        this.btnList.Location = new System.Drawing.Point(427, 36);
        this.btnList.Name = StringTable.Get(1114637287);
        this.btnList.Size = new System.Drawing.Size(62, 24);
        this.btnList.TabIndex = 4;
        this.btnList.Text = StringTable.Get(1115516044);
        this.btnList.Click += new System.EventHandler(this.btnList_Click);
        //
        //lblSearch
        //
        this.lblSearch.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblSearch.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblSearch.Location = new System.Drawing.Point(5, 41);
        this.lblSearch.Name = StringTable.Get(1114684504);
        this.lblSearch.Size = new System.Drawing.Size(76, 13);
        this.lblSearch.TabIndex = 2;
        this.lblSearch.Text = StringTable.Get(1115368420);
        //
        //txtSearch
        //
        this.txtSearch.Location = new System.Drawing.Point(87, 38);
        this.txtSearch.Name = StringTable.Get(1115368338);
        this.txtSearch.Size = new System.Drawing.Size(334, 20);
        this.txtSearch.TabIndex = 3;
        this.txtSearch.EditValueChanged += new System.EventHandler(this.txtSearch_EditValueChanged);
        //
        //lblAccount
        //
        this.lblAccount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblAccount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblAccount.Location = new System.Drawing.Point(5, 15);
        this.lblAccount.Name = StringTable.Get(1115605142);
        this.lblAccount.Size = new System.Drawing.Size(76, 13);
        this.lblAccount.TabIndex = 0;
        this.lblAccount.Text = StringTable.Get(1114698961);
        //
        //cbxAccount
        //
        this.cbxAccount.Location = new System.Drawing.Point(87, 12);
        this.cbxAccount.Name = StringTable.Get(1114700555);
        this.cbxAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cbxAccount.Properties.NullText = string.Empty;
        this.cbxAccount.Size = new System.Drawing.Size(129, 20);
        this.cbxAccount.TabIndex = 1;
        this.cbxAccount.EditValueChanged += new System.EventHandler(this.cbxAccount_EditValueChanged);
        //
        //bottomPanel
        //
        this.bottomPanel.Controls.Add(this.btnReportDesign);
        this.bottomPanel.Controls.Add(this.btnPrint);
        this.bottomPanel.Controls.Add(this.btnRefresh);
        this.bottomPanel.Controls.Add(this.totalPanel);
        this.bottomPanel.Controls.Add(this.btnTransfer);
        this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.bottomPanel.Location = new System.Drawing.Point(0, 333);
        this.bottomPanel.Name = StringTable.Get(1114686880);
        this.bottomPanel.Size = new System.Drawing.Size(815, 68);
        this.bottomPanel.TabIndex = 2;
        //
        //btnReportDesign
        //
        this.btnReportDesign.Image = (System.Drawing.Image)(resources.GetObject(StringTable.Get(1114676909)));
        this.btnReportDesign.Location = new System.Drawing.Point(299, 32);
        this.btnReportDesign.Name = StringTable.Get(1114677075);
        this.btnReportDesign.Size = new System.Drawing.Size(84, 30);
        this.btnReportDesign.TabIndex = 34;
        this.btnReportDesign.Text = StringTable.Get(1114677059);
        this.btnReportDesign.Click += new System.EventHandler(this.btnReportDesign_Click);
        //
        //btnPrint
        //
        this.btnPrint.Image = (System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686724)));
        this.btnPrint.Location = new System.Drawing.Point(209, 32);
        this.btnPrint.Name = StringTable.Get(1114686761);
        this.btnPrint.Size = new System.Drawing.Size(84, 30);
        this.btnPrint.TabIndex = 33;
        this.btnPrint.Text = StringTable.Get(1114686936);
        this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
        //
        //btnRefresh
        //
        this.btnRefresh.Image = (System.Drawing.Image)(resources.GetObject(StringTable.Get(1114677104)));
        this.btnRefresh.Location = new System.Drawing.Point(99, 32);
        this.btnRefresh.Name = StringTable.Get(1114677093);
        this.btnRefresh.Size = new System.Drawing.Size(84, 30);
        this.btnRefresh.TabIndex = 1;
        this.btnRefresh.Text = StringTable.Get(1114684971);
        this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
        //
        //totalPanel
        //
        this.totalPanel.Controls.Add(this.btnClose);
        this.totalPanel.Controls.Add(this.txtTotal);
        this.totalPanel.Controls.Add(this.lblTotal);
        this.totalPanel.Dock = System.Windows.Forms.DockStyle.Right;
        this.totalPanel.Location = new System.Drawing.Point(525, 0);
        this.totalPanel.Name = StringTable.Get(1114696549);
        this.totalPanel.Size = new System.Drawing.Size(290, 68);
        this.totalPanel.TabIndex = 2;
        //
        //btnClose
        //
        this.btnClose.Image = (System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686932)));
        this.btnClose.Location = new System.Drawing.Point(198, 32);
        this.btnClose.Name = StringTable.Get(1114686969);
        this.btnClose.Size = new System.Drawing.Size(84, 30);
        this.btnClose.TabIndex = 2;
        this.btnClose.Text = StringTable.Get(1114686952);
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        //
        //txtTotal
        //
        this.txtTotal.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
        this.txtTotal.Location = new System.Drawing.Point(157, 6);
        this.txtTotal.Name = StringTable.Get(1114760243);
        this.txtTotal.Properties.Appearance.Options.UseTextOptions = true;
        this.txtTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.txtTotal.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        this.txtTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtTotal.Properties.EditFormat.FormatString = StringTable.Get(1114674954);
        this.txtTotal.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.txtTotal.Properties.Mask.EditMask = StringTable.Get(1114674954);
        this.txtTotal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        this.txtTotal.Properties.ReadOnly = true;
        this.txtTotal.Size = new System.Drawing.Size(125, 20);
        this.txtTotal.TabIndex = 1;
        this.txtTotal.TabStop = false;
        //
        //lblTotal
        //
        this.lblTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblTotal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblTotal.Location = new System.Drawing.Point(101, 9);
        this.lblTotal.Name = StringTable.Get(1114676483);
        this.lblTotal.Size = new System.Drawing.Size(50, 13);
        this.lblTotal.TabIndex = 0;
        this.lblTotal.Text = StringTable.Get(1114654046);
        //
        //btnTransfer
        //
        this.btnTransfer.Image = (System.Drawing.Image)(resources.GetObject(StringTable.Get(1114684967)));
        this.btnTransfer.Location = new System.Drawing.Point(9, 32);
        this.btnTransfer.Name = StringTable.Get(1114676547);
        this.btnTransfer.Size = new System.Drawing.Size(84, 30);
        this.btnTransfer.TabIndex = 0;
        this.btnTransfer.Text = StringTable.Get(1114676595);
        this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
        //
        //gridControl
        //
        this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridControl.Location = new System.Drawing.Point(0, 73);
        this.gridControl.MainView = this.gridView;
        this.gridControl.Name = StringTable.Get(1114686157);
        this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkTransferEdit});
        this.gridControl.Size = new System.Drawing.Size(815, 260);
        this.gridControl.TabIndex = 1;
        this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
        this.gridControl.Enter += new System.EventHandler(this.gridControl_Enter);
        this.gridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControl_KeyDown);
        this.gridControl.Leave += new System.EventHandler(this.gridControl_Leave);
        //
        //gridView
        //
        this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDocumentNo,
            this.colAccountCode,
            this.colAccountName,
            this.colDetail,
            this.colAmount,
            this.colDueDate,
            this.colReference,
            this.colTransfer,
            this.colDate});
        this.gridView.GridControl = this.gridControl;
        this.gridView.Name = StringTable.Get(1114686202);
        this.gridView.OptionsView.ShowGroupPanel = false;
        this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
        this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
        //
        //colDocumentNo
        //
        this.colDocumentNo.AppearanceHeader.Options.UseTextOptions = true;
        this.colDocumentNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colDocumentNo.Caption = StringTable.Get(1114686184);
        this.colDocumentNo.FieldName = StringTable.Get(1114684745);
        this.colDocumentNo.Name = StringTable.Get(1115368041);
        this.colDocumentNo.OptionsColumn.AllowEdit = false;
        this.colDocumentNo.OptionsColumn.AllowFocus = false;
        this.colDocumentNo.OptionsColumn.ReadOnly = true;
        this.colDocumentNo.OptionsFilter.AllowAutoFilter = false;
        this.colDocumentNo.OptionsFilter.AllowFilter = false;
        this.colDocumentNo.Visible = true;
        this.colDocumentNo.VisibleIndex = 0;
        this.colDocumentNo.Width = 102;
        //
        //colAccountCode
        //
        this.colAccountCode.AppearanceHeader.Options.UseTextOptions = true;
        this.colAccountCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colAccountCode.Caption = StringTable.Get(1115009938);
        this.colAccountCode.FieldName = StringTable.Get(1114749296);
        this.colAccountCode.Name = StringTable.Get(1114834502);
        this.colAccountCode.OptionsColumn.AllowEdit = false;
        this.colAccountCode.OptionsFilter.AllowAutoFilter = false;
        this.colAccountCode.OptionsFilter.AllowFilter = false;
        this.colAccountCode.Visible = true;
        this.colAccountCode.VisibleIndex = 1;
        //
        //colAccountName
        //
        this.colAccountName.AppearanceHeader.Options.UseTextOptions = true;
        this.colAccountName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colAccountName.Caption = StringTable.Get(1114646092);
        this.colAccountName.FieldName = StringTable.Get(1114981910);
        this.colAccountName.Name = StringTable.Get(1114646112);
        this.colAccountName.OptionsColumn.AllowEdit = false;
        this.colAccountName.OptionsFilter.AllowAutoFilter = false;
        this.colAccountName.OptionsFilter.AllowFilter = false;
        this.colAccountName.Visible = true;
        this.colAccountName.VisibleIndex = 2;
        this.colAccountName.Width = 159;
        //
        //colDetail
        //
        this.colDetail.AppearanceHeader.Options.UseTextOptions = true;
        this.colDetail.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colDetail.Caption = StringTable.Get(1114689368);
        this.colDetail.FieldName = StringTable.Get(1114681173);
        this.colDetail.Name = StringTable.Get(1114644567);
        this.colDetail.OptionsColumn.AllowEdit = false;
        this.colDetail.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colDetail.OptionsFilter.AllowAutoFilter = false;
        this.colDetail.OptionsFilter.AllowFilter = false;
        this.colDetail.Visible = true;
        this.colDetail.VisibleIndex = 3;
        this.colDetail.Width = 71;
        //
        //colAmount
        //
        this.colAmount.AppearanceHeader.Options.UseTextOptions = true;
        this.colAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colAmount.Caption = StringTable.Get(1115368083);
        this.colAmount.FieldName = StringTable.Get(1114915844);
        this.colAmount.Name = StringTable.Get(1114644604);
        this.colAmount.OptionsColumn.AllowEdit = false;
        this.colAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colAmount.OptionsFilter.AllowAutoFilter = false;
        this.colAmount.OptionsFilter.AllowFilter = false;
        this.colAmount.Visible = true;
        this.colAmount.VisibleIndex = 4;
        this.colAmount.Width = 97;
        //
        //colDueDate
        //
        this.colDueDate.AppearanceHeader.Options.UseTextOptions = true;
        this.colDueDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colDueDate.Caption = StringTable.Get(1115605122);
        this.colDueDate.FieldName = StringTable.Get(1114644214);
        this.colDueDate.Name = StringTable.Get(1114644466);
        this.colDueDate.OptionsColumn.AllowEdit = false;
        this.colDueDate.OptionsColumn.ReadOnly = true;
        this.colDueDate.OptionsFilter.AllowAutoFilter = false;
        this.colDueDate.OptionsFilter.AllowFilter = false;
        this.colDueDate.Visible = true;
        this.colDueDate.VisibleIndex = 5;
        this.colDueDate.Width = 132;
        //
        //colReference
        //
        this.colReference.AppearanceHeader.Options.UseTextOptions = true;
        this.colReference.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colReference.Caption = StringTable.Get(1114686122);
        this.colReference.FieldName = StringTable.Get(1114680024);
        this.colReference.Name = StringTable.Get(1114643526);
        this.colReference.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colReference.OptionsFilter.AllowAutoFilter = false;
        this.colReference.OptionsFilter.AllowFilter = false;
        this.colReference.Visible = true;
        this.colReference.VisibleIndex = 6;
        this.colReference.Width = 114;
        //
        //colTransfer
        //
        this.colTransfer.AppearanceHeader.Options.UseTextOptions = true;
        this.colTransfer.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colTransfer.Caption = StringTable.Get(1115605175);
        this.colTransfer.ColumnEdit = this.chkTransferEdit;
        this.colTransfer.FieldName = StringTable.Get(1114916057);
        this.colTransfer.Name = StringTable.Get(1114795523);
        this.colTransfer.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colTransfer.OptionsFilter.AllowAutoFilter = false;
        this.colTransfer.OptionsFilter.AllowFilter = false;
        this.colTransfer.Visible = true;
        this.colTransfer.VisibleIndex = 7;
        this.colTransfer.Width = 90;
        //
        //chkTransferEdit
        //
        this.chkTransferEdit.AutoHeight = false;
        this.chkTransferEdit.Name = StringTable.Get(1115605338);
        //
        //colDate
        //
        this.colDate.AppearanceHeader.Options.UseTextOptions = true;
        this.colDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colDate.Caption = StringTable.Get(1115605324);
        this.colDate.FieldName = StringTable.Get(1114679850);
        this.colDate.Name = StringTable.Get(1115129386);
        this.colDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colDate.OptionsFilter.AllowAutoFilter = false;
        this.colDate.OptionsFilter.AllowFilter = false;
        this.colDate.Visible = true;
        this.colDate.VisibleIndex = 8;
        this.colDate.Width = 101;
        //
        //ReportForm6
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(815, 401);
        this.Controls.Add(this.gridControl);
        this.Controls.Add(this.bottomPanel);
        this.Controls.Add(this.topPanel);
        this.KeyPreview = true;
        this.Name = StringTable.Get(1115605362);
        this.Text = StringTable.Get(1115605350);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportForm6_FormClosing);
        this.Load += new System.EventHandler(this.ReportForm6_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReportForm6_KeyDown);
        this.topPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.chkAll.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cbxAccount.Properties)).EndInit();
        this.bottomPanel.ResumeLayout(false);
        this.totalPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.txtTotal.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkTransferEdit)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion
    #region Windows formundaki var olan değişkenler
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel topPanel;
    private System.Windows.Forms.Panel bottomPanel;
    private DevExpress.XtraEditors.SimpleButton btnClose;
    private DevExpress.XtraEditors.SimpleButton btnTransfer;
    private DevExpress.XtraEditors.LabelControl lblTotal;
    private DevExpress.XtraEditors.TextEdit txtTotal;
    private DevExpress.XtraGrid.GridControl gridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    private DevExpress.XtraGrid.Columns.GridColumn colDocumentNo;
    private DevExpress.XtraGrid.Columns.GridColumn colDate;
    private DevExpress.XtraGrid.Columns.GridColumn colDetail;
    private DevExpress.XtraGrid.Columns.GridColumn colAmount;
    private DevExpress.XtraGrid.Columns.GridColumn colAccountName;
    /// <summary>
    /// Bound to the same column that TransferDocuments reads for the tick and writes back, and that
    /// gridView_CellValueChanged watches.
    /// </summary>
    private DevExpress.XtraGrid.Columns.GridColumn colTransfer;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkTransferEdit;
    private DevExpress.XtraEditors.LabelControl lblAccount;
    /// <summary>
    /// Its EditValue is the account filter LoadList binds, and a change to it reloads the list at
    /// once.
    /// </summary>
    private DevExpress.XtraEditors.LookUpEdit cbxAccount;
    private DevExpress.XtraEditors.LabelControl lblSearch;
    private DevExpress.XtraEditors.TextEdit txtSearch;
    private System.Windows.Forms.Panel totalPanel;
    private DevExpress.XtraEditors.SimpleButton btnRefresh;
    private DevExpress.XtraEditors.SimpleButton btnClear;
    private DevExpress.XtraEditors.SimpleButton btnList;
    private DevExpress.XtraGrid.Columns.GridColumn colDueDate;
    private DevExpress.XtraEditors.SimpleButton btnReportDesign;
    private DevExpress.XtraEditors.SimpleButton btnPrint;
    private DevExpress.XtraGrid.Columns.GridColumn colReference;
    private DevExpress.XtraGrid.Columns.GridColumn colAccountCode;
    private DevExpress.XtraEditors.LabelControl lblAll;
    private DevExpress.XtraEditors.CheckEdit chkAll;
    #endregion
}
