/*
 * Runs a fixed set of database steps whose SQL, table and column names all come from looked-up
 * strings. Two methods count matching records by sending assembled SQL through the filter, one
 * builds and runs a table command on that same filter, and the rest configure the shared script
 * runner and run it. The script runner is built on the same filter object the existence checks use
 * directly. The script-step methods return the collected error text with an out code of 0 on
 * success, 2 when a script run fails and 1 when a row query fails.
 */
using System;
using System.Data;

internal sealed class DataAccess3
{
    private DatabaseConnection database;
    /// <summary>
    /// Shared by every step method; each one sets the action, the source and, for upserts, the key
    /// on it just before calling Run.
    /// </summary>
    private ScriptRunner scriptRunner;
    /// <summary>
    /// Built on the database alone and used only for the row queries in CollectRowValues and
    /// RunFullSave.
    /// </summary>
    private QueryRunner queryRunner;
    /// <summary>
    /// The FilterState made here is replaced by the constructor's argument, so the instance in use
    /// is always the caller's.
    /// </summary>
    private FilterState filter = new FilterState();

    public DataAccess3(DatabaseConnection pConnection, FilterState pFilter)
    {
        filter = pFilter;
        database = pConnection;

        // The runners are built after both fields are assigned, so the script runner receives the
        // caller's filter rather than the field's initial one.
        queryRunner = new QueryRunner(database);
        scriptRunner = new ScriptRunner(filter, database);
    }

    /// <summary>
    /// Doubles each single quote so a value can sit inside a quoted SQL literal: a'b becomes a''b.
    /// Null stays null, and concatenating a null string then adds nothing.
    /// </summary>
    private static string EscapeSql(string pValue)
    {
        return pValue == null ? null : pValue.Replace("'", "''");
    }

    /// <summary>
    /// Returns true only when the query runs without error and the count column read from its
    /// result is above zero.
    /// </summary>
    public bool RecordExists(string pDocNo, string pLocCode, string pPosID)
    {
        bool isHave = false;
        int rowAffected;
        string sqlcom;
        DataTable DT;
        string afftectedrows = string.Empty;
        string locCode = EscapeSql(pLocCode);

        // The location code is spliced in three times and the document number once, both escaped
        // first; the position ID goes in as a bound parameter instead.
        sqlcom = StringTable.ains(1114748493) + locCode + StringTable.ains(1115396006) + EscapeSql(pDocNo) + StringTable.ains(1114674174) + locCode + StringTable.ains(1114748441) + locCode;

        DT = null;
        filter.SetCommand(sqlcom);
        filter.AddParameter(StringTable.ains(1114678356), (object)pPosID);

        // Any non-zero result from Execute yields false, so a failed query gives the same answer
        // as no match.
        if (filter.Execute(out DT, out afftectedrows) != 0)
        {
            return isHave;
        }

        rowAffected = 0;

        // Each row overwrites rowAffected, so only the last row's count decides: rows reading 3
        // then 0 give false, and an empty table leaves it at 0 and also gives false.
        foreach (DataRow dr1 in DT.Rows)
        {
            rowAffected = ValueConverter.ToInt(dr1[StringTable.ains(1114679962)]);
        }

        if (rowAffected > 0)
        {
            isHave = true;
        }

        return isHave;
    }

    /// <summary>
    /// Same test as RecordExists, but the statement has a different tail that uses the location
    /// code twice and binds no position ID. RunFullSave uses it as its gate.
    /// </summary>
    public bool CheckRecordExists(string pDocNo, string pLocCode)
    {
        bool isHave = false;
        int rowAffected;
        string sqlcom;
        DataTable DT;
        string afftectedrows = string.Empty;
        string locCode = EscapeSql(pLocCode);

        sqlcom = StringTable.ains(1114748493) + locCode + StringTable.ains(1115396006) + EscapeSql(pDocNo) + StringTable.ains(1115395150) + locCode;

        DT = null;
        filter.SetCommand(sqlcom);

        if (filter.Execute(out DT, out afftectedrows) != 0)
        {
            return isHave;
        }

        rowAffected = 0;

        // As in RecordExists, the count of the last row wins.
        foreach (DataRow dr1 in DT.Rows)
        {
            rowAffected = ValueConverter.ToInt(dr1[StringTable.ains(1114679962)]);
        }

        if (rowAffected > 0)
        {
            isHave = true;
        }

        return isHave;
    }

