/// <summary>
/// The document kinds that the windows compare and write into their filters, and the calls that
/// turn a kind or key into the text the database holds for it. Each kind's text is the name the code
/// first gave it, so no two kinds are equal. The database holds kinds, codes, table and column names under their own texts,
/// so those calls give back the text without the spaces around it; several names stand for that one call.
/// </summary>
public static class DocumentTypes
{
    public const string Accrual = "Accrual";
    public const string Active = "Active";
    public const string Adjustment = "Adjustment";
    public const string AdjustmentLocked = "AdjustmentLocked";
    public const string PartnerAdjustment = "afxq";
    public const string EntryEditor4First = "afxr";
    public const string EntryEditor4FirstAlt = "afxs";
    public const string TransactionEntry2 = "afxt";
    public const string TransactionEntry2Alt = "afxu";
    public const string EntryEdit3 = "afxv";
    public const string EntryEdit3Alt = "afxw";
    public const string EntryEditor4Second = "afxx";
    public const string EntryEditor4SecondAlt = "afxy";
    public const string AccrualEntry = "afxz";
    public const string AccrualEntryAlt = "afya";
    public const string DateFilterDetailA = "afyb";
    public const string DateFilterDetailB = "afyc";
    public const string DateFilterA = "afyd";
    public const string DateFilterB = "afye";
    public const string LedgerEntry2 = "afyh";
    public const string LedgerEntry2Alt = "afyi";
    public const string CategoryAccountCalculation = "afyo";
    public const string InvoiceEntry = "afyq";
    public const string InvoiceEntryAlt = "afyr";
    public const string EntryDocument = "afys";
    public const string EntryDocumentAlt = "afyt";
    public const string TransactionDocument = "afyu";
    public const string TransactionDocumentAlt = "afyv";
    public const string afyw = "afyw";
    public const string ItemEntryScreen = "afyy";
    public const string ItemEntryScreenAlt = "afyz";
    public const string afze = "afze";
    public const string afzf = "afzf";
    public const string StockRepostSourceA = "afzg";
    public const string StockRepostSourceB = "afzh";
    public const string LedgerEntryFirst = "afzi";
    public const string LedgerEntryFirstAlt = "afzj";
    public const string LedgerEntrySecond = "afzk";
    public const string LedgerEntrySecondAlt = "afzl";
    public const string LedgerEntry4 = "afzm";
    public const string LedgerEntry4Alt = "afzn";
    public const string DocumentEdit4A = "afzo";
    public const string DocumentEdit4B = "afzp";
    public const string GroupPricedA = "afzq";
    public const string GroupPricedB = "afzr";
    public const string DocumentEdit3A = "afzu";
    public const string DocumentEdit3B = "afzv";
    public const string DocumentEdit3C = "afzw";
    public const string DocumentEdit3D = "afzx";
    public const string RecordEdit5First = "afzy";
    public const string RecordEdit5FirstAlt = "afzz";
    public const string RecordEdit5Second = "agaa";
    public const string RecordEdit5SecondAlt = "agab";
    public const string Alternate = "Alternate";
    public const string Approved = "Approved";
    public const string BankPayment = "BankPayment";
    public const string BankReceipt = "BankReceipt";
    public const string BillingA = "BillingA";
    public const string BillingB = "BillingB";
    public const string CalculationA = "CalculationA";
    public const string CalculationB = "CalculationB";
    public const string CalculationC = "CalculationC";
    public const string CashPayment = "CashPayment";
    public const string CashReceipt = "CashReceipt";
    public const string CashReturn = "CashReturn";
    public const string CashSale = "CashSale";
    public const string Closed = "Closed";
    public const string CommissionA = "CommissionA";
    public const string CommissionB = "CommissionB";
    public const string ConsignmentReceipt = "ConsignmentReceipt";
    public const string CreditReturn = "CreditReturn";
    public const string CreditSale = "CreditSale";
    public const string DateFilter = "DateFilter";
    public const string Default = "Default";
    public const string Delivery = "Delivery";
    public const string DeliveryNote = "DeliveryNote";
    public const string DetailEdit = "DetailEdit";
    public const string DetailedType = "DetailedType";
    public const string DetailedTypeAlt = "DetailedTypeAlt";
    public const string Disapproved = "Disapproved";
    public const string DiscountedOne = "DiscountedOne";
    public const string DiscountedTwo = "DiscountedTwo";
    public const string DocumentEdit2 = "DocumentEdit2";
    public const string DocumentEdit5A = "DocumentEdit5A";
    public const string DocumentEdit5B = "DocumentEdit5B";
    public const string DocumentEdit6A = "DocumentEdit6A";
    public const string DocumentEdit6B = "DocumentEdit6B";
    public const string DocumentEntry2A = "DocumentEntry2A";
    public const string DocumentEntry2B = "DocumentEntry2B";
    public const string EntryEdit5 = "EntryEdit5";
    public const string EntryEditA = "EntryEditA";
    public const string EntryEditB = "EntryEditB";
    public const string EntryEditor4 = "EntryEditor4";
    public const string ExtraHours = "ExtraHours";
    public const string ExtraHoursClaim = "ExtraHoursClaim";
    public const string FixedPriceA = "FixedPriceA";
    public const string FixedPriceB = "FixedPriceB";
    public const string GoodsReceipt = "GoodsReceipt";
    public const string Inactive = "Inactive";
    public const string Inbound = "Inbound";
    public const string InboundReturn = "InboundReturn";
    public const string Invoice = "Invoice";
    public const string ItemEntry = "ItemEntry";
    public const string KeyGroupA = "KeyGroupA";
    public const string KeyGroupB = "KeyGroupB";
    public const string KeyGroupC = "KeyGroupC";
    public const string KeyGroupD = "KeyGroupD";
    public const string KitAssembly = "KitAssembly";
    public const string KitDisassembly = "KitDisassembly";
    public const string Order = "Order";
    public const string OrderLocked = "OrderLocked";
    public const string Outbound = "Outbound";
    public const string OutboundReturn = "OutboundReturn";
    public const string Payment = "Payment";
    public const string PaymentLocked = "PaymentLocked";
    public const string Primary = "Primary";
    public const string PrimaryType = "PrimaryType";
    public const string PrimaryTypeAlt = "PrimaryTypeAlt";
    public const string Purchase = "Purchase";
    public const string PurchaseInvoice = "PurchaseInvoice";
    public const string PurchaseLocked = "PurchaseLocked";
    public const string PurchaseOrder = "PurchaseOrder";
    public const string PurchaseReturn = "PurchaseReturn";
    public const string Receipt = "Receipt";
    public const string ReceiptLocked = "ReceiptLocked";
    public const string Regular = "Regular";
    public const string Return = "Return";
    public const string ReturnLocked = "ReturnLocked";
    public const string Sale = "Sale";
    public const string Sales = "Sales";
    public const string SalesInvoice = "SalesInvoice";
    public const string SalesLocked = "SalesLocked";
    public const string SalesReturn = "SalesReturn";
    public const string Secondary = "Secondary";
    public const string SecondaryType = "SecondaryType";
    public const string SecondaryTypeAlt = "SecondaryTypeAlt";
    public const string Standard = "Standard";
    public const string Status = "Status";
    public const string StatusUpdate = "StatusUpdate";
    public const string StockIn = "StockIn";
    public const string StockOut = "StockOut";
    public const string Stocktaking = "Stocktaking";
    public const string StocktakingUpdate = "StocktakingUpdate";
    public const string TransactionEntryA = "TransactionEntryA";
    public const string TransactionEntryB = "TransactionEntryB";
    public const string Transfer = "Transfer";
    public const string TransferLocked = "TransferLocked";
    public const string Voucher = "Voucher";

    /// <summary>The text the database holds for the kind, code or name.</summary>
    public static string GetCode(string key)
    {
        return (key ?? string.Empty).Trim();
    }

    public static string Quote(string key) { return GetCode(key); }
    public static string Format(string key) { return GetCode(key); }
    public static string FormatKey(string key) { return GetCode(key); }
    public static string JoinCodes(string key) { return GetCode(key); }
    public static string GetValue(string key) { return GetCode(key); }
    public static string GetPrefix(string key) { return GetCode(key); }
    public static string GetTypeCode(string key) { return GetCode(key); }
    public static string GetDescription(string key) { return GetCode(key); }
    public static string GetAccount(string key) { return GetCode(key); }
    public static string Normalize(string key) { return GetCode(key); }
    public static string GetName(string key) { return GetCode(key); }
    public static string GetTableName(string key) { return GetCode(key); }
    public static string GetColumn(string key) { return GetCode(key); }
    public static string GetColumnName(string key) { return GetCode(key); }

    /// <summary>The action key of a menu key: the key of the menu item is the key of its action.</summary>
    public static string GetActionKey(string menuKey) { return GetCode(menuKey); }
}
