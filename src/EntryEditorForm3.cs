/*
 * A DevExpress wizard dialog that edits filing settings, branch codes and a grid of codes, then
 * saves them to the database when Finish is pressed. The tabs are General, Settings and Codes, and
 * Back and Next move between them through currentPage and UpdateNavigation. Grid edits and deletes
 * are written to the database at once through the shared queryRunner. On Finish, SaveSettings
 * checks the inputs, sends one RecordWriter3 batch, clears work data, runs a stored procedure and
 * then SaveCodeValues. The form refuses every close until SaveSettings sets allowClose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed class EntryEditorForm3 : XtraForm
{
    #region " Constructor section "

    /// <summary>
    /// Index of the tab page being shown. UpdateNavigation copies it into tabMain, and
    /// tabMain_SelectedPageChanged copies it back, so the two stay equal.
    /// </summary>
    private int currentPage = 0;
    /// <summary>
    /// Shared by every database call in the form. LoadComboItems and LoadGridData each replace it
    /// with a new instance, so later commands run on whichever instance was created last.
    /// </summary>
    private QueryRunner queryRunner;
    private JournalWriter3 journal;
    /// <summary>
    /// In-memory table bound to the grid. CreateCodeTable builds it, LoadGridData fills it, and
    /// SaveCodeValues and cboDefaultCode_SelectedIndexChanged read and write its rows.
    /// </summary>
    private DataTable codeTable = null;
    /// <summary>
    /// While false, Form_FormClosing cancels every close. SaveSettings is the only code that sets
    /// it to true.
    /// </summary>
    private bool allowClose = false;

    /// <summary>
    /// User settings are loaded here, but the grid, combos and defaults are filled later in
    /// Form_Load through SetupForm, once the controls exist.
    /// </summary>
    public EntryEditorForm3()
    {
        this.InitializeComponent();
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.journal = new JournalWriter3();
        this.userSettings.Load();
        this.allowClose = false;
    }

    #endregion

    #region " Function section "

    /// <summary>
    /// The page index where btnNext_Click stops moving forward and UpdateNavigation turns Finish
    /// on.
    /// </summary>
    private int lastPage = 1;
    private UserSettings2 userSettings = new UserSettings2();
    /// <summary>
    /// These four names are used to build codeTable and to read grid cells. They must match the
    /// FieldName values given to colOriginalCode, colCode, colDescription and colValue in
    /// InitializeComponent.
    /// </summary>
    private string fieldOriginalCode = "สัญดับ";
    private string fieldCode = "สตริง";
    private string fieldDescription = "คำอธิบาย";
    private string fieldValue = "มูลค่า";
    /// <summary>
    /// The table that viewCodes_CellValueChanged and btnDelete_Click write to straight away,
    /// without waiting for Finish.
    /// </summary>
    private string tableName = "วันที่พิมพ์";
    /// <summary>
    /// JournalWriter3.GetPeriodRange fills both fields by ref. They hold the current time until the
    /// first UpdatePeriodRange call.
    /// </summary>
    private DateTime periodEnd = DateTime.Now;
    private DateTime periodStart = DateTime.Now;

    /// <summary>
    /// Runs once from Form_Load, before UpdateNavigation. CreateCodeTable must come before
    /// LoadGridData, because LoadGridData imports rows into codeTable. The settings cache must be
    /// loaded before its values are read into the text boxes.
    /// </summary>
    private void SetupForm()
    {
        // Fill grid columns

        this.CreateCodeTable();

        // Fill combobox datasources

        ValueConverter.FillMonths(this.cboMonth);
        ValueConverter.FillMonths(this.cboPeriodMonth);
        this.cboPeriodMonth.EditValue = "ธันวาคม/";

        // - Default to system month & year

        this.cboMonth.EditValue = ValueConverter.MonthName(DateTime.Today.Month);
        // spnYear is limited to 2000–2100 in the designer. The current year must fall in that
        // range.
        this.spnYear.Value = DateTime.Today.Year;

        // Define input masks

        ValueConverter.FormatQuantity(this.repoValue);
        ValueConverter.ApplyEditorLook(this.colValue);
        // The regex mask \d* together with MaxLength 5 limits each branch code box to at most five
        // typed digits.
        this.txtBranchCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        this.txtBranchCode.Properties.Mask.EditMask = "\\d*";
        this.txtBranchCode.Properties.MaxLength = 5;
        this.txtSecondBranch.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
        this.txtSecondBranch.Properties.Mask.EditMask = "\\d*";
        this.txtSecondBranch.Properties.MaxLength = 5;

        // Fill collections

        this.LoadGridData();
        this.LoadComboItems(this.cboDefaultCode, true);
        // Hidden because the mode defaults to "รวม". cboBranchMode_SelectedIndexChanged shows
        // these controls again for the other mode.
        this.lblSecondBranch.Visible = false;
        this.txtSecondBranch.Visible = false;

        this.txtBranchCode.EditValue = "สาขา 00000";
        this.txtSecondBranch.EditValue = "สาขา 00000";

        // Each item list is cleared before it is filled, so the combos hold exactly the items
        // added here.
        this.cboBranchType.Properties.Items.Clear();
        this.cboBranchType.Properties.Items.Add("เครื่องหมายจริง");
        this.cboBranchType.EditValue = "เครื่องหมายจริง";

        this.cboBranchMode.Properties.Items.Clear();
        this.cboBranchMode.Properties.Items.Add("รวม");
        this.cboBranchMode.Properties.Items.Add("แยก");
        this.cboBranchMode.EditValue = "รวม";

        this.lblBranchCode.Text = "เครื่องหมายนิติบุคคล";

        this.cboSalesOption.Properties.Items.Clear();
        this.cboSalesOption.Properties.Items.Add("ก.ไม่มียอดขาย");
        this.cboSalesOption.Properties.Items.Add("ก.ยอดขาย");

        this.cboSalesOption.EditValue = "ก.ไม่มียอดขาย";

        this.repoType.Items.Clear();
        // The empty first item lets a grid row carry no type.
        this.repoType.Items.Add(String.Empty);
        this.repoType.Items.Add("จำนวน");
        this.repoType.Items.Add("จำนวนเงิน");

        var text = string.Empty;
        text = "ประเภทเครื่องหมาย: ปกติ/สำนักงาน/สาขา";

        this.lblOptionNote.Text = text;

        text = "ประเภทเครื่องหมาย: ปกติ/สำนักงาน/สาขา";

        this.lblIntro.Text = text;

        // LoadEntries runs before the GetValue2 lookups below, which fill the filing fields and
        // the default code.
        AppSettingsCache cache = new AppSettingsCache();
        cache.LoadEntries(ConfigValues.Session);

        this.txtFiling.EditValue = AppSettingsCache.GetValue2("การยื่นแบบชำระภาษี");
        this.txtTax.EditValue = AppSettingsCache.GetValue2("ยอดภาษี");
        this.txtSurcharge.EditValue = AppSettingsCache.GetValue2("เงินเพิ่ม");
        this.txtPnd3.EditValue = AppSettingsCache.GetValue2("ภงด.3/ยังไม่ถึงกำหนด");
        this.txtPnd53.EditValue = AppSettingsCache.GetValue2("ภงด.53/ยังไม่ถึงกำหนด");
        this.cboDefaultCode.EditValue = AppSettingsCache.GetValue2("ผู้ทำรายการ");

        // When this flag is off, the Codes page is both disabled and hidden.
        if ((AppSettings.ForeignCurrencyEnabled) == false)
        {
            currentPage = 0;
            this.pageCodes.PageEnabled = false;
            this.pageCodes.PageVisible = false;
        }
        // Standard and Lite levels hide the General page, start on index 1 and hide Back and Next.
        // txtTaxId gets a non-empty value, so the tax id check in SaveSettings passes even though
        // its page is hidden.
        if ((AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Standard) || (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Lite))
        {
            this.txtTaxId.EditValue = "๐๐๐๐๐";
            this.pageGeneral.PageVisible = false;
            this.currentPage = 1;
            this.btnNext.Visible = false;
            this.btnBack.Visible = false;
        }

        this.lblPeriodNote.Text = "ตารางของบุคคลที่ได้รับเงินได้พึงประเมินภาษีเงินได้หัก ณ ที่จ่าย (ภ.ง.ด.3, ภ.ง.ด.53)";

        this.lblPeriodMonth.Text = "ปรับปรุงครั้งสุดท้าย: ";
        this.lblPeriod.Text = "ระยะเวลาการนำส่ง";
    }

    /// <summary>
    /// Six columns. The first four take their names from the field-name fields so the grid columns
    /// bind to them. DataTable.ImportRow in LoadGridData copies values only into columns whose
    /// names match.
    /// </summary>
    private void CreateCodeTable()
    {
        this.codeTable = null;
        this.codeTable = new DataTable("วันที่พิมพ์");
        this.codeTable.Columns.Add(fieldOriginalCode, typeof(string));
        this.codeTable.Columns.Add(fieldCode, typeof(string));
        this.codeTable.Columns.Add(fieldDescription, typeof(string));
        this.codeTable.Columns.Add(fieldValue, typeof(decimal));
        this.codeTable.Columns.Add("ไม่กำหนดเอง", typeof(bool));
        this.codeTable.Columns.Add("ประเภทเครื่องหมาย", typeof(string));
    }

    /// <summary>
    /// Buttons follow one of three cases. Page 0 turns on Next only. Page lastPage (1) turns on
    /// Back and Finish. Any other page turns on Back and Next. If selecting the tab raises
    /// tabMain_SelectedPageChanged, that handler writes back the same index, so the calls stop
    /// there.
    /// </summary>
    private void UpdateNavigation()
    {
        if (this.currentPage == 0)
        {
            this.btnBack.Enabled = false;
            this.btnNext.Enabled = true;
            this.btnFinish.Enabled = false;
        }
        else if (this.currentPage == this.lastPage)
        {
            this.btnBack.Enabled = true;
            this.btnNext.Enabled = false;
            this.btnFinish.Enabled = true;
        }
        else
        {
            this.btnBack.Enabled = true;
            this.btnNext.Enabled = true;
            this.btnFinish.Enabled = false;
        }

        this.tabMain.SelectedTabPageIndex = this.currentPage;
    }

    /// <summary>
    /// Runs whenever the period month or the year changes. The month is the selected index plus
    /// one, so index 11 gives 12. An empty selection (index -1) passes 0. The label then shows the
    /// range as "dd/MM/yyyy - dd/MM/yyyy".
    /// </summary>
    private void UpdatePeriodRange()
    {
        var month = this.cboPeriodMonth.SelectedIndex + 1;
        var year = Convert.ToInt32(this.spnYear.EditValue);

        JournalWriter3.GetPeriodRange(month, year, ref periodStart, ref periodEnd);

        this.lblPeriodRange.Text = this.periodStart.ToString("dd/MM/yyyy") + " - " + this.periodEnd.ToString("dd/MM/yyyy");
        this.lblStatus.Text = "ตรวจสอบ - ปรับแต่ง ";
    }

    /// <summary>
    /// Fills the combo from the query's code column. The default code is the last row whose flag
    /// column converts to true. If no row is flagged and selectDefault is true, the combo gets an
    /// empty string.
    /// </summary>
    public void LoadComboItems(ComboBoxEdit combo, bool selectDefault)
    {
        string defaultCode = String.Empty;
        this.queryRunner = new QueryRunner(ConfigValues.Session);

        this.queryRunner.SetSql("ความลับ.ดผ_ภท_ดึงข้อมูล");

        DataTable table = null;
        // A non-zero result returns before the list is cleared, so the combo keeps its earlier
        // items.
        if (this.queryRunner.Query(StringTable.ains(1114638682), ref table, true) > 0)
            return;

        combo.Properties.Items.Clear();
        foreach (DataRow row in table.Rows)
        {
            combo.Properties.Items.Add(ValueConverter.ToText(row["สตริง"]));

            if (ValueConverter.ToBool(row["ไม่กำหนดเอง"]))
                defaultCode = ValueConverter.ToText(row["สตริง"]);
        }

        if (selectDefault)
            combo.EditValue = defaultCode;
    }

    /// <summary>
    /// Imports the query rows into codeTable and rebinds the grid. It keeps the first selected row
    /// handle across the rebind.
    /// </summary>
    public void LoadGridData()
    {
        this.queryRunner = new QueryRunner(ConfigValues.Session);

        this.queryRunner.SetSql("ความลับ.ดผ_ภท_ดึงคั่นหมาย");

        DataTable table = null;
        if (this.queryRunner.Query(StringTable.ains(1114638682), ref table, true) > 0)
            return;
        foreach (DataRow row in table.Rows)
        {
            this.codeTable.NewRow();
            this.codeTable.ImportRow(row);
        }

        var selectedRow = -1;
        try
        {
            // When no row is selected, GetSelectedRows returns an empty array. Indexing it throws,
            // the exception is caught, and selectedRow stays -1.
            selectedRow = this.viewCodes.GetSelectedRows()[0];
        }
        catch (Exception)
        {
        }

        this.viewCodes.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;
        this.viewCodes.OptionsSelection.MultiSelect = true;
        this.gridCodes.DataSource = this.codeTable;
        this.viewCodes.ClearSelection();
        this.viewCodes.SelectRow(selectedRow);
    }

    // Action section
    private void SaveSettings()
    {
        // This is set before any check runs. After Finish has been pressed once, the form can
        // close even if a check below returns early or the save fails.
        this.allowClose = true;
        RecordWriter3 writer;
        string code, branchType, configValue;
        var mode = this.cboBranchMode.Text;
        code = String.Empty;
        // In "รวม" mode only the first branch code is required. In the other mode the checks run
        // in this order: the two codes must differ, then the second must be filled, then the
        // first. When both boxes are empty, the "codes equal" message comes first, because ""
        // equals "".
        if (mode.Equals("รวม"))
        {
            if (this.txtBranchCode.Text.Trim().Equals(String.Empty))
            {
                MessageBox.Show("กรุณาใส่ข้อมูลให้เรียบร้อย", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabMain.SelectedTabPageIndex = 0;
                txtBranchCode.Focus();
                return;
            }
        }
        else
        {
            if (this.txtSecondBranch.Text.Equals(this.txtBranchCode.Text))
            {
                MessageBox.Show("รหัสสาขารวม ตรงกับ รหัสสาขาแยก", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabMain.SelectedTabPageIndex = 0;
                txtSecondBranch.Focus();
                return;
            }
            if (this.txtSecondBranch.Text.Trim().Equals(String.Empty))
            {
                MessageBox.Show("กรุณาใส่ข้อมูลให้เรียบร้อย", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabMain.SelectedTabPageIndex = 0;
                txtSecondBranch.Focus();
                return;
            }
            if (this.txtBranchCode.Text.Trim().Equals(String.Empty))
            {
                MessageBox.Show("กรุณาใส่ข้อมูลให้เรียบร้อย", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tabMain.SelectedTabPageIndex = 0;
                txtBranchCode.Focus();
                return;
            }
        }

        // Each failed check moves to the page that holds the field, focuses it and returns before
        // anything is written.
        if (this.txtTaxId.Text.Trim().Equals(String.Empty))
        {
            MessageBox.Show("กรุณาใส่ข้อมูลให้เรียบร้อย", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            tabMain.SelectedTabPageIndex = 0;
            txtTaxId.Focus();
            return;
        }
        if (this.txtFiling.Text.Trim().Equals(String.Empty))
        {
            MessageBox.Show("กรุณาใส่ข้อมูลให้เรียบร้อย", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            tabMain.SelectedTabPageIndex = 1;
            txtFiling.Focus();
            return;
        }

        // Update/insert combo boxes

        writer = new RecordWriter3(ConfigValues.Session);

        // In "รวม" mode, a real code updates or inserts the record keyed by the placeholder "สาขา
        // 00000" and is stored in AppSettings. If the code is the placeholder itself, only the tax
        // id of that record is updated.
        if (mode.Equals("รวม"))
        {
            code = this.txtBranchCode.Text.Trim();
            if (!code.Equals("สาขา 00000"))
            {
                writer.Begin(RecordWriter3.BatchAction.Upsert, "ความลับ.ดผ_ภท_บันทึก");
                writer.SetValue("รหัสส", code);
                writer.SetValue("ไม่กำหนดเอง", "เครื่องหมายจริง");
                writer.SetValue("ประเภทเครื่องหมาย", this.txtTaxId.EditValue);
                writer.AddWhere("รหัสส", "เงื่อนไขสตริง", "สาขา 00000", String.Empty);
                writer.EndCommand();
                AppSettings.OfficeCode = code;
                AppSettings.SavedOfficeCode = code;
            }
            else
            {
                writer.Begin(RecordWriter3.BatchAction.Upsert, "ความลับ.ดผ_ภท_บันทึก");
                writer.SetValue("ประเภทเครื่องหมาย", this.txtTaxId.EditValue);

                // - The [important] record is "สาขา 00000" so do not insert

                writer.AddWhere("รหัสส", "เงื่อนไขสตริง", code, String.Empty);
                writer.EndCommand();
            }
        }
        else
        {
            // In the other mode, both marker records are deleted first, and then new records are
            // written for each branch code that is not the placeholder. Only the first code is
            // stored in AppSettings.
            writer.Begin(RecordWriter3.BatchAction.Delete, "ความลับ.ดผ_ภท_บันทึก");
            writer.AddWhere("รหัสส", "เงื่อนไขสตริง", "เครื่องหมายรวม", String.Empty);
            writer.EndCommand();

            writer.Begin(RecordWriter3.BatchAction.Delete, "ความลับ.ดผ_ภท_บันทึก");
            writer.AddWhere("รหัสส", "เงื่อนไขสตริง", "เครื่องหมายแยกแต่ละเครื่องหมาย", String.Empty);
            writer.EndCommand();

            code = this.txtBranchCode.Text.Trim();
            if (!code.Equals("สาขา 00000"))
            {
                writer.Begin(RecordWriter3.BatchAction.Insert, "ความลับ.ดผ_ภท_บันทึก");
                writer.SetValue("รหัสส", code);
                writer.SetValue("ไม่กำหนดเอง", "เครื่องหมายรวม");
                writer.SetValue("ประเภทเครื่องหมาย", this.txtTaxId.EditValue);
                writer.EndCommand();

                writer.Begin(RecordWriter3.BatchAction.Upsert, "ความลับ.ดผ_ภท_งาน");
                writer.SetValue("เจตจำนง", code);
                writer.EndCommand();

                AppSettings.OfficeCode = code;
                AppSettings.SavedOfficeCode = code;
            }

            code = this.txtSecondBranch.Text.Trim();
            if (!code.Equals("สาขา 00000"))
            {
                writer.Begin(RecordWriter3.BatchAction.Upsert, "ความลับ.ดผ_ภท_บันทึก");
                writer.SetValue("รหัสส", code);
                writer.SetValue("ไม่กำหนดเอง", "เครื่องหมายจริง");
                writer.SetValue("ประเภทเครื่องหมาย", code);
                writer.AddWhere("รหัสส", "เงื่อนไขสตริง", "สาขา 00000", String.Empty);
                writer.EndCommand();
            }
        }

        string error = String.Empty;

        // A non-zero result shows the error text and stops here. ClearWorkData, the stored
        // procedure and SaveCodeValues do not run.
        if (writer.Execute(out error) != 0)
        {
            MessageBox.Show("เกิดข้อผิดพลาดระหว่างบันทึกข้อมูล: " + error, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // Delete existing record

        this.ClearWorkData();

        configValue = String.Empty;
        configValue = AppSettingsCache.GetValue2("ความลับ_เวลา");

        // Per-branch data is cleared only when the cached setting equals "อนุว". In the other mode
        // both codes are cleared.
        if (mode.Equals("รวม"))
        {
            code = this.txtBranchCode.Text.Trim();
            if (configValue.Equals("อนุว"))
                ClearBranchData(code);
        }
        else
        {
            code = this.txtBranchCode.Text.Trim();
            if (configValue.Equals("อนุว"))
                ClearBranchData(code);

            code = this.txtSecondBranch.Text.Trim();
            if (configValue.Equals("อนุว"))
                ClearBranchData(code);
        }

        this.queryRunner.Begin(QueryRunner.CommandKind.StoredProcedure, "ความลับ.ดผ_ภท_บันทึก_วันที่คั่น");
        this.queryRunner.AddParameter("ความลับ.ดผ_ภท_บันทึก_วันที่คั่น", "เงื่อนไขสตริง");

        this.queryRunner.SetValue("การยื่นแบบชำระภาษี", this.txtFiling.Text);
        this.queryRunner.SetValue("ยอดภาษี", this.txtTax.Text);
        this.queryRunner.SetValue("เงินเพิ่ม", this.txtSurcharge.Text);
        this.queryRunner.SetValue("ภงด.3/ยังไม่ถึงกำหนด", this.txtPnd3.Text);
        this.queryRunner.SetValue("ภงด.53/ยังไม่ถึงกำหนด", this.txtPnd53.Text);

        // Months are sent as the selected index plus one, as text. The same cboMonth and spnYear
        // values are sent for both the ภ.ง.ด.3 and ภ.ง.ด.53 parameters.
        this.queryRunner.SetValue("เดือนภ.ง.ด.3", (this.cboMonth.SelectedIndex + 1).ToString());
        this.queryRunner.SetValue("ปีภ.ง.ด.3", this.spnYear.EditValue.ToString());
        this.queryRunner.SetValue(StringTable.ains(1114753214), (this.cboPeriodMonth.SelectedIndex + 1).ToString());
        this.queryRunner.SetValue("เดือนภ.ง.ด.53", (this.cboMonth.SelectedIndex + 1).ToString());
        this.queryRunner.SetValue("ปีภ.ง.ด.53", this.spnYear.EditValue.ToString());
        this.queryRunner.SetValue("ผู้ทำรายการ", this.cboDefaultCode.Text);

        this.queryRunner.SetValue("มาจาก", 1);
        this.queryRunner.SetValue("ความลับ_เวลา", 0);

        // When the type is "เครื่องหมายจริง", the mode picks one of two markers. Any other type
        // text gives "default" in both modes. An unmatched mode leaves the value empty.
        branchType = String.Empty;
        if (this.cboBranchType.Text.Equals("เครื่องหมายจริง"))
        {
            if (this.cboBranchMode.Text.Equals("รวม"))
            {
                branchType = "เครื่องหมายรวม";
            }
            else if (this.cboBranchMode.Text.Equals("แยก"))
            {
                branchType = "แยกแต่ละเครื่องหมาย";
            }
        }
        else
        {
            if (this.cboBranchMode.Text.Equals("รวม"))
            {
                branchType = "default";
            }
            else if (this.cboBranchMode.Text.Equals("แยก"))
            {
                branchType = "default";
            }
        }

        this.queryRunner.SetValue("ประเภทเครื่องหมาย", branchType);

        // cboSalesOption is hidden in the designer, and only SetupForm sets its value. It
        // therefore keeps "ก.ไม่มียอดขาย", which maps to "0".
        string salesOption = String.Empty;
        if (this.cboSalesOption.Text.Equals("ก.ไม่มียอดขาย"))
        {
            salesOption = "0";
        }
        else if (this.cboSalesOption.Text.Equals("ก.ยอดขาย"))
        {
            salesOption = "ก.ยอดขาย";
        }

        this.queryRunner.SetValue("ก.ให้ยอดขาย", salesOption);

        // The form closes only when the stored procedure, SaveCodeValues and the user setting save
        // all succeed. An exception from any of them is reported, and the dialog stays open.
        try
        {
            this.queryRunner.Execute();

            this.SaveCodeValues();

            var failures = 0;

            if (this.userSettings.SaveValue("กระบวนการ", AppSettings.SavedOfficeCode) != 0)
                failures += 1;

            if (failures == 0)
            {
                MessageBox.Show("กรุณารอประมาณ 5-10 นาที หรืออาจจะต้องมากกว่านี้ เพื่อให้ระบบยืนยันการยื่น",
                    AppInfo.Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                this.Close();
            }
        }
        catch (Exception ex)
        {
            ErrorReporter.Show("เกิดข้อผิดพลาดระหว่างลบข้อมูลระบบงาน", ex.Message);
        }
    }

    /// <summary>
    /// The command text comes from AppTexts.GetAppTitle(), used as it stands. Database errors are
    /// shown and do not stop the caller.
    /// </summary>
    private void ClearWorkData()
    {
        this.queryRunner.SetSql(AppTexts.GetAppTitle());
        try
        {
            this.queryRunner.Execute();
        }
        catch (DatabaseException exc)
        {
            MessageBox.Show("เกิดข้อผิดพลาดระหว่างลบข้อมูลระบบงาน:  " + exc.Message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Runs the command from AppTexts.GetAppDescription() with the branch code as its parameter. It
    /// handles errors the same way as ClearWorkData.
    /// </summary>
    private void ClearBranchData(string code)
    {
        this.queryRunner.SetSql(AppTexts.GetAppDescription());
        this.queryRunner.AddParameter("สตริง", code);
        try
        {
            this.queryRunner.Execute();
        }
        catch (DatabaseException exc)
        {
            MessageBox.Show("เกิดข้อผิดพลาดระหว่างลบข้อมูลระบบงาน:  " + exc.Message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// First runs one command and ignores its database errors. Then, for each codeTable row, it
    /// runs an update and inserts a dated value. A final command runs outside any try block, so its
    /// DatabaseException reaches the catch in SaveSettings.
    /// </summary>
    private void SaveCodeValues()
    {
        string sql = String.Empty;
        decimal value;
        string code;

        var defaultCode = this.cboDefaultCode.Text.Trim();

        sql = "ความลับ.ดผ_ภท_บันทึก_วันที่คั่น_สตริง";
        this.queryRunner.SetSql(sql);

        try
        {
            this.queryRunner.Execute();
        }
        catch (DatabaseException)
        {
        }

        foreach (DataRow row in this.codeTable.Rows)
        {
            code = ValueConverter.ToText(row["สตริง"]);
            value = 1;

            sql = "ความลับ.ดผ_ภท_บันทึก_วันที่คั่น_คำอธิบาย";
            this.queryRunner.SetSql(sql);

            // The row matching the default code always gets value 1, flag true and an empty
            // description. Other rows keep their grid value, get flag false and take the selected
            // rdoOption value.
            if (code.Equals(defaultCode))
            {
                value = 1;
                this.queryRunner.AddParameter("มูลค่า", value);
                this.queryRunner.AddParameter("ไม่กำหนดเอง", true);
                this.queryRunner.AddParameter("คำอธิบาย", String.Empty);
            }
            else
            {
                value = ValueConverter.ToDecimal(row["มูลค่า"]);
                this.queryRunner.AddParameter("มูลค่า", value);
                this.queryRunner.AddParameter("ไม่กำหนดเอง", false);
                this.queryRunner.AddParameter("คำอธิบาย", this.rdoOption.EditValue);
            }

            this.queryRunner.AddParameter("สตริง", code);
            try
            {
                this.queryRunner.Execute();
            }
            catch (DatabaseException)
            {
            }

            // The month here comes from the month text through GetMonthNumber, not from the index.
            // For example, year Y and the third month give the first day of March in year Y.
            var month = ValueConverter.GetMonthNumber(this.cboMonth.Text);
            var year = Convert.ToInt32(this.spnYear.EditValue);
            var periodDate = new DateTime(year, month, 1);

            this.queryRunner.Begin(QueryRunner.CommandKind.Insert, "ความลับ.ดผ_ภท_บันทึก_วันที่คั่น");
            this.queryRunner.SetValue("สตริง", code);
            this.queryRunner.SetValue("เวลา", periodDate);
            this.queryRunner.SetValue("มูลค่า", value);

            // A failed insert is ignored, so the loop goes on with the next row.
            try
            {
                this.queryRunner.Execute();
            }
            catch (DatabaseException)
            {
            }
        }

        sql = "ความลับ.ดผ_ภท_บันทึก_วันที่คั่น_คำอธิบาย";
        this.queryRunner.SetSql(sql);
        this.queryRunner.AddParameter("สตริง", this.cboDefaultCode.EditValue);
        this.queryRunner.Execute();
    }

    #endregion

    #region " Event section "

    /// <summary>
    /// Stops at page 0. UpdateNavigation still runs to refresh the buttons.
    /// </summary>
    private void btnBack_Click(object sender, EventArgs e)
    {
        if (this.currentPage != 0)
        {
            this.currentPage--;
        }

        this.UpdateNavigation();
    }
    /// <summary>
    /// Stops at lastPage. Otherwise it moves one page forward.
    /// </summary>
    private void btnNext_Click(object sender, EventArgs e)
    {
        if (this.currentPage != this.lastPage)
        {
            this.currentPage++;
        }

        this.UpdateNavigation();
    }
    private void Form_Load(object sender, EventArgs e)
    {
        // Form event handler

        this.SetupForm();
        this.UpdateNavigation();
    }
    private void cboPeriodMonth_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.UpdatePeriodRange();
    }
    private void spnYear_EditValueChanged(object sender, EventArgs e)
    {
        this.UpdatePeriodRange();
    }
    /// <summary>
    /// Keeps currentPage in step when the user clicks a tab header instead of Back or Next.
    /// </summary>
    private void tabMain_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
    {

        // Update current tab page index

        this.currentPage = this.tabMain.SelectedTabPageIndex;
        this.UpdateNavigation();
    }
    /// <summary>
    /// Each edit is written to tableName at once. A changed code is inserted when the row had no
    /// original code, or updated where the code equals the original. The original column then takes
    /// the new code, so later edits target the new key. Example: original "A" typed as "B" updates
    /// the record with code A to B, and the original becomes B.
    /// </summary>
    private void viewCodes_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string originalCode = this.viewCodes.GetRowCellValue(e.RowHandle, this.fieldOriginalCode).ToString();
        string code = this.viewCodes.GetRowCellValue(e.RowHandle, this.fieldCode).ToString();
        var newValue = e.Value;

        if (e.Column.FieldName.Equals(this.fieldCode))
        {
            if ((code.Equals(originalCode) == false))
            {
                if (originalCode.Equals(string.Empty))
                {
                    // กรณีเพิ่มรายการใหม่
                    if (newValue.ToString().Trim().Equals(string.Empty) == false)
                    {
                        this.queryRunner.Begin(QueryRunner.CommandKind.Insert, tableName);
                        this.queryRunner.SetValue(fieldCode, newValue);
                        this.queryRunner.Execute();
                    }
                }
                else
                {
                    // - กรณีแก้ไป
                    if (newValue.ToString().Trim().Equals(string.Empty) == false)
                    {
                        this.queryRunner.Begin(QueryRunner.CommandKind.Update, tableName);
                        this.queryRunner.SetValue(fieldCode, newValue);
                        this.queryRunner.AddWhere(fieldCode, "เงื่อนไขสตริง", originalCode, string.Empty);
                        this.queryRunner.Execute();
                    }
                }

                // A blank new code skips the write but still updates the original code. This
                // column matches none of the branches above, so a nested change event does
                // nothing.
                this.viewCodes.SetRowCellValue(e.RowHandle, this.fieldOriginalCode, code);
                return;
            }
        }
        else if (e.Column.FieldName.Equals(this.fieldDescription))
        {
            if (newValue.ToString().Trim().Equals(string.Empty) == false)
            {
                this.queryRunner.Begin(QueryRunner.CommandKind.Update, tableName);
                this.queryRunner.SetValue(fieldDescription, newValue);
                this.queryRunner.AddWhere(fieldCode, "เงื่อนไขสตริง", originalCode, string.Empty);
                this.queryRunner.Execute();
            }
        }
        else if (e.Column.FieldName.Equals(this.fieldValue))
        {
            if (newValue != null)
            {
                this.queryRunner.Begin(QueryRunner.CommandKind.Update, tableName);
                this.queryRunner.SetValue(fieldValue, newValue);
                this.queryRunner.AddWhere(fieldCode, "เงื่อนไขสตริง", originalCode, string.Empty);
                this.queryRunner.Execute();
            }
        }
    }
    /// <summary>
    /// If reading the code cell throws, the method returns and the row is treated as valid. A blank
    /// code marks the row invalid. Otherwise the default-code combo is reloaded without changing
    /// its selection.
    /// </summary>
    private void viewCodes_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {

        var code = string.Empty;
        try
        {
            code = this.viewCodes.GetRowCellValue(e.RowHandle, this.fieldCode).ToString();
        }
        catch (Exception)
        {
            return;
        }

        if (code.Trim().Equals(string.Empty))
        {
            e.Valid = false;

            MessageBox.Show("กรุณาบันทึกรหัสให้เรียบร้อย", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        this.LoadComboItems(this.cboDefaultCode, false);
    }
    /// <summary>
    /// Sets NoAction, so the grid adds no second message after the one shown in
    /// viewCodes_ValidateRow.
    /// </summary>
    private void viewCodes_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    /// <summary>
    /// Uses only the first selected row. The database record is deleted before the grid row, and
    /// then the combo is reloaded with its default selected again.
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {
        var rowHandle = -1;
        var code = String.Empty;
        var message = String.Empty;

        try
        {
            rowHandle = this.viewCodes.GetSelectedRows()[0];
            code = this.viewCodes.GetRowCellValue(rowHandle, this.fieldCode).ToString();
        }
        catch (Exception)
        {
            message = "คุณต้องเลือกรายการในตารางก่อน";
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        message = string.Format("คุณแน่ใจหรือไม่ที่จะลบรหัส: {0} พร้อม(ไฟล์เอกสาร,รายการบันทึก) ?", code);

        if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            try
            {
                this.queryRunner.Begin(QueryRunner.CommandKind.Delete, tableName);
                this.queryRunner.AddWhere(fieldCode, "เงื่อนไขสตริง", code, string.Empty);
                this.queryRunner.Execute();

                this.viewCodes.DeleteRow(rowHandle);
                this.LoadComboItems(this.cboDefaultCode, true);
            }
            catch (DatabaseException ex)
            {
                message = string.Format("เกิดข้อผิดพลาด NDB-#{0}: {1}", ex.GetErrorCode(), ex.Message);
                ErrorReporter.Show("เกิดข้อผิดพลาดระหว่างลบข้อมูล", message);
            }
        }
    }

    /// <summary>
    /// Every codeTable row whose code matches the chosen default gets value 1. SaveCodeValues
    /// writes 1 for that code in any case.
    /// </summary>
    private void cboDefaultCode_SelectedIndexChanged(object sender, EventArgs e)
    {
        var defaultCode = this.cboDefaultCode.Text.Trim();
        foreach (DataRow row in this.codeTable.Rows)
        {
            if (ValueConverter.ToText(row["สตริง"]).Equals(defaultCode))
                row["มูลค่า"] = 1m;
        }
    }

    private void btnFinish_Click(object sender, EventArgs e)
    {
        this.SaveSettings();
    }

    /// <summary>
    /// This handler makes closing depend on the allowClose flag, including the window's close box.
    /// </summary>
    private void Form_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (this.allowClose == false)
        {
            // Cancel close if click from close button

            e.Cancel = true;
        }
    }

    /// <summary>
    /// "รวม" mode hides the second branch box and resets the first to the placeholder. Any other
    /// mode shows the second box and empties the first so a real code must be typed.
    /// </summary>
    private void cboBranchMode_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (this.cboBranchMode.EditValue.ToString().Equals("รวม"))
        {
            this.lblSecondBranch.Visible = false;
            this.txtSecondBranch.Visible = false;

            this.lblBranchCode.Text = "เครื่องหมายนิติบุคคล";
            this.txtBranchCode.EditValue = "สาขา 00000";
            return;
        }

        this.lblSecondBranch.Visible = true;
        this.txtSecondBranch.Visible = true;

        this.lblBranchCode.Text = "รหัสสาขา(เมื่อแยก)";
        this.txtBranchCode.EditValue = String.Empty;
    }

    #endregion

    #region " Designer section "

    /// <summary>
    /// Controls created in InitializeComponent. Their names are the ones the handlers and SetupForm
    /// refer to.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private TextEdit txtFiling;
    private LabelControl lblFiling;
    private TextEdit txtTax;
    private LabelControl lblTax;
    private TextEdit txtSurcharge;
    private TextEdit txtPnd3;
    private LabelControl lblPnd3;
    private TextEdit txtPnd53;
    private LabelControl lblPnd53;
    private ComboBoxEdit cboPeriodMonth;
    private LabelControl lblPeriodMonth;
    private SpinEdit spnYear;
    private LabelControl lblPeriod;
    private LabelControl lblPeriodRange;
    private DevExpress.XtraTab.XtraTabControl tabMain;
    private DevExpress.XtraTab.XtraTabPage pageSettings;
    private DevExpress.XtraTab.XtraTabPage pageCodes;
    private SimpleButton btnNext;
    private SimpleButton btnBack;
    private LabelControl lblSectionPeriod;
    private LabelControl lblSectionFiling;
    private SimpleButton btnFinish;
    private LabelControl lblMonth;
    private ComboBoxEdit cboMonth;
    private LabelControl lblPeriodNote;
    private LabelControl lblGridTitle;
    private DevExpress.XtraGrid.GridControl gridCodes;
    private DevExpress.XtraGrid.Views.Grid.GridView viewCodes;
    private DevExpress.XtraGrid.Columns.GridColumn colOriginalCode;
    private DevExpress.XtraGrid.Columns.GridColumn colCode;
    private DevExpress.XtraGrid.Columns.GridColumn colDescription;
    private DevExpress.XtraGrid.Columns.GridColumn colIsDefault;
    private DevExpress.XtraGrid.Columns.GridColumn colType;
    private LabelControl lblDefaultTitle;
    private ComboBoxEdit cboDefaultCode;
    private LabelControl lblDefaultCode;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repoType;
    private LabelControl lblOptionTitle;
    private LabelControl lblOptionNote;
    private RadioGroup rdoOption;
    private SimpleButton btnDelete;
    private DevExpress.XtraGrid.Columns.GridColumn colValue;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repoValue;
    private LabelControl lblStatus;
    private DevExpress.XtraTab.XtraTabPage pageGeneral;
    private LabelControl lblTaxId;
    private LabelControl lblBranchCode;
    private TextEdit txtBranchCode;
    private TextEdit txtTaxId;
    private ComboBoxEdit cboBranchMode;
    private LabelControl lblBranchType;
    private ComboBoxEdit cboBranchType;
    private LabelControl lblIntro;
    private LabelControl lblSecondBranch;
    private TextEdit txtSecondBranch;
    private ComboBoxEdit cboSalesOption;
    private LabelControl lblSalesOption;

    /// <summary>
    /// Disposes the component container along with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out every control and wires the event handlers used above. The tab order
    /// pageGeneral, pageSettings, pageCodes fixes the indexes used by currentPage and SaveSettings.
    /// Each BeginInit and SuspendLayout is paired with an EndInit or ResumeLayout at the end.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryEditorForm3));
        this.txtFiling = new TextEdit();
        this.lblFiling = new LabelControl();
        this.txtTax = new TextEdit();
        this.lblTax = new LabelControl();
        this.txtSurcharge = new TextEdit();
        this.txtPnd3 = new TextEdit();
        this.lblPnd3 = new LabelControl();
        this.txtPnd53 = new TextEdit();
        this.lblPnd53 = new LabelControl();
        this.cboPeriodMonth = new ComboBoxEdit();
        this.lblPeriodMonth = new LabelControl();
        this.spnYear = new SpinEdit();
        this.lblPeriod = new LabelControl();
        this.lblPeriodRange = new LabelControl();
        this.tabMain = new DevExpress.XtraTab.XtraTabControl();
        this.pageSettings = new DevExpress.XtraTab.XtraTabPage();
        this.lblPeriodNote = new LabelControl();
        this.lblMonth = new LabelControl();
        this.cboMonth = new ComboBoxEdit();
        this.lblSectionPeriod = new LabelControl();
        this.lblSectionFiling = new LabelControl();
        this.pageGeneral = new DevExpress.XtraTab.XtraTabPage();
        this.cboSalesOption = new ComboBoxEdit();
        this.lblSalesOption = new LabelControl();
        this.lblSecondBranch = new LabelControl();
        this.txtSecondBranch = new TextEdit();
        this.lblIntro = new LabelControl();
        this.lblTaxId = new LabelControl();
        this.lblBranchCode = new LabelControl();
        this.txtBranchCode = new TextEdit();
        this.txtTaxId = new TextEdit();
        this.cboBranchMode = new ComboBoxEdit();
        this.lblBranchType = new LabelControl();
        this.cboBranchType = new ComboBoxEdit();
        this.pageCodes = new DevExpress.XtraTab.XtraTabPage();
        this.lblStatus = new LabelControl();
        this.btnDelete = new SimpleButton();
        this.rdoOption = new RadioGroup();
        this.lblOptionTitle = new LabelControl();
        this.lblOptionNote = new LabelControl();
        this.lblDefaultCode = new LabelControl();
        this.cboDefaultCode = new ComboBoxEdit();
        this.lblDefaultTitle = new LabelControl();
        this.lblGridTitle = new LabelControl();
        this.gridCodes = new DevExpress.XtraGrid.GridControl();
        this.viewCodes = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colOriginalCode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
        this.colIsDefault = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repoValue = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        this.btnNext = new SimpleButton();
        this.btnBack = new SimpleButton();
        this.btnFinish = new SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.txtFiling.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTax.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtSurcharge.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPnd3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPnd53.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboPeriodMonth.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spnYear.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
        this.tabMain.SuspendLayout();
        this.pageSettings.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cboMonth.Properties)).BeginInit();
        this.pageGeneral.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cboSalesOption.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtSecondBranch.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtBranchCode.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTaxId.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboBranchMode.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboBranchType.Properties)).BeginInit();
        this.pageCodes.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.rdoOption.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboDefaultCode.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridCodes)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewCodes)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoType)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoValue)).BeginInit();
        this.SuspendLayout();
        // 
        // txtFiling
        // 
        this.txtFiling.Location = new System.Drawing.Point(150, 46);
        this.txtFiling.Name = StringTable.ains(1114638543);
        this.txtFiling.Properties.MaxLength = 150;
        this.txtFiling.Size = new System.Drawing.Size(301, 20);
        this.txtFiling.TabIndex = 0;
        // 
        // lblFiling
        // 
        this.lblFiling.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblFiling.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblFiling.Location = new System.Drawing.Point(44, 49);
        this.lblFiling.Name = StringTable.ains(1114676483);
        this.lblFiling.Size = new System.Drawing.Size(100, 13);
        this.lblFiling.TabIndex = 7;
        this.lblFiling.Text = StringTable.ains(1114832723);
        // 
        // txtTax
        // 
        this.txtTax.Location = new System.Drawing.Point(150, 70);
        this.txtTax.Name = StringTable.ains(1114832763);
        this.txtTax.Properties.MaxLength = 150;
        this.txtTax.Size = new System.Drawing.Size(301, 20);
        this.txtTax.TabIndex = 1;
        // 
        // lblTax
        // 
        this.lblTax.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblTax.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblTax.Location = new System.Drawing.Point(44, 73);
        this.lblTax.Name = StringTable.ains(1114684504);
        this.lblTax.Size = new System.Drawing.Size(100, 13);
        this.lblTax.TabIndex = 9;
        this.lblTax.Text = StringTable.ains(1114832746);
        // 
        // txtSurcharge
        // 
        this.txtSurcharge.Location = new System.Drawing.Point(150, 94);
        this.txtSurcharge.Name = StringTable.ains(1114832665);
        this.txtSurcharge.Properties.MaxLength = 150;
        this.txtSurcharge.Size = new System.Drawing.Size(301, 20);
        this.txtSurcharge.TabIndex = 2;
        // 
        // txtPnd3
        // 
        this.txtPnd3.Location = new System.Drawing.Point(150, 118);
        this.txtPnd3.Name = StringTable.ains(1114832648);
        this.txtPnd3.Properties.MaxLength = 100;
        this.txtPnd3.Size = new System.Drawing.Size(184, 20);
        this.txtPnd3.TabIndex = 3;
        // 
        // lblPnd3
        // 
        this.lblPnd3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblPnd3.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblPnd3.Location = new System.Drawing.Point(44, 121);
        this.lblPnd3.Name = StringTable.ains(1114685316);
        this.lblPnd3.Size = new System.Drawing.Size(100, 13);
        this.lblPnd3.TabIndex = 12;
        this.lblPnd3.Text = StringTable.ains(1114832644);
        // 
        // txtPnd53
        // 
        this.txtPnd53.Location = new System.Drawing.Point(150, 142);
        this.txtPnd53.Name = StringTable.ains(1114832692);
        this.txtPnd53.Properties.MaxLength = 100;
        this.txtPnd53.Size = new System.Drawing.Size(184, 20);
        this.txtPnd53.TabIndex = 4;
        // 
        // lblPnd53
        // 
        this.lblPnd53.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblPnd53.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblPnd53.Location = new System.Drawing.Point(44, 145);
        this.lblPnd53.Name = StringTable.ains(1114685431);
        this.lblPnd53.Size = new System.Drawing.Size(100, 13);
        this.lblPnd53.TabIndex = 14;
        this.lblPnd53.Text = StringTable.ains(1114832687);
        // 
        // cboPeriodMonth
        // 
        this.cboPeriodMonth.Location = new System.Drawing.Point(150, 288);
        this.cboPeriodMonth.Name = StringTable.ains(1114642789);
        this.cboPeriodMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboPeriodMonth.Properties.DropDownRows = 12;
        this.cboPeriodMonth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboPeriodMonth.Properties.ValidateOnEnterKey = true;
        this.cboPeriodMonth.Size = new System.Drawing.Size(129, 20);
        this.cboPeriodMonth.TabIndex = 7;
        this.cboPeriodMonth.SelectedIndexChanged += new System.EventHandler(this.cboPeriodMonth_SelectedIndexChanged);
        // 
        // lblPeriodMonth
        // 
        this.lblPeriodMonth.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblPeriodMonth.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblPeriodMonth.Location = new System.Drawing.Point(9, 291);
        this.lblPeriodMonth.Name = StringTable.ains(1114832859);
        this.lblPeriodMonth.Size = new System.Drawing.Size(135, 13);
        this.lblPeriodMonth.TabIndex = 78;
        this.lblPeriodMonth.Text = StringTable.ains(1114832836);
        // 
        // spnYear
        // 
        this.spnYear.EditValue = new decimal(new int[] { 2000, 0, 0, 0 });
        this.spnYear.Location = new System.Drawing.Point(285, 214);
        this.spnYear.Name = StringTable.ains(1114642815);
        this.spnYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.spnYear.Properties.DisplayFormat.FormatString = StringTable.ains(1114642796);
        this.spnYear.Properties.Mask.EditMask = StringTable.ains(1114642796);
        this.spnYear.Properties.MaxLength = 4;
        this.spnYear.Properties.MaxValue = new decimal(new int[] { 2100, 0, 0, 0 });
        this.spnYear.Properties.MinValue = new decimal(new int[] { 2000, 0, 0, 0 });
        this.spnYear.Size = new System.Drawing.Size(57, 20);
        this.spnYear.TabIndex = 6;
        this.spnYear.EditValueChanged += new System.EventHandler(this.spnYear_EditValueChanged);
        // 
        // lblPeriod
        // 
        this.lblPeriod.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblPeriod.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblPeriod.Location = new System.Drawing.Point(9, 314);
        this.lblPeriod.Name = StringTable.ains(1114832866);
        this.lblPeriod.Size = new System.Drawing.Size(135, 13);
        this.lblPeriod.TabIndex = 81;
        this.lblPeriod.Text = StringTable.ains(1114832779);
        // 
        // lblPeriodRange
        // 
        this.lblPeriodRange.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblPeriodRange.Location = new System.Drawing.Point(150, 314);
        this.lblPeriodRange.Name = StringTable.ains(1114686790);
        this.lblPeriodRange.Size = new System.Drawing.Size(362, 13);
        this.lblPeriodRange.TabIndex = 8;
        this.lblPeriodRange.Text = StringTable.ains(1114678098);
        // 
        // tabMain
        // 
        this.tabMain.Location = new System.Drawing.Point(12, 12);
        this.tabMain.Name = StringTable.ains(1114753002);
        this.tabMain.SelectedTabPage = this.pageSettings;
        this.tabMain.Size = new System.Drawing.Size(635, 393);
        this.tabMain.TabIndex = 0;
        this.tabMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageGeneral,
            this.pageSettings,
            this.pageCodes});
        this.tabMain.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabMain_SelectedPageChanged);
        // 
        // pageSettings
        // 
        this.pageSettings.Controls.Add(this.lblPeriodNote);
        this.pageSettings.Controls.Add(this.lblMonth);
        this.pageSettings.Controls.Add(this.cboMonth);
        this.pageSettings.Controls.Add(this.lblSectionPeriod);
        this.pageSettings.Controls.Add(this.lblSectionFiling);
        this.pageSettings.Controls.Add(this.txtFiling);
        this.pageSettings.Controls.Add(this.lblPeriodRange);
        this.pageSettings.Controls.Add(this.lblFiling);
        this.pageSettings.Controls.Add(this.lblPeriod);
        this.pageSettings.Controls.Add(this.lblTax);
        this.pageSettings.Controls.Add(this.txtTax);
        this.pageSettings.Controls.Add(this.spnYear);
        this.pageSettings.Controls.Add(this.txtSurcharge);
        this.pageSettings.Controls.Add(this.lblPeriodMonth);
        this.pageSettings.Controls.Add(this.lblPnd3);
        this.pageSettings.Controls.Add(this.cboPeriodMonth);
        this.pageSettings.Controls.Add(this.txtPnd3);
        this.pageSettings.Controls.Add(this.txtPnd53);
        this.pageSettings.Controls.Add(this.lblPnd53);
        this.pageSettings.Name = StringTable.ains(1114832821);
        this.pageSettings.Size = new System.Drawing.Size(633, 368);
        this.pageSettings.Text = StringTable.ains(1114832815);
        // 
        // lblPeriodNote
        // 
        this.lblPeriodNote.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblPeriodNote.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblPeriodNote.Location = new System.Drawing.Point(9, 264);
        this.lblPeriodNote.Name = StringTable.ains(1114831957);
        this.lblPeriodNote.Size = new System.Drawing.Size(592, 18);
        this.lblPeriodNote.TabIndex = 87;
        this.lblPeriodNote.Text = StringTable.ains(1114831998);
        // 
        // lblMonth
        // 
        this.lblMonth.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblMonth.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblMonth.Location = new System.Drawing.Point(9, 217);
        this.lblMonth.Name = StringTable.ains(1114757481);
        this.lblMonth.Size = new System.Drawing.Size(135, 13);
        this.lblMonth.TabIndex = 86;
        this.lblMonth.Text = StringTable.ains(1114831895);
        // 
        // cboMonth
        // 
        this.cboMonth.Location = new System.Drawing.Point(150, 214);
        this.cboMonth.Name = StringTable.ains(1114831927);
        this.cboMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboMonth.Properties.DropDownRows = 12;
        this.cboMonth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboMonth.Properties.ValidateOnEnterKey = true;
        this.cboMonth.Size = new System.Drawing.Size(129, 20);
        this.cboMonth.TabIndex = 5;
        // 
        // lblSectionPeriod
        // 
        this.lblSectionPeriod.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblSectionPeriod.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblSectionPeriod.Location = new System.Drawing.Point(9, 187);
        this.lblSectionPeriod.Name = StringTable.ains(1114700685);
        this.lblSectionPeriod.Size = new System.Drawing.Size(592, 18);
        this.lblSectionPeriod.TabIndex = 84;
        this.lblSectionPeriod.Text = StringTable.ains(1114832088);
        // 
        // lblSectionFiling
        // 
        this.lblSectionFiling.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblSectionFiling.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblSectionFiling.Location = new System.Drawing.Point(9, 18);
        this.lblSectionFiling.Name = StringTable.ains(1114676699);
        this.lblSectionFiling.Size = new System.Drawing.Size(592, 18);
        this.lblSectionFiling.TabIndex = 83;
        this.lblSectionFiling.Text = StringTable.ains(1114832113);
        // 
        // pageGeneral
        // 
        this.pageGeneral.Controls.Add(this.cboSalesOption);
        this.pageGeneral.Controls.Add(this.lblSalesOption);
        this.pageGeneral.Controls.Add(this.lblSecondBranch);
        this.pageGeneral.Controls.Add(this.txtSecondBranch);
        this.pageGeneral.Controls.Add(this.lblIntro);
        this.pageGeneral.Controls.Add(this.lblTaxId);
        this.pageGeneral.Controls.Add(this.lblBranchCode);
        this.pageGeneral.Controls.Add(this.txtBranchCode);
        this.pageGeneral.Controls.Add(this.txtTaxId);
        this.pageGeneral.Controls.Add(this.cboBranchMode);
        this.pageGeneral.Controls.Add(this.lblBranchType);
        this.pageGeneral.Controls.Add(this.cboBranchType);
        this.pageGeneral.Name = StringTable.ains(1114832022);
        this.pageGeneral.Size = new System.Drawing.Size(629, 365);
        this.pageGeneral.Text = StringTable.ains(1114832000);
        // 
        // cboSalesOption
        // 
        this.cboSalesOption.Location = new System.Drawing.Point(166, 327);
        this.cboSalesOption.Name = StringTable.ains(1114832050);
        this.cboSalesOption.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cboSalesOption.Properties.Appearance.Options.UseFont = true;
        this.cboSalesOption.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboSalesOption.Properties.MaxLength = 150;
        this.cboSalesOption.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboSalesOption.Size = new System.Drawing.Size(119, 20);
        this.cboSalesOption.TabIndex = 11;
        this.cboSalesOption.Visible = false;
        // 
        // lblSalesOption
        // 
        this.lblSalesOption.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblSalesOption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblSalesOption.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblSalesOption.Location = new System.Drawing.Point(7, 325);
        this.lblSalesOption.Name = StringTable.ains(1114832035);
        this.lblSalesOption.Size = new System.Drawing.Size(145, 18);
        this.lblSalesOption.TabIndex = 10;
        this.lblSalesOption.Text = StringTable.ains(1114832211);
        this.lblSalesOption.Visible = false;
        // 
        // lblSecondBranch
        // 
        this.lblSecondBranch.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblSecondBranch.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblSecondBranch.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblSecondBranch.Location = new System.Drawing.Point(7, 249);
        this.lblSecondBranch.Name = StringTable.ains(1114832199);
        this.lblSecondBranch.Size = new System.Drawing.Size(145, 18);
        this.lblSecondBranch.TabIndex = 4;
        this.lblSecondBranch.Text = StringTable.ains(1114832246);
        // 
        // txtSecondBranch
        // 
        this.txtSecondBranch.Location = new System.Drawing.Point(166, 249);
        this.txtSecondBranch.Name = StringTable.ains(1114832145);
        this.txtSecondBranch.Properties.MaxLength = 5;
        this.txtSecondBranch.Size = new System.Drawing.Size(98, 20);
        this.txtSecondBranch.TabIndex = 5;
        // 
        // lblIntro
        // 
        this.lblIntro.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblIntro.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.lblIntro.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.lblIntro.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.lblIntro.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblIntro.Location = new System.Drawing.Point(20, 24);
        this.lblIntro.Name = StringTable.ains(1114637205);
        this.lblIntro.Size = new System.Drawing.Size(595, 162);
        this.lblIntro.TabIndex = 0;
        this.lblIntro.Text = StringTable.ains(1114828119);
        // 
        // lblTaxId
        // 
        this.lblTaxId.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblTaxId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblTaxId.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblTaxId.Location = new System.Drawing.Point(7, 301);
        this.lblTaxId.Name = StringTable.ains(1114832184);
        this.lblTaxId.Size = new System.Drawing.Size(145, 18);
        this.lblTaxId.TabIndex = 8;
        this.lblTaxId.Text = StringTable.ains(1114832183);
        // 
        // lblBranchCode
        // 
        this.lblBranchCode.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblBranchCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblBranchCode.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblBranchCode.Location = new System.Drawing.Point(7, 275);
        this.lblBranchCode.Name = StringTable.ains(1114832348);
        this.lblBranchCode.Size = new System.Drawing.Size(145, 18);
        this.lblBranchCode.TabIndex = 6;
        this.lblBranchCode.Text = StringTable.ains(1114832331);
        // 
        // txtBranchCode
        // 
        this.txtBranchCode.Location = new System.Drawing.Point(166, 275);
        this.txtBranchCode.Name = StringTable.ains(1114832368);
        this.txtBranchCode.Properties.MaxLength = 5;
        this.txtBranchCode.Size = new System.Drawing.Size(98, 20);
        this.txtBranchCode.TabIndex = 7;
        // 
        // txtTaxId
        // 
        this.txtTaxId.Location = new System.Drawing.Point(166, 301);
        this.txtTaxId.Name = StringTable.ains(1114832354);
        this.txtTaxId.Properties.MaxLength = 30;
        this.txtTaxId.Size = new System.Drawing.Size(176, 20);
        this.txtTaxId.TabIndex = 9;
        // 
        // cboBranchMode
        // 
        this.cboBranchMode.Location = new System.Drawing.Point(318, 207);
        this.cboBranchMode.Name = StringTable.ains(1114828253);
        this.cboBranchMode.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cboBranchMode.Properties.Appearance.Options.UseFont = true;
        this.cboBranchMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboBranchMode.Properties.MaxLength = 150;
        this.cboBranchMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboBranchMode.Size = new System.Drawing.Size(98, 22);
        this.cboBranchMode.TabIndex = 3;
        this.cboBranchMode.SelectedIndexChanged += new System.EventHandler(this.cboBranchMode_SelectedIndexChanged);
        // 
        // lblBranchType
        // 
        this.lblBranchType.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblBranchType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblBranchType.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblBranchType.Location = new System.Drawing.Point(7, 210);
        this.lblBranchType.Name = StringTable.ains(1114699844);
        this.lblBranchType.Size = new System.Drawing.Size(115, 18);
        this.lblBranchType.TabIndex = 1;
        this.lblBranchType.Text = StringTable.ains(1114832276);
        // 
        // cboBranchType
        // 
        this.cboBranchType.Location = new System.Drawing.Point(136, 208);
        this.cboBranchType.Name = StringTable.ains(1114828057);
        this.cboBranchType.Properties.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cboBranchType.Properties.Appearance.Options.UseFont = true;
        this.cboBranchType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboBranchType.Properties.MaxLength = 150;
        this.cboBranchType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboBranchType.Size = new System.Drawing.Size(176, 22);
        this.cboBranchType.TabIndex = 2;
        // 
        // pageCodes
        // 
        this.pageCodes.Controls.Add(this.lblStatus);
        this.pageCodes.Controls.Add(this.btnDelete);
        this.pageCodes.Controls.Add(this.rdoOption);
        this.pageCodes.Controls.Add(this.lblOptionTitle);
        this.pageCodes.Controls.Add(this.lblOptionNote);
        this.pageCodes.Controls.Add(this.lblDefaultCode);
        this.pageCodes.Controls.Add(this.cboDefaultCode);
        this.pageCodes.Controls.Add(this.lblDefaultTitle);
        this.pageCodes.Controls.Add(this.lblGridTitle);
        this.pageCodes.Controls.Add(this.gridCodes);
        this.pageCodes.Name = StringTable.ains(1114832312);
        this.pageCodes.Size = new System.Drawing.Size(629, 365);
        this.pageCodes.Text = StringTable.ains(1114689368);
        // 
        // lblStatus
        // 
        this.lblStatus.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.lblStatus.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblStatus.Location = new System.Drawing.Point(9, 317);
        this.lblStatus.Name = StringTable.ains(1114832306);
        this.lblStatus.Size = new System.Drawing.Size(417, 19);
        this.lblStatus.TabIndex = 92;
        this.lblStatus.Text = StringTable.ains(1114678098);
        // 
        // btnDelete
        // 
        this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114676797))));
        this.btnDelete.Location = new System.Drawing.Point(9, 287);
        this.btnDelete.Name = StringTable.ains(1114676770);
        this.btnDelete.Size = new System.Drawing.Size(72, 24);
        this.btnDelete.TabIndex = 91;
        this.btnDelete.Text = StringTable.ains(1114676945);
        this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
        // 
        // rdoOption
        // 
        this.rdoOption.EditValue = "จำนวน";
        this.rdoOption.Location = new System.Drawing.Point(382, 120);
        this.rdoOption.Name = StringTable.ains(1114684516);
        this.rdoOption.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.rdoOption.Properties.Appearance.Options.UseBackColor = true;
        this.rdoOption.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.rdoOption.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("จำนวนเงิน", StringTable.ains(1114832292)),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("จำนวน", StringTable.ains(1114831430))});
        this.rdoOption.Size = new System.Drawing.Size(192, 55);
        this.rdoOption.TabIndex = 90;
        // 
        // lblOptionTitle
        // 
        this.lblOptionTitle.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblOptionTitle.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblOptionTitle.Location = new System.Drawing.Point(352, 96);
        this.lblOptionTitle.Name = StringTable.ains(1114699878);
        this.lblOptionTitle.Size = new System.Drawing.Size(220, 18);
        this.lblOptionTitle.TabIndex = 89;
        this.lblOptionTitle.Text = StringTable.ains(1114831463);
        // 
        // lblOptionNote
        // 
        this.lblOptionNote.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.lblOptionNote.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblOptionNote.Location = new System.Drawing.Point(352, 181);
        this.lblOptionNote.Name = StringTable.ains(1114831421);
        this.lblOptionNote.Size = new System.Drawing.Size(273, 139);
        this.lblOptionNote.TabIndex = 88;
        this.lblOptionNote.Text = StringTable.ains(1114678098);
        // 
        // lblDefaultCode
        // 
        this.lblDefaultCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblDefaultCode.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblDefaultCode.Location = new System.Drawing.Point(366, 45);
        this.lblDefaultCode.Name = StringTable.ains(1114757262);
        this.lblDefaultCode.Size = new System.Drawing.Size(100, 13);
        this.lblDefaultCode.TabIndex = 87;
        this.lblDefaultCode.Text = StringTable.ains(1114831404);
        // 
        // cboDefaultCode
        // 
        this.cboDefaultCode.Location = new System.Drawing.Point(472, 42);
        this.cboDefaultCode.Name = StringTable.ains(1114831572);
        this.cboDefaultCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboDefaultCode.Properties.DropDownRows = 12;
        this.cboDefaultCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboDefaultCode.Properties.ValidateOnEnterKey = true;
        this.cboDefaultCode.Size = new System.Drawing.Size(129, 20);
        this.cboDefaultCode.TabIndex = 86;
        this.cboDefaultCode.SelectedIndexChanged += new System.EventHandler(this.cboDefaultCode_SelectedIndexChanged);
        // 
        // lblDefaultTitle
        // 
        this.lblDefaultTitle.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblDefaultTitle.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblDefaultTitle.Location = new System.Drawing.Point(352, 18);
        this.lblDefaultTitle.Name = StringTable.ains(1114757321);
        this.lblDefaultTitle.Size = new System.Drawing.Size(305, 18);
        this.lblDefaultTitle.TabIndex = 85;
        this.lblDefaultTitle.Text = StringTable.ains(1114831558);
        // 
        // lblGridTitle
        // 
        this.lblGridTitle.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblGridTitle.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblGridTitle.Location = new System.Drawing.Point(9, 18);
        this.lblGridTitle.Name = StringTable.ains(1114641818);
        this.lblGridTitle.Size = new System.Drawing.Size(349, 18);
        this.lblGridTitle.TabIndex = 84;
        this.lblGridTitle.Text = StringTable.ains(1114831591);
        // 
        // gridCodes
        // 
        this.gridCodes.Location = new System.Drawing.Point(9, 49);
        this.gridCodes.MainView = this.viewCodes;
        this.gridCodes.Name = StringTable.ains(1114686157);
        this.gridCodes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repoType,
            this.repoValue});
        this.gridCodes.Size = new System.Drawing.Size(305, 232);
        this.gridCodes.TabIndex = 1;
        this.gridCodes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewCodes});
        // 
        // viewCodes
        // 
        this.viewCodes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOriginalCode,
            this.colCode,
            this.colDescription,
            this.colType,
            this.colIsDefault,
            this.colValue});
        this.viewCodes.GridControl = this.gridCodes;
        this.viewCodes.Name = StringTable.ains(1114686202);
        this.viewCodes.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        this.viewCodes.OptionsView.ShowGroupPanel = false;
        this.viewCodes.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.viewCodes_CellValueChanged);
        this.viewCodes.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.viewCodes_InvalidRowException);
        this.viewCodes.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.viewCodes_ValidateRow);
        // 
        // colOriginalCode
        // 
        this.colOriginalCode.Caption = StringTable.ains(1114831534);
        this.colOriginalCode.FieldName = "สัญดับ";
        this.colOriginalCode.Name = StringTable.ains(1114646768);
        this.colOriginalCode.Width = 50;
        // 
        // colCode
        // 
        this.colCode.AppearanceHeader.Options.UseTextOptions = true;
        this.colCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colCode.Caption = StringTable.ains(1114689368);
        this.colCode.FieldName = "สตริง";
        this.colCode.Name = StringTable.ains(1114831708);
        this.colCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colCode.OptionsFilter.AllowAutoFilter = false;
        this.colCode.OptionsFilter.AllowFilter = false;
        this.colCode.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, StringTable.ains(1114682231), string.Empty)});
        this.colCode.Visible = true;
        this.colCode.VisibleIndex = 0;
        this.colCode.Width = 94;
        // 
        // colDescription
        // 
        this.colDescription.AppearanceHeader.Options.UseTextOptions = true;
        this.colDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colDescription.Caption = StringTable.ains(1114686122);
        this.colDescription.FieldName = "คำอธิบาย";
        this.colDescription.Name = StringTable.ains(1114831694);
        this.colDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colDescription.OptionsFilter.AllowAutoFilter = false;
        this.colDescription.OptionsFilter.AllowFilter = false;
        this.colDescription.Visible = true;
        this.colDescription.VisibleIndex = 1;
        this.colDescription.Width = 164;
        // 
        // colType
        // 
        this.colType.AppearanceCell.Options.UseTextOptions = true;
        this.colType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colType.AppearanceHeader.Options.UseTextOptions = true;
        this.colType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colType.Caption = StringTable.ains(1114682231);
        this.colType.ColumnEdit = this.repoType;
        this.colType.FieldName = "ประเภทเครื่องหมาย";
        this.colType.Name = StringTable.ains(1114831728);
        this.colType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colType.OptionsColumn.ReadOnly = true;
        this.colType.OptionsFilter.AllowAutoFilter = false;
        this.colType.OptionsFilter.AllowFilter = false;
        this.colType.Width = 50;
        // 
        // repoType
        // 
        this.repoType.AutoHeight = false;
        this.repoType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repoType.Name = StringTable.ains(1114831727);
        this.repoType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // colIsDefault
        // 
        this.colIsDefault.AppearanceCell.Options.UseTextOptions = true;
        this.colIsDefault.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colIsDefault.AppearanceHeader.Options.UseTextOptions = true;
        this.colIsDefault.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colIsDefault.Caption = "เครื่องหมายจริง";
        this.colIsDefault.FieldName = "ไม่กำหนดเอง";
        this.colIsDefault.Name = StringTable.ains(1114831645);
        this.colIsDefault.OptionsColumn.AllowEdit = false;
        this.colIsDefault.OptionsColumn.AllowFocus = false;
        this.colIsDefault.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colIsDefault.OptionsFilter.AllowAutoFilter = false;
        this.colIsDefault.OptionsFilter.AllowFilter = false;
        this.colIsDefault.Width = 65;
        // 
        // colValue
        // 
        this.colValue.AppearanceHeader.Options.UseTextOptions = true;
        this.colValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colValue.Caption = StringTable.ains(1114698528);
        this.colValue.ColumnEdit = this.repoValue;
        this.colValue.FieldName = "มูลค่า";
        this.colValue.Name = StringTable.ains(1114641227);
        this.colValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colValue.OptionsFilter.AllowAutoFilter = false;
        this.colValue.OptionsFilter.AllowFilter = false;
        this.colValue.Visible = true;
        this.colValue.VisibleIndex = 2;
        // 
        // repoValue
        // 
        this.repoValue.AutoHeight = false;
        this.repoValue.Name = StringTable.ains(1114641276);
        // 
        // btnNext
        // 
        this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114831631))));
        this.btnNext.Location = new System.Drawing.Point(470, 411);
        this.btnNext.Name = StringTable.ains(1114831667);
        this.btnNext.Size = new System.Drawing.Size(84, 30);
        this.btnNext.TabIndex = 2;
        this.btnNext.Text = StringTable.ains(1114828093);
        this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
        // 
        // btnBack
        // 
        this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114831649))));
        this.btnBack.Location = new System.Drawing.Point(380, 411);
        this.btnBack.Name = StringTable.ains(1114831829);
        this.btnBack.Size = new System.Drawing.Size(84, 30);
        this.btnBack.TabIndex = 1;
        this.btnBack.Text = StringTable.ains(1114677012);
        this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
        // 
        // btnFinish
        // 
        this.btnFinish.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114831811))));
        this.btnFinish.Location = new System.Drawing.Point(560, 411);
        this.btnFinish.Name = StringTable.ains(1114828044);
        this.btnFinish.Size = new System.Drawing.Size(84, 30);
        this.btnFinish.TabIndex = 3;
        this.btnFinish.Text = StringTable.ains(1114760509);
        this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
        // 
        // EntryEditorForm3
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(658, 448);
        this.Controls.Add(this.btnFinish);
        this.Controls.Add(this.btnNext);
        this.Controls.Add(this.btnBack);
        this.Controls.Add(this.tabMain);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.ains(1114831850);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.ains(1114826857);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
        this.Load += new System.EventHandler(this.Form_Load);
        ((System.ComponentModel.ISupportInitialize)(this.txtFiling.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTax.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtSurcharge.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPnd3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPnd53.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboPeriodMonth.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spnYear.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
        this.tabMain.ResumeLayout(false);
        this.pageSettings.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.cboMonth.Properties)).EndInit();
        this.pageGeneral.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.cboSalesOption.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtSecondBranch.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtBranchCode.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtTaxId.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboBranchMode.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboBranchType.Properties)).EndInit();
        this.pageCodes.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.rdoOption.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboDefaultCode.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridCodes)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.viewCodes)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoType)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repoValue)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
