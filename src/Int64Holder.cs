using System;

/// <summary>
/// Holds a 64-bit integer; the kind code passed to the base is 3. CopyFrom converts the boxed value of
/// any other cell.
/// </summary>
internal sealed class Int64Holder : ValueBase
{
    private long value;

    public Int64Holder() : base(3)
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
        Int64Holder copy = new Int64Holder();
        copy.SetValue(this.value);
        copy.SetTag(this.GetTag());
        return copy;
    }
}
