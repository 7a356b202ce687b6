/// <summary>
/// The action keys that src/ActionDispatcher.cs and the list windows compare. Each key is its own
/// name, so no two keys are equal.
/// </summary>
public static class ActionKeys
{
    public const string Accrual = "Accrual";
    public const string AlternateType = "AlternateType";
    public const string AltTable = "AltTable";
    public const string amji = "amji";
    public const string amjj = "amjj";
    public const string amjk = "amjk";
    public const string amjm = "amjm";
    public const string amjq = "amjq";
    public const string amjs = "amjs";
    public const string amjt = "amjt";
    public const string amju = "amju";
    public const string amjy = "amjy";
    public const string amkd = "amkd";
    public const string amkf = "amkf";
    public const string amkh = "amkh";
    public const string amki = "amki";
    public const string amkj = "amkj";
    public const string amkm = "amkm";
    public const string amkn = "amkn";
    public const string amko = "amko";
    public const string amkp = "amkp";
    public const string amkq = "amkq";
    public const string amkr = "amkr";
    public const string amks = "amks";
    public const string ApproveData = "ApproveData";
    public const string Calculation = "Calculation";
    public const string Category = "Category";
    public const string CloseCounter = "CloseCounter";
    public const string Commission = "Commission";
    public const string CompanyUnit = "CompanyUnit";
    public const string Currency = "Currency";
    public const string DateFilter = "DateFilter";
    public const string DayEnd = "DayEnd";
    public const string Document = "Document";
    public const string Finance = "Finance";
    public const string GroupFirst = "GroupFirst";
    public const string GroupManagement = "GroupManagement";
    public const string GroupSecond = "GroupSecond";
    public const string GroupThird = "GroupThird";
    public const string ItemEntry = "ItemEntry";
    public const string LegacyTable = "LegacyTable";
    public const string LockClient = "LockClient";
    public const string Order = "Order";
    public const string Printer = "Printer";
    public const string ProductFeatureUpdate = "ProductFeatureUpdate";
    public const string ReprintBill = "ReprintBill";
    public const string Sales = "Sales";
    public const string SetupGroup = "SetupGroup";
    public const string SingleTable = "SingleTable";
    public const string SkipA = "SkipA";
    public const string SkipB = "SkipB";
    public const string StockIn = "StockIn";
    public const string StockInformation = "StockInformation";
    public const string StockOut = "StockOut";
    public const string StockSlipEntry = "StockSlipEntry";
    public const string StockTake = "StockTake";
    public const string SystemAdvanced = "SystemAdvanced";
    public const string SystemBasic = "SystemBasic";
    public const string SystemInfo = "SystemInfo";
    public const string SystemTemp = "SystemTemp";
    public const string Transaction = "Transaction";
    public const string UserManagement = "UserManagement";
    public const string View = "View";
    public const string Warehouse = "Warehouse";
}
