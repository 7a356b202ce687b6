/// <summary>
/// The message texts and the statement that ImportForm2 reads by name. Their text is not in the
/// sources: like the StringTable stand-in, each message gives its own name. The file filter is the
/// workbook kinds the window reads (NPOI's .xls and .xlsx); the statement gives its own name too,
/// so the balance query fails and the window takes the balance as zero, as its code says.
/// </summary>
internal static class ImportTexts
{
    public static readonly string glMsg10 = "glMsg10";
    public static readonly string glMsg11 = "Excel (*.xls;*.xlsx)|*.xls;*.xlsx";
    public static readonly string glMsg15 = "glMsg15";
    public static readonly string glMsg16 = "glMsg16";
    public static readonly string glMsg17 = "glMsg17";
    public static readonly string glMsg18 = "glMsg18";
    public static readonly string glMsg19 = "glMsg19";
    public static readonly string glMsg20 = "glMsg20";
    public static readonly string glMsg21 = "glMsg21";
    public static readonly string glMsg24 = "glMsg24";
    public static readonly string glMsg25 = "glMsg25";
    public static readonly string glMsg26 = "glMsg26";

    public static class SQLResource
    {
        public static class Finance
        {
            public static class AccountConfirm
            {
                public static readonly string Sql01 = "Sql01";
            }
        }
    }
}
