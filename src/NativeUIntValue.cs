using System;

/// <summary>
/// Holds a native unsigned integer; the kind code passed to the base is 20. CopyFrom converts the boxed value of
/// any other cell.
/// </summary>
internal sealed class NativeUIntValue : ValueBase
{
    private UIntPtr value;

    public NativeUIntValue() : base(20)
    {
    }

    public UIntPtr GetValue()
    {
        return this.value;
    }

    public void SetValue(UIntPtr value)
    {
        this.value = value;
    }

    public override object GetObjectValue()
    {
        return this.value;
    }

    public override void SetObjectValue(object value)
    {
        this.value = ToUIntPtr(value);
    }

    public override ValueBase CopyFrom(ValueBase source)
    {
        this.SetTag(source.GetTag());
        this.SetObjectValue(source.GetObjectValue());
        return this;
    }

    public override ValueBase Clone()
    {
        NativeUIntValue copy = new NativeUIntValue();
        copy.SetValue(this.value);
        copy.SetTag(this.GetTag());
        return copy;
    }

    private static UIntPtr ToUIntPtr(object value)
    {
        if (value is UIntPtr)
        {
            return (UIntPtr)value;
        }
        return new UIntPtr(Convert.ToUInt64(value));
    }
}
