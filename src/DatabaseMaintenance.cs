/*
 * Runs a fixed set of maintenance scripts and record checks against a database, with each public
 * method taking its table name and SQL text from StringTable and handing them to shared runner
 * objects. A single-script method sets an action on Pcls (Execute, Update or Delete), gives it the
 * SQL, the table and, where needed, a parameter name and value, adds a key for Update runs, then
 * calls Run. A non-zero Run result puts the error text in the returned string and sets iRet to 2;
 * otherwise the method returns an empty string and 0. BuildDependentUpdates and
 * BuildDependentDeletes first read parent rows and then child rows through m_mCM4cls and run one
 * update per child, returning 1 early if a lookup fails. ExecuteFullRebuild and
 * ExecuteFullTeardown run only when HasMatchingRecord finds a row, and then chain five updates in
 * a fixed order.
 */
using System;
using System.Data;
using System.Data.SQLite;
using Npgsql;

/// <summary>
/// Every method reuses the three helper objects built in the constructor, so all calls on one
/// instance go through the same runner state one after another; the class adds no locking of its
/// own.
/// </summary>
internal sealed class DatabaseMaintenance
{
    /// <summary>
    /// Connection given to the constructor and passed on to both QueryRunner and ScriptRunner, so
    /// lookups and script runs use the same connection object.
    /// </summary>
    private DatabaseConnection m_mSARcls;
    /// <summary>
    /// Single script runner shared by every Execute* and Build* method; each method sets the action
    /// and source again before calling Run.
    /// </summary>
    private ScriptRunner Pcls;
    /// <summary>
    /// Used only by BuildDependentUpdates and BuildDependentDeletes for their parent and child
    /// lookups, which return DataTables through ref parameters.
    /// </summary>
    private QueryRunner m_mCM4cls;
    /// <summary>
    /// Holds the FilterState passed to the constructor, which is also handed to ScriptRunner;
    /// CheckRecordExists, HasMatchingRecord and GetStatusMessage build and execute their commands
    /// directly on it.
    /// </summary>
    private FilterState m_Lx = new FilterState();

    public DatabaseMaintenance(DatabaseConnection connection, FilterState lib)
    {
        // Both fields must be assigned before the two runners are created, because their
        // constructors take these fields rather than the parameters.
        m_Lx = lib;
        m_mSARcls = connection;
        m_mCM4cls = new QueryRunner(m_mSARcls);
        Pcls = new ScriptRunner(m_Lx, m_mSARcls);
    }

