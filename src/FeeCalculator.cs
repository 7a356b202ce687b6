/// <summary>
/// Fees and rate tiers of the sales documents.
/// </summary>
public class FeeCalculator
{
    public struct RateTier
    {
    }
}
