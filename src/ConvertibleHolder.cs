using System;

/// <summary>
/// Holds any convertible value; the kind code passed to the base is 19. CopyFrom converts the boxed value of
/// any other cell.
/// </summary>
internal sealed class ConvertibleHolder : ValueBase
{
    private IConvertible value;

    public ConvertibleHolder() : base(19)
    {
    }

    public IConvertible GetValue()
    {
        return this.value;
    }

    public void SetValue(IConvertible value)
    {
        this.value = value;
    }

    public override object GetObjectValue()
    {
        return this.value;
    }

    public override void SetObjectValue(object value)
    {
        this.value = (IConvertible)value;
    }

    public override ValueBase CopyFrom(ValueBase source)
    {
        this.SetTag(source.GetTag());
        this.SetObjectValue(source.GetObjectValue());
        return this;
    }

    public override ValueBase Clone()
    {
        ConvertibleHolder copy = new ConvertibleHolder();
        copy.SetValue(this.value);
        copy.SetTag(this.GetTag());
        return copy;
    }
}
