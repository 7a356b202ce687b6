internal sealed class ValueHolder : ValueBase
{
	private object _value;

	public ValueHolder()
		: base(7)
	{
	}

	public object Value()
	{
		return _value;
	}

	public void Value(object value)
	{
		_value = value;
	}

	public override object __nfc653cb15d6422ceaad57ac9()
	{
		return Value();
	}

	public override void __nfc653cb15d6422ceaad57ac9(object value)
	{
		Value(value);
	}

	public override ValueBase __nfc653cb15d6422ceaad57ac9(ValueBase source)
	{
		// Copies the kind before the value; the value itself is shared by reference, not
		// deep-copied, so both nodes then hold the same object.
		gyg(source.aupx());
		Value(source.__nfc653cb15d6422ceaad57ac9());
		return this;
	}

	public override ValueBase Clone()
	{
		// The clone keeps this node's kind rather than the constructor's 7.
		ValueHolder copy = new ValueHolder();
		copy.Value(_value);
		copy.gyg(aupx());
		return copy;
	}
}
