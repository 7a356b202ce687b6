// Stand-in for the iPos.Library library's namespace iPos.Library, written for this program.
// The program names this namespace in a using directive but calls nothing from it; this internal
// marker only lets the directive resolve.
namespace iPos.Library
{
    internal static class NamespaceMarker
    {
    }
}
