/*
 * Loads a saved entry into the form's controls and in-memory tables, checks item lines against
 * their detail rows, and queues the commands that post or delete a document on a RecordWriter3
 * passed by reference. LoadEntry reads the header row and then fills taxDetailTable,
 * subItemsTable, itemsTable and balancesTable through the Load methods. Each Load method returns
 * early when queryRunner.Query returns a positive value, and it then leaves its table as it was.
 * The Post methods and RemoveBalances only append commands to the shared writer. DeleteDocument
 * queues all its steps on one writer and runs them with a single Execute call. Balance rows are
 * reconciled by deleting, inserting or updating stored amounts, and each change is reported to
 * reportService as a signed amount.
 */
using iResLib;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Customization;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Printing;

public sealed partial class ItemEntryForm : XtraForm
{
  /// <summary>
  /// Returns 1 when at least one checked item row has a quantity times factor that differs from the
  /// number of taxDetailTable rows with its code. Otherwise it returns 0, and it also returns 0
  /// when itemsTable is null. All mismatches go into one message. With suppressBrowserRefresh set,
  /// no box is shown but the method still returns 1.
  /// </summary>
  private int ValidateLineTotals()
  {
    string str1;
    int num1;
    string str2 = string.Empty;
    str1 = string.Empty;
    int num3;
    int num4;
    decimal num5 = new Decimal();
    num3 = 0;
    num4 = 0;
    num1 = 0;
    if (this.itemsTable == null)
      return 0;
    // The message opens with one string-table entry, gets a segment for each mismatch in the loop,
    // and closes with another entry. It is shown only when num1 counted at least one mismatch.
    str1 = StringTable.ains(1115371967);
    foreach (DataRow dataRow in (InternalDataCollectionBase) this.itemsTable.Rows)
    {
      // Only rows whose column text equals this string-table value are checked. Every other row is
      // skipped and cannot cause a failure.
      if (((object) ValueConverter.ToText(dataRow[StringTable.ains(1114769599)])).Equals((object) StringTable.ains(1114675194)))
      {
        // The quantity is read as an int and the factor as a decimal, so the comparison below is
        // done on a decimal product.
        int num8 = ValueConverter.ToInt(dataRow[StringTable.ains(1114698715)]);
        str2 = ValueConverter.ToText(dataRow[StringTable.ains(1114663675)]);
        string str3 = ValueConverter.ToText(dataRow[StringTable.ains(1114663655)]);
        // Every checked item triggers a full scan of taxDetailTable.
        num4 = this.CountRowsByCode(ValueConverter.ToText(dataRow[StringTable.ains(1114679833)]));
        num5 = ValueConverter.ToDecimal(dataRow[StringTable.ains(1115372093)]);
        // The expected count is the quantity times the factor. For example, quantity 3 and factor
        // 2 require exactly 6 detail rows with the same code, and quantity 2 and factor 2.5 require 5.
        if (num8 * num5 != num4)
        {
          // Each mismatch appends the text in str2 and a second column of the row, joined by
          // string-table pieces.
          str1 += StringTable.ains(1114928185) + str2 + StringTable.ains(1114670877) + ValueConverter.ToText(dataRow[StringTable.ains(1114645252)]) + StringTable.ains(1115375216);
          ++num1;
        }
      }
    }
    str1 += StringTable.ains(1115375209);
    if (num1 > 0)
    {
      if (!this.suppressBrowserRefresh)
        MessageBox.Show(str1, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      num3 = 1;
    }
    return num3;
  }

  /// <summary>
  /// Counts the taxDetailTable rows whose code column text equals code. string.Equals(object)
  /// compares ordinally, so "a1" and "A1", or "A1 " and "A1", count as different codes. An empty
  /// table gives 0.
  /// </summary>
  private int CountRowsByCode(string code)
  {
    int num = 0;
    foreach (DataRow dataRow in (InternalDataCollectionBase) this.taxDetailTable.Rows)
    {
      if (((object) ValueConverter.ToText(dataRow[StringTable.ains(1114679833)])).Equals((object) code))
        ++num;
    }
    return num;
  }

  /// <summary>
  /// Looks up rows for entryNo through the writer in Query mode. Each row then goes to
  /// priceCalculator.ure on the same writer. The first argument is the line key, a string-table
  /// separator and the row code joined together. A positive result from Run means the lookup
  /// failed, and nothing is queued.
  /// </summary>
  private void PostTaxRows(string entryNo, ref RecordWriter3 writer)
  {
    string sql = string.Empty;
    string lineKey = string.Empty;
    sql = StringTable.ains(1115378221);
    DataTable table = (DataTable) null;
    writer.Begin(RecordWriter3.BatchAction.Query);
    writer.SetSql(sql);
    writer.SetValue(StringTable.ains(1115378400), (object) entryNo);
    if (writer.Run(ref table) > 0)
      return;
    // The table is filled by Run above, so this loop reads its results before any command that ure
    // adds to the writer.
    foreach (DataRow dataRow in (InternalDataCollectionBase) table.Rows)
    {
      lineKey = ValueConverter.ToText(dataRow[StringTable.ains(1115342924)]);
      string str = ValueConverter.ToText(dataRow[StringTable.ains(1114679833)]);
      this.priceCalculator.ure(lineKey + StringTable.ains(1114678098) + str, ValueConverter.ToText(dataRow[StringTable.ains(1114679816)]), ValueConverter.ToText(dataRow[StringTable.ains(1115346733)]), ValueConverter.ToText(dataRow[StringTable.ains(1114663675)]), ref writer);
    }
  }

  /// <summary>
  /// Queues writes for every row of taxDetailTable. Deletes for the current line keys come first
  /// when reloadRequested is set. In Edit mode the postings for documentNo follow them. Then each
  /// row is posted through priceCalculator.urd, with a second urd call when DocumentPostingMode is
  /// 0.
  /// </summary>
  private void PostDetailLines(ref RecordWriter3 writer)
  {
    string code = string.Empty;
    string lineKey = string.Empty;
    string itemKey = string.Empty;
    if (this.reloadRequested)
    {
      // Each detail row's line key gets its own delete command. These are queued ahead of every
      // write added later in this method.
      foreach (DataRow dataRow in (InternalDataCollectionBase) this.taxDetailTable.Rows)
      {
        lineKey = ValueConverter.ToText(dataRow[StringTable.ains(1115342924)]);
        writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114959092));
        writer.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), (object) lineKey, StringTable.ains(1114674021));
        writer.EndCommand();
      }
    }
    if (this.mode == ValueConverter.EditMode.Edit)
    {
      // documentNo is used only for this Edit-mode block. Inside the loop below, code is taken
      // from codeEdit instead.
      code = this.documentNo;
      if ((int) AppSettings.DocumentPostingMode == 0)
        this.PostTaxRows(code, ref writer);
      this.priceCalculator.uri(code, this.screenCode, StringTable.ains(1114675194), ref writer);
    }
    foreach (DataRow dataRow in (InternalDataCollectionBase) this.taxDetailTable.Rows)
    {
      // code is read again for each row from the trimmed codeEdit text, so every row gets the same
      // value.
      code = this.codeEdit.Text.Trim();
      lineKey = ValueConverter.ToText(dataRow[StringTable.ains(1115342924)]);
      // Rows whose flag column matches this string-table value get a composite item key. All other
      // rows use their code as it stands.
      if (ValueConverter.ToText(dataRow[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
      {
        // The codeEdit text is put directly in front of the row code with no separator. For
        // example, "A1" and "7" give "A17".
        itemKey = code + ValueConverter.ToText(dataRow[StringTable.ains(1114679833)]);
        this.priceCalculator.urd(lineKey, ValueConverter.ToText(dataRow[StringTable.ains(1114663675)]), itemKey, (string) null, ValueConverter.ToText(dataRow[StringTable.ains(1115346733)]), code, this.screenCode, StringTable.ains(1114674978), ref writer);
        // The second call runs only when the AppSettings.DocumentPostingMode setting is 0. It takes the account
        // from accountCombo, while the other branch takes it from progressiveEdit.
        if ((int) AppSettings.DocumentPostingMode == 0)
          this.priceCalculator.urd(itemKey, code, ValueConverter.ToText(dataRow[StringTable.ains(1115346733)]), this.screenCode, this.accountCombo.EditValue.ToString(), ValueConverter.ToText(dataRow[StringTable.ains(1114663675)]), lineKey, ValueConverter.ToDecimal(dataRow[StringTable.ains(1114663786)]), ref writer);
      }
      else
      {
        // Here the item key is the row code alone. For example, code "7" stays "7".
        itemKey = ValueConverter.ToText(dataRow[StringTable.ains(1114679833)]);
        this.priceCalculator.urd(lineKey, ValueConverter.ToText(dataRow[StringTable.ains(1114663675)]), itemKey, (string) null, ValueConverter.ToText(dataRow[StringTable.ains(1115346733)]), code, this.screenCode, StringTable.ains(1114674978), ref writer);
        if ((int) AppSettings.DocumentPostingMode == 0)
          this.priceCalculator.urd(itemKey, code, ValueConverter.ToText(dataRow[StringTable.ains(1115346733)]), this.screenCode, this.progressiveEdit.EditValue.ToString(), ValueConverter.ToText(dataRow[StringTable.ains(1114663675)]), lineKey, ValueConverter.ToDecimal(dataRow[StringTable.ains(1114663786)]), ref writer);
      }
    }
  }

  /// <summary>
  /// Chooses an amount column and an account string from amountKind and queries the amounts for the
  /// trimmed codeEdit text. It then writes one journal detail line for each positive amount,
  /// applying an optional discount, an optional replacement account and away-from-zero rounding
  /// first. If amountKind matches none of the branches, the column and account stay empty strings
  /// and are still concatenated into the SQL.
  /// </summary>
  private void PostAmountLines(
    ref RecordWriter3 writer,
    string sourceType,
    string amountKind,
    string description,
    DateTime postingDate)
  {
    string amountColumn;
    string account;
    decimal amount = new Decimal();
    string code = string.Empty;
    string sql = string.Empty;
    amountColumn = string.Empty;
    account = string.Empty;
    // The first and last branches choose the same column and account. The last kind differs only
    // because its account is replaced for each row further down.
    if (amountKind.Equals(StringTable.ains(1114689329)))
    {
      amountColumn = StringTable.ains(1114928521);
      account = StringTable.ains(1114928560);
    }
    else if (amountKind.Equals(StringTable.ains(1114680627)))
    {
      amountColumn = StringTable.ains(1114928558);
      account = StringTable.ains(1114928560);
    }
    else if (amountKind.Equals(StringTable.ains(1114927692)))
    {
      amountColumn = StringTable.ains(1114927687);
      account = StringTable.ains(1114927717);
    }
    else if (amountKind.Equals(StringTable.ains(1114927639)))
    {
      amountColumn = StringTable.ains(1114927618);
      account = StringTable.ains(1114927658);
    }
    else if (amountKind.Equals(StringTable.ains(1114927652)))
    {
      amountColumn = StringTable.ains(1114927825);
      account = StringTable.ains(1114927857);
    }
    else if (amountKind.Equals(StringTable.ains(1115371640)))
    {
      amountColumn = StringTable.ains(1114928521);
      account = StringTable.ains(1114928560);
    }
    code = this.codeEdit.Text.Trim();
    // AppSettings.MoneyRoundingDecimals is placed into the SQL text itself, so the rounding precision in the query
    // matches the Math.Round calls below.
    sql = StringTable.ains(1115375323) + amountColumn + StringTable.ains(1115375444) + AppSettings.MoneyRoundingDecimals.ToString() + StringTable.ains(1115375503) + account + StringTable.ains(1115374798) + amountColumn;
    DataTable table = (DataTable) null;
    writer.Begin(RecordWriter3.BatchAction.Query);
    writer.SetSql(sql);
    // Only code is bound as a parameter. The column, the precision and the account are part of the
    // SQL text itself.
    writer.SetValue(StringTable.ains(1114679816), (object) code);
    // When the query fails, no line is written and currentStep is left unchanged.
    if (writer.Run(ref table) > 0)
      return;
    foreach (DataRow dataRow in (InternalDataCollectionBase) table.Rows)
    {
      amount = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114927170)]);
      // The account read from the result row replaces the one chosen by the branches above.
      account = ValueConverter.ToText(dataRow[StringTable.ains(1114927217)]);
      // For the last kind, the row's account is replaced by the code name that
      // JournalWriter3.ResolveCodeName returns for this screen's document type.
      if (amountKind.Equals(StringTable.ains(1115371640)))
        account = JournalWriter3.ResolveCodeName(DocumentTypes.GetCode(this.screenCode));
      // Zero and negative amounts produce no journal line and do not advance currentStep.
      if (amount > Decimal.Zero)
      {
        // The sign test above runs before the discount is taken off. An amount of 10 with a
        // discount of 15 therefore posts as -5.
        if (this.discountTypeEdit.Text.Equals(StringTable.ains(1115022791)))
        {
          // The discount column is rounded away from zero before it is subtracted. With 2
          // decimals, 100.00 minus a discount of 12.345 gives 100 - 12.35 = 87.65.
          Decimal num = Math.Round(ValueConverter.ToDecimal(dataRow[StringTable.ains(1114833634)]), AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
          if (AppSettings.PostingDiscountMode.Equals(StringTable.ains(1114680445)))
            amount -= num;
        }
        // When this setting is on, the second kind posts to the account that QueryRelatedString
        // returns for accountCombo's value. That replaces the account read from the row.
        if (AppSettings.UseRelatedPostingAccount && amountKind.Equals(StringTable.ains(1114680627)))
          account = this.journalWriter.QueryRelatedString(this.accountCombo.EditValue.ToString());
        // Rounding is away from zero. With MoneyRoundingDecimals = 2, an amount of 12.345 posts as 12.35.
        amount = Math.Round(amount, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
        // currentStep is a form field and is not reset here, so step numbers continue across
        // calls. If it is 3, the next line written gets step 4.
        ++this.currentStep;
        JournalWriter3 journal = this.journalWriter;
        string str1 = account;
        Decimal num1 = amount;
        string str2 = code;
        int num2 = this.currentStep;
        string str3 = str2;
        DateTime dateTime = postingDate;
        // System.Convert.ToString gives an empty string and System.Convert.ToDecimal gives 0 when
        // the matching EditValue is null.
        journal.WriteDetailLinesA(str1, num1, description, num2, str3, StringTable.ains(1114674994), dateTime, StringTable.ains(1114679482), sourceType, System.Convert.ToString(this.progressiveEdit.EditValue), System.Convert.ToString(this.modeCombo.EditValue), System.Convert.ToDecimal(this.amountEdit.EditValue), JournalWriter3.SettingKeyFour, string.Empty, ref writer);
      }
    }
  }

  /// <summary>
  /// Brings the stored balance rows for the trimmed codeEdit text into line with balancesTable and
  /// reports each change to reportService. The first loop handles stored keys that are no longer in
  /// memory. The second inserts new keys or updates existing ones. For example, a stored 50 with an
  /// in-memory 80 reports +30 and updates to 80. A stored 40 whose key was removed reports -40 and
  /// is deleted.
  /// </summary>
  private void PostBalanceDifferences(ref RecordWriter3 writer)
  {
    string balanceKey;
    string entryKey;
    decimal amount = new Decimal();
    string code = string.Empty;
    balanceKey = string.Empty;
    entryKey = string.Empty;
    string sql = string.Empty;
    amount = new Decimal();
    code = this.codeEdit.Text.Trim();
    sql = StringTable.ains(1115378333);
    DataTable table = (DataTable) null;
    writer.Begin(RecordWriter3.BatchAction.Query);
    writer.SetSql(sql);
    writer.SetValue(StringTable.ains(1115378521), (object) code);
    // When the lookup fails, the method returns before the second loop, so no insert or update is
    // queued either.
    if (writer.Run(ref table) > 0)
      return;
    foreach (DataRow dataRow in (InternalDataCollectionBase) table.Rows)
    {
      balanceKey = ValueConverter.ToText(dataRow[StringTable.ains(1115326819)]);
      amount = ValueConverter.ToDecimal(dataRow[StringTable.ains(1115378519)]);
      entryKey = code;
      // FindRowIndex returns -1 when balancesTable has no row with this key.
      if (ValueConverter.FindRowIndex(this.balancesTable, StringTable.ains(1115326819), balanceKey) == -1)
      {
        // The stored amount is negated, so the report takes back exactly what was recorded before.
        this.reportService.WriteEntryReport(balanceKey, this.akpl, amount * Decimal.MinusOne, Decimal.Zero, ref writer);
        writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115378500));
        writer.AddWhere(StringTable.ains(1115378521), StringTable.ains(1114673589), (object) entryKey, StringTable.ains(1114745452));
        writer.AddWhere(StringTable.ains(1115326819), StringTable.ains(1114673589), (object) balanceKey, string.Empty);
        writer.EndCommand();
      }
    }
    foreach (DataRow dataRow in (InternalDataCollectionBase) this.balancesTable.Rows)
    {
      balanceKey = ValueConverter.ToText(dataRow[StringTable.ains(1115326819)]);
      amount = ValueConverter.ToDecimal(dataRow[StringTable.ains(1115326738)]);
      entryKey = code;
      Decimal previousAmount = new Decimal();
      // The previous amount is read through queryRunner with its own SQL, not through the writer.
      // When that lookup fails, HasExistingAmount returns false and the row takes the insert path.
      if (!this.HasExistingAmount(entryKey, balanceKey, ref previousAmount))
      {
        // A new key is reported with its full amount. For example, 25 reports +25.
        this.reportService.WriteEntryReport(balanceKey, this.akpl, amount, Decimal.Zero, ref writer);
        writer.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1115378500));
        writer.SetValue(StringTable.ains(1115378521), (object) entryKey);
        writer.SetValue(StringTable.ains(1115326819), (object) balanceKey);
        writer.SetValue(StringTable.ains(1115378519), (object) amount);
        writer.EndCommand();
      }
      else
      {
        // Only the net change is reported. With a previous 60 and a new 45, the difference is -15.
        Decimal difference = amount - previousAmount;
        this.reportService.WriteEntryReport(balanceKey, this.akpl, difference, Decimal.Zero, ref writer);
        writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1115378500));
        writer.SetValue(StringTable.ains(1115378519), (object) amount);
        writer.AddWhere(StringTable.ains(1115378521), StringTable.ains(1114673589), (object) entryKey, StringTable.ains(1114745452));
        writer.AddWhere(StringTable.ains(1115326819), StringTable.ains(1114673589), (object) balanceKey, string.Empty);
        writer.EndCommand();
      }
    }
  }

  /// <summary>
  /// Returns true only when the query succeeds and finds at least one row. amount is then set from
  /// the first row. In every other case amount keeps the value the caller passed in, which
  /// PostBalanceDifferences sets to zero.
  /// </summary>
  private bool HasExistingAmount(string entryNo, string balanceKey, ref Decimal amount)
  {
    bool flag = false;
    this.queryRunner.SetSql(StringTable.ains(1115378536));
    this.queryRunner.AddParameter(StringTable.ains(1115378653), (object) entryNo);
    this.queryRunner.AddParameter(StringTable.ains(1115378636), (object) balanceKey);
    DataTable dataTable = (DataTable) null;
    if (this.queryRunner.Query(StringTable.ains(1114678444), ref dataTable, true) > 0)
      return flag;
    if (dataTable == null)
      return flag;
    if (dataTable.Rows.Count > 0)
    {
      flag = true;
      amount = ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1115378519)]);
    }
    return flag;
  }

  /// <summary>
  /// Sums the amount column of balancesTable as it is now, including edits made in memory. An empty
  /// table gives 0. balanceTotal, by contrast, holds the stored sum from load time.
  /// </summary>
  private Decimal SumBalanceAmounts()
  {
    Decimal num;
    num = new Decimal();
    foreach (DataRow dataRow in (InternalDataCollectionBase) this.balancesTable.Rows)
      num += ValueConverter.ToDecimal(dataRow[StringTable.ains(1115326738)]);
    return num;
  }

  /// <summary>
  /// Reads the header for entryNo and fills the controls and fields. It then loads the four tables,
  /// switches the mode and applies the field locks. If the query fails, the method returns before
  /// ResetForm and the current form content stays. If the query succeeds but finds no row, the form
  /// is left reset.
  /// </summary>
  private void LoadEntry(string entryNo)
  {
    this.queryRunner.SetSql(StringTable.ains(1115374758));
    this.queryRunner.AddParameter(StringTable.ains(1114698231), (object) entryNo);
    DataTable dataTable = (DataTable) null;
    if (this.queryRunner.Query(StringTable.ains(1114678444), ref dataTable, true) > 0)
      return;
    this.ResetForm();
    // History is saved once the query has succeeded, even when it returned no header row.
    if (!this.skipHistory)
      this.appData.SaveHistory(entryNo, this.historyKey, true, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
    if (dataTable != null && dataTable.Rows.Count > 0)
    {
      this.codeEdit.EditValue = (object) ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1114679816)]);
      this.progressiveEdit.EditValue = (object) ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1114698511)]);
      this.dateEdit.EditValue = ValueConverter.FromDbNull(dataTable.Rows[0][StringTable.ains(1114686090)]);
      this.accountEdit.EditValue = (object) ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1114698741)]);
      // The same column goes into both previousStatus and accountCombo.
      this.previousStatus = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1115361941)]);
      this.accountCombo.EditValue = (object) ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1115361941)]);
      this.modeCombo.EditValue = (object) ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1114681173)]);
      this.amountEdit.EditValue = (object) ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1114698528)]);
      this.noteEdit.EditValue = (object) ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1114686122)]);
      this.totalEdit.EditValue = (object) ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1114645807)]);
      this.commissionEdit.EditValue = (object) ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1114760759)]);
      this.prepaidEdit.EditValue = (object) ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1115372470)]);
      this.chargeEdit.EditValue = (object) ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1115372422)]);
      // When the first column converts to a bool, calcBase becomes its lower-cased text, "true" or
      // "false". Otherwise calcBase takes the text of a second column.
      if (ValueConverter.ToNullableBool(dataTable.Rows[0][StringTable.ains(1115417916)]).HasValue)
      {
        string lowerInvariant = ValueConverter.ToBool(dataTable.Rows[0][StringTable.ains(1115417916)]).ToString();
        this.calcBase = lowerInvariant.ToLower();
      }
      else
        this.calcBase = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1115417890)]);
      this.discountTypeEdit.EditValue = (object) ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1114887335)]);
      this.commissionAccount = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1115372455)]);
      this.currencyCode = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1114919451)]);
      this.costCenter = ValueConverter.ToText(dataTable.Rows[0][StringTable.ains(1114773093)]);
      // The same stored column fills both discountRateEdit and the discountAmount field.
      this.discountRateEdit.EditValue = (object) ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1115149258)]);
      this.discountAmount = ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.ains(1115149258)]);
      this.lastAcceptedAccount = this.accountEdit.EditValue.ToString();
      // Detail rows must be loaded before the items, because the line checks count rows in
      // taxDetailTable.
      this.LoadDetailRows(entryNo);
      // LoadSubItems selects its rows by accountCombo's text, so accountCombo must be set above
      // before this call.
      this.LoadSubItems(entryNo);
      this.LoadItems(entryNo);
      // LoadBalances resets and fills balanceTotal, which the check below reads.
      this.LoadBalances(entryNo);
      // The mode must be Loaded before ApplyMode, which enables the controls according to
      // mode.
      this.mode = ValueConverter.EditMode.Modified;
      this.ApplyMode();
      // Runs the selection handler with null sender and arguments, as if the selection had just
      // changed.
      this.OnSelectionChanged((object) null, (SelectionChangedEventArgs) null);
      // When stored balances total more than zero, item adding and several fields are locked.
      // These are set after ApplyMode, so they override whatever state it applied.
      if (this.balanceTotal > Decimal.Zero)
      {
        this.addItemButton.Enabled = false;
        this.accountEdit.Properties.ReadOnly = true;
        this.amountEdit.Properties.ReadOnly = true;
        this.modeCombo.Properties.ReadOnly = true;
      }
      // A positive prepaid amount disables accountEdit and item adding.
      if (Convert.ToDecimal(this.prepaidEdit.EditValue) > Decimal.Zero)
      {
        this.accountEdit.Enabled = false;
        this.addItemButton.Enabled = false;
      }
      // This sets amountEdit's Enabled state from the loaded currency. It is separate from the
      // ReadOnly lock set above.
      this.UpdateRateEditState();
    }
  }

  /// <summary>
  /// Rebuilds itemsTable from the stored lines of entryNo. Each line is copied, gets its rate
  /// amount and tax values, and is repriced when the current unit price differs from the stored
  /// one. The table is then bound to entryGrid and the totals are recalculated. On query failure
  /// the old table and binding remain.
  /// </summary>
  private void LoadItems(string entryNo)
  {
    DataTable dataTable;
    int index;
    DataRow row;
    decimal num1 = new Decimal();
    int num2 = 0;
    decimal num3 = new Decimal();
    string str = string.Empty;
    decimal num4 = new Decimal();
    decimal num5 = new Decimal();
    decimal num6 = new Decimal();
    this.queryRunner.SetSql(StringTable.ains(1115374871));
    this.queryRunner.AddParameter(StringTable.ains(1114698231), (object) entryNo);
    dataTable = (DataTable) null;
    if (this.queryRunner.Query(StringTable.ains(1114678444), ref dataTable, true) > 0)
      return;
    this.CreateItemsTable();
    if (dataTable != null)
    {
      for (index = 0; index < dataTable.Rows.Count; ++index)
      {
        row = this.itemsTable.NewRow();
        // The numeric part of the item code is used to track the highest line number. If
        // DigitsOnly yields "012", the value is 12.
        num2 = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114679833)])));
        row[StringTable.ains(1114679833)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114679833)]);
        // This flag marks rows as loaded, with a different value on reload. A reprice below
        // overwrites it.
        if (!this.reloadRequested)
          row[StringTable.ains(1114638846)] = (object) StringTable.ains(1114641560);
        else
          row[StringTable.ains(1114638846)] = (object) StringTable.ains(1115302977);
        row[StringTable.ains(1114769599)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114769599)]);
        row[StringTable.ains(1114682231)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114682231)]);
        row[StringTable.ains(1114698683)] = (object) ValueConverter.ToInt(dataTable.Rows[index][StringTable.ains(1114698683)]);
        row[StringTable.ains(1114663675)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114663675)]);
        row[StringTable.ains(1114645252)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114645252)]);
        row[StringTable.ains(1114698715)] = (object) ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1114698715)]);
        row[StringTable.ains(1115372148)] = (object) ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1115372148)]);
        row[StringTable.ains(1114663655)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114663655)]);
        row[StringTable.ains(1114663786)] = (object) ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1114663786)]);
        row[StringTable.ains(1114760780)] = (object) ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1114760780)]);
        row[StringTable.ains(1114637804)] = (object) ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1114637804)]);
        row[StringTable.ains(1114637804)] = (object) ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1114637804)]);
        row[StringTable.ains(1114760759)] = (object) ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1114760759)]);
        row[StringTable.ains(1115372050)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1115372050)]);
        row[StringTable.ains(1115415788)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1115415788)]);
        row[StringTable.ains(1114663320)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114663320)]);
        row[StringTable.ains(1114676363)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114676363)]);
        // The rate amount is computed from the stored line total, the stored commission and the
        // stored cost column.
        row[StringTable.ains(1114833634)] = (object) this.priceCalculator.CalculateRateAmount(ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1114637804)]), ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1114760759)]), ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114773093)]));
        row[StringTable.ains(1115346733)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1115295113)]);
        row[StringTable.ains(1115303027)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1115378684)]);
        row[StringTable.ains(1115372093)] = (object) ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1115372093)]);
        row[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(dataTable.Rows[index][StringTable.ains(1114887458)]);
        row[StringTable.ains(1114771203)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114771203)]);
        row[StringTable.ains(1114887174)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114773093)]);
        row[StringTable.ains(1115372079)] = (object) ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1114760759)]);
        // LoadTaxRate leaves its outputs unchanged when the tax code has no row, so num3, str and
        // num4 are cleared first and such a line gets empty tax values.
        num3 = new Decimal();
        str = string.Empty;
        num4 = new Decimal();
        this.LoadTaxRate(ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1115346733)]), ref num3, ref str, ref num4);
        row[StringTable.ains(1115379690)] = (object) num3;
        row[StringTable.ains(1115379611)] = (object) str;
        row[StringTable.ains(1115379596)] = (object) num4;
        Decimal num7 = ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1114663786)]);
        decimal num8 = ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1114698715)]);
        // The current unit price is looked up from the unit, the tax type, the second unit column
        // and the tax base returned by LoadTaxRate.
        num6 = this.priceCalculator.GetPriceForUnit(ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114663675)]), str, ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114663655)]), num4);
        num5 = ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1114760780)]);
        num1 = new Decimal();
        // The stored price is compared after rounding to AppSettings.MoneyRoundingDecimals decimals. Only a real
        // difference causes a reprice.
        if (Math.Round(num7, AppSettings.MoneyRoundingDecimals) != num6)
        {
          // The new line total is quantity times the discounted price. Quantity 3, price 10.00 and
          // discount 5 give 3 * (10 - 0.5) = 28.50.
          num1 = num8 * (num6 - num5 / new Decimal(100) * num6);
          // Math.Round without a mode rounds half to even, so 2.345 becomes 2.34 here.
          // PostAmountLines rounds the same value away from zero, giving 2.35.
          num1 = Math.Round(num1, AppSettings.MoneyRoundingDecimals);
          row[StringTable.ains(1114663786)] = (object) num6;
          row[StringTable.ains(1114637804)] = (object) num1;
          row[StringTable.ains(1114638846)] = (object) StringTable.ains(1114642200);
        }
        this.itemsTable.Rows.Add(row);
        // itemCount only rises and is not reset here. After the load it holds the larger of its
        // earlier value and the highest loaded line number.
        if (num2 > this.itemCount)
          this.itemCount = num2;
      }
    }
    // The grid is bound only after every row has been added, and RecalculateTotals then works from
    // the complete table.
    this.entryGrid.DataSource = (object) this.itemsTable;
    this.RecalculateTotals();
    dataTable = (DataTable) null;
  }

  /// <summary>
  /// Sets the three outputs from the rows found for taxCode. With several rows, the last one wins.
  /// With no rows or a failed query, the outputs keep the values the caller passed in.
  /// </summary>
  private void LoadTaxRate(
    string taxCode,
    ref decimal taxRate,
    ref string taxType,
    ref decimal taxBase)
  {
    this.queryRunner.SetSql(StringTable.ains(1115378669));
    this.queryRunner.AddParameter(StringTable.ains(1115344292), (object) taxCode);
    DataTable dataTable = (DataTable) null;
    if (this.queryRunner.Query(StringTable.ains(1114678444), ref dataTable, true) > 0)
      return;
    foreach (DataRow dataRow in (InternalDataCollectionBase) dataTable.Rows)
    {
      taxRate = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114679962)]);
      taxType = ValueConverter.ToText(dataRow[StringTable.ains(1114663403)]);
      taxBase = ValueConverter.ToDecimal(dataRow[StringTable.ains(1114666594)]);
    }
  }

  /// <summary>
  /// Rebuilds taxDetailTable from the stored detail rows of entryNo and gives every row the same
  /// loaded flag value that LoadItems uses. On query failure the previous table remains.
  /// </summary>
  private void LoadDetailRows(string entryNo)
  {
    this.queryRunner.SetSql(StringTable.ains(1115377787));
    this.queryRunner.AddParameter(StringTable.ains(1114698231), (object) entryNo);
    DataTable dataTable = (DataTable) null;
    if (this.queryRunner.Query(StringTable.ains(1114678444), ref dataTable, true) > 0)
      return;
    this.CreateTaxDetailTable();
    if (dataTable != null)
    {
      for (int index = 0; index < dataTable.Rows.Count; ++index)
      {
        DataRow row = this.taxDetailTable.NewRow();
        row[StringTable.ains(1114679833)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114679833)]);
        row[StringTable.ains(1115346733)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1115346733)]);
        row[StringTable.ains(1114638846)] = (object) StringTable.ains(1114641560);
        row[StringTable.ains(1114663675)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114663675)]);
        row[StringTable.ains(1115342924)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1115342924)]);
        row[StringTable.ains(1115378765)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1115378765)]);
        row[StringTable.ains(1114663786)] = (object) ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1114663786)]);
        this.taxDetailTable.Rows.Add(row);
      }
    }
    dataTable = (DataTable) null;
  }

  /// <summary>
  /// Rebuilds subItemsTable from rows selected by accountCombo's text. Three of its columns take
  /// their values from source columns with different names.
  /// </summary>
  private void LoadSubItems(string entryNo)
  {
    this.queryRunner.SetSql(StringTable.ains(1115377699));
    this.queryRunner.AddParameter(StringTable.ains(1114958484), (object) ((Control) this.accountCombo).Text);
    DataTable dataTable = (DataTable) null;
    if (this.queryRunner.Query(StringTable.ains(1114678444), ref dataTable, true) > 0)
      return;
    this.CreateSubItemsTable();
    if (dataTable != null)
    {
      for (int index = 0; index < dataTable.Rows.Count; ++index)
      {
        DataRow row = this.subItemsTable.NewRow();
        row[StringTable.ains(1114679833)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114679833)]);
        row[StringTable.ains(1115379644)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114958503)]);
        row[StringTable.ains(1115379630)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114687429)]);
        row[StringTable.ains(1114638846)] = (object) StringTable.ains(1114641560);
        row[StringTable.ains(1114663675)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114663675)]);
        row[StringTable.ains(1115342924)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1115342924)]);
        row[StringTable.ains(1114663786)] = (object) ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1114663786)]);
        row[StringTable.ains(1115378781)] = (object) ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114684745)]);
        this.subItemsTable.Rows.Add(row);
      }
    }
    dataTable = (DataTable) null;
  }

  /// <summary>
  /// Rebuilds balancesTable and sets balanceTotal to the sum of the stored amounts. Rows of 30 and
  /// 20 give 50. On query failure both the table and balanceTotal keep their earlier values.
  /// </summary>
  private void LoadBalances(string entryNo)
  {
    this.queryRunner.SetSql(StringTable.ains(1115377813));
    this.queryRunner.AddParameter(StringTable.ains(1115378653), (object) entryNo);
    DataTable dataTable = (DataTable) null;
    if (this.queryRunner.Query(StringTable.ains(1114678444), ref dataTable, true) > 0)
      return;
    this.CreateBalancesTable();
    this.balanceTotal = new Decimal();
    foreach (DataRow row1 in (InternalDataCollectionBase) dataTable.Rows)
    {
      DataRow row2 = this.balancesTable.NewRow();
      row2[StringTable.ains(1115326819)] = (object) ValueConverter.ToText(row1[StringTable.ains(1115326819)]);
      row2[StringTable.ains(1115326738)] = (object) ValueConverter.ToDecimal(row1[StringTable.ains(1115378519)]);
      this.balanceTotal += ValueConverter.ToDecimal(row1[StringTable.ains(1115378519)]);
      this.balancesTable.Rows.Add(row2);
    }
  }

  /// <summary>
  /// Reprices every row bound to entryGrid from the currency in modeCombo and the rate in
  /// amountEdit. Each row is marked as changed, and the totals are then recalculated. With a price
  /// of 12.50, discount 10 and quantity 4, the line total is (12.50 - 1.25) * 4 = 45.00.
  /// </summary>
  private void RecalculateRates()
  {
    decimal num;
    DataTable gridTable = (DataTable) this.entryGrid.DataSource;
    string str1 = string.Empty;
    string str2 = string.Empty;
    num = new Decimal();
    // This runs before the null check, so amountEdit's enabled state follows the currency even
    // when no table is bound.
    this.UpdateRateEditState();
    if (gridTable == null)
      return;
    foreach (DataRow dataRow in (InternalDataCollectionBase) gridTable.Rows)
    {
      // BeginEdit and EndEdit group the three assignments, so the row's change events and
      // constraint checks are held until all three are set.
      dataRow.BeginEdit();
      str1 = ValueConverter.ToText(dataRow[StringTable.ains(1114663675)]);
      str2 = ValueConverter.ToText(dataRow[StringTable.ains(1114663655)]);
      num = this.priceCalculator.GetUnitPriceInCurrency(str1, str2, ((Control) this.modeCombo).Text, Convert.ToDecimal(this.amountEdit.EditValue));
      // The price is rounded half to even before it is used in the line total, so the total is
      // built from the rounded price.
      num = Math.Round(num, AppSettings.MoneyRoundingDecimals);
      dataRow[StringTable.ains(1114663786)] = (object) num;
      dataRow[StringTable.ains(1114637804)] = (object) Math.Round((num - ValueConverter.ToDecimal(dataRow[StringTable.ains(1114760780)]) / new Decimal(100) * num) * ValueConverter.ToDecimal(dataRow[StringTable.ains(1114698715)]), AppSettings.MoneyRoundingDecimals);
      dataRow[StringTable.ains(1114638846)] = (object) StringTable.ains(1114642200);
      dataRow.EndEdit();
    }
    this.RecalculateTotals();
  }

  /// <summary>
  /// amountEdit is disabled only when modeCombo's text equals the local currency string exactly,
  /// with an ordinal match. Any other text, including an empty one, enables it.
  /// </summary>
  private void UpdateRateEditState()
  {
    if (((Control) this.modeCombo).Text.Equals(AppSettings.LocalCurrency))
    {
      this.amountEdit.Enabled = false;
    }
    else
    {
      this.amountEdit.Enabled = true;
    }
  }

  /// <summary>
  /// Deletes the current document after an optional confirmation. A New document is only left
  /// without writing anything. An Edit or Modified document first needs delete permission and then
  /// has its balances reversed and its postings, details and history deleted in one writer batch.
  /// The stored rows are keyed by documentNo, while the messages and the cache use codeEdit's text.
  /// </summary>
  private void DeleteDocument(bool confirm)
  {
    if (this.mode == ValueConverter.EditMode.Edit || this.mode == ValueConverter.EditMode.Modified)
    {
      // A denied permission returns before anything else. The approval reference received here is
      // later written into the audit record.
      if (!this.permissions.CheckPermission(StringTable.ains(1115378751), PermissionChecker.AccessLevel.Delete, true, out this.approvalReference))
        return;
    }
    RecordWriter3 writer;
    string message = string.Empty;
    string str1 = this.documentNo.Trim();
    string str2 = this.codeEdit.Text.Trim();
    ValueConverter.SetProgress(0);
    if (confirm)
    {
      // In any mode other than New, Edit or Modified, the prompt shows an empty message.
      if (this.mode == ValueConverter.EditMode.New)
        message = string.Format(StringTable.ains(1115369465), (object) str2);
      else if (this.mode == ValueConverter.EditMode.Edit || this.mode == ValueConverter.EditMode.Modified)
        message = string.Format(StringTable.ains(1114827241), (object) str2);
      if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        return;
    }
    // A New document has nothing stored, so it only records the code in cacheStore and returns to
    // View mode.
    if (this.mode == ValueConverter.EditMode.New)
    {
      ValueConverter.SetProgress(50);
      // The code is compared upper-cased with a string-table value. Only codes that differ from it
      // are written to the cache.
      if (this.codeEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
        this.cacheStore.WriteValue(str2);
      this.mode = ValueConverter.EditMode.View;
      this.ApplyMode();
      ValueConverter.SetProgress(100);
    }
    else
    {
      // View and any other mode stop here without deleting anything.
      if (this.mode != ValueConverter.EditMode.Edit && this.mode != ValueConverter.EditMode.Modified)
        return;
      string msg;
      writer = new RecordWriter3();
      writer.Reset();
      // Balance reversals come first, so the reports are queued before the rows they read are
      // deleted.
      this.RemoveBalances(str1, ref writer);
      ValueConverter.SetProgress(30);
      this.journalWriter.WriteHeader(str1, ref writer);
      if ((int) AppSettings.DocumentPostingMode == 0)
        this.PostTaxRows(str1, ref writer);
      this.priceCalculator.uri(str1, this.screenCode, StringTable.ains(1114675194), ref writer);
      this.LoadDetailRows(str1, ref writer);
      ValueConverter.SetProgress(60);
      // The detail and history tables are cleared by code. All deletes are queued on the same
      // writer and run by the single Execute call below.
      writer.Begin(RecordWriter3.BatchAction.Delete, this.detailKey);
      writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), (object) str1, string.Empty);
      writer.EndCommand();
      ValueConverter.SetProgress(80);
      writer.Begin(RecordWriter3.BatchAction.Delete, this.historyKey);
      writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), (object) str1, string.Empty);
      writer.EndCommand();
      // A result of 0 means success. On failure the progress stays at 80, the mode is unchanged
      // and the error text is shown with the document code.
      int result = writer.Execute(out msg);
      writer = (RecordWriter3) null;
      if (result == 0)
      {
        // The audit entry is skipped when suppressBrowserRefresh is set, but the browsers are
        // still refreshed.
        if (!this.suppressBrowserRefresh)
          NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Delete, this.screenCode, StringTable.ains(1115378002), string.Empty, str1, NoOpHelper.AuditSource.Transaction, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, this.approvalReference);
        this.RefreshBrowsers();
        if (this.codeEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
          this.cacheStore.WriteValue(str2);
        this.mode = ValueConverter.EditMode.View;
        this.ApplyMode();
        ValueConverter.SetProgress(100);
      }
      else
      {
        message = string.Format(StringTable.ains(1115244322), (object) str2);
        ErrorReporter.Show(message, msg);
      }
    }
  }

  /// <summary>
  /// Reads the stored balance rows for entryNo through queryRunner with the same SQL entry as
  /// PostBalanceDifferences. Each amount is reported negated, so a stored 25 reports -25. One
  /// delete is then queued for all balance rows of the entry. If the query fails, the method
  /// returns before the delete is queued.
  /// </summary>
  private void RemoveBalances(string entryNo, ref RecordWriter3 writer)
  {
    string str = string.Empty;
    decimal num = new Decimal();
    this.queryRunner.SetSql(StringTable.ains(1115378333));
    this.queryRunner.AddParameter(StringTable.ains(1115378653), (object) entryNo);
    DataTable dataTable = (DataTable) null;
    if (this.queryRunner.Query(StringTable.ains(1114678444), ref dataTable, true) > 0)
      return;
    foreach (DataRow dataRow in (InternalDataCollectionBase) dataTable.Rows)
    {
      str = ValueConverter.ToText(dataRow[StringTable.ains(1115326819)]);
      num = ValueConverter.ToDecimal(dataRow[StringTable.ains(1115378519)]);
      this.reportService.WriteEntryReport(str, this.akpl, num * Decimal.MinusOne, Decimal.Zero, ref writer);
    }
    writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115378500));
    writer.AddWhere(StringTable.ains(1115378521), StringTable.ains(1114673589), (object) entryNo, string.Empty);
    writer.EndCommand();
  }
  /// <summary>
  /// Sum of the stored balance amounts of the loaded entry, set by LoadBalances. LoadEntry locks
  /// item adding and several fields when it is positive. In-memory edits to balancesTable do not
  /// change it.
  /// </summary>
  private Decimal balanceTotal;
}