    /// <summary>
    /// The return value carries text even when err is 0: if the CheckTable test is non-zero, a message
    /// naming the table is returned. Only a failing table command overwrites it with the error
    /// text.
    /// </summary>
    public string RunQueryWithOutput(string pFirstValue, string pSecondValue, out int err)
    {
        string tableName = StringTable.ains(1115395199);
        string strErr = string.Empty;
        string strRes = string.Empty;

        err = 0;

        // This test never stops the run: whatever it returns, the table command below is still
        // built and executed.
        if (filter.CheckTable(StringTable.ains(1115395172)) != 0)
        {
            strRes = tableName + StringTable.ains(1115400198);
        }

        // gzb with no argument starts a new command. That command is aimed at a table and given
        // two bound values, and EndCommand ends it before gza runs it.
        filter.ResetCommand();
        filter.SetCommand(FilterState.CommandKind.Table, tableName);
        filter.BindValue(StringTable.ains(1115077813), (object)pFirstValue);
        filter.BindValue(StringTable.ains(1115140411), (object)pSecondValue);
        filter.EndCommand();

        // The out code here is Execute's own return value, not the 0, 1 or 2 scheme of the
        // script-step methods.
        err = filter.Execute(out strErr);

        if (err != 0)
        {
            strRes = strErr;
        }

        return strRes;
    }

    /// <summary>
    /// Upserts into one fixed table from a fixed source, keyed on one column named the same on both
    /// sides. It returns empty text and 0 on success, or the runner's message and 2 on failure.
    /// </summary>
    public string RunCheckCommand(out int err)
    {
        string tableName = StringTable.ains(1114746895);
        string strRes = string.Empty;
        string strErr = string.Empty;
        int errCode = 0;
        string posStr = StringTable.ains(1115395226);

        // Action, source and key are set in this order on the shared runner every time before Run.
        scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
        scriptRunner.SetSource(posStr, tableName);
        scriptRunner.SetKey(tableName, StringTable.ains(1114681173), StringTable.ains(1114681173));

        if (scriptRunner.Run(out strErr) != 0)
        {
            // strRes starts empty, so appending here yields exactly the runner's message.
            strRes += strErr;
            errCode = 2;
        }

        err = errCode;
        return strRes;
    }

    /// <summary>
    /// Same shape as RunCheckCommand, with its own table, source text and key column.
    /// </summary>
    public string RunSecondCheck(out int err)
    {
        string tableName = StringTable.ains(1114746918);
        string strRes = string.Empty;
        string strErr = string.Empty;
        int errCode = 0;
        string posStr = StringTable.ains(1115395242);

        scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
        scriptRunner.SetSource(posStr, tableName);
        scriptRunner.SetKey(tableName, StringTable.ains(1114676363), StringTable.ains(1114676363));

        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        err = errCode;
        return strRes;
    }

    /// <summary>
    /// Same shape as RunCheckCommand, with its own table, source text and key column.
    /// </summary>
    public string RunThirdCheck(out int err)
    {
        string tableName = StringTable.ains(1114746930);
        string strRes = string.Empty;
        string strErr = string.Empty;
        int errCode = 0;
        string posStr = StringTable.ains(1115395438);

        scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
        scriptRunner.SetSource(posStr, tableName);
        scriptRunner.SetKey(tableName, StringTable.ains(1114663320), StringTable.ains(1114663320));

        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        err = errCode;
        return strRes;
    }

    /// <summary>
    /// Same shape as RunCheckCommand, with its own table, source text and key column.
    /// </summary>
    public string RunFourthCheck(out int err)
    {
        string tableName = StringTable.ains(1114747082);
        string strRes = string.Empty;
        string strErr = string.Empty;
        int errCode = 0;
        string posStr = StringTable.ains(1115395363);

        scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
        scriptRunner.SetSource(posStr, tableName);
        scriptRunner.SetKey(tableName, StringTable.ains(1114663403), StringTable.ains(1114663403));

        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        err = errCode;
        return strRes;
    }

    /// <summary>
    /// Like RunCheckCommand, but the four-argument SetSource also hands the runner a column name
    /// and pKeyValue alongside the source text.
    /// </summary>
    public string RunNamedCommand(string pKeyValue, out int err)
    {
        string tableName = StringTable.ains(1114743022);
        string strRes = string.Empty;
        string strErr = string.Empty;
        int errCode = 0;
        string posStr = StringTable.ains(1115400403);

        scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
        scriptRunner.SetSource(posStr, tableName, StringTable.ains(1114684745), pKeyValue);
        scriptRunner.SetKey(tableName, StringTable.ains(1114749281), StringTable.ains(1114749281));

        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        err = errCode;
        return strRes;
    }

