/*
 * Builds a report DataSet from two queries that share one parameter, the value given to the
 * constructor. The first query's table is the parent and the second's is the child, linked by a
 * relation on a column with the same name in both. A third table of header fields, filled from
 * settings, is then appended. A positive result from either query makes the build return null.
 */
using System.Data;
internal sealed class WorkTimeReportDataSet
{
    private QueryRunner queryRunner;
	
	private string parameterValue = string.Empty;
	
	/// <summary>
	/// One DataSet is kept for the object's lifetime and returned on every successful call, so each
	/// caller gets the same instance.
	/// </summary>
	private System.Data.DataSet dataSet = new System.Data.DataSet(StringTable.ains(1114684547));
	
    public WorkTimeReportDataSet(string value)
	{
		queryRunner = new QueryRunner(ConfigValues.Session);
		this.parameterValue = value;
	}
	
    /// <summary>
	/// Hàm dùng để trả về một DataSet
	/// </summary>
	/// <returns>Trả về DataSet</returns>
	public DataSet BuildDataSet()
	{
		// Clearing earlier tables and relations is needed because adding tables or relations with
		// names already in the set would throw.
		this.dataSet.Reset();
		this.dataSet.Tables.Clear();
		EntryTable entries;
		DataTable table;
		string sql = StringTable.ains(1114985219);
		this.queryRunner.SetSql(sql);
		this.queryRunner.AddParameter(StringTable.ains(1114735336), (object)this.parameterValue);
		table = null;
		// A positive return stops the build with null, leaving the dataset partly filled.
		if (this.queryRunner.Query(StringTable.ains(1114980466), ref table, true) > 0)
		{
			return null;
		}
		// The extra columns are added only to the first table, before it joins the dataset.
		NumberToWords.AddWordsColumn(table, StringTable.ains(1114915844));
		UiHelper.AddTranslatedFirstRowColumn(table);
		this.dataSet.Tables.Add(table);
		table = null;
		sql = StringTable.ains(1114984814);
		this.queryRunner.SetSql(sql);
		this.queryRunner.AddParameter(StringTable.ains(1114735336), (object)this.parameterValue);
		table = null;
		if (this.queryRunner.Query(StringTable.ains(1114980717), ref table, true) > 0)
		{
			return null;
		}
		this.dataSet.Tables.Add(table);
		table = null;
		DataRelation relation;
		DataColumn parentColumn = this.dataSet.Tables[StringTable.ains(1114980466)].Columns[StringTable.ains(1114684745)];
		DataColumn childColumn = this.dataSet.Tables[StringTable.ains(1114980717)].Columns[StringTable.ains(1114684745)];
		relation = new DataRelation(StringTable.ains(1114980639), parentColumn, childColumn);
		this.dataSet.Relations.Add(relation);
		table = null;
		entries = new EntryTable();
		// When the merchant flag is off, one more header field is taken from the cache than when
		// it is on.
		if (AppSettings.UseReportStoreName)
		{
			entries.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        }
		else
		{
			entries.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
		}
		if (AppSettings.UseReportMerchantFields)
		{
			entries.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
			entries.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
			entries.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
		}
		else
		{
			entries.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
			entries.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
			entries.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
			entries.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
		}
		// These two fields always come from the cache, whatever the flags say.
		entries.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
		entries.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
		table = entries.GetTable();
		this.dataSet.Tables.Add(table);
		return this.dataSet;
    }
}
