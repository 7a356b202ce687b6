using System;

/// <summary>
/// Holds a float; the kind code passed to the base is 17. CopyFrom converts the boxed value of
/// any other cell.
/// </summary>
internal sealed class FloatValue2 : ValueBase
{
    private float value;

    public FloatValue2() : base(17)
    {
    }

    public float GetValue()
    {
        return this.value;
    }

    public void SetValue(float value)
    {
        this.value = value;
    }

    public override object GetObjectValue()
    {
        return this.value;
    }

    public override void SetObjectValue(object value)
    {
        this.value = Convert.ToSingle(value);
    }

    public override ValueBase CopyFrom(ValueBase source)
    {
        this.SetTag(source.GetTag());
        this.SetObjectValue(source.GetObjectValue());
        return this;
    }

    public override ValueBase Clone()
    {
        FloatValue2 copy = new FloatValue2();
        copy.SetValue(this.value);
        copy.SetTag(this.GetTag());
        return copy;
    }
}
