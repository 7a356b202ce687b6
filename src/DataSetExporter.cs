using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using System.Runtime;
using System.Threading;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

using System.Data.SQLite;
using System.Drawing;
using Newtonsoft.Json;

using Npgsql;
using NpgsqlTypes;

/// <summary>
/// Builds the request for one remote method call. Add the method table once, add any number of
/// parameter rows, then call SendExport. It encrypts and sends them and returns the result code.
/// </summary>
internal sealed class DataSetExporter
{
    private DataSet dataSet;
    private ArrayList rows;

    public DataSetExporter()
    {
        CreateDataSet();
        rows = new ArrayList();
    }
    /// <summary>
    /// Creates the data set that is sent to the service
    /// </summary>
    private void CreateDataSet()
    {
        dataSet = new DataSet(StringTable.Get(1114744962));
    }
    /// <summary>
    /// Clears the parameter rows
    /// </summary>
    public void ClearRows()
    {
        // Only the pending parameter rows are reset. Tables already added to the data set stay.
        rows = new ArrayList();

    }
    /// <summary>
    /// Adds a parameter row to the data set
    /// </summary>
    /// <param name="name"></param>
    /// <param name="value"></param>
    /// <param name="type"></param>
    public void AddRow(string name, object value, int type)
    {
        //Value class ExportRow is used to pass parameters from logic classes to remote service proxy class.
        ExportRow row = new ExportRow();
        row.Name = name;
        row.Value = value;
        row.Type = type;
        rows.Add(row);
    }

    /// <summary>
    /// Adds a table holding the passed method name to the data set
    /// </summary>
    /// <param name="methodName"></param>
    /// <returns></returns>
    public int AddTable(string methodName)
    {
        int result = -1;
        DataTable table = null;
        table = new DataTable(StringTable.Get(1114745009));
        table.Columns.Add(StringTable.Get(1114744993));

        DataRow row = table.NewRow();

        row[StringTable.Get(1114744993)] = methodName;
        table.Rows.Add(row);

        // Each call adds a table with the same name. A second call on the same exporter throws
        // DuplicateNameException, so use one exporter per method call.
        dataSet.Tables.Add(table);

        return result;
    }

    private string BuildPayload()
    {
        DataTable table = null;

        // Drop any parameter table left by an earlier call. Adding a second table with the same
        // name would throw, so BuildPayload and SendExport can be called again after more rows are
        // added.
        if (dataSet.Tables.IndexOf(StringTable.Get(1114745181)) >= 0)
        {
            dataSet.Tables.Remove(StringTable.Get(1114745181));
        }

        table = new DataTable(StringTable.Get(1114745181));

        table.Columns.Add(StringTable.Get(1114745165));
        table.Columns.Add(StringTable.Get(1114745209));
        table.Columns.Add(StringTable.Get(1114745206));

        // Every row added since the last ClearRows is written, in the order it was added. Name,
        // value and type each go into their own column.
        foreach (ExportRow item in rows)
        {
            DataRow row = table.NewRow();

            row[StringTable.Get(1114745165)] = item.Name;
            row[StringTable.Get(1114745209)] = item.Value;
            row[StringTable.Get(1114745206)] = item.Type;

            table.Rows.Add(row);
        }

        dataSet.Tables.Add(table);

        // The whole data set is serialized, so the method table added by AddTable travels with the
        // parameter table.
        string json = JsonConvert.SerializeObject(dataSet);

        // The cipher settings must match what the receiving service uses to decrypt. Changing
        // padding, input text or the 256 key size breaks the exchange.
        SymmetricCipher cipher = new SymmetricCipher();
        cipher.SetKeyText(StartupHelper.SettingNine);
        cipher.SetInputText(StringTable.Get(1114744978));
        cipher.SetKeySizeValue(256);

        return cipher.EncryptText(json, false);
    }

