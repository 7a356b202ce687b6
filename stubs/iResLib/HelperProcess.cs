// Stand-in for the iResLib library's namespace iResLib.HelperProcess, written for this program.
// The program names this namespace in a using directive but calls nothing from it; this internal
// marker only lets the directive resolve.
namespace iResLib.HelperProcess
{
    internal static class NamespaceMarker
    {
    }
}
