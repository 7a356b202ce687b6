using System;
using System.Data;
using System.IO;

/// <summary>
/// The stock, cost and receivable postings of the documents' lines, and the price arithmetic of the
/// sales windows. The postings queue their statements on the writer the caller hands in; the
/// statements (the program's posting SQL and its tables) are not in the sources, so a posting
/// fails as a failed statement does, with a DatabaseException, instead of writing a guess. The
/// arithmetic works on the values the caller hands in.
/// </summary>
internal class PriceCalculator3
{
    public enum PostingKind
    {
        Reversal = 1,
        Cancel = 2,
        Charge = 3,
        Reverse = 4,
        Item = 5,
        Removal = 6,
        Adjustment = 7,
        Clear = 8,
        Confirmed = 9,
        DFT_EDIT = 10,
        Deduct = 11,
        Delete = 12,
        Detail = 13,
        Document = 14,
        Insert = 15,
        Recipe = 16,
        Replace = 17,
        STRUK = 18

    }

    private DatabaseConnection connection;

    public PriceCalculator3(DatabaseConnection connection)
    {
        this.connection = connection;
    }

    private static Exception NotInSources()
    {
        return new DatabaseException("The posting statements of PriceCalculator3 are not in the sources.", null);
    }

    public void AddReceivable(string code, string text2, DateTime billDate, string docType, decimal amount5, string text6, string text7, string text8, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void AppendReversal(string number, string type, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public int GetDocumentState(object documentNumber, string documentType)
    {
        throw NotInSources();
    }

    public void QueueDocumentReversal(string text1, string lv_sKodeTipe, ref RecordWriter3 lp_query)
    {
        throw NotInSources();
    }

    public bool CheckCredit(string text1, decimal money, string text3, bool flag4)
    {
        throw NotInSources();
    }

    public int CheckItemDeletable(string text1, string srefno, string locationCode, string text4, string text5)
    {
        throw NotInSources();
    }

    public int CheckItemUsage(string srefno, string sitemcode, string sautonum, string locationCode)
    {
        throw NotInSources();
    }

    public int CheckLineLocked(string sautonum, string srefno, string locationCode, string text4)
    {
        throw NotInSources();
    }

    public int CheckPostingLock(string text1, string period, string documentType, string text4)
    {
        throw NotInSources();
    }

    public bool CheckStock(string text1, decimal amount2, string text3, string text4, string text5, ValueConverter.EditMode editMode, decimal originalQuantity)
    {
        throw NotInSources();
    }

    public int CheckTransactionUsage(string srefno, string locationCode)
    {
        throw NotInSources();
    }

    public void ClearImportLinks(string number, string transactionType, string text3, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal ConvertToBaseQuantity(string itemCode, string unit, decimal difference)
    {
        throw NotInSources();
    }

    public decimal ConvertUnit(string itemCode, string unit, decimal difference)
    {
        throw NotInSources();
    }

    public void DeleteDetailsIn(string period, string code, string id, string documentType, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void DeleteDetailsOut(string period, string id, string documentType, string text4, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void DeletePostings(string text1, string period, string documentType, PriceCalculator3.PostingKind value4, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void DeleteSerialEntries(string documentNo, string voucherNo, string documentType, string text4, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void DeleteSerialIn(string billId, string itemCode, string rowId, string moduleCode, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void DeleteSerialOut(string billId, string rowId, string moduleCode, string text4, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void DeleteStock(string srefno, string locationCode, ref RecordWriter3 del)
    {
        throw NotInSources();
    }

    public decimal GetAccountAmount(string voucher, string text2, decimal amount3, string account, string accountType, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal GetAverageCost(string code, string unit, decimal amount3)
    {
        throw NotInSources();
    }

    public string GetBaseUnit(string itemCode)
    {
        throw NotInSources();
    }

    public decimal GetBaseUnitPrice(string itemCode, string unit)
    {
        throw NotInSources();
    }

    public int GetBatchState(string referenceNumber, string itemCode, string rowKey, string moduleCode)
    {
        throw NotInSources();
    }

    public decimal GetCostPrice(string itemCode, string unit, string text3, decimal amount4)
    {
        throw NotInSources();
    }

    public string GetDefaultUnit(string code)
    {
        throw NotInSources();
    }

    public int GetDetailUsage(string period, string code, string id, string documentType)
    {
        throw NotInSources();
    }

    public decimal GetPresaleAmount(string number, string text2, decimal amount3, string account, string kind, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal GetPrice(string sitemcode, string sunitcode, string text3, decimal amount4)
    {
        throw NotInSources();
    }

    public decimal GetPrice(string itemCode, string text2, string unit, decimal quantity, string text5, decimal amount6)
    {
        throw NotInSources();
    }

    public string GetProductType(string sproduct)
    {
        throw NotInSources();
    }

    public int GetSerialState(string billId, string itemCode, string rowId, string moduleCode)
    {
        throw NotInSources();
    }

    public decimal GetUnitConversion(string code, string unit, decimal amount3)
    {
        throw NotInSources();
    }

    public decimal GetUnitCost(string sproduct, string sspec, decimal amount3)
    {
        throw NotInSources();
    }

    public decimal GetUnitCost(string code, string unit, string text3, decimal amount4)
    {
        throw NotInSources();
    }

    public decimal GetUnitFactor(string itemCode, string unit)
    {
        throw NotInSources();
    }

    public decimal GetUnitFactor(string sitemcode, string sunitcode, decimal amount3)
    {
        throw NotInSources();
    }

    public decimal GetUnitPrice(string code, string unit)
    {
        throw NotInSources();
    }

    public decimal GetUnitRate(string itemCode, string unit)
    {
        throw NotInSources();
    }

    public void LinkImportRecord(string importRef, string text2, string key, string text4, string text5, string number, string transactionType, string text8, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostBalance(string itemCode, string originalBranch, string unitCode, decimal itemQty, decimal factor, string itemLocation, bool flag7, ref RecordWriter3 upd)
    {
        throw NotInSources();
    }

    public void PostCostEntry(string detailKey, string number, DateTime date, string transactionType, string group, string text6, string code, decimal quantity, string unit, decimal factor, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostDetailIn(string serial, string text2, string id, string period, string documentType, string text6, decimal amount7, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostDetailOut(string serial, string rowId, string period, DateTime date4, string documentType, string text6, string text7, decimal amount8, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostEntry(string docNo, string dates, DateTime now, string stype, string sname, string sproduct, decimal dcostprice, string sspec, decimal qty, decimal amount1, decimal amount2)
    {
        throw NotInSources();
    }

    public void PostEntry(string docNo, string dates, DateTime now, string stype, string sname, string sproduct, decimal dcostprice, string sspec, decimal qty, decimal amount1, decimal amount2, decimal dnetamount)
    {
        throw NotInSources();
    }

    public void PostImportCost(string importRef, string key, string number, DateTime date4, string transactionType, string text6, string text7, decimal amount8, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostItemReversal(string lineKey, string sTransNo, string originalBranch, string stockCode, decimal stockQty, string costRef, decimal cost, decimal extra, ref RecordWriter3 upd)
    {
        throw NotInSources();
    }

    public void PostItemStock(string stockRef, string sTransNo, DateTime dt, string locationCode, string text5, string text6, decimal amount7, string text8, decimal itemPrice, decimal itemDiscount, decimal itemTax, ref RecordWriter3 ins)
    {
        throw NotInSources();
    }

    public void PostMovement(string goodsCode, string warehouseCode, string goodsUnit, decimal quantity, decimal amount5, string movementType)
    {
        throw NotInSources();
    }

    public void PostMovement(string entryBillNumber, string text2, DateTime entryDate, string entryType, string warehouseCode, string goodsCode, decimal quantity, string goodsUnit, decimal costPrice, decimal firstExtra, decimal secondExtra)
    {
        throw NotInSources();
    }

    public void PostMovement(string entryBillNumber, string text2, DateTime entryDate, string entryType, string warehouseCode, string goodsCode, decimal quantity, string goodsUnit, decimal costPrice, decimal firstExtra, decimal secondExtra, decimal amount12)
    {
        throw NotInSources();
    }

    public void PostReversal(string lineKey, string sTransNo, string locationCode, PriceCalculator3.PostingKind value4, ref RecordWriter3 upd)
    {
        throw NotInSources();
    }

    public void PostService(string text1, string text2, string sservkey, string stransno, string locationCode, string text6, decimal amount7, ref RecordWriter3 ins)
    {
        throw NotInSources();
    }

    public void PostStockCard(string postedId, string documentNo, DateTime periodStart, string stockLocation, string warehouseCode, string code, decimal quantity, string unit, decimal price, decimal discount, decimal tax)
    {
        throw NotInSources();
    }

    public void PostStockCard(string postedId, string documentNo, DateTime periodStart, string stockLocation, string warehouseCode, string code, decimal quantity, string unit, decimal price, decimal discount, decimal tax, decimal averageCost)
    {
        throw NotInSources();
    }

    public void PostStockIn(string inVoucherNo, string documentNo, DateTime entryDate, string documentType, string warehouse, string itemCode, decimal difference, string unit, decimal unitCost, decimal discount, decimal tax, decimal amount12, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostStockInSummary(string inVoucherNo, string documentNo, DateTime entryDate, string documentType, string text5, string itemCode, decimal roundedDifference, string text8, decimal unitCost, decimal discount, decimal tax, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostStockOut(string outVoucherNo, string documentNo, DateTime entryDate, string documentType, string itemKind, string warehouse, string itemCode, decimal amount8, string unit, decimal amount10, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostStockOut(string stockRef, string sTransNo, DateTime dt, string locationCode, string text5, string text6, decimal amount7, string text8, decimal itemPrice, decimal itemDiscount, decimal itemTax, decimal factor, ref RecordWriter3 upd)
    {
        throw NotInSources();
    }

    public void PostStockOutSummary(string outVoucherNo, string documentNo, string warehouse, string itemKind, string itemCode, decimal amount6, string unit, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void QueueInBatch(string batchNumber, string text2, string rowKey, string referenceNumber, string moduleCode, string text6, decimal amount7, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void QueueInBatchRemoval(string referenceNumber, string itemCode, string rowKey, string moduleCode, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void QueueOutBatch(string batchNumber, string text2, string batchKey, string text4, string text5, string referenceNumber, string moduleCode, string text8, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void QueueOutBatchRemoval(string referenceNumber, string rowKey, string moduleCode, string text4, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void RecordMovement(string itemCode, string warehouseCode, string unitCode, decimal quantity, decimal amount5, string itemKind)
    {
        throw NotInSources();
    }

    public void RecordMovement(string documentId, string openingCode, DateTime openingDate, string stockSourceCode, string warehouseCode, string itemCode, decimal quantity, string unitCode, decimal unitPrice, decimal amount10, decimal amount11)
    {
        throw NotInSources();
    }

    public void RecordMovement(string documentId, string openingCode, DateTime openingDate, string stockSourceCode, string warehouseCode, string itemCode, decimal quantity, string unitCode, decimal unitPrice, decimal amount10, decimal amount11, decimal amount12)
    {
        throw NotInSources();
    }

    public void RemoveCostEntry(string text1, string text2, string text3, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void RemoveReceivable(string currentCode, string docType, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void RemoveService(string sservcode, string text2, string text3, string locationCode, ref RecordWriter3 ins)
    {
        throw NotInSources();
    }

    public void ReverseCostEntry(string key, string number, string text3, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void ReverseDetail(string id, string period, string code, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void ReverseInvoiceStock(string key, string number, string previousWarehouse, string removedCode, decimal removedQuantity, string removedUnit, decimal removedPrice, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void ReverseService(string sservkey, string text2, string text3, string stransno, ref RecordWriter3 ins)
    {
        throw NotInSources();
    }

    public decimal ToBaseQuantity(string itemCode, string unit, decimal difference)
    {
        throw NotInSources();
    }

    public void UpdateCost(string sproduct, string sname, string sspec, decimal dcostprice, decimal dnetamount, string ptype)
    {
        throw NotInSources();
    }

    public void UpdateDetailStatus(string serial, string text2, string rowId, string text4, string text5, string period, string documentType, string text8, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void UpdateSerialLink(string text1, string text2, string text3, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void UpdateSerialStatus(string serialNo, string itemCode, string voucherNo, string text4, string text5, string documentNo, string documentType, string text8, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void UpdateService(string text1, string text2, string sservkey, string transNo, string stransno, string locationCode, string text7, decimal amount8, ref RecordWriter3 ins)
    {
        throw NotInSources();
    }

    public void UpdateStock(string code, string warehouseCode, string unit, decimal quantity, decimal averageCost, string itemType)
    {
        throw NotInSources();
    }

    public void UpdateStock(string code, string text2, string unit, decimal difference, decimal amount5, string group, bool flag7, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void UpdateStockBalance(string itemCode, string text2, string unit, decimal roundedDifference, decimal amount5, string itemKind, bool flag7, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public DateTime GetDatabaseTime()
    {
        throw NotInSources();
    }

    public decimal QueuePostingByKind(string key, object av, object trans_st, PriceCalculator3.PostingKind related, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal urd(string code, string partyCode, string unit, decimal quantity, object priceCode, object rateValue)
    {
        throw NotInSources();
    }

    public decimal urd(string itemCode, string warehouse, string unit, object quantity, object conversion, object source, object cost, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal PostPaymentEntry(string number, string documentNumber, DateTime dateTime, string ownerCode, decimal quantity, string storedUnit, object cost, object zero, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal ReverseAndPostMovement(string trans_cd, string doc_type, string pickup_sl, object trans_qty, object sell_price, string model, object pickup_sl7, object description, decimal sell_price9, object unit_cd, bool extraTwo, ref RecordWriter3 lp_query)
    {
        throw NotInSources();
    }

    public decimal urd(string key, string documentNumber, DateTime period, string documentType, string warehouse, string as_CoaCode, decimal ln_Round, string ls_Unit, decimal price, decimal discount, decimal discountAmount, decimal conversion, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public string GetItemKind(string as_CoaCode)
    {
        throw NotInSources();
    }

    public int ure(object roundedDiscount, object approvePercent, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public int ure(string itemCode, string txnNo, string text3, string text4, ref RecordWriter3 logObjDCUpd)
    {
        throw NotInSources();
    }

    public int ure(string text1, string av, string doc_type, string model, string trans_cd, decimal amount6, string pickup_sl, ref RecordWriter3 lp_query)
    {
        throw NotInSources();
    }

    public string GetItemStatus(string as_CoaCode)
    {
        throw NotInSources();
    }

    public decimal GetBaseUnitFactor(string code, string unit)
    {
        throw NotInSources();
    }

    public decimal RemovePaymentEntries(string documentNumber, string ownerCode, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal urh(string documentNumber, string itemCode, string key, string documentType, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal CalculatePostingCost(string ls_Key, string text2, decimal amount3, string ls_AcCode, string as_Type, ref RecordWriter3 as_Writer)
    {
        throw NotInSources();
    }

    public string GetItemUnit(string as_CoaCode)
    {
        throw NotInSources();
    }

    public decimal uri(string key, string type, string text3, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal RemoveDroppedEntry(string serial, string text2, string text3, string documentType, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void urj(string text1, string lv_sKodeTipe, string text3, ref RecordWriter3 lp_query)
    {
        throw NotInSources();
    }

    public string url(string lookupCode)
    {
        throw NotInSources();
    }

    public void WriteDocumentReversal(string code, string documentType, string text3, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void WriteMovementReversal(string text1, string text2, string currency, string text4, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void WriteSerialIn(string serialNo, string text2, string rowId, string billId, string moduleCode, string text6, decimal amount7, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void WriteSerialOut(string serialNo, string text2, string serialRowId, string text4, string text5, string billId, string moduleCode, string text8, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void WriteStockReversal(string itemCode, string code, string text3, string text4, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    /// <summary>The amount of a line: price times quantity.</summary>
    public decimal CalculateAmount(decimal price, decimal quantity)
    {
        return price * quantity;
    }

    /// <summary>The value of a quantity in another unit: the cost times the unit's factor.</summary>
    public decimal CalculateValue(decimal unitCost, decimal unitFactor)
    {
        return unitCost * unitFactor;
    }

    /// <summary>The price of one unit of a unit that holds <paramref name="unitRate"/> base units.</summary>
    public decimal ConvertPrice(decimal price, decimal unitRate)
    {
        return price * unitRate;
    }

    /// <summary>
    /// The discount of an amount: <paramref name="rate"/> percent of it. A method text that names
    /// an amount ("A", "AMOUNT", "NOMINAL") takes the rate as the discount itself.
    /// </summary>
    public decimal CalculateDiscount(decimal amount, decimal rate, string method)
    {
        return RatePart(amount, rate, method);
    }

    public decimal GetDiscount(decimal amount, decimal rate, string method)
    {
        return CalculateDiscount(amount, rate, method);
    }

    /// <summary>
    /// The tax of an amount at <paramref name="taxRate"/> percent. When the type says the amount
    /// includes the tax ("I", "INCLUDE", "INCLUSIVE"), the tax is the part of the amount that is tax.
    /// </summary>
    public decimal GetTaxAmount(decimal amount, decimal taxRate, string taxType)
    {
        return TaxPart(amount, taxRate, taxType);
    }

    /// <summary>
    /// The part of an amount that a rate gives: <paramref name="rate"/> percent of it, or the rate
    /// itself when the mode names an amount ("A", "AMOUNT", "NOMINAL").
    /// </summary>
    internal static decimal RatePart(decimal amount, decimal rate, string mode)
    {
        string text = (mode ?? string.Empty).Trim().ToUpperInvariant();
        if (text == "A" || text == "AMOUNT" || text == "NOMINAL")
        {
            return rate;
        }
        return amount * rate / 100m;
    }

    /// <summary>
    /// The tax of an amount at <paramref name="rate"/> percent. When the mode says the amount
    /// includes the tax ("I", "INCLUDE", "INCLUSIVE"), the tax is the part of the amount that is tax.
    /// </summary>
    internal static decimal TaxPart(decimal amount, decimal rate, string mode)
    {
        string text = (mode ?? string.Empty).Trim().ToUpperInvariant();
        if (text == "I" || text == "INCLUDE" || text == "INCLUSIVE")
        {
            return amount * rate / (100m + rate);
        }
        return amount * rate / 100m;
    }

    /// <summary>The date and time of this computer.</summary>
    public DateTime GetServerDate()
    {
        return DateTime.Today;
    }

    public DateTime GetServerTime()
    {
        return DateTime.Now;
    }

    public DateTime GetCurrentDate()
    {
        return DateTime.Today;
    }

    public decimal GetPricePerBaseUnit(decimal price, decimal baseQuantity)
    {
        throw NotInSources();
    }

    public void AddStockMovement(string sCode1, string sTodBarcode, string text3, string sUnitA, string sCode, decimal dBaseQtyA, string sProNo, ref RecordWriter3 sqlDb)
    {
        throw NotInSources();
    }

    public void AdjustBalance(string text1, decimal amount2, ref RecordWriter3 batchTable)
    {
        throw NotInSources();
    }

    public void AdjustSalesLine(string lineNo, string docNo, string newItemCode, string savedAccount, decimal oldQuantity, string oldUnit, decimal oldNetPrice, decimal oldDiscount, decimal oldExtraOne, decimal oldExtraTwo, decimal oldExtraThree, string text12, decimal newQuantity, string newUnit, decimal newNetPrice, decimal newDiscount, decimal newExtraOne, decimal newExtraTwo, decimal newExtraThree, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void AdjustStockMovement(string oldItemCode, string savedComboValue, string oldUnit, decimal oldQty, decimal oldCost, string text6, string newUnit, decimal newQuantity, decimal newCost, string rowCompany, bool flag11, ref RecordWriter3 jhctrl)
    {
        throw NotInSources();
    }

    public void AdjustSummaryMovement(string rowKey, string documentNumber, string text3, string newItemCode, string savedComboValue, decimal oldQty, string oldUnit, string text8, decimal newQty, string newUnit, ref RecordWriter3 jhctrl)
    {
        throw NotInSources();
    }

    public decimal ApplyDiscount(decimal price, decimal discount, string note)
    {
        return price - RatePart(price, discount, note);
    }

    public int ApplyExclusion(string text1, bool flag2)
    {
        throw NotInSources();
    }

    public int ApplyItemChange(string text1, string goodsCard, bool flag3)
    {
        throw NotInSources();
    }

    public decimal ApplyRate(decimal netAmount, decimal rate, string rateType)
    {
        return RatePart(netAmount, rate, rateType);
    }

    public decimal ApplySurcharge(decimal amount, decimal surchargeValue, string surchargeMode)
    {
        return amount + RatePart(amount, surchargeValue, surchargeMode);
    }

    public decimal CalculateCostValue(string newCode, string number, DateTime postDate, string currentMode, string lineMode, string text6, string unit, decimal amount8, string baseUnit, decimal newCost, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal avgc(string text1)
    {
        throw NotInSources();
    }

    public decimal GetCustomerBalance(string text1)
    {
        throw NotInSources();
    }

    public decimal GetItemUnitValue(string savedItem, string removedUnit, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public decimal GetCurrentUnitCost(string text1, string text2, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal CalculateAccountAmount(string documentCode, string text2, decimal amount3, string account, string entryType, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal CalculateBaseCost(decimal price, decimal amount)
    {
        return price * amount;
    }

    public decimal CalculateCommission(string text1, out string mode)
    {
        throw NotInSources();
    }

    public decimal CalculateDiscountAmount(decimal discPer, decimal qty, string discStr)
    {
        throw NotInSources();
    }

    public decimal CalculateFee(decimal amount, decimal rate, string rateCode)
    {
        return RatePart(amount, rate, rateCode);
    }

    public decimal CalculateLimit(decimal num6, decimal num9)
    {
        throw NotInSources();
    }

    public decimal CalculateMargin(decimal countQty, decimal receiveQty, string strValue)
    {
        throw NotInSources();
    }

    public decimal CalculatePrice(string itemCode, string unit, decimal amount3)
    {
        throw NotInSources();
    }

    public decimal CalculatePrice(string itemCode, string secondUnit, string unit, decimal basePrice)
    {
        throw NotInSources();
    }

    public decimal CalculatePrice(string code, string text2, string unit, decimal quantity, string text5, decimal amount6)
    {
        throw NotInSources();
    }

    public decimal CalculatePrice(string itemCode, string text2, string unit, decimal quantity, string text5, decimal amount6, string rowKey)
    {
        throw NotInSources();
    }

    public decimal CalculateRatePrice(decimal num3, decimal num, string str5)
    {
        throw NotInSources();
    }

    public decimal CalculateTax(decimal total, decimal taxRate, string taxCode)
    {
        return TaxPart(total, taxRate, taxCode);
    }

    public decimal CalculateTotal(string text1)
    {
        throw NotInSources();
    }

    public decimal CalculateValue(decimal amount, decimal price, string basis)
    {
        return amount * price;
    }

    public decimal CalculateVat(decimal amount, decimal vatRate, string vatCode)
    {
        return TaxPart(amount, vatRate, vatCode);
    }

    public int CheckDetailRow(string rowId, string code, string documentType, string text4)
    {
        throw NotInSources();
    }

    public int CheckLineRemoval(string text1, string itemCode, bool flag3)
    {
        throw NotInSources();
    }

    public int CheckMinimumSettlement(string text1, decimal amount2)
    {
        throw NotInSources();
    }

    public int CheckUsage(string itemCode, string value, bool flag3)
    {
        throw NotInSources();
    }

    public decimal ComputeAmount(string text1, out string amountBase)
    {
        throw NotInSources();
    }

    public decimal ComputeAmount(decimal netPrice, decimal amount, string amountBase)
    {
        throw NotInSources();
    }

    public decimal ComputeDiscount(string text1, out string vsFrom)
    {
        throw NotInSources();
    }

    public decimal ComputeDiscount(decimal vdAmtBfrDisc, decimal vdDiscRate, string vsDiscFrom)
    {
        return RatePart(vdAmtBfrDisc, vdDiscRate, vsDiscFrom);
    }

    public decimal ComputeDiscountAmount(decimal lineAmount, decimal rate, string discountCode)
    {
        return RatePart(lineAmount, rate, discountCode);
    }

    public decimal ComputeLineAmount(string documentNo, string text2, decimal amount3, string targetName, string docKind, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal ComputePrice(string vsItemCode, string vsUnit, string text3, decimal amount4)
    {
        throw NotInSources();
    }

    public decimal ComputePrice(string code, string text2, string unit, decimal quantity, string text5, decimal amount6)
    {
        throw NotInSources();
    }

    public decimal ComputePrice(string code, string text2, string unit, decimal quantity, string text5, decimal amount6, string group)
    {
        throw NotInSources();
    }

    public decimal ComputeRate(string vsItemCode, out string vsDiscFrom)
    {
        throw NotInSources();
    }

    public decimal ComputeRate(string vsItemCode, string vsItemDesc, decimal amount3)
    {
        throw NotInSources();
    }

    public decimal ComputeRebate(string itemCode, string itemName, decimal amount3)
    {
        throw NotInSources();
    }

    public decimal ComputeTax(decimal amount, decimal taxRate, string taxCode)
    {
        return TaxPart(amount, taxRate, taxCode);
    }

    public decimal ComputeTotalPrice(string itemCode, string itemName, string text3, decimal amount4)
    {
        throw NotInSources();
    }

    public decimal ConvertAmount(decimal amount, decimal rate, string currency)
    {
        return amount * rate;
    }

    public decimal ConvertPrice(string itemCode, string itemName, string text3, decimal amount4)
    {
        throw NotInSources();
    }

    public int CountUsages(string text1, string kodeLama, bool flag3)
    {
        throw NotInSources();
    }

    public void DeleteEntry(string codeValue, string auditModule, string text3, ref RecordWriter3 vwUpdate)
    {
        throw NotInSources();
    }

    public void DeleteLinePostings(string text1, string text2, string text3, string documentType, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void DeleteLinkedEntry(string removedLineId, string text2, string text3, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void DeleteMovement(string vwLineKey, string text2, string text3, ref RecordWriter3 vwUpdate)
    {
        throw NotInSources();
    }

    public void DeletePayments(string codeValue, string auditModule, ref RecordWriter3 sqlDb)
    {
        throw NotInSources();
    }

    public void DeleteSerialReturns(string rowId, string savedCode, string item, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void DeleteSerials(string rowId, string savedCode, string item, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void DeleteStockCard(string sCode1, string text2, string text3, ref RecordWriter3 sqlDb)
    {
        throw NotInSources();
    }

    public bool ExceedsMaximumSettlement(string text1, decimal tendered, decimal settlement)
    {
        throw NotInSources();
    }

    public int FetchItem(string text1, string iCode, bool flag3)
    {
        throw NotInSources();
    }

    public decimal GetCodeDiscount(string text1, out string codeLabel)
    {
        throw NotInSources();
    }

    public object GetCommissionRate(string text1, out string basisCode)
    {
        throw NotInSources();
    }

    public decimal GetConversionFactor(string itemCode, string itemName, decimal amount3)
    {
        throw NotInSources();
    }

    public decimal GetConversionRate(string itemCode, string unit, decimal amount3)
    {
        throw NotInSources();
    }

    public decimal GetCost(string itemCode, string department, int number3)
    {
        throw NotInSources();
    }

    public decimal GetCustomerRate(string text1, out string rateCode)
    {
        throw NotInSources();
    }

    public object GetDefaultAmount(string text1, out string attachmentName)
    {
        throw NotInSources();
    }

    public decimal GetDefaultRate(string itemCode, out string rateType)
    {
        throw NotInSources();
    }

    public decimal GetDeposit(string text1)
    {
        throw NotInSources();
    }

    public decimal GetDiscount(string itemCode, out string note)
    {
        throw NotInSources();
    }

    public void GetItemDetails(string itemCode, string unitCode, out string detailOne, out string detailTwo, out string detailThree, out string detailFour)
    {
        throw NotInSources();
    }

    public decimal GetItemDiscount(string itemCode, out string discountCode)
    {
        throw NotInSources();
    }

    public decimal GetItemRate(string code, out string rateCode)
    {
        throw NotInSources();
    }

    public decimal GetLimit(string code, string unit, string text3, decimal amount4)
    {
        throw NotInSources();
    }

    public decimal GetLineRate(string itemCode, string customerCode, string itemName, decimal quantity, string text5, decimal charge)
    {
        throw NotInSources();
    }

    public decimal GetLineRate(string itemCode, string text2, string itemName, decimal quantity, string text5, decimal amount6, string discountCode)
    {
        throw NotInSources();
    }

    public int GetLineStatus(string documentNo, string itemCode, string itemId, string akcr)
    {
        throw NotInSources();
    }

    public decimal GetMarkupRate(string itemCode, out string markupType)
    {
        throw NotInSources();
    }

    public decimal GetMarkupRateByName(string text1, out string currentLabel)
    {
        throw NotInSources();
    }

    public decimal GetMaxDiscount(string itemCode, string unitCode, string text3, decimal amount4)
    {
        throw NotInSources();
    }

    public decimal GetMinimumPrice(string itemCode, string unit, string text3, decimal amount4)
    {
        throw NotInSources();
    }

    public decimal GetPostedTotal(string code, string text2, decimal amount3, string text4, string text5, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal GetPrice(string itemCode, string unitCode, decimal amount3)
    {
        throw NotInSources();
    }

    public decimal GetPrice(string itemCode, string text2, string unitCode, decimal quantity, string text5, decimal amount6, string priceLevel)
    {
        throw NotInSources();
    }

    public string GetPriceMode(string itemCode)
    {
        throw NotInSources();
    }

    public string GetPriceType(string itemCode)
    {
        throw NotInSources();
    }

    public decimal GetRate(string text1, out string rateType)
    {
        throw NotInSources();
    }

    public decimal GetRateByDescription(string text1, out string taxCode)
    {
        throw NotInSources();
    }

    public decimal GetRateByText(string text1, out string rateCurrency)
    {
        throw NotInSources();
    }

    public decimal GetRateFromText(string text1, out string taxMode)
    {
        throw NotInSources();
    }

    public decimal GetRatePercentage(string itemCode, string rateCode, decimal amount3)
    {
        throw NotInSources();
    }

    public decimal GetRealPrice(string str, out string str5)
    {
        throw NotInSources();
    }

    public object GetSurchargeRate(string text1, out string text2)
    {
        throw NotInSources();
    }

    public decimal GetTaxRate(string itemCode, out string taxCode)
    {
        throw NotInSources();
    }

    public void GetUnitInfo(string itemCode, string unitCode, out string unitInfo3, out string unitInfo4, out string unitInfo1, out string unitInfo2)
    {
        throw NotInSources();
    }

    public decimal GetUnitPrice(string itemId, string unitId, decimal amount3)
    {
        throw NotInSources();
    }

    public decimal GetUnitPrice(string code, string unit, string text3, decimal amount4)
    {
        throw NotInSources();
    }

    public decimal GetUnitPrice(string itemCode, string text2, string unit, decimal quantity, string text5, decimal amount6)
    {
        throw NotInSources();
    }

    public decimal GetUnitPrice(string itemCode, string text2, string unit, decimal quantity, string text5, decimal amount6, string rowPriceMode)
    {
        throw NotInSources();
    }

    public decimal GetUnitRate(string code, string unit, decimal amount3)
    {
        throw NotInSources();
    }

    public decimal GetUnitRatio(string code, string unit, int number3)
    {
        throw NotInSources();
    }

    public int LogCategoryChange(string text1, string originalCode, bool flag3)
    {
        throw NotInSources();
    }

    public int LogFlagChange(string text1, bool flag2)
    {
        throw NotInSources();
    }

    public decimal ParsePercentage(string text1, out string str2)
    {
        throw NotInSources();
    }

    public decimal ParseRate(string text1, out string parsedType)
    {
        throw NotInSources();
    }

    public void Post(string lineKey, string text2, string text3, ref RecordWriter3 writer4)
    {
        throw NotInSources();
    }

    public void Post(string lineKey, string reference, string documentName, PriceCalculator3.PostingKind value4, ref RecordWriter3 writer5)
    {
        throw NotInSources();
    }

    public void Post(string itemCode, string reference, string unit, object lineDocument, object lineCost, object lineDocument6, object unit7, ref RecordWriter3 writer8)
    {
        throw NotInSources();
    }

    public void Post(string reference, string revisionCode, DateTime entryDate, string documentName, decimal laborCost, string oldSourceCode, object oldNetPrice, object oldTaxRate, ref RecordWriter3 writer9)
    {
        throw NotInSources();
    }

    public void Post(string lineReference, string reference, DateTime date3, string documentName, string lineDocument, string text6, string text7, decimal amount8, string text9, decimal lineCost, ref RecordWriter3 writer11)
    {
        throw NotInSources();
    }

    public void Post(string oldItem, string previousMethod, string oldUnit, object documentName, object oldCost, object oldQty, object newUnit, object newQty, object lineCost, object lineDocument, object fee, ref RecordWriter3 writer12)
    {
        throw NotInSources();
    }

    public void Post(string issueReference, string reference, DateTime date3, string documentName, string text5, string text6, decimal amount7, string text8, decimal netPrice, decimal taxRate, decimal fee, decimal lineCost, ref RecordWriter3 writer13)
    {
        throw NotInSources();
    }

    public void Post(string lineKey, string reference, string newItem, string previousMethod, decimal oldQty, string oldUnit, decimal oldNetPrice, decimal oldTaxRate, string text9, decimal newQty, string newUnit, decimal newNetPrice, decimal newTaxRate, ref RecordWriter3 writer14)
    {
        throw NotInSources();
    }

    public void PostAccrualItem(string lineKey, string documentNumber, DateTime currDateTime, string companyCode, string rowCompany, string text6, string itemCode, decimal newQty, string unitCode, decimal cost, ref RecordWriter3 jhctrl)
    {
        throw NotInSources();
    }

    public void PostAdvance(string docNo, string captionFive, DateTime docTime, string documentType, decimal amount5, string text6, string text7, string text8, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void PostBalance(string text1, string text2, string text3, decimal amount4, decimal amount5, decimal amount6, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostChainLine(string str3, string str, string str4, string str6, decimal num3, string str5, decimal num, decimal num2, ref RecordWriter3 batchTable)
    {
        throw NotInSources();
    }

    public void PostDiscount(string documentNumber, string cashDiscountAccount, DateTime currDateTime, string companyCode, decimal amount5, string text6, string text7, string text8, ref RecordWriter3 jhctrl)
    {
        throw NotInSources();
    }

    public void PostEntry(string lineId, string docNo, string sourceKey, string defaultUnit, string unitCode, string text6, string itemCode, decimal quantity, string itemUnit, decimal lineRate, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostLineLink(string lineCode, string text2, string text3, string documentCode, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostLink(string lineKey, string recordId, string text3, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostMovement(string text1, string text2, string text3, decimal amount4, decimal amount5, string reference, bool flag7, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostPeriodicTransfer(string rowId, string code, string typeCode, string categoryCode, string item, decimal quantity, string unit, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostReversal(string recordId, string text2, string text3, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostRevision(string issueKey, string reference, DateTime date3, string documentName, string text5, string text6, decimal amount7, string text8, decimal netPrice, decimal taxRate, decimal fee, decimal lineCost, ref RecordWriter3 writer13)
    {
        throw NotInSources();
    }

    public void PostSale(string unitCode, string storeCode, string documentCode, string text4, string text5, decimal amount6, string text7, decimal netAmount, decimal amount9, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostSalesLine(string lineKey, string docNo, DateTime docTime, string documentType, string text5, string itemCode, decimal quantity, string unitCode, decimal netPrice, decimal lineDiscount, decimal extraOne, decimal extraTwo, decimal extraThree, decimal headerQuantity, decimal cost, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void PostSerialReturns(string rowId, string code, DateTime transferDate, string documentType, string rowType, string typeCode, string item, decimal quantity, string unit, decimal secondQuantity, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostSerials(string rowId, string code, DateTime transferDate, string documentType, string rowType, string typeCode, string item, decimal quantity, string unit, decimal secondQuantity, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostSettlement(string text1, decimal amount2, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void PostStockEntry(string lineUnit, string lastPartyId, string text3, decimal amount4, decimal unitCost, string text6, bool flag7, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostStockMovement(string itemCode, string savedType, string unitCode, decimal quantity, decimal cost, string rowType, bool flag7, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostStockOut(string text1, string text2, string text3, decimal amount4, string text5, decimal unitCost, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostStockTransfer(string item, string savedType, string unit, decimal quantity, decimal secondQuantity, bool flag6, string channelText, string unit8, decimal quantity9, decimal secondQuantity10, string rowType, bool flag12, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostSummaryMovement(string lineKey, string documentNumber, string sourceDoc, string text4, string itemCode, decimal qty, string unitCode, ref RecordWriter3 jh)
    {
        throw NotInSources();
    }

    public void PostTransfer(string storeCode, string documentCode, string text3, string lineUnit, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostTransfer(string text1, string text2, string text3, string text4, decimal amount5, string text6, decimal amount7, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PrepareDiscount(string itemCode, string unit, string text3, decimal amount4)
    {
        throw NotInSources();
    }

    public void RemoveAccrualItem(string rowKey, string text2, string text3, ref RecordWriter3 jhctrl)
    {
        throw NotInSources();
    }

    public void RemoveAdvancePostings(string savedDocNo, string documentType, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void RemoveAltStock(string vwLineKey, string vwCode, string sourceCode, string vwOldItem, decimal vwOldQty, string vwOldUnit, decimal vwFactor, ref RecordWriter3 vwUpdate)
    {
        throw NotInSources();
    }

    public void RemoveDiscount(string savedDocumentNumber, string companyCode, ref RecordWriter3 jhctrl)
    {
        throw NotInSources();
    }

    public void RemoveEntry(string removedKey, string text2, string text3, string text4, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void RemoveLine(string lineKey, string text2, string text3, string currencyCode, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void RemoveMovement(string rowId, string savedCode, string documentType, PriceCalculator3.PostingKind value4, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void RemoveStockMovement(string sCode1, string sTodBarcode, string sourceCode, string sCode, decimal dBaseQtyA, string sProNo, decimal dProID, ref RecordWriter3 sqlDb)
    {
        throw NotInSources();
    }

    public void ReverseLine(string lineCode, string docNo, string documentType, string text4, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void ReverseReceipt(string text1, string text2, string documentName, string text4, ref RecordWriter3 writer5)
    {
        throw NotInSources();
    }

    public void ReverseSalesLine(string savedLineNo, string docNo, string savedAccount, string savedCode, decimal savedLineQuantity, string savedUnit, decimal savedNetPrice, decimal savedDiscount, decimal savedExtraOne, decimal savedExtraTwo, decimal savedExtraThree, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void ReverseSummaryMovement(string rowKey, string documentNumber, string sourceDoc, string savedComboValue, string originalItemCode, decimal originalQty, string originalUnit, ref RecordWriter3 jhctrl)
    {
        throw NotInSources();
    }

    public void ReverseWarehouseStock(string text1, string text2, string oldItemCode, decimal newQuantity, decimal oldQuantity, decimal newQuantity6, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public int TrackCategoryChange(string text1, string currentCode, bool flag3)
    {
        throw NotInSources();
    }

    public int TrackStatusChange(string text1, bool flag2)
    {
        throw NotInSources();
    }

    public void UpdateAltStockChange(string vwLineKey, string vwCode, string vwNewItem, string vwUser, string sourceCode, decimal vwOldQty, string vwOldUnit, decimal vwFactor, string text9, decimal vwNewQty, string vwNewUnit, ref RecordWriter3 vwUpdate)
    {
        throw NotInSources();
    }

    public void UpdateBalance(string addedItem, string text2, string addedUnit, decimal amount4, decimal addedRate, string addedTarget, bool flag7, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void UpdateLine(string text1, string text2, string lineCode, string documentKey, string documentCode, string currencyCode, string text7, decimal amount8, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void UpdateLineDate(DateTime docTime, string lineNo, string docNo, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void UpdateStatusLine(string text1, string text2, string text3, decimal amount4, decimal amount5, decimal amount6, ref RecordWriter3 batchTable)
    {
        throw NotInSources();
    }

    public void UpdateStock(string text1, string text2, string oldItem, decimal newQuantity, int oldQuantity, decimal newQuantity6, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void UpdateStockChange(string sOldCode, string sourceCode, string sOldProNo, decimal dOldQty, decimal dOldTotal, string text6, string sNewProNo, decimal amount8, decimal dNewTotal, string sUnitA, bool flag11, ref RecordWriter3 sqlDb)
    {
        throw NotInSources();
    }

    public void UpdateStocktakingLine(string text1, string text2, string text3, decimal amount4, decimal amount5, decimal amount6, ref RecordWriter3 batchTable)
    {
        throw NotInSources();
    }

    public void UpdateWarehouseStock(string text1, string text2, string oldItemCode, decimal newQuantity, decimal oldQuantity, decimal newQuantity6, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public int LookupItemPrice(string product)
    {
        throw NotInSources();
    }

    public int urd(string uniqueCode, string itemCode, object itemCode3, object refKey, object currentMode, string code, object companyCode, object zero, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public int urd(string lineId, string entryNo, string entryDate, string branchCode, string rowBranch, object oldQty, object oldUnit, string description, object newQty, object cost, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public int urd(string code, string number, DateTime entryDate, object lineMode, object algy, object model, object oldBaseUnit, object existingCost, object netAmount, object totalAmount, object newBaseUnit, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public int urd(string lineKey, string entryNumber, string newItemCode, string paymentMode, decimal oldQuantity, string oldUnit, decimal oldNetPrice, decimal oldDiscount, string warehouse, decimal newQuantity, string newUnit, decimal newNetPrice, decimal newDiscount, ref RecordWriter3 editQuery)
    {
        throw NotInSources();
    }

    public int urd(string lineId, string code, string warehouse, string newItem, string lastPartyId, decimal oldQuantity, string oldUnit, decimal oldNetPrice, decimal oldCost, string text10, decimal newQuantity, string newUnit, decimal newNetPrice, decimal newCost, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public int LookupRateFromText(string text1, out string sql23)
    {
        throw NotInSources();
    }

    public int ure(string docNo, string text2, decimal amount3, string account, string kind, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public int ure(string sBarcode, string text2, string sSubTransId, object sTransId, decimal locationCode, object newQuantity, ref RecordWriter3 editQuery)
    {
        throw NotInSources();
    }

    public int PostStockAtCost(string unit, string algy, string baseUnit, object model, object unitCost, object serial, bool pickup_sl, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public int PostStockJournalEntry(string detailKey, string code, string sourceKey, string documentType, string rowType, string text6, string productCode, decimal newQuantity, string unitCode, decimal conversion, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public int ReverseAndPostStockAtCost(string oldUnit, string algy, string oldBaseUnit, decimal amount4, decimal oldCost, string text6, string newBaseUnit, decimal amount8, decimal newCost, string lineMode, bool flag11, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal ReverseStockEntry(string oldKey, string documentNo, string text3, string text4, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal RecalculatePostingAmount(string code, string text2, decimal amount3, string refNo, string sourceType, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal urf(string lineNo, string docNo, string lineNo3, string docNo4, string itemCode, object quantity, string unitCode, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal urf(string text1, string text2, string barcode, string documentNumber, string referenceID, string branchCode, string text7, decimal qty, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public int urg(string text1, string text2, string text3, string text4, ref RecordWriter3 hasilQuery)
    {
        throw NotInSources();
    }

    public int urg(string lineNo, string docNo, string savedAllocation, string defaultCode, string savedItem, decimal savedQty, string savedUnit, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void urh(string documentCode, string text2, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void urh(string key, string documentName, string text3, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal CalculatePostedLineAmount(string documentCode, string text2, decimal amount3, string account, string paymentType, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void urj(string barcode, string text2, string text3, string referenceID, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void ReleaseBatch(string adga)
    {
        throw NotInSources();
    }

    public void urk(string tempItemKode, string defaultUnit, string text3, ref RecordWriter3 oDb)
    {
        throw NotInSources();
    }

    public void urm(string docNo, string text2, string documentName, string text4, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public int ValidateAmendment(string text1, string code, string documentType, string text4, string text5)
    {
        throw NotInSources();
    }

    public int ValidateDocument(string text1, string code, string documentType, string text4)
    {
        throw NotInSources();
    }

    public int ValidateRowDeletion(string rowId, string code, string documentType, string message)
    {
        throw NotInSources();
    }

    public void WriteAltStock(string vwNewLineKey, string vwCode, string text3, string vwUser, string vwItem, decimal vwQty, string vwUnit, ref RecordWriter3 vwUpdate)
    {
        throw NotInSources();
    }

    public void WriteMovement(string vwNewLineKey, string vwCode, DateTime vwDocTime, string auditModule, string vwUser, string text6, string vwItem, decimal vwQty, string vwUnit, decimal vwLineAmount, ref RecordWriter3 vwUpdate)
    {
        throw NotInSources();
    }

    public decimal Calculate(decimal basePrice, decimal amount, string note)
    {
        throw NotInSources();
    }

    public decimal CalculateAmount(string itemCode, string text2, string rateCode, decimal quantity, string text5, decimal amount6)
    {
        throw NotInSources();
    }

    public decimal CalculateCommission(decimal amount, decimal commission, string commissionMode)
    {
        return RatePart(amount, commission, commissionMode);
    }

    public decimal CalculateMarkup(decimal baseValue, decimal rate, string markupType)
    {
        return RatePart(baseValue, rate, markupType);
    }

    public decimal CalculateVat(decimal money, decimal vat, out decimal sumVat, string text4)
    {
        throw NotInSources();
    }

    public void ChangeBalance(string oldItem, string text2, string oldUnit, decimal oldQuantity, decimal oldRate, string text6, string newUnit, decimal amount8, decimal newRate, string lineTarget, bool flag11, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void ChangeCostEntry(string lineId, string documentNo, string newItem, string lineTarget, string text5, decimal oldQuantity, string oldUnit, decimal oldCost, string text9, decimal newQuantity, string newUnit, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void ChangeStockMovement(string sCode2, string sTodBarcode, string sNewCode, string sUnitA, string sourceCode, decimal dOldQty, string sOldProNo, decimal dProID, string text9, decimal dNewQty, string sNewProNo, ref RecordWriter3 sqlDb)
    {
        throw NotInSources();
    }

    public bool CheckQuantity(string code, decimal qty, string unit, string text4, string spec, ValueConverter.EditMode dateMode, decimal limit)
    {
        throw NotInSources();
    }

    public void ClearPostings(string code, string docNo, string docType, PriceCalculator3.PostingKind value4, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void ClearSerialStatus(string text1, string itemCode, string productCode, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal ComputeLineValue(decimal baseValue, decimal factorValue, string operatorText)
    {
        return (operatorText ?? string.Empty).Trim() == "/" ? (factorValue == 0m ? 0m : baseValue / factorValue) : baseValue * factorValue;
    }

    public void DeleteLine(string lineKey, string text2, string text3, string documentType, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void DeleteSerialNumbers(string code, string documentType, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void DeleteTaxEntries(string code, string documentType, string text3, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal GetAdjustedLineAmount(string docKey, string text2, int number3, string lineAccount, string kind, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal GetCostPrice(string productCode, string unitCode, decimal amount3, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal GetLineAmount(string docKey, string text2, int number3, string lineAccount, string kind, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal GetLineValue(decimal price, decimal totalQuantity)
    {
        throw NotInSources();
    }

    public decimal GetUnitCost(string itemCode, string unit, decimal amount3, decimal amount4)
    {
        throw NotInSources();
    }

    public decimal GetUnitFactor(string item, string unit, int number3, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void LinkContractLine(string cardCode, string text2, string text3, string voucherNo, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void LinkSerial(string movementKey, string text2, string text3, string documentNo, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void MoveStock(string oldCode, string previousWarehouse, string oldUnit, decimal oldQuantity, decimal oldFactor, string text6, string newUnit, decimal amount8, decimal newFactor, string group, bool flag11, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void Post(string lineKey, string reference, string previousMethod, string oldTargetCode, decimal oldLineValue, string oldSourceCode, decimal oldNetPrice, decimal oldTaxRate, ref RecordWriter3 writer9)
    {
        throw NotInSources();
    }

    public void Post(string issueReference, string reference, DateTime date3, string documentName, string text5, string text6, decimal amount7, string text8, decimal netPrice, decimal taxRate, decimal fee, ref RecordWriter3 writer12)
    {
        throw NotInSources();
    }

    public void PostAccountEntry(string text1, string documentCode, string savedType, string channelText, string productName, decimal amount6, string unitCode, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostBalanceTransfer(string oldItemCode, string originalBranch, string oldUnit, decimal amount4, decimal oldFactor, string text6, string newUnit, decimal newQty, decimal newFactor, string rowLocation, bool flag11, ref RecordWriter3 upd)
    {
        throw NotInSources();
    }

    public void PostComponentItems(string itemCode, string unitCode, decimal amount3, decimal amount4, decimal amount5, decimal amount6, decimal amount7, string text8, decimal amount9, bool useAverage, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void PostInvoiceStock(string detailKey, string number, string text3, string group, string code, decimal quantity, string unit, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostItemTransfer(string lineKey, string sTransNo, string newItemCode, string originalBranch, decimal oldQty, string oldUnit, decimal oldPrice, decimal oldExtra, string text9, decimal newQty, string newUnit, decimal newPrice, decimal newExtra, ref RecordWriter3 upd)
    {
        throw NotInSources();
    }

    public void PostLedgerEntry(string productName, string channelText, string unitCode, decimal amount4, decimal amount, string typeCode, bool flag7, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostLedgerPair(string productName, string savedType, string unitCode, decimal quantity, decimal amount, string channelText, string unitCode7, decimal amount8, decimal amount9, string typeCode, bool flag11, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostLine(string lineCode, string docNo, string lineAccount, string documentCode, string item, object quantity, object unit, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostLine(string lineCode, string reference, DateTime date, string docType, string lineAccount, string item, decimal quantity, string unit, decimal price, decimal firstDiscount, decimal secondDiscount, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostLine(string lineCode, string docNo, DateTime date, string docType, string lineType, string item, object quantity, object unit, object price, decimal netPrice, decimal listPrice, decimal factor, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostPayment(string sTodBarcode, string account, DateTime dtSave, string auditModule, decimal amount, string text6, string text7, string text8, ref RecordWriter3 sqlDb)
    {
        throw NotInSources();
    }

    public void PostSalesLine(string lineKey, string docNo, DateTime docTime, string documentType, string text5, string text6, decimal amount7, string text8, decimal netPrice, decimal lineDiscount, decimal extraOne, decimal extraTwo, decimal extraThree, decimal headerQuantity, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void PostSerial(string lineCode, string docNo, DateTime date, string docType, string lineType, string account, string item, decimal quantity, string unit, decimal factor, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostSerialCost(string serialKey, string movementKey, string documentNo, DateTime date4, string documentType, string text6, string text7, decimal amount8, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostSerialIn(string serialNo, string itemCode, string voucherNo, string documentNo, string documentType, string warehouse, decimal quantity, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostSerialMovement(string text1, string text2, string movementKey, string documentNo, string documentType, string text6, decimal amount7, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostSerialOut(string serialNo, string voucherNo, string documentNo, DateTime entryDate, string documentType, string warehouse, string itemCode, decimal quantity, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostStock(string item, string warehouse, string unit, decimal difference, decimal factor, string group, bool flag7, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostStockMovement(string accountFrom, string accountTo, string sourceAccount, string documentCode, DateTime date5, string documentType, string text7, string productCode, decimal quantity, string unitCode, decimal unitQuantity, decimal amount12, decimal amount13, string rowKey, decimal costPrice, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostStockUpdate(string stockRef, string sTransNo, DateTime dt, string locationCode, string text5, string text6, decimal amount7, string text8, decimal itemPrice, decimal itemDiscount, decimal itemTax, decimal newFactor, ref RecordWriter3 upd)
    {
        throw NotInSources();
    }

    public void ReleaseSerial(string itemCode, string serialKey, string rowId, string documentType, string text5, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void RemoveDetailEntry(string locationCode, string documentCode, string text3, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void RemoveLinkedEntry(string text1, string documentCode, string text3, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void RemovePosting(string targetAccount, string documentCode, string postingType, PriceCalculator3.PostingKind value4, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void RepostLine(string lineCode, string docNo, DateTime date, string docType, string lineAccount, string item, decimal quantity, string unit, decimal price, decimal firstDiscount, decimal secondDiscount, decimal factor, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void ReverseCostEntry(string removedLineId, string documentNo, string text3, string removedItem, decimal removedQuantity, string removedUnit, decimal removedCost, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void ReverseLine(string savedLineNo, string docNo, string documentType, PriceCalculator3.PostingKind value4, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void SaveCardLine(string text1, string text2, string cardCode, string voucherNo, string documentType, string text6, decimal price, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void SaveServiceLine(string text1, string text2, string cardCode, string voucherId, string voucherNo, string documentType, string text7, decimal price, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void UpdateInvoiceStock(string key, string number, string newCode, string group, string previousWarehouse, decimal oldQuantity, string oldUnit, decimal oldPrice, string text9, decimal newQuantity, string newUnit, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void UpdatePostingDate(DateTime date1, string sourceAccount, string text3, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void UpdateSalesLine(string postingKey, string docNo, DateTime docTime, string documentType, string text5, string text6, decimal amount7, string text8, decimal netPrice, decimal lineDiscount, decimal extraOne, decimal extraTwo, decimal extraThree, decimal headerQuantity, decimal newCost, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void UpdateStock(string text1, string text2, string oldItem, decimal newQuantity, decimal oldQuantity, int newQuantity6, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public int urd(string lineId, object documentNo, object branchCode, string accountNo, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public int urd(object lineNo, string docNo, string code, string categoryCode, string location, object itemCode, object quantity, object unitCode, decimal lineAmount, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public int urd(string stockLineId, string code, string location, DateTime postingDate, string currentUser, string text6, string text7, decimal amount8, string text9, decimal netPrice, decimal cost, decimal discountPercent, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public int ure(string sBarcode, string text2, string sSubTransId, string sTransId, string locationCode, string text6, ref RecordWriter3 oDb)
    {
        throw NotInSources();
    }

    public int ure(string entryId, string text2, string lineCode, string text4, string documentCode, string branchCode, string text7, decimal amount8, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public int ure(string ledgerId, string entryNo, DateTime entryDate, string branchCode, string warehouse, string text6, decimal amount7, string text8, decimal netAmount, decimal totalAmount, decimal totalAmountNew, decimal newCost, ref RecordWriter3 updateQuery)
    {
        throw NotInSources();
    }

    public decimal urf(string text1, string text2, string lineNo, string docNo, string documentName, string text6, decimal amount7, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void WriteCostEntry(string addedLineId, string documentNo, string text3, string addedTarget, string addedItem, decimal addedQuantity, string addedUnit, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void WriteEntry(string vwCode, string depositAccount, DateTime vwDocTime, string auditModule, decimal depositAmount, string text6, string text7, string text8, ref RecordWriter3 vwUpdate)
    {
        throw NotInSources();
    }

    public void WriteLinkedEntry(string addedLineId, string documentNo, DateTime documentDate, string text4, string addedTarget, string text6, string relinkItem, decimal relinkQuantity, string relinkUnit, decimal addedRate, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void WriteSerialHistory(string serialKey, string text2, string movementKey, string text4, string text5, string documentNo, string documentType, string text8, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostStock(string code, string docNo, string warehouse, string batchNo, string item, decimal quantity, string unit, bool flag8, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public int urd(string documentNo, object documentNo2, object branchCode, string accountNo, string paymentType)
    {
        throw NotInSources();
    }

    public bool CheckPartnerLimit(string text1, decimal amount2, decimal originalAmount, string text4, bool flag5)
    {
        throw NotInSources();
    }

    public void ReverseLineEntry(string text1, string text2, string text3, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal GetUnitPriceInCurrency(string itemCode, string unitCode, string text3, decimal amount4)
    {
        throw NotInSources();
    }

    public decimal urf(string lItemCode, string lCurrency, string text3, int number4)
    {
        throw NotInSources();
    }

    public decimal CalculateRateAmount(decimal amount1, decimal sql02, string sql23)
    {
        throw NotInSources();
    }

    public int CheckStockPostingState(string text1, string localidref, string currencyCode, string text4)
    {
        throw NotInSources();
    }

    public void ure(string text1, string av, string text3, ref RecordWriter3 lp_query)
    {
        throw NotInSources();
    }

    public decimal GetParentRate(string magiamgia, string tiengiamTongHd, out string ma_chietkhau)
    {
        throw NotInSources();
    }

    public decimal ConvertBasePriceToUnit(string itemCode, string baseUnit, string unit, decimal basePrice)
    {
        throw NotInSources();
    }

    public int ConfirmCategoryChange(string text1, string currentCode, bool flag3)
    {
        throw NotInSources();
    }

    public decimal ResolveItemRate(string itemCode, out string rateType)
    {
        throw NotInSources();
    }

    public decimal GetQuantityInBaseUnits(string sql12, string sql15, decimal amount3)
    {
        throw NotInSources();
    }

    public decimal CalculateAccountPostingAmount(string documentNumber, string text2, decimal amount3, string accountCode, string chargeType, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal GetItemPriceForLevel(string itemCode, string customer, string sizeCode, decimal quantity, string text5, decimal rate, string text7)
    {
        throw NotInSources();
    }

    public decimal GetItemPrice(string itemCode, string customer, string sizeCode, decimal quantity, string text5, decimal rate)
    {
        throw NotInSources();
    }

    public bool IsQuantityAvailable(string itemCode, decimal quantity, string sizeCode, string text4, string measuringUnit, ValueConverter.EditMode dateMode, decimal amount7)
    {
        throw NotInSources();
    }

    public void LookupItemInfo(string goodsId, string modelId, out string goodsCode, out string goodsName, out string goodsSpec, out string goodsUnit)
    {
        throw NotInSources();
    }

    public void urd(string code, string text2, string text3, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void ReplaceStockIssue(string code, string number, string newUnit, string lineMode, string algy, decimal amount6, string oldBaseUnit, decimal existingCost, string text9, decimal amount10, string newBaseUnit, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void ChangeStockQuantity(string text1, string text2, string text3, decimal amount4, decimal amount5, decimal amount6, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public bool CheckCreditDifference(string text1, decimal difference, string text3, bool flag4)
    {
        throw NotInSources();
    }

    public decimal urd(string itemCode, string unitName, int number3)
    {
        throw NotInSources();
    }

    public void PostPackageRecord(string newItemCode, string newItemName, decimal amount3, decimal amount4, string text5, decimal amount6, ref RecordWriter3 updateQuery)
    {
        throw NotInSources();
    }

    public int CountDocumentsWithNumber(string text1, int number2)
    {
        throw NotInSources();
    }

    public void urd(string sKodeBarang, string text2, string sStokBarang, string tempItemKode, string defaultUnit, string lMemo, ref RecordWriter3 sq)
    {
        throw NotInSources();
    }

    public decimal urd(decimal lineAmount, decimal tientra, out decimal lineExtra, string text4)
    {
        throw NotInSources();
    }

    public int CheckDocumentPostingState(string text1, string docNo, bool flag3)
    {
        throw NotInSources();
    }

    public void urd(string documentNumber, ref RecordWriter3 c1)
    {
        throw NotInSources();
    }

    public void urd(string text1, string text2, string text3, decimal amount4, decimal amount5, int number6, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public decimal GetPriceForUnit(string text1, string empNo, string text3, decimal num5)
    {
        throw NotInSources();
    }

    public decimal LookupItemRate(string itemCode, string itemName, out string curCode)
    {
        throw NotInSources();
    }

    public void AddPartnerBalance(string s2, decimal amount2, ref RecordWriter3 ms)
    {
        throw NotInSources();
    }

    public void PostWarehouseQuantity(string text1, string text2, string text3, decimal amount4, string text5, decimal rate, ref RecordWriter3 insertWriter)
    {
        throw NotInSources();
    }

    public void PostStockQuantity(string itemCode, string text2, string unit, decimal quantity, decimal rate, string lineUser, bool flag7, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public decimal LookupUnitFactor(string itemCode, string unitCode, decimal amount3, ref RecordWriter3 editQuery)
    {
        throw NotInSources();
    }

    public void PostSummaryEntry(string referenceId, string tableName, DateTime entryDate, string periodCode, string person, string accountNo, decimal amount, string description, decimal someThing, decimal extraOne, decimal extraTwo)
    {
        throw NotInSources();
    }

    public void PostStockIssue(string ls_Key, string ls_SliNo, string as_GrName, string ls_Kind, string as_CoaCode, decimal amount6, string ls_Unit, ref RecordWriter3 trData)
    {
        throw NotInSources();
    }

    public int ConfirmFlagChange(string text1, bool flag2)
    {
        throw NotInSources();
    }

    public int CheckSavedLineDeletable(string localidref, string localkodebrg, string localsn, string companyCode)
    {
        throw NotInSources();
    }

    public void UpdateStockState(string text1, string text2, string text3, ref RecordWriter3 lp_query)
    {
        throw NotInSources();
    }

    public decimal urg(string itemCode, string unit, string text3, decimal amount4)
    {
        throw NotInSources();
    }

    public bool CheckAvailability(string text1, decimal amount2, string text3, string text4, string text5, ValueConverter.EditMode dateMode, decimal limitValue)
    {
        throw NotInSources();
    }

    public decimal GetDeductionAmount(decimal amount1, decimal amount2, string text3)
    {
        throw NotInSources();
    }

    public void urd(string localCab, string localidx, string localidref, string text4, string text5, decimal amount6, string text7, decimal totalppnv, decimal amount9, ref RecordWriter3 sptj)
    {
        throw NotInSources();
    }

    public void urd(string sStokBarang, string tempItemKode, string text3, string defaultUnit, string text5, string text6, string text7, decimal amount8, string text9, string sKodeBarang, ref RecordWriter3 sq)
    {
        throw NotInSources();
    }

    public void urd(string lineId, string code, string text3, string currentUser, string lineUser, string text6, string text7, decimal amount8, string text9, decimal rate, ref RecordWriter3 insertWriter)
    {
        throw NotInSources();
    }

    public int CheckAccountLock(string text1, string documentNo, string akcr, string text4, string text5)
    {
        throw NotInSources();
    }

    public int CheckStockLock(string itemId, string documentNo, string akcr, string text4)
    {
        throw NotInSources();
    }

    public int GetDocumentStatus(string documentNo, string akcr)
    {
        throw NotInSources();
    }

    public void UpdatePostingKind(string text1, string documentNo, string akcr, PriceCalculator3.PostingKind value4, ref RecordWriter3 batchTable)
    {
        throw NotInSources();
    }

    public void WriteDetailUpdate(string documentNo, string akcr, ref RecordWriter3 batchTable)
    {
        throw NotInSources();
    }

    public void WriteHeaderUpdate(string documentNo, string akcr, ref RecordWriter3 batchTable)
    {
        throw NotInSources();
    }

    public void PostStockCard(string text1, string sTodBarcode, DateTime dtSave, string originalCode, string sUnitA, string text6, string text7, decimal amount8, string text9, decimal dNewTotal, ref RecordWriter3 sqlDb)
    {
        throw NotInSources();
    }

    public void UpdateStock(string text1, string text2, string oldItem, decimal newQuantity, decimal oldQuantity, decimal newQuantity6, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }

    public void ure(string rowKey, System.Data.DataTable code, string sourceKey, string documentType, string rowType, string text6, string productCode, decimal quantity, string unitCode, decimal conversion, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void urd(string ls_Key, string ls_SliNo, DateTime as_GrName, string ls_Kind, string as_CoaCode, decimal amount6, string ls_Unit, ref decimal trData)
    {
        throw NotInSources();
    }

    public void PostLine(string reference, string docNo, DateTime date, string docType, string batchNo, string item, decimal quantity, string unit, decimal price, int number10, int number11, decimal factor, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostLine(string lineCode, string docNo, DateTime lineDate, string lineType, string lineWarehouse, string lineAccount, string item, decimal quantity, string unit, decimal factor, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostLine(string lineCode, string docNo, string batch, DateTime lineDate, string lineType, string lineAccount, string text7, decimal amount8, string text9, decimal netPrice, decimal listPrice, decimal costPrice, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostLine(string lineCode, string docNo, string lineSerial, string lineType, string lineWarehouse, string lineAccount, string item, decimal quantity, string unit, decimal factor, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostLine(string lineCode, string docNo, string lineAccount, string warehouse, string item, decimal quantity, string unit, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostLine(string lineSerial, string text2, string item, decimal quantity, string unit, decimal factor, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostLine(string reference, string docNo, DateTime date, string docType, string batchNo, string item, decimal quantity, string unit, decimal price, int number10, int number11, decimal factor, ref StreamWriter writer)
    {
        throw NotInSources();
    }

    public void PostLine(string lineCode, string docNo, string lineDate, string lineType, string lineWarehouse, string lineAccount, string item, decimal quantity, string unit, decimal factor, ref StreamWriter writer)
    {
        throw NotInSources();
    }

    public void PostLine(string lineSerial, string text2, string item, decimal quantity, string unit, decimal factor, ref StreamWriter writer)
    {
        throw NotInSources();
    }

    public void Reverse(string lineCode, string itemCode, string lineNo, string documentName, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void Reverse(string reference, string documentName, string kind, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public void PostLine(string serial, string batch, string lineCode, string docNo, DateTime date, string docType, string batchNo, string item, decimal quantity, string unit, decimal price, int firstDiscount, int secondDiscount, string expiry, decimal factor, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }
}
