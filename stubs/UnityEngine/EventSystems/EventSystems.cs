// Stand-in for UnityEngine.EventSystems (engine stand-in, see README.md): the scripts only import
// it; a namespace reaches them only with a type in it.
namespace UnityEngine.EventSystems
{
    internal static class NamespaceMarker
    {
    }
}
