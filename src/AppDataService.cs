using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

/// <summary>
/// Keeps the connection, the permission checker and the most recent runner between calls. Query
/// results are read fresh on every call and are not stored on the instance.
/// </summary>
internal sealed class AppDataService
{
    /// <summary>
    /// Handed to every QueryRunner this class creates. The class itself never opens, closes or
    /// disposes it.
    /// </summary>
    private DatabaseConnection _connection;
    /// <summary>
    /// The constructor leaves this null. FindLaterDate, FindLaterRecord, FindEarlierAmount,
    /// GetRecordCount, UpdateRecord and the SetupLookUp methods use it as found, so they only work
    /// after some other method has assigned a runner.
    /// </summary>
    private QueryRunner _query;
    /// <summary>
    /// Built once here and consulted by HasEditPermission and FillLfmEnabled, with the same
    /// permission key and Edit level.
    /// </summary>
    private PermissionChecker _permissions;
    private ValueConverter _converter = new ValueConverter();

    /// <summary>
    /// Stores the connection and creates the permission checker. No query runs here, so _query is
    /// still null when construction finishes.
    /// </summary>
    public AppDataService(DatabaseConnection connection)
    {
        this._connection = connection;
        this._permissions = new PermissionChecker();
    }

    #region --> Lookups by key

