// Stand-in for the MRG_Effect library's namespace MRG_Effect, written for this program.
// The program names this namespace in a using directive but calls nothing from it; this internal
// marker only lets the directive resolve.
namespace MRG_Effect
{
    internal static class NamespaceMarker
    {
    }
}
