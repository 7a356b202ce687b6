/*
 * Drives a single customer-facing overlay form through static state shared by every method.
 * ShowOverlayIfNeeded must run first: it opens the form on the configured screen and sets
 * overlayActive. Until then every other method returns without doing anything. Each public setter
 * checks three guards in the same order (overlayActive, a non-null form, a form not yet disposed)
 * and then forwards its argument to one OverlayForm method, so calls made when the display is off
 * or gone are silently ignored.
 */
using System;
using System.Data;
using System.Windows.Forms;

internal sealed class OverlayManager
{
    /// <summary>
    /// Becomes true once ShowOverlayIfNeeded gets past both settings checks; no code here sets it
    /// back to false.
    /// </summary>
    private static bool overlayActive;

    /// <summary>
    /// The single form every setter writes to; it is replaced each time OpenOverlayOnScreen gets
    /// past its empty-name check.
    /// </summary>
    private static OverlayForm overlayForm;

    /// <summary>
    /// Opens the overlay only when the customer display is enabled and its type equals one specific
    /// StringTable entry; either mismatch returns before any state changes.
    /// </summary>
    public static void ShowOverlayIfNeeded()
    {
        if (!AppSettings.UseCustomerDisplay)
        {
            return;
        }

        if (!AppSettings.CustomerDisplayType.Equals(StringTable.Get(1114755483)))
        {
            return;
        }

        OpenOverlayOnScreen(AppSettings.CustomerDisplayScreen);

        // Set even when the screen name is empty and no form was created; the null check in each
        // setter then makes those calls return without effect.
        overlayActive = true;
    }

    /// <summary>
    /// Creates the form and places it on the screen whose DeviceName equals screenName, falling
    /// back to the first entry of Screen.AllScreens when no name matches.
    /// </summary>
    private static void OpenOverlayOnScreen(string screenName)
    {
        if (screenName.Equals(string.Empty))
        {
            return;
        }

        System.Windows.Forms.Screen[] allScreens = System.Windows.Forms.Screen.AllScreens;

        overlayForm = new OverlayForm();
        int num = 0;
        int num2 = 0;
        // num counts the screens passed, and on a match num2 takes that index. For example, with
        // three screens and a match on the third, num2 is 2; with no match num2 stays 0.
        foreach (System.Windows.Forms.Screen screen in allScreens)
        {
            if (screen.DeviceName.Equals(screenName))
            {
                num2 = num;
                break;
            }

            num++;
        }

        overlayForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        overlayForm.Left = allScreens[num2].Bounds.Left;
        overlayForm.Top = allScreens[num2].Bounds.Top;
        // Manual start position keeps the Left and Top just set, so the maximized window fills the
        // chosen screen instead of a default one.
        overlayForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        overlayForm.ShowInTaskbar = false;
        overlayForm.WindowState = FormWindowState.Maximized;
        overlayForm.Show();
    }

    public static void UpdateOverlay()
    {
        if (!overlayActive)
        {
            return;
        }

        if (overlayForm == null)
        {
            return;
        }

        if (overlayForm.IsDisposed)
        {
            return;
        }

        overlayForm.UpdateDisplay();
    }

    public static void ResetOverlay()
    {
        if (!overlayActive)
        {
            return;
        }

        if (overlayForm == null)
        {
            return;
        }

        if (overlayForm.IsDisposed)
        {
            return;
        }

        overlayForm.ResetDisplay();
    }

    /// <summary>
    /// Calls CloseDisplay but leaves overlayActive and overlayForm as they are, so later calls
    /// depend on the IsDisposed guard.
    /// </summary>
    public static void CloseOverlay()
    {
        if (!overlayActive)
        {
            return;
        }

        if (overlayForm == null)
        {
            return;
        }

        if (overlayForm.IsDisposed)
        {
            return;
        }

        overlayForm.CloseDisplay();
    }

    /// <summary>
    /// SetOverlayTable, SetOverlayAmount and SetOverlayText all reach ShowData, and the argument
    /// type picks which overload runs.
    /// </summary>
    public static void SetOverlayTable(DataTable table)
    {
        if (!overlayActive)
        {
            return;
        }

        if (overlayForm == null)
        {
            return;
        }

        if (overlayForm.IsDisposed)
        {
            return;
        }

        overlayForm.ShowData(table);
    }

