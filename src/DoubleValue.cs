/*
 * Holds a double as a ValueBase, passing 8 to the base constructor, with typed and object
 * accessors. Clone copies the value and the tag into a new instance. CopyFrom first takes the
 * source's tag and then converts its payload to double by switching on the source's kind code.
 */
using System;

internal sealed class DoubleValue : ValueBase
{
    private double value;

    public DoubleValue() : base(8)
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
        return this.GetValue();
    }

    public override void SetObjectValue(object value)
    {
        this.SetValue(Convert.ToDouble(value));
    }

    public override ValueBase Clone()
    {
        DoubleValue copy = new DoubleValue();
        copy.SetValue(this.value);
        copy.SetTag(this.GetTag());
        return copy;
    }

    public override ValueBase CopyFrom(ValueBase source)
    {
        // The tag is copied before the kind is checked, so on an unknown kind this object already
        // carries the source's tag when the exception is thrown.
        this.SetTag(source.GetTag());
        // Each kind code is paired with exactly one class cast; a source whose class does not
        // match its code fails with InvalidCastException.
        switch (source.GetKind())
        {
            case 8:
                this.SetValue(((DoubleValue)source).GetValue());
                break;
            case 22:
                this.SetValue((double)((FloatValue)source).GetFloat());
                break;
            case 12:
                this.SetValue((double)((Int32Holder)source).GetValue());
                break;
            case 26:
                this.SetValue((double)((FlagValue)source).GetValue());
                break;
            case 1:
                this.SetValue((double)((CharValue)source).GetValue());
                break;
            case 13:
                this.SetValue((double)((LongValue)source).GetValue());
                break;
            case 17:
                this.SetValue((double)((FloatValue2)source).GetValue());
                break;
            case 16:
                this.SetValue(((DoubleValue2)source).GetValue());
                break;
            case 3:
                this.SetValue((double)((Int64Holder)source).GetValue());
                break;
            case 14:
                this.SetValue((double)((UnsignedLongValue)source).GetValue());
                break;
            case 7:
                this.SetValue((double)((ValueHolder)source).Value());
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        // Returning this lets a caller chain the call.
        return this;
    }
}
