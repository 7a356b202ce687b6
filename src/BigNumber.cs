/// <summary>
/// An arbitrary-size signed integer, as the program's RSA code uses it.
/// </summary>
public class BigNumber
{
}