    /// <summary>
    /// Queries the rows for pKeyValue, then runs one upsert per row. A failed query returns at once
    /// with code 1; a failed upsert only appends its message and sets code 2, and the loop goes on.
    /// </summary>
    public string CollectRowValues(string pKeyValue, out int err)
    {
        string strRes;
        int errCode;
        string posStr;
        string tableName = StringTable.ains(1114681084);

        strRes = string.Empty;
        string strErr = string.Empty;
        errCode = 0;
        posStr = StringTable.ains(1115400455);

        DataTable DT = null;
        queryRunner.SetSql(posStr);
        queryRunner.AddParameter(StringTable.ains(1115404258), (object)pKeyValue);

        // A result above zero means failure; the message is prefixed with the table name and a
        // fixed looked-up text, and no upsert runs.
        if (queryRunner.Query(StringTable.ains(1115394282), ref DT, out strErr, true) > 0)
        {
            strRes = tableName + StringTable.ains(1115394276) + strErr;
            errCode = 1;
            err = errCode;
            return strRes;
        }

        // Example: with three rows where the second upsert fails, the result is the second row's
        // message with code 2, and the third row still runs. With no rows, the result is empty
        // text and 0.
        foreach (DataRow dr1 in DT.Rows)
        {
            // The value read here becomes the key value of the upsert, under the same column name
            // that serves as its key.
            string rowValue = ValueConverter.ToText(dr1[StringTable.ains(1114681232)]);

            posStr = StringTable.ains(1115404182);
            scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
            scriptRunner.SetSource(posStr, tableName, StringTable.ains(1114681232), rowValue);
            scriptRunner.SetKey(tableName, StringTable.ains(1114681232), StringTable.ains(1114681232));

            if (scriptRunner.Run(out strErr) != 0)
            {
                strRes += strErr;
                errCode = 2;
            }
        }

        err = errCode;
        return strRes;
    }

    /// <summary>
    /// Same shape as RunNamedCommand with another table and key column; RunFullSave writes to this
    /// table too, using a different source text.
    /// </summary>
    public string RunDeleteCommand(string pKeyValue, out int err)
    {
        string tableName = StringTable.ains(1114749263);
        string strRes = string.Empty;
        string strErr = string.Empty;
        int errCode = 0;
        string posStr = StringTable.ains(1115403328);

        scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
        scriptRunner.SetSource(posStr, tableName, StringTable.ains(1114684745), pKeyValue);
        scriptRunner.SetKey(tableName, StringTable.ains(1114749296), StringTable.ains(1114749296));

        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        err = errCode;
        return strRes;
    }

    /// <summary>
    /// Same shape as RunNamedCommand; its table and key column are also the first step of
    /// RunFullSave, which uses a different source text.
    /// </summary>
    public string RunInsertCommand(string pKeyValue, out int err)
    {
        string tableName = StringTable.ains(1114747656);
        string strRes = string.Empty;
        string strErr = string.Empty;
        int errCode = 0;
        string posStr = StringTable.ains(1115403441);

        scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
        scriptRunner.SetSource(posStr, tableName, StringTable.ains(1114684745), pKeyValue);
        scriptRunner.SetKey(tableName, StringTable.ains(1114644440), StringTable.ains(1114644440));

        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        err = errCode;
        return strRes;
    }

    /// <summary>
    /// Shares its key column with RunInsertCommand but targets a different table.
    /// </summary>
    public string RunUpdateCommand(string pKeyValue, out int err)
    {
        string tableName = StringTable.ains(1114747848);
        string strRes = string.Empty;
        string strErr = string.Empty;
        int errCode = 0;
        string posStr = StringTable.ains(1115403720);

        scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
        scriptRunner.SetSource(posStr, tableName, StringTable.ains(1114684745), pKeyValue);
        scriptRunner.SetKey(tableName, StringTable.ains(1114644440), StringTable.ains(1114644440));

        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        err = errCode;
        return strRes;
    }

