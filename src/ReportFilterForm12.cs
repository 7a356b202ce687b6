/*
 * Collects filter choices for a drug receipt, issue and stock detail report, turns them into an
 * SQL text with named parameters, runs it, and passes the result to a report preview or print
 * window. On load, InitializeControls fills the pick lists and runs NameTypeGroup_EditValueChanged
 * so that a report template name is chosen. Preview or Print then calls LoadReportData, which
 * builds the text through BuildQuery, BuildConditions and GetNameColumn, binds every parameter and
 * rebuilds reportData. Most state is shared through the form's controls and the fields reportData
 * and reportFileName, so the radio group must hold a value before either button is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

/// <summary>
/// A DevExpress form whose controls act as the input of the query builder, and whose buttons run
/// the query and show the resulting report.
/// </summary>
public sealed class ReportFilterForm12 : DevExpress.XtraEditors.XtraForm
{
    private IContainer components;
    private QueryRunner queryRunner;
    private AppDataService dataService;
    private ControlBinder controlBinder;
    /// <summary>
    /// Rebuilt on every preview or print: the query result is added first, then a one-row table
    /// that echoes the filter inputs.
    /// </summary>
    private DataSet reportData;
    private UserSettings userSettings;
    private string reportDirectory = string.Empty;
    /// <summary>
    /// Chosen only by NameTypeGroup_EditValueChanged from the radio value; it stays empty until
    /// that handler runs.
    /// </summary>
    private string reportFileName = string.Empty;
    /// <summary>
    /// Set in LoadReportData just before binding, and used as the inclusive date bounds of the
    /// query.
    /// </summary>
    private DateTime startTime;
    private DateTime endTime;
    private SimpleButton exitButton;
    private SimpleButton previewButton;
    private LabelControl fromDeptLabel;
    private ComboBoxEdit fromDeptCombo;
    private LabelControl deptToLabel;
    private ComboBoxEdit toDeptCombo;
    private SimpleButton printButton;
    private GroupBox frameGroupBox;
    private LabelControl codeLabel;
    private LabelControl codeToLabel;
    private TextEdit toCodeEdit;
    private TextEdit fromCodeEdit;
    private LabelControl drugNameLabel;
    private LabelControl sortLabel;
    private ComboBoxEdit sortCombo;
    private CheckButton sortDownButton;
    private CheckButton sortUpButton;
    private CheckEdit zeroStockCheck;
    private LookUpEdit drugNameLookUp;
    private SimpleButton pickToButton;
    private SimpleButton pickFromButton;
    private LabelControl salesAmountLabel;
    private ComboBoxEdit salesAmountCombo;
    private RadioGroup nameTypeGroup;
    private Label nameTypeLabel;
    private DateEdit endDateEdit;
    private DateEdit startDateEdit;
    private LabelControl startDateLabel;
    private LabelControl dateToLabel;
    private CheckEdit inStockCheck;
    private CheckEdit outStockCheck;
    private LabelControl supplierLabel;
    private ComboBoxEdit supplierCombo;
    private ComboBoxEdit drugScopeCombo;
    private LabelControl drugScopeLabel;
    /// <summary>
    /// InitializeComponent runs first so the controls exist before any handler can fire; the data
    /// helpers all share ConfigValues.Connection.
    /// </summary>
    public ReportFilterForm12()
    {
        this.InitializeComponent();
        this.reportData = new DataSet("药品收发存明细");
        this.queryRunner = new QueryRunner(ConfigValues.Connection);
        this.dataService = new AppDataService(ConfigValues.Connection);
        this.controlBinder = new ControlBinder();
        this.userSettings = new UserSettings();
        this.userSettings.Read();
        this.reportDirectory = System.Windows.Forms.Application.StartupPath + "\\Lib\\reporter";
    }
    /// <summary>
    /// Maps a sort caption to a qualified column. The prefix depends on the radio value: "2" uses
    /// ods359, any other value uses ods52. For example, radio "0" with "药品名称" gives
    /// "ods52.MED_DRUG_NAME". "药库/药房" ignores the prefix, and an unknown caption falls back to the
    /// drug name column.
    /// </summary>
    private string GetNameColumn(string sortName)
    {
        string text = string.Empty;
        string text2 = string.Empty;
        if (this.nameTypeGroup.EditValue.ToString().Equals("2"))
        {
            text2 = "ods359.";
        }
        else
        {
            text2 = "ods52.";
        }
        if (sortName == "药品名称")
        {
            text = text2 + "MED_DRUG_NAME";
        }
        else if (sortName == "药库/药房")
        {
            text = "ods35.DepartmentName";
        }
        else if (sortName == "药剂科/药库")
        {
            text = text2 + StringTable.ains(1114786493);
        }
        else if (sortName == "药剂科/药房")
        {
            text = text2 + StringTable.ains(1114786477);
        }
        else if (sortName == "科室名称")
        {
            text = text2 + "DEP_NAME";
        }
        else
        {
            text = text2 + "MED_DRUG_NAME";
        }
        return text;
    }
    /// <summary>
    /// Fills the pick lists and sets the defaults; it is called from Form_Load, after the
    /// constructor has set up dataService.
    /// </summary>
    private void InitializeControls()
    {
        this.dataService.FillLfnCombo(this.fromDeptCombo);
        this.dataService.FillLfnCombo(this.toDeptCombo);
        this.dataService.SetupLookUpFiltered(this.drugNameLookUp, "药品名称");
        // The blank entry is added before the codes are loaded, so the supplier filter can be left
        // empty; a blank supplier adds no condition in BuildConditions.
        this.supplierCombo.Properties.Items.Add(string.Empty);
        this.dataService.FillCodesCombo(this.supplierCombo);
        this.dataService.FillAndSetEnabled(this.salesAmountCombo, true);
        this.sortCombo.Properties.Items.Clear();
        this.sortCombo.Properties.Items.Add("药品名称");
        this.sortCombo.Properties.Items.Add("药剂科/药库");
        this.sortCombo.Properties.Items.Add("药剂科/药房");
        this.sortCombo.EditValue = "药品名称";
        this.drugScopeCombo.Properties.Items.Add("选中药品");
        this.drugScopeCombo.Properties.Items.Add("全部药品");
        // The third scope option is offered only when the license level is 0.
        if (AppSettings.CurrentLicenseLevel == 0)
        {
            this.drugScopeCombo.Properties.Items.Add("指定药品");
        }
        this.drugScopeCombo.EditValue = "选中药品";
        this.nameTypeGroup.EditValue = "0";
        // The designer already sets "0", so this assignment may not change the value; calling the
        // handler directly makes sure reportFileName is set before the first preview.
        this.NameTypeGroup_EditValueChanged(null, null);
        this.ApplyOptions();
        if (!AppSettings.AllowReportListEdit)
        {
            this.printButton.Enabled = false;
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.ail)
        {
            this.printButton.Enabled = false;
        }
    }
    private void ApplyOptions()
    {
    }
    /// <summary>
    /// Returns a fragment in which each part starts with " and ", or an empty string when nothing
    /// is chosen. Ranges apply only when both ends are filled, so a single end adds nothing. The
    /// user's values are sent as @-parameters bound in LoadReportData and are never joined into the
    /// text.
    /// </summary>
    private string BuildConditions()
    {
        string text = string.Empty;
        if (!this.fromCodeEdit.Text.Trim().Equals(string.Empty) && !this.toCodeEdit.Text.Trim().Equals(string.Empty))
        {
            text += " and (ods359.id>= @betweenID1 and ods359.id<= @betweenID2)";
        }
        if (!this.fromDeptCombo.Text.Trim().Equals(string.Empty) && !this.toDeptCombo.Text.Trim().Equals(string.Empty))
        {
            text += " and (ods359.id>= @dbetweenID1 and ods359.id<= @dbetweenID2)";
        }
        if (!this.drugNameLookUp.Text.Trim().Equals(string.Empty))
        {
            text += " and ([MED_DRUG_NAME] = @drugName)";
        }
        // Unchecking the zero-stock box drops rows whose quantity is zero; it is checked by
        // default, so those rows are kept.
        if (!this.zeroStockCheck.Checked)
        {
            text += " and ods359.MED_STOCK_QUANTITY!=0 ";
        }
        if (!this.endDateEdit.Text.Trim().Equals(string.Empty) && !this.startDateEdit.Text.Trim().Equals(string.Empty))
        {
            text += " and (ods52.MED_STOCK_TIME >= @fbetweenID1 and ods52.MED_STOCK_TIME <= @fbetweenID2)";
        }
        // The sign of the quantity is filtered only when exactly one of the two boxes is checked;
        // both checked or neither adds no condition.
        if (this.inStockCheck.Checked && !this.outStockCheck.Checked)
        {
            text += " and (ods359.MED_STOCK_QUANTITY >0) ";
        }
        else if (!this.inStockCheck.Checked && this.outStockCheck.Checked)
        {
            text += " and (ods359.MED_STOCK_QUANTITY <0) ";
        }
        if (!this.supplierCombo.Text.Trim().Equals(string.Empty))
        {
            text += " and (ods004.SUPPLY_ID=@pszSupplyId)";
        }
        // "选中药品" adds no condition; the other two scope choices each add one.
        if (this.drugScopeCombo.EditValue.ToString().Equals("全部药品"))
        {
            text += " and ods359.MED_DRUG_CODE=@queryDrugByXh";
        }
        else if (this.drugScopeCombo.EditValue.ToString().Equals("指定药品"))
        {
            text += " and ods359.MED_DRUG_CODE in (select ods215.DRUG_CODE from ods215 where ods215.EMPLOYEE_ID = @pszEmpno and ods215.SYSTEM_TYPE = '0')";
        }
        return text;
    }
    /// <summary>
    /// Builds the full query from string-table pieces that depend on the radio value, inserts the
    /// sales filter, the rounding digits and the conditions, and then appends the sort part. If the
    /// radio value matches no branch, only the sort part is returned.
    /// </summary>
    private string BuildQuery()
    {
        string text = string.Empty;
        string text2 = string.Empty;
        string strStart = this.nameTypeGroup.EditValue.ToString();
        string text6;
        string text7 = AppSettings.MoneyRoundingDecimals.ToString();
        text6 = string.Empty;
        decimal salesAmount;
        // The amount is parsed and written back with the invariant culture, so the number always
        // uses '.' as its separator. For example, "12.5" adds ">= 12.5", while blank or
        // unparseable text adds no sales filter.
        if (!this.salesAmountCombo.Text.Trim().Equals(string.Empty) && decimal.TryParse(this.salesAmountCombo.Text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out salesAmount))
        {
            text6 = string.Concat(new string[]
            {
                " and (ods359.MED_DRUG_PRICE*ods359.MED_STOCK_QUANTITY*b.price_value % 1 >= 0.0003 and ods359.MED_DRUG_PRICE*ods359.MED_STOCK_QUANTITY*b.price_value % 1>= ",
                salesAmount.ToString(CultureInfo.InvariantCulture),
                ")"
            });
        }
        if (strStart == StringTable.ains(1114665635))
        {
            text = StringTable.ains(1115051569) + this.BuildConditions();
            text2 = string.Empty;
        }
        else if (strStart == "0")
        {
            text = string.Concat(new string[]
            {
                StringTable.ains(1115051791),
                AppSettings.aohb.ToString(),
                StringTable.ains(1115051200),
                text6,
                StringTable.ains(1115051323),
                this.BuildConditions()
            });
            text2 = string.Empty;
        }
        else if (strStart == "1")
        {
            text = string.Concat(new string[]
            {
                StringTable.ains(1115051450),
                text7,
                StringTable.ains(1115050756),
                AppSettings.aohb.ToString(),
                StringTable.ains(1115050884),
                text6,
                StringTable.ains(1115050169),
                this.BuildConditions()
            });
            // text2 is a tail that is appended after the sort column; it stays empty for the first
            // two branches.
            text2 = StringTable.ains(1114789142);
        }
        else if (strStart == "3")
        {
            text = string.Concat(new string[]
            {
                StringTable.ains(1115050342),
                text7,
                StringTable.ains(1115050756),
                AppSettings.aohb.ToString(),
                StringTable.ains(1115053940),
                text6,
                StringTable.ains(1115053998),
                this.BuildConditions(),
                StringTable.ains(1115053433)
            });
            text2 = StringTable.ains(1114789142);
        }
        else if (strStart == "2")
        {
            text = string.Concat(new string[]
            {
                StringTable.ains(1115053484),
                text7,
                StringTable.ains(1115050756),
                AppSettings.aohb.ToString(),
                StringTable.ains(1115052198),
                text6,
                StringTable.ains(1115050169),
                this.BuildConditions(),
                StringTable.ains(1115055690)
            });
            text2 = StringTable.ains(1114791022);
        }
        // Both directions place "-- " and the sort column after the query. Ascending ends that
        // part with a line break before text2; descending puts a string-table piece between the
        // column and text2.
        if (this.sortUpButton.Checked)
        {
            text = text + "-- " + this.GetNameColumn(this.sortCombo.Text) + "\r\n" + text2;
        }
        else
        {
            text = text + "-- " + this.GetNameColumn(this.sortCombo.Text) + StringTable.ains(1114636898) + text2;
        }
        return text;
    }
    /// <summary>
    /// Clears reportData first, so repeated clicks never pile up tables from earlier runs.
    /// </summary>
    private void LoadReportData()
    {
        DataTable table;
        string text = string.Empty;
        this.reportData.Tables.Clear();
        text = this.BuildQuery();
        this.startTime = this.startDateEdit.DateTime;
        // Pushes the end bound to the last millisecond of the chosen day. An end day picked at
        // midnight becomes 23:59:59.999 of that same day, so rows from the whole day match.
        this.endTime = this.endDateEdit.DateTime.AddDays(1.0).AddMilliseconds(-1.0);
        this.queryRunner.SetSql(text);
        // Every parameter is added whether or not BuildConditions used it, so the binding does not
        // have to follow the filter logic.
        this.queryRunner.AddParameter("@betweenID1", this.fromCodeEdit.EditValue);
        this.queryRunner.AddParameter("@betweenID2", this.toCodeEdit.EditValue);
        this.queryRunner.AddParameter("@dbetweenID1", this.fromDeptCombo.EditValue);
        this.queryRunner.AddParameter("@dbetweenID2", this.toDeptCombo.EditValue);
        this.queryRunner.AddParameter("@drugName", this.drugNameLookUp.EditValue);
        this.queryRunner.AddParameter("@fbetweenID1", this.startTime);
        this.queryRunner.AddParameter("@fbetweenID2", this.endTime);
        this.queryRunner.AddParameter("@pszSupplyId", this.supplierCombo.EditValue);
        table = null;
        // A positive return from Query ends the method before any table is added, which leaves
        // reportData with no tables.
        if (this.queryRunner.Query("drugsaleDetail", ref table, true) > 0)
        {
            return;
        }
        this.reportData.Tables.Add(table);
        table = null;
        // The second table holds the filter captions as typed, for display in the report.
        EntryTable entryTable = new EntryTable();
        entryTable.UpdateField("药品名称", (this.fromCodeEdit.Text + "--" + this.toCodeEdit.Text));
        entryTable.UpdateField("药剂科/药房", (this.fromDeptCombo.Text + "--" + this.toDeptCombo.Text));
        entryTable.UpdateField("供应商", this.drugNameLookUp.Text);
        entryTable.UpdateField("销售额", this.salesAmountCombo.Text);
        entryTable.UpdateField("销售方式", this.nameTypeGroup.Properties.Items[this.nameTypeGroup.SelectedIndex].Description);
        table = entryTable.GetTable();
        this.reportData.Tables.Add(table);
    }
    private void Form_Load(object sender, EventArgs e)
    {
        this.InitializeControls();
    }
    /// <summary>
    /// Copying the start department into the end department turns a single pick into a
    /// one-department range, which the user can then widen.
    /// </summary>
    private void FromDeptCombo_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.toDeptCombo.EditValue = this.fromDeptCombo.EditValue;
    }
    private void PrintButton_Click(object sender, EventArgs e)
    {
        // The template name is read before loading; the path is the report directory, a backslash,
        // the name and the configured suffix.
        string text = this.reportFileName;
        this.LoadReportData();
        ControlBinder.ShowReportWindow(string.Concat(new string[]
        {
            this.reportDirectory,
            "\\",
            text,
            AppSettings.ReportFileSuffix
        }), this.reportData);
    }
    /// <summary>
    /// Same steps as PrintButton_Click, but the same data and path go to the preview window.
    /// </summary>
    private void PreviewButton_Click(object sender, EventArgs e)
    {
        string text = this.reportFileName;
        this.LoadReportData();
        ControlBinder.ShowPreviewWindow(string.Concat(new string[]
        {
            this.reportDirectory,
            "\\",
            text,
            AppSettings.ReportFileSuffix
        }), this.reportData);
    }
    private void ExitButton_Click(object sender, EventArgs e)
    {
        base.Close();
    }
    /// <summary>
    /// Keeps exactly one sort direction checked. Checking Down sets Up to false; Up's handler then
    /// finds Up unchecked and sets Down to true, which Down already is, so the chain stops.
    /// </summary>
    private void SortUpButton_CheckedChanged(object sender, EventArgs e)
    {
        if (this.sortUpButton.Checked)
        {
            this.sortDownButton.Checked = false;
            return;
        }
        this.sortDownButton.Checked = true;
    }
    private void SortDownButton_CheckedChanged(object sender, EventArgs e)
    {
        if (this.sortDownButton.Checked)
        {
            this.sortUpButton.Checked = false;
            return;
        }
        this.sortUpButton.Checked = true;
    }
    private void FromCodeEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            this.controlBinder.BindTextValue(this.fromCodeEdit);
        }
    }
    /// <summary>
    /// Formats the From code and copies it into To, which makes a range that holds one code.
    /// </summary>
    private void PickFromButton_Click(object sender, EventArgs e)
    {
        this.controlBinder.FormatTextValue(this.fromCodeEdit);
        this.toCodeEdit.EditValue = this.fromCodeEdit.Text;
    }
    /// <summary>
    /// Every change to From overwrites To. A different end code must therefore be entered after the
    /// start code, or it is lost.
    /// </summary>
    private void FromCodeEdit_EditValueChanged(object sender, EventArgs e)
    {
        this.toCodeEdit.EditValue = this.fromCodeEdit.Text;
    }
    private void PickToButton_Click(object sender, EventArgs e)
    {
        this.controlBinder.FormatTextValue(this.toCodeEdit);
    }
    private void ToCodeEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            this.controlBinder.BindTextValue(this.toCodeEdit);
        }
    }
    /// <summary>
    /// Maps the radio value to a report template. A value outside "0" to "3" leaves the previous
    /// name in place.
    /// </summary>
    private void NameTypeGroup_EditValueChanged(object sender, EventArgs e)
    {
        string text = this.nameTypeGroup.EditValue.ToString();
        if (text == "0")
        {
            this.reportFileName = "gwda052.repx";
        }
        else if (text == "1")
        {
            this.reportFileName = "gwda0542.repx";
        }
        else if (text == "2")
        {
            this.reportFileName = "gwda054.repx";
        }
        else if (text == "3")
        {
            this.reportFileName = "gwda05452.repx";
        }
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Designer-generated layout and event wiring. It also sets the defaults that the query builder
    /// depends on: radio value "0", ascending sort checked, zero-stock rows included, and both
    /// dates empty.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ReportFilterForm12));
        this.fromDeptLabel = new DevExpress.XtraEditors.LabelControl();
        this.fromDeptCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.deptToLabel = new DevExpress.XtraEditors.LabelControl();
        this.toDeptCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.frameGroupBox = new System.Windows.Forms.GroupBox();
        this.drugScopeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.drugScopeLabel = new DevExpress.XtraEditors.LabelControl();
        this.supplierLabel = new DevExpress.XtraEditors.LabelControl();
        this.supplierCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.outStockCheck = new DevExpress.XtraEditors.CheckEdit();
        this.inStockCheck = new DevExpress.XtraEditors.CheckEdit();
        this.endDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.startDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.startDateLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateToLabel = new DevExpress.XtraEditors.LabelControl();
        this.nameTypeGroup = new DevExpress.XtraEditors.RadioGroup();
        this.nameTypeLabel = new System.Windows.Forms.Label();
        this.salesAmountLabel = new DevExpress.XtraEditors.LabelControl();
        this.salesAmountCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.drugNameLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.zeroStockCheck = new DevExpress.XtraEditors.CheckEdit();
        this.sortDownButton = new DevExpress.XtraEditors.CheckButton();
        this.sortUpButton = new DevExpress.XtraEditors.CheckButton();
        this.sortLabel = new DevExpress.XtraEditors.LabelControl();
        this.sortCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.drugNameLabel = new DevExpress.XtraEditors.LabelControl();
        this.pickToButton = new DevExpress.XtraEditors.SimpleButton();
        this.codeToLabel = new DevExpress.XtraEditors.LabelControl();
        this.toCodeEdit = new DevExpress.XtraEditors.TextEdit();
        this.pickFromButton = new DevExpress.XtraEditors.SimpleButton();
        this.fromCodeEdit = new DevExpress.XtraEditors.TextEdit();
        this.codeLabel = new DevExpress.XtraEditors.LabelControl();
        this.printButton = new DevExpress.XtraEditors.SimpleButton();
        this.previewButton = new DevExpress.XtraEditors.SimpleButton();
        this.exitButton = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.fromDeptCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.toDeptCombo.Properties)).BeginInit();
        this.frameGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.drugScopeCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.supplierCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.outStockCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.inStockCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameTypeGroup.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.salesAmountCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.drugNameLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.zeroStockCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sortCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.toCodeEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fromCodeEdit.Properties)).BeginInit();
        base.SuspendLayout();
        this.fromDeptLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.fromDeptLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.fromDeptLabel.Location = new System.Drawing.Point(34, 56);
        this.fromDeptLabel.Name = "labelControl9";
        this.fromDeptLabel.Size = new System.Drawing.Size(63, 13);
        this.fromDeptLabel.TabIndex = 6;
        this.fromDeptLabel.Text = "药房/药剂科:";
        this.fromDeptCombo.Location = new System.Drawing.Point(101, 53);
        this.fromDeptCombo.Name = "cbxFDepT";
        this.fromDeptCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
        this.fromDeptCombo.Size = new System.Drawing.Size(123, 20);
        this.fromDeptCombo.TabIndex = 7;
        this.fromDeptCombo.SelectedIndexChanged += new System.EventHandler(this.FromDeptCombo_SelectedIndexChanged);
        this.deptToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.deptToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.deptToLabel.Location = new System.Drawing.Point(253, 56);
        this.deptToLabel.Name = "labelControl10";
        this.deptToLabel.Size = new System.Drawing.Size(37, 13);
        this.deptToLabel.TabIndex = 8;
        this.deptToLabel.Text = " 至 ";
        this.toDeptCombo.Location = new System.Drawing.Point(292, 53);
        this.toDeptCombo.Name = "cbxTDepT";
        this.toDeptCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
        this.toDeptCombo.Size = new System.Drawing.Size(123, 20);
        this.toDeptCombo.TabIndex = 9;
        this.frameGroupBox.Controls.Add(this.drugScopeCombo);
        this.frameGroupBox.Controls.Add(this.drugScopeLabel);
        this.frameGroupBox.Controls.Add(this.supplierLabel);
        this.frameGroupBox.Controls.Add(this.supplierCombo);
        this.frameGroupBox.Controls.Add(this.outStockCheck);
        this.frameGroupBox.Controls.Add(this.inStockCheck);
        this.frameGroupBox.Controls.Add(this.endDateEdit);
        this.frameGroupBox.Controls.Add(this.startDateEdit);
        this.frameGroupBox.Controls.Add(this.startDateLabel);
        this.frameGroupBox.Controls.Add(this.dateToLabel);
        this.frameGroupBox.Controls.Add(this.nameTypeGroup);
        this.frameGroupBox.Controls.Add(this.nameTypeLabel);
        this.frameGroupBox.Controls.Add(this.salesAmountLabel);
        this.frameGroupBox.Controls.Add(this.salesAmountCombo);
        this.frameGroupBox.Controls.Add(this.drugNameLookUp);
        this.frameGroupBox.Controls.Add(this.zeroStockCheck);
        this.frameGroupBox.Controls.Add(this.sortDownButton);
        this.frameGroupBox.Controls.Add(this.sortUpButton);
        this.frameGroupBox.Controls.Add(this.sortLabel);
        this.frameGroupBox.Controls.Add(this.sortCombo);
        this.frameGroupBox.Controls.Add(this.drugNameLabel);
        this.frameGroupBox.Controls.Add(this.pickToButton);
        this.frameGroupBox.Controls.Add(this.codeToLabel);
        this.frameGroupBox.Controls.Add(this.toCodeEdit);
        this.frameGroupBox.Controls.Add(this.pickFromButton);
        this.frameGroupBox.Controls.Add(this.fromCodeEdit);
        this.frameGroupBox.Controls.Add(this.codeLabel);
        this.frameGroupBox.Controls.Add(this.fromDeptLabel);
        this.frameGroupBox.Controls.Add(this.fromDeptCombo);
        this.frameGroupBox.Controls.Add(this.toDeptCombo);
        this.frameGroupBox.Controls.Add(this.deptToLabel);
        this.frameGroupBox.Location = new System.Drawing.Point(14, 5);
        this.frameGroupBox.Name = "gboxFrame";
        this.frameGroupBox.Size = new System.Drawing.Size(478, 464);
        this.frameGroupBox.TabIndex = 0;
        this.frameGroupBox.TabStop = false;
        this.drugScopeCombo.EditValue = string.Empty;
        this.drugScopeCombo.Location = new System.Drawing.Point(101, 415);
        this.drugScopeCombo.Name = "drugStockFlag";
        this.drugScopeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
        this.drugScopeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.drugScopeCombo.Size = new System.Drawing.Size(123, 20);
        this.drugScopeCombo.TabIndex = 31;
        this.drugScopeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.drugScopeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.drugScopeLabel.Location = new System.Drawing.Point(8, 418);
        this.drugScopeLabel.Name = "labelControl11";
        this.drugScopeLabel.Size = new System.Drawing.Size(87, 13);
        this.drugScopeLabel.TabIndex = 29;
        this.drugScopeLabel.Text = "所属科室药品：";
        this.supplierLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.supplierLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.supplierLabel.Location = new System.Drawing.Point(225, 108);
        this.supplierLabel.Name = "lableSupplyName";
        this.supplierLabel.Size = new System.Drawing.Size(63, 13);
        this.supplierLabel.TabIndex = 18;
        this.supplierLabel.Text = "供 应 商：";
        this.supplierCombo.Location = new System.Drawing.Point(292, 105);
        this.supplierCombo.Name = "cmbSupplyName";
        this.supplierCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
        this.supplierCombo.Size = new System.Drawing.Size(123, 20);
        this.supplierCombo.TabIndex = 19;
        this.outStockCheck.Location = new System.Drawing.Point(48, 380);
        this.outStockCheck.Name = "checkOutStock";
        this.outStockCheck.Properties.Caption = "出库";
        this.outStockCheck.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.outStockCheck.Size = new System.Drawing.Size(176, 19);
        this.outStockCheck.TabIndex = 28;
        this.inStockCheck.Location = new System.Drawing.Point(48, 355);
        this.inStockCheck.Name = "checkInStock";
        this.inStockCheck.Properties.Caption = "入库";
        this.inStockCheck.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.inStockCheck.Size = new System.Drawing.Size(176, 19);
        this.inStockCheck.TabIndex = 27;
        this.endDateEdit.EditValue = null;
        this.endDateEdit.Location = new System.Drawing.Point(292, 79);
        this.endDateEdit.Name = "dtEndTime";
        this.endDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
        this.endDateEdit.Properties.ValidateOnEnterKey = true;
        this.endDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
        this.endDateEdit.Size = new System.Drawing.Size(123, 20);
        this.endDateEdit.TabIndex = 13;
        this.startDateEdit.EditValue = null;
        this.startDateEdit.Location = new System.Drawing.Point(101, 79);
        this.startDateEdit.Name = "dtStartTime";
        this.startDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
        this.startDateEdit.Properties.ValidateOnEnterKey = true;
        this.startDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
        this.startDateEdit.Size = new System.Drawing.Size(123, 20);
        this.startDateEdit.TabIndex = 11;
        this.startDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.startDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.startDateLabel.Location = new System.Drawing.Point(28, 82);
        this.startDateLabel.Name = "labelControl6";
        this.startDateLabel.Size = new System.Drawing.Size(70, 13);
        this.startDateLabel.TabIndex = 10;
        this.startDateLabel.Text = "出库日期：从";
        this.dateToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dateToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dateToLabel.Location = new System.Drawing.Point(255, 82);
        this.dateToLabel.Name = "labelControl8";
        this.dateToLabel.Size = new System.Drawing.Size(34, 13);
        this.dateToLabel.TabIndex = 12;
        this.dateToLabel.Text = " 至 ";
        this.nameTypeGroup.EditValue = "0";
        this.nameTypeGroup.Location = new System.Drawing.Point(101, 179);
        this.nameTypeGroup.Name = "rgDrugNameType";
        this.nameTypeGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.nameTypeGroup.Properties.Appearance.Font = new System.Drawing.Font("宋体", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.nameTypeGroup.Properties.Appearance.Options.UseBackColor = true;
        this.nameTypeGroup.Properties.Appearance.Options.UseFont = true;
        this.nameTypeGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.nameTypeGroup.Properties.Columns = 1;
        this.nameTypeGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[]
		{
			new DevExpress.XtraEditors.Controls.RadioGroupItem("0", "书写商品名"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem("1", "出库商品名"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem("2", "入库商品名"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem("3", "药剂科出库商品名")
		});
        this.nameTypeGroup.Size = new System.Drawing.Size(168, 96);
        this.nameTypeGroup.TabIndex = 21;
        this.nameTypeGroup.EditValueChanged += new System.EventHandler(this.NameTypeGroup_EditValueChanged);
        this.nameTypeLabel.Font = new System.Drawing.Font("宋体", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.nameTypeLabel.Location = new System.Drawing.Point(34, 196);
        this.nameTypeLabel.Name = "labelControl13";
        this.nameTypeLabel.Size = new System.Drawing.Size(63, 59);
        this.nameTypeLabel.TabIndex = 20;
        this.nameTypeLabel.Text = "药品名称类型:";
        this.nameTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.salesAmountLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.salesAmountLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.salesAmountLabel.Location = new System.Drawing.Point(34, 134);
        this.salesAmountLabel.Name = "labelControl1";
        this.salesAmountLabel.Size = new System.Drawing.Size(63, 13);
        this.salesAmountLabel.TabIndex = 16;
        this.salesAmountLabel.Text = "销 售 额：";
        this.salesAmountCombo.Location = new System.Drawing.Point(101, 131);
        this.salesAmountCombo.Name = "cmbSalesAmount";
        this.salesAmountCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
        this.salesAmountCombo.Size = new System.Drawing.Size(123, 20);
        this.salesAmountCombo.TabIndex = 17;
        this.drugNameLookUp.Location = new System.Drawing.Point(101, 105);
        this.drugNameLookUp.Name = "sluDrugName";
        this.drugNameLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
        this.drugNameLookUp.Properties.NullText = string.Empty;
        this.drugNameLookUp.Size = new System.Drawing.Size(123, 20);
        this.drugNameLookUp.TabIndex = 15;
        this.zeroStockCheck.EditValue = true;
        this.zeroStockCheck.Location = new System.Drawing.Point(48, 330);
        this.zeroStockCheck.Name = "checkCounterZero";
        this.zeroStockCheck.Properties.Caption = "统计零库存数据";
        this.zeroStockCheck.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.zeroStockCheck.Size = new System.Drawing.Size(176, 19);
        this.zeroStockCheck.TabIndex = 26;
        this.sortDownButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.ains(1114637131));
        this.sortDownButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        this.sortDownButton.Location = new System.Drawing.Point(263, 289);
        this.sortDownButton.Name = "cbtDown";
        this.sortDownButton.Size = new System.Drawing.Size(27, 25);
        this.sortDownButton.TabIndex = 25;
        this.sortDownButton.CheckedChanged += new System.EventHandler(this.SortDownButton_CheckedChanged);
        this.sortUpButton.Checked = true;
        this.sortUpButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.ains(1114637155));
        this.sortUpButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        this.sortUpButton.Location = new System.Drawing.Point(230, 289);
        this.sortUpButton.Name = "cbtUp";
        this.sortUpButton.Size = new System.Drawing.Size(27, 25);
        this.sortUpButton.TabIndex = 24;
        this.sortUpButton.CheckedChanged += new System.EventHandler(this.SortUpButton_CheckedChanged);
        this.sortLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.sortLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.sortLabel.Location = new System.Drawing.Point(5, 295);
        this.sortLabel.Name = "labelControl12";
        this.sortLabel.Size = new System.Drawing.Size(90, 13);
        this.sortLabel.TabIndex = 22;
        this.sortLabel.Text = "药品排序(位置):";
        this.sortCombo.Location = new System.Drawing.Point(101, 292);
        this.sortCombo.Name = "cmbDrugSort";
        this.sortCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
        this.sortCombo.Size = new System.Drawing.Size(123, 20);
        this.sortCombo.TabIndex = 23;
        this.drugNameLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.drugNameLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.drugNameLabel.Location = new System.Drawing.Point(34, 108);
        this.drugNameLabel.Name = "labelControl4";
        this.drugNameLabel.Size = new System.Drawing.Size(63, 13);
        this.drugNameLabel.TabIndex = 14;
        this.drugNameLabel.Text = "供 应 商：";
        this.pickToButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.ains(1115048418));
        this.pickToButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        this.pickToButton.Location = new System.Drawing.Point(418, 26);
        this.pickToButton.Name = "butBetToT";
        this.pickToButton.Size = new System.Drawing.Size(26, 23);
        this.pickToButton.TabIndex = 5;
        this.pickToButton.Click += new System.EventHandler(this.PickToButton_Click);
        this.codeToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.codeToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.codeToLabel.Location = new System.Drawing.Point(253, 30);
        this.codeToLabel.Name = "labelControl2";
        this.codeToLabel.Size = new System.Drawing.Size(37, 13);
        this.codeToLabel.TabIndex = 3;
        this.codeToLabel.Text = " 至 ";
        this.toCodeEdit.Location = new System.Drawing.Point(292, 27);
        this.toCodeEdit.Name = "betToT";
        this.toCodeEdit.Size = new System.Drawing.Size(123, 20);
        this.toCodeEdit.TabIndex = 4;
        this.toCodeEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ToCodeEdit_KeyDown);
        this.pickFromButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.ains(1115048330));
        this.pickFromButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        this.pickFromButton.Location = new System.Drawing.Point(227, 26);
        this.pickFromButton.Name = "butBetFromT";
        this.pickFromButton.Size = new System.Drawing.Size(26, 23);
        this.pickFromButton.TabIndex = 2;
        this.pickFromButton.Click += new System.EventHandler(this.PickFromButton_Click);
        this.fromCodeEdit.Location = new System.Drawing.Point(101, 27);
        this.fromCodeEdit.Name = "betFromT";
        this.fromCodeEdit.Size = new System.Drawing.Size(123, 20);
        this.fromCodeEdit.TabIndex = 1;
        this.fromCodeEdit.EditValueChanged += new System.EventHandler(this.FromCodeEdit_EditValueChanged);
        this.fromCodeEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FromCodeEdit_KeyDown);
        this.codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.codeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.codeLabel.Location = new System.Drawing.Point(34, 30);
        this.codeLabel.Name = "labelControl3";
        this.codeLabel.Size = new System.Drawing.Size(63, 13);
        this.codeLabel.TabIndex = 0;
        this.codeLabel.Text = "药品编号：";
        this.printButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.ains(1114676909));
        this.printButton.Location = new System.Drawing.Point(498, 44);
        this.printButton.Name = "butnPrint";
        this.printButton.Size = new System.Drawing.Size(84, 24);
        this.printButton.TabIndex = 2;
        this.printButton.Text = "打印(&V)";
        this.printButton.Click += new System.EventHandler(this.PrintButton_Click);
        this.previewButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.ains(1114686724));
        this.previewButton.Location = new System.Drawing.Point(498, 15);
        this.previewButton.Name = "butdnParPreview";
        this.previewButton.Size = new System.Drawing.Size(84, 24);
        this.previewButton.TabIndex = 1;
        this.previewButton.Text = "打印预览(&U)";
        this.previewButton.Click += new System.EventHandler(this.PreviewButton_Click);
        this.exitButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.ains(1114686932));
        this.exitButton.Location = new System.Drawing.Point(496, 445);
        this.exitButton.Name = "butnImportAll";
        this.exitButton.Size = new System.Drawing.Size(84, 24);
        this.exitButton.TabIndex = 3;
        this.exitButton.Text = "退  出(&W)";
        this.exitButton.Click += new System.EventHandler(this.ExitButton_Click);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(592, 477);
        base.Controls.Add(this.frameGroupBox);
        base.Controls.Add(this.printButton);
        base.Controls.Add(this.previewButton);
        base.Controls.Add(this.exitButton);
        base.Name = "DrugSaleStockDetail";
        this.Text = "药品收发存明细查询";
        this.Load += new System.EventHandler(this.Form_Load);
        ((System.ComponentModel.ISupportInitialize)(this.fromDeptCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.toDeptCombo.Properties)).EndInit();
        this.frameGroupBox.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.drugScopeCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.supplierCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.outStockCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.inStockCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameTypeGroup.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.salesAmountCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.drugNameLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.zeroStockCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sortCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.toCodeEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fromCodeEdit.Properties)).EndInit();
        base.ResumeLayout(false);
    }
}
