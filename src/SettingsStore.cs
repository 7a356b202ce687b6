/*
 * Static wrappers that pass calls through AppHost to its target object. One passes three strings
 * as an argument array to an action; the other calls a named function with no arguments and casts
 * its result to a string.
 */
#region

using System;
using DevExpress.XtraReports.UI;

#endregion

internal sealed class SettingsStore {

    public SettingsStore() {
    }

    public static void SaveSettings(String first, String second, String third) {
        Object[] args = new Object[3];
        args[0] = first;
        args[1] = second;
        args[2] = third;

        // The three values are passed in order as a single object array.
        AppHost.GetInstance().InvokeAction(AppHost.GetTarget(), "", args);
    }

    public static string LoadSettings() {
        // A non-string result makes the cast throw; a null result comes back as null.
        return (String)AppHost.GetInstance().InvokeFunction(AppHost.GetTarget(), "/]G]I_ns6[", null);
    }
}
