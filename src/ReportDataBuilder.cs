/*
 * Builds a report DataSet around one query whose SQL is assembled from StringTable fragments, with
 * the money-rounding setting inserted five times and an ordering fragment chosen by reportOption.
 * BuildReport binds the to-date from the constructor, while BuildFilteredReport binds the value
 * set by SetSearchText and adds one more fragment when that value is not blank. Both add computed
 * Net and ServiceCharge columns to every row and append the EntryTable table. The same DataSet
 * object is emptied and refilled on each call.
 */
using System.Data;

internal sealed class ReportDataBuilder
{
    private QueryRunner queryRunner;
    private string toDate = string.Empty;
    private DataSet reportData = new DataSet("Report");
    private string fromDate = string.Empty;
    private string reportOption = string.Empty;

    /// <summary>
    /// Only the to-date is set here; fromDate and reportOption stay empty until their setters run,
    /// and an empty reportOption adds no ordering fragment.
    /// </summary>
    public ReportDataBuilder(string toDate)
    {
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.toDate = toDate;
    }

    public void SetSearchText(string fromDate)
    {
        this.fromDate = fromDate;
    }

    public void SetStatusFilter(string reportOption)
    {
        this.reportOption = reportOption;
    }

    public DataSet BuildReport()
    {
        this.reportData.Relations.Clear();
        this.reportData.Tables.Clear();
        string strSqlPrimary = string.Empty;
        strSqlPrimary = StringTable.ains(1114988760) + AppSettings.MoneyRoundingDecimals + StringTable.ains(1114989011) + AppSettings.MoneyRoundingDecimals + StringTable.ains(1114988939) + AppSettings.MoneyRoundingDecimals + StringTable.ains(1114992198) + AppSettings.MoneyRoundingDecimals + StringTable.ains(1114992187) + AppSettings.MoneyRoundingDecimals + StringTable.ains(1114992363);
        // This is an exact, case-sensitive match; any other text appends nothing, and the closing
        // fragment follows directly.
        if (this.reportOption.Equals("By Order Period"))
        {
            strSqlPrimary += StringTable.ains(1114991843);
        }
        else if (this.reportOption.Equals("By Order Sequence"))
        {
            strSqlPrimary += StringTable.ains(1114991782);
        }
        strSqlPrimary += StringTable.ains(1114991982);
        this.queryRunner.SetSql(strSqlPrimary);
        this.queryRunner.AddParameter("@ToDate", (object)this.toDate);
        DataTable dataTableResult = null;
        // A Query result above zero means failure, and null is returned before any column is
        // added.
        if (this.queryRunner.Query("tmpTBL_INV_ITEM", ref dataTableResult, true) > 0)
        {
            return null;
        }
        // The two decimal columns are added after the query so they can be filled row by row below
        // rather than by the SQL.
        dataTableResult.Columns.Add("Net", typeof(decimal));
        dataTableResult.Columns.Add("ServiceCharge", typeof(decimal));
        foreach (DataRow r in dataTableResult.Rows)
        {
            decimal num = 0M;
            decimal num2 = 0M;
            decimal num3 = 0M;
            decimal num4 = 0M;
            num2 = ValueConverter.ToDecimal(r["ItemQuantity"]);
            num3 = ValueConverter.ToDecimal(r["TaxRate"]);
            num4 = ValueConverter.ToDecimal(r["Discount"]);
            // Net = SalesPrice − TaxCollected − Discount, then ServiceCharge = (ItemQuantity −
            // TaxRate/100 × ItemQuantity) × Net. For example, price 120, tax 10 and discount 5
            // give Net 105, and quantity 2 at rate 10 gives (2 − 0.2) × 105 = 189.
            num = (ValueConverter.ToDecimal(r["SalesPrice"]) - ValueConverter.ToDecimal(r["TaxCollected"]) - num4);
            r["Net"] = num;
            // Service Charge
            r["ServiceCharge"] = (num2 - num3 / 100 * num2) * num;
        }
        this.reportData.Tables.Add(dataTableResult);
        dataTableResult = null;

        dataTableResult = null;
        // This table is appended after the computed table, with no relation to it.
        var clsTblUserInfo = new EntryTable();
        dataTableResult = clsTblUserInfo.GetTable();
        this.reportData.Tables.Add(dataTableResult);

        return this.reportData;
    }

    public DataSet BuildFilteredReport()
    {
        this.reportData.Relations.Clear();
        this.reportData.Tables.Clear();
        string strSqlPrimary = string.Empty;
        strSqlPrimary = StringTable.ains(1114988760) + AppSettings.MoneyRoundingDecimals + StringTable.ains(1114989011) + AppSettings.MoneyRoundingDecimals + StringTable.ains(1114988939) + AppSettings.MoneyRoundingDecimals + StringTable.ains(1114992198) + AppSettings.MoneyRoundingDecimals + StringTable.ains(1114992187) + AppSettings.MoneyRoundingDecimals + StringTable.ains(1114992123);
        // Trim makes a whitespace-only value count as blank; fromDate must not be null here, or
        // Trim throws.
        if (!this.fromDate.Trim().Equals(string.Empty))
        {
            strSqlPrimary += StringTable.ains(1114991401);
        }
        if (this.reportOption.Equals("By Order Period"))
        {
            strSqlPrimary += StringTable.ains(1114991843);
        }
        else if (this.reportOption.Equals("By Order Sequence"))
        {
            strSqlPrimary += StringTable.ains(1114991782);
        }
        strSqlPrimary += StringTable.ains(1114991559);
        this.queryRunner.SetSql(strSqlPrimary);
        // Only @FromDate is bound in this method, even when it is blank and its fragment was left
        // out; the to-date is not used.
        this.queryRunner.AddParameter("@FromDate", (object)this.fromDate);
        DataTable dataTableResult = null;
        if (this.queryRunner.Query("tmpTBL_INV_ITEM", ref dataTableResult, true) > 0)
        {
            return null;
        }
        dataTableResult.Columns.Add("Net", typeof(decimal));
        dataTableResult.Columns.Add("ServiceCharge", typeof(decimal));
        foreach (DataRow r in dataTableResult.Rows)
        {
            decimal num = 0M;
            decimal num2 = 0M;
            decimal num3 = 0M;
            decimal num4 = 0M;
            num2 = ValueConverter.ToDecimal(r["ItemQuantity"]);
            num3 = ValueConverter.ToDecimal(r["TaxRate"]);
            num4 = ValueConverter.ToDecimal(r["Discount"]);
            num = (ValueConverter.ToDecimal(r["SalesPrice"]) - ValueConverter.ToDecimal(r["TaxCollected"]) - num4);
            r["Net"] = num;
            // Service Charge
            r["ServiceCharge"] = (num2 - num3 / 100 * num2) * num;
        }
        this.reportData.Tables.Add(dataTableResult);
        dataTableResult = null;
        dataTableResult = null;
        var clsTblUserInfo = new EntryTable();
        dataTableResult = clsTblUserInfo.GetTable();
        this.reportData.Tables.Add(dataTableResult);
        return this.reportData;
    }
}
