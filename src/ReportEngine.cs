using System;
using System.Collections.Generic;

/// <summary>
/// The report engine of the report windows: the report file, its data source and printer, and the
/// texts, formulas, fields and variables that the windows set before they run it. The engine that
/// lays out, previews and prints the report is not in the sources, so running, showing or printing
/// reports that with a NotSupportedException; the values set are kept and read back by name.
/// </summary>
internal static class ReportEngine
{
    private static readonly Dictionary<string, object> values = new Dictionary<string, object>();
    private static int status;

    private static Exception NoEngine()
    {
        return new NotSupportedException("The report engine of ReportEngine is not in the sources.");
    }

    public static void ReleaseEngine()
    {
        values.Clear();
    }

    public static void avbf(object p1)
    {
        values["avbf"] = p1;
    }

    public static string ReadFieldValue(object p1)
    {
        object value;
        return values.TryGetValue(Convert.ToString(p1), out value) ? Convert.ToString(value) : string.Empty;
    }

    public static string ReadFieldText(object p1)
    {
        object value;
        return values.TryGetValue(Convert.ToString(p1), out value) ? Convert.ToString(value) : string.Empty;
    }

    public static void Close()
    {
        values.Clear();
    }

    public static void Connect(object p1, object p2, object p3, object p4, object p5)
    {
        values[Convert.ToString(p1)] = new object[] { p2, p3, p4, p5 };
    }

    public static int GetErrorCode()
    {
        return status;
    }

    public static string GetFieldText(object p1)
    {
        object value;
        return values.TryGetValue(Convert.ToString(p1), out value) ? Convert.ToString(value) : string.Empty;
    }

    public static string GetFieldValue(object p1)
    {
        object value;
        return values.TryGetValue(Convert.ToString(p1), out value) ? Convert.ToString(value) : string.Empty;
    }

    public static int GetStatus()
    {
        return status;
    }

    public static string GetString(object p1)
    {
        object value;
        return values.TryGetValue(Convert.ToString(p1), out value) ? Convert.ToString(value) : string.Empty;
    }

    public static string GetValue(object p1)
    {
        object value;
        return values.TryGetValue(Convert.ToString(p1), out value) ? Convert.ToString(value) : string.Empty;
    }

    public static void Initialize(object p1, object p2, object p3, object p4, object p5)
    {
        values[Convert.ToString(p1)] = new object[] { p2, p3, p4, p5 };
    }

    public static void Load(object p1)
    {
        values["Load"] = p1;
    }

    public static void LoadReport(object p1)
    {
        values["LoadReport"] = p1;
    }

    public static void OpenDataSource(object p1, object p2)
    {
        values[Convert.ToString(p1)] = p2;
    }

    public static void Print(object p1)
    {
        throw NoEngine();
    }

    public static void Release()
    {
        values.Clear();
    }

    public static void Render(object p1)
    {
        throw NoEngine();
    }

    public static void Reset()
    {
        values.Clear();
    }

    public static int Run()
    {
        throw NoEngine();
    }

    public static int Run(object p1)
    {
        throw NoEngine();
    }

    public static int Run(object p1, object p2)
    {
        throw NoEngine();
    }

    public static int Run(object p1, object p2, object p3)
    {
        throw NoEngine();
    }

    public static int Run(object p1, object p2, object p3, object p4, object p5)
    {
        throw NoEngine();
    }

    public static int Run(object p1, object p2, object p3, object p4, object p5, object p6, object p7)
    {
        throw NoEngine();
    }

    public static void RunText()
    {
        values.Clear();
    }

    public static void RunText(object p1)
    {
        values["RunText"] = p1;
    }

    public static void RunText(object p1, object p2)
    {
        values[Convert.ToString(p1)] = p2;
    }

    public static void SelectDataSource(object p1)
    {
        values["SelectDataSource"] = p1;
    }

    public static void SelectReport(object p1)
    {
        values["SelectReport"] = p1;
    }

    public static void SelectSection(object p1)
    {
        values["SelectSection"] = p1;
    }

    public static void SetDate(object p1, object p2, object p3, object p4, object p5, object p6, object p7)
    {
        values[Convert.ToString(p1)] = new object[] { p2, p3, p4, p5, p6, p7 };
    }

    public static void SetField(object p1, object p2)
    {
        values[Convert.ToString(p1)] = p2;
    }

    public static void SetFormula(object p1, object p2)
    {
        values[Convert.ToString(p1)] = p2;
    }

    public static void SetNumber(object p1, object p2)
    {
        values[Convert.ToString(p1)] = p2;
    }

    public static void SetOption(object p1, object p2, object p3)
    {
        values[Convert.ToString(p1)] = new object[] { p2, p3 };
    }

    public static void SetParameter(object p1, object p2)
    {
        values[Convert.ToString(p1)] = p2;
    }

    public static void SetPrinter(object p1)
    {
        values["SetPrinter"] = p1;
    }

    public static void SetText(object p1, object p2)
    {
        values[Convert.ToString(p1)] = p2;
    }

    public static void SetVariable(object p1, object p2)
    {
        values[Convert.ToString(p1)] = p2;
    }

    public static void SetVisible(object p1, object p2)
    {
        values[Convert.ToString(p1)] = p2;
    }

    public static void Show()
    {
        throw NoEngine();
    }

    public static int GetConnectionState()
    {
        throw NoEngine();
    }

    public static int shp(object p1)
    {
        throw NoEngine();
    }

    public static int SetReportValue(object p1, object p2)
    {
        throw NoEngine();
    }

    public static int ExportToFile(object p1, object p2, object p3)
    {
        throw NoEngine();
    }

    public static int ConnectDatabase(object p1, object p2, object p3, object p4, object p5)
    {
        throw NoEngine();
    }

    public static void CloseReport()
    {
        values.Clear();
    }

    public static void shq(object p1)
    {
        values["shq"] = p1;
    }

    public static void SetTextValue(object p1, object p2)
    {
        values[Convert.ToString(p1)] = p2;
    }
}
