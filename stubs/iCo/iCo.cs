// Stand-in for the iCo library's namespace iCo, written for this program.
// The program names this namespace in a using directive but calls nothing from it; this internal
// marker only lets the directive resolve.
namespace iCo
{
    internal static class NamespaceMarker
    {
    }
}
