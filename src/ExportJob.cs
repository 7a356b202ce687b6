/*
 * Runs a batch refresh of recipe-related settings for the current office terminal, then flags
 * stock records. The constructor opens a database connection and builds a price calculator on it.
 * Generate drives RunUpgrade, which loads stock rows and runs six copy steps through separate
 * checkers. It then opens a fresh connection, queues three link steps into one RecordWriter3 batch
 * and executes it. Each step's code and message are logged and failures are counted. Every loaded
 * stock row is flagged by its SID, one update per row, but only when the batch succeeds.
 */
using System;
using System.Data;

internal sealed class ExportJob
{
    /// <summary>
    /// Replaced by a new open connection partway through RunUpgrade. The checkers in the Insert
    /// methods and the batch writer use whichever instance is current when they run.
    /// </summary>
    private DatabaseConnection connection;
    /// <summary>
    /// Built on the connection opened in the constructor and kept after RunUpgrade replaces that
    /// field, so its calls stay on the first connection.
    /// </summary>
    private PriceCalculator3 priceCalculator;
    private MessageLog log;
    public ExportJob(MessageLog messageLog)
    {
        connection = new DatabaseConnection();

        connection.SetConnectionString(ConfigValues.Session.BuildConnectionString());
        connection.Open3(true);

        priceCalculator = new PriceCalculator3(connection);

        log = messageLog;
    }
    /// <summary>
    /// Only the batch text from RunUpgrade reaches the caller. RunUpgrade's status code is
    /// discarded here, so callers learn of step failures only through the log.
    /// </summary>
    public void Generate(out string result)
    {
        result = string.Empty;
        RunUpgrade(out result);
    }

