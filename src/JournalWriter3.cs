/*
 * Supports account pickers and journal posting for forms. The list builders fill DevExpress lookup
 * and search editors from the code-to-name dictionaries cached on CacheRefresher. Each binds a
 * two-column table of code and name that starts with a blank row, and picks the source dictionary
 * from char_left and the flags passed in. The journal writers round each amount, drop the ones
 * that are not positive, map a side code to the debit or credit column, add a title for accounts
 * found in CashAccounts, and send every line through WriteRecord, numbering rows from a counter
 * the caller holds. The query methods share one QueryRunner and call SetSql, AddParameter and
 * Query in that order, while static helpers turn account-type codes into signed balances and
 * compute month lengths and twelve-month periods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

/// <summary>
/// Instance state is only the QueryRunner and the optional connection. Apart from that, the list
/// builders and writers read CacheRefresher, AppSettings and LookUpPopulator, and each writer adds
/// lines to the RecordWriter3 passed by ref. No method here executes that batch, so the caller owns
/// it. Static members such as ResolveCodeName, ApplyBalance and GetPeriodRange need no instance at
/// all.
/// </summary>
internal sealed class JournalWriter3
{
    #region Class Access

    /// <summary>
    /// This is the one runner that every query method uses. Each of them calls SetSql, then
    /// AddParameter once per parameter, then Query, which fills a DataTable passed by ref. A Query
    /// result above zero is read as failure, and the method then returns its default: string.Empty,
    /// false or 0, or it returns without binding the editor.
    /// </summary>
    private QueryRunner queryRunner;
    /// <summary>
    /// Set only by the constructor that takes a DatabaseConnection. The parameterless constructor
    /// leaves it null and builds the runner on ConfigValues.Session instead.
    /// </summary>
    private DatabaseConnection connection;

    /// <summary>
    /// Gives the runner whatever ConfigValues.Session holds when the instance is created;
    /// connection stays null on this path.
    /// </summary>
    public JournalWriter3()
    {
        queryRunner = new QueryRunner(ConfigValues.Session);
    }

    /// <summary>
    /// Hands the given connection to the runner, so every query made through this instance runs on
    /// it rather than on ConfigValues.Session; the reference is also kept in connection.
    /// </summary>
    public JournalWriter3(DatabaseConnection databaseConnection)
    {
        connection = databaseConnection;
        queryRunner = new QueryRunner(connection);
    }

    #endregion

    #region Fields

    /// <summary>
    /// Read from the string table once when the type loads. SettingKeyFour is compared with
    /// refDocNo in the accrual writers. SettingKeyFive comes from the same entry the pickers test
    /// char_left against to list the CashAccounts accounts.
    /// </summary>
    public static readonly string SettingKeyOne = StringTable.ains(1114677724);
    public static readonly string SettingKeyTwo = StringTable.ains(1114677718);
    public static readonly string SettingKeyThree = StringTable.ains(1114677696);
    public static readonly string SettingKeyFour = StringTable.ains(1114677754);
    public static readonly string SettingKeyFive = StringTable.ains(1114677748);
    public static readonly string SettingKeySix = StringTable.ains(1114677742);
    public static readonly string SettingKeySeven = StringTable.ains(1114677656);

    /// <summary>
    /// Further source marks the windows pass as refDocNo. Each is its own name, so no two are
    /// equal and none equals a SettingKey entry.
    /// </summary>
    public static readonly string KindStandard = "KindStandard";
    public static readonly string KindOpening = "KindOpening";
    public static readonly string DefaultJournal = "DefaultJournal";
    public static readonly string DefaultSource = "DefaultSource";
    public static readonly string DefaultJournalType = "DefaultJournalType";
    public static readonly string DefaultCurrency = "DefaultCurrency";
    public static readonly string DefaultKind = "DefaultKind";
    public static readonly string BaseCurrency = "BaseCurrency";
    public static readonly string PaymentSource = "PaymentSource";
    public static readonly string TransferJournal = "TransferJournal";

    #endregion

    #region Methods

    /// <summary>
    /// Replaces the WinForms label's Text with the string LocalizeText returns for it. The label
    /// must not be null, because its Text is read before anything else happens.
    /// </summary>
    public static void SetLabelText(Label char_Label)
    {
        char_Label.Text = LocalizeText(char_Label.Text);
    }

    /// <summary>
    /// The DevExpress LabelControl overload does the same replacement, so WinForms labels and
    /// DevExpress labels on one form take their text from the same two table entries.
    /// </summary>
    public static void SetLabelText(DevExpress.XtraEditors.LabelControl labelControl)
    {
        labelControl.Text = LocalizeText(labelControl.Text);
    }

    /// <summary>
    /// Chooses between two table strings by AppSettings.aooo alone: DisplayMode.YES returns entry
    /// 1114677650 and every other mode value returns entry 1114677689. char_string seeds the local
    /// variable, but both branches overwrite it, so the text passed in never reaches the result.
    /// </summary>
    public static string LocalizeText(string char_string)
    {
        string IsDemo = char_string;

        if (AppSettings.aooo == AppSettings.DisplayMode.YES)
        {
            IsDemo = StringTable.ains(1114677650);
        }
        else
        {
            IsDemo = StringTable.ains(1114677689);
        }

        return IsDemo;
    }

    /// <summary>
    /// Maps an invoice type code to the name cached in CacheRefresher.SettingValues under a fixed key. Two
    /// type codes share one key. An unknown type, or a key missing from the cache, returns
    /// string.Empty. The comparison is ordinal, so case and padding must match exactly.
    /// </summary>
    public static string ResolveCodeName(string invoiceType)
    {
        string mInvoiceTypeName = string.Empty;

        // The tests use string ==, which compares ordinally and treats null as unequal instead of
        // throwing. A null invoiceType therefore falls past every branch and returns string.Empty.
        if (invoiceType == StringTable.ains(1114677674))
        {
            mInvoiceTypeName = FindIisValueStatic(StringTable.ains(1114680938));
        }
        else if (invoiceType == StringTable.ains(1114677667))
        {
            mInvoiceTypeName = FindIisValueStatic(StringTable.ains(1114680861));
        }
        else if (invoiceType == StringTable.ains(1114680924))
        {
            mInvoiceTypeName = FindIisValueStatic(StringTable.ains(1114680833));
        }
        else if (invoiceType == StringTable.ains(1114680917))
        {
            mInvoiceTypeName = FindIisValueStatic(StringTable.ains(1114680882));
        }
        else if (invoiceType == StringTable.ains(1114680911) || invoiceType == StringTable.ains(1114680952))
        {
            // Type codes 1114680911 and 1114680952 reach this same cache key, so they always
            // resolve to the same name, and changing the cached name for one changes it for both.
            mInvoiceTypeName = FindIisValueStatic(StringTable.ains(1114680868));
        }
        else if (invoiceType == StringTable.ains(1114680945))
        {
            mInvoiceTypeName = FindIisValueStatic(StringTable.ains(1114681032));
        }

        return mInvoiceTypeName;
    }

    /// <summary>
    /// Finds the last day of a month by building the first day of the following month and stepping
    /// back one day. Month 2 of a leap year gives 29 and month 4 gives 30. Month 0 gives 31, from
    /// the last day of the previous year. A negative month, or month 12 of year 9999, makes
    /// DateTime throw ArgumentOutOfRangeException, and this method does not catch it.
    /// </summary>
    public static int GetDaysInMonth(int month, int year)
    {
        int day_max = 0;

        int month_sys = 0;
        int year_sys = 0;
        // The test is >= rather than ==, so 12 and any larger month roll over to January of year +
        // 1, and all of them give 31.
        if (month >= 12)
        {
            month_sys = 1;
            year_sys = (year + 1);
        }
        else
        {
            month_sys = (month + 1);
            year_sys = year;
        }

        DateTime day_time = new DateTime(year_sys, month_sys, 1);
        day_time = day_time.AddDays(-1);
        day_max = day_time.Day;
        return day_max;
    }

    /// <summary>
    /// Sets end to the last day of the given month and begin to the day after the same date twelve
    /// months earlier, which makes a window of twelve whole months. Month 6 runs from July 1 of the
    /// previous year to June 30. For month 2 of a leap year, end is February 29, AddMonths(-12)
    /// clamps to February 28 of the year before, and begin becomes March 1. Any exception is caught
    /// and leaves begin and end exactly as the caller passed them. Month 13 is one example: it
    /// passes GetDaysInMonth but fails in new DateTime.
    /// </summary>
    public static void GetPeriodRange(int month, int year, ref DateTime begin, ref DateTime end)
    {
        try
        {
            int do_day = GetDaysInMonth(month, year);
            DateTime do_end = new DateTime(year, month, do_day);
            // AddMonths keeps the day number when the earlier month is long enough and otherwise
            // clamps to that month's last day. The added day then moves begin just past that date,
            // so the window never holds the same calendar month twice.
            DateTime do_begin = do_end.AddMonths(-12);
            do_begin = do_begin.AddDays(1);

            begin = do_begin;
            end = do_end;
        }
        catch(Exception ex)
        {
        }
    }

    /// <summary>
    /// Returns string.Empty instead of failing when the key is not in SettingValues.
    /// </summary>
    public string FindIisValue(string key)
    {
        string result = string.Empty;
        string data_key = string.Empty;

        // On a miss, TryGetValue sets result to null, which is why the method returns data_key,
        // pre-set to string.Empty, and not result. An entry stored with a null value would still
        // come back as null.
        if (CacheRefresher.SettingValues.TryGetValue(key, out result))
        {
            data_key = result;
        }

        return data_key;
    }

    /// <summary>
    /// Static copy of FindIisValue so static members such as ResolveCodeName can read SettingValues without
    /// an instance. Keep the two in step.
    /// </summary>
    public static string FindIisValueStatic(string key)
    {
        string result = string.Empty;
        string data_key = string.Empty;

        if (CacheRefresher.SettingValues.TryGetValue(key, out result))
        {
            data_key = result;
        }

        return data_key;
    }

    /// <summary>
    /// Same lookup against Accounts; a missing key gives string.Empty.
    /// </summary>
    public string FindIitValue(string key)
    {
        string result = string.Empty;
        string data_key = string.Empty;

        // Accounts is the same dictionary the pickers list, so for any code they show, this
        // returns the text they put in the name column. A code absent from Accounts gives
        // string.Empty.
        if (CacheRefresher.Accounts.TryGetValue(key, out result))
        {
            data_key = result;
        }

        return data_key;
    }

    /// <summary>
    /// Empty-on-miss lookup in CacheRefresher.iiv, built like FindIisValue; no other member here
    /// reads iiv.
    /// </summary>
    public string FindIivValue(string key)
    {
        string result = string.Empty;
        string data_key = string.Empty;

        if (CacheRefresher.iiv.TryGetValue(key, out result))
        {
            data_key = result;
        }

        return data_key;
    }

    /// <summary>
    /// Runs one keyed query through queryRunner and returns a column of the first row, converted by
    /// ValueConverter.ToText. A positive result from aocl returns string.Empty, and no rows also give
    /// string.Empty. Rows after the first are ignored.
    /// </summary>
    public string QueryFirstString(string key)
    {
        DataTable data_table;
        // Every query method here passes this same entry as Query's first argument, while the
        // statement itself goes in through SetSql. SetupSearchLookUp and ComputeBalanceForDate
        // pass other entries in that position.
        string sqlText = StringTable.ains(1114681084);
        string user_id = string.Empty;

        // The key is bound under parameter name 1114681177, the name QueryNamedString also uses
        // for its own statement. The statement must refer to exactly this name for the key to
        // reach it.
        queryRunner.SetSql(StringTable.ains(1114681056));
        queryRunner.AddParameter(StringTable.ains(1114681177), key);

        data_table = null;
        if (queryRunner.Query(sqlText, ref data_table, true) > 0)
        {
            return user_id;
        }

        if (data_table == null)
        {
            user_id = string.Empty;
        }

        if (data_table.Rows.Count > 0)
        {
            // Only the first row's column 1114681173 is read, and ValueConverter.ToText decides
            // what a DBNull or non-text cell turns into. 1114681173 is also the column WriteRecord
            // fills from str_data_key.
            user_id = ValueConverter.ToText(data_table.Rows[0][StringTable.ains(1114681173)]);
        }

        data_table = null;
        return user_id;
    }

    /// <summary>
    /// Same pattern as QueryFirstString, returning a flag converted by ValueConverter.ToBool. A
    /// failed run or no rows give false.
    /// </summary>
    public bool QueryFirstFlag(string key)
    {
        DataTable data_table;
        string sqlText = StringTable.ains(1114681084);
        bool Flag = false;

        // Runs statement 1114681156 with the key bound under parameter name 1114681093, the same
        // name ComputeBalanceForDate uses for its account.
        queryRunner.SetSql(StringTable.ains(1114681156));
        queryRunner.AddParameter(StringTable.ains(1114681093), key);

        data_table = null;
        if (queryRunner.Query(sqlText, ref data_table, true) > 0)
        {
            return Flag;
        }

        if (data_table == null)
        {
            Flag = false;
        }

        if (data_table.Rows.Count > 0)
        {
            // ValueConverter.ToBool produces the flag from the first row's column 1114681140. With
            // no rows, Flag keeps its false default.
            Flag = ValueConverter.ToBool(data_table.Rows[0][StringTable.ains(1114681140)]);
        }

        data_table = null;


        return Flag;
    }

    /// <summary>
    /// The journal writers use this to decide whether a line gets a title in WriteRecord's last
    /// text argument. An account missing from CashAccounts is written with no title.
    /// </summary>
    public bool ContainsIiwKey(string key)
    {
        return CacheRefresher.CashAccounts.ContainsKey(key);
    }

    /// <summary>
    /// Runs statement 1114681122 with key bound under parameter 1114681314 and returns the first
    /// row's column 1114681232. That is the column name the pickers use for account codes and the
    /// one WriteRecord fills from str_sys. A positive Query result or an empty result gives
    /// string.Empty, and rows after the first are ignored.
    /// </summary>
    public string QueryRelatedString(string key)
    {
        DataTable data_table;
        string sqlText = StringTable.ains(1114681084);
        string user_name = string.Empty;

        queryRunner.SetSql(StringTable.ains(1114681122));
        queryRunner.AddParameter(StringTable.ains(1114681314), key);

        data_table = null;
        if (queryRunner.Query(sqlText, ref data_table, true) > 0)
        {
            return user_name;
        }

        if (data_table == null)
        {
            user_name = string.Empty;
        }

        if (data_table.Rows.Count > 0)
        {
            user_name = ValueConverter.ToText(data_table.Rows[0][StringTable.ains(1114681232)]);
        }

        data_table = null;

        return user_name;
    }

    /// <summary>
    /// Runs statement 1114681230 with key bound under 1114681177, as QueryFirstString does, and
    /// returns the first row's column 1114680398 converted by ValueConverter.ToText. That column is
    /// the value member SetupLookUp binds, so both rely on the same column name. A positive Query
    /// result or no rows give string.Empty.
    /// </summary>
    public string QueryNamedString(string key)
    {
        DataTable data_table;
        string sqlText = StringTable.ains(1114681084);
        string user_id = string.Empty;

        queryRunner.SetSql(StringTable.ains(1114681230));
        queryRunner.AddParameter(StringTable.ains(1114681177), key);

        data_table = null;
        if (queryRunner.Query(sqlText, ref data_table, true) > 0)
        {
            return user_id;
        }

        if (data_table == null)
        {
            user_id = string.Empty;
        }

        if (data_table.Rows.Count > 0)
        {
            user_id = ValueConverter.ToText(data_table.Rows[0][StringTable.ains(1114680398)]);
        }

        data_table = null;

        return user_id;
    }

    /// <summary>
    /// Translates one of eight account-type codes into a table label; these are the same eight
    /// codes ApplyBalance and ComputeSignedAmount branch on. Any other key returns string.Empty.
    /// The eight labels are exactly the strings IsCodeFlagged accepts, so
    /// IsCodeFlagged(MapCodeToLabel(k)) is true for each of the eight codes. The tests use string
    /// ==, so a null key matches nothing and does not throw.
    /// </summary>
    public string MapCodeToLabel(string key)
    {
        string user_id = string.Empty;

        if (key == StringTable.ains(1114680445))
        {
            user_id = StringTable.ains(1114680437);
        }
        else if (key == StringTable.ains(1114674242))
        {
            user_id = StringTable.ains(1114680418);
        }
        else if (key == StringTable.ains(1114674298))
        {
            user_id = StringTable.ains(1114680351);
        }
        else if (key == StringTable.ains(1114674290))
        {
            user_id = StringTable.ains(1114680332);
        }
        else if (key == StringTable.ains(1114675114))
        {
            user_id = StringTable.ains(1114680377);
        }
        else if (key == StringTable.ains(1114675106))
        {
            user_id = StringTable.ains(1114680374);
        }
        else if (key == StringTable.ains(1114674266))
        {
            user_id = StringTable.ains(1114680355);
        }
        else if (key == StringTable.ains(1114674258))
        {
            user_id = StringTable.ains(1114680528);
        }

        return user_id;
    }

    /// <summary>
    /// Returns true only when char_string equals one of the eight labels MapCodeToLabel can
    /// produce. The comparison is ordinal and untrimmed, so a label in different case or with
    /// trailing spaces is not flagged, and null returns false without throwing.
    /// </summary>
    public bool IsCodeFlagged(string char_string)
    {
        bool is_cost_account = false;

        if (char_string == StringTable.ains(1114680437)
            || char_string == StringTable.ains(1114680418)
            || char_string == StringTable.ains(1114680351)
            || char_string == StringTable.ains(1114680332)
            || char_string == StringTable.ains(1114680377)
            || char_string == StringTable.ains(1114680374)
            || char_string == StringTable.ains(1114680355)
            || char_string == StringTable.ains(1114680528))
        {
            is_cost_account = true;
        }

        return is_cost_account;
    }

    /// <summary>
    /// Applies one posting to a running amount amt. Codes 1114680445, 1114675114, 1114675106 and
    /// 1114674258 add a debit and subtract a credit. Codes 1114674242, 1114674298, 1114674290 and
    /// 1114674266 subtract a debit and add a credit. Any other code returns amt unchanged, and a
    /// null acct_type throws NullReferenceException at Equals. Example: code 1114674242 with amt
    /// 500, dc 0 and cr 80 gives 580; with dc 80 it gives 420.
    /// </summary>
    public static decimal ApplyBalance(string acct_type, decimal dc, decimal cr, decimal amt)
    {
        decimal endAmountType = amt;

        if (acct_type.Equals(StringTable.ains(1114680445)))
        {
            // cr is read only when dc is zero or negative, so a call with both sides set uses dc
            // alone. Under code 1114680445, amt 100 with dc 30 and cr 50 gives 130. A negative dc
            // such as -30 falls to the credit branch and gives 50.
            if (dc > decimal.Zero)
            {
                endAmountType = endAmountType + dc;
            }
            else
            {
                endAmountType = endAmountType - cr;
            }
        }
        else if (acct_type.Equals(StringTable.ains(1114674242)))
        {
            if (dc > decimal.Zero)
            {
                endAmountType = endAmountType - dc;
            }
            else
            {
                endAmountType = endAmountType + cr;
            }
        }
        else if (acct_type.Equals(StringTable.ains(1114674298)))
        {
            if (dc > decimal.Zero)
            {
                endAmountType = endAmountType - dc;
            }
            else
            {
                endAmountType = endAmountType + cr;
            }
        }
        else if (acct_type.Equals(StringTable.ains(1114674290)))
        {
            if (dc > decimal.Zero)
            {
                endAmountType = endAmountType - dc;
            }
            else
            {
                endAmountType = endAmountType + cr;
            }
        }
        else if (acct_type.Equals(StringTable.ains(1114675114)))
        {
            if (dc > decimal.Zero)
            {
                endAmountType = endAmountType + dc;
            }
            else
            {
                endAmountType = endAmountType - cr;
            }
        }
        else if (acct_type.Equals(StringTable.ains(1114675106)))
        {
            if (dc > decimal.Zero)
            {
                endAmountType = endAmountType + dc;
            }
            else
            {
                endAmountType = endAmountType - cr;
            }
        }
        else if (acct_type.Equals(StringTable.ains(1114674266)))
        {
            if (dc > decimal.Zero)
            {
                endAmountType = endAmountType - dc;
            }
            else
            {
                endAmountType = endAmountType + cr;
            }
        }
        else if (acct_type.Equals(StringTable.ains(1114674258)))
        {
            if (dc > decimal.Zero)
            {
                endAmountType = endAmountType + dc;
            }
            else
            {
                endAmountType = endAmountType - cr;
            }
        }

        return endAmountType;
    }

    /// <summary>
    /// Returns the signed change ApplyBalance adds for the same code and sides, so ApplyBalance(t,
    /// dc, cr, amt) equals amt + ComputeSignedAmount(t, dc, cr) for every acct_type, known or not.
    /// The codes are grouped the same way: the first group yields dc or -cr, the second yields -dc
    /// or cr, and an unknown code yields 0. Example: code 1114674290 with dc 0 and cr 45 gives 45;
    /// with dc 20 it gives -20.
    /// </summary>
    public static decimal ComputeSignedAmount(string acct_type, decimal dc, decimal cr)
    {
        decimal endAmountType = default(decimal);

        if (acct_type.Equals(StringTable.ains(1114680445)))
        {
            if (dc > decimal.Zero)
            {
                endAmountType = dc;
            }
            else
            {
                endAmountType = cr * decimal.MinusOne;
            }
        }
        else if (acct_type.Equals(StringTable.ains(1114674242))
            || acct_type.Equals(StringTable.ains(1114674298))
            || acct_type.Equals(StringTable.ains(1114674290))
            )
        {
            if (dc > decimal.Zero)
            {
                endAmountType = dc * decimal.MinusOne;
            }
            else
            {
                endAmountType = cr;
            }
        }
        else if (acct_type.Equals(StringTable.ains(1114675114))
            || acct_type.Equals(StringTable.ains(1114675106)))
        {
            if (dc > decimal.Zero)
            {
                endAmountType = dc;
            }
            else
            {
                endAmountType = cr * decimal.MinusOne;
            }
        }
        else if (acct_type.Equals(StringTable.ains(1114674266)))
        {
            if (dc > decimal.Zero)
            {
                endAmountType = dc * decimal.MinusOne;
            }
            else
            {
                // endAmountType still holds its default of 0 here, so adding cr gives cr, the same
                // result as the plain assignment in the other credit-positive branch.
                endAmountType = endAmountType + cr;
            }
        }
        else if (acct_type.Equals(StringTable.ains(1114674258)))
        {
            if (dc > decimal.Zero)
            {
                endAmountType = dc;
            }
            else
            {
                endAmountType = cr * decimal.MinusOne;
            }
        }
        

        return endAmountType;
    }

    /// <summary>
    /// Binds the editor to the rows of statement 1114680525, with a blank row inserted first,
    /// 1114680398 as value member, 1114680661 as display member, and two columns 10 and 70 wide. If
    /// Query reports failure, the method returns before touching the editor, so any earlier binding
    /// stays in place. The result must contain both columns, because the blank row writes to them.
    /// </summary>
    public void SetupLookUp(LookUpEdit editor)
    {
        DataTable data_table1;
        string sqlText = StringTable.ains(1114681084);

        queryRunner.SetSql(StringTable.ains(1114680525));
        data_table1 = null;
        if (queryRunner.Query(sqlText, ref data_table1, true) > 0)
        {
            return;
        }

        // NewRow takes the schema of the queried table. InsertAt(0) then lists the blank entry
        // above every queried row, so the first choice in the list is empty.
        DataRow newRow = data_table1.NewRow();
        newRow[StringTable.ains(1114680398)] = string.Empty;
        newRow[StringTable.ains(1114680661)] = string.Empty;
        data_table1.Rows.InsertAt(newRow, 0);

        editor.Properties.DisplayMember = StringTable.ains(1114680661);
        editor.Properties.ValueMember = StringTable.ains(1114680398);
        editor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;

        editor.Properties.DataSource = data_table1;

        // The code column here is 10 wide, narrower than the 30 the cache-based pickers give their
        // code column.
        editor.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(StringTable.ains(1114680398), StringTable.ains(1114680643), 10),
            new LookUpColumnInfo(StringTable.ains(1114680661), StringTable.ains(1114680690), 70)});

        data_table1 = null;
    }

    /// <summary>
    /// Rebuilds the editor's list from the caches. Columns and data source are cleared, then a new
    /// table of code (1114681232) and name (1114680661) starts with a blank row. A blank char_left
    /// lists all of iiu when UseOtherAccount is false and all of Accounts when it is true. Code is
    /// both display and value member, and the columns are 30 and 70 wide. A null char_left throws
    /// NullReferenceException at Trim after the editor has already been cleared.
    /// </summary>
    public void PopulateLookUp(LookUpEdit editor, string char_left, bool UseOtherAccount)
    {
        editor.Properties.Columns.Clear();
        editor.Properties.DataSource = null;

        DataTable mcInvType = new DataTable(StringTable.ains(1114680674));
        mcInvType.Columns.Add(StringTable.ains(1114681232));
        mcInvType.Columns.Add(StringTable.ains(1114680661));

        DataRow newRow = mcInvType.NewRow();
        newRow[StringTable.ains(1114681232)] = string.Empty;
        newRow[StringTable.ains(1114680661)] = string.Empty;
        mcInvType.Rows.InsertAt(newRow, 0);

        // A non-blank char_left keeps only Accounts codes whose first character equals it. char_left is
        // compared untrimmed and as a whole, so a value longer than one character matches nothing.
        // Each cached key must be at least one character long, because Substring(0, 1) throws
        // ArgumentOutOfRangeException on an empty key.
        if (!char_left.Trim().Equals(string.Empty))
        {
            foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
            {
                if (item.Key.Substring(0, 1).Equals(char_left))
                {
                    newRow = mcInvType.NewRow();
                    newRow[StringTable.ains(1114681232)] = item.Key;
                    newRow[StringTable.ains(1114680661)] = item.Value;
                    mcInvType.Rows.Add(newRow);
                }
            }
        }
        else if (!UseOtherAccount)
        {
            foreach (KeyValuePair<string, string> item in CacheRefresher.iiu)
            {
                newRow = mcInvType.NewRow();
                newRow[StringTable.ains(1114681232)] = item.Key;
                newRow[StringTable.ains(1114680661)] = item.Value;
                mcInvType.Rows.Add(newRow);
            }
        }
        else
        {
            foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
            {
                newRow = mcInvType.NewRow();
                newRow[StringTable.ains(1114681232)] = item.Key;
                newRow[StringTable.ains(1114680661)] = item.Value;
                mcInvType.Rows.Add(newRow);
            }
        }

        // With code as both display and value member, the closed editor shows the code; the name
        // is visible only in the drop-down's second column.
        editor.Properties.DisplayMember = StringTable.ains(1114681232);
        editor.Properties.ValueMember = StringTable.ains(1114681232);
        editor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        editor.Properties.DataSource = mcInvType;

        editor.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(StringTable.ains(1114681232), StringTable.ains(1114680598), 30),
            new LookUpColumnInfo(StringTable.ains(1114680661), StringTable.ains(1114680690), 70)});

        mcInvType = null;
    }

    /// <summary>
    /// Builds the account list for a LookUpEdit from one of several caches chosen by char_left.
    /// With UseCashAccount, code 1114680622 gets a list merged from four caches; without it, that
    /// code falls to the Accounts prefix filter. UseOtherAccount makes the description column the
    /// display member in both branches. Only in the branch without UseCashAccount does it also put
    /// the code in front of each name. The table, blank first row and column widths of 30 and 70
    /// match PopulateLookUp.
    /// </summary>
    public void PopulateLookUpWithFlags(LookUpEdit editor, string char_left, bool UseOtherAccount, bool UseCashAccount)
    {
        editor.Properties.Columns.Clear();
        editor.Properties.DataSource = null;

        DataTable mcInvType = new DataTable(StringTable.ains(1114680674));
        mcInvType.Columns.Add(StringTable.ains(1114681232));
        mcInvType.Columns.Add(StringTable.ains(1114680661));

        DataRow newRow = mcInvType.NewRow();
        newRow[StringTable.ains(1114681232)] = string.Empty;
        newRow[StringTable.ains(1114680661)] = string.Empty;
        mcInvType.Rows.InsertAt(newRow, 0);

        // Branch order decides the result. The trimmed SettingKeyFive test runs first, then
        // 1114680582, then 1114680627, then any other non-empty value, and only an exact
        // string.Empty reaches the list-all branch. In this branch names are stored without the
        // code, whatever UseOtherAccount says.
        if (UseCashAccount)
        {
            // char_left equal to the SettingKeyFive entry lists every CashAccounts account with no prefix
            // filter. Only this test trims char_left; the later tests compare it exactly as
            // passed.
            if (char_left.Trim().Equals(StringTable.ains(1114677748)))
            {
                foreach (KeyValuePair<string, string> item in CacheRefresher.CashAccounts)
                {
                    newRow = mcInvType.NewRow();
                    newRow[StringTable.ains(1114681232)] = item.Key;
                    newRow[StringTable.ains(1114680661)] = item.Value;
                    mcInvType.Rows.Add(newRow);
                }
            }
            else if (char_left.Equals(StringTable.ains(1114680582)))
            {
                foreach (KeyValuePair<string, string> item in CacheRefresher.iix)
                {
                    if (item.Key.Substring(0, 1).Equals(char_left))
                    {
                        newRow = mcInvType.NewRow();
                        newRow[StringTable.ains(1114681232)] = item.Key;
                        newRow[StringTable.ains(1114680661)] = item.Value;
                        mcInvType.Rows.Add(newRow);
                    }
                }
            }
            else if (char_left.Equals(StringTable.ains(1114680627)))
            {
                foreach (KeyValuePair<string, string> item in CacheRefresher.iiy)
                {
                    newRow = mcInvType.NewRow();
                    newRow[StringTable.ains(1114681232)] = item.Key;
                    newRow[StringTable.ains(1114680661)] = item.Value;
                    mcInvType.Rows.Add(newRow);
                }
            }
            else if (!char_left.Equals(string.Empty))
            {
                // Code 1114680622 builds a merged list in this order: CashAccounts accounts starting with
                // code 1114680445, the Accounts accounts named by AppSettings.aonz and
                // AppSettings.LookupAccountCode2, ija accounts starting with code 1114674290, and iiz accounts
                // starting with code 1114675106. A code present in more than one source is listed
                // once per source.
                if (char_left.Equals(StringTable.ains(1114680622)))
                {
                    foreach (KeyValuePair<string, string> item in CacheRefresher.CashAccounts)
                    {
                        if (item.Key.Substring(0, 1).Equals(StringTable.ains(1114680445)))
                        {
                            newRow = mcInvType.NewRow();
                            newRow[StringTable.ains(1114681232)] = item.Key;
                            newRow[StringTable.ains(1114680661)] = item.Value;
                            mcInvType.Rows.Add(newRow);
                        }
                    }

                    foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
                    {
                        if (AppSettings.LookupAccountCode1.Equals(item.Key) || AppSettings.LookupAccountCode2.Equals(item.Key))
                        {
                            newRow = mcInvType.NewRow();
                            newRow[StringTable.ains(1114681232)] = item.Key;
                            newRow[StringTable.ains(1114680661)] = item.Value;
                            mcInvType.Rows.Add(newRow);
                        }
                    }

                    foreach (KeyValuePair<string, string> item in CacheRefresher.ija)
                    {
                        if (item.Key.Substring(0, 1).Equals(StringTable.ains(1114674290)))
                        {
                            newRow = mcInvType.NewRow();
                            newRow[StringTable.ains(1114681232)] = item.Key;
                            newRow[StringTable.ains(1114680661)] = item.Value;
                            mcInvType.Rows.Add(newRow);
                        }
                    }

                    foreach (KeyValuePair<string, string> item in CacheRefresher.iiz)
                    {
                        if (item.Key.Substring(0, 1).Equals(StringTable.ains(1114675106)))
                        {
                            newRow = mcInvType.NewRow();
                            newRow[StringTable.ains(1114681232)] = item.Key;
                            newRow[StringTable.ains(1114680661)] = item.Value;
                            mcInvType.Rows.Add(newRow);
                        }
                    }
                }
                else
                {
                    // Any other non-empty value filters Accounts by first character. A
                    // whitespace-only char_left also lands here, because only an exact
                    // string.Empty reaches the list-all branch. A single space then lists only
                    // keys that begin with a space, and a value of two or more characters lists
                    // nothing.
                    foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
                    {
                        if (item.Key.Substring(0, 1).Equals(char_left))
                        {
                            newRow = mcInvType.NewRow();
                            newRow[StringTable.ains(1114681232)] = item.Key;
                            newRow[StringTable.ains(1114680661)] = item.Value;
                            mcInvType.Rows.Add(newRow);
                        }
                    }
                }
            }
            else
            {
                // An exact string.Empty lists every Accounts entry.
                foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
                {
                    newRow = mcInvType.NewRow();
                    newRow[StringTable.ains(1114681232)] = item.Key;
                    newRow[StringTable.ains(1114680661)] = item.Value;
                    mcInvType.Rows.Add(newRow);
                }
            }
        }
        else
        {
            // Without UseCashAccount the same sources are used, except that code 1114680622 has no
            // merged list and falls through to the prefix filter on Accounts.
            if (char_left.Trim().Equals(StringTable.ains(1114677748)))
            {
                foreach (KeyValuePair<string, string> item in CacheRefresher.CashAccounts)
                {
                    newRow = mcInvType.NewRow();
                    newRow[StringTable.ains(1114681232)] = item.Key;
                    if (UseOtherAccount)
                    {
                        // With UseOtherAccount, the name column holds the code, separator entry
                        // 1114680792 and the name joined together; for code A with name N it reads
                        // A, separator, N. The display member switches to this column below, so
                        // the closed editor then shows code and name together.
                        newRow[StringTable.ains(1114680661)] = item.Key + StringTable.ains(1114680792) + item.Value;
                    }
                    else
                    {
                        newRow[StringTable.ains(1114680661)] = item.Value;
                    }
                    mcInvType.Rows.Add(newRow);
                }
            }
            else if (char_left.Equals(StringTable.ains(1114680582)))
            {
                foreach (KeyValuePair<string, string> item in CacheRefresher.iix)
                {
                    if (item.Key.Substring(0, 1).Equals(char_left))
                    {
                        newRow = mcInvType.NewRow();
                        newRow[StringTable.ains(1114681232)] = item.Key;
                        if (UseOtherAccount)
                        {
                            newRow[StringTable.ains(1114680661)] = item.Key + StringTable.ains(1114680792) + item.Value;
                        }
                        else
                        {
                            newRow[StringTable.ains(1114680661)] = item.Value;
                        }
                        mcInvType.Rows.Add(newRow);
                    }
                }
            }
            else if (char_left.Equals(StringTable.ains(1114680627)))
            {
                foreach (KeyValuePair<string, string> item in CacheRefresher.iiy)
                {
                    newRow = mcInvType.NewRow();
                    newRow[StringTable.ains(1114681232)] = item.Key;
                    if (UseOtherAccount)
                    {
                        newRow[StringTable.ains(1114680661)] = item.Key + StringTable.ains(1114680792) + item.Value;
                    }
                    else
                    {
                        newRow[StringTable.ains(1114680661)] = item.Value;
                    }
                    mcInvType.Rows.Add(newRow);
                }
            }
            else if (!char_left.Equals(string.Empty))
            {
                foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
                {
                    if (item.Key.Substring(0, 1).Equals(char_left))
                    {
                        newRow = mcInvType.NewRow();
                        newRow[StringTable.ains(1114681232)] = item.Key;
                        if (UseOtherAccount)
                        {
                            newRow[StringTable.ains(1114680661)] = item.Key + StringTable.ains(1114680792) + item.Value;
                        }
                        else
                        {
                            newRow[StringTable.ains(1114680661)] = item.Value;
                        }
                        mcInvType.Rows.Add(newRow);
                    }
                }
            }
            else
            {
                foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
                {
                    newRow = mcInvType.NewRow();
                    newRow[StringTable.ains(1114681232)] = item.Key;
                    if (UseOtherAccount)
                    {
                        newRow[StringTable.ains(1114680661)] = item.Key + StringTable.ains(1114680792) + item.Value;
                    }
                    else
                    {
                        newRow[StringTable.ains(1114680661)] = item.Value;
                    }
                    mcInvType.Rows.Add(newRow);
                }
            }
        }

        // UseOtherAccount picks the closed editor's text: the name column when true, the code
        // column when false. In the UseCashAccount branch the name column holds the bare name, so
        // true there shows only the name.
        if (UseOtherAccount)
        {
            editor.Properties.DisplayMember = StringTable.ains(1114680661);
        }
        else
        {
            editor.Properties.DisplayMember = StringTable.ains(1114681232);
        }

        editor.Properties.ValueMember = StringTable.ains(1114681232);
        editor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        editor.Properties.DataSource = mcInvType;

        editor.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(StringTable.ains(1114681232), StringTable.ains(1114680598), 30),
            new LookUpColumnInfo(StringTable.ains(1114680661), StringTable.ains(1114680690), 70)});

        mcInvType = null;
    }

    /// <summary>
    /// Same source selection, branch order and UseOtherAccount handling as PopulateLookUpWithFlags,
    /// but for a SearchLookUpEdit. Its columns are GridColumn objects on the popup View, and the
    /// name column is 80 wide instead of 70. The two methods are separate copies, so a change to
    /// the source rules has to be made in both.
    /// </summary>
    public void PopulateSearchLookUp(SearchLookUpEdit editor, string char_left, bool UseOtherAccount, bool UseCashAccount)
    {
        editor.Properties.View.Columns.Clear();
        editor.Properties.DataSource = null;

        DataTable mcInvType = new DataTable(StringTable.ains(1114680674));
        mcInvType.Columns.Add(StringTable.ains(1114681232));
        mcInvType.Columns.Add(StringTable.ains(1114680661));

        DataRow newRow = mcInvType.NewRow();
        newRow[StringTable.ains(1114681232)] = string.Empty;
        newRow[StringTable.ains(1114680661)] = string.Empty;
        mcInvType.Rows.InsertAt(newRow, 0);

        if (UseCashAccount)
        {
            if (char_left.Trim().Equals(StringTable.ains(1114677748)))
            {
                foreach (KeyValuePair<string, string> item in CacheRefresher.CashAccounts)
                {
                    newRow = mcInvType.NewRow();
                    newRow[StringTable.ains(1114681232)] = item.Key;
                    newRow[StringTable.ains(1114680661)] = item.Value;
                    mcInvType.Rows.Add(newRow);
                }
            }
            else if (char_left.Equals(StringTable.ains(1114680582)))
            {
                foreach (KeyValuePair<string, string> item in CacheRefresher.iix)
                {
                    if (item.Key.Substring(0, 1).Equals(char_left))
                    {
                        newRow = mcInvType.NewRow();
                        newRow[StringTable.ains(1114681232)] = item.Key;
                        newRow[StringTable.ains(1114680661)] = item.Value;
                        mcInvType.Rows.Add(newRow);
                    }
                }
            }
            else if (char_left.Equals(StringTable.ains(1114680627)))
            {
                foreach (KeyValuePair<string, string> item in CacheRefresher.iiy)
                {
                    newRow = mcInvType.NewRow();
                    newRow[StringTable.ains(1114681232)] = item.Key;
                    newRow[StringTable.ains(1114680661)] = item.Value;
                    mcInvType.Rows.Add(newRow);
                }
            }
            else if (!char_left.Equals(string.Empty))
            {
                // As in PopulateLookUpWithFlags, code 1114680622 merges CashAccounts, Accounts,
                // ija and iiz. Each loop filters on a fixed value or on the two AppSettings codes,
                // never on char_left itself.
                if (char_left.Equals(StringTable.ains(1114680622)))
                {
                    foreach (KeyValuePair<string, string> item in CacheRefresher.CashAccounts)
                    {
                        if (item.Key.Substring(0, 1).Equals(StringTable.ains(1114680445)))
                        {
                            newRow = mcInvType.NewRow();
                            newRow[StringTable.ains(1114681232)] = item.Key;
                            newRow[StringTable.ains(1114680661)] = item.Value;
                            mcInvType.Rows.Add(newRow);
                        }
                    }

                    foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
                    {
                        if (AppSettings.LookupAccountCode1.Equals(item.Key) || AppSettings.LookupAccountCode2.Equals(item.Key))
                        {
                            newRow = mcInvType.NewRow();
                            newRow[StringTable.ains(1114681232)] = item.Key;
                            newRow[StringTable.ains(1114680661)] = item.Value;
                            mcInvType.Rows.Add(newRow);
                        }
                    }

                    foreach (KeyValuePair<string, string> item in CacheRefresher.ija)
                    {
                        if (item.Key.Substring(0, 1).Equals(StringTable.ains(1114674290)))
                        {
                            newRow = mcInvType.NewRow();
                            newRow[StringTable.ains(1114681232)] = item.Key;
                            newRow[StringTable.ains(1114680661)] = item.Value;
                            mcInvType.Rows.Add(newRow);
                        }
                    }

                    foreach (KeyValuePair<string, string> item in CacheRefresher.iiz)
                    {
                        if (item.Key.Substring(0, 1).Equals(StringTable.ains(1114675106)))
                        {
                            newRow = mcInvType.NewRow();
                            newRow[StringTable.ains(1114681232)] = item.Key;
                            newRow[StringTable.ains(1114680661)] = item.Value;
                            mcInvType.Rows.Add(newRow);
                        }
                    }
                }
                else
                {
                    foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
                    {
                        if (item.Key.Substring(0, 1).Equals(char_left))
                        {
                            newRow = mcInvType.NewRow();
                            newRow[StringTable.ains(1114681232)] = item.Key;
                            newRow[StringTable.ains(1114680661)] = item.Value;
                            mcInvType.Rows.Add(newRow);
                        }
                    }
                }
            }
            else
            {
                foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
                {
                    newRow = mcInvType.NewRow();
                    newRow[StringTable.ains(1114681232)] = item.Key;
                    newRow[StringTable.ains(1114680661)] = item.Value;
                    mcInvType.Rows.Add(newRow);
                }
            }
        }
        else
        {
            if (char_left.Trim().Equals(StringTable.ains(1114677748)))
            {
                foreach (KeyValuePair<string, string> item in CacheRefresher.CashAccounts)
                {
                    newRow = mcInvType.NewRow();
                    newRow[StringTable.ains(1114681232)] = item.Key;
                    if (UseOtherAccount)
                    {
                        newRow[StringTable.ains(1114680661)] = item.Key + StringTable.ains(1114680792) + item.Value;
                    }
                    else
                    {
                        newRow[StringTable.ains(1114680661)] = item.Value;
                    }
                    mcInvType.Rows.Add(newRow);
                }
            }
            else if (char_left.Equals(StringTable.ains(1114680582)))
            {
                foreach (KeyValuePair<string, string> item in CacheRefresher.iix)
                {
                    if (item.Key.Substring(0, 1).Equals(char_left))
                    {
                        newRow = mcInvType.NewRow();
                        newRow[StringTable.ains(1114681232)] = item.Key;
                        if (UseOtherAccount)
                        {
                            newRow[StringTable.ains(1114680661)] = item.Key + StringTable.ains(1114680792) + item.Value;
                        }
                        else
                        {
                            newRow[StringTable.ains(1114680661)] = item.Value;
                        }
                        mcInvType.Rows.Add(newRow);
                    }
                }
            }
            else if (char_left.Equals(StringTable.ains(1114680627)))
            {
                foreach (KeyValuePair<string, string> item in CacheRefresher.iiy)
                {
                    newRow = mcInvType.NewRow();
                    newRow[StringTable.ains(1114681232)] = item.Key;
                    if (UseOtherAccount)
                    {
                        newRow[StringTable.ains(1114680661)] = item.Key + StringTable.ains(1114680792) + item.Value;
                    }
                    else
                    {
                        newRow[StringTable.ains(1114680661)] = item.Value;
                    }
                    mcInvType.Rows.Add(newRow);
                }
            }
            else if (!char_left.Equals(string.Empty))
            {
                foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
                {
                    if (item.Key.Substring(0, 1).Equals(char_left))
                    {
                        newRow = mcInvType.NewRow();
                        newRow[StringTable.ains(1114681232)] = item.Key;
                        if (UseOtherAccount)
                        {
                            newRow[StringTable.ains(1114680661)] = item.Key + StringTable.ains(1114680792) + item.Value;
                        }
                        else
                        {
                            newRow[StringTable.ains(1114680661)] = item.Value;
                        }
                        mcInvType.Rows.Add(newRow);
                    }
                }
            }
            else
            {
                foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
                {
                    newRow = mcInvType.NewRow();
                    newRow[StringTable.ains(1114681232)] = item.Key;
                    if (UseOtherAccount)
                    {
                        newRow[StringTable.ains(1114680661)] = item.Key + StringTable.ains(1114680792) + item.Value;
                    }
                    else
                    {
                        newRow[StringTable.ains(1114680661)] = item.Value;
                    }
                    mcInvType.Rows.Add(newRow);
                }
            }
        }

        if (UseOtherAccount)
        {
            editor.Properties.DisplayMember = StringTable.ains(1114680661);
        }
        else
        {
            editor.Properties.DisplayMember = StringTable.ains(1114681232);
        }

        editor.Properties.ValueMember = StringTable.ains(1114681232);
        editor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        editor.Properties.DataSource = mcInvType;

        // Clearing once more just after DataSource is assigned leaves exactly the two GridColumns
        // added next in the View, bound to code and name by FieldName.
        editor.Properties.View.Columns.Clear();
        editor.Properties.View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        new DevExpress.XtraGrid.Columns.GridColumn() { FieldName = StringTable.ains(1114681232), Caption = StringTable.ains(1114680598), Width = 30, Visible = true},
        new DevExpress.XtraGrid.Columns.GridColumn() { FieldName = StringTable.ains(1114680661), Caption = StringTable.ains(1114680690), Width = 80, Visible = true} });

        mcInvType = null;
    }

    /// <summary>
    /// Binds a search editor to the rows of statement 1114680731, with a blank row first,
    /// 1114680773 as value member, 1114680808 as display member and the clear button hidden.
    /// data_table is reset to null just before Query, so rows and columns come entirely from the
    /// query result. That result must itself contain 1114680773 and 1114680808 for the blank row
    /// and bindings. When Query reports failure, the method returns after View columns and
    /// DataSource were already cleared, leaving the editor empty.
    /// </summary>
    public void SetupSearchLookUp(SearchLookUpEdit editor)
    {
        editor.Properties.View.Columns.Clear();
        editor.Properties.DataSource = null;

        DataTable data_table = new DataTable(StringTable.ains(1114680786));
        data_table.Columns.Add(StringTable.ains(1114680773));
        data_table.Columns.Add(StringTable.ains(1114680808));

        queryRunner.SetSql(StringTable.ains(1114680731));
        data_table = null;
        // Passes entry 1114678444 as Query's first argument, where the other lookups pass
        // 1114681084.
        if (queryRunner.Query(StringTable.ains(1114678444), ref data_table, true) > 0)
        {
            return;
        }

        DataRow newRow = data_table.NewRow();
        newRow[StringTable.ains(1114680773)] = string.Empty;
        newRow[StringTable.ains(1114680808)] = string.Empty;
        data_table.Rows.InsertAt(newRow, 0);

        editor.Properties.DisplayMember = StringTable.ains(1114680808);
        editor.Properties.ValueMember = StringTable.ains(1114680773);
        editor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        // Only this picker sets ShowClearButton to false; the others leave the editor's setting as
        // it was.
        editor.Properties.ShowClearButton = false;

        editor.Properties.DataSource = data_table;

        editor.Properties.View.Columns.Clear();
        editor.Properties.View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        new DevExpress.XtraGrid.Columns.GridColumn() { FieldName = StringTable.ains(1114680773), Caption = StringTable.ains(1114680752), Width = 30, Visible = true},
        new DevExpress.XtraGrid.Columns.GridColumn() { FieldName = StringTable.ains(1114680808), Caption = StringTable.ains(1114680740), Width = 80, Visible = true} });

        data_table = null;
    }

    /// <summary>
    /// Lists only the Accounts account whose code equals UseOtherAccount, after the blank row. No match
    /// leaves only the blank row. Unlike most pickers here, the closed editor shows the name rather
    /// than the code.
    /// </summary>
    public void PopulateLookUpByKey(LookUpEdit editor, string UseOtherAccount)
    {
        editor.Properties.Columns.Clear();
        editor.Properties.DataSource = null;

        DataTable mcInvType = new DataTable(StringTable.ains(1114680674));
        mcInvType.Columns.Add(StringTable.ains(1114681232));
        mcInvType.Columns.Add(StringTable.ains(1114680661));
        
        DataRow newRow = mcInvType.NewRow();
        newRow[StringTable.ains(1114681232)] = string.Empty;
        newRow[StringTable.ains(1114680661)] = string.Empty;
        mcInvType.Rows.InsertAt(newRow, 0);

        foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
        {
            // Equals here is ordinal and case-sensitive, so the account is listed only for an
            // exact code match. A null UseOtherAccount throws NullReferenceException as soon as
            // Accounts has one entry; with an empty Accounts the call is never reached.
            if (UseOtherAccount.Equals(item.Key))
            {
                newRow = mcInvType.NewRow();
                newRow[StringTable.ains(1114681232)] = item.Key;
                newRow[StringTable.ains(1114680661)] = item.Value;
                mcInvType.Rows.Add(newRow);
            }
        }

        // The name column is the display member, so the closed editor shows the account's name
        // while the bound value stays its code. The popup still lists code and name, in columns 30
        // and 70 wide.
        editor.Properties.DisplayMember = StringTable.ains(1114680661);
        editor.Properties.ValueMember = StringTable.ains(1114681232);
        editor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;

        editor.Properties.DataSource = mcInvType;

        editor.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(StringTable.ains(1114681232), StringTable.ains(1114680598), 30),
            new LookUpColumnInfo(StringTable.ains(1114680661), StringTable.ains(1114680690), 70)});

        mcInvType = null;
    }

    /// <summary>
    /// Fills an in-grid repository editor with every Accounts account after the blank row. Here the data
    /// source is assigned after the columns are added.
    /// </summary>
    public void SetupRepositorySearchLookUp(DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit editor)
    {
        // A repository item is the editor template that grid cells share, so rebinding it changes
        // the list for every cell that uses this item.
        editor.View.Columns.Clear();
        editor.DataSource = null;

        DataTable mcInvType = new DataTable(StringTable.ains(1114680674));
        mcInvType.Columns.Add(StringTable.ains(1114681232));
        mcInvType.Columns.Add(StringTable.ains(1114680661));

        DataRow newRow = mcInvType.NewRow();
        newRow[StringTable.ains(1114681232)] = string.Empty;
        newRow[StringTable.ains(1114680661)] = string.Empty;
        mcInvType.Rows.InsertAt(newRow, 0);

        foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
        {
            newRow = mcInvType.NewRow();
            newRow[StringTable.ains(1114681232)] = item.Key;
            newRow[StringTable.ains(1114680661)] = item.Value;
            mcInvType.Rows.Add(newRow);
        }

        // Code serves as both display and value member, so a grid cell shows the code while the
        // popup shows code and name.
        editor.DisplayMember = StringTable.ains(1114681232);
        editor.ValueMember = StringTable.ains(1114681232);
        editor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;


        editor.View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        new DevExpress.XtraGrid.Columns.GridColumn() { FieldName = StringTable.ains(1114681232), Caption = StringTable.ains(1114680598), Width = 30, Visible = true},
        new DevExpress.XtraGrid.Columns.GridColumn() { FieldName = StringTable.ains(1114680661), Caption = StringTable.ains(1114680690), Width = 80, Visible = true} });
        
        editor.DataSource = mcInvType;

        mcInvType = null;
    }

    /// <summary>
    /// Picks the list for an in-grid search editor. Code 1114679880 lists all of ija, code
    /// 1114679929 all of iiz, and the SettingKeyFive code all of CashAccounts, each compared after trimming.
    /// Any other non-blank value filters Accounts by first character against the untrimmed char_left. A
    /// blank value lists all of Accounts.
    /// </summary>
    public void PopulateRepositorySearchLookUp(DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit editor, string char_left)
    {
        editor.View.Columns.Clear();
        editor.DataSource = null;

        DataTable mcInvType = new DataTable(StringTable.ains(1114680674));
        mcInvType.Columns.Add(StringTable.ains(1114681232));
        mcInvType.Columns.Add(StringTable.ains(1114680661));

        DataRow newRow = mcInvType.NewRow();
        newRow[StringTable.ains(1114681232)] = string.Empty;
        newRow[StringTable.ains(1114680661)] = string.Empty;
        mcInvType.Rows.InsertAt(newRow, 0);

        // Each named-code test trims char_left, but the prefix filter below compares the untrimmed
        // value. A padded single character such as "5 " therefore passes the non-blank test,
        // matches no one-character prefix, and leaves only the blank row.
        if (char_left.Trim().Equals(StringTable.ains(1114679880)))
        {
            foreach (KeyValuePair<string, string> item in CacheRefresher.ija)
            {
                newRow = mcInvType.NewRow();
                newRow[StringTable.ains(1114681232)] = item.Key;
                newRow[StringTable.ains(1114680661)] = item.Value;
                mcInvType.Rows.Add(newRow);
            }
        }
        else if (char_left.Trim().Equals(StringTable.ains(1114679929)))
        {
            foreach (KeyValuePair<string, string> item in CacheRefresher.iiz)
            {
                newRow = mcInvType.NewRow();
                newRow[StringTable.ains(1114681232)] = item.Key;
                newRow[StringTable.ains(1114680661)] = item.Value;
                mcInvType.Rows.Add(newRow);
            }
        }
        else if (char_left.Trim().Equals(StringTable.ains(1114677748)))
        {
            foreach (KeyValuePair<string, string> item in CacheRefresher.CashAccounts)
            {
                newRow = mcInvType.NewRow();
                newRow[StringTable.ains(1114681232)] = item.Key;
                newRow[StringTable.ains(1114680661)] = item.Value;
                mcInvType.Rows.Add(newRow);
            }
        }
        else if (!char_left.Trim().Equals(string.Empty))
        {
            // Only keys whose first character equals the whole char_left are listed, and the match
            // is ordinal and case-sensitive.
            foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
            {
                if (item.Key.Substring(0, 1).Equals(char_left))
                {
                    newRow = mcInvType.NewRow();
                    newRow[StringTable.ains(1114681232)] = item.Key;
                    newRow[StringTable.ains(1114680661)] = item.Value;
                    mcInvType.Rows.Add(newRow);
                }
            }
        }
        else
        {
            foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
            {
                newRow = mcInvType.NewRow();
                newRow[StringTable.ains(1114681232)] = item.Key;
                newRow[StringTable.ains(1114680661)] = item.Value;
                mcInvType.Rows.Add(newRow);
            }
        }

        // The columns are GridColumn objects on the item's View, with the name column 80 wide,
        // where PopulateRepositoryLookUp uses LookUpColumnInfo entries 70 wide.
        editor.DisplayMember = StringTable.ains(1114681232);
        editor.ValueMember = StringTable.ains(1114681232);
        editor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        editor.DataSource = mcInvType;

        editor.View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        new DevExpress.XtraGrid.Columns.GridColumn() { FieldName = StringTable.ains(1114681232), Caption = StringTable.ains(1114680598), Width = 30, Visible = true},
        new DevExpress.XtraGrid.Columns.GridColumn() { FieldName = StringTable.ains(1114680661), Caption = StringTable.ains(1114680690), Width = 80, Visible = true} });
        
        mcInvType = null;
    }

    /// <summary>
    /// Plain repository lookup over every Accounts account. The closed cell shows the code.
    /// </summary>
    public void SetupRepositoryLookUp(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit editor)
    {
        editor.Columns.Clear();
        editor.DataSource = null;

        DataTable mcInvType = new DataTable(StringTable.ains(1114680674));
        mcInvType.Columns.Add(StringTable.ains(1114681232));
        mcInvType.Columns.Add(StringTable.ains(1114680661));

        DataRow newRow = mcInvType.NewRow();
        newRow[StringTable.ains(1114681232)] = string.Empty;
        newRow[StringTable.ains(1114680661)] = string.Empty;
        mcInvType.Rows.InsertAt(newRow, 0);

        foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
        {
            newRow = mcInvType.NewRow();
            newRow[StringTable.ains(1114681232)] = item.Key;
            newRow[StringTable.ains(1114680661)] = item.Value;
            mcInvType.Rows.Add(newRow);
        }

        // The data source is set before the LookUpColumnInfo columns are added, the reverse of
        // SetupRepositorySearchLookUp, which adds its columns first.
        editor.DisplayMember = StringTable.ains(1114681232);
        editor.ValueMember = StringTable.ains(1114681232);
        editor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        editor.DataSource = mcInvType;

        editor.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(StringTable.ains(1114681232), StringTable.ains(1114680598), 30),
            new LookUpColumnInfo(StringTable.ains(1114680661), StringTable.ains(1114680690), 70)});
        
        mcInvType = null;
    }

    /// <summary>
    /// Chooses the list exactly as PopulateRepositorySearchLookUp does. Trimmed codes 1114679880,
    /// 1114679929 and the SettingKeyFive entry select all of ija, iiz and CashAccounts. Any other
    /// non-blank value filters Accounts by first character, and a blank value lists all of
    /// Accounts. It binds a plain RepositoryItemLookUpEdit, with code as display and value member
    /// and LookUpColumnInfo columns 30 and 70 wide.
    /// </summary>
    public void PopulateRepositoryLookUp(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit editor, string char_left)
    {
        editor.Columns.Clear();
        editor.DataSource = null;

        DataTable mcSearchGender = new DataTable(StringTable.ains(1114680674));
        mcSearchGender.Columns.Add(StringTable.ains(1114681232));
        mcSearchGender.Columns.Add(StringTable.ains(1114680661));

        DataRow newRow = mcSearchGender.NewRow();
        newRow[StringTable.ains(1114681232)] = string.Empty;
        newRow[StringTable.ains(1114680661)] = string.Empty;
        mcSearchGender.Rows.InsertAt(newRow, 0);

        if (char_left.Trim().Equals(StringTable.ains(1114679880)))
        {
            foreach (KeyValuePair<string, string> item in CacheRefresher.ija)
            {
                newRow = mcSearchGender.NewRow();
                newRow[StringTable.ains(1114681232)] = item.Key;
                newRow[StringTable.ains(1114680661)] = item.Value;
                mcSearchGender.Rows.Add(newRow);
            }
        }
        else if (char_left.Trim().Equals(StringTable.ains(1114679929)))
        {
            foreach (KeyValuePair<string, string> item in CacheRefresher.iiz)
            {
                newRow = mcSearchGender.NewRow();
                newRow[StringTable.ains(1114681232)] = item.Key;
                newRow[StringTable.ains(1114680661)] = item.Value;
                mcSearchGender.Rows.Add(newRow);
            }
        }
        else if (char_left.Trim().Equals(StringTable.ains(1114677748)))
        {
            foreach (KeyValuePair<string, string> item in CacheRefresher.CashAccounts)
            {
                newRow = mcSearchGender.NewRow();
                newRow[StringTable.ains(1114681232)] = item.Key;
                newRow[StringTable.ains(1114680661)] = item.Value;
                mcSearchGender.Rows.Add(newRow);
            }
        }
        else if (!char_left.Trim().Equals(string.Empty))
        {
            foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
            {
                if (item.Key.Substring(0, 1).Equals(char_left))
                {
                    newRow = mcSearchGender.NewRow();
                    newRow[StringTable.ains(1114681232)] = item.Key;
                    newRow[StringTable.ains(1114680661)] = item.Value;
                    mcSearchGender.Rows.Add(newRow);
                }
            }
        }
        else
        {
            foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
            {
                newRow = mcSearchGender.NewRow();
                newRow[StringTable.ains(1114681232)] = item.Key;
                newRow[StringTable.ains(1114680661)] = item.Value;
                mcSearchGender.Rows.Add(newRow);
            }
        }

        editor.DisplayMember = StringTable.ains(1114681232);
        editor.ValueMember = StringTable.ains(1114681232);
        editor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        editor.DataSource = mcSearchGender;

        editor.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(StringTable.ains(1114681232), StringTable.ains(1114680598), 30),
            new LookUpColumnInfo(StringTable.ains(1114680661), StringTable.ains(1114680690), 70)});
        
        mcSearchGender = null;
    }

    /// <summary>
    /// Lists only the Accounts account whose code equals Str_Account, after the blank row. The closed
    /// cell shows the code.
    /// </summary>
    public void PopulateRepositoryLookUpFiltered(DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit editor, string Str_Account)
    {
        editor.Columns.Clear();
        editor.DataSource = null;

        DataTable mcInvType = new DataTable(StringTable.ains(1114680674));
        mcInvType.Columns.Add(StringTable.ains(1114681232));
        mcInvType.Columns.Add(StringTable.ains(1114680661));

        DataRow newRow = mcInvType.NewRow();
        newRow[StringTable.ains(1114681232)] = string.Empty;
        newRow[StringTable.ains(1114680661)] = string.Empty;
        mcInvType.Rows.InsertAt(newRow, 0);

        foreach (KeyValuePair<string, string> item in CacheRefresher.Accounts)
        {
            // The match is ordinal and on the whole string. A null Str_Account throws
            // NullReferenceException once Accounts has an entry, and a code absent from Accounts
            // leaves only the blank row.
            if (Str_Account.Equals(item.Key))
            {
                newRow = mcInvType.NewRow();
                newRow[StringTable.ains(1114681232)] = item.Key;
                newRow[StringTable.ains(1114680661)] = item.Value;
                mcInvType.Rows.Add(newRow);
            }
        }

        // Code is the display member here, while PopulateLookUpByKey shows the name for the same
        // kind of single-account list.
        editor.DisplayMember = StringTable.ains(1114681232);
        editor.ValueMember = StringTable.ains(1114681232);
        editor.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        editor.DataSource = mcInvType;

        editor.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(StringTable.ains(1114681232), StringTable.ains(1114680598), 30),
            new LookUpColumnInfo(StringTable.ains(1114680661), StringTable.ains(1114680690), 70)});

        mcInvType = null;
    }

    /// <summary>
    /// Queues one journal line as a Start batch on do_string and closes it with EndCommand. Every caller
    /// in this class passes the row number as user, the account code as str_sys and the side code
    /// as str_key.
    /// </summary>
    public void WriteRecord(int user, string str_acctype, string str_acc_int, DateTime acc_date, string str_doc, string str_doctype, string str_sys, string str_key, decimal db, decimal cr, string str_action, string str_data_key, decimal amount, string refDocNo, string str_data_key_cheque, ref RecordWriter3 do_string)
    {
        // gen_ref_docno joins str_acctype, separator entry 1114678098, DateTime.Now.Ticks,
        // str_sys, the separator again and user. With str_acctype A, str_sys B and user 3 it reads
        // A, separator, ticks, B, separator, 3. Two lines queued within the same tick for the same
        // type and account therefore stay distinct only through user, which the writers raise by
        // one per line.
        string gen_ref_docno = str_acctype + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + str_sys + StringTable.ains(1114678098) + user.ToString();

        // Begin and EndCommand bracket the values of one line, so every SetValue for the line must
        // fall between them. The batch targets table entry 1114679925, the same entry WriteHeader
        // deletes from.
        do_string.Begin(RecordWriter3.BatchAction.Start, StringTable.ains(1114679925));

        do_string.SetValue(StringTable.ains(1114679833), gen_ref_docno);
        do_string.SetValue(StringTable.ains(1114676359), user);
        do_string.SetValue(StringTable.ains(1114679816), str_acctype);
        do_string.SetValue(StringTable.ains(1114679866), str_acc_int);
        do_string.SetValue(StringTable.ains(1114679850), acc_date);
        do_string.SetValue(StringTable.ains(1114676363), str_doc);
        do_string.SetValue(StringTable.ains(1114680024), str_doctype);
        do_string.SetValue(StringTable.ains(1114681232), str_sys);
        do_string.SetValue(StringTable.ains(1114681173), str_data_key);
        do_string.SetValue(StringTable.ains(1114680009), db);
        do_string.SetValue(StringTable.ains(1114680005), cr);
        do_string.SetValue(StringTable.ains(1114680050), str_key);
        do_string.SetValue(StringTable.ains(1114680047), amount);
        // Every caller in this class leaves one of db and cr at zero, so this column holds the
        // amount of the side in use; db 0 and cr 125.50 store 125.50.
        do_string.SetValue(StringTable.ains(1114679962), db + cr);
        do_string.SetValue(StringTable.ains(1114679959), str_action);
        do_string.SetValue(StringTable.ains(1114679940), refDocNo);

        // An empty str_data_key_cheque stores null instead of an empty string. The journal writers
        // pass their line title in this position, so a line without a title gets null in column
        // 1114679984. A null argument throws NullReferenceException at Equals.
        if (!str_data_key_cheque.Equals(string.Empty))
        {
            do_string.SetValue(StringTable.ains(1114679984), str_data_key_cheque);
        }
        else
        {
            do_string.SetValue(StringTable.ains(1114679984), (object)null);
        }

        do_string.EndCommand();
    }

    /// <summary>
    /// Queues a Delete batch on table entry 1114679925, where WriteRecord inserts lines. AddWhere
    /// limits it to rows whose column 1114679816 matches gen_ref_docno; that is the column
    /// WriteRecord fills from str_acctype. The remaining AddWhere arguments, entry 1114673589 and
    /// string.Empty, are passed as given.
    /// </summary>
    public void WriteHeader(string gen_ref_docno, ref RecordWriter3 do_string)
    {
        do_string.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114679925));

        do_string.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), gen_ref_docno, string.Empty);

        do_string.EndCommand();
    }

    /// <summary>
    /// Writes at most one journal line. amount is rounded to AppSettings.MoneyRoundingDecimals places first, so with
    /// two places 0.004 becomes 0 and nothing is written; zero and negative amounts also write
    /// nothing. Side code 1114675130 fills the credit column, and any other side fills the debit
    /// column.
    /// </summary>
    public void WriteDetailLinesA(string char_left, decimal amount, string str_action, int MaxRow, string type, string doc_no, DateTime acc_date, string str_action_no1, string Str_cusaccnumber1, string str_action_no2, string Str_cusaccnumber2, decimal remain, string refdocno, string str_data_key_cheque, ref RecordWriter3 do_string)
    {
        amount = Math.Round((amount), AppSettings.MoneyRoundingDecimals);
        decimal dc = default(decimal);
        decimal cr = default(decimal);
        if (amount > decimal.Zero)
        {
            if (str_action.Equals(StringTable.ains(1114675130)))
            {
                dc = 0;
                cr = amount;
            }
            else
            {
                dc = amount;
                cr = 0;
            }

            // The arguments map onto WriteRecord as follows: type to str_acctype, doc_no to
            // str_acc_int, str_action_no1 to str_doc, Str_cusaccnumber1 to str_doctype, char_left
            // to the account, and str_action to the side. Then str_action_no2 becomes str_action,
            // Str_cusaccnumber2 becomes str_data_key, and remain becomes the amount column. MaxRow
            // is used as the row number without being raised, so the caller must pass the number
            // it wants this line to carry.
            WriteRecord(MaxRow, type, doc_no, acc_date, str_action_no1, Str_cusaccnumber1, char_left, str_action, dc, cr, str_action_no2, Str_cusaccnumber2, remain, refdocno, str_data_key_cheque, ref do_string);
        }
    }

    /// <summary>
    /// Writes up to eleven journal lines for one document, in this fixed order: account3, account1,
    /// account2 with its contra line, account4, account5, account6, account7, mainAccount,
    /// account9, account8. Each amount is rounded and skipped unless positive. Side 1114675130
    /// fills the credit column and any other side fills the debit column. Every line shares the
    /// document fields and amount_value.
    /// </summary>
    public void WriteEntryLines(string mainAccount, decimal mainAmount, string mainSide, ref int MaxRow,
        string account1, decimal amount1, string side1, int seq1,
        string account2, decimal amount2, string side2, int seq2,
        bool singleLine, string contraAccount2, string contraSide2, int contraSeq2,
        string account3, decimal amount3, string side3, int seq3,
        string account4, decimal amount4, string side4, int seq4,
        string account5, decimal amount5, string side5, int seq5,
        string account6, decimal amount6, string side6, int seq6,
        string account7, decimal amount7, string side7, int seq7,
        string account8, decimal amount8, string side8, int seq8,
        string account9, decimal amount9, string side9, int seq9,
        string str_acctype, string str_acc_int, DateTime acc_date, string str_doc, string str_doctype,
        string str_action, string str_data_key, decimal amount_value, string refDocNo, string type_doc, ref RecordWriter3 do_string)
    {
        int setrow;
        decimal dc = default(decimal);
        decimal cr = default(decimal);
        string action_nameuse;
        string name_other = string.Empty;
        string name_cash = string.Empty;
        action_nameuse = string.Empty;

        // type_doc picks two titles. name_cash goes on the account2 and contra lines, and
        // name_other on the account4, account5 and account8 lines, each only when that line's
        // account is in CashAccounts. A type_doc that matches no branch leaves both titles empty.
        // Branches that set only name_other leave the cash lines untitled, even for CashAccounts
        // accounts.
        if (type_doc.Equals(StringTable.ains(1114679971)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680156));
        }
        else if (type_doc.Equals(StringTable.ains(1114680130)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680187));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114680171));
        }
        else if (type_doc.Equals(StringTable.ains(1114680081)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680075));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114680122));
        }
        else if (type_doc.Equals(StringTable.ains(1114680111)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680280));
        }
        else if (type_doc.Equals(StringTable.ains(1114677674)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680270));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114680318));
        }
        else if (type_doc.Equals(StringTable.ains(1114680292)) || type_doc.Equals(StringTable.ains(1114680221)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680214));
        }
        else if (type_doc.Equals(StringTable.ains(1114680248)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680241));
        }
        else if (type_doc.Equals(StringTable.ains(1114680228)) || type_doc.Equals(StringTable.ains(1114679390)) || type_doc.Equals(StringTable.ains(1114680924)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114679368));
        }
        else if (type_doc.Equals(StringTable.ains(1114679420)) || type_doc.Equals(StringTable.ains(1114679414)) || type_doc.Equals(StringTable.ains(1114680945)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114679392));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114679317));
        }
        else if (type_doc.Equals(StringTable.ains(1114677667)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114679355));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114679337));
        }
        else if (type_doc.Equals(StringTable.ains(1114679517)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114679510));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114679492));
        }

        // setrow starts at the caller's MaxRow and rises by one before each written line; a
        // skipped amount takes no number. MaxRow receives the last number at the end, so the next
        // writer the caller runs continues the sequence.
        setrow = MaxRow;

        // Rounding happens before the zero test. With AppSettings.MoneyRoundingDecimals 2, 0.004 becomes 0 and the
        // line is dropped, and 0.005 rounds half to even to 0 as well, while 0.015 becomes 0.02. A
        // skipped line takes no row number.
        amount3 = Math.Round((amount3), AppSettings.MoneyRoundingDecimals);
        if (amount3 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side3.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount3;
            }
            else
            {
                dc = amount3;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account3, side3, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        // The account1 line follows the account3 line and, like it, never carries a title in this
        // writer.
        amount1 = Math.Round((amount1), AppSettings.MoneyRoundingDecimals);
        if (amount1 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side1.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount1;
            }
            else
            {
                dc = amount1;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account1, side1, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        // Only amount2 can produce two lines. With singleLine false, the same rounded amount goes
        // on account2 with side2 and on contraAccount2 with contraSide2, so the pair balances when
        // the sides differ. With singleLine true, only the account2 line is written.
        amount2 = Math.Round((amount2), AppSettings.MoneyRoundingDecimals);
        if (amount2 > decimal.Zero)
        {
            if (!singleLine)
            {
                setrow = setrow + 1;
                if (side2.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount2;
                }
                else
                {
                    dc = amount2;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                // ContainsIiwKey decides only the title, never whether the line is written.
                if (ContainsIiwKey(account2))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account2, side2, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);

                setrow = setrow + 1;
                if (contraSide2.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount2;
                }
                else
                {
                    dc = amount2;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(contraAccount2))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, contraAccount2, contraSide2, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
                amount2 = decimal.Zero;
            }
            else
            {
                setrow = setrow + 1;
                if (side2.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount2;
                }
                else
                {
                    dc = amount2;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(account2))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account2, side2, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
            }
        }

        // From here on, the account4, account5 and account8 lines use name_other rather than
        // name_cash for accounts in CashAccounts. The account6, account7, main and account9 lines
        // never get a title.
        amount4 = Math.Round((amount4), AppSettings.MoneyRoundingDecimals);
        if (amount4 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side4.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount4;
            }
            else
            {
                dc = amount4;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account4))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account4, side4, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount5 = Math.Round((amount5), AppSettings.MoneyRoundingDecimals);
        if (amount5 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side5.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount5;
            }
            else
            {
                dc = amount5;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account5))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account5, side5, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount6 = Math.Round((amount6), AppSettings.MoneyRoundingDecimals);
        if (amount6 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side6.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount6;
            }
            else
            {
                dc = amount6;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account6, side6, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        amount7 = Math.Round((amount7), AppSettings.MoneyRoundingDecimals);
        if (amount7 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side7.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount7;
            }
            else
            {
                dc = amount7;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account7, side7, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        // The main line comes after account7 and before account9 and account8, so its row number
        // depends on how many earlier amounts were positive.
        mainAmount = Math.Round((mainAmount), AppSettings.MoneyRoundingDecimals);
        if (mainAmount > decimal.Zero)
        {
            setrow = setrow + 1;
            if (mainSide.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = mainAmount;
            }
            else
            {
                dc = mainAmount;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, mainAccount, mainSide, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        amount9 = Math.Round((amount9), AppSettings.MoneyRoundingDecimals);
        if (amount9 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side9.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount9;
            }
            else
            {
                dc = amount9;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account9, side9, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        amount8 = Math.Round((amount8), AppSettings.MoneyRoundingDecimals);
        if (amount8 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side8.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount8;
            }
            else
            {
                dc = amount8;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account8))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account8, side8, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        // Example: MaxRow 5, amount1 10, amount2 20 with singleLine false and every other amount 0
        // writes account1 as row 6, account2 as row 7 and contraAccount2 as row 8, and hands
        // MaxRow back as 8.
        MaxRow = setrow;
    }

    /// <summary>
    /// Same order, titles and numbering as WriteEntryLines; only the choice for amount2 differs. A
    /// mode equal to 1114675993 writes the account2 and contraAccount2 pair, and any other mode
    /// writes the account2 line alone.
    /// </summary>
    public void WriteEntryLinesByMode(string mainAccount, decimal mainAmount, string mainSide, ref int MaxRow,
        string account1, decimal amount1, string side1, int seq1,
        string account2, decimal amount2, string side2, int seq2,
        string mode, string contraAccount2, string contraSide2, int contraSeq2,
        string account3, decimal amount3, string side3, int seq3,
        string account4, decimal amount4, string side4, int seq4,
        string account5, decimal amount5, string side5, int seq5,
        string account6, decimal amount6, string side6, int seq6,
        string account7, decimal amount7, string side7, int seq7,
        string account8, decimal amount8, string side8, int seq8,
        string account9, decimal amount9, string side9, int seq9,
        string str_acctype, string str_acc_int, DateTime acc_date, string str_doc, string str_doctype,
        string str_action, string str_data_key, decimal amount_value, string refDocNo, string type_doc, ref RecordWriter3 do_string)
    {
        int setrow;
        decimal dc = default(decimal);
        decimal cr = default(decimal);
        string action_nameuse;
        string name_other = string.Empty;
        string name_cash = string.Empty;
        action_nameuse = string.Empty;

        // This type_doc table is a copy of the one in WriteEntryLines. Keep the two in step so
        // that a document type gets the same titles from both writers.
        if (type_doc.Equals(StringTable.ains(1114679971)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680156));
        }
        else if (type_doc.Equals(StringTable.ains(1114680130)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680187));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114680171));
        }
        else if (type_doc.Equals(StringTable.ains(1114680081)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680075));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114680122));
        }
        else if (type_doc.Equals(StringTable.ains(1114680111)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680280));
        }
        else if (type_doc.Equals(StringTable.ains(1114677674)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680270));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114680318));
        }
        else if (type_doc.Equals(StringTable.ains(1114680292)) || type_doc.Equals(StringTable.ains(1114680221)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680214));
        }
        else if (type_doc.Equals(StringTable.ains(1114680248)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680241));
        }
        else if (type_doc.Equals(StringTable.ains(1114680228)) || type_doc.Equals(StringTable.ains(1114679390)) || type_doc.Equals(StringTable.ains(1114680924)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114679368));
        }
        else if (type_doc.Equals(StringTable.ains(1114679420)) || type_doc.Equals(StringTable.ains(1114679414)) || type_doc.Equals(StringTable.ains(1114680945)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114679392));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114679317));
        }
        else if (type_doc.Equals(StringTable.ains(1114677667)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114679355));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114679337));
        }
        else if (type_doc.Equals(StringTable.ains(1114679517)))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114679510));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114679492));
        }

        setrow = MaxRow;

        // Each amount is rounded to AppSettings.MoneyRoundingDecimals places and skipped unless the rounded value
        // is positive.
        amount3 = Math.Round((amount3), AppSettings.MoneyRoundingDecimals);
        if (amount3 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side3.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount3;
            }
            else
            {
                dc = amount3;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account3, side3, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        amount1 = Math.Round((amount1), AppSettings.MoneyRoundingDecimals);
        if (amount1 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side1.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount1;
            }
            else
            {
                dc = amount1;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account1, side1, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        amount2 = Math.Round((amount2), AppSettings.MoneyRoundingDecimals);
        if (amount2 > decimal.Zero)
        {
            // mode is read only when amount2 rounds to a positive value, so a null mode throws
            // NullReferenceException in that case and is not read otherwise.
            if (mode.Equals(StringTable.ains(1114675993)))
            {
                setrow = setrow + 1;
                if (side2.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount2;
                }
                else
                {
                    dc = amount2;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(account2))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account2, side2, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);

                setrow = setrow + 1;
                if (contraSide2.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount2;
                }
                else
                {
                    dc = amount2;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(contraAccount2))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, contraAccount2, contraSide2, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
                amount2 = decimal.Zero;
            }
            else
            {
                setrow = setrow + 1;
                if (side2.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount2;
                }
                else
                {
                    dc = amount2;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(account2))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account2, side2, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
            }
        }

        amount4 = Math.Round((amount4), AppSettings.MoneyRoundingDecimals);
        if (amount4 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side4.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount4;
            }
            else
            {
                dc = amount4;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account4))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account4, side4, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount5 = Math.Round((amount5), AppSettings.MoneyRoundingDecimals);
        if (amount5 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side5.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount5;
            }
            else
            {
                dc = amount5;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account5))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account5, side5, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount6 = Math.Round((amount6), AppSettings.MoneyRoundingDecimals);
        if (amount6 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side6.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount6;
            }
            else
            {
                dc = amount6;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account6, side6, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        amount7 = Math.Round((amount7), AppSettings.MoneyRoundingDecimals);
        if (amount7 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side7.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount7;
            }
            else
            {
                dc = amount7;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account7, side7, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        mainAmount = Math.Round((mainAmount), AppSettings.MoneyRoundingDecimals);
        if (mainAmount > decimal.Zero)
        {
            setrow = setrow + 1;
            if (mainSide.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = mainAmount;
            }
            else
            {
                dc = mainAmount;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, mainAccount, mainSide, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        amount9 = Math.Round((amount9), AppSettings.MoneyRoundingDecimals);
        if (amount9 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side9.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount9;
            }
            else
            {
                dc = amount9;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account9, side9, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        amount8 = Math.Round((amount8), AppSettings.MoneyRoundingDecimals);
        if (amount8 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side8.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount8;
            }
            else
            {
                dc = amount8;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account8))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account8, side8, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        // Example: MaxRow 0, amount3 5, amount2 20 and mode 1114675993 with everything else 0
        // writes account3 as row 1, account2 as row 2 and contraAccount2 as row 3, and MaxRow
        // becomes 3.
        MaxRow = setrow;
    }

    /// <summary>
    /// Writes the same kinds of line as WriteEntryLines but puts amount2 last. The order is
    /// account3, account1, account4, account5, account6, account7, mainAccount, account8, then the
    /// amount2 group. Lines for account3 through account7 take name_other when their account is in
    /// CashAccounts. The main and account8 lines take no title, and the amount2 lines take
    /// name_cash. With singleLine false the amount2 group is the account2 and contraAccount2 pair;
    /// with singleLine true it is an account9 line followed by that pair.
    /// </summary>
    public void WriteEntryLinesCashLast(string mainAccount, decimal mainAmount, string mainSide, ref int MaxRow,
        string account1, decimal amount1, string side1, int seq1,
        string account2, decimal amount2, string side2, int seq2,
        bool singleLine, string contraAccount2, string contraSide2, int contraSeq2,
        string account3, decimal amount3, string side3, int seq3,
        string account4, decimal amount4, string side4, int seq4,
        string account5, decimal amount5, string side5, int seq5,
        string account6, decimal amount6, string side6, int seq6,
        string account7, decimal amount7, string side7, int seq7,
        string account8, decimal amount8, string side8, int seq8,
        string account9, decimal amount9, string side9, int seq9,
        string str_acctype, string str_acc_int, DateTime acc_date, string str_doc, string str_doctype,
        string str_action, string str_data_key, decimal amount_value, string refDocNo, string type_doc, ref RecordWriter3 do_string)
    {
        int setrow;
        string action_nameuse;
        decimal dc = default(decimal);
        decimal cr = default(decimal);
        string name_other = string.Empty;
        string name_cash = string.Empty;
        action_nameuse = string.Empty;

        // Only three type_doc codes get their own titles, compared with string ==. Every other
        // value, null included, takes the pair WriteEntryLines uses for code 1114680130, so a
        // title pair is always looked up here.
        if (type_doc == StringTable.ains(1114680081))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680075));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114680122));
        }
        else if (type_doc == StringTable.ains(1114679414))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114679392));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114679317));
        }
        else if (type_doc == StringTable.ains(1114679517))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114679510));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114679492));
        }
        else
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680187));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114680171));
        }

        setrow = MaxRow;

        // Here the account3 line takes name_other for CashAccounts accounts; in WriteEntryLines it
        // never has a title.
        amount3 = Math.Round((amount3), AppSettings.MoneyRoundingDecimals);
        if (amount3 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side3.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount3;
            }
            else
            {
                dc = amount3;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account3))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account3, side3, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount1 = Math.Round((amount1), AppSettings.MoneyRoundingDecimals);
        if (amount1 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side1.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount1;
            }
            else
            {
                dc = amount1;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account1))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account1, side1, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount4 = Math.Round((amount4), AppSettings.MoneyRoundingDecimals);
        if (amount4 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side4.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount4;
            }
            else
            {
                dc = amount4;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account4))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account4, side4, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount5 = Math.Round((amount5), AppSettings.MoneyRoundingDecimals);
        if (amount5 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side5.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount5;
            }
            else
            {
                dc = amount5;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account5))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account5, side5, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        // The account6 and account7 lines are titled in this writer as well, while the main and
        // account8 lines below are not.
        amount6 = Math.Round((amount6), AppSettings.MoneyRoundingDecimals);
        if (amount6 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side6.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount6;
            }
            else
            {
                dc = amount6;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account6))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account6, side6, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount7 = Math.Round((amount7), AppSettings.MoneyRoundingDecimals);
        if (amount7 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side7.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount7;
            }
            else
            {
                dc = amount7;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account7))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account7, side7, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        mainAmount = Math.Round((mainAmount), AppSettings.MoneyRoundingDecimals);
        if (mainAmount > decimal.Zero)
        {
            setrow = setrow + 1;
            if (mainSide.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = mainAmount;
            }
            else
            {
                dc = mainAmount;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, mainAccount, mainSide, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        amount8 = Math.Round((amount8), AppSettings.MoneyRoundingDecimals);
        if (amount8 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side8.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount8;
            }
            else
            {
                dc = amount8;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account8, side8, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        // amount2 is handled last, after the account8 line, so when it is positive its lines carry
        // the highest row numbers of the call.
        amount2 = Math.Round((amount2), AppSettings.MoneyRoundingDecimals);
        if (amount2 > decimal.Zero)
        {
            if (!singleLine)
            {
                setrow = setrow + 1;
                if (side2.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount2;
                }
                else
                {
                    dc = amount2;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(account2))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account2, side2, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);

                setrow = setrow + 1;
                if (contraSide2.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount2;
                }
                else
                {
                    dc = amount2;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(contraAccount2))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, contraAccount2, contraSide2, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
                amount2 = decimal.Zero;
            }
            else
            {
                // With singleLine true this branch writes three lines: account9 with side9, then
                // the account2 and contraAccount2 pair. amount9 is rounded but not tested, so it
                // is written even when it is 0. Account9 appears nowhere else in this writer.
                setrow = setrow + 1;
                amount9 = Math.Round((amount9), AppSettings.MoneyRoundingDecimals);
                if (side9.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount9;
                }
                else
                {
                    dc = amount9;
                    cr = decimal.Zero;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account9, side9, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);

                setrow = setrow + 1;
                if (side2.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount2;
                }
                else
                {
                    dc = amount2;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(account2))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account2, side2, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);

                setrow = setrow + 1;
                if (contraSide2.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount2;
                }
                else
                {
                    dc = amount2;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(contraAccount2))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, contraAccount2, contraSide2, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
                amount2 = decimal.Zero;
            }
        }

        MaxRow = setrow;
    }

    /// <summary>
    /// Writes a journal like WriteEntryLinesCashLast, with amount2 last, and adds an account10 leg
    /// for mode 1114679528. The order is account3, account1, the mode-1114679528 credit to
    /// account10, account4, account5, account6, account7, mainAccount, account8, then the amount2
    /// group chosen by mode. Accounts 3 through 7 take name_other when they are in CashAccounts,
    /// the amount2 lines take name_cash, and the main and account8 lines take none. Row numbering
    /// continues from MaxRow.
    /// </summary>
    public void WriteEntryLinesWithTax(string mainAccount, decimal mainAmount, string mainSide, ref int MaxRow,
        string account1, decimal amount1, string side1, int seq1,
        string account2, decimal amount2, string side2, int seq2,
        string mode, string contraAccount2, string contraSide2, int contraSeq2,
        string account3, decimal amount3, string side3, int seq3,
        string account4, decimal amount4, string side4, int seq4,
        string account5, decimal amount5, string side5, int seq5,
        string account6, decimal amount6, string side6, int seq6,
        string account7, decimal amount7, string side7, int seq7,
        string account8, decimal amount8, string side8, int seq8,
        string account9, decimal amount9, string side9, int seq9,
        string account10, decimal amount10, string side10, int seq10,
        string str_acctype, string str_acc_int, DateTime acc_date, string str_doc, string str_doctype,
        string str_action, string str_data_key, decimal amount_value, string refDocNo, string type_doc, ref RecordWriter3 do_string)
    {
        int setrow;
        string action_nameuse;
        decimal dc = default(decimal);
        decimal cr = default(decimal);
        string name_other = string.Empty;
        string name_cash = string.Empty;
        action_nameuse = string.Empty;

        if (type_doc == StringTable.ains(1114680081))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680075));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114680122));
        }
        else if (type_doc == StringTable.ains(1114679414))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114679392));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114679317));
        }
        else if (type_doc == StringTable.ains(1114679517))
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114679510));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114679492));
        }
        else
        {
            name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680187));
            name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114680171));
        }

        setrow = MaxRow;

        amount3 = Math.Round((amount3), AppSettings.MoneyRoundingDecimals);
        if (amount3 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side3.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount3;
            }
            else
            {
                dc = amount3;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account3))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account3, side3, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount1 = Math.Round((amount1), AppSettings.MoneyRoundingDecimals);
        if (amount1 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side1.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount1;
            }
            else
            {
                dc = amount1;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account1))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account1, side1, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        // In mode 1114679528, amount2 is first credited to account10 with side 1114675130 forced,
        // whatever side2 holds. The closing block then debits account10 by the same amount.
        if (mode.Equals(StringTable.ains(1114679528)))
        {
            amount2 = Math.Round((amount2), AppSettings.MoneyRoundingDecimals);
            if (amount2 > decimal.Zero)
            {
                setrow = setrow + 1;
                dc = decimal.Zero;
                cr = amount2;
                if (ContainsIiwKey(account10))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account10, StringTable.ains(1114675130), dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
            }
        }

        amount4 = Math.Round((amount4), AppSettings.MoneyRoundingDecimals);
        if (amount4 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side4.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount4;
            }
            else
            {
                dc = amount4;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account4))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account4, side4, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount5 = Math.Round((amount5), AppSettings.MoneyRoundingDecimals);
        if (amount5 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side5.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount5;
            }
            else
            {
                dc = amount5;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account5))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account5, side5, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount6 = Math.Round((amount6), AppSettings.MoneyRoundingDecimals);
        if (amount6 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side6.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount6;
            }
            else
            {
                dc = amount6;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account6))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account6, side6, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount7 = Math.Round((amount7), AppSettings.MoneyRoundingDecimals);
        if (amount7 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side7.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount7;
            }
            else
            {
                dc = amount7;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account7))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account7, side7, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        mainAmount = Math.Round((mainAmount), AppSettings.MoneyRoundingDecimals);
        if (mainAmount > decimal.Zero)
        {
            setrow = setrow + 1;
            if (mainSide.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = mainAmount;
            }
            else
            {
                dc = mainAmount;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, mainAccount, mainSide, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        amount8 = Math.Round((amount8), AppSettings.MoneyRoundingDecimals);
        if (amount8 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side8.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount8;
            }
            else
            {
                dc = amount8;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account8, side8, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        // The closing group depends on mode. Mode 1114675993 writes the account2 and
        // contraAccount2 pair, 1114679524 writes an account9 line followed by that pair, and
        // 1114679528 debits account10 and credits contraAccount2. Any other mode writes nothing
        // for amount2, here or anywhere else in this writer.
        amount2 = Math.Round((amount2), AppSettings.MoneyRoundingDecimals);
        if (amount2 > decimal.Zero)
        {
            if (mode.Equals(StringTable.ains(1114675993)))
            {
                setrow = setrow + 1;
                if (side2.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount2;
                }
                else
                {
                    dc = amount2;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(account2))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account2, side2, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);

                setrow = setrow + 1;
                if (contraSide2.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount2;
                }
                else
                {
                    dc = amount2;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(contraAccount2))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, contraAccount2, contraSide2, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
                amount2 = decimal.Zero;
            }
            else if (mode.Equals(StringTable.ains(1114679524)))
            {
                setrow = setrow + 1;
                // amount9 is rounded but not tested, so mode 1114679524 writes the account9 line
                // even when amount9 is 0. No other mode writes account9 in this writer.
                amount9 = Math.Round((amount9), AppSettings.MoneyRoundingDecimals);
                if (side9.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount9;
                }
                else
                {
                    dc = amount9;
                    cr = decimal.Zero;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account9, side9, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);

                setrow = setrow + 1;
                if (side2.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount2;
                }
                else
                {
                    dc = amount2;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(account2))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account2, side2, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);

                setrow = setrow + 1;
                if (contraSide2.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount2;
                }
                else
                {
                    dc = amount2;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(contraAccount2))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, contraAccount2, contraSide2, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
                amount2 = decimal.Zero;
            }
            else if (mode.Equals(StringTable.ains(1114679528)))
            {
                // Example: amount2 40 in mode 1114679528 first credits account10 with 40. This
                // branch then debits account10 with 40 under side 1114675178 and credits
                // contraAccount2 with 40. Account10 nets to zero and contraAccount2 carries the
                // credit.
                setrow = setrow + 1;
                dc = amount2;
                cr = decimal.Zero;
                if (ContainsIiwKey(account10))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account10, StringTable.ains(1114675178), dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);

                dc = decimal.Zero;
                cr = amount2;
                setrow = setrow + 1;
                if (ContainsIiwKey(contraAccount2))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, contraAccount2, StringTable.ains(1114675130), dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
                amount2 = decimal.Zero;
            }
        }

        MaxRow = setrow;
    }

    /// <summary>
    /// Writes a journal without a type_doc, so its titles are fixed. The order is account4,
    /// account1, account2, account5, account6, account7, account8, mainAccount, account9, then the
    /// account3 group. Lines for accounts 1, 2 and 4 through 8 take name_other when in
    /// CashAccounts, the main and account9 lines take none, and the account3 lines take name_cash.
    /// Rounding, skipping and row numbering follow WriteEntryLines.
    /// </summary>
    public void WriteOtherEntryLines(string mainAccount, decimal mainAmount, string mainSide, ref int MaxRow,
        string account1, decimal amount1, string side1, int seq1,
        string account2, decimal amount2, string side2, int seq2,
        string account3, decimal amount3, string side3, int seq3,
        bool singleLine, string contraAccount3, string contraSide3, int contraSeq3,
        string account4, decimal amount4, string side4, int seq4,
        string account5, decimal amount5, string side5, int seq5,
        string account6, decimal amount6, string side6, int seq6,
        string account7, decimal amount7, string side7, int seq7,
        string account8, decimal amount8, string side8, int seq8,
        string account9, decimal amount9, string side9, int seq9,
        string account10, decimal amount10, string side10, int seq10,
        string str_acctype, string str_acc_int, DateTime acc_date, string str_doc, string str_doctype,
        string str_action, string str_data_key, decimal amount_value, string refDocNo, ref RecordWriter3 do_string)
    {
        int setrow;
        string action_nameuse;
        decimal dc = default(decimal);
        decimal cr = default(decimal);
        // These are the same two title lookups WriteEntryLines makes for type_doc 1114680081, done
        // once per call.
        string name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680075));
        string name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114680122));
        action_nameuse = string.Empty;
        setrow = MaxRow;

        // Here account4 comes first, ahead of account1 and account2, where the entry writers start
        // with account3.
        amount4 = Math.Round((amount4), AppSettings.MoneyRoundingDecimals);
        if (amount4 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side4.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount4;
            }
            else
            {
                dc = amount4;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account4))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account4, side4, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount1 = Math.Round((amount1), AppSettings.MoneyRoundingDecimals);
        if (amount1 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side1.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount1;
            }
            else
            {
                dc = amount1;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account1))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account1, side1, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount2 = Math.Round((amount2), AppSettings.MoneyRoundingDecimals);
        if (amount2 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side2.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount2;
            }
            else
            {
                dc = amount2;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account2))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account2, side2, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount5 = Math.Round((amount5), AppSettings.MoneyRoundingDecimals);
        if (amount5 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side5.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount5;
            }
            else
            {
                dc = amount5;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account5))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account5, side5, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount6 = Math.Round((amount6), AppSettings.MoneyRoundingDecimals);
        if (amount6 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side6.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount6;
            }
            else
            {
                dc = amount6;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account6))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account6, side6, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount7 = Math.Round((amount7), AppSettings.MoneyRoundingDecimals);
        if (amount7 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side7.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount7;
            }
            else
            {
                dc = amount7;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account7))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account7, side7, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount8 = Math.Round((amount8), AppSettings.MoneyRoundingDecimals);
        if (amount8 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side8.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount8;
            }
            else
            {
                dc = amount8;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account8))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account8, side8, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        // The main and account9 lines follow account8 and never carry a title.
        mainAmount = Math.Round((mainAmount), AppSettings.MoneyRoundingDecimals);
        if (mainAmount > decimal.Zero)
        {
            setrow = setrow + 1;
            if (mainSide.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = mainAmount;
            }
            else
            {
                dc = mainAmount;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, mainAccount, mainSide, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        amount9 = Math.Round((amount9), AppSettings.MoneyRoundingDecimals);
        if (amount9 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side9.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount9;
            }
            else
            {
                dc = amount9;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account9, side9, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        amount3 = Math.Round((amount3), AppSettings.MoneyRoundingDecimals);
        if (amount3 > decimal.Zero)
        {
            // Both singleLine branches write the same account3 and contraAccount3 pair with
            // name_cash titles, so singleLine does not change what this writer queues.
            if (!singleLine)
            {
                setrow = setrow + 1;
                if (side3.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount3;
                }
                else
                {
                    dc = amount3;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(account3))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account3, side3, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);

                setrow = setrow + 1;
                if (contraSide3.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount3;
                }
                else
                {
                    dc = amount3;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(contraAccount3))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, contraAccount3, contraSide3, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
                amount3 = decimal.Zero;
            }
            else
            {
                setrow = setrow + 1;
                if (side3.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount3;
                }
                else
                {
                    dc = amount3;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(account3))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account3, side3, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);

                setrow = setrow + 1;
                if (contraSide3.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount3;
                }
                else
                {
                    dc = amount3;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(contraAccount3))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, contraAccount3, contraSide3, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
                amount3 = decimal.Zero;
            }
        }

        // MaxRow takes the last number written, or stays as passed when every amount rounded to 0
        // or less.
        MaxRow = setrow;
    }

    /// <summary>
    /// Mode-driven version of WriteOtherEntryLines that adds an account11 leg for mode 1114679528.
    /// The order is account4, account1, account2, the mode-1114679528 credit to account11,
    /// account5, account6, account7, account8, mainAccount, account9, then the account3 group
    /// chosen by mode. Titles are fixed, as in WriteOtherEntryLines, and row numbering continues
    /// from MaxRow.
    /// </summary>
    public void WriteOtherEntryLinesByMode(string mainAccount, decimal mainAmount, string mainSide, ref int MaxRow,
        string account1, decimal amount1, string side1, int seq1,
        string account2, decimal amount2, string side2, int seq2,
        string account3, decimal amount3, string side3, int seq3,
        string mode, string contraAccount3, string contraSide3, int contraSeq3,
        string account4, decimal amount4, string side4, int seq4,
        string account5, decimal amount5, string side5, int seq5,
        string account6, decimal amount6, string side6, int seq6,
        string account7, decimal amount7, string side7, int seq7,
        string account8, decimal amount8, string side8, int seq8,
        string account9, decimal amount9, string side9, int seq9,
        string account10, decimal amount10, string side10, int seq10,
        string account11, decimal amount11, string side11, int seq11,
        string str_acctype, string str_acc_int, DateTime acc_date, string str_doc, string str_doctype,
        string str_action, string str_data_key, decimal amount_value, string refDocNo, ref RecordWriter3 do_string)
    {
        int setrow;
        string action_nameuse;
        decimal dc = default(decimal);
        decimal cr = default(decimal);
        string name_other = LookUpPopulator.LookupTitle(StringTable.ains(1114680075));
        string name_cash = LookUpPopulator.LookupTitle(StringTable.ains(1114680122));
        action_nameuse = string.Empty;
        setrow = MaxRow;

        amount4 = Math.Round((amount4), AppSettings.MoneyRoundingDecimals);
        if (amount4 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side4.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount4;
            }
            else
            {
                dc = amount4;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account4))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account4, side4, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount1 = Math.Round((amount1), AppSettings.MoneyRoundingDecimals);
        if (amount1 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side1.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount1;
            }
            else
            {
                dc = amount1;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account1))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account1, side1, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount2 = Math.Round((amount2), AppSettings.MoneyRoundingDecimals);
        if (amount2 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side2.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount2;
            }
            else
            {
                dc = amount2;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account2))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account2, side2, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        // Mode 1114679528 first credits amount3 to account11 here, after the account2 line and
        // with side 1114675130 forced. The closing group then debits account11 by the same amount.
        if (mode.Equals(StringTable.ains(1114679528)))
        {
            amount3 = Math.Round((amount3), AppSettings.MoneyRoundingDecimals);
            if (amount3 > decimal.Zero)
            {
                setrow = setrow + 1;
                dc = decimal.Zero;
                cr = amount3;
                if (ContainsIiwKey(account11))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account11, StringTable.ains(1114675130), dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
            }
        }

        amount5 = Math.Round((amount5), AppSettings.MoneyRoundingDecimals);
        if (amount5 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side5.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount5;
            }
            else
            {
                dc = amount5;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account5))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account5, side5, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount6 = Math.Round((amount6), AppSettings.MoneyRoundingDecimals);
        if (amount6 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side6.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount6;
            }
            else
            {
                dc = amount6;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account6))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account6, side6, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount7 = Math.Round((amount7), AppSettings.MoneyRoundingDecimals);
        if (amount7 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side7.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount7;
            }
            else
            {
                dc = amount7;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account7))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account7, side7, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        amount8 = Math.Round((amount8), AppSettings.MoneyRoundingDecimals);
        if (amount8 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side8.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount8;
            }
            else
            {
                dc = amount8;
                cr = decimal.Zero;
            }
            action_nameuse = string.Empty;
            if (ContainsIiwKey(account8))
            {
                action_nameuse = name_other;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account8, side8, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
        }

        mainAmount = Math.Round((mainAmount), AppSettings.MoneyRoundingDecimals);
        if (mainAmount > decimal.Zero)
        {
            setrow = setrow + 1;
            if (mainSide.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = mainAmount;
            }
            else
            {
                dc = mainAmount;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, mainAccount, mainSide, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        amount9 = Math.Round((amount9), AppSettings.MoneyRoundingDecimals);
        if (amount9 > decimal.Zero)
        {
            setrow = setrow + 1;
            if (side9.Equals(StringTable.ains(1114675130)))
            {
                dc = decimal.Zero;
                cr = amount9;
            }
            else
            {
                dc = amount9;
                cr = decimal.Zero;
            }
            WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account9, side9, dc, cr, str_action, str_data_key, amount_value, refDocNo, string.Empty, ref do_string);
        }

        // amount3 is rounded a second time here. Rounding an already rounded value leaves it
        // unchanged, so both mode-1114679528 legs carry the same amount.
        amount3 = Math.Round((amount3), AppSettings.MoneyRoundingDecimals);
        if (amount3 > decimal.Zero)
        {
            if (mode.Equals(StringTable.ains(1114675993)))
            {
                setrow = setrow + 1;
                if (side3.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount3;
                }
                else
                {
                    dc = amount3;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(account3))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account3, side3, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);

                setrow = setrow + 1;
                if (contraSide3.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount3;
                }
                else
                {
                    dc = amount3;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(contraAccount3))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, contraAccount3, contraSide3, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
                amount3 = decimal.Zero;
            }
            else if (mode.Equals(StringTable.ains(1114679524)))
            {
                // Mode 1114679524 writes the same account3 and contraAccount3 pair as mode
                // 1114675993, and unlike WriteEntryLinesWithTax it adds no account9 line. Any mode
                // other than the three tested writes nothing for amount3.
                setrow = setrow + 1;
                if (side3.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount3;
                }
                else
                {
                    dc = amount3;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(account3))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account3, side3, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);

                setrow = setrow + 1;
                if (contraSide3.Equals(StringTable.ains(1114675130)))
                {
                    dc = decimal.Zero;
                    cr = amount3;
                }
                else
                {
                    dc = amount3;
                    cr = decimal.Zero;
                }
                action_nameuse = string.Empty;
                if (ContainsIiwKey(contraAccount3))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, contraAccount3, contraSide3, dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
                amount3 = decimal.Zero;
            }
            else if (mode.Equals(StringTable.ains(1114679528)))
            {
                // Example: amount3 25 in mode 1114679528 first credits account11 with 25. This
                // branch then debits account11 with 25 and credits contraAccount3 with 25, leaving
                // account11 at zero.
                setrow = setrow + 1;
                dc = amount3;
                cr = decimal.Zero;
                if (ContainsIiwKey(account11))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, account11, StringTable.ains(1114675178), dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);

                dc = decimal.Zero;
                cr = amount3;
                setrow = setrow + 1;
                if (ContainsIiwKey(contraAccount3))
                {
                    action_nameuse = name_cash;
                }
                WriteRecord(setrow, str_acctype, str_acc_int, acc_date, str_doc, str_doctype, contraAccount3, StringTable.ains(1114675130), dc, cr, str_action, str_data_key, amount_value, refDocNo, action_nameuse, ref do_string);
                amount3 = decimal.Zero;
            }
        }

        MaxRow = setrow;
    }

    /// <summary>
    /// Writes at most one line per entryType block on account. Type 1114674946 credits the account
    /// and type 1114675082 debits it. Each is tested on its own, and any other type writes nothing.
    /// Amounts are written as passed, without rounding to AppSettings.MoneyRoundingDecimals, and the row number
    /// continues from MaxRow.
    /// </summary>
    public void WriteAccrualLinesA(string str_acctype, DateTime acc_date, string account, decimal amount, decimal extraAmount, string str_doctype, string str_action, string refDocNo, string entryType, string entryMode, ref RecordWriter3 do_string, ref int MaxRow)
    {
        int setrow = MaxRow;
        decimal dc = default(decimal);
        decimal cr = default(decimal);

        if (entryType.Equals(StringTable.ains(1114674946)))
        {
            string title = string.Empty;
            string action_nameuse = string.Empty;
            // refDocNo equal to SettingKeyFour selects a different title. The title is used only
            // when account is in CashAccounts, and only on the amount-plus-extra line.
            if (refDocNo == SettingKeyFour)
            {
                title = LookUpPopulator.LookupTitle(StringTable.ains(1114679392));
            }
            else
            {
                title = LookUpPopulator.LookupTitle(StringTable.ains(1114679455));
            }
            if (ContainsIiwKey(account))
            {
                action_nameuse = title;
            }

            // Entry mode 1114679437 credits amount alone, with no title, and ignores extraAmount.
            // Any other mode credits amount plus extraAmount, with the title. Example: amount 100
            // and extraAmount 15 credit 115 outside that mode and 100 inside it. Amount 100 and
            // extraAmount -120 sum to -20 and write nothing.
            if (entryMode.Equals(StringTable.ains(1114679437)))
            {
                if (amount > decimal.Zero)
                {
                    setrow = setrow + 1;
                    dc = decimal.Zero;
                    cr = amount;
                    // Accrual lines pass fixed entries for str_acc_int (1114674994), str_doc
                    // (1114679482) and str_data_key (1114679479), and decimal.One as the amount
                    // column, in place of values from a document. WriteAccrualLinesB and
                    // WriteTransferLines pass the same fixed values.
                    WriteRecord(setrow, str_acctype, StringTable.ains(1114674994), acc_date, StringTable.ains(1114679482), str_doctype, account, StringTable.ains(1114675130), dc, cr, str_action, StringTable.ains(1114679479), decimal.One, refDocNo, string.Empty, ref do_string);
                }
            }
            else if (amount + extraAmount > decimal.Zero)
            {
                setrow = setrow + 1;
                dc = decimal.Zero;
                cr = amount + extraAmount;
                WriteRecord(setrow, str_acctype, StringTable.ains(1114674994), acc_date, StringTable.ains(1114679482), str_doctype, account, StringTable.ains(1114675130), dc, cr, str_action, StringTable.ains(1114679479), decimal.One, refDocNo, action_nameuse, ref do_string);
            }
        }

        // The debit block mirrors the credit block, using side 1114675178 and its own pair of
        // titles, chosen by comparing refDocNo with SettingKeyFour in the same way.
        if (entryType.Equals(StringTable.ains(1114675082)))
        {
            string title = string.Empty;
            string action_nameuse = string.Empty;
            if (refDocNo == SettingKeyFour)
            {
                title = LookUpPopulator.LookupTitle(StringTable.ains(1114679368));
            }
            else
            {
                title = LookUpPopulator.LookupTitle(StringTable.ains(1114679457));
            }
            if (ContainsIiwKey(account))
            {
                action_nameuse = title;
            }

            if (entryMode.Equals(StringTable.ains(1114679437)))
            {
                if (amount > decimal.Zero)
                {
                    setrow = setrow + 1;
                    dc = amount;
                    cr = decimal.Zero;
                    WriteRecord(setrow, str_acctype, StringTable.ains(1114674994), acc_date, StringTable.ains(1114679482), str_doctype, account, StringTable.ains(1114675178), dc, cr, str_action, StringTable.ains(1114679479), decimal.One, refDocNo, string.Empty, ref do_string);
                }
            }
            else if (amount + extraAmount > decimal.Zero)
            {
                setrow = setrow + 1;
                dc = amount + extraAmount;
                cr = decimal.Zero;
                WriteRecord(setrow, str_acctype, StringTable.ains(1114674994), acc_date, StringTable.ains(1114679482), str_doctype, account, StringTable.ains(1114675178), dc, cr, str_action, StringTable.ains(1114679479), decimal.One, refDocNo, action_nameuse, ref do_string);
            }
        }

        // MaxRow rises by the number of lines written, and each block writes at most one.
        MaxRow = setrow;
    }

    /// <summary>
    /// Writes up to two lines per entryType. Type 1114674946 debits account with amount and
    /// secondAccount with secondAmount, and type 1114675082 credits them, the reverse of the sides
    /// WriteAccrualLinesA uses for the same types. Mode 1114679437 drops the account line but not
    /// the secondAccount line. Only the account line takes a title, chosen by comparing refDocNo
    /// with SettingKeyFour and used only for CashAccounts accounts. Amounts are not rounded, and
    /// row numbers continue from MaxRow.
    /// </summary>
    public void WriteAccrualLinesB(string str_acctype, DateTime acc_date, string account, string secondAccount, decimal amount, decimal secondAmount, string str_doctype, string str_action, string refDocNo, string entryType, string entryMode, ref RecordWriter3 do_string, ref int MaxRow)
    {
        int setrow = MaxRow;
        decimal dc = default(decimal);
        decimal cr = default(decimal);

        if (entryType.Equals(StringTable.ains(1114674946)))
        {
            string title = string.Empty;
            string action_nameuse = string.Empty;
            if (refDocNo == SettingKeyFour)
            {
                title = LookUpPopulator.LookupTitle(StringTable.ains(1114679392));
            }
            else
            {
                title = LookUpPopulator.LookupTitle(StringTable.ains(1114679455));
            }
            if (ContainsIiwKey(account))
            {
                action_nameuse = title;
            }

            // The account line is dropped in entry mode 1114679437, and it carries the title only
            // when account is in CashAccounts.
            if (!entryMode.Equals(StringTable.ains(1114679437)) && amount > decimal.Zero)
            {
                dc = amount;
                cr = decimal.Zero;
                setrow = setrow + 1;
                WriteRecord(setrow, str_acctype, StringTable.ains(1114674994), acc_date, StringTable.ains(1114679482), str_doctype, account, StringTable.ains(1114675178), dc, cr, str_action, StringTable.ains(1114679479), decimal.One, refDocNo, action_nameuse, ref do_string);
            }

            // secondAmount is tested on its own, whatever entryMode says. Mode 1114679437 with
            // amount 50 and secondAmount 20 writes only the untitled secondAccount line of 20, and
            // MaxRow rises by one.
            if (secondAmount > decimal.Zero)
            {
                dc = secondAmount;
                cr = decimal.Zero;
                setrow = setrow + 1;
                WriteRecord(setrow, str_acctype, StringTable.ains(1114674994), acc_date, StringTable.ains(1114679482), str_doctype, secondAccount, StringTable.ains(1114675178), dc, cr, str_action, StringTable.ains(1114679479), decimal.One, refDocNo, string.Empty, ref do_string);
            }
        }

        if (entryType.Equals(StringTable.ains(1114675082)))
        {
            string title = string.Empty;
            string action_nameuse = string.Empty;
            if (refDocNo == SettingKeyFour)
            {
                title = LookUpPopulator.LookupTitle(StringTable.ains(1114679368));
            }
            else
            {
                title = LookUpPopulator.LookupTitle(StringTable.ains(1114679457));
            }
            if (ContainsIiwKey(account))
            {
                action_nameuse = title;
            }

            if (!entryMode.Equals(StringTable.ains(1114679437)) && amount > decimal.Zero)
            {
                dc = decimal.Zero;
                cr = amount;
                setrow = setrow + 1;
                WriteRecord(setrow, str_acctype, StringTable.ains(1114674994), acc_date, StringTable.ains(1114679482), str_doctype, account, StringTable.ains(1114675130), dc, cr, str_action, StringTable.ains(1114679479), decimal.One, refDocNo, action_nameuse, ref do_string);
            }

            if (secondAmount > decimal.Zero)
            {
                dc = decimal.Zero;
                cr = secondAmount;
                setrow = setrow + 1;
                WriteRecord(setrow, str_acctype, StringTable.ains(1114674994), acc_date, StringTable.ains(1114679482), str_doctype, secondAccount, StringTable.ains(1114675130), dc, cr, str_action, StringTable.ains(1114679479), decimal.One, refDocNo, string.Empty, ref do_string);
            }
        }

        MaxRow = setrow;
    }

    /// <summary>
    /// Writes a fixed two-row transfer when entryType is 1114674946 and amount is positive: row 1
    /// credits creditAccount and row 2 debits debitAccount, both with the fixed accrual fields.
    /// This writer takes and returns no MaxRow, so its rows always start at 1 and do not continue
    /// another writer's numbering. Any other entryType, or an amount of 0 or less, queues nothing.
    /// </summary>
    public void WriteTransferLines(string str_acctype, DateTime acc_date, string str_key, string creditAccount, string debitAccount, decimal amount, decimal otherAmount, string str_doctype, string str_action, string refDocNo, string entryType, ref RecordWriter3 do_string)
    {
        int setrow = 1;
        decimal dc = default(decimal);
        decimal cr = default(decimal);

        if (entryType.Equals(StringTable.ains(1114674946)))
        {
            string action_nameuse;
            // The title comes from table entry 1114679647 whatever refDocNo holds; the accrual
            // writers instead switch titles on SettingKeyFour.
            string title = LookUpPopulator.LookupTitle(StringTable.ains(1114679647));
            action_nameuse = string.Empty;
            if (ContainsIiwKey(creditAccount))
            {
                action_nameuse = title;
            }

            // Both lines carry the same amount, credit on creditAccount and debit on debitAccount,
            // so the pair balances by itself. The amount is not rounded. Only the credit line
            // takes a title, and only when creditAccount is in CashAccounts.
            if (amount > decimal.Zero)
            {
                dc = decimal.Zero;
                cr = amount;
                WriteRecord(setrow, str_acctype, StringTable.ains(1114674994), acc_date, StringTable.ains(1114679482), str_doctype, creditAccount, StringTable.ains(1114675130), dc, cr, str_action, StringTable.ains(1114679479), decimal.One, refDocNo, action_nameuse, ref do_string);

                setrow = setrow + 1;
                dc = amount;
                cr = decimal.Zero;
                WriteRecord(setrow, str_acctype, StringTable.ains(1114674994), acc_date, StringTable.ains(1114679482), str_doctype, debitAccount, StringTable.ains(1114675178), dc, cr, str_action, StringTable.ains(1114679479), decimal.One, refDocNo, string.Empty, ref do_string);
            }
        }
    }

    /// <summary>
    /// Reads one decimal for account from a statement assembled from 22 table fragments and bound
    /// to account, beginDate, endDate, monthStart and monthEnd. A Query failure, a null table or an
    /// empty result returns 0. Otherwise the first row's column 1114682804 goes through
    /// ValueConverter.ToDecimal and is rounded.
    /// </summary>
    public decimal ComputeBalanceForDate(DateTime accDate, string account)
    {
        string sqlText;
        decimal balance = default(decimal);
        DataTable data_table;
        DateTime endDate;
        DateTime dateFrom = accDate;
        DateTime dateTo = accDate;
        endDate = dateTo.AddDays(-1);

        // dateFrom and dateTo both hold accDate, so their texts in format 1114679620 are equal and
        // this branch always runs. endDate therefore ends up as accDate itself, not the day
        // before.
        if (dateFrom.ToString(StringTable.ains(1114679620)).Equals(dateTo.ToString(StringTable.ains(1114679620))))
        {
            dateFrom = dateTo;
            endDate = dateTo;
        }

        DateTime beginDate;
        DateTime monthStart;
        DateTime monthEnd;
        // GetMonthRange fills monthStart and monthEnd from dateFrom. beginDate then takes
        // monthStart, so the query receives that value under two parameter names.
        AppSettingsCache.GetMonthRange(dateFrom, out monthStart, out monthEnd);
        beginDate = monthStart;

        sqlText = string.Empty;
        // The fragments are joined in this exact order with nothing added between them, so each
        // fragment must carry its own spacing; inserting or reordering one changes the statement.
        sqlText += StringTable.ains(1114679669);
        sqlText += StringTable.ains(1114679603);
        sqlText += StringTable.ains(1114679587);
        sqlText += StringTable.ains(1114679798);
        sqlText += StringTable.ains(1114682972);
        sqlText += StringTable.ains(1114682882);
        sqlText += StringTable.ains(1114682922);
        sqlText += StringTable.ains(1114683035);
        sqlText += StringTable.ains(1114683240);
        sqlText += StringTable.ains(1114683139);
        sqlText += StringTable.ains(1114683342);
        sqlText += StringTable.ains(1114683391);
        sqlText += StringTable.ains(1114683374);
        sqlText += StringTable.ains(1114683316);
        sqlText += StringTable.ains(1114682446);
        sqlText += StringTable.ains(1114682393);
        sqlText += StringTable.ains(1114682371);
        sqlText += StringTable.ains(1114682614);
        sqlText += StringTable.ains(1114682692);
        sqlText += StringTable.ains(1114682642);
        sqlText += StringTable.ains(1114682832);
        sqlText += StringTable.ains(1114682820);

        // Parameter names must match the placeholders in the assembled text. The account goes
        // under 1114681093, the same name QueryFirstFlag binds its key to.
        queryRunner.SetSql(sqlText);
        queryRunner.AddParameter(StringTable.ains(1114681093), account);
        queryRunner.AddParameter(StringTable.ains(1114682860), beginDate);
        queryRunner.AddParameter(StringTable.ains(1114682778), endDate);
        queryRunner.AddParameter(StringTable.ains(1114682761), monthStart);
        queryRunner.AddParameter(StringTable.ains(1114682758), monthEnd);

        data_table = null;
        // This call passes entry 1114673156 as Query's first argument.
        if (queryRunner.Query(StringTable.ains(1114673156), ref data_table, true) > 0)
        {
            return balance;
        }

        if (data_table == null)
        {
            return balance;
        }

        // Only the first row is read; any rows after it are ignored.
        if (data_table.Rows.Count > 0)
        {
            balance = ValueConverter.ToDecimal(data_table.Rows[0][StringTable.ains(1114682804)]);
        }

        data_table = null;
        // The balance is rounded to AppSettings.MoneyRoundingDecimals places, the same precision the journal
        // writers use for every line. Math.Round on decimal rounds half to even, so with two
        // places 10.125 becomes 10.12 and 10.135 becomes 10.14.
        balance = Math.Round(balance, AppSettings.MoneyRoundingDecimals);
        return balance;
    }

    /// <summary>
    /// Lists the Accounts accounts whose code starts with char_left; a blank char_left lists every Accounts
    /// account. Same list and columns as PopulateLookUp with UseOtherAccount set.
    /// </summary>
    public void PopulateLookUpByPrefix(LookUpEdit editor, string char_left)
    {
        // With false in this position, PopulateLookUp would list iiu for a blank char_left instead
        // of Accounts.
        PopulateLookUp(editor, char_left, true);
    }

    #endregion

    #region Short names used by the callers

    #endregion
}
