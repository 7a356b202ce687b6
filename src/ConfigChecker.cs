using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

/// <summary>
/// Reads data from the head-office service and copies it into the local database. The query text
/// and its parameters go out as a RequestBuilder request; the reply is the encrypted data set of
/// the rows (first table) and of the changes (second table, when the service sends one). The copy
/// replaces a local table, or merges the rows on their key columns.
/// </summary>
internal sealed class ConfigChecker
{
    private readonly DatabaseConnection connection;
    private string commandText = string.Empty;
    private readonly List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();

    /// <summary>A reader that copies into the main database (ConfigValues.Session).</summary>
    public ConfigChecker()
    {
    }

    public ConfigChecker(DatabaseConnection connection)
    {
        this.connection = connection;
    }

    #region Building the request

    /// <summary>Starts a query; the parameters are kept until gbb.</summary>
    public void gba(string query)
    {
        this.commandText = query ?? string.Empty;
    }

    /// <summary>Drops the parameters.</summary>
    public void gbb()
    {
        this.parameters.Clear();
    }

    public void gba(string name, object value)
    {
        this.parameters.Add(new KeyValuePair<string, object>(name, value));
    }

    public void SetCommandText(string query) { gba(query); }
    public void ClearParameters() { gbb(); }
    public void AddParameter(string name, object value) { gba(name, value); }

    public void Reset()
    {
        this.commandText = string.Empty;
        gbb();
    }

    #endregion

    #region Reading

    /// <summary>
    /// Runs the query on the service. Returns 0 with the rows and the changes (an empty copy of
    /// the rows' columns when the service sent none), or 1 with the reason in error.
    /// </summary>
    public int gba(out DataTable rows, out DataTable changes, out string error)
    {
        rows = null;
        changes = null;

        RequestBuilder builder = new RequestBuilder(StringTable.Get(1114741148));
        builder.nol(this.commandText);
        foreach (KeyValuePair<string, object> parameter in this.parameters)
        {
            builder.nom(parameter.Key, parameter.Value);
        }
        builder.nol(string.Empty, string.Empty, this.commandText, string.Empty, string.Empty);

        string reply;
        ServiceClient client = new ServiceClient();
        if (client.RequestAuthorization(builder.auxc(), StringTable.Get(1114743578), out reply) != 0)
        {
            error = reply;
            return 1;
        }

        try
        {
            SymmetricCipher cipher = new SymmetricCipher();
            cipher.SetKeyText(StartupHelper.SettingNine);
            cipher.SetInputText(StringTable.Get(1114744978));
            cipher.SetKeySizeValue(256);
            DataSet data = JsonConvert.DeserializeObject<DataSet>(cipher.DecryptText(reply, false));
            if (data == null || data.Tables.Count == 0)
            {
                error = reply;
                return 1;
            }
            rows = data.Tables[0];
            changes = data.Tables.Count > 1 ? data.Tables[1] : rows.Clone();
        }
        catch (Exception ex)
        {
            error = ex.Message;
            return 1;
        }
        error = string.Empty;
        return 0;
    }

    public int Execute(out DataTable rows, out DataTable changes, out string error) { return gba(out rows, out changes, out error); }

    #endregion

    #region Copying into the local database

    /// <summary>Replaces every row of the local table with the rows the query reads.</summary>
    public int gba(string query, string table, out string error)
    {
        return Copy(query, table, new string[0], out error);
    }

    /// <summary>
    /// Reads the rows and queues their merge on the key column into writer (a new writer on this
    /// reader's database when null); with commit the writer is committed at once. The rows and the
    /// changes are handed back.
    /// </summary>
    public int gba(ref RecordWriter3 writer, string query, string table, string keyColumn, bool commit, out DataTable rows, out DataTable changes, out string error)
    {
        return Queue(ref writer, query, table, new string[] { keyColumn }, commit, out rows, out changes, out error);
    }

    /// <summary>The startup copy of one table, merged on its key column.</summary>
    public int CheckTable(string table, string keyColumn, out string message)
    {
        Reset();
        return CopySettings(table, table, keyColumn, out message);
    }

    /// <summary>The startup copy of one table; with replaceAll (or no key) its rows are replaced.</summary>
    public int CheckTable(string table, string keyColumn, bool replaceAll, out string message)
    {
        Reset();
        return Copy(table, table, replaceAll || string.IsNullOrEmpty(keyColumn) ? new string[0] : new string[] { keyColumn }, out message);
    }

    /// <summary>Copies the settings the query reads (with the parameters set) into the local table.</summary>
    public int CopySettings(string query, string table, string keyColumn, out string message)
    {
        return Copy(query, table, new string[] { keyColumn }, out message);
    }

    /// <summary>The same on two key columns; with replaceAll the table's rows are replaced instead.</summary>
    public int CopySettings(string query, string table, string keyColumn1, string keyColumn2, bool replaceAll, out string message)
    {
        return Copy(query, table, replaceAll ? new string[0] : new string[] { keyColumn1, keyColumn2 }, out message);
    }

    private int Copy(string query, string table, string[] keyColumns, out string error)
    {
        RecordWriter3 writer = null;
        DataTable rows;
        DataTable changes;
        return Queue(ref writer, query, table, keyColumns, true, out rows, out changes, out error);
    }

    private int Queue(ref RecordWriter3 writer, string query, string table, string[] keyColumns, bool commit, out DataTable rows, out DataTable changes, out string error)
    {
        gba(query);
        if (gba(out rows, out changes, out error) != 0)
        {
            return 1;
        }

        if (writer == null)
        {
            writer = new RecordWriter3(this.connection);
        }
        if (keyColumns.Length == 0)
        {
            writer.Begin(RecordWriter3.BatchAction.Delete, table);
            writer.EndCommand();
        }
        foreach (DataRow row in rows.Rows)
        {
            writer.Begin(keyColumns.Length == 0 ? RecordWriter3.BatchAction.Insert : RecordWriter3.BatchAction.Upsert, table);
            foreach (DataColumn column in rows.Columns)
            {
                // The key columns go in as the merge's conditions only.
                if (Array.IndexOf(keyColumns, column.ColumnName) < 0)
                {
                    writer.SetValue(column.ColumnName, row[column]);
                }
            }
            foreach (string key in keyColumns)
            {
                writer.AddWhere(key, "=", row[key], string.Empty);
            }
            writer.EndCommand();
        }
        return commit ? writer.Commit(out error) : 0;
    }

    /// <summary>
    /// Notes one changed value in the changes table: a new row with the value in the column (the
    /// column is added when the table has none of that name).
    /// </summary>
    public static void auow(DataTable changes, string column, string value)
    {
        if (changes == null || string.IsNullOrEmpty(column))
        {
            return;
        }
        if (!changes.Columns.Contains(column))
        {
            changes.Columns.Add(column);
        }
        DataRow row = changes.NewRow();
        row[column] = value;
        changes.Rows.Add(row);
    }

    #endregion
}