    /// <summary>
    /// Returns 1 when stock data cannot be loaded, 0 when it loads but has no rows, the Open3 code
    /// if the second connection fails, and otherwise the starting value -1. Per-step failures are
    /// logged and counted in failures but do not change the returned status.
    /// </summary>
    private int RunUpgrade(out string result)
    {
        string label;
        int failures;
        string message;
        int status;
        DataTable stockTable;
        RecordWriter3 writer;
        string error = string.Empty;
        string stockCode;

        status = -1;
        failures = 0;
        result = string.Empty;

        ConfigChecker checker = new ConfigChecker();

        stockTable = null;
        DataTable changeTable = null;

        // The checker gets a query text, then gbb, then a TERMINALNO value of the office code
        // before gba loads two tables. The other steps prepare their checkers in the same order.
        checker.gba(StringTable.ains(1114747425));
        checker.gbb();
        checker.gba("TERMINALNO", (object)AppSettings.OfficeCode);

        // A positive return means the load failed and error holds the reason. A null stock table
        // is handled the same way just below.
        if (checker.gba(out stockTable, out changeTable, out error) > 0)
        {
            status = 1;
            log.Write("[오류] 상품정보를 불러오는데 실패하였습니다. [" + error);
            return status;
        }

        if (stockTable == null)
        {
            status = 1;
            log.Write("[오류] 상품정보를 불러오는데 실패하였습니다. [" + error);
            return status;
        }

        // An empty stock table ends the run with status 0 before any update step runs, so nothing
        // is copied or queued.
        if (stockTable.Rows.Count == 0)
        {
            status = 0;
            log.Write("레시피 정보가 없습니다.");
            return status;
        }

        message = string.Empty;
        label = string.Empty;

        int code;

        // The six update steps run one after another and each is judged on its own. A nonzero code
        // logs a failure and increments failures, but the next step still runs.
        code = UpdateRecipeTables(out message);
        label = "[레시피 - UPDATE] - ";
        if (code == 0) log.Write(label + "처리 완료 " + message);
        else
        {
            log.Write(label + "처리 실패 " + message);
            failures++;
        }

        code = UpdateFunctionBar(out message);
        label = StringTable.ains(1114665182);
        if (code == 0) log.Write(label + "처리 완료 " + message);
        else
        {
            log.Write(label + "처리 실패 " + message);
            failures++;
        }

        code = UpdateCookware(out message);
        label = StringTable.ains(1114747656);
        if (code == 0) log.Write(label + "처리 완료 " + message);
        else
        {
            log.Write(label + "처리 실패 " + message);
            failures++;
        }

        code = UpdateShortcutKeys(out message);
        label = StringTable.ains(1114747711);
        if (code == 0) log.Write(label + "처리 완료 " + message);
        else
        {
            log.Write(label + "처리 실패 " + message);
            failures++;
        }

        code = UpdateContainers(out message);
        label = StringTable.ains(1114747687);
        if (code == 0) log.Write(label + "처리 완료 " + message);
        else
        {
            log.Write(label + "처리 실패 " + message);
            failures++;
        }

        code = UpdateFlavors(out message);
        label = StringTable.ains(1114747848);
        if (code == 0) log.Write(label + "처리 완료 " + message);
        else
        {
            log.Write(label + "처리 실패 " + message);
            failures++;
        }

        // A fresh connection is opened for the batch phase. If Open3 returns nonzero the run stops
        // here, before any link is queued or the flag update below runs.
        connection = new DatabaseConnection();

        connection.SetConnectionString(ConfigValues.Session.BuildConnectionString());
        code = connection.Open3(true);
        if (code != 0)
        {
            log.Write("[오류] 초기화관련 정보 초기화에 실패하였습니다.");
            failures++;
            return code;
        }

        writer = new RecordWriter3(connection);
        // The three insert steps add commands to this one writer instead of writing directly, so
        // nothing they queue is applied until Execute runs.
        writer.Reset();

        code = InsertStockLinks(ref writer, out message);
        label = StringTable.ains(1114747804);
        if (code == 0) log.Write(label + "처리 완료 " + message);
        else
        {
            log.Write(label + "처리 실패 " + message);
            failures++;
        }

        code = InsertStyleLinks(ref writer, out message);
        label = StringTable.ains(1114747788);
        if (code == 0) log.Write(label + "처리 완료 " + message);
        else
        {
            log.Write(label + "처리 실패 " + message);
            failures++;
        }

        code = InsertFunctionBarLinks(ref writer, out message);
        label = StringTable.ains(1114679925);
        if (code == 0) log.Write(label + "처리 완료 " + message);
        else
        {
            log.Write(label + "처리 실패 " + message);
            failures++;
        }

        String batchResult = String.Empty;
        // Execute applies the queued commands and its message is appended to result. A nonzero
        // code skips the per-stock flag update entirely.
        code = writer.Execute(out batchResult);

        result += batchResult;

        if (code == 0)
        {
            // Each stock row gets its own exporter and a single UPDATE. A failure is logged as a
            // warning with the stock code; it does not stop the loop or count toward failures.
            foreach (DataRow row in stockTable.Rows)
            {
                stockCode = ValueConverter.ToText(row[StringTable.ains(1114684745)]);

                string exportResult = string.Empty;

                DataSetExporter exporter = new DataSetExporter();
                exporter.AddTable("UPDATE STOCK SET ISHEALTHCAREGUIDE = 1 WHERE SID = ?");
                exporter.AddRow(StringTable.ains(1114644214), (object)stockCode, 3);

                if (exporter.SendExport(out exportResult) > 0)
                {
                    log.Write("[경고] " + stockCode + " 건강가이드 DB 업데이트 실패 [" + message);
                }
            }
        }

        return status;
    }
    /// <summary>
    /// Sums the return values of four gba calls, so any nonzero call makes the total nonzero. For
    /// example, returns of 0, 1, 0 and 1 give 2, which RunUpgrade logs as a failure. error is
    /// overwritten by each call, so result carries only the last call's message.
    /// </summary>
    private int UpdateRecipeTables(out string result)
    {
        String error = String.Empty;

        ConfigChecker checker = new ConfigChecker();

        int count =
            checker.gba("SELECT SID FROM RECIPECONTAINER", "RECIPECONTAINER", out error) +
            checker.gba("SELECT SID FROM RECIPELID", "RECIPELID", out error) +
            checker.gba(StringTable.ains(1114746918), StringTable.ains(1114676363), out error) +
            checker.gba("SELECT SID FROM RECIPEFUNCTION", StringTable.ains(1114663403), out error);

        result = error;
        return count;
    }
    /// <summary>
    /// Copies the settings selected by the query for the current office terminal through
    /// CopySettings and passes back the code and error unchanged. UpdateShortcutKeys,
    /// UpdateContainers, UpdateCookware and UpdateFlavors follow the same steps with their own
    /// query and names.
    /// </summary>
    private int UpdateFunctionBar(out string result)
    {
        string error = String.Empty;
        String query = String.Empty;

        ConfigChecker checker = new ConfigChecker();

        query = StringTable.ains(1114747135);

        checker.gbb();
        checker.gba("TERMINALNO", (object)AppSettings.OfficeCode);

        int code = checker.CopySettings(query, StringTable.ains(1114665182), StringTable.ains(1114663214), out error);

        result = error;
        return code;
    }

    private int UpdateShortcutKeys(out string result)
    {
        string error = String.Empty;
        String query = String.Empty;

        ConfigChecker checker = new ConfigChecker();

        query = "SELECT SID FROM RECIPESHORTCUTKEY";

        checker.gbb();
        checker.gba("TERMINALNO", (object)AppSettings.OfficeCode);

        int code = checker.CopySettings(query, StringTable.ains(1114747711), StringTable.ains(1114644440), out error);

        result = error;
        return code;
    }

