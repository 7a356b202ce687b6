/*
 * Builds a DataSet named Root for one MaDH code. Three tables are loaded through QueryRunner named
 * commands, linked by relations, and followed by a table of company and number-format settings.
 * The QueryRunner and DataSet fields are reused on every call, so BuildDataSet clears the set
 * first. It returns null as soon as any load reports a positive result.
 */
using System;
using System.Data;

internal sealed class ReportDataBuilder4
{
    private QueryRunner mDBProvider;
    private string MaDH = string.Empty;
    private DataSet dsBaoCao = new DataSet("Root");

    public ReportDataBuilder4(String Ma)
    {
        mDBProvider = new QueryRunner(ConfigValues.Session);
        this.MaDH = Ma;
    }

    public DataSet BuildDataSet(bool isInTem)
    {
        // Reset drops the tables and relations left from an earlier call on this instance; without
        // it, adding tables with the same names or the OrderCusFK relation again would throw.
        dsBaoCao.Reset();
        dsBaoCao.Tables.Clear();

        string query = "";
        query = "INFO_CUSTOMER_PROVIDER_RPT";
        mDBProvider.SetCommand(query);
        mDBProvider.AddParameter("@MaDH", MaDH);
        DataTable dtLoad = null;
        // A positive return from LoadTable is treated as failure and the method returns null,
        // while tables already added stay in dsBaoCao until the next call resets it.
        if (mDBProvider.LoadTable("INFO_CUSTOMER_PROVIDER_RPT", ref dtLoad, true) > 0)
        {
            return null;
        }
        dsBaoCao.Tables.Add(dtLoad);
        // Clearing the local reference lets the next LoadTable call start from null rather than
        // from the table that dsBaoCao now holds.
        dtLoad = null;

        query = "INFO_HANG_RPT";
        mDBProvider.SetCommand(query);
        mDBProvider.AddParameter("@MaDH", MaDH);
        if (mDBProvider.LoadTable("INFO_HANG_RPT", ref dtLoad, true) > 0)
        {
            return null;
        }
        dsBaoCao.Tables.Add(dtLoad);
        dtLoad = null;

        // The third table is always loaded under the name INFO_HANG_TEM_RPT; only the command text
        // depends on isInTem.
        if (isInTem == true)
        {
            query = "INFO_HANG_TEM_RPT";
        }
        else
        {
            query = "";
        }
        mDBProvider.SetCommand(query);
        mDBProvider.AddParameter("@MaDH", MaDH);
        if (mDBProvider.LoadTable("INFO_HANG_TEM_RPT", ref dtLoad, true) > 0)
        {
            return null;
        }
        dsBaoCao.Tables.Add(dtLoad);
        dtLoad = null;

        System.Data.DataRelation relationIDOrder = null;
        System.Data.DataColumn masterOrderIdColumn = dsBaoCao.Tables["INFO_CUSTOMER_PROVIDER_RPT"].Columns["id"];
        System.Data.DataColumn detailOrderIdColumn = dsBaoCao.Tables["INFO_HANG_RPT"].Columns["id"];
        System.Data.DataColumn detailCodeOrderColumn = dsBaoCao.Tables["INFO_HANG_RPT"].Columns["ma_ban"];
        System.Data.DataColumn relationMaHang = dsBaoCao.Tables["INFO_HANG_TEM_RPT"].Columns["ma_ban"];
        // With default constraint creation, adding this relation puts a unique constraint on the
        // customer id column and a foreign key on the goods id column, so duplicate customer ids
        // or goods rows with no matching id make Relations.Add throw.
        System.Data.DataRelation relationCus = new System.Data.DataRelation("OrderCusFK", masterOrderIdColumn, detailOrderIdColumn);
        dsBaoCao.Relations.Add(relationCus);
        if (isInTem == true)
        {
            // HangCusFK links goods rows to label rows by ma_ban and is built and added only when
            // isInTem is true.
            relationIDOrder = new System.Data.DataRelation("HangCusFK", detailCodeOrderColumn, relationMaHang);
        }
        if (isInTem == true)
        {
            dsBaoCao.Relations.Add(relationIDOrder);
        }
        dtLoad = null;
        // The settings table is added last; isAutoDecimalPoint decides whether decimal counts come
        // from AppSettings fields or from AppSettingsCache keys, and both rounding values always
        // come from the cache.
        EntryTable dtb = new EntryTable();
        if (AppSettings.is_save_setting)
        {
            dtb.UpdateField("@ma_cong_ty", AppSettings.ma_cong_ty);
        }
        else
        {
            dtb.UpdateField("@ma_cong_ty", AppSettingsCache.GetValue2("ma_cong_ty"));
        }
        if (AppSettings.isAutoDecimalPoint)
        {
            dtb.UpdateField("@IsAutoSoLeTien", AppSettings.SoLeTien);
            dtb.UpdateField("@IsAutoSoLeGiaNhap", AppSettings.SoLeGiaNhap);
            dtb.UpdateField("@IsAutoSoLeGiaXuat", AppSettings.SoLeGiaXuat);
        }
        else
        {
            dtb.UpdateField("@IsAutoSoLeTien", AppSettingsCache.GetValue2("SO_LE_TIEN"));
            dtb.UpdateField("@IsAutoSoLeSoLuong", AppSettingsCache.GetValue2("SO_LE_SO_LUONG"));
            dtb.UpdateField("@IsAutoSoLeGiaNhap", AppSettingsCache.GetValue2("SO_LE_GIA_NHAP"));
            dtb.UpdateField("@IsAutoSoLeGiaXuat", AppSettingsCache.GetValue2("SO_LE_GIA_XUAT"));
        }
        dtb.UpdateField("@RoundCurrency", AppSettingsCache.GetValue2("ROUND_CURRENCY"));
        dtb.UpdateField("@RoundQuantity", AppSettingsCache.GetValue2("ROUND_QUANTITY"));
        dtLoad = dtb.GetTable();
        dsBaoCao.Tables.Add(dtLoad);

        return dsBaoCao;
    }
}
