// Stand-in for UnityEngine.Events (engine stand-in, see README.md).
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
