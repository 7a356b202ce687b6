using System;
using System.Collections;

/// <summary>
/// The fee of the sales documents and the settings that turn it on. The fee is worked out from the
/// document's lines (the rate tiers) by rates that the database holds for the partner; those
/// statements are not in the sources, so the calculation reports that with a
/// NotSupportedException instead of giving a guessed fee. While the modes stay 0, the windows
/// neither print nor compute a fee.
/// </summary>
public class FeeCalculator
{
    /// <summary>One line of a document as the fee takes it: code, unit or group, quantity or rate.</summary>
    public struct RateTier
    {
        public string Code;
        public string Unit;
        public string Group;
        public string Name;
        public decimal Amount;
        public decimal Rate;
        public decimal Quantity;
        public string altr;
        public decimal alts;
    }

    /// <summary>Non-zero when the receipts print the fee period.</summary>
    public static int Mode;
    public static int FeeMode;

    /// <summary>How the fee is paid; 2 locks the amount editors of the payment.</summary>
    public static int PaymentMode;

    /// <summary>Non-zero when the fee's period text is shown; 2 locks the tax editors.</summary>
    public static int FeePeriodMode;

    /// <summary>True when the documents take attachments.</summary>
    public static bool AttachmentsEnabled;

    public static string AllocationKind = string.Empty;
    public static string AllocationOption = string.Empty;
    public static string DefaultKind = string.Empty;
    public static string DefaultOption = string.Empty;

    private static Exception NotInSources()
    {
        return new NotSupportedException("The fee rates of FeeCalculator are not in the sources.");
    }

    /// <summary>The fee of a document saved at the time for the partner, its amount due and lines.</summary>
    public decimal CalculateFee(DateTime time, string partner, decimal amount, ArrayList tiers)
    {
        throw NotInSources();
    }

    /// <summary>The text of the fee period printed under a receipt.</summary>
    public string BuildPeriodText(DateTime date, decimal feeBase, string periodCode)
    {
        throw NotInSources();
    }
}
