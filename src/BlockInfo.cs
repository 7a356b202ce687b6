/// <summary>
/// Plain holder for a block's signed rank and depth and its unsigned start, end, position and
/// capacity, each read and written through a getter and a setter overload of the same name, with no
/// checks between them, so nothing here keeps position between start and end or within capacity.
/// </summary>
internal sealed class BlockInfo {
    private int rank;
    private int depth;

    private uint start;
    private uint end;
    private uint position;

    private uint capacity;

    public int Rank() { return this.rank; }

    public void Rank(int value) { this.rank = value; }

    public int Depth() { return this.depth; }

    public void Depth(int value) { this.depth = value; }

    public uint Start() { return this.start; }

    public void Start(uint value) { this.start = value; }

    public uint End() { return this.end; }

    public void End(uint value) { this.end = value; }

    public uint Position() { return this.position; }

    public void Position(uint value) { this.position = value; }

    public uint Capacity() { return this.capacity; }

    public void Capacity(uint value) { this.capacity = value; }
}
