/// <summary>
/// An RSA key: the modulus and one exponent (the private one when isPrivate is set).
/// </summary>
internal sealed class CipherParameters
{
    private readonly bool isPrivate;
    private readonly BigNumber modulus;
    private readonly BigNumber exponent;

    public CipherParameters(bool isPrivate, BigNumber modulus, BigNumber exponent)
    {
        this.isPrivate = isPrivate;
        this.modulus = modulus;
        this.exponent = exponent;
    }

    /// <summary>
    /// The modulus.
    /// </summary>
    public BigNumber GetModulus()
    {
        return modulus;
    }

    /// <summary>
    /// The exponent.
    /// </summary>
    public BigNumber GetExponent()
    {
        return exponent;
    }
}
