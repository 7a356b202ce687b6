/*
 * Holds a single ulong as a ValueBase of kind 14, with conversions in from boxed objects and from
 * other ValueBase kinds. SetObjectValue casts known boxed numeric types directly and passes
 * anything else to Convert.ToUInt64, while CopyFrom copies the tag and then converts by the
 * source's kind code. In an unchecked context the casts wrap or truncate silently, whereas the
 * Convert calls throw on negative or too-large input.
 */
using System;

internal sealed class UnsignedLongValue : ValueBase
{
    private ulong data;
    /// <summary>
    /// Kind 14 is the code CopyFrom matches to copy another UnsignedLongValue without conversion.
    /// </summary>
    public UnsignedLongValue() : base(14)
    {
    }

    public ulong GetValue()
    {
        return this.data;
    }

    public void SetValue(ulong value)
    {
        this.data = value;
    }
    public override object GetObjectValue()
    {
        return this.GetValue();
    }

    public override void SetObjectValue(object value)
    {
        {
            // Type tests match the exact boxed type, so a boxed byte, uint or decimal goes to
            // Convert.ToUInt64. For example, a boxed int -1 cast unchecked becomes
            // 18446744073709551615, and a double 3.9 becomes 3.
            if (value is short)
            {
                this.SetValue((ulong)((short)value));
            }
            else if (value is int)
            {
                this.SetValue((ulong)((int)value));
            }
            else if (value is long)
            {
                this.SetValue((ulong)((long)value));
            }
            else if (value is float)
            {
                this.SetValue((ulong)((float)value));
            }
            else if (value is double)
            {
                this.SetValue((ulong)((double)value));
            }
            else
            {
                // Convert.ToUInt64 parses strings and throws OverflowException for negative or
                // out-of-range values, unlike the casts above.
                this.SetValue(Convert.ToUInt64(value));
            }
        }
    }
    public override ValueBase Clone()
    {
        UnsignedLongValue instance = new UnsignedLongValue();
        instance.SetValue(this.data);
        // The clone copies both the value and the tag.
        instance.SetTag(this.GetTag());
        return instance;
    }

    /// <summary>
    /// Copies the tag first, then converts by the source's type code; an unknown code throws
    /// ArgumentOutOfRangeException after the tag has already changed.
    /// </summary>
    public override ValueBase CopyFrom(ValueBase instance)
    {
        base.SetTag(instance.GetTag());
        // Each case casts instance to the class that goes with its kind code; a kind that does not
        // match the instance's actual class throws InvalidCastException.
        switch (instance.GetKind())
        {
            case 15:
                this.SetValue((ulong)Convert.ToByte(((ByteValue)instance).GetValue()));
                break;

            case 12:
                this.SetValue((ulong)((Int32Holder)instance).GetValue());
                break;

            case 26:
                this.SetValue((ulong)((FlagValue)instance).GetValue());
                break;

            case 1:
                this.SetValue((ulong)((CharValue)instance).GetValue());
                break;

            case 17:
                this.SetValue((ulong)((FloatValue2)instance).GetValue());
                break;

            case 16:
                this.SetValue((ulong)((DoubleValue2)instance).GetValue());
                break;

            case 3:
                this.SetValue((ulong)((Int64Holder)instance).GetValue());
                break;

            case 13:
                this.SetValue((ulong)((LongValue)instance).GetValue());
                break;

            case 14:
                this.SetValue(((UnsignedLongValue)instance).GetValue());
                break;

            case 19:
                this.SetValue(Convert.ToUInt64(((ConvertibleHolder)instance).GetValue()));
                break;

            case 7:
                this.SetValue(Convert.ToUInt64(((ValueHolder)instance).Value()));
                break;

            case 0:
                // The native value is widened to long before the cast to ulong.
                this.SetValue((ulong)((long)((IntPtrVariant)instance).NativeValue()));
                break;

            case 20:
                this.SetValue((ulong)((NativeUIntValue)instance).GetValue());
                break;

            case 0x16:
                this.SetValue((ulong)((FloatValue)instance).GetFloat());
                break;

            case 8:
                this.SetValue((ulong)((DoubleValue)instance).GetValue());
                break;

            default:
                throw new ArgumentOutOfRangeException();
        }
        // Returns this instance so the call can be chained.
        return this;
    }
}
