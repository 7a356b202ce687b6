using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

/// <summary>
/// Builds the request of one service call, the way DataSetExporter does: a data set named by the
/// constructor holding the command name, and one row per statement (table, field, condition,
/// parameter name and value, and the column values set before it). Build serializes and encrypts
/// it for ServiceClient.RequestAuthorization.
/// </summary>
internal sealed class RequestBuilder
{
    private readonly string dataSetName;
    private string command = string.Empty;
    private readonly List<string[]> statements = new List<string[]>();
    private readonly Dictionary<string, object> values = new Dictionary<string, object>();

    public RequestBuilder(string dataSetName)
    {
        this.dataSetName = dataSetName ?? string.Empty;
    }

    /// <summary>The command the service runs.</summary>
    public void nol(string commandName)
    {
        this.command = commandName ?? string.Empty;
    }

    /// <summary>
    /// One statement on a table: the condition with its parameter; the column values set by nom
    /// since the last statement go with it.
    /// </summary>
    public void nol(string table, string field, string condition, string parameterName, string parameterValue)
    {
        this.statements.Add(new string[] { table, field, condition, parameterName, parameterValue, JsonConvert.SerializeObject(this.values) });
        this.values.Clear();
    }

    /// <summary>One statement made of a key and its values only.</summary>
    public void nol(string key, string value1, string value2, string value3)
    {
        this.nol(key, value1, value2, value3, string.Empty);
    }

    /// <summary>Empties the request after it was sent.</summary>
    public void nol()
    {
        this.command = string.Empty;
        this.statements.Clear();
        this.values.Clear();
    }

    /// <summary>A column value of the next statement; an empty name sets none.</summary>
    public void nom(string column, object value)
    {
        if (!string.IsNullOrEmpty(column))
        {
            this.values[column] = value;
        }
    }

    /// <summary>The encrypted request text.</summary>
    public string auxc()
    {
        DataSet dataSet = new DataSet(this.dataSetName);

        DataTable method = new DataTable(StringTable.Get(1114745009));
        method.Columns.Add(StringTable.Get(1114744993));
        method.Rows.Add(this.command);
        dataSet.Tables.Add(method);

        DataTable rows = new DataTable(StringTable.Get(1114745181));
        for (int i = 0; i < 6; i++)
        {
            rows.Columns.Add("c" + i);
        }
        foreach (string[] statement in this.statements)
        {
            rows.Rows.Add(statement);
        }
        dataSet.Tables.Add(rows);

        // The same cipher settings as DataSetExporter, which the service decrypts with.
        SymmetricCipher cipher = new SymmetricCipher();
        cipher.SetKeyText(StartupHelper.SettingNine);
        cipher.SetInputText(StringTable.Get(1114744978));
        cipher.SetKeySizeValue(256);
        return cipher.EncryptText(JsonConvert.SerializeObject(dataSet), false);
    }

    public void AddValue(string commandName) { nol(commandName); }
    public void AddValue(string table, string field, string condition, string parameterName, string parameterValue) { nol(table, field, condition, parameterName, parameterValue); }
    public void AddValue(string key, string value1, string value2, string value3) { nol(key, value1, value2, value3); }
    public void AddValue() { nol(); }
    public void AddWithValue(string column, object value) { nom(column, value); }
    public string Build() { return auxc(); }
}
