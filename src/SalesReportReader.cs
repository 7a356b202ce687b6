using System.Data;

/// <summary>
/// The report data of a sales document of the kinds that ReportDataBuilder3 reads (master, lines
/// and totals of the document number), for the report layouts that pick their options in one
/// call: by brand, reloaded, and with or without the type filter of the main sales type.
/// </summary>
internal sealed class SalesReportReader
{
    private readonly string reportNo;

    public SalesReportReader(string reportNo)
    {
        this.reportNo = reportNo;
    }

    public DataSet LoadReport(bool byBrand, bool reload, bool mainTypeOnly)
    {
        ReportDataBuilder3 builder = mainTypeOnly
            ? new ReportDataBuilder3(this.reportNo, StringTable.ains(1114680130))
            : new ReportDataBuilder3(this.reportNo, string.Empty);
        return builder.LoadReport(byBrand, reload);
    }
}
