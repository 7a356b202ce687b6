/*
 * Builds a three-table DataSet for one server value. Two parameterised queries fill tables linked
 * by a DataRelation on a shared column, and an EntryTable supplies a third table of header fields
 * from settings. Each call resets and refills the same DataSet instance, so a previously returned
 * set is overwritten by the next call. A failed query returns null.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

internal sealed class TableDataLoader
{
    // Fields
    private QueryRunner queryRunner;
    private string server = string.Empty;
    /// <summary>
    /// Created once and reused by every LoadDataSet call.
    /// </summary>
    private DataSet dataSet = new DataSet(StringTable.ains(1114684547));

    // Methods
    public TableDataLoader(string server)
    {
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.server = server;
    }

    public DataSet LoadDataSet()
    {
        // Emptying the set first keeps the tables and relation from the last call from being added
        // again, which would fail on duplicate names.
        this.dataSet.Reset();
        this.dataSet.Tables.Clear();
        DataTable dt = null;
        string sqlCommand = StringTable.ains(1114988103);
        this.queryRunner.SetSql(sqlCommand);
        this.queryRunner.AddParameter(StringTable.ains(1114735336), this.server);
        dt = null;
        // A result above 0 means failure, and null is returned before anything is added.
        if (this.queryRunner.Query(StringTable.ains(1114980466), ref dt, true) > 0)
            return null;
        // Only the first table gets the two extra columns from NumberToWords and UiHelper; the
        // second is added as queried.
        NumberToWords.AddWordsColumn(dt, StringTable.ains(1114915844));
        UiHelper.AddTranslatedFirstRowColumn(dt);
        this.dataSet.Tables.Add(dt);
        dt = null;
        sqlCommand = StringTable.ains(1114988450);
        this.queryRunner.SetSql(sqlCommand);
        this.queryRunner.AddParameter(StringTable.ains(1114735336), this.server);
        dt = null;
        // A failure here returns null with the first table already in dataSet; the next call's
        // reset removes it.
        if (this.queryRunner.Query(StringTable.ains(1114980717), ref dt, true) > 0)
            return null;
        this.dataSet.Tables.Add(dt);
        dt = null;
        // Both tables must contain this column; a missing one makes the indexer return null and
        // the DataRelation constructor throw.
        DataColumn dbMasterCol = this.dataSet.Tables[StringTable.ains(1114980466)].Columns[StringTable.ains(1114684745)];
        DataColumn dbDetailCol = this.dataSet.Tables[StringTable.ains(1114980717)].Columns[StringTable.ains(1114684745)];
        DataRelation relation = new DataRelation(StringTable.ains(1114980639), dbMasterCol, dbDetailCol);
        this.dataSet.Relations.Add(relation);
        dt = null;
        EntryTable dtTable = new EntryTable();
        // The store name comes from AppSettings.ReportStoreName when enabled, otherwise from the
        // cached setting.
        if (AppSettings.UseReportStoreName)
            dtTable.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        else
            dtTable.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        // This branch sets three fields and the other sets four.
        if (AppSettings.UseReportMerchantFields)
        {
            dtTable.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            dtTable.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            dtTable.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        }
        else
        {
            dtTable.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            // This field is set only when AppSettings.UseReportMerchantFields is false.
            dtTable.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            dtTable.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            dtTable.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }
        // These two fields are set from cached settings in either case.
        dtTable.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        dtTable.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        // The header table is added without any relation to the queried tables.
        dt = dtTable.GetTable();
        this.dataSet.Tables.Add(dt);
        return this.dataSet;
    }
}
