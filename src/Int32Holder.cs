using System;

/// <summary>
/// Holds a 32-bit integer; the kind code passed to the base is 12. CopyFrom converts the boxed value of
/// any other cell.
/// </summary>
internal sealed class Int32Holder : ValueBase
{
    private int value;

    public Int32Holder() : base(12)
    {
    }

    public int GetValue()
    {
        return this.value;
    }

    public void SetValue(int value)
    {
        this.value = value;
    }

    public override object GetObjectValue()
    {
        return this.value;
    }

    public override void SetObjectValue(object value)
    {
        this.value = Convert.ToInt32(value);
    }

    public override ValueBase CopyFrom(ValueBase source)
    {
        this.SetTag(source.GetTag());
        this.SetObjectValue(source.GetObjectValue());
        return this;
    }

    public override ValueBase Clone()
    {
        Int32Holder copy = new Int32Holder();
        copy.SetValue(this.value);
        copy.SetTag(this.GetTag());
        return copy;
    }
}
