/// <summary>
/// The entry an EntryCache keeps for one profile key.
/// </summary>
internal sealed class CacheEntry
{
    private readonly ProfileKey key;

    public CacheEntry(ProfileKey key)
    {
        this.key = key;
    }
}