    public static void SetOverlayAmount(decimal value)
    {
        if (!overlayActive)
        {
            return;
        }

        if (overlayForm == null)
        {
            return;
        }

        if (overlayForm.IsDisposed)
        {
            return;
        }

        overlayForm.ShowData(value);
    }

    /// <summary>
    /// Passes the value to the decimal overload of UpdateDisplay, not the parameterless one that
    /// UpdateOverlay calls.
    /// </summary>
    public static void SetOverlayTotal(decimal value)
    {
        if (!overlayActive)
        {
            return;
        }

        if (overlayForm == null)
        {
            return;
        }

        if (overlayForm.IsDisposed)
        {
            return;
        }

        overlayForm.UpdateDisplay(value);
    }

    /// <summary>
    /// Passes the value to the decimal overload of ResetDisplay, the same name ResetOverlay calls
    /// without arguments.
    /// </summary>
    public static void SetOverlayDiscount(decimal value)
    {
        if (!overlayActive)
        {
            return;
        }

        if (overlayForm == null)
        {
            return;
        }

        if (overlayForm.IsDisposed)
        {
            return;
        }

        overlayForm.ResetDisplay(value);
    }

    /// <summary>
    /// Passes the value to the decimal overload of CloseDisplay, not the parameterless one that
    /// CloseOverlay calls.
    /// </summary>
    public static void SetOverlayTax(decimal value)
    {
        if (!overlayActive)
        {
            return;
        }

        if (overlayForm == null)
        {
            return;
        }

        if (overlayForm.IsDisposed)
        {
            return;
        }

        overlayForm.CloseDisplay(value);
    }

    public static void SetOverlayShipping(decimal value)
    {
        if (!overlayActive)
        {
            return;
        }

        if (overlayForm == null)
        {
            return;
        }

        if (overlayForm.IsDisposed)
        {
            return;
        }

        overlayForm.SetShipping(value);
    }

    public static void SetOverlayPaid(decimal value)
    {
        if (!overlayActive)
        {
            return;
        }

        if (overlayForm == null)
        {
            return;
        }

        if (overlayForm.IsDisposed)
        {
            return;
        }

        overlayForm.SetPaid(value);
    }

    public static void SetOverlayDue(decimal value)
    {
        if (!overlayActive)
        {
            return;
        }

        if (overlayForm == null)
        {
            return;
        }

        if (overlayForm.IsDisposed)
        {
            return;
        }

        overlayForm.SetDue(value);
    }

    public static void SetOverlayRefund(decimal value)
    {
        if (!overlayActive)
        {
            return;
        }

        if (overlayForm == null)
        {
            return;
        }

        if (overlayForm.IsDisposed)
        {
            return;
        }

        overlayForm.SetRefund(value);
    }

    public static void SetOverlayCredit(decimal value)
    {
        if (!overlayActive)
        {
            return;
        }

        if (overlayForm == null)
        {
            return;
        }

        if (overlayForm.IsDisposed)
        {
            return;
        }

        overlayForm.SetCredit(value);
    }

    public static void SetOverlayBalance(decimal value)
    {
        if (!overlayActive)
        {
            return;
        }

        if (overlayForm == null)
        {
            return;
        }

        if (overlayForm.IsDisposed)
        {
            return;
        }

        overlayForm.SetBalance(value);
    }

    public static void SetOverlayFee(decimal value)
    {
        if (!overlayActive)
        {
            return;
        }

        if (overlayForm == null)
        {
            return;
        }

        if (overlayForm.IsDisposed)
        {
            return;
        }

        overlayForm.SetFee(value);
    }

    public static void SetOverlayLimit(decimal value)
    {
        if (!overlayActive)
        {
            return;
        }

        if (overlayForm == null)
        {
            return;
        }

        if (overlayForm.IsDisposed)
        {
            return;
        }

        overlayForm.SetLimit(value);
    }

    public static void SetOverlayText(string value)
    {
        if (!overlayActive)
        {
            return;
        }

        if (overlayForm == null)
        {
            return;
        }

        if (overlayForm.IsDisposed)
        {
            return;
        }

        overlayForm.ShowData(value);
    }
}
