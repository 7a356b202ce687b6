internal sealed class NodeDefinition : RecordBase
{
    private byte flags;
    private FieldDescriptor2 head;
    private string label;
    private FieldDescriptor2 tail;
    private FieldDescriptor2[] items = new FieldDescriptor2[0];
    private FieldDescriptor2[] extraItems = new FieldDescriptor2[0];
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

    public bool HasFirstFlag()
    {
        return (GetFlags() & (byte)0x01) != (byte)0x00;
    }

    public bool HasSecondFlag()
    {
        return (GetFlags() & (byte)0x02) != (byte)0x00;
    }

    public FieldDescriptor2 GetHead()
    {
        return head;
    }

    public void SetHead(FieldDescriptor2 value)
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

    public FieldDescriptor2[] GetItems()
    {
        return items;
    }

    public void SetItems(FieldDescriptor2[] value)
    {
        items = value;
    }

    public FieldDescriptor2[] GetExtraItems()
    {
        return extraItems;
    }

    public void SetExtraItems(FieldDescriptor2[] value)
    {
        extraItems = value;
    }

    public FieldDescriptor2 GetTail()
    {
        return tail;
    }

    public void SetTail(FieldDescriptor2 value)
    {
        tail = value;
    }
    public override byte GetKind()
    {
        return 0;
    }
}
