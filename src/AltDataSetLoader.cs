/*
 * Builds one DataSet, named "ds", for a report type. It holds three tables: header rows, detail
 * rows and a field table. The header and detail tables each come from a query run with the report
 * type as parameter "0". The field table is filled through EntryTable from AppSettings and
 * AppSettingsCache. The relation "rh_rl" links the header and detail tables on their ID columns. A
 * failed query makes LoadDataSet return null, and each call rebuilds the same DataSet instance.
 */
using System.Data;

sealed class AltDataSetLoader
{
    QueryRunner queryRunner;
    string reportType = string.Empty;
    /// <summary>
    /// Kept for the life of the loader, so every call to LoadDataSet returns this same object, and
    /// a caller's earlier result is emptied and refilled.
    /// </summary>
    DataSet reportData = new DataSet("ds");

    public AltDataSetLoader(string rptType)
    {
        queryRunner = new QueryRunner(ConfigValues.Session);
        reportType = rptType;
    }
    public DataSet LoadDataSet()
    {
        // Emptying the DataSet first lets LoadDataSet run more than once; otherwise a second table
        // named RptHdr or a second relation named rh_rl would throw on Add.
        reportData.Reset();
        reportData.Tables.Clear();

        string query = StringTable.ains(1114981024);
        queryRunner.SetSql(query);
        queryRunner.AddParameter("0", reportType);
        DataTable tmpDt = null;
        // A positive result from Query counts as failure and ends the load with null before the
        // table is added.
        if (queryRunner.Query("RptHdr", ref tmpDt, true) > 0)
            return null;
        // The header table gets its extra words column, based on RowsCount, before it joins the
        // DataSet.
        NumberToWords.AddWordsColumn(tmpDt, "RowsCount");
        reportData.Tables.Add(tmpDt);
        tmpDt = null;

        query = StringTable.ains(1114980455);
        queryRunner.SetSql(query);
        queryRunner.AddParameter("0", reportType);
        tmpDt = null;
        if (queryRunner.Query("RptDtl", ref tmpDt, true) > 0)
            return null;
        reportData.Tables.Add(tmpDt);
        tmpDt = null;

        DataRelation tmpRel;
        DataColumn tmpColH = reportData.Tables["RptHdr"].Columns["ID"];
        DataColumn tmpColL = reportData.Tables["RptDtl"].Columns["ID"];

        // When the relation is added it also creates a unique constraint on header ID and a
        // foreign key on detail ID, so duplicate header IDs or orphan detail IDs throw there.
        tmpRel = new DataRelation("rh_rl", tmpColH, tmpColL);
        reportData.Relations.Add(tmpRel);
        tmpDt = null;

        EntryTable rptData = new EntryTable();

        if (AppSettings.UseReportStoreName)
            rptData.UpdateField("#BranchCode", AppSettings.ReportStoreName);
        else
            rptData.UpdateField("#BranchCode", AppSettingsCache.GetValue2(StringTable.ains(1114687412)));

        // With merchant fields on, three fields are set from AppSettings; the cached-settings
        // branch sets a fourth field too.
        if (AppSettings.UseReportMerchantFields)
        {
            rptData.UpdateField("#CompName", AppSettings.ReportMerchantName);
            rptData.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            rptData.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        }
        else
        {
            rptData.UpdateField("#CompName", AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            rptData.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            rptData.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            rptData.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }

        rptData.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        rptData.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        // The collected fields become the third table, added after the relation.
        tmpDt = rptData.GetTable();

        reportData.Tables.Add(tmpDt);

        return reportData;
    }
}
