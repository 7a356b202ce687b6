/*
 * Holds the key settings for a symmetric cipher: either a text key with an optional salt or a raw
 * key byte array, with a default key size of 256 and zero padding. It exposes setters plus encrypt
 * and decrypt methods. None of these methods works on the fields directly. Each packs the instance
 * and its arguments into an object array, passes it with a fixed name to an action or function of
 * AppHost's runtime module, and casts the result to a string or byte array, so that runtime entry
 * decides what each operation does.
 */
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Cryptography;
using System.Data.SQLite;
using Npgsql;

internal sealed class SymmetricCipher
{
	#region Variable declaration ...

	private bool useSalt;
	private bool useKeyBytes;
	private byte[] keyBytes;
	private string keyText = string.Empty;
	private string saltText = string.Empty;
	private int keySize = 256;
	private System.Security.Cryptography.PaddingMode paddingMode = System.Security.Cryptography.PaddingMode.Zeros;
	private string defaultKey = StringTable.ains(1115251521);

	/// <summary>
	/// Leaves the key text empty and keyBytes null; the other constructors differ only in which key
	/// source they fill and whether useSalt is set.
	/// </summary>
	public SymmetricCipher()
	{
		this.useSalt = false;
	}

	public SymmetricCipher(string keyValue)
	{
		this.keyText = keyValue;
		this.useSalt = false;
	}

	/// <summary>
	/// The only constructor that sets useKeyBytes; the array reference is stored as given.
	/// </summary>
	public SymmetricCipher(byte[] keyValue)
	{
		this.keyBytes = keyValue;
		this.useSalt = false;
		this.useKeyBytes = true;
	}

	/// <summary>
	/// The only constructor that turns on useSalt.
	/// </summary>
	public SymmetricCipher(string keyValue, string saltValue)
	{
		this.keyText = keyValue;
		this.saltText = saltValue;
		this.useSalt = true;
	}

	#endregion

	#region Property codes ...

	/// <summary>
	/// The padding value is boxed with the instance and passed to the runtime action; the
	/// paddingMode field is not assigned here.
	/// </summary>
	public void SetPaddingMode(System.Security.Cryptography.PaddingMode value)
	{
		object[] paramsArray = new object[2] { this, value };
		AppHost.GetRuntime().InvokeAction(AppHost.GetModule(), "boz", paramsArray);
	}

	/// <summary>The key text, as SetKeyText sets it; SetupForm passes the key setting here.</summary>
	public void SetPaddingMode(string value)
	{
		this.SetKeyText(value);
	}

	public void SetKeyText(string value)
	{
		object[] paramsArray = new object[2] { this, value };
		AppHost.GetRuntime().InvokeAction(AppHost.GetModule(), "box", paramsArray);
	}

	public void SetKeySizeValue(int value)
	{
		object[] paramsArray = new object[2] { this, value };
		AppHost.GetRuntime().InvokeAction(AppHost.GetModule(), "boy", paramsArray);
	}

	public void SetInputText(string value)
	{
		object[] paramsArray = new object[2] { this, value };
		AppHost.GetRuntime().InvokeAction(AppHost.GetModule(), "boa", paramsArray);
	}

	#endregion

	#region Function codes ...

	/// <summary>
	/// The runtime's result is cast to string, so a non-string result throws InvalidCastException
	/// and a null result is returned as null.
	/// </summary>
	public string EncryptText(string textContent, bool encryptMode)
	{
		object[] paramsArray = new object[3] { this, textContent, encryptMode };
		return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "(<=D4_ns6a", paramsArray);
	}

	private string EncryptCore(string textContent, bool encryptMode)
	{
		object[] paramsArray = new object[3] { this, textContent, encryptMode };
		return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "d`9>F_ns6i", paramsArray);
	}

	public string DecryptText(string textContent, bool encryptMode)
	{
		object[] paramsArray = new object[3] { this, textContent, encryptMode };
		return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "U;t6k_ns6l", paramsArray);
	}

	private string DecryptCore(string textContent, bool encryptMode)
	{
		object[] paramsArray = new object[3] { this, textContent, encryptMode };
		return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "s2W*s_ns6n", paramsArray);
	}

	/// <summary>
	/// Passes the source bytes and salt along with the instance and returns the runtime's result
	/// cast to a byte array.
	/// </summary>
	private byte[] DeriveKeyBytes(byte[] sourceBytes, byte[] salt)
	{
		object[] paramsArray = new object[3] { this, sourceBytes, salt };
		return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "[)^/(_ns6r", paramsArray);
	}

	private byte[] CopyBytes(byte[] sourceBytes, int startIndex, int size)
	{
		object[] paramsArray = new object[4] { this, sourceBytes, startIndex, size };
		return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "<l`1t_ns6s", paramsArray);
	}

	private string EncodeBytes(byte[] sourceBytes)
	{
		object[] paramsArray = new object[2] { this, sourceBytes };
		return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "J]GaJ_ns6t", paramsArray);
	}

	private byte[] DecodeText(string sourceString)
	{
		object[] paramsArray = new object[2] { this, sourceString };
		return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "I`KFG_ns6t", paramsArray);
	}

	#endregion
}
