using System.Globalization;

// Stand-in for the program's string table. The real table holds the program's own texts in an
// encoded form that is not part of these sources; it is not decoded or replaced here. Every
// lookup returns its key as decimal text, so that equal keys give equal strings and different
// keys different ones; a lookup by name returns the name.
internal static class StringTable {
    private static string Key(int key) {
        return key.ToString(CultureInfo.InvariantCulture);
    }

    public static string ains(int key) { return Key(key); }
    public static string Get(int key) { return Key(key); }
    public static string GetString(int key) { return Key(key); }
    public static string GetText(int key) { return Key(key); }
    public static string GetPhrase(int key) { return Key(key); }
    public static string Lookup(int key) { return Key(key); }
    public static string GlobalValue(int key) { return Key(key); }
    public static string ain(string name) { return name; }
}
