/*
 * WriteCounterRecord runs a query filtered by uid, reads one column from the first returned row,
 * then queues two commands into the caller's RecordWriter3 batch. WriteAmountRecord queues a
 * single command built from a name it is given. Each queued command follows the same order: Begin,
 * SetSql, SetValue for each parameter, then EndCommand.
 */
using System.Data;
using System.Windows.Forms;

internal sealed class RecordWriter2 {
    public RecordWriter2() {
    }
    public static void WriteCounterRecord(string uid, decimal intve, ref RecordWriter3 xsSql) {
        string str = StringTable.ains(1115367006);
        QueryRunner conLocal = new QueryRunner(ConfigValues.Session);
        conLocal.SetSql(str);
        conLocal.AddParameter(StringTable.ains(1114869133), uid);
        DataTable dt = null;
        // A Query result above zero returns at once with nothing queued, and so does a null table.
        if (conLocal.Query(StringTable.ains(1115018026), ref dt, true) > 0) {
            return;
        }
        if (dt == null) {
            return;
        }

        string uname = string.Empty;
        // Only the first row is read. With zero rows, uname stays empty and both commands are
        // still queued.
        foreach (DataRow dr in dt.Rows) {
            uname = ValueConverter.ToText(dr[StringTable.ains(1114684745)]);
            break;
        }

        str = StringTable.ains(1115366917);
        xsSql.Begin(RecordWriter3.BatchAction.MmFull, StringTable.ains(1114685032));
        xsSql.SetSql(str);
        xsSql.SetValue(StringTable.ains(1115367140), intve);
        xsSql.SetValue(StringTable.ains(1114684745), uname);
        xsSql.EndCommand();

        // This second command binds uid rather than the looked-up name, alongside the same intve
        // value.
        str = StringTable.ains(1115367057);
        xsSql.Begin(RecordWriter3.BatchAction.MmFull, StringTable.ains(1114685032));
        xsSql.SetSql(str);
        xsSql.SetValue(StringTable.ains(1115367140), intve);
        xsSql.SetValue(StringTable.ains(1114644440), uid);
        xsSql.EndCommand();
    }

    public static void WriteAmountRecord(string uname, decimal intve, ref RecordWriter3 xsSql) {
        string str = string.Empty;

        str = StringTable.ains(1115367290);
        xsSql.Begin(RecordWriter3.BatchAction.MmFull, StringTable.ains(1114685032));
        xsSql.SetSql(str);
        xsSql.SetValue(StringTable.ains(1115367140), intve);
        xsSql.SetValue(StringTable.ains(1114684745), uname);
        xsSql.EndCommand();
    }
}
