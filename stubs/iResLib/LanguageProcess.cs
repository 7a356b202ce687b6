// Stand-in for the iResLib library's namespace iResLib.LanguageProcess, written for this program.
// The program names this namespace in a using directive but calls nothing from it; this internal
// marker only lets the directive resolve.
namespace iResLib.LanguageProcess
{
    internal static class NamespaceMarker
    {
    }
}
