/*
 * Builds a report DataSet for one report number: three parameterised queries fill the master, item
 * and child tables, two relations link them, and an EntryTable filled from settings is appended
 * last. BuildDataSet does all of this and returns the same DataSet instance each time, after
 * resetting it. A message-only exception type is also declared here.
 */
using System;
using System.Data;

internal sealed class ReportDataSource
{
    QueryRunner queryRunner;

    string reportNo = string.Empty;

    DataSet reportData = new DataSet(StringTable.ains(1114684547));

    public ReportDataSource(string reportNo)
    {
        queryRunner = new QueryRunner(ConfigValues.Session);

        this.reportNo = reportNo;
    }

    /// <summary>
    /// Each query has to return zero or less from Query; a positive result makes the method return
    /// null, with any tables already added still in the set until the next Reset.
    /// </summary>
    public DataSet BuildDataSet()
    {
        reportData.Reset();

        string sql = string.Empty;
        sql = StringTable.ains(1114989928);

        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114735336), reportNo);

        DataTable table = null;
        if (queryRunner.Query(StringTable.ains(1114980466), ref table, true) > 0)
            return null;

        reportData.Tables.Add(table);
        table = null;

        sql = StringTable.ains(1114858904);

        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114735336), reportNo);

        table = null;
        if (queryRunner.Query(StringTable.ains(1114980717), ref table, true) > 0)
            return null;

        reportData.Tables.Add(table);
        table = null;

        // This child table has to be added before the relations below, since its column is looked
        // up by table name.
        sql = StringTable.ains(1114986248);

        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114735336), reportNo);

        table = null;
        if (queryRunner.Query(StringTable.ains(1114986427), ref table, true) > 0)
            return null;

        reportData.Tables.Add(table);
        table = null;

        // 建立关联

        DataColumn masterKey = reportData.Tables[StringTable.ains(1114980466)].Columns[StringTable.ains(1114684745)];
        DataColumn itemKey = reportData.Tables[StringTable.ains(1114980717)].Columns[StringTable.ains(1114684745)];

        DataColumn extraKey = reportData.Tables[StringTable.ains(1114986427)].Columns[StringTable.ains(1114644440)];
        DataColumn itemLineKey = reportData.Tables[StringTable.ains(1114980717)].Columns[StringTable.ains(1114644440)];

        // A relation built this way creates unique and foreign-key constraints by default, so
        // duplicate parent keys or child rows without a parent make Relations.Add throw.
        DataRelation masterRelation = new DataRelation(StringTable.ains(1114980639), masterKey, itemKey);
        DataRelation extraRelation = new DataRelation(StringTable.ains(1114986413), itemLineKey, extraKey);

        reportData.Relations.Add(masterRelation);
        reportData.Relations.Add(extraRelation);

        table = null;

        EntryTable entries = new EntryTable();
        // The same field key is written in both branches, so the flag only chooses its source.
        if (AppSettings.UseReportStoreName)
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        }
        else
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }

        // The cache branch updates one field key that the AppSettings branch does not, so that
        // field is not updated here when the flag is set.
        if (AppSettings.UseReportMerchantFields)
        {
            entries.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            entries.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            entries.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
            entries.UpdateField(StringTable.ains(1114833607), AppSettings.ReportOperatorType);
            entries.UpdateField(StringTable.ains(1114858166), AppSettings.ReportOperatorCode);
        }
        else
        {
            entries.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            entries.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            entries.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            entries.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
            entries.UpdateField(StringTable.ains(1114833607), AppSettingsCache.GetValue2(StringTable.ains(1114755646)));
            entries.UpdateField(StringTable.ains(1114858166), AppSettingsCache.GetValue2(StringTable.ains(1114755630)));
        }

        // These two fields always come from the settings cache, whatever either flag says.
        entries.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        entries.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));

        // The entry table is added after the relations and takes part in none of them.
        table = entries.GetTable();
        reportData.Tables.Add(table);

        return reportData;
    }
}

/// <summary>
/// Exception carrying only a message, which is passed straight to the base constructor.
/// </summary>
internal sealed class DataLoadException : Exception
{
    public DataLoadException(string message) : base(message)
    {
    }
}