    /// <summary>
    /// Runs six upserts and then the row loop of CollectRowValues, all for pKeyValue, but only when
    /// CheckRecordExists finds its record. Otherwise it returns empty text and 0 and runs nothing.
    /// </summary>
    public string RunFullSave(string pKeyValue, out int err)
    {
        string tableName, posStr;
        string strRes = string.Empty;
        int errCode = 0;

        // The gate is given two fixed strings rather than the caller's key, so it tests the same
        // record on every call.
        if (!CheckRecordExists(StringTable.ains(1114747848), StringTable.ains(1115002902)))
        {
            err = errCode;
            return strRes;
        }

        tableName = string.Empty;
        string strErr = string.Empty;
        errCode = 0;
        strRes = string.Empty;

        // The six steps use the tables and key columns of RunInsertCommand, RunNamedCommand,
        // RunDeleteCommand, RunCommandThree, RunSelectCommand and RunRenameCommand, in that order,
        // each with its own source text. A failing step appends its message and sets code 2, and
        // the later steps still run.
        tableName = StringTable.ains(1114747656);
        posStr = StringTable.ains(1115402848);
        scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
        scriptRunner.SetSource(posStr, tableName, StringTable.ains(1114684745), pKeyValue);
        scriptRunner.SetKey(tableName, StringTable.ains(1114644440), StringTable.ains(1114644440));
        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        tableName = StringTable.ains(1114743022);
        posStr = StringTable.ains(1115403114);
        scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
        scriptRunner.SetSource(posStr, tableName, StringTable.ains(1114684745), pKeyValue);
        scriptRunner.SetKey(tableName, StringTable.ains(1114749281), StringTable.ains(1114749281));
        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        tableName = StringTable.ains(1114749263);
        posStr = StringTable.ains(1115402336);
        scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
        scriptRunner.SetSource(posStr, tableName, StringTable.ains(1114684745), pKeyValue);
        scriptRunner.SetKey(tableName, StringTable.ains(1114749296), StringTable.ains(1114749296));
        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        tableName = StringTable.ains(1114747687);
        posStr = StringTable.ains(1115402598);
        scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
        scriptRunner.SetSource(posStr, tableName, StringTable.ains(1114684745), pKeyValue);
        scriptRunner.SetKey(tableName, StringTable.ains(1114644440), StringTable.ains(1114644440));
        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        tableName = StringTable.ains(1114747711);
        posStr = StringTable.ains(1115405931);
        scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
        scriptRunner.SetSource(posStr, tableName, StringTable.ains(1114684745), pKeyValue);
        scriptRunner.SetKey(tableName, StringTable.ains(1114644440), StringTable.ains(1114644440));
        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        tableName = StringTable.ains(1114665182);
        posStr = StringTable.ains(1115406199);
        scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
        scriptRunner.SetSource(posStr, tableName, StringTable.ains(1114684745), pKeyValue);
        scriptRunner.SetKey(tableName, StringTable.ains(1114663214), StringTable.ains(1114663214));
        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        // From here the method repeats CollectRowValues with a different query text but the same
        // parameter, per-row source and key.
        tableName = StringTable.ains(1114681084);
        posStr = StringTable.ains(1115405434);

        DataTable DT = null;
        queryRunner.SetSql(posStr);
        queryRunner.AddParameter(StringTable.ains(1115404258), (object)pKeyValue);

        // A failed query here replaces the messages gathered so far rather than adding to them,
        // and it returns code 1 even when earlier steps set 2.
        if (queryRunner.Query(StringTable.ains(1115394282), ref DT, out strErr, true) > 0)
        {
            strRes = tableName + StringTable.ains(1115394276) + strErr;
            errCode = 1;
            err = errCode;
            return strRes;
        }

        // Failures in this loop keep appending to the text left by the six steps above.
        foreach (DataRow dr1 in DT.Rows)
        {
            string rowValue = ValueConverter.ToText(dr1[StringTable.ains(1114681232)]);

            posStr = StringTable.ains(1115404182);
            scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
            scriptRunner.SetSource(posStr, tableName, StringTable.ains(1114681232), rowValue);
            scriptRunner.SetKey(tableName, StringTable.ains(1114681232), StringTable.ains(1114681232));

            if (scriptRunner.Run(out strErr) != 0)
            {
                strRes += strErr;
                errCode = 2;
            }
        }

        err = errCode;
        return strRes;
    }

    /// <summary>
    /// Same shape as RunNamedCommand; RunFullSave writes to this table as its fourth step, using a
    /// different source text.
    /// </summary>
    public string RunCommandThree(string pKeyValue, out int err)
    {
        string tableName = StringTable.ains(1114747687);
        string strRes = string.Empty;
        string strErr = string.Empty;
        int errCode = 0;
        string posStr = StringTable.ains(1115404998);

        scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
        scriptRunner.SetSource(posStr, tableName, StringTable.ains(1114684745), pKeyValue);
        scriptRunner.SetKey(tableName, StringTable.ains(1114644440), StringTable.ains(1114644440));

        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        err = errCode;
        return strRes;
    }

