/*
 * Forwards every operation to a runtime obtained from AppHost. Each method packs its arguments
 * into an object array, passes it with a fixed string identifier and AppHost.GetModule() to the
 * runtime, and casts the returned value to its declared type. Instance methods put this first, so
 * the runtime receives the dispatcher along with the caller's values. The static
 * Decode_IN_1D_OUT_STRING passes only its byte array. The constructor runs Initialize before any
 * other call can be made.
 */
using System.Security.Cryptography;

internal sealed class DynamicDispatcher
{
    private byte[] PERMUTE_STEP_b;
    private byte[,] PERMUTE_KEY_b;
    private byte[] KSA_KEY_b;

   

    public DynamicDispatcher()
    {
        // Initialize goes through Execute rather than Invoke and returns nothing. It runs on every
        // new instance and can be called again later.
        Initialize();
    }

    #region "INITIALIZE"
    public void Initialize()
    {
        object[] args = new object[] { this };
        // Each identifier string, including its escaped backslashes and quotes, must stay exactly
        // as written, because it selects what the runtime runs.
        AppHost.GetRuntime().Execute(AppHost.GetModule(), "oteVc_ns5?", args);
    }
    #endregion

    #region "ProcessText"
    public string ProcessText(string strRescueKeyEncrypted)
    {
        object[] args = new object[] { this, strRescueKeyEncrypted };
        // If the runtime returns another type, this cast throws InvalidCastException; a null
        // result comes back as null.
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), ")8X;1_ns5?", args);
    }

    #endregion

    #region "PERMUTE_INIT_KEY"
   
    /// <summary>
    /// The runtime receives values by position: this at index 0 and the integer array at index 1.
    /// </summary>
    private int[] PERMUTE_INIT_KEY(int[] iEE)
    {
        object[] args = new object[] { this, iEE };
        return (int[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "n\\N2__ns5D", args);
    }

    #endregion

    #region "PERMUTE_INIT_KEY_2D"

    private int[] PERMUTE_INIT_KEY_2D(int[] iJ2)
    {
        object[] args = new object[] { this, iJ2 };
        return (int[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "I_j\"A_ns5D", args);
    }

    #endregion

    #region "PERMUTE_INIT_STEP"

    private int[] PERMUTE_INIT_STEP(int[] fff)
    {
        object[] args = new object[] { this, fff };
        return (int[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "T>ALb_ns5E", args);
    }

    #endregion

    #region "SplitBytes"

    public object[] SplitBytes(byte[] bKA)
    {
        object[] args = new object[] { this, bKA };
        return (object[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "nA3)^_ns5F", args);
    }

    #endregion

    #region "ElementAt_byte"
    private string ElementAt_byte(string strIS)
    {
        object[] args = new object[] { this, strIS };
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "g;1bH_ns5@", args);
    }
    #endregion

    #region "ElementAt_brkby"
    private string ElementAt_brkby(string strTI)
    {
        object[] args = new object[] { this, strTI };
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "@DTq$_ns5@", args);
    }
    #endregion

    #region "ElementAt_cp1252"
    private string ElementAt_cp1252(string strCP1252Text)
    {
        object[] args = new object[] { this, strCP1252Text };
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "Bu.d,_ns5C", args);
    }
    #endregion

    #region "Share_Material_Return"

    private string Share_Material_Return(string strText, byte[] CP1252Byte, int iTextLength)
    {
        object[] args = new object[] { this, strText, CP1252Byte, iTextLength };
        // The arguments go in the order instance, text, byte array, length, so reordering the
        // parameters means changing the array to match.
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "=M_tp_ns5J", args);
    }

    #endregion

    #region "APPLY_ASC_II_ROT13"
    private byte[] APPLY_ASC_II_ROT13(byte[] bKA, object[] JU)
    {
        object[] args = new object[] { this, bKA, JU };
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "+2Pq7_ns5O", args);
    }
    #endregion

    #region "K_PERMUTE_INITIAL"
    private byte[] K_PERMUTE_INITIAL(byte[] bBS, byte[] bPS)
    {
        object[] args = new object[] { this, bBS, bPS };
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), ":r1,h_ns5R", args);
    }
    #endregion


    #region "K_PROCEDURE_SHUFFLE"
    private byte[] K_PROCEDURE_SHUFFLE(byte[] bSM, int iStart, int iStep)
    {
        object[] args = new object[] { this, bSM, iStart, iStep };
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), ";T6Vn_ns5\\", args);

    }
    #endregion

    #region "APPLY_BINARY_ROT13"

    private byte[] APPLY_BINARY_ROT13(byte[] bKA, int iK)
    {
        object[] args = new object[] { this, bKA, iK };
        return (byte[])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "U;b*i_ns5^", args);
    }

    #endregion

    #region "K_PROCEDURE_KSA"

    
    private int[,] K_PROCEDURE_KSA(int[,] i2D, int iKeyDirect)
    {
        object[] args = new object[] { this, i2D, iKeyDirect };
        // Value-type arguments such as iKeyDirect are boxed into the array, while the
        // two-dimensional array is passed by reference.
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "Yf4T\"_ns5`", args);
    }
    #endregion

    #region "K_PROCEDURE_CONTASH"
   

    private int[,] K_PROCEDURE_CONTASH(int[,] i2D, int iK)
    {
        object[] args = new object[] { this, i2D, iK };
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "A];X,_ns5b", args);
    }

    #endregion

    #region "K_PROCEDURE_INIT_KEY_SHUFFLE"

    
    private int[,] K_PROCEDURE_INIT_KEY_SHUFFLE(int[,] i2D, int iK)
    {
        object[] args = new object[] { this, i2D, iK };
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "#fXd$_ns5f", args);
    }

    #endregion

    #region "K_PROCEDURE_BlockSwap_PI"
    private int[,] K_PROCEDURE_Swap_PI(int[,] i2D, object[] ooA, int iLocOffset, int iStep)
    {
        object[] args = new object[] { this, i2D, ooA, iLocOffset, iStep };
        return (int[,])AppHost.GetRuntime().Invoke(AppHost.GetModule(), "ji,3W_ns5i", args);
    }
    #endregion

    #region "Decode_IN_1D_OUT_STRING"
    private static string Decode_IN_1D_OUT_STRING(byte[] bKA)
    {
        object[] args = new object[] { bKA };
        // No instance is passed here, unlike every other method in the class, because this one is
        // static.
        return (string)AppHost.GetRuntime().Invoke(AppHost.GetModule(), "kJbEY_ns5l", args);
    }
    #endregion
}
