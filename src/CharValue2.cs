using System;

internal sealed class CharValue2 : ValueBase
{
    private char _value;
    public CharValue2() : base(6)
    {
    }
    public char GetValue()
    {
        return this._value;
    }
    public void SetValue(char value)
    {
        this._value = value;
    }
    public override object GetObjectValue()
    {
        return GetValue();
    }
    public override void SetObjectValue(object value)
    {
        SetValue(Convert.ToChar(value));
    }
    public override ValueBase CopyFrom(ValueBase f)
    {
        this.SetTag(f.GetTag());
        switch (f.GetKind())
        {
            case 15:
                {
                    this.SetValue(Convert.ToChar(((ByteValue)f).GetValue()));
                    break;
                }
            case 1:
                {
                    this.SetValue((char)(((CharValue)f).GetValue()));
                    break;
                }
            case 13:
                {
                    this.SetValue((char)(((LongValue)f).GetValue()));
                    break;
                }
            case 26:
                {
                    this.SetValue((char)(((FlagValue)f).GetValue()));
                    break;
                }
            case 3:
                {
                    this.SetValue((char)(((Int64Holder)f).GetValue()));
                    break;
                }
            case 14:
                {
                    this.SetValue((char)(((UnsignedLongValue)f).GetValue()));
                    break;
                }
            case 16:
                {
                    this.SetValue((char)(((DoubleValue2)f).GetValue()));
                    break;
                }
            case 0:
                {
                    IntPtr intPtr = ((IntPtrVariant)f).NativeValue();
                    this.SetValue((char)intPtr.ToInt32());
                    break;
                }
            case 20:
                {
                    UIntPtr uIntPtr = ((NativeUIntValue)f).GetValue();
                    this.SetValue((char)uIntPtr.ToUInt32());
                    break;
                }
            case 7:
                {
                    this.SetValue(Convert.ToChar(((ValueHolder)f).Value()));
                    break;
                }
            case 17:
                {
                    this.SetValue((char)(((FloatValue2)f).GetValue()));
                    break;
                }
            case 12:
                {
                    this.SetValue((char)(((Int32Holder)f).GetValue()));
                    break;
                }
            case 6:
                {
                    this.SetValue(((CharValue2)f).GetValue());
                    break;
                }
            case 19:
                {
                    this.SetValue(Convert.ToChar(((ConvertibleHolder)f).GetValue()));
                    break;
                }
            default:
                {
                    throw new ArgumentOutOfRangeException();
                }
        }
        return this;
    }
    public override ValueBase Clone()
    {
        CharValue2 xor = new CharValue2();
        xor.SetValue(this._value);
        xor.SetTag(this.GetTag());
        return xor;
    }
}