    /// <summary>
    /// Sends the data set to the service and returns the result code
    /// </summary>
    /// <param name="message"></param>
    /// <returns></returns>
    public int SendExport(out string message)
    {
        ServiceClient client = new ServiceClient();
        string response = string.Empty;
        int result = client.RequestAuthorization(BuildPayload(), StringTable.Get(1114745186), out response);

        // Only a zero code from the transport call means the response body is worth parsing, and
        // the parser then replaces result with the service's own code. Any other code is returned
        // as is, with the raw response text as the message.
        if (result == 0)
        {
            ResponseParser.Parse(response, out result, out message);
        }
        else
        {
            message = response;
        }

        return result;
    }
    /// <summary>
    /// Value class ExportRow is used to pass parameters from logic classes to remote service proxy class.
    /// </summary>
    public struct ExportRow
    {
        public string Name;
        public object Value;
        public int Type;
    }
}
internal sealed class AppSettingsCache
{
    private NpgsqlConnection connection;
    private Thread workerThread;
    private string connectionString = string.Empty;

    /// <summary>
    /// Only this constructor registers the object as the shared instance. The parameterless one
    /// leaves GetInstance returning whatever was set before, or null.
    /// </summary>
    public AppSettingsCache(string connectionText)
    {
        connectionString = connectionText;
        connection = new NpgsqlConnection(connectionText);

        instance = this;
    }

    public AppSettingsCache()
    {

    }

    private static AppSettingsCache instance = null;