    /// <summary>
    /// Same shape as RunNamedCommand; RunFullSave writes to this table as its fifth step, using a
    /// different source text.
    /// </summary>
    public string RunSelectCommand(string pKeyValue, out int err)
    {
        string tableName = StringTable.ains(1114747711);
        string strRes = string.Empty;
        string strErr = string.Empty;
        int errCode = 0;
        string posStr = StringTable.ains(1115405158);

        scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
        scriptRunner.SetSource(posStr, tableName, StringTable.ains(1114684745), pKeyValue);
        scriptRunner.SetKey(tableName, StringTable.ains(1114644440), StringTable.ains(1114644440));

        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        err = errCode;
        return strRes;
    }

    /// <summary>
    /// Same shape as RunNamedCommand; RunFullSave writes to this table as its sixth step, using a
    /// different source text.
    /// </summary>
    public string RunRenameCommand(string pKeyValue, out int err)
    {
        string tableName = StringTable.ains(1114665182);
        string strRes = string.Empty;
        string strErr = string.Empty;
        int errCode = 0;
        string posStr = StringTable.ains(1115405246);

        scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
        scriptRunner.SetSource(posStr, tableName, StringTable.ains(1114684745), pKeyValue);
        scriptRunner.SetKey(tableName, StringTable.ains(1114663214), StringTable.ains(1114663214));

        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        err = errCode;
        return strRes;
    }

    /// <summary>
    /// Same shape as RunNamedCommand, with its own table and key column.
    /// </summary>
    public string RunCloseCommand(string pKeyValue, out int err)
    {
        string tableName = StringTable.ains(1114749399);
        string strRes = string.Empty;
        string strErr = string.Empty;
        int errCode = 0;
        string posStr = StringTable.ains(1115404509);

        scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
        scriptRunner.SetSource(posStr, tableName, StringTable.ains(1114684745), pKeyValue);
        scriptRunner.SetKey(tableName, StringTable.ains(1114749434), StringTable.ains(1114749434));

        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        err = errCode;
        return strRes;
    }

    /// <summary>
    /// Uses the Insert action and sets no key, unlike the upsert methods; success and failure are
    /// reported in the same way.
    /// </summary>
    public string RunFlagCommand(string pKeyValue, out int err)
    {
        string tableName = StringTable.ains(1114749417);
        string strRes = string.Empty;
        string strErr = string.Empty;
        int errCode = 0;
        string posStr = StringTable.ains(1115404473);

        scriptRunner.SetAction(ScriptRunner.ActionKind.Insert);
        scriptRunner.SetSource(posStr, tableName, StringTable.ains(1114684745), pKeyValue);

        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        err = errCode;
        return strRes;
    }

    /// <summary>
    /// Same shape as RunNamedCommand, with its own table and key column.
    /// </summary>
    public string RunMoveCommand(string pKeyValue, out int err)
    {
        string tableName = StringTable.ains(1114749342);
        string strRes = string.Empty;
        string strErr = string.Empty;
        int errCode = 0;
        string posStr = StringTable.ains(1115404569);

        scriptRunner.SetAction(ScriptRunner.ActionKind.Upsert);
        scriptRunner.SetSource(posStr, tableName, StringTable.ains(1114684745), pKeyValue);
        scriptRunner.SetKey(tableName, StringTable.ains(1114749314), StringTable.ains(1114749314));

        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        err = errCode;
        return strRes;
    }

    /// <summary>
    /// Like RunFlagCommand, an Insert with no key set.
    /// </summary>
    public string RunPurgeCommand(string pKeyValue, out int err)
    {
        string tableName = StringTable.ains(1114749360);
        string strRes = string.Empty;
        string strErr = string.Empty;
        int errCode = 0;
        string posStr = StringTable.ains(1115404741);

        scriptRunner.SetAction(ScriptRunner.ActionKind.Insert);
        scriptRunner.SetSource(posStr, tableName, StringTable.ains(1114684745), pKeyValue);

        if (scriptRunner.Run(out strErr) != 0)
        {
            strRes += strErr;
            errCode = 2;
        }

        err = errCode;
        return strRes;
    }
}
