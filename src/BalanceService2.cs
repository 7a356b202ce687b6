using System;

/// <summary>
/// Balance postings of the voucher windows: the change limit of a document and the reversal of
/// its earlier postings. The statements are not in the sources.
/// </summary>
internal static class BalanceService2
{
    private static Exception NotInSources()
    {
        return new NotSupportedException("The statements of BalanceService2 are not in the sources.");
    }

    public static decimal GetChangeLimit(string documentNumber)
    {
        throw NotInSources();
    }

    public static void ReversePostings(string documentNumber, ref RecordWriter3 writer)
    {
        throw NotInSources();
    }
}
