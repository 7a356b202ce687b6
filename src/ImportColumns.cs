/// <summary>
/// The column names that ImportForm2 reads by name: the balance query's amount column.
/// </summary>
internal static class ImportColumns
{
    public const string amount = "amount";
}
