/*
 * Builds a report over one chosen month or a whole year, narrowed by the txt_store, txt_breaker
 * and txt_user selections. On load the form fills its combos, sets a default period of the current
 * month, and points the report selector at the report database and folder. The selector's chosen,
 * opened and edited events each take the selected path as the title, rebuild reportData through
 * Preview, and pass it to ControlBinder to show, preview or print it; its cancelled event closes
 * the form. Preview clears reportData, runs the query and row filter only for one selector value,
 * and always appends a header table from Data_Of.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Columns;
using System.Data;
using System.Collections.Generic;
using System.Data.SQLite;
using DevExpress.XtraEditors;

/// <summary>
/// Its fields hold the query services, the filter editors and the DataSet that each Preview
/// rebuilds. InitializeComponent creates and lays out the editors, and also wires the selector
/// events to the handlers below.
/// </summary>
public sealed class ReportForm11 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Period preset read by lC_OnLoad. At -1 the current month stays selected, 13 selects the
    /// entry appended after the months, and 0 to 12 selects that month's name.
    /// </summary>
    int iStoresIndex=-1;

    private QueryRunner queryRunner;
    private AppDataService appDataService;

    private PermissionChecker permissionChecker = new PermissionChecker();

    private PriceCalculator3 priceCalculator;

    /// <summary>
    /// The DataSet handed to the report windows. Preview empties it before each run, because
    /// DataSet.Tables.Add throws when a table with the same name is already present.
    /// </summary>
    private DataSet reportData = new DataSet(StringTable.ains(1114684547));

    private ControlBinder controlBinder;

    private DevExpress.XtraEditors.LabelControl l_StartDate_label;
    /// <summary>
    /// Holds the period bounds used for the header title. lC_OnLoad sets them to the current month,
    /// and lC_Return overwrites them whenever it runs.
    /// </summary>
    private DateTime t_StartDate = default(DateTime);
    private DateTime t_EndDate = default(DateTime);
    /// <summary>
    /// Passed by ref to queryRunner.Query, which fills it. lC_Return sets it to null before each
    /// query so that no earlier result is reused.
    /// </summary>
    private DataTable dtData;
    private UserSettings NP = new UserSettings();

    /// <summary>
    /// Set in the constructor and passed to reportList.SetOwner during load.
    /// </summary>
    private string e = string.Empty;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox cgroup;
    private DevExpress.Utils.ImageCollection lImages;
    private DevExpress.XtraEditors.ComboBoxEdit txt_breaker;
    private DevExpress.XtraEditors.LabelControl lbl_Side;
    private DevExpress.XtraEditors.ComboBoxEdit txt_user;
    private ImageListEditor reportList;
    private DevExpress.XtraEditors.LabelControl lbl_Or;
    private DevExpress.XtraEditors.ComboBoxEdit txt_store;
    private DevExpress.XtraEditors.LabelControl l_Top_label;
    private DevExpress.XtraEditors.SpinEdit txt_yyyy;
    private DevExpress.XtraEditors.ComboBoxEdit cmb_yyyymm;
    private DevExpress.XtraEditors.RadioGroup group_TaxSum;
    private DevExpress.XtraEditors.LabelControl group_TaxSum_label;
    private DevExpress.XtraEditors.SpinEdit t_TaxRate;
    private DevExpress.XtraEditors.LabelControl t_TaxRate_Label;

    /// <summary>
    /// InitializeComponent must run first, because it creates the editors that the Load handler
    /// later fills. The helper services all share ConfigValues.Session.
    /// </summary>
    public ReportForm11()
	{
        InitializeComponent();
		this.queryRunner = new QueryRunner(ConfigValues.Session);
		this.controlBinder = new ControlBinder();
		this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
        this.appDataService = new AppDataService(ConfigValues.Session);
        this.Text = StringTable.ains(1115274510);
        e = StringTable.ains(1115274540);
		// NP is created with the field and read here, before the form loads.
		this.NP.Read();
	}

    /// <summary>
    /// Runs once on Load. It fills the period, year, store and other combos, then configures the
    /// report selector and reloads it. Any edit or action restrictions are applied after the
    /// reload.
    /// </summary>
    private void lC_OnLoad(object sender, System.EventArgs e)
	{
        ValueConverter.FillMonths(this.cmb_yyyymm);
        this.cmb_yyyymm.EditValue = ValueConverter.MonthName(System.DateTime.Today.Month);
        // The entry appended after the month names is the whole-year choice. lC_Return compares
        // the combo text against this same string.
        this.cmb_yyyymm.Properties.Items.Add(StringTable.ains(1114643599));//全て
        this.cmb_yyyymm.Properties.DropDownRows = 13;
        if (iStoresIndex>=0)
        {
            // Because 13 is handled just above, this branch only sees the values 0 to 12.
            if(iStoresIndex==13)
            {
                this.cmb_yyyymm.EditValue = StringTable.ains(1114643599);
            }
            else if(iStoresIndex<=13)
            {
                this.cmb_yyyymm.EditValue = ValueConverter.MonthName(iStoresIndex);
            }
        }
        this.txt_yyyy.Value = (decimal)System.DateTime.Today.Year;

        this.appDataService.FillLfnCombo(this.txt_breaker);
        // The extra store entry added next works as the "no store filter" choice. Every
        // conditions_* helper skips its clause when txt_store shows exactly this text.
        this.appDataService.FillAndSetEnabled(this.txt_store, true);//store
        this.txt_store.Properties.Items.Add(StringTable.ains(1114639145));
        this.appDataService.FillLfrCombo(this.txt_user);//user
        // An empty txt_user makes conditions_ofSection leave out its clause, so at first no user
        // filter is applied.
        this.txt_user.EditValue = string.Empty;
        
        // Index 0 selects the zero-quantity filter in lC_Return. grp_Select keeps the threshold
        // editor disabled for this index.
        this.group_TaxSum.SelectedIndex = 0;

        // The default period is the whole current month. For a May start, the begin is 1 May 00:00
        // and the end is 1 June minus 1 ms, so 31 May 23:59:59.999.
        this.t_StartDate = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        this.t_EndDate = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        this.t_EndDate = this.t_EndDate.AddMonths(1).AddMilliseconds(-1.0);
        string eF = AppSettings.GetReportDatabasePath();
        string a = Application.StartupPath + StringTable.ains(1115271973);
        // Path, owner, folder and separator must all be set before ReloadItems so that the list
        // loads from them.
        this.reportList.SetDatabasePath(eF);
        this.reportList.SetOwner(this.e);
        this.reportList.SetSelectedFolder(a);
        this.reportList.SetEditEnabled(true);
        this.reportList.SetActionsEnabled(true);
        this.reportList.SetSeparator(AppSettings.ReportFileSuffix);
        this.reportList.ReloadItems();
        // Either the setting or the license level can turn editing and actions off. Both checks
        // run after the reload, so they override the true values set just above.
        if (!AppSettings.AllowReportListEdit)
        {
            this.reportList.SetEditEnabled(false);
            this.reportList.SetActionsEnabled(false);
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.aulu)
        {
            this.reportList.SetEditEnabled(false);
            this.reportList.SetActionsEnabled(false);
        }
        this.reportList.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        this.reportList.MaximumSize = new System.Drawing.Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        this.reportList.MinimumSize = new System.Drawing.Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);
        // The filter group's height follows the selector's actual height plus 8 pixels, so the two
        // panels line up.
        this.cgroup.Height = (this.reportList.Height + 8);
    }

    /// <summary>
    /// Returns the store clause for the quantity sub-select. It is empty when the store combo shows
    /// the no-filter entry. The other conditions_* helpers below follow the same rule and differ
    /// only in the fragment they append.
    /// </summary>
    private string conditions_QuantitySplit()
    {
        string sPC = string.Empty;
        if (!this.txt_store.Text.Equals(StringTable.ains(1114639145)))
        {
            sPC += StringTable.ains(1114868479);
        }
        return sPC;
    }

    private string conditions_AmountSplit()
    {
        string sPC = string.Empty;
        if (!this.txt_store.Text.Equals(StringTable.ains(1114639145)))
        {
            sPC += StringTable.ains(1114868365);
        }
        return sPC;
    }

    private string conditions_PeriodSplit()
    {
        string sPC = string.Empty;
        if (!this.txt_store.Text.Equals(StringTable.ains(1114639145)))
        {
            sPC += StringTable.ains(1114868569);
        }
        return sPC;
    }

    private string conditions_ItemSplit()
    {
        string sPC = string.Empty;
        if (!this.txt_store.Text.Equals(StringTable.ains(1114639145)))
        {
            sPC += StringTable.ains(1114868599);
        }
        return sPC;
    }

    private string conditions_ClassSplit()
    {
        string sPC = string.Empty;
        if (!this.txt_store.Text.Equals(StringTable.ains(1114639145)))
        {
            sPC += StringTable.ains(1114868486);
        }
        return sPC;
    }

    private string conditions_ofItem_type()
    {
        string sPC = string.Empty;
        if (!this.txt_store.Text.Equals(StringTable.ains(1114639145)))
        {
            sPC += StringTable.ains(1114868691);
        }
        return sPC;
    }

    /// <summary>
    /// This store clause is used only at the head of Select_Period.
    /// </summary>
    private string conditions_of()
    {
        string sPC = string.Empty;
        if (!this.txt_store.Text.Equals(StringTable.ains(1114639145)))
        {
            sPC += StringTable.ains(1114868709);
        }
        return sPC;
    }

    /// <summary>
    /// Fills dtData from one large parameterised query, then copies the rows that pass the
    /// group_TaxSum filter into a new table added to reportData. It also sets t_StartDate and
    /// t_EndDate, which Data_Of reads afterwards.
    /// </summary>
    private void lC_Return()
    {
        string sQuery = string.Empty;
        int iMonth = 0;
        int iYear = 0;
        DateTime dtBegin;
        DateTime dtEnd;
        // Whole-year mode. The end is always 31 December 23:59:59.999 of the chosen year. The
        // begin is moved to a configured month when the year matches CumulativeYear or PeriodYear;
        // CumulativeYear is tested first and so wins if both are equal.
        if (this.cmb_yyyymm.Text.Equals(StringTable.ains(1114643599)))
        {
            this.dtData = null;
            iMonth = 1;
            iYear = System.Convert.ToInt32(this.txt_yyyy.Value);
            if (iYear == AppSettings.CumulativeYear)
            {
                dtBegin = new DateTime(AppSettings.CumulativeYear, AppSettings.CumulativeMonth, 1);
            }
            else if (iYear == AppSettings.PeriodYear)
            {
                dtBegin = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
            }
            else
            {
                dtBegin = new DateTime(iYear, iMonth, 1);
            }
            dtEnd = new DateTime(iYear, 12, 1);
            // Adding a month and taking away 1 ms gives the last instant of the period. For
            // December of year Y this is 31 December Y 23:59:59.999.
            dtEnd = dtEnd.AddMonths(1).AddMilliseconds(-1.0);
        }
        else
        {
            // Single-month mode: the period runs from the first of the month to its last
            // millisecond.
            iMonth = ValueConverter.GetMonthNumber(this.cmb_yyyymm.Text);
            iYear = System.Convert.ToInt32(this.txt_yyyy.Value);
            this.dtData = null;
            dtBegin = new DateTime(iYear, iMonth, 1);
            dtEnd = new DateTime(iYear, iMonth, 1);
            dtEnd = dtEnd.AddMonths(1).AddMilliseconds(-1.0);
        }
        this.t_StartDate = dtBegin;
        this.t_EndDate = dtEnd;
        // dtOpening is the configured start of the period. dtCarryOver is 23:59:59 on the day
        // before dtBegin; for a March begin that is the last day of February.
        DateTime dtOpening = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
        DateTime dtPrevDay = dtBegin.AddDays(-1.0);
        DateTime dtCarryOver = new DateTime(dtPrevDay.Year, dtPrevDay.Month, dtPrevDay.Day, 23, 59, 59);
        // In the opening year, carry-over starts at the opening date instead. This applies when
        // the whole year is chosen or the chosen month is the opening month.
        if (iYear == AppSettings.PeriodYear)
        {
            if (this.cmb_yyyymm.Text.Equals(StringTable.ains(1114643599)))
            {
                dtCarryOver = dtOpening;
            }
            if (iMonth == AppSettings.PeriodMonth)
            {
                dtCarryOver = dtOpening;
            }
        }
        // The SQL is joined from fixed fragments, DocumentTypes codes and the optional filter
        // clauses. A blank filter contributes an empty string, so its clause simply drops out.
        // Select_Period supplies the nested fragment, which follows the same document-code
        // pattern.
        sQuery = StringTable.ains(1115274708) + Select_Period() + StringTable.ains(1115273753)
                + DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680917)) + StringTable.ains(1114871582)
                + conditions_QuantitySplit() + conditions_ofSection() + StringTable.ains(1115274170)
                + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114870927)) + StringTable.ains(1114871582)
                + conditions_AmountSplit() + conditions_ofSection() + StringTable.ains(1115273497)
                + DocumentTypes.GetCode(StringTable.ains(1114870323)) + StringTable.ains(1114870317)
                + conditions_PeriodSplit() + conditions_ofSection() + StringTable.ains(1115276997)
                + DocumentTypes.GetCode(StringTable.ains(1114870323)) + StringTable.ains(1114869872)
                + conditions_PeriodSplit() + conditions_ofSection() + StringTable.ains(1115277231)
                + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114870927)) + StringTable.ains(1114675228)
                + DocumentTypes.GetCode(StringTable.ains(1114680911)) + StringTable.ains(1114871582)
                + conditions_AmountSplit() + conditions_ofSection() + StringTable.ains(1115276553)
                + DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680917)) + StringTable.ains(1114871582)
                + conditions_QuantitySplit() + conditions_ofSection() + StringTable.ains(1115276023)
                + DocumentTypes.GetCode(StringTable.ains(1114680911)) + StringTable.ains(1114871582)
                + conditions_AmountSplit() + conditions_ofSection() + StringTable.ains(1115275364)
                + conditions_ClassSplit() + conditions_ofSection() + StringTable.ains(1115275736)
                + conditions_ItemSplit() + conditions_ofSection() + StringTable.ains(1115278997)
                + conditions_ofItem_type() + conditions_ofSection() + StringTable.ains(1115278430)
                + conditions_ofItem_type() + conditions_ofSection() + StringTable.ains(1115278618);
        // The parameters are added in this order. The txt_store value is added twice under the
        // same name, once before the dates and once after them.
        this.queryRunner.SetSql(sQuery);
        this.queryRunner.AddParameter(StringTable.ains(1114677498), this.txt_store.EditValue);
        this.queryRunner.AddParameter(StringTable.ains(1115093760), (object)dtOpening);
        this.queryRunner.AddParameter(StringTable.ains(1115093809), (object)dtCarryOver);
        this.queryRunner.AddParameter(StringTable.ains(1114687450), (object)dtBegin);
        this.queryRunner.AddParameter(StringTable.ains(1114683844), (object)dtEnd);
        this.queryRunner.AddParameter(StringTable.ains(1114677498), this.txt_store.EditValue);
        this.queryRunner.AddParameter(StringTable.ains(1114790429), this.txt_breaker.EditValue);
        this.queryRunner.AddParameter(StringTable.ains(1114667359), this.txt_user.EditValue);

        // When Query returns a count above zero, the method returns here and adds no table to
        // reportData. Only otherwise are the dtData rows filtered below.
        if (this.queryRunner.Query(StringTable.ains(1114690404), ref this.dtData, true) > 0)
        {
            return;
        }
        // Both the name and the ten columns match dtData's columns. That lets each kept row be
        // copied field by field under the same names.
        DataTable tableI_new = new DataTable(StringTable.ains(1114690404));
        tableI_new.Columns.Add(StringTable.ains(1114663214), typeof(string));
        tableI_new.Columns.Add(StringTable.ains(1114663420), typeof(string));
        tableI_new.Columns.Add(StringTable.ains(1114676363), typeof(string));
        tableI_new.Columns.Add(StringTable.ains(1114663320), typeof(string));
        tableI_new.Columns.Add(StringTable.ains(1114663316), typeof(string));
        tableI_new.Columns.Add(StringTable.ains(1114679959), typeof(string));
        tableI_new.Columns.Add(StringTable.ains(1115141746), typeof(decimal));
        tableI_new.Columns.Add(StringTable.ains(1114639104), typeof(decimal));
        tableI_new.Columns.Add(StringTable.ains(1114639164), typeof(decimal));
        tableI_new.Columns.Add(StringTable.ains(1114796810), typeof(decimal));

        // The threshold for mode 1 comes from t_TaxRate. That editor starts at 10 and is limited
        // to the range 2 to 9999.
        decimal d_AmountMoreThan = System.Convert.ToDecimal(this.t_TaxRate.EditValue);
        string sGcID = string.Empty, sGcName = string.Empty, sPcID = string.Empty, sPcName = string.Empty, sItemID = string.Empty, sItemName = string.Empty;
        foreach (System.Data.DataRow dataRow in this.dtData.Rows)
        {
            decimal arrivals_amount = ValueConverter.ToDecimal(dataRow[StringTable.ains(1115141746)]), sales_amount = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114639104)]);
            decimal sales_quantity = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114639164)]), gross_margin = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114796810)]);
            // Only selected indexes 0 and 1 keep rows. Any other index leaves the new table empty.
            if (this.group_TaxSum.SelectedIndex == 0)
            {
                // Mode 0 keeps rows whose arrivals plus sales amount is positive while sales
                // quantity is zero or below. For example, amounts of 500 and 0 with a quantity of
                // 0 are kept.
                if (arrivals_amount + sales_amount > System.Convert.ToDecimal(0) && sales_quantity <= System.Convert.ToDecimal(0))
                {
                    sGcID = ValueConverter.ToText(dataRow[StringTable.ains(1114663214)]);
                    sGcName = ValueConverter.ToText(dataRow[StringTable.ains(1114663420)]);
                    sPcID = ValueConverter.ToText(dataRow[StringTable.ains(1114676363)]);
                    sPcName = ValueConverter.ToText(dataRow[StringTable.ains(1114663320)]);
                    sItemID = ValueConverter.ToText(dataRow[StringTable.ains(1114663316)]);
                    sItemName = ValueConverter.ToText(dataRow[StringTable.ains(1114679959)]);

                    DataRow dataRow2I2 = tableI_new.NewRow();
                    dataRow2I2[StringTable.ains(1114663214)] = sGcID;
                    dataRow2I2[StringTable.ains(1114663420)] = sGcName;
                    dataRow2I2[StringTable.ains(1114676363)] = sPcID;
                    dataRow2I2[StringTable.ains(1114663320)] = sPcName;
                    dataRow2I2[StringTable.ains(1114663316)] = sItemID;
                    dataRow2I2[StringTable.ains(1114679959)] = sItemName;
                    dataRow2I2[StringTable.ains(1115141746)] = arrivals_amount;
                    dataRow2I2[StringTable.ains(1114639104)] = sales_amount;
                    dataRow2I2[StringTable.ains(1114639164)] = sales_quantity;
                    dataRow2I2[StringTable.ains(1114796810)] = gross_margin;
                    tableI_new.Rows.Add(dataRow2I2);
                }
            }
            else if (this.group_TaxSum.SelectedIndex == 1)
            {
                // Mode 1 keeps rows with a positive amount sum, a quantity strictly between 0 and
                // the threshold, and a positive gross margin. With a threshold of 10, a quantity
                // of 3 and a margin of 5 are kept, but a quantity of 10 is not.
                if (arrivals_amount + sales_amount > System.Convert.ToDecimal(0) && sales_quantity > System.Convert.ToDecimal(0) && sales_quantity < d_AmountMoreThan && gross_margin > System.Convert.ToDecimal(0) )
                {
                    sGcID = ValueConverter.ToText(dataRow[StringTable.ains(1114663214)]);
                    sGcName = ValueConverter.ToText(dataRow[StringTable.ains(1114663420)]);
                    sPcID = ValueConverter.ToText(dataRow[StringTable.ains(1114676363)]);
                    sPcName = ValueConverter.ToText(dataRow[StringTable.ains(1114663320)]);
                    sItemID = ValueConverter.ToText(dataRow[StringTable.ains(1114663316)]);
                    sItemName = ValueConverter.ToText(dataRow[StringTable.ains(1114679959)]);
                    DataRow dataRow2I = tableI_new.NewRow();
                    dataRow2I[StringTable.ains(1114663214)] = sGcID;
                    dataRow2I[StringTable.ains(1114663420)] = sGcName;
                    dataRow2I[StringTable.ains(1114676363)] = sPcID;
                    dataRow2I[StringTable.ains(1114663320)] = sPcName;
                    dataRow2I[StringTable.ains(1114663316)] = sItemID;
                    dataRow2I[StringTable.ains(1114679959)] = sItemName;
                    dataRow2I[StringTable.ains(1115141746)] = arrivals_amount;
                    dataRow2I[StringTable.ains(1114639104)] = sales_amount;
                    dataRow2I[StringTable.ains(1114639164)] = sales_quantity;
                    dataRow2I[StringTable.ains(1114796810)] = gross_margin;
                    tableI_new.Rows.Add(dataRow2I);
                }
            }
        }

        // Because Preview cleared reportData first, this name cannot clash with a table left over
        // from an earlier run.
        this.reportData.Tables.Add(tableI_new);
    }

    /// <summary>
    /// Builds the nested fragment inserted after the first fragment of lC_Return's query. It begins
    /// with the conditions_of store clause and the section clause, then repeats the same sequence
    /// of document codes and filter helpers.
    /// </summary>
    private string Select_Period()
    {
        return StringTable.ains(1115278820)
                + conditions_of() + conditions_ofSection() + StringTable.ains(1115278200)
                + DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680917)) + StringTable.ains(1114871582)
                + conditions_QuantitySplit() + conditions_ofSection() + StringTable.ains(1115277531)
                + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114870927)) + StringTable.ains(1114871582)
                + conditions_AmountSplit() + conditions_ofSection() + StringTable.ains(1115277755)
                + DocumentTypes.GetCode(StringTable.ains(1114870323)) + StringTable.ains(1114870317)
                + conditions_PeriodSplit() + conditions_ofSection() + StringTable.ains(1115281181)
                + DocumentTypes.GetCode(StringTable.ains(1114870323)) + StringTable.ains(1114869872)
                + conditions_PeriodSplit() + conditions_ofSection() + StringTable.ains(1115280636)
                + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114870927)) + StringTable.ains(1114675228)
                + DocumentTypes.GetCode(StringTable.ains(1114680911)) + StringTable.ains(1114871582)
                + conditions_AmountSplit() + conditions_ofSection() + StringTable.ains(1115279964)
                + DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680917)) + StringTable.ains(1114871582)
                + conditions_QuantitySplit() + conditions_ofSection() + StringTable.ains(1115280187)
                + DocumentTypes.GetCode(StringTable.ains(1114680911)) + StringTable.ains(1114871582)
                + conditions_AmountSplit() + conditions_ofSection() + StringTable.ains(1115279533)
                + conditions_ClassSplit() + conditions_ofSection() + StringTable.ains(1115283046)
                + conditions_ItemSplit() + conditions_ofSection() + StringTable.ains(1115283409)
                + conditions_ofItem_type() + conditions_ofSection() + StringTable.ains(1115282576)
                + conditions_ofItem_type() + conditions_ofSection() + StringTable.ains(1115282002);
    }

    /// <summary>
    /// The two clauses are independent, and each is added when its combo text is not blank after
    /// trimming. When both are set, both fragments are appended, txt_breaker's first.
    /// </summary>
    private string conditions_ofSection()
    {
        string sPC = string.Empty;
        if (!this.txt_breaker.Text.Trim().Equals(string.Empty))
        {
            sPC += StringTable.ains(1115030472);
        }
        if (!this.txt_user.Text.Trim().Equals(string.Empty))
        {
            sPC += StringTable.ains(1114665016);
        }
        return sPC;
    }

    /// <summary>
    /// Builds the header table from EntryTable fields and adds it to reportData. The title text
    /// puts t_StartDate and t_EndDate into fixed text, so lC_Return must run first if its period is
    /// to appear.
    /// </summary>
    private void Data_Of()
    {
        DataTable dtStaff = null;
        EntryTable entryTable = new EntryTable();
        string tName = StringTable.ains(1114687390)
                       + t_StartDate.ToString(StringTable.ains(1114852590)) + StringTable.ains(1114680792)
                       + t_EndDate.ToString(StringTable.ains(1114852590));
        // The store-name field comes from either the configured report name or the cached value,
        // depending on the setting.
        if (AppSettings.UseReportStoreName)
        {
            entryTable.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName); 
        }
        else
        {
            entryTable.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }
        // The merchant branch fills three fields. The cached branch fills the same three plus one
        // more field.
        if (AppSettings.UseReportMerchantFields)
        {
            entryTable.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            entryTable.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            entryTable.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        }
        else
        {
            entryTable.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585))); 
            entryTable.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            entryTable.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            entryTable.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }

        entryTable.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        entryTable.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        entryTable.UpdateField(StringTable.ains(1114686718), tName);
        dtStaff = entryTable.GetTable();
        reportData.Tables.Add(dtStaff);
    }

    /// <summary>
    /// Clearing comes first so that repeated previews do not add duplicate tables. Only the
    /// selector value compared here triggers the query; every other report gets the header table
    /// alone.
    /// </summary>
    private void Preview(string subTitle)
    {
        this.reportData.Tables.Clear();
        if (subTitle == StringTable.ains(1115281927))
        {
            this.lC_Return();
        }
        this.Data_Of();
    }

    private void lC_Report(object sender, System.EventArgs e)
    {
        // The title is read before Preview, and the selector's value chooses which data Preview
        // builds. The same sequence is used for preview and print below.
        string title = this.reportList.GetFullSelectedPath();
        this.Preview(this.reportList.GetSelectedValue());
        ControlBinder.ShowReportWindow(title, this.reportData);
    }

    /// <summary>
    /// Wired to the selector's chosen event in InitializeComponent.
    /// </summary>
    private void lC_PreviewReport(object sender, System.EventArgs e)
    {
        string title = this.reportList.GetFullSelectedPath();
        this.Preview(this.reportList.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(title,  this.reportData);
    }

    /// <summary>
    /// Wired to the selector's opened event. The report is sent to ControlBinder.PrintReport rather
    /// than shown in a window.
    /// </summary>
    private void lC_Print(object sender, System.EventArgs e)
	{
        string title = this.reportList.GetFullSelectedPath();
        this.Preview(this.reportList.GetSelectedValue());
        ControlBinder.PrintReport(title, this.reportData);
	}

    /// <summary>
    /// Wired to the selector's cancelled event.
    /// </summary>
    private void lC_Cancel(object sender, System.EventArgs e)
    {
        base.Close();
	}

    /// <summary>
    /// grp_Select
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void grp_Select(object sender, System.EventArgs e)
    {
        // The threshold editor is used only by filter mode 1, so it is disabled while mode 0 is
        // selected.
        if (group_TaxSum.SelectedIndex == 0)
        {
            this.t_TaxRate.Enabled = false;
        }
        else
        {
            t_TaxRate.Enabled = true;
        }
    }

    /// <summary>
    /// Disposal
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
	{
		// Components is the container that holds lImages, so disposing it releases that image
		// collection with the form.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
    /// <summary>
    /// InitializeComponent
    /// </summary>
    private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ReportForm11));
		this.cgroup = new System.Windows.Forms.GroupBox();
        this.t_TaxRate = new DevExpress.XtraEditors.SpinEdit();
        this.t_TaxRate_Label = new DevExpress.XtraEditors.LabelControl();
        this.group_TaxSum_label = new DevExpress.XtraEditors.LabelControl();
        this.group_TaxSum = new DevExpress.XtraEditors.RadioGroup();
        this.l_Top_label = new DevExpress.XtraEditors.LabelControl();
        this.txt_yyyy = new DevExpress.XtraEditors.SpinEdit();
        this.cmb_yyyymm = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lbl_Or = new DevExpress.XtraEditors.LabelControl();
        this.txt_store = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lbl_Side = new DevExpress.XtraEditors.LabelControl();
        this.txt_user = new DevExpress.XtraEditors.ComboBoxEdit();
        this.l_StartDate_label = new DevExpress.XtraEditors.LabelControl();
        this.txt_breaker = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lImages = new DevExpress.Utils.ImageCollection(this.components);
		this.reportList = new ImageListEditor();
		this.cgroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.t_TaxRate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.group_TaxSum.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txt_yyyy.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.cmb_yyyymm.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txt_store.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txt_user.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.txt_breaker.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.lImages)).BeginInit();
		base.SuspendLayout();
        this.cgroup.Controls.Add(this.t_TaxRate);
        this.cgroup.Controls.Add(this.t_TaxRate_Label);
        this.cgroup.Controls.Add(this.group_TaxSum_label);
        this.cgroup.Controls.Add(this.group_TaxSum);
        this.cgroup.Controls.Add(this.l_Top_label);
		this.cgroup.Controls.Add(this.txt_yyyy);
		this.cgroup.Controls.Add(this.cmb_yyyymm);
		this.cgroup.Controls.Add(this.lbl_Or);
		this.cgroup.Controls.Add(this.txt_store);
		this.cgroup.Controls.Add(this.lbl_Side);
		this.cgroup.Controls.Add(this.txt_user);
		this.cgroup.Controls.Add(this.l_StartDate_label);
		this.cgroup.Controls.Add(this.txt_breaker);
        this.cgroup.Location = new System.Drawing.Point(12, 13);
		this.cgroup.Name = StringTable.ains(1115079426);
        this.cgroup.Size = new System.Drawing.Size(435, 291);
		this.cgroup.TabIndex = 0;
		this.cgroup.TabStop = false;
        this.t_TaxRate.EditValue = new decimal(new int[]
		{
			10,
			0,
			0,
			0
		});
        this.t_TaxRate.Location = new System.Drawing.Point(116, 175);
        this.t_TaxRate.Name = StringTable.ains(1115029590);
        this.t_TaxRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
        this.t_TaxRate.Properties.DisplayFormat.FormatString = StringTable.ains(1114642796);
        this.t_TaxRate.Properties.Mask.EditMask = StringTable.ains(1114642796);
        this.t_TaxRate.Properties.MaxLength = 4;
        this.t_TaxRate.Properties.MaxValue = new decimal(new int[]
		{
			9999,
			0,
			0,
			0
		});
        this.t_TaxRate.Properties.MinValue = new decimal(new int[]
		{
			2,
			0,
			0,
			0
		});
        this.t_TaxRate.Size = new System.Drawing.Size(57, 20);
        this.t_TaxRate.TabIndex = 81;
        this.t_TaxRate_Label.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.t_TaxRate_Label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.t_TaxRate_Label.Location = new System.Drawing.Point(43, 178);
        this.t_TaxRate_Label.Name = StringTable.ains(1114676699);
        this.t_TaxRate_Label.Size = new System.Drawing.Size(70, 13);
        this.t_TaxRate_Label.TabIndex = 82;
        this.t_TaxRate_Label.Text = StringTable.ains(1115281967);
        this.group_TaxSum_label.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.group_TaxSum_label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.group_TaxSum_label.Location = new System.Drawing.Point(6, 122);
        this.group_TaxSum_label.Name = StringTable.ains(1114676483);
        this.group_TaxSum_label.Size = new System.Drawing.Size(107, 20);
        this.group_TaxSum_label.TabIndex = 80;
        this.group_TaxSum_label.Text = StringTable.ains(1115282128);
        this.group_TaxSum.Location = new System.Drawing.Point(116, 120);
        this.group_TaxSum.Name = StringTable.ains(1115282172);
        this.group_TaxSum.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
        this.group_TaxSum.Properties.Appearance.Options.UseBackColor = true;
        this.group_TaxSum.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.group_TaxSum.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[]
		{
            new DevExpress.XtraEditors.Controls.RadioGroupItem((short)0, StringTable.ains(1115282156)),
            new DevExpress.XtraEditors.Controls.RadioGroupItem((short)1, StringTable.ains(1115282060))
		});
        this.group_TaxSum.Size = new System.Drawing.Size(207, 49);
        this.group_TaxSum.TabIndex = 79;
        this.group_TaxSum.SelectedIndexChanged += new System.EventHandler(this.grp_Select);
        this.l_Top_label.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.l_Top_label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.l_Top_label.Location = new System.Drawing.Point(35, 18);
        this.l_Top_label.Name = StringTable.ains(1114757321);
        this.l_Top_label.Size = new System.Drawing.Size(75, 13);
        this.l_Top_label.TabIndex = 78;
        this.l_Top_label.Text = StringTable.ains(1114686639);
		this.txt_yyyy.EditValue = new decimal(new int[]
		{
			2000,
			0,
			0,
			0
		});
		this.txt_yyyy.Location = new System.Drawing.Point(245, 15);
		this.txt_yyyy.Name = StringTable.ains(1114642815);
		this.txt_yyyy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		this.txt_yyyy.Properties.DisplayFormat.FormatString = StringTable.ains(1114642796);
		this.txt_yyyy.Properties.Mask.EditMask = StringTable.ains(1114642796);
		this.txt_yyyy.Properties.MaxLength = 4;
		this.txt_yyyy.Properties.MaxValue = new decimal(new int[]
		{
			2100,
			0,
			0,
			0
		});
		this.txt_yyyy.Properties.MinValue = new decimal(new int[]
		{
			2000,
			0,
			0,
			0
		});
		this.txt_yyyy.Size = new System.Drawing.Size(57, 20);
		this.txt_yyyy.TabIndex = 77;
		this.cmb_yyyymm.Location = new System.Drawing.Point(116, 15);
		this.cmb_yyyymm.Name = StringTable.ains(1114642789);
		this.cmb_yyyymm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.cmb_yyyymm.Properties.DropDownRows = 13;
		this.cmb_yyyymm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.cmb_yyyymm.Properties.ValidateOnEnterKey = true;
		this.cmb_yyyymm.Size = new System.Drawing.Size(123, 20);
		this.cmb_yyyymm.TabIndex = 76;
		this.lbl_Or.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.lbl_Or.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lbl_Or.Location = new System.Drawing.Point(43, 96);
		this.lbl_Or.Name = StringTable.ains(1114641818);
		this.lbl_Or.Size = new System.Drawing.Size(70, 13);
		this.lbl_Or.TabIndex = 32;
		this.lbl_Or.Text = StringTable.ains(1114642706);
		this.txt_store.Location = new System.Drawing.Point(116, 93);
		this.txt_store.Name = StringTable.ains(1114642689);
		this.txt_store.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.txt_store.Size = new System.Drawing.Size(123, 20);
		this.txt_store.TabIndex = 33;
		this.lbl_Side.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.lbl_Side.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.lbl_Side.Location = new System.Drawing.Point(43, 70);
		this.lbl_Side.Name = StringTable.ains(1114684504);
		this.lbl_Side.Size = new System.Drawing.Size(70, 13);
		this.lbl_Side.TabIndex = 21;
		this.lbl_Side.Text = StringTable.ains(1114735704);
		this.txt_user.Location = new System.Drawing.Point(116, 67);
		this.txt_user.Name = StringTable.ains(1114735702);
		this.txt_user.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.txt_user.Size = new System.Drawing.Size(123, 20);
		this.txt_user.TabIndex = 22;
		this.l_StartDate_label.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.l_StartDate_label.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.l_StartDate_label.Location = new System.Drawing.Point(43, 44);
		this.l_StartDate_label.Name = StringTable.ains(1114686650);
		this.l_StartDate_label.Size = new System.Drawing.Size(70, 13);
		this.l_StartDate_label.TabIndex = 19;
		this.l_StartDate_label.Text = StringTable.ains(1114641871);
		this.txt_breaker.Location = new System.Drawing.Point(116, 41);
		this.txt_breaker.Name = StringTable.ains(1114700666);
		this.txt_breaker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.txt_breaker.Size = new System.Drawing.Size(123, 20);
		this.txt_breaker.TabIndex = 20;
		this.lImages.ImageSize = new System.Drawing.Size(32, 32);
		this.lImages.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)componentResourceManager.GetObject(StringTable.ains(1114677190));
		this.lImages.Images.SetKeyName(0, StringTable.ains(1115092757));
		this.reportList.SetEditEnabled(true);
		this.reportList.SetActionsEnabled(true);
		this.reportList.SetDatabasePath(string.Empty);
		this.reportList.SetOwner(string.Empty);
		this.reportList.Location = new System.Drawing.Point(453, 21);
		this.reportList.Name = StringTable.ains(1115092792);
		this.reportList.SetSeparator(StringTable.ains(1114677127));
		this.reportList.Size = new System.Drawing.Size(327, 283);
		this.reportList.SetSelectedFolder(string.Empty);
		this.reportList.SetKind(StringTable.ains(1114673178));
		this.reportList.TabIndex = 118;
        this.reportList.AddChosenHandler(new System.EventHandler(this.lC_PreviewReport));
        this.reportList.AddOpenedHandler(new System.EventHandler(this.lC_Print));
        this.reportList.AddEditedHandler(new System.EventHandler(this.lC_Report));
        this.reportList.AddCancelledHandler(new System.EventHandler(this.lC_Cancel));
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(792, 326);
		base.Controls.Add(this.reportList);
		base.Controls.Add(this.cgroup);
		base.Name = StringTable.ains(1115282083);
		this.Text = StringTable.ains(1115282255);
        this.Load += new System.EventHandler(this.lC_OnLoad);
		this.cgroup.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.t_TaxRate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.group_TaxSum.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txt_yyyy.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.cmb_yyyymm.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txt_store.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txt_user.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.txt_breaker.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.lImages)).EndInit();
		base.ResumeLayout(false);
	}
}
