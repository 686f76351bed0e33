// Stand-in for UCAS (outside code; plain, see README.md): the scripts only import it.
namespace UCAS
{
    internal static class NamespaceMarker
    {
    }
}
