/*
 * Compares a caller-supplied hash with bytes computed from a value, a salt and a shared public-key
 * cipher, and also derives a hash from a list of serialized objects. VerifyWithKey first checks
 * the input for nulls in a way the caller picks, then builds the cipher if needed and compares the
 * bytes. The cipher and its initialized flag are static state, created once under syncRoot on the
 * first verification that gets that far. HashObjects does not use the cipher.
 */
using System;
using System.Collections;
using System.IO;

internal static class CryptoHelper2
{
    // Fields
    private static CipherBlockMode cipher;
    private static bool initialized;
    /// <summary>
    /// Exponent 65537 is paired with the modulus bytes when EnsureInitialized builds the cipher
    /// parameters.
    /// </summary>
    private static readonly BigNumber publicExponent = BigNumber.FromUInt64(65537ul);
    private static readonly byte[] modulus = GetModulus();
    private static readonly object syncRoot = new object();

    // Methods
    private static void EnsureInitialized()
    {
        // The outer test skips the lock once the cipher exists, and the inner test stops a thread
        // that waited on the lock from building it a second time. initialized is set only after
        // cipher is assigned.
        if (!initialized)
        {
            lock (syncRoot)
            {
                if (!initialized)
                {
                    BigNumber modulusNumber = new BigNumber(1, modulus);
                    CipherParameters parameters = new CipherParameters(false, modulusNumber, publicExponent);
                    cipher = new CipherBlockMode(true, parameters, false);
                    initialized = true;
                }
            }
        }
    }

    private static byte[] GetModulus()
    {
        // Public key modulus placeholder
        return new byte[] { 0x00 };
    }

    /// <summary>
    /// A null hash returns false before value is looked at. For a value that is null or holds a
    /// null, nullBehavior 0 returns false, 1 throws ArgumentNullException, 2 throws
    /// NullReferenceException, and any other number throws ArgumentOutOfRangeException. For
    /// example, value new object[] { "a", null } with mode 0 returns false and never builds the
    /// cipher.
    /// </summary>
    public static bool VerifyWithKey(object value, byte[] hash, ulong salt, int nullBehavior)
    {
        if (hash == null)
        {
            return false;
        }
        if (IsNullOrEmptyValue(value))
        {
            switch (nullBehavior)
            {
                case 1:
                    throw new ArgumentNullException(StringTable.ains(1114673116));
                case 2:
                    throw new NullReferenceException(StringTable.ains(1114673116));
                case 0:
                    return false;
            }
            throw new ArgumentOutOfRangeException(StringTable.ains(1114673096));
        }
        EnsureInitialized();

        byte[] computed = Serializer.ays(value, salt, cipher, null);
        return BytesEqual(hash, computed);

    }

    /// <summary>
    /// Arrays of different lengths are unequal. Otherwise the bytes are compared in order and the
    /// method returns at the first difference. Both arrays must be non-null.
    /// </summary>
    private static bool BytesEqual(byte[] buffer1, byte[] buffer2)
    {
        if (buffer1.Length != buffer2.Length)
        {
            return false;
        }
        for (int i = 0; i < buffer1.Length; i++)
        {
            if (buffer1[i] != buffer2[i])
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Each element is serialized in array order and appended to one buffer, so reordering the
    /// values changes the result. An empty array gives an empty buffer. The salt is cast to long,
    /// so values above long.MaxValue become negative.
    /// </summary>
    public static byte[] HashObjects(object[] values, byte[] hash, ulong salt)
    {
        if (values == null)
        {
            throw new ArgumentNullException(StringTable.ains(1114673151));
        }
        if (hash == null)
        {
            throw new ArgumentNullException(StringTable.ains(1114673130));
        }
        byte[] buffer;
        using (MemoryStream stream = new MemoryStream())
        {
            foreach (object obj2 in values)
            {
                buffer = Serializer.ays(obj2);
                stream.Write(buffer, 0, buffer.Length);
            }
            buffer = stream.ToArray();
        }
        HashVerifier hmac = new HashVerifier(buffer, (long)salt);
        return hmac.afan(hash);
    }

    /// <summary>
    /// Strings are not enumerated even though they are IEnumerable, so "" counts as not null. A
    /// collection counts as null if any element at any depth is null. An empty collection counts as
    /// not null.
    /// </summary>
    internal static bool IsNullOrEmptyValue(object obj2)
    {
        if (obj2 == null)
        {
            return true;
        }
        if (!(obj2 is string))
        {
            IEnumerable enumerable = obj2 as IEnumerable;
            if (enumerable != null)
            {
                foreach (object obj3 in enumerable)
                {
                    if (IsNullOrEmptyValue(obj3))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
}