    /// <summary>
    /// These are static, so every instance and every load writes to the same dictionary and images.
    /// </summary>
    public static Dictionary<string, string> Entries = new Dictionary<string, string>();
    public static Image PrimaryImage = null;
    public static Image SecondaryImage = null;
    /// <summary>
    /// The logo the setup forms show and save. SetupForm stores it under the key that ReadEntries
    /// loads into PrimaryImage, so both names hold the same image.
    /// </summary>
    public static Image Logo { get { return PrimaryImage; } set { PrimaryImage = value; } }
    public static AppSettingsCache GetInstance()
    {
        return instance;
    }
    /// <summary>
    /// Loads the parameters in another thread and waits for it
    /// </summary>
    public void LoadSync()
    {
        // The caller blocks on Join until the read finishes, so this runs synchronously despite
        // the separate thread.
        workerThread = new Thread(ReadEntries);
        workerThread.Start();

        workerThread.Join();
    }
    /// <summary>
    /// Aborts the loading thread
    /// </summary>
    public void StopWorker()
    {
        // Any exception is swallowed. This includes the case where LoadSync was never called and
        // there is no thread.
        try
        {
            workerThread.Abort();
        }
        catch (Exception)
        {
        }
    }
    /// <summary>
    /// Reads all parameters through the given connection
    /// </summary>
    /// <param name="database"></param>
    public void LoadEntries(DatabaseConnection database)
    {
        //Read parameter list form one database
        NpgsqlCommand command = new NpgsqlCommand(StringTable.Get(1114753726), database.GetConnection());
        NpgsqlDataReader reader = command.ExecuteReader();

        // Clearing first makes each load replace the earlier set rather than merge with it.
        // Dictionary.Add throws if the query returns the same key twice.
        Entries.Clear();
        while (reader.Read())
        {

            Entries.Add(ValueConverter.ToText(reader.GetValue(0)), ValueConverter.ToText(reader.GetValue(1)));
            //Read each parameter and store values in object
            ApplyEntry(ValueConverter.ToText(reader.GetValue(0)), ValueConverter.ToText(reader.GetValue(1)));

        }
        //Close the reader
        reader.Close();
        reader = null;
    }
    /// <summary>
    /// Stores all database parameters in static dictionary
    /// </summary>
    private void ReadEntries()
    {
        //Open connection
        if (connection.State == ConnectionState.Closed)
        {
            connection.Open();

        }
        //Read parameter list form one database
        NpgsqlCommand command = new NpgsqlCommand(StringTable.Get(1114753870), connection);
        NpgsqlDataReader reader = command.ExecuteReader();

        // Same rule as LoadEntries: the dictionary is emptied, then refilled. A duplicate key
        // throws and stops the load part way.
        Entries.Clear();
        while (reader.Read())
        {

            Entries.Add(ValueConverter.ToText(reader.GetValue(0)), ValueConverter.ToText(reader.GetValue(1)));
            //Read each parameter and store values in object
            ApplyEntry(ValueConverter.ToText(reader.GetValue(0)), ValueConverter.ToText(reader.GetValue(1)));
            //Images 
            if (ValueConverter.ToText(reader.GetValue(0)).Equals(StringTable.Get(1114753800)))
            {
                PrimaryImage = ValueConverter.ToImage(reader.GetValue(2));
            }
            else if (ValueConverter.ToText(reader.GetValue(0)).Equals(StringTable.Get(1114753799)))
            {
                SecondaryImage = ValueConverter.ToImage(reader.GetValue(2));
            }

        }
        //Close the reader
        reader.Close();
        reader = null;
        //Close the connection
        connection.Close();
    }
    /// <summary>
    /// Stores one parameter value in the application settings
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    private void ApplyEntry(string key, string value)
    {
        // Keys not listed here are still kept in Entries but set no application setting. Numeric
        // values use Convert.ToInt32 or invariant-culture decimal parsing, so malformed text
        // throws and stops the calling load. Flags are true only when the value equals one fixed
        // string, and anything else makes them false.
        if (key == StringTable.Get(1114753836))
            AppSettings.IntSetting1 = System.Convert.ToInt32(value);
        else if (key == StringTable.Get(1114754004))
            AppSettings.IntSetting2 = System.Convert.ToInt32(value);
        else if (key == StringTable.Get(1114754042))
            AppSettings.IntSetting3 = System.Convert.ToInt32(value);
        else if (key == StringTable.Get(1114754026))
            AppSettings.IntSetting4 = System.Convert.ToInt32(value);
        else if (key == StringTable.Get(1114753937))
            AppSettings.IntSetting6 = System.Convert.ToInt32(value);
        else if (key == StringTable.Get(1114753927))
            AppSettings.IntSetting8 = System.Convert.ToInt32(value);
        else if (key == StringTable.Get(1114753966))
            AppSettings.IntSetting7 = System.Convert.ToInt32(value);
        else if (key == StringTable.Get(1114753108))
            AppSettings.IntSetting5 = System.Convert.ToInt32(value);
        else if (key == StringTable.Get(1114753144))
            AppSettings.DecimalSetting1 = decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
        else if (key == StringTable.Get(1114753132))
            AppSettings.DecimalSetting2 = decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
        else if (key == StringTable.Get(1114753042))
            AppSettings.Flag3 = value.Equals(StringTable.Get(1114680445));
        else if (key == StringTable.Get(1114753031))
            AppSettings.Flag4 = value.Equals(StringTable.Get(1114680445));
        else if (key == StringTable.Get(1114753061))
            AppSettings.Flag5 = value.Equals(StringTable.Get(1114680445));
        else if (key == StringTable.Get(1114753220))
            AppSettings.Flag6 = value.Equals(StringTable.Get(1114680445));
        else if (key == StringTable.Get(1114753263))
            AppSettings.IntSetting11 = System.Convert.ToInt32(value);
        else if (key == StringTable.Get(1114753174))
            AppSettings.IntSetting12 = System.Convert.ToInt32(value);
        else if (key == StringTable.Get(1114753214))
            AppSettings.YearEndMonth = System.Convert.ToInt32(value);
        else if (key == StringTable.Get(1114753190))
            AppSettings.IntSetting9 = System.Convert.ToInt32(value);
        else if (key == StringTable.Get(1114753356))
            AppSettings.IntSetting10 = System.Convert.ToInt32(value);
        else if (key == StringTable.Get(1114753393))
            AppSettings.TextSetting1 = value;
        else if (key == StringTable.Get(1114753380))
            AppSettings.Flag2 = value.Equals(StringTable.Get(1114680445));
        else if (key == StringTable.Get(1114754585))
            AppSettings.TextSetting7 = value;
        else if (key == StringTable.Get(1114753292))
            AppSettings.TextSetting5 = value;
        else if (key == StringTable.Get(1114753343))
            AppSettings.TextSetting8 = value;
        else if (key == StringTable.Get(1114753326))
            AppSettings.TextSetting9 = value;
        else if (key == StringTable.Get(1114753492))
            AppSettings.TextSetting11 = value;
        else if (key == StringTable.Get(1114753478))
            AppSettings.TextSetting26 = value;
        else if (key == StringTable.Get(1114753515))
            AppSettings.TextSetting23 = value;
        else if (key == StringTable.Get(1114753427))
            AppSettings.TextSetting24 = value;
        else if (key == StringTable.Get(1114753469))
            AppSettings.TextSetting25 = value;
        else if (key == StringTable.Get(1114753442))
            AppSettings.Flag8 = value == StringTable.Get(1114680445);
        else if (key == StringTable.Get(1114756691))
            AppSettings.Flag9 = value == StringTable.Get(1114680445);
        else if (key == StringTable.Get(1114756675))
            AppSettings.Flag10 = value == StringTable.Get(1114680445);
        else if (key == StringTable.Get(1114756723))
            AppSettings.Flag11 = value == StringTable.Get(1114680445);
        else if (key == StringTable.Get(1114756710))
            AppSettings.Flag15 = value == StringTable.Get(1114680445);
        else if (key == StringTable.Get(1114756617))
            AppSettings.Flag12 = value == StringTable.Get(1114680445);
        else if (key == StringTable.Get(1114756670))
            AppSettings.ProLicense = value == StringTable.Get(1114680445);
        else if (key == StringTable.Get(1114756643))
            AppSettings.StandardLicense = value == StringTable.Get(1114680445);
        else if (key == StringTable.Get(1114756808))
            AppSettings.EnterpriseLicense = value == StringTable.Get(1114680445);
        else if (key == StringTable.Get(1114756862))
            AppSettings.Flag13 = value == StringTable.Get(1114680445);
        else if (key == StringTable.Get(1114756835))
            AppSettings.TextSetting18 = value;
        else if (key == StringTable.Get(1114756758))
            AppSettings.TextSetting20 = value;
        else if (key == StringTable.Get(1114756798))
            AppSettings.TextSetting19 = value;
        else if (key == StringTable.Get(1114756770))
            AppSettings.TextSetting32 = value;
        else if (key == StringTable.Get(1114756941))
            AppSettings.TextSetting33 = value;
        else if (key == StringTable.Get(1114756971))
            AppSettings.TextSetting34 = value;
        else if (key == StringTable.Get(1114756887))
            AppSettings.TextSetting12 = value;
        else if (key == StringTable.Get(1114756924))
            AppSettings.TextSetting13 = value;
        else if (key == StringTable.Get(1114756899))
            AppSettings.TextSetting14 = value;
        else if (key == StringTable.Get(1114757065))
            AppSettings.TextSetting35 = value;
        else if (key == StringTable.Get(1114757119))
            AppSettings.TextSetting36 = value;
        else if (key == StringTable.Get(1114757093))
            AppSettings.TextSetting37 = value;
        else if (key == StringTable.Get(1114757003))
            AppSettings.Flag16 = value == StringTable.Get(1114680445);
        else if (key == StringTable.Get(1114757047))
            AppSettings.TextSetting27 = value;
        else if (key == StringTable.Get(1114756187))
            AppSettings.TextSetting28 = value;
        else if (key == StringTable.Get(1114756173))
            AppSettings.TextSetting29 = value;
        else if (key == StringTable.Get(1114756223))
            AppSettings.CurrentMode = value;
        else if (key == StringTable.Get(1114756198))
            AppSettings.TextSetting30 = value;
        else if (key == StringTable.Get(1114756111))
            AppSettings.TextSetting31 = value;
        else if (key == StringTable.Get(1114756129))
            AppSettings.Flag17 = value == StringTable.Get(1114680445);
        else if (key == StringTable.Get(1114756296))
            AppSettings.Flag14 = value == StringTable.Get(1114680445);
        else if (key == StringTable.Get(1114756344))
            AppSettings.IntSetting13 = System.Convert.ToInt32(value);
        else if (key == StringTable.Get(1114756323))
            AppSettings.Flag1 = value == StringTable.Get(1114680445);
        else if (key == StringTable.Get(1114756232))
            AppSettings.TextSetting2 = value;
        else if (key == StringTable.Get(1114756284))
            AppSettings.TextSetting3 = value;
        else if (key == StringTable.Get(1114756263))
            AppSettings.TextSetting4 = value;
        else if (key == StringTable.Get(1114756430))
        {
            // Values other than the two listed leave the posting mode unchanged.
            if (value == StringTable.Get(1114755820))
                AppSettings.CurrentPostingMode = AppSettings.PostingMode.Immediate;
            else if (value == StringTable.Get(1114755815))
                AppSettings.CurrentPostingMode = AppSettings.PostingMode.Deferred;
        }
        else if (key == StringTable.Get(1114756466))
            AppSettings.TextSetting10 = value;
        else if (key == StringTable.Get(1114756455))
            AppSettings.TextSetting38 = value;
        else if (key == StringTable.Get(1114756352))
            AppSettings.IntSetting16 = System.Convert.ToInt32(value);
        else if (key == StringTable.Get(1114756394))
            AppSettings.IntSetting15 = System.Convert.ToInt32(value);
        else if (key == StringTable.Get(1114756563))
            AppSettings.IntSetting14 = System.Convert.ToInt32(value);
        else if (key == StringTable.Get(1114756595))
            AppSettings.TextSetting15 = value;
        else if (key == StringTable.Get(1114756507))
            AppSettings.TextSetting16 = value;
        else if (key == StringTable.Get(1114756483))
            AppSettings.TextSetting6 = value;
        else if (key == StringTable.Get(1114756525))
            AppSettings.Flag7 = value == StringTable.Get(1114680445);
        else if (key == StringTable.Get(1114755656))
            AppSettings.TextSetting22 = value;
        else if (key == StringTable.Get(1114755688))
            AppSettings.DecimalSetting3 = decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
        else if (key == StringTable.Get(1114755602))
            AppSettings.TextSetting39 = value;
        else if (key == StringTable.Get(1114755646))
            AppSettings.TextSetting40 = value;
        else if (key == StringTable.Get(1114755630))
            AppSettings.TextSetting41 = value;
        else if (key == StringTable.Get(1114755803))
            AppSettings.TextSetting17 = value;
        else if (key == StringTable.Get(1114755782))
            AppSettings.TextSetting21 = value;
    }

