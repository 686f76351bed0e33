// Stand-in for AccurateRP (outside code; plain, see README.md): the scripts only import it.
namespace AccurateRP
{
    internal static class NamespaceMarker
    {
    }
}
