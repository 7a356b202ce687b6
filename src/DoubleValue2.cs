using System;

/// <summary>
/// Holds a double; the kind code passed to the base is 16. CopyFrom converts the boxed value of
/// any other cell.
/// </summary>
internal sealed class DoubleValue2 : ValueBase
{
    private double value;

    public DoubleValue2() : base(16)
    {
    }

    public double GetValue()
    {
        return this.value;
    }

    public void SetValue(double value)
    {
        this.value = value;
    }

    public override object GetObjectValue()
    {
        return this.value;
    }

    public override void SetObjectValue(object value)
    {
        this.value = Convert.ToDouble(value);
    }

    public override ValueBase CopyFrom(ValueBase source)
    {
        this.SetTag(source.GetTag());
        this.SetObjectValue(source.GetObjectValue());
        return this;
    }

    public override ValueBase Clone()
    {
        DoubleValue2 copy = new DoubleValue2();
        copy.SetValue(this.value);
        copy.SetTag(this.GetTag());
        return copy;
    }
}
