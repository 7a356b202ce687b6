/*
 * Builds report DataSets of sale-invoice rows from IPOS_POS_SALE_INVOICE_SR through a QueryRunner
 * bound to ConfigValues.Session. BuildReport selects rows for the product key given to the
 * constructor. BuildFilteredReport selects all rows, optionally narrowed by SetSearchText and
 * ordered by SetSortOrder, so those setters must run before it. Both add PROFIT, REALPROFIT and a
 * comma-joined W_SERIAL_NO to each row, running one extra query per row for the serials, and then
 * append a table from EntryTable. Both refill the same reportDataSet instance.
 */
using System;
using System.Data;



sealed class ReportDataBuilder2
{
    private QueryRunner queryRunner;
    private string prodReplKey = string.Empty;

    /// <summary>
    /// Both build methods return this object. Each call empties and refills it, so a DataSet
    /// returned by an earlier call changes under whoever holds it.
    /// </summary>
    private DataSet reportDataSet = new DataSet("ReportDataSet");
    private string searchText = string.Empty;
    private string sortOrder = string.Empty;


    public ReportDataBuilder2(string prodReplKey)
    {
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.prodReplKey = prodReplKey;
    }

    public void SetSearchText(string wProdReplKey)
    {
        this.searchText = wProdReplKey;
    }

    public void SetSortOrder(string value)
    {
        this.sortOrder = value;
    }

    public DataSet BuildReport()
    {
        // Relations are removed first so the tables they link can be cleared.
        reportDataSet.Relations.Clear();
        reportDataSet.Tables.Clear();


        DataTable dt;
        string sSQL = string.Empty;

        sSQL += "select distinct ";
        sSQL += "   [W_INVOC_REPL_KEY] ";
        sSQL += "   , [W_INVOC_SLIP_NO] ";
        sSQL += AppSettings.MoneyRoundingDecimals.ToString();
        sSQL += "   , [W_CUST_NAME] ";
        sSQL += "   , [W_CUST_CODE] ";
        sSQL += AppSettings.MoneyRoundingDecimals.ToString();
        sSQL += "   , [W_PROD_COST_PRICE] ";
        sSQL += "   , [W_PROD_SALE_PRICE] ";
        sSQL += AppSettings.MoneyRoundingDecimals.ToString();
        sSQL += "   , [W_QTY] ";
        sSQL += "   , [W_DISC] ";
        sSQL += AppSettings.MoneyRoundingDecimals.ToString();
        sSQL += "   , [W_SRVC_AMT]";
        sSQL += AppSettings.MoneyRoundingDecimals.ToString();
        // Two constant text columns appear in every row here, but not in BuildFilteredReport's
        // select.
        sSQL += ",'phone','IMEI no.' ";
        sSQL += "from ";
        sSQL += "   IPOS_POS_SALE_INVOICE_SR ";
        sSQL += "where ";
        sSQL += "   W_PROD_REPL_KEY = ";
        sSQL += "   @WPRODREPLKEY ";

        queryRunner.SetSql(sSQL);


        queryRunner.AddParameter("@WPRODREPLKEY", prodReplKey);

        dt = null;
        // A result above zero from Query stops the build and returns null, leaving reportDataSet
        // already emptied.
        if (queryRunner.Query("IPOS_POS_SALE_INVOICE_SR", ref dt, true) > 0)
        {
            return null;
        }

        // The query does not supply these three columns; the loop below fills them for each row.
        dt.Columns.Add("PROFIT", typeof(decimal));
        dt.Columns.Add("REALPROFIT", typeof(decimal));
        dt.Columns.Add("W_SERIAL_NO", typeof(string));

        foreach (DataRow dr in dt.Rows)
        {
            string sReplValue;
            int icx;
            DataTable drx;

            string sInvcReplKey = string.Empty;

            sReplValue = string.Empty;

            decimal dCostPrice = 0;
            decimal dSalePrice = 0;
            decimal dDisc = 0;

            string sSerialNo;
            decimal valueX;

            icx = 0;
            sInvcReplKey = ValueConverter.ToText(dr["W_INVOC_REPL_KEY"]);
            dCostPrice = ValueConverter.ToDecimal(dr["W_PROD_COST_PRICE"]);
            dSalePrice = ValueConverter.ToDecimal(dr["W_PROD_SALE_PRICE"]);
            valueX = ValueConverter.ToDecimal(dr["W_SERVICE_VALUE"]);
            // PROFIT is W_DISC less W_SRVC_AMT and W_SERVICE_VALUE; for example, 50, 10 and 5 give
            // 35.
            dDisc = ValueConverter.ToDecimal(dr["W_DISC"]) - ValueConverter.ToDecimal(dr["W_SRVC_AMT"]) - valueX;

            dr["PROFIT"] = dDisc;
            // With cost 200, W_PROD_SALE_PRICE 10 and PROFIT 35: 200 - (0.1 * 200) = 180, and 180
            // times 35 gives 6300.
            dr["REALPROFIT"] = (dCostPrice - ((dSalePrice / 100) * dCostPrice)) * dDisc;

            sSQL = "select W_SERIAL_NO from IPOS_POS_SALE_INVOICE_SR_SERIAL ";
            sSQL += "   where W_INVOC_REPL_KEY = @INVOCREPLKEY ";

            queryRunner.SetSql(sSQL);
            queryRunner.AddParameter("@INVOCREPLKEY", sInvcReplKey);

            drx = null;
            // A failing serial lookup abandons the whole report with null, even after earlier rows
            // were filled.
            if (queryRunner.Query("SERIAL_NO_TBL", ref drx, true) > 0)
            {
                return null;
            }


            // A comma goes before every serial except the first, so serials A, B, C give "A,B,C".
            // A row with no serials gets an empty string.
            foreach (DataRow drr in drx.Rows)
            {
                sSerialNo = string.Empty;
                if (icx >= 1)
                {
                    sSerialNo = ",";
                }
                sReplValue = sReplValue + sSerialNo + ValueConverter.ToText(drr["W_SERIAL_NO"]);
                icx++;
            }

            dr["W_SERIAL_NO"] = sReplValue;
            drx = null;

        }


        reportDataSet.Tables.Add(dt);
        dt = null;



        dt = null;

        // The EntryTable result follows the report table, so it sits at index 1 in
        // reportDataSet.Tables.
        EntryTable all = new EntryTable();
        dt = all.GetTable();

        reportDataSet.Tables.Add(dt);
        return reportDataSet;
    }

