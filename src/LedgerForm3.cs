/*
 * Shows a ledger for one account over a chosen month, or a whole year, optionally limited to one
 * store. The user picks the account by typing a code and pressing Enter or through a search
 * dialog, then Load runs two queries. The first sums everything before the period into an opening
 * balance. The second lists the period's transactions, and each row gets a running balance; debit
 * and credit totals go to the summary boxes. Preview hands the loaded table plus a header table to
 * a report dialog, and View opens the selected row's document. Edits to any header input mark the
 * result stale, and Preview refuses until Load succeeds again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;

public sealed class LedgerForm3 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Service objects built in every constructor from ConfigValues.Session; only queryRunner,
    /// itemLookup, appData and permissionChecker are called in this class.
    /// </summary>
    PriceCalculator3 priceCalculator;
    AppDataService appData;
    PermissionChecker permissionChecker;
    ItemLookup2 itemLookup;
    QueryRunner queryRunner;
    /// <summary>
    /// Ledger table from the last load, bound to the grid and used by Preview and View. BranchItems
    /// sets it to null before any check, so a load that stops early leaves Preview with nothing to
    /// print.
    /// </summary>
    DataTable dtbD1 = null;
    bool fstatus;   // set once the form has been shown
    /// <summary>
    /// Set true by the EditValueChanged handlers and by the search dialog, and cleared only at the
    /// end of a fully successful BranchItems. SetupForm changes the month, year and store editors
    /// during Load, so the flag is already true before the first load.
    /// </summary>
    bool fchgHead;  // header input changed since the last load
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.TextEdit tedName;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.SimpleButton sbtOpen;
    private DevExpress.XtraEditors.TextEdit tedAccode;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.SpinEdit sdtYear;
    private DevExpress.XtraEditors.ComboBoxEdit cboMonth;
    private DevExpress.XtraEditors.PanelControl panelControl2;
    private DevExpress.XtraEditors.SimpleButton sbtClose;
    private DevExpress.XtraEditors.PanelControl panelControl3;
    private DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private DevExpress.XtraGrid.Columns.GridColumn code;
    private DevExpress.XtraGrid.Columns.GridColumn trnmth;
    private DevExpress.XtraGrid.Columns.GridColumn typeCodeColumn;
    private DevExpress.XtraGrid.Columns.GridColumn descp1;
    private DevExpress.XtraGrid.Columns.GridColumn descp2;
    private DevExpress.XtraGrid.Columns.GridColumn grossvl;
    private DevExpress.XtraGrid.Columns.GridColumn discount;
    private DevExpress.XtraEditors.SimpleButton sbtLoad;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.ComboBoxEdit cboStore;
    private DevExpress.XtraGrid.Columns.GridColumn qsrout;
    private DevExpress.XtraEditors.TextEdit tedDebit;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.TextEdit tedCredit;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.TextEdit tedClosing;
    private DevExpress.XtraEditors.LabelControl labelControl6;
    private DevExpress.XtraEditors.TextEdit tedOpening;
    private DevExpress.XtraEditors.LabelControl labelControl7;
    private DevExpress.XtraEditors.SimpleButton tsmeAccess;
    private DevExpress.XtraEditors.SimpleButton sbtPreview;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    private DevExpress.XtraEditors.SimpleButton sbtView;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
    /// <summary>
    /// Report data source, emptied and refilled on each preview with the ledger table followed by a
    /// header table.
    /// </summary>
    DataSet dstSource = new DataSet(StringTable.ains(1114684547));
    /// <summary>
    /// When this is not empty, the first Shown event fills the account box with it, looks it up and
    /// loads the ledger without user action.
    /// </summary>
    string initialAccount = string.Empty;
    /// <summary>
    /// When not blank, SetupForm selects this value in the store box.
    /// </summary>
    string fstr1 = string.Empty;
    /// <summary>
    /// Month to preselect: -1 keeps the current month, 13 selects the whole-year entry, and values
    /// above 13 are ignored.
    /// </summary>
    int fmonth = -1;

    /// <summary>
    /// Opens with no preset account, store or month; the user fills the header and presses Load.
    /// </summary>
    public LedgerForm3()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        appData = new AppDataService(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        fstatus = false;
    }

    /// <summary>
    /// Presets the account and store; the account triggers an automatic load when the form is first
    /// shown.
    /// </summary>
    public LedgerForm3(string str, string str1)
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        appData = new AppDataService(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        initialAccount = str;
        fstr1 = str1;
        fstatus = false;
    }

    /// <summary>
    /// Same as the two-argument form, and also presets the month as described for fmonth.
    /// </summary>
    public LedgerForm3(string str, string str1, int month)
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        appData = new AppDataService(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        initialAccount = str;
        fstr1 = str1;
        fmonth = month;
        fstatus = false;
    }

    /// <summary>
    /// Runs on the Load event, after InitializeComponent, to fill the lists, apply formats and
    /// apply preselections. Its editor changes raise EditValueChanged, which sets fchgHead.
    /// </summary>
    private void SetupForm()
    {
        ValueConverter.FillMonths(cboMonth);
        cboMonth.EditValue = ValueConverter.MonthName(DateTime.Today.Month);
        // Appends the extra month entry that BranchItems and Preview compare against to pick
        // whole-year mode; DropDownRows is raised to 13 so the list can show it.
        cboMonth.Properties.Items.Add(StringTable.ains(1114643599));
        cboMonth.Properties.DropDownRows = 13;
        // fmonth 13 selects the whole-year entry, values 0 to 12 go through MonthName, and
        // anything else keeps today's month.
        if (fmonth >= 0)
        {
            if (fmonth == 13)
            {
                cboMonth.EditValue = StringTable.ains(1114643599);
            }
            else if (fmonth <= 13)
            {
                cboMonth.EditValue = ValueConverter.MonthName(fmonth);
            }
        }
        sdtYear.Value = DateTime.Today.Year;
        appData.FillAndSetEnabled(cboStore, true);

        // Appends an extra store entry; while it is selected, every StoreFilter method returns an
        // empty string.
        cboStore.Properties.Items.Add(StringTable.ains(1114639145));
        ValueConverter.FormatQuantity(descp2);
        ValueConverter.FormatQuantity(grossvl);
        ValueConverter.FormatQuantity(discount);
        ValueConverter.FormatAmount(tedClosing, true);
        ValueConverter.FormatAmount(tedOpening, true);
        ValueConverter.FormatAmount(tedCredit, true);
        ValueConverter.FormatAmount(tedDebit, true);
        // Number formats go on the debit, credit and balance columns and on the four summary
        // boxes.
        ValueConverter.ApplyEditorLook(gridView1);
        if (!fstr1.Trim().Equals(string.Empty))
        {
            cboStore.EditValue = fstr1;
        }

        // The access button stays disabled if the setting forbids report-list editing or the
        // licence is Basic; the designer also hides it.
        if (!AppSettings.AllowReportListEdit) tsmeAccess.Enabled = false;
        if (AppState.CurrentMode == AppState.LicenseLevel.Basic)
            tsmeAccess.Enabled = false;
    }

    /// <summary>
    /// Opens the record search dialog. A result of 1 copies the chosen id into the account box and
    /// its title into the description box, and marks the header changed.
    /// </summary>
    private void sbtOpen_Click(object sender, System.EventArgs e)
    {
        RecordSearchForm search = new RecordSearchForm(true, true, true, true, false, false, default(ValueConverter.SearchScope), string.Empty);
        search.SetCaption(tedName.Text);
        if (search.ShowSelectionDialog() == 1)
        {
            tedName.Text = search.GetSelectedId();
            tedAccode.Text = search.GetSelectedTitle();
            fchgHead = true;
        }
    }

    /// <summary>
    /// Look up the account typed in the name box and show its description
    /// </summary>
    private void LookupAccount()
    {
        int irc;
        string accode, descp, searchKey, desc1, desc2, extra1, swhere, extra2;
        decimal tqty;
        tqty = 0;
        accode = string.Empty; desc1 = string.Empty; descp = string.Empty; desc2 = string.Empty;
        extra1 = string.Empty; swhere = string.Empty; extra2 = string.Empty;
        searchKey = tedName.Text;

        // Result codes 0 and 1 count as found: the account box is normalised to the returned code
        // and the description box gets the returned description. Any other code clears only the
        // description and leaves the typed text.
        irc = itemLookup.LookupItemFields(searchKey, ref accode, ref desc1, ref descp, ref desc2, ref tqty, ref swhere, ref extra1, ref extra2);
        if ((irc == 0) || (irc == 1))
        {
            tedName.Text = accode;
            tedAccode.Text = descp;
            return;
        }
        tedAccode.Text = string.Empty;
    }

    /// <summary>
    /// StoreFilter1 through StoreFilter7 share one rule: they return an empty string when the extra
    /// store entry is selected, otherwise a fixed SQL fragment. BranchItems places each one after a
    /// WHERE-style segment, and the store parameter is bound in either case.
    /// </summary>
    private string StoreFilter1()
    {
        string filter = string.Empty;
        if (!cboStore.Text.Equals(StringTable.ains(1114639145)))
        {
            filter += StringTable.ains(1114868479);
        }
        return filter;
    }

    private string StoreFilter2()
    {
        string filter = string.Empty;
        if (!cboStore.Text.Equals(StringTable.ains(1114639145)))
        {
            filter += StringTable.ains(1114868365);
        }
        return filter;
    }

    private string StoreFilter3()
    {
        string filter = string.Empty;
        if (!cboStore.Text.Equals(StringTable.ains(1114639145)))
        {
            filter += StringTable.ains(1114868569);
        }
        return filter;
    }

    private string StoreFilter4()
    {
        string filter = string.Empty;
        if (!cboStore.Text.Equals(StringTable.ains(1114639145)))
        {
            filter += StringTable.ains(1114868599);
        }
        return filter;
    }

    private string StoreFilter5()
    {
        string filter = string.Empty;
        if (!cboStore.Text.Equals(StringTable.ains(1114639145)))
        {
            filter += StringTable.ains(1114868486);
        }
        return filter;
    }

    private string StoreFilter6()
    {
        string filter = string.Empty;
        if (!cboStore.Text.Equals(StringTable.ains(1114639145)))
        {
            filter += StringTable.ains(1114868691);
        }
        return filter;
    }

    private string StoreFilter7()
    {
        string filter = string.Empty;
        if (!cboStore.Text.Equals(StringTable.ains(1114639145)))
        {
            filter += StringTable.ains(1114868709);
        }
        return filter;
    }

    /// <summary>
    /// Get records from table, and populate the grid control
    /// </summary>
    private void BranchItems()
    {
        int nyear;
        int nmonth;
        int prevMonth, prevYear;
        string sqlBuf = string.Empty;
        string typeCode;
        decimal balance = 0;
        decimal openingBalance = 0;
        decimal debit, credit, totalDebit, totalCredit;
        DataTable dtbOpening = null;
        DataRow dr;
        DateTime startDate, endDate, openStart, openEnd, dayBefore;

        // Whole-year mode: the previous period is December of the year before, and the period ends
        // on 31 December at 23:59:59.999. For year 2024, for example, endDate is 1 Dec 2024 plus
        // one month minus 1 ms.
        if (cboMonth.Text.Equals(StringTable.ains(1114643599)))
        {
            dtbD1 = null;
            nmonth = 1;
            nyear = Convert.ToInt32(sdtYear.Value);
            prevYear = nyear - 1;
            prevMonth = 12;
            // In whole-year mode the period starts in January. The exceptions are years equal to
            // AppSettings.CumulativeYear or AppSettings.PeriodYear, which start at their configured month instead.
            // CumulativeYear is tested first, so it wins when both match.
            if (nyear == AppSettings.CumulativeYear)
            {
                startDate = new DateTime(AppSettings.CumulativeYear, AppSettings.CumulativeMonth, 1);
            }
            else if (nyear == AppSettings.PeriodYear)
            {
                startDate = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
            }
            else
            {
                startDate = new DateTime(nyear, nmonth, 1);
            }
            endDate = new DateTime(nyear, 12, 1).AddMonths(1).AddMilliseconds(-1d);
        }
        else
        {
            // Single-month mode: for March 2024 the period is 1 Mar to 31 Mar 23:59:59.999 and the
            // previous period is February 2024. January rolls back to December of the year before.
            nmonth = ValueConverter.GetMonthNumber(cboMonth.Text);
            nyear = Convert.ToInt32(sdtYear.Value);
            dtbD1 = null;
            if (nmonth == 1)
            {
                prevYear = nyear - 1;
                prevMonth = 12;
            }
            else
            {
                prevYear = nyear;
                prevMonth = nmonth - 1;
            }
            startDate = new DateTime(nyear, nmonth, 1);
            endDate = new DateTime(nyear, nmonth, 1).AddMonths(1).AddMilliseconds(-1d);
        }

        // Opening window: from the first day of AppSettings.PeriodYear/PeriodMonth up to 23:59:59
        // on the day before startDate. With startDate 1 Mar 2024, openEnd is 29 Feb 2024 23:59:59.
        openStart = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
        dayBefore = startDate.AddDays(-1d);
        openEnd = new DateTime(dayBefore.Year, dayBefore.Month, dayBefore.Day, 23, 59, 59);
        // In the year that equals AppSettings.PeriodYear, the opening window collapses to the single
        // instant openStart when the whole year is chosen or when the month equals
        // AppSettings.PeriodMonth.
        if (nyear == AppSettings.PeriodYear)
        {
            if (cboMonth.Text.Equals(StringTable.ains(1114643599)))
            {
                openEnd = openStart;
            }
            if (nmonth == AppSettings.PeriodMonth)
            {
                openEnd = openStart;
            }
        }

        // The account check comes after the dates are computed and dtbD1 is cleared, so an empty
        // account clears the last result reference but keeps the grid as it was.
        if (tedName.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.ains(1114867790), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            tedName.Focus();
            return;
        }

        // opening balance up to the day before the period
        sqlBuf = StringTable.ains(1114867810) + StoreFilter7() + StringTable.ains(1114868194);
        // The opening query joins fixed fragments with document-type codes and store filters. The
        // period query below uses the same codes and filters in the same order, so any change to
        // one needs the same change in the other.
        sqlBuf += DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680917)) + StringTable.ains(1114871582) + StoreFilter1();
        sqlBuf += StringTable.ains(1114871561) + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114870927)) + StringTable.ains(1114871582) + StoreFilter2();
        sqlBuf += StringTable.ains(1114870969) + DocumentTypes.GetCode(StringTable.ains(1114870323)) + StringTable.ains(1114870317) + StoreFilter3();
        sqlBuf += StringTable.ains(1114870470) + DocumentTypes.GetCode(StringTable.ains(1114870323)) + StringTable.ains(1114869872) + StoreFilter3();
        sqlBuf += StringTable.ains(1114869769) + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114870927)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680911)) + StringTable.ains(1114871582) + StoreFilter2();
        sqlBuf += StringTable.ains(1114870146) + DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680917)) + StringTable.ains(1114871582) + StoreFilter1();
        sqlBuf += StringTable.ains(1114873606) + DocumentTypes.GetCode(StringTable.ains(1114680911)) + StringTable.ains(1114871582) + StoreFilter2();
        sqlBuf += StringTable.ains(1114873158) + StoreFilter4() + StringTable.ains(1114872367) + StoreFilter5();
        sqlBuf += StringTable.ains(1114872723) + StoreFilter6() + StringTable.ains(1114872142) + StoreFilter6() + StringTable.ains(1114639724);
        // The opening query binds six parameters: store, account, the opening window, and the
        // previous month and year.
        queryRunner.SetSql(sqlBuf);
        queryRunner.AddParameter(StringTable.ains(1114677498), cboStore.EditValue);
        queryRunner.AddParameter(StringTable.ains(1114667153), tedName.EditValue);
        queryRunner.AddParameter(StringTable.ains(1114687450), openStart);
        queryRunner.AddParameter(StringTable.ains(1114683844), openEnd);
        queryRunner.AddParameter(StringTable.ains(1114639834), prevMonth);
        queryRunner.AddParameter(StringTable.ains(1114639829), prevYear);
        dtbOpening = null;
        // A positive return from Query means failure. The method stops, and the grid, the totals
        // and fchgHead stay as they were.
        if (queryRunner.Query(StringTable.ains(1114875444), ref dtbOpening, true) > 0)
        {
            return;
        }
        // The opening balance is the sum of one column over every returned row; with no rows it
        // stays 0.
        foreach (DataRow row in dtbOpening.Rows)
        {
            balance += ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]);
        }
        openingBalance = balance;

        // transactions within the period
        sqlBuf = StringTable.ains(1114875430);
        sqlBuf += DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680917)) + StringTable.ains(1114871582) + StoreFilter1();
        sqlBuf += StringTable.ains(1114874915) + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114870927)) + StringTable.ains(1114871582) + StoreFilter2();
        sqlBuf += StringTable.ains(1114874495) + DocumentTypes.GetCode(StringTable.ains(1114870323)) + StringTable.ains(1114870317) + StoreFilter3();
        sqlBuf += StringTable.ains(1114874767) + DocumentTypes.GetCode(StringTable.ains(1114870323)) + StringTable.ains(1114874335) + StoreFilter3();
        sqlBuf += StringTable.ains(1114874345) + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114870927)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680911)) + StringTable.ains(1114871582) + StoreFilter2();
        sqlBuf += StringTable.ains(1114877703) + DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680917)) + StringTable.ains(1114871582) + StoreFilter1();
        sqlBuf += StringTable.ains(1114877268) + DocumentTypes.GetCode(StringTable.ains(1114680911)) + StringTable.ains(1114871582) + StoreFilter2();
        sqlBuf += StringTable.ains(1114876595) + StoreFilter4() + StringTable.ains(1114876120) + StoreFilter5();
        sqlBuf += StringTable.ains(1114879561) + StoreFilter6() + StringTable.ains(1114879780) + StoreFilter6() + StringTable.ains(1114639178);
        // The period query binds only the account, the period dates and the store; the previous
        // month and year are not used here.
        queryRunner.SetSql(sqlBuf);
        queryRunner.AddParameter(StringTable.ains(1114667153), tedName.EditValue);
        queryRunner.AddParameter(StringTable.ains(1114687450), startDate);
        queryRunner.AddParameter(StringTable.ains(1114683844), endDate);
        queryRunner.AddParameter(StringTable.ains(1114677498), cboStore.EditValue);
        dtbD1 = null;
        if (queryRunner.Query(StringTable.ains(1114879147), ref dtbD1, true) > 0)
        {
            return;
        }

        // The balance column is not part of the query result. It must be added before NewRow so
        // the synthetic opening row and the loop can write to it.
        dtbD1.Columns.Add(StringTable.ains(1114682804), typeof(decimal));
        // Inserts an opening row at the top with an empty document number, a fixed label in the
        // type column and the opening balance. The loop below also visits this row.
        dr = dtbD1.NewRow();
        dr[StringTable.ains(1114684745)] = string.Empty;
        dr[StringTable.ains(1114687429)] = StringTable.ains(1114639127);
        dr[StringTable.ains(1114682804)] = balance;
        dtbD1.Rows.InsertAt(dr, 0);

        totalDebit = 0;
        totalCredit = 0;
        // Running balance: a row with a positive debit adds the debit and ignores its credit; any
        // other row subtracts its credit. Both amounts still go into the totals. Example: opening
        // 100, then debit 50, then credit 30 gives balances 100, 150, 120.
        foreach (DataRow row in dtbD1.Rows)
        {
            typeCode = ValueConverter.ToText(row[StringTable.ains(1114687429)]);
            debit = ValueConverter.ToDecimal(row[StringTable.ains(1114639104)]);
            credit = ValueConverter.ToDecimal(row[StringTable.ains(1114639164)]);
            if (debit > decimal.Zero)
            {
                balance += debit;
            }
            else
            {
                balance -= credit;
            }
            totalDebit += debit;
            totalCredit += credit;
            // The type code read above is replaced by its display name in another column, and the
            // balance column gets the running value.
            row[StringTable.ains(1114680024)] = UiHelper.MapCodeToName(typeCode);
            row[StringTable.ains(1114682804)] = balance;
            row[StringTable.ains(1114879323)] = ValueConverter.ToText(row[StringTable.ains(1114879323)]);
        }
        tedCredit.EditValue = totalCredit;
        tedDebit.EditValue = totalDebit;
        // Closing equals the final running balance, and opening is the value kept from the first
        // query.
        tedClosing.EditValue = balance;
        tedOpening.EditValue = openingBalance;
        gridControl1.DataSource = dtbD1;
        // Cleared only here, so Preview is allowed only after a load that got this far.
        fchgHead = false;
    }

    private void PreviewBranch()
    {
        // A DataTable can belong to only one DataSet at a time, so the set is emptied before the
        // ledger table is added again on each preview.
        dstSource.Tables.Clear();
        // No successful load yet: warn and return. The caller checks dtbD1 again so it does not
        // open the report.
        if (dtbD1 == null)
        {
            MessageBox.Show(StringTable.ains(1114643362), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        dstSource.Tables.Add(dtbD1);

        DataTable dtbHeader;
        // Report title built from the selected month text and the year text, with fixed fragments
        // between them.
        string title = StringTable.ains(1114687390) + cboMonth.Text + StringTable.ains(1114670877) + sdtYear.Text;
        dtbHeader = null;
        EntryTable entries = new EntryTable();
        // Store name comes either from the application setting or from the settings cache,
        // depending on AppSettings.UseReportStoreName.
        if (AppSettings.UseReportStoreName)
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        }
        else
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }
        // The settings branch writes one extra header field that the AppSettings.UseReportMerchantFields branch does
        // not write.
        if (AppSettings.UseReportMerchantFields)
        {
            entries.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            entries.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            entries.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        }
        else
        {
            entries.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            entries.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            entries.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            entries.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }
        // These fields are written in every case: two cached values, the title, the account code
        // and its description.
        entries.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        entries.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        entries.UpdateField(StringTable.ains(1114686718), title);
        entries.UpdateField(StringTable.ains(1114642558), tedName.Text);
        entries.UpdateField(StringTable.ains(1114642528), tedAccode.Text);
        // EntryTable turns the collected field values into the header table, which becomes the
        // second table of the report data set.
        dtbHeader = entries.GetTable();
        dstSource.Tables.Add(dtbHeader);
    }

    private void frmEditor_Load(object sender, System.EventArgs e)
    {
        SetupForm();
    }

    private void sbtClose_Click(object sender, System.EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Reloads the ledger from the current header values.
    /// </summary>
    private void sbtLoad_Click(object sender, System.EventArgs e)
    {
        BranchItems();
    }

    /// <summary>
    /// Handle entering key pressed event in TextEdit
    /// </summary>
    /// <param name="sender">Object passed from sender</param>
    /// <param name="e">Key event</param>
    private void tedDesc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // if key is ENTER pressed, look up the account
        if ((e.KeyCode == Keys.Return) && (!tedName.Text.Trim().Equals(string.Empty)))
        {
            LookupAccount();
        }
    }

    private void sbtPreview_Click(object sender, System.EventArgs e)
    {
        // Stale header: the user must press Load first, so the report never shows data that does
        // not match the header on screen.
        if (fchgHead)
        {
            MessageBox.Show(StringTable.ains(1114642450), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            sbtLoad.Focus();
            return;
        }
        if (tedName.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.ains(1114867790), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            tedName.Focus();
            return;
        }

        // PreviewBranch fills dstSource. A null dtbD1 means it has already warned, so no report is
        // opened.
        PreviewBranch();
        if (dtbD1 == null)
        {
            return;
        }
        // The report dialog receives the two-table data set and a file name from the string table.
        ReportDialog dlgReport = new ReportDialog(StringTable.ains(1114879296));
        dlgReport.SetReportData(dstSource);
        dlgReport.SetFileName(StringTable.ains(1114879357));
        dlgReport.ShowDialog();
    }

    private void tsmeAccess_Click(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// fstatus makes the auto-load run only on the first Shown event. LookupAccount runs before
    /// BranchItems so the account box holds the normalised code when the queries are built.
    /// </summary>
    private void LedgerForm3_Shown(object sender, System.EventArgs e)
    {
        if (!fstatus)
        {
            if (!initialAccount.Equals(string.Empty))
            {
                tedName.EditValue = initialAccount;
                LookupAccount();
                BranchItems();
            }
            fstatus = true;
        }
    }

    /// <summary>
    /// The account, month, year and store handlers all only mark the header as changed since the
    /// last load.
    /// </summary>
    private void tedName_EditValueChanged(object sender, System.EventArgs e)
    {
        fchgHead = true;
    }

    private void cboMonth_EditValueChanged(object sender, System.EventArgs e)
    {
        fchgHead = true;
    }

    private void sdtYear_EditValueChanged(object sender, System.EventArgs e)
    {
        fchgHead = true;
    }

    private void cboStore_EditValueChanged(object sender, System.EventArgs e)
    {
        fchgHead = true;
    }

    /// <summary>
    /// Turns off the grid's built-in context menu.
    /// </summary>
    private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// Opens the document behind the first selected grid row, after a permission check that may
    /// return early.
    /// </summary>
    private void sbtView_Click(object sender, System.EventArgs e)
    {
        int selRow = -1;

        string buf = string.Empty;	// document number
        string str2 = string.Empty; // document type

        // check access right
        if (!permissionChecker.HasAccess(StringTable.ains(1114879333), default(PermissionChecker.AccessLevel), true)) { return; }

        // An empty selection makes the [0] index fail, and a null cell makes ToString fail. Both
        // end in the same message and return.
        try
        {
            selRow = gridView1.GetSelectedRows()[0];
            buf = gridView1.GetRowCellValue(selRow, StringTable.ains(1114684745)).ToString();
            str2 = gridView1.GetRowCellValue(selRow, StringTable.ains(1114687429)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // View the record details
        ActionDispatcher.OpenItem(buf, str2);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Standard WinForms disposal: the designer container is released only on an explicit
        // Dispose, before the base form cleans up.
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: a header panel at the top, a summary and button panel at the bottom, and
    /// the grid filling the space between. It wires the four EditValueChanged handlers, Enter on
    /// the account box, the button clicks, Load and Shown. The year spinner is limited to 2000 to
    /// 2100. Grid columns bind to string-table field names that BranchItems also uses; the balance
    /// column binds to the column added at run time. The access button and gridColumn3 are not made
    /// visible.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LedgerForm3));
        this.tedName = new DevExpress.XtraEditors.TextEdit();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.sbtOpen = new DevExpress.XtraEditors.SimpleButton();
        this.tedAccode = new DevExpress.XtraEditors.TextEdit();
        this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
        this.sdtYear = new DevExpress.XtraEditors.SpinEdit();
        this.cboMonth = new DevExpress.XtraEditors.ComboBoxEdit();
        this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
        this.sbtView = new DevExpress.XtraEditors.SimpleButton();
        this.sbtClose = new DevExpress.XtraEditors.SimpleButton();
        this.tsmeAccess = new DevExpress.XtraEditors.SimpleButton();
        this.sbtPreview = new DevExpress.XtraEditors.SimpleButton();
        this.tedOpening = new DevExpress.XtraEditors.TextEdit();
        this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
        this.tedClosing = new DevExpress.XtraEditors.TextEdit();
        this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
        this.tedCredit = new DevExpress.XtraEditors.TextEdit();
        this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
        this.tedDebit = new DevExpress.XtraEditors.TextEdit();
        this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
        this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
        this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
        this.cboStore = new DevExpress.XtraEditors.ComboBoxEdit();
        this.sbtLoad = new DevExpress.XtraEditors.SimpleButton();
        this.gridControl1 = new DevExpress.XtraGrid.GridControl();
        this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.code = new DevExpress.XtraGrid.Columns.GridColumn();
        this.qsrout = new DevExpress.XtraGrid.Columns.GridColumn();
        this.trnmth = new DevExpress.XtraGrid.Columns.GridColumn();
        this.typeCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.descp1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.descp2 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.grossvl = new DevExpress.XtraGrid.Columns.GridColumn();
        this.discount = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
        this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)(this.tedName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tedAccode.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sdtYear.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboMonth.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
        this.panelControl2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.tedOpening.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tedClosing.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tedCredit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tedDebit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
        this.panelControl3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cboStore.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
        this.SuspendLayout();
        // 
        // tedName
        // 
        this.tedName.Location = new System.Drawing.Point(104, 12);
        this.tedName.Name = StringTable.ains(1114667499);
        this.tedName.Properties.MaxLength = 100;
        this.tedName.Size = new System.Drawing.Size(123, 20);
        this.tedName.TabIndex = 0;
        this.tedName.EditValueChanged += new System.EventHandler(this.tedName_EditValueChanged);
        this.tedName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tedDesc_KeyDown);
        // 
        // labelControl1
        // 
        this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl1.Location = new System.Drawing.Point(17, 15);
        this.labelControl1.Name = StringTable.ains(1114685316);
        this.labelControl1.Size = new System.Drawing.Size(81, 13);
        this.labelControl1.TabIndex = 22;
        this.labelControl1.Text = StringTable.ains(1114667466);
        // 
        // sbtOpen
        // 
        this.sbtOpen.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114735773))));
        this.sbtOpen.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
        this.sbtOpen.Location = new System.Drawing.Point(233, 10);
        this.sbtOpen.Name = StringTable.ains(1114735745);
        this.sbtOpen.Size = new System.Drawing.Size(29, 24);
        this.sbtOpen.TabIndex = 1;
        this.sbtOpen.Click += new System.EventHandler(this.sbtOpen_Click);
        // 
        // tedAccode
        // 
        this.tedAccode.Location = new System.Drawing.Point(268, 12);
        this.tedAccode.Name = StringTable.ains(1114667419);
        this.tedAccode.Properties.MaxLength = 100;
        this.tedAccode.Properties.ReadOnly = true;
        this.tedAccode.Size = new System.Drawing.Size(379, 20);
        this.tedAccode.TabIndex = 24;
        // 
        // labelControl2
        // 
        this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl2.Location = new System.Drawing.Point(23, 41);
        this.labelControl2.Name = StringTable.ains(1114676483);
        this.labelControl2.Size = new System.Drawing.Size(75, 13);
        this.labelControl2.TabIndex = 75;
        this.labelControl2.Text = StringTable.ains(1114686639);
        // 
        // sdtYear
        // 
        this.sdtYear.EditValue = new decimal(new int[] {
        2000,
        0,
        0,
        0});
        this.sdtYear.Location = new System.Drawing.Point(233, 38);
        this.sdtYear.Name = StringTable.ains(1114642815);
        this.sdtYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.sdtYear.Properties.DisplayFormat.FormatString = StringTable.ains(1114642796);
        this.sdtYear.Properties.Mask.EditMask = StringTable.ains(1114642796);
        this.sdtYear.Properties.MaxLength = 4;
        this.sdtYear.Properties.MaxValue = 2100;
        this.sdtYear.Properties.MinValue = 2000;
        this.sdtYear.Size = new System.Drawing.Size(57, 20);
        this.sdtYear.TabIndex = 3;
        this.sdtYear.EditValueChanged += new System.EventHandler(this.sdtYear_EditValueChanged);
        // 
        // cboMonth
        // 
        this.cboMonth.Location = new System.Drawing.Point(104, 38);
        this.cboMonth.Name = StringTable.ains(1114642789);
        this.cboMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboMonth.Properties.DropDownRows = 13;
        this.cboMonth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        this.cboMonth.Properties.ValidateOnEnterKey = true;
        this.cboMonth.Size = new System.Drawing.Size(123, 20);
        this.cboMonth.TabIndex = 2;
        this.cboMonth.EditValueChanged += new System.EventHandler(this.cboMonth_EditValueChanged);
        // 
        // panelControl2
        // 
        this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelControl2.Controls.Add(this.sbtView);
        this.panelControl2.Controls.Add(this.sbtClose);
        this.panelControl2.Controls.Add(this.tsmeAccess);
        this.panelControl2.Controls.Add(this.sbtPreview);
        this.panelControl2.Controls.Add(this.tedOpening);
        this.panelControl2.Controls.Add(this.labelControl7);
        this.panelControl2.Controls.Add(this.tedClosing);
        this.panelControl2.Controls.Add(this.labelControl6);
        this.panelControl2.Controls.Add(this.tedCredit);
        this.panelControl2.Controls.Add(this.labelControl5);
        this.panelControl2.Controls.Add(this.tedDebit);
        this.panelControl2.Controls.Add(this.labelControl4);
        this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panelControl2.Location = new System.Drawing.Point(0, 321);
        this.panelControl2.Name = StringTable.ains(1114642577);
        this.panelControl2.Size = new System.Drawing.Size(761, 65);
        this.panelControl2.TabIndex = 2;
        // 
        // sbtView
        // 
        this.sbtView.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114879245))));
        this.sbtView.Location = new System.Drawing.Point(379, 26);
        this.sbtView.Name = StringTable.ains(1114879285);
        this.sbtView.Size = new System.Drawing.Size(101, 30);
        this.sbtView.TabIndex = 33;
        this.sbtView.Text = StringTable.ains(1114879271);
        this.sbtView.Click += new System.EventHandler(this.sbtView_Click);
        // 
        // sbtClose
        // 
        this.sbtClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.sbtClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.sbtClose.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.sbtClose.Location = new System.Drawing.Point(665, 26);
        this.sbtClose.Name = StringTable.ains(1114686969);
        this.sbtClose.Size = new System.Drawing.Size(84, 30);
        this.sbtClose.TabIndex = 0;
        this.sbtClose.Text = StringTable.ains(1114686952);
        this.sbtClose.Click += new System.EventHandler(this.sbtClose_Click);
        // 
        // tsmeAccess
        // 
        this.tsmeAccess.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114676909))));
        this.tsmeAccess.Location = new System.Drawing.Point(576, 26);
        this.tsmeAccess.Name = StringTable.ains(1114677075);
        this.tsmeAccess.Size = new System.Drawing.Size(84, 30);
        this.tsmeAccess.TabIndex = 32;
        this.tsmeAccess.Text = StringTable.ains(1114677059);
        this.tsmeAccess.Visible = false;
        this.tsmeAccess.Click += new System.EventHandler(this.tsmeAccess_Click);
        // 
        // sbtPreview
        // 
        this.sbtPreview.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686724))));
        this.sbtPreview.Location = new System.Drawing.Point(486, 26);
        this.sbtPreview.Name = StringTable.ains(1114686761);
        this.sbtPreview.Size = new System.Drawing.Size(84, 30);
        this.sbtPreview.TabIndex = 31;
        this.sbtPreview.Text = StringTable.ains(1114686936);
        this.sbtPreview.Click += new System.EventHandler(this.sbtPreview_Click);
        // 
        // tedOpening
        // 
        this.tedOpening.Location = new System.Drawing.Point(281, 9);
        this.tedOpening.Name = StringTable.ains(1114686041);
        this.tedOpening.Properties.Appearance.Options.UseTextOptions = true;
        this.tedOpening.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.tedOpening.Properties.MaxLength = 100;
        this.tedOpening.Properties.ReadOnly = true;
        this.tedOpening.Size = new System.Drawing.Size(87, 20);
        this.tedOpening.TabIndex = 29;
        // 
        // labelControl7
        // 
        this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl7.Location = new System.Drawing.Point(200, 11);
        this.labelControl7.Name = StringTable.ains(1114685097);
        this.labelControl7.Size = new System.Drawing.Size(75, 13);
        this.labelControl7.TabIndex = 30;
        this.labelControl7.Text = StringTable.ains(1114686026);
        // 
        // tedClosing
        // 
        this.tedClosing.Location = new System.Drawing.Point(281, 35);
        this.tedClosing.Name = StringTable.ains(1114686077);
        this.tedClosing.Properties.Appearance.Options.UseTextOptions = true;
        this.tedClosing.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.tedClosing.Properties.MaxLength = 100;
        this.tedClosing.Properties.ReadOnly = true;
        this.tedClosing.Size = new System.Drawing.Size(87, 20);
        this.tedClosing.TabIndex = 2;
        // 
        // labelControl6
        // 
        this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl6.Location = new System.Drawing.Point(200, 37);
        this.labelControl6.Name = StringTable.ains(1114685431);
        this.labelControl6.Size = new System.Drawing.Size(75, 13);
        this.labelControl6.TabIndex = 28;
        this.labelControl6.Text = StringTable.ains(1114686063);
        // 
        // tedCredit
        // 
        this.tedCredit.Location = new System.Drawing.Point(104, 34);
        this.tedCredit.Name = StringTable.ains(1114642565);
        this.tedCredit.Properties.Appearance.Options.UseTextOptions = true;
        this.tedCredit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.tedCredit.Properties.MaxLength = 100;
        this.tedCredit.Properties.ReadOnly = true;
        this.tedCredit.Size = new System.Drawing.Size(87, 20);
        this.tedCredit.TabIndex = 1;
        // 
        // labelControl5
        // 
        this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl5.Location = new System.Drawing.Point(17, 36);
        this.labelControl5.Name = StringTable.ains(1114684504);
        this.labelControl5.Size = new System.Drawing.Size(81, 13);
        this.labelControl5.TabIndex = 26;
        this.labelControl5.Text = StringTable.ains(1114642614);
        // 
        // tedDebit
        // 
        this.tedDebit.Location = new System.Drawing.Point(104, 9);
        this.tedDebit.Name = StringTable.ains(1114642779);
        this.tedDebit.Properties.Appearance.Options.UseTextOptions = true;
        this.tedDebit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.tedDebit.Properties.MaxLength = 100;
        this.tedDebit.Properties.ReadOnly = true;
        this.tedDebit.Size = new System.Drawing.Size(87, 20);
        this.tedDebit.TabIndex = 0;
        // 
        // labelControl4
        // 
        this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl4.Location = new System.Drawing.Point(17, 11);
        this.labelControl4.Name = StringTable.ains(1114676699);
        this.labelControl4.Size = new System.Drawing.Size(81, 13);
        this.labelControl4.TabIndex = 23;
        this.labelControl4.Text = StringTable.ains(1114642763);
        // 
        // panelControl3
        // 
        this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.panelControl3.Controls.Add(this.labelControl3);
        this.panelControl3.Controls.Add(this.cboStore);
        this.panelControl3.Controls.Add(this.sbtLoad);
        this.panelControl3.Controls.Add(this.tedName);
        this.panelControl3.Controls.Add(this.labelControl1);
        this.panelControl3.Controls.Add(this.labelControl2);
        this.panelControl3.Controls.Add(this.sbtOpen);
        this.panelControl3.Controls.Add(this.sdtYear);
        this.panelControl3.Controls.Add(this.tedAccode);
        this.panelControl3.Controls.Add(this.cboMonth);
        this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelControl3.Location = new System.Drawing.Point(0, 0);
        this.panelControl3.Name = StringTable.ains(1114685133);
        this.panelControl3.Size = new System.Drawing.Size(761, 72);
        this.panelControl3.TabIndex = 0;
        // 
        // labelControl3
        // 
        this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl3.Location = new System.Drawing.Point(297, 41);
        this.labelControl3.Name = StringTable.ains(1114686650);
        this.labelControl3.Size = new System.Drawing.Size(67, 13);
        this.labelControl3.TabIndex = 77;
        this.labelControl3.Text = StringTable.ains(1114642706);
        // 
        // cboStore
        // 
        this.cboStore.Location = new System.Drawing.Point(370, 38);
        this.cboStore.Name = StringTable.ains(1114642689);
        this.cboStore.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboStore.Size = new System.Drawing.Size(123, 20);
        this.cboStore.TabIndex = 4;
        this.cboStore.EditValueChanged += new System.EventHandler(this.cboStore_EditValueChanged);
        // 
        // sbtLoad
        // 
        this.sbtLoad.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114663999))));
        this.sbtLoad.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.sbtLoad.Location = new System.Drawing.Point(499, 36);
        this.sbtLoad.Name = StringTable.ains(1114642899);
        this.sbtLoad.Size = new System.Drawing.Size(83, 24);
        this.sbtLoad.TabIndex = 5;
        this.sbtLoad.Text = StringTable.ains(1114686899);
        this.sbtLoad.Click += new System.EventHandler(this.sbtLoad_Click);
        // 
        // gridControl1
        // 
        this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridControl1.Location = new System.Drawing.Point(0, 72);
        this.gridControl1.MainView = this.gridView1;
        this.gridControl1.Name = StringTable.ains(1114686157);
        this.gridControl1.Size = new System.Drawing.Size(761, 249);
        this.gridControl1.TabIndex = 1;
        this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView1});
        // 
        // gridView1
        // 
        this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.code,
        this.qsrout,
        this.trnmth,
        this.typeCodeColumn,
        this.gridColumn2,
        this.descp1,
        this.descp2,
        this.grossvl,
        this.discount,
        this.gridColumn1,
        this.gridColumn3});
        this.gridView1.GridControl = this.gridControl1;
        this.gridView1.Name = StringTable.ains(1114686202);
        this.gridView1.OptionsView.ShowGroupPanel = false;
        this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
        // 
        // code
        // 
        this.code.AppearanceHeader.Options.UseTextOptions = true;
        this.code.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.code.Caption = StringTable.ains(1114686184);
        this.code.FieldName = StringTable.ains(1114684745);
        this.code.Name = StringTable.ains(1114686107);
        this.code.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.code.OptionsColumn.ReadOnly = true;
        this.code.OptionsFilter.AllowAutoFilter = false;
        this.code.OptionsFilter.AllowFilter = false;
        this.code.Visible = true;
        this.code.VisibleIndex = 0;
        this.code.Width = 90;
        // 
        // qsrout
        // 
        this.qsrout.AppearanceHeader.Options.UseTextOptions = true;
        this.qsrout.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.qsrout.Caption = StringTable.ains(1114642883);
        this.qsrout.FieldName = StringTable.ains(1114679959);
        this.qsrout.Name = StringTable.ains(1114642928);
        this.qsrout.OptionsColumn.AllowEdit = false;
        this.qsrout.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.qsrout.OptionsColumn.ReadOnly = true;
        this.qsrout.OptionsFilter.AllowAutoFilter = false;
        this.qsrout.OptionsFilter.AllowFilter = false;
        this.qsrout.Visible = true;
        this.qsrout.VisibleIndex = 1;
        this.qsrout.Width = 43;
        // 
        // trnmth
        // 
        this.trnmth.AppearanceHeader.Options.UseTextOptions = true;
        this.trnmth.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.trnmth.Caption = StringTable.ains(1114686090);
        this.trnmth.DisplayFormat.FormatString = StringTable.ains(1114675090);
        this.trnmth.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
        this.trnmth.FieldName = StringTable.ains(1114679850);
        this.trnmth.Name = StringTable.ains(1114686136);
        this.trnmth.OptionsColumn.AllowEdit = false;
        this.trnmth.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.trnmth.OptionsColumn.ReadOnly = true;
        this.trnmth.OptionsFilter.AllowAutoFilter = false;
        this.trnmth.OptionsFilter.AllowFilter = false;
        this.trnmth.Visible = true;
        this.trnmth.VisibleIndex = 2;
        this.trnmth.Width = 108;
        // 
        // descp
        // 
        this.typeCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
        this.typeCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.typeCodeColumn.Caption = StringTable.ains(1114682231);
        this.typeCodeColumn.FieldName = StringTable.ains(1114687429);
        this.typeCodeColumn.Name = StringTable.ains(1114642913);
        this.typeCodeColumn.OptionsColumn.AllowEdit = false;
        this.typeCodeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.typeCodeColumn.OptionsColumn.ReadOnly = true;
        this.typeCodeColumn.OptionsFilter.AllowAutoFilter = false;
        this.typeCodeColumn.OptionsFilter.AllowFilter = false;
        this.typeCodeColumn.Visible = true;
        this.typeCodeColumn.VisibleIndex = 3;
        this.typeCodeColumn.Width = 34;
        // 
        // gridColumn2
        // 
        this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
        this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
        this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.gridColumn2.Caption = StringTable.ains(1114644422);
        this.gridColumn2.FieldName = StringTable.ains(1114737419);
        this.gridColumn2.Name = StringTable.ains(1114879436);
        this.gridColumn2.OptionsColumn.AllowEdit = false;
        this.gridColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.gridColumn2.OptionsFilter.AllowAutoFilter = false;
        this.gridColumn2.OptionsFilter.AllowFilter = false;
        this.gridColumn2.Visible = true;
        this.gridColumn2.VisibleIndex = 4;
        this.gridColumn2.Width = 30;
        // 
        // descp1
        // 
        this.descp1.AppearanceHeader.Options.UseTextOptions = true;
        this.descp1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.descp1.Caption = StringTable.ains(1114686122);
        this.descp1.FieldName = StringTable.ains(1114680024);
        this.descp1.Name = StringTable.ains(1114686299);
        this.descp1.OptionsColumn.AllowEdit = false;
        this.descp1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.descp1.OptionsColumn.ReadOnly = true;
        this.descp1.OptionsFilter.AllowAutoFilter = false;
        this.descp1.OptionsFilter.AllowFilter = false;
        this.descp1.Visible = true;
        this.descp1.VisibleIndex = 5;
        this.descp1.Width = 153;
        // 
        // descp2
        // 
        this.descp2.AppearanceHeader.Options.UseTextOptions = true;
        this.descp2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.descp2.Caption = StringTable.ains(1114642818);
        this.descp2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.descp2.FieldName = StringTable.ains(1114639104);
        this.descp2.Name = StringTable.ains(1114642878);
        this.descp2.OptionsColumn.AllowEdit = false;
        this.descp2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.descp2.OptionsColumn.ReadOnly = true;
        this.descp2.OptionsFilter.AllowAutoFilter = false;
        this.descp2.OptionsFilter.AllowFilter = false;
        this.descp2.Visible = true;
        this.descp2.VisibleIndex = 6;
        this.descp2.Width = 60;
        // 
        // grossvl
        // 
        this.grossvl.AppearanceHeader.Options.UseTextOptions = true;
        this.grossvl.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.grossvl.Caption = StringTable.ains(1114642862);
        this.grossvl.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.grossvl.FieldName = StringTable.ains(1114639164);
        this.grossvl.Name = StringTable.ains(1114646107);
        this.grossvl.OptionsColumn.AllowEdit = false;
        this.grossvl.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.grossvl.OptionsColumn.ReadOnly = true;
        this.grossvl.OptionsFilter.AllowAutoFilter = false;
        this.grossvl.OptionsFilter.AllowFilter = false;
        this.grossvl.Visible = true;
        this.grossvl.VisibleIndex = 7;
        this.grossvl.Width = 60;
        // 
        // discount
        // 
        this.discount.AppearanceHeader.Options.UseTextOptions = true;
        this.discount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.discount.Caption = StringTable.ains(1114686227);
        this.discount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        this.discount.FieldName = StringTable.ains(1114682804);
        this.discount.Name = StringTable.ains(1114686223);
        this.discount.OptionsColumn.AllowEdit = false;
        this.discount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.discount.OptionsColumn.ReadOnly = true;
        this.discount.OptionsFilter.AllowAutoFilter = false;
        this.discount.OptionsFilter.AllowFilter = false;
        this.discount.Visible = true;
        this.discount.VisibleIndex = 8;
        this.discount.Width = 82;
        // 
        // gridColumn1
        // 
        this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
        this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.gridColumn1.Caption = StringTable.ains(1114646092);
        this.gridColumn1.FieldName = StringTable.ains(1114646133);
        this.gridColumn1.Name = StringTable.ains(1114646112);
        this.gridColumn1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.gridColumn1.OptionsColumn.ReadOnly = true;
        this.gridColumn1.OptionsFilter.AllowAutoFilter = false;
        this.gridColumn1.OptionsFilter.AllowFilter = false;
        this.gridColumn1.Visible = true;
        this.gridColumn1.VisibleIndex = 9;
        this.gridColumn1.Width = 88;
        // 
        // gridColumn3
        // 
        this.gridColumn3.Caption = StringTable.ains(1114879483);
        this.gridColumn3.FieldName = StringTable.ains(1114879323);
        this.gridColumn3.Name = StringTable.ains(1114879462);
        this.gridColumn3.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.gridColumn3.OptionsFilter.AllowAutoFilter = false;
        this.gridColumn3.OptionsFilter.AllowFilter = false;
        // 
        // LedgerForm3
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(761, 386);
        this.Controls.Add(this.gridControl1);
        this.Controls.Add(this.panelControl3);
        this.Controls.Add(this.panelControl2);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.MinimumSize = new System.Drawing.Size(777, 281);
        this.Name = StringTable.ains(1114879370);
        this.Text = StringTable.ains(1114879409);
        this.Load += new System.EventHandler(this.frmEditor_Load);
        this.Shown += new System.EventHandler(this.LedgerForm3_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.tedName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tedAccode.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sdtYear.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboMonth.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
        this.panelControl2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.tedOpening.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tedClosing.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tedCredit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tedDebit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
        this.panelControl3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.cboStore.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
        this.ResumeLayout(false);
    }
}
