using System;

/// <summary>
/// Holds a signed byte; the kind code passed to the base is 1. CopyFrom converts the boxed value of
/// any other cell.
/// </summary>
internal sealed class CharValue : ValueBase
{
    private sbyte value;

    public CharValue() : base(1)
    {
    }

    public sbyte GetValue()
    {
        return this.value;
    }

    public void SetValue(sbyte value)
    {
        this.value = value;
    }

    public override object GetObjectValue()
    {
        return this.value;
    }

    public override void SetObjectValue(object value)
    {
        this.value = Convert.ToSByte(value);
    }

    public override ValueBase CopyFrom(ValueBase source)
    {
        this.SetTag(source.GetTag());
        this.SetObjectValue(source.GetObjectValue());
        return this;
    }

    public override ValueBase Clone()
    {
        CharValue copy = new CharValue();
        copy.SetValue(this.value);
        copy.SetTag(this.GetTag());
        return copy;
    }
}
