/*
 * Restores a chosen backup file into a database, then runs a long fixed chain of SQL steps that
 * copies rows into rebuilt work tables, writes opening stock entries, updates costs, totals sales
 * items and moves the accounting period forward. ImportButton_Click checks the input and the
 * cumulative year, locks the controls and starts RunImport on a new thread. RunImport reports
 * progress through SetStatus and appends every result to a local log text, which it copies into
 * messageText before each Invoke to the form thread. A failed Fill or a failed Execute that
 * returns a positive value ends the run through a RunContext failure method and ShowFailure.
 * Failed plain statements are counted in RunContext.ErrorCount and the run goes on; the end is
 * shown by ShowCompleted. The form can only be closed through CloseButton_Click, which sets
 * canClose before calling Close.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraEditors;
using System.Windows.Forms;

#endregion

/// <summary>窗体类型，导入进销存备份数据并结转会计期间</summary>
public sealed partial class PayrollReportForm : XtraForm
{
    /// <summary>导入数据时所在的线程</summary>
    private System.Threading.Thread importThread;
    /// <summary>消息显示委托类型</summary>
    private delegate void CompletionCallback();
    /// <summary>消息显示委托实例</summary>
    private CompletionCallback completionCallback;
    /// <summary>日志接口实例</summary>
    private JournalWriter3 journalWriter;
    /// <summary>成本计算接口实例</summary>
    private PriceCalculator3 priceCalculator;
    /// <summary>关闭窗体的标志</summary>
    private bool canClose;
    /// <summary>导入完成的标志</summary>
    private bool importFinished;
    /// <summary>
    /// Disposed by Dispose when it is non-null.
    /// </summary>
    private IContainer components;
    private SimpleButton closeButton;
    private SimpleButton importButton;
    /// <summary>
    /// Read-only, filled from AppSettings.DatabaseName; its trimmed text, after
    /// AppSettings.DatabasePrefix, names the restore target in the restore arguments.
    /// </summary>
    private TextEdit databaseNameEdit;
    private LabelControl databaseNameLabel;
    private LabelControl serverLabel;
    /// <summary>
    /// Read-only, filled from AppSettings.ServerAddress; its trimmed text is the server part of the
    /// restore arguments.
    /// </summary>
    private TextEdit serverEdit;
    private LabelControl titleLabel;
    private LabelControl descriptionLabel;
    /// <summary>
    /// Used by BrowseButton_Click only to pick the path of the backup file; the dialog's FileName
    /// is copied into fileEdit.
    /// </summary>
    private SaveFileDialog fileDialog;
    /// <summary>
    /// Marquee bar with no real progress value: it runs while Stopped is false, which
    /// ImportButton_Click sets, and ShowFailure and ShowSuccess stop it.
    /// </summary>
    private MarqueeProgressBarControl progressBar;
    private LabelControl statusLabel;
    /// <summary>
    /// Hidden until the restore has run or the import has ended; it then reopens the current
    /// messageText.
    /// </summary>
    private SimpleButton detailsButton;
    private LabelControl fileLabel;
    private SimpleButton browseButton;
    /// <summary>
    /// Read-only, so its text only changes through BrowseButton_Click; an empty value stops
    /// ImportButton_Click before anything runs.
    /// </summary>
    private TextEdit fileEdit;
    private LabelControl fileHintLabel;
    /// <summary>
    /// Shows the current accounting period start from AppSettings, not the period chosen in
    /// monthCombo and yearSpin.
    /// </summary>
    private LabelControl periodLabel;
    private LabelControl monthLabel;
    /// <summary>
    /// Filled by ValueConverter.FillMonths; its EditValue text is turned into a month number by
    /// ValueConverter.ToInt in GetSelectedPeriodText and GetSelectedPeriodDate.
    /// </summary>
    private ComboBoxEdit monthCombo;
    /// <summary>
    /// Limited to 2000 through 2100 by InitializeComponent; its value is the year of the period
    /// being closed.
    /// </summary>
    private SpinEdit yearSpin;
    private LabelControl periodHintLabel;
    /// <summary>构造方法</summary>
    public PayrollReportForm()
    {
        // 初始化界面组件。
        InitializeComponent();
        // Used in RunImport only to look up three item codes for the sales summary totals.
        journalWriter = new JournalWriter3();
        // Built on ConfigValues.Session; RunImport posts each opening stock entry through it after
        // the entry row is saved.
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        // 生成窗体消息显示委托实例。
        completionCallback = new CompletionCallback(ShowSuccess);
    }
    /// <summary>当前会计期初</summary>
    /// <returns>返回当前会计期初</returns>
    private DateTime GetPeriodStart()
    {
        // The first day of the period held in AppSettings; the DateTime constructor throws if
        // PeriodMonth is outside 1 to 12. RunImport binds it to the stock query, and
        // InitializeFields shows it in periodLabel.
        return new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
    }
    /// <summary>累计期初</summary>
    /// <returns>返回累计期初</returns>
    private DateTime GetCumulativeStart()
    {
        // Starts as the current moment, time of day included, and is returned unchanged when
        // CumulativeYear is earlier than the current year.
        DateTime cumulativeStart = DateTime.Now;
        // When CumulativeYear equals the current year, the result is the first day of
        // CumulativeMonth in that year.
        if (AppSettings.CumulativeYear == DateTime.Now.Year)
            cumulativeStart = new DateTime(AppSettings.CumulativeYear, AppSettings.CumulativeMonth, 1);
        else if (AppSettings.CumulativeYear > DateTime.Now.Year)
        {
            // The gap is subtracted again from CumulativeYear, so the year used is the current
            // year: for a CumulativeYear two ahead, the gap is 2 and the year comes back to the
            // current one, with CumulativeMonth and day 1.
            int yearGap = AppSettings.CumulativeYear - DateTime.Now.Year;
            cumulativeStart = new DateTime(AppSettings.CumulativeYear - yearGap, AppSettings.CumulativeMonth, 1);
        }
        // RunImport binds this value as the cumulative start parameter of the cumulative summary
        // statement.
        return cumulativeStart;
    }
    /// <summary>单据类型</summary>
    private string GetBillType()
    {
        // The same string table entry is written into each opening entry's bill type field and
        // passed to priceCalculator, and it starts each generated bill number.
        return StringTable.Get(1114945754);
    }
    /// <summary>所选会计期年月文本</summary>
    private string GetSelectedPeriodText()
    {
        // monthCombo.EditValue must be non-null here, or ToString throws.
        int month = ValueConverter.ToInt(monthCombo.EditValue.ToString());
        // Year text, a separator, then the month formatted with a format string from the string
        // table.
        return yearSpin.Value.ToString() + StringTable.Get(1114678098)
            + month.ToString(StringTable.Get(1114656692));
    }
    /// <summary>所选会计期首日</summary>
    /// <returns>返回所选会计期首日</returns>
    private DateTime GetSelectedPeriodDate()
    {
        // Parsed again from the combo on every call, so each caller gets the selection as it
        // stands at that moment.
        int month = ValueConverter.ToInt(monthCombo.EditValue.ToString());
        // First day of the chosen month; Convert.ToInt32 turns the spin's decimal value into the
        // year, and a month outside 1 to 12 makes the constructor throw.
        return new DateTime(Convert.ToInt32(yearSpin.Value), month, 1);
    }
    /// <summary>按会计期间取库存的语句</summary>
    private string BuildPeriodQuery()
    {
        // The decimal place count is placed between two fixed fragments of the query. This builder
        // and BuildRunningQuery share the opening fragment and differ only in the closing one, and
        // RunImport picks one by AppSettings.CostingMode.
        return StringTable.Get(1114945736) + AppSettings.DecimalPlaces.ToString() + StringTable.Get(1114945831);
    }
    /// <summary>按累计方式取库存的语句</summary>
    private string BuildRunningQuery()
    {
        // Used when AppSettings.CostingMode is Running; the same DecimalPlaces value is placed in
        // the text.
        return StringTable.Get(1114945736) + AppSettings.DecimalPlaces.ToString() + StringTable.Get(1114950998);
    }
    /// <summary>导入过程的消息文本</summary>
    private string messageText = string.Empty;
    /// <summary>写入日志的备注</summary>
    public string Notes = string.Empty;
    /// <summary>初始化窗体组件相关属性值</summary>
    private void InitializeFields()
    {
        // 初始关闭窗体的标志。
        canClose = false;
        // The designer text of descriptionLabel is replaced with this string table entry.
        string description = string.Empty;
        description = StringTable.Get(1114952279);
        // 初始会计期月列表。
        ValueConverter.FillMonths(monthCombo);
        // 初始会计期年。
        yearSpin.Value = DateTime.Today.Year;
        // 初始会计期月。
        monthCombo.EditValue = ValueConverter.MonthName(DateTime.Today.Month);
        descriptionLabel.Text = description;
        // Prefix text plus the current period start, formatted with a format string from the
        // string table.
        periodLabel.Text = StringTable.Get(1114952701) + GetPeriodStart().ToString(StringTable.Get(1114652384));
        // Initial status text, shown before any import starts.
        statusLabel.Text = StringTable.Get(1114934822);
        // The server and database fields show the configured values; RunImport reads them back
        // from these controls.
        serverEdit.EditValue = AppSettings.ServerAddress;
        databaseNameEdit.EditValue = AppSettings.DatabaseName;
        // 没有数据导入时，进度条设置为停止状态。
        progressBar.Properties.Stopped = true;
        // 没有数据导入时，查看详细信息按钮设置为不可见。
        detailsButton.Visible = false;
    }
    /// <summary>导入进销存数据</summary>
    private void RunImport()
    {
        string message;
        QueryRunner runner;
        // The context carries the error count, the last error text and the form; RunImport hands
        // its methods to Invoke so failures and the end are shown on the form thread.
        RunContext context = new RunContext();
        context.Owner = this;
        int count;
        string sql, status, tableName;
        int failures;
        string templateName, createSql;
        // One connection serves the QueryRunner and every PendingItemList built below; it is
        // opened before the restore step runs.
        DatabaseConnection connection = new DatabaseConnection();
        connection.SetConnectionString(ConfigValues.Session.BuildConnectionString());
        connection.Open3(true);
        runner = new QueryRunner(connection);
        string restoreMessage;
        int rowCounter;
        string restoreOutput = null;
        // Every counter and text starts empty or at zero; ErrorCount is overwritten from the
        // restore output a few steps later.
        context.ErrorText = string.Empty;
        message = string.Empty;
        restoreMessage = string.Empty;
        sql = string.Empty;
        context.Summary = string.Empty;
        context.ErrorCount = 0;
        failures = 0;
        rowCounter = 0;
        templateName = string.Empty;
        tableName = string.Empty;
        createSql = string.Empty;
        status = string.Empty;
        GetPeriodStart();
        // Taken once and bound to the same parameter name in the copy queries, the opening query
        // and the cumulative summary, so these steps share one timestamp.
        DateTime startTime = DateTime.Now;
        // Read once from monthCombo and yearSpin; every copied row, the sales table suffix, the
        // period parameters and the final period update use this date.
        DateTime periodDate = GetSelectedPeriodDate();
        status = StringTable.Get(1114935038);
        SetStatus(status);
        // The database password goes into the process environment under a string table name just
        // for the restore call and is reset to an empty string right after it.
        Environment.SetEnvironmentVariable(StringTable.Get(1114661396),
            AppSettings.DatabasePassword);
        // The backup and log file paths are built under Application.StartupPath.
        string backupFile = Application.StartupPath + StringTable.Get(1114661381);
        string logFile = Application.StartupPath + StringTable.Get(1114661429);
        // Arguments are the server text, AppSettings.ServerPort, AppSettings.DatabaseUser, the
        // chosen file and the prefixed database name, each placed after a fixed fragment.
        string restoreArguments = StringTable.Get(1114661584) + serverEdit.Text.Trim()
            + StringTable.Get(1114661582) + AppSettings.ServerPort.ToString()
            + StringTable.Get(1114661629) + AppSettings.DatabaseUser
            + StringTable.Get(1114661601) + fileEdit.Text.Trim()
            + StringTable.Get(1114661564) + AppSettings.DatabasePrefix
            + databaseNameEdit.Text.Trim() + StringTable.Get(1114674021);
        // 还原备份数据。
        ValueConverter.RestoreDatabase(backupFile, logFile, restoreArguments, ref restoreOutput, ref restoreMessage);
        Environment.SetEnvironmentVariable(StringTable.Get(1114661396), string.Empty);
        // IndexOf gives -1 when the marker text is absent from the restore message, otherwise its
        // position; each later failure adds one to this value, and ShowCompleted compares the
        // result with zero.
        context.ErrorCount = restoreMessage.IndexOf(StringTable.Get(1114934969));
        // 如果不在窗体线程内时。
        if (InvokeRequired)
        {
            messageText = restoreMessage;
            Invoke(new CompletionCallback(context.ShowRestoreResult));
        }
        status = StringTable.Get(1114934938);
        SetStatus(status);
        // The local log text starts here; each later step appends a success or failure line to it.
        message += StringTable.Get(1114952599);
        status = StringTable.Get(1114952625); SetStatus(status);
        // First copy step: template and target table names come from the string table.
        templateName = StringTable.Get(1114951764);
        tableName = StringTable.Get(1114951747);
        // 生成建表语句，已经存在的表先删除再重新生成。
        PendingItemList builder = new PendingItemList(connection, PendingItemList.QueryMode.CreateTable);
        createSql = builder.BuildCreateSql(templateName, tableName, true);
        // An existing target is dropped first, so every run starts the table empty and with the
        // template's current columns.
        if (runner.TableExists(tableName) > 0)
        {
            runner.SetSql(StringTable.Get(1114951799) + tableName);
            runner.ExecuteSql();
        }
        runner.SetSql(createSql);
        runner.ExecuteSql();
        // The source is a document table name from DocumentTypes plus a fixed suffix.
        string sourceName = DocumentTypes.GetTableName(StringTable.Get(1114677674)) + StringTable.Get(1114951705);
        status = StringTable.Get(1114951702);
        SetStatus(status);
        // The fixed head, the source name and the fixed tail form the query, and startTime is
        // bound to its one parameter.
        sql = StringTable.Get(1114951735) + sourceName + StringTable.Get(1114955494);
        runner.SetSql(sql);
        runner.AddParameter(StringTable.Get(1114955408), startTime);
        DataTable sourceTable = null;
        // A positive Fill result means failure: the count and log grow, the form thread shows the
        // step 1 failure, and RunImport returns so no later step runs.
        if (runner.Fill(StringTable.Get(1114955393), ref sourceTable, out context.ErrorText, true) > 0)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114955440) + context.ErrorText + StringTable.Get(1114675397);
            // 如果不在窗体线程内时。
            if (InvokeRequired)
            {
                messageText = message;
                Invoke(new CompletionCallback(context.ShowStep1Failure));
            }
            return;
        }
        // failures counts only this step's rejected inserts, and the success line is added only
        // when it stays at zero.
        failures = 0;
        // Each source row becomes one insert into the rebuilt table, keyed by its record code.
        foreach (DataRow row in sourceTable.Rows)
        {
            string recordCode = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
            runner.BeginRecord(QueryRunner.CommandKind.Insert, tableName);
            runner.SetField(StringTable.Get(1114684745), recordCode);
            // The target field takes its value from a differently named source column.
            runner.SetField(StringTable.Get(1114698741),
                ValueConverter.ToText(row[StringTable.Get(1114749281)]));
            // Store code comes from settings, and the next field gets a fixed marker that differs
            // in each copy step, which lets later SQL tell the four steps apart.
            runner.SetField(StringTable.Get(1114698511), AppSettings.StoreCode);
            runner.SetField(StringTable.Get(1114687429), StringTable.Get(1114652624));
            runner.SetField(StringTable.Get(1114679850),
                ValueConverter.ToDbValue(row[StringTable.Get(1114679850)]));
            runner.SetField(StringTable.Get(1114955595),
                ValueConverter.ToDbValue(row[StringTable.Get(1114955595)]));
            runner.SetField(StringTable.Get(1114654508),
                ValueConverter.ToText(row[StringTable.Get(1114654508)]));
            runner.SetField(StringTable.Get(1114681173),
                ValueConverter.ToText(row[StringTable.Get(1114681173)]));
            // Two fields start at zero and one at one; the same constants are used in all four
            // copy steps.
            runner.SetField(StringTable.Get(1114955644), 0);
            runner.SetField(StringTable.Get(1114955630), 0);
            runner.SetField(StringTable.Get(1114680047), 1);
            // Rounded to AppSettings.DecimalPlaces with Math.Round's default to-even rule: with 2
            // places, 12.345 becomes 12.34 and 12.355 becomes 12.36.
            runner.SetField(StringTable.Get(1114955536),
                Math.Round(ValueConverter.ToDecimal(row[StringTable.Get(1114887296)]),
                AppSettings.DecimalPlaces));
            // The insert time is DateTime.Now per row, while the period field gets the fixed
            // periodDate.
            runner.SetField(StringTable.Get(1114681700), DateTime.Now);
            runner.SetField(StringTable.Get(1114955520), periodDate);
            runner.SetField(StringTable.Get(1114698696), PermissionChecker.CurrentUserCode);
            // Only DatabaseException is caught here, so a rejected row is logged with its record
            // code and the loop goes on to the next one; any other exception leaves RunImport.
            try
            {
                runner.SaveRecord();
            }
            catch (DatabaseException ex)
            {
                count = context.ErrorCount;
                context.ErrorCount = count + 1;
                message = message + StringTable.Get(1114955569) + recordCode + StringTable.Get(1114760003) +
                    ex.Message + StringTable.Get(1114675397);
                failures++;
            }
        }
        if (failures == 0)
            message += StringTable.Get(1114955720);
        // Second copy step: same rebuild, query and row mapping as the first, with its own
        // template, target, source and marker value.
        status = StringTable.Get(1114955752); SetStatus(status);
        templateName = StringTable.Get(1114955708);
        tableName = StringTable.Get(1114955680);
        sourceName = DocumentTypes.GetTableName(StringTable.Get(1114679390)) + StringTable.Get(1114954825);
        builder = new PendingItemList(connection, PendingItemList.QueryMode.CreateTable);
        createSql = builder.BuildCreateSql(templateName, tableName, true);
        if (runner.TableExists(tableName) > 0)
        {
            runner.SetSql(StringTable.Get(1114951799) + tableName);
            runner.ExecuteSql();
        }
        runner.SetSql(createSql);
        runner.ExecuteSql();
        // The query tail is the same fragment the third step uses, and startTime is again the only
        // parameter.
        sql = StringTable.Get(1114954872) + sourceName + StringTable.Get(1114954360);
        runner.SetSql(sql);
        runner.AddParameter(StringTable.Get(1114955408), startTime);
        DataTable secondTable = null;
        // A failure here ends the run through ShowStep2Failure.
        if (runner.Fill(StringTable.Get(1114955393), ref secondTable, out context.ErrorText, true) > 0)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114954355) + context.ErrorText + StringTable.Get(1114675397);
            // 如果不在窗体线程内时。
            if (InvokeRequired)
            {
                messageText = message;
                Invoke(new CompletionCallback(context.ShowStep2Failure));
            }
            return;
        }
        failures = 0;
        // The row mapping matches the first step except for the marker value written into the type
        // field.
        foreach (DataRow row in secondTable.Rows)
        {
            string recordCode = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
            runner.BeginRecord(QueryRunner.CommandKind.Insert, tableName);
            runner.SetField(StringTable.Get(1114684745), recordCode);
            runner.SetField(StringTable.Get(1114698741),
                ValueConverter.ToText(row[StringTable.Get(1114749281)]));
            runner.SetField(StringTable.Get(1114698511), AppSettings.StoreCode);
            runner.SetField(StringTable.Get(1114687429), StringTable.Get(1114654685));
            runner.SetField(StringTable.Get(1114679850),
                ValueConverter.ToDbValue(row[StringTable.Get(1114679850)]));
            runner.SetField(StringTable.Get(1114955595),
                ValueConverter.ToDbValue(row[StringTable.Get(1114955595)]));
            runner.SetField(StringTable.Get(1114654508),
                ValueConverter.ToText(row[StringTable.Get(1114654508)]));
            runner.SetField(StringTable.Get(1114681173),
                ValueConverter.ToText(row[StringTable.Get(1114681173)]));
            runner.SetField(StringTable.Get(1114955644), 0);
            runner.SetField(StringTable.Get(1114955630), 0);
            runner.SetField(StringTable.Get(1114680047), 1);
            runner.SetField(StringTable.Get(1114955536),
                Math.Round(ValueConverter.ToDecimal(row[StringTable.Get(1114887296)]),
                AppSettings.DecimalPlaces));
            runner.SetField(StringTable.Get(1114681700), DateTime.Now);
            runner.SetField(StringTable.Get(1114955520), periodDate);
            runner.SetField(StringTable.Get(1114698696), PermissionChecker.CurrentUserCode);
            try
            {
                runner.SaveRecord();
            }
            catch (DatabaseException ex)
            {
                count = context.ErrorCount;
                context.ErrorCount = count + 1;
                message = message + StringTable.Get(1114955569) + recordCode + StringTable.Get(1114760003) +
                    ex.Message + StringTable.Get(1114675397);
                failures++;
            }
        }
        if (failures == 0)
            message += StringTable.Get(1114954303);
        // Third copy step, into its own rebuilt target table.
        status = StringTable.Get(1114954432); SetStatus(status);
        templateName = StringTable.Get(1114743747);
        tableName = StringTable.Get(1114954468);
        builder = new PendingItemList(connection, PendingItemList.QueryMode.CreateTable);
        createSql = builder.BuildCreateSql(templateName, tableName, true);
        if (runner.TableExists(tableName) > 0)
        {
            runner.SetSql(StringTable.Get(1114951799) + tableName);
            runner.ExecuteSql();
        }
        runner.SetSql(createSql);
        runner.ExecuteSql();
        // The source is two document tables joined by a fixed fragment, and a third table name is
        // placed into the query further on.
        sourceName = DocumentTypes.GetTableName(StringTable.Get(1114680081)) + StringTable.Get(1114675228) +
            DocumentTypes.GetTableName(StringTable.Get(1114680130)) + StringTable.Get(1114954376);
        string filterName = DocumentTypes.GetTableName(StringTable.Get(1114870323));
        status = StringTable.Get(1114954373); SetStatus(status);
        sql = StringTable.Get(1114954407) + sourceName + StringTable.Get(1114954005) + filterName +
            StringTable.Get(1114954360);
        runner.SetSql(sql);
        runner.AddParameter(StringTable.Get(1114955408), startTime);
        DataTable thirdTable = null;
        // A failure here ends the run through ShowStep3Failure.
        if (runner.Fill(StringTable.Get(1114955393), ref thirdTable, out context.ErrorText, true) > 0)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114957624) + context.ErrorText + StringTable.Get(1114675397);
            // 如果不在窗体线程内时。
            if (InvokeRequired)
            {
                messageText = message;
                Invoke(new CompletionCallback(context.ShowStep3Failure));
            }
            return;
        }
        failures = 0;
        // Same per-row mapping as the first copy step; rejected rows are logged under a
        // step-specific prefix.
        foreach (DataRow row in thirdTable.Rows)
        {
            string recordCode = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
            runner.BeginRecord(QueryRunner.CommandKind.Insert, tableName);
            runner.SetField(StringTable.Get(1114684745), recordCode);
            runner.SetField(StringTable.Get(1114698741),
                ValueConverter.ToText(row[StringTable.Get(1114749281)]));
            runner.SetField(StringTable.Get(1114698511), AppSettings.StoreCode);
            runner.SetField(StringTable.Get(1114687429), StringTable.Get(1114652618));
            runner.SetField(StringTable.Get(1114679850),
                ValueConverter.ToDbValue(row[StringTable.Get(1114679850)]));
            runner.SetField(StringTable.Get(1114955595),
                ValueConverter.ToDbValue(row[StringTable.Get(1114955595)]));
            runner.SetField(StringTable.Get(1114654508),
                ValueConverter.ToText(row[StringTable.Get(1114654508)]));
            runner.SetField(StringTable.Get(1114681173),
                ValueConverter.ToText(row[StringTable.Get(1114681173)]));
            runner.SetField(StringTable.Get(1114955644), 0);
            runner.SetField(StringTable.Get(1114955630), 0);
            runner.SetField(StringTable.Get(1114680047), 1);
            runner.SetField(StringTable.Get(1114955536),
                Math.Round(ValueConverter.ToDecimal(row[StringTable.Get(1114887296)]),
                AppSettings.DecimalPlaces));
            runner.SetField(StringTable.Get(1114681700), DateTime.Now);
            runner.SetField(StringTable.Get(1114955520), periodDate);
            runner.SetField(StringTable.Get(1114698696), PermissionChecker.CurrentUserCode);
            try
            {
                runner.SaveRecord();
            }
            catch (DatabaseException ex)
            {
                count = context.ErrorCount;
                context.ErrorCount = count + 1;
                message = message + StringTable.Get(1114957780) + recordCode + StringTable.Get(1114760003) +
                    ex.Message + StringTable.Get(1114675397);
                failures++;
            }
        }
        if (failures == 0)
            message += StringTable.Get(1114957804);
        // Fourth copy step, with its own template, target and single document source.
        status = StringTable.Get(1114957709); SetStatus(status);
        templateName = StringTable.Get(1114956883);
        tableName = StringTable.Get(1114956871);
        builder = new PendingItemList(connection, PendingItemList.QueryMode.CreateTable);
        createSql = builder.BuildCreateSql(templateName, tableName, true);
        if (runner.TableExists(tableName) > 0)
        {
            runner.SetSql(StringTable.Get(1114951799) + tableName);
            runner.ExecuteSql();
        }
        runner.SetSql(createSql);
        runner.ExecuteSql();
        sourceName = DocumentTypes.GetTableName(StringTable.Get(1114679414)) + StringTable.Get(1114956896);
        status = StringTable.Get(1114956831); SetStatus(status);
        sql = StringTable.Get(1114956843) + sourceName + StringTable.Get(1114956334);
        runner.SetSql(sql);
        runner.AddParameter(StringTable.Get(1114955408), startTime);
        DataTable fourthTable = null;
        // A failure here ends the run through ShowStep4Failure.
        if (runner.Fill(StringTable.Get(1114955393), ref fourthTable, out context.ErrorText, true) > 0)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114956506) + context.ErrorText + StringTable.Get(1114675397);
            // 如果不在窗体线程内时。
            if (InvokeRequired)
            {
                messageText = message;
                Invoke(new CompletionCallback(context.ShowStep4Failure));
            }
            return;
        }
        failures = 0;
        // Same mapping once more, with this step's marker value.
        foreach (DataRow row in fourthTable.Rows)
        {
            string recordCode = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
            runner.BeginRecord(QueryRunner.CommandKind.Insert, tableName);
            runner.SetField(StringTable.Get(1114684745), recordCode);
            runner.SetField(StringTable.Get(1114698741),
                ValueConverter.ToText(row[StringTable.Get(1114749281)]));
            runner.SetField(StringTable.Get(1114698511), AppSettings.StoreCode);
            runner.SetField(StringTable.Get(1114687429), StringTable.Get(1114654665));
            runner.SetField(StringTable.Get(1114679850),
                ValueConverter.ToDbValue(row[StringTable.Get(1114679850)]));
            runner.SetField(StringTable.Get(1114955595),
                ValueConverter.ToDbValue(row[StringTable.Get(1114955595)]));
            runner.SetField(StringTable.Get(1114654508),
                ValueConverter.ToText(row[StringTable.Get(1114654508)]));
            runner.SetField(StringTable.Get(1114681173),
                ValueConverter.ToText(row[StringTable.Get(1114681173)]));
            runner.SetField(StringTable.Get(1114955644), 0);
            runner.SetField(StringTable.Get(1114955630), 0);
            runner.SetField(StringTable.Get(1114680047), 1);
            runner.SetField(StringTable.Get(1114955536),
                Math.Round(ValueConverter.ToDecimal(row[StringTable.Get(1114887296)]),
                AppSettings.DecimalPlaces));
            runner.SetField(StringTable.Get(1114681700), DateTime.Now);
            runner.SetField(StringTable.Get(1114955520), periodDate);
            runner.SetField(StringTable.Get(1114698696), PermissionChecker.CurrentUserCode);
            try
            {
                runner.SaveRecord();
            }
            catch (DatabaseException ex)
            {
                count = context.ErrorCount;
                context.ErrorCount = count + 1;
                message = message + StringTable.Get(1114956512) + recordCode + StringTable.Get(1114760003) +
                    ex.Message + StringTable.Get(1114675397);
                failures++;
            }
        }
        if (failures == 0)
            message += StringTable.Get(1114956475);
        // 获取库存信息。
        status = StringTable.Get(1114956621); SetStatus(status);
        // The stock query depends on the costing mode and is bound to the current period start
        // from AppSettings, not to startTime.
        if (AppSettings.CostingMode == AppSettings.PostingMode.ByPeriod)
            sql = BuildPeriodQuery();
        else if (AppSettings.CostingMode == AppSettings.PostingMode.Running)
            sql = BuildRunningQuery();
        runner.SetSql(sql);
        runner.AddParameter(StringTable.Get(1114956644), GetPeriodStart());
        // stockTable is read now and only used much later by the opening entry loop, so it holds
        // stock as it was before the statements in between ran.
        DataTable stockTable = null;
        // A failure here ends the run through ShowStep5Failure.
        if (runner.Fill(StringTable.Get(1114955393), ref stockTable, out context.ErrorText, true) > 0)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114956560) + context.ErrorText + StringTable.Get(1114675397);
            // 如果不在窗体线程内时。
            if (InvokeRequired)
            {
                messageText = message;
                Invoke(new CompletionCallback(context.ShowStep5Failure));
            }
            return;
        }
        // The table rebuilt here receives the opening rows inserted below.
        status = StringTable.Get(1114956591); SetStatus(status);
        templateName = StringTable.Get(1114956737);
        tableName = StringTable.Get(1114956788);
        builder = new PendingItemList(connection, PendingItemList.QueryMode.CreateTable);
        createSql = builder.BuildCreateSql(templateName, tableName, true);
        if (runner.TableExists(tableName) > 0)
        {
            runner.SetSql(StringTable.Get(1114951799) + tableName);
            runner.ExecuteSql();
        }
        runner.SetSql(createSql);
        runner.ExecuteSql();
        // 设置业务日期。
        DateTime businessDate = GetSelectedPeriodDate();
        status = StringTable.Get(1114956700); SetStatus(status);
        // The opening query is fixed text; startTime is its one parameter.
        sql = StringTable.Get(1114956732);
        runner.SetSql(sql);
        runner.AddParameter(StringTable.Get(1114955408), startTime);
        DataTable openingTable = null;
        // A failure here ends the run through ShowStep6Failure.
        if (runner.Fill(StringTable.Get(1114955393), ref openingTable, out context.ErrorText, true) > 0)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114956240) + context.ErrorText + StringTable.Get(1114675397);
            // 如果不在窗体线程内时。
            if (InvokeRequired)
            {
                messageText = message;
                Invoke(new CompletionCallback(context.ShowStep6Failure));
            }
            return;
        }
        failures = 0;
        // Each opening row gets a generated code, the business date, a fixed type marker and an
        // amount taken without rounding.
        foreach (DataRow row in openingTable.Rows)
        {
            rowCounter++;
            // rowCounter starts at zero and is not reset, so the first row gets the prefix plus 1
            // and the third gets the prefix plus 3.
            string tempCode = StringTable.Get(1114956266) + rowCounter.ToString();
            runner.BeginRecord(QueryRunner.CommandKind.Insert, tableName);
            runner.SetField(StringTable.Get(1114698741),
                ValueConverter.ToText(row[StringTable.Get(1114735476)]));
            runner.SetField(StringTable.Get(1114698511), AppSettings.StoreCode);
            runner.SetField(StringTable.Get(1114684745), tempCode);
            // The business date goes into the field that the copy steps fill from each source row.
            runner.SetField(StringTable.Get(1114679850), businessDate);
            runner.SetField(StringTable.Get(1114687429), StringTable.Get(1114956186));
            runner.SetField(StringTable.Get(1114858985),
                ValueConverter.ToDecimal(row[StringTable.Get(1114956169)]));
            try
            {
                runner.SaveRecord();
            }
            catch (DatabaseException ex)
            {
                count = context.ErrorCount;
                context.ErrorCount = count + 1;
                message = message + StringTable.Get(1114956165) + tempCode + StringTable.Get(1114760003) +
                    ex.Message + StringTable.Get(1114675397);
                failures++;
            }
        }
        if (failures == 0)
            message += StringTable.Get(1114959451);
        // From here, each fixed statement runs through ExecuteNonQuery; an exception adds one to
        // the count and a failure line to the log, but the run goes on to the next statement.
        sql = StringTable.Get(1114937727);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114959482);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114959461) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114959365);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114959578);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114959559) + ex.Message + StringTable.Get(1114675397);
        }
        // The status label changes only between groups of statements, not before each one.
        status = StringTable.Get(1114938102); SetStatus(status);
        sql = StringTable.Get(1114938005);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114959513);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114959549) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114938132);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114959702);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114959722) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114938258);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114959619);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114959652) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114937368);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114959866);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114959771) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114937581);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114959793);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114958943) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114937800);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114958962);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114958859) + ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114959065); SetStatus(status);
        // This rebuilt table is the insert target of the cost detail loop below, which names it
        // through the same string table entry.
        templateName = StringTable.Get(1114959092);
        tableName = StringTable.Get(1114959001);
        builder = new PendingItemList(connection, PendingItemList.QueryMode.CreateTable);
        createSql = builder.BuildCreateSql(templateName, tableName, true);
        if (runner.TableExists(tableName) > 0)
        {
            runner.SetSql(StringTable.Get(1114951799) + tableName);
            runner.ExecuteSql();
        }
        runner.SetSql(createSql);
        runner.ExecuteSql();
        status = StringTable.Get(1114958979); SetStatus(status);
        failures = 0;
        // Counts only rows with a positive quantity; the value is both the line number field and
        // the last part of the bill number.
        int lineNumber = 0;
        // Every opening entry gets this one fixed entry type, and the same value is passed to
        // priceCalculator.
        string entryType = StringTable.Get(1114639127);
        // 按库存数据生成期初单据。
        foreach (DataRow row in stockTable.Rows)
        {
            // Goods, unit, warehouse, movement type, quantity and unit cost are read from each
            // stock row.
            string goodsCode = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
            string goodsUnit = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
            string warehouseCode = ValueConverter.ToText(row[StringTable.Get(1114679959)]);
            string movementType = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
            decimal quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
            decimal unitCost = ValueConverter.ToDecimal(row[StringTable.Get(1114959193)]);
            // The unit cost is rounded before it is used for the amount and for posting.
            unitCost = Math.Round(unitCost, AppSettings.DecimalPlaces);
            // Read from the controls again for each row; it is the entry date passed to
            // priceCalculator.
            DateTime entryDate = GetSelectedPeriodDate();
            // Rows with zero or negative quantity get no entry and no posting.
            if (quantity > decimal.Zero)
            {
                lineNumber++;
                string billNumber = string.Empty;
                // Bill type, store code, DateTime.Now ticks, 20 random characters and the line
                // number joined by a separator; the ticks and random part keep numbers apart
                // between rows and between runs.
                billNumber = GetBillType() + StringTable.Get(1114678098) + AppSettings.StoreCode +
                    StringTable.Get(1114678098) + DateTime.Now.Ticks.ToString() +
                    StringTable.Get(1114678098) + ValueConverter.RandomText(20) +
                    StringTable.Get(1114678098) + lineNumber.ToString();
                // Every opening entry goes into one fixed table named by the string table.
                runner.BeginRecord(QueryRunner.CommandKind.Insert, StringTable.Get(1114959180));
                runner.SetField(StringTable.Get(1114887505), billNumber);
                runner.SetField(StringTable.Get(1114698683), lineNumber);
                runner.SetField(StringTable.Get(1114679816), StringTable.Get(1114945754));
                runner.SetField(StringTable.Get(1114686090), GetSelectedPeriodDate());
                runner.SetField(StringTable.Get(1114959230), DateTime.Now);
                runner.SetField(StringTable.Get(1114663675), goodsCode);
                runner.SetField(StringTable.Get(1114682231), entryType);
                runner.SetField(StringTable.Get(1114749296), warehouseCode);
                runner.SetField(StringTable.Get(1114698715), quantity);
                runner.SetField(StringTable.Get(1114663655), goodsUnit);
                runner.SetField(StringTable.Get(1114663786), unitCost);
                // Amount is quantity times the rounded unit cost: 3 units at 2.50 give 7.50.
                runner.SetField(StringTable.Get(1114637804), quantity * unitCost);
                runner.SetField(StringTable.Get(1114959212), 1);
                try
                {
                    // Posting runs only after SaveRecord succeeds, so a rejected entry is never
                    // posted.
                    runner.SaveRecord();
                    decimal costPrice = unitCost;
                    decimal firstExtra = default(decimal);
                    decimal secondExtra = default(decimal);
                    string entryBillNumber = billNumber;
                    // ByPeriod mode makes two calls: one by goods, warehouse and unit with the
                    // row's movement type and a factor of one, then one for the bill with a
                    // trailing one. Running mode makes only the bill call without the trailing
                    // factor; the two extra amounts are zero in both.
                    if (AppSettings.CostingMode == AppSettings.PostingMode.ByPeriod)
                    {
                        priceCalculator.PostMovement(goodsCode, warehouseCode, goodsUnit, quantity, decimal.One, movementType);
                        priceCalculator.PostMovement(entryBillNumber, StringTable.Get(1114945754), entryDate, entryType,
                            warehouseCode, goodsCode, quantity, goodsUnit, costPrice, firstExtra, secondExtra, decimal.One);
                    }
                    else if (AppSettings.CostingMode == AppSettings.PostingMode.Running)
                        priceCalculator.PostMovement(entryBillNumber, StringTable.Get(1114945754), entryDate, entryType, warehouseCode,
                            goodsCode, quantity, goodsUnit, costPrice, firstExtra, secondExtra);
                }
                catch (DatabaseException ex)
                {
                    // DatabaseException from SaveRecord or from posting lands here; unlike the
                    // copy steps, the log line holds only the exception text.
                    count = context.ErrorCount;
                    context.ErrorCount = count + 1;
                    message = message + StringTable.Get(1114959134) + ex.Message
                        + StringTable.Get(1114675397);
                    failures++;
                }
            }
        }
        if (failures == 0)
            message += StringTable.Get(1114959156);
        // Fixed query for the cost rows that drive the detail loop below; a failure ends the run
        // through ShowStep7Failure.
        sql = StringTable.Get(1114959304);
        runner.SetSql(sql);
        DataTable costTable = null;
        if (runner.Fill(StringTable.Get(1114955393), ref costTable, out context.ErrorText, true) > 0)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114956560) + context.ErrorText
                + StringTable.Get(1114675397);
            // 如果不在窗体线程内时。
            if (InvokeRequired)
            {
                messageText = message;
                Invoke(new CompletionCallback(context.ShowStep7Failure));
            }
            return;
        }
        // 按明细更新单位成本。
        foreach (DataRow row in costTable.Rows)
        {
            string itemGoodsCode = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
            string billNo = ValueConverter.ToText(row[StringTable.Get(1114887505)]);
            string detailCode = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
            string detailType = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
            ValueConverter.ToDateTime(row[StringTable.Get(1114679850)]);
            string detailWarehouse = ValueConverter.ToText(row[StringTable.Get(1114749296)]);
            decimal adjustedCost = ValueConverter.ToDecimal(row[StringTable.Get(1114666594)]);
            // The adjusted cost is rounded to AppSettings.DecimalPlaces before it is stored.
            adjustedCost = Math.Round(adjustedCost, AppSettings.DecimalPlaces);
            sql = StringTable.Get(1114958385);
            runner.SetSql(sql);
            // Goods code and warehouse are bound as parameters after SetSql, once per cost row.
            runner.AddParameter(StringTable.Get(1114667153), itemGoodsCode);
            runner.AddParameter(StringTable.Get(1114958484), detailWarehouse);
            DataTable matchTable = null;
            // Here a zero result is the success test; a failed lookup skips the cost row without
            // changing ErrorCount or the log.
            if (runner.Fill(StringTable.Get(1114955393), ref matchTable, out context.ErrorText, true) == 0)
            {
                foreach (DataRow match in matchTable.Rows)
                {
                    string costDetailKey = ValueConverter.ToText(match[StringTable.Get(1114958470)]);
                    runner.BeginRecord(QueryRunner.CommandKind.Insert, StringTable.Get(1114959001));
                    // The match key, the cost row's fields, the rounded cost and an insert time
                    // form each detail row; the type and bill number are written into two fields
                    // each.
                    runner.SetField(StringTable.Get(1114958470), costDetailKey);
                    runner.SetField(StringTable.Get(1114663214), itemGoodsCode);
                    runner.SetField(StringTable.Get(1114785709), DateTime.Now);
                    runner.SetField(StringTable.Get(1114749296), detailWarehouse);
                    runner.SetField(StringTable.Get(1114687429), detailType);
                    runner.SetField(StringTable.Get(1114684745), detailCode);
                    runner.SetField(StringTable.Get(1114644440), billNo);
                    runner.SetField(StringTable.Get(1114666594), adjustedCost);
                    runner.SetField(StringTable.Get(1114958517), detailType);
                    runner.SetField(StringTable.Get(1114958503), billNo);
                    try
                    {
                        runner.SaveRecord();
                    }
                    catch (Exception ex)
                    {
                        count = context.ErrorCount;
                        context.ErrorCount = count + 1;
                        message = message + StringTable.Get(1114958665) +
                            ex.Message + StringTable.Get(1114675397);
                    }
                }
            }
        }
        // Fixed statements again: a failure is logged and the run goes on.
        status = StringTable.Get(1114958617); SetStatus(status);
        sql = StringTable.Get(1114958606);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114958736);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114958778) + ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114957913); SetStatus(status);
        sql = StringTable.Get(1114957893);
        runner.SetSql(sql);
        sourceTable = null;
        // Execute reports failure through a positive result and the error text; here that ends the
        // run through ShowStep8Failure.
        if (runner.Execute(out context.ErrorText) > 0)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114957984) + context.ErrorText + StringTable.Get(1114675397);
            // 如果不在窗体线程内时。
            if (InvokeRequired)
            {
                messageText = message;
                Invoke(new CompletionCallback(context.ShowStep8Failure));
            }
            return;
        }
        sql = StringTable.Get(1114958204);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114958090);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114958135) + ex.Message + StringTable.Get(1114675397);
        }
        // A run of fixed statements in status groups, each with its own success and failure text
        // in the log; none of them stops the import.
        status = StringTable.Get(1114941308); SetStatus(status);
        sql = StringTable.Get(1114941287);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114941246);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114941400) + ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114941383); SetStatus(status);
        sql = StringTable.Get(1114941336);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114941372);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114940500) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114940513);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114940421);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114940637) + ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114939980); SetStatus(status);
        sql = StringTable.Get(1114940022);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114939917);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114939951) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114940102);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114940056);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114940089) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114940255);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114940272);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114940177) + ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114940650); SetStatus(status);
        sql = StringTable.Get(1114940565);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114940588);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114940751) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114940775);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114940729);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114940891) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114940914);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114940819);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114940853) + ex.Message + StringTable.Get(1114675397);
        }
        // Same pattern for the next group of statements.
        status = StringTable.Get(1114938504); SetStatus(status);
        sql = StringTable.Get(1114938549);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114938696);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114938732) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114938629);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114938663);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114938875) + ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114938772); SetStatus(status);
        sql = StringTable.Get(1114938811);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114937936);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114937982) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114937873);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114937909);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114938067) + ex.Message + StringTable.Get(1114675397);
        }
        // Four statements in this group, each logged separately.
        status = StringTable.Get(1114937157); SetStatus(status);
        sql = StringTable.Get(1114937191);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114937149);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114937300) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114937312);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114937222);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114936413) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114936425);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114936335);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114936358) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114936562);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114936456);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114936495) + ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114936699); SetStatus(status);
        sql = StringTable.Get(1114936678);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114936638);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114936795) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114936829);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114936725);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114936754) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114936186);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114936087);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114936106) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114936258);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114936223);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114936242) + ex.Message + StringTable.Get(1114675397);
        }
        // Next group of four fixed statements.
        status = StringTable.Get(1114935892); SetStatus(status);
        sql = StringTable.Get(1114935920);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114935817);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114935863) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114936010);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114936035);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114935937) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114935393);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114935359);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114935507) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114935532);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114935482);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114935646) + ex.Message + StringTable.Get(1114675397);
        }
        // Two fixed statements under their own status text.
        status = StringTable.Get(1114941007); SetStatus(status);
        sql = StringTable.Get(1114941030);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114940989);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114941136) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114941160);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114941071);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114941091) + ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114936912); SetStatus(status);
        sql = StringTable.Get(1114936959);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114936854);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114936884) + ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114958281); SetStatus(status);
        sql = StringTable.Get(1114958334);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114958228);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114958269) + ex.Message + StringTable.Get(1114675397);
        }
        // Each status change below is followed by its own statements, all of them non-fatal.
        status = StringTable.Get(1114935712); SetStatus(status);
        sql = StringTable.Get(1114938945);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114938908);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114938943) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114939095);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114939106);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114939013) + ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114939616); SetStatus(status);
        sql = StringTable.Get(1114939543);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114939739);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114939762) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114939662);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114939871);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114939891) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114939788);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114943056);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114943095) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114942979);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114943174);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114943120) + ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114943151); SetStatus(status);
        sql = StringTable.Get(1114961499);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114943237);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114943269) + ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114943482); SetStatus(status);
        sql = StringTable.Get(1114943471);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114943409);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114942554) + ex.Message + StringTable.Get(1114675397);
        }
        templateName = StringTable.Get(1114951764);
        status = StringTable.Get(1114961523); SetStatus(status);
        sql = StringTable.Get(1114961418);
        runner.SetSql(sql);
        sourceTable = null;
        // From here, five fixed statements run through Execute; a positive result ends the run
        // through ShowStep9Failure to ShowStep13Failure in order.
        if (runner.Execute(out context.ErrorText) > 0)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114955440) + context.ErrorText + StringTable.Get(1114675397);
            // 如果不在窗体线程内时。
            if (InvokeRequired)
            {
                messageText = message;
                Invoke(new CompletionCallback(context.ShowStep9Failure));
            }
            return;
        }
        templateName = StringTable.Get(1114951764);
        status = StringTable.Get(1114961617); SetStatus(status);
        sql = StringTable.Get(1114961641);
        runner.SetSql(sql);
        sourceTable = null;
        // Second Execute step of the group; failure goes to ShowStep10Failure.
        if (runner.Execute(out context.ErrorText) > 0)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114957624) + context.ErrorText + StringTable.Get(1114675397);
            // 如果不在窗体线程内时。
            if (InvokeRequired)
            {
                messageText = message;
                Invoke(new CompletionCallback(context.ShowStep10Failure));
            }
            return;
        }
        status = StringTable.Get(1114961584); SetStatus(status);
        sql = StringTable.Get(1114961731);
        runner.SetSql(sql);
        sourceTable = null;
        // Third Execute step; failure goes to ShowStep11Failure.
        if (runner.Execute(out context.ErrorText) > 0)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114961668) + context.ErrorText + StringTable.Get(1114675397);
            // 如果不在窗体线程内时。
            if (InvokeRequired)
            {
                messageText = message;
                Invoke(new CompletionCallback(context.ShowStep11Failure));
            }
            return;
        }
        status = StringTable.Get(1114961876); SetStatus(status);
        sql = StringTable.Get(1114961817);
        runner.SetSql(sql);
        sourceTable = null;
        // Fourth Execute step; failure goes to ShowStep12Failure.
        if (runner.Execute(out context.ErrorText) > 0)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114960986) + context.ErrorText + StringTable.Get(1114675397);
            // 如果不在窗体线程内时。
            if (InvokeRequired)
            {
                messageText = message;
                Invoke(new CompletionCallback(context.ShowStep12Failure));
            }
            return;
        }
        templateName = StringTable.Get(1114956737);
        status = StringTable.Get(1114960995); SetStatus(status);
        sql = StringTable.Get(1114960953);
        runner.SetSql(sql);
        sourceTable = null;
        // Fifth Execute step; failure goes to ShowStep13Failure.
        if (runner.Execute(out context.ErrorText) > 0)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114956240) + context.ErrorText + StringTable.Get(1114675397);
            // 如果不在窗体线程内时。
            if (InvokeRequired)
            {
                messageText = message;
                Invoke(new CompletionCallback(context.ShowStep13Failure));
            }
            return;
        }
        // Back to non-fatal fixed statements, each with a success or failure line in the log.
        status = StringTable.Get(1114961144); SetStatus(status);
        sql = StringTable.Get(1114933812);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114961040);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message +
                StringTable.Get(1114961067) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114961275);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114960387);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message =
                message + StringTable.Get(1114960422) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114960638);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114960775);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114959963) + ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114959988); SetStatus(status);
        sql = StringTable.Get(1114959890);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114959914);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114960087) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114960108);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114960057);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message =
                message + StringTable.Get(1114960215) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114960154);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114960178);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message =
                message + StringTable.Get(1114960336) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114960371);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114960256);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114963536) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114963557);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114963505);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114963677) + ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114940328); SetStatus(status);
        sql = StringTable.Get(1114939482);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114939505);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114939417) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114939398);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114939611);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114939587) + ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114963710); SetStatus(status);
        DateTime cumulativeStart = default(DateTime);
        // The cumulative start from GetCumulativeStart is the first of eight parameters; startTime
        // fills three more, then user, company, a constant one and the decimal places.
        cumulativeStart = GetCumulativeStart();
        sql = StringTable.Get(1114963603);
        runner.SetSql(sql);
        runner.AddParameter(StringTable.Get(1114682860), cumulativeStart);
        runner.AddParameter(StringTable.Get(1114683861), startTime);
        runner.AddParameter(StringTable.Get(1114682761), startTime);
        runner.AddParameter(StringTable.Get(1114682758), startTime);
        runner.AddParameter(StringTable.Get(1114748287), PermissionChecker.CurrentUserCode);
        runner.AddParameter(StringTable.Get(1114829204), AppSettings.CompanyCode);
        runner.AddParameter(StringTable.Get(1114829298), 1);
        runner.AddParameter(StringTable.Get(1114963836),
            AppSettings.DecimalPlaces);
        // Execute's return value is not checked here, so only an exception counts as failure, and
        // the run goes on either way.
        try
        {
            runner.Execute(out context.ErrorText);
            message += StringTable.Get(1114963817);
        }
        catch (Exception)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114963721)
                + context.ErrorText + StringTable.Get(1114675397);
        }
        // 销售汇总所在表的期间后缀。
        string periodSuffix = periodDate.ToString(StringTable.Get(1114679620));
        status = StringTable.Get(1114963758) + periodSuffix;
        SetStatus(status);
        // The status text, suffix included, is also written into the log.
        message = message + status + StringTable.Get(1114675397);
        // Three item codes come from journalWriter; the summary loop compares every row's item
        // code with them.
        string firstCode = journalWriter.FindIisValue(StringTable.Get(1114691056));
        string summaryCode = journalWriter.FindIisValue(StringTable.Get(1114691040));
        string secondCode = journalWriter.FindIisValue(StringTable.Get(1114690964));
        // The query text has the period suffix, company code and user code placed into it, and the
        // user code is also bound as a parameter.
        sql = StringTable.Get(1114963910) + periodSuffix + StringTable.Get(1114652745) +
            AppSettings.CompanyCode + StringTable.Get(1114963858) + PermissionChecker.CurrentUserCode +
            StringTable.Get(1114963889);
        runner.SetSql(sql);
        runner.AddParameter(StringTable.Get(1114748287), PermissionChecker.CurrentUserCode);
        DataTable summaryTable = null;
        // When the sales summary query fails, the failure is logged and reported on the form
        // thread, and the import stops here.
        if (runner.Fill(StringTable.Get(1114962983), ref summaryTable, out context.ErrorText, true) > 0)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + context.ErrorText + StringTable.Get(1114675397);
            if (InvokeRequired)
            {
                messageText = message;
                // Unlike the other fatal steps, this one calls ShowFailure directly through
                // StatusCallback, using the current status text as the dialog title suffix.
                Invoke(new StatusCallback(ShowFailure), new object[] { status });
            }
            return;
        }
        status = StringTable.Get(1114963145); SetStatus(status);
        sql = StringTable.Get(1114963180);
        runner.SetSql(sql);
        // periodDate is the only parameter of this statement; as at the cumulative step, only an
        // exception counts as failure.
        runner.AddParameter(StringTable.Get(1114963112), periodDate);
        try
        {
            runner.Execute(out context.ErrorText);
            message += StringTable.Get(1114963291);
        }
        catch (Exception)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114963325)
                + context.ErrorText + StringTable.Get(1114675397);
        }
        // Running totals for the three looked-up item codes, each starting at zero.
        decimal firstTotal = default(decimal);
        decimal secondTotal = default(decimal);
        decimal summaryTotal = default(decimal);
        status = StringTable.Get(1114963220) + periodSuffix; SetStatus(status);
        // 按项目累计销售金额。
        foreach (DataRow row in summaryTable.Rows)
        {
            decimal quantityValue = default(decimal);
            decimal priceValue = default(decimal);
            decimal amount = default(decimal);
            string itemCode = string.Empty;
            string ruleCode = string.Empty;
            itemCode = ValueConverter.ToText(row[StringTable.Get(1114681232)]);
            ruleCode = ValueConverter.ToText(row[StringTable.Get(1114680398)]);
            quantityValue = ValueConverter.ToDecimal(row[StringTable.Get(1114963247)]);
            priceValue = ValueConverter.ToDecimal(row[StringTable.Get(1114963420)]);
            // The signed amount comes from JournalWriter3.ComputeSignedAmount using the row's rule
            // code, quantity and price.
            amount = JournalWriter3.ComputeSignedAmount(ruleCode, quantityValue, priceValue);
            // The three checks are independent, so if two looked-up codes are equal, a matching
            // row adds to both totals.
            if (itemCode.Equals(firstCode))
            {
                firstTotal = firstTotal + amount;
            }
            if (itemCode.Equals(secondCode))
            {
                secondTotal = secondTotal + amount;
            }
            if (itemCode.Equals(summaryCode))
            {
                summaryTotal = summaryTotal + amount;
            }
            // Rows matching none of the three codes are written one by one into the
            // period-suffixed table, each with its own amount.
            if ((!itemCode.Equals(firstCode)) && (!itemCode.Equals(secondCode)) &&
                (!itemCode.Equals(summaryCode)))
            {
                sql = StringTable.Get(1114963402) + periodSuffix +
                    StringTable.Get(1114962525);
                runner.SetSql(sql);
                runner.AddParameter(StringTable.Get(1114681093), itemCode);
                runner.AddParameter(StringTable.Get(1114829204), AppSettings.CompanyCode);
                runner.AddParameter(StringTable.Get(1114829298), 1);
                runner.AddParameter(StringTable.Get(1114962537), amount);
                runner.AddParameter(StringTable.Get(1114748287), PermissionChecker.CurrentUserCode);
                runner.AddParameter(StringTable.Get(1114962532), DateTime.Now);
                try
                {
                    // A positive Execute result is turned into a DataException so that it and a
                    // thrown exception reach the same catch and log line.
                    if (runner.Execute(out context.ErrorText) > 0)
                        throw new DataException(context.ErrorText);
                }
                catch (Exception)
                {
                    count = context.ErrorCount;
                    context.ErrorCount = count + 1;
                    message = message + StringTable.Get(1114962449) +
                        context.ErrorText + StringTable.Get(1114675397);
                }
            }
        }
        // Totals roll up: second includes first and summary includes both; first 100, second 50
        // and summary 20 give second 150 and summary 170.
        secondTotal = secondTotal + firstTotal;
        summaryTotal = summaryTotal + secondTotal;
        // Only the combined summary total is written, under summaryCode, with the same statement
        // and parameters as the per-item rows.
        sql = StringTable.Get(1114963402) + periodSuffix + StringTable.Get(1114962525);
        runner.SetSql(sql);
        runner.AddParameter(StringTable.Get(1114681093), summaryCode);
        runner.AddParameter(StringTable.Get(1114829204), AppSettings.CompanyCode);
        runner.AddParameter(StringTable.Get(1114829298), 1);
        runner.AddParameter(StringTable.Get(1114962537), summaryTotal);
        runner.AddParameter(StringTable.Get(1114748287), PermissionChecker.CurrentUserCode);
        runner.AddParameter(StringTable.Get(1114962532), DateTime.Now);
        try
        {
            if (runner.Execute(out context.ErrorText) > 0)
                throw new DataException(context.ErrorText);
        }
        catch (Exception)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114962474) +
                context.ErrorText + StringTable.Get(1114675397);
        }
        // More non-fatal fixed statements follow, each logged on success or failure.
        status = StringTable.Get(1114933901); SetStatus(status);
        sql = StringTable.Get(1114933950);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114934101);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114934141) + ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114962631);
        runner.SetSql(sql);
        // Company code, periodDate and a constant one are bound to this statement.
        runner.AddParameter(StringTable.Get(1114829204), AppSettings.CompanyCode);
        runner.AddParameter(StringTable.Get(1114962600), periodDate);
        runner.AddParameter(StringTable.Get(1114962594), 1);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114962780);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114962756) +
                ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114934042); SetStatus(status);
        sql = StringTable.Get(1114934021);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114934235);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message +
                StringTable.Get(1114934213) + ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114934244); SetStatus(status);
        sql = StringTable.Get(1114934156);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114934177);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114933323) +
                ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114933354);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114933263);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message +
                StringTable.Get(1114933289) + ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114933448); SetStatus(status);
        sql = StringTable.Get(1114933492);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114933389);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114933419) +
                ex.Message + StringTable.Get(1114675397);
        }
        sql = StringTable.Get(1114933582);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114933607);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message +
                StringTable.Get(1114933509) + ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114962785); SetStatus(status);
        sql = StringTable.Get(1114962703);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114962727);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114962884) +
                ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114933720); SetStatus(status);
        sql = StringTable.Get(1114933752);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114933661);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114933692) +
                ex.Message + StringTable.Get(1114675397);
        }
        // Month and year of the closed period are placed into the period update text.
        int periodMonth = periodDate.Month;
        int periodYear = periodDate.Year;
        // 更新会计期间信息。
        status = StringTable.Get(1114962918); SetStatus(status);
        sql = StringTable.Get(1114753576) + periodMonth.ToString() +
            StringTable.Get(1114962821) + periodYear.ToString() +
            StringTable.Get(1114962037);
        // The second statement is appended to the first, so both run in one ExecuteNonQuery call.
        sql = sql + StringTable.Get(1114753576) + periodMonth.ToString() +
            StringTable.Get(1114961922) + periodYear.ToString() +
            StringTable.Get(1114962160);
        runner.SetSql(sql);
        try
        {
            // Only when the update succeeds are all four period values in AppSettings set to the
            // chosen period, so GetPeriodStart and GetCumulativeStart return it from then on; on
            // failure they keep their old values.
            runner.ExecuteNonQuery();
            AppSettings.CumulativeMonth = periodMonth;
            AppSettings.CumulativeYear = periodYear;
            AppSettings.PeriodMonth = periodMonth;
            AppSettings.PeriodYear = periodYear;
            message += StringTable.Get(1114962059);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114962095) + ex.Message + StringTable.Get(1114675397);
        }
        status = StringTable.Get(1114942584); SetStatus(status);
        sql = StringTable.Get(1114942564);
        runner.SetSql(sql);
        try
        {
            runner.ExecuteNonQuery();
            message += StringTable.Get(1114942527);
        }
        catch (Exception ex)
        {
            count = context.ErrorCount;
            context.ErrorCount = count + 1;
            message = message + StringTable.Get(1114942687) + ex.Message + StringTable.Get(1114675397);
        }
        // The finished log is stored before ShowCompleted runs, so the end dialog and the details
        // button show all of it.
        messageText = message;
        // 设置完成标记。
        importFinished = true;
        // 写入日志信息。
        status = StringTable.Get(1114942897); SetStatus(status);
        // One data import log entry with the user, host, store, time, product name and version,
        // and Notes.
        NoOpHelper.WriteLog(NoOpHelper.LogLevel.DataImport, string.Empty, StringTable.Get(1114962296),
            NoOpHelper.AuditSource.Local, PermissionChecker.CurrentUserCode, AppSettings.UserName,
            ValueConverter.GetHostName(), AppSettings.StoreCode,
            DateTime.Now, AppInfo.ProductName, Application.ProductVersion,
            Notes);
        // Invoke waits for ShowCompleted, whose dialog is modal, so the connection below is closed
        // only after that dialog is dismissed.
        if (InvokeRequired)
            Invoke(new CompletionCallback(context.ShowCompleted));
        connection.Close5(true);
    }
    /// <summary>设置导入状态</summary>
    ///
    /// <param name="text"> 需要显示的标签文本</param>
    private void SetStatus(string text)
    {
        // Called from the import thread, it invokes itself on the form thread through
        // StatusCallback; Invoke waits, so status texts appear in the order they are set.
        if (statusLabel.InvokeRequired)
        {
            StatusCallback callback = new StatusCallback(SetStatus);
            Invoke(callback, new object[] { text });
            return;
        }
        else
        {
            statusLabel.Text = text;
            // Refresh repaints the form at once, so each status is visible while the next step
            // runs.
            Refresh();
        }
    }
    /// <summary>导入失败时要显示的内容</summary>
    ///
    /// <param name="text"> 需要显示的标签文本</param>
    private void ShowFailure(string text)
    {
        // Puts the form back into its idle state: the buttons and period controls are enabled
        // again, the bar is stopped and the details button shown.
        closeButton.Enabled = true;
        importButton.Enabled = true;
        browseButton.Enabled = true;
        progressBar.Properties.Stopped = true;
        detailsButton.Visible = true;
        monthCombo.Enabled = true;
        yearSpin.Enabled = true;
        // The title is a fixed prefix plus the given text, and the body is the whole log from
        // messageText.
        InfoDialog dialog = new InfoDialog(
            StringTable.Get(1114942048) + text, messageText);
        // 以子窗体方式打开详细信息窗体。
        dialog.ShowDialog();
        Refresh();
    }
    /// <summary>导入成功时要显示的内容</summary>
    private void ShowSuccess()
    {
        // Same reset of controls as ShowFailure; reached through completionCallback when
        // ShowCompleted finds no positive ErrorCount.
        closeButton.Enabled = true;
        importButton.Enabled = true;
        browseButton.Enabled = true;
        progressBar.Properties.Stopped = true;
        detailsButton.Visible = true;
        monthCombo.Enabled = true;
        yearSpin.Enabled = true;
        // Fixed title with the full log from messageText as body.
        InfoDialog dialog = new InfoDialog(
            StringTable.Get(1114941973), messageText);
        // 以子窗体方式打开详细信息窗体。
        dialog.ShowDialog();
        Refresh();
    }
    #region 窗体事件

    /// <summary>窗体装载事件</summary>
    ///
    /// <param name="sender"> 引发该事件的对象</param>
    /// <param name="e"> 事件参数</param>
    private void Form_Load(
        object sender, EventArgs e)
    {
        // Fields and controls are initialised only once, when the form loads.
        InitializeFields();
    }
    /// <summary>选择文件按钮单击事件</summary>
    ///
    /// <param name="sender"> 引发该事件的对象</param>
    /// <param name="e"> 事件参数</param>
    private void BrowseButton_Click(
        object sender, EventArgs e)
    {
        string fileName = string.Empty;
        // FileName is cleared first, so a cancelled dialog leaves it empty and fileEdit keeps its
        // old text.
        fileDialog.FileName = string.Empty;
        fileDialog.Title = StringTable.Get(1114935282);
        // The file filter comes from AppSettings.ImportFileFilter.
        fileDialog.Filter = AppSettings.ImportFileFilter;
        fileDialog.ShowDialog();
        // The dialog result is not checked; a non-blank FileName is what updates fileEdit.
        if (!fileDialog.FileName.Trim().Equals(string.Empty))
        {
            fileName = fileDialog.FileName.Trim();
            // 显示选择的文件名。
            fileEdit.Text = fileName;
        }
    }

    /// <summary>导入执行按钮单击事件</summary>
    ///
    /// <param name="sender"> 引发该事件的对象</param>
    /// <param name="e"> 事件参数</param>
    private void ImportButton_Click(
        object sender, EventArgs e)
    {
        string text = string.Empty;
        // Without a chosen file the user is warned, the status is set and no thread starts.
        if (fileEdit.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(
                StringTable.Get(1114661254), AppInfo.Title, MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
            text = StringTable.Get(1114935188);
            SetStatus(text);
            return;
        }
        // Answering No to the confirmation only updates the status.
        DialogResult answer = MessageBox.Show(
            StringTable.Get(1114962202), AppInfo.Title, MessageBoxButtons.YesNo,
            MessageBoxIcon.Question);
        if (answer == DialogResult.No)
        {
            text = StringTable.Get(1114942264);
            SetStatus(text);
            return;
        }
        // When CumulativeYear is ahead of the current year the user is asked again; any answer
        // except No moves the selection to month 1 of CumulativeYear and returns, so the import
        // must be started again. Answering No goes on with the import.
        if (AppSettings.CumulativeYear > DateTime.Now.Year)
        {
            int previousYear = AppSettings.CumulativeYear - 1;
            DialogResult yearAnswer = MessageBox.Show(
                StringTable.Get(1114962216) + previousYear.ToString() +
                StringTable.Get(1114962419) + AppSettings.CumulativeYear.ToString() +
                StringTable.Get(1114962352), AppInfo.Title, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            if (yearAnswer != DialogResult.No)
            {
                monthCombo.EditValue = ValueConverter.MonthName(1);
                yearSpin.EditValue = AppSettings.CumulativeYear;
                text = StringTable.Get(1114900078);
                SetStatus(text);
                return;
            }
        }
        else if (AppSettings.CumulativeYear < DateTime.Now.Year)
        {
            MessageBox.Show(
                StringTable.Get(1114899991) + AppSettings.CumulativeYear.ToString()
                + StringTable.Get(1114900187), AppInfo.Title, MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
            text = StringTable.Get(1114900078);
            SetStatus(text);
            return;
        }
        // importFinished is cleared and the inputs locked before the thread starts, so the period
        // and file cannot change during a run and the form cannot be closed through closeButton.
        importFinished = false;
        monthCombo.Enabled = false;
        yearSpin.Enabled = false;
        detailsButton.Visible = false;
        closeButton.Enabled = false;
        importButton.Enabled = false;
        browseButton.Enabled = false;
        progressBar.Properties.Stopped = false;
        // A new foreground thread runs RunImport on each start; foreground threads keep the
        // process alive until they end.
        importThread = new System.Threading.Thread(
            new System.Threading.ThreadStart(RunImport));
        importThread.Start();
    }
    /// <summary>明细信息按钮单击事件</summary>
    ///
    /// <param name="sender"> 引发该事件的对象</param>
    /// <param name="e"> 事件参数</param>
    private void DetailsButton_Click(object sender, EventArgs e)
    {
        // Shows whatever messageText holds now, the restore output during a run or the full log
        // after it.
        InfoDialog dialog = new InfoDialog(
            StringTable.Get(1114900120), messageText);
        // 以子窗体方式打开详细信息窗体。
        dialog.ShowDialog();
    }
    /// <summary>窗体关闭事件</summary>
    ///
    /// <param name="sender"> 引发该事件的对象</param>
    /// <param name="e"> 事件参数</param>
    private void Form_FormClosing(
        object sender, FormClosingEventArgs e)
    {
        // Only CloseButton_Click sets canClose, so any other close request is cancelled.
        if (!canClose)
        {
            e.Cancel = true;
            return;
        }
        // Dropping the reference does not stop a thread that is still running.
        importThread = null;
    }
    /// <summary>关闭按钮单击事件</summary>
    ///
    /// <param name="sender"> 引发该事件的对象</param>
    /// <param name="e"> 事件参数</param>
    private void CloseButton_Click(
        object sender, EventArgs e)
    {
        // After an import has reached its end, closing asks for confirmation and, on Yes, ends the
        // whole application with ExitThread and Exit.
        if (importFinished)
        {
            DialogResult answer = MessageBox.Show(
                StringTable.Get(1114942367), AppInfo.Title, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            if (answer == DialogResult.No) return;
            canClose = true;
            Close();
            Application.ExitThread();
            Application.Exit();
            return;
        }
        // Before any import, or after a run stopped by a fatal step, the button just closes this
        // form.
        canClose = true;
        Close();
    }

    #endregion
    /// <summary>清除窗体已经使用的资源</summary>
    ///
    /// <param name="disposing"> 是否需要清除</param>
    protected override void Dispose(bool disposing)
    {
        // Components are disposed only on an explicit dispose with a container present; the base
        // form is disposed in every case.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>初始化窗体组件</summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(PayrollReportForm));
        databaseNameEdit = new TextEdit();
        databaseNameLabel = new LabelControl();
        serverLabel = new LabelControl();
        serverEdit = new TextEdit();
        titleLabel = new LabelControl();
        descriptionLabel = new LabelControl();
        fileDialog = new SaveFileDialog();
        progressBar = new MarqueeProgressBarControl();
        statusLabel = new LabelControl();
        fileLabel = new LabelControl();
        fileEdit = new TextEdit();
        fileHintLabel = new LabelControl();
        browseButton = new SimpleButton();
        detailsButton = new SimpleButton();
        importButton = new SimpleButton();
        closeButton = new SimpleButton();
        periodLabel = new LabelControl();
        monthLabel = new LabelControl();
        monthCombo = new ComboBoxEdit();
        yearSpin = new SpinEdit();
        periodHintLabel = new LabelControl();
        ((System.ComponentModel.ISupportInitialize)(databaseNameEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(serverEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(progressBar.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(fileEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(monthCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(yearSpin.Properties)).BeginInit();
        SuspendLayout();
        // 
        // databaseNameEdit
        // 
        databaseNameEdit.Location = new System.Drawing.Point(132, 176);
        databaseNameEdit.Name = StringTable.Get(1114664893);
        databaseNameEdit.Properties.ReadOnly = true;
        databaseNameEdit.Size = new System.Drawing.Size(226, 20);
        databaseNameEdit.TabIndex = 5;
        databaseNameEdit.TabStop = false;
        // 
        // databaseNameLabel
        // 
        databaseNameLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        databaseNameLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        databaseNameLabel.Location = new System.Drawing.Point(17, 179);
        databaseNameLabel.Name = StringTable.Get(1114676483);
        databaseNameLabel.Size = new System.Drawing.Size(109, 13);
        databaseNameLabel.TabIndex = 4;
        databaseNameLabel.Text = StringTable.Get(1114664877);
        // 
        // serverLabel
        // 
        serverLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        serverLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        serverLabel.Location = new System.Drawing.Point(17, 153);
        serverLabel.Name = StringTable.Get(1114676699);
        serverLabel.Size = new System.Drawing.Size(109, 13);
        serverLabel.TabIndex = 2;
        serverLabel.Text = StringTable.Get(1114664023);
        // 
        // serverEdit
        // 
        serverEdit.Location = new System.Drawing.Point(132, 150);
        serverEdit.Name = StringTable.Get(1114664063);
        serverEdit.Properties.ReadOnly = true;
        serverEdit.Size = new System.Drawing.Size(226, 20);
        serverEdit.TabIndex = 3;
        serverEdit.TabStop = false;
        // 
        // titleLabel
        // 
        titleLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        titleLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        titleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        titleLabel.Location = new System.Drawing.Point(12, 12);
        titleLabel.Name = StringTable.Get(1114684504);
        titleLabel.Size = new System.Drawing.Size(448, 19);
        titleLabel.TabIndex = 0;
        titleLabel.Text = StringTable.Get(1114900328);
        // 
        // descriptionLabel
        // 
        descriptionLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        descriptionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        descriptionLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        descriptionLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        descriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        descriptionLabel.Location = new System.Drawing.Point(12, 37);
        descriptionLabel.Name = StringTable.Get(1114637205);
        descriptionLabel.Size = new System.Drawing.Size(462, 107);
        descriptionLabel.TabIndex = 1;
        descriptionLabel.Text = StringTable.Get(1114663959);
        // 
        // progressBar
        // 
        progressBar.EditValue = 0;
        progressBar.Location = new System.Drawing.Point(65, 436);
        progressBar.Name = StringTable.Get(1114934302);
        progressBar.Size = new System.Drawing.Size(353, 18);
        progressBar.TabIndex = 12;
        // 
        // statusLabel
        // 
        statusLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        statusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        statusLabel.Location = new System.Drawing.Point(41, 413);
        statusLabel.Name = StringTable.Get(1114934284);
        statusLabel.Size = new System.Drawing.Size(403, 18);
        statusLabel.TabIndex = 11;
        statusLabel.Text = StringTable.Get(1114678098);
        // 
        // fileLabel
        // 
        fileLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        fileLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        fileLabel.Location = new System.Drawing.Point(41, 250);
        fileLabel.Name = StringTable.Get(1114685097);
        fileLabel.Size = new System.Drawing.Size(85, 13);
        fileLabel.TabIndex = 7;
        fileLabel.Text = StringTable.Get(1114740232);
        // 
        // fileEdit
        // 
        fileEdit.Location = new System.Drawing.Point(132, 247);
        fileEdit.Name = StringTable.Get(1114740248);
        fileEdit.Properties.ReadOnly = true;
        fileEdit.Size = new System.Drawing.Size(226, 20);
        fileEdit.TabIndex = 8;
        fileEdit.TabStop = false;
        // 
        // fileHintLabel
        // 
        fileHintLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        fileHintLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        fileHintLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        fileHintLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        fileHintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        fileHintLabel.Location = new System.Drawing.Point(30, 220);
        fileHintLabel.Name = StringTable.Get(1114685316);
        fileHintLabel.Size = new System.Drawing.Size(436, 19);
        fileHintLabel.TabIndex = 6;
        fileHintLabel.Text = StringTable.Get(1114941479);
        // 
        // browseButton
        // 
        browseButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114664146))));
        browseButton.Location = new System.Drawing.Point(364, 245);
        browseButton.Name = StringTable.Get(1114664188);
        browseButton.Size = new System.Drawing.Size(110, 24);
        browseButton.TabIndex = 9;
        browseButton.Text = StringTable.Get(1114664160);
        browseButton.Click += new System.EventHandler(BrowseButton_Click);
        // 
        // detailsButton
        // 
        detailsButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114795151))));
        detailsButton.Location = new System.Drawing.Point(249, 474);
        detailsButton.Name = StringTable.Get(1114795187);
        detailsButton.Size = new System.Drawing.Size(127, 30);
        detailsButton.TabIndex = 13;
        detailsButton.Text = StringTable.Get(1114795169);
        detailsButton.Visible = false;
        detailsButton.Click += new System.EventHandler(DetailsButton_Click);
        // 
        // importButton
        // 
        importButton.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        importButton.Appearance.Options.UseFont = true;
        importButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114663999))));
        importButton.Location = new System.Drawing.Point(193, 371);
        importButton.Name = StringTable.Get(1114642899);
        importButton.Size = new System.Drawing.Size(95, 32);
        importButton.TabIndex = 10;
        importButton.Text = StringTable.Get(1114660336);
        importButton.Click += new System.EventHandler(ImportButton_Click);
        // 
        // closeButton
        // 
        closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686932))));
        closeButton.Location = new System.Drawing.Point(382, 474);
        closeButton.Name = StringTable.Get(1114686969);
        closeButton.Size = new System.Drawing.Size(84, 30);
        closeButton.TabIndex = 14;
        closeButton.Text = StringTable.Get(1114686952);
        closeButton.Click += new System.EventHandler(CloseButton_Click);
        // 
        // periodLabel
        // 
        periodLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        periodLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        periodLabel.Location = new System.Drawing.Point(30, 284);
        periodLabel.Name = StringTable.Get(1114691661);
        periodLabel.Size = new System.Drawing.Size(454, 21);
        periodLabel.TabIndex = 69;
        periodLabel.Text = StringTable.Get(1114678098);
        // 
        // monthLabel
        // 
        monthLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        monthLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        monthLabel.Location = new System.Drawing.Point(12, 338);
        monthLabel.Name = StringTable.Get(1114685228);
        monthLabel.Size = new System.Drawing.Size(114, 13);
        monthLabel.TabIndex = 76;
        monthLabel.Text = StringTable.Get(1114832779);
        // 
        // monthCombo
        // 
        monthCombo.Location = new System.Drawing.Point(132, 335);
        monthCombo.Name = StringTable.Get(1114900285);
        monthCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        monthCombo.Properties.DropDownRows = 12;
        monthCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        monthCombo.Properties.ValidateOnEnterKey = true;
        monthCombo.Size = new System.Drawing.Size(129, 20);
        monthCombo.TabIndex = 77;
        // 
        // yearSpin
        // 
        yearSpin.EditValue = new decimal(new int[] {
        2000,
        0,
        0,
        0});
        yearSpin.Location = new System.Drawing.Point(267, 335);
        yearSpin.Name = StringTable.Get(1114900271);
        yearSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        yearSpin.Properties.DisplayFormat.FormatString = StringTable.Get(1114642796);
        yearSpin.Properties.Mask.EditMask = StringTable.Get(1114642796);
        yearSpin.Properties.MaxLength = 4;
        yearSpin.Properties.MaxValue = new decimal(new int[] {
        2100,
        0,
        0,
        0});
        yearSpin.Properties.MinValue = new decimal(new int[] {
        2000,
        0,
        0,
        0});
        yearSpin.Size = new System.Drawing.Size(57, 20);
        yearSpin.TabIndex = 78;
        // 
        // periodHintLabel
        // 
        periodHintLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        periodHintLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        periodHintLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        periodHintLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        periodHintLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        periodHintLabel.Location = new System.Drawing.Point(30, 310);
        periodHintLabel.Name = StringTable.Get(1114685431);
        periodHintLabel.Size = new System.Drawing.Size(436, 19);
        periodHintLabel.TabIndex = 79;
        periodHintLabel.Text = StringTable.Get(1114900433);
        // 
        // PayrollReportForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(486, 514);
        Controls.Add(periodHintLabel);
        Controls.Add(monthCombo);
        Controls.Add(yearSpin);
        Controls.Add(monthLabel);
        Controls.Add(periodLabel);
        Controls.Add(fileHintLabel);
        Controls.Add(fileLabel);
        Controls.Add(browseButton);
        Controls.Add(fileEdit);
        Controls.Add(detailsButton);
        Controls.Add(statusLabel);
        Controls.Add(progressBar);
        Controls.Add(descriptionLabel);
        Controls.Add(titleLabel);
        Controls.Add(serverLabel);
        Controls.Add(serverEdit);
        Controls.Add(databaseNameLabel);
        Controls.Add(databaseNameEdit);
        Controls.Add(importButton);
        Controls.Add(closeButton);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(1114676726))));
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.Get(1114900383);
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = StringTable.Get(1114941578);
        FormClosing += new System.Windows.Forms.FormClosingEventHandler(Form_FormClosing);
        Load += new System.EventHandler(Form_Load);
        ((System.ComponentModel.ISupportInitialize)(databaseNameEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(serverEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(progressBar.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(fileEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(monthCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(yearSpin.Properties)).EndInit();
        ResumeLayout(false);
    }
    /// <summary>导入过程的共享状态</summary>
    private sealed partial class RunContext
    {
        /// <summary>
        /// Starts from the restore marker position and grows by one for each failure; ShowCompleted
        /// checks it.
        /// </summary>
        public int ErrorCount;
        /// <summary>
        /// Passed to ShowFailure by ShowCompleted as the dialog title suffix.
        /// </summary>
        public string Summary;
        /// <summary>
        /// The form whose controls and dialogs these methods use.
        /// </summary>
        public PayrollReportForm Owner;
        /// <summary>
        /// Receives the error text of each Fill or Execute through out, so a failure method shows
        /// the error of the step that stopped the run.
        /// </summary>
        public string ErrorText;

        // The restore has run and messageText holds its output, so the details can be viewed.
        public void ShowRestoreResult()
        {
            Owner.detailsButton.Visible = true;
        }

        // A failed step ends the import: the failure dialog shows its error text and the log.
        public void ShowStep1Failure()
        {
            Owner.ShowFailure(ErrorText);
        }

        /// <summary>
        /// Second copy step's Fill failed.
        /// </summary>
        public void ShowStep2Failure()
        {
            Owner.ShowFailure(ErrorText);
        }

        /// <summary>
        /// Third copy step's Fill failed.
        /// </summary>
        public void ShowStep3Failure()
        {
            Owner.ShowFailure(ErrorText);
        }

        /// <summary>
        /// Fourth copy step's Fill failed.
        /// </summary>
        public void ShowStep4Failure()
        {
            Owner.ShowFailure(ErrorText);
        }

        /// <summary>
        /// The stock query failed.
        /// </summary>
        public void ShowStep5Failure()
        {
            Owner.ShowFailure(ErrorText);
        }

        /// <summary>
        /// The opening query failed.
        /// </summary>
        public void ShowStep6Failure()
        {
            Owner.ShowFailure(ErrorText);
        }

        /// <summary>
        /// The cost row query failed.
        /// </summary>
        public void ShowStep7Failure()
        {
            Owner.ShowFailure(ErrorText);
        }

        /// <summary>
        /// The first Execute step after the cost detail loop failed.
        /// </summary>
        public void ShowStep8Failure()
        {
            Owner.ShowFailure(ErrorText);
        }

        /// <summary>
        /// First of the five Execute steps near the end of the run failed.
        /// </summary>
        public void ShowStep9Failure()
        {
            Owner.ShowFailure(ErrorText);
        }

        /// <summary>
        /// Second of those Execute steps failed.
        /// </summary>
        public void ShowStep10Failure()
        {
            Owner.ShowFailure(ErrorText);
        }

        /// <summary>
        /// Third of those Execute steps failed.
        /// </summary>
        public void ShowStep11Failure()
        {
            Owner.ShowFailure(ErrorText);
        }

        /// <summary>
        /// Fourth of those Execute steps failed.
        /// </summary>
        public void ShowStep12Failure()
        {
            Owner.ShowFailure(ErrorText);
        }

        /// <summary>
        /// Fifth of those Execute steps failed.
        /// </summary>
        public void ShowStep13Failure()
        {
            Owner.ShowFailure(ErrorText);
        }

        // End of the run. As in PatchForm, only a positive value (the marker found past index 0,
        // or failed steps) counts as a failure.
        public void ShowCompleted()
        {
            if (ErrorCount > 0)
            {
                Owner.ShowFailure(Summary);
            }
            else
            {
                // No positive error count: completionCallback runs ShowSuccess.
                Owner.completionCallback();
            }
        }
    }
    /// <summary>设置状态文本的委托类型</summary>
    private delegate void StatusCallback(string text);
}
