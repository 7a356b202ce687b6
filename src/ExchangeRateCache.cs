/*
 * Loads cashback totals per promotion code for a given date and answers lookups by code. LoadRates
 * rebuilds a session temp table from the member-club promotion tables, reads it back and, unless
 * Query returns a positive value, replaces the dictionary. GetRate only reads that dictionary, so
 * it returns 0 for every code until a load succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

/// <summary>
/// สำหรับดึงข้อมูลโปรโมชั่นเพื่อนำไปแปะที่รายการบิล ให้แสดงรายละเอียดของเงินคืน Cashback 
/// </summary>
internal sealed class ExchangeRateCache
{
    private QueryRunner queryRunner;
    private DateTime oXDateTime;

    private Dictionary<string, decimal> CashbackTable = new Dictionary<string, decimal>();

    public ExchangeRateCache(DatabaseConnection iyq)
    {
        queryRunner = new QueryRunner(ConfigValues.Session);
    }
    //========================= DataCashback =========================================
    public void LoadRates(DateTime sDate)
    {
        oXDateTime = sDate;

        // Drops and recreates the temp table with a unique index on pmt_code. Each code can appear
        // once, so the dictionary Add below cannot meet a duplicate key.
        queryRunner.SetSql("drop table if exists tmpextradiscount;create temp table if not exists tmpextradiscount (pmt_code char(13),cashback numeric(18,1));CREATE UNIQUE INDEX idx_promotion_m on tmpextradiscount(pmt_code);");

        // Sums mtx_value per mtx_code for type 1 voucher promotions whose open/close window
        // contains the date. The numeric(18,1) column keeps one decimal place.
        queryRunner.AddParameter("insert into tmpextradiscount select m.mtx_code,sum(m.mtx_value) from tb_xmemberclub_promotion_m m inner join  (select max(bill_date),mem_pmt_code from tb_xmemberclub_promotion_redeem where date(opendate) <= @date and date(closedate) >= @date group by mem_pmt_code) r on r.mem_pmt_code = m.mem_pmt_code where m.pmt_type = '1' and m.mtx_voucher = '1' group by m.mtx_code;", oXDateTime);

        DataTable data = null;

        // A positive return exits early and keeps the previously loaded rates.
        if (queryRunner.Query("select pmt_code,cashback from tmpextradiscount;", ref data, true) > 0)
        {
            return;
        }
        CashbackTable.Clear();
        foreach (DataRow dr in data.Rows)
        {
            CashbackTable.Add(ValueConverter.ToText(dr["pmt_code"]), ValueConverter.ToDecimal(dr["cashback"]));
        }
    }

    public decimal GetRate(string ex_pmt_code)
    {
        decimal aValue = 0;
        decimal rVal = 0;
        // Unknown or never-loaded codes yield 0.
        if (CashbackTable.TryGetValue(ex_pmt_code, out aValue))
        {
            rVal = aValue;
        }
        return rVal;
    }
}
