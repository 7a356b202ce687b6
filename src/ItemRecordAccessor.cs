/// <summary>
/// The item that an entry grid's item search found, staged until the grid's cell-change handler
/// reads it; Reset clears it for the next search.
/// </summary>
internal static class ItemRecordAccessor
{
    private static string code = string.Empty;
    private static string name = string.Empty;
    private static string label = string.Empty;
    private static string unit = string.Empty;
    private static string note = string.Empty;
    private static decimal rate;
    private static string category = string.Empty;
    private static string barcode = string.Empty;
    private static string extra = string.Empty;
    private static decimal unitPrice;
    private static string priceMode = string.Empty;

    public static void Reset()
    {
        code = string.Empty;
        name = string.Empty;
        label = string.Empty;
        unit = string.Empty;
        note = string.Empty;
        rate = 0m;
        category = string.Empty;
        barcode = string.Empty;
        extra = string.Empty;
        unitPrice = 0m;
        priceMode = string.Empty;
    }

    public static string GetCode() { return code; }
    public static void SetCode(string value) { code = value; }
    public static void SetName(string value) { name = value; }
    public static string GetLabel() { return label; }
    public static void SetLabel(string value) { label = value; }
    public static string GetUnit() { return unit; }
    public static void SetUnit(string value) { unit = value; }
    public static string GetNote() { return note; }
    public static void SetNote(string value) { note = value; }
    public static decimal GetRate() { return rate; }
    public static void SetRate(decimal value) { rate = value; }
    public static string GetCategory() { return category; }
    public static void SetCategory(string value) { category = value; }
    public static string GetBarcode() { return barcode; }
    public static void SetBarcode(string value) { barcode = value; }
    public static string GetExtra() { return extra; }
    public static void SetExtra(string value) { extra = value; }
    public static decimal GetUnitPrice() { return unitPrice; }
    public static void SetUnitPrice(decimal value) { unitPrice = value; }
    public static string GetPriceMode() { return priceMode; }
    public static void SetPriceMode(string value) { priceMode = value; }
}
