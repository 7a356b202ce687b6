/*
 * Shows a modal dialog with three read-only amounts for one cashier and one station kind.
 * Form_Load fills the editors: the first amount comes from a stored query, the second from one of
 * two built queries chosen by station kind, and the third is summed from a third built query.
 * Form_Shown then runs Data_Load, which sets the caption and labels for the matching station kind
 * and formats the editors. X_start, X_end, Shift_start and Shift_end are shared fields that each
 * query method refreshes through its date helper before binding them as parameters.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;

public sealed partial class BalanceDialog : XtraForm
{
    QueryRunner queryRunner;
    AppDataService c;
    PriceCalculator3 priceCalculator;
    PermissionChecker permissionChecker;
    int x = 0;
    string cashier = string.Empty;
    string partnerKind = string.Empty;
    string cashier_fullname = string.Empty;

    /// <summary>
    /// The query methods share these fields. Ses_CashUpDate and My_Var both overwrite all four, so
    /// each query must call its own helper just before adding the parameters.
    /// </summary>
    DateTime X_start = new DateTime();
    DateTime X_end = new DateTime();
    DateTime Shift_start = new DateTime();
    DateTime Shift_end = new DateTime();

    /// <summary>
    /// The station argument is compared with two fixed string-table values in Data_Load, Form_Load
    /// and t_ty. Any other value keeps the designer texts and leaves txtCounted at its designer
    /// zero.
    /// </summary>
    public BalanceDialog(string cashierName, string station, string fullName)
    {
        InitializeComponent();
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.c = new AppDataService(ConfigValues.Session);
        this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
        this.permissionChecker = new PermissionChecker();
        cashier = cashierName;
        partnerKind = station;
        cashier_fullname = fullName;
    }

    /// <summary>
    /// ShowDialog blocks until the form closes, for example through the Close button. The locals
    /// named x in Mklete and Mkletou shadow this field, so their results never reach the returned
    /// value, which starts at 0.
    /// </summary>
    public int ShowAndGetResult()
    {
        this.ShowDialog();
        return x;
    }

    #region [ Proc ]

    void Data_Load()
    {
        xverifiedrsel.Focus();
        txtExpected.Properties.ReadOnly = true;
        txtCounted.Properties.ReadOnly = true;
        txtDifferences.Properties.ReadOnly = true;
        
        // The result is the last millisecond of today: for a today of the 5th, dt is the 5th at
        // 23:59:59.999. It is printed in the footer label with a string-table format.
        DateTime dt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
        dt = dt.AddDays(1).AddMilliseconds(-1);

        // If neither station value matches, the title, labels and footer keep their designer text.
        if (partnerKind == StringTable.ains(1114699693))
        {
            this.Text = StringTable.ains(1115591935);
            xverifiedrsel.Text = StringTable.ains(1115591817) + cashier + StringTable.ains(1114678098) + cashier_fullname;
            lblExpected.Text = StringTable.ains(1115591869);
            lblCounted.Text = StringTable.ains(1115591844);
            lblDifferences.Text = StringTable.ains(1115592010);
            ximel.Text = StringTable.ains(1115592048) + dt.ToString(StringTable.ains(1115591948));
        }
        else if (partnerKind == StringTable.ains(1114698946))
        {
            this.Text = StringTable.ains(1115591990);
            xverifiedrsel.Text = StringTable.ains(1114780200) + cashier + StringTable.ains(1114678098) + cashier_fullname;
            lblExpected.Text = StringTable.ains(1115592143);
            lblCounted.Text = StringTable.ains(1115592181);
            lblDifferences.Text = StringTable.ains(1115592010);
            ximel.Text = StringTable.ains(1115592090) + dt.ToString(StringTable.ains(1115591948));
        }

        // Form_Load runs before Shown, so these calls format editors that already hold the loaded
        // amounts.
        ValueConverter.FormatAmount(txtExpected, true);
        ValueConverter.FormatAmount(txtCounted, true);
        ValueConverter.FormatAmount(txtDifferences, true);
    }

    void Form_Load(object sender, EventArgs e)
    {
        // Each amount method prepares its own dates, so Live_Snap_preview's call to My_Var cannot
        // disturb the values that Mkletou or Mklete already used.
        txtExpected.EditValue = Ses_Date_preview();
        if (partnerKind == StringTable.ains(1114699693))
        {
            txtCounted.EditValue = Mkletou();
        }
        else if (partnerKind == StringTable.ains(1114698946))
        {
            txtCounted.EditValue = Mklete();
        }
        txtDifferences.EditValue = Live_Snap_preview();
    }

    void Form_Shown(object sender, EventArgs e)
    {
        Data_Load();
    }

    void sbnet_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    #endregion

    #region [ Fungsi ]

    /// <summary>
    /// A nonzero return from Query counts as failure and yields 0. Otherwise the value is taken
    /// from the last row, not summed, and no rows also gives 0.
    /// </summary>
    decimal Ses_Date_preview()
    {
        decimal tot = 0;

        queryRunner.SetSql(StringTable.ains(1115592117));
        queryRunner.AddParameter(StringTable.ains(1114735476), cashier);
        queryRunner.AddParameter(StringTable.ains(1114687429), partnerKind);

        DataTable dt = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        { return tot; }
        foreach (DataRow dr in dt.Rows)
        {
            tot = ValueConverter.ToDecimal(dr[StringTable.ains(1115001671)]);
        }
        
        return tot;
    }

    #endregion

    #region [ Query Expected ]

    /// <summary>
    /// X_start is today at midnight and X_end is today at 23:59:59.999. Shift_start and Shift_end
    /// come back through out parameters from AppSettingsCache.GetMonthRange, based on X_start.
    /// </summary>
    void Ses_CashUpDate()
    {
        X_start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
        X_end = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
        X_end = X_end.AddDays(1).AddMilliseconds(-1);

        AppSettingsCache.GetMonthRange(X_start, out Shift_start, out Shift_end);
    }

    /// <summary>
    /// The SQL text is assembled from string-table fragments, with the document-type codes placed
    /// directly in the text. Each code appears in two places, separated by repeated acl()
    /// fragments. The result comes from the last row as f - g + h: for f = 500, g = 120 and h = 30
    /// it is 410. A failed query or an empty result gives 0.
    /// </summary>
    decimal Mklete()
    {
        decimal x = 0;
        Ses_CashUpDate();

        string str = string.Empty;
        string dep = DocumentTypes.GetCode(StringTable.ains(1114677674));
        string cs1d = DocumentTypes.GetCode(StringTable.ains(1114679390));

        str = StringTable.ains(1115137187);
        str += StringTable.ains(1115137493);
        str = str
                    + StringTable.ains(1115137450) + acl() + StringTable.ains(1115136658) + dep + StringTable.ains(1115088555) + acl() + StringTable.ains(1115137007)
                    + cs1d + StringTable.ains(1115088555) + acl() + StringTable.ains(1115136207) + DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1115088555)
                    + acl() + StringTable.ains(1115136475) + acl() + StringTable.ains(1115139811) + acl() + StringTable.ains(1115140007) + dep
                    + StringTable.ains(1115088555) + acl() + StringTable.ains(1115139404) + cs1d + StringTable.ains(1115088555) + acl() + StringTable.ains(1115138630)
                    + DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1115088555) + acl() + StringTable.ains(1115138898) + acl() + StringTable.ains(1115138064) + acl();
        str += StringTable.ains(1115138505);            

        queryRunner.SetSql(str);
        // X_start is bound under two different parameter names. Mkletou uses the same five names
        // in the same order.
        queryRunner.AddParameter(StringTable.ains(1114682860), Shift_end);
        queryRunner.AddParameter(StringTable.ains(1114683861), X_start);
        queryRunner.AddParameter(StringTable.ains(1114682761), X_start);
        queryRunner.AddParameter(StringTable.ains(1114682758), X_end);
        queryRunner.AddParameter(StringTable.ains(1114639657), cashier);

        DataTable dt = null;
        if (queryRunner.Query(StringTable.ains(1114982340), ref dt, true) > 0) { return x; }
        foreach (DataRow dr in dt.Rows)
        {

            decimal f = ValueConverter.ToDecimal(dr[StringTable.ains(1115141746)]);
            decimal g = ValueConverter.ToDecimal(dr[StringTable.ains(1114680009)]);
            decimal h = ValueConverter.ToDecimal(dr[StringTable.ains(1114680005)]);
            x = f - g + h;
        }
        return x;
    }

    /// <summary>
    /// This has the same shape as Mklete, but dep joins two codes with a fragment, three code
    /// variables are used, and the result is f + g - h. For f = 500, g = 120 and h = 30 it gives
    /// 590.
    /// </summary>
    decimal Mkletou()
    {
        decimal x = 0;
        Ses_CashUpDate();

        string str = string.Empty;
        string dep = DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081));
        string cs1d = DocumentTypes.GetCode(StringTable.ains(1114870323));
        string cs2d = DocumentTypes.GetCode(StringTable.ains(1114679414));

        str = StringTable.ains(1115160651);
        str = str + StringTable.ains(1115160923) + acl() + StringTable.ains(1115160965) + dep + StringTable.ains(1115088555) + acl() + StringTable.ains(1115164306) + cs1d
            + StringTable.ains(1115088555) + acl() + StringTable.ains(1115164664) + cs2d + StringTable.ains(1115088555) + acl() + StringTable.ains(1115163864)
            + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1115088555) + acl() + StringTable.ains(1115163956) + acl() + StringTable.ains(1115163385)
            + acl() + StringTable.ains(1115163577) + StringTable.ains(1115162702) + dep + StringTable.ains(1115088555) + acl() + StringTable.ains(1115162790) + cs1d
            + StringTable.ains(1115088555) + acl() + StringTable.ains(1115163052) + cs2d + StringTable.ains(1115088555) + acl() + StringTable.ains(1115166375)
            + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1115088555) + acl() + StringTable.ains(1115166644) + acl() + StringTable.ains(1115166068) + acl();
        str += StringTable.ains(1115591193);

        queryRunner.SetSql(str);
        queryRunner.AddParameter(StringTable.ains(1114682860), Shift_end);
        queryRunner.AddParameter(StringTable.ains(1114683861), X_start);
        queryRunner.AddParameter(StringTable.ains(1114682761), X_start);
        queryRunner.AddParameter(StringTable.ains(1114682758), X_end);
        queryRunner.AddParameter(StringTable.ains(1114639657), cashier);

        DataTable dt = null;
        if (queryRunner.Query(StringTable.ains(1114982213), ref dt, true) > 0) { return x; }
        foreach (DataRow dr in dt.Rows)
        {
            
            decimal f = ValueConverter.ToDecimal(dr[StringTable.ains(1115141746)]);
            decimal g = ValueConverter.ToDecimal(dr[StringTable.ains(1114680009)]);
            decimal h = ValueConverter.ToDecimal(dr[StringTable.ains(1114680005)]);
            x = f + g - h;
        }
        return x;
    }

    #endregion

    #region [ Preview My Report ]

    /// <summary>
    /// Shift_start is the first day of the configured period year and month. Shift_end is yesterday
    /// at 23:59:59 with whole seconds, unlike X_end. For a today of March 1, yesterday is the last
    /// day of February, so Shift_end falls on that day.
    /// </summary>
    void My_Var()
    {
        X_start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);

        X_end = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
        X_end = X_end.AddDays(1).AddMilliseconds(-1);

        Shift_start = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
        Shift_end = new DateTime(X_start.AddDays(-1).Year, X_start.AddDays(-1).Month, X_start.AddDays(-1).Day, 23, 59, 59);
    }

    /// <summary>
    /// The statement has four parts, each built from tlt_t, t_ty and ClosingFragment, with tlt_t
    /// alternating between its two keys. Unlike the other amount methods, this one sums the column
    /// over all rows: rows of 100 and -40 give 60.
    /// </summary>
    decimal Live_Snap_preview()
    {
        decimal tot = 0;
        My_Var();

        string str = string.Empty;
        str = StringTable.ains(1115091796) + tlt_t(StringTable.ains(1114640298)) + t_ty() + ClosingFragment() + StringTable.ains(1115091178) + tlt_t(StringTable.ains(1114639730)) + t_ty() + ClosingFragment() + StringTable.ains(1115091347) + tlt_t(StringTable.ains(1114640298)) + t_ty() + ClosingFragment() + StringTable.ains(1115094795) + tlt_t(StringTable.ains(1114639730)) + t_ty() + ClosingFragment() + StringTable.ains(1115094064);
        queryRunner.SetSql(str);
        queryRunner.AddParameter(StringTable.ains(1114687450), X_start);
        queryRunner.AddParameter(StringTable.ains(1114683844), X_end);
        queryRunner.AddParameter(StringTable.ains(1115093760), Shift_start);
        queryRunner.AddParameter(StringTable.ains(1115093809), Shift_end);
        queryRunner.AddParameter(StringTable.ains(1114639657), cashier);

        DataTable dt = null;
        if (queryRunner.Query(StringTable.ains(1115093795), ref dt, true) > 0) { return tot; }
        foreach (DataRow dr in dt.Rows)
        {
            tot = tot + ValueConverter.ToDecimal(dr[StringTable.ains(1115141702)]);
        }
        return tot;
    }

    /// <summary>
    /// Only the two known keys produce a fragment; any other string returns an empty string. A null
    /// argument throws at a.Equals.
    /// </summary>
    string tlt_t(string a)
    {
        string str = string.Empty;
        if (a.Equals(StringTable.ains(1114640298)))
        { str = str + StringTable.ains(1115591508); }
        else if (a.Equals(StringTable.ains(1114639730)))
        { str = str + StringTable.ains(1115591473); }
        return str;
    }

    /// <summary>
    /// The fragment depends on the station kind; an unmatched station adds nothing to the SQL.
    /// </summary>
    string t_ty()
    {
        string str = string.Empty;
        if (partnerKind.Equals(StringTable.ains(1114698946))) { str = str + StringTable.ains(1115091612); }
        else if (partnerKind.Equals(StringTable.ains(1114699693))) { str = str + StringTable.ains(1115091632); }
        return str;
    }

    /// <summary>
    /// The same fragment is inserted four times by Live_Snap_preview.
    /// </summary>
    string ClosingFragment()
    { return StringTable.ains(1115591570); }

    #endregion

    #region [ easy ]

    /// <summary>
    /// This fixed fragment is repeated many times in the SQL built by Mklete and Mkletou, so
    /// changing it affects every place it appears.
    /// </summary>
    string acl()
    {
        return StringTable.ains(1115591359);
    }

    #endregion
}
