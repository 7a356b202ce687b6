// Stand-in for the HtmlRenderer library's namespace HtmlRenderer.WinForms, written for this program.
// The program names this namespace in a using directive but calls nothing from it; this internal
// marker only lets the directive resolve.
namespace HtmlRenderer.WinForms
{
    internal static class NamespaceMarker
    {
    }
}
