/*
 * Runs lookups and script steps against one database connection, which is shared by a FilterState,
 * a QueryRunner and a ScriptRunner. The FilterState passed in replaces the field's default
 * instance, and the ScriptRunner receives that same instance. Every method except RecordExists
 * returns an error message, empty on success, and puts a numeric code in an out parameter.
 * RecordExists returns a bool.
 */
using System;
using System.Data;

internal sealed class DataLookup
{
    private DatabaseConnection connection;
    private ScriptRunner scriptRunner;
    private QueryRunner queryRunner;
    private FilterState filter = new FilterState();

    public DataLookup(DatabaseConnection connIn, FilterState filterIn)
    {
        this.filter = filterIn;
        this.connection = connIn;

        this.queryRunner = new QueryRunner(this.connection);
        this.scriptRunner = new ScriptRunner(this.filter, this.connection);
    }

    /// <summary>
    /// The table and column names are concatenated into the command text, and only value is passed
    /// as a parameter. A failed Execute returns false. Each row overwrites the count in turn, so
    /// only the last row decides the result; no rows leaves the count at 0 and returns false.
    /// </summary>
    public bool RecordExists(String column, String table, String value)
    {
        bool rslt = false;
        int jml;
        string q;
        DataTable dt;
        string msg = string.Empty;

        q = StringTable.ains(1114748493) + table + StringTable.ains(1115396006) + column + StringTable.ains(1114674174) + table + StringTable.ains(1114748441) + table;

        dt = null;

        this.filter.SetCommand(q);
        this.filter.AddParameter(StringTable.ains(1114678356), value);

        if (this.filter.Execute(out dt, out msg) != 0)
        {
            return rslt;
        }

        jml = 0;
        foreach (DataRow dr in dt.Rows)
        {
            jml = ValueConverter.ToInt(dr[StringTable.ains(1114679962)]);
        }
        if (jml > 0)
        {
            rslt = true;
        }
        return (rslt);
    }

    /// <summary>
    /// Setup keeps a fixed order: ResetCommand, the procedure command, both bound values, then
    /// EndCommand before Execute. A nonzero CheckTable result puts a message into strRslt but does
    /// not stop the call. code takes Execute's result, and a nonzero code replaces the text with
    /// Execute's message.
    /// </summary>
    public string ReadValue(String name, String key, out int code)
    {
        string command = StringTable.ains(1115395199);
        string msg = string.Empty;
        string strRslt = string.Empty;

        code = 0;
        if (this.filter.CheckTable(StringTable.ains(1115395172)) != 0)
        {
            strRslt = command + StringTable.ains(1115400198);
        }

        this.filter.ResetCommand();
        this.filter.SetCommand(FilterState.CommandKind.Procedure, command);
        this.filter.BindValue(StringTable.ains(1115077813), name);
        this.filter.BindValue(StringTable.ains(1115140411), key);
        this.filter.EndCommand();

        code = this.filter.Execute(out msg);
        if (code != 0)
        {
            strRslt = msg;
        }
        return (strRslt);
    }

    /// <summary>
    /// If the query fails, this returns its message with code 1. Otherwise each returned row
    /// triggers one ScriptRunner run using that row's column value. A failed run appends its
    /// message and sets code 2 but does not stop the loop. For example, with three rows where the
    /// second fails, the result is that row's message and code 2. No rows gives an empty string and
    /// code 0.
    /// </summary>
    public string ReadColumnValues(String value, out int code)
    {
        string strRslt;
        int rsltCode;
        string pq;
        string tableName = StringTable.ains(1114681084);
        strRslt = string.Empty;
        string eMsg = string.Empty;
        rsltCode = 0;
        pq = StringTable.ains(1115404711);
        DataTable dt = null;

        this.queryRunner.SetSql(pq);
        this.queryRunner.AddParameter(StringTable.ains(1114749281), value);

        if (this.queryRunner.Query(StringTable.ains(1115394282), ref dt, out eMsg, true) > 0)
        {
            strRslt = tableName + StringTable.ains(1115394276) + eMsg;
            rsltCode = 1;
            code = rsltCode;
            return (strRslt);
        }

        foreach (DataRow rdr in dt.Rows)
        {
            string exp = ValueConverter.ToText(rdr[StringTable.ains(1114644793)]);
            pq = StringTable.ains(1115404182);
            this.scriptRunner.SetAction(ScriptRunner.ActionKind.Begin);
            this.scriptRunner.SetSource(pq, tableName, StringTable.ains(1114681232), exp);
            this.scriptRunner.SetKey(StringTable.ains(1114681084), StringTable.ains(1114681232), StringTable.ains(1114681232));
            if (this.scriptRunner.Run(out eMsg) != 0)
            {
                strRslt += eMsg;
                rsltCode = 2;
            }
        }
        code = rsltCode;
        return (strRslt);
    }

    /// <summary>
    /// Makes a single ScriptRunner run with value as the source argument. On failure it returns the
    /// message with code 2; otherwise it returns an empty string and 0. BuildInsertScript has the
    /// same shape and differs only in its table and key strings.
    /// </summary>
    public string BuildUpdateScript(String value, out int code)
    {
        string tableName = StringTable.ains(1114771233);
        string strRslt = string.Empty;
        string eMsg = string.Empty;
        int rsltCode = 0;
        string pq = StringTable.ains(1115408024);

        this.scriptRunner.SetAction(ScriptRunner.ActionKind.Begin);
        this.scriptRunner.SetSource(pq, tableName, StringTable.ains(1114771203), value);
        this.scriptRunner.SetKey(tableName, StringTable.ains(1114771203), StringTable.ains(1114771203));

        if (this.scriptRunner.Run(out eMsg) != 0)
        {
            strRslt += eMsg;
            rsltCode = 2;
        }
        code = rsltCode;
        return (strRslt);
    }

    public string BuildInsertScript(String value, out int code)
    {
        string tableName = StringTable.ains(1114749089);
        string strRslt = string.Empty;
        string eMsg = string.Empty;
        int rsltCode = 0;
        string pq = StringTable.ains(1115408201);

        this.scriptRunner.SetAction(ScriptRunner.ActionKind.Begin);
        this.scriptRunner.SetSource(pq, tableName, StringTable.ains(1114749264), value);
        this.scriptRunner.SetKey(tableName, StringTable.ains(1114749264), StringTable.ains(1114749264));

        if (this.scriptRunner.Run(out eMsg) != 0)
        {
            strRslt += eMsg;
            rsltCode = 2;
        }
        code = rsltCode;
        return (strRslt);
    }
}
