/// <summary>
/// Base of the definition records; each subclass names its record kind.
/// </summary>
internal abstract class RecordBase
{
    public abstract byte GetKind();
}
