// Stand-in for UnityEngine.EventSystems and UnityEngine.UI (engine stand-in, see README.md): the
// scripts only import them; a namespace reaches them only with a type in it.
namespace UnityEngine.EventSystems
{
    internal static class NamespaceMarker
    {
    }
}

namespace UnityEngine.UI
{
    internal static class NamespaceMarker
    {
    }
}
