/*
 * Builds two editable grids of item rows for one as-of month, totals each grid, and writes both
 * sets of rows back to the database for that date. LoadData fills openingTable from one query and
 * adjustmentTable from another, taking each row's SRP from inventoryTable. ApplyAdjustments then
 * overwrites SRP values from stored per-item values, and ComputeTotals puts the two sums into
 * sellingEdit and availableEdit. SaveJournal balances one adjustment row, saves only when the two
 * totals match, then reloads. asOfDate is shared by every query and the save, and editMode records
 * unsaved grid edits so that reloading or closing can ask first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

public sealed partial class AccrualForm : XtraForm
{
    #region --Attributes--
    /// <summary>
    /// Command text that queryRunner.Begin receives for every row insert in SaveJournal; each
    /// parameter is then bound with SetValue.
    /// </summary>
    private string saveCommandText = StringTable.ains(1114652197);
    private QueryRunner queryRunner;
    private JournalWriter3 journalWriter;
    private AppDataService appDataService;
    private ExchangeRateCache rateCache;
    private PriceCalculator3 priceCalculator;
    /// <summary>
    /// Bound to openingGrid by CreateTables; its SRP and quantity columns feed the sellingEdit
    /// total.
    /// </summary>
    private DataTable openingTable;
    /// <summary>
    /// Has the same columns as openingTable but is a separate table bound to adjustmentGrid; its
    /// rows feed the availableEdit total.
    /// </summary>
    private DataTable adjustmentTable;
    /// <summary>
    /// Replaced by each LoadInventory call; LoadData searches it by item code to get each row's
    /// SRP, and uses 0 when no row matches.
    /// </summary>
    private DataTable inventoryTable;
    /// <summary>
    /// Item code to stored SRP, filled by ApplyAdjustments for rows whose operation value matches
    /// the first adjustment code; applied to adjustmentTable.
    /// </summary>
    private Dictionary<string, decimal> adjustmentValues1 = new Dictionary<string, decimal>();
    /// <summary>
    /// Item code to stored SRP for the first opening code; applied to openingTable before
    /// openingValues2 and allocationValues, so those two win when they also hold the item.
    /// </summary>
    private Dictionary<string, decimal> openingValues1 = new Dictionary<string, decimal>();
    /// <summary>
    /// Item code to stored SRP for the second adjustment code; applied after adjustmentValues1, so
    /// its value wins for an item found in both.
    /// </summary>
    private Dictionary<string, decimal> adjustmentValues2 = new Dictionary<string, decimal>();
    /// <summary>
    /// Item code to stored SRP for the second opening code; applied to openingTable after
    /// openingValues1.
    /// </summary>
    private Dictionary<string, decimal> openingValues2 = new Dictionary<string, decimal>();
    /// <summary>
    /// Item code to value from the allocation query; applied last to openingTable rows only, so it
    /// overrides both opening dictionaries.
    /// </summary>
    private Dictionary<string, decimal> allocationValues = new Dictionary<string, decimal>();
    /// <summary>
    /// Always the first day of a month; set by InitializeForm and by SelectDateButton_Click, and
    /// passed to every date-bound query and to each saved row.
    /// </summary>
    private DateTime asOfDate;
    /// <summary>
    /// View after a load or save; MarkModified turns it into Edit, and LoadData and
    /// Form_FormClosing prompt while it is Edit (closing also prompts for Add).
    /// </summary>
    private ValueConverter.EditMode editMode;
    private string journalCode1 = string.Empty;
    private string journalCode2 = string.Empty;
    private string journalCode3 = string.Empty;
    /// <summary>
    /// Formatted from the three journal codes and inserted into the adjustment query that LoadData
    /// builds; rebuilt whenever the date changes.
    /// </summary>
    private string journalFilter = string.Empty;
    #endregion

    #region --Constructors--
    /// <summary>
    /// Passed as the final argument of the audit entry written after a successful save.
    /// </summary>
    public string operatorName = string.Empty;
    /// <summary>
    /// The services are created after InitializeComponent and all share ConfigValues.Session; the
    /// tables stay null until Form_Load runs InitializeForm.
    /// </summary>
    public AccrualForm()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        appDataService = new AppDataService(ConfigValues.Session);
        rateCache = new ExchangeRateCache(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }
    #endregion

    #region --Methods--
    /// <summary>
    /// Must run before LoadData, which adds rows to both tables and would fail on null tables.
    /// </summary>
    private void CreateTables()
    {
        openingTable = null;
        openingTable = new DataTable(StringTable.ains(1114638785));

        openingTable.Columns.Add(StringTable.ains(1114644440)); //ALOCATION KEY
        openingTable.Columns.Add(StringTable.ains(1114638846));  //IS SELLING PRICE
        openingTable.Columns.Add(StringTable.ains(1114681232)); //ITEM CODE
        openingTable.Columns.Add(StringTable.ains(1114644793)); //ITEM DESCRIPTION
        openingTable.Columns.Add(StringTable.ains(1114681173)); //UNIT OF MEASURE
        openingTable.Columns.Add(StringTable.ains(1114680047), typeof(decimal)); //QUANTITY ON HAND
        openingTable.Columns.Add(StringTable.ains(1114679962), typeof(decimal)); //SRP VALUE

        openingGrid.DataSource = openingTable;

        // Copy is taken while openingTable has no rows, so adjustmentTable starts with the same
        // columns and no rows, and later edits to one table never change the other.
        adjustmentTable = openingTable.Copy();

        adjustmentGrid.DataSource = adjustmentTable;
    }

    /// <summary>
    /// Runs once from Form_Load. It builds and binds the tables, formats the editors, sets the
    /// starting date and its labels, loads rates for that date, and builds journalFilter. All of
    /// this has to happen before the first LoadData.
    /// </summary>
    private void InitializeForm()
    {
        CreateTables();

        ValueConverter.FormatQuantity(openingQuantityEdit); ValueConverter.FormatAmountComponent(openingSrpEdit);
        ValueConverter.FormatQuantity(adjustmentQuantityEdit); ValueConverter.FormatAmountComponent(adjustmentSrpEdit);
        ValueConverter.ApplyEditorLook(openingQuantityColumn); ValueConverter.FormatAmount(openingSrpColumn);
        ValueConverter.ApplyEditorLook(adjustmentQuantityColumn); ValueConverter.FormatAmount(adjustmentSrpColumn);

        ValueConverter.FormatAmount(sellingEdit, true);
        ValueConverter.FormatAmount(availableEdit, true);

        sellingLabel.Text = StringTable.ains(1114645299) + AppSettings.LocalCurrency + StringTable.ains(1114652374);
        availableLabel.Text = StringTable.ains(1114645299) + AppSettings.LocalCurrency + StringTable.ains(1114652374);
        // Example: CumulativeYear 2023 and CumulativeMonth 4 give 1 April 2023; the day is always
        // set to 1.
        asOfDate = new DateTime(AppSettings.CumulativeYear, AppSettings.CumulativeMonth, 1);
        dateLabel.Text = StringTable.ains(1114652352) + asOfDate.ToString(StringTable.ains(1114652384)) + StringTable.ains(1114652319);
        noteLabel.Text = StringTable.ains(1114652487);

        // The two total boxes and their labels show only when the local currency equals one fixed
        // code; they are hidden otherwise, but ComputeTotals still fills them and SaveJournal
        // still compares them.
        if (AppSettings.LocalCurrency.Equals(StringTable.ains(1114679479)))
        {
            this.sellingLabel.Visible = true;
            this.availableLabel.Visible = true;
            this.sellingEdit.Visible = true;
            this.availableEdit.Visible = true;
        }
        else
        {
            this.sellingLabel.Visible = false;
            this.availableLabel.Visible = false;
            this.sellingEdit.Visible = false;
            this.availableEdit.Visible = false;
        }

        // Rates are loaded for asOfDate here because LoadData fills every row's quantity from
        // rateCache.GetRate.
        rateCache.LoadRates(asOfDate);
        journalCode1 = journalWriter.FindIisValue(StringTable.ains(1114690964));
        journalCode2 = journalWriter.FindIisValue(StringTable.ains(1114691056));
        journalCode3 = journalWriter.FindIisValue(StringTable.ains(1114691000));
        journalFilter = string.Format(StringTable.ains(1114652470), journalCode1, journalCode2, journalCode3);

        // Once hidden, the quantity columns are never made visible again by this form, not even by
        // RefreshDateInfo.
        if (!AppSettings.ForeignCurrencyEnabled)
        {
            openingQuantityColumn.Visible = false;
            adjustmentQuantityColumn.Visible = false;
        }
    }

    /// <summary>
    /// Repeats the date-dependent steps of InitializeForm after the date changes, without
    /// rebuilding the tables. The grids keep the rows and values of the previous date until Execute
    /// runs LoadData.
    /// </summary>
    private void RefreshDateInfo()
    {
        dateLabel.Text = StringTable.ains(1114652352) + asOfDate.ToString(StringTable.ains(1114652384)) + StringTable.ains(1114652319);
        noteLabel.Text = StringTable.ains(1114652487);

        if (AppSettings.LocalCurrency.Equals(StringTable.ains(1114679479)))
        {
            this.sellingLabel.Visible = true;
            this.availableLabel.Visible = true;
            this.sellingEdit.Visible = true;
            this.availableEdit.Visible = true;
        }
        else
        {
            this.sellingLabel.Visible = false;
            this.availableLabel.Visible = false;
            this.sellingEdit.Visible = false;
            this.availableEdit.Visible = false;
        }

        rateCache.LoadRates(asOfDate);
        journalCode1 = journalWriter.FindIisValue(StringTable.ains(1114690964));
        journalCode2 = journalWriter.FindIisValue(StringTable.ains(1114691056));
        journalCode3 = journalWriter.FindIisValue(StringTable.ains(1114691000));
        journalFilter = string.Format(StringTable.ains(1114652470), journalCode1, journalCode2, journalCode3);

        if (!AppSettings.ForeignCurrencyEnabled)
        {
            openingQuantityColumn.Visible = false;
            adjustmentQuantityColumn.Visible = false;
        }
    }

    private void SetControlState(bool enabled) {}

    /// <summary>
    /// Returns the stored value from adjustmentValues1 when pfx equals the first adjustment code,
    /// and from adjustmentValues2 for any other pfx; returns 0 for an unknown key, so a stored 0
    /// and a missing key look the same.
    /// </summary>
    private decimal GetAdjustmentValue(string key, string pfx)
    {
        decimal value = 0;
        decimal result = 0;

        if (pfx.Equals(StringTable.ains(1114652624)))
        {
            if (adjustmentValues1.TryGetValue(key, out value))
            {
                result = value;
            }
        }
        else
        {
            if (adjustmentValues2.TryGetValue(key, out value))
            {
                result = value;
            }
        }

        return result;
    }

    /// <summary>
    /// Same lookup as the two-argument overload, but hasChange becomes true only when the key was
    /// found, which lets callers tell a stored 0 from no entry.
    /// </summary>
    private decimal GetAdjustmentValue(string key, string pfx, ref bool hasChange)
    {
        decimal value = 0;
        decimal result = 0;

        hasChange = false;
        if (pfx.Equals(StringTable.ains(1114652624)))
        {
            if (adjustmentValues1.TryGetValue(key, out value))
            {
                result = value;
                hasChange = true;
            }
        }
        else
        {
            if (adjustmentValues2.TryGetValue(key, out value))
            {
                result = value;
                hasChange = true;
            }
        }

        return result;
    }

    /// <summary>
    /// Reads openingValues1 when pfx equals the first opening code and openingValues2 for any other
    /// pfx; returns 0 when the key is absent.
    /// </summary>
    private decimal GetOpeningValue(string key, string pfx)
    {
        decimal value = 0;
        decimal result = 0;

        if (pfx.Equals(StringTable.ains(1114652618)))
        {
            if (openingValues1.TryGetValue(key, out value))
            {
                result = value;
            }
        }
        else
        {
            if (openingValues2.TryGetValue(key, out value))
            {
                result = value;
            }
        }

        return result;
    }

    /// <summary>
    /// Sets hasChange to false first and to true only on a hit, so a caller can pass the same flag
    /// again without resetting it.
    /// </summary>
    private decimal GetOpeningValue(string key, string pfx, ref bool hasChange)
    {
        decimal value = 0;
        decimal result = 0;

        hasChange = false;
        if (pfx.Equals(StringTable.ains(1114652618)))
        {
            if (openingValues1.TryGetValue(key, out value))
            {
                result = value;
                hasChange = true;
            }
        }
        else
        {
            if (openingValues2.TryGetValue(key, out value))
            {
                result = value;
                hasChange = true;
            }
        }

        return result;
    }

    /// <summary>
    /// Reads only allocationValues; the result is 0 with hasChange false when the item has no
    /// entry.
    /// </summary>
    private decimal GetAllocationValue(string key, ref bool hasChange)
    {
        decimal value = 0;
        decimal result = 0;

        hasChange = false;
        if (allocationValues.TryGetValue(key, out value))
        {
            result = value;
            hasChange = true;
        }

        return result;
    }

    /// <summary>
    /// Runs a query bound to asOfDate and sets inventoryTable to the result before LoadData looks
    /// rows up in it.
    /// </summary>
    private void LoadInventory()
    {
        queryRunner.SetSql(StringTable.ains(1114652612));
        queryRunner.AddParameter(StringTable.ains(1114651744), asOfDate);
        inventoryTable = null; queryRunner.Query(StringTable.ains(1114638682), ref inventoryTable, true);
    }

    /// <summary>
    /// Asks for confirmation first when edits are pending, then rebuilds both grids from the
    /// database for asOfDate, applies stored values and recomputes both totals.
    /// </summary>
    private void LoadData()
    {
        // Answering No leaves the grids, their edits and editMode as they are.
        if (editMode == ValueConverter.EditMode.Edit)
        {
            if (MessageBox.Show(StringTable.ains(1114651679), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) 
                return;
        }

        // Reset before the reload so that nothing done afterwards counts as an unsaved edit.
        editMode = ValueConverter.EditMode.View;

        string strSQL = string.Empty;
        string strQry2 = string.Empty;
        
        strSQL = StringTable.ains(1114653375);
        strQry2 = StringTable.ains(1114670149) + AppSettings.LookupAccountCode2 + StringTable.ains(1114653529);

        LoadInventory();

        // read new data
        string strSQL2 = string.Empty;
        // Rows are cleared before the queries run; when a query then fails, the method returns
        // with a grid empty or partly filled, and the totals keep their previous values.
        openingTable.Rows.Clear();
        adjustmentTable.Rows.Clear();

        // The final text is formed by joining fixed parts around strSQL and strQry2, which at this
        // point holds the lookup account code.
        strQry2 = StringTable.ains(1114653522) + strSQL + StringTable.ains(1114653690) + strQry2 + StringTable.ains(1114653584);
        queryRunner.SetSql(strQry2);
        String strItemCode;
        DataRow invRows;
        string inputString;
        DataRow rowNew;
        DataTable dtTble = null;
        // A nonzero return from Query is treated as failure here, the same as elsewhere in this
        // form, and ends the load.
        if (queryRunner.Query(StringTable.ains(1114638682), ref dtTble, true) > 0) return;
        foreach (DataRow rowSrc in dtTble.Rows)
        {
            inputString = ValueConverter.ToText(rowSrc[StringTable.ains(1114681232)]);

            strItemCode = ValueConverter.ToText(rowSrc[StringTable.ains(1114681173)]);
            // Searches inventoryTable by item code; a null result leads to an SRP of 0 below.
            invRows = ValueConverter.FindRow(inventoryTable, StringTable.ains(1114681232), inputString);

            rowNew = openingTable.NewRow();
            // The key column and the item code column both receive the same code.
            rowNew[StringTable.ains(1114644440)] = inputString;
            rowNew[StringTable.ains(1114681232)] = inputString;

            rowNew[StringTable.ains(1114644793)] = ValueConverter.ToText(rowSrc[StringTable.ains(1114644793)]); //desc
            rowNew[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            rowNew[StringTable.ains(1114681173)] = strItemCode; // unit code
            // The quantity column gets the rate the cache returns for the row's unit value, taken
            // from the rates loaded for asOfDate.
            rowNew[StringTable.ains(1114680047)] = rateCache.GetRate(strItemCode); //quantity
            if (invRows == null) rowNew[StringTable.ains(1114679962)] = 0m;
            else rowNew[StringTable.ains(1114679962)] = ValueConverter.ToDecimal(invRows[StringTable.ains(1114679962)]); //srp value
            
            openingTable.Rows.Add(rowNew);
        }

        // The adjustment query combines LookupAccountCode1, aoob and journalFilter, so it depends
        // on the codes found by InitializeForm or RefreshDateInfo.
        strQry2 = StringTable.ains(1114670149) + AppSettings.LookupAccountCode1 + StringTable.ains(1114652745) + AppSettings.aoob + StringTable.ains(1114670149);
        strSQL2 = StringTable.ains(1114652740) + strQry2 + StringTable.ains(1114652913) + journalFilter + StringTable.ains(1114651914);
        queryRunner.SetSql(strSQL2);
        {
            DataTable dtTble2 = null;
            if (queryRunner.Query(StringTable.ains(1114638682), ref dtTble2, true) > 0) return;
            foreach (DataRow rowSrc in dtTble2.Rows)
            {
                inputString = ValueConverter.ToText(rowSrc[StringTable.ains(1114681232)]);

                strItemCode = ValueConverter.ToText(rowSrc[StringTable.ains(1114681173)]);
                invRows = ValueConverter.FindRow(inventoryTable, StringTable.ains(1114681232), inputString);

                rowNew = adjustmentTable.NewRow();
                rowNew[StringTable.ains(1114644440)] = inputString;
                rowNew[StringTable.ains(1114681232)] = inputString;

                rowNew[StringTable.ains(1114644793)] = ValueConverter.ToText(rowSrc[StringTable.ains(1114644793)]); //desc
                rowNew[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
                rowNew[StringTable.ains(1114681173)] = strItemCode; // unit code
                rowNew[StringTable.ains(1114680047)] = rateCache.GetRate(strItemCode); //quantity
                if (invRows == null) rowNew[StringTable.ains(1114679962)] = 0m;
                else rowNew[StringTable.ains(1114679962)] = ValueConverter.ToDecimal(invRows[StringTable.ains(1114679962)]); //srp value
                
                adjustmentTable.Rows.Add(rowNew);
            }
        }
        
        // ApplyAdjustments ends with its own ComputeTotals call, but returns before reaching it
        // when one of its queries fails; the call below still refreshes the totals in that case.
        ApplyAdjustments();

        ComputeTotals();
    }
    
    #region generic void
    /// <summary>
    /// Balances one adjustment row against the opening total and refuses to save when the two
    /// totals still differ. Otherwise it replaces the stored rows for asOfDate with every row of
    /// both tables inside one transaction, collecting any insert errors.
    /// </summary>
    private void SaveJournal()
    {
        int counter = 0;
        string strSql = string.Empty;

        int empty = 0;

        // Taken from the box ComputeTotals filled with the opening-grid total, so it reflects the
        // latest edits.
        decimal moportion = System.Convert.ToDecimal(sellingEdit.EditValue);
        decimal fsValue = 0;
        // If several adjustment rows carry this code, the last one's SRP is used; if none does,
        // fsValue stays 0.
        string aline = StringTable.ains(1114652831);
        foreach (DataRow row in adjustmentTable.Rows)
        {
            string strKey = ValueConverter.ToText(row[StringTable.ains(1114681232)]);
            if (aline.Equals(strKey))
            {
                fsValue = ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]);
            }
        }
        // Example: an opening total of 1,000.00 and an SRP of 250.00 on the first fixed row give
        // an rfValue of 750.00.
        decimal rfValue = moportion-fsValue;

        // rfValue is written as the SRP of every adjustment row with this second code, and that
        // row is then flagged.
        aline = StringTable.ains(1114652812);
        foreach (DataRow row in adjustmentTable.Rows)
        {
            string strKey = ValueConverter.ToText(row[StringTable.ains(1114681232)]);
            if (aline.Equals(strKey))
            {
                row[StringTable.ains(1114679962)] = rfValue;
                row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            }
        }

        // Recomputes availableEdit so that it includes the balancing row's new SRP before the two
        // totals are compared.
        ComputeTotals();

        decimal allocation = System.Convert.ToDecimal(availableEdit.EditValue);
        // A mismatch stops the save before any connection or transaction is opened, so nothing in
        // the database changes.
        if (moportion != allocation)
        {
            MessageBox.Show(StringTable.ains(1114651165), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            openingView.Focus();
            return;
        }

        // The clear command is run before any row is inserted, in the same transaction as every
        // insert, so a failed insert leaves what was cleared as it was.
        System.Data.Common.DbTransaction transaction = queryRunner.OpenConnection().BeginTransaction();
        // Clears the rows stored for asOfDate. It runs inside the same transaction as the inserts
        // below.
        queryRunner.SetSql(StringTable.ains(1114651356));
        queryRunner.AddParameter(StringTable.ains(1114651744), asOfDate);
        try
        {
            // If the clear fails, the transaction is disposed without a commit and the error is
            // rethrown as DatabaseException; SetupButton_Click does not catch it.
            queryRunner.Run(transaction);
        }
        catch (System.Data.Common.DbException ex)
        {
            transaction.Dispose();
            throw new DatabaseException(ex.Message, ex);
        }
        ValueConverter.SetProgress(30);


        // Each opening row becomes one insert through saveCommandText, bound to asOfDate, the
        // row's values, ChildSettings and the current time.
        foreach (DataRow row in openingTable.Rows)
        {
            counter++;
            ValueConverter.UpdateProgress((decimal)openingTable.Rows.Count, counter, 1, 50);

            queryRunner.Begin(QueryRunner.CommandKind.Text, saveCommandText);
            queryRunner.SetValue(StringTable.ains(1114681232), ValueConverter.ToText(row[StringTable.ains(1114681232)]));
            queryRunner.SetValue(StringTable.ains(1114686090), asOfDate);
            queryRunner.SetValue(StringTable.ains(1114681173), ValueConverter.ToText(row[StringTable.ains(1114681173)]));
            queryRunner.SetValue(StringTable.ains(1114680047), ValueConverter.ToDecimal(row[StringTable.ains(1114680047)]));
            queryRunner.SetValue(StringTable.ains(1114679962), ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]));
            queryRunner.SetValue(StringTable.ains(1114700191), PermissionChecker.ChildSettings);
            queryRunner.SetValue(StringTable.ains(1114681700), DateTime.Now);

            try
            {
                queryRunner.Run(transaction);
            }
            catch (System.Data.Common.DbException ex)
            {
                // The error text is kept for the final report and the loop stops at the first
                // failure; the adjustment loop below still runs in the same transaction, which is
                // not committed.
                strSql = strSql + ex.Message + StringTable.ains(1114675397);
                empty++; break;
            }
        }

        counter = 0;
        // The counter is reset so that progress for the adjustment rows is reported from the start
        // again.
        foreach (DataRow row in adjustmentTable.Rows)
        {
            counter++;
            ValueConverter.UpdateProgress((decimal)adjustmentTable.Rows.Count, counter, 50, 50);

            queryRunner.Begin(QueryRunner.CommandKind.Text, saveCommandText);
            queryRunner.SetValue(StringTable.ains(1114681232), ValueConverter.ToText(row[StringTable.ains(1114681232)]));
            queryRunner.SetValue(StringTable.ains(1114686090), asOfDate);
            queryRunner.SetValue(StringTable.ains(1114681173), ValueConverter.ToText(row[StringTable.ains(1114681173)]));
            queryRunner.SetValue(StringTable.ains(1114680047), ValueConverter.ToDecimal(row[StringTable.ains(1114680047)]));
            queryRunner.SetValue(StringTable.ains(1114679962), ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]));
            queryRunner.SetValue(StringTable.ains(1114700191), PermissionChecker.ChildSettings);
            queryRunner.SetValue(StringTable.ains(1114681700), DateTime.Now);
            try
            {
                queryRunner.Run(transaction);
            }
            catch (System.Data.Common.DbException ex)
            {
                strSql = strSql + ex.Message + StringTable.ains(1114675397);
                empty++; break;
            }
        }
        
        // The rows are kept, and the audit entry, the reload and the success message happen, only
        // when every insert succeeded; disposing the uncommitted transaction rolls it back.
        if (empty == 0)
            transaction.Commit();
        transaction.Dispose();
        // editMode is set to View before LoadData so that the reload does not ask about discarding
        // edits; the reload then shows what was saved.
        if (empty == 0)
        {
            NoOpHelper.WriteAudit(NoOpHelper.AuditAction3.Update, string.Empty, StringTable.ains(1114651362), string.Empty, string.Empty, string.Empty, NoOpHelper.AuditSource.Transaction, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, operatorName);
            ValueConverter.SetProgress(100); editMode = ValueConverter.EditMode.View;
            
            LoadData();
            MessageBox.Show(StringTable.ains(1114651266), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else
        {
            // Reports every collected error message together; the grids keep their unsaved values,
            // but editMode is View, so closing and reloading no longer prompt.
            editMode = ValueConverter.EditMode.View;
            ErrorReporter.Show(StringTable.ains(1114651296), strSql);
        }
    }

    /// <summary>
    /// Reloads the five stored-value dictionaries for asOfDate and writes their values into the SRP
    /// column of matching rows, flagging each changed row. Rows with no stored value keep the SRP
    /// they have. The Clear button also calls this, which overwrites grid edits that have stored
    /// values.
    /// </summary>
    private void ApplyAdjustments()
    {
        bool hasChange = false;

        DataTable dtTble = null;
        string strSQL = string.Empty;

        strSQL = string.Empty;
        dtTble = null;

        // The setting chooses which of two query texts supplies the allocation values.
        if (AppSettings.UseRelatedPostingAccount)
        {
            strSQL = StringTable.ains(1114651467);
        }
        else
        {
            strSQL = StringTable.ains(1114650748);
        }
        
        queryRunner.SetSql(strSQL);
        queryRunner.AddParameter(StringTable.ains(1114650975), asOfDate);
        // On failure the method returns before clearing anything, so the dictionaries keep their
        // old contents and no row changes.
        if (queryRunner.Query(StringTable.ains(1114638682), ref dtTble, true) > 0) return;

        // Rebuilt from scratch for every call; Dictionary.Add throws ArgumentException if the
        // query returns the same item twice.
        allocationValues.Clear();
        foreach (DataRow row in dtTble.Rows)
        {
            allocationValues.Add(ValueConverter.ToText(row[StringTable.ains(1114650956)]), ValueConverter.ToDecimal(row[StringTable.ains(1114650993)]));
        }

        dtTble = null;

        strSQL = StringTable.ains(1114650987);
        strSQL = strSQL + StringTable.ains(1114683342);
        strSQL = strSQL + StringTable.ains(1114654225);

        queryRunner.SetSql(strSQL);
        queryRunner.AddParameter(StringTable.ains(1114650975), asOfDate);
        if (queryRunner.Query(StringTable.ains(1114638682), ref dtTble, true) > 0) return;
        
        // All four dictionaries are emptied together, and each result row goes to the one matching
        // its operation code; rows with any other code are ignored.
        adjustmentValues1.Clear(); openingValues1.Clear(); adjustmentValues2.Clear(); openingValues2.Clear();
        string strOpr;
        foreach (DataRow row in dtTble.Rows)
        {
            strOpr = ValueConverter.ToText(row[StringTable.ains(1114687429)]);
            if (strOpr.Equals(StringTable.ains(1114652624)))
            {
                adjustmentValues1.Add(ValueConverter.ToText(row[StringTable.ains(1114654508)]), ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]));
            }
            else if (strOpr.Equals(StringTable.ains(1114652618)))
            {
                openingValues1.Add(ValueConverter.ToText(row[StringTable.ains(1114654508)]), ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]));
            }
            else if (strOpr.Equals(StringTable.ains(1114654685)))
            {
                adjustmentValues2.Add(ValueConverter.ToText(row[StringTable.ains(1114654508)]), ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]));
            }
            else if (strOpr.Equals(StringTable.ains(1114654665)))
            {
                openingValues2.Add(ValueConverter.ToText(row[StringTable.ains(1114654508)]), ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]));
            }
        }
       
        //merge srp
        string strItem;
        hasChange = false;
        // Three lookups run in order, each overwriting the previous one: openingValues1,
        // openingValues2, then allocationValues. Example: an item stored as 10 in openingValues1
        // and 12 in allocationValues ends with an SRP of 12.
        foreach (DataRow row in openingTable.Rows)
        {
            hasChange = false;
            strItem = ValueConverter.ToText(row[StringTable.ains(1114681232)]);
            decimal valueAE = GetOpeningValue(strItem, StringTable.ains(1114652618), ref hasChange);
            if (hasChange)
            {
                row[StringTable.ains(1114679962)] = valueAE;
                row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            }
            
            hasChange = false;
            // The second opening code differs from the first, so GetOpeningValue reads
            // openingValues2 for this call.
            decimal valueAF = GetOpeningValue(strItem, StringTable.ains(1114654665), ref hasChange);
            if (hasChange)
            {
                row[StringTable.ains(1114679962)] = valueAF;
                row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            }
            
            hasChange = false;
            decimal valueASM = GetAllocationValue(strItem, ref hasChange);
            if (hasChange)
            {
                row[StringTable.ains(1114679962)] = valueASM;
                row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            }
        }

        // Adjustment rows take values from adjustmentValues1 and then adjustmentValues2;
        // allocation values are never applied to this table.
        foreach (DataRow row in adjustmentTable.Rows)
        {
            hasChange = false;
            strItem = ValueConverter.ToText(row[StringTable.ains(1114681232)]);
            decimal valueAE = GetAdjustmentValue(strItem, StringTable.ains(1114652624), ref hasChange);
            if (hasChange)
            {
                row[StringTable.ains(1114679962)] = valueAE;
                row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            }

            hasChange = false;
            decimal valueAF = GetAdjustmentValue(strItem, StringTable.ains(1114654685), ref hasChange);
            if (hasChange)
            {
                row[StringTable.ains(1114679962)] = valueAF;
                row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            }
        }

        ComputeTotals();
    }

    /// <summary>
    /// Only View and Delete switch to Edit; Add and Edit stay as they are.
    /// </summary>
    private void MarkModified()
    {
        if (editMode == ValueConverter.EditMode.View || editMode == ValueConverter.EditMode.Delete)
        {
            editMode = ValueConverter.EditMode.Edit; SetControlState(false);
        }
    }
    #endregion
    #endregion

    #region --Event Subroutines--
    /// <summary>
    /// Keeps the two grids the same width; an 822-pixel container puts the splitter at 411. Any
    /// exception during resizing is ignored.
    /// </summary>
    private void Form_Resize(object sender, EventArgs e) {
        try
        {
            splitContainer.SplitterPosition = System.Convert.ToInt32(splitContainer.Width / 2);   
        }

        catch (Exception) { } 
    }
    /// <summary>
    /// InitializeForm has to come first because LoadData needs the tables, rates and journalFilter
    /// it prepares.
    /// </summary>
    private void Form_Load(object sender, EventArgs e)
    {
        InitializeForm();
        LoadData();
        editMode = ValueConverter.EditMode.View;
        ValueConverter.ApplyButtonLook(buttonPanel); ValueConverter.ApplyButtonLook(setupButton); ValueConverter.ApplyButtonLook(executeButton); ValueConverter.ApplyButtonLook(clearButton); ValueConverter.ApplyButtonLook(closeButton); ValueConverter.ApplyButtonLook(selectDateButton);
        
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        this.Close();
    }
    #endregion

    /// <summary>
    /// Each line is rounded to TotalRoundingDecimals places before it is added, and the sum is then rounded to MoneyRoundingDecimals
    /// places. Math.Round rounds half to even; with TotalRoundingDecimals = 2, 2.465 becomes 2.46 and 2.475 becomes
    /// 2.48.
    /// </summary>
    private void ComputeTotals()
    {
        // rateMode is looked up once per call. One name, or an empty one, multiplies SRP by
        // quantity; a second name divides SRP by quantity; any other name leaves every line at 0.
        // Example: SRP 2.5 with quantity 4 gives 10 when multiplying, and 0.625 when dividing,
        // which rounds to 0.62 at two places. In the dividing case a zero quantity throws
        // DivideByZeroException.
        string rateMode;
        decimal quantity = 0;
        decimal srpValue = 0;
        decimal lineValue = 0;
        decimal total = 0;
        
        rateMode = appDataService.GetCurrencyName(AppSettings.LocalCurrency);
        foreach (DataRow row in openingTable.Rows)
        {
            lineValue = 0;
            quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114680047)]);
            srpValue = ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]);
            if (rateMode.Equals(StringTable.ains(1114685032)) || rateMode.Equals(string.Empty))
            {
                lineValue = srpValue * quantity;
            }
            else if (rateMode.Equals(StringTable.ains(1114687462)))
            {
                lineValue = srpValue / quantity;
            }
            total = total + Math.Round(lineValue, AppSettings.TotalRoundingDecimals);
        }

        // SaveJournal reads this value back as the opening total.
        sellingEdit.EditValue = Math.Round(total, AppSettings.MoneyRoundingDecimals);

        total = 0;
        foreach (DataRow row in adjustmentTable.Rows)
        {
            lineValue = 0;
            quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114680047)]);
            srpValue = ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]);
            if (rateMode.Equals(StringTable.ains(1114685032)) || rateMode.Equals(string.Empty))
            {
                lineValue = srpValue * quantity;
            }
            else if (rateMode.Equals(StringTable.ains(1114687462)))
            {
                lineValue = srpValue / quantity;
            }
            total = total + Math.Round(lineValue, AppSettings.TotalRoundingDecimals);
        }
        // SaveJournal compares this value with sellingEdit before it saves.
        availableEdit.EditValue = Math.Round(total, AppSettings.MoneyRoundingDecimals);
    }

    /// <summary>
    /// With unsaved edits, Yes and Cancel both keep the form open, and only No discards the edits
    /// and lets it close. The status text is cleared only when closing goes ahead.
    /// </summary>
    private void Form_FormClosing(object sender, FormClosingEventArgs e)
    {
        if ((editMode == ValueConverter.EditMode.Edit) || (editMode == ValueConverter.EditMode.Add))
        {
            DialogResult result = MessageBox.Show(string.Format(StringTable.ains(1114654661), string.Empty), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
            else if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            else if (result == DialogResult.No)
            {
                editMode = ValueConverter.EditMode.View;
            }
        }

        ValueConverter.ShowStatus(UiHelper.EmptyText);
    }

    /// <summary>
    /// When the row's unit value equals the local currency code, its quantity is forced to 1. If
    /// reading the cell fails, the empty string is kept and no match occurs.
    /// </summary>
    private void OpeningView_ValidateRow(object sender, ValidateRowEventArgs e)
    {
        string strItemCode = string.Empty;
        try
        {
            strItemCode = System.Convert.ToString(openingView.GetRowCellValue(e.RowHandle, StringTable.ains(1114681173)));
        }
        catch (Exception) { }

        if (strItemCode.Equals(AppSettings.LocalCurrency))
        {
            openingView.SetRowCellValue(e.RowHandle, StringTable.ains(1114680047), 1);
        }
    }

    /// <summary>
    /// Every cell edit recomputes both totals and marks the form as edited.
    /// </summary>
    private void OpeningView_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        ComputeTotals(); MarkModified();
    }

    /// <summary>
    /// Same rule as OpeningView_ValidateRow, applied to adjustment rows.
    /// </summary>
    private void AdjustmentView_ValidateRow(object sender, ValidateRowEventArgs e)
    {
        string strItemCode = string.Empty;
        try
        {
            strItemCode = System.Convert.ToString(adjustmentView.GetRowCellValue(e.RowHandle, StringTable.ains(1114681173)));
        }
        catch (Exception) { }

        if (strItemCode.Equals(AppSettings.LocalCurrency))
        {
            adjustmentView.SetRowCellValue(e.RowHandle, StringTable.ains(1114680047), 1);
        }
    }

    private void AdjustmentView_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        ComputeTotals(); MarkModified();
    }

    /// <summary>
    /// Progress is hidden before the save starts; a DatabaseException thrown by the clear step
    /// passes out of this handler.
    /// </summary>
    private void SetupButton_Click(object sender, EventArgs e) 
    {
        ValueConverter.HideProgress();
        SaveJournal();
        ValueConverter.SetActivity();
    }

    /// <summary>
    /// Reloads for the current asOfDate, asking first when edits are pending.
    /// </summary>
    private void ExecuteButton_Click(object sender, EventArgs e) {
        LoadData();
    }

    /// <summary>
    /// Re-applies stored values without asking and without changing editMode.
    /// </summary>
    private void ClearButton_Click(object sender, EventArgs e) {
        ApplyAdjustments();
    }

    /// <summary>
    /// Turns off the grid's context menu for both views.
    /// </summary>
    private void OpeningView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) {
        e.Allow = false;
    }

    private void AdjustmentView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) {
        e.Allow = false;
    }

    /// <summary>
    /// The picker starts at the first day of the current period month. Only when ShowPicker returns
    /// 0 does asOfDate take the value from ajov and the labels, rates and filter get refreshed; the
    /// grids are reloaded only when Execute is pressed.
    /// </summary>
    private void SelectDateButton_Click(object sender, EventArgs e)
    {
        DateTime goDate = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
        MonthPicker xform = new MonthPicker();
        xform.ajou(goDate);

        if (xform.ShowPicker() == 0)
        {
            asOfDate = xform.ajov();
            RefreshDateInfo();
        }
    }
}
