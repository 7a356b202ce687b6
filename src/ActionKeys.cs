/// <summary>
/// The action keys that src/ActionDispatcher.cs and the list windows compare. Each key's text is
/// the name the code first gave it, so no two keys are equal.
/// </summary>
public static class ActionKeys
{
    public const string Accrual = "Accrual";
    public const string AlternateType = "AlternateType";
    public const string AltTable = "AltTable";
    public const string KeyGroupAList = "amji";
    public const string KeyGroupBList = "amjj";
    public const string PartnerAdjustmentList = "amjk";
    public const string DetailCheckExempt = "amjm";
    public const string EntryEditor4FirstList = "amjq";
    public const string EntryEditor4SecondList = "amjs";
    public const string CodeSearch = "amjt";
    public const string AccrualEntryList = "amju";
    public const string InvoiceEntryDetail = "amjy";
    public const string DetailEditorSelection = "amkd";
    public const string LedgerEntry2Detail = "amkf";
    public const string ItemEntryScreenKey = "amkh";
    public const string SettlementEntry = "amki";
    public const string EntryEdit3Detail = "amkj";
    public const string EntryDocumentList = "amkm";
    public const string TransactionDocumentList = "amkn";
    public const string LedgerEntryFirstList = "amko";
    public const string LedgerEntrySecondList = "amkp";
    public const string LedgerEntry4List = "amkq";
    public const string RecordEdit5FirstList = "amkr";
    public const string RecordEdit5SecondList = "amks";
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
