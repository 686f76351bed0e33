// Stand-in for FastShadowReceiver's MeshShadowReceiver (a third-party shadow receiver; plain, see
// README.md): it receives nothing, the object only has to be there to be turned on and off.
namespace FastShadowReceiver
{
    public class MeshShadowReceiver : UnityEngine.MonoBehaviour
    {
    }
}
