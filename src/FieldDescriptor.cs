/// <summary>
/// Wraps an int id that can be changed and a byte tag fixed at construction; equality, the == and
/// != operators, hashing and the string form all depend on the id alone.
/// </summary>
internal struct FieldDescriptor
{
    private int value;
    private readonly byte tag;

    public FieldDescriptor(int id, byte fKey)
    {
        value = id;
        tag = fKey;
    }

    [ADataField]
    public int GetValue()
    {
        return value;
    }

    public void SetValue(int id)
    {
        value = id;
    }

    [ADataField]
    public byte GetTag()
    {
        return tag;
    }

    public override bool Equals(object obj)
    {
        if (obj is FieldDescriptor)
        {
            var objTr = (FieldDescriptor)obj;
            return IsEqualTo(objTr);
        }
        return false;
    }

    public bool IsEqualTo(FieldDescriptor objTr)
    {
        // The tag is not compared, so new FieldDescriptor(5, 1) equals new FieldDescriptor(5, 2).
        return objTr.GetValue() == GetValue();
    }

    public static bool operator ==(FieldDescriptor tr1, FieldDescriptor tr2)
    {
        return tr1.IsEqualTo(tr2);
    }

    public static bool operator !=(FieldDescriptor tr1, FieldDescriptor tr2)
    {
        return !(tr1 == tr2);
    }

    public override int GetHashCode()
    {
        // Hashing only the id keeps equal descriptors in the same hash bucket.
        return GetValue().GetHashCode();
    }

    public override string ToString()
    {
        return GetValue().ToString();
    }
}
