using System;

/// <summary>
/// Holds a 16-bit integer; the kind code passed to the base is 26. CopyFrom converts the boxed value of
/// any other cell.
/// </summary>
internal sealed class FlagValue : ValueBase
{
    private short value;

    public FlagValue() : base(26)
    {
    }

    public short GetValue()
    {
        return this.value;
    }

    public void SetValue(short value)
    {
        this.value = value;
    }

    public override object GetObjectValue()
    {
        return this.value;
    }

    public override void SetObjectValue(object value)
    {
        this.value = Convert.ToInt16(value);
    }

    public override ValueBase CopyFrom(ValueBase source)
    {
        this.SetTag(source.GetTag());
        this.SetObjectValue(source.GetObjectValue());
        return this;
    }

    public override ValueBase Clone()
    {
        FlagValue copy = new FlagValue();
        copy.SetValue(this.value);
        copy.SetTag(this.GetTag());
        return copy;
    }
}
