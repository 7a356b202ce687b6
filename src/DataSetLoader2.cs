/*
 * Loads the report data for one report type into a reused DataSet. The rows come from RptHdr and
 * RptDtl, filtered by RptType through parameter @0. A third table of fields is built from the
 * store, merchant and cached settings. The header and detail tables are related on ID as "rh_rl".
 * Any query that reports failure makes the whole load return null.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;

sealed class DataSetLoader2
{
    QueryRunner queryRunner;
    string reportType = string.Empty;
    /// <summary>
    /// This one DataSet is returned by every call, so each load overwrites what earlier callers
    /// received.
    /// </summary>
    DataSet reportData = new DataSet("ds");

    public DataSetLoader2(string rptType)
    {
        queryRunner = new QueryRunner(ConfigValues.Session);
        reportType = rptType;
    }

    public DataSet LoadDataSet()
    {
        // Without clearing, reloading would fail when adding the RptHdr table or the rh_rl
        // relation a second time.
        reportData.Reset();
        reportData.Tables.Clear();

        string query = "select * from RptHdr where RptType=@0";
        queryRunner.SetSql(query);
        // The report type fills @0 in the SQL string set just above.
        queryRunner.AddParameter("0", reportType);
        DataTable tmpDt = null;
        // Query returning a value above zero is treated as an error, so null comes back and no
        // table is added.
        if (queryRunner.Query("RptHdr", ref tmpDt, true) > 0)
            return null;
        // The words column is added to the header table before it joins the DataSet.
        NumberToWords.AddWordsColumn(tmpDt, StringTable.ains(1114915844));
        reportData.Tables.Add(tmpDt);
        tmpDt = null;

        query = "select * from RptDtl where RptType=@0";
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

        // Adding this relation enforces unique header IDs and requires every detail ID to exist in
        // the header table, otherwise Add throws.
        tmpRel = new DataRelation("rh_rl", tmpColH, tmpColL);
        reportData.Relations.Add(tmpRel);
        tmpDt = null;

        EntryTable rptData = new EntryTable();

        // Store name from settings when UseReportStoreName is set, else the value from the
        // settings cache.
        if (AppSettings.UseReportStoreName)
            rptData.UpdateField("#BranchCode", AppSettings.ReportStoreName);
        else
            rptData.UpdateField("#BranchCode", AppSettingsCache.GetValue2(StringTable.ains(1114687412)));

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
        // The collected fields form the third table of the returned DataSet.
        tmpDt = rptData.GetTable();
        reportData.Tables.Add(tmpDt);

        return reportData;
    }
}
