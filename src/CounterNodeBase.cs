/// <summary>
/// Base of the node cells (a counter, a held state); the kind code is given by the subclass.
/// </summary>
internal abstract class CounterNodeBase : ValueBase
{
    protected CounterNodeBase(int kind)
        : base(kind)
    {
    }
}
