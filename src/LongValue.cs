using System;

/// <summary>
/// Holds a 64-bit integer; the kind code passed to the base is 13. CopyFrom converts the boxed value of
/// any other cell.
/// </summary>
internal sealed class LongValue : ValueBase
{
    private long value;

    public LongValue() : base(13)
    {
    }

    public long GetValue()
    {
        return this.value;
    }

    public void SetValue(long value)
    {
        this.value = value;
    }

    public override object GetObjectValue()
    {
        return this.value;
    }

    public override void SetObjectValue(object value)
    {
        this.value = Convert.ToInt64(value);
    }

    public override ValueBase CopyFrom(ValueBase source)
    {
        this.SetTag(source.GetTag());
        this.SetObjectValue(source.GetObjectValue());
        return this;
    }

    public override ValueBase Clone()
    {
        LongValue copy = new LongValue();
        copy.SetValue(this.value);
        copy.SetTag(this.GetTag());
        return copy;
    }
}
