using System;
using System.IO.Ports;

/// <summary>
/// The customer display on a serial port: the port settings the local database holds, the signed-in
/// operator, and the two lines (a text and an amount) that the cash windows show the customer. When
/// no port is set the calls show nothing.
/// </summary>
internal static class AuditLog
{
    /// <summary>The width of a display line.</summary>
    private const int LineWidth = 20;

    private static SerialPort port;

    public static string ComKey = string.Empty;
    public static string ComOutlet = string.Empty;
    public static string ComSpeed = string.Empty;
    public static Parity ComParity = Parity.None;
    public static string ComName = string.Empty;
    public static string ComBaudRate = string.Empty;
    public static string ComDataBits = string.Empty;
    public static string ComBitsPerSec = string.Empty;
    public static string ComStopBits = string.Empty;
    public static bool ComFlowControl;

    public static string Op_Kod = string.Empty;
    public static string Op_Pin = string.Empty;
    public static string Op_Name = string.Empty;
    public static string Op_PinPos = string.Empty;
    public static string Op_NameOrg = string.Empty;
    public static string Op_AdrOrg = string.Empty;
    public static string Op_TelOrg = string.Empty;
    public static int Op_ScriptCheck;

    /// <summary>Opens the display's port and shows the two texts.</summary>
    public static void Begin(string first, string second)
    {
        if (port == null && !string.IsNullOrEmpty(ComName))
        {
            int baudRate;
            int dataBits;
            port = new SerialPort(ComName, int.TryParse(ComBaudRate, out baudRate) ? baudRate : 9600, ComParity,
                int.TryParse(ComDataBits, out dataBits) ? dataBits : 8, ComStopBits == "2" ? StopBits.Two : StopBits.One);
            port.Handshake = ComFlowControl ? Handshake.RequestToSend : Handshake.None;
            port.Open();
        }
        Write(first, second);
    }

    /// <summary>Shows the text on the first line and the amount right-aligned on the second.</summary>
    public static void Write(string text, string amount)
    {
        if (port == null || !port.IsOpen)
        {
            return;
        }
        string first = (text ?? string.Empty).PadRight(LineWidth).Substring(0, LineWidth);
        string second = (amount ?? string.Empty).PadLeft(LineWidth);
        port.Write("\f" + first + second.Substring(second.Length - LineWidth));
    }

    public static void Notify(string text, string amount) { Write(text, amount); }

    /// <summary>Clears the display.</summary>
    public static void Clear()
    {
        if (port != null && port.IsOpen)
        {
            port.Write("\f");
        }
    }

    public static void Reset() { Clear(); }

    /// <summary>Clears the display and closes its port.</summary>
    public static void Close()
    {
        if (port != null)
        {
            Clear();
            port.Close();
            port = null;
        }
    }
}