    public string GetDefaultCode()
    {
        DataTable _table;
        string _value = string.Empty;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115353865));
        _table = null;
        // Query reports failure with a positive return. The method then returns the empty default
        // without reading the table.
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _value;
        }
        // Only the first row is read, so extra rows from the SQL are ignored. No rows leaves the
        // result empty.
        if (_table != null && _table.Rows.Count > 0) {
            _value = ValueConverter.ToText(_table.Rows[0][StringTable.ains(1114681173)]);
        }
        _table = null;
        return _value;
    }

    /// <summary>
    /// Same flow as GetDefaultCode, but it binds key as a parameter and reads a different column of
    /// the first row.
    /// </summary>
    public string GetCodeByKey(string key)
    {
        DataTable _table;
        string _value = string.Empty;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115354060));
        this._query.AddParameter(StringTable.ains(1114667153), (object)key);
        _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _value;
        }
        if (_table != null && _table.Rows.Count > 0) {
            _value = ValueConverter.ToText(_table.Rows[0][StringTable.ains(1114663420)]);
        }
        _table = null;
        return _value;
    }

    /// <summary>
    /// Returns 0 both when the query fails and when it returns no rows, so a caller cannot tell
    /// either case from a stored zero.
    /// </summary>
    public double GetDefaultRate()
    {
        DataTable _table;
        double _value = 0d;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115353996));
        _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _value;
        }
        if (_table != null && _table.Rows.Count > 0) {
            _value = ValueConverter.ToDouble(_table.Rows[0][StringTable.ains(1115254375)]);
        }
        _table = null;
        return _value;
    }

    /// <summary>
    /// Existence check: true as soon as the query yields at least one row. A failure, a null table
    /// or an empty result all give false.
    /// </summary>
    public bool HasRecords(string key)
    {
        DataTable _table;
        bool _ret = false;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115353170));
        this._query.AddParameter(StringTable.ains(1114667153), (object)key);
        _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _ret;
        }
        if (_table == null) {
            return _ret;
        }
        if (_table.Rows.Count > 0) {
            _ret = true;
        }
        _table = null;
        return _ret;
    }

    /// <summary>
    /// Counts with a filter. column and key are placed into the SQL text itself, so they must be
    /// identifiers the database accepts; only value is bound as a parameter.
    /// </summary>
    public int GetStoredCount(string key, string column, object value)
    {
        DataTable _table;
        int _count = 0;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1114748493) + column + StringTable.ains(1115353106) + key + StringTable.ains(1114674174) + column + StringTable.ains(1115353147));
        this._query.AddParameter(StringTable.ains(1115353131), value);
        _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _count;
        }
        if (_table != null && _table.Rows.Count > 0) {
            // The count comes from the first row. A failure or an empty result returns 0.
            _count = ValueConverter.ToInt(_table.Rows[0][StringTable.ains(1115353127)]);
        }
        _table = null;
        return _count;
    }

    /// <summary>
    /// Unfiltered variant of GetStoredCount: the SQL uses only the first two fragments and binds no
    /// parameter.
    /// </summary>
    public int GetStoredCountFor(string key, string column)
    {
        DataTable _table;
        int _count = 0;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1114748493) + column + StringTable.ains(1115353106) + key);
        _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _count;
        }
        if (_table != null && _table.Rows.Count > 0) {
            _count = ValueConverter.ToInt(_table.Rows[0][StringTable.ains(1115353127)]);
        }
        _table = null;
        return _count;
    }

    /// <summary>
    /// Produces the next value of a counter column as formatted text. Failure, an empty result and
    /// a stored value all go through the same format string.
    /// </summary>
    public string GetNextSequence(string key, string column)
    {
        DataTable _table;
        int _index = 1;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115353301) + column + StringTable.ains(1115353106) + key + StringTable.ains(1115353287));
        _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _index.ToString(StringTable.ains(1115353328));
        }
        // The first row holds the current value and it is incremented, so a stored 41 yields 42
        // before formatting. No row starts the sequence at 1.
        if (_table.Rows.Count > 0) {
            _index = ValueConverter.ToInt(_table.Rows[0][StringTable.ains(1115353127)]);
            _index++;
        }
        else {
            _index = 1;
        }
        string _value = _index.ToString(StringTable.ains(1115353328));
        _table = null;
        return _value;
    }

    /// <summary>
    /// Builds the next document number for the current office. The SQL binds
    /// AppSettings.OfficeCode, and the returned rows are parsed by BuildNextNumber.
    /// </summary>
    public string GetNextNumber(string key, string column)
    {
        DataTable _table;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115353301) + column + StringTable.ains(1115353313) + key + StringTable.ains(1115353222));
        this._query.AddParameter(StringTable.ains(1114958484), (object)AppSettings.OfficeCode);
        _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            // When the query fails, numbering restarts at 1 for today: office code, then the
            // current date part, then sequence 1, each formatted the way BuildNextNumber formats
            // them.
            return AppSettings.OfficeCode + DateTime.Now.ToString(StringTable.ains(1115017231)) + 1L.ToString(StringTable.ains(1115353410));
        }
        return BuildNextNumber(_table);
    }

    /// <summary>
    /// Same as GetNextNumber but with different SQL fragments, and with a parameter that appends a
    /// StringTable fragment to the office code. The fallback and the parsing are identical.
    /// </summary>
    public string GetNextNumberAlt(string key, string column)
    {
        DataTable _table;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115353301) + column + StringTable.ains(1115353106) + key + StringTable.ains(1115353457));
        this._query.AddParameter(StringTable.ains(1114794049), (object)(AppSettings.OfficeCode + StringTable.ains(1114637616)));
        _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return AppSettings.OfficeCode + DateTime.Now.ToString(StringTable.ains(1115017231)) + 1L.ToString(StringTable.ains(1115353410));
        }
        return BuildNextNumber(_table);
    }

    /// <summary>
    /// Parses stored numbers laid out as office code, then two characters compared with today's
    /// formatted date, then eight characters of sequence. Each non-empty value must be at least the
    /// office-code length plus 10 characters long, or Substring throws.
    /// </summary>
    private static string BuildNextNumber(DataTable table)
    {
        long _index;
        // Rows are scanned in query order and the first whose date part equals today's wins. Rows
        // from other days are passed over.
        foreach (DataRow _row in table.Rows) {
            string _last = ValueConverter.ToText(_row[StringTable.ains(1115353127)]).Trim();
            if (!_last.Equals(string.Empty)) {
                int _prefix = AppSettings.OfficeCode.Length;
                // Example: with office code ABC and stored value ABCDD00000041, _part is
                // DD00000041, _day is DD and _sequence is 00000041. That sequence becomes 42 and
                // is formatted again.
                string _part = _last.Substring(_prefix, 10);
                string _day = _part.Substring(0, 2);
                string _sequence = _part.Substring(2);
                if (_day == DateTime.Now.ToString(StringTable.ains(1115017231))) {
                    _index = ValueConverter.ToInt64((object)_sequence);
                    _index++;
                    return AppSettings.OfficeCode + _day + _index.ToString(StringTable.ains(1115353410));
                }
            }
        }
        // Reached when no row matched today or every value was empty, so the sequence starts again
        // at 1 with today's date part.
        _index = 1L;
        return AppSettings.OfficeCode + DateTime.Now.ToString(StringTable.ains(1115017231)) + _index.ToString(StringTable.ains(1115353410));
    }

    #endregion

    #region --> Price rules

    /// <summary>
    /// Finds the price rule that applies to code for customerType at date, and writes its price,
    /// discount, rate and bonus through the ref parameters. Returns -1 with the inputs untouched
    /// when the query fails or finds no rows; otherwise it returns 0. If no row qualifies, the
    /// original values are put back.
    /// </summary>
    public int ApplyRateRules(string code, string group, string customerType, DateTime date, decimal basePrice, ref decimal price, ref decimal discount, ref decimal rate, ref decimal bonus, string target)
    {
        int _result = -1;
        bool _found;
        string _sql;
        DataTable _table;
        // The incoming values are saved so they can be restored when no rule row qualifies.
        decimal _oldPrice = price;
        decimal _oldDiscount = discount;
        decimal _oldRate = rate;
        decimal _oldBonus = bonus;

        _sql = StringTable.ains(1115353351);
        _sql += StringTable.ains(1115356905);
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(_sql);
        this._query.AddParameter(StringTable.ains(1114667153), (object)code);
        this._query.AddParameter(StringTable.ains(1114790467), (object)customerType);
        _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _result;
        }
        if (_table.Rows.Count <= 0) {
            return _result;
        }

        // From here on the outputs stay zero until a qualifying row overwrites them.
        price = decimal.Zero;
        discount = decimal.Zero;
        rate = decimal.Zero;
        bonus = decimal.Zero;
        _found = false;

        // Every qualifying row calls ReadRate, so when several rows match, the last one in query
        // order decides all four outputs.
        foreach (DataRow _row in _table.Rows) {
            string _group = ValueConverter.ToText(_row[StringTable.ains(1114794471)]);
            bool _byTarget = ValueConverter.ToBool(_row[StringTable.ains(1114794208)]);
            string _targetCode = ValueConverter.ToText(_row[StringTable.ains(1114749434)]).Trim().ToUpper();

            // An empty group on a rule row acts as a wildcard. Otherwise the row's group must
            // equal group exactly, case included.
            if (!(_group.Equals(string.Empty) || _group == group)) {
                continue;
            }

            // Until a row has matched, the outputs are reset for every candidate row. The zeros
            // stay until a row matches or the fallback below restores the originals.
            if (!_found) {
                price = decimal.Zero;
                discount = decimal.Zero;
                rate = decimal.Zero;
                bonus = decimal.Zero;
            }

            string _type = ValueConverter.ToText(_row[StringTable.ains(1114795415)]);
            ValueConverter.ToText(_row[StringTable.ains(1114663403)]);
            string _unit = ValueConverter.ToText(_row[StringTable.ains(1114794286)]);
            DateTime _from = ValueConverter.ToDateTime(_row[StringTable.ains(1114794085)]);
            DateTime _to = ValueConverter.ToDateTime(_row[StringTable.ains(1114794003)]);
            DateTime _start = ValueConverter.ToDateTime(_row[StringTable.ains(1114793987)]);
            DateTime _end = ValueConverter.ToDateTime(_row[StringTable.ains(1114794033)]);
            bool _activeDay = IsActiveDay(_row, date);
            // Rows not flagged by target match any target. Flagged rows compare their trimmed,
            // upper-cased code with target as passed, so target must already be trimmed and upper
            // case to match.
            bool _match = !_byTarget || _targetCode == target;
            bool _inRange = false;

            // The rule type decides how date is tested. A type equal to none of the three
            // StringTable entries is never in range, so that row is skipped.
            if (_type.Equals(StringTable.ains(1114680445))) {
                // Full date-and-time window, inclusive at both ends.
                _inRange = date >= _from && date <= _to;
            }
            else if (_type.Equals(StringTable.ains(1114674242))) {
                // Calendar-day window that ignores times, combined with the daily range between
                // _start and _end.
                _inRange = date.Date >= _from.Date && date.Date <= _to.Date && InDayRange(date, _start, _end);
            }
            else if (_type.Equals(StringTable.ains(1114674298))) {
                // Recurring rule: the weekday must be enabled on the row and the time must fall
                // within the daily range. No calendar window applies.
                _inRange = _activeDay && InDayRange(date, _start, _end);
            }

            if (_inRange && _match) {
                ReadRate(_row, basePrice, _unit, out price, out discount, out rate, out bonus);
                _found = true;
            }
        }

        // Nothing matched, so the zeros written above are replaced by the caller's original
        // values. The return value is still 0.
        if (!_found) {
            price = _oldPrice;
            discount = _oldDiscount;
            rate = _oldRate;
            bonus = _oldBonus;
        }
        _result = 0;
        return _result;
    }

    /// <summary>
    /// Copies the four amounts from a rule row. When unit equals the StringTable entry also used as
    /// the second rule type, the price becomes a percentage of basePrice: 15 with basePrice 60
    /// gives 15 / 60 * 100 = 25. In that case basePrice must be non-zero, or decimal division
    /// throws.
    /// </summary>
    private static void ReadRate(DataRow row, decimal basePrice, string unit, out decimal price, out decimal discount, out decimal rate, out decimal bonus)
    {
        price = ValueConverter.ToDecimal(row[StringTable.ains(1114794463)]);
        discount = ValueConverter.ToDecimal(row[StringTable.ains(1114794445)]);
        rate = ValueConverter.ToDecimal(row[StringTable.ains(1114794491)]);
        bonus = ValueConverter.ToDecimal(row[StringTable.ains(1114794473)]);
        if (unit.Equals(StringTable.ains(1114674242))) {
            price = price / basePrice * new decimal(100);
        }
    }

    /// <summary>
    /// Only the flag for date's own weekday can count, because date has a single DayOfWeek. The
    /// result is true exactly when that day's flag is set: a Wednesday date on a row with only the
    /// Wednesday flag set gives a count of 1 and true.
    /// </summary>
    private static bool IsActiveDay(DataRow row, DateTime date)
    {
        int _count = 0;
        DayOfWeek _day = date.DayOfWeek;
        if (ValueConverter.ToBool(row[StringTable.ains(1114794017)]) && _day == DayOfWeek.Monday) _count++;
        if (ValueConverter.ToBool(row[StringTable.ains(1114794202)]) && _day == DayOfWeek.Tuesday) _count++;
        if (ValueConverter.ToBool(row[StringTable.ains(1114794195)]) && _day == DayOfWeek.Wednesday) _count++;
        if (ValueConverter.ToBool(row[StringTable.ains(1114794188)]) && _day == DayOfWeek.Thursday) _count++;
        if (ValueConverter.ToBool(row[StringTable.ains(1114794181)]) && _day == DayOfWeek.Friday) _count++;
        if (ValueConverter.ToBool(row[StringTable.ains(1114794238)]) && _day == DayOfWeek.Saturday) _count++;
        if (ValueConverter.ToBool(row[StringTable.ains(1114794231)]) && _day == DayOfWeek.Sunday) _count++;
        return _count > 0;
    }

    /// <summary>
    /// Compares, as integers, only the parts of the three values that the StringTable pattern
    /// renders, inclusive at both ends. The order is right only when the formatted text is all
    /// digits with larger units first, and Convert.ToInt64 throws on any other text. A range whose
    /// end sorts before its start matches nothing.
    /// </summary>
    private static bool InDayRange(DateTime date, DateTime start, DateTime end)
    {
        string _format = StringTable.ains(1114852343);
        long _start = Convert.ToInt64(start.ToString(_format));
        long _end = Convert.ToInt64(end.ToString(_format));
        long _day = Convert.ToInt64(date.ToString(_format));
        return _day >= _start && _day <= _end;
    }

    /// <summary>
    /// Collects free-item rules for code and group at date and quantity. Rules in one mode add rows
    /// to result; the others overwrite the single freeQuantity, freeCode and freeUnit outputs.
    /// Returns -1 when the query fails or finds no rows, leaving result empty and the free outputs
    /// as passed in; otherwise it returns 0.
    /// </summary>
    public int BuildRateTable(string code, string group, DateTime date, decimal quantity, ref decimal freeQuantity, ref string freeCode, ref string freeUnit, ref bool flag, ref decimal amount, ref string mode, ref DataTable result)
    {
        int _ret = -1;
        DataTable _table;
        decimal _oldQuantity = freeQuantity;
        string _oldCode = freeCode;
        string _oldUnit = freeUnit;

        // result is always replaced with a new five-column table, with the third and fourth
        // columns decimal and the fifth bool. Any table the caller passed in is discarded.
        result = new DataTable();
        result.Columns.Add(StringTable.ains(1114882270));
        result.Columns.Add(StringTable.ains(1114882288));
        result.Columns.Add(StringTable.ains(1114882275), typeof(decimal));
        result.Columns.Add(StringTable.ains(1114882198), typeof(decimal));
        result.Columns.Add(StringTable.ains(1114882231), typeof(bool));
        result.Clear();

        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115356805));
        this._query.AddParameter(StringTable.ains(1114667153), (object)code);
        this._query.AddParameter(StringTable.ains(1114790467), (object)group);
        _table = null;
        // The free outputs are set back to their incoming values before the query; this is the
        // state the -1 returns leave behind.
        freeQuantity = _oldQuantity;
        freeCode = _oldCode;
        freeUnit = _oldUnit;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _ret;
        }
        if (_table.Rows.Count <= 0) {
            return _ret;
        }

        // Once rows exist, the free values start empty, and only the last qualifying row that
        // writes them survives.
        freeQuantity = decimal.Zero;
        freeCode = string.Empty;
        freeUnit = string.Empty;

        foreach (DataRow _row in _table.Rows) {
            string _type = ValueConverter.ToText(_row[StringTable.ains(1114795415)]);
            string _rowGroup = ValueConverter.ToText(_row[StringTable.ains(1114885747)]);
            string _rowCode = ValueConverter.ToText(_row[StringTable.ains(1114663214)]);
            decimal _step = ValueConverter.ToDecimal(_row[StringTable.ains(1114885732)]);
            // The mode, flag and amount outputs are written only by rows whose rule is applied,
            // so they reflect the last applied rule.
            string _mode = ValueConverter.ToText(_row[StringTable.ains(1114885865)]);
            DateTime _from = ValueConverter.ToDateTime(_row[StringTable.ains(1114794085)]);
            DateTime _to = ValueConverter.ToDateTime(_row[StringTable.ains(1114794003)]);
            DateTime _start = ValueConverter.ToDateTime(_row[StringTable.ains(1114793987)]);
            DateTime _end = ValueConverter.ToDateTime(_row[StringTable.ains(1114794033)]);
            bool _activeDay = IsActiveDay(_row, date);
            bool _multiply = ValueConverter.ToBool(_row[StringTable.ains(1114885837)]);
            bool _flag = ValueConverter.ToBool(_row[StringTable.ains(1114885885)]);
            decimal _amount = ValueConverter.ToDecimal(_row[StringTable.ains(1114666594)]);
            // Number of whole steps in quantity: 25 with a step of 10 gives Math.Floor(2.5) = 2.
            // This runs before the range test, so every returned row needs a non-zero step, or
            // decimal division throws even for rows that would be skipped.
            decimal _times = Math.Floor(quantity / _step);

            bool _inRange = false;
            if (_type.Equals(StringTable.ains(1114680445))) {
                _inRange = date >= _from && date <= _to;
            }
            else if (_type.Equals(StringTable.ains(1114674242))) {
                _inRange = date.Date >= _from.Date && date.Date <= _to.Date && InDayRange(date, _start, _end);
            }
            else if (_type.Equals(StringTable.ains(1114674298))) {
                _inRange = _activeDay && InDayRange(date, _start, _end);
            }

            if (!_inRange) {
                continue;
            }

            // Multiplying rules give the row's free quantity times the number of whole steps, so
            // quantity 25, step 10 and a row quantity of 3 give 6. They require the row's code and
            // group to equal the arguments, but no minimum quantity.
            if (_multiply) {
                if (code.Equals(_rowCode) && group.Equals(_rowGroup)) {
                    mode = _mode;
                    flag = _flag;
                    amount = _amount;
                    AddFreeItem(result, _row, mode, _times * ValueConverter.ToDecimal(_row[StringTable.ains(1114885850)]), amount, flag, ref freeQuantity, ref freeCode, ref freeUnit);
                }
            }
            else if (code.Equals(_rowCode) && group.Equals(_rowGroup) && quantity >= _step && !quantity.Equals(decimal.Zero)) {
                mode = _mode;
                flag = _flag;
                amount = _amount;
                AddFreeItem(result, _row, mode, ValueConverter.ToDecimal(_row[StringTable.ains(1114885850)]), amount, flag, ref freeQuantity, ref freeCode, ref freeUnit);
            }
        }

        _ret = 0;
        return _ret;
    }

    /// <summary>
    /// Routes one applied rule. In the StringTable mode it appends a row to result, so several
    /// applied rules produce several rows. In any other mode it overwrites the free outputs, so
    /// only the last applied rule remains.
    /// </summary>
    private static void AddFreeItem(DataTable result, DataRow row, string mode, decimal quantity, decimal amount, bool flag, ref decimal freeQuantity, ref string freeCode, ref string freeUnit)
    {
        if (mode == StringTable.ains(1114674242)) {
            DataRow _new = result.NewRow();
            _new[StringTable.ains(1114882270)] = ValueConverter.ToText(row[StringTable.ains(1114885653)]);
            _new[StringTable.ains(1114882288)] = ValueConverter.ToText(row[StringTable.ains(1114885687)]);
            _new[StringTable.ains(1114882275)] = quantity;
            _new[StringTable.ains(1114882198)] = amount;
            _new[StringTable.ains(1114882231)] = flag;
            result.Rows.Add(_new);
        }
        else {
            freeQuantity = quantity;
            freeCode = ValueConverter.ToText(row[StringTable.ains(1114885653)]);
            freeUnit = ValueConverter.ToText(row[StringTable.ains(1114885687)]);
        }
    }

    /// <summary>
    /// Reads four amounts and a name for code and key. A blank or whitespace-only key returns 0
    /// with zeros and runs no query. A failed query and a query with no rows both return -1, with
    /// zeros and an empty name.
    /// </summary>
    public int GetFeeDetails(string key, string code, out string name, out decimal firstAmount, out decimal secondAmount, out decimal thirdAmount, out decimal fourthAmount)
    {
        DataTable _table;
        int _ret = -1;
        name = string.Empty;
        if (key.Trim().Equals(string.Empty)) {
            firstAmount = decimal.Zero;
            secondAmount = decimal.Zero;
            thirdAmount = decimal.Zero;
            fourthAmount = decimal.Zero;
            _ret = 0;
            return _ret;
        }
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115356277));
        this._query.AddParameter(StringTable.ains(1114667153), (object)code);
        this._query.AddParameter(StringTable.ains(1115326457), (object)key);
        _table = null;
        firstAmount = decimal.Zero;
        secondAmount = decimal.Zero;
        thirdAmount = decimal.Zero;
        fourthAmount = decimal.Zero;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _ret;
        }
        // Only the first row is used, and success is reported only when a row is found.
        if (_table != null && _table.Rows.Count > 0) {
            _ret = 0;
            DataRow _row = _table.Rows[0];
            firstAmount = ValueConverter.ToDecimal(_row[StringTable.ains(1114867572)]);
            secondAmount = ValueConverter.ToDecimal(_row[StringTable.ains(1114867567)]);
            thirdAmount = ValueConverter.ToDecimal(_row[StringTable.ains(1114867482)]);
            fourthAmount = ValueConverter.ToDecimal(_row[StringTable.ains(1114867477)]);
            name = ValueConverter.ToText(_row[StringTable.ains(1114687429)]);
        }
        _table = null;
        return _ret;
    }

    /// <summary>
    /// Runs the amount query for user and the three keys. Returns 0 with the table, or -1 with
    /// result null when Query reports failure.
    /// </summary>
    private int LoadAmountTable(string user, string first, string second, string third, out DataTable result)
    {
        int _ret = -1;
        DataTable _table = null;
        result = null;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115356397));
        this._query.AddParameter(StringTable.ains(1115356618), (object)user);
        this._query.AddParameter(StringTable.ains(1115356612), (object)first);
        this._query.AddParameter(StringTable.ains(1115356670), (object)second);
        this._query.AddParameter(StringTable.ains(1115356648), (object)third);
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _ret;
        }
        result = _table;
        _ret = 0;
        return _ret;
    }

    /// <summary>
    /// Resets all twelve outputs to zero, then distributes the loaded rows into four slots by their
    /// type column.
    /// </summary>
    public void LoadAmountsByType(string user, string first, string second, string third, ref decimal firstAmount, ref decimal secondAmount, ref decimal thirdAmount, ref decimal fourthAmount, ref int firstId, ref int secondId, ref int thirdId, ref int fourthId, ref int firstMethod, ref int secondMethod, ref int thirdMethod, ref int fourthMethod)
    {
        DataTable _table = null;
        firstAmount = decimal.Zero;
        secondAmount = decimal.Zero;
        thirdAmount = decimal.Zero;
        fourthAmount = decimal.Zero;
        firstId = 0;
        secondId = 0;
        thirdId = 0;
        fourthId = 0;
        firstMethod = 0;
        secondMethod = 0;
        thirdMethod = 0;
        fourthMethod = 0;

        this.LoadAmountTable(user, first, second, third, out _table);
        foreach (DataRow _row in _table.Rows) {
            // Types 1 to 4 select the slot; rows of any other type are ignored. A later row of the
            // same type overwrites the earlier one.
            switch (ValueConverter.ToInt(_row[StringTable.ains(1115356642)])) {
                case 1:
                    firstId = ValueConverter.ToInt(_row[StringTable.ains(1114911077)]);
                    firstMethod = ValueConverter.ToInt(_row[StringTable.ains(1115001779)]);
                    // Method 1 reads one amount column and method 2 another. Any other method
                    // keeps the slot's amount at zero while still storing its id and method.
                    // Example: a type-3 row with method 2 sets thirdId, thirdMethod = 2 and
                    // thirdAmount from the second amount column.
                    if (firstMethod == 1) {
                        firstAmount = ValueConverter.ToDecimal(_row[StringTable.ains(1115001766)]);
                    }
                    else if (firstMethod == 2) {
                        firstAmount = ValueConverter.ToDecimal(_row[StringTable.ains(1115000917)]);
                    }
                    break;
                case 2:
                    secondId = ValueConverter.ToInt(_row[StringTable.ains(1114911077)]);
                    secondMethod = ValueConverter.ToInt(_row[StringTable.ains(1115001779)]);
                    if (secondMethod == 1) {
                        secondAmount = ValueConverter.ToDecimal(_row[StringTable.ains(1115001766)]);
                    }
                    else if (secondMethod == 2) {
                        secondAmount = ValueConverter.ToDecimal(_row[StringTable.ains(1115000917)]);
                    }
                    break;
                case 3:
                    thirdId = ValueConverter.ToInt(_row[StringTable.ains(1114911077)]);
                    thirdMethod = ValueConverter.ToInt(_row[StringTable.ains(1115001779)]);
                    if (thirdMethod == 1) {
                        thirdAmount = ValueConverter.ToDecimal(_row[StringTable.ains(1115001766)]);
                    }
                    else if (thirdMethod == 2) {
                        thirdAmount = ValueConverter.ToDecimal(_row[StringTable.ains(1115000917)]);
                    }
                    break;
                case 4:
                    fourthId = ValueConverter.ToInt(_row[StringTable.ains(1114911077)]);
                    fourthMethod = ValueConverter.ToInt(_row[StringTable.ains(1115001779)]);
                    if (fourthMethod == 1) {
                        fourthAmount = ValueConverter.ToDecimal(_row[StringTable.ains(1115001766)]);
                    }
                    else if (fourthMethod == 2) {
                        fourthAmount = ValueConverter.ToDecimal(_row[StringTable.ains(1115000917)]);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// id starts at -1 and each row overwrites it, so the last row returned is kept. On success the
    /// method returns id itself, so an empty result returns -1, the same value as a failed query.
    /// </summary>
    public int GetLatestId(string user, ref int id)
    {
        int _ret = -1;
        id = -1;
        DataTable _table = null;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115356573));
        this._query.AddParameter(StringTable.ains(1115356618), (object)user);
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _ret;
        }
        foreach (DataRow _row in _table.Rows) {
            id = ValueConverter.ToInt(_row[StringTable.ains(1114911077)]);
        }
        return id;
    }

    #endregion

    #region --> Custom Control

    /// <summary>
    /// The POSMobile license level is refused without asking the permission checker. Every other
    /// level depends on Edit access to a single StringTable permission key.
    /// </summary>
    private bool HasEditPermission()
    {
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.POSMobile) {
            return false;
        }
        return this._permissions.HasAccess(StringTable.ains(1115355828), PermissionChecker.AccessLevel.Edit, false);
    }

    /// <summary>
    /// Fills four fixed entries and leaves EditValue as it was.
    /// </summary>
    public void FillTypeCombo(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        combo.Properties.Items.Add(StringTable.ains(1114776758));
        combo.Properties.Items.Add(StringTable.ains(1114882619));
        combo.Properties.Items.Add(StringTable.ains(1114643462));
        combo.Properties.Items.Add(StringTable.ains(1114882583));
    }

    /// <summary>
    /// Adds three fixed entries, then sets the value to AppSettings.DefaultCurrencyCode rather than
    /// choosing one of the added items by index.
    /// </summary>
    public void FillStatusCombo(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        combo.Properties.Items.Add(StringTable.ains(1114840158));
        combo.Properties.Items.Add(StringTable.ains(1115022791));
        combo.Properties.Items.Add(StringTable.ains(1114841010));
        combo.EditValue = AppSettings.DefaultCurrencyCode;
    }

    /// <summary>
    /// A blank entry comes first and is selected, so the editor starts with no choice; four fixed
    /// entries follow.
    /// </summary>
    public void FillChoiceCombo(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        combo.Properties.Items.Add(string.Empty);
        combo.Properties.Items.Add(StringTable.ains(1115355751));
        combo.Properties.Items.Add(StringTable.ains(1115355664));
        combo.Properties.Items.Add(StringTable.ains(1115355658));
        combo.Properties.Items.Add(StringTable.ains(1115355708));
        combo.EditValue = string.Empty;
    }

    /// <summary>
    /// A blank entry plus two fixed entries, starting blank.
    /// </summary>
    public void FillYesNoCombo(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        combo.Properties.Items.Add(string.Empty);
        combo.Properties.Items.Add(StringTable.ains(1114674789));
        combo.Properties.Items.Add(StringTable.ains(1114674782));
        combo.EditValue = string.Empty;
    }

    /// <summary>
    /// Grid-editor counterpart of FillYesNoCombo with the same three entries. Typing is disabled,
    /// so only listed entries can be chosen.
    /// </summary>
    public void FillRepositoryTypeCombo(RepositoryItemComboBox combo)
    {
        combo.TextEditStyle = TextEditStyles.DisableTextEditor;
        combo.Items.Clear();
        combo.Items.Add(string.Empty);
        combo.Items.Add(StringTable.ains(1114674789));
        combo.Items.Add(StringTable.ains(1114674782));
    }

    /// <summary>
    /// Ten fixed entries with an empty starting value. Two of them use the same StringTable entries
    /// as items in FillQuarterCombo.
    /// </summary>
    public void FillMonthCombo(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        combo.Properties.Items.Add(StringTable.ains(1115149094));
        combo.Properties.Items.Add(StringTable.ains(1115355866));
        combo.Properties.Items.Add(StringTable.ains(1115355859));
        combo.Properties.Items.Add(StringTable.ains(1115355852));
        combo.Properties.Items.Add(StringTable.ains(1115355845));
        combo.Properties.Items.Add(StringTable.ains(1115355902));
        combo.Properties.Items.Add(StringTable.ains(1115355895));
        combo.Properties.Items.Add(StringTable.ains(1115355872));
        combo.Properties.Items.Add(StringTable.ains(1115355801));
        combo.Properties.Items.Add(StringTable.ains(1115355794));
        combo.EditValue = string.Empty;
    }

    /// <summary>
    /// Four fixed entries, starting with an empty value.
    /// </summary>
    public void FillQuarterCombo(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        combo.Properties.Items.Add(StringTable.ains(1115355787));
        combo.Properties.Items.Add(StringTable.ains(1115355895));
        combo.Properties.Items.Add(StringTable.ains(1115355872));
        combo.Properties.Items.Add(StringTable.ains(1115355832));
        combo.EditValue = string.Empty;
    }

    /// <summary>
    /// Lists every key of CacheHub.lff and selects the last key whose byte value is non-zero: keys
    /// A = 0, B = 1 and C = 1 select C. If all values are zero, the value is an empty string.
    /// </summary>
    public void FillCodeCombo(ComboBoxEdit combo)
    {
        string _selected = string.Empty;
        combo.Properties.Items.Clear();
        foreach (KeyValuePair<string, byte> _kvp in CacheHub.lff) {
            combo.Properties.Items.Add(_kvp.Key);
            if (_kvp.Value != 0) {
                _selected = _kvp.Key;
            }
        }
        combo.EditValue = _selected;
    }

    /// <summary>
    /// A blank entry first, then the keys of CacheHub.lfo in enumeration order. EditValue is not
    /// set.
    /// </summary>
    public void FillLfoCombo(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        combo.Properties.Items.Add(string.Empty);
        foreach (KeyValuePair<string, string> _kvp in CacheHub.lfo) {
            combo.Properties.Items.Add(_kvp.Key);
        }
    }

    /// <summary>
    /// Same layout as FillLfoCombo, using CacheHub.lfs.
    /// </summary>
    public void FillLfsCombo(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        combo.Properties.Items.Add(string.Empty);
        foreach (KeyValuePair<string, string> _kvp in CacheHub.lfs) {
            combo.Properties.Items.Add(_kvp.Key);
        }
    }

    /// <summary>
    /// Returns the cached value for key with surrounding white space removed. A null out value
    /// gives an empty string instead of reaching Trim.
    /// </summary>
    public string LookupTrimmedLfo(string key)
    {
        string _value = string.Empty;
        string _result = string.Empty;
        CacheHub.lfo.TryGetValue(key, out _value);
        if (_value != null) {
            _result = _value.Trim();
        }
        return _result;
    }

    /// <summary>
    /// Same lookup against CacheHub.lfp.
    /// </summary>
    public string LookupTrimmedLfp(string key)
    {
        string _value = string.Empty;
        string _result = string.Empty;
        CacheHub.lfp.TryGetValue(key, out _value);
        if (_value != null) {
            _result = _value.Trim();
        }
        return _result;
    }

    /// <summary>
    /// Same lookup against CacheHub.lfs.
    /// </summary>
    public string LookupTrimmedLfs(string key)
    {
        string _value = string.Empty;
        string _result = string.Empty;
        CacheHub.lfs.TryGetValue(key, out _value);
        if (_value != null) {
            _result = _value.Trim();
        }
        return _result;
    }

    /// <summary>
    /// Lists office keys and selects AppSettings.OfficeCode. With checkRights, a missing Edit
    /// permission disables the combo. The method never enables it, so a combo disabled earlier
    /// stays disabled.
    /// </summary>
    public void FillAndSetEnabled(ComboBoxEdit combo, bool checkRights)
    {
        combo.Properties.Items.Clear();
        foreach (KeyValuePair<string, string> _kvp in CacheHub.Offices) {
            combo.Properties.Items.Add(_kvp.Key);
        }
        combo.EditValue = AppSettings.OfficeCode;
        if (checkRights) {
            bool _allowed = this.HasEditPermission();
            if (!_allowed) {
                combo.Enabled = _allowed;
            }
        }
    }

    /// <summary>
    /// Like FillAndSetEnabled, but it also reports the permission. allowEdit is true only when
    /// checkRights is set and permission is granted; with checkRights false it is false, although
    /// the combo's Enabled state is left alone.
    /// </summary>
    public void FillAndGetEnabled(ComboBoxEdit combo, bool checkRights, out bool allowEdit)
    {
        combo.Properties.Items.Clear();
        foreach (KeyValuePair<string, string> _kvp in CacheHub.Offices) {
            combo.Properties.Items.Add(_kvp.Key);
        }
        combo.EditValue = AppSettings.OfficeCode;
        bool _allowed = false;
        if (checkRights) {
            _allowed = this.HasEditPermission();
            if (!_allowed) {
                combo.Enabled = _allowed;
            }
        }
        allowEdit = _allowed;
    }

    /// <summary>
    /// FillAndSetEnabled with a blank entry in front of the office keys.
    /// </summary>
    public void FillWithBlank(ComboBoxEdit combo, bool checkRights)
    {
        combo.Properties.Items.Clear();
        combo.Properties.Items.Add(string.Empty);
        foreach (KeyValuePair<string, string> _kvp in CacheHub.Offices) {
            combo.Properties.Items.Add(_kvp.Key);
        }
        combo.EditValue = AppSettings.OfficeCode;
        if (checkRights) {
            bool _allowed = this.HasEditPermission();
            if (!_allowed) {
                combo.Enabled = _allowed;
            }
        }
    }

    /// <summary>
    /// Sets Enabled from an editable flag and a count. When editable, count 3 disables, count 0
    /// enables, and a negative count leaves Enabled as it was. When not editable, the combo is
    /// always disabled.
    /// </summary>
    public static void SetEditableByCount(ComboBoxEdit combo, bool editable, int count)
    {
        if (editable) {
            if (count > 0) {
                combo.Enabled = false;
                return;
            }
            if (count == 0) {
                combo.Enabled = true;
                return;
            }
            if (combo.Enabled) {
                combo.Enabled = true;
                return;
            }
        }
        else {
            combo.Enabled = false;
        }
    }

    /// <summary>
    /// POSMobile lists office keys and every other level lists CacheHub.lfj keys. The final license
    /// check disables the combo for POSMobile and WebShop even when checkRights is false or
    /// permission is granted.
    /// </summary>
    public void FillByRole(ComboBoxEdit combo, bool checkRights)
    {
        combo.Properties.Items.Clear();
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.POSMobile) {
            foreach (KeyValuePair<string, string> _kvp in CacheHub.Offices) {
                combo.Properties.Items.Add(_kvp.Key);
            }
        }
        else {
            foreach (KeyValuePair<string, string> _kvp in CacheHub.lfj) {
                combo.Properties.Items.Add(_kvp.Key);
            }
        }
        // Index 0 is selected first and then replaced by AppSettings.OfficeCode, so the office
        // code decides the shown value.
        combo.SelectedIndex = 0;
        combo.EditValue = AppSettings.OfficeCode;

        if (checkRights) {
            bool _allowed = this.HasEditPermission();
            if (!_allowed) {
                combo.Enabled = _allowed;
            }
        }

        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.POSMobile || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.WebShop) {
            combo.Enabled = false;
        }
    }

    /// <summary>
    /// Like FillByRole, but it always checks rights and reacts to mode. With permission, Edit and
    /// View disable the combo while other modes enable it; without permission it is disabled in
    /// every mode. allowEdit keeps the permission result, so in Edit or View it can be true while
    /// the combo is disabled.
    /// </summary>
    public void FillByMode(ComboBoxEdit combo, ValueConverter.EditMode mode, out bool allowEdit)
    {
        combo.Properties.Items.Clear();
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.POSMobile) {
            foreach (KeyValuePair<string, string> _kvp in CacheHub.Offices) {
                combo.Properties.Items.Add(_kvp.Key);
            }
        }
        else {
            foreach (KeyValuePair<string, string> _kvp in CacheHub.lfj) {
                combo.Properties.Items.Add(_kvp.Key);
            }
        }
        combo.SelectedIndex = 0;
        combo.EditValue = AppSettings.OfficeCode;

        bool _allowed = this.HasEditPermission();
        if (!_allowed) {
            combo.Enabled = _allowed;
        }
        allowEdit = _allowed;

        if (mode == ValueConverter.EditMode.Edit || mode == ValueConverter.EditMode.View) {
            if (_allowed) {
                combo.Enabled = false;
            }
        }
        else if (_allowed) {
            combo.Enabled = true;
        }

        // These three license levels override everything above: the combo is disabled and
        // allowEdit is forced to false.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.POSMobile || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.WebShop || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.CuttingOrder) {
            combo.Enabled = false;
            allowEdit = false;
        }
    }

    /// <summary>
    /// CacheHub.lfj keys with the current office selected. Rights are checked only when checkRights
    /// is set.
    /// </summary>
    public void FillWithEnable(ComboBoxEdit combo, bool checkRights)
    {
        combo.Properties.Items.Clear();
        foreach (KeyValuePair<string, string> _kvp in CacheHub.lfj) {
            combo.Properties.Items.Add(_kvp.Key);
        }
        combo.EditValue = AppSettings.OfficeCode;
        if (checkRights) {
            bool _allowed = this.HasEditPermission();
            if (!_allowed) {
                combo.Enabled = _allowed;
            }
        }
    }

    /// <summary>
    /// CacheHub.lfk keys, with the first key selected by index rather than by value.
    /// </summary>
    public void FillWithSelection(ComboBoxEdit combo, bool checkRights)
    {
        combo.Properties.Items.Clear();
        foreach (KeyValuePair<string, string> _kvp in CacheHub.lfk) {
            combo.Properties.Items.Add(_kvp.Key);
        }
        combo.SelectedIndex = 0;
        if (checkRights) {
            bool _allowed = this.HasEditPermission();
            if (!_allowed) {
                combo.Enabled = _allowed;
            }
        }
    }

    /// <summary>
    /// A blank entry plus CacheHub.lfk keys. Index 1 skips the blank and selects the first key.
    /// </summary>
    public void FillWithEmptyFirst(ComboBoxEdit combo, bool checkRights)
    {
        combo.Properties.Items.Clear();
        combo.Properties.Items.Add(string.Empty);
        foreach (KeyValuePair<string, string> _kvp in CacheHub.lfk) {
            combo.Properties.Items.Add(_kvp.Key);
        }
        combo.SelectedIndex = 1;
        if (checkRights) {
            bool _allowed = this.HasEditPermission();
            if (!_allowed) {
                combo.Enabled = _allowed;
            }
        }
    }

    /// <summary>
    /// CacheHub.lfl keys with the first one selected, and the same rights handling as the other
    /// fillers.
    /// </summary>
    public void FillLflCombo(ComboBoxEdit combo, bool checkRights)
    {
        combo.Properties.Items.Clear();
        foreach (KeyValuePair<string, string> _kvp in CacheHub.lfl) {
            combo.Properties.Items.Add(_kvp.Key);
        }
        combo.SelectedIndex = 0;
        if (checkRights) {
            bool _allowed = this.HasEditPermission();
            if (!_allowed) {
                combo.Enabled = _allowed;
            }
        }
    }

    /// <summary>
    /// Calls the permission checker directly instead of HasEditPermission. A POSMobile user with
    /// Edit access therefore keeps the combo enabled here, unlike in FillLfmWithBlank.
    /// </summary>
    public void FillLfmEnabled(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        foreach (KeyValuePair<string, string> _kvp in CacheHub.lfm) {
            combo.Properties.Items.Add(_kvp.Key);
        }
        combo.SelectedIndex = 0;
        bool _allowed = this._permissions.HasAccess(StringTable.ains(1115355828), PermissionChecker.AccessLevel.Edit, false);
        if (!_allowed) {
            combo.Enabled = _allowed;
        }
    }

    /// <summary>
    /// A blank entry comes first and is selected. Disabling goes through HasEditPermission, so
    /// POSMobile always disables the combo.
    /// </summary>
    public void FillLfmWithBlank(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        combo.Properties.Items.Add(string.Empty);
        foreach (KeyValuePair<string, string> _kvp in CacheHub.lfm) {
            combo.Properties.Items.Add(_kvp.Key);
        }
        combo.SelectedIndex = 0;
        bool _allowed = this.HasEditPermission();
        if (!_allowed) {
            combo.Enabled = _allowed;
        }
    }

    /// <summary>
    /// Lists CacheHub.lfe keys with no blank entry, and leaves the selection and Enabled untouched.
    /// </summary>
    public void FillLfeCombo(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        foreach (KeyValuePair<string, string> _kvp in CacheHub.lfe) {
            combo.Properties.Items.Add(_kvp.Key);
        }
    }

    /// <summary>
    /// Loads names for store into the combo with typing disabled. Items are cleared before the
    /// query, so a failed query leaves the list empty.
    /// </summary>
    public void FillFromQuery(ComboBoxEdit combo, string store)
    {
        this._query = new QueryRunner(this._connection);
        combo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        combo.Properties.Items.Clear();
        this._query.SetSql(StringTable.ains(1115355992));
        this._query.AddParameter(StringTable.ains(1114667153), (object)store);
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return;
        }
        foreach (DataRow _row in _table.Rows) {
            combo.Properties.Items.Add(ValueConverter.ToText(_row[StringTable.ains(1114663403)]));
        }
        _table = null;
    }

    /// <summary>
    /// A blank entry plus CacheHub.lfr keys.
    /// </summary>
    public void FillLfrCombo(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        combo.Properties.Items.Add(string.Empty);
        foreach (KeyValuePair<string, string> _kvp in CacheHub.lfr) {
            combo.Properties.Items.Add(_kvp.Key);
        }
    }

    /// <summary>
    /// A blank entry plus CacheHub.lfn keys.
    /// </summary>
    public void FillLfnCombo(ComboBoxEdit combo)
    {
        combo.Properties.Items.Clear();
        combo.Properties.Items.Add(string.Empty);
        foreach (KeyValuePair<string, string> _kvp in CacheHub.lfn) {
            combo.Properties.Items.Add(_kvp.Key);
        }
    }

    /// <summary>
    /// Each CacheHub.lfn key becomes an item's value and its dictionary value the description.
    /// Every item starts checked and enabled.
    /// </summary>
    public void FillCheckedList(CheckedListBoxControl list)
    {
        list.Items.Clear();
        foreach (KeyValuePair<string, string> _kvp in CacheHub.lfn) {
            list.Items.Add(_kvp.Key, _kvp.Value, CheckState.Checked, true);
        }
    }

    /// <summary>
    /// Like FillFromQuery with different SQL and column. It also resets EditValue to empty before
    /// loading.
    /// </summary>
    public void FillFromQueryBy(ComboBoxEdit combo, string store)
    {
        this._query = new QueryRunner(this._connection);
        combo.EditValue = string.Empty;
        combo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        combo.Properties.Items.Clear();
        this._query.SetSql(StringTable.ains(1115355909));
        this._query.AddParameter(StringTable.ains(1114667153), (object)store);
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return;
        }
        foreach (DataRow _row in _table.Rows) {
            combo.Properties.Items.Add(ValueConverter.ToText(_row[StringTable.ains(1114663370)]));
        }
        _table = null;
    }

    /// <summary>
    /// The query runs before the list is cleared, so on failure the previous items remain. On
    /// success a blank entry precedes the names.
    /// </summary>
    public void FillNamesCombo(ComboBoxEdit combo)
    {
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115356135));
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return;
        }
        combo.Properties.Items.Clear();
        combo.Properties.Items.Add(string.Empty);
        foreach (DataRow _row in _table.Rows) {
            combo.Properties.Items.Add(ValueConverter.ToText(_row[StringTable.ains(1114749184)]));
        }
        _table = null;
    }

    /// <summary>
    /// Same order as FillNamesCombo: failure keeps the old items, and success replaces them without
    /// a blank entry.
    /// </summary>
    public void FillCodesCombo(ComboBoxEdit combo)
    {
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115356095));
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return;
        }
        combo.Properties.Items.Clear();
        foreach (DataRow _row in _table.Rows) {
            combo.Properties.Items.Add(ValueConverter.ToText(_row[StringTable.ains(1114663316)]));
        }
        _table = null;
    }

    /// <summary>
    /// Same pattern, with different SQL and the name column that FillFromQuery reads.
    /// </summary>
    public void FillNamesOnlyCombo(ComboBoxEdit combo)
    {
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115355206));
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return;
        }
        combo.Properties.Items.Clear();
        foreach (DataRow _row in _table.Rows) {
            combo.Properties.Items.Add(ValueConverter.ToText(_row[StringTable.ains(1114663403)]));
        }
        _table = null;
    }

    /// <summary>
    /// Loads checked items for filter; on failure the existing items stay. Each row's code becomes
    /// the value and its name the description, and every item starts checked.
    /// </summary>
    public void FillCheckedListByQuery(CheckedListBoxControl list, string filter)
    {
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115355148));
        this._query.AddParameter(StringTable.ains(1114880457), (object)filter);
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return;
        }
        list.Items.Clear();
        foreach (DataRow _row in _table.Rows) {
            list.Items.Add(ValueConverter.ToText(_row[StringTable.ains(1114749281)]), ValueConverter.ToText(_row[StringTable.ains(1114646133)]), CheckState.Checked, true);
        }
        _table = null;
    }

    /// <summary>
    /// Same pattern as FillCodesCombo, but it converts the cell with ToString instead of
    /// ValueConverter.ToText.
    /// </summary>
    public void FillItemsFromQuery(ComboBoxEdit combo)
    {
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115355622));
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return;
        }
        combo.Properties.Items.Clear();
        foreach (DataRow _row in _table.Rows) {
            combo.Properties.Items.Add(_row[StringTable.ains(1114749184)].ToString());
        }
        _table = null;
    }

    /// <summary>
    /// Grid-editor version of the office list: POSMobile and WebShop get office keys, and other
    /// levels get CacheHub.lfj keys. Without Edit permission the item is both disabled and
    /// read-only.
    /// </summary>
    public void FillRepositoryByMode(RepositoryItemComboBox combo)
    {
        combo.Items.Clear();
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.POSMobile || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.WebShop) {
            foreach (KeyValuePair<string, string> _kvp in CacheHub.Offices) {
                combo.Items.Add(_kvp.Key);
            }
        }
        else {
            foreach (KeyValuePair<string, string> _kvp in CacheHub.lfj) {
                combo.Items.Add(_kvp.Key);
            }
        }
        bool _allowed = this.HasEditPermission();
        if (!_allowed) {
            combo.Enabled = _allowed;
            combo.ReadOnly = true;
        }
    }

    /// <summary>
    /// Grid editor with typing disabled, listing CacheHub.lfr keys without a blank entry.
    /// </summary>
    public void FillRepositoryFromCodes(RepositoryItemComboBox combo)
    {
        combo.TextEditStyle = TextEditStyles.DisableTextEditor;
        combo.Items.Clear();
        foreach (KeyValuePair<string, string> _kvp in CacheHub.lfr) {
            combo.Items.Add(_kvp.Key);
        }
    }

    /// <summary>
    /// Grid editor with typing disabled, listing CacheHub.lfn keys.
    /// </summary>
    public void FillRepositoryFromNames(RepositoryItemComboBox combo)
    {
        combo.TextEditStyle = TextEditStyles.DisableTextEditor;
        combo.Items.Clear();
        foreach (KeyValuePair<string, string> _kvp in CacheHub.lfn) {
            combo.Items.Add(_kvp.Key);
        }
    }

    /// <summary>
    /// Grid-editor counterpart of FillFromQuery with the same SQL, parameter and column. The item
    /// list is already cleared if the query fails.
    /// </summary>
    public void FillRepositoryByQuery(RepositoryItemComboBox combo, string store)
    {
        this._query = new QueryRunner(this._connection);
        combo.TextEditStyle = TextEditStyles.DisableTextEditor;
        combo.Items.Clear();
        this._query.SetSql(StringTable.ains(1115355992));
        this._query.AddParameter(StringTable.ains(1114667153), (object)store);
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return;
        }
        foreach (DataRow _row in _table.Rows) {
            combo.Items.Add(ValueConverter.ToText(_row[StringTable.ains(1114663403)]));
        }
        _table = null;
    }

    /// <summary>
    /// Grid editor with typing disabled, listing CacheHub.lfe keys.
    /// </summary>
    public void FillRepositoryFromList(RepositoryItemComboBox combo)
    {
        combo.TextEditStyle = TextEditStyles.DisableTextEditor;
        combo.Items.Clear();
        foreach (KeyValuePair<string, string> _kvp in CacheHub.lfe) {
            combo.Items.Add(_kvp.Key);
        }
    }

    #endregion

    #region --> Data Lookups

    /// <summary>
    /// Loads rows through the current _query and binds them to a lookup with two columns of widths
    /// 30 and 70. Columns and data source are cleared first, so a failed query leaves the lookup
    /// empty. valueMember and displayMember must be columns of the result, because the blank row is
    /// filled through them.
    /// </summary>
    private void BindQueryLookUp(LookUpEdit edit, string tableName, string sql, string valueMember, string displayMember, string valueCaption, string displayCaption)
    {
        DataTable _table;
        edit.Properties.Columns.Clear();
        edit.Properties.DataSource = null;
        this._query.SetSql(sql);
        _table = null;
        if (this._query.Query(tableName, ref _table, true) > 0) {
            return;
        }
        // A blank row is inserted at index 0 so the user can choose an empty value.
        DataRow _new = _table.NewRow();
        _new[valueMember] = string.Empty;
        _new[displayMember] = string.Empty;
        _table.Rows.InsertAt(_new, 0);
        edit.Properties.DisplayMember = displayMember;
        edit.Properties.ValueMember = valueMember;
        edit.Properties.TextEditStyle = TextEditStyles.Standard;
        edit.Properties.DataSource = _table;
        edit.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(valueMember, valueCaption, 30, FormatType.None, string.Empty, true, HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new LookUpColumnInfo(displayMember, displayCaption, 70, FormatType.None, string.Empty, true, HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
        _table = null;
    }

    /// <summary>
    /// Binds one code-and-name query through BindQueryLookUp. No runner is created here, so an
    /// earlier call must have set _query.
    /// </summary>
    public void SetupLookUp(LookUpEdit edit)
    {
        this.BindQueryLookUp(edit, StringTable.ains(1114749244), StringTable.ains(1115355334), StringTable.ains(1114749281), StringTable.ains(1114844249), StringTable.ains(1114682345), StringTable.ains(1114845099));
    }

    /// <summary>
    /// Same binding with different SQL, display column and caption.
    /// </summary>
    public void SetupLookUpAlt(LookUpEdit edit)
    {
        this.BindQueryLookUp(edit, StringTable.ains(1114749244), StringTable.ains(1115355267), StringTable.ains(1114749281), StringTable.ains(1114844281), StringTable.ains(1114682345), StringTable.ains(1114844247));
    }

    /// <summary>
    /// Same binding with a different table name, SQL and member columns.
    /// </summary>
    public void SetupLookUpCodes(LookUpEdit edit)
    {
        this.BindQueryLookUp(edit, StringTable.ains(1114665182), StringTable.ains(1115355462), StringTable.ains(1114663214), StringTable.ains(1114663420), StringTable.ains(1114682345), StringTable.ains(1114682340));
    }

    /// <summary>
    /// Builds the lookup table in memory from CacheHub.lfq instead of querying: a blank row with
    /// zero first, then one row per key and decimal value. The code column is both display and
    /// value member, and the value column is shown as a number with a StringTable format.
    /// </summary>
    public void SetupLookUpDecimal(LookUpEdit edit)
    {
        string _code = StringTable.ains(1114749281);
        string _value = StringTable.ains(1114837478);
        DataTable _table = new DataTable(StringTable.ains(1114837494));
        _table.Columns.Add(_code);
        _table.Columns.Add(_value, typeof(decimal));
        edit.EditValue = string.Empty;

        DataRow _new = _table.NewRow();
        _new[_code] = string.Empty;
        _new[_value] = decimal.Zero;
        _table.Rows.Add(_new);
        foreach (KeyValuePair<string, decimal> _kvp in CacheHub.lfq) {
            _new = _table.NewRow();
            _new[_code] = _kvp.Key;
            _new[_value] = _kvp.Value;
            _table.Rows.Add(_new);
        }

        edit.Properties.Columns.Clear();
        edit.Properties.DataSource = null;
        edit.Properties.DisplayMember = _code;
        edit.Properties.ValueMember = _code;
        edit.Properties.TextEditStyle = TextEditStyles.Standard;
        edit.Properties.DataSource = _table;
        edit.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(_code, _code, 60, FormatType.None, string.Empty, true, HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new LookUpColumnInfo(_value, _value, 40, FormatType.Numeric, StringTable.ains(1114674954), true, HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
        _table = null;
    }

    /// <summary>
    /// Loads codes for filter and inserts a blank row at the top. Returns false when Query reports
    /// failure, and the callers then bind nothing.
    /// </summary>
    private bool LoadCodeTable(string filter, out DataTable table)
    {
        table = null;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115355437));
        this._query.AddParameter(StringTable.ains(1114880457), (object)filter);
        if (this._query.Query(StringTable.ains(1114678444), ref table, true) > 0) {
            return false;
        }
        DataRow _new = table.NewRow();
        _new[StringTable.ains(1114749281)] = string.Empty;
        _new[StringTable.ains(1114646133)] = string.Empty;
        table.Rows.InsertAt(_new, 0);
        return true;
    }

    /// <summary>
    /// Binds table with the code column as value member and displayMember as the shown text, using
    /// column widths 30 and 70.
    /// </summary>
    private static void BindCodeLookUp(LookUpEdit edit, DataTable table, string displayMember)
    {
        string _code = StringTable.ains(1114749281);
        string _name = StringTable.ains(1114646133);
        edit.Properties.Columns.Clear();
        edit.Properties.DataSource = null;
        edit.Properties.DisplayMember = displayMember;
        edit.Properties.ValueMember = _code;
        edit.Properties.TextEditStyle = TextEditStyles.Standard;
        edit.Properties.DataSource = table;
        edit.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(_code, _code, 30, FormatType.None, string.Empty, true, HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new LookUpColumnInfo(_name, _name, 70, FormatType.None, string.Empty, true, HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
    }

    /// <summary>
    /// Clears the value before loading, so even a failed load leaves the editor empty. For one
    /// particular filter the shown column follows AppSettings.CodeLookupMode; every other filter
    /// shows the name column.
    /// </summary>
    public void SetupLookUpFiltered(LookUpEdit edit, string filter)
    {
        edit.EditValue = string.Empty;
        DataTable _table;
        if (!this.LoadCodeTable(filter, out _table)) {
            return;
        }
        string _display;
        if (filter.Equals(StringTable.ains(1114699693))) {
            if (AppSettings.CodeLookupMode.Equals(StringTable.ains(1115021922))) {
                _display = StringTable.ains(1114646133);
            }
            else {
                _display = StringTable.ains(1114749281);
            }
        }
        else {
            _display = StringTable.ains(1114646133);
        }
        BindCodeLookUp(edit, _table, _display);
        _table = null;
    }

    /// <summary>
    /// Both editors are cleared, then bound to the same DataTable instance, so they share its rows.
    /// </summary>
    public void SetupLookUpPair(LookUpEdit first, LookUpEdit second, string filter)
    {
        first.EditValue = string.Empty;
        second.EditValue = string.Empty;
        DataTable _table;
        if (!this.LoadCodeTable(filter, out _table)) {
            return;
        }
        BindCodeLookUp(first, _table, StringTable.ains(1114646133));
        BindCodeLookUp(second, _table, StringTable.ains(1114646133));
        _table = null;
    }

    /// <summary>
    /// All four editors are cleared first. If loading fails they keep their old data source with an
    /// empty value; otherwise they are all bound to one shared table.
    /// </summary>
    public void SetupLookUpGroup4(LookUpEdit first, LookUpEdit second, LookUpEdit third, LookUpEdit fourth, string filter)
    {
        LookUpEdit[] _edits = new LookUpEdit[] { first, second, third, fourth };
        foreach (LookUpEdit _edit in _edits) {
            _edit.EditValue = string.Empty;
        }
        DataTable _table;
        if (!this.LoadCodeTable(filter, out _table)) {
            return;
        }
        foreach (LookUpEdit _edit in _edits) {
            BindCodeLookUp(_edit, _table, StringTable.ains(1114646133));
        }
        _table = null;
    }

    /// <summary>
    /// Eight-editor version of SetupLookUpGroup4, with the same clear-then-bind order and one
    /// shared table.
    /// </summary>
    public void SetupLookUpGroup8(LookUpEdit first, LookUpEdit second, LookUpEdit third, LookUpEdit fourth, LookUpEdit fifth, LookUpEdit sixth, LookUpEdit seventh, LookUpEdit eighth, string filter)
    {
        LookUpEdit[] _edits = new LookUpEdit[] { first, second, third, fourth, fifth, sixth, seventh, eighth };
        foreach (LookUpEdit _edit in _edits) {
            _edit.EditValue = string.Empty;
        }
        DataTable _table;
        if (!this.LoadCodeTable(filter, out _table)) {
            return;
        }
        foreach (LookUpEdit _edit in _edits) {
            BindCodeLookUp(_edit, _table, StringTable.ains(1114646133));
        }
        _table = null;
    }

    /// <summary>
    /// Configures a grid search lookup. View columns, data source, repository items and null text
    /// are cleared before the query, so a failure leaves it empty. A blank row is inserted first;
    /// with the clear button hidden, that row is the listed way to choose no value.
    /// </summary>
    public void SetupSearchLookUp(RepositoryItemSearchLookUpEdit edit)
    {
        string _code = StringTable.ains(1114680773);
        string _name = StringTable.ains(1114680808);
        edit.View.Columns.Clear();
        edit.DataSource = null;
        edit.RepositoryItems.Clear();
        edit.NullText = string.Empty;

        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115355581));
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return;
        }
        DataRow _new = _table.NewRow();
        _new[_code] = string.Empty;
        _new[_name] = string.Empty;
        _table.Rows.InsertAt(_new, 0);

        edit.DisplayMember = _name;
        edit.ValueMember = _code;
        edit.TextEditStyle = TextEditStyles.Standard;
        edit.ShowClearButton = false;
        edit.DataSource = _table;
        edit.View.Columns.Clear();
        edit.View.Columns.AddRange(new GridColumn[] {
            new GridColumn() { FieldName = _code, Caption = StringTable.ains(1114680752), Width = 30, Visible = true },
            new GridColumn() { FieldName = _name, Caption = StringTable.ains(1114680740), Width = 80, Visible = true }});
        _table = null;
    }

    #endregion

    #region --> Currency and item details

    /// <summary>
    /// Applies an exchange operator: one StringTable operator or an empty string multiplies,
    /// another divides, and any other operator gives 0. The result is rounded to
    /// MoneyRoundingDecimals, so amount 100 and rate 1.2345 with 2 decimals give 123.45 when
    /// multiplying and 81.00 when dividing. Dividing needs a non-zero rate.
    /// </summary>
    public decimal ComputeByOperator(string op, decimal rate, decimal amount)
    {
        decimal _result = decimal.Zero;
        if (op.Equals(StringTable.ains(1114685032)) || op.Equals(string.Empty)) {
            _result = amount * rate;
        }
        else if (op.Equals(StringTable.ains(1114687462))) {
            _result = amount / rate;
        }
        _result = Math.Round(_result, AppSettings.MoneyRoundingDecimals);
        return _result;
    }

    /// <summary>
    /// Resolves the rate from CacheHub.ExchangeRates. An empty currency means the local currency,
    /// and a missing, zero or negative rate becomes 1, so a stored rate of 0 returns 1.
    /// </summary>
    public decimal GetExchangeRate(string currency)
    {
        decimal _rate = decimal.Zero;
        string _code = currency.Trim();
        // The emptiness test uses the untrimmed argument. A whitespace-only currency trims to an
        // empty code but does not switch to the local currency.
        if (currency.Equals(string.Empty)) {
            _code = AppSettings.LocalCurrency;
        }
        CacheHub.ExchangeRates.TryGetValue(_code, out _rate);
        if (_rate <= decimal.Zero) {
            _rate = decimal.One;
        }
        return _rate;
    }

    /// <summary>
    /// Same code resolution as GetExchangeRate, reading CacheHub.CurrencyNames with no fallback for
    /// a missing name.
    /// </summary>
    public string GetCurrencyName(string currency)
    {
        string _name = string.Empty;
        string _code = currency.Trim();
        if (currency.Equals(string.Empty)) {
            _code = AppSettings.LocalCurrency;
        }
        CacheHub.CurrencyNames.TryGetValue(_code, out _name);
        return _name;
    }

    /// <summary>
    /// Reads the rate and four texts for a currency. Returns 1 on failure, 0 when a row is found,
    /// and otherwise the non-positive Query result. The four texts are written only when
    /// ForeignCurrencyEnabled is set; otherwise the caller's values remain.
    /// </summary>
    public int GetInvoiceInfo(string currency, ref decimal rate, ref string first, ref string second, ref string third, ref string fourth)
    {
        int _ret = -1;
        DataTable _table;
        string _code = currency.Trim();
        if (currency.Equals(string.Empty)) {
            _code = AppSettings.LocalCurrency;
        }
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1114836017));
        this._query.AddParameter(StringTable.ains(1114880262), (object)_code);
        _table = null;
        _ret = this._query.Query(StringTable.ains(1114678444), ref _table, true);
        if (_ret > 0) {
            return 1;
        }
        if (_table.Rows.Count > 0) {
            _ret = 0;
            rate = ValueConverter.ToDecimal(_table.Rows[0][StringTable.ains(1114680047)]);
            if (AppSettings.ForeignCurrencyEnabled) {
                first = ValueConverter.ToText(_table.Rows[0][StringTable.ains(1115293307)]);
                second = ValueConverter.ToText(_table.Rows[0][StringTable.ains(1115293292)]);
                third = ValueConverter.ToText(_table.Rows[0][StringTable.ains(1115293214)]);
                fourth = ValueConverter.ToText(_table.Rows[0][StringTable.ains(1115293185)]);
            }
        }
        return _ret;
    }

    /// <summary>
    /// Failure returns an empty string. A successful query with no row, or with an empty value,
    /// falls back to AppSettings.LocalCurrency.
    /// </summary>
    public string GetFirstDisplayName(string key)
    {
        string _value = string.Empty;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115293235));
        this._query.AddParameter(StringTable.ains(1114794049), (object)key);
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _value;
        }
        if (_table.Rows.Count > 0) {
            _value = ValueConverter.ToText(_table.Rows[0][StringTable.ains(1114681173)]);
        }
        if (_value.Equals(string.Empty)) {
            _value = AppSettings.LocalCurrency;
        }
        return _value;
    }

    /// <summary>
    /// Joins six columns of the row with seven StringTable fragments in a fixed order.
    /// ReadRecordDetails and GetDetailSummary both use it, so they produce the same text.
    /// </summary>
    private static string BuildSummary(DataRow row)
    {
        return StringTable.ains(1115293355) + ValueConverter.ToText(row[StringTable.ains(1114646133)])
            + StringTable.ains(1115293529) + ValueConverter.ToText(row[StringTable.ains(1114768472)])
            + StringTable.ains(1115293515) + ValueConverter.ToText(row[StringTable.ains(1114768469)])
            + StringTable.ains(1115293563) + ValueConverter.ToText(row[StringTable.ains(1114769311)])
            + StringTable.ains(1115293550) + ValueConverter.ToText(row[StringTable.ains(1114769323)])
            + StringTable.ains(1115293456) + ValueConverter.ToText(row[StringTable.ains(1114680024)])
            + StringTable.ains(1115293440);
    }

    /// <summary>
    /// Returns null when Query reports failure; the callers then return with their defaults.
    /// </summary>
    private DataTable LoadRecordDetails(string key)
    {
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115293436));
        this._query.AddParameter(StringTable.ains(1114794049), (object)key);
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return null;
        }
        return _table;
    }

    /// <summary>
    /// Fills a record's details for key. Every output gets a default first, so blank keys and
    /// failed queries return those defaults. A successful query with no rows still runs the
    /// fallbacks below: days becomes DefaultDayCount, currency becomes DefaultCurrencyCode and rate
    /// becomes DefaultLineRate.
    /// </summary>
    public void ReadRecordDetails(string key, out string name, out string summary, out string code, out string currency, out string category, out int days, out decimal limit, out string mode, out decimal rate, out string originalCurrency)
    {
        string _summary = string.Empty;
        string _name = string.Empty;
        string _code = string.Empty;
        string _currency = string.Empty;
        string _category = string.Empty;
        string _mode = string.Empty;
        int _days = 0;
        decimal _limit = decimal.Zero;
        decimal _rate = decimal.Zero;

        name = string.Empty;
        summary = string.Empty;
        code = string.Empty;
        currency = StringTable.ains(1114840158);
        category = string.Empty;
        originalCurrency = string.Empty;
        mode = StringTable.ains(1114669486);
        rate = decimal.Zero;
        days = 0;
        limit = decimal.Zero;
        if (key.Trim().Equals(string.Empty)) {
            return;
        }
        DataTable _table = this.LoadRecordDetails(key);
        if (_table == null) {
            return;
        }
        if (_table.Rows.Count > 0) {
            DataRow _row = _table.Rows[0];
            _summary = BuildSummary(_row);
            _name = ValueConverter.ToText(_row[StringTable.ains(1114646133)]);
            _code = ValueConverter.ToText(_row[StringTable.ains(1114681173)]);
            _currency = ValueConverter.ToText(_row[StringTable.ains(1114839682)]);
            _category = ValueConverter.ToText(_row[StringTable.ains(1114839700)]);
            _days = ValueConverter.ToInt(_row[StringTable.ains(1114839554)]);
            // limit goes through ToInt, so only a whole number comes back. ReadRecordDetailsAlt
            // and the fourteen-output overload read it as decimal.
            _limit = ValueConverter.ToInt(_row[StringTable.ains(1115293497)]);
            _mode = ValueConverter.ToText(_row[StringTable.ains(1114839729)]);
            _rate = ValueConverter.ToDecimal(_row[StringTable.ains(1114839714)]);
        }
        // originalCurrency keeps the stored value. The check below then replaces an empty
        // currency, or one equal to a StringTable entry, with the default.
        originalCurrency = _currency;
        // A stored day count of 0 means the default count.
        if (_days == 0) {
            _days = AppSettings.DefaultDayCount;
        }
        if (_currency.Equals(StringTable.ains(1114840992)) || _currency.Equals(string.Empty)) {
            _currency = AppSettings.DefaultCurrencyCode;
        }
        // The row's rate is used only in the StringTable mode. Any other mode, including an empty
        // one, takes AppSettings.DefaultLineRate.
        if (_mode.Equals(StringTable.ains(1114674242))) {
            rate = _rate;
        }
        else {
            rate = AppSettings.DefaultLineRate;
        }
        name = _name;
        summary = _summary;
        code = _code;
        currency = _currency;
        category = _category;
        days = _days;
        limit = _limit;
        mode = _mode;
    }

    /// <summary>
    /// Adds note. It comes from the row in the same mode that keeps the row's rate; otherwise it is
    /// AppSettings.DefaultLineRateType.
    /// </summary>
    public void ReadRecordDetails(string key, out string name, out string summary, out string code, out string currency, out string category, out int days, out decimal limit, out string mode, out decimal rate, out string originalCurrency, out string note)
    {
        string _summary = string.Empty;
        string _name = string.Empty;
        string _code = string.Empty;
        string _currency = string.Empty;
        string _category = string.Empty;
        string _mode = string.Empty;
        string _note = string.Empty;
        int _days = 0;
        decimal _limit = decimal.Zero;
        decimal _rate = decimal.Zero;

        name = string.Empty;
        summary = string.Empty;
        code = string.Empty;
        currency = StringTable.ains(1114840158);
        category = string.Empty;
        originalCurrency = string.Empty;
        mode = StringTable.ains(1114669486);
        rate = decimal.Zero;
        days = 0;
        limit = decimal.Zero;
        note = string.Empty;
        if (key.Trim().Equals(string.Empty)) {
            return;
        }
        DataTable _table = this.LoadRecordDetails(key);
        if (_table == null) {
            return;
        }
        if (_table.Rows.Count > 0) {
            DataRow _row = _table.Rows[0];
            _summary = BuildSummary(_row);
            _name = ValueConverter.ToText(_row[StringTable.ains(1114646133)]);
            _code = ValueConverter.ToText(_row[StringTable.ains(1114681173)]);
            _currency = ValueConverter.ToText(_row[StringTable.ains(1114839682)]);
            _category = ValueConverter.ToText(_row[StringTable.ains(1114839700)]);
            _days = ValueConverter.ToInt(_row[StringTable.ains(1114839554)]);
            _limit = ValueConverter.ToInt(_row[StringTable.ains(1115293497)]);
            _mode = ValueConverter.ToText(_row[StringTable.ains(1114839729)]);
            _rate = ValueConverter.ToDecimal(_row[StringTable.ains(1114839714)]);
            _note = ValueConverter.ToText(_row[StringTable.ains(1114773093)]);
        }
        originalCurrency = _currency;
        if (_days == 0) {
            _days = AppSettings.DefaultDayCount;
        }
        if (_currency.Equals(StringTable.ains(1114840992)) || _currency.Equals(string.Empty)) {
            _currency = AppSettings.DefaultCurrencyCode;
        }
        if (_mode.Equals(StringTable.ains(1114674242))) {
            rate = _rate;
            note = _note;
        }
        else {
            rate = AppSettings.DefaultLineRate;
            note = AppSettings.DefaultLineRateType;
        }
        name = _name;
        summary = _summary;
        code = _code;
        currency = _currency;
        category = _category;
        days = _days;
        limit = _limit;
        mode = _mode;
    }

    /// <summary>
    /// Adds unit to the note overload. unit is copied from the row in every mode and defaults to
    /// empty.
    /// </summary>
    public void ReadRecordDetails(string key, out string name, out string summary, out string code, out string currency, out string category, out int days, out decimal limit, out string mode, out decimal rate, out string originalCurrency, out string unit, out string note)
    {
        string _summary = string.Empty;
        string _name = string.Empty;
        string _code = string.Empty;
        string _currency = string.Empty;
        string _category = string.Empty;
        string _mode = string.Empty;
        string _unit = string.Empty;
        string _note = string.Empty;
        int _days = 0;
        decimal _limit = decimal.Zero;
        decimal _rate = decimal.Zero;

        name = string.Empty;
        summary = string.Empty;
        code = string.Empty;
        currency = StringTable.ains(1114840158);
        category = string.Empty;
        originalCurrency = string.Empty;
        mode = StringTable.ains(1114669486);
        rate = decimal.Zero;
        days = 0;
        limit = decimal.Zero;
        unit = string.Empty;
        note = string.Empty;
        if (key.Trim().Equals(string.Empty)) {
            return;
        }
        DataTable _table = this.LoadRecordDetails(key);
        if (_table == null) {
            return;
        }
        if (_table.Rows.Count > 0) {
            DataRow _row = _table.Rows[0];
            _summary = BuildSummary(_row);
            _name = ValueConverter.ToText(_row[StringTable.ains(1114646133)]);
            _code = ValueConverter.ToText(_row[StringTable.ains(1114681173)]);
            _currency = ValueConverter.ToText(_row[StringTable.ains(1114839682)]);
            _category = ValueConverter.ToText(_row[StringTable.ains(1114839700)]);
            _days = ValueConverter.ToInt(_row[StringTable.ains(1114839554)]);
            _limit = ValueConverter.ToInt(_row[StringTable.ains(1115293497)]);
            _mode = ValueConverter.ToText(_row[StringTable.ains(1114839729)]);
            _rate = ValueConverter.ToDecimal(_row[StringTable.ains(1114839714)]);
            _unit = ValueConverter.ToText(_row[StringTable.ains(1114749184)]);
            _note = ValueConverter.ToText(_row[StringTable.ains(1114773093)]);
        }
        originalCurrency = _currency;
        if (_days == 0) {
            _days = AppSettings.DefaultDayCount;
        }
        if (_currency.Equals(StringTable.ains(1114840992)) || _currency.Equals(string.Empty)) {
            _currency = AppSettings.DefaultCurrencyCode;
        }
        if (_mode.Equals(StringTable.ains(1114674242))) {
            rate = _rate;
            note = _note;
        }
        else {
            rate = AppSettings.DefaultLineRate;
            note = AppSettings.DefaultLineRateType;
        }
        name = _name;
        summary = _summary;
        code = _code;
        currency = _currency;
        category = _category;
        days = _days;
        limit = _limit;
        mode = _mode;
        unit = _unit;
    }

    /// <summary>
    /// Variant with tag instead of note. tag defaults to a StringTable entry and is replaced by the
    /// row's value when a row exists, and limit is read as decimal.
    /// </summary>
    public void ReadRecordDetailsAlt(string key, out string name, out string summary, out string code, out string currency, out string category, out int days, out decimal limit, out string mode, out decimal rate, out string originalCurrency, out string unit, out string tag)
    {
        string _summary = string.Empty;
        string _name = string.Empty;
        string _code = string.Empty;
        string _currency = string.Empty;
        string _category = string.Empty;
        string _mode = string.Empty;
        string _unit = string.Empty;
        string _tag = string.Empty;
        int _days = 0;
        decimal _limit = decimal.Zero;
        decimal _rate = decimal.Zero;

        name = string.Empty;
        summary = string.Empty;
        code = string.Empty;
        currency = StringTable.ains(1114840158);
        category = string.Empty;
        originalCurrency = string.Empty;
        mode = StringTable.ains(1114669486);
        rate = decimal.Zero;
        days = 0;
        limit = decimal.Zero;
        unit = string.Empty;
        tag = StringTable.ains(1114675194);
        if (key.Trim().Equals(string.Empty)) {
            return;
        }
        DataTable _table = this.LoadRecordDetails(key);
        if (_table == null) {
            return;
        }
        if (_table.Rows.Count > 0) {
            DataRow _row = _table.Rows[0];
            _summary = BuildSummary(_row);
            _name = ValueConverter.ToText(_row[StringTable.ains(1114646133)]);
            _code = ValueConverter.ToText(_row[StringTable.ains(1114681173)]);
            _currency = ValueConverter.ToText(_row[StringTable.ains(1114839682)]);
            _category = ValueConverter.ToText(_row[StringTable.ains(1114839700)]);
            _days = ValueConverter.ToInt(_row[StringTable.ains(1114839554)]);
            _limit = ValueConverter.ToDecimal(_row[StringTable.ains(1115293497)]);
            _mode = ValueConverter.ToText(_row[StringTable.ains(1114839729)]);
            _rate = ValueConverter.ToDecimal(_row[StringTable.ains(1114839714)]);
            _unit = ValueConverter.ToText(_row[StringTable.ains(1114749184)]);
            _tag = ValueConverter.ToText(_row[StringTable.ains(1114839801)]);
        }
        originalCurrency = _currency;
        if (_days == 0) {
            _days = AppSettings.DefaultDayCount;
        }
        if (_currency.Equals(StringTable.ains(1114840992)) || _currency.Equals(string.Empty)) {
            _currency = AppSettings.DefaultCurrencyCode;
        }
        if (_mode.Equals(StringTable.ains(1114674242))) {
            rate = _rate;
        }
        else {
            rate = AppSettings.DefaultLineRate;
        }
        name = _name;
        summary = _summary;
        code = _code;
        currency = _currency;
        category = _category;
        days = _days;
        limit = _limit;
        mode = _mode;
        unit = _unit;
        tag = _tag;
    }

    /// <summary>
    /// Combines tag and note: note follows the mode rule of the twelve-output overload, and tag
    /// follows the rule of ReadRecordDetailsAlt.
    /// </summary>
    public void ReadRecordDetails(string key, out string name, out string summary, out string code, out string currency, out string category, out int days, out decimal limit, out string mode, out decimal rate, out string originalCurrency, out string unit, out string tag, out string note)
    {
        string _summary = string.Empty;
        string _name = string.Empty;
        string _code = string.Empty;
        string _currency = string.Empty;
        string _category = string.Empty;
        string _mode = string.Empty;
        string _unit = string.Empty;
        string _tag = string.Empty;
        string _note = string.Empty;
        int _days = 0;
        decimal _limit = decimal.Zero;
        decimal _rate = decimal.Zero;

        name = string.Empty;
        summary = string.Empty;
        code = string.Empty;
        currency = StringTable.ains(1114840158);
        category = string.Empty;
        originalCurrency = string.Empty;
        mode = StringTable.ains(1114669486);
        rate = decimal.Zero;
        days = 0;
        limit = decimal.Zero;
        unit = string.Empty;
        tag = StringTable.ains(1114675194);
        note = string.Empty;
        if (key.Trim().Equals(string.Empty)) {
            return;
        }
        DataTable _table = this.LoadRecordDetails(key);
        if (_table == null) {
            return;
        }
        if (_table.Rows.Count > 0) {
            DataRow _row = _table.Rows[0];
            _summary = BuildSummary(_row);
            _name = ValueConverter.ToText(_row[StringTable.ains(1114646133)]);
            _code = ValueConverter.ToText(_row[StringTable.ains(1114681173)]);
            _currency = ValueConverter.ToText(_row[StringTable.ains(1114839682)]);
            _category = ValueConverter.ToText(_row[StringTable.ains(1114839700)]);
            _days = ValueConverter.ToInt(_row[StringTable.ains(1114839554)]);
            _limit = ValueConverter.ToDecimal(_row[StringTable.ains(1115293497)]);
            _mode = ValueConverter.ToText(_row[StringTable.ains(1114839729)]);
            _rate = ValueConverter.ToDecimal(_row[StringTable.ains(1114839714)]);
            _unit = ValueConverter.ToText(_row[StringTable.ains(1114749184)]);
            _tag = ValueConverter.ToText(_row[StringTable.ains(1114839801)]);
            _note = ValueConverter.ToText(_row[StringTable.ains(1114773093)]);
        }
        originalCurrency = _currency;
        if (_days == 0) {
            _days = AppSettings.DefaultDayCount;
        }
        if (_currency.Equals(StringTable.ains(1114840992)) || _currency.Equals(string.Empty)) {
            _currency = AppSettings.DefaultCurrencyCode;
        }
        if (_mode.Equals(StringTable.ains(1114674242))) {
            rate = _rate;
            note = _note;
        }
        else {
            rate = AppSettings.DefaultLineRate;
            note = AppSettings.DefaultLineRateType;
        }
        name = _name;
        summary = _summary;
        code = _code;
        currency = _currency;
        category = _category;
        days = _days;
        limit = _limit;
        mode = _mode;
        unit = _unit;
        tag = _tag;
    }

    /// <summary>
    /// Uses the existing _query. On failure it returns the positive Query status through the same
    /// channel as the count, and with several rows the last row's value is returned.
    /// </summary>
    public int GetRecordCount(string id)
    {
        int _count = 0;
        this._query.SetSql(StringTable.ains(1115293484));
        this._query.AddParameter(StringTable.ains(1114698231), (object)id);
        int _status;
        DataTable _table = null;
        _status = this._query.Query(StringTable.ains(1114678444), ref _table, true);
        if (_status > 0) {
            return _status;
        }
        foreach (DataRow _row in _table.Rows) {
            _count = ValueConverter.ToInt(_row[StringTable.ains(1115293670)]);
        }
        return _count;
    }

    /// <summary>
    /// Runs a statement for id on the existing _query. The Query status and table are discarded.
    /// </summary>
    public void UpdateRecord(string id)
    {
        this._query.SetSql(StringTable.ains(1115293577));
        this._query.AddParameter(StringTable.ains(1114698231), (object)id);
        DataTable _table = null;
        this._query.Query(StringTable.ains(1114678444), ref _table, true);
    }

    /// <summary>
    /// Returns the BuildSummary text for the first row, or empty on failure or no rows.
    /// </summary>
    public string GetDetailSummary(string key)
    {
        DataTable _table;
        string _value = string.Empty;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115292789));
        this._query.AddParameter(StringTable.ains(1114794049), (object)key);
        _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _value;
        }
        if (_table.Rows.Count > 0) {
            _value = BuildSummary(_table.Rows[0]);
        }
        return _value;
    }

    /// <summary>
    /// The name column of the first row, or empty otherwise.
    /// </summary>
    public string GetDisplayName(string key)
    {
        DataTable _table;
        string _value = string.Empty;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115292829));
        this._query.AddParameter(StringTable.ains(1114794049), (object)key);
        _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _value;
        }
        if (_table.Rows.Count > 0) {
            _value = ValueConverter.ToText(_table.Rows[0][StringTable.ains(1114646133)]);
        }
        return _value;
    }

    /// <summary>
    /// A different column of the first row, or empty otherwise.
    /// </summary>
    public string GetCodeName(string key)
    {
        DataTable _table;
        string _value = string.Empty;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115293007));
        this._query.AddParameter(StringTable.ains(1114794049), (object)key);
        _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _value;
        }
        if (_table.Rows.Count > 0) {
            _value = ValueConverter.ToText(_table.Rows[0][StringTable.ains(1114839656)]);
        }
        return _value;
    }

    /// <summary>
    /// Parameters are bound with second first, then first, then third. Only the first row's flag is
    /// read, and failure or no rows gives false.
    /// </summary>
    public bool HasActiveFlag(string first, string second, string third)
    {
        DataTable _table = null;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115292977));
        this._query.AddParameter(StringTable.ains(1115244205), (object)second);
        this._query.AddParameter(StringTable.ains(1115244383), (object)first);
        this._query.AddParameter(StringTable.ains(1115244366), (object)third);
        bool _ret = false;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _ret;
        }
        foreach (DataRow _row in _table.Rows) {
            _ret = ValueConverter.ToBool(_row[StringTable.ains(1115240574)]);
            break;
        }
        return _ret;
    }

    /// <summary>
    /// Same three parameters as HasActiveFlag with different SQL. Returns the first row's text, or
    /// empty.
    /// </summary>
    public string GetFirstValueBy(string first, string second, string third)
    {
        DataTable _table = null;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115292248));
        this._query.AddParameter(StringTable.ains(1115244205), (object)second);
        this._query.AddParameter(StringTable.ains(1115244383), (object)first);
        this._query.AddParameter(StringTable.ains(1115244366), (object)third);
        string _ret = string.Empty;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _ret;
        }
        foreach (DataRow _row in _table.Rows) {
            _ret = ValueConverter.ToText(_row[StringTable.ains(1114684745)]);
            break;
        }
        return _ret;
    }

    /// <summary>
    /// The first row's flag for key, or false when nothing is returned.
    /// </summary>
    public bool HasRecordFlag(string key)
    {
        bool _ret = false;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115292407));
        this._query.AddParameter(StringTable.ains(1115343739), (object)key);
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _ret;
        }
        foreach (DataRow _row in _table.Rows) {
            _ret = ValueConverter.ToBool(_row[StringTable.ains(1115240574)]);
            break;
        }
        return _ret;
    }

    /// <summary>
    /// True only when the first row's status text equals a StringTable entry; later rows are never
    /// examined.
    /// </summary>
    public bool IsStatusPositive(string key)
    {
        bool _ret = false;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115292340));
        this._query.AddParameter(StringTable.ains(1115292435), (object)key);
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _ret;
        }
        foreach (DataRow _row in _table.Rows) {
            if (ValueConverter.ToText(_row[StringTable.ains(1115292418)]) == StringTable.ains(1114675194)) {
                _ret = true;
            }
            break;
        }
        return _ret;
    }

    /// <summary>
    /// Same test with a different query and parameter name.
    /// </summary>
    public bool IsStatusPositiveAlt(string key)
    {
        bool _ret = false;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115292465));
        this._query.AddParameter(StringTable.ains(1114833430), (object)key);
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _ret;
        }
        foreach (DataRow _row in _table.Rows) {
            if (ValueConverter.ToText(_row[StringTable.ains(1115292418)]) == StringTable.ains(1114675194)) {
                _ret = true;
            }
            break;
        }
        return _ret;
    }

    /// <summary>
    /// True when the query returns any row; failure gives false.
    /// </summary>
    public bool HasAnyRows(string key)
    {
        bool _ret = false;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115292571));
        this._query.AddParameter(StringTable.ains(1114833430), (object)key);
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _ret;
        }
        if (_table.Rows.Count > 0) {
            _ret = true;
        }
        return _ret;
    }

    /// <summary>
    /// Returns zero whatever key is passed, and runs no query.
    /// </summary>
    public decimal GetZeroAmount(string key)
    {
        return decimal.Zero;
    }

    /// <summary>
    /// Runs on the caller's runner under its own table name and ignores the Query status. It
    /// returns whatever table Query left, which may be null.
    /// </summary>
    public DataTable QueryTable(string key, QueryRunner runner)
    {
        DataTable _table = null;
        runner.SetSql(StringTable.ains(1115291732));
        runner.AddParameter(StringTable.ains(1115341301), (object)key);
        runner.Query(StringTable.ains(1114673511), ref _table, true);
        return _table;
    }

    /// <summary>
    /// Same as QueryTable with different SQL.
    /// </summary>
    public DataTable QueryTableAlt(string key, QueryRunner runner)
    {
        DataTable _table = null;
        runner.SetSql(StringTable.ains(1115291660));
        runner.AddParameter(StringTable.ains(1115341301), (object)key);
        runner.Query(StringTable.ains(1114673511), ref _table, true);
        return _table;
    }

    #endregion

    #region --> Validation messages

    /// <summary>
    /// For each document row, queries linked records on the existing _query and returns a message
    /// for the first record dated after date. Equal dates pass, and an empty string means no later
    /// record was found.
    /// </summary>
    public string FindLaterDate(DataTable documents, DateTime date)
    {
        string _message = string.Empty;
        foreach (DataRow _row in documents.Rows) {
            string _docType = ValueConverter.ToText(_row[StringTable.ains(1115342924)]);
            string _docNo = ValueConverter.ToText(_row[StringTable.ains(1115346733)]);
            ValueConverter.ToText(_row[StringTable.ains(1114638846)]);
            this._query.SetSql(StringTable.ains(1115291844));
            this._query.AddParameter(StringTable.ains(1115292103), (object)_docType);
            this._query.AddParameter(StringTable.ains(1115292151), (object)_docNo);
            DataTable _table = null;
            this._query.Query(StringTable.ains(1114678444), ref _table, true);
            foreach (DataRow _item in _table.Rows) {
                DateTime _date = ValueConverter.ToDateTime(_item[StringTable.ains(1114679850)]);
                string _number = ValueConverter.ToText(_item[StringTable.ains(1114684745)]);
                string _code = ValueConverter.ToText(_item[StringTable.ains(1114663214)]);
                if (_date > date) {
                    _message = StringTable.ains(1115292057) + _docType + StringTable.ains(1115295338) + _number + StringTable.ains(1115295453) + _code + StringTable.ains(1115295438) + _date.ToString() + StringTable.ains(1115295475);
                    return _message;
                }
            }
        }
        return _message;
    }

    /// <summary>
    /// Checks records for id and type and reports the first one dated strictly before date. Failure
    /// or no match returns empty.
    /// </summary>
    public string FindEarlierRecord(string id, DateTime date, string type)
    {
        string _message = string.Empty;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115295368));
        this._query.AddParameter(StringTable.ains(1114744429), (object)id);
        this._query.AddParameter(StringTable.ains(1115295666), (object)type);
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _message;
        }
        foreach (DataRow _row in _table.Rows) {
            DateTime _date = ValueConverter.ToDateTime(_row[StringTable.ains(1114679850)]);
            string _code = ValueConverter.ToText(_row[StringTable.ains(1114663214)]);
            string _number = ValueConverter.ToText(_row[StringTable.ains(1114684745)]);
            if (_date < date) {
                _message = StringTable.ains(1115295649) + _code + StringTable.ains(1115294725) + _date.ToString() + StringTable.ains(1115294753) + _number + StringTable.ains(1115294856);
                return _message;
            }
        }
        return _message;
    }

    /// <summary>
    /// kind selects the title and label placed into the message; any other kind leaves both empty,
    /// but the check still runs. The first row with a date after date and a positive quantity
    /// produces the message, so zero-quantity rows never do.
    /// </summary>
    public string BuildRateMessage(DataTable rows, DateTime date, string kind)
    {
        string _message = string.Empty;
        string _title = string.Empty;
        string _label = string.Empty;
        if (kind.Equals(StringTable.ains(1115294851))) {
            _label = StringTable.ains(1115294908);
            _title = StringTable.ains(1115294903);
        }
        else if (kind.Equals(StringTable.ains(1115295066))) {
            _label = StringTable.ains(1115295059);
            _title = StringTable.ains(1115295054);
        }
        foreach (DataRow _row in rows.Rows) {
            string _code = ValueConverter.ToText(_row[StringTable.ains(1115326810)]);
            decimal _quantity = ValueConverter.ToDecimal(_row[StringTable.ains(1114914846)]);
            DateTime _date = ValueConverter.ToDateTime(_row[StringTable.ains(1114686090)]);
            if (date < _date && _quantity > decimal.Zero) {
                _message = StringTable.ains(1115295090) + _title + StringTable.ains(1115295039) + _label + StringTable.ains(1115295181) + _label + StringTable.ains(1115295218) + _code + StringTable.ains(1115295201) + _label + StringTable.ains(1115295120) + _date.ToString() + StringTable.ains(1114928388);
                return _message;
            }
        }
        return _message;
    }

    /// <summary>
    /// kind chooses both the SQL run for each row and the message wording. Rows are checked in
    /// order, and the first linked record dated after date ends the scan. A failed query returns
    /// empty, since no message has been kept at that point.
    /// </summary>
    public string BuildRateMessageByType(DataTable rows, DateTime date, string kind)
    {
        string _message = string.Empty;
        string _sql = string.Empty;
        this._query = new QueryRunner(this._connection);
        foreach (DataRow _row in rows.Rows) {
            string _key = ValueConverter.ToText(_row[StringTable.ains(1115295113)]);
            if (kind == StringTable.ains(1114680248)) {
                _sql = StringTable.ains(1115295162);
            }
            else if (kind == StringTable.ains(1114680292)) {
                _sql = StringTable.ains(1115294458);
            }
            this._query.SetSql(_sql);
            this._query.AddParameter(StringTable.ains(1115292151), (object)_key);
            DataTable _table = null;
            if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
                return _message;
            }
            foreach (DataRow _item in _table.Rows) {
                DateTime _date = ValueConverter.ToDateTime(_item[StringTable.ains(1114679850)]);
                string _number = ValueConverter.ToText(_item[StringTable.ains(1114684745)]);
                string _code = ValueConverter.ToText(_item[StringTable.ains(1114663214)]);
                if (_date > date) {
                    if (kind == StringTable.ains(1114680248)) {
                        _message = StringTable.ains(1115294522) + _code + StringTable.ains(1115294610) + _number + StringTable.ains(1115295438) + _date.ToString() + StringTable.ains(1115293774);
                    }
                    else if (kind == StringTable.ains(1114680292)) {
                        _message = StringTable.ains(1115293793) + _code + StringTable.ains(1115293946) + _number + StringTable.ains(1115293879) + _date.ToString() + StringTable.ains(1115293774);
                    }
                    return _message;
                }
            }
        }
        return _message;
    }

    /// <summary>
    /// For each code, compares a value from a first query with one from a second query, both bound
    /// to code, date and store. It reports the first code whose second value is not greater than
    /// the first. Both values persist across iterations and change only when a query returns a row,
    /// so a code with no rows reuses the previous code's values; a first code with no rows compares
    /// 0 with 0 and is reported.
    /// </summary>
    public string FindLowerAmount(DataTable rows, DateTime date, string store)
    {
        string _message = string.Empty;
        string _sql;
        decimal _first = decimal.Zero;
        decimal _second = decimal.Zero;
        this._query = new QueryRunner(this._connection);
        foreach (DataRow _row in rows.Rows) {
            string _code = ValueConverter.ToText(_row[StringTable.ains(1114663214)]);
            _sql = StringTable.ains(1115294044);
            this._query.SetSql(_sql);
            this._query.AddParameter(StringTable.ains(1114667153), (object)_code);
            this._query.AddParameter(StringTable.ains(1114651744), (object)date);
            this._query.AddParameter(StringTable.ains(1114677498), (object)store);
            DataTable _table = null;
            if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
                return _message;
            }
            foreach (DataRow _item in _table.Rows) {
                _first = ValueConverter.ToDecimal(_item[StringTable.ains(1115077798)]);
                break;
            }

            _sql = StringTable.ains(1115294127);
            this._query.SetSql(_sql);
            this._query.AddParameter(StringTable.ains(1114667153), (object)_code);
            this._query.AddParameter(StringTable.ains(1114651744), (object)date);
            this._query.AddParameter(StringTable.ains(1114677498), (object)store);
            DataTable _table2 = null;
            if (this._query.Query(StringTable.ains(1114678444), ref _table2, true) > 0) {
                return _message;
            }
            foreach (DataRow _item in _table2.Rows) {
                _second = ValueConverter.ToDecimal(_item[StringTable.ains(1115297509)]);
                break;
            }
            // Equality counts: a first value of 10 with a second of 10 produces the message, while
            // a second of 11 does not.
            if (_second <= _first) {
                _message = StringTable.ains(1115297429) + _code + StringTable.ains(1115297629);
                return _message;
            }
        }
        return _message;
    }

    /// <summary>
    /// For each row, looks up records by the row's lookup value and reports the row's code as soon
    /// as any record has a positive amount.
    /// </summary>
    public string FindNameForRecord(DataTable rows, string key, DateTime date)
    {
        string _message = string.Empty;
        this._query = new QueryRunner(this._connection);
        foreach (DataRow _row in rows.Rows) {
            string _lookup = ValueConverter.ToText(_row[StringTable.ains(1114644440)]);
            ValueConverter.ToDecimal(_row[StringTable.ains(1114679962)]);
            string _code = ValueConverter.ToText(_row[StringTable.ains(1114663214)]);
            this._query.SetSql(StringTable.ains(1115297557));
            this._query.AddParameter(StringTable.ains(1114869133), (object)_lookup);
            DataTable _table = null;
            if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
                return _message;
            }
            foreach (DataRow _item in _table.Rows) {
                if (ValueConverter.ToDecimal(_item[StringTable.ains(1114887408)]) > decimal.Zero) {
                    _message = StringTable.ains(1115297429) + _code + StringTable.ains(1115297788);
                    return _message;
                }
            }
        }
        return _message;
    }

    /// <summary>
    /// Same structure as FindLaterDate with different SQL and message fragments, on the existing
    /// _query.
    /// </summary>
    public string FindLaterRecord(DataTable documents, DateTime date)
    {
        string _message = string.Empty;
        foreach (DataRow _row in documents.Rows) {
            string _docType = ValueConverter.ToText(_row[StringTable.ains(1115342924)]);
            ValueConverter.ToText(_row[StringTable.ains(1114638846)]);
            string _docNo = ValueConverter.ToText(_row[StringTable.ains(1115346733)]);
            this._query.SetSql(StringTable.ains(1115297764));
            this._query.AddParameter(StringTable.ains(1115292103), (object)_docType);
            this._query.AddParameter(StringTable.ains(1115292151), (object)_docNo);
            DataTable _table = null;
            this._query.Query(StringTable.ains(1114678444), ref _table, true);
            foreach (DataRow _item in _table.Rows) {
                DateTime _date = ValueConverter.ToDateTime(_item[StringTable.ains(1114679850)]);
                string _number = ValueConverter.ToText(_item[StringTable.ains(1114684745)]);
                string _code = ValueConverter.ToText(_item[StringTable.ains(1114663214)]);
                if (date < _date) {
                    _message = StringTable.ains(1115296999) + _docType + StringTable.ains(1115297128) + _number + StringTable.ains(1115295453) + _code + StringTable.ains(1115293879) + _date.ToString() + StringTable.ains(1115295475);
                    return _message;
                }
            }
        }
        return _message;
    }

    /// <summary>
    /// Builds its SQL for each row with the same name fragment inserted four times. Runs it on the
    /// existing _query and reports the first linked record dated before date.
    /// </summary>
    public string FindEarlierAmount(DataTable documents, DateTime date)
    {
        string _sql;
        string _message = string.Empty;
        string _name = StringTable.ains(1115297243);
        foreach (DataRow _row in documents.Rows) {
            string _docType = ValueConverter.ToText(_row[StringTable.ains(1115342924)]);
            string _key = ValueConverter.ToText(_row[StringTable.ains(1114679833)]);
            ValueConverter.ToText(_row[StringTable.ains(1114638846)]);
            _sql = StringTable.ains(1115297157) + _name + StringTable.ains(1115296394) + _name + StringTable.ains(1115296668) + _name + StringTable.ains(1115295983) + _name + StringTable.ains(1115296244);
            _sql += StringTable.ains(1115296152);
            this._query.SetSql(_sql);
            this._query.AddParameter(StringTable.ains(1115292103), (object)_docType);
            this._query.AddParameter(StringTable.ains(1114869133), (object)_key);
            DataTable _table = null;
            this._query.Query(StringTable.ains(1114678444), ref _table, true);
            foreach (DataRow _item in _table.Rows) {
                DateTime _date = ValueConverter.ToDateTime(_item[StringTable.ains(1114679850)]);
                string _number = ValueConverter.ToText(_item[StringTable.ains(1114684745)]);
                string _code = ValueConverter.ToText(_item[StringTable.ains(1114663214)]);
                if (_date < date) {
                    _message = StringTable.ains(1115296132) + _docType + StringTable.ains(1115299437) + _date.ToString() + StringTable.ains(1115299337) + _number + StringTable.ains(1115295453) + _code + StringTable.ains(1115299577);
                    return _message;
                }
            }
        }
        return _message;
    }

    /// <summary>
    /// The row's kind chooses the SQL: two kinds share one statement and a third uses another. For
    /// any other kind, _sql keeps the text chosen for an earlier row. The first linked record dated
    /// after date produces the message.
    /// </summary>
    public string FindGreaterDateRecord(DataTable documents, DateTime date)
    {
        string _message = string.Empty;
        string _sql = string.Empty;
        this._query = new QueryRunner(this._connection);
        foreach (DataRow _row in documents.Rows) {
            string _docType = ValueConverter.ToText(_row[StringTable.ains(1115342924)]);
            string _key = ValueConverter.ToText(_row[StringTable.ains(1114679833)]);
            string _kind = ValueConverter.ToText(_row[StringTable.ains(1114638846)]);
            if (_kind == StringTable.ains(1114642196) || _kind == StringTable.ains(1115299487)) {
                _sql = StringTable.ains(1115299471);
            }
            else if (_kind == StringTable.ains(1114641560)) {
                _sql = StringTable.ains(1115298856);
            }
            this._query.SetSql(_sql);
            this._query.AddParameter(StringTable.ains(1115292103), (object)_docType);
            this._query.AddParameter(StringTable.ains(1114869133), (object)_key);
            DataTable _table = null;
            this._query.Query(StringTable.ains(1114678444), ref _table, true);
            foreach (DataRow _item in _table.Rows) {
                DateTime _date = ValueConverter.ToDateTime(_item[StringTable.ains(1114679850)]);
                string _number = ValueConverter.ToText(_item[StringTable.ains(1114684745)]);
                string _code = ValueConverter.ToText(_item[StringTable.ains(1114663214)]);
                if (_date > date) {
                    _message = StringTable.ains(1115298356) + _docType + StringTable.ains(1115298438) + _number + StringTable.ains(1115295453) + _code + StringTable.ains(1115298665) + _date.ToString() + StringTable.ains(1115295475);
                    return _message;
                }
            }
        }
        return _message;
    }

    /// <summary>
    /// Percentage change from oldValue: 80 to 100 gives (100 - 80) / 80 * 100 = 25. A zero or
    /// negative oldValue always returns 100, whatever newValue is.
    /// </summary>
    public decimal CalculatePercentChange(decimal oldValue, decimal newValue)
    {
        decimal _result;
        if (oldValue > decimal.Zero) {
            _result = (newValue - oldValue) / oldValue * new decimal(100);
        }
        else {
            _result = new decimal(100);
        }
        return _result;
    }

    /// <summary>
    /// Queries only when NegativeValueWarningMode equals a StringTable entry. Any returned row
    /// whose value is zero or below sets the warning, so zero counts as well.
    /// </summary>
    public string GetWarningIfNegative(string code)
    {
        DataTable _table;
        string _message = string.Empty;
        if (AppSettings.NegativeValueWarningMode == StringTable.ains(1115022736)) {
            this._query = new QueryRunner(this._connection);
            this._query.SetSql(StringTable.ains(1115298591));
            this._query.AddParameter(StringTable.ains(1114667153), (object)code);
            _table = null;
            if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
                return _message;
            }
            foreach (DataRow _row in _table.Rows) {
                if (ValueConverter.ToDecimal(_row[StringTable.ains(1114910997)]) <= decimal.Zero) {
                    _message = StringTable.ains(1115297919);
                    break;
                }
            }
        }
        return _message;
    }

    #endregion

    #region --> History

    /// <summary>
    /// Nothing is written when EditTrackingMode equals a StringTable entry. table is placed into
    /// the SQL text, so it must be a table name the database accepts. The other four values are
    /// parameters, and the result is discarded.
    /// </summary>
    public void SaveHistory(string id, string table, bool flag, string user, string note)
    {
        if (AppSettings.EditTrackingMode == StringTable.ains(1114669486)) {
            return;
        }
        this._query = new QueryRunner(this._connection);
        string _sql = StringTable.ains(1114673956) + table + StringTable.ains(1115298058);
        this._query.SetSql(_sql);
        this._query.AddParameter(StringTable.ains(1114698231), (object)id);
        this._query.AddParameter(StringTable.ains(1114790771), (object)flag);
        this._query.AddParameter(StringTable.ains(1115298206), (object)user);
        this._query.AddParameter(StringTable.ains(1114748287), (object)note);
        DataTable _result = null;
        this._query.Query(StringTable.ains(1114678444), ref _result, true);
    }

    /// <summary>
    /// Uses the same tracking switch. The SQL comes from three fragments and binds flag, user and
    /// note.
    /// </summary>
    public void SaveRecordLog(string id, string flag, string user, string note)
    {
        if (AppSettings.EditTrackingMode == StringTable.ains(1114669486)) {
            return;
        }
        this._query = new QueryRunner(this._connection);
        string _sql = StringTable.ains(1115298186);
        _sql += StringTable.ains(1115301501);
        _sql += StringTable.ains(1115301408);
        this._query.SetSql(_sql);
        this._query.AddParameter(StringTable.ains(1114790771), (object)flag);
        this._query.AddParameter(StringTable.ains(1115298206), (object)user);
        this._query.AddParameter(StringTable.ains(1114748287), (object)note);
        DataTable _result = null;
        this._query.Query(StringTable.ains(1114678444), ref _result, true);
    }

    /// <summary>
    /// Same as SaveRecordLog with different SQL fragments.
    /// </summary>
    public void SaveRecordLogAlt(string id, string flag, string user, string note)
    {
        if (AppSettings.EditTrackingMode == StringTable.ains(1114669486)) {
            return;
        }
        this._query = new QueryRunner(this._connection);
        string _sql = StringTable.ains(1115301535);
        _sql += StringTable.ains(1115301699);
        _sql += StringTable.ains(1115301687);
        this._query.SetSql(_sql);
        this._query.AddParameter(StringTable.ains(1114790771), (object)flag);
        this._query.AddParameter(StringTable.ains(1115298206), (object)user);
        this._query.AddParameter(StringTable.ains(1114748287), (object)note);
        DataTable _result = null;
        this._query.Query(StringTable.ains(1114678444), ref _result, true);
    }

    /// <summary>
    /// Returns a lock message when IsLocked reports a lock. Otherwise it returns a message naming
    /// user and time for the first row of table whose flag is set. The result is empty when
    /// tracking is off, the query fails or no row is flagged.
    /// </summary>
    public string GetDuplicateMessage(string id, string table, string third, string fourth)
    {
        string _message = string.Empty;
        this._query = new QueryRunner(this._connection);
        if (AppSettings.EditTrackingMode == StringTable.ains(1114669486)) {
            return _message;
        }
        // IsLocked replaces _query with its own runner, so the statement below runs on that runner
        // rather than the one created above.
        if (this.IsLocked()) {
            _message = StringTable.ains(1115301863);
        }
        else {
            string _sql = StringTable.ains(1115300964) + table + StringTable.ains(1115300899);
            this._query.SetSql(_sql);
            this._query.AddParameter(StringTable.ains(1114698231), (object)id);
            DataTable _table = null;
            if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
                return _message;
            }
            foreach (DataRow _row in _table.Rows) {
                bool _flag = ValueConverter.ToBool(_row[StringTable.ains(1115301115)]);
                string _user = ValueConverter.ToText(_row[StringTable.ains(1114865135)]);
                string _time = ValueConverter.ToText(_row[StringTable.ains(1114865031)]);
                if (_flag) {
                    _message = StringTable.ains(1115301103) + id + StringTable.ains(1115301015) + _user + StringTable.ains(1115301242) + _time + StringTable.ains(1115294856);
                    break;
                }
            }
        }
        return _message;
    }

    /// <summary>
    /// Reads three cached settings. Unless locked, it builds a message when the flag setting equals
    /// a StringTable entry; the lock message takes precedence.
    /// </summary>
    public string GetPrintMessage(string first, string second)
    {
        string _message = string.Empty;
        if (AppSettings.EditTrackingMode == StringTable.ains(1114669486)) {
            return _message;
        }
        string _flag = AppSettingsCache.GetValue2(StringTable.ains(1115301225));
        string _user = AppSettingsCache.GetValue2(StringTable.ains(1115301136));
        string _time = AppSettingsCache.GetValue2(StringTable.ains(1115301177));
        if (this.IsLocked()) {
            _message = StringTable.ains(1115301863);
        }
        else if (_flag.Equals(StringTable.ains(1114680445))) {
            _message = StringTable.ains(1115301166) + _user + StringTable.ains(1115301242) + _time + StringTable.ains(1115294856);
        }
        return _message;
    }

    /// <summary>
    /// Same check with different settings keys and message text, and no lock check.
    /// </summary>
    public string GetPrintMessageAlt(string first, string second)
    {
        string _message = string.Empty;
        if (AppSettings.EditTrackingMode == StringTable.ains(1114669486)) {
            return _message;
        }
        string _flag = AppSettingsCache.GetValue2(StringTable.ains(1115301258));
        string _user = AppSettingsCache.GetValue2(StringTable.ains(1115301298));
        string _time = AppSettingsCache.GetValue2(StringTable.ains(1115300444));
        if (_flag.Equals(StringTable.ains(1114680445))) {
            _message = StringTable.ains(1115300418) + _user + StringTable.ains(1115301242) + _time + StringTable.ains(1115294856);
        }
        return _message;
    }

    /// <summary>
    /// True when any row's value equals a StringTable entry. A failed query counts as not locked.
    /// </summary>
    private bool IsLocked()
    {
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115300402));
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return false;
        }
        foreach (DataRow _row in _table.Rows) {
            if (ValueConverter.ToText(_row[StringTable.ains(1114741623)]) == StringTable.ains(1114680445)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Runs under its own table name and reports the first row whose value is above zero. The
    /// double is formatted with ToString, which follows the current culture.
    /// </summary>
    public string GetPositiveAmountMessage()
    {
        string _message = string.Empty;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115300588));
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1115033158), ref _table, true) > 0) {
            return _message;
        }
        foreach (DataRow _row in _table.Rows) {
            double _value = ValueConverter.ToDouble(_row[StringTable.ains(1115300848)]);
            if (_value > 0d) {
                _message = StringTable.ains(1115300833) + _value.ToString() + StringTable.ains(1115300036);
                return _message;
            }
        }
        return _message;
    }

    #endregion

    #region --> Codes

    /// <summary>
    /// The first row's column for code, or empty on failure or no rows.
    /// </summary>
    public string GetNameByCode(string code)
    {
        DataTable _table;
        string _value = string.Empty;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115299969));
        this._query.AddParameter(StringTable.ains(1114794049), (object)code);
        _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _value;
        }
        if (_table.Rows.Count > 0) {
            _value = ValueConverter.ToText(_table.Rows[0][StringTable.ains(1114681232)]);
        }
        return _value;
    }

    /// <summary>
    /// Same lookup, reading a description column.
    /// </summary>
    public string GetDescriptionByCode(string code)
    {
        DataTable _table;
        string _value = string.Empty;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115300175));
        this._query.AddParameter(StringTable.ains(1114794049), (object)code);
        _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _value;
        }
        if (_table.Rows.Count > 0) {
            _value = ValueConverter.ToText(_table.Rows[0][StringTable.ains(1114839700)]);
        }
        return _value;
    }

    /// <summary>
    /// Same lookup, reading an integer column; 0 when nothing is found.
    /// </summary>
    public int GetCountByCode(string code)
    {
        DataTable _table;
        int _value = 0;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115300148));
        this._query.AddParameter(StringTable.ains(1114794049), (object)code);
        _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _value;
        }
        if (_table.Rows.Count > 0) {
            _value = ValueConverter.ToInt(_table.Rows[0][StringTable.ains(1114839554)]);
        }
        return _value;
    }

    /// <summary>
    /// Warns when the profit (price minus cost) is below a minimum margin: MinimumMarginPercent of
    /// cost, rounded to MoneyRoundingDecimals. Cost 200 at 15 percent gives a margin of 30, so
    /// price 225 yields profit 25 and a message, while price 230 yields exactly 30 and none. isSale
    /// picks which message text is used.
    /// </summary>
    public string GetThresholdMessage(decimal price, decimal cost, bool isSale)
    {
        decimal _percent = AppSettings.MinimumMarginPercent;
        string _message = string.Empty;
        decimal _margin = cost * _percent / new decimal(100);
        _margin = Math.Round(_margin, AppSettings.MoneyRoundingDecimals);
        if (price - cost < _margin) {
            if (isSale) {
                _message = StringTable.ains(1115300248);
            }
            else {
                _message = StringTable.ains(1115303424);
            }
        }
        return _message;
    }

    /// <summary>
    /// True when the query returns any row for id.
    /// </summary>
    public bool HasRecordsFor(string id)
    {
        DataTable _table;
        bool _ret = false;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115303657));
        this._query.AddParameter(StringTable.ains(1114744429), (object)id);
        _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return false;
        }
        if (_table.Rows.Count > 0) {
            _ret = true;
        }
        return _ret;
    }

    /// <summary>
    /// The first row's amount, or zero otherwise.
    /// </summary>
    public decimal GetAmountByCode(string code)
    {
        DataTable _table;
        decimal _value = decimal.Zero;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115303593));
        this._query.AddParameter(StringTable.ains(1114794049), (object)code);
        _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _value;
        }
        if (_table.Rows.Count > 0) {
            _value = ValueConverter.ToDecimal(_table.Rows[0][StringTable.ains(1115293497)]);
        }
        return _value;
    }

    /// <summary>
    /// Maps text one character at a time through a query and concatenates the results. A character
    /// with no row reuses the previous character's mapping, or empty for the first character. A
    /// failed query returns the part built so far, and an empty text returns empty.
    /// </summary>
    public string BuildCodeFromChars(string text)
    {
        string _result = string.Empty;
        string _part = string.Empty;
        this._query = new QueryRunner(this._connection);
        DataTable _table;
        for (int _i = 0; _i < text.Length; _i++) {
            this._query.SetSql(StringTable.ains(1115303699));
            this._query.AddParameter(StringTable.ains(1114794049), (object)text[_i]);
            _table = null;
            if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
                return _result;
            }
            if (_table.Rows.Count > 0) {
                _part = ValueConverter.ToText(_table.Rows[0][StringTable.ains(1114849252)]);
            }
            // This check comes after the lookup, so a character equal to the StringTable entry is
            // kept as is, overriding any mapped value.
            if (text[_i].ToString().Equals(StringTable.ains(1114675228))) {
                _part = text[_i].ToString();
            }
            _result += _part;
        }
        return _result;
    }

    /// <summary>
    /// table is placed into the SQL text. Each row overwrites the value, so the last row returned
    /// is the result.
    /// </summary>
    public string GetFirstCodeFor(string id, string table)
    {
        string _value = string.Empty;
        this._query = new QueryRunner(this._connection);
        string _sql = StringTable.ains(1115303264) + table + StringTable.ains(1115303182);
        this._query.SetSql(_sql);
        this._query.AddParameter(StringTable.ains(1114744429), (object)id);
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _value;
        }
        foreach (DataRow _row in _table.Rows) {
            _value = ValueConverter.ToText(_row[StringTable.ains(1115303207)]);
        }
        return _value;
    }

    /// <summary>
    /// Each row overwrites the value, so the last row returned is the result; empty when there are
    /// none.
    /// </summary>
    public string GetLastNameFor(string id)
    {
        string _value = string.Empty;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115303368));
        this._query.AddParameter(StringTable.ains(1114744429), (object)id);
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _value;
        }
        foreach (DataRow _row in _table.Rows) {
            _value = ValueConverter.ToText(_row[StringTable.ains(1115303301)]);
        }
        return _value;
    }

    /// <summary>
    /// Warns about entries in an earlier year. It runs only when BackdateWarningMode equals a
    /// StringTable entry and date's year is before the current year. With a closing row, a date
    /// before the closing date produces a message; with none, the start of CumulativeYear and
    /// CumulativeMonth is the limit.
    /// </summary>
    public string BuildYearWarning(DateTime date)
    {
        string _message = string.Empty;
        string _year;
        int _count;
        DataTable _table;
        DateTime _closing = default(DateTime);
        DateTime _now = DateTime.Now;
        if (!AppSettings.BackdateWarningMode.Equals(StringTable.ains(1114680445))) {
            return _message;
        }
        if (date.Year >= _now.Year) {
            return _message;
        }
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115303350));
        _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _message;
        }
        _count = 0;
        foreach (DataRow _row in _table.Rows) {
            // Only the first row is used, and _count records whether a closing date was found at
            // all.
            _closing = ValueConverter.ToDateTime(_row[StringTable.ains(1114679850)]);
            _count++;
            break;
        }
        _year = date.Year.ToString();
        if (_count > 0) {
            if (date < _closing) {
                int _previous = _closing.Year - 1;
                // With the closing date in year Y and date in year Y - 3, the gap of 3 exceeds 1,
                // so the message names Y - 1 and the date's year. A gap of 0 or 1 names the date's
                // year twice.
                if (_closing.Year - date.Year > 1) {
                    _message = StringTable.ains(1115302507) + _previous.ToString() + StringTable.ains(1115302438) + _year + StringTable.ains(1114684911) + _previous.ToString() + StringTable.ains(1114670870);
                }
                else {
                    _message = StringTable.ains(1115302637) + _year + StringTable.ains(1115302438) + _year + StringTable.ains(1114670870);
                }
            }
        }
        else {
            // No closing row: the threshold is the first day of the configured cumulative month.
            DateTime _start = new DateTime(AppSettings.CumulativeYear, AppSettings.CumulativeMonth, 1);
            if (date < _start) {
                _message = StringTable.ains(1115302637) + _year + StringTable.ains(1115302438) + _year + StringTable.ains(1114670870);
            }
        }
        return _message;
    }

    /// <summary>
    /// The last row's value wins. An empty result returns empty before the loop.
    /// </summary>
    public string GetFirstNameFor(string code)
    {
        string _value = string.Empty;
        this._query = new QueryRunner(this._connection);
        this._query.SetSql(StringTable.ains(1115302564));
        this._query.AddParameter(StringTable.ains(1114794049), (object)code);
        DataTable _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _value;
        }
        if (_table.Rows.Count <= 0) {
            return _value;
        }
        foreach (DataRow _row in _table.Rows) {
            _value = ValueConverter.ToText(_row[StringTable.ains(1114654508)]);
        }
        return _value;
    }

    /// <summary>
    /// Returns true when the query fails or finds no matching row, and false when a row exists for
    /// docType and docNo. The filter placed into the SQL is built from two DocumentTypes values.
    /// </summary>
    public bool HasDuplicateCode(string docType, string docNo)
    {
        bool _ok = true;
        DataTable _table;
        string _filter = StringTable.ains(1114670149) + DocumentTypes.afzf + StringTable.ains(1115302673) + DocumentTypes.afze + StringTable.ains(1114670149);
        this._query = new QueryRunner(this._connection);
        string _sql = StringTable.ains(1115302667) + _filter + StringTable.ains(1115302811);
        this._query.SetSql(_sql);
        this._query.AddParameter(StringTable.ains(1115292103), (object)docType);
        this._query.AddParameter(StringTable.ains(1115292151), (object)docNo);
        _table = null;
        if (this._query.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _ok;
        }
        if (_table.Rows.Count <= 0) {
            return _ok;
        }
        _ok = false;
        return _ok;
    }

    #endregion

    #region --> Tax allocation

    /// <summary>
    /// Runs on the caller's runner and returns the first row's balance, or zero on failure or no
    /// rows.
    /// </summary>
    private static decimal GetOpeningBalance(string account, QueryRunner runner)
    {
        decimal _value = decimal.Zero;
        runner.SetSql(StringTable.ains(1115303889));
        runner.AddParameter(StringTable.ains(1115341301), (object)account);
        DataTable _table = null;
        if (runner.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _value;
        }
        if (_table != null && _table.Rows.Count > 0) {
            _value = ValueConverter.ToDecimal(_table.Rows[0][StringTable.ains(1114887296)]);
        }
        _table = null;
        return _value;
    }

    /// <summary>
    /// Same as GetOpeningBalance with different SQL.
    /// </summary>
    private static decimal GetOpeningBalanceAlt(string account, QueryRunner runner)
    {
        decimal _value = decimal.Zero;
        runner.SetSql(StringTable.ains(1115303131));
        runner.AddParameter(StringTable.ains(1115341301), (object)account);
        DataTable _table = null;
        if (runner.Query(StringTable.ains(1114678444), ref _table, true) > 0) {
            return _value;
        }
        if (_table != null && _table.Rows.Count > 0) {
            _value = ValueConverter.ToDecimal(_table.Rows[0][StringTable.ains(1114887296)]);
        }
        _table = null;
        return _value;
    }

    /// <summary>
    /// In one StringTable mode, net is first scaled by a fixed decimal factor and rounded, and the
    /// tax on that base is rounded again. In any other mode the tax is taxPercent of net,
    /// unrounded, so net 180 at 10 percent gives 18.
    /// </summary>
    private static decimal CalculateTax(decimal net, decimal taxPercent, string taxMode)
    {
        if (taxMode == StringTable.ains(1114922723)) {
            decimal _base = Math.Round(new decimal(1319807659, -1191755218, 496925995, false, (byte)28) * net, AppSettings.MoneyRoundingDecimals);
            return Math.Round(taxPercent / new decimal(100) * _base, AppSettings.MoneyRoundingDecimals);
        }
        return taxPercent / new decimal(100) * net;
    }

    /// <summary>
    /// Adds a balance row for account only when balances has none. The row's amount is opening plus
    /// all previousBalances amounts for the account, and its used value starts at 0: opening 100
    /// with previous rows of 20 and 30 gives 150. A second call for the same account finds the row
    /// and adds nothing.
    /// </summary>
    private static void AddMissingBalance(DataTable balances, DataTable previousBalances, string account, decimal opening)
    {
        string _filter = StringTable.ains(1115303012) + account + StringTable.ains(1114670149);
        DataRow[] _existing = balances.Select(_filter);
        if (_existing.Length == 0) {
            DataRow[] _previous = previousBalances.Select(_filter);
            decimal _sum = decimal.Zero;
            foreach (DataRow _row in _previous) {
                _sum += ValueConverter.ToDecimal(_row[StringTable.ains(1115302935)]);
            }
            DataRow _new = balances.NewRow();
            _new[StringTable.ains(1115326819)] = account;
            _new[StringTable.ains(1115302935)] = opening + _sum;
            _new[StringTable.ains(1115326738)] = 0;
            balances.Rows.Add(_new);
        }
    }

    /// <summary>
    /// Allocates each line's amount against its account balance. The first pass gives each account
    /// on a qualifying line a balance row. The second pass spends lines in order, so earlier lines
    /// take balance first. Lines of two kinds are skipped in both passes, and a null lines table
    /// does nothing.
    /// </summary>
    public static void ApplyTaxAllocation(DataTable lines, ref DataTable balances, DataTable previousBalances, decimal discountPercent, decimal taxPercent, QueryRunner runner, string taxMode)
    {
        string _kind;
        string _account;
        if (lines == null) {
            return;
        }
        foreach (DataRow _line in lines.Rows) {
            _kind = ValueConverter.ToText(_line[StringTable.ains(1114638846)]);
            if (!_kind.Equals(StringTable.ains(1115302977)) && !_kind.Equals(StringTable.ains(1114641560))) {
                _account = ValueConverter.ToText(_line[StringTable.ains(1115303027)]);
                decimal _opening = GetOpeningBalance(_account, runner);
                AddMissingBalance(balances, previousBalances, _account, _opening);
            }
        }
        foreach (DataRow _line in lines.Rows) {
            _kind = ValueConverter.ToText(_line[StringTable.ains(1114638846)]);
            if (!_kind.Equals(StringTable.ains(1115302977)) && !_kind.Equals(StringTable.ains(1114641560))) {
                _account = ValueConverter.ToText(_line[StringTable.ains(1115303027)]);
                ValueConverter.ToDecimal(_line[StringTable.ains(1115302968)]);
                decimal _paid = ValueConverter.ToDecimal(_line[StringTable.ains(1115302952)]);
                decimal _total = ValueConverter.ToDecimal(_line[StringTable.ains(1114637804)]);
                // Discount is a percentage of total: total 200 at 10 percent gives net 180. With
                // 10 percent tax outside the special mode, the tax is 18 and the amount 198.
                decimal _net = _total - discountPercent / new decimal(100) * _total;
                decimal _tax = CalculateTax(_net, taxPercent, taxMode);
                decimal _amount = _total - discountPercent / new decimal(100) * _total + _tax;
                foreach (DataRow _balance in balances.Select(StringTable.ains(1115303012) + _account + StringTable.ains(1114670149))) {
                    decimal _limit;
                    // Lines of this kind may spend their paid amount on top of the balance, so the
                    // limit grows by paid.
                    if (_kind.Equals(StringTable.ains(1114642200))) {
                        _limit = ValueConverter.ToDecimal(_balance[StringTable.ains(1115302935)]) + _paid;
                    }
                    else {
                        _limit = ValueConverter.ToDecimal(_balance[StringTable.ains(1115302935)]);
                    }
                    decimal _used = ValueConverter.ToDecimal(_balance[StringTable.ains(1115326738)]);
                    if (_amount > _limit - _used) {
                        _line[StringTable.ains(1115302968)] = _limit - _used;
                        _balance[StringTable.ains(1115326738)] = _limit - _paid;
                    }
                    else {
                        _line[StringTable.ains(1115302968)] = _amount;
                        _balance[StringTable.ains(1115326738)] = _used + _amount - _paid;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same allocation with a different balance query and different line columns. With
    /// includeReturns, lines of the return kind are first rewritten in the caller's table to the
    /// kind that adds paid to the limit, so the second pass treats them as that kind.
    /// </summary>
    public static void ApplyTaxAllocationAlt(DataTable lines, ref DataTable balances, DataTable previousBalances, decimal discountPercent, decimal taxPercent, QueryRunner runner, string reserved, string taxMode, bool includeReturns)
    {
        string _kind;
        string _account;
        if (lines == null) {
            return;
        }
        foreach (DataRow _line in lines.Rows) {
            _kind = ValueConverter.ToText(_line[StringTable.ains(1114638846)]);
            if (!_kind.Equals(StringTable.ains(1115302977)) && (!_kind.Equals(StringTable.ains(1114641560)) || includeReturns)) {
                if (includeReturns && _kind.Equals(StringTable.ains(1114641560))) {
                    _line[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
                }
                _kind = ValueConverter.ToText(_line[StringTable.ains(1114638846)]);
                _account = ValueConverter.ToText(_line[StringTable.ains(1115303027)]);
                decimal _opening = GetOpeningBalanceAlt(_account, runner);
                AddMissingBalance(balances, previousBalances, _account, _opening);
            }
        }
        foreach (DataRow _line in lines.Rows) {
            _kind = ValueConverter.ToText(_line[StringTable.ains(1114638846)]);
            // Lines rewritten by includeReturns no longer carry the return kind, so only return
            // lines left unrewritten are skipped here.
            if (!_kind.Equals(StringTable.ains(1115302977)) && !_kind.Equals(StringTable.ains(1114641560))) {
                _account = ValueConverter.ToText(_line[StringTable.ains(1115303027)]);
                ValueConverter.ToDecimal(_line[StringTable.ains(1115303243)]);
                decimal _paid = ValueConverter.ToDecimal(_line[StringTable.ains(1115303292)]);
                decimal _total = ValueConverter.ToDecimal(_line[StringTable.ains(1114637804)]);
                decimal _net = _total - discountPercent / new decimal(100) * _total;
                decimal _tax = CalculateTax(_net, taxPercent, taxMode);
                decimal _amount = _total - discountPercent / new decimal(100) * _total + _tax;
                foreach (DataRow _balance in balances.Select(StringTable.ains(1115303012) + _account + StringTable.ains(1114670149))) {
                    decimal _limit;
                    if (_kind.Equals(StringTable.ains(1114642200))) {
                        _limit = ValueConverter.ToDecimal(_balance[StringTable.ains(1115302935)]) + _paid;
                    }
                    else {
                        _limit = ValueConverter.ToDecimal(_balance[StringTable.ains(1115302935)]);
                    }
                    decimal _used = ValueConverter.ToDecimal(_balance[StringTable.ains(1115326738)]);
                    if (_amount > _limit - _used) {
                        _line[StringTable.ains(1115303243)] = _limit - _used;
                        _balance[StringTable.ains(1115326738)] = _limit - _paid;
                    }
                    else {
                        _line[StringTable.ains(1115303243)] = _amount;
                        _balance[StringTable.ains(1115326738)] = _used + _amount - _paid;
                    }
                }
            }
        }
    }

    #endregion
}
