/// <summary>
/// Serves three bitmaps stored in the assembly's resources. Every getter goes through one shared
/// ResourceManager and passes the culture last given to SetCulture. Until SetCulture is called that
/// culture is null, and the manager then uses the current UI culture. Each getter casts the found
/// object to Bitmap.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ImageResources2
{
    private static global::System.Resources.ResourceManager resourceMan;
    private static global::System.Globalization.CultureInfo resourceCulture;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal ImageResources2()
    {
    }

    internal static global::System.Resources.ResourceManager GetResourceManager()
    {
        // The manager is created on the first request and reused by every later call.
        if (object.ReferenceEquals(resourceMan, null))
        {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Cynerio.Resources", typeof(ImageResources2).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }

    internal static global::System.Globalization.CultureInfo GetCulture()
    {
        return resourceCulture;
    }

    internal static void SetCulture(global::System.Globalization.CultureInfo value)
    {
        resourceCulture = value;
    }
    internal static System.Drawing.Bitmap GetFirstBitmap()
    {
        // A missing key returns null, which passes through the cast. A stored object that is not a
        // Bitmap makes the cast throw InvalidCastException.
        object obj = GetResourceManager().GetObject("del", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static System.Drawing.Bitmap GetSecondBitmap()
    {
        object obj = GetResourceManager().GetObject("os_dat", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }


    internal static System.Drawing.Bitmap GetThirdBitmap()
    {
        object obj = GetResourceManager().GetObject("os_open", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

}
