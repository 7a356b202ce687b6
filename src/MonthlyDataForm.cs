/// <summary>
/// Shows, for one month, two lists of account rows side by side, each in a grid bound to its own
/// DataTable with the same columns. LoadData rebuilds both tables from account queries and the
/// amounts saved for the period, then CalculateValues overwrites the amounts of rows that have
/// computed values, and UpdateTotals sums each side into its total box. Grid edits recompute the
/// totals and set editMode to Edit, so a reload or a close asks before dropping the changes.
/// SaveData accepts the month only when both totals are equal: it replaces the period's saved rows
/// inside one transaction and then reloads. Changing the month reruns the period setup and the load
/// for the month that was picked.
/// </summary>
public sealed class MonthlyDataForm : DevExpress.XtraEditors.XtraForm

{
  // Dependencies
  private QueryRunner queryRunner;
  /// <summary>
  /// Used here only to look up the three account codes that make up accountFilter.
  /// </summary>
  private JournalWriter3 journalWriter;
  /// <summary>
  /// Supplies the base currency's name, which decides in UpdateTotals whether amounts are
  /// multiplied or divided by the rate.
  /// </summary>
  private AppDataService appData;
  /// <summary>
  /// Reloaded for the period in InitializeForm and in RefreshPeriod.
  /// </summary>
  private ExchangeRateCache rateCache;
  private PriceCalculator3 priceCalculator;

  private System.Data.DataTable leftTable;
  private System.Data.DataTable rightTable;
  /// <summary>
  /// Rows already saved for the period, filled by LoadSavedValues and searched by code when
  /// LoadData seeds each row's amount.
  /// </summary>
  private System.Data.DataTable savedTable;
  /// <summary>
  /// One insert statement serves both sides, so left and right rows are written by the same command
  /// text with the same parameters.
  /// </summary>
  private string insertSql = StringTable.Get(1114652197);
  /// <summary>
  /// The four type dictionaries map a code to a computed amount; CalculateValues clears them and
  /// refills them from one query, splitting its rows by their type column.
  /// </summary>
  private System.Collections.Generic.Dictionary<string, decimal> rightPrimaryValues = new System.Collections.Generic.Dictionary<string, decimal>();
  private System.Collections.Generic.Dictionary<string, decimal> leftPrimaryValues = new System.Collections.Generic.Dictionary<string, decimal>();
  private System.Collections.Generic.Dictionary<string, decimal> rightSecondaryValues = new System.Collections.Generic.Dictionary<string, decimal>();
  private System.Collections.Generic.Dictionary<string, decimal> leftSecondaryValues = new System.Collections.Generic.Dictionary<string, decimal>();
  /// <summary>
  /// Per-code values from the first query in CalculateValues; they are added only into left rows.
  /// </summary>
  private System.Collections.Generic.Dictionary<string, decimal> leftSummaryValues = new System.Collections.Generic.Dictionary<string, decimal>();
  private string accountCode1 = string.Empty;
  private string accountCode2 = string.Empty;
  private string accountCode3 = string.Empty;
  /// <summary>
  /// Built from the three account codes and placed inside both account queries in LoadData.
  /// </summary>
  private string accountFilter = string.Empty;
  /// <summary>
  /// First day of the month being shown; every query and insert in this form is keyed on it.
  /// </summary>
  private System.DateTime period;
  /// <summary>
  /// True only after a LoadData that ran to its end; SaveData does nothing while it is false.
  /// </summary>
  private bool dataLoaded = false;
  /// <summary>
  /// Becomes Edit after a grid change; LoadData then asks before discarding, and OnFormClosing asks
  /// when it is Edit or Baru.
  /// </summary>
  private ValueConverter.EditMode editMode;
  /// <summary>
  /// Passed through to the audit entry that is written after a successful save.
  /// </summary>
  public string operatorName = string.Empty;

  /// <summary>
  /// Every helper gets the shared session from ConfigValues; no data is loaded until the form's
  /// Load event.
  /// </summary>
  public MonthlyDataForm()
  : base()
  {
    InitializeComponent();
    queryRunner = new QueryRunner(ConfigValues.Session);
    journalWriter = new JournalWriter3();
    appData = new AppDataService(ConfigValues.Session);
    rateCache = new ExchangeRateCache(ConfigValues.Session);
    priceCalculator = new PriceCalculator3(ConfigValues.Session);
  }

  /// <summary>
  /// Defines seven columns, and only rate and amount are typed decimal so that sums and rounding
  /// work on them, while the others default to string. rightTable is copied from leftTable while it
  /// is still empty, so both sides share the column names that every row access uses, and each grid
  /// binds to its own table.
  /// </summary>
  private void CreateTables()
  {
    leftTable = null;
    leftTable = new System.Data.DataTable(StringTable.Get(1114638785));
    leftTable.Columns.Add(StringTable.Get(1114644440));
    leftTable.Columns.Add(StringTable.Get(1114638846));
    leftTable.Columns.Add(StringTable.Get(1114681232));
    leftTable.Columns.Add(StringTable.Get(1114644793));
    leftTable.Columns.Add(StringTable.Get(1114681173));
    leftTable.Columns.Add(StringTable.Get(1114680047), typeof(decimal));
    leftTable.Columns.Add(StringTable.Get(1114679962), typeof(decimal));

    leftGrid.DataSource = leftTable;

    rightTable = leftTable.Copy();
    rightGrid.DataSource = rightTable;
  }

  /// <summary>
  /// Must run before the first LoadData, because LoadData clears the tables that CreateTables
  /// makes. The period starts on day 1 of the year and month in AppSettings.
  /// </summary>
  private void InitializeForm()
  {
    CreateTables();

    ValueConverter.FormatRateEdit(leftRateEdit);
    ValueConverter.FormatAmountEdit(leftAmountEdit);
    ValueConverter.FormatRateEdit(rightRateEdit);
    ValueConverter.FormatAmountEdit(rightAmountEdit);
    ValueConverter.FormatRateColumn(leftRateColumn);
    ValueConverter.FormatAmountColumn(leftAmountColumn);
    ValueConverter.FormatRateColumn(rightRateColumn);
    ValueConverter.FormatAmountColumn(rightAmountColumn);

    ValueConverter.FormatTotalEdit(leftTotalEdit, true);
    ValueConverter.FormatTotalEdit(rightTotalEdit, true);

    leftTotalLabel.Text = StringTable.Get(1114645299) + AppSettings.BaseCurrency + StringTable.Get(1114652374);
    rightTotalLabel.Text = StringTable.Get(1114645299) + AppSettings.BaseCurrency + StringTable.Get(1114652374);

    period = new System.DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);

    periodLabel.Text = StringTable.Get(1114652352) + period.ToString(StringTable.Get(1114652384)) + StringTable.Get(1114652319);
    noteLabel.Text = StringTable.Get(1114652487);

    // The total boxes and labels show only when the base currency equals one configured code, but
    // SaveData compares the totals even while they are hidden.
    if (AppSettings.BaseCurrency.Equals(StringTable.Get(1114679479)))
    {
      leftTotalLabel.Visible = true;
      rightTotalLabel.Visible = true;
      leftTotalEdit.Visible = true;
      rightTotalEdit.Visible = true;
    }
    else
    {
      leftTotalLabel.Visible = false;
      rightTotalLabel.Visible = false;
      leftTotalEdit.Visible = false;
      rightTotalEdit.Visible = false;
    }

    rateCache.LoadRates(period);
    // The three codes are looked up again on every setup, so accountFilter follows whatever
    // FindIisValue returns at that time.
    accountCode1 = journalWriter.FindIisValue(StringTable.Get(1114690964));
    accountCode2 = journalWriter.FindIisValue(StringTable.Get(1114691056));
    accountCode3 = journalWriter.FindIisValue(StringTable.Get(1114691000));
    accountFilter = string.Format(StringTable.Get(1114652470), accountCode1, accountCode2, accountCode3);

