/*
 * Builds a report DataSet for the merchant ID given at construction: TPAYMENTJNL bills, a second
 * row set picked by Type, a relation linking them on FSL_IDNO, and a table of store and merchant
 * header fields. Each query goes SetSql, AddParameter, Query on the shared QueryRunner, and a
 * failed query makes LoadDataSet return null.
 */
using System;
using System.Data;
using System.Linq;

using System.Windows.Forms;

internal sealed class ReportDataLoader3
{
    private QueryRunner queryRunner;

    private string idNo = string.Empty;
    /// <summary>
    /// Reused by every call, so a set returned earlier is emptied and refilled when LoadDataSet
    /// runs again.
    /// </summary>
    private DataSet dataSet = new DataSet("DataSet");

    public ReportDataLoader3(string notMerchant)
    {
        queryRunner = new QueryRunner(ConfigValues.Session);
        idNo = notMerchant;
    }
    public DataSet LoadDataSet(string Type)
    {
        // Clearing first stops the re-added tables and relation from clashing by name with those
        // of the previous call.
        dataSet.Reset();
        dataSet.Tables.Clear();
        EntryTable entries;
        System.Data.DataTable table;
        string sql = string.Empty;
        // Only "单据" selects FSL_UPTMDT, turned into text with TO_CHAR; every other type omits that
        // column.
        if (Type.Equals("单据"))
        {
            sql = "select FSL_TAKEOUT,FSY_CODE,FTI_ID,FSL_GRADENO,FSL_IDNO,FSL_USERNO,FSL_TMNO,FSC_SIGN,FSC_TYPE,FTI_TIME,FSC_NOTE,FSC_STATUS,FSC_BCH,FSL_COUNT,FSL_AMONEY,FSC_CTCODE,FSL_TMDATE,FSL_PSAM,FSL_UPTMNO,FSC_UPSIGN,FSL_UPFLAG,TO_CHAR(FSL_UPTMDT, 'YYYY-MM-DD HH24:MI:SS') as FSL_UPTMDT,FSC_CASHOPER,FSC_POST from  TPAYMENTJNL where FSL_IDNO = @FSL_IDNO  and FSC_STATUS <> '*'  and FSC_STATUS <> 'J'   and FSC_STATUS <> 'P' order by  FTI_ID";
        }
        else
        {
            sql = "select FSL_TAKEOUT,FSY_CODE,FTI_ID,FSL_GRADENO,FSL_IDNO,FSL_USERNO,FSL_TMNO,FSC_SIGN,FSC_TYPE,FTI_TIME,FSC_NOTE,FSC_STATUS,FSC_BCH,FSL_COUNT,FSL_AMONEY,FSC_CTCODE,FSL_TMDATE,FSL_PSAM,FSL_UPTMNO,FSC_UPSIGN,FSL_UPFLAG,FSC_CASHOPER,FSC_POST from  TPAYMENTJNL where FSL_IDNO = @FSL_IDNO  and FSC_STATUS <> '*' and FSC_STATUS <> 'J' and FSC_STATUS <> 'P' order by  FTI_ID";
        }
        queryRunner.SetSql(sql);
        queryRunner.AddParameter("FSL_IDNO", (object)idNo);
        table = null;
        // A positive return means failure; the relation below finds the tables by the names
        // SELECT_BILLS and SELECT_DCOINS passed to Query.
        if (queryRunner.Query("SELECT_BILLS", ref table, true) > 0)
        {
            return null;
        }
        NumberToWords.AddWordsColumn(table, "TPAYMENTJNL");
        dataSet.Tables.Add(table);
        table = null;
        // Type "点位" gets one second source and every other value, "单据" included, gets the other;
        // both take the same FSL_IDNO parameter.
        if (Type.Equals("点位"))
        {
            sql = "SELECT_DCoins_ByMerNo";
        }
        else
        {
            sql = "select_uncompleteditem";
        }
        queryRunner.SetSql(sql);
        queryRunner.AddParameter("FSL_IDNO", (object)idNo);
        table = null;
        if (queryRunner.Query("SELECT_DCOINS", ref table, true) > 0)
        {
            // A failure here leaves the bills table in dataSet, though the caller gets null.
            return null;
        }
        dataSet.Tables.Add(table);
        table = null;
        System.Data.DataRelation relation;
        System.Data.DataColumn parentColumn = dataSet.Tables["SELECT_BILLS"].Columns["FSL_IDNO"];
        System.Data.DataColumn childColumn = dataSet.Tables["SELECT_DCOINS"].Columns["FSL_IDNO"];
        // With createConstraints false no unique key goes on the parent column; every bill row has
        // the same FSL_IDNO, so two bills would break such a key.
        relation = new System.Data.DataRelation("MER_DCOINS", parentColumn, childColumn, false);
        dataSet.Relations.Add(relation);
        table = null;
        entries = new EntryTable();
        // Store and merchant fields come from AppSettings when its flags are set, otherwise from cached
        // settings; "商户类型" is only filled in the settings branch.
        if (AppSettings.UseReportStoreName)
        {
            entries.UpdateField("门店名", AppSettings.ReportStoreName);
        }
        else
        {
            entries.UpdateField("门店名", AppSettingsCache.GetValue2("门店名"));
        }
        if (AppSettings.UseReportMerchantFields)
        {
            entries.UpdateField("商户名", AppSettings.ReportMerchantName);
            entries.UpdateField("商户代码", AppSettings.ReportMerchantCode);
            entries.UpdateField("经营方名称", AppSettings.ReportOperatorName);
        }
        else
        {
            entries.UpdateField("商户名", AppSettingsCache.GetValue2("商户名"));
            entries.UpdateField("商户类型", AppSettingsCache.GetValue2("商户类型"));
            entries.UpdateField("商户代码", AppSettingsCache.GetValue2("商户代码"));
            entries.UpdateField("经营方名称", AppSettingsCache.GetValue2("经营方名称"));
        }
        // These two always come from the settings cache, whatever the flags.
        entries.UpdateField("所在门店", AppSettingsCache.GetValue2("所在门店"));
        entries.UpdateField("收款工号", AppSettingsCache.GetValue2("收款工号"));
        table = entries.GetTable();
        dataSet.Tables.Add(table);
        return dataSet;
    }


}
