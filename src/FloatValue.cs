/*
 * Holds a single float behind the ValueBase interface and registers kind code 22 with the base.
 * Values come in through SetFloat, SetObjectValue or CopyFrom. CopyFrom casts the source to the
 * concrete class for its kind and converts that value to float. Clone returns a separate holder
 * with the same value and tag.
 */
using System;

internal sealed class FloatValue : ValueBase
{
    /// <summary>
    /// Kind 22 is the code CopyFrom checks to recognise another FloatValue.
    /// </summary>
    public FloatValue() : base(22)
    {
    }

    public float GetFloat()
    {
        return value;
    }

    public void SetFloat(float n)
    {
        value = n;
    }

    private float value;

    public override object GetObjectValue()
    {
        return GetFloat();
    }

    public override void SetObjectValue(object value)
    {
        // Convert.ToSingle takes any IConvertible: null gives 0, and a non-numeric string or an
        // object it cannot convert throws.
        SetFloat(Convert.ToSingle(value));
    }

    public override ValueBase Clone()
    {
        var n = new FloatValue();
        n.SetFloat(value);
        n.SetTag(GetTag());
        return n;
    }

    public override ValueBase CopyFrom(ValueBase w)
    {
        // The tag is copied before the kind is checked, so a source that is then rejected has
        // already overwritten this holder's tag.
        this.SetTag(w.GetTag());
        switch (w.GetKind())
        {
            case 22:
                {
                    SetFloat(((FloatValue)w).GetFloat());
                    break;
                }
            case 12:
                {
                    SetFloat(((Int32Holder)w).GetValue());
                    break;
                }
            case 26:
                {
                    SetFloat(((FlagValue)w).GetValue());
                    break;
                }
            case 1:
                {
                    SetFloat(((CharValue)w).GetValue());
                    break;
                }
            case 13:
                {
                    SetFloat(((LongValue)w).GetValue());
                    break;
                }
            case 17:
                {
                    SetFloat(((FloatValue2)w).GetValue());
                    break;
                }
            case 16:
                {
                    // A double outside the float range becomes positive or negative infinity here;
                    // any other value rounds to the nearest float.
                    SetFloat((float)((DoubleValue2)w).GetValue());
                    break;
                }
            case 3:
                {
                    SetFloat(((Int64Holder)w).GetValue());
                    break;
                }
            case 14:
                {
                    SetFloat(((UnsignedLongValue)w).GetValue());
                    break;
                }
            case 8:
                {
                    SetFloat((float)((DoubleValue)w).GetValue());
                    break;
                }
            case 19:
                {
                    // Conversion goes through Convert.ToSingle, so this source's value must be
                    // convertible or the call throws.
                    SetFloat(Convert.ToSingle(((ConvertibleHolder)w).GetValue()));
                    break;
                }
            case 7:
                {
                    SetFloat((float)((ValueHolder)w).Value());
                    break;
                }
            default:
                {
                    // Any kind without a case above lands here, after the tag has already been
                    // taken over.
                    throw new ArgumentOutOfRangeException();
                }
        }
        return this;
    }
}