    public DataSet BuildFilteredReport()
    {
        reportDataSet.Relations.Clear();
        reportDataSet.Tables.Clear();

        string sSQL = string.Empty;

        sSQL = "select distinct ";
        sSQL += "   [W_INVOC_REPL_KEY] ";
        sSQL += "   , [W_INVOC_SLIP_NO] ";
        sSQL += AppSettings.MoneyRoundingDecimals.ToString();
        sSQL += "   , [W_CUST_NAME] ";
        sSQL += "   , [W_CUST_CODE] ";
        sSQL += AppSettings.MoneyRoundingDecimals.ToString();
        sSQL += "   , [W_PROD_COST_PRICE] ";
        sSQL += "   , [W_PROD_SALE_PRICE] ";
        sSQL += AppSettings.MoneyRoundingDecimals.ToString();
        sSQL += "   , [W_QTY] ";
        sSQL += "   , [W_DISC] ";
        sSQL += AppSettings.MoneyRoundingDecimals.ToString();
        sSQL += "   , [W_SRVC_AMT] ";
        sSQL += AppSettings.MoneyRoundingDecimals.ToString();
        sSQL += "from ";
        sSQL += "   IPOS_POS_SALE_INVOICE_SR ";
        // The always-true condition lets the optional filter below begin with "and".
        sSQL += "where 1 = 1 ";

        // If searchText is blank or only whitespace, the filter is left out and every row is
        // listed.
        if (!searchText.Trim().Equals(string.Empty))
        {
            sSQL += "   and W_INVOC_REPL_KEY = ";
            sSQL += "   @WINVOCREPLKEY ";
        }

        // The matches are case-sensitive. Any other value adds no ORDER BY, so the database
        // decides the row order.
        if (sortOrder.Equals("SLIP_NO"))
        {
            sSQL += "order by W_INVOC_SLIP_NO ";
        }
        else if (sortOrder.Equals("CUST_NAME"))
        {
            sSQL += "order by W_CUST_NAME ";
        }

        sSQL += " ";

        queryRunner.SetSql(sSQL);

        // The parameter is bound even when the filter was left out of the SQL.
        queryRunner.AddParameter("@WINVOCREPLKEY", searchText);

        DataTable dt = null;
        if (queryRunner.Query("IPOS_POS_SALE_INVOICE_SR", ref dt, true) > 0)
        {
            return null;
        }

        dt.Columns.Add("PROFIT", typeof(decimal));
        dt.Columns.Add("REALPROFIT", typeof(decimal));
        dt.Columns.Add("W_SERIAL_NO", typeof(string));

        foreach (DataRow dr in dt.Rows)
        {
            string sReplValue;
            int icx;
            DataTable drx;

            string sInvcReplKey = string.Empty;

            sReplValue = string.Empty;

            decimal dCostPrice = 0;
            decimal dSalePrice = 0;
            decimal dDisc = 0;

            icx = 0;
            sInvcReplKey = ValueConverter.ToText(dr["W_INVOC_REPL_KEY"]);
            dCostPrice = ValueConverter.ToDecimal(dr["W_PROD_COST_PRICE"]);
            dSalePrice = ValueConverter.ToDecimal(dr["W_PROD_SALE_PRICE"]);

            // Unlike BuildReport, this does not subtract W_SERVICE_VALUE, so PROFIT is W_DISC less
            // W_SRVC_AMT.
            dDisc = ValueConverter.ToDecimal(dr["W_DISC"]) - ValueConverter.ToDecimal(dr["W_SRVC_AMT"]);

            dr["PROFIT"] = dDisc;
            dr["REALPROFIT"] = (dCostPrice - ((dSalePrice / 100) * dCostPrice)) * dDisc;

            sSQL = "select W_SERIAL_NO from IPOS_POS_SALE_INVOICE_SR_SERIAL ";
            sSQL += "   where W_INVOC_REPL_KEY = @INVOCREPLKEY ";

            queryRunner.SetSql(sSQL);
            queryRunner.AddParameter("@INVOCREPLKEY", sInvcReplKey);

            drx = null;
            if (queryRunner.Query("SERIAL_NO_TBL", ref drx, true) > 0)
            {
                return null;
            }

            string sSerialNo;

            foreach (DataRow drr in drx.Rows)
            {
                sSerialNo = string.Empty;
                if (icx >= 1)
                {
                    sSerialNo = ",";
                }
                sReplValue = sReplValue + sSerialNo + ValueConverter.ToText(drr["W_SERIAL_NO"]);
                icx++;
            }

            dr["W_SERIAL_NO"] = sReplValue;
            drx = null;

        }


        reportDataSet.Tables.Add(dt);
        dt = null;



        dt = null;

        EntryTable all = new EntryTable();
        dt = all.GetTable();

        reportDataSet.Tables.Add(dt);
        return reportDataSet;
    }

}
