using System;
using System.Collections;

/// <summary>
/// Builds the text lines of a receipt or slip for a printer of a fixed number of characters a line:
/// texts padded or cut to a width and aligned, rules, and the list of lines that the printing
/// code sends. Several calls stand under more than one name; each calls the one that does the work.
/// </summary>
public class LinePrinter
{
    public enum LineFlags
    {
        None = 0,
        Left = 1,
        Center = 2,
        Right = 3,
        Double = 4
    }

    public enum LineStyle
    {
        Normal = 0,
        Emphasized = 1,
        Large = 2
    }

    private readonly int width;
    private readonly ArrayList lines = new ArrayList();

    public LinePrinter(int width)
    {
        this.width = width;
    }

    /// <summary>Starts a new document: the lines so far are dropped.</summary>
    public void Begin()
    {
        lines.Clear();
    }

    public void Clear() { Begin(); }
    public void Line() { Begin(); }
    public void popHeader() { Begin(); }

    /// <summary>The text cut or padded with spaces on the right to the width.</summary>
    public string AlignLeft(string text, int size)
    {
        text = text ?? string.Empty;
        return text.Length >= size ? text.Substring(0, Math.Max(0, size)) : text.PadRight(size);
    }

    public string PadRight(string text, int size) { return AlignLeft(text, size); }
    public string createSpace(string text, int size) { return AlignLeft(text, size); }

    /// <summary>The text cut or padded with spaces on the left to the width.</summary>
    public string AlignRight(string text, int size)
    {
        text = text ?? string.Empty;
        return text.Length >= size ? text.Substring(0, Math.Max(0, size)) : text.PadLeft(size);
    }

    public string PadLeft(string text, int size) { return AlignRight(text, size); }
    public string createSpaceRight(string text, int size) { return AlignRight(text, size); }

    /// <summary>The text aligned right over the whole line.</summary>
    public string createSpaceRight(string text) { return AlignRight(text, width); }

    /// <summary>The text centred in the width.</summary>
    public string Center(string text, int size)
    {
        text = text ?? string.Empty;
        if (text.Length >= size)
        {
            return text.Substring(0, Math.Max(0, size));
        }
        return AlignLeft(new string(' ', (size - text.Length) / 2) + text, size);
    }

    /// <summary>A line of spaces of the width.</summary>
    public string BlankLine(int size)
    {
        return new string(' ', Math.Max(0, size));
    }

    public string GetBlankLine(int size) { return BlankLine(size); }
    public string popHeader(int size) { return BlankLine(size); }
    public string Line(int size) { return BlankLine(size); }

    /// <summary>A rule over the whole line.</summary>
    public string PriceGroupLine()
    {
        return new string('-', width);
    }

    public string ceateHFU() { return PriceGroupLine(); }

    /// <summary>Adds the text as a line, left-aligned.</summary>
    public void AddLine(string text, int fontSize)
    {
        AddLine(text, LineFlags.Left, LineStyle.Normal, fontSize);
    }

    public void popHeader(string text, int fontSize) { AddLine(text, fontSize); }
    public void Line(string text, int fontSize) { AddLine(text, fontSize); }

    /// <summary>Adds the text as a line aligned as the flags say (None keeps it as it is).</summary>
    public void AddLine(string text, LineFlags flags, LineStyle style, int fontSize)
    {
        switch (flags)
        {
            case LineFlags.Left:
                lines.Add(AlignLeft(text, width));
                break;
            case LineFlags.Center:
                lines.Add(Center(text, width));
                break;
            case LineFlags.Right:
                lines.Add(AlignRight(text, width));
                break;
            default:
                lines.Add(text ?? string.Empty);
                break;
        }
    }

    public void popHeader(string text, LineFlags flags, LineStyle style, int fontSize) { AddLine(text, flags, style, fontSize); }

    /// <summary>Adds a rule of the width: dashes, or equals signs with Double.</summary>
    public void AddRule(int size, LineFlags flags, int fontSize)
    {
        lines.Add(new string(flags == LineFlags.Double ? '=' : '-', Math.Max(0, size)));
    }

    public void AddSeparator(int size, LineFlags flags, int fontSize) { AddRule(size, flags, fontSize); }
    public void popHeader(int size, LineFlags flags, int fontSize) { AddRule(size, flags, fontSize); }
    public void Line(int size, LineFlags flags, int fontSize) { AddRule(size, flags, fontSize); }

    /// <summary>The lines so far.</summary>
    public ArrayList GetLines()
    {
        return lines;
    }

    public ArrayList finalResult() { return GetLines(); }

    public int LineCount()
    {
        return lines.Count;
    }

    /// <summary>The font size that the setting's text holds; 0 when it holds no number.</summary>
    public int ParseFontSize(string text)
    {
        int size;
        return int.TryParse(text, out size) ? size : 0;
    }

    /// <summary>The header type that the setting's text holds; 0 when it holds no number.</summary>
    public int popHeader(string text)
    {
        return ParseFontSize(text);
    }

    /// <summary>The time display of the setting: 1 when it holds 1, else 0.</summary>
    public int ParseTimeMode(string text)
    {
        return ParseFontSize(text) == 1 ? 1 : 0;
    }
}
