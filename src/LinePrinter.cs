using System;
using System.Collections;

/// <summary>
/// Builds the text lines of a receipt for a character printer of a fixed width (ReportBuilder,
/// ReportPrinter, ReceiptForm, ReportForm12, ReportForm21). The callers join GetLines and write
/// them to the printer port; styled lines carry the printer's ESC/POS mode commands.
/// The callers use several names for the same calls; those names are kept below as one-line
/// forwards.
/// </summary>
internal sealed class LinePrinter
{
    public enum LineFlags
    {
        None,
        Left,
        Center,
        Right,
        Double
    }

    public enum LineStyle
    {
        Normal,
        Emphasized,
        Large
    }

    private const char Esc = (char)27;
    private const char Gs = (char)29;

    private readonly int width;
    private readonly ArrayList lines = new ArrayList();

    public LinePrinter(int width)
    {
        this.width = width;
    }

    /// <summary>Starts a new receipt: the lines of the last one are dropped.</summary>
    public void Begin()
    {
        this.lines.Clear();
    }

    public void AddLine(string text, int fontSize)
    {
        this.lines.Add(SizeCommand(fontSize) + text + SizeCommand(0));
    }

    /// <summary>Adds text aligned within the printer width, in the given style and size.</summary>
    public void AddLine(string text, LineFlags flags, LineStyle style, int fontSize)
    {
        int room = (style == LineStyle.Large || fontSize == 2) ? this.width / 2 : this.width;
        string line = Align(text ?? string.Empty, room, flags);
        string on = string.Empty;
        string off = string.Empty;
        if (style == LineStyle.Emphasized)
        {
            on = Esc + "E" + (char)1;
            off = Esc + "E" + (char)0;
        }
        else if (style == LineStyle.Large)
        {
            on = Gs + "!" + (char)0x11;
            off = Gs + "!" + (char)0;
        }
        this.lines.Add(on + SizeCommand(fontSize) + line + SizeCommand(0) + off);
    }

    /// <summary>Adds a rule of the given length ('=' for Double, '-' otherwise).</summary>
    public void AddRule(int length, LineFlags flags, int fontSize)
    {
        string rule = new string(flags == LineFlags.Double ? '=' : '-', Math.Max(0, length));
        this.AddLine(Align(rule, this.width, flags == LineFlags.Right ? LineFlags.Right : LineFlags.Left), fontSize);
    }

    public string BlankLine(int length)
    {
        return new string(' ', Math.Max(0, length));
    }

    /// <summary>The line the third printer type starts with: selects the printer's smaller font.</summary>
    public string PriceGroupLine()
    {
        return Esc + "M" + (char)1;
    }

    /// <summary>Reads a numeric print setting; text that is no number gives 0.</summary>
    public int ParseFontSize(string value)
    {
        int result;
        return int.TryParse((value ?? string.Empty).Trim(), out result) ? result : 0;
    }

    public int ParseTimeMode(string value)
    {
        return this.ParseFontSize(value);
    }

    /// <summary>Cuts the text to the length, or pads it with spaces on the right.</summary>
    public string AlignLeft(string text, int length)
    {
        text = text ?? string.Empty;
        if (length <= 0)
        {
            return string.Empty;
        }
        return text.Length >= length ? text.Substring(0, length) : text.PadRight(length);
    }

    /// <summary>Cuts the text to the length, or pads it with spaces on the left.</summary>
    public string AlignRight(string text, int length)
    {
        text = text ?? string.Empty;
        if (length <= 0)
        {
            return string.Empty;
        }
        return text.Length >= length ? text.Substring(0, length) : text.PadLeft(length);
    }

    public ArrayList GetLines()
    {
        return this.lines;
    }

    public int LineCount()
    {
        return this.lines.Count;
    }

    private string Align(string text, int room, LineFlags flags)
    {
        if (text.Length >= room)
        {
            return text;
        }
        if (flags == LineFlags.Center)
        {
            return new string(' ', (room - text.Length) / 2) + text;
        }
        if (flags == LineFlags.Right)
        {
            return text.PadLeft(room);
        }
        return text;
    }

    private static string SizeCommand(int fontSize)
    {
        if (fontSize == 1)
        {
            return Esc + "!" + (char)0x08;
        }
        if (fontSize == 2)
        {
            return Esc + "!" + (char)0x30;
        }
        return string.Empty;
    }

    // Other names the callers use for the calls above.
    public void Clear() { this.Begin(); }
    public void Line() { this.Begin(); }
    public void omz() { this.Begin(); }
    public void popHeader() { this.Begin(); }
    public void Line(string text, int fontSize) { this.AddLine(text, fontSize); }
    public void omz(string text, int fontSize) { this.AddLine(text, fontSize); }
    public void popHeader(string text, int fontSize) { this.AddLine(text, fontSize); }
    public void popHeader(string text, LineFlags flags, LineStyle style, int fontSize) { this.AddLine(text, flags, style, fontSize); }
    public void AddSeparator(int length, LineFlags flags, int fontSize) { this.AddRule(length, flags, fontSize); }
    public void Line(int length, LineFlags flags, int fontSize) { this.AddRule(length, flags, fontSize); }
    public void omz(int length, LineFlags flags, int fontSize) { this.AddRule(length, flags, fontSize); }
    public void popHeader(int length, LineFlags flags, int fontSize) { this.AddRule(length, flags, fontSize); }
    public string GetBlankLine(int length) { return this.BlankLine(length); }
    public string Line(int length) { return this.BlankLine(length); }
    public string omz(int length) { return this.BlankLine(length); }
    public string popHeader(int length) { return this.BlankLine(length); }
    public string ceateHFU() { return this.PriceGroupLine(); }
    public int popHeader(string value) { return this.ParseFontSize(value); }
    public int createSpaceRight(string value) { return this.ParseTimeMode(value); }
    public string auzl(string text, int length) { return this.AlignLeft(text, length); }
    public string PadRight(string text, int length) { return this.AlignLeft(text, length); }
    public string createSpace(string text, int length) { return this.AlignLeft(text, length); }
    public string ona(string text, int length) { return this.AlignRight(text, length); }
    public string PadLeft(string text, int length) { return this.AlignRight(text, length); }
    public string createSpaceRight(string text, int length) { return this.AlignRight(text, length); }
    public ArrayList auzi() { return this.GetLines(); }
    public ArrayList finalResult() { return this.GetLines(); }
    public int auzh() { return this.LineCount(); }
}