    private int UpdateContainers(out string result)
    {
        string error = String.Empty;
        String query = String.Empty;

        ConfigChecker checker = new ConfigChecker();

        // Containers and cookware read the same header table and differ only in the
        // RELATIONSHIPGROUPCODE value: 6000 here and 5000 in UpdateCookware.
        query = "SELECT GROUPCODE FROM STOCKRELATIONHEADER WHERE RELATIONSHIPGROUPCODE = 6000";

        checker.gbb();
        checker.gba("TERMINALNO", (object)AppSettings.OfficeCode);

        int code = checker.CopySettings(query, StringTable.ains(1114747687), StringTable.ains(1114644440), out error);

        result = error;
        return code;
    }

    private int UpdateCookware(out string result)
    {
        string error = String.Empty;
        String query = String.Empty;

        ConfigChecker checker = new ConfigChecker();

        query = "SELECT GROUPCODE FROM STOCKRELATIONHEADER WHERE RELATIONSHIPGROUPCODE = 5000";

        checker.gbb();
        checker.gba("TERMINALNO", (object)AppSettings.OfficeCode);

        int code = checker.CopySettings(query, StringTable.ains(1114747656), StringTable.ains(1114644440), out error);

        result = error;
        return code;
    }

    private int UpdateFlavors(out string result)
    {
        string error = String.Empty;
        String query = String.Empty;

        ConfigChecker checker = new ConfigChecker();

        query = "SELECT SID FROM RECIPEFLAVOR";

        checker.gbb();
        checker.gba("TERMINALNO", (object)AppSettings.OfficeCode);

        int code = checker.CopySettings(query, StringTable.ains(1114747848), StringTable.ains(1114644440), out error);

        result = error;
        return code;
    }

    /// <summary>
    /// Loads rows through a checker on the current connection. For each row it queues onto writer a
    /// delete-insert command keyed by the row's stock id that sets the KeyGroupC document type.
    /// </summary>
    private int InsertStockLinks(ref RecordWriter3 writer, out string result)
    {
        int code = -1;

        string error = string.Empty;
        string query = string.Empty;

        ConfigChecker checker = new ConfigChecker(connection);

        query = StringTable.ains(1114750309);
        DataTable table = null;
        String stockId;
        DataTable changes = null;

        checker.gbb();
        checker.gba("TERMINALNO", (object)AppSettings.OfficeCode);

        code = checker.gba(ref writer, query, StringTable.ains(1114747804), StringTable.ains(1114684745), false, out table, out changes, out error);
        // A nonzero code or a null table returns before any command is queued. With a null table
        // the zero code from gba is returned, so the step still counts as done.
        if (code != 0)
        {
            result = error;
            return code;
        }

        if (table == null)
        {
            result = error;
            return code;
        }
        foreach (DataRow row in table.Rows)
        {
            stockId = ValueConverter.ToText(row[StringTable.ains(1114684745)]);
            writer.Begin(RecordWriter3.BatchAction.ajCmdTypeDelInsFor, StringTable.ains(1114747804));
            writer.SetValue(StringTable.ains(1114687429), (object)DocumentTypes.KeyGroupC);
            writer.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), (object)stockId, string.Empty);
            writer.EndCommand();

