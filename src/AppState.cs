/// <summary>
/// The state of the running copy: its licence level, the limits that go with it, and its mode.
/// Nothing here unlocks the copy: it starts at the demo level, where the limits apply, and the
/// limits hold their defaults until the program's own licence code sets them.
/// </summary>
public class AppState
{
    public enum LicenseLevel
    {
        Limited = 1,
        Demo = 2,
        Basic = 3,
        Restricted = 4,
        Trial = 5,
        Full = 6,
        PerusahaanJasa = 7,
        AMB = 8,
        Cliente = 9,
        DemoConsole = 10,
        Free = 11,
        Hq = 12,
        InBrowser = 13,
        KCP = 14,
        Kong = 15,
        Lite = 16,
        MASTER = 17,
        NPGS = 18,
        Networking = 19,
        Normal = 20,
        NotOwned = 21,
        Posing = 22,
        Salon = 23,
        Si = 24,
        Template = 25,
        VanillaAccounting = 26,
        acll = 27,
        adp = 28,
        ail = 29,
        ainf = 30,
        anjh = 31,
        aulu = 32,
        lvStaff = 33,
        nb = 34,
        umum = 35

    }

    public enum ViewMode
    {
        emiVisual = 1

    }

    /// <summary>The licence level of the running copy.</summary>
    public static LicenseLevel CurrentMode = LicenseLevel.Demo;

    /// <summary>The edition number of the running copy.</summary>
    public static int EditionCode;

    /// <summary>The days a trial copy may be used.</summary>
    public static int TrialDays;

    /// <summary>The items a trial copy may hold.</summary>
    public static int ItemLimit;

    /// <summary>The items a demo copy may hold.</summary>
    public static int DemoItemLimit;

    /// <summary>The items a limited copy may hold.</summary>
    public static int aihe;

    public static int MaxFreeItems;

    /// <summary>How the program runs: with its windows, or as a service without them.</summary>
    public static ViewMode execMode;
}
