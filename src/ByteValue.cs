using System;

/// <summary>
/// Holds a byte; the kind code passed to the base is 15. CopyFrom converts the boxed value of
/// any other cell.
/// </summary>
internal sealed class ByteValue : ValueBase
{
    private byte value;

    public ByteValue() : base(15)
    {
    }

    public byte GetValue()
    {
        return this.value;
    }

    public void SetValue(byte value)
    {
        this.value = value;
    }

    public override object GetObjectValue()
    {
        return this.value;
    }

    public override void SetObjectValue(object value)
    {
        this.value = Convert.ToByte(value);
    }

    public override ValueBase CopyFrom(ValueBase source)
    {
        this.SetTag(source.GetTag());
        this.SetObjectValue(source.GetObjectValue());
        return this;
    }

    public override ValueBase Clone()
    {
        ByteValue copy = new ByteValue();
        copy.SetValue(this.value);
        copy.SetTag(this.GetTag());
        return copy;
    }
}
