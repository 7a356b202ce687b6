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

	public override object GetObjectValue()
	{
		return Value();
	}

	public override void SetObjectValue(object value)
	{
		Value(value);
	}

	public override ValueBase CopyFrom(ValueBase source)
	{
		// Copies the tag before the value; the value itself is shared by reference, not
		// deep-copied, so both nodes then hold the same object.
		SetTag(source.GetTag());
		Value(source.GetObjectValue());
		return this;
	}

	public override ValueBase Clone()
	{
		// The clone keeps this node's tag as well as its value.
		ValueHolder copy = new ValueHolder();
		copy.Value(_value);
		copy.SetTag(GetTag());
		return copy;
	}
}