    /// <summary>
    /// Returns true only when the command runs and the numeric column read from its result is above
    /// zero; a failed command and a zero or missing result both give false, so callers cannot tell
    /// an error from an absent record.
    /// </summary>
    public Boolean CheckRecordExists(string tableName, string keyName, string paramValue)
    {
        Boolean Flag_OK = false;
        int iRet;
        string strSql;
        DataTable dtTmp; string strMessage = String.Empty;

        // keyName and tableName are joined into the SQL text as they are, with keyName used twice,
        // while paramValue goes in separately as a bound parameter.
        strSql = StringTable.ains(1114748493) + keyName + StringTable.ains(1115396006) + tableName +
                 StringTable.ains(1114674174) + keyName + StringTable.ains(1114748441) + keyName;
        dtTmp = null;
        m_Lx.SetCommand(strSql);
        m_Lx.AddParameter(StringTable.ains(1114678356), (object)paramValue);
        // On a non-zero result the method returns at once with Flag_OK still false, and strMessage
        // is discarded.
        if ((m_Lx.Execute(out dtTmp, out strMessage)) != 0)
            return Flag_OK;
        iRet = 0;
        // Each row overwrites iRet, so only the last row counts: rows holding 5 and then 0 give 0
        // and false, and no rows at all leave iRet at 0.
        foreach (DataRow Rw in dtTmp.Rows)
        {
            iRet = ValueConverter.ToInt(Rw[StringTable.ains(1114679962)]);
        }

        // Negative values count the same as zero, so only a strictly positive value yields true.
        if (iRet > 0)
        {
            Flag_OK = true;
        }

        return Flag_OK;

    }
    /// <summary>
    /// Works like CheckRecordExists but binds no parameter and uses keyName once in the trailing
    /// text; ExecuteFullRebuild and ExecuteFullTeardown use it as their guard, and a failed command
    /// reads as no match.
    /// </summary>
    public Boolean HasMatchingRecord(string tableName, string keyName)
    {
        Boolean Flag_OK = false;
        int iRet;
        string strSql;
        DataTable dtTmp; string strMessage = String.Empty;

        strSql = StringTable.ains(1114748493) + keyName + StringTable.ains(1115396006) + tableName +
                 StringTable.ains(1115395150) + keyName;
        dtTmp = null;
        m_Lx.SetCommand(strSql);
        if ((m_Lx.Execute(out dtTmp, out strMessage)) != 0)
            return Flag_OK;
        iRet = 0;
        foreach (DataRow Rw in dtTmp.Rows)
        {
            iRet = ValueConverter.ToInt(Rw[StringTable.ains(1114679962)]);
        }

        if (iRet > 0)
        {
            Flag_OK = true;
        }

        return Flag_OK;

    }
    /// <summary>
    /// iRet receives the raw result of the command. The returned text is the prefix built below
    /// when CheckTable is non-zero, and it is replaced entirely by the error text when the command fails.
    /// </summary>
    public string GetStatusMessage(string firstValue, string secondValue, out Int32 iRet)
    {
        string strSql = StringTable.ains(1115395199);
        string ErrMsg = string.Empty;
        string strStr = string.Empty;
        iRet = 0;

        // strStr is only set here. When CheckTable returns 0 and the command succeeds, the method
        // returns an empty string.
        if (m_Lx.CheckTable(StringTable.ains(1115395172)) != 0)
        {
            strStr = strSql + StringTable.ains(1115395274);
        }

        // Unlike the two check methods, which call SetCommand straight away, this path resets the
        // command first and uses the text-kind overload with BindValue and EndCommand.
        m_Lx.ResetCommand();
        m_Lx.SetCommand(FilterState.CommandKind.Text, strSql);
        m_Lx.BindValue(StringTable.ains(1115077813), (object)firstValue);
        m_Lx.BindValue(StringTable.ains(1115140411), (object)secondValue);
        // EndCommand must come after both parameters are added and before gza runs the command.
        m_Lx.EndCommand();
        // iRet keeps Execute's raw value, so any non-zero code is passed through to the caller as
        // it is and is not mapped to 2 as in the script methods.
        iRet = m_Lx.Execute(out ErrMsg);
        if (iRet != 0)
        {
            strStr = ErrMsg;
        }

        return strStr;
    }
    /// <summary>
    /// Runs one script with the Execute action, passing only the SQL and table, with no parameter
    /// and no key; because strStr starts empty, the returned text on failure is exactly ErrMsg.
    /// </summary>
    public string ExecuteInitScript(out Int32 iRet)
    {
        string strTable = StringTable.ains(1114746895);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115395226);
        Pcls.SetAction(ScriptRunner.ActionKind.Execute);
        Pcls.SetSource(strSql, strTable);
        // A non-zero Run result is treated as failure and gives Exit_Code 2; zero leaves the empty
        // string and 0.
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Follows the same Execute pattern as ExecuteInitScript, with its own table and SQL entries.
    /// </summary>
    public string ExecuteSetupScript(out Int32 iRet)
    {
        string strTable = StringTable.ains(1114746918);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115395242);
        Pcls.SetAction(ScriptRunner.ActionKind.Execute);
        Pcls.SetSource(strSql, strTable);
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Follows the same Execute pattern, with its own table and SQL; the result is reported only
    /// through the returned text and iRet.
    /// </summary>
    public string ExecuteCleanupScript(out Int32 iRet)
    {
        string strTable = StringTable.ains(1114746930);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115395438);
        Pcls.SetAction(ScriptRunner.ActionKind.Execute);
        Pcls.SetSource(strSql, strTable);
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Follows the same Execute pattern as the other parameterless script methods, with a different
    /// table and SQL.
    /// </summary>
    public string ExecuteResetScript(out Int32 iRet)
    {
        string strTable = StringTable.ains(1114747082);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115395363);
        Pcls.SetAction(ScriptRunner.ActionKind.Execute);
        Pcls.SetSource(strSql, strTable);
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Runs an Update script on one table, with keyValue bound under the parameter name shared by
    /// most keyed methods; the key column entry is passed twice to SetKey.
    /// </summary>
    public string ExecuteRecordScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114681084);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115395483);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        // The key is set after SetSource and before Run, the order every Update method here uses.
        Pcls.SetKey(strTable, StringTable.ains(1114681232), StringTable.ains(1114681232));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Follows the same Update pattern as ExecuteRecordScript, but with a different table, SQL and
    /// key column.
    /// </summary>
    public string ExecuteDetailScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114749263);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115394899);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114749296), StringTable.ains(1114749296));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Follows the same Execute pattern, with no parameter or key.
    /// </summary>
    public string ExecuteFinalizeScript(out Int32 iRet)
    {
        string strTable = StringTable.ains(1114749212);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115394117);
        Pcls.SetAction(ScriptRunner.ActionKind.Execute);
        Pcls.SetSource(strSql, strTable);
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Looks up parent rows for keyValue, then child rows for each parent, and runs one Update
    /// script per child row with the child's key bound. For example, two parents with three and
    /// zero children give three script runs. iRet is 1 if a lookup fails, 2 if any child run fails,
    /// and otherwise 0.
    /// </summary>
    public string BuildDependentUpdates(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114749244);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;
        DataTable dtParent = null;
        DataTable dtChild = null;

        m_mCM4cls.SetSql(StringTable.ains(1115394071));
        m_mCM4cls.AddParameter(StringTable.ains(1114744429), (object)keyValue);
        // A Query result above zero counts as failure; the method then returns at once with the
        // table name, a separator entry and the error text, and iRet set to 1.
        if (m_mCM4cls.Query(StringTable.ains(1115394282), ref dtParent, out ErrMsg, true) > 0)
        {
            strStr = strTable + StringTable.ains(1115394276) + ErrMsg;
            Exit_Code = 1;
            iRet = Exit_Code;
            return strStr;
        }

        // Each parent's key is read as text from the named column and bound as the parameter of
        // the child lookup.
        foreach (DataRow Rw in dtParent.Rows)
        {
            string parentKey = ValueConverter.ToText(Rw[StringTable.ains(1114735476)]);
            m_mCM4cls.SetSql(StringTable.ains(1115394207));
            m_mCM4cls.AddParameter(StringTable.ains(1115326457), (object)parentKey);
            // dtChild is passed by ref and refilled for each parent, so the inner loop always sees
            // the current parent's children.
            if (m_mCM4cls.Query(StringTable.ains(1115394282), ref dtChild, out ErrMsg, true) > 0)
            {
                // Here strStr is replaced, not appended to, so error text gathered from earlier
                // child runs is lost and any earlier Exit_Code 2 becomes 1.
                strStr = strTable + StringTable.ains(1115394276) + ErrMsg;
                Exit_Code = 1;
                iRet = Exit_Code;
                return strStr;
            }

            foreach (DataRow RwChild in dtChild.Rows)
            {
                string childKey = ValueConverter.ToText(RwChild[StringTable.ains(1114839651)]);
                string strSql = StringTable.ains(1115394383);
                Pcls.SetAction(ScriptRunner.ActionKind.Update);
                Pcls.SetSource(strSql, strTable, StringTable.ains(1114749281), childKey);
                Pcls.SetKey(strTable, StringTable.ains(1114749281), StringTable.ains(1114749281));
                // A failed child run does not stop the loops; error texts are joined with no
                // separator, and Exit_Code stays 2 even if later runs succeed.
                if (Pcls.Run(out ErrMsg) != 0)
                {
                    strStr += ErrMsg;
                    Exit_Code = 2;
                }
            }
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Uses the same parent lookup and failure handling as BuildDependentUpdates, but a different
    /// child lookup, child key column and per-child script; the table and key settings passed to
    /// Pcls are the same.
    /// </summary>
    public string BuildDependentDeletes(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114749216);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;
        DataTable dtParent = null;
        DataTable dtChild = null;

        m_mCM4cls.SetSql(StringTable.ains(1115394071));
        m_mCM4cls.AddParameter(StringTable.ains(1114744429), (object)keyValue);
        // Failure here returns 1 before any script has run, so nothing has been changed when this
        // branch is taken.
        if (m_mCM4cls.Query(StringTable.ains(1115394282), ref dtParent, out ErrMsg, true) > 0)
        {
            strStr = strTable + StringTable.ains(1115394276) + ErrMsg;
            Exit_Code = 1;
            iRet = Exit_Code;
            return strStr;
        }

        foreach (DataRow Rw in dtParent.Rows)
        {
            string parentKey = ValueConverter.ToText(Rw[StringTable.ains(1114735476)]);
            m_mCM4cls.SetSql(StringTable.ains(1115394307));
            m_mCM4cls.AddParameter(StringTable.ains(1115326457), (object)parentKey);
            // As in BuildDependentUpdates, a failed child lookup overwrites strStr and returns 1
            // with no further parents processed.
            if (m_mCM4cls.Query(StringTable.ains(1115394282), ref dtChild, out ErrMsg, true) > 0)
            {
                strStr = strTable + StringTable.ains(1115394276) + ErrMsg;
                Exit_Code = 1;
                iRet = Exit_Code;
                return strStr;
            }

            foreach (DataRow RwChild in dtChild.Rows)
            {
                string childKey = ValueConverter.ToText(RwChild[StringTable.ains(1114839571)]);
                string strSql = StringTable.ains(1115394546);
                Pcls.SetAction(ScriptRunner.ActionKind.Update);
                Pcls.SetSource(strSql, strTable, StringTable.ains(1114749281), childKey);
                Pcls.SetKey(strTable, StringTable.ains(1114749281), StringTable.ains(1114749281));
                if (Pcls.Run(out ErrMsg) != 0)
                {
                    strStr += ErrMsg;
                    Exit_Code = 2;
                }
            }
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// The SQL is joined from three StringTable entries; the first is the same as in
    /// ExecuteUpdateScript and the other two differ.
    /// </summary>
    public string ExecuteDeleteScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114743022);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115394476) + StringTable.ains(1115397749) + StringTable.ains(1114675220);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114749281), StringTable.ains(1114749281));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// The middle SQL piece is the same entry that BuildDependentUpdates and BuildDependentDeletes
    /// use as their parent lookup query.
    /// </summary>
    public string ExecuteUpdateScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114743022);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115394476) + StringTable.ains(1115394071) + StringTable.ains(1114670854);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114749281), StringTable.ains(1114749281));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// An Update on its own table with its own key column; ExecuteUnlockScript and the last step of
    /// the full rebuild and teardown use the same table and key entries.
    /// </summary>
    public string ExecuteInsertScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114665182);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115397953);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114663214), StringTable.ains(1114663214));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// An Update keyed by the key column entry that the archive, restore, lock, merge, copy,
    /// truncate and audit methods also use.
    /// </summary>
    public string ExecuteSelectScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114747711);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115398121);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114644440), StringTable.ains(1114644440));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Same pattern and key column as ExecuteSelectScript; the table is the one used by the first
    /// step of ExecuteFullRebuild and ExecuteFullTeardown.
    /// </summary>
    public string ExecuteArchiveScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114747656);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115397171);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114644440), StringTable.ains(1114644440));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Same pattern as ExecuteArchiveScript; its table is the one HasMatchingRecord checks before
    /// the full rebuild or teardown runs.
    /// </summary>
    public string ExecuteRestoreScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114747848);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115397470);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114644440), StringTable.ains(1114644440));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Runs five Update scripts on five tables in a fixed order, all keyed by keyValue. Each step
    /// runs even if an earlier one fails, so a failure in the second and fourth steps returns their
    /// two error texts joined and iRet 2.
    /// </summary>
    public string ExecuteFullRebuild(string keyValue, out Int32 iRet)
    {
        string strTable;
        string strStr = string.Empty;
        string strSql;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        // If no matching record exists, or the check command fails, the method returns an empty
        // string and 0 without running any step, so callers see the same result as full success.
        if (!HasMatchingRecord(StringTable.ains(1114747848), StringTable.ains(1115002902)))
        {
            iRet = Exit_Code;
            return strStr;
        }

        strTable = StringTable.ains(1114747656);
        strSql = StringTable.ains(1115397575);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114644440), StringTable.ains(1114644440));
        // A failure is recorded but does not stop the later steps.
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        // The second step uses the table and key column of ExecuteDeleteScript and
        // ExecuteUpdateScript, with its own SQL.
        strTable = StringTable.ains(1114743022);
        strSql = StringTable.ains(1115396610);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114749281), StringTable.ains(1114749281));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        strTable = StringTable.ains(1114747687);
        strSql = StringTable.ains(1115396980);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114644440), StringTable.ains(1114644440));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        strTable = StringTable.ains(1114747711);
        strSql = StringTable.ains(1115397050);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114644440), StringTable.ains(1114644440));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        // The final step uses the table and key column of ExecuteInsertScript.
        strTable = StringTable.ains(1114665182);
        strSql = StringTable.ains(1115396344);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114663214), StringTable.ains(1114663214));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Same Update pattern as ExecuteSelectScript, on the table used by the third step of the full
    /// rebuild and teardown.
    /// </summary>
    public string ExecuteLockScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114747687);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115396370);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114644440), StringTable.ains(1114644440));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Same Update pattern as ExecuteInsertScript, on the same table and key column, with different
    /// SQL.
    /// </summary>
    public string ExecuteUnlockScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114665182);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115396515);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114663214), StringTable.ains(1114663214));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Same Update pattern and key as ExecuteSelectScript, on the same table, with different SQL.
    /// </summary>
    public string ExecuteMergeScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114747711);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115399821);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114644440), StringTable.ains(1114644440));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Same Update pattern and key as ExecuteArchiveScript, on the same table, with different SQL.
    /// </summary>
    public string ExecuteCopyScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114747656);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115399976);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114644440), StringTable.ains(1114644440));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Same Update pattern as ExecuteRestoreScript, on the same table, with different SQL.
    /// </summary>
    public string ExecuteTruncateScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114747848);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115399288);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114644440), StringTable.ains(1114644440));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Follows the same guard, tables, keys and order as ExecuteFullRebuild with a different SQL
    /// entry for each step; errors from all failing steps are joined and iRet is 2 if any step
    /// fails.
    /// </summary>
    public string ExecuteFullTeardown(string keyValue, out Int32 iRet)
    {
        string strTable;
        string strStr = string.Empty;
        string strSql;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        // As in ExecuteFullRebuild, a missing match or a failed check returns an empty string and
        // 0 before any step runs.
        if (!HasMatchingRecord(StringTable.ains(1114747848), StringTable.ains(1115002902)))
        {
            iRet = Exit_Code;
            return strStr;
        }

        strTable = StringTable.ains(1114747656);
        strSql = StringTable.ains(1115399317);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114644440), StringTable.ains(1114644440));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        strTable = StringTable.ains(1114743022);
        strSql = StringTable.ains(1115399647);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114749281), StringTable.ains(1114749281));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        strTable = StringTable.ains(1114747687);
        strSql = StringTable.ains(1115398671);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114644440), StringTable.ains(1114644440));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        strTable = StringTable.ains(1114747711);
        strSql = StringTable.ains(1115398996);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114644440), StringTable.ains(1114644440));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        strTable = StringTable.ains(1114665182);
        strSql = StringTable.ains(1115399057);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114663214), StringTable.ains(1114663214));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Same Update pattern as ExecuteLockScript, on the same table and key column, with different
    /// SQL.
    /// </summary>
    public string ExecuteAuditScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114747687);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115398393);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114644440), StringTable.ains(1114644440));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Uses the Delete action, which in this class is never followed by SetKey; only the SQL, table
    /// and bound keyValue are given.
    /// </summary>
    public string ExecuteGrantScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114743169);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115398409);
        Pcls.SetAction(ScriptRunner.ActionKind.Delete);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Same Delete pattern as ExecuteGrantScript, with its own table and SQL.
    /// </summary>
    public string ExecuteRevokeScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114746485);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115398641);
        Pcls.SetAction(ScriptRunner.ActionKind.Delete);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Same Delete pattern, with its own table and SQL.
    /// </summary>
    public string ExecuteIndexScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114743747);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115401755);
        Pcls.SetAction(ScriptRunner.ActionKind.Delete);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Same Delete pattern, with its own table and SQL.
    /// </summary>
    public string ExecuteViewScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114743729);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115401933);
        Pcls.SetAction(ScriptRunner.ActionKind.Delete);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Unlike the other Delete methods, it binds keyValue under the key column entry used by the
    /// Update methods rather than the common parameter name.
    /// </summary>
    public string ExecuteProcScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114928306);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115402006);
        Pcls.SetAction(ScriptRunner.ActionKind.Delete);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114644440), keyValue);
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Same Delete pattern, with the common parameter name.
    /// </summary>
    public string ExecuteTriggerScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114744044);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115402238);
        Pcls.SetAction(ScriptRunner.ActionKind.Delete);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Same Delete pattern, with the common parameter name.
    /// </summary>
    public string ExecuteSequenceScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114744138);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115401311);
        Pcls.SetAction(ScriptRunner.ActionKind.Delete);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Same Delete pattern; both the table and SQL entries here are unique to this method.
    /// </summary>
    public string ExecuteFunctionScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1115401454);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115401360);
        Pcls.SetAction(ScriptRunner.ActionKind.Delete);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Same Delete pattern, with the common parameter name.
    /// </summary>
    public string ExecuteSchemaScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1115401695);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115401668);
        Pcls.SetAction(ScriptRunner.ActionKind.Delete);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Same Delete pattern, with the common parameter name.
    /// </summary>
    public string ExecuteConstraintScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114747804);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115401653);
        Pcls.SetAction(ScriptRunner.ActionKind.Delete);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Same Delete pattern, with the common parameter name.
    /// </summary>
    public string ExecuteSynonymScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114747788);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115400801);
        Pcls.SetAction(ScriptRunner.ActionKind.Delete);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114684745), keyValue);
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// Binds keyValue under a parameter name that only this method, ExecutePatchScript and
    /// ExecuteMigrateScript use.
    /// </summary>
    public string ExecuteDropScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114743478);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115400860);
        Pcls.SetAction(ScriptRunner.ActionKind.Delete);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114743482), keyValue);
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// The only Update here that binds the parameter name shared with ExecuteDropScript; it also
    /// sets its own key column.
    /// </summary>
    public string ExecutePatchScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114752587);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115401084);
        Pcls.SetAction(ScriptRunner.ActionKind.Update);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114743482), keyValue);
        Pcls.SetKey(strTable, StringTable.ains(1114655535), StringTable.ains(1114655535));
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }
    /// <summary>
    /// A Delete with the same parameter name as ExecuteDropScript and ExecutePatchScript, and no
    /// key.
    /// </summary>
    public string ExecuteMigrateScript(string keyValue, out Int32 iRet)
    {
        string strTable = StringTable.ains(1114742951);
        string strStr = string.Empty;
        string ErrMsg = string.Empty;
        int Exit_Code = 0;

        string strSql = StringTable.ains(1115401119);
        Pcls.SetAction(ScriptRunner.ActionKind.Delete);
        Pcls.SetSource(strSql, strTable, StringTable.ains(1114743482), keyValue);
        if (Pcls.Run(out ErrMsg) != 0)
        {
            strStr += ErrMsg;
            Exit_Code = 2;
        }

        iRet = Exit_Code;
        return strStr;
    }

    /// <summary>
    /// Plain holder of a name, its script text and its kind; BatchChecker reads it.
    /// </summary>
    public struct ScriptPair
    {
        /// <summary>
        /// All three fields are public strings, so a default ScriptPair holds null in each until
        /// they are set.
        /// </summary>
        public string Name;
        public string Script;
        public string Kind;
    }
}
