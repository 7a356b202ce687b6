/*
 * Node that passes 2 to its base constructor and holds one ValueBase reference alongside its tag.
 * CopyFrom and Clone both copy the tag and the reference itself, so the copy shares the same value
 * object.
 */
using System;

internal sealed class StateSnapshot : CounterNodeBase
{
    private ValueBase value;

    public StateSnapshot()
        : base(2)
    {
    }

    public ValueBase GetValue()
    {
        return value;
    }

    public void SetValue(ValueBase value)
    {
        this.value = value;
    }

    public override ValueBase CopyFrom(ValueBase source)
    {
        this.SetTag(source.GetTag());
        // Only a source whose kind is 2 is accepted and cast to StateSnapshot. The tag has already
        // been copied before any other kind throws.
        if (source.GetKind() == 2)
        {
            SetValue(((StateSnapshot)source).GetValue());
        }
        else
        {
            throw new ArgumentOutOfRangeException();
        }
        return this;
    }

    public override ValueBase Clone()
    {
        StateSnapshot copy = new StateSnapshot();
        copy.SetValue(GetValue());
        copy.SetTag(GetTag());
        return copy;
    }
}
