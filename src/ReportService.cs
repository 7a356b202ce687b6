/*
 * Builds SQL statements from StringTable.ains fragments and either runs them at once through the
 * shared QueryRunner or queues them as commands in a caller-owned RecordWriter3 batch. The Insert*
 * methods execute right away and return the runner's result. The Write* methods only queue a
 * command, and they return 0 or nothing. The Load*, CheckRecordExists, Get* and Validate* methods
 * replace the runner with a fresh one on every call, read a DataTable and turn it into a status
 * code, a decimal, a message or a modal SelectionForm2. Any later Insert* call therefore runs on
 * whichever runner the most recent read left in the field.
 */
using System.Data;

internal sealed class ReportService
{
    /// <summary>
    /// Created in the constructor, but reassigned by every read method. InsertEntry,
    /// InsertConditionalEntry, InsertBranchEntry and InsertSimpleEntry never create their own
    /// runner, so they call SetSql and AddParameter on whatever instance is current.
    /// </summary>
    private QueryRunner queryRunner;
    private ValueConverter converter = new ValueConverter();

    public ReportService()
    {
        // Binds the runner to ConfigValues.Session. An Insert* call made before any read method
        // still has a runner to work with.
        queryRunner = new QueryRunner(ConfigValues.Session);
    }

    /// <summary>
    /// Runs its statement at once rather than queuing it. It binds weight, bag, findStr and filter,
    /// then returns QueryRunner.Execute's int unchanged. The statement text is the same two
    /// fragments that WriteEntryReport queues into a batch.
    /// </summary>
    public int InsertEntry(string findStr, string filter, decimal weight, decimal bag)
    {
        string sql = string.Empty;
        // The second fragment, 1115254676, is appended to every single-statement insert and write
        // in this class. Only the first fragment varies between them.
        sql = StringTable.ains(1115254534);
        sql += StringTable.ains(1115254676);

        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1115254701), weight);
        queryRunner.AddParameter(StringTable.ains(1115253840), bag);
        queryRunner.AddParameter(StringTable.ains(1114698231), findStr);
        queryRunner.AddParameter(StringTable.ains(1114839342), filter);

        // The value from Execute goes straight back to the caller. How it encodes success or a row
        // count is up to QueryRunner.
        return queryRunner.Execute();
    }

    /// <summary>
    /// Queues the same statement as InsertEntry into the caller's batch instead of running it. The
    /// parameter keys differ from InsertEntry's because RecordWriter3.SetValue is used here. It
    /// returns 0 without knowing whether the command will succeed; executing and committing the
    /// batch belong to the caller.
    /// </summary>
    public int WriteEntryReport(string findStr, string filter, decimal weight, decimal bag, ref RecordWriter3 sqliteTransaction)
    {
        string sql = string.Empty;
        sql = StringTable.ains(1115254534);
        sql += StringTable.ains(1115254676);

        // Every batch write follows the same order: Begin with BatchAction.Execute, then SetSql,
        // then the SetValue calls, then EndCommand. SetSql and SetValue act on the command that
        // Begin opened.
        sqliteTransaction.Begin(RecordWriter3.BatchAction.Execute, StringTable.ains(1114685032));
        sqliteTransaction.SetSql(sql);
        sqliteTransaction.SetValue(StringTable.ains(1114914924), weight);
        sqliteTransaction.SetValue(StringTable.ains(1114914846), bag);
        sqliteTransaction.SetValue(StringTable.ains(1114679816), findStr);
        sqliteTransaction.SetValue(StringTable.ains(1114682231), filter);
        // EndCommand closes this command so the caller can queue the next one on the same
        // RecordWriter3.
        sqliteTransaction.EndCommand();

        // The fixed 0 tells the caller only that the command was queued.
        return 0;
    }

    /// <summary>
    /// Queues a different statement from WriteEntryReport, but with the same trailing fragment. It
    /// binds weight once and bag under two separate keys, followed by findStr and filter.
    /// </summary>
    public int WriteSummaryReport(string findStr, string filter, decimal weight, decimal bag, ref RecordWriter3 sqliteTransaction)
    {
        string sql = string.Empty;
        sql = StringTable.ains(1115253827);
        sql += StringTable.ains(1115254676);

        sqliteTransaction.Begin(RecordWriter3.BatchAction.Execute, StringTable.ains(1114685032));
        sqliteTransaction.SetSql(sql);
        sqliteTransaction.SetValue(StringTable.ains(1114887407), weight);
        sqliteTransaction.SetValue(StringTable.ains(1114745477), bag);
        sqliteTransaction.SetValue(StringTable.ains(1114915844), bag);
        sqliteTransaction.SetValue(StringTable.ains(1114679816), findStr);
        sqliteTransaction.SetValue(StringTable.ains(1114682231), filter);
        sqliteTransaction.EndCommand();

        return 0;
    }

    /// <summary>
    /// Queues one statement assembled from sixteen fragments. Some fragments appear twice, for
    /// example 1115253909, 1115254116, 1115254260 and 1115253316. The values bound are flag,
    /// findStr and filter1, in that order.
    /// </summary>
    public int WriteNoticeReport(string findStr, string filter, string filter1, bool flag, ref RecordWriter3 sqliteTransaction)
    {
        string sql = string.Empty;
        sql = StringTable.ains(1115253958);
        sql += StringTable.ains(1115253909);
        sql += StringTable.ains(1115254101);
        sql += StringTable.ains(1115254116);
        sql += StringTable.ains(1115254053);
        sql += StringTable.ains(1115254260);
        sql += StringTable.ains(1115254197);
        sql += StringTable.ains(1115253316);
        sql += StringTable.ains(1115253253);
        sql += StringTable.ains(1115253909);
        sql += StringTable.ains(1115253458);
        sql += StringTable.ains(1115254116);
        sql += StringTable.ains(1115253487);
        sql += StringTable.ains(1115254260);
        sql += StringTable.ains(1115253436);
        sql += StringTable.ains(1115253316);

        // The bool flag is passed through SetValue as is; RecordWriter3 decides how it is stored.
        sqliteTransaction.Begin(RecordWriter3.BatchAction.Execute, StringTable.ains(1114685032));
        sqliteTransaction.SetSql(sql);
        sqliteTransaction.SetValue(StringTable.ains(1115253577), flag);
        sqliteTransaction.SetValue(StringTable.ains(1114679816), findStr);
        sqliteTransaction.SetValue(StringTable.ains(1114912565), filter1);
        sqliteTransaction.EndCommand();
        return 0;
    }

    /// <summary>
    /// Chooses between two statements from the document-type code of filter and then queues it. The
    /// parameter keys match WriteEntryReport's, so only the statement text changes with the type.
    /// </summary>
    public int WriteStatusReport(string findStr, string filter, decimal weight, decimal bag, ref RecordWriter3 sqliteTransaction)
    {
        string sql = string.Empty;
        // DocumentTypes.GetCode(filter) is compared with three string-table codes that all share
        // the first statement. A fourth code gets the second statement. For example, a filter
        // whose code equals ains(1114680081) takes the 1115253570 statement.
        if (DocumentTypes.GetCode(filter).Equals(StringTable.ains(1114680130))
            || DocumentTypes.GetCode(filter).Equals(StringTable.ains(1114680081))
            || DocumentTypes.GetCode(filter).Equals(StringTable.ains(1114652618)))
        {
            sql = StringTable.ains(1115253570);
            sql += StringTable.ains(1115254676);
        }
        else if (DocumentTypes.GetCode(filter).Equals(StringTable.ains(1114870323)))
        {
            sql = StringTable.ains(1115253712);
            sql += StringTable.ains(1115254676);
        }

        // When the code matches none of the four, sql is still string.Empty at this point, and
        // that empty text is what gets queued.
        sqliteTransaction.Begin(RecordWriter3.BatchAction.Execute, StringTable.ains(1114685032));
        sqliteTransaction.SetSql(sql);
        sqliteTransaction.SetValue(StringTable.ains(1114914924), weight);
        sqliteTransaction.SetValue(StringTable.ains(1114914846), bag);
        sqliteTransaction.SetValue(StringTable.ains(1114679816), findStr);
        sqliteTransaction.SetValue(StringTable.ains(1114682231), filter);
        sqliteTransaction.EndCommand();

        return 0;
    }

    /// <summary>
    /// Uses the same four-way document-type choice as WriteStatusReport, but with the 1115253664
    /// and 1115252768 statements and its own two amount keys, 1115252898 and 1115253079.
    /// </summary>
    public int WriteBalanceReport(string findStr, string filter, decimal weight, decimal bag, ref RecordWriter3 sqliteTransaction)
    {
        string sql = string.Empty;
        if (DocumentTypes.GetCode(filter).Equals(StringTable.ains(1114680130))
            || DocumentTypes.GetCode(filter).Equals(StringTable.ains(1114680081))
            || DocumentTypes.GetCode(filter).Equals(StringTable.ains(1114652618)))
        {
            sql = StringTable.ains(1115253664);
            sql += StringTable.ains(1115254676);
        }
        else if (DocumentTypes.GetCode(filter).Equals(StringTable.ains(1114870323)))
        {
            sql = StringTable.ains(1115252768);
            sql += StringTable.ains(1115254676);
        }

        sqliteTransaction.Begin(RecordWriter3.BatchAction.Execute, StringTable.ains(1114685032));
        sqliteTransaction.SetSql(sql);
        sqliteTransaction.SetValue(StringTable.ains(1115252898), weight);
        sqliteTransaction.SetValue(StringTable.ains(1115253079), bag);
        sqliteTransaction.SetValue(StringTable.ains(1114679816), findStr);
        sqliteTransaction.SetValue(StringTable.ains(1114682231), filter);
        sqliteTransaction.EndCommand();

        return 0;
    }

    /// <summary>
    /// Queues the same statement text that InsertSimpleEntry runs directly, with the same keys as
    /// WriteEntryReport.
    /// </summary>
    public int WriteTotalReport(string findStr, string filter, decimal weight, decimal bag, ref RecordWriter3 sqliteTransaction)
    {
        string sql = string.Empty;
        sql = StringTable.ains(1115253116);
        sql += StringTable.ains(1115254676);

        sqliteTransaction.Begin(RecordWriter3.BatchAction.Execute, StringTable.ains(1114685032));
        sqliteTransaction.SetSql(sql);
        sqliteTransaction.SetValue(StringTable.ains(1114914924), weight);
        sqliteTransaction.SetValue(StringTable.ains(1114914846), bag);
        sqliteTransaction.SetValue(StringTable.ains(1114679816), findStr);
        sqliteTransaction.SetValue(StringTable.ains(1114682231), filter);
        sqliteTransaction.EndCommand();

        return 0;
    }

    /// <summary>
    /// The immediate-run twin of WriteStatusReport. It makes the same document-type choice between
    /// the same two statements and binds with InsertEntry's keys. When no code matches, the empty
    /// sql goes to SetSql as well.
    /// </summary>
    public int InsertConditionalEntry(string findStr, string filter, decimal weight, decimal bag)
    {
        string sql = string.Empty;
        if (DocumentTypes.GetCode(filter).Equals(StringTable.ains(1114680130))
            || DocumentTypes.GetCode(filter).Equals(StringTable.ains(1114680081))
            || DocumentTypes.GetCode(filter).Equals(StringTable.ains(1114652618)))
        {
            sql = StringTable.ains(1115253570);
            sql += StringTable.ains(1115254676);
        }
        else if (DocumentTypes.GetCode(filter).Equals(StringTable.ains(1114870323)))
        {
            sql = StringTable.ains(1115253712);
            sql += StringTable.ains(1115254676);
        }

        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1115254701), weight);
        queryRunner.AddParameter(StringTable.ains(1115253840), bag);
        queryRunner.AddParameter(StringTable.ains(1114698231), findStr);
        queryRunner.AddParameter(StringTable.ains(1114839342), filter);

        return queryRunner.Execute();
    }

    /// <summary>
    /// The immediate-run twin of WriteBalanceReport: same document-type choice, same two
    /// statements.
    /// </summary>
    public int InsertBranchEntry(string findStr, string filter, decimal weight, decimal bag)
    {
        string sql = string.Empty;
        if (DocumentTypes.GetCode(filter).Equals(StringTable.ains(1114680130))
            || DocumentTypes.GetCode(filter).Equals(StringTable.ains(1114680081))
            || DocumentTypes.GetCode(filter).Equals(StringTable.ains(1114652618)))
        {
            sql = StringTable.ains(1115253664);
            sql += StringTable.ains(1115254676);
        }
        else if (DocumentTypes.GetCode(filter).Equals(StringTable.ains(1114870323)))
        {
            sql = StringTable.ains(1115252768);
            sql += StringTable.ains(1115254676);
        }

        queryRunner.SetSql(sql);
        // The amount keys 1115253199 and 1115253237 differ from those in both InsertEntry and
        // WriteBalanceReport. The findStr and filter keys are the shared ones.
        queryRunner.AddParameter(StringTable.ains(1115253199), weight);
        queryRunner.AddParameter(StringTable.ains(1115253237), bag);
        queryRunner.AddParameter(StringTable.ains(1114698231), findStr);
        queryRunner.AddParameter(StringTable.ains(1114839342), filter);

        return queryRunner.Execute();
    }

    /// <summary>
    /// Runs on the current runner the statement that WriteTotalReport queues.
    /// </summary>
    public int InsertSimpleEntry(string findStr, string filter, decimal weight, decimal bag)
    {
        string sql = string.Empty;
        sql = StringTable.ains(1115253116);
        sql += StringTable.ains(1115254676);

        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1115254701), weight);
        queryRunner.AddParameter(StringTable.ains(1115253840), bag);
        queryRunner.AddParameter(StringTable.ains(1114698231), findStr);
        queryRunner.AddParameter(StringTable.ains(1114839342), filter);

        return queryRunner.Execute();
    }

    /// <summary>
    /// Looks up rows for findStr in the table named by ains(1115253147). It returns -1 when the
    /// query reports failure or finds no rows, 1 when the runner hands back a null table, and 2
    /// when rows were found. The caller cannot tell a failure from an empty result by the code
    /// alone. For example, zero matching rows leaves result at its initial -1.
    /// </summary>
    public int LoadRecords(string findStr, bool showForm)
    {
        string sql = string.Empty;
        DataTable dt;
        // -1 is the starting value, and it is left unchanged both on query failure and on an empty
        // table.
        int result = -1;
        string tableName = StringTable.ains(1115253147);
        sql += StringTable.ains(1115253173);
        // The table name is spliced into the SQL text between two fixed fragments. findStr alone
        // travels as a parameter.
        sql = sql + StringTable.ains(1115256412) + tableName + StringTable.ains(1115256367);
        sql += StringTable.ains(1115256543);
        sql += StringTable.ains(1115256486);
        sql += StringTable.ains(1115256675);

        // A new runner replaces the shared field here. Insert* calls made after this method use
        // this instance.
        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1115256637), findStr);
        dt = null;
        // A positive value from Query is treated as failure. The method returns before the table
        // is inspected.
        if (queryRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return result;
        }

        // Null and empty tables are handled differently: null yields 1, while zero rows falls
        // through and keeps -1.
        if (dt == null)
        {
            result = 1;
            return result;
        }

        // The extra column is added only when there are rows. A table that comes back empty
        // therefore keeps its original columns.
        if (dt.Rows.Count > 0)
        {
            // The added column holds a display name for each row. UiHelper.MapCodeToName derives
            // it from the text of column 1114682231, which ValueConverter.ToText converts first.
            dt.Columns.Add(StringTable.ains(1114865103));
            foreach (DataRow dr in dt.Rows)
            {
                dr[StringTable.ains(1114865103)] = UiHelper.MapCodeToName(ValueConverter.ToText(dr[StringTable.ains(1114682231)]));
            }

            // The dialog is modal. ShowDialog blocks until the user closes it, and the method
            // returns 2 afterwards no matter how the form was closed.
            if (showForm)
            {
                SelectionForm2 form = new SelectionForm2(StringTable.ains(1114883411));
                form.SetData(dt);
                form.SetMessage(string.Format(StringTable.ains(1115256623), findStr));
                form.ShowDialog();
            }
            // 2 means matches exist, whether or not the form was shown.
            result = 2;
        }

        return result;
    }

    /// <summary>
    /// Same flow and return codes as LoadRecords. Only the table name and the surrounding SQL
    /// fragments differ.
    /// </summary>
    public int LoadRecordsAlt(string findStr, bool showForm)
    {
        string sql = string.Empty;
        DataTable dt;
        int result = -1;
        string tableName = StringTable.ains(1115256749);
        sql += StringTable.ains(1115253173);
        sql = sql + StringTable.ains(1115255928) + tableName + StringTable.ains(1115256367);
        sql += StringTable.ains(1115256014);
        sql += StringTable.ains(1115256151);
        sql += StringTable.ains(1115256675);

        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1115256637), findStr);
        dt = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return result;
        }

        if (dt == null)
        {
            result = 1;
            return result;
        }

        if (dt.Rows.Count > 0)
        {
            dt.Columns.Add(StringTable.ains(1114865103));
            foreach (DataRow dr in dt.Rows)
            {
                dr[StringTable.ains(1114865103)] = UiHelper.MapCodeToName(ValueConverter.ToText(dr[StringTable.ains(1114682231)]));
            }

            if (showForm)
            {
                SelectionForm2 form = new SelectionForm2(StringTable.ains(1114883411));
                form.SetData(dt);
                form.SetMessage(string.Format(StringTable.ains(1115256623), findStr));
                form.ShowDialog();
            }
            result = 2;
        }

        return result;
    }

    /// <summary>
    /// Same flow and return codes as LoadRecords, but the query spans two named tables and a
    /// document type. The message format is 1115255765 instead of 1115256623.
    /// </summary>
    public int LoadRecordsDetailed(string findStr, bool showForm)
    {
        string sql = string.Empty;
        DataTable dt;
        int result = -1;
        string tableName = StringTable.ains(1115256085);
        string otherTableName = StringTable.ains(1115256125);
        // The code comes from a fixed string-table key, not from the caller. The result is the
        // same every time this method runs.
        string docType = DocumentTypes.GetCode(StringTable.ains(1114677667));
        sql += StringTable.ains(1115253173);
        sql = sql + StringTable.ains(1115256099) + tableName + StringTable.ains(1115256367);
        sql += StringTable.ains(1115256199);
        sql += StringTable.ains(1115255309);
        sql += StringTable.ains(1115255509);
        sql = sql + StringTable.ains(1115255491) + otherTableName + StringTable.ains(1115256367);
        sql += StringTable.ains(1115255481);
        // docType is concatenated into the SQL text between two fragments instead of being bound
        // as a parameter.
        sql = sql + StringTable.ains(1115255651) + docType + StringTable.ains(1115255555);
        sql += StringTable.ains(1115256675);

        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1115256637), findStr);
        dt = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return result;
        }

        if (dt == null)
        {
            result = 1;
            return result;
        }

        if (dt.Rows.Count > 0)
        {
            dt.Columns.Add(StringTable.ains(1114865103));
            foreach (DataRow dr in dt.Rows)
            {
                dr[StringTable.ains(1114865103)] = UiHelper.MapCodeToName(ValueConverter.ToText(dr[StringTable.ains(1114682231)]));
            }

            if (showForm)
            {
                SelectionForm2 form = new SelectionForm2(StringTable.ains(1114883411));
                form.SetData(dt);
                form.SetMessage(string.Format(StringTable.ains(1115255765), findStr));
                form.ShowDialog();
            }
            result = 2;
        }

        return result;
    }

    /// <summary>
    /// Returns the same -1, 1 and 2 codes as LoadRecords from a single statement. No display-name
    /// column is added here. The form gets a different caption key, 1114864940, and uses the
    /// 1115255142 message.
    /// </summary>
    public int CheckRecordExists(string findStr, bool showForm)
    {
        DataTable dt;
        string sql = string.Empty;
        int result = -1;
        sql = StringTable.ains(1115254867);

        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1115256637), findStr);
        dt = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return result;
        }

        if (dt == null)
        {
            result = 1;
            return result;
        }

        // The table is passed to the form unchanged, with only the columns the query itself
        // returned.
        if (dt.Rows.Count > 0)
        {
            if (showForm)
            {
                SelectionForm2 form = new SelectionForm2(StringTable.ains(1114864940));
                form.SetData(dt);
                form.SetMessage(string.Format(StringTable.ains(1115255142), findStr));
                form.ShowDialog();
            }
            result = 2;
        }

        return result;
    }

    /// <summary>
    /// Queries with a statement that contains a spliced document-type code. The return codes match
    /// LoadRecords. The display-name column here uses key 1114866632.
    /// </summary>
    public int LoadRecordsByMode(string findStr, bool showForm, int mode)
    {
        string sql = string.Empty;
        DataTable dt;
        int result = -1;
        SelectionForm2 form;
        // As in LoadRecordsDetailed, this code comes from a fixed key and is concatenated into the
        // text at the 1115258041 fragment.
        string docType = DocumentTypes.GetCode(StringTable.ains(1114679517));
        sql += StringTable.ains(1115253173);
        sql += StringTable.ains(1115255265);
        sql += StringTable.ains(1115258445);
        sql += StringTable.ains(1115258583);
        sql += StringTable.ains(1115057850);
        sql += StringTable.ains(1115258512);
        sql += StringTable.ains(1115258738);
        sql += StringTable.ains(1115258641);
        sql += StringTable.ains(1115258822);
        sql += StringTable.ains(1115257936);
        sql += StringTable.ains(1115057850);
        sql += StringTable.ains(1115257883);
        sql += StringTable.ains(1115258079);
        sql = sql + StringTable.ains(1115258041) + docType + StringTable.ains(1115258201);
        sql += StringTable.ains(1115258219);

        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1115256637), findStr);
        dt = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return result;
        }

        if (dt == null)
        {
            result = 1;
            return result;
        }

        if (dt.Rows.Count > 0)
        {
            dt.Columns.Add(StringTable.ains(1114866632));
            foreach (DataRow dr in dt.Rows)
            {
                dr[StringTable.ains(1114866632)] = UiHelper.MapCodeToName(ValueConverter.ToText(dr[StringTable.ains(1114682231)]));
            }

            if (showForm)
            {
                form = new SelectionForm2(StringTable.ains(1114883411));
                form.SetData(dt);
                // The two mode checks are independent ifs. Mode 0 and mode 1 each set their own
                // message, and any other mode shows the form with no SetMessage call.
                if (mode == 0)
                {
                    form.SetMessage(string.Format(StringTable.ains(1115255765), findStr));
                }
                if (mode == 1)
                {
                    form.SetMessage(string.Format(StringTable.ains(1115258127), findStr));
                }
                form.ShowDialog();
            }
            result = 2;
        }

        return result;
    }

    /// <summary>
    /// Same return codes and display-name column as LoadRecordsByMode. The whole statement is two
    /// fragments around one spliced document-type code.
    /// </summary>
    public int LoadRecordsWithTotal(string findStr, bool showForm)
    {
        DataTable dt;
        int result;
        string sql = string.Empty;
        result = -1;
        string docType = DocumentTypes.GetCode(StringTable.ains(1114870927));
        // sql starts empty, so the statement is exactly fragment 1115258359, then docType, then
        // fragment 1115257535.
        sql = sql + StringTable.ains(1115258359) + docType + StringTable.ains(1115257535);

        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1115256637), findStr);
        dt = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return result;
        }

        if (dt == null)
        {
            result = 1;
            return result;
        }

        if (dt.Rows.Count > 0)
        {
            dt.Columns.Add(StringTable.ains(1114866632));
            foreach (DataRow dr in dt.Rows)
            {
                dr[StringTable.ains(1114866632)] = UiHelper.MapCodeToName(ValueConverter.ToText(dr[StringTable.ains(1114682231)]));
            }

            if (showForm)
            {
                SelectionForm2 form = new SelectionForm2(StringTable.ains(1114883411));
                form.SetData(dt);
                form.SetMessage(string.Format(StringTable.ains(1115255765), findStr));
                form.ShowDialog();
            }
            result = 2;
        }

        return result;
    }

    /// <summary>
    /// Reuses part of LoadRecordsByMode's fragment sequence, 1115258512 through 1115257936, with no
    /// document-type splice. The message format is 1115257709.
    /// </summary>
    public int LoadRecordsSimple(string findStr, bool showForm)
    {
        DataTable dt;
        string sql = string.Empty;
        int result = -1;
        sql += StringTable.ains(1115253173);
        sql += StringTable.ains(1115258512);
        sql += StringTable.ains(1115258738);
        sql += StringTable.ains(1115258641);
        sql += StringTable.ains(1115258822);
        sql += StringTable.ains(1115257936);
        sql += StringTable.ains(1115258219);

        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1115256637), findStr);
        dt = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return result;
        }

        if (dt == null)
        {
            result = 1;
            return result;
        }

        if (dt.Rows.Count > 0)
        {
            dt.Columns.Add(StringTable.ains(1114866632));
            foreach (DataRow dr in dt.Rows)
            {
                dr[StringTable.ains(1114866632)] = UiHelper.MapCodeToName(ValueConverter.ToText(dr[StringTable.ains(1114682231)]));
            }

            if (showForm)
            {
                SelectionForm2 form = new SelectionForm2(StringTable.ains(1114883411));
                form.SetData(dt);
                form.SetMessage(string.Format(StringTable.ains(1115257709), findStr));
                form.ShowDialog();
            }
            result = 2;
        }

        return result;
    }

    /// <summary>
    /// Returns one decimal for findStr. It is 0 when the query fails, when the table is null, or
    /// when there are no rows; otherwise it is the first row's column 1115256860 converted by
    /// ValueConverter.ToDecimal. A real zero cannot be told apart from a failed lookup.
    /// </summary>
    public decimal GetBalance(string findStr)
    {
        DataTable dt;
        string sql = string.Empty;
        decimal total;
        total = 0;
        sql += StringTable.ains(1115257840);
        sql += StringTable.ains(1115256923);

        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114698231), findStr);

        dt = null;
        // On failure, total still holds its initial 0, and that is what gets returned.
        if (queryRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return total;
        }

        if (dt == null)
        {
            total = 0;
            return total;
        }

        // Only the first row is read. Any extra rows the statement returns are ignored.
        if (dt.Rows.Count > 0)
        {
            total = ValueConverter.ToDecimal(dt.Rows[0][StringTable.ains(1115256860)]);
        }

        return total;
    }

    /// <summary>
    /// Same pattern and same result column as GetBalance, with a different pair of fragments. It
    /// falls back to 0 in the same three cases.
    /// </summary>
    public decimal GetLimit(string findStr)
    {
        DataTable dt;
        string sql = string.Empty;
        decimal total;
        total = 0;
        sql += StringTable.ains(1115256844);
        sql += StringTable.ains(1115257062);

        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114698231), findStr);

        dt = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return total;
        }

        if (dt == null)
        {
            total = 0;
            return total;
        }

        if (dt.Rows.Count > 0)
        {
            total = ValueConverter.ToDecimal(dt.Rows[0][StringTable.ains(1115256860)]);
        }

        return total;
    }

    /// <summary>
    /// Same single-value pattern as GetBalance, built from fragments 1115257169 and 1115257131.
    /// </summary>
    public decimal GetThreshold(string findStr)
    {
        DataTable dt;
        string sql = string.Empty;
        decimal total;
        total = 0;
        sql += StringTable.ains(1115257169);
        sql += StringTable.ains(1115257131);

        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114698231), findStr);

        dt = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return total;
        }

        if (dt == null)
        {
            total = 0;
            return total;
        }

        if (dt.Rows.Count > 0)
        {
            total = ValueConverter.ToDecimal(dt.Rows[0][StringTable.ains(1115256860)]);
        }

        return total;
    }

    /// <summary>
    /// Same single-value pattern as GetBalance, built from fragments 1115257318 and 1115326017.
    /// </summary>
    public decimal GetTotal(string findStr)
    {
        DataTable dt;
        string sql = string.Empty;
        decimal total;
        total = 0;
        sql += StringTable.ains(1115257318);
        sql += StringTable.ains(1115326017);

        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114698231), findStr);

        dt = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return total;
        }

        if (dt == null)
        {
            total = 0;
            return total;
        }

        if (dt.Rows.Count > 0)
        {
            total = ValueConverter.ToDecimal(dt.Rows[0][StringTable.ains(1115256860)]);
        }

        return total;
    }

    /// <summary>
    /// Same single-value pattern as GetBalance, built from fragments 1115325954 and 1115326179.
    /// </summary>
    public decimal GetFee(string findStr)
    {
        DataTable dt;
        string sql = string.Empty;
        decimal total;
        total = 0;
        sql += StringTable.ains(1115325954);
        sql += StringTable.ains(1115326179);

        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114698231), findStr);

        dt = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return total;
        }

        if (dt == null)
        {
            total = 0;
            return total;
        }

        if (dt.Rows.Count > 0)
        {
            total = ValueConverter.ToDecimal(dt.Rows[0][StringTable.ains(1115256860)]);
        }

        return total;
    }

    /// <summary>
    /// Checks amount against two per-findStr limits. It returns 1 after showing a warning when a
    /// limit is exceeded. It returns -1 in every other case: a query failure, no limits set, or
    /// within limits. The caller can therefore only act on 1.
    /// </summary>
    public int ValidateAmount(string findStr, decimal amount)
    {
        int result;
        DataTable dt = null;
        result = -1;

        string lstrSQL = string.Empty;
        decimal secondLimit, firstLimit;
        // Today's date, formatted with a string-table pattern. It is spliced as text into the
        // second and third queries, which keeps those queries to the current day.
        string strTranDate = System.DateTime.Today.ToString(StringTable.ains(1114679620));
        firstLimit = 0;
        secondLimit = 0;

        bool includeExtra;
        decimal firstAmount = 0;
        decimal firstCount = 0;
        decimal extraAmount = 0;
        decimal secondAmount = 0;
        decimal secondCount = 0;
        includeExtra = false;

        lstrSQL = StringTable.ains(1115326296);
        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetSql(lstrSQL);
        queryRunner.AddParameter(StringTable.ains(1115326457), findStr);
        dt = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return result;
        }

        if (dt == null)
        {
            return result;
        }

        // If several rows come back, the last row's limits and flag win. With no rows, both limits
        // stay 0 and the next check returns.
        foreach (DataRow dr in dt.Rows)
        {
            firstLimit = ValueConverter.ToDecimal(dr[StringTable.ains(1115001671)]);
            secondLimit = ValueConverter.ToDecimal(dr[StringTable.ains(1115001706)]);
            includeExtra = ValueConverter.ToBool(dr[StringTable.ains(1114839837)]);
        }

        // Both limits at 0 means nothing to check. The method returns -1 without running the daily
        // queries.
        if (firstLimit == 0 && secondLimit == 0)
        {
            return result;
        }

        // The first daily query yields an amount and a count. A later row overwrites an earlier
        // one in the loop below.
        lstrSQL = StringTable.ains(1115326440) + strTranDate + StringTable.ains(1115325548);
        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetSql(lstrSQL);
        queryRunner.AddParameter(StringTable.ains(1115326457), findStr);
        dt = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return result;
        }

        // The amount and count columns use the same keys, 1114887296 and 1115325765, in both daily
        // queries.
        foreach (DataRow dr in dt.Rows)
        {
            firstAmount = ValueConverter.ToDecimal(dr[StringTable.ains(1114887296)]);
            firstCount = ValueConverter.ToDecimal(dr[StringTable.ains(1115325765)]);
        }

        lstrSQL = StringTable.ains(1115325808) + strTranDate + StringTable.ains(1115325930);
        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetSql(lstrSQL);
        queryRunner.AddParameter(StringTable.ains(1115326457), findStr);
        dt = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return result;
        }

        foreach (DataRow dr in dt.Rows)
        {
            secondAmount = ValueConverter.ToDecimal(dr[StringTable.ains(1114887296)]);
            secondCount = ValueConverter.ToDecimal(dr[StringTable.ains(1115325765)]);
        }

        // The extra amount is only fetched when the limits row's flag is set. Otherwise it stays 0
        // in the sum below.
        if (includeExtra == true)
        {
            lstrSQL = StringTable.ains(1115325131);
            queryRunner = new QueryRunner(ConfigValues.Session);
            queryRunner.SetSql(lstrSQL);
            queryRunner.AddParameter(StringTable.ains(1115326457), findStr);
            dt = null;
            if (queryRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
            {
                return result;
            }

            foreach (DataRow dr in dt.Rows)
            {
                extraAmount = ValueConverter.ToDecimal(dr[StringTable.ains(1114915844)]);
            }
        }

        // The new amount is added to everything already recorded today. For example, with
        // firstLimit 1000, firstAmount 300, secondAmount 200, extraAmount 0 and amount 600, the
        // total is 1100. Since 1100 > 1000, the warning shows and the method returns 1. A
        // firstLimit of 0 skips this check.
        if (firstLimit > 0 && (firstAmount + secondAmount + extraAmount + amount) > firstLimit)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.ains(1115325266), AppInfo.Title,
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            result = 1;
            return result;
        }

        // The counts are compared as they stand, without counting the new request. With
        // secondLimit 5, a firstCount of 5 passes and only 6 fails. Both checks show the same
        // 1115325266 message.
        if (secondLimit > 0)
        {
            if (firstCount > secondLimit || secondCount > secondLimit)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.ains(1115325266), AppInfo.Title,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                result = 1;
                return result;
            }
        }
        return result;
    }

    /// <summary>
    /// Returns one decimal for today from a single parameterised query. It returns 0 when the query
    /// fails, and when rows exist the last row's 1114887296 column is the result.
    /// </summary>
    public decimal GetTodayTotal()
    {
        string sql = string.Empty;
        decimal total;
        total = 0;
        System.DateTime today = System.DateTime.Today;
        DataTable dt;

        System.DateTime firstDate, lastDate;
        AppSettingsCache.GetMonthRange(today, out firstDate, out lastDate);

        // The AppSettings.MoneyRoundingDecimals value is joined into the SQL text between two fixed fragments.
        sql = StringTable.ains(1115325402) + AppSettings.MoneyRoundingDecimals.ToString() + StringTable.ains(1115325317);

        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetSql(sql);
        // Only today goes in as a parameter. The rounding places reach the query as text, as the
        // comment above describes.
        queryRunner.AddParameter(StringTable.ains(1114976986), today);

        dt = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return total;
        }

        // No null check precedes this loop. Each row overwrites total, so with several rows the
        // last one is returned.
        foreach (DataRow dr in dt.Rows)
        {
            total = ValueConverter.ToDecimal(dr[StringTable.ains(1114887296)]);
        }

        return total;
    }

    /// <summary>
    /// Queues one fixed statement with findStr bound under key 1114743482. The five Write*Section
    /// methods below follow the same pattern, each with its own statement. None of them returns
    /// anything, and all of them leave execution to the caller's batch.
    /// </summary>
    public void WriteTitleSection(string findStr, ref RecordWriter3 tran)
    {
        string strSQLQuery = string.Empty;
        strSQLQuery = StringTable.ains(1115324588);
        tran.Begin(RecordWriter3.BatchAction.Execute, StringTable.ains(1114685032));
        tran.SetSql(strSQLQuery);
        tran.SetValue(StringTable.ains(1114743482), findStr);
        tran.EndCommand();
    }

    /// <summary>
    /// Same pattern as WriteTitleSection, using statement 1115328117.
    /// </summary>
    public void WriteFooterSection(string findStr, ref RecordWriter3 tran)
    {
        string strSQLQuery = string.Empty;
        strSQLQuery = StringTable.ains(1115328117);
        tran.Begin(RecordWriter3.BatchAction.Execute, StringTable.ains(1114685032));
        tran.SetSql(strSQLQuery);
        tran.SetValue(StringTable.ains(1114743482), findStr);
        tran.EndCommand();
    }

    /// <summary>
    /// Same pattern as WriteTitleSection, using statement 1115328306.
    /// </summary>
    public void WriteSignatureSection(string findStr, ref RecordWriter3 tran)
    {
        string strSQLQuery = string.Empty;
        strSQLQuery = StringTable.ains(1115328306);
        tran.Begin(RecordWriter3.BatchAction.Execute, StringTable.ains(1114685032));
        tran.SetSql(strSQLQuery);
        tran.SetValue(StringTable.ains(1114743482), findStr);
        tran.EndCommand();
    }

    /// <summary>
    /// Same pattern as WriteTitleSection, using statement 1115327617.
    /// </summary>
    public void WriteNoteSection(string findStr, ref RecordWriter3 tran)
    {
        string strSQLQuery = string.Empty;
        strSQLQuery = StringTable.ains(1115327617);
        tran.Begin(RecordWriter3.BatchAction.Execute, StringTable.ains(1114685032));
        tran.SetSql(strSQLQuery);
        tran.SetValue(StringTable.ains(1114743482), findStr);
        tran.EndCommand();
    }

    /// <summary>
    /// Same pattern as WriteTitleSection, using statement 1115326994.
    /// </summary>
    public void WriteTotalsSection(string findStr, ref RecordWriter3 tran)
    {
        string strSQLQuery = string.Empty;
        strSQLQuery = StringTable.ains(1115326994);
        tran.Begin(RecordWriter3.BatchAction.Execute, StringTable.ains(1114685032));
        tran.SetSql(strSQLQuery);
        tran.SetValue(StringTable.ains(1114743482), findStr);
        tran.EndCommand();
    }

    /// <summary>
    /// Same pattern as WriteTitleSection, using statement 1115327452.
    /// </summary>
    public void WriteDetailSection(string findStr, ref RecordWriter3 tran)
    {
        string strSQLQuery = string.Empty;
        strSQLQuery = StringTable.ains(1115327452);
        tran.Begin(RecordWriter3.BatchAction.Execute, StringTable.ains(1114685032));
        tran.SetSql(strSQLQuery);
        tran.SetValue(StringTable.ains(1114743482), findStr);
        tran.EndCommand();
    }

    /// <summary>
    /// Reads one text value through the caller's RecordWriter3 rather than the shared runner, so
    /// the read takes part in the caller's batch. It returns string.Empty when Run reports failure
    /// or finds no rows.
    /// </summary>
    public string ReadReportValue(string findStr, ref RecordWriter3 tran)
    {
        string value = string.Empty;
        string strSQLQuery = string.Empty;
        strSQLQuery = StringTable.ains(1115326690);

        DataTable dataTable = null;
        // Begin is called with BatchAction.Query and no second argument, unlike the Execute
        // commands above. The call is finished with Run instead of EndCommand.
        tran.Begin(RecordWriter3.BatchAction.Query);
        tran.SetSql(strSQLQuery);
        tran.SetValue(StringTable.ains(1114684745), findStr);

        // As with Query, a positive value from Run means failure.
        if (tran.Run(ref dataTable) > 0)
        {
            return value;
        }
        // With several rows, the last row's 1114654508 value is the one returned.
        foreach (DataRow dr in dataTable.Rows)
        {
            value = ValueConverter.ToText(dr[StringTable.ains(1114654508)]);
        }

        return value;
    }

    /// <summary>
    /// Checks each row's stock through HasEnoughStock and stops at the first shortfall. It returns
    /// the 1114918473 prefix plus that row's code, or string.Empty when every row passes or the
    /// table has no rows. For example, if the second of three rows fails, the third row is never
    /// checked.
    /// </summary>
    public string ValidateRows(DataTable dataTable, string tranType)
    {
        string message = string.Empty;

        foreach (DataRow dr in dataTable.Rows)
        {
            string code = ValueConverter.ToText(dr[StringTable.ains(1115326810)]);
            decimal requestedQty = ValueConverter.ToDecimal(dr[StringTable.ains(1114914924)]);
            decimal requestedUnit = ValueConverter.ToDecimal(dr[StringTable.ains(1114914846)]);
            decimal addedQty = ValueConverter.ToDecimal(dr[StringTable.ains(1115326795)]);
            decimal addedUnit = ValueConverter.ToDecimal(dr[StringTable.ains(1115326847)]);
            // Two quantity pairs are read per row: the requested quantity and unit, and the
            // already added quantity and unit. HasEnoughStock sums each pair.
            if (HasEnoughStock(code, tranType, addedQty, addedUnit, requestedQty, requestedUnit) == false)
            {
                message = StringTable.ains(1114918473) + code;
                break;
            }
        }

        return message;
    }

    /// <summary>
    /// The single-quantity variant of ValidateRows. It reads its own column keys and passes
    /// decimal.Zero for both unit parts, so only the quantities are compared.
    /// </summary>
    public string ValidateRowsAlt(DataTable dataTable, string tranType)
    {
        string message = string.Empty;

        foreach (DataRow dr in dataTable.Rows)
        {
            string code = ValueConverter.ToText(dr[StringTable.ains(1115326819)]);
            decimal requestedQty = ValueConverter.ToDecimal(dr[StringTable.ains(1115326738)]);
            decimal addedQty = ValueConverter.ToDecimal(dr[StringTable.ains(1115326724)]);
            // The message uses the same prefix as ValidateRows, so callers can treat both results
            // alike.
            if (HasEnoughStock(code, tranType, addedQty, decimal.Zero, requestedQty, decimal.Zero) == false)
            {
                message = StringTable.ains(1114918473) + code;
                break;
            }
        }

        return message;
    }

    /// <summary>
    /// Decides whether the stock for findStr covers a request. available = stock + addedQty +
    /// addedUnit; requested = requestedQty + requestedUnit. After rounding, equal counts as enough.
    /// For example, stock 10, addedQty 2 and addedUnit 0.5 give 12.5 available, and a request of 12
    /// + 0.5 gives 12.5, so the method returns true.
    /// </summary>
    private bool HasEnoughStock(string findStr, string tranType, decimal addedQty,
                   decimal addedUnit, decimal requestedQty, decimal requestedUnit)
    {
        bool result = false;
        string sql = string.Empty;

        // Only two tranType values select a statement. Any other tranType leaves sql as
        // string.Empty, and that empty text is then run.
        if (tranType == StringTable.ains(1114913729))
        {
            sql = StringTable.ains(1115326761);
        }
        else if (tranType == StringTable.ains(1114913686))
        {
            sql = StringTable.ains(1115330070);
        }

        decimal totalAvailable;

        DataTable dt = null;
        queryRunner = new QueryRunner(ConfigValues.Session);
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114744429), findStr);
        dt = null;
        // A failed query returns true, so the row counts as having enough stock and ValidateRows
        // moves on to the next row.
        if (queryRunner.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return true;
        }
        decimal stock;
        stock = 0;

        // With no rows, stock stays 0 and only the added amounts count as available. With several
        // rows, the last row's 1114976969 value wins.
        foreach (DataRow dr in dt.Rows)
        {
            stock = ValueConverter.ToDecimal(dr[StringTable.ains(1114976969)]);
        }
        // The row's already added amounts are counted as available in addition to the stored
        // stock.
        totalAvailable = stock + (addedQty + addedUnit);

        decimal totalRequested = requestedQty + requestedUnit;

        // Both sides are rounded to the same AppSettings.MoneyRoundingDecimals places before comparing. Without
        // this, small decimal remainders could fail a request that looks equal on screen.
        totalAvailable = System.Math.Round(totalAvailable, AppSettings.MoneyRoundingDecimals);
        // Both sides are rounded to the same places before the comparison.
        if (System.Math.Round(totalRequested, AppSettings.MoneyRoundingDecimals) <= totalAvailable)
        {
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Removes, inside the caller's batch, the allocations or links stored under a code. Like the
    /// Write*Section methods it runs one statement from the string table, but which one is not in
    /// the sources, so these throw instead of guessing a statement.
    /// </summary>
    public void RemoveAllocations(string findStr, ref RecordWriter3 tran)
    {
        // Every call throws NotSupportedException before touching tran. Any command the caller has
        // already queued stays as it was, and the exception propagates to the caller.
        throw new System.NotSupportedException("The statement of ReportService.RemoveAllocations is not in the sources.");
    }

    /// <summary>
    /// Throws NotSupportedException on every call, exactly like RemoveAllocations, and never
    /// touches tran.
    /// </summary>
    public void RemoveLinks(string findStr, ref RecordWriter3 tran)
    {
        throw new System.NotSupportedException("The statement of ReportService.RemoveLinks is not in the sources.");
    }
}