    // Hiding changes only the display; every row still carries a rate, and SaveData writes it.
    if (!AppSettings.UseMultiCurrency)
    {
      leftRateColumn.Visible = false;
      rightRateColumn.Visible = false;
    }
  }

  /// <summary>
  /// Repeats the period setup of InitializeForm, but uses the period that OnChangePeriodClick has
  /// just set instead of the one in AppSettings. It does not rebuild the tables, and it finishes by
  /// reloading the rows.
  /// </summary>
  private void RefreshPeriod()
  {
    periodLabel.Text = StringTable.Get(1114652352) + period.ToString(StringTable.Get(1114652384)) + StringTable.Get(1114652319);
    noteLabel.Text = StringTable.Get(1114652487);

    if (AppSettings.BaseCurrency.Equals(StringTable.Get(1114679479)))
    {
      leftTotalLabel.Visible = true;
      rightTotalLabel.Visible = true;
      leftTotalEdit.Visible = true;
      rightTotalEdit.Visible = true;
    }
    else
    {
      leftTotalLabel.Visible = false;
      rightTotalLabel.Visible = false;
      leftTotalEdit.Visible = false;
      rightTotalEdit.Visible = false;
    }

    rateCache.LoadRates(period);
    accountCode1 = journalWriter.FindIisValue(StringTable.Get(1114690964));
    accountCode2 = journalWriter.FindIisValue(StringTable.Get(1114691056));
    accountCode3 = journalWriter.FindIisValue(StringTable.Get(1114691000));
    accountFilter = string.Format(StringTable.Get(1114652470), accountCode1, accountCode2, accountCode3);

    if (!AppSettings.UseMultiCurrency)
    {
      leftRateColumn.Visible = false;
      rightRateColumn.Visible = false;
    }

    LoadData();
  }

  private void SetEditing(bool enabled)
  {
  }

  /// <summary>
  /// Any type other than the right primary code reads the right secondary dictionary; a code
  /// missing from the chosen dictionary gives 0.
  /// </summary>
  private decimal GetRightValue(string code, string type)
  {
    decimal value = 0;
    decimal result = 0;

    if (type.Equals(StringTable.Get(1114652624)))
    {
      if (rightPrimaryValues.TryGetValue(code, out value))
        result = value;
    }
    else
    {
      if (rightSecondaryValues.TryGetValue(code, out value))
        result = value;
    }

    return result;
  }

  /// <summary>
  /// Same lookup, but found tells a missing code apart from a stored 0, which CalculateValues needs
  /// in order to decide whether to overwrite a row.
  /// </summary>
  private decimal GetRightValue(string code, string type, ref bool found)
  {
    decimal value = 0;
    decimal result = 0;

    found = false;

    if (type.Equals(StringTable.Get(1114652624)))
    {
      if (rightPrimaryValues.TryGetValue(code, out value))
      {
        result = value;
        found = true; // Berarti ada
      }
    }
    else
    {
      if (rightSecondaryValues.TryGetValue(code, out value))
      {
        result = value;
        found = true; // Berarti ada
      }
    }

    return result;
  }

  /// <summary>
  /// Mirrors GetRightValue for the left dictionaries and is keyed on the left primary type code;
  /// any other type reads the left secondary dictionary.
  /// </summary>
  private decimal GetLeftValue(string code, string type)
  {
    decimal value = 0;
    decimal result = 0;

    if (type.Equals(StringTable.Get(1114652618)))
    {
      if (leftPrimaryValues.TryGetValue(code, out value))
        result = value;
    }
    else
    {
      if (leftSecondaryValues.TryGetValue(code, out value))
        result = value;
    }

    return result;
  }

  private decimal GetLeftValue(string code, string type, ref bool found)
  {
    decimal value = 0;
    decimal result = 0;

    found = false;

    if (type.Equals(StringTable.Get(1114652618)))
    {
      if (leftPrimaryValues.TryGetValue(code, out value))
      {
        result = value;
        found = true; // Berarti ada
      }
    }
    else
    {
      if (leftSecondaryValues.TryGetValue(code, out value))
      {
        result = value;
        found = true; // Berarti ada
      }
    }

    return result;
  }

  /// <summary>
  /// Reads only leftSummaryValues; found stays false when the code has no summary value.
  /// </summary>
  private decimal GetSummaryValue(string code, ref bool found)
  {
    decimal value = 0;
    decimal result = 0;

    found = false;

    if (leftSummaryValues.TryGetValue(code, out value))
    {
      result = value;
      found = true; // Berarti ada
    }

    return result;
  }

  /// <summary>
  /// Replaces savedTable with the rows saved for the current period; LoadData calls it before it
  /// seeds any amount.
  /// </summary>
  private void LoadSavedValues()
  {
    queryRunner.SetQuery(StringTable.Get(1114652612));
    queryRunner.AddQueryParameter(StringTable.Get(1114651744), period);
    savedTable = null;
    queryRunner.Fill(StringTable.Get(1114638682), ref savedTable, true);
  }

  /// <summary>
  /// Confirms before discarding edits, then rebuilds both sides with one row per account from each
  /// query, a rate of 1, and the saved amount for that code or 0. Both sides search the same
  /// savedTable by the code column. Afterwards CalculateValues may overwrite amounts, and the
  /// totals are refreshed.
  /// </summary>
  private void LoadData()
  {
    System.Data.DataRow leftRow;
    System.Data.DataRow rightRow;
    string sql = string.Empty;

    // Answering No keeps the edited rows and leaves editMode as Edit.
    if (editMode == ValueConverter.EditMode.Edit)
      if (System.Windows.Forms.MessageBox.Show(StringTable.Get(1114651679), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
        return;

    // Reset before reloading, so this reload and any later one start without pending edits.
    editMode = ValueConverter.EditMode.ReadOnly;

    LoadSavedValues();

    // Cleared before the tables are emptied, so a query that fails below leaves SaveData disabled.
    dataLoaded = false;
    leftTable.Rows.Clear();
    rightTable.Rows.Clear();

    // The account filter sits between two fixed parts of the query text; the right side uses a
    // different first part with the same ending.
    sql = StringTable.Get(1114651840) + accountFilter + StringTable.Get(1114651914);
    queryRunner.SetQuery(sql);

    string code;
    string currency;
    System.Data.DataRow savedLeftRow;
    System.Data.DataRow savedRightRow;
    System.Data.DataTable result = null;
    // A nonzero return from Fill ends the load here, after both tables were cleared. The grids
    // stay empty, and CalculateValues and UpdateTotals do not run, so the totals keep their old
    // values; dataLoaded stays false, so SaveData writes nothing.
    if (queryRunner.Fill(StringTable.Get(1114638682), ref result, true) > 0) return;

    foreach (System.Data.DataRow row in result.Rows)
    {
      code = ValueConverter.ToStr(row[StringTable.Get(1114681232)]);
      currency = ValueConverter.ToStr(row[StringTable.Get(1114681173)]);

      // A code with no saved row starts at 0.
      savedLeftRow = ValueConverter.FindRow(savedTable, StringTable.Get(1114681232), code);

      leftRow = leftTable.NewRow();
      leftRow[StringTable.Get(1114644440)] = code;
      leftRow[StringTable.Get(1114681232)] = code;
      leftRow[StringTable.Get(1114644793)] = ValueConverter.ToStr(row[StringTable.Get(1114644793)]);
      leftRow[StringTable.Get(1114651939)] = StringTable.Get(1114642200);
      leftRow[StringTable.Get(1114681173)] = currency;
      // The rate starts at 1, so UpdateTotals counts the amount unchanged under either formula,
      // since amount × 1 and amount ÷ 1 are equal.
      leftRow[StringTable.Get(1114680047)] = 1;
      if (savedLeftRow == null)
        leftRow[StringTable.Get(1114679962)] = new decimal(0);
      else
        leftRow[StringTable.Get(1114679962)] = ValueConverter.ToDecimal(savedLeftRow[StringTable.Get(1114679962)]);
      leftTable.Rows.Add(leftRow);
    }

    sql = StringTable.Get(1114652112) + accountFilter + StringTable.Get(1114651914);
    queryRunner.SetQuery(sql);

    result = null;
    if (queryRunner.Fill(StringTable.Get(1114638682), ref result, true) > 0) return;

    foreach (System.Data.DataRow row in result.Rows)
    {
      code = ValueConverter.ToStr(row[StringTable.Get(1114681232)]);
      currency = ValueConverter.ToStr(row[StringTable.Get(1114681173)]);

      savedRightRow = ValueConverter.FindRow(savedTable, StringTable.Get(1114681232), code);

      rightRow = rightTable.NewRow();
      rightRow[StringTable.Get(1114644440)] = code;
      rightRow[StringTable.Get(1114681232)] = code;
      rightRow[StringTable.Get(1114644793)] = ValueConverter.ToStr(row[StringTable.Get(1114644793)]);
      rightRow[StringTable.Get(1114651939)] = StringTable.Get(1114642200);
      rightRow[StringTable.Get(1114681173)] = currency;
      rightRow[StringTable.Get(1114680047)] = 1;
      if (savedRightRow == null)
        rightRow[StringTable.Get(1114679962)] = new decimal(0);
      else
        rightRow[StringTable.Get(1114679962)] = ValueConverter.ToDecimal(savedRightRow[StringTable.Get(1114679962)]);
      rightTable.Rows.Add(rightRow);
    }

    // Computed values replace saved amounts only for codes that have them, so every other row
    // keeps what was saved.
    CalculateValues();

    // Also needed because CalculateValues returns before its own UpdateTotals when one of its
    // queries fails; this call still totals the freshly loaded rows.
    UpdateTotals(); // Total perolehan
    dataLoaded = true;
  }

  /// <summary>
  /// Saves only when the data is loaded and both totals match; for example, 1500.00 on the left and
  /// 1500.01 on the right blocks the save with a warning and puts focus on the left grid.
  /// </summary>
  private void SaveData()
  {
    int index = 0;
    string errors = string.Empty;
    int errorCount = 0;
    index = 0;

    if (!dataLoaded)
      return;

    // These are the values UpdateTotals last placed in the boxes, already rounded to
    // TotalDecimals, so the comparison is exact on those rounded figures.
    decimal leftTotal = System.Convert.ToDecimal(leftTotalEdit.EditValue);
    decimal rightTotal = System.Convert.ToDecimal(rightTotalEdit.EditValue);

    if (leftTotal != rightTotal)
    {
      System.Windows.Forms.MessageBox.Show(StringTable.Get(1114651165), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
      leftGridView.Focus();
      return;
    }

    // The delete and both sides' inserts share one transaction, so a failed insert leaves the
    // period's saved rows as they were.
    System.Data.Common.DbTransaction transaction = queryRunner.OpenConnection().BeginTransaction();
    queryRunner.SetQuery(StringTable.Get(1114651356));
    queryRunner.AddQueryParameter(StringTable.Get(1114651744), period);
    try
    {
      // A failed delete disposes the transaction and throws DatabaseException, so no insert runs
      // and editMode and the grids stay as they were.
      queryRunner.Run(transaction);
    }
    catch (System.Data.Common.DbException ex)
    {
      transaction.Dispose();
      throw new DatabaseException(ex.Message, ex);
    }

    // Progress is set to 30 once the delete has run; each loop below passes its own pair of
    // progress arguments.
    ValueConverter.SetProgress(30);

    // Every row is inserted, including rows whose amount is 0.
    foreach (System.Data.DataRow row in leftTable.Rows)
    {
      index = index + 1;
      ValueConverter.ReportProgress(leftTable.Rows.Count, index, 1, 50);

      // The command and its parameters are set again for each row before it runs in the shared
      // transaction.
      queryRunner.SetCommand(QueryRunner.CommandKind.Text, insertSql);
      queryRunner.AddParameter(StringTable.Get(1114681232), ValueConverter.ToStr(row[StringTable.Get(1114681232)]));
      queryRunner.AddParameter(StringTable.Get(1114686090), period);
      queryRunner.AddParameter(StringTable.Get(1114681173), ValueConverter.ToStr(row[StringTable.Get(1114681173)]));
      queryRunner.AddParameter(StringTable.Get(1114680047), ValueConverter.ToDecimal(row[StringTable.Get(1114680047)]));
      queryRunner.AddParameter(StringTable.Get(1114679962), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
      // Each row records the signed-in user name and the current time.
      queryRunner.AddParameter(StringTable.Get(1114700191), PermissionChecker.UserName);
      queryRunner.AddParameter(StringTable.Get(1114681700), System.DateTime.Now);

      try
      {
        queryRunner.Run(transaction);
      }
      catch (System.Data.Common.DbException ex)
      {
        errors = errors + ex.Message + StringTable.Get(1114675397);
        errorCount = errorCount + 1;
        // A failure stops only this side's loop, and the right-side loop below still runs. Any
        // counted error then rolls back the delete and every insert, skips the audit entry and the
        // reload, and the grids keep their edited values.
        break;
      }
    }

    index = 0;
    // Runs even after a left-side failure; its errors add to the same message text and the same
    // count.
    foreach (System.Data.DataRow row in rightTable.Rows)
    {
      index = index + 1;
      ValueConverter.ReportProgress(rightTable.Rows.Count, index, 50, 50);

      queryRunner.SetCommand(QueryRunner.CommandKind.Text, insertSql);
      queryRunner.AddParameter(StringTable.Get(1114681232), ValueConverter.ToStr(row[StringTable.Get(1114681232)]));
      queryRunner.AddParameter(StringTable.Get(1114686090), period);
      queryRunner.AddParameter(StringTable.Get(1114681173), ValueConverter.ToStr(row[StringTable.Get(1114681173)]));
      queryRunner.AddParameter(StringTable.Get(1114680047), ValueConverter.ToDecimal(row[StringTable.Get(1114680047)]));
      queryRunner.AddParameter(StringTable.Get(1114679962), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
      queryRunner.AddParameter(StringTable.Get(1114700191), PermissionChecker.UserName);
      queryRunner.AddParameter(StringTable.Get(1114681700), System.DateTime.Now);

      try
      {
        queryRunner.Run(transaction);
      }
      catch (System.Data.Common.DbException ex)
      {
        errors = errors + ex.Message + StringTable.Get(1114675397);
        errorCount = errorCount + 1;
        break;
      }
    }

    // The rows are kept, and the audit entry and the reload happen, only when both sides were
    // written without an error; disposing the uncommitted transaction rolls it back.
    if (errorCount == 0)
      transaction.Commit();
    transaction.Dispose();
    if (errorCount == 0)
    {
      NoOpHelper.WriteAudit(NoOpHelper.AuditAction3.Edit, string.Empty, StringTable.Get(1114651362), string.Empty, string.Empty, string.Empty, NoOpHelper.AuditSource.Sukses, PermissionChecker.UserName, AppSettings.BranchId, ValueConverter.GetComputerName(), AppSettings.CompanyName, System.DateTime.Now, AppInfo.ProductName, System.Windows.Forms.Application.ProductVersion, operatorName);

      ValueConverter.SetProgress(100);
      // Set to ReadOnly before LoadData, so the reload does not ask to discard the edits that were
      // just saved.
      editMode = ValueConverter.EditMode.ReadOnly;
      LoadData();

      System.Windows.Forms.MessageBox.Show(StringTable.Get(1114651266), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
    }
    else
    {
      // ReadOnly here too, so a later reload or close does not ask before dropping the unsaved
      // grid values.
      editMode = ValueConverter.EditMode.ReadOnly;
      ErrorReporter.Show(StringTable.Get(1114651296), errors);
    }
  }

  /// <summary>
  /// Runs two queries for the period and overwrites the amount of each row that has at least one
  /// computed value with their sum, also setting its rate to 1 and its flag. For example, a left
  /// code with a primary value of 200, no secondary value and a summary of 50 gets 250, while a
  /// right code with neither value keeps its amount. If either query fails, the method returns
  /// without touching rows or totals.
  /// </summary>
  private void CalculateValues()
  {
    string sql;
    string type;
    decimal total;
    System.Data.DataTable result = null;
    sql = string.Empty;
    result = null;

    // AppSettings.UseAlternateQuery chooses which of two query texts supplies the summary values.
    if (AppSettings.UseAlternateQuery)
      sql = StringTable.Get(1114651467);
    else
      sql = StringTable.Get(1114650748);

    queryRunner.SetQuery(sql);
    queryRunner.AddQueryParameter(StringTable.Get(1114650975), period);
    if (queryRunner.Fill(StringTable.Get(1114638682), ref result, true) > 0)
      return;

    // Cleared only after the first query succeeds, so a failed query keeps the previous values.
    leftSummaryValues.Clear();

    // Dictionary.Add throws ArgumentException if the query returns the same code twice.
    foreach (System.Data.DataRow row in result.Rows)
      leftSummaryValues.Add(ValueConverter.ToStr(row[StringTable.Get(1114650956)]), ValueConverter.ToDecimal(row[StringTable.Get(1114650993)]));

    result = null;
    // The second query text is put together from three fixed parts.
    sql = StringTable.Get(1114650987);
    sql = sql + StringTable.Get(1114683342);
    sql = sql + StringTable.Get(1114654225);
    queryRunner.SetQuery(sql);
    queryRunner.AddQueryParameter(StringTable.Get(1114650975), period);
    if (queryRunner.Fill(StringTable.Get(1114638682), ref result, true) > 0)
      return;

    // If the second query fails, leftSummaryValues has already been refreshed while these four
    // keep the values from the previous run.
    rightPrimaryValues.Clear();
    leftPrimaryValues.Clear();
    rightSecondaryValues.Clear();
    leftSecondaryValues.Clear();

    // Rows whose type matches none of the four codes are ignored, and a code repeated within one
    // type makes Add throw.
    foreach (System.Data.DataRow row in result.Rows)
    {
      type = ValueConverter.ToStr(row[StringTable.Get(1114687429)]);
      if (type.Equals(StringTable.Get(1114652624)))
        rightPrimaryValues.Add(ValueConverter.ToStr(row[StringTable.Get(1114654508)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
      else if (type.Equals(StringTable.Get(1114652618)))
        leftPrimaryValues.Add(ValueConverter.ToStr(row[StringTable.Get(1114654508)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
      else if (type.Equals(StringTable.Get(1114654685)))
        rightSecondaryValues.Add(ValueConverter.ToStr(row[StringTable.Get(1114654508)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
      else if (type.Equals(StringTable.Get(1114654665)))
        leftSecondaryValues.Add(ValueConverter.ToStr(row[StringTable.Get(1114654508)]), ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]));
    }

    bool hasLeftPrimary;
    bool hasLeftSecondary;
    bool hasSummary;
    bool hasRightPrimary;
    bool hasRightSecondary;
    string code;

    // Left rows combine the left primary, left secondary and summary values; the right rows below
    // use only the two right dictionaries.
    foreach (System.Data.DataRow row in leftTable.Rows)
    {
      hasLeftPrimary = false;
      hasLeftSecondary = false;
      hasSummary = false;
      code = ValueConverter.ToStr(row[StringTable.Get(1114681232)]);

      decimal leftPrimary = GetLeftValue(code, StringTable.Get(1114652618), ref hasLeftPrimary);
      decimal leftSecondary = GetLeftValue(code, StringTable.Get(1114654665), ref hasLeftSecondary);
      decimal summary = GetSummaryValue(code, ref hasSummary);

      if (hasLeftPrimary == true || hasLeftSecondary == true || hasSummary == true)
      {
        total = 0;
        if (hasLeftPrimary == true) total = total + leftPrimary;
        if (hasLeftSecondary == true) total = total + leftSecondary;
        if (hasSummary == true) total = total + summary;

        row[StringTable.Get(1114680047)] = 1;
        row[StringTable.Get(1114679962)] = total;
        row[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
      }
    }

    foreach (System.Data.DataRow row in rightTable.Rows)
    {
      hasRightPrimary = false;
      hasRightSecondary = false;
      code = ValueConverter.ToStr(row[StringTable.Get(1114681232)]);

      decimal rightPrimary = GetRightValue(code, StringTable.Get(1114652624), ref hasRightPrimary);
      decimal rightSecondary = GetRightValue(code, StringTable.Get(1114654685), ref hasRightSecondary);

      if (hasRightPrimary == true || hasRightSecondary == true)
      {
        total = 0;
        if (hasRightPrimary == true) total = total + rightPrimary;
        if (hasRightSecondary == true) total = total + rightSecondary;

        row[StringTable.Get(1114680047)] = 1;
        row[StringTable.Get(1114679962)] = total;
        row[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
      }
    }

    // Refreshes the totals, because the loops above may have changed amounts and rates.
    UpdateTotals();
  }

  /// <summary>
  /// Switches ReadOnly or Batal to Edit on the first change; later changes, and other modes such as
  /// Baru, are left as they are.
  /// </summary>
  private void MarkEdited()
  {
    if (editMode == ValueConverter.EditMode.ReadOnly || editMode == ValueConverter.EditMode.Batal)
    {
      editMode = ValueConverter.EditMode.Edit;
      SetEditing(false);
    }
  }

  /// <summary>
  /// Keeps the splitter at half the split container's width using integer division, so a width of
  /// 822 puts it at 411. Any exception raised while setting it is ignored.
  /// </summary>
  private void OnFormResize(object sender, System.EventArgs e)
  {
    try
    {
      splitContainer.SplitterPosition = System.Convert.ToInt32(splitContainer.Width / 2);
    }
    catch (System.Exception)
    {
    }
  }

  /// <summary>
  /// The tables and the period setup must come before LoadData, which clears and fills them.
  /// </summary>
  private void OnFormLoad(object sender, System.EventArgs e)
  {
    InitializeForm();
    LoadData();

    // Set after the load, so the form starts read-only even when LoadData returned early.
    editMode = ValueConverter.EditMode.ReadOnly;

    ValueConverter.ApplyStyle(buttonPanel);
    ValueConverter.ApplyStyle(saveButton);
    ValueConverter.ApplyStyle(refreshButton);
    ValueConverter.ApplyStyle(calculateButton);
    ValueConverter.ApplyStyle(closeButton);
    ValueConverter.ApplyStyle(periodButton);
  }

  private void OnCloseClick(object sender, System.EventArgs e)
  {
    base.Close();
  }

  /// <summary>
  /// Each row's value is amount times rate when the base currency's name is empty or equals one
  /// code, amount divided by rate when it equals another, and 0 otherwise. Each line is rounded to
  /// AmountDecimals before summing, and the sum is rounded to TotalDecimals, using Math.Round's
  /// default rounding to even: with 2 decimals, 10.005 becomes 10.00 and 10.015 becomes 10.02. A
  /// rate of 0 in the divide case throws DivideByZeroException.
  /// </summary>
  private void UpdateTotals()
  {
    string currencyName;
    decimal rate = 0;
    decimal amount = 0;
    decimal lineValue = 0;
    decimal total = 0;

    currencyName = appData.GetCurrencyName(AppSettings.BaseCurrency);

    foreach (System.Data.DataRow row in leftTable.Rows)
    {
      lineValue = 0;
      rate = ValueConverter.ToDecimal(row[StringTable.Get(1114680047)]);
      amount = ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);

      if (currencyName.Equals(StringTable.Get(1114685032)) || currencyName.Equals(string.Empty))
        lineValue = amount * rate;
      else if (currencyName.Equals(StringTable.Get(1114687462)))
        lineValue = amount / rate;

      total = total + System.Math.Round(lineValue, AppSettings.AmountDecimals);
    }
    leftTotalEdit.EditValue = System.Math.Round(total, AppSettings.TotalDecimals);

    total = 0;
    foreach (System.Data.DataRow row in rightTable.Rows)
    {
      lineValue = 0;
      rate = ValueConverter.ToDecimal(row[StringTable.Get(1114680047)]);
      amount = ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);

      if (currencyName.Equals(StringTable.Get(1114685032)) || currencyName.Equals(string.Empty))
        lineValue = amount * rate;
      else if (currencyName.Equals(StringTable.Get(1114687462)))
        lineValue = amount / rate;

      total = total + System.Math.Round(lineValue, AppSettings.AmountDecimals);
    }
    rightTotalEdit.EditValue = System.Math.Round(total, AppSettings.TotalDecimals);
  }

  /// <summary>
  /// Prompts only in Edit or Baru mode. Yes and Cancel both keep the form open and save nothing; No
  /// sets ReadOnly and lets the form close.
  /// </summary>
  private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
  {
    if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Baru)
    {
      var answer = System.Windows.Forms.MessageBox.Show(string.Format(StringTable.Get(1114654661), string.Empty), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
      if (answer == System.Windows.Forms.DialogResult.Yes)
      {
        e.Cancel = true;
        return;
      }

      if (answer == System.Windows.Forms.DialogResult.Cancel)
      {
        e.Cancel = true;
        return;
      }

      if (answer == System.Windows.Forms.DialogResult.No)
      {
        editMode = ValueConverter.EditMode.ReadOnly;
      }
    }

    // Reached only when the close goes ahead; the status text is cleared then.
    ValueConverter.ShowStatus(UiHelper.EmptyText);
  }

  /// <summary>
  /// Forces the rate to 1 when the row's currency is the base currency; if reading the currency
  /// fails, it stays empty and the rate is left unchanged.
  /// </summary>
  private void OnLeftGridValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
  {
    string currency = string.Empty;

    try
    {
      currency = System.Convert.ToString(leftGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114681173)));
    }
    catch (System.Exception)
    {
    }

    if (currency.Equals(AppSettings.BaseCurrency))
      leftGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114680047), 1);
  }

  /// <summary>
  /// Recomputes the totals on every edit so that SaveData's comparison sees the current grid, then
  /// marks the form as edited.
  /// </summary>
  private void OnLeftGridCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
  {
    UpdateTotals();
    MarkEdited();
  }

  /// <summary>
  /// Same base-currency rate rule as the left grid, applied to the right grid.
  /// </summary>
  private void OnRightGridValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
  {
    string currency = string.Empty;

    try
    {
      currency = System.Convert.ToString(rightGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114681173)));
    }
    catch (System.Exception)
    {
    }

    if (currency.Equals(AppSettings.BaseCurrency))
      rightGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114680047), 1);
  }

  /// <summary>
  /// Same as the left grid: the totals are refreshed first, then the form is marked as edited.
  /// </summary>
  private void OnRightGridCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
  {
    UpdateTotals();
    MarkEdited();
  }

  /// <summary>
  /// Shows progress around SaveData, which reports its own steps.
  /// </summary>
  private void OnSaveClick(object sender, System.EventArgs e)
  {
    ValueConverter.ShowProgress();
    SaveData();
    ValueConverter.HideProgress();
  }

  /// <summary>
  /// Goes through LoadData's discard prompt when edits are pending.
  /// </summary>
  private void OnRefreshClick(object sender, System.EventArgs e)
  {
    LoadData();
  }

  /// <summary>
  /// Recomputes without reloading, so rows that get computed values lose manual edits while other
  /// rows keep theirs; editMode is not changed.
  /// </summary>
  private void OnCalculateClick(object sender, System.EventArgs e)
  {
    CalculateValues();
  }

  /// <summary>
  /// Suppresses the grid's context menu; the right grid does the same.
  /// </summary>
  private void OnLeftGridPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
  {
    e.Allow = false;
  }

  private void OnRightGridPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
  {
    e.Allow = false;
  }

  /// <summary>
  /// The picker starts at the current year and month from AppSettings, not at the month on screen;
  /// only a return of 0 applies the chosen month.
  /// </summary>
  private void OnChangePeriodClick(object sender, System.EventArgs e)
  {
    System.DateTime current = new System.DateTime(AppSettings.CurrentYear, AppSettings.CurrentMonth, 1);
    MonthPicker picker = new MonthPicker();
    picker.SetPeriod(current);

    if (picker.ShowPicker() == 0)
    {
      period = picker.GetPeriod();
      RefreshPeriod();
    }
  }

  /// <summary>
  /// Disposes the designer components only when disposing is true, then lets the base form dispose.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  #region Komponen

  private System.ComponentModel.IContainer components;
  private DevExpress.XtraEditors.LabelControl leftTitleLabel;
  private DevExpress.XtraEditors.LabelControl rightTitleLabel;
  private System.Windows.Forms.Panel bottomPanel;
  private DevExpress.XtraEditors.PanelControl buttonPanel;
  private DevExpress.XtraEditors.SimpleButton refreshButton;
  private System.Windows.Forms.Panel closePanel;
  private DevExpress.XtraEditors.SimpleButton closeButton;
  private DevExpress.XtraEditors.SimpleButton saveButton;
  private DevExpress.XtraEditors.TextEdit rightTotalEdit;
  private DevExpress.XtraEditors.LabelControl rightTotalLabel;
  private DevExpress.XtraEditors.TextEdit leftTotalEdit;
  private DevExpress.XtraEditors.LabelControl leftTotalLabel;
  private DevExpress.XtraGrid.GridControl leftGrid;
  private DevExpress.XtraGrid.Views.Grid.GridView leftGridView;
  private DevExpress.XtraGrid.Columns.GridColumn leftKeyColumn;
  private DevExpress.XtraGrid.Columns.GridColumn leftFlagColumn;
  private DevExpress.XtraGrid.Columns.GridColumn leftCodeColumn;
  private DevExpress.XtraGrid.Columns.GridColumn leftCurrencyColumn;
  private DevExpress.XtraGrid.Columns.GridColumn leftRateColumn;
  private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit leftRateEdit;
  private DevExpress.XtraGrid.Columns.GridColumn leftAmountColumn;
  private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit leftAmountEdit;
  private DevExpress.XtraGrid.GridControl rightGrid;
  private DevExpress.XtraGrid.Views.Grid.GridView rightGridView;
  private DevExpress.XtraGrid.Columns.GridColumn rightKeyColumn;
  private DevExpress.XtraGrid.Columns.GridColumn rightFlagColumn;
  private DevExpress.XtraGrid.Columns.GridColumn rightCodeColumn;
  private DevExpress.XtraGrid.Columns.GridColumn rightCurrencyColumn;
  private DevExpress.XtraGrid.Columns.GridColumn rightRateColumn;
  private DevExpress.XtraGrid.Columns.GridColumn rightAmountColumn;
  private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lookUpRepository;
  private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rightRateEdit;
  private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rightAmountEdit;
  private DevExpress.XtraGrid.Columns.GridColumn leftNameColumn;
  private DevExpress.XtraGrid.Columns.GridColumn rightNameColumn;
  private DevExpress.XtraEditors.LabelControl periodLabel;
  private DevExpress.XtraEditors.SimpleButton calculateButton;
  private DevExpress.XtraEditors.LabelControl noteLabel;
  private DevExpress.XtraEditors.SplitContainerControl splitContainer;
  private System.Windows.Forms.Panel leftHeaderPanel;
  private System.Windows.Forms.Panel rightHeaderPanel;
  private System.Windows.Forms.Panel leftFooterPanel;
  private System.Windows.Forms.Panel leftTotalPanel;
  private System.Windows.Forms.Panel rightFooterPanel;
  private System.Windows.Forms.Panel rightTotalPanel;
  private DevExpress.XtraEditors.SimpleButton periodButton;

  /// <summary>
  /// Designer layout with two grids in a split container above a button panel. In each grid only
  /// the name, currency, rate and amount columns are visible, and of those only amount can be
  /// edited; the key, flag and code columns are bound but hidden. It also wires the Load, Resize
  /// and FormClosing handlers, the five buttons, and each grid view's ValidateRow, CellValueChanged
  /// and PopupMenuShowing events.
  /// </summary>
  private void InitializeComponent()
  {
    var resources = new System.ComponentModel.ComponentResourceManager(typeof(MonthlyDataForm));
    this.leftTitleLabel = new DevExpress.XtraEditors.LabelControl();
    this.rightTitleLabel = new DevExpress.XtraEditors.LabelControl();
    this.bottomPanel = new System.Windows.Forms.Panel();
    this.noteLabel = new DevExpress.XtraEditors.LabelControl();
    this.periodLabel = new DevExpress.XtraEditors.LabelControl();
    this.buttonPanel = new DevExpress.XtraEditors.PanelControl();
    this.periodButton = new DevExpress.XtraEditors.SimpleButton();
    this.calculateButton = new DevExpress.XtraEditors.SimpleButton();
    this.refreshButton = new DevExpress.XtraEditors.SimpleButton();
    this.closePanel = new System.Windows.Forms.Panel();
    this.closeButton = new DevExpress.XtraEditors.SimpleButton();
    this.saveButton = new DevExpress.XtraEditors.SimpleButton();
    this.rightTotalEdit = new DevExpress.XtraEditors.TextEdit();
    this.rightTotalLabel = new DevExpress.XtraEditors.LabelControl();
    this.leftTotalEdit = new DevExpress.XtraEditors.TextEdit();
    this.leftTotalLabel = new DevExpress.XtraEditors.LabelControl();
    this.leftGrid = new DevExpress.XtraGrid.GridControl();
    this.leftGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
    this.leftKeyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.leftFlagColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.leftNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.leftCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.leftCurrencyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.leftRateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.leftRateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
    this.leftAmountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.leftAmountEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
    this.rightGrid = new DevExpress.XtraGrid.GridControl();
    this.rightGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
    this.rightKeyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.rightFlagColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.rightNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.rightCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.rightCurrencyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.rightRateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.rightAmountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
    this.lookUpRepository = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
    this.rightRateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
    this.rightAmountEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
    this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
    this.leftFooterPanel = new System.Windows.Forms.Panel();
    this.leftTotalPanel = new System.Windows.Forms.Panel();
    this.leftHeaderPanel = new System.Windows.Forms.Panel();
    this.rightFooterPanel = new System.Windows.Forms.Panel();
    this.rightTotalPanel = new System.Windows.Forms.Panel();
    this.rightHeaderPanel = new System.Windows.Forms.Panel();
    ((System.ComponentModel.ISupportInitialize)this.lookUpRepository).BeginInit();
    ((System.ComponentModel.ISupportInitialize)this.rightRateEdit).BeginInit();
    ((System.ComponentModel.ISupportInitialize)this.rightAmountEdit).BeginInit();
    this.bottomPanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)this.buttonPanel).BeginInit();
    this.buttonPanel.SuspendLayout();
    this.closePanel.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)this.rightTotalEdit.Properties).BeginInit();
    ((System.ComponentModel.ISupportInitialize)this.leftTotalEdit.Properties).BeginInit();
    ((System.ComponentModel.ISupportInitialize)this.leftGrid).BeginInit();
    ((System.ComponentModel.ISupportInitialize)this.leftGridView).BeginInit();
    ((System.ComponentModel.ISupportInitialize)this.leftRateEdit).BeginInit();
    ((System.ComponentModel.ISupportInitialize)this.leftAmountEdit).BeginInit();
    ((System.ComponentModel.ISupportInitialize)this.rightGrid).BeginInit();
    ((System.ComponentModel.ISupportInitialize)this.rightGridView).BeginInit();
    ((System.ComponentModel.ISupportInitialize)this.splitContainer).BeginInit();
    this.splitContainer.SuspendLayout();
    this.leftFooterPanel.SuspendLayout();
    this.leftTotalPanel.SuspendLayout();
    this.leftHeaderPanel.SuspendLayout();
    this.rightFooterPanel.SuspendLayout();
    this.rightTotalPanel.SuspendLayout();
    this.rightHeaderPanel.SuspendLayout();
    this.SuspendLayout();
    // 
    // lookUpRepository
    // 
    this.lookUpRepository.AutoHeight = false;
    this.lookUpRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
    this.lookUpRepository.Name = StringTable.Get(1114654635);
    this.lookUpRepository.NullText = string.Empty;
    // 
    // rightRateEdit
    // 
    this.rightRateEdit.AutoHeight = false;
    this.rightRateEdit.Name = StringTable.Get(1114653771);
    // 
    // rightAmountEdit
    // 
    this.rightAmountEdit.AutoHeight = false;
    this.rightAmountEdit.DisplayFormat.FormatString = StringTable.Get(1114674954);
    this.rightAmountEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.rightAmountEdit.Mask.EditMask = StringTable.Get(1114674954);
    this.rightAmountEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
    this.rightAmountEdit.Name = StringTable.Get(1114653818);
    // 
    // leftTitleLabel
    // 
    this.leftTitleLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
    this.leftTitleLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
    this.leftTitleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    this.leftTitleLabel.Location = new System.Drawing.Point(12, 6);
    this.leftTitleLabel.Name = StringTable.Get(1114685154);
    this.leftTitleLabel.Size = new System.Drawing.Size(104, 18);
    this.leftTitleLabel.TabIndex = 84;
    this.leftTitleLabel.Text = StringTable.Get(1114653800);
    // 
    // rightTitleLabel
    // 
    this.rightTitleLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
    this.rightTitleLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
    this.rightTitleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    this.rightTitleLabel.Location = new System.Drawing.Point(13, 6);
    this.rightTitleLabel.Name = StringTable.Get(1114676483);
    this.rightTitleLabel.Size = new System.Drawing.Size(156, 18);
    this.rightTitleLabel.TabIndex = 85;
    this.rightTitleLabel.Text = StringTable.Get(1114653799);
    // 
    // bottomPanel
    // 
    this.bottomPanel.Controls.Add(this.noteLabel);
    this.bottomPanel.Controls.Add(this.periodLabel);
    this.bottomPanel.Controls.Add(this.buttonPanel);
    this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.bottomPanel.Location = new System.Drawing.Point(0, 518);
    this.bottomPanel.Name = StringTable.Get(1114686880);
    this.bottomPanel.Size = new System.Drawing.Size(822, 79);
    this.bottomPanel.TabIndex = 86;
    // 
    // noteLabel
    // 
    this.noteLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
    this.noteLabel.Appearance.ForeColor = System.Drawing.Color.Firebrick;
    this.noteLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    this.noteLabel.Location = new System.Drawing.Point(6, 25);
    this.noteLabel.Name = StringTable.Get(1114694202);
    this.noteLabel.Size = new System.Drawing.Size(759, 13);
    this.noteLabel.TabIndex = 35;
    this.noteLabel.Text = StringTable.Get(1114678098);
    this.noteLabel.Visible = false;
    // 
    // periodLabel
    // 
    this.periodLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    this.periodLabel.Location = new System.Drawing.Point(6, 6);
    this.periodLabel.Name = StringTable.Get(1114691661);
    this.periodLabel.Size = new System.Drawing.Size(759, 13);
    this.periodLabel.TabIndex = 34;
    this.periodLabel.Text = StringTable.Get(1114678098);
    // 
    // buttonPanel
    // 
    this.buttonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
    this.buttonPanel.Controls.Add(this.periodButton);
    this.buttonPanel.Controls.Add(this.calculateButton);
    this.buttonPanel.Controls.Add(this.refreshButton);
    this.buttonPanel.Controls.Add(this.closePanel);
    this.buttonPanel.Controls.Add(this.saveButton);
    this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.buttonPanel.Location = new System.Drawing.Point(0, 43);
    this.buttonPanel.Name = StringTable.Get(1114701104);
    this.buttonPanel.Size = new System.Drawing.Size(822, 36);
    this.buttonPanel.TabIndex = 5;
    // 
    // periodButton
    // 
    this.periodButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114653698));
    this.periodButton.Location = new System.Drawing.Point(349, 6);
    this.periodButton.Name = StringTable.Get(1114653743);
    this.periodButton.Size = new System.Drawing.Size(191, 24);
    this.periodButton.TabIndex = 7;
    this.periodButton.Text = StringTable.Get(1114653910);
    this.periodButton.Click += new System.EventHandler(this.OnChangePeriodClick);
    // 
    // calculateButton
    // 
    this.calculateButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114653942));
    this.calculateButton.Location = new System.Drawing.Point(217, 6);
    this.calculateButton.Name = StringTable.Get(1114653851);
    this.calculateButton.Size = new System.Drawing.Size(109, 24);
    this.calculateButton.TabIndex = 6;
    this.calculateButton.Text = StringTable.Get(1114653834);
    this.calculateButton.Click += new System.EventHandler(this.OnCalculateClick);
    // 
    // refreshButton
    // 
    this.refreshButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114677104));
    this.refreshButton.Location = new System.Drawing.Point(96, 6);
    this.refreshButton.Name = StringTable.Get(1114677093);
    this.refreshButton.Size = new System.Drawing.Size(84, 24);
    this.refreshButton.TabIndex = 2;
    this.refreshButton.Text = StringTable.Get(1114684971);
    this.refreshButton.Click += new System.EventHandler(this.OnRefreshClick);
    // 
    // closePanel
    // 
    this.closePanel.Controls.Add(this.closeButton);
    this.closePanel.Dock = System.Windows.Forms.DockStyle.Right;
    this.closePanel.Location = new System.Drawing.Point(720, 0);
    this.closePanel.Name = StringTable.Get(1114701308);
    this.closePanel.Size = new System.Drawing.Size(102, 36);
    this.closePanel.TabIndex = 5;
    // 
    // closeButton
    // 
    this.closeButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114686932));
    this.closeButton.Location = new System.Drawing.Point(12, 6);
    this.closeButton.Name = StringTable.Get(1114686969);
    this.closeButton.Size = new System.Drawing.Size(84, 24);
    this.closeButton.TabIndex = 0;
    this.closeButton.Text = StringTable.Get(1114686952);
    this.closeButton.Click += new System.EventHandler(this.OnCloseClick);
    // 
    // saveButton
    // 
    this.saveButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114684967));
    this.saveButton.Location = new System.Drawing.Point(6, 6);
    this.saveButton.Name = StringTable.Get(1114676547);
    this.saveButton.Size = new System.Drawing.Size(84, 24);
    this.saveButton.TabIndex = 1;
    this.saveButton.Text = StringTable.Get(1114676595);
    this.saveButton.Click += new System.EventHandler(this.OnSaveClick);
    // 
    // rightTotalEdit
    // 
    this.rightTotalEdit.EditValue = new decimal(0);
    this.rightTotalEdit.Enabled = false;
    this.rightTotalEdit.Location = new System.Drawing.Point(143, 6);
    this.rightTotalEdit.Name = StringTable.Get(1114653887);
    this.rightTotalEdit.Properties.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
    this.rightTotalEdit.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
    this.rightTotalEdit.Properties.Appearance.Options.UseFont = true;
    this.rightTotalEdit.Properties.Appearance.Options.UseForeColor = true;
    this.rightTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
    this.rightTotalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
    this.rightTotalEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
    this.rightTotalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.rightTotalEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
    this.rightTotalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
    this.rightTotalEdit.Size = new System.Drawing.Size(165, 20);
    this.rightTotalEdit.TabIndex = 32;
    // 
    // rightTotalLabel
    // 
    this.rightTotalLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
    this.rightTotalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
    this.rightTotalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    this.rightTotalLabel.Location = new System.Drawing.Point(24, 9);
    this.rightTotalLabel.Name = StringTable.Get(1114653856);
    this.rightTotalLabel.Size = new System.Drawing.Size(112, 13);
    this.rightTotalLabel.TabIndex = 33;
    this.rightTotalLabel.Text = StringTable.Get(1114654046);
    // 
    // leftTotalEdit
    // 
    this.leftTotalEdit.EditValue = new decimal(0);
    this.leftTotalEdit.Enabled = false;
    this.leftTotalEdit.Location = new System.Drawing.Point(170, 6);
    this.leftTotalEdit.Name = StringTable.Get(1114654028);
    this.leftTotalEdit.Properties.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
    this.leftTotalEdit.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
    this.leftTotalEdit.Properties.Appearance.Options.UseFont = true;
    this.leftTotalEdit.Properties.Appearance.Options.UseForeColor = true;
    this.leftTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
    this.leftTotalEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
    this.leftTotalEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
    this.leftTotalEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.leftTotalEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
    this.leftTotalEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
    this.leftTotalEdit.Size = new System.Drawing.Size(165, 20);
    this.leftTotalEdit.TabIndex = 30;
    // 
    // leftTotalLabel
    // 
    this.leftTotalLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
    this.leftTotalLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
    this.leftTotalLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    this.leftTotalLabel.Location = new System.Drawing.Point(34, 9);
    this.leftTotalLabel.Name = StringTable.Get(1114654077);
    this.leftTotalLabel.Size = new System.Drawing.Size(130, 13);
    this.leftTotalLabel.TabIndex = 31;
    this.leftTotalLabel.Text = StringTable.Get(1114654046);
    // 
    // leftGrid
    // 
    this.leftGrid.Dock = System.Windows.Forms.DockStyle.Fill;
    this.leftGrid.Location = new System.Drawing.Point(0, 32);
    this.leftGrid.MainView = this.leftGridView;
    this.leftGrid.Name = StringTable.Get(1114654059);
    this.leftGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.leftAmountEdit, this.leftRateEdit });
    this.leftGrid.Size = new System.Drawing.Size(419, 454);
    this.leftGrid.TabIndex = 87;
    this.leftGrid.TabStop = false;
    this.leftGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.leftGridView });
    // 
    // leftGridView
    // 
    this.leftGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.leftKeyColumn, this.leftFlagColumn, this.leftNameColumn, this.leftCodeColumn, this.leftCurrencyColumn, this.leftRateColumn, this.leftAmountColumn });
    this.leftGridView.GridControl = this.leftGrid;
    this.leftGridView.Name = StringTable.Get(1114653977);
    this.leftGridView.OptionsSelection.MultiSelect = true;
    this.leftGridView.OptionsView.ShowGroupPanel = false;
    this.leftGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnLeftGridPopupMenuShowing);
    this.leftGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnLeftGridCellValueChanged);
    this.leftGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.OnLeftGridValidateRow);
    // 
    // leftKeyColumn
    // 
    this.leftKeyColumn.Caption = StringTable.Get(1114641807);
    this.leftKeyColumn.FieldName = StringTable.Get(1114644440);
    this.leftKeyColumn.Name = StringTable.Get(1114641855);
    this.leftKeyColumn.Width = 32;
    // 
    // leftFlagColumn
    // 
    this.leftFlagColumn.Caption = StringTable.Get(1114641825);
    this.leftFlagColumn.FieldName = StringTable.Get(1114638846);
    this.leftFlagColumn.Name = StringTable.Get(1114640976);
    this.leftFlagColumn.Width = 30;
    // 
    // leftNameColumn
    // 
    this.leftNameColumn.Caption = StringTable.Get(1114653960);
    this.leftNameColumn.FieldName = StringTable.Get(1114644793);
    this.leftNameColumn.Name = StringTable.Get(1114654008);
    this.leftNameColumn.OptionsColumn.AllowEdit = false;
    this.leftNameColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.leftNameColumn.OptionsColumn.ReadOnly = true;
    this.leftNameColumn.OptionsFilter.AllowAutoFilter = false;
    this.leftNameColumn.OptionsFilter.AllowFilter = false;
    this.leftNameColumn.Visible = true;
    this.leftNameColumn.VisibleIndex = 0;
    this.leftNameColumn.Width = 140;
    // 
    // leftCodeColumn
    // 
    this.leftCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
    this.leftCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    this.leftCodeColumn.Caption = StringTable.Get(1114680598);
    this.leftCodeColumn.FieldName = StringTable.Get(1114681232);
    this.leftCodeColumn.Name = StringTable.Get(1114653995);
    this.leftCodeColumn.OptionsColumn.AllowEdit = false;
    this.leftCodeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.leftCodeColumn.OptionsFilter.AllowAutoFilter = false;
    this.leftCodeColumn.OptionsFilter.AllowFilter = false;
    this.leftCodeColumn.Width = 113;
    // 
    // leftCurrencyColumn
    // 
    this.leftCurrencyColumn.AppearanceHeader.Options.UseTextOptions = true;
    this.leftCurrencyColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    this.leftCurrencyColumn.Caption = StringTable.Get(1114689368);
    this.leftCurrencyColumn.FieldName = StringTable.Get(1114681173);
    this.leftCurrencyColumn.Name = StringTable.Get(1114654172);
    this.leftCurrencyColumn.OptionsColumn.AllowEdit = false;
    this.leftCurrencyColumn.OptionsColumn.AllowFocus = false;
    this.leftCurrencyColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.leftCurrencyColumn.OptionsFilter.AllowAutoFilter = false;
    this.leftCurrencyColumn.OptionsFilter.AllowFilter = false;
    this.leftCurrencyColumn.Visible = true;
    this.leftCurrencyColumn.VisibleIndex = 1;
    this.leftCurrencyColumn.Width = 60;
    // 
    // leftRateColumn
    // 
    this.leftRateColumn.AppearanceCell.Options.UseTextOptions = true;
    this.leftRateColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
    this.leftRateColumn.AppearanceHeader.Options.UseTextOptions = true;
    this.leftRateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    this.leftRateColumn.Caption = StringTable.Get(1114698528);
    this.leftRateColumn.ColumnEdit = this.leftRateEdit;
    this.leftRateColumn.FieldName = StringTable.Get(1114680047);
    this.leftRateColumn.Name = StringTable.Get(1114654156);
    this.leftRateColumn.OptionsColumn.AllowEdit = false;
    this.leftRateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.leftRateColumn.OptionsColumn.ReadOnly = true;
    this.leftRateColumn.OptionsFilter.AllowAutoFilter = false;
    this.leftRateColumn.OptionsFilter.AllowFilter = false;
    this.leftRateColumn.Visible = true;
    this.leftRateColumn.VisibleIndex = 2;
    this.leftRateColumn.Width = 71;
    // 
    // leftRateEdit
    // 
    this.leftRateEdit.AutoHeight = false;
    this.leftRateEdit.Name = StringTable.Get(1114654206);
    // 
    // leftAmountColumn
    // 
    this.leftAmountColumn.AppearanceCell.Options.UseTextOptions = true;
    this.leftAmountColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
    this.leftAmountColumn.AppearanceHeader.Options.UseTextOptions = true;
    this.leftAmountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    this.leftAmountColumn.Caption = StringTable.Get(1114698715);
    this.leftAmountColumn.ColumnEdit = this.leftAmountEdit;
    this.leftAmountColumn.FieldName = StringTable.Get(1114679962);
    this.leftAmountColumn.Name = StringTable.Get(1114654189);
    this.leftAmountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.leftAmountColumn.OptionsFilter.AllowAutoFilter = false;
    this.leftAmountColumn.OptionsFilter.AllowFilter = false;
    this.leftAmountColumn.Visible = true;
    this.leftAmountColumn.VisibleIndex = 3;
    this.leftAmountColumn.Width = 88;
    // 
    // leftAmountEdit
    // 
    this.leftAmountEdit.AutoHeight = false;
    this.leftAmountEdit.DisplayFormat.FormatString = StringTable.Get(1114674954);
    this.leftAmountEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
    this.leftAmountEdit.Mask.EditMask = StringTable.Get(1114674954);
    this.leftAmountEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
    this.leftAmountEdit.Name = StringTable.Get(1114654110);
    // 
    // rightGrid
    // 
    this.rightGrid.Dock = System.Windows.Forms.DockStyle.Fill;
    this.rightGrid.Location = new System.Drawing.Point(0, 32);
    this.rightGrid.MainView = this.rightGridView;
    this.rightGrid.Name = StringTable.Get(1114654092);
    this.rightGrid.Size = new System.Drawing.Size(391, 454);
    this.rightGrid.TabIndex = 88;
    this.rightGrid.TabStop = false;
    this.rightGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.rightGridView });
    // 
    // rightGridView
    // 
    this.rightGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.rightKeyColumn, this.rightFlagColumn, this.rightNameColumn, this.rightCodeColumn, this.rightCurrencyColumn, this.rightRateColumn, this.rightAmountColumn });
    this.rightGridView.GridControl = this.rightGrid;
    this.rightGridView.Name = StringTable.Get(1114654138);
    this.rightGridView.OptionsSelection.MultiSelect = true;
    this.rightGridView.OptionsView.ShowGroupPanel = false;
    this.rightGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnRightGridPopupMenuShowing);
    this.rightGridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnRightGridCellValueChanged);
    this.rightGridView.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.OnRightGridValidateRow);
    // 
    // rightKeyColumn
    // 
    this.rightKeyColumn.Caption = StringTable.Get(1114641807);
    this.rightKeyColumn.FieldName = StringTable.Get(1114644440);
    this.rightKeyColumn.Name = StringTable.Get(1114654121);
    this.rightKeyColumn.Width = 32;
    // 
    // rightFlagColumn
    // 
    this.rightFlagColumn.Caption = StringTable.Get(1114641825);
    this.rightFlagColumn.FieldName = StringTable.Get(1114638846);
    this.rightFlagColumn.Name = StringTable.Get(1114653276);
    this.rightFlagColumn.Width = 30;
    // 
    // rightNameColumn
    // 
    this.rightNameColumn.Caption = StringTable.Get(1114653960);
    this.rightNameColumn.FieldName = StringTable.Get(1114644793);
    this.rightNameColumn.Name = StringTable.Get(1114653261);
    this.rightNameColumn.OptionsColumn.AllowEdit = false;
    this.rightNameColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.rightNameColumn.OptionsColumn.ReadOnly = true;
    this.rightNameColumn.OptionsFilter.AllowAutoFilter = false;
    this.rightNameColumn.OptionsFilter.AllowFilter = false;
    this.rightNameColumn.Visible = true;
    this.rightNameColumn.VisibleIndex = 0;
    this.rightNameColumn.Width = 139;
    // 
    // rightCodeColumn
    // 
    this.rightCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
    this.rightCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    this.rightCodeColumn.Caption = StringTable.Get(1114680598);
    this.rightCodeColumn.FieldName = StringTable.Get(1114681232);
    this.rightCodeColumn.Name = StringTable.Get(1114653296);
    this.rightCodeColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.rightCodeColumn.OptionsFilter.AllowAutoFilter = false;
    this.rightCodeColumn.OptionsFilter.AllowFilter = false;
    this.rightCodeColumn.Width = 113;
    // 
    // rightCurrencyColumn
    // 
    this.rightCurrencyColumn.AppearanceHeader.Options.UseTextOptions = true;
    this.rightCurrencyColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    this.rightCurrencyColumn.Caption = StringTable.Get(1114689368);
    this.rightCurrencyColumn.FieldName = StringTable.Get(1114681173);
    this.rightCurrencyColumn.Name = StringTable.Get(1114653281);
    this.rightCurrencyColumn.OptionsColumn.AllowEdit = false;
    this.rightCurrencyColumn.OptionsColumn.AllowFocus = false;
    this.rightCurrencyColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.rightCurrencyColumn.OptionsFilter.AllowAutoFilter = false;
    this.rightCurrencyColumn.OptionsFilter.AllowFilter = false;
    this.rightCurrencyColumn.Visible = true;
    this.rightCurrencyColumn.VisibleIndex = 1;
    this.rightCurrencyColumn.Width = 62;
    // 
    // rightRateColumn
    // 
    this.rightRateColumn.AppearanceCell.Options.UseTextOptions = true;
    this.rightRateColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
    this.rightRateColumn.AppearanceHeader.Options.UseTextOptions = true;
    this.rightRateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    this.rightRateColumn.Caption = StringTable.Get(1114698528);
    this.rightRateColumn.ColumnEdit = this.rightRateEdit;
    this.rightRateColumn.FieldName = StringTable.Get(1114680047);
    this.rightRateColumn.Name = StringTable.Get(1114653201);
    this.rightRateColumn.OptionsColumn.AllowEdit = false;
    this.rightRateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.rightRateColumn.OptionsColumn.ReadOnly = true;
    this.rightRateColumn.OptionsFilter.AllowAutoFilter = false;
    this.rightRateColumn.OptionsFilter.AllowFilter = false;
    this.rightRateColumn.Visible = true;
    this.rightRateColumn.VisibleIndex = 2;
    this.rightRateColumn.Width = 69;
    // 
    // rightAmountColumn
    // 
    this.rightAmountColumn.AppearanceCell.Options.UseTextOptions = true;
    this.rightAmountColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
    this.rightAmountColumn.AppearanceHeader.Options.UseTextOptions = true;
    this.rightAmountColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    this.rightAmountColumn.Caption = StringTable.Get(1114698715);
    this.rightAmountColumn.ColumnEdit = this.rightAmountEdit;
    this.rightAmountColumn.FieldName = StringTable.Get(1114679962);
    this.rightAmountColumn.Name = StringTable.Get(1114653187);
    this.rightAmountColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
    this.rightAmountColumn.OptionsFilter.AllowAutoFilter = false;
    this.rightAmountColumn.OptionsFilter.AllowFilter = false;
    this.rightAmountColumn.Visible = true;
    this.rightAmountColumn.VisibleIndex = 3;
    this.rightAmountColumn.Width = 89;
    // 
    // splitContainer
    // 
    this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
    this.splitContainer.Location = new System.Drawing.Point(0, 0);
    this.splitContainer.Name = StringTable.Get(1114653236);
    this.splitContainer.Panel1.Controls.Add(this.leftGrid);
    this.splitContainer.Panel1.Controls.Add(this.leftFooterPanel);
    this.splitContainer.Panel1.Controls.Add(this.leftHeaderPanel);
    this.splitContainer.Panel1.Text = StringTable.Get(1114653220);
    this.splitContainer.Panel2.Controls.Add(this.rightGrid);
    this.splitContainer.Panel2.Controls.Add(this.rightFooterPanel);
    this.splitContainer.Panel2.Controls.Add(this.rightHeaderPanel);
    this.splitContainer.Panel2.Text = StringTable.Get(1114653393);
    this.splitContainer.Size = new System.Drawing.Size(822, 518);
    this.splitContainer.SplitterPosition = 419;
    this.splitContainer.TabIndex = 89;
    // 
    // leftFooterPanel
    // 
    this.leftFooterPanel.Controls.Add(this.leftTotalPanel);
    this.leftFooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.leftFooterPanel.Location = new System.Drawing.Point(0, 486);
    this.leftFooterPanel.Name = StringTable.Get(1114696549);
    this.leftFooterPanel.Size = new System.Drawing.Size(419, 32);
    this.leftFooterPanel.TabIndex = 88;
    // 
    // leftTotalPanel
    // 
    this.leftTotalPanel.Controls.Add(this.leftTotalEdit);
    this.leftTotalPanel.Controls.Add(this.leftTotalLabel);
    this.leftTotalPanel.Dock = System.Windows.Forms.DockStyle.Right;
    this.leftTotalPanel.Location = new System.Drawing.Point(76, 0);
    this.leftTotalPanel.Name = StringTable.Get(1114653390);
    this.leftTotalPanel.Size = new System.Drawing.Size(343, 32);
    this.leftTotalPanel.TabIndex = 89;
    // 
    // leftHeaderPanel
    // 
    this.leftHeaderPanel.Controls.Add(this.leftTitleLabel);
    this.leftHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
    this.leftHeaderPanel.Location = new System.Drawing.Point(0, 0);
    this.leftHeaderPanel.Name = StringTable.Get(1114696445);
    this.leftHeaderPanel.Size = new System.Drawing.Size(419, 32);
    this.leftHeaderPanel.TabIndex = 0;
    // 
    // rightFooterPanel
    // 
    this.rightFooterPanel.Controls.Add(this.rightTotalPanel);
    this.rightFooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.rightFooterPanel.Location = new System.Drawing.Point(0, 486);
    this.rightFooterPanel.Name = StringTable.Get(1114653435);
    this.rightFooterPanel.Size = new System.Drawing.Size(391, 32);
    this.rightFooterPanel.TabIndex = 89;
    // 
    // rightTotalPanel
    // 
    this.rightTotalPanel.Controls.Add(this.rightTotalEdit);
    this.rightTotalPanel.Controls.Add(this.rightTotalLabel);
    this.rightTotalPanel.Dock = System.Windows.Forms.DockStyle.Right;
    this.rightTotalPanel.Location = new System.Drawing.Point(76, 0);
    this.rightTotalPanel.Name = StringTable.Get(1114653416);
    this.rightTotalPanel.Size = new System.Drawing.Size(315, 32);
    this.rightTotalPanel.TabIndex = 90;
    // 
    // rightHeaderPanel
    // 
    this.rightHeaderPanel.Controls.Add(this.rightTitleLabel);
    this.rightHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
    this.rightHeaderPanel.Location = new System.Drawing.Point(0, 0);
    this.rightHeaderPanel.Name = StringTable.Get(1114696552);
    this.rightHeaderPanel.Size = new System.Drawing.Size(391, 32);
    this.rightHeaderPanel.TabIndex = 1;
    // 
    // this
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(822, 597);
    this.Controls.Add(this.splitContainer);
    this.Controls.Add(this.bottomPanel);
    this.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.Get(1114676726));
    this.Name = StringTable.Get(1114653413);
    this.ShowInTaskbar = false;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Text = StringTable.Get(1114653332);
    this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
    this.Load += new System.EventHandler(this.OnFormLoad);
    this.Resize += new System.EventHandler(this.OnFormResize);
    ((System.ComponentModel.ISupportInitialize)this.lookUpRepository).EndInit();
    ((System.ComponentModel.ISupportInitialize)this.rightRateEdit).EndInit();
    ((System.ComponentModel.ISupportInitialize)this.rightAmountEdit).EndInit();
    this.bottomPanel.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)this.buttonPanel).EndInit();
    this.buttonPanel.ResumeLayout(false);
    this.closePanel.ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize)this.rightTotalEdit.Properties).EndInit();
    ((System.ComponentModel.ISupportInitialize)this.leftTotalEdit.Properties).EndInit();
    ((System.ComponentModel.ISupportInitialize)this.leftGrid).EndInit();
    ((System.ComponentModel.ISupportInitialize)this.leftGridView).EndInit();
    ((System.ComponentModel.ISupportInitialize)this.leftRateEdit).EndInit();
    ((System.ComponentModel.ISupportInitialize)this.leftAmountEdit).EndInit();
    ((System.ComponentModel.ISupportInitialize)this.rightGrid).EndInit();
    ((System.ComponentModel.ISupportInitialize)this.rightGridView).EndInit();
    ((System.ComponentModel.ISupportInitialize)this.splitContainer).EndInit();
    this.splitContainer.ResumeLayout(false);
    this.leftFooterPanel.ResumeLayout(false);
    this.leftTotalPanel.ResumeLayout(false);
    this.leftHeaderPanel.ResumeLayout(false);
    this.rightFooterPanel.ResumeLayout(false);
    this.rightTotalPanel.ResumeLayout(false);
    this.rightHeaderPanel.ResumeLayout(false);
    this.ResumeLayout(false);

  }
  #endregion
}