            // Recipe body postings are queued only when DocumentPostingMode is 0. The result of InsertRecipeBody
            // is ignored, so a failure there does not change this step's code.
            if (AppSettings.DocumentPostingMode == 0)
            {
                string bodyResult = string.Empty;

                InsertRecipeBody(stockId, DocumentTypes.KeyGroupC, AppSettings.OfficeCode, ref writer, out bodyResult);
            }
        }
        result = error;
        return code;
    }
    /// <summary>
    /// Reads style rows. For each row it records a value into changes via auow and asks the price
    /// calculator for the item kind of the recipe code. ReadTotal runs only when USEYN is exactly
    /// Y; N and any other value skip it.
    /// </summary>
    private int InsertStyleLinks(ref RecordWriter3 writer, out string result)
    {
        int code = -1;
        string error = string.Empty;
        string query = string.Empty;
        ConfigChecker checker = new ConfigChecker(connection);
        query = StringTable.ains(1114750461);
        DataTable table = null;
        DataTable changes = null;

        checker.gbb();
        checker.gba("TERMINALNO", (object)AppSettings.OfficeCode);

        code = checker.gba(ref writer, query, StringTable.ains(1114747788), StringTable.ains(1114644440), false, out table, out changes, out error);
        if (code != 0)
        {
            result = error;
            return code;
        }

        if (table == null)
        {
            result = error;
            return code;
        }
        foreach (DataRow row in table.Rows)
        {
            string id = ValueConverter.ToText(row[StringTable.ains(1114684745)]);
            string recipeCode = ValueConverter.ToText(row[StringTable.ains(1114663214)]);
            ValueConverter.ToText(row[StringTable.ains(1114663403)]);
            string useFlag = ValueConverter.ToText(row["USEYN"]);

            ConfigChecker.auow(changes, StringTable.ains(1114679962), ValueConverter.ToText(row[StringTable.ains(1114679962)]));

            priceCalculator.GetItemKind(recipeCode);

            if (!useFlag.Equals("N"))
            {
                if (useFlag.Equals("Y"))
                {
                    ReadTotal(StringTable.ains(1114747788), id, recipeCode);
                }
            }
        }
        result = error;
        return code;
    }
    /// <summary>
    /// Opens its own connection instead of using the shared one. It builds the query by placing
    /// sourceName between two fixed parts, binds id and recipeCode, and closes the connection
    /// before returning.
    /// </summary>
    public double ReadTotal(string sourceName, string id, string recipeCode)
    {
        DatabaseConnection readConnection = new DatabaseConnection();
        readConnection.SetConnectionString(ConfigValues.Session.BuildConnectionString());
        readConnection.Open3(true);
        QueryRunner runner = new QueryRunner(readConnection);
        double total;
        String query = StringTable.ains(1114749479) + sourceName + StringTable.ains(1114749633);

        runner.SetSql(query);
        runner.AddParameter(StringTable.ains(1114744429), (object)id);
        runner.AddParameter(StringTable.ains(1114667153), (object)recipeCode);
        DataTable table = null;
        runner.Query("RETEST", ref table, true);
        total = 0;
        // Each row overwrites total, so the last row wins: rows holding 3 and 5 return 5, and an
        // empty table returns 0.
        foreach (DataRow row in table.Rows)
        {
            total = ValueConverter.ToDouble(row[StringTable.ains(1114679962)]);
        }

        readConnection.Close5(true);
        return total;
    }
    /// <summary>
    /// Loads the body rows whose RECIPECODE equals stockId through a checker on the shared
    /// connection. After a successful load, the recipe posting for the stock id and key group is
    /// queued on writer before any row is read, so it is queued even when the table has no rows.
    /// </summary>
    private int InsertRecipeBody(string stockId, string keyGroup, string terminalNo, ref RecordWriter3 writer, out string result)
    {
        int code = -1;
        string error = string.Empty;
        ConfigChecker checker = new ConfigChecker(connection);

        DataTable table = null;
        DataTable changes = null;
        checker.gba(StringTable.ains(1114749571));
        checker.gba("WHERE RECIPECODE = ?", (object)stockId);
        code = checker.gba(out table, out changes, out error);
        if (code != 0)
        {
            result = error;
            return code;
        }

        if (table == null)
        {
            result = error;
            return code;
        }
        priceCalculator.QueuePostingByKind(string.Empty, stockId, keyGroup, PriceCalculator3.PostingKind.Recipe, ref writer);
        foreach (DataRow row in table.Rows)
        {
            ValueConverter.ToText(row[StringTable.ains(1114644440)]);
            ValueConverter.ToText(row[StringTable.ains(1114663214)]);
            // Each row records two of its column values into changes via auow.
            ConfigChecker.auow(changes, StringTable.ains(1114749866), ValueConverter.ToText(row[StringTable.ains(1114749866)]));
            ConfigChecker.auow(changes, StringTable.ains(1114749020), ValueConverter.ToText(row[StringTable.ains(1114749020)]));
            ValueConverter.ToText(row[StringTable.ains(1114749005)]);
            ValueConverter.ToDateTime(row[StringTable.ains(1114679850)]);
        }
        result = error;
        return code;
    }
    /// <summary>
    /// Unlike the other two insert steps, this one does no per-row work. gba receives the writer
    /// together with the query and names, and its code and error are passed back as they are.
    /// </summary>
    private int InsertFunctionBarLinks(ref RecordWriter3 writer, out string result)
    {
        string error = string.Empty;

        string query = string.Empty;
        ConfigChecker checker = new ConfigChecker(connection);

        query = StringTable.ains(1114749055);

        DataTable table = null;
        DataTable changes = null;

        checker.gbb();
        checker.gba("TERMINALNO", (object)AppSettings.OfficeCode);

        int code =
            checker.gba(ref writer, query, StringTable.ains(1114679925), StringTable.ains(1114644440), false, out table, out changes, out error);

        result = error;
        return code;
    }
}
