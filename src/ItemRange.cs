/// <summary>
/// Holds a pair of integers, low and high, with separate get and set methods, and reports kind 3
/// through the GetKind override of RecordBase.
/// </summary>
internal sealed class ItemRange : RecordBase
{
    // Fields
    private int _Low;
    private int _High;

    // Methods
    public int Low()
    {
        return this._Low;
    }

    public void Low(int value)
    {
        this._Low = value;
    }

    public int High()
    {
        return this._High;
    }

    public void High(int value)
    {
        this._High = value;
    }

    public override byte GetKind()
    {
        return 3;
    }
}
