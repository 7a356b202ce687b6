/*
 * Decodes Ascii85 text into bytes. Each group of five characters from '!' to 'u' is read as a
 * base-85 number, accumulated in tuple with the Powers weights, and written by PushTuple as four
 * big-endian bytes. A 'z' at a group boundary stands for four zero bytes, and a final short group
 * is padded with 'u' digits before its extra bytes are stripped.
 */
using System;
using System.Linq;

/// <summary>
/// Base85.
/// </summary>
internal static class Ascii85Decoder
{
    private static readonly uint[] Powers = { 85 * 85 * 85 * 85, 85 * 85 * 85, 85 * 85, 85, 1 };

    public static byte[] DecodeAscii85(string input)
    {
        if (input == null)
            throw new Exception();

        using (System.IO.MemoryStream ms = new System.IO.MemoryStream((input.Length * 4) / 5))
        {
            int count = 0;
            uint tuple = 0;
            foreach (char c in input)
            {
                if (c == 'z' && count == 0)
                {
                    PushTuple(ms, tuple, 0);
                    continue;
                }

                if (c < 33 || c > 117) // Base85 consists of 33 (char(33)='!') characters and ends at u (char(117)='u') 
                    throw new Exception();
                // checked makes any five-digit group above uint.MaxValue throw OverflowException.
                // For example, "uuuuu" is 85^5 - 1 = 4437053124, which is above 4294967295.
                tuple = checked((uint)(tuple + (Powers[count] * (c - 33)))); // Subtract 33, since Base85 begins with char(33)
                count++;

                if (count == 5)
                {
                    PushTuple(ms, tuple, 0);
                    count = 0;
                    tuple = 0;
                }
            }

            // A single leftover character carries fewer than eight bits, so it is rejected. With
            // count 3, two 'u' digits are added and strip 2 keeps two bytes.
            if (count == 1)
                throw new Exception();
            if (count > 1)
            {
                for (int i = count; i < 5; i++)
                    tuple = checked((uint)(tuple + 84 * Powers[i])); // Fill up base85 with u's (char(117))                                    

                PushTuple(ms, tuple, 5 - count);
            }

            return ms.ToArray();
        }

    }

    /// <summary>
    /// strip drops that many low-order bytes, so 4 - strip bytes are written, high byte first.
    /// </summary>
    private static void PushTuple(System.IO.Stream s, uint tuple, int strip)
    {
        s.WriteByte((byte)(tuple >> 24));
        if (strip == 3)
            return;

        s.WriteByte((byte)(tuple >> 16));
        if (strip == 2)
            return;

        s.WriteByte((byte)(tuple >> 8));
        if (strip == 1)
            return;

        s.WriteByte((byte)tuple);
    }
}