    /// <summary>
    /// Returns the stored value of a parameter or an empty string.
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static string GetValue2(string key)
    {
        // A missing key gives an empty string, never null.
        string found = string.Empty;
        string result = string.Empty;

        if (Entries.TryGetValue(key, out found))
        {
            result = found;
        }

        return result;
    }
    /// <summary>
    /// Escapes quote characters in the given text.
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static string EscapeQuotes(string text)
    {
        // Walks the text one character at a time and replaces each character equal to the first
        // string with the second, leaving all others as they are. A null text throws.
        int length = 1;
        int index = 0;
        string result = string.Empty;

        for (; text.Length > index; index++)
        {
            string character = text.Substring(index, length);

            if (character.Equals(StringTable.Get(1114670149)))
            {
                result = result + StringTable.Get(1114674021);
            }
            else
            {
                result = result + character;
            }
        }

        return result;
    }
    /// <summary>
    /// Reads the record selected by the lookup key into the application settings.
    /// </summary>
    /// <param name="database"></param>
    public void LoadRecord(DatabaseConnection database)
    {
        // A null lookup key is treated as an empty string before escaping.
        string lookupKey = AppSettings.LookupKey;
        //Read parameter list form one database
        NpgsqlCommand command = new NpgsqlCommand(StringTable.Get(1114755729) + EscapeQuotes(lookupKey ?? string.Empty) + StringTable.Get(1114670149), database.GetConnection());
        NpgsqlDataReader reader = command.ExecuteReader();

        Entries.Clear();
        // If several rows come back, the last one's six columns win. If none come back, the record
        // values keep their earlier contents.
        while (reader.Read())
        {
            AppSettings.RecordValue1 = ValueConverter.ToText(reader.GetValue(0));
            AppSettings.RecordValue2 = ValueConverter.ToText(reader.GetValue(1));
            AppSettings.RecordValue3 = ValueConverter.ToText(reader.GetValue(2));
            AppSettings.RecordValue4 = ValueConverter.ToText(reader.GetValue(3));
            AppSettings.RecordValue5 = ValueConverter.ToText(reader.GetValue(4));
            AppSettings.RecordValue6 = ValueConverter.ToText(reader.GetValue(5));
        }
        //Close the reader
        reader.Close();
        reader = null;
    }
    /// <summary>
    /// Used to calculate next month with the current month range
    /// </summary>
    /// <param name="month"></param>
    /// <param name="endMonth"></param>
    /// <param name="year"></param>
    /// <param name="endYear"></param>
    public static void AdvanceMonth(ref int month, out int endMonth, ref int year, out int endYear)
    {
        int startMonth = 0;
        int lastMonth = 0;
        int startYear = year;
        int lastYear = 0;

        // The year-end month comes from the stored entries. If that entry was never loaded,
        // GetValue2 returns an empty string and Convert.ToInt32 throws a FormatException. Entries
        // must therefore be filled before this runs.
        lastMonth = System.Convert.ToInt32(GetValue2(StringTable.Get(1114753214)));

        // When the fiscal year ends in December it matches the calendar year. The range is then
        // January to December of the given year, whatever the month is.
        if (lastMonth == 12)
        {
            startMonth = 1;

            lastYear = startYear;
        }
        else
        {
            // Otherwise the fiscal year starts the month after the year-end month. Months up to
            // and including the year-end month belong to a year that started in the previous
            // calendar year. For example, year end 6 with month 3 of 2024 gives July 2023 to June
            // 2024. Month 9 of 2024 gives July 2024 to June 2025.
            startMonth = lastMonth + 1;

            if (month <= lastMonth)
            {
                lastYear = startYear;
                startYear--;
            }
            else
            {
                lastYear = startYear + 1;
            }
        }

        // The ref arguments are overwritten on purpose. On return month and year hold the start of
        // the fiscal year, not the values passed in.
        month = startMonth;
        endMonth = lastMonth;
        year = startYear;
        endYear = lastYear;

    }
    /// <summary>
    /// Used to calculate date range for given date. 
    /// </summary>
    /// <param name="date"></param>
    /// <param name="start"></param>
    /// <param name="end"></param>
    public static void GetMonthRange(DateTime date, out DateTime start, out DateTime end)
    {
        System.DateTime rangeStart = System.DateTime.Now;
        System.DateTime rangeEnd = System.DateTime.Now;
        int startMonth = 0;
        int endMonth = 0;
        int month = date.Month;
        int year = date.Year;
        int endYear = 0;

        startMonth = month;
        // startMonth and year come back as the fiscal year start, and endMonth and endYear as its
        // last month.
        AdvanceMonth(ref startMonth, out endMonth, ref year, out endYear);

        rangeStart = new DateTime(year, startMonth, 1);
        rangeEnd = new DateTime(endYear, endMonth, 1);

        // Step to the first day of the following month and back one millisecond, so the end is
        // inclusive. For a June end this gives 30 June 23:59:59.999.
        rangeEnd = rangeEnd.AddMonths(1).AddMilliseconds(-1);

        start = rangeStart;
        end = rangeEnd;
    }
}
