using System;

/// <summary>
/// A counter value whose kind code is 23, passed to the base constructor.
/// </summary>
internal sealed class CounterNode : CounterNodeBase
{
  private int counterValue;

  public CounterNode()
    : base(23)
  {
  }

  public int GetValue()
  {
    return this.counterValue;
  }

  public void SetValue(int Value)
  {
    this.counterValue = Value;
  }

  /// <summary>
  /// The tag is copied before the kind check, so a source of another kind still changes this tag
  /// before the exception. A source of kind 23 is assumed to be a CounterNode; the cast throws
  /// otherwise.
  /// </summary>
  public override ValueBase CopyFrom(ValueBase other)
  {
    this.SetTag(other.GetTag());
    if (other.GetKind() != 23)
      throw new ArgumentOutOfRangeException();
    this.SetValue(((CounterNode) other).GetValue());
    return (ValueBase) this;
  }

  /// <summary>
  /// Copies both the value and the tag into a new node, so changing the clone leaves this one
  /// unchanged.
  /// </summary>
  public override ValueBase Clone()
  {
    CounterNode node = new CounterNode();
    node.SetValue(this.counterValue);
    node.SetTag(this.GetTag());
    return (ValueBase) node;
  }
}
