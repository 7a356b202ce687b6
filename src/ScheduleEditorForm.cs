/*
 * Edits one schedule header and its item rows in a DevExpress form, reading through QueryRunner
 * and writing through RecordWriter3 batches. The constructor picks New or Edit mode. On load,
 * ResetForm builds an empty item table bound to the grid, and in Edit mode LoadSchedule then fills
 * the header controls and the table from two queries. Each item row carries a state marker: loaded
 * rows get one value, rows added through the picker another, and flag edits on loaded rows a
 * third. SaveSchedule inserts the added rows and updates the flag-changed ones, then switches to
 * Edit mode and reloads, which resets every marker to the loaded value. Item deletes are committed
 * to the data store at once, not at save.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class ScheduleEditorForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Runner for the two load queries; LoadSchedule replaces it with a new instance before each
    /// query.
    /// </summary>
    private QueryRunner queryRunner;
    /// <summary>
    /// Used by ResetForm to fill the two combo boxes.
    /// </summary>
    private AppDataService appDataService;
    private ControlBinder controlBinder;
    private PriceCalculator3 priceCalculator;
    /// <summary>
    /// Decides which branch SaveSchedule takes and whether Load calls LoadSchedule; a successful
    /// New save switches it to Edit.
    /// </summary>
    private ValueConverter.EditMode editMode;
    /// <summary>
    /// Grid data source holding the item rows plus their state markers; ResetForm replaces it with
    /// a new instance each time it runs.
    /// </summary>
    private DataTable itemTable;
    /// <summary>
    /// Key of the stored schedule: LoadSchedule queries by it, Edit-mode updates and item deletes
    /// match on it, and it stays empty until a New-mode save succeeds.
    /// </summary>
    private string scheduleCode = string.Empty;
    /// <summary>
    /// Public so the caller can set it; passed unchanged as the last argument of every audit write
    /// on this form.
    /// </summary>
    public string auditContext = string.Empty;

    /// <summary>
    /// Opens the form for a new schedule, with an empty scheduleCode and no load on show.
    /// </summary>
    public ScheduleEditorForm() //新单资料录入
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        editMode = ValueConverter.EditMode.New;
        appDataService = new AppDataService(ConfigValues.Session);
        controlBinder = new ControlBinder();
        scheduleCode = string.Empty;
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }

    /// <summary>
    /// Opens the form on an existing schedule; code becomes scheduleCode, and Load passes it to
    /// LoadSchedule.
    /// </summary>
    public ScheduleEditorForm(string code) //编辑
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        editMode = ValueConverter.EditMode.Edit;
        appDataService = new AppDataService(ConfigValues.Session);
        controlBinder = new ControlBinder();
        scheduleCode = code;
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }

    /// <summary>
    /// ResetForm runs before the styling calls so the controls exist in their default state, and
    /// only Edit mode then overwrites them from storage.
    /// </summary>
    private void ScheduleEditorForm_Load(object sender, EventArgs e)
    {
        ResetForm();
        ValueConverter.ApplyStyle(pnlFooter);
        ValueConverter.ApplyStyle(btnSave);
        ValueConverter.ApplyStyle(btnClose);
        ValueConverter.ApplyStyle(btnDeleteItems);

        if (editMode == ValueConverter.EditMode.Edit)
        {
            LoadSchedule();
        }
    }

    /// <summary>
    /// Builds the item table whose field names match the FieldName values of the grid columns.
    /// Columns added without a type hold strings; the amount columns are decimal and the two flags
    /// are bool. The third decimal column has no grid column, so it is carried but not shown, and
    /// AddNewItemValues writes it to the column its caller names. The state column is bound to a
    /// grid column that the designer leaves hidden.
    /// </summary>
    private void CreateItemTable()
    {
        itemTable = new DataTable();
        itemTable.Columns.Add(StringTable.Get(1114749314));
        itemTable.Columns.Add(StringTable.Get(1114663675));
        itemTable.Columns.Add(StringTable.Get(1114645252));
        itemTable.Columns.Add(StringTable.Get(1114882108));
        itemTable.Columns.Add(StringTable.Get(1114882093), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114882270));
        itemTable.Columns.Add(StringTable.Get(1114882255));
        itemTable.Columns.Add(StringTable.Get(1114882288));
        itemTable.Columns.Add(StringTable.Get(1114882275), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114882198), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114882183), typeof(bool));
        itemTable.Columns.Add(StringTable.Get(1114882231), typeof(bool));
        itemTable.Columns.Add(StringTable.Get(1114638846));
        itemTable.Columns.Add(StringTable.Get(1114882211));

        // Rebinding here means every ResetForm call drops the rows shown before.
        gridItems.DataSource = itemTable;
    }

    /// <summary>
    /// Returns every control to its default. It is called from Load and again inside LoadSchedule,
    /// so a reload after a save starts from an empty item table.
    /// </summary>
    private void ResetForm()
    {
        CreateItemTable();
        txtCode.EditValue = string.Empty;
        chkActive.Checked = true;

        // Last second of today; for example, today at 00:00 plus one day minus one second gives
        // 23:59:59 today, so the default range covers the whole day.
        DateTime endOfToday = DateTime.Today.AddDays(1d).AddSeconds(-1d);
        dteStart.DateTime = DateTime.Today;
        dteEnd.DateTime = endOfToday;
        tmeStart.EditValue = DateTime.Today;
        tmeEnd.EditValue = DateTime.Today;

        // The combos are filled first and then cleared, so they offer their lists but start with
        // no choice.
        appDataService.FillLfnCombo(cboLfn);
        cboLfn.EditValue = string.Empty;
        appDataService.FillLfrCombo(cboLfr);
        cboLfr.EditValue = string.Empty;

        ValueConverter.FormatNumericColumn(colAmount1);
        ValueConverter.FormatNumericColumn(colAmount2);
        // Row multi-select lets btnDeleteItems act on several rows from GetSelectedRows at once.
        viewItems.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
        viewItems.OptionsSelection.MultiSelect = true;

        // Enables or disables the date, time and weekday editors to match the type radio's current
        // value, which starts as the designer default.
        ApplyScheduleTypeState();

        // Read-only and auditor roles get a view-only form: the add, delete and save buttons are
        // hidden, the header panel is disabled and the two flag columns are locked. Hiding btnSave
        // also disables the F11 shortcut, which checks its visibility.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.ReadOnly || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Auditor)
        {
            btnDeleteItems.Visible = false;
            btnSave.Visible = false;
            btnAddItems.Visible = false;
            pnlHeader.Enabled = false;
            colFlag1.OptionsColumn.AllowEdit = false;
            colFlag2.OptionsColumn.AllowEdit = false;
        }
    }

    /// <summary>
    /// Fills the form from two queries keyed by scheduleCode: the header first, then the item rows.
    /// If either Execute call returns a value above zero, the method returns at that point. When
    /// that happens on the first query, the form keeps whatever it showed before.
    /// </summary>
    private void LoadSchedule()
    {
        DataTable result = null;

        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetCommand(StringTable.Get(1114882388));
        queryRunner.AddParameter(StringTable.Get(1114794049), scheduleCode);
        if (queryRunner.Execute(StringTable.Get(1114794109), ref result, true) > 0)
        {
            return;
        }

        // Reset only after the header query returned, so its values land on fresh controls and an
        // empty item table.
        ResetForm();

        if (result == null)
        {
            return;
        }

        // Each header row overwrites the same controls, so with several rows the last one wins.
        // Setting rdoScheduleType can raise its SelectedIndexChanged handler, which re-enables the
        // date, time and weekday editors to match the loaded type.
        foreach (DataRow header in result.Rows)
        {
            rdoScheduleType.EditValue = ValueConverter.ToText(header[StringTable.Get(1114795415)]);
            txtCode.EditValue = ValueConverter.ToText(header[StringTable.Get(1114749314)]);
            dteStart.DateTime = ValueConverter.ToDateTime(header[StringTable.Get(1114794085)]);
            dteEnd.DateTime = ValueConverter.ToDateTime(header[StringTable.Get(1114794003)]);
            tmeStart.EditValue = ValueConverter.ToDateTime(header[StringTable.Get(1114793987)]);
            tmeEnd.EditValue = ValueConverter.ToDateTime(header[StringTable.Get(1114794033)]);
            // The SpinEdit was given a range of 1 to 300 in the designer, so the stored priority
            // is expected to fall in that range.
            spnPriority.Value = ValueConverter.ToNumber(header[StringTable.Get(1114794765)]);
            chkDay1.Checked = ValueConverter.ToBoolean(header[StringTable.Get(1114794017)]);
            chkDay2.Checked = ValueConverter.ToBoolean(header[StringTable.Get(1114794202)]);
            chkDay3.Checked = ValueConverter.ToBoolean(header[StringTable.Get(1114794195)]);
            chkDay4.Checked = ValueConverter.ToBoolean(header[StringTable.Get(1114794188)]);
            chkDay5.Checked = ValueConverter.ToBoolean(header[StringTable.Get(1114794181)]);
            chkDay6.Checked = ValueConverter.ToBoolean(header[StringTable.Get(1114794238)]);
            chkDay7.Checked = ValueConverter.ToBoolean(header[StringTable.Get(1114794231)]);
            chkActive.Checked = ValueConverter.ToBoolean(header[StringTable.Get(1114794848)]);
        }

        string itemQuery = StringTable.Get(1114882305);
        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetCommand(itemQuery);
        queryRunner.AddParameter(StringTable.Get(1114794049), scheduleCode);
        // Cleared so a failed second query cannot leave the header rows in place of the item rows.
        result = null;
        if (queryRunner.Execute(StringTable.Get(1114794109), ref result, true) > 0)
        {
            return;
        }

        // Storage column names are mapped onto the item table's own field names. The hidden
        // decimal field is filled from the same column that save writes it back to.
        foreach (DataRow source in result.Rows)
        {
            DataRow row = itemTable.NewRow();
            row[StringTable.Get(1114663675)] = ValueConverter.ToText(source[StringTable.Get(1114663214)]);
            row[StringTable.Get(1114645252)] = ValueConverter.ToText(source[StringTable.Get(1114663420)]);
            row[StringTable.Get(1114882108)] = ValueConverter.ToText(source[StringTable.Get(1114885747)]);
            row[StringTable.Get(1114882093)] = ValueConverter.ToDecimal(source[StringTable.Get(1114885732)]);
            row[StringTable.Get(1114882270)] = ValueConverter.ToText(source[StringTable.Get(1114885653)]);
            row[StringTable.Get(1114882255)] = ValueConverter.ToText(source[StringTable.Get(1114885638)]);
            row[StringTable.Get(1114882288)] = ValueConverter.ToText(source[StringTable.Get(1114885687)]);
            row[StringTable.Get(1114882275)] = ValueConverter.ToDecimal(source[StringTable.Get(1114885850)]);
            row[StringTable.Get(1114882198)] = ValueConverter.ToDecimal(source[StringTable.Get(1114666594)]);
            row[StringTable.Get(1114749314)] = ValueConverter.ToText(source[StringTable.Get(1114749314)]);
            row[StringTable.Get(1114882183)] = ValueConverter.ToBoolean(source[StringTable.Get(1114885837)]);
            row[StringTable.Get(1114882231)] = ValueConverter.ToBoolean(source[StringTable.Get(1114885885)]);
            row[StringTable.Get(1114882211)] = ValueConverter.ToText(source[StringTable.Get(1114885865)]);
            // Loaded rows get the loaded marker, so SaveSchedule neither reinserts them nor
            // updates them unless a flag edit changes the marker.
            row[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
            itemTable.Rows.Add(row);
        }
    }

    /// <summary>
    /// Adds the header columns to the command the caller has already begun; the same set serves
    /// both insert and update. The code column is taken from the text box, so in Edit mode the
    /// update can rewrite the code of the row it matched by scheduleCode.
    /// </summary>
    private void AddScheduleValues(RecordWriter3 writer)
    {
        writer.AddValue(StringTable.Get(1114749314), txtCode.EditValue);
        writer.AddValue(StringTable.Get(1114794085), dteStart.DateTime);
        writer.AddValue(StringTable.Get(1114794003), dteEnd.DateTime);
        writer.AddValue(StringTable.Get(1114795415), rdoScheduleType.EditValue);
        writer.AddValue(StringTable.Get(1114793987), tmeStart.EditValue);
        writer.AddValue(StringTable.Get(1114794033), tmeEnd.EditValue);
        writer.AddValue(StringTable.Get(1114794017), chkDay1.Checked);
        writer.AddValue(StringTable.Get(1114794202), chkDay2.Checked);
        writer.AddValue(StringTable.Get(1114794195), chkDay3.Checked);
        writer.AddValue(StringTable.Get(1114794188), chkDay4.Checked);
        writer.AddValue(StringTable.Get(1114794181), chkDay5.Checked);
        writer.AddValue(StringTable.Get(1114794238), chkDay6.Checked);
        writer.AddValue(StringTable.Get(1114794231), chkDay7.Checked);
        writer.AddValue(StringTable.Get(1114794848), chkActive.Checked);
        writer.AddValue(StringTable.Get(1114794765), spnPriority.Value);
    }

    /// <summary>
    /// Appends one insert command for an item row. The schedule key comes from the text box, not
    /// from scheduleCode, and the item name field is not written.
    /// </summary>
    private void AddNewItemValues(RecordWriter3 writer, DataRow row, string amountColumn)
    {
        writer.BeginCommand(RecordWriter3.BatchAction.Insert, StringTable.Get(1114749360));
        writer.AddValue(StringTable.Get(1114749314), txtCode.EditValue);
        writer.AddValue(StringTable.Get(1114663214), ValueConverter.ToText(row[StringTable.Get(1114663675)]));
        writer.AddValue(StringTable.Get(1114885747), ValueConverter.ToText(row[StringTable.Get(1114882108)]));
        writer.AddValue(StringTable.Get(1114885732), ValueConverter.ToDecimal(row[StringTable.Get(1114882093)]));
        writer.AddValue(StringTable.Get(1114885653), ValueConverter.ToText(row[StringTable.Get(1114882270)]));
        writer.AddValue(StringTable.Get(1114885687), ValueConverter.ToText(row[StringTable.Get(1114882288)]));
        writer.AddValue(StringTable.Get(1114885850), ValueConverter.ToDecimal(row[StringTable.Get(1114882275)]));
        // The hidden decimal field goes to the column the caller names.
        writer.AddValue(amountColumn, ValueConverter.ToDecimal(row[StringTable.Get(1114882198)]));
        writer.AddValue(StringTable.Get(1114885837), ValueConverter.ToBoolean(row[StringTable.Get(1114882183)]));
        writer.AddValue(StringTable.Get(1114885885), ValueConverter.ToBoolean(row[StringTable.Get(1114882231)]));
        writer.AddValue(StringTable.Get(1114885865), ValueConverter.ToText(row[StringTable.Get(1114882211)]));
        writer.EndCommand();
    }

    /// <summary>
    /// Validates, then sends the header and item changes as one RecordWriter3 batch. Commit returns
    /// a count, and zero is treated as success. On success the method writes an audit entry,
    /// refreshes open list forms and reloads from storage; otherwise it shows the error text from
    /// Commit.
    /// </summary>
    private void SaveSchedule()
    {
        string error = string.Empty;

        // Trimming the control value itself means both the check below and the saved code use the
        // trimmed text.
        txtCode.EditValue = txtCode.EditValue.ToString().Trim();
        if (txtCode.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(1114885786), AppInfo.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            txtCode.Focus();
            return;
        }

        // A schedule with no item rows is refused before any command is built.
        if (itemTable.Rows.Count <= 0)
        {
            MessageBox.Show(StringTable.Get(1114794423), AppInfo.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            btnAddItems.Focus();
            return;
        }

        // New mode inserts the header, then only the rows carrying the added marker. Loaded rows
        // cannot occur here because LoadSchedule has not run yet.
        if (editMode == ValueConverter.EditMode.New)
        {
            RecordWriter3 writer = new RecordWriter3();
            writer.BeginCommand(RecordWriter3.BatchAction.Insert, StringTable.Get(1114749342));
            AddScheduleValues(writer);
            writer.EndCommand();

            foreach (DataRow row in itemTable.Rows)
            {
                if (ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
                {
                    // The caller chooses which column receives the row's amount. New mode and Edit
                    // mode pass the same column name.
                    AddNewItemValues(writer, row, StringTable.Get(1114666594));
                }
            }

            // Every command queued on this writer, header and items, is sent by this single Commit
            // call.
            int failed = writer.Commit(out error);
            writer = null;
            if (failed == 0)
            {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.ItemSchedule, txtCode.EditValue.ToString(), StringTable.Get(1114885818), NoOpHelper.AuditSource.Insert, PermissionChecker.ChildSettings, AppSettings.CurrentUser, ValueConverter.GetHostAddress(), AppSettings.CurrentStation, DateTime.Now, AppInfo.ProductTitle, Application.ProductVersion, auditContext);
                RefreshScheduleLists();
                scheduleCode = txtCode.EditValue.ToString().Trim();
                editMode = ValueConverter.EditMode.Edit;
                // Switching to Edit before reloading means the next save updates this header
                // instead of inserting it again. The reload also replaces the added markers with
                // loaded ones.
                LoadSchedule();
                MessageBox.Show(string.Format(StringTable.Get(1114885794), txtCode.Text), AppInfo.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            ErrorReporter.ShowError(string.Format(StringTable.Get(1114886015), txtCode.Text), error);
            return;
        }

        // Edit mode updates the header found by scheduleCode, inserts the added rows and, for
        // flag-changed rows, updates only the two flags. Rows with the loaded marker are skipped.
        if (editMode == ValueConverter.EditMode.Edit)
        {
            RecordWriter3 writer = new RecordWriter3();
            writer.BeginCommand(RecordWriter3.BatchAction.Update, StringTable.Get(1114749342));
            AddScheduleValues(writer);
            writer.AddCondition(StringTable.Get(1114749314), StringTable.Get(1114673589), scheduleCode, StringTable.Get(1114674021));
            writer.EndCommand();

            foreach (DataRow row in itemTable.Rows)
            {
                string rowState = ValueConverter.ToText(row[StringTable.Get(1114638846)]);
                if (rowState.Equals(StringTable.Get(1114642196)))
                {
                    AddNewItemValues(writer, row, StringTable.Get(1114666594));
                }
                else if (rowState.Equals(StringTable.Get(1114642200)))
                {
                    // Each changed item is matched on scheduleCode, item code and the two key
                    // fields, the same set that btnDeleteItems uses.
                    writer.BeginCommand(RecordWriter3.BatchAction.Update, StringTable.Get(1114749360));
                    writer.AddValue(StringTable.Get(1114885837), ValueConverter.ToBoolean(row[StringTable.Get(1114882183)]));
                    writer.AddValue(StringTable.Get(1114885885), ValueConverter.ToBoolean(row[StringTable.Get(1114882231)]));
                    writer.AddCondition(StringTable.Get(1114749314), StringTable.Get(1114673589), scheduleCode, StringTable.Get(1114885945));
                    writer.AddCondition(StringTable.Get(1114663214), StringTable.Get(1114673589), ValueConverter.ToText(row[StringTable.Get(1114663675)]), StringTable.Get(1114745452));
                    writer.AddCondition(StringTable.Get(1114885747), StringTable.Get(1114673589), ValueConverter.ToText(row[StringTable.Get(1114882108)]), StringTable.Get(1114745452));
                    writer.AddCondition(StringTable.Get(1114885653), StringTable.Get(1114673589), ValueConverter.ToText(row[StringTable.Get(1114882270)]), StringTable.Get(1114674021));
                    writer.EndCommand();
                }
            }

            // As in New mode, one Commit sends the header update together with every item command.
            int failed = writer.Commit(out error);
            writer = null;
            if (failed == 0)
            {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.ItemSchedule, txtCode.EditValue.ToString(), StringTable.Get(1114885940), NoOpHelper.AuditSource.Update, PermissionChecker.ChildSettings, AppSettings.CurrentUser, ValueConverter.GetHostAddress(), AppSettings.CurrentStation, DateTime.Now, AppInfo.ProductTitle, Application.ProductVersion, auditContext);
                RefreshScheduleLists();
                // scheduleCode follows the text box, so later loads, updates and deletes use the
                // code that was just saved.
                scheduleCode = txtCode.EditValue.ToString().Trim();
                LoadSchedule();
                editMode = ValueConverter.EditMode.Edit;
                MessageBox.Show(string.Format(StringTable.Get(1114886106), txtCode.Text), AppInfo.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            ErrorReporter.ShowError(string.Format(StringTable.Get(1114886015), txtCode.Text), error);
        }
    }

    /// <summary>
    /// Walks the open forms by index and calls RefreshList on every one whose Name equals the
    /// looked-up list form name, casting it to ChildForm3.
    /// </summary>
    private void RefreshScheduleLists()
    {
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form form = Application.OpenForms[i];
            if (form.Name.Equals(StringTable.Get(1114882148)))
            {
                ((ChildForm3)form).RefreshList();
            }
        }
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
        SaveSchedule();
    }

    /// <summary>
    /// The designer sets KeyPreview, so these keys reach the form before the focused control.
    /// </summary>
    private void ScheduleEditorForm_KeyDown(object sender, KeyEventArgs e)
    {
        // Return is answered by sending the looked-up key sequence. Handling then continues into
        // the checks below.
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringTable.Get(1114684991));
        }

        // End closes the form only together with Control; a plain End does nothing here.
        if (e.KeyCode == Keys.End)
        {
            if (e.Control)
            {
                btnClose_Click(null, null);
                return;
            }
        }
        else
        {
            // F11 saves only while btnSave is visible, so the hidden button for read-only roles
            // also blocks the shortcut.
            if (e.KeyCode == Keys.F11)
            {
                if (btnSave.Visible)
                {
                    btnSave_Click(null, null);
                }
                return;
            }

            if (e.KeyCode == Keys.F12)
            {
                btnClose_Click(null, null);
            }
        }
    }

    /// <summary>
    /// Keeps editor states in step when the user picks a type, and when LoadSchedule sets the type
    /// value.
    /// </summary>
    private void rdoScheduleType_SelectedIndexChanged(object sender, EventArgs e)
    {
        ApplyScheduleTypeState();
    }

    private void SetWeekDaysEnabled(bool enabled)
    {
        chkDay1.Enabled = enabled;
        chkDay2.Enabled = enabled;
        chkDay3.Enabled = enabled;
        chkDay4.Enabled = enabled;
        chkDay5.Enabled = enabled;
        chkDay6.Enabled = enabled;
        chkDay7.Enabled = enabled;
    }

    /// <summary>
    /// Display format and edit mask are set to the same string, so typed and shown dates follow one
    /// pattern.
    /// </summary>
    private void SetDateFormat(string format)
    {
        dteStart.Properties.DisplayFormat.FormatString = format;
        dteStart.Properties.Mask.EditMask = format;
        dteEnd.Properties.DisplayFormat.FormatString = format;
        dteEnd.Properties.Mask.EditMask = format;
    }

    /// <summary>
    /// Three type values are handled. The first enables the dates alone; the second enables dates
    /// and times with a different date format; the third enables times and weekday boxes and
    /// disables the dates. The third branch leaves the date format as it was. Any other value
    /// changes nothing.
    /// </summary>
    private void ApplyScheduleTypeState()
    {
        string scheduleType = rdoScheduleType.EditValue.ToString();

        if (scheduleType.Equals(StringTable.Get(1114680445)))
        {
            dteStart.Enabled = true;
            dteEnd.Enabled = true;
            tmeStart.Enabled = false;
            tmeEnd.Enabled = false;
            SetWeekDaysEnabled(false);
            SetDateFormat(StringTable.Get(1114797798));
            return;
        }

        if (scheduleType.Equals(StringTable.Get(1114674242)))
        {
            dteStart.Enabled = true;
            dteEnd.Enabled = true;
            tmeStart.Enabled = true;
            tmeEnd.Enabled = true;
            SetWeekDaysEnabled(false);
            SetDateFormat(StringTable.Get(1114653046));
            return;
        }

        if (scheduleType.Equals(StringTable.Get(1114674298)))
        {
            dteStart.Enabled = false;
            dteEnd.Enabled = false;
            tmeStart.Enabled = true;
            tmeEnd.Enabled = true;
            SetWeekDaysEnabled(true);
        }
    }

    /// <summary>
    /// The first scope value enables the two combos and locks the grid and add button; the second
    /// does the reverse. Any other value changes nothing, and this runs only when the selection
    /// changes.
    /// </summary>
    private void rdoApplyScope_SelectedIndexChanged(object sender, EventArgs e)
    {
        string scope = rdoApplyScope.EditValue.ToString();

        if (scope.Equals(StringTable.Get(1114680445)))
        {
            cboLfn.Enabled = true;
            cboLfr.Enabled = true;
            gridItems.Enabled = false;
            btnAddItems.Enabled = false;
            return;
        }

        if (scope.Equals(StringTable.Get(1114674242)))
        {
            cboLfn.Enabled = false;
            cboLfr.Enabled = false;
            gridItems.Enabled = true;
            btnAddItems.Enabled = true;
        }
    }

    /// <summary>
    /// Appends rows chosen in ImportDialog3 to the item table with the added marker, skipping any
    /// already present; nothing reaches storage until save.
    /// </summary>
    private void btnAddItems_Click(object sender, EventArgs e)
    {
        // The 200-row cap is checked against the current count before the picker opens.
        if (itemTable.Rows.Count >= 200)
        {
            MessageBox.Show(StringTable.Get(1114886134), AppInfo.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        ImportDialog3 dialog = new ImportDialog3(true, true, true, true, true, ValueConverter.SearchScope.All, string.Empty);
        // Only a ShowSelection result of 1 continues; any other result leaves the table unchanged.
        if (dialog.ShowSelection() != 1)
        {
            return;
        }

        DataTable selected = dialog.GetSelectedTable();
        int duplicates = 0;
        foreach (DataRow source in selected.Rows)
        {
            string itemCode = ValueConverter.ToText(source[StringTable.Get(1114663675)]);
            string key2 = ValueConverter.ToText(source[StringTable.Get(1114882108)]);
            string category = ValueConverter.ToText(source[StringTable.Get(1114882288)]);
            string note = ValueConverter.ToText(source[StringTable.Get(1114882211)]);

            // Builds a DataTable.Select filter on item code, the second key and the note, each
            // passed through EscapeFilterValue, so a quote or other special character in a value
            // stays inside the filter text.
            string filter = StringTable.Get(1114797741) + ValueConverter.EscapeFilterValue(itemCode)
                + StringTable.Get(1114886020) + ValueConverter.EscapeFilterValue(key2)
                + StringTable.Get(1114886063) + ValueConverter.EscapeFilterValue(note)
                + StringTable.Get(1114758938);

            // No match means the row is new. For example, picking three rows of which one matches
            // an existing row adds two rows, leaves duplicates at 1 and shows one notice.
            if (itemTable.Select(filter).Length == 0)
            {
                DataRow row = itemTable.NewRow();
                row[StringTable.Get(1114663675)] = itemCode;
                row[StringTable.Get(1114645252)] = ValueConverter.ToText(source[StringTable.Get(1114645252)]);
                row[StringTable.Get(1114882108)] = key2;
                row[StringTable.Get(1114882093)] = ValueConverter.ToDecimal(source[StringTable.Get(1114882093)]);
                row[StringTable.Get(1114882270)] = ValueConverter.ToText(source[StringTable.Get(1114882270)]);
                row[StringTable.Get(1114882255)] = ValueConverter.ToText(source[StringTable.Get(1114882255)]);
                row[StringTable.Get(1114882288)] = category;
                row[StringTable.Get(1114882275)] = ValueConverter.ToDecimal(source[StringTable.Get(1114882275)]);
                row[StringTable.Get(1114882198)] = ValueConverter.ToDecimal(source[StringTable.Get(1114882198)]);
                row[StringTable.Get(1114882183)] = ValueConverter.ToBoolean(source[StringTable.Get(1114882183)]);
                row[StringTable.Get(1114882231)] = ValueConverter.ToBoolean(source[StringTable.Get(1114882231)]);
                row[StringTable.Get(1114882211)] = ValueConverter.ToText(source[StringTable.Get(1114882211)]);
                row[StringTable.Get(1114638846)] = StringTable.Get(1114642196);
                itemTable.Rows.Add(row);
            }
            else
            {
                duplicates++;
            }
        }

        if (duplicates > 0)
        {
            MessageBox.Show(StringTable.Get(1114797895), AppInfo.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Deletes the selected items from storage at once, matched on item code, both keys and
    /// scheduleCode. The grid rows are removed only after a successful commit. Rows added since the
    /// last load are also sent as delete commands.
    /// </summary>
    private void btnDeleteItems_Click(object sender, EventArgs e)
    {
        string error = string.Empty;

        if (viewItems.GetSelectedRows().Length == 0)
        {
            MessageBox.Show(StringTable.Get(1114650291), AppInfo.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        if (MessageBox.Show(string.Format(StringTable.Get(1114797865)), AppInfo.MessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            return;
        }

        RecordWriter3 writer = new RecordWriter3();
        foreach (int rowHandle in viewItems.GetSelectedRows())
        {
            string itemCode = string.Empty;
            string key2 = string.Empty;
            string key3 = string.Empty;
            // A null cell makes ToString throw; the empty catch then leaves that key and every
            // later one as empty strings, and those empty strings become the conditions.
            try
            {
                itemCode = viewItems.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
                key2 = viewItems.GetRowCellValue(rowHandle, StringTable.Get(1114882108)).ToString();
                key3 = viewItems.GetRowCellValue(rowHandle, StringTable.Get(1114882270)).ToString();
            }
            catch (Exception)
            {
            }

            writer.BeginCommand(RecordWriter3.BatchAction.Delete, StringTable.Get(1114749360));
            writer.AddCondition(StringTable.Get(1114663214), StringTable.Get(1114673589), itemCode, StringTable.Get(1114745452));
            writer.AddCondition(StringTable.Get(1114885747), StringTable.Get(1114673589), key2, StringTable.Get(1114745452));
            writer.AddCondition(StringTable.Get(1114885653), StringTable.Get(1114673589), key3, StringTable.Get(1114745452));
            // The schedule is matched on scheduleCode, not on the text box code.
            writer.AddCondition(StringTable.Get(1114749314), StringTable.Get(1114673589), scheduleCode, StringTable.Get(1114674021));
            writer.EndCommand();
        }

        // All deletes for the selection are sent in this one Commit; a nonzero result leaves the
        // grid rows in place and shows the error.
        if (writer.Commit(out error) == 0)
        {
            NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.ItemSchedule, txtCode.EditValue.ToString(), StringTable.Get(1114885232), NoOpHelper.AuditSource.Delete, PermissionChecker.ChildSettings, AppSettings.CurrentUser, ValueConverter.GetHostAddress(), AppSettings.CurrentStation, DateTime.Now, AppInfo.ProductTitle, Application.ProductVersion, auditContext);
            // Removing the rows from the bound grid also removes them from itemTable, so a later
            // save will not insert or update them.
            viewItems.DeleteSelectedRows();
            MessageBox.Show(string.Format(StringTable.Get(1114885145)), AppInfo.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (!string.IsNullOrEmpty(scheduleCode))
            {
                editMode = ValueConverter.EditMode.Edit;
            }
            return;
        }

        ErrorReporter.ShowError(string.Format(StringTable.Get(1114885182)), error);
    }

    /// <summary>
    /// Setting Allow to false suppresses every grid context menu, such as column and group menus.
    /// </summary>
    private void viewItems_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// Marks a row for a flag-only update when either flag cell changes, unless the row carries the
    /// added marker; added rows are inserted whole with their current flags.
    /// </summary>
    private void viewItems_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        string rowState = string.Empty;
        // If the state cell cannot be read, rowState stays empty, so it does not equal the added
        // marker and the row is marked as changed.
        try
        {
            rowState = viewItems.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)).ToString();
        }
        catch (Exception)
        {
        }

        // Only the two flag columns are editable in the designer, so these are the only cell edits
        // that change the marker.
        if (e.Column.FieldName.Equals(StringTable.Get(1114882183)))
        {
            try
            {
                if (!rowState.Equals(StringTable.Get(1114642196)))
                {
                    viewItems.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }

        if (e.Column.FieldName.Equals(StringTable.Get(1114882231)))
        {
            try
            {
                if (!rowState.Equals(StringTable.Get(1114642196)))
                {
                    viewItems.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
