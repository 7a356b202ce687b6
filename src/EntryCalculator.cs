using System;
using System.Data;
using System.IO;

/// <summary>
/// Discounts and the stock, cost and payment postings of the entry windows.
/// </summary>
internal static class EntryCalculator
{
    private static Exception NotInSources()
    {
        return new NotSupportedException("The statements of EntryCalculator are not in the sources.");
    }

    public static decimal CalculateDiscount(decimal amount1, decimal amount2, string text3)
    {
        return PriceCalculator3.RatePart(amount1, amount2, text3);
    }

    public static DateTime GetServerTime()
    {
        throw NotInSources();
    }

    public static void PostCost(string lineKey, string docCode, DateTime dt, string companyCode, string text5, string text6, decimal amount7, string text8, decimal lineNet, decimal lineCost, decimal rate, decimal cost, ref RecordWriter3 daud)
    {
        throw NotInSources();
    }

    public static void PostEntry(string oldCustomer, string oldLineKey, string docCode, string locationCode, string oldItem, decimal oldAmount, string oldGroup, decimal oldNet, decimal oldCost, ref RecordWriter3 daud)
    {
        throw NotInSources();
    }

    public static void PostEntry(string newLineKey, string docCode, string batchRef, DateTime dt, string companyCode, string text6, string text7, decimal amount8, string text9, decimal lineNet, decimal lineCost, decimal rate, ref RecordWriter3 daud)
    {
        throw NotInSources();
    }

    public static void PostEntry(string lineKey, string docCode, string batchRef, string newItem, string locationCode, decimal oldQty, string oldUnit, decimal oldNet, decimal oldLineCost, string text10, decimal newQty, string newUnit, decimal newNet, decimal newLineCost, ref RecordWriter3 daud)
    {
        throw NotInSources();
    }

    public static void PostPayment(string docCode, string currentCode, DateTime dt, string companyCode, decimal amount5, string text6, string text7, string text8, ref RecordWriter3 daud)
    {
        throw NotInSources();
    }

    public static void PostReversal(string oldLineKey, string docCode, string currencyCode, PriceCalculator3.PostingKind value4, ref RecordWriter3 daud)
    {
        throw NotInSources();
    }

    public static void PostStock(string itemCode, string locationCode, string unit, decimal qty, decimal cost, string lineCompany, bool flag7, ref RecordWriter3 daud)
    {
        throw NotInSources();
    }

    public static void PostStock(string oldItem, string locationCode, string oldUnit, decimal amount4, decimal oldCost, string text6, string newUnit, decimal newQty, decimal newCost, string lineCompany, bool flag11, ref RecordWriter3 daud)
    {
        throw NotInSources();
    }

    public static void RemovePayments(string documentKey, string companyCode, ref RecordWriter3 daud)
    {
        throw NotInSources();
    }

    public static void RepostCost(string lineKey, string docCode, DateTime dt, string companyCode, string text5, string text6, decimal amount7, string text8, decimal lineNet, decimal lineCost, decimal rate, decimal newCost, ref RecordWriter3 daud)
    {
        throw NotInSources();
    }
}
