/// <summary>How a PendingItemList reads its items.</summary>
internal sealed partial class PendingItemList
{
    public enum QueryMode
    {
        Default,
        CreateTable
    }
}
