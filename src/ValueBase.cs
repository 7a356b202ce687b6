/// <summary>
/// Base of the typed value cells (kind codes 0 to 26): each cell knows its kind, carries a tag
/// that copies and clones pass on, and converts to and from a boxed object.
/// </summary>
internal abstract class ValueBase
{
    private readonly int kind;
    private int tag;

    protected ValueBase(int kind)
    {
        this.kind = kind;
    }

    public int GetKind()
    {
        return kind;
    }

    public int GetTag()
    {
        return tag;
    }

    public void SetTag(int value)
    {
        tag = value;
    }

    /// <summary>
    /// Cells without a boxed form (the node cells) keep these defaults, which refuse the call.
    /// </summary>
    public virtual object GetObjectValue()
    {
        throw new System.NotSupportedException();
    }

    public virtual void SetObjectValue(object value)
    {
        throw new System.NotSupportedException();
    }

    public abstract ValueBase CopyFrom(ValueBase source);

    public abstract ValueBase Clone();
}
