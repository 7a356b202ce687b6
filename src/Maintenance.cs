using System.Windows.Forms;

/// <summary>
/// Plain stand-in for the till's device calls (the customer display and the pole display's speed):
/// a device, not rebuilt. The customer display opens through OverlayManager, on the screen given by
/// its number when one is given; the speed is only kept.
/// </summary>
internal static class Maintenance
{
    public static int ButtonSpeed;

    public static void SetButtonSpeed(int speed)
    {
        ButtonSpeed = speed;
    }

    public static void OpenCustomerDisplay()
    {
        OverlayManager.ShowOverlayIfNeeded();
    }

    public static void OpenCustomerDisplay(int screen)
    {
        AppSettings.CustomerDisplayScreen = Screen.AllScreens[screen].DeviceName;
        OverlayManager.ShowOverlayIfNeeded();
    }
}
