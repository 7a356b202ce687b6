/// <summary>
/// Holds one record of kind 0: a flags byte whose two lowest bits are tested separately, a label,
/// head and tail descriptors, and two descriptor arrays that start empty rather than null. Every
/// member is a plain getter or setter over its private field, with no validation or copying.
/// </summary>
internal sealed class NodeDefinition : RecordBase
{
    private byte flags;
    private FieldDescriptor head;
    private string label;
    private FieldDescriptor tail;
    private FieldDescriptor[] items = new FieldDescriptor[0];
    private FieldDescriptor[] extraItems = new FieldDescriptor[0];
    public NodeDefinition()
    {
    }

    public byte GetFlags()
    {
        return flags;
    }

    public void SetFlags(byte value)
    {
        flags = value;
    }

    /// <summary>
    /// Tests bit 0x01 only; for flags 0x03 both this and HasSecondFlag return true, while for 0x02
    /// only HasSecondFlag does.
    /// </summary>
    public bool HasFirstFlag()
    {
        return (GetFlags() & (byte)0x01) != (byte)0x00;
    }

    public bool HasSecondFlag()
    {
        return (GetFlags() & (byte)0x02) != (byte)0x00;
    }

    public FieldDescriptor GetHead()
    {
        return head;
    }

    public void SetHead(FieldDescriptor value)
    {
        head = value;
    }

    public string GetLabel()
    {
        return label;
    }

    public void SetLabel(string value)
    {
        label = value;
    }

    public FieldDescriptor[] GetItems()
    {
        return items;
    }

    public void SetItems(FieldDescriptor[] value)
    {
        items = value;
    }

    public FieldDescriptor[] GetExtraItems()
    {
        return extraItems;
    }

    public void SetExtraItems(FieldDescriptor[] value)
    {
        extraItems = value;
    }

    public FieldDescriptor GetTail()
    {
        return tail;
    }

    public void SetTail(FieldDescriptor value)
    {
        tail = value;
    }
    public override byte GetKind()
    {
        return 0;
    }
}
