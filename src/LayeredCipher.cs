/// <summary>
/// Builds five symmetric cipher layers from a password and salt, and runs data through them in
/// alternating encrypt and decrypt passes. It also holds little-endian integer helpers and size
/// rounding for derived classes. Both constructors end in the byte-salt one, which draws every
/// layer's key and IV from one KeyByteGenerator in a fixed order. ApplyCipherLayers with encrypt
/// true walks layers 0 to 4 doing encrypt, decrypt, encrypt, decrypt, encrypt. With false it walks
/// 4 to 0 doing the opposite operation at each layer, so undoing a result needs the same password
/// and salt.
/// </summary>
internal abstract class LayeredCipher
{
    /// <summary>
    /// Exactly five layers, set once by the constructor; ApplyCipherLayers counts down from index
    /// 4, so the count is fixed at five.
    /// </summary>
    private readonly System.Security.Cryptography.SymmetricAlgorithm[] layers;

    /// <summary>
    /// The long salt becomes its 8 little-endian bytes, so salt 1 and the array {1,0,0,0,0,0,0,0}
    /// build the same layers.
    /// </summary>
    public LayeredCipher(byte[] password, long salt)
        : this(password, LongToBytes(salt))
    {
    }


    public LayeredCipher(byte[] password, byte[] salt)
    {
        KeyByteGenerator generator = new KeyByteGenerator(password, salt, 1);

        System.Security.Cryptography.SymmetricAlgorithm[] algorithms = new System.Security.Cryptography.SymmetricAlgorithm[5];

        // Requests go key then IV for layer 0, then key then IV for layer 1, and so on up to layer
        // 4. Reversing a result needs the same password, salt and request order.
        for (int index = 0; index < 5; index++)
        {
            KeyedCipher cipher = new KeyedCipher(new System.Security.Cryptography.SymmetricAlgorithm[]{new DefaultSymmetricAlgorithm()});

            // KeySize is in bits, so a 256-bit key asks the generator for 32 bytes; the IV
            // likewise takes one block, for example 16 bytes for a 128-bit block.
            cipher.Key = generator.GetBytes(cipher.KeySize / 8);
            cipher.IV = generator.GetBytes(cipher.GetBlockSize() / 8);

            algorithms[index] = cipher;
        }

        layers = algorithms;
    }

    protected static int RoundUpToMultipleOfFour(int value)
    {
        // Integer division truncates: 5 gives 8/4*4 = 8, 8 stays 8, 0 stays 0. Values within 3 of
        // int.MaxValue wrap negative in the default unchecked context.
        return (value + 3) / 4 * 4;
    }

    public static int AlignWithHeader(int value)
    {
        // Adds 4 extra bytes before rounding: 10 becomes 14, then 16.
        return RoundUpToMultipleOfFour(value + 4);
    }

    protected static byte[] LongToBytes(long value)
    {
        byte[] buffer = new byte[8];
        WriteLong(value, buffer, 0);
        return buffer;
    }

    /// <summary>
    /// Little-endian, lowest byte first: 0x0102 writes 02 01 followed by six zeros. The buffer
    /// needs offset + 8 bytes of room.
    /// </summary>
    protected static void WriteLong(long value, byte[] buffer, int offset)
    {
        buffer[offset] = (byte)value;
        buffer[offset + 1] = (byte)(value >> 8);
        buffer[offset + 2] = (byte)(value >> 16);
        buffer[offset + 3] = (byte)(value >> 24);
        buffer[offset + 4] = (byte)(value >> 32);
        buffer[offset + 5] = (byte)(value >> 40);
        buffer[offset + 6] = (byte)(value >> 48);
        buffer[offset + 7] = (byte)(value >> 56);
    }


    protected static int ReadInt(byte[] buffer, int offset)
    {
        // Little-endian reverse of WriteInt. The top byte shifted by 24 lands in the sign bit, so
        // bytes 00 00 00 80 read as int.MinValue.
        return buffer[offset] | buffer[offset + 1] << 8 | buffer[offset + 2] << 16 | buffer[offset + 3] << 24;
    }


    protected static void WriteInt(int value, byte[] buffer, int offset)
    {
        buffer[offset] = (byte)value;
        buffer[offset + 1] = (byte)(value >> 8);
        buffer[offset + 2] = (byte)(value >> 16);
        buffer[offset + 3] = (byte)(value >> 24);
    }


    protected byte[] ApplyCipherLayers(byte[] data,
                                                        bool encrypt)
    {
        int index;



        System.Security.Cryptography.ICryptoTransform encryptor, decryptor, reverseEncryptor, reverseDecryptor;
        // The parameter picks the direction once; the same variable is then flipped after every
        // layer so the operations alternate inside each loop.
        if (encrypt)
            foreach (System.Security.Cryptography.SymmetricAlgorithm algorithm in layers)
            {
                if (encrypt)
                {
                    encryptor = algorithm.CreateEncryptor();
                    try
                    {
                        // TransformFinalBlock returns a new array, so each layer's output becomes
                        // the next layer's input.
                        data = encryptor.TransformFinalBlock(data, 0,
                                                      data.Length);
                    }
                    finally
                    {
                        if (encryptor != null)
                            encryptor.Dispose();
                    }
                }
                else
                {
                    decryptor = algorithm.CreateDecryptor();
                    try
                    {
                        data = decryptor.TransformFinalBlock(data, 0,
                                                      data.Length);
                    }
                    finally
                    {
                        if (decryptor != null)
                            decryptor.Dispose();
                    }
                }
                encrypt = !encrypt;
            }
        else
            for (index = 4; index >= 0; index--)
            {
                System.Security.Cryptography.SymmetricAlgorithm current =
                  layers[index];
                // Starts by decrypting layer 4, undoing the forward pass's final encrypt, then
                // alternates down to layer 0.
                if (encrypt)
                {
                    reverseEncryptor = current.CreateEncryptor();
                    try
                    {
                        data = reverseEncryptor.TransformFinalBlock(data, 0, data.Length);
                    }
                    finally
                    {
                        if (reverseEncryptor != null)
                            reverseEncryptor.Dispose();
                    }
                }
                else
                {
                    reverseDecryptor = current.CreateDecryptor();
                    try
                    {
                        data = reverseDecryptor.TransformFinalBlock(data, 0, data.Length);
                    }
                    finally
                    {
                        if (reverseDecryptor != null)
                            reverseDecryptor.Dispose();
                    }
                }
                encrypt = !encrypt;
            }
        return data;
    }
}
