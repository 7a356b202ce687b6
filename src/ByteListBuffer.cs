/*
 * Stores bytes in a growable list. Each byte passes through EncodeByte on write and DecodeByte on
 * read, together with its index, so the stored value can differ from the one read back.
 */
using System;
using System.Collections.Generic;

partial class ByteListBuffer : BaseStream, IDisposable
{
    private List<byte> data = new List<byte>();

    public int Count
    {
        get
        {
            return data.Count;
        }
    }

    public void Clear()
    {
        data.Clear();
    }

    public BaseStream duplicate()
    {
        return new ByteListBuffer();
    }

    public void Dispose()
    {
        Clear();

        data = null;
    }

    public void ReadAt(int index, out byte value)
    {
        value = DecodeByte(data[index], index);
    }

    public void WriteAt(int index, ref byte value)
    {
        int count = data.Count;
        // Writing past the end appends an encoded zero for each missing position first. On a
        // 3-byte list, writing index 5 adds zeros at 3 and 4, then the value at 5.
        while (true)
        {
            if (count > index)
            {
                data[index] = EncodeByte(value, index);
                break;
            }
            else if (count == index)
            {
                data.Add(EncodeByte(value, count));
                break;
            }
            else
            {
                data.Add(EncodeByte(0, count));
            }
            count++;
        }
    }
}
