using System;
using System.Data;
using System.IO;

/// <summary>
/// Prices, costs, taxes and the stock and receivable postings of the sales and purchase windows.
/// </summary>
internal static class CalculationService
{
    private static Exception NotInSources()
    {
        return new NotSupportedException("The statements of CalculationService are not in the sources.");
    }

    public static void AdjustBalance(string text1, decimal amount2, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public static object CalculateNet(decimal amount1, decimal amount2, string text3)
    {
        throw NotInSources();
    }

    public static decimal ComputeLineTotal(decimal grossAmount, decimal discountValue, string condition)
    {
        return grossAmount - PriceCalculator3.RatePart(grossAmount, discountValue, condition);
    }

    public static void DeleteReceivable(string documentNumber, string documentType, string text3, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public static bool ExceedsCreditLimit(string text1, decimal nonCashTotal, decimal paid)
    {
        throw NotInSources();
    }

    public static decimal GetBalanceAfter(string text1, decimal amount2)
    {
        throw NotInSources();
    }

    public static decimal GetCarryOver(string text1)
    {
        throw NotInSources();
    }

    public static decimal GetCost(string itemCode, string unitCode, string text3, decimal amount4)
    {
        throw NotInSources();
    }

    public static decimal GetPrice(string itemCode, string unitCode, int number3)
    {
        throw NotInSources();
    }

    public static decimal GetPrice(string itemCode, string text2, string unit, decimal quantity, string text5, decimal amount6)
    {
        throw NotInSources();
    }

    public static decimal GetPrice(string itemCode, string text2, string unit, decimal quantity, string text5, decimal amount6, string rowPriceMode)
    {
        throw NotInSources();
    }

    public static object GetPriceModeOf(string itemCode)
    {
        throw NotInSources();
    }

    public static DateTime GetServerTime()
    {
        throw NotInSources();
    }

    public static decimal GetTaxRate(string text1, out string mode)
    {
        throw NotInSources();
    }

    public static decimal GetUnitFactor(string itemCode, string unit, decimal amount3)
    {
        throw NotInSources();
    }

    public static decimal GetValidPrice(string productid, string baseproductid, string text3, decimal amount4)
    {
        throw NotInSources();
    }

    public static void LoadProductInfo(string productid, string baseproductid, out string packinfo, out string qtyinfo, out string barcodeinfo, out string productname)
    {
        throw NotInSources();
    }

    public static void MoveWarehouseStock(string savedItem, string warehouseCode, string savedUnit, decimal savedQuantity, decimal savedCost, string text6, string newUnit, decimal amount8, decimal newCost, string lineType, bool flag11, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public static void ReleaseLock(string lockKey)
    {
        throw NotInSources();
    }

    public static void RemoveStockCard(string lineNo, string text2, string text3, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public static void ReverseFifoOut(string lineNo, string documentNo, string warehouseCode, string savedItem, decimal savedQuantity, string savedUnit, decimal savedFactor, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public static void UpdateFifoOut(string lineNo, string documentNo, string newItem, string lineType, string warehouseCode, decimal savedQuantity, string savedUnit, decimal savedFactor, string text9, decimal newQuantity, string newUnit, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public static void UpdateStock(string text1, string text2, string savedItem, decimal newQuantity, decimal savedQuantity, decimal newQuantity6, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public static void UpdateWarehouseStock(string itemCode, string warehouseCode, string unit, decimal amount4, decimal cost, string lineType, bool flag7, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public static void WriteFifoOut(string newLineNo, string documentNo, string text3, string lineType, string itemCode, decimal quantity, string unit, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public static void WriteReceivable(string documentNo, string customerName, DateTime saveTime, string documentType, decimal downPayment, string text6, string text7, string text8, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public static void WriteStockCard(string newLineNo, string documentNo, DateTime saveTime, string documentType, string lineType, string text6, string itemCode, decimal quantity, string unit, decimal cost, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }

    public static decimal CalculateTax(decimal netAmount, decimal taxRate, string taxMode)
    {
        return PriceCalculator3.TaxPart(netAmount, taxRate, taxMode);
    }

    public static decimal GetSalePrice(string productid, string text2, string baseproductid, decimal productunit, string text5, decimal amount6)
    {
        throw NotInSources();
    }

    public static decimal GetSalePrice(string productid, string text2, string baseproductid, decimal productunit, string text5, decimal amount6, string productpackage)
    {
        throw NotInSources();
    }

    public static bool CheckStock(string text1, decimal amount2, string text3, string text4, string text5, ValueConverter.EditMode customerType, decimal reservedQuantity)
    {
        throw NotInSources();
    }

    public static void UpdateStock(string sCode, string text2, string sProNo, decimal amount4, string dLineTotal, string sUnitA, string text7, ref decimal sqlDb)
    {
        throw NotInSources();
    }

    public static void UpdateStock(string text1, string text2, string oldItem, string newQuantity, decimal oldQuantity, string newQuantity6, ref RecordWriter3 updateWriter)
    {
        throw NotInSources();
    }
}
