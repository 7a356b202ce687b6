// Stand-in for DevExpress.LookAndFeel, DevExpress.Skins, DevExpress.UserSkins, DevExpress.BonusSkins and
// DevExpress.XtraSplashScreen, written for this program. Skins keep the names they are given and draw nothing.

namespace DevExpress.LookAndFeel
{
    /// <summary>The skin a control or form asks for.</summary>
    public class UserLookAndFeel
    {
        public string SkinName { get; set; } = string.Empty;
    }
}

namespace DevExpress.LookAndFeel.Helpers { internal static class NamespaceAnchor { } }

namespace DevExpress.Skins
{
    /// <summary>Whether forms are skinned and whether the extra skins are registered.</summary>
    public static class SkinManager
    {
        public static bool AllowFormSkins { get; private set; }
        public static bool BonusSkinsRegistered { get; internal set; }

        public static void EnableFormSkins() { AllowFormSkins = true; }
    }
}

namespace DevExpress.UserSkins
{
    /// <summary>The extra skins ("bonus skins").</summary>
    public static class BonusSkins
    {
        public static void Register() { DevExpress.Skins.SkinManager.BonusSkinsRegistered = true; }
    }
}

namespace DevExpress.BonusSkins { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraSplashScreen { internal static class NamespaceAnchor { } }
